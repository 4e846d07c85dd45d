using System;

namespace GeneXus.Security.API
{
   /// <summary>
   /// Data helper for gamuservalidrequireddata: the user's data fields, read by GUID.
   /// </summary>
   public class gamuservalidrequireddata__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP00HR2;
            prmP00HR2 = new Object[] {
            new ParDef("@AV14UserGUID",GXType.Char,40,0)
            };
            def = new CursorDef[] {
               new CursorDef("P00HR2", "SELECT [UserGUID], [UserAutTypeName], [UserEMail], [UserFirstName], [UserLastName], [UserBirthday], [UserGender], [UserPhone], [UserAddress], [UserCity], [UserState], [UserPostCode], [CountryId], [UserLngId], [UserTimeZone], [UserURLImage] FROM gam.[User] WITH (NOLOCK) WHERE [UserGUID] = @AV14UserGUID ORDER BY [UserGUID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00HR2,1, GxCacheFrequency.OFF ,false,true )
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
               ((string[]) buf[1])[0] = rslt.getVarchar(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((bool[]) buf[4])[0] = rslt.wasNull(4);
               ((string[]) buf[5])[0] = rslt.getVarchar(5);
               ((bool[]) buf[6])[0] = rslt.wasNull(5);
               ((DateTime[]) buf[7])[0] = rslt.getGXDate(6);
               ((bool[]) buf[8])[0] = rslt.wasNull(6);
               ((string[]) buf[9])[0] = rslt.getVarchar(7);
               ((string[]) buf[10])[0] = rslt.getVarchar(8);
               ((bool[]) buf[11])[0] = rslt.wasNull(8);
               ((string[]) buf[12])[0] = rslt.getVarchar(9);
               ((bool[]) buf[13])[0] = rslt.wasNull(9);
               ((string[]) buf[14])[0] = rslt.getVarchar(10);
               ((bool[]) buf[15])[0] = rslt.wasNull(10);
               ((string[]) buf[16])[0] = rslt.getVarchar(11);
               ((bool[]) buf[17])[0] = rslt.wasNull(11);
               ((string[]) buf[18])[0] = rslt.getVarchar(12);
               ((bool[]) buf[19])[0] = rslt.wasNull(12);
               ((string[]) buf[20])[0] = rslt.getVarchar(13);
               ((bool[]) buf[21])[0] = rslt.wasNull(13);
               ((string[]) buf[22])[0] = rslt.getVarchar(14);
               ((bool[]) buf[23])[0] = rslt.wasNull(14);
               ((string[]) buf[24])[0] = rslt.getVarchar(15);
               ((bool[]) buf[25])[0] = rslt.wasNull(15);
               ((string[]) buf[26])[0] = rslt.getVarchar(16);
               ((bool[]) buf[27])[0] = rslt.wasNull(16);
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
