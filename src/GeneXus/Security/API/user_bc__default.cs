using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Data-store helper of user_bc: the user row (gam.[User]), its attributes (gam.[UserAtt]) and
   /// their values (gam.[UserAttMultiValue]), plus the country lookup and the reference checks made
   /// before a user is deleted. Cursor i is def[i]; its buffers are the owner's i-th buffer group.
   /// </summary>
   public class user_bc__default : DataStoreHelperBase, IDataStoreHelper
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
          ,new UpdateCursor(def[12])
          ,new ForEachCursor(def[13])
          ,new ForEachCursor(def[14])
          ,new ForEachCursor(def[15])
          ,new ForEachCursor(def[16])
          ,new ForEachCursor(def[17])
          ,new ForEachCursor(def[18])
          ,new ForEachCursor(def[19])
          ,new UpdateCursor(def[20])
          ,new UpdateCursor(def[21])
          ,new UpdateCursor(def[22])
          ,new ForEachCursor(def[23])
          ,new ForEachCursor(def[24])
          ,new ForEachCursor(def[25])
          ,new UpdateCursor(def[26])
          ,new UpdateCursor(def[27])
          ,new UpdateCursor(def[28])
          ,new ForEachCursor(def[29])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmBC00052;
            prmBC00052 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserAttId",GXType.NChar,60,0) ,
            new ParDef("@UserAttMVId",GXType.NChar,60,0)
            };
            Object[] prmBC00053;
            prmBC00053 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserAttId",GXType.NChar,60,0) ,
            new ParDef("@UserAttMVId",GXType.NChar,60,0)
            };
            Object[] prmBC00054;
            prmBC00054 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserAttId",GXType.NChar,60,0)
            };
            Object[] prmBC00055;
            prmBC00055 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserAttId",GXType.NChar,60,0)
            };
            Object[] prmBC00056;
            prmBC00056 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0)
            };
            Object[] prmBC00057;
            prmBC00057 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0)
            };
            Object[] prmBC00058;
            prmBC00058 = new Object[] {
            new ParDef("@CountryId",GXType.NChar,9,0){Nullable=true}
            };
            Object[] prmBC00059;
            prmBC00059 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0)
            };
            Object[] prmBC000510;
            prmBC000510 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0)
            };
            Object[] prmBC000511;
            prmBC000511 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserName",GXType.NVarChar,100,60) ,
            new ParDef("@UserCreUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserUpdUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserNameSpace",GXType.NChar,60,0) ,
            new ParDef("@UserAutTypeName",GXType.NChar,60,0) ,
            new ParDef("@UserExtId",GXType.NVarChar,100,60){Nullable=true} ,
            new ParDef("@UserEMail",GXType.NVarChar,100,60) ,
            new ParDef("@UserPwd",GXType.NChar,254,0) ,
            new ParDef("@UserFirstName",GXType.NChar,60,0){Nullable=true} ,
            new ParDef("@UserLastName",GXType.NChar,60,0){Nullable=true} ,
            new ParDef("@UserBirthday",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@UserGender",GXType.NChar,1,0) ,
            new ParDef("@UserPhoto",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@UserPhoto_GXI",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@UserURLImage",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@UserURLProf",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@UserPhone",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@UserAddress",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@UserAddress2",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@UserCity",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@UserState",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@UserPostCode",GXType.NChar,60,0){Nullable=true} ,
            new ParDef("@UserLng",GXType.NChar,3,0){Nullable=true} ,
            new ParDef("@UserTimeZone",GXType.NChar,60,0){Nullable=true} ,
            new ParDef("@UserNotRcvInf",GXType.Boolean,4,0) ,
            new ParDef("@UserIsBlk",GXType.Boolean,4,0) ,
            new ParDef("@UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserIsAct",GXType.Boolean,4,0) ,
            new ParDef("@UserActKey",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@UserActDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserNotChgPwd",GXType.Boolean,4,0) ,
            new ParDef("@UserChgPwdNexLog",GXType.Boolean,4,0) ,
            new ParDef("@UserPwdNevExp",GXType.Boolean,4,0) ,
            new ParDef("@UserRecPwdKey",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@UserRecPwdKeyExp",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserRecPwdKeyDailyNumber",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@UserRecPwdKeyMonthNumber",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@UserRecPwdKeyLastDate",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@UserDateLastChgPwd",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserDateLastAuth",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserDataReqComplete",GXType.Boolean,4,0) ,
            new ParDef("@UserDataReqCompleteKey",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@UserIsDevice",GXType.Boolean,4,0) ,
            new ParDef("@UserIsDlt",GXType.Boolean,4,0) ,
            new ParDef("@UserPwdEncryption",GXType.NChar,3,0){Nullable=true} ,
            new ParDef("@UserEnableTwoFactorAuth",GXType.Boolean,4,0){Nullable=true} ,
            new ParDef("@UserOTPNumberLocked",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@UserOTPLastLockedDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserOTPDailyNumberCodes",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@UserOTPLastDateRequestCode",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@UserOTPFailedAttempts",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@UserTOTPEnable",GXType.Boolean,4,0){Nullable=true} ,
            new ParDef("@UserTOTPSecretKey",GXType.NChar,100,0){Nullable=true} ,
            new ParDef("@UserFailedLoginAttempts",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@UserLastFailedLoginAttempt",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserLngId",GXType.NChar,15,0){Nullable=true} ,
            new ParDef("@UserCreDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserUpdDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@CountryId",GXType.NChar,9,0){Nullable=true}
            };
            Object[] prmBC000512;
            prmBC000512 = new Object[] {
            new ParDef("@UserName",GXType.NVarChar,100,60) ,
            new ParDef("@UserCreUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserUpdUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserNameSpace",GXType.NChar,60,0) ,
            new ParDef("@UserAutTypeName",GXType.NChar,60,0) ,
            new ParDef("@UserExtId",GXType.NVarChar,100,60){Nullable=true} ,
            new ParDef("@UserEMail",GXType.NVarChar,100,60) ,
            new ParDef("@UserPwd",GXType.NChar,254,0) ,
            new ParDef("@UserFirstName",GXType.NChar,60,0){Nullable=true} ,
            new ParDef("@UserLastName",GXType.NChar,60,0){Nullable=true} ,
            new ParDef("@UserBirthday",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@UserGender",GXType.NChar,1,0) ,
            new ParDef("@UserURLImage",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@UserURLProf",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@UserPhone",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@UserAddress",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@UserAddress2",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@UserCity",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@UserState",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@UserPostCode",GXType.NChar,60,0){Nullable=true} ,
            new ParDef("@UserLng",GXType.NChar,3,0){Nullable=true} ,
            new ParDef("@UserTimeZone",GXType.NChar,60,0){Nullable=true} ,
            new ParDef("@UserNotRcvInf",GXType.Boolean,4,0) ,
            new ParDef("@UserIsBlk",GXType.Boolean,4,0) ,
            new ParDef("@UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserIsAct",GXType.Boolean,4,0) ,
            new ParDef("@UserActKey",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@UserActDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserNotChgPwd",GXType.Boolean,4,0) ,
            new ParDef("@UserChgPwdNexLog",GXType.Boolean,4,0) ,
            new ParDef("@UserPwdNevExp",GXType.Boolean,4,0) ,
            new ParDef("@UserRecPwdKey",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@UserRecPwdKeyExp",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserRecPwdKeyDailyNumber",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@UserRecPwdKeyMonthNumber",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@UserRecPwdKeyLastDate",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@UserDateLastChgPwd",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserDateLastAuth",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserDataReqComplete",GXType.Boolean,4,0) ,
            new ParDef("@UserDataReqCompleteKey",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@UserIsDevice",GXType.Boolean,4,0) ,
            new ParDef("@UserIsDlt",GXType.Boolean,4,0) ,
            new ParDef("@UserPwdEncryption",GXType.NChar,3,0){Nullable=true} ,
            new ParDef("@UserEnableTwoFactorAuth",GXType.Boolean,4,0){Nullable=true} ,
            new ParDef("@UserOTPNumberLocked",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@UserOTPLastLockedDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserOTPDailyNumberCodes",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@UserOTPLastDateRequestCode",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@UserOTPFailedAttempts",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@UserTOTPEnable",GXType.Boolean,4,0){Nullable=true} ,
            new ParDef("@UserTOTPSecretKey",GXType.NChar,100,0){Nullable=true} ,
            new ParDef("@UserFailedLoginAttempts",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@UserLastFailedLoginAttempt",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserLngId",GXType.NChar,15,0){Nullable=true} ,
            new ParDef("@UserCreDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserUpdDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@CountryId",GXType.NChar,9,0){Nullable=true} ,
            new ParDef("@UserGUID",GXType.NChar,40,0)
            };
            Object[] prmBC000513;
            prmBC000513 = new Object[] {
            new ParDef("@UserPhoto",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@UserPhoto_GXI",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@UserGUID",GXType.NChar,40,0)
            };
            Object[] prmBC000514;
            prmBC000514 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0)
            };
            Object[] prmBC000515;
            prmBC000515 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0)
            };
            Object[] prmBC000516;
            prmBC000516 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0)
            };
            Object[] prmBC000517;
            prmBC000517 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0)
            };
            Object[] prmBC000518;
            prmBC000518 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0)
            };
            Object[] prmBC000519;
            prmBC000519 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0)
            };
            Object[] prmBC000520;
            prmBC000520 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserAttId",GXType.NChar,60,0)
            };
            Object[] prmBC000521;
            prmBC000521 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserAttId",GXType.NChar,60,0)
            };
            Object[] prmBC000522;
            prmBC000522 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserAttId",GXType.NChar,60,0) ,
            new ParDef("@UserAttIsMV",GXType.Boolean,4,0) ,
            new ParDef("@UserAttToken",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@UserAttVal",GXType.NVarChar,2048,100){Nullable=true}
            };
            Object[] prmBC000523;
            prmBC000523 = new Object[] {
            new ParDef("@UserAttIsMV",GXType.Boolean,4,0) ,
            new ParDef("@UserAttToken",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@UserAttVal",GXType.NVarChar,2048,100){Nullable=true} ,
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserAttId",GXType.NChar,60,0)
            };
            Object[] prmBC000524;
            prmBC000524 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserAttId",GXType.NChar,60,0)
            };
            Object[] prmBC000525;
            prmBC000525 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0)
            };
            Object[] prmBC000526;
            prmBC000526 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserAttId",GXType.NChar,60,0) ,
            new ParDef("@UserAttMVId",GXType.NChar,60,0)
            };
            Object[] prmBC000527;
            prmBC000527 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserAttId",GXType.NChar,60,0) ,
            new ParDef("@UserAttMVId",GXType.NChar,60,0)
            };
            Object[] prmBC000528;
            prmBC000528 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserAttId",GXType.NChar,60,0) ,
            new ParDef("@UserAttMVId",GXType.NChar,60,0) ,
            new ParDef("@UserAttMVVal",GXType.NVarChar,2048,100){Nullable=true}
            };
            Object[] prmBC000529;
            prmBC000529 = new Object[] {
            new ParDef("@UserAttMVVal",GXType.NVarChar,2048,100){Nullable=true} ,
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserAttId",GXType.NChar,60,0) ,
            new ParDef("@UserAttMVId",GXType.NChar,60,0)
            };
            Object[] prmBC000530;
            prmBC000530 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserAttId",GXType.NChar,60,0) ,
            new ParDef("@UserAttMVId",GXType.NChar,60,0)
            };
            Object[] prmBC000531;
            prmBC000531 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserAttId",GXType.NChar,60,0)
            };
            def= new CursorDef[] {
                 new CursorDef("BC00052", "SELECT [UserGUID], [UserAttId], [UserAttMVId], [UserAttMVVal] FROM gam.[UserAttMultiValue] WITH (UPDLOCK) WHERE [UserGUID] = @UserGUID AND [UserAttId] = @UserAttId AND [UserAttMVId] = @UserAttMVId",true, GxErrorMask.GX_NOMASK, false, this,prmBC00052,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00053", "SELECT [UserGUID], [UserAttId], [UserAttMVId], [UserAttMVVal] FROM gam.[UserAttMultiValue] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [UserAttId] = @UserAttId AND [UserAttMVId] = @UserAttMVId",false, GxErrorMask.GX_NOMASK, false, this,prmBC00053,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00054", "SELECT [UserGUID], [UserAttId], [UserAttIsMV], [UserAttToken], [UserAttVal] FROM gam.[UserAtt] WITH (UPDLOCK) WHERE [UserGUID] = @UserGUID AND [UserAttId] = @UserAttId",true, GxErrorMask.GX_NOMASK, false, this,prmBC00054,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00055", "SELECT [UserGUID], [UserAttId], [UserAttIsMV], [UserAttToken], [UserAttVal] FROM gam.[UserAtt] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [UserAttId] = @UserAttId",false, GxErrorMask.GX_NOMASK, false, this,prmBC00055,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00056", "SELECT [UserGUID], [UserName], [UserCreUser], [UserUpdUser], [UserNameSpace], [UserAutTypeName], [UserExtId], [UserEMail], [UserPwd], [UserFirstName], [UserLastName], [UserBirthday], [UserGender], [UserPhoto_GXI], [UserURLImage], [UserURLProf], [UserPhone], [UserAddress], [UserAddress2], [UserCity], [UserState], [UserPostCode], [UserLng], [UserTimeZone], [UserNotRcvInf], [UserIsBlk], [UserBlkLastDate], [UserIsAct], [UserActKey], [UserActDate], [UserNotChgPwd], [UserChgPwdNexLog], [UserPwdNevExp], [UserRecPwdKey], [UserRecPwdKeyExp], [UserRecPwdKeyDailyNumber], [UserRecPwdKeyMonthNumber], [UserRecPwdKeyLastDate], [UserDateLastChgPwd], [UserDateLastAuth], [UserDataReqComplete], [UserDataReqCompleteKey], [UserIsDevice], [UserIsDlt], [UserPwdEncryption], [UserEnableTwoFactorAuth], [UserOTPNumberLocked], [UserOTPLastLockedDate], [UserOTPDailyNumberCodes], [UserOTPLastDateRequestCode], [UserOTPFailedAttempts], [UserTOTPEnable], [UserTOTPSecretKey], [UserFailedLoginAttempts], [UserLastFailedLoginAttempt], [UserLngId], [UserCreDate], [UserUpdDate], [CountryId], [UserPhoto] FROM gam.[User] WITH (UPDLOCK) WHERE [UserGUID] = @UserGUID",true, GxErrorMask.GX_NOMASK, false, this,prmBC00056,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00057", "SELECT [UserGUID], [UserName], [UserCreUser], [UserUpdUser], [UserNameSpace], [UserAutTypeName], [UserExtId], [UserEMail], [UserPwd], [UserFirstName], [UserLastName], [UserBirthday], [UserGender], [UserPhoto_GXI], [UserURLImage], [UserURLProf], [UserPhone], [UserAddress], [UserAddress2], [UserCity], [UserState], [UserPostCode], [UserLng], [UserTimeZone], [UserNotRcvInf], [UserIsBlk], [UserBlkLastDate], [UserIsAct], [UserActKey], [UserActDate], [UserNotChgPwd], [UserChgPwdNexLog], [UserPwdNevExp], [UserRecPwdKey], [UserRecPwdKeyExp], [UserRecPwdKeyDailyNumber], [UserRecPwdKeyMonthNumber], [UserRecPwdKeyLastDate], [UserDateLastChgPwd], [UserDateLastAuth], [UserDataReqComplete], [UserDataReqCompleteKey], [UserIsDevice], [UserIsDlt], [UserPwdEncryption], [UserEnableTwoFactorAuth], [UserOTPNumberLocked], [UserOTPLastLockedDate], [UserOTPDailyNumberCodes], [UserOTPLastDateRequestCode], [UserOTPFailedAttempts], [UserTOTPEnable], [UserTOTPSecretKey], [UserFailedLoginAttempts], [UserLastFailedLoginAttempt], [UserLngId], [UserCreDate], [UserUpdDate], [CountryId], [UserPhoto] FROM gam.[User] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID",false, GxErrorMask.GX_NOMASK, false, this,prmBC00057,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00058", "SELECT [CountryId] FROM gam.[Country] WITH (NOLOCK) WHERE [CountryId] = @CountryId",false, GxErrorMask.GX_NOMASK, false, this,prmBC00058,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00059", "SELECT TM1.[UserGUID], TM1.[UserName], TM1.[UserCreUser], TM1.[UserUpdUser], TM1.[UserNameSpace], TM1.[UserAutTypeName], TM1.[UserExtId], TM1.[UserEMail], TM1.[UserPwd], TM1.[UserFirstName], TM1.[UserLastName], TM1.[UserBirthday], TM1.[UserGender], TM1.[UserPhoto_GXI], TM1.[UserURLImage], TM1.[UserURLProf], TM1.[UserPhone], TM1.[UserAddress], TM1.[UserAddress2], TM1.[UserCity], TM1.[UserState], TM1.[UserPostCode], TM1.[UserLng], TM1.[UserTimeZone], TM1.[UserNotRcvInf], TM1.[UserIsBlk], TM1.[UserBlkLastDate], TM1.[UserIsAct], TM1.[UserActKey], TM1.[UserActDate], TM1.[UserNotChgPwd], TM1.[UserChgPwdNexLog], TM1.[UserPwdNevExp], TM1.[UserRecPwdKey], TM1.[UserRecPwdKeyExp], TM1.[UserRecPwdKeyDailyNumber], TM1.[UserRecPwdKeyMonthNumber], TM1.[UserRecPwdKeyLastDate], TM1.[UserDateLastChgPwd], TM1.[UserDateLastAuth], TM1.[UserDataReqComplete], TM1.[UserDataReqCompleteKey], TM1.[UserIsDevice], TM1.[UserIsDlt], TM1.[UserPwdEncryption], TM1.[UserEnableTwoFactorAuth], TM1.[UserOTPNumberLocked], TM1.[UserOTPLastLockedDate], TM1.[UserOTPDailyNumberCodes], TM1.[UserOTPLastDateRequestCode], TM1.[UserOTPFailedAttempts], TM1.[UserTOTPEnable], TM1.[UserTOTPSecretKey], TM1.[UserFailedLoginAttempts], TM1.[UserLastFailedLoginAttempt], TM1.[UserLngId], TM1.[UserCreDate], TM1.[UserUpdDate], TM1.[CountryId], TM1.[UserPhoto] FROM gam.[User] TM1 WITH (NOLOCK) WHERE TM1.[UserGUID] = @UserGUID ORDER BY TM1.[UserGUID]",false, GxErrorMask.GX_NOMASK, false, this,prmBC00059,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000510", "SELECT [UserGUID] FROM gam.[User] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID",false, GxErrorMask.GX_NOMASK, false, this,prmBC000510,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000511", "INSERT INTO gam.[User]([UserGUID], [UserName], [UserCreUser], [UserUpdUser], [UserNameSpace], [UserAutTypeName], [UserExtId], [UserEMail], [UserPwd], [UserFirstName], [UserLastName], [UserBirthday], [UserGender], [UserPhoto], [UserPhoto_GXI], [UserURLImage], [UserURLProf], [UserPhone], [UserAddress], [UserAddress2], [UserCity], [UserState], [UserPostCode], [UserLng], [UserTimeZone], [UserNotRcvInf], [UserIsBlk], [UserBlkLastDate], [UserIsAct], [UserActKey], [UserActDate], [UserNotChgPwd], [UserChgPwdNexLog], [UserPwdNevExp], [UserRecPwdKey], [UserRecPwdKeyExp], [UserRecPwdKeyDailyNumber], [UserRecPwdKeyMonthNumber], [UserRecPwdKeyLastDate], [UserDateLastChgPwd], [UserDateLastAuth], [UserDataReqComplete], [UserDataReqCompleteKey], [UserIsDevice], [UserIsDlt], [UserPwdEncryption], [UserEnableTwoFactorAuth], [UserOTPNumberLocked], [UserOTPLastLockedDate], [UserOTPDailyNumberCodes], [UserOTPLastDateRequestCode], [UserOTPFailedAttempts], [UserTOTPEnable], [UserTOTPSecretKey], [UserFailedLoginAttempts], [UserLastFailedLoginAttempt], [UserLngId], [UserCreDate], [UserUpdDate], [CountryId]) VALUES(@UserGUID, @UserName, @UserCreUser, @UserUpdUser, @UserNameSpace, @UserAutTypeName, @UserExtId, @UserEMail, @UserPwd, @UserFirstName, @UserLastName, @UserBirthday, @UserGender, @UserPhoto, @UserPhoto_GXI, @UserURLImage, @UserURLProf, @UserPhone, @UserAddress, @UserAddress2, @UserCity, @UserState, @UserPostCode, @UserLng, @UserTimeZone, @UserNotRcvInf, @UserIsBlk, @UserBlkLastDate, @UserIsAct, @UserActKey, @UserActDate, @UserNotChgPwd, @UserChgPwdNexLog, @UserPwdNevExp, @UserRecPwdKey, @UserRecPwdKeyExp, @UserRecPwdKeyDailyNumber, @UserRecPwdKeyMonthNumber, @UserRecPwdKeyLastDate, @UserDateLastChgPwd, @UserDateLastAuth, @UserDataReqComplete, @UserDataReqCompleteKey, @UserIsDevice, @UserIsDlt, @UserPwdEncryption, @UserEnableTwoFactorAuth, @UserOTPNumberLocked, @UserOTPLastLockedDate, @UserOTPDailyNumberCodes, @UserOTPLastDateRequestCode, @UserOTPFailedAttempts, @UserTOTPEnable, @UserTOTPSecretKey, @UserFailedLoginAttempts, @UserLastFailedLoginAttempt, @UserLngId, @UserCreDate, @UserUpdDate, @CountryId)", GxErrorMask.GX_NOMASK,prmBC000511)
                ,new CursorDef("BC000512", "UPDATE gam.[User] SET [UserName]=@UserName, [UserCreUser]=@UserCreUser, [UserUpdUser]=@UserUpdUser, [UserNameSpace]=@UserNameSpace, [UserAutTypeName]=@UserAutTypeName, [UserExtId]=@UserExtId, [UserEMail]=@UserEMail, [UserPwd]=@UserPwd, [UserFirstName]=@UserFirstName, [UserLastName]=@UserLastName, [UserBirthday]=@UserBirthday, [UserGender]=@UserGender, [UserURLImage]=@UserURLImage, [UserURLProf]=@UserURLProf, [UserPhone]=@UserPhone, [UserAddress]=@UserAddress, [UserAddress2]=@UserAddress2, [UserCity]=@UserCity, [UserState]=@UserState, [UserPostCode]=@UserPostCode, [UserLng]=@UserLng, [UserTimeZone]=@UserTimeZone, [UserNotRcvInf]=@UserNotRcvInf, [UserIsBlk]=@UserIsBlk, [UserBlkLastDate]=@UserBlkLastDate, [UserIsAct]=@UserIsAct, [UserActKey]=@UserActKey, [UserActDate]=@UserActDate, [UserNotChgPwd]=@UserNotChgPwd, [UserChgPwdNexLog]=@UserChgPwdNexLog, [UserPwdNevExp]=@UserPwdNevExp, [UserRecPwdKey]=@UserRecPwdKey, [UserRecPwdKeyExp]=@UserRecPwdKeyExp, [UserRecPwdKeyDailyNumber]=@UserRecPwdKeyDailyNumber, [UserRecPwdKeyMonthNumber]=@UserRecPwdKeyMonthNumber, [UserRecPwdKeyLastDate]=@UserRecPwdKeyLastDate, [UserDateLastChgPwd]=@UserDateLastChgPwd, [UserDateLastAuth]=@UserDateLastAuth, [UserDataReqComplete]=@UserDataReqComplete, [UserDataReqCompleteKey]=@UserDataReqCompleteKey, [UserIsDevice]=@UserIsDevice, [UserIsDlt]=@UserIsDlt, [UserPwdEncryption]=@UserPwdEncryption, [UserEnableTwoFactorAuth]=@UserEnableTwoFactorAuth, [UserOTPNumberLocked]=@UserOTPNumberLocked, [UserOTPLastLockedDate]=@UserOTPLastLockedDate, [UserOTPDailyNumberCodes]=@UserOTPDailyNumberCodes, [UserOTPLastDateRequestCode]=@UserOTPLastDateRequestCode, [UserOTPFailedAttempts]=@UserOTPFailedAttempts, [UserTOTPEnable]=@UserTOTPEnable, [UserTOTPSecretKey]=@UserTOTPSecretKey, [UserFailedLoginAttempts]=@UserFailedLoginAttempts, [UserLastFailedLoginAttempt]=@UserLastFailedLoginAttempt, [UserLngId]=@UserLngId, [UserCreDate]=@UserCreDate, [UserUpdDate]=@UserUpdDate, [CountryId]=@CountryId  WHERE [UserGUID] = @UserGUID", GxErrorMask.GX_NOMASK,prmBC000512)
                ,new CursorDef("BC000513", "UPDATE gam.[User] SET [UserPhoto]=@UserPhoto, [UserPhoto_GXI]=@UserPhoto_GXI  WHERE [UserGUID] = @UserGUID", GxErrorMask.GX_NOMASK,prmBC000513)
                ,new CursorDef("BC000514", "DELETE FROM gam.[User]  WHERE [UserGUID] = @UserGUID", GxErrorMask.GX_NOMASK,prmBC000514)
                ,new CursorDef("BC000515", "SELECT TOP 1 [UserGUID], [UserPropID], [UserPropToken] FROM gam.[UserProp] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID",false, GxErrorMask.GX_NOMASK, false, this,prmBC000515,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000516", "SELECT TOP 1 [UserGUID], [UserAttId] FROM gam.[UserAtt] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID",false, GxErrorMask.GX_NOMASK, false, this,prmBC000516,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000517", "SELECT TOP 1 [UserGUID], [RepId] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID",false, GxErrorMask.GX_NOMASK, false, this,prmBC000517,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000518", "SELECT TOP 1 [UserGUID], [UserHisPwdDate] FROM gam.[UserHisPwd] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID",false, GxErrorMask.GX_NOMASK, false, this,prmBC000518,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000519", "SELECT TM1.[UserGUID], TM1.[UserName], TM1.[UserCreUser], TM1.[UserUpdUser], TM1.[UserNameSpace], TM1.[UserAutTypeName], TM1.[UserExtId], TM1.[UserEMail], TM1.[UserPwd], TM1.[UserFirstName], TM1.[UserLastName], TM1.[UserBirthday], TM1.[UserGender], TM1.[UserPhoto_GXI], TM1.[UserURLImage], TM1.[UserURLProf], TM1.[UserPhone], TM1.[UserAddress], TM1.[UserAddress2], TM1.[UserCity], TM1.[UserState], TM1.[UserPostCode], TM1.[UserLng], TM1.[UserTimeZone], TM1.[UserNotRcvInf], TM1.[UserIsBlk], TM1.[UserBlkLastDate], TM1.[UserIsAct], TM1.[UserActKey], TM1.[UserActDate], TM1.[UserNotChgPwd], TM1.[UserChgPwdNexLog], TM1.[UserPwdNevExp], TM1.[UserRecPwdKey], TM1.[UserRecPwdKeyExp], TM1.[UserRecPwdKeyDailyNumber], TM1.[UserRecPwdKeyMonthNumber], TM1.[UserRecPwdKeyLastDate], TM1.[UserDateLastChgPwd], TM1.[UserDateLastAuth], TM1.[UserDataReqComplete], TM1.[UserDataReqCompleteKey], TM1.[UserIsDevice], TM1.[UserIsDlt], TM1.[UserPwdEncryption], TM1.[UserEnableTwoFactorAuth], TM1.[UserOTPNumberLocked], TM1.[UserOTPLastLockedDate], TM1.[UserOTPDailyNumberCodes], TM1.[UserOTPLastDateRequestCode], TM1.[UserOTPFailedAttempts], TM1.[UserTOTPEnable], TM1.[UserTOTPSecretKey], TM1.[UserFailedLoginAttempts], TM1.[UserLastFailedLoginAttempt], TM1.[UserLngId], TM1.[UserCreDate], TM1.[UserUpdDate], TM1.[CountryId], TM1.[UserPhoto] FROM gam.[User] TM1 WITH (NOLOCK) WHERE TM1.[UserGUID] = @UserGUID ORDER BY TM1.[UserGUID]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000519,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000520", "SELECT [UserGUID], [UserAttId], [UserAttIsMV], [UserAttToken], [UserAttVal] FROM gam.[UserAtt] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [UserAttId] = @UserAttId ORDER BY [UserGUID], [UserAttId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000520,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000521", "SELECT [UserGUID], [UserAttId] FROM gam.[UserAtt] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [UserAttId] = @UserAttId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000521,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000522", "INSERT INTO gam.[UserAtt]([UserGUID], [UserAttId], [UserAttIsMV], [UserAttToken], [UserAttVal]) VALUES(@UserGUID, @UserAttId, @UserAttIsMV, @UserAttToken, @UserAttVal)", GxErrorMask.GX_NOMASK,prmBC000522)
                ,new CursorDef("BC000523", "UPDATE gam.[UserAtt] SET [UserAttIsMV]=@UserAttIsMV, [UserAttToken]=@UserAttToken, [UserAttVal]=@UserAttVal  WHERE [UserGUID] = @UserGUID AND [UserAttId] = @UserAttId", GxErrorMask.GX_NOMASK,prmBC000523)
                ,new CursorDef("BC000524", "DELETE FROM gam.[UserAtt]  WHERE [UserGUID] = @UserGUID AND [UserAttId] = @UserAttId", GxErrorMask.GX_NOMASK,prmBC000524)
                ,new CursorDef("BC000525", "SELECT [UserGUID], [UserAttId], [UserAttIsMV], [UserAttToken], [UserAttVal] FROM gam.[UserAtt] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID ORDER BY [UserGUID], [UserAttId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000525,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000526", "SELECT [UserGUID], [UserAttId], [UserAttMVId], [UserAttMVVal] FROM gam.[UserAttMultiValue] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [UserAttId] = @UserAttId AND [UserAttMVId] = @UserAttMVId ORDER BY [UserGUID], [UserAttId], [UserAttMVId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000526,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000527", "SELECT [UserGUID], [UserAttId], [UserAttMVId] FROM gam.[UserAttMultiValue] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [UserAttId] = @UserAttId AND [UserAttMVId] = @UserAttMVId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000527,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000528", "INSERT INTO gam.[UserAttMultiValue]([UserGUID], [UserAttId], [UserAttMVId], [UserAttMVVal]) VALUES(@UserGUID, @UserAttId, @UserAttMVId, @UserAttMVVal)", GxErrorMask.GX_NOMASK,prmBC000528)
                ,new CursorDef("BC000529", "UPDATE gam.[UserAttMultiValue] SET [UserAttMVVal]=@UserAttMVVal  WHERE [UserGUID] = @UserGUID AND [UserAttId] = @UserAttId AND [UserAttMVId] = @UserAttMVId", GxErrorMask.GX_NOMASK,prmBC000529)
                ,new CursorDef("BC000530", "DELETE FROM gam.[UserAttMultiValue]  WHERE [UserGUID] = @UserGUID AND [UserAttId] = @UserAttId AND [UserAttMVId] = @UserAttMVId", GxErrorMask.GX_NOMASK,prmBC000530)
                ,new CursorDef("BC000531", "SELECT [UserGUID], [UserAttId], [UserAttMVId], [UserAttMVVal] FROM gam.[UserAttMultiValue] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [UserAttId] = @UserAttId ORDER BY [UserGUID], [UserAttId], [UserAttMVId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000531,100, GxCacheFrequency.OFF ,true,false )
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
               case 24 :
               case 29 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((string[]) buf[1])[0] = rslt.getString(2, 60);
                  ((string[]) buf[2])[0] = rslt.getString(3, 60);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  return;
               case 2 :
               case 3 :
               case 18 :
               case 23 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((string[]) buf[1])[0] = rslt.getString(2, 60);
                  ((bool[]) buf[2])[0] = rslt.getBool(3);
                  ((string[]) buf[3])[0] = rslt.getString(4, 40);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((string[]) buf[5])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  return;
               case 4 :
               case 5 :
               case 7 :
               case 17 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((string[]) buf[4])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((string[]) buf[6])[0] = rslt.getString(5, 60);
                  ((string[]) buf[7])[0] = rslt.getString(6, 60);
                  ((string[]) buf[8])[0] = rslt.getVarchar(7);
                  ((bool[]) buf[9])[0] = rslt.wasNull(7);
                  ((string[]) buf[10])[0] = rslt.getVarchar(8);
                  ((string[]) buf[11])[0] = rslt.getString(9, 254);
                  ((string[]) buf[12])[0] = rslt.getString(10, 60);
                  ((bool[]) buf[13])[0] = rslt.wasNull(10);
                  ((string[]) buf[14])[0] = rslt.getString(11, 60);
                  ((bool[]) buf[15])[0] = rslt.wasNull(11);
                  ((DateTime[]) buf[16])[0] = rslt.getGXDate(12);
                  ((bool[]) buf[17])[0] = rslt.wasNull(12);
                  ((string[]) buf[18])[0] = rslt.getString(13, 1);
                  ((string[]) buf[19])[0] = rslt.getVarchar(14);
                  ((bool[]) buf[20])[0] = rslt.wasNull(14);
                  ((string[]) buf[21])[0] = rslt.getVarchar(15);
                  ((bool[]) buf[22])[0] = rslt.wasNull(15);
                  ((string[]) buf[23])[0] = rslt.getVarchar(16);
                  ((bool[]) buf[24])[0] = rslt.wasNull(16);
                  ((string[]) buf[25])[0] = rslt.getString(17, 254);
                  ((bool[]) buf[26])[0] = rslt.wasNull(17);
                  ((string[]) buf[27])[0] = rslt.getString(18, 254);
                  ((bool[]) buf[28])[0] = rslt.wasNull(18);
                  ((string[]) buf[29])[0] = rslt.getString(19, 254);
                  ((bool[]) buf[30])[0] = rslt.wasNull(19);
                  ((string[]) buf[31])[0] = rslt.getString(20, 254);
                  ((bool[]) buf[32])[0] = rslt.wasNull(20);
                  ((string[]) buf[33])[0] = rslt.getString(21, 254);
                  ((bool[]) buf[34])[0] = rslt.wasNull(21);
                  ((string[]) buf[35])[0] = rslt.getString(22, 60);
                  ((bool[]) buf[36])[0] = rslt.wasNull(22);
                  ((string[]) buf[37])[0] = rslt.getString(23, 3);
                  ((bool[]) buf[38])[0] = rslt.wasNull(23);
                  ((string[]) buf[39])[0] = rslt.getString(24, 60);
                  ((bool[]) buf[40])[0] = rslt.wasNull(24);
                  ((bool[]) buf[41])[0] = rslt.getBool(25);
                  ((bool[]) buf[42])[0] = rslt.getBool(26);
                  ((DateTime[]) buf[43])[0] = rslt.getGXDateTime(27);
                  ((bool[]) buf[44])[0] = rslt.wasNull(27);
                  ((bool[]) buf[45])[0] = rslt.getBool(28);
                  ((string[]) buf[46])[0] = rslt.getString(29, 40);
                  ((bool[]) buf[47])[0] = rslt.wasNull(29);
                  ((DateTime[]) buf[48])[0] = rslt.getGXDateTime(30);
                  ((bool[]) buf[49])[0] = rslt.wasNull(30);
                  ((bool[]) buf[50])[0] = rslt.getBool(31);
                  ((bool[]) buf[51])[0] = rslt.getBool(32);
                  ((bool[]) buf[52])[0] = rslt.getBool(33);
                  ((string[]) buf[53])[0] = rslt.getString(34, 40);
                  ((bool[]) buf[54])[0] = rslt.wasNull(34);
                  ((DateTime[]) buf[55])[0] = rslt.getGXDateTime(35);
                  ((bool[]) buf[56])[0] = rslt.wasNull(35);
                  ((short[]) buf[57])[0] = rslt.getShort(36);
                  ((bool[]) buf[58])[0] = rslt.wasNull(36);
                  ((short[]) buf[59])[0] = rslt.getShort(37);
                  ((bool[]) buf[60])[0] = rslt.wasNull(37);
                  ((DateTime[]) buf[61])[0] = rslt.getGXDate(38);
                  ((bool[]) buf[62])[0] = rslt.wasNull(38);
                  ((DateTime[]) buf[63])[0] = rslt.getGXDateTime(39);
                  ((bool[]) buf[64])[0] = rslt.wasNull(39);
                  ((DateTime[]) buf[65])[0] = rslt.getGXDateTime(40);
                  ((bool[]) buf[66])[0] = rslt.wasNull(40);
                  ((bool[]) buf[67])[0] = rslt.getBool(41);
                  ((string[]) buf[68])[0] = rslt.getString(42, 254);
                  ((bool[]) buf[69])[0] = rslt.wasNull(42);
                  ((bool[]) buf[70])[0] = rslt.getBool(43);
                  ((bool[]) buf[71])[0] = rslt.getBool(44);
                  ((string[]) buf[72])[0] = rslt.getString(45, 3);
                  ((bool[]) buf[73])[0] = rslt.wasNull(45);
                  ((bool[]) buf[74])[0] = rslt.getBool(46);
                  ((bool[]) buf[75])[0] = rslt.wasNull(46);
                  ((short[]) buf[76])[0] = rslt.getShort(47);
                  ((bool[]) buf[77])[0] = rslt.wasNull(47);
                  ((DateTime[]) buf[78])[0] = rslt.getGXDateTime(48);
                  ((bool[]) buf[79])[0] = rslt.wasNull(48);
                  ((short[]) buf[80])[0] = rslt.getShort(49);
                  ((bool[]) buf[81])[0] = rslt.wasNull(49);
                  ((DateTime[]) buf[82])[0] = rslt.getGXDate(50);
                  ((bool[]) buf[83])[0] = rslt.wasNull(50);
                  ((short[]) buf[84])[0] = rslt.getShort(51);
                  ((bool[]) buf[85])[0] = rslt.wasNull(51);
                  ((bool[]) buf[86])[0] = rslt.getBool(52);
                  ((bool[]) buf[87])[0] = rslt.wasNull(52);
                  ((string[]) buf[88])[0] = rslt.getString(53, 100);
                  ((bool[]) buf[89])[0] = rslt.wasNull(53);
                  ((short[]) buf[90])[0] = rslt.getShort(54);
                  ((bool[]) buf[91])[0] = rslt.wasNull(54);
                  ((DateTime[]) buf[92])[0] = rslt.getGXDateTime(55);
                  ((bool[]) buf[93])[0] = rslt.wasNull(55);
                  ((string[]) buf[94])[0] = rslt.getString(56, 15);
                  ((bool[]) buf[95])[0] = rslt.wasNull(56);
                  ((DateTime[]) buf[96])[0] = rslt.getGXDateTime(57);
                  ((bool[]) buf[97])[0] = rslt.wasNull(57);
                  ((DateTime[]) buf[98])[0] = rslt.getGXDateTime(58);
                  ((bool[]) buf[99])[0] = rslt.wasNull(58);
                  ((string[]) buf[100])[0] = rslt.getString(59, 9);
                  ((bool[]) buf[101])[0] = rslt.wasNull(59);
                  ((string[]) buf[102])[0] = rslt.getVarchar(60);
                  ((bool[]) buf[103])[0] = rslt.wasNull(60);
                  return;
               case 6 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 9);
                  return;
               case 8 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  return;
               case 13 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((string[]) buf[1])[0] = rslt.getString(2, 60);
                  ((string[]) buf[2])[0] = rslt.getString(3, 40);
                  return;
               case 14 :
               case 19 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((string[]) buf[1])[0] = rslt.getString(2, 60);
                  return;
               case 15 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  return;
               case 16 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2);
                  return;
               case 25 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((string[]) buf[1])[0] = rslt.getString(2, 60);
                  ((string[]) buf[2])[0] = rslt.getString(3, 60);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
