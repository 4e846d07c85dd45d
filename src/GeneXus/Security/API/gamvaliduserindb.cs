/*
 * Checks whether the user with a given GUID may stay signed in. It reads that user's blocked,
 * active and deleted flags from gam.User. If the user is deleted, inactive or blocked, it runs
 * gamdeletewebsessionandcookie and returns one error with code 121. Each entry point stores the
 * cache repository and GUID and calls initialize, which builds the row buffers and provider,
 * before executePrivate runs. When no row matches, the returned collection stays empty.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;


	namespace GeneXus.Security.API
	{
		public class gamvaliduserindb : GeneXus.Procedure.GXProcedure
		{
			#region private members

			private System.String AV9USerGUID ;
		private string scmdbuf ;
		private System.String A286UserGUID ;
		private bool A59UserIsBlk ;
		private bool A53UserIsAct ;
		private bool A39UserIsDlt ;
		private GeneXus.Data.IGxDataStore dsGAM;
		private GeneXus.Data.IGxDataStore dsDefault;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// These single-element arrays are shared with the provider: getResults writes each fetched
		/// row into element 0, and executePrivate reads it from there.
		/// </summary>
		private System.String[] P00LD2_A286UserGUID ;
		private bool[] P00LD2_A59UserIsBlk ;
		private bool[] P00LD2_A53UserIsAct ;
		private bool[] P00LD2_A39UserIsDlt ;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV10Errors ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtErrorSDT AV11Error ;
		#endregion

		/// <summary>
		/// This constructor builds its own context and loads the data stores, and IsMain true makes
		/// cleanup close the connections.
		/// </summary>
		public gamvaliduserindb( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = this.context.GetDataStore("GAM");
			dsDefault = this.context.GetDataStore("Gam");
			IsMain = true;
			this.context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// This constructor reuses the caller's context, and IsMain false leaves its connections
		/// open for the caller.
		/// </summary>
		public gamvaliduserindb( IGxContext context )
		{
			this.context = context;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
		                     System.String aP1_USerGUID ,
		                     out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV9USerGUID = aP1_USerGUID;
			this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize assigns a new empty AV10Errors, replacing the one created above, so the
			// collection handed back is the one initialize made.
			initialize();
			executePrivate();
			aP2_Errors=this.AV10Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
		                                                 System.String aP1_USerGUID )
		{
			// The field aP2_Errors only receives the out value; the caller gets the same
			// AV10Errors collection as the return value.
			execute(aP0_CacheRepository, aP1_USerGUID, out aP2_Errors);
			return AV10Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
		                         System.String aP1_USerGUID ,
		                         out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			gamvaliduserindb objgamvaliduserindb;
			objgamvaliduserindb = new gamvaliduserindb();
			objgamvaliduserindb.AV8CacheRepository = aP0_CacheRepository;
			objgamvaliduserindb.AV9USerGUID = aP1_USerGUID;
			objgamvaliduserindb.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// The new instance copies its submit settings from this context before its cursor is
			// set up and it is queued through Submit.
			objgamvaliduserindb.context.SetSubmitInitialConfig(context);
			objgamvaliduserindb.initialize();
			Submit( executePrivateCatch,objgamvaliduserindb);
			aP2_Errors=this.AV10Errors;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamvaliduserindb)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				// The exception is logged and then rethrown, so the failure still reaches Submit's
				// caller.
				throw;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P00LD2 */
			pr_default.execute(0, new Object[] {AV9USerGUID});
			// Status 101 means no more rows, so if no user matches, the body is skipped; the break
			// makes the body run at most once.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A286UserGUID = P00LD2_A286UserGUID[0];
				A59UserIsBlk = P00LD2_A59UserIsBlk[0];
				A53UserIsAct = P00LD2_A53UserIsAct[0];
				A39UserIsDlt = P00LD2_A39UserIsDlt[0];
				// For a deleted user (true) the check is true and an error is added; an active,
				// unblocked, undeleted user gives false || false || false, so nothing is added.
				if ( A39UserIsDlt || ! A53UserIsAct || A59UserIsBlk )
				{
					new gamdeletewebsessionandcookie(context ).execute(  AV8CacheRepository,  false) ;
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 121;
					// The message text is looked up from the error-message domain using the same
					// code.
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code));
					AV10Errors.Add(AV11Error, 0);
				}
				/* Exit For each command. Update data (if necessary), close cursors & exit. */
				if (true) break;
			}
			// The cursor is closed before cleanup, which closes connections only for a standalone
			// instance.
			pr_default.close(0);
			this.cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			scmdbuf = "";
			P00LD2_A286UserGUID = new System.String[] {""} ;
			P00LD2_A59UserIsBlk = new bool[] {false} ;
			P00LD2_A53UserIsAct = new bool[] {false} ;
			P00LD2_A39UserIsDlt = new bool[] {false} ;
			A286UserGUID = "";
			AV11Error = new SdtErrorSDT(context);
			// The buffer order here must match buf[0] to buf[3] in getResults.
			this.pr_default = new DataStoreProvider(this.context, new gamvaliduserindb__default(),
				new Object[][] {
					new Object[] {
					P00LD2_A286UserGUID, P00LD2_A59UserIsBlk, P00LD2_A53UserIsAct, P00LD2_A39UserIsDlt
					}
				}
			);
		}

		}

		#region Class gamvaliduserindb__default
		public class gamvaliduserindb__default : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
		{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			new ForEachCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// def is static, so it is built on the first getCursors call and shared by every
			// instance.
			if ( def == null )
			{
				 // The GUID parameter is NChar(40). NOLOCK reads without shared locks, so
				 // uncommitted flag changes can be seen.
				 def = new CursorDef[] {
				 new CursorDef("P00LD2", "SELECT [UserGUID], [UserIsBlk], [UserIsAct], [UserIsDlt] FROM gam.[User] WITH (NOLOCK) WHERE [UserGUID] = @AV9USerGUID ORDER BY [UserGUID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new ParDef("@AV9USerGUID",GXType.NChar,40,0)},1, GxCacheFrequency.OFF ,true, true )
				};
			}
		}

		public void getResults( int cursor ,
		                  IFieldGetter rslt ,
		                  Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
					((System.String[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.getBool(2);
					((bool[]) buf[2])[0] = rslt.getBool(3);
					((bool[]) buf[3])[0] = rslt.getBool(4);
					break;
			}
		}

			public override string getDataStoreName( )
			{
				return "GAM";
			}

	}
		#endregion

	}
