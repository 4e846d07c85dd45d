/*
 * Returns the GUID of the web application, preferring a cached value and falling back to a file.
 * It asks gamgetcachename for the cache name of "ConectionGAM" and reads key "application.gam"
 * from the GAM cache. A non-blank cached value is trimmed, cut to 40 characters and returned.
 * Otherwise it reads "application.gam" with an XML reader built on the context's physical path,
 * loads the "Application" element into SdtApplication_GAM, and returns its Id, or empty when the
 * Id is blank.
 */
using System;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
   public class gamgetwebapplicationguid : GXProcedure
   {
      /// <summary>
      /// Standalone constructor with its own context; cleanup closes its connections.
      /// </summary>
      public gamgetwebapplicationguid( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("Modern" );
      }

      /// <summary>
      /// Uses the caller's context, so cleanup leaves the connections open.
      /// </summary>
      public gamgetwebapplicationguid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

		public void release( )
		{
		}

      /// <summary>
      /// The output starts empty, so a run that finds nothing returns "".
      /// </summary>
      public void execute( out string aP0_AppGUID )
      {
         this.AV9AppGUID = "" ;
         initialize();
         executePrivate();
         aP0_AppGUID=this.AV9AppGUID;
      }

      public string executeUdp( )
      {
         this.AV9AppGUID = "" ;
         initialize();
         executePrivate();
         aP0_AppGUID=this.AV9AppGUID;
         return AV9AppGUID ;
      }

      /// <summary>
      /// Queues the lookup on a thread pool thread and returns immediately, without waiting for the
      /// queued instance's result.
      /// </summary>
      public void executeSubmit( out string aP0_AppGUID )
      {
         gamgetwebapplicationguid objgamgetwebapplicationguid;
         objgamgetwebapplicationguid = new gamgetwebapplicationguid();
         objgamgetwebapplicationguid.AV9AppGUID = "" ;
         objgamgetwebapplicationguid.context.SetSubmitInitialConfig(context);
         objgamgetwebapplicationguid.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgamgetwebapplicationguid);
         aP0_AppGUID=this.AV9AppGUID;
      }

      /// <summary>
      /// Logs any exception from the queued lookup to the event log, then rethrows it.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            gamgetwebapplicationguid stateInfoAsExecutedClass = (gamgetwebapplicationguid) stateInfo ;
            stateInfoAsExecutedClass.executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus 15 U12 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // GXt_char1 holds the out value from gamgetcachename before it is copied into
         // AV11CacheName.
         GXt_char1 = AV11CacheName;
         new gamgetcachename(context ).execute("ConectionGAM", out  GXt_char1) ;
         AV11CacheName = GXt_char1;
         AV10CacheKey = "application.gam" ;
         AV14String = AV8GAMCache.getcache(AV11CacheName, AV10CacheKey) ;
         // A blank cached value counts as a cache miss and falls through to reading the file.
         if ( StringUtil.Len( StringUtil.RTrim( AV14String)) > 0 )
         {
            // Substring is 1-based, so this keeps at most the first 40 characters of the trimmed
            // cached value.
            AV9AppGUID = StringUtil.Substring( StringUtil.Trim( AV14String), 1, 40) ;
            // The early return still calls cleanup, as every exit path here does.
            cleanup();
            return  ;
         }
         // The name starts empty, so neither separator search finds a match, and the name built
         // below is just "application.gam".
         AV12FileName = "" ;
         if ( StringUtil.StringSearch( AV12FileName, "/", 1) > 0 )
         {
            AV12FileName = AV12FileName + "/" ;
         }
         else
         {
            if ( StringUtil.StringSearch( AV12FileName, "\\", 1) > 0 )
            {
               AV12FileName = AV12FileName + "\\" ;
            }
         }
         AV12FileName = AV12FileName + "application.gam" ;
         // The reader is opened and read first, then closed only after FromXml has parsed the raw
         // markup as an "Application" element.
         AV15XMLReader.Open(AV12FileName);
         AV15XMLReader.Read();
         AV17RawXml = AV15XMLReader.ReadRawXML();
         AV16Application_GAM.FromXml(AV17RawXml, null, "Application", "");
         AV15XMLReader.Close();
         // An Id that is blank after right-trimming yields "", so callers cannot tell a blank Id
         // from an empty cache and missing data.
         if ( StringUtil.Len( StringUtil.RTrim( AV16Application_GAM.gxTpr_Id)) > 0 )
         {
            AV9AppGUID = AV16Application_GAM.gxTpr_Id ;
         }
         else
         {
            AV9AppGUID = "" ;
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

      /// <summary>
      /// Creates a fresh cache wrapper, reader and application object for each run, so nothing
      /// carries over between executions.
      /// </summary>
      public override void initialize( )
      {
         AV11CacheName = "" ;
         GXt_char1 = "" ;
         AV10CacheKey = "" ;
         AV14String = "" ;
         AV8GAMCache = new SdtGAMCache(context);
         AV12FileName = "" ;
         AV15XMLReader = new GXXMLReader(context.GetPhysicalPath());
         AV17RawXml = "" ;
         AV16Application_GAM = new SdtApplication_GAM(context);
         context.Gx_err = 0 ;
      }

      private string AV9AppGUID ;
      private string AV11CacheName ;
      private string GXt_char1 ;
      private string AV10CacheKey ;
      private string AV14String ;
      private string AV12FileName ;
      private string AV17RawXml ;
      private GXXMLReader AV15XMLReader ;
      private SdtGAMCache AV8GAMCache ;
      private SdtApplication_GAM AV16Application_GAM ;
      private string aP0_AppGUID ;
   }

}
