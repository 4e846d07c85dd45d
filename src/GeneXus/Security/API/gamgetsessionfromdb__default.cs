/*
 * Builds and reads a single lookup of a GAM session row. conditional_P00MJ2 builds a SELECT TOP 1
 * over gam.[Session] WITH (NOLOCK), adding only the WHERE filters whose inputs are set, and
 * getDynamicStatement sends cursor 0 to it. cursorDefinitions declares the eight possible
 * parameters, and getResults copies the 36 selected columns into the caller's buffers. The SQL
 * text travels with a skip mask that marks which declared parameters are missing from it, so the
 * parameter list and the WHERE conditions must stay aligned index for index. Rows are sorted by
 * RepId, then SesToken, before the first one is taken.
 */
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using System.Text;

namespace GeneXus.Security.API {
public class gamgetsessionfromdb__default : DataStoreHelperBase, IDataStoreHelper
{
 /// <summary>
 /// Returns a two-element array: the finished SQL text, and GXv_int1, where a 1 at index i means
 /// the i-th parameter of prmP00MJ2 is not used in that text. The repository flags and id, the
 /// mode, the three token inputs, the user GUID and the application id decide which conditions are
 /// added.
 /// </summary>
 protected Object[] conditional_P00MJ2( IGxContext context ,
                                        bool AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Usecurrentrepository ,
                                        int AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Usethisrepositoryid ,
                                        short AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Sessionfromdbmode ,
                                        string AV22SesToken ,
                                        string AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Parenttoken ,
                                        string AV24SesExtToken2 ,
                                        string AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Userguid ,
                                        long AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Applicationid ,
                                        int A1RepId ,
                                        int AV10CacheRepository_gxTpr_Id ,
                                        string A276SesToken ,
                                        string A534SesExtToken ,
                                        string A1067SesExtToken2 ,
                                        string A1127SesExtToken3 ,
                                        string AV19SesExtToken3 ,
                                        string A286UserGUID ,
                                        long A1031SesAppId )
 {
    StringBuilder sWhereString = new StringBuilder();
    string scmdbuf;
    // Holds one slot per declared parameter, in prmP00MJ2 order. A slot stays 0 while its
    // condition is in the SQL and is set to 1 when the condition is left out.
    short[] GXv_int1 = new short[8];
    Object[] GXv_Object2 = new Object[2];
    // The column order here fixes the 1-based indexes that getResults reads, so adding or moving a
    // column means changing both places.
    scmdbuf = "SELECT TOP 1 [SesAppId], [UserGUID], [SesExtToken3], [SesExtToken2], [SesExtToken], [SesToken], [RepId], [SesJson], [SesDate], [SesType], [SesSts], [SesURL], [SesIPAdd], [SesDeviceId], [BrwId], [OpeSysId], [SesLogAtt], [SesLogDate], [SesTimeOut], [SesLogin], [SesAutTypeName], [SesExtTokenExpires], [SesExtTokenRefresh], [SesIdToken], [SesRefreshToken], [SesOauthScope], [SesAppTokenExp], [SesOauthTokenMaxRenew], [SesOauthTokenExpires], [SesEndDate], [SesLastAcc], [SesLastURL], [SesOTPExpire], [SesEndedByOtherLogin], [SesSharedData], [SesReload] FROM gam.[Session] WITH (NOLOCK)";
    // Repository filter: the current repository takes priority. A specific id applies only when
    // the current repository is not requested and the id is non-zero. Otherwise no repository
    // condition is added.
    if ( AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Usecurrentrepository )
    {
       AddWhere(sWhereString, "([RepId] = @AV10CacheRepository__Id)");
    }
    else
    {
       GXv_int1[0] = 1;
    }
    if ( ! AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Usecurrentrepository && ( AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Usethisrepositoryid != 0 ) )
    {
       AddWhere(sWhereString, "([RepId] = @AV13GAMG_1Usethisrepositoryid)");
    }
    else
    {
       GXv_int1[1] = 1;
    }
    // Modes 1, 2 and 3 each choose a token column. A token that is empty or only spaces (checked
    // after RTrim) adds no condition, so a mode with a blank token does not narrow the search by
    // token.
    if ( ( AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Sessionfromdbmode == 1 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV22SesToken)) )
    {
       AddWhere(sWhereString, "([SesToken] = @AV22SesToken)");
    }
    else
    {
       GXv_int1[2] = 1;
    }
    if ( ( AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Sessionfromdbmode == 2 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Parenttoken)) )
    {
       AddWhere(sWhereString, "([SesExtToken] = @AV13GAMG_2Parenttoken)");
    }
    else
    {
       GXv_int1[3] = 1;
    }
    if ( ( AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Sessionfromdbmode == 3 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV24SesExtToken2)) )
    {
       AddWhere(sWhereString, "([SesExtToken2] = @AV24SesExtToken2)");
    }
    else
    {
       GXv_int1[4] = 1;
    }
    // This uses the same test as the condition above. With mode 3 and a non-blank
    // AV24SesExtToken2, both the SesExtToken2 and SesExtToken3 conditions are added. With a blank
    // AV24SesExtToken2, neither is added, whatever AV19SesExtToken3 holds.
    if ( ( AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Sessionfromdbmode == 3 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV24SesExtToken2)) )
    {
       AddWhere(sWhereString, "([SesExtToken3] = @AV19SesExtToken3)");
    }
    else
    {
       GXv_int1[5] = 1;
    }
    if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Userguid)) )
    {
       AddWhere(sWhereString, "([UserGUID] = @AV13GAMG_3Userguid)");
    }
    else
    {
       GXv_int1[6] = 1;
    }
    // An application id of zero means any application. Example: Usecurrentrepository false,
    // Usethisrepositoryid 0, mode 1 with token "abc", a blank GUID and application 0 leave only
    // the SesToken condition, with a mask of {1,1,0,1,1,1,1,1}.
    if ( AV13GAMGetSessionFromDBForeach_SDT_gxTpr_Applicationid != 0 )
    {
       AddWhere(sWhereString, "([SesAppId] = @AV13GAMG_4Applicationid)");
    }
    else
    {
       GXv_int1[7] = 1;
    }
    scmdbuf = scmdbuf + sWhereString.ToString();
    // Because of TOP 1, this ordering decides which row comes back when several sessions match,
    // for example when only UserGUID is given.
    scmdbuf = scmdbuf + " ORDER BY [RepId], [SesToken]";
    GXv_Object2[0] = scmdbuf;
    GXv_Object2[1] = GXv_int1;
    return GXv_Object2;
 }

 /// <summary>
 /// For cursor 0, the 17 constraint values are unpacked by position and cast, so their order and
 /// types must match the parameters of conditional_P00MJ2. A value of the wrong type throws
 /// InvalidCastException. Any other cursor number goes to the base class.
 /// </summary>
 public override Object[] getDynamicStatement( int cursor ,
                                               IGxContext context ,
                                               Object[] dynConstraints )
 {
    switch ( cursor )
    {
          case 0 :
                return conditional_P00MJ2(context, (bool)dynConstraints[0] , (int)dynConstraints[1] , (short)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (long)dynConstraints[7] , (int)dynConstraints[8] , (int)dynConstraints[9] , (string)dynConstraints[10] , (string)dynConstraints[11] , (string)dynConstraints[12] , (string)dynConstraints[13] , (string)dynConstraints[14] , (string)dynConstraints[15] , (long)dynConstraints[16] );
    }
    return base.getDynamicStatement(cursor, context, dynConstraints);
 }

 /// <summary>
 /// cursorDefinitions runs first so that def is filled before the cursor wraps def[0].
 /// </summary>
 public ICursor[] getCursors( )
 {
    cursorDefinitions();
    return new Cursor[] {
         new ForEachCursor(def[0])
    };
 }

 /// <summary>
 /// This field is static, so the definitions are built on first use and shared by every instance.
 /// </summary>
 private static CursorDef[] def;
 private void cursorDefinitions( )
 {
    if ( def == null )
    {
       Object[] prmP00MJ2;
       // The parameter order matches the GXv_int1 mask indexes: repository, specific repository,
       // SesToken, parent token, ExtToken2, ExtToken3, user GUID, application id.
       prmP00MJ2 = new Object[] {
       new ParDef("@AV10CacheRepository__Id",GXType.Int32,9,0) ,
       new ParDef("@AV13GAMG_1Usethisrepositoryid",GXType.Int32,9,0) ,
       new ParDef("@AV22SesToken",GXType.NChar,120,0) ,
       new ParDef("@AV13GAMG_2Parenttoken",GXType.Char,120,0) ,
       new ParDef("@AV24SesExtToken2",GXType.NVarChar,1024,250) ,
       new ParDef("@AV19SesExtToken3",GXType.NVarChar,8192,2048) ,
       new ParDef("@AV13GAMG_3Userguid",GXType.Char,40,0) ,
       new ParDef("@AV13GAMG_4Applicationid",GXType.Decimal,12,0)
       } ;
       def= new CursorDef[] {
           new CursorDef("P00MJ2", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00MJ2, 1,GxCacheFrequency.OFF ,true,true )
       };
    }
 }

 /// <summary>
 /// Each value goes into element 0 of a one-element array in buf. For each nullable column, the
 /// next buf slot gets that column's wasNull flag, so buf indexes run ahead of column numbers.
 /// Example: column 1 (SesAppId) goes to buf[0] with its flag in buf[1], and column 2 (UserGUID)
 /// goes to buf[2]. Columns 5 to 7 (SesExtToken, SesToken, RepId) have no flag. Only cursor 0
 /// writes anything.
 /// </summary>
 public void getResults( int cursor ,
                          IFieldGetter rslt ,
                          Object[] buf )
 {
    switch ( cursor )
    {
          case 0 :
             ((long[]) buf[0])[0] = rslt.getLong(1) ;
             ((bool[]) buf[1])[0] = rslt.wasNull(1);
             ((string[]) buf[2])[0] = rslt.getString(2, 40) ;
             ((bool[]) buf[3])[0] = rslt.wasNull(2);
             ((string[]) buf[4])[0] = rslt.getLongVarchar(3) ;
             ((bool[]) buf[5])[0] = rslt.wasNull(3);
             ((string[]) buf[6])[0] = rslt.getVarchar(4) ;
             ((bool[]) buf[7])[0] = rslt.wasNull(4);
             ((string[]) buf[8])[0] = rslt.getString(5, 120) ;
             ((string[]) buf[9])[0] = rslt.getString(6, 120) ;
             ((int[]) buf[10])[0] = rslt.getInt(7) ;
             ((string[]) buf[11])[0] = rslt.getLongVarchar(8) ;
             ((bool[]) buf[12])[0] = rslt.wasNull(8);
             ((DateTime[]) buf[13])[0] = rslt.getGXDateTime(9) ;
             ((short[]) buf[14])[0] = rslt.getShort(10) ;
             ((string[]) buf[15])[0] = rslt.getString(11, 1) ;
             ((string[]) buf[16])[0] = rslt.getVarchar(12) ;
             ((string[]) buf[17])[0] = rslt.getString(13, 60) ;
             ((string[]) buf[18])[0] = rslt.getString(14, 40) ;
             ((bool[]) buf[19])[0] = rslt.wasNull(14);
             ((short[]) buf[20])[0] = rslt.getShort(15) ;
             ((bool[]) buf[21])[0] = rslt.wasNull(15);
             ((short[]) buf[22])[0] = rslt.getShort(16) ;
             ((bool[]) buf[23])[0] = rslt.wasNull(16);
             ((int[]) buf[24])[0] = rslt.getInt(17) ;
             ((DateTime[]) buf[25])[0] = rslt.getGXDateTime(18) ;
             ((short[]) buf[26])[0] = rslt.getShort(19) ;
             ((string[]) buf[27])[0] = rslt.getVarchar(20) ;
             ((string[]) buf[28])[0] = rslt.getString(21, 60) ;
             ((bool[]) buf[29])[0] = rslt.wasNull(21);
             ((DateTime[]) buf[30])[0] = rslt.getGXDateTime(22) ;
             ((bool[]) buf[31])[0] = rslt.wasNull(22);
             ((string[]) buf[32])[0] = rslt.getVarchar(23) ;
             ((bool[]) buf[33])[0] = rslt.wasNull(23);
             ((string[]) buf[34])[0] = rslt.getVarchar(24) ;
             ((bool[]) buf[35])[0] = rslt.wasNull(24);
             ((string[]) buf[36])[0] = rslt.getString(25, 40) ;
             ((bool[]) buf[37])[0] = rslt.wasNull(25);
             ((string[]) buf[38])[0] = rslt.getVarchar(26) ;
             ((bool[]) buf[39])[0] = rslt.wasNull(26);
             ((DateTime[]) buf[40])[0] = rslt.getGXDateTime(27) ;
             ((bool[]) buf[41])[0] = rslt.wasNull(27);
             ((short[]) buf[42])[0] = rslt.getShort(28) ;
             ((bool[]) buf[43])[0] = rslt.wasNull(28);
             ((int[]) buf[44])[0] = rslt.getInt(29) ;
             ((bool[]) buf[45])[0] = rslt.wasNull(29);
             ((DateTime[]) buf[46])[0] = rslt.getGXDateTime(30) ;
             ((DateTime[]) buf[47])[0] = rslt.getGXDateTime(31) ;
             ((string[]) buf[48])[0] = rslt.getVarchar(32) ;
             ((DateTime[]) buf[49])[0] = rslt.getGXDateTime(33) ;
             ((bool[]) buf[50])[0] = rslt.wasNull(33);
             ((bool[]) buf[51])[0] = rslt.getBool(34) ;
             ((bool[]) buf[52])[0] = rslt.wasNull(34);
             ((string[]) buf[53])[0] = rslt.getLongVarchar(35) ;
             ((bool[]) buf[54])[0] = rslt.getBool(36) ;
             return;
    }
 }

 /// <summary>
 /// Names "GAM" as the data store this helper's cursor runs against.
 /// </summary>
 public override string getDataStoreName( )
 {
    return "GAM";
 }

}

}
