using System;
namespace GeneXus.Security.API
{
   public class SdtGAMWS_v10LoginInSDT : GxUserType
   {
      public SdtGAMWS_v10LoginInSDT( )
      {
         initialize( );
      }

      public SdtGAMWS_v10LoginInSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Gamusraddpar = new GXBaseCollection<SdtGAMWS_v10UsrPwdValAddParSDT>(context, "GAMWS_v10UsrPwdValAddParSDT", "genexus.security");
         gxTpr_Gamusrlogin = "";
         gxTpr_Gamusrpwd = "";
      }

      public GXBaseCollection<SdtGAMWS_v10UsrPwdValAddParSDT> gxTpr_Gamusraddpar { get; set; }
      public string gxTpr_Gamusrlogin { get; set; }
      public string gxTpr_Gamusrpwd { get; set; }
   }
}
