using System;
namespace GeneXus.Security.API
{
   public class SdtSessionSDT : GxUserType
   {
      public SdtSessionSDT( )
      {
         initialize( );
      }

      public SdtSessionSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Authenticatedlogin = "";
         gxTpr_Authenticationtype = "";
         gxTpr_Authenticationtypename = "";
         gxTpr_Date = DateTime.MinValue;
         gxTpr_Ended = DateTime.MinValue;
         gxTpr_Expires = DateTime.MinValue;
         gxTpr_Externalexpires = DateTime.MinValue;
         gxTpr_Externalrefreshtoken = "";
         gxTpr_Externaltoken = "";
         gxTpr_Idtoken = "";
         gxTpr_Initialdeviceid = "";
         gxTpr_Initialipaddress = "";
         gxTpr_Initialproperties = new GXBaseCollection<SdtPropertySDT>(context, "PropertySDT", "genexus.security");
         gxTpr_Initialurl = "";
         gxTpr_Lastaccess = DateTime.MinValue;
         gxTpr_Lastaccessdb = DateTime.MinValue;
         gxTpr_Lasturl = "";
         gxTpr_Logindate = DateTime.MinValue;
         gxTpr_Loginretries = new GXBaseCollection<SdtSessionSDT_LoginRetry>(context, "SessionSDT_LoginRetry", "genexus.security");
         gxTpr_Otpexpires = DateTime.MinValue;
         gxTpr_Parenttoken = "";
         gxTpr_Permissiontoken = "";
         gxTpr_Refreshtoken = "";
         gxTpr_Roles = new GXBaseCollection<SdtSessionRoleSDT>(context, "SessionRoleSDT", "genexus.security");
         gxTpr_Scope = "";
         gxTpr_Securitypolicy = new SdtSecurityPolicySDT(context);
         gxTpr_Ssoresttoken = "";
         gxTpr_Status = "";
         gxTpr_Token = "";
         gxTpr_User = new SdtUserSDT(context);
      }

      public long gxTpr_Applicationid { get; set; }
      public string gxTpr_Authenticatedlogin { get; set; }
      public string gxTpr_Authenticationtype { get; set; }
      public string gxTpr_Authenticationtypename { get; set; }
      public short gxTpr_Browserid { get; set; }
      public DateTime gxTpr_Date { get; set; }
      public DateTime gxTpr_Ended { get; set; }
      public DateTime gxTpr_Expires { get; set; }
      public DateTime gxTpr_Externalexpires { get; set; }
      public string gxTpr_Externalrefreshtoken { get; set; }
      public string gxTpr_Externaltoken { get; set; }
      public string gxTpr_Idtoken { get; set; }
      public string gxTpr_Initialdeviceid { get; set; }
      public string gxTpr_Initialipaddress { get; set; }
      public GXBaseCollection<SdtPropertySDT> gxTpr_Initialproperties { get; set; }
      public string gxTpr_Initialurl { get; set; }
      public bool gxTpr_Isanonymous { get; set; }
      public bool gxTpr_Isended { get; set; }
      public DateTime gxTpr_Lastaccess { get; set; }
      public DateTime gxTpr_Lastaccessdb { get; set; }
      public string gxTpr_Lasturl { get; set; }
      public DateTime gxTpr_Logindate { get; set; }
      public GXBaseCollection<SdtSessionSDT_LoginRetry> gxTpr_Loginretries { get; set; }
      public int gxTpr_Loginretrycount { get; set; }
      public short gxTpr_Operatingsystemid { get; set; }
      public DateTime gxTpr_Otpexpires { get; set; }
      public string gxTpr_Parenttoken { get; set; }
      public string gxTpr_Permissiontoken { get; set; }
      public string gxTpr_Refreshtoken { get; set; }
      public GXBaseCollection<SdtSessionRoleSDT> gxTpr_Roles { get; set; }
      public string gxTpr_Scope { get; set; }
      public SdtSecurityPolicySDT gxTpr_Securitypolicy { get; set; }
      public bool gxTpr_Sessionindb { get; set; }
      public string gxTpr_Ssoresttoken { get; set; }
      public string gxTpr_Status { get; set; }
      public string gxTpr_Token { get; set; }
      public short gxTpr_Type { get; set; }
      public SdtUserSDT gxTpr_User { get; set; }

      public object Clone( )
      {
         return MemberwiseClone( );
      }
   }
}
