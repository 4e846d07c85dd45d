/*
 * Removes entries from the GAM permission-by-role cache in the given cache repository by handing
 * the fixed cache name "com.genexus.gam.prmbyrole" to gamremovecache. execute stores its
 * arguments, resets the working strings in initialize and then runs executePrivate, which calls
 * gamremovecache and then cleanup. executeSubmit does the same work on a fresh instance through
 * Submit. The application id and permission GUID are kept as fields next to the repository.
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
	public class gamdeleteapppermissioncache : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context and loads the data stores. IsMain = true makes
		/// cleanup close that context's connections.
		/// </summary>
		public gamdeleteapppermissioncache( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: runs on the caller's context, and IsMain = false leaves closing its
		/// connections to the caller.
		/// </summary>
		public gamdeleteapppermissioncache( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                             long aP1_AppId ,
                             string aP2_AppPrmGUID )
		{
			this.AV14CacheRepository = aP0_CacheRepository;
			this.AV9AppId = aP1_AppId;
			this.AV10AppPrmGUID = aP2_AppPrmGUID;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Prepares a separate instance with the same inputs and copies the caller's submit
		/// configuration into its new context. It then queues that instance's executePrivate
		/// through Submit instead of running it during this call.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   long aP1_AppId ,
                                   string aP2_AppPrmGUID )
		{
			gamdeleteapppermissioncache objgamdeleteapppermissioncache;
			objgamdeleteapppermissioncache = new gamdeleteapppermissioncache();
			objgamdeleteapppermissioncache.AV14CacheRepository = aP0_CacheRepository;
			objgamdeleteapppermissioncache.AV9AppId = aP1_AppId;
			objgamdeleteapppermissioncache.AV10AppPrmGUID = aP2_AppPrmGUID;
			objgamdeleteapppermissioncache.context.SetSubmitInitialConfig(context);
			objgamdeleteapppermissioncache.initialize();
			Submit( executePrivateCatch,objgamdeleteapppermissioncache);
		}

		/// <summary>
		/// Entry point for Submit: logs any exception to the event log and then rethrows it, so the
		/// failure still reaches the Submit machinery.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamdeleteapppermissioncache)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The additional name and key are passed exactly as initialize left them, so the
			// removal depends on the repository and the fixed cache name.
			new GeneXus.Security.API.gamremovecache(context ).execute( AV14CacheRepository,  "com.genexus.gam.prmbyrole",  AV18GAMChacheAdditionalName,  AV15GAMCacheKey) ;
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
			// Must run before executePrivate, because these two strings are the name and key that
			// gamremovecache receives.
			AV18GAMChacheAdditionalName = "";
			AV15GAMCacheKey = "";
		}

		private long AV9AppId ;
		private string AV10AppPrmGUID ;
		private string AV15GAMCacheKey ;
		private string AV18GAMChacheAdditionalName ;
		private SdtCacheRepository AV14CacheRepository ;
	}

}
