/*
 * Keeps one SysConnectionConfig row, keyed by SysConnCfgKey, SysConnCfgRep and SysConnCfgName, in
 * step with a bound SdtSysConnectionConfig object. The public entry points (Load, LoadKey, Save,
 * Insert, Update, InsertOrUpdate, Check) copy that object into private A fields with RowToVars194,
 * run a pipeline chosen by Gx_mode ("INS", "UPD", "DLT" or "DSP"), and write the result back with
 * VarsToRow194. SaveImpl and Check pick the mode from two facts: whether GetKey1S194 finds the
 * key, and whether the A key still equals the Z key last read. Each write runs validation, an
 * optimistic-concurrency check against the Z values, a pr_default cursor and EndLevel1S194, and
 * AfterTrn then posts the outcome message. Failures set AnyError to 1 and add items to LclMsgLst,
 * which every entry point swaps into the context and restores before it returns.
 */
using System ;
using System.Diagnostics ;
using System.Xml.Serialization;
using System.Web;
using System.Web.UI;
using GeneXus.Application;
using GeneXus.Jalnora;
using GeneXus.Data;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Graphics;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Management;
using GeneXus.Procedure;
using GeneXus.Metadata;
using GeneXus.Reorg;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Web.Security;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API {
	/// <summary>
	/// Has no page of its own: webExecute only builds objects, so callers drive it through the
	/// IGxSilentTrn members and the SysConnectionConfig_BC property.
	/// </summary>
	public class sysconnectionconfig_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Builds its own context and loads the data stores itself, and sets IsMain so that cleanup
		/// also closes the context's connections.
		/// </summary>
		public sysconnectionconfig_bc( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			 dsGAM = context.GetDataStore("GAM");
			 dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context; IsMain stays false, so cleanup leaves that context's
		/// connections open for the caller.
		/// </summary>
		public sysconnectionconfig_bc( IGxContext context )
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
		/// Loads the bound object into the fields, blanks the non-key fields, writes them back, and
		/// only then sets Gx_mode to "INS". The mode written into the object is therefore the one
		/// it already had.
		/// </summary>
		public void GetInsDefault( )
		{
			ReadRow1S194( ) ;
			standaloneNotModal( ) ;
			InitializeNonKey1S194( ) ;
			standaloneModal( ) ;
			AddRow1S194( ) ;
			Gx_mode = "INS";
		}

		/// <summary>
		/// Runs after a write pipeline. It acts only when EndLevel1S194 has set trnEnded to 1: it
		/// posts the success text, clears the flag, and after an insert copies the A key into the Z
		/// key and switches to "UPD". A later Save on the same object then updates the row it just
		/// added instead of inserting it again. endTrnMsgTxt is cleared in every case, so a second
		/// call does nothing more.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				if ( ! string.IsNullOrEmpty(StringUtil.RTrim( endTrnMsgTxt)) )
				{
					base.GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
				}
				trnEnded = 0;
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				if ( IsIns( ) )
				{
					Z1144SysConnCfgKey = A1144SysConnCfgKey;
					Z1145SysConnCfgRep = A1145SysConnCfgRep;
					Z1146SysConnCfgName = A1146SysConnCfgName;
					SetMode( "UPD") ;
				}
			}
			endTrnMsgTxt = "" ;
		}

		public override String ToString( )
		{
			return "" ;
		}

		public GeneXus.Utils.GxContentInfo GetContentInfo( )
		{
			return( null) ;
		}

		public bool Reindex( )
		{
			return true ;
		}

		/// <summary>
		/// Validates without writing. Delete mode only runs the delete controls; other modes check
		/// the key fields. IsConfirmed becomes 1 only when AnyError is still 0.
		/// </summary>
		protected void CONFIRM_1S0( )
		{
			BeforeValidate1S194( ) ;
			if ( AnyError == 0 )
			{
				if ( IsDlt( ) )
				{
					OnDeleteControls1S194( ) ;
				}
				else
				{
					CheckExtendedTable1S194( ) ;
					if ( AnyError == 0 )
					{
					}
					CloseExtendedTableCursors1S194( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				IsConfirmed = 1;
			}
		}

		/// <summary>
		/// Copies current A values into the Z "as read" values. Jobs 4 and 0 refresh only the
		/// SysConnCfgUser and SysConnCfgPwd baselines that the concurrency check compares. Job -4
		/// copies every column, including the key and SysConnCfgJson. Any other job number changes
		/// nothing.
		/// </summary>
		protected void ZM1S194( short GX_JID )
		{
			if ( ( GX_JID == 4 ) || ( GX_JID == 0 ) )
			{
				Z1148SysConnCfgUser = A1148SysConnCfgUser;
				Z1147SysConnCfgPwd = A1147SysConnCfgPwd;
			}
			if ( GX_JID == -4 )
			{
				Z1144SysConnCfgKey = A1144SysConnCfgKey;
				Z1145SysConnCfgRep = A1145SysConnCfgRep;
				Z1146SysConnCfgName = A1146SysConnCfgName;
				Z1148SysConnCfgUser = A1148SysConnCfgUser;
				Z1147SysConnCfgPwd = A1147SysConnCfgPwd;
				Z1142SysConnCfgJson = A1142SysConnCfgJson;
			}
		}

		protected void standaloneNotModal( )
		{
		}

		protected void standaloneModal( )
		{
		}

		/// <summary>
		/// Reads the non-key columns for the current A key through cursor index 2 into the BC001S4_
		/// buffers. When a row is found, ZM1S194(-4) makes Z match it.
		/// </summary>
		protected void Load1S194( )
		{
			/* Using cursor BC001S4 */
			pr_default.execute(2, new Object[] {A1144SysConnCfgKey, A1145SysConnCfgRep, A1146SysConnCfgName});
			// Status 101 is the provider's "no row" result here, as RcdFound194 shows throughout
			// the component.
			if ( (pr_default.getStatus(2) != 101) )
			{
				RcdFound194 = 1;
				A1148SysConnCfgUser = BC001S4_A1148SysConnCfgUser[0];
				n1148SysConnCfgUser = BC001S4_n1148SysConnCfgUser[0];
				A1147SysConnCfgPwd = BC001S4_A1147SysConnCfgPwd[0];
				A1142SysConnCfgJson = BC001S4_A1142SysConnCfgJson[0];
				n1142SysConnCfgJson = BC001S4_n1142SysConnCfgJson[0];
				ZM1S194( -4) ;
			}
			pr_default.close(2);
			OnLoadActions1S194( ) ;
		}

		protected void OnLoadActions1S194( )
		{
		}

		/// <summary>
		/// Rejects a key part that is empty after trailing-space trimming, or that the last cursor
		/// index 1 read flagged as null. For example, a SysConnCfgRep of "   " trims to empty and
		/// adds the message looked up by number 2. All three parts are checked, so one call can add
		/// up to three messages.
		/// </summary>
		protected void CheckExtendedTable1S194( )
		{
			nIsDirty_194 = 0;
			standaloneModal( ) ;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( A1144SysConnCfgKey)) || BC001S3_n1144SysConnCfgKey[0] )
			{
				GX_msglist.addItem(gxdomaingamerrormessages.getDescription(context,(long)(390)), 1, "");
				AnyError = 1;
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( A1145SysConnCfgRep)) || BC001S3_n1145SysConnCfgRep[0] )
			{
				GX_msglist.addItem(gxdomaingamerrormessages.getDescription(context,(long)(2)), 1, "");
				AnyError = 1;
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( A1146SysConnCfgName)) || BC001S3_n1146SysConnCfgName[0] )
			{
				GX_msglist.addItem(gxdomaingamerrormessages.getDescription(context,(long)(179)), 1, "");
				AnyError = 1;
			}
		}

		protected void CloseExtendedTableCursors1S194( )
		{
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Checks only whether the current A key exists (cursor index 3) and sets RcdFound194 to 1
		/// or 0; it loads no columns into the fields.
		/// </summary>
		protected void GetKey1S194( )
		{
			/* Using cursor BC001S5 */
			pr_default.execute(3, new Object[] {A1144SysConnCfgKey, A1145SysConnCfgRep, A1146SysConnCfgName});
			if ( (pr_default.getStatus(3) != 101) )
			{
				RcdFound194 = 1;
			}
			else
			{
				RcdFound194 = 0;
			}
			pr_default.close(3);
		}

		/// <summary>
		/// Loads the full row for the A key through cursor index 1. Gx_mode is held in sMode194 and
		/// set to "DSP" while loading, then restored. When no row matches, the non-key fields are
		/// blanked and RcdFound194 is 0.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC001S3 */
			pr_default.execute(1, new Object[] {A1144SysConnCfgKey, A1145SysConnCfgRep, A1146SysConnCfgName});
			if ( (pr_default.getStatus(1) != 101) )
			{
				// Runs before the A fields are overwritten, so the Z user and password baselines
				// briefly hold the caller's values. Load1S194 then resets them to the stored row
				// through ZM1S194(-4).
				ZM1S194( 4) ;
				RcdFound194 = 1;
				A1144SysConnCfgKey = BC001S3_A1144SysConnCfgKey[0];
				A1145SysConnCfgRep = BC001S3_A1145SysConnCfgRep[0];
				A1146SysConnCfgName = BC001S3_A1146SysConnCfgName[0];
				A1148SysConnCfgUser = BC001S3_A1148SysConnCfgUser[0];
				n1148SysConnCfgUser = BC001S3_n1148SysConnCfgUser[0];
				A1147SysConnCfgPwd = BC001S3_A1147SysConnCfgPwd[0];
				A1142SysConnCfgJson = BC001S3_A1142SysConnCfgJson[0];
				n1142SysConnCfgJson = BC001S3_n1142SysConnCfgJson[0];
				Z1144SysConnCfgKey = A1144SysConnCfgKey;
				Z1145SysConnCfgRep = A1145SysConnCfgRep;
				Z1146SysConnCfgName = A1146SysConnCfgName;
				sMode194 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load1S194( ) ;
				// If loading raised an error, the row is treated as not found and its non-key
				// fields are cleared, so half-loaded values are not kept.
				if ( AnyError == 1 )
				{
					RcdFound194 = 0;
					InitializeNonKey1S194( ) ;
				}
				Gx_mode = sMode194;
			}
			else
			{
				RcdFound194 = 0;
				InitializeNonKey1S194( ) ;
				sMode194 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode194;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Picks "INS" when the key is absent and "UPD" when it exists, then loads whatever row
		/// matches.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey1S194( ) ;
			if ( RcdFound194 == 0 )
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
		/// Runs the same confirmation as a real write but resets IsConfirmed afterwards, so a check
		/// alone leaves the component unconfirmed. update_Check and delete_Check reuse it, and
		/// CONFIRM_1S0 branches on the delete mode itself.
		/// </summary>
		protected void insert_Check( )
		{
			CONFIRM_1S0( ) ;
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
		/// Skipped on insert. Otherwise it reads the stored row through cursor index 0 and compares
		/// only SysConnCfgUser and SysConnCfgPwd against their Z baselines; SysConnCfgJson is not
		/// compared. For example, if Z1148SysConnCfgUser is "a" and the row now holds "b", the
		/// result is RecordWasChanged. Cursor index 0 stays open until EndLevel1S194 closes it.
		/// </summary>
		protected void CheckOptimisticConcurrency1S194( )
		{
			if ( ! IsIns( ) )
			{
				/* Using cursor BC001S2 */
				pr_default.execute(0, new Object[] {A1144SysConnCfgKey, A1145SysConnCfgRep, A1146SysConnCfgName});
				// Status 103 is reported as a lock. A missing row (101) or a changed compared
				// column is reported as RecordWasChanged.
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"SysConnectionConfig"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z1148SysConnCfgUser, BC001S2_A1148SysConnCfgUser[0]) != 0 ) || ( StringUtil.StrCmp(Z1147SysConnCfgPwd, BC001S2_A1147SysConnCfgPwd[0]) != 0 ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"SysConnectionConfig"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
				else
				{
				}
			}
		}

		/// <summary>
		/// Insert pipeline: before-validate hook, key checks, concurrency check, after-confirm and
		/// before-insert hooks, then the insert cursor (index 4). Each step runs only while
		/// AnyError is 0. EndLevel1S194 runs whenever validation passed, even if a later step
		/// failed.
		/// </summary>
		protected void Insert1S194( )
		{
			BeforeValidate1S194( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable1S194( ) ;
			}
			if ( AnyError == 0 )
			{
				// Refreshes the user and password baselines from the values being inserted, so a
				// later update compares against what was written.
				ZM1S194( 0) ;
				CheckOptimisticConcurrency1S194( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm1S194( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert1S194( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC001S9 */
							pr_default.execute(4, new Object[] {A1144SysConnCfgKey, A1145SysConnCfgRep, A1146SysConnCfgName, n1148SysConnCfgUser, A1148SysConnCfgUser, A1147SysConnCfgPwd, n1142SysConnCfgJson, A1142SysConnCfgJson});
							pr_default.close(4);
							// Marks the SysConnectionConfig table as updated in the provider's
							// smart cache right after the write.
							pr_default.SmartCacheProvider.SetUpdated("SysConnectionConfig");
							// Status 1 from the insert cursor is reported as DuplicatePrimaryKey.
							// InsertOrUpdate relies on that exact code to switch to an update.
							if ( (pr_default.getStatus(4) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									endTrnMsgTxt = context.GetMessage( "GXM_sucadded", "");
									endTrnMsgCod = "SuccessfullyAdded";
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
					// When the concurrency check fails, reloads the stored non-key values over the
					// ones supplied.
					Load1S194( ) ;
				}
				EndLevel1S194( ) ;
			}
			CloseExtendedTableCursors1S194( ) ;
		}

		/// <summary>
		/// Update pipeline. It runs like Insert1S194 but uses the update cursor (index 5), which
		/// receives the non-key values first and the three key parts last.
		/// </summary>
		protected void Update1S194( )
		{
			BeforeValidate1S194( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable1S194( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency1S194( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm1S194( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate1S194( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC001S10 */
							pr_default.execute(5, new Object[] {n1148SysConnCfgUser, A1148SysConnCfgUser, A1147SysConnCfgPwd, n1142SysConnCfgJson, A1142SysConnCfgJson, A1144SysConnCfgKey, A1145SysConnCfgRep, A1146SysConnCfgName});
							pr_default.close(5);
							pr_default.SmartCacheProvider.SetUpdated("SysConnectionConfig");
							// A lock status from the update cursor is reported as RecordIsLocked.
							if ( (pr_default.getStatus(5) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"SysConnectionConfig"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate1S194( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									// Reloads the row after a successful update, so the Z
									// baselines match what was written before the next update
									// compares against them.
									getByPrimaryKey( ) ;
									endTrnMsgTxt = context.GetMessage( "GXM_sucupdated", "");
									endTrnMsgCod = "SuccessfullyUpdated";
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
				EndLevel1S194( ) ;
			}
			CloseExtendedTableCursors1S194( ) ;
		}

		protected void DeferredUpdate1S194( )
		{
		}

		/// <summary>
		/// Delete pipeline. It forces "DLT" mode, skips the key-field checks, runs the concurrency
		/// check and hooks, then deletes through cursor index 6. There is no cascade to other
		/// tables.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			BeforeValidate1S194( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency1S194( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls1S194( ) ;
				AfterConfirm1S194( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete1S194( ) ;
					if ( AnyError == 0 )
					{
						/* No cascading delete specified. */
						/* Using cursor BC001S11 */
						pr_default.execute(6, new Object[] {A1144SysConnCfgKey, A1145SysConnCfgRep, A1146SysConnCfgName});
						pr_default.close(6);
						pr_default.SmartCacheProvider.SetUpdated("SysConnectionConfig");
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
			// Holds the current mode and forces "DLT" around EndLevel1S194, so IsIns is false and
			// cursor index 0 from the concurrency check gets closed.
			sMode194 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel1S194( ) ;
			Gx_mode = sMode194;
		}

		protected void OnDeleteControls1S194( )
		{
			standaloneModal( ) ;
		}

		/// <summary>
		/// Closes the concurrency cursor unless in insert mode, runs the before-complete hook, and
		/// sets trnEnded to 1 only on success so that AfterTrn posts the message. On failure it
		/// clears wjLoc and nUserReturn in the context.
		/// </summary>
		protected void EndLevel1S194( )
		{
			if ( ! IsIns( ) )
			{
				pr_default.close(0);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete1S194( ) ;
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
		/// Opens cursor index 7 for the A key. The provider table binds the BC001S9_ arrays to that
		/// index, so the row is read from them. The cursor stays open until ScanKeyEnd1S194 runs.
		/// </summary>
		public void ScanKeyStart1S194( )
		{
			/* Using cursor BC001S12 */
			pr_default.execute(7, new Object[] {A1144SysConnCfgKey, A1145SysConnCfgRep, A1146SysConnCfgName});
			RcdFound194 = 0;
			if ( (pr_default.getStatus(7) != 101) )
			{
				RcdFound194 = 1;
				A1144SysConnCfgKey = BC001S9_A1144SysConnCfgKey[0];
				A1145SysConnCfgRep = BC001S9_A1145SysConnCfgRep[0];
				A1146SysConnCfgName = BC001S9_A1146SysConnCfgName[0];
				A1148SysConnCfgUser = BC001S9_A1148SysConnCfgUser[0];
				n1148SysConnCfgUser = BC001S9_n1148SysConnCfgUser[0];
				A1147SysConnCfgPwd = BC001S9_A1147SysConnCfgPwd[0];
				A1142SysConnCfgJson = BC001S9_A1142SysConnCfgJson[0];
				n1142SysConnCfgJson = BC001S9_n1142SysConnCfgJson[0];
			}
		}

		/// <summary>
		/// Advances cursor index 7 and reloads the fields from it. RcdFound194 drops to 0 once the
		/// cursor reports no more rows.
		/// </summary>
		protected void ScanKeyNext1S194( )
		{
			pr_default.readNext(7);
			RcdFound194 = 0;
			ScanKeyLoad1S194( ) ;
		}

		/// <summary>
		/// Copies the current cursor index 7 row into the fields while Gx_mode is temporarily
		/// "DSP", then restores the mode.
		/// </summary>
		protected void ScanKeyLoad1S194( )
		{
			sMode194 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(7) != 101) )
			{
				RcdFound194 = 1;
				A1144SysConnCfgKey = BC001S9_A1144SysConnCfgKey[0];
				A1145SysConnCfgRep = BC001S9_A1145SysConnCfgRep[0];
				A1146SysConnCfgName = BC001S9_A1146SysConnCfgName[0];
				A1148SysConnCfgUser = BC001S9_A1148SysConnCfgUser[0];
				n1148SysConnCfgUser = BC001S9_n1148SysConnCfgUser[0];
				A1147SysConnCfgPwd = BC001S9_A1147SysConnCfgPwd[0];
				A1142SysConnCfgJson = BC001S9_A1142SysConnCfgJson[0];
				n1142SysConnCfgJson = BC001S9_n1142SysConnCfgJson[0];
			}
			Gx_mode = sMode194;
		}

		/// <summary>
		/// Closes cursor index 7, which ScanKeyStart1S194 left open.
		/// </summary>
		protected void ScanKeyEnd1S194( )
		{
			pr_default.close(7);
		}

		/// <summary>
		/// Rule hooks with no body. They run in pipeline order: BeforeValidate, key checks,
		/// concurrency check, AfterConfirm, then BeforeInsert, BeforeUpdate or BeforeDelete, the
		/// write, and BeforeComplete inside EndLevel1S194.
		/// </summary>
		protected void AfterConfirm1S194( )
		{
			/* After Confirm Rules */
		}

		protected void BeforeInsert1S194( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate1S194( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete1S194( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete1S194( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate1S194( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes1S194( )
		{
		}

		protected void send_integrity_lvl_hashes1S194( )
		{
		}

		/// <summary>
		/// Writes the fields into the bound object.
		/// </summary>
		protected void AddRow1S194( )
		{
			VarsToRow194( bcSysConnectionConfig) ;
		}

		/// <summary>
		/// Loads the bound object into the fields.
		/// </summary>
		protected void ReadRow1S194( )
		{
			RowToVars194( bcSysConnectionConfig, 1) ;
		}

		/// <summary>
		/// Blanks the non-key columns, clears their null flags and resets the user and password
		/// baselines. The key fields are left as they are.
		/// </summary>
		protected void InitializeNonKey1S194( )
		{
			A1148SysConnCfgUser = "";
			n1148SysConnCfgUser = false;
			A1147SysConnCfgPwd = "";
			A1142SysConnCfgJson = "";
			n1142SysConnCfgJson = false;
			Z1148SysConnCfgUser = "";
			Z1147SysConnCfgPwd = "";
		}

		/// <summary>
		/// Resets the key fields as well as every non-key field.
		/// </summary>
		protected void InitAll1S194( )
		{
			A1144SysConnCfgKey = "";
			A1145SysConnCfgRep = "";
			A1146SysConnCfgName = "";
			InitializeNonKey1S194( ) ;
		}

		protected void StandaloneModalInsert( )
		{
		}

		/// <summary>
		/// Mode tests are exact string comparisons, so an empty or unknown mode matches none of the
		/// four tests.
		/// </summary>
		protected bool IsIns( )
		{
			return ((StringUtil.StrCmp(Gx_mode, "INS")==0) ? true : false) ;
		}

		protected bool IsDlt( )
		{
			return ((StringUtil.StrCmp(Gx_mode, "DLT")==0) ? true : false) ;
		}

		protected bool IsUpd( )
		{
			return ((StringUtil.StrCmp(Gx_mode, "UPD")==0) ? true : false) ;
		}

		protected bool IsDsp( )
		{
			return ((StringUtil.StrCmp(Gx_mode, "DSP")==0) ? true : false) ;
		}

		/// <summary>
		/// Copies the current values, the Z baselines, the null flags (as 0 or 1) and the mode into
		/// obj194, so the object can carry the baselines into a later RowToVars194.
		/// </summary>
		public void VarsToRow194( SdtSysConnectionConfig obj194 )
		{
			obj194.gxTpr_Mode = Gx_mode;
			obj194.gxTpr_Sysconncfguser = A1148SysConnCfgUser;
			obj194.gxTpr_Sysconncfgpwd = A1147SysConnCfgPwd;
			obj194.gxTpr_Sysconncfgjson = A1142SysConnCfgJson;
			obj194.gxTpr_Sysconncfgkey = A1144SysConnCfgKey;
			obj194.gxTpr_Sysconncfgrep = A1145SysConnCfgRep;
			obj194.gxTpr_Sysconncfgname = A1146SysConnCfgName;
			obj194.gxTpr_Sysconncfgkey_Z = Z1144SysConnCfgKey;
			obj194.gxTpr_Sysconncfgrep_Z = Z1145SysConnCfgRep;
			obj194.gxTpr_Sysconncfgname_Z = Z1146SysConnCfgName;
			obj194.gxTpr_Sysconncfguser_Z = Z1148SysConnCfgUser;
			obj194.gxTpr_Sysconncfgpwd_Z = Z1147SysConnCfgPwd;
			obj194.gxTpr_Sysconncfguser_N = (short)(Convert.ToInt16(n1148SysConnCfgUser));
			obj194.gxTpr_Sysconncfgjson_N = (short)(Convert.ToInt16(n1142SysConnCfgJson));
			obj194.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Copies only the three key parts into obj194.
		/// </summary>
		public void KeyVarsToRow194( SdtSysConnectionConfig obj194 )
		{
			obj194.gxTpr_Sysconncfgkey = A1144SysConnCfgKey;
			obj194.gxTpr_Sysconncfgrep = A1145SysConnCfgRep;
			obj194.gxTpr_Sysconncfgname = A1146SysConnCfgName;
		}

		/// <summary>
		/// Inverse of VarsToRow194. It restores the current values, baselines, null flags and mode
		/// from obj194. The null flags are first set to false, then replaced by the object's _N
		/// values.
		/// </summary>
		public void RowToVars194( SdtSysConnectionConfig obj194 ,
		                          int forceLoad )
		{
			Gx_mode = obj194.gxTpr_Mode;
			A1148SysConnCfgUser = obj194.gxTpr_Sysconncfguser;
			n1148SysConnCfgUser = false;
			A1147SysConnCfgPwd = obj194.gxTpr_Sysconncfgpwd;
			A1142SysConnCfgJson = obj194.gxTpr_Sysconncfgjson;
			n1142SysConnCfgJson = false;
			A1144SysConnCfgKey = obj194.gxTpr_Sysconncfgkey;
			A1145SysConnCfgRep = obj194.gxTpr_Sysconncfgrep;
			A1146SysConnCfgName = obj194.gxTpr_Sysconncfgname;
			Z1144SysConnCfgKey = obj194.gxTpr_Sysconncfgkey_Z;
			Z1145SysConnCfgRep = obj194.gxTpr_Sysconncfgrep_Z;
			Z1146SysConnCfgName = obj194.gxTpr_Sysconncfgname_Z;
			Z1148SysConnCfgUser = obj194.gxTpr_Sysconncfguser_Z;
			Z1147SysConnCfgPwd = obj194.gxTpr_Sysconncfgpwd_Z;
			n1148SysConnCfgUser = (bool)(Convert.ToBoolean(obj194.gxTpr_Sysconncfguser_N));
			n1142SysConnCfgJson = (bool)(Convert.ToBoolean(obj194.gxTpr_Sysconncfgjson_N));
			Gx_mode = obj194.gxTpr_Mode;
		}

		/// <summary>
		/// Loads by key from obj, with positions 0, 1 and 2 holding the key, rep and name. It ends
		/// in "UPD" mode with Z equal to the stored row when found. When not found it ends in "INS"
		/// mode with blank non-key fields and a PrimaryKeyNotFound error. Either way the result is
		/// written into the bound object.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			// Messages go to LclMsgLst until the context's own list is restored at the end, so
			// callers read them through GetMessages.
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A1144SysConnCfgKey = (string)getParm(obj,0);
			A1145SysConnCfgRep = (string)getParm(obj,1);
			A1146SysConnCfgName = (string)getParm(obj,2);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey1S194( ) ;
			ScanKeyStart1S194( ) ;
			if ( RcdFound194 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
				Z1144SysConnCfgKey = A1144SysConnCfgKey;
				Z1145SysConnCfgRep = A1145SysConnCfgRep;
				Z1146SysConnCfgName = A1146SysConnCfgName;
			}
			// Copies every column, found or not, so Z baselines match the loaded row and
			// key-change tests in SaveImpl see an unchanged key.
			ZM1S194( -4) ;
			OnLoadActions1S194( ) ;
			AddRow1S194( ) ;
			ScanKeyEnd1S194( ) ;
			if ( RcdFound194 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same as LoadKey, but the key is taken from the bound object instead of a parameter
		/// array.
		/// </summary>
		public void Load( )
		{
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			RowToVars194( bcSysConnectionConfig, 0) ;
			ScanKeyStart1S194( ) ;
			if ( RcdFound194 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
				Z1144SysConnCfgKey = A1144SysConnCfgKey;
				Z1145SysConnCfgRep = A1145SysConnCfgRep;
				Z1146SysConnCfgName = A1146SysConnCfgName;
			}
			ZM1S194( -4) ;
			OnLoadActions1S194( ) ;
			AddRow1S194( ) ;
			ScanKeyEnd1S194( ) ;
			if ( RcdFound194 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Chooses the write from the mode, whether the key exists, and whether the A key differs
		/// from the Z key. With "INS" mode it always inserts. With the row present and the key
		/// unchanged it deletes in "DLT" mode and otherwise updates. With the row absent it inserts
		/// unless the mode is "UPD" or "DLT", which are errors.
		/// </summary>
		protected void SaveImpl( )
		{
			nKeyPressed = 1;
			GetKey1S194( ) ;
			if ( IsIns( ) )
			{
				/* Insert record */
				Insert1S194( ) ;
			}
			else
			{
				if ( RcdFound194 == 1 )
				{
					// The row exists but the key was edited after loading. The key is put back to
					// Z and the save is refused with CandidateKeyNotFound, since the key cannot be
					// changed by an update.
					if ( ( StringUtil.StrCmp(A1144SysConnCfgKey, Z1144SysConnCfgKey) != 0 ) || ( StringUtil.StrCmp(A1145SysConnCfgRep, Z1145SysConnCfgRep) != 0 ) || ( StringUtil.StrCmp(A1146SysConnCfgName, Z1146SysConnCfgName) != 0 ) )
					{
						A1144SysConnCfgKey = Z1144SysConnCfgKey;
						A1145SysConnCfgRep = Z1145SysConnCfgRep;
						A1146SysConnCfgName = Z1146SysConnCfgName;
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( IsDlt( ) )
					{
						delete( ) ;
						AfterTrn( ) ;
					}
					else
					{
						Gx_mode = "UPD";
						/* Update record */
						Update1S194( ) ;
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
						// The row is absent and the key was edited. In "UPD" mode this is refused;
						// any other mode inserts under the new key.
						if ( ( StringUtil.StrCmp(A1144SysConnCfgKey, Z1144SysConnCfgKey) != 0 ) || ( StringUtil.StrCmp(A1145SysConnCfgRep, Z1145SysConnCfgRep) != 0 ) || ( StringUtil.StrCmp(A1146SysConnCfgName, Z1146SysConnCfgName) != 0 ) )
						{
							if ( IsUpd( ) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
								Gx_mode = "INS";
								/* Insert record */
								Insert1S194( ) ;
							}
						}
						else
						{
							// The row is absent and the key is unchanged. In "UPD" mode this means
							// the loaded row has since been removed (GXM_recdeleted); otherwise it
							// is inserted.
							if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
								AnyError = 1;
							}
							else
							{
								Gx_mode = "INS";
								/* Insert record */
								Insert1S194( ) ;
							}
						}
					}
				}
			}
			AfterTrn( ) ;
		}

		/// <summary>
		/// Saves the bound object with the mode it carries, then writes the outcome, including any
		/// new mode or reloaded values, back into it.
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars194( bcSysConnectionConfig, 1) ;
			SaveImpl( ) ;
			VarsToRow194( bcSysConnectionConfig) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Always inserts, whatever mode the object carries, and returns true only when AnyError is
		/// 0.
		/// </summary>
		public bool Insert( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars194( bcSysConnectionConfig, 1) ;
			Gx_mode = "INS";
			Insert1S194( ) ;
			AfterTrn( ) ;
			VarsToRow194( bcSysConnectionConfig) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// In "UPD" mode this is a plain SaveImpl. Otherwise it loads a separate component by the A
		/// key, applies only the bound object's changed fields to it, saves that, and copies it
		/// back into the bound object. That component's messages and error count replace this
		/// one's.
		/// </summary>
		protected void UpdateImpl( )
		{
			if ( IsUpd( ) )
			{
				SaveImpl( ) ;
				VarsToRow194( bcSysConnectionConfig) ;
			}
			else
			{
				SdtSysConnectionConfig auxBC = new SdtSysConnectionConfig(context) ;
				IGxSilentTrn trn = auxBC.getTransaction();
				auxBC.Load(A1144SysConnCfgKey,A1145SysConnCfgRep,A1146SysConnCfgName);
				if ( trn.Errors() == 0 )
				{
					auxBC.UpdateDirties(bcSysConnectionConfig);
					auxBC.Save();
					bcSysConnectionConfig.Copy((GxUserType)(auxBC));
				}
				// Takes over the auxiliary component's message list and error state, so
				// GetMessages and Errors report that save.
				LclMsgLst = trn.GetMessages();
				AnyError=(short)(trn.Errors());
				context.GX_msglist = LclMsgLst;
				if ( trn.Errors() == 0 )
				{
					Gx_mode = trn.GetMode();
					AfterTrn();
				}
			}
		}

		/// <summary>
		/// Returns true only when the update, direct or through the auxiliary component, left
		/// AnyError at 0.
		/// </summary>
		public bool Update( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars194( bcSysConnectionConfig, 1) ;
			UpdateImpl( ) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Tries an insert first. Only when the item at position 1 of the message list has the
		/// value "DuplicatePrimaryKey" are the errors cleared and an update run instead. Any other
		/// insert failure is written back as is.
		/// </summary>
		public bool InsertOrUpdate( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars194( bcSysConnectionConfig, 1) ;
			Gx_mode = "INS";
			Insert1S194( ) ;
			if ( AnyError == 1 )
			{
				if ( StringUtil.StrCmp(context.GX_msglist.getItemValue(1),"DuplicatePrimaryKey") == 0 )
				{
					AnyError = 0;
					context.GX_msglist.removeAllItems();
					UpdateImpl( ) ;
				}
				else
					/* Insert error is not because it already exists */
					VarsToRow194( bcSysConnectionConfig) ;
			}
			else
			{
				AfterTrn( ) ;
				VarsToRow194( bcSysConnectionConfig) ;
			}
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Runs the same mode choice as SaveImpl but only through the *_Check validations, so
		/// nothing is written. Examples: "INS" with an existing key gives DuplicatePrimaryKey, and
		/// "UPD" with an absent, unchanged key gives GXM_recdeleted.
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars194( bcSysConnectionConfig, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey1S194( ) ;
			if ( RcdFound194 == 1 )
			{
				if ( IsIns( ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( ( StringUtil.StrCmp(A1144SysConnCfgKey, Z1144SysConnCfgKey) != 0 ) || ( StringUtil.StrCmp(A1145SysConnCfgRep, Z1145SysConnCfgRep) != 0 ) || ( StringUtil.StrCmp(A1146SysConnCfgName, Z1146SysConnCfgName) != 0 ) )
				{
					A1144SysConnCfgKey = Z1144SysConnCfgKey;
					A1145SysConnCfgRep = Z1145SysConnCfgRep;
					A1146SysConnCfgName = Z1146SysConnCfgName;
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
				if ( ( StringUtil.StrCmp(A1144SysConnCfgKey, Z1144SysConnCfgKey) != 0 ) || ( StringUtil.StrCmp(A1145SysConnCfgRep, Z1145SysConnCfgRep) != 0 ) || ( StringUtil.StrCmp(A1146SysConnCfgName, Z1146SysConnCfgName) != 0 ) )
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
			// Closes cursor index 1 and rolls back pr_default, so anything the checks touched is
			// not kept.
			pr_default.close(1);
			context.RollbackDataStores("sysconnectionconfig_bc",pr_default);
			VarsToRow194( bcSysConnectionConfig) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Reports 1 for any nonzero AnyError and 0 otherwise.
		/// </summary>
		public int Errors( )
		{
			if ( AnyError == 0 )
			{
				return (int)(0) ;
			}
			return (int)(1) ;
		}

		public GeneXus.Application.msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		/// <summary>
		/// Reads the mode from the bound object, overwriting the internal Gx_mode, so the object is
		/// the source of truth.
		/// </summary>
		public string GetMode( )
		{
			Gx_mode = bcSysConnectionConfig.gxTpr_Mode;
			return Gx_mode ;
		}

		/// <summary>
		/// Sets the mode in both the component and the bound object, so the two stay in step.
		/// </summary>
		public void SetMode( string lMode )
		{
			Gx_mode = lMode;
			bcSysConnectionConfig.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Binds a new object and gives it "INS" mode if its mode is empty. With sdtToBc equal to 1
		/// the component's fields are written into the new object; any other value loads the object
		/// into the fields. Rebinding the same object only applies the mode default.
		/// </summary>
		public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                            short sdtToBc )
		{
			if ( sdt != bcSysConnectionConfig )
			{
				bcSysConnectionConfig = (SdtSysConnectionConfig)(sdt);
				if ( StringUtil.StrCmp(bcSysConnectionConfig.gxTpr_Mode, "") == 0 )
				{
					bcSysConnectionConfig.gxTpr_Mode = "INS";
				}
				if ( sdtToBc == 1 )
				{
					VarsToRow194( bcSysConnectionConfig) ;
				}
				else
				{
					RowToVars194( bcSysConnectionConfig, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcSysConnectionConfig.gxTpr_Mode, "") == 0 )
				{
					bcSysConnectionConfig.gxTpr_Mode = "INS";
				}
			}
		}

		/// <summary>
		/// Reloads the fields from the bound object, discarding any field changes not yet copied
		/// back to it.
		/// </summary>
		public void ReloadFromSDT( )
		{
			RowToVars194( bcSysConnectionConfig, 1) ;
		}

		public void ForceCommitOnExit( )
		{
			mustCommit = true;
		}

		/// <summary>
		/// The bound object that each entry point reads from and writes back to.
		/// </summary>
		public SdtSysConnectionConfig SysConnectionConfig_BC
		{
			get {
				return bcSysConnectionConfig ;
			}

		}

		/// <summary>
		/// Only builds objects and calls initialize; nothing is rendered.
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

		protected  void Process( )
		{
		}

		/// <summary>
		/// Flushes output and closes cursor index 1. Connections are closed only when this
		/// component created its own context.
		/// </summary>
		public override void cleanup( )
		{
			base.flushBuffer();
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		/// <summary>
		/// Closes only cursor index 1; the other cursors are closed by the methods that open them.
		/// </summary>
		protected void CloseOpenCursors( )
		{
			pr_default.close(1);
		}

		/// <summary>
		/// Creates the one-element buffer arrays and the data providers, so it must run before any
		/// data method. Each inner array of the pr_default table binds buffers to the cursor at the
		/// same index.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Gx_mode = "";
			endTrnMsgTxt = "";
			endTrnMsgCod = "";
			Z1144SysConnCfgKey = "";
			A1144SysConnCfgKey = "";
			Z1145SysConnCfgRep = "";
			A1145SysConnCfgRep = "";
			Z1146SysConnCfgName = "";
			A1146SysConnCfgName = "";
			Z1148SysConnCfgUser = "";
			A1148SysConnCfgUser = "";
			Z1147SysConnCfgPwd = "";
			A1147SysConnCfgPwd = "";
			Z1142SysConnCfgJson = "";
			A1142SysConnCfgJson = "";
			BC001S4_A1144SysConnCfgKey = new string[] {""} ;
			BC001S4_A1145SysConnCfgRep = new string[] {""} ;
			BC001S4_A1146SysConnCfgName = new string[] {""} ;
			BC001S4_A1148SysConnCfgUser = new string[] {""} ;
			BC001S4_n1148SysConnCfgUser = new bool[] {false} ;
			BC001S4_A1147SysConnCfgPwd = new string[] {""} ;
			BC001S4_A1142SysConnCfgJson = new string[] {""} ;
			BC001S4_n1142SysConnCfgJson = new bool[] {false} ;
			BC001S3_n1144SysConnCfgKey = new bool[] {false} ;
			BC001S3_n1145SysConnCfgRep = new bool[] {false} ;
			BC001S3_n1146SysConnCfgName = new bool[] {false} ;
			BC001S5_A1144SysConnCfgKey = new string[] {""} ;
			BC001S5_A1145SysConnCfgRep = new string[] {""} ;
			BC001S5_A1146SysConnCfgName = new string[] {""} ;
			BC001S3_A1144SysConnCfgKey = new string[] {""} ;
			BC001S3_A1145SysConnCfgRep = new string[] {""} ;
			BC001S3_A1146SysConnCfgName = new string[] {""} ;
			BC001S3_A1148SysConnCfgUser = new string[] {""} ;
			BC001S3_n1148SysConnCfgUser = new bool[] {false} ;
			BC001S3_A1147SysConnCfgPwd = new string[] {""} ;
			BC001S3_A1142SysConnCfgJson = new string[] {""} ;
			BC001S3_n1142SysConnCfgJson = new bool[] {false} ;
			sMode194 = "";
			BC001S2_A1144SysConnCfgKey = new string[] {""} ;
			BC001S2_A1145SysConnCfgRep = new string[] {""} ;
			BC001S2_A1146SysConnCfgName = new string[] {""} ;
			BC001S2_A1148SysConnCfgUser = new string[] {""} ;
			BC001S2_n1148SysConnCfgUser = new bool[] {false} ;
			BC001S2_A1147SysConnCfgPwd = new string[] {""} ;
			BC001S2_A1142SysConnCfgJson = new string[] {""} ;
			BC001S2_n1142SysConnCfgJson = new bool[] {false} ;
			BC001S9_A1144SysConnCfgKey = new string[] {""} ;
			BC001S9_A1145SysConnCfgRep = new string[] {""} ;
			BC001S9_A1146SysConnCfgName = new string[] {""} ;
			BC001S9_A1148SysConnCfgUser = new string[] {""} ;
			BC001S9_n1148SysConnCfgUser = new bool[] {false} ;
			BC001S9_A1147SysConnCfgPwd = new string[] {""} ;
			BC001S9_A1142SysConnCfgJson = new string[] {""} ;
			BC001S9_n1142SysConnCfgJson = new bool[] {false} ;
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			// Creates pr_gam with an empty cursor table.
			pr_gam = new DataStoreProvider(context, new sysconnectionconfig_bc__gam(),
				 new Object[][] {}
			);
			// Index 0 is the concurrency read, 1 the full load, 2 the non-key load, 3 the
			// existence check, 4 to 6 the insert, update and delete (no result columns), and 7 the
			// key scan.
			pr_default = new DataStoreProvider(context, new sysconnectionconfig_bc__default(),
				new Object[][] {
					new Object[] {
					BC001S2_A1144SysConnCfgKey, BC001S2_A1145SysConnCfgRep, BC001S2_A1146SysConnCfgName, BC001S2_A1148SysConnCfgUser, BC001S2_n1148SysConnCfgUser, BC001S2_A1147SysConnCfgPwd, BC001S2_A1142SysConnCfgJson, BC001S2_n1142SysConnCfgJson
					}
					, new Object[] {
					BC001S3_A1144SysConnCfgKey, BC001S3_A1145SysConnCfgRep, BC001S3_A1146SysConnCfgName, BC001S3_A1148SysConnCfgUser, BC001S3_n1148SysConnCfgUser, BC001S3_A1147SysConnCfgPwd, BC001S3_A1142SysConnCfgJson, BC001S3_n1142SysConnCfgJson
					}
					, new Object[] {
					BC001S4_A1144SysConnCfgKey, BC001S4_A1145SysConnCfgRep, BC001S4_A1146SysConnCfgName, BC001S4_A1148SysConnCfgUser, BC001S4_n1148SysConnCfgUser, BC001S4_A1147SysConnCfgPwd, BC001S4_A1142SysConnCfgJson, BC001S4_n1142SysConnCfgJson
					}
					, new Object[] {
					BC001S5_A1144SysConnCfgKey, BC001S5_A1145SysConnCfgRep, BC001S5_A1146SysConnCfgName
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC001S9_A1144SysConnCfgKey, BC001S9_A1145SysConnCfgRep, BC001S9_A1146SysConnCfgName, BC001S9_A1148SysConnCfgUser, BC001S9_n1148SysConnCfgUser, BC001S9_A1147SysConnCfgPwd, BC001S9_A1142SysConnCfgJson, BC001S9_n1142SysConnCfgJson
					}
				}
			);
			INITTRN( ) ;
			standaloneNotModal( ) ;
		}

		/// <summary>
		/// Lets IGxSilentTrn callers read or replace the context used by every later call.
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
		/// Set to 1 before each write entry point and by a successful CONFIRM_1S0; the *_Check
		/// methods reset it to 0.
		/// </summary>
		private short IsConfirmed ;
		private short IsModified ;
		/// <summary>
		/// 0 while every step has succeeded, 1 after any failure; each step in a pipeline runs only
		/// while it is 0.
		/// </summary>
		private short AnyError ;
		private short nKeyPressed ;
		private short GX_JID ;
		/// <summary>
		/// 1 when the last key lookup or scan found a row, 0 otherwise.
		/// </summary>
		private short RcdFound194 ;
		private short nIsDirty_194 ;
		/// <summary>
		/// Set to 1 by EndLevel1S194 on success and cleared by AfterTrn once the message has been
		/// posted.
		/// </summary>
		private int trnEnded ;
		private string scmdbuf ;
		private string PreviousTooltip ;
		private string PreviousCaption ;
		/// <summary>
		/// Current mode: "INS", "UPD", "DLT" or "DSP", or empty before any object is bound.
		/// </summary>
		private string Gx_mode ;
		private string endTrnMsgTxt ;
		private string endTrnMsgCod ;
		/// <summary>
		/// Z fields hold values as last read or confirmed; A fields hold the values being worked
		/// on.
		/// </summary>
		private string Z1144SysConnCfgKey ;
		private string A1144SysConnCfgKey ;
		private string Z1145SysConnCfgRep ;
		private string A1145SysConnCfgRep ;
		private string Z1147SysConnCfgPwd ;
		private string A1147SysConnCfgPwd ;
		private string sMode194 ;
		/// <summary>
		/// Null flags for SysConnCfgUser and SysConnCfgJson, passed to the insert and update
		/// cursors just before their values.
		/// </summary>
		private bool n1148SysConnCfgUser ;
		private bool n1142SysConnCfgJson ;
		private bool mustCommit ;
		private string Z1142SysConnCfgJson ;
		private string A1142SysConnCfgJson ;
		private string Z1146SysConnCfgName ;
		private string A1146SysConnCfgName ;
		private string Z1148SysConnCfgUser ;
		private string A1148SysConnCfgUser ;
		/// <summary>
		/// The object every entry point loads from and writes back to; SetSDT replaces it.
		/// </summary>
		private SdtSysConnectionConfig bcSysConnectionConfig ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element buffers that the provider fills for the cursor index they are bound to in
		/// initialize.
		/// </summary>
		private string[] BC001S4_A1144SysConnCfgKey ;
		private string[] BC001S4_A1145SysConnCfgRep ;
		private string[] BC001S4_A1146SysConnCfgName ;
		private string[] BC001S4_A1148SysConnCfgUser ;
		private bool[] BC001S4_n1148SysConnCfgUser ;
		private string[] BC001S4_A1147SysConnCfgPwd ;
		private string[] BC001S4_A1142SysConnCfgJson ;
		private bool[] BC001S4_n1142SysConnCfgJson ;
		private bool[] BC001S3_n1144SysConnCfgKey ;
		private bool[] BC001S3_n1145SysConnCfgRep ;
		private bool[] BC001S3_n1146SysConnCfgName ;
		private string[] BC001S5_A1144SysConnCfgKey ;
		private string[] BC001S5_A1145SysConnCfgRep ;
		private string[] BC001S5_A1146SysConnCfgName ;
		private string[] BC001S3_A1144SysConnCfgKey ;
		private string[] BC001S3_A1145SysConnCfgRep ;
		private string[] BC001S3_A1146SysConnCfgName ;
		private string[] BC001S3_A1148SysConnCfgUser ;
		private bool[] BC001S3_n1148SysConnCfgUser ;
		private string[] BC001S3_A1147SysConnCfgPwd ;
		private string[] BC001S3_A1142SysConnCfgJson ;
		private bool[] BC001S3_n1142SysConnCfgJson ;
		private string[] BC001S2_A1144SysConnCfgKey ;
		private string[] BC001S2_A1145SysConnCfgRep ;
		private string[] BC001S2_A1146SysConnCfgName ;
		private string[] BC001S2_A1148SysConnCfgUser ;
		private bool[] BC001S2_n1148SysConnCfgUser ;
		private string[] BC001S2_A1147SysConnCfgPwd ;
		private string[] BC001S2_A1142SysConnCfgJson ;
		private bool[] BC001S2_n1142SysConnCfgJson ;
		private string[] BC001S9_A1144SysConnCfgKey ;
		private string[] BC001S9_A1145SysConnCfgRep ;
		private string[] BC001S9_A1146SysConnCfgName ;
		private string[] BC001S9_A1148SysConnCfgUser ;
		private bool[] BC001S9_n1148SysConnCfgUser ;
		private string[] BC001S9_A1147SysConnCfgPwd ;
		private string[] BC001S9_A1142SysConnCfgJson ;
		private bool[] BC001S9_n1142SysConnCfgJson ;
		/// <summary>
		/// BackMsgLst holds the context's list while LclMsgLst is swapped in during an entry point.
		/// </summary>
		private msglist BackMsgLst ;
		private msglist LclMsgLst ;
		private IDataStoreProvider pr_gam ;
	}

}
