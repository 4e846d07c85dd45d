/*
 * Runs one of two steps of a Facebook OAuth login, chosen by a step number. Step 1 builds the
 * Facebook authorize URL from a generated state token and the requested scopes, and returns it as
 * the redirect target. Step 2 trades the returned code for an access token, then reads the user
 * profile into the user and required-data structures. The entry points copy their parameters into
 * fields, call initialize and then executePrivate, which dispatches to the step routines and ends
 * with cleanup. When tracing is enabled, each stage writes status messages.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using System.Threading;
namespace Jalnora.Security.API
{
	/// <summary>
	/// Works only through instance fields, so each run needs its own instance, or must go through
	/// an entry point that resets those fields with initialize before executePrivate.
	/// </summary>
	public class gamexternalauthenticationfacebook : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context and loads data stores, and sets IsMain so that
		/// cleanup closes the connections this instance opened.
		/// </summary>
		public gamexternalauthenticationfacebook( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested use: shares the caller's context, and with IsMain false cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public gamexternalauthenticationfacebook( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry point. Output fields are created fresh here, then initialize runs,
		/// then the work runs, and the ref and out parameters are copied back from the fields
		/// afterwards.
		/// </summary>
		public void execute( short aP0_Step ,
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
			// The ref parameters are held as references in fields, so the routines below change
			// the caller's objects directly as well as handing them back.
			this.AV29Step = aP0_Step;
			this.AV9CacheRepository = aP1_CacheRepository;
			this.AV8AuthenticationType = aP2_AuthenticationType;
			this.AV21LoginTmpPar = aP3_LoginTmpPar;
			this.AV17GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			this.AV33ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			this.AV32User = aP6_User;
			this.AV28Session = aP7_Session;
			this.AV24RedirToURL = "" ;
			this.AV34GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			// initialize must run before executePrivate because it creates the HTTP client and
			// response holders that the step routines use.
			initialize();
			executePrivate();
			aP3_LoginTmpPar=this.AV21LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV17GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV33ValidRequiredDataPar;
			aP6_User=this.AV32User;
			aP7_Session=this.AV28Session;
			aP8_RedirToURL=this.AV24RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV34GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV13Errors;
		}

		/// <summary>
		/// Same flow as execute, except that the error collection is the return value rather than
		/// an out parameter.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( short aP0_Step ,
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
			this.AV29Step = aP0_Step;
			this.AV9CacheRepository = aP1_CacheRepository;
			this.AV8AuthenticationType = aP2_AuthenticationType;
			this.AV21LoginTmpPar = aP3_LoginTmpPar;
			this.AV17GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			this.AV33ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			this.AV32User = aP6_User;
			this.AV28Session = aP7_Session;
			this.AV24RedirToURL = "" ;
			this.AV34GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP3_LoginTmpPar=this.AV21LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV17GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV33ValidRequiredDataPar;
			aP6_User=this.AV32User;
			aP7_Session=this.AV28Session;
			aP8_RedirToURL=this.AV24RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV34GAMExternalAuthenticationOutputSDT;
			return AV13Errors ;
		}

		/// <summary>
		/// Asynchronous entry point: sets up a new instance with a submit configuration taken from
		/// this context, then queues its work on the thread pool and returns without waiting for
		/// it.
		/// </summary>
		public void executeSubmit( short aP0_Step ,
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
			gamexternalauthenticationfacebook objgamexternalauthenticationfacebook;
			objgamexternalauthenticationfacebook = new gamexternalauthenticationfacebook();
			objgamexternalauthenticationfacebook.AV29Step = aP0_Step;
			objgamexternalauthenticationfacebook.AV9CacheRepository = aP1_CacheRepository;
			objgamexternalauthenticationfacebook.AV8AuthenticationType = aP2_AuthenticationType;
			objgamexternalauthenticationfacebook.AV21LoginTmpPar = aP3_LoginTmpPar;
			objgamexternalauthenticationfacebook.AV17GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			objgamexternalauthenticationfacebook.AV33ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			objgamexternalauthenticationfacebook.AV32User = aP6_User;
			objgamexternalauthenticationfacebook.AV28Session = aP7_Session;
			objgamexternalauthenticationfacebook.AV24RedirToURL = "" ;
			objgamexternalauthenticationfacebook.AV34GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			objgamexternalauthenticationfacebook.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objgamexternalauthenticationfacebook.context.SetSubmitInitialConfig(context);
			objgamexternalauthenticationfacebook.initialize();
			// PropagateCulture wraps the callback so that the worker thread runs with the caller's
			// culture settings.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamexternalauthenticationfacebook);
			aP3_LoginTmpPar=this.AV21LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV17GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV33ValidRequiredDataPar;
			aP6_User=this.AV32User;
			aP7_Session=this.AV28Session;
			aP8_RedirToURL=this.AV24RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV34GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV13Errors;
		}

		/// <summary>
		/// Thread-pool callback: runs the queued instance, logs any exception to the event log, and
		/// then rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				 ((gamexternalauthenticationfacebook)stateInfo).executePrivate();
			}
			catch ( System.Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 15 U12 - Trunk", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// When tracing is on, every input parameter is written out as JSON, including the
			// cache repository and authentication configuration with the client secret left blank.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMExternalAuthenticationFacebook ====== START ---") ;
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV29Step), 4, 0)) ;
				string traceClientSecret = AV8AuthenticationType.gxTpr_Facebook.gxTpr_Clientsecret;
				AV8AuthenticationType.gxTpr_Facebook.gxTpr_Clientsecret = "";
				try
				{
					context.StatusMessage( "GAMTrace-Parm2:"+AV9CacheRepository.ToJSonString(false)) ;
					context.StatusMessage( "GAMTrace-Parm3:"+AV8AuthenticationType.ToJSonString(false)) ;
				}
				finally
				{
					AV8AuthenticationType.gxTpr_Facebook.gxTpr_Clientsecret = traceClientSecret;
				}
				context.StatusMessage( "GAMTrace-Parm4:"+AV21LoginTmpPar.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-Parm5:"+AV17GAMExternalAuthenticatinInputSDT.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-Parm6:"+AV33ValidRequiredDataPar.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-Parm7:"+AV32User.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-Parm8:"+AV28Session.ToJSonString(false)) ;
			}
			// The current time is captured once. Step 1 passes it by reference to the token
			// generator, which may update it.
			AV22Now = DateTimeUtil.Now( context) ;
			// The client id is read once here and used by both steps: in the authorize URL and in
			// the token request.
			AV10ClientId = AV8AuthenticationType.gxTpr_Facebook.gxTpr_Clientid;
			// Only steps 1 and 2 do any work. Any other step value skips straight to the closing
			// trace and cleanup, and returns empty outputs.
			if ( AV29Step == 1 )
			{
				S111 ();
				// A step routine can request an early exit. In that case cleanup runs here and the
				// closing trace is skipped.
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			else if ( AV29Step == 2 )
			{
				S121 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			// The closing trace records the output, the redirect URL and the errors, whichever
			// step ran.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMExternalAuthenticationOutput:"+AV34GAMExternalAuthenticationOutputSDT.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-Redirect:"+AV24RedirToURL) ;
				context.StatusMessage( "GAMTrace-&Errors.:"+AV13Errors.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationFacebook ====== END !!!") ;
			}
			cleanup();
		}

		/// <summary>
		/// Step 1: builds the Facebook authorize URL and stores it in the redirect output. Nothing
		/// is sent over the network here.
		/// </summary>
		protected void S111( )
		{
			/* 'GOTOIP' Routine */
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==GoToIP ++++++") ;
			}
			GXt_char1 = "";
			GXt_dtime2 = AV22Now;
			// Asks for a generated token of the given length. It becomes the OAuth state value,
			// which is then shortened and prefixed below.
			new gamgeneratetoken(context ).execute( AV9CacheRepository, 32, ref  GXt_dtime2, out  GXt_char1) ;
			AV22Now = GXt_dtime2;
			AV21LoginTmpPar.gxTpr_Gamtokenstate = GXt_char1;
			// Session type 3 also fetches a redirect URL scheme and gets the FBKOAU prefix. Every
			// other session type gets FBKSTD. In both cases the state is the 6-character prefix
			// followed by the first 24 characters of the generated token, so 30 characters in all.
			if ( AV21LoginTmpPar.gxTpr_Sessiontype == 3 )
			{
				GXt_char1 = "";
				new gamgetredirect_urlscheme(context ).execute( out  GXt_char1) ;
				AV21LoginTmpPar.gxTpr_Redirect_urlscheme = GXt_char1;
				AV21LoginTmpPar.gxTpr_Gamtokenstate = "FBKOAU" + StringUtil.Substring( AV21LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
			}
			else
			{
				AV21LoginTmpPar.gxTpr_Gamtokenstate = "FBKSTD" + StringUtil.Substring( AV21LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
			}
			// The redirect URI starts from the configured site URL, is adjusted to the current
			// virtual directory, and then has the return-from-external-auth path applied. Step 2
			// rebuilds it the same way, because Facebook's token exchange expects the same
			// redirect_uri that was sent here.
			AV25RedirURL = AV8AuthenticationType.gxTpr_Facebook.gxTpr_Siteurl;
			new changeurltocurrentvirtualdir(context ).execute( AV9CacheRepository, ref  AV25RedirURL) ;
			new gamgenurlreturnfromextauth(context ).execute( "", ref  AV25RedirURL) ;
			// Scopes are joined with "+". A separator is added only when something is already
			// there. For example, email and birthday required with no additional scope gives
			// "email+user_birthday"; adding an additional scope of " pages_show_list " gives
			// "email+user_birthday+pages_show_list".
			AV27Scope = "";
			if ( AV9CacheRepository.gxTpr_Requiredemail )
			{
				AV27Scope = "email";
			}
			if ( AV9CacheRepository.gxTpr_Requiredbirthday )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27Scope)) )
				{
					AV27Scope += "+";
				}
				AV27Scope += "user_birthday";
			}
			if ( AV9CacheRepository.gxTpr_Requiredgender )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27Scope)) )
				{
					AV27Scope += "+";
				}
				AV27Scope += "user_gender";
			}
			// The additional scope is trimmed before both the emptiness check and the append, so a
			// value made only of spaces adds nothing.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV8AuthenticationType.gxTpr_Facebook.gxTpr_Additionalscope))) )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27Scope)) )
				{
					AV27Scope += "+";
				}
				AV27Scope += StringUtil.Trim( AV8AuthenticationType.gxTpr_Facebook.gxTpr_Additionalscope);
			}
			// The version path, client id, redirect URI, state and scope fill placeholders %1 to
			// %5 in the authorize URL template. The values are inserted as they are, with no extra
			// encoding here.
			AV20IPServerURL = StringUtil.Format( "https://graph.facebook.com/%1/oauth/authorize?client_id=%2&redirect_uri=%3&state=%4&scope=%5", AV8AuthenticationType.gxTpr_Facebook.gxTpr_Versionpath, AV10ClientId, AV25RedirURL, AV21LoginTmpPar.gxTpr_Gamtokenstate, AV27Scope, "", "", "", "");
			// This trace runs before the touch-display parameter is appended, so the logged URL
			// does not show it.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&LoginTmpPar:"+AV21LoginTmpPar.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-&RedirURL...:"+AV25RedirURL) ;
				context.StatusMessage( "GAMTrace-&IPServerURL:"+AV20IPServerURL) ;
			}
			// Session type 3 asks Facebook for the touch display of the login dialog.
			if ( AV21LoginTmpPar.gxTpr_Sessiontype == 3 )
			{
				AV20IPServerURL += "&display=touch";
			}
			AV24RedirToURL = AV20IPServerURL;
		}

		/// <summary>
		/// Step 2: exchanges the authorization code for an access token. On success it reads the
		/// user profile through S131, and it always ends by pointing the redirect back to the URL
		/// the login started from.
		/// </summary>
		protected void S121( )
		{
			/* 'RETURNFROMIP' Routine */
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==ReturnFromIP ++++++") ;
			}
			AV25RedirURL = AV8AuthenticationType.gxTpr_Facebook.gxTpr_Siteurl;
			new changeurltocurrentvirtualdir(context ).execute( AV9CacheRepository, ref  AV25RedirURL) ;
			new gamgenurlreturnfromextauth(context ).execute( "", ref  AV25RedirURL) ;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&RedirURL:"+AV25RedirURL) ;
			}
			AV18Host = "graph.facebook.com";
			// The token request is a GET whose query string carries the client id, the redirect
			// URI, the trimmed client secret and the code received from Facebook.
			AV30StrCall = AV8AuthenticationType.gxTpr_Facebook.gxTpr_Versionpath+"/oauth/access_token?client_id="+AV10ClientId+"&redirect_uri="+AV25RedirURL+"&client_secret="+StringUtil.Trim( AV8AuthenticationType.gxTpr_Facebook.gxTpr_Clientsecret)+"&code="+AV17GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode;
			// HTTPS on port 443 to graph.facebook.com, with the request path relative to the root.
			AV19httpClient.Secure = 1;
			AV19httpClient.Port = 443;
			AV19httpClient.Host = AV18Host;
			AV19httpClient.BaseURL = "/";
			AV19httpClient.Execute("GET",AV30StrCall);
			AV26ResultHttpC = AV19httpClient.ToString();
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				// The traced URL stops after redirect_uri, so the client secret and the code never
				// reach the trace.
				context.StatusMessage( "GAMTrace-Facebook Token URL:"+StringUtil.Trim( AV18Host)+"/"+AV8AuthenticationType.gxTpr_Facebook.gxTpr_Versionpath+"/oauth/access_token?client_id="+AV10ClientId+"&redirect_uri="+AV25RedirURL) ;
			}
			// Only status 200 is treated as success. Any other status, including other 2xx codes,
			// takes the error branch.
			if ( AV19httpClient.StatusCode == 200 )
			{
				// A 200 response that has no access_token gives error 129, formatted with the
				// authentication type's description, and the profile is not fetched.
				AV15facebookToken.FromJSonString(AV26ResultHttpC, null);
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15facebookToken.gxTpr_Access_token)) )
				{
					AV34GAMExternalAuthenticationOutputSDT.gxTpr_Access_token = AV15facebookToken.gxTpr_Access_token;
					S131 ();
					// If S131 requests an early return, the redirect to the origin URL below is
					// skipped.
					if (returnInSub) return;
				}
				else
				{
					AV12Error = new SdtErrorSDT(context);
					AV12Error.gxTpr_Code = 129;
					AV12Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
					AV13Errors.Add(AV12Error, 0);
				}
			}
			else
			{
				// The raw response body is written to the general log under the program name
				// before it is parsed.
				new gamgenerategenerallog(context ).execute( AV37Pgmname, "Facebook Error 1:"+StringUtil.Trim( AV26ResultHttpC)) ;
				AV31String = "";
				// An empty body leaves the detail string empty. A non-empty body is read as a
				// Facebook error object, giving a detail such as "Invalid verification code -
				// Code:OAuthException".
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV26ResultHttpC)) )
				{
					AV14facebookError.FromJSonString(AV26ResultHttpC, null);
					AV31String = StringUtil.Format( context.GetMessage( "%1 - Code:%2", ""), StringUtil.Trim( AV14facebookError.gxTpr_Error.gxTpr_Message), StringUtil.Trim( AV14facebookError.gxTpr_Error.gxTpr_Type), "", "", "", "", "", "", "");
				}
				AV12Error = new SdtErrorSDT(context);
				AV12Error.gxTpr_Code = 91;
				// Error 91 uses the Facebook detail when there is one. Otherwise it falls back to
				// the HTTP client's error code, error description and status code, for example
				// "StatusCode:400".
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV31String)) )
				{
					AV12Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( (decimal)(AV19httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV19httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Str( NumberUtil.Trunc((decimal)(AV19httpClient.StatusCode), 0), 10, 0), "", "", "", "", "", "", "");
				}
				else
				{
					AV12Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, StringUtil.Trim( AV31String), "", "", "", "", "", "", "");
				}
				AV13Errors.Add(AV12Error, 0);
			}
			// Set on every path through this routine that reaches this line, so the user returns
			// to the page the login started from whether the exchange succeeded or failed.
			AV24RedirToURL = AV21LoginTmpPar.gxTpr_Fromurl;
		}

		/// <summary>
		/// Fetches the Facebook profile with the access token and fills the user fields and the
		/// required-data flags. On a non-200 response it adds error 91 instead.
		/// </summary>
		protected void S131( )
		{
			/* 'GETUSERIP' Routine */
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==GetUserIP ++++++") ;
			}
			// A new client is created so that this call does not reuse the state left by the token
			// request.
			AV19httpClient = new GxHttpClient( context);
			AV18Host = "graph.facebook.com";
			// The field list asks for every profile attribute that is mapped below. The access
			// token is appended to the query as it is.
			AV30StrCall = "me?fields=id,email,first_name,last_name,birthday,gender,link,locale,timezone,verified,updated_time,picture&access_token="+AV34GAMExternalAuthenticationOutputSDT.gxTpr_Access_token;
			AV19httpClient.Secure = 1;
			AV19httpClient.Port = 443;
			AV19httpClient.Host = AV18Host;
			AV19httpClient.BaseURL = "/";
			AV19httpClient.Execute("GET",AV30StrCall);
			AV26ResultHttpC = AV19httpClient.ToString();
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				// The token is replaced with "***" in the traced URL. The full response body is
				// still traced.
				context.StatusMessage( "GAMTrace-Facebook User URL:"+StringUtil.Trim( AV18Host)+"/"+StringUtil.Trim( AV30StrCall.Replace( AV34GAMExternalAuthenticationOutputSDT.gxTpr_Access_token, "***"))) ;
				context.StatusMessage( "GAMTrace-Facebook User Response:"+StringUtil.Trim( AV26ResultHttpC)) ;
			}
			if ( AV19httpClient.StatusCode == 200 )
			{
				AV16facebookUser.FromJSonString(AV26ResultHttpC, null);
				// The lower-cased, trimmed Facebook id becomes both the user name and the external
				// id, which ties this account to that Facebook user.
				AV32User.gxTpr_Name = StringUtil.Trim( StringUtil.Lower( AV16facebookUser.gxTpr_Id));
				AV32User.gxTpr_Externalid = StringUtil.Trim( StringUtil.Lower( AV16facebookUser.gxTpr_Id));
				AV33ValidRequiredDataPar.gxTpr_Hasemail = true;
				// When Facebook returns no email, for example when the email scope was not
				// granted, a placeholder of the form "<id>@facebook.com" is used. The email flag
				// is set true either way.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16facebookUser.gxTpr_Email)) )
				{
					AV32User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV16facebookUser.gxTpr_Email));
				}
				else
				{
					AV32User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV16facebookUser.gxTpr_Id))+"@facebook.com";
				}
				AV33ValidRequiredDataPar.gxTpr_Hasfirstname = true;
				AV32User.gxTpr_Firstname = AV16facebookUser.gxTpr_First_name;
				AV33ValidRequiredDataPar.gxTpr_Haslastname = true;
				AV32User.gxTpr_Lastname = AV16facebookUser.gxTpr_Last_name;
				AV33ValidRequiredDataPar.gxTpr_Hasbirthday = false;
				// The birthday is read as fixed positions 1–2, 4–5 and 7–10. For example,
				// "03/15/1990" is rebuilt as "03/15/1990" and parsed with the current language's
				// date format, so the field order depends on that setting. An empty birthday
				// leaves the birthday flag false.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16facebookUser.gxTpr_Birthday)) )
				{
					AV33ValidRequiredDataPar.gxTpr_Hasbirthday = true;
					AV11DateStr = StringUtil.Substring( AV16facebookUser.gxTpr_Birthday, 1, 2)+"/"+StringUtil.Substring( AV16facebookUser.gxTpr_Birthday, 4, 2)+"/"+StringUtil.Substring( AV16facebookUser.gxTpr_Birthday, 7, 4);
					AV32User.gxTpr_Birthday = context.localUtil.CToD( AV11DateStr, DateTimeUtil.MapDateFormat(context.GetLanguageProperty( "date_fmt")));
				}
				AV33ValidRequiredDataPar.gxTpr_Hasgender = true;
				// Gender is compared lower-cased and trimmed. "male" or "hombre" maps to M,
				// "female" or "mujer" maps to F, and anything else, including empty, maps to N.
				if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV16facebookUser.gxTpr_Gender)), "hombre") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV16facebookUser.gxTpr_Gender)), "male") == 0 ) )
				{
					AV32User.gxTpr_Gender = "M";
				}
				else if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV16facebookUser.gxTpr_Gender)), "mujer") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV16facebookUser.gxTpr_Gender)), "female") == 0 ) )
				{
					AV32User.gxTpr_Gender = "F";
				}
				else
				{
					AV32User.gxTpr_Gender = "N";
				}
				AV32User.gxTpr_Urlprofile = StringUtil.Trim( AV16facebookUser.gxTpr_Link);
				// Reads the picture URL through the nested picture, data and url properties of the
				// response.
				AV32User.gxTpr_Urlimage = StringUtil.Trim( AV16facebookUser.gxTpr_Picture.gxTpr_Data.gxTpr_Url);
				AV33ValidRequiredDataPar.gxTpr_Haslanguage = true;
				GXt_char1 = "";
				// The Facebook locale is converted to the application's language code by a
				// separate procedure.
				new gamconvertexternallanguage(context ).execute( AV16facebookUser.gxTpr_Locale, out  GXt_char1) ;
				AV32User.gxTpr_Language = GXt_char1;
				AV33ValidRequiredDataPar.gxTpr_Hastimezone = true;
				// The numeric timezone offset is formatted as a trimmed string. For example, -3
				// becomes "-3".
				AV32User.gxTpr_Timezone = StringUtil.Trim( StringUtil.Str( (decimal)(AV16facebookUser.gxTpr_Timezone), 4, 0));
				// Postcode and country are never supplied by this provider, so their flags stay
				// false.
				AV33ValidRequiredDataPar.gxTpr_Haspostcode = false;
				AV33ValidRequiredDataPar.gxTpr_Hascountry = false;
			}
			else
			{
				// Same error handling as the token step, but logged as "Facebook Error 2", so log
				// entries show which call failed.
				new gamgenerategenerallog(context ).execute( AV37Pgmname, "Facebook Error 2:"+StringUtil.Trim( AV26ResultHttpC)) ;
				AV31String = "";
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV26ResultHttpC)) )
				{
					AV14facebookError.FromJSonString(AV26ResultHttpC, null);
					AV31String = StringUtil.Format( context.GetMessage( "%1 - Code:%2", ""), StringUtil.Trim( AV14facebookError.gxTpr_Error.gxTpr_Message), StringUtil.Trim( AV14facebookError.gxTpr_Error.gxTpr_Type), "", "", "", "", "", "", "");
				}
				AV12Error = new SdtErrorSDT(context);
				AV12Error.gxTpr_Code = 91;
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV31String)) )
				{
					AV12Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( (decimal)(AV19httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV19httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Str( NumberUtil.Trunc((decimal)(AV19httpClient.StatusCode), 0), 10, 0), "", "", "", "", "", "", "");
				}
				else
				{
					AV12Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, AV31String, "", "", "", "", "", "", "");
				}
				AV13Errors.Add(AV12Error, 0);
			}
		}

		/// <summary>
		/// Closes connections only when this instance owns its context, and then lets the framework
		/// end the program.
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
		/// Resets every working field to empty or to a new object, so earlier values cannot carry
		/// into the next run. It also sets the program name used in the general log entries.
		/// </summary>
		public override void initialize( )
		{
			AV22Now = (DateTime)(DateTime.MinValue);
			AV10ClientId = "";
			AV34GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
			GXt_dtime2 = (DateTime)(DateTime.MinValue);
			AV25RedirURL = "";
			AV27Scope = "";
			AV20IPServerURL = "";
			AV18Host = "";
			AV30StrCall = "";
			AV19httpClient = new GxHttpClient( context);
			AV26ResultHttpC = "";
			AV15facebookToken = new SdtGAMfacebookTokenSDT(context);
			AV12Error = new SdtErrorSDT(context);
			AV37Pgmname = "";
			AV31String = "";
			AV14facebookError = new SdtGAMfacebookErrorSDT(context);
			AV16facebookUser = new SdtGAMfacebookUserSDT(context);
			AV11DateStr = "";
			GXt_char1 = "";
			// AV37Pgmname labels the general log entries written by the error branches.
			AV37Pgmname = "GAMExternalAuthenticationFacebook";
			/* GeneXus formulas. */
			AV37Pgmname = "GAMExternalAuthenticationFacebook";
			context.Gx_err = 0;
		}

		/// <summary>
		/// 1 means build the authorize URL and 2 means handle the return from Facebook.
		/// </summary>
		private short AV29Step ;
		private string AV10ClientId ;
		private string AV27Scope ;
		private string AV18Host ;
		private string AV30StrCall ;
		private string AV26ResultHttpC ;
		private string AV37Pgmname ;
		private string AV31String ;
		private string AV11DateStr ;
		private string GXt_char1 ;
		private DateTime AV22Now ;
		private DateTime GXt_dtime2 ;
		/// <summary>
		/// Early-exit flag that the step routines can set. It is checked after each step call.
		/// </summary>
		private bool returnInSub ;
		private string AV24RedirToURL ;
		private string AV25RedirURL ;
		private string AV20IPServerURL ;
		private SdtGAMExternalAuthenticationOutputSDT AV34GAMExternalAuthenticationOutputSDT ;
		private SdtLoginTmpParSDT aP3_LoginTmpPar ;
		private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
		private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
		private SdtUserSDT aP6_User ;
		private SdtSessionSDT aP7_Session ;
		private string aP8_RedirToURL ;
		private SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ;
		private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
		/// <summary>
		/// Shared by the token exchange. The profile call replaces it with a new client.
		/// </summary>
		private GxHttpClient AV19httpClient ;
		private GXBaseCollection<SdtErrorSDT> AV13Errors ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtCacheRepository_Authentication AV8AuthenticationType ;
		private SdtErrorSDT AV12Error ;
		private SdtGAMfacebookErrorSDT AV14facebookError ;
		private SdtGAMfacebookTokenSDT AV15facebookToken ;
		private SdtGAMfacebookUserSDT AV16facebookUser ;
		private SdtGAMExternalAuthenticatinInputSDT AV17GAMExternalAuthenticatinInputSDT ;
		private SdtLoginTmpParSDT AV21LoginTmpPar ;
		private SdtSessionSDT AV28Session ;
		private SdtUserSDT AV32User ;
		private SdtValidRequiredDataParSDT AV33ValidRequiredDataPar ;
	}

}
