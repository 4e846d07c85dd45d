/*
 * Reduces an external language tag to a short lowercase language code. The input is trimmed and
 * lowercased. The text before the first underscore is kept, or before the first slash if there is
 * no underscore, and with neither separator the first three characters are kept. Callers use
 * execute for an out parameter, executeUdp for a return value, or executeSubmit to queue the work
 * on the thread pool; each path runs initialize before executePrivate.
 */
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Db;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace Jalnora.Security.API.Db2ISeries
{
	public class gamconvertexternallanguage : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context and loads the data stores, and IsMain true makes
		/// cleanup close that context's connections.
		/// </summary>
		public gamconvertexternallanguage( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme( "Modern"  );
		}

		/// <summary>
		/// Nested use: shares the caller's context, and with IsMain false cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public gamconvertexternallanguage( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
		}

		public void release( )
		{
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

		public void executeSubmit( string aP0_LanguageExt ,
								   out string aP1_Language )
		{
			gamconvertexternallanguage objgamconvertexternallanguage;
			objgamconvertexternallanguage = new gamconvertexternallanguage();
			objgamconvertexternallanguage.AV9LanguageExt = aP0_LanguageExt;
			objgamconvertexternallanguage.AV8Language = "" ;
			objgamconvertexternallanguage.context.SetSubmitInitialConfig(context);
			objgamconvertexternallanguage.initialize();
			// The copy, not this instance, is handed to the thread pool, with the current culture
			// carried over to the worker thread.
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamconvertexternallanguage);
			aP1_Language=this.AV8Language;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamconvertexternallanguage)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			AV11UserLanguage = StringUtil.Lower( StringUtil.Trim( AV9LanguageExt));
			AV10NumChar = 0;
			// StringSearch gives a 1-based position, with 0 meaning not found. Example: "en_US"
			// becomes "en_us", the underscore is at 3, the count drops to 2 and the result is
			// "en"; "pt/BR" has no underscore, the slash is at 3 and the result is "pt".
			AV10NumChar = (short)(StringUtil.StringSearch( AV11UserLanguage, "_", 1));
			if ( 0 == AV10NumChar )
			{
				AV10NumChar = (short)(StringUtil.StringSearch( AV11UserLanguage, "/", 1));
			}
			if ( AV10NumChar > 1 )
			{
				// A separator in first position leaves the count at 1, so the result is that
				// single character.
				AV10NumChar = (short)(AV10NumChar-1);
			}
			if ( 0 == AV10NumChar )
			{
				// With no separator, "English" gives "eng".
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
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV11UserLanguage = "";
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV10NumChar ;
		private String AV9LanguageExt ;
		private String AV8Language ;
		private String AV11UserLanguage ;
		private String aP1_Language ;
	}

}
