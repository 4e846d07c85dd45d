using System;

namespace GeneXus.Security.API
{
   /// <summary>
   /// Data helper for gamgetsecuritypolicy: the user's link to the repository, then the security
   /// policy of the user's main role or of the repository default role.
   /// </summary>
   public class gamgetsecuritypolicy__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
           new ForEachCursor(def[0]),
           new ForEachCursor(def[1]),
           new ForEachCursor(def[2])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP000O2;
            Object[] prmP000O3;
            Object[] prmP000O4;
            prmP000O2 = new Object[] {
            new ParDef("@AV8UserGUID",GXType.Char,40,0) ,
            new ParDef("@AV10CacheRepository__Id",GXType.Int32,9,0)
            };
            prmP000O3 = new Object[] {
            new ParDef("@AV10CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV17UserRoleId",GXType.Int64,12,0)
            };
            prmP000O4 = new Object[] {
            new ParDef("@AV10CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV10Cach_1Defaultroleid",GXType.Int64,12,0)
            };
            def = new CursorDef[] {
               new CursorDef("P000O2", "SELECT T1.[RepId], T1.[UserGUID], T2.[UserIsDevice], T1.[UserRepSecPolId], T1.[UserRepMainRoleId] FROM (gam.[UserRepository] T1 WITH (NOLOCK) INNER JOIN gam.[User] T2 WITH (NOLOCK) ON T2.[UserGUID] = T1.[UserGUID]) WHERE T1.[UserGUID] = @AV8UserGUID and T1.[RepId] = @AV10CacheRepository__Id ORDER BY T1.[UserGUID], T1.[RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000O2,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P000O3", "SELECT [RoleId], [RepId], [RoleSecPolId] FROM gam.[Role] WITH (NOLOCK) WHERE [RepId] = @AV10CacheRepository__Id and [RoleId] = @AV17UserRoleId ORDER BY [RepId], [RoleId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000O3,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P000O4", "SELECT [RoleId], [RepId], [RoleSecPolId] FROM gam.[Role] WITH (NOLOCK) WHERE [RepId] = @AV10CacheRepository__Id and [RoleId] = @AV10Cach_1Defaultroleid ORDER BY [RepId], [RoleId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000O4,1, GxCacheFrequency.OFF ,false,true )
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
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((string[]) buf[1])[0] = rslt.getVarchar(2);
               ((bool[]) buf[2])[0] = rslt.getBool(3);
               ((int[]) buf[3])[0] = rslt.getInt(4);
               ((bool[]) buf[4])[0] = rslt.wasNull(4);
               ((long[]) buf[5])[0] = rslt.getLong(5);
               ((bool[]) buf[6])[0] = rslt.wasNull(5);
               return;
            case 1 :
            case 2 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((int[]) buf[2])[0] = rslt.getInt(3);
               ((bool[]) buf[3])[0] = rslt.wasNull(3);
               return;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         setParameters(cursor, stmt, parms);
      }

   }

}
