/*
 * Stores, reads or clears a list of error records in the web session under the key "GAMError",
 * chosen by a mode string. Each entry point sets the mode and collection fields, calls initialize
 * to get the session, then runs executePrivate, which acts on the session and ends with cleanup.
 * For "get", the stored JSON is loaded into the collection and then removed, so the errors are
 * read only once. "set" serializes the collection into the session, and "rem" only deletes the
 * key.
 */
namespace Jalnora.Security.API {
	public class gamwebsessionerrorapi : GeneXus.Procedure.GXProcedure
   {

		#region Class data
		private string AV12WSMode ;
		private GeneXus.Http.IGxSession AV8WebSession ;
		private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP1_Errors ;
		private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> AV14Errors ;
		#endregion

		public gamwebsessionerrorapi()
		{
			context = new GeneXus.Application.GxContext();
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);

			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		public gamwebsessionerrorapi( GeneXus.Application.IGxContext context )
		{
			this.context = context;
			IsMain = false ;
		}

		#region Overwritten methods

		public  void release( )
		{
		}

		#endregion

		#region Execute

		/// <summary>
		/// The collection is filled in place on "get" and assigned back to the caller's reference
		/// afterward.
		/// </summary>
		public  void execute( string aP0_WSMode ,
			 ref GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP1_Errors )
		{
			this.AV12WSMode = aP0_WSMode;
			this.AV14Errors = aP1_Errors;
			initialize();
			executePrivate();
			aP1_Errors=this.AV14Errors;
		}

		public GeneXus.Utils.GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_WSMode )
		{
			this.AV12WSMode = aP0_WSMode;
			this.AV14Errors = aP1_Errors;
			initialize();
			executePrivate();
			aP1_Errors=this.AV14Errors;
			return AV14Errors ;
		}

		public void executeSubmit( string aP0_WSMode ,
			 ref GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP1_Errors )
		{
			gamwebsessionerrorapi objgamwebsessionerrorapi;
			objgamwebsessionerrorapi = new gamwebsessionerrorapi();
			objgamwebsessionerrorapi.AV12WSMode = aP0_WSMode;
			objgamwebsessionerrorapi.AV14Errors = aP1_Errors;
			objgamwebsessionerrorapi.context.SetSubmitInitialConfig(context);
			objgamwebsessionerrorapi.initialize();
			// Runs executePrivate on a thread-pool thread for a new instance whose context is
			// configured from this one, so the call returns before the session work finishes.
			System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgamwebsessionerrorapi);
			aP1_Errors=this.AV14Errors;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamwebsessionerrorapi)stateInfo).executePrivate();
				return;
			}
			catch ( System.Exception e)
			{
				// Logs the exception before rethrowing it on the worker thread.
				GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw e;
			}
		}

		void  executePrivate( )
		{
			// Any other mode leaves the session unchanged and goes straight to cleanup.
			if ( GeneXus.Utils.StringUtil.StrCmp(AV12WSMode, "get") == 0 )
			{
				AV14Errors.FromJSonString(AV8WebSession.Get("GAMError"), null);
				AV8WebSession.Remove("GAMError");
			}
			else if ( GeneXus.Utils.StringUtil.StrCmp(AV12WSMode, "set") == 0 )
			{
				AV8WebSession.Set("GAMError", AV14Errors.ToJSonString(false));
			}
			else if ( GeneXus.Utils.StringUtil.StrCmp(AV12WSMode, "rem") == 0 )
			{
				AV8WebSession.Remove("GAMError");
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance built with its own context, through the parameterless constructor,
			// closes connections; one sharing a caller's context leaves them open.
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV8WebSession = context.GetSession();
			context.Gx_err = 0;
		}

		#endregion
	}

}
