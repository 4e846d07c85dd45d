/*
 * Looks up a web application's GUID, trying the GAM cache first and falling back to the
 * application file on disk. executePrivate calls gamgetcache under a fixed name. A non-blank
 * result is returned after trimming and truncation. Otherwise it reads "application.gam" from the
 * directory given by getpathfilesgam and takes the Id of the deserialized SdtApplication_GAM. It
 * then stores the trimmed Id with gamsetcache under the key the get call produced. execute and
 * executeUdp run this inline. executeSubmit runs it through Submit on a fresh instance. initialize
 * must run before executePrivate, because it creates the objects that executePrivate uses.
 */
using System;
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Configuration;
using GeneXus.Mime;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Search;
using GeneXus.Storage;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Security.API;

namespace GeneXus.Security.API
{
   public class gamgetwebapplicationguid : GXProcedure
   {
      /// <summary>
      /// Uses the caller's context and leaves IsMain false, so cleanup will not close that
      /// context's connections.
      /// </summary>
      public gamgetwebapplicationguid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Standalone use: creates its own context, loads data stores and sets the theme. IsMain true
      /// makes cleanup close this context's connections.
      /// </summary>
      public gamgetwebapplicationguid( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Stores the repository, lets initialize create the working objects, runs the lookup and
      /// copies AV9AppGUID into the out parameter.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           out string aP1_AppGUID )
      {
         this.AV23CacheRepository = aP0_CacheRepository;
         this.AV9AppGUID = "" ;
         initialize();
         executePrivate();
         aP1_AppGUID=this.AV9AppGUID;
      }

      public string executeUdp( SdtCacheRepository aP0_CacheRepository )
      {
         execute(aP0_CacheRepository, out aP1_AppGUID);
         return AV9AppGUID ;
      }

      /// <summary>
      /// Runs the lookup on a separate instance passed to Submit. That instance gets a context
      /// configured from this one before its initialize runs.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 out string aP1_AppGUID )
      {
         gamgetwebapplicationguid objgamgetwebapplicationguid;
         objgamgetwebapplicationguid = new gamgetwebapplicationguid();
         objgamgetwebapplicationguid.AV23CacheRepository = aP0_CacheRepository;
         objgamgetwebapplicationguid.AV9AppGUID = "" ;
         objgamgetwebapplicationguid.context.SetSubmitInitialConfig(context);
         objgamgetwebapplicationguid.initialize();
         Submit( executePrivateCatch,objgamgetwebapplicationguid);
         aP1_AppGUID=this.AV9AppGUID;
      }

      /// <summary>
      /// Writes any failure to the event log, then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ( (gamgetwebapplicationguid)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         GXt_char1 = AV22GAMCacheValue;
         // The key is passed by ref, so the key filled in here is the one gamsetcache writes under
         // at the end. The additional name is empty after initialize.
         new gamgetcache(context ).execute(  AV23CacheRepository,  "com.genexus.gam.applicationfile",  AV24GAMChacheAdditionalName, ref  AV21GAMCacheKey, out  AV20Cache, out  GXt_char1) ;
         AV22GAMCacheValue = GXt_char1;
         // Any non-blank cached value counts as a hit and skips reading the file.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV22GAMCacheValue)) )
         {
            // The cached value is trimmed and kept to at most 40 characters, starting at the first
            // one.
            AV9AppGUID = StringUtil.Substring( StringUtil.Trim( AV22GAMCacheValue), 1, 40);
            cleanup();
            return  ;
         }
         GXt_char1 = AV12FileName;
         new getpathfilesgam(context ).execute( ref  AV25GAMGeneralSettingSDT, out  GXt_char1) ;
         AV12FileName = GXt_char1;
         // The directory from getpathfilesgam is used as a plain prefix, with no separator
         // inserted before the file name.
         AV12FileName = AV12FileName + "application.gam";
         AV15XMLReader.Open(AV12FileName);
         AV15XMLReader.Read();
         AV17RawXml = AV15XMLReader.ReadRawXML();
         // The raw XML read after the first node is loaded into SdtApplication_GAM, with no
         // message collection passed.
         AV16Application_GAM.FromXml(AV17RawXml, (GXBaseCollection<SdtMessages_Message>)(null), "", "");
         AV15XMLReader.Close();
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16Application_GAM.gxTpr_Id)) )
         {
            AV9AppGUID = AV16Application_GAM.gxTpr_Id;
         }
         else
         {
            // A blank Id is still cached, as an empty value. The check above treats an empty value
            // as a miss, so every later call reads the file again.
            AV9AppGUID = "";
         }
         AV22GAMCacheValue = StringUtil.Trim( AV9AppGUID);
         new gamsetcache(context ).execute(  AV23CacheRepository, ref  AV20Cache,  AV21GAMCacheKey,  AV22GAMCacheValue) ;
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

      /// <summary>
      /// Creates the cache, the XML reader rooted at the physical path and the SDT objects that
      /// executePrivate relies on.
      /// </summary>
      public override void initialize( )
      {
         AV9AppGUID = "";
         AV22GAMCacheValue = "";
         AV24GAMChacheAdditionalName = "";
         AV21GAMCacheKey = "";
         AV20Cache = new GeneXus.Utils.CacheAPI();
         AV12FileName = "";
         GXt_char1 = "";
         AV25GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
         AV15XMLReader = new GeneXus.XML.GXXMLReader(context.GetPhysicalPath());
         AV17RawXml = "";
         AV16Application_GAM = new SdtApplication_GAM(context);
      }

      private string AV9AppGUID ;
      private string AV21GAMCacheKey ;
      private string GXt_char1 ;
      private string AV22GAMCacheValue ;
      private string AV24GAMChacheAdditionalName ;
      private string AV12FileName ;
      private string aP1_AppGUID ;
      private CacheAPI AV20Cache ;
      private GeneXus.XML.GXXMLReader AV15XMLReader ;
      private string AV17RawXml ;
      private SdtApplication_GAM AV16Application_GAM ;
      private SdtCacheRepository AV23CacheRepository ;
      private SdtGAMGeneralSettingSDT AV25GAMGeneralSettingSDT ;
   }

}
