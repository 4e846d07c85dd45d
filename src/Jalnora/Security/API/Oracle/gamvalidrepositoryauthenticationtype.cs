/*
 * Checks whether a repository defines an authentication type with a given name, and returns the
 * matching entry. executePrivate walks the repository's Authentications collection in order,
 * comparing names case-insensitively after trimming, and stops at the first match. execute returns
 * both the entry and a flag, and executeUdp returns the flag while passing the entry out.
 * executeSubmit queues the same check on a thread pool thread with a separate instance.
 */
using System;
using GeneXus.Utils;
namespace Jalnora.Security.API.Oracle
{
	public class gamvalidrepositoryauthenticationtype : GeneXus.Procedure.GXProcedure
	{
		/// <summary>
		/// Standalone constructor: creates and owns a context, so cleanup closes its connections.
		/// </summary>
		public gamvalidrepositoryauthenticationtype( )
		{
			context = new GeneXus.Application.GxContext( );
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested constructor: shares the caller's context, and cleanup leaves its connections
		/// open.
		/// </summary>
		public gamvalidrepositoryauthenticationtype( GeneXus.Application.IGxContext context )
		{
			this.context = context;
			IsMain = false ;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The entry starts as a new empty authentication object and the flag as false, and both
		/// come back unchanged when the collection is empty.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
		                     string aP1_UserAutTypeName ,
		                     out SdtCacheRepository_Authentication aP2_AuthenticationType ,
		                     out bool aP3_isValidAuthType )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV11UserAutTypeName = aP1_UserAutTypeName;
			this.AV9AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			this.AV8isValidAuthType = false ;
			initialize();
			executePrivate();
			aP2_AuthenticationType=this.AV9AuthenticationType;
			aP3_isValidAuthType=this.AV8isValidAuthType;
		}

		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
		                        string aP1_UserAutTypeName ,
		                        out SdtCacheRepository_Authentication aP2_AuthenticationType )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV11UserAutTypeName = aP1_UserAutTypeName;
			this.AV9AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			this.AV8isValidAuthType = false ;
			initialize();
			executePrivate();
			aP2_AuthenticationType=this.AV9AuthenticationType;
			aP3_isValidAuthType=this.AV8isValidAuthType;
			return AV8isValidAuthType ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
		                           string aP1_UserAutTypeName ,
		                           out SdtCacheRepository_Authentication aP2_AuthenticationType ,
		                           out bool aP3_isValidAuthType )
		{
			gamvalidrepositoryauthenticationtype objgamvalidrepositoryauthenticationtype;
			objgamvalidrepositoryauthenticationtype = new gamvalidrepositoryauthenticationtype();
			objgamvalidrepositoryauthenticationtype.AV10CacheRepository = aP0_CacheRepository;
			objgamvalidrepositoryauthenticationtype.AV11UserAutTypeName = aP1_UserAutTypeName;
			objgamvalidrepositoryauthenticationtype.AV9AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			objgamvalidrepositoryauthenticationtype.AV8isValidAuthType = false ;
			objgamvalidrepositoryauthenticationtype.context.SetSubmitInitialConfig(context);
			objgamvalidrepositoryauthenticationtype.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(executePrivateCatch), objgamvalidrepositoryauthenticationtype);aP2_AuthenticationType=this.AV9AuthenticationType;
			aP3_isValidAuthType=this.AV8isValidAuthType;
		}

		/// <summary>
		/// Logs any exception thrown by the queued run and rethrows it.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamvalidrepositoryauthenticationtype)stateInfo).executePrivate();
			}
			catch ( Exception e)
			{
				GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			AV8isValidAuthType = false;
			// The collection is indexed from 1 here, so the loop runs from 1 to Count inclusive.
			AV14GXV1 = 1;
			while ( AV14GXV1 <= AV10CacheRepository.gxTpr_Authentications.Count )
			{
				// AV9AuthenticationType is replaced by each visited item. When nothing matches, it
				// therefore holds the last item checked rather than an empty object, so callers
				// should test the flag before using it.
				AV9AuthenticationType = (SdtCacheRepository_Authentication)(AV10CacheRepository.gxTpr_Authentications.Item(AV14GXV1));
				// Both names are lowercased and trimmed, so a stored "Local" matches a request of
				// " local ".
				if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV9AuthenticationType.gxTpr_Name)), StringUtil.Trim( StringUtil.Lower( AV11UserAutTypeName))) == 0 )
				{
					AV8isValidAuthType = true;
					// Stops at the first match, so with duplicate names the earliest entry in the
					// collection is returned.
					if (true) break;
				}
				AV14GXV1 = (int)(AV14GXV1+1);
			}
			this.cleanup();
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

		/// <summary>
		/// Only resets the error code; the check reads the in-memory repository object and needs no
		/// buffers or cursors.
		/// </summary>
		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		/// <summary>
		/// 1-based position in the Authentications collection during the search.
		/// </summary>
		private int AV14GXV1 ;
		private string AV11UserAutTypeName ;
		private bool AV8isValidAuthType ;
		private SdtCacheRepository_Authentication aP2_AuthenticationType ;
		private bool aP3_isValidAuthType ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtCacheRepository_Authentication AV9AuthenticationType ;
	}

}
