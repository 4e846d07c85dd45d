/*
 * Rewrites a redirect URL, passed by reference, so that its path becomes the current request's
 * virtual directory, but only when gamiswebapplication reports a web application. The request's
 * script path is trimmed of one leading and one trailing slash and cleared of "oauth/gam", "oauth"
 * and "servlet". Everything after the URL's host is then replaced by that path. initialize must
 * run before executePrivate because it creates the request object the path is read from. When the
 * cache repository's tracing flag is positive, inputs, intermediate values and the result are
 * written as status messages.
 */
using System;
using GeneXus.Application;
using GeneXus.Programs;
using System.Runtime;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System.Threading;
using GeneXus.Procedure;
namespace Jalnora.Security.API {
	public class changeurltocurrentvirtualdir : GXProcedure {
		/// <summary>
		/// Standalone entry: builds its own context and loads data stores, and IsMain makes cleanup
		/// close the connections.
		/// </summary>
		public changeurltocurrentvirtualdir( ) {
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}
		/// <summary>
		/// Nested entry: reuses the caller's context, so cleanup leaves its connections open.
		/// </summary>
		public changeurltocurrentvirtualdir( IGxContext context ) {
			this.context = context;
			IsMain = false;
		}
		public void release()
		{
		}
		/// <summary>
		/// The URL is copied in, rewritten in place, then copied back through the ref parameter.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                             ref string aP1_RedirURL )
		{
			this.AV13CacheRepository = aP0_CacheRepository;
			this.AV10RedirURL = aP1_RedirURL;
			initialize();
			executePrivate();
			aP1_RedirURL=this.AV10RedirURL;
		}

		public String executeUdp( SdtCacheRepository aP0_CacheRepository )
		{
			this.AV13CacheRepository = aP0_CacheRepository;
			this.AV10RedirURL = aP1_RedirURL;
			initialize();
			executePrivate();
			aP1_RedirURL=this.AV10RedirURL;
			return AV10RedirURL ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   ref string aP1_RedirURL )
		{
			changeurltocurrentvirtualdir objchangeurltocurrentvirtualdir;
			objchangeurltocurrentvirtualdir = new changeurltocurrentvirtualdir();
			objchangeurltocurrentvirtualdir.AV13CacheRepository = aP0_CacheRepository;
			objchangeurltocurrentvirtualdir.AV10RedirURL = aP1_RedirURL;
			objchangeurltocurrentvirtualdir.context.SetSubmitInitialConfig(context);
			objchangeurltocurrentvirtualdir.initialize();
			// The copy runs on a thread pool thread with the caller's culture carried over, so the
			// rewritten URL stays on that copy.
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objchangeurltocurrentvirtualdir);
			aP1_RedirURL=this.AV10RedirURL;
		}

		/// <summary>
		/// Logs any exception from the background run before rethrowing it.
		/// </summary>
		private void executePrivateCatch(Object stateInfo){
			try{
				((changeurltocurrentvirtualdir)stateInfo).executePrivate();
			}catch(Exception e){
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++ChangeURLToCurrentVirtualDir ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:"+AV13CacheRepository.ToJSonString(false));
				context.StatusMessage( "GAMTrace-Parm2:"+AV10RedirURL);
			}
			if ( new gamiswebapplication(context).executeUdp( ) )
			{
				AV15ScriptPath = StringUtil.Trim( AV9HttpRequest.ScriptPath);
				if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-&BaseUrl:"+StringUtil.Trim( AV9HttpRequest.BaseURL));
					context.StatusMessage( "GAMTrace-&ScriptPath:"+AV15ScriptPath);
				}
				// StringUtil positions are 1-based, so this tests the first character and the next
				// check tests the last.
				if ( StringUtil.StrCmp(StringUtil.Substring( AV15ScriptPath, 1, 1), "/") == 0 )
				{
					AV15ScriptPath = StringUtil.Substring( AV15ScriptPath, 2, StringUtil.Len( AV15ScriptPath));
				}
				if ( StringUtil.StrCmp(StringUtil.Substring( AV15ScriptPath, StringUtil.Len( AV15ScriptPath), 1), "/") == 0 )
				{
					AV15ScriptPath = StringUtil.Substring( AV15ScriptPath, 1, StringUtil.Len( AV15ScriptPath)-1);
				}
				// "oauth/gam" is removed before "oauth"; in the other order, "/gam" would be left
				// behind.
				AV15ScriptPath = StringUtil.StringReplace( AV15ScriptPath, "oauth/gam", "");
				AV15ScriptPath = StringUtil.StringReplace( AV15ScriptPath, "oauth", "");
				AV15ScriptPath = StringUtil.StringReplace( AV15ScriptPath, "servlet", "");
				AV11pos = (short)(StringUtil.StringSearch( AV10RedirURL, "//", 1));
				AV11pos = (short)(AV11pos+2);
				AV12pos2 = (short)(StringUtil.StringSearch( AV10RedirURL, "/", AV11pos));
				// pos2 of 0 means the URL has no path after the host, so the script path is
				// appended with a new slash.
				if ( AV12pos2 == 0 )
				{
					if ( String.IsNullOrEmpty(StringUtil.RTrim( AV15ScriptPath)) )
					{
					}
					else
					{
						AV10RedirURL = AV10RedirURL+"/"+StringUtil.Trim( AV15ScriptPath);
					}
				}
				else if ( AV12pos2 == StringUtil.Len( AV10RedirURL) )
				{
					if ( String.IsNullOrEmpty(StringUtil.RTrim( AV15ScriptPath)) )
					{
						AV10RedirURL = StringUtil.Substring( AV10RedirURL, 1, StringUtil.Len( AV10RedirURL)-1);
					}
					else
					{
						AV10RedirURL = StringUtil.Trim( AV10RedirURL)+StringUtil.Trim( AV15ScriptPath);
					}
				}
				else if ( String.IsNullOrEmpty(StringUtil.RTrim( AV15ScriptPath)) )
				{
					AV10RedirURL = StringUtil.Substring( AV10RedirURL, 1, AV12pos2-1);
				}
				else
				{
					AV10RedirURL = StringUtil.Substring( AV10RedirURL, 1, AV12pos2)+StringUtil.Trim( AV15ScriptPath);
				}
			}
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&RedirURL:"+AV10RedirURL);
				context.StatusMessage( "GAMTrace-==++-ChangeURLToCurrentVirtualDir ====== END !!!");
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV15ScriptPath = "";
			AV9HttpRequest = new GxHttpRequest(context);
			context.Gx_err = 0;
		}

		private short AV11pos;
		private short AV12pos2;
		private string AV10RedirURL;
		private string AV15ScriptPath;
		private string aP1_RedirURL;
		private GxHttpRequest AV9HttpRequest;
		private SdtCacheRepository AV13CacheRepository;
	}
}
