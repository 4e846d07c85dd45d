using System;
namespace GeneXus.Security.API
{
   public class SdtOauth20AccessTokenSDT : GxUserType
   {
      public SdtOauth20AccessTokenSDT( )
      {
         initialize( );
      }

      public SdtOauth20AccessTokenSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Access_token = "";
         gxTpr_Refresh_token = "";
         gxTpr_Scope = "";
         gxTpr_Token_type = "";
         gxTpr_User_guid = "";
      }

      public string gxTpr_Access_token { get; set; }
      public int gxTpr_Expires_in { get; set; }
      public string gxTpr_Refresh_token { get; set; }
      public string gxTpr_Scope { get; set; }
      public string gxTpr_Token_type { get; set; }
      public string gxTpr_User_guid { get; set; }
   }
}
