/*
 * Keeps one security policy row and its two child collections, languages (Lng) and properties
 * (Prop), in step between an SdtSecurityPolicy object and the default data store. Public calls
 * copy the object into working fields (RowToVars86), run a mode-driven path of validation,
 * concurrency checks, audit stamping and cursor writes, then copy the fields back (VarsToRow86).
 * Most fields exist as a current A value and an original Z value, some also as an i insert default
 * and an n null flag. Gx_mode and the latched AnyError steer the steps. initialize alone builds
 * pr_default and the cursor buffers, so it must run first.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Reorg;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Silent transaction for the SecurityPolicy row held in bcSecurityPolicy. Fields prefixed A
   /// hold the values being worked on, Z the values as last read or confirmed, i the insert
   /// defaults set in initialize, and n the null flags. Suffixes 86, 129 and 184 mark the parent
   /// level, the language level and the property level.
   /// </summary>
   public class securitypolicy_bc : GXHttpHandler, GeneXus.Utils.IGxSilentTrn
   {
      /// <summary>
      /// Stand-alone use: the instance builds its own context and loads the data stores into it.
      /// IsMain is true, so cleanup also closes the context's connections.
      /// </summary>
      public securitypolicy_bc( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context and does not load data stores, so the caller's context must
      /// already have GAM and Default. IsMain is false, so cleanup leaves the connections open.
      /// </summary>
      public securitypolicy_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Refreshes the SDT with insert defaults. ReadRow0386 takes every field from the SDT,
      /// InitializeNonKey0386 then overwrites all non-key fields and keeps RepId and SecPolId, and
      /// standaloneModal fills the empty audit fields if the SDT's mode was INS. AddRow0386 writes
      /// the result back with the SDT's own mode; Gx_mode becomes INS only afterwards.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0386( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0386( ) ;
         standaloneModal( ) ;
         AddRow0386( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// Runs once after a completed write: trnEnded is set to 1 only by EndLevel0386 on success
      /// and is cleared here, so a second call does nothing. After an insert it records the new
      /// keys as originals and switches to UPD, so a later Save of the same object updates the row
      /// instead of inserting it again.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            /* Execute user event: E11032 */
            E11032 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               Z1RepId = A1RepId;
               Z16SecPolId = A16SecPolId;
               SetMode( "UPD");
            }
         }
      }

      /// <summary>
      /// Returns an empty string, not a text form of the policy's fields.
      /// </summary>
      public override string ToString( )
      {
         return "" ;
      }

      /// <summary>
      /// No content information is provided; callers get null.
      /// </summary>
      public GeneXus.Utils.GxContentInfo GetContentInfo( )
      {
         return (GeneXus.Utils.GxContentInfo)(null) ;
      }

      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// Validates the parent and both child levels without writing anything. IsConfirmed becomes 1
      /// only when the parent checks, every language row and every property row pass. The checks
      /// set AnyError and add messages; they never throw.
      /// </summary>
      protected void CONFIRM_030( )
      {
         BeforeValidate0386( ) ;
         if ( AnyError == 0 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               // A delete only runs the reference checks; field validation is skipped because the
               // values are about to go.
               OnDeleteControls0386( ) ;
            }
            else
            {
               CheckExtendedTable0386( ) ;
               if ( AnyError == 0 )
               {
                  // ZM0386 has an empty branch for 25, so this call leaves the Z values as they
                  // are.
                  ZM0386( 25) ;
               }
               CloseExtendedTableCursors0386 ();
            }
         }
         if ( AnyError == 0 )
         {
            // The child loops load each row's own mode into Gx_mode, so the parent mode is kept in
            // sMode86 and restored after both loops, whether they pass or fail.
            sMode86 = Gx_mode;
            CONFIRM_03129( ) ;
            if ( AnyError == 0 )
            {
               CONFIRM_03184( ) ;
               if ( AnyError == 0 )
               {
                  Gx_mode = sMode86;
                  IsConfirmed = 1;
               }
            }
            Gx_mode = sMode86;
         }
      }

      /// <summary>
      /// Confirms each property row. ReadRow03184 advances the index before reading, so the index
      /// starts at 0 and the items are read at positions 1 to Count. Example: with Count 2, items 1
      /// and 2 are read and the loop ends when the index reaches 2.
      /// </summary>
      protected void CONFIRM_03184( )
      {
         nGXsfl_184_idx = 0;
         while ( nGXsfl_184_idx < bcSecurityPolicy.gxTpr_Prop.Count )
         {
            ReadRow03184( ) ;
            // A row with no mode is classed by RcdFound184, which at this point still holds the
            // result of the previous lookup or scan, since GetKey03184 for this row runs only
            // further down.
            if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound184 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            // A row in INS mode with its Modified flag at 0 is skipped, so an untouched new row is
            // neither validated nor written back to the collection.
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_184 != 0 ) )
            {
               GetKey03184( ) ;
               // When the mode is INS it cannot also be DLT, so this branch is the insert path; an
               // existing key here is a duplicate.
               if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
               {
                  if ( RcdFound184 == 0 )
                  {
                     Gx_mode = "INS";
                     BeforeValidate03184( ) ;
                     if ( AnyError == 0 )
                     {
                        CheckExtendedTable03184( ) ;
                        if ( AnyError == 0 )
                        {
                           /* No code required. */
                        }
                        CloseExtendedTableCursors03184 ();
                        if ( AnyError == 0 )
                        {
                           IsConfirmed = 1;
                        }
                     }
                  }
                  else
                  {
                     // The DuplicatePrimaryKey code lets callers tell a clash apart from other
                     // validation errors.
                     GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
               }
               else
               {
                  // UPD and DLT rows need the stored row to exist.
                  if ( RcdFound184 != 0 )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                     {
                        // Before the delete checks the stored row is read again, so they see the
                        // stored values and not the SDT's.
                        Gx_mode = "DLT";
                        getByPrimaryKey03184( ) ;
                        Load03184( ) ;
                        BeforeValidate03184( ) ;
                        if ( AnyError == 0 )
                        {
                           OnDeleteControls03184( ) ;
                        }
                     }
                     else
                     {
                        // Existing rows are validated only when marked modified; unchanged rows
                        // pass through without checks.
                        if ( nIsMod_184 != 0 )
                        {
                           Gx_mode = "UPD";
                           BeforeValidate03184( ) ;
                           if ( AnyError == 0 )
                           {
                              CheckExtendedTable03184( ) ;
                              if ( AnyError == 0 )
                              {
                                 /* No code required. */
                              }
                              CloseExtendedTableCursors03184 ();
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
                     // An update of a row that no longer exists is an error, while a delete of a
                     // missing row is accepted without a message.
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               // Writes the resolved mode, values and Modified flag back into the same collection
               // item, so the caller sees the mode chosen here.
               VarsToRow184( ((SdtSecurityPolicy_Property)bcSecurityPolicy.gxTpr_Prop.Item(nGXsfl_184_idx))) ;
            }
         }
      }

      /// <summary>
      /// Same confirmation as CONFIRM_03184, applied to the language rows, whose key inside the
      /// policy is the language id.
      /// </summary>
      protected void CONFIRM_03129( )
      {
         nGXsfl_129_idx = 0;
         while ( nGXsfl_129_idx < bcSecurityPolicy.gxTpr_Lng.Count )
         {
            ReadRow03129( ) ;
            if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound129 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            // As for properties, untouched INS rows are skipped.
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_129 != 0 ) )
            {
               GetKey03129( ) ;
               if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
               {
                  if ( RcdFound129 == 0 )
                  {
                     Gx_mode = "INS";
                     BeforeValidate03129( ) ;
                     if ( AnyError == 0 )
                     {
                        CheckExtendedTable03129( ) ;
                        if ( AnyError == 0 )
                        {
                           /* No code required. */
                        }
                        CloseExtendedTableCursors03129 ();
                        if ( AnyError == 0 )
                        {
                           IsConfirmed = 1;
                        }
                     }
                  }
                  else
                  {
                     // The language id already exists for this policy.
                     GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
               }
               else
               {
                  if ( RcdFound129 != 0 )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                     {
                        Gx_mode = "DLT";
                        getByPrimaryKey03129( ) ;
                        Load03129( ) ;
                        BeforeValidate03129( ) ;
                        if ( AnyError == 0 )
                        {
                           OnDeleteControls03129( ) ;
                        }
                     }
                     else
                     {
                        if ( nIsMod_129 != 0 )
                        {
                           Gx_mode = "UPD";
                           BeforeValidate03129( ) ;
                           if ( AnyError == 0 )
                           {
                              CheckExtendedTable03129( ) ;
                              if ( AnyError == 0 )
                              {
                                 /* No code required. */
                              }
                              CloseExtendedTableCursors03129 ();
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
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               // Writes the outcome back to the language item just read.
               VarsToRow129( ((SdtSecurityPolicy_Language)bcSecurityPolicy.gxTpr_Lng.Item(nGXsfl_129_idx))) ;
            }
         }
      }

      /// <summary>
      /// Start event, called once from initialize; it has no actions.
      /// </summary>
      protected void E12032( )
      {
         /* Start Routine */
      }

      /// <summary>
      /// After-transaction event, called from AfterTrn when a write has completed.
      /// </summary>
      protected void E11032( )
      {
         /* After Trn Routine */
      }

      /// <summary>
      /// Snapshots current A values into the Z originals. Codes 24 and 0 copy every non-key field,
      /// -24 also copies both keys, 25 copies nothing. The Z values are what
      /// CheckOptimisticConcurrency0386 compares with the stored row and what VarsToRow86 publishes
      /// in the SDT's _Z properties.
      /// </summary>
      protected void ZM0386( short GX_JID )
      {
         if ( ( GX_JID == 24 ) || ( GX_JID == 0 ) )
         {
            Z283SecPolGUID = A283SecPolGUID;
            Z1028SecPolActSesPerUser = A1028SecPolActSesPerUser;
            Z23SecPolSesTimeOut = A23SecPolSesTimeOut;
            Z909SecPolOauthTokenExpire = A909SecPolOauthTokenExpire;
            Z1039SecPolOauthTokenMaxRenew = A1039SecPolOauthTokenMaxRenew;
            Z1027SecPolOauthGrantExpire = A1027SecPolOauthGrantExpire;
            Z20SecPolPerChgPwd = A20SecPolPerChgPwd;
            Z24SecPolMinLenPwd = A24SecPolMinLenPwd;
            Z25SecPolAmoCharNumericPwd = A25SecPolAmoCharNumericPwd;
            Z910SecPolAmoCharUpperCasePwd = A910SecPolAmoCharUpperCasePwd;
            Z911SecPolAmoCharSpecialPwd = A911SecPolAmoCharSpecialPwd;
            Z26SecPolAmoHisPwd = A26SecPolAmoHisPwd;
            Z1034SecPolFrecMinChangePwd = A1034SecPolFrecMinChangePwd;
            Z35SecPolName = A35SecPolName;
            Z846SecPolDsc = A846SecPolDsc;
            Z392SecPolCreDate = A392SecPolCreDate;
            Z393SecPolCreUser = A393SecPolCreUser;
            Z394SecPolUpdDate = A394SecPolUpdDate;
            Z395SecPolUpdUser = A395SecPolUpdUser;
         }
         if ( ( GX_JID == 25 ) || ( GX_JID == 0 ) )
         {
         }
         // The negative code is used right after a row is read from the database, so the originals
         // include the key the row was read with.
         if ( GX_JID == -24 )
         {
            Z16SecPolId = A16SecPolId;
            Z283SecPolGUID = A283SecPolGUID;
            Z1028SecPolActSesPerUser = A1028SecPolActSesPerUser;
            Z23SecPolSesTimeOut = A23SecPolSesTimeOut;
            Z909SecPolOauthTokenExpire = A909SecPolOauthTokenExpire;
            Z1039SecPolOauthTokenMaxRenew = A1039SecPolOauthTokenMaxRenew;
            Z1027SecPolOauthGrantExpire = A1027SecPolOauthGrantExpire;
            Z20SecPolPerChgPwd = A20SecPolPerChgPwd;
            Z24SecPolMinLenPwd = A24SecPolMinLenPwd;
            Z25SecPolAmoCharNumericPwd = A25SecPolAmoCharNumericPwd;
            Z910SecPolAmoCharUpperCasePwd = A910SecPolAmoCharUpperCasePwd;
            Z911SecPolAmoCharSpecialPwd = A911SecPolAmoCharSpecialPwd;
            Z26SecPolAmoHisPwd = A26SecPolAmoHisPwd;
            Z1034SecPolFrecMinChangePwd = A1034SecPolFrecMinChangePwd;
            Z35SecPolName = A35SecPolName;
            Z846SecPolDsc = A846SecPolDsc;
            Z392SecPolCreDate = A392SecPolCreDate;
            Z393SecPolCreUser = A393SecPolCreUser;
            Z394SecPolUpdDate = A394SecPolUpdDate;
            Z395SecPolUpdUser = A395SecPolUpdUser;
            Z1RepId = A1RepId;
         }
      }

      /// <summary>
      /// Clearing Gx_BScreen lets standaloneModal apply insert defaults; the child
      /// CheckExtendedTable methods set it to 1 while they run and back to 0.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Outside DSP mode it refreshes AV14Now and the logged user's GUID on each call. In INS
      /// mode, with Gx_BScreen at 0, it fills audit fields, GUID and numeric settings that are
      /// still empty or zero. DSP mode is used while reading rows, so loads do not touch these
      /// fields.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( ! ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) )
         {
            AV14Now = DateTimeUtil.Now( context);
         }
         if ( ! ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) )
         {
            // The logged user's GUID comes back through the out parameter into the shared
            // temporary GXt_char1 before being stored.
            GXt_char1 = AV15UserGUIDLoged;
            new getuserguidloged(context ).execute( out  GXt_char1) ;
            AV15UserGUIDLoged = GXt_char1;
         }
         // The update date is filled on insert only while it is still DateTime.MinValue; a date
         // supplied by the caller is kept.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( DateTime.MinValue == A394SecPolUpdDate ) && ( Gx_BScreen == 0 ) )
         {
            A394SecPolUpdDate = DateTimeUtil.Now( context);
            n394SecPolUpdDate = false;
         }
         // Several checks below assign 0 to a field that is already 0, so they leave the value as
         // it is; only the session mode and minimum length defaults change a zero.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( A1034SecPolFrecMinChangePwd == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A1034SecPolFrecMinChangePwd = 0;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( A1039SecPolOauthTokenMaxRenew == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A1039SecPolOauthTokenMaxRenew = 0;
         }
         // The creating user defaults to the logged user when blank after trailing spaces are
         // trimmed; clearing the n flag stores it as a value, not null.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A393SecPolCreUser)) && ( Gx_BScreen == 0 ) )
         {
            A393SecPolCreUser = AV15UserGUIDLoged;
            n393SecPolCreUser = false;
         }
         // The creation date takes AV14Now, the same instant AfterConfirm0386 later stamps as the
         // update date, so a new row's two dates match.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( DateTime.MinValue == A392SecPolCreDate ) && ( Gx_BScreen == 0 ) )
         {
            A392SecPolCreDate = AV14Now;
            n392SecPolCreDate = false;
         }
         // InitializeNonKey0386 already fills a GUID; this keeps a row from being inserted with a
         // blank one when the caller cleared it.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A283SecPolGUID)) && ( Gx_BScreen == 0 ) )
         {
            GXt_char1 = A283SecPolGUID;
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            A283SecPolGUID = GXt_char1;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( A23SecPolSesTimeOut == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A23SecPolSesTimeOut = 0;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( A909SecPolOauthTokenExpire == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A909SecPolOauthTokenExpire = 0;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( A1027SecPolOauthGrantExpire == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A1027SecPolOauthGrantExpire = 0;
         }
         // A zero session setting becomes 1, inside the 1 to 3 range CheckExtendedTable0386
         // enforces. Example: an insert with 0 stores 1 and passes; an insert with 4 keeps 4 and
         // is rejected.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( A1028SecPolActSesPerUser == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A1028SecPolActSesPerUser = 1;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( A20SecPolPerChgPwd == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A20SecPolPerChgPwd = 0;
         }
         // A zero minimum length becomes 3, so on insert through this path a minimum of 0 cannot
         // be stored; any nonzero value is kept as given.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( A24SecPolMinLenPwd == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A24SecPolMinLenPwd = 3;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( A25SecPolAmoCharNumericPwd == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A25SecPolAmoCharNumericPwd = 0;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( A910SecPolAmoCharUpperCasePwd == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A910SecPolAmoCharUpperCasePwd = 0;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( A911SecPolAmoCharSpecialPwd == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A911SecPolAmoCharSpecialPwd = 0;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( A26SecPolAmoHisPwd == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A26SecPolAmoHisPwd = 0;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( Gx_BScreen == 0 ) )
         {
         }
      }

      /// <summary>
      /// Reads the full row by RepId and SecPolId into the A fields and snapshots them into Z with
      /// ZM0386(-24). When no row comes back nothing is changed, RcdFound86 included, so callers
      /// set RcdFound86 before calling.
      /// </summary>
      protected void Load0386( )
      {
         /* Using cursor BC00039 */
         pr_default.execute(7, new Object[] {A1RepId, A16SecPolId});
         if ( (pr_default.getStatus(7) != 101) )
         {
            RcdFound86 = 1;
            A283SecPolGUID = BC00039_A283SecPolGUID[0];
            A1028SecPolActSesPerUser = BC00039_A1028SecPolActSesPerUser[0];
            A23SecPolSesTimeOut = BC00039_A23SecPolSesTimeOut[0];
            A909SecPolOauthTokenExpire = BC00039_A909SecPolOauthTokenExpire[0];
            A1039SecPolOauthTokenMaxRenew = BC00039_A1039SecPolOauthTokenMaxRenew[0];
            A1027SecPolOauthGrantExpire = BC00039_A1027SecPolOauthGrantExpire[0];
            A20SecPolPerChgPwd = BC00039_A20SecPolPerChgPwd[0];
            A24SecPolMinLenPwd = BC00039_A24SecPolMinLenPwd[0];
            A25SecPolAmoCharNumericPwd = BC00039_A25SecPolAmoCharNumericPwd[0];
            A910SecPolAmoCharUpperCasePwd = BC00039_A910SecPolAmoCharUpperCasePwd[0];
            A911SecPolAmoCharSpecialPwd = BC00039_A911SecPolAmoCharSpecialPwd[0];
            A26SecPolAmoHisPwd = BC00039_A26SecPolAmoHisPwd[0];
            A1034SecPolFrecMinChangePwd = BC00039_A1034SecPolFrecMinChangePwd[0];
            A35SecPolName = BC00039_A35SecPolName[0];
            n35SecPolName = BC00039_n35SecPolName[0];
            A846SecPolDsc = BC00039_A846SecPolDsc[0];
            n846SecPolDsc = BC00039_n846SecPolDsc[0];
            A392SecPolCreDate = BC00039_A392SecPolCreDate[0];
            n392SecPolCreDate = BC00039_n392SecPolCreDate[0];
            A393SecPolCreUser = BC00039_A393SecPolCreUser[0];
            n393SecPolCreUser = BC00039_n393SecPolCreUser[0];
            A394SecPolUpdDate = BC00039_A394SecPolUpdDate[0];
            n394SecPolUpdDate = BC00039_n394SecPolUpdDate[0];
            A395SecPolUpdUser = BC00039_A395SecPolUpdUser[0];
            n395SecPolUpdUser = BC00039_n395SecPolUpdUser[0];
            ZM0386( -24) ;
         }
         // The cursor is closed here whether or not a row was found, so no read stays open.
         pr_default.close(7);
         OnLoadActions0386( ) ;
      }

      protected void OnLoadActions0386( )
      {
      }

      /// <summary>
      /// Checks the parent row: the repository must exist, the session setting must be 1, 2 or 3,
      /// and the name must be non-blank and not null. Each failure adds a message and sets AnyError
      /// without stopping later checks, so one call can report all three. standaloneModal runs
      /// first so insert defaults are in place before the checks.
      /// </summary>
      protected void CheckExtendedTable0386( )
      {
         nIsDirty_86 = 0;
         standaloneModal( ) ;
         /* Using cursor BC00038 */
         pr_default.execute(6, new Object[] {A1RepId});
         // The repository lookup reports no row with status 101; the message is tied to the REPID
         // field.
         if ( (pr_default.getStatus(6) == 101) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         pr_default.close(6);
         // Example: values 1, 2 and 3 pass; 0 fails unless the insert default turned it into 1
         // first.
         if ( ! ( ( A1028SecPolActSesPerUser == 1 ) || ( A1028SecPolActSesPerUser == 2 ) || ( A1028SecPolActSesPerUser == 3 ) ) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "Allow multiple concurrent session (only web)", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
            AnyError = 1;
         }
         // The name check also tests the current null flag, taken from the incoming data.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A35SecPolName)) || n35SecPolName )
         {
            GX_msglist.addItem(GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)175), 1, "");
            AnyError = 1;
         }
      }

      /// <summary>
      /// Closes the repository lookup cursor; callers run this even after a failed validation.
      /// </summary>
      protected void CloseExtendedTableCursors0386( )
      {
         pr_default.close(6);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Existence check by RepId and SecPolId; sets RcdFound86 to 1 or 0 and loads no fields.
      /// </summary>
      protected void GetKey0386( )
      {
         /* Using cursor BC000310 */
         pr_default.execute(8, new Object[] {A1RepId, A16SecPolId});
         if ( (pr_default.getStatus(8) != 101) )
         {
            RcdFound86 = 1;
         }
         else
         {
            RcdFound86 = 0;
         }
         pr_default.close(8);
      }

      /// <summary>
      /// Reads the row by key and makes it the current and original state. Found: the values are
      /// copied in and Load0386 reads the row again, and its ZM0386(-24) replaces the early
      /// ZM0386(24) snapshot with the stored values. Not found: non-key fields are reset to
      /// defaults. The load steps run in DSP mode, so standaloneModal does not refresh the clock or
      /// apply insert defaults.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC00037 */
         pr_default.execute(5, new Object[] {A1RepId, A16SecPolId});
         if ( (pr_default.getStatus(5) != 101) )
         {
            ZM0386( 24) ;
            RcdFound86 = 1;
            A16SecPolId = BC00037_A16SecPolId[0];
            A283SecPolGUID = BC00037_A283SecPolGUID[0];
            A1028SecPolActSesPerUser = BC00037_A1028SecPolActSesPerUser[0];
            A23SecPolSesTimeOut = BC00037_A23SecPolSesTimeOut[0];
            A909SecPolOauthTokenExpire = BC00037_A909SecPolOauthTokenExpire[0];
            A1039SecPolOauthTokenMaxRenew = BC00037_A1039SecPolOauthTokenMaxRenew[0];
            A1027SecPolOauthGrantExpire = BC00037_A1027SecPolOauthGrantExpire[0];
            A20SecPolPerChgPwd = BC00037_A20SecPolPerChgPwd[0];
            A24SecPolMinLenPwd = BC00037_A24SecPolMinLenPwd[0];
            A25SecPolAmoCharNumericPwd = BC00037_A25SecPolAmoCharNumericPwd[0];
            A910SecPolAmoCharUpperCasePwd = BC00037_A910SecPolAmoCharUpperCasePwd[0];
            A911SecPolAmoCharSpecialPwd = BC00037_A911SecPolAmoCharSpecialPwd[0];
            A26SecPolAmoHisPwd = BC00037_A26SecPolAmoHisPwd[0];
            A1034SecPolFrecMinChangePwd = BC00037_A1034SecPolFrecMinChangePwd[0];
            A35SecPolName = BC00037_A35SecPolName[0];
            n35SecPolName = BC00037_n35SecPolName[0];
            A846SecPolDsc = BC00037_A846SecPolDsc[0];
            n846SecPolDsc = BC00037_n846SecPolDsc[0];
            A392SecPolCreDate = BC00037_A392SecPolCreDate[0];
            n392SecPolCreDate = BC00037_n392SecPolCreDate[0];
            A393SecPolCreUser = BC00037_A393SecPolCreUser[0];
            n393SecPolCreUser = BC00037_n393SecPolCreUser[0];
            A394SecPolUpdDate = BC00037_A394SecPolUpdDate[0];
            n394SecPolUpdDate = BC00037_n394SecPolUpdDate[0];
            A395SecPolUpdUser = BC00037_A395SecPolUpdUser[0];
            n395SecPolUpdUser = BC00037_n395SecPolUpdUser[0];
            A1RepId = BC00037_A1RepId[0];
            Z1RepId = A1RepId;
            Z16SecPolId = A16SecPolId;
            // The caller's mode is kept in sMode86 and restored after the DSP-mode load.
            sMode86 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0386( ) ;
            // An error flagged before this call makes the found row count as missing and resets
            // its non-key fields.
            if ( AnyError == 1 )
            {
               RcdFound86 = 0;
               InitializeNonKey0386( ) ;
            }
            Gx_mode = sMode86;
         }
         else
         {
            // Resetting non-key fields also issues a fresh GUID and sets the update date to now.
            RcdFound86 = 0;
            InitializeNonKey0386( ) ;
            sMode86 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode86;
         }
         pr_default.close(5);
      }

      /// <summary>
      /// Chooses INS or UPD from whether the key exists, then loads the row, or defaults if it is
      /// missing.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0386( ) ;
         if ( RcdFound86 == 0 )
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
      /// Runs the full confirmation and then clears IsConfirmed, so a Check leaves the transaction
      /// unconfirmed whatever the result.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_030( ) ;
         IsConfirmed = 0;
      }

      /// <summary>
      /// Update and delete checks share insert_Check; Gx_mode decides which branch of CONFIRM_030
      /// applies.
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
      /// Outside INS mode, reads the stored row and compares it with the Z originals. Status 103 is
      /// reported as a locked record; a missing row or any differing value is reported as changed.
      /// Example: Z24SecPolMinLenPwd holds 3 from the last read, another session stored 8, so this
      /// fails with RecordWasChanged. The null flags are not compared. The cursor is left open and
      /// EndLevel0386 closes it.
      /// </summary>
      protected void CheckOptimisticConcurrency0386( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            /* Using cursor BC00036 */
            pr_default.execute(4, new Object[] {A1RepId, A16SecPolId});
            // The read uses cursor 4, whose buffers are the BC00036 arrays.
            if ( (pr_default.getStatus(4) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"SecurityPolicy"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(4) == 101) || ( StringUtil.StrCmp(Z283SecPolGUID, BC00036_A283SecPolGUID[0]) != 0 ) || ( Z1028SecPolActSesPerUser != BC00036_A1028SecPolActSesPerUser[0] ) || ( Z23SecPolSesTimeOut != BC00036_A23SecPolSesTimeOut[0] ) || ( Z909SecPolOauthTokenExpire != BC00036_A909SecPolOauthTokenExpire[0] ) || ( Z1039SecPolOauthTokenMaxRenew != BC00036_A1039SecPolOauthTokenMaxRenew[0] ) || ( Z1027SecPolOauthGrantExpire != BC00036_A1027SecPolOauthGrantExpire[0] ) || ( Z20SecPolPerChgPwd != BC00036_A20SecPolPerChgPwd[0] ) || ( Z24SecPolMinLenPwd != BC00036_A24SecPolMinLenPwd[0] ) || ( Z25SecPolAmoCharNumericPwd != BC00036_A25SecPolAmoCharNumericPwd[0] ) || ( Z910SecPolAmoCharUpperCasePwd != BC00036_A910SecPolAmoCharUpperCasePwd[0] ) || ( Z911SecPolAmoCharSpecialPwd != BC00036_A911SecPolAmoCharSpecialPwd[0] ) || ( Z26SecPolAmoHisPwd != BC00036_A26SecPolAmoHisPwd[0] ) || ( Z1034SecPolFrecMinChangePwd != BC00036_A1034SecPolFrecMinChangePwd[0] ) || ( StringUtil.StrCmp(Z35SecPolName, BC00036_A35SecPolName[0]) != 0 ) || ( StringUtil.StrCmp(Z846SecPolDsc, BC00036_A846SecPolDsc[0]) != 0 ) || ( Z392SecPolCreDate != BC00036_A392SecPolCreDate[0] ) || ( StringUtil.StrCmp(Z393SecPolCreUser, BC00036_A393SecPolCreUser[0]) != 0 ) || ( Z394SecPolUpdDate != BC00036_A394SecPolUpdDate[0] ) || ( StringUtil.StrCmp(Z395SecPolUpdUser, BC00036_A395SecPolUpdUser[0]) != 0 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"SecurityPolicy"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
            else
            {
            }
         }
      }

      /// <summary>
      /// Insert order: validate, snapshot Z with ZM0386(0), run the concurrency check (which does
      /// nothing in INS), stamp audit fields and assign SecPolId in AfterConfirm0386, write the
      /// row, write both child levels, then re-read. A failure at any step skips the later ones;
      /// EndLevel0386 runs once validation has passed and the cursor close runs in every case.
      /// </summary>
      protected void Insert0386( )
      {
         BeforeValidate0386( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0386( ) ;
         }
         if ( AnyError == 0 )
         {
            // The snapshot is taken before AfterConfirm0386 changes the update stamp and SecPolId.
            ZM0386( 0) ;
            CheckOptimisticConcurrency0386( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0386( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0386( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000311 */
                     pr_default.execute(9, new Object[] {A16SecPolId, A283SecPolGUID, A1028SecPolActSesPerUser, A23SecPolSesTimeOut, A909SecPolOauthTokenExpire, A1039SecPolOauthTokenMaxRenew, A1027SecPolOauthGrantExpire, A20SecPolPerChgPwd, A24SecPolMinLenPwd, A25SecPolAmoCharNumericPwd, A910SecPolAmoCharUpperCasePwd, A911SecPolAmoCharSpecialPwd, A26SecPolAmoHisPwd, A1034SecPolFrecMinChangePwd, n35SecPolName, A35SecPolName, n846SecPolDsc, A846SecPolDsc, n392SecPolCreDate, A392SecPolCreDate, n393SecPolCreUser, A393SecPolCreUser, n394SecPolUpdDate, A394SecPolUpdDate, n395SecPolUpdUser, A395SecPolUpdUser, A1RepId});
                     pr_default.close(9);
                     // Marks the SecurityPolicy table as changed for the smart cache, also when
                     // the insert failed on a duplicate key.
                     dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicy");
                     // Status 1 from the insert cursor is reported as DuplicatePrimaryKey;
                     // InsertOrUpdate looks for that code to switch to an update.
                     if ( (pr_default.getStatus(9) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        /* Save values for previous() function. */
                        if ( AnyError == 0 )
                        {
                           // Children are written after the parent row exists, because they carry
                           // the parent's RepId and SecPolId, and on insert SecPolId was only just
                           // assigned.
                           ProcessLevel0386( ) ;
                           if ( AnyError == 0 )
                           {
                              // Re-read as after an update, so the originals hold the confirm stamps.
                              getByPrimaryKey( ) ;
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
               Load0386( ) ;
            }
            // Closes the concurrency cursor outside INS and, when no error is set, marks the
            // transaction ended for AfterTrn.
            EndLevel0386( ) ;
         }
         // Run even when validation failed, so the repository lookup cursor never stays open.
         CloseExtendedTableCursors0386( ) ;
      }

      /// <summary>
      /// Update order matches Insert0386 but with no Z snapshot, so the concurrency check compares
      /// with the values as first read. The update cursor writes every non-key column, keyed by
      /// RepId and SecPolId.
      /// </summary>
      protected void Update0386( )
      {
         BeforeValidate0386( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0386( ) ;
         }
         if ( AnyError == 0 )
         {
            /* Skipping unrequired ZM0386 call */
            CheckOptimisticConcurrency0386( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0386( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0386( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000312 */
                     pr_default.execute(10, new Object[] {A283SecPolGUID, A1028SecPolActSesPerUser, A23SecPolSesTimeOut, A909SecPolOauthTokenExpire, A1039SecPolOauthTokenMaxRenew, A1027SecPolOauthGrantExpire, A20SecPolPerChgPwd, A24SecPolMinLenPwd, A25SecPolAmoCharNumericPwd, A910SecPolAmoCharUpperCasePwd, A911SecPolAmoCharSpecialPwd, A26SecPolAmoHisPwd, A1034SecPolFrecMinChangePwd, n35SecPolName, A35SecPolName, n846SecPolDsc, A846SecPolDsc, n392SecPolCreDate, A392SecPolCreDate, n393SecPolCreUser, A393SecPolCreUser, n394SecPolUpdDate, A394SecPolUpdDate, n395SecPolUpdUser, A395SecPolUpdUser, A1RepId, A16SecPolId});
                     pr_default.close(10);
                     dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicy");
                     if ( (pr_default.getStatus(10) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"SecurityPolicy"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     // When the update cursor reported a lock, AnyError is already 1 here, so the
                     // unexpected-error message below is added after the lock message.
                     DeferredUpdate0386( ) ;
                     if ( AnyError == 0 )
                     {
                        /* Save values for previous() function. */
                        if ( AnyError == 0 )
                        {
                           ProcessLevel0386( ) ;
                           if ( AnyError == 0 )
                           {
                              // Re-reading refreshes the A and Z values from the stored row, so
                              // the SDT receives what was actually written.
                              getByPrimaryKey( ) ;
                              GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), "SuccessfullyUpdated", 0, "", true);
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
            EndLevel0386( ) ;
         }
         CloseExtendedTableCursors0386( ) ;
      }

      protected void DeferredUpdate0386( )
      {
      }

      /// <summary>
      /// Deletes the policy and all its children. Order: concurrency check, reference checks, audit
      /// stamps, every property row, every language row, then the parent row. A failure stops the
      /// later steps.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate0386( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0386( ) ;
         }
         if ( AnyError == 0 )
         {
            // The reference checks add their messages and set AnyError, which blocks
            // AfterConfirm0386's outcome from leading on to the delete.
            OnDeleteControls0386( ) ;
            AfterConfirm0386( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0386( ) ;
               if ( AnyError == 0 )
               {
                  // Child rows go first because they carry the parent key; the parent row is
                  // removed last.
                  ScanKeyStart03184( ) ;
                  while ( RcdFound184 != 0 )
                  {
                     // Reading the scanned row by its full key sets its Z originals, so
                     // Delete03184's concurrency check compares with values read a moment earlier.
                     getByPrimaryKey03184( ) ;
                     Delete03184( ) ;
                     ScanKeyNext03184( ) ;
                  }
                  ScanKeyEnd03184( ) ;
                  ScanKeyStart03129( ) ;
                  while ( RcdFound129 != 0 )
                  {
                     getByPrimaryKey03129( ) ;
                     Delete03129( ) ;
                     ScanKeyNext03129( ) ;
                  }
                  ScanKeyEnd03129( ) ;
                  // A failed child delete leaves AnyError set, so the parent row is kept.
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000313 */
                     pr_default.execute(11, new Object[] {A1RepId, A16SecPolId});
                     pr_default.close(11);
                     dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicy");
                     if ( AnyError == 0 )
                     {
                        /* Start of After( delete) rules */
                        /* End of After( delete) rules */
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
         }
         // EndLevel0386 needs DLT mode to close the concurrency cursor; the mode left by the child
         // loops is then restored.
         sMode86 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0386( ) ;
         Gx_mode = sMode86;
      }

      /// <summary>
      /// Blocks deleting a policy that is still referenced. Three lookups by RepId and SecPolId run
      /// one after another; each that finds a row adds a CannotDeleteReferencedRecord message,
      /// naming Repository, User Repository or GAMRol, and sets AnyError.
      /// </summary>
      protected void OnDeleteControls0386( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            /* Using cursor BC000314 */
            pr_default.execute(12, new Object[] {A1RepId, A16SecPolId});
            // Status other than 101 means a referencing row was found.
            if ( (pr_default.getStatus(12) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {context.GetMessage( "Repository", "")}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(12);
            /* Using cursor BC000315 */
            pr_default.execute(13, new Object[] {A1RepId, A16SecPolId});
            if ( (pr_default.getStatus(13) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {context.GetMessage( "User Repository", "")}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(13);
            /* Using cursor BC000316 */
            pr_default.execute(14, new Object[] {A1RepId, A16SecPolId});
            if ( (pr_default.getStatus(14) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {context.GetMessage( "GAMRol", "")}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(14);
         }
      }

      /// <summary>
      /// Writes the language collection in two passes. The first pass inserts, updates or deletes
      /// each row by its mode, skipping untouched INS rows; once AnyError is set, each later row's
      /// write method skips its database steps, since each tests AnyError first. The second pass
      /// runs only without errors and brings the collection in line with the database.
      /// </summary>
      protected void ProcessNestedLevel03129( )
      {
         nGXsfl_129_idx = 0;
         while ( nGXsfl_129_idx < bcSecurityPolicy.gxTpr_Lng.Count )
         {
            ReadRow03129( ) ;
            if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound129 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            // Only rows that are existing or marked modified are written.
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_129 != 0 ) )
            {
               standaloneNotModal03129( ) ;
               if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
               {
                  Gx_mode = "INS";
                  Insert03129( ) ;
               }
               else
               {
                  if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                  {
                     Gx_mode = "DLT";
                     Delete03129( ) ;
                  }
                  else
                  {
                     Gx_mode = "UPD";
                     Update03129( ) ;
                  }
               }
            }
            // Only key fields are written back here; the second pass refreshes the rest.
            KeyVarsToRow129( ((SdtSecurityPolicy_Language)bcSecurityPolicy.gxTpr_Lng.Item(nGXsfl_129_idx))) ;
         }
         /* Start of After( level) rules */
         /* End of After( level) rules */
         if ( AnyError == 0 )
         {
            /* Update SDT row */
            nGXsfl_129_idx = 0;
            // Deleted rows are removed and the rest are re-read in UPD mode, so the collection
            // holds only stored rows, each marked UPD.
            while ( nGXsfl_129_idx < bcSecurityPolicy.gxTpr_Lng.Count )
            {
               ReadRow03129( ) ;
               if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
               {
                  if ( RcdFound129 == 0 )
                  {
                     Gx_mode = "INS";
                  }
                  else
                  {
                     Gx_mode = "UPD";
                  }
               }
               // After a removal the index steps back so the row that moved into this place is
               // read next. Example: Count 3 and row 2 is DLT: the index becomes 2, the row is
               // removed, Count becomes 2, the index goes back to 1, and the next read takes
               // position 2, the former row 3.
               if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  bcSecurityPolicy.gxTpr_Lng.RemoveElement(nGXsfl_129_idx);
                  nGXsfl_129_idx = (short)(nGXsfl_129_idx-1);
               }
               else
               {
                  Gx_mode = "UPD";
                  getByPrimaryKey03129( ) ;
                  VarsToRow129( ((SdtSecurityPolicy_Language)bcSecurityPolicy.gxTpr_Lng.Item(nGXsfl_129_idx))) ;
               }
            }
         }
         /* Load original values in case of rollback. */
         InitAll03129( ) ;
         if ( AnyError != 0 )
         {
         }
         // Together with InitAll03129 above, these resets leave the language working fields and
         // flags empty for the next use.
         nRcdExists_129 = 0;
         nIsMod_129 = 0;
         Gxremove129 = 0;
      }

      /// <summary>
      /// Writes the property collection with the same two passes as ProcessNestedLevel03129;
      /// property rows are keyed by property id and token.
      /// </summary>
      protected void ProcessNestedLevel03184( )
      {
         nGXsfl_184_idx = 0;
         while ( nGXsfl_184_idx < bcSecurityPolicy.gxTpr_Prop.Count )
         {
            ReadRow03184( ) ;
            if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound184 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_184 != 0 ) )
            {
               standaloneNotModal03184( ) ;
               if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
               {
                  Gx_mode = "INS";
                  Insert03184( ) ;
               }
               else
               {
                  if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                  {
                     Gx_mode = "DLT";
                     Delete03184( ) ;
                  }
                  else
                  {
                     Gx_mode = "UPD";
                     Update03184( ) ;
                  }
               }
            }
            KeyVarsToRow184( ((SdtSecurityPolicy_Property)bcSecurityPolicy.gxTpr_Prop.Item(nGXsfl_184_idx))) ;
         }
         /* Start of After( level) rules */
         /* End of After( level) rules */
         if ( AnyError == 0 )
         {
            /* Update SDT row */
            nGXsfl_184_idx = 0;
            while ( nGXsfl_184_idx < bcSecurityPolicy.gxTpr_Prop.Count )
            {
               ReadRow03184( ) ;
               if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
               {
                  if ( RcdFound184 == 0 )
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
                  bcSecurityPolicy.gxTpr_Prop.RemoveElement(nGXsfl_184_idx);
                  nGXsfl_184_idx = (short)(nGXsfl_184_idx-1);
               }
               else
               {
                  Gx_mode = "UPD";
                  getByPrimaryKey03184( ) ;
                  VarsToRow184( ((SdtSecurityPolicy_Property)bcSecurityPolicy.gxTpr_Prop.Item(nGXsfl_184_idx))) ;
               }
            }
         }
         /* Load original values in case of rollback. */
         InitAll03184( ) ;
         if ( AnyError != 0 )
         {
         }
         nRcdExists_184 = 0;
         nIsMod_184 = 0;
         Gxremove184 = 0;
      }

      /// <summary>
      /// Language rows are written before property rows; each loop changes Gx_mode, so the parent
      /// mode is saved and restored around them.
      /// </summary>
      protected void ProcessLevel0386( )
      {
         /* Save parent mode. */
         sMode86 = Gx_mode;
         ProcessNestedLevel03129( ) ;
         ProcessNestedLevel03184( ) ;
         if ( AnyError != 0 )
         {
         }
         /* Restore parent mode. */
         Gx_mode = sMode86;
      }

      /// <summary>
      /// Closes the parent concurrency cursor outside INS, matching CheckOptimisticConcurrency0386,
      /// which opens it only outside INS.
      /// </summary>
      protected void EndLevel0386( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(4);
         }
         // trnEnded is set only when no error was raised; AfterTrn reads it and clears it.
         if ( AnyError == 0 )
         {
            BeforeComplete0386( ) ;
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
         else
         {
         }
         // On error the context's redirect location and user return code are cleared.
         IsModified = 0;
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens a scan by RepId and SecPolId and loads the first row, setting RcdFound86 to 1 when
      /// there is one. The cursor stays open until ScanKeyEnd0386; Load and LoadKey use it to
      /// decide between INS and UPD.
      /// </summary>
      public void ScanKeyStart0386( )
      {
         /* Using cursor BC000317 */
         pr_default.execute(15, new Object[] {A1RepId, A16SecPolId});
         RcdFound86 = 0;
         if ( (pr_default.getStatus(15) != 101) )
         {
            RcdFound86 = 1;
            A16SecPolId = BC000317_A16SecPolId[0];
            A283SecPolGUID = BC000317_A283SecPolGUID[0];
            A1028SecPolActSesPerUser = BC000317_A1028SecPolActSesPerUser[0];
            A23SecPolSesTimeOut = BC000317_A23SecPolSesTimeOut[0];
            A909SecPolOauthTokenExpire = BC000317_A909SecPolOauthTokenExpire[0];
            A1039SecPolOauthTokenMaxRenew = BC000317_A1039SecPolOauthTokenMaxRenew[0];
            A1027SecPolOauthGrantExpire = BC000317_A1027SecPolOauthGrantExpire[0];
            A20SecPolPerChgPwd = BC000317_A20SecPolPerChgPwd[0];
            A24SecPolMinLenPwd = BC000317_A24SecPolMinLenPwd[0];
            A25SecPolAmoCharNumericPwd = BC000317_A25SecPolAmoCharNumericPwd[0];
            A910SecPolAmoCharUpperCasePwd = BC000317_A910SecPolAmoCharUpperCasePwd[0];
            A911SecPolAmoCharSpecialPwd = BC000317_A911SecPolAmoCharSpecialPwd[0];
            A26SecPolAmoHisPwd = BC000317_A26SecPolAmoHisPwd[0];
            A1034SecPolFrecMinChangePwd = BC000317_A1034SecPolFrecMinChangePwd[0];
            A35SecPolName = BC000317_A35SecPolName[0];
            n35SecPolName = BC000317_n35SecPolName[0];
            A846SecPolDsc = BC000317_A846SecPolDsc[0];
            n846SecPolDsc = BC000317_n846SecPolDsc[0];
            A392SecPolCreDate = BC000317_A392SecPolCreDate[0];
            n392SecPolCreDate = BC000317_n392SecPolCreDate[0];
            A393SecPolCreUser = BC000317_A393SecPolCreUser[0];
            n393SecPolCreUser = BC000317_n393SecPolCreUser[0];
            A394SecPolUpdDate = BC000317_A394SecPolUpdDate[0];
            n394SecPolUpdDate = BC000317_n394SecPolUpdDate[0];
            A395SecPolUpdUser = BC000317_A395SecPolUpdUser[0];
            n395SecPolUpdUser = BC000317_n395SecPolUpdUser[0];
            A1RepId = BC000317_A1RepId[0];
         }
         /* Load Subordinate Levels */
      }

      /// <summary>
      /// Advances the scan; RcdFound86 goes back to 1 only if ScanKeyLoad0386 finds another row.
      /// </summary>
      protected void ScanKeyNext0386( )
      {
         /* Scan next routine */
         pr_default.readNext(15);
         RcdFound86 = 0;
         ScanKeyLoad0386( ) ;
      }

      /// <summary>
      /// Copies the current scan row into the A fields; the mode is DSP while doing so and is then
      /// restored.
      /// </summary>
      protected void ScanKeyLoad0386( )
      {
         sMode86 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(15) != 101) )
         {
            RcdFound86 = 1;
            A16SecPolId = BC000317_A16SecPolId[0];
            A283SecPolGUID = BC000317_A283SecPolGUID[0];
            A1028SecPolActSesPerUser = BC000317_A1028SecPolActSesPerUser[0];
            A23SecPolSesTimeOut = BC000317_A23SecPolSesTimeOut[0];
            A909SecPolOauthTokenExpire = BC000317_A909SecPolOauthTokenExpire[0];
            A1039SecPolOauthTokenMaxRenew = BC000317_A1039SecPolOauthTokenMaxRenew[0];
            A1027SecPolOauthGrantExpire = BC000317_A1027SecPolOauthGrantExpire[0];
            A20SecPolPerChgPwd = BC000317_A20SecPolPerChgPwd[0];
            A24SecPolMinLenPwd = BC000317_A24SecPolMinLenPwd[0];
            A25SecPolAmoCharNumericPwd = BC000317_A25SecPolAmoCharNumericPwd[0];
            A910SecPolAmoCharUpperCasePwd = BC000317_A910SecPolAmoCharUpperCasePwd[0];
            A911SecPolAmoCharSpecialPwd = BC000317_A911SecPolAmoCharSpecialPwd[0];
            A26SecPolAmoHisPwd = BC000317_A26SecPolAmoHisPwd[0];
            A1034SecPolFrecMinChangePwd = BC000317_A1034SecPolFrecMinChangePwd[0];
            A35SecPolName = BC000317_A35SecPolName[0];
            n35SecPolName = BC000317_n35SecPolName[0];
            A846SecPolDsc = BC000317_A846SecPolDsc[0];
            n846SecPolDsc = BC000317_n846SecPolDsc[0];
            A392SecPolCreDate = BC000317_A392SecPolCreDate[0];
            n392SecPolCreDate = BC000317_n392SecPolCreDate[0];
            A393SecPolCreUser = BC000317_A393SecPolCreUser[0];
            n393SecPolCreUser = BC000317_n393SecPolCreUser[0];
            A394SecPolUpdDate = BC000317_A394SecPolUpdDate[0];
            n394SecPolUpdDate = BC000317_n394SecPolUpdDate[0];
            A395SecPolUpdUser = BC000317_A395SecPolUpdUser[0];
            n395SecPolUpdUser = BC000317_n395SecPolUpdUser[0];
            A1RepId = BC000317_A1RepId[0];
         }
         Gx_mode = sMode86;
      }

      protected void ScanKeyEnd0386( )
      {
         pr_default.close(15);
      }

      /// <summary>
      /// Stamps the update date with AV14Now and the update user with the logged user's GUID on
      /// each write path, delete included. On insert the SecPolId is replaced by the value
      /// gamreturnidentificator returns for this repository and the table name, so an id sent by
      /// the caller is not kept.
      /// </summary>
      protected void AfterConfirm0386( )
      {
         bool AV12ExternalTable = false;
         // AV14Now is set in standaloneModal.
         A394SecPolUpdDate = AV14Now;
         n394SecPolUpdDate = false;
         // The identifier comes back as a long through GXt_int2 and is narrowed to int.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            GXt_int2 = A16SecPolId;
            new gamreturnidentificator(context ).execute(  A1RepId, "SecurityPolicy", out  GXt_int2) ;
            A16SecPolId = (int)(GXt_int2);
         }
         AV12ExternalTable = false;
         // AV15UserGUIDLoged is set by standaloneModal, which runs during validation before this.
         A395SecPolUpdUser = AV15UserGUIDLoged;
         n395SecPolUpdUser = false;
      }

      /// <summary>
      /// These hooks have no actions, but the write paths call them in a fixed order and test
      /// AnyError after each, so setting AnyError in one of them stops the write.
      /// </summary>
      protected void BeforeInsert0386( )
      {
      }

      protected void BeforeUpdate0386( )
      {
      }

      protected void BeforeDelete0386( )
      {
      }

      protected void BeforeComplete0386( )
      {
      }

      protected void BeforeValidate0386( )
      {
      }

      protected void DisableAttributes0386( )
      {
      }

      /// <summary>
      /// Snapshot for a language row: codes 26 and 0 copy name and description, -26 also copies the
      /// keys after a database read.
      /// </summary>
      protected void ZM03129( short GX_JID )
      {
         if ( ( GX_JID == 26 ) || ( GX_JID == 0 ) )
         {
            Z691SecPolNameLng = A691SecPolNameLng;
            Z845SecPolDscLng = A845SecPolDscLng;
         }
         if ( GX_JID == -26 )
         {
            Z16SecPolId = A16SecPolId;
            Z690SecPolLngId = A690SecPolLngId;
            Z691SecPolNameLng = A691SecPolNameLng;
            Z845SecPolDscLng = A845SecPolDscLng;
            Z1RepId = A1RepId;
         }
      }

      protected void standaloneNotModal03129( )
      {
      }

      protected void standaloneModal03129( )
      {
      }

      /// <summary>
      /// Reads name and description of one language row by RepId, SecPolId and language id; when
      /// found, the Z originals take the read values.
      /// </summary>
      protected void Load03129( )
      {
         /* Using cursor BC000318 */
         pr_default.execute(16, new Object[] {A1RepId, A16SecPolId, A690SecPolLngId});
         if ( (pr_default.getStatus(16) != 101) )
         {
            RcdFound129 = 1;
            A691SecPolNameLng = BC000318_A691SecPolNameLng[0];
            A845SecPolDscLng = BC000318_A845SecPolDscLng[0];
            n845SecPolDscLng = BC000318_n845SecPolDscLng[0];
            ZM03129( -26) ;
         }
         pr_default.close(16);
         OnLoadActions03129( ) ;
      }

      protected void OnLoadActions03129( )
      {
      }

      /// <summary>
      /// Language rows have no field checks. Gx_BScreen is shared with the parent level; it is held
      /// at 1 during the level's standalone step and reset to 0.
      /// </summary>
      protected void CheckExtendedTable03129( )
      {
         nIsDirty_129 = 0;
         Gx_BScreen = 1;
         standaloneModal03129( ) ;
         Gx_BScreen = 0;
      }

      protected void CloseExtendedTableCursors03129( )
      {
      }

      protected void enableDisable03129( )
      {
      }

      /// <summary>
      /// Existence check for a language row by its three-part key; sets RcdFound129 only.
      /// </summary>
      protected void GetKey03129( )
      {
         /* Using cursor BC000319 */
         pr_default.execute(17, new Object[] {A1RepId, A16SecPolId, A690SecPolLngId});
         if ( (pr_default.getStatus(17) != 101) )
         {
            RcdFound129 = 1;
         }
         else
         {
            RcdFound129 = 0;
         }
         pr_default.close(17);
      }

      /// <summary>
      /// Loads one language row. InitializeNonKey03129 clears both A and Z non-key fields, and
      /// Load03129 then sets Z from the stored row, so the originals match the database. Missing
      /// rows leave blank name and description.
      /// </summary>
      protected void getByPrimaryKey03129( )
      {
         /* Using cursor BC00035 */
         pr_default.execute(3, new Object[] {A1RepId, A16SecPolId, A690SecPolLngId});
         if ( (pr_default.getStatus(3) != 101) )
         {
            // This early snapshot is cleared by InitializeNonKey03129 right after, then replaced
            // through Load03129.
            ZM03129( 26) ;
            RcdFound129 = 1;
            InitializeNonKey03129( ) ;
            A690SecPolLngId = BC00035_A690SecPolLngId[0];
            A691SecPolNameLng = BC00035_A691SecPolNameLng[0];
            A845SecPolDscLng = BC00035_A845SecPolDscLng[0];
            n845SecPolDscLng = BC00035_n845SecPolDscLng[0];
            Z1RepId = A1RepId;
            Z16SecPolId = A16SecPolId;
            Z690SecPolLngId = A690SecPolLngId;
            sMode129 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal03129( ) ;
            Load03129( ) ;
            Gx_mode = sMode129;
         }
         else
         {
            RcdFound129 = 0;
            InitializeNonKey03129( ) ;
            sMode129 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal03129( ) ;
            Gx_mode = sMode129;
         }
         if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 || StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
         {
            DisableAttributes03129( ) ;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Outside INS, compares the stored name and description with the Z originals; a locked row
      /// is reported for status 103, a missing or different row as changed. Example:
      /// Z845SecPolDscLng is "A" but the stored description is now "B", so the update stops with
      /// RecordWasChanged.
      /// </summary>
      protected void CheckOptimisticConcurrency03129( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            /* Using cursor BC00034 */
            pr_default.execute(2, new Object[] {A1RepId, A16SecPolId, A690SecPolLngId});
            if ( (pr_default.getStatus(2) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"SecurityPolicyLng"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(2) == 101) || ( StringUtil.StrCmp(Z691SecPolNameLng, BC00034_A691SecPolNameLng[0]) != 0 ) || ( StringUtil.StrCmp(Z845SecPolDscLng, BC00034_A845SecPolDscLng[0]) != 0 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"SecurityPolicyLng"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
            else
            {
            }
         }
      }

      /// <summary>
      /// Inserts one language row under the parent's current RepId and SecPolId, so on a parent
      /// insert the children take the id AfterConfirm0386 just assigned. Status 1 is reported as a
      /// duplicate key.
      /// </summary>
      protected void Insert03129( )
      {
         BeforeValidate03129( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable03129( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM03129( 0) ;
            CheckOptimisticConcurrency03129( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm03129( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert03129( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000320 */
                     pr_default.execute(18, new Object[] {A16SecPolId, A690SecPolLngId, A691SecPolNameLng, n845SecPolDscLng, A845SecPolDscLng, A1RepId});
                     pr_default.close(18);
                     dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicyLng");
                     if ( (pr_default.getStatus(18) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        /* Save values for previous() function. */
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
               Load03129( ) ;
            }
            EndLevel03129( ) ;
         }
         CloseExtendedTableCursors03129( ) ;
      }

      /// <summary>
      /// Updates name and description of one language row, then re-reads it so the A and Z fields
      /// match the stored values.
      /// </summary>
      protected void Update03129( )
      {
         BeforeValidate03129( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable03129( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency03129( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm03129( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate03129( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000321 */
                     pr_default.execute(19, new Object[] {A691SecPolNameLng, n845SecPolDscLng, A845SecPolDscLng, A1RepId, A16SecPolId, A690SecPolLngId});
                     pr_default.close(19);
                     dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicyLng");
                     if ( (pr_default.getStatus(19) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"SecurityPolicyLng"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate03129( ) ;
                     if ( AnyError == 0 )
                     {
                        /* Save values for previous() function. */
                        if ( AnyError == 0 )
                        {
                           getByPrimaryKey03129( ) ;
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
            EndLevel03129( ) ;
         }
         CloseExtendedTableCursors03129( ) ;
      }

      protected void DeferredUpdate03129( )
      {
      }

      /// <summary>
      /// Deletes one language row by its three-part key after the concurrency check; there are no
      /// reference checks at this level.
      /// </summary>
      protected void Delete03129( )
      {
         Gx_mode = "DLT";
         BeforeValidate03129( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency03129( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls03129( ) ;
            AfterConfirm03129( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete03129( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC000322 */
                  pr_default.execute(20, new Object[] {A1RepId, A16SecPolId, A690SecPolLngId});
                  pr_default.close(20);
                  dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicyLng");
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
         sMode129 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel03129( ) ;
         Gx_mode = sMode129;
      }

      protected void OnDeleteControls03129( )
      {
         standaloneModal03129( ) ;
      }

      /// <summary>
      /// Closes the language concurrency cursor outside INS, and on error clears the context's
      /// redirect and return code.
      /// </summary>
      protected void EndLevel03129( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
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
      /// Scans every language row of the current policy, loading the first one; LoadKey, Load and
      /// delete walk it with ScanKeyNext03129 until RcdFound129 is 0.
      /// </summary>
      public void ScanKeyStart03129( )
      {
         /* Using cursor BC000323 */
         pr_default.execute(21, new Object[] {A1RepId, A16SecPolId});
         RcdFound129 = 0;
         if ( (pr_default.getStatus(21) != 101) )
         {
            RcdFound129 = 1;
            A690SecPolLngId = BC000323_A690SecPolLngId[0];
            A691SecPolNameLng = BC000323_A691SecPolNameLng[0];
            A845SecPolDscLng = BC000323_A845SecPolDscLng[0];
            n845SecPolDscLng = BC000323_n845SecPolDscLng[0];
         }
         /* Load Subordinate Levels */
      }

      /// <summary>
      /// Reads the next language row; RcdFound129 stays 0 at the end of the scan, which ends the
      /// callers' loops.
      /// </summary>
      protected void ScanKeyNext03129( )
      {
         /* Scan next routine */
         pr_default.readNext(21);
         RcdFound129 = 0;
         ScanKeyLoad03129( ) ;
      }

      protected void ScanKeyLoad03129( )
      {
         sMode129 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(21) != 101) )
         {
            RcdFound129 = 1;
            A690SecPolLngId = BC000323_A690SecPolLngId[0];
            A691SecPolNameLng = BC000323_A691SecPolNameLng[0];
            A845SecPolDscLng = BC000323_A845SecPolDscLng[0];
            n845SecPolDscLng = BC000323_n845SecPolDscLng[0];
         }
         Gx_mode = sMode129;
      }

      protected void ScanKeyEnd03129( )
      {
         pr_default.close(21);
      }

      protected void AfterConfirm03129( )
      {
      }

      protected void BeforeInsert03129( )
      {
      }

      protected void BeforeUpdate03129( )
      {
      }

      protected void BeforeDelete03129( )
      {
      }

      protected void BeforeComplete03129( )
      {
      }

      protected void BeforeValidate03129( )
      {
      }

      protected void DisableAttributes03129( )
      {
      }

      protected void send_integrity_lvl_hashes03129( )
      {
      }

      /// <summary>
      /// Snapshot for a property row: codes 27 and 0 copy the value, -27 also copies the id, token
      /// and parent keys.
      /// </summary>
      protected void ZM03184( short GX_JID )
      {
         if ( ( GX_JID == 27 ) || ( GX_JID == 0 ) )
         {
            Z1081SecPolPropValue = A1081SecPolPropValue;
         }
         if ( GX_JID == -27 )
         {
            Z16SecPolId = A16SecPolId;
            Z1079SecPolPropId = A1079SecPolPropId;
            Z1080SecPolPropToken = A1080SecPolPropToken;
            Z1081SecPolPropValue = A1081SecPolPropValue;
            Z1RepId = A1RepId;
         }
      }

      protected void standaloneNotModal03184( )
      {
      }

      protected void standaloneModal03184( )
      {
      }

      /// <summary>
      /// Reads a property value by RepId, SecPolId, property id and token; when found, the Z
      /// originals take the read values.
      /// </summary>
      protected void Load03184( )
      {
         /* Using cursor BC000324 */
         pr_default.execute(22, new Object[] {A1RepId, A16SecPolId, A1079SecPolPropId, A1080SecPolPropToken});
         if ( (pr_default.getStatus(22) != 101) )
         {
            RcdFound184 = 1;
            A1081SecPolPropValue = BC000324_A1081SecPolPropValue[0];
            ZM03184( -27) ;
         }
         pr_default.close(22);
         OnLoadActions03184( ) ;
      }

      protected void OnLoadActions03184( )
      {
      }

      /// <summary>
      /// Property rows have no field checks; Gx_BScreen is set and reset as in the language level.
      /// </summary>
      protected void CheckExtendedTable03184( )
      {
         nIsDirty_184 = 0;
         Gx_BScreen = 1;
         standaloneModal03184( ) ;
         Gx_BScreen = 0;
      }

      protected void CloseExtendedTableCursors03184( )
      {
      }

      protected void enableDisable03184( )
      {
      }

      /// <summary>
      /// Existence check for a property row by its four-part key.
      /// </summary>
      protected void GetKey03184( )
      {
         /* Using cursor BC000325 */
         pr_default.execute(23, new Object[] {A1RepId, A16SecPolId, A1079SecPolPropId, A1080SecPolPropToken});
         if ( (pr_default.getStatus(23) != 101) )
         {
            RcdFound184 = 1;
         }
         else
         {
            RcdFound184 = 0;
         }
         pr_default.close(23);
      }

      /// <summary>
      /// Loads one property row by its four-part key, ending with Z originals equal to the stored
      /// row; a missing row leaves a blank value.
      /// </summary>
      protected void getByPrimaryKey03184( )
      {
         /* Using cursor BC00033 */
         pr_default.execute(1, new Object[] {A1RepId, A16SecPolId, A1079SecPolPropId, A1080SecPolPropToken});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM03184( 27) ;
            RcdFound184 = 1;
            InitializeNonKey03184( ) ;
            A1079SecPolPropId = BC00033_A1079SecPolPropId[0];
            A1080SecPolPropToken = BC00033_A1080SecPolPropToken[0];
            A1081SecPolPropValue = BC00033_A1081SecPolPropValue[0];
            Z1RepId = A1RepId;
            Z16SecPolId = A16SecPolId;
            Z1079SecPolPropId = A1079SecPolPropId;
            Z1080SecPolPropToken = A1080SecPolPropToken;
            sMode184 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal03184( ) ;
            Load03184( ) ;
            Gx_mode = sMode184;
         }
         else
         {
            RcdFound184 = 0;
            InitializeNonKey03184( ) ;
            sMode184 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal03184( ) ;
            Gx_mode = sMode184;
         }
         if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 || StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
         {
            DisableAttributes03184( ) ;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Outside INS, compares only the stored value with Z1081SecPolPropValue; id and token are
      /// part of the key, so they are not compared.
      /// </summary>
      protected void CheckOptimisticConcurrency03184( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            /* Using cursor BC00032 */
            pr_default.execute(0, new Object[] {A1RepId, A16SecPolId, A1079SecPolPropId, A1080SecPolPropToken});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"SecurityPolicyProp"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z1081SecPolPropValue, BC00032_A1081SecPolPropValue[0]) != 0 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"SecurityPolicyProp"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
            else
            {
            }
         }
      }

      /// <summary>
      /// Inserts one property row under the parent's current keys; status 1 is reported as a
      /// duplicate key.
      /// </summary>
      protected void Insert03184( )
      {
         BeforeValidate03184( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable03184( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM03184( 0) ;
            CheckOptimisticConcurrency03184( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm03184( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert03184( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000326 */
                     pr_default.execute(24, new Object[] {A16SecPolId, A1079SecPolPropId, A1080SecPolPropToken, A1081SecPolPropValue, A1RepId});
                     pr_default.close(24);
                     dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicyProp");
                     if ( (pr_default.getStatus(24) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        /* Save values for previous() function. */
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
               Load03184( ) ;
            }
            EndLevel03184( ) ;
         }
         CloseExtendedTableCursors03184( ) ;
      }

      /// <summary>
      /// Updates the value of one property row and re-reads it after a successful write.
      /// </summary>
      protected void Update03184( )
      {
         BeforeValidate03184( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable03184( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency03184( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm03184( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate03184( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000327 */
                     pr_default.execute(25, new Object[] {A1081SecPolPropValue, A1RepId, A16SecPolId, A1079SecPolPropId, A1080SecPolPropToken});
                     pr_default.close(25);
                     dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicyProp");
                     if ( (pr_default.getStatus(25) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"SecurityPolicyProp"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate03184( ) ;
                     if ( AnyError == 0 )
                     {
                        /* Save values for previous() function. */
                        if ( AnyError == 0 )
                        {
                           getByPrimaryKey03184( ) ;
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
            EndLevel03184( ) ;
         }
         CloseExtendedTableCursors03184( ) ;
      }

      protected void DeferredUpdate03184( )
      {
      }

      /// <summary>
      /// Deletes one property row after its concurrency check; there are no reference checks at
      /// this level.
      /// </summary>
      protected void Delete03184( )
      {
         Gx_mode = "DLT";
         BeforeValidate03184( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency03184( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls03184( ) ;
            AfterConfirm03184( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete03184( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC000328 */
                  pr_default.execute(26, new Object[] {A1RepId, A16SecPolId, A1079SecPolPropId, A1080SecPolPropToken});
                  pr_default.close(26);
                  dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicyProp");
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
         sMode184 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel03184( ) ;
         Gx_mode = sMode184;
      }

      protected void OnDeleteControls03184( )
      {
         standaloneModal03184( ) ;
         /* No delete mode formulas found. */
      }

      /// <summary>
      /// Closes the property concurrency cursor outside INS and clears the context's redirect on
      /// error.
      /// </summary>
      protected void EndLevel03184( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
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
      /// Scans every property row of the current policy, loading the first; the cursor stays open
      /// until ScanKeyEnd03184.
      /// </summary>
      public void ScanKeyStart03184( )
      {
         /* Using cursor BC000329 */
         pr_default.execute(27, new Object[] {A1RepId, A16SecPolId});
         RcdFound184 = 0;
         if ( (pr_default.getStatus(27) != 101) )
         {
            RcdFound184 = 1;
            A1079SecPolPropId = BC000329_A1079SecPolPropId[0];
            A1080SecPolPropToken = BC000329_A1080SecPolPropToken[0];
            A1081SecPolPropValue = BC000329_A1081SecPolPropValue[0];
         }
         /* Load Subordinate Levels */
      }

      protected void ScanKeyNext03184( )
      {
         /* Scan next routine */
         pr_default.readNext(27);
         RcdFound184 = 0;
         ScanKeyLoad03184( ) ;
      }

      protected void ScanKeyLoad03184( )
      {
         sMode184 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(27) != 101) )
         {
            RcdFound184 = 1;
            A1079SecPolPropId = BC000329_A1079SecPolPropId[0];
            A1080SecPolPropToken = BC000329_A1080SecPolPropToken[0];
            A1081SecPolPropValue = BC000329_A1081SecPolPropValue[0];
         }
         Gx_mode = sMode184;
      }

      protected void ScanKeyEnd03184( )
      {
         pr_default.close(27);
      }

      protected void AfterConfirm03184( )
      {
      }

      protected void BeforeInsert03184( )
      {
      }

      protected void BeforeUpdate03184( )
      {
      }

      protected void BeforeDelete03184( )
      {
      }

      protected void BeforeComplete03184( )
      {
      }

      protected void BeforeValidate03184( )
      {
      }

      protected void DisableAttributes03184( )
      {
      }

      protected void send_integrity_lvl_hashes03184( )
      {
      }

      protected void send_integrity_lvl_hashes0386( )
      {
      }

      /// <summary>
      /// Copies the parent working fields into bcSecurityPolicy.
      /// </summary>
      protected void AddRow0386( )
      {
         VarsToRow86( bcSecurityPolicy) ;
      }

      /// <summary>
      /// forceLoad 1 takes every field from the SDT, audit fields and SecPolId included.
      /// </summary>
      protected void ReadRow0386( )
      {
         RowToVars86( bcSecurityPolicy, 1) ;
      }

      /// <summary>
      /// Adds a language item built from the current fields. It is marked UPD and unmodified, so a
      /// later save treats it as an existing, untouched row.
      /// </summary>
      protected void AddRow03129( )
      {
         SdtSecurityPolicy_Language obj129;
         obj129 = new SdtSecurityPolicy_Language(context);
         VarsToRow129( obj129) ;
         bcSecurityPolicy.gxTpr_Lng.Add(obj129, 0);
         // Mode and Modified are set after VarsToRow129 so they override the values it copied from
         // the working fields.
         obj129.gxTpr_Mode = "UPD";
         obj129.gxTpr_Modified = 0;
      }

      /// <summary>
      /// Advances the shared index before reading; the collection is read one-based, so index 0
      /// means no item read yet.
      /// </summary>
      protected void ReadRow03129( )
      {
         nGXsfl_129_idx = (short)(nGXsfl_129_idx+1);
         RowToVars129( ((SdtSecurityPolicy_Language)bcSecurityPolicy.gxTpr_Lng.Item(nGXsfl_129_idx)), 1) ;
      }

      protected void AddRow03184( )
      {
         SdtSecurityPolicy_Property obj184;
         obj184 = new SdtSecurityPolicy_Property(context);
         VarsToRow184( obj184) ;
         bcSecurityPolicy.gxTpr_Prop.Add(obj184, 0);
         obj184.gxTpr_Mode = "UPD";
         obj184.gxTpr_Modified = 0;
      }

      protected void ReadRow03184( )
      {
         nGXsfl_184_idx = (short)(nGXsfl_184_idx+1);
         RowToVars184( ((SdtSecurityPolicy_Property)bcSecurityPolicy.gxTpr_Prop.Item(nGXsfl_184_idx)), 1) ;
      }

      /// <summary>
      /// Resets every non-key parent field to its default: session setting 1, minimum length 3, a
      /// fresh GUID, update date now, the other numbers 0. AV14Now and the user GUID are cleared
      /// first, so the creation date becomes DateTime.MinValue and the creating user blank. The Z
      /// originals are cleared to 0 or blank, not to the defaults, and the keys are not touched.
      /// </summary>
      protected void InitializeNonKey0386( )
      {
         AV14Now = (DateTime)(DateTime.MinValue);
         AV15UserGUIDLoged = "";
         A35SecPolName = "";
         n35SecPolName = false;
         A846SecPolDsc = "";
         n846SecPolDsc = false;
         A395SecPolUpdUser = "";
         n395SecPolUpdUser = false;
         A283SecPolGUID = new gamgenerateguid(context).executeUdp( );
         A1028SecPolActSesPerUser = 1;
         A23SecPolSesTimeOut = 0;
         A909SecPolOauthTokenExpire = 0;
         A1039SecPolOauthTokenMaxRenew = 0;
         A1027SecPolOauthGrantExpire = 0;
         A20SecPolPerChgPwd = 0;
         A24SecPolMinLenPwd = 3;
         A25SecPolAmoCharNumericPwd = 0;
         A910SecPolAmoCharUpperCasePwd = 0;
         A911SecPolAmoCharSpecialPwd = 0;
         A26SecPolAmoHisPwd = 0;
         A1034SecPolFrecMinChangePwd = 0;
         A392SecPolCreDate = AV14Now;
         n392SecPolCreDate = false;
         A393SecPolCreUser = AV15UserGUIDLoged;
         n393SecPolCreUser = false;
         A394SecPolUpdDate = DateTimeUtil.Now( context);
         n394SecPolUpdDate = false;
         Z283SecPolGUID = "";
         Z1028SecPolActSesPerUser = 0;
         Z23SecPolSesTimeOut = 0;
         Z909SecPolOauthTokenExpire = 0;
         Z1039SecPolOauthTokenMaxRenew = 0;
         Z1027SecPolOauthGrantExpire = 0;
         Z20SecPolPerChgPwd = 0;
         Z24SecPolMinLenPwd = 0;
         Z25SecPolAmoCharNumericPwd = 0;
         Z910SecPolAmoCharUpperCasePwd = 0;
         Z911SecPolAmoCharSpecialPwd = 0;
         Z26SecPolAmoHisPwd = 0;
         Z1034SecPolFrecMinChangePwd = 0;
         Z35SecPolName = "";
         Z846SecPolDsc = "";
         Z392SecPolCreDate = (DateTime)(DateTime.MinValue);
         Z393SecPolCreUser = "";
         Z394SecPolUpdDate = (DateTime)(DateTime.MinValue);
         Z395SecPolUpdUser = "";
      }

      /// <summary>
      /// Resets the keys to 0 as well as all non-key fields.
      /// </summary>
      protected void InitAll0386( )
      {
         A1RepId = 0;
         A16SecPolId = 0;
         InitializeNonKey0386( ) ;
      }

      /// <summary>
      /// Restores insert defaults from the i values set in initialize.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A394SecPolUpdDate = i394SecPolUpdDate;
         n394SecPolUpdDate = false;
         A1034SecPolFrecMinChangePwd = i1034SecPolFrecMinChangePwd;
         A1039SecPolOauthTokenMaxRenew = i1039SecPolOauthTokenMaxRenew;
         A393SecPolCreUser = i393SecPolCreUser;
         n393SecPolCreUser = false;
         A392SecPolCreDate = i392SecPolCreDate;
         n392SecPolCreDate = false;
         A283SecPolGUID = i283SecPolGUID;
         A23SecPolSesTimeOut = i23SecPolSesTimeOut;
         A909SecPolOauthTokenExpire = i909SecPolOauthTokenExpire;
         A1027SecPolOauthGrantExpire = i1027SecPolOauthGrantExpire;
         A1028SecPolActSesPerUser = i1028SecPolActSesPerUser;
         A20SecPolPerChgPwd = i20SecPolPerChgPwd;
         A24SecPolMinLenPwd = i24SecPolMinLenPwd;
         A25SecPolAmoCharNumericPwd = i25SecPolAmoCharNumericPwd;
         A910SecPolAmoCharUpperCasePwd = i910SecPolAmoCharUpperCasePwd;
         A911SecPolAmoCharSpecialPwd = i911SecPolAmoCharSpecialPwd;
         A26SecPolAmoHisPwd = i26SecPolAmoHisPwd;
      }

      /// <summary>
      /// Clears the language name and description, both current and original.
      /// </summary>
      protected void InitializeNonKey03129( )
      {
         A691SecPolNameLng = "";
         A845SecPolDscLng = "";
         n845SecPolDscLng = false;
         Z691SecPolNameLng = "";
         Z845SecPolDscLng = "";
      }

      protected void InitAll03129( )
      {
         A690SecPolLngId = "";
         InitializeNonKey03129( ) ;
      }

      protected void StandaloneModalInsert03129( )
      {
      }

      /// <summary>
      /// Clears the property value, current and original.
      /// </summary>
      protected void InitializeNonKey03184( )
      {
         A1081SecPolPropValue = "";
         Z1081SecPolPropValue = "";
      }

      protected void InitAll03184( )
      {
         A1079SecPolPropId = "";
         A1080SecPolPropToken = "";
         InitializeNonKey03184( ) ;
      }

      protected void StandaloneModalInsert03184( )
      {
      }

      /// <summary>
      /// Publishes current values, originals and null flags to the SDT. The mode is written first
      /// and last, so it survives any property setter that changes it.
      /// </summary>
      public void VarsToRow86( SdtSecurityPolicy obj86 )
      {
         obj86.gxTpr_Mode = Gx_mode;
         obj86.gxTpr_Secpolname = A35SecPolName;
         obj86.gxTpr_Secpoldsc = A846SecPolDsc;
         obj86.gxTpr_Secpolupduser = A395SecPolUpdUser;
         obj86.gxTpr_Secpolguid = A283SecPolGUID;
         obj86.gxTpr_Secpolactsesperuser = A1028SecPolActSesPerUser;
         obj86.gxTpr_Secpolsestimeout = A23SecPolSesTimeOut;
         obj86.gxTpr_Secpoloauthtokenexpire = A909SecPolOauthTokenExpire;
         obj86.gxTpr_Secpoloauthtokenmaxrenew = A1039SecPolOauthTokenMaxRenew;
         obj86.gxTpr_Secpoloauthgrantexpire = A1027SecPolOauthGrantExpire;
         obj86.gxTpr_Secpolperchgpwd = A20SecPolPerChgPwd;
         obj86.gxTpr_Secpolminlenpwd = A24SecPolMinLenPwd;
         obj86.gxTpr_Secpolamocharnumericpwd = A25SecPolAmoCharNumericPwd;
         obj86.gxTpr_Secpolamocharuppercasepwd = A910SecPolAmoCharUpperCasePwd;
         obj86.gxTpr_Secpolamocharspecialpwd = A911SecPolAmoCharSpecialPwd;
         obj86.gxTpr_Secpolamohispwd = A26SecPolAmoHisPwd;
         obj86.gxTpr_Secpolfrecminchangepwd = A1034SecPolFrecMinChangePwd;
         obj86.gxTpr_Secpolcredate = A392SecPolCreDate;
         obj86.gxTpr_Secpolcreuser = A393SecPolCreUser;
         obj86.gxTpr_Secpolupddate = A394SecPolUpdDate;
         obj86.gxTpr_Repid = A1RepId;
         obj86.gxTpr_Secpolid = A16SecPolId;
         obj86.gxTpr_Repid_Z = Z1RepId;
         obj86.gxTpr_Secpolid_Z = Z16SecPolId;
         obj86.gxTpr_Secpolguid_Z = Z283SecPolGUID;
         obj86.gxTpr_Secpolactsesperuser_Z = Z1028SecPolActSesPerUser;
         obj86.gxTpr_Secpolsestimeout_Z = Z23SecPolSesTimeOut;
         obj86.gxTpr_Secpoloauthtokenexpire_Z = Z909SecPolOauthTokenExpire;
         obj86.gxTpr_Secpoloauthtokenmaxrenew_Z = Z1039SecPolOauthTokenMaxRenew;
         obj86.gxTpr_Secpoloauthgrantexpire_Z = Z1027SecPolOauthGrantExpire;
         obj86.gxTpr_Secpolperchgpwd_Z = Z20SecPolPerChgPwd;
         obj86.gxTpr_Secpolminlenpwd_Z = Z24SecPolMinLenPwd;
         obj86.gxTpr_Secpolamocharnumericpwd_Z = Z25SecPolAmoCharNumericPwd;
         obj86.gxTpr_Secpolamocharuppercasepwd_Z = Z910SecPolAmoCharUpperCasePwd;
         obj86.gxTpr_Secpolamocharspecialpwd_Z = Z911SecPolAmoCharSpecialPwd;
         obj86.gxTpr_Secpolamohispwd_Z = Z26SecPolAmoHisPwd;
         obj86.gxTpr_Secpolfrecminchangepwd_Z = Z1034SecPolFrecMinChangePwd;
         obj86.gxTpr_Secpolname_Z = Z35SecPolName;
         obj86.gxTpr_Secpoldsc_Z = Z846SecPolDsc;
         obj86.gxTpr_Secpolcredate_Z = Z392SecPolCreDate;
         obj86.gxTpr_Secpolcreuser_Z = Z393SecPolCreUser;
         obj86.gxTpr_Secpolupddate_Z = Z394SecPolUpdDate;
         obj86.gxTpr_Secpolupduser_Z = Z395SecPolUpdUser;
         // Null flags become 0 or 1 in the SDT's _N properties.
         obj86.gxTpr_Secpolname_N = (short)(Convert.ToInt16(n35SecPolName));
         obj86.gxTpr_Secpoldsc_N = (short)(Convert.ToInt16(n846SecPolDsc));
         obj86.gxTpr_Secpolcredate_N = (short)(Convert.ToInt16(n392SecPolCreDate));
         obj86.gxTpr_Secpolcreuser_N = (short)(Convert.ToInt16(n393SecPolCreUser));
         obj86.gxTpr_Secpolupddate_N = (short)(Convert.ToInt16(n394SecPolUpdDate));
         obj86.gxTpr_Secpolupduser_N = (short)(Convert.ToInt16(n395SecPolUpdUser));
         obj86.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Writes only the two key fields.
      /// </summary>
      public void KeyVarsToRow86( SdtSecurityPolicy obj86 )
      {
         obj86.gxTpr_Repid = A1RepId;
         obj86.gxTpr_Secpolid = A16SecPolId;
      }

      /// <summary>
      /// Reads the SDT into the working fields. With forceLoad 0, as in Save, Insert, Update, Check
      /// and Load, the update user, creation date, creating user, update date and SecPolId keep the
      /// instance's current values and the SDT's copies are ignored. With forceLoad 1 every field
      /// is taken.
      /// </summary>
      public void RowToVars86( SdtSecurityPolicy obj86 ,
                               int forceLoad )
      {
         Gx_mode = obj86.gxTpr_Mode;
         A35SecPolName = obj86.gxTpr_Secpolname;
         n35SecPolName = false;
         A846SecPolDsc = obj86.gxTpr_Secpoldsc;
         n846SecPolDsc = false;
         if ( ( forceLoad == 1 ) )
         {
            A395SecPolUpdUser = obj86.gxTpr_Secpolupduser;
            n395SecPolUpdUser = false;
         }
         A283SecPolGUID = obj86.gxTpr_Secpolguid;
         A1028SecPolActSesPerUser = obj86.gxTpr_Secpolactsesperuser;
         A23SecPolSesTimeOut = obj86.gxTpr_Secpolsestimeout;
         A909SecPolOauthTokenExpire = obj86.gxTpr_Secpoloauthtokenexpire;
         A1039SecPolOauthTokenMaxRenew = obj86.gxTpr_Secpoloauthtokenmaxrenew;
         A1027SecPolOauthGrantExpire = obj86.gxTpr_Secpoloauthgrantexpire;
         A20SecPolPerChgPwd = obj86.gxTpr_Secpolperchgpwd;
         A24SecPolMinLenPwd = obj86.gxTpr_Secpolminlenpwd;
         A25SecPolAmoCharNumericPwd = obj86.gxTpr_Secpolamocharnumericpwd;
         A910SecPolAmoCharUpperCasePwd = obj86.gxTpr_Secpolamocharuppercasepwd;
         A911SecPolAmoCharSpecialPwd = obj86.gxTpr_Secpolamocharspecialpwd;
         A26SecPolAmoHisPwd = obj86.gxTpr_Secpolamohispwd;
         A1034SecPolFrecMinChangePwd = obj86.gxTpr_Secpolfrecminchangepwd;
         if ( ( forceLoad == 1 ) )
         {
            A392SecPolCreDate = obj86.gxTpr_Secpolcredate;
            n392SecPolCreDate = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A393SecPolCreUser = obj86.gxTpr_Secpolcreuser;
            n393SecPolCreUser = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A394SecPolUpdDate = obj86.gxTpr_Secpolupddate;
            n394SecPolUpdDate = false;
         }
         A1RepId = obj86.gxTpr_Repid;
         if ( ( forceLoad == 1 ) )
         {
            A16SecPolId = obj86.gxTpr_Secpolid;
         }
         Z1RepId = obj86.gxTpr_Repid_Z;
         Z16SecPolId = obj86.gxTpr_Secpolid_Z;
         Z283SecPolGUID = obj86.gxTpr_Secpolguid_Z;
         Z1028SecPolActSesPerUser = obj86.gxTpr_Secpolactsesperuser_Z;
         Z23SecPolSesTimeOut = obj86.gxTpr_Secpolsestimeout_Z;
         Z909SecPolOauthTokenExpire = obj86.gxTpr_Secpoloauthtokenexpire_Z;
         Z1039SecPolOauthTokenMaxRenew = obj86.gxTpr_Secpoloauthtokenmaxrenew_Z;
         Z1027SecPolOauthGrantExpire = obj86.gxTpr_Secpoloauthgrantexpire_Z;
         Z20SecPolPerChgPwd = obj86.gxTpr_Secpolperchgpwd_Z;
         Z24SecPolMinLenPwd = obj86.gxTpr_Secpolminlenpwd_Z;
         Z25SecPolAmoCharNumericPwd = obj86.gxTpr_Secpolamocharnumericpwd_Z;
         Z910SecPolAmoCharUpperCasePwd = obj86.gxTpr_Secpolamocharuppercasepwd_Z;
         Z911SecPolAmoCharSpecialPwd = obj86.gxTpr_Secpolamocharspecialpwd_Z;
         Z26SecPolAmoHisPwd = obj86.gxTpr_Secpolamohispwd_Z;
         Z1034SecPolFrecMinChangePwd = obj86.gxTpr_Secpolfrecminchangepwd_Z;
         Z35SecPolName = obj86.gxTpr_Secpolname_Z;
         Z846SecPolDsc = obj86.gxTpr_Secpoldsc_Z;
         Z392SecPolCreDate = obj86.gxTpr_Secpolcredate_Z;
         Z393SecPolCreUser = obj86.gxTpr_Secpolcreuser_Z;
         Z394SecPolUpdDate = obj86.gxTpr_Secpolupddate_Z;
         Z395SecPolUpdUser = obj86.gxTpr_Secpolupduser_Z;
         // The null flags set to false earlier are replaced here by the SDT's _N values, so the
         // final flags come from the SDT.
         n35SecPolName = (bool)(Convert.ToBoolean(obj86.gxTpr_Secpolname_N));
         n846SecPolDsc = (bool)(Convert.ToBoolean(obj86.gxTpr_Secpoldsc_N));
         n392SecPolCreDate = (bool)(Convert.ToBoolean(obj86.gxTpr_Secpolcredate_N));
         n393SecPolCreUser = (bool)(Convert.ToBoolean(obj86.gxTpr_Secpolcreuser_N));
         n394SecPolUpdDate = (bool)(Convert.ToBoolean(obj86.gxTpr_Secpolupddate_N));
         n395SecPolUpdUser = (bool)(Convert.ToBoolean(obj86.gxTpr_Secpolupduser_N));
         Gx_mode = obj86.gxTpr_Mode;
      }

      /// <summary>
      /// Modified comes from nIsMod_129; CONFIRM and ProcessNestedLevel write it back unchanged.
      /// </summary>
      public void VarsToRow129( SdtSecurityPolicy_Language obj129 )
      {
         obj129.gxTpr_Mode = Gx_mode;
         obj129.gxTpr_Secpolnamelng = A691SecPolNameLng;
         obj129.gxTpr_Secpoldsclng = A845SecPolDscLng;
         obj129.gxTpr_Secpollngid = A690SecPolLngId;
         obj129.gxTpr_Secpollngid_Z = Z690SecPolLngId;
         obj129.gxTpr_Secpolnamelng_Z = Z691SecPolNameLng;
         obj129.gxTpr_Secpoldsclng_Z = Z845SecPolDscLng;
         obj129.gxTpr_Secpoldsclng_N = (short)(Convert.ToInt16(n845SecPolDscLng));
         obj129.gxTpr_Modified = nIsMod_129;
      }

      public void KeyVarsToRow129( SdtSecurityPolicy_Language obj129 )
      {
         obj129.gxTpr_Secpollngid = A690SecPolLngId;
      }

      /// <summary>
      /// The description null flag is first cleared, then set from the item's _N value.
      /// </summary>
      public void RowToVars129( SdtSecurityPolicy_Language obj129 ,
                                int forceLoad )
      {
         Gx_mode = obj129.gxTpr_Mode;
         A691SecPolNameLng = obj129.gxTpr_Secpolnamelng;
         A845SecPolDscLng = obj129.gxTpr_Secpoldsclng;
         n845SecPolDscLng = false;
         A690SecPolLngId = obj129.gxTpr_Secpollngid;
         Z690SecPolLngId = obj129.gxTpr_Secpollngid_Z;
         Z691SecPolNameLng = obj129.gxTpr_Secpolnamelng_Z;
         Z845SecPolDscLng = obj129.gxTpr_Secpoldsclng_Z;
         n845SecPolDscLng = (bool)(Convert.ToBoolean(obj129.gxTpr_Secpoldsclng_N));
         nIsMod_129 = obj129.gxTpr_Modified;
      }

      /// <summary>
      /// Property items carry their mode, value, key parts, originals and Modified flag.
      /// </summary>
      public void VarsToRow184( SdtSecurityPolicy_Property obj184 )
      {
         obj184.gxTpr_Mode = Gx_mode;
         obj184.gxTpr_Secpolpropvalue = A1081SecPolPropValue;
         obj184.gxTpr_Secpolpropid = A1079SecPolPropId;
         obj184.gxTpr_Secpolproptoken = A1080SecPolPropToken;
         obj184.gxTpr_Secpolpropid_Z = Z1079SecPolPropId;
         obj184.gxTpr_Secpolproptoken_Z = Z1080SecPolPropToken;
         obj184.gxTpr_Secpolpropvalue_Z = Z1081SecPolPropValue;
         obj184.gxTpr_Modified = nIsMod_184;
      }

      public void KeyVarsToRow184( SdtSecurityPolicy_Property obj184 )
      {
         obj184.gxTpr_Secpolpropid = A1079SecPolPropId;
         obj184.gxTpr_Secpolproptoken = A1080SecPolPropToken;
      }

      /// <summary>
      /// Takes the property item's mode and Modified flag into Gx_mode and nIsMod_184, which the
      /// property loops test.
      /// </summary>
      public void RowToVars184( SdtSecurityPolicy_Property obj184 ,
                                int forceLoad )
      {
         Gx_mode = obj184.gxTpr_Mode;
         A1081SecPolPropValue = obj184.gxTpr_Secpolpropvalue;
         A1079SecPolPropId = obj184.gxTpr_Secpolpropid;
         A1080SecPolPropToken = obj184.gxTpr_Secpolproptoken;
         Z1079SecPolPropId = obj184.gxTpr_Secpolpropid_Z;
         Z1080SecPolPropToken = obj184.gxTpr_Secpolproptoken_Z;
         Z1081SecPolPropValue = obj184.gxTpr_Secpolpropvalue_Z;
         nIsMod_184 = obj184.gxTpr_Modified;
      }

      /// <summary>
      /// Loads the policy with the given keys into the SDT, with both child collections. Messages
      /// go to LclMsgLst for the call and the caller's list is restored at the end. A missing key
      /// leaves defaults in the SDT with mode INS, plus a PrimaryKeyNotFound error, and a
      /// repository error too when that repository is absent.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         // Messages are captured in LclMsgLst, which GetMessages returns; the caller's list is put
         // back before returning.
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         // The keys are read from positions 0 and 1 of the array and cast to int.
         A1RepId = (int)getParm(obj,0);
         A16SecPolId = (int)getParm(obj,1);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         InitializeNonKey0386( ) ;
         ScanKeyStart0386( ) ;
         // No row: INS mode, and the repository is checked so a missing one is reported as well.
         if ( RcdFound86 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000330 */
            pr_default.execute(28, new Object[] {A1RepId});
            if ( (pr_default.getStatus(28) == 101) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(28);
         }
         else
         {
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z16SecPolId = A16SecPolId;
         }
         // Snapshots whatever the A fields now hold, the read row or the defaults, as the
         // originals.
         ZM0386( -24) ;
         OnLoadActions0386( ) ;
         AddRow0386( ) ;
         // Both collections are emptied and refilled only when the parent row exists, so a missing
         // policy yields empty collections.
         bcSecurityPolicy.gxTpr_Lng.ClearCollection();
         if ( RcdFound86 == 1 )
         {
            ScanKeyStart03129( ) ;
            nGXsfl_129_idx = 1;
            while ( RcdFound129 != 0 )
            {
               Z1RepId = A1RepId;
               Z16SecPolId = A16SecPolId;
               Z690SecPolLngId = A690SecPolLngId;
               ZM03129( -26) ;
               OnLoadActions03129( ) ;
               nRcdExists_129 = 1;
               nIsMod_129 = 0;
               AddRow03129( ) ;
               nGXsfl_129_idx = (short)(nGXsfl_129_idx+1);
               ScanKeyNext03129( ) ;
            }
            ScanKeyEnd03129( ) ;
         }
         bcSecurityPolicy.gxTpr_Prop.ClearCollection();
         if ( RcdFound86 == 1 )
         {
            ScanKeyStart03184( ) ;
            nGXsfl_184_idx = 1;
            while ( RcdFound184 != 0 )
            {
               Z1RepId = A1RepId;
               Z16SecPolId = A16SecPolId;
               Z1079SecPolPropId = A1079SecPolPropId;
               Z1080SecPolPropToken = A1080SecPolPropToken;
               ZM03184( -27) ;
               OnLoadActions03184( ) ;
               nRcdExists_184 = 1;
               nIsMod_184 = 0;
               AddRow03184( ) ;
               nGXsfl_184_idx = (short)(nGXsfl_184_idx+1);
               ScanKeyNext03184( ) ;
            }
            ScanKeyEnd03184( ) ;
         }
         ScanKeyEnd0386( ) ;
         // A missing key is an error even though the mode is set to INS, so Errors returns 1.
         if ( RcdFound86 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Reloads the policy whose keys are in the SDT. RowToVars86 with forceLoad 0 takes RepId
      /// from the SDT but not SecPolId, so the scan uses the SecPolId the instance already holds.
      /// Otherwise it follows LoadKey.
      /// </summary>
      public void Load( )
      {
         // Unlike LoadKey, this clears the message list current on entry, before the local list is
         // swapped in.
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         RowToVars86( bcSecurityPolicy, 0) ;
         ScanKeyStart0386( ) ;
         if ( RcdFound86 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000330 */
            pr_default.execute(28, new Object[] {A1RepId});
            if ( (pr_default.getStatus(28) == 101) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(28);
         }
         else
         {
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z16SecPolId = A16SecPolId;
         }
         ZM0386( -24) ;
         OnLoadActions0386( ) ;
         AddRow0386( ) ;
         bcSecurityPolicy.gxTpr_Lng.ClearCollection();
         if ( RcdFound86 == 1 )
         {
            ScanKeyStart03129( ) ;
            nGXsfl_129_idx = 1;
            while ( RcdFound129 != 0 )
            {
               Z1RepId = A1RepId;
               Z16SecPolId = A16SecPolId;
               Z690SecPolLngId = A690SecPolLngId;
               ZM03129( -26) ;
               OnLoadActions03129( ) ;
               nRcdExists_129 = 1;
               nIsMod_129 = 0;
               AddRow03129( ) ;
               nGXsfl_129_idx = (short)(nGXsfl_129_idx+1);
               ScanKeyNext03129( ) ;
            }
            ScanKeyEnd03129( ) ;
         }
         bcSecurityPolicy.gxTpr_Prop.ClearCollection();
         if ( RcdFound86 == 1 )
         {
            ScanKeyStart03184( ) ;
            nGXsfl_184_idx = 1;
            while ( RcdFound184 != 0 )
            {
               Z1RepId = A1RepId;
               Z16SecPolId = A16SecPolId;
               Z1079SecPolPropId = A1079SecPolPropId;
               Z1080SecPolPropToken = A1080SecPolPropToken;
               ZM03184( -27) ;
               OnLoadActions03184( ) ;
               nRcdExists_184 = 1;
               nIsMod_184 = 0;
               AddRow03184( ) ;
               nGXsfl_184_idx = (short)(nGXsfl_184_idx+1);
               ScanKeyNext03184( ) ;
            }
            ScanKeyEnd03184( ) ;
         }
         ScanKeyEnd0386( ) ;
         if ( RcdFound86 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Chooses the write from the mode and key state. INS inserts. With an existing row: changed
      /// keys restore the originals and fail, DLT deletes, anything else updates. With no row: DLT
      /// fails, UPD fails, anything else inserts. Example: mode UPD, keys 5 and 7 matching their
      /// originals, row missing, gives GXM_recdeleted.
      /// </summary>
      protected void SaveImpl( )
      {
         // Marks this as a save, as opposed to the value 3 Check uses.
         nKeyPressed = 1;
         GetKey0386( ) ;
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            /* Insert record */
            Insert0386( ) ;
         }
         else
         {
            if ( RcdFound86 == 1 )
            {
               // Keys differing from their originals mean the SDT's key was changed after loading;
               // the originals are put back and the save stops.
               if ( ( A1RepId != Z1RepId ) || ( A16SecPolId != Z16SecPolId ) )
               {
                  A1RepId = Z1RepId;
                  A16SecPolId = Z16SecPolId;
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
                  /* Update record */
                  Gx_mode = "UPD";
                  Update0386( ) ;
               }
            }
            else
            {
               // Nothing stored to delete.
               if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else
               {
                  // New keys with no stored row are inserted, except in UPD mode, which requires
                  // the row to exist.
                  if ( ( A1RepId != Z1RepId ) || ( A16SecPolId != Z16SecPolId ) )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        /* Insert record */
                        Gx_mode = "INS";
                        Insert0386( ) ;
                     }
                  }
                  else
                  {
                     // Same keys, no row: an update means the row was removed meanwhile; an empty
                     // mode inserts.
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        /* Insert record */
                        Gx_mode = "INS";
                        Insert0386( ) ;
                     }
                  }
               }
            }
         }
         // After a delete AfterTrn already ran and cleared trnEnded, so this second call does
         // nothing.
         AfterTrn( ) ;
      }

      /// <summary>
      /// Saves the SDT using its mode; the result is read through Errors and GetMessages, as there
      /// is no return value.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars86( bcSecurityPolicy, 0) ;
         SaveImpl( ) ;
         VarsToRow86( bcSecurityPolicy) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Inserts whatever the SDT's mode and returns true when no error was raised.
      /// </summary>
      public bool Insert( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars86( bcSecurityPolicy, 0) ;
         // INS is forced here, so a loaded object sent through Insert still takes the insert path.
         Gx_mode = "INS";
         Insert0386( ) ;
         AfterTrn( ) ;
         VarsToRow86( bcSecurityPolicy) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// In UPD mode saves through SaveImpl. Otherwise it loads a fresh SdtSecurityPolicy by the
      /// current keys, applies this SDT's changed fields to it with UpdateDirties, and saves it
      /// through that object's own transaction. Its messages, error state and mode are then
      /// adopted.
      /// </summary>
      protected void UpdateImpl( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
         {
            SaveImpl( ) ;
         }
         else
         {
            // The fresh object gets its own transaction and reads the stored row before the
            // changes are applied.
            SdtSecurityPolicy auxBC = new SdtSecurityPolicy(context);
            IGxSilentTrn auxTrn = auxBC.getTransaction();
            auxBC.Load(A1RepId, A16SecPolId);
            if ( auxTrn.Errors() == 0 )
            {
               auxBC.UpdateDirties(bcSecurityPolicy);
               auxBC.Save();
            }
            // LclMsgLst is replaced by the other transaction's list, so GetMessages afterwards
            // returns that list.
            LclMsgLst = auxTrn.GetMessages();
            AnyError = (short)(auxTrn.Errors());
            context.GX_msglist = LclMsgLst;
            if ( auxTrn.Errors() == 0 )
            {
               Gx_mode = auxTrn.GetMode();
               AfterTrn( ) ;
            }
         }
      }

      public bool Update( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars86( bcSecurityPolicy, 0) ;
         UpdateImpl( ) ;
         VarsToRow86( bcSecurityPolicy) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Tries an insert; when it fails and message item 1 carries DuplicatePrimaryKey, the errors
      /// are cleared and an update is tried. Other failures are returned as they are.
      /// </summary>
      public bool InsertOrUpdate( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars86( bcSecurityPolicy, 0) ;
         Gx_mode = "INS";
         Insert0386( ) ;
         // AfterTrn runs here only for a successful insert; the update path calls it itself.
         if ( AnyError == 1 )
         {
            // Gx_mode is still INS at this point, so UpdateImpl takes the path through a freshly
            // loaded SdtSecurityPolicy, not SaveImpl.
            if ( StringUtil.StrCmp(context.GX_msglist.getItemValue(1), "DuplicatePrimaryKey") == 0 )
            {
               AnyError = 0;
               context.GX_msglist.removeAllItems();
               UpdateImpl( ) ;
            }
         }
         else
         {
            AfterTrn( ) ;
         }
         VarsToRow86( bcSecurityPolicy) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Validates the SDT as Save would, without writing. The checks choose INS, UPD or DLT the
      /// same way, then the used cursors are closed and the data stores rolled back, so nothing
      /// done during the checks remains.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars86( bcSecurityPolicy, 0) ;
         // Marks this as a check, as opposed to the value 1 SaveImpl uses.
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey0386( ) ;
         if ( RcdFound86 == 1 )
         {
            // An insert over an existing key is a duplicate.
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( ( A1RepId != Z1RepId ) || ( A16SecPolId != Z16SecPolId ) )
            {
               A1RepId = Z1RepId;
               A16SecPolId = Z16SecPolId;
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
            // No row and keys differing from their originals: validated as an insert, whatever the
            // incoming mode.
            if ( ( A1RepId != Z1RepId ) || ( A16SecPolId != Z16SecPolId ) )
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
         // Closes the cursors the checks may have left open before rolling back.
         pr_default.close(5);
         pr_default.close(3);
         pr_default.close(1);
         pr_default.close(28);
         // Rolls back the data stores under this transaction's name.
         context.RollbackDataStores("securitypolicy_bc",pr_default);
         VarsToRow86( bcSecurityPolicy) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Reports 1 when AnyError is set by the last operation, else 0.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
         {
            return 0 ;
         }
         return 1 ;
      }

      /// <summary>
      /// Returns the local list of the last public call, or the other transaction's list after
      /// UpdateImpl took that path.
      /// </summary>
      public GeneXus.Application.msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// Reads the mode from the SDT, replacing Gx_mode, and returns it.
      /// </summary>
      public string GetMode( )
      {
         Gx_mode = bcSecurityPolicy.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Sets the mode both here and in the SDT.
      /// </summary>
      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcSecurityPolicy.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Attaches the SDT the transaction works on. A different SDT with no mode becomes INS; with
      /// sdtToBc 1 the instance's working fields are copied into it, otherwise the instance reads
      /// all of its fields. The same SDT only gets its empty mode defaulted.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcSecurityPolicy )
         {
            bcSecurityPolicy = (SdtSecurityPolicy)(sdt);
            // An empty mode defaults to INS.
            if ( StringUtil.StrCmp(bcSecurityPolicy.gxTpr_Mode, "") == 0 )
            {
               bcSecurityPolicy.gxTpr_Mode = "INS";
            }
            // sdtToBc decides the direction of the copy between the instance and the SDT.
            if ( sdtToBc == 1 )
            {
               VarsToRow86( bcSecurityPolicy) ;
            }
            else
            {
               RowToVars86( bcSecurityPolicy, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcSecurityPolicy.gxTpr_Mode, "") == 0 )
            {
               bcSecurityPolicy.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Rereads every field from the attached SDT, audit fields and SecPolId included.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars86( bcSecurityPolicy, 1) ;
      }

      /// <summary>
      /// Sets mustCommit.
      /// </summary>
      public void ForceCommitOnExit( )
      {
         mustCommit = true ;
      }

      /// <summary>
      /// The SDT this transaction reads from and writes to.
      /// </summary>
      public SdtSecurityPolicy SecurityPolicy_BC
      {
         get {
            return bcSecurityPolicy ;
         }

      }

      /// <summary>
      /// Builds the objects and runs initialize; no request processing follows.
      /// </summary>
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
      /// Flushes output and closes the read cursors; connections are closed only when this instance
      /// created its own context.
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
      /// Closes the key-read cursors of the three levels and the repository lookup used by Load and
      /// LoadKey.
      /// </summary>
      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
         pr_default.close(3);
         pr_default.close(5);
         pr_default.close(28);
      }

      /// <summary>
      /// Resets the working fields, allocates the one-element result arrays, builds both data store
      /// providers, sets defaults and fires the start event.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         sMode86 = "";
         Z283SecPolGUID = "";
         A283SecPolGUID = "";
         Z35SecPolName = "";
         A35SecPolName = "";
         Z846SecPolDsc = "";
         A846SecPolDsc = "";
         Z392SecPolCreDate = (DateTime)(DateTime.MinValue);
         A392SecPolCreDate = (DateTime)(DateTime.MinValue);
         Z393SecPolCreUser = "";
         A393SecPolCreUser = "";
         Z394SecPolUpdDate = (DateTime)(DateTime.MinValue);
         A394SecPolUpdDate = (DateTime)(DateTime.MinValue);
         Z395SecPolUpdUser = "";
         A395SecPolUpdUser = "";
         AV14Now = (DateTime)(DateTime.MinValue);
         AV15UserGUIDLoged = "";
         GXt_char1 = "";
         // Each cursor reads into one-element arrays; the methods take element 0 after a
         // successful execute.
         BC00039_A16SecPolId = new int[1] ;
         BC00039_A283SecPolGUID = new string[] {""} ;
         BC00039_A1028SecPolActSesPerUser = new short[1] ;
         BC00039_A23SecPolSesTimeOut = new short[1] ;
         BC00039_A909SecPolOauthTokenExpire = new int[1] ;
         BC00039_A1039SecPolOauthTokenMaxRenew = new short[1] ;
         BC00039_A1027SecPolOauthGrantExpire = new int[1] ;
         BC00039_A20SecPolPerChgPwd = new short[1] ;
         BC00039_A24SecPolMinLenPwd = new short[1] ;
         BC00039_A25SecPolAmoCharNumericPwd = new short[1] ;
         BC00039_A910SecPolAmoCharUpperCasePwd = new short[1] ;
         BC00039_A911SecPolAmoCharSpecialPwd = new short[1] ;
         BC00039_A26SecPolAmoHisPwd = new short[1] ;
         BC00039_A1034SecPolFrecMinChangePwd = new short[1] ;
         BC00039_A35SecPolName = new string[] {""} ;
         BC00039_n35SecPolName = new bool[] {false} ;
         BC00039_A846SecPolDsc = new string[] {""} ;
         BC00039_n846SecPolDsc = new bool[] {false} ;
         BC00039_A392SecPolCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00039_n392SecPolCreDate = new bool[] {false} ;
         BC00039_A393SecPolCreUser = new string[] {""} ;
         BC00039_n393SecPolCreUser = new bool[] {false} ;
         BC00039_A394SecPolUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00039_n394SecPolUpdDate = new bool[] {false} ;
         BC00039_A395SecPolUpdUser = new string[] {""} ;
         BC00039_n395SecPolUpdUser = new bool[] {false} ;
         BC00039_A1RepId = new int[1] ;
         BC00038_A1RepId = new int[1] ;
         BC00037_n35SecPolName = new bool[] {false} ;
         BC000310_A1RepId = new int[1] ;
         BC000310_A16SecPolId = new int[1] ;
         BC00037_A16SecPolId = new int[1] ;
         BC00037_A283SecPolGUID = new string[] {""} ;
         BC00037_A1028SecPolActSesPerUser = new short[1] ;
         BC00037_A23SecPolSesTimeOut = new short[1] ;
         BC00037_A909SecPolOauthTokenExpire = new int[1] ;
         BC00037_A1039SecPolOauthTokenMaxRenew = new short[1] ;
         BC00037_A1027SecPolOauthGrantExpire = new int[1] ;
         BC00037_A20SecPolPerChgPwd = new short[1] ;
         BC00037_A24SecPolMinLenPwd = new short[1] ;
         BC00037_A25SecPolAmoCharNumericPwd = new short[1] ;
         BC00037_A910SecPolAmoCharUpperCasePwd = new short[1] ;
         BC00037_A911SecPolAmoCharSpecialPwd = new short[1] ;
         BC00037_A26SecPolAmoHisPwd = new short[1] ;
         BC00037_A1034SecPolFrecMinChangePwd = new short[1] ;
         BC00037_A35SecPolName = new string[] {""} ;
         BC00037_A846SecPolDsc = new string[] {""} ;
         BC00037_n846SecPolDsc = new bool[] {false} ;
         BC00037_A392SecPolCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00037_n392SecPolCreDate = new bool[] {false} ;
         BC00037_A393SecPolCreUser = new string[] {""} ;
         BC00037_n393SecPolCreUser = new bool[] {false} ;
         BC00037_A394SecPolUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00037_n394SecPolUpdDate = new bool[] {false} ;
         BC00037_A395SecPolUpdUser = new string[] {""} ;
         BC00037_n395SecPolUpdUser = new bool[] {false} ;
         BC00037_A1RepId = new int[1] ;
         BC00036_A16SecPolId = new int[1] ;
         BC00036_A283SecPolGUID = new string[] {""} ;
         BC00036_A1028SecPolActSesPerUser = new short[1] ;
         BC00036_A23SecPolSesTimeOut = new short[1] ;
         BC00036_A909SecPolOauthTokenExpire = new int[1] ;
         BC00036_A1039SecPolOauthTokenMaxRenew = new short[1] ;
         BC00036_A1027SecPolOauthGrantExpire = new int[1] ;
         BC00036_A20SecPolPerChgPwd = new short[1] ;
         BC00036_A24SecPolMinLenPwd = new short[1] ;
         BC00036_A25SecPolAmoCharNumericPwd = new short[1] ;
         BC00036_A910SecPolAmoCharUpperCasePwd = new short[1] ;
         BC00036_A911SecPolAmoCharSpecialPwd = new short[1] ;
         BC00036_A26SecPolAmoHisPwd = new short[1] ;
         BC00036_A1034SecPolFrecMinChangePwd = new short[1] ;
         BC00036_A35SecPolName = new string[] {""} ;
         BC00036_n35SecPolName = new bool[] {false} ;
         BC00036_A846SecPolDsc = new string[] {""} ;
         BC00036_n846SecPolDsc = new bool[] {false} ;
         BC00036_A392SecPolCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00036_n392SecPolCreDate = new bool[] {false} ;
         BC00036_A393SecPolCreUser = new string[] {""} ;
         BC00036_n393SecPolCreUser = new bool[] {false} ;
         BC00036_A394SecPolUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00036_n394SecPolUpdDate = new bool[] {false} ;
         BC00036_A395SecPolUpdUser = new string[] {""} ;
         BC00036_n395SecPolUpdUser = new bool[] {false} ;
         BC00036_A1RepId = new int[1] ;
         BC000314_A1RepId = new int[1] ;
         BC000315_A286UserGUID = new string[] {""} ;
         BC000315_A1RepId = new int[1] ;
         BC000316_A1RepId = new int[1] ;
         BC000316_A2RoleId = new long[1] ;
         BC000317_A16SecPolId = new int[1] ;
         BC000317_A283SecPolGUID = new string[] {""} ;
         BC000317_A1028SecPolActSesPerUser = new short[1] ;
         BC000317_A23SecPolSesTimeOut = new short[1] ;
         BC000317_A909SecPolOauthTokenExpire = new int[1] ;
         BC000317_A1039SecPolOauthTokenMaxRenew = new short[1] ;
         BC000317_A1027SecPolOauthGrantExpire = new int[1] ;
         BC000317_A20SecPolPerChgPwd = new short[1] ;
         BC000317_A24SecPolMinLenPwd = new short[1] ;
         BC000317_A25SecPolAmoCharNumericPwd = new short[1] ;
         BC000317_A910SecPolAmoCharUpperCasePwd = new short[1] ;
         BC000317_A911SecPolAmoCharSpecialPwd = new short[1] ;
         BC000317_A26SecPolAmoHisPwd = new short[1] ;
         BC000317_A1034SecPolFrecMinChangePwd = new short[1] ;
         BC000317_A35SecPolName = new string[] {""} ;
         BC000317_n35SecPolName = new bool[] {false} ;
         BC000317_A846SecPolDsc = new string[] {""} ;
         BC000317_n846SecPolDsc = new bool[] {false} ;
         BC000317_A392SecPolCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000317_n392SecPolCreDate = new bool[] {false} ;
         BC000317_A393SecPolCreUser = new string[] {""} ;
         BC000317_n393SecPolCreUser = new bool[] {false} ;
         BC000317_A394SecPolUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000317_n394SecPolUpdDate = new bool[] {false} ;
         BC000317_A395SecPolUpdUser = new string[] {""} ;
         BC000317_n395SecPolUpdUser = new bool[] {false} ;
         BC000317_A1RepId = new int[1] ;
         Z691SecPolNameLng = "";
         A691SecPolNameLng = "";
         Z845SecPolDscLng = "";
         A845SecPolDscLng = "";
         Z690SecPolLngId = "";
         A690SecPolLngId = "";
         BC000318_A16SecPolId = new int[1] ;
         BC000318_A690SecPolLngId = new string[] {""} ;
         BC000318_A691SecPolNameLng = new string[] {""} ;
         BC000318_A845SecPolDscLng = new string[] {""} ;
         BC000318_n845SecPolDscLng = new bool[] {false} ;
         BC000318_A1RepId = new int[1] ;
         BC000319_A1RepId = new int[1] ;
         BC000319_A16SecPolId = new int[1] ;
         BC000319_A690SecPolLngId = new string[] {""} ;
         BC00035_A16SecPolId = new int[1] ;
         BC00035_A690SecPolLngId = new string[] {""} ;
         BC00035_A691SecPolNameLng = new string[] {""} ;
         BC00035_A845SecPolDscLng = new string[] {""} ;
         BC00035_n845SecPolDscLng = new bool[] {false} ;
         BC00035_A1RepId = new int[1] ;
         sMode129 = "";
         BC00034_A16SecPolId = new int[1] ;
         BC00034_A690SecPolLngId = new string[] {""} ;
         BC00034_A691SecPolNameLng = new string[] {""} ;
         BC00034_A845SecPolDscLng = new string[] {""} ;
         BC00034_n845SecPolDscLng = new bool[] {false} ;
         BC00034_A1RepId = new int[1] ;
         BC000323_A16SecPolId = new int[1] ;
         BC000323_A690SecPolLngId = new string[] {""} ;
         BC000323_A691SecPolNameLng = new string[] {""} ;
         BC000323_A845SecPolDscLng = new string[] {""} ;
         BC000323_n845SecPolDscLng = new bool[] {false} ;
         BC000323_A1RepId = new int[1] ;
         Z1081SecPolPropValue = "";
         A1081SecPolPropValue = "";
         Z1079SecPolPropId = "";
         A1079SecPolPropId = "";
         Z1080SecPolPropToken = "";
         A1080SecPolPropToken = "";
         BC000324_A16SecPolId = new int[1] ;
         BC000324_A1079SecPolPropId = new string[] {""} ;
         BC000324_A1080SecPolPropToken = new string[] {""} ;
         BC000324_A1081SecPolPropValue = new string[] {""} ;
         BC000324_A1RepId = new int[1] ;
         BC000325_A1RepId = new int[1] ;
         BC000325_A16SecPolId = new int[1] ;
         BC000325_A1079SecPolPropId = new string[] {""} ;
         BC000325_A1080SecPolPropToken = new string[] {""} ;
         BC00033_A16SecPolId = new int[1] ;
         BC00033_A1079SecPolPropId = new string[] {""} ;
         BC00033_A1080SecPolPropToken = new string[] {""} ;
         BC00033_A1081SecPolPropValue = new string[] {""} ;
         BC00033_A1RepId = new int[1] ;
         sMode184 = "";
         BC00032_A16SecPolId = new int[1] ;
         BC00032_A1079SecPolPropId = new string[] {""} ;
         BC00032_A1080SecPolPropToken = new string[] {""} ;
         BC00032_A1081SecPolPropValue = new string[] {""} ;
         BC00032_A1RepId = new int[1] ;
         BC000329_A16SecPolId = new int[1] ;
         BC000329_A1079SecPolPropId = new string[] {""} ;
         BC000329_A1080SecPolPropToken = new string[] {""} ;
         BC000329_A1081SecPolPropValue = new string[] {""} ;
         BC000329_A1RepId = new int[1] ;
         i394SecPolUpdDate = (DateTime)(DateTime.MinValue);
         i393SecPolCreUser = "";
         i392SecPolCreDate = (DateTime)(DateTime.MinValue);
         i283SecPolGUID = "";
         BackMsgLst = new GeneXus.Application.msglist( );
         LclMsgLst = new GeneXus.Application.msglist( );
         BC000330_A1RepId = new int[1] ;
         // The GAM provider is built with no result buffers.
         pr_gam = new DataStoreProvider(context, new securitypolicy_bc__gam(),
            new Object[][] {
            }
         );
         // The outer array lists buffers by cursor number: entry n serves pr_default.execute(n).
         // Example: entry 4 holds the BC00036 arrays that CheckOptimisticConcurrency0386 reads
         // after execute(4). Entries for cursors that only write or delete are empty.
         pr_default = new DataStoreProvider(context, new securitypolicy_bc__default(),
            new Object[][] {
                new Object[] {
               BC00032_A16SecPolId, BC00032_A1079SecPolPropId, BC00032_A1080SecPolPropToken, BC00032_A1081SecPolPropValue, BC00032_A1RepId
               }
               , new Object[] {
               BC00033_A16SecPolId, BC00033_A1079SecPolPropId, BC00033_A1080SecPolPropToken, BC00033_A1081SecPolPropValue, BC00033_A1RepId
               }
               , new Object[] {
               BC00034_A16SecPolId, BC00034_A690SecPolLngId, BC00034_A691SecPolNameLng, BC00034_A845SecPolDscLng, BC00034_n845SecPolDscLng, BC00034_A1RepId
               }
               , new Object[] {
               BC00035_A16SecPolId, BC00035_A690SecPolLngId, BC00035_A691SecPolNameLng, BC00035_A845SecPolDscLng, BC00035_n845SecPolDscLng, BC00035_A1RepId
               }
               , new Object[] {
               BC00036_A16SecPolId, BC00036_A283SecPolGUID, BC00036_A1028SecPolActSesPerUser, BC00036_A23SecPolSesTimeOut, BC00036_A909SecPolOauthTokenExpire, BC00036_A1039SecPolOauthTokenMaxRenew, BC00036_A1027SecPolOauthGrantExpire, BC00036_A20SecPolPerChgPwd, BC00036_A24SecPolMinLenPwd, BC00036_A25SecPolAmoCharNumericPwd,
               BC00036_A910SecPolAmoCharUpperCasePwd, BC00036_A911SecPolAmoCharSpecialPwd, BC00036_A26SecPolAmoHisPwd, BC00036_A1034SecPolFrecMinChangePwd, BC00036_A35SecPolName, BC00036_n35SecPolName, BC00036_A846SecPolDsc, BC00036_n846SecPolDsc, BC00036_A392SecPolCreDate, BC00036_n392SecPolCreDate,
               BC00036_A393SecPolCreUser, BC00036_n393SecPolCreUser, BC00036_A394SecPolUpdDate, BC00036_n394SecPolUpdDate, BC00036_A395SecPolUpdUser, BC00036_n395SecPolUpdUser, BC00036_A1RepId
               }
               , new Object[] {
               BC00037_A16SecPolId, BC00037_A283SecPolGUID, BC00037_A1028SecPolActSesPerUser, BC00037_A23SecPolSesTimeOut, BC00037_A909SecPolOauthTokenExpire, BC00037_A1039SecPolOauthTokenMaxRenew, BC00037_A1027SecPolOauthGrantExpire, BC00037_A20SecPolPerChgPwd, BC00037_A24SecPolMinLenPwd, BC00037_A25SecPolAmoCharNumericPwd,
               BC00037_A910SecPolAmoCharUpperCasePwd, BC00037_A911SecPolAmoCharSpecialPwd, BC00037_A26SecPolAmoHisPwd, BC00037_A1034SecPolFrecMinChangePwd, BC00037_A35SecPolName, BC00037_n35SecPolName, BC00037_A846SecPolDsc, BC00037_n846SecPolDsc, BC00037_A392SecPolCreDate, BC00037_n392SecPolCreDate,
               BC00037_A393SecPolCreUser, BC00037_n393SecPolCreUser, BC00037_A394SecPolUpdDate, BC00037_n394SecPolUpdDate, BC00037_A395SecPolUpdUser, BC00037_n395SecPolUpdUser, BC00037_A1RepId
               }
               , new Object[] {
               BC00038_A1RepId
               }
               , new Object[] {
               BC00039_A16SecPolId, BC00039_A283SecPolGUID, BC00039_A1028SecPolActSesPerUser, BC00039_A23SecPolSesTimeOut, BC00039_A909SecPolOauthTokenExpire, BC00039_A1039SecPolOauthTokenMaxRenew, BC00039_A1027SecPolOauthGrantExpire, BC00039_A20SecPolPerChgPwd, BC00039_A24SecPolMinLenPwd, BC00039_A25SecPolAmoCharNumericPwd,
               BC00039_A910SecPolAmoCharUpperCasePwd, BC00039_A911SecPolAmoCharSpecialPwd, BC00039_A26SecPolAmoHisPwd, BC00039_A1034SecPolFrecMinChangePwd, BC00039_A35SecPolName, BC00039_n35SecPolName, BC00039_A846SecPolDsc, BC00039_n846SecPolDsc, BC00039_A392SecPolCreDate, BC00039_n392SecPolCreDate,
               BC00039_A393SecPolCreUser, BC00039_n393SecPolCreUser, BC00039_A394SecPolUpdDate, BC00039_n394SecPolUpdDate, BC00039_A395SecPolUpdUser, BC00039_n395SecPolUpdUser, BC00039_A1RepId
               }
               , new Object[] {
               BC000310_A1RepId, BC000310_A16SecPolId
               }
               ,
               new Object[] {
               }
               ,
               new Object[] {
               }
               ,
               new Object[] {
               }
               , new Object[] {
               BC000314_A1RepId
               }
               , new Object[] {
               BC000315_A286UserGUID, BC000315_A1RepId
               }
               , new Object[] {
               BC000316_A1RepId, BC000316_A2RoleId
               }
               , new Object[] {
               BC000317_A16SecPolId, BC000317_A283SecPolGUID, BC000317_A1028SecPolActSesPerUser, BC000317_A23SecPolSesTimeOut, BC000317_A909SecPolOauthTokenExpire, BC000317_A1039SecPolOauthTokenMaxRenew, BC000317_A1027SecPolOauthGrantExpire, BC000317_A20SecPolPerChgPwd, BC000317_A24SecPolMinLenPwd, BC000317_A25SecPolAmoCharNumericPwd,
               BC000317_A910SecPolAmoCharUpperCasePwd, BC000317_A911SecPolAmoCharSpecialPwd, BC000317_A26SecPolAmoHisPwd, BC000317_A1034SecPolFrecMinChangePwd, BC000317_A35SecPolName, BC000317_n35SecPolName, BC000317_A846SecPolDsc, BC000317_n846SecPolDsc, BC000317_A392SecPolCreDate, BC000317_n392SecPolCreDate,
               BC000317_A393SecPolCreUser, BC000317_n393SecPolCreUser, BC000317_A394SecPolUpdDate, BC000317_n394SecPolUpdDate, BC000317_A395SecPolUpdUser, BC000317_n395SecPolUpdUser, BC000317_A1RepId
               }
               , new Object[] {
               BC000318_A16SecPolId, BC000318_A690SecPolLngId, BC000318_A691SecPolNameLng, BC000318_A845SecPolDscLng, BC000318_n845SecPolDscLng, BC000318_A1RepId
               }
               , new Object[] {
               BC000319_A1RepId, BC000319_A16SecPolId, BC000319_A690SecPolLngId
               }
               ,
               new Object[] {
               }
               ,
               new Object[] {
               }
               ,
               new Object[] {
               }
               , new Object[] {
               BC000323_A16SecPolId, BC000323_A690SecPolLngId, BC000323_A691SecPolNameLng, BC000323_A845SecPolDscLng, BC000323_n845SecPolDscLng, BC000323_A1RepId
               }
               , new Object[] {
               BC000324_A16SecPolId, BC000324_A1079SecPolPropId, BC000324_A1080SecPolPropToken, BC000324_A1081SecPolPropValue, BC000324_A1RepId
               }
               , new Object[] {
               BC000325_A1RepId, BC000325_A16SecPolId, BC000325_A1079SecPolPropId, BC000325_A1080SecPolPropToken
               }
               ,
               new Object[] {
               }
               ,
               new Object[] {
               }
               ,
               new Object[] {
               }
               , new Object[] {
               BC000329_A16SecPolId, BC000329_A1079SecPolPropId, BC000329_A1080SecPolPropToken, BC000329_A1081SecPolPropValue, BC000329_A1RepId
               }
               , new Object[] {
               BC000330_A1RepId
               }
            }
         );
         // Each setting gets the same default in Z, A and i; the i copies are what
         // StandaloneModalInsert restores.
         Z394SecPolUpdDate = DateTimeUtil.Now( context);
         n394SecPolUpdDate = false;
         A394SecPolUpdDate = DateTimeUtil.Now( context);
         n394SecPolUpdDate = false;
         i394SecPolUpdDate = DateTimeUtil.Now( context);
         n394SecPolUpdDate = false;
         Z1034SecPolFrecMinChangePwd = 0;
         A1034SecPolFrecMinChangePwd = 0;
         i1034SecPolFrecMinChangePwd = 0;
         Z1039SecPolOauthTokenMaxRenew = 0;
         A1039SecPolOauthTokenMaxRenew = 0;
         i1039SecPolOauthTokenMaxRenew = 0;
         Z26SecPolAmoHisPwd = 0;
         A26SecPolAmoHisPwd = 0;
         i26SecPolAmoHisPwd = 0;
         Z911SecPolAmoCharSpecialPwd = 0;
         A911SecPolAmoCharSpecialPwd = 0;
         i911SecPolAmoCharSpecialPwd = 0;
         Z910SecPolAmoCharUpperCasePwd = 0;
         A910SecPolAmoCharUpperCasePwd = 0;
         i910SecPolAmoCharUpperCasePwd = 0;
         Z25SecPolAmoCharNumericPwd = 0;
         A25SecPolAmoCharNumericPwd = 0;
         i25SecPolAmoCharNumericPwd = 0;
         Z24SecPolMinLenPwd = 3;
         A24SecPolMinLenPwd = 3;
         i24SecPolMinLenPwd = 3;
         Z20SecPolPerChgPwd = 0;
         A20SecPolPerChgPwd = 0;
         i20SecPolPerChgPwd = 0;
         Z1028SecPolActSesPerUser = 1;
         A1028SecPolActSesPerUser = 1;
         i1028SecPolActSesPerUser = 1;
         Z1027SecPolOauthGrantExpire = 0;
         A1027SecPolOauthGrantExpire = 0;
         i1027SecPolOauthGrantExpire = 0;
         Z909SecPolOauthTokenExpire = 0;
         A909SecPolOauthTokenExpire = 0;
         i909SecPolOauthTokenExpire = 0;
         Z23SecPolSesTimeOut = 0;
         A23SecPolSesTimeOut = 0;
         i23SecPolSesTimeOut = 0;
         // Three separate GUID calls fill the original, current and insert-default values.
         Z283SecPolGUID = new gamgenerateguid(context).executeUdp( );
         A283SecPolGUID = new gamgenerateguid(context).executeUdp( );
         i283SecPolGUID = new gamgenerateguid(context).executeUdp( );
         Z392SecPolCreDate = (DateTime)(DateTime.MinValue);
         n392SecPolCreDate = false;
         A392SecPolCreDate = (DateTime)(DateTime.MinValue);
         n392SecPolCreDate = false;
         i392SecPolCreDate = (DateTime)(DateTime.MinValue);
         n392SecPolCreDate = false;
         Z393SecPolCreUser = "";
         n393SecPolCreUser = false;
         A393SecPolCreUser = "";
         n393SecPolCreUser = false;
         i393SecPolCreUser = "";
         n393SecPolCreUser = false;
         // INITTRN and the start event run after the defaults, then standaloneNotModal clears
         // Gx_BScreen.
         INITTRN();
         /* Execute user event: E12032 */
         E12032 ();
         /* Execute Start event if defined. */
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Lets callers read or replace the context through the interface.
      /// </summary>
      IGxContext IGxSilentTrn.context
      {
         get {
            return context ;
         }
         set {
            context = value ;
         }
      }

      /// <summary>
      /// Position in the property collection during the loops; items are read from 1 and 0 means
      /// none read yet.
      /// </summary>
      private short nGXsfl_184_idx=1 ;
      /// <summary>
      /// Position in the language collection, used like nGXsfl_184_idx.
      /// </summary>
      private short nGXsfl_129_idx=1 ;
      /// <summary>
      /// Set to 1 by the public write calls and by a passing CONFIRM_030; Check resets it to 0.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// Error latch: 1 after any failed step. Later steps test it and skip; the public entry
      /// points reset it to 0.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      /// <summary>
      /// Modified flag of the current property item, read from and written back to the SDT.
      /// </summary>
      private short nIsMod_184 ;
      /// <summary>
      /// 1 when the last property lookup or scan found a row.
      /// </summary>
      private short RcdFound184 ;
      private short nIsMod_129 ;
      private short RcdFound129 ;
      private short GX_JID ;
      /// <summary>
      /// Originals (Z) and current values (A) of the parent fields; the concurrency check compares
      /// the Z values with the stored row.
      /// </summary>
      private short Z1028SecPolActSesPerUser ;
      private short A1028SecPolActSesPerUser ;
      private short Z23SecPolSesTimeOut ;
      private short A23SecPolSesTimeOut ;
      private short Z1039SecPolOauthTokenMaxRenew ;
      private short A1039SecPolOauthTokenMaxRenew ;
      private short Z20SecPolPerChgPwd ;
      private short A20SecPolPerChgPwd ;
      private short Z24SecPolMinLenPwd ;
      private short A24SecPolMinLenPwd ;
      private short Z25SecPolAmoCharNumericPwd ;
      private short A25SecPolAmoCharNumericPwd ;
      private short Z910SecPolAmoCharUpperCasePwd ;
      private short A910SecPolAmoCharUpperCasePwd ;
      private short Z911SecPolAmoCharSpecialPwd ;
      private short A911SecPolAmoCharSpecialPwd ;
      private short Z26SecPolAmoHisPwd ;
      private short A26SecPolAmoHisPwd ;
      private short Z1034SecPolFrecMinChangePwd ;
      private short A1034SecPolFrecMinChangePwd ;
      /// <summary>
      /// While 0, standaloneModal may apply insert defaults.
      /// </summary>
      private short Gx_BScreen ;
      /// <summary>
      /// 1 when the last parent lookup or scan found a row.
      /// </summary>
      private short RcdFound86 ;
      private short nIsDirty_86 ;
      private short nRcdExists_129 ;
      private short Gxremove129 ;
      private short nRcdExists_184 ;
      private short Gxremove184 ;
      private short nIsDirty_129 ;
      private short nIsDirty_184 ;
      /// <summary>
      /// Insert defaults set in initialize and restored by StandaloneModalInsert.
      /// </summary>
      private short i1034SecPolFrecMinChangePwd ;
      private short i1039SecPolOauthTokenMaxRenew ;
      private short i23SecPolSesTimeOut ;
      private short i1028SecPolActSesPerUser ;
      private short i20SecPolPerChgPwd ;
      private short i24SecPolMinLenPwd ;
      private short i25SecPolAmoCharNumericPwd ;
      private short i910SecPolAmoCharUpperCasePwd ;
      private short i911SecPolAmoCharSpecialPwd ;
      private short i26SecPolAmoHisPwd ;
      /// <summary>
      /// Set to 1 by EndLevel0386 after a completed transaction, cleared by AfterTrn.
      /// </summary>
      private int trnEnded ;
      private int Z1RepId ;
      private int A1RepId ;
      private int Z16SecPolId ;
      private int A16SecPolId ;
      private int Z909SecPolOauthTokenExpire ;
      private int A909SecPolOauthTokenExpire ;
      private int Z1027SecPolOauthGrantExpire ;
      private int A1027SecPolOauthGrantExpire ;
      private int i909SecPolOauthTokenExpire ;
      private int i1027SecPolOauthGrantExpire ;
      private long GXt_int2 ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// Current mode: INS, UPD, DLT, DSP or empty; child rows load their own mode into it.
      /// </summary>
      private string Gx_mode ;
      /// <summary>
      /// Holds the parent mode while child loops or loads change Gx_mode.
      /// </summary>
      private string sMode86 ;
      private string Z283SecPolGUID ;
      private string A283SecPolGUID ;
      private string Z35SecPolName ;
      private string A35SecPolName ;
      private string Z846SecPolDsc ;
      private string A846SecPolDsc ;
      private string AV15UserGUIDLoged ;
      /// <summary>
      /// Shared temporary for out parameters of the GUID procedures.
      /// </summary>
      private string GXt_char1 ;
      private string Z691SecPolNameLng ;
      private string A691SecPolNameLng ;
      private string Z845SecPolDscLng ;
      private string A845SecPolDscLng ;
      private string Z690SecPolLngId ;
      private string A690SecPolLngId ;
      private string sMode129 ;
      private string Z1079SecPolPropId ;
      private string A1079SecPolPropId ;
      private string Z1080SecPolPropToken ;
      private string A1080SecPolPropToken ;
      private string sMode184 ;
      private string i283SecPolGUID ;
      private DateTime Z392SecPolCreDate ;
      private DateTime A392SecPolCreDate ;
      private DateTime Z394SecPolUpdDate ;
      private DateTime A394SecPolUpdDate ;
      private DateTime AV14Now ;
      private DateTime i394SecPolUpdDate ;
      private DateTime i392SecPolCreDate ;
      /// <summary>
      /// Null flags: true sends null for the column; they are passed with the values to the insert
      /// and update cursors.
      /// </summary>
      private bool n394SecPolUpdDate ;
      private bool n393SecPolCreUser ;
      private bool n392SecPolCreDate ;
      private bool n35SecPolName ;
      private bool n846SecPolDsc ;
      private bool n395SecPolUpdUser ;
      private bool Gx_longc ;
      private bool n845SecPolDscLng ;
      private bool mustCommit ;
      private string Z393SecPolCreUser ;
      private string A393SecPolCreUser ;
      private string Z395SecPolUpdUser ;
      private string A395SecPolUpdUser ;
      private string Z1081SecPolPropValue ;
      private string A1081SecPolPropValue ;
      private string i393SecPolCreUser ;
      /// <summary>
      /// The SDT bound by SetSDT; every public call reads it and writes it back.
      /// </summary>
      private SdtSecurityPolicy bcSecurityPolicy ;
      private IGxDataStore dsGAM ;
      /// <summary>
      /// Used to mark tables changed for the smart cache after each write.
      /// </summary>
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Cursor provider for the default data store, built in initialize.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Result buffers of the full-row read by key used by Load0386.
      /// </summary>
      private int[] BC00039_A16SecPolId ;
      private string[] BC00039_A283SecPolGUID ;
      private short[] BC00039_A1028SecPolActSesPerUser ;
      private short[] BC00039_A23SecPolSesTimeOut ;
      private int[] BC00039_A909SecPolOauthTokenExpire ;
      private short[] BC00039_A1039SecPolOauthTokenMaxRenew ;
      private int[] BC00039_A1027SecPolOauthGrantExpire ;
      private short[] BC00039_A20SecPolPerChgPwd ;
      private short[] BC00039_A24SecPolMinLenPwd ;
      private short[] BC00039_A25SecPolAmoCharNumericPwd ;
      private short[] BC00039_A910SecPolAmoCharUpperCasePwd ;
      private short[] BC00039_A911SecPolAmoCharSpecialPwd ;
      private short[] BC00039_A26SecPolAmoHisPwd ;
      private short[] BC00039_A1034SecPolFrecMinChangePwd ;
      private string[] BC00039_A35SecPolName ;
      private bool[] BC00039_n35SecPolName ;
      private string[] BC00039_A846SecPolDsc ;
      private bool[] BC00039_n846SecPolDsc ;
      private DateTime[] BC00039_A392SecPolCreDate ;
      private bool[] BC00039_n392SecPolCreDate ;
      private string[] BC00039_A393SecPolCreUser ;
      private bool[] BC00039_n393SecPolCreUser ;
      private DateTime[] BC00039_A394SecPolUpdDate ;
      private bool[] BC00039_n394SecPolUpdDate ;
      private string[] BC00039_A395SecPolUpdUser ;
      private bool[] BC00039_n395SecPolUpdUser ;
      private int[] BC00039_A1RepId ;
      private int[] BC00038_A1RepId ;
      private bool[] BC00037_n35SecPolName ;
      private int[] BC000310_A1RepId ;
      private int[] BC000310_A16SecPolId ;
      private int[] BC00037_A16SecPolId ;
      private string[] BC00037_A283SecPolGUID ;
      private short[] BC00037_A1028SecPolActSesPerUser ;
      private short[] BC00037_A23SecPolSesTimeOut ;
      private int[] BC00037_A909SecPolOauthTokenExpire ;
      private short[] BC00037_A1039SecPolOauthTokenMaxRenew ;
      private int[] BC00037_A1027SecPolOauthGrantExpire ;
      private short[] BC00037_A20SecPolPerChgPwd ;
      private short[] BC00037_A24SecPolMinLenPwd ;
      private short[] BC00037_A25SecPolAmoCharNumericPwd ;
      private short[] BC00037_A910SecPolAmoCharUpperCasePwd ;
      private short[] BC00037_A911SecPolAmoCharSpecialPwd ;
      private short[] BC00037_A26SecPolAmoHisPwd ;
      private short[] BC00037_A1034SecPolFrecMinChangePwd ;
      private string[] BC00037_A35SecPolName ;
      private string[] BC00037_A846SecPolDsc ;
      private bool[] BC00037_n846SecPolDsc ;
      private DateTime[] BC00037_A392SecPolCreDate ;
      private bool[] BC00037_n392SecPolCreDate ;
      private string[] BC00037_A393SecPolCreUser ;
      private bool[] BC00037_n393SecPolCreUser ;
      private DateTime[] BC00037_A394SecPolUpdDate ;
      private bool[] BC00037_n394SecPolUpdDate ;
      private string[] BC00037_A395SecPolUpdUser ;
      private bool[] BC00037_n395SecPolUpdUser ;
      private int[] BC00037_A1RepId ;
      private int[] BC00036_A16SecPolId ;
      private string[] BC00036_A283SecPolGUID ;
      private short[] BC00036_A1028SecPolActSesPerUser ;
      private short[] BC00036_A23SecPolSesTimeOut ;
      private int[] BC00036_A909SecPolOauthTokenExpire ;
      private short[] BC00036_A1039SecPolOauthTokenMaxRenew ;
      private int[] BC00036_A1027SecPolOauthGrantExpire ;
      private short[] BC00036_A20SecPolPerChgPwd ;
      private short[] BC00036_A24SecPolMinLenPwd ;
      private short[] BC00036_A25SecPolAmoCharNumericPwd ;
      private short[] BC00036_A910SecPolAmoCharUpperCasePwd ;
      private short[] BC00036_A911SecPolAmoCharSpecialPwd ;
      private short[] BC00036_A26SecPolAmoHisPwd ;
      private short[] BC00036_A1034SecPolFrecMinChangePwd ;
      private string[] BC00036_A35SecPolName ;
      private bool[] BC00036_n35SecPolName ;
      private string[] BC00036_A846SecPolDsc ;
      private bool[] BC00036_n846SecPolDsc ;
      private DateTime[] BC00036_A392SecPolCreDate ;
      private bool[] BC00036_n392SecPolCreDate ;
      private string[] BC00036_A393SecPolCreUser ;
      private bool[] BC00036_n393SecPolCreUser ;
      private DateTime[] BC00036_A394SecPolUpdDate ;
      private bool[] BC00036_n394SecPolUpdDate ;
      private string[] BC00036_A395SecPolUpdUser ;
      private bool[] BC00036_n395SecPolUpdUser ;
      private int[] BC00036_A1RepId ;
      private int[] BC000314_A1RepId ;
      private string[] BC000315_A286UserGUID ;
      private int[] BC000315_A1RepId ;
      private int[] BC000316_A1RepId ;
      private long[] BC000316_A2RoleId ;
      private int[] BC000317_A16SecPolId ;
      private string[] BC000317_A283SecPolGUID ;
      private short[] BC000317_A1028SecPolActSesPerUser ;
      private short[] BC000317_A23SecPolSesTimeOut ;
      private int[] BC000317_A909SecPolOauthTokenExpire ;
      private short[] BC000317_A1039SecPolOauthTokenMaxRenew ;
      private int[] BC000317_A1027SecPolOauthGrantExpire ;
      private short[] BC000317_A20SecPolPerChgPwd ;
      private short[] BC000317_A24SecPolMinLenPwd ;
      private short[] BC000317_A25SecPolAmoCharNumericPwd ;
      private short[] BC000317_A910SecPolAmoCharUpperCasePwd ;
      private short[] BC000317_A911SecPolAmoCharSpecialPwd ;
      private short[] BC000317_A26SecPolAmoHisPwd ;
      private short[] BC000317_A1034SecPolFrecMinChangePwd ;
      private string[] BC000317_A35SecPolName ;
      private bool[] BC000317_n35SecPolName ;
      private string[] BC000317_A846SecPolDsc ;
      private bool[] BC000317_n846SecPolDsc ;
      private DateTime[] BC000317_A392SecPolCreDate ;
      private bool[] BC000317_n392SecPolCreDate ;
      private string[] BC000317_A393SecPolCreUser ;
      private bool[] BC000317_n393SecPolCreUser ;
      private DateTime[] BC000317_A394SecPolUpdDate ;
      private bool[] BC000317_n394SecPolUpdDate ;
      private string[] BC000317_A395SecPolUpdUser ;
      private bool[] BC000317_n395SecPolUpdUser ;
      private int[] BC000317_A1RepId ;
      private int[] BC000318_A16SecPolId ;
      private string[] BC000318_A690SecPolLngId ;
      private string[] BC000318_A691SecPolNameLng ;
      private string[] BC000318_A845SecPolDscLng ;
      private bool[] BC000318_n845SecPolDscLng ;
      private int[] BC000318_A1RepId ;
      private int[] BC000319_A1RepId ;
      private int[] BC000319_A16SecPolId ;
      private string[] BC000319_A690SecPolLngId ;
      private int[] BC00035_A16SecPolId ;
      private string[] BC00035_A690SecPolLngId ;
      private string[] BC00035_A691SecPolNameLng ;
      private string[] BC00035_A845SecPolDscLng ;
      private bool[] BC00035_n845SecPolDscLng ;
      private int[] BC00035_A1RepId ;
      private int[] BC00034_A16SecPolId ;
      private string[] BC00034_A690SecPolLngId ;
      private string[] BC00034_A691SecPolNameLng ;
      private string[] BC00034_A845SecPolDscLng ;
      private bool[] BC00034_n845SecPolDscLng ;
      private int[] BC00034_A1RepId ;
      private int[] BC000323_A16SecPolId ;
      private string[] BC000323_A690SecPolLngId ;
      private string[] BC000323_A691SecPolNameLng ;
      private string[] BC000323_A845SecPolDscLng ;
      private bool[] BC000323_n845SecPolDscLng ;
      private int[] BC000323_A1RepId ;
      private int[] BC000324_A16SecPolId ;
      private string[] BC000324_A1079SecPolPropId ;
      private string[] BC000324_A1080SecPolPropToken ;
      private string[] BC000324_A1081SecPolPropValue ;
      private int[] BC000324_A1RepId ;
      private int[] BC000325_A1RepId ;
      private int[] BC000325_A16SecPolId ;
      private string[] BC000325_A1079SecPolPropId ;
      private string[] BC000325_A1080SecPolPropToken ;
      private int[] BC00033_A16SecPolId ;
      private string[] BC00033_A1079SecPolPropId ;
      private string[] BC00033_A1080SecPolPropToken ;
      private string[] BC00033_A1081SecPolPropValue ;
      private int[] BC00033_A1RepId ;
      private int[] BC00032_A16SecPolId ;
      private string[] BC00032_A1079SecPolPropId ;
      private string[] BC00032_A1080SecPolPropToken ;
      private string[] BC00032_A1081SecPolPropValue ;
      private int[] BC00032_A1RepId ;
      private int[] BC000329_A16SecPolId ;
      private string[] BC000329_A1079SecPolPropId ;
      private string[] BC000329_A1080SecPolPropToken ;
      private string[] BC000329_A1081SecPolPropValue ;
      private int[] BC000329_A1RepId ;
      /// <summary>
      /// BackMsgLst holds the caller's message list during a public call; LclMsgLst collects this
      /// call's messages.
      /// </summary>
      private GeneXus.Application.msglist BackMsgLst ;
      private GeneXus.Application.msglist LclMsgLst ;
      private int[] BC000330_A1RepId ;
      /// <summary>
      /// Provider for the GAM data store, built in initialize without result buffers.
      /// </summary>
      private IDataStoreProvider pr_gam ;
   }

}
