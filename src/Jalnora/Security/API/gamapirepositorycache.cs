/*
 * Reads, replaces or removes one repository's serialized record in the GAM cache, chosen by the
 * mode string "GET", "SET" or "RLO"; any other mode only runs cleanup. The cache name comes from
 * gamgetcachename for "RepositoryGAM", and the key is the trimmed repository GUID. GET fills the
 * by-ref repository from the cached JSON. It reports error code 2 when the GUID is blank, no entry
 * exists, the decoded Id is 0, or the entry's expiration date has passed. Errors come back in a
 * collection created fresh for each call, so an empty collection means success.
 */
using System;
namespace Jalnora.Security.API
{
   using System.Threading;
   using GeneXus.Utils;
   using GeneXus.Resources;
   using GeneXus.Application;
   using GeneXus.Cryptography;
   using GeneXus.Data.NTier;
   using GeneXus.Procedure;
   using GeneXus.Mail;
   using GeneXus.Metadata;
   using GeneXus.Utils;
   using System.Xml.Serialization;
   public class gamapirepositorycache : GXProcedure
   {
      /// <summary>
      /// Standalone constructor with its own context: IsMain is true, so cleanup closes its
      /// connections. The constructor below shares a caller's context and leaves them open.
      /// </summary>
      public gamapirepositorycache( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamapirepositorycache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The repository is passed by ref: in GET mode it comes back filled from the cache, and in
      /// the other modes it is returned as given.
      /// </summary>
      public void execute( string aP0_GAMMode ,
                           ref SdtCacheRepository aP1_CacheRepository ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8GAMMode = aP0_GAMMode;
         this.AV14CacheRepository = aP1_CacheRepository;
         this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP1_CacheRepository=this.AV14CacheRepository;
         aP2_Errors=this.AV15Errors;
      }

      /// <summary>
      /// Does the same run as execute and returns the error collection directly.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_GAMMode ,
                                                       ref SdtCacheRepository aP1_CacheRepository )
      {
         this.AV8GAMMode = aP0_GAMMode;
         this.AV14CacheRepository = aP1_CacheRepository;
         this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP1_CacheRepository=this.AV14CacheRepository;
         aP2_Errors=this.AV15Errors;
         return AV15Errors ;
      }

      /// <summary>
      /// Runs the cache operation on a thread pool thread through a fresh, already initialized
      /// instance and returns at once.
      /// </summary>
      public void executeSubmit( string aP0_GAMMode ,
                                 ref SdtCacheRepository aP1_CacheRepository ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         gamapirepositorycache objgamapirepositorycache;
         objgamapirepositorycache = new gamapirepositorycache();
         objgamapirepositorycache.AV8GAMMode = aP0_GAMMode;
         objgamapirepositorycache.AV14CacheRepository = aP1_CacheRepository;
         objgamapirepositorycache.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         objgamapirepositorycache.context.SetSubmitInitialConfig(context);
         objgamapirepositorycache.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objgamapirepositorycache);
         aP1_CacheRepository=this.AV14CacheRepository;
         aP2_Errors=this.AV15Errors;
      }

      /// <summary>
      /// Worker body: it logs any exception to the event log, then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamapirepositorycache)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         GXt_char1 = AV22CacheName;
         new gamgetcachename(context ).execute(  "RepositoryGAM", out  GXt_char1) ;
         AV22CacheName = GXt_char1;
         // The key is computed before the mode check, so GET, SET and RLO address the same entry.
         AV21CacheKey = StringUtil.Trim( AV14CacheRepository.gxTpr_Guid);
         if ( StringUtil.StrCmp(AV8GAMMode, "GET") == 0 )
         {
            // A blank GUID is rejected with error 2 before any cache lookup.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14CacheRepository.gxTpr_Guid)) )
            {
               AV18String = AV19GAMCache.getcache(AV22CacheName, AV21CacheKey);
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18String)) )
               {
                  // FromJSonString overwrites the caller's repository object before the checks
                  // below, so on the Id or expiry errors the caller still receives the decoded
                  // data.
                  AV14CacheRepository.FromJSonString(AV18String, null);
                  // An Id of 0 after decoding is treated as no usable record.
                  if ( 0 == AV14CacheRepository.gxTpr_Id )
                  {
                     AV9Error = new SdtErrorSDT(context);
                     AV9Error.gxTpr_Code = 2;
                     AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
                     AV15Errors.Add(AV9Error, 0);
                  }
                  else
                  {
                     // DateTime.MinValue means no expiration is set, so such entries never expire
                     // here. Example: an expiration of 10:00 with Now at 10:05 makes the entry
                     // stale, so gamclearcache is called with the repository and error 2 is added.
                     if ( ! ( DateTime.MinValue == AV14CacheRepository.gxTpr_Cacheexpirationdate ) )
                     {
                        AV23Now = DateTimeUtil.Now( context);
                        if ( AV14CacheRepository.gxTpr_Cacheexpirationdate < AV23Now )
                        {
                           new gamclearcache(context ).execute(  AV14CacheRepository) ;
                           AV9Error = new SdtErrorSDT(context);
                           AV9Error.gxTpr_Code = 2;
                           AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
                           AV15Errors.Add(AV9Error, 0);
                        }
                     }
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
               // Any existing entry is removed first, then the fresh JSON is added under the same
               // name and key.
               new SdtGAMCache(context).removecache(AV22CacheName, AV21CacheKey);
               AV18String = AV14CacheRepository.ToJSonString(false);
               AV19GAMCache.addcache(AV22CacheName, AV21CacheKey, AV18String);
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
            // RLO removes the entry without checking the GUID and reports no error.
            AV19GAMCache.removecache(AV22CacheName, AV21CacheKey);
         }
         cleanup();
      }

      /// <summary>
      /// Closes connections only for a standalone instance, then exits.
      /// </summary>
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
      /// Resets the working fields; the error collection is created by the entry points, not here.
      /// </summary>
      public override void initialize( )
      {
         /* GeneXus formulas. */
         AV22CacheName = "";
         GXt_char1 = "";
         AV21CacheKey = "";
         AV18String = "";
         AV19GAMCache = new SdtGAMCache(context);
         AV9Error = new SdtErrorSDT(context);
         AV23Now = (DateTime)(DateTime.MinValue);
         context.Gx_err = 0;
      }

      private string AV8GAMMode ;
      private string AV22CacheName ;
      private string GXt_char1 ;
      private string AV21CacheKey ;
      private string AV18String ;
      private DateTime AV23Now ;
      private SdtGAMCache AV19GAMCache ;
      private SdtCacheRepository aP1_CacheRepository ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV15Errors ;
      private SdtCacheRepository AV14CacheRepository ;
      private SdtErrorSDT AV9Error ;
   }

}
