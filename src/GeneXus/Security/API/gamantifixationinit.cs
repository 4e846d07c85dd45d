using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Guards a login against session fixation: the web session held before the login is renewed,
   /// so nothing planted in it carries over into the signed-in session (gamdeletewebsessionandcookie
   /// in login mode keeps only the anonymous session and GAM's pending connection and error values,
   /// and keeps the shared sign-in cookie). A login coming back from a GAM remote server keeps its
   /// web session, which holds that login's state; the flag applies to this login only and is
   /// cleared.
   /// </summary>
   public class gamantifixationinit : GXProcedure
   {
      public gamantifixationinit( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref bool aP1_isLoginFromGAMRemote )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9isLoginFromGAMRemote = aP1_isLoginFromGAMRemote;
         initialize();
         executePrivate();
         aP1_isLoginFromGAMRemote=this.AV9isLoginFromGAMRemote;
      }

      public bool executeUdp( SdtCacheRepository aP0_CacheRepository )
      {
         execute(aP0_CacheRepository, ref aP1_isLoginFromGAMRemote);
         return AV9isLoginFromGAMRemote ;
      }

      void executePrivate( )
      {
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMAntiFixationInit - &isLoginFromGAMRemote:"+StringUtil.BoolToStr( AV9isLoginFromGAMRemote));
         }
         if ( ! AV9isLoginFromGAMRemote )
         {
            new gamdeletewebsessionandcookie(context ).execute(  AV8CacheRepository,  true) ;
         }
         AV9isLoginFromGAMRemote = false;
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

      private bool AV9isLoginFromGAMRemote ;
      private bool aP1_isLoginFromGAMRemote ;
      private SdtCacheRepository AV8CacheRepository ;
   }

}
