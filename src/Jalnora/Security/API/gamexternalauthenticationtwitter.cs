/*
 * Runs one of two steps of an OAuth sign-in against Twitter. Step 1 builds a prefixed state token
 * and a callback URL, obtains a request token, and returns the provider's authenticate URL as the
 * redirect target. Step 2 trades the returned token and verifier for an access token, calls the
 * verify_credentials endpoint, and either maps the profile onto the user and required-data records
 * or appends an error. Each public entry point copies its arguments into instance fields, calls
 * initialize, then executePrivate, and copies the fields back out, so all per-call state lives on
 * the instance.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http.Client;
namespace Jalnora.Security.API {
	/// <summary>
	/// A single instance runs one call at a time, because each call's inputs, intermediates and
	/// outputs are held in instance fields rather than locals.
	/// </summary>
	public class gamexternalauthenticationtwitter : GXProcedure
	{
		/// <summary>
		/// The standalone constructor builds its own context and loads the data stores. It sets
		/// IsMain so that cleanup closes the connections this instance opened.
		/// </summary>
		public gamexternalauthenticationtwitter( )
		{
			context = new GxContext() ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// The nested constructor shares the caller's context. IsMain stays false, so cleanup
		/// leaves the caller's connections open.
		/// </summary>
		public gamexternalauthenticationtwitter( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Outputs are reset before the run: an empty redirect, a fresh output record and an empty
		/// error list. A step other than 1 or 2 therefore returns those empty values while the ref
		/// records stay unchanged.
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
			this.AV29Step = aP0_Step;
			this.AV9CacheRepository = aP1_CacheRepository;
			this.AV8AuthenticationType = aP2_AuthenticationType;
			this.AV20LoginTmpPar = aP3_LoginTmpPar;
			this.AV15GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			this.AV36ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			this.AV35User = aP6_User;
			this.AV28Session = aP7_Session;
			this.AV24RedirToURL = "" ;
			this.AV37GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			// initialize resets only the working fields and never touches the copied arguments or
			// the error list, so it can safely run after they are assigned.
			initialize();
			executePrivate();
			// The ref records are handed back after the run because the steps change them in
			// place. Step 1 writes the state token into LoginTmpPar, and step 2 fills the user and
			// required-data records.
			aP3_LoginTmpPar=this.AV20LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV15GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV36ValidRequiredDataPar;
			aP6_User=this.AV35User;
			aP7_Session=this.AV28Session;
			aP8_RedirToURL=this.AV24RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV37GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Does the same work as execute, but returns the error collection instead of exposing it
		/// as an out parameter.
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
			this.AV20LoginTmpPar = aP3_LoginTmpPar;
			this.AV15GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			this.AV36ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			this.AV35User = aP6_User;
			this.AV28Session = aP7_Session;
			this.AV24RedirToURL = "" ;
			this.AV37GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP3_LoginTmpPar=this.AV20LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV15GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV36ValidRequiredDataPar;
			aP6_User=this.AV35User;
			aP7_Session=this.AV28Session;
			aP8_RedirToURL=this.AV24RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV37GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV12Errors;
			return AV12Errors ;
		}

		/// <summary>
		/// Runs the procedure on a thread-pool thread, using a new instance whose context is
		/// configured from the caller's. The call returns as soon as the work item is queued and
		/// does not wait for it to finish.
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
			gamexternalauthenticationtwitter objgamexternalauthenticationtwitter;
			objgamexternalauthenticationtwitter = new gamexternalauthenticationtwitter();
			objgamexternalauthenticationtwitter.AV29Step = aP0_Step;
			objgamexternalauthenticationtwitter.AV9CacheRepository = aP1_CacheRepository;
			objgamexternalauthenticationtwitter.AV8AuthenticationType = aP2_AuthenticationType;
			objgamexternalauthenticationtwitter.AV20LoginTmpPar = aP3_LoginTmpPar;
			objgamexternalauthenticationtwitter.AV15GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			objgamexternalauthenticationtwitter.AV36ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			objgamexternalauthenticationtwitter.AV35User = aP6_User;
			objgamexternalauthenticationtwitter.AV28Session = aP7_Session;
			objgamexternalauthenticationtwitter.AV24RedirToURL = "" ;
			objgamexternalauthenticationtwitter.AV37GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			objgamexternalauthenticationtwitter.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objgamexternalauthenticationtwitter.context.SetSubmitInitialConfig(context);
			objgamexternalauthenticationtwitter.initialize();
			// The new instance is passed as the work item's state, and executePrivateCatch casts
			// it back before running it.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamexternalauthenticationtwitter);
			aP3_LoginTmpPar=this.AV20LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV15GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV36ValidRequiredDataPar;
			aP6_User=this.AV35User;
			aP7_Session=this.AV28Session;
			aP8_RedirToURL=this.AV24RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV37GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Exceptions from the background run are written to the event log and then rethrown.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamexternalauthenticationtwitter)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw e;
			}
		}

		/// <summary>
		/// Dispatches on the step value: 1 goes to S111 and 2 goes to S121. Any other value skips
		/// both and only emits the closing trace before cleanup.
		/// </summary>
		void executePrivate( )
		{
			// Tracing writes every input parameter as JSON to the status messages, with the
			// consumer secret left blank.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+"==+++"+"GAMExternalAuthenticationTwitter"+" ====== START ---");
				context.StatusMessage( "GAMTrace-"+"Parm1:"+StringUtil.Str( (decimal)(AV29Step), 4, 0));
				// The secret is saved here and put back in the finally block. A failure while
				// serializing therefore cannot leave the caller's configuration object with a
				// blank secret.
				string traceConsumerSecret = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumersecret;
				AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumersecret = "";
				try
				{
					context.StatusMessage( "GAMTrace-"+"Parm2:"+AV9CacheRepository.ToJSonString(false));
					context.StatusMessage( "GAMTrace-"+"Parm3:"+AV8AuthenticationType.ToJSonString(false));
				}
				finally
				{
					AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumersecret = traceConsumerSecret;
				}
				context.StatusMessage( "GAMTrace-"+"Parm4:"+AV20LoginTmpPar.ToJSonString(false));
				context.StatusMessage( "GAMTrace-"+"Parm5:"+AV15GAMExternalAuthenticatinInputSDT.ToJSonString(false));
				context.StatusMessage( "GAMTrace-"+"Parm6:"+AV36ValidRequiredDataPar.ToJSonString(false));
				context.StatusMessage( "GAMTrace-"+"Parm7:"+AV35User.ToJSonString(false));
				context.StatusMessage( "GAMTrace-"+"Parm8:"+AV28Session.ToJSonString(false));
			}
			// The current time is captured once. It is passed by reference to the token generator
			// in step 1, which may update it.
			AV21Now = DateTimeUtil.Now( context);
			AV10ClientId = AV8AuthenticationType.gxTpr_Facebook.gxTpr_Clientid;
			if ( AV29Step == 1 )
			{
				/* Execute user subroutine: 'GOTOIP' */
				S111 ();
				if (returnInSub)
				{
					cleanup();
					return;
				}
			}
			else
			{
				if ( AV29Step == 2 )
				{
					/* Execute user subroutine: 'RETURNFROMIP' */
					S121 ();
					if (returnInSub)
					{
						cleanup();
						return;
					}
				}
			}
			// The closing trace records the outputs as they stand after whichever step ran.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+"GAMExternalAuthenticationOutput:"+AV37GAMExternalAuthenticationOutputSDT.ToJSonString(false));
				context.StatusMessage( "GAMTrace-"+"Redirect:"+AV24RedirToURL);
				context.StatusMessage( "GAMTrace-"+"&Errors.:"+AV12Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-"+"==++"+"-"+"GAMExternalAuthenticationTwitter"+" ====== END !!!");
			}
			cleanup();
		}

		/// <summary>
		/// Step 1 builds everything the browser needs to reach Twitter and leaves the authenticate
		/// URL in the redirect output.
		/// </summary>
		protected void S111( )
		{
			/* 'GOTOIP' Routine */
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+"==GoToIP ++++++");
			}
			// The token generator receives the repository and the current time. It returns a fresh
			// token, which becomes the raw state value.
			GXt_char1 = "";
			GXt_dtime2 = AV21Now;
			new gamgeneratetoken(context ).execute(  AV9CacheRepository, 32, ref  GXt_dtime2, out  GXt_char1) ;
			AV21Now = GXt_dtime2;
			AV20LoginTmpPar.gxTpr_Gamtokenstate = GXt_char1;
			// For session type 3, the redirect URL scheme is also stored and the state gets the
			// prefix TWTOAU; every other type gets TWTSTD. Substring keeps at most the first 24
			// characters of the token, so a 40-character token yields a 30-character state.
			if ( AV20LoginTmpPar.gxTpr_Sessiontype == 3 )
			{
				GXt_char1 = "";
				new gamgetredirect_urlscheme(context ).execute( out  GXt_char1) ;
				AV20LoginTmpPar.gxTpr_Redirect_urlscheme = GXt_char1;
				AV20LoginTmpPar.gxTpr_Gamtokenstate = "TWTOAU"+StringUtil.Substring( AV20LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
			}
			else
			{
				AV20LoginTmpPar.gxTpr_Gamtokenstate = "TWTSTD"+StringUtil.Substring( AV20LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
			}
			// The configured callback URL is rewritten by reference by two helpers. The second
			// helper receives the state built above, so the state must be final before this call.
			AV25RedirURL = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Callbackurl;
			new changeurltocurrentvirtualdir(context ).execute(  AV9CacheRepository, ref  AV25RedirURL) ;
			new gamgenurlreturnfromextauth(context ).execute(  AV20LoginTmpPar.gxTpr_Gamtokenstate, ref  AV25RedirURL) ;
			AV27Scope = "";
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV8AuthenticationType.gxTpr_Twitter.gxTpr_Additionalscope))) )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27Scope)) )
				{
					AV27Scope += "+";
				}
				AV27Scope += StringUtil.Trim( AV8AuthenticationType.gxTpr_Twitter.gxTpr_Additionalscope);
			}
			// The helper here is the instance created in initialize. It is given the consumer
			// credentials and the trimmed callback. The request-token call comes before the
			// authenticate-URL call on the same object.
			AV22OAuth.gxTpr_Consumerkey = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumerkey;
			AV22OAuth.gxTpr_Consumersecret = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumersecret;
			AV22OAuth.gxTpr_Callbackurl = StringUtil.Trim( AV25RedirURL);
			AV30Str = AV22OAuth.getrequesttoken();
			AV18IPServerURL = AV22OAuth.getauthenticateurl();
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+"&LoginTmpPar:"+AV20LoginTmpPar.ToJSonString(false));
				context.StatusMessage( "GAMTrace-"+"&RedirURL..."+":"+AV25RedirURL);
				context.StatusMessage( "GAMTrace-"+"&IPServerURL"+":"+AV18IPServerURL);
			}
			AV24RedirToURL = AV18IPServerURL;
		}

		/// <summary>
		/// Step 2 runs after Twitter redirects back. The oauth token and verifier arrive in the
		/// input record.
		/// </summary>
		protected void S121( )
		{
			/* 'RETURNFROMIP' Routine */
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+"==ReturnFromIP ++++++");
				context.StatusMessage( "GAMTrace-"+"Oauth_Token:"+AV15GAMExternalAuthenticatinInputSDT.gxTpr_Parm_oauthtoken);
				context.StatusMessage( "GAMTrace-"+"Oauth_Verifier"+":"+AV15GAMExternalAuthenticatinInputSDT.gxTpr_Parm_oauthverifier);
			}
			// A new helper is built so that no state from step 1 carries over. It holds the
			// consumer credentials plus the token and verifier from the callback.
			AV22OAuth = new SdtGXOAuthHelper(context);
			AV22OAuth.gxTpr_Consumerkey = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumerkey;
			AV22OAuth.gxTpr_Consumersecret = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumersecret;
			AV22OAuth.gxTpr_Oauthtoken = AV15GAMExternalAuthenticatinInputSDT.gxTpr_Parm_oauthtoken;
			AV22OAuth.gxTpr_Oauthverifier = AV15GAMExternalAuthenticatinInputSDT.gxTpr_Parm_oauthverifier;
			// Exchanges the token and verifier for an access token.
			AV38GAMExternalAuthenticationOutput.gxTpr_Access_token = AV22OAuth.getoauthaccesstoken();
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				// The trace shows only whether an access token came back. An empty token prints as
				// empty, and any other value prints as asterisks.
				context.StatusMessage( "GAMTrace-"+"Access_token"+":"+(String.IsNullOrEmpty(StringUtil.Trim( AV38GAMExternalAuthenticationOutput.gxTpr_Access_token)) ? "" : "********"));
			}
			AV19isJava = false;
			if ( AV19isJava )
			{
				AV26ResultHttpC = AV22OAuth.getuserdata();
				AV34twitterUser.FromJSonString(AV26ResultHttpC, null);
				/* Execute user subroutine: 'GET USER IP' */
				S131 ();
				if (returnInSub) return;
			}
			else
			{
				AV31StrCall = "https://api.twitter.com/"+AV8AuthenticationType.gxTpr_Twitter.gxTpr_Versionpath+"/account/verify_credentials.json";
				AV16HeaderOAtuh = AV22OAuth.getoauthapiheader("get", StringUtil.Trim( AV31StrCall), "");
				// This client is the one created in initialize. The error branch later reads its
				// ErrCode, ErrDescription and StatusCode, and S131 replaces it only on success.
				AV17httpClient.AddHeader("Authorization", AV16HeaderOAtuh);
				AV17httpClient.Secure = 1;
				AV17httpClient.Port = 443;
				AV17httpClient.Host = "api.twitter.com";
				AV17httpClient.BaseURL = "/";
				AV31StrCall = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Versionpath+"/account/verify_credentials.json";
				AV17httpClient.Execute( "GET", AV31StrCall);
				AV26ResultHttpC = AV17httpClient.ToString();
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-"+StringUtil.Trim( AV31StrCall)+"::"+StringUtil.Trim( AV26ResultHttpC));
				}
				// Only status 200 counts as success. Any other status, including other 2xx codes,
				// takes the error branch.
				if ( AV17httpClient.StatusCode == 200 )
				{
					AV34twitterUser.FromJSonString(AV26ResultHttpC, null);
					/* Execute user subroutine: 'GET USER IP' */
					S131 ();
					if (returnInSub) return;
				}
				else
				{
					// The raw response body is logged under the program name. If the body is
					// non-empty it is parsed as a Twitter error list. Only the first entry,
					// Item(1) in this one-based collection, is used; for example, message Bad
					// token with code 89 becomes "Bad token - Code:89".
					new gamgenerategenerallog(context ).execute(  AV41Pgmname, context.GetMessage( "Twitter Error 1:", "")+StringUtil.Trim( AV26ResultHttpC)) ;
					AV32String = "";
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV26ResultHttpC)) )
					{
						AV33twitterError.FromJSonString(AV26ResultHttpC, null);
						if ( AV33twitterError.gxTpr_Errors.Count > 0 )
						{
							AV32String = StringUtil.Format( context.GetMessage( "%1 - Code:%2", ""), StringUtil.Trim( ((SdtGAMtwitterErrorSDT)AV33twitterError.gxTpr_Errors.Item(1)).gxTpr_Message), StringUtil.Trim( StringUtil.Str( (decimal)(((SdtGAMtwitterErrorSDT)AV33twitterError.gxTpr_Errors.Item(1)).gxTpr_Code), 4, 0)), "", "", "", "", "", "", "");
						}
					}
					// Exactly one error with code 97 is appended. Its message template comes from
					// the error-message domain and is filled with the authentication type's
					// description plus either the parsed Twitter text or, when none was found, the
					// HTTP error code, error description and status code.
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 97;
					if ( String.IsNullOrEmpty(StringUtil.RTrim( AV32String)) )
					{
						// ErrCode and StatusCode are formatted by Str to width 10 and are not
						// trimmed, so padding spaces stay inside the message.
						AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( (decimal)(AV17httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV17httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Str( NumberUtil.Trunc( (decimal)(AV17httpClient.StatusCode), 0), 10, 0), "", "", "", "", "", "", "");
					}
					else
					{
						AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, StringUtil.Trim( AV32String), "", "", "", "", "", "", "");
					}
					AV12Errors.Add(AV11Error, 0);
				}
			}
			// Both outcomes redirect back to the stored FromURL. Callers must inspect the error
			// collection to tell success from failure.
			AV24RedirToURL = AV20LoginTmpPar.gxTpr_Fromurl;
		}

		/// <summary>
		/// Copies the Twitter profile into the user record and marks which required fields the
		/// provider supplied.
		/// </summary>
		protected void S131( )
		{
			/* 'GET USER IP' Routine */
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+"==GetUserIP ++++++");
			}
			// Replaces the client that carried the Authorization header for the verify call.
			AV17httpClient = new GxHttpClient( context);
			// Name and external id are trimmed and lower-cased; for example, screen name
			// "Some_User " becomes "some_user".
			AV35User.gxTpr_Name = StringUtil.Trim( StringUtil.Lower( AV34twitterUser.gxTpr_Screen_name));
			AV35User.gxTpr_Externalid = StringUtil.Trim( StringUtil.Lower( AV34twitterUser.gxTpr_Id_str));
			AV14FullName = AV34twitterUser.gxTpr_Name;
			// The helper receives the display name and may change the user and required-data
			// records by reference. Flags set after this call override anything it set for the
			// same fields.
			new gamdeterminateusernames(context ).execute(  AV14FullName, ref  AV35User, ref  AV36ValidRequiredDataPar) ;
			AV36ValidRequiredDataPar.gxTpr_Hasemail = true;
			if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV34twitterUser.gxTpr_Email)) ) )
			{
				AV35User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV34twitterUser.gxTpr_Email));
			}
			else
			{
				AV35User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV34twitterUser.gxTpr_Screen_name))+"@twitter.com";
			}
			// Birthday, gender, language and time zone are marked as present, while postcode and
			// country are marked as absent.
			AV36ValidRequiredDataPar.gxTpr_Hasbirthday = true;
			AV36ValidRequiredDataPar.gxTpr_Hasgender = true;
			AV35User.gxTpr_Urlprofile = "https://twitter.com/"+StringUtil.Trim( AV34twitterUser.gxTpr_Screen_name);
			AV35User.gxTpr_Urlimage = StringUtil.Trim( AV34twitterUser.gxTpr_Profile_image_url);
			AV36ValidRequiredDataPar.gxTpr_Haslanguage = true;
			GXt_char1 = "";
			// Twitter's language code is converted by the helper before being stored on the user.
			new gamconvertexternallanguage(context ).execute(  AV34twitterUser.gxTpr_Lang, out  GXt_char1) ;
			AV35User.gxTpr_Language = GXt_char1;
			AV36ValidRequiredDataPar.gxTpr_Hastimezone = true;
			AV35User.gxTpr_Timezone = AV34twitterUser.gxTpr_Time_zone;
			AV36ValidRequiredDataPar.gxTpr_Haspostcode = false;
			AV36ValidRequiredDataPar.gxTpr_Hascountry = false;
		}

		/// <summary>
		/// Connections are closed only for a standalone instance, so a nested call leaves its
		/// caller's connections open.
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
		/// Resets every working field to empty values or fresh objects so that no state leaks
		/// between runs. It leaves the argument fields and the error list untouched.
		/// </summary>
		public override void initialize( )
		{
			AV21Now = (DateTime)(DateTime.MinValue);
			AV10ClientId = "";
			AV37GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
			GXt_dtime2 = (DateTime)(DateTime.MinValue);
			AV25RedirURL = "";
			AV27Scope = "";
			AV22OAuth = new SdtGXOAuthHelper(context);
			AV30Str = "";
			AV18IPServerURL = "";
			AV38GAMExternalAuthenticationOutput = new SdtGAMExternalAuthenticationOutputSDT(context);
			AV26ResultHttpC = "";
			AV34twitterUser = new SdtGAMtwitterUserSDT(context);
			AV31StrCall = "";
			AV16HeaderOAtuh = "";
			AV17httpClient = new GxHttpClient( context);
			AV41Pgmname = "";
			AV32String = "";
			AV33twitterError = new SdtGAMtwitterErrorsSDT(context);
			AV11Error = new SdtErrorSDT(context);
			AV14FullName = "";
			GXt_char1 = "";
			// The program name set here is the source name passed to the general log in step 2's
			// error branch.
			AV41Pgmname = "GAMExternalAuthenticationTwitter";
			/* GeneXus formulas. */
			AV41Pgmname = "GAMExternalAuthenticationTwitter";
			// Clears the context's error indicator before the run starts.
			context.Gx_err = 0;
		}

		/// <summary>
		/// Selects the step: 1 starts the redirect to Twitter and 2 handles the return.
		/// </summary>
		private short AV29Step ;
		private string AV10ClientId ;
		private string AV27Scope ;
		private string AV30Str ;
		private string AV18IPServerURL ;
		private string AV26ResultHttpC ;
		private string AV31StrCall ;
		private string AV16HeaderOAtuh ;
		private string AV41Pgmname ;
		private string AV32String ;
		private string AV14FullName ;
		private string GXt_char1 ;
		private DateTime AV21Now ;
		private DateTime GXt_dtime2 ;
		/// <summary>
		/// Checked after each subroutine call to stop the run early.
		/// </summary>
		private bool returnInSub ;
		private bool AV19isJava ;
		/// <summary>
		/// The redirect output: the authenticate URL after step 1, or the stored FromURL after step
		/// 2.
		/// </summary>
		private string AV24RedirToURL ;
		private string AV25RedirURL ;
		private SdtGAMExternalAuthenticationOutputSDT AV37GAMExternalAuthenticationOutputSDT ;
		private SdtLoginTmpParSDT aP3_LoginTmpPar ;
		private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
		private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
		private SdtUserSDT aP6_User ;
		private SdtSessionSDT aP7_Session ;
		private string aP8_RedirToURL ;
		private SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ;
		private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
		/// <summary>
		/// Sends the verify_credentials request; S131 swaps in a new instance after a successful
		/// call.
		/// </summary>
		private GxHttpClient AV17httpClient ;
		private GXBaseCollection<SdtErrorSDT> AV12Errors ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtCacheRepository_Authentication AV8AuthenticationType ;
		private SdtErrorSDT AV11Error ;
		private SdtGAMExternalAuthenticatinInputSDT AV15GAMExternalAuthenticatinInputSDT ;
		private SdtGAMExternalAuthenticationOutputSDT AV38GAMExternalAuthenticationOutput ;
		private SdtLoginTmpParSDT AV20LoginTmpPar ;
		/// <summary>
		/// The OAuth helper: step 1 uses the one from initialize, while step 2 builds its own.
		/// </summary>
		private SdtGXOAuthHelper AV22OAuth ;
		private SdtSessionSDT AV28Session ;
		private SdtUserSDT AV35User ;
		private SdtGAMtwitterErrorsSDT AV33twitterError ;
		private SdtGAMtwitterUserSDT AV34twitterUser ;
		private SdtValidRequiredDataParSDT AV36ValidRequiredDataPar ;
	}
}
