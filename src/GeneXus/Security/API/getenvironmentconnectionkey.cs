/*
 * Reads the connection key from the GX_GAMCONNECTIONKEY environment variable and returns it as a
 * string. The entry points clear the output field and run executePrivate to do the lookup, and
 * cleanup closes connections only for a standalone instance that owns its context.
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
	public class getenvironmentconnectionkey: GXProcedure
	{
		public getenvironmentconnectionkey( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public getenvironmentconnectionkey( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Synchronous entry point. The key, or null when the variable is not set, comes back
		/// through the out parameter.
		/// </summary>
		public void execute( out string aP0_SysConnCfgKey )
		{
			this.AV8SysConnCfgKey = "" ;
			initialize();
			executePrivate();
			aP0_SysConnCfgKey=this.AV8SysConnCfgKey;
		}

		/// <summary>
		/// Returns the same value that execute writes, which can also be null.
		/// </summary>
		public string executeUdp( )
		{
			this.execute(out aP0_SysConnCfgKey);
			return AV8SysConnCfgKey ;
		}

		/// <summary>
		/// Runs a new instance through Submit, configured from this context. The out value is read
		/// from this instance's field.
		/// </summary>
		public void executeSubmit( out string aP0_SysConnCfgKey )
		{
			getenvironmentconnectionkey objgetenvironmentconnectionkey;
			objgetenvironmentconnectionkey = new getenvironmentconnectionkey();
			objgetenvironmentconnectionkey.AV8SysConnCfgKey = "" ;
			objgetenvironmentconnectionkey.context.SetSubmitInitialConfig(context);
			objgetenvironmentconnectionkey.initialize();
			Submit( executePrivateCatch,objgetenvironmentconnectionkey);
			aP0_SysConnCfgKey=this.AV8SysConnCfgKey;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((getenvironmentconnectionkey)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Environment.GetEnvironmentVariable returns null for an unset variable, which
			// replaces the empty string set earlier, so callers must handle null.
			AV8SysConnCfgKey = Environment.GetEnvironmentVariable("GX_GAMCONNECTIONKEY");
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

		/// <summary>
		/// Resets the key to an empty string before each run.
		/// </summary>
		public override void initialize( )
		{
			AV8SysConnCfgKey = "";
		}

		private string AV8SysConnCfgKey ;
		private string aP0_SysConnCfgKey ;
	}

}
