/*
 * Builds the base URL of the current web request: scheme from the request's secure flag, then
 * host, an optional port and the script path. Outside a web application, as reported by
 * gamiswebapplication, the result is an empty string. The request wrapper is created in
 * initialize, and each entry point runs initialize before executePrivate.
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
	public class gamreturncurrentdomain : GXProcedure
	{
		public gamreturncurrentdomain( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamreturncurrentdomain( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( bool aP0_IncludePort ,
							 out string aP1_CurrentDomain )
		{
			this.AV15IncludePort = aP0_IncludePort;
			this.AV9CurrentDomain = "" ;
			initialize();
			executePrivate();
			aP1_CurrentDomain=this.AV9CurrentDomain;
		}

		public String executeUdp( bool aP0_IncludePort )
		{
			execute(aP0_IncludePort, out aP1_CurrentDomain);
			return AV9CurrentDomain ;
		}

		public void executeSubmit( bool aP0_IncludePort ,
								   out string aP1_CurrentDomain )
		{
			gamreturncurrentdomain objgamreturncurrentdomain;
			objgamreturncurrentdomain = new gamreturncurrentdomain();
			objgamreturncurrentdomain.AV15IncludePort = aP0_IncludePort;
			objgamreturncurrentdomain.AV9CurrentDomain = "" ;
			objgamreturncurrentdomain.context.SetSubmitInitialConfig(context);
			objgamreturncurrentdomain.initialize();
			Submit( executePrivateCatch,objgamreturncurrentdomain);
			aP1_CurrentDomain=this.AV9CurrentDomain;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamreturncurrentdomain)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);;
				throw ;
			}
		}

		void executePrivate( )
		{
			AV14CurrentURL = "";
			if ( new gamiswebapplication(context).executeUdp( ) )
			{
				// Secure equal to 1 selects https; any other value falls back to http.
				if ( AV12URLExecute.Secure == 1 )
				{
					AV14CurrentURL = "https://";
				}
				else
				{
					AV14CurrentURL = "http://";
				}
				AV14CurrentURL += AV12URLExecute.ServerHost;
				// The port is added only when the caller asks and it is not the scheme default:
				// with https, 8443 gives ":8443" and 443 gives nothing; with http, 80 and 0 give
				// nothing and 8080 gives ":8080".
				if ( AV15IncludePort )
				{
					AV8CurrentPort = "";
					if ( AV12URLExecute.Secure == 1 )
					{
						if ( ! ( AV12URLExecute.ServerPort == 443 ) )
						{
							// Str formats the port as a width-10 number with no decimals, padded
							// with blanks, so Trim is needed to keep spaces out of the URL.
							AV8CurrentPort = ":" + StringUtil.Trim( StringUtil.Str( (decimal)(AV12URLExecute.ServerPort), 10, 0));
						}
					}
					else
					{
						if ( ( AV12URLExecute.ServerPort != 80 ) && ( AV12URLExecute.ServerPort != 0 ) )
						{
							AV8CurrentPort = ":" + StringUtil.Trim( StringUtil.Str( (decimal)(AV12URLExecute.ServerPort), 10, 0));
						}
					}
					AV14CurrentURL += AV8CurrentPort;
				}
				if ( StringUtil.StrCmp(StringUtil.Trim( AV12URLExecute.ScriptPath), "//") == 0 )
				{
					AV14CurrentURL += "/";
				}
				else
				{
					AV14CurrentURL += AV12URLExecute.ScriptPath;
				}
			}
			// The final Trim strips blanks around the assembled URL; outside a web application the
			// empty string passes through unchanged.
			AV9CurrentDomain = StringUtil.Trim( AV14CurrentURL);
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
			AV9CurrentDomain = "" ;
			AV14CurrentURL = "" ;
			AV12URLExecute = new GxHttpRequest( context);
			AV8CurrentPort = "" ;
		}

		private bool AV15IncludePort ;
		private string AV9CurrentDomain ;
		private string AV14CurrentURL ;
		private string aP1_CurrentDomain ;
		private string AV8CurrentPort ;
		private GxHttpRequest AV12URLExecute ;
	}

}
