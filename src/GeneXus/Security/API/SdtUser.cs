using System;
using System.Collections.Generic;
namespace GeneXus.Security.API
{
   // Record of the User transaction. Load, Save, Delete and Check hand it to user_bc,
   // which reads and writes the properties below; _Z holds the loaded value, _N the null flag.
   public class SdtUser : GxSilentTrnSdt
   {
      public SdtUser( )
      {
         initialize( );
      }

      public SdtUser( IGxContext context ) : base(context)
      {
         initialize( );
         user_bc obj = new user_bc(context);
         obj.initialize();
         SetTransaction(obj);
         obj.SetSDT(this, 0);
      }

      public void Load( string AV286UserGUID )
      {
         getTransaction().LoadKey(new Object[] {AV286UserGUID});
      }

      public void Copy( GxUserType source )
      {
         SdtUser sdt = (SdtUser)(source);
         gxTpr_Attribute = sdt.gxTpr_Attribute;
         gxTpr_Countryid = sdt.gxTpr_Countryid;
         gxTpr_Useractdate = sdt.gxTpr_Useractdate;
         gxTpr_Useractkey = sdt.gxTpr_Useractkey;
         gxTpr_Useraddress = sdt.gxTpr_Useraddress;
         gxTpr_Useraddress2 = sdt.gxTpr_Useraddress2;
         gxTpr_Userauttypename = sdt.gxTpr_Userauttypename;
         gxTpr_Userbirthday = sdt.gxTpr_Userbirthday;
         gxTpr_Userblklastdate = sdt.gxTpr_Userblklastdate;
         gxTpr_Userchgpwdnexlog = sdt.gxTpr_Userchgpwdnexlog;
         gxTpr_Usercity = sdt.gxTpr_Usercity;
         gxTpr_Usercredate = sdt.gxTpr_Usercredate;
         gxTpr_Usercreuser = sdt.gxTpr_Usercreuser;
         gxTpr_Userdatareqcomplete = sdt.gxTpr_Userdatareqcomplete;
         gxTpr_Userdatareqcompletekey = sdt.gxTpr_Userdatareqcompletekey;
         gxTpr_Userdatelastauth = sdt.gxTpr_Userdatelastauth;
         gxTpr_Userdatelastchgpwd = sdt.gxTpr_Userdatelastchgpwd;
         gxTpr_Useremail = sdt.gxTpr_Useremail;
         gxTpr_Userenabletwofactorauth = sdt.gxTpr_Userenabletwofactorauth;
         gxTpr_Userextid = sdt.gxTpr_Userextid;
         gxTpr_Userfailedloginattempts = sdt.gxTpr_Userfailedloginattempts;
         gxTpr_Userfirstname = sdt.gxTpr_Userfirstname;
         gxTpr_Usergender = sdt.gxTpr_Usergender;
         gxTpr_Userguid = sdt.gxTpr_Userguid;
         gxTpr_Userisact = sdt.gxTpr_Userisact;
         gxTpr_Userisblk = sdt.gxTpr_Userisblk;
         gxTpr_Userisdevice = sdt.gxTpr_Userisdevice;
         gxTpr_Userisdlt = sdt.gxTpr_Userisdlt;
         gxTpr_Userlastfailedloginattempt = sdt.gxTpr_Userlastfailedloginattempt;
         gxTpr_Userlastname = sdt.gxTpr_Userlastname;
         gxTpr_Userlng = sdt.gxTpr_Userlng;
         gxTpr_Userlngid = sdt.gxTpr_Userlngid;
         gxTpr_Userlogin = sdt.gxTpr_Userlogin;
         gxTpr_Username = sdt.gxTpr_Username;
         gxTpr_Usernamespace = sdt.gxTpr_Usernamespace;
         gxTpr_Usernotchgpwd = sdt.gxTpr_Usernotchgpwd;
         gxTpr_Usernotrcvinf = sdt.gxTpr_Usernotrcvinf;
         gxTpr_Userotpdailynumbercodes = sdt.gxTpr_Userotpdailynumbercodes;
         gxTpr_Userotpfailedattempts = sdt.gxTpr_Userotpfailedattempts;
         gxTpr_Userotplastdaterequestcode = sdt.gxTpr_Userotplastdaterequestcode;
         gxTpr_Userotplastlockeddate = sdt.gxTpr_Userotplastlockeddate;
         gxTpr_Userotpnumberlocked = sdt.gxTpr_Userotpnumberlocked;
         gxTpr_Userphone = sdt.gxTpr_Userphone;
         gxTpr_Userphoto = sdt.gxTpr_Userphoto;
         gxTpr_Userphoto_gxi = sdt.gxTpr_Userphoto_gxi;
         gxTpr_Userpostcode = sdt.gxTpr_Userpostcode;
         gxTpr_Userpwd = sdt.gxTpr_Userpwd;
         gxTpr_Userpwdencryption = sdt.gxTpr_Userpwdencryption;
         gxTpr_Userpwdnevexp = sdt.gxTpr_Userpwdnevexp;
         gxTpr_Userrecpwdkey = sdt.gxTpr_Userrecpwdkey;
         gxTpr_Userrecpwdkeydailynumber = sdt.gxTpr_Userrecpwdkeydailynumber;
         gxTpr_Userrecpwdkeyexp = sdt.gxTpr_Userrecpwdkeyexp;
         gxTpr_Userrecpwdkeylastdate = sdt.gxTpr_Userrecpwdkeylastdate;
         gxTpr_Userrecpwdkeymonthnumber = sdt.gxTpr_Userrecpwdkeymonthnumber;
         gxTpr_Userstate = sdt.gxTpr_Userstate;
         gxTpr_Usertimezone = sdt.gxTpr_Usertimezone;
         gxTpr_Usertotpenable = sdt.gxTpr_Usertotpenable;
         gxTpr_Usertotpsecretkey = sdt.gxTpr_Usertotpsecretkey;
         gxTpr_Userupddate = sdt.gxTpr_Userupddate;
         gxTpr_Userupduser = sdt.gxTpr_Userupduser;
         gxTpr_Userurlimage = sdt.gxTpr_Userurlimage;
         gxTpr_Userurlprof = sdt.gxTpr_Userurlprof;
         gxTpr_Countryid_Z = sdt.gxTpr_Countryid_Z;
         gxTpr_Useractdate_Z = sdt.gxTpr_Useractdate_Z;
         gxTpr_Useractkey_Z = sdt.gxTpr_Useractkey_Z;
         gxTpr_Useraddress2_Z = sdt.gxTpr_Useraddress2_Z;
         gxTpr_Useraddress_Z = sdt.gxTpr_Useraddress_Z;
         gxTpr_Userauttypename_Z = sdt.gxTpr_Userauttypename_Z;
         gxTpr_Userbirthday_Z = sdt.gxTpr_Userbirthday_Z;
         gxTpr_Userblklastdate_Z = sdt.gxTpr_Userblklastdate_Z;
         gxTpr_Userchgpwdnexlog_Z = sdt.gxTpr_Userchgpwdnexlog_Z;
         gxTpr_Usercity_Z = sdt.gxTpr_Usercity_Z;
         gxTpr_Usercredate_Z = sdt.gxTpr_Usercredate_Z;
         gxTpr_Usercreuser_Z = sdt.gxTpr_Usercreuser_Z;
         gxTpr_Userdatareqcomplete_Z = sdt.gxTpr_Userdatareqcomplete_Z;
         gxTpr_Userdatareqcompletekey_Z = sdt.gxTpr_Userdatareqcompletekey_Z;
         gxTpr_Userdatelastauth_Z = sdt.gxTpr_Userdatelastauth_Z;
         gxTpr_Userdatelastchgpwd_Z = sdt.gxTpr_Userdatelastchgpwd_Z;
         gxTpr_Useremail_Z = sdt.gxTpr_Useremail_Z;
         gxTpr_Userenabletwofactorauth_Z = sdt.gxTpr_Userenabletwofactorauth_Z;
         gxTpr_Userextid_Z = sdt.gxTpr_Userextid_Z;
         gxTpr_Userfailedloginattempts_Z = sdt.gxTpr_Userfailedloginattempts_Z;
         gxTpr_Userfirstname_Z = sdt.gxTpr_Userfirstname_Z;
         gxTpr_Usergender_Z = sdt.gxTpr_Usergender_Z;
         gxTpr_Userguid_Z = sdt.gxTpr_Userguid_Z;
         gxTpr_Userisact_Z = sdt.gxTpr_Userisact_Z;
         gxTpr_Userisblk_Z = sdt.gxTpr_Userisblk_Z;
         gxTpr_Userisdevice_Z = sdt.gxTpr_Userisdevice_Z;
         gxTpr_Userisdlt_Z = sdt.gxTpr_Userisdlt_Z;
         gxTpr_Userlastfailedloginattempt_Z = sdt.gxTpr_Userlastfailedloginattempt_Z;
         gxTpr_Userlastname_Z = sdt.gxTpr_Userlastname_Z;
         gxTpr_Userlng_Z = sdt.gxTpr_Userlng_Z;
         gxTpr_Userlngid_Z = sdt.gxTpr_Userlngid_Z;
         gxTpr_Userlogin_Z = sdt.gxTpr_Userlogin_Z;
         gxTpr_Username_Z = sdt.gxTpr_Username_Z;
         gxTpr_Usernamespace_Z = sdt.gxTpr_Usernamespace_Z;
         gxTpr_Usernotchgpwd_Z = sdt.gxTpr_Usernotchgpwd_Z;
         gxTpr_Usernotrcvinf_Z = sdt.gxTpr_Usernotrcvinf_Z;
         gxTpr_Userotpdailynumbercodes_Z = sdt.gxTpr_Userotpdailynumbercodes_Z;
         gxTpr_Userotpfailedattempts_Z = sdt.gxTpr_Userotpfailedattempts_Z;
         gxTpr_Userotplastdaterequestcode_Z = sdt.gxTpr_Userotplastdaterequestcode_Z;
         gxTpr_Userotplastlockeddate_Z = sdt.gxTpr_Userotplastlockeddate_Z;
         gxTpr_Userotpnumberlocked_Z = sdt.gxTpr_Userotpnumberlocked_Z;
         gxTpr_Userphone_Z = sdt.gxTpr_Userphone_Z;
         gxTpr_Userphoto_gxi_Z = sdt.gxTpr_Userphoto_gxi_Z;
         gxTpr_Userpostcode_Z = sdt.gxTpr_Userpostcode_Z;
         gxTpr_Userpwd_Z = sdt.gxTpr_Userpwd_Z;
         gxTpr_Userpwdencryption_Z = sdt.gxTpr_Userpwdencryption_Z;
         gxTpr_Userpwdnevexp_Z = sdt.gxTpr_Userpwdnevexp_Z;
         gxTpr_Userrecpwdkey_Z = sdt.gxTpr_Userrecpwdkey_Z;
         gxTpr_Userrecpwdkeydailynumber_Z = sdt.gxTpr_Userrecpwdkeydailynumber_Z;
         gxTpr_Userrecpwdkeyexp_Z = sdt.gxTpr_Userrecpwdkeyexp_Z;
         gxTpr_Userrecpwdkeylastdate_Z = sdt.gxTpr_Userrecpwdkeylastdate_Z;
         gxTpr_Userrecpwdkeymonthnumber_Z = sdt.gxTpr_Userrecpwdkeymonthnumber_Z;
         gxTpr_Userstate_Z = sdt.gxTpr_Userstate_Z;
         gxTpr_Usertimezone_Z = sdt.gxTpr_Usertimezone_Z;
         gxTpr_Usertotpenable_Z = sdt.gxTpr_Usertotpenable_Z;
         gxTpr_Usertotpsecretkey_Z = sdt.gxTpr_Usertotpsecretkey_Z;
         gxTpr_Userupddate_Z = sdt.gxTpr_Userupddate_Z;
         gxTpr_Userupduser_Z = sdt.gxTpr_Userupduser_Z;
         gxTpr_Userurlimage_Z = sdt.gxTpr_Userurlimage_Z;
         gxTpr_Userurlprof_Z = sdt.gxTpr_Userurlprof_Z;
         gxTpr_Countryid_N = sdt.gxTpr_Countryid_N;
         gxTpr_Useractdate_N = sdt.gxTpr_Useractdate_N;
         gxTpr_Useractkey_N = sdt.gxTpr_Useractkey_N;
         gxTpr_Useraddress2_N = sdt.gxTpr_Useraddress2_N;
         gxTpr_Useraddress_N = sdt.gxTpr_Useraddress_N;
         gxTpr_Userbirthday_N = sdt.gxTpr_Userbirthday_N;
         gxTpr_Userblklastdate_N = sdt.gxTpr_Userblklastdate_N;
         gxTpr_Usercity_N = sdt.gxTpr_Usercity_N;
         gxTpr_Usercredate_N = sdt.gxTpr_Usercredate_N;
         gxTpr_Usercreuser_N = sdt.gxTpr_Usercreuser_N;
         gxTpr_Userdatareqcompletekey_N = sdt.gxTpr_Userdatareqcompletekey_N;
         gxTpr_Userdatelastauth_N = sdt.gxTpr_Userdatelastauth_N;
         gxTpr_Userdatelastchgpwd_N = sdt.gxTpr_Userdatelastchgpwd_N;
         gxTpr_Userenabletwofactorauth_N = sdt.gxTpr_Userenabletwofactorauth_N;
         gxTpr_Userextid_N = sdt.gxTpr_Userextid_N;
         gxTpr_Userfailedloginattempts_N = sdt.gxTpr_Userfailedloginattempts_N;
         gxTpr_Userfirstname_N = sdt.gxTpr_Userfirstname_N;
         gxTpr_Userlastfailedloginattempt_N = sdt.gxTpr_Userlastfailedloginattempt_N;
         gxTpr_Userlastname_N = sdt.gxTpr_Userlastname_N;
         gxTpr_Userlng_N = sdt.gxTpr_Userlng_N;
         gxTpr_Userlngid_N = sdt.gxTpr_Userlngid_N;
         gxTpr_Userotpdailynumbercodes_N = sdt.gxTpr_Userotpdailynumbercodes_N;
         gxTpr_Userotpfailedattempts_N = sdt.gxTpr_Userotpfailedattempts_N;
         gxTpr_Userotplastdaterequestcode_N = sdt.gxTpr_Userotplastdaterequestcode_N;
         gxTpr_Userotplastlockeddate_N = sdt.gxTpr_Userotplastlockeddate_N;
         gxTpr_Userotpnumberlocked_N = sdt.gxTpr_Userotpnumberlocked_N;
         gxTpr_Userphone_N = sdt.gxTpr_Userphone_N;
         gxTpr_Userphoto_gxi_N = sdt.gxTpr_Userphoto_gxi_N;
         gxTpr_Userphoto_N = sdt.gxTpr_Userphoto_N;
         gxTpr_Userpostcode_N = sdt.gxTpr_Userpostcode_N;
         gxTpr_Userpwdencryption_N = sdt.gxTpr_Userpwdencryption_N;
         gxTpr_Userrecpwdkey_N = sdt.gxTpr_Userrecpwdkey_N;
         gxTpr_Userrecpwdkeydailynumber_N = sdt.gxTpr_Userrecpwdkeydailynumber_N;
         gxTpr_Userrecpwdkeyexp_N = sdt.gxTpr_Userrecpwdkeyexp_N;
         gxTpr_Userrecpwdkeylastdate_N = sdt.gxTpr_Userrecpwdkeylastdate_N;
         gxTpr_Userrecpwdkeymonthnumber_N = sdt.gxTpr_Userrecpwdkeymonthnumber_N;
         gxTpr_Userstate_N = sdt.gxTpr_Userstate_N;
         gxTpr_Usertimezone_N = sdt.gxTpr_Usertimezone_N;
         gxTpr_Usertotpenable_N = sdt.gxTpr_Usertotpenable_N;
         gxTpr_Usertotpsecretkey_N = sdt.gxTpr_Usertotpsecretkey_N;
         gxTpr_Userupddate_N = sdt.gxTpr_Userupddate_N;
         gxTpr_Userupduser_N = sdt.gxTpr_Userupduser_N;
         gxTpr_Userurlimage_N = sdt.gxTpr_Userurlimage_N;
         gxTpr_Userurlprof_N = sdt.gxTpr_Userurlprof_N;
         gxTpr_Mode = sdt.gxTpr_Mode;
      }

      // Takes over the values set on sdt, except the key this record was loaded with, so the
      // others keep what was loaded.
      public void UpdateDirties( SdtUser sdt )
      {
         if ( sdt.dirties.Contains("Countryid") ) gxTpr_Countryid = sdt.gxTpr_Countryid;
         if ( sdt.dirties.Contains("Useractdate") ) gxTpr_Useractdate = sdt.gxTpr_Useractdate;
         if ( sdt.dirties.Contains("Useractkey") ) gxTpr_Useractkey = sdt.gxTpr_Useractkey;
         if ( sdt.dirties.Contains("Useraddress") ) gxTpr_Useraddress = sdt.gxTpr_Useraddress;
         if ( sdt.dirties.Contains("Useraddress2") ) gxTpr_Useraddress2 = sdt.gxTpr_Useraddress2;
         if ( sdt.dirties.Contains("Userauttypename") ) gxTpr_Userauttypename = sdt.gxTpr_Userauttypename;
         if ( sdt.dirties.Contains("Userbirthday") ) gxTpr_Userbirthday = sdt.gxTpr_Userbirthday;
         if ( sdt.dirties.Contains("Userblklastdate") ) gxTpr_Userblklastdate = sdt.gxTpr_Userblklastdate;
         if ( sdt.dirties.Contains("Userchgpwdnexlog") ) gxTpr_Userchgpwdnexlog = sdt.gxTpr_Userchgpwdnexlog;
         if ( sdt.dirties.Contains("Usercity") ) gxTpr_Usercity = sdt.gxTpr_Usercity;
         if ( sdt.dirties.Contains("Usercredate") ) gxTpr_Usercredate = sdt.gxTpr_Usercredate;
         if ( sdt.dirties.Contains("Usercreuser") ) gxTpr_Usercreuser = sdt.gxTpr_Usercreuser;
         if ( sdt.dirties.Contains("Userdatareqcomplete") ) gxTpr_Userdatareqcomplete = sdt.gxTpr_Userdatareqcomplete;
         if ( sdt.dirties.Contains("Userdatareqcompletekey") ) gxTpr_Userdatareqcompletekey = sdt.gxTpr_Userdatareqcompletekey;
         if ( sdt.dirties.Contains("Userdatelastauth") ) gxTpr_Userdatelastauth = sdt.gxTpr_Userdatelastauth;
         if ( sdt.dirties.Contains("Userdatelastchgpwd") ) gxTpr_Userdatelastchgpwd = sdt.gxTpr_Userdatelastchgpwd;
         if ( sdt.dirties.Contains("Useremail") ) gxTpr_Useremail = sdt.gxTpr_Useremail;
         if ( sdt.dirties.Contains("Userenabletwofactorauth") ) gxTpr_Userenabletwofactorauth = sdt.gxTpr_Userenabletwofactorauth;
         if ( sdt.dirties.Contains("Userextid") ) gxTpr_Userextid = sdt.gxTpr_Userextid;
         if ( sdt.dirties.Contains("Userfailedloginattempts") ) gxTpr_Userfailedloginattempts = sdt.gxTpr_Userfailedloginattempts;
         if ( sdt.dirties.Contains("Userfirstname") ) gxTpr_Userfirstname = sdt.gxTpr_Userfirstname;
         if ( sdt.dirties.Contains("Usergender") ) gxTpr_Usergender = sdt.gxTpr_Usergender;
         if ( sdt.dirties.Contains("Userisact") ) gxTpr_Userisact = sdt.gxTpr_Userisact;
         if ( sdt.dirties.Contains("Userisblk") ) gxTpr_Userisblk = sdt.gxTpr_Userisblk;
         if ( sdt.dirties.Contains("Userisdevice") ) gxTpr_Userisdevice = sdt.gxTpr_Userisdevice;
         if ( sdt.dirties.Contains("Userisdlt") ) gxTpr_Userisdlt = sdt.gxTpr_Userisdlt;
         if ( sdt.dirties.Contains("Userlastfailedloginattempt") ) gxTpr_Userlastfailedloginattempt = sdt.gxTpr_Userlastfailedloginattempt;
         if ( sdt.dirties.Contains("Userlastname") ) gxTpr_Userlastname = sdt.gxTpr_Userlastname;
         if ( sdt.dirties.Contains("Userlng") ) gxTpr_Userlng = sdt.gxTpr_Userlng;
         if ( sdt.dirties.Contains("Userlngid") ) gxTpr_Userlngid = sdt.gxTpr_Userlngid;
         if ( sdt.dirties.Contains("Userlogin") ) gxTpr_Userlogin = sdt.gxTpr_Userlogin;
         if ( sdt.dirties.Contains("Username") ) gxTpr_Username = sdt.gxTpr_Username;
         if ( sdt.dirties.Contains("Usernamespace") ) gxTpr_Usernamespace = sdt.gxTpr_Usernamespace;
         if ( sdt.dirties.Contains("Usernotchgpwd") ) gxTpr_Usernotchgpwd = sdt.gxTpr_Usernotchgpwd;
         if ( sdt.dirties.Contains("Usernotrcvinf") ) gxTpr_Usernotrcvinf = sdt.gxTpr_Usernotrcvinf;
         if ( sdt.dirties.Contains("Userotpdailynumbercodes") ) gxTpr_Userotpdailynumbercodes = sdt.gxTpr_Userotpdailynumbercodes;
         if ( sdt.dirties.Contains("Userotpfailedattempts") ) gxTpr_Userotpfailedattempts = sdt.gxTpr_Userotpfailedattempts;
         if ( sdt.dirties.Contains("Userotplastdaterequestcode") ) gxTpr_Userotplastdaterequestcode = sdt.gxTpr_Userotplastdaterequestcode;
         if ( sdt.dirties.Contains("Userotplastlockeddate") ) gxTpr_Userotplastlockeddate = sdt.gxTpr_Userotplastlockeddate;
         if ( sdt.dirties.Contains("Userotpnumberlocked") ) gxTpr_Userotpnumberlocked = sdt.gxTpr_Userotpnumberlocked;
         if ( sdt.dirties.Contains("Userphone") ) gxTpr_Userphone = sdt.gxTpr_Userphone;
         if ( sdt.dirties.Contains("Userphoto") ) gxTpr_Userphoto = sdt.gxTpr_Userphoto;
         if ( sdt.dirties.Contains("Userphoto_gxi") ) gxTpr_Userphoto_gxi = sdt.gxTpr_Userphoto_gxi;
         if ( sdt.dirties.Contains("Userpostcode") ) gxTpr_Userpostcode = sdt.gxTpr_Userpostcode;
         if ( sdt.dirties.Contains("Userpwd") ) gxTpr_Userpwd = sdt.gxTpr_Userpwd;
         if ( sdt.dirties.Contains("Userpwdencryption") ) gxTpr_Userpwdencryption = sdt.gxTpr_Userpwdencryption;
         if ( sdt.dirties.Contains("Userpwdnevexp") ) gxTpr_Userpwdnevexp = sdt.gxTpr_Userpwdnevexp;
         if ( sdt.dirties.Contains("Userrecpwdkey") ) gxTpr_Userrecpwdkey = sdt.gxTpr_Userrecpwdkey;
         if ( sdt.dirties.Contains("Userrecpwdkeydailynumber") ) gxTpr_Userrecpwdkeydailynumber = sdt.gxTpr_Userrecpwdkeydailynumber;
         if ( sdt.dirties.Contains("Userrecpwdkeyexp") ) gxTpr_Userrecpwdkeyexp = sdt.gxTpr_Userrecpwdkeyexp;
         if ( sdt.dirties.Contains("Userrecpwdkeylastdate") ) gxTpr_Userrecpwdkeylastdate = sdt.gxTpr_Userrecpwdkeylastdate;
         if ( sdt.dirties.Contains("Userrecpwdkeymonthnumber") ) gxTpr_Userrecpwdkeymonthnumber = sdt.gxTpr_Userrecpwdkeymonthnumber;
         if ( sdt.dirties.Contains("Userstate") ) gxTpr_Userstate = sdt.gxTpr_Userstate;
         if ( sdt.dirties.Contains("Usertimezone") ) gxTpr_Usertimezone = sdt.gxTpr_Usertimezone;
         if ( sdt.dirties.Contains("Usertotpenable") ) gxTpr_Usertotpenable = sdt.gxTpr_Usertotpenable;
         if ( sdt.dirties.Contains("Usertotpsecretkey") ) gxTpr_Usertotpsecretkey = sdt.gxTpr_Usertotpsecretkey;
         if ( sdt.dirties.Contains("Userupddate") ) gxTpr_Userupddate = sdt.gxTpr_Userupddate;
         if ( sdt.dirties.Contains("Userupduser") ) gxTpr_Userupduser = sdt.gxTpr_Userupduser;
         if ( sdt.dirties.Contains("Userurlimage") ) gxTpr_Userurlimage = sdt.gxTpr_Userurlimage;
         if ( sdt.dirties.Contains("Userurlprof") ) gxTpr_Userurlprof = sdt.gxTpr_Userurlprof;
      }

      private void initialize( )
      {
         gxTpr_Attribute = new GXBaseCollection<SdtUser_Attribute>( context, "User.Attribute", "genexus.security");
         gxTv_SdtUser_Countryid = "";
         gxTpr_Countryid_N = 0;
         gxTpr_Countryid_Z = "";
         gxTpr_Mode = "";
         gxTv_SdtUser_Useractdate = DateTime.MinValue;
         gxTpr_Useractdate_N = 0;
         gxTpr_Useractdate_Z = DateTime.MinValue;
         gxTv_SdtUser_Useractkey = "";
         gxTpr_Useractkey_N = 0;
         gxTpr_Useractkey_Z = "";
         gxTv_SdtUser_Useraddress = "";
         gxTv_SdtUser_Useraddress2 = "";
         gxTpr_Useraddress2_N = 0;
         gxTpr_Useraddress2_Z = "";
         gxTpr_Useraddress_N = 0;
         gxTpr_Useraddress_Z = "";
         gxTv_SdtUser_Userauttypename = "";
         gxTpr_Userauttypename_Z = "";
         gxTv_SdtUser_Userbirthday = DateTime.MinValue;
         gxTpr_Userbirthday_N = 0;
         gxTpr_Userbirthday_Z = DateTime.MinValue;
         gxTv_SdtUser_Userblklastdate = DateTime.MinValue;
         gxTpr_Userblklastdate_N = 0;
         gxTpr_Userblklastdate_Z = DateTime.MinValue;
         gxTv_SdtUser_Userchgpwdnexlog = false;
         gxTpr_Userchgpwdnexlog_Z = false;
         gxTv_SdtUser_Usercity = "";
         gxTpr_Usercity_N = 0;
         gxTpr_Usercity_Z = "";
         gxTv_SdtUser_Usercredate = DateTime.MinValue;
         gxTpr_Usercredate_N = 0;
         gxTpr_Usercredate_Z = DateTime.MinValue;
         gxTv_SdtUser_Usercreuser = "";
         gxTpr_Usercreuser_N = 0;
         gxTpr_Usercreuser_Z = "";
         gxTv_SdtUser_Userdatareqcomplete = false;
         gxTpr_Userdatareqcomplete_Z = false;
         gxTv_SdtUser_Userdatareqcompletekey = "";
         gxTpr_Userdatareqcompletekey_N = 0;
         gxTpr_Userdatareqcompletekey_Z = "";
         gxTv_SdtUser_Userdatelastauth = DateTime.MinValue;
         gxTpr_Userdatelastauth_N = 0;
         gxTpr_Userdatelastauth_Z = DateTime.MinValue;
         gxTv_SdtUser_Userdatelastchgpwd = DateTime.MinValue;
         gxTpr_Userdatelastchgpwd_N = 0;
         gxTpr_Userdatelastchgpwd_Z = DateTime.MinValue;
         gxTv_SdtUser_Useremail = "";
         gxTpr_Useremail_Z = "";
         gxTv_SdtUser_Userenabletwofactorauth = false;
         gxTpr_Userenabletwofactorauth_N = 0;
         gxTpr_Userenabletwofactorauth_Z = false;
         gxTv_SdtUser_Userextid = "";
         gxTpr_Userextid_N = 0;
         gxTpr_Userextid_Z = "";
         gxTv_SdtUser_Userfailedloginattempts = 0;
         gxTpr_Userfailedloginattempts_N = 0;
         gxTpr_Userfailedloginattempts_Z = 0;
         gxTv_SdtUser_Userfirstname = "";
         gxTpr_Userfirstname_N = 0;
         gxTpr_Userfirstname_Z = "";
         gxTv_SdtUser_Usergender = "";
         gxTpr_Usergender_Z = "";
         gxTv_SdtUser_Userguid = "";
         gxTpr_Userguid_Z = "";
         gxTv_SdtUser_Userisact = false;
         gxTpr_Userisact_Z = false;
         gxTv_SdtUser_Userisblk = false;
         gxTpr_Userisblk_Z = false;
         gxTv_SdtUser_Userisdevice = false;
         gxTpr_Userisdevice_Z = false;
         gxTv_SdtUser_Userisdlt = false;
         gxTpr_Userisdlt_Z = false;
         gxTv_SdtUser_Userlastfailedloginattempt = DateTime.MinValue;
         gxTpr_Userlastfailedloginattempt_N = 0;
         gxTpr_Userlastfailedloginattempt_Z = DateTime.MinValue;
         gxTv_SdtUser_Userlastname = "";
         gxTpr_Userlastname_N = 0;
         gxTpr_Userlastname_Z = "";
         gxTv_SdtUser_Userlng = "";
         gxTpr_Userlng_N = 0;
         gxTpr_Userlng_Z = "";
         gxTv_SdtUser_Userlngid = "";
         gxTpr_Userlngid_N = 0;
         gxTpr_Userlngid_Z = "";
         gxTv_SdtUser_Userlogin = "";
         gxTpr_Userlogin_Z = "";
         gxTv_SdtUser_Username = "";
         gxTpr_Username_Z = "";
         gxTv_SdtUser_Usernamespace = "";
         gxTpr_Usernamespace_Z = "";
         gxTv_SdtUser_Usernotchgpwd = false;
         gxTpr_Usernotchgpwd_Z = false;
         gxTv_SdtUser_Usernotrcvinf = false;
         gxTpr_Usernotrcvinf_Z = false;
         gxTv_SdtUser_Userotpdailynumbercodes = 0;
         gxTpr_Userotpdailynumbercodes_N = 0;
         gxTpr_Userotpdailynumbercodes_Z = 0;
         gxTv_SdtUser_Userotpfailedattempts = 0;
         gxTpr_Userotpfailedattempts_N = 0;
         gxTpr_Userotpfailedattempts_Z = 0;
         gxTv_SdtUser_Userotplastdaterequestcode = DateTime.MinValue;
         gxTpr_Userotplastdaterequestcode_N = 0;
         gxTpr_Userotplastdaterequestcode_Z = DateTime.MinValue;
         gxTv_SdtUser_Userotplastlockeddate = DateTime.MinValue;
         gxTpr_Userotplastlockeddate_N = 0;
         gxTpr_Userotplastlockeddate_Z = DateTime.MinValue;
         gxTv_SdtUser_Userotpnumberlocked = 0;
         gxTpr_Userotpnumberlocked_N = 0;
         gxTpr_Userotpnumberlocked_Z = 0;
         gxTv_SdtUser_Userphone = "";
         gxTpr_Userphone_N = 0;
         gxTpr_Userphone_Z = "";
         gxTv_SdtUser_Userphoto = "";
         gxTv_SdtUser_Userphoto_gxi = "";
         gxTpr_Userphoto_gxi_N = 0;
         gxTpr_Userphoto_gxi_Z = "";
         gxTpr_Userphoto_N = 0;
         gxTv_SdtUser_Userpostcode = "";
         gxTpr_Userpostcode_N = 0;
         gxTpr_Userpostcode_Z = "";
         gxTv_SdtUser_Userpwd = "";
         gxTpr_Userpwd_Z = "";
         gxTv_SdtUser_Userpwdencryption = "";
         gxTpr_Userpwdencryption_N = 0;
         gxTpr_Userpwdencryption_Z = "";
         gxTv_SdtUser_Userpwdnevexp = false;
         gxTpr_Userpwdnevexp_Z = false;
         gxTv_SdtUser_Userrecpwdkey = "";
         gxTpr_Userrecpwdkey_N = 0;
         gxTpr_Userrecpwdkey_Z = "";
         gxTv_SdtUser_Userrecpwdkeydailynumber = 0;
         gxTpr_Userrecpwdkeydailynumber_N = 0;
         gxTpr_Userrecpwdkeydailynumber_Z = 0;
         gxTv_SdtUser_Userrecpwdkeyexp = DateTime.MinValue;
         gxTpr_Userrecpwdkeyexp_N = 0;
         gxTpr_Userrecpwdkeyexp_Z = DateTime.MinValue;
         gxTv_SdtUser_Userrecpwdkeylastdate = DateTime.MinValue;
         gxTpr_Userrecpwdkeylastdate_N = 0;
         gxTpr_Userrecpwdkeylastdate_Z = DateTime.MinValue;
         gxTv_SdtUser_Userrecpwdkeymonthnumber = 0;
         gxTpr_Userrecpwdkeymonthnumber_N = 0;
         gxTpr_Userrecpwdkeymonthnumber_Z = 0;
         gxTv_SdtUser_Userstate = "";
         gxTpr_Userstate_N = 0;
         gxTpr_Userstate_Z = "";
         gxTv_SdtUser_Usertimezone = "";
         gxTpr_Usertimezone_N = 0;
         gxTpr_Usertimezone_Z = "";
         gxTv_SdtUser_Usertotpenable = false;
         gxTpr_Usertotpenable_N = 0;
         gxTpr_Usertotpenable_Z = false;
         gxTv_SdtUser_Usertotpsecretkey = "";
         gxTpr_Usertotpsecretkey_N = 0;
         gxTpr_Usertotpsecretkey_Z = "";
         gxTv_SdtUser_Userupddate = DateTime.MinValue;
         gxTpr_Userupddate_N = 0;
         gxTpr_Userupddate_Z = DateTime.MinValue;
         gxTv_SdtUser_Userupduser = "";
         gxTpr_Userupduser_N = 0;
         gxTpr_Userupduser_Z = "";
         gxTv_SdtUser_Userurlimage = "";
         gxTpr_Userurlimage_N = 0;
         gxTpr_Userurlimage_Z = "";
         gxTv_SdtUser_Userurlprof = "";
         gxTpr_Userurlprof_N = 0;
         gxTpr_Userurlprof_Z = "";
      }

      public GXBaseCollection<SdtUser_Attribute> gxTpr_Attribute { get; set; }

      public string gxTpr_Countryid
      {
         get { return gxTv_SdtUser_Countryid ; }
         set { gxTpr_Countryid_N = 0; gxTv_SdtUser_Countryid = value; dirties.Add("Countryid"); }
      }
      public short gxTpr_Countryid_N { get; set; }
      public string gxTpr_Countryid_Z { get; set; }
      public string gxTpr_Mode { get; set; }

      public DateTime gxTpr_Useractdate
      {
         get { return gxTv_SdtUser_Useractdate ; }
         set { gxTpr_Useractdate_N = 0; gxTv_SdtUser_Useractdate = value; dirties.Add("Useractdate"); }
      }
      public short gxTpr_Useractdate_N { get; set; }
      public DateTime gxTpr_Useractdate_Z { get; set; }

      public string gxTpr_Useractkey
      {
         get { return gxTv_SdtUser_Useractkey ; }
         set { gxTpr_Useractkey_N = 0; gxTv_SdtUser_Useractkey = value; dirties.Add("Useractkey"); }
      }
      public short gxTpr_Useractkey_N { get; set; }
      public string gxTpr_Useractkey_Z { get; set; }

      public string gxTpr_Useraddress
      {
         get { return gxTv_SdtUser_Useraddress ; }
         set { gxTpr_Useraddress_N = 0; gxTv_SdtUser_Useraddress = value; dirties.Add("Useraddress"); }
      }

      public string gxTpr_Useraddress2
      {
         get { return gxTv_SdtUser_Useraddress2 ; }
         set { gxTpr_Useraddress2_N = 0; gxTv_SdtUser_Useraddress2 = value; dirties.Add("Useraddress2"); }
      }
      public short gxTpr_Useraddress2_N { get; set; }
      public string gxTpr_Useraddress2_Z { get; set; }
      public short gxTpr_Useraddress_N { get; set; }
      public string gxTpr_Useraddress_Z { get; set; }

      public string gxTpr_Userauttypename
      {
         get { return gxTv_SdtUser_Userauttypename ; }
         set { gxTv_SdtUser_Userauttypename = value; dirties.Add("Userauttypename"); }
      }
      public string gxTpr_Userauttypename_Z { get; set; }

      public DateTime gxTpr_Userbirthday
      {
         get { return gxTv_SdtUser_Userbirthday ; }
         set { gxTpr_Userbirthday_N = 0; gxTv_SdtUser_Userbirthday = value; dirties.Add("Userbirthday"); }
      }
      public short gxTpr_Userbirthday_N { get; set; }
      public DateTime gxTpr_Userbirthday_Z { get; set; }

      public DateTime gxTpr_Userblklastdate
      {
         get { return gxTv_SdtUser_Userblklastdate ; }
         set { gxTpr_Userblklastdate_N = 0; gxTv_SdtUser_Userblklastdate = value; dirties.Add("Userblklastdate"); }
      }
      public short gxTpr_Userblklastdate_N { get; set; }
      public DateTime gxTpr_Userblklastdate_Z { get; set; }

      public bool gxTpr_Userchgpwdnexlog
      {
         get { return gxTv_SdtUser_Userchgpwdnexlog ; }
         set { gxTv_SdtUser_Userchgpwdnexlog = value; dirties.Add("Userchgpwdnexlog"); }
      }
      public bool gxTpr_Userchgpwdnexlog_Z { get; set; }

      public string gxTpr_Usercity
      {
         get { return gxTv_SdtUser_Usercity ; }
         set { gxTpr_Usercity_N = 0; gxTv_SdtUser_Usercity = value; dirties.Add("Usercity"); }
      }
      public short gxTpr_Usercity_N { get; set; }
      public string gxTpr_Usercity_Z { get; set; }

      public DateTime gxTpr_Usercredate
      {
         get { return gxTv_SdtUser_Usercredate ; }
         set { gxTpr_Usercredate_N = 0; gxTv_SdtUser_Usercredate = value; dirties.Add("Usercredate"); }
      }
      public short gxTpr_Usercredate_N { get; set; }
      public DateTime gxTpr_Usercredate_Z { get; set; }

      public string gxTpr_Usercreuser
      {
         get { return gxTv_SdtUser_Usercreuser ; }
         set { gxTpr_Usercreuser_N = 0; gxTv_SdtUser_Usercreuser = value; dirties.Add("Usercreuser"); }
      }
      public short gxTpr_Usercreuser_N { get; set; }
      public string gxTpr_Usercreuser_Z { get; set; }

      public bool gxTpr_Userdatareqcomplete
      {
         get { return gxTv_SdtUser_Userdatareqcomplete ; }
         set { gxTv_SdtUser_Userdatareqcomplete = value; dirties.Add("Userdatareqcomplete"); }
      }
      public bool gxTpr_Userdatareqcomplete_Z { get; set; }

      public string gxTpr_Userdatareqcompletekey
      {
         get { return gxTv_SdtUser_Userdatareqcompletekey ; }
         set { gxTpr_Userdatareqcompletekey_N = 0; gxTv_SdtUser_Userdatareqcompletekey = value; dirties.Add("Userdatareqcompletekey"); }
      }
      public short gxTpr_Userdatareqcompletekey_N { get; set; }
      public string gxTpr_Userdatareqcompletekey_Z { get; set; }

      public DateTime gxTpr_Userdatelastauth
      {
         get { return gxTv_SdtUser_Userdatelastauth ; }
         set { gxTpr_Userdatelastauth_N = 0; gxTv_SdtUser_Userdatelastauth = value; dirties.Add("Userdatelastauth"); }
      }
      public short gxTpr_Userdatelastauth_N { get; set; }
      public DateTime gxTpr_Userdatelastauth_Z { get; set; }

      public DateTime gxTpr_Userdatelastchgpwd
      {
         get { return gxTv_SdtUser_Userdatelastchgpwd ; }
         set { gxTpr_Userdatelastchgpwd_N = 0; gxTv_SdtUser_Userdatelastchgpwd = value; dirties.Add("Userdatelastchgpwd"); }
      }
      public short gxTpr_Userdatelastchgpwd_N { get; set; }
      public DateTime gxTpr_Userdatelastchgpwd_Z { get; set; }

      public string gxTpr_Useremail
      {
         get { return gxTv_SdtUser_Useremail ; }
         set { gxTv_SdtUser_Useremail = value; dirties.Add("Useremail"); }
      }
      public string gxTpr_Useremail_Z { get; set; }

      public bool gxTpr_Userenabletwofactorauth
      {
         get { return gxTv_SdtUser_Userenabletwofactorauth ; }
         set { gxTpr_Userenabletwofactorauth_N = 0; gxTv_SdtUser_Userenabletwofactorauth = value; dirties.Add("Userenabletwofactorauth"); }
      }
      public short gxTpr_Userenabletwofactorauth_N { get; set; }
      public bool gxTpr_Userenabletwofactorauth_Z { get; set; }

      public string gxTpr_Userextid
      {
         get { return gxTv_SdtUser_Userextid ; }
         set { gxTpr_Userextid_N = 0; gxTv_SdtUser_Userextid = value; dirties.Add("Userextid"); }
      }
      public short gxTpr_Userextid_N { get; set; }
      public string gxTpr_Userextid_Z { get; set; }

      public short gxTpr_Userfailedloginattempts
      {
         get { return gxTv_SdtUser_Userfailedloginattempts ; }
         set { gxTpr_Userfailedloginattempts_N = 0; gxTv_SdtUser_Userfailedloginattempts = value; dirties.Add("Userfailedloginattempts"); }
      }
      public short gxTpr_Userfailedloginattempts_N { get; set; }
      public short gxTpr_Userfailedloginattempts_Z { get; set; }

      public string gxTpr_Userfirstname
      {
         get { return gxTv_SdtUser_Userfirstname ; }
         set { gxTpr_Userfirstname_N = 0; gxTv_SdtUser_Userfirstname = value; dirties.Add("Userfirstname"); }
      }
      public short gxTpr_Userfirstname_N { get; set; }
      public string gxTpr_Userfirstname_Z { get; set; }

      public string gxTpr_Usergender
      {
         get { return gxTv_SdtUser_Usergender ; }
         set { gxTv_SdtUser_Usergender = value; dirties.Add("Usergender"); }
      }
      public string gxTpr_Usergender_Z { get; set; }

      public string gxTpr_Userguid
      {
         get { return gxTv_SdtUser_Userguid ; }
         set { gxTv_SdtUser_Userguid = value; dirties.Add("Userguid"); }
      }
      public string gxTpr_Userguid_Z { get; set; }

      public bool gxTpr_Userisact
      {
         get { return gxTv_SdtUser_Userisact ; }
         set { gxTv_SdtUser_Userisact = value; dirties.Add("Userisact"); }
      }
      public bool gxTpr_Userisact_Z { get; set; }

      public bool gxTpr_Userisblk
      {
         get { return gxTv_SdtUser_Userisblk ; }
         set { gxTv_SdtUser_Userisblk = value; dirties.Add("Userisblk"); }
      }
      public bool gxTpr_Userisblk_Z { get; set; }

      public bool gxTpr_Userisdevice
      {
         get { return gxTv_SdtUser_Userisdevice ; }
         set { gxTv_SdtUser_Userisdevice = value; dirties.Add("Userisdevice"); }
      }
      public bool gxTpr_Userisdevice_Z { get; set; }

      public bool gxTpr_Userisdlt
      {
         get { return gxTv_SdtUser_Userisdlt ; }
         set { gxTv_SdtUser_Userisdlt = value; dirties.Add("Userisdlt"); }
      }
      public bool gxTpr_Userisdlt_Z { get; set; }

      public DateTime gxTpr_Userlastfailedloginattempt
      {
         get { return gxTv_SdtUser_Userlastfailedloginattempt ; }
         set { gxTpr_Userlastfailedloginattempt_N = 0; gxTv_SdtUser_Userlastfailedloginattempt = value; dirties.Add("Userlastfailedloginattempt"); }
      }
      public short gxTpr_Userlastfailedloginattempt_N { get; set; }
      public DateTime gxTpr_Userlastfailedloginattempt_Z { get; set; }

      public string gxTpr_Userlastname
      {
         get { return gxTv_SdtUser_Userlastname ; }
         set { gxTpr_Userlastname_N = 0; gxTv_SdtUser_Userlastname = value; dirties.Add("Userlastname"); }
      }
      public short gxTpr_Userlastname_N { get; set; }
      public string gxTpr_Userlastname_Z { get; set; }

      public string gxTpr_Userlng
      {
         get { return gxTv_SdtUser_Userlng ; }
         set { gxTpr_Userlng_N = 0; gxTv_SdtUser_Userlng = value; dirties.Add("Userlng"); }
      }
      public short gxTpr_Userlng_N { get; set; }
      public string gxTpr_Userlng_Z { get; set; }

      public string gxTpr_Userlngid
      {
         get { return gxTv_SdtUser_Userlngid ; }
         set { gxTpr_Userlngid_N = 0; gxTv_SdtUser_Userlngid = value; dirties.Add("Userlngid"); }
      }
      public short gxTpr_Userlngid_N { get; set; }
      public string gxTpr_Userlngid_Z { get; set; }

      public string gxTpr_Userlogin
      {
         get { return gxTv_SdtUser_Userlogin ; }
         set { gxTv_SdtUser_Userlogin = value; dirties.Add("Userlogin"); }
      }
      public string gxTpr_Userlogin_Z { get; set; }

      public string gxTpr_Username
      {
         get { return gxTv_SdtUser_Username ; }
         set { gxTv_SdtUser_Username = value; dirties.Add("Username"); }
      }
      public string gxTpr_Username_Z { get; set; }

      public string gxTpr_Usernamespace
      {
         get { return gxTv_SdtUser_Usernamespace ; }
         set { gxTv_SdtUser_Usernamespace = value; dirties.Add("Usernamespace"); }
      }
      public string gxTpr_Usernamespace_Z { get; set; }

      public bool gxTpr_Usernotchgpwd
      {
         get { return gxTv_SdtUser_Usernotchgpwd ; }
         set { gxTv_SdtUser_Usernotchgpwd = value; dirties.Add("Usernotchgpwd"); }
      }
      public bool gxTpr_Usernotchgpwd_Z { get; set; }

      public bool gxTpr_Usernotrcvinf
      {
         get { return gxTv_SdtUser_Usernotrcvinf ; }
         set { gxTv_SdtUser_Usernotrcvinf = value; dirties.Add("Usernotrcvinf"); }
      }
      public bool gxTpr_Usernotrcvinf_Z { get; set; }

      public short gxTpr_Userotpdailynumbercodes
      {
         get { return gxTv_SdtUser_Userotpdailynumbercodes ; }
         set { gxTpr_Userotpdailynumbercodes_N = 0; gxTv_SdtUser_Userotpdailynumbercodes = value; dirties.Add("Userotpdailynumbercodes"); }
      }
      public short gxTpr_Userotpdailynumbercodes_N { get; set; }
      public short gxTpr_Userotpdailynumbercodes_Z { get; set; }

      public short gxTpr_Userotpfailedattempts
      {
         get { return gxTv_SdtUser_Userotpfailedattempts ; }
         set { gxTpr_Userotpfailedattempts_N = 0; gxTv_SdtUser_Userotpfailedattempts = value; dirties.Add("Userotpfailedattempts"); }
      }
      public short gxTpr_Userotpfailedattempts_N { get; set; }
      public short gxTpr_Userotpfailedattempts_Z { get; set; }

      public DateTime gxTpr_Userotplastdaterequestcode
      {
         get { return gxTv_SdtUser_Userotplastdaterequestcode ; }
         set { gxTpr_Userotplastdaterequestcode_N = 0; gxTv_SdtUser_Userotplastdaterequestcode = value; dirties.Add("Userotplastdaterequestcode"); }
      }
      public short gxTpr_Userotplastdaterequestcode_N { get; set; }
      public DateTime gxTpr_Userotplastdaterequestcode_Z { get; set; }

      public DateTime gxTpr_Userotplastlockeddate
      {
         get { return gxTv_SdtUser_Userotplastlockeddate ; }
         set { gxTpr_Userotplastlockeddate_N = 0; gxTv_SdtUser_Userotplastlockeddate = value; dirties.Add("Userotplastlockeddate"); }
      }
      public short gxTpr_Userotplastlockeddate_N { get; set; }
      public DateTime gxTpr_Userotplastlockeddate_Z { get; set; }

      public short gxTpr_Userotpnumberlocked
      {
         get { return gxTv_SdtUser_Userotpnumberlocked ; }
         set { gxTpr_Userotpnumberlocked_N = 0; gxTv_SdtUser_Userotpnumberlocked = value; dirties.Add("Userotpnumberlocked"); }
      }
      public short gxTpr_Userotpnumberlocked_N { get; set; }
      public short gxTpr_Userotpnumberlocked_Z { get; set; }

      public string gxTpr_Userphone
      {
         get { return gxTv_SdtUser_Userphone ; }
         set { gxTpr_Userphone_N = 0; gxTv_SdtUser_Userphone = value; dirties.Add("Userphone"); }
      }
      public short gxTpr_Userphone_N { get; set; }
      public string gxTpr_Userphone_Z { get; set; }

      public string gxTpr_Userphoto
      {
         get { return gxTv_SdtUser_Userphoto ; }
         set { gxTpr_Userphoto_N = 0; gxTv_SdtUser_Userphoto = value; dirties.Add("Userphoto"); }
      }

      public string gxTpr_Userphoto_gxi
      {
         get { return gxTv_SdtUser_Userphoto_gxi ; }
         set { gxTpr_Userphoto_gxi_N = 0; gxTv_SdtUser_Userphoto_gxi = value; dirties.Add("Userphoto_gxi"); }
      }
      public short gxTpr_Userphoto_gxi_N { get; set; }
      public string gxTpr_Userphoto_gxi_Z { get; set; }
      public short gxTpr_Userphoto_N { get; set; }

      public string gxTpr_Userpostcode
      {
         get { return gxTv_SdtUser_Userpostcode ; }
         set { gxTpr_Userpostcode_N = 0; gxTv_SdtUser_Userpostcode = value; dirties.Add("Userpostcode"); }
      }
      public short gxTpr_Userpostcode_N { get; set; }
      public string gxTpr_Userpostcode_Z { get; set; }

      public string gxTpr_Userpwd
      {
         get { return gxTv_SdtUser_Userpwd ; }
         set { gxTv_SdtUser_Userpwd = value; dirties.Add("Userpwd"); }
      }
      public string gxTpr_Userpwd_Z { get; set; }

      public string gxTpr_Userpwdencryption
      {
         get { return gxTv_SdtUser_Userpwdencryption ; }
         set { gxTpr_Userpwdencryption_N = 0; gxTv_SdtUser_Userpwdencryption = value; dirties.Add("Userpwdencryption"); }
      }
      public short gxTpr_Userpwdencryption_N { get; set; }
      public string gxTpr_Userpwdencryption_Z { get; set; }

      public bool gxTpr_Userpwdnevexp
      {
         get { return gxTv_SdtUser_Userpwdnevexp ; }
         set { gxTv_SdtUser_Userpwdnevexp = value; dirties.Add("Userpwdnevexp"); }
      }
      public bool gxTpr_Userpwdnevexp_Z { get; set; }

      public string gxTpr_Userrecpwdkey
      {
         get { return gxTv_SdtUser_Userrecpwdkey ; }
         set { gxTpr_Userrecpwdkey_N = 0; gxTv_SdtUser_Userrecpwdkey = value; dirties.Add("Userrecpwdkey"); }
      }
      public short gxTpr_Userrecpwdkey_N { get; set; }
      public string gxTpr_Userrecpwdkey_Z { get; set; }

      public short gxTpr_Userrecpwdkeydailynumber
      {
         get { return gxTv_SdtUser_Userrecpwdkeydailynumber ; }
         set { gxTpr_Userrecpwdkeydailynumber_N = 0; gxTv_SdtUser_Userrecpwdkeydailynumber = value; dirties.Add("Userrecpwdkeydailynumber"); }
      }
      public short gxTpr_Userrecpwdkeydailynumber_N { get; set; }
      public short gxTpr_Userrecpwdkeydailynumber_Z { get; set; }

      public DateTime gxTpr_Userrecpwdkeyexp
      {
         get { return gxTv_SdtUser_Userrecpwdkeyexp ; }
         set { gxTpr_Userrecpwdkeyexp_N = 0; gxTv_SdtUser_Userrecpwdkeyexp = value; dirties.Add("Userrecpwdkeyexp"); }
      }
      public short gxTpr_Userrecpwdkeyexp_N { get; set; }
      public DateTime gxTpr_Userrecpwdkeyexp_Z { get; set; }

      public DateTime gxTpr_Userrecpwdkeylastdate
      {
         get { return gxTv_SdtUser_Userrecpwdkeylastdate ; }
         set { gxTpr_Userrecpwdkeylastdate_N = 0; gxTv_SdtUser_Userrecpwdkeylastdate = value; dirties.Add("Userrecpwdkeylastdate"); }
      }
      public short gxTpr_Userrecpwdkeylastdate_N { get; set; }
      public DateTime gxTpr_Userrecpwdkeylastdate_Z { get; set; }

      public short gxTpr_Userrecpwdkeymonthnumber
      {
         get { return gxTv_SdtUser_Userrecpwdkeymonthnumber ; }
         set { gxTpr_Userrecpwdkeymonthnumber_N = 0; gxTv_SdtUser_Userrecpwdkeymonthnumber = value; dirties.Add("Userrecpwdkeymonthnumber"); }
      }
      public short gxTpr_Userrecpwdkeymonthnumber_N { get; set; }
      public short gxTpr_Userrecpwdkeymonthnumber_Z { get; set; }

      public string gxTpr_Userstate
      {
         get { return gxTv_SdtUser_Userstate ; }
         set { gxTpr_Userstate_N = 0; gxTv_SdtUser_Userstate = value; dirties.Add("Userstate"); }
      }
      public short gxTpr_Userstate_N { get; set; }
      public string gxTpr_Userstate_Z { get; set; }

      public string gxTpr_Usertimezone
      {
         get { return gxTv_SdtUser_Usertimezone ; }
         set { gxTpr_Usertimezone_N = 0; gxTv_SdtUser_Usertimezone = value; dirties.Add("Usertimezone"); }
      }
      public short gxTpr_Usertimezone_N { get; set; }
      public string gxTpr_Usertimezone_Z { get; set; }

      public bool gxTpr_Usertotpenable
      {
         get { return gxTv_SdtUser_Usertotpenable ; }
         set { gxTpr_Usertotpenable_N = 0; gxTv_SdtUser_Usertotpenable = value; dirties.Add("Usertotpenable"); }
      }
      public short gxTpr_Usertotpenable_N { get; set; }
      public bool gxTpr_Usertotpenable_Z { get; set; }

      public string gxTpr_Usertotpsecretkey
      {
         get { return gxTv_SdtUser_Usertotpsecretkey ; }
         set { gxTpr_Usertotpsecretkey_N = 0; gxTv_SdtUser_Usertotpsecretkey = value; dirties.Add("Usertotpsecretkey"); }
      }
      public short gxTpr_Usertotpsecretkey_N { get; set; }
      public string gxTpr_Usertotpsecretkey_Z { get; set; }

      public DateTime gxTpr_Userupddate
      {
         get { return gxTv_SdtUser_Userupddate ; }
         set { gxTpr_Userupddate_N = 0; gxTv_SdtUser_Userupddate = value; dirties.Add("Userupddate"); }
      }
      public short gxTpr_Userupddate_N { get; set; }
      public DateTime gxTpr_Userupddate_Z { get; set; }

      public string gxTpr_Userupduser
      {
         get { return gxTv_SdtUser_Userupduser ; }
         set { gxTpr_Userupduser_N = 0; gxTv_SdtUser_Userupduser = value; dirties.Add("Userupduser"); }
      }
      public short gxTpr_Userupduser_N { get; set; }
      public string gxTpr_Userupduser_Z { get; set; }

      public string gxTpr_Userurlimage
      {
         get { return gxTv_SdtUser_Userurlimage ; }
         set { gxTpr_Userurlimage_N = 0; gxTv_SdtUser_Userurlimage = value; dirties.Add("Userurlimage"); }
      }
      public short gxTpr_Userurlimage_N { get; set; }
      public string gxTpr_Userurlimage_Z { get; set; }

      public string gxTpr_Userurlprof
      {
         get { return gxTv_SdtUser_Userurlprof ; }
         set { gxTpr_Userurlprof_N = 0; gxTv_SdtUser_Userurlprof = value; dirties.Add("Userurlprof"); }
      }
      public short gxTpr_Userurlprof_N { get; set; }
      public string gxTpr_Userurlprof_Z { get; set; }

      private string gxTv_SdtUser_Countryid ;
      private DateTime gxTv_SdtUser_Useractdate ;
      private string gxTv_SdtUser_Useractkey ;
      private string gxTv_SdtUser_Useraddress ;
      private string gxTv_SdtUser_Useraddress2 ;
      private string gxTv_SdtUser_Userauttypename ;
      private DateTime gxTv_SdtUser_Userbirthday ;
      private DateTime gxTv_SdtUser_Userblklastdate ;
      private bool gxTv_SdtUser_Userchgpwdnexlog ;
      private string gxTv_SdtUser_Usercity ;
      private DateTime gxTv_SdtUser_Usercredate ;
      private string gxTv_SdtUser_Usercreuser ;
      private bool gxTv_SdtUser_Userdatareqcomplete ;
      private string gxTv_SdtUser_Userdatareqcompletekey ;
      private DateTime gxTv_SdtUser_Userdatelastauth ;
      private DateTime gxTv_SdtUser_Userdatelastchgpwd ;
      private string gxTv_SdtUser_Useremail ;
      private bool gxTv_SdtUser_Userenabletwofactorauth ;
      private string gxTv_SdtUser_Userextid ;
      private short gxTv_SdtUser_Userfailedloginattempts ;
      private string gxTv_SdtUser_Userfirstname ;
      private string gxTv_SdtUser_Usergender ;
      private string gxTv_SdtUser_Userguid ;
      private bool gxTv_SdtUser_Userisact ;
      private bool gxTv_SdtUser_Userisblk ;
      private bool gxTv_SdtUser_Userisdevice ;
      private bool gxTv_SdtUser_Userisdlt ;
      private DateTime gxTv_SdtUser_Userlastfailedloginattempt ;
      private string gxTv_SdtUser_Userlastname ;
      private string gxTv_SdtUser_Userlng ;
      private string gxTv_SdtUser_Userlngid ;
      private string gxTv_SdtUser_Userlogin ;
      private string gxTv_SdtUser_Username ;
      private string gxTv_SdtUser_Usernamespace ;
      private bool gxTv_SdtUser_Usernotchgpwd ;
      private bool gxTv_SdtUser_Usernotrcvinf ;
      private short gxTv_SdtUser_Userotpdailynumbercodes ;
      private short gxTv_SdtUser_Userotpfailedattempts ;
      private DateTime gxTv_SdtUser_Userotplastdaterequestcode ;
      private DateTime gxTv_SdtUser_Userotplastlockeddate ;
      private short gxTv_SdtUser_Userotpnumberlocked ;
      private string gxTv_SdtUser_Userphone ;
      private string gxTv_SdtUser_Userphoto ;
      private string gxTv_SdtUser_Userphoto_gxi ;
      private string gxTv_SdtUser_Userpostcode ;
      private string gxTv_SdtUser_Userpwd ;
      private string gxTv_SdtUser_Userpwdencryption ;
      private bool gxTv_SdtUser_Userpwdnevexp ;
      private string gxTv_SdtUser_Userrecpwdkey ;
      private short gxTv_SdtUser_Userrecpwdkeydailynumber ;
      private DateTime gxTv_SdtUser_Userrecpwdkeyexp ;
      private DateTime gxTv_SdtUser_Userrecpwdkeylastdate ;
      private short gxTv_SdtUser_Userrecpwdkeymonthnumber ;
      private string gxTv_SdtUser_Userstate ;
      private string gxTv_SdtUser_Usertimezone ;
      private bool gxTv_SdtUser_Usertotpenable ;
      private string gxTv_SdtUser_Usertotpsecretkey ;
      private DateTime gxTv_SdtUser_Userupddate ;
      private string gxTv_SdtUser_Userupduser ;
      private string gxTv_SdtUser_Userurlimage ;
      private string gxTv_SdtUser_Userurlprof ;
      private HashSet<string> dirties = new HashSet<string>() ;
   }
}
