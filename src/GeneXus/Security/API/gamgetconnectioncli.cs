/*
 * Resolves the client connection for the current request and returns it with an error list.
 * executePrivate first loads a JSON copy kept in the web session under "GAMConCli". Only if the
 * connection name is still blank does it pick a repository GUID or connection name and ask
 * gamgetconnectiongam for the connection. The GUID comes from ForceRepGUID when given, otherwise
 * from the OAuth token when gamaccessfromdevice reports device access; failing both, the name
 * comes from the "GAMRememberUser" cookie. Each entry point sets its inputs, calls initialize,
 * then runs executePrivate, which ends in cleanup.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>
	/// GeneXus.Security.API.gamgetconnectioncli
	/// </summary>
	public class gamgetconnectioncli : GXProcedure
	{
	   public gamgetconnectioncli( )
		{
			// The no-argument constructor builds and owns its context and data stores, so IsMain
			// is true and cleanup closes the connections it opened.
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamgetconnectioncli( IGxContext context )
		{
			// Reuses the caller's context; IsMain false keeps cleanup from closing connections the
			// caller still owns.
			this.context = context;
			IsMain = false;
		}

	  public void release( )
	  {
		}

		public void execute( string aP0_ForceRepGUID ,
							 out SdtCacheConnectionCli aP1_ConnectionCli ,
							 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV23ForceRepGUID = aP0_ForceRepGUID;
			// Outputs start empty on every call; if neither the session nor the lookup fills them,
			// the caller receives these empty objects.
			this.AV13ConnectionCli = new SdtCacheConnectionCli(context) ;
			this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP1_ConnectionCli=this.AV13ConnectionCli;
			aP2_Errors=this.AV15Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_ForceRepGUID ,
														 out SdtCacheConnectionCli aP1_ConnectionCli )
		{
			execute(aP0_ForceRepGUID, out aP1_ConnectionCli, out aP2_Errors);
			return AV15Errors ;
		}

		public void executeSubmit( string aP0_ForceRepGUID ,
									out SdtCacheConnectionCli aP1_ConnectionCli ,
									out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			gamgetconnectioncli objgamgetconnectioncli;
			// The background run uses a new instance with its own context, seeded with the
			// caller's submit settings, so its fields are separate from this instance's.
			objgamgetconnectioncli = new gamgetconnectioncli();
			objgamgetconnectioncli.AV23ForceRepGUID = aP0_ForceRepGUID;
			objgamgetconnectioncli.AV13ConnectionCli = new SdtCacheConnectionCli(context) ;
			objgamgetconnectioncli.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objgamgetconnectioncli.context.SetSubmitInitialConfig(context);
			objgamgetconnectioncli.initialize();
			ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)),objgamgetconnectioncli);
			// The out values come from this instance's fields, not the queued one's, and are
			// assigned without waiting for the work item.
			aP1_ConnectionCli=this.AV13ConnectionCli;
			aP2_Errors=this.AV15Errors;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetconnectioncli)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV16String = AV11WebSession.Get("GAMConCli");
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16String)) )
			{
				// Stored JSON fills the fresh output object; a blank session value leaves it empty
				// and leads to the lookup below.
				AV13ConnectionCli.FromJSonString(AV16String, null);
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV13ConnectionCli.gxTpr_Name)) || String.IsNullOrEmpty(StringUtil.RTrim( AV13ConnectionCli.gxTpr_Name)) )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23ForceRepGUID)) )
				{
					AV21RepositoryGUID = AV23ForceRepGUID;
				}
				else
				{
					GXt_boolean1 = AV19isFromDevice;
					new gamaccessfromdevice(context ).execute( out  AV20OauthToken, out  AV24AppClientID, out  GXt_boolean1) ;
					AV19isFromDevice = GXt_boolean1;
					if ( AV19isFromDevice )
					{
						GXt_char2 = AV21RepositoryGUID;
						new gamgetrepositoryguidgiventoken(context ).execute(  AV20OauthToken, out  GXt_char2) ;
						AV21RepositoryGUID = GXt_char2;
					}
					else
					{
						new gamcookieapi(context ).execute(  "get",  "GAMRememberUser", ref  AV17Text,  DateTime.MinValue, ref  AV22Errors2) ;
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17Text)) )
						{
							// Keeps the cookie text before its first ";": for "conA;x" the ";" is
							// found at position 5 counting from 1, so Substring(text, 1, 4) yields
							// "conA".
							AV18Len = (short)(StringUtil.StringSearch( AV17Text, ";", 1));
							AV12ConName = StringUtil.Substring( AV17Text, 1, AV18Len-1);
						}
						else
						{
							// With no cookie the name is empty, and in this branch
							// AV21RepositoryGUID is still "" from initialize, so
							// gamgetconnectiongam receives two blank keys.
							AV12ConName = "";
						}
					}
				}
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV13ConnectionCli.gxTpr_Name)) )
				{
					// Replaces both the connection and the error collection with the ones
					// gamgetconnectiongam returns, so errors the caller sees come from this call.
					new gamgetconnectiongam(context ).execute(  AV12ConName,  AV21RepositoryGUID,  false, out  AV13ConnectionCli, out  AV15Errors) ;
				}
			}
			this.cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only a self-created context has its connections closed; a shared one stays open for
			// the caller.
			if (IsMain)
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV16String = "";
			AV11WebSession = context.GetSession();
			AV21RepositoryGUID = "";
			AV20OauthToken = "";
			GXt_char2 = "";
			AV17Text = "";
			Gx_date = DateTime.MinValue;
			AV22Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
			AV12ConName = "";
			Gx_date = DateTimeUtil.Today( context);
			/* GeneXus formulas. */
			Gx_date = DateTimeUtil.Today( context);
			context.Gx_err = 0;
		}

		private short AV18Len ;
		private string AV23ForceRepGUID ;
		private string AV16String ;
		private string AV21RepositoryGUID ;
		private string AV20OauthToken ;
		private string AV24AppClientID ;
		private string GXt_char2 ;
		private string AV17Text ;
		private string AV12ConName ;
		private DateTime Gx_date ;
		private bool AV19isFromDevice ;
		private bool GXt_boolean1 ;
		private IGxSession AV11WebSession ;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV15Errors ;
		private GXBaseCollection<SdtErrorSDT> AV22Errors2 ;
		private SdtCacheConnectionCli aP1_ConnectionCli ;
		private SdtCacheConnectionCli AV13ConnectionCli ;
	}

}
