using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Data-store helper of userrepository_bc: a user's membership in a repository
   /// (gam.[UserRepository]) and its properties (gam.[UserRepositoryProp]), the foreign-key checks
   /// and the reference checks made before a membership is deleted. Cursor i is def[i].
   /// </summary>
   public class userrepository_bc__default : DataStoreHelperBase, IDataStoreHelper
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
          ,new ForEachCursor(def[9])
          ,new ForEachCursor(def[10])
          ,new UpdateCursor(def[11])
          ,new UpdateCursor(def[12])
          ,new UpdateCursor(def[13])
          ,new ForEachCursor(def[14])
          ,new ForEachCursor(def[15])
          ,new ForEachCursor(def[16])
          ,new ForEachCursor(def[17])
          ,new ForEachCursor(def[18])
          ,new ForEachCursor(def[19])
          ,new ForEachCursor(def[20])
          ,new ForEachCursor(def[21])
          ,new ForEachCursor(def[22])
          ,new ForEachCursor(def[23])
          ,new UpdateCursor(def[24])
          ,new UpdateCursor(def[25])
          ,new UpdateCursor(def[26])
          ,new ForEachCursor(def[27])
          ,new ForEachCursor(def[28])
          ,new ForEachCursor(def[29])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmBC000Y2;
            prmBC000Y2 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserRepPropId",GXType.NChar,60,0) ,
            new ParDef("@UserRepPropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000Y3;
            prmBC000Y3 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserRepPropId",GXType.NChar,60,0) ,
            new ParDef("@UserRepPropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000Y4;
            prmBC000Y4 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y5;
            prmBC000Y5 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y6;
            prmBC000Y6 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true}
            };
            Object[] prmBC000Y7;
            prmBC000Y7 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y8;
            prmBC000Y8 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserRepMainRoleId",GXType.Int64,12,0){Nullable=true}
            };
            Object[] prmBC000Y9;
            prmBC000Y9 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserRepSecPolId",GXType.Int32,9,0){Nullable=true}
            };
            Object[] prmBC000Y10;
            prmBC000Y10 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserRepQstUserId",GXType.Int32,9,0){Nullable=true}
            };
            Object[] prmBC000Y11;
            prmBC000Y11 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y12;
            prmBC000Y12 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y13;
            prmBC000Y13 = new Object[] {
            new ParDef("@UserRepRecPwdAns",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@UserRepCreDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserRepCreUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserRepUpdDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserRepUpdUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserRepMainRoleId",GXType.Int64,12,0){Nullable=true} ,
            new ParDef("@UserRepSecPolId",GXType.Int32,9,0){Nullable=true} ,
            new ParDef("@UserRepQstUserId",GXType.Int32,9,0){Nullable=true}
            };
            Object[] prmBC000Y14;
            prmBC000Y14 = new Object[] {
            new ParDef("@UserRepRecPwdAns",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@UserRepCreDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserRepCreUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserRepUpdDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserRepUpdUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserRepMainRoleId",GXType.Int64,12,0){Nullable=true} ,
            new ParDef("@UserRepSecPolId",GXType.Int32,9,0){Nullable=true} ,
            new ParDef("@UserRepQstUserId",GXType.Int32,9,0){Nullable=true} ,
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y15;
            prmBC000Y15 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y16;
            prmBC000Y16 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y17;
            prmBC000Y17 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y18;
            prmBC000Y18 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y19;
            prmBC000Y19 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y20;
            prmBC000Y20 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y21;
            prmBC000Y21 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y22;
            prmBC000Y22 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y23;
            prmBC000Y23 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y24;
            prmBC000Y24 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserRepPropId",GXType.NChar,60,0) ,
            new ParDef("@UserRepPropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000Y25;
            prmBC000Y25 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserRepPropId",GXType.NChar,60,0) ,
            new ParDef("@UserRepPropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000Y26;
            prmBC000Y26 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@UserRepPropId",GXType.NChar,60,0) ,
            new ParDef("@UserRepPropToken",GXType.NChar,40,0) ,
            new ParDef("@UserRepPropValue",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y27;
            prmBC000Y27 = new Object[] {
            new ParDef("@UserRepPropValue",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserRepPropId",GXType.NChar,60,0) ,
            new ParDef("@UserRepPropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000Y28;
            prmBC000Y28 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserRepPropId",GXType.NChar,60,0) ,
            new ParDef("@UserRepPropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000Y29;
            prmBC000Y29 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000Y30;
            prmBC000Y30 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true}
            };
            Object[] prmBC000Y31;
            prmBC000Y31 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            def= new CursorDef[] {
                 new CursorDef("BC000Y2", "SELECT [UserGUID], [UserRepPropId], [UserRepPropToken], [UserRepPropValue], [RepId] FROM gam.[UserRepositoryProp] WITH (UPDLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserRepPropId] = @UserRepPropId AND [UserRepPropToken] = @UserRepPropToken",true, GxErrorMask.GX_NOMASK, false, this,prmBC000Y2,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y3", "SELECT [UserGUID], [UserRepPropId], [UserRepPropToken], [UserRepPropValue], [RepId] FROM gam.[UserRepositoryProp] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserRepPropId] = @UserRepPropId AND [UserRepPropToken] = @UserRepPropToken",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y3,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y4", "SELECT [UserRepRecPwdAns], [UserRepCreDate], [UserRepCreUser], [UserRepUpdDate], [UserRepUpdUser], [UserGUID], [RepId], [UserRepMainRoleId], [UserRepSecPolId], [UserRepQstUserId] FROM gam.[UserRepository] WITH (UPDLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId",true, GxErrorMask.GX_NOMASK, false, this,prmBC000Y4,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y5", "SELECT [UserRepRecPwdAns], [UserRepCreDate], [UserRepCreUser], [UserRepUpdDate], [UserRepUpdUser], [UserGUID], [RepId], [UserRepMainRoleId], [UserRepSecPolId], [UserRepQstUserId] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y5,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y6", "SELECT [UserGUID] FROM gam.[User] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y6,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y7", "SELECT [RepId] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y7,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y8", "SELECT [RepId] FROM gam.[Role] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleId] = @UserRepMainRoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y8,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y9", "SELECT [RepId] FROM gam.[SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = @RepId AND [SecPolId] = @UserRepSecPolId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y9,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y10", "SELECT [RepId] FROM gam.[QuestionUser] WITH (NOLOCK) WHERE [RepId] = @RepId AND [QstUserId] = @UserRepQstUserId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y10,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y11", "SELECT TM1.[UserRepRecPwdAns], TM1.[UserRepCreDate], TM1.[UserRepCreUser], TM1.[UserRepUpdDate], TM1.[UserRepUpdUser], TM1.[UserGUID], TM1.[RepId], TM1.[UserRepMainRoleId], TM1.[UserRepSecPolId], TM1.[UserRepQstUserId] FROM gam.[UserRepository] TM1 WITH (NOLOCK) WHERE TM1.[UserGUID] = @UserGUID AND TM1.[RepId] = @RepId ORDER BY TM1.[UserGUID], TM1.[RepId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y11,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y12", "SELECT [UserGUID], [RepId] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y12,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y13", "INSERT INTO gam.[UserRepository]([UserRepRecPwdAns], [UserRepCreDate], [UserRepCreUser], [UserRepUpdDate], [UserRepUpdUser], [UserGUID], [RepId], [UserRepMainRoleId], [UserRepSecPolId], [UserRepQstUserId]) VALUES(@UserRepRecPwdAns, @UserRepCreDate, @UserRepCreUser, @UserRepUpdDate, @UserRepUpdUser, @UserGUID, @RepId, @UserRepMainRoleId, @UserRepSecPolId, @UserRepQstUserId)", GxErrorMask.GX_NOMASK,prmBC000Y13)
                ,new CursorDef("BC000Y14", "UPDATE gam.[UserRepository] SET [UserRepRecPwdAns]=@UserRepRecPwdAns, [UserRepCreDate]=@UserRepCreDate, [UserRepCreUser]=@UserRepCreUser, [UserRepUpdDate]=@UserRepUpdDate, [UserRepUpdUser]=@UserRepUpdUser, [UserRepMainRoleId]=@UserRepMainRoleId, [UserRepSecPolId]=@UserRepSecPolId, [UserRepQstUserId]=@UserRepQstUserId  WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId", GxErrorMask.GX_NOMASK,prmBC000Y14)
                ,new CursorDef("BC000Y15", "DELETE FROM gam.[UserRepository]  WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId", GxErrorMask.GX_NOMASK,prmBC000Y15)
                ,new CursorDef("BC000Y16", "SELECT TOP 1 [RepId], [OGUserAppCode] FROM gam.[OauthGrantUserApp] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y16,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y17", "SELECT TOP 1 [RepId], [SesHisToken] FROM gam.[SessionHistory] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y17,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y18", "SELECT TOP 1 [RepId], [SesToken] FROM gam.[Session] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y18,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y19", "SELECT TOP 1 [UserGUID], [RepId], [UserAppAppId] FROM gam.[UserApp] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y19,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y20", "SELECT TOP 1 [RepId], [UserGUID], [AppId], [AppPrmGUID], [UserAppPrmToken] FROM gam.[UserAppPermission] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y20,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y21", "SELECT TOP 1 [UserGUID], [RepId], [UserMemRoleRoleId] FROM gam.[UserMemRole] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y21,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y22", "SELECT TOP 1 [UserGUID], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId] FROM gam.[UserMemAppRole] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y22,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y23", "SELECT TM1.[UserRepRecPwdAns], TM1.[UserRepCreDate], TM1.[UserRepCreUser], TM1.[UserRepUpdDate], TM1.[UserRepUpdUser], TM1.[UserGUID], TM1.[RepId], TM1.[UserRepMainRoleId], TM1.[UserRepSecPolId], TM1.[UserRepQstUserId] FROM gam.[UserRepository] TM1 WITH (NOLOCK) WHERE TM1.[UserGUID] = @UserGUID AND TM1.[RepId] = @RepId ORDER BY TM1.[UserGUID], TM1.[RepId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y23,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y24", "SELECT [UserGUID], [UserRepPropId], [UserRepPropToken], [UserRepPropValue], [RepId] FROM gam.[UserRepositoryProp] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserRepPropId] = @UserRepPropId AND [UserRepPropToken] = @UserRepPropToken ORDER BY [UserGUID], [RepId], [UserRepPropId], [UserRepPropToken]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y24,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y25", "SELECT [UserGUID], [RepId], [UserRepPropId], [UserRepPropToken] FROM gam.[UserRepositoryProp] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserRepPropId] = @UserRepPropId AND [UserRepPropToken] = @UserRepPropToken",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y25,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y26", "INSERT INTO gam.[UserRepositoryProp]([UserGUID], [UserRepPropId], [UserRepPropToken], [UserRepPropValue], [RepId]) VALUES(@UserGUID, @UserRepPropId, @UserRepPropToken, @UserRepPropValue, @RepId)", GxErrorMask.GX_NOMASK,prmBC000Y26)
                ,new CursorDef("BC000Y27", "UPDATE gam.[UserRepositoryProp] SET [UserRepPropValue]=@UserRepPropValue  WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserRepPropId] = @UserRepPropId AND [UserRepPropToken] = @UserRepPropToken", GxErrorMask.GX_NOMASK,prmBC000Y27)
                ,new CursorDef("BC000Y28", "DELETE FROM gam.[UserRepositoryProp]  WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserRepPropId] = @UserRepPropId AND [UserRepPropToken] = @UserRepPropToken", GxErrorMask.GX_NOMASK,prmBC000Y28)
                ,new CursorDef("BC000Y29", "SELECT [UserGUID], [UserRepPropId], [UserRepPropToken], [UserRepPropValue], [RepId] FROM gam.[UserRepositoryProp] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId ORDER BY [UserGUID], [RepId], [UserRepPropId], [UserRepPropToken]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y29,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y30", "SELECT [UserGUID] FROM gam.[User] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y30,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000Y31", "SELECT [RepId] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000Y31,1, GxCacheFrequency.OFF ,true,false )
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
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((string[]) buf[1])[0] = rslt.getString(2, 60);
                  ((string[]) buf[2])[0] = rslt.getString(3, 40);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((int[]) buf[5])[0] = rslt.getInt(5);
                  return;
               case 2 :
               case 3 :
               case 9 :
               case 21 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 254);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((string[]) buf[4])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(4);
                  ((bool[]) buf[7])[0] = rslt.wasNull(4);
                  ((string[]) buf[8])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[9])[0] = rslt.wasNull(5);
                  ((string[]) buf[10])[0] = rslt.getString(6, 40);
                  ((int[]) buf[11])[0] = rslt.getInt(7);
                  ((long[]) buf[12])[0] = rslt.getLong(8);
                  ((bool[]) buf[13])[0] = rslt.wasNull(8);
                  ((int[]) buf[14])[0] = rslt.getInt(9);
                  ((bool[]) buf[15])[0] = rslt.wasNull(9);
                  ((int[]) buf[16])[0] = rslt.getInt(10);
                  ((bool[]) buf[17])[0] = rslt.wasNull(10);
                  return;
               case 4 :
               case 28 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  return;
               case 5 :
               case 6 :
               case 7 :
               case 8 :
               case 29 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  return;
               case 10 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  return;
               case 14 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 40);
                  return;
               case 15 :
               case 16 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 120);
                  return;
               case 17 :
               case 19 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  return;
               case 18 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 40);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((string[]) buf[3])[0] = rslt.getString(4, 40);
                  ((string[]) buf[4])[0] = rslt.getString(5, 40);
                  return;
               case 20 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((long[]) buf[3])[0] = rslt.getLong(4);
                  return;
               case 23 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 60);
                  ((string[]) buf[3])[0] = rslt.getString(4, 40);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
