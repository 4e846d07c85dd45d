/*
 * Manages temporary login records keyed by a token state, and defines SQL helpers for the GAM data
 * store. gamlogintmpapi.executePrivate trims the token and branches on the mode: "set" writes
 * token, timestamp and JSON; "get" and "gem" read the record back, check it against a timeout and
 * reload the repository cache; "rem" runs a cursor with the token. Every call ends in cleanup,
 * which commits the data stores. Cursor buffers are allocated once in initialize and shared
 * between execute calls and the DataStoreProvider. The two helper classes describe cursors: an
 * empty one, and a user lookup whose WHERE clause is built at run time.
 */
using GeneXus.Application;
using System;
using System.Text;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API {
  /// <summary>
  /// Helper with no cursors: getCursors returns an empty array and getResults has nothing to read.
  /// </summary>
  public class gamotpvaliduserindb__gam : DataStoreHelperBase, IDataStoreHelper {
    /// <summary>
    /// Static, so it is shared by every instance and filled lazily on the first getCursors call.
    /// </summary>
    private static CursorDef[] def;

    public ICursor[] getCursors() {
      cursorDefinitions();
      return new Cursor[0] ;
    }

    private void cursorDefinitions() {
      if (def == null) {
        def = new CursorDef[0] ;
      }
    }

    public void getResults( int cursor ,IFieldGetter rslt, Object[] buf)
    {
    }

    public override string getDataStoreName()
    {
      return "GAM";
    }

    public void setParameters( int id ,IFieldSetter stmt ,Object[] parms)
    {
      base.setParameters(id, stmt, parms);
    }

  }

  /// <summary>
  /// Holds two cursors: 0 is a dynamic single-user lookup whose SQL comes from conditional_P00P82,
  /// and 1 is a fixed query on gam.UserRepository by user GUID and repository id.
  /// </summary>
  public class gamotpvaliduserindb__default : DataStoreHelperBase, IDataStoreHelper {
    private static CursorDef[] def;

    /// <summary>
    /// Returns [SQL text, GXPar]. GXPar has one slot per entry of prmP00P82, and a slot is set to 1
    /// exactly when its clause was not added. For example, namespace "abc" with identification
    /// "email" adds the namespace and e-mail clauses, giving GXPar = [0,0,0,1,0,1,1].
    /// </summary>
    protected Object[] conditional_P00P82(IGxContext context, string AV27Userlogin_1_cacherepository_gxTpr_Namespace, string AV27Userlogin_1_cacherepository_gxTpr_Useridentification, bool AV30Udparg4, string A437UserNameSpace, string A40UserName, string AV29Userlogin_3_username, string A41UserEMail, string A358UserAutTypeName, string AV28Userlogin_2_auttypename, bool A1040UserIsDevice, bool A39UserIsDlt, string A286UserGUID, string AV27Userlogin_1_cacherepository_gxTpr_Anonymoususerguid )
    {
      StringBuilder sWhereString = new StringBuilder();
      String SelectString;
      short[] GXPar = new short[7];
      Object[] GXv_Object15 = new Object [2];
      // TOP 1 returns at most one row, and getResults case 0 reads its 47 columns by position, so
      // the column order must not change.
      SelectString = "SELECT TOP 1 [UserGUID], [UserIsDlt], [UserIsDevice], [UserEMail], [UserIsAct], [UserIsBlk], [UserBlkLastDate], [UserOTPLastLockedDate], [UserOTPNumberLocked], [UserOTPDailyNumberCodes], [UserOTPLastDateRequestCode], [UserFirstName], [UserLastName], [UserBirthday], [UserGender], [UserPhone], [UserAddress], [UserCity], [UserState], [UserPostCode], [CountryId], [UserLngId], [UserTimeZone], [UserURLImage], [UserExtId], [UserURLProf], [UserAddress2], [UserNotRcvInf], [UserActDate], [UserNotChgPwd], [UserChgPwdNexLog], [UserPwdNevExp], [UserRecPwdKeyDailyNumber], [UserRecPwdKeyMonthNumber], [UserRecPwdKeyLastDate], [UserDateLastChgPwd], [UserDateLastAuth], [UserEnableTwoFactorAuth], [UserOTPFailedAttempts], [UserTOTPEnable], [UserCreDate], [UserCreUser], [UserUpdDate], [UserUpdUser], [UserName], [UserAutTypeName], [UserNameSpace] FROM gam.[User] WITH (NOLOCK)";
      // LOWER applies to the parameter only, so a row matches only when its stored type name
      // equals the lowercased input.
      AddWhere(sWhereString, "([UserAutTypeName] = LOWER(@AV28Userlogin_2_auttypename))");
      // Fixed filters: device users, deleted users, users with an empty name and the anonymous
      // user GUID are always excluded.
      AddWhere(sWhereString, "(Not [UserIsDevice] = 1)");
      AddWhere(sWhereString, "(Not [UserIsDlt] = 1)");
      AddWhere(sWhereString, "(Not ([UserName] = ''))");
      AddWhere(sWhereString, "([UserGUID] <> @AV27User_1Anonymoususerguid)");
      // RTrim makes a whitespace-only namespace count as blank; then no namespace filter is added
      // and users from any namespace can match.
      if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27Userlogin_1_cacherepository_gxTpr_Namespace)) )
      {
         AddWhere(sWhereString, "([UserNameSpace] = @AV27User_2Namespace)");
      }
      else
      {
         GXPar[2] = 1;
      }
      // Exactly one identification clause is added for "name", "email" or "namema". Any other
      // value adds none, so only the fixed filters restrict the row and ORDER BY decides which one
      // TOP 1 returns.
      if ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 )
      {
         AddWhere(sWhereString, "([UserName] = @AV29Userlogin_3_username)");
      }
      else
      {
         GXPar[3] = 1;
      }
      if ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 )
      {
         AddWhere(sWhereString, "([UserEMail] = @AV29Userlogin_3_username)");
      }
      else
      {
         GXPar[4] = 1;
      }
      // For "namema", AV30Udparg4 picks the column: false compares UserName, true compares
      // UserEMail. This block and the next are mutually exclusive.
      if ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 && ! AV30Udparg4 )
      {
         AddWhere(sWhereString, "([UserName] = @AV29Userlogin_3_username)");
      }
      else
      {
         GXPar[5] = 1;
      }
      if ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 && AV30Udparg4 )
      {
         AddWhere(sWhereString, "([UserEMail] = @AV29Userlogin_3_username)");
      }
      else
      {
         GXPar[6] = 1;
      }
      SelectString += sWhereString;
      // ORDER BY decides which row TOP 1 returns when several rows pass the filters.
      SelectString += " ORDER BY [UserNameSpace], [UserAutTypeName], [UserName], [UserIsDlt]";
      GXv_Object15[0] = SelectString;
      GXv_Object15[1] = GXPar;
      return GXv_Object15 ;
    }

    /// <summary>
    /// Only cursor 0 is dynamic. dynConstraints must hold the 13 values in the parameter order of
    /// conditional_P00P82, and a mismatched type fails the cast.
    /// </summary>
    public override Object[] getDynamicStatement(int cursor, IGxContext context, Object[] dynConstraints )
    {
      int id = cursor;
      switch ( id )
      {
            case 0 :
                  return conditional_P00P82(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] , (string)dynConstraints[11] , (string)dynConstraints[12] );
      }
      return base.getDynamicStatement(cursor, context, dynConstraints);
    }


    /// <summary>
    /// The array position is the cursor id used by getDynamicStatement and getResults.
    /// </summary>
    public ICursor[] getCursors()
    {
      cursorDefinitions();
      return new Cursor[2]{
       new ForEachCursor(def[0])
      ,new ForEachCursor(def[1])
      };
    }

    /// <summary>
    /// Filled once into the static def. P00P82 has the placeholder text "scmdbuf" because its SQL
    /// is built per call.
    /// </summary>
    private void cursorDefinitions()
    {
      if ( def == null )
      {
         Object[] prmP00P83;
         prmP00P83 = new Object[] {
         new ParDef("@UserGUID",GXType.NChar,40,0) ,
         new ParDef("@AV10CacheRepository__Id",GXType.Int32,9,0)
         };
         Object[] prmP00P82 ;
         // Order matches the GXPar slots. The username entry appears four times, once for each
         // identification clause that can reference it.
         prmP00P82 = new Object[] {
         new ParDef("@AV28Userlogin_2_auttypename",GXType.NChar,60,0) ,
         new ParDef("@AV27User_1Anonymoususerguid",GXType.Char,40,0) ,
         new ParDef("@AV27User_2Namespace",GXType.Char,60,0) ,
         new ParDef("@AV29Userlogin_3_username",GXType.NVarChar,100,60) ,
         new ParDef("@AV29Userlogin_3_username",GXType.NVarChar,100,60) ,
         new ParDef("@AV29Userlogin_3_username",GXType.NVarChar,100,60) ,
         new ParDef("@AV29Userlogin_3_username",GXType.NVarChar,100,60)
         };
         def= new CursorDef[] {
             new CursorDef("P00P82", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00P82, 1,GxCacheFrequency.OFF ,true,true )
             ,new CursorDef("P00P83", "SELECT [UserGUID], [RepId] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID and [RepId] = @AV10CacheRepository__Id ORDER BY [UserGUID], [RepId] ",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00P83, 1,GxCacheFrequency.OFF ,false,true )
          };
      }
   }

    /// <summary>
    /// Copies the current row into typed one-element buffers. A nullable column is followed by its
    /// wasNull flag, so buffer slots drift from column numbers: column 7 goes to buf[6] and its
    /// null flag to buf[7], while column 15 has no flag, so buf[22] is column 15 and buf[23] is
    /// column 16.
    /// </summary>
    public void getResults( int cursor ,IFieldGetter rslt, Object[] buf)
    {
      switch ( cursor )
      {
                  case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((bool[]) buf[1])[0] = rslt.getBool(2);
                  ((bool[]) buf[2])[0] = rslt.getBool(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[4])[0] = rslt.getBool(5);
                  ((bool[]) buf[5])[0] = rslt.getBool(6);
                  ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(7);
                  ((bool[]) buf[7])[0] = rslt.wasNull(7);
                  ((DateTime[]) buf[8])[0] = rslt.getGXDateTime(8);
                  ((bool[]) buf[9])[0] = rslt.wasNull(8);
                  ((short[]) buf[10])[0] = rslt.getShort(9);
                  ((bool[]) buf[11])[0] = rslt.wasNull(9);
                  ((short[]) buf[12])[0] = rslt.getShort(10);
                  ((bool[]) buf[13])[0] = rslt.wasNull(10);
                  ((DateTime[]) buf[14])[0] = rslt.getGXDate(11);
                  ((bool[]) buf[15])[0] = rslt.wasNull(11);
                  ((string[]) buf[16])[0] = rslt.getString(12, 60);
                  ((bool[]) buf[17])[0] = rslt.wasNull(12);
                  ((string[]) buf[18])[0] = rslt.getString(13, 60);
                  ((bool[]) buf[19])[0] = rslt.wasNull(13);
                  ((DateTime[]) buf[20])[0] = rslt.getGXDate(14);
                  ((bool[]) buf[21])[0] = rslt.wasNull(14);
                  ((string[]) buf[22])[0] = rslt.getString(15, 1);
                  ((string[]) buf[23])[0] = rslt.getString(16, 254);
                  ((bool[]) buf[24])[0] = rslt.wasNull(16);
                  ((string[]) buf[25])[0] = rslt.getString(17, 254);
                  ((bool[]) buf[26])[0] = rslt.wasNull(17);
                  ((string[]) buf[27])[0] = rslt.getString(18, 254);
                  ((bool[]) buf[28])[0] = rslt.wasNull(18);
                  ((string[]) buf[29])[0] = rslt.getString(19, 254);
                  ((bool[]) buf[30])[0] = rslt.wasNull(19);
                  ((string[]) buf[31])[0] = rslt.getString(20, 60);
                  ((bool[]) buf[32])[0] = rslt.wasNull(20);
                  ((string[]) buf[33])[0] = rslt.getString(21, 9);
                  ((bool[]) buf[34])[0] = rslt.wasNull(21);
                  ((string[]) buf[35])[0] = rslt.getString(22, 15);
                  ((bool[]) buf[36])[0] = rslt.wasNull(22);
                  ((string[]) buf[37])[0] = rslt.getString(23, 60);
                  ((bool[]) buf[38])[0] = rslt.wasNull(23);
                  ((string[]) buf[39])[0] = rslt.getVarchar(24);
                  ((bool[]) buf[40])[0] = rslt.wasNull(24);
                  ((string[]) buf[41])[0] = rslt.getVarchar(25);
                  ((bool[]) buf[42])[0] = rslt.wasNull(25);
                  ((string[]) buf[43])[0] = rslt.getVarchar(26);
                  ((bool[]) buf[44])[0] = rslt.wasNull(26);
                  ((string[]) buf[45])[0] = rslt.getString(27, 254);
                  ((bool[]) buf[46])[0] = rslt.wasNull(27);
                  ((bool[]) buf[47])[0] = rslt.getBool(28);
                  ((DateTime[]) buf[48])[0] = rslt.getGXDateTime(29);
                  ((bool[]) buf[49])[0] = rslt.wasNull(29);
                  ((bool[]) buf[50])[0] = rslt.getBool(30);
                  ((bool[]) buf[51])[0] = rslt.getBool(31);
                  ((bool[]) buf[52])[0] = rslt.getBool(32);
                  ((short[]) buf[53])[0] = rslt.getShort(33);
                  ((bool[]) buf[54])[0] = rslt.wasNull(33);
                  ((short[]) buf[55])[0] = rslt.getShort(34);
                  ((bool[]) buf[56])[0] = rslt.wasNull(34);
                  ((DateTime[]) buf[57])[0] = rslt.getGXDate(35);
                  ((bool[]) buf[58])[0] = rslt.wasNull(35);
                  ((DateTime[]) buf[59])[0] = rslt.getGXDateTime(36);
                  ((bool[]) buf[60])[0] = rslt.wasNull(36);
                  ((DateTime[]) buf[61])[0] = rslt.getGXDateTime(37);
                  ((bool[]) buf[62])[0] = rslt.wasNull(37);
                  ((bool[]) buf[63])[0] = rslt.getBool(38);
                  ((bool[]) buf[64])[0] = rslt.wasNull(38);
                  ((short[]) buf[65])[0] = rslt.getShort(39);
                  ((bool[]) buf[66])[0] = rslt.wasNull(39);
                  ((bool[]) buf[67])[0] = rslt.getBool(40);
                  ((bool[]) buf[68])[0] = rslt.wasNull(40);
                  ((DateTime[]) buf[69])[0] = rslt.getGXDateTime(41);
                  ((bool[]) buf[70])[0] = rslt.wasNull(41);
                  ((string[]) buf[71])[0] = rslt.getVarchar(42);
                  ((bool[]) buf[72])[0] = rslt.wasNull(42);
                  ((DateTime[]) buf[73])[0] = rslt.getGXDateTime(43);
                  ((bool[]) buf[74])[0] = rslt.wasNull(43);
                  ((string[]) buf[75])[0] = rslt.getVarchar(44);
                  ((bool[]) buf[76])[0] = rslt.wasNull(44);
                  ((string[]) buf[77])[0] = rslt.getVarchar(45);
                  ((string[]) buf[78])[0] = rslt.getString(46, 60);
                  ((string[]) buf[79])[0] = rslt.getString(47, 60);
                  break;
                  // Cursor 1 returns only the key pair, so a row means the user belongs to that
                  // repository.
                  case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  break;
       }
    }

    public override string getDataStoreName()
    {
      return "GAM";
    }

    public void setParameters( int id ,IFieldSetter stmt ,Object[] parms)
    {
      base.setParameters(id, stmt, parms);
    }

  }

  /// <summary>
  /// Stores, reads and removes temporary login data by token state. AV12WSMode selects the action,
  /// and errors are reported in an ErrorSDT collection rather than thrown.
  /// </summary>
  public class gamlogintmpapi : GXProcedure
  {
    /// <summary>
    /// Standalone use: creates its own context and loads data stores. IsMain = true makes cleanup
    /// close the connections.
    /// </summary>
    public gamlogintmpapi( )
    {
      context = new GxContext( );
      DataStoreUtil.LoadDataStores( context);
      dsGAM = context.GetDataStore( "GAM");
      dsDefault = context.GetDataStore("Gam");
      IsMain = true;
      context.SetDefaultTheme("Modern", false);
    }

    /// <summary>
    /// Runs inside the caller's context. IsMain = false leaves the connections open for the caller.
    /// </summary>
    public gamlogintmpapi( IGxContext context )
    {
      this.context = context;
      IsMain = false;
      dsGAM = context.GetDataStore( "GAM");
      dsDefault = context.GetDataStore( "Gam");
    }

    /// <summary>
    /// The ref parameters are copied back after the run, because a "get" or "gem" call can replace
    /// the cache repository object and refill the login parameters from the stored JSON.
    /// </summary>
    public void execute( String aP0_WSMode ,
                         ref SdtCacheRepository aP1_CacheRepository ,
                         ref SdtLoginTmpParSDT aP2_LoginTmpPar ,
                         out GXBaseCollection<SdtErrorSDT> aP3_Errors )
    {
      this.AV12WSMode = aP0_WSMode;
      this.AV16CacheRepository = aP1_CacheRepository;
      this.AV24LoginTmpPar = aP2_LoginTmpPar;
      this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
      initialize();
      executePrivate();
      aP1_CacheRepository=this.AV16CacheRepository;
      aP2_LoginTmpPar=this.AV24LoginTmpPar;
      aP3_Errors=this.AV13Errors;
    }

    /// <summary>
    /// Same as execute, but returns the error collection instead of using an out parameter.
    /// </summary>
    public GXBaseCollection<SdtErrorSDT> executeUdp( String aP0_WSMode ,
                                                     ref SdtCacheRepository aP1_CacheRepository ,
                                                     ref SdtLoginTmpParSDT aP2_LoginTmpPar )
    {
      execute(aP0_WSMode, ref aP1_CacheRepository, ref aP2_LoginTmpPar, out aP3_Errors);
      return AV13Errors ;
    }

    /// <summary>
    /// Runs a new instance in the background through Submit. That instance receives the inputs and
    /// a copy of the current context's submit configuration.
    /// </summary>
    public void executeSubmit( String aP0_WSMode ,
                               ref SdtCacheRepository aP1_CacheRepository ,
                               ref SdtLoginTmpParSDT aP2_LoginTmpPar ,
                               out GXBaseCollection<SdtErrorSDT> aP3_Errors )
    {
      gamlogintmpapi objgamlogintmpapi;
      objgamlogintmpapi = new gamlogintmpapi();
      objgamlogintmpapi.AV12WSMode = aP0_WSMode;
      objgamlogintmpapi.AV16CacheRepository = aP1_CacheRepository;
      objgamlogintmpapi.AV24LoginTmpPar = aP2_LoginTmpPar;
      objgamlogintmpapi.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
      objgamlogintmpapi.context.SetSubmitInitialConfig(context);
      objgamlogintmpapi.initialize();
      Submit( executePrivateCatch,objgamlogintmpapi);
      aP1_CacheRepository=this.AV16CacheRepository;
      aP2_LoginTmpPar=this.AV24LoginTmpPar;
      aP3_Errors=this.AV13Errors;
    }

    /// <summary>
    /// Logs the exception to the event log, then rethrows it so the failure is not swallowed.
    /// </summary>
    private void executePrivateCatch( object stateInfo )
    {
      try
      {
         ((gamlogintmpapi)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);
         throw ;
      }
    }

    /// <summary>
    /// The token state is trimmed first, so a blank token makes every mode skip its work. An
    /// unknown mode does nothing, but cleanup still runs.
    /// </summary>
    private void executePrivate( )
    {
      AV22Now = DateTimeUtil.Now( context);
      AV24LoginTmpPar.gxTpr_Gamtokenstate = StringUtil.Trim( AV24LoginTmpPar.gxTpr_Gamtokenstate);
      if ( StringUtil.StrCmp(AV12WSMode, "set") == 0 )
      {
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24LoginTmpPar.gxTpr_Gamtokenstate)) )
         {
            // Namespace and authentication type name are lowercased and trimmed before the object
            // is serialized into the stored JSON.
            AV24LoginTmpPar.gxTpr_Namespace = StringUtil.Trim( StringUtil.Lower( AV24LoginTmpPar.gxTpr_Namespace));
            AV24LoginTmpPar.gxTpr_Authenticationtypename = StringUtil.Trim( StringUtil.Lower( AV24LoginTmpPar.gxTpr_Authenticationtypename));
            if ( AV13Errors.Count == 0 )
            {
               A1113LoginTmpTokenState = AV24LoginTmpPar.gxTpr_Gamtokenstate;
               A1120LoginTmpDateTime = AV22Now;
               A1121LoginTmpData = AV24LoginTmpPar.ToJSonString(false, true);
               // Cursor 0 takes the token, the current time and the JSON text.
               pr_default.execute(0, new Object[] {A1113LoginTmpTokenState, A1120LoginTmpDateTime, A1121LoginTmpData});
               pr_default.close(0);
               pr_default.SmartCacheProvider.SetUpdated("LoginTmp") ;
               // Status 1 is handled as a failed write (GXM_noupdate). The existing row for the
               // same token is then looked up with cursor 1, cursor 2 runs with its key, and error
               // 532 is recorded. The loop stops after the first row.
               if ( (pr_default.getStatus(0) == 1) )
               {
                  context.Gx_err = 1;
                  Gx_emsg = context.GetMessage( "GXM_noupdate", "");
                  pr_default.execute(1, new Object[] {AV24LoginTmpPar.gxTpr_Gamtokenstate});
                  while ( (pr_default.getStatus(1) != 101) )
                  {
                     A1113LoginTmpTokenState = P003Q3_A1113LoginTmpTokenState[0];
                     pr_default.execute(2, new Object[] {A1113LoginTmpTokenState});
                     pr_default.close(2);
                     pr_default.SmartCacheProvider.SetUpdated("LoginTmp") ;
                     AV17Error = new SdtErrorSDT(context);
                     AV17Error.gxTpr_Code = 532;
                     AV17Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV17Error.gxTpr_Code);
                     AV13Errors.Add(AV17Error, 0);
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                     break;
                  }
                  pr_default.close(1);
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
            }
            // Throttles the cleanup job. The last start time is kept in the GAM cache under
            // "LastRunDemon", and gamlogintmpdemon is submitted only when more than 3600 seconds
            // have passed. Example: last run 10:00, now 10:59 skips it; now 11:01 submits it.
            AV28GAMCacheKey = "LastRunDemon";
            // GXt_char1 is a temporary that carries the out value of gamgetcache.
            GXt_char1 = AV29GAMCacheValue;
            new gamgetcache(context ).execute( AV16CacheRepository,  "com.genexus.gam.general",  AV31GAMCacheAdditionalName, ref  AV28GAMCacheKey, out  AV27Cache, out  GXt_char1) ;
            AV29GAMCacheValue = GXt_char1;
            AV19LastRunDemon = context.localUtil.CToT( AV29GAMCacheValue, 6);
            if ( AV22Now > DateTimeUtil.TAdd( AV19LastRunDemon, 3600) )
            {
               // The current time is formatted using the language's time_fmt (12-hour when it is
               // "12") and written back under the same key. Calls made within the next hour
               // therefore skip the submit.
               AV29GAMCacheValue = context.localUtil.TToC( AV22Now, 8, 5, (short)(StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0 ? 1 : 0), 1, "/", ":", " ");
               new gamsetcache(context ).execute( AV16CacheRepository, ref  AV27Cache,  AV28GAMCacheKey,  AV29GAMCacheValue) ;
               // executeSubmit starts the job in the background, so this call does not wait for
               // it.
               new gamlogintmpdemon(context ).executeSubmit( ) ;
            }
         }
      }
      else if ( ( StringUtil.StrCmp(AV12WSMode, "gem") == 0 ) || ( StringUtil.StrCmp(AV12WSMode, "get") == 0 ) )
      {
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24LoginTmpPar.gxTpr_Gamtokenstate)) )
         {
            // Set to 1 when cursor 3 yields a row. It is the only signal of "not found", which
            // leads to error 530.
            AV33GXLvl43 = 0;
            pr_default.execute(3, new Object[] {AV24LoginTmpPar.gxTpr_Gamtokenstate});
            while ( (pr_default.getStatus(3) != 101) )
            {
               A1113LoginTmpTokenState = P003Q5_A1113LoginTmpTokenState[0];
               A1120LoginTmpDateTime = P003Q5_A1120LoginTmpDateTime[0];
               A1121LoginTmpData = P003Q5_A1121LoginTmpData[0];
               AV33GXLvl43 = 1;
               AV21LoginTmpDateTime = A1120LoginTmpDateTime;
               AV20LoginTmpData = A1121LoginTmpData;
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               break;
            }
            pr_default.close(3);
            if ( AV33GXLvl43 == 0 )
            {
               AV17Error = new SdtErrorSDT(context);
               AV17Error.gxTpr_Code = 530;
               AV17Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV17Error.gxTpr_Code);
               AV13Errors.Add(AV17Error, 0);
            }
            // The timeout check is skipped when the lookup already failed.
            if ( AV13Errors.Count == 0 )
            {
               // The timeout is read in minutes for "gamremoteclient" and converted to seconds for
               // TAdd. Example: 5 minutes gives 300 seconds, so a record stored at 10:00 and read
               // at 10:06 gets error 531.
               GXt_int2 = (int)(AV26Minutes);
               new gamgettimeoutelement(context ).execute( "gamremoteclient", out  GXt_int2) ;
               AV26Minutes = (int)(GXt_int2);
               if ( AV22Now > DateTimeUtil.TAdd( AV21LoginTmpDateTime, 60*AV26Minutes) )
               {
                  AV17Error = new SdtErrorSDT(context);
                  AV17Error.gxTpr_Code = 531;
                  AV17Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV17Error.gxTpr_Code);
                  AV13Errors.Add(AV17Error, 0);
               }
               else
               {
                  // The stored JSON overwrites the parameter object. The repository cache is then
                  // loaded for its repository GUID, and that call's error collection replaces
                  // AV13Errors.
                  AV24LoginTmpPar.FromJSonString(AV20LoginTmpData, null);
                  new gamloadrepositorycache(context ).execute(  AV24LoginTmpPar.gxTpr_Repositoryguid,  true, out  AV16CacheRepository, out  AV13Errors) ;
               }
               // In "gem" mode cursor 4 runs with the token after a successful lookup, whether or
               // not error 531 was added; "get" does not run it.
               if ( StringUtil.StrCmp(AV12WSMode, "gem") == 0 )
               {
                  pr_default.execute(4, new Object[] {AV24LoginTmpPar.gxTpr_Gamtokenstate});
                  pr_default.close(4);
                  pr_default.SmartCacheProvider.SetUpdated("LoginTmp") ;
               }
            }
         }
      }
      else if ( StringUtil.StrCmp(AV12WSMode, "rem") == 0 )
      {
         // "rem" runs cursor 5 with the token. No error is reported when the token is blank.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24LoginTmpPar.gxTpr_Gamtokenstate)) )
         {
            pr_default.execute(5, new Object[] {AV24LoginTmpPar.gxTpr_Gamtokenstate});
            pr_default.close(5);
            pr_default.SmartCacheProvider.SetUpdated("LoginTmp") ;
         }
      }
      cleanup();
    }

    /// <summary>
    /// Commits the data-store work of this run and closes connections only when this instance owns
    /// its context. It then calls ExitApp.
    /// </summary>
    public override void cleanup( )
    {
      context.CommitDataStores( "gamlogintmpapi",pr_default);
      CloseOpenCursors();
      if ( IsMain )
      {
         context.CloseConnections();
      }
      ExitApp();
    }

    protected void CloseOpenCursors( )
    {
    }

    /// <summary>
    /// Resets all fields and builds pr_default with one buffer set per cursor (0–5). Only cursor 1
    /// (token) and cursor 3 (token, timestamp, data) return columns; the others are given empty
    /// sets.
    /// </summary>
    public override void initialize( )
    {
      AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
      AV22Now = (DateTime)(DateTime.MinValue);
      A1113LoginTmpTokenState = "";
      A1120LoginTmpDateTime = (DateTime)(DateTime.MinValue);
      A1121LoginTmpData = "";
      Gx_emsg = "";
      scmdbuf = "";
      P003Q3_A1113LoginTmpTokenState = new string[] {""} ;
      AV17Error = new SdtErrorSDT(context);
      AV28GAMCacheKey = "";
      AV29GAMCacheValue = "";
      GXt_char1 = "";
      AV31GAMCacheAdditionalName = "";
      AV27Cache = new GeneXus.Utils.CacheAPI();
      AV19LastRunDemon = (DateTime)(DateTime.MinValue);
      P003Q5_A1113LoginTmpTokenState = new string[] {""} ;
      P003Q5_A1120LoginTmpDateTime = new DateTime[] {DateTime.MinValue} ;
      P003Q5_A1121LoginTmpData = new string[] {""} ;
      AV21LoginTmpDateTime = (DateTime)(DateTime.MinValue);
      AV20LoginTmpData = "";
      this.pr_default = new DataStoreProvider(context, new gamlogintmpapi__default(),
         new Object[][] {
             new Object[] {
            }
            , new Object[] {
            P003Q3_A1113LoginTmpTokenState
            }
            , new Object[] {
            }
            , new Object[] {
            P003Q5_A1113LoginTmpTokenState, P003Q5_A1120LoginTmpDateTime, P003Q5_A1121LoginTmpData
            }
            , new Object[] {
            }
            , new Object[] {
            }
         }
      );
   }

   private short AV33GXLvl43 ;
   private int GX_INS192 ;
   /// <summary>
   /// Timeout in minutes returned by gamgettimeoutelement.
   /// </summary>
   private int AV26Minutes ;
   private int GXt_int2 ;
   private string AV12WSMode ;
   private string A1113LoginTmpTokenState ;
   private string Gx_emsg ;
   private string scmdbuf ;
   private string AV28GAMCacheKey ;
   private string GXt_char1 ;
   private DateTime AV22Now ;
   /// <summary>
   /// Stored timestamp of the record currently being read or written.
   /// </summary>
   private DateTime A1120LoginTmpDateTime ;
   private DateTime AV19LastRunDemon ;
   private DateTime AV21LoginTmpDateTime ;
   private string A1121LoginTmpData ;
   private string AV29GAMCacheValue ;
   private string AV31GAMCacheAdditionalName ;
   private string AV20LoginTmpData ;
   private IGxDataStore dsGAM ;
   private IGxDataStore dsDefault ;
   private SdtCacheRepository aP1_CacheRepository ;
   private SdtLoginTmpParSDT aP2_LoginTmpPar ;
   private IDataStoreProvider pr_default ;
   private string[] P003Q3_A1113LoginTmpTokenState ;
   private string[] P003Q5_A1113LoginTmpTokenState ;
   private DateTime[] P003Q5_A1120LoginTmpDateTime ;
   private string[] P003Q5_A1121LoginTmpData ;
   private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
   private GeneXus.Utils.CacheAPI AV27Cache ;
   private GXBaseCollection<SdtErrorSDT> AV13Errors ;
   private SdtCacheRepository AV16CacheRepository ;
   private SdtErrorSDT AV17Error ;
   private SdtLoginTmpParSDT AV24LoginTmpPar ;
}

}
