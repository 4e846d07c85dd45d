using System;
namespace GeneXus.Security.API
{
   public class SdtApplicationSDT : GxUserType
   {
      public SdtApplicationSDT( )
      {
         initialize( );
      }

      public SdtApplicationSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Accountactivationobject = "";
         gxTpr_Apikeyallowonlyauthenticationtypename = "";
         gxTpr_Clientallowadditionalscope = "";
         gxTpr_Clientallowadditionalscoperest = "";
         gxTpr_Clientcallbackurl = "";
         gxTpr_Clientcallbackurlstatename = "";
         gxTpr_Clientencryptionkey = "";
         gxTpr_Clientid = "";
         gxTpr_Clientimageurl = "";
         gxTpr_Clientlocalloginurl = "";
         gxTpr_Clientrepositoryguid = "";
         gxTpr_Clientrevoked = DateTime.MinValue;
         gxTpr_Clientsecret = "";
         gxTpr_Clientsinglelogoutcustomurlsslo = "";
         gxTpr_Companyname = "";
         gxTpr_Copyright = "";
         gxTpr_Datecreated = DateTime.MinValue;
         gxTpr_Dateupdated = DateTime.MinValue;
         gxTpr_Delegateauthorization = new SdtApplicationSDT_Delegateauthorization(context);
         gxTpr_Description = "";
         gxTpr_Descriptions = new GXBaseCollection<SdtDescriptionSDT>(context, "DescriptionSDT", "genexus.security");
         gxTpr_Environment = new SdtApplicationSDT_Environment(context);
         gxTpr_Guid = "";
         gxTpr_Homeobject = "";
         gxTpr_Languages = new GXBaseCollection<SdtApplicationLanguageSDT>(context, "ApplicationLanguageSDT", "genexus.security");
         gxTpr_Logoutobject = "";
         gxTpr_Miniappclientrepositoryguid = "";
         gxTpr_Miniappclienturl = "";
         gxTpr_Miniappmode = "";
         gxTpr_Miniappserverrepositoryguid = "";
         gxTpr_Miniappserverurl = "";
         gxTpr_Miniappuserauthenticationtypename = "";
         gxTpr_Name = "";
         gxTpr_Properties = new GXBaseCollection<SdtPropertySDT>(context, "PropertySDT", "genexus.security");
         gxTpr_Ssorestmode = "";
         gxTpr_Ssorestserverkey = "";
         gxTpr_Ssorestserverrepositoryguid = "";
         gxTpr_Ssorestserverurl = "";
         gxTpr_Ssorestserverurl_slo = "";
         gxTpr_Ssorestuserauthenticationtypename = "";
         gxTpr_Stsauthorizationuserguid = "";
         gxTpr_Stsmode = "";
         gxTpr_Stsserverclientpassword = "";
         gxTpr_Stsserverrepositoryguid = "";
         gxTpr_Stsserverurl = "";
         gxTpr_Usercreated = "";
         gxTpr_Userupdated = "";
         gxTpr_Version = "";
      }

      public bool gxTpr_Accessrequirespermission { get; set; }
      public string gxTpr_Accountactivationobject { get; set; }
      public string gxTpr_Apikeyallowonlyauthenticationtypename { get; set; }
      public bool gxTpr_Apikeyallowscopecustomization { get; set; }
      public bool gxTpr_Apikeyenable { get; set; }
      public int gxTpr_Apikeytimeout { get; set; }
      public long gxTpr_Applicationbase { get; set; }
      public long gxTpr_Applicationparent { get; set; }
      public bool gxTpr_Clientaccessuniquebyuser { get; set; }
      public string gxTpr_Clientallowadditionalscope { get; set; }
      public string gxTpr_Clientallowadditionalscoperest { get; set; }
      public bool gxTpr_Clientallowgetsessionapplicationdata { get; set; }
      public bool gxTpr_Clientallowgetsessionapplicationdatarest { get; set; }
      public bool gxTpr_Clientallowgetsessioninitialproperties { get; set; }
      public bool gxTpr_Clientallowgetsessioninitialpropertiesrest { get; set; }
      public bool gxTpr_Clientallowgetuseradditionaldata { get; set; }
      public bool gxTpr_Clientallowgetuseradditionaldatarest { get; set; }
      public bool gxTpr_Clientallowgetuserdata { get; set; }
      public bool gxTpr_Clientallowgetuserdatarest { get; set; }
      public bool gxTpr_Clientallowgetuserroles { get; set; }
      public bool gxTpr_Clientallowgetuserrolesrest { get; set; }
      public bool gxTpr_Clientallowremoteauthentication { get; set; }
      public bool gxTpr_Clientallowremoterestauthentication { get; set; }
      public bool gxTpr_Clientauthenticationrequestmustincludeuserscopes { get; set; }
      public bool gxTpr_Clientautoregisteranomymoususer { get; set; }
      public string gxTpr_Clientcallbackurl { get; set; }
      public bool gxTpr_Clientcallbackurliscustom { get; set; }
      public string gxTpr_Clientcallbackurlstatename { get; set; }
      public bool gxTpr_Clientdonotshareuserids { get; set; }
      public string gxTpr_Clientencryptionkey { get; set; }
      public string gxTpr_Clientid { get; set; }
      public string gxTpr_Clientimageurl { get; set; }
      public string gxTpr_Clientlocalloginurl { get; set; }
      public string gxTpr_Clientrepositoryguid { get; set; }
      public DateTime gxTpr_Clientrevoked { get; set; }
      public string gxTpr_Clientsecret { get; set; }
      public string gxTpr_Clientsinglelogoutcustomurlsslo { get; set; }
      public string gxTpr_Companyname { get; set; }
      public string gxTpr_Copyright { get; set; }
      public DateTime gxTpr_Datecreated { get; set; }
      public DateTime gxTpr_Dateupdated { get; set; }
      public SdtApplicationSDT_Delegateauthorization gxTpr_Delegateauthorization { get; set; }
      public string gxTpr_Description { get; set; }
      public GXBaseCollection<SdtDescriptionSDT> gxTpr_Descriptions { get; set; }
      public SdtApplicationSDT_Environment gxTpr_Environment { get; set; }
      public string gxTpr_Guid { get; set; }
      public string gxTpr_Homeobject { get; set; }
      public long gxTpr_Id { get; set; }
      public bool gxTpr_Isauthorizationdelegated { get; set; }
      public bool gxTpr_Isbaseapplication { get; set; }
      public GXBaseCollection<SdtApplicationLanguageSDT> gxTpr_Languages { get; set; }
      public string gxTpr_Logoutobject { get; set; }
      public long gxTpr_Mainmenuid { get; set; }
      public string gxTpr_Miniappclientrepositoryguid { get; set; }
      public string gxTpr_Miniappclienturl { get; set; }
      public bool gxTpr_Miniappclienturl_iscustom { get; set; }
      public bool gxTpr_Miniappenable { get; set; }
      public string gxTpr_Miniappmode { get; set; }
      public string gxTpr_Miniappserverrepositoryguid { get; set; }
      public string gxTpr_Miniappserverurl { get; set; }
      public bool gxTpr_Miniappserverurl_iscustom { get; set; }
      public string gxTpr_Miniappuserauthenticationtypename { get; set; }
      public string gxTpr_Name { get; set; }
      public int gxTpr_Order { get; set; }
      public GXBaseCollection<SdtPropertySDT> gxTpr_Properties { get; set; }
      public bool gxTpr_Returnmenuoptionswithoutpermission { get; set; }
      public bool gxTpr_Ssorestenable { get; set; }
      public string gxTpr_Ssorestmode { get; set; }
      public string gxTpr_Ssorestserverkey { get; set; }
      public string gxTpr_Ssorestserverrepositoryguid { get; set; }
      public string gxTpr_Ssorestserverurl { get; set; }
      public bool gxTpr_Ssorestserverurl_iscustom { get; set; }
      public string gxTpr_Ssorestserverurl_slo { get; set; }
      public string gxTpr_Ssorestuserauthenticationtypename { get; set; }
      public string gxTpr_Stsauthorizationuserguid { get; set; }
      public string gxTpr_Stsmode { get; set; }
      public bool gxTpr_Stsprotocolenable { get; set; }
      public string gxTpr_Stsserverclientpassword { get; set; }
      public string gxTpr_Stsserverrepositoryguid { get; set; }
      public string gxTpr_Stsserverurl { get; set; }
      public short gxTpr_Type { get; set; }
      public bool gxTpr_Useabsoluteurlbyenvironment { get; set; }
      public string gxTpr_Usercreated { get; set; }
      public string gxTpr_Userupdated { get; set; }
      public string gxTpr_Version { get; set; }
   }
}
