using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Data-store helper of securitypolicy_bc: a security policy of a repository
   /// (gam.[SecurityPolicy]), its names by language (gam.[SecurityPolicyLng]) and its properties
   /// (gam.[SecurityPolicyProp]), the foreign-key checks and the reference checks made before a
   /// policy is deleted. Cursor i is def[i].
   /// </summary>
   public class securitypolicy_bc__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
           new ForEachCursor(def[0])
          ,new ForEachCursor(def[1])
          ,new ForEachCursor(def[2])
          ,new ForEachCursor(def[3])
          ,new ForEachCursor(def[4])
          ,new ForEachCursor(def[5])
          ,new ForEachCursor(def[6])
          ,new ForEachCursor(def[7])
          ,new ForEachCursor(def[8])
          ,new UpdateCursor(def[9])
          ,new UpdateCursor(def[10])
          ,new UpdateCursor(def[11])
          ,new ForEachCursor(def[12])
          ,new ForEachCursor(def[13])
          ,new ForEachCursor(def[14])
          ,new ForEachCursor(def[15])
          ,new ForEachCursor(def[16])
          ,new ForEachCursor(def[17])
          ,new UpdateCursor(def[18])
          ,new UpdateCursor(def[19])
          ,new UpdateCursor(def[20])
          ,new ForEachCursor(def[21])
          ,new ForEachCursor(def[22])
          ,new ForEachCursor(def[23])
          ,new UpdateCursor(def[24])
          ,new UpdateCursor(def[25])
          ,new UpdateCursor(def[26])
          ,new ForEachCursor(def[27])
          ,new ForEachCursor(def[28])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmBC00032;
            prmBC00032 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0) ,
            new ParDef("@SecPolPropId",GXType.NChar,60,0) ,
            new ParDef("@SecPolPropToken",GXType.NChar,40,0)
            };
            Object[] prmBC00033;
            prmBC00033 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0) ,
            new ParDef("@SecPolPropId",GXType.NChar,60,0) ,
            new ParDef("@SecPolPropToken",GXType.NChar,40,0)
            };
            Object[] prmBC00034;
            prmBC00034 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0) ,
            new ParDef("@SecPolLngId",GXType.NChar,3,0)
            };
            Object[] prmBC00035;
            prmBC00035 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0) ,
            new ParDef("@SecPolLngId",GXType.NChar,3,0)
            };
            Object[] prmBC00036;
            prmBC00036 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0)
            };
            Object[] prmBC00037;
            prmBC00037 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0)
            };
            Object[] prmBC00038;
            prmBC00038 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC00039;
            prmBC00039 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0)
            };
            Object[] prmBC000310;
            prmBC000310 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0)
            };
            Object[] prmBC000311;
            prmBC000311 = new Object[] {
            new ParDef("@SecPolId",GXType.Int32,9,0) ,
            new ParDef("@SecPolGUID",GXType.NChar,40,0) ,
            new ParDef("@SecPolActSesPerUser",GXType.Int16,4,0) ,
            new ParDef("@SecPolSesTimeOut",GXType.Int16,4,0) ,
            new ParDef("@SecPolOauthTokenExpire",GXType.Int32,9,0) ,
            new ParDef("@SecPolOauthTokenMaxRenew",GXType.Int16,4,0) ,
            new ParDef("@SecPolOauthGrantExpire",GXType.Int32,9,0) ,
            new ParDef("@SecPolPerChgPwd",GXType.Int16,4,0) ,
            new ParDef("@SecPolMinLenPwd",GXType.Int16,4,0) ,
            new ParDef("@SecPolAmoCharNumericPwd",GXType.Int16,4,0) ,
            new ParDef("@SecPolAmoCharUpperCasePwd",GXType.Int16,4,0) ,
            new ParDef("@SecPolAmoCharSpecialPwd",GXType.Int16,4,0) ,
            new ParDef("@SecPolAmoHisPwd",GXType.Int16,4,0) ,
            new ParDef("@SecPolFrecMinChangePwd",GXType.Int16,4,0) ,
            new ParDef("@SecPolName",GXType.NChar,120,0){Nullable=true} ,
            new ParDef("@SecPolDsc",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@SecPolCreDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@SecPolCreUser",GXType.NVarChar,40,0){Nullable=true} ,
            new ParDef("@SecPolUpdDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@SecPolUpdUser",GXType.NVarChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000312;
            prmBC000312 = new Object[] {
            new ParDef("@SecPolGUID",GXType.NChar,40,0) ,
            new ParDef("@SecPolActSesPerUser",GXType.Int16,4,0) ,
            new ParDef("@SecPolSesTimeOut",GXType.Int16,4,0) ,
            new ParDef("@SecPolOauthTokenExpire",GXType.Int32,9,0) ,
            new ParDef("@SecPolOauthTokenMaxRenew",GXType.Int16,4,0) ,
            new ParDef("@SecPolOauthGrantExpire",GXType.Int32,9,0) ,
            new ParDef("@SecPolPerChgPwd",GXType.Int16,4,0) ,
            new ParDef("@SecPolMinLenPwd",GXType.Int16,4,0) ,
            new ParDef("@SecPolAmoCharNumericPwd",GXType.Int16,4,0) ,
            new ParDef("@SecPolAmoCharUpperCasePwd",GXType.Int16,4,0) ,
            new ParDef("@SecPolAmoCharSpecialPwd",GXType.Int16,4,0) ,
            new ParDef("@SecPolAmoHisPwd",GXType.Int16,4,0) ,
            new ParDef("@SecPolFrecMinChangePwd",GXType.Int16,4,0) ,
            new ParDef("@SecPolName",GXType.NChar,120,0){Nullable=true} ,
            new ParDef("@SecPolDsc",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@SecPolCreDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@SecPolCreUser",GXType.NVarChar,40,0){Nullable=true} ,
            new ParDef("@SecPolUpdDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@SecPolUpdUser",GXType.NVarChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0)
            };
            Object[] prmBC000313;
            prmBC000313 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0)
            };
            Object[] prmBC000314;
            prmBC000314 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0)
            };
            Object[] prmBC000315;
            prmBC000315 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0)
            };
            Object[] prmBC000316;
            prmBC000316 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0)
            };
            Object[] prmBC000317;
            prmBC000317 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0)
            };
            Object[] prmBC000318;
            prmBC000318 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0) ,
            new ParDef("@SecPolLngId",GXType.NChar,3,0)
            };
            Object[] prmBC000319;
            prmBC000319 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0) ,
            new ParDef("@SecPolLngId",GXType.NChar,3,0)
            };
            Object[] prmBC000320;
            prmBC000320 = new Object[] {
            new ParDef("@SecPolId",GXType.Int32,9,0) ,
            new ParDef("@SecPolLngId",GXType.NChar,3,0) ,
            new ParDef("@SecPolNameLng",GXType.NChar,120,0) ,
            new ParDef("@SecPolDscLng",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000321;
            prmBC000321 = new Object[] {
            new ParDef("@SecPolNameLng",GXType.NChar,120,0) ,
            new ParDef("@SecPolDscLng",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0) ,
            new ParDef("@SecPolLngId",GXType.NChar,3,0)
            };
            Object[] prmBC000322;
            prmBC000322 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0) ,
            new ParDef("@SecPolLngId",GXType.NChar,3,0)
            };
            Object[] prmBC000323;
            prmBC000323 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0)
            };
            Object[] prmBC000324;
            prmBC000324 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0) ,
            new ParDef("@SecPolPropId",GXType.NChar,60,0) ,
            new ParDef("@SecPolPropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000325;
            prmBC000325 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0) ,
            new ParDef("@SecPolPropId",GXType.NChar,60,0) ,
            new ParDef("@SecPolPropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000326;
            prmBC000326 = new Object[] {
            new ParDef("@SecPolId",GXType.Int32,9,0) ,
            new ParDef("@SecPolPropId",GXType.NChar,60,0) ,
            new ParDef("@SecPolPropToken",GXType.NChar,40,0) ,
            new ParDef("@SecPolPropValue",GXType.NVarChar,2048,0) ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000327;
            prmBC000327 = new Object[] {
            new ParDef("@SecPolPropValue",GXType.NVarChar,2048,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0) ,
            new ParDef("@SecPolPropId",GXType.NChar,60,0) ,
            new ParDef("@SecPolPropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000328;
            prmBC000328 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0) ,
            new ParDef("@SecPolPropId",GXType.NChar,60,0) ,
            new ParDef("@SecPolPropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000329;
            prmBC000329 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SecPolId",GXType.Int32,9,0)
            };
            Object[] prmBC000330;
            prmBC000330 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            def= new CursorDef[] {
                 new CursorDef("BC00032", "SELECT [SecPolId], [SecPolPropId], [SecPolPropToken], [SecPolPropValue], [RepId] FROM gam.[SecurityPolicyProp] WITH (UPDLOCK) WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId AND [SecPolPropId] = @SecPolPropId AND [SecPolPropToken] = @SecPolPropToken",true, GxErrorMask.GX_NOMASK, false, this,prmBC00032,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00033", "SELECT [SecPolId], [SecPolPropId], [SecPolPropToken], [SecPolPropValue], [RepId] FROM gam.[SecurityPolicyProp] WITH (NOLOCK) WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId AND [SecPolPropId] = @SecPolPropId AND [SecPolPropToken] = @SecPolPropToken",false, GxErrorMask.GX_NOMASK, false, this,prmBC00033,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00034", "SELECT [SecPolId], [SecPolLngId], [SecPolNameLng], [SecPolDscLng], [RepId] FROM gam.[SecurityPolicyLng] WITH (UPDLOCK) WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId AND [SecPolLngId] = @SecPolLngId",true, GxErrorMask.GX_NOMASK, false, this,prmBC00034,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00035", "SELECT [SecPolId], [SecPolLngId], [SecPolNameLng], [SecPolDscLng], [RepId] FROM gam.[SecurityPolicyLng] WITH (NOLOCK) WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId AND [SecPolLngId] = @SecPolLngId",false, GxErrorMask.GX_NOMASK, false, this,prmBC00035,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00036", "SELECT [SecPolId], [SecPolGUID], [SecPolActSesPerUser], [SecPolSesTimeOut], [SecPolOauthTokenExpire], [SecPolOauthTokenMaxRenew], [SecPolOauthGrantExpire], [SecPolPerChgPwd], [SecPolMinLenPwd], [SecPolAmoCharNumericPwd], [SecPolAmoCharUpperCasePwd], [SecPolAmoCharSpecialPwd], [SecPolAmoHisPwd], [SecPolFrecMinChangePwd], [SecPolName], [SecPolDsc], [SecPolCreDate], [SecPolCreUser], [SecPolUpdDate], [SecPolUpdUser], [RepId] FROM gam.[SecurityPolicy] WITH (UPDLOCK) WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId",true, GxErrorMask.GX_NOMASK, false, this,prmBC00036,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00037", "SELECT [SecPolId], [SecPolGUID], [SecPolActSesPerUser], [SecPolSesTimeOut], [SecPolOauthTokenExpire], [SecPolOauthTokenMaxRenew], [SecPolOauthGrantExpire], [SecPolPerChgPwd], [SecPolMinLenPwd], [SecPolAmoCharNumericPwd], [SecPolAmoCharUpperCasePwd], [SecPolAmoCharSpecialPwd], [SecPolAmoHisPwd], [SecPolFrecMinChangePwd], [SecPolName], [SecPolDsc], [SecPolCreDate], [SecPolCreUser], [SecPolUpdDate], [SecPolUpdUser], [RepId] FROM gam.[SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId",false, GxErrorMask.GX_NOMASK, false, this,prmBC00037,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00038", "SELECT [RepId] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC00038,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00039", "SELECT TM1.[SecPolId], TM1.[SecPolGUID], TM1.[SecPolActSesPerUser], TM1.[SecPolSesTimeOut], TM1.[SecPolOauthTokenExpire], TM1.[SecPolOauthTokenMaxRenew], TM1.[SecPolOauthGrantExpire], TM1.[SecPolPerChgPwd], TM1.[SecPolMinLenPwd], TM1.[SecPolAmoCharNumericPwd], TM1.[SecPolAmoCharUpperCasePwd], TM1.[SecPolAmoCharSpecialPwd], TM1.[SecPolAmoHisPwd], TM1.[SecPolFrecMinChangePwd], TM1.[SecPolName], TM1.[SecPolDsc], TM1.[SecPolCreDate], TM1.[SecPolCreUser], TM1.[SecPolUpdDate], TM1.[SecPolUpdUser], TM1.[RepId] FROM gam.[SecurityPolicy] TM1 WITH (NOLOCK) WHERE TM1.[RepId] = @RepId and TM1.[SecPolId] = @SecPolId ORDER BY TM1.[RepId], TM1.[SecPolId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC00039,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000310", "SELECT [RepId], [SecPolId] FROM gam.[SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000310,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000311", "INSERT INTO gam.[SecurityPolicy]([SecPolId], [SecPolGUID], [SecPolActSesPerUser], [SecPolSesTimeOut], [SecPolOauthTokenExpire], [SecPolOauthTokenMaxRenew], [SecPolOauthGrantExpire], [SecPolPerChgPwd], [SecPolMinLenPwd], [SecPolAmoCharNumericPwd], [SecPolAmoCharUpperCasePwd], [SecPolAmoCharSpecialPwd], [SecPolAmoHisPwd], [SecPolFrecMinChangePwd], [SecPolName], [SecPolDsc], [SecPolCreDate], [SecPolCreUser], [SecPolUpdDate], [SecPolUpdUser], [RepId]) VALUES(@SecPolId, @SecPolGUID, @SecPolActSesPerUser, @SecPolSesTimeOut, @SecPolOauthTokenExpire, @SecPolOauthTokenMaxRenew, @SecPolOauthGrantExpire, @SecPolPerChgPwd, @SecPolMinLenPwd, @SecPolAmoCharNumericPwd, @SecPolAmoCharUpperCasePwd, @SecPolAmoCharSpecialPwd, @SecPolAmoHisPwd, @SecPolFrecMinChangePwd, @SecPolName, @SecPolDsc, @SecPolCreDate, @SecPolCreUser, @SecPolUpdDate, @SecPolUpdUser, @RepId)", GxErrorMask.GX_NOMASK,prmBC000311)
                ,new CursorDef("BC000312", "UPDATE gam.[SecurityPolicy] SET [SecPolGUID]=@SecPolGUID, [SecPolActSesPerUser]=@SecPolActSesPerUser, [SecPolSesTimeOut]=@SecPolSesTimeOut, [SecPolOauthTokenExpire]=@SecPolOauthTokenExpire, [SecPolOauthTokenMaxRenew]=@SecPolOauthTokenMaxRenew, [SecPolOauthGrantExpire]=@SecPolOauthGrantExpire, [SecPolPerChgPwd]=@SecPolPerChgPwd, [SecPolMinLenPwd]=@SecPolMinLenPwd, [SecPolAmoCharNumericPwd]=@SecPolAmoCharNumericPwd, [SecPolAmoCharUpperCasePwd]=@SecPolAmoCharUpperCasePwd, [SecPolAmoCharSpecialPwd]=@SecPolAmoCharSpecialPwd, [SecPolAmoHisPwd]=@SecPolAmoHisPwd, [SecPolFrecMinChangePwd]=@SecPolFrecMinChangePwd, [SecPolName]=@SecPolName, [SecPolDsc]=@SecPolDsc, [SecPolCreDate]=@SecPolCreDate, [SecPolCreUser]=@SecPolCreUser, [SecPolUpdDate]=@SecPolUpdDate, [SecPolUpdUser]=@SecPolUpdUser  WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId", GxErrorMask.GX_NOMASK,prmBC000312)
                ,new CursorDef("BC000313", "DELETE FROM gam.[SecurityPolicy]  WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId", GxErrorMask.GX_NOMASK,prmBC000313)
                ,new CursorDef("BC000314", "SELECT TOP 1 [RepId] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RepDefSecPolId] = @SecPolId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000314,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000315", "SELECT TOP 1 [UserGUID], [RepId] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [RepId] = @RepId AND [UserRepSecPolId] = @SecPolId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000315,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000316", "SELECT TOP 1 [RepId], [RoleId] FROM gam.[Role] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleSecPolId] = @SecPolId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000316,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000317", "SELECT TM1.[SecPolId], TM1.[SecPolGUID], TM1.[SecPolActSesPerUser], TM1.[SecPolSesTimeOut], TM1.[SecPolOauthTokenExpire], TM1.[SecPolOauthTokenMaxRenew], TM1.[SecPolOauthGrantExpire], TM1.[SecPolPerChgPwd], TM1.[SecPolMinLenPwd], TM1.[SecPolAmoCharNumericPwd], TM1.[SecPolAmoCharUpperCasePwd], TM1.[SecPolAmoCharSpecialPwd], TM1.[SecPolAmoHisPwd], TM1.[SecPolFrecMinChangePwd], TM1.[SecPolName], TM1.[SecPolDsc], TM1.[SecPolCreDate], TM1.[SecPolCreUser], TM1.[SecPolUpdDate], TM1.[SecPolUpdUser], TM1.[RepId] FROM gam.[SecurityPolicy] TM1 WITH (NOLOCK) WHERE TM1.[RepId] = @RepId and TM1.[SecPolId] = @SecPolId ORDER BY TM1.[RepId], TM1.[SecPolId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000317,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000318", "SELECT [SecPolId], [SecPolLngId], [SecPolNameLng], [SecPolDscLng], [RepId] FROM gam.[SecurityPolicyLng] WITH (NOLOCK) WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId AND [SecPolLngId] = @SecPolLngId ORDER BY [RepId], [SecPolId], [SecPolLngId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000318,11, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000319", "SELECT [RepId], [SecPolId], [SecPolLngId] FROM gam.[SecurityPolicyLng] WITH (NOLOCK) WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId AND [SecPolLngId] = @SecPolLngId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000319,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000320", "INSERT INTO gam.[SecurityPolicyLng]([SecPolId], [SecPolLngId], [SecPolNameLng], [SecPolDscLng], [RepId]) VALUES(@SecPolId, @SecPolLngId, @SecPolNameLng, @SecPolDscLng, @RepId)", GxErrorMask.GX_NOMASK,prmBC000320)
                ,new CursorDef("BC000321", "UPDATE gam.[SecurityPolicyLng] SET [SecPolNameLng]=@SecPolNameLng, [SecPolDscLng]=@SecPolDscLng  WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId AND [SecPolLngId] = @SecPolLngId", GxErrorMask.GX_NOMASK,prmBC000321)
                ,new CursorDef("BC000322", "DELETE FROM gam.[SecurityPolicyLng]  WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId AND [SecPolLngId] = @SecPolLngId", GxErrorMask.GX_NOMASK,prmBC000322)
                ,new CursorDef("BC000323", "SELECT [SecPolId], [SecPolLngId], [SecPolNameLng], [SecPolDscLng], [RepId] FROM gam.[SecurityPolicyLng] WITH (NOLOCK) WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId ORDER BY [RepId], [SecPolId], [SecPolLngId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000323,11, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000324", "SELECT [SecPolId], [SecPolPropId], [SecPolPropToken], [SecPolPropValue], [RepId] FROM gam.[SecurityPolicyProp] WITH (NOLOCK) WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId AND [SecPolPropId] = @SecPolPropId AND [SecPolPropToken] = @SecPolPropToken ORDER BY [RepId], [SecPolId], [SecPolPropId], [SecPolPropToken]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000324,11, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000325", "SELECT [RepId], [SecPolId], [SecPolPropId], [SecPolPropToken] FROM gam.[SecurityPolicyProp] WITH (NOLOCK) WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId AND [SecPolPropId] = @SecPolPropId AND [SecPolPropToken] = @SecPolPropToken",false, GxErrorMask.GX_NOMASK, false, this,prmBC000325,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000326", "INSERT INTO gam.[SecurityPolicyProp]([SecPolId], [SecPolPropId], [SecPolPropToken], [SecPolPropValue], [RepId]) VALUES(@SecPolId, @SecPolPropId, @SecPolPropToken, @SecPolPropValue, @RepId)", GxErrorMask.GX_NOMASK,prmBC000326)
                ,new CursorDef("BC000327", "UPDATE gam.[SecurityPolicyProp] SET [SecPolPropValue]=@SecPolPropValue  WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId AND [SecPolPropId] = @SecPolPropId AND [SecPolPropToken] = @SecPolPropToken", GxErrorMask.GX_NOMASK,prmBC000327)
                ,new CursorDef("BC000328", "DELETE FROM gam.[SecurityPolicyProp]  WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId AND [SecPolPropId] = @SecPolPropId AND [SecPolPropToken] = @SecPolPropToken", GxErrorMask.GX_NOMASK,prmBC000328)
                ,new CursorDef("BC000329", "SELECT [SecPolId], [SecPolPropId], [SecPolPropToken], [SecPolPropValue], [RepId] FROM gam.[SecurityPolicyProp] WITH (NOLOCK) WHERE [RepId] = @RepId AND [SecPolId] = @SecPolId ORDER BY [RepId], [SecPolId], [SecPolPropId], [SecPolPropToken]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000329,11, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000330", "SELECT [RepId] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000330,1, GxCacheFrequency.OFF ,true,false )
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
               case 22 :
               case 27 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((int[]) buf[4])[0] = rslt.getInt(5);
                  return;
               case 2 :
               case 3 :
               case 16 :
               case 21 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((int[]) buf[5])[0] = rslt.getInt(5);
                  return;
               case 4 :
               case 5 :
               case 7 :
               case 15 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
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
                  ((DateTime[]) buf[18])[0] = rslt.getGXDateTime(17);
                  ((bool[]) buf[19])[0] = rslt.wasNull(17);
                  ((string[]) buf[20])[0] = rslt.getVarchar(18);
                  ((bool[]) buf[21])[0] = rslt.wasNull(18);
                  ((DateTime[]) buf[22])[0] = rslt.getGXDateTime(19);
                  ((bool[]) buf[23])[0] = rslt.wasNull(19);
                  ((string[]) buf[24])[0] = rslt.getVarchar(20);
                  ((bool[]) buf[25])[0] = rslt.wasNull(20);
                  ((int[]) buf[26])[0] = rslt.getInt(21);
                  return;
               case 6 :
               case 12 :
               case 28 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  return;
               case 8 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  return;
               case 13 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  return;
               case 14 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  return;
               case 17 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  return;
               case 23 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  return;
         }
      }

   }

}
