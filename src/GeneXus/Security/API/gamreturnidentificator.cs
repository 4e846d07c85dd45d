/*
 * Hands out the next number of a named counter for a repository, and stores that number back in
 * the database in the same run. The key selects the counter: "Repository" uses a single row in
 * SysPar, while "SecurityPolicy", "Role", "AppType" and "Application" each use a RepositoryNum row
 * for the given RepId. If the row is missing, the counter starts at 1 and a new row is inserted.
 * Every read and write goes through pr_default, whose fifteen cursor slots are defined, bound and
 * read by gamreturnidentificator__default. initialize must therefore run before executePrivate.
 * executePrivate ends by committing and calling cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Descripci贸n breve de gamreturnidentificator.
	/// </summary>
	public class gamreturnidentificator : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: builds its own GxContext and marks the instance as main, so
		/// cleanup closes that context's connections.
		/// </summary>
		public gamreturnidentificator( )
		{
			this.DisconnectAtCleanup = true;
			context = new GxContext();
			// Data stores must be loaded into the new context before GetDataStore can resolve
			// "GAM" and "Default" on the next lines.
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Constructor for a call made from another program: works on a clone of the caller's
		/// context. IsMain is false, so cleanup leaves the connections open for the caller.
		/// </summary>
		public gamreturnidentificator( IGxContext context )
		{
			this.DisconnectAtCleanup = true;
			this.context = context.UtlClone();
			IsMain = false;
			dsGAM = this.context.GetDataStore("GAM");
			dsDefault = this.context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry point. It stores the inputs in fields, runs the counter logic and
		/// copies AV10Id to the out parameter. Any key that matches no branch returns 0.
		/// </summary>
		public void execute( int aP0_RepId ,
		                     String aP1_GAMIdentificatorKey ,
		                     out long aP2_Id )
		{
			this.AV8RepId = aP0_RepId;
			this.AV9GAMIdentificatorKey = aP1_GAMIdentificatorKey;
			// Reset before each run, so a reused instance or an unknown key never returns a stale
			// number.
			this.AV10Id = 0 ;
			// initialize creates pr_default and the result buffers that executePrivate reads;
			// calling executePrivate without it would fail on a null provider.
			initialize();
			executePrivate();
			aP2_Id=this.AV10Id;
		}

		/// <summary>
		/// Same flow as execute, but the number is the return value, which suits use inside an
		/// expression.
		/// </summary>
		public long executeUdp( int aP0_RepId ,
		                        String aP1_GAMIdentificatorKey )
		{
			this.AV8RepId = aP0_RepId;
			this.AV9GAMIdentificatorKey = aP1_GAMIdentificatorKey;
			this.AV10Id = 0 ;
			initialize();
			executePrivate();
			aP2_Id=this.AV10Id;
			return AV10Id ;
		}

		/// <summary>
		/// Runs the procedure on a thread-pool thread through a fresh instance built with the
		/// parameterless constructor. The caller does not wait for it.
		/// </summary>
		public void executeSubmit( int aP0_RepId ,
		                           String aP1_GAMIdentificatorKey ,
		                           out long aP2_Id )
		{
			gamreturnidentificator objgamreturnidentificator;
			objgamreturnidentificator = new gamreturnidentificator();
			objgamreturnidentificator.AV8RepId = aP0_RepId;
			objgamreturnidentificator.AV9GAMIdentificatorKey = aP1_GAMIdentificatorKey;
			objgamreturnidentificator.AV10Id = 0 ;
			// The new instance has its own context, so the submit settings are copied over from
			// the caller's context before it starts.
			objgamreturnidentificator.context.SetSubmitInitialConfig(context);
			objgamreturnidentificator.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(executePrivateCatch),objgamreturnidentificator);
			// Set from this instance's AV10Id, not from the queued instance, whose result is
			// computed later on another thread.
			aP2_Id=this.AV10Id;
		}

		/// <summary>
		/// Thread-pool callback: stateInfo is the instance queued by executeSubmit. Any exception
		/// from it is written to the event log and then rethrown on that worker thread.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamreturnidentificator)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 2 U2 HF", e);
				throw;
			}
		}

		/// <summary>
		/// Picks a branch by exact, case-sensitive comparison of the key with five fixed names.
		/// Every branch has the same shape: read the counter under an update lock, add 1 and write
		/// it back, or insert 1 if no row was read. Gx_err and Gx_emsg record the outcome of the
		/// insert only.
		/// </summary>
		private void executePrivate( )
		{
			// The "Repository" counter lives in SysPar as text, keyed by the name that
			// context.GetMessage returns for "LastRepId".
			if ( StringUtil.StrCmp(AV9GAMIdentificatorKey, "Repository") == 0 )
			{
				AV14GXLvl4 = 0;
				/* Using cursor P00092 */
				pr_default.execute(0);
				// The loop goes through every SysPar row ordered by id, because the SELECT has no
				// WHERE clause. It ends when getStatus returns 101, the value this code treats as
				// no more rows.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A36SysParId = P00092_A36SysParId[0];
					A37SysParVal = P00092_A37SysParVal[0];
					// Only rows whose id equals the looked-up name are changed; every other row is
					// skipped by readNext.
					if ( StringUtil.StrCmp(A36SysParId, context.GetMessage( "LastRepId", "")) == 0 )
					{
						AV14GXLvl4 = 1;
						// The stored text is parsed as a number with "." as the decimal separator.
						// For example, SysParVal "41" gives 41, and adding 1 gives 42.
						AV10Id = (long)(NumberUtil.Val( A37SysParVal, ".") + 1);
						// Str pads 42 to a 12-character field and Trim removes the padding, so
						// "42" is written back into the 20-character SysParVal parameter.
						A37SysParVal = StringUtil.Trim( StringUtil.Str( AV10Id, 12, 0));
						/* Using cursor P00095 */
                        pr_default.execute(1, new Object[] {A37SysParVal, A36SysParId});
						pr_default.close(1);
						// Marks SysPar as changed in the smart cache, so cached reads of that
						// table are not served stale after the update.
						dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
						// Unlike the RepositoryNum branches there is no break here, so a second
						// matching row would also be incremented, and AV10Id would hold the last
						// one.
						pr_default.readNext(0);
					}
					else
					{
						pr_default.readNext(0);
					}
				}
				pr_default.close(0);
				// The flag stays 0 only when no row matched, so the counter starts at 1 with a new
				// SysPar row.
				if ( AV14GXLvl4 == 0 )
				{
					AV10Id = 1 ;
					A36SysParId = (String)(context.GetMessage( "LastRepId", ""));
					A37SysParVal = StringUtil.Trim( StringUtil.Str( AV10Id, 12, 0));
					/* Using cursor P00098 */
                    pr_default.execute(2, new Object[] {A36SysParId, A37SysParVal});
					pr_default.close(2);
					dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
					// The insert reports status 1 when it cannot write the row; Gx_err and Gx_emsg
					// then carry the "GXM_noupdate" message, while AV10Id is still 1.
					if ( (pr_default.getStatus(2) == 1) )
					{
						context.Gx_err = 1;
						Gx_emsg = context.GetMessage( "GXM_noupdate", "") ;
					}
					else
					{
						context.Gx_err = 0;
						Gx_emsg = "" ;
					}
				}
			}
			else
			{
				// RepositoryNum counter for security policies. The cursor filters on the caller's
				// RepId and the fixed RepNumId 'SecurityPolicy'.
				if ( StringUtil.StrCmp(AV9GAMIdentificatorKey, "SecurityPolicy") == 0 )
				{
					AV15GXLvl17 = 0;
					/* Using cursor P000911 */
					pr_default.execute(3, new Object[] {AV8RepId});
					while ( (pr_default.getStatus(3) != 101) )
					{
						// The four columns arrive through the P000911 buffers that getResults
						// fills for cursor 3.
						A363RepNumId = P000911_A363RepNumId[0];
						A1RepId = P000911_A1RepId[0];
						A364RepNumLast = P000911_A364RepNumLast[0];
						A365RepNumDate = P000911_A365RepNumDate[0];
						AV15GXLvl17 = 1;
						// For example, if RepNumLast is 7, the returned id is 8, and 8 is written
						// back as the new last value.
						AV10Id = A364RepNumLast + 1;
						// The row also records when the number was last handed out, using the
						// server's current time.
						A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
						A364RepNumLast = AV10Id;
						/* Using cursor P000914 */
						pr_default.execute(4, new Object[] {A364RepNumLast, A365RepNumDate, A1RepId, A363RepNumId});
						pr_default.close(4);
						dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum") ;
						// Only the first row read is used; the break stops the loop after one
						// update.
						break;
					}
					pr_default.close(3);
					// No row exists yet for this repository, so one is inserted with RepNumLast 1,
					// and 1 is returned.
					if ( AV15GXLvl17 == 0 )
					{
						AV10Id = 1 ;
						A1RepId = AV8RepId;
						A363RepNumId = "SecurityPolicy";
						A364RepNumLast = AV10Id;
						A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
						/* Using cursor P000918 */
						pr_default.execute(5, new Object[] {A1RepId, A363RepNumId, A364RepNumLast, A365RepNumDate});
						pr_default.close(5);
						dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum") ;
						// Same status check as in the SysPar insert: status 1 sets the error code
						// and message.
						if ( (pr_default.getStatus(5) == 1) )
						{
							context.Gx_err = 1;
							Gx_emsg = context.GetMessage( "GXM_noupdate", "") ;
						}
						else
						{
							context.Gx_err = 0;
							Gx_emsg = "" ;
						}
					}
				}
				else
				{
					// Same read, increment and insert pattern as SecurityPolicy, using cursors 6
					// to 8 and RepNumId 'Role'.
					if ( StringUtil.StrCmp(AV9GAMIdentificatorKey, "Role") == 0 )
					{
						AV16GXLvl34 = 0;
						/* Using cursor P000921 */
						pr_default.execute(6, new Object[] {AV8RepId});
						while ( (pr_default.getStatus(6) != 101) )
						{
							A363RepNumId = P000921_A363RepNumId[0];
							A1RepId = P000921_A1RepId[0];
							A364RepNumLast = P000921_A364RepNumLast[0];
							A365RepNumDate = P000921_A365RepNumDate[0];
							AV16GXLvl34 = 1;
							AV10Id = A364RepNumLast + 1;
							A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
							A364RepNumLast = AV10Id;
							/* Using cursor P000924 */
							pr_default.execute(7, new Object[] {A364RepNumLast, A365RepNumDate, A1RepId, A363RepNumId});
							pr_default.close(7);
							dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum") ;
							break;
						}
						pr_default.close(6);
						if ( AV16GXLvl34 == 0 )
						{
							AV10Id = 1 ;
							A1RepId = AV8RepId;
							A363RepNumId = "Role";
							A364RepNumLast = AV10Id;
							A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
							/* Using cursor P000928 */
							pr_default.execute(8, new Object[] {A1RepId, A363RepNumId, A364RepNumLast, A365RepNumDate});
							pr_default.close(8);
							dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum") ;
							if ( (pr_default.getStatus(8) == 1) )
							{
								context.Gx_err = 1;
								Gx_emsg = context.GetMessage( "GXM_noupdate", "") ;
							}
							else
							{
								context.Gx_err = 0;
								Gx_emsg = "" ;
							}
						}
					}
					else
					{
						// Same pattern using cursors 9 to 11 and RepNumId 'AppType'.
						if ( StringUtil.StrCmp(AV9GAMIdentificatorKey, "AppType") == 0 )
						{
							AV17GXLvl51 = 0;
							/* Using cursor P0009211 */
							pr_default.execute(9, new Object[] {AV8RepId});
							while ( (pr_default.getStatus(9) != 101) )
							{
								A363RepNumId = P0009211_A363RepNumId[0];
								A1RepId = P0009211_A1RepId[0];
								A364RepNumLast = P0009211_A364RepNumLast[0];
								A365RepNumDate = P0009211_A365RepNumDate[0];
								AV17GXLvl51 = 1;
								AV10Id = A364RepNumLast + 1;
								A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
								A364RepNumLast = AV10Id;
								/* Using cursor P0009214 */
								pr_default.execute(10, new Object[] {A364RepNumLast, A365RepNumDate, A1RepId, A363RepNumId});
								pr_default.close(10);
								dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum") ;
								break;
							}
							pr_default.close(9);
							if ( AV17GXLvl51 == 0 )
							{
								AV10Id = 1 ;
								A1RepId = AV8RepId;
								A363RepNumId = "AppType";
								A364RepNumLast = AV10Id;
								A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
								/* Using cursor P0009218 */
								pr_default.execute(11, new Object[] {A1RepId, A363RepNumId, A364RepNumLast, A365RepNumDate});
								pr_default.close(11);
								dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum") ;
								if ( (pr_default.getStatus(11) == 1) )
								{
									context.Gx_err = 1;
									Gx_emsg = context.GetMessage( "GXM_noupdate", "") ;
								}
								else
								{
									context.Gx_err = 0;
									Gx_emsg = "" ;
								}
							}
						}
						else
						{
							// Same pattern using cursors 12 to 14 and RepNumId 'Application'.
							if ( StringUtil.StrCmp(AV9GAMIdentificatorKey, "Application") == 0 )
							{
								AV18GXLvl68 = 0;
								/* Using cursor P0009221 */
								pr_default.execute(12, new Object[] {AV8RepId});
								while ( (pr_default.getStatus(12) != 101) )
								{
									A363RepNumId = P0009221_A363RepNumId[0];
									A1RepId = P0009221_A1RepId[0];
									A364RepNumLast = P0009221_A364RepNumLast[0];
									A365RepNumDate = P0009221_A365RepNumDate[0];
									AV18GXLvl68 = 1;
									AV10Id = A364RepNumLast + 1;
									A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
									A364RepNumLast = AV10Id;
									/* Using cursor P0009224 */
									pr_default.execute(13, new Object[] {A364RepNumLast, A365RepNumDate, A1RepId, A363RepNumId});
									pr_default.close(13);
									dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum") ;
									break;
								}
								pr_default.close(12);
								if ( AV18GXLvl68 == 0 )
								{
									AV10Id = 1 ;
									A1RepId = AV8RepId;
									A363RepNumId = "Application";
									A364RepNumLast = AV10Id;
									A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
									/* Using cursor P0009228 */
									pr_default.execute(14, new Object[] {A1RepId, A363RepNumId, A364RepNumLast, A365RepNumDate});
									pr_default.close(14);
									dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum") ;
									if ( (pr_default.getStatus(14) == 1) )
									{
										context.Gx_err = 1;
										Gx_emsg = context.GetMessage( "GXM_noupdate", "") ;
									}
									else
									{
										context.Gx_err = 0;
										Gx_emsg = "" ;
									}
								}
							}
						}
					}
				}
			}
			// One commit covers the update or insert of whichever branch ran. Under SQL Server,
			// the UPDLOCK taken by the SELECT makes a concurrent caller wait on the same row until
			// this point.
			context.CommitDataStores("GAMReturnIdentificator");
			cleanup();
		}

		/// <summary>
		/// Runs at the end of every executePrivate call. Connections are closed only when this
		/// instance created its own context.
		/// </summary>
		public void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Allocates the one-element arrays that act as row buffers and binds them to pr_default.
		/// It runs again on every call, so the provider is rebuilt each time.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P00092_A36SysParId = new String[] {""} ;
			P00092_A37SysParVal = new String[] {""} ;
			A36SysParId = "";
			A37SysParVal = "";
			Gx_emsg = "";
			P000911_A363RepNumId = new String[] {""} ;
			P000911_A1RepId = new int[1] ;
			P000911_A364RepNumLast = new long[1] ;
			P000911_A365RepNumDate = new DateTime[] {DateTime.MinValue} ;
			A363RepNumId = "";
			A365RepNumDate = DateTime.MinValue;
			P000921_A363RepNumId = new String[] {""} ;
			P000921_A1RepId = new int[1] ;
			P000921_A364RepNumLast = new long[1] ;
			P000921_A365RepNumDate = new DateTime[] {DateTime.MinValue} ;
			P0009211_A363RepNumId = new String[] {""} ;
			P0009211_A1RepId = new int[1] ;
			P0009211_A364RepNumLast = new long[1] ;
			P0009211_A365RepNumDate = new DateTime[] {DateTime.MinValue} ;
			P0009221_A363RepNumId = new String[] {""} ;
			P0009221_A1RepId = new int[1] ;
			P0009221_A364RepNumLast = new long[1] ;
			P0009221_A365RepNumDate = new DateTime[] {DateTime.MinValue} ;
			// The outer array is indexed by cursor number. Slots 0, 3, 6, 9 and 12 are the SELECTs
			// and get buffers; the UPDATE and INSERT slots stay empty. This order must match def,
			// getCursors and the cases in getResults and setParameters.
			pr_default = new DataStoreProvider(context, new gamreturnidentificator__default(),
				new Object[][] {
					new Object[] {
						P00092_A36SysParId, P00092_A37SysParVal
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
						P000911_A363RepNumId, P000911_A1RepId, P000911_A364RepNumLast, P000911_A365RepNumDate
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
						P000921_A363RepNumId, P000921_A1RepId, P000921_A364RepNumLast, P000921_A365RepNumDate
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
						P0009211_A363RepNumId, P0009211_A1RepId, P0009211_A364RepNumLast, P0009211_A365RepNumDate
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
						P0009221_A363RepNumId, P0009221_A1RepId, P0009221_A364RepNumLast, P0009221_A365RepNumDate
					}
					, new Object[] {
					}
					, new Object[] {
					}
				}
			);
			// Clears any error code left in the context before a run starts.
			context.Gx_err = 0;
		}

		public override String ToString( )
		{
			return "" ;
		}

		/// <summary>
		/// One flag per branch: it is 0 until a counter row has been read, and it decides whether
		/// the insert path runs.
		/// </summary>
		private short AV14GXLvl4 ;
		private short AV15GXLvl17 ;
		private short AV16GXLvl34 ;
		private short AV17GXLvl51 ;
		private short AV18GXLvl68 ;
		private int AV8RepId ;
		private int GX_INS6 ;
		private int A1RepId ;
		private int GX_INS76 ;
		/// <summary>
		/// The number the caller receives; it is 0 unless a branch matched the key.
		/// </summary>
		private long AV10Id ;
		private long A364RepNumLast ;
		private String AV9GAMIdentificatorKey ;
		private String Gx_emsg ;
		private DateTime A365RepNumDate ;
		private String scmdbuf ;
		private String A36SysParId ;
		private String A37SysParVal ;
		private String A363RepNumId ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Executes cursors by their index in the gamreturnidentificator__default definitions.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Single-slot arrays filled by getResults on each fetch and copied into the A-prefixed
		/// fields inside the loops.
		/// </summary>
		private String[] P00092_A36SysParId ;
		private String[] P00092_A37SysParVal ;
		private String[] P000911_A363RepNumId ;
		private int[] P000911_A1RepId ;
		private long[] P000911_A364RepNumLast ;
		private DateTime[] P000911_A365RepNumDate ;
		private String[] P000921_A363RepNumId ;
		private int[] P000921_A1RepId ;
		private long[] P000921_A364RepNumLast ;
		private DateTime[] P000921_A365RepNumDate ;
		private String[] P0009211_A363RepNumId ;
		private int[] P0009211_A1RepId ;
		private long[] P0009211_A364RepNumLast ;
		private DateTime[] P0009211_A365RepNumDate ;
		private String[] P0009221_A363RepNumId ;
		private int[] P0009221_A1RepId ;
		private long[] P0009221_A364RepNumLast ;
		private DateTime[] P0009221_A365RepNumDate ;
		private long aP2_Id ;
	}

	public partial class gamreturnidentificator__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Wraps each definition in a cursor object of matching kind, giving five groups of one
		/// SELECT, one UPDATE and one INSERT. An index here equals the number passed to
		/// pr_default.execute.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new UpdateCursor(def[1])
				,new UpdateCursor(def[2])
				,new ForEachCursor(def[3])
				,new UpdateCursor(def[4])
				,new UpdateCursor(def[5])
				,new ForEachCursor(def[6])
				,new UpdateCursor(def[7])
				,new UpdateCursor(def[8])
				,new ForEachCursor(def[9])
				,new UpdateCursor(def[10])
				,new UpdateCursor(def[11])
				,new ForEachCursor(def[12])
				,new UpdateCursor(def[13])
				,new UpdateCursor(def[14])
			 };
		}

		/// <summary>
		/// Static, so the definitions are built on the first getCursors call and shared by all
		/// later instances.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// Each parameter list gives the name, type, length and decimals of each "?" in the
				// SQL text, in order. The UPDATE lists start with the new values, and the INSERT
				// lists follow the column order.
				Object[] prmP00095;
				prmP00095 = new Object[] {
				new ParDef("@SysParVal",GXType.Char,20,0) ,
				new ParDef("@SysParId",GXType.Char,40,0)
				} ;
				Object[] prmP00098;
				prmP00098 = new Object[] {
				new ParDef("@SysParId",GXType.Char,40,0) ,
				new ParDef("@SysParVal",GXType.Char,20,0)
				} ;
				Object[] prmP000914;
				prmP000914 = new Object[] {
				new ParDef("@RepNumLast",GXType.Int64,12,0) ,
				new ParDef("@RepNumDate",GXType.DateTime,10,5) ,
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@RepNumId",GXType.Char,10,0)
				} ;
				Object[] prmP000918;
				prmP000918 = new Object[] {
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@RepNumId",GXType.Char,10,0) ,
				new ParDef("@RepNumLast",GXType.Int64,12,0) ,
				new ParDef("@RepNumDate",GXType.DateTime,10,5)
				} ;
				Object[] prmP000924;
				prmP000924 = new Object[] {
				new ParDef("@RepNumLast",GXType.Int64,12,0) ,
				new ParDef("@RepNumDate",GXType.DateTime,10,5) ,
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@RepNumId",GXType.Char,10,0)
				} ;
				Object[] prmP000928;
				prmP000928 = new Object[] {
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@RepNumId",GXType.Char,10,0) ,
				new ParDef("@RepNumLast",GXType.Int64,12,0) ,
				new ParDef("@RepNumDate",GXType.DateTime,10,5)
				} ;
				Object[] prmP0009214;
				prmP0009214 = new Object[] {
				new ParDef("@RepNumLast",GXType.Int64,12,0) ,
				new ParDef("@RepNumDate",GXType.DateTime,10,5) ,
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@RepNumId",GXType.Char,10,0)
				} ;
				Object[] prmP0009218;
				prmP0009218 = new Object[] {
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@RepNumId",GXType.Char,10,0) ,
				new ParDef("@RepNumLast",GXType.Int64,12,0) ,
				new ParDef("@RepNumDate",GXType.DateTime,10,5)
				} ;
				Object[] prmP0009224;
				prmP0009224 = new Object[] {
				new ParDef("@RepNumLast",GXType.Int64,12,0) ,
				new ParDef("@RepNumDate",GXType.DateTime,10,5) ,
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@RepNumId",GXType.Char,10,0)
				} ;
				Object[] prmP0009228;
				prmP0009228 = new Object[] {
				new ParDef("@RepId",GXType.Int32,9,0) ,
				new ParDef("@RepNumId",GXType.Char,10,0) ,
				new ParDef("@RepNumLast",GXType.Int64,12,0) ,
				new ParDef("@RepNumDate",GXType.DateTime,10,5)
				} ;
				 // The SELECTs use WITH (UPDLOCK) so the rows read stay locked for update until
				 // commit. The UPDATEs and INSERTs use SET NOCOUNT ON to suppress row-count
				 // messages.
				 def = new CursorDef[] {
						new ForEachCursorDef("P00092", "SELECT [SysParId], [SysParVal] FROM [SysPar] WITH (UPDLOCK) ORDER BY [SysParId] ",true, GxErrorMask.GX_NOMASK, false, this,0,0,true,false )
						,new UpdateCursorDef("P00095", "SET NOCOUNT ON;UPDATE [SysPar] SET [SysParVal]=? WHERE [SysParId] = ?", GxErrorMask.GX_NOMASK,prmP00095)
						,new UpdateCursorDef("P00098", "SET NOCOUNT ON;INSERT INTO [SysPar]([SysParId], [SysParVal]) VALUES(?, ?)", GxErrorMask.GX_NOMASK,prmP00098)
						,new ForEachCursorDef("P000911", "SELECT [RepNumId], [RepId], [RepNumLast], [RepNumDate] FROM [RepositoryNum] WITH (UPDLOCK) WHERE [RepId] = ? and [RepNumId] = 'SecurityPolicy' ORDER BY [RepId], [RepNumId] ",true, GxErrorMask.GX_NOMASK, false, this,0,0,true,false )
						,new UpdateCursorDef("P000914", "SET NOCOUNT ON;UPDATE [RepositoryNum] SET [RepNumLast]=?, [RepNumDate]=?  WHERE [RepId] = ? AND [RepNumId] = ?", GxErrorMask.GX_NOMASK,prmP000914)
						,new UpdateCursorDef("P000918", "SET NOCOUNT ON;INSERT INTO [RepositoryNum]([RepId], [RepNumId], [RepNumLast], [RepNumDate]) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP000918)
						,new ForEachCursorDef("P000921", "SELECT [RepNumId], [RepId], [RepNumLast], [RepNumDate] FROM [RepositoryNum] WITH (UPDLOCK) WHERE [RepId] = ? and [RepNumId] = 'Role' ORDER BY [RepId], [RepNumId] ",true, GxErrorMask.GX_NOMASK, false, this,0,0,true,false )
						,new UpdateCursorDef("P000924", "SET NOCOUNT ON;UPDATE [RepositoryNum] SET [RepNumLast]=?, [RepNumDate]=?  WHERE [RepId] = ? AND [RepNumId] = ?", GxErrorMask.GX_NOMASK,prmP000924)
						,new UpdateCursorDef("P000928", "SET NOCOUNT ON;INSERT INTO [RepositoryNum]([RepId], [RepNumId], [RepNumLast], [RepNumDate]) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP000928)
						,new ForEachCursorDef("P0009211", "SELECT [RepNumId], [RepId], [RepNumLast], [RepNumDate] FROM [RepositoryNum] WITH (UPDLOCK) WHERE [RepId] = ? and [RepNumId] = 'AppType' ORDER BY [RepId], [RepNumId] ",true, GxErrorMask.GX_NOMASK, false, this,0,0,true,false )
						,new UpdateCursorDef("P0009214", "SET NOCOUNT ON;UPDATE [RepositoryNum] SET [RepNumLast]=?, [RepNumDate]=?  WHERE [RepId] = ? AND [RepNumId] = ?", GxErrorMask.GX_NOMASK,prmP0009214)
						,new UpdateCursorDef("P0009218", "SET NOCOUNT ON;INSERT INTO [RepositoryNum]([RepId], [RepNumId], [RepNumLast], [RepNumDate]) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP0009218)
						,new ForEachCursorDef("P0009221", "SELECT [RepNumId], [RepId], [RepNumLast], [RepNumDate] FROM [RepositoryNum] WITH (UPDLOCK) WHERE [RepId] = ? and [RepNumId] = 'Application' ORDER BY [RepId], [RepNumId] ",true, GxErrorMask.GX_NOMASK, false, this,0,0,true,false )
						,new UpdateCursorDef("P0009224", "SET NOCOUNT ON;UPDATE [RepositoryNum] SET [RepNumLast]=?, [RepNumDate]=?  WHERE [RepId] = ? AND [RepNumId] = ?", GxErrorMask.GX_NOMASK,prmP0009224)
						,new UpdateCursorDef("P0009228", "SET NOCOUNT ON;INSERT INTO [RepositoryNum]([RepId], [RepNumId], [RepNumLast], [RepNumDate]) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP0009228)
				   };
			}
		}

		/// <summary>
		/// Copies the current row of a SELECT cursor into the buffers registered for it in
		/// initialize. Column positions start at 1 and follow the SELECT list order.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
						// SysParId is read as up to 40 characters and SysParVal as up to 20,
						// matching the parameter sizes used for the SysPar UPDATE and INSERT.
						case 0 :
							((String[])buf[0])[0] = rslt.getString(1, 40);
							((String[])buf[1])[0] = rslt.getString(2, 20);
							return;
						// Cases 3, 6, 9 and 12 read the same RepositoryNum columns; only the
						// RepNumId fixed in each query's WHERE differs.
						case 3 :
							((String[])buf[0])[0] = rslt.getString(1, 10);
							((int[])buf[1])[0] = rslt.getInt(2);
							((long[])buf[2])[0] = rslt.getLong(3);
							((DateTime[])buf[3])[0] = rslt.getGXDateTime(4);
							return;
						case 6 :
							((String[])buf[0])[0] = rslt.getString(1, 10);
							((int[])buf[1])[0] = rslt.getInt(2);
							((long[])buf[2])[0] = rslt.getLong(3);
							((DateTime[])buf[3])[0] = rslt.getGXDateTime(4);
							return;
						case 9 :
							((String[])buf[0])[0] = rslt.getString(1, 10);
							((int[])buf[1])[0] = rslt.getInt(2);
							((long[])buf[2])[0] = rslt.getLong(3);
							((DateTime[])buf[3])[0] = rslt.getGXDateTime(4);
							return;
						case 12 :
							((String[])buf[0])[0] = rslt.getString(1, 10);
							((int[])buf[1])[0] = rslt.getInt(2);
							((long[])buf[2])[0] = rslt.getLong(3);
							((DateTime[])buf[3])[0] = rslt.getGXDateTime(4);
							return;
			}
		}

		/// <summary>
		/// Binds the Object[] passed to pr_default.execute onto the statement's "?" markers by
		/// position. Each case's casts must match the order of values built in executePrivate for
		/// that cursor.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
						// UPDATE of SysPar: the new value comes first and the row id second,
						// matching "SET [SysParVal]=? WHERE [SysParId] = ?".
						case 1 :
							stmt.setString(1, (String)parms[0], 20);
							stmt.setString(2, (String)parms[1], 40);
							return;
						// INSERT into SysPar: the id comes first, then the value, following the
						// column list.
						case 2 :
							stmt.setString(1, (String)parms[0], 40);
							stmt.setString(2, (String)parms[1], 20);
							return;
						// The SELECT cursors 3, 6, 9 and 12 take the caller's RepId as their only
						// parameter.
						case 3 :
							stmt.setInt(1, (int)parms[0]);
							return;
						// The UPDATEs of cursors 4, 7, 10 and 13 bind RepNumLast and RepNumDate
						// first, then the RepId and RepNumId key. The false argument to
						// setGXDateTime is passed the same way for both UPDATEs and INSERTs.
						case 4 :
							stmt.setLong(1, (long)parms[0]);
							stmt.setGXDateTime(2, (DateTime)parms[1], false);
							stmt.setInt(3, (int)parms[2]);
							stmt.setString(4, (String)parms[3], 10);
							return;
						// The INSERTs of cursors 5, 8, 11 and 14 bind RepId, RepNumId, RepNumLast
						// and RepNumDate in the column order of the statement.
						case 5 :
							stmt.setInt(1, (int)parms[0]);
							stmt.setString(2, (String)parms[1], 10);
							stmt.setLong(3, (long)parms[2]);
							stmt.setGXDateTime(4, (DateTime)parms[3], false);
							return;
						case 6 :
							stmt.setInt(1, (int)parms[0]);
							return;
						case 7 :
							stmt.setLong(1, (long)parms[0]);
							stmt.setGXDateTime(2, (DateTime)parms[1], false);
							stmt.setInt(3, (int)parms[2]);
							stmt.setString(4, (String)parms[3], 10);
							return;
						case 8 :
							stmt.setInt(1, (int)parms[0]);
							stmt.setString(2, (String)parms[1], 10);
							stmt.setLong(3, (long)parms[2]);
							stmt.setGXDateTime(4, (DateTime)parms[3], false);
							return;
						case 9 :
							stmt.setInt(1, (int)parms[0]);
							return;
						case 10 :
							stmt.setLong(1, (long)parms[0]);
							stmt.setGXDateTime(2, (DateTime)parms[1], false);
							stmt.setInt(3, (int)parms[2]);
							stmt.setString(4, (String)parms[3], 10);
							return;
						case 11 :
							stmt.setInt(1, (int)parms[0]);
							stmt.setString(2, (String)parms[1], 10);
							stmt.setLong(3, (long)parms[2]);
							stmt.setGXDateTime(4, (DateTime)parms[3], false);
							return;
						case 12 :
							stmt.setInt(1, (int)parms[0]);
							return;
						case 13 :
							stmt.setLong(1, (long)parms[0]);
							stmt.setGXDateTime(2, (DateTime)parms[1], false);
							stmt.setInt(3, (int)parms[2]);
							stmt.setString(4, (String)parms[3], 10);
							return;
						case 14 :
							stmt.setInt(1, (int)parms[0]);
							stmt.setString(2, (String)parms[1], 10);
							stmt.setLong(3, (long)parms[2]);
							stmt.setGXDateTime(4, (DateTime)parms[3], false);
							return;
			}
		}

	}

}
