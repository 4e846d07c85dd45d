/*
 * Sets the main role of one user in the repository identified by the cache repository's Id, using
 * one UPDATE of UserRepository matched by user GUID and repository id. When no row is updated, the
 * returned error collection gets one ErrorSDT with code 132 and the message that
 * gxdomaingamerrormessages gives for that code; otherwise it comes back empty. The update cursor
 * is defined in the __default helper and run by executePrivate. After it runs, the UserRepository
 * table is flagged as updated in the smart cache.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   public class gamsetusermainrole : GXProcedure
   {
      public override void initialize( )
      {
         AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV11Error = new SdtErrorSDT(context);
         // The buffer list is empty because the only cursor is an UPDATE that returns no columns.
         pr_default = new DataStoreProvider(context, new gamsetusermainrole__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
         /* GeneXus formulas. */
      }

      /// <summary>
      /// Standalone use: owns a new context, and IsMain true makes cleanup close its connections.
      /// </summary>
      public gamsetusermainrole( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested use: shares the caller's context, so the update runs on the caller's connections,
      /// which cleanup leaves open.
      /// </summary>
      public gamsetusermainrole( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// Synchronous entry point; an empty error collection on return means the role was written.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID ,
                           long aP2_MainRoleId ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV10UserGUID = aP1_UserGUID;
         this.AV9MainRoleId = aP2_MainRoleId;
         // A new error list for each run, so errors from an earlier call on the same instance are
         // not returned again.
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP3_Errors=this.AV12Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       string aP1_UserGUID ,
                                                       long aP2_MainRoleId )
      {
         execute(aP0_CacheRepository, aP1_UserGUID, aP2_MainRoleId, out aP3_Errors);
         return AV12Errors ;
      }

      /// <summary>
      /// Runs the update on a new instance through Submit, with its own copies of the inputs and a
      /// context seeded from this one.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_UserGUID ,
                                 long aP2_MainRoleId ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         gamsetusermainrole objgamsetusermainrole;
         objgamsetusermainrole = new gamsetusermainrole();
         objgamsetusermainrole.AV8CacheRepository = aP0_CacheRepository;
         objgamsetusermainrole.AV10UserGUID = aP1_UserGUID;
         objgamsetusermainrole.AV9MainRoleId = aP2_MainRoleId;
         objgamsetusermainrole.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamsetusermainrole.context.SetSubmitInitialConfig(context);
         objgamsetusermainrole.initialize();
         Submit( executePrivateCatch,objgamsetusermainrole);
         aP3_Errors=this.AV12Errors;
      }

      /// <summary>
      /// Callback given to Submit: an exception is logged to the event log and then rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamsetusermainrole)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      /// <summary>
      /// AV13GXLvl1 works as a flag: it starts at 0 and becomes 1 only when the UPDATE reports a
      /// matched row.
      /// </summary>
      void executePrivate( )
      {
         AV13GXLvl1 = 0;
         /* Optimized UPDATE. */
         /* Using cursor P00AH2 */
         n503UserRepMainRoleId = false;
         // Values follow the ParDef order: the null flag and value for @UserRepMainRoleId, then
         // the GUID, then the repository Id; with the flag false the role id is sent as a value,
         // so a role id of 0 is stored as 0, not NULL.
         pr_default.execute(0, new Object[] {n503UserRepMainRoleId, AV9MainRoleId, AV10UserGUID, AV8CacheRepository.gxTpr_Id});
         // A status of 101 is taken as no matching row, for example a GUID that exists only under
         // a different repository id; any other status counts as updated.
         if ( pr_default.getStatus(0) != 101 )
         {
            AV13GXLvl1 = 1;
         }
         pr_default.close(0);
         // Runs whether or not a row matched.
         pr_default.SmartCacheProvider.SetUpdated("UserRepository");
         /* End optimized UPDATE. */
         if ( AV13GXLvl1 == 0 )
         {
            // Code 132 is looked up through gxdomaingamerrormessages so the message text matches
            // that code.
            AV11Error = new SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 132;
            AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
            AV12Errors.Add(AV11Error, 0);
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

      private short AV13GXLvl1 ;
      private long AV9MainRoleId ;
      private long A503UserRepMainRoleId ;
      private string AV10UserGUID ;
      private bool n503UserRepMainRoleId ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
      private IDataStoreProvider pr_default ;
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtErrorSDT AV11Error ;
   }

   public class gamsetusermainrole__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
         };
      }

      /// <summary>
      /// Built once on the first getCursors call and shared by every helper instance, since the
      /// field is static.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
          Object[] prmP00AH2 ;
          prmP00AH2 = new Object[] {
          new ParDef("@UserRepMainRoleId",GXType.Int64,12,0){Nullable=true} ,
          new ParDef("@AV10UserGUID",GXType.VarChar,40,0) ,
          new ParDef("@AV8CacheRepository__Id",GXType.Numeric,9,0)
          };
          // The WHERE clause needs both GUID and repository id to match, so the same user is
          // changed in one repository only.
          def= new CursorDef[] {
              new CursorDef("P00AH2", "UPDATE gam.[UserRepository] SET [UserRepMainRoleId]=@UserRepMainRoleId  WHERE [UserGUID] = @AV10UserGUID and [RepId] = @AV8CacheRepository__Id", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00AH2)
          }
          ;
       }
     }

      /// <summary>
      /// Left empty because the UPDATE cursor returns no result columns.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }
}
