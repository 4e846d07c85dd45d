/*
 * Loads and saves a user row and two nested levels beneath it: the user's attributes (the 145
 * routines, table UserAtt) and each attribute's multi-values (the 146 routines, table
 * UserAttMultiValue). Every database step goes through pr_default by cursor index. A status of 101
 * is treated as no row, 103 as a locked row, and 1 after an insert as a duplicate key. The
 * routines share class state: Gx_mode picks the action, AnyError stops later steps once set,
 * RcdFound142/145/146 tell whether the last read hit a row, A-prefixed fields hold current values,
 * n-prefixed fields are their null flags, and Z-prefixed fields are the snapshot that the
 * optimistic concurrency checks compare with the stored row. A write runs validation, the
 * concurrency check, the confirm hooks, the SQL statement and then the child level, in that order,
 * with the parent mode saved and restored around each nested step.
 */
using System;
using System.Xml.Serialization;
using GeneXus.DataAccess;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API {
   public partial class user_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Copies the current row of cursor 16 into the user's A fields. Each nullable column also
      /// gets its n flag. When the status is 101, RcdFound142 keeps whatever value it had, so the
      /// end of the scan shows only if the flag was cleared before this call.
      /// </summary>
      protected void ScanKeyLoad05142( )
      {
         // The mode is switched to DSP only while the row is copied and is restored at the end, so
         // the caller's mode survives the read.
         sMode142 = Gx_mode;
         Gx_mode = "DSP";
         if ( ( pr_default.getStatus( 16) != 101 ) )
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
         Gx_mode = sMode142;
      }

      /// <summary>
      /// Closes the scan cursor that ScanKeyLoad05142 reads from. It belongs after the last read of
      /// the scan.
      /// </summary>
      protected void ScanKeyEnd05142( )
      {
         pr_default.close(16);
      }

      /// <summary>
      /// Stamps the audit fields before the user row is written. The update date and user always
      /// come from AV25Now and AV27UserGUIDLoged, and their null flags are cleared so the values
      /// are stored. For an insert only, a creator that is empty after right-trimming falls back to
      /// the row's own GUID. For example, a new user with GUID "g" and no creator is saved with
      /// creator "g".
      /// </summary>
      protected void AfterConfirm05142( )
      {
         bool j0 = false;
         A942UserUpdDate = AV25Now;
         n942UserUpdDate = false;
         j0 = false;
         A943UserUpdUser = AV27UserGUIDLoged;
         n943UserUpdUser = false;
         // The double negation reads as "mode equals INS", so the creator is never overwritten on
         // update.
         if ( ! ( StringUtil.StrCmp(Gx_mode, "INS")!=0 ) )
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( A941UserCreUser)) )
            {
               A941UserCreUser = A286UserGUID;
               n941UserCreUser = false;
            }
         }
      }

      protected void BeforeInsert05142( )
      {
      }

      protected void BeforeUpdate05142( )
      {
      }

      protected void BeforeDelete05142( )
      {
      }

      protected void BeforeComplete05142( )
      {
      }

      protected void BeforeValidate05142( )
      {
      }

      protected void DisableAttributes05142( )
      {
      }

      /// <summary>
      /// Fills the Z snapshot from the current A values. A JID of 31 or 0 copies only the non-key
      /// attribute fields. A JID of -31 also copies the two key fields. Insert05145 passes 0,
      /// getByPrimaryKey05145 passes 31 before it overwrites the A fields, and Load05145 passes -31
      /// after a fresh read, so the last call leaves Z equal to the stored row.
      /// </summary>
      protected void ZM05145( short GX_JID )
      {
         if ( ( GX_JID == 31 ) || ( GX_JID == 0 ) )
         {
            Z70UserAttIsMV = A70UserAttIsMV;
            Z1123UserAttToken = A1123UserAttToken;
            Z71UserAttVal = A71UserAttVal;
         }
         if ( GX_JID == -31 )
         {
            Z286UserGUID = A286UserGUID;
            Z68UserAttId = A68UserAttId;
            Z70UserAttIsMV = A70UserAttIsMV;
            Z1123UserAttToken = A1123UserAttToken;
            Z71UserAttVal = A71UserAttVal;
         }
      }

      protected void standaloneNotModal05145( )
      {
      }

      /// <summary>
      /// Applies the insert default for A70UserAttIsMV, but only when Gx_BScreen is 0.
      /// CheckExtendedTable05145 raises Gx_BScreen to 1 around its call, so the default is not
      /// applied during that validation pass.
      /// </summary>
      protected void standaloneModal05145( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) )
         {
            if ( ! A70UserAttIsMV && ( Gx_BScreen == 0 ) )
            {
               A70UserAttIsMV = false;
            }
         }
      }

      /// <summary>
      /// Re-reads the attribute row by its two-part key with cursor 17 and refreshes the non-key
      /// values. It then resets the full Z snapshot through ZM05145(-31). On a miss, RcdFound145
      /// and the A fields are left as they were.
      /// </summary>
      protected void Load05145( )
      {
         /* Using cursor BC000519 */
         pr_default.execute(17, new Object[] {A286UserGUID, A68UserAttId});
         if ( (pr_default.getStatus(17) != 101) )
         {
            RcdFound145 = 1;
            A70UserAttIsMV = BC000519_A70UserAttIsMV[0];
            A1123UserAttToken = BC000519_A1123UserAttToken[0];
            n1123UserAttToken = BC000519_n1123UserAttToken[0];
            A71UserAttVal = BC000519_A71UserAttVal[0];
            n71UserAttVal = BC000519_n71UserAttVal[0];
            ZM05145( -31) ;
         }
         pr_default.close(17);
         OnLoadActions05145( ) ;
      }

      protected void OnLoadActions05145( )
      {
      }

      /// <summary>
      /// Runs standaloneModal05145 with Gx_BScreen set to 1 and puts it back to 0 afterwards, so
      /// only the default that depends on Gx_BScreen is skipped.
      /// </summary>
      protected void CheckExtendedTable05145( )
      {
         Gx_BScreen = 1;
         standaloneModal05145( ) ;
         Gx_BScreen = 0;
      }

      protected void CloseExtendedTableCursors05145( )
      {
      }

      protected void enableDisable05145( )
      {
      }

      /// <summary>
      /// Only checks whether the key exists. Unlike Load05145, it sets RcdFound145 in both cases
      /// and reads no values.
      /// </summary>
      protected void GetKey05145( )
      {
         pr_default.execute(18, new Object[] {A286UserGUID, A68UserAttId});
         if ( (pr_default.getStatus(18) != 101) )
         {
            RcdFound145 = 1;
         }
         else
         {
            RcdFound145 = 0;
         }
         pr_default.close(18);
      }

      /// <summary>
      /// Reads an attribute by key with cursor 3. On a hit it snapshots the old values, clears the
      /// non-key fields, copies in the stored ones, records the key in Z, and then calls Load05145
      /// in DSP mode. On a miss it sets RcdFound145 to 0 and clears the non-key fields. Both
      /// branches save and restore Gx_mode, so the caller's mode is unchanged.
      /// </summary>
      protected void getByPrimaryKey05145( )
      {
         /* Using cursor BC00055 */
         pr_default.execute(3, new Object[] {A286UserGUID, A68UserAttId});
         if ( (pr_default.getStatus(3) != 101) )
         {
            ZM05145( 31) ;
            RcdFound145 = 1;
            InitializeNonKey05145( ) ;
            A68UserAttId = BC00055_A68UserAttId[0];
            A70UserAttIsMV = BC00055_A70UserAttIsMV[0];
            A1123UserAttToken = BC00055_A1123UserAttToken[0];
            n1123UserAttToken = BC00055_n1123UserAttToken[0];
            A71UserAttVal = BC00055_A71UserAttVal[0];
            n71UserAttVal = BC00055_n71UserAttVal[0];
            Z286UserGUID = A286UserGUID;
            Z68UserAttId = A68UserAttId;
            sMode145 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal05145( ) ;
            Load05145( ) ;
            Gx_mode = sMode145;
         }
         else
         {
            RcdFound145 = 0;
            InitializeNonKey05145( ) ;
            sMode145 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal05145( ) ;
            Gx_mode = sMode145;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
         {
            DisableAttributes05145( ) ;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Skipped on insert. Otherwise it reads the stored attribute with cursor 2. Status 103
      /// raises RecordIsLocked. A missing row, or any non-key column that differs from its Z
      /// snapshot, raises RecordWasChanged. For example, Z71UserAttVal "a" against a stored "b"
      /// stops the write. Cursor 2 is closed only on these error paths; on success it stays open
      /// until EndLevel05145 closes it.
      /// </summary>
      protected void CheckOptimisticConcurrency05145( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            /* Using cursor BC00054 */
            pr_default.execute(2, new Object[] {A286UserGUID, A68UserAttId});
            if ( (pr_default.getStatus(2) == 103) )
            {
               pr_default.close(2);
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserAtt"}), "RecordIsLocked", 1, "");
               AnyError = 1;
               return  ;
            }
            // Short-circuit evaluation matters here: with status 101 the BC00054 arrays are never
            // indexed.
            if ( (pr_default.getStatus(2) == 101) || ( Z70UserAttIsMV != BC00054_A70UserAttIsMV[0] ) || ( StringUtil.StrCmp(Z1123UserAttToken, BC00054_A1123UserAttToken[0]) != 0 ) || ( StringUtil.StrCmp(Z71UserAttVal, BC00054_A71UserAttVal[0]) != 0 ) )
            {
               pr_default.close(2);
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"UserAtt"}), "RecordWasChanged", 1, "");
               AnyError = 1;
               return  ;
            }
         }
      }

      /// <summary>
      /// Writes a new attribute in this order: validation, extended check, ZM05145(0) so Z matches
      /// what is being inserted, the concurrency check (a no-op in INS mode), the confirm hooks,
      /// the insert through cursor 19, and then ProcessLevel05145 to write the attribute's
      /// multi-values. EndLevel05145 runs whenever the first validations passed.
      /// </summary>
      protected void Insert05145( )
      {
         BeforeValidate05145( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable05145( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM05145( 0) ;
            CheckOptimisticConcurrency05145( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm05145( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert05145( ) ;
                  if ( AnyError == 0 )
                  {
                     // Each nullable column is passed as its null flag followed by its value.
                     pr_default.execute(19, new Object[] {A286UserGUID, A68UserAttId, A70UserAttIsMV, n1123UserAttToken, A1123UserAttToken, n71UserAttVal, A71UserAttVal});
                     pr_default.close(19);
                     // The UserAtt cache entry is marked updated before the status check, so it is
                     // flagged even when the insert reports a duplicate.
                     dsDefault.SmartCacheProvider.SetUpdated("UserAtt");
                     if ( (pr_default.getStatus(19) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           ProcessLevel05145( ) ;
                           if ( AnyError == 0 )
                           {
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
               // Reached when the concurrency check fails. The stored values are reloaded into the
               // A fields.
               Load05145( ) ;
            }
            EndLevel05145( ) ;
         }
         CloseExtendedTableCursors05145( ) ;
      }

      /// <summary>
      /// Updates an attribute with cursor 20, passing the non-key values first and the key last. It
      /// relies on the Z snapshot from an earlier read for the concurrency check, because unlike
      /// Insert05145 it does not call ZM05145(0). After the child level is written,
      /// getByPrimaryKey05145 re-reads the row so A and Z match storage for the next update.
      /// </summary>
      protected void Update05145( )
      {
         BeforeValidate05145( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable05145( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency05145( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm05145( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate05145( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(20, new Object[] {A70UserAttIsMV, n1123UserAttToken, A1123UserAttToken, n71UserAttVal, A71UserAttVal, A286UserGUID, A68UserAttId});
                     pr_default.close(20);
                     dsDefault.SmartCacheProvider.SetUpdated("UserAtt");
                     if ( (pr_default.getStatus(20) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserAtt"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate05145( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           ProcessLevel05145( ) ;
                           if ( AnyError == 0 )
                           {
                              getByPrimaryKey05145( ) ;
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
            }
            EndLevel05145( ) ;
         }
         CloseExtendedTableCursors05145( ) ;
      }

      protected void DeferredUpdate05145( )
      {
      }

      /// <summary>
      /// Deletes an attribute. The mode is forced to DLT, the concurrency check and delete controls
      /// run, and then every multi-value row under this attribute is deleted before the parent row
      /// is removed with cursor 21.
      /// </summary>
      protected void Delete05145( )
      {
         Gx_mode = "DLT";
         BeforeValidate05145( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency05145( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls05145( ) ;
            AfterConfirm05145( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete05145( ) ;
               if ( AnyError == 0 )
               {
                  // The child loop ends when ScanKeyNext05146 leaves RcdFound146 at 0. Each child
                  // is first re-read by key so its own concurrency check has a fresh snapshot.
                  ScanKeyStart05146( ) ;
                  while ( RcdFound146 != 0 )
                  {
                     getByPrimaryKey05146( ) ;
                     Delete05146( ) ;
                     ScanKeyNext05146( ) ;
                  }
                  ScanKeyEnd05146( ) ;
                  if ( AnyError == 0 )
                  {
                     // The parent is deleted only if no child delete set AnyError.
                     pr_default.execute(21, new Object[] {A286UserGUID, A68UserAttId});
                     pr_default.close(21);
                     dsDefault.SmartCacheProvider.SetUpdated("UserAtt");
                     if ( AnyError == 0 )
                     {
                     }
                     else
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
         }
         // EndLevel05145 must see a non-INS mode so that it closes cursor 2, which the concurrency
         // check left open.
         sMode145 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel05145( ) ;
         Gx_mode = sMode145;
      }

      protected void OnDeleteControls05145( )
      {
         standaloneModal05145( ) ;
      }

      /// <summary>
      /// Writes the multi-values of the attribute at collection index nGXsfl_145_idx in two passes.
      /// The first pass reads each item and, when its mode is blank, picks INS if RcdFound146 is 0
      /// and UPD otherwise. It then inserts, deletes or updates the item, skipping new items whose
      /// nIsMod_146 is 0. The second pass runs only if no error occurred. It removes DLT items from
      /// the collection and refreshes every other item from storage.
      /// </summary>
      protected void ProcessNestedLevel05146( )
      {
         nGXsfl_146_idx = 0;
         while ( nGXsfl_146_idx < ((IGxCollection)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx).gxTpr_Multivalue).Count )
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
            // A new, unmodified item (INS with nIsMod_146 equal to 0) is left unwritten but still
            // gets its key copied back below.
            if ( ! ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( nIsMod_146 == 0 ) ) )
            {
               standaloneNotModal05146( ) ;
               if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
               {
                  /* Insert record */
                  Gx_mode = "INS";
                  Insert05146( ) ;
               }
               else
               {
                  if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                  {
                     /* Delete record */
                     Gx_mode = "DLT";
                     Delete05146( ) ;
                  }
                  else
                  {
                     /* Update record */
                     Gx_mode = "UPD";
                     Update05146( ) ;
                  }
               }
            }
            // Writes the key fields back into the collection item, so later passes and the caller
            // see the key used for storage.
            KeyVarsToRow146( ((SdtUser_Attribute_MultiValue)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx).gxTpr_Multivalue.Item(nGXsfl_146_idx))) ;
         }
         if ( AnyError == 0 )
         {
            /* Batch update SDT rows */
            nGXsfl_146_idx = 0;
            while ( nGXsfl_146_idx < ((IGxCollection)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx).gxTpr_Multivalue).Count )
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
               if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  ((IGxCollection)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx).gxTpr_Multivalue).RemoveElement(nGXsfl_146_idx);
                  // nGXsfl_146_idx is only reset and decremented in this method. After
                  // RemoveElement, the decrement makes the item that moved into the freed slot the
                  // next one read. For example, with items [a, b(DLT), c], b is removed and c is
                  // read from position 1 next, leaving a count of 2.
                  nGXsfl_146_idx = (int)(nGXsfl_146_idx-1);
               }
               else
               {
                  /* Update record */
                  Gx_mode = "UPD";
                  // The item is re-read by key in UPD mode before VarsToRow146, so the collection
                  // holds the stored values.
                  getByPrimaryKey05146( ) ;
                  VarsToRow146( ((SdtUser_Attribute_MultiValue)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx).gxTpr_Multivalue.Item(nGXsfl_146_idx))) ;
               }
            }
         }
         InitAll05146( ) ;
         if ( AnyError != 0 )
         {
         }
         // The per-level flags are cleared so that the next attribute's multi-values start from a
         // clean state.
         nRcdExists_146 = 0;
         nIsMod_146 = 0;
         Gxremove146 = 0;
      }

      /// <summary>
      /// Saves the parent mode because ProcessNestedLevel05146 sets Gx_mode row by row, then
      /// restores it so the attribute-level routines continue in their own mode.
      /// </summary>
      protected void ProcessLevel05145( )
      {
         /* Save parent mode. */
         sMode145 = Gx_mode;
         ProcessNestedLevel05146( ) ;
         if ( AnyError != 0 )
         {
         }
         /* Restore parent mode. */
         Gx_mode = sMode145;
      }

      /// <summary>
      /// Closes cursor 2 except after an insert, which never opens it because the concurrency check
      /// skips INS mode. When an error occurred, it also clears context.wjLoc and
      /// context.nUserReturn.
      /// </summary>
      protected void EndLevel05145( )
      {
         if ( ! ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) )
         {
            pr_default.close(2);
         }
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 22 over all attributes of A286UserGUID and loads the first one. RcdFound145
      /// stays 0 when there is none. The cursor stays open; call ScanKeyNext05145 while RcdFound145
      /// is not 0, then ScanKeyEnd05145.
      /// </summary>
      public void ScanKeyStart05145( )
      {
         /* Using cursor BC000524 */
         pr_default.execute(22, new Object[] {A286UserGUID});
         RcdFound145 = 0;
         if ( (pr_default.getStatus(22) != 101) )
         {
            RcdFound145 = 1;
            A68UserAttId = BC000524_A68UserAttId[0];
            A70UserAttIsMV = BC000524_A70UserAttIsMV[0];
            A1123UserAttToken = BC000524_A1123UserAttToken[0];
            n1123UserAttToken = BC000524_n1123UserAttToken[0];
            A71UserAttVal = BC000524_A71UserAttVal[0];
            n71UserAttVal = BC000524_n71UserAttVal[0];
         }
      }

      /// <summary>
      /// RcdFound145 is cleared before the load, so once the rows run out the flag reads 0 and the
      /// scan loop stops.
      /// </summary>
      protected void ScanKeyNext05145( )
      {
         pr_default.readNext(22);
         RcdFound145 = 0;
         ScanKeyLoad05145( ) ;
      }

      /// <summary>
      /// Same copy as in ScanKeyStart05145, with the mode held at DSP during the copy and then
      /// restored.
      /// </summary>
      protected void ScanKeyLoad05145( )
      {
         sMode145 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(22) != 101) )
         {
            RcdFound145 = 1;
            A68UserAttId = BC000524_A68UserAttId[0];
            A70UserAttIsMV = BC000524_A70UserAttIsMV[0];
            A1123UserAttToken = BC000524_A1123UserAttToken[0];
            n1123UserAttToken = BC000524_n1123UserAttToken[0];
            A71UserAttVal = BC000524_A71UserAttVal[0];
            n71UserAttVal = BC000524_n71UserAttVal[0];
         }
         Gx_mode = sMode145;
      }

      protected void ScanKeyEnd05145( )
      {
         pr_default.close(22);
      }

      protected void AfterConfirm05145( )
      {
      }

      protected void BeforeInsert05145( )
      {
      }

      protected void BeforeUpdate05145( )
      {
      }

      protected void BeforeDelete05145( )
      {
      }

      protected void BeforeComplete05145( )
      {
      }

      protected void BeforeValidate05145( )
      {
      }

      protected void DisableAttributes05145( )
      {
      }

      /// <summary>
      /// Snapshot for the multi-value level. JID 32 or 0 copies only the value, and -32 also copies
      /// the three key fields. The Z value is compared in CheckOptimisticConcurrency05146.
      /// </summary>
      protected void ZM05146( short GX_JID )
      {
         if ( ( GX_JID == 32 ) || ( GX_JID == 0 ) )
         {
            Z73UserAttMVVal = A73UserAttMVVal;
         }
         if ( GX_JID == -32 )
         {
            Z286UserGUID = A286UserGUID;
            Z68UserAttId = A68UserAttId;
            Z72UserAttMVId = A72UserAttMVId;
            Z73UserAttMVVal = A73UserAttMVVal;
         }
      }

      protected void standaloneNotModal05146( )
      {
      }

      protected void standaloneModal05146( )
      {
      }

      /// <summary>
      /// Re-reads one multi-value by its three-part key with cursor 23 and resets the full
      /// snapshot. On a miss, RcdFound146 is not changed.
      /// </summary>
      protected void Load05146( )
      {
         /* Using cursor BC000525 */
         pr_default.execute(23, new Object[] {A286UserGUID, A68UserAttId, A72UserAttMVId});
         if ( (pr_default.getStatus(23) != 101) )
         {
            RcdFound146 = 1;
            A73UserAttMVVal = BC000525_A73UserAttMVVal[0];
            n73UserAttMVVal = BC000525_n73UserAttMVVal[0];
            ZM05146( -32) ;
         }
         pr_default.close(23);
         OnLoadActions05146( ) ;
      }

      protected void OnLoadActions05146( )
      {
      }

      protected void CheckExtendedTable05146( )
      {
         Gx_BScreen = 1;
         standaloneModal05146( ) ;
         Gx_BScreen = 0;
      }

      protected void CloseExtendedTableCursors05146( )
      {
      }

      protected void enableDisable05146( )
      {
      }

      /// <summary>
      /// Existence check with cursor 24; it sets RcdFound146 to 1 or 0 and loads nothing.
      /// </summary>
      protected void GetKey05146( )
      {
         pr_default.execute(24, new Object[] {A286UserGUID, A68UserAttId, A72UserAttMVId});
         if ( (pr_default.getStatus(24) != 101) )
         {
            RcdFound146 = 1;
         }
         else
         {
            RcdFound146 = 0;
         }
         pr_default.close(24);
      }

      /// <summary>
      /// Same flow as getByPrimaryKey05145, one level down: cursor 1, a three-part key, and
      /// Load05146 run in DSP mode on a hit, with the caller's mode restored in both branches.
      /// </summary>
      protected void getByPrimaryKey05146( )
      {
         /* Using cursor BC00053 */
         pr_default.execute(1, new Object[] {A286UserGUID, A68UserAttId, A72UserAttMVId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM05146( 32) ;
            RcdFound146 = 1;
            InitializeNonKey05146( ) ;
            A72UserAttMVId = BC00053_A72UserAttMVId[0];
            A73UserAttMVVal = BC00053_A73UserAttMVVal[0];
            n73UserAttMVVal = BC00053_n73UserAttMVVal[0];
            Z286UserGUID = A286UserGUID;
            Z68UserAttId = A68UserAttId;
            Z72UserAttMVId = A72UserAttMVId;
            sMode146 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal05146( ) ;
            Load05146( ) ;
            Gx_mode = sMode146;
         }
         else
         {
            RcdFound146 = 0;
            InitializeNonKey05146( ) ;
            sMode146 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal05146( ) ;
            Gx_mode = sMode146;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
         {
            DisableAttributes05146( ) ;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Skipped on insert. Status 103 raises RecordIsLocked. A missing row, or a stored value
      /// different from Z73UserAttMVVal, raises RecordWasChanged. Unlike the attribute-level check,
      /// cursor 0 is not closed on these error paths.
      /// </summary>
      protected void CheckOptimisticConcurrency05146( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            /* Using cursor BC00052 */
            pr_default.execute(0, new Object[] {A286UserGUID, A68UserAttId, A72UserAttMVId});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserAttMultiValue"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z73UserAttMVVal, BC00052_A73UserAttMVVal[0]) != 0 ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"UserAttMultiValue"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
            }
         }
      }

      /// <summary>
      /// Inserts one multi-value with cursor 25. There is no deeper level to process, and status 1
      /// is reported as a duplicate key.
      /// </summary>
      protected void Insert05146( )
      {
         BeforeValidate05146( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable05146( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM05146( 0) ;
            CheckOptimisticConcurrency05146( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm05146( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert05146( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(25, new Object[] {A286UserGUID, A68UserAttId, A72UserAttMVId, n73UserAttMVVal, A73UserAttMVVal});
                     pr_default.close(25);
                     dsDefault.SmartCacheProvider.SetUpdated("UserAttMultiValue");
                     if ( (pr_default.getStatus(25) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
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
               Load05146( ) ;
            }
            EndLevel05146( ) ;
         }
         CloseExtendedTableCursors05146( ) ;
      }

      /// <summary>
      /// Updates one multi-value with cursor 26, passing the value and its null flag first and the
      /// three key fields last. If it succeeds, getByPrimaryKey05146 re-reads the row to refresh A
      /// and Z.
      /// </summary>
      protected void Update05146( )
      {
         BeforeValidate05146( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable05146( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency05146( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm05146( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate05146( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(26, new Object[] {n73UserAttMVVal, A73UserAttMVVal, A286UserGUID, A68UserAttId, A72UserAttMVId});
                     pr_default.close(26);
                     dsDefault.SmartCacheProvider.SetUpdated("UserAttMultiValue");
                     if ( (pr_default.getStatus(26) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserAttMultiValue"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate05146( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           getByPrimaryKey05146( ) ;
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
            EndLevel05146( ) ;
         }
         CloseExtendedTableCursors05146( ) ;
      }

      protected void DeferredUpdate05146( )
      {
      }
   }
}
