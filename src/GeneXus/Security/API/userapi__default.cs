/*
 * Defines one cursor that reads a single user's row from the gam UserRepository table by user GUID
 * and repository id. getCursors builds the definition once, into a static array shared by all
 * instances, and wraps it in a ForEachCursor. The data layer then calls setParameters to bind the
 * two lookup values and getResults to unpack each row into the caller's typed buffers, using the
 * cursor index 0 that matches that definition.
 */
using System;
using System.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Db;
namespace GeneXus.Security.API {
   public class userapi__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Static, so the definitions are built once and then shared by every instance of this
      /// helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // Built only on the first call; later calls reuse the same array without rebuilding it.
         if ( def == null )
         {
            Object[] prmP002B2;
            prmP002B2 = new Object[] {
            new Object[] {"@AV13UserBC__Userguid",SqlDbType.NChar,40,0} ,
            new Object[] {"@AV14CacheRepository__Id",SqlDbType.Int,9,0}
            };
            // The two placeholders must match prmP002B2 in name and order: the GUID as a
            // 40-character NChar and the repository id as an Int. WITH (NOLOCK) makes SQL Server
            // read without taking shared locks.
            def= new CursorDef[] {
                new CursorDef("P002B2", "SELECT [UserGUID], [RepId], [UserRepSecPolId], [UserRepMainRoleId] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [UserGUID] = @AV13UserBC__Userguid and [RepId] = @AV14CacheRepository__Id ORDER BY [UserGUID], [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002B2, 1,GxCacheFrequency.OFF ,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Buffer layout: slot 0 is the GUID (up to 40 characters) and slot 1 is RepId.
               // Slots 2 and 3 hold the security policy id and its null flag, and slots 4 and 5
               // hold the main role id (read as long) and its null flag; result columns are
               // 1-based.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((long[]) buf[4])[0] = rslt.getLong(4);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // Parameter positions are 1-based and follow the placeholder order in the SQL.
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (int)parms[1]);
                  return;
         }
      }

      public String getDataStoreName( )
      {
         return "GAM";
      }

   }

}
