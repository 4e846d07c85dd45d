/*
 * Runs one step of a Google OAuth sign-in and hands the results back through ref and out
 * parameters. Step 1 builds the Google authorization address with a tagged state token and returns
 * it as the redirect. Step 3 exchanges the returned authorization code for an access token over
 * HTTPS and then loads the user profile. Step 4 loads the profile directly from a token in the
 * input. Each public entry point copies its parameters into AV-prefixed fields, calls initialize,
 * runs executePrivate (which picks S111, S121 or S131), and copies the fields back. HTTP and data
 * failures are reported as coded ErrorSDT entries appended to AV12Errors.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>
	/// The state of one call lives in the private fields below, and the subroutines read and write
	/// those fields instead of taking parameters.
	/// </summary>
	public class gamexternalauthenticationgoogle : GXProcedure
	{
		/// <summary>
		/// Owns a fresh context, so IsMain is true and cleanup closes that context's connections
		/// when the procedure ends.
		/// </summary>
		public gamexternalauthenticationgoogle( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context, and IsMain stays false so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gamexternalauthenticationgoogle( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Inputs are stored before initialize, which resets only output and working fields, so
		/// they survive. The subroutines set properties on User, ValidRequiredDataPar and
		/// LoginTmpPar rather than replacing them, so the caller sees those changes through the
		/// returned references.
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
			this.AV34GAMAuthenticationStep = aP0_GAMAuthenticationStep;
			this.AV9CacheRepository = aP1_CacheRepository;
			this.AV8AuthenticationType = aP2_AuthenticationType;
			this.AV20LoginTmpPar = aP3_LoginTmpPar;
			this.AV13GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			this.AV32ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			this.AV31User = aP6_User;
			this.AV27Session = aP7_Session;
			this.AV23RedirToURL = "" ;
			this.AV33GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// Must run before executePrivate, because it creates the HTTP client and the token,
			// error and user SDTs that S121 and S131 fill.
			initialize();
			executePrivate();
			aP3_LoginTmpPar=this.AV20LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV13GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV32ValidRequiredDataPar;
			aP6_User=this.AV31User;
			aP7_Session=this.AV27Session;
			aP8_RedirToURL=this.AV23RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV33GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Passes the private aP10_Errors field as the errors out target and returns AV12Errors,
		/// which is the same collection.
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
			return AV12Errors ;
		}

		/// <summary>
		/// Runs the work on a separate instance through Submit, with executePrivateCatch as the
		/// callback and that instance as its state.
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
			gamexternalauthenticationgoogle objgamexternalauthenticationgoogle;
			objgamexternalauthenticationgoogle = new gamexternalauthenticationgoogle();
			objgamexternalauthenticationgoogle.AV34GAMAuthenticationStep = aP0_GAMAuthenticationStep;
			objgamexternalauthenticationgoogle.AV9CacheRepository = aP1_CacheRepository;
			objgamexternalauthenticationgoogle.AV8AuthenticationType = aP2_AuthenticationType;
			objgamexternalauthenticationgoogle.AV20LoginTmpPar = aP3_LoginTmpPar;
			objgamexternalauthenticationgoogle.AV13GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			objgamexternalauthenticationgoogle.AV32ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			objgamexternalauthenticationgoogle.AV31User = aP6_User;
			objgamexternalauthenticationgoogle.AV27Session = aP7_Session;
			objgamexternalauthenticationgoogle.AV23RedirToURL = "" ;
			objgamexternalauthenticationgoogle.AV33GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			objgamexternalauthenticationgoogle.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// The new instance built its own context in the parameterless constructor, so it runs
			// with IsMain true; SetSubmitInitialConfig is given the caller's context.
			objgamexternalauthenticationgoogle.context.SetSubmitInitialConfig(context);
			objgamexternalauthenticationgoogle.initialize();
			Submit( executePrivateCatch,objgamexternalauthenticationgoogle);
			aP3_LoginTmpPar=this.AV20LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV13GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV32ValidRequiredDataPar;
			aP6_User=this.AV31User;
			aP7_Session=this.AV27Session;
			aP8_RedirToURL=this.AV23RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV33GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Logs any exception to the event log and rethrows it with a bare throw, so the original
		/// stack trace is kept for the caller of Submit.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamexternalauthenticationgoogle)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		/// <summary>
		/// Dispatches on AV34GAMAuthenticationStep, wraps the work in optional START and END trace
		/// lines, and calls cleanup on every path.
		/// </summary>
		void executePrivate( )
		{
			// Tracing writes the parameters, including the session and the login data, to the
			// status output, with the client secret left blank.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMExternalAuthenticationGoogle ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV34GAMAuthenticationStep), 4, 0));
				// The real secret is held in a local so AuthenticationType can be serialized for
				// tracing with the secret field blanked.
				string traceClientSecret = AV8AuthenticationType.gxTpr_Google.gxTpr_Clientsecret;
				AV8AuthenticationType.gxTpr_Google.gxTpr_Clientsecret = "";
				try
				{
					context.StatusMessage( "GAMTrace-Parm2:"+AV9CacheRepository.ToJSonString(false, true));
					context.StatusMessage( "GAMTrace-Parm3:"+AV8AuthenticationType.ToJSonString(false, true));
				}
				finally
				{
					// Restoring in finally keeps the real secret even if serialization throws,
					// which matters because S121 sends it in the token request.
					AV8AuthenticationType.gxTpr_Google.gxTpr_Clientsecret = traceClientSecret;
				}
				context.StatusMessage( "GAMTrace-Parm4:"+AV20LoginTmpPar.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm5:"+AV13GAMExternalAuthenticatinInputSDT.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm6:"+AV32ValidRequiredDataPar.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm7:"+AV31User.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm8:"+AV27Session.ToJSonString(false, true));
			}
			// Only S111 uses AV10ClientId; S121 reads the client id from the authentication type
			// again.
			AV10ClientId = AV8AuthenticationType.gxTpr_Google.gxTpr_Clientid;
			AV36TraceTXT = "Google";
			// AV21Now is passed by ref into the token generator in S111 and may come back changed.
			AV21Now = DateTimeUtil.Now( context);
			// Any step other than 1, 3 or 4 runs no subroutine. The outputs then keep their
			// initialize values: an empty redirect, an empty output SDT and no errors.
			if ( AV34GAMAuthenticationStep == 1 )
			{
				/* Execute user subroutine: 'GOTOIP' */
				S111 ();
				if (returnInSub)
				{
					cleanup();
					return;
				}
			}
			else if ( AV34GAMAuthenticationStep == 3 )
			{
				/* Execute user subroutine: 'RETURNFROMIP' */
				S121 ();
				if (returnInSub)
				{
					cleanup();
					return;
				}
			}
			else if ( AV34GAMAuthenticationStep == 4 )
			{
				// In step 4 the caller already holds a Google access token, so no code exchange
				// happens before the profile request.
				AV35ExternalToken = AV13GAMExternalAuthenticatinInputSDT.gxTpr_Parm_oauthtoken;
				/* Execute user subroutine: 'GETUSERIP' */
				S131 ();
				if (returnInSub)
				{
					cleanup();
					return;
				}
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMExternalAuthenticationOutput:"+AV33GAMExternalAuthenticationOutputSDT.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Redirect:"+AV23RedirToURL);
				context.StatusMessage( "GAMTrace-&Errors:"+AV12Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationGoogle ====== END !!!");
			}
			// Also reached after the early returns above, so connections and the app exit are
			// handled the same way on every path.
			cleanup();
		}

		/// <summary>
		/// 'GOTOIP' routine. Builds the Google authorization address and puts it in AV23RedirToURL
		/// for the caller to redirect to.
		/// </summary>
		protected void S111( )
		{
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==GoToIP ++++++");
			}
			GXt_char1 = "";
			GXt_dtime2 = AV21Now;
			// Arguments go through the GXt temporaries because they are ref and out parameters.
			// The returned token becomes the raw state value.
			new gamgeneratetoken(context ).execute(  AV9CacheRepository, 40, ref  GXt_dtime2, out  GXt_char1) ;
			AV21Now = GXt_dtime2;
			AV20LoginTmpPar.gxTpr_Gamtokenstate = GXt_char1;
			// For session type 3 the redirect URL scheme is also fetched, and the state gets the
			// tag "GOOOAU" instead of "GOOSTD".
			if ( AV20LoginTmpPar.gxTpr_Sessiontype == 3 )
			{
				GXt_char1 = "";
				new gamgetredirect_urlscheme(context ).execute( out  GXt_char1) ;
				AV20LoginTmpPar.gxTpr_Redirect_urlscheme = GXt_char1;
				// Only the first 24 characters of the token are kept after the 6-character tag. A
				// 40-character token therefore yields a 30-character state, and a shorter token is
				// kept whole.
				AV20LoginTmpPar.gxTpr_Gamtokenstate = "GOOOAU" + StringUtil.Substring( AV20LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
			}
			else
			{
				AV20LoginTmpPar.gxTpr_Gamtokenstate = "GOOSTD" + StringUtil.Substring( AV20LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
			}
			AV24RedirURL = AV8AuthenticationType.gxTpr_Google.gxTpr_Siteurl;
			// The virtual directory adjustment applies only when the configuration flag asks for
			// it.
			if ( AV8AuthenticationType.gxTpr_Google.gxTpr_Siteurl_autocompletevirtualdirectory )
			{
				new changeurltocurrentvirtualdir(context ).execute(  AV9CacheRepository, ref  AV24RedirURL) ;
			}
			AV24RedirURL = StringUtil.Trim( AV24RedirURL);
			// Removes one trailing slash before appending the signin path, so a site URL ending in
			// "/app/" becomes ".../app/oauth/gam/signin" rather than containing "//".
			if ( ( StringUtil.StrCmp(StringUtil.Substring( AV24RedirURL, StringUtil.Len( AV24RedirURL), 1), "/") == 0 ) )
			{
				AV24RedirURL = StringUtil.Substring( AV24RedirURL, 1, StringUtil.Len( AV24RedirURL)-1);
			}
			AV24RedirURL = AV24RedirURL + "/oauth/gam/signin";
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+AV36TraceTXT+" &RedirURL:"+AV24RedirURL);
			}
			// The two userinfo scopes are joined with "+", which stands for the space separator
			// inside the query string.
			AV26Scope = "https://www.googleapis.com/auth/userinfo.email+https://www.googleapis.com/auth/userinfo.profile";
			// The extra scope is appended only when it is non-blank after trimming, but it is
			// appended as stored, without trimming.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV8AuthenticationType.gxTpr_Google.gxTpr_Additionalscope))) )
			{
				AV26Scope = StringUtil.Trim( AV26Scope) + "+" + AV8AuthenticationType.gxTpr_Google.gxTpr_Additionalscope;
			}
			// %1 to %4 take the client id, signin address, scope and state in that order; the
			// remaining empty arguments fill unused placeholders. The query asks for a code
			// response with offline access.
			AV19IPServerURL = StringUtil.Format( "https://accounts.google.com/o/oauth2/auth?response_type=code&client_id=%1&redirect_uri=%2&scope=%3&state=%4&approval_prompt=auto&access_type=offline", AV10ClientId, AV24RedirURL, AV26Scope, AV20LoginTmpPar.gxTpr_Gamtokenstate, "", "", "", "", "");
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&LoginTmpPar:"+AV20LoginTmpPar.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-&RedirURL...:"+AV24RedirURL);
				context.StatusMessage( "GAMTrace-&IPServerURL:"+AV19IPServerURL);
			}
			// The state token stays in LoginTmpPar, which the caller gets back by ref along with
			// this redirect.
			AV23RedirToURL = AV19IPServerURL;
		}

		/// <summary>
		/// 'RETURNFROMIP' routine. Posts the authorization code to Google's token endpoint, then
		/// loads the profile on success or records an error.
		/// </summary>
		protected void S121( )
		{
			/* 'RETURNFROMIP' Routine */
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==ReturnFromIP ++++++");
			}
			// Rebuilds the signin address, because the token request must send the same
			// redirect_uri that was used when authorization was requested.
			AV24RedirURL = AV8AuthenticationType.gxTpr_Google.gxTpr_Siteurl;
			new changeurltocurrentvirtualdir(context ).execute(  AV9CacheRepository, ref  AV24RedirURL) ;
			AV24RedirURL = StringUtil.Trim( AV24RedirURL);
			if ( ( StringUtil.StrCmp(StringUtil.Substring( AV24RedirURL, StringUtil.Len( AV24RedirURL), 1), "/") == 0 ) )
			{
				AV24RedirURL = StringUtil.Substring( AV24RedirURL, 1, StringUtil.Len( AV24RedirURL)-1);
			}
			AV24RedirURL = AV24RedirURL + "/oauth/gam/signin";
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+AV36TraceTXT+" &RedirURL:"+AV24RedirURL);
			}
			// AV18httpClient here is the one created in initialize. The header and form variables
			// added below make up the URL-encoded POST body.
			AV17Host = "accounts.google.com";
			AV29StrCall = "o/oauth2/token";
			/*CONTENTTYPE*/
			AV18httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
			/*GRANTTYPE*/
			AV18httpClient.AddVariable("grant_type", "authorization_code");
			/*CODE*/
			AV18httpClient.AddVariable("code", StringUtil.Trim( AV13GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode));
			/*CLIENTID*/
			AV18httpClient.AddVariable("client_id", AV8AuthenticationType.gxTpr_Google.gxTpr_Clientid);
			/*CLIENTSECRET*/
			AV18httpClient.AddVariable("client_secret", AV8AuthenticationType.gxTpr_Google.gxTpr_Clientsecret);
			/*REDIRECTURI*/
			AV18httpClient.AddVariable("redirect_uri", AV24RedirURL);
			/*HTTPS*/
			AV18httpClient.Secure = 1;
			/*PORT*/
			AV18httpClient.Port = 443;
			/*HOST*/
			AV18httpClient.Host = AV17Host;
			// Secure, port 443, Host and BaseURL combine with AV29StrCall to form the token
			// endpoint on the Google accounts host.
			AV18httpClient.BaseURL = "/";
			/*EXECUTE*/
			AV18httpClient.Execute("POST",AV29StrCall);
			// The body is read before the status check so the same text serves both token parsing
			// and error reporting.
			AV25ResultHttpC = AV18httpClient.ToString();
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-Google Token URL:"+StringUtil.Trim( AV17Host)+"/"+StringUtil.Trim( AV29StrCall));
			}
			if ( AV18httpClient.StatusCode == 200 )
			{
				AV15GoogleToken.FromJSonString(AV25ResultHttpC);
				// A 200 reply without an access token is recorded as error 204 and triggers no
				// profile request.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15GoogleToken.gxTpr_Access_token)) )
				{
					AV33GAMExternalAuthenticationOutputSDT.gxTpr_Access_token = AV15GoogleToken.gxTpr_Access_token;
					// Copied into AV35ExternalToken because S131 builds its profile request from
					// that field.
					AV35ExternalToken = AV33GAMExternalAuthenticationOutputSDT.gxTpr_Access_token;
					/* Execute user subroutine: 'GETUSERIP' */
					S131 ();
					if (returnInSub) return;
				}
				else
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 204;
					// The message template is looked up by the error code, and its first
					// placeholder gets the authentication type's description.
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), AV8AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
					AV12Errors.Add(AV11Error, 0);
				}
			}
			else
			{
				// Logs the raw reply under AV37Pgmname before it is parsed.
				new gamgenerategenerallog(context ).execute(  AV37Pgmname, "Google Error 1:"+StringUtil.Trim( AV25ResultHttpC)) ;
				AV30String = "";
				// An empty body leaves AV30String empty, and the message then falls back to HTTP
				// client details.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25ResultHttpC)) )
				{
					AV14GoogleError.FromJSonString(AV25ResultHttpC);
					// A Google error "x" with description "y" becomes "Code:x-y". With no
					// description it stays "Code:x".
					AV30String = StringUtil.Format( context.GetMessage( "Code:%1", ""), StringUtil.Trim( AV14GoogleError.gxTpr_Error), "", "", "", "", "", "", "", "");
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14GoogleError.gxTpr_Error_description)) )
					{
						AV30String = AV30String + "-" + StringUtil.Trim( AV14GoogleError.gxTpr_Error_description);
					}
				}
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 202;
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV30String)) )
				{
					// The fallback text joins the client's ErrCode (formatted with two decimals),
					// its ErrDescription and the status code truncated to an integer. A 400 reply,
					// for example, ends with "StatusCode:400".
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), AV8AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( (decimal)(AV18httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV18httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Trim( StringUtil.Str( NumberUtil.Trunc( (decimal)(AV18httpClient.StatusCode), 0), 10, 0)), "", "", "", "", "", "", "");
				}
				else
				{
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), AV8AuthenticationType.gxTpr_Description, StringUtil.Trim( AV30String), "", "", "", "", "", "", "");
				}
				AV12Errors.Add(AV11Error, 0);
			}
			// Set in every outcome, success or error, so the caller always returns to the page
			// that started the sign-in.
			AV23RedirToURL = AV20LoginTmpPar.gxTpr_Fromurl;
		}

		/// <summary>
		/// 'GETUSERIP' routine. Fetches the Google user profile with AV35ExternalToken and maps it
		/// onto User and ValidRequiredDataPar.
		/// </summary>
		protected void S131( )
		{
			/* 'GETUSERIP' Routine */
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==GetUserIP ++++++");
			}
			// A new client is created so the header and form variables added in S121 are not sent
			// with this GET.
			AV18httpClient = new GeneXus.Http.Client.GxHttpClient( context);
			AV17Host = "www.googleapis.com";
			// The access token travels in the query string, and the version path segment comes
			// from the Google configuration.
			AV29StrCall = "oauth2/" + AV8AuthenticationType.gxTpr_Google.gxTpr_Versionpath + "/userinfo?access_token=" + AV35ExternalToken;
			AV18httpClient.Secure = 1;
			AV18httpClient.Port = 443;
			AV18httpClient.Host = AV17Host;
			AV18httpClient.BaseURL = "/";
			AV18httpClient.Execute("GET",AV29StrCall);
			AV25ResultHttpC = AV18httpClient.ToString();
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				// The traced URL is rebuilt without the query, so the access token does not appear
				// in the trace.
				context.StatusMessage( "GAMTrace-Google User URL:"+StringUtil.Trim( AV17Host)+"/"+"oauth2/" + AV8AuthenticationType.gxTpr_Google.gxTpr_Versionpath + "/userinfo");
				context.StatusMessage( "GAMTrace-Google User Response:"+StringUtil.Trim( AV25ResultHttpC));
			}
			if ( AV18httpClient.StatusCode == 200 )
			{
				AV16googleUser.FromJSonString(AV25ResultHttpC);
				// An empty email gives error 7. An email that is present but unverified gives
				// error 206, and no user fields are filled.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16googleUser.gxTpr_Email)) )
				{
					if ( AV16googleUser.gxTpr_Verified_email )
					{
						// Each field copied from the profile sets its matching Has flag, while
						// birthday, postcode and country are marked as not supplied.
						AV31User.gxTpr_Externalid = StringUtil.Trim( AV16googleUser.gxTpr_Id);
						AV32ValidRequiredDataPar.gxTpr_Hasemail = true;
						AV31User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV16googleUser.gxTpr_Email));
						AV32ValidRequiredDataPar.gxTpr_Hasfirstname = true;
						AV31User.gxTpr_Firstname = AV16googleUser.gxTpr_Given_name;
						AV32ValidRequiredDataPar.gxTpr_Haslastname = true;
						AV31User.gxTpr_Lastname = AV16googleUser.gxTpr_Family_name;
						AV32ValidRequiredDataPar.gxTpr_Hasbirthday = false;
						// Gender is matched case-insensitively after trimming: "Male" or "hombre"
						// gives "M", "female" or "mujer" gives "F", and anything else, including
						// empty, gives "N".
						if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV16googleUser.gxTpr_Gender)), "hombre") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV16googleUser.gxTpr_Gender)), "male") == 0 ) )
						{
							AV31User.gxTpr_Gender = "M";
						}
						else if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV16googleUser.gxTpr_Gender)), "mujer") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV16googleUser.gxTpr_Gender)), "female") == 0 ) )
						{
							AV31User.gxTpr_Gender = "F";
						}
						else
						{
							AV31User.gxTpr_Gender = "N";
						}
						AV32ValidRequiredDataPar.gxTpr_Hasgender = true;
						AV32ValidRequiredDataPar.gxTpr_Haspostcode = false;
						AV32ValidRequiredDataPar.gxTpr_Hascountry = false;
						GXt_char1 = "";
						// Google's locale string is converted by gamconvertexternallanguage into
						// the value stored as the user's language.
						new gamconvertexternallanguage(context ).execute(  AV16googleUser.gxTpr_Locale, out  GXt_char1) ;
						AV31User.gxTpr_Language = GXt_char1;
						AV32ValidRequiredDataPar.gxTpr_Haslanguage = true;
						AV31User.gxTpr_Timezone = StringUtil.Trim( AV16googleUser.gxTpr_Timezone);
						AV32ValidRequiredDataPar.gxTpr_Hastimezone = true;
						AV31User.gxTpr_Urlimage = StringUtil.Trim( AV16googleUser.gxTpr_Picture);
						AV31User.gxTpr_Urlprofile = StringUtil.Trim( AV16googleUser.gxTpr_Link);
					}
					else
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 206;
						AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), AV8AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
						AV12Errors.Add(AV11Error, 0);
					}
				}
				else
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 7;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code));
					AV12Errors.Add(AV11Error, 0);
				}
			}
			else
			{
				new gamgenerategenerallog(context ).execute(  AV37Pgmname, "Google Error 2:"+StringUtil.Trim( AV25ResultHttpC)) ;
				AV30String = "";
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25ResultHttpC)) )
				{
					AV14GoogleError.FromJSonString(AV25ResultHttpC);
					// Builds the same "Code:x-y" text as in S121, but from a literal template
					// instead of one passed through GetMessage.
					AV30String = StringUtil.Format( "Code:%1", StringUtil.Trim( AV14GoogleError.gxTpr_Error), "", "", "", "", "", "", "", "");
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14GoogleError.gxTpr_Error_description)) )
					{
						AV30String = AV30String + "-" + StringUtil.Trim( AV14GoogleError.gxTpr_Error_description);
					}
				}
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 202;
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV30String)) )
				{
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), AV8AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( (decimal)(AV18httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV18httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Trim( StringUtil.Str( NumberUtil.Trunc( (decimal)(AV18httpClient.StatusCode), 0), 10, 0)), "", "", "", "", "", "", "");
				}
				else
				{
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), AV8AuthenticationType.gxTpr_Description, StringUtil.Trim( AV30String), "", "", "", "", "", "", "");
				}
				AV12Errors.Add(AV11Error, 0);
			}
		}

		/// <summary>
		/// Connections are closed only when this instance owns its context (IsMain); ExitApp runs
		/// in either case.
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
		/// Left empty because this procedure opens no cursors.
		/// </summary>
		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets every output and working field so each run starts from empty strings,
		/// DateTime.MinValue and new SDT and HTTP client instances.
		/// </summary>
		public override void initialize( )
		{
			AV23RedirToURL = "";
			AV33GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
			AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV10ClientId = "";
			AV36TraceTXT = "";
			AV21Now = (DateTime)(DateTime.MinValue);
			AV35ExternalToken = "";
			GXt_dtime2 = (DateTime)(DateTime.MinValue);
			AV24RedirURL = "";
			AV26Scope = "";
			AV19IPServerURL = "";
			AV17Host = "";
			AV29StrCall = "";
			AV18httpClient = new GeneXus.Http.Client.GxHttpClient( context);
			AV25ResultHttpC = "";
			AV15GoogleToken = new SdtGAMgoogleTokenSDT(context);
			AV11Error = new SdtErrorSDT(context);
			AV37Pgmname = "";
			AV30String = "";
			AV14GoogleError = new SdtGAMgoogleErrorSDT(context);
			AV16googleUser = new SdtGAMgoogleUserSDT(context);
			GXt_char1 = "";
			// AV37Pgmname is the source name passed to gamgenerategenerallog in the error
			// branches.
			AV37Pgmname = "GAMExternalAuthenticationGoogle";
			AV37Pgmname = "GAMExternalAuthenticationGoogle";
		}

		/// <summary>
		/// Selects the flow: 1 is 'GOTOIP', 3 is 'RETURNFROMIP', 4 is 'GETUSERIP'.
		/// </summary>
		private short AV34GAMAuthenticationStep ;
		private string AV10ClientId ;
		private string AV26Scope ;
		private string AV17Host ;
		private string AV29StrCall ;
		private string AV25ResultHttpC ;
		private string AV37Pgmname ;
		private string AV30String ;
		/// <summary>
		/// GXt_char1 and GXt_dtime2 are scratch variables that receive ref and out results from
		/// called procedures before being copied into real fields.
		/// </summary>
		private string GXt_char1 ;
		private DateTime AV21Now ;
		private DateTime GXt_dtime2 ;
		/// <summary>
		/// Set to false at the start of every subroutine and checked by the callers after each one.
		/// </summary>
		private bool returnInSub ;
		/// <summary>
		/// The access token used by S131, filled either from the step 4 input or from the token
		/// reply in S121.
		/// </summary>
		private string AV35ExternalToken ;
		/// <summary>
		/// The address returned to the caller: the authorization address in step 1, Fromurl in step
		/// 3, and empty otherwise.
		/// </summary>
		private string AV23RedirToURL ;
		private string AV36TraceTXT ;
		private string AV24RedirURL ;
		private string AV19IPServerURL ;
		private SdtLoginTmpParSDT aP3_LoginTmpPar ;
		private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
		private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
		private SdtUserSDT aP6_User ;
		private SdtSessionSDT aP7_Session ;
		private string aP8_RedirToURL ;
		private SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ;
		private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
		/// <summary>
		/// Replaced by S131 with a new instance, so after a step 3 profile request it holds the
		/// profile request's state, not the token request's.
		/// </summary>
		private GeneXus.Http.Client.GxHttpClient AV18httpClient ;
		private GXBaseCollection<SdtErrorSDT> AV12Errors ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtCacheRepository_Authentication AV8AuthenticationType ;
		private SdtErrorSDT AV11Error ;
		private SdtGAMExternalAuthenticatinInputSDT AV13GAMExternalAuthenticatinInputSDT ;
		private SdtGAMExternalAuthenticationOutputSDT AV33GAMExternalAuthenticationOutputSDT ;
		private SdtGAMgoogleErrorSDT AV14GoogleError ;
		private SdtGAMgoogleTokenSDT AV15GoogleToken ;
		private SdtGAMgoogleUserSDT AV16googleUser ;
		private SdtLoginTmpParSDT AV20LoginTmpPar ;
		private SdtSessionSDT AV27Session ;
		private SdtUserSDT AV31User ;
		private SdtValidRequiredDataParSDT AV32ValidRequiredDataPar ;
	}

}
