using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository_Authentication : GxUserType
   {
      public SdtCacheRepository_Authentication( )
      {
         initialize( );
      }

      public SdtCacheRepository_Authentication( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Apple = new SdtCacheRepository_Authentication_Apple(context);
         gxTpr_Custom = new SdtCacheRepository_Authentication_Custom(context);
         gxTpr_Description = "";
         gxTpr_Externalwebservice = new SdtCacheRepository_Authentication_Externalwebservice(context);
         gxTpr_Facebook = new SdtCacheRepository_Authentication_Facebook(context);
         gxTpr_Function = "";
         gxTpr_Gamremote = new SdtCacheRepository_Authentication_Gamremote(context);
         gxTpr_Gamremoterest = new SdtCacheRepository_Authentication_Gamremoterest(context);
         gxTpr_Google = new SdtCacheRepository_Authentication_Google(context);
         gxTpr_Impersonate = "";
         gxTpr_Name = "";
         gxTpr_Oauth20 = new SdtCacheRepository_Authentication_Oauth20(context);
         gxTpr_Otp = new SdtCacheRepository_Authentication_Otp(context);
         gxTpr_Saml = new SdtCacheRepository_Authentication_Saml(context);
         gxTpr_Twitter = new SdtCacheRepository_Authentication_Twitter(context);
         gxTpr_Twofactorauthentication = new SdtRepositoryTwoFactorAuthenticationSDT(context);
         gxTpr_Type = "";
         gxTpr_Wechat = new SdtCacheRepository_Authentication_Wechat(context);
      }

      public SdtCacheRepository_Authentication_Apple gxTpr_Apple { get; set; }
      public SdtCacheRepository_Authentication_Custom gxTpr_Custom { get; set; }
      public string gxTpr_Description { get; set; }
      public SdtCacheRepository_Authentication_Externalwebservice gxTpr_Externalwebservice { get; set; }
      public SdtCacheRepository_Authentication_Facebook gxTpr_Facebook { get; set; }
      public string gxTpr_Function { get; set; }
      public SdtCacheRepository_Authentication_Gamremote gxTpr_Gamremote { get; set; }
      public SdtCacheRepository_Authentication_Gamremoterest gxTpr_Gamremoterest { get; set; }
      public SdtCacheRepository_Authentication_Google gxTpr_Google { get; set; }
      public string gxTpr_Impersonate { get; set; }
      public string gxTpr_Name { get; set; }
      public bool gxTpr_Needusername { get; set; }
      public SdtCacheRepository_Authentication_Oauth20 gxTpr_Oauth20 { get; set; }
      public SdtCacheRepository_Authentication_Otp gxTpr_Otp { get; set; }
      public bool gxTpr_Redirtoauthenticate { get; set; }
      public SdtCacheRepository_Authentication_Saml gxTpr_Saml { get; set; }
      public SdtCacheRepository_Authentication_Twitter gxTpr_Twitter { get; set; }
      public SdtRepositoryTwoFactorAuthenticationSDT gxTpr_Twofactorauthentication { get; set; }
      public string gxTpr_Type { get; set; }
      public SdtCacheRepository_Authentication_Wechat gxTpr_Wechat { get; set; }
   }
}
