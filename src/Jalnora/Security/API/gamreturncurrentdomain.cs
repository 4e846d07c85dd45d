/*
 * Rebuilds the base URL of the current HTTP request from its scheme, host, an optional non-default
 * port and its script path. When gamiswebapplication reports that the code is not running as a web
 * application, it returns an empty string. execute hands the result back through an out argument
 * and executeUdp returns it. executeSubmit runs the same steps on a new instance queued to the
 * thread pool. initialize creates the request object that executePrivate reads, so it must run
 * first.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GeneXus.Http;
using GeneXus.Http.Server;
namespace Jalnora.Security.API
{
   public class gamreturncurrentdomain : GXProcedure
   {
      public gamreturncurrentdomain( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context, and with it the request that GxHttpRequest reads; IsMain
      /// false leaves connections open at cleanup.
      /// </summary>
      public gamreturncurrentdomain( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( bool aP0_IncludePort ,
                           out String aP1_CurrentDomain )
      {
         this.AV15IncludePort = aP0_IncludePort;
         this.AV9CurrentDomain = "" ;
         initialize();
         executePrivate();
         aP1_CurrentDomain=this.AV9CurrentDomain;
      }

      public String executeUdp( bool aP0_IncludePort )
      {
         this.AV15IncludePort = aP0_IncludePort;
         this.AV9CurrentDomain = "" ;
         initialize();
         executePrivate();
         aP1_CurrentDomain=this.AV9CurrentDomain;
         return AV9CurrentDomain ;
      }

      /// <summary>
      /// Returns before the queued instance runs, so the out value comes from this instance's
      /// field, which is set to "" just above.
      /// </summary>
      public void executeSubmit( bool aP0_IncludePort ,
                                 out String aP1_CurrentDomain )
      {
         gamreturncurrentdomain objgamreturncurrentdomain;
         objgamreturncurrentdomain = new gamreturncurrentdomain();
         objgamreturncurrentdomain.AV15IncludePort = aP0_IncludePort;
         objgamreturncurrentdomain.AV9CurrentDomain = "" ;
         objgamreturncurrentdomain.context.SetSubmitInitialConfig(context);
         objgamreturncurrentdomain.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamreturncurrentdomain);
         aP1_CurrentDomain=this.AV9CurrentDomain;
      }

      /// <summary>
      /// Pool-thread entry point: logs any exception to the event log, then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamreturncurrentdomain)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         AV14CurrentURL = "";
         // Outside a web application AV14CurrentURL stays "", so the result is an empty string.
         if ( new gamiswebapplication(context).executeUdp() )
         {
            // A Secure value of 1 selects "https"; any other value gives "http".
            if ( AV12URLExecute.Secure == 1 )
            {
               AV14CurrentURL = "https://";
            }
            else
            {
               AV14CurrentURL = "http://";
            }
            AV14CurrentURL += AV12URLExecute.ServerHost;
            // The port is added only on request and only when it isn't the default for the scheme.
            // Secure 443 and plain 80 or 0 are left out, while 8443 gives ":8443" and 8080 gives
            // ":8080". Str with width 10 pads the digits, and Trim strips the padding.
            if ( AV15IncludePort )
            {
               AV8CurrentPort = "";
               if ( AV12URLExecute.Secure == 1 )
               {
                  if ( AV12URLExecute.ServerPort != 443 )
                  {
                     AV8CurrentPort = ":"+StringUtil.Trim( StringUtil.Str( (decimal)(AV12URLExecute.ServerPort), 10, 0));
                  }
               }
               else
               {
                  if ( ( AV12URLExecute.ServerPort != 80 ) && ( AV12URLExecute.ServerPort != 0 ) )
                  {
                     AV8CurrentPort = ":"+StringUtil.Trim( StringUtil.Str( (decimal)(AV12URLExecute.ServerPort), 10, 0));
                  }
               }
               AV14CurrentURL += AV8CurrentPort;
            }
            // The flag is set false just before the test, so the script path branch below always
            // runs.
            AV16isRuby = false;
            if ( ! AV16isRuby )
            {
               if ( StringUtil.StrCmp(StringUtil.Trim( AV12URLExecute.ScriptPath), "//") == 0 )
               {
                  AV14CurrentURL += "/";
               }
               else
               {
                  AV14CurrentURL += AV12URLExecute.ScriptPath;
               }
            }
         }
         // Trimmed copy of the built URL, or "" for a non-web application.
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
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV14CurrentURL = "";
         // A new request wrapper is made for each call and bound to the current context, so it
         // reflects the request being served.
         AV12URLExecute = new GxHttpRequest(context);
         AV8CurrentPort = "";
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private String AV8CurrentPort ;
      private bool AV15IncludePort ;
      private bool AV16isRuby ;
      private String AV9CurrentDomain ;
      private String AV14CurrentURL ;
      private String aP1_CurrentDomain ;
      private GxHttpRequest AV12URLExecute ;
   }

}
