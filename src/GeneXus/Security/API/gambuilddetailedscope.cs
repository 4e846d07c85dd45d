/*
 * Builds a scope string by joining fixed scope names, one for each flag that is true, plus an
 * optional caller-supplied scope, with "+" between the parts. The caller's arguments are copied
 * into fields, initialize resets the working objects, and executePrivate does the work.
 * executePrivate first fetches the repository connection settings; if that call reports any error
 * it returns at once, so the scope stays empty and isOK stays false. The repository settings are
 * used again at the end only to decide whether to trace the result.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;

namespace GeneXus.Security.API
{
	/// <summary>
	/// GXProcedure gambuilddetailedscope
	/// </summary>
	public class gambuilddetailedscope : GXProcedure
	{
		/// <summary>
		/// Standalone entry: creates its own context and loads the data stores, and IsMain = true
		/// makes cleanup close the connections this instance opened.
		/// </summary>
		public gambuilddetailedscope( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested entry: reuses the caller's context, and IsMain = false makes cleanup leave the
		/// caller's connections open.
		/// </summary>
		public gambuilddetailedscope( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Copies the arguments into fields, runs the procedure, then copies the built scope and
		/// success flag back to the out parameters.
		/// </summary>
		public void execute( bool aP0_UserData ,
							 bool aP1_UserAdditionalData ,
							 bool aP2_UserRoles ,
							 bool aP3_SessionInitialProperties ,
							 bool aP4_SessionApplicationData ,
							 string aP5_AdditionalScope ,
							 out string aP6_DetailedScope ,
							 out bool aP7_isOK )
		{
			this.AV13UserData = aP0_UserData;
			this.AV12UserAdditionalData = aP1_UserAdditionalData;
			this.AV14UserRoles = aP2_UserRoles;
			this.AV11SessionInitialProperties = aP3_SessionInitialProperties;
			this.AV10SessionApplicationData = aP4_SessionApplicationData;
			this.AV8AdditionalScope = aP5_AdditionalScope;
			// These are the results the caller gets when the repository lookup fails and
			// executePrivate returns early.
			this.AV9DetailedScope = "" ;
			this.AV18isOK = false ;
			initialize();
			executePrivate();
			aP6_DetailedScope=this.AV9DetailedScope;
			aP7_isOK=this.AV18isOK;
		}

		/// <summary>
		/// Returns the success flag directly and passes the scope through the out parameter.
		/// </summary>
		public bool executeUdp( bool aP0_UserData ,
								bool aP1_UserAdditionalData ,
								bool aP2_UserRoles ,
								bool aP3_SessionInitialProperties ,
								bool aP4_SessionApplicationData ,
								string aP5_AdditionalScope ,
								out string aP6_DetailedScope )
		{
			execute(aP0_UserData, aP1_UserAdditionalData, aP2_UserRoles, aP3_SessionInitialProperties, aP4_SessionApplicationData, aP5_AdditionalScope, out aP6_DetailedScope, out aP7_isOK);
			return AV18isOK ;
		}

		/// <summary>
		/// Prepares a new instance on its own context, configured from this one, and hands it to
		/// Submit, which runs executePrivate through executePrivateCatch.
		/// </summary>
		public void executeSubmit( bool aP0_UserData ,
								   bool aP1_UserAdditionalData ,
								   bool aP2_UserRoles ,
								   bool aP3_SessionInitialProperties ,
								   bool aP4_SessionApplicationData ,
								   string aP5_AdditionalScope ,
								   out string aP6_DetailedScope ,
								   out bool aP7_isOK )
		{
			gambuilddetailedscope objgambuilddetailedscope;
			objgambuilddetailedscope = new gambuilddetailedscope();
			objgambuilddetailedscope.AV13UserData = aP0_UserData;
			objgambuilddetailedscope.AV12UserAdditionalData = aP1_UserAdditionalData;
			objgambuilddetailedscope.AV14UserRoles = aP2_UserRoles;
			objgambuilddetailedscope.AV11SessionInitialProperties = aP3_SessionInitialProperties;
			objgambuilddetailedscope.AV10SessionApplicationData = aP4_SessionApplicationData;
			objgambuilddetailedscope.AV8AdditionalScope = aP5_AdditionalScope;
			objgambuilddetailedscope.AV9DetailedScope = "" ;
			objgambuilddetailedscope.AV18isOK = false ;
			objgambuilddetailedscope.context.SetSubmitInitialConfig(context);
			objgambuilddetailedscope.initialize();
			Submit( executePrivateCatch,objgambuilddetailedscope);
			aP6_DetailedScope=this.AV9DetailedScope;
			aP7_isOK=this.AV18isOK;
		}

		/// <summary>
		/// Writes any exception from the submitted run to the event log, then rethrows it with its
		/// original stack.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gambuilddetailedscope)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// Fills AV15CacheRepository, whose tracing setting is read at the end; any error here
			// stops the build.
			new gamgetrepositoryconnection(context ).execute( ref  AV15CacheRepository, out  AV16CacheConnectionCli, out  AV17Errors) ;
			if ( AV17Errors.Count > 0 )
			{
				cleanup();
				return  ;
			}
			// From here on the call succeeds, whichever flags are set.
			AV18isOK = true;
			if ( AV13UserData )
			{
				// Plain assignment is enough because this is always the first part of the scope.
				AV9DetailedScope = "gam_user_data";
			}
			if ( AV12UserAdditionalData )
			{
				// The RTrim test decides whether a separator is needed. For example, with only
				// roles and application data set, the result is "gam_user_roles+session_app_data".
				AV9DetailedScope += (string.IsNullOrEmpty(StringUtil.RTrim( AV9DetailedScope)) ? "gam_user_additional_data" : "+"+"gam_user_additional_data");
			}
			if ( AV14UserRoles )
			{
				AV9DetailedScope += (string.IsNullOrEmpty(StringUtil.RTrim( AV9DetailedScope)) ? "gam_user_roles" : "+"+"gam_user_roles");
			}
			if ( AV11SessionInitialProperties )
			{
				AV9DetailedScope += (string.IsNullOrEmpty(StringUtil.RTrim( AV9DetailedScope)) ? "session_initial_prop" : "+"+"session_initial_prop");
			}
			if ( AV10SessionApplicationData )
			{
				AV9DetailedScope += (string.IsNullOrEmpty(StringUtil.RTrim( AV9DetailedScope)) ? "session_app_data" : "+"+"session_app_data");
			}
			// An extra scope that is only whitespace is ignored. Otherwise it is trimmed and
			// appended, so " custom " after "gam_user_data" gives "gam_user_data+custom".
			if ( ! string.IsNullOrEmpty(StringUtil.RTrim( AV8AdditionalScope)) )
			{
				AV9DetailedScope += (string.IsNullOrEmpty(StringUtil.RTrim( AV9DetailedScope)) ? StringUtil.Trim( AV8AdditionalScope) : "+"+StringUtil.Trim( AV8AdditionalScope));
			}
			// Tracing is enabled by any value above zero and reports the final scope.
			if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMBuildDetailedScope - "+"&DetailedScope:"+AV9DetailedScope);
			}
			cleanup();
		}

		/// <summary>
		/// CloseOpenCursors is empty here; connections are closed only when this instance owns the
		/// context.
		/// </summary>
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
		/// Resets the scope and creates fresh repository, connection and error objects before each
		/// run.
		/// </summary>
		public override void initialize( )
		{
			AV9DetailedScope = "";
			AV15CacheRepository = new SdtCacheRepository(context);
			AV16CacheConnectionCli = new SdtCacheConnectionCli(context);
			AV17Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
		}

		private bool AV13UserData ;
		private bool AV12UserAdditionalData ;
		private bool AV14UserRoles ;
		private bool AV11SessionInitialProperties ;
		private bool AV10SessionApplicationData ;
		private bool AV18isOK ;
		private string AV8AdditionalScope ;
		private string AV9DetailedScope ;
		private string aP6_DetailedScope ;
		private bool aP7_isOK ;
		private GXBaseCollection<SdtErrorSDT> AV17Errors ;
		private SdtCacheRepository AV15CacheRepository ;
		private SdtCacheConnectionCli AV16CacheConnectionCli ;
	}

}
