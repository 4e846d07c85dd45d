/*
 * Passes an administrator user name and password on to the lanvibex procedure in this namespace,
 * which is resolved by class name at run time. execute stores both values and resets the error
 * code in initialize. executePrivate then packs the values into an argument array, invokes
 * lanvibex with the current context and cleans up. Only an instance that built its own context
 * closes connections afterwards.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Procedure;

namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// Thin wrapper that forwards the administrator user and password to
	/// lanvibex, which is loaded by name at run time rather than referenced
	/// directly.
	/// </summary>
	public class dp_connectasadministrator : GXProcedure
	{
		string AV3pAdminPass;
		string AV2pAdminUser;
		IGxDataStore dsGAM;
		IGxDataStore dsDefault;
		Object[] args;

		/// <summary>
		/// Standalone entry: creates and loads its own context and both data stores, and marks
		/// itself main so cleanup closes the connections.
		/// </summary>
		public dp_connectasadministrator()
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		/// <summary>
		/// Shares the caller's context; with IsMain false, cleanup leaves the caller's connections
		/// open.
		/// </summary>
		public dp_connectasadministrator( IGxContext context)
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release()
		{
		}
		public void execute(  string aP0_pAdminUser ,  string aP1_pAdminPass )
		{
			this.AV2pAdminUser = aP0_pAdminUser;
			this.AV3pAdminPass = aP1_pAdminPass;
			initialize();
			executePrivate();
		}

		public void executeSubmit( string aP0_pAdminUser ,  string aP1_pAdminPass )
		{
			IlanvibexQC obj = null;
			try
			{
				Object moniker = System.Runtime.InteropServices.Marshal.BindToMoniker("new:Jalnora.Security.API.MySQL.lanvibexQC");
				// Queued activation of lanvibexQC; the finally block releases the proxy even when
				// execute throws, and skips the release when binding failed and obj is still null.
				obj = (IlanvibexQC)System.Runtime.InteropServices.Marshal.BindToMoniker("queue:/new:Jalnora.Security.API.MySQL.lanvibexQC");
				obj.execute( aP0_pAdminUser ,  aP1_pAdminPass );
			}
			finally
			{
				if ( obj != null )
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
				}
			}
		}

		protected void executePrivate()
		{
			// The order here must match the target's execute parameters: user first, then
			// password.
			args = new Object[]{AV2pAdminUser ,AV3pAdminPass };
			ClassLoader.Execute("lanvibex","Jalnora.Security.API.MySQL.lanvibex", new Object[]{this.context } , "execute", args );
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			context.Gx_err = 0;
		}
	}
}
