/*
 * Maps a numeric service type to a header name and value that identify the calling agent. Type 1
 * and type 2 each produce the header name "GeneXus-Agent" with their own fixed value, and any
 * other type leaves both outputs empty. execute seeds the fields, runs initialize and then
 * executePrivate, and copies the fields to its out parameters. executeUdp wraps execute to return
 * the value directly, and executeSubmit runs the same logic on a fresh instance on a thread-pool
 * thread.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Utils;
using System.Security;
namespace GeneXus.Security.API
{
	public class gamgetagentserviceheader : GXProcedure
	{
		/// <summary>
		/// Creates and owns a new context and marks the instance as main, so cleanup also closes
		/// that context's connections.
		/// </summary>
		public gamgetagentserviceheader( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Reuses the caller's context; IsMain is false, so cleanup leaves the caller's connections
		/// open.
		/// </summary>
		public gamgetagentserviceheader( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( short aP0_ServiceType ,
                             out string aP1_HeaderName ,
                             out string aP2_HeaderValue )
		{
			this.AV9ServiceType = aP0_ServiceType;
			// Both outputs start empty, so an unmatched service type returns empty strings instead
			// of values left from an earlier call.
			this.AV10HeaderName = "" ;
			this.AV8HeaderValue = "" ;
			initialize();
			executePrivate();
			aP1_HeaderName=this.AV10HeaderName;
			aP2_HeaderValue=this.AV8HeaderValue;
		}

		public string executeUdp( short aP0_ServiceType ,
                                  out string aP1_HeaderName )
		{
			// The value is returned directly; the instance field passed in the out slot only
			// receives a copy of it.
			execute(aP0_ServiceType, out aP1_HeaderName, out aP2_HeaderValue);
			return AV8HeaderValue ;
		}

		public void executeSubmit( short aP0_ServiceType ,
                                   out string aP1_HeaderName ,
                                   out string aP2_HeaderValue )
		{
			gamgetagentserviceheader objgamgetagentserviceheader;
			objgamgetagentserviceheader = new gamgetagentserviceheader();
			objgamgetagentserviceheader.AV9ServiceType = aP0_ServiceType;
			objgamgetagentserviceheader.AV10HeaderName = "" ;
			objgamgetagentserviceheader.AV8HeaderValue = "" ;
			// The worker gets the caller's context settings and is initialized before it is
			// queued; this method returns without waiting for it to run.
			objgamgetagentserviceheader.context.SetSubmitInitialConfig(context);
			objgamgetagentserviceheader.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamgetagentserviceheader);
			aP1_HeaderName=this.AV10HeaderName;
			aP2_HeaderValue=this.AV8HeaderValue;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamgetagentserviceheader)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Failures on the worker thread are written to the event log and then rethrown.
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			AV11isOK = false;
			if ( AV9ServiceType == 1 )
			{
				AV11isOK = true;
				AV10HeaderName = "GeneXus-Agent";
				AV8HeaderValue = "SmartDevice Application";
			}
			else if ( AV9ServiceType == 2 )
			{
				AV11isOK = true;
				AV10HeaderName = "GeneXus-Agent";
				AV8HeaderValue = "STSOAuth Application";
			}
			// Cleanup runs after both branches, including an unmatched type.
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

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		private short AV9ServiceType ;
		private string AV8HeaderValue ;
		private string AV10HeaderName ;
		private bool AV11isOK ;
		private string aP1_HeaderName ;
		private string aP2_HeaderValue ;
	}

}
