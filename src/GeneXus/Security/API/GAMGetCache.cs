/*
 * Reads one value from a GAM cache. gamgetcachename turns the repository, cache name and
 * additional name into the real cache name and may change the key. CacheAPI.GetCache opens that
 * cache and Get reads the key. The final key goes back to the caller through the ref parameter,
 * with the cache object and the value. When the repository has tracing enabled, a status message
 * reports the lookup and whether a value was found.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Security.API;
using System;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Each instance holds the inputs and outputs of one lookup in its fields.
	/// </summary>
	public class gamgetcache : GXProcedure
   {
      public gamgetcache( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested call sharing the caller's context; cleanup then leaves its connections open.
      /// </summary>
      public gamgetcache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The key is in/out because gamgetcachename may rewrite it; the value is empty when nothing
      /// is stored.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_GAMCacheName ,
                           string aP2_GAMCacheAdditionalName ,
                           ref string aP3_GAMCacheKey ,
                           out GeneXus.Utils.CacheAPI aP4_Cache ,
                           out string aP5_GAMCacheValue )
      {
         this.AV12CacheRepository = aP0_CacheRepository;
         this.AV10GAMCacheName = aP1_GAMCacheName;
         this.AV16GAMCacheAdditionalName = aP2_GAMCacheAdditionalName;
         this.AV9GAMCacheKey = aP3_GAMCacheKey;
         this.AV8Cache = new GeneXus.Utils.CacheAPI();
         this.AV11GAMCacheValue = "" ;
         initialize();
         executePrivate();
         aP3_GAMCacheKey=this.AV9GAMCacheKey;
         aP4_Cache=this.AV8Cache;
         aP5_GAMCacheValue=this.AV11GAMCacheValue;
      }

      /// <summary>
      /// Same lookup, returning the cached value instead of passing it out.
      /// </summary>
      public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                string aP1_GAMCacheName ,
                                string aP2_GAMCacheAdditionalName ,
                                ref string aP3_GAMCacheKey ,
                                out GeneXus.Utils.CacheAPI aP4_Cache )
      {
         execute(aP0_CacheRepository, aP1_GAMCacheName, aP2_GAMCacheAdditionalName, ref aP3_GAMCacheKey, out aP4_Cache, out aP5_GAMCacheValue);
         return AV11GAMCacheValue ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_GAMCacheName ,
                                 string aP2_GAMCacheAdditionalName ,
                                 ref string aP3_GAMCacheKey ,
                                 out GeneXus.Utils.CacheAPI aP4_Cache ,
                                 out string aP5_GAMCacheValue )
      {
         gamgetcache objgamgetcache;
         objgamgetcache = new gamgetcache();
         objgamgetcache.AV12CacheRepository = aP0_CacheRepository;
         objgamgetcache.AV10GAMCacheName = aP1_GAMCacheName;
         objgamgetcache.AV16GAMCacheAdditionalName = aP2_GAMCacheAdditionalName;
         objgamgetcache.AV9GAMCacheKey = aP3_GAMCacheKey;
         objgamgetcache.AV8Cache = new GeneXus.Utils.CacheAPI();
         objgamgetcache.AV11GAMCacheValue = "" ;
         objgamgetcache.context.SetSubmitInitialConfig(context);
         objgamgetcache.initialize();
         Submit( executePrivateCatch,objgamgetcache);
         aP3_GAMCacheKey=this.AV9GAMCacheKey;
         aP4_Cache=this.AV8Cache;
         aP5_GAMCacheValue=this.AV11GAMCacheValue;
      }

      /// <summary>
      /// Logs any exception from the submitted run, then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgetcache)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Works on a copy of the key so that the name resolver's rewrite can be passed back to
         // the caller.
         AV14CacheKey = AV9GAMCacheKey;
         new gamgetcachename(context ).execute(  AV12CacheRepository,  AV10GAMCacheName,  AV16GAMCacheAdditionalName, ref  AV14CacheKey, out  AV13CacheName) ;
         AV9GAMCacheKey = AV14CacheKey;
         // The cache is opened under the resolved name, not the name passed in; two different
         // additional names can therefore lead to different caches.
         AV8Cache = CacheAPI.GetCache(AV13CacheName);
         AV11GAMCacheValue = AV8Cache.Get(AV14CacheKey);
         // Tracing is on for any positive Enabletracing value.
         if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
         {
            // A value of only blanks counts as not found, because RTrim reduces it to an empty
            // string.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11GAMCacheValue)) )
            {
               context.StatusMessage( "GAMTrace-GAMGetCache - Cache name:"+AV13CacheName+"   Key:"+AV14CacheKey+":   Value:"+AV11GAMCacheValue+":");
            }
            else
            {
               context.StatusMessage( "GAMTrace-GAMGetCache - Cache name:"+AV13CacheName+"   Key:"+AV14CacheKey+":"+"   -> Not found");
            }
         }
         cleanup();
      }

      /// <summary>
      /// Runs at the end of every lookup; closes connections only when this instance owns its
      /// context.
      /// </summary>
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
         AV8Cache = new GeneXus.Utils.CacheAPI();
         AV11GAMCacheValue = "";
         AV14CacheKey = "";
         AV13CacheName = "";
      }

      private string AV9GAMCacheKey ;
      private string AV14CacheKey ;
      private string AV10GAMCacheName ;
      private string AV16GAMCacheAdditionalName ;
      private string AV11GAMCacheValue ;
      private string AV13CacheName ;
      private string aP3_GAMCacheKey ;
      private GeneXus.Utils.CacheAPI aP4_Cache ;
      private string aP5_GAMCacheValue ;
      private GeneXus.Utils.CacheAPI AV8Cache ;
      private SdtCacheRepository AV12CacheRepository ;
   }

}
