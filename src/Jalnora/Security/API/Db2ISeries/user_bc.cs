/*
 * Loads, validates and saves a user record keyed by the string A286UserGUID, with its nested
 * Attribute and MultiValue child rows, through an SdtUser object held in bcUser. The RowToVars
 * methods copy an object's current values, its _Z values and its _N flags into the A, Z and n
 * fields. The VarsToRow methods copy fields back into an object. Load and LoadKey walk the user,
 * then each attribute, then each multivalue under it with nested key scans, rebuilding the child
 * collections. Save and Check choose insert, update or delete from Gx_mode and from whether the
 * key was found. Each public operation swaps LclMsgLst in as the context message list and restores
 * the previous list at the end.
 */
using System;
using System.Diagnostics;
using System.Web.Services;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.XML;
namespace Jalnora.Security.API.Db2ISeries {
   public partial class user_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Copies the SdtUser object's values into the fields: the A fields take the current values,
      /// the Z fields take the _Z values and the n flags take the _N values. The four audit fields
      /// (UpdUser, UpdDate, CreUser, CreDate) are copied only when forceLoad is 1; with 0 their A
      /// fields keep whatever they already held. Their n flags are still taken from the object
      /// further down either way.
      /// </summary>
      public void RowToVars142( SdtUser obj142 ,
                                int forceLoad )
      {
         Gx_mode = obj142.gxTpr_Mode;
         A40UserName = obj142.gxTpr_Username;
         // Load and Save pass 0 here, so an object the caller built cannot overwrite the stored
         // audit user. SetSDT and ReloadFromSDT pass 1.
         if ( forceLoad == 1 )
         {
            A943UserUpdUser = obj142.gxTpr_Userupduser;
            n943UserUpdUser = false;
         }
         A724UserLogin = obj142.gxTpr_Userlogin;
         A437UserNameSpace = obj142.gxTpr_Usernamespace;
         A358UserAutTypeName = obj142.gxTpr_Userauttypename;
         A42UserExtId = obj142.gxTpr_Userextid;
         // Each n flag set to false here is overwritten by the _N conversions near the end of the
         // method, so its final value always follows the object's _N property.
         n42UserExtId = false;
         A41UserEMail = obj142.gxTpr_Useremail;
         A51UserPwd = obj142.gxTpr_Userpwd;
         A43UserFirstName = obj142.gxTpr_Userfirstname;
         n43UserFirstName = false;
         A44UserLastName = obj142.gxTpr_Userlastname;
         n44UserLastName = false;
         A46UserBirthday = obj142.gxTpr_Userbirthday;
         n46UserBirthday = false;
         A289UserPhoto = obj142.gxTpr_Userphoto;
         n289UserPhoto = false;
         A1036UserURLImage = obj142.gxTpr_Userurlimage;
         n1036UserURLImage = false;
         A1037UserURLProf = obj142.gxTpr_Userurlprof;
         n1037UserURLProf = false;
         A513UserPhone = obj142.gxTpr_Userphone;
         n513UserPhone = false;
         A514UserAddress = obj142.gxTpr_Useraddress;
         n514UserAddress = false;
         A515UserAddress2 = obj142.gxTpr_Useraddress2;
         n515UserAddress2 = false;
         A516UserCity = obj142.gxTpr_Usercity;
         n516UserCity = false;
         A517UserState = obj142.gxTpr_Userstate;
         n517UserState = false;
         A510CountryId = obj142.gxTpr_Countryid;
         n510CountryId = false;
         A509UserPostCode = obj142.gxTpr_Userpostcode;
         n509UserPostCode = false;
         A518UserLng = obj142.gxTpr_Userlng;
         n518UserLng = false;
         A512UserTimeZone = obj142.gxTpr_Usertimezone;
         n512UserTimeZone = false;
         A546UserBlkLastDate = obj142.gxTpr_Userblklastdate;
         n546UserBlkLastDate = false;
         A54UserActKey = obj142.gxTpr_Useractkey;
         n54UserActKey = false;
         A55UserActDate = obj142.gxTpr_Useractdate;
         n55UserActDate = false;
         A256UserRecPwdKey = obj142.gxTpr_Userrecpwdkey;
         n256UserRecPwdKey = false;
         A500UserRecPwdKeyExp = obj142.gxTpr_Userrecpwdkeyexp;
         n500UserRecPwdKeyExp = false;
         A739UserDateLastAuth = obj142.gxTpr_Userdatelastauth;
         n739UserDateLastAuth = false;
         A1042UserDataReqCompleteKey = obj142.gxTpr_Userdatareqcompletekey;
         n1042UserDataReqCompleteKey = false;
         if ( forceLoad == 1 )
         {
            A942UserUpdDate = obj142.gxTpr_Userupddate;
            n942UserUpdDate = false;
         }
         if ( forceLoad == 1 )
         {
            A941UserCreUser = obj142.gxTpr_Usercreuser;
            n941UserCreUser = false;
         }
         A45UserGender = obj142.gxTpr_Usergender;
         A50UserNotRcvInf = obj142.gxTpr_Usernotrcvinf;
         A59UserIsBlk = obj142.gxTpr_Userisblk;
         A53UserIsAct = obj142.gxTpr_Userisact;
         A57UserNotChgPwd = obj142.gxTpr_Usernotchgpwd;
         A56UserChgPwdNexLog = obj142.gxTpr_Userchgpwdnexlog;
         A58UserPwdNevExp = obj142.gxTpr_Userpwdnevexp;
         A52UserDateLastChgPwd = obj142.gxTpr_Userdatelastchgpwd;
         n52UserDateLastChgPwd = false;
         A1041UserDataReqComplete = obj142.gxTpr_Userdatareqcomplete;
         A1040UserIsDevice = obj142.gxTpr_Userisdevice;
         A39UserIsDlt = obj142.gxTpr_Userisdlt;
         if ( forceLoad == 1 )
         {
            A940UserCreDate = obj142.gxTpr_Usercredate;
            n940UserCreDate = false;
         }
         A286UserGUID = obj142.gxTpr_Userguid;
         // The Z fields below take only the object's _Z values. Save and Check compare
         // A286UserGUID with Z286UserGUID to tell a key change from an unchanged key.
         Z286UserGUID = obj142.gxTpr_Userguid_Z;
         Z437UserNameSpace = obj142.gxTpr_Usernamespace_Z;
         Z358UserAutTypeName = obj142.gxTpr_Userauttypename_Z;
         Z40UserName = obj142.gxTpr_Username_Z;
         Z724UserLogin = obj142.gxTpr_Userlogin_Z;
         Z42UserExtId = obj142.gxTpr_Userextid_Z;
         Z41UserEMail = obj142.gxTpr_Useremail_Z;
         Z51UserPwd = obj142.gxTpr_Userpwd_Z;
         Z43UserFirstName = obj142.gxTpr_Userfirstname_Z;
         Z44UserLastName = obj142.gxTpr_Userlastname_Z;
         Z46UserBirthday = obj142.gxTpr_Userbirthday_Z;
         Z45UserGender = obj142.gxTpr_Usergender_Z;
         Z1036UserURLImage = obj142.gxTpr_Userurlimage_Z;
         Z1037UserURLProf = obj142.gxTpr_Userurlprof_Z;
         Z513UserPhone = obj142.gxTpr_Userphone_Z;
         Z514UserAddress = obj142.gxTpr_Useraddress_Z;
         Z515UserAddress2 = obj142.gxTpr_Useraddress2_Z;
         Z516UserCity = obj142.gxTpr_Usercity_Z;
         Z517UserState = obj142.gxTpr_Userstate_Z;
         Z510CountryId = obj142.gxTpr_Countryid_Z;
         Z509UserPostCode = obj142.gxTpr_Userpostcode_Z;
         Z518UserLng = obj142.gxTpr_Userlng_Z;
         Z512UserTimeZone = obj142.gxTpr_Usertimezone_Z;
         Z50UserNotRcvInf = obj142.gxTpr_Usernotrcvinf_Z;
         Z59UserIsBlk = obj142.gxTpr_Userisblk_Z;
         // O59UserIsBlk is seeded from the same _Z value as Z59UserIsBlk. Load and LoadKey reset
         // it to the current A59UserIsBlk when a stored row is found.
         O59UserIsBlk = obj142.gxTpr_Userisblk_Z;
         Z546UserBlkLastDate = obj142.gxTpr_Userblklastdate_Z;
         Z53UserIsAct = obj142.gxTpr_Userisact_Z;
         Z54UserActKey = obj142.gxTpr_Useractkey_Z;
         Z55UserActDate = obj142.gxTpr_Useractdate_Z;
         Z57UserNotChgPwd = obj142.gxTpr_Usernotchgpwd_Z;
         Z56UserChgPwdNexLog = obj142.gxTpr_Userchgpwdnexlog_Z;
         Z58UserPwdNevExp = obj142.gxTpr_Userpwdnevexp_Z;
         Z256UserRecPwdKey = obj142.gxTpr_Userrecpwdkey_Z;
         Z500UserRecPwdKeyExp = obj142.gxTpr_Userrecpwdkeyexp_Z;
         Z52UserDateLastChgPwd = obj142.gxTpr_Userdatelastchgpwd_Z;
         Z739UserDateLastAuth = obj142.gxTpr_Userdatelastauth_Z;
         Z1041UserDataReqComplete = obj142.gxTpr_Userdatareqcomplete_Z;
         Z1042UserDataReqCompleteKey = obj142.gxTpr_Userdatareqcompletekey_Z;
         Z1040UserIsDevice = obj142.gxTpr_Userisdevice_Z;
         Z39UserIsDlt = obj142.gxTpr_Userisdlt_Z;
         Z940UserCreDate = obj142.gxTpr_Usercredate_Z;
         Z941UserCreUser = obj142.gxTpr_Usercreuser_Z;
         Z942UserUpdDate = obj142.gxTpr_Userupddate_Z;
         Z943UserUpdUser = obj142.gxTpr_Userupduser_Z;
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
         n52UserDateLastChgPwd = (bool)(Convert.ToBoolean(obj142.gxTpr_Userdatelastchgpwd_N));
         n739UserDateLastAuth = (bool)(Convert.ToBoolean(obj142.gxTpr_Userdatelastauth_N));
         n1042UserDataReqCompleteKey = (bool)(Convert.ToBoolean(obj142.gxTpr_Userdatareqcompletekey_N));
         n940UserCreDate = (bool)(Convert.ToBoolean(obj142.gxTpr_Usercredate_N));
         n941UserCreUser = (bool)(Convert.ToBoolean(obj142.gxTpr_Usercreuser_N));
         n942UserUpdDate = (bool)(Convert.ToBoolean(obj142.gxTpr_Userupddate_N));
         n943UserUpdUser = (bool)(Convert.ToBoolean(obj142.gxTpr_Userupduser_N));
         // Gx_mode is set again from the same property as at the start, so the method ends with
         // the object's mode.
         Gx_mode = obj142.gxTpr_Mode;
      }

      /// <summary>
      /// Writes one attribute row's fields into the child object: its current values, its _Z
      /// values, its _N flag converted to 0 or 1, and its modified marker taken from nIsMod_145.
      /// </summary>
      public void VarsToRow145( SdtUser_Attribute obj145 )
      {
         obj145.gxTpr_Mode = Gx_mode;
         obj145.gxTpr_Userattval = A71UserAttVal;
         obj145.gxTpr_Userattismv = A70UserAttIsMV;
         obj145.gxTpr_Userattid = A68UserAttId;
         obj145.gxTpr_Userattid_Z = Z68UserAttId;
         obj145.gxTpr_Userattismv_Z = Z70UserAttIsMV;
         obj145.gxTpr_Userattval_Z = Z71UserAttVal;
         obj145.gxTpr_Userattval_N = (short)(Convert.ToInt16(n71UserAttVal));
         obj145.gxTpr_Modified = nIsMod_145;
      }

      /// <summary>
      /// Sets only the attribute key on the child object; every other property is left unchanged.
      /// </summary>
      public void KeyVarsToRow145( SdtUser_Attribute obj145 )
      {
         obj145.gxTpr_Userattid = A68UserAttId;
      }

      /// <summary>
      /// Loads one attribute child object into the fields, the reverse of VarsToRow145.
      /// n71UserAttVal ends with the object's _N value, and nIsMod_145 takes the object's Modified
      /// marker so a later write-back keeps it.
      /// </summary>
      public void RowToVars145( SdtUser_Attribute obj145 ,
                                int forceLoad )
      {
         Gx_mode = obj145.gxTpr_Mode;
         A71UserAttVal = obj145.gxTpr_Userattval;
         n71UserAttVal = false;
         A70UserAttIsMV = obj145.gxTpr_Userattismv;
         A68UserAttId = obj145.gxTpr_Userattid;
         Z68UserAttId = obj145.gxTpr_Userattid_Z;
         Z70UserAttIsMV = obj145.gxTpr_Userattismv_Z;
         Z71UserAttVal = obj145.gxTpr_Userattval_Z;
         n71UserAttVal = (bool)(Convert.ToBoolean(obj145.gxTpr_Userattval_N));
         nIsMod_145 = obj145.gxTpr_Modified;
      }

      /// <summary>
      /// Writes one multivalue row into its child object. It mirrors VarsToRow145, with the
      /// modified marker taken from nIsMod_146.
      /// </summary>
      public void VarsToRow146( SdtUser_Attribute_MultiValue obj146 )
      {
         obj146.gxTpr_Mode = Gx_mode;
         obj146.gxTpr_Userattmvval = A73UserAttMVVal;
         obj146.gxTpr_Userattmvid = A72UserAttMVId;
         obj146.gxTpr_Userattmvid_Z = Z72UserAttMVId;
         obj146.gxTpr_Userattmvval_Z = Z73UserAttMVVal;
         obj146.gxTpr_Userattmvval_N = (short)(Convert.ToInt16(n73UserAttMVVal));
         obj146.gxTpr_Modified = nIsMod_146;
      }

      public void KeyVarsToRow146( SdtUser_Attribute_MultiValue obj146 )
      {
         obj146.gxTpr_Userattmvid = A72UserAttMVId;
      }

      /// <summary>
      /// Loads one multivalue child object into the fields, the reverse of VarsToRow146, including
      /// its _N flag and Modified marker.
      /// </summary>
      public void RowToVars146( SdtUser_Attribute_MultiValue obj146 ,
                                int forceLoad )
      {
         Gx_mode = obj146.gxTpr_Mode;
         A73UserAttMVVal = obj146.gxTpr_Userattmvval;
         n73UserAttMVVal = false;
         A72UserAttMVId = obj146.gxTpr_Userattmvid;
         Z72UserAttMVId = obj146.gxTpr_Userattmvid_Z;
         Z73UserAttMVVal = obj146.gxTpr_Userattmvval_Z;
         n73UserAttMVVal = (bool)(Convert.ToBoolean(obj146.gxTpr_Userattmvval_N));
         nIsMod_146 = obj146.gxTpr_Modified;
      }

      /// <summary>
      /// Reads a user by the GUID passed as the first element of obj, then rebuilds the object's
      /// Attribute collection and each attribute's MultiValue collection from the key scans. If no
      /// user row is found, the mode becomes INS and a PrimaryKeyNotFound error is recorded, so
      /// Errors() returns 1.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         // The caller's message list is saved and restored on exit, so messages from this load go
         // only to LclMsgLst, which GetMessages returns.
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A286UserGUID = (string)getParm(obj,0);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         InitializeNonKey05142( ) ;
         ScanKeyStart05142( ) ;
         // RcdFound142 set by the scan decides the mode. For example, a GUID with no stored row
         // yields INS, and an existing one yields UPD with Z286UserGUID aligned to the key.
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
         ZM05142( -28) ;
         OnLoadActions05142( ) ;
         AddRow05142( ) ;
         // The attribute collection is emptied before reloading so rows from an earlier load do
         // not remain. When no user row is found it stays empty.
         bcUser.gxTpr_Attribute.ClearCollection();
         if ( RcdFound142 == 1 )
         {
            ScanKeyStart05145( ) ;
            // The counter starts at 1 and rises once per attribute row, and Item uses it to reach
            // that row's MultiValue collection. For example, on the second pass it is 2.
            nGXsfl_145_idx = 1;
            // The loop relies on ScanKeyNext05145 changing RcdFound145; the inner multivalue loop
            // likewise relies on ScanKeyNext05146.
            while ( RcdFound145 != 0 )
            {
               Z286UserGUID = A286UserGUID;
               Z68UserAttId = A68UserAttId;
               ZM05145( -30) ;
               OnLoadActions05145( ) ;
               // Each loaded child row is marked as existing and unmodified before AddRow05145, so
               // a later save can tell loaded rows from changed ones.
               nRcdExists_145 = 1;
               nIsMod_145 = 0;
               AddRow05145( ) ;
               bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx).gxTpr_Multivalue.ClearCollection();
               if ( RcdFound145 == 1 )
               {
                  ScanKeyStart05146( ) ;
                  nGXsfl_146_idx = 1;
                  while ( RcdFound146 != 0 )
                  {
                     Z286UserGUID = A286UserGUID;
                     Z68UserAttId = A68UserAttId;
                     Z72UserAttMVId = A72UserAttMVId;
                     ZM05146( -31) ;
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
         // The user scan is ended only after both child scans have finished, because the child
         // scans run while the user row is current.
         ScanKeyEnd05142( ) ;
         if ( RcdFound142 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Works like LoadKey, but the key and other values come from the bcUser object through
      /// RowToVars142 with forceLoad 0 instead of from a parameter array.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         // Passing 0 keeps the fields' existing audit values while every other value comes from
         // bcUser.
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
         ZM05142( -28) ;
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
               ZM05145( -30) ;
               OnLoadActions05145( ) ;
               nRcdExists_145 = 1;
               nIsMod_145 = 0;
               AddRow05145( ) ;
               bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx).gxTpr_Multivalue.ClearCollection();
               if ( RcdFound145 == 1 )
               {
                  ScanKeyStart05146( ) ;
                  nGXsfl_146_idx = 1;
                  while ( RcdFound146 != 0 )
                  {
                     Z286UserGUID = A286UserGUID;
                     Z68UserAttId = A68UserAttId;
                     Z72UserAttMVId = A72UserAttMVId;
                     ZM05146( -31) ;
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
      /// Persists bcUser according to its mode and whether its key exists. A found row is updated
      /// or deleted. A missing row is inserted unless the mode demands an existing row, in which
      /// case an error is recorded. The resulting field values are written back to bcUser
      /// afterwards.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         // IsConfirmed 1 and nKeyPressed 1 set the state that GetKey05142 and the write paths run
         // under; Check uses 0 and 3 instead.
         IsConfirmed = 1;
         RowToVars142( bcUser, 0) ;
         nKeyPressed = 1;
         GetKey05142( ) ;
         // In INS mode, Insert05142 runs without consulting RcdFound142.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            Insert05142( ) ;
         }
         else
         {
            if ( RcdFound142 == 1 )
            {
               // A found row whose key differs from Z286UserGUID is rejected with
               // CandidateKeyNotFound, and the key is restored to its Z value so the written-back
               // object keeps the stored key.
               if ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 )
               {
                  A286UserGUID = Z286UserGUID;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  delete( ) ;
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  Update05142( ) ;
               }
            }
            else
            {
               // A key that was not found with mode DLT is an error, because there is no row to
               // delete.
               if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else
               {
                  // When the row is missing, UPD with a changed key reports DuplicatePrimaryKey
                  // and UPD with an unchanged key reports GXM_recdeleted. Any other mode falls
                  // through to an insert. For example, mode DLT with a found row deletes it, while
                  // mode DLT with a missing row errors.
                  if ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert05142( ) ;
                     }
                  }
                  else
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert05142( ) ;
                     }
                  }
               }
            }
         }
         AfterTrn( ) ;
         // The fields are written back to bcUser even when an error was recorded, so callers
         // should read Errors() rather than assume the object holds saved data.
         VarsToRow142( bcUser) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Runs the same mode and key decisions as Save but calls the insert_Check, update_Check or
      /// delete_Check methods instead of the writing ones. It then rolls back the User_BC data
      /// stores, so work done during the checks is not kept.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars142( bcUser, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey05142( ) ;
         if ( RcdFound142 == 1 )
         {
            // A found key in INS mode is a duplicate, so it is reported as DuplicatePrimaryKey
            // instead of being checked for insert.
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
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
            else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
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
            // When no row is found, a key that differs from Z286UserGUID is checked as an insert.
            // An unchanged key in UPD mode means the row is gone, which is reported as
            // GXM_recdeleted.
            if ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 )
            {
               Gx_mode = "INS";
               insert_Check( ) ;
            }
            else
            {
               if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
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
         // The rollback runs on every path, including after errors, before the fields are copied
         // back into bcUser.
         context.RollbackDataStores("User_BC");
         VarsToRow142( bcUser) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Collapses AnyError to 0 or 1. Any nonzero value, from any operation above, returns 1.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
         {
            return 0 ;
         }
         return 1 ;
      }

      public GeneXus.Application.msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// The mode is read from bcUser, not from the field, and the field is refreshed from it. A
      /// mode changed with SetMode is therefore visible here only because SetMode writes both.
      /// </summary>
      public string GetMode( )
      {
         Gx_mode = bcUser.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Keeps the field and bcUser's mode in step so later operations and GetMode agree.
      /// </summary>
      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcUser.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Attaches an SdtUser object. If sdt is a different object from bcUser, it replaces bcUser
      /// and an empty mode is defaulted to INS. Then, when sdtToBc is 1, VarsToRow142 is called
      /// with the new object; for any other value, RowToVars142 loads it with forceLoad 1,
      /// including the audit fields. If sdt is already bcUser, only the empty-mode default is
      /// applied.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcUser )
         {
            // The cast throws InvalidCastException when sdt is not an SdtUser.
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
      /// Reloads every field from bcUser, including the audit fields, because forceLoad is 1.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars142( bcUser, 1) ;
      }

      public SdtUser User_BC
      {
         get {
            return bcUser ;
         }

      }

      public override void webExecute( )
      {
         createObjects();
         initialize();
      }

      protected override void createObjects( )
      {
      }

      protected void Process( )
      {
      }

      /// <summary>
      /// Flushes output and closes cursors 1, 3 and 5. The connections are closed only when this
      /// object is the main program, so a caller that owns the connections keeps them open.
      /// </summary>
      public override void cleanup( )
      {
         base.flushBuffer();
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
         pr_default.close(3);
         pr_default.close(5);
      }

      /// <summary>
      /// IsConfirmed and nKeyPressed are set by Save (1, 1) and Check (0, 3) before GetKey05142
      /// runs.
      /// </summary>
      private short IsConfirmed ;
      /// <summary>
      /// Nonzero after any failed step of the current operation; each public operation resets it to
      /// 0 at its start.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      private short nIsMod_146 ;
      private short RcdFound146 ;
      private short nIsMod_145 ;
      private short RcdFound145 ;
      /// <summary>
      /// Set by the user key scan and tested against 0 and 1. RcdFound145 and RcdFound146 play the
      /// same role for the attribute and multivalue scans.
      /// </summary>
      private short RcdFound142 ;
      private short nRcdExists_145 ;
      private short nRcdExists_146 ;
      /// <summary>
      /// Holds the operation mode. The shown code sets and compares the values INS, UPD and DLT.
      /// </summary>
      private string Gx_mode ;
      /// <summary>
      /// Compared with A286UserGUID in Save and Check to detect a changed key.
      /// </summary>
      private string Z286UserGUID ;
      private string A286UserGUID ;
      private string Z437UserNameSpace ;
      private string A437UserNameSpace ;
      private string Z358UserAutTypeName ;
      private string A358UserAutTypeName ;
      private string Z51UserPwd ;
      private string A51UserPwd ;
      private string Z43UserFirstName ;
      private string A43UserFirstName ;
      private string Z44UserLastName ;
      private string A44UserLastName ;
      private string Z45UserGender ;
      private string A45UserGender ;
      private string Z513UserPhone ;
      private string A513UserPhone ;
      private string Z514UserAddress ;
      private string A514UserAddress ;
      private string Z515UserAddress2 ;
      private string A515UserAddress2 ;
      private string Z516UserCity ;
      private string A516UserCity ;
      private string Z517UserState ;
      private string A517UserState ;
      private string Z509UserPostCode ;
      private string A509UserPostCode ;
      private string Z518UserLng ;
      private string A518UserLng ;
      private string Z512UserTimeZone ;
      private string A512UserTimeZone ;
      private string Z54UserActKey ;
      private string A54UserActKey ;
      private string Z256UserRecPwdKey ;
      private string A256UserRecPwdKey ;
      private string Z1042UserDataReqCompleteKey ;
      private string A1042UserDataReqCompleteKey ;
      private string Z510CountryId ;
      private string A510CountryId ;
      private string Z68UserAttId ;
      private string A68UserAttId ;
      private string Z72UserAttMVId ;
      private string A72UserAttMVId ;
      private DateTime Z546UserBlkLastDate ;
      private DateTime A546UserBlkLastDate ;
      private DateTime Z55UserActDate ;
      private DateTime A55UserActDate ;
      private DateTime Z500UserRecPwdKeyExp ;
      private DateTime A500UserRecPwdKeyExp ;
      private DateTime Z52UserDateLastChgPwd ;
      private DateTime A52UserDateLastChgPwd ;
      private DateTime Z739UserDateLastAuth ;
      private DateTime A739UserDateLastAuth ;
      private DateTime Z940UserCreDate ;
      private DateTime A940UserCreDate ;
      private DateTime Z942UserUpdDate ;
      private DateTime A942UserUpdDate ;
      private DateTime Z46UserBirthday ;
      private DateTime A46UserBirthday ;
      private bool Z50UserNotRcvInf ;
      private bool A50UserNotRcvInf ;
      private bool Z59UserIsBlk ;
      private bool A59UserIsBlk ;
      private bool Z53UserIsAct ;
      private bool A53UserIsAct ;
      private bool Z57UserNotChgPwd ;
      private bool A57UserNotChgPwd ;
      private bool Z56UserChgPwdNexLog ;
      private bool A56UserChgPwdNexLog ;
      private bool Z58UserPwdNevExp ;
      private bool A58UserPwdNevExp ;
      private bool Z1041UserDataReqComplete ;
      private bool A1041UserDataReqComplete ;
      private bool Z1040UserIsDevice ;
      private bool A1040UserIsDevice ;
      private bool Z39UserIsDlt ;
      private bool A39UserIsDlt ;
      private bool Z70UserAttIsMV ;
      private bool A70UserAttIsMV ;
      private bool n941UserCreUser ;
      private bool n940UserCreDate ;
      private bool n52UserDateLastChgPwd ;
      private bool n943UserUpdUser ;
      private bool n42UserExtId ;
      private bool n43UserFirstName ;
      private bool n44UserLastName ;
      private bool n46UserBirthday ;
      private bool n1036UserURLImage ;
      private bool n1037UserURLProf ;
      private bool n513UserPhone ;
      private bool n514UserAddress ;
      private bool n515UserAddress2 ;
      private bool n516UserCity ;
      private bool n517UserState ;
      private bool n509UserPostCode ;
      private bool n518UserLng ;
      private bool n512UserTimeZone ;
      private bool n546UserBlkLastDate ;
      private bool n54UserActKey ;
      private bool n55UserActDate ;
      private bool n256UserRecPwdKey ;
      private bool n500UserRecPwdKeyExp ;
      private bool n739UserDateLastAuth ;
      private bool n1042UserDataReqCompleteKey ;
      private bool n942UserUpdDate ;
      private bool n510CountryId ;
      private bool n289UserPhoto ;
      /// <summary>
      /// Taken from UserIsBlk_Z in RowToVars142, and reset to A59UserIsBlk when Load or LoadKey
      /// finds the stored row.
      /// </summary>
      private bool O59UserIsBlk ;
      private bool n71UserAttVal ;
      private bool n73UserAttMVVal ;
      private string Z40UserName ;
      private string A40UserName ;
      private string Z941UserCreUser ;
      private string A941UserCreUser ;
      private string Z943UserUpdUser ;
      private string A943UserUpdUser ;
      private string Z42UserExtId ;
      private string A42UserExtId ;
      private string Z41UserEMail ;
      private string A41UserEMail ;
      private string Z1036UserURLImage ;
      private string A1036UserURLImage ;
      private string Z1037UserURLProf ;
      private string A1037UserURLProf ;
      private string Z724UserLogin ;
      private string A724UserLogin ;
      private string Z71UserAttVal ;
      private string A71UserAttVal ;
      private string Z73UserAttMVVal ;
      private string A73UserAttMVVal ;
      private string A289UserPhoto ;
      /// <summary>
      /// The object being loaded, checked and saved; it is replaced through SetSDT and exposed
      /// through the User_BC property.
      /// </summary>
      private SdtUser bcUser ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// BackMsgLst holds the caller's message list while LclMsgLst is the active one, and each
      /// public operation restores BackMsgLst on exit.
      /// </summary>
      private GeneXus.Application.msglist BackMsgLst;
      private GeneXus.Application.msglist LclMsgLst;
      /// <summary>
      /// One-based positions into the multivalue and attribute child collections during a load,
      /// reset to 1 before each scan.
      /// </summary>
      private short nGXsfl_146_idx ;
      private short nGXsfl_145_idx ;
   }

}
