/*
 * Passes two cache entries of the GAM cache repository to gamremovecache, after loading the
 * general settings only to copy their tracing flag into a new cache repository. The parameterless
 * constructor builds its own context and sets IsMain, so cleanup closes that context's
 * connections. The context constructor shares the given context and leaves its connections open.
 * executeSubmit runs the same work on a fresh instance through Submit, and executePrivateCatch
 * logs any failure to the event log and rethrows it.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   public class clearconnectioncache : GXProcedure
   {
      public clearconnectioncache( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public clearconnectioncache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      public void executeSubmit( )
      {
         clearconnectioncache objclearconnectioncache;
         objclearconnectioncache = new clearconnectioncache();
         // The new instance gets its own context, so the submit settings are copied from this
         // context before it runs.
         objclearconnectioncache.context.SetSubmitInitialConfig(context);
         objclearconnectioncache.initialize();
         Submit( executePrivateCatch,objclearconnectioncache);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((clearconnectioncache)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         new gamgetgamgeneralsetting(context ).execute( out  AV11GAMGeneralSettingSDT) ;
         AV8CacheRepository.gxTpr_Enabletracing = AV11GAMGeneralSettingSDT.gxTpr_Enabletracing;
         // The key here is still the empty string set in initialize, so the connection-file entry
         // is requested with an empty key and an empty additional name. The key gets its value
         // only for the second call.
         new gamremovecache(context ).execute(  AV8CacheRepository,  "com.genexus.gam.connectionfile",  AV10GAMChacheAdditionalName,  AV9GAMCacheKey) ;
         AV9GAMCacheKey = "GeneralSettings";
         new gamremovecache(context ).execute(  AV8CacheRepository,  "com.genexus.gam.general",  AV10GAMChacheAdditionalName,  AV9GAMCacheKey) ;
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
         AV11GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
         AV8CacheRepository = new SdtCacheRepository(context);
         AV10GAMChacheAdditionalName = "";
         AV9GAMCacheKey = "";
      }

      private string AV9GAMCacheKey ;
      private string AV10GAMChacheAdditionalName ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtGAMGeneralSettingSDT AV11GAMGeneralSettingSDT ;
   }

}
