using System;
namespace GeneXus.Security.API
{
   public class SdtGAMWS_v20LoginInSDT : GxUserType
   {
      public SdtGAMWS_v20LoginInSDT( )
      {
         initialize( );
      }

      public SdtGAMWS_v20LoginInSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Customparameters = new GXBaseCollection<SdtGAMWS_v20LoginCusParSDT>(context, "GAMWS_v20LoginCusParSDT", "genexus.security");
         gxTpr_Login = "";
         gxTpr_Password = "";
      }

      public GXBaseCollection<SdtGAMWS_v20LoginCusParSDT> gxTpr_Customparameters { get; set; }
      public string gxTpr_Login { get; set; }
      public string gxTpr_Password { get; set; }
   }
}
