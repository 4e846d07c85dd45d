/*
 * Validates a user record, finds out whether a row with the current GUID already exists, loads
 * that row into the working fields, and checks before a write that the stored row still matches
 * what was read. getEqualNoModal calls GetKey05142 to pick INS or UPD mode, then getByPrimaryKey
 * to copy cursor 5's buffers into the A fields. getByPrimaryKey also saves the stored blocked flag
 * in O59UserIsBlk, which CheckExtendedTable05142 later reads to decide whether to stamp the block
 * date. CheckOptimisticConcurrency05142 compares the Z fields with a fresh read from cursor 4.
 * Each failed rule adds a message to GX_msglist and sets AnyError to 1.
 */
using System;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Attributes;

namespace GeneXus.Security.API {
    public partial class user_bc : GeneXus.Http.GXHttpHandler, GeneXus.Utils.IGxSilentTrn {
        /// <summary>
        /// Applies every field rule to the current A values. A failing rule records its message and
        /// sets AnyError but does not stop the checks, so one call reports all the problems it
        /// finds. The method also normalizes the user name, derives the login and may stamp the
        /// block date, so it changes data as well as checking it.
        /// </summary>
        protected void CheckExtendedTable05142() {
            // nIsDirty_142 starts at 0 here and is set to 1 below wherever a field is rewritten.
            nIsDirty_142 = 0;
            standaloneModal();
            // Name space and authentication type name are both required. A blank value fails
            // because RTrim reduces it to an empty string.
            if (string.IsNullOrEmpty(StringUtil.RTrim( A437UserNameSpace)) || ( BC00057_n437UserNameSpace[0])) {
                GX_msglist.addItem(GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,46), 1, "");
                AnyError = 1;
            }
            if (string.IsNullOrEmpty(StringUtil.RTrim( A358UserAutTypeName)) || ( BC00057_n358UserAutTypeName[0])) {
                GX_msglist.addItem(GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,35), 1, "");
                AnyError = 1;
            }
            nIsDirty_142 = 1;
            // The name is lowercased and trimmed before the login is built, so the login uses the
            // normalized name.
            A40UserName = StringUtil.Trim( StringUtil.Lower( A40UserName));
            nIsDirty_142 = 1;
            // The login is the name space, the authentication type and the name, joined by
            // backslashes, with each part trimmed and the first two lowercased. For example, name
            // space ' NS1 ', type 'Local' and name 'Bob ' (already 'bob' after the line above)
            // give 'ns1\local\bob'.
            A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace)) + "\\" + StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName)) + "\\" + StringUtil.Trim( A40UserName);
            // The name-required check runs after the login is built, so an empty name still
            // produces a login that ends in a backslash, but the error is recorded.
            if (string.IsNullOrEmpty(StringUtil.RTrim( A40UserName)) || ( BC00057_n40UserName[0])) {
                GX_msglist.addItem(GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,118), 1, "");
                AnyError = 1;
            }
            // DateTime.MinValue stands for no date and is exempt. Any other birthday earlier than
            // the floor built by YMDToD is rejected, and the time part is dropped from both sides
            // before they are compared.
            if ( ! (DateTime.MinValue==A46UserBirthday) && ( DateTimeUtil.ResetTime ( A46UserBirthday ) < DateTimeUtil.ResetTime ( context.localUtil.YMDToD( 1753, 1, 1) ) ) )
            {
                GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "User Birthday", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
                AnyError = 1;
            }
            // Gender must equal one of F, M or N. There is no blank exemption here, so an empty
            // gender fails as well.
            if ( ( StringUtil.StrCmp(A45UserGender, "F") != 0 ) && ( StringUtil.StrCmp(A45UserGender, "M") != 0 ) && ( StringUtil.StrCmp(A45UserGender, "N") != 0 ) )
            {
                GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "User Gender", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
                AnyError = 1;
            }
            // Cursor 6 looks up the country by its id, and status 101 is taken to mean no row. A
            // missing country is an error only when a non-blank id was given, so an empty
            // CountryId passes as no country.
            pr_default.execute(6, new Object[] {n510CountryId, A510CountryId});
            if ( (pr_default.getStatus(6) == 101) )
            {
                if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A510CountryId)) )
                {
                    GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Country", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "COUNTRYID");
                    AnyError = 1;
                }
            }
            pr_default.close(6);
            // The last-blocked date is set to the current time when a new user is inserted already
            // blocked, or when an update flips the blocked flag. O59UserIsBlk holds the stored value captured
            // in getByPrimaryKey. If that capture is skipped, this comparison uses a stale value.
            if ( IsIns() && A59UserIsBlk )
            {
                nIsDirty_142 = 1;
                nIsDirty_142 = 1;
                A546UserBlkLastDate = DateTimeUtil.Now( context);
                // The null flag is set to false, so the date is stored rather than NULL.
                n546UserBlkLastDate = false;
                n546UserBlkLastDate = false;
            }
            else
            {
                // On update the date is stamped whenever the flag differs from the stored one, so
                // unblocking a user also records the current time.
                if ( IsUpd() && ( O59UserIsBlk != A59UserIsBlk ) )
                {
                    nIsDirty_142 = 1;
                    nIsDirty_142 = 1;
                    A546UserBlkLastDate = DateTimeUtil.Now( context);
                    n546UserBlkLastDate = false;
                    n546UserBlkLastDate = false;
                }
            }
            // This check runs after the stamp above, so a freshly stamped block date always
            // passes it.
            if ( ! (DateTime.MinValue==A546UserBlkLastDate) && ( A546UserBlkLastDate < context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) )
            {
                GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "Last Time Blocked", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
                AnyError = 1;
            }
            // The activation date uses the same floor, built with YMDHMSToT and compared as a full
            // timestamp, so the time part counts here.
            if ( ! (DateTime.MinValue==A55UserActDate) && ( A55UserActDate < context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) )
            {
                GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "User Activation Date", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
                AnyError = 1;
            }
            if ( ! (DateTime.MinValue==A500UserRecPwdKeyExp) && ( A500UserRecPwdKeyExp < context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) )
            {
                GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "Password key Expire", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
                AnyError = 1;
            }
            // The date-only fields (birthday, this one and the OTP request date) reset the time
            // before comparing. The other date checks compare full timestamps.
            if ( ! (DateTime.MinValue==A1162UserRecPwdKeyLastDate) && ( DateTimeUtil.ResetTime ( A1162UserRecPwdKeyLastDate ) < DateTimeUtil.ResetTime ( context.localUtil.YMDToD( 1753, 1, 1) ) ) )
            {
                GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "Last date requested a password key", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
                AnyError = 1;
            }
            if ( ! (DateTime.MinValue==A52UserDateLastChgPwd) && ( A52UserDateLastChgPwd < context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) )
            {
                GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "Date Last change password", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
                AnyError = 1;
            }
            if ( ! (DateTime.MinValue==A739UserDateLastAuth) && ( A739UserDateLastAuth < context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) )
            {
                GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "Last authentication", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
                AnyError = 1;
            }
            // The encryption value must be g20, sh5 or rs2. Unlike gender, an empty or blank value
            // is allowed. For example, 'sh5' and '' pass, and 'md5' fails.
            if ( ( StringUtil.StrCmp(A1102UserPwdEncryption, "g20") != 0 ) && ( StringUtil.StrCmp(A1102UserPwdEncryption, "sh5") != 0 ) && ( StringUtil.StrCmp(A1102UserPwdEncryption, "rs2") != 0 ) && ! ( String.IsNullOrEmpty(StringUtil.RTrim( A1102UserPwdEncryption)) ) )
            {
                GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "User Pwd Encryption", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
                AnyError = 1;
            }
            if ( ! (DateTime.MinValue==A1153UserOTPLastLockedDate) && ( A1153UserOTPLastLockedDate < context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) )
            {
                GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "Last time OTP code is locked", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
                AnyError = 1;
            }
            if ( ! (DateTime.MinValue==A1156UserOTPLastDateRequestCode) && ( DateTimeUtil.ResetTime ( A1156UserOTPLastDateRequestCode ) < DateTimeUtil.ResetTime ( context.localUtil.YMDToD( 1753, 1, 1) ) ) )
            {
                GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "Last date requested a OTP code", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
                AnyError = 1;
            }
            // This is the last range check. Nothing after it clears AnyError, so any earlier
            // failure still stands when the method returns.
            if ( ! (DateTime.MinValue==A1155UserLastFailedLoginAttempt) && ( A1155UserLastFailedLoginAttempt < context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) )
            {
                GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "Last failed login attempt", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
                AnyError = 1;
            }
        }

        /// <summary>
        /// Closes cursor 6, the country lookup opened in CheckExtendedTable05142.
        /// </summary>
        protected void CloseExtendedTableCursors05142() {
            pr_default.close(6);
        }

        /// <summary>
        /// The body is empty, so calling this method changes nothing.
        /// </summary>
        protected void enableDisable() {
        }

        /// <summary>
        /// Only tests whether a row with A286UserGUID exists, using cursor 8, and sets RcdFound142
        /// to 1 or 0 from the status. It loads no field values; getByPrimaryKey does that.
        /// </summary>
        protected void GetKey05142() {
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
        /// Reads the row for A286UserGUID through cursor 5. If the row is found, it copies each
        /// buffered column into its A field and each matching n field, which is the null indicator
        /// the cursor returned for that column.
        /// </summary>
        protected void getByPrimaryKey() {
            pr_default.execute(5, new Object[] {A286UserGUID});
            if ( (pr_default.getStatus(5) != 101) )
            {
                ZM05142( 39) ;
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
                A1160UserRecPwdKeyDailyNumber = BC00057_A1160UserRecPwdKeyDailyNumber[0];
                n1160UserRecPwdKeyDailyNumber = BC00057_n1160UserRecPwdKeyDailyNumber[0];
                A1161UserRecPwdKeyMonthNumber = BC00057_A1161UserRecPwdKeyMonthNumber[0];
                n1161UserRecPwdKeyMonthNumber = BC00057_n1161UserRecPwdKeyMonthNumber[0];
                A1162UserRecPwdKeyLastDate = BC00057_A1162UserRecPwdKeyLastDate[0];
                n1162UserRecPwdKeyLastDate = BC00057_n1162UserRecPwdKeyLastDate[0];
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
                A1154UserEnableTwoFactorAuth = BC00057_A1154UserEnableTwoFactorAuth[0];
                n1154UserEnableTwoFactorAuth = BC00057_n1154UserEnableTwoFactorAuth[0];
                A1140UserOTPNumberLocked = BC00057_A1140UserOTPNumberLocked[0];
                n1140UserOTPNumberLocked = BC00057_n1140UserOTPNumberLocked[0];
                A1153UserOTPLastLockedDate = BC00057_A1153UserOTPLastLockedDate[0];
                n1153UserOTPLastLockedDate = BC00057_n1153UserOTPLastLockedDate[0];
                A1143UserOTPDailyNumberCodes = BC00057_A1143UserOTPDailyNumberCodes[0];
                n1143UserOTPDailyNumberCodes = BC00057_n1143UserOTPDailyNumberCodes[0];
                A1156UserOTPLastDateRequestCode = BC00057_A1156UserOTPLastDateRequestCode[0];
                n1156UserOTPLastDateRequestCode = BC00057_n1156UserOTPLastDateRequestCode[0];
                A1149UserOTPFailedAttempts = BC00057_A1149UserOTPFailedAttempts[0];
                n1149UserOTPFailedAttempts = BC00057_n1149UserOTPFailedAttempts[0];
                A1163UserTOTPEnable = BC00057_A1163UserTOTPEnable[0];
                n1163UserTOTPEnable = BC00057_n1163UserTOTPEnable[0];
                A1159UserTOTPSecretKey = BC00057_A1159UserTOTPSecretKey[0];
                n1159UserTOTPSecretKey = BC00057_n1159UserTOTPSecretKey[0];
                A1141UserFailedLoginAttempts = BC00057_A1141UserFailedLoginAttempts[0];
                n1141UserFailedLoginAttempts = BC00057_n1141UserFailedLoginAttempts[0];
                A1155UserLastFailedLoginAttempt = BC00057_A1155UserLastFailedLoginAttempt[0];
                n1155UserLastFailedLoginAttempt = BC00057_n1155UserLastFailedLoginAttempt[0];
                A1181UserLngId = BC00057_A1181UserLngId[0];
                n1181UserLngId = BC00057_n1181UserLngId[0];
                A940UserCreDate = BC00057_A940UserCreDate[0];
                n940UserCreDate = BC00057_n940UserCreDate[0];
                A942UserUpdDate = BC00057_A942UserUpdDate[0];
                n942UserUpdDate = BC00057_n942UserUpdDate[0];
                A510CountryId = BC00057_A510CountryId[0];
                n510CountryId = BC00057_n510CountryId[0];
                A289UserPhoto = BC00057_A289UserPhoto[0];
                n289UserPhoto = BC00057_n289UserPhoto[0];
                // O59UserIsBlk keeps the stored blocked flag so that CheckExtendedTable05142 can
                // detect a change on update, and Z286UserGUID records the key that was read.
                O59UserIsBlk = A59UserIsBlk;
                Z286UserGUID = A286UserGUID;
                // The caller's mode is saved and DSP is forced while standaloneModal and Load05142
                // run, then restored afterwards. This way, the INS or UPD mode chosen by
                // getEqualNoModal survives the load.
                sMode142 = Gx_mode;
                Gx_mode = "DSP";
                standaloneModal();
                Load05142( ) ;
                // If loading reports an error, the record is treated as not found and its non-key
                // fields are reset. Callers then see RcdFound142 as 0 even though the row exists.
                if ( AnyError == 1 )
                {
                    RcdFound142 = 0;
                    InitializeNonKey05142( ) ;
                }
                Gx_mode = sMode142;
            }
            else
            {
                // When no row exists, the non-key fields are cleared and standaloneModal still
                // runs under DSP, so mode handling is the same on both paths.
                RcdFound142 = 0;
                InitializeNonKey05142( ) ;
                sMode142 = Gx_mode;
                Gx_mode = "DSP";
                standaloneModal();
                Gx_mode = sMode142;
            }
            pr_default.close(5);
        }

        /// <summary>
        /// Sets INS when no row has the GUID and UPD otherwise, then loads the row. The existence
        /// test and the full read are separate queries on cursors 8 and 5, so the row can change
        /// between them.
        /// </summary>
        protected void getEqualNoModal()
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

        protected void insert_Check()
        {
            // IsConfirmed is set back to 0 after CONFIRM_050 runs, so the next check starts
            // unconfirmed.
            CONFIRM_050( ) ;
            IsConfirmed = 0;
        }

        protected void update_Check()
        {
            // Update reuses the insert check unchanged.
            insert_Check();
        }

        protected void delete_Check()
        {
            // Delete also reuses the insert check, so it goes through the same confirmation step.
            insert_Check();
        }

        /// <summary>
        /// Skipped for inserts, because there is no stored row to compare against. For updates and
        /// deletes, cursor 4 rereads the row by GUID. Status 103 is reported as a lock, while
        /// status 101 (row gone) and any field mismatch are reported as a changed record.
        /// </summary>
        protected void CheckOptimisticConcurrency05142( )
        {
            if ( ! IsIns( ) )
            {
                pr_default.execute(4, new Object[] {A286UserGUID});
                if ( (pr_default.getStatus(4) == 103) )
                {
                    GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"User"}), "RecordIsLocked", 1, "");
                    AnyError = 1;
                }
                else
                {
                    // Gx_longc collects a mismatch across the chained tests. Once it is true, each
                    // later condition short-circuits on it. For example, if only the e-mail
                    // differs, the first test sets Gx_longc, every following if passes without
                    // comparing further, and the method ends with the changed-record message.
                    Gx_longc = false;
                    if ( (pr_default.getStatus(4) == 101) || ( StringUtil.StrCmp(Z40UserName, BC00056_A40UserName[0]) != 0 ) || ( StringUtil.StrCmp(Z941UserCreUser, BC00056_A941UserCreUser[0]) != 0 ) || ( StringUtil.StrCmp(Z943UserUpdUser, BC00056_A943UserUpdUser[0]) != 0 ) || ( StringUtil.StrCmp(Z437UserNameSpace, BC00056_A437UserNameSpace[0]) != 0 ) || ( StringUtil.StrCmp(Z358UserAutTypeName, BC00056_A358UserAutTypeName[0]) != 0 ) || ( StringUtil.StrCmp(Z42UserExtId, BC00056_A42UserExtId[0]) != 0 ) || ( StringUtil.StrCmp(Z41UserEMail, BC00056_A41UserEMail[0]) != 0 ) || ( StringUtil.StrCmp(Z51UserPwd, BC00056_A51UserPwd[0]) != 0 ) || ( StringUtil.StrCmp(Z43UserFirstName, BC00056_A43UserFirstName[0]) != 0 ) )
                    {
                        Gx_longc = true;
                    }
                    // Birthday, the recovery key date and the OTP request date are compared with
                    // the time reset, as in the validation. All other dates must match exactly.
                    if ( Gx_longc || ( StringUtil.StrCmp(Z44UserLastName, BC00056_A44UserLastName[0]) != 0 ) || ( DateTimeUtil.ResetTime ( Z46UserBirthday ) != DateTimeUtil.ResetTime ( BC00056_A46UserBirthday[0] ) ) || ( StringUtil.StrCmp(Z45UserGender, BC00056_A45UserGender[0]) != 0 ) || ( StringUtil.StrCmp(Z1036UserURLImage, BC00056_A1036UserURLImage[0]) != 0 ) || ( StringUtil.StrCmp(Z1037UserURLProf, BC00056_A1037UserURLProf[0]) != 0 ) || ( StringUtil.StrCmp(Z513UserPhone, BC00056_A513UserPhone[0]) != 0 ) || ( StringUtil.StrCmp(Z514UserAddress, BC00056_A514UserAddress[0]) != 0 ) )
                    {
                        Gx_longc = true;
                    }
                    if ( Gx_longc || ( StringUtil.StrCmp(Z515UserAddress2, BC00056_A515UserAddress2[0]) != 0 ) || ( StringUtil.StrCmp(Z516UserCity, BC00056_A516UserCity[0]) != 0 ) || ( StringUtil.StrCmp(Z517UserState, BC00056_A517UserState[0]) != 0 ) || ( StringUtil.StrCmp(Z509UserPostCode, BC00056_A509UserPostCode[0]) != 0 ) || ( StringUtil.StrCmp(Z518UserLng, BC00056_A518UserLng[0]) != 0 ) || ( StringUtil.StrCmp(Z512UserTimeZone, BC00056_A512UserTimeZone[0]) != 0 ) || ( Z50UserNotRcvInf != BC00056_A50UserNotRcvInf[0] ) || ( Z59UserIsBlk != BC00056_A59UserIsBlk[0] ) || ( Z546UserBlkLastDate != BC00056_A546UserBlkLastDate[0] ) || ( Z53UserIsAct != BC00056_A53UserIsAct[0] ) )
                    {
                        Gx_longc = true;
                    }
                    if ( Gx_longc || ( StringUtil.StrCmp(Z54UserActKey, BC00056_A54UserActKey[0]) != 0 ) || ( Z55UserActDate != BC00056_A55UserActDate[0] ) || ( Z57UserNotChgPwd != BC00056_A57UserNotChgPwd[0] ) || ( Z56UserChgPwdNexLog != BC00056_A56UserChgPwdNexLog[0] ) || ( Z58UserPwdNevExp != BC00056_A58UserPwdNevExp[0] ) || ( StringUtil.StrCmp(Z256UserRecPwdKey, BC00056_A256UserRecPwdKey[0]) != 0 ) || ( Z500UserRecPwdKeyExp != BC00056_A500UserRecPwdKeyExp[0] ) || ( Z1160UserRecPwdKeyDailyNumber != BC00056_A1160UserRecPwdKeyDailyNumber[0] ) || ( Z1161UserRecPwdKeyMonthNumber != BC00056_A1161UserRecPwdKeyMonthNumber[0] ) )
                    {
                        Gx_longc = true;
                    }
                    if ( Gx_longc || ( DateTimeUtil.ResetTime ( Z1162UserRecPwdKeyLastDate ) != DateTimeUtil.ResetTime ( BC00056_A1162UserRecPwdKeyLastDate[0] ) ) || ( Z52UserDateLastChgPwd != BC00056_A52UserDateLastChgPwd[0] ) || ( Z739UserDateLastAuth != BC00056_A739UserDateLastAuth[0] ) || ( Z1041UserDataReqComplete != BC00056_A1041UserDataReqComplete[0] ) || ( StringUtil.StrCmp(Z1042UserDataReqCompleteKey, BC00056_A1042UserDataReqCompleteKey[0]) != 0 ) )
                    {
                        Gx_longc = true;
                    }
                    if ( Gx_longc || ( Z1040UserIsDevice != BC00056_A1040UserIsDevice[0] ) || ( Z39UserIsDlt != BC00056_A39UserIsDlt[0] ) || ( StringUtil.StrCmp(Z1102UserPwdEncryption, BC00056_A1102UserPwdEncryption[0]) != 0 ) || ( Z1154UserEnableTwoFactorAuth != BC00056_A1154UserEnableTwoFactorAuth[0] ) || ( Z1140UserOTPNumberLocked != BC00056_A1140UserOTPNumberLocked[0] ) )
                    {
                        Gx_longc = true;
                    }
                    if ( Gx_longc || ( Z1153UserOTPLastLockedDate != BC00056_A1153UserOTPLastLockedDate[0] ) || ( Z1143UserOTPDailyNumberCodes != BC00056_A1143UserOTPDailyNumberCodes[0] ) || ( DateTimeUtil.ResetTime ( Z1156UserOTPLastDateRequestCode ) != DateTimeUtil.ResetTime ( BC00056_A1156UserOTPLastDateRequestCode[0] ) ) || ( Z1149UserOTPFailedAttempts != BC00056_A1149UserOTPFailedAttempts[0] ) || ( Z1163UserTOTPEnable != BC00056_A1163UserTOTPEnable[0] ) || ( StringUtil.StrCmp(Z1159UserTOTPSecretKey, BC00056_A1159UserTOTPSecretKey[0]) != 0 ) || ( Z1141UserFailedLoginAttempts != BC00056_A1141UserFailedLoginAttempts[0] ) || ( Z1155UserLastFailedLoginAttempt != BC00056_A1155UserLastFailedLoginAttempt[0] ) || ( StringUtil.StrCmp(Z1181UserLngId, BC00056_A1181UserLngId[0]) != 0 ) || ( Z940UserCreDate != BC00056_A940UserCreDate[0] ) )
                    {
                        Gx_longc = true;
                    }
                    // The final test raises the changed-record error. Its else branch is empty, so
                    // a full match leaves AnyError as it was.
                    if ( Gx_longc || ( Z942UserUpdDate != BC00056_A942UserUpdDate[0] ) || ( StringUtil.StrCmp(Z510CountryId, BC00056_A510CountryId[0]) != 0 ) )
                    {
                        GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"User"}), "RecordWasChanged", 1, "");
                        AnyError = 1;
                    }
                    else
                    {
                    }
                }
            }
        }
    }
}
