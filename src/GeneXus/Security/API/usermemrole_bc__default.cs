using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Data-store helper of usermemrole_bc: a user's role membership in a repository
   /// (gam.[UserMemRole]) and its properties (gam.[UserMemRoleProp]); the role columns come from
   /// gam.[Role]. Cursor i is def[i].
   /// </summary>
   public class usermemrole_bc__default : DataStoreHelperBase, IDataStoreHelper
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
          ,new UpdateCursor(def[8])
          ,new UpdateCursor(def[9])
          ,new UpdateCursor(def[10])
          ,new ForEachCursor(def[11])
          ,new ForEachCursor(def[12])
          ,new ForEachCursor(def[13])
          ,new ForEachCursor(def[14])
          ,new UpdateCursor(def[15])
          ,new UpdateCursor(def[16])
          ,new UpdateCursor(def[17])
          ,new ForEachCursor(def[18])
          ,new ForEachCursor(def[19])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmBC00082;
            prmBC00082 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0) ,
            new ParDef("@UserMemRolePropId",GXType.NChar,60,0) ,
            new ParDef("@UserMemRolePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC00083;
            prmBC00083 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0) ,
            new ParDef("@UserMemRolePropId",GXType.NChar,60,0) ,
            new ParDef("@UserMemRolePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC00084;
            prmBC00084 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0)
            };
            Object[] prmBC00085;
            prmBC00085 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0)
            };
            Object[] prmBC00086;
            prmBC00086 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC00087;
            prmBC00087 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0)
            };
            Object[] prmBC00088;
            prmBC00088 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0)
            };
            Object[] prmBC00089;
            prmBC00089 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000810;
            prmBC000810 = new Object[] {
            new ParDef("@UserMemRoleCreDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserMemRoleCreUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserMemRoleUpdDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserMemRoleUpdUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000811;
            prmBC000811 = new Object[] {
            new ParDef("@UserMemRoleCreDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserMemRoleCreUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserMemRoleUpdDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserMemRoleUpdUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000812;
            prmBC000812 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000813;
            prmBC000813 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000814;
            prmBC000814 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000815;
            prmBC000815 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0) ,
            new ParDef("@UserMemRolePropId",GXType.NChar,60,0) ,
            new ParDef("@UserMemRolePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000816;
            prmBC000816 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0) ,
            new ParDef("@UserMemRolePropId",GXType.NChar,60,0) ,
            new ParDef("@UserMemRolePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000817;
            prmBC000817 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0) ,
            new ParDef("@UserMemRolePropId",GXType.NChar,60,0) ,
            new ParDef("@UserMemRolePropToken",GXType.NChar,40,0) ,
            new ParDef("@UserMemRolePropValue",GXType.NVarChar,2048,250) ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000818;
            prmBC000818 = new Object[] {
            new ParDef("@UserMemRolePropValue",GXType.NVarChar,2048,250) ,
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0) ,
            new ParDef("@UserMemRolePropId",GXType.NChar,60,0) ,
            new ParDef("@UserMemRolePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000819;
            prmBC000819 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0) ,
            new ParDef("@UserMemRolePropId",GXType.NChar,60,0) ,
            new ParDef("@UserMemRolePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000820;
            prmBC000820 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@UserMemRoleRoleId",GXType.Int64,12,0)
            };
            Object[] prmBC000821;
            prmBC000821 = new Object[] {
            new ParDef("@UserGUID",GXType.NChar,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            def= new CursorDef[] {
                 new CursorDef("BC00082", "SELECT [UserGUID], [UserMemRoleRoleId], [UserMemRolePropId], [UserMemRolePropToken], [UserMemRolePropValue], [RepId] FROM gam.[UserMemRoleProp] WITH (UPDLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserMemRoleRoleId] = @UserMemRoleRoleId AND [UserMemRolePropId] = @UserMemRolePropId AND [UserMemRolePropToken] = @UserMemRolePropToken",true, GxErrorMask.GX_NOMASK, false, this,prmBC00082,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00083", "SELECT [UserGUID], [UserMemRoleRoleId], [UserMemRolePropId], [UserMemRolePropToken], [UserMemRolePropValue], [RepId] FROM gam.[UserMemRoleProp] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserMemRoleRoleId] = @UserMemRoleRoleId AND [UserMemRolePropId] = @UserMemRolePropId AND [UserMemRolePropToken] = @UserMemRolePropToken",false, GxErrorMask.GX_NOMASK, false, this,prmBC00083,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00084", "SELECT [UserMemRoleCreDate], [UserMemRoleCreUser], [UserMemRoleUpdDate], [UserMemRoleUpdUser], [UserGUID], [RepId], [UserMemRoleRoleId] FROM gam.[UserMemRole] WITH (UPDLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserMemRoleRoleId] = @UserMemRoleRoleId",true, GxErrorMask.GX_NOMASK, false, this,prmBC00084,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00085", "SELECT [UserMemRoleCreDate], [UserMemRoleCreUser], [UserMemRoleUpdDate], [UserMemRoleUpdUser], [UserGUID], [RepId], [UserMemRoleRoleId] FROM gam.[UserMemRole] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserMemRoleRoleId] = @UserMemRoleRoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC00085,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00086", "SELECT [UserGUID] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC00086,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00087", "SELECT [RoleGUID], [RoleDsc], [RoleExtId], [RoleName], [RoleSecPolId] FROM gam.[Role] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleId] = @UserMemRoleRoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC00087,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00088", "SELECT T2.[RoleGUID], T2.[RoleDsc], T2.[RoleExtId], T2.[RoleName], TM1.[UserMemRoleCreDate], TM1.[UserMemRoleCreUser], TM1.[UserMemRoleUpdDate], TM1.[UserMemRoleUpdUser], TM1.[UserGUID], TM1.[RepId], TM1.[UserMemRoleRoleId], T2.[RoleSecPolId] FROM (gam.[UserMemRole] TM1 WITH (NOLOCK) INNER JOIN gam.[Role] T2 WITH (NOLOCK) ON T2.[RepId] = TM1.[RepId] AND T2.[RoleId] = TM1.[UserMemRoleRoleId]) WHERE TM1.[UserGUID] = @UserGUID AND TM1.[RepId] = @RepId AND TM1.[UserMemRoleRoleId] = @UserMemRoleRoleId ORDER BY TM1.[UserGUID], TM1.[RepId], TM1.[UserMemRoleRoleId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC00088,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC00089", "SELECT [UserGUID], [RepId], [UserMemRoleRoleId] FROM gam.[UserMemRole] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserMemRoleRoleId] = @UserMemRoleRoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC00089,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000810", "INSERT INTO gam.[UserMemRole]([UserMemRoleCreDate], [UserMemRoleCreUser], [UserMemRoleUpdDate], [UserMemRoleUpdUser], [UserGUID], [RepId], [UserMemRoleRoleId]) VALUES(@UserMemRoleCreDate, @UserMemRoleCreUser, @UserMemRoleUpdDate, @UserMemRoleUpdUser, @UserGUID, @RepId, @UserMemRoleRoleId)", GxErrorMask.GX_NOMASK,prmBC000810)
                ,new CursorDef("BC000811", "UPDATE gam.[UserMemRole] SET [UserMemRoleCreDate]=@UserMemRoleCreDate, [UserMemRoleCreUser]=@UserMemRoleCreUser, [UserMemRoleUpdDate]=@UserMemRoleUpdDate, [UserMemRoleUpdUser]=@UserMemRoleUpdUser  WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserMemRoleRoleId] = @UserMemRoleRoleId", GxErrorMask.GX_NOMASK,prmBC000811)
                ,new CursorDef("BC000812", "DELETE FROM gam.[UserMemRole]  WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserMemRoleRoleId] = @UserMemRoleRoleId", GxErrorMask.GX_NOMASK,prmBC000812)
                ,new CursorDef("BC000813", "SELECT [RoleGUID], [RoleDsc], [RoleExtId], [RoleName], [RoleSecPolId] FROM gam.[Role] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RoleId] = @UserMemRoleRoleId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000813,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000814", "SELECT T2.[RoleGUID], T2.[RoleDsc], T2.[RoleExtId], T2.[RoleName], TM1.[UserMemRoleCreDate], TM1.[UserMemRoleCreUser], TM1.[UserMemRoleUpdDate], TM1.[UserMemRoleUpdUser], TM1.[UserGUID], TM1.[RepId], TM1.[UserMemRoleRoleId], T2.[RoleSecPolId] FROM (gam.[UserMemRole] TM1 WITH (NOLOCK) INNER JOIN gam.[Role] T2 WITH (NOLOCK) ON T2.[RepId] = TM1.[RepId] AND T2.[RoleId] = TM1.[UserMemRoleRoleId]) WHERE TM1.[UserGUID] = @UserGUID AND TM1.[RepId] = @RepId AND TM1.[UserMemRoleRoleId] = @UserMemRoleRoleId ORDER BY TM1.[UserGUID], TM1.[RepId], TM1.[UserMemRoleRoleId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000814,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000815", "SELECT [UserGUID], [UserMemRoleRoleId], [UserMemRolePropId], [UserMemRolePropToken], [UserMemRolePropValue], [RepId] FROM gam.[UserMemRoleProp] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserMemRoleRoleId] = @UserMemRoleRoleId AND [UserMemRolePropId] = @UserMemRolePropId AND [UserMemRolePropToken] = @UserMemRolePropToken ORDER BY [UserGUID], [RepId], [UserMemRoleRoleId], [UserMemRolePropId], [UserMemRolePropToken]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000815,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000816", "SELECT [UserGUID], [RepId], [UserMemRoleRoleId], [UserMemRolePropId], [UserMemRolePropToken] FROM gam.[UserMemRoleProp] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserMemRoleRoleId] = @UserMemRoleRoleId AND [UserMemRolePropId] = @UserMemRolePropId AND [UserMemRolePropToken] = @UserMemRolePropToken",false, GxErrorMask.GX_NOMASK, false, this,prmBC000816,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000817", "INSERT INTO gam.[UserMemRoleProp]([UserGUID], [UserMemRoleRoleId], [UserMemRolePropId], [UserMemRolePropToken], [UserMemRolePropValue], [RepId]) VALUES(@UserGUID, @UserMemRoleRoleId, @UserMemRolePropId, @UserMemRolePropToken, @UserMemRolePropValue, @RepId)", GxErrorMask.GX_NOMASK,prmBC000817)
                ,new CursorDef("BC000818", "UPDATE gam.[UserMemRoleProp] SET [UserMemRolePropValue]=@UserMemRolePropValue  WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserMemRoleRoleId] = @UserMemRoleRoleId AND [UserMemRolePropId] = @UserMemRolePropId AND [UserMemRolePropToken] = @UserMemRolePropToken", GxErrorMask.GX_NOMASK,prmBC000818)
                ,new CursorDef("BC000819", "DELETE FROM gam.[UserMemRoleProp]  WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserMemRoleRoleId] = @UserMemRoleRoleId AND [UserMemRolePropId] = @UserMemRolePropId AND [UserMemRolePropToken] = @UserMemRolePropToken", GxErrorMask.GX_NOMASK,prmBC000819)
                ,new CursorDef("BC000820", "SELECT [UserGUID], [UserMemRoleRoleId], [UserMemRolePropId], [UserMemRolePropToken], [UserMemRolePropValue], [RepId] FROM gam.[UserMemRoleProp] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId AND [UserMemRoleRoleId] = @UserMemRoleRoleId ORDER BY [UserGUID], [RepId], [UserMemRoleRoleId], [UserMemRolePropId], [UserMemRolePropToken]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000820,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000821", "SELECT [UserGUID] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000821,1, GxCacheFrequency.OFF ,true,false )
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
               case 13 :
               case 18 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 60);
                  ((string[]) buf[3])[0] = rslt.getString(4, 40);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  ((int[]) buf[5])[0] = rslt.getInt(6);
                  return;
               case 2 :
               case 3 :
                  ((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getVarchar(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3);
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((string[]) buf[6])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[7])[0] = rslt.wasNull(4);
                  ((string[]) buf[8])[0] = rslt.getString(5, 40);
                  ((int[]) buf[9])[0] = rslt.getInt(6);
                  ((long[]) buf[10])[0] = rslt.getLong(7);
                  return;
               case 4 :
               case 19 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  return;
               case 5 :
               case 11 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((string[]) buf[1])[0] = rslt.getString(2, 254);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((string[]) buf[3])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((string[]) buf[5])[0] = rslt.getString(4, 120);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((int[]) buf[7])[0] = rslt.getInt(5);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  return;
               case 6 :
               case 12 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((string[]) buf[1])[0] = rslt.getString(2, 254);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((string[]) buf[3])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((string[]) buf[5])[0] = rslt.getString(4, 120);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(5);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  ((string[]) buf[9])[0] = rslt.getVarchar(6);
                  ((bool[]) buf[10])[0] = rslt.wasNull(6);
                  ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(7);
                  ((bool[]) buf[12])[0] = rslt.wasNull(7);
                  ((string[]) buf[13])[0] = rslt.getVarchar(8);
                  ((bool[]) buf[14])[0] = rslt.wasNull(8);
                  ((string[]) buf[15])[0] = rslt.getString(9, 40);
                  ((int[]) buf[16])[0] = rslt.getInt(10);
                  ((long[]) buf[17])[0] = rslt.getLong(11);
                  ((int[]) buf[18])[0] = rslt.getInt(12);
                  ((bool[]) buf[19])[0] = rslt.wasNull(12);
                  return;
               case 7 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  return;
               case 14 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((string[]) buf[3])[0] = rslt.getString(4, 60);
                  ((string[]) buf[4])[0] = rslt.getString(5, 40);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
