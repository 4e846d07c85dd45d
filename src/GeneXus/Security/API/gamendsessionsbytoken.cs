/*
 * Ends one session, found by repository id and token, by writing an end date and the given status
 * into gam.Session. It can then do the same for a parent session and for the sessions whose
 * external token points at the parent or at this session. gamendsessionsbytoken holds the inputs
 * in fields, runs them through executePrivate, and finishes in cleanup, which commits and releases
 * connections. The __default helper supplies the SQL cursors, addressed by index, that
 * executePrivate runs through pr_default. execute runs on the caller's context, while
 * executeSubmit copies the inputs into a new instance with its own context and runs it through
 * Submit. Rows with status F or R are left unchanged by every update.
 */
using GeneXus;
using GeneXus.Utils;
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using System.Xml.Serialization;
using GeneXus.Metadata;
using GeneXus.Application;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Inputs live in the AV fields set by execute or executeSubmit, and the cursor result buffers
	/// are created in initialize, which must run before executePrivate.
	/// </summary>
	public class gamendsessionsbytoken : GXProcedure
	{
		/// <summary>
		/// Used for standalone runs and by executeSubmit; it builds and owns a new context, so
		/// IsMain is true and cleanup closes its connections.
		/// </summary>
		public gamendsessionsbytoken( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Runs inside a caller's context; IsMain is false, so cleanup commits but leaves the
		/// shared connections open.
		/// </summary>
		public gamendsessionsbytoken( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Synchronous entry point. aP5_SesSts is written into every matched row, and the value "E"
		/// selects the update paths that split by SesType.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 int aP1_SessionRepId ,
							 string aP2_Token ,
							 string aP3_ParentTokenPar ,
							 string aP4_UserGUID ,
							 string aP5_SesSts ,
							 DateTime aP6_Now ,
							 bool aP7_EndSessionRelated )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV12SessionRepId = aP1_SessionRepId;
			this.AV14Token = aP2_Token;
			this.AV16ParentTokenPar = aP3_ParentTokenPar;
			this.AV15UserGUID = aP4_UserGUID;
			this.AV13SesSts = aP5_SesSts;
			this.AV9Now = aP6_Now;
			this.AV17EndSessionRelated = aP7_EndSessionRelated;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Asynchronous entry point: a fresh instance gets its own context, copies the caller's
		/// submit configuration and is run by Submit through executePrivateCatch, so this
		/// instance's fields are not used for the run.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   int aP1_SessionRepId ,
								   string aP2_Token ,
								   string aP3_ParentTokenPar ,
								   string aP4_UserGUID ,
								   string aP5_SesSts ,
								   DateTime aP6_Now ,
								   bool aP7_EndSessionRelated )
		{
			gamendsessionsbytoken objgamendsessionsbytoken;
			objgamendsessionsbytoken = new gamendsessionsbytoken();
			objgamendsessionsbytoken.AV8CacheRepository = aP0_CacheRepository;
			objgamendsessionsbytoken.AV12SessionRepId = aP1_SessionRepId;
			objgamendsessionsbytoken.AV14Token = aP2_Token;
			objgamendsessionsbytoken.AV16ParentTokenPar = aP3_ParentTokenPar;
			objgamendsessionsbytoken.AV15UserGUID = aP4_UserGUID;
			objgamendsessionsbytoken.AV13SesSts = aP5_SesSts;
			objgamendsessionsbytoken.AV9Now = aP6_Now;
			objgamendsessionsbytoken.AV17EndSessionRelated = aP7_EndSessionRelated;
			objgamendsessionsbytoken.context.SetSubmitInitialConfig(context);
			objgamendsessionsbytoken.initialize();
			Submit( executePrivateCatch,objgamendsessionsbytoken);
		}

		/// <summary>
		/// Writes any failure of the submitted run to the event log and rethrows it unchanged.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamendsessionsbytoken)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Tracing lists the inputs; Parm7 formats AV9Now with the 12-hour flag set to 1 only
			// when the language's time_fmt is "12".
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage("GAMTrace-==+++GAMEndSessionsByToken ====== START ---");
				context.StatusMessage("GAMTrace-Parm2:"+AV12SessionRepId);
				context.StatusMessage("GAMTrace-Parm3:"+AV14Token);
				context.StatusMessage("GAMTrace-Parm4:"+AV16ParentTokenPar);
				context.StatusMessage("GAMTrace-Parm5:"+AV15UserGUID);
				context.StatusMessage("GAMTrace-Parm6:"+AV13SesSts);
				context.StatusMessage("GAMTrace-Parm7:"+context.localUtil.TToC( AV9Now, 10, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), 1, "/", ":", " "));
				context.StatusMessage("GAMTrace-Parm8:"+StringUtil.BoolToStr( AV17EndSessionRelated));
			}
			// With status "E" the session is ended in two tries: first as a SesType 3 row with its
			// refresh token kept, then as a row of any other type with the refresh token cleared.
			if ( StringUtil.StrCmp(AV13SesSts, "E") == 0 )
			{
				// AV18GXLvl14 stays 0 unless the first update reports a status other than 101,
				// which the code takes to mean at least one row matched.
				AV18GXLvl14 = 0;
				/*
					UPDATE RECORD ON TABLE GAMSESSIONS

				*/
				/* Using cursor P00J12 */
				pr_default.execute(0, new Object[] {AV9Now, AV13SesSts, AV12SessionRepId, AV14Token});
				if ( (pr_default.getStatus(0) != 101) )
				{
					AV18GXLvl14 = 1;
				}
				pr_default.close(0);
				// Each update flags the Session table as changed for the smart cache, so cached
				// queries on it are refreshed.
				pr_default.SmartCacheProvider.SetUpdated("Session") ;
				if ( AV18GXLvl14 == 0 )
				{
					// Second try, reached only when no SesType 3 row matched; the null flag for
					// SesRefreshToken is reset because this update writes an empty string into it.
					AV19GXLvl23 = 0;
					/*
						UPDATE RECORD ON TABLE GAMSESSIONS

					*/
					n1030SesRefreshToken = false;
					/* Using cursor P00J13 */
					pr_default.execute(1, new Object[] {AV9Now, AV13SesSts, AV12SessionRepId, AV14Token});
					if ( (pr_default.getStatus(1) != 101) )
					{
						AV19GXLvl23 = 1;
					}
					pr_default.close(1);
					pr_default.SmartCacheProvider.SetUpdated("Session") ;
					// Neither try matched, for example when the token is unknown for this
					// repository or its row already has status F or R; cleanup commits and closes,
					// and the return skips the related sessions.
					if ( AV19GXLvl23 == 0 )
					{
						if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage("GAMTrace-==++-GAMEndSessionsByToken ====== END !!! - Invalid Token");
						}
						this.cleanup();
						if (true) return;
					}
				}
			}
			else
			{
				// Any status other than "E" uses one update for every SesType that clears the
				// refresh token; when it matches nothing the run ends the same way as above.
				AV20GXLvl39 = 0;
				/*
					UPDATE RECORD ON TABLE GAMSESSIONS

				*/
				n1030SesRefreshToken = false;
				/* Using cursor P00J14 */
				pr_default.execute(2, new Object[] {AV9Now, AV13SesSts, AV12SessionRepId, AV14Token});
				if ( (pr_default.getStatus(2) != 101) )
				{
					AV20GXLvl39 = 1;
				}
				pr_default.close(2);
				pr_default.SmartCacheProvider.SetUpdated("Session") ;
				if ( AV20GXLvl39 == 0 )
				{
					if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage("GAMTrace-==++-GAMEndSessionsByToken ====== END !!! - Invalid Token");
					}
					this.cleanup();
					if (true) return;
				}
			}
			// Commits the ending of this session before any related session is touched.
			context.CommitDataStores("gamendsessionsbytoken",pr_default);
			if ( AV17EndSessionRelated )
			{
				// A non-blank parent token, after trimming, means the parent session and its other
				// children are ended; a blank one makes this session's own token the parent key
				// for the child search below.
				AV11ParentToken = StringUtil.Trim( AV16ParentTokenPar);
				if ( StringUtil.Len( StringUtil.RTrim( AV11ParentToken)) > 0 )
				{
					if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage("GAMTrace-End parent session");
					}
					/* Using cursor P00J15 */
					pr_default.execute(3, new Object[] {AV11ParentToken, AV15UserGUID});
					// Reads at most one row (TOP 1) to learn the parent's RepId; if no row
					// matches, AV10ParentRepId is not assigned here and the updates below use
					// whatever value it already holds.
					while ( (pr_default.getStatus(3) != 101) )
					{
						A286UserGUID = P00J15_A286UserGUID[0];
						n286UserGUID = P00J15_n286UserGUID[0];
						A276SesToken = P00J15_A276SesToken[0];
						A1RepId = P00J15_A1RepId[0];
						AV10ParentRepId = A1RepId;
						/* Exiting from a For First loop. */
						if (true) break;
					}
					pr_default.close(3);
					// Same split as for this session, except that the SesType 3 update here also
					// clears the refresh token.
					if ( StringUtil.StrCmp(AV13SesSts, "E") == 0 )
					{
						/*
							UPDATE RECORD ON TABLE GAMSESSIONS

						*/
						n1030SesRefreshToken = false;
						/* Using cursor P00J16 */
						pr_default.execute(4, new Object[] {AV9Now, AV13SesSts, AV10ParentRepId, AV11ParentToken});
						pr_default.close(4);
						pr_default.SmartCacheProvider.SetUpdated("Session") ;
						/*
							UPDATE RECORD ON TABLE GAMSESSIONS

						*/
						n1030SesRefreshToken = false;
						/* Using cursor P00J17 */
						pr_default.execute(5, new Object[] {AV9Now, AV13SesSts, AV10ParentRepId, AV11ParentToken});
						pr_default.close(5);
						pr_default.SmartCacheProvider.SetUpdated("Session") ;
					}
					else
					{
						/*
							UPDATE RECORD ON TABLE GAMSESSIONS

						*/
						n1030SesRefreshToken = false;
						/* Using cursor P00J18 */
						pr_default.execute(6, new Object[] {AV9Now, AV13SesSts, AV10ParentRepId, AV11ParentToken});
						pr_default.close(6);
						pr_default.SmartCacheProvider.SetUpdated("Session") ;
					}
					// Commits the parent's changes before the children are updated.
					context.CommitDataStores("gamendsessionsbytoken",pr_default);
				}
				else
				{
					// Example: with ParentTokenPar "  " and Token "abc ", the parent key becomes
					// "abc", so rows whose SesExtToken is "abc" for the same user are ended below.
					AV11ParentToken = StringUtil.Trim( AV14Token);
				}
				if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage("GAMTrace-End daughter sessions");
				}
				// Children are matched by SesExtToken and UserGUID, not by repository, and the
				// number of matched rows is not checked, so ending none is not an error.
				if ( StringUtil.StrCmp(AV13SesSts, "E") == 0 )
				{
					/*
						UPDATE RECORD ON TABLE GAMSESSIONS

					*/
					/* Using cursor P00J19 */
					pr_default.execute(7, new Object[] {AV9Now, AV13SesSts, AV11ParentToken, AV15UserGUID});
					pr_default.close(7);
					pr_default.SmartCacheProvider.SetUpdated("Session") ;
					/*
						UPDATE RECORD ON TABLE GAMSESSIONS

					*/
					n1030SesRefreshToken = false;
					/* Using cursor P00J110 */
					pr_default.execute(8, new Object[] {AV9Now, AV13SesSts, AV11ParentToken, AV15UserGUID});
					pr_default.close(8);
					pr_default.SmartCacheProvider.SetUpdated("Session") ;
				}
				else
				{
					/*
						UPDATE RECORD ON TABLE GAMSESSIONS

					*/
					n1030SesRefreshToken = false;
					/* Using cursor P00J111 */
					pr_default.execute(9, new Object[] {AV9Now, AV13SesSts, AV11ParentToken, AV15UserGUID});
					pr_default.close(9);
					pr_default.SmartCacheProvider.SetUpdated("Session") ;
				}
			}
			// The children's updates have no commit of their own here; the commit at the start of
			// cleanup persists them.
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage("GAMTrace-==++-GAMEndSessionsByToken ====== END !!!");
			}
			cleanup();
		}

		/// <summary>
		/// Commits pending work on pr_default, closes connections only for an instance that owns
		/// its context, then calls ExitApp.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores("gamendsessionsbytoken",pr_default);
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets the working fields and builds both providers. The inner arrays given to
		/// pr_default line up with cursor indexes 0 to 9; only index 3 gets buffers, the four
		/// P00J15 arrays, in the order getResults fills them.
		/// </summary>
		public override void initialize( )
		{
			A94SesEndDate = (DateTime)(DateTime.MinValue);
			A82SesSts = "";
			AV11ParentToken = "";
			scmdbuf = "";
			P00J15_A286UserGUID = new string[] {""} ;
			P00J15_n286UserGUID = new bool[] {false} ;
			P00J15_A276SesToken = new string[] {""} ;
			P00J15_A1RepId = new int[1] ;
			A286UserGUID = "";
			A276SesToken = "";
			pr_gam = new DataStoreProvider(context, new gamendsessionsbytoken__gam(),
				new Object[][] {
				}
			);
			pr_default = new DataStoreProvider(context, new gamendsessionsbytoken__default(),
				new Object[][] {
					new Object[] {
					},
					new Object[] {
					},
					new Object[] {
					},
					new Object[] {
					P00J15_A286UserGUID, P00J15_n286UserGUID, P00J15_A276SesToken, P00J15_A1RepId
					}
					,
					new Object[] {
					},
					new Object[] {
					},
					new Object[] {
					},
					new Object[] {
					},
					new Object[] {
					},
					new Object[] {
					}
				}
			);
		}

		/// <summary>
		/// Set to 1 when the matching update hit a row, 0 otherwise: AV18GXLvl14 is the SesType 3
		/// try, AV19GXLvl23 the other-type try for "E", and AV20GXLvl39 the single non-"E" update.
		/// </summary>
		private short AV18GXLvl14 ;
		private short AV19GXLvl23 ;
		private short AV20GXLvl39 ;
		private int AV12SessionRepId ;
		private int A1RepId ;
		private int AV10ParentRepId ;
		private string AV14Token ;
		private string AV16ParentTokenPar ;
		private string AV15UserGUID ;
		private string AV13SesSts ;
		private string A82SesSts ;
		private string AV11ParentToken ;
		private string scmdbuf ;
		private string A286UserGUID ;
		private string A276SesToken ;
		private DateTime AV9Now ;
		private DateTime A94SesEndDate ;
		private bool AV17EndSessionRelated ;
		/// <summary>
		/// Null indicator for SesRefreshToken, set false before each update that writes '' into it.
		/// </summary>
		private bool n1030SesRefreshToken ;
		private bool n286UserGUID ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element buffers that getResults fills for cursor 3, which executePrivate then copies
		/// into the A fields.
		/// </summary>
		private string[] P00J15_A286UserGUID ;
		private bool[] P00J15_n286UserGUID ;
		private string[] P00J15_A276SesToken ;
		private int[] P00J15_A1RepId ;
		private IDataStoreProvider pr_gam ;
		private SdtCacheRepository AV8CacheRepository ;
	}

	/// <summary>
	/// Helper for pr_gam: it defines no cursors, so that provider has nothing to execute.
	/// </summary>
	public class gamendsessionsbytoken__gam : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 };
		}

		/// <summary>
		/// Static, so the empty definition array is built once and shared by all instances.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				def = new CursorDef[] {
			 };
			 }
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

	/// <summary>
	/// Cursor set for pr_default: the position in getCursors is the index passed to execute, close
	/// and getStatus, and def is built in the same order.
	/// </summary>
	public class gamendsessionsbytoken__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			new UpdateCursor(def[0])
			,new UpdateCursor(def[1])
			,new UpdateCursor(def[2])
			,new ForEachCursor(def[3])
			,new UpdateCursor(def[4])
			,new UpdateCursor(def[5])
			,new UpdateCursor(def[6])
			,new UpdateCursor(def[7])
			,new UpdateCursor(def[8])
			,new UpdateCursor(def[9])
			};
		}

		private static CursorDef[] def;

		/// <summary>
		/// Fills the static def once, on first use. Each update's ParDef list must follow the order
		/// of the Object[] that executePrivate passes for that cursor: end date, status, then
		/// repository id and token or token and user GUID.
		/// </summary>
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				 Object[] prmP00J12;
				 prmP00J12 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@SesSts",GXType.NChar,1,0) ,
				new ParDef("@AV12SessionRepId",GXType.Int32,9,0) ,
				new ParDef("@AV14Token",GXType.NChar,120,0)
				} ;
				 Object[] prmP00J13;
				 prmP00J13 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@SesSts",GXType.NChar,1,0) ,
				new ParDef("@AV12SessionRepId",GXType.Int32,9,0) ,
				new ParDef("@AV14Token",GXType.NChar,120,0)
				} ;
				 Object[] prmP00J14;
				 prmP00J14 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@SesSts",GXType.NChar,1,0) ,
				new ParDef("@AV12SessionRepId",GXType.Int32,9,0) ,
				new ParDef("@AV14Token",GXType.NChar,120,0)
				} ;
				 Object[] prmP00J15;
				 prmP00J15 = new Object[] {
				new ParDef("@AV11ParentToken",GXType.NChar,120,0) ,
				new ParDef("@AV15UserGUID",GXType.NChar,40,0)
				} ;
				 Object[] prmP00J16;
				 prmP00J16 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@SesSts",GXType.NChar,1,0) ,
				new ParDef("@AV10ParentRepId",GXType.Int32,9,0) ,
				new ParDef("@AV11ParentToken",GXType.NChar,120,0)
				} ;
				 Object[] prmP00J17;
				 prmP00J17 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@SesSts",GXType.NChar,1,0) ,
				new ParDef("@AV10ParentRepId",GXType.Int32,9,0) ,
				new ParDef("@AV11ParentToken",GXType.NChar,120,0)
				} ;
				 Object[] prmP00J18;
				 prmP00J18 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@SesSts",GXType.NChar,1,0) ,
				new ParDef("@AV10ParentRepId",GXType.Int32,9,0) ,
				new ParDef("@AV11ParentToken",GXType.NChar,120,0)
				} ;
				 Object[] prmP00J19;
				 prmP00J19 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@SesSts",GXType.NChar,1,0) ,
				new ParDef("@AV11ParentToken",GXType.NChar,120,0) ,
				new ParDef("@AV15UserGUID",GXType.NChar,40,0)
				} ;
				 Object[] prmP00J110;
				 prmP00J110 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@SesSts",GXType.NChar,1,0) ,
				new ParDef("@AV11ParentToken",GXType.NChar,120,0) ,
				new ParDef("@AV15UserGUID",GXType.NChar,40,0)
				} ;
				 Object[] prmP00J111;
				 prmP00J111 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@SesSts",GXType.NChar,1,0) ,
				new ParDef("@AV11ParentToken",GXType.NChar,120,0) ,
				new ParDef("@AV15UserGUID",GXType.NChar,40,0)
				} ;
				 // P00J12 and P00J19 are the only updates that leave SesRefreshToken unchanged.
				 // P00J15 reads without locks and returns at most one row, ordered by SesToken.
				 def = new CursorDef[] {
					new CursorDef("P00J12", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]=@SesSts  WHERE ([RepId] = @AV12SessionRepId and [SesToken] = @AV14Token) AND ([SesSts] <> 'F' and [SesSts] <> 'R') AND ([SesType] = 3)", GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, prmP00J12)
					,new CursorDef("P00J13", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]=@SesSts, [SesRefreshToken]=''  WHERE ([RepId] = @AV12SessionRepId and [SesToken] = @AV14Token) AND ([SesSts] <> 'F' and [SesSts] <> 'R') AND ([SesType] <> 3)", GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, prmP00J13)
					,new CursorDef("P00J14", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]=@SesSts, [SesRefreshToken]=''  WHERE ([RepId] = @AV12SessionRepId and [SesToken] = @AV14Token) AND ([SesSts] <> 'F' and [SesSts] <> 'R')", GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, prmP00J14)
					,new CursorDef("P00J15", "SELECT TOP 1 [UserGUID], [SesToken], [RepId] FROM gam.[Session] WITH (NOLOCK) WHERE ([SesToken] = @AV11ParentToken) AND ([UserGUID] = @AV15UserGUID) ORDER BY [SesToken] ", false, GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J15,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00J16", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]=@SesSts, [SesRefreshToken]=''  WHERE ([RepId] = @AV10ParentRepId and [SesToken] = @AV11ParentToken) AND ([SesSts] <> 'F' and [SesSts] <> 'R') AND ([SesType] = 3)", GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, prmP00J16)
					,new CursorDef("P00J17", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]=@SesSts, [SesRefreshToken]=''  WHERE ([RepId] = @AV10ParentRepId and [SesToken] = @AV11ParentToken) AND ([SesSts] <> 'F' and [SesSts] <> 'R') AND ([SesType] <> 3)", GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, prmP00J17)
					,new CursorDef("P00J18", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]=@SesSts, [SesRefreshToken]=''  WHERE ([RepId] = @AV10ParentRepId and [SesToken] = @AV11ParentToken) AND ([SesSts] <> 'F' and [SesSts] <> 'R')", GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, prmP00J18)
					,new CursorDef("P00J19", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]=@SesSts  WHERE ([SesExtToken] = @AV11ParentToken and [UserGUID] = @AV15UserGUID) AND ([SesSts] <> 'F' and [SesSts] <> 'R') AND ([SesType] = 3)", GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, prmP00J19)
					,new CursorDef("P00J110", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]=@SesSts, [SesRefreshToken]=''  WHERE ([SesExtToken] = @AV11ParentToken and [UserGUID] = @AV15UserGUID) AND ([SesSts] <> 'F' and [SesSts] <> 'R') AND ([SesType] <> 3)", GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, prmP00J110)
					,new CursorDef("P00J111", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]=@SesSts, [SesRefreshToken]=''  WHERE ([SesExtToken] = @AV11ParentToken and [UserGUID] = @AV15UserGUID) AND ([SesSts] <> 'F' and [SesSts] <> 'R')", GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, prmP00J111)
				 };
			 }
		}

		/// <summary>
		/// Only cursor 3 returns data. The null flag is read right after column 1, so it belongs to
		/// UserGUID; the lengths 40 and 120 match the parameter sizes for the user GUID and the
		/// token.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					case 3 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 120);
					((int[]) buf[3])[0] = rslt.getInt(3);
					break;
			}
		}

		/// <summary>
		/// Both helpers report GAM as their data store name.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
