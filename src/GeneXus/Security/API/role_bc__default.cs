using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Data-store helper of role_bc: a role of a repository (gam.[Role]), its names by language
   /// (gam.[RoleLng]) and its properties (gam.[RoleProp]), the foreign-key checks and the reference
   /// checks made before a role is deleted. Cursor i is def[i].
   /// </summary>
   public class role_bc__default : DataStoreHelperBase, IDataStoreHelper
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
          ,new ForEachCursor(def[24])
          ,new ForEachCursor(def[25])
          ,new UpdateCursor(def[26])
          ,new UpdateCursor(def[27])
          ,new UpdateCursor(def[28])
          ,new ForEachCursor(def[29])
          ,new ForEachCursor(def[30])
          ,new ForEachCursor(def[31])
          ,new UpdateCursor(def[32])
          ,new UpdateCursor(def[33])
          ,new UpdateCursor(def[34])
          ,new ForEachCursor(def[35])
          ,new ForEachCursor(def[36])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmBC00012;
            prmBC00012 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0) ,
            new ParDef("@RolePropId",GXType.NChar,60,0) ,
            new ParDef("@RolePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC00013;
            prmBC00013 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0) ,
            new ParDef("@RolePropId",GXType.NChar,60,0) ,
            new ParDef("@RolePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC00014;
            prmBC00014 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0) ,
            new ParDef("@RoleLngId",GXType.NChar,3,0)
            };
            Object[] prmBC00015;
            prmBC00015 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0) ,
            new ParDef("@RoleLngId",GXType.NChar,3,0)
            };
            Object[] prmBC00016;
            prmBC00016 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC00017;
            prmBC00017 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC00018;
            prmBC00018 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC00019;
            prmBC00019 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleSecPolId",GXType.Int32,9,0){Nullable=true}
            };
            Object[] prmBC000110;
            prmBC000110 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000111;
            prmBC000111 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleGUID",GXType.NChar,40,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000112;
            prmBC000112 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000113;
            prmBC000113 = new Object[] {
            new ParDef("@RoleId",GXType.Int64,12,0) ,
            new ParDef("@RoleUpdUser",GXType.NVarChar,40,0){Nullable=true} ,
            new ParDef("@RoleUpdDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@RoleGUID",GXType.NChar,40,0) ,
            new ParDef("@RoleExtId",GXType.NVarChar,100,0){Nullable=true} ,
            new ParDef("@RoleName",GXType.NChar,120,0){Nullable=true} ,
            new ParDef("@RoleDsc",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@RoleCreDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@RoleCreUser",GXType.NVarChar,40,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleSecPolId",GXType.Int32,9,0){Nullable=true}
            };
            Object[] prmBC000114;
            prmBC000114 = new Object[] {
            new ParDef("@RoleUpdUser",GXType.NVarChar,40,0){Nullable=true} ,
            new ParDef("@RoleUpdDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@RoleGUID",GXType.NChar,40,0) ,
            new ParDef("@RoleExtId",GXType.NVarChar,100,0){Nullable=true} ,
            new ParDef("@RoleName",GXType.NChar,120,0){Nullable=true} ,
            new ParDef("@RoleDsc",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@RoleCreDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@RoleCreUser",GXType.NVarChar,40,0){Nullable=true} ,
            new ParDef("@RoleSecPolId",GXType.Int32,9,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000115;
            prmBC000115 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000116;
            prmBC000116 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000117;
            prmBC000117 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000118;
            prmBC000118 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000119;
            prmBC000119 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000120;
            prmBC000120 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000121;
            prmBC000121 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000122;
            prmBC000122 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000123;
            prmBC000123 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000124;
            prmBC000124 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000125;
            prmBC000125 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000126;
            prmBC000126 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0) ,
            new ParDef("@RoleLngId",GXType.NChar,3,0)
            };
            Object[] prmBC000127;
            prmBC000127 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0) ,
            new ParDef("@RoleLngId",GXType.NChar,3,0)
            };
            Object[] prmBC000128;
            prmBC000128 = new Object[] {
            new ParDef("@RoleId",GXType.Int64,12,0) ,
            new ParDef("@RoleLngId",GXType.NChar,3,0) ,
            new ParDef("@RoleNameLng",GXType.NChar,120,0){Nullable=true} ,
            new ParDef("@RoleDscLng",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000129;
            prmBC000129 = new Object[] {
            new ParDef("@RoleNameLng",GXType.NChar,120,0){Nullable=true} ,
            new ParDef("@RoleDscLng",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0) ,
            new ParDef("@RoleLngId",GXType.NChar,3,0)
            };
            Object[] prmBC000130;
            prmBC000130 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0) ,
            new ParDef("@RoleLngId",GXType.NChar,3,0)
            };
            Object[] prmBC000131;
            prmBC000131 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000132;
            prmBC000132 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0) ,
            new ParDef("@RolePropId",GXType.NChar,60,0) ,
            new ParDef("@RolePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000133;
            prmBC000133 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0) ,
            new ParDef("@RolePropId",GXType.NChar,60,0) ,
            new ParDef("@RolePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000134;
            prmBC000134 = new Object[] {
            new ParDef("@RoleId",GXType.Int64,12,0) ,
            new ParDef("@RolePropId",GXType.NChar,60,0) ,
            new ParDef("@RolePropToken",GXType.NChar,40,0) ,
            new ParDef("@RolePropValue",GXType.NVarChar,2048,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000135;
            prmBC000135 = new Object[] {
            new ParDef("@RolePropValue",GXType.NVarChar,2048,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0) ,
            new ParDef("@RolePropId",GXType.NChar,60,0) ,
            new ParDef("@RolePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000136;
            prmBC000136 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0) ,
            new ParDef("@RolePropId",GXType.NChar,60,0) ,
            new ParDef("@RolePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000137;
            prmBC000137 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@RoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000138;
            prmBC000138 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            // BC000116 and BC000117 are the two repository references role_bc checks before a delete;
            // gam.[Repository] has one role column, RepDefRoleId, so both read it.
            def= new CursorDef[] {
                 new CursorDef("BC00012", "SELECT [RoleId], [RolePropId], [RolePropToken], [RolePropValue], [RepId] FROM gam.[RoleProp] WITH (UPDLOCK) WHERE [RepId] = @RepId AND [RoleId] = @RoleId AND [RolePropId] = @RolePropId AND [RolePropToken] = @RolePropToken",true, GxErrorMask.GX_NOMASK, false, this,prmBC00012,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00013", "SELECT [RoleId], [RolePropId], [RolePropToken], [RolePropValue], [RepId] FROM gam.[RoleProp] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleId] = @RoleId AND [RolePropId] = @RolePropId AND [RolePropToken] = @RolePropToken",false, GxErrorMask.GX_NOMASK, false, this,prmBC00013,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00014", "SELECT [RoleId], [RoleLngId], [RoleNameLng], [RoleDscLng], [RepId] FROM gam.[RoleLng] WITH (UPDLOCK) WHERE [RepId] = @RepId AND [RoleId] = @RoleId AND [RoleLngId] = @RoleLngId",true, GxErrorMask.GX_NOMASK, false, this,prmBC00014,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00015", "SELECT [RoleId], [RoleLngId], [RoleNameLng], [RoleDscLng], [RepId] FROM gam.[RoleLng] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleId] = @RoleId AND [RoleLngId] = @RoleLngId",false, GxErrorMask.GX_NOMASK, false, this,prmBC00015,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00016", "SELECT [RoleId], [RoleUpdUser], [RoleUpdDate], [RoleGUID], [RoleExtId], [RoleName], [RoleDsc], [RoleCreDate], [RoleCreUser], [RepId], [RoleSecPolId] FROM gam.[Role] WITH (UPDLOCK) WHERE [RepId] = @RepId AND [RoleId] = @RoleId",true, GxErrorMask.GX_NOMASK, false, this,prmBC00016,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00017", "SELECT [RoleId], [RoleUpdUser], [RoleUpdDate], [RoleGUID], [RoleExtId], [RoleName], [RoleDsc], [RoleCreDate], [RoleCreUser], [RepId], [RoleSecPolId] FROM gam.[Role] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleId] = @RoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC00017,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00018", "SELECT [RepId] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC00018,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00019", "SELECT [RepId] FROM gam.[SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = @RepId AND [SecPolId] = @RoleSecPolId",false, GxErrorMask.GX_NOMASK, false, this,prmBC00019,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000110", "SELECT TM1.[RoleId], TM1.[RoleUpdUser], TM1.[RoleUpdDate], TM1.[RoleGUID], TM1.[RoleExtId], TM1.[RoleName], TM1.[RoleDsc], TM1.[RoleCreDate], TM1.[RoleCreUser], TM1.[RepId], TM1.[RoleSecPolId] FROM gam.[Role] TM1 WITH (NOLOCK) WHERE TM1.[RepId] = @RepId and TM1.[RoleId] = @RoleId ORDER BY TM1.[RepId], TM1.[RoleId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000110,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000111", "SELECT [RepId] FROM gam.[Role] WITH (NOLOCK) WHERE ([RepId] = @RepId AND [RoleGUID] = @RoleGUID) AND (Not ( [RoleId] = @RoleId))",false, GxErrorMask.GX_NOMASK, false, this,prmBC000111,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000112", "SELECT [RepId], [RoleId] FROM gam.[Role] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleId] = @RoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000112,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000113", "INSERT INTO gam.[Role]([RoleId], [RoleUpdUser], [RoleUpdDate], [RoleGUID], [RoleExtId], [RoleName], [RoleDsc], [RoleCreDate], [RoleCreUser], [RepId], [RoleSecPolId]) VALUES(@RoleId, @RoleUpdUser, @RoleUpdDate, @RoleGUID, @RoleExtId, @RoleName, @RoleDsc, @RoleCreDate, @RoleCreUser, @RepId, @RoleSecPolId)", GxErrorMask.GX_NOMASK,prmBC000113)
                ,new CursorDef("BC000114", "UPDATE gam.[Role] SET [RoleUpdUser]=@RoleUpdUser, [RoleUpdDate]=@RoleUpdDate, [RoleGUID]=@RoleGUID, [RoleExtId]=@RoleExtId, [RoleName]=@RoleName, [RoleDsc]=@RoleDsc, [RoleCreDate]=@RoleCreDate, [RoleCreUser]=@RoleCreUser, [RoleSecPolId]=@RoleSecPolId  WHERE [RepId] = @RepId AND [RoleId] = @RoleId", GxErrorMask.GX_NOMASK,prmBC000114)
                ,new CursorDef("BC000115", "DELETE FROM gam.[Role]  WHERE [RepId] = @RepId AND [RoleId] = @RoleId", GxErrorMask.GX_NOMASK,prmBC000115)
                ,new CursorDef("BC000116", "SELECT TOP 1 [RepId] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RepDefRoleId] = @RoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000116,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000117", "SELECT TOP 1 [RepId] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RepDefRoleId] = @RoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000117,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000118", "SELECT TOP 1 [RepId], [RoleId], [AppId], [AppPrmGUID], [RoleAppPrmToken] FROM gam.[RoleAppPermission] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleId] = @RoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000118,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000119", "SELECT TOP 1 [UserGUID], [RepId], [UserMemRoleRoleId] FROM gam.[UserMemRole] WITH (NOLOCK) WHERE [RepId] = @RepId AND [UserMemRoleRoleId] = @RoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000119,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000120", "SELECT TOP 1 [UserGUID], [RepId] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [RepId] = @RepId AND [UserRepMainRoleId] = @RoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000120,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000121", "SELECT TOP 1 [RepId], [AppRoleAppId], [AppRoleRoleId] FROM gam.[ApplicationRole] WITH (NOLOCK) WHERE [RepId] = @RepId AND [AppRoleRoleId] = @RoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000121,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000122", "SELECT TOP 1 [RepId], [RoleId], [AppTypeId], [AppTypePrmId] FROM gam.[RoleAppTypePermission] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleId] = @RoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000122,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000123", "SELECT TOP 1 [RepId], [RoleMemRoleParent], [RoleMemRoleChild] FROM gam.[RoleMemRole] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleMemRoleChild] = @RoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000123,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000124", "SELECT TOP 1 [RepId], [RoleMemRoleParent], [RoleMemRoleChild] FROM gam.[RoleMemRole] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleMemRoleParent] = @RoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000124,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000125", "SELECT TM1.[RoleId], TM1.[RoleUpdUser], TM1.[RoleUpdDate], TM1.[RoleGUID], TM1.[RoleExtId], TM1.[RoleName], TM1.[RoleDsc], TM1.[RoleCreDate], TM1.[RoleCreUser], TM1.[RepId], TM1.[RoleSecPolId] FROM gam.[Role] TM1 WITH (NOLOCK) WHERE TM1.[RepId] = @RepId and TM1.[RoleId] = @RoleId ORDER BY TM1.[RepId], TM1.[RoleId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000125,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000126", "SELECT [RoleId], [RoleLngId], [RoleNameLng], [RoleDscLng], [RepId] FROM gam.[RoleLng] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleId] = @RoleId AND [RoleLngId] = @RoleLngId ORDER BY [RepId], [RoleId], [RoleLngId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000126,11, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000127", "SELECT [RepId], [RoleId], [RoleLngId] FROM gam.[RoleLng] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleId] = @RoleId AND [RoleLngId] = @RoleLngId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000127,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000128", "INSERT INTO gam.[RoleLng]([RoleId], [RoleLngId], [RoleNameLng], [RoleDscLng], [RepId]) VALUES(@RoleId, @RoleLngId, @RoleNameLng, @RoleDscLng, @RepId)", GxErrorMask.GX_NOMASK,prmBC000128)
                ,new CursorDef("BC000129", "UPDATE gam.[RoleLng] SET [RoleNameLng]=@RoleNameLng, [RoleDscLng]=@RoleDscLng  WHERE [RepId] = @RepId AND [RoleId] = @RoleId AND [RoleLngId] = @RoleLngId", GxErrorMask.GX_NOMASK,prmBC000129)
                ,new CursorDef("BC000130", "DELETE FROM gam.[RoleLng]  WHERE [RepId] = @RepId AND [RoleId] = @RoleId AND [RoleLngId] = @RoleLngId", GxErrorMask.GX_NOMASK,prmBC000130)
                ,new CursorDef("BC000131", "SELECT [RoleId], [RoleLngId], [RoleNameLng], [RoleDscLng], [RepId] FROM gam.[RoleLng] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleId] = @RoleId ORDER BY [RepId], [RoleId], [RoleLngId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000131,11, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000132", "SELECT [RoleId], [RolePropId], [RolePropToken], [RolePropValue], [RepId] FROM gam.[RoleProp] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleId] = @RoleId AND [RolePropId] = @RolePropId AND [RolePropToken] = @RolePropToken ORDER BY [RepId], [RoleId], [RolePropId], [RolePropToken]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000132,11, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000133", "SELECT [RepId], [RoleId], [RolePropId], [RolePropToken] FROM gam.[RoleProp] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleId] = @RoleId AND [RolePropId] = @RolePropId AND [RolePropToken] = @RolePropToken",false, GxErrorMask.GX_NOMASK, false, this,prmBC000133,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000134", "INSERT INTO gam.[RoleProp]([RoleId], [RolePropId], [RolePropToken], [RolePropValue], [RepId]) VALUES(@RoleId, @RolePropId, @RolePropToken, @RolePropValue, @RepId)", GxErrorMask.GX_NOMASK,prmBC000134)
                ,new CursorDef("BC000135", "UPDATE gam.[RoleProp] SET [RolePropValue]=@RolePropValue  WHERE [RepId] = @RepId AND [RoleId] = @RoleId AND [RolePropId] = @RolePropId AND [RolePropToken] = @RolePropToken", GxErrorMask.GX_NOMASK,prmBC000135)
                ,new CursorDef("BC000136", "DELETE FROM gam.[RoleProp]  WHERE [RepId] = @RepId AND [RoleId] = @RoleId AND [RolePropId] = @RolePropId AND [RolePropToken] = @RolePropToken", GxErrorMask.GX_NOMASK,prmBC000136)
                ,new CursorDef("BC000137", "SELECT [RoleId], [RolePropId], [RolePropToken], [RolePropValue], [RepId] FROM gam.[RoleProp] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleId] = @RoleId ORDER BY [RepId], [RoleId], [RolePropId], [RolePropToken]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000137,11, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000138", "SELECT [RepId] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000138,1, GxCacheFrequency.OFF ,true,false )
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
               case 30 :
               case 35 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((int[]) buf[5])[0] = rslt.getInt(5);
                  return;
               case 2 :
               case 3 :
               case 24 :
               case 29 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((string[]) buf[4])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((int[]) buf[6])[0] = rslt.getInt(5);
                  return;
               case 4 :
               case 5 :
               case 8 :
               case 23 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((string[]) buf[5])[0] = rslt.getVarchar(4);
                  ((string[]) buf[6])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[7])[0] = rslt.wasNull(5);
                  ((string[]) buf[8])[0] = rslt.getVarchar(6);
                  ((bool[]) buf[9])[0] = rslt.wasNull(6);
                  ((string[]) buf[10])[0] = rslt.getVarchar(7);
                  ((bool[]) buf[11])[0] = rslt.wasNull(7);
                  ((DateTime[]) buf[12])[0] = rslt.getGXDateTime(8);
                  ((bool[]) buf[13])[0] = rslt.wasNull(8);
                  ((string[]) buf[14])[0] = rslt.getVarchar(9);
                  ((bool[]) buf[15])[0] = rslt.wasNull(9);
                  ((int[]) buf[16])[0] = rslt.getInt(10);
                  ((int[]) buf[17])[0] = rslt.getInt(11);
                  ((bool[]) buf[18])[0] = rslt.wasNull(11);
                  return;
               case 6 :
               case 7 :
               case 9 :
               case 14 :
               case 15 :
               case 36 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  return;
               case 10 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  return;
               case 16 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  return;
               case 17 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  return;
               case 18 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  return;
               case 19 :
               case 21 :
               case 22 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  return;
               case 20 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((long[]) buf[3])[0] = rslt.getLong(4);
                  return;
               case 25 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  return;
               case 31 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  return;
         }
      }

   }

}
