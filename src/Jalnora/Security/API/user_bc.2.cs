/*
 * Loads, defaults, derives and checks a user record, and confirms its Attribute rows, using
 * numbered database cursors on pr_default. The methods share instance state: working values in
 * A-named fields, null flags in n-named fields, prior-value snapshots in Z-named fields, and the
 * mode string Gx_mode. A typical load starts in getEqualNoModal, which probes the key to set
 * Gx_mode to INS or UPD. It then calls getByPrimaryKey, which reads the row, snapshots it and runs
 * the load-time derivations. The check entry points all call CONFIRM_050. CheckExtendedTable05142
 * applies insert defaults, recomputes the derived login and block date, and records every rule
 * violation in GX_msglist while setting AnyError.
 */
using System;
using System.Data.Common;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Web.Security;
using GeneXus.SOAP;
using GeneXus.SOAP.Messages;
using GeneXus.SOAP.Details;
using GeneXus.Xml;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Security;
using System.Web.Security;
using System.Web;
using System.Web.Services;
using GeneXus.Web.GXWebUpload;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
   /// <summary>
   /// user_bc
   /// </summary>
   /// 
   public partial class user_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Walks the Attribute collection of bcUser and confirms each row as an insert, update or
      /// delete. Gx_mode is shared with the parent record, and AnyError is never reset here, so one
      /// failing row leaves the error set for every later row and for the caller.
      /// </summary>
      protected void CONFIRM_05145( )
      {
         nGXsfl_145_idx = 0;
         // The loop body never advances nGXsfl_145_idx in its own statements, so the loop can only
         // end when a called method such as ReadRow05145 moves the index past Count.
         while ( nGXsfl_145_idx < ((System.Collections.Generic.List<SdtUser_Attribute>) bcUser.gxTpr_Attribute).Count )
         {
            ReadRow05145( ) ;
            // When no mode is set and the parent is not deleting, the row's mode comes from
            // RcdFound145: no stored row means INS, otherwise UPD.
            if ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 )
            {
               if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
               {
                  if ( RcdFound145 == 0 )
                  {
                     Gx_mode = "INS";
                  }
                  else
                  {
                     Gx_mode = "UPD";
                  }
               }
            }
            // A row is processed when it is not an insert or when its modified flag is set. An
            // unmodified row in INS mode is skipped entirely, including the write-back at the end.
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_145 != 0 ) )
            {
               // The branches below test RcdFound145, which is read right after this key lookup.
               GetKey05145( ) ;
               if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 ) )
               {
                  // An insert goes ahead only when no stored row has the same key. It runs the row
                  // checks, closes their cursors, then confirms the nested level.
                  if ( RcdFound145 == 0 )
                  {
                     Gx_mode = "INS";
                     BeforeValidate05145( ) ;
                     if ( AnyError == 0 )
                     {
                        CheckExtendedTable05145( ) ;
                        if ( AnyError == 0 )
                        {
                        }
                        CloseExtendedTableCursors05145( ) ;
                        if ( AnyError == 0 )
                        {
                           // Gx_mode is saved before CONFIRM_05146 because the nested confirmation
                           // works on the same shared mode field. The mode is restored whether or
                           // not that call reports an error, and IsConfirmed is set only when it
                           // succeeds.
                           sMode145 = Gx_mode;
                           CONFIRM_05146( ) ;
                           if ( AnyError == 0 )
                           {
                              /* Restore parent mode. */
                              Gx_mode = sMode145;
                              IsConfirmed = 1;
                           }
                           /* Restore parent mode. */
                           Gx_mode = sMode145;
                        }
                     }
                  }
                  else
                  {
                     // Inserting a key that already exists is reported as a duplicate primary key,
                     // and the row gets no further checks.
                     GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
               }
               else
               {
                  if ( RcdFound145 != 0 )
                  {
                     // Deleting an existing row first reloads it in full, so that the delete
                     // controls see the stored values rather than the incoming ones.
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                     {
                        Gx_mode = "DLT";
                        getByPrimaryKey05145( ) ;
                        Load05145( ) ;
                        BeforeValidate05145( ) ;
                        if ( AnyError == 0 )
                        {
                           OnDeleteControls05145( ) ;
                        }
                     }
                     else
                     {
                        // An existing row that was not modified is left alone. Only modified rows
                        // run validation and the nested confirmation in UPD mode.
                        if ( nIsMod_145 != 0 )
                        {
                           Gx_mode = "UPD";
                           BeforeValidate05145( ) ;
                           if ( AnyError == 0 )
                           {
                              CheckExtendedTable05145( ) ;
                              if ( AnyError == 0 )
                              {
                              }
                              CloseExtendedTableCursors05145( ) ;
                              if ( AnyError == 0 )
                              {
                                 sMode145 = Gx_mode;
                                 CONFIRM_05146( ) ;
                                 if ( AnyError == 0 )
                                 {
                                    /* Restore parent mode. */
                                    Gx_mode = sMode145;
                                    IsConfirmed = 1;
                                 }
                                 /* Restore parent mode. */
                                 Gx_mode = sMode145;
                              }
                           }
                        }
                     }
                  }
                  else
                  {
                     // A stored row that is missing is an error for updates. A delete of a row
                     // that no longer exists is accepted silently.
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               // Copies the current working values back into the collection item at the present
               // index, so the item reflects any mode or derived values set above.
               VarsToRow145( ((SdtUser_Attribute)((GeneXus.Utils.GXBaseCollection<SdtUser_Attribute>)bcUser.gxTpr_Attribute).Item(nGXsfl_145_idx))) ;
            }
         }
      }

      protected void E11052( )
      {
      }

      /// <summary>
      /// Copies the working A fields into their Z snapshot fields, and GX_JID selects which group
      /// is copied. Zero copies both the group for 29 and the one for 30. The group for -29 adds
      /// the key, the photo and its companion field, but leaves out the login.
      /// </summary>
      protected void ZM05142( short GX_JID )
      {
         if ( ( GX_JID == 29 ) || ( GX_JID == 0 ) )
         {
            Z40UserName = A40UserName;
            Z941UserCreUser = A941UserCreUser;
            Z943UserUpdUser = A943UserUpdUser;
            Z437UserNameSpace = A437UserNameSpace;
            Z358UserAutTypeName = A358UserAutTypeName;
            Z42UserExtId = A42UserExtId;
            Z41UserEMail = A41UserEMail;
            Z51UserPwd = A51UserPwd;
            Z43UserFirstName = A43UserFirstName;
            Z44UserLastName = A44UserLastName;
            Z46UserBirthday = A46UserBirthday;
            Z45UserGender = A45UserGender;
            Z1036UserURLImage = A1036UserURLImage;
            Z1037UserURLProf = A1037UserURLProf;
            Z513UserPhone = A513UserPhone;
            Z514UserAddress = A514UserAddress;
            Z515UserAddress2 = A515UserAddress2;
            Z516UserCity = A516UserCity;
            Z517UserState = A517UserState;
            Z509UserPostCode = A509UserPostCode;
            Z518UserLng = A518UserLng;
            Z512UserTimeZone = A512UserTimeZone;
            Z50UserNotRcvInf = A50UserNotRcvInf;
            Z59UserIsBlk = A59UserIsBlk;
            Z546UserBlkLastDate = A546UserBlkLastDate;
            Z53UserIsAct = A53UserIsAct;
            Z54UserActKey = A54UserActKey;
            Z55UserActDate = A55UserActDate;
            Z57UserNotChgPwd = A57UserNotChgPwd;
            Z56UserChgPwdNexLog = A56UserChgPwdNexLog;
            Z58UserPwdNevExp = A58UserPwdNevExp;
            Z256UserRecPwdKey = A256UserRecPwdKey;
            Z500UserRecPwdKeyExp = A500UserRecPwdKeyExp;
            Z52UserDateLastChgPwd = A52UserDateLastChgPwd;
            Z739UserDateLastAuth = A739UserDateLastAuth;
            Z1041UserDataReqComplete = A1041UserDataReqComplete;
            Z1042UserDataReqCompleteKey = A1042UserDataReqCompleteKey;
            Z1040UserIsDevice = A1040UserIsDevice;
            Z39UserIsDlt = A39UserIsDlt;
            Z1102UserPwdEncryption = A1102UserPwdEncryption;
            Z940UserCreDate = A940UserCreDate;
            Z942UserUpdDate = A942UserUpdDate;
            Z510CountryId = A510CountryId;
            Z724UserLogin = A724UserLogin;
         }
         // The group for 30 copies only the derived login, which is also part of the groups for 29
         // and 0.
         if ( ( GX_JID == 30 ) || ( GX_JID == 0 ) )
         {
            Z724UserLogin = A724UserLogin;
         }
         if ( GX_JID == -29 )
         {
            Z286UserGUID = A286UserGUID;
            Z40UserName = A40UserName;
            Z941UserCreUser = A941UserCreUser;
            Z943UserUpdUser = A943UserUpdUser;
            Z437UserNameSpace = A437UserNameSpace;
            Z358UserAutTypeName = A358UserAutTypeName;
            Z42UserExtId = A42UserExtId;
            Z41UserEMail = A41UserEMail;
            Z51UserPwd = A51UserPwd;
            Z43UserFirstName = A43UserFirstName;
            Z44UserLastName = A44UserLastName;
            Z46UserBirthday = A46UserBirthday;
            Z45UserGender = A45UserGender;
            Z289UserPhoto = A289UserPhoto;
            Z40000UserPhoto_GXI = A40000UserPhoto_GXI;
            Z1036UserURLImage = A1036UserURLImage;
            Z1037UserURLProf = A1037UserURLProf;
            Z513UserPhone = A513UserPhone;
            Z514UserAddress = A514UserAddress;
            Z515UserAddress2 = A515UserAddress2;
            Z516UserCity = A516UserCity;
            Z517UserState = A517UserState;
            Z509UserPostCode = A509UserPostCode;
            Z518UserLng = A518UserLng;
            Z512UserTimeZone = A512UserTimeZone;
            Z50UserNotRcvInf = A50UserNotRcvInf;
            Z59UserIsBlk = A59UserIsBlk;
            Z546UserBlkLastDate = A546UserBlkLastDate;
            Z53UserIsAct = A53UserIsAct;
            Z54UserActKey = A54UserActKey;
            Z55UserActDate = A55UserActDate;
            Z57UserNotChgPwd = A57UserNotChgPwd;
            Z56UserChgPwdNexLog = A56UserChgPwdNexLog;
            Z58UserPwdNevExp = A58UserPwdNevExp;
            Z256UserRecPwdKey = A256UserRecPwdKey;
            Z500UserRecPwdKeyExp = A500UserRecPwdKeyExp;
            Z52UserDateLastChgPwd = A52UserDateLastChgPwd;
            Z739UserDateLastAuth = A739UserDateLastAuth;
            Z1041UserDataReqComplete = A1041UserDataReqComplete;
            Z1042UserDataReqCompleteKey = A1042UserDataReqCompleteKey;
            Z1040UserIsDevice = A1040UserIsDevice;
            Z39UserIsDlt = A39UserIsDlt;
            Z1102UserPwdEncryption = A1102UserPwdEncryption;
            Z940UserCreDate = A940UserCreDate;
            Z942UserUpdDate = A942UserUpdDate;
            Z510CountryId = A510CountryId;
         }
      }

      /// <summary>
      /// Clears Gx_BScreen, which every default in standaloneModal requires to be zero before it
      /// applies.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Sets up per-mode values: the current time, the logged-in user's GUID, and the insert
      /// defaults for fields still at their empty value. In DSP mode none of this runs, so AV25Now
      /// and AV27UserGUIDLoged keep whatever they held before.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "DSP") != 0 )
         {
            AV25Now = DateTimeUtil.Now( context);
         }
         if ( StringUtil.StrCmp(Gx_mode, "DSP") != 0 )
         {
            // GXt_char1 carries the out parameter, and its value is then copied into the field.
            GXt_char1 = AV27UserGUIDLoged;
            new getuserguidloged(context ).execute( out  GXt_char1) ;
            AV27UserGUIDLoged = GXt_char1;
         }
         // Each insert default fills a field only while it is blank or at its type's default, so
         // values supplied by the caller are kept. Clearing the n flag marks the value as
         // non-null.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A941UserCreUser)) && ( Gx_BScreen == 0 ) )
         {
            A941UserCreUser = AV27UserGUIDLoged;
            n941UserCreUser = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (false==A1040UserIsDevice) && ( Gx_BScreen == 0 ) )
         {
            A1040UserIsDevice = false;
         }
         // This is the only boolean default here that changes the value: a false
         // data-request-complete flag becomes true on insert.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (false==A1041UserDataReqComplete) && ( Gx_BScreen == 0 ) )
         {
            A1041UserDataReqComplete = true;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (false==A53UserIsAct) && ( Gx_BScreen == 0 ) )
         {
            A53UserIsAct = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (false==A50UserNotRcvInf) && ( Gx_BScreen == 0 ) )
         {
            A50UserNotRcvInf = false;
         }
         // The creation date takes AV25Now, which was captured above because INS is not DSP. It is
         // therefore the same instant used for the password-change date below.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A940UserCreDate) && ( Gx_BScreen == 0 ) )
         {
            A940UserCreDate = AV25Now;
            n940UserCreDate = false;
         }
         // A blank GUID key is replaced by a freshly generated one, so an inserted user always has
         // a key before the checks run.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A286UserGUID)) && ( Gx_BScreen == 0 ) )
         {
            GXt_char1 = A286UserGUID;
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            A286UserGUID = GXt_char1;
         }
         // A blank gender defaults to "N", one of the three values CheckExtendedTable05142
         // accepts.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A45UserGender)) && ( Gx_BScreen == 0 ) )
         {
            A45UserGender = "N";
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (false==A59UserIsBlk) && ( Gx_BScreen == 0 ) )
         {
            A59UserIsBlk = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (false==A39UserIsDlt) && ( Gx_BScreen == 0 ) )
         {
            A39UserIsDlt = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (false==A57UserNotChgPwd) && ( Gx_BScreen == 0 ) )
         {
            A57UserNotChgPwd = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (false==A56UserChgPwdNexLog) && ( Gx_BScreen == 0 ) )
         {
            A56UserChgPwdNexLog = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (false==A58UserPwdNevExp) && ( Gx_BScreen == 0 ) )
         {
            A58UserPwdNevExp = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A52UserDateLastChgPwd) && ( Gx_BScreen == 0 ) )
         {
            A52UserDateLastChgPwd = AV25Now;
            n52UserDateLastChgPwd = false;
         }
      }

      /// <summary>
      /// Reads the full user row for A286UserGUID through cursor 7, copying each column into its A
      /// field and n null flag. It then takes a -29 snapshot of the loaded values.
      /// </summary>
      protected void Load05142( )
      {
         /* Using cursor BC00059 */
         pr_default.execute(7, new Object[] {A286UserGUID});
         // A status of 101 is treated as no row. In that case the fields and RcdFound142 are left
         // as they were.
         if ( (pr_default.getStatus(7) != 101) )
         {
            RcdFound142 = 1;
            A40UserName = BC00059_A40UserName[0];
            A941UserCreUser = BC00059_A941UserCreUser[0];
            n941UserCreUser = BC00059_n941UserCreUser[0];
            A943UserUpdUser = BC00059_A943UserUpdUser[0];
            n943UserUpdUser = BC00059_n943UserUpdUser[0];
            A437UserNameSpace = BC00059_A437UserNameSpace[0];
            A358UserAutTypeName = BC00059_A358UserAutTypeName[0];
            A42UserExtId = BC00059_A42UserExtId[0];
            n42UserExtId = BC00059_n42UserExtId[0];
            A41UserEMail = BC00059_A41UserEMail[0];
            A51UserPwd = BC00059_A51UserPwd[0];
            A43UserFirstName = BC00059_A43UserFirstName[0];
            n43UserFirstName = BC00059_n43UserFirstName[0];
            A44UserLastName = BC00059_A44UserLastName[0];
            n44UserLastName = BC00059_n44UserLastName[0];
            A46UserBirthday = BC00059_A46UserBirthday[0];
            n46UserBirthday = BC00059_n46UserBirthday[0];
            A45UserGender = BC00059_A45UserGender[0];
            A40000UserPhoto_GXI = BC00059_A40000UserPhoto_GXI[0];
            n40000UserPhoto_GXI = BC00059_n40000UserPhoto_GXI[0];
            A1036UserURLImage = BC00059_A1036UserURLImage[0];
            n1036UserURLImage = BC00059_n1036UserURLImage[0];
            A1037UserURLProf = BC00059_A1037UserURLProf[0];
            n1037UserURLProf = BC00059_n1037UserURLProf[0];
            A513UserPhone = BC00059_A513UserPhone[0];
            n513UserPhone = BC00059_n513UserPhone[0];
            A514UserAddress = BC00059_A514UserAddress[0];
            n514UserAddress = BC00059_n514UserAddress[0];
            A515UserAddress2 = BC00059_A515UserAddress2[0];
            n515UserAddress2 = BC00059_n515UserAddress2[0];
            A516UserCity = BC00059_A516UserCity[0];
            n516UserCity = BC00059_n516UserCity[0];
            A517UserState = BC00059_A517UserState[0];
            n517UserState = BC00059_n517UserState[0];
            A509UserPostCode = BC00059_A509UserPostCode[0];
            n509UserPostCode = BC00059_n509UserPostCode[0];
            A518UserLng = BC00059_A518UserLng[0];
            n518UserLng = BC00059_n518UserLng[0];
            A512UserTimeZone = BC00059_A512UserTimeZone[0];
            n512UserTimeZone = BC00059_n512UserTimeZone[0];
            A50UserNotRcvInf = BC00059_A50UserNotRcvInf[0];
            A59UserIsBlk = BC00059_A59UserIsBlk[0];
            A546UserBlkLastDate = BC00059_A546UserBlkLastDate[0];
            n546UserBlkLastDate = BC00059_n546UserBlkLastDate[0];
            A53UserIsAct = BC00059_A53UserIsAct[0];
            A54UserActKey = BC00059_A54UserActKey[0];
            n54UserActKey = BC00059_n54UserActKey[0];
            A55UserActDate = BC00059_A55UserActDate[0];
            n55UserActDate = BC00059_n55UserActDate[0];
            A57UserNotChgPwd = BC00059_A57UserNotChgPwd[0];
            A56UserChgPwdNexLog = BC00059_A56UserChgPwdNexLog[0];
            A58UserPwdNevExp = BC00059_A58UserPwdNevExp[0];
            A256UserRecPwdKey = BC00059_A256UserRecPwdKey[0];
            n256UserRecPwdKey = BC00059_n256UserRecPwdKey[0];
            A500UserRecPwdKeyExp = BC00059_A500UserRecPwdKeyExp[0];
            n500UserRecPwdKeyExp = BC00059_n500UserRecPwdKeyExp[0];
            A52UserDateLastChgPwd = BC00059_A52UserDateLastChgPwd[0];
            n52UserDateLastChgPwd = BC00059_n52UserDateLastChgPwd[0];
            A739UserDateLastAuth = BC00059_A739UserDateLastAuth[0];
            n739UserDateLastAuth = BC00059_n739UserDateLastAuth[0];
            A1041UserDataReqComplete = BC00059_A1041UserDataReqComplete[0];
            A1042UserDataReqCompleteKey = BC00059_A1042UserDataReqCompleteKey[0];
            n1042UserDataReqCompleteKey = BC00059_n1042UserDataReqCompleteKey[0];
            A1040UserIsDevice = BC00059_A1040UserIsDevice[0];
            A39UserIsDlt = BC00059_A39UserIsDlt[0];
            A1102UserPwdEncryption = BC00059_A1102UserPwdEncryption[0];
            n1102UserPwdEncryption = BC00059_n1102UserPwdEncryption[0];
            A940UserCreDate = BC00059_A940UserCreDate[0];
            n940UserCreDate = BC00059_n940UserCreDate[0];
            A942UserUpdDate = BC00059_A942UserUpdDate[0];
            n942UserUpdDate = BC00059_n942UserUpdDate[0];
            A510CountryId = BC00059_A510CountryId[0];
            n510CountryId = BC00059_n510CountryId[0];
            A289UserPhoto = BC00059_A289UserPhoto[0];
            n289UserPhoto = BC00059_n289UserPhoto[0];
            ZM05142( -29) ;
         }
         // The cursor is closed and the load-time derivations run whether or not a row was read.
         pr_default.close(7);
         OnLoadActions05142( ) ;
      }

      /// <summary>
      /// Derives the login from its three parts, each trimmed and lower-cased. For example,
      /// namespace " Corp ", type "Local" and name " Ann " give "corp\local\ann". The name field
      /// itself is normalized first.
      /// </summary>
      protected void OnLoadActions05142( )
      {
         A40UserName = StringUtil.Trim( StringUtil.Lower( A40UserName));
         A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace))+"\\"+StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName))+"\\"+StringUtil.Trim( A40UserName);
         // The block date is stamped with AV25Now when an insert arrives already blocked. On other
         // modes it is stamped only when the flag turns from false to true against O59UserIsBlk,
         // the value read from the database.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && A59UserIsBlk )
         {
            A546UserBlkLastDate = AV25Now;
            n546UserBlkLastDate = false;
         }
         else
         {
            if ( ( O59UserIsBlk != A59UserIsBlk ) && A59UserIsBlk && ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
            {
               A546UserBlkLastDate = AV25Now;
               n546UserBlkLastDate = false;
            }
         }
      }

      /// <summary>
      /// Runs the field-level rules after standaloneModal has applied insert defaults. Failures do
      /// not stop the method: each one adds its message and sets AnyError, so one call reports all
      /// problems together.
      /// </summary>
      protected void CheckExtendedTable05142( )
      {
         standaloneModal( ) ;
         // The required values are checked on their current in-memory strings.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A437UserNameSpace)) )
         {
            GX_msglist.addItem(gxdomaingamerrormessages.getDescription(context,(long)(46)), 1, "");
            AnyError = 1;
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A358UserAutTypeName)) )
         {
            GX_msglist.addItem(gxdomaingamerrormessages.getDescription(context,(long)(35)), 1, "");
            AnyError = 1;
         }
         // The name is normalized before its emptiness test, so a name made only of spaces fails.
         // The login is rebuilt from the normalized parts.
         A40UserName = StringUtil.Trim( StringUtil.Lower( A40UserName));
         A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace))+"\\"+StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName))+"\\"+StringUtil.Trim( A40UserName);
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A40UserName)) )
         {
            GX_msglist.addItem(gxdomaingamerrormessages.getDescription(context,(long)(118)), 1, "");
            AnyError = 1;
         }
         // Gender must be exactly "F", "M" or "N". Any other value, including a blank one that was
         // not defaulted, is out of range.
         if ( ! (( StringUtil.StrCmp(A45UserGender, "F") == 0 ) || ( StringUtil.StrCmp(A45UserGender, "M") == 0 ) || ( StringUtil.StrCmp(A45UserGender, "N") == 0 )) )
         {
            GX_msglist.addItem(StringUtil.Format(context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "User Gender", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
            AnyError = 1;
         }
         /* Using cursor BC00056 */
         pr_default.execute(6, new Object[] {n510CountryId, A510CountryId});
         // A missing Country row is an error only when a country id was given. A blank id passes
         // this foreign-key check.
         if ( (pr_default.getStatus(6) == 101) )
         {
            if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A510CountryId)) ) )
            {
               GX_msglist.addItem(StringUtil.Format(context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Country", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "COUNTRYID");
               AnyError = 1;
            }
         }
         pr_default.close(6);
         // The password-encryption code must be one of the three listed values or blank.
         if ( ! ( ( StringUtil.StrCmp(A1102UserPwdEncryption, "g20") == 0 ) || ( StringUtil.StrCmp(A1102UserPwdEncryption, "sh5") == 0 ) || ( StringUtil.StrCmp(A1102UserPwdEncryption, "rs2") == 0 ) || String.IsNullOrEmpty(StringUtil.RTrim( A1102UserPwdEncryption)) ) )
         {
            GX_msglist.addItem(StringUtil.Format(context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "User Pwd Encryption", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
            AnyError = 1;
         }
         // Repeats the block-date rule from OnLoadActions05142, so the date is also correct when
         // the record is checked without being reloaded.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && A59UserIsBlk )
         {
            A546UserBlkLastDate = AV25Now;
            n546UserBlkLastDate = false;
         }
         else
         {
            if ( ( O59UserIsBlk != A59UserIsBlk ) && A59UserIsBlk && ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
            {
               A546UserBlkLastDate = AV25Now;
               n546UserBlkLastDate = false;
            }
         }
      }

      /// <summary>
      /// Closes the country cursor used by CheckExtendedTable05142. CONFIRM_05145 calls the
      /// row-level counterpart of this after each row check.
      /// </summary>
      protected void CloseExtendedTableCursors05142( )
      {
         pr_default.close(6);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Probes only for the existence of the key. It sets RcdFound142 to 1 or 0 without loading
      /// any field.
      /// </summary>
      protected void GetKey05142( )
      {
         /* Using cursor BC00058 */
         pr_default.execute(8, new Object[] {A286UserGUID});
         if ( (pr_default.getStatus(8) != 101) )
         {
            RcdFound142 = 1;
         }
         else
         {
            RcdFound142 = 0;
         }
         pr_default.close(8);
      }

      /// <summary>
      /// Loads the record by key into the working fields. If the key is not found, or the load
      /// reports an error, RcdFound142 ends as 0 and the non-key fields are reinitialized.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC00057 */
         pr_default.execute(5, new Object[] {A286UserGUID});
         if ( (pr_default.getStatus(5) != 101) )
         {
            // The 29 snapshot is taken before the new values are copied in, so at this point it
            // holds the in-memory values. Load05142 later overwrites the snapshot with the stored
            // ones.
            ZM05142( 29) ;
            RcdFound142 = 1;
            A286UserGUID = BC00057_A286UserGUID[0];
            A40UserName = BC00057_A40UserName[0];
            A941UserCreUser = BC00057_A941UserCreUser[0];
            n941UserCreUser = BC00057_n941UserCreUser[0];
            A943UserUpdUser = BC00057_A943UserUpdUser[0];
            n943UserUpdUser = BC00057_n943UserUpdUser[0];
            A437UserNameSpace = BC00057_A437UserNameSpace[0];
            A358UserAutTypeName = BC00057_A358UserAutTypeName[0];
            A42UserExtId = BC00057_A42UserExtId[0];
            n42UserExtId = BC00057_n42UserExtId[0];
            A41UserEMail = BC00057_A41UserEMail[0];
            A51UserPwd = BC00057_A51UserPwd[0];
            A43UserFirstName = BC00057_A43UserFirstName[0];
            n43UserFirstName = BC00057_n43UserFirstName[0];
            A44UserLastName = BC00057_A44UserLastName[0];
            n44UserLastName = BC00057_n44UserLastName[0];
            A46UserBirthday = BC00057_A46UserBirthday[0];
            n46UserBirthday = BC00057_n46UserBirthday[0];
            A45UserGender = BC00057_A45UserGender[0];
            A40000UserPhoto_GXI = BC00057_A40000UserPhoto_GXI[0];
            n40000UserPhoto_GXI = BC00057_n40000UserPhoto_GXI[0];
            A1036UserURLImage = BC00057_A1036UserURLImage[0];
            n1036UserURLImage = BC00057_n1036UserURLImage[0];
            A1037UserURLProf = BC00057_A1037UserURLProf[0];
            n1037UserURLProf = BC00057_n1037UserURLProf[0];
            A513UserPhone = BC00057_A513UserPhone[0];
            n513UserPhone = BC00057_n513UserPhone[0];
            A514UserAddress = BC00057_A514UserAddress[0];
            n514UserAddress = BC00057_n514UserAddress[0];
            A515UserAddress2 = BC00057_A515UserAddress2[0];
            n515UserAddress2 = BC00057_n515UserAddress2[0];
            A516UserCity = BC00057_A516UserCity[0];
            n516UserCity = BC00057_n516UserCity[0];
            A517UserState = BC00057_A517UserState[0];
            n517UserState = BC00057_n517UserState[0];
            A509UserPostCode = BC00057_A509UserPostCode[0];
            n509UserPostCode = BC00057_n509UserPostCode[0];
            A518UserLng = BC00057_A518UserLng[0];
            n518UserLng = BC00057_n518UserLng[0];
            A512UserTimeZone = BC00057_A512UserTimeZone[0];
            n512UserTimeZone = BC00057_n512UserTimeZone[0];
            A50UserNotRcvInf = BC00057_A50UserNotRcvInf[0];
            A59UserIsBlk = BC00057_A59UserIsBlk[0];
            A546UserBlkLastDate = BC00057_A546UserBlkLastDate[0];
            n546UserBlkLastDate = BC00057_n546UserBlkLastDate[0];
            A53UserIsAct = BC00057_A53UserIsAct[0];
            A54UserActKey = BC00057_A54UserActKey[0];
            n54UserActKey = BC00057_n54UserActKey[0];
            A55UserActDate = BC00057_A55UserActDate[0];
            n55UserActDate = BC00057_n55UserActDate[0];
            A57UserNotChgPwd = BC00057_A57UserNotChgPwd[0];
            A56UserChgPwdNexLog = BC00057_A56UserChgPwdNexLog[0];
            A58UserPwdNevExp = BC00057_A58UserPwdNevExp[0];
            A256UserRecPwdKey = BC00057_A256UserRecPwdKey[0];
            n256UserRecPwdKey = BC00057_n256UserRecPwdKey[0];
            A500UserRecPwdKeyExp = BC00057_A500UserRecPwdKeyExp[0];
            n500UserRecPwdKeyExp = BC00057_n500UserRecPwdKeyExp[0];
            A52UserDateLastChgPwd = BC00057_A52UserDateLastChgPwd[0];
            n52UserDateLastChgPwd = BC00057_n52UserDateLastChgPwd[0];
            A739UserDateLastAuth = BC00057_A739UserDateLastAuth[0];
            n739UserDateLastAuth = BC00057_n739UserDateLastAuth[0];
            A1041UserDataReqComplete = BC00057_A1041UserDataReqComplete[0];
            A1042UserDataReqCompleteKey = BC00057_A1042UserDataReqCompleteKey[0];
            n1042UserDataReqCompleteKey = BC00057_n1042UserDataReqCompleteKey[0];
            A1040UserIsDevice = BC00057_A1040UserIsDevice[0];
            A39UserIsDlt = BC00057_A39UserIsDlt[0];
            A1102UserPwdEncryption = BC00057_A1102UserPwdEncryption[0];
            n1102UserPwdEncryption = BC00057_n1102UserPwdEncryption[0];
            A940UserCreDate = BC00057_A940UserCreDate[0];
            n940UserCreDate = BC00057_n940UserCreDate[0];
            A942UserUpdDate = BC00057_A942UserUpdDate[0];
            n942UserUpdDate = BC00057_n942UserUpdDate[0];
            A510CountryId = BC00057_A510CountryId[0];
            n510CountryId = BC00057_n510CountryId[0];
            A289UserPhoto = BC00057_A289UserPhoto[0];
            n289UserPhoto = BC00057_n289UserPhoto[0];
            // O59UserIsBlk keeps the stored block flag, which the block-date rules compare against
            // to detect a change.
            O59UserIsBlk = A59UserIsBlk;
            Z286UserGUID = A286UserGUID;
            // The caller's mode is saved and DSP is set, so standaloneModal skips defaults, the
            // clock and the user lookup while loading. The original mode is restored afterwards.
            sMode142 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load05142( ) ;
            // A load that sets AnyError is treated like a missing record.
            if ( AnyError == 1 )
            {
               RcdFound142 = 0;
               InitializeNonKey05142( ) ;
            }
            Gx_mode = sMode142;
         }
         else
         {
            // With no row, standaloneModal still runs in DSP mode, matching the found path, before
            // the caller's mode is restored.
            RcdFound142 = 0;
            InitializeNonKey05142( ) ;
            sMode142 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode142;
         }
         // Cursor 5 stays open across Load05142, which uses its own cursor 7, and is closed only
         // here.
         pr_default.close(5);
      }

      /// <summary>
      /// Chooses the mode from existence, INS when the key is absent and UPD when present, then
      /// loads the record with that mode in place.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey05142( ) ;
         if ( RcdFound142 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
         }
         getByPrimaryKey( ) ;
      }

      /// <summary>
      /// Runs CONFIRM_050 and then sets IsConfirmed back to 0, so after this check the state reads
      /// as unconfirmed.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_050( ) ;
         IsConfirmed = 0;
      }

      /// <summary>
      /// Updates and deletes go through the same routine as inserts; what differs is the Gx_mode
      /// already set.
      /// </summary>
      protected void update_Check( )
      {
         insert_Check();
      }

      protected void delete_Check( )
      {
         insert_Check();
      }
   }

}
