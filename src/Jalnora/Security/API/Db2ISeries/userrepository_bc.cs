/*
 * Keeps one UserRepository row, keyed by a user GUID and a repository id, in step with an
 * SdtUserRepository object, and offers load, check and save on it without a screen. Each public
 * call copies the SDT into the A-prefixed fields with RowToVars144, then checks foreign keys and
 * the row version, and runs the matching cursor on pr_default; VarsToRow144 then writes the fields
 * back into the SDT. Gx_mode, AnyError, RcdFound144 and the Z-prefixed snapshot are shared by
 * every step and decide which branch runs next. Messages go to a local list that is swapped into
 * the context for the length of each public call. The creation and update audit columns are filled
 * from the logged-in user's GUID and a stored timestamp.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Http;
using GeneXus.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API.Db2ISeries
{
	/// <summary>
	/// Serves as the silent-transaction handler for UserRepository, so other code can drive insert,
	/// update, delete and check on one row through its SDT. The HTTP entry point only initializes
	/// the object.
	/// </summary>
	public class userrepository_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Builds a standalone handler: it creates its own context, loads the data stores and marks
		/// itself IsMain, so cleanup later closes the context's connections.
		/// </summary>
		public userrepository_bc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Builds a handler that shares the caller's context. IsMain is false, so cleanup leaves
		/// the caller's connections open.
		/// </summary>
		public userrepository_bc( IGxContext context )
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
		/// Prepares the SDT for a new row. It reads the SDT with every field forced, stamps
		/// AV17Now, clears the non-key fields, applies the insert defaults and writes the result
		/// back. Gx_mode becomes INS only after AddRow0Y144, so the SDT keeps the mode it was read
		/// with.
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
		/// Runs once after a transaction that EndLevel0Y144 marked as ended, and resets trnEnded so
		/// a second call does nothing. It stamps a fresh AV17Now and refreshes the logged-in user.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				E110Y2 ();
				trnEnded = 0;
				standaloneNotModal( );
				standaloneModal( );
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					// After an insert the new key becomes the snapshot key and the mode switches
					// to UPD. A second Save on the same SDT then finds matching keys and updates
					// the row it just inserted instead of inserting it again.
					Z286UserGUID = A286UserGUID;
					Z1RepId = A1RepId;
					SetMode( "UPD");
				}
			}
		}

		public override String ToString( )
		{
			return "";
		}

		public GxContentInfo GetContentInfo( )
		{
			return null;
		}

		public bool Reindex( )
		{
			return true;
		}


		/// <summary>
		/// Validates the row for the current mode without writing anything. IsConfirmed is set to 1
		/// only when AnyError is still 0 at the end, so one failed check leaves it unconfirmed.
		/// </summary>
		protected void CONFIRM_0Y0( )
		{
			BeforeValidate0Y144( ) ;
			if ( AnyError == 0 )
			{
				// A delete only checks for dependent rows; the foreign-key checks apply to inserts
				// and updates.
				if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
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
					// The foreign-key cursors are closed on both the success and the error path.
					CloseExtendedTableCursors0Y144( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				IsConfirmed = 1;
			}
		}

		protected void E120Y2( )
		{
		}

		protected void E110Y2( )
		{
		}

		/// <summary>
		/// Copies current values into the Z snapshot that CheckOptimisticConcurrency0Y144 compares
		/// with the stored row. With 8 or 0 only the non-key columns are copied; with -8 the two
		/// key columns are copied too.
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
			// -8 is used after a row has been read, so the snapshot then matches the stored row
			// key and all.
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
		/// Captures the timestamp that later fills the creation date and the update date. It runs
		/// at initialization, in GetInsDefault and in AfterTrn, so a save records the time of the
		/// most recent of these calls, not the moment of the write.
		/// </summary>
		protected void standaloneNotModal( )
		{
			AV17Now = DateTimeUtil.Now( context);
			Gx_BScreen = 0;
		}

		/// <summary>
		/// Applies values that depend on the mode: the logged-in user and, on insert, the audit
		/// defaults.
		/// </summary>
		protected void standaloneModal( )
		{
			// DSP is used only as a temporary mode while a row is read, so the logged-in user is
			// not looked up during those reads.
			if ( StringUtil.StrCmp(Gx_mode, "DSP") != 0 )
			{
				GXt_char1 = AV16UserGUIDLoged;
				new getuserguidloged(context ).execute( out  GXt_char1) ;
				AV16UserGUIDLoged = GXt_char1;
			}
			// The defaults apply only on insert and only to audit fields that are still unset
			// (MinValue dates, blank user), so values supplied by the caller are kept.
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A441UserRepUpdDate) && ( Gx_BScreen == 0 ) )
			{
				A441UserRepUpdDate = DateTimeUtil.Now( context);
				n441UserRepUpdDate = false;
			}
			// Because InitializeNonKey0Y144 clears the creation user, a new row takes its creator
			// from the GUID that getuserguidloged has just returned.
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (String.IsNullOrEmpty(StringUtil.RTrim( A440UserRepCreUser))) && ( Gx_BScreen == 0 ) )
			{
				A440UserRepCreUser = AV16UserGUIDLoged;
				n440UserRepCreUser = false;
			}
			// The creation date takes the stored AV17Now, not a new clock reading.
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A439UserRepCreDate) && ( Gx_BScreen == 0 ) )
			{
				A439UserRepCreDate = AV17Now;
				n439UserRepCreDate = false;
			}
		}

		/// <summary>
		/// Re-reads the full row by key through cursor 7 into the A fields and, if the row exists,
		/// refreshes the whole Z snapshot, keys included. When the row is missing the fields keep
		/// their values and RcdFound144 is left unchanged.
		/// </summary>
		protected void Load0Y144( )
		{
			/* Using cursor BC000Y9 */
			pr_default.execute(7, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
			// Status 101 is the status this file treats as no matching row, as the foreign-key
			// checks show.
			if ( (pr_default.getStatus(7) != 101) )
			{
				RcdFound144 = 1;
				A349UserRepRecPwdAns = BC000Y9_A349UserRepRecPwdAns[0];
				n349UserRepRecPwdAns = BC000Y9_n349UserRepRecPwdAns[0];
				A439UserRepCreDate = BC000Y9_A439UserRepCreDate[0];
				n439UserRepCreDate = BC000Y9_n439UserRepCreDate[0];
				A440UserRepCreUser = BC000Y9_A440UserRepCreUser[0];
				n440UserRepCreUser = BC000Y9_n440UserRepCreUser[0];
				A441UserRepUpdDate = BC000Y9_A441UserRepUpdDate[0];
				n441UserRepUpdDate = BC000Y9_n441UserRepUpdDate[0];
				A448UserRepUpdUser = BC000Y9_A448UserRepUpdUser[0];
				n448UserRepUpdUser = BC000Y9_n448UserRepUpdUser[0];
				A503UserRepMainRoleId = BC000Y9_A503UserRepMainRoleId[0];
				n503UserRepMainRoleId = BC000Y9_n503UserRepMainRoleId[0];
				A60UserRepSecPolId = BC000Y9_A60UserRepSecPolId[0];
				n60UserRepSecPolId = BC000Y9_n60UserRepSecPolId[0];
				A779UserRepQstUserId = BC000Y9_A779UserRepQstUserId[0];
				n779UserRepQstUserId = BC000Y9_n779UserRepQstUserId[0];
				// The snapshot is refreshed only when a row was read, so it always reflects stored
				// values.
				ZM0Y144( -8) ;
			}
			// The cursor is closed before OnLoadActions0Y144 runs so that slot 7 never stays open.
			pr_default.close(7);
			OnLoadActions0Y144( ) ;
		}

		protected void OnLoadActions0Y144( )
		{
		}

		/// <summary>
		/// Checks the foreign keys through cursors 2 to 6, after standaloneModal has applied the
		/// insert defaults. Each failed check adds its own message and sets AnyError, and the later
		/// checks still run, so the caller gets every missing reference at once.
		/// </summary>
		protected void CheckExtendedTable0Y144( )
		{
			// Runs first so that the audit fields are filled before validation and before the
			// insert writes them.
			standaloneModal( ) ;
			/* Using cursor BC000Y4 */
			pr_default.execute(2, new Object[] {n286UserGUID, A286UserGUID});
			// The user GUID and the repository id are always required.
			if ( (pr_default.getStatus(2) == 101) )
			{
				GX_msglist.addItem("No matching 'User'.", "ForeignKeyNotFound", 1, "USERGUID");
				AnyError = 1;
			}
			pr_default.close(2);
			/* Using cursor BC000Y5 */
			pr_default.execute(3, new Object[] {A1RepId});
			if ( (pr_default.getStatus(3) == 101) )
			{
				GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
				AnyError = 1;
			}
			pr_default.close(3);
			/* Using cursor BC000Y6 */
			pr_default.execute(4, new Object[] {A1RepId, n503UserRepMainRoleId, A503UserRepMainRoleId});
			if ( (pr_default.getStatus(4) == 101) )
			{
				// The main role, security policy and question user lookups are optional: a missing
				// match is an error only when both RepId and the referenced id are nonzero.
				// Example: with A503UserRepMainRoleId = 0 no message is added even if cursor 4
				// finds nothing.
				if ( ! ( (0==A1RepId) || (0==A503UserRepMainRoleId) ) )
				{
					GX_msglist.addItem("No matching 'User Repository Main Role'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
			}
			pr_default.close(4);
			/* Using cursor BC000Y7 */
			pr_default.execute(5, new Object[] {A1RepId, n60UserRepSecPolId, A60UserRepSecPolId});
			if ( (pr_default.getStatus(5) == 101) )
			{
				if ( ! ( (0==A1RepId) || (0==A60UserRepSecPolId) ) )
				{
					GX_msglist.addItem("No matching 'User Repository Security Policy'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
			}
			pr_default.close(5);
			/* Using cursor BC000Y8 */
			pr_default.execute(6, new Object[] {A1RepId, n779UserRepQstUserId, A779UserRepQstUserId});
			if ( (pr_default.getStatus(6) == 101) )
			{
				if ( ! ( (0==A1RepId) || (0==A779UserRepQstUserId) ) )
				{
					GX_msglist.addItem("No matching 'User Repository Question User'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
			}
			pr_default.close(6);
		}

		/// <summary>
		/// Closes every foreign-key cursor, whether or not CheckExtendedTable0Y144 reached it.
		/// </summary>
		protected void CloseExtendedTableCursors0Y144( )
		{
			pr_default.close(2);
			pr_default.close(3);
			pr_default.close(4);
			pr_default.close(5);
			pr_default.close(6);
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Checks only whether a row with the current key exists, through cursor 8. It sets
		/// RcdFound144 to 1 or 0 and reads no non-key values.
		/// </summary>
		protected void GetKey0Y144( )
		{
			/* Using cursor BC000Y10 */
			pr_default.execute(8, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
			if ( (pr_default.getStatus(8) != 101) )
			{
				RcdFound144 = 1;
			}
			else
			{
				RcdFound144 = 0;
			}
			pr_default.close(8);
		}

		/// <summary>
		/// Loads the row for the current key through cursor 1, or clears the non-key fields when no
		/// such row exists. Both paths restore Gx_mode before returning, so the caller's mode
		/// survives.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC000Y3 */
			pr_default.execute(1, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM0Y144( 8) ;
				RcdFound144 = 1;
				A349UserRepRecPwdAns = BC000Y3_A349UserRepRecPwdAns[0];
				n349UserRepRecPwdAns = BC000Y3_n349UserRepRecPwdAns[0];
				A439UserRepCreDate = BC000Y3_A439UserRepCreDate[0];
				n439UserRepCreDate = BC000Y3_n439UserRepCreDate[0];
				A440UserRepCreUser = BC000Y3_A440UserRepCreUser[0];
				n440UserRepCreUser = BC000Y3_n440UserRepCreUser[0];
				A441UserRepUpdDate = BC000Y3_A441UserRepUpdDate[0];
				n441UserRepUpdDate = BC000Y3_n441UserRepUpdDate[0];
				A448UserRepUpdUser = BC000Y3_A448UserRepUpdUser[0];
				n448UserRepUpdUser = BC000Y3_n448UserRepUpdUser[0];
				A286UserGUID = BC000Y3_A286UserGUID[0];
				n286UserGUID = BC000Y3_n286UserGUID[0];
				A1RepId = BC000Y3_A1RepId[0];
				A503UserRepMainRoleId = BC000Y3_A503UserRepMainRoleId[0];
				n503UserRepMainRoleId = BC000Y3_n503UserRepMainRoleId[0];
				A60UserRepSecPolId = BC000Y3_A60UserRepSecPolId[0];
				n60UserRepSecPolId = BC000Y3_n60UserRepSecPolId[0];
				A779UserRepQstUserId = BC000Y3_A779UserRepQstUserId[0];
				n779UserRepQstUserId = BC000Y3_n779UserRepQstUserId[0];
				// The snapshot key is set from the row just read, so Save's later key comparison
				// sees no change.
				Z286UserGUID = A286UserGUID;
				Z1RepId = A1RepId;
				sMode144 = Gx_mode;
				// DSP stops standaloneModal from looking up the user or applying insert defaults
				// while the stored row is read.
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load0Y144( ) ;
				// If a read step raised an error, the row is treated as not found and the fields
				// are cleared, so partial data is not kept.
				if ( AnyError == 1 )
				{
					RcdFound144 = 0;
					InitializeNonKey0Y144( ) ;
				}
				Gx_mode = sMode144;
			}
			else
			{
				// When no row exists, the same DSP round trip still runs so that the
				// mode-dependent state matches the found case.
				RcdFound144 = 0;
				InitializeNonKey0Y144( ) ;
				sMode144 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode144;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Picks the mode from whether the key exists, INS when absent and UPD when present, and
		/// then loads the row.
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
		/// Runs the full validation as a dry run. IsConfirmed is then reset to 0, so Check never
		/// leaves the handler confirmed.
		/// </summary>
		protected void insert_Check( )
		{
			CONFIRM_0Y0( ) ;
			IsConfirmed = 0;
		}

		/// <summary>
		/// Update uses the same validation as insert; CONFIRM_0Y0 picks the branch from Gx_mode.
		/// </summary>
		protected void update_Check( )
		{
			insert_Check( ) ;
		}

		/// <summary>
		/// Delete also goes through CONFIRM_0Y0, which takes the dependent-row branch when Gx_mode
		/// is DLT.
		/// </summary>
		protected void delete_Check( )
		{
			insert_Check( ) ;
		}

		/// <summary>
		/// Detects a row that changed or was locked since it was loaded. Cursor 0 re-reads the
		/// stored row and every non-key column is compared with the Z snapshot.
		/// </summary>
		protected void CheckOptimisticConcurrency0Y144( )
		{
			// On insert there is no stored row to compare with, so the check is skipped and cursor
			// 0 is not opened.
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				/* Using cursor BC000Y2 */
				pr_default.execute(0, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
				// Status 103 is reported as RecordIsLocked.
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserRepository"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					Gx_longc = false;
					// A missing row, or any difference in the recovery answer, the audit dates or
					// the audit users, sets Gx_longc.
					if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z349UserRepRecPwdAns, BC000Y2_A349UserRepRecPwdAns[0]) != 0 ) || ( Z439UserRepCreDate != BC000Y2_A439UserRepCreDate[0] ) || ( StringUtil.StrCmp(Z440UserRepCreUser, BC000Y2_A440UserRepCreUser[0]) != 0 ) || ( Z441UserRepUpdDate != BC000Y2_A441UserRepUpdDate[0] ) || ( StringUtil.StrCmp(Z448UserRepUpdUser, BC000Y2_A448UserRepUpdUser[0]) != 0 ) )
					{
						Gx_longc = true;
					}
					// Gx_longc or a changed role, policy or question-user id gives one
					// RecordWasChanged error. Example: if another session changed the main role id
					// from 5 to 7, Z503 is 5 and the stored value is 7, so the save fails.
					if ( Gx_longc || ( Z503UserRepMainRoleId != BC000Y2_A503UserRepMainRoleId[0] ) || ( Z60UserRepSecPolId != BC000Y2_A60UserRepSecPolId[0] ) || ( Z779UserRepQstUserId != BC000Y2_A779UserRepQstUserId[0] ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"UserRepository"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
				}
			}
		}

		/// <summary>
		/// Inserts the row after validation: foreign keys, the audit stamp from AfterConfirm0Y144,
		/// then cursor 9. Each stage runs only while AnyError is still 0, and the foreign-key
		/// cursors are closed at the end on every path.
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
				// Copies the values about to be inserted into the Z snapshot.
				ZM0Y144( 0) ;
				// Always passes in INS mode, since the check is skipped there.
				CheckOptimisticConcurrency0Y144( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm0Y144( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert0Y144( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC000Y11 */
							pr_default.execute(9, new Object[] {n349UserRepRecPwdAns, A349UserRepRecPwdAns, n439UserRepCreDate, A439UserRepCreDate, n440UserRepCreUser, A440UserRepCreUser, n441UserRepUpdDate, A441UserRepUpdDate, n448UserRepUpdUser, A448UserRepUpdUser, n286UserGUID, A286UserGUID, A1RepId, n503UserRepMainRoleId, A503UserRepMainRoleId, n60UserRepSecPolId, A60UserRepSecPolId, n779UserRepQstUserId, A779UserRepQstUserId});
							pr_default.close(9);
							// Marks the UserRepository table as changed in the Default data
							// store's smart cache, so cached reads of it are refreshed.
							dsDefault.SmartCacheProvider.SetUpdated("UserRepository");
							// Status 1 after the insert is reported as a duplicate primary key.
							if ( (pr_default.getStatus(9) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), 0, "", true);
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
					// When the concurrency check fails, the stored row is reloaded into the
					// fields.
					Load0Y144( ) ;
				}
				// Closes any open cursor, lets the before-complete step run and sets trnEnded when
				// there is no error.
				EndLevel0Y144( ) ;
			}
			// The foreign-key cursors may still be open if an earlier stage failed.
			CloseExtendedTableCursors0Y144( ) ;
		}

		/// <summary>
		/// Updates the row with the same validation and stamping order as Insert0Y144, but through
		/// cursor 10, and it keeps the key unchanged. The concurrency check here does run, because
		/// Save sets Gx_mode to UPD first.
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
							/* Using cursor BC000Y12 */
							pr_default.execute(10, new Object[] {n349UserRepRecPwdAns, A349UserRepRecPwdAns, n439UserRepCreDate, A439UserRepCreDate, n440UserRepCreUser, A440UserRepCreUser, n441UserRepUpdDate, A441UserRepUpdDate, n448UserRepUpdUser, A448UserRepUpdUser, n503UserRepMainRoleId, A503UserRepMainRoleId, n60UserRepSecPolId, A60UserRepSecPolId, n779UserRepQstUserId, A779UserRepQstUserId, n286UserGUID, A286UserGUID, A1RepId});
							pr_default.close(10);
							dsDefault.SmartCacheProvider.SetUpdated("UserRepository");
							// Status 103 after the update is reported as a lock error.
							if ( (pr_default.getStatus(10) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserRepository"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							// Runs before the error check, whatever the update status was.
							DeferredUpdate0Y144( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									// Reloads the row so that the fields and the Z snapshot match
									// what was stored, ready for a later update.
									getByPrimaryKey( ) ;
									GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), 0, "", true);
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
				// Also closes cursor 0, which the concurrency check left open.
				EndLevel0Y144( ) ;
			}
			CloseExtendedTableCursors0Y144( ) ;
		}

		protected void DeferredUpdate0Y144( )
		{
		}

		/// <summary>
		/// Deletes the row after a concurrency check and a check for dependent rows. Gx_mode stays
		/// DLT for the whole run, so EndLevel0Y144 closes cursor 0.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			BeforeValidate0Y144( ) ;
			if ( AnyError == 0 )
			{
				// Foreign-key checks are not run for a delete; only the version check runs.
				CheckOptimisticConcurrency0Y144( ) ;
			}
			if ( AnyError == 0 )
			{
				// AfterConfirm0Y144 still runs, but its audit values are not written because the
				// row is being deleted.
				OnDeleteControls0Y144( ) ;
				AfterConfirm0Y144( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete0Y144( ) ;
					if ( AnyError == 0 )
					{
						/* Using cursor BC000Y13 */
						pr_default.execute(11, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
						// Cursor 11 deletes by the current key, and the cache is then marked as
						// changed.
						pr_default.close(11);
						dsDefault.SmartCacheProvider.SetUpdated("UserRepository");
						if ( AnyError == 0 )
						{
							if ( AnyError == 0 )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_sucdeleted", ""), 0, "", true);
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
			// The caller's mode is saved and set back around EndLevel0Y144 so that it runs in DLT
			// mode, and sMode144 holds it meanwhile.
			sMode144 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel0Y144( ) ;
			Gx_mode = sMode144;
		}

		/// <summary>
		/// Blocks a delete while other tables still point at this user and repository. Six cursors
		/// (12 to 17) each probe one dependent table by the same key. Each hit adds a
		/// CannotDeleteReferencedRecord message naming that table, and all six run so that every
		/// blocker is reported.
		/// </summary>
		protected void OnDeleteControls0Y144( )
		{
			standaloneModal( ) ;
			if ( AnyError == 0 )
			{
				/* Using cursor BC000Y14 */
				pr_default.execute(12, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
				// Unlike the foreign-key checks, here a found row (any status other than 101) is
				// the error.
				if ( (pr_default.getStatus(12) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"Grants User Application for Oauth"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(12);
				/* Using cursor BC000Y15 */
				pr_default.execute(13, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
				if ( (pr_default.getStatus(13) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"GAM Session History"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(13);
				/* Using cursor BC000Y16 */
				pr_default.execute(14, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
				if ( (pr_default.getStatus(14) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"GAM Session"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(14);
				/* Using cursor BC000Y17 */
				pr_default.execute(15, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
				if ( (pr_default.getStatus(15) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"User permission"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(15);
				/* Using cursor BC000Y18 */
				pr_default.execute(16, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
				if ( (pr_default.getStatus(16) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"User member role"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(16);
				/* Using cursor BC000Y19 */
				pr_default.execute(17, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
				if ( (pr_default.getStatus(17) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"User Mem App Role"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(17);
			}
		}

		/// <summary>
		/// Finishes an insert, update or delete.
		/// </summary>
		protected void EndLevel0Y144( )
		{
			// Cursor 0 is opened only by the concurrency check, which is skipped on insert, so it
			// is closed only in the other modes.
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				pr_default.close(0);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete0Y144( ) ;
			}
			if ( AnyError == 0 )
			{
				// AfterTrn acts only when this flag is set, so a failed transaction never switches
				// the mode to UPD.
				trnEnded = 1;
			}
			IsModified = 0;
			// On error the context's redirect location and user-return flag are cleared.
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 18 on the current key and reads its first row, if any, into the fields. The
		/// cursor stays open until ScanKeyEnd0Y144.
		/// </summary>
		public void ScanKeyStart0Y144( )
		{
			/* Using cursor BC000Y20 */
			pr_default.execute(18, new Object[] {n286UserGUID, A286UserGUID, A1RepId});
			RcdFound144 = 0;
			if ( (pr_default.getStatus(18) != 101) )
			{
				RcdFound144 = 1;
				A349UserRepRecPwdAns = BC000Y20_A349UserRepRecPwdAns[0];
				n349UserRepRecPwdAns = BC000Y20_n349UserRepRecPwdAns[0];
				A439UserRepCreDate = BC000Y20_A439UserRepCreDate[0];
				n439UserRepCreDate = BC000Y20_n439UserRepCreDate[0];
				A440UserRepCreUser = BC000Y20_A440UserRepCreUser[0];
				n440UserRepCreUser = BC000Y20_n440UserRepCreUser[0];
				A441UserRepUpdDate = BC000Y20_A441UserRepUpdDate[0];
				n441UserRepUpdDate = BC000Y20_n441UserRepUpdDate[0];
				A448UserRepUpdUser = BC000Y20_A448UserRepUpdUser[0];
				n448UserRepUpdUser = BC000Y20_n448UserRepUpdUser[0];
				A286UserGUID = BC000Y20_A286UserGUID[0];
				n286UserGUID = BC000Y20_n286UserGUID[0];
				A1RepId = BC000Y20_A1RepId[0];
				A503UserRepMainRoleId = BC000Y20_A503UserRepMainRoleId[0];
				n503UserRepMainRoleId = BC000Y20_n503UserRepMainRoleId[0];
				A60UserRepSecPolId = BC000Y20_A60UserRepSecPolId[0];
				n60UserRepSecPolId = BC000Y20_n60UserRepSecPolId[0];
				A779UserRepQstUserId = BC000Y20_A779UserRepQstUserId[0];
				n779UserRepQstUserId = BC000Y20_n779UserRepQstUserId[0];
			}
		}

		/// <summary>
		/// Moves cursor 18 on and loads the next row. RcdFound144 stays 0 when nothing more is
		/// returned.
		/// </summary>
		protected void ScanKeyNext0Y144( )
		{
			pr_default.readNext(18);
			RcdFound144 = 0;
			ScanKeyLoad0Y144( ) ;
		}

		/// <summary>
		/// Copies the current row of cursor 18 into the fields while the mode is temporarily DSP,
		/// then restores the mode.
		/// </summary>
		protected void ScanKeyLoad0Y144( )
		{
			sMode144 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(18) != 101) )
			{
				RcdFound144 = 1;
				A349UserRepRecPwdAns = BC000Y20_A349UserRepRecPwdAns[0];
				n349UserRepRecPwdAns = BC000Y20_n349UserRepRecPwdAns[0];
				A439UserRepCreDate = BC000Y20_A439UserRepCreDate[0];
				n439UserRepCreDate = BC000Y20_n439UserRepCreDate[0];
				A440UserRepCreUser = BC000Y20_A440UserRepCreUser[0];
				n440UserRepCreUser = BC000Y20_n440UserRepCreUser[0];
				A441UserRepUpdDate = BC000Y20_A441UserRepUpdDate[0];
				n441UserRepUpdDate = BC000Y20_n441UserRepUpdDate[0];
				A448UserRepUpdUser = BC000Y20_A448UserRepUpdUser[0];
				n448UserRepUpdUser = BC000Y20_n448UserRepUpdUser[0];
				A286UserGUID = BC000Y20_A286UserGUID[0];
				n286UserGUID = BC000Y20_n286UserGUID[0];
				A1RepId = BC000Y20_A1RepId[0];
				A503UserRepMainRoleId = BC000Y20_A503UserRepMainRoleId[0];
				n503UserRepMainRoleId = BC000Y20_n503UserRepMainRoleId[0];
				A60UserRepSecPolId = BC000Y20_A60UserRepSecPolId[0];
				n60UserRepSecPolId = BC000Y20_n60UserRepSecPolId[0];
				A779UserRepQstUserId = BC000Y20_A779UserRepQstUserId[0];
				n779UserRepQstUserId = BC000Y20_n779UserRepQstUserId[0];
			}
			Gx_mode = sMode144;
		}

		/// <summary>
		/// Must follow ScanKeyStart0Y144 so that cursor 18 is released; LoadKey and Load call it on
		/// both the found and the missing path.
		/// </summary>
		protected void ScanKeyEnd0Y144( )
		{
			pr_default.close(18);
		}

		/// <summary>
		/// Stamps the update columns just before the write: the update date becomes AV17Now and the
		/// update user becomes the logged-in GUID that standaloneModal fetched.
		/// </summary>
		protected void AfterConfirm0Y144( )
		{
			A441UserRepUpdDate = AV17Now;
			n441UserRepUpdDate = false;
			A448UserRepUpdUser = AV16UserGUIDLoged;
			n448UserRepUpdUser = false;
		}

		protected void BeforeInsert0Y144( )
		{
		}

		protected void BeforeUpdate0Y144( )
		{
		}

		protected void BeforeDelete0Y144( )
		{
		}

		protected void BeforeComplete0Y144( )
		{
		}

		protected void BeforeValidate0Y144( )
		{
		}

		protected void DisableAttributes0Y144( )
		{
		}

		/// <summary>
		/// Writes the fields into the SDT this handler is bound to.
		/// </summary>
		protected void AddRow0Y144( )
		{
			VarsToRow144( bcUserRepository) ;
		}

		/// <summary>
		/// Reads the bound SDT into the fields with forceLoad 1, so the audit columns come from the
		/// SDT too.
		/// </summary>
		protected void ReadRow0Y144( )
		{
			RowToVars144( bcUserRepository, 1) ;
		}

		/// <summary>
		/// Resets every non-key field and its Z snapshot while keeping the key. The creation date
		/// takes AV17Now and the update date takes a new clock reading.
		/// </summary>
		protected void InitializeNonKey0Y144( )
		{
			// The logged-in GUID is cleared first, so the creation user assigned from it below
			// ends up blank until standaloneModal fills it in.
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
			// The Z dates become MinValue and the Z ids become 0, so a stale snapshot cannot match
			// a later row.
			Z439UserRepCreDate = (DateTime)(DateTime.MinValue);
			Z440UserRepCreUser = "";
			Z441UserRepUpdDate = (DateTime)(DateTime.MinValue);
			Z448UserRepUpdUser = "";
			Z503UserRepMainRoleId = 0;
			Z60UserRepSecPolId = 0;
			Z779UserRepQstUserId = 0;
		}

		/// <summary>
		/// Clears the key as well as everything InitializeNonKey0Y144 resets.
		/// </summary>
		protected void InitAll0Y144( )
		{
			A286UserGUID = "";
			n286UserGUID = false;
			A1RepId = 0;
			InitializeNonKey0Y144( ) ;
		}

		/// <summary>
		/// Puts back the insert defaults kept in the i-prefixed fields, which initialize sets to
		/// the current time for the update date, MinValue for the creation date and blank for the
		/// creation user.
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

		/// <summary>
		/// Writes the current values, the Z snapshot, the null flags (as shorts 0 or 1) and the
		/// mode into the given SDT. The SDT can then carry the snapshot to a later Save.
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
			// Each null flag becomes 1 when true and 0 when false through Convert.ToInt16.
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
			return  ;
		}

		/// <summary>
		/// Copies only the two key fields into the SDT.
		/// </summary>
		public void KeyVarsToRow144( SdtUserRepository obj144 )
		{
			obj144.gxTpr_Userguid = A286UserGUID;
			obj144.gxTpr_Repid = A1RepId;
			return  ;
		}

		/// <summary>
		/// Reads an SDT into the fields. With forceLoad 1 the four audit columns are also taken
		/// from the SDT; with any other value they keep their current values, so a Save cannot
		/// overwrite the audit stamps through the SDT. The snapshot and the null flags are always
		/// taken from the SDT.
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
			// Example: Save passes 0, so an update-user value carried in the SDT is ignored and
			// AfterConfirm0Y144 stamps its own.
			if ( ( forceLoad == 1 ) )
			{
				A448UserRepUpdUser = obj144.gxTpr_Userrepupduser;
				n448UserRepUpdUser = false;
			}
			if ( ( forceLoad == 1 ) )
			{
				A439UserRepCreDate = obj144.gxTpr_Userrepcredate;
				n439UserRepCreDate = false;
			}
			if ( ( forceLoad == 1 ) )
			{
				A440UserRepCreUser = obj144.gxTpr_Userrepcreuser;
				n440UserRepCreUser = false;
			}
			if ( ( forceLoad == 1 ) )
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
			// The null flags set to false above are replaced here by the SDT's _N values, so only
			// the SDT's flags remain in effect.
			n286UserGUID = (bool)(Convert.ToBoolean(obj144.gxTpr_Userguid_N));
			n60UserRepSecPolId = (bool)(Convert.ToBoolean(obj144.gxTpr_Userrepsecpolid_N));
			n503UserRepMainRoleId = (bool)(Convert.ToBoolean(obj144.gxTpr_Userrepmainroleid_N));
			n779UserRepQstUserId = (bool)(Convert.ToBoolean(obj144.gxTpr_Userrepqstuserid_N));
			n349UserRepRecPwdAns = (bool)(Convert.ToBoolean(obj144.gxTpr_Userreprecpwdans_N));
			n439UserRepCreDate = (bool)(Convert.ToBoolean(obj144.gxTpr_Userrepcredate_N));
			n440UserRepCreUser = (bool)(Convert.ToBoolean(obj144.gxTpr_Userrepcreuser_N));
			n441UserRepUpdDate = (bool)(Convert.ToBoolean(obj144.gxTpr_Userrepupddate_N));
			n448UserRepUpdUser = (bool)(Convert.ToBoolean(obj144.gxTpr_Userrepupduser_N));
			Gx_mode = obj144.gxTpr_Mode;
			return  ;
		}

		/// <summary>
		/// Loads the row for a key passed as an array: obj[0] is the user GUID (a string) and
		/// obj[1] the repository id (an int). The result is written into the bound SDT, and errors
		/// are left in the local message list.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			// The context's message list is swapped for the local one, so messages from this load
			// do not reach the caller's list; it is restored at the end.
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A286UserGUID = (string)getParm(obj,0);
			n286UserGUID = false;
			A1RepId = (int)getParm(obj,1);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			// Clears the non-key fields so that a missing row does not leave old values in the
			// SDT.
			InitializeNonKey0Y144( ) ;
			ScanKeyStart0Y144( ) ;
			// When no row exists, the mode becomes INS and the two required foreign keys are
			// checked, so the message list shows whether a new row could be inserted.
			if ( RcdFound144 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC000Y21 */
				pr_default.execute(19, new Object[] {n286UserGUID, A286UserGUID});
				if ( (pr_default.getStatus(19) == 101) )
				{
					GX_msglist.addItem("No matching 'User'.", "ForeignKeyNotFound", 1, "USERGUID");
					AnyError = 1;
				}
				pr_default.close(19);
				/* Using cursor BC000Y22 */
				pr_default.execute(20, new Object[] {A1RepId});
				if ( (pr_default.getStatus(20) == 101) )
				{
					GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(20);
			}
			else
			{
				Gx_mode = "UPD";
				Z286UserGUID = A286UserGUID;
				Z1RepId = A1RepId;
			}
			// The snapshot is taken on both paths; when no row was found it holds the cleared
			// values.
			ZM0Y144( -8) ;
			OnLoadActions0Y144( ) ;
			AddRow0Y144( ) ;
			ScanKeyEnd0Y144( ) ;
			// A missing row is still reported as PrimaryKeyNotFound, on top of any foreign-key
			// messages.
			if ( RcdFound144 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			// Restores the caller's message list.
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Works like LoadKey but takes the key from the bound SDT rather than from an array. The
		/// two follow the same found and not-found branches.
		/// </summary>
		public void Load( )
		{
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			// forceLoad 0 keeps the current audit values instead of taking the SDT's.
			RowToVars144( bcUserRepository, 0) ;
			ScanKeyStart0Y144( ) ;
			if ( RcdFound144 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC000Y21 */
				pr_default.execute(19, new Object[] {n286UserGUID, A286UserGUID});
				if ( (pr_default.getStatus(19) == 101) )
				{
					GX_msglist.addItem("No matching 'User'.", "ForeignKeyNotFound", 1, "USERGUID");
					AnyError = 1;
				}
				pr_default.close(19);
				/* Using cursor BC000Y22 */
				pr_default.execute(20, new Object[] {A1RepId});
				if ( (pr_default.getStatus(20) == 101) )
				{
					GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(20);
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
			ScanKeyEnd0Y144( ) ;
			if ( RcdFound144 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Writes the bound SDT to the database. It reads the SDT, checks whether the key exists,
		/// and then picks insert, update or delete from Gx_mode, the lookup result and whether the
		/// key differs from the snapshot key. Every path ends with AfterTrn and with writing the
		/// fields back into the SDT.
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			// Marks the save as confirmed before validation; insert_Check is not used on this
			// path, so the flag stays set.
			IsConfirmed = 1;
			RowToVars144( bcUserRepository, 0) ;
			nKeyPressed = 1;
			// Sets RcdFound144 for the branching below, without loading any values.
			GetKey0Y144( ) ;
			// INS always tries an insert; the database reports a duplicate key through the insert
			// status.
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				/* Insert record */
				Insert0Y144( ) ;
			}
			else
			{
				if ( RcdFound144 == 1 )
				{
					// A row was found but the key differs from the snapshot key: the SDT was not
					// loaded from this row. The snapshot key is put back and GXM_getbeforeupd is
					// reported.
					if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) )
					{
						A286UserGUID = Z286UserGUID;
						n286UserGUID = false;
						A1RepId = Z1RepId;
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						// The delete is followed by AfterTrn here and again at the end of Save;
						// the second call does nothing because trnEnded was reset.
						delete( ) ;
						AfterTrn( ) ;
					}
					else
					{
						Gx_mode = "UPD";
						/* Update record */
						Update0Y144( ) ;
					}
				}
				else
				{
					// No row exists for this key: a delete cannot go ahead.
					if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) )
					{
						// The key differs from the snapshot key and no row has the new key. In UPD
						// mode this is reported; in any other mode the row is inserted.
						if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
							AnyError = 1;
						}
						else
						{
							Gx_mode = "INS";
							/* Insert record */
							Insert0Y144( ) ;
						}
					}
					else
					{
						// The key matches the snapshot key but the row is gone. In UPD mode this
						// is reported as deleted; in any other mode the row is inserted again.
						// Example: Load finds no row and leaves the mode INS, so a later Save
						// inserts it.
						if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
							AnyError = 1;
						}
						else
						{
							Gx_mode = "INS";
							/* Insert record */
							Insert0Y144( ) ;
						}
					}
				}
			}
			// When the transaction succeeded, this switches an insert to UPD and copies the key
			// into the snapshot.
			AfterTrn( ) ;
			// Writes the fields back so the caller sees the stamps, the mode and the snapshot.
			VarsToRow144( bcUserRepository) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Validates the bound SDT with the same branching as Save but writes nothing. It runs the
		/// *_Check methods instead of the writes, then rolls back the UserRepository_BC data
		/// stores.
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars144( bcUserRepository, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			// Decides which branch applies: an existing key with INS is a duplicate.
			GetKey0Y144( ) ;
			if ( RcdFound144 == 1 )
			{
				// Unlike Save, Check reports a duplicate key on INS before the database is
				// involved.
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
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
				// No row and a changed key means a new row, so the insert checks run.
				if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) )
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
			// Anything the checks did is rolled back, so Check never changes stored data.
			context.RollbackDataStores("UserRepository_BC");
			VarsToRow144( bcUserRepository) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Returns 1 after any error in the last call and 0 otherwise.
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
		/// Returns the local list that holds the messages of the most recent Load, LoadKey, Save or
		/// Check.
		/// </summary>
		public msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		/// <summary>
		/// The SDT's mode wins: it is copied into Gx_mode before being returned.
		/// </summary>
		public String GetMode( )
		{
			Gx_mode = bcUserRepository.gxTpr_Mode;
			return Gx_mode;
		}

		/// <summary>
		/// Sets the mode on both the handler and the bound SDT, so both stay in step.
		/// </summary>
		public void SetMode( String lMode )
		{
			Gx_mode = lMode;
			bcUserRepository.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Binds an SDT to this handler. An SDT that carries no mode gets INS. When a different SDT
		/// is bound and sdtToBc is 1, the handler's fields are written into it; otherwise the SDT's
		/// values, audit columns included, are read into the fields.
		/// </summary>
		public void SetSDT( GxSilentTrnSdt sdt ,
							short sdtToBc )
		{
			if ( sdt != bcUserRepository )
			{
				bcUserRepository = (SdtUserRepository)(sdt);
				// An SDT without a mode is treated as a new row.
				if ( StringUtil.StrCmp(bcUserRepository.gxTpr_Mode, "") == 0 )
				{
					bcUserRepository.gxTpr_Mode = "INS";
				}
				// With 1 the data flows from the handler into the SDT, not the other way.
				if ( sdtToBc == 1 )
				{
					VarsToRow144( bcUserRepository) ;
				}
				else
				{
					RowToVars144( bcUserRepository, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcUserRepository.gxTpr_Mode, "") == 0 )
				{
					bcUserRepository.gxTpr_Mode = "INS";
				}
			}
		}

		/// <summary>
		/// Re-reads the bound SDT with every field forced, audit columns included.
		/// </summary>
		public void ReloadFromSDT( )
		{
			RowToVars144( bcUserRepository, 1) ;
			return  ;
		}

		/// <summary>
		/// Exposes the SDT that Load, Save and Check read from and write back to.
		/// </summary>
		public SdtUserRepository UserRepository_BC
		{
			get {
				return bcUserRepository ;
			}

		}

		/// <summary>
		/// The HTTP entry point only prepares the object; it runs no transaction.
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
		/// Flushes output and closes the cursors that can stay open. Connections are closed only
		/// when this handler created its own context.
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
		/// Closes cursor 1 (getByPrimaryKey) and cursors 19 and 20 (the foreign-key checks in Load
		/// and LoadKey).
		/// </summary>
		protected void CloseOpenCursors( )
		{
			pr_default.close(1);
			pr_default.close(19);
			pr_default.close(20);
		}

		/// <summary>
		/// Resets the state and binds the cursor output buffers. It must run before any data call,
		/// because pr_default is created here. It ends by stamping AV17Now.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Gx_mode = "";
			Z286UserGUID = "";
			A286UserGUID = "";
			Z349UserRepRecPwdAns = "";
			A349UserRepRecPwdAns = "";
			Z439UserRepCreDate = (DateTime)(DateTime.MinValue);
			A439UserRepCreDate = (DateTime)(DateTime.MinValue);
			Z440UserRepCreUser = "";
			A440UserRepCreUser = "";
			Z441UserRepUpdDate = (DateTime)(DateTime.MinValue);
			A441UserRepUpdDate = (DateTime)(DateTime.MinValue);
			Z448UserRepUpdUser = "";
			A448UserRepUpdUser = "";
			AV17Now = (DateTime)(DateTime.MinValue);
			AV16UserGUIDLoged = "";
			GXt_char1 = "";
			// Each buffer is a one-element array that its cursor fills with the current row; the
			// methods read element 0 after each execute or readNext.
			BC000Y9_A349UserRepRecPwdAns = new string[] {""} ;
			BC000Y9_n349UserRepRecPwdAns = new bool[] {false} ;
			BC000Y9_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y9_n439UserRepCreDate = new bool[] {false} ;
			BC000Y9_A440UserRepCreUser = new string[] {""} ;
			BC000Y9_n440UserRepCreUser = new bool[] {false} ;
			BC000Y9_A441UserRepUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y9_n441UserRepUpdDate = new bool[] {false} ;
			BC000Y9_A448UserRepUpdUser = new string[] {""} ;
			BC000Y9_n448UserRepUpdUser = new bool[] {false} ;
			BC000Y9_A286UserGUID = new string[] {""} ;
			BC000Y9_n286UserGUID = new bool[] {false} ;
			BC000Y9_A1RepId = new int[1] ;
			BC000Y9_A503UserRepMainRoleId = new long[1] ;
			BC000Y9_n503UserRepMainRoleId = new bool[] {false} ;
			BC000Y9_A60UserRepSecPolId = new int[1] ;
			BC000Y9_n60UserRepSecPolId = new bool[] {false} ;
			BC000Y9_A779UserRepQstUserId = new int[1] ;
			BC000Y9_n779UserRepQstUserId = new bool[] {false} ;
			BC000Y4_A286UserGUID = new string[] {""} ;
			BC000Y4_n286UserGUID = new bool[] {false} ;
			BC000Y5_A1RepId = new int[1] ;
			BC000Y6_A1RepId = new int[1] ;
			BC000Y7_A1RepId = new int[1] ;
			BC000Y8_A1RepId = new int[1] ;
			BC000Y10_A286UserGUID = new string[] {""} ;
			BC000Y10_n286UserGUID = new bool[] {false} ;
			BC000Y10_A1RepId = new int[1] ;
			BC000Y3_A349UserRepRecPwdAns = new string[] {""} ;
			BC000Y3_n349UserRepRecPwdAns = new bool[] {false} ;
			BC000Y3_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y3_n439UserRepCreDate = new bool[] {false} ;
			BC000Y3_A440UserRepCreUser = new string[] {""} ;
			BC000Y3_n440UserRepCreUser = new bool[] {false} ;
			BC000Y3_A441UserRepUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y3_n441UserRepUpdDate = new bool[] {false} ;
			BC000Y3_A448UserRepUpdUser = new string[] {""} ;
			BC000Y3_n448UserRepUpdUser = new bool[] {false} ;
			BC000Y3_A286UserGUID = new string[] {""} ;
			BC000Y3_n286UserGUID = new bool[] {false} ;
			BC000Y3_A1RepId = new int[1] ;
			BC000Y3_A503UserRepMainRoleId = new long[1] ;
			BC000Y3_n503UserRepMainRoleId = new bool[] {false} ;
			BC000Y3_A60UserRepSecPolId = new int[1] ;
			BC000Y3_n60UserRepSecPolId = new bool[] {false} ;
			BC000Y3_A779UserRepQstUserId = new int[1] ;
			BC000Y3_n779UserRepQstUserId = new bool[] {false} ;
			sMode144 = "";
			BC000Y2_A349UserRepRecPwdAns = new string[] {""} ;
			BC000Y2_n349UserRepRecPwdAns = new bool[] {false} ;
			BC000Y2_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y2_n439UserRepCreDate = new bool[] {false} ;
			BC000Y2_A440UserRepCreUser = new string[] {""} ;
			BC000Y2_n440UserRepCreUser = new bool[] {false} ;
			BC000Y2_A441UserRepUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y2_n441UserRepUpdDate = new bool[] {false} ;
			BC000Y2_A448UserRepUpdUser = new string[] {""} ;
			BC000Y2_n448UserRepUpdUser = new bool[] {false} ;
			BC000Y2_A286UserGUID = new string[] {""} ;
			BC000Y2_n286UserGUID = new bool[] {false} ;
			BC000Y2_A1RepId = new int[1] ;
			BC000Y2_A503UserRepMainRoleId = new long[1] ;
			BC000Y2_n503UserRepMainRoleId = new bool[] {false} ;
			BC000Y2_A60UserRepSecPolId = new int[1] ;
			BC000Y2_n60UserRepSecPolId = new bool[] {false} ;
			BC000Y2_A779UserRepQstUserId = new int[1] ;
			BC000Y2_n779UserRepQstUserId = new bool[] {false} ;
			BC000Y14_A1RepId = new int[1] ;
			BC000Y14_A901OGUserAppCode = new string[] {""} ;
			BC000Y15_A1RepId = new int[1] ;
			BC000Y15_A553SesHisToken = new string[] {""} ;
			BC000Y16_A1RepId = new int[1] ;
			BC000Y16_A276SesToken = new string[] {""} ;
			BC000Y17_A1RepId = new int[1] ;
			BC000Y17_A286UserGUID = new string[] {""} ;
			BC000Y17_n286UserGUID = new bool[] {false} ;
			BC000Y17_A131AppId = new long[1] ;
			BC000Y17_A596AppPrmGUID = new string[] {""} ;
			BC000Y17_A1005UserAppPrmToken = new string[] {""} ;
			BC000Y18_A286UserGUID = new string[] {""} ;
			BC000Y18_n286UserGUID = new bool[] {false} ;
			BC000Y18_A1RepId = new int[1] ;
			BC000Y18_A78UserMemRoleRoleId = new long[1] ;
			BC000Y19_A286UserGUID = new string[] {""} ;
			BC000Y19_n286UserGUID = new bool[] {false} ;
			BC000Y19_A1RepId = new int[1] ;
			BC000Y19_A493UserMemAppRoleAppId = new long[1] ;
			BC000Y19_A494UserMemAppRoleRoleId = new long[1] ;
			BC000Y20_A349UserRepRecPwdAns = new string[] {""} ;
			BC000Y20_n349UserRepRecPwdAns = new bool[] {false} ;
			BC000Y20_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y20_n439UserRepCreDate = new bool[] {false} ;
			BC000Y20_A440UserRepCreUser = new string[] {""} ;
			BC000Y20_n440UserRepCreUser = new bool[] {false} ;
			BC000Y20_A441UserRepUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000Y20_n441UserRepUpdDate = new bool[] {false} ;
			BC000Y20_A448UserRepUpdUser = new string[] {""} ;
			BC000Y20_n448UserRepUpdUser = new bool[] {false} ;
			BC000Y20_A286UserGUID = new string[] {""} ;
			BC000Y20_n286UserGUID = new bool[] {false} ;
			BC000Y20_A1RepId = new int[1] ;
			BC000Y20_A503UserRepMainRoleId = new long[1] ;
			BC000Y20_n503UserRepMainRoleId = new bool[] {false} ;
			BC000Y20_A60UserRepSecPolId = new int[1] ;
			BC000Y20_n60UserRepSecPolId = new bool[] {false} ;
			BC000Y20_A779UserRepQstUserId = new int[1] ;
			BC000Y20_n779UserRepQstUserId = new bool[] {false} ;
			i441UserRepUpdDate = (DateTime)(DateTime.MinValue);
			i440UserRepCreUser = "";
			i439UserRepCreDate = (DateTime)(DateTime.MinValue);
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			BC000Y21_A286UserGUID = new string[] {""} ;
			BC000Y21_n286UserGUID = new bool[] {false} ;
			BC000Y22_A1RepId = new int[1] ;
			// The position of each inner array is the cursor number used in execute. For example,
			// slot 0 binds the BC000Y2 buffers read by the concurrency check, slot 7 the BC000Y9
			// buffers used by Load0Y144, and slot 18 the BC000Y20 scan buffers. Slots 9 to 11 are
			// the insert, update and delete cursors, which return no columns. Reordering this list
			// would send rows into the wrong buffers.
			pr_default = new DataStoreProvider(context, new userrepository_bc__default(),
				new Object[][] {
					new Object[] {
					BC000Y2_A349UserRepRecPwdAns, BC000Y2_n349UserRepRecPwdAns, BC000Y2_A439UserRepCreDate, BC000Y2_n439UserRepCreDate, BC000Y2_A440UserRepCreUser, BC000Y2_n440UserRepCreUser, BC000Y2_A441UserRepUpdDate, BC000Y2_n441UserRepUpdDate, BC000Y2_A448UserRepUpdUser, BC000Y2_n448UserRepUpdUser,
					BC000Y2_A286UserGUID, BC000Y2_A1RepId, BC000Y2_A503UserRepMainRoleId, BC000Y2_n503UserRepMainRoleId, BC000Y2_A60UserRepSecPolId, BC000Y2_n60UserRepSecPolId, BC000Y2_A779UserRepQstUserId, BC000Y2_n779UserRepQstUserId
					}
					, new Object[] {
					BC000Y3_A349UserRepRecPwdAns, BC000Y3_n349UserRepRecPwdAns, BC000Y3_A439UserRepCreDate, BC000Y3_n439UserRepCreDate, BC000Y3_A440UserRepCreUser, BC000Y3_n440UserRepCreUser, BC000Y3_A441UserRepUpdDate, BC000Y3_n441UserRepUpdDate, BC000Y3_A448UserRepUpdUser, BC000Y3_n448UserRepUpdUser,
					BC000Y3_A286UserGUID, BC000Y3_A1RepId, BC000Y3_A503UserRepMainRoleId, BC000Y3_n503UserRepMainRoleId, BC000Y3_A60UserRepSecPolId, BC000Y3_n60UserRepSecPolId, BC000Y3_A779UserRepQstUserId, BC000Y3_n779UserRepQstUserId
					}
					, new Object[] {
					BC000Y4_A286UserGUID
					}
					, new Object[] {
					BC000Y5_A1RepId
					}
					, new Object[] {
					BC000Y6_A1RepId
					}
					, new Object[] {
					BC000Y7_A1RepId
					}
					, new Object[] {
					BC000Y8_A1RepId
					}
					, new Object[] {
					BC000Y9_A349UserRepRecPwdAns, BC000Y9_n349UserRepRecPwdAns, BC000Y9_A439UserRepCreDate, BC000Y9_n439UserRepCreDate, BC000Y9_A440UserRepCreUser, BC000Y9_n440UserRepCreUser, BC000Y9_A441UserRepUpdDate, BC000Y9_n441UserRepUpdDate, BC000Y9_A448UserRepUpdUser, BC000Y9_n448UserRepUpdUser,
					BC000Y9_A286UserGUID, BC000Y9_A1RepId, BC000Y9_A503UserRepMainRoleId, BC000Y9_n503UserRepMainRoleId, BC000Y9_A60UserRepSecPolId, BC000Y9_n60UserRepSecPolId, BC000Y9_A779UserRepQstUserId, BC000Y9_n779UserRepQstUserId
					}
					, new Object[] {
					BC000Y10_A286UserGUID, BC000Y10_A1RepId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC000Y14_A1RepId, BC000Y14_A901OGUserAppCode
					}
					, new Object[] {
					BC000Y15_A1RepId, BC000Y15_A553SesHisToken
					}
					, new Object[] {
					BC000Y16_A1RepId, BC000Y16_A276SesToken
					}
					, new Object[] {
					BC000Y17_A1RepId, BC000Y17_A286UserGUID, BC000Y17_A131AppId, BC000Y17_A596AppPrmGUID, BC000Y17_A1005UserAppPrmToken
					}
					, new Object[] {
					BC000Y18_A286UserGUID, BC000Y18_A1RepId, BC000Y18_A78UserMemRoleRoleId
					}
					, new Object[] {
					BC000Y19_A286UserGUID, BC000Y19_A1RepId, BC000Y19_A493UserMemAppRoleAppId, BC000Y19_A494UserMemAppRoleRoleId
					}
					, new Object[] {
					BC000Y20_A349UserRepRecPwdAns, BC000Y20_n349UserRepRecPwdAns, BC000Y20_A439UserRepCreDate, BC000Y20_n439UserRepCreDate, BC000Y20_A440UserRepCreUser, BC000Y20_n440UserRepCreUser, BC000Y20_A441UserRepUpdDate, BC000Y20_n441UserRepUpdDate, BC000Y20_A448UserRepUpdUser, BC000Y20_n448UserRepUpdUser,
					BC000Y20_A286UserGUID, BC000Y20_A1RepId, BC000Y20_A503UserRepMainRoleId, BC000Y20_n503UserRepMainRoleId, BC000Y20_A60UserRepSecPolId, BC000Y20_n60UserRepSecPolId, BC000Y20_A779UserRepQstUserId, BC000Y20_n779UserRepQstUserId
					}
					, new Object[] {
					BC000Y21_A286UserGUID
					}
					, new Object[] {
					BC000Y22_A1RepId
					}
				}
			);
			// The update date starts at the current time in its value, its snapshot and its
			// i-prefixed default. The creation date and creation user start unset, so
			// standaloneModal fills them on insert.
			Z441UserRepUpdDate = DateTimeUtil.Now( context);
			n441UserRepUpdDate = false;
			A441UserRepUpdDate = DateTimeUtil.Now( context);
			n441UserRepUpdDate = false;
			i441UserRepUpdDate = DateTimeUtil.Now( context);
			n441UserRepUpdDate = false;
			Z439UserRepCreDate = (DateTime)(DateTime.MinValue);
			n439UserRepCreDate = false;
			A439UserRepCreDate = (DateTime)(DateTime.MinValue);
			n439UserRepCreDate = false;
			i439UserRepCreDate = (DateTime)(DateTime.MinValue);
			n439UserRepCreDate = false;
			Z440UserRepCreUser = "";
			n440UserRepCreUser = false;
			A440UserRepCreUser = "";
			n440UserRepCreUser = false;
			i440UserRepCreUser = "";
			n440UserRepCreUser = false;
			// The timestamp is captured last, after every field has been reset.
			INITTRN();
			E120Y2 ();
			standaloneNotModal( ) ;
		}

		private short IsConfirmed ;
		private short IsModified ;
		/// <summary>
		/// Stays 0 until a step fails, then is set to 1. Most steps check it before running, so the
		/// first failure stops the later writes.
		/// </summary>
		private short AnyError ;
		private short nKeyPressed ;
		private short Gx_BScreen ;
		/// <summary>
		/// Set to 1 or 0 by each key lookup and read by the branching in Save, Check, Load and
		/// LoadKey.
		/// </summary>
		private short RcdFound144 ;
		private short GX_JID ;
		/// <summary>
		/// Set to 1 by EndLevel0Y144 on success and reset to 0 by AfterTrn.
		/// </summary>
		private int trnEnded ;
		private int Z1RepId ;
		private int A1RepId ;
		private int Z60UserRepSecPolId ;
		private int A60UserRepSecPolId ;
		private int Z779UserRepQstUserId ;
		private int A779UserRepQstUserId ;
		private long Z503UserRepMainRoleId ;
		private long A503UserRepMainRoleId ;
		private String scmdbuf ;
		private String PreviousTooltip ;
		private String PreviousCaption ;
		/// <summary>
		/// Current mode: INS, UPD, DLT, or DSP while a row is being read. It is copied to and from
		/// the SDT's mode.
		/// </summary>
		private String Gx_mode ;
		/// <summary>
		/// Z-prefixed fields hold the values last read or saved; the concurrency check and the
		/// key-change tests compare them with the current A-prefixed values.
		/// </summary>
		private String Z286UserGUID ;
		private String A286UserGUID ;
		/// <summary>
		/// GUID of the logged-in user, fetched through getuserguidloged in any mode other than DSP,
		/// and used for the creation and update users.
		/// </summary>
		private String AV16UserGUIDLoged ;
		/// <summary>
		/// Temporary holder for the out parameter of getuserguidloged.
		/// </summary>
		private String GXt_char1 ;
		/// <summary>
		/// Holds the caller's mode while a method switches temporarily to DSP or DLT.
		/// </summary>
		private String sMode144 ;
		private DateTime Z439UserRepCreDate ;
		private DateTime A439UserRepCreDate ;
		private DateTime Z441UserRepUpdDate ;
		private DateTime A441UserRepUpdDate ;
		/// <summary>
		/// Timestamp captured by standaloneNotModal and used for the creation date and update date.
		/// </summary>
		private DateTime AV17Now ;
		/// <summary>
		/// Insert defaults kept for StandaloneModalInsert.
		/// </summary>
		private DateTime i441UserRepUpdDate ;
		private DateTime i439UserRepCreDate ;
		/// <summary>
		/// n-prefixed flags are passed to the cursors alongside each value and mapped to the SDT's
		/// _N properties.
		/// </summary>
		private bool n441UserRepUpdDate ;
		private bool n440UserRepCreUser ;
		private bool n439UserRepCreDate ;
		private bool n286UserGUID ;
		private bool n349UserRepRecPwdAns ;
		private bool n448UserRepUpdUser ;
		private bool n503UserRepMainRoleId ;
		private bool n60UserRepSecPolId ;
		private bool n779UserRepQstUserId ;
		/// <summary>
		/// Set when a string or date column differs from the stored row; any change to an id column
		/// reaches the same error without it.
		/// </summary>
		private bool Gx_longc ;
		private String Z349UserRepRecPwdAns ;
		private String A349UserRepRecPwdAns ;
		private String Z440UserRepCreUser ;
		private String A440UserRepCreUser ;
		private String Z448UserRepUpdUser ;
		private String A448UserRepUpdUser ;
		private String i440UserRepCreUser ;
		private IGxDataStore dsDefault ;
		private IGxDataStore dsGAM ;
		/// <summary>
		/// The SDT bound by SetSDT; Load, Save and Check read from it and write back to it.
		/// </summary>
		private SdtUserRepository bcUserRepository ;
		/// <summary>
		/// Runs the numbered cursors; created in initialize and bound to the buffers listed there.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Output buffers for cursor 7 (BC000Y9), read by Load0Y144.
		/// </summary>
		private String[] BC000Y9_A349UserRepRecPwdAns ;
		private bool[] BC000Y9_n349UserRepRecPwdAns ;
		private DateTime[] BC000Y9_A439UserRepCreDate ;
		private bool[] BC000Y9_n439UserRepCreDate ;
		private String[] BC000Y9_A440UserRepCreUser ;
		private bool[] BC000Y9_n440UserRepCreUser ;
		private DateTime[] BC000Y9_A441UserRepUpdDate ;
		private bool[] BC000Y9_n441UserRepUpdDate ;
		private String[] BC000Y9_A448UserRepUpdUser ;
		private bool[] BC000Y9_n448UserRepUpdUser ;
		private String[] BC000Y9_A286UserGUID ;
		private bool[] BC000Y9_n286UserGUID ;
		private int[] BC000Y9_A1RepId ;
		private long[] BC000Y9_A503UserRepMainRoleId ;
		private bool[] BC000Y9_n503UserRepMainRoleId ;
		private int[] BC000Y9_A60UserRepSecPolId ;
		private bool[] BC000Y9_n60UserRepSecPolId ;
		private int[] BC000Y9_A779UserRepQstUserId ;
		private bool[] BC000Y9_n779UserRepQstUserId ;
		private String[] BC000Y4_A286UserGUID ;
		private bool[] BC000Y4_n286UserGUID ;
		private int[] BC000Y5_A1RepId ;
		private int[] BC000Y6_A1RepId ;
		private int[] BC000Y7_A1RepId ;
		private int[] BC000Y8_A1RepId ;
		private String[] BC000Y10_A286UserGUID ;
		private bool[] BC000Y10_n286UserGUID ;
		private int[] BC000Y10_A1RepId ;
		private String[] BC000Y3_A349UserRepRecPwdAns ;
		private bool[] BC000Y3_n349UserRepRecPwdAns ;
		private DateTime[] BC000Y3_A439UserRepCreDate ;
		private bool[] BC000Y3_n439UserRepCreDate ;
		private String[] BC000Y3_A440UserRepCreUser ;
		private bool[] BC000Y3_n440UserRepCreUser ;
		private DateTime[] BC000Y3_A441UserRepUpdDate ;
		private bool[] BC000Y3_n441UserRepUpdDate ;
		private String[] BC000Y3_A448UserRepUpdUser ;
		private bool[] BC000Y3_n448UserRepUpdUser ;
		private String[] BC000Y3_A286UserGUID ;
		private bool[] BC000Y3_n286UserGUID ;
		private int[] BC000Y3_A1RepId ;
		private long[] BC000Y3_A503UserRepMainRoleId ;
		private bool[] BC000Y3_n503UserRepMainRoleId ;
		private int[] BC000Y3_A60UserRepSecPolId ;
		private bool[] BC000Y3_n60UserRepSecPolId ;
		private int[] BC000Y3_A779UserRepQstUserId ;
		private bool[] BC000Y3_n779UserRepQstUserId ;
		private String[] BC000Y2_A349UserRepRecPwdAns ;
		private bool[] BC000Y2_n349UserRepRecPwdAns ;
		private DateTime[] BC000Y2_A439UserRepCreDate ;
		private bool[] BC000Y2_n439UserRepCreDate ;
		private String[] BC000Y2_A440UserRepCreUser ;
		private bool[] BC000Y2_n440UserRepCreUser ;
		private DateTime[] BC000Y2_A441UserRepUpdDate ;
		private bool[] BC000Y2_n441UserRepUpdDate ;
		private String[] BC000Y2_A448UserRepUpdUser ;
		private bool[] BC000Y2_n448UserRepUpdUser ;
		private String[] BC000Y2_A286UserGUID ;
		private bool[] BC000Y2_n286UserGUID ;
		private int[] BC000Y2_A1RepId ;
		private long[] BC000Y2_A503UserRepMainRoleId ;
		private bool[] BC000Y2_n503UserRepMainRoleId ;
		private int[] BC000Y2_A60UserRepSecPolId ;
		private bool[] BC000Y2_n60UserRepSecPolId ;
		private int[] BC000Y2_A779UserRepQstUserId ;
		private bool[] BC000Y2_n779UserRepQstUserId ;
		private int[] BC000Y14_A1RepId ;
		private String[] BC000Y14_A901OGUserAppCode ;
		private int[] BC000Y15_A1RepId ;
		private String[] BC000Y15_A553SesHisToken ;
		private int[] BC000Y16_A1RepId ;
		private String[] BC000Y16_A276SesToken ;
		private int[] BC000Y17_A1RepId ;
		private String[] BC000Y17_A286UserGUID ;
		private bool[] BC000Y17_n286UserGUID ;
		private long[] BC000Y17_A131AppId ;
		private String[] BC000Y17_A596AppPrmGUID ;
		private String[] BC000Y17_A1005UserAppPrmToken ;
		private String[] BC000Y18_A286UserGUID ;
		private bool[] BC000Y18_n286UserGUID ;
		private int[] BC000Y18_A1RepId ;
		private long[] BC000Y18_A78UserMemRoleRoleId ;
		private String[] BC000Y19_A286UserGUID ;
		private bool[] BC000Y19_n286UserGUID ;
		private int[] BC000Y19_A1RepId ;
		private long[] BC000Y19_A493UserMemAppRoleAppId ;
		private long[] BC000Y19_A494UserMemAppRoleRoleId ;
		private String[] BC000Y20_A349UserRepRecPwdAns ;
		private bool[] BC000Y20_n349UserRepRecPwdAns ;
		private DateTime[] BC000Y20_A439UserRepCreDate ;
		private bool[] BC000Y20_n439UserRepCreDate ;
		private String[] BC000Y20_A440UserRepCreUser ;
		private bool[] BC000Y20_n440UserRepCreUser ;
		private DateTime[] BC000Y20_A441UserRepUpdDate ;
		private bool[] BC000Y20_n441UserRepUpdDate ;
		private String[] BC000Y20_A448UserRepUpdUser ;
		private bool[] BC000Y20_n448UserRepUpdUser ;
		private String[] BC000Y20_A286UserGUID ;
		private bool[] BC000Y20_n286UserGUID ;
		private int[] BC000Y20_A1RepId ;
		private long[] BC000Y20_A503UserRepMainRoleId ;
		private bool[] BC000Y20_n503UserRepMainRoleId ;
		private int[] BC000Y20_A60UserRepSecPolId ;
		private bool[] BC000Y20_n60UserRepSecPolId ;
		private int[] BC000Y20_A779UserRepQstUserId ;
		private bool[] BC000Y20_n779UserRepQstUserId ;
		/// <summary>
		/// Holds the caller's message list while the local list is swapped into the context.
		/// </summary>
		private msglist BackMsgLst ;
		/// <summary>
		/// Collects the messages of the handler's own calls; GetMessages returns it.
		/// </summary>
		private msglist LclMsgLst ;
		private String[] BC000Y21_A286UserGUID ;
		private bool[] BC000Y21_n286UserGUID ;
		private int[] BC000Y22_A1RepId ;
	}

}
