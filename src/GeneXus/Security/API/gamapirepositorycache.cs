/*
 * Reads, stores or drops a repository record held as JSON in a cache. The action is chosen by an
 * exact match of the mode string with "GET", "SET" or "RLO"; any other mode does nothing and
 * reports no error. The cache key is the repository Guid with surrounding blanks trimmed, and the
 * get and remove calls name the "com.genexus.gam.repositories" group. A blank Guid, a cache miss,
 * an unusable record or an expired record is reported as an error code 2 entry in Errors rather
 * than thrown. Every entry point copies the arguments into fields and runs initialize, then
 * executePrivate, which ends with cleanup.
 */
using System;

using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Security.API;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Procedure;

namespace GeneXus.Security.API
{
   /// <summary>
   /// GAMAPIRepositoryCache
   /// </summary>
   public class gamapirepositorycache : GXProcedure
   {
      /// <summary>
      /// Standalone entry: builds its own context and loads the data stores, and IsMain true lets
      /// cleanup close this context's connections.
      /// </summary>
      public gamapirepositorycache( )
      {
         this.context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context; IsMain false keeps cleanup from closing the caller's
      /// connections.
      /// </summary>
      public gamapirepositorycache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The repository is passed by ref because GET may overwrite its fields from the cached JSON;
      /// Errors stays empty when the operation succeeds.
      /// </summary>
      public void execute( string aP0_GAMMode ,
                           ref SdtCacheRepository aP1_CacheRepository ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8GAMMode = aP0_GAMMode;
         this.AV14CacheRepository = aP1_CacheRepository;
         this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP1_CacheRepository=this.AV14CacheRepository;
         aP2_Errors=this.AV15Errors;
      }

      /// <summary>
      /// Returns the error collection directly; the out value is parked in the aP2_Errors field.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_GAMMode ,
                                                       ref SdtCacheRepository aP1_CacheRepository )
      {
         execute(aP0_GAMMode, ref aP1_CacheRepository, out aP2_Errors);
         return AV15Errors ;
      }

      /// <summary>
      /// Runs the procedure on a fresh instance through Submit, passing executePrivateCatch and
      /// that instance as its state; the new instance's context is seeded from this one by
      /// SetSubmitInitialConfig.
      /// </summary>
      public void executeSubmit( string aP0_GAMMode ,
                                 ref SdtCacheRepository aP1_CacheRepository ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         gamapirepositorycache objgamapirepositorycache;
         objgamapirepositorycache = new gamapirepositorycache();
         objgamapirepositorycache.AV8GAMMode = aP0_GAMMode;
         objgamapirepositorycache.AV14CacheRepository = aP1_CacheRepository;
         objgamapirepositorycache.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamapirepositorycache.context.SetSubmitInitialConfig(context);
         objgamapirepositorycache.initialize();
         Submit( executePrivateCatch,objgamapirepositorycache);
         aP1_CacheRepository=this.AV14CacheRepository;
         aP2_Errors=this.AV15Errors;
      }

      /// <summary>
      /// Any exception from the submitted run is written to the event log and then rethrown
      /// unchanged.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamapirepositorycache)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The trimmed Guid is the key for every branch; RLO uses it even when blank, since only
         // GET and SET check the Guid first.
         AV25GAMCacheKey = StringUtil.Trim( AV14CacheRepository.gxTpr_Guid);
         if ( StringUtil.StrCmp(AV8GAMMode, "GET") == 0 )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14CacheRepository.gxTpr_Guid)) )
            {
               GXt_char1 = AV26GAMCacheValue;
               // AV28GAMCacheAdditionalName is empty here because initialize sets it; the cached
               // text returns through GXt_char1 and the cache handle through AV24Cache.
               new gamgetcache(context ).execute(  AV14CacheRepository,  "com.genexus.gam.repositories",  AV28GAMCacheAdditionalName, ref  AV25GAMCacheKey, out  AV24Cache, out  GXt_char1) ;
               AV26GAMCacheValue = GXt_char1;
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV26GAMCacheValue)) )
               {
                  // Deserializes into the same object the caller passed, so a hit replaces the
                  // caller's repository fields.
                  AV14CacheRepository.FromJSonString(AV26GAMCacheValue, null);
                  // An Id of 0 after deserializing counts as no usable record.
                  if ( 0 == AV14CacheRepository.gxTpr_Id )
                  {
                     AV9Error = new SdtErrorSDT(context);
                     AV9Error.gxTpr_Code = 2;
                     AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
                     AV15Errors.Add(AV9Error, 0);
                  }
                  else if ( ! (DateTime.MinValue==AV14CacheRepository.gxTpr_Cacheexpirationdate) )
                  {
                     AV23Now = DateTimeUtil.Now( context);
                     // The record stays valid while its expiration is at or after now: expiry
                     // 10:05 with now 10:00 keeps it, and expiry 10:00 with now 10:05 clears it
                     // and reports error 2, though the caller's object already holds the expired
                     // values.
                     if ( AV14CacheRepository.gxTpr_Cacheexpirationdate >= AV23Now )
                     {
                     }
                     else
                     {
                        // The expired entry is removed from the cache first, so the next GET
                        // misses instead of reading it again.
                        new GeneXus.Security.API.gamclearcache(context ).execute(  AV14CacheRepository) ;
                        AV9Error = new SdtErrorSDT(context);
                        AV9Error.gxTpr_Code = 2;
                        AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
                        AV15Errors.Add(AV9Error, 0);
                     }
                  }
               }
               else
               {
                  // An empty cached value is a cache miss; the caller's repository is left as
                  // passed.
                  AV9Error = new SdtErrorSDT(context);
                  AV9Error.gxTpr_Code = 2;
                  AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
                  AV15Errors.Add(AV9Error, 0);
               }
            }
            else
            {
               AV9Error = new SdtErrorSDT(context);
               AV9Error.gxTpr_Code = 2;
               AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
               AV15Errors.Add(AV9Error, 0);
            }
         }
         else if ( StringUtil.StrCmp(AV8GAMMode, "SET") == 0 )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14CacheRepository.gxTpr_Guid)) )
            {
               GXt_char1 = AV26GAMCacheValue;
               // The values SET passes on from this read are the cache handle and the key, which
               // is passed by ref; the returned value is replaced on the next line.
               new gamgetcache(context ).execute(  AV14CacheRepository,  "com.genexus.gam.repositories",  AV28GAMCacheAdditionalName, ref  AV25GAMCacheKey, out  AV24Cache, out  GXt_char1) ;
               AV26GAMCacheValue = GXt_char1;
               // The whole current repository is stored as JSON, so a later GET restores all of
               // its fields.
               AV26GAMCacheValue = AV14CacheRepository.ToJSonString(false, true);
               new gamsetcache(context ).execute(  AV14CacheRepository, ref  AV24Cache,  AV25GAMCacheKey,  AV26GAMCacheValue) ;
            }
            else
            {
               AV9Error = new SdtErrorSDT(context);
               AV9Error.gxTpr_Code = 2;
               AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
               AV15Errors.Add(AV9Error, 0);
            }
         }
         else if ( StringUtil.StrCmp(AV8GAMMode, "RLO") == 0 )
         {
            // Removal uses the same group, additional name and key as GET, so it targets the entry
            // GET would read.
            new GeneXus.Security.API.gamremovecache(context ).execute(  AV14CacheRepository,  "com.genexus.gam.repositories",  AV28GAMCacheAdditionalName,  AV25GAMCacheKey) ;
         }
         cleanup();
      }

      /// <summary>
      /// CloseOpenCursors has no body; connections close only for a standalone instance, and
      /// ExitApp then ends the procedure.
      /// </summary>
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
      /// Resets the working values before each run; AV24Cache starts as a new CacheAPI that the
      /// gamgetcache call overwrites through its out argument.
      /// </summary>
      public override void initialize( )
      {
         AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         AV25GAMCacheKey = "" ;
         AV26GAMCacheValue = "" ;
         AV28GAMCacheAdditionalName = "" ;
         AV24Cache = new GeneXus.Utils.CacheAPI();
         AV9Error = new SdtErrorSDT(context);
         AV23Now = (DateTime)(DateTime.MinValue);
         GXt_char1 = "" ;
      }

      private string AV8GAMMode ;
      private string AV25GAMCacheKey ;
      private string GXt_char1 ;
      private DateTime AV23Now ;
      private string AV26GAMCacheValue ;
      private string AV28GAMCacheAdditionalName ;
      private SdtCacheRepository aP1_CacheRepository ;
      private GeneXus.Utils.CacheAPI AV24Cache ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV15Errors ;
      private SdtCacheRepository AV14CacheRepository ;
      private SdtErrorSDT AV9Error ;
   }

}
