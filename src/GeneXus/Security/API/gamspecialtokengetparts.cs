/*
 * Splits an access token on "@" and returns the parts as a string collection. The pattern "\\@"
 * escapes the character for the regex split, so a token "abc@def" yields two parts; nothing else
 * is checked or decoded.
 */
using GeneXus.Cache;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.ADO;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Security.Api;
using GeneXus.Security.Api.cryptography;
using GeneXus.Security.Api.JSONWebTokenConfiguration;
using GeneXus.Security.Api.OAuthConfiguration;
using GeneXus.Security.Api.SAML;
using System;
namespace GeneXus.Security.API
{
	public class gamspecialtokengetparts : GXProcedure
	{
		/// <summary>
		/// Owns a new context, so cleanup closes its connections.
		/// </summary>
		public gamspecialtokengetparts( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}
		/// <summary>
		/// Borrows the caller's context; with IsMain false, cleanup keeps its connections open.
		/// </summary>
		public gamspecialtokengetparts( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_AccessToken ,
		                     out GxSimpleCollection<string> aP1_aTokenSplit )
		{
			this.AV8AccessToken = aP0_AccessToken;
			this.AV9aTokenSplit = new GxSimpleCollection<string>() ;
			// initialize replaces the result collection with a new empty one before the split
			// assigns it.
			initialize();
			executePrivate();
			aP1_aTokenSplit=this.AV9aTokenSplit;
		}

		public GxSimpleCollection<string> executeUdp( string aP0_AccessToken )
		{
			execute(aP0_AccessToken, out aP1_aTokenSplit);
			return AV9aTokenSplit ;
		}

		public void executeSubmit( string aP0_AccessToken ,
		                           out GxSimpleCollection<string> aP1_aTokenSplit )
		{
			gamspecialtokengetparts objgamspecialtokengetparts;
			objgamspecialtokengetparts = new gamspecialtokengetparts();
			objgamspecialtokengetparts.AV8AccessToken = aP0_AccessToken;
			objgamspecialtokengetparts.AV9aTokenSplit = new GxSimpleCollection<string>() ;
			objgamspecialtokengetparts.context.SetSubmitInitialConfig(context);
			objgamspecialtokengetparts.initialize();
			// Runs executePrivateCatch on the new instance that carries the copied token.
			Submit( executePrivateCatch,objgamspecialtokengetparts);
			aP1_aTokenSplit=this.AV9aTokenSplit;
		}

		/// <summary>
		/// Logs the exception to the event log and rethrows it.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamspecialtokengetparts)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
				AV10SplitString = "\\@";
				// The split result replaces the collection rather than adding to it, so no parts
				// from an earlier state are kept.
				AV9aTokenSplit = GxRegex.Split( AV8AccessToken, StringUtil.Trim( AV10SplitString));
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
			AV9aTokenSplit = new GxSimpleCollection<string>();
			AV10SplitString = "";
		}

		private string AV10SplitString ;
		private string AV8AccessToken ;
		private GxSimpleCollection<string> aP1_aTokenSplit ;
		private GxSimpleCollection<string> AV9aTokenSplit ;
	}

}
