using System;
namespace GeneXus.Security.API
{
   public class SdtGAMWS_v10UsrPwdValAddParSDT : GxUserType
   {
      public SdtGAMWS_v10UsrPwdValAddParSDT( )
      {
         initialize( );
      }

      public SdtGAMWS_v10UsrPwdValAddParSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Gamaddparid = "";
         gxTpr_Gamaddparvalue = "";
      }

      public string gxTpr_Gamaddparid { get; set; }
      public string gxTpr_Gamaddparvalue { get; set; }
   }
}
