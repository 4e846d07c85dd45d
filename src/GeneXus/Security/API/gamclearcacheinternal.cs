/*
 * Runs a fixed sequence of calls, each handed the same repository object and a cache additional
 * name that is always empty here. Six calls go to gamremovecache, one per dotted cache name, with
 * one call to clearconnectioncache placed between the first and second of them. Only the
 * "com.genexus.gam.repositories" call receives a key, the repository's trimmed Guid. The rest get
 * an empty key. gamdeleteapppermissioncache and gamdeleteuserapppermissioncache then run with zero
 * and empty arguments. cleanup ends the run.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Security;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamclearcacheinternal : GXProcedure
	{
		/// <summary>
		/// Builds its own context and loads the data stores. IsMain is true, so cleanup also closes
		/// this context's connections.
		/// </summary>
		public gamclearcacheinternal( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context. IsMain is false, so cleanup leaves the caller's connections
		/// open.
		/// </summary>
		public gamclearcacheinternal( IGxContext context )
		{
			this.context = context;
			this.IsMain = false;
		}

		/// <summary>
		/// Resets the cache key and name through initialize, then runs the sequence synchronously
		/// in this call.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			initialize();
			ExecutePrivate();
		}

		/// <summary>
		/// Hands the run to SubmitImpl and does not call initialize here.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			SubmitImpl();
		}

		protected override void ExecutePrivate( )
		{
			// Empty key for the calls before the repositories entry.
			AV12GAMCacheKey = "";
			new gamremovecache(context ).execute(  AV8CacheRepository,  "com.genexus.gam.applicationfile",  AV13GAMChacheAdditionalName,  AV12GAMCacheKey) ;
			new clearconnectioncache(context ).execute( ) ;
			new gamremovecache(context ).execute(  AV8CacheRepository,  "com.genexus.gam.general",  AV13GAMChacheAdditionalName,  AV12GAMCacheKey) ;
			// Only the repositories entry is keyed, by the trimmed Guid; for example " 1a2b "
			// becomes "1a2b".
			AV12GAMCacheKey = StringUtil.Trim( AV8CacheRepository.gxTpr_Guid);
			new gamremovecache(context ).execute(  AV8CacheRepository,  "com.genexus.gam.repositories",  AV13GAMChacheAdditionalName,  AV12GAMCacheKey) ;
			// Back to an empty key for every remaining gamremovecache call.
			AV12GAMCacheKey = "";
			new gamremovecache(context ).execute(  AV8CacheRepository,  "com.genexus.gam.eventsubs",  AV13GAMChacheAdditionalName,  AV12GAMCacheKey) ;
			new gamremovecache(context ).execute(  AV8CacheRepository,  "com.genexus.gam.applications",  AV13GAMChacheAdditionalName,  AV12GAMCacheKey) ;
			new gamremovecache(context ).execute(  AV8CacheRepository,  "com.genexus.gam.apppermission",  AV13GAMChacheAdditionalName,  AV12GAMCacheKey) ;
			new gamdeleteapppermissioncache(context ).execute(  AV8CacheRepository,  0,  "") ;
			new gamdeleteuserapppermissioncache(context ).execute(  AV8CacheRepository,  "",  0,  "",  true) ;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV12GAMCacheKey = "";
			AV13GAMChacheAdditionalName = "";
		}

		private string AV12GAMCacheKey ;
		private string AV13GAMChacheAdditionalName ;
		private SdtCacheRepository AV8CacheRepository ;
	}

}
