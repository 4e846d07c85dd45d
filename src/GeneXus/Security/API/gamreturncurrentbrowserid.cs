/*
 * Reports the browser type of the current request. executePrivate reads the type from the
 * context's GetBrowserType, narrows it to a short and stores it. execute hands the value out
 * through its out parameter, and executeUdp returns it directly. The value is reset to zero before
 * each run. cleanup closes cursors and exits every time, and it closes connections only when the
 * procedure created its own context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
	public class gamreturncurrentbrowserid : GXProcedure {
		private short AV8GAMBrowserId ;
		private short aP0_GAMBrowserId ;
		/// <summary>
		/// Creates a private context and marks the procedure as main, so cleanup closes that
		/// context's connections.
		/// </summary>
		public gamreturncurrentbrowserid( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern", false);
		}

		public gamreturncurrentbrowserid( IGxContext context )
		{
			this.context = context;
			IsMain = false ;
		}

		public void execute( out short aP0_GAMBrowserId )
		{
			this.AV8GAMBrowserId = 0 ;
			initialize();
			executePrivate();
			aP0_GAMBrowserId=this.AV8GAMBrowserId;
		}

		public short executeUdp( )
		{
			execute(out aP0_GAMBrowserId);
			return AV8GAMBrowserId ;
		}

		public void executeSubmit( out short aP0_GAMBrowserId )
		{
			gamreturncurrentbrowserid objgamreturncurrentbrowserid;
			objgamreturncurrentbrowserid = new gamreturncurrentbrowserid();
			objgamreturncurrentbrowserid.AV8GAMBrowserId = 0 ;
			objgamreturncurrentbrowserid.context.SetSubmitInitialConfig(context);
			objgamreturncurrentbrowserid.initialize();
			Submit( new Action<object>(executePrivateCatch),objgamreturncurrentbrowserid);
			aP0_GAMBrowserId=this.AV8GAMBrowserId;
		}

		/// <summary>
		/// Wraps the submitted run so that an exception is written to the event log before it is
		/// rethrown.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamreturncurrentbrowserid)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV8GAMBrowserId = (short)(context.GetBrowserType());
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

	}

}
