/*
 * Appends every error from a second ErrorSDT collection onto the first. execute binds the target
 * by reference and the source by value, runs the copy loop and hands the target back.
 * executeSubmit does the same on a fresh instance queued to the thread pool, so the caller's
 * collection may be filled only after the call returns. The target is never cleared, so existing
 * entries stay ahead of the appended ones.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
	public class gamconcaterrors : GXProcedure
	{
		int AV13GXV1 ;
		IGxCollection aP0_Errors ;
		[ObjectCollection(ItemType= typeof( SdtErrorSDT ))]
		IGxCollection AV9Errors ;
		[ObjectCollection(ItemType= typeof( SdtErrorSDT ))]
		IGxCollection AV8Errors2 ;
		SdtErrorSDT AV10Error;

		/// <summary>
		/// Standalone entry with its own context, marked main so cleanup closes its connections.
		/// </summary>
		public gamconcaterrors()
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamconcaterrors( IGxContext context)
		{
			this.context = context;
			IsMain = false;
		}

		public void release()
		{
		}
		public void execute( ref IGxCollection aP0_Errors ,  IGxCollection aP1_Errors2 )
		{
			this.AV9Errors = aP0_Errors;
			this.AV8Errors2 = aP1_Errors2;
			initialize();
			executePrivate();
			aP0_Errors=this.AV9Errors;
		}

		public void executeSubmit( ref IGxCollection aP0_Errors ,  IGxCollection aP1_Errors2 )
		{
			gamconcaterrors objgamconcaterrors = new gamconcaterrors();
			objgamconcaterrors.AV9Errors = aP0_Errors;
			objgamconcaterrors.AV8Errors2 = aP1_Errors2;
			objgamconcaterrors.context.SetSubmitInitialConfig(context);
			objgamconcaterrors.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamconcaterrors);
			// This is the same reference that was passed in; its new items arrive once the queued
			// work runs.
			aP0_Errors=objgamconcaterrors.AV9Errors;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamconcaterrors)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Logs before rethrowing, since a pool thread has no caller to receive the
				// exception.
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U13 - Tr", e);
				throw e ;
			}
		}

		protected void executePrivate()
		{
			// Collections are indexed from 1: with three source items the index runs 1, 2, 3 and
			// stops at 4, so a target holding two errors ends with five; an empty source adds
			// nothing.
			AV13GXV1 = 1;
			while ( AV13GXV1 <= AV8Errors2.Count )
			{
				AV10Error = ((SdtErrorSDT)AV8Errors2.Item(AV13GXV1));
				AV9Errors.Add(AV10Error, 0);
				AV13GXV1 = (int)(AV13GXV1+1);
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
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV10Error = new SdtErrorSDT(context);
			context.Gx_err = 0;
		}
	}
}
