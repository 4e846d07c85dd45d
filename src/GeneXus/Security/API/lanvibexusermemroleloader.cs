/*
 * Loads one user-role membership row from the GAM data store by user GUID, repository id and role
 * id, and returns an SdtUserMemRole whose fields are set only if that row exists. The entry
 * methods store the three keys, then call initialize to build the data provider and its one-slot
 * result buffers. They then run executePrivate, which opens the cursor, copies the keys into the
 * result on the first row and closes the cursor. usermemroleloader__default supplies the
 * parameterized query, binds the keys in order and maps the result columns into the buffers.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data;
using System.Threading;

namespace GeneXus.Security.API
{
	public class usermemroleloader : GXProcedure
	{
		public usermemroleloader()
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			dsGAM = (IGxDataStore)(this.context.GetDataStore("GAM"));
			dsDefault = (IGxDataStore)(this.context.GetDataStore("Default"));
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public usermemroleloader(IGxContext context)
		{
			this.context = context;
			IsMain = false;
			dsGAM = (IGxDataStore)(this.context.GetDataStore("GAM"));
			dsDefault = (IGxDataStore)(this.context.GetDataStore("Default"));
		}

		public void release()
		{
		}

		public void execute(String aP0_UserGUID, int aP1_RepId, long aP2_UserMemRoleRoleId, out SdtUserMemRole aP3_Gxm1usermemrole)
		{
			this.A286UserGUID = aP0_UserGUID;
			this.A1RepId = aP1_RepId;
			this.A78UserMemRoleRoleId = aP2_UserMemRoleRoleId;
			// A new object is made on each call; when no row matches, it is returned still in its
			// constructed state.
			this.Gxm1usermemrole = new SdtUserMemRole(context) ;
			initialize();
			executePrivate();
			aP3_Gxm1usermemrole=this.Gxm1usermemrole;
		}

		public SdtUserMemRole executeUdp(String aP0_UserGUID, int aP1_RepId, long aP2_UserMemRoleRoleId)
		{
			this.A286UserGUID = aP0_UserGUID;
			this.A1RepId = aP1_RepId;
			this.A78UserMemRoleRoleId = aP2_UserMemRoleRoleId;
			this.Gxm1usermemrole = new SdtUserMemRole(context) ;
			initialize();
			executePrivate();
			aP3_Gxm1usermemrole=this.Gxm1usermemrole;
			return Gxm1usermemrole ;
		}

		public void executeSubmit(String aP0_UserGUID, int aP1_RepId, long aP2_UserMemRoleRoleId, out SdtUserMemRole aP3_Gxm1usermemrole)
		{
			usermemroleloader objusermemroleloader;
			objusermemroleloader = new usermemroleloader();
			objusermemroleloader.A286UserGUID = aP0_UserGUID;
			objusermemroleloader.A1RepId = aP1_RepId;
			objusermemroleloader.A78UserMemRoleRoleId = aP2_UserMemRoleRoleId;
			objusermemroleloader.Gxm1usermemrole = new SdtUserMemRole(context) ;
			objusermemroleloader.context.SetSubmitInitialConfig(context);
			objusermemroleloader.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),(object)objusermemroleloader);
			aP3_Gxm1usermemrole=this.Gxm1usermemrole;
		}

		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((usermemroleloader)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", e);
				throw;
			}
		}

		void executePrivate()
		{
			/* Using cursor P001L2 */
			pr_default.execute(0, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
			// Status 101 is treated as no row. The break makes the body run at most once, and it
			// fills the result from the input keys, which equal the fetched columns because the
			// query matches on all three.
			while ( (pr_default.getStatus(0) != 101) )
			{
				Gxm1usermemrole.gxTpr_Userguid = A286UserGUID;
				Gxm1usermemrole.gxTpr_Repid = A1RepId;
				Gxm1usermemrole.gxTpr_Usermemroleroleid = A78UserMemRoleRoleId;
				break;
			}
			// The cursor is closed before cleanup, which closes connections only for an instance
			// that created its own context.
			pr_default.close(0);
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

		public override void initialize( )
		{
			scmdbuf = "";
			P001L2_A286UserGUID = new String[] {""} ;
			P001L2_A1RepId = new int[1] ;
			P001L2_A78UserMemRoleRoleId = new long[1] ;
			// The order of the buffer arrays here must match the buf indexes written in
			// getResults, and the order of the arguments passed to execute(0, ...) must match the
			// parameter positions in setParameters.
			pr_default = new DataStoreProvider(context, new usermemroleloader__default(),
				new Object[][] {
					new Object[] {
					P001L2_A286UserGUID, P001L2_A1RepId, P001L2_A78UserMemRoleRoleId
					}
				}
			);
			context.Gx_err = 0;
		}

		private String scmdbuf ;
		private String A286UserGUID ;
		private int A1RepId ;
		private long A78UserMemRoleRoleId ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private String[] P001L2_A286UserGUID ;
		private int[] P001L2_A1RepId ;
		private long[] P001L2_A78UserMemRoleRoleId ;
		private SdtUserMemRole aP3_Gxm1usermemrole ;
		private SdtUserMemRole Gxm1usermemrole ;
	}

	public class usermemroleloader__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Static and built on the first getCursors call, so every instance shares one set of
		/// cursor definitions.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				 Object[] prmP001L2;
				 prmP001L2 = new Object[] {
				new Object[] {"@UserGUID",SqlDbType.NChar,40,0} ,
				new Object[] {"@RepId",SqlDbType.Int,9,0} ,
				new Object[] {"@UserMemRoleRoleId",SqlDbType.Decimal,12,0}
				} ;
				def= new CursorDef[] {
					new CursorDef("P001L2", "SELECT [UserGUID], [RepId], [UserMemRoleRoleId] FROM gam.[UserMemRole] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID and [RepId] = @RepId and [UserMemRoleRoleId] = @UserMemRoleRoleId ORDER BY [UserGUID], [RepId], [UserMemRoleRoleId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP001L2,1, GxCacheFrequency.OFF,false,true )
				};
			 }
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
				// Column positions are 1-based, and the read width of 40 matches the NChar(40)
				// declared for @UserGUID.
				case 0 :
					((String[]) buf[0])[0] = rslt.getString(1, 40) ;
					((int[]) buf[1])[0] = rslt.getInt(2) ;
					((long[]) buf[2])[0] = rslt.getLong(3) ;
					break;
			}
		}

		public void setParameters( int cursor ,
                                   IFieldSetter stmt ,
                                   Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					// Positions 1 to 3 follow the @UserGUID, @RepId and @UserMemRoleRoleId order
					// declared in cursorDefinitions.
					stmt.SetParameter(1, (String)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					break;
			}
		}

		public String getDataStoreName( )
		{
			// Names the data store the cursor runs against, so the query goes to GAM even though
			// the provider field is called pr_default.
			return "GAM";
		}

	}

}
