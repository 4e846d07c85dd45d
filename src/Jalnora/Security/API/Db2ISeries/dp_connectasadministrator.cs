/*
 * Hands an administrator user name and password to the lanvibex procedure, either in-process or
 * through a COM queued component. execute stores both strings, resets the error code and runs
 * executePrivate. executePrivate loads lanvibex by class name through ClassLoader and passes it
 * this procedure's context, so both work over the same connections. executeSubmit instead binds a
 * queued moniker for lanvibexQC and forwards the same two arguments. Connections are closed at the
 * end only when this object created its own context.
 */
using System;
using System.Drawing.Imaging;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Mail;
using GeneXus.Mail.Model;
using GeneXus.Mail.Protocol;
using GeneXus.Procedure;
using GeneXus.Security;
using GeneXus.Programs;
using GeneXus.HttpHandlerFactory;
namespace Jalnora.Security.API.Db2ISeries
{
	public class dp_connectasadministrator : GXProcedure
	{
		public dp_connectasadministrator( )
		{
			// Standalone use builds and owns a fresh context with its data stores loaded, so
			// cleanup will close its connections.
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		public dp_connectasadministrator( IGxContext context )
		{
			// When called from another procedure, this shares the caller's context, so IsMain is
			// false and cleanup leaves the caller's connections open.
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

      public void release( )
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
         IlanvibexQC worker = null;
         try
         {
            object component = System.Runtime.InteropServices.Marshal.BindToMoniker("new:Jalnora.Security.API.Db2ISeries.lanvibexQC");
            // The queue: moniker prefix routes the call through COM+ queued components, so the
            // execute call on worker is recorded and delivered later rather than run before this
            // method returns.
            worker = (IlanvibexQC) System.Runtime.InteropServices.Marshal.BindToMoniker("queue:/new:Jalnora.Security.API.Db2ISeries.lanvibexQC");
            worker.execute(aP0_pAdminUser,
                        aP1_pAdminPass );
         }
         finally { 
            if ( worker != null )
            {
               // This releases the COM reference even when the call throws; if binding fails,
               // worker stays null and nothing is released.
               System.Runtime.InteropServices.Marshal.ReleaseComObject(worker);
            }
         }
      }

      void executePrivate( )
      {
         this.args = new object[] {AV2pAdminUser, AV3pAdminPass} ;
         // The args array holds the user and then the password, in the order they are passed to
         // the loaded class's execute method.
         ClassLoader.Execute("lanvibex","Jalnora.Security.API.Db2ISeries.lanvibex", new Object[] {context} ,"execute", args);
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

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private string AV3pAdminPass ;
      private string AV2pAdminUser ;
      private GeneXus.Data.IGxDataStore dsGAM ;
      private GeneXus.Data.IGxDataStore dsDefault ;
	   private Object[] args ;
	}
}
