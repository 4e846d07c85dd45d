/*
 * Checks that a client-side connection refers to the given repository and to one of its
 * server-side connections. When the GUIDs match, it searches the repository's connections for one
 * whose name equals the client's, ignoring case, and adds error 30 if none matches. When the GUIDs
 * differ, it adds error 2, whose message carries the repository GUID. Callers read the outcome
 * from the error list, which stays empty when both checks pass.
 */
using GeneXus.Core.genexus.common;
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamvalidconnecionnameinrepository : GXProcedure
	{
		public gamvalidconnecionnameinrepository( )
		{
			context = new GxContext( ) ;
            DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamvalidconnecionnameinrepository( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtCacheConnectionCli aP1_CacheConnectionCli ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV19CacheRepository = aP0_CacheRepository;
			this.AV17CacheConnectionCli = aP1_CacheConnectionCli;
			// initialize replaces this collection with a new one, so each call starts with no
			// errors.
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			executePrivate();
			aP2_Errors=this.AV14Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       SdtCacheConnectionCli aP1_CacheConnectionCli )
		{
			execute(aP0_CacheRepository, aP1_CacheConnectionCli, out aP2_Errors);
			return AV14Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtCacheConnectionCli aP1_CacheConnectionCli ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			gamvalidconnecionnameinrepository objgamvalidconnecionnameinrepository;
			objgamvalidconnecionnameinrepository = new gamvalidconnecionnameinrepository();
			objgamvalidconnecionnameinrepository.AV19CacheRepository = aP0_CacheRepository;
			objgamvalidconnecionnameinrepository.AV17CacheConnectionCli = aP1_CacheConnectionCli;
			objgamvalidconnecionnameinrepository.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamvalidconnecionnameinrepository.context.SetSubmitInitialConfig(context);
			objgamvalidconnecionnameinrepository.initialize();
			Submit( executePrivateCatch,objgamvalidconnecionnameinrepository);
			aP2_Errors=this.AV14Errors;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamvalidconnecionnameinrepository)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The GUIDs are compared with StrCmp and without lowering case, unlike the name check
			// below.
			if ( StringUtil.StrCmp(AV19CacheRepository.gxTpr_Guid, AV17CacheConnectionCli.gxTpr_Repository) == 0 )
			{
				AV20GXV1 = 1;
				// Walks the connections with a 1-based index; with an empty list the loop is
				// skipped and error 30 follows.
				while ( AV20GXV1 <= AV19CacheRepository.gxTpr_Connections.Count )
				{
					AV18ConnectionSrv = ((SdtCacheConnectionSrv)AV19CacheRepository.gxTpr_Connections.Item(AV20GXV1));
					// Both names are lowered before comparing, so Main and MAIN match.
					if ( StringUtil.StrCmp(StringUtil.Lower( AV18ConnectionSrv.gxTpr_Name), StringUtil.Lower( AV17CacheConnectionCli.gxTpr_Name)) == 0 )
					{
						AV16CacheConnectionSrv = AV18ConnectionSrv;
						// Stops at the first match, so with names that differ only in case the
						// earliest one is used.
						if (true) break;
					}
					AV20GXV1 = (int)(AV20GXV1+1);
				}
				// initialize resets this variable to a new object before each run, so a name still
				// blank here means no match was stored. A matched connection whose name is blank
				// gives the same error.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV16CacheConnectionSrv.gxTpr_Name)) )
				{
					AV8Error = new SdtErrorSDT(context);
					AV8Error.gxTpr_Code = 30;
					AV8Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV8Error.gxTpr_Code);
					AV14Errors.Add(AV8Error, 0);
				}
			}
			else
			{
				AV8Error = new SdtErrorSDT(context);
				AV8Error.gxTpr_Code = 2;
				// Format fills the first placeholder of the message for code 2 with the repository
				// GUID, and the remaining arguments are empty.
				AV8Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV8Error.gxTpr_Code), AV19CacheRepository.gxTpr_Guid, "", "", "", "", "", "", "", "");
				AV14Errors.Add(AV8Error, 0);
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
			// New objects on each run keep a match from an earlier call out of this one.
			AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV18ConnectionSrv = new SdtCacheConnectionSrv(context);
			AV16CacheConnectionSrv = new SdtCacheConnectionSrv(context);
			AV8Error = new SdtErrorSDT(context);
		}

		private int AV20GXV1 ;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV14Errors ;
		private SdtCacheConnectionSrv AV18ConnectionSrv ;
		private SdtCacheConnectionSrv AV16CacheConnectionSrv ;
		private SdtCacheConnectionCli AV17CacheConnectionCli ;
		private SdtErrorSDT AV8Error ;
		private SdtCacheRepository AV19CacheRepository ;
	}

}
