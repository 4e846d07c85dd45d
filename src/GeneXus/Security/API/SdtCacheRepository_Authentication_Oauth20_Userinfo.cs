using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository_Authentication_Oauth20_Userinfo : GxUserType
   {
      public SdtCacheRepository_Authentication_Oauth20_Userinfo( )
      {
         initialize( );
      }

      public SdtCacheRepository_Authentication_Oauth20_Userinfo( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Accesstoken_name = "";
         gxTpr_Additionalparameters = "";
         gxTpr_Clientid_name = "";
         gxTpr_Clientsecret_name = "";
         gxTpr_Header_key = "";
         gxTpr_Header_value = "";
         gxTpr_Method = "";
         gxTpr_Responseerrordescription_name = "";
         gxTpr_Responseuserbirthday_name = "";
         gxTpr_Responseuseremail_name = "";
         gxTpr_Responseuserexternalid_name = "";
         gxTpr_Responseuserfirstname_name = "";
         gxTpr_Responseusergender_name = "";
         gxTpr_Responseusergender_values = "";
         gxTpr_Responseuserlanguage_name = "";
         gxTpr_Responseuserlastname_name = "";
         gxTpr_Responseusername_name = "";
         gxTpr_Responseuserproperties = new GXBaseCollection<SdtPropertySimpleSDT>(context, "PropertySimpleSDT", "genexus.security");
         gxTpr_Responseusertimezone_name = "";
         gxTpr_Responseuserurlimage_name = "";
         gxTpr_Responseuserurlprofile_name = "";
         gxTpr_Responseuserverifiedemail_name = "";
         gxTpr_Url = "";
      }

      public bool gxTpr_Accesstoken_include { get; set; }
      public string gxTpr_Accesstoken_name { get; set; }
      public string gxTpr_Additionalparameters { get; set; }
      public bool gxTpr_Clientid_include { get; set; }
      public string gxTpr_Clientid_name { get; set; }
      public bool gxTpr_Clientsecret_include { get; set; }
      public string gxTpr_Clientsecret_name { get; set; }
      public string gxTpr_Header_key { get; set; }
      public string gxTpr_Header_value { get; set; }
      public string gxTpr_Method { get; set; }
      public string gxTpr_Responseerrordescription_name { get; set; }
      public string gxTpr_Responseuserbirthday_name { get; set; }
      public string gxTpr_Responseuseremail_name { get; set; }
      public string gxTpr_Responseuserexternalid_name { get; set; }
      public string gxTpr_Responseuserfirstname_name { get; set; }
      public string gxTpr_Responseusergender_name { get; set; }
      public string gxTpr_Responseusergender_values { get; set; }
      public string gxTpr_Responseuserlanguage_name { get; set; }
      public bool gxTpr_Responseuserlastname_generateautomatic { get; set; }
      public string gxTpr_Responseuserlastname_name { get; set; }
      public string gxTpr_Responseusername_name { get; set; }
      public GXBaseCollection<SdtPropertySimpleSDT> gxTpr_Responseuserproperties { get; set; }
      public string gxTpr_Responseusertimezone_name { get; set; }
      public string gxTpr_Responseuserurlimage_name { get; set; }
      public string gxTpr_Responseuserurlprofile_name { get; set; }
      public string gxTpr_Responseuserverifiedemail_name { get; set; }
      public string gxTpr_Url { get; set; }
      public bool gxTpr_Userid_include { get; set; }
   }
}
