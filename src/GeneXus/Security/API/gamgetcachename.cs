using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http.Server;
namespace GeneXus.Security.API {
   /// <summary>
   /// Builds a cache name scoped to the running application: the first segment of the request's
   /// script path (or, with no script path, the last folder of the current directory) joined to
   /// the given name, and to the additional name when there is one, with dashes.
   /// </summary>
   public class gamgetcachename : GXProcedure
   {
      public gamgetcachename( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The key is handed back through the ref parameter; it is kept as given.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_GAMCacheName ,
                           string aP2_GAMCacheAdditionalName ,
                           ref string aP3_CacheKey ,
                           out string aP4_CacheName )
      {
         this.AV14CacheRepository = aP0_CacheRepository;
         this.AV8GAMCacheName = aP1_GAMCacheName;
         this.AV15GAMCacheAdditionalName = aP2_GAMCacheAdditionalName;
         this.AV11CacheKey = aP3_CacheKey;
         this.AV10CacheName = "" ;
         initialize();
         executePrivate();
         aP3_CacheKey=this.AV11CacheKey;
         aP4_CacheName=this.AV10CacheName;
      }

      public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                string aP1_GAMCacheName ,
                                string aP2_GAMCacheAdditionalName ,
                                ref string aP3_CacheKey )
      {
         execute(aP0_CacheRepository, aP1_GAMCacheName, aP2_GAMCacheAdditionalName, ref aP3_CacheKey, out aP4_CacheName);
         return AV10CacheName ;
      }

      void executePrivate( )
      {
         // Takes only the first path segment, so "/myapp/sub/page" yields "myapp"; with a GAM
         // name of "com.genexus.gam.general" the result is "myapp-com.genexus.gam.general".
         AV10CacheName = StringUtil.Trim( AV9HttpRequest.ScriptPath);
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV10CacheName)) )
         {
            // Without a request path, falls back to the last folder name of the process's
            // working directory, which is at most 100 characters after the final separator.
            AV10CacheName = Directory.GetCurrentDirectory();
            AV13pos = (short)(StringUtil.StringSearchRev( AV10CacheName, Path.DirectorySeparatorChar.ToString(), -1));
            if ( AV13pos > 0 )
            {
               AV10CacheName = StringUtil.Substring( AV10CacheName, AV13pos+1, 100);
            }
         }
         else
         {
            // A leading slash or backslash is dropped first, otherwise the first separator
            // found would be at position 1 and the segment would come out empty.
            if ( ( StringUtil.StrCmp(StringUtil.Substring( AV10CacheName, 1, 1), "/") == 0 ) || ( StringUtil.StrCmp(StringUtil.Substring( AV10CacheName, 1, 1), "\\") == 0 ) )
            {
               AV10CacheName = StringUtil.Substring( AV10CacheName, 2, 100);
            }
            AV12EndDirVir = (short)(StringUtil.StringSearch( AV10CacheName, "/", 1));
            if ( AV12EndDirVir > 0 )
            {
               AV10CacheName = StringUtil.Substring( AV10CacheName, 1, AV12EndDirVir-1);
            }
            else
            {
               AV12EndDirVir = (short)(StringUtil.StringSearch( AV10CacheName, "\\", 1));
               if ( AV12EndDirVir > 0 )
               {
                  AV10CacheName = StringUtil.Substring( AV10CacheName, 1, AV12EndDirVir-1);
               }
            }
         }
         // The dash is always added, even when the prefix is empty.
         AV10CacheName = StringUtil.Trim( AV10CacheName) + "-" + StringUtil.Trim( AV8GAMCacheName);
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15GAMCacheAdditionalName)) )
         {
            AV10CacheName = AV10CacheName + "-" + StringUtil.Trim( AV15GAMCacheAdditionalName);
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
         AV9HttpRequest = new GxHttpRequest( context);
      }

      private short AV13pos ;
      private short AV12EndDirVir ;
      private string AV8GAMCacheName ;
      private string AV15GAMCacheAdditionalName ;
      private string AV11CacheKey ;
      private string AV10CacheName ;
      private string aP4_CacheName ;
      private GxHttpRequest AV9HttpRequest ;
      private SdtCacheRepository AV14CacheRepository ;
   }

}
