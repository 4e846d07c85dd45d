/*
 * Reads, validates and writes one role of a repository, together with its per-language names and
 * its properties, through a SdtRole object that callers fill and read back. The public entry
 * points (LoadKey, Save, Check and InsertOrUpdate) copy the SDT into instance fields with
 * RowToVars1. They then decide between insert, update and delete from the stored row and the SDT
 * mode, and copy the result back with VarsToRow1. Header work runs against the role table through
 * numbered cursors of pr_default, after which ProcessLevel011 walks the language collection and
 * then the property collection. Every method shares Gx_mode, AnyError and the A/Z field pairs, and
 * bcRole must be bound through SetSDT before any entry point because all of them read and write
 * it. Messages go to a private list that each entry point swaps into the context and restores at
 * the end.
 */
using System;
using System.Diagnostics;
using System.EnterpriseServices;
using System.Web.Services.Protocols;
using System.Web;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Transactions;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Implements IGxSilentTrn; the public methods further down (LoadKey, Save, InsertOrUpdate,
   /// Check, Errors, GetMessages, SetSDT) are the entry points, and everything else is a step they
   /// call in a fixed order.
   /// </summary>
   [Serializable]
	public class role_bc : GXHttpHandler, IGxSilentTrn
	{

			/// <summary>
			/// Standalone construction: builds its own context and loads its data stores, so IsMain
			/// is true and cleanup later closes this context's connections.
			/// </summary>
			public role_bc( )
			{
				context = new GxContext( );
				DataStoreUtil.LoadDataStores(context);
				dsGAM = context.GetDataStore("GAM");
				dsDefault = context.GetDataStore("Default");
				IsMain = true;
				context.SetDefaultTheme("Modern");
			}

			/// <summary>
			/// Shares the caller's context and keeps IsMain false, so cleanup leaves the caller's
			/// connections open; dsGAM and dsDefault are looked up on that shared context.
			/// </summary>
			public role_bc( IGxContext context )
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
			/// Fills the bound SDT with the values a new role would start with, without touching
			/// the database. It reads the SDT into fields and resets Gx_BScreen. It then replaces
			/// every non-key field with InitializeNonKey011's defaults, lets standaloneModal fill
			/// any still-empty insert defaults when the mode is INS, and writes the result back.
			/// </summary>
			public void GetInsDefault( )
			{
				ReadRow011( ) ;
				standaloneNotModal( ) ;
				InitializeNonKey011( ) ;
				standaloneModal( ) ;
				AddRow011( ) ;
			}

			/// <summary>
			/// Runs only once a level has ended without error, because EndLevel011 is what sets
			/// trnEnded to 1, and it clears the flag so a second call in the same Save does
			/// nothing. After a successful insert the new key becomes the original key and the mode
			/// turns to UPD, so saving the same SDT again updates the row instead of attempting a
			/// second insert.
			/// </summary>
			protected void AfterTrn( )
			{
				if ( trnEnded == 1 )
				{
					E11012 ();
					trnEnded = 0;
					standaloneNotModal( ) ;
					standaloneModal( ) ;
					if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
					{
						Z1RepId = A1RepId;
						Z2RoleId = A2RoleId;
						SetMode( "UPD") ;
					}
				}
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
				return  true ;
			}

			/// <summary>
			/// Validates the whole role without writing. The header comes first: delete controls in
			/// DLT mode, otherwise foreign keys, GUID uniqueness and name. Then come the language
			/// rows and then the property rows. The child passes overwrite Gx_mode per row, so the
			/// header mode is kept in sMode1 and put back afterwards. IsConfirmed becomes 1 only
			/// when all three passes leave AnyError at 0.
			/// </summary>
			protected void CONFIRM_010( )
			{
				BeforeValidate011( ) ;
				if ( AnyError == 0 )
				{
					if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						OnDeleteControls011( ) ;
					}
					else
					{
						CheckExtendedTable011( ) ;
						if ( AnyError == 0 )
						{
							// Jump ids 10 and 11 each copy the current language and property field
							// values into their Z originals.
							ZM011( 10) ;
							ZM011( 11) ;
						}
						 // Closes the foreign-key cursors 6 and 7 whether or not the extended
						 // check found an error.
						 CloseExtendedTableCursors011 ();
					}
				}
				if ( AnyError == 0 )
				{
					sMode1 = Gx_mode;
					 CONFIRM_01128(  ) ;
					if ( AnyError == 0 )
					{
						 CONFIRM_01135(  ) ;
						if ( AnyError == 0 )
						{
							/* Restore parent mode. */
							Gx_mode = sMode1;
							IsConfirmed = 1;
						}
					}
					/* Restore parent mode. */
					Gx_mode = sMode1;
				}
			}

			/// <summary>
			/// Validates each property row of the SDT without writing it. A row whose mode is INS
			/// and whose Modified flag is 0 is skipped, so untouched new rows are not checked. For
			/// every other row, GetKey01135 looks it up by repository, role, property id and token.
			/// An insert of an existing key is a duplicate-key error, and a delete of an existing
			/// row runs its delete controls. An existing modified row is revalidated, and a
			/// non-delete of a missing row is reported as deleted, while a missing row in DLT mode
			/// passes silently.
			/// </summary>
			protected void CONFIRM_01135( )
			{
				nGXsfl_135_idx = 0;
				// ReadRow01135 raises the index before reading, so the index runs from 1 to Count:
				// with two rows the passes read items 1 and 2, and the loop stops when the index
				// reaches 2.
				while ( nGXsfl_135_idx < ((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Prop).Count )
				{
					ReadRow01135( ) ;
					if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
					{
						if ( RcdFound135 == 0 )
						{
							Gx_mode = "INS";
						}
						else
						{
							Gx_mode = "UPD";
						}
					}
					if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 || nIsMod_135 != 0 )
					{
						GetKey01135( ) ;
						if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 ) )
						{
							if ( RcdFound135 == 0 )
							{
								Gx_mode = "INS";
								BeforeValidate01135( ) ;
								if ( AnyError == 0 )
								{
									CheckExtendedTable01135( ) ;
									if ( AnyError == 0 )
									{
									}
									CloseExtendedTableCursors01135( ) ;
									if ( AnyError == 0 )
									{
										IsConfirmed = 1;
									}
								}
							}
							else
							{
								// Inserting a key that already exists for this role fails here
								// rather than at the database.
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
						}
						else
						{
							if ( RcdFound135 != 0 )
							{
								if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
								{
									Gx_mode = "DLT";
									getByPrimaryKey01135( ) ;
									Load01135( ) ;
									BeforeValidate01135( ) ;
									if ( AnyError == 0 )
									{
										OnDeleteControls01135( ) ;
									}
								}
								else
								{
									if ( nIsMod_135 != 0 )
									{
										Gx_mode = "UPD";
										BeforeValidate01135( ) ;
										if ( AnyError == 0 )
										{
											CheckExtendedTable01135( ) ;
											if ( AnyError == 0 )
											{
											}
											CloseExtendedTableCursors01135( ) ;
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
						// Writes the row's mode and values back into its SDT item, keeping any
						// mode change made above.
						VarsToRow135( ((SdtRole_Property)((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Prop).Item(nGXsfl_135_idx))) ;
					}
				}
			}

			/// <summary>
			/// Same per-row validation as CONFIRM_01135, applied to the language rows keyed by
			/// repository, role and language id; untouched new rows are skipped the same way.
			/// </summary>
			protected void CONFIRM_01128( )
			{
				nGXsfl_128_idx = 0;
				while ( nGXsfl_128_idx < ((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Lng).Count )
				{
					ReadRow01128( ) ;
					if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
					{
						if ( RcdFound128 == 0 )
						{
							Gx_mode = "INS";
						}
						else
						{
							Gx_mode = "UPD";
						}
					}
					if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 || nIsMod_128 != 0 )
					{
						GetKey01128( ) ;
						if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 ) )
						{
							if ( RcdFound128 == 0 )
							{
								Gx_mode = "INS";
								BeforeValidate01128( ) ;
								if ( AnyError == 0 )
								{
									CheckExtendedTable01128( ) ;
									if ( AnyError == 0 )
									{
									}
									CloseExtendedTableCursors01128( ) ;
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
							if ( RcdFound128 != 0 )
							{
								if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
								{
									Gx_mode = "DLT";
									getByPrimaryKey01128( ) ;
									Load01128( ) ;
									BeforeValidate01128( ) ;
									if ( AnyError == 0 )
									{
										OnDeleteControls01128( ) ;
									}
								}
								else
								{
									if ( nIsMod_128 != 0 )
									{
										Gx_mode = "UPD";
										BeforeValidate01128( ) ;
										if ( AnyError == 0 )
										{
											CheckExtendedTable01128( ) ;
											if ( AnyError == 0 )
											{
											}
											CloseExtendedTableCursors01128( ) ;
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
						VarsToRow128( ((SdtRole_Language)((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Lng).Item(nGXsfl_128_idx))) ;
					}
				}
			}

			/// <summary>
			/// Start event hook, called at the end of initialize; it has no actions.
			/// </summary>
			protected void E12012( )
			{
				/* Start Routine */
			}

			/// <summary>
			/// After-transaction event hook, called from AfterTrn; it has no actions.
			/// </summary>
			protected void E11012( )
			{
				/* After Trn Routine */

			}

			/// <summary>
			/// Copies current A values into the Z originals that the concurrency check and
			/// VarsToRow1 use. JID 8 and JID 0 copy the header's non-key fields plus the current
			/// language and property fields. JID -8, used right after a header row is read, copies
			/// the header fields including RoleId and RepId but no child fields. JID 10 and JID 11
			/// copy only the child fields.
			/// </summary>
			protected void ZM011( short GX_JID )
			{
				if ( ( GX_JID == 8 ) || ( GX_JID == 0 ) )
				{
					Z982RoleUpdUser = A982RoleUpdUser;
					Z981RoleUpdDate = A981RoleUpdDate;
					Z13RoleGUID = A13RoleGUID;
					Z3RoleExtId = A3RoleExtId;
					Z15RoleName = A15RoleName;
					Z740RoleDsc = A740RoleDsc;
					Z979RoleCreDate = A979RoleCreDate;
					Z980RoleCreUser = A980RoleCreUser;
					Z4RoleSecPolId = A4RoleSecPolId;
					Z688RoleLngId = A688RoleLngId;
					Z689RoleNameLng = A689RoleNameLng;
					Z742RoleDscLng = A742RoleDscLng;
					Z695RolePropId = A695RolePropId;
					Z696RolePropToken = A696RolePropToken;
					Z697RolePropValue = A697RolePropValue;
				}
				if ( ( GX_JID == 10 ) || ( GX_JID == 0 ) )
				{
					Z688RoleLngId = A688RoleLngId;
					Z689RoleNameLng = A689RoleNameLng;
					Z742RoleDscLng = A742RoleDscLng;
					Z695RolePropId = A695RolePropId;
					Z696RolePropToken = A696RolePropToken;
					Z697RolePropValue = A697RolePropValue;
				}
				if ( ( GX_JID == 11 ) || ( GX_JID == 0 ) )
				{
					Z688RoleLngId = A688RoleLngId;
					Z689RoleNameLng = A689RoleNameLng;
					Z742RoleDscLng = A742RoleDscLng;
					Z695RolePropId = A695RolePropId;
					Z696RolePropToken = A696RolePropToken;
					Z697RolePropValue = A697RolePropValue;
				}
				if ( GX_JID == -8 )
				{
					Z2RoleId = A2RoleId;
					Z982RoleUpdUser = A982RoleUpdUser;
					Z981RoleUpdDate = A981RoleUpdDate;
					Z13RoleGUID = A13RoleGUID;
					Z3RoleExtId = A3RoleExtId;
					Z15RoleName = A15RoleName;
					Z740RoleDsc = A740RoleDsc;
					Z979RoleCreDate = A979RoleCreDate;
					Z980RoleCreUser = A980RoleCreUser;
					Z1RepId = A1RepId;
					Z4RoleSecPolId = A4RoleSecPolId;
				}
			}

			/// <summary>
			/// Clears Gx_BScreen, which standaloneModal requires to be 0 before it fills insert
			/// defaults.
			/// </summary>
			protected void standaloneNotModal( )
			{
				Gx_BScreen = 0;
			}

			/// <summary>
			/// Fills defaults for a new role only when Gx_mode is INS, Gx_BScreen is 0 and the
			/// field is still empty. The creator comes from getuserguidloged, the creation date
			/// from the server clock and a new GUID from gamgenerateguid. A value already present
			/// is kept, and callers that switch the mode to DSP first bypass all three defaults.
			/// </summary>
			protected void standaloneModal( )
			{
				if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A980RoleCreUser)) && ( Gx_BScreen == 0 ) )
				{
					GXt_char1 = A980RoleCreUser;
					// The procedure returns through the out parameter into GXt_char1, a scratch
					// field shared with the GUID default below and with AfterConfirm011, and the
					// value is then copied into the role field.
					new getuserguidloged(context ).execute( out  GXt_char1) ;
					A980RoleCreUser = GXt_char1;
					// Clearing the null flag makes the insert write the creator value instead of a
					// database null.
					n980RoleCreUser = false;
				}
				if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A979RoleCreDate) && ( Gx_BScreen == 0 ) )
				{
					A979RoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
					n979RoleCreDate = false;
				}
				if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A13RoleGUID)) && ( Gx_BScreen == 0 ) )
				{
					GXt_char1 = A13RoleGUID;
					new gamgenerateguid(context ).execute( out  GXt_char1) ;
					A13RoleGUID = GXt_char1;
				}
			}

			/// <summary>
			/// Re-reads the header row through cursor 8 by repository and role id. When the row is
			/// found, it refreshes every non-key field and null flag and makes them the originals
			/// through ZM011(-8). When no row comes back, RcdFound1 and the fields are left as they
			/// were.
			/// </summary>
			protected void Load011( )
			{
				/* Using cursor BC000110 */
				pr_default.execute(8, new Object[] {A1RepId, A2RoleId});
				// Status 101 is the value every cursor check in this class treats as no row; any
				// other status is read as a row being present.
				if ( (pr_default.getStatus(8) != 101) )
				{
					RcdFound1 = 1;
					A982RoleUpdUser = BC000110_A982RoleUpdUser[0];
					n982RoleUpdUser = BC000110_n982RoleUpdUser[0];
					A981RoleUpdDate = BC000110_A981RoleUpdDate[0];
					n981RoleUpdDate = BC000110_n981RoleUpdDate[0];
					A13RoleGUID = BC000110_A13RoleGUID[0];
					A3RoleExtId = BC000110_A3RoleExtId[0];
					n3RoleExtId = BC000110_n3RoleExtId[0];
					A15RoleName = BC000110_A15RoleName[0];
					n15RoleName = BC000110_n15RoleName[0];
					A740RoleDsc = BC000110_A740RoleDsc[0];
					n740RoleDsc = BC000110_n740RoleDsc[0];
					A979RoleCreDate = BC000110_A979RoleCreDate[0];
					n979RoleCreDate = BC000110_n979RoleCreDate[0];
					A980RoleCreUser = BC000110_A980RoleCreUser[0];
					n980RoleCreUser = BC000110_n980RoleCreUser[0];
					A4RoleSecPolId = BC000110_A4RoleSecPolId[0];
					n4RoleSecPolId = BC000110_n4RoleSecPolId[0];
					ZM011( -8) ;
				}
				pr_default.close(8);
				OnLoadActions011( ) ;
			}

			protected void OnLoadActions011( )
			{
			}

			/// <summary>
			/// Validates the header's references and uniqueness. Each failure adds one message and
			/// sets AnyError without stopping, so a caller sees every problem in a single pass.
			/// </summary>
			protected void CheckExtendedTable011( )
			{
				// Runs the insert defaults first so a new role already has its GUID before the
				// uniqueness check below uses it.
				standaloneModal( ) ;
				/* Using cursor BC00018 */
				pr_default.execute(6, new Object[] {A1RepId});
				// The repository given by RepId must exist.
				if ( (pr_default.getStatus(6) == 101) )
				{
					GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "GAMRep", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(6);
				/* Using cursor BC00019 */
				pr_default.execute(7, new Object[] {A1RepId, n4RoleSecPolId, A4RoleSecPolId});
				// A miss on the security-policy lookup is an error only when both RepId and
				// RoleSecPolId are non-zero, so a RoleSecPolId of 0 means the role has no policy.
				if ( (pr_default.getStatus(7) == 101) )
				{
					if ( ( A1RepId != 0 ) && ( 0 != A4RoleSecPolId ) )
					{
						GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Role Security Policy", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
						AnyError = 1;
					}
				}
				pr_default.close(7);
				/* Using cursor BC000111 */
				pr_default.execute(9, new Object[] {A1RepId, A13RoleGUID, A2RoleId});
				// Cursor 9 is given the repository, the GUID and the role id; any row it returns
				// is reported as a repository-and-GUID duplicate.
				if ( (pr_default.getStatus(9) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_1004", new   object[]  {"Repository, GUID"}), 1, "");
					AnyError = 1;
				}
				pr_default.close(9);
				// The role name is required. The null flag is the current one, taken from the
				// incoming data.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( A15RoleName)) || n15RoleName )
				{
					GX_msglist.addItem(GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)176), 1, "");
					AnyError = 1;
				}
			}

			/// <summary>
			/// Closes only the two foreign-key cursors; the GUID cursor 9 is already closed inside
			/// CheckExtendedTable011.
			/// </summary>
			protected void CloseExtendedTableCursors011( )
			{
				pr_default.close(6);
				pr_default.close(7);
			}

			protected void enableDisable( )
			{
			}

			/// <summary>
			/// Existence probe by repository and role id through cursor 10. It sets RcdFound1 to 1
			/// or 0 and loads no fields, so the A values the caller set stay untouched.
			/// </summary>
			protected void GetKey011( )
			{
				/* Using cursor BC000112 */
				pr_default.execute(10, new Object[] {A1RepId, A2RoleId});
				if ( (pr_default.getStatus(10) != 101) )
				{
					RcdFound1 = 1;
				}
				else
				{
					RcdFound1 = 0;
				}
				pr_default.close(10);
			}

			/// <summary>
			/// Loads the stored header for the current RepId and RoleId through cursor 5. On a hit,
			/// ZM011(8) first copies the previous current values into the originals, and the row
			/// then replaces the current values. The key originals are set, and Load011 re-reads
			/// the row so ZM011(-8) makes the originals match storage. On a miss, the non-key
			/// fields go back to their defaults and RcdFound1 is 0.
			/// </summary>
			protected void getByPrimaryKey( )
			{
				/* Using cursor BC00017 */
				pr_default.execute(5, new Object[] {A1RepId, A2RoleId});
				if ( (pr_default.getStatus(5) != 101) )
				{
					ZM011( 8) ;
					RcdFound1 = 1;
					A2RoleId = BC00017_A2RoleId[0];
					A982RoleUpdUser = BC00017_A982RoleUpdUser[0];
					n982RoleUpdUser = BC00017_n982RoleUpdUser[0];
					A981RoleUpdDate = BC00017_A981RoleUpdDate[0];
					n981RoleUpdDate = BC00017_n981RoleUpdDate[0];
					A13RoleGUID = BC00017_A13RoleGUID[0];
					A3RoleExtId = BC00017_A3RoleExtId[0];
					n3RoleExtId = BC00017_n3RoleExtId[0];
					A15RoleName = BC00017_A15RoleName[0];
					n15RoleName = BC00017_n15RoleName[0];
					A740RoleDsc = BC00017_A740RoleDsc[0];
					n740RoleDsc = BC00017_n740RoleDsc[0];
					A979RoleCreDate = BC00017_A979RoleCreDate[0];
					n979RoleCreDate = BC00017_n979RoleCreDate[0];
					A980RoleCreUser = BC00017_A980RoleCreUser[0];
					n980RoleCreUser = BC00017_n980RoleCreUser[0];
					A1RepId = BC00017_A1RepId[0];
					A4RoleSecPolId = BC00017_A4RoleSecPolId[0];
					n4RoleSecPolId = BC00017_n4RoleSecPolId[0];
					Z1RepId = A1RepId;
					Z2RoleId = A2RoleId;
					sMode1 = Gx_mode;
					// Gx_mode is switched to DSP around standaloneModal so its insert-only
					// defaults cannot overwrite the values just loaded; the caller's mode is
					// restored afterwards.
					Gx_mode = "DSP";
					standaloneModal( ) ;
					Load011( ) ;
					// If the reload raised an error the row is treated as not found and its
					// non-key fields are reset.
					if ( AnyError == 1 )
					{
						RcdFound1 = 0;
						InitializeNonKey011( ) ;
					}
					Gx_mode = sMode1;
				}
				else
				{
					RcdFound1 = 0;
					InitializeNonKey011( ) ;
					sMode1 = Gx_mode;
					Gx_mode = "DSP";
					standaloneModal( ) ;
					Gx_mode = sMode1;
				}
				pr_default.close(5);
			}

			/// <summary>
			/// Sets the mode from whether the key exists (INS when absent, UPD when present) and
			/// then loads the row.
			/// </summary>
			protected void getEqualNoModal( )
			{
				GetKey011( ) ;
				if ( RcdFound1 == 0 )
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
			/// Runs the full validation and then clears IsConfirmed, so a check never leaves the
			/// instance confirmed. update_Check and delete_Check reuse this method; CONFIRM_010
			/// chooses which checks to run from Gx_mode, which the caller has already set.
			/// </summary>
			protected void insert_Check( )
			{
				CONFIRM_010( ) ;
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
			/// Skipped on insert. Otherwise, cursor 4 reads the stored row by key, and status 103
			/// is reported as a lock. A missing row is reported as changed by someone else, and so
			/// is any difference between a Z original and the stored value of the update user or
			/// date, GUID, external id, name, description, creation date or user, or security
			/// policy.
			/// </summary>
			protected void CheckOptimisticConcurrency011( )
			{
				if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
				{
					/* Using cursor BC00016 */
					pr_default.execute(4, new Object[] {A1RepId, A2RoleId});
					if ( (pr_default.getStatus(4) == 103) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Role"}), "RecordIsLocked", 1, "");
						AnyError = 1;
					}
					else
					{
						// Gx_longc carries the result of the first group of comparisons into the
						// second condition, which holds the remaining fields.
						Gx_longc = false;
						if ( (pr_default.getStatus(4) == 101) || ( StringUtil.StrCmp(Z982RoleUpdUser, BC00016_A982RoleUpdUser[0]) != 0 ) || ( Z981RoleUpdDate != BC00016_A981RoleUpdDate[0] ) || ( StringUtil.StrCmp(Z13RoleGUID, BC00016_A13RoleGUID[0]) != 0 ) || ( StringUtil.StrCmp(Z3RoleExtId, BC00016_A3RoleExtId[0]) != 0 ) || ( StringUtil.StrCmp(Z15RoleName, BC00016_A15RoleName[0]) != 0 ) )
						{
							Gx_longc = true;
						}
						if ( Gx_longc || ( StringUtil.StrCmp(Z740RoleDsc, BC00016_A740RoleDsc[0]) != 0 ) || ( Z979RoleCreDate != BC00016_A979RoleCreDate[0] ) || ( StringUtil.StrCmp(Z980RoleCreUser, BC00016_A980RoleCreUser[0]) != 0 ) || ( Z4RoleSecPolId != BC00016_A4RoleSecPolId[0] ) )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"Role"}), "RecordWasChanged", 1, "");
							AnyError = 1;
						}
					}
				}
			}

			/// <summary>
			/// Inserts the header and then its children, skipping every later step once one sets
			/// AnyError. The order is: validation, then ZM011(0) to make the current values the
			/// originals, then the concurrency check, which does nothing in INS mode. Next,
			/// AfterConfirm011 stamps the update user and date and assigns the new RoleId, then
			/// cursor 11 writes the row. ProcessLevel011 writes the language and property rows, and
			/// EndLevel011 closes the level and sets trnEnded.
			/// </summary>
			protected void Insert011( )
			{
				BeforeValidate011( ) ;
				if ( AnyError == 0 )
				{
					CheckExtendedTable011( ) ;
				}
				if ( AnyError == 0 )
				{
					ZM011( 0) ;
					CheckOptimisticConcurrency011( ) ;
					if ( AnyError == 0 )
					{
						AfterConfirm011( ) ;
						if ( AnyError == 0 )
						{
							BeforeInsert011( ) ;
							if ( AnyError == 0 )
							{
								/* Using cursor BC000113 */
								pr_default.execute(11, new Object[] {A2RoleId, n982RoleUpdUser, A982RoleUpdUser, n981RoleUpdDate, A981RoleUpdDate, A13RoleGUID, n3RoleExtId, A3RoleExtId, n15RoleName, A15RoleName, n740RoleDsc, A740RoleDsc, n979RoleCreDate, A979RoleCreDate, n980RoleCreUser, A980RoleCreUser, A1RepId, n4RoleSecPolId, A4RoleSecPolId});
								pr_default.close(11);
								// Marks the Role table as changed in the Default store's smart
								// cache right after the write, before the status is examined.
								dsDefault.SmartCacheProvider.SetUpdated("Role");
								// A status of 1 from the insert is reported as a duplicate primary
								// key.
								if ( (pr_default.getStatus(11) == 1) )
								{
									GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
									AnyError = 1;
								}
								if ( AnyError == 0 )
								{
									if ( AnyError == 0 )
									{
										ProcessLevel011( ) ;
										if ( AnyError == 0 )
										{
											// Re-read as after an update, so the originals hold the confirm stamps.
											getByPrimaryKey( ) ;
											GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), 0, "");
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
						Load011( ) ;
					}
					EndLevel011( ) ;
				}
				CloseExtendedTableCursors011( ) ;
			}

			/// <summary>
			/// Follows the same order as Insert011 but without ZM011(0), so the concurrency check
			/// compares the Z originals from the load or the SDT against the stored row. Cursor 12
			/// rewrites every non-key column for the key RepId and RoleId. Status 103 means the row
			/// is locked. On success, the children are processed and getByPrimaryKey re-reads the
			/// row so the SDT receives the stored stamps.
			/// </summary>
			protected void Update011( )
			{
				BeforeValidate011( ) ;
				if ( AnyError == 0 )
				{
					CheckExtendedTable011( ) ;
				}
				if ( AnyError == 0 )
				{
					CheckOptimisticConcurrency011( ) ;
					if ( AnyError == 0 )
					{
						AfterConfirm011( ) ;
						if ( AnyError == 0 )
						{
							BeforeUpdate011( ) ;
							if ( AnyError == 0 )
							{
								/* Using cursor BC000114 */
								pr_default.execute(12, new Object[] {n982RoleUpdUser, A982RoleUpdUser, n981RoleUpdDate, A981RoleUpdDate, A13RoleGUID, n3RoleExtId, A3RoleExtId, n15RoleName, A15RoleName, n740RoleDsc, A740RoleDsc, n979RoleCreDate, A979RoleCreDate, n980RoleCreUser, A980RoleCreUser, n4RoleSecPolId, A4RoleSecPolId, A1RepId, A2RoleId});
								pr_default.close(12);
								dsDefault.SmartCacheProvider.SetUpdated("Role");
								if ( (pr_default.getStatus(12) == 103) )
								{
									GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Role"}), "RecordIsLocked", 1, "");
									AnyError = 1;
								}
								DeferredUpdate011( ) ;
								if ( AnyError == 0 )
								{
									if ( AnyError == 0 )
									{
										ProcessLevel011( ) ;
										if ( AnyError == 0 )
										{
											getByPrimaryKey( ) ;
											GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), 0, "");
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
					EndLevel011( ) ;
				}
				CloseExtendedTableCursors011( ) ;
			}

			protected void DeferredUpdate011( )
			{
			}

			/// <summary>
			/// Deletes a role and every row below it. After the concurrency check,
			/// OnDeleteControls011 refuses if other tables still reference the role. Then every
			/// property row and every language row of the role is scanned and deleted one at a
			/// time, properties first. Only with AnyError still 0 is the header removed through
			/// cursor 13.
			/// </summary>
			protected void delete( )
			{
				Gx_mode = "DLT";
				BeforeValidate011( ) ;
				if ( AnyError == 0 )
				{
					CheckOptimisticConcurrency011( ) ;
				}
				if ( AnyError == 0 )
				{
					OnDeleteControls011( ) ;
					AfterConfirm011( ) ;
					if ( AnyError == 0 )
					{
						BeforeDelete011( ) ;
						if ( AnyError == 0 )
						{
							// Each scanned property row is reloaded by its full key before
							// Delete01135, so the concurrency check inside it compares fresh
							// originals.
							ScanKeyStart01135( ) ;
							while ( RcdFound135 != 0 )
							{
								getByPrimaryKey01135( ) ;
								Delete01135( ) ;
								ScanKeyNext01135( ) ;
							}
							ScanKeyEnd01135( ) ;
							ScanKeyStart01128( ) ;
							while ( RcdFound128 != 0 )
							{
								getByPrimaryKey01128( ) ;
								Delete01128( ) ;
								ScanKeyNext01128( ) ;
							}
							ScanKeyEnd01128( ) ;
							if ( AnyError == 0 )
							{
								/* Using cursor BC000115 */
								pr_default.execute(13, new Object[] {A1RepId, A2RoleId});
								pr_default.close(13);
								dsDefault.SmartCacheProvider.SetUpdated("Role");
								if ( AnyError == 0 )
								{
									if ( AnyError == 0 )
									{
										GX_msglist.addItem(context.GetMessage( "GXM_sucdeleted", ""), 0, "");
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
				// EndLevel011 always runs in DLT mode, even after a failed delete, so cursor 4 is
				// closed either way; the caller's mode is restored afterwards.
				sMode1 = Gx_mode;
				Gx_mode = "DLT";
				EndLevel011( ) ;
				Gx_mode = sMode1;
			}

			/// <summary>
			/// Looks in nine other tables, through cursors 14 to 22, for rows that still refer to
			/// this repository and role. Each hit adds a CannotDeleteReferencedRecord message
			/// naming the referring entity and sets AnyError. All nine checks run even after the
			/// first hit, so every blocker is reported.
			/// </summary>
			protected void OnDeleteControls011( )
			{
				standaloneModal( ) ;
				if ( AnyError == 0 )
				{
					/* Using cursor BC000116 */
					pr_default.execute(14, new Object[] {A1RepId, A2RoleId});
					if ( (pr_default.getStatus(14) != 101) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "GAMRep", "")}), "CannotDeleteReferencedRecord", 1, "");
						AnyError = 1;
					}
					pr_default.close(14);
					/* Using cursor BC000117 */
					pr_default.execute(15, new Object[] {A1RepId, A2RoleId});
					if ( (pr_default.getStatus(15) != 101) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "GAMRep", "")}), "CannotDeleteReferencedRecord", 1, "");
						AnyError = 1;
					}
					pr_default.close(15);
					/* Using cursor BC000118 */
					pr_default.execute(16, new Object[] {A1RepId, A2RoleId});
					if ( (pr_default.getStatus(16) != 101) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "Role permission", "")}), "CannotDeleteReferencedRecord", 1, "");
						AnyError = 1;
					}
					pr_default.close(16);
					/* Using cursor BC000119 */
					pr_default.execute(17, new Object[] {A1RepId, A2RoleId});
					if ( (pr_default.getStatus(17) != 101) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "User member role", "")}), "CannotDeleteReferencedRecord", 1, "");
						AnyError = 1;
					}
					pr_default.close(17);
					/* Using cursor BC000120 */
					pr_default.execute(18, new Object[] {A1RepId, A2RoleId});
					if ( (pr_default.getStatus(18) != 101) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "User Repository", "")}), "CannotDeleteReferencedRecord", 1, "");
						AnyError = 1;
					}
					pr_default.close(18);
					/* Using cursor BC000121 */
					pr_default.execute(19, new Object[] {A1RepId, A2RoleId});
					if ( (pr_default.getStatus(19) != 101) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "Application Role", "")}), "CannotDeleteReferencedRecord", 1, "");
						AnyError = 1;
					}
					pr_default.close(19);
					/* Using cursor BC000122 */
					pr_default.execute(20, new Object[] {A1RepId, A2RoleId});
					if ( (pr_default.getStatus(20) != 101) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "Role App Type permission", "")}), "CannotDeleteReferencedRecord", 1, "");
						AnyError = 1;
					}
					pr_default.close(20);
					/* Using cursor BC000123 */
					pr_default.execute(21, new Object[] {A1RepId, A2RoleId});
					if ( (pr_default.getStatus(21) != 101) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "Role Member Role", "")}), "CannotDeleteReferencedRecord", 1, "");
						AnyError = 1;
					}
					pr_default.close(21);
					/* Using cursor BC000124 */
					pr_default.execute(22, new Object[] {A1RepId, A2RoleId});
					if ( (pr_default.getStatus(22) != 101) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "Role Member Role", "")}), "CannotDeleteReferencedRecord", 1, "");
						AnyError = 1;
					}
					pr_default.close(22);
				}
			}

			/// <summary>
			/// Writes each language row of the SDT according to its mode, skipping new rows that
			/// were never modified. After a row without error its Modified flag is cleared. A row
			/// left in DLT mode is removed from the collection, and the index is stepped back so
			/// the next pass reads the item that moved into its place. Any other row is marked UPD
			/// and written back. Example with three rows where the second is DLT: passes read items
			/// 1 and 2 (removed, index back to 1), then the former third at 2, and the loop ends at
			/// the new Count of 2.
			/// </summary>
			protected void ProcessNestedLevel01128( )
			{
				nGXsfl_128_idx = 0;
				while ( nGXsfl_128_idx < ((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Lng).Count )
				{
					ReadRow01128( ) ;
					if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
					{
						if ( RcdFound128 == 0 )
						{
							Gx_mode = "INS";
						}
						else
						{
							Gx_mode = "UPD";
						}
					}
					if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 || nIsMod_128 != 0 )
					{
						// Only UPD and DLT rows and modified INS rows reach the write; the row's
						// own mode picks Insert01128, Delete01128 or Update01128.
						standaloneNotModal01128( ) ;
						if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
						{
							Gx_mode = "INS";
							Insert01128( ) ;
						}
						else
						{
							if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
							{
								Gx_mode = "DLT";
								Delete01128( ) ;
							}
							else
							{
								Gx_mode = "UPD";
								Update01128( ) ;
							}
						}
					}
					if ( AnyError == 0 )
					{
						nIsMod_128 = 0;
						if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 ) )
						{
							nRcdExists_128 = 1;
							Gxremove128 = 0;
						}
						else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
						{
							nRcdExists_128 = 0;
							Gxremove128 = 1;
						}
					}
					if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Lng).RemoveElement(nGXsfl_128_idx);
						nGXsfl_128_idx = (short)(nGXsfl_128_idx-1);
					}
					else
					{
						Gx_mode = "UPD";
						VarsToRow128( ((SdtRole_Language)((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Lng).Item(nGXsfl_128_idx))) ;
					}
				}
				// Clears the language fields and the per-row flags so they do not leak into the
				// property pass or a later call.
				InitAll01128( ) ;
				if ( AnyError != 0 )
				{
				}
				nRcdExists_128 = 0;
				nIsMod_128 = 0;
				Gxremove128 = 0;
			}

			/// <summary>
			/// Property-level counterpart of ProcessNestedLevel01128, keyed by property id and
			/// token; the same skip, removal and index step-back rules apply.
			/// </summary>
			protected void ProcessNestedLevel01135( )
			{
				nGXsfl_135_idx = 0;
				while ( nGXsfl_135_idx < ((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Prop).Count )
				{
					ReadRow01135( ) ;
					if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
					{
						if ( RcdFound135 == 0 )
						{
							Gx_mode = "INS";
						}
						else
						{
							Gx_mode = "UPD";
						}
					}
					if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 || nIsMod_135 != 0 )
					{
						standaloneNotModal01135( ) ;
						if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
						{
							Gx_mode = "INS";
							Insert01135( ) ;
						}
						else
						{
							if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
							{
								Gx_mode = "DLT";
								Delete01135( ) ;
							}
							else
							{
								Gx_mode = "UPD";
								Update01135( ) ;
							}
						}
					}
					if ( AnyError == 0 )
					{
						nIsMod_135 = 0;
						if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 ) )
						{
							nRcdExists_135 = 1;
							Gxremove135 = 0;
						}
						else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
						{
							nRcdExists_135 = 0;
							Gxremove135 = 1;
						}
					}
					if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Prop).RemoveElement(nGXsfl_135_idx);
						nGXsfl_135_idx = (short)(nGXsfl_135_idx-1);
					}
					else
					{
						Gx_mode = "UPD";
						VarsToRow135( ((SdtRole_Property)((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Prop).Item(nGXsfl_135_idx))) ;
					}
				}
				InitAll01135( ) ;
				if ( AnyError != 0 )
				{
				}
				nRcdExists_135 = 0;
				nIsMod_135 = 0;
				Gxremove135 = 0;
			}

			/// <summary>
			/// Writes language rows before property rows; both passes change Gx_mode per row, which
			/// is why the header mode is saved in sMode1 and restored.
			/// </summary>
			protected void ProcessLevel011( )
			{
				/* Save parent mode. */
				sMode1 = Gx_mode;
				ProcessNestedLevel01128( ) ;
				ProcessNestedLevel01135( ) ;
				if ( AnyError != 0 )
				{
				}
				/* Restore parent mode. */
				Gx_mode = sMode1;
			}

			/// <summary>
			/// Closes cursor 4, which only the concurrency check opens outside INS mode, then runs
			/// the before-complete rules. trnEnded is set only when no error occurred, which is
			/// what lets AfterTrn finish the transaction. On error, the context's redirect location
			/// and user-return flag are cleared.
			/// </summary>
			protected void EndLevel011( )
			{
				if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
				{
					pr_default.close(4);
				}
				if ( AnyError == 0 )
				{
					BeforeComplete011( ) ;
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
			/// Opens cursor 23 for the repository and role id and loads the first row into the
			/// fields, setting RcdFound1 to 1. The cursor stays open for ScanKeyNext011 until
			/// ScanKeyEnd011 closes it.
			/// </summary>
			public void ScanKeyStart011( )
			{
				/* Using cursor BC000125 */
				pr_default.execute(23, new Object[] {A1RepId, A2RoleId});
				RcdFound1 = 0;
				if ( (pr_default.getStatus(23) != 101) )
				{
					RcdFound1 = 1;
					A2RoleId = BC000125_A2RoleId[0];
					A982RoleUpdUser = BC000125_A982RoleUpdUser[0];
					n982RoleUpdUser = BC000125_n982RoleUpdUser[0];
					A981RoleUpdDate = BC000125_A981RoleUpdDate[0];
					n981RoleUpdDate = BC000125_n981RoleUpdDate[0];
					A13RoleGUID = BC000125_A13RoleGUID[0];
					A3RoleExtId = BC000125_A3RoleExtId[0];
					n3RoleExtId = BC000125_n3RoleExtId[0];
					A15RoleName = BC000125_A15RoleName[0];
					n15RoleName = BC000125_n15RoleName[0];
					A740RoleDsc = BC000125_A740RoleDsc[0];
					n740RoleDsc = BC000125_n740RoleDsc[0];
					A979RoleCreDate = BC000125_A979RoleCreDate[0];
					n979RoleCreDate = BC000125_n979RoleCreDate[0];
					A980RoleCreUser = BC000125_A980RoleCreUser[0];
					n980RoleCreUser = BC000125_n980RoleCreUser[0];
					A1RepId = BC000125_A1RepId[0];
					A4RoleSecPolId = BC000125_A4RoleSecPolId[0];
					n4RoleSecPolId = BC000125_n4RoleSecPolId[0];
				}
			}

			protected void ScanKeyNext011( )
			{
				// RcdFound1 is cleared right after the read, so it stays 0 once the cursor runs
				// out of rows.
				pr_default.readNext(23);
				RcdFound1 = 0;
				ScanKeyLoad011( ) ;
			}

			protected void ScanKeyLoad011( )
			{
				sMode1 = Gx_mode;
				Gx_mode = "DSP";
				if ( (pr_default.getStatus(23) != 101) )
				{
					RcdFound1 = 1;
					A2RoleId = BC000125_A2RoleId[0];
					A982RoleUpdUser = BC000125_A982RoleUpdUser[0];
					n982RoleUpdUser = BC000125_n982RoleUpdUser[0];
					A981RoleUpdDate = BC000125_A981RoleUpdDate[0];
					n981RoleUpdDate = BC000125_n981RoleUpdDate[0];
					A13RoleGUID = BC000125_A13RoleGUID[0];
					A3RoleExtId = BC000125_A3RoleExtId[0];
					n3RoleExtId = BC000125_n3RoleExtId[0];
					A15RoleName = BC000125_A15RoleName[0];
					n15RoleName = BC000125_n15RoleName[0];
					A740RoleDsc = BC000125_A740RoleDsc[0];
					n740RoleDsc = BC000125_n740RoleDsc[0];
					A979RoleCreDate = BC000125_A979RoleCreDate[0];
					n979RoleCreDate = BC000125_n979RoleCreDate[0];
					A980RoleCreUser = BC000125_A980RoleCreUser[0];
					n980RoleCreUser = BC000125_n980RoleCreUser[0];
					A1RepId = BC000125_A1RepId[0];
					A4RoleSecPolId = BC000125_A4RoleSecPolId[0];
					n4RoleSecPolId = BC000125_n4RoleSecPolId[0];
				}
				Gx_mode = sMode1;
			}

			protected void ScanKeyEnd011( )
			{
				pr_default.close(23);
			}

			/// <summary>
			/// Runs on every insert, update and delete after validation. The update user and update
			/// date are always replaced with the current user and the server time. Only on insert
			/// is a new RoleId drawn from gamreturnidentificator for this repository and the name
			/// Role, so any RoleId placed in the SDT for a new role is overwritten.
			/// </summary>
			protected void AfterConfirm011( )
			{
				/* After Confirm Rules */
				if ( true )
				{
					GXt_char1 = A982RoleUpdUser;
					new getuserguidloged(context ).execute( out  GXt_char1) ;
					A982RoleUpdUser = GXt_char1;
					n982RoleUpdUser = false;
				}
				if ( true )
				{
					A981RoleUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
					n981RoleUpdDate = false;
				}
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					GXt_int2 = A2RoleId;
					new gamreturnidentificator(context ).execute( A1RepId, "Role", out  GXt_int2) ;
					A2RoleId = GXt_int2;
				}
			}

			protected void BeforeInsert011( )
			{
				/* Before Insert Rules */
			}

			protected void BeforeUpdate011( )
			{
				/* Before Update Rules */
			}

			protected void BeforeDelete011( )
			{
				/* Before Delete Rules */
			}

			protected void BeforeComplete011( )
			{
				/* Before Complete Rules */
			}

			protected void BeforeValidate011( )
			{
				/* Before Validate Rules */
			}

			protected void DisableAttributes011( )
			{
			}

			/// <summary>
			/// Language-level counterpart of ZM011. JID 12 and JID 0 copy the language name and
			/// description together with the header and property fields. JID -12, used right after
			/// a language row is read, copies the language key parts and its values.
			/// </summary>
			protected void ZM01128( short GX_JID )
			{
				if ( ( GX_JID == 12 ) || ( GX_JID == 0 ) )
				{
					Z689RoleNameLng = A689RoleNameLng;
					Z742RoleDscLng = A742RoleDscLng;
					Z13RoleGUID = A13RoleGUID;
					Z3RoleExtId = A3RoleExtId;
					Z15RoleName = A15RoleName;
					Z740RoleDsc = A740RoleDsc;
					Z4RoleSecPolId = A4RoleSecPolId;
					Z695RolePropId = A695RolePropId;
					Z696RolePropToken = A696RolePropToken;
					Z697RolePropValue = A697RolePropValue;
					Z979RoleCreDate = A979RoleCreDate;
					Z980RoleCreUser = A980RoleCreUser;
					Z981RoleUpdDate = A981RoleUpdDate;
					Z982RoleUpdUser = A982RoleUpdUser;
				}
				if ( GX_JID == -12 )
				{
					Z2RoleId = A2RoleId;
					Z688RoleLngId = A688RoleLngId;
					Z689RoleNameLng = A689RoleNameLng;
					Z742RoleDscLng = A742RoleDscLng;
					Z1RepId = A1RepId;
				}
			}

			protected void standaloneNotModal01128( )
			{
			}

			protected void standaloneModal01128( )
			{
			}

			/// <summary>
			/// Reads one language row by repository, role and language id through cursor 24; when
			/// it is found, ZM01128(-12) makes its name and description the originals.
			/// </summary>
			protected void Load01128( )
			{
				/* Using cursor BC000126 */
				pr_default.execute(24, new Object[] {A1RepId, A2RoleId, A688RoleLngId});
				if ( (pr_default.getStatus(24) != 101) )
				{
					RcdFound128 = 1;
					A689RoleNameLng = BC000126_A689RoleNameLng[0];
					n689RoleNameLng = BC000126_n689RoleNameLng[0];
					A742RoleDscLng = BC000126_A742RoleDscLng[0];
					n742RoleDscLng = BC000126_n742RoleDscLng[0];
					ZM01128( -12) ;
				}
				pr_default.close(24);
				OnLoadActions01128( ) ;
			}

			protected void OnLoadActions01128( )
			{
			}

			protected void CheckExtendedTable01128( )
			{
				// Gx_BScreen is held at 1 only while the language defaults run and is reset to 0,
				// the value the header's insert defaults require.
				Gx_BScreen = 1;
				standaloneModal01128( ) ;
				Gx_BScreen = 0;
			}

			protected void CloseExtendedTableCursors01128( )
			{
			}

			protected void enableDisable01128( )
			{
			}

			/// <summary>
			/// Existence probe for a language row by its three-part key through cursor 25; only
			/// RcdFound128 changes.
			/// </summary>
			protected void GetKey01128( )
			{
				/* Using cursor BC000127 */
				pr_default.execute(25, new Object[] {A1RepId, A2RoleId, A688RoleLngId});
				if ( (pr_default.getStatus(25) != 101) )
				{
					RcdFound128 = 1;
				}
				else
				{
					RcdFound128 = 0;
				}
				pr_default.close(25);
			}

			/// <summary>
			/// Loads a language row by its three-part key through cursor 3, with the same steps as
			/// getByPrimaryKey. Old values go into the originals, the loaded values come in, the
			/// key originals are set, and Load01128 then refreshes the originals from storage. On a
			/// miss, the name and description are reset to empty.
			/// </summary>
			protected void getByPrimaryKey01128( )
			{
				/* Using cursor BC00015 */
				pr_default.execute(3, new Object[] {A1RepId, A2RoleId, A688RoleLngId});
				if ( (pr_default.getStatus(3) != 101) )
				{
					ZM01128( 12) ;
					RcdFound128 = 1;
					InitializeNonKey01128( ) ;
					A688RoleLngId = BC00015_A688RoleLngId[0];
					A689RoleNameLng = BC00015_A689RoleNameLng[0];
					n689RoleNameLng = BC00015_n689RoleNameLng[0];
					A742RoleDscLng = BC00015_A742RoleDscLng[0];
					n742RoleDscLng = BC00015_n742RoleDscLng[0];
					Z1RepId = A1RepId;
					Z2RoleId = A2RoleId;
					Z688RoleLngId = A688RoleLngId;
					sMode128 = Gx_mode;
					Gx_mode = "DSP";
					standaloneModal01128( ) ;
					Load01128( ) ;
					if ( AnyError == 1 )
					{
						RcdFound128 = 0;
						InitializeNonKey01128( ) ;
					}
					Gx_mode = sMode128;
				}
				else
				{
					RcdFound128 = 0;
					InitializeNonKey01128( ) ;
					sMode128 = Gx_mode;
					Gx_mode = "DSP";
					standaloneModal01128( ) ;
					Gx_mode = sMode128;
				}
				if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 || StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
				{
					DisableAttributes01128( ) ;
				}
				pr_default.close(3);
			}

			/// <summary>
			/// Skipped on insert. Otherwise, cursor 2 rereads the language row: status 103 is a
			/// lock, and a missing row or a name or description that differs from its original is
			/// reported as changed.
			/// </summary>
			protected void CheckOptimisticConcurrency01128( )
			{
				if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
				{
					/* Using cursor BC00014 */
					pr_default.execute(2, new Object[] {A1RepId, A2RoleId, A688RoleLngId});
					if ( (pr_default.getStatus(2) == 103) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RoleLng"}), "RecordIsLocked", 1, "");
						AnyError = 1;
					}
					else if ( (pr_default.getStatus(2) == 101) || ( StringUtil.StrCmp(Z689RoleNameLng, BC00014_A689RoleNameLng[0]) != 0 ) || ( StringUtil.StrCmp(Z742RoleDscLng, BC00014_A742RoleDscLng[0]) != 0 ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"RoleLng"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
				}
			}

			/// <summary>
			/// Inserts one language row through cursor 26 after the same validation, originals and
			/// concurrency steps as the header; status 1 is a duplicate key. No re-read follows,
			/// unlike the header insert.
			/// </summary>
			protected void Insert01128( )
			{
				BeforeValidate01128( ) ;
				if ( AnyError == 0 )
				{
					CheckExtendedTable01128( ) ;
				}
				if ( AnyError == 0 )
				{
					ZM01128( 0) ;
					CheckOptimisticConcurrency01128( ) ;
					if ( AnyError == 0 )
					{
						AfterConfirm01128( ) ;
						if ( AnyError == 0 )
						{
							BeforeInsert01128( ) ;
							if ( AnyError == 0 )
							{
								/* Using cursor BC000128 */
								pr_default.execute(26, new Object[] {A2RoleId, A688RoleLngId, n689RoleNameLng, A689RoleNameLng, n742RoleDscLng, A742RoleDscLng, A1RepId});
								pr_default.close(26);
								dsDefault.SmartCacheProvider.SetUpdated("RoleLng");
								if ( (pr_default.getStatus(26) == 1) )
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
						Load01128( ) ;
					}
					EndLevel01128( ) ;
				}
				CloseExtendedTableCursors01128( ) ;
			}

			/// <summary>
			/// Writes the name and description of one language row through cursor 27 and then
			/// reloads the row, so its originals match storage when the item is written back to the
			/// SDT.
			/// </summary>
			protected void Update01128( )
			{
				BeforeValidate01128( ) ;
				if ( AnyError == 0 )
				{
					CheckExtendedTable01128( ) ;
				}
				if ( AnyError == 0 )
				{
					CheckOptimisticConcurrency01128( ) ;
					if ( AnyError == 0 )
					{
						AfterConfirm01128( ) ;
						if ( AnyError == 0 )
						{
							BeforeUpdate01128( ) ;
							if ( AnyError == 0 )
							{
								/* Using cursor BC000129 */
								pr_default.execute(27, new Object[] {n689RoleNameLng, A689RoleNameLng, n742RoleDscLng, A742RoleDscLng, A1RepId, A2RoleId, A688RoleLngId});
								pr_default.close(27);
								dsDefault.SmartCacheProvider.SetUpdated("RoleLng");
								if ( (pr_default.getStatus(27) == 103) )
								{
									GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RoleLng"}), "RecordIsLocked", 1, "");
									AnyError = 1;
								}
								DeferredUpdate01128( ) ;
								if ( AnyError == 0 )
								{
									if ( AnyError == 0 )
									{
										getByPrimaryKey01128( ) ;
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
					EndLevel01128( ) ;
				}
				CloseExtendedTableCursors01128( ) ;
			}

			protected void DeferredUpdate01128( )
			{
			}

			/// <summary>
			/// Deletes one language row by its three-part key through cursor 28 after the
			/// concurrency check; EndLevel01128 is run in DLT mode and the previous mode restored.
			/// </summary>
			protected void Delete01128( )
			{
				Gx_mode = "DLT";
				BeforeValidate01128( ) ;
				if ( AnyError == 0 )
				{
					CheckOptimisticConcurrency01128( ) ;
				}
				if ( AnyError == 0 )
				{
					OnDeleteControls01128( ) ;
					AfterConfirm01128( ) ;
					if ( AnyError == 0 )
					{
						BeforeDelete01128( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC000130 */
							pr_default.execute(28, new Object[] {A1RepId, A2RoleId, A688RoleLngId});
							pr_default.close(28);
							dsDefault.SmartCacheProvider.SetUpdated("RoleLng");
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
				sMode128 = Gx_mode;
				Gx_mode = "DLT";
				EndLevel01128( ) ;
				Gx_mode = sMode128;
			}

			protected void OnDeleteControls01128( )
			{
				standaloneModal01128( ) ;
			}

			/// <summary>
			/// Closes the language concurrency cursor 2 unless inserting; on error, clears the
			/// context's redirect location and user-return flag.
			/// </summary>
			protected void EndLevel01128( )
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
			/// Opens cursor 29 over every language row of the repository and role and loads the
			/// first one. delete and LoadKey walk it with ScanKeyNext01128 and close it with
			/// ScanKeyEnd01128.
			/// </summary>
			public void ScanKeyStart01128( )
			{
				/* Using cursor BC000131 */
				pr_default.execute(29, new Object[] {A1RepId, A2RoleId});
				RcdFound128 = 0;
				if ( (pr_default.getStatus(29) != 101) )
				{
					RcdFound128 = 1;
					A688RoleLngId = BC000131_A688RoleLngId[0];
					A689RoleNameLng = BC000131_A689RoleNameLng[0];
					n689RoleNameLng = BC000131_n689RoleNameLng[0];
					A742RoleDscLng = BC000131_A742RoleDscLng[0];
					n742RoleDscLng = BC000131_n742RoleDscLng[0];
				}
			}

			protected void ScanKeyNext01128( )
			{
				// RcdFound128 is reset after the read so it stays 0 once the scan is exhausted.
				pr_default.readNext(29);
				RcdFound128 = 0;
				ScanKeyLoad01128( ) ;
			}

			protected void ScanKeyLoad01128( )
			{
				sMode128 = Gx_mode;
				Gx_mode = "DSP";
				if ( (pr_default.getStatus(29) != 101) )
				{
					RcdFound128 = 1;
					A688RoleLngId = BC000131_A688RoleLngId[0];
					A689RoleNameLng = BC000131_A689RoleNameLng[0];
					n689RoleNameLng = BC000131_n689RoleNameLng[0];
					A742RoleDscLng = BC000131_A742RoleDscLng[0];
					n742RoleDscLng = BC000131_n742RoleDscLng[0];
				}
				Gx_mode = sMode128;
			}

			protected void ScanKeyEnd01128( )
			{
				pr_default.close(29);
			}

			protected void AfterConfirm01128( )
			{
				/* After Confirm Rules */
			}

			protected void BeforeInsert01128( )
			{
				/* Before Insert Rules */
			}

			protected void BeforeUpdate01128( )
			{
				/* Before Update Rules */
			}

			protected void BeforeDelete01128( )
			{
				/* Before Delete Rules */
			}

			protected void BeforeComplete01128( )
			{
				/* Before Complete Rules */
			}

			protected void BeforeValidate01128( )
			{
				/* Before Validate Rules */
			}

			protected void DisableAttributes01128( )
			{
			}

			/// <summary>
			/// Property-level counterpart of ZM011. JID 13 and JID 0 copy the property value
			/// together with the header and language fields. JID -13, used after a property row is
			/// read, copies the property's key parts and its value.
			/// </summary>
			protected void ZM01135( short GX_JID )
			{
				if ( ( GX_JID == 13 ) || ( GX_JID == 0 ) )
				{
					Z697RolePropValue = A697RolePropValue;
					Z13RoleGUID = A13RoleGUID;
					Z3RoleExtId = A3RoleExtId;
					Z15RoleName = A15RoleName;
					Z740RoleDsc = A740RoleDsc;
					Z4RoleSecPolId = A4RoleSecPolId;
					Z688RoleLngId = A688RoleLngId;
					Z689RoleNameLng = A689RoleNameLng;
					Z742RoleDscLng = A742RoleDscLng;
					Z979RoleCreDate = A979RoleCreDate;
					Z980RoleCreUser = A980RoleCreUser;
					Z981RoleUpdDate = A981RoleUpdDate;
					Z982RoleUpdUser = A982RoleUpdUser;
				}
				if ( GX_JID == -13 )
				{
					Z2RoleId = A2RoleId;
					Z695RolePropId = A695RolePropId;
					Z696RolePropToken = A696RolePropToken;
					Z697RolePropValue = A697RolePropValue;
					Z1RepId = A1RepId;
				}
			}

			protected void standaloneNotModal01135( )
			{
			}

			protected void standaloneModal01135( )
			{
			}

			/// <summary>
			/// Reads one property row by repository, role, property id and token through cursor 30
			/// and makes its value the original.
			/// </summary>
			protected void Load01135( )
			{
				/* Using cursor BC000132 */
				pr_default.execute(30, new Object[] {A1RepId, A2RoleId, A695RolePropId, A696RolePropToken});
				if ( (pr_default.getStatus(30) != 101) )
				{
					RcdFound135 = 1;
					A697RolePropValue = BC000132_A697RolePropValue[0];
					n697RolePropValue = BC000132_n697RolePropValue[0];
					ZM01135( -13) ;
				}
				pr_default.close(30);
				OnLoadActions01135( ) ;
			}

			protected void OnLoadActions01135( )
			{
			}

			protected void CheckExtendedTable01135( )
			{
				Gx_BScreen = 1;
				standaloneModal01135( ) ;
				Gx_BScreen = 0;
			}

			protected void CloseExtendedTableCursors01135( )
			{
			}

			protected void enableDisable01135( )
			{
			}

			/// <summary>
			/// Existence probe for a property row by its four-part key through cursor 31; only
			/// RcdFound135 changes.
			/// </summary>
			protected void GetKey01135( )
			{
				/* Using cursor BC000133 */
				pr_default.execute(31, new Object[] {A1RepId, A2RoleId, A695RolePropId, A696RolePropToken});
				if ( (pr_default.getStatus(31) != 101) )
				{
					RcdFound135 = 1;
				}
				else
				{
					RcdFound135 = 0;
				}
				pr_default.close(31);
			}

			/// <summary>
			/// Loads a property row by its four-part key through cursor 1, with the same steps as
			/// getByPrimaryKey01128; on a miss only the value is reset to empty.
			/// </summary>
			protected void getByPrimaryKey01135( )
			{
				/* Using cursor BC00013 */
				pr_default.execute(1, new Object[] {A1RepId, A2RoleId, A695RolePropId, A696RolePropToken});
				if ( (pr_default.getStatus(1) != 101) )
				{
					ZM01135( 13) ;
					RcdFound135 = 1;
					InitializeNonKey01135( ) ;
					A695RolePropId = BC00013_A695RolePropId[0];
					A696RolePropToken = BC00013_A696RolePropToken[0];
					A697RolePropValue = BC00013_A697RolePropValue[0];
					n697RolePropValue = BC00013_n697RolePropValue[0];
					Z1RepId = A1RepId;
					Z2RoleId = A2RoleId;
					Z695RolePropId = A695RolePropId;
					Z696RolePropToken = A696RolePropToken;
					sMode135 = Gx_mode;
					Gx_mode = "DSP";
					standaloneModal01135( ) ;
					Load01135( ) ;
					if ( AnyError == 1 )
					{
						RcdFound135 = 0;
						InitializeNonKey01135( ) ;
					}
					Gx_mode = sMode135;
				}
				else
				{
					RcdFound135 = 0;
					InitializeNonKey01135( ) ;
					sMode135 = Gx_mode;
					Gx_mode = "DSP";
					standaloneModal01135( ) ;
					Gx_mode = sMode135;
				}
				if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 || StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
				{
					DisableAttributes01135( ) ;
				}
				pr_default.close(1);
			}

			/// <summary>
			/// Skipped on insert. Otherwise, cursor 0 rereads the property row, reporting status
			/// 103 as a lock and a missing row or a value different from its original as changed.
			/// </summary>
			protected void CheckOptimisticConcurrency01135( )
			{
				if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
				{
					/* Using cursor BC00012 */
					pr_default.execute(0, new Object[] {A1RepId, A2RoleId, A695RolePropId, A696RolePropToken});
					if ( (pr_default.getStatus(0) == 103) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RoleProp"}), "RecordIsLocked", 1, "");
						AnyError = 1;
					}
					else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z697RolePropValue, BC00012_A697RolePropValue[0]) != 0 ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"RoleProp"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
				}
			}

			/// <summary>
			/// Inserts one property row through cursor 32 after validation and the originals step;
			/// status 1 is a duplicate key.
			/// </summary>
			protected void Insert01135( )
			{
				BeforeValidate01135( ) ;
				if ( AnyError == 0 )
				{
					CheckExtendedTable01135( ) ;
				}
				if ( AnyError == 0 )
				{
					ZM01135( 0) ;
					CheckOptimisticConcurrency01135( ) ;
					if ( AnyError == 0 )
					{
						AfterConfirm01135( ) ;
						if ( AnyError == 0 )
						{
							BeforeInsert01135( ) ;
							if ( AnyError == 0 )
							{
								/* Using cursor BC000134 */
								pr_default.execute(32, new Object[] {A2RoleId, A695RolePropId, A696RolePropToken, n697RolePropValue, A697RolePropValue, A1RepId});
								pr_default.close(32);
								dsDefault.SmartCacheProvider.SetUpdated("RoleProp");
								if ( (pr_default.getStatus(32) == 1) )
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
						Load01135( ) ;
					}
					EndLevel01135( ) ;
				}
				CloseExtendedTableCursors01135( ) ;
			}

			/// <summary>
			/// Writes one property value through cursor 33 and reloads the row so its original
			/// matches storage when written back to the SDT.
			/// </summary>
			protected void Update01135( )
			{
				BeforeValidate01135( ) ;
				if ( AnyError == 0 )
				{
					CheckExtendedTable01135( ) ;
				}
				if ( AnyError == 0 )
				{
					CheckOptimisticConcurrency01135( ) ;
					if ( AnyError == 0 )
					{
						AfterConfirm01135( ) ;
						if ( AnyError == 0 )
						{
							BeforeUpdate01135( ) ;
							if ( AnyError == 0 )
							{
								/* Using cursor BC000135 */
								pr_default.execute(33, new Object[] {n697RolePropValue, A697RolePropValue, A1RepId, A2RoleId, A695RolePropId, A696RolePropToken});
								pr_default.close(33);
								dsDefault.SmartCacheProvider.SetUpdated("RoleProp");
								if ( (pr_default.getStatus(33) == 103) )
								{
									GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RoleProp"}), "RecordIsLocked", 1, "");
									AnyError = 1;
								}
								DeferredUpdate01135( ) ;
								if ( AnyError == 0 )
								{
									if ( AnyError == 0 )
									{
										getByPrimaryKey01135( ) ;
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
					EndLevel01135( ) ;
				}
				CloseExtendedTableCursors01135( ) ;
			}

			protected void DeferredUpdate01135( )
			{
			}

			/// <summary>
			/// Deletes one property row by its four-part key through cursor 34 after the
			/// concurrency check.
			/// </summary>
			protected void Delete01135( )
			{
				Gx_mode = "DLT";
				BeforeValidate01135( ) ;
				if ( AnyError == 0 )
				{
					CheckOptimisticConcurrency01135( ) ;
				}
				if ( AnyError == 0 )
				{
					OnDeleteControls01135( ) ;
					AfterConfirm01135( ) ;
					if ( AnyError == 0 )
					{
						BeforeDelete01135( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC000136 */
							pr_default.execute(34, new Object[] {A1RepId, A2RoleId, A695RolePropId, A696RolePropToken});
							pr_default.close(34);
							dsDefault.SmartCacheProvider.SetUpdated("RoleProp");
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
				sMode135 = Gx_mode;
				Gx_mode = "DLT";
				EndLevel01135( ) ;
				Gx_mode = sMode135;
			}

			protected void OnDeleteControls01135( )
			{
				standaloneModal01135( ) ;
			}

			/// <summary>
			/// Closes the property concurrency cursor 0 unless inserting, and clears the redirect
			/// state on error.
			/// </summary>
			protected void EndLevel01135( )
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
			/// Opens cursor 35 over every property row of the repository and role and loads the
			/// first; it stays open until ScanKeyEnd01135.
			/// </summary>
			public void ScanKeyStart01135( )
			{
				/* Using cursor BC000137 */
				pr_default.execute(35, new Object[] {A1RepId, A2RoleId});
				RcdFound135 = 0;
				if ( (pr_default.getStatus(35) != 101) )
				{
					RcdFound135 = 1;
					A695RolePropId = BC000137_A695RolePropId[0];
					A696RolePropToken = BC000137_A696RolePropToken[0];
					A697RolePropValue = BC000137_A697RolePropValue[0];
					n697RolePropValue = BC000137_n697RolePropValue[0];
				}
			}

			protected void ScanKeyNext01135( )
			{
				pr_default.readNext(35);
				RcdFound135 = 0;
				ScanKeyLoad01135( ) ;
			}

			protected void ScanKeyLoad01135( )
			{
				sMode135 = Gx_mode;
				Gx_mode = "DSP";
				if ( (pr_default.getStatus(35) != 101) )
				{
					RcdFound135 = 1;
					A695RolePropId = BC000137_A695RolePropId[0];
					A696RolePropToken = BC000137_A696RolePropToken[0];
					A697RolePropValue = BC000137_A697RolePropValue[0];
					n697RolePropValue = BC000137_n697RolePropValue[0];
				}
				Gx_mode = sMode135;
			}

			protected void ScanKeyEnd01135( )
			{
				pr_default.close(35);
			}

			protected void AfterConfirm01135( )
			{
				/* After Confirm Rules */
			}

			protected void BeforeInsert01135( )
			{
				/* Before Insert Rules */
			}

			protected void BeforeUpdate01135( )
			{
				/* Before Update Rules */
			}

			protected void BeforeDelete01135( )
			{
				/* Before Delete Rules */
			}

			protected void BeforeComplete01135( )
			{
				/* Before Complete Rules */
			}

			protected void BeforeValidate01135( )
			{
				/* Before Validate Rules */
			}

			protected void DisableAttributes01135( )
			{
			}

			protected void AddRow011( )
			{
				VarsToRow1( bcRole) ;
			}

			protected void ReadRow011( )
			{
				RowToVars1( bcRole, 1) ;
			}

			/// <summary>
			/// Wraps the current language fields in a new SDT item, adds it to the role's language
			/// collection and marks it UPD with Modified 0. A later Save then treats it as an
			/// existing row rather than a new insert.
			/// </summary>
			protected void AddRow01128( )
			{
				SdtRole_Language obj128 ;
				obj128 = new SdtRole_Language(context);
				VarsToRow128( obj128) ;
				((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Lng).Add(obj128, 0);
				obj128.gxTpr_Mode = "UPD";
				obj128.gxTpr_Modified = 0;
			}

			protected void ReadRow01128( )
			{
				// The index is raised before the item is read, so the first call after it is set
				// to 0 reads item 1.
				nGXsfl_128_idx = (short)(nGXsfl_128_idx+1);
				RowToVars128( ((SdtRole_Language)((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Lng).Item(nGXsfl_128_idx)), 1) ;
			}

			/// <summary>
			/// Property counterpart of AddRow01128: the new item is marked UPD and unmodified so a
			/// later Save treats it as an existing row.
			/// </summary>
			protected void AddRow01135( )
			{
				SdtRole_Property obj135 ;
				obj135 = new SdtRole_Property(context);
				VarsToRow135( obj135) ;
				((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Prop).Add(obj135, 0);
				obj135.gxTpr_Mode = "UPD";
				obj135.gxTpr_Modified = 0;
			}

			protected void ReadRow01135( )
			{
				nGXsfl_135_idx = (short)(nGXsfl_135_idx+1);
				RowToVars135( ((SdtRole_Property)((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Prop).Item(nGXsfl_135_idx)), 1) ;
			}

			/// <summary>
			/// Resets every non-key header field and clears its null flag, then fills the insert
			/// defaults: a fresh GUID, the server time as creation date and the logged user as
			/// creator. Each call therefore asks for a new GUID.
			/// </summary>
			protected void InitializeNonKey011( )
			{
				A982RoleUpdUser = "";
				n982RoleUpdUser = false;
				A981RoleUpdDate = (DateTime)(DateTime.MinValue);
				n981RoleUpdDate = false;
				A3RoleExtId = "";
				n3RoleExtId = false;
				A15RoleName = "";
				n15RoleName = false;
				A740RoleDsc = "";
				n740RoleDsc = false;
				A4RoleSecPolId = 0;
				n4RoleSecPolId = false;
				A13RoleGUID = new gamgenerateguid(context).executeUdp( );
				A979RoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
				n979RoleCreDate = false;
				A980RoleCreUser = new getuserguidloged(context).executeUdp( );
				n980RoleCreUser = false;
			}

			/// <summary>
			/// Also zeroes both key fields before resetting the rest.
			/// </summary>
			protected void InitAll011( )
			{
				A1RepId = 0;
				A2RoleId = 0;
				InitializeNonKey011( ) ;
			}

			/// <summary>
			/// Restores creator, creation date and GUID from the i-prefixed fields, which
			/// initialize sets to empty and to the minimum date.
			/// </summary>
			protected void StandaloneModalInsert( )
			{
				A980RoleCreUser = i980RoleCreUser;
				n980RoleCreUser = false;
				A979RoleCreDate = i979RoleCreDate;
				n979RoleCreDate = false;
				A13RoleGUID = i13RoleGUID;
			}

			protected void InitializeNonKey01128( )
			{
				A689RoleNameLng = "";
				n689RoleNameLng = false;
				A742RoleDscLng = "";
				n742RoleDscLng = false;
			}

			protected void InitAll01128( )
			{
				A688RoleLngId = "";
				InitializeNonKey01128( ) ;
			}

			protected void StandaloneModalInsert01128( )
			{
			}

			protected void InitializeNonKey01135( )
			{
				A697RolePropValue = "";
				n697RolePropValue = false;
			}

			protected void InitAll01135( )
			{
				A695RolePropId = "";
				A696RolePropToken = "";
				InitializeNonKey01135( ) ;
			}

			protected void StandaloneModalInsert01135( )
			{
			}

			/// <summary>
			/// Copies current values, originals and null flags into the SDT; each null flag becomes
			/// 1 for true and 0 for false. Only RepId and RoleId originals are sent for the keys,
			/// and no child rows are touched here.
			/// </summary>
			public void VarsToRow1( SdtRole obj1 )
			{
				obj1.gxTpr_Mode = Gx_mode;
				obj1.gxTpr_Roleupduser = A982RoleUpdUser;
				obj1.gxTpr_Roleupddate = A981RoleUpdDate;
				obj1.gxTpr_Roleextid = A3RoleExtId;
				obj1.gxTpr_Rolename = A15RoleName;
				obj1.gxTpr_Roledsc = A740RoleDsc;
				obj1.gxTpr_Rolesecpolid = A4RoleSecPolId;
				obj1.gxTpr_Roleguid = A13RoleGUID;
				obj1.gxTpr_Rolecredate = A979RoleCreDate;
				obj1.gxTpr_Rolecreuser = A980RoleCreUser;
				obj1.gxTpr_Repid = A1RepId;
				obj1.gxTpr_Roleid = A2RoleId;
				obj1.gxTpr_Repid_Z = Z1RepId;
				obj1.gxTpr_Roleid_Z = Z2RoleId;
				obj1.gxTpr_Roleguid_Z = Z13RoleGUID;
				obj1.gxTpr_Roleextid_Z = Z3RoleExtId;
				obj1.gxTpr_Rolename_Z = Z15RoleName;
				obj1.gxTpr_Roledsc_Z = Z740RoleDsc;
				obj1.gxTpr_Rolesecpolid_Z = Z4RoleSecPolId;
				obj1.gxTpr_Rolecredate_Z = Z979RoleCreDate;
				obj1.gxTpr_Rolecreuser_Z = Z980RoleCreUser;
				obj1.gxTpr_Roleupddate_Z = Z981RoleUpdDate;
				obj1.gxTpr_Roleupduser_Z = Z982RoleUpdUser;
				obj1.gxTpr_Roleextid_N = (short)(Convert.ToInt16(n3RoleExtId));
				obj1.gxTpr_Rolename_N = (short)(Convert.ToInt16(n15RoleName));
				obj1.gxTpr_Roledsc_N = (short)(Convert.ToInt16(n740RoleDsc));
				obj1.gxTpr_Rolesecpolid_N = (short)(Convert.ToInt16(n4RoleSecPolId));
				obj1.gxTpr_Rolecredate_N = (short)(Convert.ToInt16(n979RoleCreDate));
				obj1.gxTpr_Rolecreuser_N = (short)(Convert.ToInt16(n980RoleCreUser));
				obj1.gxTpr_Roleupddate_N = (short)(Convert.ToInt16(n981RoleUpdDate));
				obj1.gxTpr_Roleupduser_N = (short)(Convert.ToInt16(n982RoleUpdUser));
				obj1.gxTpr_Mode = Gx_mode;
				return  ;
			}

			/// <summary>
			/// Loads the SDT into the fields. With forceLoad 1 everything is taken. With forceLoad
			/// 0, the update and creation stamps and RoleId stay as the instance holds them, while
			/// RepId, the other values, all originals and all null flags still come from the SDT.
			/// </summary>
			public void RowToVars1( SdtRole obj1 ,
									int forceLoad )
			{
				Gx_mode = obj1.gxTpr_Mode;
				if ( forceLoad == 1 )
				{
					A982RoleUpdUser = obj1.gxTpr_Roleupduser;
					n982RoleUpdUser = false;
				}
				if ( forceLoad == 1 )
				{
					A981RoleUpdDate = obj1.gxTpr_Roleupddate;
					n981RoleUpdDate = false;
				}
				A3RoleExtId = obj1.gxTpr_Roleextid;
				n3RoleExtId = false;
				A15RoleName = obj1.gxTpr_Rolename;
				n15RoleName = false;
				A740RoleDsc = obj1.gxTpr_Roledsc;
				n740RoleDsc = false;
				A4RoleSecPolId = obj1.gxTpr_Rolesecpolid;
				n4RoleSecPolId = false;
				A13RoleGUID = obj1.gxTpr_Roleguid;
				if ( forceLoad == 1 )
				{
					A979RoleCreDate = obj1.gxTpr_Rolecredate;
					n979RoleCreDate = false;
				}
				if ( forceLoad == 1 )
				{
					A980RoleCreUser = obj1.gxTpr_Rolecreuser;
					n980RoleCreUser = false;
				}
				A1RepId = obj1.gxTpr_Repid;
				if ( forceLoad == 1 )
				{
					A2RoleId = obj1.gxTpr_Roleid;
				}
				Z1RepId = obj1.gxTpr_Repid_Z;
				Z2RoleId = obj1.gxTpr_Roleid_Z;
				Z13RoleGUID = obj1.gxTpr_Roleguid_Z;
				Z3RoleExtId = obj1.gxTpr_Roleextid_Z;
				Z15RoleName = obj1.gxTpr_Rolename_Z;
				Z740RoleDsc = obj1.gxTpr_Roledsc_Z;
				Z4RoleSecPolId = obj1.gxTpr_Rolesecpolid_Z;
				Z979RoleCreDate = obj1.gxTpr_Rolecredate_Z;
				Z980RoleCreUser = obj1.gxTpr_Rolecreuser_Z;
				Z981RoleUpdDate = obj1.gxTpr_Roleupddate_Z;
				Z982RoleUpdUser = obj1.gxTpr_Roleupduser_Z;
				// The null flags cleared above are overwritten here from the SDT's _N values, so
				// the SDT decides which columns are null.
				n3RoleExtId = (bool)(Convert.ToBoolean(obj1.gxTpr_Roleextid_N));
				n15RoleName = (bool)(Convert.ToBoolean(obj1.gxTpr_Rolename_N));
				n740RoleDsc = (bool)(Convert.ToBoolean(obj1.gxTpr_Roledsc_N));
				n4RoleSecPolId = (bool)(Convert.ToBoolean(obj1.gxTpr_Rolesecpolid_N));
				n979RoleCreDate = (bool)(Convert.ToBoolean(obj1.gxTpr_Rolecredate_N));
				n980RoleCreUser = (bool)(Convert.ToBoolean(obj1.gxTpr_Rolecreuser_N));
				n981RoleUpdDate = (bool)(Convert.ToBoolean(obj1.gxTpr_Roleupddate_N));
				n982RoleUpdUser = (bool)(Convert.ToBoolean(obj1.gxTpr_Roleupduser_N));
				Gx_mode = obj1.gxTpr_Mode;
				return  ;
			}

			/// <summary>
			/// Copies the current language fields, their originals, the null flags (true as 1) and
			/// nIsMod_128 into the item.
			/// </summary>
			public void VarsToRow128( SdtRole_Language obj128 )
			{
				obj128.gxTpr_Mode = Gx_mode;
				obj128.gxTpr_Rolenamelng = A689RoleNameLng;
				obj128.gxTpr_Roledsclng = A742RoleDscLng;
				obj128.gxTpr_Rolelngid = A688RoleLngId;
				obj128.gxTpr_Rolelngid_Z = Z688RoleLngId;
				obj128.gxTpr_Rolenamelng_Z = Z689RoleNameLng;
				obj128.gxTpr_Roledsclng_Z = Z742RoleDscLng;
				obj128.gxTpr_Rolenamelng_N = (short)(Convert.ToInt16(n689RoleNameLng));
				obj128.gxTpr_Roledsclng_N = (short)(Convert.ToInt16(n742RoleDscLng));
				obj128.gxTpr_Modified = nIsMod_128;
				return  ;
			}

			/// <summary>
			/// Loads one language item into the fields; forceLoad has no effect here, and
			/// nIsMod_128 takes the item's Modified flag, which decides whether a new row is
			/// processed at all.
			/// </summary>
			public void RowToVars128( SdtRole_Language obj128 ,
									  int forceLoad )
			{
				Gx_mode = obj128.gxTpr_Mode;
				A689RoleNameLng = obj128.gxTpr_Rolenamelng;
				n689RoleNameLng = false;
				A742RoleDscLng = obj128.gxTpr_Roledsclng;
				n742RoleDscLng = false;
				A688RoleLngId = obj128.gxTpr_Rolelngid;
				Z688RoleLngId = obj128.gxTpr_Rolelngid_Z;
				Z689RoleNameLng = obj128.gxTpr_Rolenamelng_Z;
				Z742RoleDscLng = obj128.gxTpr_Roledsclng_Z;
				n689RoleNameLng = (bool)(Convert.ToBoolean(obj128.gxTpr_Rolenamelng_N));
				n742RoleDscLng = (bool)(Convert.ToBoolean(obj128.gxTpr_Roledsclng_N));
				nIsMod_128 = obj128.gxTpr_Modified;
				return  ;
			}

			public void VarsToRow135( SdtRole_Property obj135 )
			{
				obj135.gxTpr_Mode = Gx_mode;
				obj135.gxTpr_Rolepropvalue = A697RolePropValue;
				obj135.gxTpr_Rolepropid = A695RolePropId;
				obj135.gxTpr_Roleproptoken = A696RolePropToken;
				obj135.gxTpr_Rolepropid_Z = Z695RolePropId;
				obj135.gxTpr_Roleproptoken_Z = Z696RolePropToken;
				obj135.gxTpr_Rolepropvalue_Z = Z697RolePropValue;
				obj135.gxTpr_Rolepropvalue_N = (short)(Convert.ToInt16(n697RolePropValue));
				obj135.gxTpr_Modified = nIsMod_135;
				return  ;
			}

			/// <summary>
			/// Loads one property item into the fields; as for languages, forceLoad is ignored and
			/// nIsMod_135 comes from the item's Modified flag.
			/// </summary>
			public void RowToVars135( SdtRole_Property obj135 ,
									  int forceLoad )
			{
				Gx_mode = obj135.gxTpr_Mode;
				A697RolePropValue = obj135.gxTpr_Rolepropvalue;
				n697RolePropValue = false;
				A695RolePropId = obj135.gxTpr_Rolepropid;
				A696RolePropToken = obj135.gxTpr_Roleproptoken;
				Z695RolePropId = obj135.gxTpr_Rolepropid_Z;
				Z696RolePropToken = obj135.gxTpr_Roleproptoken_Z;
				Z697RolePropValue = obj135.gxTpr_Rolepropvalue_Z;
				n697RolePropValue = (bool)(Convert.ToBoolean(obj135.gxTpr_Rolepropvalue_N));
				nIsMod_135 = obj135.gxTpr_Modified;
				return  ;
			}

			/// <summary>
			/// Loads a role by key into the bound SDT, reading obj[0] as the int repository id and
			/// obj[1] as the long role id. If the role is missing, the mode becomes INS and cursor
			/// 36 checks that the repository exists. The header SDT is still filled with defaults,
			/// the child collections are left empty, and a PrimaryKeyNotFound message is added.
			/// When the role is found, the mode is UPD, the keys become the originals, and every
			/// language and property row is appended through the scan cursors.
			/// </summary>
			public void LoadKey( Object[] obj )
			{
				BackMsgLst = context.GX_msglist;
				context.GX_msglist = LclMsgLst;
				A1RepId = (int)getParm(obj,0);
				A2RoleId = (long)getParm(obj,1);
				AnyError = 0;
				// The private list is reused across calls, so messages from earlier calls are
				// cleared first.
				context.GX_msglist.removeAllItems();
				InitializeNonKey011( ) ;
				ScanKeyStart011( ) ;
				if ( RcdFound1 == 0 )
				{
					Gx_mode = "INS";
					/* Using cursor BC000138 */
					pr_default.execute(36, new Object[] {A1RepId});
					if ( (pr_default.getStatus(36) == 101) )
					{
						GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "GAMRep", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
						AnyError = 1;
					}
					pr_default.close(36);
				}
				else
				{
					Gx_mode = "UPD";
					Z1RepId = A1RepId;
					Z2RoleId = A2RoleId;
				}
				// Makes the loaded header values, or the defaults when nothing was found, the
				// originals before they are copied into the SDT.
				ZM011( -8) ;
				/* Save original mode. */
				sMode1 = Gx_mode;
				Gx_mode = "DSP";
				OnLoadActions011( ) ;
				/* Restore original mode. */
				Gx_mode = sMode1;
				AddRow011( ) ;
				((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Lng).ClearCollection();
				// Children are reloaded only for an existing role; the collection was cleared just
				// before, so an unknown key leaves it empty.
				if ( RcdFound1 == 1 )
				{
					ScanKeyStart01128( ) ;
					// Set to 1 before the scan and raised after each AddRow01128, keeping it one
					// past the last item added.
					nGXsfl_128_idx = 1;
					while ( RcdFound128 != 0 )
					{
						Z1RepId = A1RepId;
						Z2RoleId = A2RoleId;
						Z688RoleLngId = A688RoleLngId;
						ZM01128( -12) ;
						OnLoadActions01128( ) ;
						nRcdExists_128 = 1;
						nIsMod_128 = 0;
						AddRow01128( ) ;
						nGXsfl_128_idx = (short)(nGXsfl_128_idx+1);
						ScanKeyNext01128( ) ;
					}
					ScanKeyEnd01128( ) ;
				}
				((GeneXus.Utils.GxSimpleCollection)bcRole.gxTpr_Prop).ClearCollection();
				if ( RcdFound1 == 1 )
				{
					ScanKeyStart01135( ) ;
					nGXsfl_135_idx = 1;
					while ( RcdFound135 != 0 )
					{
						Z1RepId = A1RepId;
						Z2RoleId = A2RoleId;
						Z695RolePropId = A695RolePropId;
						Z696RolePropToken = A696RolePropToken;
						ZM01135( -13) ;
						OnLoadActions01135( ) ;
						nRcdExists_135 = 1;
						nIsMod_135 = 0;
						AddRow01135( ) ;
						nGXsfl_135_idx = (short)(nGXsfl_135_idx+1);
						ScanKeyNext01135( ) ;
					}
					ScanKeyEnd01135( ) ;
				}
				ScanKeyEnd011( ) ;
				// The not-found message is added after the SDT has been filled, so the caller
				// still receives the defaults along with the error.
				if ( RcdFound1 == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
					AnyError = 1;
				}
				context.GX_msglist = BackMsgLst;
			}

			public void Load( )
			{
			}

			/// <summary>
			/// Writes the bound SDT, choosing the action from whether the key exists and from the
			/// SDT mode. Example: a row exists for RepId 5 and RoleId 42, and the SDT holds that
			/// key with originals 5 and 42 in UPD mode, so Update011 runs; the same SDT in INS mode
			/// gives DuplicatePrimaryKey. With no stored row, DLT and UPD fail while any other mode
			/// inserts. AfterTrn and VarsToRow1 always run last, so the SDT gets the final mode,
			/// values and originals even after an error.
			/// </summary>
			public void Save( )
			{
				BackMsgLst = context.GX_msglist;
				context.GX_msglist = LclMsgLst;
				AnyError = 0;
				context.GX_msglist.removeAllItems();
				IsConfirmed = 1;
				// forceLoad 0 keeps this instance's RoleId and stamps instead of the SDT's, so the
				// key probed below pairs the SDT's RepId with the RoleId this instance already
				// holds.
				RowToVars1( bcRole, 0) ;
				nKeyPressed = 1;
				GetKey011( ) ;
				if ( RcdFound1 == 1 )
				{
					if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
						AnyError = 1;
					}
					else if ( ( A1RepId != Z1RepId ) || ( A2RoleId != Z2RoleId ) )
					{
						// A key that differs from its originals on an existing row is put back to
						// the originals before the error is reported.
						A1RepId = Z1RepId;
						A2RoleId = Z2RoleId;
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
						Update011( ) ;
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
						// With no stored row, a key different from its originals is a new key: an
						// UPD is refused, and any other mode inserts it.
						if ( ( A1RepId != Z1RepId ) || ( A2RoleId != Z2RoleId ) )
						{
							if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
								Gx_mode = "INS";
								Insert011( ) ;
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
								Insert011( ) ;
							}
						}
					}
				}
				AfterTrn( ) ;
				VarsToRow1( bcRole) ;
				context.GX_msglist = BackMsgLst;
			}

			/// <summary>
			/// Inserts the SDT as a new role when its key is absent; forceLoad 1 means the SDT's
			/// own RoleId is the one probed, although AfterConfirm011 still assigns a fresh RoleId
			/// on insert. Otherwise it defers to a second component, as the comment below
			/// describes. It returns true when no error remains; in the update branch the error
			/// count and messages come from that second component.
			/// </summary>
			public bool InsertOrUpdate( )
			{
				BackMsgLst = context.GX_msglist;
				context.GX_msglist = LclMsgLst;
				AnyError = 0;
				context.GX_msglist.removeAllItems();
				IsConfirmed = 1;
				RowToVars1( bcRole, 1) ;
				GetKey011( ) ;
				if ( RcdFound1 == 0 )
				{
					Gx_mode = "INS";
					Insert011( ) ;
					AfterTrn( ) ;
					VarsToRow1( bcRole) ;
				}
				else
				{
					// An existing role is loaded into a second component, the values set on this
					// one are applied to it and that one is saved, so the concurrency check
					// compares with the stored row.
					SdtRole auxBC = new SdtRole(context);
					IGxSilentTrn auxTrn = auxBC.getTransaction();
					auxBC.Load(A1RepId, A2RoleId);
					if ( auxTrn.Errors() == 0 )
					{
						auxBC.UpdateDirties(bcRole);
						auxBC.Save();
						bcRole.Copy(auxBC);
					}
					// The private list is replaced by the other component's list, so GetMessages
					// afterwards returns that list.
					LclMsgLst = auxTrn.GetMessages();
					AnyError = (short)(auxTrn.Errors());
				}
				context.GX_msglist = BackMsgLst;
				return (AnyError==0) ;
			}

			/// <summary>
			/// Makes the same insert, update or delete decision as Save but only validates, with no
			/// header or child writes. Afterwards, the cursors that validation may leave open are
			/// closed and the context is asked to roll back under the name Role_BC. VarsToRow1 then
			/// copies the fields, including any defaults filled during validation, back into the
			/// SDT.
			/// </summary>
			public void Check( )
			{
				BackMsgLst = context.GX_msglist;
				context.GX_msglist = LclMsgLst;
				AnyError = 0;
				context.GX_msglist.removeAllItems();
				RowToVars1( bcRole, 0) ;
				nKeyPressed = 3;
				IsConfirmed = 0;
				GetKey011( ) ;
				if ( RcdFound1 == 1 )
				{
					if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
						AnyError = 1;
					}
					else if ( ( A1RepId != Z1RepId ) || ( A2RoleId != Z2RoleId ) )
					{
						// As in Save, a changed key on an existing row is restored to its
						// originals before the error is reported.
						A1RepId = Z1RepId;
						A2RoleId = Z2RoleId;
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
					if ( ( A1RepId != Z1RepId ) || ( A2RoleId != Z2RoleId ) )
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
				pr_default.close(5);
				pr_default.close(3);
				pr_default.close(1);
				pr_default.close(36);
				context.RollbackDataStores("Role_BC");
				VarsToRow1( bcRole) ;
				context.GX_msglist = BackMsgLst;
			}

			/// <summary>
			/// Reduces AnyError to 0 or 1, whatever value it holds.
			/// </summary>
			public int Errors( )
			{
				if ( AnyError == 0 )
				{
					return 0 ;
				}
				return 1 ;
			}

			public GeneXus.Application.msglist GetMessages( )
			{
				return LclMsgLst ;
			}

			/// <summary>
			/// Reads the mode from the SDT into Gx_mode, so it reflects what the last entry point
			/// wrote back.
			/// </summary>
			public String GetMode( )
			{
				Gx_mode = bcRole.gxTpr_Mode;
				return Gx_mode ;
			}

			/// <summary>
			/// Sets the mode on both this instance and the bound SDT so the next entry point starts
			/// from it.
			/// </summary>
			public void SetMode( String lMode )
			{
				Gx_mode = lMode;
				bcRole.gxTpr_Mode = Gx_mode;
				return  ;
			}

			/// <summary>
			/// Binds an SDT to this component. A different object replaces bcRole, and an empty
			/// mode on it defaults to INS. With sdtToBc 1 the instance's fields are copied into the
			/// SDT; with any other value the SDT's values are loaded into the fields. Passing the
			/// object already bound only defaults its mode.
			/// </summary>
			public void SetSDT( GxSilentTrnSdt sdt ,
								short sdtToBc )
			{
				if ( sdt != bcRole )
				{
					bcRole = (SdtRole)(sdt);
					if ( StringUtil.StrCmp(bcRole.gxTpr_Mode, "") == 0 )
					{
						bcRole.gxTpr_Mode = "INS";
					}
					if ( sdtToBc == 1 )
					{
						VarsToRow1( bcRole) ;
					}
					else
					{
						RowToVars1( bcRole, 1) ;
					}
				}
				else
				{
					if ( StringUtil.StrCmp(bcRole.gxTpr_Mode, "") == 0 )
					{
						bcRole.gxTpr_Mode = "INS";
					}
				}
			}

			/// <summary>
			/// Reloads every field from the bound SDT, including RoleId and the stamps.
			/// </summary>
			public void ReloadFromSDT( )
			{
				RowToVars1( bcRole, 1) ;
				return  ;
			}

			public SdtRole Role_BC
			{
				get {
					 return bcRole ;
				}

			}

			/// <summary>
			/// Only creates objects and initializes state; no request is handled here.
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
			/// Flushes output and closes the single-row cursors. The context's connections are
			/// closed only for an instance that built its own context.
			/// </summary>
			public void cleanup( )
			{
				flushBuffer();
				CloseOpenCursors();
				if ( IsMain )
				{
					context.CloseConnections();
				}
			}

			/// <summary>
			/// Closes the primary-key read cursors for properties, languages and the header, and
			/// the repository probe used by LoadKey.
			/// </summary>
			protected void CloseOpenCursors( )
			{
							pr_default.close(1);
							pr_default.close(3);
							pr_default.close(5);
							pr_default.close(36);
			}

			/// <summary>
			/// Allocates one-element buffers for each cursor and hands them to pr_default. The
			/// position of each group in the array is the cursor number passed to execute, from 0
			/// to 36. The empty groups at 11 to 13, 26 to 28 and 32 to 34 belong to the cursors
			/// this class uses for inserts, updates and deletes. It ends by seeding the GUID,
			/// creation date and creator originals, running the Start event and resetting
			/// Gx_BScreen.
			/// </summary>
			public override void initialize( )
			{
				scmdbuf = "";
				PreviousTooltip = "";
				PreviousCaption = "";
				Gx_mode = "";
				sMode1 = "";
				Z982RoleUpdUser = "";
				A982RoleUpdUser = "";
				Z981RoleUpdDate = (DateTime)(DateTime.MinValue);
				A981RoleUpdDate = (DateTime)(DateTime.MinValue);
				Z13RoleGUID = "";
				A13RoleGUID = "";
				Z3RoleExtId = "";
				A3RoleExtId = "";
				Z15RoleName = "";
				A15RoleName = "";
				Z740RoleDsc = "";
				A740RoleDsc = "";
				Z979RoleCreDate = (DateTime)(DateTime.MinValue);
				A979RoleCreDate = (DateTime)(DateTime.MinValue);
				Z980RoleCreUser = "";
				A980RoleCreUser = "";
				Z688RoleLngId = "";
				A688RoleLngId = "";
				Z689RoleNameLng = "";
				A689RoleNameLng = "";
				Z742RoleDscLng = "";
				A742RoleDscLng = "";
				Z695RolePropId = "";
				A695RolePropId = "";
				Z696RolePropToken = "";
				A696RolePropToken = "";
				Z697RolePropValue = "";
				A697RolePropValue = "";
				BC000110_A2RoleId = new long[1] ;
				BC000110_A982RoleUpdUser = new string[] {""} ;
				BC000110_n982RoleUpdUser = new bool[] {false} ;
				BC000110_A981RoleUpdDate = new DateTime[] {DateTime.MinValue} ;
				BC000110_n981RoleUpdDate = new bool[] {false} ;
				BC000110_A13RoleGUID = new string[] {""} ;
				BC000110_A3RoleExtId = new string[] {""} ;
				BC000110_n3RoleExtId = new bool[] {false} ;
				BC000110_A15RoleName = new string[] {""} ;
				BC000110_n15RoleName = new bool[] {false} ;
				BC000110_A740RoleDsc = new string[] {""} ;
				BC000110_n740RoleDsc = new bool[] {false} ;
				BC000110_A979RoleCreDate = new DateTime[] {DateTime.MinValue} ;
				BC000110_n979RoleCreDate = new bool[] {false} ;
				BC000110_A980RoleCreUser = new string[] {""} ;
				BC000110_n980RoleCreUser = new bool[] {false} ;
				BC000110_A1RepId = new int[1] ;
				BC000110_A4RoleSecPolId = new int[1] ;
				BC000110_n4RoleSecPolId = new bool[] {false} ;
				BC00018_A1RepId = new int[1] ;
				BC00019_A1RepId = new int[1] ;
				BC000111_A1RepId = new int[1] ;
				BC00017_n15RoleName = new bool[] {false} ;
				BC000112_A1RepId = new int[1] ;
				BC000112_A2RoleId = new long[1] ;
				BC00017_A2RoleId = new long[1] ;
				BC00017_A982RoleUpdUser = new string[] {""} ;
				BC00017_n982RoleUpdUser = new bool[] {false} ;
				BC00017_A981RoleUpdDate = new DateTime[] {DateTime.MinValue} ;
				BC00017_n981RoleUpdDate = new bool[] {false} ;
				BC00017_A13RoleGUID = new string[] {""} ;
				BC00017_A3RoleExtId = new string[] {""} ;
				BC00017_n3RoleExtId = new bool[] {false} ;
				BC00017_A15RoleName = new string[] {""} ;
				BC00017_A740RoleDsc = new string[] {""} ;
				BC00017_n740RoleDsc = new bool[] {false} ;
				BC00017_A979RoleCreDate = new DateTime[] {DateTime.MinValue} ;
				BC00017_n979RoleCreDate = new bool[] {false} ;
				BC00017_A980RoleCreUser = new string[] {""} ;
				BC00017_n980RoleCreUser = new bool[] {false} ;
				BC00017_A1RepId = new int[1] ;
				BC00017_A4RoleSecPolId = new int[1] ;
				BC00017_n4RoleSecPolId = new bool[] {false} ;
				BC00016_A2RoleId = new long[1] ;
				BC00016_A982RoleUpdUser = new string[] {""} ;
				BC00016_n982RoleUpdUser = new bool[] {false} ;
				BC00016_A981RoleUpdDate = new DateTime[] {DateTime.MinValue} ;
				BC00016_n981RoleUpdDate = new bool[] {false} ;
				BC00016_A13RoleGUID = new string[] {""} ;
				BC00016_A3RoleExtId = new string[] {""} ;
				BC00016_n3RoleExtId = new bool[] {false} ;
				BC00016_A15RoleName = new string[] {""} ;
				BC00016_n15RoleName = new bool[] {false} ;
				BC00016_A740RoleDsc = new string[] {""} ;
				BC00016_n740RoleDsc = new bool[] {false} ;
				BC00016_A979RoleCreDate = new DateTime[] {DateTime.MinValue} ;
				BC00016_n979RoleCreDate = new bool[] {false} ;
				BC00016_A980RoleCreUser = new string[] {""} ;
				BC00016_n980RoleCreUser = new bool[] {false} ;
				BC00016_A1RepId = new int[1] ;
				BC00016_A4RoleSecPolId = new int[1] ;
				BC00016_n4RoleSecPolId = new bool[] {false} ;
				BC000116_A1RepId = new int[1] ;
				BC000117_A1RepId = new int[1] ;
				BC000118_A1RepId = new int[1] ;
				BC000118_A2RoleId = new long[1] ;
				BC000118_A131AppId = new long[1] ;
				BC000118_A596AppPrmGUID = new string[] {""} ;
				BC000118_A889RoleAppPrmToken = new string[] {""} ;
				BC000119_A286UserGUID = new string[] {""} ;
				BC000119_A1RepId = new int[1] ;
				BC000119_A78UserMemRoleRoleId = new long[1] ;
				BC000120_A286UserGUID = new string[] {""} ;
				BC000120_A1RepId = new int[1] ;
				BC000121_A1RepId = new int[1] ;
				BC000121_A487AppRoleAppId = new long[1] ;
				BC000121_A488AppRoleRoleId = new long[1] ;
				BC000122_A1RepId = new int[1] ;
				BC000122_A2RoleId = new long[1] ;
				BC000122_A328AppTypeId = new long[1] ;
				BC000122_A169AppTypePrmId = new long[1] ;
				BC000123_A1RepId = new int[1] ;
				BC000123_A18RoleMemRoleParent = new long[1] ;
				BC000123_A19RoleMemRoleChild = new long[1] ;
				BC000124_A1RepId = new int[1] ;
				BC000124_A18RoleMemRoleParent = new long[1] ;
				BC000124_A19RoleMemRoleChild = new long[1] ;
				BC000125_A2RoleId = new long[1] ;
				BC000125_A982RoleUpdUser = new string[] {""} ;
				BC000125_n982RoleUpdUser = new bool[] {false} ;
				BC000125_A981RoleUpdDate = new DateTime[] {DateTime.MinValue} ;
				BC000125_n981RoleUpdDate = new bool[] {false} ;
				BC000125_A13RoleGUID = new string[] {""} ;
				BC000125_A3RoleExtId = new string[] {""} ;
				BC000125_n3RoleExtId = new bool[] {false} ;
				BC000125_A15RoleName = new string[] {""} ;
				BC000125_n15RoleName = new bool[] {false} ;
				BC000125_A740RoleDsc = new string[] {""} ;
				BC000125_n740RoleDsc = new bool[] {false} ;
				BC000125_A979RoleCreDate = new DateTime[] {DateTime.MinValue} ;
				BC000125_n979RoleCreDate = new bool[] {false} ;
				BC000125_A980RoleCreUser = new string[] {""} ;
				BC000125_n980RoleCreUser = new bool[] {false} ;
				BC000125_A1RepId = new int[1] ;
				BC000125_A4RoleSecPolId = new int[1] ;
				BC000125_n4RoleSecPolId = new bool[] {false} ;
				GXt_char1 = "";
				BC000126_A2RoleId = new long[1] ;
				BC000126_A688RoleLngId = new string[] {""} ;
				BC000126_A689RoleNameLng = new string[] {""} ;
				BC000126_n689RoleNameLng = new bool[] {false} ;
				BC000126_A742RoleDscLng = new string[] {""} ;
				BC000126_n742RoleDscLng = new bool[] {false} ;
				BC000126_A1RepId = new int[1] ;
				BC000127_A1RepId = new int[1] ;
				BC000127_A2RoleId = new long[1] ;
				BC000127_A688RoleLngId = new string[] {""} ;
				BC00015_A2RoleId = new long[1] ;
				BC00015_A688RoleLngId = new string[] {""} ;
				BC00015_A689RoleNameLng = new string[] {""} ;
				BC00015_n689RoleNameLng = new bool[] {false} ;
				BC00015_A742RoleDscLng = new string[] {""} ;
				BC00015_n742RoleDscLng = new bool[] {false} ;
				BC00015_A1RepId = new int[1] ;
				sMode128 = "";
				BC00014_A2RoleId = new long[1] ;
				BC00014_A688RoleLngId = new string[] {""} ;
				BC00014_A689RoleNameLng = new string[] {""} ;
				BC00014_n689RoleNameLng = new bool[] {false} ;
				BC00014_A742RoleDscLng = new string[] {""} ;
				BC00014_n742RoleDscLng = new bool[] {false} ;
				BC00014_A1RepId = new int[1] ;
				BC000131_A2RoleId = new long[1] ;
				BC000131_A688RoleLngId = new string[] {""} ;
				BC000131_A689RoleNameLng = new string[] {""} ;
				BC000131_n689RoleNameLng = new bool[] {false} ;
				BC000131_A742RoleDscLng = new string[] {""} ;
				BC000131_n742RoleDscLng = new bool[] {false} ;
				BC000131_A1RepId = new int[1] ;
				BC000132_A2RoleId = new long[1] ;
				BC000132_A695RolePropId = new string[] {""} ;
				BC000132_A696RolePropToken = new string[] {""} ;
				BC000132_A697RolePropValue = new string[] {""} ;
				BC000132_n697RolePropValue = new bool[] {false} ;
				BC000132_A1RepId = new int[1] ;
				BC000133_A1RepId = new int[1] ;
				BC000133_A2RoleId = new long[1] ;
				BC000133_A695RolePropId = new string[] {""} ;
				BC000133_A696RolePropToken = new string[] {""} ;
				BC00013_A2RoleId = new long[1] ;
				BC00013_A695RolePropId = new string[] {""} ;
				BC00013_A696RolePropToken = new string[] {""} ;
				BC00013_A697RolePropValue = new string[] {""} ;
				BC00013_n697RolePropValue = new bool[] {false} ;
				BC00013_A1RepId = new int[1] ;
				sMode135 = "";
				BC00012_A2RoleId = new long[1] ;
				BC00012_A695RolePropId = new string[] {""} ;
				BC00012_A696RolePropToken = new string[] {""} ;
				BC00012_A697RolePropValue = new string[] {""} ;
				BC00012_n697RolePropValue = new bool[] {false} ;
				BC00012_A1RepId = new int[1] ;
				BC000137_A2RoleId = new long[1] ;
				BC000137_A695RolePropId = new string[] {""} ;
				BC000137_A696RolePropToken = new string[] {""} ;
				BC000137_A697RolePropValue = new string[] {""} ;
				BC000137_n697RolePropValue = new bool[] {false} ;
				BC000137_A1RepId = new int[1] ;
				i980RoleCreUser = "";
				i979RoleCreDate = (DateTime)(DateTime.MinValue);
				i13RoleGUID = "";
				BackMsgLst = new GeneXus.Application.msglist();
				LclMsgLst = new GeneXus.Application.msglist();
				BC000138_A1RepId = new int[1] ;
				// Each inner array lists the result buffers of one cursor in column order; the
				// BC00017 group at position 5, for example, holds what getByPrimaryKey reads after
				// execute(5).
				pr_default = new DataStoreProvider(context, new role_bc__default(),
					new Object[][] {
						new Object[] {
						BC00012_A2RoleId, BC00012_A695RolePropId, BC00012_A696RolePropToken, BC00012_A697RolePropValue, BC00012_n697RolePropValue, BC00012_A1RepId
						}
						,new Object[] {
						BC00013_A2RoleId, BC00013_A695RolePropId, BC00013_A696RolePropToken, BC00013_A697RolePropValue, BC00013_n697RolePropValue, BC00013_A1RepId
						}
						,new Object[] {
						BC00014_A2RoleId, BC00014_A688RoleLngId, BC00014_A689RoleNameLng, BC00014_n689RoleNameLng, BC00014_A742RoleDscLng, BC00014_n742RoleDscLng, BC00014_A1RepId
						}
						,new Object[] {
						BC00015_A2RoleId, BC00015_A688RoleLngId, BC00015_A689RoleNameLng, BC00015_n689RoleNameLng, BC00015_A742RoleDscLng, BC00015_n742RoleDscLng, BC00015_A1RepId
						}
						,new Object[] {
						BC00016_A2RoleId, BC00016_A982RoleUpdUser, BC00016_n982RoleUpdUser, BC00016_A981RoleUpdDate, BC00016_n981RoleUpdDate, BC00016_A13RoleGUID, BC00016_A3RoleExtId, BC00016_n3RoleExtId, BC00016_A15RoleName, BC00016_n15RoleName,
						BC00016_A740RoleDsc, BC00016_n740RoleDsc, BC00016_A979RoleCreDate, BC00016_n979RoleCreDate, BC00016_A980RoleCreUser, BC00016_n980RoleCreUser, BC00016_A1RepId, BC00016_A4RoleSecPolId, BC00016_n4RoleSecPolId
						}
						,new Object[] {
						BC00017_A2RoleId, BC00017_A982RoleUpdUser, BC00017_n982RoleUpdUser, BC00017_A981RoleUpdDate, BC00017_n981RoleUpdDate, BC00017_A13RoleGUID, BC00017_A3RoleExtId, BC00017_n3RoleExtId, BC00017_A15RoleName, BC00017_n15RoleName,
						BC00017_A740RoleDsc, BC00017_n740RoleDsc, BC00017_A979RoleCreDate, BC00017_n979RoleCreDate, BC00017_A980RoleCreUser, BC00017_n980RoleCreUser, BC00017_A1RepId, BC00017_A4RoleSecPolId, BC00017_n4RoleSecPolId
						}
						,new Object[] {
						BC00018_A1RepId
						}
						,new Object[] {
						BC00019_A1RepId
						}
						,new Object[] {
						BC000110_A2RoleId, BC000110_A982RoleUpdUser, BC000110_n982RoleUpdUser, BC000110_A981RoleUpdDate, BC000110_n981RoleUpdDate, BC000110_A13RoleGUID, BC000110_A3RoleExtId, BC000110_n3RoleExtId, BC000110_A15RoleName, BC000110_n15RoleName,
						BC000110_A740RoleDsc, BC000110_n740RoleDsc, BC000110_A979RoleCreDate, BC000110_n979RoleCreDate, BC000110_A980RoleCreUser, BC000110_n980RoleCreUser, BC000110_A1RepId, BC000110_A4RoleSecPolId, BC000110_n4RoleSecPolId
						}
						,new Object[] {
						BC000111_A1RepId
						}
						,new Object[] {
						BC000112_A1RepId, BC000112_A2RoleId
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
						,new Object[] {
						BC000116_A1RepId
						}
						,new Object[] {
						BC000117_A1RepId
						}
						,new Object[] {
						BC000118_A1RepId, BC000118_A2RoleId, BC000118_A131AppId, BC000118_A596AppPrmGUID, BC000118_A889RoleAppPrmToken
						}
						,new Object[] {
						BC000119_A286UserGUID, BC000119_A1RepId, BC000119_A78UserMemRoleRoleId
						}
						,new Object[] {
						BC000120_A286UserGUID, BC000120_A1RepId
						}
						,new Object[] {
						BC000121_A1RepId, BC000121_A487AppRoleAppId, BC000121_A488AppRoleRoleId
						}
						,new Object[] {
						BC000122_A1RepId, BC000122_A2RoleId, BC000122_A328AppTypeId, BC000122_A169AppTypePrmId
						}
						,new Object[] {
						BC000123_A1RepId, BC000123_A18RoleMemRoleParent, BC000123_A19RoleMemRoleChild
						}
						,new Object[] {
						BC000124_A1RepId, BC000124_A18RoleMemRoleParent, BC000124_A19RoleMemRoleChild
						}
						,new Object[] {
						BC000125_A2RoleId, BC000125_A982RoleUpdUser, BC000125_n982RoleUpdUser, BC000125_A981RoleUpdDate, BC000125_n981RoleUpdDate, BC000125_A13RoleGUID, BC000125_A3RoleExtId, BC000125_n3RoleExtId, BC000125_A15RoleName, BC000125_n15RoleName,
						BC000125_A740RoleDsc, BC000125_n740RoleDsc, BC000125_A979RoleCreDate, BC000125_n979RoleCreDate, BC000125_A980RoleCreUser, BC000125_n980RoleCreUser, BC000125_A1RepId, BC000125_A4RoleSecPolId, BC000125_n4RoleSecPolId
						}
						,new Object[] {
						BC000126_A2RoleId, BC000126_A688RoleLngId, BC000126_A689RoleNameLng, BC000126_n689RoleNameLng, BC000126_A742RoleDscLng, BC000126_n742RoleDscLng, BC000126_A1RepId
						}
						,new Object[] {
						BC000127_A1RepId, BC000127_A2RoleId, BC000127_A688RoleLngId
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
						,new Object[] {
						BC000131_A2RoleId, BC000131_A688RoleLngId, BC000131_A689RoleNameLng, BC000131_n689RoleNameLng, BC000131_A742RoleDscLng, BC000131_n742RoleDscLng, BC000131_A1RepId
						}
						,new Object[] {
						BC000132_A2RoleId, BC000132_A695RolePropId, BC000132_A696RolePropToken, BC000132_A697RolePropValue, BC000132_n697RolePropValue, BC000132_A1RepId
						}
						,new Object[] {
						BC000133_A1RepId, BC000133_A2RoleId, BC000133_A695RolePropId, BC000133_A696RolePropToken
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
						,new Object[] {
						BC000137_A2RoleId, BC000137_A695RolePropId, BC000137_A696RolePropToken, BC000137_A697RolePropValue, BC000137_n697RolePropValue, BC000137_A1RepId
						}
						,new Object[] {
						BC000138_A1RepId
						}
					}
				);
				// The originals for GUID, creation date and creator are seeded with fresh
				// defaults, so each initialize calls the GUID generator and the logged-user
				// procedure once.
				Z13RoleGUID = new gamgenerateguid(context).executeUdp( );
				Z979RoleCreDate =  DateTimeUtil.ServerNow( context, "DEFAULT");
				n979RoleCreDate = false;
				Z980RoleCreUser = new getuserguidloged(context).executeUdp( );
				n980RoleCreUser = false;
				INITTRN();
				/* Execute Start event if defined. */
				/* Execute user event: Start */
				E12012 ();
				standaloneNotModal( ) ;
			}

			/// <summary>
			/// 1 once CONFIRM_010 has passed every level; Save sets it to 1 up front, while Check
			/// and insert_Check reset it to 0.
			/// </summary>
			private short IsConfirmed ;
			private short IsModified ;
			/// <summary>
			/// Error flag shared by every level: any failed step sets it to 1, later steps test it
			/// to skip work, Errors reports it, and each entry point resets it to 0.
			/// </summary>
			private short AnyError ;
			private short nKeyPressed ;
			/// <summary>
			/// 1 when the last header probe, read or scan found the row, 0 otherwise; RcdFound128
			/// and RcdFound135 do the same for language and property rows.
			/// </summary>
			private short RcdFound1 ;
			/// <summary>
			/// Modified flag of the property row being processed, taken from its SDT item; with the
			/// row mode it decides whether a new row is validated and written.
			/// </summary>
			private short nIsMod_135 ;
			private short RcdFound135 ;
			private short nIsMod_128 ;
			private short RcdFound128 ;
			private short GX_JID ;
			/// <summary>
			/// Position of the current property item, 1-based once ReadRow01135 has raised it;
			/// nGXsfl_128_idx plays the same role for languages.
			/// </summary>
			private short nGXsfl_135_idx=1 ;
			/// <summary>
			/// Must be 0 for standaloneModal to fill insert defaults; standaloneNotModal resets it.
			/// </summary>
			private short Gx_BScreen ;
			private short nGXsfl_128_idx=1 ;
			private short nRcdExists_128 ;
			private short Gxremove128 ;
			private short nRcdExists_135 ;
			private short Gxremove135 ;
			/// <summary>
			/// Set to 1 by EndLevel011 when a level ends without error, and consumed and cleared by
			/// AfterTrn.
			/// </summary>
			private int trnEnded ;
			/// <summary>
			/// Z-prefixed fields hold the originals of the A-prefixed current values: what was last
			/// read from storage or received in the SDT. The concurrency checks compare them with
			/// the stored row, and Save and Check compare the key originals with the current key.
			/// </summary>
			private int Z1RepId ;
			private int A1RepId ;
			private int Z4RoleSecPolId ;
			private int A4RoleSecPolId ;
			private long Z2RoleId ;
			private long A2RoleId ;
			private long GXt_int2 ;
			private string scmdbuf ;
			private string PreviousTooltip ;
			private string PreviousCaption ;
			/// <summary>
			/// Current action, one of INS, UPD, DLT or DSP. The row-level passes change it per row,
			/// so callers save it in sMode1, sMode128 or sMode135 and restore it.
			/// </summary>
			private string Gx_mode ;
			private string sMode1 ;
			private string Z13RoleGUID ;
			private string A13RoleGUID ;
			private string Z15RoleName ;
			private string A15RoleName ;
			private string Z740RoleDsc ;
			private string A740RoleDsc ;
			private string Z688RoleLngId ;
			private string A688RoleLngId ;
			private string Z689RoleNameLng ;
			private string A689RoleNameLng ;
			private string Z742RoleDscLng ;
			private string A742RoleDscLng ;
			private string Z695RolePropId ;
			private string A695RolePropId ;
			private string Z696RolePropToken ;
			private string A696RolePropToken ;
			private string GXt_char1 ;
			private string sMode128 ;
			private string sMode135 ;
			private string i13RoleGUID ;
			private DateTime Z981RoleUpdDate ;
			private DateTime A981RoleUpdDate ;
			private DateTime Z979RoleCreDate ;
			private DateTime A979RoleCreDate ;
			private DateTime i979RoleCreDate ;
			/// <summary>
			/// n-prefixed flags mark a column as null; they are passed to the write cursors beside
			/// each value and travel to and from the SDT as its _N fields.
			/// </summary>
			private bool n980RoleCreUser ;
			private bool n979RoleCreDate ;
			private bool n982RoleUpdUser ;
			private bool n981RoleUpdDate ;
			private bool n3RoleExtId ;
			private bool n15RoleName ;
			private bool n740RoleDsc ;
			private bool n4RoleSecPolId ;
			/// <summary>
			/// Result of the first group of header comparisons in CheckOptimisticConcurrency011,
			/// folded into the second condition.
			/// </summary>
			private bool Gx_longc ;
			private bool n689RoleNameLng ;
			private bool n742RoleDscLng ;
			private bool n697RolePropValue ;
			private string Z982RoleUpdUser ;
			private string A982RoleUpdUser ;
			private string Z3RoleExtId ;
			private string A3RoleExtId ;
			private string Z980RoleCreUser ;
			private string A980RoleCreUser ;
			private string Z697RolePropValue ;
			private string A697RolePropValue ;
			private string i980RoleCreUser ;
			/// <summary>
			/// The SDT that every entry point reads from and writes to; it is set through SetSDT.
			/// </summary>
			private SdtRole bcRole ;
			private IGxDataStore dsGAM ;
			private IGxDataStore dsDefault ;
			/// <summary>
			/// Runs each numbered cursor of this component and fills the result buffers registered
			/// in initialize.
			/// </summary>
			private IDataStoreProvider pr_default ;
			/// <summary>
			/// One-element result buffers; the prefix names the cursor and the rest the column, and
			/// index 0 holds the last row read.
			/// </summary>
			private long[] BC000110_A2RoleId ;
			private string[] BC000110_A982RoleUpdUser ;
			private bool[] BC000110_n982RoleUpdUser ;
			private DateTime[] BC000110_A981RoleUpdDate ;
			private bool[] BC000110_n981RoleUpdDate ;
			private string[] BC000110_A13RoleGUID ;
			private string[] BC000110_A3RoleExtId ;
			private bool[] BC000110_n3RoleExtId ;
			private string[] BC000110_A15RoleName ;
			private bool[] BC000110_n15RoleName ;
			private string[] BC000110_A740RoleDsc ;
			private bool[] BC000110_n740RoleDsc ;
			private DateTime[] BC000110_A979RoleCreDate ;
			private bool[] BC000110_n979RoleCreDate ;
			private string[] BC000110_A980RoleCreUser ;
			private bool[] BC000110_n980RoleCreUser ;
			private int[] BC000110_A1RepId ;
			private int[] BC000110_A4RoleSecPolId ;
			private bool[] BC000110_n4RoleSecPolId ;
			private int[] BC00018_A1RepId ;
			private int[] BC00019_A1RepId ;
			private int[] BC000111_A1RepId ;
			private bool[] BC00017_n15RoleName ;
			private int[] BC000112_A1RepId ;
			private long[] BC000112_A2RoleId ;
			private long[] BC00017_A2RoleId ;
			private string[] BC00017_A982RoleUpdUser ;
			private bool[] BC00017_n982RoleUpdUser ;
			private DateTime[] BC00017_A981RoleUpdDate ;
			private bool[] BC00017_n981RoleUpdDate ;
			private string[] BC00017_A13RoleGUID ;
			private string[] BC00017_A3RoleExtId ;
			private bool[] BC00017_n3RoleExtId ;
			private string[] BC00017_A15RoleName ;
			private string[] BC00017_A740RoleDsc ;
			private bool[] BC00017_n740RoleDsc ;
			private DateTime[] BC00017_A979RoleCreDate ;
			private bool[] BC00017_n979RoleCreDate ;
			private string[] BC00017_A980RoleCreUser ;
			private bool[] BC00017_n980RoleCreUser ;
			private int[] BC00017_A1RepId ;
			private int[] BC00017_A4RoleSecPolId ;
			private bool[] BC00017_n4RoleSecPolId ;
			private long[] BC00016_A2RoleId ;
			private string[] BC00016_A982RoleUpdUser ;
			private bool[] BC00016_n982RoleUpdUser ;
			private DateTime[] BC00016_A981RoleUpdDate ;
			private bool[] BC00016_n981RoleUpdDate ;
			private string[] BC00016_A13RoleGUID ;
			private string[] BC00016_A3RoleExtId ;
			private bool[] BC00016_n3RoleExtId ;
			private string[] BC00016_A15RoleName ;
			private bool[] BC00016_n15RoleName ;
			private string[] BC00016_A740RoleDsc ;
			private bool[] BC00016_n740RoleDsc ;
			private DateTime[] BC00016_A979RoleCreDate ;
			private bool[] BC00016_n979RoleCreDate ;
			private string[] BC00016_A980RoleCreUser ;
			private bool[] BC00016_n980RoleCreUser ;
			private int[] BC00016_A1RepId ;
			private int[] BC00016_A4RoleSecPolId ;
			private bool[] BC00016_n4RoleSecPolId ;
			private int[] BC000116_A1RepId ;
			private int[] BC000117_A1RepId ;
			private int[] BC000118_A1RepId ;
			private long[] BC000118_A2RoleId ;
			private long[] BC000118_A131AppId ;
			private string[] BC000118_A596AppPrmGUID ;
			private string[] BC000118_A889RoleAppPrmToken ;
			private string[] BC000119_A286UserGUID ;
			private int[] BC000119_A1RepId ;
			private long[] BC000119_A78UserMemRoleRoleId ;
			private string[] BC000120_A286UserGUID ;
			private int[] BC000120_A1RepId ;
			private int[] BC000121_A1RepId ;
			private long[] BC000121_A487AppRoleAppId ;
			private long[] BC000121_A488AppRoleRoleId ;
			private int[] BC000122_A1RepId ;
			private long[] BC000122_A2RoleId ;
			private long[] BC000122_A328AppTypeId ;
			private long[] BC000122_A169AppTypePrmId ;
			private int[] BC000123_A1RepId ;
			private long[] BC000123_A18RoleMemRoleParent ;
			private long[] BC000123_A19RoleMemRoleChild ;
			private int[] BC000124_A1RepId ;
			private long[] BC000124_A18RoleMemRoleParent ;
			private long[] BC000124_A19RoleMemRoleChild ;
			private long[] BC000125_A2RoleId ;
			private string[] BC000125_A982RoleUpdUser ;
			private bool[] BC000125_n982RoleUpdUser ;
			private DateTime[] BC000125_A981RoleUpdDate ;
			private bool[] BC000125_n981RoleUpdDate ;
			private string[] BC000125_A13RoleGUID ;
			private string[] BC000125_A3RoleExtId ;
			private bool[] BC000125_n3RoleExtId ;
			private string[] BC000125_A15RoleName ;
			private bool[] BC000125_n15RoleName ;
			private string[] BC000125_A740RoleDsc ;
			private bool[] BC000125_n740RoleDsc ;
			private DateTime[] BC000125_A979RoleCreDate ;
			private bool[] BC000125_n979RoleCreDate ;
			private string[] BC000125_A980RoleCreUser ;
			private bool[] BC000125_n980RoleCreUser ;
			private int[] BC000125_A1RepId ;
			private int[] BC000125_A4RoleSecPolId ;
			private bool[] BC000125_n4RoleSecPolId ;
			private long[] BC000126_A2RoleId ;
			private string[] BC000126_A688RoleLngId ;
			private string[] BC000126_A689RoleNameLng ;
			private bool[] BC000126_n689RoleNameLng ;
			private string[] BC000126_A742RoleDscLng ;
			private bool[] BC000126_n742RoleDscLng ;
			private int[] BC000126_A1RepId ;
			private int[] BC000127_A1RepId ;
			private long[] BC000127_A2RoleId ;
			private string[] BC000127_A688RoleLngId ;
			private long[] BC00015_A2RoleId ;
			private string[] BC00015_A688RoleLngId ;
			private string[] BC00015_A689RoleNameLng ;
			private bool[] BC00015_n689RoleNameLng ;
			private string[] BC00015_A742RoleDscLng ;
			private bool[] BC00015_n742RoleDscLng ;
			private int[] BC00015_A1RepId ;
			private long[] BC00014_A2RoleId ;
			private string[] BC00014_A688RoleLngId ;
			private string[] BC00014_A689RoleNameLng ;
			private bool[] BC00014_n689RoleNameLng ;
			private string[] BC00014_A742RoleDscLng ;
			private bool[] BC00014_n742RoleDscLng ;
			private int[] BC00014_A1RepId ;
			private long[] BC000131_A2RoleId ;
			private string[] BC000131_A688RoleLngId ;
			private string[] BC000131_A689RoleNameLng ;
			private bool[] BC000131_n689RoleNameLng ;
			private string[] BC000131_A742RoleDscLng ;
			private bool[] BC000131_n742RoleDscLng ;
			private int[] BC000131_A1RepId ;
			private long[] BC000132_A2RoleId ;
			private string[] BC000132_A695RolePropId ;
			private string[] BC000132_A696RolePropToken ;
			private string[] BC000132_A697RolePropValue ;
			private bool[] BC000132_n697RolePropValue ;
			private int[] BC000132_A1RepId ;
			private int[] BC000133_A1RepId ;
			private long[] BC000133_A2RoleId ;
			private string[] BC000133_A695RolePropId ;
			private string[] BC000133_A696RolePropToken ;
			private long[] BC00013_A2RoleId ;
			private string[] BC00013_A695RolePropId ;
			private string[] BC00013_A696RolePropToken ;
			private string[] BC00013_A697RolePropValue ;
			private bool[] BC00013_n697RolePropValue ;
			private int[] BC00013_A1RepId ;
			private long[] BC00012_A2RoleId ;
			private string[] BC00012_A695RolePropId ;
			private string[] BC00012_A696RolePropToken ;
			private string[] BC00012_A697RolePropValue ;
			private bool[] BC00012_n697RolePropValue ;
			private int[] BC00012_A1RepId ;
			private long[] BC000137_A2RoleId ;
			private string[] BC000137_A695RolePropId ;
			private string[] BC000137_A696RolePropToken ;
			private string[] BC000137_A697RolePropValue ;
			private bool[] BC000137_n697RolePropValue ;
			private int[] BC000137_A1RepId ;
			/// <summary>
			/// Holds the context's message list while an entry point has swapped in LclMsgLst, so
			/// the original can be restored at the end.
			/// </summary>
			private GeneXus.Application.msglist BackMsgLst ;
			/// <summary>
			/// Collects the messages of the last entry point; GetMessages returns it, and
			/// InsertOrUpdate may replace it with another component's list.
			/// </summary>
			private GeneXus.Application.msglist LclMsgLst ;
			private int[] BC000138_A1RepId ;
	}

}
