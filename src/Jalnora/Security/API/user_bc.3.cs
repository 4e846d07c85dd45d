/*
 * Inserts, updates and deletes one User row and its nested Attribute rows through numbered
 * pr_default cursors, with each write wrapped in validation and hook calls. Every step shares the
 * AnyError flag: later steps run only while it is 0, and a failure sets it to 1 and adds a message
 * to GX_msglist. Gx_mode ("INS", "UPD", "DLT") chooses the path, and the concurrency check
 * compares the Z-prefixed snapshot fields with a fresh read of the row before any write.
 * ProcessLevel05142 runs the nested Attribute rows after the parent row is written. EndLevel05142
 * closes the read cursor and completes the transaction, and ScanKeyStart05142 and ScanKeyNext05142
 * load rows from cursor 16 into the A-prefixed fields.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Attributes;
using GeneXus.Http;
namespace Jalnora.Security.API {
   public partial class user_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Does nothing for inserts. Otherwise it re-reads the row by UserGUID through cursor 4 and
      /// compares every Z-prefixed value with the column just read. The comparisons are split into
      /// groups, and once Gx_longc is true the later groups short-circuit. Date fields go through
      /// ResetTime, so two values that differ only in time of day count as equal. Cursor 4 stays
      /// open after this method; EndLevel05142 closes it.
      /// </summary>
      protected void CheckOptimisticConcurrency05142( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            /* Using cursor BC00056 */
            pr_default.execute(4, new Object[] {A286UserGUID});
            // A status of 103 from the read is reported as a locked row, and the method returns
            // before any field is compared.
            if ( (pr_default.getStatus(4) == 103) )
            {
               // Builds the record label used in the message, for example User (UserGUID='…').
               GXCCtl = "User" + " ("+"UserGUID" + "=" + "'" + StringUtil.NToC( A286UserGUID) + "'" + ")";
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {GXCCtl}), "RecordIsLocked", 1, "");
               AnyError = 1;
               return  ;
            }
            Gx_longc = false;
            // A status of 101 means no row came back, and it is treated like a changed row, so a
            // row that has since been removed also ends in RecordWasChanged.
            if ( (pr_default.getStatus(4) == 101) || ( StringUtil.StrCmp(Z40UserName, BC00056_A40UserName[0]) != 0 ) || ( StringUtil.StrCmp(Z941UserCreUser, BC00056_A941UserCreUser[0]) != 0 ) || ( StringUtil.StrCmp(Z943UserUpdUser, BC00056_A943UserUpdUser[0]) != 0 ) || ( StringUtil.StrCmp(Z437UserNameSpace, BC00056_A437UserNameSpace[0]) != 0 ) || ( StringUtil.StrCmp(Z358UserAutTypeName, BC00056_A358UserAutTypeName[0]) != 0 ) )
            {
               Gx_longc = true;
            }
            if ( Gx_longc || ( StringUtil.StrCmp(Z42UserExtId, BC00056_A42UserExtId[0]) != 0 ) || ( StringUtil.StrCmp(Z41UserEMail, BC00056_A41UserEMail[0]) != 0 ) || ( StringUtil.StrCmp(Z51UserPwd, BC00056_A51UserPwd[0]) != 0 ) || ( StringUtil.StrCmp(Z43UserFirstName, BC00056_A43UserFirstName[0]) != 0 ) || ( StringUtil.StrCmp(Z44UserLastName, BC00056_A44UserLastName[0]) != 0 ) )
            {
               Gx_longc = true;
            }
            if ( Gx_longc || ( DateTimeUtil.ResetTime(Z46UserBirthday) != DateTimeUtil.ResetTime(BC00056_A46UserBirthday[0]) ) || ( StringUtil.StrCmp(Z45UserGender, BC00056_A45UserGender[0]) != 0 ) || ( StringUtil.StrCmp(Z1036UserURLImage, BC00056_A1036UserURLImage[0]) != 0 ) || ( StringUtil.StrCmp(Z1037UserURLProf, BC00056_A1037UserURLProf[0]) != 0 ) || ( StringUtil.StrCmp(Z513UserPhone, BC00056_A513UserPhone[0]) != 0 ) )
            {
               Gx_longc = true;
            }
            if ( Gx_longc || ( StringUtil.StrCmp(Z514UserAddress, BC00056_A514UserAddress[0]) != 0 ) || ( StringUtil.StrCmp(Z515UserAddress2, BC00056_A515UserAddress2[0]) != 0 ) || ( StringUtil.StrCmp(Z516UserCity, BC00056_A516UserCity[0]) != 0 ) || ( StringUtil.StrCmp(Z517UserState, BC00056_A517UserState[0]) != 0 ) || ( StringUtil.StrCmp(Z509UserPostCode, BC00056_A509UserPostCode[0]) != 0 ) )
            {
               Gx_longc = true;
            }
            if ( Gx_longc || ( StringUtil.StrCmp(Z518UserLng, BC00056_A518UserLng[0]) != 0 ) || ( StringUtil.StrCmp(Z512UserTimeZone, BC00056_A512UserTimeZone[0]) != 0 ) || ( Z50UserNotRcvInf != BC00056_A50UserNotRcvInf[0] ) || ( Z59UserIsBlk != BC00056_A59UserIsBlk[0] ) || ( DateTimeUtil.ResetTime(Z546UserBlkLastDate) != DateTimeUtil.ResetTime(BC00056_A546UserBlkLastDate[0]) ) )
            {
               Gx_longc = true;
            }
            if ( Gx_longc || ( Z53UserIsAct != BC00056_A53UserIsAct[0] ) || ( StringUtil.StrCmp(Z54UserActKey, BC00056_A54UserActKey[0]) != 0 ) || ( DateTimeUtil.ResetTime(Z55UserActDate) != DateTimeUtil.ResetTime(BC00056_A55UserActDate[0]) ) || ( Z57UserNotChgPwd != BC00056_A57UserNotChgPwd[0] ) || ( Z56UserChgPwdNexLog != BC00056_A56UserChgPwdNexLog[0] ) )
            {
               Gx_longc = true;
            }
            if ( Gx_longc || ( Z58UserPwdNevExp != BC00056_A58UserPwdNevExp[0] ) || ( StringUtil.StrCmp(Z256UserRecPwdKey, BC00056_A256UserRecPwdKey[0]) != 0 ) || ( Z500UserRecPwdKeyExp != BC00056_A500UserRecPwdKeyExp[0] ) || ( DateTimeUtil.ResetTime(Z52UserDateLastChgPwd) != DateTimeUtil.ResetTime(BC00056_A52UserDateLastChgPwd[0]) ) || ( DateTimeUtil.ResetTime(Z739UserDateLastAuth) != DateTimeUtil.ResetTime(BC00056_A739UserDateLastAuth[0]) ) )
            {
               Gx_longc = true;
            }
            if ( Gx_longc || ( Z1041UserDataReqComplete != BC00056_A1041UserDataReqComplete[0] ) || ( StringUtil.StrCmp(Z1042UserDataReqCompleteKey, BC00056_A1042UserDataReqCompleteKey[0]) != 0 ) || ( Z1040UserIsDevice != BC00056_A1040UserIsDevice[0] ) || ( Z39UserIsDlt != BC00056_A39UserIsDlt[0] ) || ( StringUtil.StrCmp(Z1102UserPwdEncryption, BC00056_A1102UserPwdEncryption[0]) != 0 ) )
            {
               Gx_longc = true;
            }
            // The last group reports the change directly instead of setting Gx_longc. UserPhoto
            // and its _GXI companion are not among the compared fields.
            if ( Gx_longc || ( DateTimeUtil.ResetTime(Z940UserCreDate) != DateTimeUtil.ResetTime(BC00056_A940UserCreDate[0]) ) || ( DateTimeUtil.ResetTime(Z942UserUpdDate) != DateTimeUtil.ResetTime(BC00056_A942UserUpdDate[0]) ) || ( StringUtil.StrCmp(Z510CountryId, BC00056_A510CountryId[0]) != 0 ) )
            {
               GXCCtl = "User" + " ("+"UserGUID" + "=" + "'" + StringUtil.NToC( A286UserGUID) + "'" + ")";
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {GXCCtl}), "RecordWasChanged", 1, "");
               AnyError = 1;
               return  ;
            }
         }
      }

      /// <summary>
      /// Runs the insert pipeline: validation hooks, extended-table checks, ZM05142(0), the
      /// concurrency check, confirmation and before-insert hooks, then the row write and the nested
      /// rows. Each step is gated on AnyError, so the first failure skips every later write.
      /// </summary>
      protected void Insert05142( )
      {
         BeforeValidate05142( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable05142( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM05142( 0) ;
            // Returns at once when Gx_mode is "INS", so on a plain insert this call only matters
            // if the mode holds another value.
            CheckOptimisticConcurrency05142( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm05142( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert05142( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000511 */
                     pr_default.execute(9, new Object[] {A286UserGUID, A40UserName, n941UserCreUser, A941UserCreUser, n943UserUpdUser, A943UserUpdUser, A437UserNameSpace, A358UserAutTypeName, n42UserExtId, A42UserExtId, A41UserEMail, A51UserPwd, n43UserFirstName, A43UserFirstName, n44UserLastName, A44UserLastName, n46UserBirthday, A46UserBirthday, A45UserGender, n40000UserPhoto_GXI, A40000UserPhoto_GXI, n1036UserURLImage, A1036UserURLImage, n1037UserURLProf, A1037UserURLProf, n513UserPhone, A513UserPhone, n514UserAddress, A514UserAddress, n515UserAddress2, A515UserAddress2, n516UserCity, A516UserCity, n517UserState, A517UserState, n509UserPostCode, A509UserPostCode, n518UserLng, A518UserLng, n512UserTimeZone, A512UserTimeZone, A50UserNotRcvInf, A59UserIsBlk, n546UserBlkLastDate, A546UserBlkLastDate, A53UserIsAct, n54UserActKey, A54UserActKey, n55UserActDate, A55UserActDate, A57UserNotChgPwd, A56UserChgPwdNexLog, A58UserPwdNevExp, n256UserRecPwdKey, A256UserRecPwdKey, n500UserRecPwdKeyExp, A500UserRecPwdKeyExp, n52UserDateLastChgPwd, A52UserDateLastChgPwd, n739UserDateLastAuth, A739UserDateLastAuth, A1041UserDataReqComplete, n1042UserDataReqCompleteKey, A1042UserDataReqCompleteKey, A1040UserIsDevice, A39UserIsDlt, n1102UserPwdEncryption, A1102UserPwdEncryption, n940UserCreDate, A940UserCreDate, n942UserUpdDate, A942UserUpdDate, n510CountryId, A510CountryId, n289UserPhoto, A289UserPhoto});
                     pr_default.close(9);
                     // Marks the User table as changed for the smart cache provider, even before
                     // the insert status is checked.
                     dsDefault.SmartCacheProvider.SetUpdated("User");
                     // A status of 1 from the insert cursor is reported as a duplicate primary
                     // key.
                     if ( (pr_default.getStatus(9) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           /* Level User Attribute */
                           ProcessLevel05142( ) ;
                           if ( AnyError == 0 )
                           {
                              GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), "SuccessfullyAdded", 0, "", true);
                           }
                        }
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
            else
            {
               // Runs when the concurrency check has set AnyError.
               Load05142( ) ;
            }
            // EndLevel05142 runs whether or not the write succeeded. Because it sets trnEnded only
            // when AnyError is 0, a failed insert is never marked as ended.
            EndLevel05142( ) ;
         }
         // Closes the extended-table cursors on every path, including when validation failed
         // early.
         CloseExtendedTableCursors05142( ) ;
      }

      /// <summary>
      /// Follows the same order as the insert but uses the update hooks. UserGUID is bound last in
      /// cursor 10 as the key, and the photo columns are left to DeferredUpdate05142.
      /// </summary>
      protected void Update05142( )
      {
         BeforeValidate05142( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable05142( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency05142( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm05142( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate05142( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000512 */
                     pr_default.execute(10, new Object[] {A40UserName, n941UserCreUser, A941UserCreUser, n943UserUpdUser, A943UserUpdUser, A437UserNameSpace, A358UserAutTypeName, n42UserExtId, A42UserExtId, A41UserEMail, A51UserPwd, n43UserFirstName, A43UserFirstName, n44UserLastName, A44UserLastName, n46UserBirthday, A46UserBirthday, A45UserGender, n1036UserURLImage, A1036UserURLImage, n1037UserURLProf, A1037UserURLProf, n513UserPhone, A513UserPhone, n514UserAddress, A514UserAddress, n515UserAddress2, A515UserAddress2, n516UserCity, A516UserCity, n517UserState, A517UserState, n509UserPostCode, A509UserPostCode, n518UserLng, A518UserLng, n512UserTimeZone, A512UserTimeZone, A50UserNotRcvInf, A59UserIsBlk, n546UserBlkLastDate, A546UserBlkLastDate, A53UserIsAct, n54UserActKey, A54UserActKey, n55UserActDate, A55UserActDate, A57UserNotChgPwd, A56UserChgPwdNexLog, A58UserPwdNevExp, n256UserRecPwdKey, A256UserRecPwdKey, n500UserRecPwdKeyExp, A500UserRecPwdKeyExp, n52UserDateLastChgPwd, A52UserDateLastChgPwd, n739UserDateLastAuth, A739UserDateLastAuth, A1041UserDataReqComplete, n1042UserDataReqCompleteKey, A1042UserDataReqCompleteKey, A1040UserIsDevice, A39UserIsDlt, n1102UserPwdEncryption, A1102UserPwdEncryption, n940UserCreDate, A940UserCreDate, n942UserUpdDate, A942UserUpdDate, n510CountryId, A510CountryId, A286UserGUID});
                     pr_default.close(10);
                     dsDefault.SmartCacheProvider.SetUpdated("User");
                     // A status of 103 means the row was locked during the update. AnyError is
                     // set, so the deferred update and the nested rows are skipped.
                     if ( (pr_default.getStatus(10) == 103) )
                     {
                        GXCCtl = "User" + " ("+"UserGUID" + "=" + "'" + StringUtil.NToC( A286UserGUID) + "'" + ")";
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {GXCCtl}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     // Returns without writing when the lock branch above has set AnyError.
                     DeferredUpdate05142( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           /* Level User Attribute */
                           ProcessLevel05142( ) ;
                           if ( AnyError == 0 )
                           {
                              // Reloads the row by primary key after a successful update, so the
                              // fields hold the stored values.
                              getByPrimaryKey( ) ;
                              GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), "SuccessfullyUpdated", 0, "", true);
                           }
                        }
                     }
                     else
                     {
                        // Also reached after the lock branch, so a locked row yields both the lock
                        // message and this one.
                        GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
            EndLevel05142( ) ;
         }
         CloseExtendedTableCursors05142( ) ;
      }

      /// <summary>
      /// Writes UserPhoto and UserPhoto_GXI with their null flags through cursor 11, keyed by
      /// UserGUID. It runs as a separate statement after the main update and does nothing when
      /// AnyError is set.
      /// </summary>
      protected void DeferredUpdate05142( )
      {
         if ( AnyError == 0 )
         {
            /* Using cursor BC000513 */
            pr_default.execute(11, new Object[] {n289UserPhoto, A289UserPhoto, n40000UserPhoto_GXI, A40000UserPhoto_GXI, A286UserGUID});
            pr_default.close(11);
            dsDefault.SmartCacheProvider.SetUpdated("User");
         }
      }

      /// <summary>
      /// Deletes the User row identified by A286UserGUID. It skips the extended-table checks, but
      /// it does run the concurrency check and the referencing-row checks in OnDeleteControls05142
      /// before cursor 12 removes the row.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate05142( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency05142( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls05142( ) ;
            // AfterConfirm05142 runs here even when OnDeleteControls05142 has just set AnyError.
            // Only the steps after it are gated.
            AfterConfirm05142( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete05142( ) ;
               if ( AnyError == 0 )
               {
                  /* No cascading delete specified. */
                  /* Using cursor BC000514 */
                  pr_default.execute(12, new Object[] {A286UserGUID});
                  pr_default.close(12);
                  dsDefault.SmartCacheProvider.SetUpdated("User");
                  if ( AnyError == 0 )
                  {
                     if ( AnyError == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_sucdeleted", ""), "SuccessfullyDeleted", 0, "", true);
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         // Runs EndLevel05142 in "DLT" mode so it closes cursor 4 from the concurrency check, then
         // restores whatever mode the hooks left.
         sMode142 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel05142( ) ;
         Gx_mode = sMode142;
      }

      /// <summary>
      /// Calls standaloneModal first. It then derives A724UserLogin and checks three dependent
      /// tables for rows that reference this UserGUID.
      /// </summary>
      protected void OnDeleteControls05142( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            // Lower-cases and trims the namespace and the authentication type but only trims the
            // name. For example, " Main ", "Local" and " Ann " become main\local\Ann.
            A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace)) + "\\" + StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName)) + "\\" + StringUtil.Trim( A40UserName);
         }
         if ( AnyError == 0 )
         {
            /* Using cursor BC000515 */
            pr_default.execute(13, new Object[] {A286UserGUID});
            // Any status other than 101 means at least one referencing row was found, so the
            // delete is refused with a message naming that dependent.
            if ( (pr_default.getStatus(13) != 101) )
            {
               AnyError = 1;
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "User attributes", "")}), "CannotDeleteReferencedRecord", 1, "");
            }
            pr_default.close(13);
            /* Using cursor BC000516 */
            pr_default.execute(14, new Object[] {A286UserGUID});
            // All three checks run even after one fails, so more than one refusal message can
            // build up.
            if ( (pr_default.getStatus(14) != 101) )
            {
               AnyError = 1;
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "User Repository", "")}), "CannotDeleteReferencedRecord", 1, "");
            }
            pr_default.close(14);
            /* Using cursor BC000517 */
            pr_default.execute(15, new Object[] {A286UserGUID});
            if ( (pr_default.getStatus(15) != 101) )
            {
               AnyError = 1;
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "User historical passwords", "")}), "CannotDeleteReferencedRecord", 1, "");
            }
            pr_default.close(15);
         }
      }

      /// <summary>
      /// Walks bcUser.gxTpr_Attribute twice. The first pass writes each changed row in its own
      /// mode. The second pass runs only when every write succeeded, and it brings the collection
      /// in line with what was stored. Nothing in either loop body increments nGXsfl_145_idx
      /// directly; the index moves only through the calls made for each row.
      /// </summary>
      protected void ProcessNestedLevel05145( )
      {
         nGXsfl_145_idx = 0;
         while ( nGXsfl_145_idx < bcUser.gxTpr_Attribute.Count )
         {
            ReadRow05145( ) ;
            // A row with a blank mode becomes "INS" when no stored record was found for it
            // (RcdFound145 == 0), and "UPD" otherwise.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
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
            // Rows in "INS" mode that were never modified (nIsMod_145 == 0) are skipped, so
            // untouched new rows are not inserted.
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_145 != 0 ) )
            {
               standaloneNotModal05145( ) ;
               if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
               {
                  Gx_mode = "INS";
                  Insert05145( ) ;
               }
               else
               {
                  if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                  {
                     Gx_mode = "DLT";
                     Delete05145( ) ;
                  }
                  else
                  {
                     Gx_mode = "UPD";
                     Update05145( ) ;
                  }
               }
            }
            // Copies the key values back into the collection item after each row, whether it was
            // written or skipped.
            KeyVarsToRow145( ((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)) ) ;
         }
         if ( AnyError == 0 )
         {
            /* Batch update SDT rows */
            nGXsfl_145_idx = 0;
            while ( nGXsfl_145_idx < bcUser.gxTpr_Attribute.Count )
            {
               ReadRow05145( ) ;
               if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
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
               if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  // Removes each deleted row from the collection. Stepping the index back by one
                  // keeps the element that slides into the freed position from being skipped.
                  bcUser.gxTpr_Attribute.RemoveElement(nGXsfl_145_idx);
                  nGXsfl_145_idx = (short)(nGXsfl_145_idx-1);
               }
               else
               {
                  Gx_mode = "UPD";
                  // Each surviving row is set to "UPD", reloaded by its key and copied back into
                  // its collection item, so the item matches the stored row.
                  getByPrimaryKey05145( ) ;
                  VarsToRow145( ((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)) ) ;
               }
            }
         }
         // Clears the per-row state so the next call starts from a clean level.
         InitAll05145( ) ;
         nRcdExists_145 = 0;
         nIsMod_145 = 0;
         Gxremove145 = 0;
      }

      /// <summary>
      /// The nested loop overwrites Gx_mode for each row, so the parent mode is kept in sMode142
      /// and put back for the steps that run after it.
      /// </summary>
      protected void ProcessLevel05142( )
      {
         /* Save parent mode. */
         sMode142 = Gx_mode;
         ProcessNestedLevel05145( ) ;
         /* Restore parent mode. */
         Gx_mode = sMode142;
      }

      /// <summary>
      /// Cursor 4 is opened by the concurrency check only outside "INS" mode, so it is closed only
      /// then.
      /// </summary>
      protected void EndLevel05142( )
      {
         if ( ! ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) )
         {
            pr_default.close(4);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete05142( ) ;
         }
         if ( AnyError == 0 )
         {
            // trnEnded is set only when no error occurred, but IsModified is cleared either way.
            trnEnded = 1;
         }
         IsModified = 0;
         if ( AnyError != 0 )
         {
            // On error, clears the pending redirect location and the user return code.
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Reads the row with this UserGUID through cursor 16. RcdFound142 is reset first, and a
      /// status of 101 leaves it at 0 with every A-prefixed field unchanged. Each nullable field is
      /// copied together with its n-prefixed null flag, so null and empty values stay distinct.
      /// </summary>
      public void ScanKeyStart05142( )
      {
         /* Scan By routine */
         /* Using cursor BC000518 */
         pr_default.execute(16, new Object[] {A286UserGUID});
         RcdFound142 = 0;
         if ( (pr_default.getStatus(16) != 101) )
         {
            RcdFound142 = 1;
            A286UserGUID = BC000518_A286UserGUID[0];
            A40UserName = BC000518_A40UserName[0];
            A941UserCreUser = BC000518_A941UserCreUser[0];
            n941UserCreUser = BC000518_n941UserCreUser[0];
            A943UserUpdUser = BC000518_A943UserUpdUser[0];
            n943UserUpdUser = BC000518_n943UserUpdUser[0];
            A437UserNameSpace = BC000518_A437UserNameSpace[0];
            A358UserAutTypeName = BC000518_A358UserAutTypeName[0];
            A42UserExtId = BC000518_A42UserExtId[0];
            n42UserExtId = BC000518_n42UserExtId[0];
            A41UserEMail = BC000518_A41UserEMail[0];
            A51UserPwd = BC000518_A51UserPwd[0];
            A43UserFirstName = BC000518_A43UserFirstName[0];
            n43UserFirstName = BC000518_n43UserFirstName[0];
            A44UserLastName = BC000518_A44UserLastName[0];
            n44UserLastName = BC000518_n44UserLastName[0];
            A46UserBirthday = BC000518_A46UserBirthday[0];
            n46UserBirthday = BC000518_n46UserBirthday[0];
            A45UserGender = BC000518_A45UserGender[0];
            A40000UserPhoto_GXI = BC000518_A40000UserPhoto_GXI[0];
            n40000UserPhoto_GXI = BC000518_n40000UserPhoto_GXI[0];
            A1036UserURLImage = BC000518_A1036UserURLImage[0];
            n1036UserURLImage = BC000518_n1036UserURLImage[0];
            A1037UserURLProf = BC000518_A1037UserURLProf[0];
            n1037UserURLProf = BC000518_n1037UserURLProf[0];
            A513UserPhone = BC000518_A513UserPhone[0];
            n513UserPhone = BC000518_n513UserPhone[0];
            A514UserAddress = BC000518_A514UserAddress[0];
            n514UserAddress = BC000518_n514UserAddress[0];
            A515UserAddress2 = BC000518_A515UserAddress2[0];
            n515UserAddress2 = BC000518_n515UserAddress2[0];
            A516UserCity = BC000518_A516UserCity[0];
            n516UserCity = BC000518_n516UserCity[0];
            A517UserState = BC000518_A517UserState[0];
            n517UserState = BC000518_n517UserState[0];
            A509UserPostCode = BC000518_A509UserPostCode[0];
            n509UserPostCode = BC000518_n509UserPostCode[0];
            A518UserLng = BC000518_A518UserLng[0];
            n518UserLng = BC000518_n518UserLng[0];
            A512UserTimeZone = BC000518_A512UserTimeZone[0];
            n512UserTimeZone = BC000518_n512UserTimeZone[0];
            A50UserNotRcvInf = BC000518_A50UserNotRcvInf[0];
            A59UserIsBlk = BC000518_A59UserIsBlk[0];
            A546UserBlkLastDate = BC000518_A546UserBlkLastDate[0];
            n546UserBlkLastDate = BC000518_n546UserBlkLastDate[0];
            A53UserIsAct = BC000518_A53UserIsAct[0];
            A54UserActKey = BC000518_A54UserActKey[0];
            n54UserActKey = BC000518_n54UserActKey[0];
            A55UserActDate = BC000518_A55UserActDate[0];
            n55UserActDate = BC000518_n55UserActDate[0];
            A57UserNotChgPwd = BC000518_A57UserNotChgPwd[0];
            A56UserChgPwdNexLog = BC000518_A56UserChgPwdNexLog[0];
            A58UserPwdNevExp = BC000518_A58UserPwdNevExp[0];
            A256UserRecPwdKey = BC000518_A256UserRecPwdKey[0];
            n256UserRecPwdKey = BC000518_n256UserRecPwdKey[0];
            A500UserRecPwdKeyExp = BC000518_A500UserRecPwdKeyExp[0];
            n500UserRecPwdKeyExp = BC000518_n500UserRecPwdKeyExp[0];
            A52UserDateLastChgPwd = BC000518_A52UserDateLastChgPwd[0];
            n52UserDateLastChgPwd = BC000518_n52UserDateLastChgPwd[0];
            A739UserDateLastAuth = BC000518_A739UserDateLastAuth[0];
            n739UserDateLastAuth = BC000518_n739UserDateLastAuth[0];
            A1041UserDataReqComplete = BC000518_A1041UserDataReqComplete[0];
            A1042UserDataReqCompleteKey = BC000518_A1042UserDataReqCompleteKey[0];
            n1042UserDataReqCompleteKey = BC000518_n1042UserDataReqCompleteKey[0];
            A1040UserIsDevice = BC000518_A1040UserIsDevice[0];
            A39UserIsDlt = BC000518_A39UserIsDlt[0];
            A1102UserPwdEncryption = BC000518_A1102UserPwdEncryption[0];
            n1102UserPwdEncryption = BC000518_n1102UserPwdEncryption[0];
            A940UserCreDate = BC000518_A940UserCreDate[0];
            n940UserCreDate = BC000518_n940UserCreDate[0];
            A942UserUpdDate = BC000518_A942UserUpdDate[0];
            n942UserUpdDate = BC000518_n942UserUpdDate[0];
            A510CountryId = BC000518_A510CountryId[0];
            n510CountryId = BC000518_n510CountryId[0];
            A289UserPhoto = BC000518_A289UserPhoto[0];
            n289UserPhoto = BC000518_n289UserPhoto[0];
         }
      }

      /// <summary>
      /// Advances cursor 16 and clears RcdFound142, so it stays 0 unless ScanKeyLoad05142 sets it
      /// for the newly read row.
      /// </summary>
      protected void ScanKeyNext05142( )
      {
         /* Scan next routine */
         pr_default.readNext(16);
         RcdFound142 = 0;
         ScanKeyLoad05142( ) ;
      }
   }
}
