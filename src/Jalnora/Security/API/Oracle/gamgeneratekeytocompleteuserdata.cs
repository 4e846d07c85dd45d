/*
 * Builds a key for completing user data: an expiry timestamp, then ';', then a key produced by
 * gamgenerateuserkey. The key's expiry is the current time advanced by 900 through TAdd. execute
 * clears the output and runs initialize, then executePrivate, which builds the string and calls
 * cleanup, and then returns the string. executeUdp returns the same value directly, and
 * executeSubmit queues the work on a pool thread.
 */
using System;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
namespace Jalnora.Security.API.Oracle
{
	public class gamgeneratekeytocompleteuserdata : GXProcedure
	{
		/// <summary>
		/// A standalone instance owns its context, so cleanup closes its connections; the
		/// constructor that takes a context leaves the caller's connections open.
		/// </summary>
		public gamgeneratekeytocompleteuserdata( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		public gamgeneratekeytocompleteuserdata( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( out string aP0_UserDataReqCompleteKey )
		{
			this.AV10UserDataReqCompleteKey = "" ;
			initialize();
			executePrivate();
			aP0_UserDataReqCompleteKey=this.AV10UserDataReqCompleteKey;
		}

		public string executeUdp( )
		{
			execute(out aP0_UserDataReqCompleteKey);
			return AV10UserDataReqCompleteKey ;
		}

		public void executeSubmit( out string aP0_UserDataReqCompleteKey )
		{
			gamgeneratekeytocompleteuserdata objgamgeneratekeytocompleteuserdata;
			objgamgeneratekeytocompleteuserdata = new gamgeneratekeytocompleteuserdata();
			objgamgeneratekeytocompleteuserdata.AV10UserDataReqCompleteKey = "" ;
			objgamgeneratekeytocompleteuserdata.context.SetSubmitInitialConfig(context);
			objgamgeneratekeytocompleteuserdata.initialize();
			// The queued copy runs on a pool thread, and this method returns without waiting for
			// the key to be built.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamgeneratekeytocompleteuserdata);
			aP0_UserDataReqCompleteKey=this.AV10UserDataReqCompleteKey;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgeneratekeytocompleteuserdata)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			// The current time comes from the context, so it follows whatever clock and time zone
			// the context applies.
			AV9Now = DateTimeUtil.Now( context);
			AV8ExpDate = DateTimeUtil.TAdd(AV9Now, 900);
			// GXt_char1 is a temporary that receives the out parameter of the key generator before
			// it is copied into AV11Key.
			GXt_char1 = AV11Key;
			new gamgenerateuserkey(context ).execute( out  GXt_char1) ;
			AV11Key = GXt_char1;
			// The timestamp text from TToC uses only '/', ':' and ' ' as separators, so the ';'
			// placed after it marks where the key begins, as in "<date time>;<key>"; both parts
			// are trimmed.
			AV10UserDataReqCompleteKey = StringUtil.Trim( context.localUtil.TToC( AV8ExpDate, 8, 5, 1, 2, "/", ":", " "))+";"+StringUtil.Trim( AV11Key);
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
			// Both dates are reset to MinValue so that nothing from a previous call carries over.
			AV9Now = (DateTime)(DateTime.MinValue);
			AV8ExpDate = (DateTime)(DateTime.MinValue);
			AV11Key = "";
			GXt_char1 = "";
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV10UserDataReqCompleteKey ;
		private string AV11Key ;
		private string GXt_char1 ;
		private DateTime AV9Now ;
		private DateTime AV8ExpDate ;
		private string aP0_UserDataReqCompleteKey ;
	}

}
