/*
 * Data-store helpers for a remote logout procedure, both reporting the data store name "GAM".
 * gamremotelogout__gam declares no cursors. gamremotelogout__default declares ten statements over
 * gam.[Session]. getCursors wraps each CursorDef at the same index, and that index is the cursor
 * number later given to getResults and setParameters. The definitions are built on first use into
 * a static array shared by all instances of the class. getResults copies one row of a SELECT
 * cursor into caller-supplied one-element arrays. Parameter binding is left to the base class,
 * following each cursor's ParDef array.
 */
using GeneXus.Data.ADO;
namespace GeneXus.Security.API
{
   using System;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;

   /// <summary>
   /// Helper with no statements: it returns an empty cursor array and reads no results.
   /// </summary>
   public class gamremotelogout__gam : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
       };
      }

      /// <summary>
      /// Filled once, on the first getCursors call, and then reused by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

      /// <summary>
      /// Explicit interface implementation that passes binding straight to the base helper.
      /// </summary>
      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         base.setParameters(cursor, stmt, parms);
      }

   }

   public class gamremotelogout__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // SELECT statements are wrapped as ForEachCursor and UPDATE statements as UpdateCursor.
         // The order must match def, because positions 0 to 9 are the cursor numbers handled in
         // getResults.
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new UpdateCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new ForEachCursor(def[5])
         ,new UpdateCursor(def[6])
         ,new UpdateCursor(def[7])
         ,new ForEachCursor(def[8])
         ,new UpdateCursor(def[9])
       };
      }

      /// <summary>
      /// Static and lazily built, like the array in the other helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
           Object[] prmP00MM2;
           // Each ParDef lists its name, type and sizes in the order the placeholders appear in
           // the SQL text.
           prmP00MM2 = new Object[] {
           new ParDef("@AV15CacheRepository__Id",GXType.Int32,9,0) ,
           new ParDef("@AV44TokenToFinish",GXType.NVarChar,9216,3072) ,
           new ParDef("@AV23GAME_1Application_1Id",GXType.Int64,12,0)
           };
           Object[] prmP00MM3;
           prmP00MM3 = new Object[] {
           new ParDef("@AV69Sessions_1_repositoryid",GXType.Int32,9,0) ,
           new ParDef("@AV70Sessions_2_token",GXType.NChar,120,0) ,
           new ParDef("@AV23GAME_1Application_1Id",GXType.Int64,12,0)
           };
           // For the UPDATE cursors, @SesEndDate comes first because the SET clause precedes the
           // WHERE clause.
           Object[] prmP00MM4;
           prmP00MM4 = new Object[] {
           new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
           new ParDef("@AV69Sessions_1_repositoryid",GXType.Int32,9,0) ,
           new ParDef("@AV70Sessions_2_token",GXType.NChar,120,0)
           };
           Object[] prmP00MM5;
           prmP00MM5 = new Object[] {
           new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
           new ParDef("@AV69Sessions_1_repositoryid",GXType.Int32,9,0) ,
           new ParDef("@AV70Sessions_2_token",GXType.NChar,120,0)
           };
           Object[] prmP00MM6;
           prmP00MM6 = new Object[] {
           new ParDef("@AV69Sessions_1_repositoryid",GXType.Int32,9,0) ,
           new ParDef("@AV70Sessions_2_token",GXType.NChar,120,0)
           };
           Object[] prmP00MM7;
           prmP00MM7 = new Object[] {
           new ParDef("@AV15CacheRepository__Id",GXType.Int32,9,0) ,
           new ParDef("@AV44TokenToFinish",GXType.NVarChar,9216,3072)
           };
           Object[] prmP00MM8;
           prmP00MM8 = new Object[] {
           new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
           new ParDef("@AV15CacheRepository__Id",GXType.Int32,9,0) ,
           new ParDef("@AV44TokenToFinish",GXType.NVarChar,9216,3072)
           };
           // The same two parameters serve cursor 7, an UPDATE, and cursor 8, a SELECT. Both
           // filter on repository and SesExtToken.
           Object[] prmP00MM9;
           prmP00MM9 = new Object[] {
           new ParDef("@AV15CacheRepository__Id",GXType.Int32,9,0) ,
           new ParDef("@AV43TokenParentIP",GXType.NChar,120,0)
           };
           Object[] prmP00MM10;
           prmP00MM10 = new Object[] {
           new ParDef("@AV15CacheRepository__Id",GXType.Int32,9,0) ,
           new ParDef("@AV43TokenParentIP",GXType.NChar,120,0)
           };
           // Cursor 9 takes the same parameters as cursor 2 but adds no status filter.
           Object[] prmP00MM11;
           prmP00MM11 = new Object[] {
           new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
           new ParDef("@AV69Sessions_1_repositoryid",GXType.Int32,9,0) ,
           new ParDef("@AV70Sessions_2_token",GXType.NChar,120,0)
           };
           // Index to statement: 0 and 1 read one session by repository, application id and either
           // SesExtToken or SesToken. Statements 2 and 3 set status 'F', an end date and a blank
           // refresh token; 2 skips rows already 'F' or 'R', and 3 touches only 'A' rows.
           // Statement 4 reads 'F' rows by token. Statements 5 and 6 read and close 'A' rows
           // matched on SesExtToken2. Statement 7 sets 'F' without an end date. Statement 8 reads
           // an 'F' row whose end date equals the fixed literal. Statement 9 sets 'F' with no
           // status check. SELECTs use NOLOCK.
           def= new CursorDef[] {
               new CursorDef("P00MM2", "SELECT TOP 1 [SesAppId], [SesExtToken], [RepId], [UserGUID], [SesToken] FROM gam.[Session] WITH (NOLOCK) WHERE ([RepId] = @AV15CacheRepository__Id and [SesExtToken] = @AV44TokenToFinish) AND ([SesAppId] = @AV23GAME_1Application_1Id) ORDER BY [RepId], [SesExtToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MM2,1, GxCacheFrequency.OFF ,false,true )
              ,new CursorDef("P00MM3", "SELECT [SesAppId], [SesToken], [RepId], [SesExtToken], [UserGUID] FROM gam.[Session] WITH (NOLOCK) WHERE ([RepId] = @AV69Sessions_1_repositoryid and [SesToken] = @AV70Sessions_2_token) AND ([SesAppId] = @AV23GAME_1Application_1Id) ORDER BY [RepId], [SesToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MM3,1, GxCacheFrequency.OFF ,false,true )
              ,new CursorDef("P00MM4", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]='F', [SesRefreshToken]=''  WHERE ([RepId] = @AV69Sessions_1_repositoryid and [SesToken] = @AV70Sessions_2_token) AND ([SesSts] <> 'F' and [SesSts] <> 'R')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00MM4)
              ,new CursorDef("P00MM5", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]='F', [SesRefreshToken]=''  WHERE ([RepId] = @AV69Sessions_1_repositoryid and [SesToken] = @AV70Sessions_2_token) AND ([SesSts] = 'A')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00MM5)
              ,new CursorDef("P00MM6", "SELECT [SesSts], [SesToken], [RepId], [SesExtToken] FROM gam.[Session] WITH (NOLOCK) WHERE ([RepId] = @AV69Sessions_1_repositoryid and [SesToken] = @AV70Sessions_2_token) AND ([SesSts] = 'F') ORDER BY [RepId], [SesToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MM6,1, GxCacheFrequency.OFF ,false,true )
              ,new CursorDef("P00MM7", "SELECT TOP 1 [SesExtToken2], [SesSts], [RepId], [SesToken], [SesAutTypeName], [UserGUID], [SesAppId] FROM gam.[Session] WITH (NOLOCK) WHERE ([RepId] = @AV15CacheRepository__Id) AND ([SesSts] = 'A') AND ([SesExtToken2] = @AV44TokenToFinish) ORDER BY [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MM7,1, GxCacheFrequency.OFF ,false,true )
              ,new CursorDef("P00MM8", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]='F', [SesRefreshToken]=''  WHERE ([RepId] = @AV15CacheRepository__Id) AND ([SesSts] = 'A') AND ([SesExtToken2] = @AV44TokenToFinish)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00MM8)
              ,new CursorDef("P00MM9", "UPDATE gam.[Session] SET [SesSts]='F'  WHERE ([RepId] = @AV15CacheRepository__Id) AND ([SesExtToken] = @AV43TokenParentIP) AND ([SesSts] = 'A')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00MM9)
              ,new CursorDef("P00MM10", "SELECT TOP 1 [SesEndDate], [SesSts], [SesExtToken], [RepId], [SesToken], [SesAppId], [SesURL], [SesJson] FROM gam.[Session] WITH (NOLOCK) WHERE ([RepId] = @AV15CacheRepository__Id and [SesExtToken] = @AV43TokenParentIP) AND (([SesEndDate] = convert( DATETIME, '17530101', 112 ))) AND ([SesSts] = 'F') ORDER BY [RepId], [SesExtToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MM10,1, GxCacheFrequency.OFF ,false,true )
              ,new CursorDef("P00MM11", "UPDATE gam.[Session] SET [SesEndDate]=@SesEndDate, [SesSts]='F'  WHERE [RepId] = @AV69Sessions_1_repositoryid and [SesToken] = @AV70Sessions_2_token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00MM11)
           };
         }
      }

      /// <summary>
      /// buf holds one array per value. A nullable column is followed by its wasNull flag, so buf
      /// positions run ahead of column numbers. For example, case 0 puts column 5 into buf[6].
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Cursor 0: SesAppId and UserGUID are nullable, so each gets a flag slot. The
               // string lengths 120 and 40 are the fixed widths read.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 120);
                  ((int[]) buf[3])[0] = rslt.getInt(3);
                  ((string[]) buf[4])[0] = rslt.getString(4, 40);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((string[]) buf[6])[0] = rslt.getString(5, 120);
                  return;
               // Cursor 1 returns the same columns as cursor 0 but in a different order, so here
               // the UserGUID flag ends the buffer at buf[6].
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 120);
                  ((int[]) buf[3])[0] = rslt.getInt(3);
                  ((string[]) buf[4])[0] = rslt.getString(4, 120);
                  ((string[]) buf[5])[0] = rslt.getString(5, 40);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  return;
               // Cursor 4 reads no null flags: four columns fill buf[0] to buf[3].
               case 4 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 120);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((string[]) buf[3])[0] = rslt.getString(4, 120);
                  return;
               // Cursor 5: seven columns fill eleven slots, because SesExtToken2, SesAutTypeName,
               // UserGUID and SesAppId each add a flag. SesExtToken2 is read as a varchar rather
               // than a fixed-width string.
               case 5 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 1);
                  ((int[]) buf[3])[0] = rslt.getInt(3);
                  ((string[]) buf[4])[0] = rslt.getString(4, 120);
                  ((string[]) buf[5])[0] = rslt.getString(5, 60);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  ((string[]) buf[7])[0] = rslt.getString(6, 40);
                  ((bool[]) buf[8])[0] = rslt.wasNull(6);
                  ((long[]) buf[9])[0] = rslt.getLong(7);
                  ((bool[]) buf[10])[0] = rslt.wasNull(7);
                  return;
               // Cursor 8: eight columns fill ten slots. SesAppId and SesJson carry flags, and
               // SesJson is read as a long varchar.
               case 8 :
                  ((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 1);
                  ((string[]) buf[2])[0] = rslt.getString(3, 120);
                  ((int[]) buf[3])[0] = rslt.getInt(4);
                  ((string[]) buf[4])[0] = rslt.getString(5, 120);
                  ((long[]) buf[5])[0] = rslt.getLong(6);
                  ((bool[]) buf[6])[0] = rslt.wasNull(6);
                  ((string[]) buf[7])[0] = rslt.getVarchar(7);
                  ((string[]) buf[8])[0] = rslt.getLongVarchar(8);
                  ((bool[]) buf[9])[0] = rslt.wasNull(8);
                  return;
         }
      }

      /// <summary>
      /// Both helpers in this file report the same data store name.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM";
      }

      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         base.setParameters(cursor, stmt, parms);
      }

   }

}
