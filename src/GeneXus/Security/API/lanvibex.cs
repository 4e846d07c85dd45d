/*
 * Command-line entry point that connects to GAM as administrator, using a user name and password
 * taken from the arguments, and reports the outcome. Main parses the arguments and hands them to
 * executeCmdLine, which maps the first two positional arguments to user and password and runs
 * execute. executePrivate decodes %20 sequences in both values and calls
 * gamconnectasadministrator. It then writes either a success line, or the error list as JSON
 * followed by an error line.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Management;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Printer;
using GeneXus.Security;
using GeneXus.Security.API;
using GeneXus.Security.Common;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.WebSocket;
using GeneXus.XML;
using GeneXus.XML.Enterprise;
using Microsoft.Types;
using Minio;
using Minio.Exceptions;
using Minio.Helper;
using Newtonsoft.Json;
using Quartz;
using Quartz.Impl;
using System;
using System.Collections.Concurrent;
using System.Data.Common;
using System.EnterpriseServices;
using System.IO.Compression;
using System.Timers;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using System.Xml.XPath;
using GxEncryption;
using GxmlResult = GeneXus.XML.Result;
namespace GeneXus.Security.API
{
	public class lanvibex : GXProcedure
	{
		/// <summary>
		/// Any exception is handed to GXUtil.HandleException, whose result becomes the process exit
		/// code.
		/// </summary>
		public static int Main( string[] args )
		{
			try
			{
				// Passed by ref, so the arguments used below are the ones that Config.ParseArgs
				// leaves.
				Config.ParseArgs(ref args);
				return new lanvibex().executeCmdLine(args);
			}
			catch ( Exception e )
			{
				return GXUtil.HandleException(e, "lanvibex" , args);
			}
		}

		public int executeCmdLine( string[] args )
		{
			string pAdminUser;
			pAdminUser = (new string(' ',0)) ;
			string pAdminPass;
			pAdminPass = (new string(' ',0)) ;
			// A missing argument becomes an empty string, so running with no arguments gives an
			// empty user and an empty password.
			if ( 0 < args.Length )
			{
				pAdminUser = args[0];
			}
			else
			{
				pAdminUser = "";
			}
			if ( 1 < args.Length )
			{
				pAdminPass = args[1];
			}
			else
			{
				pAdminPass = "";
			}
			execute(pAdminUser, pAdminPass);
			// The exit code is whatever GX.GXRuntime.ExitCode holds after execute; this method
			// does not set it from the login result.
			return GX.GXRuntime.ExitCode;
		}

		public lanvibex( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public lanvibex( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_pAdminUser ,
                             string aP1_pAdminPass )
		{
			this.AV12pAdminUser = aP0_pAdminUser;
			this.AV11pAdminPass = aP1_pAdminPass;
			initialize();
			executePrivate();
		}

		protected void executePrivate( )
		{
			// Turns %20 into a space while turning a doubled %20%20 into a literal %20. The pair
			// is first swapped for a marker, single %20s then become spaces, and the marker is
			// restored last. For example, "John%20Doe" becomes "John Doe" and "a%20%20b" becomes
			// "a%20b".
			AV8AdminUser = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV12pAdminUser, "%20%20", "__#|#__#|#__#|#__"), "%20", " "), "__#|#__#|#__#|#__", "%20");
			// Applies the same decoding as for the user name.
			AV13AdminPass = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV11pAdminPass, "%20%20", "__#|#__#|#__#|#__"), "%20", " "), "__#|#__#|#__#|#__", "%20");
			// The true argument is passed through as is; isOK and the error collection are the
			// only results read afterwards.
			new gamconnectasadministrator(context ).execute(  AV8AdminUser,  AV13AdminPass,  true, out  AV10isOK, out  AV9Errors) ;
			if ( AV10isOK )
			{
				context.StatusMessage( ">>> Success");
			}
			else
			{
				// On failure the errors are printed as JSON before the error line.
				context.StatusMessage( AV9Errors.ToJSonString(false));
				context.StatusMessage( ">>> Error");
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
			AV8AdminUser = "";
			AV13AdminPass = "";
			// Created empty so the collection exists before gamconnectasadministrator fills it.
			AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
		}

		private string AV11pAdminPass ;
		private string AV13AdminPass ;
		private bool AV10isOK ;
		private string AV12pAdminUser ;
		private string AV8AdminUser ;
		private GXBaseCollection<SdtErrorSDT> AV9Errors ;
	}

}
