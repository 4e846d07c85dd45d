/*
 * Stores one key/value pair in a cache and can write a trace line about it. `execute` runs the
 * work on this instance and copies the cache back to the ref argument. `executeSubmit` copies the
 * inputs into a new instance and hands that instance to `Submit`. `executePrivate` always ends
 * with `cleanup`, which closes connections only when `IsMain` is true.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Processes;
using GeneXus.Procedure;
using GeneXus.Utils;


namespace GeneXus.Security.API {
	public class gamsetcache : GXProcedure
	{
		public gamsetcache( )
		{
			// Creates its own context and sets `IsMain`, so `cleanup` later closes this context's
			// connections.
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			this.IsMain = true;
					context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Uses the caller's context; `IsMain` is false so `cleanup` leaves the caller's
		/// connections open.
		/// </summary>
		public gamsetcache( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                ref GeneXus.Utils.CacheAPI aP1_Cache ,
                string aP2_GAMCacheKey ,
                string aP3_GAMCacheValue )
		{
			this.AV14CacheRepository = aP0_CacheRepository;
			this.AV8Cache = aP1_Cache;
			this.AV10GAMCacheKey = aP2_GAMCacheKey;
			this.AV12GAMCacheValue = aP3_GAMCacheValue;
			initialize();
			executePrivate();
			aP1_Cache=this.AV8Cache;
		}

        public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 ref GeneXus.Utils.CacheAPI aP1_Cache ,
                                 string aP2_GAMCacheKey ,
                                 string aP3_GAMCacheValue )
        {
           gamsetcache objgamsetcache;
           objgamsetcache = new gamsetcache();
           objgamsetcache.AV14CacheRepository = aP0_CacheRepository;
           objgamsetcache.AV8Cache = aP1_Cache;
           objgamsetcache.AV10GAMCacheKey = aP2_GAMCacheKey;
           objgamsetcache.AV12GAMCacheValue = aP3_GAMCacheValue;
           // The new instance's context takes its initial configuration from this instance's
           // context before it is submitted.
           objgamsetcache.context.SetSubmitInitialConfig(context); 
           objgamsetcache.initialize();
           Submit( new System.Action<object>(executePrivateCatch), objgamsetcache);
           aP1_Cache=this.AV8Cache;
        }

        /// <summary>
        /// Runs on the submitted instance; any exception is logged and then rethrown.
        /// </summary>
        private void executePrivateCatch(object stateInfo)
        {
           try
           {
              ((gamsetcache)stateInfo).executePrivate();
           }
           catch ( Exception e )
           {
              GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
              throw;
           }
        }

		private void executePrivate( )
		{
			// Both branches pass the repository timeout: 300 is passed as 300, and 0 is passed as
			// 0.
			if ( 0 != AV14CacheRepository.gxTpr_Cachetimeout )
			{
				AV8Cache.Set(AV10GAMCacheKey, AV12GAMCacheValue, AV14CacheRepository.gxTpr_Cachetimeout);
			}
			else
			{
				AV8Cache.Set(AV10GAMCacheKey, AV12GAMCacheValue, 0);
			}
			// Traces only for values above zero; the repository name is lowercased and trimmed.
			if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMSetCache - RepId:"+StringUtil.Trim( StringUtil.Lower( AV14CacheRepository.gxTpr_Name))+":   Key:"+AV10GAMCacheKey+":   Value:"+AV12GAMCacheValue+":") ;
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
		}

		private string AV10GAMCacheKey ;
		private string AV12GAMCacheValue ;
		private GeneXus.Utils.CacheAPI aP1_Cache ;
		private GeneXus.Utils.CacheAPI AV8Cache ;
		private SdtCacheRepository AV14CacheRepository ;
	}

}
