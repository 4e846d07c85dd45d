using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Properties;
using GeneXus.Resources;
using GeneXus.Security.API;
using GeneXus.Utils;
#nullable disable
namespace GeneXus.Security.API
{
    public partial class user_bc : GXHttpHandler, IGxSilentTrn
   {
      private int nGXsfl_146_idx = 1 ;
      private int nGXsfl_145_idx = 1 ;

      /// <summary>
      /// The standalone constructor creates its own context and loads the data stores. The other
      /// constructor reuses the caller's context and does not reload them.
      /// </summary>
      public user_bc( )
      {
         context = new Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         // Two handles are taken, one for "GAM" and one for "Gam".
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");

         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// An instance built on a shared context is not the main object and does not set the theme.
      /// </summary>
      public user_bc( Application.IGxContext context )
      {
         this.context = context;
         IsMain = false;

         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      protected void INITTRN( )
      {
      }

      /// <summary>
      /// The order matters here. The current row is read first, modal defaults are applied after
      /// the non-key fields are reset, and the defaulted row is then stored as an insert.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow05142( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey05142( ) ;
         standaloneModal( ) ;
         AddRow05142( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// After a successful insert, the key is saved as the original and the mode switches to UPD.
      /// A second save of the same object then updates the row instead of inserting it again.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            if ( !String.IsNullOrEmpty(StringUtil.RTrim( endTrnMsgTxt)) )
            {
               GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
            }
            // The ended flag is cleared so the message and mode switch happen once per finished
            // transaction.
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            if ( IsIns( )  )
            {
               /* Save original values for change. */
               Z286UserGUID = A286UserGUID;
               SetMode( "UPD");
            }
         }
         // The end message is cleared even when the transaction did not end, so a stale text is
         // never shown later.
         endTrnMsgTxt = "" ;
      }

      public override String ToString( )
      {
         return "" ;
      }

      public GeneXus.Utils.GxContentInfo GetContentInfo( )
      {
         return null;
      }

      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// The user row is validated first. Its attribute rows are validated only if that passes.
      /// IsConfirmed is set only when both levels report no error.
      /// </summary>
      protected void CONFIRM_050( )
      {
         BeforeValidate05142( ) ;
         if ( AnyError == 0 )
         {
            if ( IsDlt( ) )
            {
               OnDeleteControls05142( ) ;
            }
            else
            {
               CheckExtendedTable05142( ) ;
               if ( AnyError == 0 )
               {
                  // JID 40 refreshes only the saved login.
                  ZM05142( 40) ;
               }
               CloseExtendedTableCursors05142( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            // The child loops overwrite Gx_mode for each row, so the user's mode is saved here and
            // restored afterwards, even when a child fails.
            sMode142 = Gx_mode;
            CONFIRM_05145( ) ;
            if ( AnyError == 0 )
            {
               /* Restore parent mode. */
               Gx_mode = sMode142;
               IsConfirmed = 1;
            }
            /* Restore parent mode. */
            Gx_mode = sMode142;
         }
      }

      /// <summary>
      /// This must be called with nGXsfl_145_idx pointing at the current attribute row. It checks
      /// that attribute's multi-value rows using the same rules as the attribute level.
      /// </summary>
      protected void CONFIRM_05146( )
      {
         nGXsfl_146_idx = 0;
         while ( nGXsfl_146_idx < bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx).gxTpr_Multivalue.Count )
         {
            ReadRow05146( ) ;
            if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
            {
               if ( RcdFound146 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            if ( ! ( IsIns( )  && ( nIsMod_146 == 0 ) ) )
            {
               GetKey05146( ) ;
               if ( IsIns( )  && ! IsDlt( ) )
               {
                  if ( RcdFound146 == 0 )
                  {
                     Gx_mode = "INS";
                     BeforeValidate05146( ) ;
                     if ( AnyError == 0 )
                     {
                        CheckExtendedTable05146( ) ;
                        if ( AnyError == 0 )
                        {
                        }
                        CloseExtendedTableCursors05146( ) ;
                        if ( AnyError == 0 )
                        {
                           IsConfirmed = 1;
                        }
                     }
                  }
                  else
                  {
                     // This is the same duplicate-key rule as for attribute rows.
                     GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
               }
               else
               {
                  if ( RcdFound146 != 0 )
                  {
                     if ( IsDlt( ) )
                     {
                        Gx_mode = "DLT";
                        getByPrimaryKey05146( ) ;
                        Load05146( ) ;
                        BeforeValidate05146( ) ;
                        if ( AnyError == 0 )
                        {
                           OnDeleteControls05146( ) ;
                        }
                     }
                     else
                     {
                        if ( nIsMod_146 != 0 )
                        {
                           Gx_mode = "UPD";
                           BeforeValidate05146( ) ;
                           if ( AnyError == 0 )
                           {
                              CheckExtendedTable05146( ) ;
                              if ( AnyError == 0 )
                              {
                              }
                              CloseExtendedTableCursors05146( ) ;
                              if ( AnyError == 0 )
                              {
                                 IsConfirmed = 1;
                              }
                           }
                        }
                     }
                  }
                  else
                  {
                     // As at the attribute level, a missing row is tolerated only when deleting.
                     if ( ! ( IsDlt( ) ) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               /* Update SDT row */
               VarsToRow146( ((SdtUser_Attribute_MultiValue)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx).gxTpr_Multivalue.Item(nGXsfl_146_idx))) ;
            }
         }
      }

      /// <summary>
      /// This walks the user's attribute rows. nGXsfl_145_idx is a field rather than a local
      /// because CONFIRM_05146 reads it to find the parent attribute of the multi-value rows.
      /// </summary>
      protected void CONFIRM_05145( )
      {
         nGXsfl_145_idx = 0;
         while ( nGXsfl_145_idx < bcUser.gxTpr_Attribute.Count )
         {
            ReadRow05145( ) ;
            // A row without its own mode takes INS or UPD depending on whether its key was found.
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
            // Rows that would be inserted but were never modified are skipped. They are not
            // validated and not written back.
            if ( ! ( IsIns( )  && ( nIsMod_145 == 0 ) ) )
            {
               GetKey05145( ) ;
               // An insert whose key already exists is rejected as a duplicate primary key rather
               // than turned into an update.
               if ( IsIns( )  && ! IsDlt( ) )
               {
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
                           /* Save parent mode. */
                           sMode145 = Gx_mode;
                           // Multi-value rows are checked only after their attribute row passed.
                           // Gx_mode is restored afterwards so the next attribute row does not
                           // inherit a child's mode.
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
                     GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
               }
               else
               {
                  // An update or delete needs the stored row. A missing row is an error for
                  // updates, but a delete of a row that is already gone passes silently.
                  if ( RcdFound145 != 0 )
                  {
                     if ( IsDlt( ) )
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
                        // Existing rows that were not modified are neither validated nor descended
                        // into.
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
                                 /* Save parent mode. */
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
                     if ( ! ( IsDlt( ) ) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               /* Update SDT row */
               VarsToRow145( ((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx))) ;
            }
         }
      }

      protected void E11052( )
      {
         returnInSub = false;
      }

      /// <summary>
      /// GX_JID 39 saves the column values as originals. 40 saves only the derived login. 0 does
      /// both. -39 is used after a read and also includes the key and photo fields.
      /// </summary>
      protected void ZM05142( short GX_JID )
      {
         if ( ( GX_JID == 39 ) || ( GX_JID == 0 ) )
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
            Z1160UserRecPwdKeyDailyNumber = A1160UserRecPwdKeyDailyNumber;
            Z1161UserRecPwdKeyMonthNumber = A1161UserRecPwdKeyMonthNumber;
            Z1162UserRecPwdKeyLastDate = A1162UserRecPwdKeyLastDate;
            Z52UserDateLastChgPwd = A52UserDateLastChgPwd;
            Z739UserDateLastAuth = A739UserDateLastAuth;
            Z1041UserDataReqComplete = A1041UserDataReqComplete;
            Z1042UserDataReqCompleteKey = A1042UserDataReqCompleteKey;
            Z1040UserIsDevice = A1040UserIsDevice;
            Z39UserIsDlt = A39UserIsDlt;
            Z1102UserPwdEncryption = A1102UserPwdEncryption;
            Z1154UserEnableTwoFactorAuth = A1154UserEnableTwoFactorAuth;
            Z1140UserOTPNumberLocked = A1140UserOTPNumberLocked;
            Z1153UserOTPLastLockedDate = A1153UserOTPLastLockedDate;
            Z1143UserOTPDailyNumberCodes = A1143UserOTPDailyNumberCodes;
            Z1156UserOTPLastDateRequestCode = A1156UserOTPLastDateRequestCode;
            Z1149UserOTPFailedAttempts = A1149UserOTPFailedAttempts;
            Z1163UserTOTPEnable = A1163UserTOTPEnable;
            Z1159UserTOTPSecretKey = A1159UserTOTPSecretKey;
            Z1141UserFailedLoginAttempts = A1141UserFailedLoginAttempts;
            Z1155UserLastFailedLoginAttempt = A1155UserLastFailedLoginAttempt;
            Z1181UserLngId = A1181UserLngId;
            Z940UserCreDate = A940UserCreDate;
            Z942UserUpdDate = A942UserUpdDate;
            Z510CountryId = A510CountryId;
            Z724UserLogin = A724UserLogin;
         }
         if ( ( GX_JID == 40 ) || ( GX_JID == 0 ) )
         {
            Z724UserLogin = A724UserLogin;
         }
         if ( GX_JID == -39 )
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
            Z1160UserRecPwdKeyDailyNumber = A1160UserRecPwdKeyDailyNumber;
            Z1161UserRecPwdKeyMonthNumber = A1161UserRecPwdKeyMonthNumber;
            Z1162UserRecPwdKeyLastDate = A1162UserRecPwdKeyLastDate;
            Z52UserDateLastChgPwd = A52UserDateLastChgPwd;
            Z739UserDateLastAuth = A739UserDateLastAuth;
            Z1041UserDataReqComplete = A1041UserDataReqComplete;
            Z1042UserDataReqCompleteKey = A1042UserDataReqCompleteKey;
            Z1040UserIsDevice = A1040UserIsDevice;
            Z39UserIsDlt = A39UserIsDlt;
            Z1102UserPwdEncryption = A1102UserPwdEncryption;
            Z1154UserEnableTwoFactorAuth = A1154UserEnableTwoFactorAuth;
            Z1140UserOTPNumberLocked = A1140UserOTPNumberLocked;
            Z1153UserOTPLastLockedDate = A1153UserOTPLastLockedDate;
            Z1143UserOTPDailyNumberCodes = A1143UserOTPDailyNumberCodes;
            Z1156UserOTPLastDateRequestCode = A1156UserOTPLastDateRequestCode;
            Z1149UserOTPFailedAttempts = A1149UserOTPFailedAttempts;
            Z1163UserTOTPEnable = A1163UserTOTPEnable;
            Z1159UserTOTPSecretKey = A1159UserTOTPSecretKey;
            Z1141UserFailedLoginAttempts = A1141UserFailedLoginAttempts;
            Z1155UserLastFailedLoginAttempt = A1155UserLastFailedLoginAttempt;
            Z1181UserLngId = A1181UserLngId;
            Z940UserCreDate = A940UserCreDate;
            Z942UserUpdDate = A942UserUpdDate;
            Z510CountryId = A510CountryId;
         }
      }

      /// <summary>
      /// Resetting this to 0 enables the insert defaults in standaloneModal.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Insert defaults are applied only when the value is still blank, MinValue or false, and
      /// only while Gx_BScreen is 0. standaloneNotModal sets Gx_BScreen, so it must run first.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( ! IsDsp( ) )
         {
            // Now is read once, so a new user's creation date and last password change date get
            // the same timestamp.
            AV25Now = DateTimeUtil.Now( context);
         }
         if ( ! IsDsp( ) )
         {
            // The logged-in user's GUID is fetched on every non-display pass. It is used only as
            // the creator on insert.
            GXt_char1 = AV27UserGUIDLoged;
            new getuserguidloged(context ).execute( out  GXt_char1) ;
            AV27UserGUIDLoged = GXt_char1;
         }
         if ( IsIns( )  && String.IsNullOrEmpty(StringUtil.RTrim( A941UserCreUser)) && ( Gx_BScreen == 0 ) )
         {
            A941UserCreUser = AV27UserGUIDLoged;
            n941UserCreUser = false;
         }
         if ( IsIns( )  && (false==A1040UserIsDevice) && ( Gx_BScreen == 0 ) )
         {
            A1040UserIsDevice = false;
         }
         if ( IsIns( )  && (false==A1041UserDataReqComplete) && ( Gx_BScreen == 0 ) )
         {
            // A false value on insert always becomes true, so a new user can't be saved with this
            // flag false.
            A1041UserDataReqComplete = true;
         }
         if ( IsIns( )  && (false==A53UserIsAct) && ( Gx_BScreen == 0 ) )
         {
            A53UserIsAct = false;
         }
         if ( IsIns( )  && (false==A50UserNotRcvInf) && ( Gx_BScreen == 0 ) )
         {
            A50UserNotRcvInf = false;
         }
         // DateTime.MinValue counts as an unset date.
         if ( IsIns( )  && ( DateTime.MinValue == A940UserCreDate ) && ( Gx_BScreen == 0 ) )
         {
            A940UserCreDate = AV25Now;
            n940UserCreDate = false;
         }
         // A new GUID is generated only when the caller supplied none, so a given key is kept.
         if ( IsIns( )  && String.IsNullOrEmpty(StringUtil.RTrim( A286UserGUID)) && ( Gx_BScreen == 0 ) )
         {
            GXt_char1 = A286UserGUID;
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            A286UserGUID = GXt_char1;
         }
         if ( IsIns( )  && String.IsNullOrEmpty(StringUtil.RTrim( A45UserGender)) && ( Gx_BScreen == 0 ) )
         {
            // A blank gender defaults to "N".
            A45UserGender = "N";
         }
         if ( IsIns( )  && (false==A59UserIsBlk) && ( Gx_BScreen == 0 ) )
         {
            A59UserIsBlk = false;
         }
         if ( IsIns( )  && (false==A39UserIsDlt) && ( Gx_BScreen == 0 ) )
         {
            A39UserIsDlt = false;
         }
         if ( IsIns( )  && (false==A57UserNotChgPwd) && ( Gx_BScreen == 0 ) )
         {
            A57UserNotChgPwd = false;
         }
         if ( IsIns( )  && (false==A56UserChgPwdNexLog) && ( Gx_BScreen == 0 ) )
         {
            A56UserChgPwdNexLog = false;
         }
         if ( IsIns( )  && (false==A58UserPwdNevExp) && ( Gx_BScreen == 0 ) )
         {
            A58UserPwdNevExp = false;
         }
         if ( IsIns( )  && ( DateTime.MinValue == A52UserDateLastChgPwd ) && ( Gx_BScreen == 0 ) )
         {
            A52UserDateLastChgPwd = AV25Now;
            n52UserDateLastChgPwd = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( Gx_BScreen == 0 ) )
         {
         }
      }

      /// <summary>
      /// This loads the user row by GUID using cursor 7, and closes the cursor before the derived
      /// values are computed.
      /// </summary>
      protected void Load05142( )
      {
         /* Using cursor BC00059 */
         pr_default.execute(7, new Object[] {A286UserGUID});
         // Status 101 means the cursor returned no row. In that case RcdFound142 is left as it
         // was, and the A fields keep their previous values.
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
            A1160UserRecPwdKeyDailyNumber = BC00059_A1160UserRecPwdKeyDailyNumber[0];
            n1160UserRecPwdKeyDailyNumber = BC00059_n1160UserRecPwdKeyDailyNumber[0];
            A1161UserRecPwdKeyMonthNumber = BC00059_A1161UserRecPwdKeyMonthNumber[0];
            n1161UserRecPwdKeyMonthNumber = BC00059_n1161UserRecPwdKeyMonthNumber[0];
            A1162UserRecPwdKeyLastDate = BC00059_A1162UserRecPwdKeyLastDate[0];
            n1162UserRecPwdKeyLastDate = BC00059_n1162UserRecPwdKeyLastDate[0];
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
            A1154UserEnableTwoFactorAuth = BC00059_A1154UserEnableTwoFactorAuth[0];
            n1154UserEnableTwoFactorAuth = BC00059_n1154UserEnableTwoFactorAuth[0];
            A1140UserOTPNumberLocked = BC00059_A1140UserOTPNumberLocked[0];
            n1140UserOTPNumberLocked = BC00059_n1140UserOTPNumberLocked[0];
            A1153UserOTPLastLockedDate = BC00059_A1153UserOTPLastLockedDate[0];
            n1153UserOTPLastLockedDate = BC00059_n1153UserOTPLastLockedDate[0];
            A1143UserOTPDailyNumberCodes = BC00059_A1143UserOTPDailyNumberCodes[0];
            n1143UserOTPDailyNumberCodes = BC00059_n1143UserOTPDailyNumberCodes[0];
            A1156UserOTPLastDateRequestCode = BC00059_A1156UserOTPLastDateRequestCode[0];
            n1156UserOTPLastDateRequestCode = BC00059_n1156UserOTPLastDateRequestCode[0];
            A1149UserOTPFailedAttempts = BC00059_A1149UserOTPFailedAttempts[0];
            n1149UserOTPFailedAttempts = BC00059_n1149UserOTPFailedAttempts[0];
            A1163UserTOTPEnable = BC00059_A1163UserTOTPEnable[0];
            n1163UserTOTPEnable = BC00059_n1163UserTOTPEnable[0];
            A1159UserTOTPSecretKey = BC00059_A1159UserTOTPSecretKey[0];
            n1159UserTOTPSecretKey = BC00059_n1159UserTOTPSecretKey[0];
            A1141UserFailedLoginAttempts = BC00059_A1141UserFailedLoginAttempts[0];
            n1141UserFailedLoginAttempts = BC00059_n1141UserFailedLoginAttempts[0];
            A1155UserLastFailedLoginAttempt = BC00059_A1155UserLastFailedLoginAttempt[0];
            n1155UserLastFailedLoginAttempt = BC00059_n1155UserLastFailedLoginAttempt[0];
            A1181UserLngId = BC00059_A1181UserLngId[0];
            n1181UserLngId = BC00059_n1181UserLngId[0];
            A940UserCreDate = BC00059_A940UserCreDate[0];
            n940UserCreDate = BC00059_n940UserCreDate[0];
            A942UserUpdDate = BC00059_A942UserUpdDate[0];
            n942UserUpdDate = BC00059_n942UserUpdDate[0];
            A510CountryId = BC00059_A510CountryId[0];
            n510CountryId = BC00059_n510CountryId[0];
            A289UserPhoto = BC00059_A289UserPhoto[0];
            n289UserPhoto = BC00059_n289UserPhoto[0];
            // A -39 snapshot copies every column, including the key and the photo, into the Z
            // fields. Later change checks compare against these values.
            ZM05142( -39) ;
         }
         pr_default.close(7);
         // This runs whether or not a row was found, so the login is always rebuilt from whatever
         // the A fields hold.
         OnLoadActions05142( ) ;
      }

      protected void OnLoadActions05142( )
      {
         // This must run before the login is built, because the login uses the already normalized
         // name.
         A40UserName = StringUtil.Trim( StringUtil.Lower( A40UserName));
         // The login is namespace, authentication type and user name joined by backslashes. The
         // first two are trimmed and lowered here, and the name was lowered on the line above, so
         // the whole login comes out lower case. For example, namespace " Corp ", type "Local" and
         // name "JDoe " give "corp\local\jdoe".
         A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace)) + "\\" + StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName)) + "\\" + StringUtil.Trim( A40UserName);
         // The block date is cleared when a user is inserted already blocked, or when an update
         // changes the blocked flag. O59UserIsBlk must hold the stored value from before the edit,
         // or every update would look like a change.
         if ( IsIns( )  && A59UserIsBlk )
         {
            A546UserBlkLastDate = DateTime.MinValue;
            n546UserBlkLastDate = false;
            n546UserBlkLastDate = false;
         }
         else if ( IsUpd( )  && ( O59UserIsBlk != A59UserIsBlk ) )
         {
            A546UserBlkLastDate = DateTime.MinValue;
            n546UserBlkLastDate = false;
            n546UserBlkLastDate = false;
         }
      }
   }
}
