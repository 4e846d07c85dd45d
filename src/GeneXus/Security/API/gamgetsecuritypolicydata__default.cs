using System;

namespace GeneXus.Security.API
{
   /// <summary>
   /// Data helper for gamgetsecuritypolicydata: the policy row, its properties and its
   /// descriptions per language.
   /// </summary>
   public class gamgetsecuritypolicydata__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP00R72;
            Object[] prmP00R73;
            Object[] prmP00R74;
            prmP00R72 = new Object[] {
            new ParDef("@AV8CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV9SecPolId",GXType.Int32,9,0)
            };
            prmP00R73 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0)
            };
            prmP00R74 = new Object[] {
            new ParDef("@AV8CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV9SecPolId",GXType.Int32,9,0)
            };
            def = new CursorDef[] {
               new CursorDef("P00R72", "SELECT [SecPolId], [RepId], [SecPolGUID], [SecPolName], [SecPolActSesPerUser], [SecPolSesTimeOut], [SecPolOauthTokenExpire], [SecPolOauthTokenMaxRenew], [SecPolPerChgPwd], [SecPolFrecMinChangePwd], [SecPolMinLenPwd], [SecPolAmoCharNumericPwd], [SecPolAmoCharUpperCasePwd], [SecPolAmoCharSpecialPwd], [SecPolAmoHisPwd], [SecPolCreDate], [SecPolCreUser], [SecPolUpdDate], [SecPolUpdUser] FROM gam.[SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = @AV8CacheRepository__Id and [SecPolId] = @AV9SecPolId ORDER BY [RepId], [SecPolId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00R72,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00R73", "SELECT [RepId], [SecPolId], [SecPolPropToken], [SecPolPropId], [SecPolPropValue] FROM gam.[SecurityPolicyProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [SecPolId] = @SecPolId ORDER BY [RepId], [SecPolId], [SecPolPropId], [SecPolPropToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00R73,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00R74", "SELECT [SecPolId], [RepId], [SecPolLngId], [SecPolNameLng], [SecPolDscLng] FROM gam.[SecurityPolicyLng] WITH (NOLOCK) WHERE [RepId] = @AV8CacheRepository__Id and [SecPolId] = @AV9SecPolId ORDER BY [RepId], [SecPolId], [SecPolLngId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00R74,100, GxCacheFrequency.OFF ,false,false )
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
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((bool[]) buf[4])[0] = rslt.wasNull(4);
               ((short[]) buf[5])[0] = rslt.getShort(5);
               ((int[]) buf[6])[0] = rslt.getInt(6);
               ((int[]) buf[7])[0] = rslt.getInt(7);
               ((short[]) buf[8])[0] = rslt.getShort(8);
               ((short[]) buf[9])[0] = rslt.getShort(9);
               ((int[]) buf[10])[0] = rslt.getInt(10);
               ((short[]) buf[11])[0] = rslt.getShort(11);
               ((short[]) buf[12])[0] = rslt.getShort(12);
               ((short[]) buf[13])[0] = rslt.getShort(13);
               ((short[]) buf[14])[0] = rslt.getShort(14);
               ((short[]) buf[15])[0] = rslt.getShort(15);
               ((DateTime[]) buf[16])[0] = rslt.getGXDateTime(16);
               ((bool[]) buf[17])[0] = rslt.wasNull(16);
               ((string[]) buf[18])[0] = rslt.getVarchar(17);
               ((bool[]) buf[19])[0] = rslt.wasNull(17);
               ((DateTime[]) buf[20])[0] = rslt.getGXDateTime(18);
               ((bool[]) buf[21])[0] = rslt.wasNull(18);
               ((string[]) buf[22])[0] = rslt.getVarchar(19);
               ((bool[]) buf[23])[0] = rslt.wasNull(19);
               return;
            case 1 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               return;
            case 2 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((bool[]) buf[5])[0] = rslt.wasNull(5);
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
