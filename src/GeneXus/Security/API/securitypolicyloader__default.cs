using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Data-store helper of securitypolicyloader: a security policy (gam.[SecurityPolicy]) and its
   /// names by language (gam.[SecurityPolicyLng]). Cursor i is def[i].
   /// </summary>
   public class securitypolicyloader__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
           new ForEachCursor(def[0])
          ,new ForEachCursor(def[1])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00082;
            prmP00082 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0)
            };
            Object[] prmP00083;
            prmP00083 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0)
            };
            def= new CursorDef[] {
                 new CursorDef("P00082", "SELECT TOP 1 [RepId], [SecPolId], [SecPolActSesPerUser], [SecPolSesTimeOut], [SecPolOauthTokenExpire], [SecPolOauthTokenMaxRenew], [SecPolOauthGrantExpire], [SecPolPerChgPwd], [SecPolMinLenPwd], [SecPolAmoCharNumericPwd], [SecPolAmoCharUpperCasePwd], [SecPolAmoCharSpecialPwd], [SecPolAmoHisPwd], [SecPolFrecMinChangePwd], [SecPolName], [SecPolDsc] FROM gam.[SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = @RepId and [SecPolId] = @SecPolId ORDER BY [RepId], [SecPolId] ",false, GxErrorMask.GX_NOMASK, false, this,prmP00082,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("P00083", "SELECT [RepId], [SecPolId], [SecPolLngId], [SecPolNameLng], [SecPolDscLng] FROM gam.[SecurityPolicyLng] WITH (NOLOCK) WHERE [RepId] = @RepId and [SecPolId] = @SecPolId ORDER BY [RepId], [SecPolId], [SecPolLngId] ",false, GxErrorMask.GX_NOMASK, false, this,prmP00083,100, GxCacheFrequency.OFF ,true,false )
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
                  ((short[]) buf[2])[0] = rslt.getShort(3);
                  ((short[]) buf[3])[0] = rslt.getShort(4);
                  ((int[]) buf[4])[0] = rslt.getInt(5);
                  ((short[]) buf[5])[0] = rslt.getShort(6);
                  ((int[]) buf[6])[0] = rslt.getInt(7);
                  ((short[]) buf[7])[0] = rslt.getShort(8);
                  ((short[]) buf[8])[0] = rslt.getShort(9);
                  ((short[]) buf[9])[0] = rslt.getShort(10);
                  ((short[]) buf[10])[0] = rslt.getShort(11);
                  ((short[]) buf[11])[0] = rslt.getShort(12);
                  ((short[]) buf[12])[0] = rslt.getShort(13);
                  ((short[]) buf[13])[0] = rslt.getShort(14);
                  ((string[]) buf[14])[0] = rslt.getVarchar(15);
                  ((bool[]) buf[15])[0] = rslt.wasNull(15);
                  ((string[]) buf[16])[0] = rslt.getVarchar(16);
                  ((bool[]) buf[17])[0] = rslt.wasNull(16);
                  return;
               case 1 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[5])[0] = rslt.wasNull(5);
                  return;
         }
      }

   }

}
