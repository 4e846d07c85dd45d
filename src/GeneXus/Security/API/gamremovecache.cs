/*
 * Removes entries from a named cache of a GAM repository. gamgetcachename resolves the actual
 * cache name from the cache name, additional name and key, and may change the key copy it is
 * given. With a blank key the whole cache is cleared; otherwise only that key is removed. Nothing
 * is returned, and executeSubmit runs the same work through Submit.
 */
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Http;
using System.Xml.Serialization;
using GeneXus.Programs;

namespace GeneXus.Security.API{
	public class gamremovecache : GXProcedure
   {
	   /// <summary>
	   /// Standalone entry: has its own context, and IsMain makes cleanup close its connections.
	   /// </summary>
	   public gamremovecache()
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context, so cleanup leaves its connections open.
      /// </summary>
      public gamremovecache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_GAMCacheName ,
                           string aP2_GAMCacheAdditionalName ,
                           string aP3_GAMCacheKey )
      {
         this.AV11CacheRepository = aP0_CacheRepository;
         this.AV10GAMCacheName = aP1_GAMCacheName;
         this.AV16GAMCacheAdditionalName = aP2_GAMCacheAdditionalName;
         this.AV9GAMCacheKey = aP3_GAMCacheKey;
         initialize();
         executePrivate();
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_GAMCacheName ,
                                 string aP2_GAMCacheAdditionalName ,
                                 string aP3_GAMCacheKey )
      {
         gamremovecache objgamremovecache;
         objgamremovecache = new gamremovecache();
         objgamremovecache.AV11CacheRepository = aP0_CacheRepository;
         objgamremovecache.AV10GAMCacheName = aP1_GAMCacheName;
         objgamremovecache.AV16GAMCacheAdditionalName = aP2_GAMCacheAdditionalName;
         objgamremovecache.AV9GAMCacheKey = aP3_GAMCacheKey;
         objgamremovecache.context.SetSubmitInitialConfig(context);
         objgamremovecache.initialize();
         // executePrivate runs on the new instance through Submit, with executePrivateCatch as the
         // callback.
         Submit( executePrivateCatch,objgamremovecache);
      }

      void executePrivateCatch( object stateInfo )
      {
         // Writes any exception from executePrivate to the event log, then rethrows it.
         try
         {
            ((gamremovecache)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // Works on a copy, so gamgetcachename can change AV12CacheKey by ref while AV9GAMCacheKey
         // keeps the value passed in.
         AV12CacheKey = AV9GAMCacheKey;
         new gamgetcachename(context ).execute(  AV11CacheRepository,  AV10GAMCacheName,  AV16GAMCacheAdditionalName, ref  AV12CacheKey, out  AV13CacheName) ;
         // The branch is chosen on the key as passed in, not on the copy. For example, a key of ""
         // clears the whole cache named AV13CacheName, while a key of "abc" removes only "abc".
         if ( string.IsNullOrEmpty(StringUtil.RTrim( AV9GAMCacheKey)) )
         {
            AV8Cache = GeneXus.Utils.CacheAPI.GetCache(AV13CacheName);
            AV8Cache.Clear();
            if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( StringUtil.Format( "GAMTrace-GAMRemoveCache: Remove all %1 cache", AV13CacheName, "", "", "", "", "", "", "", ""));
            }
         }
         else
         {
            AV8Cache = GeneXus.Utils.CacheAPI.GetCache(AV13CacheName);
            // The removal uses the key as passed in, while the trace below prints AV12CacheKey as
            // gamgetcachename returned it.
            AV8Cache.Remove(AV9GAMCacheKey);
            if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( StringUtil.Format( "GAMTrace-GAMRemoveCache: Remove %1 key from %2 cache", AV12CacheKey, AV13CacheName, "", "", "", "", "", "", ""));
            }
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
         AV12CacheKey = "";
         AV13CacheName = "";
         // This CacheAPI is replaced in both branches by the instance GetCache returns for the
         // resolved name.
         AV8Cache = new GeneXus.Utils.CacheAPI();
      }

	   private string AV9GAMCacheKey ;
		private string AV12CacheKey ;
		private string AV10GAMCacheName ;
		private string AV16GAMCacheAdditionalName ;
		private string AV13CacheName ;
	    private GeneXus.Utils.CacheAPI AV8Cache ;
	    private SdtCacheRepository AV11CacheRepository ;
	}

}
