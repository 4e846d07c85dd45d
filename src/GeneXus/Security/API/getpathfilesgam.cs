/*
 * Produces a file path for GAM files and traces the steps when tracing is enabled. executePrivate
 * first passes the settings by ref to getgeneralsettingenabletracing. The settings it leaves
 * behind are what the S111 trace routine tests and what execute returns through the ref parameter.
 * The method then builds the path, traces it before and after, and ends with cleanup. AV8File,
 * created in initialize from the context's physical path, supplies the separator that is appended
 * to the path.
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
	public class getpathfilesgam : GXProcedure
	{
		public getpathfilesgam( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public getpathfilesgam( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// The settings go in and come back by ref, so the caller sees whatever
		/// getgeneralsettingenabletracing left in them.
		/// </summary>
		public void execute( ref SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT ,
                             out string aP1_FilePath )
		{
			this.AV10GAMGeneralSettingSDT = aP0_GAMGeneralSettingSDT;
			this.AV9FilePath = "" ;
			initialize();
			executePrivate();
			aP0_GAMGeneralSettingSDT=this.AV10GAMGeneralSettingSDT;
			aP1_FilePath=this.AV9FilePath;
		}

		public string executeUdp( ref SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT )
		{
			execute(ref aP0_GAMGeneralSettingSDT, out aP1_FilePath);
			return AV9FilePath ;
		}

		public void executeSubmit( ref SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT ,
                                   out string aP1_FilePath )
		{
			getpathfilesgam objgetpathfilesgam;
			objgetpathfilesgam = new getpathfilesgam();
			objgetpathfilesgam.AV10GAMGeneralSettingSDT = aP0_GAMGeneralSettingSDT;
			objgetpathfilesgam.AV9FilePath = "" ;
			objgetpathfilesgam.context.SetSubmitInitialConfig(context);
			objgetpathfilesgam.initialize();
			Submit( executePrivateCatch,objgetpathfilesgam);
			aP0_GAMGeneralSettingSDT=this.AV10GAMGeneralSettingSDT;
			aP1_FilePath=this.AV9FilePath;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((getpathfilesgam)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			new getgeneralsettingenabletracing(context ).execute( ref  AV10GAMGeneralSettingSDT) ;
			// The path is still the empty string at this point, so this first trace shows only the
			// prefix.
			AV11Message = "httpContext.getDefaultPath():" + AV9FilePath;
			/* Execute user subroutine: S111 */
			S111 ();
			// If the subroutine set returnInSub, executePrivate stops here without reaching
			// cleanup. S111 resets the flag to false on entry.
			if (returnInSub) return;
			// Nothing has assigned the path yet, so this test falls to the else branch. The path
			// becomes "." and, once the separator is appended below, "./" for a '/' separator.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9FilePath)) )
			{
				// Computes a WEB-INF path under the separator; this value is not part of the
				// returned path.
				AV13WebInfPath = AV8File.Separator + "WEB-INF";
			}
			else
			{
				AV9FilePath = ".";
			}
			// Every result ends with the separator, whichever branch ran above.
			AV9FilePath = AV9FilePath + AV8File.Separator;
			AV11Message = AV9FilePath;
			/* Execute user subroutine: S111 */
			S111 ();
			if (returnInSub) return;
			cleanup();
		}

		/// <summary>
		/// Traces AV11Message as a status message when tracing is above zero. Callers set
		/// AV11Message first, and the message is trimmed before it is formatted.
		/// </summary>
		protected void S111( )
		{
			/* 'TRACE' Routine */
			returnInSub = false;
			if ( AV10GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				AV12Text = StringUtil.Format( "GAMTrace-GetPathFilesGAM - Read file path (%1).", StringUtil.Trim( AV11Message), "", "", "", "", "", "", "", "");
				context.StatusMessage( AV12Text);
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

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV9FilePath = "";
			AV11Message = "";
			AV13WebInfPath = "";
			// Created before executePrivate runs, because the path building reads its Separator.
			AV8File = new GxFile( context.GetPhysicalPath( ));
			AV12Text = "";
		}

		private string AV11Message ;
		private string AV12Text ;
		private bool returnInSub ;
		private string AV9FilePath ;
		private string AV13WebInfPath ;
		private SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT ;
		private string aP1_FilePath ;
		private GxFile AV8File ;
		private SdtGAMGeneralSettingSDT AV10GAMGeneralSettingSDT ;
	}

}
