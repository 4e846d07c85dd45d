/*
 * Loads one repository's configuration from the database into an SdtCacheRepository object and
 * hands it to gamapirepositorycache with the action "SET". A caller uses execute, executeUdp or
 * executeSubmit (which runs on a thread-pool worker); each sets the GUID and fresh output objects,
 * calls initialize to bind cursor buffers, then runs executePrivate. executePrivate reads the
 * repository row and normalizes a few settings, then runs the anonymous-user check (S121), the
 * repository properties, the authentication types (S111) and the connections (S131), in that
 * order. The routines share state only through instance fields: each cursor fills one-element
 * arrays that are copied into A-prefixed fields, the result grows in AV12CacheRepository, and
 * errors gather in AV15Errors. gamloadrepositorycache__default supplies the SQL for the thirteen
 * cursors and maps each result column into those arrays.
 */
using System;
using System.Data.Common;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>
	/// Fields carry all state between executePrivate and its S1xx routines. initialize must run
	/// before executePrivate because it creates the cursor buffers and the pr_default provider that
	/// every routine reads through.
	/// </summary>
	public class gamloadrepositorycache : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: creates its own context and loads the data stores into it, and
		/// sets IsMain so that cleanup closes the connections this context opened.
		/// </summary>
		public gamloadrepositorycache( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			// IsMain is the only thing cleanup checks to decide whether to close connections, so
			// it must be true only when the context belongs to this instance.
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Constructor for calls from other procedures: shares the caller's context, so IsMain is
		/// false and cleanup leaves the caller's connections open.
		/// </summary>
		public gamloadrepositorycache( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Empty; all closing is done by cleanup at the end of executePrivate.
		/// </summary>
		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry point. The output objects are created before initialize and
		/// executePrivate so the routines always have a collection to add errors to. After the run
		/// the out parameters receive whatever AV12CacheRepository and AV15Errors hold at that
		/// point, which may be objects assigned during the run, such as the empty repository left
		/// after a failure or the error collection returned by gamapirepositorycache.
		/// </summary>
		public void execute( string aP0_RepositoryGUID ,
							 out SdtCacheRepository aP1_CacheRepository ,
							 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV30RepositoryGUID = aP0_RepositoryGUID;
			this.AV12CacheRepository = new SdtCacheRepository(context) ;
			this.AV15Errors = new GXBaseCollection<SdtErrorSDT>(context, "ErrorSDT", "jalnora.security") ;
			// initialize must come before executePrivate: it allocates the cursor buffers and
			// builds pr_default, which executePrivate uses on its first statement.
			initialize();
			executePrivate();
			aP1_CacheRepository=this.AV12CacheRepository;
			aP2_Errors=this.AV15Errors;
		}

		/// <summary>
		/// Variant that returns the error collection instead of taking it as an out parameter.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_RepositoryGUID ,
														 out SdtCacheRepository aP1_CacheRepository )
		{
			// The errors out argument is written to the aP2_Errors field; the value returned is
			// AV15Errors as execute left it.
			execute(aP0_RepositoryGUID, out aP1_CacheRepository, out aP2_Errors);
			return AV15Errors ;
		}

		/// <summary>
		/// Asynchronous variant: prepares a second instance with its own context, copies this
		/// context's submit configuration into it, initializes it, and queues its executePrivate on
		/// the thread pool. The method returns without waiting for that work item; the out values
		/// are read from this instance's AV12CacheRepository and AV15Errors fields, not from the
		/// queued instance.
		/// </summary>
		public void executeSubmit( string aP0_RepositoryGUID ,
									out SdtCacheRepository aP1_CacheRepository ,
									out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			gamloadrepositorycache objgamloadrepositorycache;
			objgamloadrepositorycache = new gamloadrepositorycache();
			objgamloadrepositorycache.AV30RepositoryGUID = aP0_RepositoryGUID;
			objgamloadrepositorycache.AV12CacheRepository = new SdtCacheRepository(context) ;
			objgamloadrepositorycache.AV15Errors = new GXBaseCollection<SdtErrorSDT>(context, "ErrorSDT", "jalnora.security") ;
			objgamloadrepositorycache.context.SetSubmitInitialConfig(context);
			objgamloadrepositorycache.initialize();
			// The callback is wrapped by PropagateCulture; the prepared instance is passed as the
			// state object that executePrivateCatch casts back before running it.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamloadrepositorycache);
			aP1_CacheRepository=this.AV12CacheRepository;
			aP2_Errors=this.AV15Errors;
		}

		/// <summary>
		/// Thread-pool body used by executeSubmit: runs executePrivate on the instance passed as
		/// state, writes any exception to the event log through GXUtil.SaveToEventLog, and rethrows
		/// it on the worker thread.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamloadrepositorycache)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw ;
			}
		}

		/// <summary>
		/// Main flow. Reads the repository by GUID, copies its columns into AV12CacheRepository,
		/// and only when no error has been recorded goes on with defaults, the anonymous-user
		/// check, properties, authentication types and connections before storing the result with
		/// gamapirepositorycache. A routine that sets returnInSub makes this method call cleanup
		/// and return at once, which skips the later steps, the store and the END trace.
		/// </summary>
		void executePrivate( )
		{
			// Found flag: stays 0 unless the cursor yields a row, and a 0 after the loop selects
			// the not-found error branch.
			AV46GXLvl1 = 0;
			/* Using cursor P00CL2 */
			pr_default.execute(0, new Object[] {AV30RepositoryGUID});
			// Loops while the cursor status is not 101; together with the break at the end, at
			// most the first matching row is used.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Each P00CL2_ array has one element that getResults case 0 overwrites for the
				// current row; copying into the A-fields keeps the values after the cursor closes.
				A285RepGUID = P00CL2_A285RepGUID[0] ;
				A200RepVer = P00CL2_A200RepVer[0] ;
				A201RepUpg = P00CL2_A201RepUpg[0] ;
				A1RepId = P00CL2_A1RepId[0] ;
				A438RepNameSpace = P00CL2_A438RepNameSpace[0] ;
				A202RepDefAutTypeName = P00CL2_A202RepDefAutTypeName[0] ;
				// The n-prefixed flags hold the wasNull result of the column read just before
				// them; this method copies them but makes no decision on them.
				n202RepDefAutTypeName = P00CL2_n202RepDefAutTypeName[0] ;
				A993RepUserIdentification = P00CL2_A993RepUserIdentification[0] ;
				A723RepUserTimeToUnblock = P00CL2_A723RepUserTimeToUnblock[0] ;
				A738RepUserEmailUnique = P00CL2_A738RepUserEmailUnique[0] ;
				A908RepAllowOauthAccess = P00CL2_A908RepAllowOauthAccess[0] ;
				A206RepGenAud = P00CL2_A206RepGenAud[0] ;
				A282RepGenSesSta = P00CL2_A282RepGenSesSta[0] ;
				A204RepUserActType = P00CL2_A204RepUserActType[0] ;
				A205RepUserActTimeOut = P00CL2_A205RepUserActTimeOut[0] ;
				A308RepUserRemMeType = P00CL2_A308RepUserRemMeType[0] ;
				A280RepUserRemMeTimeOut = P00CL2_A280RepUserRemMeTimeOut[0] ;
				A501RepUserRecPwdKeyTimeOut = P00CL2_A501RepUserRecPwdKeyTimeOut[0] ;
				A284RepUserChrMinLog = P00CL2_A284RepUserChrMinLog[0] ;
				A547RepUserAttLogLockUser = P00CL2_A547RepUserAttLogLockUser[0] ;
				A548RepUserAttLogLockSession = P00CL2_A548RepUserAttLogLockSession[0] ;
				A1038RepUserSessionCacheTimeout = P00CL2_A1038RepUserSessionCacheTimeout[0] ;
				A288RepCanRegUser = P00CL2_A288RepCanRegUser[0] ;
				A309RepGiveAnoSes = P00CL2_A309RepGiveAnoSes[0] ;
				A994RepKeepSesOnlyOriIP = P00CL2_A994RepKeepSesOnlyOriIP[0] ;
				A366RepAnoUserGUID = P00CL2_A366RepAnoUserGUID[0] ;
				n366RepAnoUserGUID = P00CL2_n366RepAnoUserGUID[0] ;
				A367RepDefRoleId = P00CL2_A367RepDefRoleId[0] ;
				n367RepDefRoleId = P00CL2_n367RepDefRoleId[0] ;
				A208RepDefSecPolId = P00CL2_A208RepDefSecPolId[0] ;
				n208RepDefSecPolId = P00CL2_n208RepDefSecPolId[0] ;
				A519RepUserReqPwd = P00CL2_A519RepUserReqPwd[0] ;
				A520RepUserReqEmail = P00CL2_A520RepUserReqEmail[0] ;
				A521RepUserReqFirstName = P00CL2_A521RepUserReqFirstName[0] ;
				A522RepUserReqLastName = P00CL2_A522RepUserReqLastName[0] ;
				A523RepUserReqBir = P00CL2_A523RepUserReqBir[0] ;
				A524RepUserReqGen = P00CL2_A524RepUserReqGen[0] ;
				A525RepUserReqPhone = P00CL2_A525RepUserReqPhone[0] ;
				A526RepUserReqAddress = P00CL2_A526RepUserReqAddress[0] ;
				A527RepUserReqCity = P00CL2_A527RepUserReqCity[0] ;
				A528RepUserReqState = P00CL2_A528RepUserReqState[0] ;
				A529RepUserReqCountry = P00CL2_A529RepUserReqCountry[0] ;
				A530RepUserReqPostCode = P00CL2_A530RepUserReqPostCode[0] ;
				A531RepUserReqLng = P00CL2_A531RepUserReqLng[0] ;
				A532RepUserReqTimeZone = P00CL2_A532RepUserReqTimeZone[0] ;
				A533RepUserReqPhoto = P00CL2_A533RepUserReqPhoto[0] ;
				AV46GXLvl1 = 1;
				// Derives the repository key from the version and upgrade columns with empty
				// strings for the other two arguments; the trimmed result becomes Key, which S131
				// later needs to decrypt connection passwords.
				new gamreturnrepositorykey(context ).execute(  "",  A200RepVer, "",  A201RepUpg, out  AV28Repkey) ;
				// Id is the numeric key that every later cursor in this run filters on, so it must
				// be set before S121, the property loop, S111 and S131.
				AV12CacheRepository.gxTpr_Id = A1RepId;
				// String columns are trimmed as they are copied; numeric and boolean columns go
				// over unchanged.
				AV12CacheRepository.gxTpr_Guid = StringUtil.Trim( A285RepGUID);
				AV12CacheRepository.gxTpr_Key = StringUtil.Trim( AV28Repkey);
				AV12CacheRepository.gxTpr_Namespace = StringUtil.Trim( A438RepNameSpace);
				AV12CacheRepository.gxTpr_Defaultauthenticationtypename = StringUtil.Trim( A202RepDefAutTypeName);
				// UserIdentification is read as a one-character column and copied without
				// trimming.
				AV12CacheRepository.gxTpr_Useridentification = A993RepUserIdentification;
				AV12CacheRepository.gxTpr_Gamunblockusertimeout = A723RepUserTimeToUnblock;
				AV12CacheRepository.gxTpr_Useremailisunique = A738RepUserEmailUnique;
				AV12CacheRepository.gxTpr_Allowoauthaccess = A908RepAllowOauthAccess;
				AV12CacheRepository.gxTpr_Generateauditory = StringUtil.Trim( A206RepGenAud);
				AV12CacheRepository.gxTpr_Generatesessionstatistics = StringUtil.Trim( A282RepGenSesSta);
				AV12CacheRepository.gxTpr_Useractivationmethod = A204RepUserActType;
				AV12CacheRepository.gxTpr_Userautomaticactivationtimeout = A205RepUserActTimeOut;
				AV12CacheRepository.gxTpr_Userremembermetype = StringUtil.Trim( A308RepUserRemMeType);
				AV12CacheRepository.gxTpr_Userremembermetimeout = A280RepUserRemMeTimeOut;
				AV12CacheRepository.gxTpr_Userrecoverypasswordkeytimeout = A501RepUserRecPwdKeyTimeOut;
				AV12CacheRepository.gxTpr_Minimumamountcharactersinlogin = A284RepUserChrMinLog;
				AV12CacheRepository.gxTpr_Loginattemptstolockuser = A547RepUserAttLogLockUser;
				AV12CacheRepository.gxTpr_Loginattemptstolocksession = A548RepUserAttLogLockSession;
				// The session cache timeout is read as a short and widened to int here, so no
				// value is lost.
				AV12CacheRepository.gxTpr_Usersessioncachetimeout = (int)(A1038RepUserSessionCacheTimeout);
				AV12CacheRepository.gxTpr_Canregisterusers = A288RepCanRegUser;
				AV12CacheRepository.gxTpr_Giveanonymoussession = A309RepGiveAnoSes;
				// Sessionexpiresonipchange takes the RepKeepSesOnlyOriIP column directly, with no
				// inversion.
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
				// Leaves the loop after the first row; close(0) below still releases the cursor.
				break;
			}
			pr_default.close(0);
			// No row matched, either because the GUID is absent or its status is not 1. The
			// repository object is replaced by an empty one and an error with code 2 is added;
			// since Errors is then non-empty, the whole loading block below is skipped.
			if ( AV46GXLvl1 == 0 )
			{
				AV12CacheRepository = new SdtCacheRepository(context);
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 2;
				// The message template comes from the error-message domain for the code, with the
				// requested GUID as the first format argument and the other eight left empty.
				AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code), AV30RepositoryGUID, "", "", "", "", "", "", "", "");
				AV15Errors.Add(AV14Error, 0);
			}
			// Everything inside this block runs only for a found repository with no errors so far.
			if ( AV15Errors.Count == 0 )
			{
				// Normalizes the remember-me type with StringUtil.StrCmp against four literals:
				// None, Auth, Login and Both are kept as they are, and any other value is
				// replaced, e.g. a stored "X" is cached as "None".
				if ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "None") == 0 )
				{
				}
				else if ( ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "Auth") == 0 ) || ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "Login") == 0 ) || ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) )
				{
				}
				else
				{
					AV12CacheRepository.gxTpr_Userremembermetype = "None";
				}
				// A remember-me timeout of zero or less falls back to 365; for example 0 or -5
				// become 365 while 30 stays 30.
				if ( AV12CacheRepository.gxTpr_Userremembermetimeout > 0 )
				{
				}
				else
				{
					AV12CacheRepository.gxTpr_Userremembermetimeout = 365;
				}
				// Same rule for the minimum login length: values of 0 or below become 2, positive
				// values stay.
				if ( AV12CacheRepository.gxTpr_Minimumamountcharactersinlogin > 0 )
				{
				}
				else
				{
					AV12CacheRepository.gxTpr_Minimumamountcharactersinlogin = 2;
				}
				// The anonymous-user check runs before properties and the rest are loaded; on
				// failure it has already reset the repository and added the error, so this method
				// stops here without storing anything.
				S121 ();
				if ( returnInSub )
				{
					cleanup();
					return;
				}
				// These three fields get their defaults before the property loop, so a repository
				// without the matching property rows still ends up with 0, 0 and false.
				AV12CacheRepository.gxTpr_Cachetimeout = 0;
				AV12CacheRepository.gxTpr_Enabletracing = 0;
				AV12CacheRepository.gxTpr_Canbedeletedbyanyuser = false;
				/* Using cursor P00CL3 */
				pr_default.execute(1, new Object[] {AV12CacheRepository.gxTpr_Id});
				while ( (pr_default.getStatus(1) != 101) )
				{
					A1RepId = P00CL3_A1RepId[0] ;
					A700RepPropToken = P00CL3_A700RepPropToken[0] ;
					A226RepPropId = P00CL3_A226RepPropId[0] ;
					A227RepPropVal = P00CL3_A227RepPropVal[0] ;
					n227RepPropVal = P00CL3_n227RepPropVal[0] ;
					// Four property IDs go into dedicated fields, but only when their token is
					// "*"; the same ID with any other token falls through to the generic
					// Properties list. If the same ID and token appear twice, the later row in
					// cursor order overwrites the earlier one.
					if ( ( StringUtil.StrCmp(A226RepPropId, "GAMRemoteLogoutBehavior") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Gamremotelogoutbehavior = StringUtil.Trim( A227RepPropVal);
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "CacheTimeout") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						// The value is parsed with "." as decimal separator and cast to int, so
						// "15.9" becomes 15.
						AV12CacheRepository.gxTpr_Cachetimeout = (int)(NumberUtil.Val( A227RepPropVal, "."));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "EnableTracing") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						// Parsed the same way and narrowed to short; any result above 0 turns
						// tracing on for the rest of this run.
						AV12CacheRepository.gxTpr_Enabletracing = (short)(NumberUtil.Val( A227RepPropVal, "."));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "CanBeDeletedByAnyUser") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						// BooleanUtil.Val turns the stored text into the boolean flag.
						AV12CacheRepository.gxTpr_Canbedeletedbyanyuser = (bool)(BooleanUtil.Val(A227RepPropVal));
					}
					else
					{
						// Every other row becomes a trimmed Id/Token/Value entry in Properties; a
						// new SdtPropertySDT is created per row so entries already added keep
						// their values.
						AV34Property = new SdtPropertySDT(context);
						AV34Property.gxTpr_Id = StringUtil.Trim( A226RepPropId);
						AV34Property.gxTpr_Token = StringUtil.Trim( A700RepPropToken);
						AV34Property.gxTpr_Value = StringUtil.Trim( A227RepPropVal);
						AV12CacheRepository.gxTpr_Properties.Add(AV34Property, 0);
					}
					// Advances to the next property row; the loop ends when the status becomes
					// 101.
					pr_default.readNext(1);
				}
				pr_default.close(1);
				// EnableTracing is known only after the property loop, so the START message is
				// written here rather than at the top of the method.
				if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-==+++GAMLoadRepositoryCache ====== START  ---");
				}
				// An empty or blank remote logout behavior gets the literal default "clionl"; a
				// value read from properties is kept.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12CacheRepository.gxTpr_Gamremotelogoutbehavior)) )
				{
					AV12CacheRepository.gxTpr_Gamremotelogoutbehavior = "clionl";
				}
				// An expiration date is set only for a positive CacheTimeout: the timeout times 60
				// is added to the current time with DateTimeUtil.TAdd, e.g. 30 gives an offset of
				// 1800. With 0 or a negative value the expiration date keeps whatever the
				// SdtCacheRepository object already held.
				if ( AV12CacheRepository.gxTpr_Cachetimeout > 0 )
				{
					AV20Now = DateTimeUtil.Now( context);
					AV12CacheRepository.gxTpr_Cacheexpirationdate = DateTimeUtil.TAdd( AV20Now, 60*(AV12CacheRepository.gxTpr_Cachetimeout));
				}
				// Loads enabled authentication types into Authentications; it may also fill
				// DefaultAuthenticationTypeName when that is still blank.
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					return;
				}
				// Connections load last because S131 decrypts each stored password with the Key
				// set from gamreturnrepositorykey in the first loop.
				S131 ();
				if ( returnInSub )
				{
					cleanup();
					return;
				}
				// Hands the finished object to gamapirepositorycache with action "SET"; the
				// repository goes by ref and the errors are an out argument, so both fields may be
				// replaced by what that procedure returns.
				new gamapirepositorycache(context ).execute(  "SET", ref  AV12CacheRepository, out  AV15Errors) ;
			}
			// Reached on the not-found path as well, where the empty replacement object supplies
			// the EnableTracing value tested here.
			if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
			{
				// Trace output goes through context.StatusMessage: the trimmed GUID, then the
				// error list serialized to JSON, then the END marker.
				context.StatusMessage( "GAMTrace-&CacheRepository:" + StringUtil.Trim( AV12CacheRepository.gxTpr_Guid));
				context.StatusMessage( "GAMTrace-&Errors:" + AV15Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-GAMLoadRepositoryCache ====== END  ---");
			}
			// Final exit of the normal path; the early exits above call cleanup themselves before
			// returning.
			cleanup();
		}

		/// <summary>
		/// Loads the repository's enabled authentication types, ordered by name, into
		/// Authentications. Only eight type names are accepted; any other type is skipped entirely,
		/// is not added and does not count as the first type. Each accepted type gets a new
		/// SdtCacheRepository_Authentication filled with common fields, the two sign-in flags and
		/// type-specific settings read from its property rows.
		/// </summary>
		protected void S111( )
		{
			/* 'LOAD AUTHENTICATIONS' Routine */
			AV17FirstAuthType = true;
			/* Using cursor P00CL4 */
			pr_default.execute(2, new Object[] {AV12CacheRepository.gxTpr_Id});
			// Cursor 2 already filters on AutTypeIsEna = 1, so the enabled flag copied below is
			// not tested again.
			while ( (pr_default.getStatus(2) != 101) )
			{
				A1RepId = P00CL4_A1RepId[0] ;
				A357AutTypeIsEna = P00CL4_A357AutTypeIsEna[0] ;
				A340AutTypeType = P00CL4_A340AutTypeType[0] ;
				A272AutTypeFunc = P00CL4_A272AutTypeFunc[0] ;
				A344AutTypeName = P00CL4_A344AutTypeName[0] ;
				A356AutTypeDsc = P00CL4_A356AutTypeDsc[0] ;
				n356AutTypeDsc = P00CL4_n356AutTypeDsc[0] ;
				// The type column is compared exactly with the eight supported names; a row whose
				// type is not among them leaves AV17FirstAuthType untouched and adds nothing.
				AV24RepAutTypeId = A340AutTypeType;
				if ( ( StringUtil.StrCmp(AV24RepAutTypeId, "Custom") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "ExternalWebService") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "Facebook") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "GAMLocal") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "GAMRemote") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "Google") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "Oauth20") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "Twitter") == 0 ) )
				{
					// Function is kept only when it is OnlyAuthentication or
					// AuthenticationAndRoles; any other value, including an empty one, is stored
					// as OnlyAuthentication.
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
					// The first accepted type in cursor order becomes the default authentication
					// type name, lowercased and trimmed, but only when the repository column left
					// it blank. For example, with accepted types "Google" and "local" in that
					// order and no stored default, the default becomes "google".
					if ( AV17FirstAuthType )
					{
						AV17FirstAuthType = false;
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12CacheRepository.gxTpr_Defaultauthenticationtypename)) )
						{
							AV12CacheRepository.gxTpr_Defaultauthenticationtypename = StringUtil.Trim( StringUtil.Lower( A344AutTypeName));
						}
					}
					// A new object per row, so entries already appended to Authentications keep
					// their values.
					AV29RepositoryAuth = new SdtCacheRepository_Authentication(context);
					// The name is lowercased and trimmed, and this same value is the type-name
					// parameter of every property cursor below, so property rows are matched
					// against the lowercased form.
					AV29RepositoryAuth.gxTpr_Name = StringUtil.Trim( StringUtil.Lower( A344AutTypeName));
					AV29RepositoryAuth.gxTpr_Type = StringUtil.Trim( A340AutTypeType);
					AV29RepositoryAuth.gxTpr_Function = StringUtil.Trim( AV37AutTypeFunc);
					AV29RepositoryAuth.gxTpr_Description = StringUtil.Trim( A356AutTypeDsc);
					// Every property cursor below is filtered to token "*" through this value.
					AV25RepAutTypePropToken = "*";
					if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "GAMLocal") == 0 )
					{
						// GAMLocal asks for a user name and does not redirect; it has no property
						// cursor, so only the common fields and these two flags are set.
						AV29RepositoryAuth.gxTpr_Needusername = true;
						AV29RepositoryAuth.gxTpr_Redirtoauthenticate = false;
					}
					else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "GAMRemote") == 0 )
					{
						// GAMRemote redirects instead of asking for a user name; its property rows
						// fill Impersonate and the GAMRemote sub-object.
						AV29RepositoryAuth.gxTpr_Needusername = false;
						AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
						/* Using cursor P00CL5 */
						pr_default.execute(3, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
						while ( (pr_default.getStatus(3) != 101) )
						{
							A752AutTypePropToken = P00CL5_A752AutTypePropToken[0] ;
							A344AutTypeName = P00CL5_A344AutTypeName[0] ;
							A341AutTypePropId = P00CL5_A341AutTypePropId[0] ;
							A343AutTypePropValue = P00CL5_A343AutTypePropValue[0] ;
							n343AutTypePropValue = P00CL5_n343AutTypePropValue[0] ;
							if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
							{
								// Impersonate is read for every type except GAMLocal and lives on
								// the authentication entry itself, not on the type-specific
								// sub-object.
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
							else if ( StringUtil.StrCmp(A341AutTypePropId, "RemoteRepositoryGUID") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Remoterepositoryguid = StringUtil.Trim( A343AutTypePropValue);
							}
							pr_default.readNext(3);
						}
						// Each property cursor is closed right after its loop, before the next
						// type's cursor can be opened.
						pr_default.close(3);
					}
					else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "ExternalWebService") == 0 )
					{
						// ExternalWebService asks for a user name without redirect. Its rows fill
						// the ExternalWebService sub-object and its Server part.
						AV29RepositoryAuth.gxTpr_Needusername = true;
						AV29RepositoryAuth.gxTpr_Redirtoauthenticate = false;
						/* Using cursor P00CL6 */
						pr_default.execute(4, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
						while ( (pr_default.getStatus(4) != 101) )
						{
							A752AutTypePropToken = P00CL6_A752AutTypePropToken[0] ;
							A344AutTypeName = P00CL6_A344AutTypeName[0] ;
							A341AutTypePropId = P00CL6_A341AutTypePropId[0] ;
							A343AutTypePropValue = P00CL6_A343AutTypePropValue[0] ;
							n343AutTypePropValue = P00CL6_n343AutTypePropValue[0] ;
							if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Version") == 0 )
							{
								// Version is stored as read, without trimming, unlike the other
								// text settings of this type.
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Version = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "PrivateEncryptKey") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Privateencryptkey = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Timeout") == 0 )
							{
								// Timeout, Server.Port and Server.SecureProtocol are parsed with
								// "." as decimal separator and truncated, e.g. "30.5" gives 30 and
								// "8080" gives port 8080.
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Timeout = (int)(NumberUtil.Val( A343AutTypePropValue, "."));
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Package") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Package = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Name") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Name = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Extension") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Extension = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Method") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Method = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Server.Name") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Name = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Server.Port") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port = (int)(NumberUtil.Val( A343AutTypePropValue, "."));
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Server.BaseURL") == 0 )
							{
								// Server.BaseURL is also stored untrimmed.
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
						// Custom sets the same two flags as ExternalWebService; its rows fill the
						// Custom sub-object, and Version is again kept untrimmed.
						AV29RepositoryAuth.gxTpr_Needusername = true;
						AV29RepositoryAuth.gxTpr_Redirtoauthenticate = false;
						/* Using cursor P00CL7 */
						pr_default.execute(5, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
						while ( (pr_default.getStatus(5) != 101) )
						{
							A752AutTypePropToken = P00CL7_A752AutTypePropToken[0] ;
							A344AutTypeName = P00CL7_A344AutTypeName[0] ;
							A341AutTypePropId = P00CL7_A341AutTypePropId[0] ;
							A343AutTypePropValue = P00CL7_A343AutTypePropValue[0] ;
							n343AutTypePropValue = P00CL7_n343AutTypePropValue[0] ;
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
								AV29RepositoryAuth.gxTpr_Custom.gxTpr_Privateencryptkey = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "FileName") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Custom.gxTpr_Filename = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Package") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Custom.gxTpr_Package = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "ClassName") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Custom.gxTpr_Classname = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Method") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Custom.gxTpr_Method = StringUtil.Trim( A343AutTypePropValue);
							}
							pr_default.readNext(5);
						}
						pr_default.close(5);
					}
					else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "Facebook") == 0 )
					{
						// Facebook redirects and reads client settings plus VersionPath into the
						// Facebook sub-object.
						AV29RepositoryAuth.gxTpr_Needusername = false;
						AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
						/* Using cursor P00CL8 */
						pr_default.execute(6, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
						while ( (pr_default.getStatus(6) != 101) )
						{
							A752AutTypePropToken = P00CL8_A752AutTypePropToken[0] ;
							A344AutTypeName = P00CL8_A344AutTypeName[0] ;
							A341AutTypePropId = P00CL8_A341AutTypePropId[0] ;
							A343AutTypePropValue = P00CL8_A343AutTypePropValue[0] ;
							n343AutTypePropValue = P00CL8_n343AutTypePropValue[0] ;
							if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientId") == 0 )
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
							else if ( StringUtil.StrCmp(A341AutTypePropId, "VersionPath") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Facebook.gxTpr_Versionpath = StringUtil.Trim( A343AutTypePropValue);
							}
							pr_default.readNext(6);
						}
						pr_default.close(6);
						// The default applies only after all rows are read, when no row set
						// VersionPath or its value was blank; a stored value is never overwritten.
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Facebook.gxTpr_Versionpath)) )
						{
							AV29RepositoryAuth.gxTpr_Facebook.gxTpr_Versionpath = "v2.12";
						}
					}
					else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "Google") == 0 )
					{
						// Google follows the Facebook pattern with its own sub-object and its own
						// VersionPath default.
						AV29RepositoryAuth.gxTpr_Needusername = false;
						AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
						/* Using cursor P00CL9 */
						pr_default.execute(7, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
						while ( (pr_default.getStatus(7) != 101) )
						{
							A752AutTypePropToken = P00CL9_A752AutTypePropToken[0] ;
							A344AutTypeName = P00CL9_A344AutTypeName[0] ;
							A341AutTypePropId = P00CL9_A341AutTypePropId[0] ;
							A343AutTypePropValue = P00CL9_A343AutTypePropValue[0] ;
							n343AutTypePropValue = P00CL9_n343AutTypePropValue[0] ;
							if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientId") == 0 )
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
							else if ( StringUtil.StrCmp(A341AutTypePropId, "VersionPath") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Google.gxTpr_Versionpath = StringUtil.Trim( A343AutTypePropValue);
							}
							pr_default.readNext(7);
						}
						pr_default.close(7);
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Google.gxTpr_Versionpath)) )
						{
							// Google's fallback VersionPath when none is stored.
							AV29RepositoryAuth.gxTpr_Google.gxTpr_Versionpath = "v1";
						}
					}
					else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "Oauth20") == 0 )
					{
						// OAuth 2.0 redirects. Its settings come from two passes with the same
						// filter (cursors 8 and 9): the first records parameter names from each
						// row's token, plus values where the property has one; the second records
						// URLs, methods, extra parameters and the three include lists. After both
						// passes, include flags are derived by searching those lists.
						AV29RepositoryAuth.gxTpr_Needusername = false;
						AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
						// The authorize, token and user-info include lists are reset for each
						// OAuth type, so a type that lacks those rows gets empty lists.
						AV38AuthorizeIncludeParameters = "";
						AV39TokenIncludeParameters = "";
						AV40UserInfoIncludeParameters = "";
						/* Using cursor P00CL10 */
						pr_default.execute(8, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
						while ( (pr_default.getStatus(8) != 101) )
						{
							A752AutTypePropToken = P00CL10_A752AutTypePropToken[0] ;
							A344AutTypeName = P00CL10_A344AutTypeName[0] ;
							A341AutTypePropId = P00CL10_A341AutTypePropId[0] ;
							A343AutTypePropValue = P00CL10_A343AutTypePropValue[0] ;
							n343AutTypePropValue = P00CL10_n343AutTypePropValue[0] ;
							if ( StringUtil.StrCmp(A341AutTypePropId, "ClientId") == 0 )
							{
								// Here the token column supplies the parameter name and the value
								// column its value; a ClientId row yields Clientid_name from the
								// token and Clientid_value from the value.
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name = StringUtil.Trim( A752AutTypePropToken);
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_value = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientSecret") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name = StringUtil.Trim( A752AutTypePropToken);
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_value = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "RedirectURL") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_name = StringUtil.Trim( A752AutTypePropToken);
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_value = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-ResponseType") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_name = StringUtil.Trim( A752AutTypePropToken);
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_value = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-Scope") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_name = StringUtil.Trim( A752AutTypePropToken);
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_value = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-State") == 0 )
							{
								// State, the response field names and most token and user-info
								// response fields take only the token as a name; the value column
								// of those rows is not read.
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "AuthorizeResp-AccessCode") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseaccesscode_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "AuthorizeResp-ErrorDescription") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseerrordescription_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-Header") == 0 )
							{
								// Header rows store the token as the header key and the value as
								// the header value.
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_key = StringUtil.Trim( A752AutTypePropToken);
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_value = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-GrantType") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name = StringUtil.Trim( A752AutTypePropToken);
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_value = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-AccessToken") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseaccesstoken_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-TokenType") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsetokentype_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-ExpiresIn") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseexpiresin_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-Scope") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsescope_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-ErrorDescription") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseerrordescription_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-UserId") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-RefreshToken") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responserefreshtoken_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-Header") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_key = StringUtil.Trim( A752AutTypePropToken);
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_value = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-AccessToken") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-ClientId") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-ClientSecret") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserEmail") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuseremail_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserVerifiedEmail") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserverifiedemail_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserExternalId") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserexternalid_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserName") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusername_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserFirstName") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserfirstname_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserLastName") == 0 )
							{
								// For the last-name field the value is read as a boolean: true
								// means generate automatically and clears the name, false takes
								// the name from the token.
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_generateautomatic = (bool)(BooleanUtil.Val(A343AutTypePropValue));
								if ( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_generateautomatic )
								{
									AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_name = "";
								}
								else
								{
									AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_name = StringUtil.Trim( A752AutTypePropToken);
								}
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserGender") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_name = StringUtil.Trim( A752AutTypePropToken);
								// Gender keeps both the field name from the token and the trimmed
								// value text in Responseusergender_values.
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_values = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserBirthday") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserbirthday_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserURLImage") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlimage_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserURLProfile") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlprofile_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserLanguage") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlanguage_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserTimeZone") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusertimezone_name = StringUtil.Trim( A752AutTypePropToken);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserProperty") == 0 )
							{
								// Extra user properties are collected only for tokens other than
								// "*"; each becomes an entry whose Id is the lowercased, trimmed
								// token and whose Value is the trimmed value.
								if ( StringUtil.StrCmp(A752AutTypePropToken, "*") != 0 )
								{
									AV43PropertySimpleSDT = new SdtPropertySimpleSDT(context);
									AV43PropertySimpleSDT.gxTpr_Id = StringUtil.Trim( StringUtil.Lower( A752AutTypePropToken));
									AV43PropertySimpleSDT.gxTpr_Value = StringUtil.Trim( A343AutTypePropValue);
									AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserproperties.Add(AV43PropertySimpleSDT, 0);
								}
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-ErrorDescription") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseerrordescription_name = StringUtil.Trim( A752AutTypePropToken);
							}
							pr_default.readNext(8);
						}
						pr_default.close(8);
						/* Using cursor P00CL11 */
						pr_default.execute(9, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
						while ( (pr_default.getStatus(9) != 101) )
						{
							A752AutTypePropToken = P00CL11_A752AutTypePropToken[0] ;
							A344AutTypeName = P00CL11_A344AutTypeName[0] ;
							A341AutTypePropId = P00CL11_A341AutTypePropId[0] ;
							A343AutTypePropValue = P00CL11_A343AutTypePropValue[0] ;
							n343AutTypePropValue = P00CL11_n343AutTypePropValue[0] ;
							if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-URL") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Url = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-AdditionalParameters") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Additionalparameters = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-AdditionalParametersNativeSD") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Additionalparametersnativesd = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-Parameters") == 0 )
							{
								AV38AuthorizeIncludeParameters = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-URL") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Url = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-Method") == 0 )
							{
								// Token-Method and UserInfo-Method are stored as read, without
								// trimming.
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Method = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-AdditionalParameters") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Additionalparameters = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-Parameters") == 0 )
							{
								AV39TokenIncludeParameters = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-AutovalidateExternalTokenAndRefres") == 0 )
							{
								// Parsed as a boolean after trimming the text.
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Autovalidateexternaltokenandrefresh = (bool)(BooleanUtil.Val( StringUtil.Trim( A343AutTypePropValue)));
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-RefreshToken_URL") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Refreshtoken_url = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-URL") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Url = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-Method") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Method = A343AutTypePropValue;
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-AdditionalParameters") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Additionalparameters = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-Parameters") == 0 )
							{
								AV40UserInfoIncludeParameters = StringUtil.Trim( A343AutTypePropValue);
							}
							pr_default.readNext(9);
						}
						pr_default.close(9);
						// Each include flag is set only when its parameter name is non-blank; it
						// becomes true when StringSearch from position 1 finds the name anywhere
						// in the matching list, else false. E.g. with Authorize-Parameters
						// "client_id,scope" and Scope_name "scope", Scope_include is true.
						// Matching is by substring, so a name contained in a longer listed name
						// also counts; a blank name leaves its flag as the object was created.
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_name)) )
						{
							if ( StringUtil.StringSearch( AV38AuthorizeIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_name, 1) > 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_include = true;
							}
							else
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_include = false;
							}
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_name)) )
						{
							if ( StringUtil.StringSearch( AV38AuthorizeIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_name, 1) > 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_include = true;
							}
							else
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_include = false;
							}
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_name)) )
						{
							if ( StringUtil.StringSearch( AV38AuthorizeIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_name, 1) > 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_include = true;
							}
							else
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_include = false;
							}
						}
						// Client id, client secret and redirect URL names live on Oauth20 itself
						// and are checked against the authorize, token and user-info lists
						// separately, giving independent include flags in each part.
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name)) )
						{
							if ( StringUtil.StringSearch( AV38AuthorizeIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name, 1) > 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Clientid_include = true;
							}
							else
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Clientid_include = false;
							}
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name)) )
						{
							if ( StringUtil.StringSearch( AV38AuthorizeIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name, 1) > 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Clientsecret_include = true;
							}
							else
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Clientsecret_include = false;
							}
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_name)) )
						{
							if ( StringUtil.StringSearch( AV38AuthorizeIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_name, 1) > 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Redirecturl_include = true;
							}
							else
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Redirecturl_include = false;
							}
						}
						// The token list decides grant type, access code, client id, client secret
						// and redirect URL.
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name)) )
						{
							if ( StringUtil.StringSearch( AV39TokenIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name, 1) > 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_include = true;
							}
							else
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_include = false;
							}
						}
						// The access-code flag on the token part is driven by the authorize
						// response access-code name.
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseaccesscode_name)) )
						{
							if ( StringUtil.StringSearch( AV39TokenIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseaccesscode_name, 1) > 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Accesscode_include = true;
							}
							else
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Accesscode_include = false;
							}
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name)) )
						{
							if ( StringUtil.StringSearch( AV39TokenIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name, 1) > 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientid_include = true;
							}
							else
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientid_include = false;
							}
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name)) )
						{
							if ( StringUtil.StringSearch( AV39TokenIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name, 1) > 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientsecret_include = true;
							}
							else
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientsecret_include = false;
							}
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_name)) )
						{
							if ( StringUtil.StringSearch( AV39TokenIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_name, 1) > 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Redirecturl_include = true;
							}
							else
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Redirecturl_include = false;
							}
						}
						// The user-info list decides access token, client id, client secret and
						// user id; the access token and user id names come from the token response
						// fields.
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseaccesstoken_name)) )
						{
							if ( StringUtil.StringSearch( AV40UserInfoIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseaccesstoken_name, 1) > 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_include = true;
							}
							else
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_include = false;
							}
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name)) )
						{
							if ( StringUtil.StringSearch( AV40UserInfoIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name, 1) > 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_include = true;
							}
							else
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_include = false;
							}
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name)) )
						{
							if ( StringUtil.StringSearch( AV40UserInfoIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name, 1) > 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_include = true;
							}
							else
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_include = false;
							}
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name)) )
						{
							if ( StringUtil.StringSearch( AV40UserInfoIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name, 1) > 0 )
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Userid_include = true;
							}
							else
							{
								AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Userid_include = false;
							}
						}
					}
					else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "Twitter") == 0 )
					{
						// Twitter redirects; its rows fill the Twitter sub-object with consumer
						// credentials, callback, scope and VersionPath.
						AV29RepositoryAuth.gxTpr_Needusername = false;
						AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
						/* Using cursor P00CL12 */
						pr_default.execute(10, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
						while ( (pr_default.getStatus(10) != 101) )
						{
							A752AutTypePropToken = P00CL12_A752AutTypePropToken[0] ;
							A344AutTypeName = P00CL12_A344AutTypeName[0] ;
							A341AutTypePropId = P00CL12_A341AutTypePropId[0] ;
							A343AutTypePropValue = P00CL12_A343AutTypePropValue[0] ;
							n343AutTypePropValue = P00CL12_n343AutTypePropValue[0] ;
							if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
							}
							else if ( StringUtil.StrCmp(A341AutTypePropId, "ConsumerKey") == 0 )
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
							else if ( StringUtil.StrCmp(A341AutTypePropId, "VersionPath") == 0 )
							{
								AV29RepositoryAuth.gxTpr_Twitter.gxTpr_Versionpath = StringUtil.Trim( A343AutTypePropValue);
							}
							pr_default.readNext(10);
						}
						pr_default.close(10);
						// Twitter's VersionPath default is applied the same way as for Facebook
						// and Google, only when the value is blank after the rows are read.
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Twitter.gxTpr_Versionpath)) )
						{
							AV29RepositoryAuth.gxTpr_Twitter.gxTpr_Versionpath = "1.1";
						}
					}
					// Takes the repository's Authentications collection and appends the finished
					// entry with Add(…, 0).
					AV9Auths = AV12CacheRepository.gxTpr_Authentications;
					AV9Auths.Add(AV29RepositoryAuth, 0);
				}
				// Advances cursor 2 whether or not the row was accepted, so skipped types do not
				// stop the loop.
				pr_default.readNext(2);
			}
			pr_default.close(2);
		}

		/// <summary>
		/// Checks that the repository's anonymous user GUID names a user of this repository with
		/// UserIsAnonymous = 1. A blank GUID, or one cursor 11 does not find, adds an error with
		/// code 22, replaces AV12CacheRepository with an empty object and sets returnInSub so
		/// executePrivate stops. When the user exists nothing is changed.
		/// </summary>
		protected void S121( )
		{
			/* 'USERGUIDANONYMOUSXREP' Routine */
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12CacheRepository.gxTpr_Anonymoususerguid)) )
			{
				// Found flag for cursor 11; only existence matters, so the loop breaks after the
				// first row.
				AV57GXLvl636 = 0;
				/* Using cursor P00CL13 */
				pr_default.execute(11, new Object[] {AV12CacheRepository.gxTpr_Anonymoususerguid, AV12CacheRepository.gxTpr_Id});
				while ( (pr_default.getStatus(11) != 101) )
				{
					A286UserGUID = P00CL13_A286UserGUID[0] ;
					A1RepId = P00CL13_A1RepId[0] ;
					AV57GXLvl636 = 1;
					break;
				}
				pr_default.close(11);
				// The same error and reset are applied here as in the blank-GUID branch below.
				if ( AV57GXLvl636 == 0 )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 22;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 0);
					// The empty replacement is what execute hands back as the repository output on
					// this path.
					AV12CacheRepository = new SdtCacheRepository(context);
					returnInSub = true;
				}
			}
			else
			{
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 22;
				AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
				AV12CacheRepository = new SdtCacheRepository(context);
				returnInSub = true;
			}
		}

		/// <summary>
		/// Adds one SdtCacheConnectionSrv per connection row of the repository, ordered by
		/// connection name. Each stored password is decrypted with the repository Key and encrypted
		/// again with that connection's own key, so the cached Userpassword is the form encrypted
		/// under the connection key. The other columns are copied, with strings trimmed.
		/// </summary>
		protected void S131( )
		{
			/* 'CHALLENGE' Routine */
			/* Using cursor P00CL14 */
			pr_default.execute(12, new Object[] {AV12CacheRepository.gxTpr_Id});
			while ( (pr_default.getStatus(12) != 101) )
			{
				A1RepId = P00CL14_A1RepId[0] ;
				A261RepConName = P00CL14_A261RepConName[0] ;
				A307RepConUser = P00CL14_A307RepConUser[0] ;
				A264RepConKey = P00CL14_A264RepConKey[0] ;
				A290RepConPwd = P00CL14_A290RepConPwd[0] ;
				A776RepConLng = P00CL14_A776RepConLng[0] ;
				A295RepConSrvSpecify = P00CL14_A295RepConSrvSpecify[0] ;
				A306RepConChaExpire = P00CL14_A306RepConChaExpire[0] ;
				A278RepConChaDate = P00CL14_A278RepConChaDate[0] ;
				n278RepConChaDate = P00CL14_n278RepConChaDate[0] ;
				A305RepConChaSrv = P00CL14_A305RepConChaSrv[0] ;
				n305RepConChaSrv = P00CL14_n305RepConChaSrv[0] ;
				A265RepConCha = P00CL14_A265RepConCha[0] ;
				n265RepConCha = P00CL14_n265RepConCha[0] ;
				// A new object per row, so connections already added keep their values.
				AV35ConnectionSrv = new SdtCacheConnectionSrv(context);
				AV35ConnectionSrv.gxTpr_Name = StringUtil.Trim( A261RepConName);
				AV35ConnectionSrv.gxTpr_Username = StringUtil.Trim( A307RepConUser);
				// Order matters: Decrypt64 runs with the repository Key first, then Encrypt64 with
				// RepConKey; the Key must already be set by the first loop of executePrivate.
				AV35ConnectionSrv.gxTpr_Userpassword = StringUtil.Trim( Encrypt64( Decrypt64( A290RepConPwd, AV12CacheRepository.gxTpr_Key), A264RepConKey));
				AV35ConnectionSrv.gxTpr_Key = StringUtil.Trim( A264RepConKey);
				AV35ConnectionSrv.gxTpr_Language = StringUtil.Trim( A776RepConLng);
				AV35ConnectionSrv.gxTpr_Specifyserver = A295RepConSrvSpecify;
				AV35ConnectionSrv.gxTpr_Expire = A306RepConChaExpire;
				// The date, server and challenge columns are copied without checking their null
				// flags.
				AV35ConnectionSrv.gxTpr_Date = A278RepConChaDate;
				AV35ConnectionSrv.gxTpr_Server = StringUtil.Trim( A305RepConChaSrv);
				AV35ConnectionSrv.gxTpr_Challenge = StringUtil.Trim( A265RepConCha);
				AV12CacheRepository.gxTpr_Connections.Add(AV35ConnectionSrv, 0);
				pr_default.readNext(12);
			}
			pr_default.close(12);
		}

		/// <summary>
		/// Common exit: closes cursors, closes connections only when IsMain is set by the
		/// standalone constructor, then calls exitApplication.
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

		/// <summary>
		/// Empty; each cursor is closed right after its loop instead.
		/// </summary>
		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Allocates a one-element array for every column of every cursor and resets the A and AV
		/// fields to empty values. The DataStoreProvider receives those arrays grouped per cursor,
		/// and the group position must match the cursor number used in execute, getStatus and
		/// getResults; group 12, for example, is what S131 reads through cursor 12. Context.Gx_err
		/// is reset to 0 at the end.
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
			// AV objects get placeholder instances here; the loops replace them with new instances
			// for each row.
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
			// DateTime fields start at DateTime.MinValue rather than null, since DateTime is a
			// value type.
			AV20Now = (DateTime)(DateTime.MinValue);
			P00CL4_A1RepId = new int[1] ;
			P00CL4_A357AutTypeIsEna = new bool[] {false} ;
			P00CL4_A340AutTypeType = new string[] {""} ;
			P00CL4_A272AutTypeFunc = new string[] {""} ;
			P00CL4_A344AutTypeName = new string[] {""} ;
			P00CL4_A356AutTypeDsc = new string[] {""} ;
			P00CL4_n356AutTypeDsc = new bool[] {false} ;
			A340AutTypeType = "";
			A272AutTypeFunc = "";
			A344AutTypeName = "";
			A356AutTypeDsc = "";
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
			AV38AuthorizeIncludeParameters = "";
			P00CL10_A1RepId = new int[1] ;
			P00CL10_A752AutTypePropToken = new string[] {""} ;
			P00CL10_A344AutTypeName = new string[] {""} ;
			P00CL10_A341AutTypePropId = new string[] {""} ;
			P00CL10_A343AutTypePropValue = new string[] {""} ;
			P00CL10_n343AutTypePropValue = new bool[] {false} ;
			AV43PropertySimpleSDT = new SdtPropertySimpleSDT(context);
			P00CL11_A1RepId = new int[1] ;
			P00CL11_A752AutTypePropToken = new string[] {""} ;
			P00CL11_A344AutTypeName = new string[] {""} ;
			P00CL11_A341AutTypePropId = new string[] {""} ;
			P00CL11_A343AutTypePropValue = new string[] {""} ;
			P00CL11_n343AutTypePropValue = new bool[] {false} ;
			AV39TokenIncludeParameters = "";
			AV40UserInfoIncludeParameters = "";
			P00CL12_A1RepId = new int[1] ;
			P00CL12_A752AutTypePropToken = new string[] {""} ;
			P00CL12_A344AutTypeName = new string[] {""} ;
			P00CL12_A341AutTypePropId = new string[] {""} ;
			P00CL12_A343AutTypePropValue = new string[] {""} ;
			P00CL12_n343AutTypePropValue = new bool[] {false} ;
			// AV9Auths starts as an empty collection; S111 reassigns it to the repository's
			// Authentications before adding.
			AV9Auths = new GXBaseCollection<SdtCacheRepository_Authentication>( context, "Authentication", "jalnora.security");
			P00CL13_A286UserGUID = new string[] {""} ;
			P00CL13_A1RepId = new int[1] ;
			A286UserGUID = "";
			P00CL14_A1RepId = new int[1] ;
			P00CL14_A261RepConName = new string[] {""} ;
			P00CL14_A307RepConUser = new string[] {""} ;
			P00CL14_A264RepConKey = new string[] {""} ;
			P00CL14_A290RepConPwd = new string[] {""} ;
			P00CL14_A776RepConLng = new string[] {""} ;
			P00CL14_A295RepConSrvSpecify = new bool[] {false} ;
			P00CL14_A306RepConChaExpire = new int[1] ;
			P00CL14_A278RepConChaDate = new DateTime[] {DateTime.MinValue} ;
			P00CL14_n278RepConChaDate = new bool[] {false} ;
			P00CL14_A305RepConChaSrv = new string[] {""} ;
			P00CL14_n305RepConChaSrv = new bool[] {false} ;
			P00CL14_A265RepConCha = new string[] {""} ;
			P00CL14_n265RepConCha = new bool[] {false} ;
			A261RepConName = "";
			A307RepConUser = "";
			A264RepConKey = "";
			A290RepConPwd = "";
			A776RepConLng = "";
			A278RepConChaDate = (DateTime)(DateTime.MinValue);
			A305RepConChaSrv = "";
			A265RepConCha = "";
			AV35ConnectionSrv = new SdtCacheConnectionSrv(context);
			// The arrays listed in each group become the buf argument of getResults for that
			// cursor in the same order, so buf[k] in case 0 is the k-th array of the first group.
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
					P00CL4_A1RepId, P00CL4_A357AutTypeIsEna, P00CL4_A340AutTypeType, P00CL4_A272AutTypeFunc, P00CL4_A344AutTypeName, P00CL4_A356AutTypeDsc, P00CL4_n356AutTypeDsc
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
					P00CL11_A1RepId, P00CL11_A752AutTypePropToken, P00CL11_A344AutTypeName, P00CL11_A341AutTypePropId, P00CL11_A343AutTypePropValue, P00CL11_n343AutTypePropValue
					}
					, new Object[] {
					P00CL12_A1RepId, P00CL12_A752AutTypePropToken, P00CL12_A344AutTypeName, P00CL12_A341AutTypePropId, P00CL12_A343AutTypePropValue, P00CL12_n343AutTypePropValue
					}
					, new Object[] {
					P00CL13_A286UserGUID, P00CL13_A1RepId
					}
					, new Object[] {
					P00CL14_A1RepId, P00CL14_A261RepConName, P00CL14_A307RepConUser, P00CL14_A264RepConKey, P00CL14_A290RepConPwd, P00CL14_A776RepConLng, P00CL14_A295RepConSrvSpecify, P00CL14_A306RepConChaExpire, P00CL14_A278RepConChaDate, P00CL14_n278RepConChaDate,
					P00CL14_A305RepConChaSrv, P00CL14_n305RepConChaSrv, P00CL14_A265RepConCha, P00CL14_n265RepConCha
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		/// <summary>
		/// Found flag for the repository lookup: 0 until a row is read.
		/// </summary>
		private short AV46GXLvl1 ;
		private short A723RepUserTimeToUnblock ;
		private short A205RepUserActTimeOut ;
		private short A280RepUserRemMeTimeOut ;
		private short A501RepUserRecPwdKeyTimeOut ;
		private short A284RepUserChrMinLog ;
		private short A547RepUserAttLogLockUser ;
		private short A548RepUserAttLogLockSession ;
		private short A1038RepUserSessionCacheTimeout ;
		/// <summary>
		/// Found flag for the anonymous-user lookup in S121.
		/// </summary>
		private short AV57GXLvl636 ;
		/// <summary>
		/// Repository Id from cursor 0; later cursors rebind this field from their own rows.
		/// </summary>
		private int A1RepId ;
		private int A208RepDefSecPolId ;
		private int A306RepConChaExpire ;
		private long A367RepDefRoleId ;
		/// <summary>
		/// Input GUID set by execute or executeSubmit; used for the lookup and in the not-found
		/// message.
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
		/// Key returned by gamreturnrepositorykey before trimming.
		/// </summary>
		private string AV28Repkey ;
		private string A700RepPropToken ;
		private string A226RepPropId ;
		private string A340AutTypeType ;
		private string A272AutTypeFunc ;
		private string A344AutTypeName ;
		private string A356AutTypeDsc ;
		private string AV24RepAutTypeId ;
		private string AV37AutTypeFunc ;
		/// <summary>
		/// Token filter for the authentication property cursors; it is "*" whenever they run.
		/// </summary>
		private string AV25RepAutTypePropToken ;
		private string A752AutTypePropToken ;
		private string A341AutTypePropId ;
		/// <summary>
		/// Parameter lists read in the second OAuth pass; reset per OAuth type and searched by the
		/// include checks.
		/// </summary>
		private string AV38AuthorizeIncludeParameters ;
		private string AV39TokenIncludeParameters ;
		private string AV40UserInfoIncludeParameters ;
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
		/// Set by S121 on failure; executePrivate checks it after each routine and then stops.
		/// </summary>
		private bool returnInSub ;
		private bool n227RepPropVal ;
		/// <summary>
		/// True until the first accepted authentication type in S111 is reached.
		/// </summary>
		private bool AV17FirstAuthType ;
		private bool A357AutTypeIsEna ;
		private bool n356AutTypeDsc ;
		private bool n343AutTypePropValue ;
		private bool A295RepConSrvSpecify ;
		private bool n278RepConChaDate ;
		private bool n305RepConChaSrv ;
		private bool n265RepConCha ;
		private string A227RepPropVal ;
		private string A343AutTypePropValue ;
		/// <summary>
		/// Data store handles taken from the context in both constructors.
		/// </summary>
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Provider built in initialize that runs the cursors of gamloadrepositorycache__default
		/// and fills the buffers.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element buffers written by getResults for cursor 0; index 0 always holds the current
		/// row.
		/// </summary>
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
		private string[] P00CL4_A356AutTypeDsc ;
		private bool[] P00CL4_n356AutTypeDsc ;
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
		private int[] P00CL11_A1RepId ;
		private string[] P00CL11_A752AutTypePropToken ;
		private string[] P00CL11_A344AutTypeName ;
		private string[] P00CL11_A341AutTypePropId ;
		private string[] P00CL11_A343AutTypePropValue ;
		private bool[] P00CL11_n343AutTypePropValue ;
		private int[] P00CL12_A1RepId ;
		private string[] P00CL12_A752AutTypePropToken ;
		private string[] P00CL12_A344AutTypeName ;
		private string[] P00CL12_A341AutTypePropId ;
		private string[] P00CL12_A343AutTypePropValue ;
		private bool[] P00CL12_n343AutTypePropValue ;
		private string[] P00CL13_A286UserGUID ;
		private int[] P00CL13_A1RepId ;
		private int[] P00CL14_A1RepId ;
		private string[] P00CL14_A261RepConName ;
		private string[] P00CL14_A307RepConUser ;
		private string[] P00CL14_A264RepConKey ;
		private string[] P00CL14_A290RepConPwd ;
		private string[] P00CL14_A776RepConLng ;
		private bool[] P00CL14_A295RepConSrvSpecify ;
		private int[] P00CL14_A306RepConChaExpire ;
		private DateTime[] P00CL14_A278RepConChaDate ;
		private bool[] P00CL14_n278RepConChaDate ;
		private string[] P00CL14_A305RepConChaSrv ;
		private bool[] P00CL14_n305RepConChaSrv ;
		private string[] P00CL14_A265RepConCha ;
		private bool[] P00CL14_n265RepConCha ;
		/// <summary>
		/// Targets for out arguments in executeUdp.
		/// </summary>
		private SdtCacheRepository aP1_CacheRepository ;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
		private GXBaseCollection<SdtCacheRepository_Authentication> AV9Auths ;
		private GXBaseCollection<SdtErrorSDT> AV15Errors ;
		/// <summary>
		/// The object being built; it may be replaced by an empty one on failure or by the one
		/// returned from gamapirepositorycache.
		/// </summary>
		private SdtCacheRepository AV12CacheRepository ;
		private SdtCacheRepository_Authentication AV29RepositoryAuth ;
		private SdtCacheConnectionSrv AV35ConnectionSrv ;
		private SdtPropertySDT AV34Property ;
		private SdtPropertySimpleSDT AV43PropertySimpleSDT ;
		private SdtErrorSDT AV14Error ;
	}

	/// <summary>
	/// Describes the thirteen cursors of this procedure: getCursors hands the provider one
	/// ForEachCursor per definition, and getResults copies the current row's columns into the
	/// buffers bound in initialize. Cursor numbers are positions in these arrays.
	/// </summary>
	public class gamloadrepositorycache__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// The order of ForEachCursor entries fixes each cursor's number; cursorDefinitions runs
		/// first so no entry of def is null.
		/// </summary>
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
					,new ForEachCursor(def[11])
					,new ForEachCursor(def[12])
				 }
			;
		}

		/// <summary>
		/// Static, so the definitions are built once and shared by all instances of this helper.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Only the first call builds the array; later calls reuse it.
			if ( def == null )
			{
				 // SQL with ? placeholders bound in order from the Object[] passed to execute; all
				 // reads use NOLOCK table hints. Cursors 3 to 10 share one statement against
				 // GAMRepositoryAuthenticationTypeProp, filtered by repository Id, type name and
				 // token, and differ only in which branch of S111 uses them.
				 def = new CursorDef[] {
					 new CursorDef("P00CL2", "SELECT [RepGUID], [RepVer], [RepUpg], [RepId], [RepNameSpace], [RepDefAutTypeName], [RepUserIdentification], [RepUserTimeToUnblock], [RepUserEmailUnique], [RepAllowOauthAccess], [RepGenAud], [RepGenSesSta], [RepUserActType], [RepUserActTimeOut], [RepUserRemMeType], [RepUserRemMeTimeOut], [RepUserRecPwdKeyTimeOut], [RepUserChrMinLog], [RepUserAttLogLockUser], [RepUserAttLogLockSession], [RepUserSessionCacheTimeout], [RepCanRegUser], [RepGiveAnoSes], [RepKeepSesOnlyOriIP], [RepAnoUserGUID], [RepDefRoleId], [RepDefSecPolId], [RepUserReqPwd], [RepUserReqEmail], [RepUserReqFirstName], [RepUserReqLastName], [RepUserReqBir], [RepUserReqGen], [RepUserReqPhone], [RepUserReqAddress], [RepUserReqCity], [RepUserReqState], [RepUserReqCountry], [RepUserReqPostCode], [RepUserReqLng], [RepUserReqTimeZone], [RepUserReqPhoto] FROM [GAMRepository] WITH (NOLOCK) WHERE [RepGUID] = ? and [RepStatus] = 1 ORDER BY [RepGUID] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,0,true,false )
					,new CursorDef("P00CL3", "SELECT T1.[RepId], T1.[RepPropToken], T1.[RepPropId], T2.[GAMPropertyValue] RepPropVal FROM ([GAMRepositoryProperty] T1 WITH (NOLOCK) LEFT JOIN [GAMProperty] T2 WITH (NOLOCK) ON T2.[GAMPropertyId] = T1.[RepPropId]) WHERE T1.[RepId] = ? ORDER BY T1.[RepId], T1.[RepPropId], T1.[RepPropToken] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,0,true,false )
					,new CursorDef("P00CL4", "SELECT [RepId], [AutTypeIsEna], [AutTypeType], [AutTypeFunc], [AutTypeName], [AutTypeDsc] FROM [GAMRepositoryAuthenticationType] WITH (NOLOCK) WHERE [RepId] = ? and [AutTypeIsEna] = 1 ORDER BY [RepId], [AutTypeName] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,0,true,false )
					,new CursorDef("P00CL5", "SELECT T1.[RepId], T1.[AutTypePropToken], T1.[AutTypeName], T1.[AutTypePropId], T2.[GAMPropertyValue] AutTypePropValue FROM ([GAMRepositoryAuthenticationTypeProp] T1 WITH (NOLOCK) LEFT JOIN [GAMProperty] T2 WITH (NOLOCK) ON T2.[GAMPropertyId] = T1.[AutTypePropId]) WHERE T1.[RepId] = ? and (T1.[AutTypeName] = ( ?)) and (T1.[AutTypePropToken] = ( ?)) ORDER BY T1.[RepId], T1.[AutTypeName], T1.[AutTypePropToken], T1.[AutTypePropId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,0,true,false )
					,new CursorDef("P00CL6", "SELECT T1.[RepId], T1.[AutTypePropToken], T1.[AutTypeName], T1.[AutTypePropId], T2.[GAMPropertyValue] AutTypePropValue FROM ([GAMRepositoryAuthenticationTypeProp] T1 WITH (NOLOCK) LEFT JOIN [GAMProperty] T2 WITH (NOLOCK) ON T2.[GAMPropertyId] = T1.[AutTypePropId]) WHERE T1.[RepId] = ? and (T1.[AutTypeName] = ( ?)) and (T1.[AutTypePropToken] = ( ?)) ORDER BY T1.[RepId], T1.[AutTypeName], T1.[AutTypePropToken], T1.[AutTypePropId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,0,true,false )
					,new CursorDef("P00CL7", "SELECT T1.[RepId], T1.[AutTypePropToken], T1.[AutTypeName], T1.[AutTypePropId], T2.[GAMPropertyValue] AutTypePropValue FROM ([GAMRepositoryAuthenticationTypeProp] T1 WITH (NOLOCK) LEFT JOIN [GAMProperty] T2 WITH (NOLOCK) ON T2.[GAMPropertyId] = T1.[AutTypePropId]) WHERE T1.[RepId] = ? and (T1.[AutTypeName] = ( ?)) and (T1.[AutTypePropToken] = ( ?)) ORDER BY T1.[RepId], T1.[AutTypeName], T1.[AutTypePropToken], T1.[AutTypePropId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,0,true,false )
					,new CursorDef("P00CL8", "SELECT T1.[RepId], T1.[AutTypePropToken], T1.[AutTypeName], T1.[AutTypePropId], T2.[GAMPropertyValue] AutTypePropValue FROM ([GAMRepositoryAuthenticationTypeProp] T1 WITH (NOLOCK) LEFT JOIN [GAMProperty] T2 WITH (NOLOCK) ON T2.[GAMPropertyId] = T1.[AutTypePropId]) WHERE T1.[RepId] = ? and (T1.[AutTypeName] = ( ?)) and (T1.[AutTypePropToken] = ( ?)) ORDER BY T1.[RepId], T1.[AutTypeName], T1.[AutTypePropToken], T1.[AutTypePropId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,0,true,false )
					,new CursorDef("P00CL9", "SELECT T1.[RepId], T1.[AutTypePropToken], T1.[AutTypeName], T1.[AutTypePropId], T2.[GAMPropertyValue] AutTypePropValue FROM ([GAMRepositoryAuthenticationTypeProp] T1 WITH (NOLOCK) LEFT JOIN [GAMProperty] T2 WITH (NOLOCK) ON T2.[GAMPropertyId] = T1.[AutTypePropId]) WHERE T1.[RepId] = ? and (T1.[AutTypeName] = ( ?)) and (T1.[AutTypePropToken] = ( ?)) ORDER BY T1.[RepId], T1.[AutTypeName], T1.[AutTypePropToken], T1.[AutTypePropId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,0,true,false )
					,new CursorDef("P00CL10", "SELECT T1.[RepId], T1.[AutTypePropToken], T1.[AutTypeName], T1.[AutTypePropId], T2.[GAMPropertyValue] AutTypePropValue FROM ([GAMRepositoryAuthenticationTypeProp] T1 WITH (NOLOCK) LEFT JOIN [GAMProperty] T2 WITH (NOLOCK) ON T2.[GAMPropertyId] = T1.[AutTypePropId]) WHERE T1.[RepId] = ? and (T1.[AutTypeName] = ( ?)) and (T1.[AutTypePropToken] = ( ?)) ORDER BY T1.[RepId], T1.[AutTypeName], T1.[AutTypePropToken], T1.[AutTypePropId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,0,true,false )
					,new CursorDef("P00CL11", "SELECT T1.[RepId], T1.[AutTypePropToken], T1.[AutTypeName], T1.[AutTypePropId], T2.[GAMPropertyValue] AutTypePropValue FROM ([GAMRepositoryAuthenticationTypeProp] T1 WITH (NOLOCK) LEFT JOIN [GAMProperty] T2 WITH (NOLOCK) ON T2.[GAMPropertyId] = T1.[AutTypePropId]) WHERE T1.[RepId] = ? and (T1.[AutTypeName] = ( ?)) and (T1.[AutTypePropToken] = ( ?)) ORDER BY T1.[RepId], T1.[AutTypeName], T1.[AutTypePropToken], T1.[AutTypePropId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,0,true,false )
					,new CursorDef("P00CL12", "SELECT T1.[RepId], T1.[AutTypePropToken], T1.[AutTypeName], T1.[AutTypePropId], T2.[GAMPropertyValue] AutTypePropValue FROM ([GAMRepositoryAuthenticationTypeProp] T1 WITH (NOLOCK) LEFT JOIN [GAMProperty] T2 WITH (NOLOCK) ON T2.[GAMPropertyId] = T1.[AutTypePropId]) WHERE T1.[RepId] = ? and (T1.[AutTypeName] = ( ?)) and (T1.[AutTypePropToken] = ( ?)) ORDER BY T1.[RepId], T1.[AutTypeName], T1.[AutTypePropToken], T1.[AutTypePropId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,0,true,false )
					,new CursorDef("P00CL13", "SELECT [UserGUID], [RepId] FROM [GAMUser] WITH (NOLOCK) WHERE [UserGUID] = ? and [RepId] = ? and [UserIsAnonymous] = 1 ORDER BY [UserGUID] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,0,true,false )
					,new CursorDef("P00CL14", "SELECT [RepId], [RepConName], [RepConUser], [RepConKey], [RepConPwd], [RepConLng], [RepConSrvSpecify], [RepConChaExpire], [RepConChaDate], [RepConChaSrv], [RepConCha] FROM [GAMRepositoryConnection] WITH (NOLOCK) WHERE [RepId] = ? ORDER BY [RepId], [RepConName] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,0,true,false )
				 };
			}
		}

		/// <summary>
		/// Copies the current row of the given cursor into its buffers. Column numbers are 1-based,
		/// and each wasNull call follows the read of the same column, so buffer indices shift once
		/// a null flag appears: in case 0 column 6 lands in buf[5] and column 7 in buf[7].
		/// getString's second argument is the column width, e.g. 40 for GUIDs.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Repository row: 42 columns into 46 buffers, with null flags after columns 6,
					// 25, 26 and 27.
					case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 40);
						((string[]) buf[1])[0] = rslt.getString(2, 10);
						((string[]) buf[2])[0] = rslt.getString(3, 10);
						((int[]) buf[3])[0] = rslt.getInt(4);
						((string[]) buf[4])[0] = rslt.getString(5, 40);
						((string[]) buf[5])[0] = rslt.getString(6, 40);
						((bool[]) buf[6])[0] = rslt.wasNull(6);
						((string[]) buf[7])[0] = rslt.getString(7, 1);
						((short[]) buf[8])[0] = rslt.getShort(8);
						((bool[]) buf[9])[0] = rslt.getBool(9);
						((bool[]) buf[10])[0] = rslt.getBool(10);
						((string[]) buf[11])[0] = rslt.getString(11, 1);
						((string[]) buf[12])[0] = rslt.getString(12, 1);
						((string[]) buf[13])[0] = rslt.getString(13, 1);
						((short[]) buf[14])[0] = rslt.getShort(14);
						((string[]) buf[15])[0] = rslt.getString(15, 1);
						((short[]) buf[16])[0] = rslt.getShort(16);
						((short[]) buf[17])[0] = rslt.getShort(17);
						((short[]) buf[18])[0] = rslt.getShort(18);
						((short[]) buf[19])[0] = rslt.getShort(19);
						((short[]) buf[20])[0] = rslt.getShort(20);
						((short[]) buf[21])[0] = rslt.getShort(21);
						((bool[]) buf[22])[0] = rslt.getBool(22);
						((bool[]) buf[23])[0] = rslt.getBool(23);
						((bool[]) buf[24])[0] = rslt.getBool(24);
						((string[]) buf[25])[0] = rslt.getString(25, 40);
						((bool[]) buf[26])[0] = rslt.wasNull(25);
						((long[]) buf[27])[0] = rslt.getLong(26);
						((bool[]) buf[28])[0] = rslt.wasNull(26);
						((int[]) buf[29])[0] = rslt.getInt(27);
						((bool[]) buf[30])[0] = rslt.wasNull(27);
						((bool[]) buf[31])[0] = rslt.getBool(28);
						((bool[]) buf[32])[0] = rslt.getBool(29);
						((bool[]) buf[33])[0] = rslt.getBool(30);
						((bool[]) buf[34])[0] = rslt.getBool(31);
						((bool[]) buf[35])[0] = rslt.getBool(32);
						((bool[]) buf[36])[0] = rslt.getBool(33);
						((bool[]) buf[37])[0] = rslt.getBool(34);
						((bool[]) buf[38])[0] = rslt.getBool(35);
						((bool[]) buf[39])[0] = rslt.getBool(36);
						((bool[]) buf[40])[0] = rslt.getBool(37);
						((bool[]) buf[41])[0] = rslt.getBool(38);
						((bool[]) buf[42])[0] = rslt.getBool(39);
						((bool[]) buf[43])[0] = rslt.getBool(40);
						((bool[]) buf[44])[0] = rslt.getBool(41);
						((bool[]) buf[45])[0] = rslt.getBool(42);
						return;
					// Property rows; the value comes from a long text column and is null when the
					// left join finds no GAMProperty row.
					case 1 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 20);
						((string[]) buf[2])[0] = rslt.getString(3, 100);
						((string[]) buf[3])[0] = rslt.getLongVarchar(4);
						((bool[]) buf[4])[0] = rslt.wasNull(4);
						return;
					// Authentication types: six columns, with a null flag for the description.
					case 2 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((bool[]) buf[1])[0] = rslt.getBool(2);
						((string[]) buf[2])[0] = rslt.getString(3, 20);
						((string[]) buf[3])[0] = rslt.getString(4, 20);
						((string[]) buf[4])[0] = rslt.getString(5, 100);
						((string[]) buf[5])[0] = rslt.getString(6, 500);
						((bool[]) buf[6])[0] = rslt.wasNull(6);
						return;
					// Cases 3 to 10 read the shared property statement the same way: Id, token
					// (width 20), type name and property ID (width 100), long-text value and its
					// null flag.
					case 3 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 20);
						((string[]) buf[2])[0] = rslt.getString(3, 100);
						((string[]) buf[3])[0] = rslt.getString(4, 100);
						((string[]) buf[4])[0] = rslt.getLongVarchar(5);
						((bool[]) buf[5])[0] = rslt.wasNull(5);
						return;
					case 4 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 20);
						((string[]) buf[2])[0] = rslt.getString(3, 100);
						((string[]) buf[3])[0] = rslt.getString(4, 100);
						((string[]) buf[4])[0] = rslt.getLongVarchar(5);
						((bool[]) buf[5])[0] = rslt.wasNull(5);
						return;
					case 5 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 20);
						((string[]) buf[2])[0] = rslt.getString(3, 100);
						((string[]) buf[3])[0] = rslt.getString(4, 100);
						((string[]) buf[4])[0] = rslt.getLongVarchar(5);
						((bool[]) buf[5])[0] = rslt.wasNull(5);
						return;
					case 6 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 20);
						((string[]) buf[2])[0] = rslt.getString(3, 100);
						((string[]) buf[3])[0] = rslt.getString(4, 100);
						((string[]) buf[4])[0] = rslt.getLongVarchar(5);
						((bool[]) buf[5])[0] = rslt.wasNull(5);
						return;
					case 7 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 20);
						((string[]) buf[2])[0] = rslt.getString(3, 100);
						((string[]) buf[3])[0] = rslt.getString(4, 100);
						((string[]) buf[4])[0] = rslt.getLongVarchar(5);
						((bool[]) buf[5])[0] = rslt.wasNull(5);
						return;
					case 8 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 20);
						((string[]) buf[2])[0] = rslt.getString(3, 100);
						((string[]) buf[3])[0] = rslt.getString(4, 100);
						((string[]) buf[4])[0] = rslt.getLongVarchar(5);
						((bool[]) buf[5])[0] = rslt.wasNull(5);
						return;
					case 9 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 20);
						((string[]) buf[2])[0] = rslt.getString(3, 100);
						((string[]) buf[3])[0] = rslt.getString(4, 100);
						((string[]) buf[4])[0] = rslt.getLongVarchar(5);
						((bool[]) buf[5])[0] = rslt.wasNull(5);
						return;
					case 10 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 20);
						((string[]) buf[2])[0] = rslt.getString(3, 100);
						((string[]) buf[3])[0] = rslt.getString(4, 100);
						((string[]) buf[4])[0] = rslt.getLongVarchar(5);
						((bool[]) buf[5])[0] = rslt.wasNull(5);
						return;
					// Anonymous user lookup: GUID and Id only; S121 uses just the fact that a row
					// exists.
					case 11 :
						((string[]) buf[0])[0] = rslt.getString(1, 40);
						((int[]) buf[1])[0] = rslt.getInt(2);
						return;
					// Connections: eleven columns, with null flags after the date, server and
					// challenge columns.
					case 12 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 20);
						((string[]) buf[2])[0] = rslt.getString(3, 100);
						((string[]) buf[3])[0] = rslt.getString(4, 100);
						((string[]) buf[4])[0] = rslt.getString(5, 100);
						((string[]) buf[5])[0] = rslt.getString(6, 10);
						((bool[]) buf[6])[0] = rslt.getBool(7);
						((int[]) buf[7])[0] = rslt.getInt(8);
						((DateTime[]) buf[8])[0] = rslt.getGXDate(9);
						((bool[]) buf[9])[0] = rslt.wasNull(9);
						((string[]) buf[10])[0] = rslt.getString(10, 255);
						((bool[]) buf[11])[0] = rslt.wasNull(10);
						((string[]) buf[12])[0] = rslt.getString(11, 100);
						((bool[]) buf[13])[0] = rslt.wasNull(11);
						return;
			}
		}

	}

}
