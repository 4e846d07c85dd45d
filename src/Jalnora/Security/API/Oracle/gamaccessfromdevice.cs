/*
 * Reads the current HTTP request to decide whether the caller is a smart-device client and, if it
 * is, pulls the OAuth token out of the Authorization header. A call to execute clears both
 * outputs, runs initialize to build the request wrapper, then runs executePrivate, which inspects
 * the headers and ends with cleanup. The results are then copied to the out parameters.
 * executeSubmit runs the same work on a pool thread using a fresh instance.
 */
using System;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
namespace Jalnora.Security.API.Oracle
{
	public class gamaccessfromdevice : GXProcedure
	{
		/// <summary>
		/// A standalone instance creates its own context and loads the data stores; IsMain = true
		/// makes cleanup close the connections.
		/// </summary>
		public gamaccessfromdevice( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// A nested call shares the caller's context, and IsMain = false keeps cleanup from closing
		/// the caller's connections.
		/// </summary>
		public gamaccessfromdevice( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( out string aP0_OauthToken ,
							 out bool aP1_isOK )
		{
			this.AV11OauthToken = "" ;
			this.AV10isOK = false ;
			// initialize must run before executePrivate, because it creates AV9HttpRequest, which
			// executePrivate reads.
			initialize();
			executePrivate();
			aP0_OauthToken=this.AV11OauthToken;
			aP1_isOK=this.AV10isOK;
		}

		public bool executeUdp( out string aP0_OauthToken )
		{
			execute(out aP0_OauthToken, out aP1_isOK);
			return AV10isOK ;
		}

		public void executeSubmit( out string aP0_OauthToken ,
								   out bool aP1_isOK )
		{
			gamaccessfromdevice objgamaccessfromdevice;
			objgamaccessfromdevice = new gamaccessfromdevice();
			objgamaccessfromdevice.AV11OauthToken = "" ;
			objgamaccessfromdevice.AV10isOK = false ;
			objgamaccessfromdevice.context.SetSubmitInitialConfig(context);
			objgamaccessfromdevice.initialize();
			// The queued instance runs executePrivate through executePrivateCatch on a pool
			// thread, and this method returns without waiting for it.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamaccessfromdevice);
			aP0_OauthToken=this.AV11OauthToken;
			aP1_isOK=this.AV10isOK;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamaccessfromdevice)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The exception is written to the event log before it is rethrown, so pool-thread
				// failures leave a trace.
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			AV10isOK = false;
			AV11OauthToken = "";
			AV8HeaderAppSmartDevice = AV9HttpRequest.GetHeader("GeneXus-Agent");
			// StringSearch returns a 1-based position, so any occurrence of "SmartDevice" in the
			// agent header counts; without it, isOK stays false and the token stays empty.
			if ( StringUtil.StringSearch( AV8HeaderAppSmartDevice, "SmartDevice", 1) > 0 )
			{
				// isOK turns true on device detection alone, even when no usable token follows.
				AV10isOK = true;
				AV12HeaderOAuth = AV9HttpRequest.GetHeader("Authorization");
				// The first six characters must equal "OAuth " with its trailing space; for
				// example, "Bearer x" leaves the token empty.
				if ( StringUtil.StrCmp(StringUtil.Substring( AV12HeaderOAuth, 1, 6), "OAuth ") == 0 )
				{
					// The token is taken from position 7 for at most 120 characters, then trimmed;
					// for example, "OAuth  abc123 " gives "abc123".
					AV11OauthToken = StringUtil.Trim( StringUtil.Substring( AV12HeaderOAuth, 7, 120));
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
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV8HeaderAppSmartDevice = "";
			// The request wrapper is bound to the context, so it reads the request that this
			// context serves.
			AV9HttpRequest = new GeneXus.Http.Server.GxHttpRequest( context);
			AV12HeaderOAuth = "";
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV11OauthToken ;
		private string AV8HeaderAppSmartDevice ;
		private string AV12HeaderOAuth ;
		private bool AV10isOK ;
		private GeneXus.Http.Server.GxHttpRequest AV9HttpRequest ;
		private string aP0_OauthToken ;
		private bool aP1_isOK ;
	}

}
