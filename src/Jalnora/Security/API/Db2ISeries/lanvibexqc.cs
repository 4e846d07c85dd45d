/*
 * Connects to GAM as administrator with a user and password, then reports success or the errors as
 * status messages. It can be started through lanvibex.Main with command-line arguments, or through
 * the serviced-component wrapper lanvibexQC. Main removes "\config:" arguments, takes the first
 * two remaining arguments as user and password, and returns 0 or 1. Before connecting,
 * executePrivate decodes "%20" in both values.
 */
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Collections;
using System.EnterpriseServices;
namespace Jalnora.Security.API.Db2ISeries
{
	#region Class lanvibexQC
	/// <summary>
	/// NotSupported keeps COM+ from enlisting this component in a transaction.
	/// </summary>
	[Transaction(TransactionOption.NotSupported)]
	public class lanvibexQC : ServicedComponent, Jalnora.Security.API.Db2ISeries.IlanvibexQC
	{
		#region Methods

		public lanvibexQC( )
		{
		}

		public void execute(string aP0_pAdminUser ,
							string aP1_pAdminPass )
		{
			try
			{
				new lanvibex().execute(aP0_pAdminUser, aP1_pAdminPass);
			}
			catch (Exception ex)
			{
				// The exception is logged and printed but not rethrown, so a caller of the wrapper
				// cannot see that the run failed.
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", ex);
				System.Console.WriteLine(ex.ToString());
			}
		}

		#endregion
	}
	#endregion
	#region Class lanvibex
	public class lanvibex : GXProcedure
	{
		public static int Main(string[] args)
		{
			try
			{
				ArrayList objParms = new ArrayList();
				// An argument such as "\config:x.config" sets the configuration file name from the
				// text after the 8-character prefix, and it is not counted as a positional
				// argument.
				foreach (string objArg in args)
					if (objArg.StartsWith(@"\config:"))
						GeneXus.Configuration.Config.ConfigFileName = objArg.Substring(8);
					else
						objParms.Add(objArg);

				args = (string[])objParms.ToArray(typeof(string));
				// A missing argument becomes an empty string instead of raising an error.
				string aP0_pAdminUser = (args.Length>0?args[0]:"");
				string aP1_pAdminPass = (args.Length>1?args[1]:"");
				new lanvibex().execute(aP0_pAdminUser,aP1_pAdminPass );
				return 0;
			}
			catch (Exception ex)
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", ex);
				System.Console.WriteLine(ex.ToString());
				return 1;
			}
		}
		/// <summary>
		/// Unlike Main, this path does not strip "\config:" arguments, so such an argument would be
		/// taken as the user.
		/// </summary>
		public void executeCmdLine(string [] args)
		{
			string aP0_pAdminUser = (args.Length>0?args[0]:"");
			string aP1_pAdminPass = (args.Length>1?args[1]:"");
			execute(aP0_pAdminUser,aP1_pAdminPass );
		}
		#region Execute

		public lanvibex( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public lanvibex( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_pAdminUser ,
							 string aP1_pAdminPass )
		{
			this.AV12pAdminUser = aP0_pAdminUser;
			this.AV11pAdminPass = aP1_pAdminPass;
			initialize();
			executePrivate();
		}

		void executePrivate( )
		{
			// Each single "%20" becomes a space, while a doubled "%20%20" collapses to one literal
			// "%20" by way of a temporary marker. For example, "a%20b%20%20c" turns into "a
			// b%20c".
			AV8AdminUser = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV12pAdminUser, "%20%20", "__#|#__#|#__#|#__"), "%20", " "), "__#|#__#|#__#|#__", "%20");
			AV13AdminPass = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV11pAdminPass, "%20%20", "__#|#__#|#__#|#__"), "%20", " "), "__#|#__#|#__#|#__", "%20");
			// gamconnectasadministrator reports success through AV10isOK and fills AV9Errors when
			// it fails.
			new gamconnectasadministrator(context ).execute(  AV8AdminUser,  AV13AdminPass, out  AV10isOK, out  AV9Errors) ;
			if ( AV10isOK )
			{
				context.StatusMessage( ">>> success" );
			}
			else
			{
				// The errors are written as JSON before the ">>> error" line, so anything reading
				// the output sees the details first.
				context.StatusMessage( AV9Errors.ToJSonString(false) );
				context.StatusMessage( ">>> error" );
			}
			cleanup();
		}

		public override void cleanup()
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}

			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		#endregion
		#region Declarations

		public override void initialize( )
		{
			AV8AdminUser = "";
			AV13AdminPass = "";
			AV9Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries");
			context.Gx_err = 0;
		}

		private string AV11pAdminPass ;
		private string AV13AdminPass ;
		private bool AV10isOK ;
		private string AV12pAdminUser ;
		private string AV8AdminUser ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV9Errors ;

		#endregion
	}
	#endregion
}
