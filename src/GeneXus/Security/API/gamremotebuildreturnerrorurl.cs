/*
 * Builds the URL that returns an error to a client: the client URL followed by a query string with
 * the state, the first error's code and its message. The result is empty when the client URL is
 * blank or the error list is empty. execute and executeSubmit reset the result before running, and
 * executeUdp wraps execute and returns the URL directly.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System;
using System.Web;
namespace GeneXus.Security.API {
	public class gamremotebuildreturnerrorurl : GXProcedure
	{
		public gamremotebuildreturnerrorurl( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false );
		}

		public gamremotebuildreturnerrorurl( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_ClientURL ,
                           string aP1_GAMState ,
                           GXBaseCollection<SdtErrorSDT> aP2_Errors ,
                           out string aP3_URL )
		{
			this.AV9ClientURL = aP0_ClientURL;
			this.AV10GAMState = aP1_GAMState;
			this.AV11Errors = aP2_Errors;
			this.AV8URL = "" ;
			initialize();
			ExecutePrivate();
			aP3_URL=this.AV8URL;
		}

		/// <summary>
		/// The out value lands in the aP3_URL field and is not used; the result is read back from
		/// AV8URL, which execute has just set.
		/// </summary>
		public string executeUdp( string aP0_ClientURL ,
                                string aP1_GAMState ,
                                GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			execute(aP0_ClientURL, aP1_GAMState, aP2_Errors, out aP3_URL);
			return AV8URL ;
		}

		public void executeSubmit( string aP0_ClientURL ,
                                 string aP1_GAMState ,
                                 GXBaseCollection<SdtErrorSDT> aP2_Errors ,
                                 out string aP3_URL )
		{
			this.AV9ClientURL = aP0_ClientURL;
			this.AV10GAMState = aP1_GAMState;
			this.AV11Errors = aP2_Errors;
			this.AV8URL = "" ;
			SubmitImpl();
			aP3_URL=this.AV8URL;
		}

		protected override void ExecutePrivate( )
		{
			// RTrim before Len makes a client URL of only spaces count as blank, which leaves the
			// URL empty.
			if ( ( StringUtil.Len( StringUtil.RTrim( AV9ClientURL)) > 0 ) )
			{
				// The count check keeps Item(1) from being read on an empty list. The client URL
				// itself is inserted without encoding.
				if ( AV11Errors.Count > 0 )
				{
					// Only the first error is reported, even when several are present. The state
					// and message are URL encoded before insertion. For example, code 30 with
					// state "abc" gives "client?state=abc&error_code=30&error_message=...".
					AV8URL = StringUtil.Format( "%1?state=%2&error_code=%3&error_message=%4", AV9ClientURL, HttpUtility.UrlEncode( AV10GAMState), StringUtil.Trim( StringUtil.Str( (decimal)((SdtErrorSDT)AV11Errors.Item(1)).gxTpr_Code, 12, 0)), HttpUtility.UrlEncode( StringUtil.Trim( ((SdtErrorSDT)AV11Errors.Item(1)).gxTpr_Message)), "", "", "", "", "");
				}
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV8URL = "";
		}

		private string AV10GAMState ;
		private string AV9ClientURL ;
		private string AV8URL ;
		private GXBaseCollection<SdtErrorSDT> AV11Errors ;
		private string aP3_URL ;
	}

}
