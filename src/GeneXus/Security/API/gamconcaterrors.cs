/*
 * Adds every error from a second collection onto a first one, which is passed by reference and
 * handed back. executePrivate walks the second list with a 1-based index and calls Add for each
 * item, and the first list keeps its existing entries. An empty second list leaves the first
 * unchanged.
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
	public class gamconcaterrors : GXProcedure
	{
		public gamconcaterrors( )
		{
			context = new GxContext( ) ;
            DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamconcaterrors( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                           GXBaseCollection<SdtErrorSDT> aP1_Errors2 )
		{
			this.AV9Errors = aP0_Errors;
			this.AV8Errors2 = aP1_Errors2;
			// initialize here only resets the scratch error item, so the caller's collection
			// assigned above is kept and extended.
			initialize();
			executePrivate();
			aP0_Errors=this.AV9Errors;
		}

		public void executeSubmit( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                                 GXBaseCollection<SdtErrorSDT> aP1_Errors2 )
		{
			gamconcaterrors objgamconcaterrors;
			objgamconcaterrors = new gamconcaterrors();
			objgamconcaterrors.AV9Errors = aP0_Errors;
			objgamconcaterrors.AV8Errors2 = aP1_Errors2;
			objgamconcaterrors.context.SetSubmitInitialConfig(context);
			objgamconcaterrors.initialize();
			Submit( executePrivateCatch,objgamconcaterrors);
			// Reads the extended list back from the submitted instance.
			aP0_Errors=objgamconcaterrors.AV9Errors;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamconcaterrors)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The index runs from 1 to Count inclusive, so a Count of 3 visits items 1, 2 and 3.
			AV11GXV1 = 1;
			while ( AV11GXV1 <= AV8Errors2.Count )
			{
				AV10Error = ((SdtErrorSDT)AV8Errors2.Item(AV11GXV1));
				AV9Errors.Add(AV10Error, 0);
				AV11GXV1 = (int)(AV11GXV1+1);
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only when the parameterless constructor created this
			// procedure's own context.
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
			AV10Error = new SdtErrorSDT(context);
		}

		private int AV11GXV1 ;
		private GXBaseCollection<SdtErrorSDT> aP0_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV9Errors ;
		private GXBaseCollection<SdtErrorSDT> AV8Errors2 ;
		private SdtErrorSDT AV10Error ;
	}

}
