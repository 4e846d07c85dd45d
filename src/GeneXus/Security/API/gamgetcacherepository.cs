using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Returns the repository with the given GUID from the repository cache; on a cache miss (or an
   /// expired entry) it is loaded from the database and stored in the cache again.
   /// </summary>
   public class gamgetcacherepository : GXProcedure
   {
      public gamgetcacherepository( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_RepositoryGUID ,
                           out SdtCacheRepository aP1_CacheRepository ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8RepositoryGUID = aP0_RepositoryGUID;
         this.AV9CacheRepository = new SdtCacheRepository(context) ;
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP1_CacheRepository=this.AV9CacheRepository;
         aP2_Errors=this.AV10Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_RepositoryGUID ,
                                                       out SdtCacheRepository aP1_CacheRepository )
      {
         execute(aP0_RepositoryGUID, out aP1_CacheRepository, out aP2_Errors);
         return AV10Errors ;
      }

      void executePrivate( )
      {
         AV9CacheRepository = new SdtCacheRepository(context);
         AV9CacheRepository.gxTpr_Guid = StringUtil.Trim( AV8RepositoryGUID);
         new gamapirepositorycache(context ).execute( "GET", ref  AV9CacheRepository, out  AV10Errors) ;
         // Any error from the cache (a miss, an entry with Id 0 or an expired one) loads the
         // repository from the database, which also stores it in the cache again.
         if ( AV10Errors.Count > 0 )
         {
            new gamloadrepositorycache(context ).execute(  StringUtil.Trim( AV8RepositoryGUID),  true, out  AV9CacheRepository, out  AV10Errors) ;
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
      }

      private string AV8RepositoryGUID ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
      private SdtCacheRepository AV9CacheRepository ;
   }

}
