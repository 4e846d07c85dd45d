/*
 * Runs create, read, update and delete for one user-repository record, keyed by user GUID and
 * repository id, together with its nested collection of property rows keyed by property id and
 * token, against the data store reached through pr_default. Callers bind an SdtUserRepository with
 * SetSDT and then call Load or LoadKey, Save, Insert, Update, InsertOrUpdate or Check. All of
 * these but LoadKey copy the bound object into the A (current), Z (original) and n (null) fields
 * with RowToVars144, run the steps chosen by the mode string in Gx_mode, and write the result back
 * into the bound object. A write runs foreign-key checks, an optimistic-concurrency compare of the
 * Z values against a fresh read, audit stamping and the parent write, and only then processes the
 * nested rows. Each step reports through AnyError and a private message list swapped into the
 * context for the call; initialize creates pr_default and its buffers, so it must run before any
 * data method.
 */
using System;
using System.Diagnostics;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Keeps the header row as field triples: A holds the value being worked on, Z the value as
	/// last read or loaded (compared with the database before a write), and n whether the column is
	/// null. The nested property row currently being processed uses the same scheme. State lives in
	/// fields between calls, so an instance works on the single object held in bcUserRepository,
	/// and each step checks AnyError before doing its work.
	/// </summary>
	public class userrepository_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Set to 1 by the public write entries and by successful confirms; insert_Check clears it
		/// again, so a dry run never leaves the object confirmed.
		/// </summary>
		short IsConfirmed ;
	    short IsModified ;
		/// <summary>
		/// Error flag for the whole call: 0 means no error, 1 means some step added an error
		/// message. Nearly every step tests it and skips its work once it is 1, and Errors reports
		/// it as 0 or 1.
		/// </summary>
		short AnyError ;
	      short nKeyPressed ;
		/// <summary>
		/// Modified flag of the nested row being processed, read from and written back to the
		/// item's Modified property; an INS row with this at 0 is skipped by the confirm and write
		/// passes.
		/// </summary>
		short nIsMod_190 ;
		/// <summary>
		/// 1 when the last nested-row read or scan found a row, 0 otherwise; the child scans loop
		/// while it is non-zero.
		/// </summary>
		short RcdFound190 ;
 
		short GX_JID ;
		 /// <summary>
		 /// While 0, standaloneModal may fill insert defaults; CheckExtendedTable0Y190 sets it to 1
		 /// around the nested modal step and back to 0.
		 /// </summary>
		 short Gx_BScreen ;
		short RcdFound144 ;
		short nIsDirty_144 ;
		short nRcdExists_190 ;
		short Gxremove190 ;
		short nIsDirty_190 ;
		/// <summary>
		/// Set to 1 by EndLevel0Y144 when a step finishes without error; AfterTrn acts only when it
		/// is 1 and then resets it.
		/// </summary>
		int trnEnded ;
		int Z1RepId ;
		int A1RepId ;
		int Z60UserRepSecPolId ;
		int A60UserRepSecPolId ;
		int Z779UserRepQstUserId ;
		int A779UserRepQstUserId ;
		/// <summary>
		/// 1-based position of the current nested row in the Prop collection. ReadRow0Y190
		/// increments before reading, so loops start it at 0: with three rows the loop reads items
		/// 1, 2 and 3 and stops when the index reaches the count.
		/// </summary>
		int nGXsfl_190_idx=1 ;
		long Z503UserRepMainRoleId ;
		long A503UserRepMainRoleId ;
		private string scmdbuf ;
		private string PreviousTooltip ;
		private string PreviousCaption ;
		/// <summary>
		/// Mode of the current row: INS, UPD, DLT or DSP, or empty when undecided. Every choice
		/// between insert, update and delete reads it, and several methods save it in sMode144 or
		/// sMode190 and restore it after switching to DSP.
		/// </summary>
		private string Gx_mode ;
		string endTrnMsgTxt ;
		string endTrnMsgCod ;
		string Z286UserGUID ;
		string A286UserGUID ;
		/// <summary>
		/// Single save slot for the header mode, used by ProcessLevel0Y144, getByPrimaryKey, delete
		/// and the header scan loader; each of them must restore Gx_mode before another one saves
		/// here.
		/// </summary>
		string sMode144 ;
		string Z349UserRepRecPwdAns ;
		string A349UserRepRecPwdAns ;
		DateTime Z439UserRepCreDate ;
		DateTime A439UserRepCreDate ;
		string Z440UserRepCreUser ;
		string A440UserRepCreUser ;
		DateTime Z441UserRepUpdDate ;
		DateTime A441UserRepUpdDate ;
		string Z448UserRepUpdUser ;
		string A448UserRepUpdUser ;
		/// <summary>
		/// Timestamp refreshed by standaloneModal outside DSP mode; it becomes the creation date on
		/// insert and the update date in AfterConfirm0Y144.
		/// </summary>
		DateTime AV17Now ;
		/// <summary>
		/// GUID returned by getuserguidloged, refreshed together with AV17Now; it fills the
		/// creation user on insert and the update user on each confirmed write.
		/// </summary>
		string AV16UserGUIDLoged ;
		string GXt_char1 ;
		bool returnInSub;
		bool n441UserRepUpdDate ;
		bool n440UserRepCreUser ;
		bool n439UserRepCreDate ;
		bool n286UserGUID ;
		bool n349UserRepRecPwdAns ;
		bool n448UserRepUpdUser ;
		bool n503UserRepMainRoleId ;
		bool n60UserRepSecPolId ;
		bool n779UserRepQstUserId ;
		string Z1124UserRepPropValue ;
		string A1124UserRepPropValue ;
		bool n1124UserRepPropValue ;
		string Z1115UserRepPropId ;
		string A1115UserRepPropId ;
		string Z1116UserRepPropToken ;
		string A1116UserRepPropToken ;
		/// <summary>
		/// Set in the header concurrency check when the stored row is missing or any string or date
		/// column differs from its Z value; the numeric columns are then tested alongside it.
		/// </summary>
		bool Gx_longc ;
		string sMode190 ;
		/// <summary>
		/// Initial values of the audit columns, set in initialize; StandaloneModalInsert copies
		/// them back into the A fields.
		/// </summary>
		DateTime i441UserRepUpdDate ;
		string i440UserRepCreUser ;
		DateTime i439UserRepCreDate ;
		bool mustCommit;

		/// <summary>
		/// The object bound by SetSDT; the entry methods read the row from it and write results
		/// back into it, including its Prop collection of nested rows.
		/// </summary>
		private SdtUserRepository bcUserRepository ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-slot output buffers for a cursor read: the data store fills index 0 on execute or
		/// readNext. initialize binds each group of buffers to a cursor number by its position in
		/// the array passed to pr_default, here position 9.
		/// </summary>
		private string[] BC000Y11_A349UserRepRecPwdAns ;
		private bool[] BC000Y11_n349UserRepRecPwdAns ;
		private DateTime[] BC000Y11_A439UserRepCreDate ;
		private bool[] BC000Y11_n439UserRepCreDate ;
		private string[] BC000Y11_A440UserRepCreUser ;
		private bool[] BC000Y11_n440UserRepCreUser ;
		private DateTime[] BC000Y11_A441UserRepUpdDate ;
		private bool[] BC000Y11_n441UserRepUpdDate ;
		private string[] BC000Y11_A448UserRepUpdUser ;
		private bool[] BC000Y11_n448UserRepUpdUser ;
		private string[] BC000Y11_A286UserGUID ;
		private bool[] BC000Y11_n286UserGUID ;
		private int[] BC000Y11_A1RepId ;
		private long[] BC000Y11_A503UserRepMainRoleId ;
		private bool[] BC000Y11_n503UserRepMainRoleId ;
		private int[] BC000Y11_A60UserRepSecPolId ;
		private bool[] BC000Y11_n60UserRepSecPolId ;
		private int[] BC000Y11_A779UserRepQstUserId ;
		private bool[] BC000Y11_n779UserRepQstUserId ;
		private string[] BC000Y6_A286UserGUID ;
		private bool[] BC000Y6_n286UserGUID ;
		private int[] BC000Y7_A1RepId ;
		private int[] BC000Y8_A1RepId ;
		private int[] BC000Y9_A1RepId ;
		private int[] BC000Y10_A1RepId ;
		private string[] BC000Y12_A286UserGUID ;
		private bool[] BC000Y12_n286UserGUID ;
		private int[] BC000Y12_A1RepId ;
		private string[] BC000Y5_A349UserRepRecPwdAns ;
		private bool[] BC000Y5_n349UserRepRecPwdAns ;
		private DateTime[] BC000Y5_A439UserRepCreDate ;
		private bool[] BC000Y5_n439UserRepCreDate ;
		private string[] BC000Y5_A440UserRepCreUser ;
		private bool[] BC000Y5_n440UserRepCreUser ;
		private DateTime[] BC000Y5_A441UserRepUpdDate ;
		private bool[] BC000Y5_n441UserRepUpdDate ;
		private string[] BC000Y5_A448UserRepUpdUser ;
		private bool[] BC000Y5_n448UserRepUpdUser ;
		private string[] BC000Y5_A286UserGUID ;
		private bool[] BC000Y5_n286UserGUID ;
		private int[] BC000Y5_A1RepId ;
		private long[] BC000Y5_A503UserRepMainRoleId ;
		private bool[] BC000Y5_n503UserRepMainRoleId ;
		private int[] BC000Y5_A60UserRepSecPolId ;
		private bool[] BC000Y5_n60UserRepSecPolId ;
		private int[] BC000Y5_A779UserRepQstUserId ;
		private bool[] BC000Y5_n779UserRepQstUserId ;
		private string[] BC000Y4_A349UserRepRecPwdAns ;
		private bool[] BC000Y4_n349UserRepRecPwdAns ;
		private DateTime[] BC000Y4_A439UserRepCreDate ;
		private bool[] BC000Y4_n439UserRepCreDate ;
		private string[] BC000Y4_A440UserRepCreUser ;
		private bool[] BC000Y4_n440UserRepCreUser ;
		private DateTime[] BC000Y4_A441UserRepUpdDate ;
		private bool[] BC000Y4_n441UserRepUpdDate ;
		private string[] BC000Y4_A448UserRepUpdUser ;
		private bool[] BC000Y4_n448UserRepUpdUser ;
		private string[] BC000Y4_A286UserGUID ;
		private bool[] BC000Y4_n286UserGUID ;
		private int[] BC000Y4_A1RepId ;
		private long[] BC000Y4_A503UserRepMainRoleId ;
		private bool[] BC000Y4_n503UserRepMainRoleId ;
		private int[] BC000Y4_A60UserRepSecPolId ;
		private bool[] BC000Y4_n60UserRepSecPolId ;
		private int[] BC000Y4_A779UserRepQstUserId ;
		private bool[] BC000Y4_n779UserRepQstUserId ;
		private int[] BC000Y16_A1RepId ;
		private string[] BC000Y16_A901OGUserAppCode ;
		private int[] BC000Y17_A1RepId ;
		private string[] BC000Y17_A553SesHisToken ;
		private int[] BC000Y18_A1RepId ;
		private string[] BC000Y18_A276SesToken ;
		private string[] BC000Y19_A286UserGUID ;
		private bool[] BC000Y19_n286UserGUID ;
		private int[] BC000Y19_A1RepId ;
		private long[] BC000Y19_A1182UserAppAppId ;
		private int[] BC000Y20_A1RepId ;
		private string[] BC000Y20_A286UserGUID ;
		private bool[] BC000Y20_n286UserGUID ;
		private long[] BC000Y20_A131AppId ;
		private string[] BC000Y20_A596AppPrmGUID ;
		private string[] BC000Y20_A1005UserAppPrmToken ;
		private string[] BC000Y21_A286UserGUID ;
		private bool[] BC000Y21_n286UserGUID ;
		private int[] BC000Y21_A1RepId ;
		private long[] BC000Y21_A78UserMemRoleRoleId ;
		private string[] BC000Y22_A286UserGUID ;
		private bool[] BC000Y22_n286UserGUID ;
		private int[] BC000Y22_A1RepId ;
		private long[] BC000Y22_A493UserMemAppRoleAppId ;
		private long[] BC000Y22_A494UserMemAppRoleRoleId ;
		private string[] BC000Y23_A349UserRepRecPwdAns ;
		private bool[] BC000Y23_n349UserRepRecPwdAns ;
		private DateTime[] BC000Y23_A439UserRepCreDate ;
		private bool[] BC000Y23_n439UserRepCreDate ;
		private string[] BC000Y23_A440UserRepCreUser ;
		private bool[] BC000Y23_n440UserRepCreUser ;
		private DateTime[] BC000Y23_A441UserRepUpdDate ;
		private bool[] BC000Y23_n441UserRepUpdDate ;
		private string[] BC000Y23_A448UserRepUpdUser ;
		private bool[] BC000Y23_n448UserRepUpdUser ;
		private string[] BC000Y23_A286UserGUID ;
		private bool[] BC000Y23_n286UserGUID ;
		private int[] BC000Y23_A1RepId ;
		private long[] BC000Y23_A503UserRepMainRoleId ;
		private bool[] BC000Y23_n503UserRepMainRoleId ;
		private int[] BC000Y23_A60UserRepSecPolId ;
		private bool[] BC000Y23_n60UserRepSecPolId ;
		private int[] BC000Y23_A779UserRepQstUserId ;
		private bool[] BC000Y23_n779UserRepQstUserId ;
		private string[] BC000Y24_A286UserGUID ;
		private bool[] BC000Y24_n286UserGUID ;
		private string[] BC000Y24_A1115UserRepPropId ;
		private string[] BC000Y24_A1116UserRepPropToken ;
		private string[] BC000Y24_A1124UserRepPropValue ;
		private bool[] BC000Y24_n1124UserRepPropValue ;
		private int[] BC000Y24_A1RepId ;
		private string[] BC000Y25_A286UserGUID ;
		private bool[] BC000Y25_n286UserGUID ;
		private int[] BC000Y25_A1RepId ;
		private string[] BC000Y25_A1115UserRepPropId ;
		private string[] BC000Y25_A1116UserRepPropToken ;
		private string[] BC000Y3_A286UserGUID ;
		private bool[] BC000Y3_n286UserGUID ;
		private string[] BC000Y3_A1115UserRepPropId ;
		private string[] BC000Y3_A1116UserRepPropToken ;
		private string[] BC000Y3_A1124UserRepPropValue ;
		private bool[] BC000Y3_n1124UserRepPropValue ;
		private int[] BC000Y3_A1RepId ;
		private string[] BC000Y2_A286UserGUID ;
		private bool[] BC000Y2_n286UserGUID ;
		private string[] BC000Y2_A1115UserRepPropId ;
		private string[] BC000Y2_A1116UserRepPropToken ;
		private string[] BC000Y2_A1124UserRepPropValue ;
		private bool[] BC000Y2_n1124UserRepPropValue ;
		private int[] BC000Y2_A1RepId ;
		private string[] BC000Y29_A286UserGUID ;
		private bool[] BC000Y29_n286UserGUID ;
		private string[] BC000Y29_A1115UserRepPropId ;
		private string[] BC000Y29_A1116UserRepPropToken ;
		private string[] BC000Y29_A1124UserRepPropValue ;
		private bool[] BC000Y29_n1124UserRepPropValue ;
		private int[] BC000Y29_A1RepId ;
		/// <summary>
		/// Each public entry saves the context's list in BackMsgLst, points the context at
		/// LclMsgLst so the call's messages collect there, and restores the saved list before
		/// returning; GetMessages hands out LclMsgLst.
		/// </summary>
		private msglist BackMsgLst ;
		private msglist LclMsgLst ;
		private string[] BC000Y30_A286UserGUID ;
		private bool[] BC000Y30_n286UserGUID ;
		private int[] BC000Y31_A1RepId ;
		private IDataStoreProvider pr_gam ;
      /// <summary>
      /// Stand-alone construction: makes its own context and loads its data stores, so IsMain is
      /// true and cleanup closes the connections.
      /// </summary>
      public userrepository_bc()
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores(context);
         dsGAM = context.GetDataStore("GAM");		
         dsDefault = context.GetDataStore("Gam"); 
         IsMain = true ;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Embedded construction: shares the caller's context, so IsMain is false and cleanup leaves
      /// the connections open.
      /// </summary>
      public userrepository_bc(IGxContext context)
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
      /// Prepares the bound object as a fresh insert. InitializeNonKey0Y144 resets AV17Now to
      /// DateTime.MinValue before copying it into the creation date, so that date stays MinValue
      /// until standaloneModal refreshes AV17Now and fills the empty creation date and user, which
      /// it does only when the mode read from the bound object is already INS.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0Y144( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0Y144( ) ;
         standaloneModal( ) ;
         AddRow0Y144( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// Finishes a successful step: it queues the end message chosen by the write (for example
      /// SuccessfullyAdded), runs the After Trn event and refreshes the modal defaults. After an
      /// insert it copies the A keys into Z and switches to UPD in both the field and the bound
      /// object, so a second Save of the same object updates instead of inserting. endTrnMsgTxt is
      /// cleared even when trnEnded is 0.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            if ( StringUtil.StrCmp(StringUtil.RTrim( endTrnMsgTxt), "") != 0 )
            {
               GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
            }
            E110Y2 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            if ( IsIns( )  )
            {
               Z286UserGUID = A286UserGUID;
               Z1RepId = A1RepId;
               SetMode( "UPD") ;
            }
         }
         endTrnMsgTxt = "";
      }

      public override string ToString( )
      {
         return "" ;
      }

      public GxContentInfo GetContentInfo( )
      {
         return (GxContentInfo)(null) ;
      }

      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// Validates without writing: delete mode runs the referential checks, other modes the
      /// foreign-key checks, and then every nested row is confirmed. The header mode is saved in
      /// sMode144 first because CONFIRM_0Y190 sets Gx_mode per row, and it is restored whether or
      /// not the rows pass.
      /// </summary>
      protected void CONFIRM_0Y0( )
      {
         BeforeValidate0Y144( ) ;
         if ( AnyError == 0 )
         {
            if ( IsDlt( )  )
            {
               OnDeleteControls0Y144( ) ;
            }
            else
            {
               CheckExtendedTable0Y144( ) ;
               if ( AnyError == 0 )
               {
                  ZM0Y144( 9) ;
                  ZM0Y144( 10) ;
                  ZM0Y144( 11) ;
                  ZM0Y144( 12) ;
                  ZM0Y144( 13) ;
               }
               CloseExtendedTableCursors0Y144( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            sMode144 = Gx_mode ;
            CONFIRM_0Y190( ) ;
            if ( AnyError == 0 )
            {
               Gx_mode = sMode144 ;
               IsConfirmed = 1;
            }
            Gx_mode = sMode144;
         }
      }

      /// <summary>
      /// Walks the Prop collection and confirms each row by its mode. An INS row's key must not
      /// exist yet, or DuplicatePrimaryKey is raised. A non-INS row whose key exists is loaded and
      /// delete-checked when DLT, or validated when modified; a key that no longer exists is an
      /// error unless the row is DLT. Each row that passes the filter is written back with its mode
      /// and values.
      /// </summary>
      protected void CONFIRM_0Y190( )
      {
         nGXsfl_190_idx = 0;
         while ( nGXsfl_190_idx < bcUserRepository.gxTpr_Prop.Count )
         {
            ReadRow0Y190( ) ;
            // A row with no mode takes INS or UPD from RcdFound190 as left by the last nested
            // read, before GetKey0Y190 refreshes it below.
            if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
            {
               if ( ( RcdFound190 == 0 ) )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            // Unmodified rows still marked INS are skipped; every row in another mode is visited.
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_190 != 0 ) )
            {
               GetKey0Y190( ) ;
               if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( ! IsDlt( ) ) )
               {
                  if ( ( RcdFound190 == 0 ) )
                  {
                     Gx_mode = "INS";
                     BeforeValidate0Y190( ) ;
                     if ( AnyError == 0 )
                     {
                        CheckExtendedTable0Y190( ) ;
                        if ( AnyError == 0 )
                        {
                        }
                        CloseExtendedTableCursors0Y190( ) ;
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
                  if ( RcdFound190 != 0 )
                  {
                     if ( IsDlt( ) )
                     {
                        Gx_mode = "DLT";
                        getByPrimaryKey0Y190( ) ;
                        Load0Y190( ) ;
                        BeforeValidate0Y190( ) ;
                        if ( AnyError == 0 )
                        {
                           OnDeleteControls0Y190( ) ;
                        }
                     }
                     else
                     {
                        if ( nIsMod_190 != 0 )
                        {
                           Gx_mode = "UPD";
                           BeforeValidate0Y190( ) ;
                           if ( AnyError == 0 )
                           {
                              CheckExtendedTable0Y190( ) ;
                              if ( AnyError == 0 )
                              {
                              }
                              CloseExtendedTableCursors0Y190( ) ;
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
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               /* Update All levels */
               VarsToRow190( ((SdtUserRepository_Prop)bcUserRepository.gxTpr_Prop.Item(nGXsfl_190_idx))) ;
            }
         }
      }

      /// <summary>
      /// Start event, run once by initialize; it only clears returnInSub.
      /// </summary>
      protected void E120Y2( )
      {
         /* Start Routine */
         returnInSub = false;
      }

      protected void E110Y2( )
      {
         /* After Trn Routine */
         returnInSub = false;
      }

      /// <summary>
      /// Copies current values into the originals. Codes 8 and 0 copy the eight non-key columns; -8
      /// also copies the two key fields and follows a database read, so Z matches the stored row.
      /// Codes 9 to 13 copy nothing.
      /// </summary>
      protected void ZM0Y144( short GX_JID )
      {
         if ( ( GX_JID == 8 ) || ( GX_JID == 0 ) )
         {
            Z349UserRepRecPwdAns = A349UserRepRecPwdAns;
            Z439UserRepCreDate = A439UserRepCreDate;
            Z440UserRepCreUser = A440UserRepCreUser;
            Z441UserRepUpdDate = A441UserRepUpdDate;
            Z448UserRepUpdUser = A448UserRepUpdUser;
            Z503UserRepMainRoleId = A503UserRepMainRoleId;
            Z60UserRepSecPolId = A60UserRepSecPolId;
            Z779UserRepQstUserId = A779UserRepQstUserId;
         }
         if ( ( GX_JID == 9 ) || ( GX_JID == 0 ) )
         {
         }
         if ( ( GX_JID == 10 ) || ( GX_JID == 0 ) )
         {
         }
         if ( ( GX_JID == 11 ) || ( GX_JID == 0 ) )
         {
         }
         if ( ( GX_JID == 12 ) || ( GX_JID == 0 ) )
         {
         }
         if ( ( GX_JID == 13 ) || ( GX_JID == 0 ) )
         {
         }
         if ( GX_JID == -8 )
         {
            Z349UserRepRecPwdAns = A349UserRepRecPwdAns;
            Z439UserRepCreDate = A439UserRepCreDate;
            Z440UserRepCreUser = A440UserRepCreUser;
            Z441UserRepUpdDate = A441UserRepUpdDate;
            Z448UserRepUpdUser = A448UserRepUpdUser;
            Z286UserGUID = A286UserGUID;
            Z1RepId = A1RepId;
            Z503UserRepMainRoleId = A503UserRepMainRoleId;
            Z60UserRepSecPolId = A60UserRepSecPolId;
            Z779UserRepQstUserId = A779UserRepQstUserId;
         }
      }

      /// <summary>
      /// Clears Gx_BScreen so standaloneModal may fill insert defaults.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Refreshes AV17Now and the GUID from getuserguidloged except in DSP mode, then, in INS mode
      /// only, fills the update date, creation user and creation date when they are still unset
      /// (MinValue or blank) and Gx_BScreen is 0. Values already present, such as those read from
      /// the bound object, are kept.
      /// </summary>
      protected void standaloneModal( )
      {
         if (!IsDsp())
         {
            AV17Now = DateTimeUtil.Now( context);
         }
         if (!IsDsp())
         {
            GXt_char1 = AV16UserGUIDLoged;
            new getuserguidloged(context ).execute( out  GXt_char1) ;
            AV16UserGUIDLoged = GXt_char1;
         }
         if ( IsIns( )  && (DateTime.MinValue==A441UserRepUpdDate) && ( Gx_BScreen == 0 ) )
         {
            A441UserRepUpdDate = DateTimeUtil.Now( context);
            n441UserRepUpdDate = false;
         }
         if ( IsIns( )  && (String.IsNullOrEmpty(StringUtil.RTrim( A440UserRepCreUser))) && ( Gx_BScreen == 0 ) )
         {
            A440UserRepCreUser = AV16UserGUIDLoged;
            n440UserRepCreUser = false;
         }
         if ( IsIns( )  && (DateTime.MinValue==A439UserRepCreDate) && ( Gx_BScreen == 0 ) )
         {
            A439UserRepCreDate = AV17Now;
            n439UserRepCreDate = false;
         }
      }

      /// <summary>
      /// Re-reads the non-key columns at the current key through the cursor at position 9. On a hit
      /// it sets RcdFound144 and snapshots every column into Z with ZM0Y144(-8); on a miss it
      /// changes neither the fields nor RcdFound144.
      /// </summary>
      protected void Load0Y144( )
      {
         /* Using cursor BC000Y11 */
         pr_default.execute(9, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
         // A status of 101 is handled as no row throughout this class.
         if ( (pr_default.getStatus(9) != 101) )
         {
            RcdFound144 = 1;
            A349UserRepRecPwdAns = BC000Y11_A349UserRepRecPwdAns[0];
            n349UserRepRecPwdAns = BC000Y11_n349UserRepRecPwdAns[0];
            A439UserRepCreDate = BC000Y11_A439UserRepCreDate[0];
            n439UserRepCreDate = BC000Y11_n439UserRepCreDate[0];
            A440UserRepCreUser = BC000Y11_A440UserRepCreUser[0];
            n440UserRepCreUser = BC000Y11_n440UserRepCreUser[0];
            A441UserRepUpdDate = BC000Y11_A441UserRepUpdDate[0];
            n441UserRepUpdDate = BC000Y11_n441UserRepUpdDate[0];
            A448UserRepUpdUser = BC000Y11_A448UserRepUpdUser[0];
            n448UserRepUpdUser = BC000Y11_n448UserRepUpdUser[0];
            A503UserRepMainRoleId = BC000Y11_A503UserRepMainRoleId[0];
            n503UserRepMainRoleId = BC000Y11_n503UserRepMainRoleId[0];
            A60UserRepSecPolId = BC000Y11_A60UserRepSecPolId[0];
            n60UserRepSecPolId = BC000Y11_n60UserRepSecPolId[0];
            A779UserRepQstUserId = BC000Y11_A779UserRepQstUserId[0];
            n779UserRepQstUserId = BC000Y11_n779UserRepQstUserId[0];
            ZM0Y144( -8) ;
         }
         pr_default.close(9);
         OnLoadActions0Y144( ) ;
      }

      protected void OnLoadActions0Y144( )
      {
      }

      /// <summary>
      /// Foreign-key checks for the header. It first runs standaloneModal, which refreshes the time
      /// and user used by the later stamps. The user and the repository must exist; each failure
      /// adds a message tied to its field and sets AnyError, and checking goes on so all failures
      /// are reported together.
      /// </summary>
      protected void CheckExtendedTable0Y144( )
      {
         nIsDirty_144 = 0;
         standaloneModal( ) ;
         /* Using cursor BC000Y6 */
         pr_default.execute(4, new Object[] {n286UserGUID, A286UserGUID});
         if ( (pr_default.getStatus(4) == 101) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage("GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERGUID");
            AnyError = 1;
         }
         pr_default.close(4);
         /* Using cursor BC000Y7 */
         pr_default.execute(5, new Object[] {A1RepId});
         if ( (pr_default.getStatus(5) == 101) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage("GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         pr_default.close(5);
         /* Using cursor BC000Y8 */
         pr_default.execute(6, new Object[] {A1RepId, n503UserRepMainRoleId, A503UserRepMainRoleId});
         if ( (pr_default.getStatus(6) == 101) )
         {
            // The main role, security policy and question user are optional: a missing row is an
            // error only when both RepId and the referenced id are non-zero. With
            // A503UserRepMainRoleId = 0 the check passes although no row is found; with RepId 3,
            // role 7 and no matching row, USERREPMAINROLEID gets the error.
            if ( ! ( (0==A1RepId) || (0==A503UserRepMainRoleId) ) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage("GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Repository Main Role", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERREPMAINROLEID");
               AnyError = 1;
            }
         }
         pr_default.close(6);
         /* Using cursor BC000Y9 */
         pr_default.execute(7, new Object[] {A1RepId, n60UserRepSecPolId, A60UserRepSecPolId});
         if ( (pr_default.getStatus(7) == 101) )
         {
            if ( ! ( (0==A1RepId) || (0==A60UserRepSecPolId) ) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage("GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Repository Security Policy", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERREPSECPOLID");
               AnyError = 1;
            }
         }
         pr_default.close(7);
         /* Using cursor BC000Y10 */
         pr_default.execute(8, new Object[] {A1RepId, n779UserRepQstUserId, A779UserRepQstUserId});
         if ( (pr_default.getStatus(8) == 101) )
         {
            if ( ! ( (0==A1RepId) || (0==A779UserRepQstUserId) ) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage("GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Repository Question User", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERREPQSTUSERID");
               AnyError = 1;
            }
         }
         pr_default.close(8);
      }

      /// <summary>
      /// Closes the five lookup cursors again; each was already closed after its check, and the
      /// write paths call this on every route out.
      /// </summary>
      protected void CloseExtendedTableCursors0Y144( )
      {
         pr_default.close(4);
         pr_default.close(5);
         pr_default.close(6);
         pr_default.close(7);
         pr_default.close(8);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Existence test by key only: sets RcdFound144 to 1 or 0 without loading any column, and is
      /// used to choose between insert and update.
      /// </summary>
      protected void GetKey0Y144( )
      {
         /* Using cursor BC000Y12 */
         pr_default.execute(10, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
         if ( (pr_default.getStatus(10) != 101) )
         {
            RcdFound144 = 1;
         }
         else
         {
            RcdFound144 = 0;
         }
         pr_default.close(10);
      }

      /// <summary>
      /// Full read by key into the A fields. ZM0Y144(8) first saves the outgoing values, and
      /// Load0Y144 then re-reads the row and sets Z to the stored values. The mode is switched to
      /// DSP around standaloneModal so the read refreshes no time or user and fills no insert
      /// default, then restored from sMode144. A miss, or an error already set, leaves RcdFound144
      /// at 0 and the non-key fields at their initial values.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC000Y5 */
         pr_default.execute(3, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
         if ( (pr_default.getStatus(3) != 101) )
         {
            ZM0Y144( 8) ;
            RcdFound144 = 1;
            A349UserRepRecPwdAns = BC000Y5_A349UserRepRecPwdAns[0];
            n349UserRepRecPwdAns = BC000Y5_n349UserRepRecPwdAns[0];
            A439UserRepCreDate = BC000Y5_A439UserRepCreDate[0];
            n439UserRepCreDate = BC000Y5_n439UserRepCreDate[0];
            A440UserRepCreUser = BC000Y5_A440UserRepCreUser[0];
            n440UserRepCreUser = BC000Y5_n440UserRepCreUser[0];
            A441UserRepUpdDate = BC000Y5_A441UserRepUpdDate[0];
            n441UserRepUpdDate = BC000Y5_n441UserRepUpdDate[0];
            A448UserRepUpdUser = BC000Y5_A448UserRepUpdUser[0];
            n448UserRepUpdUser = BC000Y5_n448UserRepUpdUser[0];
            A286UserGUID = BC000Y5_A286UserGUID[0];
            n286UserGUID = BC000Y5_n286UserGUID[0];
            A1RepId = BC000Y5_A1RepId[0];
            A503UserRepMainRoleId = BC000Y5_A503UserRepMainRoleId[0];
            n503UserRepMainRoleId = BC000Y5_n503UserRepMainRoleId[0];
            A60UserRepSecPolId = BC000Y5_A60UserRepSecPolId[0];
            n60UserRepSecPolId = BC000Y5_n60UserRepSecPolId[0];
            A779UserRepQstUserId = BC000Y5_A779UserRepQstUserId[0];
            n779UserRepQstUserId = BC000Y5_n779UserRepQstUserId[0];
            Z286UserGUID = A286UserGUID;
            Z1RepId = A1RepId;
            sMode144 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0Y144( ) ;
            if ( AnyError == 1 )
            {
               RcdFound144 = 0;
               InitializeNonKey0Y144( ) ;
            }
            Gx_mode = sMode144;
         }
         else
         {
            RcdFound144 = 0;
            InitializeNonKey0Y144( ) ;
            sMode144 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode144;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Sets INS when the key is absent and UPD when present, then reads the row.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0Y144( ) ;
         if ( RcdFound144 == 0 )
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
      /// Dry-run validation used by Check. CONFIRM_0Y0 picks insert, update or delete checks from
      /// Gx_mode, so update_Check and delete_Check delegate here; IsConfirmed is cleared
      /// afterwards.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_0Y0( ) ;
         IsConfirmed = 0;
      }

      protected void update_Check( )
      {
         insert_Check();
      }

      protected void delete_Check( )
      {
         insert_Check();
      }

      /// <summary>
      /// Guards updates and deletes against changes made since the row was loaded. It reads the
      /// stored row at position 2 and leaves that cursor for EndLevel0Y144 to close; a 103 status
      /// is reported as RecordIsLocked. Otherwise the row must still exist and every non-key column
      /// must equal its Z value: with Z448UserRepUpdUser "u1" and a stored "u2", Gx_longc becomes
      /// true and RecordWasChanged is raised. Inserts skip the check.
      /// </summary>
      protected void CheckOptimisticConcurrency0Y144( )
      {
         if ( ! IsIns( ) )
         {
            /* Using cursor BC000Y4 */
            pr_default.execute(2, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
            if ( (pr_default.getStatus(2) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"UserRepository"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               Gx_longc = false;
               if ( (pr_default.getStatus(2) == 101) || ( StringUtil.StrCmp(Z349UserRepRecPwdAns, BC000Y4_A349UserRepRecPwdAns[0]) != 0 ) || ( Z439UserRepCreDate != BC000Y4_A439UserRepCreDate[0] ) || ( StringUtil.StrCmp(Z440UserRepCreUser, BC000Y4_A440UserRepCreUser[0]) != 0 ) || ( Z441UserRepUpdDate != BC000Y4_A441UserRepUpdDate[0] ) || ( StringUtil.StrCmp(Z448UserRepUpdUser, BC000Y4_A448UserRepUpdUser[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( Z503UserRepMainRoleId != BC000Y4_A503UserRepMainRoleId[0] ) || ( Z60UserRepSecPolId != BC000Y4_A60UserRepSecPolId[0] ) || ( Z779UserRepQstUserId != BC000Y4_A779UserRepQstUserId[0] ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"UserRepository"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
            }
         }
      }

      /// <summary>
      /// Insert path: validate, check foreign keys, snapshot Z, stamp the update user and date in
      /// AfterConfirm0Y144, write the row, then write the nested rows and re-read. A write status
      /// of 1 is reported as DuplicatePrimaryKey, which InsertOrUpdate looks for before falling
      /// back to an update. The smart cache is told the table changed whether or not the write
      /// succeeded. End handling and the success message follow only when the foreign-key checks
      /// passed.
      /// </summary>
      protected void Insert0Y144( )
      {
         BeforeValidate0Y144( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0Y144( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0Y144( 0) ;
            CheckOptimisticConcurrency0Y144( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0Y144( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0Y144( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000Y13 */
                     pr_default.execute(11, new Object[] {n349UserRepRecPwdAns, A349UserRepRecPwdAns, n439UserRepCreDate, A439UserRepCreDate, n440UserRepCreUser, A440UserRepCreUser, n441UserRepUpdDate, A441UserRepUpdDate, n448UserRepUpdUser, A448UserRepUpdUser, n286UserGUID, A286UserGUID, A1RepId, n503UserRepMainRoleId, A503UserRepMainRoleId, n60UserRepSecPolId, A60UserRepSecPolId, n779UserRepQstUserId, A779UserRepQstUserId});
                     pr_default.close(11);
                     pr_default.SmartCacheProvider.SetUpdated("UserRepository");
                     if ( (pr_default.getStatus(11) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           ProcessLevel0Y144( ) ;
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
               Load0Y144( ) ;
            }
            EndLevel0Y144( ) ;
         }
         CloseExtendedTableCursors0Y144( ) ;
      }

      /// <summary>
      /// Update path, like Insert0Y144 but without a fresh Z snapshot, so the concurrency check
      /// compares the stored row with the values held since load. After the write the nested rows
      /// are processed and the row is re-read, so the fields and Z reflect what was stored, and the
      /// end message becomes SuccessfullyUpdated.
      /// </summary>
      protected void Update0Y144( )
      {
         BeforeValidate0Y144( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0Y144( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0Y144( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0Y144( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0Y144( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000Y14 */
                     pr_default.execute(12, new Object[] {n349UserRepRecPwdAns, A349UserRepRecPwdAns, n439UserRepCreDate, A439UserRepCreDate, n440UserRepCreUser, A440UserRepCreUser, n441UserRepUpdDate, A441UserRepUpdDate, n448UserRepUpdUser, A448UserRepUpdUser, n503UserRepMainRoleId, A503UserRepMainRoleId, n60UserRepSecPolId, A60UserRepSecPolId, n779UserRepQstUserId, A779UserRepQstUserId, n286UserGUID, A286UserGUID, A1RepId});
                     pr_default.close(12);
                     pr_default.SmartCacheProvider.SetUpdated("UserRepository");
                     if ( (pr_default.getStatus(12) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"UserRepository"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0Y144( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           ProcessLevel0Y144( ) ;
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
            EndLevel0Y144( ) ;
         }
         CloseExtendedTableCursors0Y144( ) ;
      }

      protected void DeferredUpdate0Y144( )
      {
      }

      /// <summary>
      /// Delete path in DLT mode: concurrency check, referential checks, then every child property
      /// row is deleted through a key scan before the header row itself. EndLevel0Y144 runs in DLT
      /// mode on every outcome.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate0Y144( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0Y144( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0Y144( ) ;
            AfterConfirm0Y144( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0Y144( ) ;
               if ( AnyError == 0 )
               {
                  // Child rows go first: the scan loads each child key, getByPrimaryKey0Y190 reads
                  // its Z value for the child concurrency check, and Delete0Y190 removes it.
                  ScanKeyStart0Y190( ) ;
                  while ( RcdFound190 != 0 )
                  {
                     getByPrimaryKey0Y190( ) ;
                     Delete0Y190( ) ;
                     ScanKeyNext0Y190( ) ;
                  }
                  ScanKeyEnd0Y190( ) ;
                  // The header row is deleted only if no child delete or earlier check set an
                  // error.
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000Y15 */
                     pr_default.execute(13, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
                     pr_default.close(13);
                     pr_default.SmartCacheProvider.SetUpdated("UserRepository");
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
                        GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
         }
         sMode144 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0Y144( ) ;
         Gx_mode = sMode144;
      }

      /// <summary>
      /// Refuses the delete while any of seven dependent tables still holds rows for this user and
      /// repository. Every table is checked, so one call can add several
      /// CannotDeleteReferencedRecord messages.
      /// </summary>
      protected void OnDeleteControls0Y144( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            /* Using cursor BC000Y16 */
            pr_default.execute(14, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
            if ( (pr_default.getStatus(14) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "Grants User Application for Oauth", "")}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(14);
            /* Using cursor BC000Y17 */
            pr_default.execute(15, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
            if ( (pr_default.getStatus(15) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "GAM Session History", "")}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(15);
            /* Using cursor BC000Y18 */
            pr_default.execute(16, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
            if ( (pr_default.getStatus(16) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "GAM Session", "")}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(16);
            /* Using cursor BC000Y19 */
            pr_default.execute(17, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
            if ( (pr_default.getStatus(17) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "User App", "")}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(17);
            /* Using cursor BC000Y20 */
            pr_default.execute(18, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
            if ( (pr_default.getStatus(18) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "User permission", "")}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(18);
            /* Using cursor BC000Y21 */
            pr_default.execute(19, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
            if ( (pr_default.getStatus(19) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "User member role", "")}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(19);
            /* Using cursor BC000Y22 */
            pr_default.execute(20, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
            if ( (pr_default.getStatus(20) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "User Mem App Role", "")}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(20);
         }
      }

      /// <summary>
      /// Writes the Prop collection in two passes. The first inserts, deletes or updates each row
      /// by its mode, skipping unmodified INS rows, and writes the key back to every item. The
      /// second runs only if nothing failed: DLT items are removed from the collection and the rest
      /// are set to UPD and refreshed from the database. The nested fields and flags are cleared at
      /// the end.
      /// </summary>
      protected void ProcessNestedLevel0Y190( )
      {
         nGXsfl_190_idx = 0;
         while ( nGXsfl_190_idx < bcUserRepository.gxTpr_Prop.Count )
         {
            ReadRow0Y190( ) ;
            if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
            {
               if ( ( RcdFound190 == 0 ) )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_190 != 0 ) )
            {
               standaloneNotModal0Y190( ) ;
               if ( IsIns( ) )
               {
                  /* Insert mode */
                  Gx_mode = "INS";
                  Insert0Y190( ) ;
               }
               else
               {
                  if ( IsDlt( ) )
                  {
                     Gx_mode = "DLT";
                     Delete0Y190( ) ;
                  }
                  else
                  {
                     Gx_mode = "UPD";
                     Update0Y190( ) ;
                  }
               }
            }
            // Keys are written back for every row, skipped ones included.
            KeyVarsToRow190( ((SdtUserRepository_Prop)bcUserRepository.gxTpr_Prop.Item(nGXsfl_190_idx))) ;
         }
         if ( AnyError == 0 )
         {
            /* Unique Group Remove rules */
            nGXsfl_190_idx = 0;
            while ( nGXsfl_190_idx < bcUserRepository.gxTpr_Prop.Count )
            {
               ReadRow0Y190( ) ;
               if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
               {
                  if ( ( RcdFound190 == 0 ) )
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
                  // After a removal the index steps back so the next increment lands on the item
                  // that moved into the slot: with three items and item 2 removed, the index goes
                  // to 1, the count to 2, and the next read takes the former item 3 at position 2.
                  bcUserRepository.gxTpr_Prop.RemoveElement(nGXsfl_190_idx);
                  nGXsfl_190_idx = (int)(nGXsfl_190_idx-1);
               }
               else
               {
                  Gx_mode = "UPD";
                  getByPrimaryKey0Y190( ) ;
                  VarsToRow190( ((SdtUserRepository_Prop)bcUserRepository.gxTpr_Prop.Item(nGXsfl_190_idx))) ;
               }
            }
         }
         InitAll0Y190( ) ;
         if ( AnyError != 0 )
         {
         }
         nRcdExists_190 = 0;
         nIsMod_190 = 0;
         Gxremove190 = 0;
      }

      /// <summary>
      /// Saves the header mode around the nested pass, which sets Gx_mode per row.
      /// </summary>
      protected void ProcessLevel0Y144( )
      {
         /* Save parent mode. */
         sMode144 = Gx_mode;
         ProcessNestedLevel0Y190( ) ;
         if ( AnyError != 0 )
         {
         }
         /* Restore parent mode. */
         Gx_mode = sMode144;
      }

      /// <summary>
      /// Closes the concurrency cursor opened outside INS mode, marks the step ended for AfterTrn
      /// when no error occurred, and on error clears context.wjLoc and nUserReturn.
      /// </summary>
      protected void EndLevel0Y144( )
      {
         if ( ! IsIns( ) )
         {
            pr_default.close(2);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete0Y144( ) ;
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
         IsModified = 0;
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens the key scan at position 21 and loads the first matching row into the A fields; the
      /// cursor stays open for ScanKeyNext0Y144 until ScanKeyEnd0Y144 closes it. RcdFound144 is
      /// reset first, so it is 0 when nothing matches.
      /// </summary>
      public void ScanKeyStart0Y144( )
      {
         /* Scan By routine */
         /* Using cursor BC000Y23 */
         pr_default.execute(21, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
         RcdFound144 = 0;
         if ( (pr_default.getStatus(21) != 101) )
         {
            RcdFound144 = 1;
            A349UserRepRecPwdAns = BC000Y23_A349UserRepRecPwdAns[0];
            n349UserRepRecPwdAns = BC000Y23_n349UserRepRecPwdAns[0];
            A439UserRepCreDate = BC000Y23_A439UserRepCreDate[0];
            n439UserRepCreDate = BC000Y23_n439UserRepCreDate[0];
            A440UserRepCreUser = BC000Y23_A440UserRepCreUser[0];
            n440UserRepCreUser = BC000Y23_n440UserRepCreUser[0];
            A441UserRepUpdDate = BC000Y23_A441UserRepUpdDate[0];
            n441UserRepUpdDate = BC000Y23_n441UserRepUpdDate[0];
            A448UserRepUpdUser = BC000Y23_A448UserRepUpdUser[0];
            n448UserRepUpdUser = BC000Y23_n448UserRepUpdUser[0];
            A286UserGUID = BC000Y23_A286UserGUID[0];
            n286UserGUID = BC000Y23_n286UserGUID[0];
            A1RepId = BC000Y23_A1RepId[0];
            A503UserRepMainRoleId = BC000Y23_A503UserRepMainRoleId[0];
            n503UserRepMainRoleId = BC000Y23_n503UserRepMainRoleId[0];
            A60UserRepSecPolId = BC000Y23_A60UserRepSecPolId[0];
            n60UserRepSecPolId = BC000Y23_n60UserRepSecPolId[0];
            A779UserRepQstUserId = BC000Y23_A779UserRepQstUserId[0];
            n779UserRepQstUserId = BC000Y23_n779UserRepQstUserId[0];
         }
      }

      /// <summary>
      /// Fetches the next scan row; ScanKeyLoad0Y144 sets RcdFound144 back to 1 only if one came
      /// back.
      /// </summary>
      protected void ScanKeyNext0Y144( )
      {
         /* Scan next routine */
         pr_default.readNext(21);
         RcdFound144 = 0;
         ScanKeyLoad0Y144( ) ;
      }

      /// <summary>
      /// Copies the fetched row with the mode held at DSP, then restores the saved mode.
      /// </summary>
      protected void ScanKeyLoad0Y144( )
      {
         sMode144 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(21) != 101) )
         {
            RcdFound144 = 1;
            A349UserRepRecPwdAns = BC000Y23_A349UserRepRecPwdAns[0];
            n349UserRepRecPwdAns = BC000Y23_n349UserRepRecPwdAns[0];
            A439UserRepCreDate = BC000Y23_A439UserRepCreDate[0];
            n439UserRepCreDate = BC000Y23_n439UserRepCreDate[0];
            A440UserRepCreUser = BC000Y23_A440UserRepCreUser[0];
            n440UserRepCreUser = BC000Y23_n440UserRepCreUser[0];
            A441UserRepUpdDate = BC000Y23_A441UserRepUpdDate[0];
            n441UserRepUpdDate = BC000Y23_n441UserRepUpdDate[0];
            A448UserRepUpdUser = BC000Y23_A448UserRepUpdUser[0];
            n448UserRepUpdUser = BC000Y23_n448UserRepUpdUser[0];
            A286UserGUID = BC000Y23_A286UserGUID[0];
            n286UserGUID = BC000Y23_n286UserGUID[0];
            A1RepId = BC000Y23_A1RepId[0];
            A503UserRepMainRoleId = BC000Y23_A503UserRepMainRoleId[0];
            n503UserRepMainRoleId = BC000Y23_n503UserRepMainRoleId[0];
            A60UserRepSecPolId = BC000Y23_A60UserRepSecPolId[0];
            n60UserRepSecPolId = BC000Y23_n60UserRepSecPolId[0];
            A779UserRepQstUserId = BC000Y23_A779UserRepQstUserId[0];
            n779UserRepQstUserId = BC000Y23_n779UserRepQstUserId[0];
         }
         Gx_mode = sMode144;
      }

      protected void ScanKeyEnd0Y144( )
      {
         pr_default.close(21);
      }

      /// <summary>
      /// Stamps the update date and user on every confirmed insert, update and delete, from the
      /// values standaloneModal last refreshed.
      /// </summary>
      protected void AfterConfirm0Y144( )
      {
         /* After Confirm Rules */
         A441UserRepUpdDate = AV17Now;
         n441UserRepUpdDate = false;
         A448UserRepUpdUser = AV16UserGUIDLoged;
         n448UserRepUpdUser = false;
      }

      protected void BeforeInsert0Y144( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate0Y144( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0Y144( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0Y144( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate0Y144( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes0Y144( )
      {
      }

      /// <summary>
      /// Codes 14 and 0 copy the property value into Z; -14 also copies the parent and property
      /// keys, matching the stored row after a read.
      /// </summary>
      protected void ZM0Y190( short GX_JID )
      {
         if ( ( GX_JID == 14 ) || ( GX_JID == 0 ) )
         {
            Z1124UserRepPropValue = A1124UserRepPropValue;
         }
         if ( GX_JID == -14 )
         {
            Z286UserGUID = A286UserGUID;
            Z1115UserRepPropId = A1115UserRepPropId;
            Z1116UserRepPropToken = A1116UserRepPropToken;
            Z1124UserRepPropValue = A1124UserRepPropValue;
            Z1RepId = A1RepId;
         }
      }

      protected void standaloneNotModal0Y190( )
      {
      }

      protected void standaloneModal0Y190( )
      {
      }

      /// <summary>
      /// Re-reads the value of the current property row by its full key (user, repository, property
      /// id, token) and snapshots Z on a hit; a miss changes nothing.
      /// </summary>
      protected void Load0Y190( )
      {
         /* Using cursor BC000Y24 */
         pr_default.execute(22, new Object[] {n286UserGUID, A286UserGUID, A1RepId, A1115UserRepPropId, A1116UserRepPropToken});
         if ( (pr_default.getStatus(22) != 101) )
         {
            RcdFound190 = 1;
            A1124UserRepPropValue = BC000Y24_A1124UserRepPropValue[0];
            n1124UserRepPropValue = BC000Y24_n1124UserRepPropValue[0];
            ZM0Y190( -14) ;
         }
         pr_default.close(22);
         OnLoadActions0Y190( ) ;
      }

      protected void OnLoadActions0Y190( )
      {
      }

      /// <summary>
      /// The property row has no foreign keys of its own; this only sets Gx_BScreen to 1 around the
      /// nested modal step and back to 0.
      /// </summary>
      protected void CheckExtendedTable0Y190( )
      {
         nIsDirty_190 = 0;
         Gx_BScreen = 1;
         standaloneModal0Y190( ) ;
         Gx_BScreen = 0;
      }

      protected void CloseExtendedTableCursors0Y190( )
      {
      }

      protected void enableDisable0Y190( )
      {
      }

      /// <summary>
      /// Existence test for one property row by its full four-part key.
      /// </summary>
      protected void GetKey0Y190( )
      {
         /* Using cursor BC000Y25 */
         pr_default.execute(23, new Object[] {n286UserGUID, A286UserGUID, A1RepId, A1115UserRepPropId, A1116UserRepPropToken});
         if ( (pr_default.getStatus(23) != 101) )
         {
            RcdFound190 = 1;
         }
         else
         {
            RcdFound190 = 0;
         }
         pr_default.close(23);
      }

      /// <summary>
      /// Full read of one property row. ZM0Y190(14) saves the outgoing value, the stored value is
      /// copied in, Z takes the keys, and Load0Y190 re-reads under DSP mode and sets Z to the
      /// stored value. A miss leaves RcdFound190 at 0 and the value blank.
      /// </summary>
      protected void getByPrimaryKey0Y190( )
      {
         /* Using cursor BC000Y3 */
         pr_default.execute(1, new Object[] {n286UserGUID, A286UserGUID, A1RepId, A1115UserRepPropId, A1116UserRepPropToken});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM0Y190( 14) ;
            RcdFound190 = 1;
            InitializeNonKey0Y190( ) ;
            A1115UserRepPropId = BC000Y3_A1115UserRepPropId[0];
            A1116UserRepPropToken = BC000Y3_A1116UserRepPropToken[0];
            A1124UserRepPropValue = BC000Y3_A1124UserRepPropValue[0];
            n1124UserRepPropValue = BC000Y3_n1124UserRepPropValue[0];
            Z286UserGUID = A286UserGUID;
            Z1RepId = A1RepId;
            Z1115UserRepPropId = A1115UserRepPropId;
            Z1116UserRepPropToken = A1116UserRepPropToken;
            sMode190 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0Y190( ) ;
            Load0Y190( ) ;
            Gx_mode = sMode190;
         }
         else
         {
            RcdFound190 = 0;
            InitializeNonKey0Y190( ) ;
            sMode190 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0Y190( ) ;
            Gx_mode = sMode190;
         }
         if ( IsDsp( ) || IsDlt( ) )
         {
            DisableAttributes0Y190( ) ;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Same guard as the header check, for one property row: outside INS mode the stored row at
      /// position 0 must exist and its value must equal Z1124UserRepPropValue, else
      /// RecordWasChanged; a 103 status is RecordIsLocked. The cursor stays open until
      /// EndLevel0Y190.
      /// </summary>
      protected void CheckOptimisticConcurrency0Y190( )
      {
         if ( ! IsIns( ) )
         {
            /* Using cursor BC000Y2 */
            pr_default.execute(0, new Object[] {n286UserGUID, A286UserGUID, A1RepId, A1115UserRepPropId, A1116UserRepPropToken});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"UserRepositoryProp"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z1124UserRepPropValue, BC000Y2_A1124UserRepPropValue[0]) != 0 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"UserRepositoryProp"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
         }
      }

      /// <summary>
      /// Inserts one property row; a write status of 1 becomes DuplicatePrimaryKey. There is no
      /// re-read here, because the second pass of ProcessNestedLevel0Y190 refreshes every surviving
      /// row.
      /// </summary>
      protected void Insert0Y190( )
      {
         BeforeValidate0Y190( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0Y190( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0Y190( 0) ;
            CheckOptimisticConcurrency0Y190( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0Y190( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0Y190( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000Y26 */
                     pr_default.execute(24, new Object[] {n286UserGUID, A286UserGUID, A1115UserRepPropId, A1116UserRepPropToken, n1124UserRepPropValue, A1124UserRepPropValue, A1RepId});
                     pr_default.close(24);
                     pr_default.SmartCacheProvider.SetUpdated("UserRepositoryProp");
                     if ( (pr_default.getStatus(24) == 1) )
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
               Load0Y190( ) ;
            }
            EndLevel0Y190( ) ;
         }
         CloseExtendedTableCursors0Y190( ) ;
      }

      /// <summary>
      /// Updates the value of one property row keyed by user, repository, id and token; on success
      /// it re-reads the row so Z matches the stored value.
      /// </summary>
      protected void Update0Y190( )
      {
         BeforeValidate0Y190( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0Y190( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0Y190( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0Y190( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0Y190( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000Y27 */
                     pr_default.execute(25, new Object[] {n1124UserRepPropValue, A1124UserRepPropValue, n286UserGUID, A286UserGUID, A1RepId, A1115UserRepPropId, A1116UserRepPropToken});
                     pr_default.close(25);
                     pr_default.SmartCacheProvider.SetUpdated("UserRepositoryProp");
                     if ( (pr_default.getStatus(25) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"UserRepositoryProp"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0Y190( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           getByPrimaryKey0Y190( ) ;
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
            EndLevel0Y190( ) ;
         }
         CloseExtendedTableCursors0Y190( ) ;
      }

      protected void DeferredUpdate0Y190( )
      {
      }

      /// <summary>
      /// Deletes one property row after the concurrency check; EndLevel0Y190 runs in DLT mode
      /// whatever the outcome, then the saved mode is restored.
      /// </summary>
      protected void Delete0Y190( )
      {
         Gx_mode = "DLT";
         BeforeValidate0Y190( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0Y190( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0Y190( ) ;
            AfterConfirm0Y190( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0Y190( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC000Y28 */
                  pr_default.execute(26, new Object[] {n286UserGUID, A286UserGUID, A1RepId, A1115UserRepPropId, A1116UserRepPropToken});
                  pr_default.close(26);
                  pr_default.SmartCacheProvider.SetUpdated("UserRepositoryProp");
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
         sMode190 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0Y190( ) ;
         Gx_mode = sMode190;
      }

      protected void OnDeleteControls0Y190( )
      {
         standaloneModal0Y190( ) ;
      }

      /// <summary>
      /// Closes the property concurrency cursor when not inserting and clears the context return
      /// fields on error; unlike the header level it does not mark the transaction ended.
      /// </summary>
      protected void EndLevel0Y190( )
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
      /// Opens the scan of property rows for the current header key at position 27 and loads the
      /// first row's key and value; RcdFound190 stays 0 when the header has no properties.
      /// </summary>
      public void ScanKeyStart0Y190( )
      {
         /* Scan By routine */
         /* Using cursor BC000Y29 */
         pr_default.execute(27, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
         RcdFound190 = 0;
         if ( (pr_default.getStatus(27) != 101) )
         {
            RcdFound190 = 1;
            A1115UserRepPropId = BC000Y29_A1115UserRepPropId[0];
            A1116UserRepPropToken = BC000Y29_A1116UserRepPropToken[0];
            A1124UserRepPropValue = BC000Y29_A1124UserRepPropValue[0];
            n1124UserRepPropValue = BC000Y29_n1124UserRepPropValue[0];
         }
      }

      protected void ScanKeyNext0Y190( )
      {
         /* Scan next routine */
         pr_default.readNext(27);
         RcdFound190 = 0;
         ScanKeyLoad0Y190( ) ;
      }

      /// <summary>
      /// Copies the next fetched property row with the mode held at DSP, then restores the saved
      /// mode.
      /// </summary>
      protected void ScanKeyLoad0Y190( )
      {
         sMode190 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(27) != 101) )
         {
            RcdFound190 = 1;
            A1115UserRepPropId = BC000Y29_A1115UserRepPropId[0];
            A1116UserRepPropToken = BC000Y29_A1116UserRepPropToken[0];
            A1124UserRepPropValue = BC000Y29_A1124UserRepPropValue[0];
            n1124UserRepPropValue = BC000Y29_n1124UserRepPropValue[0];
         }
         Gx_mode = sMode190;
      }

      protected void ScanKeyEnd0Y190( )
      {
         pr_default.close(27);
      }

      protected void AfterConfirm0Y190( )
      {
         /* After Confirm Rules */
      }

      protected void BeforeInsert0Y190( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate0Y190( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0Y190( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0Y190( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate0Y190( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes0Y190( )
      {
      }

      protected void send_integrity_lvl_hashes0Y190( )
      {
      }

      protected void send_integrity_lvl_hashes0Y144( )
      {
      }

      /// <summary>
      /// Writes the header fields into the bound object.
      /// </summary>
      protected void AddRow0Y144( )
      {
         VarsToRow144( bcUserRepository) ;
      }

      /// <summary>
      /// Reads the whole bound object into the header fields, audit columns included.
      /// </summary>
      protected void ReadRow0Y144( )
      {
         RowToVars144( bcUserRepository, 1) ;
      }

      /// <summary>
      /// Appends a new item built from the current property fields and marks it UPD and unmodified,
      /// so the next write treats it as a stored row rather than a new one.
      /// </summary>
      protected void AddRow0Y190( )
      {
         SdtUserRepository_Prop obj190 ;
         obj190 = new SdtUserRepository_Prop(context);
         VarsToRow190( obj190) ;
         bcUserRepository.gxTpr_Prop.Add(obj190, 0);
         obj190.gxTpr_Mode = "UPD";
         obj190.gxTpr_Modified = 0;
      }

      /// <summary>
      /// Advances the index and copies that item into the property fields, including its mode and
      /// Modified flag; callers start the index one below the first item.
      /// </summary>
      protected void ReadRow0Y190( )
      {
         nGXsfl_190_idx = (int)(nGXsfl_190_idx+1);
         RowToVars190( ((SdtUserRepository_Prop)bcUserRepository.gxTpr_Prop.Item(nGXsfl_190_idx)), 1) ;
      }

      /// <summary>
      /// Resets the non-key header fields and originals. AV17Now and AV16UserGUIDLoged are reset
      /// before being copied, so the creation date becomes MinValue and the creation user blank,
      /// which standaloneModal in INS mode treats as unset; the update date takes the current time
      /// instead.
      /// </summary>
      protected void InitializeNonKey0Y144( )
      {
         AV17Now = (DateTime)(DateTime.MinValue);
         AV16UserGUIDLoged = "";
         A60UserRepSecPolId = 0;
         n60UserRepSecPolId = false;
         A503UserRepMainRoleId = 0;
         n503UserRepMainRoleId = false;
         A779UserRepQstUserId = 0;
         n779UserRepQstUserId = false;
         A349UserRepRecPwdAns = "";
         n349UserRepRecPwdAns = false;
         A448UserRepUpdUser = "";
         n448UserRepUpdUser = false;
         A439UserRepCreDate = AV17Now;
         n439UserRepCreDate = false;
         A440UserRepCreUser = AV16UserGUIDLoged;
         n440UserRepCreUser = false;
         A441UserRepUpdDate = DateTimeUtil.Now( context);
         n441UserRepUpdDate = false;
         Z349UserRepRecPwdAns = "";
         Z439UserRepCreDate = (DateTime)(DateTime.MinValue);
         Z440UserRepCreUser = "";
         Z441UserRepUpdDate = (DateTime)(DateTime.MinValue);
         Z448UserRepUpdUser = "";
         Z503UserRepMainRoleId = 0;
         Z60UserRepSecPolId = 0;
         Z779UserRepQstUserId = 0;
      }

      /// <summary>
      /// Also clears both key fields.
      /// </summary>
      protected void InitAll0Y144( )
      {
         A286UserGUID = "";
         n286UserGUID = false;
         A1RepId = 0;
         InitializeNonKey0Y144( ) ;
      }

      /// <summary>
      /// Restores the audit columns to the initial values kept in the i fields and marks them
      /// non-null.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A441UserRepUpdDate = i441UserRepUpdDate;
         n441UserRepUpdDate = false;
         A440UserRepCreUser = i440UserRepCreUser;
         n440UserRepCreUser = false;
         A439UserRepCreDate = i439UserRepCreDate;
         n439UserRepCreDate = false;
      }

      protected void InitializeNonKey0Y190( )
      {
         A1124UserRepPropValue = "";
         n1124UserRepPropValue = false;
         Z1124UserRepPropValue = "";
      }

      /// <summary>
      /// Clears the property key fields and then the value.
      /// </summary>
      protected void InitAll0Y190( )
      {
         A1115UserRepPropId = "";
         A1116UserRepPropToken = "";
         InitializeNonKey0Y190( ) ;
      }

      protected void StandaloneModalInsert0Y190( )
      {
      }

		/// <summary>
		/// Mode tests compare exactly, so an empty or unknown mode matches none of them.
		/// </summary>
		protected bool IsIns( )
		{
			return (StringUtil.StrCmp(Gx_mode,"INS")==0 ? true : false) ;
		}

		protected bool IsDlt( )
		{
			return (StringUtil.StrCmp(Gx_mode,"DLT")==0 ? true : false) ;
		}
		protected bool IsUpd( )
		{
			return (StringUtil.StrCmp(Gx_mode,"UPD")==0 ? true : false) ;
		}

		protected bool IsDsp( )
		{
			return (StringUtil.StrCmp(Gx_mode,"DSP")==0 ? true : false) ;
		}

		/// <summary>
		/// Copies current values, originals and null flags into the bound object, turning each flag
		/// into 0 or 1, so the caller sees both what is held and what was read.
		/// </summary>
		public void VarsToRow144( SdtUserRepository obj144 )
		{
			obj144.gxTpr_Mode = Gx_mode;
			obj144.gxTpr_Userrepsecpolid = A60UserRepSecPolId;
			obj144.gxTpr_Userrepmainroleid = A503UserRepMainRoleId;
			obj144.gxTpr_Userrepqstuserid = A779UserRepQstUserId;
			obj144.gxTpr_Userreprecpwdans = A349UserRepRecPwdAns;
			obj144.gxTpr_Userrepupduser = A448UserRepUpdUser;
			obj144.gxTpr_Userrepcredate = A439UserRepCreDate;
			obj144.gxTpr_Userrepcreuser = A440UserRepCreUser;
			obj144.gxTpr_Userrepupddate = A441UserRepUpdDate;
			obj144.gxTpr_Userguid = A286UserGUID;
			obj144.gxTpr_Repid = A1RepId;
			obj144.gxTpr_Userguid_Z = Z286UserGUID;
			obj144.gxTpr_Repid_Z = Z1RepId;
			obj144.gxTpr_Userrepsecpolid_Z = Z60UserRepSecPolId;
			obj144.gxTpr_Userrepmainroleid_Z = Z503UserRepMainRoleId;
			obj144.gxTpr_Userrepqstuserid_Z = Z779UserRepQstUserId;
			obj144.gxTpr_Userreprecpwdans_Z = Z349UserRepRecPwdAns;
			obj144.gxTpr_Userrepcredate_Z = Z439UserRepCreDate;
			obj144.gxTpr_Userrepcreuser_Z = Z440UserRepCreUser;
			obj144.gxTpr_Userrepupddate_Z = Z441UserRepUpdDate;
			obj144.gxTpr_Userrepupduser_Z = Z448UserRepUpdUser;
			obj144.gxTpr_Userguid_N = (short)(Convert.ToInt16(n286UserGUID));
			obj144.gxTpr_Userrepsecpolid_N = (short)(Convert.ToInt16(n60UserRepSecPolId));
			obj144.gxTpr_Userrepmainroleid_N = (short)(Convert.ToInt16(n503UserRepMainRoleId));
			obj144.gxTpr_Userrepqstuserid_N = (short)(Convert.ToInt16(n779UserRepQstUserId));
			obj144.gxTpr_Userreprecpwdans_N = (short)(Convert.ToInt16(n349UserRepRecPwdAns));
			obj144.gxTpr_Userrepcredate_N = (short)(Convert.ToInt16(n439UserRepCreDate));
			obj144.gxTpr_Userrepcreuser_N = (short)(Convert.ToInt16(n440UserRepCreUser));
			obj144.gxTpr_Userrepupddate_N = (short)(Convert.ToInt16(n441UserRepUpdDate));
			obj144.gxTpr_Userrepupduser_N = (short)(Convert.ToInt16(n448UserRepUpdUser));
			obj144.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Writes only the two key fields.
		/// </summary>
		public void KeyVarsToRow144( SdtUserRepository obj144 )
		{
			obj144.gxTpr_Userguid = A286UserGUID;
			obj144.gxTpr_Repid = A1RepId;
		}

		/// <summary>
		/// Copies the bound object into the fields, mode first. The four audit columns are copied
		/// only when forceLoad is 1; Load and Check pass 0 and keep the values already held. Null
		/// flags are first set false and then replaced from the object's _N values, so a Userguid_N
		/// of 1 ends as n286UserGUID true.
		/// </summary>
		public void RowToVars144( SdtUserRepository obj144 ,
							int forceLoad )
		{
			Gx_mode = obj144.gxTpr_Mode;
			A60UserRepSecPolId = obj144.gxTpr_Userrepsecpolid;
			n60UserRepSecPolId = false;
			A503UserRepMainRoleId = obj144.gxTpr_Userrepmainroleid;
			n503UserRepMainRoleId = false;
			A779UserRepQstUserId = obj144.gxTpr_Userrepqstuserid;
			n779UserRepQstUserId = false;
			A349UserRepRecPwdAns = obj144.gxTpr_Userreprecpwdans;
			n349UserRepRecPwdAns = false;
			if (forceLoad == 1)
			{
				A448UserRepUpdUser = obj144.gxTpr_Userrepupduser;
				n448UserRepUpdUser = false;
			}
			if (forceLoad == 1)
			{
				A439UserRepCreDate = obj144.gxTpr_Userrepcredate;
				n439UserRepCreDate = false;
			}
			if (forceLoad == 1)
			{
				A440UserRepCreUser = obj144.gxTpr_Userrepcreuser;
				n440UserRepCreUser = false;
			}
			if (forceLoad == 1)
			{
				A441UserRepUpdDate = obj144.gxTpr_Userrepupddate;
				n441UserRepUpdDate = false;
			}
			A286UserGUID = obj144.gxTpr_Userguid;
			n286UserGUID = false;
			A1RepId = obj144.gxTpr_Repid;
			Z286UserGUID = obj144.gxTpr_Userguid_Z;
			Z1RepId = obj144.gxTpr_Repid_Z;
			Z60UserRepSecPolId = obj144.gxTpr_Userrepsecpolid_Z;
			Z503UserRepMainRoleId = obj144.gxTpr_Userrepmainroleid_Z;
			Z779UserRepQstUserId = obj144.gxTpr_Userrepqstuserid_Z;
			Z349UserRepRecPwdAns = obj144.gxTpr_Userreprecpwdans_Z;
			Z439UserRepCreDate = obj144.gxTpr_Userrepcredate_Z;
			Z440UserRepCreUser = obj144.gxTpr_Userrepcreuser_Z;
			Z441UserRepUpdDate = obj144.gxTpr_Userrepupddate_Z;
			Z448UserRepUpdUser = obj144.gxTpr_Userrepupduser_Z;
			n286UserGUID = Convert.ToBoolean(obj144.gxTpr_Userguid_N);
			n60UserRepSecPolId = Convert.ToBoolean(obj144.gxTpr_Userrepsecpolid_N);
			n503UserRepMainRoleId = Convert.ToBoolean(obj144.gxTpr_Userrepmainroleid_N);
			n779UserRepQstUserId = Convert.ToBoolean(obj144.gxTpr_Userrepqstuserid_N);
			n349UserRepRecPwdAns = Convert.ToBoolean(obj144.gxTpr_Userreprecpwdans_N);
			n439UserRepCreDate = Convert.ToBoolean(obj144.gxTpr_Userrepcredate_N);
			n440UserRepCreUser = Convert.ToBoolean(obj144.gxTpr_Userrepcreuser_N);
			n441UserRepUpdDate = Convert.ToBoolean(obj144.gxTpr_Userrepupddate_N);
			n448UserRepUpdUser = Convert.ToBoolean(obj144.gxTpr_Userrepupduser_N);
			Gx_mode = obj144.gxTpr_Mode;
		}

		/// <summary>
		/// Writes the current property row into an item, including its mode and the Modified flag
		/// that the later passes use to skip unchanged new rows.
		/// </summary>
		public void VarsToRow190( SdtUserRepository_Prop obj190 )
		{
			obj190.gxTpr_Mode = Gx_mode;
			obj190.gxTpr_Userreppropvalue = A1124UserRepPropValue;
			obj190.gxTpr_Userreppropid = A1115UserRepPropId;
			obj190.gxTpr_Userrepproptoken = A1116UserRepPropToken;
			obj190.gxTpr_Userreppropid_Z = Z1115UserRepPropId;
			obj190.gxTpr_Userrepproptoken_Z = Z1116UserRepPropToken;
			obj190.gxTpr_Userreppropvalue_Z = Z1124UserRepPropValue;
			obj190.gxTpr_Userreppropvalue_N = (short)(Convert.ToInt16(n1124UserRepPropValue));
			obj190.gxTpr_Modified = nIsMod_190;
		}

		/// <summary>
		/// Writes only the property id and token.
		/// </summary>
		public void KeyVarsToRow190( SdtUserRepository_Prop obj190 )
		{
			obj190.gxTpr_Userreppropid = A1115UserRepPropId;
			obj190.gxTpr_Userrepproptoken = A1116UserRepPropToken;
		}

		/// <summary>
		/// Reads one item into the property fields, taking its mode and Modified flag as well.
		/// </summary>
		public void RowToVars190( SdtUserRepository_Prop obj190 ,
							int forceLoad )
		{
			Gx_mode = obj190.gxTpr_Mode;
			A1124UserRepPropValue = obj190.gxTpr_Userreppropvalue;
			n1124UserRepPropValue = false;
			A1115UserRepPropId = obj190.gxTpr_Userreppropid;
			A1116UserRepPropToken = obj190.gxTpr_Userrepproptoken;
			Z1115UserRepPropId = obj190.gxTpr_Userreppropid_Z;
			Z1116UserRepPropToken = obj190.gxTpr_Userrepproptoken_Z;
			Z1124UserRepPropValue = obj190.gxTpr_Userreppropvalue_Z;
			n1124UserRepPropValue = Convert.ToBoolean(obj190.gxTpr_Userreppropvalue_N);
			nIsMod_190 = obj190.gxTpr_Modified;
		}

		/// <summary>
		/// Loads by an explicit key: getParm position 0 is the user GUID and 1 the repository id.
		/// When the row exists the mode becomes UPD, the Z keys match, and the Prop collection is
		/// rebuilt from the stored property rows. When it does not, the mode becomes INS, the user
		/// and repository are checked for existence, the collection stays empty and
		/// PrimaryKeyNotFound is added, so Errors reports 1 even when both references exist.
		/// </summary>
		public void LoadKey(Object[] obj)
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= LclMsgLst;
			A286UserGUID = (string)getParm(obj,0);
			n286UserGUID = false;
			A1RepId = (int)getParm(obj,1);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey0Y144( ) ;
			ScanKeyStart0Y144( ) ;
			if ( RcdFound144 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC000Y30 */
				pr_default.execute(28, new Object[] {n286UserGUID, A286UserGUID});
				if ( (pr_default.getStatus(28) == 101) )
				{
					GX_msglist.addItem(StringUtil.Format( context.GetMessage("GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERGUID");
					AnyError = 1;
				}
				pr_default.close(28);
				/* Using cursor BC000Y31 */
				pr_default.execute(29, new Object[] {A1RepId});
				if ( (pr_default.getStatus(29) == 101) )
				{
					GX_msglist.addItem(StringUtil.Format( context.GetMessage("GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(29);
			}
			else
			{
				Gx_mode = "UPD";
				Z286UserGUID = A286UserGUID;
				Z1RepId = A1RepId;
			}
			ZM0Y144( -8) ;
			OnLoadActions0Y144( ) ;
			AddRow0Y144( ) ;
			// The collection is emptied before any refill, including when the key is not found, so
			// no earlier rows survive.
			bcUserRepository.gxTpr_Prop.ClearCollection();
			if ( RcdFound144 == 1 )
			{
				ScanKeyStart0Y190( ) ;
				nGXsfl_190_idx = 1;
				while ( RcdFound190 != 0 )
				{
					// Z keys are set before ZM0Y190(-14) so each added item carries originals
					// equal to the stored row.
					Z286UserGUID = A286UserGUID;
					Z1RepId = A1RepId;
					Z1115UserRepPropId = A1115UserRepPropId;
					Z1116UserRepPropToken = A1116UserRepPropToken;
					ZM0Y190( -14) ;
					OnLoadActions0Y190( ) ;
					nRcdExists_190 = 1;
					nIsMod_190 = 0;
					AddRow0Y190( ) ;
					nGXsfl_190_idx = (int)(nGXsfl_190_idx+1);
					ScanKeyNext0Y190( ) ;
				}
				ScanKeyEnd0Y190( ) ;
			}
			ScanKeyEnd0Y144( ) ;
			if ( RcdFound144 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same flow as LoadKey, but the key comes from the bound object through RowToVars144 with
		/// forceLoad 0.
		/// </summary>
		public void Load()
		{
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= LclMsgLst;
			RowToVars144( bcUserRepository, 0) ;
			ScanKeyStart0Y144( ) ;
			if ( RcdFound144 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC000Y30 */
				pr_default.execute(28, new Object[] {n286UserGUID, A286UserGUID});
				if ( (pr_default.getStatus(28) == 101) )
				{
					GX_msglist.addItem(StringUtil.Format( context.GetMessage("GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERGUID");
					AnyError = 1;
				}
				pr_default.close(28);
				/* Using cursor BC000Y31 */
				pr_default.execute(29, new Object[] {A1RepId});
				if ( (pr_default.getStatus(29) == 101) )
				{
					GX_msglist.addItem(StringUtil.Format( context.GetMessage("GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(29);
			}
			else
			{
				Gx_mode = "UPD";
				Z286UserGUID = A286UserGUID;
				Z1RepId = A1RepId;
			}
			ZM0Y144( -8) ;
			OnLoadActions0Y144( ) ;
			AddRow0Y144( ) ;
			bcUserRepository.gxTpr_Prop.ClearCollection();
			if ( RcdFound144 == 1 )
			{
				ScanKeyStart0Y190( ) ;
				nGXsfl_190_idx = 1;
				while ( RcdFound190 != 0 )
				{
					Z286UserGUID = A286UserGUID;
					Z1RepId = A1RepId;
					Z1115UserRepPropId = A1115UserRepPropId;
					Z1116UserRepPropToken = A1116UserRepPropToken;
					ZM0Y190( -14) ;
					OnLoadActions0Y190( ) ;
					nRcdExists_190 = 1;
					nIsMod_190 = 0;
					AddRow0Y190( ) ;
					nGXsfl_190_idx = (int)(nGXsfl_190_idx+1);
					ScanKeyNext0Y190( ) ;
				}
				ScanKeyEnd0Y190( ) ;
			}
			ScanKeyEnd0Y144( ) ;
			if ( RcdFound144 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Chooses the write from the mode and whether the key exists. INS inserts directly and
		/// relies on the write status to catch a duplicate. For an existing row, a key that differs
		/// from Z is refused and put back, DLT deletes, and anything else updates. For a missing
		/// row, DLT is refused, a changed key inserts unless the mode is UPD, and an unchanged key
		/// in UPD means the row was deleted meanwhile.
		/// </summary>
		protected void SaveImpl( )
		{
			nKeyPressed = 1;
			GetKey0Y144( ) ;
			if ( IsIns( ) )
			{
				/* Insert record */
				Insert0Y144( ) ;
			}
			else
			{
				if ( RcdFound144 == 1 )
				{
					// For example, an object loaded with repository 4 whose RepId is then set to 5
					// fails here when a row for 5 exists; A1RepId goes back to 4 so the object
					// still names the loaded row.
					if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) )
					{
						A286UserGUID = Z286UserGUID;
						n286UserGUID = false;
						A1RepId = Z1RepId;
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( IsDlt( ) )
					{
						/* Delete record */
						delete( ) ;
						// AfterTrn runs here and again at the end; the second call finds trnEnded
						// already reset and only clears the end message.
						AfterTrn( ) ;
					}
					else
					{
						/* Update record */
						Gx_mode = "UPD";
						Update0Y144( ) ;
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
						if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) )
						{
							if ( IsUpd( ) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
								/* Insert record */
								Gx_mode = "INS";
								Insert0Y144( ) ;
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
								/* Insert record */
								Gx_mode = "INS";
								Insert0Y144( ) ;
							}
						}
					}
				}
			}
			AfterTrn( ) ;
		}

		/// <summary>
		/// Copies the whole bound object in, audit columns included, runs SaveImpl and copies the
		/// result back.
		/// </summary>
		public void Save()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars144( bcUserRepository, 1) ;
			SaveImpl( ) ;
			VarsToRow144( bcUserRepository) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Forces INS whatever the object's mode; returns true when no error was recorded.
		/// </summary>
		public bool Insert()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars144( bcUserRepository, 1) ;
			Gx_mode = "INS";
			Insert0Y144( ) ;
			AfterTrn( ) ;
			VarsToRow144( bcUserRepository) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// In UPD mode this is an ordinary save. In any other mode a second SdtUserRepository is
		/// loaded by the current key, given the bound object's changes through UpdateDirties,
		/// saved, and copied back over the bound object; its messages and error state replace this
		/// transaction's, and on success its mode is adopted and AfterTrn runs.
		/// </summary>
		protected void UpdateImpl( )
		{
			if ( IsUpd( ) )
			{
				SaveImpl( ) ;
				VarsToRow144( bcUserRepository) ;
			}
			else
			{
				SdtUserRepository auxBC = new SdtUserRepository(context) ;
				IGxSilentTrn auxTrn = auxBC.getTransaction() ;
				auxBC.Load(A286UserGUID, A1RepId);
				if ( auxTrn.Errors() == 0 )
				{
					auxBC.UpdateDirties(bcUserRepository);
					auxBC.Save();
					bcUserRepository.Copy((GxUserType)(auxBC));
				}
				// The auxiliary transaction's messages become the local list, so GetMessages
				// returns them.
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

		public bool Update()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars144( bcUserRepository, 1) ;
			UpdateImpl( ) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Tries an insert first. If it fails and the message item read with getItemValue(1) is
		/// DuplicatePrimaryKey, the messages are cleared and the update path runs; since the mode
		/// is still INS, UpdateImpl takes the route that loads the stored row and applies the
		/// changes. Any other failure is copied back as it is.
		/// </summary>
		public bool InsertOrUpdate()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars144( bcUserRepository, 1) ;
			Gx_mode = "INS";
			Insert0Y144( ) ;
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
					VarsToRow144( bcUserRepository) ;
				}
			}
			else
			{
				AfterTrn( ) ;
				VarsToRow144( bcUserRepository) ;
			}
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Dry run of Save: the decision mirrors SaveImpl but goes through the confirm routines,
		/// which validate without writing, and an existing key in INS mode is a duplicate at once.
		/// The audit columns are not read from the object (forceLoad 0), and the key cursors are
		/// closed and the data stores rolled back before the fields are written back.
		/// </summary>
		public void Check()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars144( bcUserRepository, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey0Y144( ) ;
			if ( RcdFound144 == 1 )
			{
				if ( IsIns( ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) )
				{
					A286UserGUID = Z286UserGUID;
					n286UserGUID = false;
					A1RepId = Z1RepId;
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
				if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) )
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
			pr_default.close(28);
			pr_default.close(29);
			// Rolls back the data stores so a check ends without leaving pending changes.
			context.RollbackDataStores("userrepository_bc",pr_default);
			VarsToRow144( bcUserRepository) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Collapses AnyError to 0 or 1.
		/// </summary>
		public int Errors()
		{
			if ( AnyError == 0 )
			{
				return 0 ;
			}
			return 1 ;
		}

		public msglist GetMessages()
		{
			return LclMsgLst ;
		}

		/// <summary>
		/// Reads the mode from the bound object and also overwrites Gx_mode with it.
		/// </summary>
		public string GetMode( )
		{
			Gx_mode = bcUserRepository.gxTpr_Mode;
			return Gx_mode ;
		}

		/// <summary>
		/// Sets the mode in both the field and the bound object, keeping them in step.
		/// </summary>
		public void SetMode( string lMode )
		{
			Gx_mode = lMode;
			bcUserRepository.gxTpr_Mode = Gx_mode;
		}

      /// <summary>
      /// Binds a new object, defaulting a blank mode to INS. With sdtToBc 1 the current fields are
      /// written into the object; otherwise the object's values are read into the fields. Rebinding
      /// the same object only defaults its mode.
      /// </summary>
      public void SetSDT(GxSilentTrnSdt sdt, short sdtToBc)
      {
         if (sdt != bcUserRepository)
         {
            bcUserRepository = (SdtUserRepository)(sdt);
            if (StringUtil.StrCmp(bcUserRepository.gxTpr_Mode, "") == 0)
            {
               bcUserRepository.gxTpr_Mode = "INS";
            }
            if (sdtToBc == 1)
            {
               VarsToRow144(bcUserRepository);
            }
            else
            {
               RowToVars144(bcUserRepository, 1);
            }
         }
         else
         {
            if (StringUtil.StrCmp(bcUserRepository.gxTpr_Mode, "") == 0)
            {
               bcUserRepository.gxTpr_Mode = "INS";
            }
         }
      }

		/// <summary>
		/// Re-reads the bound object into the fields, audit columns included.
		/// </summary>
		public void ReloadFromSDT( )
		{
			RowToVars144( bcUserRepository, 1) ;
		}

      public void ForceCommitOnExit( )
      {
         mustCommit = true ;
      }

		public SdtUserRepository UserRepository_BC
		{
			get {
				return bcUserRepository ;
			}

		}

		/// <summary>
		/// Runs initialize, which builds the data store providers and resets state; the data
		/// methods need it first.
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
		/// Flushes output and closes the cursors that key reads may leave open; connections are
		/// closed only when this instance created its own context.
		/// </summary>
		public override void cleanup( )
		{
         flushBuffer();
			CloseOpenCursors();
         if (IsMain)
         {
            context.CloseConnections();
         }
		}

		protected void CloseOpenCursors( )
		{
			pr_default.close(1);
			pr_default.close(3);
			pr_default.close(28);
			pr_default.close(29);
		}

		/// <summary>
		/// Resets every field, allocates the one-slot cursor buffers and builds the data store
		/// providers. In the array given to pr_default, position n lists the buffers filled by
		/// execute(n): position 0 holds the BC000Y2 buffers used by the property concurrency check,
		/// position 9 the BC000Y11 buffers used by Load0Y144. Empty entries belong to the cursors
		/// used for insert, update and delete, such as positions 11 and 24.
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
			sMode144 = "";
			Z349UserRepRecPwdAns = "";
			A349UserRepRecPwdAns = "";
			Z439UserRepCreDate = DateTime.MinValue;
			A439UserRepCreDate = DateTime.MinValue;
			Z440UserRepCreUser = "";
			A440UserRepCreUser = "";
			Z441UserRepUpdDate = DateTime.MinValue;
			A441UserRepUpdDate = DateTime.MinValue;
			Z448UserRepUpdUser = "";
			A448UserRepUpdUser = "";
			AV17Now = (DateTime)(DateTime.MinValue);
			AV16UserGUIDLoged = "";
			GXt_char1 = "";
			BC000Y11_A349UserRepRecPwdAns = new string[] {""} ;
			BC000Y11_n349UserRepRecPwdAns = new bool[] {false} ;
			BC000Y11_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y11_n439UserRepCreDate = new bool[] {false} ;
			BC000Y11_A440UserRepCreUser = new string[] {""} ;
			BC000Y11_n440UserRepCreUser = new bool[] {false} ;
			BC000Y11_A441UserRepUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y11_n441UserRepUpdDate = new bool[] {false} ;
			BC000Y11_A448UserRepUpdUser = new string[] {""} ;
			BC000Y11_n448UserRepUpdUser = new bool[] {false} ;
			BC000Y11_A286UserGUID = new string[] {""} ;
			BC000Y11_n286UserGUID = new bool[] {false} ;
			BC000Y11_A1RepId = new int[1] ;
			BC000Y11_A503UserRepMainRoleId = new long[1] ;
			BC000Y11_n503UserRepMainRoleId = new bool[] {false} ;
			BC000Y11_A60UserRepSecPolId = new int[1] ;
			BC000Y11_n60UserRepSecPolId = new bool[] {false} ;
			BC000Y11_A779UserRepQstUserId = new int[1] ;
			BC000Y11_n779UserRepQstUserId = new bool[] {false} ;
			BC000Y6_A286UserGUID = new string[] {""} ;
			BC000Y6_n286UserGUID = new bool[] {false} ;
			BC000Y7_A1RepId = new int[1] ;
			BC000Y8_A1RepId = new int[1] ;
			BC000Y9_A1RepId = new int[1] ;
			BC000Y10_A1RepId = new int[1] ;
			BC000Y12_A286UserGUID = new string[] {""} ;
			BC000Y12_n286UserGUID = new bool[] {false} ;
			BC000Y12_A1RepId = new int[1] ;
			BC000Y5_A349UserRepRecPwdAns = new string[] {""} ;
			BC000Y5_n349UserRepRecPwdAns = new bool[] {false} ;
			BC000Y5_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y5_n439UserRepCreDate = new bool[] {false} ;
			BC000Y5_A440UserRepCreUser = new string[] {""} ;
			BC000Y5_n440UserRepCreUser = new bool[] {false} ;
			BC000Y5_A441UserRepUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y5_n441UserRepUpdDate = new bool[] {false} ;
			BC000Y5_A448UserRepUpdUser = new string[] {""} ;
			BC000Y5_n448UserRepUpdUser = new bool[] {false} ;
			BC000Y5_A286UserGUID = new string[] {""} ;
			BC000Y5_n286UserGUID = new bool[] {false} ;
			BC000Y5_A1RepId = new int[1] ;
			BC000Y5_A503UserRepMainRoleId = new long[1] ;
			BC000Y5_n503UserRepMainRoleId = new bool[] {false} ;
			BC000Y5_A60UserRepSecPolId = new int[1] ;
			BC000Y5_n60UserRepSecPolId = new bool[] {false} ;
			BC000Y5_A779UserRepQstUserId = new int[1] ;
			BC000Y5_n779UserRepQstUserId = new bool[] {false} ;
			BC000Y4_A349UserRepRecPwdAns = new string[] {""} ;
			BC000Y4_n349UserRepRecPwdAns = new bool[] {false} ;
			BC000Y4_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y4_n439UserRepCreDate = new bool[] {false} ;
			BC000Y4_A440UserRepCreUser = new string[] {""} ;
			BC000Y4_n440UserRepCreUser = new bool[] {false} ;
			BC000Y4_A441UserRepUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y4_n441UserRepUpdDate = new bool[] {false} ;
			BC000Y4_A448UserRepUpdUser = new string[] {""} ;
			BC000Y4_n448UserRepUpdUser = new bool[] {false} ;
			BC000Y4_A286UserGUID = new string[] {""} ;
			BC000Y4_n286UserGUID = new bool[] {false} ;
			BC000Y4_A1RepId = new int[1] ;
			BC000Y4_A503UserRepMainRoleId = new long[1] ;
			BC000Y4_n503UserRepMainRoleId = new bool[] {false} ;
			BC000Y4_A60UserRepSecPolId = new int[1] ;
			BC000Y4_n60UserRepSecPolId = new bool[] {false} ;
			BC000Y4_A779UserRepQstUserId = new int[1] ;
			BC000Y4_n779UserRepQstUserId = new bool[] {false} ;
			BC000Y16_A1RepId = new int[1] ;
			BC000Y16_A901OGUserAppCode = new string[] {""} ;
			BC000Y17_A1RepId = new int[1] ;
			BC000Y17_A553SesHisToken = new string[] {""} ;
			BC000Y18_A1RepId = new int[1] ;
			BC000Y18_A276SesToken = new string[] {""} ;
			BC000Y19_A286UserGUID = new string[] {""} ;
			BC000Y19_n286UserGUID = new bool[] {false} ;
			BC000Y19_A1RepId = new int[1] ;
			BC000Y19_A1182UserAppAppId = new long[1] ;
			BC000Y20_A1RepId = new int[1] ;
			BC000Y20_A286UserGUID = new string[] {""} ;
			BC000Y20_n286UserGUID = new bool[] {false} ;
			BC000Y20_A131AppId = new long[1] ;
			BC000Y20_A596AppPrmGUID = new string[] {""} ;
			BC000Y20_A1005UserAppPrmToken = new string[] {""} ;
			BC000Y21_A286UserGUID = new string[] {""} ;
			BC000Y21_n286UserGUID = new bool[] {false} ;
			BC000Y21_A1RepId = new int[1] ;
			BC000Y21_A78UserMemRoleRoleId = new long[1] ;
			BC000Y22_A286UserGUID = new string[] {""} ;
			BC000Y22_n286UserGUID = new bool[] {false} ;
			BC000Y22_A1RepId = new int[1] ;
			BC000Y22_A493UserMemAppRoleAppId = new long[1] ;
			BC000Y22_A494UserMemAppRoleRoleId = new long[1] ;
			BC000Y23_A349UserRepRecPwdAns = new string[] {""} ;
			BC000Y23_n349UserRepRecPwdAns = new bool[] {false} ;
			BC000Y23_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y23_n439UserRepCreDate = new bool[] {false} ;
			BC000Y23_A440UserRepCreUser = new string[] {""} ;
			BC000Y23_n440UserRepCreUser = new bool[] {false} ;
			BC000Y23_A441UserRepUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y23_n441UserRepUpdDate = new bool[] {false} ;
			BC000Y23_A448UserRepUpdUser = new string[] {""} ;
			BC000Y23_n448UserRepUpdUser = new bool[] {false} ;
			BC000Y23_A286UserGUID = new string[] {""} ;
			BC000Y23_n286UserGUID = new bool[] {false} ;
			BC000Y23_A1RepId = new int[1] ;
			BC000Y23_A503UserRepMainRoleId = new long[1] ;
			BC000Y23_n503UserRepMainRoleId = new bool[] {false} ;
			BC000Y23_A60UserRepSecPolId = new int[1] ;
			BC000Y23_n60UserRepSecPolId = new bool[] {false} ;
			BC000Y23_A779UserRepQstUserId = new int[1] ;
			BC000Y23_n779UserRepQstUserId = new bool[] {false} ;
			Z1124UserRepPropValue = "";
			A1124UserRepPropValue = "";
			Z1115UserRepPropId = "";
			A1115UserRepPropId = "";
			Z1116UserRepPropToken = "";
			A1116UserRepPropToken = "";
			BC000Y24_A286UserGUID = new string[] {""} ;
			BC000Y24_n286UserGUID = new bool[] {false} ;
			BC000Y24_A1115UserRepPropId = new string[] {""} ;
			BC000Y24_A1116UserRepPropToken = new string[] {""} ;
			BC000Y24_A1124UserRepPropValue = new string[] {""} ;
			BC000Y24_n1124UserRepPropValue = new bool[] {false} ;
			BC000Y24_A1RepId = new int[1] ;
			BC000Y25_A286UserGUID = new string[] {""} ;
			BC000Y25_n286UserGUID = new bool[] {false} ;
			BC000Y25_A1RepId = new int[1] ;
			BC000Y25_A1115UserRepPropId = new string[] {""} ;
			BC000Y25_A1116UserRepPropToken = new string[] {""} ;
			BC000Y3_A286UserGUID = new string[] {""} ;
			BC000Y3_n286UserGUID = new bool[] {false} ;
			BC000Y3_A1115UserRepPropId = new string[] {""} ;
			BC000Y3_A1116UserRepPropToken = new string[] {""} ;
			BC000Y3_A1124UserRepPropValue = new string[] {""} ;
			BC000Y3_n1124UserRepPropValue = new bool[] {false} ;
			BC000Y3_A1RepId = new int[1] ;
			sMode190 = "";
			BC000Y2_A286UserGUID = new string[] {""} ;
			BC000Y2_n286UserGUID = new bool[] {false} ;
			BC000Y2_A1115UserRepPropId = new string[] {""} ;
			BC000Y2_A1116UserRepPropToken = new string[] {""} ;
			BC000Y2_A1124UserRepPropValue = new string[] {""} ;
			BC000Y2_n1124UserRepPropValue = new bool[] {false} ;
			BC000Y2_A1RepId = new int[1] ;
			BC000Y29_A286UserGUID = new string[] {""} ;
			BC000Y29_n286UserGUID = new bool[] {false} ;
			BC000Y29_A1115UserRepPropId = new string[] {""} ;
			BC000Y29_A1116UserRepPropToken = new string[] {""} ;
			BC000Y29_A1124UserRepPropValue = new string[] {""} ;
			BC000Y29_n1124UserRepPropValue = new bool[] {false} ;
			BC000Y29_A1RepId = new int[1] ;
			i441UserRepUpdDate = DateTime.MinValue;
			i440UserRepCreUser = "";
			i439UserRepCreDate = DateTime.MinValue;
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			BC000Y30_A286UserGUID = new string[] {""} ;
			BC000Y30_n286UserGUID = new bool[] {false} ;
			BC000Y31_A1RepId = new int[1] ;
			pr_gam = new DataStoreProvider(context, new userrepository_bc__gam(),
				new Object[][] {
			}
			);
			pr_default = new DataStoreProvider(context, new userrepository_bc__default(),
				new Object[][] {
					new Object[] {
					BC000Y2_A286UserGUID, BC000Y2_A1115UserRepPropId, BC000Y2_A1116UserRepPropToken, BC000Y2_A1124UserRepPropValue, BC000Y2_n1124UserRepPropValue, BC000Y2_A1RepId
					}
					, new Object[] {
					BC000Y3_A286UserGUID, BC000Y3_A1115UserRepPropId, BC000Y3_A1116UserRepPropToken, BC000Y3_A1124UserRepPropValue, BC000Y3_n1124UserRepPropValue, BC000Y3_A1RepId
					}
					, new Object[] {
					BC000Y4_A349UserRepRecPwdAns, BC000Y4_n349UserRepRecPwdAns, BC000Y4_A439UserRepCreDate, BC000Y4_n439UserRepCreDate, BC000Y4_A440UserRepCreUser, BC000Y4_n440UserRepCreUser, BC000Y4_A441UserRepUpdDate, BC000Y4_n441UserRepUpdDate, BC000Y4_A448UserRepUpdUser, BC000Y4_n448UserRepUpdUser,
					BC000Y4_A286UserGUID, BC000Y4_A1RepId, BC000Y4_A503UserRepMainRoleId, BC000Y4_n503UserRepMainRoleId, BC000Y4_A60UserRepSecPolId, BC000Y4_n60UserRepSecPolId, BC000Y4_A779UserRepQstUserId, BC000Y4_n779UserRepQstUserId
					}
					, new Object[] {
					BC000Y5_A349UserRepRecPwdAns, BC000Y5_n349UserRepRecPwdAns, BC000Y5_A439UserRepCreDate, BC000Y5_n439UserRepCreDate, BC000Y5_A440UserRepCreUser, BC000Y5_n440UserRepCreUser, BC000Y5_A441UserRepUpdDate, BC000Y5_n441UserRepUpdDate, BC000Y5_A448UserRepUpdUser, BC000Y5_n448UserRepUpdUser,
					BC000Y5_A286UserGUID, BC000Y5_A1RepId, BC000Y5_A503UserRepMainRoleId, BC000Y5_n503UserRepMainRoleId, BC000Y5_A60UserRepSecPolId, BC000Y5_n60UserRepSecPolId, BC000Y5_A779UserRepQstUserId, BC000Y5_n779UserRepQstUserId
					}
					, new Object[] {
					BC000Y6_A286UserGUID
					}
					, new Object[] {
					BC000Y7_A1RepId
					}
					, new Object[] {
					BC000Y8_A1RepId
					}
					, new Object[] {
					BC000Y9_A1RepId
					}
					, new Object[] {
					BC000Y10_A1RepId
					}
					, new Object[] {
					BC000Y11_A349UserRepRecPwdAns, BC000Y11_n349UserRepRecPwdAns, BC000Y11_A439UserRepCreDate, BC000Y11_n439UserRepCreDate, BC000Y11_A440UserRepCreUser, BC000Y11_n440UserRepCreUser, BC000Y11_A441UserRepUpdDate, BC000Y11_n441UserRepUpdDate, BC000Y11_A448UserRepUpdUser, BC000Y11_n448UserRepUpdUser,
					BC000Y11_A286UserGUID, BC000Y11_A1RepId, BC000Y11_A503UserRepMainRoleId, BC000Y11_n503UserRepMainRoleId, BC000Y11_A60UserRepSecPolId, BC000Y11_n60UserRepSecPolId, BC000Y11_A779UserRepQstUserId, BC000Y11_n779UserRepQstUserId
					}
					, new Object[] {
					BC000Y12_A286UserGUID, BC000Y12_A1RepId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC000Y16_A1RepId, BC000Y16_A901OGUserAppCode
					}
					, new Object[] {
					BC000Y17_A1RepId, BC000Y17_A553SesHisToken
					}
					, new Object[] {
					BC000Y18_A1RepId, BC000Y18_A276SesToken
					}
					, new Object[] {
					BC000Y19_A286UserGUID, BC000Y19_A1RepId, BC000Y19_A1182UserAppAppId
					}
					, new Object[] {
					BC000Y20_A1RepId, BC000Y20_A286UserGUID, BC000Y20_A131AppId, BC000Y20_A596AppPrmGUID, BC000Y20_A1005UserAppPrmToken
					}
					, new Object[] {
					BC000Y21_A286UserGUID, BC000Y21_A1RepId, BC000Y21_A78UserMemRoleRoleId
					}
					, new Object[] {
					BC000Y22_A286UserGUID, BC000Y22_A1RepId, BC000Y22_A493UserMemAppRoleAppId, BC000Y22_A494UserMemAppRoleRoleId
					}
					, new Object[] {
					BC000Y23_A349UserRepRecPwdAns, BC000Y23_n349UserRepRecPwdAns, BC000Y23_A439UserRepCreDate, BC000Y23_n439UserRepCreDate, BC000Y23_A440UserRepCreUser, BC000Y23_n440UserRepCreUser, BC000Y23_A441UserRepUpdDate, BC000Y23_n441UserRepUpdDate, BC000Y23_A448UserRepUpdUser, BC000Y23_n448UserRepUpdUser,
					BC000Y23_A286UserGUID, BC000Y23_A1RepId, BC000Y23_A503UserRepMainRoleId, BC000Y23_n503UserRepMainRoleId, BC000Y23_A60UserRepSecPolId, BC000Y23_n60UserRepSecPolId, BC000Y23_A779UserRepQstUserId, BC000Y23_n779UserRepQstUserId
					}
					, new Object[] {
					BC000Y24_A286UserGUID, BC000Y24_A1115UserRepPropId, BC000Y24_A1116UserRepPropToken, BC000Y24_A1124UserRepPropValue, BC000Y24_n1124UserRepPropValue, BC000Y24_A1RepId
					}
					, new Object[] {
					BC000Y25_A286UserGUID, BC000Y25_A1RepId, BC000Y25_A1115UserRepPropId, BC000Y25_A1116UserRepPropToken
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC000Y29_A286UserGUID, BC000Y29_A1115UserRepPropId, BC000Y29_A1116UserRepPropToken, BC000Y29_A1124UserRepPropValue, BC000Y29_n1124UserRepPropValue, BC000Y29_A1RepId
					}
					, new Object[] {
					BC000Y30_A286UserGUID
					}
					, new Object[] {
					BC000Y31_A1RepId
					}
				}
			);
			// Audit defaults: update date now, creation date MinValue and creation user blank, so
			// the first insert-mode standaloneModal fills the creation values from the current
			// time and user.
			Z441UserRepUpdDate = DateTimeUtil.Now( context);
			n441UserRepUpdDate = false;
			A441UserRepUpdDate = DateTimeUtil.Now( context);
			n441UserRepUpdDate = false;
			i441UserRepUpdDate = DateTimeUtil.Now( context);
			n441UserRepUpdDate = false;
			Z439UserRepCreDate = (DateTime)DateTime.MinValue;
			n439UserRepCreDate = false;
			A439UserRepCreDate = (DateTime)DateTime.MinValue;
			n439UserRepCreDate = false;
			i439UserRepCreDate = (DateTime)DateTime.MinValue;
			n439UserRepCreDate = false;
			Z440UserRepCreUser = "";
			n440UserRepCreUser = false;
			A440UserRepCreUser = "";
			n440UserRepCreUser = false;
			i440UserRepCreUser = "";
			n440UserRepCreUser = false;
			// Runs the Start event and clears Gx_BScreen once all state is ready.
			INITTRN();
			/* Execute Start event if defined. */
			/* Execute user event: Start */
			E120Y2 ();
			standaloneNotModal( ) ;
		}
		/// <summary>
		/// Maps the interface's context to the inherited context field.
		/// </summary>
		IGxContext IGxSilentTrn.context { get => context; set => context = value; }

	}

}
