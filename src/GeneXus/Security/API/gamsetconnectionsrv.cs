/*
 * Inserts or replaces one connection, matched by name, in a cached repository's connection list.
 * It then saves the repository through gamapirepositorycache with the "SET" action. execute and
 * executeUdp run on the caller's thread and hand back the errors that the save produces.
 * executeSubmit queues a separate instance on the thread pool and does not wait for it.
 */
using GeneXus;
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamsetconnectionsrv : GXProcedure
	{
		public gamsetconnectionsrv( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamsetconnectionsrv( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 SdtCacheConnectionSrv aP1_CacheConnectionSrv ,
							 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV18CacheRepository = aP0_CacheRepository;
			this.AV17CacheConnectionSrv = aP1_CacheConnectionSrv;
			// A fresh error collection is created for each call; executePrivate replaces it with
			// the one returned by the save.
			this.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP2_Errors=this.AV16Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
														 SdtCacheConnectionSrv aP1_CacheConnectionSrv )
		{
			this.AV18CacheRepository = aP0_CacheRepository;
			this.AV17CacheConnectionSrv = aP1_CacheConnectionSrv;
			this.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP2_Errors=this.AV16Errors;
			return AV16Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   SdtCacheConnectionSrv aP1_CacheConnectionSrv ,
								   out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			gamsetconnectionsrv objgamsetconnectionsrv;
			objgamsetconnectionsrv = new gamsetconnectionsrv();
			objgamsetconnectionsrv.AV18CacheRepository = aP0_CacheRepository;
			objgamsetconnectionsrv.AV17CacheConnectionSrv = aP1_CacheConnectionSrv;
			objgamsetconnectionsrv.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objgamsetconnectionsrv.context.SetSubmitInitialConfig(context);
			objgamsetconnectionsrv.initialize();
			// Returns before the queued copy runs, and that copy keeps its errors in its own
			// fields.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgamsetconnectionsrv);
			aP2_Errors=this.AV16Errors;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamsetconnectionsrv)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 16 U4 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV20UpdateOK = false;
			AV23GXV1 = 1;
			// Collection positions are 1-based, so the index runs from 1 up to Count inclusive.
			while ( AV23GXV1 <= AV18CacheRepository.gxTpr_Connections.Count )
			{
				AV19ConnectionSrv = ((SdtCacheConnectionSrv)AV18CacheRepository.gxTpr_Connections.Item(AV23GXV1));
				// Uses an exact string compare. Example: with the list [A, B, C] and an incoming
				// B', index 2 matches, B is removed and B' is added at index 2, giving [A, B', C]
				// with the order kept. Only the first match is replaced.
				if ( StringUtil.StrCmp(AV19ConnectionSrv.gxTpr_Name, AV17CacheConnectionSrv.gxTpr_Name) == 0 )
				{
					AV19ConnectionSrv = AV17CacheConnectionSrv;
					AV18CacheRepository.gxTpr_Connections.RemoveElement(AV23GXV1);
					AV18CacheRepository.gxTpr_Connections.Add(AV17CacheConnectionSrv, AV23GXV1);
					AV20UpdateOK = true;
					if (true) break;
				}
				AV23GXV1 = (int)(AV23GXV1+1);
			}
			if ( ! AV20UpdateOK )
			{
				// No name matched, so the new connection is added with index 0.
				AV18CacheRepository.gxTpr_Connections.Add(AV17CacheConnectionSrv, 0);
				AV20UpdateOK = true;
			}
			// The flag is true on both paths, so the save always runs; its errors reach the caller
			// through AV16Errors.
			if ( AV20UpdateOK )
			{
				new gamapirepositorycache(context ).execute( "SET",  ref  AV18CacheRepository, out  AV16Errors) ;
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV19ConnectionSrv = new SdtCacheConnectionSrv(context);
			context.Gx_err = 0;
			return  ;
		}

		private int AV23GXV1 ;
		private bool AV20UpdateOK ;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV16Errors ;
		private SdtCacheConnectionSrv AV17CacheConnectionSrv ;
		private SdtCacheConnectionSrv AV19ConnectionSrv ;
		private SdtCacheRepository AV18CacheRepository ;
	}

}
