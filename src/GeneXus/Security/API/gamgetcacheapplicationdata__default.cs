using System;
using System.Text;

namespace GeneXus.Security.API
{
   /// <summary>
   /// Data helper for gamgetcacheapplicationdata: the application (cursor 0, built per call from
   /// the identifier given), its descriptions, its properties and its environment.
   /// </summary>
   public class gamgetcacheapplicationdata__default : DataStoreHelperBase, IDataStoreHelper
   {
      protected Object[] conditional_P00BJ2( IGxContext context ,
                                             long AV16ApplicationId ,
                                             string AV22AppCliId ,
                                             string AV17ApplicationGUID ,
                                             long A131AppId ,
                                             string A311AppGUID ,
                                             string A867AppCliId ,
                                             int AV11CacheRepository_gxTpr_Id ,
                                             int A1RepId )
      {
         StringBuilder sWhereString = new StringBuilder();
         string scmdbuf;
         short[] GXv_int1 = new short[4];
         Object[] GXv_Object2 = new Object[2];
         scmdbuf = "SELECT [AppId], [RepId], [AppCliId], [AppGUID], [AppVer], [AppName], [AppDsc], [AppComName], [AppCopyright], [AppParAppId], [AppBaseAppId], [AppRetMnuOptWithoutPrm], [AppAccessReqPrm], [AppOrder], [AppIsBaseApplication], [AppType], [AppCreDate], [AppUpdDate], [AppCliAutoRegAnomymousUser], [AppCliSecret], [AppCliAccessUniqueByUser], [AppCliRevoked], [AppCliAllowRemoteAuth], [AppCliAllowGetUserRoles], [AppCliAllowGetUserAdditionalDa], [AppCliLocalLoginURL], [AppCliSiteURL], [AppCliImageURL], [AppCliEncKey], [AppCreUser], [AppUpdUser] FROM gam.[Application] WITH (NOLOCK)";
         AddWhere(sWhereString, "([RepId] = @AV11CacheRepository__Id)");
         // One identifier filters the query, in the caller's order: id, then GUID, then client
         // id; the others are flagged as unused.
         if ( ! (0==AV16ApplicationId) )
         {
            AddWhere(sWhereString, "([AppId] = @AV16ApplicationId)");
         }
         else
         {
            GXv_int1[1] = 1;
         }
         if ( (0==AV16ApplicationId) && ( StringUtil.Len( StringUtil.RTrim( AV17ApplicationGUID)) > 0 ) )
         {
            AddWhere(sWhereString, "([AppGUID] = @AV17ApplicationGUID)");
         }
         else
         {
            GXv_int1[2] = 1;
         }
         if ( (0==AV16ApplicationId) && ! ( StringUtil.Len( StringUtil.RTrim( AV17ApplicationGUID)) > 0 ) && ( StringUtil.Len( StringUtil.RTrim( AV22AppCliId)) > 0 ) )
         {
            AddWhere(sWhereString, "([AppCliId] = @AV22AppCliId)");
         }
         else
         {
            GXv_int1[3] = 1;
         }
         scmdbuf = scmdbuf + sWhereString.ToString();
         scmdbuf = scmdbuf + " ORDER BY [RepId], [AppId]";
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
      }

      public override Object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                  return conditional_P00BJ2(context, (long)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (long)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (int)dynConstraints[6] , (int)dynConstraints[7] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
           new ForEachCursor(def[0]),
           new ForEachCursor(def[1]),
           new ForEachCursor(def[2]),
           new ForEachCursor(def[3])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00BJ2;
            Object[] prmP00BJ3;
            Object[] prmP00BJ4;
            Object[] prmP00BJ5;
            prmP00BJ2 = new Object[] {
            new ParDef("@AV11CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV16ApplicationId",GXType.Int64,12,0) ,
            new ParDef("@AV17ApplicationGUID",GXType.Char,40,0) ,
            new ParDef("@AV22AppCliId",GXType.NChar,100,0)
            };
            prmP00BJ3 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AppId",GXType.Int64,12,0)
            };
            prmP00BJ4 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AppId",GXType.Int64,12,0)
            };
            prmP00BJ5 = new Object[] {
            new ParDef("@AV11CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV8Application__Id",GXType.Int64,12,0)
            };
            def = new CursorDef[] {
               new CursorDef("P00BJ2", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BJ2,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00BJ3", "SELECT [RepId], [AppId], [AppLngId], [AppNameLng], [AppDscLng] FROM gam.[ApplicationLng] WITH (NOLOCK) WHERE [RepId] = @RepId and [AppId] = @AppId ORDER BY [RepId], [AppId], [AppLngId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BJ3,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00BJ4", "SELECT [RepId], [AppId], [AppPropToken], [AppPropId], [AppPropValue] FROM gam.[ApplicationProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [AppId] = @AppId ORDER BY [RepId], [AppId], [AppPropId], [AppPropToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BJ4,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00BJ5", "SELECT TOP 1 [AppEnvId], [AppId], [RepId], [AppEnvGUID], [AppEnvName], [AppEnvSrvHttps], [AppEnvSrvHost], [AppEnvSrvPort], [AppEnvSrvVirDir], [AppEnvSrvPgmPac], [AppEnvSrvPgmExt] FROM gam.[ApplicationEnvironment] WITH (NOLOCK) WHERE [RepId] = @AV11CacheRepository__Id and [AppId] = @AV8Application__Id ORDER BY [RepId], [AppId], [AppEnvId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BJ5,1, GxCacheFrequency.OFF ,false,true )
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
               ((bool[]) buf[3])[0] = rslt.wasNull(3);
               ((string[]) buf[4])[0] = rslt.getVarchar(4);
               ((string[]) buf[5])[0] = rslt.getVarchar(5);
               ((string[]) buf[6])[0] = rslt.getVarchar(6);
               ((bool[]) buf[7])[0] = rslt.wasNull(6);
               ((string[]) buf[8])[0] = rslt.getVarchar(7);
               ((bool[]) buf[9])[0] = rslt.wasNull(7);
               ((string[]) buf[10])[0] = rslt.getVarchar(8);
               ((bool[]) buf[11])[0] = rslt.wasNull(8);
               ((string[]) buf[12])[0] = rslt.getVarchar(9);
               ((bool[]) buf[13])[0] = rslt.wasNull(9);
               ((long[]) buf[14])[0] = rslt.getLong(10);
               ((bool[]) buf[15])[0] = rslt.wasNull(10);
               ((long[]) buf[16])[0] = rslt.getLong(11);
               ((bool[]) buf[17])[0] = rslt.wasNull(11);
               ((bool[]) buf[18])[0] = rslt.getBool(12);
               ((bool[]) buf[19])[0] = rslt.getBool(13);
               ((int[]) buf[20])[0] = rslt.getInt(14);
               ((bool[]) buf[21])[0] = rslt.getBool(15);
               ((short[]) buf[22])[0] = rslt.getShort(16);
               ((DateTime[]) buf[23])[0] = rslt.getGXDateTime(17);
               ((bool[]) buf[24])[0] = rslt.wasNull(17);
               ((DateTime[]) buf[25])[0] = rslt.getGXDateTime(18);
               ((bool[]) buf[26])[0] = rslt.wasNull(18);
               ((bool[]) buf[27])[0] = rslt.getBool(19);
               ((string[]) buf[28])[0] = rslt.getVarchar(20);
               ((bool[]) buf[29])[0] = rslt.wasNull(20);
               ((bool[]) buf[30])[0] = rslt.getBool(21);
               ((DateTime[]) buf[31])[0] = rslt.getGXDateTime(22);
               ((bool[]) buf[32])[0] = rslt.wasNull(22);
               ((bool[]) buf[33])[0] = rslt.getBool(23);
               ((bool[]) buf[34])[0] = rslt.wasNull(23);
               ((bool[]) buf[35])[0] = rslt.getBool(24);
               ((bool[]) buf[36])[0] = rslt.wasNull(24);
               ((bool[]) buf[37])[0] = rslt.getBool(25);
               ((bool[]) buf[38])[0] = rslt.wasNull(25);
               ((string[]) buf[39])[0] = rslt.getVarchar(26);
               ((bool[]) buf[40])[0] = rslt.wasNull(26);
               ((string[]) buf[41])[0] = rslt.getVarchar(27);
               ((bool[]) buf[42])[0] = rslt.wasNull(27);
               ((string[]) buf[43])[0] = rslt.getVarchar(28);
               ((bool[]) buf[44])[0] = rslt.wasNull(28);
               ((string[]) buf[45])[0] = rslt.getVarchar(29);
               ((string[]) buf[46])[0] = rslt.getVarchar(30);
               ((bool[]) buf[47])[0] = rslt.wasNull(30);
               ((string[]) buf[48])[0] = rslt.getVarchar(31);
               ((bool[]) buf[49])[0] = rslt.wasNull(31);
               return;
            case 1 :
            case 2 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((long[]) buf[1])[0] = rslt.getLong(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((bool[]) buf[5])[0] = rslt.wasNull(5);
               return;
            case 3 :
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((long[]) buf[1])[0] = rslt.getLong(2);
               ((int[]) buf[2])[0] = rslt.getInt(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((bool[]) buf[5])[0] = rslt.wasNull(5);
               ((bool[]) buf[6])[0] = rslt.getBool(6);
               ((string[]) buf[7])[0] = rslt.getVarchar(7);
               ((int[]) buf[8])[0] = rslt.getInt(8);
               ((bool[]) buf[9])[0] = rslt.wasNull(8);
               ((string[]) buf[10])[0] = rslt.getVarchar(9);
               ((bool[]) buf[11])[0] = rslt.wasNull(9);
               ((string[]) buf[12])[0] = rslt.getVarchar(10);
               ((bool[]) buf[13])[0] = rslt.wasNull(10);
               ((string[]) buf[14])[0] = rslt.getVarchar(11);
               ((bool[]) buf[15])[0] = rslt.wasNull(11);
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
