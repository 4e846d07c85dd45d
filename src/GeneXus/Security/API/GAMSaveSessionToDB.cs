/*
 * Saves one GAM session to the database and writes some changes back into the caller's session
 * object. It stamps the last database access time, splits the external token into two parts and
 * works out the OAuth renewal limits. It then builds an optional JSON blob from the initial
 * properties and any SSO REST token, and checks that the session has an authentication type and a
 * login. Next it updates the existing session row through one of three statements, picking by
 * shared data and one-time password, and falls back to inserting a new row when none matched.
 * Login-retry rows are upserted or inserted to go with it. All working values live in instance
 * fields, so initialize must run before executePrivate on each call.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Security.API {
/// <summary>
/// One call's state is spread across the fields below: executePrivate fills the AV values, and the
/// S routines read them to build cursor parameters. The S routines share returnInSub and
/// AV20UpdateSession with executePrivate.
/// </summary>
public class gamsavesessiontodb : GXProcedure
{
	/// <summary>
	/// Renewal limit and expiry saved with the session; zero for remote sessions of type 1 or
	/// status "T", otherwise taken from the session's security policy.
	/// </summary>
	private short AV17SesOauthTokenMaxRenew ;
	private int AV16SesOauthTokenExpires ;

	/// <summary>
	/// Standalone use: builds its own context and loads the data stores, and IsMain makes cleanup
	/// close the connections afterwards.
	/// </summary>
	public gamsavesessiontodb( )
	{
		context = new GxContext(  );
		DataStoreUtil.LoadDataStores( context);
	  dsGAM = context.GetDataStore("GAM");
	  dsDefault = context.GetDataStore("Gam");

		IsMain = true;

		context.SetDefaultTheme("Modern", false);
	}

	/// <summary>
	/// Nested use: shares the caller's context, and IsMain false leaves connections open for the
	/// caller to manage.
	/// </summary>
	public gamsavesessiontodb( IGxContext context )
	{
	  this.context = context;
	  dsGAM = context.GetDataStore("GAM");
	  dsDefault = context.GetDataStore("Gam");
		IsMain = false;
	}

	/// <summary>
	/// Synchronous entry point. The session goes in by reference and comes back with Lastaccessdb
	/// updated, the login trimmed and lowercased, and, after an insert, Sessionindb, Isended and
	/// Ended reset.
	/// </summary>
	public void execute( SdtCacheRepository aP0_CacheRepository ,
                       ref SdtSessionSDT aP1_Session ,
                       bool aP2_isGAMRemote ,
                       String aP3_SesSharedData ,
                       SdtOneTimePasswordSDT aP4_OneTimePasswordSDT )
	{
		this.AV9CacheRepository = aP0_CacheRepository;
		this.AV19Session = aP1_Session;
		this.AV11isGAMRemote = aP2_isGAMRemote;
		this.AV18SesSharedData = aP3_SesSharedData;
		this.AV26OneTimePasswordSDT = aP4_OneTimePasswordSDT;
		// initialize must come first, since it creates AV10GAMSessionJSON_SDT and pr_default,
		// which executePrivate uses.
		initialize();
		executePrivate();
		aP1_Session=this.AV19Session;
	}

	/// <summary>
	/// Asynchronous variant: copies the arguments into a new instance whose context takes its
	/// submit configuration from this one, then queues executePrivateCatch on that instance through
	/// Submit.
	/// </summary>
	public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                             ref SdtSessionSDT aP1_Session ,
                             bool aP2_isGAMRemote ,
                             String aP3_SesSharedData ,
                             SdtOneTimePasswordSDT aP4_OneTimePasswordSDT )
	{
		gamsavesessiontodb objgamsavesessiontodb;
		objgamsavesessiontodb = new gamsavesessiontodb();
		objgamsavesessiontodb.AV9CacheRepository = aP0_CacheRepository;
		objgamsavesessiontodb.AV19Session = aP1_Session;
		objgamsavesessiontodb.AV11isGAMRemote = aP2_isGAMRemote;
		objgamsavesessiontodb.AV18SesSharedData = aP3_SesSharedData;
		objgamsavesessiontodb.AV26OneTimePasswordSDT = aP4_OneTimePasswordSDT;
		objgamsavesessiontodb.context.SetSubmitInitialConfig(context);
		objgamsavesessiontodb.initialize();
		Submit( executePrivateCatch,objgamsavesessiontodb);
		aP1_Session=this.AV19Session;
	}

	/// <summary>
	/// Wrapper run by Submit: any exception is written to the event log and then rethrown, so it is
	/// not swallowed.
	/// </summary>
	void executePrivateCatch( object stateInfo )
	{
		try
		{
			((gamsavesessiontodb)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
			throw;
		}
	}

	void executePrivate( )
	{
		// Tracing only writes status messages and does not change which rows are written.
		if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-==+++"+"GAMSaveSessionToDB ====== START ---");
			context.StatusMessage( "GAMTrace-"+"Parm1:"+StringUtil.Str( (decimal)(AV9CacheRepository.gxTpr_Id), 9, 0));
			context.StatusMessage( "GAMTrace-"+"Parm2:"+AV19Session.ToJSonString(false, true));
			context.StatusMessage( "GAMTrace-"+"Parm3:"+StringUtil.BoolToStr( AV11isGAMRemote));
			context.StatusMessage( "GAMTrace-"+"Parm3:"+AV18SesSharedData);
			context.StatusMessage( "GAMTrace-"+"Parm4:"+AV26OneTimePasswordSDT.ToJSonString(false, true));
		}
		// A single timestamp is read here and reused as the last-access value in whichever update
		// statement runs, so the session object and the row agree.
		AV12Now = DateTimeUtil.Now( context);
		AV19Session.gxTpr_Lastaccessdb = AV12Now;
		// Splits the external token into two parts, which every update and the insert store in
		// separate SesExtToken2 and SesExtToken3 columns.
		new gamexternaltokendecompose(context ).execute( AV19Session.gxTpr_Externaltoken, out  AV13SesExtToken2, out  AV14SesExtToken3) ;
		// Remote sessions of type 1 or with status "T" store 0 for both OAuth limits. For example,
		// a remote type 2 session with status "A" copies maximum renovations and expiry from its
		// security policy, as every local session does.
		if ( AV11isGAMRemote )
		{
			if ( ( AV19Session.gxTpr_Type == 1 ) || ( StringUtil.StrCmp(AV19Session.gxTpr_Status, "T") == 0 ) )
			{
				AV17SesOauthTokenMaxRenew = 0;
				AV16SesOauthTokenExpires = 0;
			}
			else
			{
				AV17SesOauthTokenMaxRenew = AV19Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations;
				AV16SesOauthTokenExpires = AV19Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire;
			}
		}
		else
		{
			AV17SesOauthTokenMaxRenew = AV19Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations;
			AV16SesOauthTokenExpires = AV19Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire;
		}
		// SesJson stays empty unless there are initial properties or a recognised SSO REST token,
		// so the JSON column holds an empty string instead of an empty object.
		AV15SesJson = "";
		AV10GAMSessionJSON_SDT.gxTpr_Initialproperties = AV19Session.gxTpr_Initialproperties;
		// When the external token itself is an SSO REST token, no separate SSO REST token goes
		// into the JSON. Otherwise the session's Ssoresttoken is checked and, if recognised,
		// copied into the JSON.
		if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV19Session.gxTpr_Externaltoken)) )
		{
			new gamspecialtokenisssorest(context ).execute(  AV19Session.gxTpr_Externaltoken, out  AV22ServerToken, out  AV23TokenSSORest, out  AV24GAMArraySpecialToken, out  AV25isSSORest) ;
			if ( AV25isSSORest )
			{
			}
			else
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV19Session.gxTpr_Ssoresttoken)) )
				{
					new gamspecialtokenisssorest(context ).execute(  AV19Session.gxTpr_Ssoresttoken, out  AV22ServerToken, out  AV23TokenSSORest, out  AV24GAMArraySpecialToken, out  AV25isSSORest) ;
					if ( AV25isSSORest )
					{
						AV10GAMSessionJSON_SDT.gxTpr_Tokenssorest = AV23TokenSSORest;
					}
				}
			}
		}
		else
		{
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV19Session.gxTpr_Ssoresttoken)) )
			{
				new gamspecialtokenisssorest(context ).execute(  AV19Session.gxTpr_Ssoresttoken, out  AV22ServerToken, out  AV23TokenSSORest, out  AV24GAMArraySpecialToken, out  AV25isSSORest) ;
				if ( AV25isSSORest )
				{
					AV10GAMSessionJSON_SDT.gxTpr_Tokenssorest = AV23TokenSSORest;
				}
			}
		}
		// Serialises only when one of the two parts is non-empty. A token made only of trailing
		// spaces counts as empty because of RTrim.
		if ( ( AV10GAMSessionJSON_SDT.gxTpr_Initialproperties.Count > 0 ) || ! String.IsNullOrEmpty(StringUtil.RTrim( AV10GAMSessionJSON_SDT.gxTpr_Tokenssorest)) )
		{
			AV15SesJson = AV10GAMSessionJSON_SDT.ToJSonString(false, true);
		}
		// Validation runs after the JSON is built; if it fails, nothing is written to the
		// database.
		S151 ();
		if (returnInSub) { cleanup(); return; }
		// Routing: a session not yet in the database is inserted. Otherwise one update runs, S131
		// if shared data is given, else S121 if there is a one-time password code, else S111, and
		// a miss falls back to an insert through AV20UpdateSession.
		if ( AV21isSessionOKToSave )
		{
			if ( AV19Session.gxTpr_Sessionindb )
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV18SesSharedData)) )
				{
					if ( String.IsNullOrEmpty(StringUtil.RTrim( AV26OneTimePasswordSDT.gxTpr_Code)) )
					{
						S111 ();
						if (returnInSub) { cleanup(); return; }
					}
					else
					{
						S121 ();
						if (returnInSub) { cleanup(); return; }
					}
				}
				else
				{
					S131 ();
					if (returnInSub) { cleanup(); return; }
				}
				if ( AV20UpdateSession )
				{
					// Upserts each login retry, using a 1-based index over the collection. An
					// update is tried first, and an insert runs only when that update reports
					// status 101, taken here as no row matched.
					AV27GXV1 = 1;
					while ( AV27GXV1 <= AV19Session.gxTpr_Loginretries.Count )
					{
						AV8LoginAttempt = ((SdtSessionSDT_LoginRetry)AV19Session.gxTpr_Loginretries.Item(AV27GXV1));
						AV28GXLvl74 = 0;
						/* Using cursor GAMSAVESESSIONTODB2 */
						AV29Sessions_1_repositoryid = AV9CacheRepository.gxTpr_Id;
						AV30Sessions_2_token = AV19Session.gxTpr_Token;
						// Cursor 0 receives the retry number, the repository id, the session token
						// and the user login; any status other than 101 counts as an existing row.
						pr_default.execute(0, new Object[] {AV8LoginAttempt.gxTpr_Number, AV29Sessions_1_repositoryid, AV30Sessions_2_token, AV8LoginAttempt.gxTpr_Userlogin});
						if ( (pr_default.getStatus(0) != 101) )
						{
							AV28GXLvl74 = 1;
						}
						pr_default.close(0);
						// Marks the SessionLogAtt table as changed so the smart cache does not
						// serve stale rows.
						pr_default.SmartCacheProvider.SetUpdated("SessionLogAtt");
						if ( AV28GXLvl74 == 0 )
						{
							A1RepId = AV9CacheRepository.gxTpr_Id;
							A276SesToken = AV19Session.gxTpr_Token;
							A95SesAttUserLog = AV8LoginAttempt.gxTpr_Userlogin;
							A96SesAttQtyLog = AV8LoginAttempt.gxTpr_Number;
							/* Using cursor GAMSAVESESSIONTODB3 */
							pr_default.execute(1, new Object[] {A1RepId, A276SesToken, A95SesAttUserLog, A96SesAttQtyLog});
							pr_default.close(1);
							pr_default.SmartCacheProvider.SetUpdated("SessionLogAtt");
							// Status 1 from the insert is recorded in context.Gx_err with the
							// GXM_noupdate message. The loop still goes on to the next retry, and
							// the last outcome overwrites earlier ones.
							if ( (pr_default.getStatus(1) == 1) )
							{
								context.Gx_err = 1;
								Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
							}
							else
							{
								context.Gx_err = 0;
								Gx_emsg = "";
							}
						}
						AV27GXV1 = (int)(AV27GXV1+1);
					}
				}
				else
				{
					S141 ();
					if (returnInSub) { cleanup(); return; }
				}
			}
			else
			{
				S141 ();
				if (returnInSub) { cleanup(); return; }
			}
		}
		if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-==++-"+"GAMSaveSessionToDB ====== END !!!");
		}
		cleanup();
	}

	/// <summary>
	/// Updates the session row keyed by repository id and token with the current session values and
	/// no OTP or shared-data columns. Every null flag is set to false first, so each nullable
	/// column is written as a value even when it is empty.
	/// </summary>
	protected void S111( )
	{
		/* 'UPDATE SESSION' Routine */
		returnInSub = false;
		AV20UpdateSession = true;
		AV31GXLvl103 = 0;
		/* Using cursor GAMSAVESESSIONTODB4 */
		AV29Sessions_1_repositoryid = AV9CacheRepository.gxTpr_Id;
		AV30Sessions_2_token = AV19Session.gxTpr_Token;
		n1084SesOauthTokenExpires = false;
		n1083SesOauthTokenMaxRenew = false;
		n1085SesOauthScope = false;
		n1031SesAppId = false;
		n1030SesRefreshToken = false;
		n892SesAppTokenExp = false;
		n1151SesIdToken = false;
		n1129SesExtTokenRefresh = false;
		n1128SesExtTokenExpires = false;
		n1127SesExtToken3 = false;
		n1067SesExtToken2 = false;
		n1093SesAutTypeName = false;
		n1138SesJson = false;
		n286UserGUID = false;
		// The parameter order must match cursor 2 in gamsavesessiontodb__default. Each null flag
		// sits just before its value, and the two key values come last.
		pr_default.execute(2, new Object[] {AV19Session.gxTpr_Lasturl, AV12Now, n1084SesOauthTokenExpires, AV16SesOauthTokenExpires, n1083SesOauthTokenMaxRenew, AV17SesOauthTokenMaxRenew, n1085SesOauthScope, AV19Session.gxTpr_Scope, n1031SesAppId, AV19Session.gxTpr_Applicationid, AV19Session.gxTpr_Refreshtoken, n892SesAppTokenExp, AV19Session.gxTpr_Expires, n1151SesIdToken, AV19Session.gxTpr_Idtoken, n1129SesExtTokenRefresh, AV19Session.gxTpr_Externalrefreshtoken, n1128SesExtTokenExpires, AV19Session.gxTpr_Externalexpires, n1127SesExtToken3, AV14SesExtToken3, n1067SesExtToken2, AV13SesExtToken2, AV19Session.gxTpr_Parenttoken, AV19Session.gxTpr_Authenticationtypename, (short)((AV19Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout)), AV19Session.gxTpr_Logindate, AV19Session.gxTpr_Loginretrycount, n1138SesJson, AV15SesJson, AV19Session.gxTpr_User.gxTpr_Login, n286UserGUID, AV19Session.gxTpr_User.gxTpr_Guid, AV19Session.gxTpr_Status, AV29Sessions_1_repositoryid, AV30Sessions_2_token});
		if ( (pr_default.getStatus(2) != 101) )
		{
			AV31GXLvl103 = 1;
		}
		pr_default.close(2);
		pr_default.SmartCacheProvider.SetUpdated("Session");
		// No matched row clears AV20UpdateSession, which sends executePrivate to S141 to insert
		// the session instead.
		if ( AV31GXLvl103 == 0 )
		{
			AV20UpdateSession = false;
		}
	}

	/// <summary>
	/// Same update as S111, but it also writes the one-time password code and its expiry, which
	/// lead the parameter list for cursor 3.
	/// </summary>
	protected void S121( )
	{
		/* 'UPDATE SESSION' Routine */
		returnInSub = false;
		AV20UpdateSession = true;
		AV32GXLvl142 = 0;
		/* Using cursor GAMSAVESESSIONTODB5 */
		AV29Sessions_1_repositoryid = AV9CacheRepository.gxTpr_Id;
		AV30Sessions_2_token = AV19Session.gxTpr_Token;
		n1152SesOTPExpire = false;
		n1150SesOTP = false;
		n1084SesOauthTokenExpires = false;
		n1083SesOauthTokenMaxRenew = false;
		n1085SesOauthScope = false;
		n1031SesAppId = false;
		n1030SesRefreshToken = false;
		n892SesAppTokenExp = false;
		n1151SesIdToken = false;
		n1129SesExtTokenRefresh = false;
		n1128SesExtTokenExpires = false;
		n1127SesExtToken3 = false;
		n1067SesExtToken2 = false;
		n1093SesAutTypeName = false;
		n1138SesJson = false;
		n286UserGUID = false;
		pr_default.execute(3, new Object[] {n1152SesOTPExpire, AV26OneTimePasswordSDT.gxTpr_Expired, n1150SesOTP, AV26OneTimePasswordSDT.gxTpr_Code, AV19Session.gxTpr_Lasturl, AV12Now, n1084SesOauthTokenExpires, AV16SesOauthTokenExpires, n1083SesOauthTokenMaxRenew, AV17SesOauthTokenMaxRenew, n1085SesOauthScope, AV19Session.gxTpr_Scope, n1031SesAppId, AV19Session.gxTpr_Applicationid, AV19Session.gxTpr_Refreshtoken, n892SesAppTokenExp, AV19Session.gxTpr_Expires, n1151SesIdToken, AV19Session.gxTpr_Idtoken, n1129SesExtTokenRefresh, AV19Session.gxTpr_Externalrefreshtoken, n1128SesExtTokenExpires, AV19Session.gxTpr_Externalexpires, n1127SesExtToken3, AV14SesExtToken3, n1067SesExtToken2, AV13SesExtToken2, AV19Session.gxTpr_Parenttoken, AV19Session.gxTpr_Authenticationtypename, (short)((AV19Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout)), AV19Session.gxTpr_Logindate, AV19Session.gxTpr_Loginretrycount, n1138SesJson, AV15SesJson, AV19Session.gxTpr_User.gxTpr_Login, n286UserGUID, AV19Session.gxTpr_User.gxTpr_Guid, AV19Session.gxTpr_Status, AV29Sessions_1_repositoryid, AV30Sessions_2_token});
		if ( (pr_default.getStatus(3) != 101) )
		{
			AV32GXLvl142 = 1;
		}
		pr_default.close(3);
		pr_default.SmartCacheProvider.SetUpdated("Session");
		if ( AV32GXLvl142 == 0 )
		{
			AV20UpdateSession = false;
		}
	}

	/// <summary>
	/// Same update as S111, but it also writes the shared data passed to execute, as the first
	/// parameter of cursor 4.
	/// </summary>
	protected void S131( )
	{
		returnInSub = false;
		AV20UpdateSession = true;
		AV33GXLvl185 = 0;
		/* Using cursor GAMSAVESESSIONTODB6 */
		AV29Sessions_1_repositoryid = AV9CacheRepository.gxTpr_Id;
		AV30Sessions_2_token = AV19Session.gxTpr_Token;
		n1084SesOauthTokenExpires = false;
		n1083SesOauthTokenMaxRenew = false;
		n1085SesOauthScope = false;
		n1031SesAppId = false;
		n1030SesRefreshToken = false;
		n892SesAppTokenExp = false;
		n1151SesIdToken = false;
		n1129SesExtTokenRefresh = false;
		n1128SesExtTokenExpires = false;
		n1127SesExtToken3 = false;
		n1067SesExtToken2 = false;
		n1093SesAutTypeName = false;
		n1138SesJson = false;
		n286UserGUID = false;
		pr_default.execute(4, new Object[] {AV18SesSharedData, AV19Session.gxTpr_Lasturl, AV12Now, n1084SesOauthTokenExpires, AV16SesOauthTokenExpires, n1083SesOauthTokenMaxRenew, AV17SesOauthTokenMaxRenew, n1085SesOauthScope, AV19Session.gxTpr_Scope, n1031SesAppId, AV19Session.gxTpr_Applicationid, AV19Session.gxTpr_Refreshtoken, n892SesAppTokenExp, AV19Session.gxTpr_Expires, n1151SesIdToken, AV19Session.gxTpr_Idtoken, n1129SesExtTokenRefresh, AV19Session.gxTpr_Externalrefreshtoken, n1128SesExtTokenExpires, AV19Session.gxTpr_Externalexpires, n1127SesExtToken3, AV14SesExtToken3, n1067SesExtToken2, AV13SesExtToken2, AV19Session.gxTpr_Parenttoken, AV19Session.gxTpr_Authenticationtypename, (short)((AV19Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout)), AV19Session.gxTpr_Logindate, AV19Session.gxTpr_Loginretrycount, n1138SesJson, AV15SesJson, AV19Session.gxTpr_User.gxTpr_Login, n286UserGUID, AV19Session.gxTpr_User.gxTpr_Guid, AV19Session.gxTpr_Status, AV29Sessions_1_repositoryid, AV30Sessions_2_token});
		if ( (pr_default.getStatus(4) != 101) )
		{
			AV33GXLvl185 = 1;
		}
		pr_default.close(4);
		pr_default.SmartCacheProvider.SetUpdated("Session");
		if ( AV33GXLvl185 == 0 )
		{
			AV20UpdateSession = false;
		}
	}

	/// <summary>
	/// Inserts the session row and then every login retry. Sessions run only when the user is not
	/// anonymous, is auto-registered, or is anonymous in a repository that gives anonymous
	/// sessions; otherwise nothing is written and Sessionindb keeps its value.
	/// </summary>
	protected void S141( )
	{
		/* 'INSERT SESSION' Routine */
		returnInSub = false;
		if ( ! AV19Session.gxTpr_Isanonymous || AV19Session.gxTpr_User.gxTpr_Isautoregistereduser || ( AV19Session.gxTpr_Isanonymous && AV9CacheRepository.gxTpr_Giveanonymoussession ) )
		{
			// These flags are set on the caller's object, so after execute returns the session
			// reads as stored and not ended, with Ended at DateTime.MinValue.
			AV19Session.gxTpr_Sessionindb = true;
			AV19Session.gxTpr_Isended = false;
			AV19Session.gxTpr_Ended = DateTime.MinValue;
			A1RepId = AV9CacheRepository.gxTpr_Id;
			A276SesToken = AV19Session.gxTpr_Token;
			A80SesDate = AV19Session.gxTpr_Date;
			A259SesType = AV19Session.gxTpr_Type;
			A82SesSts = AV19Session.gxTpr_Status;
			A286UserGUID = AV19Session.gxTpr_User.gxTpr_Guid;
			n286UserGUID = false;
			// Stored login is trimmed and lowercased, so for example " Alice " is saved as
			// "alice", matching what S151 already did to the session object.
			A502SesLogin = StringUtil.Trim( StringUtil.Lower( AV19Session.gxTpr_User.gxTpr_Login));
			A83SesURL = AV19Session.gxTpr_Initialurl;
			A84SesIPAdd = AV19Session.gxTpr_Initialipaddress;
			A1043SesDeviceId = StringUtil.Trim( AV19Session.gxTpr_Initialdeviceid);
			n1043SesDeviceId = false;
			A1138SesJson = AV15SesJson;
			n1138SesJson = false;
			A85BrwId = AV19Session.gxTpr_Browserid;
			n85BrwId = false;
			A86OpeSysId = AV19Session.gxTpr_Operatingsystemid;
			n86OpeSysId = false;
			A90SesLogAtt = AV19Session.gxTpr_Loginretrycount;
			A91SesLogDate = AV19Session.gxTpr_Logindate;
			// The web session timeout is narrowed to short for the timeout column; the update
			// routines apply the same cast.
			A275SesTimeOut = (short)(AV19Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout);
			A1093SesAutTypeName = AV19Session.gxTpr_Authenticationtypename;
			n1093SesAutTypeName = false;
			A534SesExtToken = AV19Session.gxTpr_Parenttoken;
			A1067SesExtToken2 = AV13SesExtToken2;
			n1067SesExtToken2 = false;
			A1127SesExtToken3 = AV14SesExtToken3;
			n1127SesExtToken3 = false;
			A1128SesExtTokenExpires = AV19Session.gxTpr_Externalexpires;
			n1128SesExtTokenExpires = false;
			A1129SesExtTokenRefresh = AV19Session.gxTpr_Externalrefreshtoken;
			n1129SesExtTokenRefresh = false;
			A1151SesIdToken = AV19Session.gxTpr_Idtoken;
			n1151SesIdToken = false;
			A892SesAppTokenExp = AV19Session.gxTpr_Expires;
			n892SesAppTokenExp = false;
			A1030SesRefreshToken = StringUtil.Trim( AV19Session.gxTpr_Refreshtoken);
			n1030SesRefreshToken = false;
			A1031SesAppId = AV19Session.gxTpr_Applicationid;
			n1031SesAppId = false;
			A1085SesOauthScope = AV19Session.gxTpr_Scope;
			n1085SesOauthScope = false;
			A1083SesOauthTokenMaxRenew = AV17SesOauthTokenMaxRenew;
			n1083SesOauthTokenMaxRenew = false;
			A1084SesOauthTokenExpires = AV16SesOauthTokenExpires;
			n1084SesOauthTokenExpires = false;
			A87SesLastAcc = AV19Session.gxTpr_Lastaccess;
			A339SesLastURL = AV19Session.gxTpr_Lasturl;
			A1150SesOTP = AV26OneTimePasswordSDT.gxTpr_Code;
			n1150SesOTP = false;
			A1152SesOTPExpire = AV26OneTimePasswordSDT.gxTpr_Expired;
			n1152SesOTPExpire = false;
			// A new row always starts with the reload flag cleared.
			A287SesReload = false;
			A94SesEndDate = AV19Session.gxTpr_Ended;
			A93SesSharedData = StringUtil.Trim( AV18SesSharedData);
			/* Using cursor GAMSAVESESSIONTODB7 */
			pr_default.execute(5, new Object[] {A1RepId, A276SesToken, A80SesDate, A82SesSts, A259SesType, A83SesURL, A84SesIPAdd, n86OpeSysId, A86OpeSysId, A87SesLastAcc, A275SesTimeOut, A90SesLogAtt, A91SesLogDate, A93SesSharedData, A94SesEndDate, A287SesReload, n85BrwId, A85BrwId, A339SesLastURL, A502SesLogin, A534SesExtToken, n286UserGUID, A286UserGUID, n892SesAppTokenExp, A892SesAppTokenExp, n1030SesRefreshToken, A1030SesRefreshToken, n1031SesAppId, A1031SesAppId, n1043SesDeviceId, A1043SesDeviceId, n1067SesExtToken2, A1067SesExtToken2, n1093SesAutTypeName, A1093SesAutTypeName, n1083SesOauthTokenMaxRenew, A1083SesOauthTokenMaxRenew, n1084SesOauthTokenExpires, A1084SesOauthTokenExpires, n1085SesOauthScope, A1085SesOauthScope, n1127SesExtToken3, A1127SesExtToken3, n1128SesExtTokenExpires, A1128SesExtTokenExpires, n1129SesExtTokenRefresh, A1129SesExtTokenRefresh, n1138SesJson, A1138SesJson, n1151SesIdToken, A1151SesIdToken, n1150SesOTP, A1150SesOTP, n1152SesOTPExpire, A1152SesOTPExpire});
			pr_default.close(5);
			pr_default.SmartCacheProvider.SetUpdated("Session");
			// An insert status of 1 is recorded as an error, but the login-retry inserts below
			// still run.
			if ( (pr_default.getStatus(5) == 1) )
			{
				context.Gx_err = 1;
				Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
			}
			else
			{
				context.Gx_err = 0;
				Gx_emsg = "";
			}
			// Retries for a new session are inserted directly, without the update probe used in
			// executePrivate, since no retry rows can belong to a token that was just inserted.
			AV34GXV2 = 1;
			while ( AV34GXV2 <= AV19Session.gxTpr_Loginretries.Count )
			{
				AV8LoginAttempt = ((SdtSessionSDT_LoginRetry)AV19Session.gxTpr_Loginretries.Item(AV34GXV2));
				A1RepId = AV9CacheRepository.gxTpr_Id;
				A276SesToken = AV19Session.gxTpr_Token;
				A95SesAttUserLog = AV8LoginAttempt.gxTpr_Userlogin;
				A96SesAttQtyLog = AV8LoginAttempt.gxTpr_Number;
				/* Using cursor GAMSAVESESSIONTODB8 */
				pr_default.execute(6, new Object[] {A1RepId, A276SesToken, A95SesAttUserLog, A96SesAttQtyLog});
				pr_default.close(6);
				pr_default.SmartCacheProvider.SetUpdated("SessionLogAtt");
				if ( (pr_default.getStatus(6) == 1) )
				{
					context.Gx_err = 1;
					Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
				}
				else
				{
					context.Gx_err = 0;
					Gx_emsg = "";
				}
				AV34GXV2 = (int)(AV34GXV2+1);
			}
		}
	}

	/// <summary>
	/// Trims and lowercases the login on the caller's session object itself, then rejects the save
	/// when the authentication type name or the login is blank after right-trimming. A rejection is
	/// logged under the program name.
	/// </summary>
	protected void S151( )
	{
		/* 'VALIDATE THAT SESSION CAN BE SAVED' Routine */
		returnInSub = false;
		AV21isSessionOKToSave = true;
		AV19Session.gxTpr_User.gxTpr_Login = StringUtil.Trim( StringUtil.Lower( AV19Session.gxTpr_User.gxTpr_Login));
		if ( String.IsNullOrEmpty(StringUtil.RTrim( AV19Session.gxTpr_Authenticationtypename)) || String.IsNullOrEmpty(StringUtil.RTrim( AV19Session.gxTpr_User.gxTpr_Login)) )
		{
			AV21isSessionOKToSave = false;
			// The message carries the trimmed type name and login joined by a colon, so a blank
			// login shows as "(local:)" for a type named "local".
			new gamgenerategenerallog(context ).execute(  AV35Pgmname, " save into Session when Authentication type name is empty ("+StringUtil.Trim( AV19Session.gxTpr_Authenticationtypename)+":"+StringUtil.Trim( AV19Session.gxTpr_User.gxTpr_Login)+")." ) ;
		}
	}

	/// <summary>
	/// Closes connections only for a standalone instance, then ends the procedure through ExitApp.
	/// </summary>
	public override void cleanup( )
	{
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
	/// Resets every working field so one instance can be run again. It also builds pr_default with
	/// seven empty result buffers, one for each cursor index from 0 to 6 used by this class.
	/// </summary>
	public override void initialize( )
	{
		AV12Now = (DateTime)(DateTime.MinValue);
		AV13SesExtToken2 = "";
		AV14SesExtToken3 = "";
		AV15SesJson = "";
		AV10GAMSessionJSON_SDT = new SdtGAMSessionJSON_SDT(context);
		AV22ServerToken = "";
		AV23TokenSSORest = "";
		AV24GAMArraySpecialToken = new GxSimpleCollection<string>();
		AV8LoginAttempt = new SdtSessionSDT_LoginRetry(context);
		AV30Sessions_2_token = "";
		A276SesToken = "";
		A95SesAttUserLog = "";
		Gx_emsg = "";
		A339SesLastURL = "";
		A87SesLastAcc = (DateTime)(DateTime.MinValue);
		A1085SesOauthScope = "";
		A892SesAppTokenExp = (DateTime)(DateTime.MinValue);
		A1151SesIdToken = "";
		A1129SesExtTokenRefresh = "";
		A1128SesExtTokenExpires = (DateTime)(DateTime.MinValue);
		A1127SesExtToken3 = "";
		A1067SesExtToken2 = "";
		A534SesExtToken = "";
		A91SesLogDate = (DateTime)(DateTime.MinValue);
		A1138SesJson = "";
		A286UserGUID = "";
		A82SesSts = "";
		A1152SesOTPExpire = (DateTime)(DateTime.MinValue);
		A1150SesOTP = "";
		A94SesEndDate = (DateTime)(DateTime.MinValue);
		A80SesDate = (DateTime)(DateTime.MinValue);
		A502SesLogin = "";
		A83SesURL = "";
		A84SesIPAdd = "";
		A1043SesDeviceId = "";
		A1093SesAutTypeName = "";
		A1030SesRefreshToken = "";
		A93SesSharedData = "";
		AV35Pgmname = "";
		pr_default = new DataStoreProvider(context, new gamsavesessiontodb__default(),
			new Object[][] {
				new Object[] {
				}
				, new Object[] {
				}
				, new Object[] {
				}
				, new Object[] {
				}
				, new Object[] {
				}
				, new Object[] {
				}
				, new Object[] {
				}
			}
		);
		/* GeneXus formulas. */
		AV35Pgmname = "GAMSaveSessionToDB";
	}

	/// <summary>
	/// Each GXLvl field is a per-statement hit flag: 0 means the statement matched no row, 1 means
	/// it did.
	/// </summary>
	private short AV28GXLvl74 ;
	private short A96SesAttQtyLog ;
	private short AV31GXLvl103 ;
	private short A1083SesOauthTokenMaxRenew ;
	private short A275SesTimeOut ;
	private short AV32GXLvl142 ;
	private short AV33GXLvl185 ;
	private short A259SesType ;
	private short A85BrwId ;
	private short A86OpeSysId ;
	private int AV27GXV1 ;
	private int AV29Sessions_1_repositoryid ;
	private int GX_INS41 ;
	private int A1RepId ;
	private int A1084SesOauthTokenExpires ;
	private int A90SesLogAtt ;
	private int GX_INS40 ;
	private int AV34GXV2 ;
	private long A1031SesAppId ;
	private String AV22ServerToken ;
	private String AV30Sessions_2_token ;
	private String A276SesToken ;
	private String Gx_emsg ;
	private String A534SesExtToken ;
	private String A286UserGUID ;
	private String A82SesSts ;
	private String A84SesIPAdd ;
	private String A1043SesDeviceId ;
	private String A1093SesAutTypeName ;
	private String A1030SesRefreshToken ;
	private String AV35Pgmname ;
	private DateTime AV12Now ;
	private DateTime A87SesLastAcc ;
	private DateTime A892SesAppTokenExp ;
	private DateTime A1128SesExtTokenExpires ;
	private DateTime A91SesLogDate ;
	private DateTime A1152SesOTPExpire ;
	private DateTime A94SesEndDate ;
	private DateTime A80SesDate ;
	private bool AV11isGAMRemote ;
	private bool AV25isSSORest ;
	/// <summary>
	/// Checked after each S routine call in executePrivate; when set, cleanup runs and the method
	/// returns at once.
	/// </summary>
	private bool returnInSub ;
	private bool AV21isSessionOKToSave ;
	private bool AV20UpdateSession ;
	private bool n1084SesOauthTokenExpires ;
	private bool n1083SesOauthTokenMaxRenew ;
	private bool n1085SesOauthScope ;
	private bool n1031SesAppId ;
	private bool n1030SesRefreshToken ;
	private bool n892SesAppTokenExp ;
	private bool n1151SesIdToken ;
	private bool n1129SesExtTokenRefresh ;
	private bool n1128SesExtTokenExpires ;
	private bool n1127SesExtToken3 ;
	private bool n1067SesExtToken2 ;
	private bool n1093SesAutTypeName ;
	private bool n1138SesJson ;
	private bool n286UserGUID ;
	private bool n1152SesOTPExpire ;
	private bool n1150SesOTP ;
	private bool n1043SesDeviceId ;
	private bool n85BrwId ;
	private bool n86OpeSysId ;
	private bool A287SesReload ;
	private String AV18SesSharedData ;
	private String AV14SesExtToken3 ;
	private String AV15SesJson ;
	private String A1127SesExtToken3 ;
	private String A1138SesJson ;
	private String A93SesSharedData ;
	private String AV13SesExtToken2 ;
	private String AV23TokenSSORest ;
	private String A95SesAttUserLog ;
	private String A339SesLastURL ;
	private String A1085SesOauthScope ;
	private String A1151SesIdToken ;
	private String A1129SesExtTokenRefresh ;
	private String A1067SesExtToken2 ;
	private String A1150SesOTP ;
	private String A502SesLogin ;
	private String A83SesURL ;
	private IGxDataStore dsGAM ;
	private IGxDataStore dsDefault ;
	private SdtSessionSDT aP1_Session ;
	/// <summary>
	/// Runs the seven statements by index: 0 and 1 upsert login retries, 2 to 4 are the session
	/// updates, 5 inserts the session and 6 inserts the retries for a new session.
	/// </summary>
	private IDataStoreProvider pr_default ;
	private GxSimpleCollection<string> AV24GAMArraySpecialToken ;
	private SdtSessionSDT AV19Session ;
	private SdtSessionSDT_LoginRetry AV8LoginAttempt ;
	private SdtCacheRepository AV9CacheRepository ;
	private SdtGAMSessionJSON_SDT AV10GAMSessionJSON_SDT ;
	private SdtOneTimePasswordSDT AV26OneTimePasswordSDT ;
}

}
