using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository_Authentication_Oauth20_Token : GxUserType
   {
      public SdtCacheRepository_Authentication_Oauth20_Token( )
      {
         initialize( );
      }

      public SdtCacheRepository_Authentication_Oauth20_Token( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Additionalparameters = "";
         gxTpr_Granttype_name = "";
         gxTpr_Granttype_value = "";
         gxTpr_Header_authentication_realm = "";
         gxTpr_Header_key = "";
         gxTpr_Header_value = "";
         gxTpr_Method = "";
         gxTpr_Refreshtoken_url = "";
         gxTpr_Responseaccesstoken_name = "";
         gxTpr_Responseerrordescription_name = "";
         gxTpr_Responseexpiresin_name = "";
         gxTpr_Responserefreshtoken_name = "";
         gxTpr_Responsescope_name = "";
         gxTpr_Responsetokentype_name = "";
         gxTpr_Responseuserid_name = "";
         gxTpr_Url = "";
      }

      public bool gxTpr_Accesscode_include { get; set; }
      public string gxTpr_Additionalparameters { get; set; }
      public bool gxTpr_Autovalidateexternaltokenandrefresh { get; set; }
      public bool gxTpr_Clientid_include { get; set; }
      public bool gxTpr_Clientsecret_include { get; set; }
      public bool gxTpr_Granttype_include { get; set; }
      public string gxTpr_Granttype_name { get; set; }
      public string gxTpr_Granttype_value { get; set; }
      public bool gxTpr_Header_authentication_include { get; set; }
      public decimal gxTpr_Header_authentication_method { get; set; }
      public string gxTpr_Header_authentication_realm { get; set; }
      public bool gxTpr_Header_authorizationbasic_include { get; set; }
      public string gxTpr_Header_key { get; set; }
      public string gxTpr_Header_value { get; set; }
      public string gxTpr_Method { get; set; }
      public bool gxTpr_Redirecturl_include { get; set; }
      public string gxTpr_Refreshtoken_url { get; set; }
      public string gxTpr_Responseaccesstoken_name { get; set; }
      public string gxTpr_Responseerrordescription_name { get; set; }
      public string gxTpr_Responseexpiresin_name { get; set; }
      public string gxTpr_Responserefreshtoken_name { get; set; }
      public string gxTpr_Responsescope_name { get; set; }
      public string gxTpr_Responsetokentype_name { get; set; }
      public string gxTpr_Responseuserid_name { get; set; }
      public string gxTpr_Url { get; set; }
   }
}
