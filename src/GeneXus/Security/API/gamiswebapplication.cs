/*
 * Reports whether the code is running inside an HTTP request by reading the static
 * GxContext.IsHttpContext flag. The answer comes back as a bool through an out parameter or, with
 * executeUdp, as a return value.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Metadata;
namespace GeneXus.Security.API
{
	public class gamiswebapplication : GXProcedure
	{
		public gamiswebapplication( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamiswebapplication( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out bool aP0_IsWebApplication )
		{
			this.AV8IsWebApplication = false ;
			initialize();
			executePrivate();
			aP0_IsWebApplication=this.AV8IsWebApplication;
		}

		public bool executeUdp( )
		{
			execute(out aP0_IsWebApplication);
			return AV8IsWebApplication ;
		}

		public void executeSubmit( out bool aP0_IsWebApplication )
		{
			gamiswebapplication objgamiswebapplication;
			objgamiswebapplication = new gamiswebapplication();
			objgamiswebapplication.AV8IsWebApplication = false ;
			objgamiswebapplication.context.SetSubmitInitialConfig(context);
			objgamiswebapplication.initialize();
			Submit( executePrivateCatch,objgamiswebapplication);
			aP0_IsWebApplication=this.AV8IsWebApplication;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamiswebapplication)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// The result starts as false and is set to true only when the flag is on, so every
			// other case yields false.
			AV8IsWebApplication = false;
			if ( GxContext.IsHttpContext )
			{
				AV8IsWebApplication = true;
			}
			// cleanup closes the context's connections only when this instance created its own
			// context through the parameterless constructor.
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

		public override void initialize( )
		{
		}

		private bool AV8IsWebApplication ;
		private bool aP0_IsWebApplication ;
	}
}
