/*
 * Runs gamrepconn on this instance's own context: when built from a caller's context, the
 * constructor works on a UtlClone of it and sets DisconnectAtCleanup. execute stores the
 * repository, server connection and client connection in fields, then calls gamrepconn through
 * executePrivate. It hands the client connection back by ref, together with the error collection
 * that gamrepconn returns. The collection created in execute is overwritten by that returned one.
 * executeSubmit queues the same work on a thread-pool thread using a fresh instance.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamrepconnnewluw : GXProcedure
	{
		public gamrepconnnewluw( )
		{
			// DisconnectAtCleanup is set by both constructors.
			DisconnectAtCleanup = true;
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamrepconnnewluw( IGxContext context )
		{
			DisconnectAtCleanup = true;
			// The context parameter is replaced by its clone before being stored, so all work here
			// runs on a separate context from the caller's.
			context = context.UtlClone();
			this.context = context;
			IsMain = false;
			return  ;
		}

		public void release( )
		{
			return  ;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtCacheConnectionSrv aP1_CacheConnectionSrv ,
                           ref SdtCacheConnectionCli aP2_CacheConnectionCli ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV9CacheConnectionSrv = aP1_CacheConnectionSrv;
			this.AV8CacheConnectionCli = aP2_CacheConnectionCli;
			// This collection is overwritten in executePrivate by the one gamrepconn returns
			// through its out parameter.
			this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			// The client connection travels by ref, so the caller receives whatever object
			// gamrepconn leaves in the field.
			aP2_CacheConnectionCli=this.AV8CacheConnectionCli;
			aP3_Errors=this.AV11Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       SdtCacheConnectionSrv aP1_CacheConnectionSrv ,
                                                       ref SdtCacheConnectionCli aP2_CacheConnectionCli )
		{
			// Only the errors are returned; the client connection comes back through the ref
			// parameter.
			execute(aP0_CacheRepository, aP1_CacheConnectionSrv, ref aP2_CacheConnectionCli, out aP3_Errors);
			return AV11Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtCacheConnectionSrv aP1_CacheConnectionSrv ,
                                 ref SdtCacheConnectionCli aP2_CacheConnectionCli ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			gamrepconnnewluw objgamrepconnnewluw;
			objgamrepconnnewluw = new gamrepconnnewluw();
			objgamrepconnnewluw.AV10CacheRepository = aP0_CacheRepository;
			objgamrepconnnewluw.AV9CacheConnectionSrv = aP1_CacheConnectionSrv;
			objgamrepconnnewluw.AV8CacheConnectionCli = aP2_CacheConnectionCli;
			objgamrepconnnewluw.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objgamrepconnnewluw.context.SetSubmitInitialConfig(context);
			objgamrepconnnewluw.initialize();
			// The queued instance runs executePrivate on a pool thread, and this method returns
			// right away.
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback( executePrivateCatch )), objgamrepconnnewluw);
			aP2_CacheConnectionCli=this.AV8CacheConnectionCli;
			aP3_Errors=this.AV11Errors;
		}

		/// <summary>
		/// Thread-pool entry point: exceptions are logged to the event log and rethrown.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamrepconnnewluw)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 16 U4 - Trunk" , e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			// gamrepconn receives this instance's context, which is the clone when a caller's
			// context was given, so its work does not run on the caller's context.
			new gamrepconn(context ).execute( AV10CacheRepository,  AV9CacheConnectionSrv, ref  AV8CacheConnectionCli, out  AV11Errors) ;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance that created its own context closes the connections here.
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
			// No working fields need preparing, so only the error code is reset.
			context.Gx_err = 0;
		}

		private SdtCacheConnectionCli aP2_CacheConnectionCli ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV11Errors ;
		private SdtCacheConnectionCli AV8CacheConnectionCli ;
		private SdtCacheConnectionSrv AV9CacheConnectionSrv ;
		private SdtCacheRepository AV10CacheRepository ;
	}

}
