/*
 * Finds the server connection in a cached repository whose name matches a client connection's
 * name, but only when the client's repository identifier equals the repository's Guid. execute
 * stores the inputs in fields and creates an empty result connection and error collection. It then
 * runs initialize and executePrivate, and copies the fields back to the out parameters. A
 * repository mismatch adds error code 2, and an unmatched name adds error code 30, so callers
 * detect failure from a non-empty error list, not from an exception. executeSubmit prepares a
 * fresh instance and runs the same lookup on a thread-pool thread.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
using System;
using System.Threading;
using GeneXus.Data.NTier;
using GeneXus.Data;
using GeneXus.Procedure;
namespace GeneXus.Security.API
{
	public class gamgetconnectionsrv : GXProcedure
	{
		/// <summary>
		/// Builds its own context and loads the data stores. IsMain is true, so cleanup also closes
		/// this context's connections.
		/// </summary>
		public gamgetconnectionsrv( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Uses the caller's context as is, without cloning it. With IsMain false, cleanup leaves
		/// the caller's connections open.
		/// </summary>
		public gamgetconnectionsrv( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			return  ;
		}

		public void release( )
		{
			return  ;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtCacheConnectionCli aP1_CacheConnectionCli ,
                           out SdtCacheConnectionSrv aP2_CacheConnectionSrv ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV19CacheRepository = aP0_CacheRepository;
			this.AV17CacheConnectionCli = aP1_CacheConnectionCli;
			// The result starts as a new, empty connection. If no name matches, it stays empty,
			// and its blank Name is what triggers error 30 in executePrivate.
			this.AV16CacheConnectionSrv = new SdtCacheConnectionSrv(context) ;
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			// initialize must run before executePrivate, because it resets context.Gx_err and the
			// working connection and error fields.
			initialize();
			executePrivate();
			aP2_CacheConnectionSrv=this.AV16CacheConnectionSrv;
			aP3_Errors=this.AV14Errors;
		}

		/// <summary>
		/// Same as execute, but the error collection is returned as the result while the connection
		/// still comes back through the out parameter.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       SdtCacheConnectionCli aP1_CacheConnectionCli ,
                                                       out SdtCacheConnectionSrv aP2_CacheConnectionSrv )
		{
			execute(aP0_CacheRepository, aP1_CacheConnectionCli, out aP2_CacheConnectionSrv, out aP3_Errors);
			return AV14Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtCacheConnectionCli aP1_CacheConnectionCli ,
                                 out SdtCacheConnectionSrv aP2_CacheConnectionSrv ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			gamgetconnectionsrv objgamgetconnectionsrv;
			objgamgetconnectionsrv = new gamgetconnectionsrv();
			objgamgetconnectionsrv.AV19CacheRepository = aP0_CacheRepository;
			objgamgetconnectionsrv.AV17CacheConnectionCli = aP1_CacheConnectionCli;
			objgamgetconnectionsrv.AV16CacheConnectionSrv = new SdtCacheConnectionSrv(context) ;
			objgamgetconnectionsrv.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			// The new instance has its own context, so the caller's settings are copied into it
			// before it is queued.
			objgamgetconnectionsrv.context.SetSubmitInitialConfig(context);
			objgamgetconnectionsrv.initialize();
			// The lookup runs on the prepared instance in the thread pool, and this method returns
			// without waiting for it.
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback( executePrivateCatch )), objgamgetconnectionsrv);
			aP2_CacheConnectionSrv=this.AV16CacheConnectionSrv;
			aP3_Errors=this.AV14Errors;
		}

		/// <summary>
		/// Thread-pool entry point: an exception from the lookup is written to the event log and
		/// then rethrown on the pool thread.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetconnectionsrv)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 16 U4 - Trunk" , e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			// For example, a repository Guid of "R1" with a client Repository of "R1" enters the
			// search. A client Repository of "R2" adds error 2, and no connection is examined.
			if ( StringUtil.StrCmp(AV19CacheRepository.gxTpr_Guid, AV17CacheConnectionCli.gxTpr_Repository) == 0 )
			{
				// The connections collection is indexed from 1 through Count inclusive.
				AV22GXV1 = 1;
				while ( AV22GXV1 <= AV19CacheRepository.gxTpr_Connections.Count )
				{
					AV18ConnectionSrv = ((SdtCacheConnectionSrv)AV19CacheRepository.gxTpr_Connections.Item(AV22GXV1));
					if ( StringUtil.StrCmp(AV18ConnectionSrv.gxTpr_Name, AV17CacheConnectionCli.gxTpr_Name) == 0 )
					{
						// The first connection with an exactly equal name wins, and any later
						// duplicates are never reached because the loop stops here.
						AV16CacheConnectionSrv = AV18ConnectionSrv;
						if (true) break;
					}
					AV22GXV1 = (int)(AV22GXV1+1);
				}
				// RTrim makes a name of only spaces count as empty. For example, a repository with
				// zero connections leaves the result unnamed, so error 30 is recorded.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV16CacheConnectionSrv.gxTpr_Name)) )
				{
					AV8Error = new SdtErrorSDT(context);
					AV8Error.gxTpr_Code = 30;
					AV8Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV8Error.gxTpr_Code);
					AV14Errors.Add(AV8Error, 0);
				}
			}
			else
			{
				AV8Error = new SdtErrorSDT(context);
				AV8Error.gxTpr_Code = 2;
				// The description for code 2 serves as a format string, with the repository Guid
				// as its first argument and empty strings for the other placeholders.
				AV8Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)AV8Error.gxTpr_Code), AV19CacheRepository.gxTpr_Guid, "", "", "", "", "", "", "", "");
				AV14Errors.Add(AV8Error, 0);
			}
			// cleanup runs on every path, after any error has been recorded.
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
			AV18ConnectionSrv = new SdtCacheConnectionSrv(context);
			AV8Error = new SdtErrorSDT(context);
			context.Gx_err = 0;
		}

		/// <summary>
		/// 1-based position in the repository's connection collection during the name search.
		/// </summary>
		private int AV22GXV1 ;
		private SdtCacheConnectionSrv AV18ConnectionSrv ;
		private SdtCacheConnectionSrv AV16CacheConnectionSrv ;
		private SdtCacheConnectionCli AV17CacheConnectionCli ;
		private SdtErrorSDT AV8Error ;
		private SdtCacheRepository AV19CacheRepository ;
		private SdtCacheConnectionSrv aP2_CacheConnectionSrv ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV14Errors ;
	}

}
