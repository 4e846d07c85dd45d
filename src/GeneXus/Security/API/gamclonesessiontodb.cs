using System;

using GeneXus;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Mail;
namespace GeneXus.Security.API {
   /// <summary>
   /// Cursor helper for the GAM data store in this procedure; it declares no cursors, so getCursors
   /// returns an empty array and getResults reads nothing.
   /// </summary>
   public class gamclonesessiontodb__gam : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          };
      }

      private void cursorDefinitions( )
      {
         // The definitions are held in a static field and built once, then shared by every
         // instance.
         if ( def == null )
         {
            def= new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override String getDataStoreName( )
      {
         return "GAM";
      }

      private static CursorDef[] def;
   }

   /// <summary>
   /// Cursor helper for the default data store: cursor 0 reads one stored session and cursor 1
   /// inserts a copy of it as a new row.
   /// </summary>
   public class gamclonesessiontodb__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         // The order of this array must match the order of def, since cursors are addressed by
         // index: 0 is the select, 1 is the insert.
         cursorDefinitions();
         return new Cursor[] {
         new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
       };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00PS2;
            // Parameters of the select: the repository id and the session token, which together
            // form the lookup key.
            prmP00PS2 = new Object[] {
            new ParDef("@AV33Sessions_1_repositoryid",GXType.Int32,9,0) ,
            new ParDef("@AV34Sessions_2_token",GXType.NChar,120,0)
            };
            Object[] prmP00PS3;
            // Insert parameters are bound by position, so this list must stay in the same order as
            // the column list and VALUES clause of P00PS3. Entries marked Nullable map to columns
            // that the read step reports separately as null.
            prmP00PS3 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SesToken",GXType.NChar,120,0) ,
            new ParDef("@SesDate",GXType.DateTime,10,5) ,
            new ParDef("@SesSts",GXType.NChar,1,0) ,
            new ParDef("@SesType",GXType.Int16,2,0) ,
            new ParDef("@SesURL",GXType.NVarChar,2048,250) ,
            new ParDef("@SesIPAdd",GXType.NChar,60,0) ,
            new ParDef("@OpeSysId",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@SesLastAcc",GXType.DateTime,10,5) ,
            new ParDef("@SesTimeOut",GXType.Int16,4,0) ,
            new ParDef("@SesLogAtt",GXType.Int32,5,0) ,
            new ParDef("@SesLogDate",GXType.DateTime,10,5) ,
            new ParDef("@SesSharedData",GXType.NVarChar,65536,0) ,
            new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
            new ParDef("@SesReload",GXType.Boolean,4,0) ,
            new ParDef("@BrwId",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@SesLastURL",GXType.NVarChar,2048,250) ,
            new ParDef("@SesLogin",GXType.NVarChar,250,60) ,
            new ParDef("@SesExtToken",GXType.NChar,120,0) ,
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@SesAppTokenExp",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@SesRefreshToken",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@SesAppId",GXType.Decimal,12,0){Nullable=true} ,
            new ParDef("@SesDeviceId",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@SesExtToken2",GXType.NVarChar,1024,250){Nullable=true} ,
            new ParDef("@SesAutTypeName",GXType.NChar,60,0){Nullable=true} ,
            new ParDef("@SesOauthTokenMaxRenew",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@SesOauthTokenExpires",GXType.Int32,6,0){Nullable=true} ,
            new ParDef("@SesOauthScope",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@SesExtToken3",GXType.NVarChar,8192,2048){Nullable=true} ,
            new ParDef("@SesExtTokenExpires",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@SesExtTokenRefresh",GXType.NVarChar,2000,900){Nullable=true} ,
            new ParDef("@SesJson",GXType.NVarChar,32768,0){Nullable=true} ,
            new ParDef("@SesIdToken",GXType.NVarChar,4000,0){Nullable=true} ,
            new ParDef("@SesOTP",GXType.NVarChar,250,0){Nullable=true} ,
            new ParDef("@SesOTPExpire",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@SesEndedByOtherLogin",GXType.Boolean,1,0){Nullable=true}
            };
            // The select reads with NOLOCK, so it can see uncommitted session data. Its column
            // order differs from the insert, so getResults maps each column to its own buffer
            // slot.
            def= new CursorDef[] {
                new CursorDef("P00PS2", "SELECT [SesAppTokenExp], [SesReload], [SesLogDate], [SesLogAtt], [SesLastAcc], [SesSts], [SesDate], [SesToken], [SesEndedByOtherLogin], [SesOTPExpire], [SesOTP], [SesIdToken], [SesJson], [SesExtTokenRefresh], [SesExtTokenExpires], [SesExtToken3], [SesOauthScope], [SesOauthTokenExpires], [SesOauthTokenMaxRenew], [SesAutTypeName], [SesExtToken2], [SesDeviceId], [SesAppId], [SesRefreshToken], [UserGUID], [SesExtToken], [SesLogin], [SesLastURL], [BrwId], [SesEndDate], [SesSharedData], [SesTimeOut], [OpeSysId], [SesIPAdd], [SesURL], [SesType], [RepId] FROM gam.[Session] WITH (NOLOCK) WHERE [RepId] = @AV33Sessions_1_repositoryid and [SesToken] = @AV34Sessions_2_token ORDER BY [RepId], [SesToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00PS2,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P00PS3", "INSERT INTO gam.[Session]([RepId], [SesToken], [SesDate], [SesSts], [SesType], [SesURL], [SesIPAdd], [OpeSysId], [SesLastAcc], [SesTimeOut], [SesLogAtt], [SesLogDate], [SesSharedData], [SesEndDate], [SesReload], [BrwId], [SesLastURL], [SesLogin], [SesExtToken], [UserGUID], [SesAppTokenExp], [SesRefreshToken], [SesAppId], [SesDeviceId], [SesExtToken2], [SesAutTypeName], [SesOauthTokenMaxRenew], [SesOauthTokenExpires], [SesOauthScope], [SesExtToken3], [SesExtTokenExpires], [SesExtTokenRefresh], [SesJson], [SesIdToken], [SesOTP], [SesOTPExpire], [SesEndedByOtherLogin]) VALUES(@RepId, @SesToken, @SesDate, @SesSts, @SesType, @SesURL, @SesIPAdd, @OpeSysId, @SesLastAcc, @SesTimeOut, @SesLogAtt, @SesLogDate, @SesSharedData, @SesEndDate, @SesReload, @BrwId, @SesLastURL, @SesLogin, @SesExtToken, @UserGUID, @SesAppTokenExp, @SesRefreshToken, @SesAppId, @SesDeviceId, @SesExtToken2, @SesAutTypeName, @SesOauthTokenMaxRenew, @SesOauthTokenExpires, @SesOauthScope, @SesExtToken3, @SesExtTokenExpires, @SesExtTokenRefresh, @SesJson, @SesIdToken, @SesOTP, @SesOTPExpire, @SesEndedByOtherLogin)", GxErrorMask.GX_NOMASK,prmP00PS3)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Each buffer slot is filled by a fixed column index, so reordering the SELECT list means
         // renumbering every line here. A nullable column takes two slots: the value, then its
         // wasNull flag read right after it. For example, column 1 (SesAppTokenExp) fills buf[0]
         // and its null flag fills buf[1].
         switch ( cursor )
         {
               // 37 columns fill buf[0] through buf[56]. Columns that are not nullable, such as
               // SesLogin and SesToken, get no null flag slot.
               case 0 :
                  ((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((bool[]) buf[2])[0] = rslt.getBool(2);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
                  ((int[]) buf[4])[0] = rslt.getInt(4);
                  ((DateTime[]) buf[5])[0] = rslt.getGXDateTime(5);
                  ((string[]) buf[6])[0] = rslt.getString(6, 1);
                  ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(7);
                  ((string[]) buf[8])[0] = rslt.getString(8, 120);
                  ((bool[]) buf[9])[0] = rslt.getBool(9);
                  ((bool[]) buf[10])[0] = rslt.wasNull(9);
                  ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(10);
                  ((bool[]) buf[12])[0] = rslt.wasNull(10);
                  ((string[]) buf[13])[0] = rslt.getVarchar(11);
                  ((bool[]) buf[14])[0] = rslt.wasNull(11);
                  ((string[]) buf[15])[0] = rslt.getVarchar(12);
                  ((bool[]) buf[16])[0] = rslt.wasNull(12);
                  ((string[]) buf[17])[0] = rslt.getLongVarchar(13);
                  ((bool[]) buf[18])[0] = rslt.wasNull(13);
                  ((string[]) buf[19])[0] = rslt.getVarchar(14);
                  ((bool[]) buf[20])[0] = rslt.wasNull(14);
                  ((DateTime[]) buf[21])[0] = rslt.getGXDateTime(15);
                  ((bool[]) buf[22])[0] = rslt.wasNull(15);
                  ((string[]) buf[23])[0] = rslt.getLongVarchar(16);
                  ((bool[]) buf[24])[0] = rslt.wasNull(16);
                  ((string[]) buf[25])[0] = rslt.getVarchar(17);
                  ((bool[]) buf[26])[0] = rslt.wasNull(17);
                  ((int[]) buf[27])[0] = rslt.getInt(18);
                  ((bool[]) buf[28])[0] = rslt.wasNull(18);
                  ((short[]) buf[29])[0] = rslt.getShort(19);
                  ((bool[]) buf[30])[0] = rslt.wasNull(19);
                  ((string[]) buf[31])[0] = rslt.getString(20, 60);
                  ((bool[]) buf[32])[0] = rslt.wasNull(20);
                  ((string[]) buf[33])[0] = rslt.getVarchar(21);
                  ((bool[]) buf[34])[0] = rslt.wasNull(21);
                  ((string[]) buf[35])[0] = rslt.getString(22, 40);
                  ((bool[]) buf[36])[0] = rslt.wasNull(22);
                  ((long[]) buf[37])[0] = rslt.getLong(23);
                  ((bool[]) buf[38])[0] = rslt.wasNull(23);
                  ((string[]) buf[39])[0] = rslt.getString(24, 40);
                  ((bool[]) buf[40])[0] = rslt.wasNull(24);
                  ((string[]) buf[41])[0] = rslt.getString(25, 40);
                  ((bool[]) buf[42])[0] = rslt.wasNull(25);
                  ((string[]) buf[43])[0] = rslt.getString(26, 120);
                  ((string[]) buf[44])[0] = rslt.getVarchar(27);
                  ((string[]) buf[45])[0] = rslt.getVarchar(28);
                  ((short[]) buf[46])[0] = rslt.getShort(29);
                  ((bool[]) buf[47])[0] = rslt.wasNull(29);
                  ((DateTime[]) buf[48])[0] = rslt.getGXDateTime(30);
                  ((string[]) buf[49])[0] = rslt.getLongVarchar(31);
                  ((short[]) buf[50])[0] = rslt.getShort(32);
                  ((short[]) buf[51])[0] = rslt.getShort(33);
                  ((bool[]) buf[52])[0] = rslt.wasNull(33);
                  ((string[]) buf[53])[0] = rslt.getString(34, 60);
                  ((string[]) buf[54])[0] = rslt.getVarchar(35);
                  ((short[]) buf[55])[0] = rslt.getShort(36);
                  ((int[]) buf[56])[0] = rslt.getInt(37);
                  return;
         }
      }

      public override String getDataStoreName( )
      {
         return "GAM";
      }

      private static CursorDef[] def;
   }

}
