/*
 * Builds a short-lived key string for a pending user-data completion step. It takes the current
 * time, adds 900 seconds to get an expiry, asks gamgenerateuserkey for a key from the cached
 * repository, and returns "<expiry>;<key>". Each public entry point copies its parameters into
 * fields, resets state through initialize and then runs executePrivate, which ends with cleanup.
 * The parameterless constructor creates and owns its own context, while the other constructor
 * reuses the caller's.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using System;
using System.Web;
using System.Xml.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Lifetime;
namespace GeneXus.Security.API {
	public class gamgeneratekeytocompleteuserdata : GeneXus.Procedure.GXProcedure
	{
		public gamgeneratekeytocompleteuserdata( )
		{
			context = new GeneXus.Application.GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
			IsMain = true;
         context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context, so IsMain stays false and cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gamgeneratekeytocompleteuserdata( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           out string aP1_UserDataReqCompleteKey )
		{
			this.AV12CacheRepository = aP0_CacheRepository;
			this.AV10UserDataReqCompleteKey = "" ;
			initialize();
			executePrivate();
			aP1_UserDataReqCompleteKey=this.AV10UserDataReqCompleteKey;
		}

		public string executeUdp( SdtCacheRepository aP0_CacheRepository )
		{
			execute(aP0_CacheRepository, out aP1_UserDataReqCompleteKey);
			return AV10UserDataReqCompleteKey ;
		}

		/// <summary>
		/// Runs the procedure asynchronously on a fresh instance whose context is configured from
		/// this one; the parameters are copied into that instance before Submit.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 out string aP1_UserDataReqCompleteKey )
		{
			gamgeneratekeytocompleteuserdata objgamgeneratekeytocompleteuserdata;
			objgamgeneratekeytocompleteuserdata = new gamgeneratekeytocompleteuserdata();
			objgamgeneratekeytocompleteuserdata.AV12CacheRepository = aP0_CacheRepository;
			objgamgeneratekeytocompleteuserdata.AV10UserDataReqCompleteKey = "" ;
			objgamgeneratekeytocompleteuserdata.context.SetSubmitInitialConfig(context);
			objgamgeneratekeytocompleteuserdata.initialize();
			Submit( executePrivateCatch,objgamgeneratekeytocompleteuserdata);
			aP1_UserDataReqCompleteKey=this.AV10UserDataReqCompleteKey;
		}

		/// <summary>
		/// Logs any exception to the event log and rethrows it with a bare throw, so the original
		/// stack trace is kept.
		/// </summary>
		void executePrivateCatch( object stateInfo)
		{
			try
			{
				((gamgeneratekeytocompleteuserdata)(stateInfo)).executePrivate();
			}
         catch ( Exception e )
			{
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
         AV9Now = DateTimeUtil.Now( context) ;
         // TAdd adds seconds, so the expiry is fifteen minutes later: a Now of 10:00:00 gives
         // 10:15:00.
         AV8ExpDate = DateTimeUtil.TAdd( AV9Now, (int)(900)) ;
         GXt_char1 = AV11Key;
         new gamgenerateuserkey(context ).execute( AV12CacheRepository, out  GXt_char1) ;
         AV11Key = GXt_char1;
         // The expiry uses '/' and ':' separators, in 12-hour form only when the language's
         // time_fmt property is "12". Both parts are trimmed and joined by ';', so a reader can
         // split the result at the first ';'.
         AV10UserDataReqCompleteKey = StringUtil.Trim( context.localUtil.TToC( AV8ExpDate, 8, 5, (short)(((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0)), 1, "/", ":", " ")) + ";" + StringUtil.Trim( AV11Key);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Connections are closed only by an instance that created its own context.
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
         AV10UserDataReqCompleteKey = "";
         AV9Now = (DateTime)(DateTime.MinValue);
         AV8ExpDate = (DateTime)(DateTime.MinValue);
         AV11Key = "";
         GXt_char1 = "";
      }

      private string AV10UserDataReqCompleteKey ;
      private string AV11Key ;
      private string GXt_char1 ;
      private DateTime AV9Now ;
      private DateTime AV8ExpDate ;
      private String aP1_UserDataReqCompleteKey ;
      private SdtCacheRepository AV12CacheRepository ;
   }

}
