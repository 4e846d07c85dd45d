using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API {
   /// <summary>
   /// Checks that the user is linked to the repository (a UserRepository row for the pair); a user
   /// without that link gets error 17.
   /// </summary>
   public class gamvaliduserrepositoryaccess : GXProcedure
   {
      public gamvaliduserrepositoryaccess( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV11UserGUID = aP1_UserGUID;
         this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP2_Errors=this.AV8Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       string aP1_UserGUID )
      {
         execute(aP0_CacheRepository, aP1_UserGUID, out aP2_Errors);
         return AV8Errors ;
      }

      void executePrivate( )
      {
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMValidUserRepositoryAccess ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV10CacheRepository.gxTpr_Id), 9, 0)));
            context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.Trim( AV11UserGUID));
         }
         AV12GXLvl1 = 0;
         /* Using cursor P00N32 */
         pr_default.execute(0, new Object[] {AV11UserGUID, AV10CacheRepository.gxTpr_Id});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1RepId = P00N32_A1RepId[0];
            A286UserGUID = P00N32_A286UserGUID[0];
            AV12GXLvl1 = 1;
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            if (true) break;
         }
         pr_default.close(0);
         if ( AV12GXLvl1 == 0 )
         {
            AV9Error = new SdtErrorSDT(context);
            AV9Error.gxTpr_Code = 17;
            AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
            AV8Errors.Add(AV9Error, 0);
         }
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Errors:"+AV8Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMValidUserRepositoryAccess ====== END !!!");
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
         AV9Error = new SdtErrorSDT(context);
         P00N32_A1RepId = new int[1] ;
         P00N32_A286UserGUID = new string[] {""} ;
         A286UserGUID = "";
         pr_default = new DataStoreProvider(context, new gamvaliduserrepositoryaccess__default(),
            new Object[][] {
                new Object[] {
               P00N32_A1RepId, P00N32_A286UserGUID
               }
            }
         );
      }

      private short AV12GXLvl1 ;
      private int A1RepId ;
      private string AV11UserGUID ;
      private string A286UserGUID ;
      private IGxDataStore dsGAM ;
      private IDataStoreProvider pr_default ;
      private int[] P00N32_A1RepId ;
      private string[] P00N32_A286UserGUID ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV8Errors ;
      private SdtCacheRepository AV10CacheRepository ;
      private SdtErrorSDT AV9Error ;
   }

}
