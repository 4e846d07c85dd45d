using System;

namespace GeneXus.Security.API
{
   /// <summary>
   /// Data helper for gamreturndefaultrepositoryroles: reads the repository's default role.
   /// </summary>
   public class gamreturndefaultrepositoryroles__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
           new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP002E2;
            prmP002E2 = new Object[] {
            new ParDef("@AV9RepId",GXType.Int32,9,0) ,
            new ParDef("@AV12RepDeflRoleId",GXType.Int64,12,0)
            };
            def = new CursorDef[] {
               new CursorDef("P002E2", "SELECT [RoleId], [RepId], [RoleGUID], [RoleExtId], [RoleName], [RoleSecPolId], [RoleCreDate], [RoleCreUser], [RoleUpdDate], [RoleUpdUser] FROM gam.[Role] WITH (NOLOCK) WHERE [RepId] = @AV9RepId and [RoleId] = @AV12RepDeflRoleId ORDER BY [RepId], [RoleId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002E2,1, GxCacheFrequency.OFF ,false,true )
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
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((bool[]) buf[4])[0] = rslt.wasNull(4);
               ((string[]) buf[5])[0] = rslt.getVarchar(5);
               ((bool[]) buf[6])[0] = rslt.wasNull(5);
               ((int[]) buf[7])[0] = rslt.getInt(6);
               ((bool[]) buf[8])[0] = rslt.wasNull(6);
               ((DateTime[]) buf[9])[0] = rslt.getGXDateTime(7);
               ((bool[]) buf[10])[0] = rslt.wasNull(7);
               ((string[]) buf[11])[0] = rslt.getVarchar(8);
               ((bool[]) buf[12])[0] = rslt.wasNull(8);
               ((DateTime[]) buf[13])[0] = rslt.getGXDateTime(9);
               ((bool[]) buf[14])[0] = rslt.wasNull(9);
               ((string[]) buf[15])[0] = rslt.getVarchar(10);
               ((bool[]) buf[16])[0] = rslt.wasNull(10);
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
