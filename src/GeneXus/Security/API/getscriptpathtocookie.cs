/*
 * Builds a cookie-ready script path from the current HTTP request. executePrivate takes the
 * request's ScriptPath and lets cleanscriptpath adjust it. It then rebuilds the path segment by
 * segment, with each non-empty segment URL-encoded by gamurlencode. When tracing is on, the path
 * is logged before and after. The value passed in through the ref parameter is replaced, not read.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http.Server;
namespace GeneXus.Security.API {
public class getscriptpathtocookie : GXProcedure {
   /// <summary>
   /// For use within a caller's context; cleanup then leaves that context's connections open.
   /// </summary>
   public getscriptpathtocookie( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }
   public getscriptpathtocookie()
   {
      context = new GxContext();;
      DataStoreUtil.LoadDataStores( context);
      IsMain = true;
      context.SetDefaultTheme("Modern", false);
   }

   public void execute( SdtCacheRepository aP0_CacheRepository ,
                        ref string aP1_ScriptPath )
   {
      this.AV10CacheRepository = aP0_CacheRepository;
      this.AV8ScriptPath = aP1_ScriptPath;
      initialize();
      executePrivate();
      aP1_ScriptPath=this.AV8ScriptPath;
   }

   public string executeUdp( SdtCacheRepository aP0_CacheRepository )
   {
      execute(aP0_CacheRepository, ref aP1_ScriptPath);
      return AV8ScriptPath ;
   }

   /// <summary>
   /// Runs executePrivate through Submit on a fresh standalone instance; executePrivateCatch logs
   /// any error and rethrows it.
   /// </summary>
   public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                              ref string aP1_ScriptPath )
   {
      getscriptpathtocookie objgetscriptpathtocookie;
      objgetscriptpathtocookie = new getscriptpathtocookie();
      objgetscriptpathtocookie.AV10CacheRepository = aP0_CacheRepository;
      objgetscriptpathtocookie.AV8ScriptPath = aP1_ScriptPath;
      objgetscriptpathtocookie.context.SetSubmitInitialConfig(context);
      objgetscriptpathtocookie.initialize();
      Submit( executePrivateCatch,objgetscriptpathtocookie);
      aP1_ScriptPath=this.AV8ScriptPath;
   }

   void executePrivateCatch( object stateInfo )
   {
      try
      {
         ((getscriptpathtocookie)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
         throw ;
      }
   }

   void executePrivate( )
   {
      AV8ScriptPath = AV9HTTPRequest.ScriptPath;
      if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-GetScriptPathToCookie - Initial ScriptPath:" + AV8ScriptPath) ;
      }
      new cleanscriptpath(context ).execute( ref  AV8ScriptPath) ;
      // Paths of length 0 or 1, such as "/", are kept exactly as cleanscriptpath left them.
      if ( StringUtil.Len( AV8ScriptPath) > 1 )
      {
         AV12aVar = GxRegex.Split(AV8ScriptPath,"/");
         if ( AV12aVar.Count > 0 )
         {
            AV14BuildScriptPath = "";
            AV15GXV1 = 1;
            // The collection is walked 1-based, from 1 to Count. Empty pieces from leading,
            // doubled or trailing slashes are skipped, so "/a//b/" becomes "/a/b". Each kept
            // segment gets one leading slash before its encoded text. If every piece is empty, as
            // for "//", the result is an empty string.
            while ( AV15GXV1 <= AV12aVar.Count )
            {
               AV13Directory = ((string)AV12aVar.Item(AV15GXV1));
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13Directory)) )
               {
                  AV14BuildScriptPath += "/";
                  // The out parameter overwrites GXt_char1, so only the encoded segment is
                  // appended.
                  GXt_char1 = AV14BuildScriptPath;
                  new gamurlencode(context ).execute( AV13Directory, out  GXt_char1) ;
                  AV14BuildScriptPath += GXt_char1;
               }
               AV15GXV1 = (int)(AV15GXV1+1);
            }
            AV8ScriptPath = AV14BuildScriptPath;
         }
      }
      if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-GetScriptPathToCookie - Clean ScriptPath:" + AV8ScriptPath) ;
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

   /// <summary>
   /// A new GxHttpRequest on this context is created on every run, and executePrivate reads
   /// ScriptPath from it.
   /// </summary>
   public override void initialize( )
   {
      AV9HTTPRequest = new GxHttpRequest( context);
      AV12aVar = new GxSimpleCollection<string>();
      AV14BuildScriptPath = "";
      AV13Directory = "";
      GXt_char1 = "";
   }

   private int AV15GXV1 ;
   private string GXt_char1 ;
   private string AV8ScriptPath ;
   private string AV14BuildScriptPath ;
   private string AV13Directory ;
   private string aP1_ScriptPath ;
   private GxHttpRequest AV9HTTPRequest ;
   private GxSimpleCollection<String> AV12aVar ;
   private SdtCacheRepository AV10CacheRepository ;
}

}
