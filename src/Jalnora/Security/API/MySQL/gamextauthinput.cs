/*
 * Wraps a procedure that is run by name. The execute methods copy the caller's string into
 * AV2Response, and executePrivate passes it in a one-element array to ClassLoader.Execute with the
 * current context, then reads back any changed value. The parameterless constructor builds and
 * owns a new context (IsMain true), so cleanup closes its connections; a caller's context is left
 * open. executeSubmit instead sends the value to a queued COM component.
 */
namespace Jalnora.Security.API.MySQL {
	using System;
	using System.Runtime.InteropServices;
	using GeneXus.Application;
	using GeneXus.Procedure;
	using GeneXus.Data;
	using GeneXus.Data.NTier;
	using GeneXus.Metadata;
	/// <summary>
	/// Wrapper class for procedure gamextauthinput
	/// </summary>
	public class gamextauthinput : GXProcedure
	{
		private string AV2Response;
		private IGxDataStore dsGAM;
		private IGxDataStore dsDefault;
		private string aP0_Response;
		private Object[] args;
      
		/// <summary>
		/// Initializes the wrapper class instance provided a generic context class instance
		/// </summary>
		public gamextauthinput()
		{
			context = new GxContext() ;
			DataStoreUtil.LoadDataStores( context );
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
	}

		/// <summary>
		/// Initializes the wrapper class instance provided a generic context class instance
		/// </summary>
		/// <param name="context">GxContext</param>
      public gamextauthinput(IGxContext context)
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
			this.AV2Response = aP0_Response ;
			initialize();
			executePrivate();
			aP0_Response=this.AV2Response ;
		}

		public string executeUdp(  )
		{
			// Input comes from the aP0_Response field rather than a parameter, and the result is
			// stored back there, so repeated calls on one instance chain their results.
			this.AV2Response = aP0_Response ;
			initialize();
			executePrivate();
			aP0_Response=this.AV2Response ;
			return AV2Response ;
		}

		public void executeSubmit( ref string aP0_Response )
		{
			IagamextauthinputQC executeWorker = null;
			try
			{
				// bind to queued component
				Object o = Marshal.BindToMoniker("new:Jalnora.Security.API.MySQL.agamextauthinputQC");
				executeWorker = (IagamextauthinputQC)Marshal.BindToMoniker("queue:/new:Jalnora.Security.API.MySQL.agamextauthinputQC");
				executeWorker.execute(aP0_Response);
			}
			finally
			{
				if ( executeWorker != null )
				{
					Marshal.ReleaseComObject(executeWorker) ;
				}
			}
			// The queued call returns nothing, so the caller receives the AV2Response field, which
			// this method never sets.
			aP0_Response=this.AV2Response ;
		}

		private void executePrivate( )
		{
			args = new Object[] {(string)AV2Response} ;
			ClassLoader.Execute("agamextauthinput","Jalnora.Security.API.MySQL.agamextauthinput", new Object[] {context}, "execute", args);
			// Reads the value back only when the array still has exactly one element.
			if ( args != null && args.Length == 1 )
			{
				AV2Response = ((string)args[0]) ;
			}
			cleanup();
		}

		public void cleanup( )
		{
         CloseOpenCursors();
			// Connections are closed only when this instance created the context.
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
			context.Gx_err = 0 ;
		}

	}
   /// <summary>
   /// Queued interfaces carry by-value parameters only, so the string cannot come back from the
   /// queued call.
   /// </summary>
   [System.EnterpriseServices.InterfaceQueuing]
   public interface IagamextauthinputQC
   {
      void execute(string aP0_Response);
   }

}
