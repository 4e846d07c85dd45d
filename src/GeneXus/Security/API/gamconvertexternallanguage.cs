/*
 * Maps an external language tag to a short language code. The input is trimmed and lowercased,
 * then cut before the first "_" or, if there is none, before the first "/". When neither separator
 * occurs, it is cut to three characters. Every entry point calls initialize before executePrivate,
 * and executePrivate ends by calling cleanup.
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

namespace GeneXus.Security.API
{
	public class gamconvertexternallanguage : GXProcedure
	{
		private short AV10NumChar;
		private string AV9LanguageExt;
		private string AV8Language;
		private string AV11UserLanguage;
		private string aP1_Language;

		/// <summary>
		/// Standalone instance: it owns a new context, so IsMain is true and cleanup closes that
		/// context's connections.
		/// </summary>
		public gamconvertexternallanguage( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}
		/// <summary>
		/// Nested instance: it shares the caller's context, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gamconvertexternallanguage( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}
		public void execute( string aP0_LanguageExt ,
		out string aP1_Language )
		{
			this.AV9LanguageExt = aP0_LanguageExt;
			this.AV8Language = "" ;
			initialize();
			executePrivate();
			aP1_Language=this.AV8Language;
		}

		public string executeUdp( string aP0_LanguageExt )
		{
			execute(aP0_LanguageExt, out aP1_Language);
			return AV8Language ;
		}
		/// <summary>
		/// Runs a fresh standalone instance through Submit; that instance copies its initial
		/// configuration from the caller's context.
		/// </summary>
		public void executeSubmit( string aP0_LanguageExt ,
		out string aP1_Language )
		{
			gamconvertexternallanguage objgamconvertexternallanguage;
			objgamconvertexternallanguage = new gamconvertexternallanguage();
			objgamconvertexternallanguage.AV9LanguageExt = aP0_LanguageExt;
			objgamconvertexternallanguage.AV8Language = "" ;
			objgamconvertexternallanguage.context.SetSubmitInitialConfig(context);
			objgamconvertexternallanguage.initialize();
			Submit( executePrivateCatch,objgamconvertexternallanguage);
			aP1_Language=this.AV8Language;
		}

		/// <summary>
		/// Writes any exception from the submitted instance to the event log and rethrows it, so
		/// the failure is not swallowed.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamconvertexternallanguage)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			AV11UserLanguage = StringUtil.Lower( StringUtil.Trim( AV9LanguageExt));
			AV10NumChar = 0;
			// The code treats the result as a 1-based position, with 0 meaning not found; for
			// example, "en_us" finds "_" at 3.
			AV10NumChar = (short)(StringUtil.StringSearch( AV11UserLanguage, "_", 1));
			if ( 0 == AV10NumChar )
			{
				AV10NumChar = (short)(StringUtil.StringSearch( AV11UserLanguage, "/", 1));
			}
			// Turns the separator position into the prefix length, so 3 becomes 2 and "en_us"
			// yields "en". A separator at position 1 stays 1, which makes the result that
			// separator alone.
			if ( AV10NumChar > 1 )
			{
				AV10NumChar = (short)(AV10NumChar-1);
			}
			// With no separator, for example "english", the first three characters "eng" are
			// taken.
			if ( 0 == AV10NumChar )
			{
				AV8Language = StringUtil.Substring( AV11UserLanguage, 1, 3);
			}
			else
			{
				AV8Language = StringUtil.Substring( AV11UserLanguage, 1, AV10NumChar);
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV8Language = "";
			AV11UserLanguage = "";
		}

	}

}
