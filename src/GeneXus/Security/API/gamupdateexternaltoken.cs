/*
 * Updates one stored GAM session row, found by repository id and session token, with the session's
 * external token parts, refresh token, expiry and last-access time, and sets its reload flag to
 * false. execute copies the inputs into fields, initialize builds pr_default over the single
 * UPDATE cursor defined in gamupdateexternaltoken__default, and executePrivate splits the external
 * token, runs that cursor, flags the Session table as changed and commits through cleanup.
 * initialize must run before executePrivate because pr_default is created there.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API
{
	public class gamupdateexternaltoken : GXProcedure
	{
		private int AV14Sessions_1_repositoryid ;
		private string AV15Sessions_2_token ;
		private DateTime A1128SesExtTokenExpires ;
		private DateTime A87SesLastAcc ;
		private bool AV9SesReload ;
		private bool n1129SesExtTokenRefresh ;
		private bool n1128SesExtTokenExpires ;
		private bool n1127SesExtToken3 ;
		private bool n1067SesExtToken2 ;
		private bool A287SesReload ;
		private string AV11SesExtToken3 ;
		private string A1127SesExtToken3 ;
		private string AV10SesExtToken2 ;
		private string A1129SesExtTokenRefresh ;
		private string A1067SesExtToken2 ;
		private GeneXus.Data.IGxDataStore dsGAM ;
		private IDataStoreProvider pr_default ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtSessionSDT aP1_Session ;
		private SdtSessionSDT AV12Session ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Standalone use: loads the data stores itself and sets IsMain, so cleanup also closes the
		/// connections.
		/// </summary>
		public gamupdateexternaltoken( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore( "GAM");
			dsDefault = context.GetDataStore( "Gam");
			IsMain = true ;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: shares the caller's context, and IsMain false leaves its connections open
		/// after cleanup.
		/// </summary>
		public gamupdateexternaltoken( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore( "GAM");
			dsDefault = context.GetDataStore( "Gam");
		}

		/// <summary>
		/// The session is handed back through the ref parameter; executePrivate reads AV12Session
		/// but never reassigns it.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref SdtSessionSDT aP1_Session )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV12Session = aP1_Session;
			initialize();
			executePrivate();
			aP1_Session=this.AV12Session;
		}

		public SdtSessionSDT executeUdp( SdtCacheRepository aP0_CacheRepository )
		{
			execute(aP0_CacheRepository, ref aP1_Session);
			return AV12Session ;
		}

		/// <summary>
		/// Runs the update on a fresh instance through Submit, whose context takes its submit
		/// settings from this one.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 ref SdtSessionSDT aP1_Session )
		{
			gamupdateexternaltoken objgamupdateexternaltoken;
			objgamupdateexternaltoken = new gamupdateexternaltoken();
			objgamupdateexternaltoken.AV8CacheRepository = aP0_CacheRepository;
			objgamupdateexternaltoken.AV12Session = aP1_Session;
			objgamupdateexternaltoken.context.SetSubmitInitialConfig(context);
			objgamupdateexternaltoken.initialize();
			Submit( executePrivateCatch,objgamupdateexternaltoken);
			aP1_Session=this.AV12Session;
		}

		/// <summary>
		/// Logs any failure of the submitted run and rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamupdateexternaltoken)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV9SesReload = false ;
			// The two output parts become the SesExtToken2 and SesExtToken3 column values.
			new gamexternaltokendecompose(context ).execute(  AV12Session.gxTpr_Externaltoken, out  AV10SesExtToken2, out  AV11SesExtToken3) ;
			AV14Sessions_1_repositoryid = AV8CacheRepository.gxTpr_Id ;
			AV15Sessions_2_token = AV12Session.gxTpr_Token ;
			/* Using cursor P00MU2 */
			n1129SesExtTokenRefresh = false ;
			n1128SesExtTokenExpires = false ;
			n1127SesExtToken3 = false ;
			n1067SesExtToken2 = false ;
			// The array interleaves each nullable value after its indicator and must follow the
			// order of prmP00MU2; if no row has this repository id and token, nothing is updated.
			pr_default.execute(0, new Object[] {n1129SesExtTokenRefresh, AV12Session.gxTpr_Externalrefreshtoken, n1128SesExtTokenExpires, AV12Session.gxTpr_Externalexpires, n1127SesExtToken3, AV11SesExtToken3, n1067SesExtToken2, AV10SesExtToken2, AV9SesReload, AV12Session.gxTpr_Lastaccess, AV14Sessions_1_repositoryid, AV15Sessions_2_token});
			pr_default.close(0);
			// Lets the smart cache know that Session data read earlier may be stale.
			pr_default.SmartCacheProvider.SetUpdated("Session") ;
			cleanup();
		}

		public override void cleanup( )
		{
			// Commits before connections are closed, so the update is kept.
			context.CommitDataStores( "gamupdateexternaltoken",pr_default);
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
		/// Resets the working fields and creates the provider that executePrivate uses for cursor
		/// 0.
		/// </summary>
		public override void initialize( )
		{
			AV9SesReload = false ;
			AV10SesExtToken2 = "" ;
			AV11SesExtToken3 = "" ;
			AV15Sessions_2_token = "" ;
			A1129SesExtTokenRefresh = "" ;
			A1128SesExtTokenExpires = (DateTime)(DateTime.MinValue) ;
			A1127SesExtToken3 = "" ;
			A1067SesExtToken2 = "" ;
			A87SesLastAcc = (DateTime)(DateTime.MinValue) ;
			pr_default = new DataStoreProvider(context, new gamupdateexternaltoken__default(),
				new Object[][]{
					new Object[]{
					}
				}
			);
		}
	}

	public class gamupdateexternaltoken__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Static, so the cursor definition is built once and shared by all instances.
		/// </summary>
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new UpdateCursor(def[0])
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				Object[] prmP00MU2;
				// The parameters are listed in the order they appear in the SQL; only the four
				// external-token columns accept NULL.
				prmP00MU2 = new Object[] {
				new ParDef("@SesExtTokenRefresh",GXType.NVarChar,2000,900){Nullable=true} ,
				new ParDef("@SesExtTokenExpires",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@SesExtToken3",GXType.NVarChar,8192,2048){Nullable=true} ,
				new ParDef("@SesExtToken2",GXType.NVarChar,1024,250){Nullable=true} ,
				new ParDef("@SesReload",GXType.Boolean,4,0) ,
				new ParDef("@SesLastAcc",GXType.DateTime,10,5) ,
				new ParDef("@AV14Sessions_1_repositoryid",GXType.Int32,9,0) ,
				new ParDef("@AV15Sessions_2_token",GXType.NChar,120,0)
				};
				def= new CursorDef[] {
					new CursorDef("P00MU2", "UPDATE gam.[Session] SET [SesExtTokenRefresh]=@SesExtTokenRefresh, [SesExtTokenExpires]=@SesExtTokenExpires, [SesExtToken3]=@SesExtToken3, [SesExtToken2]=@SesExtToken2, [SesReload]=@SesReload, [SesLastAcc]=@SesLastAcc  WHERE [RepId] = @AV14Sessions_1_repositoryid and [SesToken] = @AV15Sessions_2_token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00MU2)
				};
			 }
		}

		/// <summary>
		/// Left empty because the only cursor is an UPDATE and returns no rows.
		/// </summary>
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

}
