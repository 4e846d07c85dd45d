/*
 * Reads, writes or clears a login record kept in the web session under the key "GAMLogin", as
 * chosen by a mode string. Each entry point sets the mode and the record, calls initialize to bind
 * the session, then runs executePrivate, which ends in cleanup. "get" fills the record from the
 * stored JSON. "set" normalizes three text fields and stores the record as JSON. "rem" deletes the
 * entry, and any other mode only cleans up.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
	public class gamwebsessionloginapi : GXProcedure
	{
		/// <summary>
		/// Builds its own context, and IsMain true makes cleanup close that context's connections.
		/// </summary>
		public gamwebsessionloginapi( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context, and IsMain false leaves its connections open for the
		/// caller.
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
			this.AV12WSMode = aP0_WSMode;
			// Starts from an empty record, so a "get" call returns only what the session holds.
			this.AV11WSLogin = new SdtWebSessionLoginSDT(context);
			initialize();
			executePrivate();
			aP1_WSLogin=this.AV11WSLogin;
			return AV11WSLogin ;
		}

		public void executeSubmit( string aP0_WSMode ,
						 ref SdtWebSessionLoginSDT aP1_WSLogin )
		{
			gamwebsessionloginapi objgamwebsessionloginapi;
			objgamwebsessionloginapi = new gamwebsessionloginapi();
			objgamwebsessionloginapi.AV12WSMode = aP0_WSMode;
			objgamwebsessionloginapi.AV11WSLogin = aP1_WSLogin;
			objgamwebsessionloginapi.context.SetSubmitInitialConfig(context);
			objgamwebsessionloginapi.initialize();
			// The work runs later on a pool thread on the separate instance, so this method can
			// return before the session is touched.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgamwebsessionloginapi);
			aP1_WSLogin=this.AV11WSLogin;
		}

		private void executePrivateCatch(Object stateInfo)
		{
			try
			{
				((gamwebsessionloginapi)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			if ( StringUtil.StrCmp(AV12WSMode, "get") == 0 )
			{
				AV11WSLogin.FromJSonString(AV8WebSession.Get("GAMLogin"));
			}
			else if ( StringUtil.StrCmp(AV12WSMode, "set") == 0 )
			{
				// Values are lowercased and then trimmed, so " MyNS " is stored as "myns".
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
			// Must run before executePrivate, because the session field stays null until it is set
			// here.
			AV8WebSession = context.GetSession();
			context.Gx_err = 0;
		}

		private string AV12WSMode ;
		private GeneXus.Http.IGxSession AV8WebSession ;
		private SdtWebSessionLoginSDT aP1_WSLogin ;
		private SdtWebSessionLoginSDT AV11WSLogin ;
	}

}
