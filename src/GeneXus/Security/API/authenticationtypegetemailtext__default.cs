using System;

namespace GeneXus.Security.API
{
   /// <summary>
   /// Data helper for authenticationtypegetemailtext: the authentication type's properties whose
   /// token is the requested language (cursor 0 for the subject, cursor 1 for the body).
   /// </summary>
   public class authenticationtypegetemailtext__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
           new ForEachCursor(def[0]),
           new ForEachCursor(def[1])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00ST2;
            Object[] prmP00ST3;
            prmP00ST2 = new Object[] {
            new ParDef("@AV9CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV16AuthTypeName",GXType.NChar,60,0) ,
            new ParDef("@AV15Language",GXType.NChar,40,0)
            };
            prmP00ST3 = new Object[] {
            new ParDef("@AV9CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV16AuthTypeName",GXType.NChar,60,0) ,
            new ParDef("@AV15Language",GXType.NChar,40,0)
            };
            def = new CursorDef[] {
               new CursorDef("P00ST2", "SELECT [AutTypePropToken], [AutTypePropId], [AutTypeName], [RepId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @AV9CacheRepository__Id and [AutTypeName] = @AV16AuthTypeName and [AutTypePropToken] = @AV15Language ORDER BY [RepId], [AutTypeName], [AutTypePropId], [AutTypePropToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00ST2,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00ST3", "SELECT [AutTypePropToken], [AutTypePropId], [AutTypeName], [RepId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @AV9CacheRepository__Id and [AutTypeName] = @AV16AuthTypeName and [AutTypePropToken] = @AV15Language ORDER BY [RepId], [AutTypeName], [AutTypePropId], [AutTypePropToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00ST3,100, GxCacheFrequency.OFF ,false,false )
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
            case 1 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((string[]) buf[1])[0] = rslt.getVarchar(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((int[]) buf[3])[0] = rslt.getInt(4);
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
