/*
 * Removes the "GAMSession" entry from the current web session, where gamsessionapiread keeps its
 * JSON copy of the security session, and writes a start trace line first when the cache repository
 * enables tracing. execute stores the repository, initialize fetches the web session, and
 * executePrivate removes the entry and then runs cleanup. executeSubmit does the same on a new
 * instance that it hands to Submit.
 */
using System;
using System.Security;
using System.Web;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   public class gamdeletesession : GXProcedure
   {
      public gamdeletesession( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Reuses the caller's context and marks the instance as not main, so cleanup leaves the
      /// caller's connections open.
      /// </summary>
      public gamdeletesession( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( SdtCacheRepository aP0_CacheRepository )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         initialize();
         executePrivate();
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository )
      {
         gamdeletesession objgamdeletesession;
         objgamdeletesession = new gamdeletesession();
         objgamdeletesession.AV8CacheRepository = aP0_CacheRepository;
         objgamdeletesession.context.SetSubmitInitialConfig(context);
         objgamdeletesession.initialize();
         Submit( executePrivateCatch,objgamdeletesession);
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamdeletesession)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            // The exception is logged and then rethrown, not swallowed.
            throw;
         }
      }

      void executePrivate( )
      {
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==+++GAMDeleteSession ====== START ---");
         }
         AV9WebSession.Remove("GAMSession");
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
         // The session handle is taken here, so executePrivate must not run before initialize.
         AV9WebSession = context.GetSession();
         context.Gx_err = 0;
      }

      private IGxSession AV9WebSession ;
      private SdtCacheRepository AV8CacheRepository ;
   }

}
