/*
 * Builds an external token by joining two session token parts, each trimmed of surrounding blanks.
 * The second part is appended only when it holds something other than blanks; otherwise the result
 * is the trimmed first part alone. Callers can use execute with an out parameter, executeUdp to
 * get a return value, or executeSubmit to run the work through Submit on a fresh instance that
 * takes the caller's context settings.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Metadata;

namespace GeneXus.Security.API
{
	public class gamexternaltokencompose : GXProcedure
	{
		public gamexternaltokencompose( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamexternaltokencompose( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_SesExtToken2 ,
				     string aP1_SesExtToken3 ,
				     out string aP2_ExternalToken )
		{
			this.AV8SesExtToken2 = aP0_SesExtToken2;
			this.AV13SesExtToken3 = aP1_SesExtToken3;
			this.AV9ExternalToken = "" ;
			initialize();
			executePrivate();
			aP2_ExternalToken=this.AV9ExternalToken;
		}

		public string executeUdp( string aP0_SesExtToken2 ,
					 string aP1_SesExtToken3 )
		{
			execute(aP0_SesExtToken2, aP1_SesExtToken3, out aP2_ExternalToken);
			return AV9ExternalToken ;
		}

		public void executeSubmit( string aP0_SesExtToken2 ,
					  string aP1_SesExtToken3 ,
					  out string aP2_ExternalToken )
		{
			gamexternaltokencompose objgamexternaltokencompose;
			objgamexternaltokencompose = new gamexternaltokencompose();
			objgamexternaltokencompose.AV8SesExtToken2 = aP0_SesExtToken2;
			objgamexternaltokencompose.AV13SesExtToken3 = aP1_SesExtToken3;
			objgamexternaltokencompose.AV9ExternalToken = "" ;
			objgamexternaltokencompose.context.SetSubmitInitialConfig(context);
			objgamexternaltokencompose.initialize();
			Submit( executePrivateCatch,objgamexternaltokencompose);
			aP2_ExternalToken=this.AV9ExternalToken;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamexternaltokencompose)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// RTrim before the emptiness test makes an all-blank second part count as empty, so "
			// " leaves only the first part.
			if ( !string.IsNullOrEmpty(StringUtil.RTrim( AV13SesExtToken3)) )
			{
				// For example, "ab " and " cd" give "abcd"; no separator is placed between the
				// parts.
				AV9ExternalToken = StringUtil.Trim( AV8SesExtToken2) + StringUtil.Trim( AV13SesExtToken3);
			}
			else
			{
				AV9ExternalToken = StringUtil.Trim( AV8SesExtToken2);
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
			// Resets the output to empty before executePrivate runs, so no earlier token carries
			// into this call.
			AV9ExternalToken = "";
		}

		private string AV13SesExtToken3 ;
		private string AV9ExternalToken ;
		private string AV8SesExtToken2 ;
		private string aP2_ExternalToken ;
	}
}
