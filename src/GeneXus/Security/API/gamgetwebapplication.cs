/*
 * Looks up the web application record for a cached repository and returns it along with a list of
 * errors. For repository id 1 a built-in GUID is used, and for any other id the GUID comes from
 * gamgetwebapplicationguid. That GUID goes to gamgetcacheapplicationdata, which fills the
 * application object by reference. A blank Guid on the result counts as not found: it is written
 * to the general log, reported as error 174 and answered with an empty application.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Controls;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   public class gamgetwebapplication : GXProcedure
   {
      public gamgetwebapplication( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgetwebapplication( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           out SdtApplicationSDT aP1_Application ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         // Fresh output objects keep a caller from seeing data from an earlier run; initialize
         // then replaces them with new instances again.
         this.AV13Application = new SdtApplicationSDT(context) ;
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP1_Application=this.AV13Application;
         aP2_Errors=this.AV12Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       out SdtApplicationSDT aP1_Application )
      {
         // executeUdp returns the error list and hands the application back only through its out
         // parameter.
         execute(aP0_CacheRepository, out aP1_Application, out aP2_Errors);
         return AV12Errors ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 out SdtApplicationSDT aP1_Application ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         gamgetwebapplication objgamgetwebapplication;
         objgamgetwebapplication = new gamgetwebapplication();
         objgamgetwebapplication.AV9CacheRepository = aP0_CacheRepository;
         objgamgetwebapplication.AV13Application = new SdtApplicationSDT(context) ;
         objgamgetwebapplication.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamgetwebapplication.context.SetSubmitInitialConfig(context);
         objgamgetwebapplication.initialize();
         // Submit runs executePrivate on the separate instance by way of executePrivateCatch.
         Submit( executePrivateCatch,objgamgetwebapplication);
         aP1_Application=this.AV13Application;
         aP2_Errors=this.AV12Errors;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgetwebapplication)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is written to the event log and then rethrown, so logging does not
            // hide the failure from the caller.
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV8ApplicationId = 0;
         // Repository 1 skips the GUID lookup and uses the built-in GUID; every other id asks
         // gamgetwebapplicationguid for it.
         if ( AV9CacheRepository.gxTpr_Id == 1 )
         {
            AV10WebAppGUID = StringUtil.Trim( "8d9934db-05db-4d64-adba-5e0466c3a56f");
         }
         else
         {
            GXt_char1 = AV10WebAppGUID;
            new gamgetwebapplicationguid(context ).execute(  AV9CacheRepository, out  GXt_char1) ;
            AV10WebAppGUID = GXt_char1;
         }
         // The application travels by ref through a temporary and is copied back, so whatever
         // gamgetcacheapplicationdata leaves in it becomes the result checked below.
         GXt_SdtApplicationSDT2 = AV13Application;
         new gamgetcacheapplicationdata(context ).execute(  AV9CacheRepository, 0L, AV10WebAppGUID, "", ref  GXt_SdtApplicationSDT2) ;
         AV13Application = GXt_SdtApplicationSDT2;
         // A blank or whitespace-only Guid means no application was found, and the partly filled
         // object is discarded in favour of an empty one.
         if ( string.IsNullOrEmpty( StringUtil.RTrim( AV13Application.gxTpr_Guid)) )
         {
            AV13Application = new SdtApplicationSDT(context);
            // Example: repository id 5 and GUID g give "RepId:5 - AppGUID:g"; Str pads the number
            // to 9 characters and Trim removes the padding.
            Gx_msg = "RepId:" + StringUtil.Trim( StringUtil.Str( (decimal)(AV9CacheRepository.gxTpr_Id), 9, 0)) + " - AppGUID:" + AV10WebAppGUID;
            new gamgenerategenerallog(context ).execute(  AV15Pgmname, "cannot find the Web Application - Errors:" + Gx_msg) ;
            AV11Error = new SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 174L;
            // The message is the domain description for code 174 with Gx_msg in its first
            // placeholder; the other eight format arguments are empty.
            AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), Gx_msg, "", "", "", "", "", "", "", "");
            AV12Errors.Add(AV11Error, 0);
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
         AV13Application = new SdtApplicationSDT(context);
         AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV10WebAppGUID = "";
         GXt_char1 = "";
         GXt_SdtApplicationSDT2 = new SdtApplicationSDT(context);
         Gx_msg = "";
         AV15Pgmname = "";
         AV11Error = new SdtErrorSDT(context);
         // Program name written as the source of the log entry when no application is found.
         AV15Pgmname = "GAMGetWebApplication";
         AV15Pgmname = "GAMGetWebApplication";
      }

      private long AV8ApplicationId ;
      private string AV10WebAppGUID ;
      private string GXt_char1 ;
      private string Gx_msg ;
      private string AV15Pgmname ;
      private SdtApplicationSDT aP1_Application ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtErrorSDT AV11Error ;
      private SdtApplicationSDT AV13Application ;
      private SdtApplicationSDT GXt_SdtApplicationSDT2 ;
   }

}
