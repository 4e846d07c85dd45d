using System;

namespace GeneXus.Security.API
{
   /// <summary>
   /// Data helper for gamloadrepositorycache: cursor n is P00CL(n+2), in the order the procedure
   /// runs them (0-1 repository and its properties, 2-16 authentication types and their
   /// settings, 17 anonymous user, 18 connections, 19-21 two-factor settings).
   /// </summary>
   public class gamloadrepositorycache__default : DataStoreHelperBase, IDataStoreHelper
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
           new ForEachCursor(def[5]),
           new ForEachCursor(def[6]),
           new ForEachCursor(def[7]),
           new ForEachCursor(def[8]),
           new ForEachCursor(def[9]),
           new ForEachCursor(def[10]),
           new ForEachCursor(def[11]),
           new ForEachCursor(def[12]),
           new ForEachCursor(def[13]),
           new ForEachCursor(def[14]),
           new ForEachCursor(def[15]),
           new ForEachCursor(def[16]),
           new ForEachCursor(def[17]),
           new ForEachCursor(def[18]),
           new ForEachCursor(def[19]),
           new ForEachCursor(def[20]),
           new ForEachCursor(def[21])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00CL2;
            Object[] prmP00CL3;
            Object[] prmP00CL4;
            Object[] prmP00CL5;
            Object[] prmP00CL6;
            Object[] prmP00CL7;
            Object[] prmP00CL8;
            Object[] prmP00CL9;
            Object[] prmP00CL10;
            Object[] prmP00CL11;
            Object[] prmP00CL12;
            Object[] prmP00CL13;
            Object[] prmP00CL14;
            Object[] prmP00CL15;
            Object[] prmP00CL16;
            Object[] prmP00CL17;
            Object[] prmP00CL18;
            Object[] prmP00CL19;
            Object[] prmP00CL20;
            Object[] prmP00CL21;
            Object[] prmP00CL22;
            Object[] prmP00CL23;
            prmP00CL2 = new Object[] {
            new ParDef("@AV30RepositoryGUID",GXType.Char,40,0)
            };
            prmP00CL3 = new Object[] {
            new ParDef("@AV12CacheRepository__Id",GXType.Int32,9,0)
            };
            prmP00CL4 = new Object[] {
            new ParDef("@AV12CacheRepository__Id",GXType.Int32,9,0)
            };
            prmP00CL5 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AV29RepositoryAuth__Name",GXType.NChar,60,0) ,
            new ParDef("@AV25RepAutTypePropToken",GXType.NChar,40,0)
            };
            prmP00CL6 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AV29RepositoryAuth__Name",GXType.NChar,60,0) ,
            new ParDef("@AV25RepAutTypePropToken",GXType.NChar,40,0)
            };
            prmP00CL7 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AV29RepositoryAuth__Name",GXType.NChar,60,0) ,
            new ParDef("@AV25RepAutTypePropToken",GXType.NChar,40,0)
            };
            prmP00CL8 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AV29RepositoryAuth__Name",GXType.NChar,60,0) ,
            new ParDef("@AV25RepAutTypePropToken",GXType.NChar,40,0)
            };
            prmP00CL9 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AV29RepositoryAuth__Name",GXType.NChar,60,0) ,
            new ParDef("@AV25RepAutTypePropToken",GXType.NChar,40,0)
            };
            prmP00CL10 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AV29RepositoryAuth__Name",GXType.NChar,60,0) ,
            new ParDef("@AV25RepAutTypePropToken",GXType.NChar,40,0)
            };
            prmP00CL11 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AV29RepositoryAuth__Name",GXType.NChar,60,0) ,
            new ParDef("@AV25RepAutTypePropToken",GXType.NChar,40,0)
            };
            prmP00CL12 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AV29RepositoryAuth__Name",GXType.NChar,60,0) ,
            new ParDef("@AV25RepAutTypePropToken",GXType.NChar,40,0)
            };
            prmP00CL13 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AV29RepositoryAuth__Name",GXType.NChar,60,0) ,
            new ParDef("@AV25RepAutTypePropToken",GXType.NChar,40,0)
            };
            prmP00CL14 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AV29RepositoryAuth__Name",GXType.NChar,60,0) ,
            new ParDef("@AV25RepAutTypePropToken",GXType.NChar,40,0)
            };
            prmP00CL15 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AV29RepositoryAuth__Name",GXType.NChar,60,0) ,
            new ParDef("@AV25RepAutTypePropToken",GXType.NChar,40,0)
            };
            prmP00CL16 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AV29RepositoryAuth__Name",GXType.NChar,60,0) ,
            new ParDef("@AV25RepAutTypePropToken",GXType.NChar,40,0)
            };
            prmP00CL17 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AV29RepositoryAuth__Name",GXType.NChar,60,0) ,
            new ParDef("@AV25RepAutTypePropToken",GXType.NChar,40,0)
            };
            prmP00CL18 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AV29RepositoryAuth__Name",GXType.NChar,60,0) ,
            new ParDef("@AV25RepAutTypePropToken",GXType.NChar,40,0)
            };
            prmP00CL19 = new Object[] {
            new ParDef("@AV12Cach_1Anonymoususerguid",GXType.Char,40,0) ,
            new ParDef("@AV12CacheRepository__Id",GXType.Int32,9,0)
            };
            prmP00CL20 = new Object[] {
            new ParDef("@AV12CacheRepository__Id",GXType.Int32,9,0)
            };
            prmP00CL21 = new Object[] {
            new ParDef("@AV12CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV29RepositoryAuth__Name",GXType.NChar,60,0)
            };
            prmP00CL22 = new Object[] {
            new ParDef("@AV12CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV46TwoF_1Authenticationtypename",GXType.NChar,60,0)
            };
            prmP00CL23 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0)
            };
            def = new CursorDef[] {
               new CursorDef("P00CL2", "SELECT [RepGUID], [RepVer], [RepUpg], [RepId], [RepNameSpace], [RepName], [RepDsc], [RepDefAutTypeName], [RepUserIdentification], [RepUserTimeToUnblock], [RepUserEmailUnique], [RepAllowOauthAccess], [RepGenAud], [RepGenSesSta], [RepUserActType], [RepUserActTimeOut], [RepUserRemMeType], [RepUserRemMeTimeOut], [RepUserRecPwdKeyTimeOut], [RepUserChrMinLog], [RepUserAttLogLockUser], [RepUserAttLogLockSession], [RepUserSessionCacheTimeout], [RepUserEmailSecAdm], [RepCanRegUser], [RepGiveAnoSes], [RepKeepSesOnlyOriIP], [RepAnoUserGUID], [RepDefRoleId], [RepDefSecPolId], [RepUserReqPwd], [RepUserReqEmail], [RepUserReqFirstName], [RepUserReqLastName], [RepUserReqBir], [RepUserReqGen], [RepUserReqPhone], [RepUserReqAddress], [RepUserReqCity], [RepUserReqState], [RepUserReqCountry], [RepUserReqPostCode], [RepUserReqLng], [RepUserReqTimeZone], [RepUserReqPhoto] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepGUID] = @AV30RepositoryGUID and [RepStatus] = 1 ORDER BY [RepGUID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL2,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00CL3", "SELECT [RepId], [RepPropToken], [RepPropId], [RepPropVal] FROM gam.[RepositoryProp] WITH (NOLOCK) WHERE [RepId] = @AV12CacheRepository__Id ORDER BY [RepId], [RepPropId], [RepPropToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL3,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL4", "SELECT [RepId], [AutTypeIsEna], [AutTypeType], [AutTypeFunc], [AutTypeName], [AutTypeDsc] FROM gam.[AuthenticationType] WITH (NOLOCK) WHERE [RepId] = @AV12CacheRepository__Id and [AutTypeIsEna] = 1 ORDER BY [RepId], [AutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL4,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL5", "SELECT [RepId], [AutTypePropToken], [AutTypeName], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AutTypeName] = @AV29RepositoryAuth__Name and [AutTypePropToken] = @AV25RepAutTypePropToken ORDER BY [RepId], [AutTypeName], [AutTypePropToken], [AutTypePropId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL5,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL6", "SELECT [RepId], [AutTypePropToken], [AutTypeName], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AutTypeName] = @AV29RepositoryAuth__Name and [AutTypePropToken] = @AV25RepAutTypePropToken ORDER BY [RepId], [AutTypeName], [AutTypePropToken], [AutTypePropId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL6,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL7", "SELECT [RepId], [AutTypePropToken], [AutTypeName], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AutTypeName] = @AV29RepositoryAuth__Name and [AutTypePropToken] = @AV25RepAutTypePropToken ORDER BY [RepId], [AutTypeName], [AutTypePropToken], [AutTypePropId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL7,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL8", "SELECT [RepId], [AutTypePropToken], [AutTypeName], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AutTypeName] = @AV29RepositoryAuth__Name and [AutTypePropToken] = @AV25RepAutTypePropToken ORDER BY [RepId], [AutTypeName], [AutTypePropToken], [AutTypePropId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL8,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL9", "SELECT [RepId], [AutTypePropToken], [AutTypeName], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AutTypeName] = @AV29RepositoryAuth__Name and [AutTypePropToken] = @AV25RepAutTypePropToken ORDER BY [RepId], [AutTypeName], [AutTypePropToken], [AutTypePropId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL9,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL10", "SELECT [RepId], [AutTypePropToken], [AutTypeName], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AutTypeName] = @AV29RepositoryAuth__Name and [AutTypePropToken] = @AV25RepAutTypePropToken ORDER BY [RepId], [AutTypeName], [AutTypePropToken], [AutTypePropId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL10,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL11", "SELECT [RepId], [AutTypePropToken], [AutTypeName], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AutTypeName] = @AV29RepositoryAuth__Name and [AutTypePropToken] = @AV25RepAutTypePropToken ORDER BY [RepId], [AutTypeName], [AutTypePropToken], [AutTypePropId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL11,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL12", "SELECT [RepId], [AutTypePropToken], [AutTypeName], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AutTypeName] = @AV29RepositoryAuth__Name and [AutTypePropToken] = @AV25RepAutTypePropToken ORDER BY [RepId], [AutTypeName], [AutTypePropToken], [AutTypePropId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL12,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL13", "SELECT [RepId], [AutTypePropToken], [AutTypeName], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AutTypeName] = @AV29RepositoryAuth__Name and [AutTypePropToken] <> @AV25RepAutTypePropToken ORDER BY [RepId], [AutTypeName], [AutTypePropToken], [AutTypePropId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL13,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL14", "SELECT [RepId], [AutTypePropToken], [AutTypeName], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AutTypeName] = @AV29RepositoryAuth__Name and [AutTypePropToken] = @AV25RepAutTypePropToken ORDER BY [RepId], [AutTypeName], [AutTypePropToken], [AutTypePropId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL14,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL15", "SELECT [RepId], [AutTypePropToken], [AutTypeName], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AutTypeName] = @AV29RepositoryAuth__Name and [AutTypePropToken] = @AV25RepAutTypePropToken ORDER BY [RepId], [AutTypeName], [AutTypePropToken], [AutTypePropId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL15,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL16", "SELECT [RepId], [AutTypePropToken], [AutTypeName], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AutTypeName] = @AV29RepositoryAuth__Name and [AutTypePropToken] = @AV25RepAutTypePropToken ORDER BY [RepId], [AutTypeName], [AutTypePropToken], [AutTypePropId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL16,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL17", "SELECT [RepId], [AutTypePropToken], [AutTypeName], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AutTypeName] = @AV29RepositoryAuth__Name and [AutTypePropToken] <> @AV25RepAutTypePropToken ORDER BY [RepId], [AutTypeName], [AutTypePropToken], [AutTypePropId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL17,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL18", "SELECT [RepId], [AutTypePropToken], [AutTypeName], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AutTypeName] = @AV29RepositoryAuth__Name and [AutTypePropToken] = @AV25RepAutTypePropToken ORDER BY [RepId], [AutTypeName], [AutTypePropToken], [AutTypePropId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL18,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL19", "SELECT [UserGUID], [RepId] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [UserGUID] = @AV12Cach_1Anonymoususerguid and [RepId] = @AV12CacheRepository__Id ORDER BY [UserGUID], [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL19,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00CL20", "SELECT [RepId], [RepConName], [RepConUser], [RepConKey], [RepConPwd], [RepConLng], [RepConSrvSpecify], [RepConChaExpire], [RepConChaDate], [RepConChaSrv], [RepConCha] FROM gam.[RepositoryConnection] WITH (NOLOCK) WHERE [RepId] = @AV12CacheRepository__Id ORDER BY [RepId], [RepConName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL20,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL21", "SELECT [AutTypePropId], [AutTypeName], [RepId], [AutTypePropToken], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @AV12CacheRepository__Id and [AutTypeName] = @AV29RepositoryAuth__Name and [AutTypePropId] = 'TwoFactorAuthentication' ORDER BY [RepId], [AutTypeName], [AutTypePropId], [AutTypePropToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL21,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00CL22", "SELECT [AutTypeName], [RepId], [AutTypeIsEna], [AutTypeType] FROM gam.[AuthenticationType] WITH (NOLOCK) WHERE [RepId] = @AV12CacheRepository__Id and [AutTypeName] = @AV46TwoF_1Authenticationtypename and [AutTypeIsEna] = 1 ORDER BY [RepId], [AutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL22,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00CL23", "SELECT [AutTypePropToken], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AutTypeName] = @AutTypeName and [AutTypePropId] = 'GenerationType' and [AutTypePropToken] = '*' ORDER BY [RepId], [AutTypeName], [AutTypePropId], [AutTypePropToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL23,1, GxCacheFrequency.OFF ,false,true )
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
               ((int[]) buf[3])[0] = rslt.getInt(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((string[]) buf[5])[0] = rslt.getVarchar(6);
               ((string[]) buf[6])[0] = rslt.getVarchar(7);
               ((bool[]) buf[7])[0] = rslt.wasNull(7);
               ((string[]) buf[8])[0] = rslt.getVarchar(8);
               ((bool[]) buf[9])[0] = rslt.wasNull(8);
               ((string[]) buf[10])[0] = rslt.getVarchar(9);
               ((int[]) buf[11])[0] = rslt.getInt(10);
               ((bool[]) buf[12])[0] = rslt.getBool(11);
               ((bool[]) buf[13])[0] = rslt.getBool(12);
               ((string[]) buf[14])[0] = rslt.getVarchar(13);
               ((string[]) buf[15])[0] = rslt.getVarchar(14);
               ((string[]) buf[16])[0] = rslt.getVarchar(15);
               ((short[]) buf[17])[0] = rslt.getShort(16);
               ((string[]) buf[18])[0] = rslt.getVarchar(17);
               ((short[]) buf[19])[0] = rslt.getShort(18);
               ((short[]) buf[20])[0] = rslt.getShort(19);
               ((short[]) buf[21])[0] = rslt.getShort(20);
               ((short[]) buf[22])[0] = rslt.getShort(21);
               ((short[]) buf[23])[0] = rslt.getShort(22);
               ((int[]) buf[24])[0] = rslt.getInt(23);
               ((string[]) buf[25])[0] = rslt.getVarchar(24);
               ((bool[]) buf[26])[0] = rslt.wasNull(24);
               ((bool[]) buf[27])[0] = rslt.getBool(25);
               ((bool[]) buf[28])[0] = rslt.getBool(26);
               ((bool[]) buf[29])[0] = rslt.getBool(27);
               ((string[]) buf[30])[0] = rslt.getVarchar(28);
               ((bool[]) buf[31])[0] = rslt.wasNull(28);
               ((long[]) buf[32])[0] = rslt.getLong(29);
               ((bool[]) buf[33])[0] = rslt.wasNull(29);
               ((int[]) buf[34])[0] = rslt.getInt(30);
               ((bool[]) buf[35])[0] = rslt.wasNull(30);
               ((bool[]) buf[36])[0] = rslt.getBool(31);
               ((bool[]) buf[37])[0] = rslt.getBool(32);
               ((bool[]) buf[38])[0] = rslt.getBool(33);
               ((bool[]) buf[39])[0] = rslt.getBool(34);
               ((bool[]) buf[40])[0] = rslt.getBool(35);
               ((bool[]) buf[41])[0] = rslt.getBool(36);
               ((bool[]) buf[42])[0] = rslt.getBool(37);
               ((bool[]) buf[43])[0] = rslt.getBool(38);
               ((bool[]) buf[44])[0] = rslt.getBool(39);
               ((bool[]) buf[45])[0] = rslt.getBool(40);
               ((bool[]) buf[46])[0] = rslt.getBool(41);
               ((bool[]) buf[47])[0] = rslt.getBool(42);
               ((bool[]) buf[48])[0] = rslt.getBool(43);
               ((bool[]) buf[49])[0] = rslt.getBool(44);
               ((bool[]) buf[50])[0] = rslt.getBool(45);
               return;
            case 1 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((string[]) buf[1])[0] = rslt.getVarchar(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((bool[]) buf[4])[0] = rslt.wasNull(4);
               return;
            case 2 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((bool[]) buf[1])[0] = rslt.getBool(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((string[]) buf[5])[0] = rslt.getVarchar(6);
               ((bool[]) buf[6])[0] = rslt.wasNull(6);
               return;
            case 3 :
            case 4 :
            case 5 :
            case 6 :
            case 7 :
            case 8 :
            case 9 :
            case 10 :
            case 11 :
            case 12 :
            case 13 :
            case 14 :
            case 15 :
            case 16 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((string[]) buf[1])[0] = rslt.getVarchar(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((bool[]) buf[5])[0] = rslt.wasNull(5);
               return;
            case 17 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               return;
            case 18 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((string[]) buf[1])[0] = rslt.getVarchar(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((string[]) buf[5])[0] = rslt.getVarchar(6);
               ((bool[]) buf[6])[0] = rslt.getBool(7);
               ((int[]) buf[7])[0] = rslt.getInt(8);
               ((DateTime[]) buf[8])[0] = rslt.getGXDate(9);
               ((bool[]) buf[9])[0] = rslt.wasNull(9);
               ((string[]) buf[10])[0] = rslt.getVarchar(10);
               ((bool[]) buf[11])[0] = rslt.wasNull(10);
               ((string[]) buf[12])[0] = rslt.getVarchar(11);
               ((bool[]) buf[13])[0] = rslt.wasNull(11);
               return;
            case 19 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((string[]) buf[1])[0] = rslt.getVarchar(2);
               ((int[]) buf[2])[0] = rslt.getInt(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((bool[]) buf[5])[0] = rslt.wasNull(5);
               return;
            case 20 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((bool[]) buf[2])[0] = rslt.getBool(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               return;
            case 21 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((string[]) buf[1])[0] = rslt.getVarchar(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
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
