/*
 * Saves a User record and its Attribute child rows. Insert05142, Update05142 and delete each run a
 * chain of hook and check stages, and every stage runs only while AnyError is 0. The write is a
 * numbered pr_default statement, after which the User table is marked changed in the smart cache
 * and the end-of-transaction message text and code are set. Insert and update then call
 * ProcessLevel05142, which walks bcUser's Attribute collection row by row before the parent is
 * reread. Gx_mode is shared state that the child loop rewrites per row, so callers save it in
 * sMode142 and restore it. ScanKeyStart05142 and ScanKeyNext05142 copy the row that statement 17
 * returns for A286UserGUID into the A fields and their n null flags.
 */
using System;
using GeneXus.Utils;

namespace GeneXus.Security.API {
    public partial class user_bc : GeneXus.Http.GXHttpHandler, GeneXus.Utils.IGxSilentTrn {
        /// <summary>
        /// Each stage runs only while AnyError is 0, so the first stage that reports an error stops
        /// the later ones. EndLevel05142 still runs once BeforeValidate05142 and
        /// CheckExtendedTable05142 have both passed. CloseExtendedTableCursors05142 runs on every
        /// path, including an early failure in BeforeValidate05142.
        /// </summary>
        protected void Insert05142() {
            BeforeValidate05142();
            if (AnyError == 0) {
                CheckExtendedTable05142();
            }
            if (AnyError == 0) {
                ZM05142(0);
                CheckOptimisticConcurrency05142();
                if (AnyError == 0) {
                    AfterConfirm05142();
                    if (AnyError == 0) {
                        BeforeInsert05142();
                        if (AnyError == 0) {
                            // Inserts the full row with UserGUID first. Each nullable column is
                            // passed as its n null flag followed by its value, so adding a column
                            // means adding the pair in the order statement 9 expects. Unlike the
                            // update, the photo and its _GXI companion go into this same
                            // statement.
                            pr_default.execute(9, new Object[] {A286UserGUID, A40UserName, n941UserCreUser, A941UserCreUser, n943UserUpdUser, A943UserUpdUser, A437UserNameSpace, A358UserAutTypeName, n42UserExtId, A42UserExtId, A41UserEMail, A51UserPwd, n43UserFirstName, A43UserFirstName, n44UserLastName, A44UserLastName, n46UserBirthday, A46UserBirthday, A45UserGender, n289UserPhoto, A289UserPhoto, n40000UserPhoto_GXI, A40000UserPhoto_GXI, n1036UserURLImage, A1036UserURLImage, n1037UserURLProf, A1037UserURLProf, n513UserPhone, A513UserPhone, n514UserAddress, A514UserAddress, n515UserAddress2, A515UserAddress2, n516UserCity, A516UserCity, n517UserState, A517UserState, n509UserPostCode, A509UserPostCode, n518UserLng, A518UserLng, n512UserTimeZone, A512UserTimeZone, A50UserNotRcvInf, A59UserIsBlk, n546UserBlkLastDate, A546UserBlkLastDate, A53UserIsAct, n54UserActKey, A54UserActKey, n55UserActDate, A55UserActDate, A57UserNotChgPwd, A56UserChgPwdNexLog, A58UserPwdNevExp, n256UserRecPwdKey, A256UserRecPwdKey, n500UserRecPwdKeyExp, A500UserRecPwdKeyExp, n1160UserRecPwdKeyDailyNumber, A1160UserRecPwdKeyDailyNumber, n1161UserRecPwdKeyMonthNumber, A1161UserRecPwdKeyMonthNumber, n1162UserRecPwdKeyLastDate, A1162UserRecPwdKeyLastDate, n52UserDateLastChgPwd, A52UserDateLastChgPwd, n739UserDateLastAuth, A739UserDateLastAuth, A1041UserDataReqComplete, n1042UserDataReqCompleteKey, A1042UserDataReqCompleteKey, A1040UserIsDevice, A39UserIsDlt, n1102UserPwdEncryption, A1102UserPwdEncryption, n1154UserEnableTwoFactorAuth, A1154UserEnableTwoFactorAuth, n1140UserOTPNumberLocked, A1140UserOTPNumberLocked, n1153UserOTPLastLockedDate, A1153UserOTPLastLockedDate, n1143UserOTPDailyNumberCodes, A1143UserOTPDailyNumberCodes, n1156UserOTPLastDateRequestCode, A1156UserOTPLastDateRequestCode, n1149UserOTPFailedAttempts, A1149UserOTPFailedAttempts, n1163UserTOTPEnable, A1163UserTOTPEnable, n1159UserTOTPSecretKey, A1159UserTOTPSecretKey, n1141UserFailedLoginAttempts, A1141UserFailedLoginAttempts, n1155UserLastFailedLoginAttempt, A1155UserLastFailedLoginAttempt, n1181UserLngId, A1181UserLngId, n940UserCreDate, A940UserCreDate, n942UserUpdDate, A942UserUpdDate, n510CountryId, A510CountryId});
                            pr_default.close(9);
                            // Flags the User table as changed in the smart cache. This runs right
                            // after close, whatever status the insert returned.
                            pr_default.SmartCacheProvider.SetUpdated("User");
                            // Status 1 from this statement is reported as DuplicatePrimaryKey,
                            // meaning a row with this UserGUID already exists. The error that is
                            // set here stops the child processing and the reread below.
                            if (pr_default.getStatus(9) == 1) {
                                base.GX_msglist.addItem(context.GetMessage("GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                                AnyError = 1;
                            }
                            if (AnyError == 0) {
                                if (AnyError == 0) {
                                    ProcessLevel05142();
                                    if (AnyError == 0) {
                                        // Re-reads the row as Update05142 does, so the originals
                                        // hold the creator and update date stamped on confirm.
                                        getByPrimaryKey();
                                        endTrnMsgTxt = context.GetMessage("GXM_sucadded", "");
                                        endTrnMsgCod = "SuccessfullyAdded";
                                    }
                                }
                            }
                        } else {
                            // When BeforeInsert05142 leaves AnyError nonzero, the generic
                            // GXM_unexp message is added and AnyError is set to 1.
                            base.GX_msglist.addItem(context.GetMessage("GXM_unexp", ""), 1, "");
                            AnyError = 1;
                        }
                    }
                } else {
                    // When the concurrency check fails, Load05142 runs instead of the write and no
                    // insert is attempted.
                    Load05142();
                }
                EndLevel05142();
            }
            CloseExtendedTableCursors05142();
        }
        /// <summary>
        /// Same staged chain as Insert05142, except that the row is updated by UserGUID.
        /// </summary>
        protected void Update05142() {
            BeforeValidate05142();
            if (AnyError == 0) {
                CheckExtendedTable05142();
            }
            if (AnyError == 0) {
                CheckOptimisticConcurrency05142();
                if (AnyError == 0) {
                    AfterConfirm05142();
                    if (AnyError == 0) {
                        BeforeUpdate05142();
                        if (AnyError == 0) {
                            // Writes every column except the photo pair, with UserGUID last as the
                            // key of the update. The photo and UserPhoto_GXI are written
                            // afterwards by DeferredUpdate05142.
                            pr_default.execute(10, new Object[] {A40UserName, n941UserCreUser, A941UserCreUser, n943UserUpdUser, A943UserUpdUser, A437UserNameSpace, A358UserAutTypeName, n42UserExtId, A42UserExtId, A41UserEMail, A51UserPwd, n43UserFirstName, A43UserFirstName, n44UserLastName, A44UserLastName, n46UserBirthday, A46UserBirthday, A45UserGender, n1036UserURLImage, A1036UserURLImage, n1037UserURLProf, A1037UserURLProf, n513UserPhone, A513UserPhone, n514UserAddress, A514UserAddress, n515UserAddress2, A515UserAddress2, n516UserCity, A516UserCity, n517UserState, A517UserState, n509UserPostCode, A509UserPostCode, n518UserLng, A518UserLng, n512UserTimeZone, A512UserTimeZone, A50UserNotRcvInf, A59UserIsBlk, n546UserBlkLastDate, A546UserBlkLastDate, A53UserIsAct, n54UserActKey, A54UserActKey, n55UserActDate, A55UserActDate, A57UserNotChgPwd, A56UserChgPwdNexLog, A58UserPwdNevExp, n256UserRecPwdKey, A256UserRecPwdKey, n500UserRecPwdKeyExp, A500UserRecPwdKeyExp, n1160UserRecPwdKeyDailyNumber, A1160UserRecPwdKeyDailyNumber, n1161UserRecPwdKeyMonthNumber, A1161UserRecPwdKeyMonthNumber, n1162UserRecPwdKeyLastDate, A1162UserRecPwdKeyLastDate, n52UserDateLastChgPwd, A52UserDateLastChgPwd, n739UserDateLastAuth, A739UserDateLastAuth, A1041UserDataReqComplete, n1042UserDataReqCompleteKey, A1042UserDataReqCompleteKey, A1040UserIsDevice, A39UserIsDlt, n1102UserPwdEncryption, A1102UserPwdEncryption, n1154UserEnableTwoFactorAuth, A1154UserEnableTwoFactorAuth, n1140UserOTPNumberLocked, A1140UserOTPNumberLocked, n1153UserOTPLastLockedDate, A1153UserOTPLastLockedDate, n1143UserOTPDailyNumberCodes, A1143UserOTPDailyNumberCodes, n1156UserOTPLastDateRequestCode, A1156UserOTPLastDateRequestCode, n1149UserOTPFailedAttempts, A1149UserOTPFailedAttempts, n1163UserTOTPEnable, A1163UserTOTPEnable, n1159UserTOTPSecretKey, A1159UserTOTPSecretKey, n1141UserFailedLoginAttempts, A1141UserFailedLoginAttempts, n1155UserLastFailedLoginAttempt, A1155UserLastFailedLoginAttempt, n1181UserLngId, A1181UserLngId, n940UserCreDate, A940UserCreDate, n942UserUpdDate, A942UserUpdDate, n510CountryId, A510CountryId, A286UserGUID});
                            pr_default.close(10);
                            pr_default.SmartCacheProvider.SetUpdated("User");
                            // Status 103 is reported as RecordIsLocked. Once AnyError is set here,
                            // DeferredUpdate05142 writes nothing, because it checks AnyError
                            // before executing.
                            if (pr_default.getStatus(10) == 103) {
                                base.GX_msglist.addItem(context.GetMessage("GXM_lock", new Object[] {"User"}), "RecordIsLocked", 1, "");
                                AnyError = 1;
                            }
                            DeferredUpdate05142();
                            if (AnyError == 0) {
                                if (AnyError == 0) {
                                    ProcessLevel05142();
                                    if (AnyError == 0) {
                                        // Rereads the row only after the child level has
                                        // succeeded, so the fields reflect the stored parent after
                                        // both the main write and the photo write.
                                        getByPrimaryKey();
                                        endTrnMsgTxt = context.GetMessage("GXM_sucupdated", "");
                                        endTrnMsgCod = "SuccessfullyUpdated";
                                    }
                                }
                            } else {
                                base.GX_msglist.addItem(context.GetMessage("GXM_unexp", ""), 1, "");
                                AnyError = 1;
                            }
                        }
                    }
                }
                EndLevel05142();
            }
            CloseExtendedTableCursors05142();
        }
        /// <summary>
        /// Writes only the photo, its _GXI value and their null flags, for the row keyed by
        /// UserGUID. It is a no-op once an earlier stage has set AnyError.
        /// </summary>
        protected void DeferredUpdate05142() {
            if (AnyError == 0) {
                pr_default.execute(11, new Object[] {n289UserPhoto, A289UserPhoto, n40000UserPhoto_GXI, A40000UserPhoto_GXI, A286UserGUID});
                pr_default.close(11);
                pr_default.SmartCacheProvider.SetUpdated("User");
            }
        }
        /// <summary>
        /// Unlike insert and update, this path skips CheckExtendedTable05142 and instead runs the
        /// reference checks in OnDeleteControls05142 before deleting. Gx_mode is set to DLT first,
        /// so the stages that follow start in delete mode.
        /// </summary>
        protected void delete() {
            Gx_mode = "DLT";
            BeforeValidate05142();
            if (AnyError == 0) {
                CheckOptimisticConcurrency05142();
            }
            if (AnyError == 0) {
                OnDeleteControls05142();
                AfterConfirm05142();
                if (AnyError == 0) {
                    BeforeDelete05142();
                    if (AnyError == 0) {
                        // Deletes only the User row keyed by UserGUID. No child level is processed
                        // on this path.
                        pr_default.execute(12, new Object[] {A286UserGUID});
                        pr_default.close(12);
                        pr_default.SmartCacheProvider.SetUpdated("User");
                        if (AnyError == 0) {
                            if (AnyError == 0) {
                                endTrnMsgTxt = context.GetMessage("GXM_sucdeleted", "");
                                endTrnMsgCod = "SuccessfullyDeleted";
                            }
                        } else {
                            base.GX_msglist.addItem(context.GetMessage("GXM_unexp", ""), 1, "");
                            AnyError = 1;
                        }
                    }
                }
            }
            // EndLevel05142 closes cursor 4 only outside insert mode, so the mode is forced to DLT
            // around that call. The value held before the call is put back afterwards.
            sMode142 = Gx_mode;
            Gx_mode = "DLT";
            EndLevel05142();
            Gx_mode = sMode142;
        }
        /// <summary>
        /// Runs the four reference lookups one after another without stopping at the first failure,
        /// so a single delete attempt reports every kind of referencing row. A status other than
        /// 101 means the lookup found a row for this UserGUID, which adds a
        /// CannotDeleteReferencedRecord message and sets AnyError. None of the lookups run if
        /// standaloneModal leaves an error.
        /// </summary>
        protected void OnDeleteControls05142() {
            standaloneModal();
            if (AnyError == 0) {
                // Builds the login from namespace, authentication type and user name joined by
                // backslashes. The first two parts are lowercased and trimmed, but the name is
                // only trimmed. For example, namespace " Corp ", type "Local" and name "Ann " give
                // corp\local\Ann.
                A724UserLogin = StringUtil.Trim(StringUtil.Lower(A437UserNameSpace)) + "\\" + StringUtil.Trim(StringUtil.Lower(A358UserAutTypeName)) + "\\" + StringUtil.Trim(A40UserName);
            }
            if (AnyError == 0) {
                pr_default.execute(13, new Object[] {A286UserGUID});
                if ((pr_default.getStatus(13) != 101)) {
                    base.GX_msglist.addItem(context.GetMessage("GXM_del", new Object[] {context.GetMessage("UserProp", "")}), "CannotDeleteReferencedRecord", 1, "");
                    AnyError = 1;
                }
                pr_default.close(13);
                pr_default.execute(14, new Object[] {A286UserGUID});
                if ((pr_default.getStatus(14) != 101)) {
                    base.GX_msglist.addItem(context.GetMessage("GXM_del", new Object[] {context.GetMessage("User attributes", "")}), "CannotDeleteReferencedRecord", 1, "");
                    AnyError = 1;
                }
                pr_default.close(14);
                pr_default.execute(15, new Object[] {A286UserGUID});
                if ((pr_default.getStatus(15) != 101)) {
                    base.GX_msglist.addItem(context.GetMessage("GXM_del", new Object[] {context.GetMessage("User Repository", "")}), "CannotDeleteReferencedRecord", 1, "");
                    AnyError = 1;
                }
                pr_default.close(15);
                pr_default.execute(16, new Object[] {A286UserGUID});
                if ((pr_default.getStatus(16) != 101)) {
                    base.GX_msglist.addItem(context.GetMessage("GXM_del", new Object[] {context.GetMessage("User historical passwords", "")}), "CannotDeleteReferencedRecord", 1, "");
                    AnyError = 1;
                }
                pr_default.close(16);
            }
        }
        /// <summary>
        /// Makes two passes over bcUser's Attribute collection. The first pass writes each row to
        /// the database. The second runs only if no write failed: it drops rows that were deleted
        /// and refreshes the rest from storage, so the collection matches what was saved.
        /// </summary>
        protected void ProcessNestedLevel05145() {
            nGXsfl_145_idx = 0;
            // Nothing in this loop body increments nGXsfl_145_idx.
            while (nGXsfl_145_idx < ((System.Collections.Generic.List<SdtUser_Attribute>)bcUser.gxTpr_Attribute).Count) {
                ReadRow05145();
                // A blank Gx_mode means the row carried no mode, so RcdFound145 from ReadRow05145
                // decides it. No stored row gives INS, and a stored row gives UPD.
                if (string.IsNullOrEmpty(StringUtil.RTrim(Gx_mode))) {
                    if (RcdFound145 == 0) {
                        Gx_mode = "INS";
                    } else {
                        Gx_mode = "UPD";
                    }
                }
                // A row in insert mode is written only when nIsMod_145 is nonzero, so an untouched
                // new row is skipped. Rows in update or delete mode always enter this branch.
                if ((!IsIns() || (nIsMod_145 != 0))) {
                    standaloneNotModal05145();
                    if (IsIns()) {
                        Gx_mode = "INS";
                        Insert05145();
                    } else {
                        if (IsDlt()) {
                            Gx_mode = "DLT";
                            Delete05145();
                        } else {
                            Gx_mode = "UPD";
                            Update05145();
                        }
                    }
                }
                KeyVarsToRow145((SdtUser_Attribute)((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)));
            }
            if (AnyError == 0) {
                /* Batch update loop for child Attribute */
                nGXsfl_145_idx = 0;
                while (nGXsfl_145_idx < ((System.Collections.Generic.List<SdtUser_Attribute>)bcUser.gxTpr_Attribute).Count) {
                    ReadRow05145();
                    if (string.IsNullOrEmpty(StringUtil.RTrim(Gx_mode))) {
                        if (RcdFound145 == 0) {
                            Gx_mode = "INS";
                        } else {
                            Gx_mode = "UPD";
                        }
                    }
                    // A row deleted in the first pass is removed from the collection. Later rows
                    // shift down one slot, so the index steps back one to match.
                    if (IsDlt()) {
                        bcUser.gxTpr_Attribute.RemoveElement(nGXsfl_145_idx);
                        nGXsfl_145_idx = (int)(nGXsfl_145_idx - 1);
                    } else {
                        // Every surviving row, including one just inserted, is reread by its key
                        // in update mode, and its values are copied back into the collection item.
                        Gx_mode = "UPD";
                        getByPrimaryKey05145();
                        VarsToRow145((SdtUser_Attribute)((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)));
                    }
                }
            }
            // Clears the child working fields and the nRcdExists_145, nIsMod_145 and Gxremove145
            // flags, so no existence or modification state carries over to the next save.
            InitAll05145();
            nRcdExists_145 = 0;
            nIsMod_145 = 0;
            Gxremove145 = 0;
        }
        /// <summary>
        /// The child loop sets Gx_mode to INS, UPD or DLT for each Attribute row, so the parent
        /// mode is saved in sMode142 and restored afterwards. Without that, the caller's later
        /// steps would run under the last child row's mode.
        /// </summary>
        protected void ProcessLevel05142() {
            /* Save parent mode. */
            sMode142 = Gx_mode;
            ProcessNestedLevel05145();
            /* Restore parent mode. */
            Gx_mode = sMode142;
        }
        /// <summary>
        /// Closes cursor 4 outside insert mode. BeforeComplete05142 runs, and trnEnded is set, only
        /// while no error is pending. IsModified is reset on every call. On an error, context.wjLoc
        /// is emptied and context.nUserReturn is zeroed.
        /// </summary>
        protected void EndLevel05142() {
            if (!(IsIns())) {
                pr_default.close(4);
            }
            if (AnyError == 0) {
                BeforeComplete05142();
            }
            if (AnyError == 0) {
                trnEnded = 1;
            }
            IsModified = 0;
            if (AnyError != 0) {
                context.wjLoc = "";
                context.nUserReturn = 0;
            }
        }
        /// <summary>
        /// Runs statement 17 for A286UserGUID and clears RcdFound142 before checking the status, so
        /// the flag stays 0 when the status is 101, meaning no row. On a hit, each column is copied
        /// from element 0 of its BC000519 buffer into the matching A field and, for nullable
        /// columns, into its n flag. The photo is copied last.
        /// </summary>
        public void ScanKeyStart05142() {
            /* Scan By routine */
            /* Using cursor BC000519 */
            pr_default.execute(17, new Object[] {A286UserGUID});
            RcdFound142 = 0;
            if ((pr_default.getStatus(17) != 101)) {
                RcdFound142 = 1;
                A286UserGUID = BC000519_A286UserGUID[0];
                A40UserName = BC000519_A40UserName[0];
                A941UserCreUser = BC000519_A941UserCreUser[0];
                n941UserCreUser = BC000519_n941UserCreUser[0];
                A943UserUpdUser = BC000519_A943UserUpdUser[0];
                n943UserUpdUser = BC000519_n943UserUpdUser[0];
                A437UserNameSpace = BC000519_A437UserNameSpace[0];
                A358UserAutTypeName = BC000519_A358UserAutTypeName[0];
                A42UserExtId = BC000519_A42UserExtId[0];
                n42UserExtId = BC000519_n42UserExtId[0];
                A41UserEMail = BC000519_A41UserEMail[0];
                A51UserPwd = BC000519_A51UserPwd[0];
                A43UserFirstName = BC000519_A43UserFirstName[0];
                n43UserFirstName = BC000519_n43UserFirstName[0];
                A44UserLastName = BC000519_A44UserLastName[0];
                n44UserLastName = BC000519_n44UserLastName[0];
                A46UserBirthday = BC000519_A46UserBirthday[0];
                n46UserBirthday = BC000519_n46UserBirthday[0];
                A45UserGender = BC000519_A45UserGender[0];
                A40000UserPhoto_GXI = BC000519_A40000UserPhoto_GXI[0];
                n40000UserPhoto_GXI = BC000519_n40000UserPhoto_GXI[0];
                A1036UserURLImage = BC000519_A1036UserURLImage[0];
                n1036UserURLImage = BC000519_n1036UserURLImage[0];
                A1037UserURLProf = BC000519_A1037UserURLProf[0];
                n1037UserURLProf = BC000519_n1037UserURLProf[0];
                A513UserPhone = BC000519_A513UserPhone[0];
                n513UserPhone = BC000519_n513UserPhone[0];
                A514UserAddress = BC000519_A514UserAddress[0];
                n514UserAddress = BC000519_n514UserAddress[0];
                A515UserAddress2 = BC000519_A515UserAddress2[0];
                n515UserAddress2 = BC000519_n515UserAddress2[0];
                A516UserCity = BC000519_A516UserCity[0];
                n516UserCity = BC000519_n516UserCity[0];
                A517UserState = BC000519_A517UserState[0];
                n517UserState = BC000519_n517UserState[0];
                A509UserPostCode = BC000519_A509UserPostCode[0];
                n509UserPostCode = BC000519_n509UserPostCode[0];
                A518UserLng = BC000519_A518UserLng[0];
                n518UserLng = BC000519_n518UserLng[0];
                A512UserTimeZone = BC000519_A512UserTimeZone[0];
                n512UserTimeZone = BC000519_n512UserTimeZone[0];
                A50UserNotRcvInf = BC000519_A50UserNotRcvInf[0];
                A59UserIsBlk = BC000519_A59UserIsBlk[0];
                A546UserBlkLastDate = BC000519_A546UserBlkLastDate[0];
                n546UserBlkLastDate = BC000519_n546UserBlkLastDate[0];
                A53UserIsAct = BC000519_A53UserIsAct[0];
                A54UserActKey = BC000519_A54UserActKey[0];
                n54UserActKey = BC000519_n54UserActKey[0];
                A55UserActDate = BC000519_A55UserActDate[0];
                n55UserActDate = BC000519_n55UserActDate[0];
                A57UserNotChgPwd = BC000519_A57UserNotChgPwd[0];
                A56UserChgPwdNexLog = BC000519_A56UserChgPwdNexLog[0];
                A58UserPwdNevExp = BC000519_A58UserPwdNevExp[0];
                A256UserRecPwdKey = BC000519_A256UserRecPwdKey[0];
                n256UserRecPwdKey = BC000519_n256UserRecPwdKey[0];
                A500UserRecPwdKeyExp = BC000519_A500UserRecPwdKeyExp[0];
                n500UserRecPwdKeyExp = BC000519_n500UserRecPwdKeyExp[0];
                A1160UserRecPwdKeyDailyNumber = BC000519_A1160UserRecPwdKeyDailyNumber[0];
                n1160UserRecPwdKeyDailyNumber = BC000519_n1160UserRecPwdKeyDailyNumber[0];
                A1161UserRecPwdKeyMonthNumber = BC000519_A1161UserRecPwdKeyMonthNumber[0];
                n1161UserRecPwdKeyMonthNumber = BC000519_n1161UserRecPwdKeyMonthNumber[0];
                A1162UserRecPwdKeyLastDate = BC000519_A1162UserRecPwdKeyLastDate[0];
                n1162UserRecPwdKeyLastDate = BC000519_n1162UserRecPwdKeyLastDate[0];
                A52UserDateLastChgPwd = BC000519_A52UserDateLastChgPwd[0];
                n52UserDateLastChgPwd = BC000519_n52UserDateLastChgPwd[0];
                A739UserDateLastAuth = BC000519_A739UserDateLastAuth[0];
                n739UserDateLastAuth = BC000519_n739UserDateLastAuth[0];
                A1041UserDataReqComplete = BC000519_A1041UserDataReqComplete[0];
                A1042UserDataReqCompleteKey = BC000519_A1042UserDataReqCompleteKey[0];
                n1042UserDataReqCompleteKey = BC000519_n1042UserDataReqCompleteKey[0];
                A1040UserIsDevice = BC000519_A1040UserIsDevice[0];
                A39UserIsDlt = BC000519_A39UserIsDlt[0];
                A1102UserPwdEncryption = BC000519_A1102UserPwdEncryption[0];
                n1102UserPwdEncryption = BC000519_n1102UserPwdEncryption[0];
                A1154UserEnableTwoFactorAuth = BC000519_A1154UserEnableTwoFactorAuth[0];
                n1154UserEnableTwoFactorAuth = BC000519_n1154UserEnableTwoFactorAuth[0];
                A1140UserOTPNumberLocked = BC000519_A1140UserOTPNumberLocked[0];
                n1140UserOTPNumberLocked = BC000519_n1140UserOTPNumberLocked[0];
                A1153UserOTPLastLockedDate = BC000519_A1153UserOTPLastLockedDate[0];
                n1153UserOTPLastLockedDate = BC000519_n1153UserOTPLastLockedDate[0];
                A1143UserOTPDailyNumberCodes = BC000519_A1143UserOTPDailyNumberCodes[0];
                n1143UserOTPDailyNumberCodes = BC000519_n1143UserOTPDailyNumberCodes[0];
                A1156UserOTPLastDateRequestCode = BC000519_A1156UserOTPLastDateRequestCode[0];
                n1156UserOTPLastDateRequestCode = BC000519_n1156UserOTPLastDateRequestCode[0];
                A1149UserOTPFailedAttempts = BC000519_A1149UserOTPFailedAttempts[0];
                n1149UserOTPFailedAttempts = BC000519_n1149UserOTPFailedAttempts[0];
                A1163UserTOTPEnable = BC000519_A1163UserTOTPEnable[0];
                n1163UserTOTPEnable = BC000519_n1163UserTOTPEnable[0];
                A1159UserTOTPSecretKey = BC000519_A1159UserTOTPSecretKey[0];
                n1159UserTOTPSecretKey = BC000519_n1159UserTOTPSecretKey[0];
                A1141UserFailedLoginAttempts = BC000519_A1141UserFailedLoginAttempts[0];
                n1141UserFailedLoginAttempts = BC000519_n1141UserFailedLoginAttempts[0];
                A1155UserLastFailedLoginAttempt = BC000519_A1155UserLastFailedLoginAttempt[0];
                n1155UserLastFailedLoginAttempt = BC000519_n1155UserLastFailedLoginAttempt[0];
                A1181UserLngId = BC000519_A1181UserLngId[0];
                n1181UserLngId = BC000519_n1181UserLngId[0];
                A940UserCreDate = BC000519_A940UserCreDate[0];
                n940UserCreDate = BC000519_n940UserCreDate[0];
                A942UserUpdDate = BC000519_A942UserUpdDate[0];
                n942UserUpdDate = BC000519_n942UserUpdDate[0];
                A510CountryId = BC000519_A510CountryId[0];
                n510CountryId = BC000519_n510CountryId[0];
                A289UserPhoto = BC000519_A289UserPhoto[0];
                n289UserPhoto = BC000519_n289UserPhoto[0];
            }
        }
        /// <summary>
        /// Advances statement 17 to its next row and clears RcdFound142 before ScanKeyLoad05142
        /// runs, so a caller sees 0 unless that load sets the flag again.
        /// </summary>
        protected void ScanKeyNext05142() {
            pr_default.readNext(17);
            RcdFound142 = 0;
            ScanKeyLoad05142();
        }
    }
}
