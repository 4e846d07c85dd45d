/*
 * Rebuilds the URL of the current request for a web application. executePrivate first asks
 * gamiswebapplication whether it runs as a web application. For a POST it takes the Referer
 * header; otherwise it joins the value from gamreturncurrentdomain, the script name, and the query
 * string with its markers trimmed off. Outside a web application the result stays empty.
 * initialize must run first, because it creates the request object and clears the query string.
 */
using System;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Http.Server;
using GeneXus.Messaging.Common;
namespace Jalnora.Security.API
{
   public class gamreturncurrenturl : GXProcedure
   {
      public gamreturncurrenturl( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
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

      /// <summary>
      /// The result comes back only after executePrivate finishes, trimmed of surrounding spaces.
      /// </summary>
      public void execute( out string aP0_CurrentURL )
      {
         this.AV9CurrentURL = "" ;
         initialize();
         executePrivate();
         aP0_CurrentURL=this.AV9CurrentURL;
      }

      /// <summary>
      /// Function form of execute that returns the URL directly.
      /// </summary>
      public string executeUdp( )
      {
         this.AV9CurrentURL = "" ;
         initialize();
         executePrivate();
         aP0_CurrentURL=this.AV9CurrentURL;
         return AV9CurrentURL ;
      }

      /// <summary>
      /// Queues the work on a new standalone instance on a thread-pool thread and returns before
      /// that work runs.
      /// </summary>
      public void executeSubmit( out string aP0_CurrentURL )
      {
         gamreturncurrenturl objgamreturncurrenturl;
         objgamreturncurrenturl = new gamreturncurrenturl();
         objgamreturncurrenturl.AV9CurrentURL = "" ;
         objgamreturncurrenturl.context.SetSubmitInitialConfig(context);
         objgamreturncurrenturl.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamreturncurrenturl);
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
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk",e);
            throw e;
         }
      }

      void executePrivate( )
      {
         // POST is detected only inside a web application; outside one the method check is
         // skipped.
         AV17IsPostMethod = false;
         GXt_boolean1 = AV18isWebApplication;
         new gamiswebapplication(context ).execute( out  GXt_boolean1) ;
         AV18isWebApplication = GXt_boolean1;
         if ( AV18isWebApplication )
         {
            if ( StringUtil.StrCmp(AV10URLExecute.Method, "POST") == 0 )
            {
               AV17IsPostMethod = true;
            }
         }
         if ( AV17IsPostMethod )
         {
            // For a POST the request's own URL is not rebuilt. The Referer header, which names the
            // page that sent the request, is used instead.
            AV9CurrentURL = AV10URLExecute.GetHeader("Referer");
         }
         else
         {
            if ( AV18isWebApplication )
            {
               // The domain part comes from gamreturncurrentdomain, and the script name is
               // appended directly after it.
               new gamreturncurrentdomain(context ).execute( true, out AV9CurrentURL) ;
               AV15isRuby = false;
               if ( AV15isRuby )
               {
                  AV9CurrentURL += AV10URLExecute.ScriptPath;
               }
               AV9CurrentURL += AV10URLExecute.ScriptName;
               AV13QueryString = AV10URLExecute.QueryString;
               AV11Index = 0;
               // A positive search result means the query string contains gx-no-cache=; zero
               // leaves the query untouched.
               AV11Index = (short)(StringUtil.StringSearch( AV13QueryString, "gx-no-cache=", 1));
               if ( AV11Index > 0 )
               {
                  // When the marker is present, everything from the last comma onward is dropped.
                  // For example, "a,b,gx-no-cache=123" has its last comma at position 4, so
                  // positions 1 to 3 are kept and the query becomes "a,b". With no comma, or a
                  // comma only at position 1, the query is emptied.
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
               AV11Index = 0;
               // The same trimming is repeated for a gxajaxEvt marker on the already trimmed
               // string, so a query carrying both markers can lose two comma-separated segments.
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
               // The question mark is appended even when the trimmed query is empty, leaving a URL
               // that ends in "?".
               AV9CurrentURL = AV9CurrentURL + "?" + AV13QueryString;
            }
         }
         // Trimming applies to every path, including the Referer result and the empty result
         // outside a web application.
         AV9CurrentURL = StringUtil.Trim( AV9CurrentURL);
         cleanup();
      }

      /// <summary>
      /// Closes connections only for a standalone instance; exitApplication runs in both cases.
      /// </summary>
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

      /// <summary>
      /// Creates the request object that executePrivate reads the method, headers, script name and
      /// query string from, so this has to run before executePrivate.
      /// </summary>
      public override void initialize( )
      {
         AV10URLExecute = new GxHttpRequest( context);
         AV13QueryString = "";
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
      private GxHttpRequest AV10URLExecute ;
   }

}
