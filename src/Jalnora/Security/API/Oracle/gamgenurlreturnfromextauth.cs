/*
 * Builds the sign-in address that is used when returning from external authentication.
 * executePrivate trims the base URL held in AV8RedirURL and removes one trailing slash. It then
 * appends "/oauth/gam/signin" and, when a token is given, adds it as the "gam" query value. No
 * data store is used, so initialize only resets the error code.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace Jalnora.Security.API.Oracle {
   public class gamgenurlreturnfromextauth : GXProcedure
   {
		public gamgenurlreturnfromextauth( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamgenurlreturnfromextauth( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_GAMToken ,
                           ref string aP1_RedirURL )
		{
			this.AV11GAMToken = aP0_GAMToken;
			this.AV8RedirURL = aP1_RedirURL;
			initialize();
			executePrivate();
			aP1_RedirURL=this.AV8RedirURL;
		}

		/// <summary>
		/// Unlike execute, this overload starts from an empty base instead of one supplied by the
		/// caller.
		/// </summary>
		public string executeUdp( string aP0_GAMToken )
		{
			this.AV11GAMToken = aP0_GAMToken;
			this.AV8RedirURL = "";
			initialize();
			executePrivate();
			aP1_RedirURL=this.AV8RedirURL;
			return AV8RedirURL ;
		}

		public void executeSubmit( string aP0_GAMToken ,
                                 ref string aP1_RedirURL )
		{
			gamgenurlreturnfromextauth objgamgenurlreturnfromextauth;
			objgamgenurlreturnfromextauth = new gamgenurlreturnfromextauth();
			objgamgenurlreturnfromextauth.AV11GAMToken = aP0_GAMToken;
			objgamgenurlreturnfromextauth.AV8RedirURL = aP1_RedirURL;
			objgamgenurlreturnfromextauth.context.SetSubmitInitialConfig(context);
			objgamgenurlreturnfromextauth.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamgenurlreturnfromextauth);
			aP1_RedirURL=this.AV8RedirURL;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamgenurlreturnfromextauth)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			AV8RedirURL = StringUtil.Trim( AV8RedirURL);
			// Compares the last character of the trimmed URL, taken with 1-based Substring,
			// against "/".
			if ( StringUtil.StrCmp(StringUtil.Substring( AV8RedirURL, StringUtil.Len( AV8RedirURL), 1), "/") == 0 )
			{
				// Only one slash is removed: "app//" becomes "app/", which later produces
				// "app//oauth/gam/signin".
				AV8RedirURL = StringUtil.Substring( AV8RedirURL, 1, StringUtil.Len( AV8RedirURL) - 1);
			}
			AV8RedirURL = AV8RedirURL + "/oauth/gam/signin";
			// A blank token leaves the query string off, so "app/" with token "T1" gives
			// "app/oauth/gam/signin?gam=T1", while with no token it gives "app/oauth/gam/signin".
			if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV11GAMToken)) ) )
			{
				// The token is appended exactly as given, without encoding.
				AV8RedirURL = AV8RedirURL + "?gam=" + AV11GAMToken;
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
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV11GAMToken ;
		private string AV8RedirURL ;
		private string aP1_RedirURL ;
   }

}
