/*
 * URL-encodes a text and returns only the encoded part. executePrivate puts "gam?" in front of the
 * encoded, right-trimmed text, finds the first "?", takes everything after it and trims the
 * result. The prefix only marks where the encoded text begins. No data store is opened, so
 * initialize just resets the working buffer.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace Jalnora.Security.API.Oracle {
   public class gamescaapeurlcharacters : GXProcedure
   {
		public gamescaapeurlcharacters( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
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
			this.AV8Text = aP0_Text;
			this.AV9TextEsc = "" ;
			initialize();
			executePrivate();
			aP1_TextEsc=this.AV9TextEsc;
			return AV9TextEsc ;
		}

		/// <summary>
		/// Does the encoding on a thread-pool thread through a new instance and returns without
		/// waiting for that work.
		/// </summary>
		public void executeSubmit( string aP0_Text ,
                                 out string aP1_TextEsc )
		{
			gamescaapeurlcharacters objgamescaapeurlcharacters;
			objgamescaapeurlcharacters = new gamescaapeurlcharacters();
			objgamescaapeurlcharacters.AV8Text = aP0_Text;
			objgamescaapeurlcharacters.AV9TextEsc = "" ;
			objgamescaapeurlcharacters.context.SetSubmitInitialConfig(context);
			objgamescaapeurlcharacters.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamescaapeurlcharacters);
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
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// RTrim drops trailing blanks before encoding, so they never reach the result.
			AV10url = "gam?" + GXUtil.UrlEncode( StringUtil.RTrim( AV8Text));
			AV11length = (short)(StringUtil.Len( AV10url));
			// Positions are 1-based: in "gam?abc" the "?" is at 4, so the copy below starts at 5.
			AV12pos = (short)(StringUtil.StringSearch( AV10url, "?", 1));
			// The requested length is the whole string's length, which is more than remains after
			// the "?", so the copy takes the rest of the string.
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

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV10url = "";
			/* GeneXus formulas. */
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
