/*
 * Declares the SQL Server statements for the "GAM" data store and maps their results into caller
 * buffers. The statements are single-row reads of a gam.[User] row and of a gam.[UserRepository]
 * row, taken WITH (UPDLOCK), plus UPDATE statements for both tables keyed on the same columns.
 * getCursors builds the static statement table on first use and wraps each entry in a cursor at
 * the same index. The runtime then binds parameters through setParameters and, for the three
 * SELECT cursors, calls getResults with that index to copy each fetched column into its buffer
 * slot.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
   public class gamupdateorcreateuseringam__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Cursor i wraps def[i]. SELECT definitions get a ForEachCursor and UPDATE definitions an
      /// UpdateCursor. Reordering either list shifts the indexes that getResults switches on and
      /// that callers pass in.
      /// </summary>
      public ICursor[] getCursors( )
      {
         // Has to run first, because def stays null until it does and the loop below dereferences
         // it.
         cursorDefinitions();
         // Seven cursors for the seven entries in def. The length must grow or shrink with that
         // array.
         Cursor[] cursors = new Cursor[7];
         cursors[0] = new ForEachCursor(def[0]) ;
         cursors[1] = new ForEachCursor(def[1]) ;
         cursors[2] = new UpdateCursor(def[2]) ;
         cursors[3] = new UpdateCursor(def[3]) ;
         cursors[4] = new UpdateCursor(def[4]) ;
         // Index 5 reads the same UserRepository row as index 1, with its own parameter array
         // (prmP00M47).
         cursors[5] = new ForEachCursor(def[5]) ;
         cursors[6] = new UpdateCursor(def[6]) ;
         return cursors ;
      }

      /// <summary>
      /// Static, so every instance of this helper shares one statement table built once by
      /// cursorDefinitions.
      /// </summary>
      private static CursorDef[] def ;
      private void cursorDefinitions( )
      {
         // Once def is assigned, later calls skip the whole block and reuse the same CursorDef
         // objects.
         if ( def == null )
         {
            // Each ParDef gives a placeholder name, a GX type and a length. The single parameter
            // here feeds the WHERE clause of P00M42.
            Object[] prmP00M42;
            prmP00M42 = new Object[] {
            new ParDef("@AV29UserGUID",GXType.Char,40,0)
            } ;
            // Key pair for the UserRepository read: the user GUID and the repository id, matched
            // in that order in the WHERE clause.
            Object[] prmP00M43;
            prmP00M43 = new Object[] {
            new ParDef("@AV23User__Guid",GXType.NChar,40,0) ,
            new ParDef("@AV9CacheRepository__Id",GXType.Int32,9,0)
            } ;
            // The three nullable values are the SET columns of P00M44. They are followed by the
            // two key values used in its WHERE clause.
            Object[] prmP00M44;
            prmP00M44 = new Object[] {
            new ParDef("@UserRepSecPolId",GXType.Int32,9,0){Nullable=true} ,
            new ParDef("@UserRepUpdDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserRepUpdUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserGUID",GXType.Char,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0)
            } ;
            // 33 entries: 32 SET values in the same order as the UPDATE text, then @UserGUID for
            // the WHERE. UserDateLastAuth and UserNameSpace, though read by P00M42, are not
            // written back.
            Object[] prmP00M45;
            prmP00M45 = new Object[] {
            new ParDef("@UserIsBlk",GXType.Boolean,4,0) ,
            new ParDef("@UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserIsDevice",GXType.Boolean,4,0) ,
            new ParDef("@UserEMail",GXType.NVarChar,100,0) ,
            new ParDef("@UserExtId",GXType.NVarChar,100,60){Nullable=true} ,
            new ParDef("@UserFirstName",GXType.Char,60,0){Nullable=true} ,
            new ParDef("@UserLastName",GXType.Char,60,0){Nullable=true} ,
            new ParDef("@UserBirthday",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@UserGender",GXType.Char,1,0) ,
            new ParDef("@UserURLImage",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@UserURLProf",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@UserPhone",GXType.Char,254,0){Nullable=true} ,
            new ParDef("@UserAddress",GXType.Char,254,0){Nullable=true} ,
            new ParDef("@UserAddress2",GXType.Char,254,0){Nullable=true} ,
            new ParDef("@UserCity",GXType.Char,254,0){Nullable=true} ,
            new ParDef("@UserState",GXType.Char,254,0){Nullable=true} ,
            new ParDef("@UserPostCode",GXType.Char,60,0){Nullable=true} ,
            new ParDef("@CountryId",GXType.Char,9,0){Nullable=true} ,
            new ParDef("@UserLngId",GXType.Char,15,0){Nullable=true} ,
            new ParDef("@UserTimeZone",GXType.Char,60,0){Nullable=true} ,
            new ParDef("@UserNotChgPwd",GXType.Boolean,4,0) ,
            new ParDef("@UserChgPwdNexLog",GXType.Boolean,4,0) ,
            new ParDef("@UserPwdNevExp",GXType.Boolean,4,0) ,
            new ParDef("@UserNotRcvInf",GXType.Boolean,1,0) ,
            new ParDef("@UserDataReqComplete",GXType.Boolean,4,0) ,
            new ParDef("@UserDataReqCompleteKey",GXType.Char,254,0){Nullable=true} ,
            new ParDef("@UserIsDlt",GXType.Boolean,4,0) ,
            new ParDef("@UserIsAct",GXType.Boolean,4,0) ,
            new ParDef("@UserUpdUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserUpdDate",GXType.DateTime,8,5){Nullable=true} ,
            new ParDef("@UserName",GXType.NVarChar,100,60) ,
            new ParDef("@UserAutTypeName",GXType.Char,60,0) ,
            new ParDef("@UserGUID",GXType.Char,40,0)
            } ;
            // Same names, types and order as prmP00M45, kept as a separate array for the second
            // user UPDATE cursor (index 4).
            Object[] prmP00M46;
            prmP00M46 = new Object[] {
            new ParDef("@UserIsBlk",GXType.Boolean,4,0) ,
            new ParDef("@UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserIsDevice",GXType.Boolean,4,0) ,
            new ParDef("@UserEMail",GXType.NVarChar,100,0) ,
            new ParDef("@UserExtId",GXType.NVarChar,100,60){Nullable=true} ,
            new ParDef("@UserFirstName",GXType.Char,60,0){Nullable=true} ,
            new ParDef("@UserLastName",GXType.Char,60,0){Nullable=true} ,
            new ParDef("@UserBirthday",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@UserGender",GXType.Char,1,0) ,
            new ParDef("@UserURLImage",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@UserURLProf",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@UserPhone",GXType.Char,254,0){Nullable=true} ,
            new ParDef("@UserAddress",GXType.Char,254,0){Nullable=true} ,
            new ParDef("@UserAddress2",GXType.Char,254,0){Nullable=true} ,
            new ParDef("@UserCity",GXType.Char,254,0){Nullable=true} ,
            new ParDef("@UserState",GXType.Char,254,0){Nullable=true} ,
            new ParDef("@UserPostCode",GXType.Char,60,0){Nullable=true} ,
            new ParDef("@CountryId",GXType.Char,9,0){Nullable=true} ,
            new ParDef("@UserLngId",GXType.Char,15,0){Nullable=true} ,
            new ParDef("@UserTimeZone",GXType.Char,60,0){Nullable=true} ,
            new ParDef("@UserNotChgPwd",GXType.Boolean,4,0) ,
            new ParDef("@UserChgPwdNexLog",GXType.Boolean,4,0) ,
            new ParDef("@UserPwdNevExp",GXType.Boolean,4,0) ,
            new ParDef("@UserNotRcvInf",GXType.Boolean,1,0) ,
            new ParDef("@UserDataReqComplete",GXType.Boolean,4,0) ,
            new ParDef("@UserDataReqCompleteKey",GXType.Char,254,0){Nullable=true} ,
            new ParDef("@UserIsDlt",GXType.Boolean,4,0) ,
            new ParDef("@UserIsAct",GXType.Boolean,4,0) ,
            new ParDef("@UserUpdUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserUpdDate",GXType.DateTime,8,5){Nullable=true} ,
            new ParDef("@UserName",GXType.NVarChar,100,60) ,
            new ParDef("@UserAutTypeName",GXType.Char,60,0) ,
            new ParDef("@UserGUID",GXType.Char,40,0)
            } ;
            // Same key pair as prmP00M43, used by the second UserRepository read at index 5.
            Object[] prmP00M47;
            prmP00M47 = new Object[] {
            new ParDef("@AV23User__Guid",GXType.NChar,40,0) ,
            new ParDef("@AV9CacheRepository__Id",GXType.Int32,9,0)
            } ;
            // Same layout as prmP00M44: three nullable SET values, then the UserGUID and RepId
            // keys.
            Object[] prmP00M48;
            prmP00M48 = new Object[] {
            new ParDef("@UserRepSecPolId",GXType.Int32,9,0){Nullable=true} ,
            new ParDef("@UserRepUpdDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@UserRepUpdUser",GXType.NVarChar,250,60){Nullable=true} ,
            new ParDef("@UserGUID",GXType.Char,40,0) ,
            new ParDef("@RepId",GXType.Int32,9,0)
            } ;
            // Entry order fixes the cursor index (P00M42 is 0 through P00M48 at 6). The SELECTs
            // use TOP 1 with an equality on the full key, so at most one row comes back. UPDLOCK
            // holds that row so a following UPDATE in the same transaction changes what was read.
            // GxCacheFrequency.OFF keeps these reads from being served from a cache.
            def = new CursorDef[] {
                new CursorDef("P00M42", "SELECT TOP 1 [UserGUID], [UserIsBlk], [UserBlkLastDate], [UserDateLastAuth], [UserIsDevice], [UserEMail], [UserExtId], [UserFirstName], [UserLastName], [UserBirthday], [UserGender], [UserURLImage], [UserURLProf], [UserPhone], [UserAddress], [UserAddress2], [UserCity], [UserState], [UserPostCode], [CountryId], [UserLngId], [UserTimeZone], [UserNotChgPwd], [UserChgPwdNexLog], [UserPwdNevExp], [UserNotRcvInf], [UserDataReqComplete], [UserDataReqCompleteKey], [UserIsDlt], [UserIsAct], [UserUpdUser], [UserUpdDate], [UserName], [UserAutTypeName], [UserNameSpace] FROM gam.[User] WITH (UPDLOCK) WHERE [UserGUID] = @AV29UserGUID ORDER BY [UserGUID] ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M42,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P00M43", "SELECT [RepId], [UserGUID], [UserRepSecPolId], [UserRepUpdDate], [UserRepUpdUser] FROM gam.[UserRepository] WITH (UPDLOCK) WHERE [UserGUID] = @AV23User__Guid and [RepId] = @AV9CacheRepository__Id ORDER BY [UserGUID], [RepId] ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M43,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P00M44", "UPDATE gam.[UserRepository] SET [UserRepSecPolId]=@UserRepSecPolId, [UserRepUpdDate]=@UserRepUpdDate, [UserRepUpdUser]=@UserRepUpdUser  WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00M44)
               ,new CursorDef("P00M45", "UPDATE gam.[User] SET [UserIsBlk]=@UserIsBlk, [UserBlkLastDate]=@UserBlkLastDate, [UserIsDevice]=@UserIsDevice, [UserEMail]=@UserEMail, [UserExtId]=@UserExtId, [UserFirstName]=@UserFirstName, [UserLastName]=@UserLastName, [UserBirthday]=@UserBirthday, [UserGender]=@UserGender, [UserURLImage]=@UserURLImage, [UserURLProf]=@UserURLProf, [UserPhone]=@UserPhone, [UserAddress]=@UserAddress, [UserAddress2]=@UserAddress2, [UserCity]=@UserCity, [UserState]=@UserState, [UserPostCode]=@UserPostCode, [CountryId]=@CountryId, [UserLngId]=@UserLngId, [UserTimeZone]=@UserTimeZone, [UserNotChgPwd]=@UserNotChgPwd, [UserChgPwdNexLog]=@UserChgPwdNexLog, [UserPwdNevExp]=@UserPwdNevExp, [UserNotRcvInf]=@UserNotRcvInf, [UserDataReqComplete]=@UserDataReqComplete, [UserDataReqCompleteKey]=@UserDataReqCompleteKey, [UserIsDlt]=@UserIsDlt, [UserIsAct]=@UserIsAct, [UserUpdUser]=@UserUpdUser, [UserUpdDate]=@UserUpdDate, [UserName]=@UserName, [UserAutTypeName]=@UserAutTypeName  WHERE [UserGUID] = @UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00M45)
               ,new CursorDef("P00M46", "UPDATE gam.[User] SET [UserIsBlk]=@UserIsBlk, [UserBlkLastDate]=@UserBlkLastDate, [UserIsDevice]=@UserIsDevice, [UserEMail]=@UserEMail, [UserExtId]=@UserExtId, [UserFirstName]=@UserFirstName, [UserLastName]=@UserLastName, [UserBirthday]=@UserBirthday, [UserGender]=@UserGender, [UserURLImage]=@UserURLImage, [UserURLProf]=@UserURLProf, [UserPhone]=@UserPhone, [UserAddress]=@UserAddress, [UserAddress2]=@UserAddress2, [UserCity]=@UserCity, [UserState]=@UserState, [UserPostCode]=@UserPostCode, [CountryId]=@CountryId, [UserLngId]=@UserLngId, [UserTimeZone]=@UserTimeZone, [UserNotChgPwd]=@UserNotChgPwd, [UserChgPwdNexLog]=@UserChgPwdNexLog, [UserPwdNevExp]=@UserPwdNevExp, [UserNotRcvInf]=@UserNotRcvInf, [UserDataReqComplete]=@UserDataReqComplete, [UserDataReqCompleteKey]=@UserDataReqCompleteKey, [UserIsDlt]=@UserIsDlt, [UserIsAct]=@UserIsAct, [UserUpdUser]=@UserUpdUser, [UserUpdDate]=@UserUpdDate, [UserName]=@UserName, [UserAutTypeName]=@UserAutTypeName  WHERE [UserGUID] = @UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00M46)
               ,new CursorDef("P00M47", "SELECT [RepId], [UserGUID], [UserRepSecPolId], [UserRepUpdDate], [UserRepUpdUser] FROM gam.[UserRepository] WITH (UPDLOCK) WHERE [UserGUID] = @AV23User__Guid and [RepId] = @AV9CacheRepository__Id ORDER BY [UserGUID], [RepId] ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M47,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P00M48", "UPDATE gam.[UserRepository] SET [UserRepSecPolId]=@UserRepSecPolId, [UserRepUpdDate]=@UserRepUpdDate, [UserRepUpdUser]=@UserRepUpdUser  WHERE [UserGUID] = @UserGUID AND [RepId] = @RepId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00M48)
             };
         }
      }

      /// <summary>
      /// Copies the current row of a SELECT cursor into buf, writing element [0] of each typed
      /// array slot. Getter column numbers are 1-based and follow the SELECT column order. A
      /// non-nullable column takes one slot. A nullable column takes two: its value, then a bool
      /// from wasNull in the next slot. The UPDATE cursors (2, 3, 4 and 6) have no case, so nothing
      /// is written for them.
      /// </summary>
      public  void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // The cursor value is the index into def, as built by getCursors.
         switch ( cursor )
         {
               // P00M42 returns 35 columns, spread over buf[0] to buf[54]. For example, column 3
               // (UserBlkLastDate) fills buf[2] with the value and buf[3] with its null flag.
               // Column 5 (UserIsDevice) has no flag and lands in buf[6]. The fixed lengths given
               // to getString (40 for the GUID, 254 for address fields) match the Char sizes in
               // the parameter definitions.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((bool[]) buf[1])[0] = rslt.getBool(2);
                  ((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((bool[]) buf[6])[0] = rslt.getBool(5);
                  ((string[]) buf[7])[0] = rslt.getVarchar(6);
                  ((string[]) buf[8])[0] = rslt.getVarchar(7);
                  ((bool[]) buf[9])[0] = rslt.wasNull(7);
                  ((string[]) buf[10])[0] = rslt.getString(8, 60);
                  ((bool[]) buf[11])[0] = rslt.wasNull(8);
                  ((string[]) buf[12])[0] = rslt.getString(9, 60);
                  ((bool[]) buf[13])[0] = rslt.wasNull(9);
                  ((DateTime[]) buf[14])[0] = rslt.getGXDate(10);
                  ((bool[]) buf[15])[0] = rslt.wasNull(10);
                  ((string[]) buf[16])[0] = rslt.getString(11, 1);
                  ((string[]) buf[17])[0] = rslt.getVarchar(12);
                  ((bool[]) buf[18])[0] = rslt.wasNull(12);
                  ((string[]) buf[19])[0] = rslt.getVarchar(13);
                  ((bool[]) buf[20])[0] = rslt.wasNull(13);
                  ((string[]) buf[21])[0] = rslt.getString(14, 254);
                  ((bool[]) buf[22])[0] = rslt.wasNull(14);
                  ((string[]) buf[23])[0] = rslt.getString(15, 254);
                  ((bool[]) buf[24])[0] = rslt.wasNull(15);
                  ((string[]) buf[25])[0] = rslt.getString(16, 254);
                  ((bool[]) buf[26])[0] = rslt.wasNull(16);
                  ((string[]) buf[27])[0] = rslt.getString(17, 254);
                  ((bool[]) buf[28])[0] = rslt.wasNull(17);
                  ((string[]) buf[29])[0] = rslt.getString(18, 254);
                  ((bool[]) buf[30])[0] = rslt.wasNull(18);
                  ((string[]) buf[31])[0] = rslt.getString(19, 60);
                  ((bool[]) buf[32])[0] = rslt.wasNull(19);
                  ((string[]) buf[33])[0] = rslt.getString(20, 9);
                  ((bool[]) buf[34])[0] = rslt.wasNull(20);
                  ((string[]) buf[35])[0] = rslt.getString(21, 15);
                  ((bool[]) buf[36])[0] = rslt.wasNull(21);
                  ((string[]) buf[37])[0] = rslt.getString(22, 60);
                  ((bool[]) buf[38])[0] = rslt.wasNull(22);
                  ((bool[]) buf[39])[0] = rslt.getBool(23);
                  ((bool[]) buf[40])[0] = rslt.getBool(24);
                  ((bool[]) buf[41])[0] = rslt.getBool(25);
                  ((bool[]) buf[42])[0] = rslt.getBool(26);
                  ((bool[]) buf[43])[0] = rslt.getBool(27);
                  ((string[]) buf[44])[0] = rslt.getString(28, 254);
                  ((bool[]) buf[45])[0] = rslt.wasNull(28);
                  ((bool[]) buf[46])[0] = rslt.getBool(29);
                  ((bool[]) buf[47])[0] = rslt.getBool(30);
                  ((string[]) buf[48])[0] = rslt.getVarchar(31);
                  ((bool[]) buf[49])[0] = rslt.wasNull(31);
                  ((DateTime[]) buf[50])[0] = rslt.getGXDateTime(32);
                  ((bool[]) buf[51])[0] = rslt.wasNull(32);
                  ((string[]) buf[52])[0] = rslt.getVarchar(33);
                  ((string[]) buf[53])[0] = rslt.getString(34, 60);
                  ((string[]) buf[54])[0] = rslt.getString(35, 60);
                  break;
               // P00M43 returns five columns in eight slots. RepId and UserGUID take one slot
               // each. UserRepSecPolId, UserRepUpdDate and UserRepUpdUser each take a value slot
               // plus a null-flag slot, which matches the nullable parameters used when writing
               // them back.
               case 1 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 40);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((string[]) buf[6])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[7])[0] = rslt.wasNull(5);
                  break;
               // P00M47 selects the same columns as P00M43, so the slot layout is identical to
               // case 1. A change to either SELECT list needs the matching change here.
               case 5 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 40);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((string[]) buf[6])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[7])[0] = rslt.wasNull(5);
                  break;
         }
      }

      /// <summary>
      /// The name that ties this helper's statements to the data store they run against. The other
      /// helper shown returns the same name.
      /// </summary>
      public  override string getDataStoreName( )
      {
         return "GAM";
      }

      /// <summary>
      /// Explicit interface implementation that hands binding to the public setParameters inherited
      /// from DataStoreHelperBase. Inside the class, this.setParameters resolves to that public
      /// member and not back to this explicit method, so the call does not recurse.
      /// </summary>
      void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
                                                              IFieldSetter stmt ,
                                                              Object[] parms )
      {
         this.setParameters(cursor, stmt, parms);
      }

   }

}
