using System;
using System.Text;

namespace GeneXus.Security.API
{
   /// <summary>
   /// Data helper for gamsearchuserbyexternalidemail: the user of a namespace and authentication
   /// type found by external id, e-mail or name, and (cursors 5 and 6, built per call) by login.
   /// </summary>
   public class gamsearchuserbyexternalidemail__default : DataStoreHelperBase, IDataStoreHelper
   {
      protected Object[] conditional_P00N97( IGxContext context ,
                                             string AV27Userlogin_1_cacherepository_gxTpr_Namespace ,
                                             string AV27Userlogin_1_cacherepository_gxTpr_Useridentification ,
                                             bool AV30Udparg4 ,
                                             string A437UserNameSpace ,
                                             string A40UserName ,
                                             string AV29Userlogin_3_username ,
                                             string A41UserEMail ,
                                             string A358UserAutTypeName ,
                                             string AV28Userlogin_2_auttypename ,
                                             bool A1040UserIsDevice ,
                                             bool A39UserIsDlt ,
                                             string A286UserGUID ,
                                             string AV27Userlogin_1_cacherepository_gxTpr_Anonymoususerguid )
      {
         StringBuilder sWhereString = new StringBuilder();
         string scmdbuf;
         short[] GXv_int1 = new short[7];
         Object[] GXv_Object2 = new Object[2];
         scmdbuf = "SELECT TOP 1 [UserGUID], [UserIsDlt], [UserIsDevice], [UserEMail], [UserName], [UserAutTypeName], [UserNameSpace], [UserEnableTwoFactorAuth], [UserTOTPEnable] FROM gam.[User] WITH (NOLOCK)";
         AddWhere(sWhereString, "([UserAutTypeName] = LOWER(@AV28Userlogin_2_auttypename))");
         AddWhere(sWhereString, "(Not [UserIsDevice] = 1)");
         AddWhere(sWhereString, "(Not [UserIsDlt] = 1)");
         AddWhere(sWhereString, "(Not ([UserName] = ''))");
         AddWhere(sWhereString, "([UserGUID] <> @AV27User_1Anonymoususerguid)");
         // A blank namespace leaves the search open to every namespace; a filter left out flags
         // its parameter as unused.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27Userlogin_1_cacherepository_gxTpr_Namespace)) )
         {
            AddWhere(sWhereString, "([UserNameSpace] = @AV27User_2Namespace)");
         }
         else
         {
            GXv_int1[2] = 1;
         }
         if ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 )
         {
            AddWhere(sWhereString, "([UserName] = @AV29Userlogin_3_username)");
         }
         else
         {
            GXv_int1[3] = 1;
         }
         if ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 )
         {
            AddWhere(sWhereString, "([UserEMail] = @AV29Userlogin_3_username)");
         }
         else
         {
            GXv_int1[4] = 1;
         }
         if ( ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ! AV30Udparg4 )
         {
            AddWhere(sWhereString, "([UserName] = @AV29Userlogin_3_username)");
         }
         else
         {
            GXv_int1[5] = 1;
         }
         if ( ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && AV30Udparg4 )
         {
            AddWhere(sWhereString, "([UserEMail] = @AV29Userlogin_3_username)");
         }
         else
         {
            GXv_int1[6] = 1;
         }
         scmdbuf = scmdbuf + sWhereString.ToString();
         scmdbuf = scmdbuf + " ORDER BY [UserNameSpace], [UserAutTypeName], [UserName], [UserIsDlt]";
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
               case 5 :
               case 6 :
                  return conditional_P00N97(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] , (string)dynConstraints[11] , (string)dynConstraints[12] );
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
           new ForEachCursor(def[3]),
           new ForEachCursor(def[4]),
           new ForEachCursor(def[5]),
           new ForEachCursor(def[6])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00N92;
            Object[] prmP00N93;
            Object[] prmP00N94;
            Object[] prmP00N95;
            Object[] prmP00N96;
            Object[] prmP00N97;
            Object[] prmP00N98;
            prmP00N92 = new Object[] {
            new ParDef("@AV10CacheRepository__Namespace",GXType.Char,60,0) ,
            new ParDef("@AV8AuthenticationTypeName",GXType.NChar,60,0) ,
            new ParDef("@AV15User__Externalid",GXType.NVarChar,100,0)
            };
            prmP00N93 = new Object[] {
            new ParDef("@AV10CacheRepository__Namespace",GXType.Char,60,0) ,
            new ParDef("@AV14OriginalAuthenticationTypeName",GXType.NChar,60,0) ,
            new ParDef("@AV15User__Externalid",GXType.NVarChar,100,0)
            };
            prmP00N94 = new Object[] {
            new ParDef("@AV10CacheRepository__Namespace",GXType.Char,60,0) ,
            new ParDef("@AV8AuthenticationTypeName",GXType.NChar,60,0) ,
            new ParDef("@AV15User__Email",GXType.NVarChar,100,0)
            };
            prmP00N95 = new Object[] {
            new ParDef("@AV10CacheRepository__Namespace",GXType.Char,60,0) ,
            new ParDef("@AV14OriginalAuthenticationTypeName",GXType.NChar,60,0) ,
            new ParDef("@AV15User__Email",GXType.NVarChar,100,0)
            };
            prmP00N96 = new Object[] {
            new ParDef("@AV10CacheRepository__Namespace",GXType.Char,60,0) ,
            new ParDef("@AV8AuthenticationTypeName",GXType.NChar,60,0) ,
            new ParDef("@AV15User__Name",GXType.NVarChar,100,0)
            };
            prmP00N97 = new Object[] {
            new ParDef("@AV28Userlogin_2_auttypename",GXType.NChar,60,0) ,
            new ParDef("@AV27User_1Anonymoususerguid",GXType.Char,40,0) ,
            new ParDef("@AV27User_2Namespace",GXType.Char,60,0) ,
            new ParDef("@AV29Userlogin_3_username",GXType.NVarChar,100,0) ,
            new ParDef("@AV29Userlogin_3_username",GXType.NVarChar,100,0) ,
            new ParDef("@AV29Userlogin_3_username",GXType.NVarChar,100,0) ,
            new ParDef("@AV29Userlogin_3_username",GXType.NVarChar,100,0)
            };
            prmP00N98 = new Object[] {
            new ParDef("@AV28Userlogin_2_auttypename",GXType.NChar,60,0) ,
            new ParDef("@AV27User_1Anonymoususerguid",GXType.Char,40,0) ,
            new ParDef("@AV27User_2Namespace",GXType.Char,60,0) ,
            new ParDef("@AV29Userlogin_3_username",GXType.NVarChar,100,0) ,
            new ParDef("@AV29Userlogin_3_username",GXType.NVarChar,100,0) ,
            new ParDef("@AV29Userlogin_3_username",GXType.NVarChar,100,0) ,
            new ParDef("@AV29Userlogin_3_username",GXType.NVarChar,100,0)
            };
            def = new CursorDef[] {
               new CursorDef("P00N92", "SELECT TOP 1 [UserName], [UserIsDevice], [UserIsDlt], [UserExtId], [UserAutTypeName], [UserNameSpace], [UserGUID], [UserEnableTwoFactorAuth], [UserTOTPEnable] FROM gam.[User] WITH (NOLOCK) WHERE ([UserNameSpace] = @AV10CacheRepository__Namespace) AND ([UserAutTypeName] = LOWER(@AV8AuthenticationTypeName)) AND ([UserExtId] = @AV15User__Externalid) AND (Not [UserIsDevice] = 1) AND (Not [UserIsDlt] = 1) ORDER BY [UserNameSpace], [UserAutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00N92,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00N93", "SELECT TOP 1 [UserName], [UserIsDevice], [UserIsDlt], [UserExtId], [UserAutTypeName], [UserNameSpace], [UserGUID], [UserEnableTwoFactorAuth], [UserTOTPEnable] FROM gam.[User] WITH (NOLOCK) WHERE ([UserNameSpace] = @AV10CacheRepository__Namespace) AND ([UserAutTypeName] = LOWER(@AV14OriginalAuthenticationTypeName)) AND ([UserExtId] = @AV15User__Externalid) AND (Not [UserIsDevice] = 1) AND (Not [UserIsDlt] = 1) ORDER BY [UserNameSpace], [UserAutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00N93,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00N94", "SELECT TOP 1 [UserName], [UserIsDevice], [UserIsDlt], [UserEMail], [UserAutTypeName], [UserNameSpace], [UserGUID], [UserEnableTwoFactorAuth], [UserTOTPEnable] FROM gam.[User] WITH (NOLOCK) WHERE ([UserNameSpace] = @AV10CacheRepository__Namespace) AND ([UserAutTypeName] = LOWER(@AV8AuthenticationTypeName)) AND ([UserEMail] = @AV15User__Email) AND (Not [UserIsDevice] = 1) AND (Not [UserIsDlt] = 1) ORDER BY [UserNameSpace], [UserAutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00N94,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00N95", "SELECT TOP 1 [UserName], [UserIsDevice], [UserIsDlt], [UserEMail], [UserAutTypeName], [UserNameSpace], [UserGUID], [UserEnableTwoFactorAuth], [UserTOTPEnable] FROM gam.[User] WITH (NOLOCK) WHERE ([UserNameSpace] = @AV10CacheRepository__Namespace) AND ([UserAutTypeName] = LOWER(@AV14OriginalAuthenticationTypeName)) AND ([UserEMail] = @AV15User__Email) AND (Not [UserIsDevice] = 1) AND (Not [UserIsDlt] = 1) ORDER BY [UserNameSpace], [UserAutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00N95,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00N96", "SELECT TOP 1 [UserIsDevice], [UserIsDlt], [UserName], [UserAutTypeName], [UserNameSpace], [UserGUID], [UserEnableTwoFactorAuth], [UserTOTPEnable] FROM gam.[User] WITH (NOLOCK) WHERE ([UserNameSpace] = @AV10CacheRepository__Namespace) AND ([UserAutTypeName] = LOWER(@AV8AuthenticationTypeName)) AND ([UserName] = @AV15User__Name) AND (Not [UserIsDevice] = 1) AND (Not [UserIsDlt] = 1) ORDER BY [UserNameSpace], [UserAutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00N96,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00N97", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00N97,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00N98", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00N98,1, GxCacheFrequency.OFF ,false,true )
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
               ((bool[]) buf[1])[0] = rslt.getBool(2);
               ((bool[]) buf[2])[0] = rslt.getBool(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((bool[]) buf[4])[0] = rslt.wasNull(4);
               ((string[]) buf[5])[0] = rslt.getVarchar(5);
               ((string[]) buf[6])[0] = rslt.getVarchar(6);
               ((string[]) buf[7])[0] = rslt.getVarchar(7);
               ((bool[]) buf[8])[0] = rslt.getBool(8);
               ((bool[]) buf[9])[0] = rslt.wasNull(8);
               ((bool[]) buf[10])[0] = rslt.getBool(9);
               ((bool[]) buf[11])[0] = rslt.wasNull(9);
               return;
            case 2 :
            case 3 :
            case 5 :
            case 6 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((bool[]) buf[1])[0] = rslt.getBool(2);
               ((bool[]) buf[2])[0] = rslt.getBool(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((string[]) buf[5])[0] = rslt.getVarchar(6);
               ((string[]) buf[6])[0] = rslt.getVarchar(7);
               ((bool[]) buf[7])[0] = rslt.getBool(8);
               ((bool[]) buf[8])[0] = rslt.wasNull(8);
               ((bool[]) buf[9])[0] = rslt.getBool(9);
               ((bool[]) buf[10])[0] = rslt.wasNull(9);
               return;
            case 4 :
               ((bool[]) buf[0])[0] = rslt.getBool(1);
               ((bool[]) buf[1])[0] = rslt.getBool(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((string[]) buf[5])[0] = rslt.getVarchar(6);
               ((bool[]) buf[6])[0] = rslt.getBool(7);
               ((bool[]) buf[7])[0] = rslt.wasNull(7);
               ((bool[]) buf[8])[0] = rslt.getBool(8);
               ((bool[]) buf[9])[0] = rslt.wasNull(8);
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
