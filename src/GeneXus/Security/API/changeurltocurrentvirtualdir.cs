/*
 * Rewrites a redirect URL so that its path becomes the current application's script path, but only
 * when gamiswebapplication reports a web application; otherwise the URL comes back unchanged.
 * execute copies the cache repository and URL into fields, and initialize creates the request
 * wrapper. executePrivate then rewrites the URL and calls cleanup, and execute hands the result
 * back through the ref parameter. executeSubmit runs the same steps on a fresh instance through
 * Submit. When the repository's Enabletracing is above zero, the input, the intermediate values
 * and the result are written as status messages.
 */
using System;
using System.Web.Services;
using System.Xml.Serialization;
using GeneXus.Application;
using NetUtils = GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Http;
using GeneXus.Http.Server.WebHandler;
using GeneXus.Procedure;
using GeneXus.Search;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   public class changeurltocurrentvirtualdir : GXProcedure
   {
      public changeurltocurrentvirtualdir( )
      {
         // A standalone run owns a new context and loads its data stores; IsMain true makes
         // cleanup close its connections.
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public changeurltocurrentvirtualdir( IGxContext context )
      {
         // A nested run shares the caller's context, so IsMain false leaves the caller's
         // connections open.
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref string aP1_RedirURL )
      {
         this.AV13CacheRepository = aP0_CacheRepository;
         this.AV10RedirURL = aP1_RedirURL;
         // initialize must come before executePrivate, which reads AV9HttpRequest and expects
         // AV15ScriptPath to be set.
         initialize();
         executePrivate();
         aP1_RedirURL=this.AV10RedirURL;
      }

      public string executeUdp( SdtCacheRepository aP0_CacheRepository )
      {
         // The ref argument is this instance's own aP1_RedirURL field, so the rewritten URL is
         // also stored there.
         execute(aP0_CacheRepository, ref aP1_RedirURL);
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
         Submit( executePrivateCatch,objchangeurltocurrentvirtualdir);
         aP1_RedirURL=this.AV10RedirURL;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((changeurltocurrentvirtualdir)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged and rethrown, so the submitting caller still sees the
            // failure.
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++ChangeURLToCurrentVirtualDir ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+AV13CacheRepository.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-Parm2:"+AV10RedirURL);
         }
         if ( new gamiswebapplication(context).executeUdp() )
         {
            AV15ScriptPath = StringUtil.Trim( AV9HttpRequest.ScriptPath);
            if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-&BaseUrl:"+StringUtil.Trim( AV9HttpRequest.BaseURL));
               context.StatusMessage( "GAMTrace-&ScriptPath:"+AV15ScriptPath);
            }
            // Drops one leading slash so the path can be joined after a single slash, e.g.
            // "/myapp" becomes "myapp".
            if ( StringUtil.StrCmp(StringUtil.Substring( AV15ScriptPath, 1, 1), "/") == 0 )
            {
               AV15ScriptPath = StringUtil.Substring( AV15ScriptPath, 2, StringUtil.Len( AV15ScriptPath));
            }
            new cleanscriptpath(context ).execute( ref  AV15ScriptPath) ;
            AV11pos = (short)(StringUtil.StringSearch( AV10RedirURL, "//", 1));
            AV11pos = (short)(AV11pos+2);
            AV12pos2 = (short)(StringUtil.StringSearch( AV10RedirURL, "/", AV11pos));
            if ( AV12pos2 == 0 )
            {
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV15ScriptPath)) )
               {
               }
               else
               {
                  AV10RedirURL += "/"+StringUtil.Trim( AV15ScriptPath);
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
         // cleanup runs at the end of every executePrivate call, so the caller does not call it
         // again.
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
         AV15ScriptPath = "";
         // The request wrapper is built on the context and supplies ScriptPath and BaseURL to
         // executePrivate.
         AV9HttpRequest = new GxHttpRequest( context);
      }

      private short AV11pos ;
      private short AV12pos2 ;
      private string AV10RedirURL ;
      private string AV15ScriptPath ;
      private string aP1_RedirURL ;
      private GxHttpRequest AV9HttpRequest ;
      private SdtCacheRepository AV13CacheRepository ;
   }

}
