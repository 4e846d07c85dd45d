/*
 * Sets SesReload to true on active sessions in the GAM store. It targets either one user's
 * sessions within a repository or, when the user GUID is blank, every session of that repository.
 * execute stores the cached repository and GUID, and initialize builds a data store provider over
 * the two UPDATE cursors defined by gamsetusersessionasreload__default. executePrivate then runs
 * cursor 0 or 1 and reports the Session table as updated to the GAM smart cache. cleanup commits
 * the data stores before closing anything. When the repository's tracing value is above zero, the
 * start, both parameters and the end are written as status messages.
 */
using GeneXus.Application;
using GeneXus.Utils;
using System;
using System.Data;
using System.Threading;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data;
using GeneXus.Procedure;
namespace GeneXus.Security.API
{
	public class gamsetusersessionasreload : GXProcedure
	{
		public gamsetusersessionasreload( )
		{
			// Both constructors set DisconnectAtCleanup and fetch the two data stores.
			DisconnectAtCleanup = true;
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			// dsGAM is kept so that executePrivate can report the Session table as updated to its
			// smart cache after either update.
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamsetusersessionasreload( IGxContext context )
		{
			DisconnectAtCleanup = true;
			// Works on a clone of the caller's context, so the commit in cleanup goes through that
			// clone rather than the caller's context.
			context = context.UtlClone();
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			return  ;
		}

		public void release( )
		{
			return  ;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV9UserGUID = aP1_UserGUID;
			// initialize creates pr_default, which executePrivate needs to run either cursor.
			initialize();
			executePrivate();
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_UserGUID )
		{
			gamsetusersessionasreload objgamsetusersessionasreload;
			objgamsetusersessionasreload = new gamsetusersessionasreload();
			objgamsetusersessionasreload.AV8CacheRepository = aP0_CacheRepository;
			objgamsetusersessionasreload.AV9UserGUID = aP1_UserGUID;
			objgamsetusersessionasreload.context.SetSubmitInitialConfig(context);
			objgamsetusersessionasreload.initialize();
			// Returns immediately; the update and its commit happen later on a pool thread.
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback( executePrivateCatch )), objgamsetusersessionasreload);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamsetusersessionasreload)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 16 U4 - Trunk" , e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			// Tracing is on for any value above zero.
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+GAMSetUserSessionAsReload ====== START ---" );
				// Parm1 is the entire repository serialized as JSON, so this trace line can be
				// long.
				context.StatusMessage( "GAMTrace-Parm1:" + AV8CacheRepository.ToJSonString(false, true) );
				context.StatusMessage( "GAMTrace-Parm2:" + AV9UserGUID );
			}
			// The flag written by both updates is set to true here, after initialize cleared it to
			// false.
			AV12SesReload = true;
			AV11RepId = AV8CacheRepository.gxTpr_Id;
			// A blank or spaces-only GUID takes the repository-wide branch. For example, a GUID of
			// "   " runs cursor 1 and flags every active session with this RepId.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9UserGUID)) )
			{
				/* Using cursor P009Y2 */
				pr_default.execute(0, new Object[] {AV12SesReload, AV9UserGUID, AV11RepId});
				pr_default.close(0);
				// Reports the Session table as updated to the GAM data store's smart cache after
				// the UPDATE.
				dsGAM.SmartCacheProvider.SetUpdated("Session") ;
			}
			else
			{
				/* Using cursor P009Y3 */
				pr_default.execute(1, new Object[] {AV12SesReload, AV11RepId});
				pr_default.close(1);
				dsGAM.SmartCacheProvider.SetUpdated("Session") ;
			}
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==-GAMSetUserSessionAsReload ====== END !!!" );
			}
			cleanup();
		}

		public override void cleanup( )
		{
			// The UPDATE is committed here, before cursors and connections are closed.
			context.CommitDataStores( "gamsetusersessionasreload",pr_default);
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

		public override void initialize( )
		{
			AV12SesReload = false;
			// Each cursor gets one empty buffer, because both cursors are updates that return no
			// columns.
			pr_default = new DataStoreProvider(context, new gamsetusersessionasreload__default(),
				 new Object[][] {
				 new Object[] {
				 }
				 , new Object[] {
				 }
				}
			);
			context.Gx_err = 0;
		}

		private bool AV12SesReload ;
		private string AV9UserGUID ;
		private int AV11RepId ;
		private bool A287SesReload ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private SdtCacheRepository AV8CacheRepository ;
	}

	/// <summary>
	/// Cursor helper for the GAM store. Index 0 updates one user's sessions in a repository, and
	/// index 1 updates all sessions of a repository. Both touch only rows whose SesSts is 'A'.
	/// </summary>
	public class gamsetusersessionasreload__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new UpdateCursor(def[0])
				, new UpdateCursor(def[1])
			 };
		}

		/// <summary>
		/// Static, so it is shared by all instances and built once, on the first call to
		/// getCursors.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP009Y2;
				 // Each parameter list must follow the order of the @ placeholders in its
				 // statement and the order used in setParameters. The user GUID is bound as NChar
				 // with length 40.
				 prmP009Y2 = new Object[] {
				new Object[] {"@SesReload",SqlDbType.Bit,4,0} ,
				new Object[] {"@AV9UserGUID",SqlDbType.NChar,40,0} ,
				new Object[] {"@AV11RepId",SqlDbType.Int,9,0}
				};
				Object[] prmP009Y3;
				 prmP009Y3 = new Object[] {
				new Object[] {"@SesReload",SqlDbType.Bit,4,0} ,
				new Object[] {"@AV11RepId",SqlDbType.Int,9,0}
				};
				def= new CursorDef[] {
					new CursorDef("P009Y2", "UPDATE gam.[Session] SET [SesReload]=@SesReload  WHERE ([UserGUID] = @AV9UserGUID and [RepId] = @AV11RepId) AND ([SesSts] = 'A')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP009Y2)
					,new CursorDef("P009Y3", "UPDATE gam.[Session] SET [SesReload]=@SesReload  WHERE ([RepId] = @AV11RepId) AND ([SesSts] = 'A')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP009Y3)
				};
			}
		}

		/// <summary>
		/// Empty, because neither cursor returns rows.
		/// </summary>
		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
		}

		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
			// Parameter positions start at 1 and follow the placeholder order in each SQL
			// statement: flag first, then the GUID when present, then the repository id.
			switch ( cursor )
			{
						case 0 :
							stmt.SetParameter(1, (bool)parms[0]);
							stmt.SetParameter(2, (string)parms[1]);
							stmt.SetParameter(3, (int)parms[2]);
							break;
						case 1 :
							stmt.SetParameter(1, (bool)parms[0]);
							stmt.SetParameter(2, (int)parms[1]);
							break;
			}
		}

		public String getDataStoreName( )
		{
			// Binds these cursors to the GAM data store.
			return "GAM";
		}

	}

}
