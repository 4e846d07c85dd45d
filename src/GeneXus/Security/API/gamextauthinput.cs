/*
 * Runs another program by name through ClassLoader and passes one string response back to the
 * caller. execute and executeUdp reset the context error code, make that dynamic call, then return
 * the result. executeSubmit sends the call through a queued COM component instead. Connections
 * close only when this instance created its own context.
 */
using System.EnterpriseServices;
using System.Runtime.InteropServices;
using System.Web;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamextauthinput : GXProcedure
	{
		/// <summary>
		/// Builds and owns a new context, so IsMain lets cleanup close its connections.
		/// </summary>
		public gamextauthinput( )
		{
			/* Constructor for error handling purpose. */
			context = new GxContext( );
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		/// <summary>
		/// Shares the caller's context, so cleanup leaves the caller's connections open.
		/// </summary>
		public gamextauthinput( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( ref string aP0_Response )
		{
			this.AV2Response = aP0_Response;
			initialize();
			executePrivate();
			aP0_Response=this.AV2Response;
		}

		public string executeUdp( )
		{
			this.AV2Response = aP0_Response;
			initialize();
			executePrivate();
			aP0_Response=this.AV2Response;
			return AV2Response ;
		}

		public void executeSubmit( ref string aP0_Response )
		{
			IagamextauthinputQC queuedComponent = null;
			try
			{
				Marshal.BindToMoniker("new:Jalnora.Security.API.agamextauthinputQC");
				queuedComponent = (IagamextauthinputQC)Marshal.BindToMoniker("queue:/new:Jalnora.Security.API.agamextauthinputQC");
				queuedComponent.execute(aP0_Response);
			}
			finally
			{
				if ( queuedComponent != null )
				{
					// Runs in finally, so the COM reference is freed even if binding or the call
					// throws.
					Marshal.ReleaseComObject(queuedComponent);
				}
			}
			aP0_Response=this.AV2Response;
		}

		private void executePrivate( )
		{
			// The target's execute may replace this single element, which is how its result
			// returns.
			args = new object[] {AV2Response};
			string programName = "agamextauthinput";
			string className = "Jalnora.Security.API.agamextauthinput";
			object[] constructorArgs = new object[] {context};
			ClassLoader.Execute(programName, className, constructorArgs, "execute", args);
			// The result is copied back only if the array still holds exactly one element;
			// otherwise AV2Response keeps its input.
			if ( ( args != null ) && ( args.Length == 1 ) )
			{
				AV2Response = (string)(args[0]);
			}
			this.cleanup();
		}

		public void cleanup( )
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
			context.Gx_err = (short)(0);
		}

		private string AV2Response ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private string aP0_Response ;
		private object[] args ;
	}

	[InterfaceQueuing]
	public interface IagamextauthinputQC
	{
		void execute( string aP0_Response );
	}
}
