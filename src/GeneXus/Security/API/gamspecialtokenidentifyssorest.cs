/*
 * Checks whether part of an already split access token is a special SSO REST token and, if so,
 * returns that part broken into its own pieces. executePrivate splits the element at position 2 of
 * the input on '!'. It accepts the token only when this yields exactly three pieces and the piece
 * at position 1 trims to "SSORT". On success isOK becomes true and the pieces become the output
 * collection. Otherwise isOK stays false and the output stays an empty collection.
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
	public class gamspecialtokenidentifyssorest : GXProcedure
	{
		public gamspecialtokenidentifyssorest( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamspecialtokenidentifyssorest( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Outputs are preset to an empty collection and false, so every rejected token returns
		/// them unchanged.
		/// </summary>
		public void execute( GxSimpleCollection<string> aP0_aTokenSplit ,
                             out GxSimpleCollection<string> aP1_GAMArraySpecialToken ,
                             out bool aP2_isOK )
		{
			this.AV10aTokenSplit = aP0_aTokenSplit;
			this.AV15GAMArraySpecialToken = new GxSimpleCollection<string>() ;
			this.AV11isOK = false ;
			initialize();
			executePrivate();
			aP1_GAMArraySpecialToken=this.AV15GAMArraySpecialToken;
			aP2_isOK=this.AV11isOK;
		}

		/// <summary>
		/// Returns isOK directly; the aP2_isOK field serves only as the out target for the flag.
		/// </summary>
		public bool executeUdp( GxSimpleCollection<string> aP0_aTokenSplit ,
                                out GxSimpleCollection<string> aP1_GAMArraySpecialToken )
		{
			execute(aP0_aTokenSplit, out aP1_GAMArraySpecialToken, out aP2_isOK);
			return AV11isOK ;
		}

		public void executeSubmit( GxSimpleCollection<string> aP0_aTokenSplit ,
                                   out GxSimpleCollection<string> aP1_GAMArraySpecialToken ,
                                   out bool aP2_isOK )
		{
			gamspecialtokenidentifyssorest objgamspecialtokenidentifyssorest;
			objgamspecialtokenidentifyssorest = new gamspecialtokenidentifyssorest();
			objgamspecialtokenidentifyssorest.AV10aTokenSplit = aP0_aTokenSplit;
			objgamspecialtokenidentifyssorest.AV15GAMArraySpecialToken = new GxSimpleCollection<string>() ;
			objgamspecialtokenidentifyssorest.AV11isOK = false ;
			objgamspecialtokenidentifyssorest.context.SetSubmitInitialConfig(context);
			objgamspecialtokenidentifyssorest.initialize();
			Submit( executePrivateCatch,objgamspecialtokenidentifyssorest);
			aP1_GAMArraySpecialToken=this.AV15GAMArraySpecialToken;
			aP2_isOK=this.AV11isOK;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamspecialtokenidentifyssorest)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Only the element at position 2 of the input is examined; the other elements play no
			// part in the decision.
			AV12SpecialToken = ((string)AV10aTokenSplit.Item(2));
			// As a regex, \\! matches a literal '!', so the token is cut at each exclamation mark.
			AV13SplitString = "\\!";
			AV9aSpecialTokenSplit = GxRegex.Split(AV12SpecialToken,StringUtil.Trim( AV13SplitString));
			// Exactly three pieces are required. "a!b!c" passes this check, while "a!b" or
			// "a!b!c!d" leaves isOK false.
			if ( AV9aSpecialTokenSplit.Count == 3 )
			{
				AV14TokenType = ((string)AV9aSpecialTokenSplit.Item(1));
				// The type piece is trimmed before the comparison, so " SSORT " also matches.
				if ( StringUtil.StrCmp(StringUtil.Trim( AV14TokenType), "SSORT") == 0 )
				{
					AV11isOK = true;
					// The output is the split collection itself, and it still includes the type
					// piece at position 1.
					AV15GAMArraySpecialToken = AV9aSpecialTokenSplit;
				}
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
			// This replaces the empty collection created in execute, and it is what the caller
			// receives whenever the token is rejected.
			AV15GAMArraySpecialToken = new GxSimpleCollection<string>();
			AV12SpecialToken = "";
			AV13SplitString = "";
			AV9aSpecialTokenSplit = new GxSimpleCollection<string>();
			AV14TokenType = "";
		}

		private string AV12SpecialToken ;
		private string AV13SplitString ;
		private string AV14TokenType ;
		private bool AV11isOK ;
		private GxSimpleCollection<string> aP1_GAMArraySpecialToken ;
		private bool aP2_isOK ;
		private GxSimpleCollection<string> AV10aTokenSplit ;
		private GxSimpleCollection<string> AV15GAMArraySpecialToken ;
		private GxSimpleCollection<string> AV9aSpecialTokenSplit ;
	}

}
