/*
 * Builds an in-memory snapshot of one security repository, found by its GUID, and stores it
 * through gamapirepositorycache with the SET action. executePrivate reads the repository row,
 * derives its key, and copies and normalizes its settings. It then runs S121 (anonymous user
 * check), S111 (authentication types with their type-specific properties) and S131 (connections
 * with re-encrypted passwords) in that order, each writing into the shared AV12CacheRepository.
 * Errors collect in AV15Errors; a failure in S121 sets returnInSub, which makes executePrivate
 * close its cursor and stop before the later steps. Only when no error was recorded are the
 * repository-level properties loaded, the expiration date derived and the result cached. All
 * database access goes through pr_default, whose cursors 0 to 10 read into the one-element buffers
 * built in initialize, so initialize must run before executePrivate.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus;
using System;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.Db2ISeries
{
	/// <summary>
	/// Procedure object that keeps every column buffer, working variable and cursor provider in
	/// instance fields. One instance therefore serves one run at a time, and the subroutines pass
	/// results to each other only through these fields.
	/// </summary>
	public class gamloadrepositorycache : GXProcedure
	{
		/// <summary>
		/// Standalone entry. It creates its own context and data stores and marks the instance as
		/// main, so cleanup will also close that context's connections.
		/// </summary>
		public gamloadrepositorycache( )
		{
			context = new GxContext(  );
			// Data store definitions are loaded into the new context before the GAM and Default
			// stores are fetched from it.
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested entry. It reuses the caller's context and leaves IsMain false, so cleanup does
		/// not close connections that the caller still owns.
		/// </summary>
		public gamloadrepositorycache( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public new void release( )
		{
		}

		/// <summary>
		/// Synchronous call. It stores the GUID, starts from an empty repository and error
		/// collection, allocates the cursor buffers and runs the load. The caller gets whatever
		/// AV12CacheRepository and AV15Errors hold at the end, which after a failure is an empty
		/// repository plus the errors.
		/// </summary>
		public void execute( string aP0_RepositoryGUID ,
							 out SdtCacheRepository aP1_CacheRepository ,
							 out IGxCollection aP2_Errors )
		{
			this.AV30RepositoryGUID = aP0_RepositoryGUID;
			// These objects are created fresh on each call, so a repeated run on the same instance
			// starts without the previous snapshot or its errors.
			this.AV12CacheRepository = new SdtCacheRepository(context) ;
			this.AV15Errors = new GxObjectCollection(context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries");
			initialize();
			executePrivate();
			aP1_CacheRepository=this.AV12CacheRepository;
			aP2_Errors=this.AV15Errors;
		}

		/// <summary>
		/// Returns the error collection instead of passing it out; the repository still comes back
		/// through the out parameter.
		/// </summary>
		public IGxCollection executeUdp( string aP0_RepositoryGUID ,
										 out SdtCacheRepository aP1_CacheRepository )
		{
			execute(aP0_RepositoryGUID, out aP1_CacheRepository, out aP2_Errors);
			return AV15Errors ;
		}

		/// <summary>
		/// Asynchronous call. It prepares a separate instance with its own inputs, copies the
		/// submit configuration from this context and allocates that instance's buffers. It then
		/// queues the instance's executePrivate on the thread pool and returns without waiting for
		/// the load.
		/// </summary>
		public void executeSubmit( string aP0_RepositoryGUID ,
								   out SdtCacheRepository aP1_CacheRepository ,
								   out IGxCollection aP2_Errors )
		{
			gamloadrepositorycache objgamloadrepositorycache;
			objgamloadrepositorycache = new gamloadrepositorycache();
			objgamloadrepositorycache.AV30RepositoryGUID = aP0_RepositoryGUID;
			objgamloadrepositorycache.AV12CacheRepository = new SdtCacheRepository(context) ;
			objgamloadrepositorycache.AV15Errors = new GxObjectCollection(context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries");
			objgamloadrepositorycache.context.SetSubmitInitialConfig(context);
			objgamloadrepositorycache.initialize();
			// PropagateCulture wraps the callback so the worker thread runs under the current
			// culture; the prepared instance travels as the state object.
			System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamloadrepositorycache);
			aP1_CacheRepository=this.AV12CacheRepository;
			aP2_Errors=this.AV15Errors;
		}

		/// <summary>
		/// Thread-pool callback that casts the state back to the prepared instance and runs its
		/// load. Any exception is written to the event log and then rethrown.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamloadrepositorycache)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		/// <summary>
		/// Main load. It reads at most one repository row, fills the snapshot, runs the three
		/// subroutines and, only if no error was recorded, loads the generic properties and caches
		/// the result. Every path ends in cleanup, either through an early return after a
		/// subroutine failure or at the bottom.
		/// </summary>
		void executePrivate( )
		{
			// Stays 0 unless cursor 0 yields a row. A GUID that matches nothing leaves it at 0,
			// which produces error code 2 further down.
			AV40GXLvl1 = 0;
			/* Using cursor P00CL2 */
			pr_default.execute(0, new Object[] {AV30RepositoryGUID});
			// Loops while the status of cursor 0 is not 101. The unconditional break after the
			// subroutines means only the first returned row is ever used.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A285RepGUID = P00CL2_A285RepGUID[0];
				A200RepVer = P00CL2_A200RepVer[0];
				A201RepUpg = P00CL2_A201RepUpg[0];
				A1RepId = P00CL2_A1RepId[0];
				A438RepNameSpace = P00CL2_A438RepNameSpace[0];
				A202RepDefAutTypeName = P00CL2_A202RepDefAutTypeName[0];
				n202RepDefAutTypeName = P00CL2_n202RepDefAutTypeName[0];
				A993RepUserIdentification = P00CL2_A993RepUserIdentification[0];
				A723RepUserTimeToUnblock = P00CL2_A723RepUserTimeToUnblock[0];
				A738RepUserEmailUnique = P00CL2_A738RepUserEmailUnique[0];
				A908RepAllowOauthAccess = P00CL2_A908RepAllowOauthAccess[0];
				A206RepGenAud = P00CL2_A206RepGenAud[0];
				A282RepGenSesSta = P00CL2_A282RepGenSesSta[0];
				A204RepUserActType = P00CL2_A204RepUserActType[0];
				A205RepUserActTimeOut = P00CL2_A205RepUserActTimeOut[0];
				A308RepUserRemMeType = P00CL2_A308RepUserRemMeType[0];
				A280RepUserRemMeTimeOut = P00CL2_A280RepUserRemMeTimeOut[0];
				A501RepUserRecPwdKeyTimeOut = P00CL2_A501RepUserRecPwdKeyTimeOut[0];
				A284RepUserChrMinLog = P00CL2_A284RepUserChrMinLog[0];
				A547RepUserAttLogLockUser = P00CL2_A547RepUserAttLogLockUser[0];
				A548RepUserAttLogLockSession = P00CL2_A548RepUserAttLogLockSession[0];
				A1038RepUserSessionCacheTimeout = P00CL2_A1038RepUserSessionCacheTimeout[0];
				A288RepCanRegUser = P00CL2_A288RepCanRegUser[0];
				A309RepGiveAnoSes = P00CL2_A309RepGiveAnoSes[0];
				A994RepKeepSesOnlyOriIP = P00CL2_A994RepKeepSesOnlyOriIP[0];
				A366RepAnoUserGUID = P00CL2_A366RepAnoUserGUID[0];
				n366RepAnoUserGUID = P00CL2_n366RepAnoUserGUID[0];
				A367RepDefRoleId = P00CL2_A367RepDefRoleId[0];
				n367RepDefRoleId = P00CL2_n367RepDefRoleId[0];
				A208RepDefSecPolId = P00CL2_A208RepDefSecPolId[0];
				n208RepDefSecPolId = P00CL2_n208RepDefSecPolId[0];
				A519RepUserReqPwd = P00CL2_A519RepUserReqPwd[0];
				A520RepUserReqEmail = P00CL2_A520RepUserReqEmail[0];
				A521RepUserReqFirstName = P00CL2_A521RepUserReqFirstName[0];
				A522RepUserReqLastName = P00CL2_A522RepUserReqLastName[0];
				A523RepUserReqBir = P00CL2_A523RepUserReqBir[0];
				A524RepUserReqGen = P00CL2_A524RepUserReqGen[0];
				A525RepUserReqPhone = P00CL2_A525RepUserReqPhone[0];
				A526RepUserReqAddress = P00CL2_A526RepUserReqAddress[0];
				A527RepUserReqCity = P00CL2_A527RepUserReqCity[0];
				A528RepUserReqState = P00CL2_A528RepUserReqState[0];
				A529RepUserReqCountry = P00CL2_A529RepUserReqCountry[0];
				A530RepUserReqPostCode = P00CL2_A530RepUserReqPostCode[0];
				A531RepUserReqLng = P00CL2_A531RepUserReqLng[0];
				A532RepUserReqTimeZone = P00CL2_A532RepUserReqTimeZone[0];
				A533RepUserReqPhoto = P00CL2_A533RepUserReqPhoto[0];
				AV40GXLvl1 = 1;
				// The repository key is computed from the version and upgrade columns before any
				// settings are copied, because S131 later decrypts connection passwords with it.
				new gamreturnrepositorykey(context ).execute(  "",  A200RepVer,  "",  A201RepUpg, out  AV28Repkey) ;
				AV12CacheRepository.gxTpr_Id = A1RepId;
				AV12CacheRepository.gxTpr_Guid = A285RepGUID;
				AV12CacheRepository.gxTpr_Key = AV28Repkey;
				// Namespace, default authentication type name and anonymous user GUID are trimmed
				// here. S111 and S121 test these trimmed values for emptiness.
				AV12CacheRepository.gxTpr_Namespace = StringUtil.Trim( A438RepNameSpace);
				AV12CacheRepository.gxTpr_Defaultauthenticationtypename = StringUtil.Trim( A202RepDefAutTypeName);
				AV12CacheRepository.gxTpr_Useridentification = A993RepUserIdentification;
				AV12CacheRepository.gxTpr_Gamunblockusertimeout = A723RepUserTimeToUnblock;
				AV12CacheRepository.gxTpr_Useremailisunique = A738RepUserEmailUnique;
				AV12CacheRepository.gxTpr_Allowoauthaccess = A908RepAllowOauthAccess;
				AV12CacheRepository.gxTpr_Generateauditory = A206RepGenAud;
				AV12CacheRepository.gxTpr_Generatesessionstatistics = A282RepGenSesSta;
				AV12CacheRepository.gxTpr_Useractivationmethod = A204RepUserActType;
				AV12CacheRepository.gxTpr_Userautomaticactivationtimeout = A205RepUserActTimeOut;
				AV12CacheRepository.gxTpr_Userremembermetype = A308RepUserRemMeType;
				AV12CacheRepository.gxTpr_Userremembermetimeout = A280RepUserRemMeTimeOut;
				AV12CacheRepository.gxTpr_Userrecoverypasswordkeytimeout = A501RepUserRecPwdKeyTimeOut;
				AV12CacheRepository.gxTpr_Minimumamountcharactersinlogin = A284RepUserChrMinLog;
				AV12CacheRepository.gxTpr_Loginattemptstolockuser = A547RepUserAttLogLockUser;
				AV12CacheRepository.gxTpr_Loginattemptstolocksession = A548RepUserAttLogLockSession;
				// Widening from the short column to the int property, so no value is lost.
				AV12CacheRepository.gxTpr_Usersessioncachetimeout = (int)(A1038RepUserSessionCacheTimeout);
				AV12CacheRepository.gxTpr_Canregisterusers = A288RepCanRegUser;
				AV12CacheRepository.gxTpr_Giveanonymoussession = A309RepGiveAnoSes;
				AV12CacheRepository.gxTpr_Sessionexpiresonipchange = A994RepKeepSesOnlyOriIP;
				AV12CacheRepository.gxTpr_Anonymoususerguid = StringUtil.Trim( A366RepAnoUserGUID);
				AV12CacheRepository.gxTpr_Defaultroleid = A367RepDefRoleId;
				AV12CacheRepository.gxTpr_Defaultsecuritypolicyid = A208RepDefSecPolId;
				AV12CacheRepository.gxTpr_Requiredpassword = A519RepUserReqPwd;
				AV12CacheRepository.gxTpr_Requiredemail = A520RepUserReqEmail;
				AV12CacheRepository.gxTpr_Requiredfirstname = A521RepUserReqFirstName;
				AV12CacheRepository.gxTpr_Requiredlastname = A522RepUserReqLastName;
				AV12CacheRepository.gxTpr_Requiredbirthday = A523RepUserReqBir;
				AV12CacheRepository.gxTpr_Requiredgender = A524RepUserReqGen;
				AV12CacheRepository.gxTpr_Requiredphone = A525RepUserReqPhone;
				AV12CacheRepository.gxTpr_Requiredaddress = A526RepUserReqAddress;
				AV12CacheRepository.gxTpr_Requiredcity = A527RepUserReqCity;
				AV12CacheRepository.gxTpr_Requiredstate = A528RepUserReqState;
				AV12CacheRepository.gxTpr_Requiredcountry = A529RepUserReqCountry;
				AV12CacheRepository.gxTpr_Requiredpostcode = A530RepUserReqPostCode;
				AV12CacheRepository.gxTpr_Requiredlanguage = A531RepUserReqLng;
				AV12CacheRepository.gxTpr_Requiredtimezone = A532RepUserReqTimeZone;
				AV12CacheRepository.gxTpr_Requiredphoto = A533RepUserReqPhoto;
				// A remember-me type other than None, Auth, Login or Both is replaced by None. For
				// example, an empty value becomes None, while Login is kept.
				if ( ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "None") == 0 ) || ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "Auth") == 0 ) || ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "Login") == 0 ) || ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) )
				{
					/* Optimized group. */
				}
				else
				{
					AV12CacheRepository.gxTpr_Userremembermetype = "None";
				}
				/* End optimized group. */
				if ( ! ( AV12CacheRepository.gxTpr_Userremembermetimeout > 0 ) )
				{
					// A remember-me timeout of zero or below falls back to 365, so -5 becomes 365
					// while 30 stays 30.
					AV12CacheRepository.gxTpr_Userremembermetimeout = 365;
				}
				if ( ! ( AV12CacheRepository.gxTpr_Minimumamountcharactersinlogin > 0 ) )
				{
					// A minimum login length of zero or below becomes 2; a stored 0 is cached as
					// 2.
					AV12CacheRepository.gxTpr_Minimumamountcharactersinlogin = 2;
				}
				/* Execute user subroutine: S121 */
				S121 ();
				// S121 runs first. If the anonymous user is missing, S121 has already replaced the
				// repository with an empty one and added error 22, so the cursor is closed and the
				// run ends without loading authentications or connections.
				if ( returnInSub )
				{
					pr_default.close(0);
					cleanup();
					return;
				}
				/* Execute user subroutine: S111 */
				S111 ();
				// S111 never assigns returnInSub, so this check only passes along the flag's
				// current value.
				if ( returnInSub )
				{
					pr_default.close(0);
					cleanup();
					return;
				}
				/* Execute user subroutine: S131 */
				S131 ();
				// S131 comes last because it relies on the repository id and on the key set above.
				if ( returnInSub )
				{
					pr_default.close(0);
					cleanup();
					return;
				}
				/* Exit For each command. Update data (if necessary), close cursors & exit. */
				if (true) break;
				/* No code required for Cursor P00CL2. */
			}
			// Closes cursor 0 after the loop ends through the break or through the status test.
			pr_default.close(0);
			if ( AV40GXLvl1 == 0 )
			{
				// No repository matched. The output becomes an empty repository, plus error code 2
				// with the message the error domain gives for it.
				AV12CacheRepository = new SdtCacheRepository(context) ;
				AV14Error = new SdtErrorSDT(context) ;
				AV14Error.gxTpr_Code = 2;
				AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
			}
			// Errors can be present here only in the not-found case, since S121 failures return
			// earlier. This block therefore runs exactly when a repository row was loaded.
			if ( AV15Errors.Count == 0 )
			{
				// Defaults are set before the properties are read. A repository without these
				// properties ends with Cachetimeout 0, Enabletracing 0 and Canbedeletedbyanyuser
				// false.
				AV12CacheRepository.gxTpr_Cachetimeout = 0;
				AV12CacheRepository.gxTpr_Enabletracing = 0;
				AV12CacheRepository.gxTpr_Canbedeletedbyanyuser = false;
				/* Using cursor P00CL3 */
				pr_default.execute(1, new Object[] {AV12CacheRepository.gxTpr_Id});
				while ( (pr_default.getStatus(1) != 101) )
				{
					A1RepId = P00CL3_A1RepId[0];
					A700RepPropToken = P00CL3_A700RepPropToken[0];
					A226RepPropId = P00CL3_A226RepPropId[0];
					A227RepPropVal = P00CL3_A227RepPropVal[0];
					n227RepPropVal = P00CL3_n227RepPropVal[0];
					// Only the three recognized ids with the token * map onto dedicated fields;
					// any other id, or one of these ids with another token, is kept as a generic
					// property. For example, CacheTimeout with token * and value 15 sets
					// Cachetimeout to 15, while CacheTimeout with token web is appended to
					// Properties.
					if ( ( StringUtil.StrCmp(A226RepPropId, "CacheTimeout") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						// The value is parsed with . as the decimal separator, and the cast to int
						// drops any fraction, so 12.7 gives 12.
						AV12CacheRepository.gxTpr_Cachetimeout = (int)(NumberUtil.Val( A227RepPropVal, "."));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "EnableTracing") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Enabletracing = (short)(NumberUtil.Val( A227RepPropVal, "."));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "CanBeDeletedByAnyUser") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Canbedeletedbyanyuser = BooleanUtil.Val( A227RepPropVal);
					}
					else
					{
						// A new property object is created per row, so each appended entry is a
						// distinct object rather than one shared instance.
						AV34Property = new SdtPropertySDT(context) ;
						AV34Property.gxTpr_Id = A226RepPropId;
						AV34Property.gxTpr_Token = A700RepPropToken;
						AV34Property.gxTpr_Value = A227RepPropVal;
						AV12CacheRepository.gxTpr_Properties.Add(AV34Property, 0);
					}
					pr_default.readNext(1);
				}
				pr_default.close(1);
				// An expiration date is set only for a positive timeout; otherwise
				// Cacheexpirationdate keeps whatever the repository object already held.
				if ( AV12CacheRepository.gxTpr_Cachetimeout > 0 )
				{
					AV20Now = DateTimeUtil.Now( context);
					// The offset passed to TAdd is 60 times the timeout, for example 60*15 = 900
					// for a timeout of 15.
					AV12CacheRepository.gxTpr_Cacheexpirationdate = DateTimeUtil.TAdd(AV20Now, 60*(AV12CacheRepository.gxTpr_Cachetimeout));
				}
				// Stores the snapshot with the SET action. The repository is passed by ref, and
				// AV15Errors is replaced by the collection this call returns, which execute then
				// hands to the caller.
				new gamapirepositorycache(context ).execute( "SET",  ref  AV12CacheRepository, out  AV15Errors) ;
			}
			// Both the success path and the not-found path reach cleanup here.
			cleanup();
		}

		/// <summary>
		/// Loads the repository's authentication types in the order cursor 2 returns them. Each
		/// recognized type becomes a CacheRepository_Authentication whose two flags depend on its
		/// type. Its settings come from a per-type property cursor keyed by repository id,
		/// lowercased name and token *.
		/// </summary>
		protected void S111( )
		{
			/* 'LOADAUTHENTICATIONS' Routine */
			AV17FirstAuthType = true;
			/* Using cursor P00CL4 */
			pr_default.execute(2, new Object[] {AV12CacheRepository.gxTpr_Id});
			while ( (pr_default.getStatus(2) != 101) )
			{
				A1RepId = P00CL4_A1RepId[0];
				A357AutTypeIsEna = P00CL4_A357AutTypeIsEna[0];
				A340AutTypeType = P00CL4_A340AutTypeType[0];
				A272AutTypeFunc = P00CL4_A272AutTypeFunc[0];
				A344AutTypeName = P00CL4_A344AutTypeName[0];
				AV24RepAutTypeId = A340AutTypeType;
				// Types other than Custom, ExternalWebService, Facebook, GAMLocal, GAMRemote,
				// Google and Twitter are skipped. They are neither added nor counted as the first
				// type.
				if ( ( StringUtil.StrCmp(AV24RepAutTypeId, "Custom") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "ExternalWebService") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "Facebook") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "GAMLocal") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "GAMRemote") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "Google") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "Twitter") == 0 ) )
				{
					// The function is kept only when it is OnlyAuthentication or
					// AuthenticationAndRoles; any other value, including empty, becomes
					// OnlyAuthentication.
					if ( StringUtil.StrCmp(A272AutTypeFunc, "OnlyAuthentication") == 0 )
					{
						AV37AutTypeFunc = A272AutTypeFunc;
					}
					else if ( StringUtil.StrCmp(A272AutTypeFunc, "AuthenticationAndRoles") == 0 )
					{
						AV37AutTypeFunc = A272AutTypeFunc;
					}
					else
					{
						AV37AutTypeFunc = "OnlyAuthentication";
					}
					// Only the first recognized type may supply the default authentication type
					// name, and only when the repository row left that name blank after trimming.
					// In that case the name is taken as stored, without trimming or lowercasing.
					if ( AV17FirstAuthType )
					{
						AV17FirstAuthType = false;
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12CacheRepository.gxTpr_Defaultauthenticationtypename)) )
						{
							AV12CacheRepository.gxTpr_Defaultauthenticationtypename = A344AutTypeName;
						}
					}
					AV29RepositoryAuth = new SdtCacheRepository_Authentication(context) ;
					// The name is trimmed and lowercased, and this form is also the key passed to
					// the property cursors below. A type stored as Google1 is therefore looked up
					// as google1.
					AV29RepositoryAuth.gxTpr_Name = StringUtil.Trim( StringUtil.Lower( A344AutTypeName));
					AV29RepositoryAuth.gxTpr_Type = A340AutTypeType;
					AV29RepositoryAuth.gxTpr_Function = AV37AutTypeFunc;
					// Only properties stored with the token * are read for each type.
					AV25RepAutTypePropToken = "*";
					// GAMLocal needs a user name and no redirect. It has no property cursor, so it
					// carries only name, type and function.
					if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "GAMLocal") == 0 )
					{
						AV29RepositoryAuth.gxTpr_Needusername = true;
						AV29RepositoryAuth.gxTpr_Redirtoauthenticate = false;
					}
					else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "GAMRemote") == 0 )
					{
						// GAMRemote redirects instead of asking for a user name. Its values are
						// trimmed, and property ids not listed below are ignored.
						AV29RepositoryAuth.gxTpr_Needusername = false;
						AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
						/* Using cursor P00CL5 */
						pr_default.execute(3, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
						while ( (pr_default.getStatus(3) != 101) )
						{
							A752AutTypePropToken = P00CL5_A752AutTypePropToken[0];
							A344AutTypeName = P00CL5_A344AutTypeName[0];
							A341AutTypePropId = P00CL5_A341AutTypePropId[0];
							A343AutTypePropValue = P00CL5_A343AutTypePropValue[0];
							n343AutTypePropValue = P00CL5_n343AutTypePropValue[0];
							if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientId") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Clientid = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientSecret") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Clientsecret = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "SiteURL") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Siteurl = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "AdditionalScope") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Additionalscope = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "RemoteServerURL") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Remoteserverurl = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "RemoteServerKey") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Remoteserverkey = StringUtil.Trim( A343AutTypePropValue);
							}
							pr_default.readNext(3);
						}
						pr_default.close(3);
					}
					else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "ExternalWebService") == 0 )
					{
						// ExternalWebService asks for a user name. Except for Impersonate its
						// values are stored untrimmed, and Timeout, Server.Port and
						// Server.SecureProtocol are parsed as numbers with the fraction dropped.
						AV29RepositoryAuth.gxTpr_Needusername = true;
						AV29RepositoryAuth.gxTpr_Redirtoauthenticate = false;
						/* Using cursor P00CL6 */
						pr_default.execute(4, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
						while ( (pr_default.getStatus(4) != 101) )
						{
							A752AutTypePropToken = P00CL6_A752AutTypePropToken[0];
							A344AutTypeName = P00CL6_A344AutTypeName[0];
							A341AutTypePropId = P00CL6_A341AutTypePropId[0];
							A343AutTypePropValue = P00CL6_A343AutTypePropValue[0];
							n343AutTypePropValue = P00CL6_n343AutTypePropValue[0];
							if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Version") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Version = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "PrivateEncryptKey") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Privateencryptkey = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Timeout") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Timeout = (int)(NumberUtil.Val( A343AutTypePropValue, "."));
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Package") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Package = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Name") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Name = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Extension") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Extension = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Method") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Method = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Server.Name") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Name = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Server.Port") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port = (int)(NumberUtil.Val( A343AutTypePropValue, "."));
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Server.BaseURL") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Baseurl = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Server.SecureProtocol") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Secureprotocol = (short)(NumberUtil.Val( A343AutTypePropValue, "."));
							}
							pr_default.readNext(4);
						}
						pr_default.close(4);
					}
					else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "Custom") == 0 )
					{
						// Custom asks for a user name. Except for Impersonate its values, such as
						// FileName and ClassName, are stored untrimmed.
						AV29RepositoryAuth.gxTpr_Needusername = true;
						AV29RepositoryAuth.gxTpr_Redirtoauthenticate = false;
						/* Using cursor P00CL7 */
						pr_default.execute(5, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
						while ( (pr_default.getStatus(5) != 101) )
						{
							A752AutTypePropToken = P00CL7_A752AutTypePropToken[0];
							A344AutTypeName = P00CL7_A344AutTypeName[0];
							A341AutTypePropId = P00CL7_A341AutTypePropId[0];
							A343AutTypePropValue = P00CL7_A343AutTypePropValue[0];
							n343AutTypePropValue = P00CL7_n343AutTypePropValue[0];
							if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Version") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Custom.gxTpr_Version = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "PrivateEncryptKey") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Custom.gxTpr_Privateencryptkey = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "FileName") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Custom.gxTpr_Filename = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Package") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Custom.gxTpr_Package = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "ClassName") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Custom.gxTpr_Classname = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Method") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Custom.gxTpr_Method = A343AutTypePropValue;
							}
							pr_default.readNext(5);
						}
						pr_default.close(5);
					}
					else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "Facebook") == 0 )
					{
						// Facebook redirects for authentication and reads four trimmed values; it
						// has no Impersonate setting.
						AV29RepositoryAuth.gxTpr_Needusername = false;
						AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
						/* Using cursor P00CL8 */
						pr_default.execute(6, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
						while ( (pr_default.getStatus(6) != 101) )
						{
							A752AutTypePropToken = P00CL8_A752AutTypePropToken[0];
							A344AutTypeName = P00CL8_A344AutTypeName[0];
							A341AutTypePropId = P00CL8_A341AutTypePropId[0];
							A343AutTypePropValue = P00CL8_A343AutTypePropValue[0];
							n343AutTypePropValue = P00CL8_n343AutTypePropValue[0];
							if ( StringUtil.StrCmp(A341AutTypePropId, "ClientId") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Facebook.gxTpr_Clientid = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientSecret") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Facebook.gxTpr_Clientsecret = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "SiteURL") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Facebook.gxTpr_Siteurl = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "AdditionalScope") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Facebook.gxTpr_Additionalscope = StringUtil.Trim( A343AutTypePropValue);
							}
							pr_default.readNext(6);
						}
						pr_default.close(6);
					}
					else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "Twitter") == 0 )
					{
						// Twitter redirects for authentication and reads consumer key, consumer
						// secret, callback URL and additional scope, all trimmed.
						AV29RepositoryAuth.gxTpr_Needusername = false;
						AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
						/* Using cursor P00CL9 */
						pr_default.execute(7, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
						while ( (pr_default.getStatus(7) != 101) )
						{
							A752AutTypePropToken = P00CL9_A752AutTypePropToken[0];
							A344AutTypeName = P00CL9_A344AutTypeName[0];
							A341AutTypePropId = P00CL9_A341AutTypePropId[0];
							A343AutTypePropValue = P00CL9_A343AutTypePropValue[0];
							n343AutTypePropValue = P00CL9_n343AutTypePropValue[0];
							if ( StringUtil.StrCmp(A341AutTypePropId, "ConsumerKey") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Twitter.gxTpr_Consumerkey = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "ConsumerSecret") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Twitter.gxTpr_Consumersecret = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "CallbackURL") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Twitter.gxTpr_Callbackurl = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "AdditionalScope") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Twitter.gxTpr_Additionalscope = StringUtil.Trim( A343AutTypePropValue);
							}
							pr_default.readNext(7);
						}
						pr_default.close(7);
					}
					else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "Google") == 0 )
					{
						// Google redirects for authentication and reads the same four trimmed
						// values as Facebook.
						AV29RepositoryAuth.gxTpr_Needusername = false;
						AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
						/* Using cursor P00CL10 */
						pr_default.execute(8, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
						while ( (pr_default.getStatus(8) != 101) )
						{
							A752AutTypePropToken = P00CL10_A752AutTypePropToken[0];
							A344AutTypeName = P00CL10_A344AutTypeName[0];
							A341AutTypePropId = P00CL10_A341AutTypePropId[0];
							A343AutTypePropValue = P00CL10_A343AutTypePropValue[0];
							n343AutTypePropValue = P00CL10_n343AutTypePropValue[0];
							if ( StringUtil.StrCmp(A341AutTypePropId, "ClientId") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Google.gxTpr_Clientid = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientSecret") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Google.gxTpr_Clientsecret = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "SiteURL") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Google.gxTpr_Siteurl = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "AdditionalScope") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Google.gxTpr_Additionalscope = StringUtil.Trim( A343AutTypePropValue);
							}
							pr_default.readNext(8);
						}
						pr_default.close(8);
					}
					// AV9Auths is pointed at the repository's own Authentications collection, so
					// the Add below fills the snapshot directly. The collection allocated in
					// initialize is replaced by this reference.
					AV9Auths = AV12CacheRepository.gxTpr_Authentications;
					AV9Auths.Add(AV29RepositoryAuth, 0);
				}
				// Advances cursor 2 whether the current type was kept or skipped.
				pr_default.readNext(2);
			}
			pr_default.close(2);
		}

		/// <summary>
		/// Checks that the anonymous user GUID from the repository row names a user of this
		/// repository. A GUID that is blank after RTrim, or one with no matching user, gives error
		/// 22, resets AV12CacheRepository to an empty object and sets returnInSub so executePrivate
		/// stops.
		/// </summary>
		protected void S121( )
		{
			/* 'LOADANONYMOUSUSER' Routine */
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12CacheRepository.gxTpr_Anonymoususerguid)) )
			{
				// Set to 1 when cursor 9 returns any row. The loop breaks on the first match
				// because only existence matters.
				AV49GXLvl322 = 0;
				/* Using cursor P00CL11 */
				pr_default.execute(9, new Object[] {AV12CacheRepository.gxTpr_Anonymoususerguid, AV12CacheRepository.gxTpr_Id});
				while ( (pr_default.getStatus(9) != 101) )
				{
					A286UserGUID = P00CL11_A286UserGUID[0];
					A1RepId = P00CL11_A1RepId[0];
					AV49GXLvl322 = 1;
					/* Exit For each command. Update data (if necessary), close cursors & exit. */
					if (true) break;
					/* No code required for Cursor P00CL11. */
				}
				pr_default.close(9);
				if ( AV49GXLvl322 == 0 )
				{
					AV14Error = new SdtErrorSDT(context) ;
					AV14Error.gxTpr_Code = 22;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 0);
					// Resetting here means the caller receives an empty repository rather than a
					// partly filled one.
					AV12CacheRepository = new SdtCacheRepository(context) ;
					returnInSub = true;
					if (true) return;
				}
			}
			else
			{
				// The blank-GUID case reports the same error code and reset as the not-found case,
				// without querying the database.
				AV14Error = new SdtErrorSDT(context) ;
				AV14Error.gxTpr_Code = 22;
				AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
				AV12CacheRepository = new SdtCacheRepository(context) ;
				returnInSub = true;
				if (true) return;
			}
		}

		/// <summary>
		/// Appends one CacheConnectionSrv per connection row of the repository, copying its columns
		/// as read.
		/// </summary>
		protected void S131( )
		{
			/* 'LOADCONNECTIONS' Routine */
			/* Using cursor P00CL12 */
			pr_default.execute(10, new Object[] {AV12CacheRepository.gxTpr_Id});
			while ( (pr_default.getStatus(10) != 101) )
			{
				A1RepId = P00CL12_A1RepId[0];
				A261RepConName = P00CL12_A261RepConName[0];
				A307RepConUser = P00CL12_A307RepConUser[0];
				A264RepConKey = P00CL12_A264RepConKey[0];
				A290RepConPwd = P00CL12_A290RepConPwd[0];
				A776RepConLng = P00CL12_A776RepConLng[0];
				A295RepConSrvSpecify = P00CL12_A295RepConSrvSpecify[0];
				A306RepConChaExpire = P00CL12_A306RepConChaExpire[0];
				A278RepConChaDate = P00CL12_A278RepConChaDate[0];
				n278RepConChaDate = P00CL12_n278RepConChaDate[0];
				A305RepConChaSrv = P00CL12_A305RepConChaSrv[0];
				n305RepConChaSrv = P00CL12_n305RepConChaSrv[0];
				A265RepConCha = P00CL12_A265RepConCha[0];
				n265RepConCha = P00CL12_n265RepConCha[0];
				AV35ConnectionSrv = new SdtCacheConnectionSrv(context) ;
				AV35ConnectionSrv.gxTpr_Name = A261RepConName;
				AV35ConnectionSrv.gxTpr_Username = A307RepConUser;
				// The stored password is decrypted with the repository key derived in
				// executePrivate, re-encrypted with the connection's own key, and then trimmed.
				// The snapshot therefore holds the password under the key that is also copied into
				// Key on the next line.
				AV35ConnectionSrv.gxTpr_Userpassword = StringUtil.Trim( Crypto.Encrypt64( Crypto.Decrypt64( A290RepConPwd, AV12CacheRepository.gxTpr_Key), A264RepConKey));
				AV35ConnectionSrv.gxTpr_Key = A264RepConKey;
				AV35ConnectionSrv.gxTpr_Language = A776RepConLng;
				AV35ConnectionSrv.gxTpr_Specifyserver = A295RepConSrvSpecify;
				AV35ConnectionSrv.gxTpr_Expire = A306RepConChaExpire;
				AV35ConnectionSrv.gxTpr_Date = A278RepConChaDate;
				AV35ConnectionSrv.gxTpr_Server = A305RepConChaSrv;
				AV35ConnectionSrv.gxTpr_Challenge = A265RepConCha;
				// Rows are appended in cursor order, and there is no duplicate check on connection
				// name.
				AV12CacheRepository.gxTpr_Connections.Add(AV35ConnectionSrv, 0);
				pr_default.readNext(10);
			}
			pr_default.close(10);
		}

		/// <summary>
		/// Called on every executePrivate path. It closes the context's connections only for a
		/// standalone instance (IsMain), then calls exitApplication.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Allocates the one-element arrays that each cursor writes its current row into, resets
		/// the working variables and builds pr_default over those arrays. executePrivate depends on
		/// these exact arrays, so initialize must run before it.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P00CL2_A285RepGUID = new string[] {""} ;
			P00CL2_A200RepVer = new string[] {""} ;
			P00CL2_A201RepUpg = new string[] {""} ;
			P00CL2_A1RepId = new int[1] ;
			P00CL2_A438RepNameSpace = new string[] {""} ;
			P00CL2_A202RepDefAutTypeName = new string[] {""} ;
			P00CL2_n202RepDefAutTypeName = new bool[] {false} ;
			P00CL2_A993RepUserIdentification = new string[] {""} ;
			P00CL2_A723RepUserTimeToUnblock = new short[1] ;
			P00CL2_A738RepUserEmailUnique = new bool[] {false} ;
			P00CL2_A908RepAllowOauthAccess = new bool[] {false} ;
			P00CL2_A206RepGenAud = new string[] {""} ;
			P00CL2_A282RepGenSesSta = new string[] {""} ;
			P00CL2_A204RepUserActType = new string[] {""} ;
			P00CL2_A205RepUserActTimeOut = new short[1] ;
			P00CL2_A308RepUserRemMeType = new string[] {""} ;
			P00CL2_A280RepUserRemMeTimeOut = new short[1] ;
			P00CL2_A501RepUserRecPwdKeyTimeOut = new short[1] ;
			P00CL2_A284RepUserChrMinLog = new short[1] ;
			P00CL2_A547RepUserAttLogLockUser = new short[1] ;
			P00CL2_A548RepUserAttLogLockSession = new short[1] ;
			P00CL2_A1038RepUserSessionCacheTimeout = new short[1] ;
			P00CL2_A288RepCanRegUser = new bool[] {false} ;
			P00CL2_A309RepGiveAnoSes = new bool[] {false} ;
			P00CL2_A994RepKeepSesOnlyOriIP = new bool[] {false} ;
			P00CL2_A366RepAnoUserGUID = new string[] {""} ;
			P00CL2_n366RepAnoUserGUID = new bool[] {false} ;
			P00CL2_A367RepDefRoleId = new long[1] ;
			P00CL2_n367RepDefRoleId = new bool[] {false} ;
			P00CL2_A208RepDefSecPolId = new int[1] ;
			P00CL2_n208RepDefSecPolId = new bool[] {false} ;
			P00CL2_A519RepUserReqPwd = new bool[] {false} ;
			P00CL2_A520RepUserReqEmail = new bool[] {false} ;
			P00CL2_A521RepUserReqFirstName = new bool[] {false} ;
			P00CL2_A522RepUserReqLastName = new bool[] {false} ;
			P00CL2_A523RepUserReqBir = new bool[] {false} ;
			P00CL2_A524RepUserReqGen = new bool[] {false} ;
			P00CL2_A525RepUserReqPhone = new bool[] {false} ;
			P00CL2_A526RepUserReqAddress = new bool[] {false} ;
			P00CL2_A527RepUserReqCity = new bool[] {false} ;
			P00CL2_A528RepUserReqState = new bool[] {false} ;
			P00CL2_A529RepUserReqCountry = new bool[] {false} ;
			P00CL2_A530RepUserReqPostCode = new bool[] {false} ;
			P00CL2_A531RepUserReqLng = new bool[] {false} ;
			P00CL2_A532RepUserReqTimeZone = new bool[] {false} ;
			P00CL2_A533RepUserReqPhoto = new bool[] {false} ;
			A285RepGUID = "";
			A200RepVer = "";
			A201RepUpg = "";
			A438RepNameSpace = "";
			A202RepDefAutTypeName = "";
			A993RepUserIdentification = "";
			A206RepGenAud = "";
			A282RepGenSesSta = "";
			A204RepUserActType = "";
			A308RepUserRemMeType = "";
			A366RepAnoUserGUID = "";
			AV28Repkey = "";
			AV14Error = new SdtErrorSDT(context);
			P00CL3_A1RepId = new int[1] ;
			P00CL3_A700RepPropToken = new string[] {""} ;
			P00CL3_A226RepPropId = new string[] {""} ;
			P00CL3_A227RepPropVal = new string[] {""} ;
			P00CL3_n227RepPropVal = new bool[] {false} ;
			A700RepPropToken = "";
			A226RepPropId = "";
			A227RepPropVal = "";
			AV34Property = new SdtPropertySDT(context);
			AV20Now = (DateTime)(DateTime.MinValue);
			P00CL4_A1RepId = new int[1] ;
			P00CL4_A357AutTypeIsEna = new bool[] {false} ;
			P00CL4_A340AutTypeType = new string[] {""} ;
			P00CL4_A272AutTypeFunc = new string[] {""} ;
			P00CL4_A344AutTypeName = new string[] {""} ;
			A340AutTypeType = "";
			A272AutTypeFunc = "";
			A344AutTypeName = "";
			AV24RepAutTypeId = "";
			AV37AutTypeFunc = "";
			AV29RepositoryAuth = new SdtCacheRepository_Authentication(context);
			AV25RepAutTypePropToken = "";
			P00CL5_A1RepId = new int[1] ;
			P00CL5_A752AutTypePropToken = new string[] {""} ;
			P00CL5_A344AutTypeName = new string[] {""} ;
			P00CL5_A341AutTypePropId = new string[] {""} ;
			P00CL5_A343AutTypePropValue = new string[] {""} ;
			P00CL5_n343AutTypePropValue = new bool[] {false} ;
			A752AutTypePropToken = "";
			A341AutTypePropId = "";
			A343AutTypePropValue = "";
			P00CL6_A1RepId = new int[1] ;
			P00CL6_A752AutTypePropToken = new string[] {""} ;
			P00CL6_A344AutTypeName = new string[] {""} ;
			P00CL6_A341AutTypePropId = new string[] {""} ;
			P00CL6_A343AutTypePropValue = new string[] {""} ;
			P00CL6_n343AutTypePropValue = new bool[] {false} ;
			P00CL7_A1RepId = new int[1] ;
			P00CL7_A752AutTypePropToken = new string[] {""} ;
			P00CL7_A344AutTypeName = new string[] {""} ;
			P00CL7_A341AutTypePropId = new string[] {""} ;
			P00CL7_A343AutTypePropValue = new string[] {""} ;
			P00CL7_n343AutTypePropValue = new bool[] {false} ;
			P00CL8_A1RepId = new int[1] ;
			P00CL8_A752AutTypePropToken = new string[] {""} ;
			P00CL8_A344AutTypeName = new string[] {""} ;
			P00CL8_A341AutTypePropId = new string[] {""} ;
			P00CL8_A343AutTypePropValue = new string[] {""} ;
			P00CL8_n343AutTypePropValue = new bool[] {false} ;
			P00CL9_A1RepId = new int[1] ;
			P00CL9_A752AutTypePropToken = new string[] {""} ;
			P00CL9_A344AutTypeName = new string[] {""} ;
			P00CL9_A341AutTypePropId = new string[] {""} ;
			P00CL9_A343AutTypePropValue = new string[] {""} ;
			P00CL9_n343AutTypePropValue = new bool[] {false} ;
			P00CL10_A1RepId = new int[1] ;
			P00CL10_A752AutTypePropToken = new string[] {""} ;
			P00CL10_A344AutTypeName = new string[] {""} ;
			P00CL10_A341AutTypePropId = new string[] {""} ;
			P00CL10_A343AutTypePropValue = new string[] {""} ;
			P00CL10_n343AutTypePropValue = new bool[] {false} ;
			// Placeholder collection; S111 replaces this reference with the repository's own
			// Authentications collection.
			AV9Auths = new GxObjectCollection(context, "CacheRepository.Authentication", "jalnora.security", "SdtCacheRepository_Authentication", "Jalnora.Security.API.Db2ISeries");
			P00CL11_A286UserGUID = new string[] {""} ;
			P00CL11_A1RepId = new int[1] ;
			A286UserGUID = "";
			P00CL12_A1RepId = new int[1] ;
			P00CL12_A261RepConName = new string[] {""} ;
			P00CL12_A307RepConUser = new string[] {""} ;
			P00CL12_A264RepConKey = new string[] {""} ;
			P00CL12_A290RepConPwd = new string[] {""} ;
			P00CL12_A776RepConLng = new string[] {""} ;
			P00CL12_A295RepConSrvSpecify = new bool[] {false} ;
			P00CL12_A306RepConChaExpire = new int[1] ;
			P00CL12_A278RepConChaDate = new DateTime[] {DateTime.MinValue} ;
			P00CL12_n278RepConChaDate = new bool[] {false} ;
			P00CL12_A305RepConChaSrv = new string[] {""} ;
			P00CL12_n305RepConChaSrv = new bool[] {false} ;
			P00CL12_A265RepConCha = new string[] {""} ;
			P00CL12_n265RepConCha = new bool[] {false} ;
			A261RepConName = "";
			A307RepConUser = "";
			A264RepConKey = "";
			A290RepConPwd = "";
			A776RepConLng = "";
			A278RepConChaDate = (DateTime)(DateTime.MinValue);
			A305RepConChaSrv = "";
			A265RepConCha = "";
			AV35ConnectionSrv = new SdtCacheConnectionSrv(context);
			// Each inner array belongs to the cursor with the same index: 0 repository row, 1
			// repository properties, 2 authentication types, 3 to 8 property lookups for
			// GAMRemote, ExternalWebService, Custom, Facebook, Twitter and Google, 9 anonymous
			// user lookup, 10 connections. The code reads element [0] of these arrays after each
			// execute or readNext.
			pr_default = new DataStoreProvider(context, new gamloadrepositorycache__default(),
				new Object[][] {
					new Object[] {
					P00CL2_A285RepGUID, P00CL2_A200RepVer, P00CL2_A201RepUpg, P00CL2_A1RepId, P00CL2_A438RepNameSpace, P00CL2_A202RepDefAutTypeName, P00CL2_n202RepDefAutTypeName, P00CL2_A993RepUserIdentification, P00CL2_A723RepUserTimeToUnblock, P00CL2_A738RepUserEmailUnique,
					P00CL2_A908RepAllowOauthAccess, P00CL2_A206RepGenAud, P00CL2_A282RepGenSesSta, P00CL2_A204RepUserActType, P00CL2_A205RepUserActTimeOut, P00CL2_A308RepUserRemMeType, P00CL2_A280RepUserRemMeTimeOut, P00CL2_A501RepUserRecPwdKeyTimeOut, P00CL2_A284RepUserChrMinLog, P00CL2_A547RepUserAttLogLockUser,
					P00CL2_A548RepUserAttLogLockSession, P00CL2_A1038RepUserSessionCacheTimeout, P00CL2_A288RepCanRegUser, P00CL2_A309RepGiveAnoSes, P00CL2_A994RepKeepSesOnlyOriIP, P00CL2_A366RepAnoUserGUID, P00CL2_n366RepAnoUserGUID, P00CL2_A367RepDefRoleId, P00CL2_n367RepDefRoleId, P00CL2_A208RepDefSecPolId,
					P00CL2_n208RepDefSecPolId, P00CL2_A519RepUserReqPwd, P00CL2_A520RepUserReqEmail, P00CL2_A521RepUserReqFirstName, P00CL2_A522RepUserReqLastName, P00CL2_A523RepUserReqBir, P00CL2_A524RepUserReqGen, P00CL2_A525RepUserReqPhone, P00CL2_A526RepUserReqAddress, P00CL2_A527RepUserReqCity,
					P00CL2_A528RepUserReqState, P00CL2_A529RepUserReqCountry, P00CL2_A530RepUserReqPostCode, P00CL2_A531RepUserReqLng, P00CL2_A532RepUserReqTimeZone, P00CL2_A533RepUserReqPhoto
					}
					, new Object[] {
					P00CL3_A1RepId, P00CL3_A700RepPropToken, P00CL3_A226RepPropId, P00CL3_A227RepPropVal, P00CL3_n227RepPropVal
					}
					, new Object[] {
					P00CL4_A1RepId, P00CL4_A357AutTypeIsEna, P00CL4_A340AutTypeType, P00CL4_A272AutTypeFunc, P00CL4_A344AutTypeName
					}
					, new Object[] {
					P00CL5_A1RepId, P00CL5_A752AutTypePropToken, P00CL5_A344AutTypeName, P00CL5_A341AutTypePropId, P00CL5_A343AutTypePropValue, P00CL5_n343AutTypePropValue
					}
					, new Object[] {
					P00CL6_A1RepId, P00CL6_A752AutTypePropToken, P00CL6_A344AutTypeName, P00CL6_A341AutTypePropId, P00CL6_A343AutTypePropValue, P00CL6_n343AutTypePropValue
					}
					, new Object[] {
					P00CL7_A1RepId, P00CL7_A752AutTypePropToken, P00CL7_A344AutTypeName, P00CL7_A341AutTypePropId, P00CL7_A343AutTypePropValue, P00CL7_n343AutTypePropValue
					}
					, new Object[] {
					P00CL8_A1RepId, P00CL8_A752AutTypePropToken, P00CL8_A344AutTypeName, P00CL8_A341AutTypePropId, P00CL8_A343AutTypePropValue, P00CL8_n343AutTypePropValue
					}
					, new Object[] {
					P00CL9_A1RepId, P00CL9_A752AutTypePropToken, P00CL9_A344AutTypeName, P00CL9_A341AutTypePropId, P00CL9_A343AutTypePropValue, P00CL9_n343AutTypePropValue
					}
					, new Object[] {
					P00CL10_A1RepId, P00CL10_A752AutTypePropToken, P00CL10_A344AutTypeName, P00CL10_A341AutTypePropId, P00CL10_A343AutTypePropValue, P00CL10_n343AutTypePropValue
					}
					, new Object[] {
					P00CL11_A286UserGUID, P00CL11_A1RepId
					}
					, new Object[] {
					P00CL12_A1RepId, P00CL12_A261RepConName, P00CL12_A307RepConUser, P00CL12_A264RepConKey, P00CL12_A290RepConPwd, P00CL12_A776RepConLng, P00CL12_A295RepConSrvSpecify, P00CL12_A306RepConChaExpire, P00CL12_A278RepConChaDate, P00CL12_n278RepConChaDate,
					P00CL12_A305RepConChaSrv, P00CL12_n305RepConChaSrv, P00CL12_A265RepConCha, P00CL12_n265RepConCha
					}
				}
			);
			// Clears the context's error code before a run starts.
			context.Gx_err = 0;
		}

		private short A723RepUserTimeToUnblock ;
		private short A205RepUserActTimeOut ;
		private short A280RepUserRemMeTimeOut ;
		private short A501RepUserRecPwdKeyTimeOut ;
		private short A284RepUserChrMinLog ;
		private short A547RepUserAttLogLockUser ;
		private short A548RepUserAttLogLockSession ;
		private short A1038RepUserSessionCacheTimeout ;
		/// <summary>
		/// Row-found flag for cursor 0: 0 until a repository row is read, then 1.
		/// </summary>
		private short AV40GXLvl1 ;
		/// <summary>
		/// Match flag for the anonymous user lookup in S121.
		/// </summary>
		private short AV49GXLvl322 ;
		private int A1RepId ;
		private int A208RepDefSecPolId ;
		private int A306RepConChaExpire ;
		private long A367RepDefRoleId ;
		/// <summary>
		/// Input GUID that is the only parameter of cursor 0.
		/// </summary>
		private string AV30RepositoryGUID ;
		private string scmdbuf ;
		private string A285RepGUID ;
		private string A200RepVer ;
		private string A201RepUpg ;
		private string A438RepNameSpace ;
		private string A202RepDefAutTypeName ;
		private string A993RepUserIdentification ;
		private string A206RepGenAud ;
		private string A282RepGenSesSta ;
		private string A204RepUserActType ;
		private string A308RepUserRemMeType ;
		private string A366RepAnoUserGUID ;
		/// <summary>
		/// Repository key from gamreturnrepositorykey. S131 uses it to decrypt connection
		/// passwords.
		/// </summary>
		private string AV28Repkey ;
		private string A700RepPropToken ;
		private string A226RepPropId ;
		private string A340AutTypeType ;
		private string A272AutTypeFunc ;
		private string A344AutTypeName ;
		private string AV24RepAutTypeId ;
		private string AV37AutTypeFunc ;
		private string AV25RepAutTypePropToken ;
		private string A752AutTypePropToken ;
		private string A341AutTypePropId ;
		private string A286UserGUID ;
		private string A261RepConName ;
		private string A307RepConUser ;
		private string A264RepConKey ;
		private string A290RepConPwd ;
		private string A776RepConLng ;
		private string A305RepConChaSrv ;
		private string A265RepConCha ;
		private DateTime AV20Now ;
		private DateTime A278RepConChaDate ;
		private bool n202RepDefAutTypeName ;
		private bool A738RepUserEmailUnique ;
		private bool A908RepAllowOauthAccess ;
		private bool A288RepCanRegUser ;
		private bool A309RepGiveAnoSes ;
		private bool A994RepKeepSesOnlyOriIP ;
		private bool n366RepAnoUserGUID ;
		private bool n367RepDefRoleId ;
		private bool n208RepDefSecPolId ;
		private bool A519RepUserReqPwd ;
		private bool A520RepUserReqEmail ;
		private bool A521RepUserReqFirstName ;
		private bool A522RepUserReqLastName ;
		private bool A523RepUserReqBir ;
		private bool A524RepUserReqGen ;
		private bool A525RepUserReqPhone ;
		private bool A526RepUserReqAddress ;
		private bool A527RepUserReqCity ;
		private bool A528RepUserReqState ;
		private bool A529RepUserReqCountry ;
		private bool A530RepUserReqPostCode ;
		private bool A531RepUserReqLng ;
		private bool A532RepUserReqTimeZone ;
		private bool A533RepUserReqPhoto ;
		/// <summary>
		/// Set by S121 on failure. executePrivate tests it after each subroutine to close cursor 0
		/// and stop.
		/// </summary>
		private bool returnInSub ;
		private bool n227RepPropVal ;
		/// <summary>
		/// True until the first recognized authentication type is seen; it controls which type may
		/// fill a blank default name.
		/// </summary>
		private bool AV17FirstAuthType ;
		private bool A357AutTypeIsEna ;
		private bool n343AutTypePropValue ;
		private bool A295RepConSrvSpecify ;
		private bool n278RepConChaDate ;
		private bool n305RepConChaSrv ;
		private bool n265RepConCha ;
		private string A227RepPropVal ;
		private string A343AutTypePropValue ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Provider for all eleven cursors, addressed by index in execute, getStatus, readNext and
		/// close.
		/// </summary>
		private IDataStoreProvider pr_default ;
		private string[] P00CL2_A285RepGUID ;
		private string[] P00CL2_A200RepVer ;
		private string[] P00CL2_A201RepUpg ;
		private int[] P00CL2_A1RepId ;
		private string[] P00CL2_A438RepNameSpace ;
		private string[] P00CL2_A202RepDefAutTypeName ;
		private bool[] P00CL2_n202RepDefAutTypeName ;
		private string[] P00CL2_A993RepUserIdentification ;
		private short[] P00CL2_A723RepUserTimeToUnblock ;
		private bool[] P00CL2_A738RepUserEmailUnique ;
		private bool[] P00CL2_A908RepAllowOauthAccess ;
		private string[] P00CL2_A206RepGenAud ;
		private string[] P00CL2_A282RepGenSesSta ;
		private string[] P00CL2_A204RepUserActType ;
		private short[] P00CL2_A205RepUserActTimeOut ;
		private string[] P00CL2_A308RepUserRemMeType ;
		private short[] P00CL2_A280RepUserRemMeTimeOut ;
		private short[] P00CL2_A501RepUserRecPwdKeyTimeOut ;
		private short[] P00CL2_A284RepUserChrMinLog ;
		private short[] P00CL2_A547RepUserAttLogLockUser ;
		private short[] P00CL2_A548RepUserAttLogLockSession ;
		private short[] P00CL2_A1038RepUserSessionCacheTimeout ;
		private bool[] P00CL2_A288RepCanRegUser ;
		private bool[] P00CL2_A309RepGiveAnoSes ;
		private bool[] P00CL2_A994RepKeepSesOnlyOriIP ;
		private string[] P00CL2_A366RepAnoUserGUID ;
		private bool[] P00CL2_n366RepAnoUserGUID ;
		private long[] P00CL2_A367RepDefRoleId ;
		private bool[] P00CL2_n367RepDefRoleId ;
		private int[] P00CL2_A208RepDefSecPolId ;
		private bool[] P00CL2_n208RepDefSecPolId ;
		private bool[] P00CL2_A519RepUserReqPwd ;
		private bool[] P00CL2_A520RepUserReqEmail ;
		private bool[] P00CL2_A521RepUserReqFirstName ;
		private bool[] P00CL2_A522RepUserReqLastName ;
		private bool[] P00CL2_A523RepUserReqBir ;
		private bool[] P00CL2_A524RepUserReqGen ;
		private bool[] P00CL2_A525RepUserReqPhone ;
		private bool[] P00CL2_A526RepUserReqAddress ;
		private bool[] P00CL2_A527RepUserReqCity ;
		private bool[] P00CL2_A528RepUserReqState ;
		private bool[] P00CL2_A529RepUserReqCountry ;
		private bool[] P00CL2_A530RepUserReqPostCode ;
		private bool[] P00CL2_A531RepUserReqLng ;
		private bool[] P00CL2_A532RepUserReqTimeZone ;
		private bool[] P00CL2_A533RepUserReqPhoto ;
		private int[] P00CL3_A1RepId ;
		private string[] P00CL3_A700RepPropToken ;
		private string[] P00CL3_A226RepPropId ;
		private string[] P00CL3_A227RepPropVal ;
		private bool[] P00CL3_n227RepPropVal ;
		private int[] P00CL4_A1RepId ;
		private bool[] P00CL4_A357AutTypeIsEna ;
		private string[] P00CL4_A340AutTypeType ;
		private string[] P00CL4_A272AutTypeFunc ;
		private string[] P00CL4_A344AutTypeName ;
		private int[] P00CL5_A1RepId ;
		private string[] P00CL5_A752AutTypePropToken ;
		private string[] P00CL5_A344AutTypeName ;
		private string[] P00CL5_A341AutTypePropId ;
		private string[] P00CL5_A343AutTypePropValue ;
		private bool[] P00CL5_n343AutTypePropValue ;
		private int[] P00CL6_A1RepId ;
		private string[] P00CL6_A752AutTypePropToken ;
		private string[] P00CL6_A344AutTypeName ;
		private string[] P00CL6_A341AutTypePropId ;
		private string[] P00CL6_A343AutTypePropValue ;
		private bool[] P00CL6_n343AutTypePropValue ;
		private int[] P00CL7_A1RepId ;
		private string[] P00CL7_A752AutTypePropToken ;
		private string[] P00CL7_A344AutTypeName ;
		private string[] P00CL7_A341AutTypePropId ;
		private string[] P00CL7_A343AutTypePropValue ;
		private bool[] P00CL7_n343AutTypePropValue ;
		private int[] P00CL8_A1RepId ;
		private string[] P00CL8_A752AutTypePropToken ;
		private string[] P00CL8_A344AutTypeName ;
		private string[] P00CL8_A341AutTypePropId ;
		private string[] P00CL8_A343AutTypePropValue ;
		private bool[] P00CL8_n343AutTypePropValue ;
		private int[] P00CL9_A1RepId ;
		private string[] P00CL9_A752AutTypePropToken ;
		private string[] P00CL9_A344AutTypeName ;
		private string[] P00CL9_A341AutTypePropId ;
		private string[] P00CL9_A343AutTypePropValue ;
		private bool[] P00CL9_n343AutTypePropValue ;
		private int[] P00CL10_A1RepId ;
		private string[] P00CL10_A752AutTypePropToken ;
		private string[] P00CL10_A344AutTypeName ;
		private string[] P00CL10_A341AutTypePropId ;
		private string[] P00CL10_A343AutTypePropValue ;
		private bool[] P00CL10_n343AutTypePropValue ;
		private string[] P00CL11_A286UserGUID ;
		private int[] P00CL11_A1RepId ;
		private int[] P00CL12_A1RepId ;
		private string[] P00CL12_A261RepConName ;
		private string[] P00CL12_A307RepConUser ;
		private string[] P00CL12_A264RepConKey ;
		private string[] P00CL12_A290RepConPwd ;
		private string[] P00CL12_A776RepConLng ;
		private bool[] P00CL12_A295RepConSrvSpecify ;
		private int[] P00CL12_A306RepConChaExpire ;
		private DateTime[] P00CL12_A278RepConChaDate ;
		private bool[] P00CL12_n278RepConChaDate ;
		private string[] P00CL12_A305RepConChaSrv ;
		private bool[] P00CL12_n305RepConChaSrv ;
		private string[] P00CL12_A265RepConCha ;
		private bool[] P00CL12_n265RepConCha ;
		private SdtCacheRepository aP1_CacheRepository ;
		private IGxCollection aP2_Errors ;
		/// <summary>
		/// Alias of the repository's Authentications collection once S111 has run.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtCacheRepository_Authentication ))]
		private IGxCollection AV9Auths ;
		/// <summary>
		/// Errors returned to the caller. Filled by S121 or the not-found branch, then replaced by
		/// the collection from the SET call.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV15Errors ;
		/// <summary>
		/// The snapshot being built. It is replaced by an empty object whenever the run fails.
		/// </summary>
		private SdtCacheRepository AV12CacheRepository ;
		/// <summary>
		/// A new authentication object is created for each recognized type, so entries in the
		/// collection are not shared.
		/// </summary>
		private SdtCacheRepository_Authentication AV29RepositoryAuth ;
		private SdtCacheConnectionSrv AV35ConnectionSrv ;
		private SdtPropertySDT AV34Property ;
		/// <summary>
		/// Error object recreated before each use, so every added error is a separate instance.
		/// </summary>
		private SdtErrorSDT AV14Error ;
	}

}
