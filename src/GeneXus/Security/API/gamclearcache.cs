using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Removes the cached GAM data for one repository. The cache sections and keys are the ones
   /// gamclearcacheinternal removes through gamremovecache, so they match how the entries were
   /// written.
   /// </summary>
   public class gamclearcache : GXProcedure
   {
      public gamclearcache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         new gamclearcacheinternal(context ).execute(  AV8CacheRepository) ;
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
      }

      private SdtCacheRepository AV8CacheRepository ;
   }

}
