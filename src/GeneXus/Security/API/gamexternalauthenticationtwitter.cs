/*
 * Runs one step of a Twitter OAuth sign-in for the GAM security layer, chosen by the numeric step
 * parameter. Step 1 builds a prefixed token state and a callback URL, then returns the provider's
 * authenticate URL as the redirect target. Step 3 exchanges the returned oauth token and verifier
 * for an access token and reads the account from verify_credentials. Step 4 sends a
 * caller-supplied token and verifier to the same endpoint. On success both of those steps map the
 * account onto the user and required-data objects through S131; a failed call instead adds error
 * 97 to Errors. All routines share state through fields that execute fills before, and copies back
 * after, executePrivate.
 */
using System;
using System.Net;
using System.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   public class gamexternalauthenticationtwitter : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: creates its own context, loads the data stores and marks the
      /// instance as main, so cleanup later closes the context's connections.
      /// </summary>
      public gamexternalauthenticationtwitter( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested constructor: shares the caller's context, and IsMain stays false so cleanup leaves
      /// that context's connections open for the caller.
      /// </summary>
      public gamexternalauthenticationtwitter( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Copies each parameter into its field, runs initialize and then executePrivate, and writes
      /// the ref and out fields back. initialize creates fresh RedirToURL, output and Errors
      /// values, so the caller always receives new output objects whatever they held before the
      /// call.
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
         this.AV40GAMAuthenticationStep = aP0_GAMAuthenticationStep;
         this.AV9CacheRepository = aP1_CacheRepository;
         this.AV8AuthenticationType = aP2_AuthenticationType;
         this.AV20LoginTmpPar = aP3_LoginTmpPar;
         this.AV15GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         this.AV36ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         this.AV35User = aP6_User;
         this.AV28Session = aP7_Session;
         this.AV24RedirToURL = "" ;
         this.AV37GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize must run before executePrivate, because it creates the OAuth helper, HTTP
         // client and Twitter user object that the routines use without checking for null.
         initialize();
         executePrivate();
         // The ref objects go back to the caller after the routines have changed them in place,
         // for example the user filled by S131 or the token state set by S111.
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
      /// Same call as execute, but returns the error collection as the result. The out Errors
      /// argument is taken into a private field and not handed to the caller.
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
      /// Runs the procedure on a second instance made with the standalone constructor. That
      /// instance gets its parameters and the submit settings of this context, is initialized, and
      /// is handed to Submit with executePrivateCatch as the entry point.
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
         gamexternalauthenticationtwitter objgamexternalauthenticationtwitter;
         objgamexternalauthenticationtwitter = new gamexternalauthenticationtwitter();
         objgamexternalauthenticationtwitter.AV40GAMAuthenticationStep = aP0_GAMAuthenticationStep;
         objgamexternalauthenticationtwitter.AV9CacheRepository = aP1_CacheRepository;
         objgamexternalauthenticationtwitter.AV8AuthenticationType = aP2_AuthenticationType;
         objgamexternalauthenticationtwitter.AV20LoginTmpPar = aP3_LoginTmpPar;
         objgamexternalauthenticationtwitter.AV15GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         objgamexternalauthenticationtwitter.AV36ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         objgamexternalauthenticationtwitter.AV35User = aP6_User;
         objgamexternalauthenticationtwitter.AV28Session = aP7_Session;
         objgamexternalauthenticationtwitter.AV24RedirToURL = "" ;
         objgamexternalauthenticationtwitter.AV37GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         objgamexternalauthenticationtwitter.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // The new instance has its own context, so the submit configuration is copied from the
         // calling context before initialize runs.
         objgamexternalauthenticationtwitter.context.SetSubmitInitialConfig(context);
         objgamexternalauthenticationtwitter.initialize();
         Submit( executePrivateCatch,objgamexternalauthenticationtwitter);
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
      /// Entry point for Submit: stateInfo must be a gamexternalauthenticationtwitter instance. Any
      /// exception is written to the event log and then rethrown, so the failure still reaches the
      /// submitting code.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamexternalauthenticationtwitter)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      /// <summary>
      /// Traces the inputs, runs the routine for the step, traces the outputs and calls cleanup. An
      /// early return after a routine skips the closing trace but still calls cleanup.
      /// </summary>
      void executePrivate( )
      {
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==+++GAMExternalAuthenticationTwitter ====== START ---");
            context.StatusMessage( "GAMTrace-"+"Parm1:" + StringUtil.Str( (decimal)(AV40GAMAuthenticationStep), 4, 0));
            // The consumer secret is blanked only while the authentication type is serialized for
            // the trace, so it is not written to the status messages. The finally block puts it
            // back even if serialization throws, because the routines below sign requests with it.
            string traceConsumerSecret = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumersecret;
            AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumersecret = "";
            try
            {
               context.StatusMessage( "GAMTrace-"+"Parm2:" + AV9CacheRepository.ToJSonString(false, true));
               context.StatusMessage( "GAMTrace-"+"Parm3:" + AV8AuthenticationType.ToJSonString(false, true));
            }
            finally
            {
               AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumersecret = traceConsumerSecret;
            }
            // The remaining parameters are traced in full, including the login, input, user and
            // session objects.
            context.StatusMessage( "GAMTrace-"+"Parm4:" + AV20LoginTmpPar.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"Parm5:" + AV15GAMExternalAuthenticatinInputSDT.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"Parm6:" + AV36ValidRequiredDataPar.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"Parm7:" + AV35User.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"Parm8:" + AV28Session.ToJSonString(false, true));
         }
         AV10ClientId = AV8AuthenticationType.gxTpr_Facebook.gxTpr_Clientid;
         AV42TraceTXT = "Twitter";
         // The current time is passed by ref to the token generator in step 1, and the value it
         // returns replaces this one.
         AV21Now = DateTimeUtil.Now( context);
         // Only steps 1, 3 and 4 do any work. Any other value, such as 2, goes straight to the
         // closing trace and cleanup, and leaves RedirToURL empty and Errors with no items.
         if ( AV40GAMAuthenticationStep == 1 )
         {
            // Each routine clears returnInSub when it starts. If the flag is set on return,
            // processing stops at once and goes to cleanup.
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( AV40GAMAuthenticationStep == 3 )
         {
            S121 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( AV40GAMAuthenticationStep == 4 )
         {
            // Step 4 reads the same oauth token and verifier input fields as step 3, but S141
            // passes them to the helper as an access token and access verifier.
            AV39ExternalToken = AV15GAMExternalAuthenticatinInputSDT.gxTpr_Parm_oauthtoken;
            AV41ExternalVerifier = AV15GAMExternalAuthenticatinInputSDT.gxTpr_Parm_oauthverifier;
            S141 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         // The closing trace shows the output, the redirect and the errors. The access token
         // inside the output is written in full here, unlike the masked line in S121.
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"GAMExternalAuthenticationOutput:" + AV37GAMExternalAuthenticationOutputSDT.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"Redirect:" + AV24RedirToURL);
            context.StatusMessage( "GAMTrace-"+"&Errors:" + AV12Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-"+"==++-GAMExternalAuthenticationTwitter ====== END !!!");
         }
         cleanup();
      }

      /// <summary>
      /// Step 1: generates a token state, builds the callback URL that carries it, asks the OAuth
      /// helper for a request token and sets the redirect to the provider's authenticate URL.
      /// </summary>
      protected void S111( )
      {
         /* 'GOTOIP' Routine */
         returnInSub = false;
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==GoToIP ++++++");
         }
         GXt_char1 = "";
         GXt_dtime2 = AV21Now;
         // The token generator gets the repository, the count 40 and the current time, and its out
         // string becomes the token state.
         new gamgeneratetoken(context ).execute(  AV9CacheRepository, 40, ref  GXt_dtime2, out  GXt_char1) ;
         AV21Now = GXt_dtime2;
         AV20LoginTmpPar.gxTpr_Gamtokenstate = GXt_char1;
         // Session type 3 also gets a redirect URL scheme and the prefix TWTOAU. Every other
         // session type gets TWTSTD. Either way only the first 24 characters of the generated
         // token are kept, so a 40-character token gives a 30-character state.
         if ( AV20LoginTmpPar.gxTpr_Sessiontype == 3 )
         {
            GXt_char1 = "";
            new gamgetredirect_urlscheme(context ).execute( out  GXt_char1) ;
            AV20LoginTmpPar.gxTpr_Redirect_urlscheme = GXt_char1;
            AV20LoginTmpPar.gxTpr_Gamtokenstate = "TWTOAU" + StringUtil.Substring( AV20LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
         }
         else
         {
            AV20LoginTmpPar.gxTpr_Gamtokenstate = "TWTSTD" + StringUtil.Substring( AV20LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
         }
         // The callback URL comes from the Twitter settings. It is rewritten to the current
         // virtual directory when that option is set, and then gamgenurlreturnfromextauth updates
         // it by ref with the token state.
         AV25RedirURL = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Callbackurl;
         if ( AV8AuthenticationType.gxTpr_Twitter.gxTpr_Callbackurl_autocompletevirtualdirectory )
         {
            new changeurltocurrentvirtualdir(context ).execute(  AV9CacheRepository, ref  AV25RedirURL) ;
         }
         new gamgenurlreturnfromextauth(context ).execute(  AV20LoginTmpPar.gxTpr_Gamtokenstate, ref  AV25RedirURL) ;
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV42TraceTXT+" "+"&RedirURL:" + AV25RedirURL);
         }
         AV27Scope = "";
         // The extra scope is taken trimmed, and a "+" goes before it only when the scope already
         // holds text.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV8AuthenticationType.gxTpr_Twitter.gxTpr_Additionalscope))) )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27Scope)) )
            {
               AV27Scope += "+";
            }
            AV27Scope += StringUtil.Trim( AV8AuthenticationType.gxTpr_Twitter.gxTpr_Additionalscope);
         }
         // The helper built by initialize is configured with the consumer key, the secret and the
         // trimmed callback. The request token is fetched before the authenticate URL is read from
         // the same helper.
         AV22OAuth.gxTpr_Consumerkey = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumerkey;
         AV22OAuth.gxTpr_Consumersecret = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumersecret;
         AV22OAuth.gxTpr_Callbackurl = StringUtil.Trim( AV25RedirURL);
         AV30Str = AV22OAuth.getrequesttoken();
         AV18IPServerURL = AV22OAuth.getauthenticateurl();
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV42TraceTXT+" "+"&LoginTmpPar:" + AV20LoginTmpPar.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+AV42TraceTXT+" "+"&RedirURL:" + AV25RedirURL);
            context.StatusMessage( "GAMTrace-"+AV42TraceTXT+" "+"&IPServerURL:" + AV18IPServerURL);
         }
         // Step 1 ends by sending the browser to the provider's URL. Errors stays empty on this
         // path.
         AV24RedirToURL = AV18IPServerURL;
      }

      /// <summary>
      /// Step 3: turns the oauth token and verifier that came back from the provider into an access
      /// token, then reads the signed-in account through an HTTP call.
      /// </summary>
      protected void S121( )
      {
         /* 'RETURNFROMIP' Routine */
         returnInSub = false;
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==ReturnFromIP ++++++");
            context.StatusMessage( "GAMTrace-"+AV42TraceTXT+" "+"Oauth_Token:" + AV15GAMExternalAuthenticatinInputSDT.gxTpr_Parm_oauthtoken);
            context.StatusMessage( "GAMTrace-"+AV42TraceTXT+" "+"Oauth_Verifier:" + AV15GAMExternalAuthenticatinInputSDT.gxTpr_Parm_oauthverifier);
         }
         // A new helper is created here, so nothing set on the helper from initialize carries over
         // into the token exchange.
         AV22OAuth = new SdtGXOAuthHelper(context);
         AV22OAuth.gxTpr_Consumerkey = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumerkey;
         AV22OAuth.gxTpr_Consumersecret = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumersecret;
         AV22OAuth.gxTpr_Oauthtoken = AV15GAMExternalAuthenticatinInputSDT.gxTpr_Parm_oauthtoken;
         AV22OAuth.gxTpr_Oauthverifier = AV15GAMExternalAuthenticatinInputSDT.gxTpr_Parm_oauthverifier;
         AV37GAMExternalAuthenticationOutputSDT.gxTpr_Access_token = AV22OAuth.getoauthaccesstoken();
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            // The trace shows "***" when an access token was received and an empty value when it
            // was not.
            context.StatusMessage( "GAMTrace-"+AV42TraceTXT+" "+"Access_token:" + (String.IsNullOrEmpty(StringUtil.Trim( AV37GAMExternalAuthenticationOutputSDT.gxTpr_Access_token)) ? "" : "***"));
         }
         // The flag is set to false just before the test, so the else branch, a direct HTTP
         // request, is the one that runs.
         AV19isJava = false;
         if ( AV19isJava )
         {
            AV26ResultHttpC = AV22OAuth.getuserdata();
            AV34twitterUser.FromJSonString(AV26ResultHttpC, null);
            S131 ();
            if ( returnInSub )
            {
               return;
            }
         }
         else
         {
            AV31StrCall = "https://api.twitter.com/" + AV8AuthenticationType.gxTpr_Twitter.gxTpr_Versionpath + "/account/verify_credentials.json";
            AV16HeaderOAtuh = AV22OAuth.getoauthapiheader("get", StringUtil.Trim( AV31StrCall), "");
            AV17httpClient.AddHeader("Authorization", AV16HeaderOAtuh);
            // Secure set to 1 with port 443 makes the client use HTTPS to api.twitter.com.
            AV17httpClient.Secure = 1;
            AV17httpClient.Port = 443;
            AV17httpClient.Host = "api.twitter.com";
            AV17httpClient.BaseURL = "/";
            AV31StrCall = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Versionpath + "/account/verify_credentials.json";
            AV17httpClient.Execute("GET",AV31StrCall);
            AV26ResultHttpC = AV17httpClient.ToString();
            if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV42TraceTXT+" "+StringUtil.Trim( AV31StrCall)+"::"+StringUtil.Trim( AV26ResultHttpC));
            }
            // Only status 200 is read as account JSON. Any other status, even another 2xx, is
            // treated as a failure.
            if ( AV17httpClient.StatusCode == 200 )
            {
               AV34twitterUser.FromJSonString(AV26ResultHttpC, null);
               S131 ();
               if ( returnInSub )
               {
                  return;
               }
            }
            else
            {
               // The raw response body is written to the general log under the program name set in
               // initialize.
               new gamgenerategenerallog(context ).execute(  AV43Pgmname, "Twitter Error 1:"+StringUtil.Trim( AV26ResultHttpC)) ;
               AV32String = "";
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV26ResultHttpC)) )
               {
                  // The error body is expected to hold an errors array, and Item(1) is its first
                  // element, since the collection is 1-based. A body without that array leaves the
                  // text empty.
                  AV33twitterError.FromJSonString(AV26ResultHttpC, null);
                  // The error body is expected to hold an errors array, and Item(1) is its first
                  // element, since the collection is 1-based. A body without that array leaves the
                  // text empty.
                  if ( AV33twitterError.gxTpr_Errors.Count > 0 )
                  {
                     AV32String = StringUtil.Format( context.GetMessage( "%1 - Code:%2", ""), StringUtil.Trim( ((SdtGAMtwitterErrorSDT)AV33twitterError.gxTpr_Errors.Item(1)).gxTpr_Message), StringUtil.Trim( StringUtil.Str( (decimal)(((SdtGAMtwitterErrorSDT)AV33twitterError.gxTpr_Errors.Item(1)).gxTpr_Code), 4, 0)), "", "", "", "", "", "", "");
                  }
               }
               // Error 97 uses the message from the domain description, filled with the
               // authentication type's description and a detail. The detail is the provider's
               // first error when one was parsed, such as "M - Code:32" for message M and code 32.
               // Otherwise it is the HTTP error code, the error description and the truncated
               // status code.
               AV11Error = new SdtErrorSDT(context);
               AV11Error.gxTpr_Code = 97;
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV32String)) )
               {
                  AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), AV8AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( (decimal)(AV17httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV17httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Str( NumberUtil.Trunc( AV17httpClient.StatusCode, 0), 10, 0), "", "", "", "", "", "", "");
               }
               else
               {
                  AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), AV8AuthenticationType.gxTpr_Description, StringUtil.Trim( AV32String), "", "", "", "", "", "", "");
               }
               AV12Errors.Add(AV11Error, 0);
            }
         }
         // The redirect goes back to the login's original URL on success and on failure alike.
         // Errors tells the caller which one happened.
         AV24RedirToURL = AV20LoginTmpPar.gxTpr_Fromurl;
      }

      /// <summary>
      /// Copies the parsed Twitter account onto the user and sets the required-data flags. S121 and
      /// S141 call it only after a status-200 response.
      /// </summary>
      protected void S131( )
      {
         /* 'GETUSERINFO' Routine */
         returnInSub = false;
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==GetUserInfo ++++++");
         }
         AV35User.gxTpr_Externalid = StringUtil.Trim( AV34twitterUser.gxTpr_Id_str);
         AV14FullName = AV34twitterUser.gxTpr_Name;
         // The full name goes to gamdeterminateusernames together with the user and required-data
         // objects, both passed by ref, so that procedure can change either of them.
         new gamdeterminateusernames(context ).execute(  AV14FullName, ref  AV35User, ref  AV36ValidRequiredDataPar) ;
         AV36ValidRequiredDataPar.gxTpr_Hasemail = true;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV34twitterUser.gxTpr_Email)) )
         {
            AV35User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV34twitterUser.gxTpr_Email));
         }
         else
         {
            AV35User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV34twitterUser.gxTpr_Screen_name)) + "@twitter.com";
         }
         // Birthday and gender are marked as present even though they are not filled here.
         // Postcode and country are marked as absent further down.
         AV36ValidRequiredDataPar.gxTpr_Hasbirthday = true;
         AV36ValidRequiredDataPar.gxTpr_Hasgender = true;
         AV35User.gxTpr_Urlprofile = "https://twitter.com/"+StringUtil.Trim( AV34twitterUser.gxTpr_Screen_name);
         AV35User.gxTpr_Urlimage = StringUtil.Trim( AV34twitterUser.gxTpr_Profile_image_url);
         AV36ValidRequiredDataPar.gxTpr_Haslanguage = true;
         GXt_char1 = "";
         // Twitter's language value is converted by gamconvertexternallanguage before it is stored
         // on the user.
         new gamconvertexternallanguage(context ).execute(  AV34twitterUser.gxTpr_Lang, out  GXt_char1) ;
         AV35User.gxTpr_Language = GXt_char1;
         AV36ValidRequiredDataPar.gxTpr_Hastimezone = true;
         AV35User.gxTpr_Timezone = AV34twitterUser.gxTpr_Time_zone;
         AV36ValidRequiredDataPar.gxTpr_Haspostcode = false;
         AV36ValidRequiredDataPar.gxTpr_Hascountry = false;
      }

      /// <summary>
      /// Step 4: checks a token and verifier supplied by the caller by calling verify_credentials
      /// with them, and fills the user from the account when the call succeeds.
      /// </summary>
      protected void S141( )
      {
         /* 'VALIDATETOKEN' Routine */
         returnInSub = false;
         AV22OAuth = new SdtGXOAuthHelper(context);
         AV22OAuth.gxTpr_Consumerkey = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumerkey;
         AV22OAuth.gxTpr_Consumersecret = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Consumersecret;
         // Here the input values are set as the access token and access verifier, not as the oauth
         // token and verifier used in step 3.
         AV22OAuth.gxTpr_Accesstoken = AV39ExternalToken;
         AV22OAuth.gxTpr_Accessverifier = AV41ExternalVerifier;
         AV31StrCall = "https://api.twitter.com/" + AV8AuthenticationType.gxTpr_Twitter.gxTpr_Versionpath + "/account/verify_credentials.json";
         AV16HeaderOAtuh = AV22OAuth.getoauthapiheader("get", StringUtil.Trim( AV31StrCall), "");
         AV17httpClient.AddHeader("Authorization", AV16HeaderOAtuh);
         AV17httpClient.Secure = 1;
         AV17httpClient.Port = 443;
         AV17httpClient.Host = "api.twitter.com";
         AV17httpClient.BaseURL = "/";
         AV31StrCall = AV8AuthenticationType.gxTpr_Twitter.gxTpr_Versionpath + "/account/verify_credentials.json";
         AV17httpClient.Execute("GET",AV31StrCall);
         AV26ResultHttpC = AV17httpClient.ToString();
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV42TraceTXT+" "+StringUtil.Trim( AV31StrCall)+"::"+StringUtil.Trim( AV26ResultHttpC));
         }
         // A status-200 body is parsed as the account. Any other status adds one error, and in
         // that case S131 is skipped.
         if ( AV17httpClient.StatusCode == 200 )
         {
            AV34twitterUser.FromJSonString(AV26ResultHttpC, null);
         }
         else
         {
            // This failure message is written whether or not tracing is enabled.
            context.StatusMessage( "GAMTrace-"+"Twitter Error 1:"+StringUtil.Trim( AV26ResultHttpC));
            AV32String = "";
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV26ResultHttpC)) )
            {
               AV33twitterError.FromJSonString(AV26ResultHttpC, null);
               if ( AV33twitterError.gxTpr_Errors.Count > 0 )
               {
                  // The text formatted from the provider's first error becomes the whole error
                  // message, unlike S121, which places it inside the domain description.
                  AV32String = StringUtil.Format( context.GetMessage( "%1 (Twitter:%2)", ""), StringUtil.Trim( ((SdtGAMtwitterErrorSDT)AV33twitterError.gxTpr_Errors.Item(1)).gxTpr_Message), StringUtil.Trim( StringUtil.Str( (decimal)(((SdtGAMtwitterErrorSDT)AV33twitterError.gxTpr_Errors.Item(1)).gxTpr_Code), 4, 0)), "", "", "", "", "", "", "");
               }
            }
            AV11Error = new SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 97;
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV32String)) )
            {
               AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), "HTTP "+StringUtil.Str( (decimal)(AV17httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV17httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Str( NumberUtil.Trunc( AV17httpClient.StatusCode, 0), 10, 0), "", "", "", "", "", "", "", "");
            }
            else
            {
               AV11Error.gxTpr_Message = AV32String;
            }
            AV12Errors.Add(AV11Error, 0);
         }
         // Errors comes fresh from initialize, so its count is zero exactly when the call above
         // returned 200.
         if ( AV12Errors.Count == 0 )
         {
            S131 ();
            if ( returnInSub )
            {
               return;
            }
         }
      }

      /// <summary>
      /// Closes connections only when this instance owns its context, as the standalone constructor
      /// sets up, and then ends the program through ExitApp.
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
      /// Resets every working field and output to empty, or to a new object for SDTs, the HTTP
      /// client and the OAuth helper. Because execute calls this after assigning the outputs, the
      /// outputs always start empty.
      /// </summary>
      public override void initialize( )
      {
         AV24RedirToURL = "";
         AV37GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
         AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV10ClientId = "";
         AV42TraceTXT = "";
         AV21Now = (DateTime)(DateTime.MinValue);
         AV39ExternalToken = "";
         AV41ExternalVerifier = "";
         GXt_dtime2 = (DateTime)(DateTime.MinValue);
         AV25RedirURL = "";
         AV27Scope = "";
         AV22OAuth = new SdtGXOAuthHelper(context);
         AV30Str = "";
         AV18IPServerURL = "";
         AV26ResultHttpC = "";
         AV34twitterUser = new SdtGAMtwitterUserSDT(context);
         AV31StrCall = "";
         AV16HeaderOAtuh = "";
         AV17httpClient = new GxHttpClient( context);
         AV43Pgmname = "";
         AV32String = "";
         AV33twitterError = new SdtGAMtwitterErrorsSDT(context);
         AV11Error = new SdtErrorSDT(context);
         AV14FullName = "";
         GXt_char1 = "";
         // The program name is the first argument to the general log when the HTTP call in step 3
         // fails.
         AV43Pgmname = "GAMExternalAuthenticationTwitter";
         AV43Pgmname = "GAMExternalAuthenticationTwitter";
      }

      /// <summary>
      /// Cleared at the start of each routine and checked after each routine call to decide whether
      /// to stop early.
      /// </summary>
      private bool returnInSub ;
      private short AV40GAMAuthenticationStep ;
      private bool AV19isJava ;
      private string GXt_char1 ;
      private string AV10ClientId ;
      private string AV42TraceTXT ;
      private string AV39ExternalToken ;
      private string AV41ExternalVerifier ;
      private string AV24RedirToURL ;
      private string AV25RedirURL ;
      private string AV27Scope ;
      private string AV30Str ;
      private string AV18IPServerURL ;
      private string AV26ResultHttpC ;
      private string AV31StrCall ;
      private string AV16HeaderOAtuh ;
      private string AV43Pgmname ;
      private string AV32String ;
      private string AV14FullName ;
      private DateTime AV21Now ;
      private DateTime GXt_dtime2 ;
      private SdtLoginTmpParSDT aP3_LoginTmpPar ;
      private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
      private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
      private SdtUserSDT aP6_User ;
      private SdtSessionSDT aP7_Session ;
      private string aP8_RedirToURL ;
      private SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ;
      private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
      /// <summary>
      /// The single error list for the run: step 3 and step 4 add to it, S141 checks its count to
      /// decide whether to map the user, and execute passes it back to the caller.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
      private GxHttpClient AV17httpClient ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtCacheRepository_Authentication AV8AuthenticationType ;
      private SdtErrorSDT AV11Error ;
      private SdtGAMExternalAuthenticatinInputSDT AV15GAMExternalAuthenticatinInputSDT ;
      private SdtGAMExternalAuthenticationOutputSDT AV37GAMExternalAuthenticationOutputSDT ;
      private SdtLoginTmpParSDT AV20LoginTmpPar ;
      /// <summary>
      /// Set up by initialize and used in step 1. Steps 3 and 4 replace it with a new helper before
      /// they configure it.
      /// </summary>
      private SdtGXOAuthHelper AV22OAuth ;
      private SdtSessionSDT AV28Session ;
      private SdtUserSDT AV35User ;
      private SdtGAMtwitterErrorsSDT AV33twitterError ;
      private SdtGAMtwitterUserSDT AV34twitterUser ;
      private SdtValidRequiredDataParSDT AV36ValidRequiredDataPar ;
   }

}
