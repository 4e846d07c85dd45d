/*
 * Produces the URL-encoded form of a text, with trailing blanks removed, by encoding it after a
 * fixed "gam?" prefix and returning everything after the first "?" of the combined string,
 * trimmed. The synchronous path runs initialize, executePrivate and then cleanup on one instance,
 * while executeSubmit runs the same steps on a fresh instance on a thread pool thread.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Mail;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;

namespace Jalnora.Security.API.Db2ISeries
{
	public class gamescaapeurlcharacters : GXProcedure
	{
		public gamescaapeurlcharacters( )
		{
			context = new GxContext( ) ;

			DataStoreUtil.LoadDataStores( context);
			// An instance built without a context owns that context, so cleanup closes its
			// connections; one built with a caller's context leaves them open.
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamescaapeurlcharacters( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_Text ,
							 out string aP1_TextEsc )
		{
			this.AV8Text = aP0_Text;
			this.AV9TextEsc = "" ;
			initialize();
			executePrivate();
			aP1_TextEsc=this.AV9TextEsc;
		}

		public string executeUdp( string aP0_Text )
		{
			execute(aP0_Text, out aP1_TextEsc);
			return AV9TextEsc ;
		}

		public void executeSubmit( string aP0_Text ,
								   out string aP1_TextEsc )
		{
			gamescaapeurlcharacters objgamescaapeurlcharacters;
			objgamescaapeurlcharacters = new gamescaapeurlcharacters();
			objgamescaapeurlcharacters.AV8Text = aP0_Text;
			objgamescaapeurlcharacters.AV9TextEsc = "" ;
			objgamescaapeurlcharacters.context.SetSubmitInitialConfig(context);
			objgamescaapeurlcharacters.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem((WaitCallback) GeneXus.Procedure.GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objgamescaapeurlcharacters);
			// The out value is read from this instance, not from the queued one, before the queued
			// work has run.
			aP1_TextEsc=this.AV9TextEsc;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamescaapeurlcharacters)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr",e);
				throw e;
			}
		}

		void executePrivate( )
		{
			AV10url = "gam?" + GXUtil.UrlEncode( StringUtil.RTrim( AV8Text));
			AV11length = (short)(StringUtil.Len( AV10url));
			// The prefix puts a "?" at position 4, so the search returns 4 and the substring
			// starts at position 5, the first encoded character; passing the whole length as the
			// count covers the rest of the string.
			AV12pos = (short)(StringUtil.StringSearch( AV10url, "?", 1));
			AV9TextEsc = StringUtil.Substring( AV10url, AV12pos+1, AV11length);
			AV9TextEsc = StringUtil.Trim( AV9TextEsc);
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV10url = "";
			context.Gx_err = 0;
		}

		private short AV11length ;
		private short AV12pos ;
		private string AV8Text ;
		private string AV9TextEsc ;
		private string AV10url ;
		private string aP1_TextEsc ;
	}

}
