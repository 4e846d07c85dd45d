/*
 * Runs the lanvibex procedure with an administrator user name and password. execute passes them
 * together with this procedure's context to lanvibex's execute method through ClassLoader.
 * executeSubmit instead creates the lanvibexQC component through a COM queue moniker and hands it
 * the same two values. It always releases the COM object afterwards, even if the call fails.
 */
using System;
using GeneXus.Application;
using GeneXus.Programs;
using System.Runtime;
using GeneXus.Http;
using System.Runtime.InteropServices;
using GeneXus.WebControls;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Procedure;
namespace Jalnora.Security.API {
	public class dp_connectasadministrator : GXProcedure {
		public dp_connectasadministrator( ) {
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			// Both constructors look up the "GAM" and "Default" data stores from whichever context
			// they use.
			dsGAM = (IGxDataStore)context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}
		public dp_connectasadministrator( IGxContext context ) {
			this.context = context;
			IsMain = false;
			dsGAM = (IGxDataStore)context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}
		public void release()
		{
		}
		public void execute( string aP0_pAdminUser ,
                             string aP1_pAdminPass )
		{
			this.AV2pAdminUser = aP0_pAdminUser;
			this.AV3pAdminPass = aP1_pAdminPass;
			initialize();
			executePrivate();
		}

		public void executeSubmit( string aP0_pAdminUser ,
                                   string aP1_pAdminPass )
		{
			IlanvibexQC workerObj = null;
			try
			{
				Marshal.BindToMoniker("new:Jalnora.Security.API.lanvibexQC");
				// The "queue:" moniker returns a recorder for a queued component, so the execute
				// call is recorded and run later rather than synchronously.
				workerObj = (IlanvibexQC)Marshal.BindToMoniker("queue:/new:Jalnora.Security.API.lanvibexQC");
				workerObj.execute(aP0_pAdminUser, aP1_pAdminPass);
			}
			finally
			{
				if ( workerObj != null )
				{
					Marshal.ReleaseComObject(workerObj);
				}
			}
		}

		private void executePrivate( )
		{
			args = new Object[] {AV2pAdminUser,AV3pAdminPass};
			// Resolves lanvibex by name at run time, constructs it with this context and invokes
			// execute with the two strings.
			ClassLoader.Execute("lanvibex","Jalnora.Security.API","lanvibex", new Object[] {context}, "execute", args);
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

		private string AV3pAdminPass;
		private string AV2pAdminUser;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private Object[] args ;
	}
}
