using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository_Authentication_Oauth20_Authorize : GxUserType
   {
      public SdtCacheRepository_Authentication_Oauth20_Authorize( )
      {
         initialize( );
      }

      public SdtCacheRepository_Authentication_Oauth20_Authorize( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Additionalparameters = "";
         gxTpr_Additionalparametersnativesd = "";
         gxTpr_Openidconnectauthentication = new SdtCacheRepository_Authentication_Oauth20_Authorize_Openidconnectauthentication(context);
         gxTpr_Responseaccesscode_name = "";
         gxTpr_Responseerrordescription_name = "";
         gxTpr_Responsetype_name = "";
         gxTpr_Responsetype_value = "";
         gxTpr_Scope_name = "";
         gxTpr_Scope_value = "";
         gxTpr_State_name = "";
         gxTpr_Url = "";
      }

      public string gxTpr_Additionalparameters { get; set; }
      public string gxTpr_Additionalparametersnativesd { get; set; }
      public bool gxTpr_Clientid_include { get; set; }
      public bool gxTpr_Clientsecret_include { get; set; }
      public SdtCacheRepository_Authentication_Oauth20_Authorize_Openidconnectauthentication gxTpr_Openidconnectauthentication { get; set; }
      public bool gxTpr_Redirecturl_include { get; set; }
      public string gxTpr_Responseaccesscode_name { get; set; }
      public string gxTpr_Responseerrordescription_name { get; set; }
      public bool gxTpr_Responsetype_include { get; set; }
      public string gxTpr_Responsetype_name { get; set; }
      public string gxTpr_Responsetype_value { get; set; }
      public bool gxTpr_Scope_include { get; set; }
      public string gxTpr_Scope_name { get; set; }
      public string gxTpr_Scope_value { get; set; }
      public bool gxTpr_State_include { get; set; }
      public string gxTpr_State_name { get; set; }
      public string gxTpr_Url { get; set; }
   }
}
