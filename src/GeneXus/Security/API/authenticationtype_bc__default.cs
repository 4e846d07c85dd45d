using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Data-store helper of authenticationtype_bc: the authentication type (gam.[AuthenticationType]),
   /// its texts per language (gam.[AuthenticationTypeLng]) and its properties
   /// (gam.[AuthenticationTypeProp]), plus the repository checks. Cursor i is def[i].
   /// </summary>
   public class authenticationtype_bc__default : DataStoreHelperBase, IDataStoreHelper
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
          ,new UpdateCursor(def[16])
          ,new UpdateCursor(def[17])
          ,new UpdateCursor(def[18])
          ,new ForEachCursor(def[19])
          ,new ForEachCursor(def[20])
          ,new ForEachCursor(def[21])
          ,new UpdateCursor(def[22])
          ,new UpdateCursor(def[23])
          ,new UpdateCursor(def[24])
          ,new ForEachCursor(def[25])
          ,new ForEachCursor(def[26])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmBC000X2;
            prmBC000X2 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AutTypePropId",GXType.NChar,60,0) ,
            new ParDef("@AutTypePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000X3;
            prmBC000X3 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AutTypePropId",GXType.NChar,60,0) ,
            new ParDef("@AutTypePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000X4;
            prmBC000X4 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AutTypeLngId",GXType.NChar,15,0)
            };
            Object[] prmBC000X5;
            prmBC000X5 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AutTypeLngId",GXType.NChar,15,0)
            };
            Object[] prmBC000X6;
            prmBC000X6 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0)
            };
            Object[] prmBC000X7;
            prmBC000X7 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0)
            };
            Object[] prmBC000X8;
            prmBC000X8 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000X9;
            prmBC000X9 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0)
            };
            Object[] prmBC000X10;
            prmBC000X10 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0)
            };
            Object[] prmBC000X11;
            prmBC000X11 = new Object[] {
            new ParDef("@AutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AutTypeType",GXType.NChar,30,0) ,
            new ParDef("@AutTypeFunc",GXType.NChar,40,0) ,
            new ParDef("@AutTypeIsEna",GXType.Boolean,4,0) ,
            new ParDef("@AutTypeDsc",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@AutTypeCreDate",GXType.DateTime,10,5) ,
            new ParDef("@AutTypeCreUser",GXType.NVarChar,250,60) ,
            new ParDef("@AutTypeUpdDate",GXType.DateTime,10,5) ,
            new ParDef("@AutTypeUpdUser",GXType.NVarChar,250,60) ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000X12;
            prmBC000X12 = new Object[] {
            new ParDef("@AutTypeType",GXType.NChar,30,0) ,
            new ParDef("@AutTypeFunc",GXType.NChar,40,0) ,
            new ParDef("@AutTypeIsEna",GXType.Boolean,4,0) ,
            new ParDef("@AutTypeDsc",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@AutTypeCreDate",GXType.DateTime,10,5) ,
            new ParDef("@AutTypeCreUser",GXType.NVarChar,250,60) ,
            new ParDef("@AutTypeUpdDate",GXType.DateTime,10,5) ,
            new ParDef("@AutTypeUpdUser",GXType.NVarChar,250,60) ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0)
            };
            Object[] prmBC000X13;
            prmBC000X13 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0)
            };
            Object[] prmBC000X14;
            prmBC000X14 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0)
            };
            Object[] prmBC000X15;
            prmBC000X15 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0)
            };
            Object[] prmBC000X16;
            prmBC000X16 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AutTypeLngId",GXType.NChar,15,0)
            };
            Object[] prmBC000X17;
            prmBC000X17 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AutTypeLngId",GXType.NChar,15,0)
            };
            Object[] prmBC000X18;
            prmBC000X18 = new Object[] {
            new ParDef("@AutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AutTypeLngId",GXType.NChar,15,0) ,
            new ParDef("@AutTypeNameLng",GXType.NChar,120,0){Nullable=true} ,
            new ParDef("@AutTypeDscLng",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000X19;
            prmBC000X19 = new Object[] {
            new ParDef("@AutTypeNameLng",GXType.NChar,120,0){Nullable=true} ,
            new ParDef("@AutTypeDscLng",GXType.NChar,254,0){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AutTypeLngId",GXType.NChar,15,0)
            };
            Object[] prmBC000X20;
            prmBC000X20 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AutTypeLngId",GXType.NChar,15,0)
            };
            Object[] prmBC000X21;
            prmBC000X21 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0)
            };
            Object[] prmBC000X22;
            prmBC000X22 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AutTypePropId",GXType.NChar,60,0) ,
            new ParDef("@AutTypePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000X23;
            prmBC000X23 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AutTypePropId",GXType.NChar,60,0) ,
            new ParDef("@AutTypePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000X24;
            prmBC000X24 = new Object[] {
            new ParDef("@AutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AutTypePropId",GXType.NChar,60,0) ,
            new ParDef("@AutTypePropToken",GXType.NChar,40,0) ,
            new ParDef("@AutTypePropValue",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            Object[] prmBC000X25;
            prmBC000X25 = new Object[] {
            new ParDef("@AutTypePropValue",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AutTypePropId",GXType.NChar,60,0) ,
            new ParDef("@AutTypePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000X26;
            prmBC000X26 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AutTypePropId",GXType.NChar,60,0) ,
            new ParDef("@AutTypePropToken",GXType.NChar,40,0)
            };
            Object[] prmBC000X27;
            prmBC000X27 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@AutTypeName",GXType.NChar,60,0)
            };
            Object[] prmBC000X28;
            prmBC000X28 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0)
            };
            def= new CursorDef[] {
                 new CursorDef("BC000X2", "SELECT [AutTypeName], [AutTypePropId], [AutTypePropToken], [AutTypePropValue], [RepId] FROM gam.[AuthenticationTypeProp] WITH (UPDLOCK) WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName AND [AutTypePropId] = @AutTypePropId AND [AutTypePropToken] = @AutTypePropToken",true, GxErrorMask.GX_NOMASK, false, this,prmBC000X2,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X3", "SELECT [AutTypeName], [AutTypePropId], [AutTypePropToken], [AutTypePropValue], [RepId] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName AND [AutTypePropId] = @AutTypePropId AND [AutTypePropToken] = @AutTypePropToken",false, GxErrorMask.GX_NOMASK, false, this,prmBC000X3,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X4", "SELECT [AutTypeName], [AutTypeLngId], [AutTypeNameLng], [AutTypeDscLng], [RepId] FROM gam.[AuthenticationTypeLng] WITH (UPDLOCK) WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName AND [AutTypeLngId] = @AutTypeLngId",true, GxErrorMask.GX_NOMASK, false, this,prmBC000X4,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X5", "SELECT [AutTypeName], [AutTypeLngId], [AutTypeNameLng], [AutTypeDscLng], [RepId] FROM gam.[AuthenticationTypeLng] WITH (NOLOCK) WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName AND [AutTypeLngId] = @AutTypeLngId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000X5,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X6", "SELECT [AutTypeName], [AutTypeType], [AutTypeFunc], [AutTypeIsEna], [AutTypeDsc], [AutTypeCreDate], [AutTypeCreUser], [AutTypeUpdDate], [AutTypeUpdUser], [RepId] FROM gam.[AuthenticationType] WITH (UPDLOCK) WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName",true, GxErrorMask.GX_NOMASK, false, this,prmBC000X6,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X7", "SELECT [AutTypeName], [AutTypeType], [AutTypeFunc], [AutTypeIsEna], [AutTypeDsc], [AutTypeCreDate], [AutTypeCreUser], [AutTypeUpdDate], [AutTypeUpdUser], [RepId] FROM gam.[AuthenticationType] WITH (NOLOCK) WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName",false, GxErrorMask.GX_NOMASK, false, this,prmBC000X7,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X8", "SELECT [RepId] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000X8,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X9", "SELECT TM1.[AutTypeName], TM1.[AutTypeType], TM1.[AutTypeFunc], TM1.[AutTypeIsEna], TM1.[AutTypeDsc], TM1.[AutTypeCreDate], TM1.[AutTypeCreUser], TM1.[AutTypeUpdDate], TM1.[AutTypeUpdUser], TM1.[RepId] FROM gam.[AuthenticationType] TM1 WITH (NOLOCK) WHERE TM1.[RepId] = @RepId AND TM1.[AutTypeName] = @AutTypeName ORDER BY TM1.[RepId], TM1.[AutTypeName]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000X9,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X10", "SELECT [RepId], [AutTypeName] FROM gam.[AuthenticationType] WITH (NOLOCK) WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName",false, GxErrorMask.GX_NOMASK, false, this,prmBC000X10,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X11", "INSERT INTO gam.[AuthenticationType]([AutTypeName], [AutTypeType], [AutTypeFunc], [AutTypeIsEna], [AutTypeDsc], [AutTypeCreDate], [AutTypeCreUser], [AutTypeUpdDate], [AutTypeUpdUser], [RepId]) VALUES(@AutTypeName, @AutTypeType, @AutTypeFunc, @AutTypeIsEna, @AutTypeDsc, @AutTypeCreDate, @AutTypeCreUser, @AutTypeUpdDate, @AutTypeUpdUser, @RepId)", GxErrorMask.GX_NOMASK,prmBC000X11)
                ,new CursorDef("BC000X12", "UPDATE gam.[AuthenticationType] SET [AutTypeType]=@AutTypeType, [AutTypeFunc]=@AutTypeFunc, [AutTypeIsEna]=@AutTypeIsEna, [AutTypeDsc]=@AutTypeDsc, [AutTypeCreDate]=@AutTypeCreDate, [AutTypeCreUser]=@AutTypeCreUser, [AutTypeUpdDate]=@AutTypeUpdDate, [AutTypeUpdUser]=@AutTypeUpdUser  WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName", GxErrorMask.GX_NOMASK,prmBC000X12)
                ,new CursorDef("BC000X13", "DELETE FROM gam.[AuthenticationType]  WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName", GxErrorMask.GX_NOMASK,prmBC000X13)
                ,new CursorDef("BC000X14", "SELECT TOP 1 [RepId] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepId] = @RepId AND [RepDefAutTypeName] = @AutTypeName",false, GxErrorMask.GX_NOMASK, false, this,prmBC000X14,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X15", "SELECT TM1.[AutTypeName], TM1.[AutTypeType], TM1.[AutTypeFunc], TM1.[AutTypeIsEna], TM1.[AutTypeDsc], TM1.[AutTypeCreDate], TM1.[AutTypeCreUser], TM1.[AutTypeUpdDate], TM1.[AutTypeUpdUser], TM1.[RepId] FROM gam.[AuthenticationType] TM1 WITH (NOLOCK) WHERE TM1.[RepId] = @RepId AND TM1.[AutTypeName] = @AutTypeName ORDER BY TM1.[RepId], TM1.[AutTypeName]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000X15,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X16", "SELECT [AutTypeName], [AutTypeLngId], [AutTypeNameLng], [AutTypeDscLng], [RepId] FROM gam.[AuthenticationTypeLng] WITH (NOLOCK) WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName AND [AutTypeLngId] = @AutTypeLngId ORDER BY [RepId], [AutTypeName], [AutTypeLngId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000X16,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X17", "SELECT [RepId], [AutTypeName], [AutTypeLngId] FROM gam.[AuthenticationTypeLng] WITH (NOLOCK) WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName AND [AutTypeLngId] = @AutTypeLngId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000X17,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X18", "INSERT INTO gam.[AuthenticationTypeLng]([AutTypeName], [AutTypeLngId], [AutTypeNameLng], [AutTypeDscLng], [RepId]) VALUES(@AutTypeName, @AutTypeLngId, @AutTypeNameLng, @AutTypeDscLng, @RepId)", GxErrorMask.GX_NOMASK,prmBC000X18)
                ,new CursorDef("BC000X19", "UPDATE gam.[AuthenticationTypeLng] SET [AutTypeNameLng]=@AutTypeNameLng, [AutTypeDscLng]=@AutTypeDscLng  WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName AND [AutTypeLngId] = @AutTypeLngId", GxErrorMask.GX_NOMASK,prmBC000X19)
                ,new CursorDef("BC000X20", "DELETE FROM gam.[AuthenticationTypeLng]  WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName AND [AutTypeLngId] = @AutTypeLngId", GxErrorMask.GX_NOMASK,prmBC000X20)
                ,new CursorDef("BC000X21", "SELECT [AutTypeName], [AutTypeLngId], [AutTypeNameLng], [AutTypeDscLng], [RepId] FROM gam.[AuthenticationTypeLng] WITH (NOLOCK) WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName ORDER BY [RepId], [AutTypeName], [AutTypeLngId]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000X21,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X22", "SELECT [AutTypeName], [AutTypePropId], [AutTypePropToken], [AutTypePropValue], [RepId] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName AND [AutTypePropId] = @AutTypePropId AND [AutTypePropToken] = @AutTypePropToken ORDER BY [RepId], [AutTypeName], [AutTypePropId], [AutTypePropToken]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000X22,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X23", "SELECT [RepId], [AutTypeName], [AutTypePropId], [AutTypePropToken] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName AND [AutTypePropId] = @AutTypePropId AND [AutTypePropToken] = @AutTypePropToken",false, GxErrorMask.GX_NOMASK, false, this,prmBC000X23,1, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X24", "INSERT INTO gam.[AuthenticationTypeProp]([AutTypeName], [AutTypePropId], [AutTypePropToken], [AutTypePropValue], [RepId]) VALUES(@AutTypeName, @AutTypePropId, @AutTypePropToken, @AutTypePropValue, @RepId)", GxErrorMask.GX_NOMASK,prmBC000X24)
                ,new CursorDef("BC000X25", "UPDATE gam.[AuthenticationTypeProp] SET [AutTypePropValue]=@AutTypePropValue  WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName AND [AutTypePropId] = @AutTypePropId AND [AutTypePropToken] = @AutTypePropToken", GxErrorMask.GX_NOMASK,prmBC000X25)
                ,new CursorDef("BC000X26", "DELETE FROM gam.[AuthenticationTypeProp]  WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName AND [AutTypePropId] = @AutTypePropId AND [AutTypePropToken] = @AutTypePropToken", GxErrorMask.GX_NOMASK,prmBC000X26)
                ,new CursorDef("BC000X27", "SELECT [AutTypeName], [AutTypePropId], [AutTypePropToken], [AutTypePropValue], [RepId] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId AND [AutTypeName] = @AutTypeName ORDER BY [RepId], [AutTypeName], [AutTypePropId], [AutTypePropToken]",false, GxErrorMask.GX_NOMASK, false, this,prmBC000X27,100, GxCacheFrequency.OFF ,true,false )
                ,new CursorDef("BC000X28", "SELECT [RepId] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepId] = @RepId",false, GxErrorMask.GX_NOMASK, false, this,prmBC000X28,1, GxCacheFrequency.OFF ,true,false )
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
               case 20 :
               case 25 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 60);
                  ((string[]) buf[1])[0] = rslt.getString(2, 60);
                  ((string[]) buf[2])[0] = rslt.getString(3, 40);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((int[]) buf[5])[0] = rslt.getInt(5);
                  return;
               case 2 :
               case 3 :
               case 14 :
               case 19 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 60);
                  ((string[]) buf[1])[0] = rslt.getString(2, 15);
                  ((string[]) buf[2])[0] = rslt.getString(3, 120);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((string[]) buf[4])[0] = rslt.getString(4, 254);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((int[]) buf[6])[0] = rslt.getInt(5);
                  return;
               case 4 :
               case 5 :
               case 7 :
               case 13 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 60);
                  ((string[]) buf[1])[0] = rslt.getString(2, 30);
                  ((string[]) buf[2])[0] = rslt.getString(3, 40);
                  ((bool[]) buf[3])[0] = rslt.getBool(4);
                  ((string[]) buf[4])[0] = rslt.getString(5, 254);
                  ((bool[]) buf[5])[0] = rslt.wasNull(5);
                  ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6);
                  ((string[]) buf[7])[0] = rslt.getVarchar(7);
                  ((DateTime[]) buf[8])[0] = rslt.getGXDateTime(8);
                  ((string[]) buf[9])[0] = rslt.getVarchar(9);
                  ((int[]) buf[10])[0] = rslt.getInt(10);
                  return;
               case 6 :
               case 12 :
               case 26 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  return;
               case 8 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 60);
                  return;
               case 15 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 60);
                  ((string[]) buf[2])[0] = rslt.getString(3, 15);
                  return;
               case 21 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 60);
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
