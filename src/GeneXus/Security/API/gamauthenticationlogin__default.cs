using System;
using System.Text;

namespace GeneXus.Security.API
{
   /// <summary>
   /// Data helper for gamauthenticationlogin, second-factor step: the user (by GUID, or cursor 1
   /// built per call from the login) and the user's session waiting for the second factor.
   /// </summary>
   public class gamauthenticationlogin__default : DataStoreHelperBase, IDataStoreHelper
   {
      protected Object[] conditional_P00763( IGxContext context ,
                                             string AV228Userlogin_1_cacherepository_gxTpr_Namespace ,
                                             string AV228Userlogin_1_cacherepository_gxTpr_Useridentification ,
                                             bool AV231Udparg4 ,
                                             string A437UserNameSpace ,
                                             string A40UserName ,
                                             string AV230Userlogin_3_username ,
                                             string A41UserEMail ,
                                             string A358UserAutTypeName ,
                                             string AV229Userlogin_2_auttypename ,
                                             bool A1040UserIsDevice ,
                                             bool A39UserIsDlt ,
                                             string A286UserGUID ,
                                             string AV228Userlogin_1_cacherepository_gxTpr_Anonymoususerguid )
      {
         StringBuilder sWhereString = new StringBuilder();
         string scmdbuf;
         short[] GXv_int1 = new short[7];
         Object[] GXv_Object2 = new Object[2];
         scmdbuf = "SELECT [UserGUID], [UserIsDlt], [UserIsDevice], [UserEMail], [UserName], [UserAutTypeName], [UserNameSpace], [UserEnableTwoFactorAuth], [UserTOTPEnable] FROM gam.[User] WITH (NOLOCK)";
         AddWhere(sWhereString, "([UserAutTypeName] = LOWER(@AV229Userlogin_2_auttypename))");
         AddWhere(sWhereString, "(Not [UserIsDevice] = 1)");
         AddWhere(sWhereString, "(Not [UserIsDlt] = 1)");
         AddWhere(sWhereString, "(Not ([UserName] = ''))");
         AddWhere(sWhereString, "([UserGUID] <> @AV228User_1Anonymoususerguid)");
         // A blank namespace leaves the search open to every namespace; a filter left out flags
         // its parameter as unused.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV228Userlogin_1_cacherepository_gxTpr_Namespace)) )
         {
            AddWhere(sWhereString, "([UserNameSpace] = @AV228User_2Namespace)");
         }
         else
         {
            GXv_int1[2] = 1;
         }
         if ( StringUtil.StrCmp(AV228Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 )
         {
            AddWhere(sWhereString, "([UserName] = @AV230Userlogin_3_username)");
         }
         else
         {
            GXv_int1[3] = 1;
         }
         if ( StringUtil.StrCmp(AV228Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 )
         {
            AddWhere(sWhereString, "([UserEMail] = @AV230Userlogin_3_username)");
         }
         else
         {
            GXv_int1[4] = 1;
         }
         if ( ( StringUtil.StrCmp(AV228Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ! AV231Udparg4 )
         {
            AddWhere(sWhereString, "([UserName] = @AV230Userlogin_3_username)");
         }
         else
         {
            GXv_int1[5] = 1;
         }
         if ( ( StringUtil.StrCmp(AV228Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && AV231Udparg4 )
         {
            AddWhere(sWhereString, "([UserEMail] = @AV230Userlogin_3_username)");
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
               case 1 :
                  return conditional_P00763(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] , (string)dynConstraints[11] , (string)dynConstraints[12] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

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
            Object[] prmP00762;
            Object[] prmP00763;
            Object[] prmP00764;
            prmP00762 = new Object[] {
            new ParDef("@AV91UserGUID",GXType.Char,40,0)
            };
            prmP00763 = new Object[] {
            new ParDef("@AV229Userlogin_2_auttypename",GXType.NChar,60,0) ,
            new ParDef("@AV228User_1Anonymoususerguid",GXType.Char,40,0) ,
            new ParDef("@AV228User_2Namespace",GXType.Char,60,0) ,
            new ParDef("@AV230Userlogin_3_username",GXType.NVarChar,100,0) ,
            new ParDef("@AV230Userlogin_3_username",GXType.NVarChar,100,0) ,
            new ParDef("@AV230Userlogin_3_username",GXType.NVarChar,100,0) ,
            new ParDef("@AV230Userlogin_3_username",GXType.NVarChar,100,0)
            };
            prmP00764 = new Object[] {
            new ParDef("@AV14CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV114GAMA_1Application__Id",GXType.Decimal,12,0) ,
            new ParDef("@AV11AuthenticationType__Name",GXType.NChar,60,0) ,
            new ParDef("@AV53Session__User__Guid",GXType.Char,40,0) ,
            new ParDef("@AV110Now",GXType.DateTime,8,0)
            };
            def = new CursorDef[] {
               new CursorDef("P00762", "SELECT TOP 1 [UserGUID], [UserName], [UserEnableTwoFactorAuth], [UserTOTPEnable] FROM gam.[User] WITH (NOLOCK) WHERE [UserGUID] = @AV91UserGUID ORDER BY [UserGUID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00762,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00763", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00763,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00764", "SELECT TOP 1 [SesOTPExpire], [SesSts], [UserGUID], [SesAutTypeName], [SesAppId], [RepId], [SesToken], [SesType], [SesURL], [SesIPAdd], [SesDeviceId], [BrwId], [OpeSysId], [SesLogAtt], [SesLogDate], [SesTimeOut], [SesLogin], [SesOauthScope], [SesAppTokenExp], [SesOauthTokenMaxRenew], [SesOauthTokenExpires], [SesEndDate], [SesDate], [SesOTP] FROM gam.[Session] WITH (NOLOCK) WHERE ([RepId] = @AV14CacheRepository__Id) AND ([SesAppId] = @AV114GAMA_1Application__Id) AND ([SesAutTypeName] = @AV11AuthenticationType__Name) AND ([UserGUID] = @AV53Session__User__Guid) AND ([SesSts] = 'T') AND ([SesOTPExpire] >= @AV110Now) ORDER BY [RepId], [SesDate] DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00764,1, GxCacheFrequency.OFF ,false,true )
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
               ((bool[]) buf[2])[0] = rslt.getBool(3);
               ((bool[]) buf[3])[0] = rslt.wasNull(3);
               ((bool[]) buf[4])[0] = rslt.getBool(4);
               ((bool[]) buf[5])[0] = rslt.wasNull(4);
               return;
            case 1 :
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
            case 2 :
               ((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1);
               ((bool[]) buf[1])[0] = rslt.wasNull(1);
               ((string[]) buf[2])[0] = rslt.getVarchar(2);
               ((string[]) buf[3])[0] = rslt.getVarchar(3);
               ((bool[]) buf[4])[0] = rslt.wasNull(3);
               ((string[]) buf[5])[0] = rslt.getVarchar(4);
               ((bool[]) buf[6])[0] = rslt.wasNull(4);
               ((long[]) buf[7])[0] = rslt.getLong(5);
               ((bool[]) buf[8])[0] = rslt.wasNull(5);
               ((int[]) buf[9])[0] = rslt.getInt(6);
               ((string[]) buf[10])[0] = rslt.getVarchar(7);
               ((short[]) buf[11])[0] = rslt.getShort(8);
               ((string[]) buf[12])[0] = rslt.getVarchar(9);
               ((string[]) buf[13])[0] = rslt.getVarchar(10);
               ((string[]) buf[14])[0] = rslt.getVarchar(11);
               ((bool[]) buf[15])[0] = rslt.wasNull(11);
               ((short[]) buf[16])[0] = rslt.getShort(12);
               ((bool[]) buf[17])[0] = rslt.wasNull(12);
               ((short[]) buf[18])[0] = rslt.getShort(13);
               ((bool[]) buf[19])[0] = rslt.wasNull(13);
               ((int[]) buf[20])[0] = rslt.getInt(14);
               ((DateTime[]) buf[21])[0] = rslt.getGXDateTime(15);
               ((short[]) buf[22])[0] = rslt.getShort(16);
               ((string[]) buf[23])[0] = rslt.getVarchar(17);
               ((string[]) buf[24])[0] = rslt.getVarchar(18);
               ((bool[]) buf[25])[0] = rslt.wasNull(18);
               ((DateTime[]) buf[26])[0] = rslt.getGXDateTime(19);
               ((bool[]) buf[27])[0] = rslt.wasNull(19);
               ((short[]) buf[28])[0] = rslt.getShort(20);
               ((bool[]) buf[29])[0] = rslt.wasNull(20);
               ((int[]) buf[30])[0] = rslt.getInt(21);
               ((bool[]) buf[31])[0] = rslt.wasNull(21);
               ((DateTime[]) buf[32])[0] = rslt.getGXDateTime(22);
               ((DateTime[]) buf[33])[0] = rslt.getGXDateTime(23);
               ((string[]) buf[34])[0] = rslt.getVarchar(24);
               ((bool[]) buf[35])[0] = rslt.wasNull(24);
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
