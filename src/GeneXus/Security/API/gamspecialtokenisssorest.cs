/*
 * Decides whether an access token is an SSO REST special token and splits it if so. executePrivate
 * asks gamspecialtokengetparts to split the token; if there is more than one part, it asks
 * gamspecialtokenidentifyssorest to check the parts. On a match, the server token and special
 * token are taken from items 1 and 2 of the split. Otherwise the server token is the whole access
 * token and the special token stays empty. execute returns the flag as an out value, and
 * executeUdp returns it as the method result.
 */
using System;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
	public class gamspecialtokenisssorest : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context, and IsMain true makes cleanup close the
		/// connections.
		/// </summary>
		public gamspecialtokenisssorest( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: shares the caller's context and leaves its connections open.
		/// </summary>
		public gamspecialtokenisssorest( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Resets every output before running, so reusing the instance for another token starts
		/// from empty strings, an empty collection and false.
		/// </summary>
		public void execute( string aP0_AccessToken ,
                           out string aP1_ServerToken ,
                           out string aP2_SpecialToken ,
                           out GxSimpleCollection<string> aP3_GAMArraySpecialToken ,
                           out bool aP4_isTokenSSORest )
		{
			this.AV8AccessToken = aP0_AccessToken;
			this.AV15ServerToken = "" ;
			this.AV12SpecialToken = "" ;
			this.AV16GAMArraySpecialToken = new GxSimpleCollection<string>() ;
			this.AV11isTokenSSORest = false ;
			initialize();
			executePrivate();
			aP1_ServerToken=this.AV15ServerToken;
			aP2_SpecialToken=this.AV12SpecialToken;
			aP3_GAMArraySpecialToken=this.AV16GAMArraySpecialToken;
			aP4_isTokenSSORest=this.AV11isTokenSSORest;
		}

		public bool executeUdp( string aP0_AccessToken ,
                                out string aP1_ServerToken ,
                                out string aP2_SpecialToken ,
                                out GxSimpleCollection<string> aP3_GAMArraySpecialToken )
		{
			execute(aP0_AccessToken, out aP1_ServerToken, out aP2_SpecialToken, out aP3_GAMArraySpecialToken, out aP4_isTokenSSORest);
			return AV11isTokenSSORest ;
		}

		/// <summary>
		/// Runs the check on a new instance through Submit, with the caller's context settings
		/// copied into it.
		/// </summary>
		public void executeSubmit( string aP0_AccessToken ,
                                 out string aP1_ServerToken ,
                                 out string aP2_SpecialToken ,
                                 out GxSimpleCollection<string> aP3_GAMArraySpecialToken ,
                                 out bool aP4_isTokenSSORest )
		{
			gamspecialtokenisssorest objgamspecialtokenisssorest;
			objgamspecialtokenisssorest = new gamspecialtokenisssorest();
			objgamspecialtokenisssorest.AV8AccessToken = aP0_AccessToken;
			objgamspecialtokenisssorest.AV15ServerToken = "" ;
			objgamspecialtokenisssorest.AV12SpecialToken = "" ;
			objgamspecialtokenisssorest.AV16GAMArraySpecialToken = new GxSimpleCollection<string>() ;
			objgamspecialtokenisssorest.AV11isTokenSSORest = false ;
			objgamspecialtokenisssorest.context.SetSubmitInitialConfig(context);
			objgamspecialtokenisssorest.initialize();
			Submit( executePrivateCatch,objgamspecialtokenisssorest);
			aP1_ServerToken=this.AV15ServerToken;
			aP2_SpecialToken=this.AV12SpecialToken;
			aP3_GAMArraySpecialToken=this.AV16GAMArraySpecialToken;
			aP4_isTokenSSORest=this.AV11isTokenSSORest;
		}

		/// <summary>
		/// Logs any exception to the event log and rethrows it, so the submitted work still fails
		/// visibly.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamspecialtokenisssorest)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV12SpecialToken = "" ;
			GXt_objcol_char1 = new GxSimpleCollection<string>();
			new gamspecialtokengetparts(context ).execute(  AV8AccessToken, out  GXt_objcol_char1) ;
			AV9aTokenSplit = GXt_objcol_char1;
			// A token that splits into one part or none cannot be special and becomes the server
			// token unchanged. Example: a token split into three parts that the identify call
			// recognises gives isTokenSSORest true, item 1 as the server token and item 2 as the
			// special token.
			if ( AV9aTokenSplit.Count > 1 )
			{
				// The identify call also fills AV16GAMArraySpecialToken through its out parameter,
				// whether or not it recognises the parts.
				if ( new gamspecialtokenidentifyssorest(context).executeUdp(  AV9aTokenSplit, out  AV16GAMArraySpecialToken) )
				{
					AV11isTokenSSORest = true ;
					AV15ServerToken = (string)(AV9aTokenSplit.Item(1)) ;
					AV12SpecialToken = (string)(AV9aTokenSplit.Item(2)) ;
				}
				else
				{
					// When the parts are not recognised, the access token is used as is and the
					// flag stays false.
					AV15ServerToken = AV8AccessToken ;
				}
			}
			else
			{
				AV15ServerToken = AV8AccessToken ;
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

		/// <summary>
		/// Gives every output and temporary collection a defined empty value before executePrivate
		/// runs.
		/// </summary>
		public override void initialize( )
		{
			AV15ServerToken = "" ;
			AV12SpecialToken = "" ;
			AV16GAMArraySpecialToken = new GxSimpleCollection<string>();
			AV9aTokenSplit = new GxSimpleCollection<string>();
			GXt_objcol_char1 = new GxSimpleCollection<string>();
		}

		private bool AV11isTokenSSORest ;
		private string AV8AccessToken ;
		private string AV15ServerToken ;
		private string AV12SpecialToken ;
		private string aP1_ServerToken ;
		private string aP2_SpecialToken ;
		private GxSimpleCollection<string> aP3_GAMArraySpecialToken ;
		private bool aP4_isTokenSSORest ;
		private GxSimpleCollection<string> GXt_objcol_char1 ;
		private GxSimpleCollection<string> AV16GAMArraySpecialToken ;
		private GxSimpleCollection<string> AV9aTokenSplit ;
	}

}
