/*
 * Runs a screenless load, check and save cycle for one authentication-type record keyed by
 * repository id and name, together with its per-language rows (the Lng collection) and its
 * property rows (the Prop collection). The public methods swap in a local message list, copy the
 * bound SdtAuthenticationType into A-prefixed working fields, run a pipeline of validation,
 * concurrency check and database write, then copy the fields back into the object. Z-prefixed
 * fields hold the values last read, and the concurrency checks compare them with the stored row.
 * Gx_mode and AnyError are shared by all methods; they pick each branch and stop later steps after
 * the first error.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.SessionState;
using System.Xml.Serialization;
using System.Web;
using System.Data.SqlTypes;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Security.API;
using GeneXus.WebControls;
using GeneXus.Security;
using GeneXus.Web.Security;
using GeneXus.Web.Notifications;
namespace GeneXus.Security.API {
   /// <summary>
   /// Works on one record at a time through shared fields. The bound object (bcAuthenticationType),
   /// the working A fields, the original Z fields, the mode string and the error flag are read and
   /// written by the methods below rather than passed between them as arguments. Because of this,
   /// the order of calls decides what each method sees.
   /// </summary>
   public class authenticationtype_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Standalone construction: builds its own context and loads its data stores. It sets IsMain
      /// so that cleanup later closes the connections this context opened. The theme is set only on
      /// this path.
      /// </summary>
      public authenticationtype_bc( )
      {
         context = (IGxContext)new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested construction: shares the caller's context and its data stores, and clears IsMain so
      /// that cleanup leaves the caller's connections open.
      /// </summary>
      public authenticationtype_bc( IGxContext context )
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
      /// Turns the bound object into a new-record template. It reads the object into the fields,
      /// resets Gx_BScreen so defaults may apply, blanks every non-key field, fills the audit
      /// defaults in standaloneModal, and writes the result back. Those defaults depend on the mode
      /// read from the object. Gx_mode becomes INS only after AddRow0X73 has written the object, so
      /// the object keeps the mode it already had.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0X73( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0X73( ) ;
         standaloneModal( ) ;
         AddRow0X73( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// Finishes a transaction that EndLevel0X73 marked as ended by setting trnEnded to 1. It
      /// posts the success message stored by the write step and refreshes the defaults. After an
      /// insert it also records the new key as the Z originals.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( endTrnMsgTxt)) ) )
            {
               context.GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
            }
            // Reset first, so a later call that follows no new save only clears the message text.
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            // After an insert, the new key becomes the Z original and the mode switches to UPD in
            // both the field and the bound object. Saving the same object again therefore updates
            // the row instead of trying to insert it twice.
            if ( IsIns( ) )
            {
               Z1RepId = A1RepId;
               Z344AutTypeName = A344AutTypeName;
               SetMode( "UPD") ;
            }
         }
         // Cleared on every call, whether or not a transaction ended.
         endTrnMsgTxt = "";
      }

      public override string ToString( )
      {
         return "" ;
      }

      public GxContentInfo GetContentInfo( )
      {
         return null;
      }

      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// Validation-only pass used by Check through insert_Check, with no database writes. The
      /// header runs delete controls in DLT mode; in other modes it runs the extended-table checks
      /// followed by ZM0X73(13). Then the Lng rows are validated, then the Prop rows. IsConfirmed
      /// becomes 1 only when all three passes leave AnyError at 0.
      /// </summary>
      protected void CONFIRM_0X0( )
      {
         BeforeValidate0X73( ) ;
         if ( AnyError == 0 )
         {
            if ( IsDlt( ) )
            {
               OnDeleteControls0X73( ) ;
            }
            else
            {
               CheckExtendedTable0X73( ) ;
               if ( AnyError == 0 )
               {
                  ZM0X73( 13) ;
               }
               // Runs whether or not the extended checks raised an error, so the repository lookup
               // cursor is closed before the children are examined.
               CloseExtendedTableCursors0X73( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            // The child passes overwrite Gx_mode row by row. The header mode is therefore kept in
            // sMode73 and restored on both the success path and the failure path.
            sMode73 = Gx_mode;
            CONFIRM_0X151( ) ;
            if ( AnyError == 0 )
            {
               CONFIRM_0X152( ) ;
               if ( AnyError == 0 )
               {
                  Gx_mode = sMode73;
                  IsConfirmed = 1;
               }
            }
            Gx_mode = sMode73;
         }
      }

      /// <summary>
      /// Validates every Prop row against the database without writing. ReadRow0X152 increments
      /// nGXsfl_152_idx before reading, so starting from 0 the loop reads Item(1) up to
      /// Item(Count). For example, with two rows it reads Item(1) and Item(2) and stops once the
      /// index reaches 2. Each visited row is written back with its resulting mode.
      /// </summary>
      protected void CONFIRM_0X152( )
      {
         nGXsfl_152_idx = 0;
         while ( nGXsfl_152_idx < bcAuthenticationType.gxTpr_Prop.Count )
         {
            ReadRow0X152( ) ;
            // A row whose own mode is blank takes INS or UPD from the current value of
            // RcdFound152.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound152 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            // New rows never marked modified are skipped entirely. Every other row is looked up by
            // its four-part key (RepId, AutTypeName, AutTypePropId, AutTypePropToken) before being
            // judged.
            if ( ( ! IsIns( ) || ( nIsMod_152 != 0 ) ) )
            {
               GetKey0X152( ) ;
               // An insert must not collide with a stored row. If GetKey0X152 finds one, the
               // DuplicatePrimaryKey message is added instead of validating the row.
               if ( IsIns( ) && ! IsDlt( ) )
               {
                  if ( RcdFound152 == 0 )
                  {
                     Gx_mode = "INS";
                     BeforeValidate0X152( ) ;
                     if ( AnyError == 0 )
                     {
                        CheckExtendedTable0X152( ) ;
                        if ( AnyError == 0 )
                        {
                        }
                        CloseExtendedTableCursors0X152( ) ;
                        if ( AnyError == 0 )
                        {
                           IsConfirmed = 1;
                        }
                     }
                  }
                  else
                  {
                     context.GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
               }
               else
               {
                  // A non-insert row must still exist in the database. A missing row is an error
                  // unless the row was being deleted anyway.
                  if ( RcdFound152 != 0 )
                  {
                     if ( IsDlt( ) )
                     {
                        // For a delete, the stored row is reloaded through getByPrimaryKey0X152
                        // and Load0X152 so that the delete controls run against the stored values,
                        // not the edited ones.
                        Gx_mode = "DLT";
                        getByPrimaryKey0X152( ) ;
                        Load0X152( ) ;
                        BeforeValidate0X152( ) ;
                        if ( AnyError == 0 )
                        {
                           OnDeleteControls0X152( ) ;
                        }
                     }
                     else
                     {
                        // A stored row that was not modified skips validation and only has its
                        // values written back.
                        if ( nIsMod_152 != 0 )
                        {
                           Gx_mode = "UPD";
                           BeforeValidate0X152( ) ;
                           if ( AnyError == 0 )
                           {
                              CheckExtendedTable0X152( ) ;
                              if ( AnyError == 0 )
                              {
                              }
                              CloseExtendedTableCursors0X152( ) ;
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
                     if ( ! IsDlt( ) )
                     {
                        context.GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               // Writes the row's fields and mode back into the same collection item, so the
               // caller's object shows what was validated.
               VarsToRow152( ((SdtAuthenticationType_Property)bcAuthenticationType.gxTpr_Prop.Item(nGXsfl_152_idx))) ;
            }
         }
      }

      /// <summary>
      /// Validates each Lng row the same way CONFIRM_0X152 does for Prop rows. Here the key is
      /// RepId, AutTypeName and AutTypeLngId, and the collection is walked from Item(1) by
      /// ReadRow0X151.
      /// </summary>
      protected void CONFIRM_0X151( )
      {
         nGXsfl_151_idx = 0;
         while ( nGXsfl_151_idx < bcAuthenticationType.gxTpr_Lng.Count )
         {
            ReadRow0X151( ) ;
            if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound151 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            // New rows never marked modified are skipped. Everything else is checked by
            // GetKey0X151, so the branch below depends on whether the row is stored.
            if ( ( ! IsIns( ) || ( nIsMod_151 != 0 ) ) )
            {
               GetKey0X151( ) ;
               if ( IsIns( ) && ! IsDlt( ) )
               {
                  if ( RcdFound151 == 0 )
                  {
                     Gx_mode = "INS";
                     BeforeValidate0X151( ) ;
                     if ( AnyError == 0 )
                     {
                        CheckExtendedTable0X151( ) ;
                        if ( AnyError == 0 )
                        {
                        }
                        CloseExtendedTableCursors0X151( ) ;
                        if ( AnyError == 0 )
                        {
                           IsConfirmed = 1;
                        }
                     }
                  }
                  else
                  {
                     context.GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
               }
               else
               {
                  // For stored rows, DLT reloads the row so the delete controls see its stored
                  // values. A modified UPD row is validated; an unmodified one is only written
                  // back.
                  if ( RcdFound151 != 0 )
                  {
                     if ( IsDlt( ) )
                     {
                        Gx_mode = "DLT";
                        getByPrimaryKey0X151( ) ;
                        Load0X151( ) ;
                        BeforeValidate0X151( ) ;
                        if ( AnyError == 0 )
                        {
                           OnDeleteControls0X151( ) ;
                        }
                     }
                     else
                     {
                        if ( nIsMod_151 != 0 )
                        {
                           Gx_mode = "UPD";
                           BeforeValidate0X151( ) ;
                           if ( AnyError == 0 )
                           {
                              CheckExtendedTable0X151( ) ;
                              if ( AnyError == 0 )
                              {
                              }
                              CloseExtendedTableCursors0X151( ) ;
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
                     // A non-insert row that is not stored is reported with GXM_recdeleted, unless
                     // the row was being deleted anyway.
                     if ( ! IsDlt( ) )
                     {
                        context.GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               VarsToRow151( ((SdtAuthenticationType_Language)bcAuthenticationType.gxTpr_Lng.Item(nGXsfl_151_idx))) ;
            }
         }
      }

      /// <summary>
      /// Clears returnInSub. initialize calls it once, after the defaults are set.
      /// </summary>
      protected void E110X2( )
      {
         returnInSub = false;
      }

      /// <summary>
      /// Copies current A values into the Z originals, choosing the set by GX_JID. A value of 12 or
      /// 0 copies the non-key columns; -12 copies every column, including both key parts; 13 copies
      /// nothing. getByPrimaryKey passes 12 before overwriting the fields, Load0X73, Load and
      /// LoadKey pass -12 after reading, and Insert0X73 passes 0.
      /// </summary>
      protected void ZM0X73( short GX_JID )
      {
         if ( ( GX_JID == 12 ) || ( GX_JID == 0 ) )
         {
            Z340AutTypeType = A340AutTypeType;
            Z272AutTypeFunc = A272AutTypeFunc;
            Z357AutTypeIsEna = A357AutTypeIsEna;
            Z356AutTypeDsc = A356AutTypeDsc;
            Z388AutTypeCreDate = A388AutTypeCreDate;
            Z389AutTypeCreUser = A389AutTypeCreUser;
            Z390AutTypeUpdDate = A390AutTypeUpdDate;
            Z391AutTypeUpdUser = A391AutTypeUpdUser;
         }
         if ( ( GX_JID == 13 ) || ( GX_JID == 0 ) )
         {
         }
         if ( GX_JID == -12 )
         {
            Z344AutTypeName = A344AutTypeName;
            Z340AutTypeType = A340AutTypeType;
            Z272AutTypeFunc = A272AutTypeFunc;
            Z357AutTypeIsEna = A357AutTypeIsEna;
            Z356AutTypeDsc = A356AutTypeDsc;
            Z388AutTypeCreDate = A388AutTypeCreDate;
            Z389AutTypeCreUser = A389AutTypeCreUser;
            Z390AutTypeUpdDate = A390AutTypeUpdDate;
            Z391AutTypeUpdUser = A391AutTypeUpdUser;
            Z1RepId = A1RepId;
         }
      }

      /// <summary>
      /// Sets Gx_BScreen to 0, which standaloneModal requires before it fills any insert default.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Fills header defaults. Outside DSP mode it captures the current time into AV13Now and the
      /// logged-in user GUID into AV14UserGUIDLoged. In INS mode with Gx_BScreen at 0, each audit
      /// field is filled only while it still holds its empty value: MinValue for dates, a blank
      /// string for the user, or false for the enabled flag. For example, an insert with
      /// AutTypeCreDate left at MinValue gets AV13Now, while a date supplied by the caller is kept.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( ! IsDsp( ) )
         {
            AV13Now = DateTimeUtil.Now( context);
         }
         if ( ! IsDsp( ) )
         {
            GXt_char1 = AV14UserGUIDLoged;
            // The procedure returns the GUID through an out parameter, so the value lands in
            // GXt_char1 first. It is then copied to AV14UserGUIDLoged, which the creation-user
            // default and AfterConfirm0X73 both use.
            new getuserguidloged(context ).execute( out  GXt_char1) ;
            AV14UserGUIDLoged = GXt_char1;
         }
         if ( IsIns( )  && ( DateTime.MinValue == A390AutTypeUpdDate ) && ( Gx_BScreen == 0 ) )
         {
            A390AutTypeUpdDate = DateTimeUtil.Now( context);
         }
         // A false AutTypeIsEna counts as unset here. An insert through Insert0X73, which reaches
         // this code via CheckExtendedTable0X73 with Gx_BScreen at 0, therefore stores the flag as
         // true.
         if ( IsIns( )  && ( ! A357AutTypeIsEna ) && ( Gx_BScreen == 0 ) )
         {
            A357AutTypeIsEna = true;
         }
         if ( IsIns( )  && ( String.IsNullOrEmpty(StringUtil.RTrim( A389AutTypeCreUser)) ) && ( Gx_BScreen == 0 ) )
         {
            A389AutTypeCreUser = AV14UserGUIDLoged;
         }
         // The creation date uses the AV13Now captured above. The update-date default takes its
         // own DateTimeUtil.Now reading, so the two values can differ slightly.
         if ( IsIns( )  && ( DateTime.MinValue == A388AutTypeCreDate ) && ( Gx_BScreen == 0 ) )
         {
            A388AutTypeCreDate = AV13Now;
         }
      }

      /// <summary>
      /// Reads the stored header through cursor 7 by the full key and copies its non-key columns
      /// into the fields. On a miss, RcdFound73 and the fields keep whatever values they held
      /// before.
      /// </summary>
      protected void Load0X73( )
      {
         pr_default.execute(7, new Object[] {A1RepId, A344AutTypeName});
         if ( (pr_default.getStatus(7) != 101) )
         {
            RcdFound73 = 1;
            A340AutTypeType = BC000X9_A340AutTypeType[0];
            A272AutTypeFunc = BC000X9_A272AutTypeFunc[0];
            A357AutTypeIsEna = BC000X9_A357AutTypeIsEna[0];
            A356AutTypeDsc = BC000X9_A356AutTypeDsc[0];
            n356AutTypeDsc = BC000X9_n356AutTypeDsc[0];
            A388AutTypeCreDate = BC000X9_A388AutTypeCreDate[0];
            A389AutTypeCreUser = BC000X9_A389AutTypeCreUser[0];
            A390AutTypeUpdDate = BC000X9_A390AutTypeUpdDate[0];
            A391AutTypeUpdUser = BC000X9_A391AutTypeUpdUser[0];
            // ZM0X73(-12) aligns every Z original, keys included, with the row just read.
            ZM0X73( -12) ;
         }
         pr_default.close(7);
         OnLoadActions0X73( ) ;
      }

      protected void OnLoadActions0X73( )
      {
      }

      /// <summary>
      /// Checks the header before a write. It reapplies the defaults, requires the RepId to exist
      /// in the repository lookup (cursor 6), requires a non-blank name, and limits AutTypeType to
      /// the fourteen listed values and AutTypeFunc to two. Each failure adds a message and sets
      /// AnyError, but checking continues, so one call can report several problems.
      /// </summary>
      protected void CheckExtendedTable0X73( )
      {
         nIsDirty_73 = 0;
         standaloneModal( ) ;
         pr_default.execute(6, new Object[] {A1RepId});
         // A status of 101 from cursor 6 means the repository lookup found nothing. It is reported
         // as ForeignKeyNotFound and attached to the REPID field.
         if ( (pr_default.getStatus(6) == 101) )
         {
            context.GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         pr_default.close(6);
         // A blank or whitespace-only name is rejected with a message taken from the error-message
         // domain.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A344AutTypeName)) || ( (BC000X7_n344AutTypeName[0]) ) )
         {
            context.GX_msglist.addItem(GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(241)), 1, "");
            AnyError = 1;
         }
         // Exact comparison against each allowed type string. A value outside the list, for
         // example "Ldap", raises OutOfRange for Authentication Type.
         if ( ( StringUtil.StrCmp(A340AutTypeType, "APIkey") != 0 ) && ( StringUtil.StrCmp(A340AutTypeType, "AppleID") != 0 ) && ( StringUtil.StrCmp(A340AutTypeType, "Custom") != 0 ) && ( StringUtil.StrCmp(A340AutTypeType, "ExternalWebService") != 0 ) && ( StringUtil.StrCmp(A340AutTypeType, "Facebook") != 0 ) && ( StringUtil.StrCmp(A340AutTypeType, "GAMLocal") != 0 ) && ( StringUtil.StrCmp(A340AutTypeType, "GAMRemote") != 0 ) && ( StringUtil.StrCmp(A340AutTypeType, "GAMRemoteRest") != 0 ) && ( StringUtil.StrCmp(A340AutTypeType, "Google") != 0 ) && ( StringUtil.StrCmp(A340AutTypeType, "Oauth20") != 0 ) && ( StringUtil.StrCmp(A340AutTypeType, "OTP") != 0 ) && ( StringUtil.StrCmp(A340AutTypeType, "Saml20") != 0 ) && ( StringUtil.StrCmp(A340AutTypeType, "Twitter") != 0 ) && ( StringUtil.StrCmp(A340AutTypeType, "WeChat") != 0 ) )
         {
            context.GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "Authentication Type", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
            AnyError = 1;
         }
         // The function must be one of the two listed strings; anything else raises OutOfRange for
         // Authentication Function.
         if ( ( StringUtil.StrCmp(A272AutTypeFunc, "AuthenticationAndRoles") != 0 ) && ( StringUtil.StrCmp(A272AutTypeFunc, "OnlyAuthentication") != 0 ) )
         {
            context.GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "Authentication Function", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
            AnyError = 1;
         }
      }

      /// <summary>
      /// Closes the repository lookup cursor. Callers invoke this after their checks even when an
      /// earlier step failed.
      /// </summary>
      protected void CloseExtendedTableCursors0X73( )
      {
         pr_default.close(6);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Existence test only: cursor 8 sets RcdFound73 to 1 or 0 and loads no columns. SaveImpl and
      /// Check use it to decide between insert, update and delete.
      /// </summary>
      protected void GetKey0X73( )
      {
         pr_default.execute(8, new Object[] {A1RepId, A344AutTypeName});
         if ( (pr_default.getStatus(8) != 101) )
         {
            RcdFound73 = 1;
         }
         else
         {
            RcdFound73 = 0;
         }
         pr_default.close(8);
      }

      /// <summary>
      /// Reads the header by key through cursor 5. On a hit, ZM0X73(12) first copies the current
      /// values into the Z originals. The fields are then overwritten from the row, and Load0X73
      /// runs so that ZM0X73(-12) makes the Z originals match the stored row. On a miss, the
      /// non-key fields are blanked. sMode73 is also used by CONFIRM_0X0, ProcessLevel0X73 and
      /// delete to save their modes, so calling this inside one of those save-and-restore windows
      /// would overwrite their saved value.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         pr_default.execute(5, new Object[] {A1RepId, A344AutTypeName});
         if ( (pr_default.getStatus(5) != 101) )
         {
            ZM0X73( 12) ;
            RcdFound73 = 1;
            A344AutTypeName = BC000X7_A344AutTypeName[0];
            A340AutTypeType = BC000X7_A340AutTypeType[0];
            A272AutTypeFunc = BC000X7_A272AutTypeFunc[0];
            A357AutTypeIsEna = BC000X7_A357AutTypeIsEna[0];
            A356AutTypeDsc = BC000X7_A356AutTypeDsc[0];
            n356AutTypeDsc = BC000X7_n356AutTypeDsc[0];
            A388AutTypeCreDate = BC000X7_A388AutTypeCreDate[0];
            A389AutTypeCreUser = BC000X7_A389AutTypeCreUser[0];
            A390AutTypeUpdDate = BC000X7_A390AutTypeUpdDate[0];
            A391AutTypeUpdUser = BC000X7_A391AutTypeUpdUser[0];
            A1RepId = BC000X7_A1RepId[0];
            Z1RepId = A1RepId;
            Z344AutTypeName = A344AutTypeName;
            sMode73 = Gx_mode;
            // DSP mode makes standaloneModal skip both the clock and user refresh and every insert
            // default, so reading a row never changes its audit values.
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0X73( ) ;
            // An error raised during the reload makes the row count as not found and blanks its
            // non-key fields.
            if ( AnyError == 1 )
            {
               RcdFound73 = 0;
               InitializeNonKey0X73( ) ;
            }
            Gx_mode = sMode73;
         }
         else
         {
            RcdFound73 = 0;
            InitializeNonKey0X73( ) ;
            sMode73 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode73;
         }
         pr_default.close(5);
      }

      /// <summary>
      /// Sets the mode from existence before the full read: a missing key gives INS, a found one
      /// gives UPD. getByPrimaryKey then loads the stored values, or blanks the fields when none
      /// exist.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0X73( ) ;
         if ( RcdFound73 == 0 )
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
      /// Runs the validation pass and then clears IsConfirmed, so a Check never leaves the instance
      /// confirmed for a later write.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_0X0( ) ;
         IsConfirmed = 0;
      }

      /// <summary>
      /// Update and delete checks reuse insert_Check because CONFIRM_0X0 branches on Gx_mode
      /// itself.
      /// </summary>
      protected void update_Check( )
      {
         insert_Check( ) ;
      }

      protected void delete_Check( )
      {
         insert_Check( ) ;
      }

      /// <summary>
      /// Used only in UPD or DLT mode. It re-reads the stored header through cursor 4 and compares
      /// each non-key column with its Z original. A 103 status is reported as RecordIsLocked; a
      /// missing row (101) or any differing column is reported as RecordWasChanged. For example, if
      /// this instance loaded AutTypeDsc "a" and the stored value is now "b", the write stops.
      /// Cursor 4 stays open and is closed by EndLevel0X73.
      /// </summary>
      protected void CheckOptimisticConcurrency0X73( )
      {
         if ( ! IsIns( ) )
         {
            pr_default.execute(4, new Object[] {A1RepId, A344AutTypeName});
            if ( (pr_default.getStatus(4) == 103) )
            {
               context.GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"AuthenticationType"}), "RecordIsLocked", 1, "");
               AnyError = 1;
               return  ;
            }
            // Gx_longc only carries the result of the first group of comparisons into the second
            // condition, so both groups lead to the same RecordWasChanged error.
            Gx_longc = false;
            if ( (pr_default.getStatus(4) == 101) || ( StringUtil.StrCmp(Z340AutTypeType, BC000X6_A340AutTypeType[0]) != 0 ) || ( StringUtil.StrCmp(Z272AutTypeFunc, BC000X6_A272AutTypeFunc[0]) != 0 ) || ( Z357AutTypeIsEna != BC000X6_A357AutTypeIsEna[0] ) || ( StringUtil.StrCmp(Z356AutTypeDsc, BC000X6_A356AutTypeDsc[0]) != 0 ) || ( Z388AutTypeCreDate != BC000X6_A388AutTypeCreDate[0] ) )
            {
               Gx_longc = true;
            }
            if ( Gx_longc || ( StringUtil.StrCmp(Z389AutTypeCreUser, BC000X6_A389AutTypeCreUser[0]) != 0 ) || ( Z390AutTypeUpdDate != BC000X6_A390AutTypeUpdDate[0] ) || ( StringUtil.StrCmp(Z391AutTypeUpdUser, BC000X6_A391AutTypeUpdUser[0]) != 0 ) )
            {
               context.GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"AuthenticationType"}), "RecordWasChanged", 1, "");
               AnyError = 1;
               return  ;
            }
            else
            {
            }
         }
      }

      /// <summary>
      /// Insert pipeline for the header. It validates, copies the Z originals with ZM0X73(0), runs
      /// the concurrency check (which returns at once in INS mode), and stamps the update date and
      /// user in AfterConfirm0X73. Cursor 9 then inserts the row. On success, both child
      /// collections are written by ProcessLevel0X73 and the header is re-read. EndLevel0X73 runs
      /// whenever validation passed.
      /// </summary>
      protected void Insert0X73( )
      {
         BeforeValidate0X73( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0X73( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0X73( 0) ;
            CheckOptimisticConcurrency0X73( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0X73( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0X73( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(9, new Object[] {A344AutTypeName, A340AutTypeType, A272AutTypeFunc, A357AutTypeIsEna, n356AutTypeDsc, A356AutTypeDsc, A388AutTypeCreDate, A389AutTypeCreUser, A390AutTypeUpdDate, A391AutTypeUpdUser, A1RepId});
                     pr_default.close(9);
                     // Called before the status is examined, so the table is flagged as updated
                     // whether or not the insert succeeded.
                     pr_default.SmartCacheProvider.SetUpdated("AuthenticationType");
                     // A status of 1 from the insert is reported with code DuplicatePrimaryKey.
                     // InsertOrUpdate looks for exactly that code before it falls back to an
                     // update.
                     if ( (pr_default.getStatus(9) == 1) )
                     {
                        context.GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // Children are written only after the header row has been inserted;
                           // every child insert passes the header's RepId and AutTypeName.
                           ProcessLevel0X73( ) ;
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
                     context.GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
            else
            {
               // Reached only when the concurrency check failed; the stored values are loaded
               // again.
               Load0X73( ) ;
            }
            // Runs whenever validation passed. It sets trnEnded only when no later step raised an
            // error.
            EndLevel0X73( ) ;
         }
         CloseExtendedTableCursors0X73( ) ;
      }

      /// <summary>
      /// Update pipeline for the header. It validates, compares the stored row with the Z
      /// originals, stamps the update date and user, and rewrites the non-key columns through
      /// cursor 10 where RepId and AutTypeName match. It then writes the children and re-reads the
      /// header. The key itself is never changed here; SaveImpl rejects key changes before this
      /// runs.
      /// </summary>
      protected void Update0X73( )
      {
         BeforeValidate0X73( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0X73( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0X73( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0X73( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0X73( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(10, new Object[] {A340AutTypeType, A272AutTypeFunc, A357AutTypeIsEna, n356AutTypeDsc, A356AutTypeDsc, A388AutTypeCreDate, A389AutTypeCreUser, A390AutTypeUpdDate, A391AutTypeUpdUser, A1RepId, A344AutTypeName});
                     pr_default.close(10);
                     pr_default.SmartCacheProvider.SetUpdated("AuthenticationType");
                     // The status is examined after the write. A 103 status raises RecordIsLocked,
                     // and that error then also produces the GXM_unexp message in the else branch
                     // below and skips the child writes.
                     if ( (pr_default.getStatus(10) == 103) )
                     {
                        context.GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"AuthenticationType"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0X73( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           ProcessLevel0X73( ) ;
                           if ( AnyError == 0 )
                           {
                              // Re-reading refreshes the Z originals, so a later update from the
                              // same object passes the concurrency check.
                              getByPrimaryKey( ) ;
                              endTrnMsgTxt = context.GetMessage( "GXM_sucupdated", "");
                              endTrnMsgCod = "SuccessfullyUpdated";
                           }
                        }
                     }
                     else
                     {
                        context.GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
            EndLevel0X73( ) ;
         }
         CloseExtendedTableCursors0X73( ) ;
      }

      protected void DeferredUpdate0X73( )
      {
      }

      /// <summary>
      /// Deletes the header and all of its children. Child rows are found by scanning the stored
      /// rows (cursors 25 and 19), not the bound collections, so stored rows missing from the
      /// object are removed as well. Prop rows go first, then Lng rows, then the header through
      /// cursor 11. OnDeleteControls0X73 can block the whole delete before any row is touched.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate0X73( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0X73( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0X73( ) ;
            AfterConfirm0X73( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0X73( ) ;
               if ( AnyError == 0 )
               {
                  // Each scanned row is reloaded by getByPrimaryKey0X152 so that its Z originals
                  // equal the stored values, which the concurrency check inside Delete0X152
                  // compares against.
                  ScanKeyStart0X152( ) ;
                  while ( RcdFound152 != 0 )
                  {
                     getByPrimaryKey0X152( ) ;
                     Delete0X152( ) ;
                     ScanKeyNext0X152( ) ;
                  }
                  ScanKeyEnd0X152( ) ;
                  ScanKeyStart0X151( ) ;
                  while ( RcdFound151 != 0 )
                  {
                     getByPrimaryKey0X151( ) ;
                     Delete0X151( ) ;
                     ScanKeyNext0X151( ) ;
                  }
                  ScanKeyEnd0X151( ) ;
                  // The header row is deleted only if deleting the children raised no error.
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(11, new Object[] {A1RepId, A344AutTypeName});
                     pr_default.close(11);
                     pr_default.SmartCacheProvider.SetUpdated("AuthenticationType");
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           endTrnMsgTxt = context.GetMessage( "GXM_sucdeleted", "");
                           endTrnMsgCod = "SuccessfullyDeleted";
                        }
                     }
                     else
                     {
                        context.GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
         }
         // EndLevel0X73 must see a non-INS mode to close the concurrency cursor, so DLT is forced
         // around it and the previous mode is restored afterwards.
         sMode73 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0X73( ) ;
         Gx_mode = sMode73;
      }

      /// <summary>
      /// Refuses the delete when cursor 12 returns any row for this key. The refusal is reported as
      /// CannotDeleteReferencedRecord, with the message naming Repository.
      /// </summary>
      protected void OnDeleteControls0X73( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            pr_default.execute(12, new Object[] {A1RepId, A344AutTypeName});
            if ( (pr_default.getStatus(12) != 101) )
            {
               context.GX_msglist.addItem(context.GetMessage( "GXM_del", new Object[] {context.GetMessage( "Repository", "")}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(12);
         }
      }

      /// <summary>
      /// Writes the Lng collection in two passes. In the first pass, each row other than an
      /// unmodified new row is inserted, deleted or updated according to its mode, and its key is
      /// written back into the item. The second pass runs only if no error occurred: DLT rows are
      /// removed from the collection, and every other row is re-read and marked UPD, so the
      /// collection matches the stored rows after a successful save.
      /// </summary>
      protected void ProcessNestedLevel0X151( )
      {
         nGXsfl_151_idx = 0;
         while ( nGXsfl_151_idx < bcAuthenticationType.gxTpr_Lng.Count )
         {
            ReadRow0X151( ) ;
            if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound151 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            // New rows not marked modified are neither written nor validated.
            if ( ( ! IsIns( ) || ( nIsMod_151 != 0 ) ) )
            {
               standaloneNotModal0X151( ) ;
               if ( IsIns( ) )
               {
                  Gx_mode = "INS";
                  Insert0X151( ) ;
               }
               else
               {
                  if ( IsDlt( ) )
                  {
                     Gx_mode = "DLT";
                     Delete0X151( ) ;
                  }
                  else
                  {
                     Gx_mode = "UPD";
                     Update0X151( ) ;
                  }
               }
            }
            // Only the key is written back after the write, because the values are refreshed in
            // the second pass.
            KeyVarsToRow151( ((SdtAuthenticationType_Language)bcAuthenticationType.gxTpr_Lng.Item(nGXsfl_151_idx))) ;
         }
         if ( AnyError == 0 )
         {
            /* Batch processing */
            nGXsfl_151_idx = 0;
            while ( nGXsfl_151_idx < bcAuthenticationType.gxTpr_Lng.Count )
            {
               ReadRow0X151( ) ;
               if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
               {
                  if ( RcdFound151 == 0 )
                  {
                     Gx_mode = "INS";
                  }
                  else
                  {
                     Gx_mode = "UPD";
                  }
               }
               if ( IsDlt( ) )
               {
                  // After a removal, the index steps back by one, because ReadRow0X151 increments
                  // before reading. For example, with three rows where row 2 is DLT, item 2 is
                  // removed and the index drops to 1. The count becomes 2, and the next read
                  // increments the index to 2 and reads the former third row, so nothing is
                  // skipped.
                  bcAuthenticationType.gxTpr_Lng.RemoveElement(nGXsfl_151_idx);
                  nGXsfl_151_idx = (int)(nGXsfl_151_idx-1);
               }
               else
               {
                  // The mode is set to UPD before the re-read so that VarsToRow151 stores UPD in
                  // the item, and a later save treats the row as existing.
                  Gx_mode = "UPD";
                  getByPrimaryKey0X151( ) ;
                  VarsToRow151( ((SdtAuthenticationType_Language)bcAuthenticationType.gxTpr_Lng.Item(nGXsfl_151_idx))) ;
               }
            }
         }
         // Clears the working Lng fields so that values from the last row do not carry over to the
         // next level.
         InitAll0X151( ) ;
         if ( AnyError != 0 )
         {
         }
         // The per-row flags are reset so that a later pass does not start with the values of the
         // last row processed.
         nRcdExists_151 = 0;
         nIsMod_151 = 0;
         Gxremove151 = 0;
      }

      /// <summary>
      /// Writes the Prop collection with the same two passes as ProcessNestedLevel0X151. The key
      /// here is RepId, AutTypeName, AutTypePropId and AutTypePropToken. After a successful save,
      /// DLT items are gone and every remaining item holds the stored values in UPD mode.
      /// </summary>
      protected void ProcessNestedLevel0X152( )
      {
         nGXsfl_152_idx = 0;
         while ( nGXsfl_152_idx < bcAuthenticationType.gxTpr_Prop.Count )
         {
            ReadRow0X152( ) ;
            if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound152 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            if ( ( ! IsIns( ) || ( nIsMod_152 != 0 ) ) )
            {
               standaloneNotModal0X152( ) ;
               if ( IsIns( ) )
               {
                  Gx_mode = "INS";
                  Insert0X152( ) ;
               }
               else
               {
                  if ( IsDlt( ) )
                  {
                     Gx_mode = "DLT";
                     Delete0X152( ) ;
                  }
                  else
                  {
                     Gx_mode = "UPD";
                     Update0X152( ) ;
                  }
               }
            }
            KeyVarsToRow152( ((SdtAuthenticationType_Property)bcAuthenticationType.gxTpr_Prop.Item(nGXsfl_152_idx))) ;
         }
         if ( AnyError == 0 )
         {
            /* Batch processing */
            nGXsfl_152_idx = 0;
            while ( nGXsfl_152_idx < bcAuthenticationType.gxTpr_Prop.Count )
            {
               ReadRow0X152( ) ;
               if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
               {
                  if ( RcdFound152 == 0 )
                  {
                     Gx_mode = "INS";
                  }
                  else
                  {
                     Gx_mode = "UPD";
                  }
               }
               if ( IsDlt( ) )
               {
                  // Same removal and one-step back-off as in the Lng collection, so no row is
                  // skipped after a removal.
                  bcAuthenticationType.gxTpr_Prop.RemoveElement(nGXsfl_152_idx);
                  nGXsfl_152_idx = (int)(nGXsfl_152_idx-1);
               }
               else
               {
                  Gx_mode = "UPD";
                  getByPrimaryKey0X152( ) ;
                  VarsToRow152( ((SdtAuthenticationType_Property)bcAuthenticationType.gxTpr_Prop.Item(nGXsfl_152_idx))) ;
               }
            }
         }
         InitAll0X152( ) ;
         if ( AnyError != 0 )
         {
         }
         nRcdExists_152 = 0;
         nIsMod_152 = 0;
         Gxremove152 = 0;
      }

      /// <summary>
      /// Writes the Lng collection first, then the Prop collection. The Prop pass still runs if the
      /// Lng pass set AnyError, but its row operations skip their validation and database steps
      /// because each one checks AnyError first.
      /// </summary>
      protected void ProcessLevel0X73( )
      {
         /* Save parent mode. */
         sMode73 = Gx_mode;
         ProcessNestedLevel0X151( ) ;
         ProcessNestedLevel0X152( ) ;
         if ( AnyError != 0 )
         {
         }
         /* Restore parent mode. */
         Gx_mode = sMode73;
      }

      /// <summary>
      /// Closes the header level. Outside INS mode it closes cursor 4, which the concurrency check
      /// left open. On success it sets trnEnded to 1, which AfterTrn consumes.
      /// </summary>
      protected void EndLevel0X73( )
      {
         if ( ! IsIns( ) )
         {
            pr_default.close(4);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete0X73( ) ;
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
         else
         {
         }
         // IsModified is cleared whether the level succeeded or failed.
         IsModified = 0;
         // On failure, the pending redirect location and user-return flag of the context are
         // cleared.
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 13 for the current key and loads the first row into the fields. The cursor
      /// stays open until ScanKeyEnd0X73, which Load and LoadKey call only after both child scans.
      /// </summary>
      public void ScanKeyStart0X73( )
      {
         /* Scan By routine */
         pr_default.execute(13, new Object[] {A1RepId, A344AutTypeName});
         RcdFound73 = 0;
         if ( (pr_default.getStatus(13) != 101) )
         {
            RcdFound73 = 1;
            A344AutTypeName = BC000X15_A344AutTypeName[0];
            A340AutTypeType = BC000X15_A340AutTypeType[0];
            A272AutTypeFunc = BC000X15_A272AutTypeFunc[0];
            A357AutTypeIsEna = BC000X15_A357AutTypeIsEna[0];
            A356AutTypeDsc = BC000X15_A356AutTypeDsc[0];
            n356AutTypeDsc = BC000X15_n356AutTypeDsc[0];
            A388AutTypeCreDate = BC000X15_A388AutTypeCreDate[0];
            A389AutTypeCreUser = BC000X15_A389AutTypeCreUser[0];
            A390AutTypeUpdDate = BC000X15_A390AutTypeUpdDate[0];
            A391AutTypeUpdUser = BC000X15_A391AutTypeUpdUser[0];
            A1RepId = BC000X15_A1RepId[0];
         }
      }

      /// <summary>
      /// Advances cursor 13 and reloads through ScanKeyLoad0X73; RcdFound73 stays 0 if the cursor
      /// is exhausted.
      /// </summary>
      protected void ScanKeyNext0X73( )
      {
         /* Scan next routine */
         pr_default.readNext(13);
         RcdFound73 = 0;
         ScanKeyLoad0X73( ) ;
      }

      /// <summary>
      /// Loads the current scan row with the mode set to DSP, then restores the caller's mode from
      /// sMode73.
      /// </summary>
      protected void ScanKeyLoad0X73( )
      {
         sMode73 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(13) != 101) )
         {
            RcdFound73 = 1;
            A344AutTypeName = BC000X15_A344AutTypeName[0];
            A340AutTypeType = BC000X15_A340AutTypeType[0];
            A272AutTypeFunc = BC000X15_A272AutTypeFunc[0];
            A357AutTypeIsEna = BC000X15_A357AutTypeIsEna[0];
            A356AutTypeDsc = BC000X15_A356AutTypeDsc[0];
            n356AutTypeDsc = BC000X15_n356AutTypeDsc[0];
            A388AutTypeCreDate = BC000X15_A388AutTypeCreDate[0];
            A389AutTypeCreUser = BC000X15_A389AutTypeCreUser[0];
            A390AutTypeUpdDate = BC000X15_A390AutTypeUpdDate[0];
            A391AutTypeUpdUser = BC000X15_A391AutTypeUpdUser[0];
            A1RepId = BC000X15_A1RepId[0];
         }
         Gx_mode = sMode73;
      }

      /// <summary>
      /// Closes the header scan. Load and LoadKey call it only after the child scans are complete.
      /// </summary>
      protected void ScanKeyEnd0X73( )
      {
         pr_default.close(13);
      }

      /// <summary>
      /// Stamps the update date and user on every header write. The values come from AV13Now and
      /// AV14UserGUIDLoged as last set by standaloneModal, not from a new clock reading.
      /// </summary>
      protected void AfterConfirm0X73( )
      {
         /* After Confirm Rules */
         A390AutTypeUpdDate = AV13Now;
         A391AutTypeUpdUser = AV14UserGUIDLoged;
      }

      /// <summary>
      /// Empty rule hooks called at fixed points in the header pipelines; code placed in them runs
      /// inside the AnyError-guarded sequence.
      /// </summary>
      protected void BeforeInsert0X73( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate0X73( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0X73( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0X73( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate0X73( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes0X73( )
      {
      }

      /// <summary>
      /// For Lng rows, 14 or 0 copies the name and description into the Z originals, while -14 also
      /// copies the three key parts.
      /// </summary>
      protected void ZM0X151( short GX_JID )
      {
         if ( ( GX_JID == 14 ) || ( GX_JID == 0 ) )
         {
            Z750AutTypeNameLng = A750AutTypeNameLng;
            Z751AutTypeDscLng = A751AutTypeDscLng;
         }
         if ( GX_JID == -14 )
         {
            Z344AutTypeName = A344AutTypeName;
            Z749AutTypeLngId = A749AutTypeLngId;
            Z750AutTypeNameLng = A750AutTypeNameLng;
            Z751AutTypeDscLng = A751AutTypeDscLng;
            Z1RepId = A1RepId;
         }
      }

      protected void standaloneNotModal0X151( )
      {
      }

      protected void standaloneModal0X151( )
      {
      }

      /// <summary>
      /// Reads one Lng row through cursor 14 by its three-part key. On a hit, ZM0X151(-14) aligns
      /// the Z originals with the stored row.
      /// </summary>
      protected void Load0X151( )
      {
         pr_default.execute(14, new Object[] {A1RepId, A344AutTypeName, A749AutTypeLngId});
         if ( (pr_default.getStatus(14) != 101) )
         {
            RcdFound151 = 1;
            A750AutTypeNameLng = BC000X16_A750AutTypeNameLng[0];
            n750AutTypeNameLng = BC000X16_n750AutTypeNameLng[0];
            A751AutTypeDscLng = BC000X16_A751AutTypeDscLng[0];
            n751AutTypeDscLng = BC000X16_n751AutTypeDscLng[0];
            ZM0X151( -14) ;
         }
         pr_default.close(14);
         OnLoadActions0X151( ) ;
      }

      protected void OnLoadActions0X151( )
      {
      }

      /// <summary>
      /// Raises Gx_BScreen only for the duration of the modal-default call and leaves it at 0
      /// afterwards, which keeps the header's insert defaults enabled.
      /// </summary>
      protected void CheckExtendedTable0X151( )
      {
         nIsDirty_151 = 0;
         Gx_BScreen = 1;
         standaloneModal0X151( ) ;
         Gx_BScreen = 0;
      }

      protected void CloseExtendedTableCursors0X151( )
      {
      }

      protected void enableDisable0X151( )
      {
      }

      /// <summary>
      /// Existence test for one Lng row through cursor 15; it sets RcdFound151 and loads no values.
      /// </summary>
      protected void GetKey0X151( )
      {
         pr_default.execute(15, new Object[] {A1RepId, A344AutTypeName, A749AutTypeLngId});
         if ( (pr_default.getStatus(15) != 101) )
         {
            RcdFound151 = 1;
         }
         else
         {
            RcdFound151 = 0;
         }
         pr_default.close(15);
      }

      /// <summary>
      /// Reads one Lng row through cursor 3. On a hit, InitializeNonKey0X151 blanks the fields and
      /// Z originals before the stored columns are copied in, and Load0X151 then sets the Z
      /// originals through ZM0X151(-14). On a miss, the non-key fields stay blank. The caller's
      /// mode is restored from sMode151 in both cases.
      /// </summary>
      protected void getByPrimaryKey0X151( )
      {
         pr_default.execute(3, new Object[] {A1RepId, A344AutTypeName, A749AutTypeLngId});
         if ( (pr_default.getStatus(3) != 101) )
         {
            ZM0X151( 14) ;
            RcdFound151 = 1;
            InitializeNonKey0X151( ) ;
            A749AutTypeLngId = BC000X5_A749AutTypeLngId[0];
            A750AutTypeNameLng = BC000X5_A750AutTypeNameLng[0];
            n750AutTypeNameLng = BC000X5_n750AutTypeNameLng[0];
            A751AutTypeDscLng = BC000X5_A751AutTypeDscLng[0];
            n751AutTypeDscLng = BC000X5_n751AutTypeDscLng[0];
            Z1RepId = A1RepId;
            Z344AutTypeName = A344AutTypeName;
            Z749AutTypeLngId = A749AutTypeLngId;
            sMode151 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0X151( ) ;
            Load0X151( ) ;
            Gx_mode = sMode151;
         }
         else
         {
            RcdFound151 = 0;
            InitializeNonKey0X151( ) ;
            sMode151 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0X151( ) ;
            Gx_mode = sMode151;
         }
         if ( IsDsp( ) || IsDlt( ) )
         {
            DisableAttributes0X151( ) ;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Outside INS mode, compares the stored Lng row (cursor 2) with the Z name and description.
      /// A 103 status raises RecordIsLocked; a missing row or a difference raises RecordWasChanged.
      /// The cursor is closed by EndLevel0X151.
      /// </summary>
      protected void CheckOptimisticConcurrency0X151( )
      {
         if ( ! IsIns( ) )
         {
            pr_default.execute(2, new Object[] {A1RepId, A344AutTypeName, A749AutTypeLngId});
            if ( (pr_default.getStatus(2) == 103) )
            {
               context.GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"AuthenticationTypeLng"}), "RecordIsLocked", 1, "");
               AnyError = 1;
               return  ;
            }
            if ( (pr_default.getStatus(2) == 101) || ( StringUtil.StrCmp(Z750AutTypeNameLng, BC000X4_A750AutTypeNameLng[0]) != 0 ) || ( StringUtil.StrCmp(Z751AutTypeDscLng, BC000X4_A751AutTypeDscLng[0]) != 0 ) )
            {
               context.GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"AuthenticationTypeLng"}), "RecordWasChanged", 1, "");
               AnyError = 1;
               return  ;
            }
            else
            {
            }
         }
      }

      /// <summary>
      /// Inserts one Lng row through cursor 16, with the null flags deciding whether name and
      /// description are stored as null. Status 1 is reported as DuplicatePrimaryKey. No re-read
      /// happens here; the second pass of ProcessNestedLevel0X151 reloads the row.
      /// </summary>
      protected void Insert0X151( )
      {
         BeforeValidate0X151( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0X151( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0X151( 0) ;
            CheckOptimisticConcurrency0X151( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0X151( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0X151( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(16, new Object[] {A344AutTypeName, A749AutTypeLngId, n750AutTypeNameLng, A750AutTypeNameLng, n751AutTypeDscLng, A751AutTypeDscLng, A1RepId});
                     pr_default.close(16);
                     pr_default.SmartCacheProvider.SetUpdated("AuthenticationTypeLng");
                     if ( (pr_default.getStatus(16) == 1) )
                     {
                        context.GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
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
                     context.GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
            else
            {
               Load0X151( ) ;
            }
            EndLevel0X151( ) ;
         }
         CloseExtendedTableCursors0X151( ) ;
      }

      /// <summary>
      /// Updates one Lng row's name and description through cursor 17 and then re-reads it, so the
      /// Z originals match the stored values.
      /// </summary>
      protected void Update0X151( )
      {
         BeforeValidate0X151( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0X151( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0X151( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0X151( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0X151( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(17, new Object[] {n750AutTypeNameLng, A750AutTypeNameLng, n751AutTypeDscLng, A751AutTypeDscLng, A1RepId, A344AutTypeName, A749AutTypeLngId});
                     pr_default.close(17);
                     pr_default.SmartCacheProvider.SetUpdated("AuthenticationTypeLng");
                     if ( (pr_default.getStatus(17) == 103) )
                     {
                        context.GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"AuthenticationTypeLng"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0X151( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           getByPrimaryKey0X151( ) ;
                        }
                     }
                     else
                     {
                        context.GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
            EndLevel0X151( ) ;
         }
         CloseExtendedTableCursors0X151( ) ;
      }

      protected void DeferredUpdate0X151( )
      {
      }

      /// <summary>
      /// Deletes one Lng row through cursor 18 after the concurrency check. The mode is forced to
      /// DLT, so EndLevel0X151 closes the concurrency cursor.
      /// </summary>
      protected void Delete0X151( )
      {
         Gx_mode = "DLT";
         BeforeValidate0X151( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0X151( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0X151( ) ;
            AfterConfirm0X151( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0X151( ) ;
               if ( AnyError == 0 )
               {
                  pr_default.execute(18, new Object[] {A1RepId, A344AutTypeName, A749AutTypeLngId});
                  pr_default.close(18);
                  pr_default.SmartCacheProvider.SetUpdated("AuthenticationTypeLng");
                  if ( AnyError == 0 )
                  {
                  }
                  else
                  {
                     context.GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         sMode151 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0X151( ) ;
         Gx_mode = sMode151;
      }

      /// <summary>
      /// Only reapplies the empty modal defaults; nothing here blocks deleting a Lng row.
      /// </summary>
      protected void OnDeleteControls0X151( )
      {
         standaloneModal0X151( ) ;
      }

      /// <summary>
      /// Closes the Lng concurrency cursor outside INS mode. Unlike the header level, it never sets
      /// trnEnded.
      /// </summary>
      protected void EndLevel0X151( )
      {
         if ( ! IsIns( ) )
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
      /// Opens cursor 19 over all Lng rows of the current RepId and AutTypeName, and loads the
      /// first row. The cursor stays open until ScanKeyEnd0X151.
      /// </summary>
      public void ScanKeyStart0X151( )
      {
         /* Scan By routine */
         pr_default.execute(19, new Object[] {A1RepId, A344AutTypeName});
         RcdFound151 = 0;
         if ( (pr_default.getStatus(19) != 101) )
         {
            RcdFound151 = 1;
            A749AutTypeLngId = BC000X21_A749AutTypeLngId[0];
            A750AutTypeNameLng = BC000X21_A750AutTypeNameLng[0];
            n750AutTypeNameLng = BC000X21_n750AutTypeNameLng[0];
            A751AutTypeDscLng = BC000X21_A751AutTypeDscLng[0];
            n751AutTypeDscLng = BC000X21_n751AutTypeDscLng[0];
         }
      }

      protected void ScanKeyNext0X151( )
      {
         /* Scan next routine */
         pr_default.readNext(19);
         RcdFound151 = 0;
         ScanKeyLoad0X151( ) ;
      }

      /// <summary>
      /// Loads the current Lng scan row with the mode set to DSP, then restores the caller's mode.
      /// </summary>
      protected void ScanKeyLoad0X151( )
      {
         sMode151 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(19) != 101) )
         {
            RcdFound151 = 1;
            A749AutTypeLngId = BC000X21_A749AutTypeLngId[0];
            A750AutTypeNameLng = BC000X21_A750AutTypeNameLng[0];
            n750AutTypeNameLng = BC000X21_n750AutTypeNameLng[0];
            A751AutTypeDscLng = BC000X21_A751AutTypeDscLng[0];
            n751AutTypeDscLng = BC000X21_n751AutTypeDscLng[0];
         }
         Gx_mode = sMode151;
      }

      protected void ScanKeyEnd0X151( )
      {
         pr_default.close(19);
      }

      protected void AfterConfirm0X151( )
      {
         /* After Confirm Rules */
      }

      protected void BeforeInsert0X151( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate0X151( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0X151( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0X151( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate0X151( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes0X151( )
      {
      }

      protected void send_integrity_lvl_hashes0X151( )
      {
      }

      /// <summary>
      /// For Prop rows, 15 or 0 copies only the value into its Z original, while -15 also copies
      /// the four key parts.
      /// </summary>
      protected void ZM0X152( short GX_JID )
      {
         if ( ( GX_JID == 15 ) || ( GX_JID == 0 ) )
         {
            Z343AutTypePropValue = A343AutTypePropValue;
         }
         if ( GX_JID == -15 )
         {
            Z344AutTypeName = A344AutTypeName;
            Z341AutTypePropId = A341AutTypePropId;
            Z752AutTypePropToken = A752AutTypePropToken;
            Z343AutTypePropValue = A343AutTypePropValue;
            Z1RepId = A1RepId;
         }
      }

      protected void standaloneNotModal0X152( )
      {
      }

      protected void standaloneModal0X152( )
      {
      }

      /// <summary>
      /// Reads one Prop row through cursor 20 by its four-part key. On a hit, ZM0X152(-15) aligns
      /// the Z originals with the stored row.
      /// </summary>
      protected void Load0X152( )
      {
         pr_default.execute(20, new Object[] {A1RepId, A344AutTypeName, A341AutTypePropId, A752AutTypePropToken});
         if ( (pr_default.getStatus(20) != 101) )
         {
            RcdFound152 = 1;
            A343AutTypePropValue = BC000X22_A343AutTypePropValue[0];
            n343AutTypePropValue = BC000X22_n343AutTypePropValue[0];
            ZM0X152( -15) ;
         }
         pr_default.close(20);
         OnLoadActions0X152( ) ;
      }

      protected void OnLoadActions0X152( )
      {
      }

      protected void CheckExtendedTable0X152( )
      {
         nIsDirty_152 = 0;
         Gx_BScreen = 1;
         standaloneModal0X152( ) ;
         Gx_BScreen = 0;
      }

      protected void CloseExtendedTableCursors0X152( )
      {
      }

      protected void enableDisable0X152( )
      {
      }

      /// <summary>
      /// Existence test for one Prop row through cursor 21; it sets RcdFound152 and loads no
      /// values.
      /// </summary>
      protected void GetKey0X152( )
      {
         pr_default.execute(21, new Object[] {A1RepId, A344AutTypeName, A341AutTypePropId, A752AutTypePropToken});
         if ( (pr_default.getStatus(21) != 101) )
         {
            RcdFound152 = 1;
         }
         else
         {
            RcdFound152 = 0;
         }
         pr_default.close(21);
      }

      /// <summary>
      /// Reads one Prop row through cursor 1, blanking the value first and then copying in the
      /// stored one. Load0X152 then sets the Z originals. On a miss, the value stays blank.
      /// </summary>
      protected void getByPrimaryKey0X152( )
      {
         pr_default.execute(1, new Object[] {A1RepId, A344AutTypeName, A341AutTypePropId, A752AutTypePropToken});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM0X152( 15) ;
            RcdFound152 = 1;
            InitializeNonKey0X152( ) ;
            A341AutTypePropId = BC000X3_A341AutTypePropId[0];
            A752AutTypePropToken = BC000X3_A752AutTypePropToken[0];
            A343AutTypePropValue = BC000X3_A343AutTypePropValue[0];
            n343AutTypePropValue = BC000X3_n343AutTypePropValue[0];
            Z1RepId = A1RepId;
            Z344AutTypeName = A344AutTypeName;
            Z341AutTypePropId = A341AutTypePropId;
            Z752AutTypePropToken = A752AutTypePropToken;
            sMode152 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0X152( ) ;
            Load0X152( ) ;
            Gx_mode = sMode152;
         }
         else
         {
            RcdFound152 = 0;
            InitializeNonKey0X152( ) ;
            sMode152 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0X152( ) ;
            Gx_mode = sMode152;
         }
         if ( IsDsp( ) || IsDlt( ) )
         {
            DisableAttributes0X152( ) ;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Outside INS mode, compares only the stored property value (cursor 0) with its Z original,
      /// giving the same locked or changed errors as the other levels. The cursor is closed by
      /// EndLevel0X152.
      /// </summary>
      protected void CheckOptimisticConcurrency0X152( )
      {
         if ( ! IsIns( ) )
         {
            pr_default.execute(0, new Object[] {A1RepId, A344AutTypeName, A341AutTypePropId, A752AutTypePropToken});
            if ( (pr_default.getStatus(0) == 103) )
            {
               context.GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"AuthenticationTypeProp"}), "RecordIsLocked", 1, "");
               AnyError = 1;
               return  ;
            }
            if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z343AutTypePropValue, BC000X2_A343AutTypePropValue[0]) != 0 ) )
            {
               context.GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"AuthenticationTypeProp"}), "RecordWasChanged", 1, "");
               AnyError = 1;
               return  ;
            }
            else
            {
            }
         }
      }

      /// <summary>
      /// Inserts one Prop row through cursor 22; status 1 is reported as DuplicatePrimaryKey. The
      /// row is refreshed later by the second pass of ProcessNestedLevel0X152.
      /// </summary>
      protected void Insert0X152( )
      {
         BeforeValidate0X152( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0X152( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0X152( 0) ;
            CheckOptimisticConcurrency0X152( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0X152( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0X152( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(22, new Object[] {A344AutTypeName, A341AutTypePropId, A752AutTypePropToken, n343AutTypePropValue, A343AutTypePropValue, A1RepId});
                     pr_default.close(22);
                     pr_default.SmartCacheProvider.SetUpdated("AuthenticationTypeProp");
                     if ( (pr_default.getStatus(22) == 1) )
                     {
                        context.GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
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
                     context.GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
            else
            {
               Load0X152( ) ;
            }
            EndLevel0X152( ) ;
         }
         CloseExtendedTableCursors0X152( ) ;
      }

      /// <summary>
      /// Updates one Prop row's value through cursor 23 and then re-reads it, so the Z original
      /// matches the stored value.
      /// </summary>
      protected void Update0X152( )
      {
         BeforeValidate0X152( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0X152( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0X152( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0X152( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0X152( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(23, new Object[] {n343AutTypePropValue, A343AutTypePropValue, A1RepId, A344AutTypeName, A341AutTypePropId, A752AutTypePropToken});
                     pr_default.close(23);
                     pr_default.SmartCacheProvider.SetUpdated("AuthenticationTypeProp");
                     if ( (pr_default.getStatus(23) == 103) )
                     {
                        context.GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"AuthenticationTypeProp"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0X152( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           getByPrimaryKey0X152( ) ;
                        }
                     }
                     else
                     {
                        context.GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
            EndLevel0X152( ) ;
         }
         CloseExtendedTableCursors0X152( ) ;
      }

      protected void DeferredUpdate0X152( )
      {
      }

      /// <summary>
      /// Deletes one Prop row through cursor 24 after the concurrency check, with the mode forced
      /// to DLT so that EndLevel0X152 closes cursor 0.
      /// </summary>
      protected void Delete0X152( )
      {
         Gx_mode = "DLT";
         BeforeValidate0X152( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0X152( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0X152( ) ;
            AfterConfirm0X152( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0X152( ) ;
               if ( AnyError == 0 )
               {
                  pr_default.execute(24, new Object[] {A1RepId, A344AutTypeName, A341AutTypePropId, A752AutTypePropToken});
                  pr_default.close(24);
                  pr_default.SmartCacheProvider.SetUpdated("AuthenticationTypeProp");
                  if ( AnyError == 0 )
                  {
                  }
                  else
                  {
                     context.GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         sMode152 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0X152( ) ;
         Gx_mode = sMode152;
      }

      protected void OnDeleteControls0X152( )
      {
         standaloneModal0X152( ) ;
      }

      /// <summary>
      /// Closes the Prop concurrency cursor outside INS mode and clears the context's return state
      /// after an error.
      /// </summary>
      protected void EndLevel0X152( )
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
      /// Opens cursor 25 over all Prop rows of the current RepId and AutTypeName, and loads the
      /// first row. The cursor stays open until ScanKeyEnd0X152.
      /// </summary>
      public void ScanKeyStart0X152( )
      {
         /* Scan By routine */
         pr_default.execute(25, new Object[] {A1RepId, A344AutTypeName});
         RcdFound152 = 0;
         if ( (pr_default.getStatus(25) != 101) )
         {
            RcdFound152 = 1;
            A341AutTypePropId = BC000X27_A341AutTypePropId[0];
            A752AutTypePropToken = BC000X27_A752AutTypePropToken[0];
            A343AutTypePropValue = BC000X27_A343AutTypePropValue[0];
            n343AutTypePropValue = BC000X27_n343AutTypePropValue[0];
         }
      }

      protected void ScanKeyNext0X152( )
      {
         /* Scan next routine */
         pr_default.readNext(25);
         RcdFound152 = 0;
         ScanKeyLoad0X152( ) ;
      }

      protected void ScanKeyLoad0X152( )
      {
         sMode152 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(25) != 101) )
         {
            RcdFound152 = 1;
            A341AutTypePropId = BC000X27_A341AutTypePropId[0];
            A752AutTypePropToken = BC000X27_A752AutTypePropToken[0];
            A343AutTypePropValue = BC000X27_A343AutTypePropValue[0];
            n343AutTypePropValue = BC000X27_n343AutTypePropValue[0];
         }
         Gx_mode = sMode152;
      }

      protected void ScanKeyEnd0X152( )
      {
         pr_default.close(25);
      }

      protected void AfterConfirm0X152( )
      {
         /* After Confirm Rules */
      }

      protected void BeforeInsert0X152( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate0X152( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0X152( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0X152( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate0X152( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes0X152( )
      {
      }

      protected void send_integrity_lvl_hashes0X152( )
      {
      }

      protected void send_integrity_lvl_hashes0X73( )
      {
      }

      /// <summary>
      /// Writes the working fields and Z originals into the bound object.
      /// </summary>
      protected void AddRow0X73( )
      {
         VarsToRow73( bcAuthenticationType) ;
      }

      /// <summary>
      /// Reads the bound object with forceLoad 1, so the audit fields are taken from the object as
      /// well.
      /// </summary>
      protected void ReadRow0X73( )
      {
         RowToVars73( bcAuthenticationType, 1) ;
      }

      /// <summary>
      /// Appends a new Language item built from the current fields and marks it UPD and unmodified,
      /// matching a row just read from the database.
      /// </summary>
      protected void AddRow0X151( )
      {
         SdtAuthenticationType_Language obj151;
         obj151 = new SdtAuthenticationType_Language(context);
         VarsToRow151( obj151) ;
         bcAuthenticationType.gxTpr_Lng.Add(obj151, 0);
         obj151.gxTpr_Mode = "UPD";
         obj151.gxTpr_Modified = 0;
      }

      /// <summary>
      /// Increments the index before reading, so callers that start at 0 read Item(1) first.
      /// </summary>
      protected void ReadRow0X151( )
      {
         nGXsfl_151_idx = (int)(nGXsfl_151_idx+1);
         RowToVars151( ((SdtAuthenticationType_Language)bcAuthenticationType.gxTpr_Lng.Item(nGXsfl_151_idx)), 1) ;
      }

      /// <summary>
      /// Appends a new Property item built from the current fields and marks it UPD and unmodified.
      /// </summary>
      protected void AddRow0X152( )
      {
         SdtAuthenticationType_Property obj152;
         obj152 = new SdtAuthenticationType_Property(context);
         VarsToRow152( obj152) ;
         bcAuthenticationType.gxTpr_Prop.Add(obj152, 0);
         obj152.gxTpr_Mode = "UPD";
         obj152.gxTpr_Modified = 0;
      }

      /// <summary>
      /// Increments the index before reading, so callers that start at 0 read Item(1) first.
      /// </summary>
      protected void ReadRow0X152( )
      {
         nGXsfl_152_idx = (int)(nGXsfl_152_idx+1);
         RowToVars152( ((SdtAuthenticationType_Property)bcAuthenticationType.gxTpr_Prop.Item(nGXsfl_152_idx)), 1) ;
      }

      /// <summary>
      /// Resets every non-key header field and its Z original. The defaults are: enabled, update
      /// date set to now, creation date and creation user set to the just-cleared AV13Now and
      /// AV14UserGUIDLoged.
      /// </summary>
      protected void InitializeNonKey0X73( )
      {
         AV13Now = (DateTime)(DateTime.MinValue);
         AV14UserGUIDLoged = "";
         A340AutTypeType = "";
         A272AutTypeFunc = "";
         A356AutTypeDsc = "";
         n356AutTypeDsc = false;
         A391AutTypeUpdUser = "";
         A357AutTypeIsEna = true;
         // A388AutTypeCreDate receives MinValue here, because AV13Now was cleared just above.
         // standaloneModal then treats the date as unset and fills it on insert.
         A388AutTypeCreDate = AV13Now;
         A389AutTypeCreUser = AV14UserGUIDLoged;
         A390AutTypeUpdDate = DateTimeUtil.Now( context);
         Z340AutTypeType = "";
         Z272AutTypeFunc = "";
         Z357AutTypeIsEna = false;
         Z356AutTypeDsc = "";
         Z388AutTypeCreDate = (DateTime)(DateTime.MinValue);
         Z389AutTypeCreUser = "";
         Z390AutTypeUpdDate = (DateTime)(DateTime.MinValue);
         Z391AutTypeUpdUser = "";
      }

      /// <summary>
      /// Clears both key parts as well as the non-key fields.
      /// </summary>
      protected void InitAll0X73( )
      {
         A1RepId = 0;
         A344AutTypeName = "";
         InitializeNonKey0X73( ) ;
      }

      /// <summary>
      /// Restores the insert defaults that initialize stored in the i-prefixed fields.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A390AutTypeUpdDate = i390AutTypeUpdDate;
         A357AutTypeIsEna = i357AutTypeIsEna;
         A389AutTypeCreUser = i389AutTypeCreUser;
         A388AutTypeCreDate = i388AutTypeCreDate;
      }

      /// <summary>
      /// Blanks the Lng name and description together with their Z originals, and clears both null
      /// flags.
      /// </summary>
      protected void InitializeNonKey0X151( )
      {
         A750AutTypeNameLng = "";
         n750AutTypeNameLng = false;
         A751AutTypeDscLng = "";
         n751AutTypeDscLng = false;
         Z750AutTypeNameLng = "";
         Z751AutTypeDscLng = "";
      }

      protected void InitAll0X151( )
      {
         A749AutTypeLngId = "";
         InitializeNonKey0X151( ) ;
      }

      protected void StandaloneModalInsert0X151( )
      {
      }

      /// <summary>
      /// Blanks the property value and its Z original, and clears its null flag.
      /// </summary>
      protected void InitializeNonKey0X152( )
      {
         A343AutTypePropValue = "";
         n343AutTypePropValue = false;
         Z343AutTypePropValue = "";
      }

      protected void InitAll0X152( )
      {
         A341AutTypePropId = "";
         A752AutTypePropToken = "";
         InitializeNonKey0X152( ) ;
      }

      protected void StandaloneModalInsert0X152( )
      {
      }

      /// <summary>
      /// Mode tests compare Gx_mode with the four mode strings exactly; a blank mode matches none
      /// of them.
      /// </summary>
      protected bool IsIns( )
      {
         return (StringUtil.StrCmp(Gx_mode, "INS")==0) ;
      }

      protected bool IsDlt( )
      {
         return (StringUtil.StrCmp(Gx_mode, "DLT")==0) ;
      }

      protected bool IsUpd( )
      {
         return (StringUtil.StrCmp(Gx_mode, "UPD")==0) ;
      }

      protected bool IsDsp( )
      {
         return (StringUtil.StrCmp(Gx_mode, "DSP")==0) ;
      }

      /// <summary>
      /// Copies the working values, the Z originals and the description null flag (as 0 or 1) into
      /// the object, along with the mode.
      /// </summary>
      public void VarsToRow73( SdtAuthenticationType obj73 )
      {
         obj73.gxTpr_Mode = Gx_mode;
         obj73.gxTpr_Auttypetype = A340AutTypeType;
         obj73.gxTpr_Auttypefunc = A272AutTypeFunc;
         obj73.gxTpr_Auttypedsc = A356AutTypeDsc;
         obj73.gxTpr_Auttypeupduser = A391AutTypeUpdUser;
         obj73.gxTpr_Auttypeisena = A357AutTypeIsEna;
         obj73.gxTpr_Auttypecredate = A388AutTypeCreDate;
         obj73.gxTpr_Auttypecreuser = A389AutTypeCreUser;
         obj73.gxTpr_Auttypeupddate = A390AutTypeUpdDate;
         obj73.gxTpr_Repid = A1RepId;
         obj73.gxTpr_Auttypename = A344AutTypeName;
         obj73.gxTpr_Repid_Z = Z1RepId;
         obj73.gxTpr_Auttypename_Z = Z344AutTypeName;
         obj73.gxTpr_Auttypetype_Z = Z340AutTypeType;
         obj73.gxTpr_Auttypefunc_Z = Z272AutTypeFunc;
         obj73.gxTpr_Auttypeisena_Z = Z357AutTypeIsEna;
         obj73.gxTpr_Auttypedsc_Z = Z356AutTypeDsc;
         obj73.gxTpr_Auttypecredate_Z = Z388AutTypeCreDate;
         obj73.gxTpr_Auttypecreuser_Z = Z389AutTypeCreUser;
         obj73.gxTpr_Auttypeupddate_Z = Z390AutTypeUpdDate;
         obj73.gxTpr_Auttypeupduser_Z = Z391AutTypeUpdUser;
         obj73.gxTpr_Auttypedsc_N = (short)(Convert.ToInt16(n356AutTypeDsc));
         obj73.gxTpr_Mode = Gx_mode;
         return  ;
      }

      /// <summary>
      /// Writes back only the two key parts.
      /// </summary>
      public void KeyVarsToRow73( SdtAuthenticationType obj73 )
      {
         obj73.gxTpr_Repid = A1RepId;
         obj73.gxTpr_Auttypename = A344AutTypeName;
         return  ;
      }

      /// <summary>
      /// Loads the object into the fields. With forceLoad 1 (used by Save, Insert, Update and
      /// ReadRow0X73), the four audit fields UpdUser, CreDate, CreUser and UpdDate are also taken
      /// from the object. With 0 (used by Load and Check), those fields keep their current values.
      /// </summary>
      public void RowToVars73( SdtAuthenticationType obj73 ,
                               int forceLoad )
      {
         Gx_mode = obj73.gxTpr_Mode;
         A340AutTypeType = obj73.gxTpr_Auttypetype;
         A272AutTypeFunc = obj73.gxTpr_Auttypefunc;
         A356AutTypeDsc = obj73.gxTpr_Auttypedsc;
         // The null flag is cleared first and then replaced by the object's own flag further down.
         n356AutTypeDsc = false;
         if ( (forceLoad==1) )
         {
            A391AutTypeUpdUser = obj73.gxTpr_Auttypeupduser;
         }
         A357AutTypeIsEna = obj73.gxTpr_Auttypeisena;
         if ( (forceLoad==1) )
         {
            A388AutTypeCreDate = obj73.gxTpr_Auttypecredate;
         }
         if ( (forceLoad==1) )
         {
            A389AutTypeCreUser = obj73.gxTpr_Auttypecreuser;
         }
         if ( (forceLoad==1) )
         {
            A390AutTypeUpdDate = obj73.gxTpr_Auttypeupddate;
         }
         A1RepId = obj73.gxTpr_Repid;
         A344AutTypeName = obj73.gxTpr_Auttypename;
         Z1RepId = obj73.gxTpr_Repid_Z;
         Z344AutTypeName = obj73.gxTpr_Auttypename_Z;
         Z340AutTypeType = obj73.gxTpr_Auttypetype_Z;
         Z272AutTypeFunc = obj73.gxTpr_Auttypefunc_Z;
         Z357AutTypeIsEna = obj73.gxTpr_Auttypeisena_Z;
         Z356AutTypeDsc = obj73.gxTpr_Auttypedsc_Z;
         Z388AutTypeCreDate = obj73.gxTpr_Auttypecredate_Z;
         Z389AutTypeCreUser = obj73.gxTpr_Auttypecreuser_Z;
         Z390AutTypeUpdDate = obj73.gxTpr_Auttypeupddate_Z;
         Z391AutTypeUpdUser = obj73.gxTpr_Auttypeupduser_Z;
         n356AutTypeDsc = (bool)(Convert.ToBoolean(obj73.gxTpr_Auttypedsc_N));
         Gx_mode = obj73.gxTpr_Mode;
         return  ;
      }

      /// <summary>
      /// Also stores nIsMod_151 into the item's Modified value, so a later pass sees whether the
      /// row was changed.
      /// </summary>
      public void VarsToRow151( SdtAuthenticationType_Language obj151 )
      {
         obj151.gxTpr_Mode = Gx_mode;
         obj151.gxTpr_Auttypenamelng = A750AutTypeNameLng;
         obj151.gxTpr_Auttypedsclng = A751AutTypeDscLng;
         obj151.gxTpr_Auttypelngid = A749AutTypeLngId;
         obj151.gxTpr_Auttypelngid_Z = Z749AutTypeLngId;
         obj151.gxTpr_Auttypenamelng_Z = Z750AutTypeNameLng;
         obj151.gxTpr_Auttypedsclng_Z = Z751AutTypeDscLng;
         obj151.gxTpr_Auttypenamelng_N = (short)(Convert.ToInt16(n750AutTypeNameLng));
         obj151.gxTpr_Auttypedsclng_N = (short)(Convert.ToInt16(n751AutTypeDscLng));
         obj151.gxTpr_Modified = nIsMod_151;
         return  ;
      }

      /// <summary>
      /// Writes back only the language id, after each row operation in ProcessNestedLevel0X151.
      /// </summary>
      public void KeyVarsToRow151( SdtAuthenticationType_Language obj151 )
      {
         obj151.gxTpr_Auttypelngid = A749AutTypeLngId;
         return  ;
      }

      /// <summary>
      /// Loads a Language item into the working fields. forceLoad is not consulted, and the item's
      /// Modified value becomes nIsMod_151.
      /// </summary>
      public void RowToVars151( SdtAuthenticationType_Language obj151 ,
                                int forceLoad )
      {
         Gx_mode = obj151.gxTpr_Mode;
         A750AutTypeNameLng = obj151.gxTpr_Auttypenamelng;
         n750AutTypeNameLng = false;
         A751AutTypeDscLng = obj151.gxTpr_Auttypedsclng;
         n751AutTypeDscLng = false;
         A749AutTypeLngId = obj151.gxTpr_Auttypelngid;
         Z749AutTypeLngId = obj151.gxTpr_Auttypelngid_Z;
         Z750AutTypeNameLng = obj151.gxTpr_Auttypenamelng_Z;
         Z751AutTypeDscLng = obj151.gxTpr_Auttypedsclng_Z;
         n750AutTypeNameLng = (bool)(Convert.ToBoolean(obj151.gxTpr_Auttypenamelng_N));
         n751AutTypeDscLng = (bool)(Convert.ToBoolean(obj151.gxTpr_Auttypedsclng_N));
         nIsMod_151 = obj151.gxTpr_Modified;
         return  ;
      }

      /// <summary>
      /// Stores the value, the key parts, their Z originals, the null flag and nIsMod_152 into the
      /// Property item.
      /// </summary>
      public void VarsToRow152( SdtAuthenticationType_Property obj152 )
      {
         obj152.gxTpr_Mode = Gx_mode;
         obj152.gxTpr_Auttypepropvalue = A343AutTypePropValue;
         obj152.gxTpr_Auttypepropid = A341AutTypePropId;
         obj152.gxTpr_Auttypeproptoken = A752AutTypePropToken;
         obj152.gxTpr_Auttypepropid_Z = Z341AutTypePropId;
         obj152.gxTpr_Auttypeproptoken_Z = Z752AutTypePropToken;
         obj152.gxTpr_Auttypepropvalue_Z = Z343AutTypePropValue;
         obj152.gxTpr_Auttypepropvalue_N = (short)(Convert.ToInt16(n343AutTypePropValue));
         obj152.gxTpr_Modified = nIsMod_152;
         return  ;
      }

      /// <summary>
      /// Writes back only the two key parts of a Property item.
      /// </summary>
      public void KeyVarsToRow152( SdtAuthenticationType_Property obj152 )
      {
         obj152.gxTpr_Auttypepropid = A341AutTypePropId;
         obj152.gxTpr_Auttypeproptoken = A752AutTypePropToken;
         return  ;
      }

      /// <summary>
      /// Loads a Property item into the working fields, taking its Modified value into nIsMod_152;
      /// forceLoad is not consulted.
      /// </summary>
      public void RowToVars152( SdtAuthenticationType_Property obj152 ,
                                int forceLoad )
      {
         Gx_mode = obj152.gxTpr_Mode;
         A343AutTypePropValue = obj152.gxTpr_Auttypepropvalue;
         n343AutTypePropValue = false;
         A341AutTypePropId = obj152.gxTpr_Auttypepropid;
         A752AutTypePropToken = obj152.gxTpr_Auttypeproptoken;
         Z341AutTypePropId = obj152.gxTpr_Auttypepropid_Z;
         Z752AutTypePropToken = obj152.gxTpr_Auttypeproptoken_Z;
         Z343AutTypePropValue = obj152.gxTpr_Auttypepropvalue_Z;
         n343AutTypePropValue = (bool)(Convert.ToBoolean(obj152.gxTpr_Auttypepropvalue_N));
         nIsMod_152 = obj152.gxTpr_Modified;
         return  ;
      }

      /// <summary>
      /// Loads a header, chosen by explicit parameters (obj[0] as RepId, obj[1] as AutTypeName),
      /// together with all its child rows into the bound object. Messages collect in LclMsgLst
      /// while this runs, and the caller's list is restored at the end. If no header row exists,
      /// the mode becomes INS and only the repository id is checked through cursor 26. The call
      /// then still ends with PrimaryKeyNotFound.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A1RepId = (int)getParm(obj,0);
         A344AutTypeName = (string)getParm(obj,1);
         AnyError = 0;
         // The local list is already current here, so only this instance's earlier messages are
         // cleared.
         context.GX_msglist.removeAllItems();
         InitializeNonKey0X73( ) ;
         ScanKeyStart0X73( ) ;
         if ( RcdFound73 == 0 )
         {
            Gx_mode = "INS";
            pr_default.execute(26, new Object[] {A1RepId});
            if ( (pr_default.getStatus(26) == 101) )
            {
               context.GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(26);
         }
         else
         {
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z344AutTypeName = A344AutTypeName;
         }
         // Sets every Z original to the loaded values, so later concurrency checks compare against
         // what was read here.
         ZM0X73( -12) ;
         OnLoadActions0X73( ) ;
         AddRow0X73( ) ;
         // Child collections are emptied first and refilled only when the header was found. A
         // missing header therefore yields empty collections.
         bcAuthenticationType.gxTpr_Lng.ClearCollection();
         if ( RcdFound73 == 1 )
         {
            ScanKeyStart0X151( ) ;
            nGXsfl_151_idx = 1;
            while ( RcdFound151 != 0 )
            {
               Z1RepId = A1RepId;
               Z344AutTypeName = A344AutTypeName;
               Z749AutTypeLngId = A749AutTypeLngId;
               ZM0X151( -14) ;
               OnLoadActions0X151( ) ;
               nRcdExists_151 = 1;
               nIsMod_151 = 0;
               // Each stored Lng row becomes an unmodified UPD item whose Z originals equal its
               // stored values.
               AddRow0X151( ) ;
               nGXsfl_151_idx = (int)(nGXsfl_151_idx+1);
               ScanKeyNext0X151( ) ;
            }
            ScanKeyEnd0X151( ) ;
         }
         bcAuthenticationType.gxTpr_Prop.ClearCollection();
         if ( RcdFound73 == 1 )
         {
            ScanKeyStart0X152( ) ;
            nGXsfl_152_idx = 1;
            while ( RcdFound152 != 0 )
            {
               Z1RepId = A1RepId;
               Z344AutTypeName = A344AutTypeName;
               Z341AutTypePropId = A341AutTypePropId;
               Z752AutTypePropToken = A752AutTypePropToken;
               ZM0X152( -15) ;
               OnLoadActions0X152( ) ;
               nRcdExists_152 = 1;
               nIsMod_152 = 0;
               AddRow0X152( ) ;
               nGXsfl_152_idx = (int)(nGXsfl_152_idx+1);
               ScanKeyNext0X152( ) ;
            }
            ScanKeyEnd0X152( ) ;
         }
         // The header scan cursor is closed only here, after both child scans have finished.
         ScanKeyEnd0X73( ) ;
         // A missing header is reported even after the mode has been set to INS, so callers see an
         // error for an unknown key.
         if ( RcdFound73 == 0 )
         {
            context.GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Same as LoadKey, but takes the key from the bound object through RowToVars73 with
      /// forceLoad 0.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         // The clear happens before LclMsgLst is swapped in, so it empties the list that is
         // current on entry, and LclMsgLst keeps its earlier items.
         context.GX_msglist.removeAllItems();
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         RowToVars73( bcAuthenticationType, 0) ;
         ScanKeyStart0X73( ) ;
         if ( RcdFound73 == 0 )
         {
            Gx_mode = "INS";
            pr_default.execute(26, new Object[] {A1RepId});
            if ( (pr_default.getStatus(26) == 101) )
            {
               context.GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(26);
         }
         else
         {
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z344AutTypeName = A344AutTypeName;
         }
         ZM0X73( -12) ;
         OnLoadActions0X73( ) ;
         AddRow0X73( ) ;
         bcAuthenticationType.gxTpr_Lng.ClearCollection();
         if ( RcdFound73 == 1 )
         {
            ScanKeyStart0X151( ) ;
            nGXsfl_151_idx = 1;
            while ( RcdFound151 != 0 )
            {
               Z1RepId = A1RepId;
               Z344AutTypeName = A344AutTypeName;
               Z749AutTypeLngId = A749AutTypeLngId;
               ZM0X151( -14) ;
               OnLoadActions0X151( ) ;
               nRcdExists_151 = 1;
               nIsMod_151 = 0;
               AddRow0X151( ) ;
               nGXsfl_151_idx = (int)(nGXsfl_151_idx+1);
               ScanKeyNext0X151( ) ;
            }
            ScanKeyEnd0X151( ) ;
         }
         bcAuthenticationType.gxTpr_Prop.ClearCollection();
         if ( RcdFound73 == 1 )
         {
            ScanKeyStart0X152( ) ;
            nGXsfl_152_idx = 1;
            while ( RcdFound152 != 0 )
            {
               Z1RepId = A1RepId;
               Z344AutTypeName = A344AutTypeName;
               Z341AutTypePropId = A341AutTypePropId;
               Z752AutTypePropToken = A752AutTypePropToken;
               ZM0X152( -15) ;
               OnLoadActions0X152( ) ;
               nRcdExists_152 = 1;
               nIsMod_152 = 0;
               AddRow0X152( ) ;
               nGXsfl_152_idx = (int)(nGXsfl_152_idx+1);
               ScanKeyNext0X152( ) ;
            }
            ScanKeyEnd0X152( ) ;
         }
         ScanKeyEnd0X73( ) ;
         if ( RcdFound73 == 0 )
         {
            context.GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Chooses the write from the mode and from whether the key exists. INS always inserts. With
      /// the row present: a key that differs from the Z key is refused and reverted, DLT deletes,
      /// and any other mode updates. With the row absent: DLT is refused; a changed key inserts
      /// unless the mode is UPD; an unchanged key in UPD is reported as deleted, otherwise it
      /// inserts. For example, in UPD with Z key (5,"A") and A key (5,"B") not stored, the result
      /// is GXM_getbeforeupd.
      /// </summary>
      protected void SaveImpl( )
      {
         nKeyPressed = 1;
         GetKey0X73( ) ;
         if ( IsIns( ) )
         {
            Insert0X73( ) ;
         }
         else
         {
            if ( RcdFound73 == 1 )
            {
               // A present row whose key differs from the Z key means the object was not loaded
               // for this key. The key is put back to the Z values and CandidateKeyNotFound is
               // raised.
               if ( ( A1RepId != Z1RepId ) || ( StringUtil.StrCmp(A344AutTypeName, Z344AutTypeName) != 0 ) )
               {
                  A1RepId = Z1RepId;
                  A344AutTypeName = Z344AutTypeName;
                  context.GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( IsDlt( ) )
               {
                  // AfterTrn runs here and again at the end of the method. The second call finds
                  // trnEnded already reset and only clears the message text.
                  delete();
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  Update0X73( ) ;
               }
            }
            else
            {
               // Deleting a key that is not stored is refused.
               if ( IsDlt( ) )
               {
                  context.GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else
               {
                  // A changed key on a missing row inserts a new record unless the mode is UPD. In
                  // UPD it is refused, with the code DuplicatePrimaryKey.
                  if ( ( A1RepId != Z1RepId ) || ( StringUtil.StrCmp(A344AutTypeName, Z344AutTypeName) != 0 ) )
                  {
                     if ( IsUpd( ) )
                     {
                        context.GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert0X73( ) ;
                     }
                  }
                  else
                  {
                     // An unchanged key on a missing row in UPD mode means the row is no longer
                     // stored, so GXM_recdeleted is raised.
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        context.GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert0X73( ) ;
                     }
                  }
               }
            }
         }
         // Posts the success message and switches an inserted object to UPD.
         AfterTrn( ) ;
      }

      /// <summary>
      /// Saves the bound object with the mode it carries. It returns nothing, so callers read the
      /// outcome through Errors and GetMessages.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars73( bcAuthenticationType, 1) ;
         SaveImpl( ) ;
         VarsToRow73( bcAuthenticationType) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Forces INS, whatever mode the object carries, and returns true when no error occurred. A
      /// duplicate key fails with DuplicatePrimaryKey.
      /// </summary>
      public bool Insert( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars73( bcAuthenticationType, 1) ;
         Gx_mode = "INS";
         Insert0X73( ) ;
         AfterTrn( ) ;
         VarsToRow73( bcAuthenticationType) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// In UPD mode this simply runs SaveImpl. In any other mode it loads a separate
      /// SdtAuthenticationType by the current key, applies only the changed values from the bound
      /// object through UpdateDirties, saves that object and copies the result back. That object's
      /// messages, error count and mode then replace this instance's own.
      /// </summary>
      protected void UpdateImpl( )
      {
         if ( IsUpd( ) )
         {
            SaveImpl( ) ;
            VarsToRow73( bcAuthenticationType) ;
         }
         else
         {
            SdtAuthenticationType auxBC = new SdtAuthenticationType(context) ;
            IGxSilentTrn auxTrn = auxBC.getTransaction() ;
            auxBC.Load(A1RepId, A344AutTypeName);
            if ( auxTrn.Errors() == 0 )
            {
               auxBC.UpdateDirties(bcAuthenticationType);
               auxBC.Save();
               bcAuthenticationType.Copy((GxUserType)(auxBC));
            }
            // The other transaction's message list becomes the local list. Update and
            // InsertOrUpdate restore the caller's list after this returns.
            LclMsgLst = auxTrn.GetMessages();
            AnyError = (short)(auxTrn.Errors());
            context.GX_msglist = LclMsgLst;
            // AfterTrn runs only on success, using the mode the other transaction ended in.
            if ( auxTrn.Errors() == 0 )
            {
               Gx_mode = auxTrn.GetMode();
               AfterTrn( ) ;
            }
         }
      }

      /// <summary>
      /// Updates with the same message-list handling as Save, and returns true when no error
      /// occurred.
      /// </summary>
      public bool Update( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars73( bcAuthenticationType, 1) ;
         UpdateImpl( ) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Tries an insert first. If that fails and the message item read by getItemValue(1) carries
      /// the code DuplicatePrimaryKey, the error and messages are cleared and the record is updated
      /// through UpdateImpl. Any other failure keeps the insert's errors and writes the fields
      /// back. Only that one message item is examined.
      /// </summary>
      public bool InsertOrUpdate( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars73( bcAuthenticationType, 1) ;
         Gx_mode = "INS";
         Insert0X73( ) ;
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
               VarsToRow73( bcAuthenticationType) ;
            }
         }
         else
         {
            AfterTrn( ) ;
            VarsToRow73( bcAuthenticationType) ;
         }
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Validates without keeping any change. It follows the same mode and key decisions as
      /// SaveImpl but calls the check methods, which run CONFIRM_0X0 and then clear IsConfirmed. It
      /// then closes the read cursors and rolls back the data stores before writing the fields
      /// back. RowToVars73 uses forceLoad 0, so the object's audit fields are not read in.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars73( bcAuthenticationType, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey0X73( ) ;
         if ( RcdFound73 == 1 )
         {
            // Unlike Save, INS on an existing key is rejected immediately as DuplicatePrimaryKey.
            if ( IsIns( ) )
            {
               context.GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( ( A1RepId != Z1RepId ) || ( StringUtil.StrCmp(A344AutTypeName, Z344AutTypeName) != 0 ) )
            {
               A1RepId = Z1RepId;
               A344AutTypeName = Z344AutTypeName;
               context.GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( IsDlt( ) )
            {
               delete_Check();
            }
            else
            {
               Gx_mode = "UPD";
               update_Check();
            }
         }
         else
         {
            // A missing row with a changed key is checked as an insert. With an unchanged key,
            // only UPD mode reports the row as deleted.
            if ( ( A1RepId != Z1RepId ) || ( StringUtil.StrCmp(A344AutTypeName, Z344AutTypeName) != 0 ) )
            {
               Gx_mode = "INS";
               insert_Check();
            }
            else
            {
               if ( IsUpd( ) )
               {
                  context.GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                  AnyError = 1;
               }
               else
               {
                  Gx_mode = "INS";
                  insert_Check();
               }
            }
         }
         // These cursors belong to the by-key reads and the repository check; they are closed
         // before the rollback.
         pr_default.close(5);
         pr_default.close(3);
         pr_default.close(1);
         pr_default.close(26);
         context.RollbackDataStores("authenticationtype_bc",pr_default);
         VarsToRow73( bcAuthenticationType) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Reduces AnyError to 0 or 1 for the caller.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
         {
            return (0) ;
         }
         return (1) ;
      }

      /// <summary>
      /// Returns the local list, which holds the messages of the most recent public call.
      /// </summary>
      public msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// Reads the mode from the bound object and updates Gx_mode to match it.
      /// </summary>
      public string GetMode( )
      {
         Gx_mode = bcAuthenticationType.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Sets the mode in both the field and the bound object, so they stay in step.
      /// </summary>
      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcAuthenticationType.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Binds an object. A different object becomes the bound one: a blank mode is set to INS, and
      /// sdtToBc 1 writes the current fields into the object, while any other value loads the
      /// object into the fields with forceLoad 1. Rebinding the same object only defaults a blank
      /// mode.
      /// </summary>
      public void SetSDT( GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcAuthenticationType )
         {
            bcAuthenticationType = (SdtAuthenticationType)(sdt);
            if ( StringUtil.StrCmp(bcAuthenticationType.gxTpr_Mode, "") == 0 )
            {
               bcAuthenticationType.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow73( bcAuthenticationType) ;
            }
            else
            {
               RowToVars73( bcAuthenticationType, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcAuthenticationType.gxTpr_Mode, "") == 0 )
            {
               bcAuthenticationType.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Reloads every field from the bound object, including the audit fields.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars73( bcAuthenticationType, 1) ;
      }

      public void ForceCommitOnExit( )
      {
         mustCommit = true ;
      }

      public SdtAuthenticationType AuthenticationType_BC
      {
         get {
            return bcAuthenticationType ;
         }

      }

      /// <summary>
      /// Explicit interface property that lets a caller read or replace the context used by all
      /// later calls.
      /// </summary>
      IGxContext IGxSilentTrn.context
      {
         get {
            return context ;
         }

         set {
            context = value;
         }

      }

      /// <summary>
      /// Only runs the empty createObjects and then initialize; no request is processed.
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
      /// Flushes output and closes the read cursors. The connections are closed only when this
      /// instance created its own context.
      /// </summary>
      public override void cleanup( )
      {
         base.flushBuffer();
         CloseOpenCursors();
         if (IsMain){ context.CloseConnections(); }
      }

      /// <summary>
      /// Closes the by-key read cursors and the repository check cursor; the other cursors are
      /// closed by the methods that open them.
      /// </summary>
      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
         pr_default.close(3);
         pr_default.close(5);
         pr_default.close(26);
      }

      /// <summary>
      /// Resets the working fields and allocates one-element result buffers. It then builds
      /// pr_default with one buffer group per cursor, in cursor order, so position n receives the
      /// row of cursor n. For example, the first group (BC000X2_*) serves cursor 0 in
      /// CheckOptimisticConcurrency0X152, and the fifth (BC000X6_*) serves cursor 4. The empty
      /// groups belong to the insert, update and delete cursors. A new or renumbered cursor must
      /// keep this order.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         endTrnMsgTxt = "";
         endTrnMsgCod = "";
         Z344AutTypeName = "";
         A344AutTypeName = "";
         sMode73 = "";
         Z340AutTypeType = "";
         A340AutTypeType = "";
         Z272AutTypeFunc = "";
         A272AutTypeFunc = "";
         Z356AutTypeDsc = "";
         A356AutTypeDsc = "";
         Z388AutTypeCreDate = (DateTime)(DateTime.MinValue);
         A388AutTypeCreDate = (DateTime)(DateTime.MinValue);
         Z389AutTypeCreUser = "";
         A389AutTypeCreUser = "";
         Z390AutTypeUpdDate = (DateTime)(DateTime.MinValue);
         A390AutTypeUpdDate = (DateTime)(DateTime.MinValue);
         Z391AutTypeUpdUser = "";
         A391AutTypeUpdUser = "";
         AV13Now = (DateTime)(DateTime.MinValue);
         AV14UserGUIDLoged = "";
         GXt_char1 = "";
         BC000X9_A344AutTypeName = new string[] {""} ;
         BC000X9_A340AutTypeType = new string[] {""} ;
         BC000X9_A272AutTypeFunc = new string[] {""} ;
         BC000X9_A357AutTypeIsEna = new bool[] {false} ;
         BC000X9_A356AutTypeDsc = new string[] {""} ;
         BC000X9_n356AutTypeDsc = new bool[] {false} ;
         BC000X9_A388AutTypeCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000X9_A389AutTypeCreUser = new string[] {""} ;
         BC000X9_A390AutTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000X9_A391AutTypeUpdUser = new string[] {""} ;
         BC000X9_A1RepId = new int[1] ;
         BC000X8_A1RepId = new int[1] ;
         BC000X10_A1RepId = new int[1] ;
         BC000X10_A344AutTypeName = new string[] {""} ;
         BC000X7_A344AutTypeName = new string[] {""} ;
         BC000X7_n344AutTypeName = new bool[] {false} ;
         BC000X7_A340AutTypeType = new string[] {""} ;
         BC000X7_A272AutTypeFunc = new string[] {""} ;
         BC000X7_A357AutTypeIsEna = new bool[] {false} ;
         BC000X7_A356AutTypeDsc = new string[] {""} ;
         BC000X7_n356AutTypeDsc = new bool[] {false} ;
         BC000X7_A388AutTypeCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000X7_A389AutTypeCreUser = new string[] {""} ;
         BC000X7_A390AutTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000X7_A391AutTypeUpdUser = new string[] {""} ;
         BC000X7_A1RepId = new int[1] ;
         BC000X6_A344AutTypeName = new string[] {""} ;
         BC000X6_A340AutTypeType = new string[] {""} ;
         BC000X6_A272AutTypeFunc = new string[] {""} ;
         BC000X6_A357AutTypeIsEna = new bool[] {false} ;
         BC000X6_A356AutTypeDsc = new string[] {""} ;
         BC000X6_n356AutTypeDsc = new bool[] {false} ;
         BC000X6_A388AutTypeCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000X6_A389AutTypeCreUser = new string[] {""} ;
         BC000X6_A390AutTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000X6_A391AutTypeUpdUser = new string[] {""} ;
         BC000X6_A1RepId = new int[1] ;
         BC000X14_A1RepId = new int[1] ;
         BC000X15_A344AutTypeName = new string[] {""} ;
         BC000X15_A340AutTypeType = new string[] {""} ;
         BC000X15_A272AutTypeFunc = new string[] {""} ;
         BC000X15_A357AutTypeIsEna = new bool[] {false} ;
         BC000X15_A356AutTypeDsc = new string[] {""} ;
         BC000X15_n356AutTypeDsc = new bool[] {false} ;
         BC000X15_A388AutTypeCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000X15_A389AutTypeCreUser = new string[] {""} ;
         BC000X15_A390AutTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000X15_A391AutTypeUpdUser = new string[] {""} ;
         BC000X15_A1RepId = new int[1] ;
         Z750AutTypeNameLng = "";
         A750AutTypeNameLng = "";
         Z751AutTypeDscLng = "";
         A751AutTypeDscLng = "";
         Z749AutTypeLngId = "";
         A749AutTypeLngId = "";
         BC000X16_A344AutTypeName = new string[] {""} ;
         BC000X16_A749AutTypeLngId = new string[] {""} ;
         BC000X16_A750AutTypeNameLng = new string[] {""} ;
         BC000X16_n750AutTypeNameLng = new bool[] {false} ;
         BC000X16_A751AutTypeDscLng = new string[] {""} ;
         BC000X16_n751AutTypeDscLng = new bool[] {false} ;
         BC000X16_A1RepId = new int[1] ;
         BC000X17_A1RepId = new int[1] ;
         BC000X17_A344AutTypeName = new string[] {""} ;
         BC000X17_A749AutTypeLngId = new string[] {""} ;
         BC000X5_A344AutTypeName = new string[] {""} ;
         BC000X5_A749AutTypeLngId = new string[] {""} ;
         BC000X5_A750AutTypeNameLng = new string[] {""} ;
         BC000X5_n750AutTypeNameLng = new bool[] {false} ;
         BC000X5_A751AutTypeDscLng = new string[] {""} ;
         BC000X5_n751AutTypeDscLng = new bool[] {false} ;
         BC000X5_A1RepId = new int[1] ;
         sMode151 = "";
         BC000X4_A344AutTypeName = new string[] {""} ;
         BC000X4_A749AutTypeLngId = new string[] {""} ;
         BC000X4_A750AutTypeNameLng = new string[] {""} ;
         BC000X4_n750AutTypeNameLng = new bool[] {false} ;
         BC000X4_A751AutTypeDscLng = new string[] {""} ;
         BC000X4_n751AutTypeDscLng = new bool[] {false} ;
         BC000X4_A1RepId = new int[1] ;
         BC000X21_A344AutTypeName = new string[] {""} ;
         BC000X21_A749AutTypeLngId = new string[] {""} ;
         BC000X21_A750AutTypeNameLng = new string[] {""} ;
         BC000X21_n750AutTypeNameLng = new bool[] {false} ;
         BC000X21_A751AutTypeDscLng = new string[] {""} ;
         BC000X21_n751AutTypeDscLng = new bool[] {false} ;
         BC000X21_A1RepId = new int[1] ;
         Z343AutTypePropValue = "";
         A343AutTypePropValue = "";
         Z341AutTypePropId = "";
         A341AutTypePropId = "";
         Z752AutTypePropToken = "";
         A752AutTypePropToken = "";
         BC000X22_A344AutTypeName = new string[] {""} ;
         BC000X22_A341AutTypePropId = new string[] {""} ;
         BC000X22_A752AutTypePropToken = new string[] {""} ;
         BC000X22_A343AutTypePropValue = new string[] {""} ;
         BC000X22_n343AutTypePropValue = new bool[] {false} ;
         BC000X22_A1RepId = new int[1] ;
         BC000X23_A1RepId = new int[1] ;
         BC000X23_A344AutTypeName = new string[] {""} ;
         BC000X23_A341AutTypePropId = new string[] {""} ;
         BC000X23_A752AutTypePropToken = new string[] {""} ;
         BC000X3_A344AutTypeName = new string[] {""} ;
         BC000X3_A341AutTypePropId = new string[] {""} ;
         BC000X3_A752AutTypePropToken = new string[] {""} ;
         BC000X3_A343AutTypePropValue = new string[] {""} ;
         BC000X3_n343AutTypePropValue = new bool[] {false} ;
         BC000X3_A1RepId = new int[1] ;
         sMode152 = "";
         BC000X2_A344AutTypeName = new string[] {""} ;
         BC000X2_A341AutTypePropId = new string[] {""} ;
         BC000X2_A752AutTypePropToken = new string[] {""} ;
         BC000X2_A343AutTypePropValue = new string[] {""} ;
         BC000X2_n343AutTypePropValue = new bool[] {false} ;
         BC000X2_A1RepId = new int[1] ;
         BC000X27_A344AutTypeName = new string[] {""} ;
         BC000X27_A341AutTypePropId = new string[] {""} ;
         BC000X27_A752AutTypePropToken = new string[] {""} ;
         BC000X27_A343AutTypePropValue = new string[] {""} ;
         BC000X27_n343AutTypePropValue = new bool[] {false} ;
         BC000X27_A1RepId = new int[1] ;
         i390AutTypeUpdDate = (DateTime)(DateTime.MinValue);
         i389AutTypeCreUser = "";
         i388AutTypeCreDate = (DateTime)(DateTime.MinValue);
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         BC000X28_A1RepId = new int[1] ;
         // The second data store provider is created with no cursors; nothing in this class
         // executes through it.
         pr_gam = new DataStoreProvider(context, new authenticationtype_bc__gam(),
            new Object[][] {
            }
         );
         pr_default = new DataStoreProvider(context, new authenticationtype_bc__default(),
            new Object[][] {
                new Object[] {
               BC000X2_A344AutTypeName, BC000X2_A341AutTypePropId, BC000X2_A752AutTypePropToken, BC000X2_A343AutTypePropValue, BC000X2_n343AutTypePropValue, BC000X2_A1RepId
               }
               , new Object[] {
               BC000X3_A344AutTypeName, BC000X3_A341AutTypePropId, BC000X3_A752AutTypePropToken, BC000X3_A343AutTypePropValue, BC000X3_n343AutTypePropValue, BC000X3_A1RepId
               }
               , new Object[] {
               BC000X4_A344AutTypeName, BC000X4_A749AutTypeLngId, BC000X4_A750AutTypeNameLng, BC000X4_n750AutTypeNameLng, BC000X4_A751AutTypeDscLng, BC000X4_n751AutTypeDscLng, BC000X4_A1RepId
               }
               , new Object[] {
               BC000X5_A344AutTypeName, BC000X5_A749AutTypeLngId, BC000X5_A750AutTypeNameLng, BC000X5_n750AutTypeNameLng, BC000X5_A751AutTypeDscLng, BC000X5_n751AutTypeDscLng, BC000X5_A1RepId
               }
               , new Object[] {
               BC000X6_A344AutTypeName, BC000X6_A340AutTypeType, BC000X6_A272AutTypeFunc, BC000X6_A357AutTypeIsEna, BC000X6_A356AutTypeDsc, BC000X6_n356AutTypeDsc, BC000X6_A388AutTypeCreDate, BC000X6_A389AutTypeCreUser, BC000X6_A390AutTypeUpdDate, BC000X6_A391AutTypeUpdUser,
               BC000X6_A1RepId
               }
               , new Object[] {
               BC000X7_A344AutTypeName, BC000X7_A340AutTypeType, BC000X7_A272AutTypeFunc, BC000X7_A357AutTypeIsEna, BC000X7_A356AutTypeDsc, BC000X7_n356AutTypeDsc, BC000X7_A388AutTypeCreDate, BC000X7_A389AutTypeCreUser, BC000X7_A390AutTypeUpdDate, BC000X7_A391AutTypeUpdUser,
               BC000X7_A1RepId
               }
               , new Object[] {
               BC000X8_A1RepId
               }
               , new Object[] {
               BC000X9_A344AutTypeName, BC000X9_A340AutTypeType, BC000X9_A272AutTypeFunc, BC000X9_A357AutTypeIsEna, BC000X9_A356AutTypeDsc, BC000X9_n356AutTypeDsc, BC000X9_A388AutTypeCreDate, BC000X9_A389AutTypeCreUser, BC000X9_A390AutTypeUpdDate, BC000X9_A391AutTypeUpdUser,
               BC000X9_A1RepId
               }
               , new Object[] {
               BC000X10_A1RepId, BC000X10_A344AutTypeName
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000X14_A1RepId
               }
               , new Object[] {
               BC000X15_A344AutTypeName, BC000X15_A340AutTypeType, BC000X15_A272AutTypeFunc, BC000X15_A357AutTypeIsEna, BC000X15_A356AutTypeDsc, BC000X15_n356AutTypeDsc, BC000X15_A388AutTypeCreDate, BC000X15_A389AutTypeCreUser, BC000X15_A390AutTypeUpdDate, BC000X15_A391AutTypeUpdUser,
               BC000X15_A1RepId
               }
               , new Object[] {
               BC000X16_A344AutTypeName, BC000X16_A749AutTypeLngId, BC000X16_A750AutTypeNameLng, BC000X16_n750AutTypeNameLng, BC000X16_A751AutTypeDscLng, BC000X16_n751AutTypeDscLng, BC000X16_A1RepId
               }
               , new Object[] {
               BC000X17_A1RepId, BC000X17_A344AutTypeName, BC000X17_A749AutTypeLngId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000X21_A344AutTypeName, BC000X21_A749AutTypeLngId, BC000X21_A750AutTypeNameLng, BC000X21_n750AutTypeNameLng, BC000X21_A751AutTypeDscLng, BC000X21_n751AutTypeDscLng, BC000X21_A1RepId
               }
               , new Object[] {
               BC000X22_A344AutTypeName, BC000X22_A341AutTypePropId, BC000X22_A752AutTypePropToken, BC000X22_A343AutTypePropValue, BC000X22_n343AutTypePropValue, BC000X22_A1RepId
               }
               , new Object[] {
               BC000X23_A1RepId, BC000X23_A344AutTypeName, BC000X23_A341AutTypePropId, BC000X23_A752AutTypePropToken
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000X27_A344AutTypeName, BC000X27_A341AutTypePropId, BC000X27_A752AutTypePropToken, BC000X27_A343AutTypePropValue, BC000X27_n343AutTypePropValue, BC000X27_A1RepId
               }
               , new Object[] {
               BC000X28_A1RepId
               }
            }
         );
         // The insert defaults go into the Z, A and i copies alike. The i copies are what
         // StandaloneModalInsert restores. The MinValue creation date and the blank creation user
         // are the values standaloneModal treats as unset.
         Z390AutTypeUpdDate = DateTimeUtil.Now( context);
         A390AutTypeUpdDate = DateTimeUtil.Now( context);
         i390AutTypeUpdDate = DateTimeUtil.Now( context);
         Z357AutTypeIsEna = true;
         A357AutTypeIsEna = true;
         i357AutTypeIsEna = true;
         Z388AutTypeCreDate = (DateTime)(DateTime.MinValue);
         A388AutTypeCreDate = (DateTime)(DateTime.MinValue);
         i388AutTypeCreDate = (DateTime)(DateTime.MinValue);
         Z389AutTypeCreUser = "";
         A389AutTypeCreUser = "";
         i389AutTypeCreUser = "";
         // Runs the empty init hook, the event that clears returnInSub, and the Gx_BScreen reset
         // that enables insert defaults.
         INITTRN( ) ;
         E110X2( ) ;
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Z fields hold values as last read or confirmed, and A fields hold the current working
      /// values. SaveImpl and Check compare the two key pairs to detect a key change.
      /// </summary>
      private int Z1RepId ;
      private int A1RepId ;
      /// <summary>
      /// Copied from an item's Modified value; 0 marks a row that was not changed.
      /// </summary>
      private short nIsMod_152 ;
      private short RcdFound152 ;
      private short nIsMod_151 ;
      private short RcdFound151 ;
      private short nKeyPressed ;
      /// <summary>
      /// Set to 1 by the write methods and by a fully passing CONFIRM_0X0; insert_Check clears it
      /// again.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// Set to 1 by the first failing step; nearly every later step checks it and is skipped.
      /// </summary>
      private short AnyError ;
      private short GX_JID ;
      /// <summary>
      /// Must be 0 for standaloneModal to fill insert defaults; the child extended checks raise it
      /// briefly and then reset it.
      /// </summary>
      private short Gx_BScreen ;
      private short RcdFound73 ;
      private short nIsDirty_73 ;
      private short nRcdExists_151 ;
      private short Gxremove151 ;
      private short nRcdExists_152 ;
      private short Gxremove152 ;
      private short nIsDirty_151 ;
      private short nIsDirty_152 ;
      /// <summary>
      /// Set to 1 by EndLevel0X73 on success, consumed and reset by AfterTrn.
      /// </summary>
      private int trnEnded ;
      /// <summary>
      /// One-based item position used while walking the Prop collection; ReadRow0X152 increments it
      /// before reading.
      /// </summary>
      private int nGXsfl_152_idx=1 ;
      private int nGXsfl_151_idx=1 ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// One of INS, UPD, DLT or DSP, or blank; it is copied to and from each object and item.
      /// </summary>
      private string Gx_mode ;
      private string endTrnMsgTxt ;
      private string endTrnMsgCod ;
      private string Z344AutTypeName ;
      private string A344AutTypeName ;
      /// <summary>
      /// Saved header mode. It is shared by several methods, each of which restores it before
      /// returning.
      /// </summary>
      private string sMode73 ;
      private string Z340AutTypeType ;
      private string A340AutTypeType ;
      private string Z272AutTypeFunc ;
      private string A272AutTypeFunc ;
      private string Z356AutTypeDsc ;
      private string A356AutTypeDsc ;
      private string AV14UserGUIDLoged ;
      private string GXt_char1 ;
      private string Z750AutTypeNameLng ;
      private string A750AutTypeNameLng ;
      private string Z751AutTypeDscLng ;
      private string A751AutTypeDscLng ;
      private string Z749AutTypeLngId ;
      private string A749AutTypeLngId ;
      private string sMode151 ;
      private string Z341AutTypePropId ;
      private string A341AutTypePropId ;
      private string Z752AutTypePropToken ;
      private string A752AutTypePropToken ;
      private string sMode152 ;
      private DateTime Z388AutTypeCreDate ;
      private DateTime A388AutTypeCreDate ;
      private DateTime Z390AutTypeUpdDate ;
      private DateTime A390AutTypeUpdDate ;
      /// <summary>
      /// Time captured by standaloneModal outside DSP mode; used for the creation-date default and
      /// the update stamp.
      /// </summary>
      private DateTime AV13Now ;
      /// <summary>
      /// Insert defaults kept for StandaloneModalInsert.
      /// </summary>
      private DateTime i390AutTypeUpdDate ;
      private DateTime i388AutTypeCreDate ;
      private bool returnInSub ;
      private bool Z357AutTypeIsEna ;
      private bool A357AutTypeIsEna ;
      /// <summary>
      /// Null flag stored with the description; written through cursors 9 and 10, and mapped to 0
      /// or 1 in the object.
      /// </summary>
      private bool n356AutTypeDsc ;
      private bool Gx_longc ;
      private bool n750AutTypeNameLng ;
      private bool n751AutTypeDscLng ;
      private bool n343AutTypePropValue ;
      private bool i357AutTypeIsEna ;
      private bool mustCommit ;
      private string Z389AutTypeCreUser ;
      private string A389AutTypeCreUser ;
      private string Z391AutTypeUpdUser ;
      private string A391AutTypeUpdUser ;
      private string Z343AutTypePropValue ;
      private string A343AutTypePropValue ;
      private string i389AutTypeCreUser ;
      /// <summary>
      /// The object that every public method reads from and writes back to; SetSDT replaces it.
      /// </summary>
      private SdtAuthenticationType bcAuthenticationType ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_gam ;
      /// <summary>
      /// Runs every numbered cursor and fills the BC000X buffers that initialize wired to it.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Single-row result buffers; the code reads only element 0, after the matching cursor has
      /// run.
      /// </summary>
      private string[] BC000X9_A344AutTypeName ;
      private string[] BC000X9_A340AutTypeType ;
      private string[] BC000X9_A272AutTypeFunc ;
      private bool[] BC000X9_A357AutTypeIsEna ;
      private string[] BC000X9_A356AutTypeDsc ;
      private bool[] BC000X9_n356AutTypeDsc ;
      private DateTime[] BC000X9_A388AutTypeCreDate ;
      private string[] BC000X9_A389AutTypeCreUser ;
      private DateTime[] BC000X9_A390AutTypeUpdDate ;
      private string[] BC000X9_A391AutTypeUpdUser ;
      private int[] BC000X9_A1RepId ;
      private int[] BC000X8_A1RepId ;
      private bool[] BC000X7_n344AutTypeName ;
      private int[] BC000X10_A1RepId ;
      private string[] BC000X10_A344AutTypeName ;
      private string[] BC000X7_A344AutTypeName ;
      private string[] BC000X7_A340AutTypeType ;
      private string[] BC000X7_A272AutTypeFunc ;
      private bool[] BC000X7_A357AutTypeIsEna ;
      private string[] BC000X7_A356AutTypeDsc ;
      private bool[] BC000X7_n356AutTypeDsc ;
      private DateTime[] BC000X7_A388AutTypeCreDate ;
      private string[] BC000X7_A389AutTypeCreUser ;
      private DateTime[] BC000X7_A390AutTypeUpdDate ;
      private string[] BC000X7_A391AutTypeUpdUser ;
      private int[] BC000X7_A1RepId ;
      private string[] BC000X6_A344AutTypeName ;
      private string[] BC000X6_A340AutTypeType ;
      private string[] BC000X6_A272AutTypeFunc ;
      private bool[] BC000X6_A357AutTypeIsEna ;
      private string[] BC000X6_A356AutTypeDsc ;
      private bool[] BC000X6_n356AutTypeDsc ;
      private DateTime[] BC000X6_A388AutTypeCreDate ;
      private string[] BC000X6_A389AutTypeCreUser ;
      private DateTime[] BC000X6_A390AutTypeUpdDate ;
      private string[] BC000X6_A391AutTypeUpdUser ;
      private int[] BC000X6_A1RepId ;
      private int[] BC000X14_A1RepId ;
      private string[] BC000X15_A344AutTypeName ;
      private string[] BC000X15_A340AutTypeType ;
      private string[] BC000X15_A272AutTypeFunc ;
      private bool[] BC000X15_A357AutTypeIsEna ;
      private string[] BC000X15_A356AutTypeDsc ;
      private bool[] BC000X15_n356AutTypeDsc ;
      private DateTime[] BC000X15_A388AutTypeCreDate ;
      private string[] BC000X15_A389AutTypeCreUser ;
      private DateTime[] BC000X15_A390AutTypeUpdDate ;
      private string[] BC000X15_A391AutTypeUpdUser ;
      private int[] BC000X15_A1RepId ;
      private string[] BC000X16_A344AutTypeName ;
      private string[] BC000X16_A749AutTypeLngId ;
      private string[] BC000X16_A750AutTypeNameLng ;
      private bool[] BC000X16_n750AutTypeNameLng ;
      private string[] BC000X16_A751AutTypeDscLng ;
      private bool[] BC000X16_n751AutTypeDscLng ;
      private int[] BC000X16_A1RepId ;
      private int[] BC000X17_A1RepId ;
      private string[] BC000X17_A344AutTypeName ;
      private string[] BC000X17_A749AutTypeLngId ;
      private string[] BC000X5_A344AutTypeName ;
      private string[] BC000X5_A749AutTypeLngId ;
      private string[] BC000X5_A750AutTypeNameLng ;
      private bool[] BC000X5_n750AutTypeNameLng ;
      private string[] BC000X5_A751AutTypeDscLng ;
      private bool[] BC000X5_n751AutTypeDscLng ;
      private int[] BC000X5_A1RepId ;
      private string[] BC000X4_A344AutTypeName ;
      private string[] BC000X4_A749AutTypeLngId ;
      private string[] BC000X4_A750AutTypeNameLng ;
      private bool[] BC000X4_n750AutTypeNameLng ;
      private string[] BC000X4_A751AutTypeDscLng ;
      private bool[] BC000X4_n751AutTypeDscLng ;
      private int[] BC000X4_A1RepId ;
      private string[] BC000X21_A344AutTypeName ;
      private string[] BC000X21_A749AutTypeLngId ;
      private string[] BC000X21_A750AutTypeNameLng ;
      private bool[] BC000X21_n750AutTypeNameLng ;
      private string[] BC000X21_A751AutTypeDscLng ;
      private bool[] BC000X21_n751AutTypeDscLng ;
      private int[] BC000X21_A1RepId ;
      private string[] BC000X22_A344AutTypeName ;
      private string[] BC000X22_A341AutTypePropId ;
      private string[] BC000X22_A752AutTypePropToken ;
      private string[] BC000X22_A343AutTypePropValue ;
      private bool[] BC000X22_n343AutTypePropValue ;
      private int[] BC000X22_A1RepId ;
      private int[] BC000X23_A1RepId ;
      private string[] BC000X23_A344AutTypeName ;
      private string[] BC000X23_A341AutTypePropId ;
      private string[] BC000X23_A752AutTypePropToken ;
      private string[] BC000X3_A344AutTypeName ;
      private string[] BC000X3_A341AutTypePropId ;
      private string[] BC000X3_A752AutTypePropToken ;
      private string[] BC000X3_A343AutTypePropValue ;
      private bool[] BC000X3_n343AutTypePropValue ;
      private int[] BC000X3_A1RepId ;
      private string[] BC000X2_A344AutTypeName ;
      private string[] BC000X2_A341AutTypePropId ;
      private string[] BC000X2_A752AutTypePropToken ;
      private string[] BC000X2_A343AutTypePropValue ;
      private bool[] BC000X2_n343AutTypePropValue ;
      private int[] BC000X2_A1RepId ;
      private string[] BC000X27_A344AutTypeName ;
      private string[] BC000X27_A341AutTypePropId ;
      private string[] BC000X27_A752AutTypePropToken ;
      private string[] BC000X27_A343AutTypePropValue ;
      private bool[] BC000X27_n343AutTypePropValue ;
      private int[] BC000X27_A1RepId ;
      /// <summary>
      /// Holds the caller's message list while LclMsgLst is installed on the context; each public
      /// method restores it before returning.
      /// </summary>
      private msglist BackMsgLst ;
      /// <summary>
      /// Collects this instance's messages. GetMessages returns it, and UpdateImpl may replace it
      /// with another transaction's list.
      /// </summary>
      private msglist LclMsgLst ;
      private int[] BC000X28_A1RepId ;
   }

}
