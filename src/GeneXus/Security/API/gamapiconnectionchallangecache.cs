/*
 * Reads or writes a per-repository, per-client connection challenge string in a named cache.
 * Callers invoke execute, executeUdp or executeSubmit, which copy the inputs into fields, call
 * initialize to create the cache object and reset state, then run executePrivate. executePrivate
 * builds the cache name and key, then acts on the mode: "GET" loads the challenge into the ref
 * parameter, while "SET" replaces the cached value with it. If the repository Guid or client Name
 * is blank, error code 2 is added to the returned collection.
 */
using System;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Data.NTier;
using GeneXus.XML;
using Jalnora.Security;
using GeneXus.Search;
namespace GeneXus.Security.API
{
	public class gamapiconnectionchallangecache : GXProcedure
	{
		private string AV16GAMMode ;
		private string AV20ConnectionChallange ;
		private string AV10CacheName ;
		private string GXt_char1 ;
		private string AV9CacheKey ;
		private SdtGAMCache AV15GAMCache ;
		private string aP3_ConnectionChallange ;
		private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV14Errors ;
		private SdtCacheConnectionCli AV8CacheConnectionCli ;
		private SdtCacheRepository AV11CacheRepository ;
		private SdtErrorSDT AV13Error ;
		/// <summary>
		/// Owns a new context and loads data stores; IsMain true makes cleanup close the context's
		/// connections.
		/// </summary>
		public gamapiconnectionchallangecache( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context; IsMain false leaves its connections open at cleanup.
		/// </summary>
		public gamapiconnectionchallangecache( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Runs synchronously; the challenge is updated by a GET and returned unchanged by a SET or
		/// any other mode.
		/// </summary>
		public void execute( string aP0_GAMMode ,
							 SdtCacheRepository aP1_CacheRepository ,
							 SdtCacheConnectionCli aP2_CacheConnectionCli ,
							 ref string aP3_ConnectionChallange ,
							 out GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			this.AV16GAMMode = aP0_GAMMode;
			this.AV11CacheRepository = aP1_CacheRepository;
			this.AV8CacheConnectionCli = aP2_CacheConnectionCli;
			this.AV20ConnectionChallange = aP3_ConnectionChallange;
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP3_ConnectionChallange=this.AV20ConnectionChallange;
			aP4_Errors=this.AV14Errors;
		}

		/// <summary>
		/// Same flow as execute, but the error collection is the return value and is also stored in
		/// the aP4_Errors field.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_GAMMode ,
														 SdtCacheRepository aP1_CacheRepository ,
														 SdtCacheConnectionCli aP2_CacheConnectionCli ,
														 ref string aP3_ConnectionChallange )
		{
			this.AV16GAMMode = aP0_GAMMode;
			this.AV11CacheRepository = aP1_CacheRepository;
			this.AV8CacheConnectionCli = aP2_CacheConnectionCli;
			this.AV20ConnectionChallange = aP3_ConnectionChallange;
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP3_ConnectionChallange=this.AV20ConnectionChallange;
			aP4_Errors=this.AV14Errors;
			return AV14Errors ;
		}

		/// <summary>
		/// Configures a separate instance and runs it on the thread pool. The ref and out values
		/// are set from this instance's fields before the queued work has run.
		/// </summary>
		public void executeSubmit( string aP0_GAMMode ,
								   SdtCacheRepository aP1_CacheRepository ,
								   SdtCacheConnectionCli aP2_CacheConnectionCli ,
								   ref string aP3_ConnectionChallange ,
								   out GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			gamapiconnectionchallangecache objgamapiconnectionchallangecache;
			objgamapiconnectionchallangecache = new gamapiconnectionchallangecache();
			objgamapiconnectionchallangecache.AV16GAMMode = aP0_GAMMode;
			objgamapiconnectionchallangecache.AV11CacheRepository = aP1_CacheRepository;
			objgamapiconnectionchallangecache.AV8CacheConnectionCli = aP2_CacheConnectionCli;
			objgamapiconnectionchallangecache.AV20ConnectionChallange = aP3_ConnectionChallange;
			objgamapiconnectionchallangecache.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objgamapiconnectionchallangecache.context.SetSubmitInitialConfig(context);
			objgamapiconnectionchallangecache.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamapiconnectionchallangecache);
			aP3_ConnectionChallange=this.AV20ConnectionChallange;
			aP4_Errors=this.AV14Errors;
		}

		/// <summary>
		/// Logs any exception from the background run, then rethrows it.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamapiconnectionchallangecache)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// The cache name comes from gamgetcachename as its out value.
			GXt_char1 = AV10CacheName;
			new gamgetcachename(context ).execute(  AV11CacheRepository,  "ConectionGAM",  "", ref  AV9CacheKey, out  GXt_char1) ;
			AV10CacheName = GXt_char1;
			// Any key set by the previous call is replaced here; for example, Guid "abc" and Name
			// "web" give the key "abc:web".
			AV9CacheKey = AV11CacheRepository.gxTpr_Guid + ":" + AV8CacheConnectionCli.gxTpr_Name;
			if ( StringUtil.StrCmp(AV16GAMMode, "GET") == 0 )
			{
				// RTrim makes a value of only spaces count as blank.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11CacheRepository.gxTpr_Guid)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV8CacheConnectionCli.gxTpr_Name)) )
				{
					AV20ConnectionChallange = AV15GAMCache.getcache(AV10CacheName, AV9CacheKey);
				}
				else
				{
					AV13Error = new SdtErrorSDT(context);
					AV13Error.gxTpr_Code = 2;
					AV13Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
					// A mode other than "GET" or "SET" skips both branches and adds no error.
					AV14Errors.Add(AV13Error, 0);
				}
			}
			else if ( StringUtil.StrCmp(AV16GAMMode, "SET") == 0 )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11CacheRepository.gxTpr_Guid)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV8CacheConnectionCli.gxTpr_Name)) )
				{
					// Removing before adding makes the call replace any existing entry.
					AV15GAMCache.removecache(AV10CacheName, AV9CacheKey);
					AV15GAMCache.addcache(AV10CacheName, AV9CacheKey, AV20ConnectionChallange);
				}
				else
				{
					AV13Error = new SdtErrorSDT(context);
					AV13Error.gxTpr_Code = 2;
					AV13Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
					AV14Errors.Add(AV13Error, 0);
				}
			}
			// Called at the end of executePrivate, so every execute path releases resources here.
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
			// These resets must run before executePrivate, because AV15GAMCache is only created
			// here.
			AV10CacheName = "";
			GXt_char1 = "";
			AV9CacheKey = "";
			AV15GAMCache = new SdtGAMCache(context);
			AV13Error = new SdtErrorSDT(context);
			context.Gx_err = 0;
		}

	}

}
