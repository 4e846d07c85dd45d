/*
 * Carries out a two-step OAuth 2 authorization-code sign-in with Google for the GAM login flow.
 * The caller runs it once with step 1, which makes a state value and the Google authorization
 * address and returns that address as the redirect. After Google calls back, the caller runs it
 * again with step 2, which trades the returned code for an access token, reads the Google profile
 * and fills the user and required-data parameters. Every entry point copies the caller's
 * parameters into fields, runs executePrivate and its subroutines S111, S121 and S131 on them, and
 * hands them back. HTTP and profile problems are collected as ErrorSDT entries rather than thrown.
 * When the cache repository's tracing level is positive, each stage writes its inputs and results
 * as status messages.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace Jalnora.Security.API
{
   /// <summary>
   /// Each entry point stores its parameters in fields before initialize and executePrivate run, so
   /// all subroutines share them through the instance rather than through arguments.
   /// </summary>
   public class gamexternalauthenticationgoogle : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it creates and owns a new context, loads its data stores and sets
      /// IsMain, so cleanup closes the connections this run opened.
      /// </summary>
      public gamexternalauthenticationgoogle( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context, and IsMain stays false, so cleanup leaves that context's
      /// connections open for the caller.
      /// </summary>
      public gamexternalauthenticationgoogle( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Copies the inputs to fields, resets work state with initialize, runs the chosen step and
      /// copies the results back. The subroutines change the ref objects in place, so the copy-back
      /// returns the same objects. RedirToURL, the output SDT and Errors come only from this run,
      /// and Errors is a new empty collection on each call.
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
         this.AV28Step = aP0_Step;
         this.AV9CacheRepository = aP1_CacheRepository;
         this.AV8AuthenticationType = aP2_AuthenticationType;
         this.AV20LoginTmpPar = aP3_LoginTmpPar;
         this.AV13GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         this.AV32ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         this.AV31User = aP6_User;
         this.AV27Session = aP7_Session;
         this.AV23RedirToURL = "" ;
         // initialize replaces this object again, so the output starts empty on every call.
         this.AV33GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         // initialize must run after the inputs are stored and before executePrivate. It clears
         // the work fields, creates the HTTP client and the Google SDTs, and sets the program name
         // used in log entries.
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
      /// Same flow as execute, but the error collection is also the return value, so a caller can
      /// test the outcome directly.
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
         this.AV28Step = aP0_Step;
         this.AV9CacheRepository = aP1_CacheRepository;
         this.AV8AuthenticationType = aP2_AuthenticationType;
         this.AV20LoginTmpPar = aP3_LoginTmpPar;
         this.AV13GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         this.AV32ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         this.AV31User = aP6_User;
         this.AV27Session = aP7_Session;
         this.AV23RedirToURL = "" ;
         this.AV33GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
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
         return AV12Errors ;
      }

      /// <summary>
      /// Prepares a separate instance with the same parameters and hands it to a thread pool
      /// worker, so control returns before the Google exchange has run. The out values set below
      /// are read from this instance's fields, not from the queued one.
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
         gamexternalauthenticationgoogle objgamexternalauthenticationgoogle;
         objgamexternalauthenticationgoogle = new gamexternalauthenticationgoogle();
         objgamexternalauthenticationgoogle.AV28Step = aP0_Step;
         objgamexternalauthenticationgoogle.AV9CacheRepository = aP1_CacheRepository;
         objgamexternalauthenticationgoogle.AV8AuthenticationType = aP2_AuthenticationType;
         objgamexternalauthenticationgoogle.AV20LoginTmpPar = aP3_LoginTmpPar;
         objgamexternalauthenticationgoogle.AV13GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         objgamexternalauthenticationgoogle.AV32ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         objgamexternalauthenticationgoogle.AV31User = aP6_User;
         objgamexternalauthenticationgoogle.AV27Session = aP7_Session;
         objgamexternalauthenticationgoogle.AV23RedirToURL = "" ;
         objgamexternalauthenticationgoogle.AV33GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         objgamexternalauthenticationgoogle.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         // The queued instance was built by the parameterless constructor and so has its own
         // context. It is configured from the caller's context before initialize runs and the work
         // is queued.
         objgamexternalauthenticationgoogle.context.SetSubmitInitialConfig(context);
         objgamexternalauthenticationgoogle.initialize();
         // PropagateCulture wraps the callback, and the prepared instance goes in as the state
         // object that executePrivateCatch casts back and runs.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamexternalauthenticationgoogle);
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
      /// Worker entry point: an exception from the run is written to the event log and then thrown
      /// again.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamexternalauthenticationgoogle)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      /// <summary>
      /// Core of every entry point. It traces the inputs, takes the current time and the client id,
      /// and dispatches on AV28Step: 1 runs S111 and 2 runs S121. Any other value does no Google
      /// work, which leaves the redirect empty and the error list empty.
      /// </summary>
      void executePrivate( )
      {
         // Tracing writes every input as JSON, including user and session data, with the client
         // secret left blank, so it is meant only when Enabletracing is positive.
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMExternalAuthenticationGoogle ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV28Step), 4, 0));
            // The secret is saved, blanked for the two JSON dumps and restored in finally. If
            // serialization fails, the real secret is still in place for the step 2 token request.
            string traceClientSecret = AV8AuthenticationType.gxTpr_Google.gxTpr_Clientsecret;
            AV8AuthenticationType.gxTpr_Google.gxTpr_Clientsecret = "";
            try
            {
               context.StatusMessage( "GAMTrace-Parm2:"+AV9CacheRepository.ToJSonString(false));
               context.StatusMessage( "GAMTrace-Parm3:"+AV8AuthenticationType.ToJSonString(false));
            }
            finally
            {
               AV8AuthenticationType.gxTpr_Google.gxTpr_Clientsecret = traceClientSecret;
            }
            context.StatusMessage( "GAMTrace-Parm4:"+AV20LoginTmpPar.ToJSonString(false));
            context.StatusMessage( "GAMTrace-Parm5:"+AV13GAMExternalAuthenticatinInputSDT.ToJSonString(false));
            context.StatusMessage( "GAMTrace-Parm6:"+AV32ValidRequiredDataPar.ToJSonString(false));
            context.StatusMessage( "GAMTrace-Parm7:"+AV31User.ToJSonString(false));
            context.StatusMessage( "GAMTrace-Parm8:"+AV27Session.ToJSonString(false));
         }
         // Now is passed by reference into the token generator in S111, which may change it.
         AV21Now = DateTimeUtil.Now( context);
         // Read once here for S111's authorization address. S121 reads the client id again
         // straight from the Google settings.
         AV10ClientId = AV8AuthenticationType.gxTpr_Google.gxTpr_Clientid;
         if ( AV28Step == 1 )
         {
            /* Execute user subroutine: S111 */
            S111 ();
            // returnInSub lets a subroutine end the run early. cleanup still runs, but the closing
            // trace lines are skipped.
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( AV28Step == 2 )
         {
            /* Execute user subroutine: S121 */
            S121 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         // The closing trace shows the output, the redirect and the errors of whichever step ran.
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMExternalAuthenticationOutput:"+AV33GAMExternalAuthenticationOutputSDT.ToJSonString(false));
            context.StatusMessage( "GAMTrace-Redirect:"+AV23RedirToURL);
            context.StatusMessage( "GAMTrace-&Errors.:"+AV12Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationGoogle ====== END !!!");
         }
         cleanup();
      }

      /// <summary>
      /// Step 1: makes a fresh state value and prefixes it by session type. It then builds the
      /// site's callback address and the Google authorization address and sets that address as the
      /// redirect. The state is written into LoginTmpPar, which goes back to the caller by
      /// reference.
      /// </summary>
      protected void S111( )
      {
         /* 'GOTOIP' Routine */
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==GoToIP ++++++");
         }
         GXt_char1 = "";
         GXt_dtime2 = AV21Now;
         // The generator gets 32 and Now by reference, and its result is stored as the raw state
         // before the prefix is added.
         new gamgeneratetoken(context ).execute(  AV9CacheRepository,  32, ref  GXt_dtime2, out  GXt_char1) ;
         AV21Now = GXt_dtime2;
         AV20LoginTmpPar.gxTpr_Gamtokenstate = GXt_char1;
         // Session type 3 also fetches a redirect URL scheme into LoginTmpPar and uses the GOOOAU
         // prefix; every other session type uses GOOSTD.
         if ( AV20LoginTmpPar.gxTpr_Sessiontype == 3 )
         {
            GXt_char1 = "";
            new gamgetredirect_urlscheme(context ).execute( out  GXt_char1) ;
            AV20LoginTmpPar.gxTpr_Redirect_urlscheme = GXt_char1;
            // Substring is one-based, so the state is the six-character prefix plus the first 24
            // characters of the generated value. A value of 24 characters or more gives a
            // 30-character state; a shorter value is kept whole and gives a shorter state.
            AV20LoginTmpPar.gxTpr_Gamtokenstate = "GOOOAU"+StringUtil.Substring( AV20LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
         }
         else
         {
            AV20LoginTmpPar.gxTpr_Gamtokenstate = "GOOSTD"+StringUtil.Substring( AV20LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
         }
         AV24RedirURL = AV8AuthenticationType.gxTpr_Google.gxTpr_Siteurl;
         // The configured site URL is rewritten for the current virtual directory before it is
         // trimmed and the callback path is added.
         new changeurltocurrentvirtualdir(context ).execute(  AV9CacheRepository, ref  AV24RedirURL) ;
         AV24RedirURL = StringUtil.Trim( AV24RedirURL);
         // Only one trailing slash is dropped before the callback path is appended. A site URL
         // ending in /app/ gives /app/oauth/gam/signin, while one ending in a double slash keeps
         // one slash too many.
         if ( StringUtil.StrCmp(StringUtil.Substring( AV24RedirURL, StringUtil.Len( AV24RedirURL), 1), "/") == 0 )
         {
            AV24RedirURL = StringUtil.Substring( AV24RedirURL, 1, StringUtil.Len( AV24RedirURL)-1);
         }
         AV24RedirURL += "/oauth/gam/signin";
         // The two base scopes come through GetMessage, so a translated message can replace them.
         // The plus sign is the form-encoded space that separates scopes in the query.
         AV26Scope = context.GetMessage( "https://www.googleapis.com/auth/userinfo.email+https://www.googleapis.com/auth/userinfo.profile", "");
         // An additional scope is added only when it is not blank after trimming, and it is then
         // appended untrimmed.
         if ( StringUtil.StrCmp(StringUtil.RTrim( StringUtil.Trim( AV8AuthenticationType.gxTpr_Google.gxTpr_Additionalscope)), "") != 0 )
         {
            AV26Scope = StringUtil.Trim( AV26Scope) + "+" + AV8AuthenticationType.gxTpr_Google.gxTpr_Additionalscope;
         }
         // Format fills %1 to %4 with the client id, callback address, scope and state, in that
         // order. access_type offline asks Google for a refresh token as well as the access token.
         AV19IPServerURL = StringUtil.Format( "https://accounts.google.com/o/oauth2/auth?response_type=code&client_id=%1&redirect_uri=%2&scope=%3&state=%4&approval_prompt=auto&access_type=offline", AV10ClientId, AV24RedirURL, AV26Scope, AV20LoginTmpPar.gxTpr_Gamtokenstate, "", "", "", "", "");
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&LoginTmpPar:"+AV20LoginTmpPar.ToJSonString(false));
            context.StatusMessage( "GAMTrace-&RedirURL...:"+AV24RedirURL);
            context.StatusMessage( "GAMTrace-&IPServerURL:"+AV19IPServerURL);
         }
         // The authorization address becomes the redirect output; step 1 makes no HTTP call.
         AV23RedirToURL = AV19IPServerURL;
      }

      /// <summary>
      /// Step 2: exchanges the authorization code from the input SDT for tokens at Google's token
      /// endpoint and, on success, calls S131 for the profile. Unless S131 flags an early return,
      /// the redirect is set to the page saved in LoginTmpPar whatever the outcome, and failures
      /// show only in the error list.
      /// </summary>
      protected void S121( )
      {
         /* 'RETURNFROMIP' Routine */
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==ReturnFromIP ++++++");
         }
         // The callback address is rebuilt exactly as in S111. OAuth 2 requires the redirect_uri
         // in the token request to match the one sent in the authorization request, so changing
         // one without the other makes Google refuse the code.
         AV24RedirURL = AV8AuthenticationType.gxTpr_Google.gxTpr_Siteurl;
         new changeurltocurrentvirtualdir(context ).execute(  AV9CacheRepository, ref  AV24RedirURL) ;
         AV24RedirURL = StringUtil.Trim( AV24RedirURL);
         if ( StringUtil.StrCmp(StringUtil.Substring( AV24RedirURL, StringUtil.Len( AV24RedirURL), 1), "/") == 0 )
         {
            AV24RedirURL = StringUtil.Substring( AV24RedirURL, 1, StringUtil.Len( AV24RedirURL)-1);
         }
         AV24RedirURL += "/oauth/gam/signin";
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&RedirURL:"+AV24RedirURL);
         }
         AV17Host = "accounts.google.com";
         AV29StrCall = "o/oauth2/token";
         // The code and the client credentials go as form variables in the POST body, on the
         // client that initialize created.
         AV18httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
         AV18httpClient.AddVariable("grant_type", "authorization_code");
         AV18httpClient.AddVariable("code", StringUtil.Trim( AV13GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode));
         AV18httpClient.AddVariable("client_id", AV8AuthenticationType.gxTpr_Google.gxTpr_Clientid);
         AV18httpClient.AddVariable("client_secret", AV8AuthenticationType.gxTpr_Google.gxTpr_Clientsecret);
         AV18httpClient.AddVariable("redirect_uri", AV24RedirURL);
         // Secure 1 with port 443 makes this an HTTPS call to the host. BaseURL plus the call path
         // form the request path.
         AV18httpClient.Secure = 1;
         AV18httpClient.Port = 443;
         AV18httpClient.Host = AV17Host;
         AV18httpClient.BaseURL = "/";
         AV18httpClient.Execute("POST", AV29StrCall);
         // The body is read as text whether or not the call succeeded, so the error branch can
         // parse it too.
         AV25ResultHttpC = AV18httpClient.ToString();
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-Google Token URL:"+StringUtil.Trim( AV17Host)+"/"+StringUtil.Trim( AV29StrCall));
         }
         // Only status 200 counts as success. Every other status, other 2xx codes included, goes
         // to the error branch.
         if ( AV18httpClient.StatusCode == 200 )
         {
            AV15GoogleToken.FromJSonString(AV25ResultHttpC);
            // A 200 response whose body has no access_token gives error 204 and does not go on to
            // the profile call.
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV15GoogleToken.gxTpr_Access_token), "") != 0 )
            {
               // The token goes into the output SDT first because S131 builds the profile request
               // from it there.
               AV33GAMExternalAuthenticationOutputSDT.gxTpr_Access_token = AV15GoogleToken.gxTpr_Access_token;
               /* Execute user subroutine: S131 */
               S131 ();
               if ( returnInSub )
               {
                  // Passes the early-return flag on and leaves before the redirect is set.
                  returnInSub = true;
                  if (true) return;
               }
            }
            else
            {
               AV11Error = new SdtErrorSDT(context);
               AV11Error.gxTpr_Code = 204;
               // The text is the domain description for code 204, with the authentication type's
               // description filled in as the first parameter.
               AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), AV8AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
               AV12Errors.Add(AV11Error, 0);
            }
         }
         else
         {
            // The raw response is logged under the program name before it is parsed.
            new gamgenerategenerallog(context ).execute(  AV36Pgmname,  "Google Error 1:"+StringUtil.Trim( AV25ResultHttpC)) ;
            AV30String = "";
            // An empty body skips parsing, so the message falls back to the client's error details
            // below.
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV25ResultHttpC), "") != 0 )
            {
               AV14GoogleError.FromJSonString(AV25ResultHttpC);
               AV30String = StringUtil.Format( context.GetMessage( "Code:%1", ""), StringUtil.Trim( AV14GoogleError.gxTpr_Error), "", "", "", "", "", "", "", "");
            }
            AV11Error = new SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 202;
            // Without error text, the second parameter is "HTTP " plus ErrCode (width 10, two
            // decimals), a dash, ErrDescription and " - StatusCode:" plus the status (width 10).
            // With a body whose error is x, it is just Code:x.
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV30String), "") == 0 )
            {
               AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), AV8AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( (decimal)(AV18httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV18httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Str( NumberUtil.Trunc( (decimal)(AV18httpClient.StatusCode), 0), 10, 0), "", "", "", "", "", "", "");
            }
            else
            {
               AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), AV8AuthenticationType.gxTpr_Description, StringUtil.Trim( AV30String), "", "", "", "", "", "", "");
            }
            AV12Errors.Add(AV11Error, 0);
         }
         // Runs after success and after each handled failure, sending the user back to the page
         // recorded in LoginTmpPar.
         AV23RedirToURL = AV20LoginTmpPar.gxTpr_Fromurl;
      }

      /// <summary>
      /// Reads the Google profile with the access token and maps it onto the user and required-data
      /// parameters. The email must be present and verified; otherwise error 7 or 206 is added and
      /// the user is left unchanged.
      /// </summary>
      protected void S131( )
      {
         /* 'GETUSERIP' Routine */
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==GetUserIP ++++++");
         }
         // A fresh client is made so the form header and variables added for the token POST are
         // not sent with this GET.
         AV18httpClient = new GxHttpClient( context);
         AV17Host = "www.googleapis.com";
         // The API version path comes from the Google settings, and the access token travels as a
         // query parameter.
         AV29StrCall = "oauth2/"+AV8AuthenticationType.gxTpr_Google.gxTpr_Versionpath+"/userinfo?access_token="+AV33GAMExternalAuthenticationOutputSDT.gxTpr_Access_token;
         AV18httpClient.Secure = 1;
         AV18httpClient.Port = 443;
         AV18httpClient.Host = AV17Host;
         AV18httpClient.BaseURL = "/";
         AV18httpClient.Execute("GET", AV29StrCall);
         AV25ResultHttpC = AV18httpClient.ToString();
         // The traced address leaves out the query string that holds the token, but the full
         // response body is traced.
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-Google User URL:"+StringUtil.Trim( AV17Host)+"/oauth2/"+AV8AuthenticationType.gxTpr_Google.gxTpr_Versionpath+"/userinfo");
            context.StatusMessage( "GAMTrace-Google User Response:"+StringUtil.Trim( AV25ResultHttpC));
         }
         if ( AV18httpClient.StatusCode == 200 )
         {
            AV16googleUser.FromJSonString(AV25ResultHttpC);
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV16googleUser.gxTpr_Email), "") != 0 )
            {
               if ( AV16googleUser.gxTpr_Verified_email )
               {
                  // The user name is the trimmed, lowercased email, and ExternalId is the
                  // lowercased Google id, so differences in case map to the same values.
                  AV31User.gxTpr_Name = StringUtil.Trim( StringUtil.Lower( AV16googleUser.gxTpr_Email));
                  if ( StringUtil.StrCmp(StringUtil.RTrim( AV31User.gxTpr_Name), "") == 0 )
                  {
                     AV31User.gxTpr_Name = StringUtil.Trim( StringUtil.Lower( AV16googleUser.gxTpr_Id));
                  }
                  AV31User.gxTpr_Externalid = StringUtil.Trim( StringUtil.Lower( AV16googleUser.gxTpr_Id));
                  // Each Has flag tells the caller which required fields this provider supplied.
                  // Email, names, gender, language and time zone are marked present; birthday,
                  // post code and country are marked absent.
                  AV32ValidRequiredDataPar.gxTpr_Hasemail = true;
                  AV31User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV16googleUser.gxTpr_Email));
                  AV32ValidRequiredDataPar.gxTpr_Hasfirstname = true;
                  AV31User.gxTpr_Firstname = AV16googleUser.gxTpr_Given_name;
                  AV32ValidRequiredDataPar.gxTpr_Haslastname = true;
                  AV31User.gxTpr_Lastname = AV16googleUser.gxTpr_Family_name;
                  AV32ValidRequiredDataPar.gxTpr_Hasbirthday = false;
                  // Values are compared after trimming and lowercasing: male or hombre gives M,
                  // female or mujer gives F, and any other value, empty included, gives N.
                  if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV16googleUser.gxTpr_Gender)), "hombre") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV16googleUser.gxTpr_Gender)), "male") == 0 ) )
                  {
                     AV31User.gxTpr_Gender = "M";
                  }
                  else
                  {
                     if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV16googleUser.gxTpr_Gender)), "mujer") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV16googleUser.gxTpr_Gender)), "female") == 0 ) )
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
                  GXt_char1 = "";
                  // The Google locale is converted to the application's language code by
                  // gamconvertexternallanguage.
                  new gamconvertexternallanguage(context ).execute(  AV16googleUser.gxTpr_Locale, out  GXt_char1) ;
                  AV31User.gxTpr_Language = GXt_char1;
                  AV32ValidRequiredDataPar.gxTpr_Haslanguage = true;
                  AV31User.gxTpr_Timezone = StringUtil.Trim( AV16googleUser.gxTpr_Timezone);
                  AV32ValidRequiredDataPar.gxTpr_Hastimezone = true;
                  // The picture and profile link are stored trimmed, and no Has flag is set for
                  // either.
                  AV31User.gxTpr_Urlimage = StringUtil.Trim( AV16googleUser.gxTpr_Picture);
                  AV31User.gxTpr_Urlprofile = StringUtil.Trim( AV16googleUser.gxTpr_Link);
               }
               else
               {
                  AV11Error = new SdtErrorSDT(context);
                  AV11Error.gxTpr_Code = 206;
                  AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), AV8AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
                  AV12Errors.Add(AV11Error, 0);
               }
            }
            else
            {
               AV11Error = new SdtErrorSDT(context);
               // Code 7 uses the plain description with no provider name filled in, unlike codes
               // 202, 204 and 206.
               AV11Error.gxTpr_Code = 7;
               AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code));
               AV12Errors.Add(AV11Error, 0);
            }
         }
         else
         {
            // Profile failures are logged as Error 2, which tells them apart from token failures
            // logged as Error 1.
            new gamgenerategenerallog(context ).execute(  AV36Pgmname,  "Google Error 2:"+StringUtil.Trim( AV25ResultHttpC)) ;
            AV30String = "";
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV25ResultHttpC), "") != 0 )
            {
               AV14GoogleError.FromJSonString(AV25ResultHttpC);
               // Unlike the token branch, this text does not pass through GetMessage, and
               // error_description is appended after a dash when present: error x with description
               // y gives Code:x-y.
               AV30String = StringUtil.Format( "Code:%1", StringUtil.Trim( AV14GoogleError.gxTpr_Error), "", "", "", "", "", "", "", "");
               if ( StringUtil.StrCmp(StringUtil.RTrim( AV14GoogleError.gxTpr_Error_description), "") != 0 )
               {
                  AV30String = AV30String + "-" + StringUtil.Trim( AV14GoogleError.gxTpr_Error_description);
               }
            }
            AV11Error = new SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 202;
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV30String), "") == 0 )
            {
               AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), AV8AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( (decimal)(AV18httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV18httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Str( NumberUtil.Trunc( (decimal)(AV18httpClient.StatusCode), 0), 10, 0), "", "", "", "", "", "", "");
            }
            else
            {
               AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code)), AV8AuthenticationType.gxTpr_Description, StringUtil.Trim( AV30String), "", "", "", "", "", "", "");
            }
            AV12Errors.Add(AV11Error, 0);
         }
      }

      /// <summary>
      /// Ends every run: closes cursors, closes connections only when this instance owns its
      /// context, then calls exitApplication.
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
      /// Resets the work fields so a second call on the same instance starts clean. Errors is not
      /// reset here, because each entry point creates a new collection before calling this.
      /// </summary>
      public override void initialize( )
      {
         AV21Now = (DateTime)(DateTime.MinValue);
         AV10ClientId = "";
         AV33GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
         GXt_dtime2 = (DateTime)(DateTime.MinValue);
         AV24RedirURL = "";
         AV26Scope = "";
         AV19IPServerURL = "";
         AV17Host = "";
         AV29StrCall = "";
         AV18httpClient = new GxHttpClient( context);
         AV25ResultHttpC = "";
         AV15GoogleToken = new SdtGAMgoogleTokenSDT(context);
         AV11Error = new SdtErrorSDT(context);
         AV36Pgmname = "";
         AV30String = "";
         AV14GoogleError = new SdtGAMgoogleErrorSDT(context);
         AV16googleUser = new SdtGAMgoogleUserSDT(context);
         GXt_char1 = "";
         // The program name is the source passed to gamgenerategenerallog when a Google call
         // fails.
         AV36Pgmname = "GAMExternalAuthenticationGoogle";
         AV36Pgmname = "GAMExternalAuthenticationGoogle";
         // Clears the context's error code before the run starts.
         context.Gx_err = 0;
      }

      /// <summary>
      /// 1 selects the authorization redirect and 2 the callback handling; set by each entry point.
      /// </summary>
      private short AV28Step ;
      private string AV10ClientId ;
      private string AV26Scope ;
      private string AV17Host ;
      private string AV29StrCall ;
      private string AV25ResultHttpC ;
      private string AV36Pgmname ;
      private string AV30String ;
      private string GXt_char1 ;
      private DateTime AV21Now ;
      private DateTime GXt_dtime2 ;
      /// <summary>
      /// Checked after S111, S121 and S131 to end executePrivate early.
      /// </summary>
      private bool returnInSub ;
      /// <summary>
      /// Redirect returned to the caller: the authorization address after step 1, the saved page
      /// after step 2.
      /// </summary>
      private string AV23RedirToURL ;
      private string AV24RedirURL ;
      private string AV19IPServerURL ;
      /// <summary>
      /// Carries the token POST, then S131 replaces it with a fresh client for the profile GET.
      /// </summary>
      private GxHttpClient AV18httpClient ;
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtCacheRepository_Authentication AV8AuthenticationType ;
      private SdtErrorSDT AV11Error ;
      private SdtGAMExternalAuthenticatinInputSDT AV13GAMExternalAuthenticatinInputSDT ;
      private SdtGAMgoogleErrorSDT AV14GoogleError ;
      private SdtGAMgoogleTokenSDT AV15GoogleToken ;
      private SdtGAMgoogleUserSDT AV16googleUser ;
      private SdtLoginTmpParSDT AV20LoginTmpPar ;
      private SdtSessionSDT AV27Session ;
      private SdtUserSDT AV31User ;
      private SdtValidRequiredDataParSDT AV32ValidRequiredDataPar ;
      private SdtGAMExternalAuthenticationOutputSDT AV33GAMExternalAuthenticationOutputSDT ;
      private SdtLoginTmpParSDT aP3_LoginTmpPar ;
      private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
      private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
      private SdtUserSDT aP6_User ;
      private SdtSessionSDT aP7_Session ;
      private string aP8_RedirToURL ;
      private SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ;
      private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
   }

}
