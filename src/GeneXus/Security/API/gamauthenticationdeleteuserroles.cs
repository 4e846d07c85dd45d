using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Removes every role the user has in the repository, with the role properties, and returns how
   /// many roles were removed. The caller commits.
   /// </summary>
   public class gamauthenticationdeleteuserroles : GXProcedure
   {
      public gamauthenticationdeleteuserroles( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID ,
                           out short aP2_CountDeletedRoles )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9UserGUID = aP1_UserGUID;
         this.AV10CountDeletedRoles = 0 ;
         initialize();
         executePrivate();
         aP2_CountDeletedRoles=this.AV10CountDeletedRoles;
      }

      public short executeUdp( SdtCacheRepository aP0_CacheRepository ,
                               string aP1_UserGUID )
      {
         execute(aP0_CacheRepository, aP1_UserGUID, out aP2_CountDeletedRoles);
         return AV10CountDeletedRoles ;
      }

      void executePrivate( )
      {
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMAuthenticationDeleteUserRoles ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV8CacheRepository.gxTpr_Id), 9, 0)));
            context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.Trim( AV9UserGUID));
         }
         AV10CountDeletedRoles = 0;
         /* Using cursor P00ZR2 */
         pr_default.execute(0, new Object[] {AV9UserGUID, AV8CacheRepository.gxTpr_Id});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A286UserGUID = P00ZR2_A286UserGUID[0];
            A1RepId = P00ZR2_A1RepId[0];
            A78UserMemRoleRoleId = P00ZR2_A78UserMemRoleRoleId[0];
            /* Using cursor P00ZR3 */
            pr_default.execute(1, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
            pr_default.close(1);
            pr_default.SmartCacheProvider.SetUpdated("UserMemRoleProp");
            /* Using cursor P00ZR4 */
            pr_default.execute(2, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
            pr_default.close(2);
            pr_default.SmartCacheProvider.SetUpdated("UserMemRole");
            AV10CountDeletedRoles = (short)(AV10CountDeletedRoles+1);
            pr_default.readNext(0);
         }
         pr_default.close(0);
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&CountDeletedRoles:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV10CountDeletedRoles), 4, 0)));
            context.StatusMessage( "GAMTrace-==++-GAMAuthenticationDeleteUserRoles ====== END !!!");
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
         P00ZR2_A286UserGUID = new string[] {""} ;
         P00ZR2_A1RepId = new int[1] ;
         P00ZR2_A78UserMemRoleRoleId = new long[1] ;
         A286UserGUID = "";
         pr_default = new DataStoreProvider(context, new gamauthenticationdeleteuserroles__default(),
            new Object[][] {
                new Object[] {
               P00ZR2_A286UserGUID, P00ZR2_A1RepId, P00ZR2_A78UserMemRoleRoleId
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      private short AV10CountDeletedRoles ;
      private short aP2_CountDeletedRoles ;
      private int A1RepId ;
      private long A78UserMemRoleRoleId ;
      private string AV9UserGUID ;
      private string A286UserGUID ;
      private IGxDataStore dsGAM ;
      private IDataStoreProvider pr_default ;
      private string[] P00ZR2_A286UserGUID ;
      private int[] P00ZR2_A1RepId ;
      private long[] P00ZR2_A78UserMemRoleRoleId ;
      private SdtCacheRepository AV8CacheRepository ;
   }

   public class gamauthenticationdeleteuserroles__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[2])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00ZR2;
            prmP00ZR2 = new Object[] {
            new ParDef("@AV9UserGUID",GXType.NChar,40,0) ,
            new ParDef("@AV8CacheRepository__Id",GXType.Int32,9,0)
            };
            Object[] prmP00ZR3;
            prmP00ZR3 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0)
            };
            Object[] prmP00ZR4;
            prmP00ZR4 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00ZR2", "SELECT [UserGUID], [RepId], [UserMemRoleRoleId] FROM gam.[UserMemRole] WITH (UPDLOCK) WHERE [UserGUID] = @AV9UserGUID and [RepId] = @AV8CacheRepository__Id ORDER BY [UserGUID], [RepId], [UserMemRoleRoleId] ",true, GxErrorMask.GX_NOMASK, false, this,prmP00ZR2,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("P00ZR3", "DELETE FROM gam.[UserMemRoleProp]  WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserMemRoleRoleId] = @UserMemRoleRoleId", GxErrorMask.GX_NOMASK,prmP00ZR3)
               ,new CursorDef("P00ZR4", "DELETE FROM gam.[UserMemRole]  WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserMemRoleRoleId] = @UserMemRoleRoleId", GxErrorMask.GX_NOMASK,prmP00ZR4)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  return;
         }
      }

      public override String getDataStoreName( )
      {
         return "GAM";
      }

   }

}
