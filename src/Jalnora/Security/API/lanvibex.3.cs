/*
 * Keeps a login record in the web session as JSON and declares data-store helpers for the GAM
 * store. The procedure copies the mode and login object into fields and gets the session handle.
 * It then runs a get, set or rem branch against the session key GAMLogin and cleans up. One helper
 * defines a single parameterized query over gam.[Application] by repository id and GUID; the other
 * defines no cursors.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;

namespace Jalnora.Security.API
{
	/// <summary>
	/// Supplies the cursor that finds application rows of one repository with a given GUID, and
	/// maps its parameters and result columns by position.
	/// </summary>
	public class gamsessionapiread__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Built once on the first getCursors call and then shared by all instances.
		/// </summary>
		private static CursorDef[] def ;
		public ICursor[] getCursors()
		{
			cursorDefinitions();
			Cursor[] cmds;
			cmds = new Cursor[1];
			cmds[0] = new ForEachCursor(def[0]);
			return cmds;
		}
		private void cursorDefinitions()
		{
			if ( def == null )
			{
				 Object[] Object_1;
				// Parameter order here must match setParameters: the repository id first, then the
				// 40-character GUID.
				Object_1 = new Object[]{
				new Object[]{"@AV10CacheRepository__Id",SqlDbType.Int,9,0} ,
				new Object[]{"@AV31WebAppGUID",SqlDbType.Char,40,0}
				};
				def= new CursorDef[] {
					new CursorDef("P00FO2", "SELECT [AppGUID], [RepId], [AppId], [AppCliId] FROM gam.[Application] WITH (NOLOCK) WHERE ([RepId] = @AV10CacheRepository__Id) AND ([AppGUID] = @AV31WebAppGUID) ORDER BY [RepId], [AppCliId] ",false,GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,false, this, Object_1 ,100, 2, false , false )
				};
			}
		}
		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
					// Column ordinals follow the SELECT list: GUID, repository id, application id,
					// client id; buf[4] records whether the client id came back as null.
					case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 40);
						((int[]) buf[1])[0] = rslt.getInt(2);
						((long[]) buf[2])[0] = rslt.getLong(3);
						((string[]) buf[3])[0] = rslt.getString(4, 40);
						((bool[]) buf[4])[0] = rslt.wasNull(4);
						return;
			}
		}
		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						return;
			}
		}

		public string getDataStoreName( )
		{
			return "GAM";
		}
	}

	/// <summary>
	/// Reads, writes or clears the login object held in the web session under GAMLogin, chosen by
	/// the mode string.
	/// </summary>
	public class gamwebsessionloginapi : GXProcedure
	{
		/// <summary>
		/// Owns its context, so cleanup also closes this context's connections.
		/// </summary>
		public gamwebsessionloginapi( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context, so cleanup leaves its connections open for the caller.
		/// </summary>
		public gamwebsessionloginapi( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_WSMode ,
                           ref SdtWebSessionLoginSDT aP1_WSLogin )
		{
			this.AV12WSMode = aP0_WSMode;
			this.AV11WSLogin = aP1_WSLogin;
			initialize();
			executePrivate();
			aP1_WSLogin=this.AV11WSLogin;
		}

		public SdtWebSessionLoginSDT executeUdp( string aP0_WSMode )
		{
			aP1_WSLogin = new SdtWebSessionLoginSDT(context);
			execute(aP0_WSMode, ref aP1_WSLogin);
			return AV11WSLogin ;
		}

		/// <summary>
		/// Runs the work on a thread-pool thread with a fresh instance whose context takes the
		/// caller's submit configuration, and returns without waiting for it.
		/// </summary>
		public void executeSubmit( string aP0_WSMode ,
                                 ref SdtWebSessionLoginSDT aP1_WSLogin )
		{
			gamwebsessionloginapi objgamwebsessionloginapi;
			objgamwebsessionloginapi = new gamwebsessionloginapi();
			objgamwebsessionloginapi.AV12WSMode = aP0_WSMode;
			objgamwebsessionloginapi.AV11WSLogin = aP1_WSLogin;
			objgamwebsessionloginapi.context.SetSubmitInitialConfig(context);
			objgamwebsessionloginapi.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamwebsessionloginapi);
			aP1_WSLogin=this.AV11WSLogin;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamwebsessionloginapi)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U2 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// A mode other than get, set or rem changes nothing in the session and only cleans up.
			if ( StringUtil.StrCmp(AV12WSMode, "get") == 0 )
			{
				AV11WSLogin.FromJSonString(AV8WebSession.Get("GAMLogin"), null);
			}
			else if ( StringUtil.StrCmp(AV12WSMode, "set") == 0 )
			{
				// Values are stored trimmed and lower-cased, so " Admin " is saved as "admin", and
				// a later get returns that form.
				AV11WSLogin.gxTpr_Namespace = StringUtil.Trim( StringUtil.Lower( AV11WSLogin.gxTpr_Namespace));
				AV11WSLogin.gxTpr_Authenticationtype = StringUtil.Trim( StringUtil.Lower( AV11WSLogin.gxTpr_Authenticationtype));
				AV11WSLogin.gxTpr_Username = StringUtil.Trim( StringUtil.Lower( AV11WSLogin.gxTpr_Username));
				AV8WebSession.Set("GAMLogin", AV11WSLogin.ToJSonString(false));
			}
			else if ( StringUtil.StrCmp(AV12WSMode, "rem") == 0 )
			{
				AV8WebSession.Remove("GAMLogin");
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance that created its own context closes connections.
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
			// Must run before executePrivate, which reads and writes this session handle.
			AV8WebSession = context.GetSession();
			/* Clear Local Variables */
			context.Gx_err = 0;
		}

		private string AV12WSMode ;
		private IGxSession AV8WebSession ;
		private SdtWebSessionLoginSDT aP1_WSLogin ;
		private SdtWebSessionLoginSDT AV11WSLogin ;
	}

	/// <summary>
	/// Reports the GAM store but defines no cursors, so getCursors returns an empty array and the
	/// result and parameter callbacks do nothing.
	/// </summary>
	public class gamgetrememberuser__gam : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def ;
		public ICursor[] getCursors()
		{
			cursorDefinitions();
			Cursor[] cmds;
			cmds=new Cursor[0];
			return cmds ;
		}

		private void cursorDefinitions()
		{
			if ( def == null )
			{
				def= new CursorDef[] {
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
		}

		public string getDataStoreName( )
		{
			return "GAM";
		}
	}

}
