/*
 * Normalizes a script path by dropping a trailing slash, deleting every occurrence of "oauth/gam",
 * "oauth", "servlet", "saml/gam" and "saml", then dropping a newly exposed trailing slash. Callers
 * pass the path by reference through execute, or call executeUdp to get it back as a return value.
 * Both run initialize, then executePrivate, which ends in cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
	public class cleanscriptpath : GXProcedure {
		private short AV9Length ;
		private string AV8ScriptPath ;
		private string aP0_ScriptPath ;
		/// <summary>
		/// Standalone use: creates its own context and marks itself main, so cleanup also closes
		/// that context's connections.
		/// </summary>
		public cleanscriptpath( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Runs inside a caller's context; setting IsMain to false keeps cleanup from closing the
		/// caller's connections.
		/// </summary>
		public cleanscriptpath( IGxContext context )
		{
			this.context = context;
			IsMain = false ;
		}

		public void execute( ref string aP0_ScriptPath )
		{
			this.AV8ScriptPath = aP0_ScriptPath;
			initialize();
			executePrivate();
			aP0_ScriptPath=this.AV8ScriptPath;
		}

		public string executeUdp( )
		{
			execute(ref aP0_ScriptPath);
			return AV8ScriptPath ;
		}

		public void executeSubmit( ref string aP0_ScriptPath )
		{
			cleanscriptpath objcleanscriptpath;
			objcleanscriptpath = new cleanscriptpath();
			objcleanscriptpath.AV8ScriptPath = aP0_ScriptPath;
			objcleanscriptpath.context.SetSubmitInitialConfig(context);
			objcleanscriptpath.initialize();
			Submit( new Action<object>(executePrivateCatch),objcleanscriptpath);
			aP0_ScriptPath=this.AV8ScriptPath;
		}

		/// <summary>
		/// Writes any failure of the submitted run to the event log, then rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((cleanscriptpath)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			if ( StringUtil.StrCmp(StringUtil.Substring( AV8ScriptPath, StringUtil.Len( AV8ScriptPath), 1), "/") == 0 )
			{
				AV8ScriptPath = StringUtil.Substring( AV8ScriptPath, 1, StringUtil.Len( AV8ScriptPath)-1);
			}
			// The longer segments are removed first because removing "oauth" before "oauth/gam"
			// would leave "/gam" behind, and the same holds for "saml/gam". For example,
			// "/app/oauth/gam/" loses its trailing slash, then becomes "/app/", then "/app".
			AV8ScriptPath = StringUtil.StringReplace( AV8ScriptPath, "oauth/gam", "");
			AV8ScriptPath = StringUtil.StringReplace( AV8ScriptPath, "oauth", "");
			AV8ScriptPath = StringUtil.StringReplace( AV8ScriptPath, "servlet", "");
			AV8ScriptPath = StringUtil.StringReplace( AV8ScriptPath, "saml/gam", "");
			AV8ScriptPath = StringUtil.StringReplace( AV8ScriptPath, "saml", "");
			AV9Length = (short)(StringUtil.Len( AV8ScriptPath));
			// Removing a segment can leave a new trailing slash, and the length check keeps a lone
			// "/" intact.
			if ( ( AV9Length > 1 ) && ( StringUtil.StrCmp(StringUtil.Substring( AV8ScriptPath, AV9Length, 1), "/") == 0 ) )
			{
				AV8ScriptPath = StringUtil.Substring( AV8ScriptPath, 1, AV9Length-1);
			}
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

	}

}
