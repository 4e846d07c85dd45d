/*
 * Runs one step of Apple sign-in, chosen by a step number. Step 1 builds the Apple authorize URL
 * with a generated state value. Steps 3 and 10 exchange an authorization code at Apple's token
 * endpoint and read the user from the returned id_token. Step 5 refreshes tokens with the
 * session's stored refresh token, and any other step value only traces. The entry points copy
 * arguments into instance fields, initialize resets working state, and executePrivate dispatches
 * to subroutines that share those fields and one GxHttpClient, with results returned through the
 * ref and out parameters.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Marker;
using GeneXus.Mime;
using GeneXus.Cache;
using GeneXus.Encryption;
using GeneXus.Http.Server;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.View;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
using System;
using System.Data;
using System.Data.Common;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Procedure object whose subroutines communicate only through the instance fields declared at
	/// the end, so the fields must be set by an entry point and initialize before executePrivate
	/// runs.
	/// </summary>
	public class gamexternalauthenticationapple : GXProcedure
	{
		/// <summary>
		/// Standalone use: creates its own context, loads data stores and marks itself main, so
		/// cleanup later closes that context's connections.
		/// </summary>
		public gamexternalauthenticationapple( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: shares the caller's context and is not main, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gamexternalauthenticationapple( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Synchronous entry point: the ref arguments are read as input and written back after the
		/// step runs, and the out arguments always receive fresh values.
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
			this.AV44GAMAuthenticationStep = aP0_GAMAuthenticationStep;
			this.AV9CacheRepository = aP1_CacheRepository;
			this.AV8AuthenticationType = aP2_AuthenticationType;
			this.AV21LoginTmpPar = aP3_LoginTmpPar;
			this.AV13GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			this.AV32ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			this.AV31User = aP6_User;
			this.AV27Session = aP7_Session;
			// The outputs start empty so that a step which does not touch them still returns an
			// empty redirect, an empty token output and no errors.
			this.AV23RedirToURL = "" ;
			this.AV14GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize recreates every working field, including the HTTP client, so headers and
			// form variables from an earlier call on the same instance are not sent again.
			initialize();
			executePrivate();
			// Copy-back happens after executePrivate, so callers see any changes the step made to
			// login, user and session data.
			aP3_LoginTmpPar=this.AV21LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV13GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV32ValidRequiredDataPar;
			aP6_User=this.AV31User;
			aP7_Session=this.AV27Session;
			aP8_RedirToURL=this.AV23RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV14GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Same as execute, but returns the error collection instead of exposing it as an out
		/// parameter.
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
		/// Runs the step on a new standalone instance through Submit, with the arguments copied
		/// into that instance's fields.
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
			gamexternalauthenticationapple objgamexternalauthenticationapple;
			objgamexternalauthenticationapple = new gamexternalauthenticationapple();
			objgamexternalauthenticationapple.AV44GAMAuthenticationStep = aP0_GAMAuthenticationStep;
			objgamexternalauthenticationapple.AV9CacheRepository = aP1_CacheRepository;
			objgamexternalauthenticationapple.AV8AuthenticationType = aP2_AuthenticationType;
			objgamexternalauthenticationapple.AV21LoginTmpPar = aP3_LoginTmpPar;
			objgamexternalauthenticationapple.AV13GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			objgamexternalauthenticationapple.AV32ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			objgamexternalauthenticationapple.AV31User = aP6_User;
			objgamexternalauthenticationapple.AV27Session = aP7_Session;
			objgamexternalauthenticationapple.AV23RedirToURL = "" ;
			objgamexternalauthenticationapple.AV14GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			objgamexternalauthenticationapple.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// The new instance takes its submit configuration from this context before initialize
			// and Submit run.
			objgamexternalauthenticationapple.context.SetSubmitInitialConfig(context);
			objgamexternalauthenticationapple.initialize();
			Submit( executePrivateCatch,objgamexternalauthenticationapple);
			aP3_LoginTmpPar=this.AV21LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV13GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV32ValidRequiredDataPar;
			aP6_User=this.AV31User;
			aP7_Session=this.AV27Session;
			aP8_RedirToURL=this.AV23RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV14GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Submit callback: any exception is written to the event log and then rethrown unchanged.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamexternalauthenticationapple)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		/// <summary>
		/// Traces the inputs, runs the subroutine for the requested step and traces the outputs; a
		/// step other than 1, 3, 5 or 10 produces no request and no error.
		/// </summary>
		void executePrivate( )
		{
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + "==+++GAMExternalAuthenticationApple ====== START ---" );
				context.StatusMessage( "GAMTrace-" + "Parm1:" + StringUtil.Str( (decimal)(AV44GAMAuthenticationStep), 4, 0));
				// The client secret is blanked while the authentication settings are serialized
				// for tracing and restored in finally, so it is kept out of the trace and is back
				// in place even if serialization throws.
				string traceClientSecret = AV8AuthenticationType.gxTpr_Apple.gxTpr_Clientsecret;
				AV8AuthenticationType.gxTpr_Apple.gxTpr_Clientsecret = "";
				try
				{
					context.StatusMessage( "GAMTrace-" + "Parm2:" + AV9CacheRepository.ToJSonString(false, true));
					context.StatusMessage( "GAMTrace-" + "Parm3:" + AV8AuthenticationType.ToJSonString(false, true));
				}
				finally
				{
					AV8AuthenticationType.gxTpr_Apple.gxTpr_Clientsecret = traceClientSecret;
				}
				context.StatusMessage( "GAMTrace-" + "Parm4:" + AV21LoginTmpPar.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-" + "Parm5:" + AV13GAMExternalAuthenticatinInputSDT.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-" + "Parm6:" + AV32ValidRequiredDataPar.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-" + "Parm7:" + AV31User.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-" + "Parm8:" + AV27Session.ToJSonString(false, true));
			}
			// Client id and trace label are set before dispatch because every step reads them.
			AV10ClientId = AV8AuthenticationType.gxTpr_Apple.gxTpr_Clientid;
			AV45TraceTXT = "Apple";
			// The current time is taken once and later serves as the base for the token expiry.
			AV22Now = DateTimeUtil.Now( context);
			// Each subroutine clears returnInSub on entry; checking it after the call stops the
			// procedure through cleanup.
			if ( ( AV44GAMAuthenticationStep == 1 ) )
			{
				S111 ();
				if (returnInSub) { cleanup(); return; }
			}
			else if ( ( AV44GAMAuthenticationStep == 3 ) )
			{
				S131 ();
				if (returnInSub) { cleanup(); return; }
			}
			else if ( ( AV44GAMAuthenticationStep == 5 ) )
			{
				S151 ();
				if (returnInSub) { cleanup(); return; }
			}
			else if ( ( AV44GAMAuthenticationStep == 10 ) )
			{
				S121 ();
				if (returnInSub) { cleanup(); return; }
			}
			// Output tracing runs only when the step finished without an early return.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + "GAMExternalAuthenticationOutput:" + AV14GAMExternalAuthenticationOutputSDT.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-" + "Redirect:" + AV23RedirToURL);
				context.StatusMessage( "GAMTrace-" + "&Errors:" + AV12Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-" + "==++-GAMExternalAuthenticationApple ====== END !!!");
			}
			cleanup();
		}

		/// <summary>
		/// Step 1: builds the Apple authorize URL in the redirect output and stores the state value
		/// in the login parameters, where the return step can later find it.
		/// </summary>
		protected void S111( )
		{
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + "==GoToIP ++++++");
			}
			// gamgeneratetoken gets length 40 and the current time by reference; the time is
			// copied back because the call may change it.
			GXt_char1 = "";
			GXt_dtime2 = AV22Now ;
			new GeneXus.Security.API.gamgeneratetoken(context ).execute(  AV9CacheRepository,  40, ref  GXt_dtime2, out  GXt_char1) ;
			AV22Now = GXt_dtime2 ;
			AV21LoginTmpPar.gxTpr_Gamtokenstate = GXt_char1;
			// The generated token is cut to its first 24 characters behind a six-character prefix,
			// so the state value is at most 30 characters; the prefix depends on whether the
			// session type is 3.
			if ( AV21LoginTmpPar.gxTpr_Sessiontype == 3 )
			{
				GXt_char1 = "";
				// Only for session type 3 is the URL scheme redirect also recorded in the login
				// parameters.
				new GeneXus.Security.API.gamgetredirect_urlscheme(context ).execute( out  GXt_char1) ;
				AV21LoginTmpPar.gxTpr_Redirect_urlscheme = GXt_char1;
				AV21LoginTmpPar.gxTpr_Gamtokenstate = "APPOAU" + StringUtil.Substring( AV21LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
			}
			else
			{
				AV21LoginTmpPar.gxTpr_Gamtokenstate = "APPSTD" + StringUtil.Substring( AV21LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
			}
			// The return URL starts from the configured site URL, may be adjusted to the current
			// virtual directory, and is then passed through gamgenurlreturnfromextauth; step 3
			// builds it the same way, so both requests carry the same redirect_uri.
			AV24RedirURL = AV8AuthenticationType.gxTpr_Apple.gxTpr_Siteurl;
			if ( AV8AuthenticationType.gxTpr_Apple.gxTpr_Siteurl_autocompletevirtualdirectory )
			{
				new GeneXus.Security.API.changeurltocurrentvirtualdir(context ).execute(  AV9CacheRepository, ref  AV24RedirURL) ;
			}
			new GeneXus.Security.API.gamgenurlreturnfromextauth(context ).execute(  "", ref  AV24RedirURL) ;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "&RedirURL:" + AV24RedirURL);
			}
			// Base scope is "name email"; a non-blank additional scope is appended after a plus
			// sign, so "openid" gives "name email+openid".
			AV26Scope = "name email";
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV8AuthenticationType.gxTpr_Apple.gxTpr_Additionalscope))) )
			{
				AV26Scope = StringUtil.Trim( AV26Scope) + "+" + AV8AuthenticationType.gxTpr_Apple.gxTpr_Additionalscope;
			}
			// The four placeholders receive client id, return URL, scope and state in order;
			// response_mode=form_post asks Apple to post the result back to the return URL.
			AV20IPServerURL = StringUtil.Format( "https://appleid.apple.com/auth/authorize?response_type=code&client_id=%1&redirect_uri=%2&scope=%3&state=%4&response_mode=form_post", AV10ClientId, AV24RedirURL, AV26Scope, AV21LoginTmpPar.gxTpr_Gamtokenstate, "", "", "", "", "");
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "&LoginTmpPar:" + AV21LoginTmpPar.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "&RedirURL...:" + AV24RedirURL);
				context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "&IPServerURL:" + AV20IPServerURL);
			}
			// The caller is expected to send the user to this URL.
			AV23RedirToURL = AV20IPServerURL;
		}

		/// <summary>
		/// Step 10: after its own trace line it runs exactly the same code as step 3.
		/// </summary>
		protected void S121( )
		{
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + "==GetTokenSD ++++++");
			}
			S131 ();
			if (returnInSub) return;
		}

		/// <summary>
		/// Steps 3 and 10: exchanges the authorization code from the external input for tokens and
		/// then sends the user back to the URL stored in the login parameters.
		/// </summary>
		protected void S131( )
		{
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + "==ReturnFromIP ++++++");
			}
			// Rebuilt exactly as in step 1, since the redirect_uri sent here is expected to match
			// the one used for the authorize request.
			AV24RedirURL = AV8AuthenticationType.gxTpr_Apple.gxTpr_Siteurl;
			if ( AV8AuthenticationType.gxTpr_Apple.gxTpr_Siteurl_autocompletevirtualdirectory )
			{
				new GeneXus.Security.API.changeurltocurrentvirtualdir(context ).execute(  AV9CacheRepository, ref  AV24RedirURL) ;
			}
			new GeneXus.Security.API.gamgenurlreturnfromextauth(context ).execute(  "", ref  AV24RedirURL) ;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "&RedirURL:" + AV24RedirURL);
			}
			// Each AddVariable becomes a form field of the POST body sent later by S141.
			AV19httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
			AV19httpClient.AddVariable("grant_type", "authorization_code");
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "AddVariable: grant_type=authorization_code");
			}
			// The access code is trimmed before sending; a blank code is still sent.
			AV19httpClient.AddVariable("code", StringUtil.Trim( AV13GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode));
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "AddVariable: code=" + StringUtil.Trim( AV13GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode));
			}
			AV19httpClient.AddVariable("client_id", AV8AuthenticationType.gxTpr_Apple.gxTpr_Clientid);
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "AddVariable: client_id=" + AV8AuthenticationType.gxTpr_Apple.gxTpr_Clientid);
			}
			// The client secret is sent only when not blank and is masked in the trace.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8AuthenticationType.gxTpr_Apple.gxTpr_Clientsecret)) )
			{
				AV19httpClient.AddVariable("client_secret", AV8AuthenticationType.gxTpr_Apple.gxTpr_Clientsecret);
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "AddVariable: client_secret=********");
				}
			}
			// redirect_uri is omitted when the built URL is blank.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24RedirURL)) )
			{
				AV19httpClient.AddVariable("redirect_uri", AV24RedirURL);
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "AddVariable: redirect_uri=" + AV24RedirURL);
				}
			}
			// S141 performs the POST and fills the token output and, on success, the user data.
			S141 ();
			if (returnInSub) return;
			// The redirect is set to the stored from-URL even when S141 added errors.
			AV23RedirToURL = AV21LoginTmpPar.gxTpr_Fromurl;
		}

		/// <summary>
		/// Step 5: asks Apple for new tokens using the refresh token held in the session.
		/// </summary>
		protected void S151( )
		{
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + "==GetRefreshToken ++++++");
			}
			// Unlike steps 1 and 3, the return URL here comes from the OAuth 2.0 redirect URL
			// setting; it is built and traced but not added to this request.
			AV24RedirURL = AV8AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_value;
			if ( AV8AuthenticationType.gxTpr_Apple.gxTpr_Siteurl_autocompletevirtualdirectory )
			{
				new GeneXus.Security.API.changeurltocurrentvirtualdir(context ).execute(  AV9CacheRepository, ref  AV24RedirURL) ;
			}
			new GeneXus.Security.API.gamgenurlreturnfromextauth(context ).execute(  "", ref  AV24RedirURL) ;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "&RedirURL:" + AV24RedirURL);
			}
			// Without a stored refresh token no request is made and error 101 is added instead.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27Session.gxTpr_Externalrefreshtoken)) )
			{
				AV19httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
				AV19httpClient.AddVariable("grant_type", "refresh_token");
				AV19httpClient.AddVariable("client_id", AV8AuthenticationType.gxTpr_Apple.gxTpr_Clientid);
				// Here the client secret is sent even if blank, unlike in step 3.
				AV19httpClient.AddVariable("client_secret", AV8AuthenticationType.gxTpr_Apple.gxTpr_Clientsecret);
				AV19httpClient.AddVariable("refresh_token", AV27Session.gxTpr_Externalrefreshtoken);
				S141 ();
				if (returnInSub) return;
			}
			else
			{
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 101;
				AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code);
				AV12Errors.Add(AV11Error, 0);
			}
		}

		protected void S141( )
		{
			returnInSub = false;
			AV18Host = "appleid.apple.com";
			AV29StrCall = "auth/token";
			AV19httpClient.Secure = 1;
			AV19httpClient.Port = 443;
			AV19httpClient.Host = AV18Host;
			AV19httpClient.BaseURL = "/";
			AV19httpClient.Execute("POST", AV29StrCall);
			// The whole response body is kept as a string; it is parsed as token JSON on status
			// 200 and as error JSON otherwise.
			AV25ResultHttpC = AV19httpClient.ToString();
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				AV34GetTokenURL = "https://" + AV19httpClient.Host + AV19httpClient.BaseURL + AV29StrCall;
				if ( AV44GAMAuthenticationStep == 5 )
				{
					context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "RefreshToken URL:" + AV34GetTokenURL);
					context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "RefreshToken Response:" + StringUtil.Trim( AV25ResultHttpC));
				}
				else
				{
					context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "Token URL:" + AV34GetTokenURL);
					context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "Token Response:" + StringUtil.Trim( AV25ResultHttpC));
				}
			}
			// Any status other than 200 is treated as failure, without looking at the body first.
			if ( AV19httpClient.StatusCode == 200 )
			{
				AV16AppleToken.FromJSonString(AV25ResultHttpC, null);
				// A 200 response without an access token is still a failure and yields error 204,
				// formatted with the authentication type's description.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16AppleToken.gxTpr_Access_token)) )
				{
					AV14GAMExternalAuthenticationOutputSDT.gxTpr_Access_token = AV16AppleToken.gxTpr_Access_token;
					AV14GAMExternalAuthenticationOutputSDT.gxTpr_Token_type = AV16AppleToken.gxTpr_Token_type;
					AV14GAMExternalAuthenticationOutputSDT.gxTpr_Refresh_token = AV16AppleToken.gxTpr_Refresh_token;
					// For a refresh, a response without a new refresh token keeps the one from the
					// session, so the caller does not lose it.
					if ( AV44GAMAuthenticationStep == 5 )
					{
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14GAMExternalAuthenticationOutputSDT.gxTpr_Refresh_token)) )
						{
							AV14GAMExternalAuthenticationOutputSDT.gxTpr_Refresh_token = AV27Session.gxTpr_Externalrefreshtoken;
						}
					}
					// The expiry is set only when the response itself carries a refresh token and
					// a positive expires_in, so a refresh that reuses the session's token leaves
					// it unset.
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16AppleToken.gxTpr_Refresh_token)) && ( AV16AppleToken.gxTpr_Expires_in > 0 ) )
					{
						// expires_in is added to the time taken at start: starting at 12:00:00,
						// expires_in 3600 gives 13:00:00.
						AV33ExpiresDateTime = DateTimeUtil.TAdd( AV22Now, (int)(AV16AppleToken.gxTpr_Expires_in));
						AV14GAMExternalAuthenticationOutputSDT.gxTpr_Expires_in = AV33ExpiresDateTime;
					}
					// User data is read from the id_token only for code exchange; a refresh never
					// updates the user.
					if ( ! ( AV44GAMAuthenticationStep == 5 ) )
					{
						S161 ();
						if (returnInSub) return;
					}
				}
				else
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 204;
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
					AV12Errors.Add(AV11Error, 0);
				}
			}
			else
			{
				// The raw response is written to the general log under the procedure name before
				// the error is built.
				new GeneXus.Security.API.gamgenerategenerallog(context ).execute(  AV46Pgmname, "Apple Error 1:"+StringUtil.Trim( AV25ResultHttpC)) ;
				AV30String = "";
				// An empty body leaves the detail blank; otherwise the error field of the Apple
				// error JSON is placed into a "Code:%1" message.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25ResultHttpC)) )
				{
					AV15AppleError.FromJSonString(AV25ResultHttpC, null);
					AV30String = StringUtil.Format( context.GetMessage( "Code:%1", ""), StringUtil.Trim( AV15AppleError.gxTpr_Error), "", "", "", "", "", "", "", "");
				}
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 202;
				// Without an Apple error code, error 202 reports the HTTP error code, error
				// description and status code; with one, it reports that code.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV30String)) )
				{
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( AV19httpClient.ErrCode, 10, 2)+"-" + StringUtil.Trim( AV19httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Str( NumberUtil.Trunc( AV19httpClient.StatusCode, 0), 10, 0), "", "", "", "", "", "", "");
				}
				else
				{
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, StringUtil.Trim( AV30String), "", "", "", "", "", "", "");
				}
				AV12Errors.Add(AV11Error, 0);
			}
		}

		/// <summary>
		/// Reads the user from the id_token of a successful code exchange and fills the user,
		/// required-data flags and external user id.
		/// </summary>
		protected void S161( )
		{
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + "==GetUserIP ++++++");
			}
			// Dots are replaced with ampersands so GxRegex.Split can split on "&"; a token a.b.c
			// gives three parts.
			AV30String = StringUtil.StringReplace( AV16AppleToken.gxTpr_Id_token, ".", "&");
			AV36VarReg = GxRegex.Split(AV30String,"&");
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "&AppleToken.id_token: "+AV16AppleToken.gxTpr_Id_token);
				context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "id_token &VarReg.Count:" + StringUtil.Str( AV36VarReg.Count, 9, 0));
			}
			// At least three parts are needed; a shorter or empty id_token leads to a logged error
			// 202.
			if ( AV36VarReg.Count > 2 )
			{
				// Position 2 of the split is taken, passed through gamcompletestringtousebase64,
				// base64-decoded and parsed as the JWT claims.
				AV30String = StringUtil.Trim( AV36VarReg.GetString(2));
				new GeneXus.Security.API.gamcompletestringtousebase64(context ).execute( ref  AV30String) ;
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "id_token part 2:"+AV30String);
				}
				AV37DecodedString = StringUtil.FromBase64( AV30String);
				AV35appleJWTtoken.FromJSonString(AV37DecodedString, null);
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "&appleJWTtoken:"+AV37DecodedString);
					context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "json &appleJWTtoken:"+AV35appleJWTtoken.ToJSonString(false, true));
				}
				// S171 merges the request's user value with the claims; it must run after the
				// claims are parsed because it copies from them.
				S171 ();
				if (returnInSub) return;
				// User data is filled only when the claims say the email is verified; otherwise
				// error 206 is added and the user stays unchanged.
				if ( AV17appleUser.gxTpr_Email_verified )
				{
					// The external id and email are trimmed and lowercased; names are copied as
					// given, and all three required-data flags are set to true.
					AV14GAMExternalAuthenticationOutputSDT.gxTpr_User_id = StringUtil.Trim( StringUtil.Lower( AV17appleUser.gxTpr_Id));
					AV31User.gxTpr_Externalid = StringUtil.Trim( StringUtil.Lower( AV17appleUser.gxTpr_Id));
					AV32ValidRequiredDataPar.gxTpr_Hasemail = true;
					AV31User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV17appleUser.gxTpr_Email));
					AV32ValidRequiredDataPar.gxTpr_Hasfirstname = true;
					AV31User.gxTpr_Firstname = AV17appleUser.gxTpr_Name.gxTpr_Firstname;
					AV32ValidRequiredDataPar.gxTpr_Haslastname = true;
					AV31User.gxTpr_Lastname = AV17appleUser.gxTpr_Name.gxTpr_Lastname;
				}
				else
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 206;
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
					AV12Errors.Add(AV11Error, 0);
				}
			}
			else
			{
				// Same error handling as the failed-status branch of S141, but the response logged
				// and parsed here is the token response that was accepted with status 200.
				new GeneXus.Security.API.gamgenerategenerallog(context ).execute(  AV46Pgmname, "Apple Error 2:"+StringUtil.Trim( AV25ResultHttpC)) ;
				AV30String = "";
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25ResultHttpC)) )
				{
					AV15AppleError.FromJSonString(AV25ResultHttpC, null);
					AV30String = StringUtil.Format( "Code:%1", StringUtil.Trim( AV15AppleError.gxTpr_Error), "", "", "", "", "", "", "", "");
				}
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 202;
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV30String)) )
				{
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( AV19httpClient.ErrCode, 10, 2)+"-" + StringUtil.Trim( AV19httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Str( NumberUtil.Trunc( AV19httpClient.StatusCode, 0), 10, 0), "", "", "", "", "", "", "");
				}
				else
				{
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, StringUtil.Trim( AV30String), "", "", "", "", "", "", "");
				}
				AV12Errors.Add(AV11Error, 0);
			}
		}

		/// <summary>
		/// Builds the Apple user from the "user" value of the current HTTP request and then
		/// overwrites id, email and verified flag with the JWT claims.
		/// </summary>
		protected void S171( )
		{
			returnInSub = false;
			// A missing or blank value skips parsing, leaving only the claim fields set below.
			AV30String = AV41HTTPRequest.GetValue("user");
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "User Request:" + AV30String+":");
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV30String)) )
			{
				AV42isJsonOK = false;
				// A value that starts with "{" and ends with "}" is parsed directly as JSON; a
				// parse failure is only traced and does not fall back to base64.
				if ( StringUtil.StartsWith( AV30String, "{") && StringUtil.EndsWith( AV30String, "}") )
				{
					AV42isJsonOK = true;
					if ( AV17appleUser.FromJSonString(AV30String, AV43Messages) )
					{
					}
					else
					{
						if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "User &Messages:" + AV43Messages.ToJSonString(false));
						}
					}
				}
				// Any other non-blank value is treated as base64: it is passed through
				// gamcompletestringtousebase64, decoded, then parsed; failure is only traced.
				if ( ! AV42isJsonOK )
				{
					new GeneXus.Security.API.gamcompletestringtousebase64(context ).execute( ref  AV30String) ;
					if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "User FromBase64:" + AV30String);
					}
					AV37DecodedString = StringUtil.FromBase64( AV30String);
					if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "User json:" + AV37DecodedString);
					}
					if ( AV17appleUser.FromJSonString(AV37DecodedString, AV43Messages) )
					{
						AV42isJsonOK = true;
					}
					else
					{
						if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "User &Messages:" + AV43Messages.ToJSonString(false));
						}
					}
				}
			}
			// The claims always win over the request value for id, email and verification, so only
			// the name fields come from the request.
			AV17appleUser.gxTpr_Id = AV35appleJWTtoken.gxTpr_Sub;
			AV17appleUser.gxTpr_Email = AV35appleJWTtoken.gxTpr_Email;
			AV17appleUser.gxTpr_Email_verified = AV35appleJWTtoken.gxTpr_Email_verified;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + AV45TraceTXT + " " + "User:" + AV17appleUser.ToJSonString(false, true));
			}
		}

		/// <summary>
		/// Runs at the end of every path through executePrivate: closes cursors, closes connections
		/// only when this instance owns its context, and exits.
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
		/// Resets every working field to empty strings, minimum dates and new objects, so each run
		/// starts without state left from a previous one.
		/// </summary>
		public override void initialize( )
		{
			AV23RedirToURL = "";
			AV14GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
			AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV10ClientId = "";
			AV45TraceTXT = "";
			AV22Now = (DateTime)(DateTime.MinValue);
			GXt_dtime2 = (DateTime)(DateTime.MinValue);
			GXt_char1 = "";
			AV24RedirURL = "";
			AV26Scope = "";
			AV20IPServerURL = "";
			// A fresh client for each run; the steps add headers and form variables to it before
			// S141 sends them.
			AV19httpClient = new GxHttpClient( context);
			AV11Error = new SdtErrorSDT(context);
			AV18Host = "";
			AV29StrCall = "";
			AV25ResultHttpC = "";
			AV34GetTokenURL = "";
			AV16AppleToken = new SdtGAMappleTokenSDT(context);
			AV33ExpiresDateTime = (DateTime)(DateTime.MinValue);
			AV46Pgmname = "";
			AV30String = "";
			AV15AppleError = new SdtGAMappleErrorSDT(context);
			AV36VarReg = new GxSimpleCollection<string>();
			AV37DecodedString = "";
			AV35appleJWTtoken = new SdtGAMappleJWTtokenSDT(context);
			AV17appleUser = new SdtGAMappleUserSDT(context);
			AV41HTTPRequest = new GxHttpRequest( context);
			AV43Messages = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
			// The procedure name serves as the program name in general log entries.
			AV46Pgmname = "GAMExternalAuthenticationApple";
			/* GeneXus formulas. */
			AV46Pgmname = "GAMExternalAuthenticationApple";
		}

		/// <summary>
		/// Step number received from the caller; it selects the subroutine and also changes the
		/// behaviour of S141.
		/// </summary>
		private short AV44GAMAuthenticationStep ;
		private string AV10ClientId ;
		private string GXt_char1 ;
		private string AV26Scope ;
		private string AV18Host ;
		private string AV29StrCall ;
		private string AV25ResultHttpC ;
		private string AV46Pgmname ;
		private string AV30String ;
		private string AV37DecodedString ;
		private DateTime AV22Now ;
		private DateTime GXt_dtime2 ;
		private DateTime AV33ExpiresDateTime ;
		/// <summary>
		/// Early-exit flag checked after each subroutine call; each subroutine clears it on entry.
		/// </summary>
		private bool returnInSub ;
		private bool AV42isJsonOK ;
		private string AV23RedirToURL ;
		private string AV45TraceTXT ;
		private string AV24RedirURL ;
		private string AV20IPServerURL ;
		private string AV34GetTokenURL ;
		private GxHttpRequest AV41HTTPRequest ;
		private SdtLoginTmpParSDT aP3_LoginTmpPar ;
		private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
		private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
		private SdtUserSDT aP6_User ;
		private SdtSessionSDT aP7_Session ;
		private string aP8_RedirToURL ;
		private SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ;
		private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
		private GxHttpClient AV19httpClient ;
		private GxSimpleCollection<string> AV36VarReg ;
		private GXBaseCollection<SdtErrorSDT> AV12Errors ;
		private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV43Messages ;
		private SdtGAMappleErrorSDT AV15AppleError ;
		private SdtGAMappleJWTtokenSDT AV35appleJWTtoken ;
		private SdtGAMappleTokenSDT AV16AppleToken ;
		private SdtGAMappleUserSDT AV17appleUser ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtCacheRepository_Authentication AV8AuthenticationType ;
		private SdtErrorSDT AV11Error ;
		private SdtGAMExternalAuthenticatinInputSDT AV13GAMExternalAuthenticatinInputSDT ;
		private SdtGAMExternalAuthenticationOutputSDT AV14GAMExternalAuthenticationOutputSDT ;
		private SdtLoginTmpParSDT AV21LoginTmpPar ;
		private SdtSessionSDT AV27Session ;
		private SdtUserSDT AV31User ;
		private SdtValidRequiredDataParSDT AV32ValidRequiredDataPar ;
	}

}
