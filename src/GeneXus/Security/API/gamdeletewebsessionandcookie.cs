/*
 * Renews the current web session while keeping selected values across the renewal. executePrivate
 * first checks whether the stored session belongs to the repository's anonymous user. It then
 * captures three web-session keys, renews the session, and writes back the anonymous session and
 * any non-blank keys. Unless the call is part of a login, it also deletes the domain's
 * integrated-security cookie. Both execute and executeSubmit call initialize before
 * executePrivate, because executePrivate reads the fields that initialize creates.
 */
using GeneXus.Cryptography;
using GeneXus.Security.API;
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http.Server;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamdeletewebsessionandcookie : GXProcedure
	{
		public gamdeletewebsessionandcookie( )
		{
			// Builds its own context and loads its data stores; IsMain makes cleanup close this
			// context's connections.
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamdeletewebsessionandcookie( IGxContext context )
		{
			// Shares the caller's context, so IsMain stays false and cleanup leaves the caller's
			// connections open.
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 bool aP1_isLogin )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV23isLogin = aP1_isLogin;
			initialize();
			executePrivate();
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   bool aP1_isLogin )
		{
			gamdeletewebsessionandcookie objgamdeletewebsessionandcookie;
			// The queued work runs on a separate instance with its own context, which copies the
			// caller's configuration before initialize runs.
			objgamdeletewebsessionandcookie = new gamdeletewebsessionandcookie();
			objgamdeletewebsessionandcookie.AV8CacheRepository = aP0_CacheRepository;
			objgamdeletewebsessionandcookie.AV23isLogin = aP1_isLogin;
			objgamdeletewebsessionandcookie.context.SetSubmitInitialConfig(context);
			objgamdeletewebsessionandcookie.initialize();
			Submit( executePrivateCatch,objgamdeletewebsessionandcookie);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamdeletewebsessionandcookie)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Logs the exception and then rethrows it, so the failure still reaches Submit's
				// caller.
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMDeleteWebSessionAndCookie ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV8CacheRepository.gxTpr_Id), 9, 0));
				context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.BoolToStr( AV23isLogin));
			}
			AV17isAnonymousSession = false;
			if ( AV8CacheRepository.gxTpr_Giveanonymoussession )
			{
				new gamreadwebsessionsession(context ).execute( out  AV19Session) ;
				// A session counts as anonymous only when its token is not blank and its user GUID
				// exactly equals the repository's anonymous user GUID.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV19Session.gxTpr_Token)) && ( StringUtil.StrCmp(AV19Session.gxTpr_User.gxTpr_Guid, AV8CacheRepository.gxTpr_Anonymoususerguid) == 0 ) )
				{
					AV17isAnonymousSession = true;
				}
			}
			// These values are read before Renew and set again after it, so they survive the
			// session renewal.
			AV14ConnectionCliString = AV20WebSession.Get("GAMConCli");
			AV15ErrorString = AV20WebSession.Get("GAMError");
			AV16ErroURLCliString = AV20WebSession.Get("GAMErrorURL");
			AV20WebSession.Renew();
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				// AV19Session always exists after initialize, so this line runs even when no
				// anonymous session was read; the GUID is then the one in a fresh SessionSDT.
				context.StatusMessage( "GAMTrace-GAMDeleteWebSessionAndCookie - "+StringUtil.Trim( AV19Session.gxTpr_User.gxTpr_Guid));
				context.StatusMessage( "GAMTrace-GAMDeleteWebSessionAndCookie - "+StringUtil.Trim( AV14ConnectionCliString));
				context.StatusMessage( "GAMTrace-GAMDeleteWebSessionAndCookie - "+StringUtil.Trim( AV16ErroURLCliString)+" - "+StringUtil.Trim( AV15ErrorString));
			}
			AV21isSecure = AV22HTTPRequest.Secure;
			if ( AV17isAnonymousSession )
			{
				// Stores the anonymous session in the renewed web session; any errors are
				// collected in AV11Errors.
				new gamsavewebsessionsession(context ).execute(  AV8CacheRepository,  true,  AV19Session, out  AV11Errors) ;
			}
			// RTrim before the emptiness test means whitespace-only values are not restored.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14ConnectionCliString)) )
			{
				AV20WebSession.Set("GAMConCli", AV14ConnectionCliString);
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15ErrorString)) )
			{
				AV20WebSession.Set("GAMError", AV15ErrorString);
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16ErroURLCliString)) )
			{
				AV20WebSession.Set("GAMErrorURL", AV16ErroURLCliString);
			}
			if ( ! AV23isLogin )
			{
				// Logins skip this step; every other call removes the integrated-security cookie.
				new gamdeletecookieintegratedsecuritybydomain(context ).execute(  AV8CacheRepository,  false) ;
			}
			// Closes connections only for an instance that owns its context, then calls ExitApp.
			cleanup();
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

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV19Session = new SdtSessionSDT(context);
			AV14ConnectionCliString = "";
			// Binds the web session to the context, so the keys read and set above act on that
			// context's session.
			AV20WebSession = context.GetSession();
			AV15ErrorString = "";
			AV16ErroURLCliString = "";
			AV22HTTPRequest = new GxHttpRequest( context);
			AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
		}

		private short AV21isSecure ;
		private string AV14ConnectionCliString ;
		private string AV15ErrorString ;
		private string AV16ErroURLCliString ;
		private bool AV23isLogin ;
		private bool AV17isAnonymousSession ;
		private GeneXus.Http.IGxSession AV20WebSession ;
		private GeneXus.Http.Server.GxHttpRequest AV22HTTPRequest ;
		private GXBaseCollection<SdtErrorSDT> AV11Errors ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtSessionSDT AV19Session ;
	}

}
