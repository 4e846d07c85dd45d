using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository_Authentication_Oauth20 : GxUserType
   {
      public SdtCacheRepository_Authentication_Oauth20( )
      {
         initialize( );
      }

      public SdtCacheRepository_Authentication_Oauth20( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Authorize = new SdtCacheRepository_Authentication_Oauth20_Authorize(context);
         gxTpr_Clientid_name = "";
         gxTpr_Clientid_value = "";
         gxTpr_Clientsecret_name = "";
         gxTpr_Clientsecret_value = "";
         gxTpr_Redirecturl_name = "";
         gxTpr_Redirecturl_value = "";
         gxTpr_Token = new SdtCacheRepository_Authentication_Oauth20_Token(context);
         gxTpr_Userinfo = new SdtCacheRepository_Authentication_Oauth20_Userinfo(context);
      }

      public SdtCacheRepository_Authentication_Oauth20_Authorize gxTpr_Authorize { get; set; }
      public string gxTpr_Clientid_name { get; set; }
      public string gxTpr_Clientid_value { get; set; }
      public string gxTpr_Clientsecret_name { get; set; }
      public string gxTpr_Clientsecret_value { get; set; }
      public bool gxTpr_Redirecturl_autocompletevirtualdirectory { get; set; }
      public bool gxTpr_Redirecturl_iscustom { get; set; }
      public string gxTpr_Redirecturl_name { get; set; }
      public string gxTpr_Redirecturl_value { get; set; }
      public SdtCacheRepository_Authentication_Oauth20_Token gxTpr_Token { get; set; }
      public SdtCacheRepository_Authentication_Oauth20_Userinfo gxTpr_Userinfo { get; set; }
   }
}
