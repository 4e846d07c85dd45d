/*
 * Runs one step of a login against a remote GAM server over HTTP, chosen by the step number: a
 * password-grant token request, a refresh-token request, a token expiry call, or a sign-out handed
 * to gamremotelogout. The token request and the refresh both end in S121, which posts to a URL
 * built from the version path and reads the JSON token response; only the password step then calls
 * S131 to fetch the user profile into AV35User. When a remote server key is set, request values
 * are packed into one string, encrypted with Encrypt64 and sent as "key", and responses are
 * decrypted with Decrypt64; otherwise each value travels as a plain form variable or header.
 * Non-200 responses go to S141, which turns the body into entries of AV13Errors. All routines
 * share state through private fields and the returnInSub flag, and initialize must run before
 * executePrivate so the HTTP client and output objects exist.
 */
using System;
using GeneXus.Utils;
using GeneXus.Cache2;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Security.API;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Http;
using GeneXus.Http.Client;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Procedure object holding every input, output and working value in fields, so the subroutines
	/// S111 to S171 exchange data only through those fields and the returnInSub flag.
	/// </summary>
	public class gamexternalauthenticationgamremoterest : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: builds its own context and loads the data stores, and marks the
		/// instance as main so cleanup also closes the context's connections.
		/// </summary>
		public gamexternalauthenticationgamremoterest( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Constructor for calls inside an existing context; IsMain is false, so cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public gamexternalauthenticationgamremoterest( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Copies the inputs into fields, runs initialize and executePrivate, then copies the
		/// fields back to every ref and out parameter. S171 and gamconvertoauthuserinfotouser can
		/// replace AV35User, AV17GAMExternalAuthenticationOutputSDT and AV13Errors through out
		/// parameters, so callers must use the references returned here rather than the objects
		/// they passed in.
		/// </summary>
		public void execute( short aP0_GAMAuthenticationStep ,
							 SdtCacheRepository aP1_CacheRepository ,
							 SdtCacheRepository_Authentication aP2_AuthenticationType ,
							 ref SdtLoginTmpParSDT aP3_LoginTmpPar ,
							 ref SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ,
							 ref SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ,
							 ref SdtUserSDT aP6_User ,
							 ref SdtSessionSDT aP7_Session ,
							 out string aP8_RedirToURL ,
							 out SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ,
							 out GXBaseCollection<SdtErrorSDT> aP10_Errors )
		{
			this.AV15GAMAuthenticationStep = aP0_GAMAuthenticationStep;
			this.AV10CacheRepository = aP1_CacheRepository;
			this.AV9AuthenticationType = aP2_AuthenticationType;
			this.AV24LoginTmpPar = aP3_LoginTmpPar;
			this.AV16GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			this.AV36ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			this.AV35User = aP6_User;
			this.AV30Session = aP7_Session;
			this.AV27RedirToURL = "" ;
			this.AV17GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize rebuilds the output objects and the working fields a second time, but it
			// does not touch the input fields set above.
			initialize();
			executePrivate();
			aP3_LoginTmpPar=this.AV24LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV16GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV36ValidRequiredDataPar;
			aP6_User=this.AV35User;
			aP7_Session=this.AV30Session;
			aP8_RedirToURL=this.AV27RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV17GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV13Errors;
		}

		/// <summary>
		/// Same run as execute, but the error collection is returned instead of being passed out;
		/// the aP10_Errors field only serves as the out target here.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( short aP0_GAMAuthenticationStep ,
														 SdtCacheRepository aP1_CacheRepository ,
														 SdtCacheRepository_Authentication aP2_AuthenticationType ,
														 ref SdtLoginTmpParSDT aP3_LoginTmpPar ,
														 ref SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ,
														 ref SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ,
														 ref SdtUserSDT aP6_User ,
														 ref SdtSessionSDT aP7_Session ,
														 out string aP8_RedirToURL ,
														 out SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT )
		{
			execute(aP0_GAMAuthenticationStep, aP1_CacheRepository, aP2_AuthenticationType, ref aP3_LoginTmpPar, ref aP4_GAMExternalAuthenticatinInputSDT, ref aP5_ValidRequiredDataPar, ref aP6_User, ref aP7_Session, out aP8_RedirToURL, out aP9_GAMExternalAuthenticationOutputSDT, out aP10_Errors);
			return AV13Errors ;
		}

		/// <summary>
		/// Builds a separate main instance with its own context, copies the inputs and this
		/// context's submit configuration into it, initializes it, and hands it to Submit, which
		/// runs executePrivateCatch with that instance as state.
		/// </summary>
		public void executeSubmit( short aP0_GAMAuthenticationStep ,
								   SdtCacheRepository aP1_CacheRepository ,
								   SdtCacheRepository_Authentication aP2_AuthenticationType ,
								   ref SdtLoginTmpParSDT aP3_LoginTmpPar ,
								   ref SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ,
								   ref SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ,
								   ref SdtUserSDT aP6_User ,
								   ref SdtSessionSDT aP7_Session ,
								   out string aP8_RedirToURL ,
								   out SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ,
								   out GXBaseCollection<SdtErrorSDT> aP10_Errors )
		{
			gamexternalauthenticationgamremoterest objgamexternalauthenticationgamremoterest;
			objgamexternalauthenticationgamremoterest = new gamexternalauthenticationgamremoterest();
			objgamexternalauthenticationgamremoterest.AV15GAMAuthenticationStep = aP0_GAMAuthenticationStep;
			objgamexternalauthenticationgamremoterest.AV10CacheRepository = aP1_CacheRepository;
			objgamexternalauthenticationgamremoterest.AV9AuthenticationType = aP2_AuthenticationType;
			objgamexternalauthenticationgamremoterest.AV24LoginTmpPar = aP3_LoginTmpPar;
			objgamexternalauthenticationgamremoterest.AV16GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			objgamexternalauthenticationgamremoterest.AV36ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			objgamexternalauthenticationgamremoterest.AV35User = aP6_User;
			objgamexternalauthenticationgamremoterest.AV30Session = aP7_Session;
			objgamexternalauthenticationgamremoterest.AV27RedirToURL = "" ;
			objgamexternalauthenticationgamremoterest.AV17GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			objgamexternalauthenticationgamremoterest.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamexternalauthenticationgamremoterest.context.SetSubmitInitialConfig(context);
			objgamexternalauthenticationgamremoterest.initialize();
			Submit( executePrivateCatch,objgamexternalauthenticationgamremoterest);
			aP3_LoginTmpPar=this.AV24LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV16GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV36ValidRequiredDataPar;
			aP6_User=this.AV35User;
			aP7_Session=this.AV30Session;
			aP8_RedirToURL=this.AV27RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV17GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV13Errors;
		}

		/// <summary>
		/// Submit callback: runs executePrivate on the instance passed as state, writes any
		/// exception to the event log with a fixed source label, then rethrows it so the failure is
		/// not swallowed.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamexternalauthenticationgamremoterest)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		/// <summary>
		/// Dispatches on the step number: 2 runs S111, 5 runs S151, 6 runs S161, 9 runs S171, and
		/// any other value does no work beyond the tracing. A subroutine that sets returnInSub ends
		/// the run early, skipping the closing trace but still calling cleanup.
		/// </summary>
		void executePrivate( )
		{
			// When tracing is enabled, every input is written to the status messages as JSON
			// before any work starts, with the client secret and the server key left blank.
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMExternalAuthenticationGAMRemoteRest ====== START ---") ;
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV15GAMAuthenticationStep), 4, 0));
				string traceClientSecret = AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientsecret;
				string traceServerKey = AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverkey;
				AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientsecret = "";
				AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverkey = "";
				try
				{
					context.StatusMessage( "GAMTrace-Parm2:"+AV10CacheRepository.ToJSonString(false, true));
					context.StatusMessage( "GAMTrace-Parm3:"+AV9AuthenticationType.ToJSonString(false, true));
				}
				finally
				{
					// The finally block restores the client secret and server key even if JSON
					// serialization throws; S111 and S151 read both values later to build their
					// requests.
					AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientsecret = traceClientSecret;
					AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverkey = traceServerKey;
				}
				context.StatusMessage( "GAMTrace-Parm4:"+AV24LoginTmpPar.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm5:"+AV16GAMExternalAuthenticatinInputSDT.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm6:"+AV36ValidRequiredDataPar.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm7:"+AV35User.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm8:"+AV30Session.ToJSonString(false, true));
			}
			// The time is taken once, before any HTTP call, so the expiry computed in S121 counts
			// from the start of the step, not from when the response arrives.
			AV25Now = DateTimeUtil.Now( context);
			if ( AV15GAMAuthenticationStep == 2 )
			{
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			else if ( AV15GAMAuthenticationStep == 5 )
			{
				/* Execute user subroutine: S151 */
				S151 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			else if ( AV15GAMAuthenticationStep == 6 )
			{
				/* Execute user subroutine: S161 */
				S161 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			else if ( AV15GAMAuthenticationStep == 9 )
			{
				/* Execute user subroutine: S171 */
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			// The closing trace runs for every step that did not end early, including unknown step
			// numbers, and shows the output SDT, the redirect URL and the collected errors.
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteRest GAMExternalAuthenticationOutput:"+AV17GAMExternalAuthenticationOutputSDT.ToJSonString(false, true)) ;
				context.StatusMessage( "GAMTrace-GAMRemoteRest Redirect:"+AV27RedirToURL) ;
				context.StatusMessage( "GAMTrace-GAMRemoteRest &Errors.:"+AV13Errors.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationGAMRemoteRest ====== END !!!") ;
			}
			cleanup();
		}

		/// <summary>
		/// Builds the password-grant request on the HTTP client created by initialize, then calls
		/// S121 to send it. The request goes out either as one encrypted "key" value or as separate
		/// form variables, chosen by whether a remote server key is set.
		/// </summary>
		protected void S111( )
		{
			/* 'GETACCESSTOKEN' Routine */
			returnInSub = false;
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteRest ==GetAccessToken ++++++") ;
			}
			AV21grant_type = "password";
			AV22httpClient = new GxHttpClient( context);
			AV22httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteRest AddHeader: Content-type:application/x-www-form-urlencoded");
			}
			// Base scope comes from the authentication function. Any value other than the two
			// tested leaves AV29Scope as initialize set it (empty), so the flags below then
			// produce a scope that starts with "+".
			if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Function, "OnlyAuthentication") == 0 )
			{
				AV29Scope = "gam_user_data";
			}
			else if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Function, "AuthenticationAndRoles") == 0 )
			{
				AV29Scope = "gam_user_data+gam_user_roles";
			}
			// Each enabled flag appends one scope joined by "+". Example: AuthenticationAndRoles
			// with the additional-data flag on gives
			// "gam_user_data+gam_user_roles+gam_user_additional_data".
			if ( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Adduseradditionaldatascope )
			{
				AV29Scope += "+gam_user_additional_data";
			}
			if ( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Addsessioninitialpropertiesscope )
			{
				AV29Scope += "+session_initial_prop";
			}
			if ( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Addsessionapplicationdatascope )
			{
				AV29Scope += "+session_app_data";
			}
			// The extra scope is appended only when it is non-blank after trimming, but the
			// untrimmed value is what gets appended.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Additionalscope))) )
			{
				AV29Scope = AV29Scope + "+" + AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Additionalscope;
			}
			// URL-encoding of the scope happens only on the plain form path; on the encrypted path
			// the raw scope with its "+" separators goes into the string that gets encrypted.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverkey)) )
			{
				GXt_char1 = AV29Scope;
				new gamurlencode(context ).execute(  AV29Scope, out  GXt_char1) ;
				AV29Scope = GXt_char1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverkey)) )
			{
				// Encrypted path: the pieces form one query-style string,
				// grant_type=password[&client_secret=…]&scope=…&username=…&password=…, then the
				// optional authentication type name and initial properties. No value is encoded
				// before it is joined in.
				AV32StringToEncrypt = "grant_type=" + AV21grant_type;
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientsecret)) )
				{
					AV32StringToEncrypt = AV32StringToEncrypt + "&client_secret=" + AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientsecret;
				}
				AV32StringToEncrypt = AV32StringToEncrypt + "&scope=" + AV29Scope;
				AV32StringToEncrypt = AV32StringToEncrypt + "&username=" + AV16GAMExternalAuthenticatinInputSDT.gxTpr_Parm_username;
				AV32StringToEncrypt = AV32StringToEncrypt + "&password=" + AV16GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password;
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteauthenticationtypename)) )
				{
					AV32StringToEncrypt = AV32StringToEncrypt + "&authentication_type_name=" + AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteauthenticationtypename;
				}
				// Initial properties are sent only when the collection has at least one item,
				// serialized as JSON.
				if ( AV16GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties.Count > 0 )
				{
					AV32StringToEncrypt = AV32StringToEncrypt + "&initial_properties=" + StringUtil.Trim( AV16GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties.ToJSonString(false));
				}
				if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: key: ******");
				}
				// The whole string is encrypted with the server key; only client_id and the
				// repository values are sent alongside it in clear form.
				AV20GAMRemoteParam = Encrypt64( AV32StringToEncrypt, AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverkey);
				AV22httpClient.AddVariable("client_id", AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientid);
				AV22httpClient.AddVariable("key", AV20GAMRemoteParam);
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoterepositoryguid)) )
				{
					AV22httpClient.AddVariable("repository", AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoterepositoryguid);
				}
				// repository_ssorest is sent in every case: the input's value when non-blank,
				// otherwise the cached repository GUID.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repositoryssorest)) )
				{
					AV22httpClient.AddVariable("repository_ssorest", StringUtil.Trim( AV16GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repositoryssorest));
				}
				else
				{
					AV22httpClient.AddVariable("repository_ssorest", StringUtil.Trim( AV10CacheRepository.gxTpr_Guid));
				}
			}
			else
			{
				// Plain path: each value becomes its own form variable, in the same order as the
				// encrypted string. Trace lines mask the secret and the password, but username,
				// scope and client_id are written as they are.
				AV22httpClient.AddVariable("grant_type", AV21grant_type);
				if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: client_id: " + AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientid);
				}
				AV22httpClient.AddVariable("client_id", AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientid);
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientsecret)) )
				{
					if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: client_secret: ******");
					}
					AV22httpClient.AddVariable("client_secret", AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientsecret);
				}
				if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: scope: " + AV29Scope);
				}
				AV22httpClient.AddVariable("scope", AV29Scope);
				if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: username: " + AV16GAMExternalAuthenticatinInputSDT.gxTpr_Parm_username);
				}
				AV22httpClient.AddVariable("username", AV16GAMExternalAuthenticatinInputSDT.gxTpr_Parm_username);
				if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: password: ******");
				}
				AV22httpClient.AddVariable("password", AV16GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password);
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteauthenticationtypename)) )
				{
					if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: authentication_type_name: " + AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteauthenticationtypename);
					}
					AV22httpClient.AddVariable("authentication_type_name", AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteauthenticationtypename);
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoterepositoryguid)) )
				{
					if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: repository: " + AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoterepositoryguid);
					}
					AV22httpClient.AddVariable("repository", AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoterepositoryguid);
				}
				// Same rule as the encrypted path: the input's repository_ssorest value when
				// present, else the cache repository GUID.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repositoryssorest)) )
				{
					AV22httpClient.AddVariable("repository_ssorest", StringUtil.Trim( AV16GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repositoryssorest));
				}
				else
				{
					AV22httpClient.AddVariable("repository_ssorest", StringUtil.Trim( AV10CacheRepository.gxTpr_Guid));
				}
				if ( AV16GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties.Count > 0 )
				{
					if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: initial_properties: " + AV16GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties.ToJSonString(false));
					}
					AV22httpClient.AddVariable("initial_properties", StringUtil.Trim( AV16GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties.ToJSonString(false)));
				}
			}
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				return;
			}
		}

		/// <summary>
		/// Sends the token request prepared by S111 or S151 on the shared AV22httpClient, so the
		/// caller must have added all variables and headers first. It parses the response into the
		/// output SDT and, only for step 2, calls S131 for the user profile.
		/// </summary>
		protected void S121( )
		{
			/* 'GETACCESSTOKENAPI' Routine */
			returnInSub = false;
			// Version "v1.0" uses the /oauth/access_token path plus a GeneXus-Agent header; any
			// other version, v1.1 included, gives the versioned path. Example: server URL S and
			// version v2.0 give S/oauth/gam/v2.0/access_token.
			if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Versionpath, "v1.0") == 0 )
			{
				AV22httpClient.AddHeader("GeneXus-Agent", "SmartDevice Application");
				AV31StrCall = StringUtil.Trim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverurl) + "/oauth/access_token";
			}
			else
			{
				AV31StrCall = StringUtil.Trim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverurl) + "/oauth/gam/" + AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Versionpath + "/access_token";
			}
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				// Step 2 is the password grant; the only other caller is S151, so the trace labels
				// anything else as a refresh.
				if ( AV15GAMAuthenticationStep == 2 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteRest Token URL:" + AV31StrCall);
				}
				else
				{
					context.StatusMessage( "GAMTrace-GAMRemoteRest RefreshToken URL:" + AV31StrCall);
				}
			}
			AV22httpClient.Execute("POST", AV31StrCall);
			// The raw body stays in AV28ResultHttpC, and S141 reads it from there when the status
			// is not 200.
			AV28ResultHttpC = AV22httpClient.ToString();
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				if ( AV15GAMAuthenticationStep == 2 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteRest Token Response:" + StringUtil.Trim( AV28ResultHttpC));
				}
				else
				{
					context.StatusMessage( "GAMTrace-GAMRemoteRest RefreshToken Response:" + StringUtil.Trim( AV28ResultHttpC));
				}
			}
			// Only a 200 response is parsed as a token. With a server key the body is first
			// decrypted with the same key, and tracing then shows both the encrypted and the
			// decrypted text.
			if ( AV22httpClient.StatusCode == 200 )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverkey)) )
				{
					AV28ResultHttpC = Decrypt64( AV28ResultHttpC, AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverkey);
					if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
					{
						if ( AV15GAMAuthenticationStep == 2 )
						{
							context.StatusMessage( "GAMTrace-GAMRemoteRest Token Response:" + StringUtil.Trim( AV28ResultHttpC));
						}
						else
						{
							context.StatusMessage( "GAMTrace-GAMRemoteRest RefreshToken Response:" + StringUtil.Trim( AV28ResultHttpC));
						}
					}
				}
				AV40Oauth20AccessTokenSDT.FromJSonString(AV28ResultHttpC, null);
				// A 200 response without an access token is reported as error 272, with the
				// authentication type description filled into the message.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV40Oauth20AccessTokenSDT.gxTpr_Access_token)) )
				{
					// gamspecialtokenisssorest checks the access token; its boolean result, stored
					// in AV23isSSORest, decides in S131 whether the Client_id and Repository
					// headers are added.
					GXt_boolean2 = AV23isSSORest;
					new gamspecialtokenisssorest(context ).execute(  AV40Oauth20AccessTokenSDT.gxTpr_Access_token, out  AV38ServerToken, out  AV34TokenSSORest, out  AV39GAMArraySpecialToken, out  GXt_boolean2) ;
					AV23isSSORest = GXt_boolean2;
					AV17GAMExternalAuthenticationOutputSDT.gxTpr_Access_token = AV40Oauth20AccessTokenSDT.gxTpr_Access_token;
					AV17GAMExternalAuthenticationOutputSDT.gxTpr_Token_type = AV40Oauth20AccessTokenSDT.gxTpr_Token_type;
					// expires_in is turned from seconds into an absolute date-time by adding it to
					// the start time. Example: a start of 10:00:00 with expires_in 3600 gives
					// 11:00:00. A zero or negative value leaves Expires_in at its default.
					if ( AV40Oauth20AccessTokenSDT.gxTpr_Expires_in > 0 )
					{
						AV14ExpiresDateTime = DateTimeUtil.TAdd( AV25Now, AV40Oauth20AccessTokenSDT.gxTpr_Expires_in);
						AV17GAMExternalAuthenticationOutputSDT.gxTpr_Expires_in = AV14ExpiresDateTime;
					}
					AV17GAMExternalAuthenticationOutputSDT.gxTpr_Refresh_token = AV40Oauth20AccessTokenSDT.gxTpr_Refresh_token;
					AV17GAMExternalAuthenticationOutputSDT.gxTpr_Scope = AV40Oauth20AccessTokenSDT.gxTpr_Scope;
					AV17GAMExternalAuthenticationOutputSDT.gxTpr_User_id = AV40Oauth20AccessTokenSDT.gxTpr_User_guid;
					// Only the password step fetches the user profile; a refresh stops once the
					// new token fields are set.
					if ( AV15GAMAuthenticationStep == 2 )
					{
						/* Execute user subroutine: S131 */
						S131 ();
						if (returnInSub) return;
					}
					else
					{
					}
				}
				else
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 272;
					AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code), AV9AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
					AV13Errors.Add(AV11Error, 0);
				}
			}
			else if ( ( AV22httpClient.StatusCode == 417 ) || ( AV22httpClient.StatusCode == 401 ) )
			{
				/* Execute user subroutine: S141 */
				S141 ();
				if (returnInSub) return;
			}
			else
			{
				new gamgenerategenerallog(context ).execute(  AV41Pgmname, "GAMRemote Error 1 - StatusCode:"+StringUtil.Trim( StringUtil.Str( NumberUtil.Trunc( AV22httpClient.StatusCode, 0), 10, 0))+" - Error:"+StringUtil.Str( AV22httpClient.ErrCode, 10, 2)+"-"+StringUtil.Trim( AV22httpClient.ErrDescription)) ;
				/* Execute user subroutine: S141 */
				S141 ();
				if (returnInSub) return;
			}
		}

		/// <summary>
		/// Fetches the user profile with the new access token on a fresh HTTP client, so none of
		/// the token request's variables are sent again. With a server key the token is encrypted
		/// and the request is a POST; otherwise the token goes in an Authorization header and the
		/// request is a GET.
		/// </summary>
		protected void S131( )
		{
			/* 'GETUSERIPAPI' Routine */
			returnInSub = false;
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteRest ==GetUserIP ++++++") ;
			}
			AV22httpClient = new GxHttpClient( context);
			AV22httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteRest AddHeader: Content-type:application/x-www-form-urlencoded");
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverkey)) )
			{
				GXt_char1 = "";
				// The repository GUID is derived from the access token and stored in the input
				// SDT, which the caller receives back through its ref parameter.
				new gamgetrepositoryguidgiventoken(context ).execute(  AV40Oauth20AccessTokenSDT.gxTpr_Access_token, out  GXt_char1) ;
				AV16GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repository = GXt_char1;
				if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: client_id: " + AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientid);
				}
				AV22httpClient.AddVariable("client_id", AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientid);
				if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: repository: " + AV16GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repository);
				}
				AV22httpClient.AddVariable("repository", AV16GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repository);
				AV32StringToEncrypt = AV40Oauth20AccessTokenSDT.gxTpr_Access_token;
				if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: key: ******");
				}
				AV20GAMRemoteParam = Encrypt64( AV32StringToEncrypt, AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverkey);
				AV22httpClient.AddVariable("key", AV20GAMRemoteParam);
			}
			else
			{
				// The header takes the form "token_type token", using the type from the token
				// response; if that type is blank, the scheme "OAuth" is used instead.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17GAMExternalAuthenticationOutputSDT.gxTpr_Token_type)) )
				{
					AV33TagAuthorization = StringUtil.Trim( AV17GAMExternalAuthenticationOutputSDT.gxTpr_Token_type) + " " + StringUtil.Trim( AV40Oauth20AccessTokenSDT.gxTpr_Access_token);
				}
				else
				{
					AV33TagAuthorization = "OAuth " + StringUtil.Trim( AV40Oauth20AccessTokenSDT.gxTpr_Access_token);
				}
				if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteRest AddHeader: Authorization: ******");
				}
				AV22httpClient.AddHeader("Authorization", AV33TagAuthorization);
				// SSO-REST tokens also carry Client_id, and Repository when the input names one;
				// other tokens take Repository from the authentication type's GAMRemote settings.
				if ( AV23isSSORest )
				{
					if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMRemoteRest AddHeader: Client_id: " + AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientid);
					}
					AV22httpClient.AddHeader("Client_id", AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientid);
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repository)) )
					{
						if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-GAMRemoteRest AddHeader: Repository: " + AV16GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repository);
						}
						AV22httpClient.AddHeader("Repository", AV16GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repository);
					}
				}
				else
				{
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid)) )
					{
						if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-GAMRemoteRest AddHeader: Repository: " + AV9AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid);
						}
						AV22httpClient.AddHeader("Repository", AV9AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid);
					}
				}
			}
			// User-info path by version: "v1.0" gives /oauth/userinfo plus the agent header,
			// "v1.1" gives /oauth/gam/userinfo, and any other version gives
			// /oauth/gam/{version}/userinfo.
			if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Versionpath, "v1.0") == 0 )
			{
				AV22httpClient.AddHeader("GeneXus-Agent", "SmartDevice Application");
				AV31StrCall = StringUtil.Trim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverurl) + "/oauth/userinfo";
			}
			else if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Versionpath, "v1.1") == 0 )
			{
				AV31StrCall = StringUtil.Trim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverurl) + "/oauth/gam/userinfo";
			}
			else
			{
				AV31StrCall = StringUtil.Trim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverurl) + "/oauth/gam/" + AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Versionpath + "/userinfo";
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverkey)) )
			{
				AV22httpClient.Execute("POST", AV31StrCall);
			}
			else
			{
				AV22httpClient.Execute("GET", AV31StrCall);
			}
			AV28ResultHttpC = AV22httpClient.ToString();
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteRest User URL:" + StringUtil.Trim( AV31StrCall));
				context.StatusMessage( "GAMTrace-GAMRemoteRest User Response:" + StringUtil.Trim( AV28ResultHttpC));
			}
			if ( AV22httpClient.StatusCode == 200 )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverkey)) )
				{
					AV28ResultHttpC = Decrypt64( AV28ResultHttpC, AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverkey);
					if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMRemoteRest User Response:" + StringUtil.Trim( AV28ResultHttpC));
					}
				}
				// "v1.0" bodies map straight onto AV35User. "v1.1" bodies go through the
				// converter. For other versions the converter runs only if the profile GUID
				// matches the user_guid from the token response (both trimmed); otherwise error 98
				// is added and AV35User is left unchanged.
				if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Versionpath, "v1.0") == 0 )
				{
					AV35User.FromJSonString(AV28ResultHttpC, null);
				}
				else if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Versionpath, "v1.1") == 0 )
				{
					AV26Oauth20UserInfoSDT.FromJSonString(AV28ResultHttpC, null);
					// The converter replaces AV35User and AV13Errors through out parameters, so
					// errors collected before this call are not kept.
					new gamconvertoauthuserinfotouser(context ).execute(  AV10CacheRepository,  AV26Oauth20UserInfoSDT, ref  AV17GAMExternalAuthenticationOutputSDT, out  AV35User, out  AV13Errors) ;
				}
				else
				{
					AV26Oauth20UserInfoSDT.FromJSonString(AV28ResultHttpC, null);
					if ( StringUtil.StrCmp(StringUtil.Trim( AV26Oauth20UserInfoSDT.gxTpr_Guid), StringUtil.Trim( AV40Oauth20AccessTokenSDT.gxTpr_User_guid)) == 0 )
					{
						new gamconvertoauthuserinfotouser(context ).execute(  AV10CacheRepository,  AV26Oauth20UserInfoSDT, ref  AV17GAMExternalAuthenticationOutputSDT, out  AV35User, out  AV13Errors) ;
					}
					else
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 98;
						AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
						AV13Errors.Add(AV11Error, 0);
					}
				}
			}
			else if ( ( AV22httpClient.StatusCode == 417 ) || ( AV22httpClient.StatusCode == 401 ) )
			{
				/* Execute user subroutine: S141 */
				S141 ();
				if (returnInSub) return;
			}
			else
			{
				new gamgenerategenerallog(context ).execute(  AV41Pgmname, "GAMRemote Error 2 - StatusCode:"+StringUtil.Str( NumberUtil.Trunc( AV22httpClient.StatusCode, 0), 10, 0)+" - Error:"+StringUtil.Str( AV22httpClient.ErrCode, 10, 2)+"-"+StringUtil.Trim( AV22httpClient.ErrDescription)) ;
				/* Execute user subroutine: S141 */
				S141 ();
				if (returnInSub) return;
			}
		}

		/// <summary>
		/// Refresh: needs a non-blank external refresh token in the session. Without one it adds
		/// error 101 and makes no HTTP call. It uses the HTTP client created by initialize, since
		/// S111 is not run on this step.
		/// </summary>
		protected void S151( )
		{
			/* 'GETREFRESHTOKEN' Routine */
			returnInSub = false;
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==GetRefreshToken ++++++") ;
			}
			AV21grant_type = "refresh_token";
			AV22httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteRest AddHeader: Content-type:application/x-www-form-urlencoded");
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV30Session.gxTpr_Externalrefreshtoken)) )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverkey)) )
				{
					// Encrypted form: grant_type=refresh_token[&client_secret=…]&refresh_token=…,
					// encrypted with the server key and sent as "key" next to client_id and the
					// optional repository.
					AV32StringToEncrypt = "grant_type=" + AV21grant_type;
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientsecret)) )
					{
						AV32StringToEncrypt = AV32StringToEncrypt + "&client_secret=" + AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientsecret;
					}
					AV32StringToEncrypt = AV32StringToEncrypt + "&refresh_token=" + StringUtil.Trim( AV30Session.gxTpr_Externalrefreshtoken);
					if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: key: ******");
					}
					AV20GAMRemoteParam = Encrypt64( AV32StringToEncrypt, AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverkey);
					AV22httpClient.AddVariable("client_id", AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientid);
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoterepositoryguid)) )
					{
						AV22httpClient.AddVariable("repository", AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoterepositoryguid);
					}
					AV22httpClient.AddVariable("key", AV20GAMRemoteParam);
				}
				else
				{
					if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: grant_type: " + AV21grant_type);
					}
					// Plain form: each value is a separate form variable. client_secret is added
					// only when non-blank, although the masked trace line is written in either
					// case.
					AV22httpClient.AddVariable("grant_type", AV21grant_type);
					if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: client_id: " + AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientid);
					}
					AV22httpClient.AddVariable("client_id", AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientid);
					if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: client_secret: ******");
					}
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientsecret)) )
					{
						AV22httpClient.AddVariable("client_secret", AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Clientsecret);
					}
					if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: refresh_token: ******");
					}
					AV22httpClient.AddVariable("refresh_token", StringUtil.Trim( AV30Session.gxTpr_Externalrefreshtoken));
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoterepositoryguid)) )
					{
						if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-GAMRemoteRest AddVariable: repository: " + AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoterepositoryguid);
						}
						AV22httpClient.AddVariable("repository", AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoterepositoryguid);
					}
				}
				/* Execute user subroutine: S121 */
				S121 ();
				if (returnInSub) return;
			}
			else
			{
				if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteRest Refresh_token:" + AV30Session.gxTpr_Externalrefreshtoken);
				}
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 101;
				AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
				AV13Errors.Add(AV11Error, 0);
			}
		}

		/// <summary>
		/// Expires the session's external token: the stored value goes unchanged into the
		/// Authorization header, with no token-type prefix added here, and a POST is sent to the
		/// signout path. The response is only traced; the status is not checked and no error is
		/// recorded.
		/// </summary>
		protected void S161( )
		{
			/* 'EXPIRETOKEN' Routine */
			returnInSub = false;
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemote ==ExpireToken ++++++") ;
			}
			AV22httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
			AV22httpClient.AddHeader("Authorization", AV30Session.gxTpr_Externaltoken);
			// With a repository GUID, StringUtil.Format puts it in place of %1 in the query
			// string, unencoded; without one, the query carries only oauth=expire&server_ip=1.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoterepositoryguid)) )
			{
				AV31StrCall = StringUtil.Trim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverurl) + "/oauth/gam/signout" + StringUtil.Format( "?oauth=expire&server_ip=1&repository=%1", AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoterepositoryguid, "", "", "", "", "", "", "", "");
			}
			else
			{
				AV31StrCall = StringUtil.Trim( AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Remoteserverurl) + "/oauth/gam/signout?oauth=expire&server_ip=1";
			}
			AV22httpClient.Execute("POST", AV31StrCall);
			AV28ResultHttpC = AV22httpClient.ToString();
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemote ExpireToken URL:"+AV31StrCall);
				context.StatusMessage( "GAMTrace-GAMRemote ExpireToken Response:"+StringUtil.Trim( AV28ResultHttpC));
			}
		}

		/// <summary>
		/// Sign-out is handed entirely to gamremotelogout, which may replace the authentication
		/// type, login parameters, user, session, redirect URL, output SDT and errors.
		/// AV37WSGAMRemote is passed in as the empty object initialize created.
		/// </summary>
		protected void S171( )
		{
			/* 'OAUTH2SIGNOUT' Routine */
			returnInSub = false;
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteRest ==Oauth20SignOut ++++++") ;
			}
			new gamremotelogout(context).execute(  AV10CacheRepository, ref  AV9AuthenticationType, ref  AV37WSGAMRemote, ref  AV24LoginTmpPar, ref  AV16GAMExternalAuthenticatinInputSDT, ref  AV35User, ref  AV30Session, out  AV27RedirToURL, out  AV17GAMExternalAuthenticationOutputSDT, out  AV13Errors) ;
		}

		/// <summary>
		/// Turns an error response body in AV28ResultHttpC into entries of AV13Errors. The JSON
		/// shape it expects depends on the version path, and a code-270 error carrying the
		/// authentication type description and the raw body is the last fallback.
		/// </summary>
		protected void S141( )
		{
			/* 'PROCESSERRORHTTPCALLRESPONSEAPI' Routine */
			returnInSub = false;
			// "v1.0" bodies are first read as a wrapper whose Error member becomes the error. If
			// that leaves code 0, the list is cleared and the body is tried as a plain ErrorSDT
			// before the fallback.
			if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Versionpath, "v1.0") == 0 )
			{
				if ( AV12ErrorRestSDT.FromJSonString(AV28ResultHttpC, null) )
				{
					AV11Error = AV12ErrorRestSDT.gxTpr_Error;
					AV13Errors.Add(AV11Error, 0);
				}
				if ( 0 == AV11Error.gxTpr_Code )
				{
					AV13Errors.Clear();
					if ( AV11Error.FromJSonString(AV28ResultHttpC, null) )
					{
						AV13Errors.Add(AV11Error, 0);
					}
					if ( 0 == AV11Error.gxTpr_Code )
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 270;
						AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code), AV9AuthenticationType.gxTpr_Description, AV28ResultHttpC, "", "", "", "", "", "", "");
						AV13Errors.Add(AV11Error, 0);
					}
				}
			}
			else if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Gamremoterest.gxTpr_Versionpath, "v1.1") == 0 )
			{
				// "v1.1" bodies carry error_code and error_message fields, which are copied into a
				// new ErrorSDT; a zero code leads to the same plain-parse and fallback sequence.
				if ( AV19GAMRemoteError.FromJSonString(AV28ResultHttpC, null) )
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = AV19GAMRemoteError.gxTpr_Error_code;
					AV11Error.gxTpr_Message = AV19GAMRemoteError.gxTpr_Error_message;
					AV13Errors.Add(AV11Error, 0);
				}
				if ( 0 == AV11Error.gxTpr_Code )
				{
					AV13Errors.Clear();
					if ( AV11Error.FromJSonString(AV28ResultHttpC, null) )
					{
						AV13Errors.Add(AV11Error, 0);
					}
					if ( 0 == AV11Error.gxTpr_Code )
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 270;
						AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code), AV9AuthenticationType.gxTpr_Description, AV28ResultHttpC, "", "", "", "", "", "", "");
						AV13Errors.Add(AV11Error, 0);
					}
				}
			}
			else
			{
				// Other versions try the body as a single ErrorSDT twice, the second time after
				// clearing the list, and then as a JSON array of errors.
				if ( AV11Error.FromJSonString(AV28ResultHttpC, null) )
				{
					AV13Errors.Add(AV11Error, 0);
				}
				if ( 0 == AV11Error.gxTpr_Code )
				{
					AV13Errors.Clear();
					if ( AV11Error.FromJSonString(AV28ResultHttpC, null) )
					{
						AV13Errors.Add(AV11Error, 0);
					}
					if ( 0 == AV11Error.gxTpr_Code )
					{
						AV13Errors.FromJSonString(AV28ResultHttpC, null);
					}
					// This test reads AV11Error, not the list, so the code-270 entry is appended
					// after any items the array parse put in AV13Errors.
					if ( 0 == AV11Error.gxTpr_Code )
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 270;
						AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code), AV9AuthenticationType.gxTpr_Description, AV28ResultHttpC, "", "", "", "", "", "", "");
						AV13Errors.Add(AV11Error, 0);
					}
				}
			}
		}

		/// <summary>
		/// Closes connections only for a main instance, leaving a caller's shared context open,
		/// then calls ExitApp.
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

		/// <summary>
		/// Has no body; this procedure opens no cursors of its own.
		/// </summary>
		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets every working field to empty or new objects and creates the HTTP client that S151
		/// and S161 use directly; S111 and S131 start from a new client. The program name is the
		/// source label used for the general-log entries in S121 and S131.
		/// </summary>
		public override void initialize( )
		{
			AV27RedirToURL = "";
			AV17GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
			AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV25Now = (DateTime)(DateTime.MinValue);
			AV21grant_type = "";
			AV22httpClient = new GxHttpClient( context);
			AV29Scope = "";
			AV32StringToEncrypt = "";
			AV20GAMRemoteParam = "";
			AV31StrCall = "";
			AV28ResultHttpC = "";
			AV40Oauth20AccessTokenSDT = new SdtOauth20AccessTokenSDT(context);
			AV38ServerToken = "";
			AV34TokenSSORest = "";
			AV39GAMArraySpecialToken = new GxSimpleCollection<string>();
			AV14ExpiresDateTime = (DateTime)(DateTime.MinValue);
			AV11Error = new SdtErrorSDT(context);
			AV41Pgmname = "";
			GXt_char1 = "";
			AV33TagAuthorization = "";
			AV26Oauth20UserInfoSDT = new SdtOauth20UserInfoSDT(context);
			AV37WSGAMRemote = new SdtLoginRemoteSDT(context);
			AV12ErrorRestSDT = new SdtErrorRestSDT(context);
			AV19GAMRemoteError = new SdtGAMGAMRemoteErrorSDT(context);
			AV41Pgmname = "GAMExternalAuthenticationGAMRemoteRest";
			/* GeneXus formulas. */
			AV41Pgmname = "GAMExternalAuthenticationGAMRemoteRest";
		}

		private short AV15GAMAuthenticationStep ;
		private string AV21grant_type ;
		private string AV29Scope ;
		private string AV32StringToEncrypt ;
		private string AV31StrCall ;
		/// <summary>
		/// Holds the latest response body, decrypted in place when a server key is set; S141 parses
		/// it after a failed call.
		/// </summary>
		private string AV28ResultHttpC ;
		private string AV38ServerToken ;
		private string AV41Pgmname ;
		/// <summary>
		/// Temporary for out parameters that come back through a local copy: the URL-encoded scope
		/// and the repository GUID derived from the token.
		/// </summary>
		private string GXt_char1 ;
		/// <summary>
		/// Start time of the step; the base for the absolute token expiry.
		/// </summary>
		private DateTime AV25Now ;
		private DateTime AV14ExpiresDateTime ;
		/// <summary>
		/// Set to false at the start of each subroutine; callers test it after each nested call to
		/// stop early.
		/// </summary>
		private bool returnInSub ;
		/// <summary>
		/// Result of gamspecialtokenisssorest in S121; read only by S131 to choose the extra
		/// headers.
		/// </summary>
		private bool AV23isSSORest ;
		private bool GXt_boolean2 ;
		private string AV27RedirToURL ;
		private string AV20GAMRemoteParam ;
		private string AV34TokenSSORest ;
		private string AV33TagAuthorization ;
		/// <summary>
		/// Shared HTTP client: S121 sends whatever S111 or S151 added to it, and S131 replaces it
		/// before its own request.
		/// </summary>
		private GxHttpClient AV22httpClient ;
		private GxSimpleCollection<string> AV39GAMArraySpecialToken ;
		/// <summary>
		/// Only serves as the out target when executeUdp calls execute.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtCacheRepository_Authentication AV9AuthenticationType ;
		private SdtErrorRestSDT AV12ErrorRestSDT ;
		private GXBaseCollection<SdtErrorSDT> AV13Errors ;
		/// <summary>
		/// Shared error holder, reused by S121, S131, S151 and S141; S141's checks for code 0 read
		/// its current value.
		/// </summary>
		private SdtErrorSDT AV11Error ;
		private SdtGAMGAMRemoteErrorSDT AV19GAMRemoteError ;
		private SdtGAMExternalAuthenticatinInputSDT AV16GAMExternalAuthenticatinInputSDT ;
		private SdtGAMExternalAuthenticationOutputSDT AV17GAMExternalAuthenticationOutputSDT ;
		private SdtOauth20AccessTokenSDT AV40Oauth20AccessTokenSDT ;
		private SdtLoginTmpParSDT AV24LoginTmpPar ;
		private SdtOauth20UserInfoSDT AV26Oauth20UserInfoSDT ;
		private SdtSessionSDT AV30Session ;
		private SdtUserSDT AV35User ;
		private SdtValidRequiredDataParSDT AV36ValidRequiredDataPar ;
		private SdtLoginRemoteSDT AV37WSGAMRemote ;
		private SdtLoginTmpParSDT aP3_LoginTmpPar ;
		private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
		private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
		private SdtUserSDT aP6_User ;
		private SdtSessionSDT aP7_Session ;
		private string aP8_RedirToURL ;
		private SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ;
	}

}
