/*
 * Writes an error trace when GAM tracing is enabled. It reads the general settings through
 * gamgetgamgeneralsetting. If tracing is on, it emits a status message naming the program and the
 * message, then runs gamgetstacktrace. With tracing off it only cleans up. execute takes the
 * program name and the message; executeSubmit queues the same work on a separate instance.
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
	public class gamgenerategenerallog : GXProcedure
	{
		public gamgenerategenerallog( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamgenerategenerallog( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_pPgmname ,
                             string aP1_Message )
		{
			this.AV11pPgmname = aP0_pPgmname;
			this.AV9Message = aP1_Message;
			initialize();
			executePrivate();
		}

		public void executeSubmit( string aP0_pPgmname ,
                                   string aP1_Message )
		{
			gamgenerategenerallog objgamgenerategenerallog;
			objgamgenerategenerallog = new gamgenerategenerallog();
			objgamgenerategenerallog.AV11pPgmname = aP0_pPgmname;
			objgamgenerategenerallog.AV9Message = aP1_Message;
			objgamgenerategenerallog.context.SetSubmitInitialConfig(context);
			objgamgenerategenerallog.initialize();
			Submit( executePrivateCatch,objgamgenerategenerallog);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgenerategenerallog)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The out argument replaces the empty settings object that initialize created, so the
			// test below reads the fetched settings.
			new gamgetgamgeneralsetting(context ).execute( out  AV8GAMGeneralSettingSDT) ;
			// Any value above zero turns tracing on. Zero or below skips both the message and the
			// stack trace.
			if ( AV8GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				// %1 takes the program name and %2 takes the trimmed message; the unused slots are
				// filled with empty strings. For example, "Login" and " bad password " give
				// "GAMTrace-Error when Login bad password".
				AV10Text = StringUtil.Format( "GAMTrace-Error when %1 %2", AV11pPgmname, StringUtil.Trim( AV9Message), "", "", "", "", "", "", "");
				context.StatusMessage( AV10Text);
				// The stack trace follows the status message and is produced only when tracing is
				// on.
				new gamgetstacktrace(context ).execute() ;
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
			// Created here so the settings field is not null before executePrivate hands it to the
			// settings call.
			AV8GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
			AV10Text = "";
		}

		private string AV11pPgmname ;
		private string AV9Message ;
		private string AV10Text ;
		private SdtGAMGeneralSettingSDT AV8GAMGeneralSettingSDT ;
	}

}
