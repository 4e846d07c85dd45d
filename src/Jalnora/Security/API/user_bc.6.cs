/*
 * Moves one user record and its nested attribute and multi-value rows between the SdtUser object
 * held in bcUser and this class's working fields, and runs load, save, insert, update,
 * insert-or-update and check operations on them. The RowToVars methods copy from an object into
 * the fields, and the VarsToRow methods copy the fields back. Load and LoadKey read the top-level
 * row, then every attribute row and, inside each, its multi-value rows, rebuilding bcUser's nested
 * collections as they go. Save, Insert, Update, InsertOrUpdate and Check copy bcUser into the
 * fields, pick an action from Gx_mode, the lookup result and a comparison of A286UserGUID with
 * Z286UserGUID, then copy the fields back. Each of these operations swaps context.GX_msglist for
 * LclMsgLst while it works and restores the caller's list at the end, so GetMessages and Errors
 * report on the last operation.
 */
using System;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Web;
using System.Data.SqlTypes;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Attributes;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Security;
using GeneXus.Xml;
using GeneXus.XML;
using GeneXus.Razor;
using GeneXus.Rest;

namespace Jalnora.Security.API {
   public partial class user_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Copies obj142 into the working fields: plain properties into the A-prefixed fields, _Z
      /// properties into the Z-prefixed fields and _N properties into the n-prefixed flags. With
      /// forceLoad 1 it also copies A943UserUpdUser, A942UserUpdDate, A941UserCreUser and
      /// A940UserCreDate. With any other value those four keep what they held, so Save, Insert,
      /// Update, InsertOrUpdate, Check and Load, which pass 0, never take them from the object,
      /// while SetSDT and ReloadFromSDT, which pass 1, do.
      /// </summary>
      public void RowToVars142( SdtUser obj142 ,
                                int forceLoad )
      {
         Gx_mode = obj142.gxTpr_Mode ;
         A40UserName = obj142.gxTpr_Username ;
         if ( forceLoad == 1 )
         {
            A943UserUpdUser = obj142.gxTpr_Userupduser ;
            n943UserUpdUser = false ;
         }
         A724UserLogin = obj142.gxTpr_Userlogin ;
         A437UserNameSpace = obj142.gxTpr_Usernamespace ;
         A358UserAutTypeName = obj142.gxTpr_Userauttypename ;
         A42UserExtId = obj142.gxTpr_Userextid ;
         n42UserExtId = false ;
         A41UserEMail = obj142.gxTpr_Useremail ;
         A51UserPwd = obj142.gxTpr_Userpwd ;
         A43UserFirstName = obj142.gxTpr_Userfirstname ;
         n43UserFirstName = false ;
         A44UserLastName = obj142.gxTpr_Userlastname ;
         n44UserLastName = false ;
         A46UserBirthday = obj142.gxTpr_Userbirthday ;
         n46UserBirthday = false ;
         A289UserPhoto = obj142.gxTpr_Userphoto ;
         n289UserPhoto = false ;
         A40000UserPhoto_GXI = obj142.gxTpr_Userphoto_gxi ;
         n40000UserPhoto_GXI = false ;
         A1036UserURLImage = obj142.gxTpr_Userurlimage ;
         n1036UserURLImage = false ;
         A1037UserURLProf = obj142.gxTpr_Userurlprof ;
         n1037UserURLProf = false ;
         A513UserPhone = obj142.gxTpr_Userphone ;
         n513UserPhone = false ;
         A514UserAddress = obj142.gxTpr_Useraddress ;
         n514UserAddress = false ;
         A515UserAddress2 = obj142.gxTpr_Useraddress2 ;
         n515UserAddress2 = false ;
         A516UserCity = obj142.gxTpr_Usercity ;
         n516UserCity = false ;
         A517UserState = obj142.gxTpr_Userstate ;
         n517UserState = false ;
         A510CountryId = obj142.gxTpr_Countryid ;
         n510CountryId = false ;
         A509UserPostCode = obj142.gxTpr_Userpostcode ;
         n509UserPostCode = false ;
         A518UserLng = obj142.gxTpr_Userlng ;
         n518UserLng = false ;
         A512UserTimeZone = obj142.gxTpr_Usertimezone ;
         n512UserTimeZone = false ;
         A546UserBlkLastDate = obj142.gxTpr_Userblklastdate ;
         n546UserBlkLastDate = false ;
         A54UserActKey = obj142.gxTpr_Useractkey ;
         n54UserActKey = false ;
         A55UserActDate = obj142.gxTpr_Useractdate ;
         n55UserActDate = false ;
         A256UserRecPwdKey = obj142.gxTpr_Userrecpwdkey ;
         n256UserRecPwdKey = false ;
         A500UserRecPwdKeyExp = obj142.gxTpr_Userrecpwdkeyexp ;
         n500UserRecPwdKeyExp = false ;
         A739UserDateLastAuth = obj142.gxTpr_Userdatelastauth ;
         n739UserDateLastAuth = false ;
         A1042UserDataReqCompleteKey = obj142.gxTpr_Userdatareqcompletekey ;
         n1042UserDataReqCompleteKey = false ;
         A1102UserPwdEncryption = obj142.gxTpr_Userpwdencryption ;
         n1102UserPwdEncryption = false ;
         if ( forceLoad == 1 )
         {
            A942UserUpdDate = obj142.gxTpr_Userupddate ;
            n942UserUpdDate = false ;
         }
         if ( forceLoad == 1 )
         {
            A941UserCreUser = obj142.gxTpr_Usercreuser ;
            n941UserCreUser = false ;
         }
         A45UserGender = obj142.gxTpr_Usergender ;
         A50UserNotRcvInf = obj142.gxTpr_Usernotrcvinf ;
         A59UserIsBlk = obj142.gxTpr_Userisblk ;
         A53UserIsAct = obj142.gxTpr_Userisact ;
         A57UserNotChgPwd = obj142.gxTpr_Usernotchgpwd ;
         A56UserChgPwdNexLog = obj142.gxTpr_Userchgpwdnexlog ;
         A58UserPwdNevExp = obj142.gxTpr_Userpwdnevexp ;
         A52UserDateLastChgPwd = obj142.gxTpr_Userdatelastchgpwd ;
         n52UserDateLastChgPwd = false ;
         A1041UserDataReqComplete = obj142.gxTpr_Userdatareqcomplete ;
         A1040UserIsDevice = obj142.gxTpr_Userisdevice ;
         A39UserIsDlt = obj142.gxTpr_Userisdlt ;
         if ( forceLoad == 1 )
         {
            A940UserCreDate = obj142.gxTpr_Usercredate ;
            n940UserCreDate = false ;
         }
         A286UserGUID = obj142.gxTpr_Userguid ;
         Z286UserGUID = obj142.gxTpr_Userguid_Z ;
         Z437UserNameSpace = obj142.gxTpr_Usernamespace_Z ;
         Z358UserAutTypeName = obj142.gxTpr_Userauttypename_Z ;
         Z40UserName = obj142.gxTpr_Username_Z ;
         Z724UserLogin = obj142.gxTpr_Userlogin_Z ;
         Z42UserExtId = obj142.gxTpr_Userextid_Z ;
         Z41UserEMail = obj142.gxTpr_Useremail_Z ;
         Z51UserPwd = obj142.gxTpr_Userpwd_Z ;
         Z43UserFirstName = obj142.gxTpr_Userfirstname_Z ;
         Z44UserLastName = obj142.gxTpr_Userlastname_Z ;
         Z46UserBirthday = obj142.gxTpr_Userbirthday_Z ;
         Z45UserGender = obj142.gxTpr_Usergender_Z ;
         Z1036UserURLImage = obj142.gxTpr_Userurlimage_Z ;
         Z1037UserURLProf = obj142.gxTpr_Userurlprof_Z ;
         Z513UserPhone = obj142.gxTpr_Userphone_Z ;
         Z514UserAddress = obj142.gxTpr_Useraddress_Z ;
         Z515UserAddress2 = obj142.gxTpr_Useraddress2_Z ;
         Z516UserCity = obj142.gxTpr_Usercity_Z ;
         Z517UserState = obj142.gxTpr_Userstate_Z ;
         Z510CountryId = obj142.gxTpr_Countryid_Z ;
         Z509UserPostCode = obj142.gxTpr_Userpostcode_Z ;
         Z518UserLng = obj142.gxTpr_Userlng_Z ;
         Z512UserTimeZone = obj142.gxTpr_Usertimezone_Z ;
         Z50UserNotRcvInf = obj142.gxTpr_Usernotrcvinf_Z ;
         Z59UserIsBlk = obj142.gxTpr_Userisblk_Z ;
         // O59UserIsBlk takes the same _Z value as Z59UserIsBlk here, while Load and LoadKey set
         // it from A59UserIsBlk once a row is found.
         O59UserIsBlk = obj142.gxTpr_Userisblk_Z ;
         Z546UserBlkLastDate = obj142.gxTpr_Userblklastdate_Z ;
         Z53UserIsAct = obj142.gxTpr_Userisact_Z ;
         Z54UserActKey = obj142.gxTpr_Useractkey_Z ;
         Z55UserActDate = obj142.gxTpr_Useractdate_Z ;
         Z57UserNotChgPwd = obj142.gxTpr_Usernotchgpwd_Z ;
         Z56UserChgPwdNexLog = obj142.gxTpr_Userchgpwdnexlog_Z ;
         Z58UserPwdNevExp = obj142.gxTpr_Userpwdnevexp_Z ;
         Z256UserRecPwdKey = obj142.gxTpr_Userrecpwdkey_Z ;
         Z500UserRecPwdKeyExp = obj142.gxTpr_Userrecpwdkeyexp_Z ;
         Z52UserDateLastChgPwd = obj142.gxTpr_Userdatelastchgpwd_Z ;
         Z739UserDateLastAuth = obj142.gxTpr_Userdatelastauth_Z ;
         Z1041UserDataReqComplete = obj142.gxTpr_Userdatareqcomplete_Z ;
         Z1042UserDataReqCompleteKey = obj142.gxTpr_Userdatareqcompletekey_Z ;
         Z1040UserIsDevice = obj142.gxTpr_Userisdevice_Z ;
         Z39UserIsDlt = obj142.gxTpr_Userisdlt_Z ;
         Z1102UserPwdEncryption = obj142.gxTpr_Userpwdencryption_Z ;
         Z940UserCreDate = obj142.gxTpr_Usercredate_Z ;
         Z941UserCreUser = obj142.gxTpr_Usercreuser_Z ;
         Z942UserUpdDate = obj142.gxTpr_Userupddate_Z ;
         Z943UserUpdUser = obj142.gxTpr_Userupduser_Z ;
         Z40000UserPhoto_GXI = obj142.gxTpr_Userphoto_gxi_Z ;
         // These assignments overwrite the false values set above, so the final n-prefixed flags
         // come from the object's _N properties. Convert.ToBoolean turns any nonzero value into
         // true, e.g. 1 gives true and 0 gives false. The four flags guarded by forceLoad are also
         // set here, whatever forceLoad is.
         n42UserExtId = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userextid_N));
         n43UserFirstName = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userfirstname_N));
         n44UserLastName = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userlastname_N));
         n46UserBirthday = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userbirthday_N));
         n289UserPhoto = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userphoto_N));
         n1036UserURLImage = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userurlimage_N));
         n1037UserURLProf = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userurlprof_N));
         n513UserPhone = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userphone_N));
         n514UserAddress = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Useraddress_N));
         n515UserAddress2 = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Useraddress2_N));
         n516UserCity = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Usercity_N));
         n517UserState = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userstate_N));
         n510CountryId = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Countryid_N));
         n509UserPostCode = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userpostcode_N));
         n518UserLng = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userlng_N));
         n512UserTimeZone = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Usertimezone_N));
         n546UserBlkLastDate = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userblklastdate_N));
         n54UserActKey = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Useractkey_N));
         n55UserActDate = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Useractdate_N));
         n256UserRecPwdKey = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userrecpwdkey_N));
         n500UserRecPwdKeyExp = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userrecpwdkeyexp_N));
         n52UserDateLastChgPwd = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userdatelastchgpwd_N));
         n739UserDateLastAuth = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userdatelastauth_N));
         n1042UserDataReqCompleteKey = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userdatareqcompletekey_N));
         n1102UserPwdEncryption = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userpwdencryption_N));
         n940UserCreDate = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Usercredate_N));
         n941UserCreUser = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Usercreuser_N));
         n942UserUpdDate = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userupddate_N));
         n943UserUpdUser = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userupduser_N));
         n40000UserPhoto_GXI = (bool)(System.Convert.ToBoolean(obj142.gxTpr_Userphoto_gxi_N));
         Gx_mode = obj142.gxTpr_Mode;
      }

      /// <summary>
      /// Reverse of RowToVars145 for one attribute row. Each bool n-prefixed flag becomes a short
      /// through Convert.ToInt16, so true is stored as 1 and false as 0. nIsMod_145 is passed on as
      /// the row's Modified value.
      /// </summary>
      public void VarsToRow145( SdtUser_Attribute obj145 )
      {
         obj145.gxTpr_Mode = Gx_mode;
         obj145.gxTpr_Userattid = A68UserAttId;
         obj145.gxTpr_Userattid_Z = Z68UserAttId;
         obj145.gxTpr_Useratttoken_Z = Z1123UserAttToken;
         obj145.gxTpr_Useratttoken_N = (short)(Convert.ToInt16(n1123UserAttToken));
         obj145.gxTpr_Useratttoken = A1123UserAttToken;
         obj145.gxTpr_Userattval = A71UserAttVal;
         obj145.gxTpr_Userattval_Z = Z71UserAttVal;
         obj145.gxTpr_Userattval_N = (short)(Convert.ToInt16(n71UserAttVal));
         obj145.gxTpr_Userattismv = A70UserAttIsMV;
         obj145.gxTpr_Userattismv_Z = Z70UserAttIsMV;
         obj145.gxTpr_Modified = nIsMod_145;
         return  ;
      }

      /// <summary>
      /// Sets only the key property from A68UserAttId and leaves every other property of obj145 as
      /// it was.
      /// </summary>
      public void KeyVarsToRow145( SdtUser_Attribute obj145 )
      {
         obj145.gxTpr_Userattid = A68UserAttId;
         return  ;
      }

      /// <summary>
      /// As in RowToVars142, n1123UserAttToken and n71UserAttVal are first set false and then
      /// replaced by the object's _N values. nIsMod_145 takes the object's Modified value, so
      /// VarsToRow145 hands the same state back.
      /// </summary>
      public void RowToVars145( SdtUser_Attribute obj145 ,
                                int forceLoad )
      {
         Gx_mode = obj145.gxTpr_Mode;
         A1123UserAttToken = obj145.gxTpr_Useratttoken;
         n1123UserAttToken = false;
         A71UserAttVal = obj145.gxTpr_Userattval;
         n71UserAttVal = false;
         A70UserAttIsMV = obj145.gxTpr_Userattismv;
         A68UserAttId = obj145.gxTpr_Userattid;
         Z68UserAttId = obj145.gxTpr_Userattid_Z;
         Z1123UserAttToken = obj145.gxTpr_Useratttoken_Z;
         n1123UserAttToken = (bool)(System.Convert.ToBoolean(obj145.gxTpr_Useratttoken_N));
         Z71UserAttVal = obj145.gxTpr_Userattval_Z;
         n71UserAttVal = (bool)(System.Convert.ToBoolean(obj145.gxTpr_Userattval_N));
         Z70UserAttIsMV = obj145.gxTpr_Userattismv_Z;
         nIsMod_145 = obj145.gxTpr_Modified;
      }

      /// <summary>
      /// Same pattern as VarsToRow145 for a multi-value row: mode, key, value with its _Z and _N
      /// companions, and nIsMod_146 as Modified.
      /// </summary>
      public void VarsToRow146( SdtUser_Attribute_MultiValue obj146 )
      {
         obj146.gxTpr_Mode = Gx_mode;
         obj146.gxTpr_Userattmvid = A72UserAttMVId;
         obj146.gxTpr_Userattmvid_Z = Z72UserAttMVId;
         obj146.gxTpr_Userattmvval_Z = Z73UserAttMVVal;
         obj146.gxTpr_Userattmvval_N = (short)(Convert.ToInt16(n73UserAttMVVal));
         obj146.gxTpr_Userattmvval = A73UserAttMVVal;
         obj146.gxTpr_Modified = nIsMod_146;
         return  ;
      }

      /// <summary>
      /// Copies only A72UserAttMVId into obj146.
      /// </summary>
      public void KeyVarsToRow146( SdtUser_Attribute_MultiValue obj146 )
      {
         obj146.gxTpr_Userattmvid = A72UserAttMVId;
         return  ;
      }

      /// <summary>
      /// Reverse of VarsToRow146. n73UserAttMVVal ends up as the object's _N value converted to
      /// bool, not the false set just before.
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
         n73UserAttMVVal = (bool)(System.Convert.ToBoolean(obj146.gxTpr_Userattmvval_N));
         nIsMod_146 = obj146.gxTpr_Modified;
      }

      /// <summary>
      /// Loads the user whose key is the first element of obj and rebuilds bcUser's nested
      /// collections from the rows read. If no top-level row is found, the nested loops are
      /// skipped, the mode stays INS, GXM_keynfound is added and AnyError becomes 1.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A286UserGUID = (string)getParm(obj,0);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         InitializeNonKey05142( ) ;
         ScanKeyStart05142( ) ;
         // The branch on RcdFound142 after the scan decides the mode: 0 gives INS, any other value
         // UPD.
         if ( RcdFound142 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
            // Aligning Z286UserGUID with the loaded key means a later SaveImpl or Check sees the
            // two as equal unless A286UserGUID is changed in between.
            Z286UserGUID = A286UserGUID;
            O59UserIsBlk = A59UserIsBlk;
         }
         ZM05142( -29) ;
         OnLoadActions05142( ) ;
         AddRow05142( ) ;
         // The attribute collection is emptied before the loop, so bcUser keeps no attribute rows
         // from before this load. It is emptied even when no user row was found.
         bcUser.gxTpr_Attribute.ClearCollection();
         if ( RcdFound142 == 1 )
         {
            ScanKeyStart05145( ) ;
            // nGXsfl_145_idx counts attribute rows from 1 and advances once per loop pass,
            // matching the position used in the Item call below.
            nGXsfl_145_idx = 1;
            while ( RcdFound145 != 0 )
            {
               // Each loaded row starts with its Z-prefixed keys equal to the current keys and
               // nIsMod_145 at 0, which VarsToRow145 passes on as the row's Modified value.
               Z286UserGUID = A286UserGUID;
               Z68UserAttId = A68UserAttId;
               ZM05145( -31) ;
               OnLoadActions05145( ) ;
               nRcdExists_145 = 1;
               nIsMod_145 = 0;
               AddRow05145( ) ;
               ((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)).gxTpr_Multivalue.ClearCollection();
               if ( RcdFound145 == 1 )
               {
                  ScanKeyStart05146( ) ;
                  // The inner index restarts at 1 for every attribute row, so multi-value
                  // positions count within one row only. Example: an attribute with three
                  // multi-value rows uses 1, 2 and 3, and the next attribute starts again at 1.
                  nGXsfl_146_idx = 1;
                  while ( RcdFound146 != 0 )
                  {
                     // All three key levels are copied into their Z-prefixed fields for each
                     // multi-value row.
                     Z286UserGUID = A286UserGUID;
                     Z68UserAttId = A68UserAttId;
                     Z72UserAttMVId = A72UserAttMVId;
                     ZM05146( -32) ;
                     OnLoadActions05146( ) ;
                     nRcdExists_146 = 1;
                     nIsMod_146 = 0;
                     AddRow05146( ) ;
                     nGXsfl_146_idx = (short)(nGXsfl_146_idx+1);
                     ScanKeyNext05146( ) ;
                  }
                  // Each inner scan is ended before the outer scan moves to the next attribute
                  // row.
                  ScanKeyEnd05146( ) ;
               }
               nGXsfl_145_idx = (short)(nGXsfl_145_idx+1);
               ScanKeyNext05145( ) ;
            }
            ScanKeyEnd05145( ) ;
         }
         // The top-level scan is ended whether or not a row was found.
         ScanKeyEnd05142( ) ;
         if ( RcdFound142 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         // Restores the caller's list. The messages collected meanwhile stay available through
         // GetMessages.
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Works like LoadKey, except that the key comes from bcUser through RowToVars142 with
      /// forceLoad 0 rather than from an argument. That call also copies every other field of
      /// bcUser in before the scan.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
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
         ZM05142( -29) ;
         OnLoadActions05142( ) ;
         AddRow05142( ) ;
         // Nested rows are rebuilt exactly as in LoadKey.
         bcUser.gxTpr_Attribute.ClearCollection();
         if ( RcdFound142 == 1 )
         {
            ScanKeyStart05145( ) ;
            nGXsfl_145_idx = 1;
            while ( RcdFound145 != 0 )
            {
               Z286UserGUID = A286UserGUID;
               Z68UserAttId = A68UserAttId;
               ZM05145( -31) ;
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
                     ZM05146( -32) ;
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
      /// Chooses insert, update or delete from Gx_mode after GetKey05142, from RcdFound142 and from
      /// whether A286UserGUID still equals Z286UserGUID. Example: mode UPD with no stored row and
      /// equal keys adds GXM_recdeleted and sets AnyError to 1, while mode UPD with no stored row
      /// and different keys adds GXM_getbeforeupd instead. AfterTrn runs at the end of every path.
      /// </summary>
      protected void SaveImpl( )
      {
         nKeyPressed = 1;
         GetKey05142( ) ;
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            Insert05142( ) ;
         }
         else
         {
            if ( RcdFound142 == 1 )
            {
               // A found row whose key differs from Z286UserGUID is rejected, and A286UserGUID is
               // set back to Z286UserGUID, so the fields no longer carry the changed key.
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
                  // Any mode other than INS or DLT reaching this point, for instance an empty
                  // string, is treated as an update.
                  Gx_mode = "UPD";
                  /* Update record */
                  Update05142( ) ;
               }
            }
            else
            {
               if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else
               {
                  // No stored row and a changed key: DLT was already rejected above, UPD is
                  // rejected here, and any other mode becomes an insert of the new key.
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
                     // No stored row and an unchanged key: UPD is reported as a deleted record,
                     // and any other mode is inserted.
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
      }

      /// <summary>
      /// Copies bcUser in with forceLoad 0, runs SaveImpl on the mode taken from it, then copies
      /// the resulting fields back into bcUser.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         /* Save parent SDT. */
         RowToVars142( bcUser, 0) ;
         SaveImpl( ) ;
         VarsToRow142( bcUser) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Forces mode INS whatever bcUser's mode was, and returns true only when AnyError is still 0
      /// afterwards. No GetKey05142 lookup is made first, unlike SaveImpl.
      /// </summary>
      public bool Insert( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         /* Save parent SDT. */
         RowToVars142( bcUser, 0) ;
         Gx_mode = "INS";
         Insert05142( ) ;
         AfterTrn( ) ;
         VarsToRow142( bcUser) ;
         context.GX_msglist = BackMsgLst;
         return AnyError == 0 ;
      }

      /// <summary>
      /// With mode UPD the usual SaveImpl path runs. Otherwise a fresh SdtUser is loaded by
      /// A286UserGUID, given bcUser through UpdateDirties and saved through its own transaction.
      /// This object then takes over that transaction's message list, error state and mode.
      /// </summary>
      protected void UpdateImpl( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
         {
            SaveImpl( ) ;
         }
         else
         {
            SdtUser auxBC = new SdtUser(context) ;
            auxBC.Load(A286UserGUID);
            auxBC.UpdateDirties(bcUser);
            auxBC.Save();
            IGxSilentTrn auxTrn = auxBC.getTransaction() ;
            // LclMsgLst is replaced, not merged, so GetMessages afterwards returns the helper
            // transaction's messages. Update still restores the caller's list when it finishes.
            LclMsgLst = (msglist)(auxTrn.GetMessages());
            AnyError = (short)(auxTrn.Errors());
            Gx_mode = auxTrn.GetMode();
            context.GX_msglist = LclMsgLst;
            AfterTrn( ) ;
         }
      }

      /// <summary>
      /// Returns true when AnyError is 0 after UpdateImpl, including an error value taken from the
      /// helper transaction.
      /// </summary>
      public bool Update( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars142( bcUser, 0) ;
         UpdateImpl( ) ;
         VarsToRow142( bcUser) ;
         context.GX_msglist = BackMsgLst;
         return AnyError == 0 ;
      }

      /// <summary>
      /// Tries an insert first and falls back to UpdateImpl. Example: if Insert05142 sets AnyError
      /// to 1, the messages are cleared and both the outcome and the return value come from
      /// UpdateImpl; if it leaves 0, AfterTrn runs and the call returns true.
      /// </summary>
      public bool InsertOrUpdate( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars142( bcUser, 0) ;
         Gx_mode = "INS";
         Insert05142( ) ;
         if ( AnyError == 1 )
         {
            AnyError = 0;
            // Messages from the failed insert are removed so that only the update's outcome is
            // reported.
            context.GX_msglist.removeAllItems();
            UpdateImpl( ) ;
         }
         else
         {
            AfterTrn( ) ;
         }
         VarsToRow142( bcUser) ;
         context.GX_msglist = BackMsgLst;
         return AnyError == 0 ;
      }

      /// <summary>
      /// Runs the insert_Check, update_Check or delete_Check step, chosen much as SaveImpl chooses
      /// its action, with nKeyPressed 3 and IsConfirmed 0. Example: mode INS with a stored row
      /// yields GXM_noupdate and AnyError 1 instead of an insert check.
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
            // With no stored row, a changed key is checked as an insert whatever the mode, DLT
            // included.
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
         // RollbackDataStores runs on every path, after errors and after passed checks alike, so
         // work done during the check is rolled back before the fields are copied into bcUser.
         context.RollbackDataStores( "user_bc", pr_default);
         VarsToRow142( bcUser) ;
         context.GX_msglist = BackMsgLst;
         return  ;
      }

      /// <summary>
      /// Reduces AnyError to 0 or 1: 0 stays 0, and any other value, e.g. 1, gives 1.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
         {
            return 0 ;
         }
         return 1 ;
      }

      public msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// Reads the mode from bcUser rather than from Gx_mode and stores it into Gx_mode as it
      /// returns. A mode set directly on the object is therefore what GetMode reports.
      /// </summary>
      public String GetMode( )
      {
         Gx_mode = bcUser.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Keeps Gx_mode and bcUser's mode equal.
      /// </summary>
      public void SetMode( String lMode )
      {
         Gx_mode = lMode;
         bcUser.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// An SDT other than the current one is adopted and synced in the direction given by sdtToBc.
      /// 1 copies the fields into the object through VarsToRow142, and any other value copies the
      /// object into the fields with forceLoad 1. In both branches an empty mode on bcUser is first
      /// set to INS. Passing the object already held syncs nothing.
      /// </summary>
      public void SetSDT( GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcUser )
         {
            // The cast requires sdt to be an SdtUser, and any other GxSilentTrnSdt type throws
            // InvalidCastException.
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
      /// Re-reads every field from bcUser, including the four that only forceLoad 1 copies.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars142( bcUser, 1) ;
      }

      /// <summary>
      /// The object every operation reads from and writes back to. SetSDT changes which object that
      /// is.
      /// </summary>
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
      /// Flushes the base buffer and closes the cursors named in CloseOpenCursors. Context
      /// connections are closed only when IsMain is true.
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

      /// <summary>
      /// Closes three cursors of pr_default by number.
      /// </summary>
      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
         pr_default.close(3);
         pr_default.close(5);
      }

   }

}
