/*
 * Decides whether an access token has the standard GAM form: at most 120 characters, splitting on
 * '!' into exactly two parts. execute returns the answer through its out flag and executeUdp
 * returns it directly. Any token that fails either check gives false.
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
	public class isgamstandartoken : GXProcedure
	{
		public isgamstandartoken( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public isgamstandartoken( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_AccessToken ,
                             out bool aP1_isGAMStandarToken )
		{
			this.AV8AccessToken = aP0_AccessToken;
			this.AV10isGAMStandarToken = false ;
			initialize();
			executePrivate();
			aP1_isGAMStandarToken=this.AV10isGAMStandarToken;
		}

		/// <summary>
		/// Wraps execute and returns the flag; the aP1 field is only the out target.
		/// </summary>
		public bool executeUdp( string aP0_AccessToken )
		{
			execute(aP0_AccessToken, out aP1_isGAMStandarToken);
			return AV10isGAMStandarToken ;
		}

		public void executeSubmit( string aP0_AccessToken ,
                                   out bool aP1_isGAMStandarToken )
		{
			isgamstandartoken objisgamstandartoken;
			objisgamstandartoken = new isgamstandartoken();
			objisgamstandartoken.AV8AccessToken = aP0_AccessToken;
			objisgamstandartoken.AV10isGAMStandarToken = false ;
			objisgamstandartoken.context.SetSubmitInitialConfig(context);
			objisgamstandartoken.initialize();
			Submit( executePrivateCatch,objisgamstandartoken);
			aP1_isGAMStandarToken=this.AV10isGAMStandarToken;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((isgamstandartoken)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Reset first, so each exit path leaves the flag false unless the two-part test
			// succeeds.
			AV10isGAMStandarToken = false;
			// Tokens longer than 120 characters are rejected before any splitting. cleanup is
			// called here because the early return skips the call at the end.
			if ( StringUtil.Len( AV8AccessToken) > 120 )
			{
				cleanup();
				return  ;
			}
			// As a regex, \\! matches a literal '!'.
			AV11SplitString = "\\!";
			AV9aTokenSplit = GxRegex.Split(AV8AccessToken,StringUtil.Trim( AV11SplitString));
			// Exactly two parts are required. "abc!def" gives true, while "abcdef" (one part) and
			// "a!b!c" (three parts) stay false.
			if ( AV9aTokenSplit.Count == 2 )
			{
				AV10isGAMStandarToken = true;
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
			AV11SplitString = "";
			AV9aTokenSplit = new GxSimpleCollection<string>();
		}

		private string AV11SplitString ;
		private bool AV10isGAMStandarToken ;
		private string AV8AccessToken ;
		private bool aP1_isGAMStandarToken ;
		private GxSimpleCollection<string> AV9aTokenSplit ;
	}

}
