/*
 * Authenticates one login request against a cached repository and returns the resolved
 * authentication type, user, security policy, redirect URL, external output and errors. It
 * lower-cases and trims the user name and masks the password, then validates the requested
 * authentication type. If the caller flags the call as a second-factor call, it checks the pending
 * session first. It then sends the request to a local, API key, OTP or external-provider routine
 * chosen by the type string. External results end in a stored login-temp record plus a redirect,
 * or in a search, create or update of the user through S111. All steps share instance fields set
 * by execute, and errors collect in one collection that a login-failed event may replace.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Utils;
using GeneXus.Core.genexus.client;
namespace GeneXus.Security.API
{
/// <summary>
/// Each instance serves one login call. Steps and the subroutines S111 and S121 talk through the
/// instance fields below rather than through arguments, so the order in which executePrivate writes
/// and reads them matters.
/// </summary>
public class gamauthenticationlogin : GXProcedure
{
	/// <summary>
	/// Standalone constructor. It creates its own context and sets IsMain, so cleanup closes the
	/// connections it opened.
	/// </summary>
	public gamauthenticationlogin( )
	{
		/* Constructor for Object Type Procedures */
		context = new GxContext( );
		// The data stores must be loaded before the two GetDataStore lookups below can find them.
		DataStoreUtil.LoadDataStores( context);
		dsGAM = this.context.GetDataStore("GAM");
		dsDefault = this.context.GetDataStore("Gam");
		IsMain = true;
		context.SetDefaultTheme("Modern", false);
	}

	/// <summary>
	/// Constructor used when another procedure calls this one. It shares the caller's context and
	/// clears IsMain, so cleanup leaves the caller's connections open.
	/// </summary>
	public gamauthenticationlogin( IGxContext context )
	{
		this.context = context;
		IsMain = false;
		dsGAM = context.GetDataStore("GAM");
		dsDefault = context.GetDataStore("Gam");
	}

	/// <summary>
	/// Synchronous entry point. It stores the inputs in fields, creates fresh output objects, runs
	/// initialize and executePrivate, and then copies the fields back to the ref/out parameters.
	/// The login parameter object is the caller's own instance, so on return its Userpassword
	/// property reads "******" (set by executePrivate), and Userauthtypename may have been
	/// rewritten by type validation.
	/// </summary>
	public void execute( SdtCacheRepository aP0_CacheRepository ,
                        string aP1_GAMConnectionName ,
                        ref SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ,
                        out SdtCacheRepository_Authentication aP3_AuthenticationType ,
                        out SdtCacheRepository_Authentication aP4_AuthenticationType2FA ,
                        out SdtUserSDT aP5_User ,
                        out SdtSecurityPolicySDT aP6_SecurityPolicy ,
                        out string aP7_RedirIPServerOauthURL ,
                        out SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutput ,
                        out SdtGAMAuthenticationUserExecuteEventsSDT aP9_GAMAuthenticationUserExecuteEventsSDT ,
                        out GXBaseCollection<SdtErrorSDT> aP10_Errors )
	{
		this.AV14CacheRepository = aP0_CacheRepository;
		this.AV190GAMConnectionName = aP1_GAMConnectionName;
		this.AV114GAMAuthenticationLoginPar = aP2_GAMAuthenticationLoginPar;
		this.AV11AuthenticationType = new SdtCacheRepository_Authentication(context) ;
		this.AV217AuthenticationType2FA = new SdtCacheRepository_Authentication(context) ;
		this.AV60User = new SdtUserSDT(context) ;
		this.AV52SecurityPolicy = new SdtSecurityPolicySDT(context) ;
		this.AV199RedirIPServerOauthURL = "" ;
		this.AV202GAMExternalAuthenticationOutput = new SdtGAMExternalAuthenticationOutputSDT(context) ;
		this.AV209GAMAuthenticationUserExecuteEventsSDT = new SdtGAMAuthenticationUserExecuteEventsSDT(context) ;
		this.AV22Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
		// initialize must run before executePrivate because it builds pr_default (the cursor
		// provider used by S121) and the working objects the login path writes into. It does not
		// touch the three input fields assigned just above, so they survive.
		initialize();
		executePrivate();
		// The outputs are read from the fields only after executePrivate, because it can replace
		// whole objects. Examples are AV22Errors, replaced by sub-procedure outputs or by the
		// login-failed errors, and AV11AuthenticationType, swapped for the second-factor type and
		// later re-resolved.
		aP2_GAMAuthenticationLoginPar=this.AV114GAMAuthenticationLoginPar;
		aP3_AuthenticationType=this.AV11AuthenticationType;
		aP4_AuthenticationType2FA=this.AV217AuthenticationType2FA;
		aP5_User=this.AV60User;
		aP6_SecurityPolicy=this.AV52SecurityPolicy;
		aP7_RedirIPServerOauthURL=this.AV199RedirIPServerOauthURL;
		aP8_GAMExternalAuthenticationOutput=this.AV202GAMExternalAuthenticationOutput;
		aP9_GAMAuthenticationUserExecuteEventsSDT=this.AV209GAMAuthenticationUserExecuteEventsSDT;
		aP10_Errors=this.AV22Errors;
	}

	/// <summary>
	/// Same as execute, but the error collection is returned as the value instead of through an out
	/// parameter, so a caller can test the result's Count directly.
	/// </summary>
	public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                    string aP1_GAMConnectionName ,
                                                    ref SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ,
                                                    out SdtCacheRepository_Authentication aP3_AuthenticationType ,
                                                    out SdtCacheRepository_Authentication aP4_AuthenticationType2FA ,
                                                    out SdtUserSDT aP5_User ,
                                                    out SdtSecurityPolicySDT aP6_SecurityPolicy ,
                                                    out string aP7_RedirIPServerOauthURL ,
                                                    out SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutput ,
                                                    out SdtGAMAuthenticationUserExecuteEventsSDT aP9_GAMAuthenticationUserExecuteEventsSDT )
	{
		execute(aP0_CacheRepository, aP1_GAMConnectionName, ref aP2_GAMAuthenticationLoginPar, out aP3_AuthenticationType, out aP4_AuthenticationType2FA, out aP5_User, out aP6_SecurityPolicy, out aP7_RedirIPServerOauthURL, out aP8_GAMExternalAuthenticationOutput, out aP9_GAMAuthenticationUserExecuteEventsSDT, out aP10_Errors);
		return AV22Errors ;
	}

	/// <summary>
	/// Runs the login through Submit on a separately constructed instance. The new instance gets
	/// the inputs, fresh output objects, this context's submit configuration and its own initialize
	/// call before it is queued.
	/// </summary>
	public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                        string aP1_GAMConnectionName ,
                        ref SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ,
                        out SdtCacheRepository_Authentication aP3_AuthenticationType ,
                        out SdtCacheRepository_Authentication aP4_AuthenticationType2FA ,
                        out SdtUserSDT aP5_User ,
                        out SdtSecurityPolicySDT aP6_SecurityPolicy ,
                        out string aP7_RedirIPServerOauthURL ,
                        out SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutput ,
                        out SdtGAMAuthenticationUserExecuteEventsSDT aP9_GAMAuthenticationUserExecuteEventsSDT ,
                        out GXBaseCollection<SdtErrorSDT> aP10_Errors )
	{
		gamauthenticationlogin objgamauthenticationlogin;
		objgamauthenticationlogin = new gamauthenticationlogin();
		objgamauthenticationlogin.AV14CacheRepository = aP0_CacheRepository;
		objgamauthenticationlogin.AV190GAMConnectionName = aP1_GAMConnectionName;
		objgamauthenticationlogin.AV114GAMAuthenticationLoginPar = aP2_GAMAuthenticationLoginPar;
		objgamauthenticationlogin.AV11AuthenticationType = new SdtCacheRepository_Authentication(context) ;
		objgamauthenticationlogin.AV217AuthenticationType2FA = new SdtCacheRepository_Authentication(context) ;
		objgamauthenticationlogin.AV60User = new SdtUserSDT(context) ;
		objgamauthenticationlogin.AV52SecurityPolicy = new SdtSecurityPolicySDT(context) ;
		objgamauthenticationlogin.AV199RedirIPServerOauthURL = "" ;
		objgamauthenticationlogin.AV202GAMExternalAuthenticationOutput = new SdtGAMExternalAuthenticationOutputSDT(context) ;
		objgamauthenticationlogin.AV209GAMAuthenticationUserExecuteEventsSDT = new SdtGAMAuthenticationUserExecuteEventsSDT(context) ;
		objgamauthenticationlogin.AV22Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
		// The new instance was built by the standalone constructor with its own context, so it
		// copies the submit configuration from this instance's context before it runs.
		objgamauthenticationlogin.context.SetSubmitInitialConfig(context);
		objgamauthenticationlogin.initialize();
		Submit( executePrivateCatch,objgamauthenticationlogin);
		aP2_GAMAuthenticationLoginPar=this.AV114GAMAuthenticationLoginPar;
		aP3_AuthenticationType=this.AV11AuthenticationType;
		aP4_AuthenticationType2FA=this.AV217AuthenticationType2FA;
		aP5_User=this.AV60User;
		aP6_SecurityPolicy=this.AV52SecurityPolicy;
		aP7_RedirIPServerOauthURL=this.AV199RedirIPServerOauthURL;
		aP8_GAMExternalAuthenticationOutput=this.AV202GAMExternalAuthenticationOutput;
		aP9_GAMAuthenticationUserExecuteEventsSDT=this.AV209GAMAuthenticationUserExecuteEventsSDT;
		aP10_Errors=this.AV22Errors;
	}

	/// <summary>
	/// Target passed to Submit. Any exception from executePrivate is written to the event log and
	/// then rethrown, so the failure still reaches the Submit machinery instead of being swallowed.
	/// </summary>
	private void executePrivateCatch( Object stateInfo )
	{
		try
		{
			((gamauthenticationlogin)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
         GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
			throw ;
		}
	}

	/// <summary>
	/// Main login flow. Every early return goes through cleanup first. Later stages run only while
	/// AV22Errors is empty, except the login-failed event, which runs only when errors exist.
	/// </summary>
	void executePrivate( )
	{
		// Lower-case and trimmed, for example " Alice " becomes "alice". This normalized name goes
		// to every login routine, to the DB lookup in S121, to the user record and to the
		// login-failed event.
		AV66UserName = StringUtil.Trim( StringUtil.Lower( AV114GAMAuthenticationLoginPar.gxTpr_Username));
		// The real password is captured before the masking on the next lines, so the local and
		// external routines still receive it.
		AV70UserPassword = AV114GAMAuthenticationLoginPar.gxTpr_Userpassword;
		AV177SessionType = AV114GAMAuthenticationLoginPar.gxTpr_Sessiontype;
		// The password is masked in the parameter object so that the trace output of that object
		// (here and at the end) and the object handed back to the caller never carry it.
		AV114GAMAuthenticationLoginPar.gxTpr_Userpassword = "******";
		// All GAMTrace status messages in this class are written only when the repository's
		// Enabletracing is greater than 0.
		if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-==+++GAMAuthenticationLogin ====== START ---");
			context.StatusMessage( "GAMTrace-Parm1:"+AV14CacheRepository.ToJSonString(false, true));
			context.StatusMessage( "GAMTrace-Parm2:"+AV190GAMConnectionName);
			context.StatusMessage( "GAMTrace-Parm3:"+AV114GAMAuthenticationLoginPar.ToJSonString(false, true));
		}
		// A repository with a nonzero Authenticationmasterrepositoryid is rejected at once with
		// error 338. No authentication type is resolved and the per-call fields below are not
		// reset.
		if ( AV14CacheRepository.gxTpr_Authenticationmasterrepositoryid != 0 )
		{
			AV21Error = new SdtErrorSDT(context);
			AV21Error.gxTpr_Code = 338;
			AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
			AV22Errors.Add(AV21Error, 0);
			cleanup();
			if (true) return;
		}
		// These per-call values are reset here rather than relied on from initialize. AV110Now is
		// taken once so that S111 and S121 use the same timestamp.
		AV197GAMExternalAuthenticatinInputSDT = new SdtGAMExternalAuthenticatinInputSDT(context) ;
		AV110Now = DateTimeUtil.Now( context);
		AV168isImpersonate = false;
		AV210isOauthError = false;
		AV91UserGUID = "";
		AV60User = new SdtUserSDT(context) ;
		AV221UserAuthTypeName = AV114GAMAuthenticationLoginPar.gxTpr_Userauthtypename;
		// Looks up the authentication type in the repository. It returns the type definition in
		// AV11AuthenticationType and a validity flag. An invalid type skips the whole login body
		// and ends with error 240 below.
		new gamvalidrepositoryauthenticationtype(context ).execute(  AV14CacheRepository,  false, out  AV222MasterAuthRepositoryGUID, ref  AV221UserAuthTypeName, out  AV11AuthenticationType, out  AV83isValidAuthType) ;
		if ( AV83isValidAuthType )
		{
			AV114GAMAuthenticationLoginPar.gxTpr_Userauthtypename = AV221UserAuthTypeName;
			if ( AV11AuthenticationType.gxTpr_Needusername )
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV66UserName)) )
				{
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 79;
					AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
					AV22Errors.Add(AV21Error, 0);
				}
			}
			if ( AV22Errors.Count > 0 )
			{
				cleanup();
				if (true) return;
			}
			// The current URL is stored as FromURL in the login-temp record, so a later step of a
			// redirecting login can reference the page the login started from.
			new gamreturncurrenturl(context ).execute( out  AV17CurrentURL) ;
			// AV191LoginTmpPar gathers everything a multi-step or redirecting login needs:
			// repository, connection, type flags, 2FA settings, session type, application, client
			// state and initial properties. External routines receive it by ref, and
			// gamlogintmpapi "set" stores it when a redirect follows.
			AV191LoginTmpPar.gxTpr_Repositoryguid = AV14CacheRepository.gxTpr_Guid;
			AV191LoginTmpPar.gxTpr_Connectionname = AV190GAMConnectionName;
			AV191LoginTmpPar.gxTpr_Needusername = AV11AuthenticationType.gxTpr_Needusername;
			AV191LoginTmpPar.gxTpr_Namespace = AV14CacheRepository.gxTpr_Namespace;
			AV191LoginTmpPar.gxTpr_Authenticationtypename = AV11AuthenticationType.gxTpr_Name;
			AV191LoginTmpPar.gxTpr_Authenticationimpersonate = AV11AuthenticationType.gxTpr_Impersonate;
			AV191LoginTmpPar.gxTpr_Twofactorauthentication = AV11AuthenticationType.gxTpr_Twofactorauthentication;
			AV191LoginTmpPar.gxTpr_Usetwofactorauthentication = AV114GAMAuthenticationLoginPar.gxTpr_Usetwofactorauthentication;
			AV191LoginTmpPar.gxTpr_Sessiontype = AV177SessionType;
			AV191LoginTmpPar.gxTpr_Rememberuser = AV114GAMAuthenticationLoginPar.gxTpr_Rememberusertype;
			AV191LoginTmpPar.gxTpr_Fromurl = AV17CurrentURL;
			AV191LoginTmpPar.gxTpr_Applicationid = AV114GAMAuthenticationLoginPar.gxTpr_Application.gxTpr_Id;
			AV191LoginTmpPar.gxTpr_Deviceid = AV204ClientInformation.gxTpr_Id;
			AV191LoginTmpPar.gxTpr_Clientstate = AV114GAMAuthenticationLoginPar.gxTpr_Clientstate;
			AV191LoginTmpPar.gxTpr_Initialproperties = AV114GAMAuthenticationLoginPar.gxTpr_Initialproperties;
			// Only session type 3 asks for a redirect client-login URL. The same value 3 later
			// decides that a redirect URL is returned to the caller through aP7 instead of being
			// navigated to.
			if ( AV191LoginTmpPar.gxTpr_Sessiontype == 3 )
			{
				// GXt_char1 is a scratch string for out and ref calls whose result is then
				// assigned to a property. It is reused for the same purpose several times below.
				GXt_char1 = "";
				new gamgetredirect_clientloginurl(context ).execute( out  GXt_char1) ;
				AV191LoginTmpPar.gxTpr_Redirect_clientloginurl = GXt_char1;
			}
			// Second-factor call: the resolved type has 2FA enabled and the caller set
			// Usetwofactorauthentication. The pending session must be verified before the 2FA type
			// is swapped in.
			if ( AV11AuthenticationType.gxTpr_Twofactorauthentication.gxTpr_Enable && AV114GAMAuthenticationLoginPar.gxTpr_Usetwofactorauthentication )
			{
				// gamloadsession writes its errors straight into AV22Errors. If any are present
				// they are discarded, and S121 rebuilds the session and its user flags from the
				// database instead.
				new gamloadsession(context ).execute( AV14CacheRepository, out  AV53Session, out  AV22Errors) ;
				if ( AV22Errors.Count > 0 )
				{
					AV22Errors.Clear();
					S121 ();
					// S121 sets returnInSub false on entry. An early exit happens here only if the
					// subroutine signals it.
					if (returnInSub)
					{
						cleanup();
						if (true) return;
					}
				}
				// The second step continues only when the session loaded without errors, is not
				// anonymous, and has status "T". Any other case ends with error 412.
				if ( ( AV22Errors.Count == 0 ) && ! AV53Session.gxTpr_Isanonymous && ( StringUtil.StrCmp(AV53Session.gxTpr_Status, "T") == 0 ) )
				{
					// 2FA applies when the type forces it for all users or when the session's user
					// has it enabled. Otherwise the call ends with error 411.
					if ( AV11AuthenticationType.gxTpr_Twofactorauthentication.gxTpr_Forceforallusers || AV53Session.gxTpr_User.gxTpr_Enabletwofactorauthentication )
					{
						// Resolves the second-factor type named on the primary type's 2FA
						// settings. The name passes through GXt_char1 because a property cannot be
						// passed by ref, and the possibly rewritten name is stored back.
						GXt_char1 = AV11AuthenticationType.gxTpr_Twofactorauthentication.gxTpr_Authenticationtypename;
						new gamvalidrepositoryauthenticationtype(context ).execute(  AV14CacheRepository,  false, out  AV222MasterAuthRepositoryGUID, ref  GXt_char1, out  AV217AuthenticationType2FA, out  AV218isValidAuthType2FA) ;
						AV11AuthenticationType.gxTpr_Twofactorauthentication.gxTpr_Authenticationtypename = GXt_char1;
						if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-GAMAuthenticationLogin 2FA - Valid &AuthenticationType2FA:"+AV217AuthenticationType2FA.ToJSonString(false, true));
						}
						// A TOTP-based second factor needs TOTP enabled on the session's user;
						// otherwise the call ends with error 483.
						if ( StringUtil.StrCmp(AV217AuthenticationType2FA.gxTpr_Otp.gxTpr_Generationtype, "totp") == 0 )
						{
							if ( ! AV53Session.gxTpr_User.gxTpr_Totpenable )
							{
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 483;
								AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
								AV22Errors.Add(AV21Error, 1);
								cleanup();
								if (true) return;
							}
						}
						// When the 2FA type is valid it replaces AV11AuthenticationType, so the
						// dispatch below runs the second-factor type (for example OTP) instead of
						// the primary one. An invalid 2FA type ends the call with error 501.
						if ( AV218isValidAuthType2FA )
						{
							AV11AuthenticationType = AV217AuthenticationType2FA;
						}
						else
						{
							AV21Error = new SdtErrorSDT(context);
							AV21Error.gxTpr_Code = 501;
							AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
							AV22Errors.Add(AV21Error, 1);
							cleanup();
							if (true) return;
						}
					}
					else
					{
						AV21Error = new SdtErrorSDT(context);
						AV21Error.gxTpr_Code = 411;
						AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
						AV22Errors.Add(AV21Error, 1);
						cleanup();
						if (true) return;
					}
				}
				else
				{
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 412;
					AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
					AV22Errors.Add(AV21Error, 1);
					cleanup();
					if (true) return;
				}
			}
			// A type that impersonates another records the impersonated name. For example, type
			// "A" with Impersonate "B" tags the user with "B", and S111 searches and saves the
			// user under "B" too.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Impersonate)) )
			{
				AV168isImpersonate = true;
				AV167AuthenticationTypeName = AV11AuthenticationType.gxTpr_Impersonate;
			}
			else
			{
				AV167AuthenticationTypeName = AV11AuthenticationType.gxTpr_Name;
			}
			if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMAuthenticationLogin - &AuthenticationType Impersonate:"+StringUtil.BoolToStr( AV168isImpersonate)+":"+AV167AuthenticationTypeName);
			}
			// The user object is seeded with the type name and the normalized user name before the
			// dispatch, because the login routines below take AV60User by ref and extend it.
			AV60User.gxTpr_Authenticationtypename = AV167AuthenticationTypeName;
			AV60User.gxTpr_Name = AV66UserName;
			// The dispatch is keyed by exact, case-sensitive comparison of the type string. The
			// local, API key and OTP routines write errors straight into AV22Errors; the other
			// external providers use AV213AuthErrors.
			if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "GAMLocal") == 0 )
			{
				// Local login fills the user and the security policy, and its out parameter
				// replaces AV22Errors. No user search or update through S111 happens on this path.
				new gamauthenticationlogingamlocal(context ).execute( AV14CacheRepository, AV114GAMAuthenticationLoginPar.gxTpr_Isfromdeploytool, AV11AuthenticationType, AV66UserName, AV70UserPassword, ref  AV60User, out  AV52SecurityPolicy, out  AV22Errors) ;
			}
			else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "APIkey") == 0 )
			{
				// API key login is accepted only when the caller set Restauthentication; otherwise
				// it adds error 602. The scope returned by the key check is exposed through the
				// external output.
				if ( AV114GAMAuthenticationLoginPar.gxTpr_Restauthentication )
				{
					new gamauthenticationloginapikey(context ).execute( AV14CacheRepository, AV114GAMAuthenticationLoginPar.gxTpr_Isfromdeploytool, AV11AuthenticationType, AV66UserName, AV114GAMAuthenticationLoginPar.gxTpr_Apikey, ref  AV60User, AV114GAMAuthenticationLoginPar.gxTpr_Application, out  AV224Scope, out  AV22Errors) ;
					AV202GAMExternalAuthenticationOutput.gxTpr_Scope = AV224Scope;
				}
				else
				{
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 602;
					AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
					AV22Errors.Add(AV21Error, 1);
				}
			}
			else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "OTP") == 0 )
			{
				// Maps the caller's OTP step onto the routine's step. OTP step 1 calls step 2 with
				// an empty password, and OTP step 2 calls step 12 with the supplied password. Any
				// other value adds error 430 and the OTP routine is not called.
				if ( AV114GAMAuthenticationLoginPar.gxTpr_Otpstep == 1 )
				{
					AV215GAMAuthenticationStep = 2;
					AV197GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password = "";
				}
				else if ( AV114GAMAuthenticationLoginPar.gxTpr_Otpstep == 2 )
				{
					AV215GAMAuthenticationStep = 12;
					AV197GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password = AV70UserPassword;
				}
				else
				{
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 430;
					AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
					AV22Errors.Add(AV21Error, 0);
				}
				if ( AV22Errors.Count == 0 )
				{
					AV197GAMExternalAuthenticatinInputSDT.gxTpr_Application = AV114GAMAuthenticationLoginPar.gxTpr_Application;
					// The OTP routine replaces AV22Errors and AV202GAMExternalAuthenticationOutput
					// and may update the user and the session by ref.
					new gamexternalauthenticationotp(context ).execute( AV215GAMAuthenticationStep, AV14CacheRepository, AV11AuthenticationType, AV191LoginTmpPar, ref  AV197GAMExternalAuthenticatinInputSDT, ref  AV192ValidRequiredDataPar, ref  AV60User, ref  AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV22Errors) ;
				}
			}
			else
			{
				// Every remaining provider gets the same input object: user name, password,
				// initial properties, the SSO REST flag and the application.
				AV197GAMExternalAuthenticatinInputSDT.gxTpr_Parm_username = AV66UserName;
				AV197GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password = AV70UserPassword;
				AV197GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties = AV114GAMAuthenticationLoginPar.gxTpr_Initialproperties;
				AV197GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repositoryssorest = AV114GAMAuthenticationLoginPar.gxTpr_Repositoryssorest;
				AV197GAMExternalAuthenticatinInputSDT.gxTpr_Application = AV114GAMAuthenticationLoginPar.gxTpr_Application;
				// Each provider receives a step number. AppleID, Facebook, Google, GAMRemote,
				// Saml20, Twitter and WeChat get 1; ExternalWebService, Custom and GAMRemoteRest
				// get 2. Their errors go to AV213AuthErrors, which is judged separately below.
				if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "AppleID") == 0 )
				{
					new gamexternalauthenticationapple(context ).execute( 1, AV14CacheRepository, AV11AuthenticationType, ref AV191LoginTmpPar, ref AV197GAMExternalAuthenticatinInputSDT, ref AV192ValidRequiredDataPar, ref AV60User, ref AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV213AuthErrors) ;
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "ExternalWebService") == 0 )
				{
					new gamexternalauthenticationwebservice(context ).execute( 2, AV14CacheRepository, AV11AuthenticationType, ref AV191LoginTmpPar, ref AV197GAMExternalAuthenticatinInputSDT, ref AV192ValidRequiredDataPar, ref AV60User, ref AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV213AuthErrors) ;
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Custom") == 0 )
				{
					new gamexternalauthenticationcustom(context ).execute( 2, AV14CacheRepository, AV11AuthenticationType, ref AV191LoginTmpPar, ref AV197GAMExternalAuthenticatinInputSDT, ref AV192ValidRequiredDataPar, ref AV60User, ref AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV213AuthErrors) ;
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Facebook") == 0 )
				{
					new gamexternalauthenticationfacebook(context ).execute( 1, AV14CacheRepository, AV11AuthenticationType, ref AV191LoginTmpPar, ref AV197GAMExternalAuthenticatinInputSDT, ref AV192ValidRequiredDataPar, ref AV60User, ref AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV213AuthErrors) ;
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Google") == 0 )
				{
					new gamexternalauthenticationgoogle(context ).execute( 1, AV14CacheRepository, AV11AuthenticationType, ref AV191LoginTmpPar, ref AV197GAMExternalAuthenticatinInputSDT, ref AV192ValidRequiredDataPar, ref AV60User, ref AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV213AuthErrors) ;
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "GAMRemote") == 0 )
				{
					new gamexternalauthenticationgamremote(context ).execute( 1, AV14CacheRepository, AV11AuthenticationType, ref AV191LoginTmpPar, ref AV197GAMExternalAuthenticatinInputSDT, ref AV192ValidRequiredDataPar, ref AV60User, ref AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV213AuthErrors) ;
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "GAMRemoteRest") == 0 )
				{
					new gamexternalauthenticationgamremoterest(context ).execute( 2, AV14CacheRepository, AV11AuthenticationType, ref AV191LoginTmpPar, ref AV197GAMExternalAuthenticatinInputSDT, ref AV192ValidRequiredDataPar, ref AV60User, ref AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV213AuthErrors) ;
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Oauth20") == 0 )
				{
					// OAuth 2.0 uses step 1 when the type redirects to authenticate and step 2
					// when it does not.
					if ( AV11AuthenticationType.gxTpr_Redirtoauthenticate )
					{
						AV215GAMAuthenticationStep = 1;
					}
					else
					{
						AV215GAMAuthenticationStep = 2;
					}
					new gamexternalauthenticationoauth20(context ).execute( AV215GAMAuthenticationStep, AV14CacheRepository, AV11AuthenticationType, ref AV191LoginTmpPar, ref AV197GAMExternalAuthenticatinInputSDT, ref AV192ValidRequiredDataPar, ref AV60User, ref AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV213AuthErrors) ;
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Saml20") == 0 )
				{
					new gamexternalauthenticationsaml20(context ).execute( 1, AV14CacheRepository, AV11AuthenticationType, ref AV191LoginTmpPar, ref AV197GAMExternalAuthenticatinInputSDT, ref AV192ValidRequiredDataPar, ref AV60User, ref AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV213AuthErrors) ;
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Twitter") == 0 )
				{
					new gamexternalauthenticationtwitter(context ).execute( 1, AV14CacheRepository, AV11AuthenticationType, ref AV191LoginTmpPar, ref AV197GAMExternalAuthenticatinInputSDT, ref AV192ValidRequiredDataPar, ref AV60User, ref AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV213AuthErrors) ;
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "WeChat") == 0 )
				{
					new gamexternalauthenticationwechat(context ).execute( 1, AV14CacheRepository, AV11AuthenticationType, ref AV191LoginTmpPar, ref AV197GAMExternalAuthenticatinInputSDT, ref AV192ValidRequiredDataPar, ref AV60User, ref AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV213AuthErrors) ;
				}
				else
				{
					// An unrecognized type string adds error 3 to AV213AuthErrors, so it is then
					// copied into AV22Errors by the concatenation below.
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 3;
					AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
					AV213AuthErrors.Add(AV21Error, 0);
				}
				AV212isUpdateUser = false;
				// Provider results count as usable when there are no errors or when the first
				// error (index 1) has code 24 or 23. Short-circuit evaluation means Item(1) is
				// read only when the collection is not empty.
				if ( ( AV213AuthErrors.Count == 0 ) || ( ((SdtErrorSDT)AV213AuthErrors.Item(1)).gxTpr_Code == 24 ) || ( ((SdtErrorSDT)AV213AuthErrors.Item(1)).gxTpr_Code == 23 ) )
				{
					// At least one of name, external id or email must be non-blank for the user to
					// be searched and saved. For a non-redirecting type, a result with none of
					// them gives error 5.
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Name)) || ! String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Externalid)) || ! String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Email)) )
					{
						AV212isUpdateUser = true;
					}
					else
					{
						if ( ! AV11AuthenticationType.gxTpr_Redirtoauthenticate )
						{
							AV21Error = new SdtErrorSDT(context);
							AV21Error.gxTpr_Code = 5;
							AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
							AV22Errors.Add(AV21Error, 0);
						}
					}
				}
				else
				{
					// Any other provider error is appended to AV22Errors. This makes the finishing
					// phase below skip and the login-failed event run.
					new gamconcaterrors(context ).execute(  ref AV22Errors,  AV213AuthErrors) ;
				}
				if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMAuthenticationLogin - &isUpdateUser:"+StringUtil.BoolToStr( AV212isUpdateUser)+"  -  RedirToAuthenticate:"+StringUtil.BoolToStr( AV11AuthenticationType.gxTpr_Redirtoauthenticate));
					context.StatusMessage( "GAMTrace-GAMAuthenticationLogin - &User:"+AV60User.ToJSonString(false, true));
					context.StatusMessage( "GAMTrace-GAMAuthenticationLogin - &AuthErrors:"+AV213AuthErrors.ToJSonString(false));
				}
				// S111 runs only for types that do not redirect. Errors with code 23 or 24
				// tolerated above are still appended to AV22Errors at the end of S111.
				if ( AV212isUpdateUser && ! AV11AuthenticationType.gxTpr_Redirtoauthenticate )
				{
					S111 ();
					if (returnInSub)
					{
						cleanup();
						if (true) return;
					}
				}
			}
		}
		else
		{
			// The type name the validation call returned is formatted into the text of error 240.
			AV21Error = new SdtErrorSDT(context);
			AV21Error.gxTpr_Code = 240;
			AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code), AV221UserAuthTypeName, "", "", "", "", "", "", "", "");
			AV22Errors.Add(AV21Error, 0);
		}
		// Finishing phase. It runs only while no error has been recorded.
		if ( AV22Errors.Count == 0 )
		{
			// A redirecting type needs a non-blank provider URL. Otherwise nothing further happens
			// and no redirect URL is returned.
			if ( AV11AuthenticationType.gxTpr_Redirtoauthenticate )
			{
				if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMAuthenticationLogin - &LoginTmpPar SET:"+AV191LoginTmpPar.ToJSonString(false, true));
					context.StatusMessage( "GAMTrace-GAMAuthenticationLogin - &RedirIPServerURL:"+AV200RedirIPServerURL);
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV200RedirIPServerURL)) )
				{
					// When the request comes from a device, its OAuth token is put into the
					// login-temp record as the session token before the record is stored.
					new gamaccessfromdevice(context ).execute( out  AV206OauthToken, out  AV208AppClientID, out  AV205isFromDevice) ;
					if ( AV205isFromDevice )
					{
						AV191LoginTmpPar.gxTpr_Sessiontoken = AV206OauthToken;
					}
					// The record is stored with "set", and the call's errors replace AV22Errors.
					// On failure the output URL stays empty and the page is sent to an empty link.
					new gamlogintmpapi(context ).execute( "set", ref  AV14CacheRepository, ref  AV191LoginTmpPar, out  AV22Errors) ;
					if ( AV22Errors.Count > 0 )
					{
						AV199RedirIPServerOauthURL = "";
						CallWebObject(formatLink(""));
						context.wjLocDisableFrm = 0;
					}
					else
					{
						// For session type 3 the provider URL is returned to the caller through
						// aP7. For other session types the page navigates to it directly.
						if ( AV191LoginTmpPar.gxTpr_Sessiontype == 3 )
						{
							AV199RedirIPServerOauthURL=AV200RedirIPServerURL;
						}
						else
						{
							CallWebObject(formatLink(AV200RedirIPServerURL));
							context.wjLocDisableFrm = 0;
						}
					}
				}
			}
			else
			{
				// After a successful first factor, a 2FA code is generated when single-factor
				// login is not forced, the type has 2FA enabled, this is not already a second-step
				// call, and 2FA is forced for all users or enabled on the user.
				if ( ! AV114GAMAuthenticationLoginPar.gxTpr_Forceonefactorauthentication && AV11AuthenticationType.gxTpr_Twofactorauthentication.gxTpr_Enable && ! AV114GAMAuthenticationLoginPar.gxTpr_Usetwofactorauthentication && ( AV11AuthenticationType.gxTpr_Twofactorauthentication.gxTpr_Forceforallusers || AV60User.gxTpr_Enabletwofactorauthentication ) )
				{
					GXt_char1 = AV11AuthenticationType.gxTpr_Twofactorauthentication.gxTpr_Authenticationtypename;
					new gamvalidrepositoryauthenticationtype(context ).execute(  AV14CacheRepository,  false, out  AV222MasterAuthRepositoryGUID, ref  GXt_char1, out  AV217AuthenticationType2FA, out  AV218isValidAuthType2FA) ;
					AV11AuthenticationType.gxTpr_Twofactorauthentication.gxTpr_Authenticationtypename = GXt_char1;
					if ( AV218isValidAuthType2FA )
					{
						if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-GAMAuthenticationLogin - Valid &AuthenticationType2FA:"+AV217AuthenticationType2FA.ToJSonString(false, true));
						}
						// Same TOTP requirement as in the second-step branch, but without
						// returning early. The error stops code generation through the Count check
						// that follows.
						if ( StringUtil.StrCmp(AV217AuthenticationType2FA.gxTpr_Otp.gxTpr_Generationtype, "totp") == 0 )
						{
							if ( ! AV60User.gxTpr_Totpenable )
							{
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 483;
								AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
								AV22Errors.Add(AV21Error, 1);
							}
						}
						if ( AV22Errors.Count == 0 )
						{
							// Step 1 asks gamotpgeneratecode to produce a code. The resulting
							// one-time-password object, including anything the routine filled in,
							// is returned to the caller inside the external output.
							AV219OneTimePasswordSDT.gxTpr_Step = 1;
							new gamotpgeneratecode(context ).execute( AV14CacheRepository, AV217AuthenticationType2FA, AV191LoginTmpPar, AV114GAMAuthenticationLoginPar.gxTpr_Application, ref AV60User, out AV192ValidRequiredDataPar, ref AV219OneTimePasswordSDT, out AV22Errors, out AV216isCodeOK) ;
							AV202GAMExternalAuthenticationOutput.gxTpr_Onetimepassword = AV219OneTimePasswordSDT;
						}
					}
					else
					{
						AV21Error = new SdtErrorSDT(context);
						AV21Error.gxTpr_Code = 501;
						AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
						AV22Errors.Add(AV21Error, 1);
					}
				}
			}
		}
		// Any error triggers the login-failed event. If the event returns its own errors they
		// replace the original ones completely; if it returns none, the original errors are kept.
		if ( AV22Errors.Count > 0 )
		{
			new gamexecuteeventrepositoryloginfailed(context ).execute( AV14CacheRepository, AV66UserName, AV191LoginTmpPar, AV53Session, AV22Errors, out  AV214LoginFailedErrors) ;
			if ( AV214LoginFailedErrors.Count > 0 )
			{
				AV22Errors.Clear();
				AV22Errors = AV214LoginFailedErrors;
			}
		}
		// On second-step calls AV11AuthenticationType held the 2FA type since the swap. This
		// re-resolves it from the primary type name kept in the login-temp record, so aP3 returns
		// the primary type and aP4 the 2FA type.
		if ( AV191LoginTmpPar.gxTpr_Twofactorauthentication.gxTpr_Enable && AV191LoginTmpPar.gxTpr_Usetwofactorauthentication )
		{
			GXt_char1 = AV191LoginTmpPar.gxTpr_Authenticationtypename;
			new gamvalidrepositoryauthenticationtype(context ).execute(  AV14CacheRepository,  false, out  AV222MasterAuthRepositoryGUID, ref  GXt_char1, out  AV11AuthenticationType, out  AV83isValidAuthType) ;
			AV191LoginTmpPar.gxTpr_Authenticationtypename = GXt_char1;
		}
		if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-&GAMAuthenticationLoginPar:"+AV114GAMAuthenticationLoginPar.ToJSonString(false, true));
			context.StatusMessage( "GAMTrace-&AuthenticationType:"+AV11AuthenticationType.ToJSonString(false, true));
			context.StatusMessage( "GAMTrace-&AuthenticationType2FA:"+AV217AuthenticationType2FA.ToJSonString(false, true));
			context.StatusMessage( "GAMTrace-&User:"+AV60User.ToJSonString(false, true));
			context.StatusMessage( "GAMTrace-&SecurityPolicy:"+AV52SecurityPolicy.ToJSonString(false, true));
			context.StatusMessage( "GAMTrace-&RedirIPServerOauthURL:"+AV199RedirIPServerOauthURL);
			context.StatusMessage( "GAMTrace-&GAMExternalAuthenticationOutput:"+AV202GAMExternalAuthenticationOutput.ToJSonString(false, true));
			context.StatusMessage( "GAMTrace-&GAMAuthenticationUserExecuteEventsSDT:"+AV209GAMAuthenticationUserExecuteEventsSDT.ToJSonString(false, true));
			context.StatusMessage( "GAMTrace-&Errors:"+AV22Errors.ToJSonString(false));
			context.StatusMessage( "GAMTrace-==++-GAMAuthenticationLogin ====== END !!!");
		}
		// cleanup runs on the normal path as well as on every early return, so connections owned
		// by a standalone instance are always closed.
		cleanup();
	}

	/// <summary>
	/// Finds the user the provider returned, optionally auto-registers a device user, rejects the
	/// anonymous user, applies default account flags and then updates or creates the user. Errors
	/// from the searches and the update replace AV22Errors.
	/// </summary>
	protected void S111( )
	{
		/* 'UPDATECREATEUSERINGAM' Routine */
		returnInSub = false;
		if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-GAMAuthenticationLogin ==UpdateCreateUserInGAM ++++++");
		}
		// Name and email are lower-cased and trimmed, the same way as the login name, so searches
		// compare normalized values.
		AV60User.gxTpr_Name = StringUtil.Trim( StringUtil.Lower( AV60User.gxTpr_Name));
		AV60User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV60User.gxTpr_Email));
		// An external id of "0", after trimming, is treated as no external id; for example " 0 "
		// becomes "".
		if ( StringUtil.StrCmp(StringUtil.Trim( AV60User.gxTpr_Externalid), "0") == 0 )
		{
			AV60User.gxTpr_Externalid = "";
		}
		if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Externalid)) )
		{
			AV60User.gxTpr_Externalid = StringUtil.Trim( AV60User.gxTpr_Externalid);
		}
		// GAMRemoteRest users are looked up through the remote search, which uses the login-temp
		// type name and also reports whether the user is deleted. All other types search by
		// external id or email under the resolved type name.
		if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "GAMRemoteRest") == 0 )
		{
			new gamsearchuserbygamremote(context ).execute( AV14CacheRepository, ref  AV60User,  AV11AuthenticationType.gxTpr_Type,  AV191LoginTmpPar.gxTpr_Authenticationtypename,  AV168isImpersonate, ref  AV167AuthenticationTypeName, out  AV91UserGUID, out  AV178UserExist, out  AV220UserIsDlt, out  AV22Errors) ;
		}
		else
		{
			new gamsearchuserbyexternalidemail(context ).execute( AV14CacheRepository, ref  AV60User,  AV11AuthenticationType.gxTpr_Type,  AV11AuthenticationType.gxTpr_Name,  AV168isImpersonate, ref  AV167AuthenticationTypeName, out  AV91UserGUID, out  AV178UserExist, out  AV22Errors) ;
		}
		// When no user was found and the session type is 3, the current session is read. If that
		// read succeeds, the device-detection routine may register the user and fill the GUID and
		// the exists flag.
		if ( ( AV22Errors.Count == 0 ) && ! AV178UserExist && ( AV177SessionType == 3 ) )
		{
			AV54SessionPar.gxTpr_Mode = "READ";
			AV54SessionPar.gxTpr_Type = 3;
			new gamsessionapiread(context ).execute( AV14CacheRepository, AV54SessionPar, out AV53Session, out AV111ErrorsSes) ;
			if ( AV111ErrorsSes.Count == 0 )
			{
				new gamdetectlogindeviceandautoregister(context ).execute( AV14CacheRepository, AV53Session, ref AV60User, out  AV91UserGUID, out  AV178UserExist) ;
			}
		}
		// A result resolving to the repository's anonymous user GUID is refused with error 118.
		// This blocks the update below.
		if ( StringUtil.StrCmp(AV91UserGUID, AV14CacheRepository.gxTpr_Anonymoususerguid) == 0 )
		{
			AV21Error = new SdtErrorSDT(context);
			AV21Error.gxTpr_Code = 118;
			AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
			AV22Errors.Add(AV21Error, 1);
		}
		// Default account flags: active, not deleted, not auto-registered, password never expires,
		// and the last password change is the timestamp captured at the start of the call.
		if ( AV22Errors.Count == 0 )
		{
			AV60User.gxTpr_Namespace = StringUtil.Trim( AV14CacheRepository.gxTpr_Namespace);
			AV60User.gxTpr_Authenticationtypename = StringUtil.Trim( AV167AuthenticationTypeName);
			AV60User.gxTpr_Isdeleted = false;
			AV60User.gxTpr_Isactive = true;
			AV60User.gxTpr_Isautoregistereduser = false;
			AV60User.gxTpr_Dontreceiveinformation = true;
			AV60User.gxTpr_Cannotchangepassword = false;
			AV60User.gxTpr_Mustchangepassword = false;
			AV60User.gxTpr_Passwordneverexpires = true;
			AV60User.gxTpr_Datelastchangepassword = AV110Now;
			// Creates or updates the user from the search result, the impersonation settings and
			// the external output. It also returns the user-events data sent back through aP9, and
			// its errors replace AV22Errors.
			new gamupdateorcreateuseringam(context ).execute( AV14CacheRepository, false, AV66UserName, AV178UserExist, AV220UserIsDlt, AV11AuthenticationType, AV168isImpersonate, AV167AuthenticationTypeName, AV202GAMExternalAuthenticationOutput, ref AV192ValidRequiredDataPar, ref AV91UserGUID, ref AV60User, out AV211isUserOK, out AV97UserDataReqComplete, out AV209GAMAuthenticationUserExecuteEventsSDT, out AV22Errors) ;
		}
		// Non-blocking provider errors (codes 23 and 24 let through earlier) are appended after
		// the update, so the caller still sees them even though the user was saved.
		if ( AV213AuthErrors.Count > 0 )
		{
			new gamconcaterrors(context ).execute( ref  AV22Errors,  AV213AuthErrors) ;
		}
		if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-GAMAuthenticationLogin ==UpdateCreateUserInGAM &Errors:"+AV22Errors.ToJSonString(false));
		}
	}

	/// <summary>
	/// Rebuilds the pending session from the database when gamloadsession failed. It first finds
	/// the user, by API key or by name or email, and then that user's session for this repository,
	/// application, type and time. Each lookup that finds nothing adds error 112.
	/// </summary>
	protected void S121( )
	{
		/* 'GETUSERSESSIONFROMDB' Routine */
		returnInSub = false;
		AV53Session = new SdtSessionSDT(context);
		// The API key route is used only for an APIkey type called with a blank user name and a
		// non-blank key. Every other case uses the name or email lookup.
		if ( ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "APIkey") == 0 ) && ( String.IsNullOrEmpty(StringUtil.RTrim( AV66UserName)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV114GAMAuthenticationLoginPar.gxTpr_Apikey)) ) )
		{
			// The key is resolved to a user GUID, and the call's errors replace AV22Errors.
			new gamgetuserguidgivenapikey(context ).execute( AV14CacheRepository, AV114GAMAuthenticationLoginPar.gxTpr_Apikey, out AV225APIkeyDecrypt, out AV91UserGUID, out AV22Errors) ;
			if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMAuthenticationLogin 2FA - APIkey - &UserGUID:"+AV91UserGUID);
			}
			// The flag starts at 0 and becomes 1 when the cursor yields a row; 0 afterwards means
			// no row matched.
			AV226GXLvl447 = 0;
			/* Using cursor P00762 */
			pr_default.execute(0, new Object[] {AV91UserGUID});
			// The loop runs while the cursor status is not 101 and breaks after the first row, so
			// at most one user row is used.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A286UserGUID = P00762_A286UserGUID[0];
				n286UserGUID = P00762_n286UserGUID[0];
				A40UserName = P00762_A40UserName[0];
				A1154UserEnableTwoFactorAuth = P00762_A1154UserEnableTwoFactorAuth[0];
				n1154UserEnableTwoFactorAuth = P00762_n1154UserEnableTwoFactorAuth[0];
				A1163UserTOTPEnable = P00762_A1163UserTOTPEnable[0];
				n1163UserTOTPEnable = P00762_n1163UserTOTPEnable[0];
				AV226GXLvl447 = 1;
				// The user name is filled from the record, so the login-failed event and the trace
				// see a real name even though the caller sent none.
				AV66UserName = A40UserName;
				AV53Session.gxTpr_User.gxTpr_Guid = StringUtil.Trim( A286UserGUID);
				AV53Session.gxTpr_User.gxTpr_Enabletwofactorauthentication = A1154UserEnableTwoFactorAuth;
				AV53Session.gxTpr_User.gxTpr_Totpenable = A1163UserTOTPEnable;
				break;
			}
			pr_default.close(0);
			if ( AV226GXLvl447 == 0 )
			{
				AV21Error = new SdtErrorSDT(context);
				AV21Error.gxTpr_Code = 112;
				AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
				AV22Errors.Add(AV21Error, 0);
			}
		}
		else
		{
			// The lookup uses the impersonated type name when there is one, matching how the user
			// was saved in S111.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Impersonate)) )
			{
				AV223AuthTypeName = AV11AuthenticationType.gxTpr_Impersonate;
			}
			else
			{
				AV223AuthTypeName = AV11AuthenticationType.gxTpr_Name;
			}
			AV227GXLvl465 = 0;
			AV228Userlogin_1_cacherepository = AV14CacheRepository;
			AV229Userlogin_2_auttypename = AV223AuthTypeName;
			AV230Userlogin_3_username = AV66UserName;
			// The email-format check on the login name is one of the values handed to the cursor's
			// dynamic conditions, together with the repository's user identification setting.
			AV231Udparg4 = new gamisemailregexp(context).executeUdp(  AV230Userlogin_3_username);
			AV231Udparg4 = new gamisemailregexp(context).executeUdp(  AV230Userlogin_3_username);
			// The dynamic parameters must be set before cursor 1 runs. They carry the namespace,
			// user identification, email flag, user columns, requested type name and anonymous
			// GUID that the cursor's conditions are built from.
			pr_default.dynParam(1, new Object[]{ new Object[]{
			                                     AV228Userlogin_1_cacherepository.gxTpr_Namespace ,
			                                     AV228Userlogin_1_cacherepository.gxTpr_Useridentification ,
			                                     AV231Udparg4 ,
			                                     A437UserNameSpace ,
			                                     A40UserName ,
			                                     AV230Userlogin_3_username ,
			                                     A41UserEMail ,
			                                     A358UserAutTypeName ,
			                                     AV229Userlogin_2_auttypename ,
			                                     A1040UserIsDevice ,
			                                     A39UserIsDlt ,
			                                     A286UserGUID ,
			                                     AV228Userlogin_1_cacherepository.gxTpr_Anonymoususerguid } ,
			                                     new int[]{
			                                     10, 10, 10, 10
			                                     }
			});
			/* Using cursor P00763 */
			pr_default.execute(1, new Object[] {AV229Userlogin_2_auttypename, AV228Userlogin_1_cacherepository.gxTpr_Anonymoususerguid, AV228Userlogin_1_cacherepository.gxTpr_Namespace, AV230Userlogin_3_username, AV230Userlogin_3_username, AV230Userlogin_3_username, AV230Userlogin_3_username});
			// Unlike the other two loops, this one reads every matching row with readNext, so when
			// several users match, the values of the last row win.
			while ( (pr_default.getStatus(1) != 101) )
			{
				A286UserGUID = P00763_A286UserGUID[0];
				n286UserGUID = P00763_n286UserGUID[0];
				A39UserIsDlt = P00763_A39UserIsDlt[0];
				A1040UserIsDevice = P00763_A1040UserIsDevice[0];
				A41UserEMail = P00763_A41UserEMail[0];
				A40UserName = P00763_A40UserName[0];
				A358UserAutTypeName = P00763_A358UserAutTypeName[0];
				A437UserNameSpace = P00763_A437UserNameSpace[0];
				A1154UserEnableTwoFactorAuth = P00763_A1154UserEnableTwoFactorAuth[0];
				n1154UserEnableTwoFactorAuth = P00763_n1154UserEnableTwoFactorAuth[0];
				A1163UserTOTPEnable = P00763_A1163UserTOTPEnable[0];
				n1163UserTOTPEnable = P00763_n1163UserTOTPEnable[0];
				AV227GXLvl465 = 1;
				AV53Session.gxTpr_User.gxTpr_Guid = StringUtil.Trim( A286UserGUID);
				AV53Session.gxTpr_User.gxTpr_Enabletwofactorauthentication = A1154UserEnableTwoFactorAuth;
				AV53Session.gxTpr_User.gxTpr_Totpenable = A1163UserTOTPEnable;
				pr_default.readNext(1);
			}
			pr_default.close(1);
			if ( AV227GXLvl465 == 0 )
			{
				AV21Error = new SdtErrorSDT(context);
				AV21Error.gxTpr_Code = 112;
				AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
				AV22Errors.Add(AV21Error, 0);
			}
		}
		// The session is searched only once a user was found. The cursor is given repository id,
		// application id, type name, user GUID and the current time.
		if ( AV22Errors.Count == 0 )
		{
			AV232GXLvl478 = 0;
			/* Using cursor P00764 */
			pr_default.execute(2, new Object[] {AV14CacheRepository.gxTpr_Id, AV114GAMAuthenticationLoginPar.gxTpr_Application.gxTpr_Id, AV11AuthenticationType.gxTpr_Name, AV53Session.gxTpr_User.gxTpr_Guid, AV110Now});
			// The first matching session row is copied into AV53Session and the loop breaks, so at
			// most one session is used.
			while ( (pr_default.getStatus(2) != 101) )
			{
				A1152SesOTPExpire = P00764_A1152SesOTPExpire[0];
				n1152SesOTPExpire = P00764_n1152SesOTPExpire[0];
				A82SesSts = P00764_A82SesSts[0];
				A286UserGUID = P00764_A286UserGUID[0];
				n286UserGUID = P00764_n286UserGUID[0];
				A1093SesAutTypeName = P00764_A1093SesAutTypeName[0];
				n1093SesAutTypeName = P00764_n1093SesAutTypeName[0];
				A1031SesAppId = P00764_A1031SesAppId[0];
				n1031SesAppId = P00764_n1031SesAppId[0];
				A1RepId = P00764_A1RepId[0];
				A276SesToken = P00764_A276SesToken[0];
				A259SesType = P00764_A259SesType[0];
				A83SesURL = P00764_A83SesURL[0];
				A84SesIPAdd = P00764_A84SesIPAdd[0];
				A1043SesDeviceId = P00764_A1043SesDeviceId[0];
				n1043SesDeviceId = P00764_n1043SesDeviceId[0];
				A85BrwId = P00764_A85BrwId[0];
				n85BrwId = P00764_n85BrwId[0];
				A86OpeSysId = P00764_A86OpeSysId[0];
				n86OpeSysId = P00764_n86OpeSysId[0];
				A90SesLogAtt = P00764_A90SesLogAtt[0];
				A91SesLogDate = P00764_A91SesLogDate[0];
				A275SesTimeOut = P00764_A275SesTimeOut[0];
				A502SesLogin = P00764_A502SesLogin[0];
				A1085SesOauthScope = P00764_A1085SesOauthScope[0];
				n1085SesOauthScope = P00764_n1085SesOauthScope[0];
				A892SesAppTokenExp = P00764_A892SesAppTokenExp[0];
				n892SesAppTokenExp = P00764_n892SesAppTokenExp[0];
				A1083SesOauthTokenMaxRenew = P00764_A1083SesOauthTokenMaxRenew[0];
				n1083SesOauthTokenMaxRenew = P00764_n1083SesOauthTokenMaxRenew[0];
				A1084SesOauthTokenExpires = P00764_A1084SesOauthTokenExpires[0];
				n1084SesOauthTokenExpires = P00764_n1084SesOauthTokenExpires[0];
				A94SesEndDate = P00764_A94SesEndDate[0];
				A80SesDate = P00764_A80SesDate[0];
				A1150SesOTP = P00764_A1150SesOTP[0];
				n1150SesOTP = P00764_n1150SesOTP[0];
				AV232GXLvl478 = 1;
				AV53Session.gxTpr_Token = StringUtil.Trim( A276SesToken);
				AV53Session.gxTpr_Date = A80SesDate;
				AV53Session.gxTpr_Type = A259SesType;
				// The status copied here is what the second-step check compares against "T".
				AV53Session.gxTpr_Status = A82SesSts;
				AV53Session.gxTpr_Initialurl = StringUtil.Trim( A83SesURL);
				AV53Session.gxTpr_Initialipaddress = StringUtil.Trim( A84SesIPAdd);
				AV53Session.gxTpr_Initialdeviceid = StringUtil.Trim( A1043SesDeviceId);
				AV53Session.gxTpr_Browserid = A85BrwId;
				AV53Session.gxTpr_Operatingsystemid = A86OpeSysId;
				AV53Session.gxTpr_Loginretrycount = A90SesLogAtt;
				AV53Session.gxTpr_Logindate = A91SesLogDate;
				AV53Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout = (int)(A275SesTimeOut);
				AV53Session.gxTpr_Authenticatedlogin = StringUtil.Trim( A502SesLogin);
				AV53Session.gxTpr_Authenticationtypename = StringUtil.Trim( A1093SesAutTypeName);
				AV53Session.gxTpr_Applicationid = A1031SesAppId;
				AV53Session.gxTpr_Scope = StringUtil.Trim( A1085SesOauthScope);
				AV53Session.gxTpr_Expires = A892SesAppTokenExp;
				AV53Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations = A1083SesOauthTokenMaxRenew;
				AV53Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire = A1084SesOauthTokenExpires;
				AV53Session.gxTpr_Ended = A94SesEndDate;
				// The session counts as ended only when the end date is not null and not
				// DateTime.MinValue. An empty end date reads as still open.
				if ( ! P00764_n94SesEndDate[0] && ! (DateTime.MinValue==A94SesEndDate) )
				{
					AV53Session.gxTpr_Isended = true;
				}
				else
				{
					AV53Session.gxTpr_Isended = false;
				}
				break;
			}
			pr_default.close(2);
			// A missing session adds error 112. The anonymous test below still runs, using the
			// user GUID found earlier.
			if ( AV232GXLvl478 == 0 )
			{
				AV21Error = new SdtErrorSDT(context);
				AV21Error.gxTpr_Code = 112;
				AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV21Error.gxTpr_Code);
				AV22Errors.Add(AV21Error, 0);
			}
			// A session counts as anonymous when its user is the repository's anonymous user, is
			// auto-registered or has a blank GUID. An anonymous session makes the second-step
			// check fail with error 412.
			if ( ( StringUtil.StrCmp(AV53Session.gxTpr_User.gxTpr_Guid, AV14CacheRepository.gxTpr_Anonymoususerguid) == 0 ) || AV53Session.gxTpr_User.gxTpr_Isautoregistereduser || String.IsNullOrEmpty(StringUtil.RTrim( AV53Session.gxTpr_User.gxTpr_Guid)) )
			{
				AV53Session.gxTpr_Isanonymous = true;
			}
			else
			{
				AV53Session.gxTpr_Isanonymous = false;
			}
		}
		if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-GAMAuthenticationLogin 2FA - GetUserSessionFromDB - &Errors:"+AV22Errors.ToJSonString(false));
			context.StatusMessage( "GAMTrace-GAMAuthenticationLogin 2FA - GetUserSessionFromDB - &Session.Token:"+AV53Session.gxTpr_Token);
		}
	}

	/// <summary>
	/// Closes cursors, closes connections only when this instance owns its context (IsMain), and
	/// then ends the procedure through ExitApp.
	/// </summary>
	public override void cleanup( )
	{
		CloseOpenCursors();
		if (IsMain)
		{
			context.CloseConnections();
		}
		ExitApp();
	}

	protected void CloseOpenCursors( )
	{
	}

	/// <summary>
	/// Resets every working field and cursor buffer. It must run before executePrivate because it
	/// also creates pr_default, which binds the buffer arrays to the three cursors.
	/// </summary>
	public override void initialize( )
	{
		AV11AuthenticationType = new SdtCacheRepository_Authentication(context);
		AV217AuthenticationType2FA = new SdtCacheRepository_Authentication(context);
		AV60User = new SdtUserSDT(context);
		AV52SecurityPolicy = new SdtSecurityPolicySDT(context);
		AV199RedirIPServerOauthURL = "";
		AV202GAMExternalAuthenticationOutput = new SdtGAMExternalAuthenticationOutputSDT(context);
		AV209GAMAuthenticationUserExecuteEventsSDT = new SdtGAMAuthenticationUserExecuteEventsSDT(context);
		AV22Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
		AV66UserName = "";
		AV70UserPassword = "";
		AV21Error = new SdtErrorSDT(context);
		AV197GAMExternalAuthenticatinInputSDT = new SdtGAMExternalAuthenticatinInputSDT(context);
		AV110Now = (DateTime)(DateTime.MinValue);
		AV91UserGUID = "";
		AV221UserAuthTypeName = "";
		AV222MasterAuthRepositoryGUID = "";
		AV17CurrentURL = "";
		AV191LoginTmpPar = new SdtLoginTmpParSDT(context);
		AV204ClientInformation = new SdtClientInformation(context);
		AV53Session = new SdtSessionSDT(context);
		AV167AuthenticationTypeName = "";
		AV224Scope = "";
		AV192ValidRequiredDataPar = new SdtValidRequiredDataParSDT(context);
		AV200RedirIPServerURL = "";
		AV213AuthErrors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
		AV206OauthToken = "";
		AV208AppClientID = "";
		AV219OneTimePasswordSDT = new SdtOneTimePasswordSDT(context);
		AV214LoginFailedErrors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
		GXt_char1 = "";
		AV54SessionPar = new SdtAPISessionParSDT(context);
		AV111ErrorsSes = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
		// Starts true; gamupdateorcreateuseringam overwrites it when S111 runs.
		AV97UserDataReqComplete = true;
		AV225APIkeyDecrypt = "";
		scmdbuf = "";
		// Each buffer is a one-element array. A cursor read writes the column value into element
		// 0, and the loops copy it from there into the matching A-prefixed field.
		P00762_A286UserGUID = new string[] {""} ;
		P00762_n286UserGUID = new bool[] {false} ;
		P00762_A40UserName = new string[] {""} ;
		P00762_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
		P00762_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
		P00762_A1163UserTOTPEnable = new bool[] {false} ;
		P00762_n1163UserTOTPEnable = new bool[] {false} ;
		A286UserGUID = "";
		A40UserName = "";
		AV223AuthTypeName = "";
		AV228Userlogin_1_cacherepository = new SdtCacheRepository(context);
		AV229Userlogin_2_auttypename = "";
		AV230Userlogin_3_username = "";
		A437UserNameSpace = "";
		A41UserEMail = "";
		A358UserAutTypeName = "";
		P00763_A286UserGUID = new string[] {""} ;
		P00763_n286UserGUID = new bool[] {false} ;
		P00763_A39UserIsDlt = new bool[] {false} ;
		P00763_A1040UserIsDevice = new bool[] {false} ;
		P00763_A41UserEMail = new string[] {""} ;
		P00763_A40UserName = new string[] {""} ;
		P00763_A358UserAutTypeName = new string[] {""} ;
		P00763_A437UserNameSpace = new string[] {""} ;
		P00763_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
		P00763_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
		P00763_A1163UserTOTPEnable = new bool[] {false} ;
		P00763_n1163UserTOTPEnable = new bool[] {false} ;
		P00764_A1152SesOTPExpire = new DateTime[] {DateTime.MinValue} ;
		P00764_n1152SesOTPExpire = new bool[] {false} ;
		P00764_A82SesSts = new string[] {""} ;
		P00764_A286UserGUID = new string[] {""} ;
		P00764_n286UserGUID = new bool[] {false} ;
		P00764_A1093SesAutTypeName = new string[] {""} ;
		P00764_n1093SesAutTypeName = new bool[] {false} ;
		P00764_A1031SesAppId = new long[1] ;
		P00764_n1031SesAppId = new bool[] {false} ;
		P00764_A1RepId = new int[1] ;
		P00764_A276SesToken = new string[] {""} ;
		P00764_A259SesType = new short[1] ;
		P00764_A83SesURL = new string[] {""} ;
		P00764_A84SesIPAdd = new string[] {""} ;
		P00764_A1043SesDeviceId = new string[] {""} ;
		P00764_n1043SesDeviceId = new bool[] {false} ;
		P00764_A85BrwId = new short[1] ;
		P00764_n85BrwId = new bool[] {false} ;
		P00764_A86OpeSysId = new short[1] ;
		P00764_n86OpeSysId = new bool[] {false} ;
		P00764_A90SesLogAtt = new int[1] ;
		P00764_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
		P00764_A275SesTimeOut = new short[1] ;
		P00764_A502SesLogin = new string[] {""} ;
		P00764_A1085SesOauthScope = new string[] {""} ;
		P00764_n1085SesOauthScope = new bool[] {false} ;
		P00764_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
		P00764_n892SesAppTokenExp = new bool[] {false} ;
		P00764_A1083SesOauthTokenMaxRenew = new short[1] ;
		P00764_n1083SesOauthTokenMaxRenew = new bool[] {false} ;
		P00764_A1084SesOauthTokenExpires = new int[1] ;
		P00764_n1084SesOauthTokenExpires = new bool[] {false} ;
		P00764_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
		P00764_A80SesDate = new DateTime[] {DateTime.MinValue} ;
		P00764_A1150SesOTP = new string[] {""} ;
		P00764_n1150SesOTP = new bool[] {false} ;
		A1152SesOTPExpire = (DateTime)(DateTime.MinValue);
		A82SesSts = "";
		A1093SesAutTypeName = "";
		A276SesToken = "";
		A83SesURL = "";
		A84SesIPAdd = "";
		A1043SesDeviceId = "";
		A91SesLogDate = (DateTime)(DateTime.MinValue);
		A502SesLogin = "";
		A1085SesOauthScope = "";
		A892SesAppTokenExp = (DateTime)(DateTime.MinValue);
		A94SesEndDate = (DateTime)(DateTime.MinValue);
		A80SesDate = (DateTime)(DateTime.MinValue);
		A1150SesOTP = "";
		P00764_n94SesEndDate = new bool[] {false} ;
		// The three inner arrays give the output buffers of cursors 0, 1 and 2 in column order.
		// The execute and readNext calls in S121 use these indexes, so the order here has to match
		// them.
		pr_default = new DataStoreProvider(context, new gamauthenticationlogin__default(),
			new Object[][] {
				new Object[] {
				P00762_A286UserGUID, P00762_A40UserName, P00762_A1154UserEnableTwoFactorAuth, P00762_n1154UserEnableTwoFactorAuth, P00762_A1163UserTOTPEnable, P00762_n1163UserTOTPEnable
				}
				, new Object[] {
				P00763_A286UserGUID, P00763_A39UserIsDlt, P00763_A1040UserIsDevice, P00763_A41UserEMail, P00763_A40UserName, P00763_A358UserAutTypeName, P00763_A437UserNameSpace, P00763_A1154UserEnableTwoFactorAuth, P00763_n1154UserEnableTwoFactorAuth, P00763_A1163UserTOTPEnable,
				P00763_n1163UserTOTPEnable
				}
				, new Object[] {
				P00764_A1152SesOTPExpire, P00764_n1152SesOTPExpire, P00764_A82SesSts, P00764_A286UserGUID, P00764_n286UserGUID, P00764_A1093SesAutTypeName, P00764_n1093SesAutTypeName, P00764_A1031SesAppId, P00764_n1031SesAppId, P00764_A1RepId,
				P00764_A276SesToken, P00764_A259SesType, P00764_A83SesURL, P00764_A84SesIPAdd, P00764_A1043SesDeviceId, P00764_n1043SesDeviceId, P00764_A85BrwId, P00764_n85BrwId, P00764_A86OpeSysId, P00764_n86OpeSysId,
				P00764_A90SesLogAtt, P00764_A91SesLogDate, P00764_A275SesTimeOut, P00764_A502SesLogin, P00764_A1085SesOauthScope, P00764_n1085SesOauthScope, P00764_A892SesAppTokenExp, P00764_n892SesAppTokenExp, P00764_A1083SesOauthTokenMaxRenew, P00764_n1083SesOauthTokenMaxRenew,
				P00764_A1084SesOauthTokenExpires, P00764_n1084SesOauthTokenExpires, P00764_A94SesEndDate, P00764_A80SesDate, P00764_A1150SesOTP, P00764_n1150SesOTP
				}
			}
		);
	}

	/// <summary>
	/// Session type copied from the request. The value 3 drives the redirect-URL handling and the
	/// device auto-registration check.
	/// </summary>
	private short AV177SessionType ;
	private short AV215GAMAuthenticationStep ;
	/// <summary>
	/// Row-found flags for the three cursors in S121: 0 means no row matched, 1 means at least one
	/// row was read.
	/// </summary>
	private short AV226GXLvl447 ;
	private short AV227GXLvl465 ;
	private short AV232GXLvl478 ;
	private short A259SesType ;
	private short A85BrwId ;
	private short A86OpeSysId ;
	private short A275SesTimeOut ;
	private short A1083SesOauthTokenMaxRenew ;
	private int A1RepId ;
	private int A90SesLogAtt ;
	private int A1084SesOauthTokenExpires ;
	private long A1031SesAppId ;
	private string AV190GAMConnectionName ;
	private string AV70UserPassword ;
	private string AV91UserGUID ;
	private string AV221UserAuthTypeName ;
	private string AV222MasterAuthRepositoryGUID ;
	private string AV167AuthenticationTypeName ;
	private string AV206OauthToken ;
	private string AV208AppClientID ;
	private string GXt_char1 ;
	private string scmdbuf ;
	private string A286UserGUID ;
	private string AV223AuthTypeName ;
	private string AV229Userlogin_2_auttypename ;
	private string AV228Userlogin_1_cacherepository_gxTpr_Namespace ;
	private string AV228Userlogin_1_cacherepository_gxTpr_Useridentification ;
	private string AV228Userlogin_1_cacherepository_gxTpr_Anonymoususerguid ;
	private string A437UserNameSpace ;
	private string A358UserAutTypeName ;
	private string A82SesSts ;
	private string A1093SesAutTypeName ;
	private string A276SesToken ;
	private string A84SesIPAdd ;
	private string A1043SesDeviceId ;
	private DateTime AV110Now ;
	private DateTime A1152SesOTPExpire ;
	private DateTime A91SesLogDate ;
	private DateTime A892SesAppTokenExp ;
	private DateTime A94SesEndDate ;
	private DateTime A80SesDate ;
	private bool AV168isImpersonate ;
	private bool AV210isOauthError ;
	private bool AV83isValidAuthType ;
	/// <summary>
	/// Early-exit signal from the S111 and S121 subroutines. Each resets it to false on entry, and
	/// executePrivate tests it after each call.
	/// </summary>
	private bool returnInSub ;
	private bool AV218isValidAuthType2FA ;
	private bool AV212isUpdateUser ;
	private bool AV205isFromDevice ;
	private bool GXt_boolean2 ;
	private bool AV216isCodeOK ;
	private bool AV178UserExist ;
	private bool AV220UserIsDlt ;
	private bool AV211isUserOK ;
	private bool AV97UserDataReqComplete ;
	private bool n286UserGUID ;
	private bool A1154UserEnableTwoFactorAuth ;
	private bool n1154UserEnableTwoFactorAuth ;
	private bool A1163UserTOTPEnable ;
	private bool n1163UserTOTPEnable ;
	private bool AV231Udparg4 ;
	private bool A1040UserIsDevice ;
	private bool A39UserIsDlt ;
	private bool n1152SesOTPExpire ;
	private bool n1093SesAutTypeName ;
	private bool n1031SesAppId ;
	private bool n1043SesDeviceId ;
	private bool n85BrwId ;
	private bool n86OpeSysId ;
	private bool n1085SesOauthScope ;
	private bool n892SesAppTokenExp ;
	private bool n1083SesOauthTokenMaxRenew ;
	private bool n1084SesOauthTokenExpires ;
	private bool n1150SesOTP ;
	private string AV199RedirIPServerOauthURL ;
	private string AV66UserName ;
	private string AV17CurrentURL ;
	private string AV224Scope ;
	private string AV200RedirIPServerURL ;
	private string AV225APIkeyDecrypt ;
	private string A40UserName ;
	private string AV230Userlogin_3_username ;
	private string A41UserEMail ;
	private string A83SesURL ;
	private string A502SesLogin ;
	private string A1085SesOauthScope ;
	private string A1150SesOTP ;
	private IGxDataStore dsGAM ;
	private IGxDataStore dsDefault ;
	private SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ;
	private IDataStoreProvider pr_default ;
	private string[] P00762_A286UserGUID ;
	private bool[] P00762_n286UserGUID ;
	private string[] P00762_A40UserName ;
	private bool[] P00762_A1154UserEnableTwoFactorAuth ;
	private bool[] P00762_n1154UserEnableTwoFactorAuth ;
	private bool[] P00762_A1163UserTOTPEnable ;
	private bool[] P00762_n1163UserTOTPEnable ;
	private string[] P00763_A286UserGUID ;
	private bool[] P00763_n286UserGUID ;
	private bool[] P00763_A39UserIsDlt ;
	private bool[] P00763_A1040UserIsDevice ;
	private string[] P00763_A41UserEMail ;
	private string[] P00763_A40UserName ;
	private string[] P00763_A358UserAutTypeName ;
	private string[] P00763_A437UserNameSpace ;
	private bool[] P00763_A1154UserEnableTwoFactorAuth ;
	private bool[] P00763_n1154UserEnableTwoFactorAuth ;
	private bool[] P00763_A1163UserTOTPEnable ;
	private bool[] P00763_n1163UserTOTPEnable ;
	private DateTime[] P00764_A1152SesOTPExpire ;
	private bool[] P00764_n1152SesOTPExpire ;
	private string[] P00764_A82SesSts ;
	private string[] P00764_A286UserGUID ;
	private bool[] P00764_n286UserGUID ;
	private string[] P00764_A1093SesAutTypeName ;
	private bool[] P00764_n1093SesAutTypeName ;
	private long[] P00764_A1031SesAppId ;
	private bool[] P00764_n1031SesAppId ;
	private int[] P00764_A1RepId ;
	private string[] P00764_A276SesToken ;
	private short[] P00764_A259SesType ;
	private string[] P00764_A83SesURL ;
	private string[] P00764_A84SesIPAdd ;
	private string[] P00764_A1043SesDeviceId ;
	private bool[] P00764_n1043SesDeviceId ;
	private short[] P00764_A85BrwId ;
	private bool[] P00764_n85BrwId ;
	private short[] P00764_A86OpeSysId ;
	private bool[] P00764_n86OpeSysId ;
	private int[] P00764_A90SesLogAtt ;
	private DateTime[] P00764_A91SesLogDate ;
	private short[] P00764_A275SesTimeOut ;
	private string[] P00764_A502SesLogin ;
	private string[] P00764_A1085SesOauthScope ;
	private bool[] P00764_n1085SesOauthScope ;
	private DateTime[] P00764_A892SesAppTokenExp ;
	private bool[] P00764_n892SesAppTokenExp ;
	private short[] P00764_A1083SesOauthTokenMaxRenew ;
	private bool[] P00764_n1083SesOauthTokenMaxRenew ;
	private int[] P00764_A1084SesOauthTokenExpires ;
	private bool[] P00764_n1084SesOauthTokenExpires ;
	private DateTime[] P00764_A94SesEndDate ;
	private DateTime[] P00764_A80SesDate ;
	private string[] P00764_A1150SesOTP ;
	private bool[] P00764_n1150SesOTP ;
	private bool[] P00764_n94SesEndDate ;
	private SdtCacheRepository_Authentication aP3_AuthenticationType ;
	private SdtCacheRepository_Authentication aP4_AuthenticationType2FA ;
	private SdtUserSDT aP5_User ;
	private SdtSecurityPolicySDT aP6_SecurityPolicy ;
	private string aP7_RedirIPServerOauthURL ;
	private SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutput ;
	private SdtGAMAuthenticationUserExecuteEventsSDT aP9_GAMAuthenticationUserExecuteEventsSDT ;
	private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
	/// <summary>
	/// Main error collection returned to the caller. Many sub-procedure calls replace it outright
	/// through their out parameters rather than appending to it.
	/// </summary>
	private GXBaseCollection<SdtErrorSDT> AV22Errors ;
	/// <summary>
	/// Errors from the external providers, kept apart so that codes 23 and 24 can be tolerated
	/// before they are merged into AV22Errors.
	/// </summary>
	private GXBaseCollection<SdtErrorSDT> AV213AuthErrors ;
	private GXBaseCollection<SdtErrorSDT> AV214LoginFailedErrors ;
	private GXBaseCollection<SdtErrorSDT> AV111ErrorsSes ;
	private SdtCacheRepository AV14CacheRepository ;
	private SdtCacheRepository AV228Userlogin_1_cacherepository ;
	/// <summary>
	/// Active authentication type. It starts as the requested type, is replaced by the 2FA type on
	/// second-step calls, and is re-resolved to the primary type before return.
	/// </summary>
	private SdtCacheRepository_Authentication AV11AuthenticationType ;
	private SdtCacheRepository_Authentication AV217AuthenticationType2FA ;
	private SdtErrorSDT AV21Error ;
	private SdtClientInformation AV204ClientInformation ;
	private SdtGAMAuthenticationLoginParSDT AV114GAMAuthenticationLoginPar ;
	private SdtGAMAuthenticationUserExecuteEventsSDT AV209GAMAuthenticationUserExecuteEventsSDT ;
	private SdtGAMExternalAuthenticatinInputSDT AV197GAMExternalAuthenticatinInputSDT ;
	private SdtGAMExternalAuthenticationOutputSDT AV202GAMExternalAuthenticationOutput ;
	private SdtOneTimePasswordSDT AV219OneTimePasswordSDT ;
	/// <summary>
	/// Login-temp record shared with the external routines and stored through gamlogintmpapi before
	/// a redirect.
	/// </summary>
	private SdtLoginTmpParSDT AV191LoginTmpPar ;
	private SdtSecurityPolicySDT AV52SecurityPolicy ;
	/// <summary>
	/// Pending or current session. It is filled by gamloadsession or S121 and passed by ref to the
	/// external routines.
	/// </summary>
	private SdtSessionSDT AV53Session ;
	private SdtUserSDT AV60User ;
	private SdtAPISessionParSDT AV54SessionPar ;
	private SdtValidRequiredDataParSDT AV192ValidRequiredDataPar ;
}

}
