/*
 * Returns the value of a request header whose name comes from the message lookup of
 * redirect_clientloginurl, but only when gamiswebapplication reports a web application; otherwise
 * the result is empty. Each of the execute, executeUdp and executeSubmit entry points resets the
 * result through initialize before executePrivate runs, and cleanup closes connections only when
 * this instance made its own context.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using GeneXus.Http;
using GeneXus.Http.Server;
using System.Web.Services.Protocols;

namespace GeneXus.Security.API
{
	public class gamgetredirect_clientloginurl : GXProcedure
	{
		public gamgetredirect_clientloginurl( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamgetredirect_clientloginurl( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out string aP0_redirect_clientURL )
		{
			this.AV9redirect_clientURL = "" ;
			initialize();
			executePrivate();
			aP0_redirect_clientURL=this.AV9redirect_clientURL;
		}

		public String executeUdp( )
		{
			execute(out aP0_redirect_clientURL);
			return AV9redirect_clientURL ;
		}

		public void executeSubmit( out string aP0_redirect_clientURL )
		{
			gamgetredirect_clientloginurl objgamgetredirect_clientloginurl;
			objgamgetredirect_clientloginurl = new gamgetredirect_clientloginurl();
			objgamgetredirect_clientloginurl.AV9redirect_clientURL = "" ;
			objgamgetredirect_clientloginurl.context.SetSubmitInitialConfig(context);
			objgamgetredirect_clientloginurl.initialize();
			Submit( executePrivateCatch,objgamgetredirect_clientloginurl);
			aP0_redirect_clientURL=this.AV9redirect_clientURL;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetredirect_clientloginurl)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);;
				throw ;
			}
		}

		void executePrivate( )
		{
			// When the check fails the header is not read and the caller gets the empty string set
			// by initialize.
			if ( new gamiswebapplication(context).executeUdp( ) )
			{
				// The header name is resolved through context.GetMessage rather than used
				// literally; the request object comes from initialize and is bound to this
				// procedure's context.
				AV9redirect_clientURL = AV8HttpRequest.GetHeader( context.GetMessage( "redirect_clientloginurl", "")) ;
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

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV9redirect_clientURL = "" ;
			// The request wrapper is created on the procedure's context, which is what
			// executePrivate reads the header from.
			AV8HttpRequest = new GxHttpRequest( context);
		}

		private string AV9redirect_clientURL ;
		private GxHttpRequest AV8HttpRequest ;
		private string aP0_redirect_clientURL ;
	}

}
