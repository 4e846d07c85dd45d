using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository : GxUserType
   {
      public SdtCacheRepository( )
      {
         initialize( );
      }

      public SdtCacheRepository( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Anonymoususerguid = "";
         gxTpr_Authentications = new GXBaseCollection<SdtCacheRepository_Authentication>(context, "CacheRepository_Authentication", "genexus.security");
         gxTpr_Cacheexpirationdate = DateTime.MinValue;
         gxTpr_Connections = new GXBaseCollection<SdtCacheConnectionSrv>(context, "CacheConnectionSrv", "genexus.security");
         gxTpr_Defaultauthenticationtypename = "";
         gxTpr_Description = "";
         gxTpr_Email = new SdtCacheRepository_Email(context);
         gxTpr_Gamremotelogoutbehavior = "";
         gxTpr_Generateauditory = "";
         gxTpr_Generatesessionstatistics = "";
         gxTpr_Guid = "";
         gxTpr_Integratedsecuritybydomainencryptionkey = "";
         gxTpr_Integratedsecuritybydomainjwtsecret = "";
         gxTpr_Integratedsecuritybydomainmode = "";
         gxTpr_Integratedsecuritybydomainname = "";
         gxTpr_Key = "";
         gxTpr_Name = "";
         gxTpr_Namespace = "";
         gxTpr_Properties = new GXBaseCollection<SdtPropertySDT>(context, "PropertySDT", "genexus.security");
         gxTpr_Securityadministratoremail = "";
         gxTpr_Useractivationmethod = "";
         gxTpr_Useridentification = "";
         gxTpr_Userremembermetype = "";
      }

      public bool gxTpr_Allowoauthaccess { get; set; }
      public string gxTpr_Anonymoususerguid { get; set; }
      public int gxTpr_Authenticationmasterrepositoryid { get; set; }
      public GXBaseCollection<SdtCacheRepository_Authentication> gxTpr_Authentications { get; set; }
      public DateTime gxTpr_Cacheexpirationdate { get; set; }
      public int gxTpr_Cachetimeout { get; set; }
      public bool gxTpr_Canbedeletedbyanyuser { get; set; }
      public bool gxTpr_Canregisterusers { get; set; }
      public GXBaseCollection<SdtCacheConnectionSrv> gxTpr_Connections { get; set; }
      public string gxTpr_Defaultauthenticationtypename { get; set; }
      public long gxTpr_Defaultroleid { get; set; }
      public int gxTpr_Defaultsecuritypolicyid { get; set; }
      public string gxTpr_Description { get; set; }
      public SdtCacheRepository_Email gxTpr_Email { get; set; }
      public short gxTpr_Enabletracing { get; set; }
      public bool gxTpr_Enableworkingasgammanagerrepository { get; set; }
      public string gxTpr_Gamremotelogoutbehavior { get; set; }
      public short gxTpr_Gamunblockusertimeout { get; set; }
      public string gxTpr_Generateauditory { get; set; }
      public string gxTpr_Generatesessionstatistics { get; set; }
      public bool gxTpr_Giveanonymoussession { get; set; }
      public string gxTpr_Guid { get; set; }
      public int gxTpr_Id { get; set; }
      public bool gxTpr_Integratedsecuritybydomainenable { get; set; }
      public string gxTpr_Integratedsecuritybydomainencryptionkey { get; set; }
      public string gxTpr_Integratedsecuritybydomainjwtsecret { get; set; }
      public string gxTpr_Integratedsecuritybydomainmode { get; set; }
      public string gxTpr_Integratedsecuritybydomainname { get; set; }
      public string gxTpr_Key { get; set; }
      public short gxTpr_Loginattemptstolocksession { get; set; }
      public short gxTpr_Loginattemptstolockuser { get; set; }
      public short gxTpr_Minimumamountcharactersinlogin { get; set; }
      public string gxTpr_Name { get; set; }
      public string gxTpr_Namespace { get; set; }
      public GXBaseCollection<SdtPropertySDT> gxTpr_Properties { get; set; }
      public bool gxTpr_Requiredaddress { get; set; }
      public bool gxTpr_Requiredbirthday { get; set; }
      public bool gxTpr_Requiredcity { get; set; }
      public bool gxTpr_Requiredcountry { get; set; }
      public bool gxTpr_Requiredemail { get; set; }
      public bool gxTpr_Requiredfirstname { get; set; }
      public bool gxTpr_Requiredgender { get; set; }
      public bool gxTpr_Requiredlanguage { get; set; }
      public bool gxTpr_Requiredlastname { get; set; }
      public bool gxTpr_Requiredpassword { get; set; }
      public bool gxTpr_Requiredphone { get; set; }
      public bool gxTpr_Requiredphoto { get; set; }
      public bool gxTpr_Requiredpostcode { get; set; }
      public bool gxTpr_Requiredstate { get; set; }
      public bool gxTpr_Requiredtimezone { get; set; }
      public string gxTpr_Securityadministratoremail { get; set; }
      public bool gxTpr_Sessionexpiresonipchange { get; set; }
      public int gxTpr_Templaterepositoryid { get; set; }
      public short gxTpr_Timeouttofinishoauthauthenticationusingidp { get; set; }
      public long gxTpr_Totpsecretkeylength { get; set; }
      public bool gxTpr_Useexternaltokeninmobileapps { get; set; }
      public string gxTpr_Useractivationmethod { get; set; }
      public short gxTpr_Userautomaticactivationtimeout { get; set; }
      public bool gxTpr_Useremailisunique { get; set; }
      public string gxTpr_Useridentification { get; set; }
      public short gxTpr_Userrecoverypasswordkeydailymaximum { get; set; }
      public short gxTpr_Userrecoverypasswordkeymonthlymaximum { get; set; }
      public short gxTpr_Userrecoverypasswordkeytimeout { get; set; }
      public short gxTpr_Userremembermetimeout { get; set; }
      public string gxTpr_Userremembermetype { get; set; }
      public int gxTpr_Usersessioncachetimeout { get; set; }
   }
}
