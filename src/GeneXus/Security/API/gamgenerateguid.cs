/*
 * Produces a new random GUID as a string. The public entry points reset the output field, run
 * executePrivate to generate the value, and hand back the string, and executeSubmit runs the work
 * on a separate instance through Submit.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
	public class gamgenerateguid: GXProcedure
	{
		public gamgenerateguid( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamgenerateguid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Synchronous entry point that returns the generated GUID through the out parameter.
		/// </summary>
		public void execute( out string aP0_GUID )
		{
			this.AV8GUID = "" ;
			initialize();
			executePrivate();
			aP0_GUID=this.AV8GUID;
		}

		public string executeUdp( )
		{
			this.execute(out aP0_GUID);
			return AV8GUID ;
		}

		/// <summary>
		/// Runs a new instance through Submit. The out value is read from this instance's field.
		/// </summary>
		public void executeSubmit( out string aP0_GUID )
		{
			gamgenerateguid objgamgenerateguid;
			objgamgenerateguid = new gamgenerateguid();
			objgamgenerateguid.AV8GUID = "" ;
			objgamgenerateguid.context.SetSubmitInitialConfig(context);
			objgamgenerateguid.initialize();
			Submit( executePrivateCatch,objgamgenerateguid);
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
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Guid.ToString() uses the default hyphenated 36-character form, so the Trim that
			// follows leaves it unchanged.
			AV9GXGUID = Guid.NewGuid( ) ;
			AV8GUID = StringUtil.Trim( AV9GXGUID.ToString());
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance built with its own context closes its connections.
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
			AV8GUID = "";
			AV9GXGUID = Guid.Empty;
		}

		private string AV8GUID ;
		private Guid AV9GXGUID ;
		private string aP0_GUID ;
	}

}
