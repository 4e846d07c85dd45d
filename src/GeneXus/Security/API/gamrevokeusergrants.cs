/*
 * Marks as revoked the OauthGrantUserApp rows of one user whose client app belongs to the given
 * repository, and stamps each row with the current time and the logged-in user's GUID. execute
 * runs the work on the caller's thread. executeSubmit copies the inputs into a fresh instance and
 * runs it on a thread-pool thread. executePrivate gets the time and the GUID, runs the single
 * UPDATE cursor defined by gamrevokeusergrants__default, reports the write to the Default store's
 * smart cache and then calls cleanup. initialize must run before executePrivate because it builds
 * the cursor provider.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
	public class gamrevokeusergrants : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context and loads its data stores, and IsMain makes
		/// cleanup close the connections.
		/// </summary>
		public gamrevokeusergrants( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested use: shares the caller's context, so cleanup leaves the caller's connections
		/// open.
		/// </summary>
		public gamrevokeusergrants( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// The inputs are stored in fields first because executePrivate reads only fields.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV9UserGUID = aP1_UserGUID;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// The caller returns at once, without waiting for the update or seeing its errors.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_UserGUID )
		{
			gamrevokeusergrants objgamrevokeusergrants;
			objgamrevokeusergrants = new gamrevokeusergrants();
			objgamrevokeusergrants.AV8CacheRepository = aP0_CacheRepository;
			objgamrevokeusergrants.AV9UserGUID = aP1_UserGUID;
			// The new instance has its own context, so the caller's configuration is copied into
			// it before initialize builds the provider on it.
			objgamrevokeusergrants.context.SetSubmitInitialConfig(context);
			objgamrevokeusergrants.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamrevokeusergrants);
		}

		/// <summary>
		/// Runs on the pool thread; any exception is written to the event log and then rethrown.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamrevokeusergrants)stateInfo).executePrivate();
			}
			catch ( Exception exc )
			{
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", exc);
				throw ;
			}
		}

		void executePrivate( )
		{
			// A single timestamp feeds both the update date and the revoked date, so the two
			// always match on every row touched.
			AV10Now = DateTimeUtil.Now( context);
			// The temporary is needed because the logged-in GUID comes back through an out
			// argument.
			GXt_char1 = AV11UserGUIDLoged;
			new getuserguidloged(context ).execute( out  GXt_char1) ;
			AV11UserGUIDLoged = GXt_char1;
			/* Using cursor P00115 */
			pr_default.execute(0, new Object[] {n946OGUserAppUpdDate, AV10Now, n947OGUserAppUpdUser, AV11UserGUIDLoged, n906OGUserAppRevokedDate, AV10Now, AV9UserGUID, AV8CacheRepository.gxTpr_Id});
			pr_default.close(0);
			// Tells the Default store's smart cache that OauthGrantUserApp was written.
			dsDefault.SmartCacheProvider.SetUpdated("OauthGrantUserApp");
			/* End optimized UPDATE. */
			cleanup();
		}

		public override void cleanup( )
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
		/// Resets the working fields. The provider gets one empty buffer set, because the UPDATE
		/// returns no rows.
		/// </summary>
		public override void initialize( )
		{
			AV10Now = (DateTime)(DateTime.MinValue);
			AV11UserGUIDLoged = "";
			GXt_char1 = "";
			A946OGUserAppUpdDate = (DateTime)(DateTime.MinValue);
			A947OGUserAppUpdUser = "";
			A906OGUserAppRevokedDate = (DateTime)(DateTime.MinValue);
			this.pr_default = new DataStoreProvider(context, new gamrevokeusergrants__default(),
				new Object[][ ] {
				new Object[] {
				}
			}
			);
		   context.Gx_err = 0;
		}

		private string A947OGUserAppUpdUser ;
		private DateTime A946OGUserAppUpdDate ;
		private DateTime A906OGUserAppRevokedDate ;
		private bool n946OGUserAppUpdDate ;
		private bool n947OGUserAppUpdUser ;
		private bool n906OGUserAppRevokedDate ;
		private string AV9UserGUID ;
		private string AV11UserGUIDLoged ;
		private string GXt_char1 ;
		private DateTime AV10Now ;
		private GeneXus.Data.IGxDataStore dsGAM ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private SdtCacheRepository AV8CacheRepository ;
	}

	/// <summary>
	/// Supplies the revoke UPDATE, binds its parameters and names the data store it runs on.
	/// </summary>
	public class gamrevokeusergrants__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new UpdateCursor(def[0])
			};
		}

		/// <summary>
		/// Static, so it is built once on the first getCursors and then shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP00115;
				 // Descriptor order must match the positions bound in setParameters, 1 through 5.
				 prmP00115 = new Object[] {
				new Object[] {"@OGUserAppUpdDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@OGUserAppUpdUser",SqlDbType.NChar,128,0} ,
				new Object[] {"@OGUserAppRevokedDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@UserGUID",SqlDbType.NChar,40,0} ,
				new Object[] {"@AV8CacheRepository__Id",SqlDbType.Int,9,0}
				} ;
				 // The EXISTS clause limits the update to grants whose CltId and CltAppId match a
				 // client app of the given repository; grants of the same user in other
				 // repositories stay untouched.
				 def= new CursorDef[] {
					 new CursorDef("P00115", "UPDATE [OauthGrantUserApp] SET [OGUserAppUpdDate]=@OGUserAppUpdDate, [OGUserAppUpdUser]=@OGUserAppUpdUser, [OGUserAppRevokedDate]=@OGUserAppRevokedDate  WHERE ([UserGUID] = @UserGUID) and (EXISTS(SELECT 1 FROM [OauthClientApp] WITH (NOLOCK) WHERE (([RepId] = @AV8CacheRepository__Id) AND ([OauthClientApp].[CltId] = [OauthGrantUserApp].[CltId]) AND ([OauthClientApp].[CltAppId] = [OauthGrantUserApp].[CltAppId]))))", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00115)
				};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
		}

		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
						// Each pair in parms is a null flag followed by its value: a true flag
						// binds SQL NULL and ignores the value.
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(1, (DateTime)parms[1]);
						}
						if ( (bool)parms[2] )
						{
							stmt.setNull( 2 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(2, (string)parms[3]);
						}
						if ( (bool)parms[4] )
						{
							stmt.setNull( 3 , SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(3, (DateTime)parms[5]);
						}
						// UserGUID and the repository id have no null flag and are always bound.
						stmt.SetParameter(4, (string)parms[6]);
						stmt.SetParameter(5, (int)parms[7]);
						break;
			}
		}

		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
