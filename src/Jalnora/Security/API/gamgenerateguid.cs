/*
 * Produces a fresh random GUID as text and hands it back through an out parameter or as the
 * executeUdp return value. execute and executeUdp clear the result, call initialize to empty the
 * Guid field and reset the error code, and then run executePrivate, which fills the result and
 * calls cleanup. An instance built with the parameterless constructor owns its context and closes
 * its connections in cleanup. One given a caller's context leaves that context's connections open.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security;
using System.Xml.Serialization;
using System.Data.Common;
using System.Data.SqlClient;
using System.EnterpriseServices;
using GeneXus;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.XML;
using System.Threading;
namespace Jalnora.Security.API
{
	public class gamgenerateguid : GXProcedure
	{
		public gamgenerateguid( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamgenerateguid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( out string aP0_GUID )
		{
			this.AV8GUID = "" ;
			initialize();
			executePrivate();
			aP0_GUID=this.AV8GUID;
		}

		public string executeUdp( )
		{
			this.AV8GUID = "" ;
			initialize();
			executePrivate();
			aP0_GUID=this.AV8GUID;
			return AV8GUID ;
		}

		public void executeSubmit( out string aP0_GUID )
		{
			gamgenerateguid objgamgenerateguid;
			// The background run uses a separate instance whose context is set up from this one,
			// so the caller's instance is never touched by the worker thread.
			objgamgenerateguid = new gamgenerateguid();
			objgamgenerateguid.AV8GUID = "" ;
         objgamgenerateguid.context.SetSubmitInitialConfig(context);
			objgamgenerateguid.initialize();
			// PropagateCulture carries the caller's culture onto the thread-pool thread before
			// executePrivateCatch runs the work there.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )), objgamgenerateguid );
			aP0_GUID=this.AV8GUID;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgenerateguid)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The failure is written to the event log before it is rethrown, because an
				// exception on a pool thread has no caller waiting to receive it.
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			AV9GXGUID = Guid.NewGuid( );
			// Guid.ToString() uses the default hyphenated form, 32 hex digits in five groups, 36
			// characters in all.
			AV8GUID = AV9GXGUID.ToString();
			cleanup();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void cleanup()
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		public override void initialize()
		{
			AV9GXGUID = Guid.Empty;
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV8GUID ;
		private Guid AV9GXGUID ;
		private string aP0_GUID ;
	}

}
