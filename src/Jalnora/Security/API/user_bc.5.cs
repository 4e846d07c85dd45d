/*
 * Handles one user record together with its attribute rows and, under each attribute, its
 * multi-value rows, all kept in shared fields of this partial class. Field prefixes mark roles: A
 * holds current values, Z holds comparison values, n holds null flags, and i holds insert
 * defaults. Delete05146 removes one multi-value row through a chain of hooks, and each step runs
 * only while AnyError is still 0. The ScanKey methods walk cursor 28 for one user and attribute,
 * loading each row into A72UserAttMVId and A73UserAttMVVal. The AddRow, ReadRow and VarsToRow
 * methods copy those fields to and from the bcUser object tree, using nGXsfl_145_idx and
 * nGXsfl_146_idx as positions, while the Initialize methods reset fields before a new row.
 */
using System;
using System.Data.SqlTypes;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API {
   public partial class user_bc : GeneXus.Http.GXHttpHandler, IGxSilentTrn
   {
      protected void Delete05146( )
      {
         // Sets the mode first so that the hooks and standaloneModal05146 run in delete mode; the
         // mode is saved and restored around EndLevel05146 further down.
         Gx_mode = "DLT";
         BeforeValidate05146( ) ;
         if ( AnyError == 0 )
         {
            // The concurrency check runs only when validation raised no error, and it can set
            // AnyError itself. The next block tests AnyError again, so a failed check means
            // nothing is deleted.
            CheckOptimisticConcurrency05146( ) ;
         }
         if ( AnyError == 0 )
         {
            // For example, if CheckOptimisticConcurrency05146 sets AnyError to 1, execution skips
            // straight to the mode swap below, and EndLevel05146 still clears the redirect and
            // return code.
            OnDeleteControls05146( ) ;
            AfterConfirm05146( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete05146( ) ;
               if ( AnyError == 0 )
               {
                  // Runs statement 27 with the full three-part key (user GUID, attribute id,
                  // multi-value id), so these fields must already hold the row to remove.
                  pr_default.execute(27, new Object[] {A286UserGUID, A68UserAttId, A72UserAttMVId});
                  pr_default.close(27);
                  // Marks the cached "UserAttMultiValue" data as updated right after the
                  // statement, so later cached reads of that table are not served stale rows.
                  dsDefault.SmartCacheProvider.SetUpdated("UserAttMultiValue");
                  // AnyError is tested again after the statement. A nonzero value here adds the
                  // generic "GXM_unexp" message and forces AnyError to 1.
                  if ( AnyError != 0 )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         // Saves the caller's mode in sMode146, forces "DLT" only for EndLevel05146, then restores
         // it, so the caller sees the mode it had before.
         sMode146 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel05146( ) ;
         Gx_mode = sMode146;
      }

      protected void OnDeleteControls05146( )
      {
         standaloneModal05146( ) ;
      }

      protected void EndLevel05146( )
      {
         // Cursor 0 is closed in every mode except insert, including "DLT" as forced by
         // Delete05146.
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(0);
         }
         // On any error, clears context.wjLoc and sets context.nUserReturn to 0, so a failed level
         // leaves no pending redirect or return.
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 28 filtered by user GUID and attribute id, so both fields must be set first.
      /// RcdFound146 becomes 1 only when the status is not 101, and then the first row is loaded
      /// into A72UserAttMVId, A73UserAttMVVal and n73UserAttMVVal. The caller must finish with
      /// ScanKeyEnd05146 to close the cursor.
      /// </summary>
      public void ScanKeyStart05146( )
      {
         pr_default.execute(28, new Object[] {A286UserGUID, A68UserAttId});
         RcdFound146 = 0;
         if ( (pr_default.getStatus(28) != 101) )
         {
            RcdFound146 = 1;
            A72UserAttMVId = BC000530_A72UserAttMVId[0];
            A73UserAttMVVal = BC000530_A73UserAttMVVal[0];
            n73UserAttMVVal = BC000530_n73UserAttMVVal[0];
         }
      }

      protected void ScanKeyNext05146( )
      {
         // Advances cursor 28 and resets RcdFound146 to 0, so it is 1 afterwards only if
         // ScanKeyLoad05146 finds another row. A loop can therefore stop on RcdFound146 == 0.
         pr_default.readNext(28);
         RcdFound146 = 0;
         ScanKeyLoad05146( ) ;
      }

      protected void ScanKeyLoad05146( )
      {
         // Switches to "DSP" only while the fields are loaded, then restores the saved mode. The
         // switch reuses sMode146, the same field Delete05146 uses.
         sMode146 = Gx_mode;
         Gx_mode = "DSP";
         // Uses the same status-101 test and the same three assignments as ScanKeyStart05146, so a
         // row read on the first call and one read on a later call set identical fields.
         if ( (pr_default.getStatus(28) != 101) )
         {
            RcdFound146 = 1;
            A72UserAttMVId = BC000530_A72UserAttMVId[0];
            A73UserAttMVVal = BC000530_A73UserAttMVVal[0];
            n73UserAttMVVal = BC000530_n73UserAttMVVal[0];
         }
         Gx_mode = sMode146;
      }

      protected void ScanKeyEnd05146( )
      {
         pr_default.close(28);
      }

      /// <summary>
      /// Empty hook. Delete05146 calls it after OnDeleteControls05146 and before testing AnyError
      /// for BeforeDelete05146, so code added here can stop the delete by setting AnyError.
      /// </summary>
      protected void AfterConfirm05146( )
      {
      }

      protected void BeforeInsert05146( )
      {
      }

      protected void BeforeUpdate05146( )
      {
      }

      /// <summary>
      /// Empty hook, called by Delete05146 right before statement 27, and only when AnyError is
      /// still 0.
      /// </summary>
      protected void BeforeDelete05146( )
      {
      }

      protected void BeforeComplete05146( )
      {
      }

      /// <summary>
      /// Empty hook, and the first step of Delete05146, so an error set here skips both the
      /// concurrency check and the delete.
      /// </summary>
      protected void BeforeValidate05146( )
      {
      }

      protected void DisableAttributes05146( )
      {
      }

      protected void send_integrity_lvl_hashes05146( )
      {
      }

      protected void send_integrity_lvl_hashes05145( )
      {
      }

      protected void send_integrity_lvl_hashes05142( )
      {
      }

      protected void AddRow05142( )
      {
         // Writes the current user-level fields into bcUser through VarsToRow142.
         VarsToRow142( bcUser) ;
      }

      protected void ReadRow05142( )
      {
         RowToVars142( bcUser, 1) ;
      }

      protected void AddRow05145( )
      {
         // Builds a new attribute object from the current attribute fields and appends it to
         // bcUser.gxTpr_Attribute. Mode "UPD" and Modified 0 are assigned after the copy and the
         // Add, so these are the values the appended item ends up with.
         SdtUser_Attribute obj145 ;
         obj145 = new SdtUser_Attribute(context);
         VarsToRow145( obj145) ;
         bcUser.gxTpr_Attribute.Add(obj145, 0);
         obj145.gxTpr_Mode = "UPD";
         obj145.gxTpr_Modified = 0;
      }

      protected void ReadRow05145( )
      {
         // Increments the index before reading, so a counter that starts at 0 makes the first call
         // read Item(1). Each call moves one attribute forward, and nGXsfl_145_idx then selects
         // the parent attribute for AddRow05146 and ReadRow05146.
         nGXsfl_145_idx = (short)(nGXsfl_145_idx+1);
         RowToVars145( ((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)), 1) ;
      }

      protected void AddRow05146( )
      {
         // Appends the new multi-value object to the Multivalue collection of the attribute at
         // nGXsfl_145_idx, so that index must already point at the intended parent.
         SdtUser_Attribute_MultiValue obj146 ;
         obj146 = new SdtUser_Attribute_MultiValue(context);
         VarsToRow146( obj146) ;
         ((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)).gxTpr_Multivalue.Add(obj146, 0);
         obj146.gxTpr_Mode = "UPD";
         obj146.gxTpr_Modified = 0;
      }

      protected void ReadRow05146( )
      {
         // Moves to the next multi-value item under the attribute at nGXsfl_145_idx. Nothing here
         // resets nGXsfl_146_idx when the parent attribute changes.
         nGXsfl_146_idx = (short)(nGXsfl_146_idx+1);
         RowToVars146( ((SdtUser_Attribute_MultiValue)((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)).gxTpr_Multivalue.Item(nGXsfl_146_idx)), 1) ;
      }

      protected void InitializeNonKey05142( )
      {
         // AV25Now and AV27UserGUIDLoged are cleared first, so A941UserCreUser below gets "", and
         // A52UserDateLastChgPwd and A940UserCreDate get DateTime.MinValue. The key A286UserGUID
         // is left untouched.
         AV25Now = (DateTime)(DateTime.MinValue);
         AV27UserGUIDLoged = "";
         A40UserName = "";
         A943UserUpdUser = "";
         n943UserUpdUser = false;
         A724UserLogin = "";
         A437UserNameSpace = "";
         A358UserAutTypeName = "";
         A42UserExtId = "";
         n42UserExtId = false;
         A41UserEMail = "";
         A51UserPwd = "";
         A43UserFirstName = "";
         n43UserFirstName = false;
         A44UserLastName = "";
         n44UserLastName = false;
         A46UserBirthday = DateTime.MinValue;
         n46UserBirthday = false;
         A289UserPhoto = "";
         n289UserPhoto = false;
         A40000UserPhoto_GXI = "";
         n40000UserPhoto_GXI = false;
         A1036UserURLImage = "";
         n1036UserURLImage = false;
         A1037UserURLProf = "";
         n1037UserURLProf = false;
         A513UserPhone = "";
         n513UserPhone = false;
         A514UserAddress = "";
         n514UserAddress = false;
         A515UserAddress2 = "";
         n515UserAddress2 = false;
         A516UserCity = "";
         n516UserCity = false;
         A517UserState = "";
         n517UserState = false;
         A510CountryId = "";
         n510CountryId = false;
         A509UserPostCode = "";
         n509UserPostCode = false;
         A518UserLng = "";
         n518UserLng = false;
         A512UserTimeZone = "";
         n512UserTimeZone = false;
         A546UserBlkLastDate = DateTime.MinValue;
         n546UserBlkLastDate = false;
         A54UserActKey = "";
         n54UserActKey = false;
         A55UserActDate = DateTime.MinValue;
         n55UserActDate = false;
         A256UserRecPwdKey = "";
         n256UserRecPwdKey = false;
         A500UserRecPwdKeyExp = DateTime.MinValue;
         n500UserRecPwdKeyExp = false;
         A739UserDateLastAuth = DateTime.MinValue;
         n739UserDateLastAuth = false;
         A1042UserDataReqCompleteKey = "";
         n1042UserDataReqCompleteKey = false;
         A1102UserPwdEncryption = "";
         n1102UserPwdEncryption = false;
         A942UserUpdDate = (DateTime)(DateTime.MinValue);
         n942UserUpdDate = false;
         A941UserCreUser = AV27UserGUIDLoged;
         n941UserCreUser = false;
         // Non-empty defaults: the gender is "N" and A1041UserDataReqComplete is true, while every
         // other flag starts false.
         A45UserGender = "N";
         A50UserNotRcvInf = false;
         A59UserIsBlk = false;
         A53UserIsAct = false;
         A57UserNotChgPwd = false;
         A56UserChgPwdNexLog = false;
         A58UserPwdNevExp = false;
         A52UserDateLastChgPwd = AV25Now;
         n52UserDateLastChgPwd = false;
         A1041UserDataReqComplete = true;
         A1040UserIsDevice = false;
         A39UserIsDlt = false;
         A940UserCreDate = AV25Now;
         n940UserCreDate = false;
         // Copies the block flag just set (false) into O59UserIsBlk, so the old and current values
         // start equal.
         O59UserIsBlk = A59UserIsBlk;
         // Clears the Z comparison values. Some differ from their A defaults: Z45UserGender is ""
         // while A45UserGender is "N", and Z1041UserDataReqComplete is false while
         // A1041UserDataReqComplete is true.
         Z40UserName = "";
         Z941UserCreUser = "";
         Z943UserUpdUser = "";
         Z437UserNameSpace = "";
         Z358UserAutTypeName = "";
         Z42UserExtId = "";
         Z41UserEMail = "";
         Z51UserPwd = "";
         Z43UserFirstName = "";
         Z44UserLastName = "";
         Z46UserBirthday = DateTime.MinValue;
         Z45UserGender = "";
         Z1036UserURLImage = "";
         Z1037UserURLProf = "";
         Z513UserPhone = "";
         Z514UserAddress = "";
         Z515UserAddress2 = "";
         Z516UserCity = "";
         Z517UserState = "";
         Z509UserPostCode = "";
         Z518UserLng = "";
         Z512UserTimeZone = "";
         Z50UserNotRcvInf = false;
         Z59UserIsBlk = false;
         Z546UserBlkLastDate = DateTime.MinValue;
         Z53UserIsAct = false;
         Z54UserActKey = "";
         Z55UserActDate = DateTime.MinValue;
         Z57UserNotChgPwd = false;
         Z56UserChgPwdNexLog = false;
         Z58UserPwdNevExp = false;
         Z256UserRecPwdKey = "";
         Z500UserRecPwdKeyExp = DateTime.MinValue;
         Z52UserDateLastChgPwd = DateTime.MinValue;
         Z739UserDateLastAuth = DateTime.MinValue;
         Z1041UserDataReqComplete = false;
         Z1042UserDataReqCompleteKey = "";
         Z1040UserIsDevice = false;
         Z39UserIsDlt = false;
         Z1102UserPwdEncryption = "";
         Z940UserCreDate = DateTime.MinValue;
         Z942UserUpdDate = DateTime.MinValue;
         Z510CountryId = "";
      }

      protected void InitAll05142( )
      {
         // Gets a fresh GUID for the key before the non-key reset, so each InitAll05142 call
         // starts a new user with a new key.
         A286UserGUID = new gamgenerateguid(context).executeUdp( );
         InitializeNonKey05142( ) ;
      }

      protected void StandaloneModalInsert( )
      {
         // Copies the insert defaults held in the i fields into the current values and marks each
         // nullable one as not null. Unlike InitializeNonKey05142, this leaves every other field
         // as it is.
         A941UserCreUser = i941UserCreUser;
         n941UserCreUser = false;
         A1040UserIsDevice = i1040UserIsDevice;
         A1041UserDataReqComplete = i1041UserDataReqComplete;
         A53UserIsAct = i53UserIsAct;
         A50UserNotRcvInf = i50UserNotRcvInf;
         A940UserCreDate = i940UserCreDate;
         n940UserCreDate = false;
         A45UserGender = i45UserGender;
         A59UserIsBlk = i59UserIsBlk;
         A39UserIsDlt = i39UserIsDlt;
         A57UserNotChgPwd = i57UserNotChgPwd;
         A56UserChgPwdNexLog = i56UserChgPwdNexLog;
         A58UserPwdNevExp = i58UserPwdNevExp;
         A52UserDateLastChgPwd = i52UserDateLastChgPwd;
         n52UserDateLastChgPwd = false;
      }

      protected void InitializeNonKey05145( )
      {
         // Resets the attribute's non-key values: the token and value become "" and not null, and
         // the multi-value flag and its Z copy become false.
         A1123UserAttToken = "";
         n1123UserAttToken = false;
         A71UserAttVal = "";
         n71UserAttVal = false;
         A70UserAttIsMV = false;
         Z70UserAttIsMV = false;
         Z1123UserAttToken = "";
         Z71UserAttVal = "";
      }

      protected void InitAll05145( )
      {
         // Clears the attribute key A68UserAttId and then its non-key fields, which leaves the
         // user key A286UserGUID unchanged.
         A68UserAttId = "";
         InitializeNonKey05145( ) ;
      }

      protected void StandaloneModalInsert05145( )
      {
         // Only the multi-value flag has an insert default at the attribute level.
         A70UserAttIsMV = i70UserAttIsMV;
      }

      protected void InitializeNonKey05146( )
      {
         // Clears the multi-value text and its Z copy, and marks the value as not null.
         A73UserAttMVVal = "";
         n73UserAttMVVal = false;
         Z73UserAttMVVal = "";
      }

      protected void InitAll05146( )
      {
         // Clears the multi-value key and then its value. The parent keys A286UserGUID and
         // A68UserAttId are kept.
         A72UserAttMVId = "";
         InitializeNonKey05146( ) ;
      }

      protected void StandaloneModalInsert05146( )
      {
      }

      public void VarsToRow142( SdtUser obj142 )
      {
         // Copies every user-level value into obj142 in three groups: current A values, Z
         // comparison values under the _Z properties, and null flags under the _N properties.
         obj142.gxTpr_Mode = Gx_mode;
         obj142.gxTpr_Username = A40UserName;
         obj142.gxTpr_Userupduser = A943UserUpdUser;
         obj142.gxTpr_Userlogin = A724UserLogin;
         obj142.gxTpr_Usernamespace = A437UserNameSpace;
         obj142.gxTpr_Userauttypename = A358UserAutTypeName;
         obj142.gxTpr_Userextid = A42UserExtId;
         obj142.gxTpr_Useremail = A41UserEMail;
         obj142.gxTpr_Userpwd = A51UserPwd;
         obj142.gxTpr_Userfirstname = A43UserFirstName;
         obj142.gxTpr_Userlastname = A44UserLastName;
         obj142.gxTpr_Userbirthday = A46UserBirthday;
         obj142.gxTpr_Userphoto = A289UserPhoto;
         obj142.gxTpr_Userphoto_gxi = A40000UserPhoto_GXI;
         obj142.gxTpr_Userurlimage = A1036UserURLImage;
         obj142.gxTpr_Userurlprof = A1037UserURLProf;
         obj142.gxTpr_Userphone = A513UserPhone;
         obj142.gxTpr_Useraddress = A514UserAddress;
         obj142.gxTpr_Useraddress2 = A515UserAddress2;
         obj142.gxTpr_Usercity = A516UserCity;
         obj142.gxTpr_Userstate = A517UserState;
         obj142.gxTpr_Countryid = A510CountryId;
         obj142.gxTpr_Userpostcode = A509UserPostCode;
         obj142.gxTpr_Userlng = A518UserLng;
         obj142.gxTpr_Usertimezone = A512UserTimeZone;
         obj142.gxTpr_Userblklastdate = A546UserBlkLastDate;
         obj142.gxTpr_Useractkey = A54UserActKey;
         obj142.gxTpr_Useractdate = A55UserActDate;
         obj142.gxTpr_Userrecpwdkey = A256UserRecPwdKey;
         obj142.gxTpr_Userrecpwdkeyexp = A500UserRecPwdKeyExp;
         obj142.gxTpr_Userdatelastauth = A739UserDateLastAuth;
         obj142.gxTpr_Userdatareqcompletekey = A1042UserDataReqCompleteKey;
         obj142.gxTpr_Userpwdencryption = A1102UserPwdEncryption;
         obj142.gxTpr_Userupddate = A942UserUpdDate;
         obj142.gxTpr_Usercreuser = A941UserCreUser;
         obj142.gxTpr_Usergender = A45UserGender;
         obj142.gxTpr_Usernotrcvinf = A50UserNotRcvInf;
         obj142.gxTpr_Userisblk = A59UserIsBlk;
         obj142.gxTpr_Userisact = A53UserIsAct;
         obj142.gxTpr_Usernotchgpwd = A57UserNotChgPwd;
         obj142.gxTpr_Userchgpwdnexlog = A56UserChgPwdNexLog;
         obj142.gxTpr_Userpwdnevexp = A58UserPwdNevExp;
         obj142.gxTpr_Userdatelastchgpwd = A52UserDateLastChgPwd;
         obj142.gxTpr_Userdatareqcomplete = A1041UserDataReqComplete;
         obj142.gxTpr_Userisdevice = A1040UserIsDevice;
         obj142.gxTpr_Userisdlt = A39UserIsDlt;
         obj142.gxTpr_Usercredate = A940UserCreDate;
         obj142.gxTpr_Userguid = A286UserGUID;
         // Z286UserGUID and Z724UserLogin are written here, but InitializeNonKey05142 does not
         // reset either of them.
         obj142.gxTpr_Userguid_Z = Z286UserGUID;
         obj142.gxTpr_Usernamespace_Z = Z437UserNameSpace;
         obj142.gxTpr_Userauttypename_Z = Z358UserAutTypeName;
         obj142.gxTpr_Username_Z = Z40UserName;
         obj142.gxTpr_Userlogin_Z = Z724UserLogin;
         obj142.gxTpr_Userextid_Z = Z42UserExtId;
         obj142.gxTpr_Useremail_Z = Z41UserEMail;
         obj142.gxTpr_Userpwd_Z = Z51UserPwd;
         obj142.gxTpr_Userfirstname_Z = Z43UserFirstName;
         obj142.gxTpr_Userlastname_Z = Z44UserLastName;
         obj142.gxTpr_Userbirthday_Z = Z46UserBirthday;
         obj142.gxTpr_Usergender_Z = Z45UserGender;
         obj142.gxTpr_Userurlimage_Z = Z1036UserURLImage;
         obj142.gxTpr_Userurlprof_Z = Z1037UserURLProf;
         obj142.gxTpr_Userphone_Z = Z513UserPhone;
         obj142.gxTpr_Useraddress_Z = Z514UserAddress;
         obj142.gxTpr_Useraddress2_Z = Z515UserAddress2;
         obj142.gxTpr_Usercity_Z = Z516UserCity;
         obj142.gxTpr_Userstate_Z = Z517UserState;
         obj142.gxTpr_Countryid_Z = Z510CountryId;
         obj142.gxTpr_Userpostcode_Z = Z509UserPostCode;
         obj142.gxTpr_Userlng_Z = Z518UserLng;
         obj142.gxTpr_Usertimezone_Z = Z512UserTimeZone;
         obj142.gxTpr_Usernotrcvinf_Z = Z50UserNotRcvInf;
         obj142.gxTpr_Userisblk_Z = Z59UserIsBlk;
         obj142.gxTpr_Userblklastdate_Z = Z546UserBlkLastDate;
         obj142.gxTpr_Userisact_Z = Z53UserIsAct;
         obj142.gxTpr_Useractkey_Z = Z54UserActKey;
         obj142.gxTpr_Useractdate_Z = Z55UserActDate;
         obj142.gxTpr_Usernotchgpwd_Z = Z57UserNotChgPwd;
         obj142.gxTpr_Userchgpwdnexlog_Z = Z56UserChgPwdNexLog;
         obj142.gxTpr_Userpwdnevexp_Z = Z58UserPwdNevExp;
         obj142.gxTpr_Userrecpwdkey_Z = Z256UserRecPwdKey;
         obj142.gxTpr_Userrecpwdkeyexp_Z = Z500UserRecPwdKeyExp;
         obj142.gxTpr_Userdatelastchgpwd_Z = Z52UserDateLastChgPwd;
         obj142.gxTpr_Userdatelastauth_Z = Z739UserDateLastAuth;
         obj142.gxTpr_Userdatareqcomplete_Z = Z1041UserDataReqComplete;
         obj142.gxTpr_Userdatareqcompletekey_Z = Z1042UserDataReqCompleteKey;
         obj142.gxTpr_Userisdevice_Z = Z1040UserIsDevice;
         obj142.gxTpr_Userisdlt_Z = Z39UserIsDlt;
         obj142.gxTpr_Userpwdencryption_Z = Z1102UserPwdEncryption;
         obj142.gxTpr_Usercredate_Z = Z940UserCreDate;
         obj142.gxTpr_Usercreuser_Z = Z941UserCreUser;
         obj142.gxTpr_Userupddate_Z = Z942UserUpdDate;
         obj142.gxTpr_Userupduser_Z = Z943UserUpdUser;
         obj142.gxTpr_Userphoto_gxi_Z = Z40000UserPhoto_GXI;
         // Each boolean null flag becomes a short through Convert.ToInt16, so true gives 1 and
         // false gives 0. After InitializeNonKey05142 every _N property here is therefore 0.
         obj142.gxTpr_Userextid_N = (short)(Convert.ToInt16(n42UserExtId));
         obj142.gxTpr_Userfirstname_N = (short)(Convert.ToInt16(n43UserFirstName));
         obj142.gxTpr_Userlastname_N = (short)(Convert.ToInt16(n44UserLastName));
         obj142.gxTpr_Userbirthday_N = (short)(Convert.ToInt16(n46UserBirthday));
         obj142.gxTpr_Userphoto_N = (short)(Convert.ToInt16(n289UserPhoto));
         obj142.gxTpr_Userurlimage_N = (short)(Convert.ToInt16(n1036UserURLImage));
         obj142.gxTpr_Userurlprof_N = (short)(Convert.ToInt16(n1037UserURLProf));
         obj142.gxTpr_Userphone_N = (short)(Convert.ToInt16(n513UserPhone));
         obj142.gxTpr_Useraddress_N = (short)(Convert.ToInt16(n514UserAddress));
         obj142.gxTpr_Useraddress2_N = (short)(Convert.ToInt16(n515UserAddress2));
         obj142.gxTpr_Usercity_N = (short)(Convert.ToInt16(n516UserCity));
         obj142.gxTpr_Userstate_N = (short)(Convert.ToInt16(n517UserState));
         obj142.gxTpr_Countryid_N = (short)(Convert.ToInt16(n510CountryId));
         obj142.gxTpr_Userpostcode_N = (short)(Convert.ToInt16(n509UserPostCode));
         obj142.gxTpr_Userlng_N = (short)(Convert.ToInt16(n518UserLng));
         obj142.gxTpr_Usertimezone_N = (short)(Convert.ToInt16(n512UserTimeZone));
         obj142.gxTpr_Userblklastdate_N = (short)(Convert.ToInt16(n546UserBlkLastDate));
         obj142.gxTpr_Useractkey_N = (short)(Convert.ToInt16(n54UserActKey));
         obj142.gxTpr_Useractdate_N = (short)(Convert.ToInt16(n55UserActDate));
         obj142.gxTpr_Userrecpwdkey_N = (short)(Convert.ToInt16(n256UserRecPwdKey));
         obj142.gxTpr_Userrecpwdkeyexp_N = (short)(Convert.ToInt16(n500UserRecPwdKeyExp));
         obj142.gxTpr_Userdatelastchgpwd_N = (short)(Convert.ToInt16(n52UserDateLastChgPwd));
         obj142.gxTpr_Userdatelastauth_N = (short)(Convert.ToInt16(n739UserDateLastAuth));
         obj142.gxTpr_Userdatareqcompletekey_N = (short)(Convert.ToInt16(n1042UserDataReqCompleteKey));
         obj142.gxTpr_Userpwdencryption_N = (short)(Convert.ToInt16(n1102UserPwdEncryption));
         obj142.gxTpr_Usercredate_N = (short)(Convert.ToInt16(n940UserCreDate));
         obj142.gxTpr_Usercreuser_N = (short)(Convert.ToInt16(n941UserCreUser));
         obj142.gxTpr_Userupddate_N = (short)(Convert.ToInt16(n942UserUpdDate));
         obj142.gxTpr_Userupduser_N = (short)(Convert.ToInt16(n943UserUpdUser));
         obj142.gxTpr_Userphoto_gxi_N = (short)(Convert.ToInt16(n40000UserPhoto_GXI));
         // The mode is written both first and last, so obj142 ends with the current Gx_mode.
         obj142.gxTpr_Mode = Gx_mode;
      }

      public void KeyVarsToRow142( SdtUser obj142 )
      {
         // Copies only the key, so the target object receives the current user GUID and nothing
         // else.
         obj142.gxTpr_Userguid = A286UserGUID;
      }
   }
}
