/*
 * Resolves the connection a caller should use for a repository. It loads the client connection by
 * the repository's GUID, reloads the cached repository named by that connection, and checks the
 * connection name against it. For a "LAN" connection it then calls gamrepconnnewluw. The steps
 * pass data only through the AV fields, and each one overwrites the shared error collection with
 * its own. The first step that reports errors stops the run, and every exit path calls cleanup.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Core.genexus.common;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Web.Security;
using System;
using System.Data.Common;
using System.Security;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using GeneXus.Programs.genexussecuritycommon;

namespace GeneXus.Security.API
{
	public class gamgetrepositoryconnection : GXProcedure
	{
		private string AV40Pgmname;
		private string Gx_msg;
		private bool AV37ConnectRepository;
		private bool returnInSub;
		private SdtCacheRepository aP0_CacheRepository;
		private SdtCacheConnectionCli aP1_CacheConnectionCli;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors;
		private GXBaseCollection<SdtErrorSDT> AV35Errors;
		private SdtCacheConnectionCli AV18CacheConnectionCli;
		private SdtCacheConnectionSrv AV28CacheConnectionSrv;
		private SdtCacheRepository AV12CacheRepository;
		private SdtErrorSDT AV9Error;
		/// <summary>
		/// Standalone instance with its own context; IsMain makes cleanup close its connections.
		/// </summary>
		public gamgetrepositoryconnection( )
		{
			DisconnectAtCleanup = true;
			context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}
		/// <summary>
		/// Nested instance that works on a clone of the caller's context rather than the shared
		/// one, so that DisconnectAtCleanup acts on the clone.
		/// </summary>
		public gamgetrepositoryconnection( IGxContext context )
		{
			DisconnectAtCleanup = true;
			context = context.UtlClone();
			this.context = context;
			IsMain = false;
		}
		public void execute( ref SdtCacheRepository aP0_CacheRepository ,
		out SdtCacheConnectionCli aP1_CacheConnectionCli ,
		out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			// initialize, called next, replaces the client connection and error collection created
			// here but leaves the incoming repository untouched.
			this.AV12CacheRepository = aP0_CacheRepository;
			this.AV18CacheConnectionCli = new SdtCacheConnectionCli(context) ;
			this.AV35Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			executePrivate();
			aP0_CacheRepository=this.AV12CacheRepository;
			aP1_CacheConnectionCli=this.AV18CacheConnectionCli;
			aP2_Errors=this.AV35Errors;
		}

		/// <summary>
		/// Returns the error collection directly; the client connection still comes back through
		/// the out parameter.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( ref SdtCacheRepository aP0_CacheRepository ,
		out SdtCacheConnectionCli aP1_CacheConnectionCli )
		{
			execute(ref aP0_CacheRepository, out aP1_CacheConnectionCli, out aP2_Errors);
			return AV35Errors ;
		}
		/// <summary>
		/// Runs a fresh standalone instance through Submit; its initial context configuration is
		/// copied from this instance's context.
		/// </summary>
		public void executeSubmit( ref SdtCacheRepository aP0_CacheRepository ,
		out SdtCacheConnectionCli aP1_CacheConnectionCli ,
		out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			gamgetrepositoryconnection objgamgetrepositoryconnection;
			objgamgetrepositoryconnection = new gamgetrepositoryconnection();
			objgamgetrepositoryconnection.AV12CacheRepository = aP0_CacheRepository;
			objgamgetrepositoryconnection.AV18CacheConnectionCli = new SdtCacheConnectionCli(context) ;
			objgamgetrepositoryconnection.AV35Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamgetrepositoryconnection.context.SetSubmitInitialConfig(context);
			objgamgetrepositoryconnection.initialize();
			Submit( executePrivateCatch,objgamgetrepositoryconnection);
			aP0_CacheRepository=this.AV12CacheRepository;
			aP1_CacheConnectionCli=this.AV18CacheConnectionCli;
			aP2_Errors=this.AV35Errors;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetrepositoryconnection)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			 // Looks up the client connection by the GUID of the repository passed in. Errors are
			 // logged under AV40Pgmname with the error list as JSON.
			 new gamgetconnectioncli(context ).execute(  AV12CacheRepository.gxTpr_Guid, out  AV18CacheConnectionCli, out  AV35Errors) ;
			if ( AV35Errors.Count > 0 )
			{
				 new gamgenerategenerallog(context ).execute(  AV40Pgmname,  "Return because trying to get data from the ConnectionCli - " + "" + "Errors:" + AV35Errors.ToJSonString(false)) ;
				cleanup();
				return;
			}
			 // Replaces AV12CacheRepository with the repository named by the client connection, so
			 // the caller's ref argument receives this loaded object. Errors here end the run
			 // without a log entry.
			 new gamgetcacherepository(context ).execute(  AV18CacheConnectionCli.gxTpr_Repository, out  AV12CacheRepository, out  AV35Errors) ;
			if ( AV35Errors.Count > 0 )
			{
				cleanup();
				return;
			}
			// This flag is set unconditionally, so whether S111 runs depends only on the error
			// count.
			AV37ConnectRepository = true;
			// An Id of 0 means no usable repository was loaded. That case is reported as error
			// code 2, with the message template formatted using, for example, "myrepo
			// (connection.gam)".
			if ( ! ( 0 == AV12CacheRepository.gxTpr_Id ) )
			{
				// The validation's output replaces AV35Errors, so its errors alone decide whether
				// S111 runs.
				new gamvalidconnecionnameinrepository(context ).execute(  AV12CacheRepository,  AV18CacheConnectionCli, out  AV35Errors) ;
				// With tracing enabled, the client connection and the errors are written as JSON
				// status messages.
				if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMGetRepositoryConnection - &CacheConnectionCli:"+AV18CacheConnectionCli.ToJSonString(false, true));
					context.StatusMessage( "GAMTrace-GAMGetRepositoryConnection - &Errors:"+AV35Errors.ToJSonString(false));
				}
			}
			else
			{
				Gx_msg = StringUtil.Trim( AV18CacheConnectionCli.gxTpr_Repository) + " (connection.gam)";
				AV9Error = new SdtErrorSDT(context);
				AV9Error.gxTpr_Code = 2;
				// The formatted message assigned on the next line replaces this unformatted
				// description.
				AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
				AV9Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code), Gx_msg, "", "", "", "", "", "", "", "");
				AV35Errors.Add(AV9Error, 0);
			}
			// S111 runs only when every earlier step left the error collection empty.
			if ( ( AV35Errors.Count == 0 ) && AV37ConnectRepository )
			{
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					return;
				}
			}
			cleanup();
		}

		/// <summary>
		/// Chooses the action by connection type, and only "LAN" makes a call. That call passes the
		/// empty server connection from initialize, updates the client connection by ref, and
		/// replaces the errors. Any other type leaves both unchanged.
		/// </summary>
		protected void S111( )
		{
			returnInSub = false;
			if ( StringUtil.StrCmp(AV18CacheConnectionCli.gxTpr_Type, "LAN") == 0 )
			{
				 new gamrepconnnewluw(context ).execute(  AV12CacheRepository,  AV28CacheConnectionSrv, ref  AV18CacheConnectionCli, out  AV35Errors) ;
			}
			else if ( StringUtil.StrCmp(AV18CacheConnectionCli.gxTpr_Type, "WebService") == 0 )
			{
			}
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

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Gives every object field a fresh instance so later steps never see null, and sets the
		/// program name used in log entries.
		/// </summary>
		public override void initialize( )
		{
			AV18CacheConnectionCli = new SdtCacheConnectionCli(context);
			AV35Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV40Pgmname = "";
			Gx_msg = "";
			AV9Error = new SdtErrorSDT(context);
			AV28CacheConnectionSrv = new SdtCacheConnectionSrv(context);
			AV40Pgmname = "GAMGetRepositoryConnection";
			AV40Pgmname = "GAMGetRepositoryConnection";
		}

	}

}
