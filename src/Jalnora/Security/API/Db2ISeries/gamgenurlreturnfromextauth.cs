/*
 * Builds the sign-in return URL for external authentication from a base URL passed by reference.
 * It trims the base, drops one trailing slash, appends "/oauth/gam/signin" and, when the token is
 * not blank, adds it as the "gam" query value; for base "host/app/" and token "T" the result is
 * "host/app/oauth/gam/signin?gam=T".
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
	public class gamgenurlreturnfromextauth : GXProcedure
	{
		public gamgenurlreturnfromextauth( )
		{
			context = new GxContext( ) ;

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

		public string executeUdp( string aP0_GAMToken )
		{
			// The UDP form starts from an empty base URL, so only the path and the optional token
			// query remain.
			aP1_RedirURL = "";
			execute(aP0_GAMToken, ref aP1_RedirURL);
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
			System.Threading.ThreadPool.QueueUserWorkItem((WaitCallback) GeneXus.Procedure.GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objgamgenurlreturnfromextauth);
			// The ref value handed back is this instance's own value, which the queued run does
			// not change.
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
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr",e);
				throw e;
			}
		}

		void executePrivate( )
		{
			AV8RedirURL = StringUtil.Trim( AV8RedirURL);
			// Only one trailing slash is removed: "a//" becomes "a/" and yields
			// "a//oauth/gam/signin", and without this step "a/" would yield a double slash.
			if ( StringUtil.StrCmp(StringUtil.Substring( AV8RedirURL, StringUtil.Len( AV8RedirURL), 1), "/") == 0 )
			{
				AV8RedirURL = StringUtil.Substring( AV8RedirURL, 1, (int)(StringUtil.Len( AV8RedirURL)-1));
			}
			AV8RedirURL = AV8RedirURL + "/oauth/gam/signin";
			// A token made only of spaces counts as empty and adds no query string; a non-blank
			// token is appended exactly as passed.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11GAMToken)) )
			{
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		private string AV11GAMToken ;
		private string AV8RedirURL ;
		private string aP1_RedirURL ;
	}

}
