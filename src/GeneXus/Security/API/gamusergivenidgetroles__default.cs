using System;

namespace GeneXus.Security.API
{
   /// <summary>
   /// Data helper for gamusergivenidgetroles: the user's main role id, then the main role and the
   /// user's other roles in the repository.
   /// </summary>
   public class gamusergivenidgetroles__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP00172;
            Object[] prmP00173;
            Object[] prmP00174;
            prmP00172 = new Object[] {
            new ParDef("@AV15UserGUID",GXType.Char,40,0) ,
            new ParDef("@AV9CacheRepository__Id",GXType.Int32,9,0)
            };
            prmP00173 = new Object[] {
            new ParDef("@AV15UserGUID",GXType.Char,40,0) ,
            new ParDef("@AV9CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV22UserRepMainRoleId",GXType.Int64,12,0)
            };
            prmP00174 = new Object[] {
            new ParDef("@AV15UserGUID",GXType.Char,40,0) ,
            new ParDef("@AV9CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV22UserRepMainRoleId",GXType.Int64,12,0)
            };
            def = new CursorDef[] {
               new CursorDef("P00172", "SELECT TOP 1 [UserGUID], [RepId], [UserRepMainRoleId] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [UserGUID] = @AV15UserGUID and [RepId] = @AV9CacheRepository__Id ORDER BY [UserGUID], [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00172,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00173", "SELECT T1.[UserMemRoleRoleId], T1.[RepId], T1.[UserGUID], T2.[RoleGUID] AS UserMemRoleRoleGUID, T2.[RoleExtId] AS UserMemRoleRoleExtId, T2.[RoleName] AS UserMemRoleRoleName, T2.[RoleDsc] AS UserMemRoleRoleDsc, T2.[RoleSecPolId] AS UserMemRoleRoleSecPolId, T1.[UserMemRoleCreDate], T1.[UserMemRoleCreUser], T1.[UserMemRoleUpdDate], T1.[UserMemRoleUpdUser] FROM (gam.[UserMemRole] T1 WITH (NOLOCK) INNER JOIN gam.[Role] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId] AND T2.[RoleId] = T1.[UserMemRoleRoleId]) WHERE T1.[UserGUID] = @AV15UserGUID and T1.[RepId] = @AV9CacheRepository__Id and T1.[UserMemRoleRoleId] = @AV22UserRepMainRoleId ORDER BY T1.[UserGUID], T1.[RepId], T1.[UserMemRoleRoleId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00173,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00174", "SELECT T1.[UserMemRoleRoleId], T1.[RepId], T1.[UserGUID], T2.[RoleGUID] AS UserMemRoleRoleGUID, T2.[RoleExtId] AS UserMemRoleRoleExtId, T2.[RoleName] AS UserMemRoleRoleName, T2.[RoleDsc] AS UserMemRoleRoleDsc, T2.[RoleSecPolId] AS UserMemRoleRoleSecPolId, T1.[UserMemRoleCreDate], T1.[UserMemRoleCreUser], T1.[UserMemRoleUpdDate], T1.[UserMemRoleUpdUser] FROM (gam.[UserMemRole] T1 WITH (NOLOCK) INNER JOIN gam.[Role] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId] AND T2.[RoleId] = T1.[UserMemRoleRoleId]) WHERE T1.[UserGUID] = @AV15UserGUID and T1.[RepId] = @AV9CacheRepository__Id and T1.[UserMemRoleRoleId] <> @AV22UserRepMainRoleId ORDER BY T1.[UserGUID], T1.[RepId], T1.[UserMemRoleRoleId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00174,100, GxCacheFrequency.OFF ,false,false )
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
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((long[]) buf[2])[0] = rslt.getLong(3);
               ((bool[]) buf[3])[0] = rslt.wasNull(3);
               return;
            case 1 :
            case 2 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((bool[]) buf[5])[0] = rslt.wasNull(5);
               ((string[]) buf[6])[0] = rslt.getVarchar(6);
               ((bool[]) buf[7])[0] = rslt.wasNull(6);
               ((string[]) buf[8])[0] = rslt.getVarchar(7);
               ((bool[]) buf[9])[0] = rslt.wasNull(7);
               ((int[]) buf[10])[0] = rslt.getInt(8);
               ((bool[]) buf[11])[0] = rslt.wasNull(8);
               ((DateTime[]) buf[12])[0] = rslt.getGXDateTime(9);
               ((bool[]) buf[13])[0] = rslt.wasNull(9);
               ((string[]) buf[14])[0] = rslt.getVarchar(10);
               ((bool[]) buf[15])[0] = rslt.wasNull(10);
               ((DateTime[]) buf[16])[0] = rslt.getGXDateTime(11);
               ((bool[]) buf[17])[0] = rslt.wasNull(11);
               ((string[]) buf[18])[0] = rslt.getVarchar(12);
               ((bool[]) buf[19])[0] = rslt.wasNull(12);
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
