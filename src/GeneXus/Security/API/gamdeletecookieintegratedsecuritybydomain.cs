/*
 * Clears the integrated-security-by-domain cookie when the repository has that feature enabled.
 * With onlyIfServer false, the cookie is cleared for any enabled repository. With onlyIfServer
 * true, it is cleared only when the repository's mode is "server". The cookie is overwritten with
 * an empty value and DateTime.MinValue as its expiry, for the repository's configured domain and
 * path "/". Nothing is returned to the caller.
 */
using GeneXus.Core.genexus.common;
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
namespace GeneXus.Security.API
{
	public class gamdeletecookieintegratedsecuritybydomain : GXProcedure
	{
		public gamdeletecookieintegratedsecuritybydomain( )
		{
			context = new GxContext( ) ;
            DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamdeletecookieintegratedsecuritybydomain( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           bool aP1_onlyIfServer )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV12onlyIfServer = aP1_onlyIfServer;
			initialize();
			executePrivate();
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 bool aP1_onlyIfServer )
		{
			gamdeletecookieintegratedsecuritybydomain objgamdeletecookieintegratedsecuritybydomain;
			objgamdeletecookieintegratedsecuritybydomain = new gamdeletecookieintegratedsecuritybydomain();
			objgamdeletecookieintegratedsecuritybydomain.AV8CacheRepository = aP0_CacheRepository;
			objgamdeletecookieintegratedsecuritybydomain.AV12onlyIfServer = aP1_onlyIfServer;
			objgamdeletecookieintegratedsecuritybydomain.context.SetSubmitInitialConfig(context);
			objgamdeletecookieintegratedsecuritybydomain.initialize();
			Submit( executePrivateCatch,objgamdeletecookieintegratedsecuritybydomain);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamdeletecookieintegratedsecuritybydomain)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			if ( AV8CacheRepository.gxTpr_Integratedsecuritybydomainenable )
			{
				// Deleting is the default, and the onlyIfServer check below can only turn it off.
				AV13DeleteCookie = true;
				if ( AV12onlyIfServer )
				{
					// The mode is compared with StrCmp against the lowercase text "server"; any
					// other mode keeps the cookie.
					if ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Integratedsecuritybydomainmode, "server") == 0 )
					{
						AV13DeleteCookie = true;
					}
					else
					{
						AV13DeleteCookie = false;
					}
				}
				if ( AV13DeleteCookie )
				{
					// The rewritten cookie takes its secure flag from the current request's Secure
					// value.
					AV9isSecure = (short)(AV11HTTPRequest.Secure);
					// The result of SetCookie is stored but not checked.
					AV10res = context.SetCookie( "GAMIntSecByDomain", "", "/", DateTime.MinValue, AV8CacheRepository.gxTpr_Integratedsecuritybydomainname, (int)AV9isSecure);
				}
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
			ExitApp();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			// The request object is created here so executePrivate can read whether the current
			// request is secure.
			AV11HTTPRequest = new GxHttpRequest( context) ;
		}

		private short AV9isSecure ;
		private short AV10res ;
		private bool AV12onlyIfServer ;
		private bool AV13DeleteCookie ;
		private GxHttpRequest AV11HTTPRequest ;
		private SdtCacheRepository AV8CacheRepository ;
	}

}
