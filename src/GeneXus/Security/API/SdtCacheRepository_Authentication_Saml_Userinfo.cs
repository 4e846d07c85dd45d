using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository_Authentication_Saml_Userinfo : GxUserType
   {
      public SdtCacheRepository_Authentication_Saml_Userinfo( )
      {
         initialize( );
      }

      public SdtCacheRepository_Authentication_Saml_Userinfo( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Responseuserbirthday_name = "";
         gxTpr_Responseuseremail_name = "";
         gxTpr_Responseuserexternalid_name = "";
         gxTpr_Responseuserfirstname_name = "";
         gxTpr_Responseuserlanguage_name = "";
         gxTpr_Responseuserlastname_name = "";
         gxTpr_Responseusername_name = "";
         gxTpr_Responseuserproperties = new GXBaseCollection<SdtPropertySimpleSDT>(context, "PropertySimpleSDT", "genexus.security");
         gxTpr_Responseusertimezone_name = "";
         gxTpr_Responseuserurlimage_name = "";
         gxTpr_Responseuserurlprofile_name = "";
      }

      public string gxTpr_Responseuserbirthday_name { get; set; }
      public string gxTpr_Responseuseremail_name { get; set; }
      public string gxTpr_Responseuserexternalid_name { get; set; }
      public string gxTpr_Responseuserfirstname_name { get; set; }
      public string gxTpr_Responseuserlanguage_name { get; set; }
      public string gxTpr_Responseuserlastname_name { get; set; }
      public string gxTpr_Responseusername_name { get; set; }
      public GXBaseCollection<SdtPropertySimpleSDT> gxTpr_Responseuserproperties { get; set; }
      public string gxTpr_Responseusertimezone_name { get; set; }
      public string gxTpr_Responseuserurlimage_name { get; set; }
      public string gxTpr_Responseuserurlprofile_name { get; set; }
   }
}
