using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Ends sessions through gamendsessionsbytoken in a separate unit of work, on a cloned context,
	/// and commits it, so the caller's transaction is left as it is.
	/// </summary>
	public class gamendsessionsbytokennewluw : GXProcedure
	{
		public gamendsessionsbytokennewluw( IGxContext context )
		{
			DisconnectAtCleanup = true;
			context = context.UtlClone();
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 int aP1_SessionRepId ,
							 string aP2_Token ,
							 string aP3_ParentTokenPar ,
							 string aP4_UserGUID ,
							 string aP5_SesSts ,
							 DateTime aP6_Now ,
							 bool aP7_EndSessionRelated )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV12SessionRepId = aP1_SessionRepId;
			this.AV13Token = aP2_Token;
			this.AV14ParentTokenPar = aP3_ParentTokenPar;
			this.AV15UserGUID = aP4_UserGUID;
			this.AV16SesSts = aP5_SesSts;
			this.AV9Now = aP6_Now;
			this.AV17EndSessionRelated = aP7_EndSessionRelated;
			initialize();
			executePrivate();
		}

		void executePrivate( )
		{
			new gamendsessionsbytoken(context ).execute(  AV8CacheRepository,  AV12SessionRepId,  AV13Token,  AV14ParentTokenPar,  AV15UserGUID,  AV16SesSts,  AV9Now,  AV17EndSessionRelated) ;
			context.CommitDataStores("gamendsessionsbytokennewluw");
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
		}

		private int AV12SessionRepId ;
		private string AV13Token ;
		private string AV14ParentTokenPar ;
		private string AV15UserGUID ;
		private string AV16SesSts ;
		private DateTime AV9Now ;
		private bool AV17EndSessionRelated ;
		private SdtCacheRepository AV8CacheRepository ;
	}

}
