/*
 * Manages one UserMemRole row, keyed by UserGUID, RepId and UserMemRoleRoleId, together with its
 * collection of UserMemRoleProp child rows, through the IGxSilentTrn calls Load, LoadKey, Save,
 * Insert, Update, InsertOrUpdate and Check. Each of these calls copies the bound SdtUserMemRole
 * into private fields with RowToVars148, validates and writes through numbered pr_default cursors,
 * and copies fields, snapshots and mode back with VarsToRow148. Gx_mode (INS, UPD, DLT, DSP)
 * selects the path, and the Z fields hold snapshots that the optimistic concurrency checks compare
 * with the stored row. Inserts and updates write the parent before the children, while delete
 * removes child rows first. Messages collect in a private list that each call swaps into the
 * context and swaps back out at the end.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
namespace Jalnora.Security.API
{
	/// <summary>
	/// All methods share the private fields below, including Gx_mode, AnyError and the cursor
	/// buffers, so one instance serves one bound SDT at a time and a nested call on the same
	/// instance would overwrite them.
	/// </summary>
	public class usermemrole_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Builds its own GxContext and loads its data stores, so IsMain is true and cleanup later
		/// closes this context's connections.
		/// </summary>
		public usermemrole_bc( ) : base()
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Reuses the caller's context without loading data stores; IsMain false keeps cleanup from
		/// closing that context's connections.
		/// </summary>
		public usermemrole_bc( IGxContext context )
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
		/// Prepares a blank row: reads the bound SDT with forceLoad 1, clears the non-key fields,
		/// lets standaloneModal fill creation defaults when the SDT's mode is INS, and writes
		/// everything back. Gx_mode becomes INS only after AddRow08148, so the SDT keeps the mode
		/// it was read with.
		/// </summary>
		public void GetInsDefault( )
		{
			ReadRow08148( ) ;
			standaloneNotModal( ) ;
			// InitializeNonKey08148 resets AV15Now to DateTime.MinValue and the logged user to
			// empty, so creation date and user stay blank until standaloneModal runs next.
			InitializeNonKey08148( ) ;
			standaloneModal( ) ;
			AddRow08148( ) ;
			Gx_mode = "INS";
			return  ;
		}

		/// <summary>
		/// Does its work only after a successful write: EndLevel08148 sets trnEnded to 1 and this
		/// method resets it, so a second call in the same flow, as in SaveImpl's delete branch,
		/// does nothing.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				E11082 ();
				trnEnded = 0;
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				// After an insert the keys are copied into the Z snapshot and the mode becomes UPD
				// in both Gx_mode and the SDT, so saving the same SDT again updates the row
				// instead of inserting it a second time.
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					Z286UserGUID = A286UserGUID;
					Z1RepId = A1RepId;
					Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
					SetMode( "UPD") ;
				}
			}
		}

		public override string ToString( )
		{
			return "";
		}

		public GeneXus.Utils.GxContentInfo GetContentInfo( )
		{
			return( null) ;
		}

		public bool Reindex( )
		{
			return true;
		}

		/// <summary>
		/// Validation-only counterpart of the write paths, reached from Check through insert_Check:
		/// it runs the parent's reference or delete checks and then the child checks, and opens no
		/// write cursor.
		/// </summary>
		protected void CONFIRM_080( )
		{
			BeforeValidate08148( ) ;
			if ( AnyError == 0 )
			{
				// A delete only refetches the role columns; every other mode checks that the
				// referenced user repository and role exist.
				if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
				{
					OnDeleteControls08148( ) ;
				}
				else
				{
					CheckExtendedTable08148( ) ;
					if ( AnyError == 0 )
					{
						// ZM08148(9) snapshots the role columns that CheckExtendedTable08148 just
						// fetched; code 8 matches a group with no assignments.
						ZM08148( 8) ;
						ZM08148( 9) ;
					}
					CloseExtendedTableCursors08148( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				// The child pass sets Gx_mode row by row, so the parent mode is saved here and
				// restored whether the children pass or not; IsConfirmed becomes 1 only when no
				// error was raised.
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

		protected void CONFIRM_08185( )
		{
			// ReadRow08185 bumps the index before reading, so starting from 0 the loop visits
			// items 1 through Count: with three items it reads 1, 2 and 3 and stops when the index
			// equals 3.
			nGXsfl_185_idx = 0;
			while ( nGXsfl_185_idx < bcUserMemRole.gxTpr_Prop.Count )
			{
				ReadRow08185( ) ;
				// A row with an empty mode takes INS when RcdFound185 is zero and UPD otherwise.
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
				// Rows left in INS without the modified flag are skipped; every other row is
				// compared with the stored child row that GetKey08185 looks up by its five-part
				// key.
				if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_185 != 0 ) )
				{
					GetKey08185( ) ;
					if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 ) )
					{
						// An INS row whose five-part key already exists raises DuplicatePrimaryKey
						// instead of being validated.
						if ( RcdFound185 == 0 )
						{
							Gx_mode = "INS";
							/* Insert mode validations */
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
						// For non-INS rows: an existing row in DLT is reloaded and passed to
						// OnDeleteControls08185, an existing modified row is validated as UPD, and
						// a missing row not in DLT raises GXM_recdeleted.
						if ( RcdFound185 != 0 )
						{
							if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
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
									/* Update mode validations */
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
							if ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
								AnyError = 1;
							}
						}
					}
					// Writes the row's fields and the mode chosen above back into the collection
					// item being checked.
					VarsToRow185( ((SdtUserMemRole_Property)bcUserMemRole.gxTpr_Prop.Item(nGXsfl_185_idx))) ;
				}
			}
		}

		/// <summary>
		/// Start event, called at the end of initialize; its body is empty.
		/// </summary>
		protected void E12082( )
		{
			/* Start Routine */
		}

		/// <summary>
		/// Event run by AfterTrn after a completed write; its body is empty.
		/// </summary>
		protected void E11082( )
		{
			/* After Trn Routine */
		}

		/// <summary>
		/// Copies current values into the Z snapshot fields in groups chosen by GX_JID: 7 takes the
		/// four audit columns, 9 the role columns, 0 both of those groups, and -7 every column
		/// including the three keys.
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
			// -7 is used right after a row is read from the database, so the snapshot equals the
			// stored values that CheckOptimisticConcurrency08148 will compare against later.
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
		/// Clears Gx_BScreen, which standaloneModal requires to be 0 before it fills creation
		/// defaults.
		/// </summary>
		protected void standaloneNotModal( )
		{
			Gx_BScreen = 0;
		}

		/// <summary>
		/// Outside DSP it refreshes AV15Now and the logged user GUID; AfterConfirm08148 stamps the
		/// update columns from these two, so every write path reaches this method before
		/// AfterConfirm08148.
		/// </summary>
		protected void standaloneModal( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "DSP") != 0 )
			{
				AV15Now = DateTimeUtil.Now( context);
			}
			if ( StringUtil.StrCmp(Gx_mode, "DSP") != 0 )
			{
				// getuserguidloged writes its result into GXt_char1 through the out parameter;
				// GXt_char1 is seeded with the current value first and copied back after the call.
				GXt_char1 = AV16UserGUIDLoged;
				new Jalnora.Security.API.getuserguidloged(context ).execute( out  GXt_char1) ;
				AV16UserGUIDLoged = GXt_char1;
			}
			// On INS, creation user and date are filled only while still empty or
			// DateTime.MinValue, so values already supplied through the SDT are kept.
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( A952UserMemRoleCreUser)) && ( Gx_BScreen == 0 ) )
				{
					A952UserMemRoleCreUser = AV16UserGUIDLoged;
					n952UserMemRoleCreUser = false;
				}
			}
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				if ( DateTime.MinValue == A372UserMemRoleCreDate && ( Gx_BScreen == 0 ) )
				{
					A372UserMemRoleCreDate = AV15Now;
					n372UserMemRoleCreDate = false;
				}
			}
		}

		/// <summary>
		/// Fetches the full row, including the joined role columns, by its three keys through
		/// cursor 6, whose buffers are the BC00088 arrays registered at index 6 in initialize.
		/// Status 101 is treated as no row, and then neither the fields nor RcdFound148 change.
		/// </summary>
		protected void Load08148( )
		{
			/* Using cursor BC00088 */
			pr_default.execute(6, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
			if ( (pr_default.getStatus(6) != 101) )
			{
				RcdFound148 = 1;
				A997UserMemRoleRoleGUID = BC00088_A997UserMemRoleRoleGUID[0];
				n997UserMemRoleRoleGUID = BC00088_n997UserMemRoleRoleGUID[0];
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
				// The snapshot is taken only when a row was actually read.
				ZM08148( -7) ;
			}
			pr_default.close(6);
			OnLoadActions08148( ) ;
		}

		protected void OnLoadActions08148( )
		{
		}

		/// <summary>
		/// Validates references: cursor 4 must find the UserGUID and RepId pair and cursor 5 the
		/// RepId and role id pair; each miss adds ForeignKeyNotFound, tied to the USERGUID or REPID
		/// field, and sets AnyError. standaloneModal runs first, refreshing the time and user that
		/// the write will stamp.
		/// </summary>
		protected void CheckExtendedTable08148( )
		{
			standaloneModal( ) ;
			/* Using cursor BC00086 */
			pr_default.execute(4, new Object[] {A286UserGUID, A1RepId});
			if ( (pr_default.getStatus(4) == 101) )
			{
				GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERGUID");
				AnyError = 1;
			}
			pr_default.close(4);
			/* Using cursor BC00087 */
			pr_default.execute(5, new Object[] {A1RepId, A78UserMemRoleRoleId});
			if ( (pr_default.getStatus(5) == 101) )
			{
				GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Role", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
				AnyError = 1;
			}
			// Role columns are copied from the cursor 5 buffers into the fields that VarsToRow148
			// later writes to the SDT.
			A997UserMemRoleRoleGUID = BC00087_A997UserMemRoleRoleGUID[0];
			n997UserMemRoleRoleGUID = BC00087_n997UserMemRoleRoleGUID[0];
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
		/// Closes the two reference cursors; Insert08148 and Update08148 end here on every path,
		/// including failed validation.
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
		/// Existence check only: cursor 7 sets RcdFound148 to 1 when a row with the three keys
		/// exists and 0 otherwise, loading no column.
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
		/// Reloads the row into the fields. On a hit it reads the audit columns and keys from
		/// cursor 3, aligns the Z keys and calls Load08148 for the role columns and full snapshot
		/// while Gx_mode is DSP, which keeps standaloneModal from refreshing time, user or creation
		/// defaults; the caller's mode is restored afterwards.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC00085 */
			pr_default.execute(3, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
			if ( (pr_default.getStatus(3) != 101) )
			{
				// ZM08148(7) snapshots the audit values held before the fetch; Load08148 below
				// replaces that snapshot with the fetched values through ZM08148(-7).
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
				// If loading raised an error the row is treated as not found and its non-key
				// fields are cleared.
				if ( AnyError == 1 )
				{
					RcdFound148 = 0;
					InitializeNonKey08148( ) ;
				}
				Gx_mode = sMode148;
			}
			else
			{
				// On a miss the non-key fields are cleared while the keys keep whatever the caller
				// set.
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
		/// Picks INS when the key is absent and UPD when it exists, then reloads the row through
		/// getByPrimaryKey.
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
		/// Runs the whole confirmation pass and then clears IsConfirmed, so a check never leaves
		/// the transaction confirmed. update_Check and delete_Check share this path, and Gx_mode
		/// decides what CONFIRM_080 validates.
		/// </summary>
		protected void insert_Check( )
		{
			CONFIRM_080( ) ;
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
		/// Outside INS it rereads the stored row through cursor 2 (BC00084 buffers). Status 103
		/// adds RecordIsLocked; status 101, or any of the four audit columns differing from its Z
		/// snapshot, adds RecordWasChanged. Example: Z954UserMemRoleUpdUser holds u1 and the stored
		/// row now holds u2, so StrCmp is non-zero and the write stops. Cursor 2 stays open here;
		/// EndLevel08148 closes it.
		/// </summary>
		protected void CheckOptimisticConcurrency08148( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				/* Using cursor BC00084 */
				pr_default.execute(2, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
				if ( (pr_default.getStatus(2) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"UserMemRole"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else if ( (pr_default.getStatus(2) == 101) || ( Z372UserMemRoleCreDate != BC00084_A372UserMemRoleCreDate[0] ) || ( StringUtil.StrCmp(Z952UserMemRoleCreUser, BC00084_A952UserMemRoleCreUser[0]) != 0 ) || ( Z953UserMemRoleUpdDate != BC00084_A953UserMemRoleUpdDate[0] ) || ( StringUtil.StrCmp(Z954UserMemRoleUpdUser, BC00084_A954UserMemRoleUpdUser[0]) != 0 ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"UserMemRole"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
				else
				{
				}
			}
		}

		/// <summary>
		/// Insert path: validate references, snapshot all values with ZM08148(0), stamp update date
		/// and user, insert through cursor 8, then write the child collection. Each step runs only
		/// while AnyError is 0; EndLevel08148 runs whenever validation passed, and the reference
		/// cursors are closed in every case.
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
							// Marks the UserMemRole table as changed in the smart cache right
							// after the statement, before its status is examined.
							dsDefault.SmartCacheProvider.SetUpdated("UserMemRole");
							// Status 1 from the insert is reported as a duplicate primary key.
							if ( (pr_default.getStatus(8) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									// Child rows are written only after the parent row has been
									// inserted.
									ProcessLevel08148( ) ;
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
					// When the concurrency check fails, the stored row is reloaded into the
					// fields.
					Load08148( ) ;
				}
				EndLevel08148( ) ;
			}
			CloseExtendedTableCursors08148( ) ;
		}

		/// <summary>
		/// Update path following Insert08148 but without the ZM08148(0) snapshot, so the
		/// concurrency check compares against the snapshot taken when the row was loaded. After the
		/// statement and the child rows succeed, getByPrimaryKey reloads the row so the fields, and
		/// the SDT written back by the caller, hold the stored values.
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
							dsDefault.SmartCacheProvider.SetUpdated("UserMemRole");
							// Status 103 from the update is reported as a locked record.
							if ( (pr_default.getStatus(9) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"UserMemRole"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate08148( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									ProcessLevel08148( ) ;
									if ( AnyError == 0 )
									{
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
				EndLevel08148( ) ;
			}
			CloseExtendedTableCursors08148( ) ;
		}

		protected void DeferredUpdate08148( )
		{
		}

		/// <summary>
		/// Delete path: checks concurrency, refetches the role columns, stamps the update fields,
		/// then deletes every child row found by cursor 18 before deleting the parent through
		/// cursor 10. Gx_mode is DLT throughout, so EndLevel08148 also closes cursor 2, which the
		/// concurrency check opened.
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
						// Each child row is reloaded by its full key and deleted, and the scan
						// cursor is advanced with ScanKeyNext08185 after each delete.
						ScanKeyStart08185( ) ;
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
							dsDefault.SmartCacheProvider.SetUpdated("UserMemRole");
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
			}
			// Mode is forced to DLT for EndLevel08148 and then put back, so the caller sees the
			// mode held before this point.
			sMode148 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel08148( ) ;
			Gx_mode = sMode148;
		}

		/// <summary>
		/// Refreshes time and user through standaloneModal and refetches the role columns through
		/// cursor 11 (BC000813 buffers); no status is checked here.
		/// </summary>
		protected void OnDeleteControls08148( )
		{
			standaloneModal( ) ;
			if ( AnyError == 0 )
			{
				/* Using cursor BC000813 */
				pr_default.execute(11, new Object[] {A1RepId, A78UserMemRoleRoleId});
				A997UserMemRoleRoleGUID = BC000813_A997UserMemRoleRoleGUID[0];
				n997UserMemRoleRoleGUID = BC000813_n997UserMemRoleRoleGUID[0];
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
		/// Writes the child collection in two passes. The first sends each row to Insert08185,
		/// Delete08185 or Update08185 by its mode, skipping rows left in INS without the modified
		/// flag, and writes the row's key fields back. The second runs only when nothing failed and
		/// brings the collection in line with the database.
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
				if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_185 != 0 ) )
				{
					standaloneNotModal08185( ) ;
					if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
					{
						/* Insert record */
						Gx_mode = "INS";
						Insert08185( ) ;
					}
					else
					{
						if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
						{
							/* Delete record */
							Gx_mode = "DLT";
							Delete08185( ) ;
						}
						else
						{
							/* Update record */
							Gx_mode = "UPD";
							Update08185( ) ;
						}
					}
				}
				// Only prop id and token are written back here; value and mode on the row stay
				// until the second pass.
				KeyVarsToRow185( ((SdtUserMemRole_Property)bcUserMemRole.gxTpr_Prop.Item(nGXsfl_185_idx))) ;
			}
			if ( AnyError == 0 )
			{
				/* Batch update SDT rows */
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
					if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						// A deleted row is removed and the index stepped back so the next
						// ReadRow08185 reads the element that moved into its slot: with three rows
						// and row 2 in DLT, the index goes from 2 to 1, Count drops to 2, and the
						// next read takes index 2, the former third row.
						bcUserMemRole.gxTpr_Prop.RemoveElement(nGXsfl_185_idx);
						nGXsfl_185_idx = (short)(nGXsfl_185_idx-1);
					}
					else
					{
						// Surviving rows are reread from the database and written back as UPD, so
						// a row just inserted counts as an existing row in the SDT.
						Gx_mode = "UPD";
						getByPrimaryKey08185( ) ;
						VarsToRow185( ((SdtUserMemRole_Property)bcUserMemRole.gxTpr_Prop.Item(nGXsfl_185_idx))) ;
					}
				}
			}
			// Child fields and counters are reset so no row's values carry over into the next
			// call.
			InitAll08185( ) ;
			if ( AnyError != 0 )
			{
			}
			nRcdExists_185 = 0;
			nIsMod_185 = 0;
			Gxremove185 = 0;
		}

		/// <summary>
		/// Child processing changes Gx_mode row by row; the parent mode is kept in sMode148 and
		/// restored, because callers go on to use it for EndLevel08148, AfterTrn and the SDT
		/// write-back.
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
		/// Closes cursor 2 when not in INS, matching CheckOptimisticConcurrency08148, which opens
		/// it only outside INS. A clean finish sets trnEnded so AfterTrn does its work; an error
		/// clears the context's wjLoc and nUserReturn.
		/// </summary>
		protected void EndLevel08148( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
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
		/// Opens cursor 12 for the three keys and loads the first match, keys and role columns
		/// included; RcdFound148 is 0 when nothing matched. The cursor stays open for
		/// ScanKeyNext08148 until ScanKeyEnd08148 closes it.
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
				n997UserMemRoleRoleGUID = BC000814_n997UserMemRoleRoleGUID[0];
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
		/// Reads the next row of cursor 12; RcdFound148 stays 0 unless ScanKeyLoad08148 finds one.
		/// </summary>
		protected void ScanKeyNext08148( )
		{
			/* Scan next routine */
			pr_default.readNext(12);
			RcdFound148 = 0;
			ScanKeyLoad08148( ) ;
		}

		/// <summary>
		/// Copies the current cursor 12 row while in DSP mode and restores the caller's mode at the
		/// end.
		/// </summary>
		protected void ScanKeyLoad08148( )
		{
			sMode148 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(12) != 101) )
			{
				RcdFound148 = 1;
				A997UserMemRoleRoleGUID = BC000814_A997UserMemRoleRoleGUID[0];
				n997UserMemRoleRoleGUID = BC000814_n997UserMemRoleRoleGUID[0];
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
		/// Stamps the update date and user from the values standaloneModal last set; if
		/// standaloneModal has not run since InitializeNonKey08148, these are DateTime.MinValue and
		/// an empty string.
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
		/// Child snapshot: codes 10 and 0 copy the value only, while -10 copies the full five-part
		/// key and the value after a database read.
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
		/// Reads the child value by the five-part key through cursor 13 and snapshots it; when no
		/// row is found, the fields are left unchanged.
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
		/// Raises Gx_BScreen only for the duration of standaloneModal08185 and then sets it back to
		/// 0, the value standaloneModal needs before filling creation defaults.
		/// </summary>
		protected void CheckExtendedTable08185( )
		{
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
		/// Existence check for one child row by its five-part key through cursor 14.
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
		/// Reloads one child row by its five-part key through cursor 1, snapshots it, aligns the Z
		/// keys and calls Load08185 in DSP mode. On a miss only the value is cleared; the keys stay
		/// as the caller set them.
		/// </summary>
		protected void getByPrimaryKey08185( )
		{
			/* Using cursor BC00083 */
			pr_default.execute(1, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId, A1069UserMemRolePropId, A1070UserMemRolePropToken});
			if ( (pr_default.getStatus(1) != 101) )
			{
				// ZM08185(10) captures the value held before the fetch; Load08185 replaces it with
				// the fetched value through ZM08185(-10).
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
			if ( ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
			{
				DisableAttributes08185( ) ;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Outside INS it rereads the child row through cursor 0 and compares only the value with
		/// Z1071UserMemRolePropValue: status 103 means locked, while status 101 or a different
		/// value means changed. EndLevel08185 closes cursor 0.
		/// </summary>
		protected void CheckOptimisticConcurrency08185( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				/* Using cursor BC00082 */
				pr_default.execute(0, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId, A1069UserMemRolePropId, A1070UserMemRolePropToken});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"UserMemRoleProp"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z1071UserMemRolePropValue, BC00082_A1071UserMemRolePropValue[0]) != 0 ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"UserMemRoleProp"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
				else
				{
				}
			}
		}

		/// <summary>
		/// Inserts one child row through cursor 15 after the same validate, snapshot and
		/// concurrency steps the parent uses; status 1 is reported as a duplicate key. The row is
		/// not reread here; the second pass of ProcessNestedLevel08185 does that.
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
							dsDefault.SmartCacheProvider.SetUpdated("UserMemRoleProp");
							if ( (pr_default.getStatus(15) == 1) )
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
					Load08185( ) ;
				}
				EndLevel08185( ) ;
			}
			CloseExtendedTableCursors08185( ) ;
		}

		/// <summary>
		/// Updates the value of one child row through cursor 16, passing the new value first and
		/// the five key parts after it, then rereads the row with getByPrimaryKey08185 on success.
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
							dsDefault.SmartCacheProvider.SetUpdated("UserMemRoleProp");
							if ( (pr_default.getStatus(16) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"UserMemRoleProp"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate08185( ) ;
							if ( AnyError == 0 )
							{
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
		/// Deletes one child row through cursor 17 after the concurrency check; Gx_mode is set to
		/// DLT and is still DLT when the method returns, since the saved mode is already DLT.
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
						dsDefault.SmartCacheProvider.SetUpdated("UserMemRoleProp");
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
		/// Closes cursor 0 when not in INS, pairing with CheckOptimisticConcurrency08185, and on
		/// error clears the context's wjLoc and nUserReturn.
		/// </summary>
		protected void EndLevel08185( )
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
		/// Opens cursor 18 on the parent's three keys and loads the first child's prop id, token
		/// and value; the cursor stays open until ScanKeyEnd08185.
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

		/// <summary>
		/// Advances cursor 18 and sets RcdFound185 and the child fields again through
		/// ScanKeyLoad08185.
		/// </summary>
		protected void ScanKeyNext08185( )
		{
			/* Scan next routine */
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
		/// Writes every parent field, snapshot and null flag into the bound SDT.
		/// </summary>
		protected void AddRow08148( )
		{
			VarsToRow148( bcUserMemRole) ;
		}

		/// <summary>
		/// Reads the bound SDT with forceLoad 1, so the four audit columns also come from the SDT.
		/// </summary>
		protected void ReadRow08148( )
		{
			RowToVars148( bcUserMemRole, 1) ;
		}

		/// <summary>
		/// Appends a new child SDT built from the current fields, then sets its mode to UPD and
		/// Modified to 0 over what VarsToRow185 wrote, so rows loaded from the database count as
		/// existing and unchanged.
		/// </summary>
		protected void AddRow08185( )
		{
			SdtUserMemRole_Property obj185 = new SdtUserMemRole_Property(context);
			VarsToRow185( obj185) ;
			bcUserMemRole.gxTpr_Prop.Add(obj185, 0);
			obj185.gxTpr_Mode = "UPD";
			obj185.gxTpr_Modified = 0;
		}

		/// <summary>
		/// Increments nGXsfl_185_idx before reading, so callers reset it to 0 to start at item 1.
		/// </summary>
		protected void ReadRow08185( )
		{
			nGXsfl_185_idx = (short)(nGXsfl_185_idx+1);
			RowToVars185( ((SdtUserMemRole_Property)bcUserMemRole.gxTpr_Prop.Item(nGXsfl_185_idx)), 1) ;
		}

		/// <summary>
		/// Clears every non-key field and its snapshot. Creation date and user are taken from
		/// AV15Now and AV16UserGUIDLoged just after those were cleared, so they end as
		/// DateTime.MinValue and empty, the values standaloneModal tests before filling defaults.
		/// </summary>
		protected void InitializeNonKey08148( )
		{
			AV15Now = (DateTime)(DateTime.MinValue);
			AV16UserGUIDLoged = "";
			A997UserMemRoleRoleGUID = "";
			n997UserMemRoleRoleGUID = false;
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
		/// Clears the three keys and then every other parent field.
		/// </summary>
		protected void InitAll08148( )
		{
			A286UserGUID = "";
			A1RepId = 0;
			A78UserMemRoleRoleId = 0;
			InitializeNonKey08148( ) ;
		}

		/// <summary>
		/// Copies i952UserMemRoleCreUser and i372UserMemRoleCreDate into the creation fields;
		/// initialize sets those two to an empty string and DateTime.MinValue.
		/// </summary>
		protected void StandaloneModalInsert( )
		{
			A952UserMemRoleCreUser = i952UserMemRoleCreUser;
			n952UserMemRoleCreUser = false;
			A372UserMemRoleCreDate = i372UserMemRoleCreDate;
			n372UserMemRoleCreDate = false;
		}

		/// <summary>
		/// Clears only the child value and its snapshot; prop id and token are cleared by
		/// InitAll08185.
		/// </summary>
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
		/// Writes current values, Z snapshots and null flags into the SDT; each bool flag becomes a
		/// short through Convert.ToInt16, so true becomes 1 and false 0. Mode is written both first
		/// and last.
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
			obj148.gxTpr_Userguid_Z = Z286UserGUID;
			obj148.gxTpr_Repid_Z = Z1RepId;
			obj148.gxTpr_Usermemroleroleid_Z = Z78UserMemRoleRoleId;
			obj148.gxTpr_Usermemroleroleguid_Z = Z997UserMemRoleRoleGUID;
			obj148.gxTpr_Usermemroleroledsc_Z = Z995UserMemRoleRoleDsc;
			obj148.gxTpr_Usermemroleroleextid_Z = Z996UserMemRoleRoleExtId;
			obj148.gxTpr_Usermemrolerolename_Z = Z998UserMemRoleRoleName;
			obj148.gxTpr_Usermemrolerolesecpolid_Z = Z999UserMemRoleRoleSecPolId;
			obj148.gxTpr_Usermemrolecredate_Z = Z372UserMemRoleCreDate;
			obj148.gxTpr_Usermemrolecreuser_Z = Z952UserMemRoleCreUser;
			obj148.gxTpr_Usermemroleupddate_Z = Z953UserMemRoleUpdDate;
			obj148.gxTpr_Usermemroleupduser_Z = Z954UserMemRoleUpdUser;
			obj148.gxTpr_Usermemroleroleguid_N = (short)(Convert.ToInt16(n997UserMemRoleRoleGUID));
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
		/// Writes only the three keys, leaving every other SDT property as it was.
		/// </summary>
		public void KeyVarsToRow148( SdtUserMemRole obj148 )
		{
			obj148.gxTpr_Userguid = A286UserGUID;
			obj148.gxTpr_Repid = A1RepId;
			obj148.gxTpr_Usermemroleroleid = A78UserMemRoleRoleId;
		}

		/// <summary>
		/// Reads the SDT into the fields. The four audit columns are taken only when forceLoad is
		/// 1; Save, Insert, Update, InsertOrUpdate, Check and Load pass 0, so those columns keep
		/// the values this instance already holds.
		/// </summary>
		public void RowToVars148( SdtUserMemRole obj148 ,
								  int forceLoad )
		{
			Gx_mode = obj148.gxTpr_Mode;
			A997UserMemRoleRoleGUID = obj148.gxTpr_Usermemroleroleguid;
			// These false flags are overwritten further down from the SDT's _N properties, so the
			// SDT decides the final null state.
			n997UserMemRoleRoleGUID = false;
			A995UserMemRoleRoleDsc = obj148.gxTpr_Usermemroleroledsc;
			n995UserMemRoleRoleDsc = false;
			A996UserMemRoleRoleExtId = obj148.gxTpr_Usermemroleroleextid;
			n996UserMemRoleRoleExtId = false;
			A998UserMemRoleRoleName = obj148.gxTpr_Usermemrolerolename;
			n998UserMemRoleRoleName = false;
			A999UserMemRoleRoleSecPolId = obj148.gxTpr_Usermemrolerolesecpolid;
			n999UserMemRoleRoleSecPolId = false;
			if ( forceLoad == 1 )
			{
				A953UserMemRoleUpdDate = obj148.gxTpr_Usermemroleupddate;
				n953UserMemRoleUpdDate = false;
			}
			if ( forceLoad == 1 )
			{
				A954UserMemRoleUpdUser = obj148.gxTpr_Usermemroleupduser;
				n954UserMemRoleUpdUser = false;
			}
			if ( forceLoad == 1 )
			{
				A372UserMemRoleCreDate = obj148.gxTpr_Usermemrolecredate;
				n372UserMemRoleCreDate = false;
			}
			if ( forceLoad == 1 )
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
			// Any non-zero _N value becomes true through Convert.ToBoolean.
			n997UserMemRoleRoleGUID = (bool)(Convert.ToBoolean(obj148.gxTpr_Usermemroleroleguid_N));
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
		/// Writes the child fields, snapshots, mode and nIsMod_185 as the row's Modified flag.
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
		/// Loads one collection row, mode and Modified flag included, into the shared child fields;
		/// forceLoad is not read here.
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
		/// Loads the row named by obj, whose items 0, 1 and 2 are cast to string, int and long for
		/// UserGUID, RepId and role id. A missing row still fills the SDT in INS mode with the role
		/// columns looked up, but adds PrimaryKeyNotFound and sets AnyError; a found row becomes
		/// UPD with its child rows listed.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			// Messages of this call go to LclMsgLst, which GetMessages returns; the context's own
			// list is restored at the end.
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A286UserGUID = (string)getParm(obj,0);
			A1RepId = (int)getParm(obj,1);
			A78UserMemRoleRoleId = (long)getParm(obj,2);
			AnyError = 0;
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
					GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERGUID");
					AnyError = 1;
				}
				pr_default.close(19);
				/* Using cursor BC000813 */
				pr_default.execute(11, new Object[] {A1RepId, A78UserMemRoleRoleId});
				if ( (pr_default.getStatus(11) == 101) )
				{
					GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Role", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				A997UserMemRoleRoleGUID = BC000813_A997UserMemRoleRoleGUID[0];
				n997UserMemRoleRoleGUID = BC000813_n997UserMemRoleRoleGUID[0];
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
				// For a found row the Z keys equal the loaded keys, which SaveImpl compares before
				// it allows an update.
				Z286UserGUID = A286UserGUID;
				Z1RepId = A1RepId;
				Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
			}
			ZM08148( -7) ;
			OnLoadActions08148( ) ;
			AddRow08148( ) ;
			// The child collection is cleared in either case and refilled from the database only
			// when the parent row exists.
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
					// Each loaded child is marked as existing and unmodified before AddRow08185
					// appends it.
					nRcdExists_185 = 1;
					nIsMod_185 = 0;
					AddRow08185( ) ;
					nGXsfl_185_idx = (short)(nGXsfl_185_idx+1);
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
		/// Same flow as LoadKey, but the keys come from the bound SDT read with forceLoad 0, and
		/// the non-key fields are not cleared first.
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
					GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERGUID");
					AnyError = 1;
				}
				pr_default.close(19);
				/* Using cursor BC000813 */
				pr_default.execute(11, new Object[] {A1RepId, A78UserMemRoleRoleId});
				if ( (pr_default.getStatus(11) == 101) )
				{
					GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Role", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				A997UserMemRoleRoleGUID = BC000813_A997UserMemRoleRoleGUID[0];
				n997UserMemRoleRoleGUID = BC000813_n997UserMemRoleRoleGUID[0];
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
					nGXsfl_185_idx = (short)(nGXsfl_185_idx+1);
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
		/// Chooses the write from Gx_mode and from whether GetKey08148 finds the keys. INS always
		/// inserts. With the row present, keys differing from Z are put back and rejected, DLT
		/// deletes, and anything else updates. With the row absent, DLT is rejected, UPD is
		/// rejected, and any other mode inserts.
		/// </summary>
		protected void SaveImpl( )
		{
			nKeyPressed = 1;
			GetKey08148( ) ;
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				Insert08148( ) ;
			}
			else
			{
				if ( RcdFound148 == 1 )
				{
					// Example: loaded with RepId 5, the caller sets RepId 6 and a row with RepId 6
					// exists; 6 differs from Z1RepId 5, so the keys return to 5 and the save fails
					// instead of overwriting that other row.
					if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) || ( A78UserMemRoleRoleId != Z78UserMemRoleRoleId ) )
					{
						A286UserGUID = Z286UserGUID;
						A1RepId = Z1RepId;
						A78UserMemRoleRoleId = Z78UserMemRoleRoleId;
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
						Gx_mode = "UPD";
						Update08148( ) ;
					}
				}
				else
				{
					if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else
					{
						// With no stored row, UPD is rejected with GXM_getbeforeupd when the keys
						// changed and with GXM_recdeleted when they did not.
						if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) || ( A78UserMemRoleRoleId != Z78UserMemRoleRoleId ) )
						{
							if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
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
			// Runs after every branch, but acts only when EndLevel08148 set trnEnded, so after the
			// delete branch's own call it does nothing.
			AfterTrn( ) ;
		}

		/// <summary>
		/// Copies the SDT in, runs SaveImpl with IsConfirmed already 1, and writes the fields back,
		/// including reloaded values and any new mode.
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars148( bcUserMemRole, 0) ;
			SaveImpl( ) ;
			VarsToRow148( bcUserMemRole) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Forces INS whatever the SDT's mode and returns true only when AnyError stayed 0.
		/// </summary>
		public bool Insert( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars148( bcUserMemRole, 0) ;
			Gx_mode = "INS";
			Insert08148( ) ;
			AfterTrn( ) ;
			VarsToRow148( bcUserMemRole) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// In UPD mode it saves directly. In any other mode it loads the stored row into a fresh
		/// SdtUserMemRole by the current keys, passes this SDT to its UpdateDirties, saves it, and
		/// adopts that transaction's messages, error state and mode as this call's result.
		/// </summary>
		protected void UpdateImpl( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
			{
				SaveImpl( ) ;
			}
			else
			{
				SdtUserMemRole auxBC = new SdtUserMemRole(context);
				auxBC.Load(A286UserGUID, A1RepId, A78UserMemRoleRoleId);
				auxBC.UpdateDirties(bcUserMemRole);
				auxBC.Save();
				IGxSilentTrn auxTrn = auxBC.getTransaction();
				LclMsgLst = (msglist)(auxTrn.GetMessages());
				AnyError = (short)(auxTrn.Errors());
				Gx_mode = auxTrn.GetMode();
				context.GX_msglist = LclMsgLst;
				AfterTrn( ) ;
			}
		}

		/// <summary>
		/// Returns true only when AnyError is 0 after UpdateImpl.
		/// </summary>
		public bool Update( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars148( bcUserMemRole, 0) ;
			UpdateImpl( ) ;
			VarsToRow148( bcUserMemRole) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Tries an insert first; if it fails, its messages are discarded and UpdateImpl runs. The
		/// failed insert leaves Gx_mode at INS, so UpdateImpl takes the load-and-merge path, not
		/// SaveImpl.
		/// </summary>
		public bool InsertOrUpdate( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars148( bcUserMemRole, 0) ;
			Gx_mode = "INS";
			Insert08148( ) ;
			if ( AnyError == 1 )
			{
				AnyError = 0;
				context.GX_msglist.removeAllItems();
				UpdateImpl( ) ;
			}
			else
			{
				AfterTrn( ) ;
			}
			VarsToRow148( bcUserMemRole) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Follows the same decision tree as SaveImpl but calls the confirmation checks instead of
		/// the writes, then rolls back pr_default's data stores before writing the fields back to
		/// the SDT.
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars148( bcUserMemRole, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey08148( ) ;
			if ( RcdFound148 == 1 )
			{
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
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
				// With no stored row, changed keys go to the insert check, while unchanged keys in
				// UPD raise GXM_recdeleted.
				if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) || ( A78UserMemRoleRoleId != Z78UserMemRoleRoleId ) )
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
			context.RollbackDataStores("usermemrole_bc", pr_default);
			VarsToRow148( bcUserMemRole) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Reports 1 for any non-zero AnyError and 0 otherwise.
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
		/// Returns the list that collected this instance's messages during its last call.
		/// </summary>
		public msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		/// <summary>
		/// Reads the mode from the SDT and overwrites Gx_mode with it, so a mode the caller set on
		/// the SDT wins.
		/// </summary>
		public string GetMode( )
		{
			Gx_mode = bcUserMemRole.gxTpr_Mode;
			return Gx_mode ;
		}

		/// <summary>
		/// Sets the mode in both places, keeping Gx_mode and the SDT in step.
		/// </summary>
		public void SetMode( string lMode )
		{
			Gx_mode = lMode;
			bcUserMemRole.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Binds an SDT. A newly bound SDT with an empty mode gets INS; sdtToBc 1 then writes this
		/// instance's fields into it, and any other value reads it in with forceLoad 1. Passing the
		/// SDT already bound only defaults an empty mode.
		/// </summary>
		public void SetSDT( GxSilentTrnSdt sdt ,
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
		/// Rereads every field from the SDT, audit columns included.
		/// </summary>
		public void ReloadFromSDT( )
		{
			RowToVars148( bcUserMemRole, 1) ;
		}

		public SdtUserMemRole UserMemRole_BC
		{
			get {
				return bcUserMemRole ;
			}
		}

		/// <summary>
		/// Only builds the objects and resets state; Process has an empty body.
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
		/// Closes cursors through CloseOpenCursors and closes connections only when IsMain, that
		/// is, when the parameterless constructor created the context.
		/// </summary>
		public override void cleanup( )
		{
			flushBuffer();
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
		}

		protected void CloseOpenCursors( )
		{
			pr_default.close(1);
			pr_default.close(3);
			pr_default.close(19);
			pr_default.close(11);
		}

		/// <summary>
		/// Resets every field and allocates one-element buffer arrays that the cursors fill and the
		/// code reads at index 0. pr_default is created here, so this runs before any cursor is
		/// used.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Gx_mode = "";
			Z286UserGUID = "";
			A286UserGUID = "";
			sMode148 = "";
			Z372UserMemRoleCreDate = (DateTime)(DateTime.MinValue);
			A372UserMemRoleCreDate = (DateTime)(DateTime.MinValue);
			Z952UserMemRoleCreUser = "";
			A952UserMemRoleCreUser = "";
			Z953UserMemRoleUpdDate = (DateTime)(DateTime.MinValue);
			A953UserMemRoleUpdDate = (DateTime)(DateTime.MinValue);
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
			BC00088_n997UserMemRoleRoleGUID = new bool[] {false} ;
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
			BC00087_n997UserMemRoleRoleGUID = new bool[] {false} ;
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
			BC000813_n997UserMemRoleRoleGUID = new bool[] {false} ;
			BC000813_A995UserMemRoleRoleDsc = new string[] {""} ;
			BC000813_n995UserMemRoleRoleDsc = new bool[] {false} ;
			BC000813_A996UserMemRoleRoleExtId = new string[] {""} ;
			BC000813_n996UserMemRoleRoleExtId = new bool[] {false} ;
			BC000813_A998UserMemRoleRoleName = new string[] {""} ;
			BC000813_n998UserMemRoleRoleName = new bool[] {false} ;
			BC000813_A999UserMemRoleRoleSecPolId = new int[1] ;
			BC000813_n999UserMemRoleRoleSecPolId = new bool[] {false} ;
			BC000814_A997UserMemRoleRoleGUID = new string[] {""} ;
			BC000814_n997UserMemRoleRoleGUID = new bool[] {false} ;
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
			i372UserMemRoleCreDate = (DateTime)(DateTime.MinValue);
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			BC000821_A286UserGUID = new string[] {""} ;
			pr_gam = new DataStoreProvider(context, new usermemrole_bc__gam(),
				new Object[][] {
				}
			);
			// A buffer group's position in this table is the cursor number passed to execute: 0 to
			// 7 hold BC00082 to BC00089, 11 and 12 hold BC000813 and BC000814, 13 and 14 BC000815
			// and BC000816, 18 BC000820 and 19 BC000821. Positions 8 to 10 and 15 to 17 are empty
			// and serve the insert, update and delete statements, which return no columns.
			pr_default = new DataStoreProvider(context, new usermemrole_bc__default(),
				new Object[][]{
					new Object[] {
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
					BC00087_A997UserMemRoleRoleGUID, BC00087_n997UserMemRoleRoleGUID, BC00087_A995UserMemRoleRoleDsc, BC00087_n995UserMemRoleRoleDsc, BC00087_A996UserMemRoleRoleExtId, BC00087_n996UserMemRoleRoleExtId, BC00087_A998UserMemRoleRoleName, BC00087_n998UserMemRoleRoleName, BC00087_A999UserMemRoleRoleSecPolId, BC00087_n999UserMemRoleRoleSecPolId
					}
					, new Object[] {
					BC00088_A997UserMemRoleRoleGUID, BC00088_n997UserMemRoleRoleGUID, BC00088_A995UserMemRoleRoleDsc, BC00088_n995UserMemRoleRoleDsc, BC00088_A996UserMemRoleRoleExtId, BC00088_n996UserMemRoleRoleExtId, BC00088_A998UserMemRoleRoleName, BC00088_n998UserMemRoleRoleName, BC00088_A372UserMemRoleCreDate, BC00088_n372UserMemRoleCreDate, 
					BC00088_A952UserMemRoleCreUser, BC00088_n952UserMemRoleCreUser, BC00088_A953UserMemRoleUpdDate, BC00088_n953UserMemRoleUpdDate, BC00088_A954UserMemRoleUpdUser, BC00088_n954UserMemRoleUpdUser, BC00088_A286UserGUID, BC00088_A1RepId, BC00088_A78UserMemRoleRoleId, BC00088_A999UserMemRoleRoleSecPolId, 
					BC00088_n999UserMemRoleRoleSecPolId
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
					BC000813_A997UserMemRoleRoleGUID, BC000813_n997UserMemRoleRoleGUID, BC000813_A995UserMemRoleRoleDsc, BC000813_n995UserMemRoleRoleDsc, BC000813_A996UserMemRoleRoleExtId, BC000813_n996UserMemRoleRoleExtId, BC000813_A998UserMemRoleRoleName, BC000813_n998UserMemRoleRoleName, BC000813_A999UserMemRoleRoleSecPolId, BC000813_n999UserMemRoleRoleSecPolId
					}
					, new Object[] {
					BC000814_A997UserMemRoleRoleGUID, BC000814_n997UserMemRoleRoleGUID, BC000814_A995UserMemRoleRoleDsc, BC000814_n995UserMemRoleRoleDsc, BC000814_A996UserMemRoleRoleExtId, BC000814_n996UserMemRoleRoleExtId, BC000814_A998UserMemRoleRoleName, BC000814_n998UserMemRoleRoleName, BC000814_A372UserMemRoleCreDate, BC000814_n372UserMemRoleCreDate, 
					BC000814_A952UserMemRoleCreUser, BC000814_n952UserMemRoleCreUser, BC000814_A953UserMemRoleUpdDate, BC000814_n953UserMemRoleUpdDate, BC000814_A954UserMemRoleUpdUser, BC000814_n954UserMemRoleUpdUser, BC000814_A286UserGUID, BC000814_A1RepId, BC000814_A78UserMemRoleRoleId, BC000814_A999UserMemRoleRoleSecPolId, 
					BC000814_n999UserMemRoleRoleSecPolId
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
			// Creation fields, their i-values and their null flags are reset once more after the
			// providers exist.
			Z372UserMemRoleCreDate = (DateTime)(DateTime.MinValue);
			n372UserMemRoleCreDate = false;
			A372UserMemRoleCreDate = (DateTime)(DateTime.MinValue);
			n372UserMemRoleCreDate = false;
			i372UserMemRoleCreDate = (DateTime)(DateTime.MinValue);
			n372UserMemRoleCreDate = false;
			Z952UserMemRoleCreUser = "";
			n952UserMemRoleCreUser = false;
			A952UserMemRoleCreUser = "";
			n952UserMemRoleCreUser = false;
			i952UserMemRoleCreUser = "";
			n952UserMemRoleCreUser = false;
			// INITTRN is empty; E12082 is the start event, and standaloneNotModal leaves
			// Gx_BScreen at 0.
			INITTRN( ) ;
			/* Execute Start event if defined. */
			/* Execute user event: E12082 */
			E12082 ();
			standaloneNotModal( ) ;
		}

		/// <summary>
		/// Set to 1 by the write entry points and by a passing CONFIRM_080; insert_Check clears it
		/// again.
		/// </summary>
		private short IsConfirmed ;
		private short IsModified ;
		/// <summary>
		/// Error flag shared by all steps: entry points reset it to 0, failing steps set it to 1,
		/// and most later steps run only while it is 0.
		/// </summary>
		private short AnyError ;
		private short nKeyPressed ;
		/// <summary>
		/// Modified flag of the child row being processed, read from and written back to the row's
		/// Modified property.
		/// </summary>
		private short nIsMod_185 ;
		/// <summary>
		/// 1 when the last child lookup or scan step found a row, 0 otherwise.
		/// </summary>
		private short RcdFound185 ;
		private short GX_JID ;
		private short Gx_BScreen ;
		/// <summary>
		/// 1 when the last parent lookup or scan step found a row, 0 otherwise.
		/// </summary>
		private short RcdFound148 ;
		private short nRcdExists_185 ;
		private short Gxremove185 ;
		/// <summary>
		/// Set to 1 by EndLevel08148 after a clean finish and reset by AfterTrn once it has acted.
		/// </summary>
		private int trnEnded ;
		private int Z1RepId ;
		private int A1RepId ;
		private int Z999UserMemRoleRoleSecPolId ;
		private int A999UserMemRoleRoleSecPolId ;
		private long Z78UserMemRoleRoleId ;
		private long A78UserMemRoleRoleId ;
		private string scmdbuf ;
		private string PreviousTooltip ;
		private string PreviousCaption ;
		/// <summary>
		/// Current mode string (INS, UPD, DLT, DSP, or empty as read from an SDT); most branching
		/// in this class tests it.
		/// </summary>
		private string Gx_mode ;
		private string Z286UserGUID ;
		private string A286UserGUID ;
		/// <summary>
		/// Holds the parent mode while child processing or a DSP reload changes Gx_mode.
		/// </summary>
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
		/// <summary>
		/// Time taken by standaloneModal and used for the creation and update dates.
		/// </summary>
		private DateTime AV15Now ;
		private DateTime i372UserMemRoleCreDate ;
		private bool n952UserMemRoleCreUser ;
		private bool n372UserMemRoleCreDate ;
		private bool n997UserMemRoleRoleGUID ;
		private bool n995UserMemRoleRoleDsc ;
		private bool n996UserMemRoleRoleExtId ;
		private bool n998UserMemRoleRoleName ;
		private bool n953UserMemRoleUpdDate ;
		private bool n954UserMemRoleUpdUser ;
		private bool n999UserMemRoleRoleSecPolId ;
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
		/// The bound SDT that every public entry point reads from and writes back to.
		/// </summary>
		private SdtUserMemRole bcUserMemRole ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Cursor provider for the Default store; cursor numbers index the buffer table built in
		/// initialize.
		/// </summary>
		private IDataStoreProvider pr_default ;
		private string[] BC00088_A997UserMemRoleRoleGUID ;
		private bool[] BC00088_n997UserMemRoleRoleGUID ;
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
		private bool[] BC00087_n997UserMemRoleRoleGUID ;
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
		private bool[] BC000813_n997UserMemRoleRoleGUID ;
		private string[] BC000813_A995UserMemRoleRoleDsc ;
		private bool[] BC000813_n995UserMemRoleRoleDsc ;
		private string[] BC000813_A996UserMemRoleRoleExtId ;
		private bool[] BC000813_n996UserMemRoleRoleExtId ;
		private string[] BC000813_A998UserMemRoleRoleName ;
		private bool[] BC000813_n998UserMemRoleRoleName ;
		private int[] BC000813_A999UserMemRoleRoleSecPolId ;
		private bool[] BC000813_n999UserMemRoleRoleSecPolId ;
		private string[] BC000814_A997UserMemRoleRoleGUID ;
		private bool[] BC000814_n997UserMemRoleRoleGUID ;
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
		/// Keeps the context's message list while LclMsgLst is swapped in during a call.
		/// </summary>
		private msglist BackMsgLst ;
		private msglist LclMsgLst ;
		private string[] BC000821_A286UserGUID ;
		private IDataStoreProvider pr_gam ;
		/// <summary>
		/// Index into the Prop collection; ReadRow08185 increments it before reading, so loops
		/// reset it to 0.
		/// </summary>
		private short nGXsfl_185_idx = 1 ;
	}

}
