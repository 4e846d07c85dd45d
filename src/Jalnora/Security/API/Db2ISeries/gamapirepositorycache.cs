/*
 * Reads, writes or drops one repository record in a GAM cache. The entry is keyed by the trimmed
 * repository GUID, in the cache whose name gamgetcachename returns for "RepositoryGAM". The mode
 * string picks the branch: GET fills the passed repository from the cached JSON, SET replaces the
 * cached JSON with the repository's own, and RLO removes the entry. Failures in GET and SET are
 * reported as ErrorSDT items with code 2 rather than as exceptions. Each entry point stores its
 * arguments in fields, calls initialize to reset the work fields and create the cache object, then
 * runs executePrivate, which ends in cleanup.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
namespace Jalnora.Security.API.Db2ISeries
{
	public class gamapirepositorycache : GXProcedure
	{
		/// <summary>
		/// Stand-alone use: builds its own context and data stores, so IsMain is true and cleanup
		/// closes this context's connections.
		/// </summary>
		public gamapirepositorycache( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested use: shares the caller's context, and IsMain is false so cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public gamapirepositorycache( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_GAMMode ,
							 ref SdtCacheRepository aP1_CacheRepository ,
							 out IGxCollection aP2_Errors )
		{
			this.AV8GAMMode = aP0_GAMMode;
			this.AV14CacheRepository = aP1_CacheRepository;
			this.AV15Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries")  ;
			initialize();
			executePrivate();
			// The repository is passed by ref because GET overwrites it from the cached JSON;
			// copying the field back hands those values to the caller.
			aP1_CacheRepository=this.AV14CacheRepository;
			aP2_Errors=this.AV15Errors;
		}

		/// <summary>
		/// Same run as execute, but the error collection is the return value.
		/// </summary>
		public IGxCollection executeUdp( string aP0_GAMMode ,
										 ref SdtCacheRepository aP1_CacheRepository )
		{
			this.AV8GAMMode = aP0_GAMMode;
			this.AV14CacheRepository = aP1_CacheRepository;
			this.AV15Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries")  ;
			initialize();
			executePrivate();
			aP1_CacheRepository=this.AV14CacheRepository;
			aP2_Errors=this.AV15Errors;
			return AV15Errors ;
		}

		/// <summary>
		/// Runs the work on a thread-pool thread, using a fresh instance with its own context
		/// seeded from this context's settings. The call returns as soon as the item is queued, so
		/// the values copied into the parameters come from this instance's fields, not from the
		/// background run.
		/// </summary>
		public void executeSubmit( string aP0_GAMMode ,
								   ref SdtCacheRepository aP1_CacheRepository ,
								   out IGxCollection aP2_Errors )
		{
			gamapirepositorycache objgamapirepositorycache;
			objgamapirepositorycache = new gamapirepositorycache();
			objgamapirepositorycache.AV8GAMMode = aP0_GAMMode;
			objgamapirepositorycache.AV14CacheRepository = aP1_CacheRepository;
			objgamapirepositorycache.AV15Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries")  ;
			objgamapirepositorycache.context.SetSubmitInitialConfig(context);
			objgamapirepositorycache.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamapirepositorycache);
			aP1_CacheRepository=this.AV14CacheRepository;
			aP2_Errors=this.AV15Errors;
		}

		/// <summary>
		/// Thread-pool callback that writes any exception to the event log before rethrowing it.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamapirepositorycache)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e ;
			}
		}

		void executePrivate( )
		{
			// Resolves the cache name and builds the key from the trimmed GUID before the mode
			// check, so all three modes address the same entry.
			GXt_char1 = AV22CacheName;
			new gamgetcachename(context ).execute(  "RepositoryGAM", out  GXt_char1) ;
			AV22CacheName = GXt_char1;
			AV21CacheKey = StringUtil.Trim( AV14CacheRepository.gxTpr_Guid);
			// In GET, each failure (blank GUID, no cached text, a cached Id of 0, or an expired
			// entry) adds one ErrorSDT with code 2; a fresh entry adds nothing.
			if ( StringUtil.StrCmp(AV8GAMMode, "GET") == 0 )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14CacheRepository.gxTpr_Guid)) )
				{
					AV18String = AV19GAMCache.getcache(AV22CacheName, AV21CacheKey);
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18String)) )
					{
						// The cached JSON is loaded into the caller's repository before it is
						// checked, so on the Id 0 and expired paths the caller still receives the
						// loaded values along with the error.
						AV14CacheRepository.FromJSonString(AV18String);
						if ( 0 == AV14CacheRepository.gxTpr_Id )
						{
							/*
								INSERT RECORD ON TABLE AV15Errors
							*/
							AV9Error = new SdtErrorSDT(context);
							AV9Error.gxTpr_Code = 2;
							AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
							AV15Errors.Add(AV9Error, 0);
						}
						else
						{
							// DateTime.MinValue means no expiration was set, so such entries are
							// never treated as expired here; an expiration equal to now still
							// counts as fresh.
							if ( ! ( System.DateTime.MinValue == AV14CacheRepository.gxTpr_Cacheexpirationdate ) )
							{
								AV23Now = DateTimeUtil.Now( context);
								if ( AV14CacheRepository.gxTpr_Cacheexpirationdate >= AV23Now )
								{
								}
								else
								{
									// The entry has expired, so dependent entries for this
									// repository Id are dropped from the other caches before the
									// error is reported.
									S111 ();
									if ( returnInSub )
									{
										cleanup();
										return;
									}
									/*
										INSERT RECORD ON TABLE AV15Errors
									*/
									AV9Error = new SdtErrorSDT(context);
									AV9Error.gxTpr_Code = 2;
									AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
									AV15Errors.Add(AV9Error, 0);
								}
							}
						}
					}
					else
					{
						/*
							INSERT RECORD ON TABLE AV15Errors
						*/
						AV9Error = new SdtErrorSDT(context);
						AV9Error.gxTpr_Code = 2;
						AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
						AV15Errors.Add(AV9Error, 0);
					}
				}
				else
				{
					/*
						INSERT RECORD ON TABLE AV15Errors
					*/
					AV9Error = new SdtErrorSDT(context);
					AV9Error.gxTpr_Code = 2;
					AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
					AV15Errors.Add(AV9Error, 0);
				}
			}
			else if ( StringUtil.StrCmp(AV8GAMMode, "SET") == 0 )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14CacheRepository.gxTpr_Guid)) )
				{
					// SET removes any existing entry first, then stores the repository's JSON
					// under the same name and key.
					new SdtGAMCache(context).removecache( AV22CacheName, AV21CacheKey) ;
					AV18String = AV14CacheRepository.ToJSonString(false);
					AV19GAMCache.addcache(AV22CacheName, AV21CacheKey, AV18String);
				}
				else
				{
					/*
						INSERT RECORD ON TABLE AV15Errors
					*/
					AV9Error = new SdtErrorSDT(context);
					AV9Error.gxTpr_Code = 2;
					AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
					AV15Errors.Add(AV9Error, 0);
				}
			}
			else if ( StringUtil.StrCmp(AV8GAMMode, "RLO") == 0 )
			{
				// RLO removes the entry without a GUID check and adds no errors; any mode other
				// than GET, SET or RLO does nothing beyond cleanup.
				AV19GAMCache.removecache(AV22CacheName, AV21CacheKey);
			}
			cleanup();
		}

		/// <summary>
		/// Removes entries matching this repository's key pattern from four caches: Applications,
		/// AppPermissions, PermissionByRole and PermissionByUser. The pattern is "RepId:" plus the
		/// Id formatted as a 9-digit integer and trimmed, plus "-"; for example, Id 42 gives
		/// "RepId:42-". This overwrites AV21CacheKey and AV22CacheName, so after it returns they no
		/// longer address the repository entry.
		/// </summary>
		protected void S111( )
		{
			/* 'REMOVELOCALCACHE' Routine */
			AV21CacheKey = "RepId:" + StringUtil.Trim( StringUtil.Str( (decimal)(AV14CacheRepository.gxTpr_Id), 9, 0)) + "-";
			GXt_char1 = AV22CacheName;
			new gamgetcachename(context ).execute(  "Applications", out  GXt_char1) ;
			AV22CacheName = GXt_char1;
			AV19GAMCache.removecachepattern(AV22CacheName, AV21CacheKey);
			GXt_char1 = AV22CacheName;
			new gamgetcachename(context ).execute(  "AppPermissions", out  GXt_char1) ;
			AV22CacheName = GXt_char1;
			AV19GAMCache.removecachepattern(AV22CacheName, AV21CacheKey);
			GXt_char1 = AV22CacheName;
			new gamgetcachename(context ).execute(  "PermissionByRole", out  GXt_char1) ;
			AV22CacheName = GXt_char1;
			AV19GAMCache.removecachepattern(AV22CacheName, AV21CacheKey);
			GXt_char1 = AV22CacheName;
			new gamgetcachename(context ).execute(  "PermissionByUser", out  GXt_char1) ;
			AV22CacheName = GXt_char1;
			AV19GAMCache.removecachepattern(AV22CacheName, AV21CacheKey);
		}

		/// <summary>
		/// Closes connections only for an owned context, then ends the procedure through
		/// exitApplication.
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
		/// Must run before executePrivate, because it creates the cache object that GET, SET and
		/// RLO use and clears the working strings.
		/// </summary>
		public override void initialize( )
		{
			AV22CacheName = "";
			AV21CacheKey = "";
			AV18String = "";
			AV19GAMCache = new SdtGAMCache(context);
			AV9Error = new SdtErrorSDT(context);
			AV23Now = (DateTime)(DateTime.MinValue);
			GXt_char1 = "";
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		/// <summary>
		/// Mode selector that is compared against GET, SET and RLO.
		/// </summary>
		private string AV8GAMMode ;
		private string AV22CacheName ;
		private string AV21CacheKey ;
		private string AV18String ;
		private string GXt_char1 ;
		private DateTime AV23Now ;
		private bool returnInSub ;
		private SdtGAMCache AV19GAMCache ;
		private SdtCacheRepository aP1_CacheRepository ;
		private IGxCollection aP2_Errors ;
		/// <summary>
		/// Errors returned to the caller; each run starts with a new empty collection.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV15Errors ;
		private SdtCacheRepository AV14CacheRepository ;
		private SdtErrorSDT AV9Error ;
	}

}
