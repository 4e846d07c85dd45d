using System;
namespace GeneXus.Security.API
{
   public class SdtGAMGAMRemoteTokenSDT : GxUserType
   {
      public SdtGAMGAMRemoteTokenSDT( )
      {
         initialize( );
      }

      public SdtGAMGAMRemoteTokenSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Access_token = "";
         gxTpr_Expires_in = "";
         gxTpr_Refresh_token = "";
         gxTpr_Token_type = "";
      }

      public string gxTpr_Access_token { get; set; }
      public string gxTpr_Expires_in { get; set; }
      public string gxTpr_Refresh_token { get; set; }
      public string gxTpr_Token_type { get; set; }
   }
}
