using System;
namespace GeneXus.Security.API
{
   public class SdtAPISessionParSDT : GxUserType
   {
      public SdtAPISessionParSDT( )
      {
         initialize( );
      }

      public SdtAPISessionParSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Accesstoken = "";
         gxTpr_Authenticationtype = "";
         gxTpr_Authenticationtypename = "";
         gxTpr_Deviceid = "";
         gxTpr_Externalexpires = DateTime.MinValue;
         gxTpr_Externalrefreshtoken = "";
         gxTpr_Externaltoken = "";
         gxTpr_Idtoken = "";
         gxTpr_Loginurl = "";
         gxTpr_Logouturl = "";
         gxTpr_Mode = "";
         gxTpr_Oauthtoken = "";
         gxTpr_Oldaccesstoken = "";
         gxTpr_Onetimepassword = new SdtOneTimePasswordSDT(context);
         gxTpr_Parenttoken = "";
         gxTpr_Refreshtoken = "";
         gxTpr_Roles = new GXBaseCollection<SdtSessionRoleSDT>(context, "SessionRoleSDT", "genexus.security");
         gxTpr_Scope = "";
         gxTpr_Sessionjson = new SdtAPISessionParSDT_Sessionjson(context);
         gxTpr_Shareddata = "";
         gxTpr_Twofactorauthentication = new SdtAPISessionParSDT_Twofactorauthentication(context);
         gxTpr_Url = "";
         gxTpr_User = new SdtUserSDT(context);
      }

      public string gxTpr_Accesstoken { get; set; }
      public long gxTpr_Applicationid { get; set; }
      public string gxTpr_Authenticationtype { get; set; }
      public string gxTpr_Authenticationtypename { get; set; }
      public string gxTpr_Deviceid { get; set; }
      public DateTime gxTpr_Externalexpires { get; set; }
      public string gxTpr_Externalrefreshtoken { get; set; }
      public string gxTpr_Externaltoken { get; set; }
      public string gxTpr_Idtoken { get; set; }
      public bool gxTpr_Isloginfromgamremote { get; set; }
      public bool gxTpr_Logingamremote { get; set; }
      public bool gxTpr_Loginoauth20 { get; set; }
      public bool gxTpr_Loginoauthonestep { get; set; }
      public string gxTpr_Loginurl { get; set; }
      public short gxTpr_Logouttype { get; set; }
      public string gxTpr_Logouturl { get; set; }
      public string gxTpr_Mode { get; set; }
      public bool gxTpr_Notforsereloadsession { get; set; }
      public bool gxTpr_Notusewebsession { get; set; }
      public string gxTpr_Oauthtoken { get; set; }
      public string gxTpr_Oldaccesstoken { get; set; }
      public SdtOneTimePasswordSDT gxTpr_Onetimepassword { get; set; }
      public string gxTpr_Parenttoken { get; set; }
      public string gxTpr_Refreshtoken { get; set; }
      public short gxTpr_Rememberuser { get; set; }
      public GXBaseCollection<SdtSessionRoleSDT> gxTpr_Roles { get; set; }
      public string gxTpr_Scope { get; set; }
      public SdtAPISessionParSDT_Sessionjson gxTpr_Sessionjson { get; set; }
      public string gxTpr_Shareddata { get; set; }
      public SdtAPISessionParSDT_Twofactorauthentication gxTpr_Twofactorauthentication { get; set; }
      public short gxTpr_Type { get; set; }
      public string gxTpr_Url { get; set; }
      public SdtUserSDT gxTpr_User { get; set; }
   }
}
