/*
 * Keeps a GAM remote SDT in the web session under the key "GAMRemote", serialized as JSON. The
 * mode string selects the action. "get" loads the session value into the SDT, "set" stores the SDT
 * and "rem" deletes the entry. Any other mode does nothing. The session is fetched in initialize,
 * which has to run before executePrivate.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace Jalnora.Security.API.Db2ISeries
{
	public class gamwebsessiongamremoteapi : GXProcedure
	{
		public gamwebsessiongamremoteapi( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamwebsessiongamremoteapi( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_WSMode ,
							 ref SdtWebSessionGAMRemoteSDT aP1_WSGAMRemote )
		{
			// The caller's SDT object is used directly, so a "get" fills that same object before
			// it is handed back by ref.
			this.AV11WSMode = aP0_WSMode;
			this.AV10WSGAMRemote = aP1_WSGAMRemote;
			initialize();
			executePrivate();
			aP1_WSGAMRemote=this.AV10WSGAMRemote;
		}

		public SdtWebSessionGAMRemoteSDT executeUdp( string aP0_WSMode )
		{
			this.AV11WSMode = aP0_WSMode;
			// This overload starts from the field, not a caller value. On a first call the field
			// is unassigned, so "set" and "get" act on a new empty SDT.
			this.AV10WSGAMRemote = aP1_WSGAMRemote ?? new SdtWebSessionGAMRemoteSDT(context);
			initialize();
			executePrivate();
			aP1_WSGAMRemote=this.AV10WSGAMRemote;
			return AV10WSGAMRemote ;
		}

		public void executeSubmit( string aP0_WSMode,
								   ref SdtWebSessionGAMRemoteSDT aP1_WSGAMRemote )
		{
			gamwebsessiongamremoteapi objgamwebsessiongamremoteapi;
			objgamwebsessiongamremoteapi = new gamwebsessiongamremoteapi();
			objgamwebsessiongamremoteapi.AV11WSMode = aP0_WSMode;
			objgamwebsessiongamremoteapi.AV10WSGAMRemote = aP1_WSGAMRemote;
			objgamwebsessiongamremoteapi.context.SetSubmitInitialConfig(context);
			objgamwebsessiongamremoteapi.initialize();
			ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new WaitCallback( executePrivateCatch )),objgamwebsessiongamremoteapi);
			// The queued copy works on the caller's SDT, and the ref value returned here is that
			// copy's field.
			aP1_WSGAMRemote=objgamwebsessiongamremoteapi.AV10WSGAMRemote;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamwebsessiongamremoteapi)stateInfo).executePrivate();
			}
			catch ( Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The modes are compared as exact strings; an unrecognized mode leaves both the
			// session and the SDT untouched.
			if ( StringUtil.StrCmp(AV11WSMode, "get") == 0 )
			{
				AV10WSGAMRemote.FromJSonString(AV9WebSession.Get("GAMRemote"));
			}
			else if ( StringUtil.StrCmp(AV11WSMode, "set") == 0 )
			{
				// The SDT is stored as JSON text under the shared key and replaces any earlier
				// value.
				AV9WebSession.Set("GAMRemote", AV10WSGAMRemote.ToJSonString(false));
			}
			else if ( StringUtil.StrCmp(AV11WSMode, "rem") == 0 )
			{
				AV9WebSession.Remove("GAMRemote");
			}
			cleanup();
		}

		public override void cleanup()
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}

			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		#region Declarations

		public override void initialize( )
		{
			// The session comes from the current context, so callers that pass in a context act on
			// that request's session.
			AV9WebSession = context.GetSession();
			context.Gx_err = 0;
		}

		private string AV11WSMode ;
		private IGxSession AV9WebSession ;
		private SdtWebSessionGAMRemoteSDT aP1_WSGAMRemote ;
		private SdtWebSessionGAMRemoteSDT AV10WSGAMRemote ;

		#endregion
	}
}
