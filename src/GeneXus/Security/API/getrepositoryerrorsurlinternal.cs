/*
 * Returns the error URL stored in the web session under "GAMErrorURL", optionally removing it from
 * the session and writing a trace message. The session is taken from the context in initialize,
 * which execute calls before ExecutePrivate.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Web;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;

namespace GeneXus.Security.API {
	public class getrepositoryerrorsurlinternal : GXProcedure
	{
		public getrepositoryerrorsurlinternal( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false );
		}

		public getrepositoryerrorsurlinternal( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( short aP0_EnableTracing ,
                           bool aP1_DeleteWS ,
                           out string aP2_URL )
		{
			this.AV11EnableTracing = aP0_EnableTracing;
			this.AV10DeleteWS = aP1_DeleteWS;
			// The result starts empty and is then replaced by whatever the session holds for the
			// key.
			this.AV8URL = "" ;
			initialize();
			ExecutePrivate();
			aP2_URL=this.AV8URL;
		}

		public string executeUdp( short aP0_EnableTracing ,
                                bool aP1_DeleteWS )
		{
			execute(aP0_EnableTracing, aP1_DeleteWS, out aP2_URL);
			return AV8URL ;
		}

		public void executeSubmit( short aP0_EnableTracing ,
                                 bool aP1_DeleteWS ,
                                 out string aP2_URL )
		{
			this.AV11EnableTracing = aP0_EnableTracing;
			this.AV10DeleteWS = aP1_DeleteWS;
			this.AV8URL = "" ;
			SubmitImpl();
			aP2_URL=this.AV8URL;
		}

		protected override void ExecutePrivate( )
		{
			AV8URL = AV9WebSession.Get("GAMErrorURL");
			// The value is read before removal, so deleting still returns it this time, while the
			// session no longer holds the key afterwards.
			if ( AV10DeleteWS )
			{
				AV9WebSession.Remove("GAMErrorURL");
			}
			// Any positive tracing level writes one status line with the delete flag and the
			// trimmed URL.
			if ( AV11EnableTracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + "GetRepositoryErrorsURLInternal - &DeleteWS:" + StringUtil.Trim( StringUtil.BoolToStr( AV10DeleteWS)) + context.GetMessage( "   &URL:", "")+ StringUtil.Trim( AV8URL));
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV8URL = "";
			AV9WebSession = context.GetSession();
		}

		private short AV11EnableTracing ;
		private bool AV10DeleteWS ;
		private string AV8URL ;
		private IGxSession AV9WebSession ;
		private string aP2_URL ;
	}

}
