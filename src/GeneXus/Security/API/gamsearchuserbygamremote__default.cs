using System;

namespace GeneXus.Security.API
{
   /// <summary>
   /// Data helper for gamsearchuserbygamremote: the user by GUID, then by external id, e-mail or
   /// name within the repository's namespace and an authentication type.
   /// </summary>
   public class gamsearchuserbygamremote__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
           new ForEachCursor(def[0]),
           new ForEachCursor(def[1]),
           new ForEachCursor(def[2]),
           new ForEachCursor(def[3]),
           new ForEachCursor(def[4]),
           new ForEachCursor(def[5])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00M22;
            Object[] prmP00M23;
            Object[] prmP00M24;
            Object[] prmP00M25;
            Object[] prmP00M26;
            Object[] prmP00M27;
            prmP00M22 = new Object[] {
            new ParDef("@AV14User__Guid",GXType.Char,40,0)
            };
            prmP00M23 = new Object[] {
            new ParDef("@AV9CacheRepository__Namespace",GXType.Char,60,0) ,
            new ParDef("@AV8AuthenticationTypeName",GXType.NChar,60,0) ,
            new ParDef("@AV14User__Externalid",GXType.NVarChar,100,0)
            };
            prmP00M24 = new Object[] {
            new ParDef("@AV9CacheRepository__Namespace",GXType.Char,60,0) ,
            new ParDef("@AV13OriginalAuthenticationTypeName",GXType.NChar,60,0) ,
            new ParDef("@AV14User__Externalid",GXType.NVarChar,100,0)
            };
            prmP00M25 = new Object[] {
            new ParDef("@AV9CacheRepository__Namespace",GXType.Char,60,0) ,
            new ParDef("@AV8AuthenticationTypeName",GXType.NChar,60,0) ,
            new ParDef("@AV14User__Email",GXType.NVarChar,100,0)
            };
            prmP00M26 = new Object[] {
            new ParDef("@AV9CacheRepository__Namespace",GXType.Char,60,0) ,
            new ParDef("@AV13OriginalAuthenticationTypeName",GXType.NChar,60,0) ,
            new ParDef("@AV14User__Email",GXType.NVarChar,100,0)
            };
            prmP00M27 = new Object[] {
            new ParDef("@AV9CacheRepository__Namespace",GXType.Char,60,0) ,
            new ParDef("@AV8AuthenticationTypeName",GXType.NChar,60,0) ,
            new ParDef("@AV14User__Name",GXType.NVarChar,100,0)
            };
            def = new CursorDef[] {
               new CursorDef("P00M22", "SELECT TOP 1 [UserGUID], [UserName], [UserNameSpace], [UserAutTypeName], [UserIsDlt], [UserEnableTwoFactorAuth], [UserTOTPEnable] FROM gam.[User] WITH (NOLOCK) WHERE [UserGUID] = @AV14User__Guid ORDER BY [UserGUID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M22,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00M23", "SELECT TOP 1 [UserName], [UserIsDevice], [UserIsDlt], [UserExtId], [UserAutTypeName], [UserNameSpace], [UserGUID] FROM gam.[User] WITH (NOLOCK) WHERE ([UserNameSpace] = @AV9CacheRepository__Namespace) AND ([UserAutTypeName] = LOWER(@AV8AuthenticationTypeName)) AND ([UserExtId] = @AV14User__Externalid) AND (Not [UserIsDevice] = 1) AND (Not [UserIsDlt] = 1) ORDER BY [UserNameSpace], [UserAutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M23,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00M24", "SELECT TOP 1 [UserName], [UserIsDevice], [UserIsDlt], [UserExtId], [UserAutTypeName], [UserNameSpace], [UserGUID] FROM gam.[User] WITH (NOLOCK) WHERE ([UserNameSpace] = @AV9CacheRepository__Namespace) AND ([UserAutTypeName] = LOWER(@AV13OriginalAuthenticationTypeName)) AND ([UserExtId] = @AV14User__Externalid) AND (Not [UserIsDevice] = 1) AND (Not [UserIsDlt] = 1) ORDER BY [UserNameSpace], [UserAutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M24,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00M25", "SELECT TOP 1 [UserName], [UserIsDevice], [UserIsDlt], [UserEMail], [UserAutTypeName], [UserNameSpace], [UserGUID] FROM gam.[User] WITH (NOLOCK) WHERE ([UserNameSpace] = @AV9CacheRepository__Namespace) AND ([UserAutTypeName] = LOWER(@AV8AuthenticationTypeName)) AND ([UserEMail] = @AV14User__Email) AND (Not [UserIsDevice] = 1) AND (Not [UserIsDlt] = 1) ORDER BY [UserNameSpace], [UserAutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M25,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00M26", "SELECT TOP 1 [UserName], [UserIsDevice], [UserIsDlt], [UserEMail], [UserAutTypeName], [UserNameSpace], [UserGUID] FROM gam.[User] WITH (NOLOCK) WHERE ([UserNameSpace] = @AV9CacheRepository__Namespace) AND ([UserAutTypeName] = LOWER(@AV13OriginalAuthenticationTypeName)) AND ([UserEMail] = @AV14User__Email) AND (Not [UserIsDevice] = 1) AND (Not [UserIsDlt] = 1) ORDER BY [UserNameSpace], [UserAutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M26,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00M27", "SELECT TOP 1 [UserIsDevice], [UserIsDlt], [UserName], [UserAutTypeName], [UserNameSpace], [UserGUID] FROM gam.[User] WITH (NOLOCK) WHERE ([UserNameSpace] = @AV9CacheRepository__Namespace) AND ([UserAutTypeName] = LOWER(@AV8AuthenticationTypeName)) AND ([UserName] = @AV14User__Name) AND (Not [UserIsDevice] = 1) AND (Not [UserIsDlt] = 1) ORDER BY [UserNameSpace], [UserAutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M27,1, GxCacheFrequency.OFF ,false,true )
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
               ((bool[]) buf[4])[0] = rslt.getBool(5);
               ((bool[]) buf[5])[0] = rslt.getBool(6);
               ((bool[]) buf[6])[0] = rslt.wasNull(6);
               ((bool[]) buf[7])[0] = rslt.getBool(7);
               ((bool[]) buf[8])[0] = rslt.wasNull(7);
               return;
            case 1 :
            case 2 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((bool[]) buf[1])[0] = rslt.getBool(2);
               ((bool[]) buf[2])[0] = rslt.getBool(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((bool[]) buf[4])[0] = rslt.wasNull(4);
               ((string[]) buf[5])[0] = rslt.getVarchar(5);
               ((string[]) buf[6])[0] = rslt.getVarchar(6);
               ((string[]) buf[7])[0] = rslt.getVarchar(7);
               return;
            case 3 :
            case 4 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((bool[]) buf[1])[0] = rslt.getBool(2);
               ((bool[]) buf[2])[0] = rslt.getBool(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((string[]) buf[5])[0] = rslt.getVarchar(6);
               ((string[]) buf[6])[0] = rslt.getVarchar(7);
               return;
            case 5 :
               ((bool[]) buf[0])[0] = rslt.getBool(1);
               ((bool[]) buf[1])[0] = rslt.getBool(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((string[]) buf[5])[0] = rslt.getVarchar(6);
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
