/*
 * Passes an administrator user name and password to a procedure named "lanvibex", which the class
 * loader resolves at run time, either directly or through a queued COM component. The direct path
 * stores both arguments in fields, runs initialize and then executePrivate, which invokes the
 * loaded class and finishes with cleanup.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using System;
using GeneXus.Utils;
using System.Runtime.InteropServices;
namespace GeneXus.Security.API {
	/// <summary>
	/// Procedure that connects with administrator credentials by calling
	/// "lanvibex" through the class loader.
	/// </summary>
	public class dp_connectasadministrator : GXProcedure
	{
		/// <summary>
		/// Standalone construction creates and owns a new context with its data stores loaded, so
		/// IsMain is true and cleanup closes its connections.
		/// </summary>
		public dp_connectasadministrator( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			dsGAM = context.GetDataStore("GAM") ;
			dsDefault = context.GetDataStore("Gam") ;
			IsMain = true ;
		}

		/// <summary>
		/// Shares the caller's context, and IsMain false keeps cleanup from closing connections the
		/// caller still owns.
		/// </summary>
		public dp_connectasadministrator( IGxContext context )
		{
			this.context = context;
			IsMain = false ;
			dsGAM = context.GetDataStore("GAM") ;
			dsDefault = context.GetDataStore("Gam") ;
		}

		public void execute( string aP0_pAdminUser ,
		                     string aP1_pAdminPass )
		{
			this.AV2pAdminUser = aP0_pAdminUser;
			this.AV3pAdminPass = aP1_pAdminPass;
			initialize();
			executePrivate();
    }

		/// <summary>
		/// Sends the request to the lanvibexQC component through a COM+ queued
		/// moniker, so the call is recorded and played back later rather than run in this thread.
		/// </summary>
		public void executeSubmit( string aP0_pAdminUser ,
		                           string aP1_pAdminPass )
		{
			IlanvibexQC threadDp_connectasadministrator=null;
      try
      {
        Object component = Marshal.BindToMoniker("new:GeneXus.Security.API.lanvibexQC");
        threadDp_connectasadministrator = (IlanvibexQC)Marshal.BindToMoniker("queue:/new:GeneXus.Security.API.lanvibexQC");
        threadDp_connectasadministrator.execute(aP0_pAdminUser, aP1_pAdminPass );
      }
      finally
      {
        // The COM reference is released even if execute throws, and it stays null when binding
        // failed before the assignment.
        if (threadDp_connectasadministrator!=null)
          Marshal.ReleaseComObject(threadDp_connectasadministrator);
      }
		}

		private void executePrivate( )
		{
			args = new Object[] { AV2pAdminUser, AV3pAdminPass } ;
			// The loaded class is built with the shared context, and its execute method receives
			// the user and then the password, in the order of args.
			GeneXus.Metadata.ClassLoader.Execute("lanvibex", "GeneXus.Security.API", "lanvibex", new Object[] { context }, "execute", args);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
		}

		
		private string AV3pAdminPass ;
		private string AV2pAdminUser ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private Object[] args ;
	}

}
