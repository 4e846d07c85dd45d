using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API {
   /// <summary>
   /// Checks that the repository allows OAuth access when the session type is 3 (a device session,
   /// authenticated with an OAuth token); other session types always pass. A refusal is error 100.
   /// </summary>
   public class gamvalidrepositoryoauthprotocolenable : GXProcedure
   {
      public gamvalidrepositoryoauthprotocolenable( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           short aP1_SessionType ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9SessionType = aP1_SessionType;
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP2_Errors=this.AV10Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       short aP1_SessionType )
      {
         execute(aP0_CacheRepository, aP1_SessionType, out aP2_Errors);
         return AV10Errors ;
      }

      void executePrivate( )
      {
         if ( ( AV9SessionType == 3 ) && ! AV8CacheRepository.gxTpr_Allowoauthaccess )
         {
            AV11Error = new SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 100;
            AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
            AV10Errors.Add(AV11Error, 0);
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
         AV11Error = new SdtErrorSDT(context);
      }

      private short AV9SessionType ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtErrorSDT AV11Error ;
   }

}
