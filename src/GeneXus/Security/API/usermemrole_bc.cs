/*
 * Loads, validates and writes one user-role membership row and its child property rows through a
 * bound SdtUserMemRole object. The membership row is keyed by user GUID, repository id and role
 * id, and each property row adds a property id and a token to that key. The public entry points
 * (Load, LoadKey, Save, Insert, Update, InsertOrUpdate, Check) copy the object into working fields
 * with RowToVars148, run the parent routines and then the nested child routines, and copy the
 * outcome back with VarsToRow148. All steps share the mode string Gx_mode, the AnyError flag, and
 * the Z copies that mirror the stored row and that the concurrency checks compare against. Every
 * database access goes through numbered pr_default cursors, and messages are collected in a
 * private list that is swapped onto the context for the length of each public call.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Keeps one membership and its property rows in working fields. Every data path needs
   /// initialize to have run, because pr_default and all cursor buffers are created only there. It
   /// also needs a bound object set through SetSDT, because nearly every method reads or writes
   /// bcUserMemRole.
   /// </summary>
   public class usermemrole_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Standalone use: builds its own context, loads the data stores and sets the theme. IsMain
      /// set to true makes cleanup close the connections this instance opened.
      /// </summary>
      public usermemrole_bc( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context. IsMain set to false leaves the connections open at cleanup,
      /// so the owner of the context closes them.
      /// </summary>
      public usermemrole_bc( IGxContext context )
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
      /// Fills insert defaults into the bound object. It reads the object, clears the non-key
      /// fields, and lets standaloneModal fill CreUser and CreDate if the mode read from the object
      /// is INS. It writes the result back while Gx_mode still holds that read mode, and only then
      /// sets Gx_mode to INS. The object therefore keeps the mode it had when it was written.
      /// </summary>
      public  void GetInsDefault( )
      {
         ReadRow08148( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey08148( ) ;
         standaloneModal( ) ;
         AddRow08148( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// Runs after every save path, but acts only when EndLevel08148 flagged success with trnEnded
      /// set to 1. It posts the success text, runs the after-transaction event and resets the flag.
      /// After an insert it copies the key into the Z fields and switches to UPD, so a second Save
      /// on the same object updates instead of inserting again. endTrnMsgTxt is cleared on every
      /// call, so a stale text is never posted later.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( ( trnEnded == 1 ) )
         {
            // The delete, insert and update pipelines set the text only on success, so a blank
            // text means there is nothing to post.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( endTrnMsgTxt)) )
            {
               GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
            }
            E11082 ();
            trnEnded = 0;
            // The standalone rules run again so the clock and the logged-in user are current for
            // any follow-up call.
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            if ( IsIns( )  )
            {
               Z286UserGUID = A286UserGUID;
               Z1RepId = A1RepId;
               Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
               SetMode( "UPD") ;
            }
         }
         endTrnMsgTxt = "";
      }

      public override String ToString( )
      {
         return "" ;
      }

      public GeneXus.Utils.GxContentInfo GetContentInfo( )
      {
         return (GeneXus.Utils.GxContentInfo)(null) ;
      }

      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// Validates without writing; Check reaches it through insert_Check and its variants. A
      /// delete runs the delete controls, and any other mode runs the foreign-key checks and then
      /// ZM08148 with 8 and 9, which copies the role lookup values into their Z fields. The
      /// property rows are confirmed only if the parent passed. Gx_mode is saved first because
      /// CONFIRM_08185 rewrites it for each row, and it is restored whether or not the rows pass.
      /// </summary>
      protected void CONFIRM_080( )
      {
         BeforeValidate08148( ) ;
         if ( AnyError == 0 )
         {
            if ( IsDlt( ) )
            {
               OnDeleteControls08148( ) ;
            }
            else
            {
               CheckExtendedTable08148( ) ;
               if ( AnyError == 0 )
               {
                  ZM08148( 8) ;
                  ZM08148( 9) ;
               }
               CloseExtendedTableCursors08148( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            sMode148 = Gx_mode;
            CONFIRM_08185( ) ;
            if ( AnyError == 0 )
            {
               Gx_mode = sMode148;
               IsConfirmed = 1;
            }
            Gx_mode = sMode148;
         }
      }

      /// <summary>
      /// Walks the property rows by 1-based position: ReadRow08185 advances nGXsfl_185_idx before
      /// reading, so an index of 0 reads item 1, and the loop ends when the index reaches Count.
      /// Rows in INS mode with Modified at 0 are skipped entirely. For the other rows, GetKey08185
      /// decides whether the row exists. An insert of an existing key fails as DuplicatePrimaryKey,
      /// and an update of a missing key fails as record deleted.
      /// </summary>
      protected void CONFIRM_08185( )
      {
         nGXsfl_185_idx = 0;
         while ( nGXsfl_185_idx < bcUserMemRole.gxTpr_Prop.Count )
         {
            ReadRow08185( ) ;
            // A row with a blank mode takes INS or UPD from RcdFound185 as the last lookup left
            // it, not from a fresh lookup of this row.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound185 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            if ( ! IsIns( ) || ( nIsMod_185 != 0 ) )
            {
               GetKey08185( ) ;
               if ( IsIns( ) && ( ! IsDlt( ) ) )
               {
                  if ( RcdFound185 == 0 )
                  {
                     Gx_mode = "INS";
                     BeforeValidate08185( ) ;
                     if ( AnyError == 0 )
                     {
                        CheckExtendedTable08185( ) ;
                        if ( AnyError == 0 )
                        {
                        }
                        CloseExtendedTableCursors08185( ) ;
                        if ( AnyError == 0 )
                        {
                           IsConfirmed = 1;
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
                  if ( RcdFound185 != 0 )
                  {
                     if ( IsDlt( ) )
                     {
                        Gx_mode = "DLT";
                        getByPrimaryKey08185( ) ;
                        Load08185( ) ;
                        BeforeValidate08185( ) ;
                        if ( AnyError == 0 )
                        {
                           OnDeleteControls08185( ) ;
                        }
                     }
                     else
                     {
                        if ( nIsMod_185 != 0 )
                        {
                           Gx_mode = "UPD";
                           BeforeValidate08185( ) ;
                           if ( AnyError == 0 )
                           {
                              CheckExtendedTable08185( ) ;
                              if ( AnyError == 0 )
                              {
                              }
                              CloseExtendedTableCursors08185( ) ;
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
                     // Deleting a property row that is already gone is accepted silently; only a
                     // non-delete on a missing row is an error.
                     if ( ! ( IsDlt( ) ) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               // Writes the chosen mode and the values back into the same item, so the caller sees
               // what was decided for each row.
               VarsToRow185( ((SdtUserMemRole_Property)bcUserMemRole.gxTpr_Prop.Item(nGXsfl_185_idx))) ;
            }
         }
      }

      /// <summary>
      /// Start event, run once near the end of initialize. It only clears returnInSub.
      /// </summary>
      protected void E12082( )
      {
         /* Start Routine */
         returnInSub = false;
      }

      /// <summary>
      /// After-transaction event, called from AfterTrn on success. It only clears returnInSub.
      /// </summary>
      protected void E11082( )
      {
         /* After Trn Routine */
         returnInSub = false;
      }

      /// <summary>
      /// Copies working values into their Z fields by group. 7 copies the four audit fields, 9
      /// copies the five role lookup fields, 0 copies both groups, and -7 copies every field
      /// including the three key parts; 8 copies nothing. Example: Insert08148 calls it with 0
      /// before its checks, so the Z audit values match what is about to be written. Load08148
      /// calls it with -7 after a read, so every Z field mirrors the stored row.
      /// </summary>
      protected void ZM08148( short GX_JID )
      {
         if ( ( GX_JID == 7 ) || ( GX_JID == 0 ) )
         {
            Z372UserMemRoleCreDate = A372UserMemRoleCreDate;
            Z952UserMemRoleCreUser = A952UserMemRoleCreUser;
            Z953UserMemRoleUpdDate = A953UserMemRoleUpdDate;
            Z954UserMemRoleUpdUser = A954UserMemRoleUpdUser;
         }
         if ( ( GX_JID == 8 ) || ( GX_JID == 0 ) )
         {
         }
         if ( ( GX_JID == 9 ) || ( GX_JID == 0 ) )
         {
            Z997UserMemRoleRoleGUID = A997UserMemRoleRoleGUID;
            Z995UserMemRoleRoleDsc = A995UserMemRoleRoleDsc;
            Z996UserMemRoleRoleExtId = A996UserMemRoleRoleExtId;
            Z998UserMemRoleRoleName = A998UserMemRoleRoleName;
            Z999UserMemRoleRoleSecPolId = A999UserMemRoleRoleSecPolId;
         }
         if ( GX_JID == -7 )
         {
            Z372UserMemRoleCreDate = A372UserMemRoleCreDate;
            Z952UserMemRoleCreUser = A952UserMemRoleCreUser;
            Z953UserMemRoleUpdDate = A953UserMemRoleUpdDate;
            Z954UserMemRoleUpdUser = A954UserMemRoleUpdUser;
            Z286UserGUID = A286UserGUID;
            Z1RepId = A1RepId;
            Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
            Z997UserMemRoleRoleGUID = A997UserMemRoleRoleGUID;
            Z995UserMemRoleRoleDsc = A995UserMemRoleRoleDsc;
            Z996UserMemRoleRoleExtId = A996UserMemRoleRoleExtId;
            Z998UserMemRoleRoleName = A998UserMemRoleRoleName;
            Z999UserMemRoleRoleSecPolId = A999UserMemRoleRoleSecPolId;
         }
      }

      /// <summary>
      /// standaloneModal fills the creation defaults only while Gx_BScreen is 0, so this resets it
      /// to 0.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Refreshes AV15Now and the logged-in user GUID unless the mode is DSP. For inserts only, it
      /// then fills CreUser and CreDate when they are still unset (blank after trimming, or
      /// DateTime.MinValue). Code that reads from the database switches to DSP first, so a read
      /// does not trigger these lookups. AfterConfirm08148 later stamps UpdDate and UpdUser from
      /// the same two variables. A row whose CreDate is filled during the same insert therefore
      /// gets equal creation and update timestamps.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( ! ( IsDsp( ) ) )
         {
            AV15Now = DateTimeUtil.Now( context);
         }
         if ( ! ( IsDsp( ) ) )
         {
            GXt_char1 = AV16UserGUIDLoged;
            // getuserguidloged returns its result through an out parameter, so the value goes
            // through GXt_char1.
            new getuserguidloged(context ).execute( out  GXt_char1) ;
            AV16UserGUIDLoged = GXt_char1;
         }
         if ( IsIns( )  && String.IsNullOrEmpty(StringUtil.RTrim( A952UserMemRoleCreUser)) && ( Gx_BScreen == 0 ) )
         {
            A952UserMemRoleCreUser = AV16UserGUIDLoged;
            n952UserMemRoleCreUser = false;
         }
         if ( IsIns( )  && (DateTime.MinValue==A372UserMemRoleCreDate) && ( Gx_BScreen == 0 ) )
         {
            A372UserMemRoleCreDate = AV15Now;
            n372UserMemRoleCreDate = false;
         }
      }

      /// <summary>
      /// Reads the full row plus the role lookup values through cursor 6, whose buffers are the
      /// BC00088 arrays. When the row is found, RcdFound148 becomes 1 and ZM08148(-7) makes every Z
      /// field equal the stored values. When it is not found, neither the working fields nor
      /// RcdFound148 are changed.
      /// </summary>
      protected void Load08148( )
      {
         /* Using cursor BC00088 */
         pr_default.execute(6, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
         if ( (pr_default.getStatus(6) != 101) )
         {
            RcdFound148 = 1;
            A997UserMemRoleRoleGUID = BC00088_A997UserMemRoleRoleGUID[0];
            A995UserMemRoleRoleDsc = BC00088_A995UserMemRoleRoleDsc[0];
            n995UserMemRoleRoleDsc = BC00088_n995UserMemRoleRoleDsc[0];
            A996UserMemRoleRoleExtId = BC00088_A996UserMemRoleRoleExtId[0];
            n996UserMemRoleRoleExtId = BC00088_n996UserMemRoleRoleExtId[0];
            A998UserMemRoleRoleName = BC00088_A998UserMemRoleRoleName[0];
            n998UserMemRoleRoleName = BC00088_n998UserMemRoleRoleName[0];
            A372UserMemRoleCreDate = BC00088_A372UserMemRoleCreDate[0];
            n372UserMemRoleCreDate = BC00088_n372UserMemRoleCreDate[0];
            A952UserMemRoleCreUser = BC00088_A952UserMemRoleCreUser[0];
            n952UserMemRoleCreUser = BC00088_n952UserMemRoleCreUser[0];
            A953UserMemRoleUpdDate = BC00088_A953UserMemRoleUpdDate[0];
            n953UserMemRoleUpdDate = BC00088_n953UserMemRoleUpdDate[0];
            A954UserMemRoleUpdUser = BC00088_A954UserMemRoleUpdUser[0];
            n954UserMemRoleUpdUser = BC00088_n954UserMemRoleUpdUser[0];
            A999UserMemRoleRoleSecPolId = BC00088_A999UserMemRoleRoleSecPolId[0];
            n999UserMemRoleRoleSecPolId = BC00088_n999UserMemRoleRoleSecPolId[0];
            ZM08148( -7) ;
         }
         pr_default.close(6);
         OnLoadActions08148( ) ;
      }

      protected void OnLoadActions08148( )
      {
      }

      /// <summary>
      /// Foreign-key validation. Cursor 4 must find the user in the repository, and cursor 5 must
      /// find the role in the repository. Each miss adds a ForeignKeyNotFound message and sets
      /// AnyError, and both checks always run, so both messages can appear together.
      /// standaloneModal runs first so the creation defaults and the current clock are in place
      /// before any write that follows.
      /// </summary>
      protected void CheckExtendedTable08148( )
      {
         nIsDirty_148 = 0;
         standaloneModal( ) ;
         /* Using cursor BC00086 */
         pr_default.execute(4, new Object[] {A286UserGUID, A1RepId});
         if ( (pr_default.getStatus(4) == 101) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         pr_default.close(4);
         /* Using cursor BC00087 */
         pr_default.execute(5, new Object[] {A1RepId, A78UserMemRoleRoleId});
         if ( (pr_default.getStatus(5) == 101) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User member Role", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERMEMROLEROLEID");
            AnyError = 1;
         }
         // The role lookup values are copied from the cursor 5 buffers so the object can show the
         // role's GUID, description, external id, name and policy id.
         A997UserMemRoleRoleGUID = BC00087_A997UserMemRoleRoleGUID[0];
         A995UserMemRoleRoleDsc = BC00087_A995UserMemRoleRoleDsc[0];
         n995UserMemRoleRoleDsc = BC00087_n995UserMemRoleRoleDsc[0];
         A996UserMemRoleRoleExtId = BC00087_A996UserMemRoleRoleExtId[0];
         n996UserMemRoleRoleExtId = BC00087_n996UserMemRoleRoleExtId[0];
         A998UserMemRoleRoleName = BC00087_A998UserMemRoleRoleName[0];
         n998UserMemRoleRoleName = BC00087_n998UserMemRoleRoleName[0];
         A999UserMemRoleRoleSecPolId = BC00087_A999UserMemRoleRoleSecPolId[0];
         n999UserMemRoleRoleSecPolId = BC00087_n999UserMemRoleRoleSecPolId[0];
         pr_default.close(5);
      }

      /// <summary>
      /// Closes both foreign-key cursors; every pipeline that ran CheckExtendedTable08148 calls
      /// this at its end, whether it succeeded or failed.
      /// </summary>
      protected void CloseExtendedTableCursors08148( )
      {
         pr_default.close(4);
         pr_default.close(5);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Existence test only. Cursor 7 looks up the three-part key and sets RcdFound148 to 1 or 0;
      /// no other working field changes.
      /// </summary>
      protected void GetKey08148( )
      {
         /* Using cursor BC00089 */
         pr_default.execute(7, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
         if ( (pr_default.getStatus(7) != 101) )
         {
            RcdFound148 = 1;
         }
         else
         {
            RcdFound148 = 0;
         }
         pr_default.close(7);
      }

      /// <summary>
      /// Re-reads the stored row by key through cursor 3. ZM08148(7) runs before the stored values
      /// overwrite the working audit fields, but Load08148 then copies every field again with -7.
      /// So when the row is found, all Z fields end up equal to the stored row. The mode is
      /// switched to DSP around standaloneModal and Load08148 so no defaults or timestamps are
      /// recomputed, and it is restored afterwards.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC00085 */
         pr_default.execute(3, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
         if ( (pr_default.getStatus(3) != 101) )
         {
            ZM08148( 7) ;
            RcdFound148 = 1;
            A372UserMemRoleCreDate = BC00085_A372UserMemRoleCreDate[0];
            n372UserMemRoleCreDate = BC00085_n372UserMemRoleCreDate[0];
            A952UserMemRoleCreUser = BC00085_A952UserMemRoleCreUser[0];
            n952UserMemRoleCreUser = BC00085_n952UserMemRoleCreUser[0];
            A953UserMemRoleUpdDate = BC00085_A953UserMemRoleUpdDate[0];
            n953UserMemRoleUpdDate = BC00085_n953UserMemRoleUpdDate[0];
            A954UserMemRoleUpdUser = BC00085_A954UserMemRoleUpdUser[0];
            n954UserMemRoleUpdUser = BC00085_n954UserMemRoleUpdUser[0];
            A286UserGUID = BC00085_A286UserGUID[0];
            A1RepId = BC00085_A1RepId[0];
            A78UserMemRoleRoleId = BC00085_A78UserMemRoleRoleId[0];
            Z286UserGUID = A286UserGUID;
            Z1RepId = A1RepId;
            Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
            sMode148 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load08148( ) ;
            // If an error is already pending, the read counts as not found and the non-key fields
            // are wiped, even though the row exists.
            if ( AnyError == 1 )
            {
               RcdFound148 = 0;
               InitializeNonKey08148( ) ;
            }
            Gx_mode = sMode148;
         }
         else
         {
            RcdFound148 = 0;
            InitializeNonKey08148( ) ;
            sMode148 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode148;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Sets the mode to INS or UPD depending on whether the key exists, then loads the row.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey08148( ) ;
         if ( RcdFound148 == 0 )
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
      /// Runs the confirm checks and then resets IsConfirmed to 0, so a check never leaves the
      /// transaction marked as confirmed.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_080( ) ;
         IsConfirmed = 0;
      }

      /// <summary>
      /// Updates and deletes share the insert path because CONFIRM_080 branches on Gx_mode itself.
      /// </summary>
      protected void update_Check( )
      {
         insert_Check();
      }

      protected void delete_Check( )
      {
         insert_Check();
      }

      /// <summary>
      /// Skipped for inserts. Otherwise cursor 2 reads the stored row. Status 103 is reported as
      /// RecordIsLocked. A missing row (status 101), or any difference between the four stored
      /// audit fields and their Z copies, is reported as RecordWasChanged. Example: if another save
      /// changed UpdDate after this object was loaded, Z953 still holds the old time, the
      /// comparison fails, and the write stops before it happens.
      /// </summary>
      protected void CheckOptimisticConcurrency08148( )
      {
         if ( ! IsIns( ) )
         {
            /* Using cursor BC00084 */
            pr_default.execute(2, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
            if ( (pr_default.getStatus(2) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserMemRole"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(2) == 101) || ( Z372UserMemRoleCreDate != BC00084_A372UserMemRoleCreDate[0] ) || ( StringUtil.StrCmp(Z952UserMemRoleCreUser, BC00084_A952UserMemRoleCreUser[0]) != 0 ) || ( Z953UserMemRoleUpdDate != BC00084_A953UserMemRoleUpdDate[0] ) || ( StringUtil.StrCmp(Z954UserMemRoleUpdUser, BC00084_A954UserMemRoleUpdUser[0]) != 0 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"UserMemRole"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
         }
      }

      /// <summary>
      /// Insert pipeline: validation and foreign-key checks, ZM08148(0), the concurrency check
      /// (which does nothing in INS mode), AfterConfirm08148 stamping the update fields, the insert
      /// through cursor 8, and then the property rows through ProcessLevel08148. Each step runs
      /// only while AnyError is 0. The foreign-key cursors are closed at the end whatever the
      /// outcome.
      /// </summary>
      protected void Insert08148( )
      {
         BeforeValidate08148( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable08148( ) ;
         }
         if ( AnyError == 0 )
         {
            /* Insert record */
            ZM08148( 0) ;
            CheckOptimisticConcurrency08148( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm08148( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert08148( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000810 */
                     pr_default.execute(8, new Object[] {n372UserMemRoleCreDate, A372UserMemRoleCreDate, n952UserMemRoleCreUser, A952UserMemRoleCreUser, n953UserMemRoleUpdDate, A953UserMemRoleUpdDate, n954UserMemRoleUpdUser, A954UserMemRoleUpdUser, A286UserGUID, A1RepId, A78UserMemRoleRoleId});
                     pr_default.close(8);
                     // The cache entry for the UserMemRole table is marked as changed right after
                     // the write, before the status is checked.
                     pr_default.SmartCacheProvider.SetUpdated("UserMemRole");
                     // Status 1 from the insert becomes the DuplicatePrimaryKey message code;
                     // InsertOrUpdate looks for that exact code when it decides to fall back to an
                     // update.
                     if ( (pr_default.getStatus(8) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        /* Start of After( Insert) rules */
                        /* End of After( Insert) rules */
                        if ( AnyError == 0 )
                        {
                           // Property rows are written only after the parent row is in place.
                           ProcessLevel08148( ) ;
                           if ( AnyError == 0 )
                           {
                              // Re-read as after an update, so the originals hold the confirm stamps.
                              getByPrimaryKey( ) ;
                              endTrnMsgTxt = context.GetMessage( "GXM_sucadded", "");
                              endTrnMsgCod = "SuccessfullyAdded";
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
               Load08148( ) ;
            }
            // Runs even after a failed step, so IsModified is reset and the redirect state is
            // cleared on error; trnEnded is set only on success.
            EndLevel08148( ) ;
         }
         CloseExtendedTableCursors08148( ) ;
      }

      /// <summary>
      /// Update pipeline. Unlike Insert08148 it does not call ZM08148(0). The Z audit values must
      /// still be the ones read at load time, so that CheckOptimisticConcurrency08148 can detect a
      /// change made since then. After the parent update through cursor 9, the property rows are
      /// processed and the row is re-read, so the object carries the new stamps.
      /// </summary>
      protected void Update08148( )
      {
         BeforeValidate08148( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable08148( ) ;
         }
         if ( AnyError == 0 )
         {
            /* Update record */
            CheckOptimisticConcurrency08148( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm08148( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate08148( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000811 */
                     pr_default.execute(9, new Object[] {n372UserMemRoleCreDate, A372UserMemRoleCreDate, n952UserMemRoleCreUser, A952UserMemRoleCreUser, n953UserMemRoleUpdDate, A953UserMemRoleUpdDate, n954UserMemRoleUpdUser, A954UserMemRoleUpdUser, A286UserGUID, A1RepId, A78UserMemRoleRoleId});
                     pr_default.close(9);
                     pr_default.SmartCacheProvider.SetUpdated("UserMemRole");
                     // Status 103 becomes RecordIsLocked. The else branch below then adds the
                     // unexpected-error message as well, so a lock reports two messages.
                     if ( (pr_default.getStatus(9) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserMemRole"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate08148( ) ;
                     if ( AnyError == 0 )
                     {
                        /* Start of After( update) rules */
                        /* End of After( update) rules */
                        if ( AnyError == 0 )
                        {
                           ProcessLevel08148( ) ;
                           if ( AnyError == 0 )
                           {
                              getByPrimaryKey( ) ;
                              endTrnMsgTxt = context.GetMessage( "GXM_sucupdated", "");
                              endTrnMsgCod = "SuccessfullyUpdated";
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
            EndLevel08148( ) ;
         }
         CloseExtendedTableCursors08148( ) ;
      }

      protected void DeferredUpdate08148( )
      {
      }

      /// <summary>
      /// Delete pipeline: the concurrency check against the Z audit values, the delete controls,
      /// and then each stored property row fetched by the cursor 18 scan and deleted, before cursor
      /// 10 removes the parent row.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate08148( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency08148( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls08148( ) ;
            AfterConfirm08148( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete08148( ) ;
               if ( AnyError == 0 )
               {
                  ScanKeyStart08185( ) ;
                  // The loop ends when the scan runs out of rows. A failed Delete08185 does not
                  // stop the loop, but the AnyError test after it then blocks the parent delete.
                  while ( RcdFound185 != 0 )
                  {
                     getByPrimaryKey08185( ) ;
                     Delete08185( ) ;
                     ScanKeyNext08185( ) ;
                  }
                  ScanKeyEnd08185( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000812 */
                     pr_default.execute(10, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
                     pr_default.close(10);
                     pr_default.SmartCacheProvider.SetUpdated("UserMemRole");
                     if ( AnyError == 0 )
                     {
                        /* Start of After( delete) rules */
                        /* End of After( delete) rules */
                        if ( AnyError == 0 )
                        {
                           endTrnMsgTxt = context.GetMessage( "GXM_sucdeleted", "");
                           endTrnMsgCod = "SuccessfullyDeleted";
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
         }
         // Forcing DLT around EndLevel08148 makes it close concurrency cursor 2, which it skips
         // for inserts; the mode held before is restored afterwards.
         sMode148 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel08148( ) ;
         Gx_mode = sMode148;
      }

      /// <summary>
      /// Re-reads the role lookup values through cursor 11 (the BC000813 buffers) so the object
      /// still shows them after a delete; no delete restriction is enforced here.
      /// </summary>
      protected void OnDeleteControls08148( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            /* Using cursor BC000813 */
            pr_default.execute(11, new Object[] {A1RepId, A78UserMemRoleRoleId});
            A997UserMemRoleRoleGUID = BC000813_A997UserMemRoleRoleGUID[0];
            A995UserMemRoleRoleDsc = BC000813_A995UserMemRoleRoleDsc[0];
            n995UserMemRoleRoleDsc = BC000813_n995UserMemRoleRoleDsc[0];
            A996UserMemRoleRoleExtId = BC000813_A996UserMemRoleRoleExtId[0];
            n996UserMemRoleRoleExtId = BC000813_n996UserMemRoleRoleExtId[0];
            A998UserMemRoleRoleName = BC000813_A998UserMemRoleRoleName[0];
            n998UserMemRoleRoleName = BC000813_n998UserMemRoleRoleName[0];
            A999UserMemRoleRoleSecPolId = BC000813_A999UserMemRoleRoleSecPolId[0];
            n999UserMemRoleRoleSecPolId = BC000813_n999UserMemRoleRoleSecPolId[0];
            pr_default.close(11);
         }
      }

      /// <summary>
      /// Two passes over the property rows. The first pass writes: INS rows with Modified at 0 are
      /// skipped, and every other row is inserted, deleted or updated according to its mode, then
      /// its key is written back into the item. The second pass runs only if nothing failed. It
      /// removes deleted rows from the collection and re-reads every other row as UPD, so the
      /// object matches storage.
      /// </summary>
      protected void ProcessNestedLevel08185( )
      {
         nGXsfl_185_idx = 0;
         while ( nGXsfl_185_idx < bcUserMemRole.gxTpr_Prop.Count )
         {
            ReadRow08185( ) ;
            if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound185 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            if ( ! IsIns( ) || ( nIsMod_185 != 0 ) )
            {
               standaloneNotModal08185( ) ;
               if ( IsIns( )  )
               {
                  Gx_mode = "INS";
                  Insert08185( ) ;
               }
               else
               {
                  if ( IsDlt( ) )
                  {
                     Gx_mode = "DLT";
                     Delete08185( ) ;
                  }
                  else
                  {
                     Gx_mode = "UPD";
                     Update08185( ) ;
                  }
               }
            }
            KeyVarsToRow185( ((SdtUserMemRole_Property)bcUserMemRole.gxTpr_Prop.Item(nGXsfl_185_idx))) ;
         }
         if ( AnyError == 0 )
         {
            /* Batch decide mode and fill row into SDT */
            nGXsfl_185_idx = 0;
            while ( nGXsfl_185_idx < bcUserMemRole.gxTpr_Prop.Count )
            {
               ReadRow08185( ) ;
               if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
               {
                  if ( RcdFound185 == 0 )
                  {
                     Gx_mode = "INS";
                  }
                  else
                  {
                     Gx_mode = "UPD";
                  }
               }
               // Example with three rows where row 2 is DLT: read 1, read 2 and remove it (the
               // index steps back to 1 and Count drops to 2), then read position 2, which holds
               // the former row 3. The index now equals Count, so the loop ends.
               if ( IsDlt( ) )
               {
                  bcUserMemRole.gxTpr_Prop.RemoveElement(nGXsfl_185_idx);
                  nGXsfl_185_idx = (int)(nGXsfl_185_idx-1);
               }
               else
               {
                  Gx_mode = "UPD";
                  getByPrimaryKey08185( ) ;
                  VarsToRow185( ((SdtUserMemRole_Property)bcUserMemRole.gxTpr_Prop.Item(nGXsfl_185_idx))) ;
               }
            }
         }
         /* Start of After( level) rules */
         /* End of After( level) rules */
         InitAll08185( ) ;
         if ( AnyError != 0 )
         {
         }
         nRcdExists_185 = 0;
         nIsMod_185 = 0;
         Gxremove185 = 0;
      }

      /// <summary>
      /// Child processing rewrites Gx_mode for each row. The parent mode is saved and restored so
      /// the steps that follow, such as the re-read and EndLevel08148, see INS or UPD again.
      /// </summary>
      protected void ProcessLevel08148( )
      {
         /* Save parent mode. */
         sMode148 = Gx_mode;
         ProcessNestedLevel08185( ) ;
         if ( AnyError != 0 )
         {
         }
         /* Restore parent mode. */
         Gx_mode = sMode148;
      }

      /// <summary>
      /// Closes concurrency cursor 2 unless inserting, since only non-inserts open it. It runs the
      /// before-complete rules and, on success, sets trnEnded to 1 for AfterTrn to act on. On
      /// failure it clears the context's redirect target and user-return flag.
      /// </summary>
      protected void EndLevel08148( )
      {
         if ( ! IsIns( ) )
         {
            pr_default.close(2);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete08148( ) ;
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
         else
         {
         }
         IsModified = 0;
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 12 and loads the first match into every working field; RcdFound148 stays 0
      /// when nothing matches. The cursor stays open until ScanKeyEnd08148 closes it.
      /// </summary>
      public void ScanKeyStart08148( )
      {
         /* Using cursor BC000814 */
         pr_default.execute(12, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
         RcdFound148 = 0;
         if ( (pr_default.getStatus(12) != 101) )
         {
            RcdFound148 = 1;
            A997UserMemRoleRoleGUID = BC000814_A997UserMemRoleRoleGUID[0];
            A995UserMemRoleRoleDsc = BC000814_A995UserMemRoleRoleDsc[0];
            n995UserMemRoleRoleDsc = BC000814_n995UserMemRoleRoleDsc[0];
            A996UserMemRoleRoleExtId = BC000814_A996UserMemRoleRoleExtId[0];
            n996UserMemRoleRoleExtId = BC000814_n996UserMemRoleRoleExtId[0];
            A998UserMemRoleRoleName = BC000814_A998UserMemRoleRoleName[0];
            n998UserMemRoleRoleName = BC000814_n998UserMemRoleRoleName[0];
            A372UserMemRoleCreDate = BC000814_A372UserMemRoleCreDate[0];
            n372UserMemRoleCreDate = BC000814_n372UserMemRoleCreDate[0];
            A952UserMemRoleCreUser = BC000814_A952UserMemRoleCreUser[0];
            n952UserMemRoleCreUser = BC000814_n952UserMemRoleCreUser[0];
            A953UserMemRoleUpdDate = BC000814_A953UserMemRoleUpdDate[0];
            n953UserMemRoleUpdDate = BC000814_n953UserMemRoleUpdDate[0];
            A954UserMemRoleUpdUser = BC000814_A954UserMemRoleUpdUser[0];
            n954UserMemRoleUpdUser = BC000814_n954UserMemRoleUpdUser[0];
            A286UserGUID = BC000814_A286UserGUID[0];
            A1RepId = BC000814_A1RepId[0];
            A78UserMemRoleRoleId = BC000814_A78UserMemRoleRoleId[0];
            A999UserMemRoleRoleSecPolId = BC000814_A999UserMemRoleRoleSecPolId[0];
            n999UserMemRoleRoleSecPolId = BC000814_n999UserMemRoleRoleSecPolId[0];
         }
      }

      /// <summary>
      /// Advances cursor 12 and reloads the fields; RcdFound148 stays 0 once the cursor is
      /// exhausted.
      /// </summary>
      protected void ScanKeyNext08148( )
      {
         pr_default.readNext(12);
         RcdFound148 = 0;
         ScanKeyLoad08148( ) ;
      }

      protected void ScanKeyLoad08148( )
      {
         // The mode is held at DSP while the fields are copied, then restored.
         sMode148 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(12) != 101) )
         {
            RcdFound148 = 1;
            A997UserMemRoleRoleGUID = BC000814_A997UserMemRoleRoleGUID[0];
            A995UserMemRoleRoleDsc = BC000814_A995UserMemRoleRoleDsc[0];
            n995UserMemRoleRoleDsc = BC000814_n995UserMemRoleRoleDsc[0];
            A996UserMemRoleRoleExtId = BC000814_A996UserMemRoleRoleExtId[0];
            n996UserMemRoleRoleExtId = BC000814_n996UserMemRoleRoleExtId[0];
            A998UserMemRoleRoleName = BC000814_A998UserMemRoleRoleName[0];
            n998UserMemRoleRoleName = BC000814_n998UserMemRoleRoleName[0];
            A372UserMemRoleCreDate = BC000814_A372UserMemRoleCreDate[0];
            n372UserMemRoleCreDate = BC000814_n372UserMemRoleCreDate[0];
            A952UserMemRoleCreUser = BC000814_A952UserMemRoleCreUser[0];
            n952UserMemRoleCreUser = BC000814_n952UserMemRoleCreUser[0];
            A953UserMemRoleUpdDate = BC000814_A953UserMemRoleUpdDate[0];
            n953UserMemRoleUpdDate = BC000814_n953UserMemRoleUpdDate[0];
            A954UserMemRoleUpdUser = BC000814_A954UserMemRoleUpdUser[0];
            n954UserMemRoleUpdUser = BC000814_n954UserMemRoleUpdUser[0];
            A286UserGUID = BC000814_A286UserGUID[0];
            A1RepId = BC000814_A1RepId[0];
            A78UserMemRoleRoleId = BC000814_A78UserMemRoleRoleId[0];
            A999UserMemRoleRoleSecPolId = BC000814_A999UserMemRoleRoleSecPolId[0];
            n999UserMemRoleRoleSecPolId = BC000814_n999UserMemRoleRoleSecPolId[0];
         }
         Gx_mode = sMode148;
      }

      protected void ScanKeyEnd08148( )
      {
         pr_default.close(12);
      }

      /// <summary>
      /// Stamps the last-update date and user from the values standaloneModal captured. Insert,
      /// update and delete all call it just before their write, so every path that reaches a write
      /// sets these stamps.
      /// </summary>
      protected void AfterConfirm08148( )
      {
         /* After Confirm Rules */
         A953UserMemRoleUpdDate = AV15Now;
         n953UserMemRoleUpdDate = false;
         A954UserMemRoleUpdUser = AV16UserGUIDLoged;
         n954UserMemRoleUpdUser = false;
      }

      protected void BeforeInsert08148( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate08148( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete08148( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete08148( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate08148( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes08148( )
      {
      }

      /// <summary>
      /// Child counterpart of ZM08148. 10 or 0 copies only the property value into its Z field, and
      /// -10 copies every child field including all five key parts.
      /// </summary>
      protected void ZM08185( short GX_JID )
      {
         if ( ( GX_JID == 10 ) || ( GX_JID == 0 ) )
         {
            Z1071UserMemRolePropValue = A1071UserMemRolePropValue;
         }
         if ( GX_JID == -10 )
         {
            Z286UserGUID = A286UserGUID;
            Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
            Z1069UserMemRolePropId = A1069UserMemRolePropId;
            Z1070UserMemRolePropToken = A1070UserMemRolePropToken;
            Z1071UserMemRolePropValue = A1071UserMemRolePropValue;
            Z1RepId = A1RepId;
         }
      }

      protected void standaloneNotModal08185( )
      {
      }

      protected void standaloneModal08185( )
      {
      }

      /// <summary>
      /// Reads the property value for the full five-part key through cursor 13. When it is found,
      /// ZM08185(-10) aligns the Z fields; on a miss nothing is reset.
      /// </summary>
      protected void Load08185( )
      {
         /* Using cursor BC000815 */
         pr_default.execute(13, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId, A1069UserMemRolePropId, A1070UserMemRolePropToken});
         if ( (pr_default.getStatus(13) != 101) )
         {
            RcdFound185 = 1;
            A1071UserMemRolePropValue = BC000815_A1071UserMemRolePropValue[0];
            ZM08185( -10) ;
         }
         pr_default.close(13);
         OnLoadActions08185( ) ;
      }

      protected void OnLoadActions08185( )
      {
      }

      /// <summary>
      /// No child foreign keys are checked. Gx_BScreen is raised to 1 only around the child
      /// standalone rules and set back to 0, so the parent's default filling is unaffected.
      /// </summary>
      protected void CheckExtendedTable08185( )
      {
         nIsDirty_185 = 0;
         Gx_BScreen = 1;
         standaloneModal08185( ) ;
         Gx_BScreen = 0;
      }

      protected void CloseExtendedTableCursors08185( )
      {
      }

      protected void enableDisable08185( )
      {
      }

      /// <summary>
      /// Existence test for one property row through cursor 14; only RcdFound185 changes.
      /// </summary>
      protected void GetKey08185( )
      {
         /* Using cursor BC000816 */
         pr_default.execute(14, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId, A1069UserMemRolePropId, A1070UserMemRolePropToken});
         if ( (pr_default.getStatus(14) != 101) )
         {
            RcdFound185 = 1;
         }
         else
         {
            RcdFound185 = 0;
         }
         pr_default.close(14);
      }

      /// <summary>
      /// Reads the property row through cursor 1 and then through Load08185, replacing the working
      /// key parts with the stored ones and copying them to Z. ZM08185(10) runs before the read,
      /// but the -10 copy in Load08185 later makes all Z fields match storage. On a miss only the
      /// value is cleared; the key parts keep the requested key.
      /// </summary>
      protected void getByPrimaryKey08185( )
      {
         /* Using cursor BC00083 */
         pr_default.execute(1, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId, A1069UserMemRolePropId, A1070UserMemRolePropToken});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM08185( 10) ;
            RcdFound185 = 1;
            InitializeNonKey08185( ) ;
            A1069UserMemRolePropId = BC00083_A1069UserMemRolePropId[0];
            A1070UserMemRolePropToken = BC00083_A1070UserMemRolePropToken[0];
            A1071UserMemRolePropValue = BC00083_A1071UserMemRolePropValue[0];
            Z286UserGUID = A286UserGUID;
            Z1RepId = A1RepId;
            Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
            Z1069UserMemRolePropId = A1069UserMemRolePropId;
            Z1070UserMemRolePropToken = A1070UserMemRolePropToken;
            sMode185 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal08185( ) ;
            Load08185( ) ;
            Gx_mode = sMode185;
         }
         else
         {
            RcdFound185 = 0;
            InitializeNonKey08185( ) ;
            sMode185 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal08185( ) ;
            Gx_mode = sMode185;
         }
         if ( IsDsp( ) || IsDlt( ) )
         {
            DisableAttributes08185( ) ;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Skipped for inserts. Otherwise cursor 0 reads the stored property row. Status 103 gives
      /// RecordIsLocked, and a missing row or a value that differs from its Z copy gives
      /// RecordWasChanged. Only the value is compared, because the five key parts already identify
      /// the row.
      /// </summary>
      protected void CheckOptimisticConcurrency08185( )
      {
         if ( ! IsIns( ) )
         {
            /* Using cursor BC00082 */
            pr_default.execute(0, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId, A1069UserMemRolePropId, A1070UserMemRolePropToken});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserMemRoleProp"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z1071UserMemRolePropValue, BC00082_A1071UserMemRolePropValue[0]) != 0 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"UserMemRoleProp"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
         }
      }

      /// <summary>
      /// Inserts one property row through cursor 15 after the checks, and status 1 becomes
      /// DuplicatePrimaryKey. Unlike the parent insert, it neither re-reads the row nor marks the
      /// transaction ended.
      /// </summary>
      protected void Insert08185( )
      {
         BeforeValidate08185( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable08185( ) ;
         }
         if ( AnyError == 0 )
         {
            /* Insert record */
            ZM08185( 0) ;
            CheckOptimisticConcurrency08185( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm08185( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert08185( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000817 */
                     pr_default.execute(15, new Object[] {A286UserGUID, A78UserMemRoleRoleId, A1069UserMemRolePropId, A1070UserMemRolePropToken, A1071UserMemRolePropValue, A1RepId});
                     pr_default.close(15);
                     pr_default.SmartCacheProvider.SetUpdated("UserMemRoleProp");
                     if ( (pr_default.getStatus(15) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        /* Start of After( Insert) rules */
                        /* End of After( Insert) rules */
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
               Load08185( ) ;
            }
            EndLevel08185( ) ;
         }
         CloseExtendedTableCursors08185( ) ;
      }

      /// <summary>
      /// Updates the property value through cursor 16, with the value as the first parameter
      /// followed by the five key parts. Status 103 gives RecordIsLocked together with the
      /// unexpected-error message. On success the row is re-read so the working value matches
      /// storage.
      /// </summary>
      protected void Update08185( )
      {
         BeforeValidate08185( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable08185( ) ;
         }
         if ( AnyError == 0 )
         {
            /* Update record */
            CheckOptimisticConcurrency08185( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm08185( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate08185( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000818 */
                     pr_default.execute(16, new Object[] {A1071UserMemRolePropValue, A286UserGUID, A1RepId, A78UserMemRoleRoleId, A1069UserMemRolePropId, A1070UserMemRolePropToken});
                     pr_default.close(16);
                     pr_default.SmartCacheProvider.SetUpdated("UserMemRoleProp");
                     if ( (pr_default.getStatus(16) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserMemRoleProp"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate08185( ) ;
                     if ( AnyError == 0 )
                     {
                        /* Start of After( update) rules */
                        /* End of After( update) rules */
                        if ( AnyError == 0 )
                        {
                           getByPrimaryKey08185( ) ;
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
            EndLevel08185( ) ;
         }
         CloseExtendedTableCursors08185( ) ;
      }

      protected void DeferredUpdate08185( )
      {
      }

      /// <summary>
      /// Deletes one property row through cursor 17 after the concurrency check, leaving Gx_mode
      /// set to DLT. EndLevel08185 runs under DLT so that it closes concurrency cursor 0.
      /// </summary>
      protected void Delete08185( )
      {
         Gx_mode = "DLT";
         BeforeValidate08185( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency08185( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls08185( ) ;
            AfterConfirm08185( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete08185( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC000819 */
                  pr_default.execute(17, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId, A1069UserMemRolePropId, A1070UserMemRolePropToken});
                  pr_default.close(17);
                  pr_default.SmartCacheProvider.SetUpdated("UserMemRoleProp");
                  if ( AnyError == 0 )
                  {
                     /* Start of After( delete) rules */
                     /* End of After( delete) rules */
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         sMode185 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel08185( ) ;
         Gx_mode = sMode185;
      }

      protected void OnDeleteControls08185( )
      {
         standaloneModal08185( ) ;
      }

      /// <summary>
      /// Closes child concurrency cursor 0 for non-inserts and clears the redirect state on error.
      /// It never sets trnEnded; only the parent level does.
      /// </summary>
      protected void EndLevel08185( )
      {
         if ( ! IsIns( ) )
         {
            pr_default.close(0);
         }
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 18 over every property row of the current parent key and loads the first
      /// row's id, token and value. Callers loop with ScanKeyNext08185 while RcdFound185 is
      /// non-zero, and they must close the cursor with ScanKeyEnd08185.
      /// </summary>
      public void ScanKeyStart08185( )
      {
         /* Using cursor BC000820 */
         pr_default.execute(18, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
         RcdFound185 = 0;
         if ( (pr_default.getStatus(18) != 101) )
         {
            RcdFound185 = 1;
            A1069UserMemRolePropId = BC000820_A1069UserMemRolePropId[0];
            A1070UserMemRolePropToken = BC000820_A1070UserMemRolePropToken[0];
            A1071UserMemRolePropValue = BC000820_A1071UserMemRolePropValue[0];
         }
      }

      protected void ScanKeyNext08185( )
      {
         pr_default.readNext(18);
         RcdFound185 = 0;
         ScanKeyLoad08185( ) ;
      }

      protected void ScanKeyLoad08185( )
      {
         sMode185 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(18) != 101) )
         {
            RcdFound185 = 1;
            A1069UserMemRolePropId = BC000820_A1069UserMemRolePropId[0];
            A1070UserMemRolePropToken = BC000820_A1070UserMemRolePropToken[0];
            A1071UserMemRolePropValue = BC000820_A1071UserMemRolePropValue[0];
         }
         Gx_mode = sMode185;
      }

      protected void ScanKeyEnd08185( )
      {
         pr_default.close(18);
      }

      protected void AfterConfirm08185( )
      {
         /* After Confirm Rules */
      }

      protected void BeforeInsert08185( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate08185( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete08185( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete08185( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate08185( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes08185( )
      {
      }

      protected void send_integrity_lvl_hashes08185( )
      {
      }

      protected void send_integrity_lvl_hashes08148( )
      {
      }

      /// <summary>
      /// Writes the working fields, Z copies and null flags into the bound object.
      /// </summary>
      protected void AddRow08148( )
      {
         VarsToRow148( bcUserMemRole) ;
      }

      protected void ReadRow08148( )
      {
         RowToVars148( bcUserMemRole, 1) ;
      }

      /// <summary>
      /// Appends a property row loaded from storage, marked UPD with Modified at 0. A later save
      /// therefore sends it down the update path instead of inserting it again.
      /// </summary>
      protected void AddRow08185( )
      {
         SdtUserMemRole_Property obj185;
         obj185 = new SdtUserMemRole_Property(context);
         VarsToRow185( obj185) ;
         bcUserMemRole.gxTpr_Prop.Add(obj185, 0);
         obj185.gxTpr_Mode = "UPD";
         obj185.gxTpr_Modified = 0;
      }

      /// <summary>
      /// Advances nGXsfl_185_idx before reading, so positions are 1-based: an index of 0 reads item
      /// 1.
      /// </summary>
      protected void ReadRow08185( )
      {
         nGXsfl_185_idx = (int)(nGXsfl_185_idx+1);
         RowToVars185( ((SdtUserMemRole_Property)bcUserMemRole.gxTpr_Prop.Item(nGXsfl_185_idx)), 1) ;
      }

      /// <summary>
      /// Clears every non-key field and its Z copy. AV15Now and the user GUID are cleared first, so
      /// CreDate becomes DateTime.MinValue and CreUser becomes empty. standaloneModal then treats
      /// both as unset and fills them for inserts.
      /// </summary>
      protected void InitializeNonKey08148( )
      {
         AV15Now = (DateTime)(DateTime.MinValue);
         AV16UserGUIDLoged = "";
         A997UserMemRoleRoleGUID = "";
         A995UserMemRoleRoleDsc = "";
         n995UserMemRoleRoleDsc = false;
         A996UserMemRoleRoleExtId = "";
         n996UserMemRoleRoleExtId = false;
         A998UserMemRoleRoleName = "";
         n998UserMemRoleRoleName = false;
         A999UserMemRoleRoleSecPolId = 0;
         n999UserMemRoleRoleSecPolId = false;
         A953UserMemRoleUpdDate = (DateTime)(DateTime.MinValue);
         n953UserMemRoleUpdDate = false;
         A954UserMemRoleUpdUser = "";
         n954UserMemRoleUpdUser = false;
         A372UserMemRoleCreDate = AV15Now;
         n372UserMemRoleCreDate = false;
         A952UserMemRoleCreUser = AV16UserGUIDLoged;
         n952UserMemRoleCreUser = false;
         Z372UserMemRoleCreDate = (DateTime)(DateTime.MinValue);
         Z952UserMemRoleCreUser = "";
         Z953UserMemRoleUpdDate = (DateTime)(DateTime.MinValue);
         Z954UserMemRoleUpdUser = "";
      }

      /// <summary>
      /// Resets the three key parts to empty and zero as well as every non-key field.
      /// </summary>
      protected void InitAll08148( )
      {
         A286UserGUID = "";
         A1RepId = 0;
         A78UserMemRoleRoleId = 0;
         InitializeNonKey08148( ) ;
      }

      /// <summary>
      /// Copies i952UserMemRoleCreUser and i372UserMemRoleCreDate into the working creation fields;
      /// initialize sets those two to empty and DateTime.MinValue.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A952UserMemRoleCreUser = i952UserMemRoleCreUser;
         n952UserMemRoleCreUser = false;
         A372UserMemRoleCreDate = i372UserMemRoleCreDate;
         n372UserMemRoleCreDate = false;
      }

      protected void InitializeNonKey08185( )
      {
         A1071UserMemRolePropValue = "";
         Z1071UserMemRolePropValue = "";
      }

      protected void InitAll08185( )
      {
         A1069UserMemRolePropId = "";
         A1070UserMemRolePropToken = "";
         InitializeNonKey08185( ) ;
      }

      protected void StandaloneModalInsert08185( )
      {
      }

      /// <summary>
      /// The mode tests compare Gx_mode with an exact string, so a blank mode matches none of INS,
      /// DLT, UPD and DSP.
      /// </summary>
      protected bool IsIns( )
      {
         return  ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )  ;
      }

      protected bool IsDlt( )
      {
         return  ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )  ;
      }

      protected bool IsUpd( )
      {
         return  ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )  ;
      }

      protected bool IsDsp( )
      {
         return  ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 )  ;
      }

      /// <summary>
      /// Null flags travel to the object as shorts of 0 or 1 through Convert.ToInt16, and
      /// RowToVars148 turns them back into booleans.
      /// </summary>
      public void VarsToRow148( SdtUserMemRole obj148 )
      {
         obj148.gxTpr_Mode = Gx_mode;
         obj148.gxTpr_Usermemroleroleguid = A997UserMemRoleRoleGUID;
         obj148.gxTpr_Usermemroleroledsc = A995UserMemRoleRoleDsc;
         obj148.gxTpr_Usermemroleroleextid = A996UserMemRoleRoleExtId;
         obj148.gxTpr_Usermemrolerolename = A998UserMemRoleRoleName;
         obj148.gxTpr_Usermemrolerolesecpolid = A999UserMemRoleRoleSecPolId;
         obj148.gxTpr_Usermemroleupddate = A953UserMemRoleUpdDate;
         obj148.gxTpr_Usermemroleupduser = A954UserMemRoleUpdUser;
         obj148.gxTpr_Usermemrolecredate = A372UserMemRoleCreDate;
         obj148.gxTpr_Usermemrolecreuser = A952UserMemRoleCreUser;
         obj148.gxTpr_Userguid = A286UserGUID;
         obj148.gxTpr_Repid = A1RepId;
         obj148.gxTpr_Usermemroleroleid = A78UserMemRoleRoleId;
         obj148.gxTpr_Usermemroleroleid_Z = Z78UserMemRoleRoleId;
         obj148.gxTpr_Userguid_Z = Z286UserGUID;
         obj148.gxTpr_Repid_Z = Z1RepId;
         obj148.gxTpr_Usermemroleroleguid_Z = Z997UserMemRoleRoleGUID;
         obj148.gxTpr_Usermemroleroledsc_Z = Z995UserMemRoleRoleDsc;
         obj148.gxTpr_Usermemroleroleextid_Z = Z996UserMemRoleRoleExtId;
         obj148.gxTpr_Usermemrolerolename_Z = Z998UserMemRoleRoleName;
         obj148.gxTpr_Usermemrolerolesecpolid_Z = Z999UserMemRoleRoleSecPolId;
         obj148.gxTpr_Usermemrolecredate_Z = Z372UserMemRoleCreDate;
         obj148.gxTpr_Usermemrolecreuser_Z = Z952UserMemRoleCreUser;
         obj148.gxTpr_Usermemroleupddate_Z = Z953UserMemRoleUpdDate;
         obj148.gxTpr_Usermemroleupduser_Z = Z954UserMemRoleUpdUser;
         obj148.gxTpr_Usermemroleroledsc_N = (short)(Convert.ToInt16(n995UserMemRoleRoleDsc));
         obj148.gxTpr_Usermemroleroleextid_N = (short)(Convert.ToInt16(n996UserMemRoleRoleExtId));
         obj148.gxTpr_Usermemrolerolename_N = (short)(Convert.ToInt16(n998UserMemRoleRoleName));
         obj148.gxTpr_Usermemrolerolesecpolid_N = (short)(Convert.ToInt16(n999UserMemRoleRoleSecPolId));
         obj148.gxTpr_Usermemrolecredate_N = (short)(Convert.ToInt16(n372UserMemRoleCreDate));
         obj148.gxTpr_Usermemrolecreuser_N = (short)(Convert.ToInt16(n952UserMemRoleCreUser));
         obj148.gxTpr_Usermemroleupddate_N = (short)(Convert.ToInt16(n953UserMemRoleUpdDate));
         obj148.gxTpr_Usermemroleupduser_N = (short)(Convert.ToInt16(n954UserMemRoleUpdUser));
         obj148.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Writes only the three key parts, leaving every other property of the object unchanged.
      /// </summary>
      public void KeyVarsToRow148( SdtUserMemRole obj148 )
      {
         obj148.gxTpr_Userguid = A286UserGUID;
         obj148.gxTpr_Repid = A1RepId;
         obj148.gxTpr_Usermemroleroleid = A78UserMemRoleRoleId;
      }

      /// <summary>
      /// Reverse of VarsToRow148. With forceLoad set to 1 the four audit fields are also taken from
      /// the object; with 0 they keep their current values, which is how Load and Check read the
      /// key without touching audit data. The null flags set to false along the way are all
      /// overwritten from the object's _N values near the end, so the object decides every null
      /// flag.
      /// </summary>
      public void RowToVars148( SdtUserMemRole obj148 ,
                                int forceLoad )
      {
         Gx_mode = obj148.gxTpr_Mode;
         A997UserMemRoleRoleGUID = obj148.gxTpr_Usermemroleroleguid;
         A995UserMemRoleRoleDsc = obj148.gxTpr_Usermemroleroledsc;
         n995UserMemRoleRoleDsc = false;
         A996UserMemRoleRoleExtId = obj148.gxTpr_Usermemroleroleextid;
         n996UserMemRoleRoleExtId = false;
         A998UserMemRoleRoleName = obj148.gxTpr_Usermemrolerolename;
         n998UserMemRoleRoleName = false;
         A999UserMemRoleRoleSecPolId = obj148.gxTpr_Usermemrolerolesecpolid;
         n999UserMemRoleRoleSecPolId = false;
         if ( (forceLoad == 1) )
         {
            A953UserMemRoleUpdDate = obj148.gxTpr_Usermemroleupddate;
            n953UserMemRoleUpdDate = false;
         }
         if ( (forceLoad == 1) )
         {
            A954UserMemRoleUpdUser = obj148.gxTpr_Usermemroleupduser;
            n954UserMemRoleUpdUser = false;
         }
         if ( (forceLoad == 1) )
         {
            A372UserMemRoleCreDate = obj148.gxTpr_Usermemrolecredate;
            n372UserMemRoleCreDate = false;
         }
         if ( (forceLoad == 1) )
         {
            A952UserMemRoleCreUser = obj148.gxTpr_Usermemrolecreuser;
            n952UserMemRoleCreUser = false;
         }
         A286UserGUID = obj148.gxTpr_Userguid;
         A1RepId = obj148.gxTpr_Repid;
         A78UserMemRoleRoleId = obj148.gxTpr_Usermemroleroleid;
         Z286UserGUID = obj148.gxTpr_Userguid_Z;
         Z1RepId = obj148.gxTpr_Repid_Z;
         Z78UserMemRoleRoleId = obj148.gxTpr_Usermemroleroleid_Z;
         Z997UserMemRoleRoleGUID = obj148.gxTpr_Usermemroleroleguid_Z;
         Z995UserMemRoleRoleDsc = obj148.gxTpr_Usermemroleroledsc_Z;
         Z996UserMemRoleRoleExtId = obj148.gxTpr_Usermemroleroleextid_Z;
         Z998UserMemRoleRoleName = obj148.gxTpr_Usermemrolerolename_Z;
         Z999UserMemRoleRoleSecPolId = obj148.gxTpr_Usermemrolerolesecpolid_Z;
         Z372UserMemRoleCreDate = obj148.gxTpr_Usermemrolecredate_Z;
         Z952UserMemRoleCreUser = obj148.gxTpr_Usermemrolecreuser_Z;
         Z953UserMemRoleUpdDate = obj148.gxTpr_Usermemroleupddate_Z;
         Z954UserMemRoleUpdUser = obj148.gxTpr_Usermemroleupduser_Z;
         n995UserMemRoleRoleDsc = (bool)(Convert.ToBoolean(obj148.gxTpr_Usermemroleroledsc_N));
         n996UserMemRoleRoleExtId = (bool)(Convert.ToBoolean(obj148.gxTpr_Usermemroleroleextid_N));
         n998UserMemRoleRoleName = (bool)(Convert.ToBoolean(obj148.gxTpr_Usermemrolerolename_N));
         n999UserMemRoleRoleSecPolId = (bool)(Convert.ToBoolean(obj148.gxTpr_Usermemrolerolesecpolid_N));
         n372UserMemRoleCreDate = (bool)(Convert.ToBoolean(obj148.gxTpr_Usermemrolecredate_N));
         n952UserMemRoleCreUser = (bool)(Convert.ToBoolean(obj148.gxTpr_Usermemrolecreuser_N));
         n953UserMemRoleUpdDate = (bool)(Convert.ToBoolean(obj148.gxTpr_Usermemroleupddate_N));
         n954UserMemRoleUpdUser = (bool)(Convert.ToBoolean(obj148.gxTpr_Usermemroleupduser_N));
         Gx_mode = obj148.gxTpr_Mode;
      }

      /// <summary>
      /// Also stores nIsMod_185 as the row's Modified flag, which CONFIRM_08185 and
      /// ProcessNestedLevel08185 read to decide whether an INS row is skipped.
      /// </summary>
      public void VarsToRow185( SdtUserMemRole_Property obj185 )
      {
         obj185.gxTpr_Mode = Gx_mode;
         obj185.gxTpr_Usermemrolepropvalue = A1071UserMemRolePropValue;
         obj185.gxTpr_Usermemrolepropid = A1069UserMemRolePropId;
         obj185.gxTpr_Usermemroleproptoken = A1070UserMemRolePropToken;
         obj185.gxTpr_Usermemrolepropid_Z = Z1069UserMemRolePropId;
         obj185.gxTpr_Usermemroleproptoken_Z = Z1070UserMemRolePropToken;
         obj185.gxTpr_Usermemrolepropvalue_Z = Z1071UserMemRolePropValue;
         obj185.gxTpr_Modified = nIsMod_185;
      }

      public void KeyVarsToRow185( SdtUserMemRole_Property obj185 )
      {
         obj185.gxTpr_Usermemrolepropid = A1069UserMemRolePropId;
         obj185.gxTpr_Usermemroleproptoken = A1070UserMemRolePropToken;
      }

      /// <summary>
      /// forceLoad is not consulted here. Every child field, including the Modified flag, is always
      /// taken from the item.
      /// </summary>
      public void RowToVars185( SdtUserMemRole_Property obj185 ,
                                int forceLoad )
      {
         Gx_mode = obj185.gxTpr_Mode;
         A1071UserMemRolePropValue = obj185.gxTpr_Usermemrolepropvalue;
         A1069UserMemRolePropId = obj185.gxTpr_Usermemrolepropid;
         A1070UserMemRolePropToken = obj185.gxTpr_Usermemroleproptoken;
         Z1069UserMemRolePropId = obj185.gxTpr_Usermemrolepropid_Z;
         Z1070UserMemRolePropToken = obj185.gxTpr_Usermemroleproptoken_Z;
         Z1071UserMemRolePropValue = obj185.gxTpr_Usermemrolepropvalue_Z;
         nIsMod_185 = obj185.gxTpr_Modified;
      }

      /// <summary>
      /// Loads a membership by the three key values in obj: a string GUID, an int RepId and a long
      /// RoleId, and the unboxing casts throw if the boxed types differ. When the row exists, the
      /// mode becomes UPD and the property rows are reloaded into the object. When it does not, the
      /// mode becomes INS, the two foreign keys are still checked so the role lookup values can be
      /// filled, and PrimaryKeyNotFound is reported.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A286UserGUID = (string)getParm(obj,0);
         A1RepId = (int)getParm(obj,1);
         A78UserMemRoleRoleId = (long)getParm(obj,2);
         AnyError = 0;
         // The clear runs after the swap, so only the private list is emptied and the caller's
         // list keeps its messages.
         context.GX_msglist.removeAllItems();
         InitializeNonKey08148( ) ;
         ScanKeyStart08148( ) ;
         if ( RcdFound148 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000821 */
            pr_default.execute(19, new Object[] {A286UserGUID, A1RepId});
            if ( (pr_default.getStatus(19) == 101) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(19);
            /* Using cursor BC000813 */
            pr_default.execute(11, new Object[] {A1RepId, A78UserMemRoleRoleId});
            if ( (pr_default.getStatus(11) == 101) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User member Role", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERMEMROLEROLEID");
               AnyError = 1;
            }
            A997UserMemRoleRoleGUID = BC000813_A997UserMemRoleRoleGUID[0];
            A995UserMemRoleRoleDsc = BC000813_A995UserMemRoleRoleDsc[0];
            n995UserMemRoleRoleDsc = BC000813_n995UserMemRoleRoleDsc[0];
            A996UserMemRoleRoleExtId = BC000813_A996UserMemRoleRoleExtId[0];
            n996UserMemRoleRoleExtId = BC000813_n996UserMemRoleRoleExtId[0];
            A998UserMemRoleRoleName = BC000813_A998UserMemRoleRoleName[0];
            n998UserMemRoleRoleName = BC000813_n998UserMemRoleRoleName[0];
            A999UserMemRoleRoleSecPolId = BC000813_A999UserMemRoleRoleSecPolId[0];
            n999UserMemRoleRoleSecPolId = BC000813_n999UserMemRoleRoleSecPolId[0];
            pr_default.close(11);
         }
         else
         {
            Gx_mode = "UPD";
            Z286UserGUID = A286UserGUID;
            Z1RepId = A1RepId;
            Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
         }
         // The Z fields now mirror what was loaded, or the cleared values when the key was not
         // found.
         ZM08148( -7) ;
         OnLoadActions08148( ) ;
         AddRow08148( ) ;
         // The property collection is emptied before reloading, so rows from an earlier load never
         // mix in; for a missing parent it stays empty.
         bcUserMemRole.gxTpr_Prop.ClearCollection();
         if ( RcdFound148 == 1 )
         {
            ScanKeyStart08185( ) ;
            // The index is advanced for each row, but AddRow08185 appends regardless of its value.
            nGXsfl_185_idx = 1;
            while ( RcdFound185 != 0 )
            {
               Z286UserGUID = A286UserGUID;
               Z1RepId = A1RepId;
               Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
               Z1069UserMemRolePropId = A1069UserMemRolePropId;
               Z1070UserMemRolePropToken = A1070UserMemRolePropToken;
               ZM08185( -10) ;
               OnLoadActions08185( ) ;
               nRcdExists_185 = 1;
               nIsMod_185 = 0;
               AddRow08185( ) ;
               nGXsfl_185_idx = (int)(nGXsfl_185_idx+1);
               ScanKeyNext08185( ) ;
            }
            ScanKeyEnd08185( ) ;
         }
         ScanKeyEnd08148( ) ;
         if ( RcdFound148 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Same flow as LoadKey, except that the key comes from the bound object through RowToVars148
      /// with forceLoad set to 0. Here the clear runs before the swap, so it acts on the list that
      /// is current on entry.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         RowToVars148( bcUserMemRole, 0) ;
         ScanKeyStart08148( ) ;
         if ( RcdFound148 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000821 */
            pr_default.execute(19, new Object[] {A286UserGUID, A1RepId});
            if ( (pr_default.getStatus(19) == 101) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(19);
            /* Using cursor BC000813 */
            pr_default.execute(11, new Object[] {A1RepId, A78UserMemRoleRoleId});
            if ( (pr_default.getStatus(11) == 101) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User member Role", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERMEMROLEROLEID");
               AnyError = 1;
            }
            A997UserMemRoleRoleGUID = BC000813_A997UserMemRoleRoleGUID[0];
            A995UserMemRoleRoleDsc = BC000813_A995UserMemRoleRoleDsc[0];
            n995UserMemRoleRoleDsc = BC000813_n995UserMemRoleRoleDsc[0];
            A996UserMemRoleRoleExtId = BC000813_A996UserMemRoleRoleExtId[0];
            n996UserMemRoleRoleExtId = BC000813_n996UserMemRoleRoleExtId[0];
            A998UserMemRoleRoleName = BC000813_A998UserMemRoleRoleName[0];
            n998UserMemRoleRoleName = BC000813_n998UserMemRoleRoleName[0];
            A999UserMemRoleRoleSecPolId = BC000813_A999UserMemRoleRoleSecPolId[0];
            n999UserMemRoleRoleSecPolId = BC000813_n999UserMemRoleRoleSecPolId[0];
            pr_default.close(11);
         }
         else
         {
            Gx_mode = "UPD";
            Z286UserGUID = A286UserGUID;
            Z1RepId = A1RepId;
            Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
         }
         ZM08148( -7) ;
         OnLoadActions08148( ) ;
         AddRow08148( ) ;
         bcUserMemRole.gxTpr_Prop.ClearCollection();
         if ( RcdFound148 == 1 )
         {
            ScanKeyStart08185( ) ;
            nGXsfl_185_idx = 1;
            while ( RcdFound185 != 0 )
            {
               Z286UserGUID = A286UserGUID;
               Z1RepId = A1RepId;
               Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
               Z1069UserMemRolePropId = A1069UserMemRolePropId;
               Z1070UserMemRolePropToken = A1070UserMemRolePropToken;
               ZM08185( -10) ;
               OnLoadActions08185( ) ;
               nRcdExists_185 = 1;
               nIsMod_185 = 0;
               AddRow08185( ) ;
               nGXsfl_185_idx = (int)(nGXsfl_185_idx+1);
               ScanKeyNext08185( ) ;
            }
            ScanKeyEnd08185( ) ;
         }
         ScanKeyEnd08148( ) ;
         if ( RcdFound148 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Chooses the write from the mode, from whether the row is stored, and from whether the
      /// working key differs from the Z key. INS always inserts. An existing row with a changed key
      /// is refused and its key put back; otherwise DLT deletes and any other mode updates. For a
      /// missing row, DLT is refused, a changed key inserts unless the mode is UPD, and an
      /// unchanged key under UPD reports GXM_recdeleted.
      /// </summary>
      protected void SaveImpl( )
      {
         nKeyPressed = 1;
         GetKey08148( ) ;
         if ( IsIns( )  )
         {
            /* Insert record */
            Insert08148( ) ;
         }
         else
         {
            if ( RcdFound148 == 1 )
            {
               if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) || ( A78UserMemRoleRoleId != Z78UserMemRoleRoleId ) )
               {
                  A286UserGUID = Z286UserGUID;
                  A1RepId = Z1RepId;
                  A78UserMemRoleRoleId = Z78UserMemRoleRoleId;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( IsDlt( ) )
               {
                  delete( ) ;
                  // AfterTrn runs here and again at the end. The second call finds trnEnded
                  // already reset, so it only clears the message text.
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  Update08148( ) ;
               }
            }
            else
            {
               if ( IsDlt( ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else
               {
                  // A changed key under UPD is refused as DuplicatePrimaryKey; with any other mode
                  // the changed key is inserted as a new row.
                  if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) || ( A78UserMemRoleRoleId != Z78UserMemRoleRoleId ) )
                  {
                     if ( IsUpd( ) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert08148( ) ;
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
                        Insert08148( ) ;
                     }
                  }
               }
            }
         }
         AfterTrn( ) ;
      }

      /// <summary>
      /// Runs SaveImpl on the object's current contents, audit fields included through forceLoad 1,
      /// and writes the outcome back into the object, including the new mode and stamps. Callers
      /// read the result through Errors and GetMessages.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars148( bcUserMemRole, 1) ;
         SaveImpl( ) ;
         VarsToRow148( bcUserMemRole) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Forces an insert whatever mode the object carries, and returns true only when AnyError
      /// ends at 0.
      /// </summary>
      public bool Insert( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars148( bcUserMemRole, 1) ;
         Gx_mode = "INS";
         Insert08148( ) ;
         AfterTrn( ) ;
         VarsToRow148( bcUserMemRole) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// In UPD mode the normal save path runs. In any other mode, such as INS when InsertOrUpdate
      /// falls back after a duplicate, a second component loads the stored row by key and takes
      /// only the fields marked dirty in bcUserMemRole. It then saves, and its result is copied
      /// into bcUserMemRole. The messages and the error flag then come from that second component,
      /// and LclMsgLst is replaced by its list.
      /// </summary>
      protected void UpdateImpl( )
      {
         if ( IsUpd( ) )
         {
            SaveImpl( ) ;
            VarsToRow148( bcUserMemRole) ;
         }
         else
         {
            SdtUserMemRole auxBC = new SdtUserMemRole(context) ;
            IGxSilentTrn auxTrn = auxBC.getTransaction() ;
            auxBC.Load(A286UserGUID,A1RepId,A78UserMemRoleRoleId);
            if ( auxTrn.Errors() == 0 )
            {
               auxBC.UpdateDirties(bcUserMemRole);
               auxBC.Save();
               bcUserMemRole.Copy(auxBC);
            }
            LclMsgLst = auxTrn.GetMessages();
            // Errors returns only 0 or 1, so the cast leaves AnyError at 0 or 1 as every other
            // path expects.
            AnyError = (short)(auxTrn.Errors());
            context.GX_msglist = LclMsgLst;
            if ( auxTrn.Errors() == 0 )
            {
               Gx_mode = auxTrn.GetMode();
               AfterTrn( ) ;
            }
         }
      }

      /// <summary>
      /// Update entry point. It reads the object including the audit fields, and returns true only
      /// when AnyError ends at 0.
      /// </summary>
      public bool Update( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars148( bcUserMemRole, 1) ;
         UpdateImpl( ) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Tries an insert first. If it fails and the message at index 1 carries the
      /// DuplicatePrimaryKey code, the error and the messages are cleared and an update is made
      /// instead. Any other failure keeps its error and messages, and the object receives the
      /// working values as they stand.
      /// </summary>
      public bool InsertOrUpdate( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars148( bcUserMemRole, 1) ;
         Gx_mode = "INS";
         Insert08148( ) ;
         if ( AnyError == 1 )
         {
            if ( StringUtil.StrCmp(context.GX_msglist.getItemValue(1), "DuplicatePrimaryKey") == 0 )
            {
               AnyError = 0;
               context.GX_msglist.removeAllItems();
               UpdateImpl( ) ;
            }
            else
            {
               VarsToRow148( bcUserMemRole) ;
            }
         }
         else
         {
            AfterTrn( ) ;
            VarsToRow148( bcUserMemRole) ;
         }
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Validates without keeping changes. It chooses the mode much as SaveImpl does but runs only
      /// the confirm checks. It then closes cursors 3, 1, 19 and 11 and rolls back pr_default.
      /// Unlike SaveImpl, an INS request for an existing key is reported as a duplicate. The object
      /// receives the resulting mode and lookup values.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         // forceLoad 0 keeps the audit fields out of the check, so only the key, the role lookup
         // values, the Z copies and the null flags come from the object.
         RowToVars148( bcUserMemRole, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey08148( ) ;
         if ( RcdFound148 == 1 )
         {
            if ( IsIns( ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) || ( A78UserMemRoleRoleId != Z78UserMemRoleRoleId ) )
            {
               A286UserGUID = Z286UserGUID;
               A1RepId = Z1RepId;
               A78UserMemRoleRoleId = Z78UserMemRoleRoleId;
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
            if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) || ( A78UserMemRoleRoleId != Z78UserMemRoleRoleId ) )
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
         pr_default.close(3);
         pr_default.close(1);
         pr_default.close(19);
         pr_default.close(11);
         context.RollbackDataStores("usermemrole_bc", pr_default);
         VarsToRow148( bcUserMemRole) ;
         context.GX_msglist = BackMsgLst;
         return  ;
      }

      /// <summary>
      /// Reduces AnyError to 0 or 1; UpdateImpl relies on this when it copies another component's
      /// result into AnyError.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
         {
            return (0) ;
         }
         return (1) ;
      }

      public GeneXus.Application.msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// Reads the mode from the bound object rather than from Gx_mode, and updates Gx_mode to
      /// match.
      /// </summary>
      public String GetMode( )
      {
         Gx_mode = bcUserMemRole.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Sets the mode in both places so the working field and the object agree.
      /// </summary>
      public void SetMode( String lMode )
      {
         Gx_mode = lMode;
         bcUserMemRole.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Binds a new object. With sdtToBc set to 1 the working fields are copied into the object;
      /// any other value loads the object into the working fields. A blank mode on the object
      /// defaults to INS. Binding the object that is already bound only applies that default.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcUserMemRole )
         {
            bcUserMemRole = (SdtUserMemRole)(sdt);
            if ( StringUtil.StrCmp(bcUserMemRole.gxTpr_Mode, "") == 0 )
            {
               bcUserMemRole.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow148( bcUserMemRole) ;
            }
            else
            {
               RowToVars148( bcUserMemRole, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcUserMemRole.gxTpr_Mode, "") == 0 )
            {
               bcUserMemRole.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Re-reads every field from the bound object, audit fields included.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars148( bcUserMemRole, 1) ;
      }

      public void ForceCommitOnExit( )
      {
         mustCommit = true ;
      }

      public SdtUserMemRole UserMemRole_BC
      {
         get {
            return bcUserMemRole ;
         }

      }

      /// <summary>
      /// Runs initialize, which builds pr_default and the cursor buffers; createObjects does
      /// nothing here.
      /// </summary>
      public override void webExecute( )
      {
         createObjects();
         initialize();
      }

      public bool isMasterPage( )
      {
         return false;
      }

      protected override void createObjects( )
      {
      }

      protected void Process( )
      {
      }

      /// <summary>
      /// Flushes the output and closes the read cursors. The connections are closed only for an
      /// instance built with the parameterless constructor, which created its own context.
      /// </summary>
      public override void cleanup( )
      {
         flushBuffer();
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      /// <summary>
      /// Closes the read cursors 1, 3, 19 and 11; the write and check paths close their own cursors
      /// themselves.
      /// </summary>
      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
         pr_default.close(3);
         pr_default.close(19);
         pr_default.close(11);
      }

      /// <summary>
      /// Resets every working field and allocates one-element buffer arrays for each cursor, then
      /// builds pr_default with them. The outer table is indexed by cursor number. Indexes 0 to 7
      /// hold the BC00082 to BC00089 buffers, while 8 to 10 and 15 to 17 are writes with no result
      /// buffers. Indexes 11 to 14 hold BC000813 to BC000816, 18 holds BC000820 and 19 holds
      /// BC000821. Every read takes element 0 of these arrays.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         endTrnMsgTxt = "";
         endTrnMsgCod = "";
         Z286UserGUID = "";
         A286UserGUID = "";
         sMode148 = "";
         Z372UserMemRoleCreDate = DateTime.MinValue;
         A372UserMemRoleCreDate = DateTime.MinValue;
         Z952UserMemRoleCreUser = "";
         A952UserMemRoleCreUser = "";
         Z953UserMemRoleUpdDate = DateTime.MinValue;
         A953UserMemRoleUpdDate = DateTime.MinValue;
         Z954UserMemRoleUpdUser = "";
         A954UserMemRoleUpdUser = "";
         Z997UserMemRoleRoleGUID = "";
         A997UserMemRoleRoleGUID = "";
         Z995UserMemRoleRoleDsc = "";
         A995UserMemRoleRoleDsc = "";
         Z996UserMemRoleRoleExtId = "";
         A996UserMemRoleRoleExtId = "";
         Z998UserMemRoleRoleName = "";
         A998UserMemRoleRoleName = "";
         AV15Now = (DateTime)(DateTime.MinValue);
         AV16UserGUIDLoged = "";
         GXt_char1 = "";
         BC00088_A997UserMemRoleRoleGUID = new string[] {""} ;
         BC00088_A995UserMemRoleRoleDsc = new string[] {""} ;
         BC00088_n995UserMemRoleRoleDsc = new bool[] {false} ;
         BC00088_A996UserMemRoleRoleExtId = new string[] {""} ;
         BC00088_n996UserMemRoleRoleExtId = new bool[] {false} ;
         BC00088_A998UserMemRoleRoleName = new string[] {""} ;
         BC00088_n998UserMemRoleRoleName = new bool[] {false} ;
         BC00088_A372UserMemRoleCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00088_n372UserMemRoleCreDate = new bool[] {false} ;
         BC00088_A952UserMemRoleCreUser = new string[] {""} ;
         BC00088_n952UserMemRoleCreUser = new bool[] {false} ;
         BC00088_A953UserMemRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00088_n953UserMemRoleUpdDate = new bool[] {false} ;
         BC00088_A954UserMemRoleUpdUser = new string[] {""} ;
         BC00088_n954UserMemRoleUpdUser = new bool[] {false} ;
         BC00088_A286UserGUID = new string[] {""} ;
         BC00088_A1RepId = new int[1] ;
         BC00088_A78UserMemRoleRoleId = new long[1] ;
         BC00088_A999UserMemRoleRoleSecPolId = new int[1] ;
         BC00088_n999UserMemRoleRoleSecPolId = new bool[] {false} ;
         BC00086_A286UserGUID = new string[] {""} ;
         BC00087_A997UserMemRoleRoleGUID = new string[] {""} ;
         BC00087_A995UserMemRoleRoleDsc = new string[] {""} ;
         BC00087_n995UserMemRoleRoleDsc = new bool[] {false} ;
         BC00087_A996UserMemRoleRoleExtId = new string[] {""} ;
         BC00087_n996UserMemRoleRoleExtId = new bool[] {false} ;
         BC00087_A998UserMemRoleRoleName = new string[] {""} ;
         BC00087_n998UserMemRoleRoleName = new bool[] {false} ;
         BC00087_A999UserMemRoleRoleSecPolId = new int[1] ;
         BC00087_n999UserMemRoleRoleSecPolId = new bool[] {false} ;
         BC00089_A286UserGUID = new string[] {""} ;
         BC00089_A1RepId = new int[1] ;
         BC00089_A78UserMemRoleRoleId = new long[1] ;
         BC00085_A372UserMemRoleCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00085_n372UserMemRoleCreDate = new bool[] {false} ;
         BC00085_A952UserMemRoleCreUser = new string[] {""} ;
         BC00085_n952UserMemRoleCreUser = new bool[] {false} ;
         BC00085_A953UserMemRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00085_n953UserMemRoleUpdDate = new bool[] {false} ;
         BC00085_A954UserMemRoleUpdUser = new string[] {""} ;
         BC00085_n954UserMemRoleUpdUser = new bool[] {false} ;
         BC00085_A286UserGUID = new string[] {""} ;
         BC00085_A1RepId = new int[1] ;
         BC00085_A78UserMemRoleRoleId = new long[1] ;
         BC00084_A372UserMemRoleCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00084_n372UserMemRoleCreDate = new bool[] {false} ;
         BC00084_A952UserMemRoleCreUser = new string[] {""} ;
         BC00084_n952UserMemRoleCreUser = new bool[] {false} ;
         BC00084_A953UserMemRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00084_n953UserMemRoleUpdDate = new bool[] {false} ;
         BC00084_A954UserMemRoleUpdUser = new string[] {""} ;
         BC00084_n954UserMemRoleUpdUser = new bool[] {false} ;
         BC00084_A286UserGUID = new string[] {""} ;
         BC00084_A1RepId = new int[1] ;
         BC00084_A78UserMemRoleRoleId = new long[1] ;
         BC000813_A997UserMemRoleRoleGUID = new string[] {""} ;
         BC000813_A995UserMemRoleRoleDsc = new string[] {""} ;
         BC000813_n995UserMemRoleRoleDsc = new bool[] {false} ;
         BC000813_A996UserMemRoleRoleExtId = new string[] {""} ;
         BC000813_n996UserMemRoleRoleExtId = new bool[] {false} ;
         BC000813_A998UserMemRoleRoleName = new string[] {""} ;
         BC000813_n998UserMemRoleRoleName = new bool[] {false} ;
         BC000813_A999UserMemRoleRoleSecPolId = new int[1] ;
         BC000813_n999UserMemRoleRoleSecPolId = new bool[] {false} ;
         BC000814_A997UserMemRoleRoleGUID = new string[] {""} ;
         BC000814_A995UserMemRoleRoleDsc = new string[] {""} ;
         BC000814_n995UserMemRoleRoleDsc = new bool[] {false} ;
         BC000814_A996UserMemRoleRoleExtId = new string[] {""} ;
         BC000814_n996UserMemRoleRoleExtId = new bool[] {false} ;
         BC000814_A998UserMemRoleRoleName = new string[] {""} ;
         BC000814_n998UserMemRoleRoleName = new bool[] {false} ;
         BC000814_A372UserMemRoleCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000814_n372UserMemRoleCreDate = new bool[] {false} ;
         BC000814_A952UserMemRoleCreUser = new string[] {""} ;
         BC000814_n952UserMemRoleCreUser = new bool[] {false} ;
         BC000814_A953UserMemRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000814_n953UserMemRoleUpdDate = new bool[] {false} ;
         BC000814_A954UserMemRoleUpdUser = new string[] {""} ;
         BC000814_n954UserMemRoleUpdUser = new bool[] {false} ;
         BC000814_A286UserGUID = new string[] {""} ;
         BC000814_A1RepId = new int[1] ;
         BC000814_A78UserMemRoleRoleId = new long[1] ;
         BC000814_A999UserMemRoleRoleSecPolId = new int[1] ;
         BC000814_n999UserMemRoleRoleSecPolId = new bool[] {false} ;
         Z1071UserMemRolePropValue = "";
         A1071UserMemRolePropValue = "";
         Z1069UserMemRolePropId = "";
         A1069UserMemRolePropId = "";
         Z1070UserMemRolePropToken = "";
         A1070UserMemRolePropToken = "";
         BC000815_A286UserGUID = new string[] {""} ;
         BC000815_A78UserMemRoleRoleId = new long[1] ;
         BC000815_A1069UserMemRolePropId = new string[] {""} ;
         BC000815_A1070UserMemRolePropToken = new string[] {""} ;
         BC000815_A1071UserMemRolePropValue = new string[] {""} ;
         BC000815_A1RepId = new int[1] ;
         BC000816_A286UserGUID = new string[] {""} ;
         BC000816_A1RepId = new int[1] ;
         BC000816_A78UserMemRoleRoleId = new long[1] ;
         BC000816_A1069UserMemRolePropId = new string[] {""} ;
         BC000816_A1070UserMemRolePropToken = new string[] {""} ;
         BC00083_A286UserGUID = new string[] {""} ;
         BC00083_A78UserMemRoleRoleId = new long[1] ;
         BC00083_A1069UserMemRolePropId = new string[] {""} ;
         BC00083_A1070UserMemRolePropToken = new string[] {""} ;
         BC00083_A1071UserMemRolePropValue = new string[] {""} ;
         BC00083_A1RepId = new int[1] ;
         sMode185 = "";
         BC00082_A286UserGUID = new string[] {""} ;
         BC00082_A78UserMemRoleRoleId = new long[1] ;
         BC00082_A1069UserMemRolePropId = new string[] {""} ;
         BC00082_A1070UserMemRolePropToken = new string[] {""} ;
         BC00082_A1071UserMemRolePropValue = new string[] {""} ;
         BC00082_A1RepId = new int[1] ;
         BC000820_A286UserGUID = new string[] {""} ;
         BC000820_A78UserMemRoleRoleId = new long[1] ;
         BC000820_A1069UserMemRolePropId = new string[] {""} ;
         BC000820_A1070UserMemRolePropToken = new string[] {""} ;
         BC000820_A1071UserMemRolePropValue = new string[] {""} ;
         BC000820_A1RepId = new int[1] ;
         i952UserMemRoleCreUser = "";
         i372UserMemRoleCreDate = DateTime.MinValue;
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         BC000821_A286UserGUID = new string[] {""} ;
         // The GAM provider is built with an empty cursor table, so no cursor in this class runs
         // through it.
         pr_gam = new DataStoreProvider(context, new usermemrole_bc__gam(),
            new Object[][] {
            }
         );
         pr_default = new DataStoreProvider(context, new usermemrole_bc__default(), new Object[][] {new Object[] {
         BC00082_A286UserGUID, BC00082_A78UserMemRoleRoleId, BC00082_A1069UserMemRolePropId, BC00082_A1070UserMemRolePropToken, BC00082_A1071UserMemRolePropValue, BC00082_A1RepId
         }
         , new Object[] {
         BC00083_A286UserGUID, BC00083_A78UserMemRoleRoleId, BC00083_A1069UserMemRolePropId, BC00083_A1070UserMemRolePropToken, BC00083_A1071UserMemRolePropValue, BC00083_A1RepId
         }
         , new Object[] {
         BC00084_A372UserMemRoleCreDate, BC00084_n372UserMemRoleCreDate, BC00084_A952UserMemRoleCreUser, BC00084_n952UserMemRoleCreUser, BC00084_A953UserMemRoleUpdDate, BC00084_n953UserMemRoleUpdDate, BC00084_A954UserMemRoleUpdUser, BC00084_n954UserMemRoleUpdUser, BC00084_A286UserGUID, BC00084_A1RepId,
         BC00084_A78UserMemRoleRoleId
         }
         , new Object[] {
         BC00085_A372UserMemRoleCreDate, BC00085_n372UserMemRoleCreDate, BC00085_A952UserMemRoleCreUser, BC00085_n952UserMemRoleCreUser, BC00085_A953UserMemRoleUpdDate, BC00085_n953UserMemRoleUpdDate, BC00085_A954UserMemRoleUpdUser, BC00085_n954UserMemRoleUpdUser, BC00085_A286UserGUID, BC00085_A1RepId,
         BC00085_A78UserMemRoleRoleId
         }
         , new Object[] {
         BC00086_A286UserGUID
         }
         , new Object[] {
         BC00087_A997UserMemRoleRoleGUID, BC00087_A995UserMemRoleRoleDsc, BC00087_n995UserMemRoleRoleDsc, BC00087_A996UserMemRoleRoleExtId, BC00087_n996UserMemRoleRoleExtId, BC00087_A998UserMemRoleRoleName, BC00087_n998UserMemRoleRoleName, BC00087_A999UserMemRoleRoleSecPolId, BC00087_n999UserMemRoleRoleSecPolId
         }
         , new Object[] {
         BC00088_A997UserMemRoleRoleGUID, BC00088_A995UserMemRoleRoleDsc, BC00088_n995UserMemRoleRoleDsc, BC00088_A996UserMemRoleRoleExtId, BC00088_n996UserMemRoleRoleExtId, BC00088_A998UserMemRoleRoleName, BC00088_n998UserMemRoleRoleName, BC00088_A372UserMemRoleCreDate, BC00088_n372UserMemRoleCreDate, BC00088_A952UserMemRoleCreUser,
         BC00088_n952UserMemRoleCreUser, BC00088_A953UserMemRoleUpdDate, BC00088_n953UserMemRoleUpdDate, BC00088_A954UserMemRoleUpdUser, BC00088_n954UserMemRoleUpdUser, BC00088_A286UserGUID, BC00088_A1RepId, BC00088_A78UserMemRoleRoleId, BC00088_A999UserMemRoleRoleSecPolId, BC00088_n999UserMemRoleRoleSecPolId
         }
         , new Object[] {
         BC00089_A286UserGUID, BC00089_A1RepId, BC00089_A78UserMemRoleRoleId
         }
         , new Object[] {
         }
         , new Object[] {
         }
         , new Object[] {
         }
         , new Object[] {
         BC000813_A997UserMemRoleRoleGUID, BC000813_A995UserMemRoleRoleDsc, BC000813_n995UserMemRoleRoleDsc, BC000813_A996UserMemRoleRoleExtId, BC000813_n996UserMemRoleRoleExtId, BC000813_A998UserMemRoleRoleName, BC000813_n998UserMemRoleRoleName, BC000813_A999UserMemRoleRoleSecPolId, BC000813_n999UserMemRoleRoleSecPolId
         }
         , new Object[] {
         BC000814_A997UserMemRoleRoleGUID, BC000814_A995UserMemRoleRoleDsc, BC000814_n995UserMemRoleRoleDsc, BC000814_A996UserMemRoleRoleExtId, BC000814_n996UserMemRoleRoleExtId, BC000814_A998UserMemRoleRoleName, BC000814_n998UserMemRoleRoleName, BC000814_A372UserMemRoleCreDate, BC000814_n372UserMemRoleCreDate, BC000814_A952UserMemRoleCreUser,
         BC000814_n952UserMemRoleCreUser, BC000814_A953UserMemRoleUpdDate, BC000814_n953UserMemRoleUpdDate, BC000814_A954UserMemRoleUpdUser, BC000814_n954UserMemRoleUpdUser, BC000814_A286UserGUID, BC000814_A1RepId, BC000814_A78UserMemRoleRoleId, BC000814_A999UserMemRoleRoleSecPolId, BC000814_n999UserMemRoleRoleSecPolId
         }
         , new Object[] {
         BC000815_A286UserGUID, BC000815_A78UserMemRoleRoleId, BC000815_A1069UserMemRolePropId, BC000815_A1070UserMemRolePropToken, BC000815_A1071UserMemRolePropValue, BC000815_A1RepId
         }
         , new Object[] {
         BC000816_A286UserGUID, BC000816_A1RepId, BC000816_A78UserMemRoleRoleId, BC000816_A1069UserMemRolePropId, BC000816_A1070UserMemRolePropToken
         }
         , new Object[] {
         }
         , new Object[] {
         }
         , new Object[] {
         }
         , new Object[] {
         BC000820_A286UserGUID, BC000820_A78UserMemRoleRoleId, BC000820_A1069UserMemRolePropId, BC000820_A1070UserMemRolePropToken, BC000820_A1071UserMemRolePropValue, BC000820_A1RepId
         }
         , new Object[] {
         BC000821_A286UserGUID
         }
         }
         );
         Z372UserMemRoleCreDate = DateTime.MinValue;
         n372UserMemRoleCreDate = false;
         A372UserMemRoleCreDate = DateTime.MinValue;
         n372UserMemRoleCreDate = false;
         i372UserMemRoleCreDate = DateTime.MinValue;
         n372UserMemRoleCreDate = false;
         Z952UserMemRoleCreUser = "";
         n952UserMemRoleCreUser = false;
         A952UserMemRoleCreUser = "";
         n952UserMemRoleCreUser = false;
         i952UserMemRoleCreUser = "";
         n952UserMemRoleCreUser = false;
         // Runs the empty init hook and the Start event, and finally resets Gx_BScreen to 0 so
         // insert defaults can be filled.
         INITTRN();
         /* Execute Start event if defined. */
         /* Execute user event: Start */
         E12082 ();
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Lets the interface caller read or replace the context used by later calls.
      /// </summary>
      GeneXus.Application.IGxContext GeneXus.Utils.IGxSilentTrn.context
      {
         get {
            return context ;
         }

         set {
            context = value ;
         }

      }

      private bool returnInSub ;
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// Set to 1 by any failing step and tested before each following step; every public entry
      /// point resets it to 0.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      private short nIsMod_185 ;
      private short RcdFound185 ;
      private short GX_JID ;
      /// <summary>
      /// standaloneModal fills creation defaults only while this is 0.
      /// </summary>
      private short Gx_BScreen ;
      /// <summary>
      /// 1 when the last parent read or existence test found the row, otherwise 0.
      /// </summary>
      private short RcdFound148 ;
      private short nIsDirty_148 ;
      private short nRcdExists_185 ;
      private short Gxremove185 ;
      private short nIsDirty_185 ;
      /// <summary>
      /// Set to 1 by EndLevel08148 on success and reset to 0 by AfterTrn once it has acted.
      /// </summary>
      private int trnEnded ;
      private int Z1RepId ;
      private int A1RepId ;
      private int Z999UserMemRoleRoleSecPolId ;
      private int A999UserMemRoleRoleSecPolId ;
      /// <summary>
      /// 1-based position into the property collection of bcUserMemRole; ReadRow08185 advances it
      /// before each read.
      /// </summary>
      private int nGXsfl_185_idx=1 ;
      private long Z78UserMemRoleRoleId ;
      private long A78UserMemRoleRoleId ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// One of INS, UPD, DLT or DSP, or blank. Child processing rewrites it per row, which is why
      /// the parent code keeps it in sMode148 around those calls.
      /// </summary>
      private string Gx_mode ;
      private string endTrnMsgTxt ;
      private string endTrnMsgCod ;
      private string Z286UserGUID ;
      private string A286UserGUID ;
      private string sMode148 ;
      private string Z997UserMemRoleRoleGUID ;
      private string A997UserMemRoleRoleGUID ;
      private string Z995UserMemRoleRoleDsc ;
      private string A995UserMemRoleRoleDsc ;
      private string Z998UserMemRoleRoleName ;
      private string A998UserMemRoleRoleName ;
      private string AV16UserGUIDLoged ;
      private string GXt_char1 ;
      private string Z1069UserMemRolePropId ;
      private string A1069UserMemRolePropId ;
      private string Z1070UserMemRolePropToken ;
      private string A1070UserMemRolePropToken ;
      private string sMode185 ;
      private DateTime Z372UserMemRoleCreDate ;
      private DateTime A372UserMemRoleCreDate ;
      private DateTime Z953UserMemRoleUpdDate ;
      private DateTime A953UserMemRoleUpdDate ;
      private DateTime AV15Now ;
      /// <summary>
      /// Source values for StandaloneModalInsert; initialize sets them to DateTime.MinValue and
      /// empty.
      /// </summary>
      private DateTime i372UserMemRoleCreDate ;
      private bool n952UserMemRoleCreUser ;
      private bool n372UserMemRoleCreDate ;
      private bool n995UserMemRoleRoleDsc ;
      private bool n996UserMemRoleRoleExtId ;
      private bool n998UserMemRoleRoleName ;
      private bool n953UserMemRoleUpdDate ;
      private bool n954UserMemRoleUpdUser ;
      private bool n999UserMemRoleRoleSecPolId ;
      private bool mustCommit ;
      private string Z952UserMemRoleCreUser ;
      private string A952UserMemRoleCreUser ;
      private string Z954UserMemRoleUpdUser ;
      private string A954UserMemRoleUpdUser ;
      private string Z996UserMemRoleRoleExtId ;
      private string A996UserMemRoleRoleExtId ;
      private string Z1071UserMemRolePropValue ;
      private string A1071UserMemRolePropValue ;
      private string i952UserMemRoleCreUser ;
      /// <summary>
      /// The object bound through SetSDT; most public methods read from it on entry and write back
      /// to it on exit.
      /// </summary>
      private SdtUserMemRole bcUserMemRole ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Created only in initialize; every parent and child cursor runs through it by index.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private string[] BC00088_A997UserMemRoleRoleGUID ;
      private string[] BC00088_A995UserMemRoleRoleDsc ;
      private bool[] BC00088_n995UserMemRoleRoleDsc ;
      private string[] BC00088_A996UserMemRoleRoleExtId ;
      private bool[] BC00088_n996UserMemRoleRoleExtId ;
      private string[] BC00088_A998UserMemRoleRoleName ;
      private bool[] BC00088_n998UserMemRoleRoleName ;
      private DateTime[] BC00088_A372UserMemRoleCreDate ;
      private bool[] BC00088_n372UserMemRoleCreDate ;
      private string[] BC00088_A952UserMemRoleCreUser ;
      private bool[] BC00088_n952UserMemRoleCreUser ;
      private DateTime[] BC00088_A953UserMemRoleUpdDate ;
      private bool[] BC00088_n953UserMemRoleUpdDate ;
      private string[] BC00088_A954UserMemRoleUpdUser ;
      private bool[] BC00088_n954UserMemRoleUpdUser ;
      private string[] BC00088_A286UserGUID ;
      private int[] BC00088_A1RepId ;
      private long[] BC00088_A78UserMemRoleRoleId ;
      private int[] BC00088_A999UserMemRoleRoleSecPolId ;
      private bool[] BC00088_n999UserMemRoleRoleSecPolId ;
      private string[] BC00086_A286UserGUID ;
      private string[] BC00087_A997UserMemRoleRoleGUID ;
      private string[] BC00087_A995UserMemRoleRoleDsc ;
      private bool[] BC00087_n995UserMemRoleRoleDsc ;
      private string[] BC00087_A996UserMemRoleRoleExtId ;
      private bool[] BC00087_n996UserMemRoleRoleExtId ;
      private string[] BC00087_A998UserMemRoleRoleName ;
      private bool[] BC00087_n998UserMemRoleRoleName ;
      private int[] BC00087_A999UserMemRoleRoleSecPolId ;
      private bool[] BC00087_n999UserMemRoleRoleSecPolId ;
      private string[] BC00089_A286UserGUID ;
      private int[] BC00089_A1RepId ;
      private long[] BC00089_A78UserMemRoleRoleId ;
      private DateTime[] BC00085_A372UserMemRoleCreDate ;
      private bool[] BC00085_n372UserMemRoleCreDate ;
      private string[] BC00085_A952UserMemRoleCreUser ;
      private bool[] BC00085_n952UserMemRoleCreUser ;
      private DateTime[] BC00085_A953UserMemRoleUpdDate ;
      private bool[] BC00085_n953UserMemRoleUpdDate ;
      private string[] BC00085_A954UserMemRoleUpdUser ;
      private bool[] BC00085_n954UserMemRoleUpdUser ;
      private string[] BC00085_A286UserGUID ;
      private int[] BC00085_A1RepId ;
      private long[] BC00085_A78UserMemRoleRoleId ;
      private DateTime[] BC00084_A372UserMemRoleCreDate ;
      private bool[] BC00084_n372UserMemRoleCreDate ;
      private string[] BC00084_A952UserMemRoleCreUser ;
      private bool[] BC00084_n952UserMemRoleCreUser ;
      private DateTime[] BC00084_A953UserMemRoleUpdDate ;
      private bool[] BC00084_n953UserMemRoleUpdDate ;
      private string[] BC00084_A954UserMemRoleUpdUser ;
      private bool[] BC00084_n954UserMemRoleUpdUser ;
      private string[] BC00084_A286UserGUID ;
      private int[] BC00084_A1RepId ;
      private long[] BC00084_A78UserMemRoleRoleId ;
      private string[] BC000813_A997UserMemRoleRoleGUID ;
      private string[] BC000813_A995UserMemRoleRoleDsc ;
      private bool[] BC000813_n995UserMemRoleRoleDsc ;
      private string[] BC000813_A996UserMemRoleRoleExtId ;
      private bool[] BC000813_n996UserMemRoleRoleExtId ;
      private string[] BC000813_A998UserMemRoleRoleName ;
      private bool[] BC000813_n998UserMemRoleRoleName ;
      private int[] BC000813_A999UserMemRoleRoleSecPolId ;
      private bool[] BC000813_n999UserMemRoleRoleSecPolId ;
      private string[] BC000814_A997UserMemRoleRoleGUID ;
      private string[] BC000814_A995UserMemRoleRoleDsc ;
      private bool[] BC000814_n995UserMemRoleRoleDsc ;
      private string[] BC000814_A996UserMemRoleRoleExtId ;
      private bool[] BC000814_n996UserMemRoleRoleExtId ;
      private string[] BC000814_A998UserMemRoleRoleName ;
      private bool[] BC000814_n998UserMemRoleRoleName ;
      private DateTime[] BC000814_A372UserMemRoleCreDate ;
      private bool[] BC000814_n372UserMemRoleCreDate ;
      private string[] BC000814_A952UserMemRoleCreUser ;
      private bool[] BC000814_n952UserMemRoleCreUser ;
      private DateTime[] BC000814_A953UserMemRoleUpdDate ;
      private bool[] BC000814_n953UserMemRoleUpdDate ;
      private string[] BC000814_A954UserMemRoleUpdUser ;
      private bool[] BC000814_n954UserMemRoleUpdUser ;
      private string[] BC000814_A286UserGUID ;
      private int[] BC000814_A1RepId ;
      private long[] BC000814_A78UserMemRoleRoleId ;
      private int[] BC000814_A999UserMemRoleRoleSecPolId ;
      private bool[] BC000814_n999UserMemRoleRoleSecPolId ;
      private string[] BC000815_A286UserGUID ;
      private long[] BC000815_A78UserMemRoleRoleId ;
      private string[] BC000815_A1069UserMemRolePropId ;
      private string[] BC000815_A1070UserMemRolePropToken ;
      private string[] BC000815_A1071UserMemRolePropValue ;
      private int[] BC000815_A1RepId ;
      private string[] BC000816_A286UserGUID ;
      private int[] BC000816_A1RepId ;
      private long[] BC000816_A78UserMemRoleRoleId ;
      private string[] BC000816_A1069UserMemRolePropId ;
      private string[] BC000816_A1070UserMemRolePropToken ;
      private string[] BC00083_A286UserGUID ;
      private long[] BC00083_A78UserMemRoleRoleId ;
      private string[] BC00083_A1069UserMemRolePropId ;
      private string[] BC00083_A1070UserMemRolePropToken ;
      private string[] BC00083_A1071UserMemRolePropValue ;
      private int[] BC00083_A1RepId ;
      private string[] BC00082_A286UserGUID ;
      private long[] BC00082_A78UserMemRoleRoleId ;
      private string[] BC00082_A1069UserMemRolePropId ;
      private string[] BC00082_A1070UserMemRolePropToken ;
      private string[] BC00082_A1071UserMemRolePropValue ;
      private int[] BC00082_A1RepId ;
      private string[] BC000820_A286UserGUID ;
      private long[] BC000820_A78UserMemRoleRoleId ;
      private string[] BC000820_A1069UserMemRolePropId ;
      private string[] BC000820_A1070UserMemRolePropToken ;
      private string[] BC000820_A1071UserMemRolePropValue ;
      private int[] BC000820_A1RepId ;
      /// <summary>
      /// BackMsgLst keeps the caller's list while LclMsgLst is installed on the context, and each
      /// public method restores the caller's list on exit. GetMessages returns LclMsgLst.
      /// </summary>
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      private string[] BC000821_A286UserGUID ;
      private IDataStoreProvider pr_gam ;
   }

}
