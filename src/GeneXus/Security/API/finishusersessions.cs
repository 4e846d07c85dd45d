/*
 * Closes a user's sessions in one repository by running five SQL updates against the GAM data
 * store's Session table. Every update is keyed by the user GUID and by the repository id taken
 * from the cache repository object. execute runs the work on the caller's thread, while
 * executeSubmit hands a separately initialized copy to the thread pool. executePrivate writes one
 * timestamp as the end date on rows with status T, D, P and A, marks the A rows for reload, clears
 * the refresh token of E rows, and flags the Session cache as updated after each statement. The
 * nested helper class supplies the SQL, the parameter bindings and the store name.
 */
using System.Data.Common;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
using System.Data;
using System.Xml.Serialization;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class finishusersessions : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it builds its own context and data stores and sets IsMain, so
		/// cleanup closes the connections it opened.
		/// </summary>
		public finishusersessions( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Reuses the caller's context, and IsMain is false, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public finishusersessions( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 string aP1_UserGUID )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV9UserGUID = aP1_UserGUID;
			initialize();
			executePrivate();
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   string aP1_UserGUID )
		{
			finishusersessions objfinishusersessions;
			objfinishusersessions = new finishusersessions();
			objfinishusersessions.AV10CacheRepository = aP0_CacheRepository;
			objfinishusersessions.AV9UserGUID = aP1_UserGUID;
			objfinishusersessions.context.SetSubmitInitialConfig(context);
			objfinishusersessions.initialize();
			// Returns at once. The copy runs executePrivate on a pool thread with its own context
			// seeded from this one, so no result or error reaches the caller.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objfinishusersessions);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((finishusersessions)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Logs the exception and then rethrows it on the pool thread.
				GXUtil.SaveToEventLog( "GeneXus 16 U4 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Read once, so every row ended by this call gets the same end date.
			AV8Now = DateTimeUtil.Now( context);
			AV11SesReload = true;
			/* Using cursor P00C72 */
			pr_default.execute(0, new Object[] {AV8Now, AV9UserGUID, AV10CacheRepository.gxTpr_Id});
			pr_default.close(0);
			// Marks cached Session data stale after each update, so later reads through the GAM
			// store's smart cache do not serve rows from before the update.
			dsGAM.SmartCacheProvider.SetUpdated("Session") ;
			/* Using cursor P00C73 */
			pr_default.execute(1, new Object[] {AV8Now, AV9UserGUID, AV10CacheRepository.gxTpr_Id});
			pr_default.close(1);
			dsGAM.SmartCacheProvider.SetUpdated("Session") ;
			/* Using cursor P00C74 */
			pr_default.execute(2, new Object[] {AV8Now, AV9UserGUID, AV10CacheRepository.gxTpr_Id});
			pr_default.close(2);
			dsGAM.SmartCacheProvider.SetUpdated("Session") ;
			/* Using cursor P00C75 */
			pr_default.execute(3, new Object[] {AV11SesReload, AV8Now, AV9UserGUID, AV10CacheRepository.gxTpr_Id});
			pr_default.close(3);
			dsGAM.SmartCacheProvider.SetUpdated("Session") ;
			/* Using cursor P00C76 */
			pr_default.execute(4, new Object[] {AV9UserGUID, AV10CacheRepository.gxTpr_Id});
			pr_default.close(4);
			dsGAM.SmartCacheProvider.SetUpdated("Session") ;
			// Runs only after all five updates; an exception from any statement skips the
			// remaining updates and this cleanup.
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets the fields and builds the provider with one empty buffer per cursor, five in all,
		/// because update cursors return no columns. The buffer order must match getCursors.
		/// </summary>
		public override void initialize( )
		{
			AV8Now = (DateTime)(DateTime.MinValue);
			AV11SesReload = false;
			A94SesEndDate = (DateTime)(DateTime.MinValue);
			pr_default = new DataStoreProvider(context, new finishusersessions__default(),
				new Object[][] {
					new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
				}
			);
			context.Gx_err = 0;
			return  ;
		}

		private DateTime AV8Now ;
		private DateTime A94SesEndDate ;
		private string AV9UserGUID ;
		private bool AV11SesReload ;
		private bool A287SesReload ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private SdtCacheRepository AV10CacheRepository ;
	}

	public class finishusersessions__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// The array index is the cursor number passed to pr_default.execute and close, so the
			// order here must match the def array.
			return new Cursor[] {
			 new UpdateCursor(def[0])
			,new UpdateCursor(def[1])
			,new UpdateCursor(def[2])
			,new UpdateCursor(def[3])
			,new UpdateCursor(def[4])
			};
		}

		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			// The definitions are static, built on first use and then shared by all instances.
			if ( def == null )
			{
				 Object[] prmP00C72;
				 prmP00C72 = new Object[] {
				new Object[] {"@SesEndDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@AV9UserGUID",SqlDbType.NChar,40,0} ,
				new Object[] {"@AV10CacheRepository__Id",SqlDbType.Int,9,0}
				};
				 Object[] prmP00C73;
				 prmP00C73 = new Object[] {
				new Object[] {"@SesEndDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@AV9UserGUID",SqlDbType.NChar,40,0} ,
				new Object[] {"@AV10CacheRepository__Id",SqlDbType.Int,9,0}
				};
				 Object[] prmP00C74;
				 prmP00C74 = new Object[] {
				new Object[] {"@SesEndDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@AV9UserGUID",SqlDbType.NChar,40,0} ,
				new Object[] {"@AV10CacheRepository__Id",SqlDbType.Int,9,0}
				};
				 Object[] prmP00C75;
				 prmP00C75 = new Object[] {
				new Object[] {"@SesReload",SqlDbType.Bit,4,0} ,
				new Object[] {"@SesEndDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@AV9UserGUID",SqlDbType.NChar,40,0} ,
				new Object[] {"@AV10CacheRepository__Id",SqlDbType.Int,9,0}
				};
				 Object[] prmP00C76;
				 prmP00C76 = new Object[] {
				new Object[] {"@AV9UserGUID",SqlDbType.NChar,40,0} ,
				new Object[] {"@AV10CacheRepository__Id",SqlDbType.Int,9,0}
				};
				def= new CursorDef[] {
					new CursorDef("P00C72", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]='F'  WHERE ([UserGUID] = @AV9UserGUID and [RepId] = @AV10CacheRepository__Id) AND ([SesSts] = 'T')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_NOREMOTE, prmP00C72)
					,new CursorDef("P00C73", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]='F'  WHERE ([UserGUID] = @AV9UserGUID and [RepId] = @AV10CacheRepository__Id) AND ([SesSts] = 'D')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_NOREMOTE, prmP00C73)
					,new CursorDef("P00C74", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]='F'  WHERE ([UserGUID] = @AV9UserGUID and [RepId] = @AV10CacheRepository__Id) AND ([SesSts] = 'P')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_NOREMOTE, prmP00C74)
					,new CursorDef("P00C75", "UPDATE gam.[Session] SET [SesReload]=@SesReload, [SesEndDate]=@SesEndDate, [SesSts]='F'  WHERE ([UserGUID] = @AV9UserGUID and [RepId] = @AV10CacheRepository__Id) AND ([SesSts] = 'A')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_NOREMOTE, prmP00C75)
					,new CursorDef("P00C76", "UPDATE gam.[Session] SET [SesRefreshToken]=''  WHERE ([UserGUID] = @AV9UserGUID and [RepId] = @AV10CacheRepository__Id) AND ([SesSts] = 'E')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_NOREMOTE, prmP00C76)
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
			// Each case binds parameters by 1-based position in the order the SQL placeholders
			// appear. The parms arrays built in executePrivate use the same order.
			switch ( cursor )
			{
					case 0:
						stmt.SetParameterDatetime(1, (DateTime)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						stmt.SetParameter(3, (int)parms[2]);
						return;
					case 1:
						stmt.SetParameterDatetime(1, (DateTime)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						stmt.SetParameter(3, (int)parms[2]);
						return;
					case 2:
						stmt.SetParameterDatetime(1, (DateTime)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						stmt.SetParameter(3, (int)parms[2]);
						return;
					case 3:
						stmt.SetParameter(1, (bool)parms[0]);
						stmt.SetParameterDatetime(2, (DateTime)parms[1]);
						stmt.SetParameter(3, (string)parms[2]);
						stmt.SetParameter(4, (int)parms[3]);
						return;
					case 4:
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (int)parms[1]);
						return;
			}
		}

		public string getDataStoreName( )
		{
			// Routes these cursors to the GAM data store even though the provider field is named
			// pr_default.
			return "GAM";
		}

	}

}
