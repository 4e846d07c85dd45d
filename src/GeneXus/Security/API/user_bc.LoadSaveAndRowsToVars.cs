/*
 * Moves User data between a SdtUser business-component object and this transaction's working
 * fields, and runs the load and save entry points on top of that. The RowToVars methods copy
 * current values (A fields), old values (Z fields) and null flags (n fields) out of the SDT and
 * its nested Attribute and MultiValue items; the VarsToRow methods copy them back. Load and
 * LoadKey read the header row by UserGUID, then every attribute row and, under each, its
 * multivalue rows, and rebuild the SDT collections in read order. Save, Insert, Update,
 * InsertOrUpdate and Check swap context.GX_msglist for the local list, copy the SDT in, pick
 * insert, update or delete from the mode and whether the key was found, copy results out and
 * restore the caller's list. Errors, GetMessages and GetMode report the outcome afterwards.
 */
using System ;
using GeneXus.Application ;
using GeneXus.Cache ;
using GeneXus.Data ;
using GeneXus.Procedure ;
using GeneXus.Utils ;
using GeneXus.Web;
using GeneXus.Http;
using GeneXus.Search ;
using System.Xml.Serialization ;
using GeneXus.Security.API;
namespace GeneXus.Security.API
{
	public partial class user_bc : GXHttpHandler, IGxSilentTrn
	{

          /// <summary>
          /// Fills the header fields from the SDT. With forceLoad 1, as Save, Insert, Update,
          /// InsertOrUpdate and SetSDT pass, the four audit fields (creation and update user and
          /// date) are copied too. With 0, as Load and Check pass, those fields keep whatever they
          /// held before.
          /// </summary>
          public void RowToVars142( SdtUser obj142 ,
                                    int forceLoad )
         {
            {
               // The mode is read here and again at the end, so it is the SDT mode on exit
               // whatever happens in between.
               Gx_mode = obj142.gxTpr_Mode;
               A40UserName = obj142.gxTpr_Username;
               // The update user is copied only on a forced load, so Load and Check never take it
               // from the SDT.
               if ( forceLoad == 1 )
               {
                  A943UserUpdUser = obj142.gxTpr_Userupduser;
                  n943UserUpdUser = false ;
               }
               A724UserLogin = obj142.gxTpr_Userlogin;
               A437UserNameSpace = obj142.gxTpr_Usernamespace;
               A44UserLastName = obj142.gxTpr_Userlastname;
               // Each n flag is set to false as its value is copied. The block from the first
               // Convert.ToBoolean line onward then overwrites every one of these flags with the
               // SDT's own null flag.
               n44UserLastName = false ;
               A358UserAutTypeName = obj142.gxTpr_Userauttypename;
               A39UserIsDlt = obj142.gxTpr_Userisdlt;
               A42UserExtId = obj142.gxTpr_Userextid;
               n42UserExtId = false ;
               A41UserEMail = obj142.gxTpr_Useremail;
               A51UserPwd = obj142.gxTpr_Userpwd;
               A43UserFirstName = obj142.gxTpr_Userfirstname;
               n43UserFirstName = false ;
               A46UserBirthday = obj142.gxTpr_Userbirthday;
               n46UserBirthday = false ;
               A45UserGender = obj142.gxTpr_Usergender;
               A289UserPhoto = obj142.gxTpr_Userphoto;
               n289UserPhoto = false ;
               A1036UserURLImage = obj142.gxTpr_Userurlimage;
               n1036UserURLImage = false ;
               A1037UserURLProf = obj142.gxTpr_Userurlprof;
               n1037UserURLProf = false ;
               A50UserNotRcvInf = obj142.gxTpr_Usernotrcvinf;
               A513UserPhone = obj142.gxTpr_Userphone;
               n513UserPhone = false ;
               A514UserAddress = obj142.gxTpr_Useraddress;
               n514UserAddress = false ;
               A515UserAddress2 = obj142.gxTpr_Useraddress2;
               n515UserAddress2 = false ;
               A516UserCity = obj142.gxTpr_Usercity;
               n516UserCity = false ;
               A517UserState = obj142.gxTpr_Userstate;
               n517UserState = false ;
               A510CountryId = obj142.gxTpr_Countryid;
               n510CountryId = false ;
               A509UserPostCode = obj142.gxTpr_Userpostcode;
               n509UserPostCode = false ;
               A518UserLng = obj142.gxTpr_Userlng;
               n518UserLng = false ;
               A512UserTimeZone = obj142.gxTpr_Usertimezone;
               n512UserTimeZone = false ;
               A59UserIsBlk = obj142.gxTpr_Userisblk;
               A546UserBlkLastDate = obj142.gxTpr_Userblklastdate;
               n546UserBlkLastDate = false ;
               A53UserIsAct = obj142.gxTpr_Userisact;
               A54UserActKey = obj142.gxTpr_Useractkey;
               n54UserActKey = false ;
               A55UserActDate = obj142.gxTpr_Useractdate;
               n55UserActDate = false ;
               A57UserNotChgPwd = obj142.gxTpr_Usernotchgpwd;
               A56UserChgPwdNexLog = obj142.gxTpr_Userchgpwdnexlog;
               A58UserPwdNevExp = obj142.gxTpr_Userpwdnevexp;
               A256UserRecPwdKey = obj142.gxTpr_Userrecpwdkey;
               n256UserRecPwdKey = false ;
               A500UserRecPwdKeyExp = obj142.gxTpr_Userrecpwdkeyexp;
               n500UserRecPwdKeyExp = false ;
               A1160UserRecPwdKeyDailyNumber = obj142.gxTpr_Userrecpwdkeydailynumber;
               n1160UserRecPwdKeyDailyNumber = false ;
               A1161UserRecPwdKeyMonthNumber = obj142.gxTpr_Userrecpwdkeymonthnumber;
               n1161UserRecPwdKeyMonthNumber = false ;
               A1162UserRecPwdKeyLastDate = obj142.gxTpr_Userrecpwdkeylastdate;
               n1162UserRecPwdKeyLastDate = false ;
               A52UserDateLastChgPwd = obj142.gxTpr_Userdatelastchgpwd;
               n52UserDateLastChgPwd = false ;
               A739UserDateLastAuth = obj142.gxTpr_Userdatelastauth;
               n739UserDateLastAuth = false ;
               A1041UserDataReqComplete = obj142.gxTpr_Userdatareqcomplete;
               A1042UserDataReqCompleteKey = obj142.gxTpr_Userdatareqcompletekey;
               n1042UserDataReqCompleteKey = false ;
               A1040UserIsDevice = obj142.gxTpr_Userisdevice;
               A1102UserPwdEncryption = obj142.gxTpr_Userpwdencryption;
               n1102UserPwdEncryption = false ;
               A1154UserEnableTwoFactorAuth = obj142.gxTpr_Userenabletwofactorauth;
               n1154UserEnableTwoFactorAuth = false ;
               A1140UserOTPNumberLocked = obj142.gxTpr_Userotpnumberlocked;
               n1140UserOTPNumberLocked = false ;
               A1153UserOTPLastLockedDate = obj142.gxTpr_Userotplastlockeddate;
               n1153UserOTPLastLockedDate = false ;
               A1143UserOTPDailyNumberCodes = obj142.gxTpr_Userotpdailynumbercodes;
               n1143UserOTPDailyNumberCodes = false ;
               A1156UserOTPLastDateRequestCode = obj142.gxTpr_Userotplastdaterequestcode;
               n1156UserOTPLastDateRequestCode = false ;
               A1149UserOTPFailedAttempts = obj142.gxTpr_Userotpfailedattempts;
               n1149UserOTPFailedAttempts = false ;
               A1163UserTOTPEnable = obj142.gxTpr_Usertotpenable;
               n1163UserTOTPEnable = false ;
               A1159UserTOTPSecretKey = obj142.gxTpr_Usertotpsecretkey;
               n1159UserTOTPSecretKey = false ;
               A1141UserFailedLoginAttempts = obj142.gxTpr_Userfailedloginattempts;
               n1141UserFailedLoginAttempts = false ;
               A1155UserLastFailedLoginAttempt = obj142.gxTpr_Userlastfailedloginattempt;
               n1155UserLastFailedLoginAttempt = false ;
               A1181UserLngId = obj142.gxTpr_Userlngid;
               n1181UserLngId = false ;
               if ( forceLoad == 1 )
               {
                  A942UserUpdDate = obj142.gxTpr_Userupddate;
                  n942UserUpdDate = false ;
               }
               if ( forceLoad == 1 )
               {
                  A941UserCreUser = obj142.gxTpr_Usercreuser;
                  n941UserCreUser = false ;
               }
               A40000UserPhoto_GXI = obj142.gxTpr_Userphoto_gxi;
               n40000UserPhoto_GXI = false ;
               if ( forceLoad == 1 )
               {
                  A940UserCreDate = obj142.gxTpr_Usercredate;
                  n940UserCreDate = false ;
               }
               A286UserGUID = obj142.gxTpr_Userguid;
               // Z fields take the SDT's old values, not the current ones. SaveImpl and Check
               // compare Z286UserGUID with A286UserGUID to tell whether the key was changed since
               // the record was loaded.
               Z286UserGUID = (String)(obj142.gxTpr_Userguid_Z);
               Z437UserNameSpace = (String)(obj142.gxTpr_Usernamespace_Z);
               Z358UserAutTypeName = (String)(obj142.gxTpr_Userauttypename_Z);
               Z40UserName = (String)(obj142.gxTpr_Username_Z);
               Z724UserLogin = (String)(obj142.gxTpr_Userlogin_Z);
               Z42UserExtId = (String)(obj142.gxTpr_Userextid_Z);
               Z41UserEMail = (String)(obj142.gxTpr_Useremail_Z);
               Z51UserPwd = (String)(obj142.gxTpr_Userpwd_Z);
               Z43UserFirstName = (String)(obj142.gxTpr_Userfirstname_Z);
               Z44UserLastName = (String)(obj142.gxTpr_Userlastname_Z);
               Z46UserBirthday = (DateTime)(obj142.gxTpr_Userbirthday_Z);
               Z45UserGender = obj142.gxTpr_Usergender_Z;
               Z1036UserURLImage = (String)(obj142.gxTpr_Userurlimage_Z);
               Z1037UserURLProf = (String)(obj142.gxTpr_Userurlprof_Z);
               Z513UserPhone = (String)(obj142.gxTpr_Userphone_Z);
               Z514UserAddress = (String)(obj142.gxTpr_Useraddress_Z);
               Z515UserAddress2 = (String)(obj142.gxTpr_Useraddress2_Z);
               Z516UserCity = (String)(obj142.gxTpr_Usercity_Z);
               Z517UserState = (String)(obj142.gxTpr_Userstate_Z);
               Z510CountryId = (String)(obj142.gxTpr_Countryid_Z);
               Z509UserPostCode = (String)(obj142.gxTpr_Userpostcode_Z);
               Z518UserLng = (String)(obj142.gxTpr_Userlng_Z);
               Z512UserTimeZone = (String)(obj142.gxTpr_Usertimezone_Z);
               Z50UserNotRcvInf = (bool)(obj142.gxTpr_Usernotrcvinf_Z);
               Z59UserIsBlk = (bool)(obj142.gxTpr_Userisblk_Z);
               // O59UserIsBlk takes the same old blocked value as Z59UserIsBlk. Load and LoadKey
               // set it from the freshly read row.
               O59UserIsBlk = (bool)(obj142.gxTpr_Userisblk_Z);
               Z546UserBlkLastDate = (DateTime)(obj142.gxTpr_Userblklastdate_Z);
               Z53UserIsAct = (bool)(obj142.gxTpr_Userisact_Z);
               Z54UserActKey = (String)(obj142.gxTpr_Useractkey_Z);
               Z55UserActDate = (DateTime)(obj142.gxTpr_Useractdate_Z);
               Z57UserNotChgPwd = (bool)(obj142.gxTpr_Usernotchgpwd_Z);
               Z56UserChgPwdNexLog = (bool)(obj142.gxTpr_Userchgpwdnexlog_Z);
               Z58UserPwdNevExp = (bool)(obj142.gxTpr_Userpwdnevexp_Z);
               Z256UserRecPwdKey = (String)(obj142.gxTpr_Userrecpwdkey_Z);
               Z500UserRecPwdKeyExp = (DateTime)(obj142.gxTpr_Userrecpwdkeyexp_Z);
               Z1160UserRecPwdKeyDailyNumber = (short)(obj142.gxTpr_Userrecpwdkeydailynumber_Z);
               Z1161UserRecPwdKeyMonthNumber = (short)(obj142.gxTpr_Userrecpwdkeymonthnumber_Z);
               Z1162UserRecPwdKeyLastDate = (DateTime)(obj142.gxTpr_Userrecpwdkeylastdate_Z);
               Z52UserDateLastChgPwd = (DateTime)(obj142.gxTpr_Userdatelastchgpwd_Z);
               Z739UserDateLastAuth = (DateTime)(obj142.gxTpr_Userdatelastauth_Z);
               Z1041UserDataReqComplete = (bool)(obj142.gxTpr_Userdatareqcomplete_Z);
               Z1042UserDataReqCompleteKey = (String)(obj142.gxTpr_Userdatareqcompletekey_Z);
               Z1040UserIsDevice = (bool)(obj142.gxTpr_Userisdevice_Z);
               Z39UserIsDlt = (bool)(obj142.gxTpr_Userisdlt_Z);
               Z1102UserPwdEncryption = (String)(obj142.gxTpr_Userpwdencryption_Z);
               Z1154UserEnableTwoFactorAuth = (bool)(obj142.gxTpr_Userenabletwofactorauth_Z);
               Z1140UserOTPNumberLocked = (short)(obj142.gxTpr_Userotpnumberlocked_Z);
               Z1153UserOTPLastLockedDate = (DateTime)(obj142.gxTpr_Userotplastlockeddate_Z);
               Z1143UserOTPDailyNumberCodes = (short)(obj142.gxTpr_Userotpdailynumbercodes_Z);
               Z1156UserOTPLastDateRequestCode = (DateTime)(obj142.gxTpr_Userotplastdaterequestcode_Z);
               Z1149UserOTPFailedAttempts = (short)(obj142.gxTpr_Userotpfailedattempts_Z);
               Z1163UserTOTPEnable = (bool)(obj142.gxTpr_Usertotpenable_Z);
               Z1159UserTOTPSecretKey = (String)(obj142.gxTpr_Usertotpsecretkey_Z);
               Z1141UserFailedLoginAttempts = (short)(obj142.gxTpr_Userfailedloginattempts_Z);
               Z1155UserLastFailedLoginAttempt = (DateTime)(obj142.gxTpr_Userlastfailedloginattempt_Z);
               Z1181UserLngId = (String)(obj142.gxTpr_Userlngid_Z);
               Z940UserCreDate = (DateTime)(obj142.gxTpr_Usercredate_Z);
               Z941UserCreUser = (String)(obj142.gxTpr_Usercreuser_Z);
               Z942UserUpdDate = (DateTime)(obj142.gxTpr_Userupddate_Z);
               Z943UserUpdUser = (String)(obj142.gxTpr_Userupduser_Z);
               Z40000UserPhoto_GXI = (String)(obj142.gxTpr_Userphoto_gxi_Z);
               // The SDT keeps null flags as numbers; Convert.ToBoolean makes any nonzero value
               // true. For example, gxTpr_Userphone_N = 1 leaves n513UserPhone true even though
               // A513UserPhone was copied above.
               n42UserExtId = (bool)(Convert.ToBoolean(obj142.gxTpr_Userextid_N));
               n43UserFirstName = (bool)(Convert.ToBoolean(obj142.gxTpr_Userfirstname_N));
               n44UserLastName = (bool)(Convert.ToBoolean(obj142.gxTpr_Userlastname_N));
               n46UserBirthday = (bool)(Convert.ToBoolean(obj142.gxTpr_Userbirthday_N));
               n289UserPhoto = (bool)(Convert.ToBoolean(obj142.gxTpr_Userphoto_N));
               n1036UserURLImage = (bool)(Convert.ToBoolean(obj142.gxTpr_Userurlimage_N));
               n1037UserURLProf = (bool)(Convert.ToBoolean(obj142.gxTpr_Userurlprof_N));
               n513UserPhone = (bool)(Convert.ToBoolean(obj142.gxTpr_Userphone_N));
               n514UserAddress = (bool)(Convert.ToBoolean(obj142.gxTpr_Useraddress_N));
               n515UserAddress2 = (bool)(Convert.ToBoolean(obj142.gxTpr_Useraddress2_N));
               n516UserCity = (bool)(Convert.ToBoolean(obj142.gxTpr_Usercity_N));
               n517UserState = (bool)(Convert.ToBoolean(obj142.gxTpr_Userstate_N));
               n510CountryId = (bool)(Convert.ToBoolean(obj142.gxTpr_Countryid_N));
               n509UserPostCode = (bool)(Convert.ToBoolean(obj142.gxTpr_Userpostcode_N));
               n518UserLng = (bool)(Convert.ToBoolean(obj142.gxTpr_Userlng_N));
               n512UserTimeZone = (bool)(Convert.ToBoolean(obj142.gxTpr_Usertimezone_N));
               n546UserBlkLastDate = (bool)(Convert.ToBoolean(obj142.gxTpr_Userblklastdate_N));
               n54UserActKey = (bool)(Convert.ToBoolean(obj142.gxTpr_Useractkey_N));
               n55UserActDate = (bool)(Convert.ToBoolean(obj142.gxTpr_Useractdate_N));
               n256UserRecPwdKey = (bool)(Convert.ToBoolean(obj142.gxTpr_Userrecpwdkey_N));
               n500UserRecPwdKeyExp = (bool)(Convert.ToBoolean(obj142.gxTpr_Userrecpwdkeyexp_N));
               n1160UserRecPwdKeyDailyNumber = (bool)(Convert.ToBoolean(obj142.gxTpr_Userrecpwdkeydailynumber_N));
               n1161UserRecPwdKeyMonthNumber = (bool)(Convert.ToBoolean(obj142.gxTpr_Userrecpwdkeymonthnumber_N));
               n1162UserRecPwdKeyLastDate = (bool)(Convert.ToBoolean(obj142.gxTpr_Userrecpwdkeylastdate_N));
               n52UserDateLastChgPwd = (bool)(Convert.ToBoolean(obj142.gxTpr_Userdatelastchgpwd_N));
               n739UserDateLastAuth = (bool)(Convert.ToBoolean(obj142.gxTpr_Userdatelastauth_N));
               n1042UserDataReqCompleteKey = (bool)(Convert.ToBoolean(obj142.gxTpr_Userdatareqcompletekey_N));
               n1102UserPwdEncryption = (bool)(Convert.ToBoolean(obj142.gxTpr_Userpwdencryption_N));
               n1154UserEnableTwoFactorAuth = (bool)(Convert.ToBoolean(obj142.gxTpr_Userenabletwofactorauth_N));
               n1140UserOTPNumberLocked = (bool)(Convert.ToBoolean(obj142.gxTpr_Userotpnumberlocked_N));
               n1153UserOTPLastLockedDate = (bool)(Convert.ToBoolean(obj142.gxTpr_Userotplastlockeddate_N));
               n1143UserOTPDailyNumberCodes = (bool)(Convert.ToBoolean(obj142.gxTpr_Userotpdailynumbercodes_N));
               n1156UserOTPLastDateRequestCode = (bool)(Convert.ToBoolean(obj142.gxTpr_Userotplastdaterequestcode_N));
               n1149UserOTPFailedAttempts = (bool)(Convert.ToBoolean(obj142.gxTpr_Userotpfailedattempts_N));
               n1163UserTOTPEnable = (bool)(Convert.ToBoolean(obj142.gxTpr_Usertotpenable_N));
               n1159UserTOTPSecretKey = (bool)(Convert.ToBoolean(obj142.gxTpr_Usertotpsecretkey_N));
               n1141UserFailedLoginAttempts = (bool)(Convert.ToBoolean(obj142.gxTpr_Userfailedloginattempts_N));
               n1155UserLastFailedLoginAttempt = (bool)(Convert.ToBoolean(obj142.gxTpr_Userlastfailedloginattempt_N));
               n1181UserLngId = (bool)(Convert.ToBoolean(obj142.gxTpr_Userlngid_N));
               n940UserCreDate = (bool)(Convert.ToBoolean(obj142.gxTpr_Usercredate_N));
               n941UserCreUser = (bool)(Convert.ToBoolean(obj142.gxTpr_Usercreuser_N));
               n942UserUpdDate = (bool)(Convert.ToBoolean(obj142.gxTpr_Userupddate_N));
               n943UserUpdUser = (bool)(Convert.ToBoolean(obj142.gxTpr_Userupduser_N));
               n40000UserPhoto_GXI = (bool)(Convert.ToBoolean(obj142.gxTpr_Userphoto_gxi_N));
               Gx_mode = obj142.gxTpr_Mode;
            }
            return  ;
         }

          /// <summary>
          /// Writes the current attribute-row fields into one Attribute item: values, old values,
          /// null flags as 0 or 1, and the row's modified flag nIsMod_145, which Load and LoadKey
          /// reset to 0 for each row read.
          /// </summary>
          public void VarsToRow145( SdtUser_Attribute obj145)
         {
            obj145.gxTpr_Mode = Gx_mode;
            obj145.gxTpr_Useratttoken = A1123UserAttToken;
            obj145.gxTpr_Userattval = A71UserAttVal;
            obj145.gxTpr_Userattismv = A70UserAttIsMV;
            obj145.gxTpr_Userattid = A68UserAttId;
            obj145.gxTpr_Userattid_Z = Z68UserAttId;
            obj145.gxTpr_Useratttoken_Z = Z1123UserAttToken;
            obj145.gxTpr_Userattismv_Z = Z70UserAttIsMV;
            obj145.gxTpr_Userattval_Z = Z71UserAttVal;
            obj145.gxTpr_Useratttoken_N = (short)(Convert.ToInt16(n1123UserAttToken));
            obj145.gxTpr_Userattval_N = (short)(Convert.ToInt16(n71UserAttVal));
            obj145.gxTpr_Modified = nIsMod_145;
            return  ;
         }

          /// <summary>
          /// Sets only UserAttId on the item; no other field is touched.
          /// </summary>
          public void KeyVarsToRow145( SdtUser_Attribute obj145)
         {
            obj145.gxTpr_Userattid = A68UserAttId;
            return  ;
         }

          /// <summary>
          /// Reverse of VarsToRow145. The null flags are first cleared and then replaced by the
          /// item's own flags, and nIsMod_145 is taken back from the item's Modified value. The
          /// forceLoad argument is not read in this method.
          /// </summary>
          public void RowToVars145( SdtUser_Attribute obj145 ,
                                    int forceLoad )
         {
            {
               Gx_mode = obj145.gxTpr_Mode;
               A1123UserAttToken = obj145.gxTpr_Useratttoken;
               n1123UserAttToken = false ;
               A71UserAttVal = obj145.gxTpr_Userattval;
               n71UserAttVal = false ;
               A70UserAttIsMV = obj145.gxTpr_Userattismv;
               A68UserAttId = obj145.gxTpr_Userattid;
               Z68UserAttId = (String)(obj145.gxTpr_Userattid_Z);
               Z1123UserAttToken = (String)(obj145.gxTpr_Useratttoken_Z);
               Z70UserAttIsMV = (bool)(obj145.gxTpr_Userattismv_Z);
               Z71UserAttVal = (String)(obj145.gxTpr_Userattval_Z);
               n1123UserAttToken = (bool)(Convert.ToBoolean(obj145.gxTpr_Useratttoken_N));
               n71UserAttVal = (bool)(Convert.ToBoolean(obj145.gxTpr_Userattval_N));
               nIsMod_145 = obj145.gxTpr_Modified;
            }
            return  ;
         }

          /// <summary>
          /// Same pattern as VarsToRow145 for one MultiValue item under an attribute, with
          /// nIsMod_146 as its modified flag.
          /// </summary>
          public void VarsToRow146( SdtUser_Attribute_MultiValue obj146)
         {
            obj146.gxTpr_Mode = Gx_mode;
            obj146.gxTpr_Userattmvval = A73UserAttMVVal;
            obj146.gxTpr_Userattmvid = A72UserAttMVId;
            obj146.gxTpr_Userattmvid_Z = Z72UserAttMVId;
            obj146.gxTpr_Userattmvval_Z = Z73UserAttMVVal;
            obj146.gxTpr_Userattmvval_N = (short)(Convert.ToInt16(n73UserAttMVVal));
            obj146.gxTpr_Modified = nIsMod_146;
            return  ;
         }

          /// <summary>
          /// Sets only UserAttMVId on the MultiValue item.
          /// </summary>
          public void KeyVarsToRow146( SdtUser_Attribute_MultiValue obj146)
         {
            obj146.gxTpr_Userattmvid = A72UserAttMVId;
            return  ;
         }

          /// <summary>
          /// Copies one MultiValue item into the working fields. The null flag for the value ends
          /// as the item's flag, and nIsMod_146 is copied from Modified.
          /// </summary>
          public void RowToVars146( SdtUser_Attribute_MultiValue obj146 ,
                                    int forceLoad )
         {
            {
               Gx_mode = obj146.gxTpr_Mode;
               A73UserAttMVVal = obj146.gxTpr_Userattmvval;
               n73UserAttMVVal = false ;
               A72UserAttMVId = obj146.gxTpr_Userattmvid;
               Z72UserAttMVId = (String)(obj146.gxTpr_Userattmvid_Z);
               Z73UserAttMVVal = (String)(obj146.gxTpr_Userattmvval_Z);
               n73UserAttMVVal = (bool)(Convert.ToBoolean(obj146.gxTpr_Userattmvval_N));
               nIsMod_146 = obj146.gxTpr_Modified;
            }
            return  ;
         }

		public void LoadKey(Object[] obj)
		{
			// The caller's message list is saved and the local one installed first, so every
			// message added below lands in LclMsgLst. The caller's list is put back as the last
			// step.
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= this.LclMsgLst;
			// The key is the first parameter, read as a string; no other parameter is used.
			A286UserGUID = (string)getParm(obj,0);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey05142( ) ;
			ScanKeyStart05142( ) ;
			// Not found means the key is free, so the mode becomes INS. Found means UPD, and the Z
			// key is set equal to the loaded key so a later save sees the key as unchanged.
			if ( RcdFound142 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
				Z286UserGUID = A286UserGUID;
				O59UserIsBlk = A59UserIsBlk;
			}
			ZM05142( -39) ;
			OnLoadActions05142( ) ;
			AddRow05142( ) ;
			// The attribute collection is emptied before rows are added, so a second load does not
			// keep items from an earlier one.
			bcUser.gxTpr_Attribute.ClearCollection();
			if ( RcdFound142 == 1 )
			{
				ScanKeyStart05145( ) ;
				// Both row indexes start at 1 and go up by one after each AddRow call. The Item
				// call reaches the attribute just added through nGXsfl_145_idx, so the k-th
				// attribute read gets its own multivalue collection cleared and refilled.
				nGXsfl_145_idx = 1;
				while ( RcdFound145 != 0 )
				{
					Z286UserGUID = A286UserGUID;
					Z68UserAttId = A68UserAttId;
					ZM05145( -41) ;
					OnLoadActions05145( ) ;
					// Each row read is marked as existing and unmodified; VarsToRow145 later
					// carries nIsMod_145 out as the item's Modified value.
					nRcdExists_145 = 1;
					nIsMod_145 = 0;
					AddRow05145( ) ;
					((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)).gxTpr_Multivalue.ClearCollection();
					if ( RcdFound145 == 1 )
					{
						ScanKeyStart05146( ) ;
						nGXsfl_146_idx = 1;
						while ( RcdFound146 != 0 )
						{
							// The Z key parts of the whole chain (user, attribute, multivalue) are
							// set to the current ones before each row is handled.
							Z286UserGUID = A286UserGUID;
							Z68UserAttId = A68UserAttId;
							Z72UserAttMVId = A72UserAttMVId;
							ZM05146( -42) ;
							OnLoadActions05146( ) ;
							nRcdExists_146 = 1;
							nIsMod_146 = 0;
							AddRow05146( ) ;
							nGXsfl_146_idx = (short)(nGXsfl_146_idx+1);
							ScanKeyNext05146( ) ;
						}
						ScanKeyEnd05146( ) ;
					}
					nGXsfl_145_idx = (short)(nGXsfl_145_idx+1);
					ScanKeyNext05145( ) ;
				}
				ScanKeyEnd05145( ) ;
			}
			ScanKeyEnd05142( ) ;
			// A missing key is reported only after the scans close. The mode stays INS, the header
			// row has been added, and AnyError 1 makes Errors() return 1.
			if ( RcdFound142 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Like LoadKey, but the key comes from the bound SDT via RowToVars142 with forceLoad 0, so
		/// the SDT's audit fields are not copied in. In this method the message list is cleared
		/// before the swap to the local one.
		/// </summary>
		public void Load()
		{
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= this.LclMsgLst;
			RowToVars142( bcUser, 0) ;
			ScanKeyStart05142( ) ;
			if ( RcdFound142 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
				Z286UserGUID = A286UserGUID;
				O59UserIsBlk = A59UserIsBlk;
			}
			ZM05142( -39) ;
			OnLoadActions05142( ) ;
			AddRow05142( ) ;
			bcUser.gxTpr_Attribute.ClearCollection();
			if ( RcdFound142 == 1 )
			{
				ScanKeyStart05145( ) ;
				nGXsfl_145_idx = 1;
				while ( RcdFound145 != 0 )
				{
					Z286UserGUID = A286UserGUID;
					Z68UserAttId = A68UserAttId;
					ZM05145( -41) ;
					OnLoadActions05145( ) ;
					nRcdExists_145 = 1;
					nIsMod_145 = 0;
					AddRow05145( ) ;
					((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)).gxTpr_Multivalue.ClearCollection();
					if ( RcdFound145 == 1 )
					{
						ScanKeyStart05146( ) ;
						nGXsfl_146_idx = 1;
						while ( RcdFound146 != 0 )
						{
							Z286UserGUID = A286UserGUID;
							Z68UserAttId = A68UserAttId;
							Z72UserAttMVId = A72UserAttMVId;
							ZM05146( -42) ;
							OnLoadActions05146( ) ;
							nRcdExists_146 = 1;
							nIsMod_146 = 0;
							AddRow05146( ) ;
							nGXsfl_146_idx = (short)(nGXsfl_146_idx+1);
							ScanKeyNext05146( ) ;
						}
						ScanKeyEnd05146( ) ;
					}
					nGXsfl_145_idx = (short)(nGXsfl_145_idx+1);
					ScanKeyNext05145( ) ;
				}
				ScanKeyEnd05145( ) ;
			}
			ScanKeyEnd05142( ) ;
			if ( RcdFound142 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Picks the operation from the mode and whether the key was found. With a row found and
		/// the key unchanged, DLT deletes and any other mode updates. With no row, INS inserts, and
		/// a changed key inserts unless the mode is UPD. Each rejected case adds one message and
		/// sets AnyError to 1.
		/// </summary>
		protected void SaveImpl( )
		{
			// Save marks the key as entered with 1; Check uses 3 for the same call.
			nKeyPressed = 1;
			GetKey05142( ) ;
			// INS goes straight to insert without looking at RcdFound142.
			if ( IsIns( )  )
			{
				/* Insert record */
				Insert05142( ) ;
			}
			else
			{
				if ( RcdFound142 == 1 )
				{
					// A row was found but the key differs from the one loaded: the key is put back
					// to the loaded value and the save is refused. For example, loaded "A", edited
					// to "B" and a row found leads to CandidateKeyNotFound, and A286UserGUID
					// returns to "A".
					if ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 )
					{
						A286UserGUID = Z286UserGUID;
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else
					{
						if ( IsDlt( ) )
						{
							delete( ) ;
							AfterTrn( ) ;
						}
						else
						{
							Gx_mode = "UPD";
							/* Update record */
							Update05142( ) ;
						}
					}
				}
				else
				{
					// Deleting a key with no stored row is refused, because there is nothing to
					// delete.
					if ( IsDlt( ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else
					{
						if ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 )
						{
							// With no row and a changed key, UPD is refused with
							// DuplicatePrimaryKey; any other mode is switched to INS and inserts
							// under the new key.
							if ( IsUpd( ) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
								Gx_mode = "INS";
								/* Insert record */
								Insert05142( ) ;
							}
						}
						else
						{
							// Same key as loaded but no row now: in UPD the row is reported as
							// deleted; otherwise it is inserted.
							if ( ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 ) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
								AnyError = 1;
							}
							else
							{
								Gx_mode = "INS";
								/* Insert record */
								Insert05142( ) ;
							}
						}
					}
				}
			}
			// Runs after every branch, the rejected ones included.
			AfterTrn( ) ;
		}

		public void Save()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= this.LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			// forceLoad 1 brings in the audit fields, and IsConfirmed 1 lets the operation go
			// through rather than only be checked. VarsToRow142 then copies the results back into
			// the SDT even when AnyError is 1.
			RowToVars142( bcUser, 1) ;
			SaveImpl( ) ;
			VarsToRow142( bcUser) ;
			context.GX_msglist = BackMsgLst;
			return  ;
		}

		/// <summary>
		/// Forces INS whatever mode the SDT carried and inserts without the key checks of SaveImpl.
		/// The return is true only when AnyError is 0.
		/// </summary>
		public bool Insert()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= this.LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars142( bcUser, 1) ;
			Gx_mode = "INS";
			Insert05142( ) ;
			AfterTrn( ) ;
			VarsToRow142( bcUser) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// In UPD mode this is an ordinary save. In any other mode a fresh SdtUser is loaded by the
		/// current GUID, bcUser is applied onto it with UpdateDirties, and it is saved and copied
		/// back into bcUser. The errors, messages and mode then come from that second transaction.
		/// </summary>
		protected void UpdateImpl( )
		{
			if ( IsUpd( ) )
			{
				SaveImpl( ) ;
				VarsToRow142( bcUser) ;
			}
			else
			{
				SdtUser auxBC = new SdtUser(context) ;
				IGxSilentTrn stranaux = auxBC.getTransaction();
				auxBC.Load(A286UserGUID);
				if (stranaux.Errors() == 0 )
				{
					auxBC.UpdateDirties(bcUser);
					auxBC.Save();
					bcUser.Copy((GxUserType)auxBC);
				}
				// LclMsgLst is replaced by the helper's list and installed as the context list.
				// Because of that, GetMessages after this path returns the helper's messages.
				LclMsgLst = stranaux.GetMessages();
				AnyError = (short)(stranaux.Errors());
				context.GX_msglist= this.LclMsgLst;
				// AfterTrn runs and the mode is taken from the helper only when it reported no
				// errors. On failure bcUser is left as it was.
				if (stranaux.Errors() == 0 )
				{
					Gx_mode = stranaux.GetMode();
					AfterTrn( ) ;
				}
			}
		}

		/// <summary>
		/// Copies the SDT in, runs UpdateImpl and returns true when AnyError is 0. The SDT is
		/// updated inside UpdateImpl on both of its paths.
		/// </summary>
		public bool Update()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= this.LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars142( bcUser, 1) ;
			UpdateImpl( ) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Tries an insert first. It falls back to an update only when the first message carries
		/// the DuplicatePrimaryKey value; any other error is returned as is, after the fields are
		/// copied into the SDT.
		/// </summary>
		public bool InsertOrUpdate()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= this.LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars142( bcUser, 1) ;
			Gx_mode = "INS";
			Insert05142( ) ;
			if ( AnyError == 1 )
			{
				// The message at index 1 is checked. Unless Insert05142 changed Gx_mode, the mode
				// is still INS here, so UpdateImpl takes its load-and-merge path with a second
				// SdtUser.
				if ( StringUtil.StrCmp(context.GX_msglist.getItemValue(1), "DuplicatePrimaryKey") == 0 )
				{
					AnyError = 0;
					context.GX_msglist.removeAllItems();
					UpdateImpl( ) ;
				}
				else
				{
					VarsToRow142( bcUser) ;
				}
			}
			else
			{
				AfterTrn( ) ;
				VarsToRow142( bcUser) ;
			}
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Runs the same key and mode decisions as a save but only the checks, with IsConfirmed 0.
		/// The rollback at the end discards anything the checks touched, so Check never writes.
		/// </summary>
		public void Check()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars142( bcUser, 0) ;
			// nKeyPressed 3 and IsConfirmed 0 separate this from SaveImpl's run. The insert_Check,
			// update_Check and delete_Check calls stand in for the writes.
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey05142( ) ;
			if ( RcdFound142 == 1 )
			{
				// A found key in INS mode is refused here with GXM_noupdate. SaveImpl instead
				// inserts INS without looking at RcdFound142.
				if ( IsIns( ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 )
				{
					A286UserGUID = Z286UserGUID;
					GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( IsDlt( ) )
				{
					delete_Check( ) ;
				}
				else
				{
					Gx_mode = "UPD";
					update_Check( ) ;
				}
			}
			else
			{
				// With no row and a changed key the record is checked as an insert in any mode.
				// SaveImpl refuses the same case in UPD.
				if ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 )
				{
					Gx_mode = "INS";
					insert_Check( ) ;
				}
				else
				{
					if ( IsUpd( ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					else
					{
						Gx_mode = "INS";
						insert_Check( ) ;
					}
				}
			}
			// The same three cursors CloseOpenCursors closes are shut before the rollback.
			pr_default.close(5);
			pr_default.close(3);
			pr_default.close(1);
			context.RollbackDataStores("user_bc",pr_default);
			// The checked fields are copied back into the SDT, so mode changes made above (for
			// example UPD to INS) are visible to the caller.
			VarsToRow142( bcUser) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Collapses AnyError to 0 or 1; any nonzero value gives 1.
		/// </summary>
		public int Errors()
		{
			if ( AnyError == 0 )
			{
				return 0 ;
			}
			return 1 ;
		}

		/// <summary>
		/// Returns the local list, which UpdateImpl may have replaced with the helper transaction's
		/// list.
		/// </summary>
		public msglist GetMessages()
		{
			return LclMsgLst ;
		}

		/// <summary>
		/// The mode is read from the bound SDT and overwrites Gx_mode, so the SDT value wins over
		/// the working field.
		/// </summary>
		public string GetMode( )
		{
			Gx_mode = bcUser.gxTpr_Mode;
			return Gx_mode ;
		}

		/// <summary>
		/// Sets the mode in both places, so a following GetMode returns the same value.
		/// </summary>
		public void SetMode( string lMode )
		{
			Gx_mode = lMode;
			bcUser.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Binds an SDT to this component. sdtToBc 1 copies the working fields into the SDT, any
		/// other value loads the SDT into the working fields. An empty mode becomes "INS".
		/// </summary>
		public void SetSDT( GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			// When the same SDT is passed again, nothing is copied in either direction; only an
			// empty mode is filled in.
			if ( sdt != bcUser )
			{
				bcUser = (SdtUser)(sdt);
				if ( StringUtil.StrCmp(bcUser.gxTpr_Mode, "") == 0 )
				{
					bcUser.gxTpr_Mode = "INS";
				}
				if ( sdtToBc == 1 )
				{
					VarsToRow142( bcUser) ;
				}
				else
				{
					RowToVars142( bcUser, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcUser.gxTpr_Mode, "") == 0 )
				{
					bcUser.gxTpr_Mode = "INS";
				}
			}
		}

		/// <summary>
		/// createObjects is empty in this class, so this only runs initialize.
		/// </summary>
		public override void webExecute( )
		{
			createObjects();
			initialize();
		}

		protected override void createObjects( )
		{
		}

		/// <summary>
		/// Connections are closed only by the instance that created its own context; a shared
		/// context stays open.
		/// </summary>
		public override void cleanup( )
		{
			// The buffer is flushed and the cursors closed before any connection is closed.
			flushBuffer();
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		/// <summary>
		/// Closes cursors 1, 3 and 5, the same three Check closes before its rollback.
		/// </summary>
		protected void CloseOpenCursors( )
		{
			pr_default.close(1);
			pr_default.close(3);
			pr_default.close(5);
		}
	}
}
