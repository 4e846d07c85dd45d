/*
 * Rebuilds the URL of the current request. For a web application answering a POST, it returns the
 * Referer header. For any other web request, it joins the current domain, the script name and the
 * query string, after cutting off the trailing gx-no-cache or gxajaxEvt argument. Outside a web
 * application, the result stays the empty string that execute sets. gamiswebapplication and
 * gamreturncurrentdomain supply the environment checks and the domain. initialize must create the
 * request wrapper before executePrivate runs.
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
	public class gamreturncurrenturl : GXProcedure
	{
		public gamreturncurrenturl( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		public gamreturncurrenturl( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( out string aP0_CurrentURL )
		{
			this.AV9CurrentURL = "" ;
			initialize();
			executePrivate();
			aP0_CurrentURL=this.AV9CurrentURL;
		}

		public string executeUdp( )
		{
			execute(out aP0_CurrentURL);
			return AV9CurrentURL ;
		}

		public void executeSubmit( out string aP0_CurrentURL )
		{
			gamreturncurrenturl objgamreturncurrenturl;
			objgamreturncurrenturl = new gamreturncurrenturl();
			objgamreturncurrenturl.AV9CurrentURL = "" ;
			objgamreturncurrenturl.context.SetSubmitInitialConfig(context);
			objgamreturncurrenturl.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamreturncurrenturl);
			aP0_CurrentURL=this.AV9CurrentURL;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamreturncurrenturl)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			// The flag is reset on every run, so only a web POST takes the Referer path.
			AV17IsPostMethod = false;
			GXt_boolean1 = AV18isWebApplication;
			// GXt_boolean1 is a temporary that receives the out parameter before it is copied into
			// AV18isWebApplication.
			new gamiswebapplication(context ).execute( out  GXt_boolean1) ;
			AV18isWebApplication = GXt_boolean1;
			if ( AV18isWebApplication )
			{
				// The method name is compared with "POST"; any other method builds the URL from
				// its parts.
				if ( StringUtil.StrCmp(AV10URLExecute.Method, "POST") == 0 )
				{
					AV17IsPostMethod = true;
				}
			}
			if ( AV17IsPostMethod )
			{
				// A POST returns to the page that submitted it, so the Referer is used instead of
				// the request's own address.
				AV9CurrentURL = AV10URLExecute.GetHeader("Referer");
			}
			else
			{
				if ( AV18isWebApplication )
				{
					// The domain comes first, and the script name is appended to it below.
					new gamreturncurrentdomain(context ).execute( true, out  AV9CurrentURL) ;
					AV15isRuby = false;
					if ( AV15isRuby )
					{
						AV9CurrentURL += AV10URLExecute.ScriptPath;
					}
					AV9CurrentURL += AV10URLExecute.ScriptName;
					AV13QueryString = AV10URLExecute.QueryString;
					AV11Index = 0;
					// StringSearch is 1-based, so a value above 0 means the marker appears
					// somewhere in the query.
					AV11Index = (short)(StringUtil.StringSearch( AV13QueryString, "gx-no-cache=", 1));
					if ( AV11Index > 0 )
					{
						// Searching backward from -1 finds the last comma, and everything before
						// it is kept; for example, "a,b,gx-no-cache=9" has its last comma at 4,
						// giving Substring(1, 3) = "a,b".
						AV11Index = (short)(StringUtil.StringSearchRev( AV13QueryString, ",", -1));
						if ( AV11Index > 1 )
						{
							AV11Index = (short)(AV11Index-1);
							AV13QueryString = StringUtil.Trim( StringUtil.Substring( AV13QueryString, 1, AV11Index));
						}
						else
						{
							// If the last comma is at position 1, or there is no comma, nothing
							// useful is left before the marker, so the whole query is dropped.
							AV13QueryString = "";
						}
					}
					AV11Index = 0;
					// The same trimming is repeated for the ajax event marker, working on the
					// query already cut by the step above.
					AV11Index = (short)(StringUtil.StringSearch( AV13QueryString, "gxajaxEvt", 1));
					if ( AV11Index > 0 )
					{
						AV11Index = (short)(StringUtil.StringSearchRev( AV13QueryString, ",", -1));
						if ( AV11Index > 1 )
						{
							AV11Index = (short)(AV11Index-1);
							AV13QueryString = StringUtil.Trim( StringUtil.Substring( AV13QueryString, 1, AV11Index));
						}
						else
						{
							AV13QueryString = "";
						}
					}
					// The "?" is always added, so an empty query gives a URL that ends in "?".
					AV9CurrentURL = AV9CurrentURL+"?"+AV13QueryString;
				}
			}
			// The trim applies to all three outcomes, including the Referer.
			AV9CurrentURL = StringUtil.Trim( AV9CurrentURL);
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
			AV10URLExecute = new GeneXus.Http.Server.GxHttpRequest( context);
			AV13QueryString = "";
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV11Index ;
		private string AV13QueryString ;
		private bool AV17IsPostMethod ;
		private bool AV18isWebApplication ;
		private bool GXt_boolean1 ;
		private bool AV15isRuby ;
		private string AV9CurrentURL ;
		private string aP0_CurrentURL ;
		private GeneXus.Http.Server.GxHttpRequest AV10URLExecute ;
	}

}
