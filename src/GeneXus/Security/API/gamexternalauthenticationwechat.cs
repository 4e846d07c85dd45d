/*
 * Runs the WeChat side of an external login as a procedure driven by a numeric step. Step 1 builds
 * the WeChat QR-connect authorization URL, step 3 exchanges the returned code for a token, step 4
 * does the same exchange with a token given as input, step 5 refreshes the token from the session,
 * and step 9 only traces. Every token request goes through S131, which POSTs on the shared HTTP
 * client and, on success, calls S141 to fetch the profile and fill the User and required-data
 * records. Results leave through execute's ref and out parameters: a redirect URL, the token
 * output and an error collection, where unsuccessful HTTP replies become error entries.
 */
using System;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.Mail;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Http.Client;
using GeneXus.Data;
using GeneXus.Application;
using GeneXus.Security;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Programs;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Keeps all working state in instance fields, and execute overwrites them on each call, so
	/// executeSubmit creates a fresh instance for a background run.
	/// </summary>
	public class gamexternalauthenticationwechat : GXProcedure
	{
		/// <summary>
		/// Standalone use: creates its own context and loads the data stores, and sets IsMain so
		/// cleanup closes the context's connections.
		/// </summary>
		public gamexternalauthenticationwechat( )
		{
			context = (GeneXus.Application.IGxContext)new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: shares the caller's context, and IsMain stays false so cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public gamexternalauthenticationwechat( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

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
							 out GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP10_Errors )
		{
			// The parameter fields are assigned before initialize, which resets only working
			// fields and results, so these inputs survive into executePrivate.
			this.AV13GAMAuthenticationStep = aP0_GAMAuthenticationStep;
			this.AV9CacheRepository = aP1_CacheRepository;
			this.AV8AuthenticationType = aP2_AuthenticationType;
			this.AV22LoginTmpPar = aP3_LoginTmpPar;
			this.AV14GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			this.AV32ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			this.AV31User = aP6_User;
			this.AV28Session = aP7_Session;
			this.AV24RedirToURL = "" ;
			this.AV15GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			this.AV12Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			executePrivate();
			// Written back after the run so the caller sees what the step changed, for example the
			// token state put into LoginTmpPar by step 1 or the profile put into User by S141.
			aP3_LoginTmpPar=this.AV22LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV14GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV32ValidRequiredDataPar;
			aP6_User=this.AV31User;
			aP7_Session=this.AV28Session;
			aP8_RedirToURL=this.AV24RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV15GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Same as execute but also returns the errors; the out errors land in the aP10_Errors
		/// field, and the value returned is the AV12Errors instance that execute filled.
		/// </summary>
		public GeneXus.Utils.GXBaseCollection<SdtErrorSDT> executeUdp( short aP0_GAMAuthenticationStep ,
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
								   out GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP10_Errors )
		{
			gamexternalauthenticationwechat objgamexternalauthenticationwechat;
			// The background run gets its own instance with the same inputs, so it does not share
			// working fields with this one; SetSubmitInitialConfig sets up its context from the
			// caller's before initialize runs.
			objgamexternalauthenticationwechat = new gamexternalauthenticationwechat();
			objgamexternalauthenticationwechat.AV13GAMAuthenticationStep = aP0_GAMAuthenticationStep;
			objgamexternalauthenticationwechat.AV9CacheRepository = aP1_CacheRepository;
			objgamexternalauthenticationwechat.AV8AuthenticationType = aP2_AuthenticationType;
			objgamexternalauthenticationwechat.AV22LoginTmpPar = aP3_LoginTmpPar;
			objgamexternalauthenticationwechat.AV14GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			objgamexternalauthenticationwechat.AV32ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			objgamexternalauthenticationwechat.AV31User = aP6_User;
			objgamexternalauthenticationwechat.AV28Session = aP7_Session;
			objgamexternalauthenticationwechat.AV24RedirToURL = "" ;
			objgamexternalauthenticationwechat.AV15GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			objgamexternalauthenticationwechat.AV12Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamexternalauthenticationwechat.context.SetSubmitInitialConfig(context);
			objgamexternalauthenticationwechat.initialize();
			Submit( executePrivateCatch,objgamexternalauthenticationwechat);
			aP3_LoginTmpPar=this.AV22LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV14GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV32ValidRequiredDataPar;
			aP6_User=this.AV31User;
			aP7_Session=this.AV28Session;
			aP8_RedirToURL=this.AV24RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV15GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Wraps executePrivate for submitted runs: any exception is written to the event log under
		/// a fixed label and rethrown, so the failure still propagates.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamexternalauthenticationwechat)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			// Tracing writes the parameter objects as JSON to the status output, with the client
			// secret left blank, so it should only be turned on while diagnosing.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMExternalAuthenticationWeChat ====== START ---") ;
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV13GAMAuthenticationStep), 4, 0)) ;
				// The client secret is blanked only while the authentication type is serialized,
				// and it is restored in finally, so the token requests later in this run still get
				// the real secret even if serialization throws.
				string traceClientSecret = AV8AuthenticationType.gxTpr_Wechat.gxTpr_Clientsecret;
				AV8AuthenticationType.gxTpr_Wechat.gxTpr_Clientsecret = "";
				try
				{
					context.StatusMessage( "GAMTrace-Parm2:"+AV9CacheRepository.ToJSonString(false, true)) ;
					context.StatusMessage( "GAMTrace-Parm3:"+AV8AuthenticationType.ToJSonString(false, true)) ;
				}
				finally
				{
					AV8AuthenticationType.gxTpr_Wechat.gxTpr_Clientsecret = traceClientSecret;
				}
				context.StatusMessage( "GAMTrace-Parm4:"+AV22LoginTmpPar.ToJSonString(false, true)) ;
				context.StatusMessage( "GAMTrace-Parm5:"+AV14GAMExternalAuthenticatinInputSDT.ToJSonString(false, true)) ;
				context.StatusMessage( "GAMTrace-Parm6:"+AV32ValidRequiredDataPar.ToJSonString(false, true)) ;
				context.StatusMessage( "GAMTrace-Parm7:"+AV31User.ToJSonString(false, true)) ;
				context.StatusMessage( "GAMTrace-Parm8:"+AV28Session.ToJSonString(false, true)) ;
			}
			// The client id is read once here and used only by S111; the token requests read it
			// again from the authentication type.
			AV10ClientId = AV8AuthenticationType.gxTpr_Wechat.gxTpr_Clientid;
			AV38TraceTXT = "WeChat";
			AV23Now = DateTimeUtil.Now( context);
			// Dispatches on the step: 1, 3, 4, 5 and 9 each run one routine, and any other value
			// does nothing but the closing trace and cleanup. returnInSub is checked after each
			// routine so that an early exit still runs cleanup.
			if ( AV13GAMAuthenticationStep == 1 )
			{
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					return;
				}
			}
			else
			{
				if ( AV13GAMAuthenticationStep == 3 )
				{
					S121 ();
					if ( returnInSub )
					{
						cleanup();
						return;
					}
				}
				else
				{
					if ( AV13GAMAuthenticationStep == 4 )
					{
						// Step 4 builds its token request here instead of in a routine. The code
						// comes from Parm_oauthtoken rather than Parm_accesscode and no
						// redirect_uri is sent, then S131 posts it. In S131's trace this step is
						// labelled RefreshToken, because only step 3 gets the Token label.
						AV35GetTokenURL = "https://api.weixin.qq.com/sns/oauth2/access_token";
						AV20httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
						AV20httpClient.AddVariable("grant_type", "authorization_code");
						AV20httpClient.AddVariable("code", StringUtil.Trim( AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_oauthtoken));
						AV20httpClient.AddVariable("appid", AV8AuthenticationType.gxTpr_Wechat.gxTpr_Clientid);
						AV20httpClient.AddVariable("secret", AV8AuthenticationType.gxTpr_Wechat.gxTpr_Clientsecret);
						S131 ();
						if ( returnInSub )
						{
							cleanup();
							return;
						}
					}
					else
					{
						if ( AV13GAMAuthenticationStep == 5 )
						{
							S151 ();
							if ( returnInSub )
							{
								cleanup();
								return;
							}
						}
						else
						{
							if ( AV13GAMAuthenticationStep == 9 )
							{
								S161 ();
								if ( returnInSub )
								{
									cleanup();
									return;
								}
							}
						}
					}
				}
			}
			// The closing trace dumps the outputs, so a traced run shows the result of whichever
			// step ran.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMExternalAuthenticationOutput:"+AV15GAMExternalAuthenticationOutputSDT.ToJSonString(false, true)) ;
				context.StatusMessage( "GAMTrace-Redirect:"+AV24RedirToURL) ;
				context.StatusMessage( "GAMTrace-&Errors.:"+AV12Errors.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationWeChat ====== END !!!") ;
			}
			cleanup();
		}

		/// <summary>
		/// Step 1: builds the WeChat QR-connect URL that the caller is sent to, returns it in
		/// RedirToURL, and stores the generated state value in LoginTmpPar, which is written back
		/// to the caller.
		/// </summary>
		protected void S111( )
		{
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==GoToIP ++++++") ;
			}
			GXt_char1 = "";
			GXt_dtime2 = AV23Now;
			// gamgeneratetoken returns a new token string and takes the time by ref, and the time
			// is copied back to AV23Now; the GXt_ temporaries carry the ref and out values.
			new gamgeneratetoken(context ).execute(  AV9CacheRepository, 40, ref  GXt_dtime2, out  GXt_char1) ;
			AV23Now = GXt_dtime2;
			AV22LoginTmpPar.gxTpr_Gamtokenstate = GXt_char1;
			// The state keeps the first 24 characters of the token behind a 6-character prefix,
			// WECOAU for session type 3 and WECSTD otherwise, so it is at most 30 characters long.
			// Session type 3 also records the redirect URL scheme in LoginTmpPar.
			if ( AV22LoginTmpPar.gxTpr_Sessiontype == 3 )
			{
				GXt_char1 = "";
				new gamgetredirect_urlscheme(context ).execute( out  GXt_char1) ;
				AV22LoginTmpPar.gxTpr_Redirect_urlscheme = GXt_char1;
				AV22LoginTmpPar.gxTpr_Gamtokenstate = "WECOAU"+StringUtil.Substring( AV22LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
			}
			else
			{
				AV22LoginTmpPar.gxTpr_Gamtokenstate = "WECSTD"+StringUtil.Substring( AV22LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
			}
			// The redirect URL starts as the configured site URL, is optionally rewritten to the
			// current virtual directory, and then passes through gamgenurlreturnfromextauth. S121
			// and S151 repeat these three steps, so the redirect_uri sent in the step 3 exchange
			// is built the same way as the one placed in this URL.
			AV25RedirURL = AV8AuthenticationType.gxTpr_Wechat.gxTpr_Siteurl;
			if ( AV8AuthenticationType.gxTpr_Wechat.gxTpr_Siteurl_autocompletevirtualdirectory )
			{
				new changeurltocurrentvirtualdir(context ).execute(  AV9CacheRepository, ref  AV25RedirURL) ;
			}
			new gamgenurlreturnfromextauth(context ).execute(  "", ref  AV25RedirURL) ;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+AV38TraceTXT+" &RedirURL:"+AV25RedirURL) ;
			}
			// The scope always starts with snsapi_login. A non-blank additional scope is appended
			// after a plus sign exactly as configured, so additional scope snsapi_userinfo gives
			// snsapi_login+snsapi_userinfo.
			AV27Scope = "snsapi_login";
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV8AuthenticationType.gxTpr_Wechat.gxTpr_Additionalscope))) )
			{
				AV27Scope = StringUtil.Trim( AV27Scope) + "+" + AV8AuthenticationType.gxTpr_Wechat.gxTpr_Additionalscope;
			}
			// Placeholders %1 to %4 take the client id, redirect URL, scope and state, in that
			// order; the five trailing empty arguments fill unused placeholders.
			AV21IPServerURL = StringUtil.Format( "https://open.weixin.qq.com/connect/qrconnect?response_type=code&appid=%1&redirect_uri=%2&scope=%3&state=%4", AV10ClientId, AV25RedirURL, AV27Scope, AV22LoginTmpPar.gxTpr_Gamtokenstate, "", "", "", "", "");
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&LoginTmpPar:"+AV22LoginTmpPar.ToJSonString(false, true)) ;
				context.StatusMessage( "GAMTrace-&RedirURL:"+AV25RedirURL) ;
				context.StatusMessage( "GAMTrace-&IPServerURL:"+AV21IPServerURL) ;
			}
			AV24RedirToURL = AV21IPServerURL;
		}

		/// <summary>
		/// Step 3: exchanges the authorization code from Parm_accesscode for a token through S131,
		/// sending the rebuilt redirect_uri, and then points RedirToURL at the FromUrl saved in
		/// LoginTmpPar.
		/// </summary>
		protected void S121( )
		{
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==ReturnFromIP ++++++") ;
			}
			AV25RedirURL = AV8AuthenticationType.gxTpr_Wechat.gxTpr_Siteurl;
			if ( AV8AuthenticationType.gxTpr_Wechat.gxTpr_Siteurl_autocompletevirtualdirectory )
			{
				new changeurltocurrentvirtualdir(context ).execute(  AV9CacheRepository, ref  AV25RedirURL) ;
			}
			new gamgenurlreturnfromextauth(context ).execute(  "", ref  AV25RedirURL) ;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+AV38TraceTXT+" &RedirURL:"+AV25RedirURL) ;
			}
			AV35GetTokenURL = "https://api.weixin.qq.com/sns/oauth2/access_token";
			AV20httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
			AV20httpClient.AddVariable("grant_type", "authorization_code");
			AV20httpClient.AddVariable("code", StringUtil.Trim( AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode));
			AV20httpClient.AddVariable("appid", AV8AuthenticationType.gxTpr_Wechat.gxTpr_Clientid);
			AV20httpClient.AddVariable("secret", AV8AuthenticationType.gxTpr_Wechat.gxTpr_Clientsecret);
			AV20httpClient.AddVariable("redirect_uri", AV25RedirURL);
			S131 ();
			if (returnInSub) return;
			// Exchange failures are added to the Errors collection and do not set returnInSub, so
			// the redirect to FromUrl is set whether or not the exchange succeeded.
			AV24RedirToURL = AV22LoginTmpPar.gxTpr_Fromurl;
		}

		/// <summary>
		/// POSTs to AV35GetTokenURL with the headers and form variables the caller already put on
		/// the shared client, so the caller must set the URL and the request before calling. On
		/// status 200 with a non-blank access_token it fills the output token and the user id
		/// (taken from openid) and calls S141. On 200 without a token it adds error 204. On any
		/// other status it logs the raw reply and adds error 202.
		/// </summary>
		protected void S131( )
		{
			/* 'GETTOKEN' Routine */
			returnInSub = false;
			AV20httpClient.Execute("POST", AV35GetTokenURL);
			AV26ResultHttpC = AV20httpClient.ToString();
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				if ( AV13GAMAuthenticationStep == 3 )
				{
					context.StatusMessage( "GAMTrace-"+AV38TraceTXT+" Token URL:"+AV35GetTokenURL) ;
					context.StatusMessage( "GAMTrace-"+AV38TraceTXT+" Token Response:"+StringUtil.Trim( AV26ResultHttpC)) ;
				}
				else
				{
					context.StatusMessage( "GAMTrace-"+AV38TraceTXT+" RefreshToken URL:"+AV35GetTokenURL) ;
					context.StatusMessage( "GAMTrace-"+AV38TraceTXT+" RefreshToken Response:"+StringUtil.Trim( AV26ResultHttpC)) ;
				}
			}
			if ( AV20httpClient.StatusCode == 200 )
			{
				AV17WeChatToken.FromJSonString(AV26ResultHttpC, null);
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17WeChatToken.gxTpr_Access_token)) )
				{
					AV15GAMExternalAuthenticationOutputSDT.gxTpr_Access_token = AV17WeChatToken.gxTpr_Access_token;
					AV15GAMExternalAuthenticationOutputSDT.gxTpr_User_id = AV17WeChatToken.gxTpr_Openid;
					AV33ExternalToken = AV17WeChatToken.gxTpr_Access_token;
					AV37OpenId = AV17WeChatToken.gxTpr_Openid;
					S141 ();
					if (returnInSub) return;
				}
				else
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 204;
					// The message template from the error-message domain receives the
					// authentication description as %1.
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
					AV12Errors.Add(AV11Error, 0);
				}
			}
			else
			{
				// The raw reply is logged before any parsing, under the program name set in
				// initialize.
				new gamgenerategenerallog(context ).execute(  AV39Pgmname,  "WeChat Error 1:"+StringUtil.Trim( AV26ResultHttpC)) ;
				AV30String = "";
				// A non-empty body is parsed as a WeChat error. For example, errcode 12345 with
				// errmsg bad code gives Code:12345-bad code, and a blank errmsg leaves just
				// Code:12345.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV26ResultHttpC)) )
				{
					AV16WeChatError.FromJSonString(AV26ResultHttpC, null);
					AV30String = StringUtil.Format( context.GetMessage( "Code:%1", ""), StringUtil.Trim( StringUtil.Str( (decimal)(AV16WeChatError.gxTpr_Errcode), 8, 0)), "", "", "", "", "", "", "", "");
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16WeChatError.gxTpr_Errmsg)) )
					{
						AV30String = AV30String + "-" + StringUtil.Trim( AV16WeChatError.gxTpr_Errmsg);
					}
				}
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 202;
				// When no detail could be built from the body, the message falls back to the HTTP
				// client's error code and description plus the status code; for a status 500 reply
				// with an empty body, the detail ends in StatusCode:500.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV30String)) )
				{
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( (decimal)(AV20httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV20httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Trim( StringUtil.Str( NumberUtil.Trunc( AV20httpClient.StatusCode, 0), 10, 0)), "", "", "", "", "", "", "");
				}
				else
				{
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, StringUtil.Trim( AV30String), "", "", "", "", "", "", "");
				}
				AV12Errors.Add(AV11Error, 0);
			}
		}

		/// <summary>
		/// Fetches the WeChat profile with the token and openid that S131 just stored, and maps it
		/// onto User and ValidRequiredDataPar; it is called only after a token was received.
		/// </summary>
		protected void S141( )
		{
			/* 'GETUSER' Routine */
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==GetUserIP ++++++") ;
				context.StatusMessage( "GAMTrace-"+AV38TraceTXT+" Client_Id.: "+AV8AuthenticationType.gxTpr_Wechat.gxTpr_Clientid) ;
				// The access token is masked in the trace, which shows only whether a token is
				// present.
				context.StatusMessage( "GAMTrace-"+AV38TraceTXT+" accesstoken: "+(String.IsNullOrEmpty(StringUtil.RTrim( AV33ExternalToken)) ? "" : "********")) ;
				context.StatusMessage( "GAMTrace-"+AV38TraceTXT+" openid: "+AV37OpenId) ;
			}
			// A new client replaces the shared one, so the token request's form variables and
			// content type do not carry into this GET; any later use of AV20httpClient in this run
			// sees the new client.
			AV20httpClient = new GxHttpClient( context);
			AV20httpClient.AddHeader("Content-Type", "application/json;charset=utf-8");
			AV20httpClient.AddHeader("Authorization", "Bearer " + AV33ExternalToken);
			AV36GetUserInfoURL = "https://api.weixin.qq.com/" + AV8AuthenticationType.gxTpr_Wechat.gxTpr_Versionpath + "/userinfo";
			AV36GetUserInfoURL = StringUtil.Format( "%1?access_token=%2&openid=%3&lng=en", AV36GetUserInfoURL, AV33ExternalToken, AV37OpenId, "", "", "", "", "", "");
			AV20httpClient.Execute("GET", AV36GetUserInfoURL);
			AV26ResultHttpC = AV20httpClient.ToString();
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+AV38TraceTXT+" User URL:https://"+StringUtil.Trim( AV19Host)+"/"+StringUtil.Trim( AV29StrCall)) ;
				context.StatusMessage( "GAMTrace-"+AV38TraceTXT+" User Response:"+StringUtil.Trim( AV26ResultHttpC)) ;
			}
			if ( AV20httpClient.StatusCode == 200 )
			{
				AV18WeChatUser.FromJSonString(AV26ResultHttpC, null);
				// A profile counts as found only when openid is non-blank; otherwise error 7 is
				// added and User is left unchanged.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18WeChatUser.gxTpr_Openid)) )
				{
					AV31User.gxTpr_Externalid = StringUtil.Trim( AV18WeChatUser.gxTpr_Unionid);
					AV32ValidRequiredDataPar.gxTpr_Hasemail = true;
					AV31User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV18WeChatUser.gxTpr_Unionid)) + "@nomail.com";
					AV34FullName = StringUtil.Trim( AV18WeChatUser.gxTpr_Nickname);
					// The nickname goes to gamdeterminateusernames, which can update User and the
					// flags by ref. HasFirstname and HasLastname are forced true after the call,
					// so they override whatever it set.
					new gamdeterminateusernames(context ).execute(  AV34FullName, ref  AV31User, ref  AV32ValidRequiredDataPar) ;
					AV32ValidRequiredDataPar.gxTpr_Hasfirstname = true;
					AV32ValidRequiredDataPar.gxTpr_Haslastname = true;
					AV32ValidRequiredDataPar.gxTpr_Hasbirthday = false;
					// sex 1 maps to M, 2 maps to F, and any other value, such as 0, maps to N.
					if ( AV18WeChatUser.gxTpr_Sex == 1 )
					{
						AV31User.gxTpr_Gender = "M";
					}
					else
					{
						if ( AV18WeChatUser.gxTpr_Sex == 2 )
						{
							AV31User.gxTpr_Gender = "F";
						}
						else
						{
							AV31User.gxTpr_Gender = "N";
						}
					}
					AV32ValidRequiredDataPar.gxTpr_Hasgender = true;
					AV32ValidRequiredDataPar.gxTpr_Haspostcode = false;
					AV32ValidRequiredDataPar.gxTpr_Hascountry = false;
					AV31User.gxTpr_City = AV18WeChatUser.gxTpr_City;
					AV31User.gxTpr_State = AV18WeChatUser.gxTpr_Province;
					AV31User.gxTpr_Language = AV18WeChatUser.gxTpr_Language;
					AV32ValidRequiredDataPar.gxTpr_Haslanguage = true;
					AV32ValidRequiredDataPar.gxTpr_Hastimezone = true;
					AV31User.gxTpr_Urlimage = StringUtil.Trim( AV18WeChatUser.gxTpr_Headimgurl);
					AV31User.gxTpr_Urlprofile = "openid="+StringUtil.Trim( AV18WeChatUser.gxTpr_Openid);
				}
				else
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 7;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
				}
			}
			else
			{
				// Handled the same way as S131's non-200 branch, except the log text is WeChat
				// Error 2 and the Code:%1 template is used directly instead of going through
				// GetMessage.
				new gamgenerategenerallog(context ).execute(  AV39Pgmname,  "WeChat Error 2:"+StringUtil.Trim( AV26ResultHttpC)) ;
				AV30String = "";
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV26ResultHttpC)) )
				{
					AV16WeChatError.FromJSonString(AV26ResultHttpC, null);
					AV30String = StringUtil.Format( "Code:%1", StringUtil.Trim( StringUtil.Str( (decimal)(AV16WeChatError.gxTpr_Errcode), 8, 0)), "", "", "", "", "", "", "", "");
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16WeChatError.gxTpr_Errmsg)) )
					{
						AV30String = AV30String + "-" + StringUtil.Trim( AV16WeChatError.gxTpr_Errmsg);
					}
				}
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 202;
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV30String)) )
				{
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( (decimal)(AV20httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV20httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Trim( StringUtil.Str( NumberUtil.Trunc( AV20httpClient.StatusCode, 0), 10, 0)), "", "", "", "", "", "", "");
				}
				else
				{
					AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, StringUtil.Trim( AV30String), "", "", "", "", "", "", "");
				}
				AV12Errors.Add(AV11Error, 0);
			}
		}

		/// <summary>
		/// Step 5: refreshes the token with the refresh token stored in the session. With a blank
		/// refresh token it adds error 101 and sends no request. A successful refresh goes through
		/// S131 and so also reloads the profile through S141.
		/// </summary>
		protected void S151( )
		{
			/* 'REFRESHTOKEN' Routine */
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==GetRefreshToken ++++++") ;
			}
			AV25RedirURL = AV8AuthenticationType.gxTpr_Wechat.gxTpr_Siteurl;
			if ( AV8AuthenticationType.gxTpr_Wechat.gxTpr_Siteurl_autocompletevirtualdirectory )
			{
				new changeurltocurrentvirtualdir(context ).execute(  AV9CacheRepository, ref  AV25RedirURL) ;
			}
			new gamgenurlreturnfromextauth(context ).execute(  "", ref  AV25RedirURL) ;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+AV38TraceTXT+" &RedirURL:"+AV25RedirURL) ;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28Session.gxTpr_Externalrefreshtoken)) )
			{
				// This request goes to api.wechat.com rather than api.weixin.qq.com. It sends no
				// code and no redirect_uri, only the refresh token with the app credentials.
				AV35GetTokenURL = "https://api.wechat.com/sns/oauth2/refresh_token";
				AV20httpClient.AddHeader("Content-type", "application/x-www-form-urlencoded");
				AV20httpClient.AddVariable("grant_type", "refresh_token");
				AV20httpClient.AddVariable("appid", AV8AuthenticationType.gxTpr_Wechat.gxTpr_Clientid);
				AV20httpClient.AddVariable("secret", AV8AuthenticationType.gxTpr_Wechat.gxTpr_Clientsecret);
				AV20httpClient.AddVariable("refresh_token", AV28Session.gxTpr_Externalrefreshtoken);
				S131 ();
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

		/// <summary>
		/// Step 9 only traces, so the outputs keep the defaults set by initialize: an empty
		/// redirect and no errors.
		/// </summary>
		protected void S161( )
		{
			/* 'ENDTOKEN' Routine */
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==EndToken ++++++") ;
			}
		}

		/// <summary>
		/// Runs on every exit path of executePrivate. Connections are closed only for a standalone
		/// instance, since a nested one shares its caller's context.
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
		/// Resets every working field and result so each run starts empty, but leaves the parameter
		/// fields alone. It also creates the shared HTTP client that the step code fills with a
		/// request before S131 sends it. AV39Pgmname gives the program name used in log entries.
		/// </summary>
		public override void initialize( )
		{
			AV24RedirToURL = "";
			AV15GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
			AV12Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV10ClientId = "";
			AV38TraceTXT = "";
			AV23Now = (DateTime)(DateTime.MinValue);
			AV35GetTokenURL = "";
			AV20httpClient = new GxHttpClient( context);
			GXt_dtime2 = (DateTime)(DateTime.MinValue);
			GXt_char1 = "";
			AV25RedirURL = "";
			AV27Scope = "";
			AV21IPServerURL = "";
			AV26ResultHttpC = "";
			AV17WeChatToken = new SdtGAMwechatTokenSDT(context);
			AV33ExternalToken = "";
			AV37OpenId = "";
			AV11Error = new SdtErrorSDT(context);
			AV39Pgmname = "";
			AV30String = "";
			AV16WeChatError = new SdtGAMwechatErrorSDT(context);
			AV36GetUserInfoURL = "";
			AV19Host = "";
			AV29StrCall = "";
			AV18WeChatUser = new SdtGAMwechatUserSDT(context);
			AV34FullName = "";
			/* GeneXus formulas. */
			AV39Pgmname = "GAMExternalAuthenticationWeChat";
			AV39Pgmname = "GAMExternalAuthenticationWeChat";
		}

		private short AV13GAMAuthenticationStep ;
		private string AV10ClientId ;
		private string GXt_char1 ;
		private string AV27Scope ;
		private string AV26ResultHttpC ;
		private string AV37OpenId ;
		private string AV39Pgmname ;
		private string AV30String ;
		private string AV19Host ;
		private string AV29StrCall ;
		private string AV34FullName ;
		private DateTime AV23Now ;
		private DateTime GXt_dtime2 ;
		/// <summary>
		/// Each routine sets this false on entry, and callers check it after each call.
		/// </summary>
		private bool returnInSub ;
		private string AV33ExternalToken ;
		private string AV24RedirToURL ;
		private string AV38TraceTXT ;
		private string AV35GetTokenURL ;
		private string AV25RedirURL ;
		private string AV21IPServerURL ;
		private string AV36GetUserInfoURL ;
		private SdtLoginTmpParSDT aP3_LoginTmpPar ;
		private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
		private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
		private SdtUserSDT aP6_User ;
		private SdtSessionSDT aP7_Session ;
		private string aP8_RedirToURL ;
		private SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ;
		private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP10_Errors ;
		/// <summary>
		/// Shared between the request-building code and S131 until S141 replaces it with a new
		/// client.
		/// </summary>
		private GeneXus.Http.Client.GxHttpClient AV20httpClient ;
		private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> AV12Errors ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtCacheRepository_Authentication AV8AuthenticationType ;
		private SdtErrorSDT AV11Error ;
		private SdtGAMExternalAuthenticatinInputSDT AV14GAMExternalAuthenticatinInputSDT ;
		private SdtGAMExternalAuthenticationOutputSDT AV15GAMExternalAuthenticationOutputSDT ;
		private SdtGAMwechatErrorSDT AV16WeChatError ;
		private SdtGAMwechatTokenSDT AV17WeChatToken ;
		private SdtGAMwechatUserSDT AV18WeChatUser ;
		private SdtLoginTmpParSDT AV22LoginTmpPar ;
		private SdtSessionSDT AV28Session ;
		private SdtUserSDT AV31User ;
		private SdtValidRequiredDataParSDT AV32ValidRequiredDataPar ;
	}

}
