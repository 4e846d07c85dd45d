/*
 * Runs one numbered step of an OAuth 2.0 sign-in against an external identity provider, driven by
 * the provider settings in the authentication configuration. Step 1 builds the provider's
 * authorize URL with a fresh state token and returns it as the redirect target. Step 2 trades the
 * returned access code for tokens, and step 3 trades the session's stored refresh token for new
 * tokens; step 4 and any other value run no step. Steps 2 and 3 share one token request and
 * response parser, which on success calls the user-info endpoint and fills the user, the
 * required-data flags and the output token fields. All steps share the instance fields set by an
 * execute method and reset by initialize, and failures are added to the error collection instead
 * of being thrown.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using System.Web;
using System.Security;
using System.Web.SessionState;
using GeneXus.Http.Client;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Http.Server;
namespace Jalnora.Security.API
{
   /// <summary>
   /// A procedure object that keeps one run's inputs, outputs and scratch values in fields. An
   /// instance serves a single execute call, because every subroutine reads and writes the same
   /// fields.
   /// </summary>
   public class gamexternalauthenticationoauth20 : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it builds its own context and loads its data stores. IsMain true
      /// makes cleanup close that context's connections at the end of the run.
      /// </summary>
      public gamexternalauthenticationoauth20( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested constructor: it reuses the caller's context, so connections and status messages are
      /// shared with the caller. IsMain false keeps cleanup from closing those connections.
      /// </summary>
      public gamexternalauthenticationoauth20( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Holds no resources of its own; the run's resources are released by cleanup at the end of
      /// executePrivate.
      /// </summary>
      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point. Inputs and ref parameters are copied into fields and the outputs
      /// are reset, then initialize clears the scratch state and executePrivate runs the chosen
      /// step. Afterwards the ref objects and outputs are copied back to the caller's variables.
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
         this.AV43Step = aP0_Step;
         this.AV10CacheRepository = aP1_CacheRepository;
         this.AV9AuthenticationType = aP2_AuthenticationType;
         this.AV30LoginTmpPar = aP3_LoginTmpPar;
         this.AV21GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         this.AV48ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         this.AV47User = aP6_User;
         this.AV41Session = aP7_Session;
         // Only steps 1 and 2 set a redirect target, so after step 3 or 4 the caller receives this
         // empty string.
         this.AV35RedirToURL = "" ;
         this.AV51GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         // A fresh error list for each run. The subroutines add each failure they detect here as
         // an SdtErrorSDT entry and throw nothing for it.
         this.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         // initialize must run before executePrivate. It creates the HTTP client that the token
         // request uses and sets the program name used in log entries. It also replaces the output
         // object created two lines above with a new empty one.
         initialize();
         executePrivate();
         aP3_LoginTmpPar=this.AV30LoginTmpPar;
         aP4_GAMExternalAuthenticatinInputSDT=this.AV21GAMExternalAuthenticatinInputSDT;
         aP5_ValidRequiredDataPar=this.AV48ValidRequiredDataPar;
         aP6_User=this.AV47User;
         aP7_Session=this.AV41Session;
         aP8_RedirToURL=this.AV35RedirToURL;
         aP9_GAMExternalAuthenticationOutputSDT=this.AV51GAMExternalAuthenticationOutputSDT;
         aP10_Errors=this.AV16Errors;
      }

      /// <summary>
      /// Same flow as execute, except that the error collection is returned as the method's value
      /// instead of through an out parameter.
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
         this.AV43Step = aP0_Step;
         this.AV10CacheRepository = aP1_CacheRepository;
         this.AV9AuthenticationType = aP2_AuthenticationType;
         this.AV30LoginTmpPar = aP3_LoginTmpPar;
         this.AV21GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         this.AV48ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         this.AV47User = aP6_User;
         this.AV41Session = aP7_Session;
         this.AV35RedirToURL = "" ;
         this.AV51GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         this.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP3_LoginTmpPar=this.AV30LoginTmpPar;
         aP4_GAMExternalAuthenticatinInputSDT=this.AV21GAMExternalAuthenticatinInputSDT;
         aP5_ValidRequiredDataPar=this.AV48ValidRequiredDataPar;
         aP6_User=this.AV47User;
         aP7_Session=this.AV41Session;
         aP8_RedirToURL=this.AV35RedirToURL;
         aP9_GAMExternalAuthenticationOutputSDT=this.AV51GAMExternalAuthenticationOutputSDT;
         aP10_Errors=this.AV16Errors;
         return AV16Errors ;
      }

      /// <summary>
      /// Background variant: the step runs on a thread-pool worker in a new standalone instance, so
      /// this call returns before the step has finished. The new instance gets its own context,
      /// configured from this one through SetSubmitInitialConfig. It receives the inputs as fields
      /// before initialize is called on it.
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
         gamexternalauthenticationoauth20 objgamexternalauthenticationoauth20;
         objgamexternalauthenticationoauth20 = new gamexternalauthenticationoauth20();
         objgamexternalauthenticationoauth20.AV43Step = aP0_Step;
         objgamexternalauthenticationoauth20.AV10CacheRepository = aP1_CacheRepository;
         objgamexternalauthenticationoauth20.AV9AuthenticationType = aP2_AuthenticationType;
         objgamexternalauthenticationoauth20.AV30LoginTmpPar = aP3_LoginTmpPar;
         objgamexternalauthenticationoauth20.AV21GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         objgamexternalauthenticationoauth20.AV48ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         objgamexternalauthenticationoauth20.AV47User = aP6_User;
         objgamexternalauthenticationoauth20.AV41Session = aP7_Session;
         objgamexternalauthenticationoauth20.AV35RedirToURL = "" ;
         objgamexternalauthenticationoauth20.AV51GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         objgamexternalauthenticationoauth20.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         objgamexternalauthenticationoauth20.context.SetSubmitInitialConfig(context);
         objgamexternalauthenticationoauth20.initialize();
         // The callback is wrapped by PropagateCulture before it is queued. executePrivateCatch
         // receives the new instance as its state argument and runs its step.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamexternalauthenticationoauth20);
         aP3_LoginTmpPar=this.AV30LoginTmpPar;
         aP4_GAMExternalAuthenticatinInputSDT=this.AV21GAMExternalAuthenticatinInputSDT;
         aP5_ValidRequiredDataPar=this.AV48ValidRequiredDataPar;
         aP6_User=this.AV47User;
         aP7_Session=this.AV41Session;
         aP8_RedirToURL=this.AV35RedirToURL;
         aP9_GAMExternalAuthenticationOutputSDT=this.AV51GAMExternalAuthenticationOutputSDT;
         aP10_Errors=this.AV16Errors;
      }

      /// <summary>
      /// Thread-pool callback that runs the queued instance's step. Any exception is first written
      /// to the event log, because nothing waits on the worker thread, and is then rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamexternalauthenticationoauth20)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      /// <summary>
      /// Optionally traces the inputs, dispatches on the step number, then optionally traces the
      /// outputs. Each branch calls one subroutine. A step value outside 1 to 4 matches no branch,
      /// so the outputs stay as reset and only the trace lines are written.
      /// </summary>
      private void executePrivate( )
      {
         // With tracing on, every input is written to the status messages as JSON, including the
         // configuration (with the client secret left blank) and the session.
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMExternalAuthenticationOauth20 ====== START ---") ;
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV43Step), 4, 0)) ;
            // The secret is blanked only while the repository and the configuration are serialized
            // for the trace. It is restored in the finally block, so the rest of this run still
            // sends the real secret even if serialization throws.
            string traceClientSecret = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value;
            AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value = "";
            try
            {
               context.StatusMessage( "GAMTrace-Parm2:"+AV10CacheRepository.ToJSonString(false)) ;
               context.StatusMessage( "GAMTrace-Parm3:"+AV9AuthenticationType.ToJSonString(false)) ;
            }
            finally
            {
               AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value = traceClientSecret;
            }
            context.StatusMessage( "GAMTrace-Parm4:"+AV30LoginTmpPar.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-Parm5:"+AV21GAMExternalAuthenticatinInputSDT.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-Parm6:"+AV48ValidRequiredDataPar.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-Parm7:"+AV47User.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-Parm8:"+AV41Session.ToJSonString(false)) ;
         }
         // The current time is read once per run and shared. Step 1 passes it to the token
         // generator, steps 2 and 3 base the token expiry on it, and a blocked user's block date
         // is set to it.
         AV31Now = DateTimeUtil.Now( context);
         // Only one step runs per call. returnInSub is checked after each subroutine so that a
         // subroutine ending the run early skips the output trace; cleanup still runs on that
         // path.
         if ( AV43Step == 1 )
         {
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( AV43Step == 2 )
         {
            /* Execute user subroutine: S121 */
            S121 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( AV43Step == 3 )
         {
            /* Execute user subroutine: S151 */
            S151 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( AV43Step == 4 )
         {
            /* Execute user subroutine: S161 */
            S161 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         // After the step, the output SDT, the redirect target and every collected error are
         // traced.
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMExternalAuthenticationOutput:"+AV51GAMExternalAuthenticationOutputSDT.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-Redirect:"+AV35RedirToURL) ;
            context.StatusMessage( "GAMTrace-&Errors.:"+AV16Errors.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationOauth20 ====== END !!!") ;
         }
         // Ends the run. The early-return paths above call cleanup too, so every path that leaves
         // executePrivate after a step branch goes through it.
         cleanup();
      }

      /// <summary>
      /// Step 1: builds the redirect to the provider's authorize endpoint. It makes a new state
      /// value and stores it in LoginTmpPar, which goes back to the caller. It builds the query
      /// from the Authorize settings and puts the full URL into the redirect output.
      /// </summary>
      protected void S111( )
      {
         /* 'GOTOIP' Routine */
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==GoToIP ++++++") ;
         }
         GXt_char1 = "";
         GXt_dtime2 = AV31Now;
         // gamgeneratetoken receives the repository, a length argument and the current time by
         // reference. Its text result becomes the raw state token, and the time it hands back
         // replaces Now for the rest of the run.
         new gamgeneratetoken(context ).execute(  AV10CacheRepository,  32, ref  GXt_dtime2, out  GXt_char1) ;
         AV31Now = GXt_dtime2;
         AV30LoginTmpPar.gxTpr_Gamtokenstate = GXt_char1;
         // Session type 3 also records the redirect URL scheme and gets one six-character prefix;
         // every other session type gets the other prefix. Either way the state is the prefix plus
         // the first 24 characters of the generated token, so at most 30 characters. Substring is
         // 1-based here.
         if ( AV30LoginTmpPar.gxTpr_Sessiontype == 3 )
         {
            GXt_char1 = "";
            new gamgetredirect_urlscheme(context ).execute( out  GXt_char1) ;
            AV30LoginTmpPar.gxTpr_Redirect_urlscheme = GXt_char1;
            AV30LoginTmpPar.gxTpr_Gamtokenstate = "OA2OAU"+StringUtil.Substring( AV30LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
         }
         else
         {
            AV30LoginTmpPar.gxTpr_Gamtokenstate = "OA2STD"+StringUtil.Substring( AV30LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
         }
         // The configured redirect URL passes by reference through two procedures that may rewrite
         // it. Steps 2 and 3 repeat the same sequence, because OAuth 2.0 expects the redirect sent
         // to the token endpoint to match the one sent to the authorize endpoint.
         AV36RedirURL = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_value;
         new changeurltocurrentvirtualdir(context ).execute(  AV10CacheRepository, ref  AV36RedirURL) ;
         new gamgenurlreturnfromextauth(context ).execute(  "", ref  AV36RedirURL) ;
         AV11ClientAuthorizationURL = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Url;
         // Query parameters are appended in a fixed order: response type, client id, client
         // secret, scope, redirect URL, state, then the free-form extras. Each pair is added only
         // when its include flag is set. An ampersand goes before a pair only when the string
         // already holds something. With only response type and client id included, the result is
         // name1=value1&name2=value2, with no leading or trailing ampersand.
         AV46URLParameters = "";
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_include )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               AV46URLParameters += "&";
            }
            AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_value;
         }
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Clientid_include )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               AV46URLParameters += "&";
            }
            // The include flag comes from the Authorize settings, but the parameter name and value
            // come from the shared OAuth 2.0 client settings. The same client id therefore serves
            // the authorize, token and user-info calls.
            AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value;
         }
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Clientsecret_include )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               AV46URLParameters += "&";
            }
            AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value;
         }
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_include )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               AV46URLParameters += "&";
            }
            AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_value;
         }
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Redirecturl_include )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               AV46URLParameters += "&";
            }
            // Unlike the other pairs, this value is the rewritten redirect URL computed above, not
            // the raw configured one.
            AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_name + "=" + AV36RedirURL;
         }
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_include )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               AV46URLParameters += "&";
            }
            // The state parameter carries the prefixed token that was just saved in LoginTmpPar.
            AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_name + "=" + AV30LoginTmpPar.gxTpr_Gamtokenstate;
         }
         // The extra authorize parameters are a preformatted string such as a=1&b=2. It is
         // appended verbatim and is neither split nor checked.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Additionalparameters)) )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               AV46URLParameters += "&";
            }
            AV46URLParameters += AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Additionalparameters;
         }
         // Session type 3 may append a second, separate set of extra parameters after the general
         // ones.
         if ( AV30LoginTmpPar.gxTpr_Sessiontype == 3 )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Additionalparametersnativesd)) )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters += AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Additionalparametersnativesd;
            }
         }
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-Oauth20 Parameters: "+AV46URLParameters) ;
         }
         AV25IPServerURL = AV11ClientAuthorizationURL + "?" + AV46URLParameters;
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-Oauth20 &LoginTmpPar: "+AV30LoginTmpPar.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-Oauth20 &RedirURL...: "+AV36RedirURL) ;
            context.StatusMessage( "GAMTrace-Oauth20 &IPServerURL: "+AV25IPServerURL) ;
         }
         // Apart from the state and scheme written into LoginTmpPar, this is the only output that
         // step 1 changes.
         AV35RedirToURL = AV25IPServerURL;
      }

      /// <summary>
      /// Step 2: exchanges the access code that came back from the provider for tokens. It prepares
      /// AV23httpClient with one header and either form variables (POST) or a query string (any
      /// other method). S131 then sends the request and parses the answer, and finally the redirect
      /// output is pointed at the URL the login started from.
      /// </summary>
      protected void S121( )
      {
         /* 'RETURNFROMIP' Routine */
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==ReturnFromIP ++++++") ;
         }
         // Recomputed the same way as in step 1, because fields do not survive between runs and
         // the token request must send the same redirect value.
         AV36RedirURL = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_value;
         new changeurltocurrentvirtualdir(context ).execute(  AV10CacheRepository, ref  AV36RedirURL) ;
         new gamgenurlreturnfromextauth(context ).execute(  "", ref  AV36RedirURL) ;
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-Oauth20 &RedirURL: "+AV36RedirURL) ;
         }
         AV52GetTokenURL = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Url;
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-Oauth20 Code....: "+AV21GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode) ;
         }
         // With no custom header configured, the body is declared form-encoded. A configured
         // header is added instead of that default, not in addition to it, so exactly one header
         // is set in either case.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_value)) )
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 AddHeader: Content-type:application/x-www-form-urlencoded") ;
            }
            AV23httpClient.AddHeader("Content-type", "application/x-www-form-urlencoded");
         }
         else
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 AddHeader: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_key + ":" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_value) ;
            }
            AV23httpClient.AddHeader(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_key, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_value);
         }
         // Only a method equal to POST selects form variables. Every other method sends the same
         // values in the query string of the token URL.
         if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Method, "POST") == 0 )
         {
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Oauth20 AddVariable: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name + ":" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_value) ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_value);
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Accesscode_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Oauth20 AddVariable: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseaccesscode_name + ":" + AV21GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode) ;
               }
               // The access-code parameter name comes from the Authorize response settings, the
               // key under which the provider returned the code. The value is the code handed in
               // through the input SDT.
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseaccesscode_name, AV21GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode);
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientid_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Oauth20 AddVariable: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name + ":" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value) ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value);
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientsecret_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  // The secret is masked in the trace but sent unmasked as a form variable.
                  context.StatusMessage( "GAMTrace-Oauth20 AddVariable: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name + ":" + "******") ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value);
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Redirecturl_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Oauth20 AddVariable: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_name + ":" + AV36RedirURL) ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_name, AV36RedirURL);
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Additionalparameters)) )
            {
               // Extra POST parameters are split first on & and then each piece on =. Only pieces
               // that give exactly two parts are sent, trimmed. For a=1&b&c=2=3 only a=1 is sent,
               // because b yields one part and c=2=3 yields three. GetString is 1-based, so the
               // loop runs from 1 to Count.
               AV8aAddParameters = GxRegex.Split(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Additionalparameters,"&");
               AV24i = 1;
               while ( AV24i <= AV8aAddParameters.Count )
               {
                  AV49VarReg = GxRegex.Split(AV8aAddParameters.GetString(AV24i),"=");
                  if ( AV49VarReg.Count == 2 )
                  {
                     if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        context.StatusMessage( "GAMTrace-Oauth20 AddVariable: " + AV49VarReg.GetString(1) + ":" + AV49VarReg.GetString(2)) ;
                     }
                     AV23httpClient.AddVariable(StringUtil.Trim( AV49VarReg.GetString(1)), StringUtil.Trim( AV49VarReg.GetString(2)));
                  }
                  AV24i = (short)(AV24i+1);
               }
            }
         }
         else
         {
            // Non-POST branch: the same parameters are joined into a query string with the same
            // ampersand rule as in step 1. Only the access code is escaped with
            // Uri.EscapeDataString. A null code becomes an empty value instead of raising an
            // exception.
            AV46URLParameters = "";
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_value;
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Accesscode_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseaccesscode_name + "=" + Uri.EscapeDataString( AV21GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode ?? "");
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientid_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value;
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientsecret_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value;
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Redirecturl_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_name + "=" + AV36RedirURL;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Additionalparameters)) )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               // Here the extra token parameters are appended verbatim instead of being split as
               // in the POST branch.
               AV46URLParameters += AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Additionalparameters;
            }
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 Parameters: "+AV46URLParameters) ;
            }
            // The ? is added only when at least one parameter was built; with none included the
            // token URL is used unchanged.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               AV52GetTokenURL = AV52GetTokenURL + "?" + AV46URLParameters;
            }
         }
         /* Execute user subroutine: S131 */
         S131 ();
         // Checking returnInSub after the shared request lets an early end inside S131 skip
         // setting the redirect.
         if (returnInSub) return;
         // The redirect output is set to the URL saved in LoginTmpPar whether or not the token
         // exchange succeeded. Success shows only through the error list and the output SDT.
         AV35RedirToURL = AV30LoginTmpPar.gxTpr_Fromurl;
      }

      /// <summary>
      /// Shared by steps 2 and 3: sends the prepared request with the token method to
      /// AV52GetTokenURL and reads the body as text. On status 200 it pulls the token fields out
      /// with plain string searches and, if it finds an access token, fetches user info through
      /// S141. On any other status it logs the body and records error 280 with the best message it
      /// can find. The body is never parsed as a JSON document; each field is located by its quoted
      /// key followed by a colon.
      /// </summary>
      protected void S131( )
      {
         /* 'EXECUTEHTTPREQUEST' Routine */
         AV23httpClient.Execute(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Method, AV52GetTokenURL);
         // ToString on the client yields the response body. It is kept in AV38ResultHttpC, and
         // every extraction below searches that string.
         AV38ResultHttpC = ((GxHttpClient)AV23httpClient).ToString();
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            // The trace labels depend only on the step: step 2 is reported as the token call and
            // any other step as the refresh call.
            if ( AV43Step == 2 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 Token URL:" + AV52GetTokenURL) ;
               context.StatusMessage( "GAMTrace-Oauth20 Token Response:" + StringUtil.Trim( AV38ResultHttpC)) ;
            }
            else
            {
               context.StatusMessage( "GAMTrace-Oauth20 RefreshToken URL:" + AV52GetTokenURL) ;
               context.StatusMessage( "GAMTrace-Oauth20 RefreshToken Response:" + StringUtil.Trim( AV38ResultHttpC)) ;
            }
         }
         // Only exactly 200 counts as success; 201 and every other status go to the error branch.
         if ( AV23httpClient.StatusCode == 200 )
         {
            // The regex removes at most one whitespace character on each side of a colon that
            // follows a quote, so "a" : "b" becomes "a":"b" and the searches for "key": below can
            // match. Two or more spaces are not removed. Escaped slashes are then unescaped so
            // that URLs inside values read normally.
            AV38ResultHttpC = GxRegex.Replace(AV38ResultHttpC,"\"\\s?:\\s?","\":");
            AV38ResultHttpC = StringUtil.StringReplace( AV38ResultHttpC, "\\/", "/");
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               if ( AV43Step == 2 )
               {
                  context.StatusMessage( "GAMTrace-Oauth20 Token Response Fix:" + StringUtil.Trim( AV38ResultHttpC)) ;
               }
               else
               {
                  context.StatusMessage( "GAMTrace-Oauth20 RefreshToken Response Fix:" + StringUtil.Trim( AV38ResultHttpC)) ;
               }
            }
            // Quoted-value extraction, used for most fields. The label is "name": and all
            // positions are 1-based. For {"access_token":"abc"} the 15-character label starts at
            // 2, so the value area begins at 17. The opening quote is found at 17 and the closing
            // quote at 21, so the length is 21-17-1 = 3. Start then moves to 18, and
            // Substring(18,3) gives abc. The value must be a quoted string with no escaped quote
            // inside.
            AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseaccesstoken_name;
            AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
            AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
            AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
            // A missing label leaves the output's access token unset. Not_Found goes only into the
            // traced value, and the empty access token later produces error 282.
            if ( AV42StartJson > 0 )
            {
               AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
               AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson));
               AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson+1)-AV42StartJson-1);
               AV42StartJson = (short)(AV42StartJson+1);
               AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
               AV51GAMExternalAuthenticationOutputSDT.gxTpr_Access_token = AV29jsonValueResponse;
            }
            else
            {
               AV29jsonValueResponse = "Not_Found";
            }
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 access_token -  Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( "From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseaccesstoken_name+"  Value:"+AV29jsonValueResponse) ;
            }
            // Optional fields are searched only when their key name is configured. An empty name
            // skips the search and leaves the output field as it was.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsetokentype_name)) )
            {
               AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsetokentype_name;
               AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
               AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
               AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
               if ( AV42StartJson > 0 )
               {
                  AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                  AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson));
                  AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson+1)-AV42StartJson-1);
                  AV42StartJson = (short)(AV42StartJson+1);
                  AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
                  AV51GAMExternalAuthenticationOutputSDT.gxTpr_Token_type = AV29jsonValueResponse;
               }
               else
               {
                  AV29jsonValueResponse = "Not_Found";
               }
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Oauth20 token_type   - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsetokentype_name+"  Value:"+AV29jsonValueResponse) ;
               }
            }
            // expires_in is reset to 0, so a missing or unconfigured key means no expiry is
            // computed later.
            AV17expires_in = 0;
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseexpiresin_name)) )
            {
               AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseexpiresin_name;
               AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
               AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
               AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
               if ( AV42StartJson > 0 )
               {
                  AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                  // Bare-or-quoted extraction: a value that doesn't start with a quote runs to the
                  // next comma, or to the closing brace when no comma follows. For
                  // {"expires_in":3600} the 13-character label starts at 2, so the value starts at
                  // 15. No comma is found, the search returns 0 and 0-15 is not positive, so the
                  // brace at 19 gives length 4 and the value 3600. A quoted value runs to its next
                  // quote.
                  if ( StringUtil.StrCmp(StringUtil.Substring( AV38ResultHttpC, AV42StartJson, 1), "\"") != 0 )
                  {
                     AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, ",", AV42StartJson)-AV42StartJson);
                     if ( AV14EndJson <= 0 )
                     {
                        AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "}", AV42StartJson)-AV42StartJson);
                     }
                  }
                  else
                  {
                     AV42StartJson = (short)(AV42StartJson+1);
                     AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson)-AV42StartJson);
                  }
                  AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
                  AV18expires_inStr = AV29jsonValueResponse;
                  // NumberUtil.Val parses with . as the decimal separator, and the cast to long
                  // drops any fraction, so 3599.9 becomes 3599.
                  AV17expires_in = (long)(NumberUtil.Val( AV18expires_inStr, "."));
               }
               else
               {
                  AV29jsonValueResponse = "Not_Found";
               }
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Oauth20 expires_in   - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseexpiresin_name+"  Value:"+AV29jsonValueResponse) ;
               }
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsescope_name)) )
            {
               AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsescope_name;
               AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
               AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
               AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
               if ( AV42StartJson > 0 )
               {
                  AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                  AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson));
                  AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson+1)-AV42StartJson-1);
                  AV42StartJson = (short)(AV42StartJson+1);
                  AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
                  AV51GAMExternalAuthenticationOutputSDT.gxTpr_Scope = AV29jsonValueResponse;
               }
               else
               {
                  AV29jsonValueResponse = "Not_Found";
               }
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Oauth20 scope        - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsescope_name+"  Value:"+AV29jsonValueResponse) ;
               }
            }
            // user_id follows the bare-or-quoted rule, so numeric ids without quotes are read too.
            // The value is trimmed before it is stored.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name)) )
            {
               AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name;
               AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
               AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
               AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
               if ( AV42StartJson > 0 )
               {
                  AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                  if ( StringUtil.StrCmp(StringUtil.Substring( AV38ResultHttpC, AV42StartJson, 1), "\"") != 0 )
                  {
                     AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, ",", AV42StartJson)-AV42StartJson);
                     if ( AV14EndJson <= 0 )
                     {
                        AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "}", AV42StartJson)-AV42StartJson);
                     }
                  }
                  else
                  {
                     AV42StartJson = (short)(AV42StartJson+1);
                     AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson)-AV42StartJson);
                  }
                  AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
                  AV51GAMExternalAuthenticationOutputSDT.gxTpr_User_id = StringUtil.Trim( AV29jsonValueResponse);
               }
               else
               {
                  AV29jsonValueResponse = "Not_Found";
               }
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Oauth20 user_id      - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name+"  Value:"+AV29jsonValueResponse) ;
               }
            }
            // The refresh token is placed only in the output SDT. This procedure does not copy it
            // into the session, which is where step 3 reads it from.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responserefreshtoken_name)) )
            {
               AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responserefreshtoken_name;
               AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
               AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
               AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
               if ( AV42StartJson > 0 )
               {
                  AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                  AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson));
                  AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson+1)-AV42StartJson-1);
                  AV42StartJson = (short)(AV42StartJson+1);
                  AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
                  AV51GAMExternalAuthenticationOutputSDT.gxTpr_Refresh_token = AV29jsonValueResponse;
               }
               else
               {
                  AV29jsonValueResponse = "Not_Found";
               }
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Oauth20 refresh_token- Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responserefreshtoken_name+"  Value:"+AV29jsonValueResponse) ;
               }
            }
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 expires_in   - AccesToken:" + StringUtil.Trim( AV51GAMExternalAuthenticationOutputSDT.gxTpr_Access_token) + context.GetMessage( "  &expires_in:", "")+StringUtil.Str( (decimal)(AV17expires_in), 18, 0)+context.GetMessage( "  ValidToken:", "")+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Autovalidateexternaltokenandrefresh) ;
            }
            // User info is requested only when an access token was extracted. An empty token
            // instead records error 282, with the configuration's description formatted into the
            // message.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV51GAMExternalAuthenticationOutputSDT.gxTpr_Access_token)) )
            {
               // Expiry is set only when automatic validation is enabled and a positive expires_in
               // was read. It is Now plus expires_in seconds, so 3600 gives a time one hour after
               // the run started.
               if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Autovalidateexternaltokenandrefresh && ( AV17expires_in > 0 ) )
               {
                  AV19ExpiresDateTime = DateTimeUtil.TAdd( AV31Now, (int)(AV17expires_in));
                  AV51GAMExternalAuthenticationOutputSDT.gxTpr_Expires_in = AV19ExpiresDateTime;
               }
               /* Execute user subroutine: S141 */
               S141 ();
               if (returnInSub) return;
            }
            else
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 282;
               AV15Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code)), AV9AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
               AV16Errors.Add(AV15Error, 0);
            }
         }
         else
         {
            // Error branch: the raw body is first written to the general log under this program's
            // name. Then the configured error-description key is searched with an opening quote
            // appended, so only a quoted string value can match.
            new gamgenerategenerallog(context ).execute(  AV55Pgmname,  "Oauth20 Error 1:" + StringUtil.Trim( AV38ResultHttpC)) ;
            AV45String = "";
            AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseerrordescription_name;
            AV27jsonLabelName = "\""+AV27jsonLabelName+"\":\"" ;
            AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
            AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
            // The closing-quote search runs before the code knows whether the label was found, and
            // its result is used only when the start is positive. Here AV14EndJson is a position,
            // not a length. For {"error_description":"bad code"} the 21-character label starts at
            // 2, so the value starts at 23. Its closing quote is at 31, and the length is 31-2-21
            // = 8, which gives bad code.
            AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson+AV28jsonLabelNameLen));
            if ( AV42StartJson > 0 )
            {
               AV45String = StringUtil.Substring( AV38ResultHttpC, AV42StartJson+AV28jsonLabelNameLen, AV14EndJson-AV42StartJson-AV28jsonLabelNameLen);
            }
            else
            {
               // Without a matching key, the whole trimmed body becomes the message text, so a
               // plain-text or HTML error page is reported as it arrived.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV38ResultHttpC)) )
               {
                  AV45String = StringUtil.Trim( AV38ResultHttpC);
               }
            }
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 Token Error - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseerrordescription_name+"  Value:"+AV29jsonValueResponse) ;
            }
            AV15Error = new SdtErrorSDT(context);
            AV15Error.gxTpr_Code = 280;
            // Error 280 falls back to the HTTP client's error code, error description and status
            // code only when no usable text came back. Otherwise the extracted or raw text is used
            // alone, without the formatted message used in the user-info error path.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV45String)) )
            {
               AV15Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code)), AV9AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( (decimal)(AV23httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV23httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Str( (decimal)(NumberUtil.Trunc( AV23httpClient.StatusCode, 0)), 10, 0), "", "", "", "", "", "", "") ;
            }
            else
            {
               AV15Error.gxTpr_Message = StringUtil.Trim( AV45String);
            }
            AV16Errors.Add(AV15Error, 0);
         }
      }

      /// <summary>
      /// Fetches the user profile with the access token and maps the answer into the user SDT and
      /// the has-data flags. It uses a fresh HTTP client, always sends an Authorization header, and
      /// reads every field with the same quoted-key searches as S131. The profile fields after id
      /// and e-mail are read only when the verified-email check passes, and a failed call records
      /// error 280.
      /// </summary>
      protected void S141( )
      {
         /* 'GET_USER_INFO' Routine */
         AV23httpClient = new GxHttpClient( context);
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-Oauth20 AccessToken: "+AV51GAMExternalAuthenticationOutputSDT.gxTpr_Access_token) ;
            context.StatusMessage( "GAMTrace-Oauth20 Client_Id..: "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value) ;
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_value)) )
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 AddHeader: Content-type:application/x-www-form-urlencoded") ;
            }
            AV23httpClient.AddHeader("Content-type", "application/x-www-form-urlencoded");
         }
         else
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 AddHeader: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_key + ":" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_value) ;
            }
            AV23httpClient.AddHeader(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_key, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_value);
         }
         // A missing token type defaults to Bearer and is written back into the output, so the
         // caller sees Bearer as well. The header value is the trimmed type and token joined by
         // one space, such as Bearer abc.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV51GAMExternalAuthenticationOutputSDT.gxTpr_Token_type)) )
         {
            AV51GAMExternalAuthenticationOutputSDT.gxTpr_Token_type = "Bearer";
         }
         AV50TagAuthorization = StringUtil.Trim( AV51GAMExternalAuthenticationOutputSDT.gxTpr_Token_type) + " " + StringUtil.Trim( AV51GAMExternalAuthenticationOutputSDT.gxTpr_Access_token);
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-Oauth20 AddHeader: Authorization:" + AV50TagAuthorization) ;
         }
         AV23httpClient.AddHeader("Authorization", AV50TagAuthorization);
         // POST sends the chosen values as form variables. The user-id variable is named with the
         // token response's user-id key and carries the user id read from the token answer.
         if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Method, "POST") == 0 )
         {
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Oauth20 AddVariable: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseaccesstoken_name + ":" + AV51GAMExternalAuthenticationOutputSDT.gxTpr_Access_token) ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_name, AV51GAMExternalAuthenticationOutputSDT.gxTpr_Access_token);
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Oauth20 AddVariable: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name + ":" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value) ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_name, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value);
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Oauth20 AddVariable: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name + ":" + "******") ;
               }
               // As in the token call, the secret is masked in the trace only.
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_name, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value);
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Userid_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Oauth20 AddVariable: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name) ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name, AV51GAMExternalAuthenticationOutputSDT.gxTpr_User_id);
            }
         }
         else
         {
            // Other methods build a query string. The access token and user id are escaped with
            // Uri.EscapeDataString; the client id and secret are appended as they are.
            AV46URLParameters = "";
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_name + "=" + Uri.EscapeDataString( AV51GAMExternalAuthenticationOutputSDT.gxTpr_Access_token ?? "");
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value;
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value;
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Userid_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name + "=" + Uri.EscapeDataString( AV51GAMExternalAuthenticationOutputSDT.gxTpr_User_id ?? "");
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Additionalparameters)) )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters += AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Additionalparameters;
            }
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 Parameters: "+AV46URLParameters) ;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               // The query is written into the user-info URL property of the configuration object
               // itself. The URL traced and requested below therefore includes it, and the
               // passed-in configuration now holds the extended URL.
               AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Url = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Url + "?" + AV46URLParameters;
            }
         }
         // The request uses the configured user-info method and URL, and the Authorization header
         // added above is sent with either method.
         AV23httpClient.Execute(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Method, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Url);
         AV38ResultHttpC = ((GxHttpClient)AV23httpClient).ToString();
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-Oauth20 User URL:" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Url) ;
            context.StatusMessage( "GAMTrace-Oauth20 User Response:" + StringUtil.Trim( AV38ResultHttpC)) ;
         }
         if ( AV23httpClient.StatusCode == 200 )
         {
            AV38ResultHttpC = GxRegex.Replace(AV38ResultHttpC,"\"\\s?:\\s?","\":");
            AV38ResultHttpC = StringUtil.StringReplace( AV38ResultHttpC, "\\/", "/");
            AV38ResultHttpC = StringUtil.StringReplace( AV38ResultHttpC, "\\u0040", "@");
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 User Response Fix:" + StringUtil.Trim( AV38ResultHttpC)) ;
            }
            // The external id follows the bare-or-quoted rule, so numeric ids work; it is trimmed
            // and stored as the user's external id. This label is searched even when no name is
            // configured.
            AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserexternalid_name;
            AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
            AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
            AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
            if ( AV42StartJson > 0 )
            {
               AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
               if ( StringUtil.StrCmp(StringUtil.Substring( AV38ResultHttpC, AV42StartJson, 1), "\"") != 0 )
               {
                  AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, ",", AV42StartJson)-AV42StartJson);
                  if ( AV14EndJson <= 0 )
                  {
                     AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "}", AV42StartJson)-AV42StartJson);
                  }
               }
               else
               {
                  AV42StartJson = (short)(AV42StartJson+1);
                  AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson)-AV42StartJson);
               }
               AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
               AV47User.gxTpr_Externalid = StringUtil.Trim( AV29jsonValueResponse);
            }
            else
            {
               AV29jsonValueResponse = "Not_Found";
            }
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 User id         - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserexternalid_name+"  Value:"+AV29jsonValueResponse) ;
            }
            // E-mail is always read as a quoted string, then lowercased and trimmed, and it marks
            // the e-mail as present in the required-data flags. A missing key leaves both
            // untouched and adds no error.
            AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuseremail_name;
            AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
            AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
            AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
            if ( AV42StartJson > 0 )
            {
               AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
               AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson));
               AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson+1)-AV42StartJson-1);
               AV42StartJson = (short)(AV42StartJson+1);
               AV29jsonValueResponse = StringUtil.Trim( StringUtil.Lower( StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson)));
               AV47User.gxTpr_Email = AV29jsonValueResponse;
               AV48ValidRequiredDataPar.gxTpr_Hasemail = true;
            }
            else
            {
               AV29jsonValueResponse = "Not_Found";
            }
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 User email      - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuseremail_name+"  Value:"+AV29jsonValueResponse) ;
            }
            // A user counts as valid by default. Once a verified-email key is configured, the user
            // is valid only if that key is found and its value reads as true, so a missing key
            // leads to error 284.
            AV26isUserOK = true;
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserverifiedemail_name)) )
            {
               AV26isUserOK = false;
               AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserverifiedemail_name;
               AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
               AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
               AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
               if ( AV42StartJson > 0 )
               {
                  AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                  // The flag is read up to the next comma. As the last key there is no comma, so
                  // the closing brace is used instead.
                  AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, ",", AV42StartJson)-AV42StartJson);
                  if ( AV14EndJson <= 0 )
                  {
                     AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "}", AV42StartJson)-AV42StartJson);
                  }
                  AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
                  AV26isUserOK = BooleanUtil.Val( AV29jsonValueResponse);
               }
               else
               {
                  AV29jsonValueResponse = "Not_Found";
               }
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Oauth20 verified_email  - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Value:"+AV29jsonValueResponse) ;
               }
            }
            if ( AV26isUserOK )
            {
               // The user name follows the bare-or-quoted rule and is stored trimmed and
               // lowercased.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusername_name)) )
               {
                  AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusername_name;
                  AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
                  AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
                  AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
                  if ( AV42StartJson > 0 )
                  {
                     AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                     if ( StringUtil.StrCmp(StringUtil.Substring( AV38ResultHttpC, AV42StartJson, 1), "\"") != 0 )
                     {
                        AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, ",", AV42StartJson)-AV42StartJson);
                        if ( AV14EndJson <= 0 )
                        {
                           AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "}", AV42StartJson)-AV42StartJson);
                        }
                     }
                     else
                     {
                        AV42StartJson = (short)(AV42StartJson+1);
                        AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson)-AV42StartJson);
                     }
                     AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
                     AV47User.gxTpr_Name = StringUtil.Lower( StringUtil.Trim( AV29jsonValueResponse));
                  }
                  else
                  {
                     AV29jsonValueResponse = "Not_Found";
                  }
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-Oauth20 User name       - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusername_name+"  Value:"+AV29jsonValueResponse) ;
                  }
               }
               // First name is read as a quoted string and marks the first name as present.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserfirstname_name)) )
               {
                  AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserfirstname_name;
                  AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
                  AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
                  AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
                  if ( AV42StartJson > 0 )
                  {
                     AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                     AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson));
                     AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson+1)-AV42StartJson-1);
                     AV42StartJson = (short)(AV42StartJson+1);
                     AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
                     AV47User.gxTpr_Firstname = AV29jsonValueResponse;
                     AV48ValidRequiredDataPar.gxTpr_Hasfirstname = true;
                  }
                  else
                  {
                     AV29jsonValueResponse = "Not_Found";
                  }
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-Oauth20 User first name - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserfirstname_name+"  Value:"+AV29jsonValueResponse) ;
                  }
               }
               // With automatic last-name generation, the value just read as first name is treated
               // as a full name. It is moved out of Firstname, and gamdeterminateusernames fills
               // the user names and flags from it by reference. Without a configured first-name
               // key there is nothing to split, so only a trace line is written.
               if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_generateautomatic )
               {
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserfirstname_name)) )
                  {
                     AV20FullName = StringUtil.Trim( AV47User.gxTpr_Firstname);
                     AV47User.gxTpr_Firstname = "";
                     new gamdeterminateusernames(context ).execute(  AV20FullName, ref  AV47User, ref  AV48ValidRequiredDataPar) ;
                  }
                  else
                  {
                     if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        context.StatusMessage( "GAMTrace-Oauth20 - Error:You must configure the ResponseUserFirstName_Name property") ;
                     }
                  }
               }
               else
               {
                  // Otherwise, a configured last-name key is read as a quoted string and marks the
                  // last name as present.
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_name)) )
                  {
                     AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_name;
                     AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
                     AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
                     AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
                     if ( AV42StartJson > 0 )
                     {
                        AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                        AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson));
                        AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson+1)-AV42StartJson-1);
                        AV42StartJson = (short)(AV42StartJson+1);
                        AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
                        AV47User.gxTpr_Lastname = AV29jsonValueResponse;
                        AV48ValidRequiredDataPar.gxTpr_Haslastname = true;
                     }
                     else
                     {
                        AV29jsonValueResponse = "Not_Found";
                     }
                     if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        context.StatusMessage( "GAMTrace-Oauth20 User Last name  - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_name+"  Value:"+AV29jsonValueResponse) ;
                     }
                  }
               }
               // Gender is read as a quoted string, then lowercased and trimmed before any
               // matching.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_name)) )
               {
                  AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_name;
                  AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
                  AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
                  AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
                  if ( AV42StartJson > 0 )
                  {
                     AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                     AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson));
                     AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson+1)-AV42StartJson-1);
                     AV42StartJson = (short)(AV42StartJson+1);
                     AV29jsonValueResponse = StringUtil.Trim( StringUtil.Lower( StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson)));
                     // A configured mapping such as M=male&F=female is read pair by pair. The
                     // right side is compared, lowercased, with the provider value, and the left
                     // side decides the code: M, F, or N for any other left side. The first
                     // matching pair wins; with no match, Gender keeps its earlier value.
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_values)) )
                     {
                        AV8aAddParameters = GxRegex.Split(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_values,"&");
                        AV24i = 1;
                        while ( AV24i <= AV8aAddParameters.Count )
                        {
                           AV49VarReg = GxRegex.Split(AV8aAddParameters.GetString(AV24i),"=");
                           if ( AV49VarReg.Count == 2 )
                           {
                              if ( StringUtil.StrCmp(AV29jsonValueResponse, StringUtil.Lower( StringUtil.Trim( AV49VarReg.GetString(2)))) == 0 )
                              {
                                 if ( StringUtil.StrCmp(StringUtil.Upper( StringUtil.Trim( AV49VarReg.GetString(1))), "M") == 0 )
                                 {
                                    AV47User.gxTpr_Gender = "M";
                                 }
                                 else
                                 {
                                    if ( StringUtil.StrCmp(StringUtil.Upper( StringUtil.Trim( AV49VarReg.GetString(1))), "F") == 0 )
                                    {
                                       AV47User.gxTpr_Gender = "F";
                                    }
                                    else
                                    {
                                       AV47User.gxTpr_Gender = "N";
                                    }
                                 }
                                 if (true) break;
                              }
                           }
                           AV24i = (short)(AV24i+1);
                        }
                     }
                     else
                     {
                        // Without a mapping, only the four listed words are recognized. Anything
                        // else, including an empty value, is stored as N.
                        if ( ( StringUtil.StrCmp(AV29jsonValueResponse, "hombre") == 0 ) || ( StringUtil.StrCmp(AV29jsonValueResponse, "male") == 0 ) )
                        {
                           AV47User.gxTpr_Gender = "M";
                        }
                        else
                        {
                           if ( ( StringUtil.StrCmp(AV29jsonValueResponse, "mujer") == 0 ) || ( StringUtil.StrCmp(AV29jsonValueResponse, "female") == 0 ) )
                           {
                              AV47User.gxTpr_Gender = "F";
                           }
                           else
                           {
                              AV47User.gxTpr_Gender = "N";
                           }
                        }
                     }
                     // The gender flag is set whenever the key was found, even when a mapping
                     // matched nothing.
                     AV48ValidRequiredDataPar.gxTpr_Hasgender = true;
                  }
                  else
                  {
                     AV29jsonValueResponse = "Not_Found";
                  }
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-Oauth20 User Gender     - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_name+"  Value:"+AV29jsonValueResponse) ;
                  }
               }
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlanguage_name)) )
               {
                  AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlanguage_name;
                  AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
                  AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
                  AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
                  if ( AV42StartJson > 0 )
                  {
                     AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                     AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson));
                     AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson+1)-AV42StartJson-1);
                     AV42StartJson = (short)(AV42StartJson+1);
                     AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
                     GXt_char1 = "";
                     // The provider's language text is converted by gamconvertexternallanguage
                     // before it is stored.
                     new gamconvertexternallanguage(context ).execute(  AV29jsonValueResponse, out  GXt_char1) ;
                     AV47User.gxTpr_Language = GXt_char1;
                     AV48ValidRequiredDataPar.gxTpr_Haslanguage = true;
                  }
                  else
                  {
                     AV29jsonValueResponse = "Not_Found";
                  }
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-Oauth20 User language   - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlanguage_name+"  Value:"+AV29jsonValueResponse) ;
                  }
               }
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusertimezone_name)) )
               {
                  AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusertimezone_name;
                  AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
                  AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
                  AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
                  if ( AV42StartJson > 0 )
                  {
                     AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                     // Time zone may be bare or quoted and is stored without trimming.
                     if ( StringUtil.StrCmp(StringUtil.Substring( AV38ResultHttpC, AV42StartJson, 1), "\"") != 0 )
                     {
                        AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, ",", AV42StartJson)-AV42StartJson);
                        if ( AV14EndJson <= 0 )
                        {
                           AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "}", AV42StartJson)-AV42StartJson);
                        }
                     }
                     else
                     {
                        AV42StartJson = (short)(AV42StartJson+1);
                        AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson)-AV42StartJson);
                     }
                     AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
                     AV47User.gxTpr_Timezone = AV29jsonValueResponse;
                     AV48ValidRequiredDataPar.gxTpr_Hastimezone = true;
                  }
                  else
                  {
                     AV29jsonValueResponse = "Not_Found";
                  }
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-Oauth20 User time zone  - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusertimezone_name+"  Value:"+AV29jsonValueResponse) ;
                  }
               }
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlimage_name)) )
               {
                  AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlimage_name;
                  AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
                  AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
                  AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
                  if ( AV42StartJson > 0 )
                  {
                     AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                     AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson));
                     AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson+1)-AV42StartJson-1);
                     AV42StartJson = (short)(AV42StartJson+1);
                     AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
                     AV47User.gxTpr_Urlimage = AV29jsonValueResponse;
                  }
                  else
                  {
                     AV29jsonValueResponse = "Not_Found";
                  }
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-Oauth20 User URL image  - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlimage_name+"  Value:"+AV29jsonValueResponse) ;
                  }
               }
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlprofile_name)) )
               {
                  AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlprofile_name;
                  AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
                  AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
                  AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
                  if ( AV42StartJson > 0 )
                  {
                     AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                     AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson));
                     AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson+1)-AV42StartJson-1);
                     AV42StartJson = (short)(AV42StartJson+1);
                     AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
                     AV47User.gxTpr_Urlprofile = AV29jsonValueResponse;
                  }
                  else
                  {
                     AV29jsonValueResponse = "Not_Found";
                  }
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-Oauth20 User URL profile- Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlprofile_name+"  Value:"+AV29jsonValueResponse) ;
                  }
               }
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserbirthday_name)) )
               {
                  AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserbirthday_name;
                  AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
                  AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
                  AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
                  if ( AV42StartJson > 0 )
                  {
                     AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                     AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson));
                     AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson+1)-AV42StartJson-1);
                     AV42StartJson = (short)(AV42StartJson+1);
                     AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
                     // The birthday is rebuilt from fixed positions: characters 1-2, 4-5 and 7-10
                     // joined by slashes, skipping whatever sits at positions 3 and 6. So
                     // 12-31-1990 becomes 12/31/1990. CToD then reads it with the current
                     // language's date format, which decides which part is the day.
                     AV12DateStr = StringUtil.Substring( AV29jsonValueResponse, 1, 2)+"/"+StringUtil.Substring( AV29jsonValueResponse, 4, 2)+"/"+StringUtil.Substring( AV29jsonValueResponse, 7, 4);
                     AV47User.gxTpr_Birthday = context.localUtil.CToD( AV12DateStr, DateTimeUtil.MapDateFormat( context.GetLanguageProperty( "date_fmt")));
                     AV48ValidRequiredDataPar.gxTpr_Hasbirthday = true;
                  }
                  else
                  {
                     AV29jsonValueResponse = "Not_Found";
                  }
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-Oauth20 User birthday   - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserbirthday_name+"  Value:"+AV29jsonValueResponse) ;
                  }
               }
               // Extra profile properties are configured as id/value pairs: the value is the JSON
               // key to search, and the id names the user field to fill. Each value is read as a
               // quoted string. Item is 1-based, like the loop counter.
               if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserproperties.Count > 0 )
               {
                  AV56GXV1 = 1;
                  while ( AV56GXV1 <= AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserproperties.Count )
                  {
                     AV34PropertySimpleSDT = ((SdtPropertySimpleSDT)AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserproperties.Item(AV56GXV1));
                     AV27jsonLabelName = StringUtil.Trim( AV34PropertySimpleSDT.gxTpr_Value);
                     AV27jsonLabelName = "\""+AV27jsonLabelName+"\":" ;
                     AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
                     AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
                     if ( AV42StartJson > 0 )
                     {
                        AV42StartJson = (short)(AV42StartJson+AV28jsonLabelNameLen);
                        AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson));
                        AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson+1)-AV42StartJson-1);
                        AV42StartJson = (short)(AV42StartJson+1);
                        AV29jsonValueResponse = StringUtil.Substring( AV38ResultHttpC, AV42StartJson, AV14EndJson);
                     }
                     else
                     {
                        AV29jsonValueResponse = "Not_Found";
                     }
                     if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        context.StatusMessage( "GAMTrace-Oauth20 User Property   - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+StringUtil.Trim( AV34PropertySimpleSDT.gxTpr_Value)+"  Value:"+AV29jsonValueResponse) ;
                     }
                     // Properties whose key was not found are skipped, as are ids that none of the
                     // branches below names. Ids are compared exactly.
                     if ( ( StringUtil.StrCmp(AV29jsonValueResponse, "Not_Found") != 0 ) )
                     {
                        if ( StringUtil.StrCmp(AV34PropertySimpleSDT.gxTpr_Id, "phone") == 0 )
                        {
                           AV47User.gxTpr_Phone = AV29jsonValueResponse;
                        }
                        else if ( StringUtil.StrCmp(AV34PropertySimpleSDT.gxTpr_Id, "address") == 0 )
                        {
                           AV47User.gxTpr_Address = AV29jsonValueResponse;
                        }
                        else if ( StringUtil.StrCmp(AV34PropertySimpleSDT.gxTpr_Id, "address2") == 0 )
                        {
                           AV47User.gxTpr_Address2 = AV29jsonValueResponse;
                        }
                        else if ( StringUtil.StrCmp(AV34PropertySimpleSDT.gxTpr_Id, "city") == 0 )
                        {
                           AV47User.gxTpr_City = AV29jsonValueResponse;
                        }
                        else if ( StringUtil.StrCmp(AV34PropertySimpleSDT.gxTpr_Id, "state") == 0 )
                        {
                           AV47User.gxTpr_State = AV29jsonValueResponse;
                        }
                        else if ( StringUtil.StrCmp(AV34PropertySimpleSDT.gxTpr_Id, "postcode") == 0 )
                        {
                           AV47User.gxTpr_Postcode = AV29jsonValueResponse;
                        }
                        else if ( StringUtil.StrCmp(AV34PropertySimpleSDT.gxTpr_Id, "country") == 0 )
                        {
                        }
                        else if ( StringUtil.StrCmp(AV34PropertySimpleSDT.gxTpr_Id, "dontreceiveinformation") == 0 )
                        {
                           // Boolean properties compare the lowercased, trimmed value with the
                           // text that context.GetMessage returns for true. Any other value,
                           // including false, sets the property to false.
                           if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV29jsonValueResponse)), context.GetMessage( "true", "")) == 0 )
                           {
                              AV47User.gxTpr_Dontreceiveinformation = true;
                           }
                           else
                           {
                              AV47User.gxTpr_Dontreceiveinformation = false;
                           }
                        }
                        else if ( StringUtil.StrCmp(AV34PropertySimpleSDT.gxTpr_Id, "isblocked") == 0 )
                        {
                           // A blocked user gets the run's time as block date, and error 10 is
                           // added. A user who is not blocked gets DateTime.MinValue as the date.
                           if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV29jsonValueResponse)), context.GetMessage( "true", "")) == 0 )
                           {
                              AV47User.gxTpr_Isblocked = true;
                              AV47User.gxTpr_Lastblockeddate = AV31Now;
                              AV15Error = new SdtErrorSDT(context);
                              AV15Error.gxTpr_Code = 10;
                              AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code));
                              AV16Errors.Add(AV15Error, 0);
                           }
                           else
                           {
                              AV47User.gxTpr_Isblocked = false;
                              AV47User.gxTpr_Lastblockeddate = (DateTime)(DateTime.MinValue);
                           }
                        }
                        else if ( StringUtil.StrCmp(AV34PropertySimpleSDT.gxTpr_Id, "cannotchangepassword") == 0 )
                        {
                           if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV29jsonValueResponse)), context.GetMessage( "true", "")) == 0 )
                           {
                              AV47User.gxTpr_Cannotchangepassword = true;
                           }
                           else
                           {
                              AV47User.gxTpr_Cannotchangepassword = false;
                           }
                        }
                        else if ( StringUtil.StrCmp(AV34PropertySimpleSDT.gxTpr_Id, "mustchangepassword") == 0 )
                        {
                           // Must-change-password both sets the flag and adds error 23.
                           if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV29jsonValueResponse)), context.GetMessage( "true", "")) == 0 )
                           {
                              AV47User.gxTpr_Mustchangepassword = true;
                              AV15Error = new SdtErrorSDT(context);
                              AV15Error.gxTpr_Code = 23;
                              AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code));
                              AV16Errors.Add(AV15Error, 0);
                           }
                           else
                           {
                              AV47User.gxTpr_Mustchangepassword = false;
                           }
                        }
                        else if ( StringUtil.StrCmp(AV34PropertySimpleSDT.gxTpr_Id, "passwordneverexpires") == 0 )
                        {
                           if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV29jsonValueResponse)), context.GetMessage( "true", "")) == 0 )
                           {
                              AV47User.gxTpr_Passwordneverexpires = true;
                           }
                           else
                           {
                              AV47User.gxTpr_Passwordneverexpires = false;
                           }
                        }
                        else if ( StringUtil.StrCmp(AV34PropertySimpleSDT.gxTpr_Id, "securitypolicyid") == 0 )
                        {
                           // A non-empty policy id is parsed as a number. validsecuritypolicyid,
                           // given the repository id, may then replace it by reference before it
                           // is stored.
                           if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29jsonValueResponse)) )
                           {
                              AV40SecurityPolicyId = (int)(NumberUtil.Val( AV29jsonValueResponse, "."));
                              new validsecuritypolicyid(context ).execute(  AV10CacheRepository.gxTpr_Id, ref  AV40SecurityPolicyId) ;
                              AV47User.gxTpr_Securitypolicyid = AV40SecurityPolicyId;
                           }
                        }
                     }
                     AV56GXV1 = (int)(AV56GXV1+1);
                  }
               }
            }
            else
            {
               // Error 284 is added when the verified-email check fails; none of the profile
               // fields after that check are read in this case.
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 284;
               AV15Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code)), AV9AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
               AV16Errors.Add(AV15Error, 0);
            }
         }
         else
         {
            // User-info failure mirrors the token error branch and logs as Error 2. Here, though,
            // the extracted or raw text is formatted into error 280's message together with the
            // configuration description.
            new gamgenerategenerallog(context ).execute(  AV55Pgmname,  "Oauth20 Error 2:" + StringUtil.Trim( AV38ResultHttpC)) ;
            AV45String = "";
            AV27jsonLabelName = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseerrordescription_name;
            AV27jsonLabelName = "\""+AV27jsonLabelName+"\":\"" ;
            AV28jsonLabelNameLen = (short)(StringUtil.Len( AV27jsonLabelName));
            AV42StartJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, AV27jsonLabelName, 1));
            AV14EndJson = (short)(StringUtil.StringSearch( AV38ResultHttpC, "\"", AV42StartJson+AV28jsonLabelNameLen));
            if ( AV42StartJson > 0 )
            {
               AV45String = StringUtil.Substring( AV38ResultHttpC, AV42StartJson+AV28jsonLabelNameLen, AV14EndJson-AV42StartJson-AV28jsonLabelNameLen);
            }
            else
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV38ResultHttpC)) )
               {
                  AV45String = StringUtil.Trim( AV38ResultHttpC);
               }
            }
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 User Error - Label:" + StringUtil.Trim( AV27jsonLabelName) + context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseerrordescription_name+"  Value:"+AV29jsonValueResponse) ;
            }
            AV15Error = new SdtErrorSDT(context);
            AV15Error.gxTpr_Code = 280;
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV45String)) )
            {
               AV15Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code)), AV9AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( (decimal)(AV23httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV23httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Str( (decimal)(NumberUtil.Trunc( AV23httpClient.StatusCode, 0)), 10, 0), "", "", "", "", "", "", "") ;
            }
            else
            {
               AV15Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code)), AV9AuthenticationType.gxTpr_Description, StringUtil.Trim( AV45String), "", "", "", "", "", "", "") ;
            }
            AV16Errors.Add(AV15Error, 0);
         }
      }

      /// <summary>
      /// Step 3: asks the token endpoint for new tokens using the refresh token kept in the
      /// session. Unlike step 2, every parameter is sent as a form variable whatever the configured
      /// method, and each one is added when its name is configured instead of by include flags. The
      /// call and the response parsing are shared with step 2 through S131, so a successful refresh
      /// also reloads user info.
      /// </summary>
      protected void S151( )
      {
         /* 'GETREFRESHTOKEN' Routine */
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==GetRefreshToken ++++++") ;
         }
         // The redirect URL is computed and traced here but is not sent with the refresh request.
         AV36RedirURL = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_value;
         new changeurltocurrentvirtualdir(context ).execute(  AV10CacheRepository, ref  AV36RedirURL) ;
         new gamgenurlreturnfromextauth(context ).execute(  "", ref  AV36RedirURL) ;
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-Oauth20 &RedirURL: "+AV36RedirURL) ;
         }
         // A separate refresh URL is used when one is configured; otherwise the refresh goes to
         // the normal token URL.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Refreshtoken_url)) )
         {
            AV52GetTokenURL = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Url;
         }
         else
         {
            AV52GetTokenURL = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Refreshtoken_url;
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_value)) )
         {
            AV23httpClient.AddHeader("Content-type", "application/x-www-form-urlencoded");
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 AddHeader: Content-type:application/x-www-form-urlencoded") ;
            }
         }
         else
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 AddHeader.: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_key + ":" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_value) ;
            }
            AV23httpClient.AddHeader(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_key, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_value);
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name)) )
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 AddVariable: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name + ":refresh_token") ;
            }
            // The grant type value is the fixed text refresh_token, not the configured grant-type
            // value that step 2 sends.
            AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name, "refresh_token");
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name)) )
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 AddVariable: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name + ":" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value) ;
            }
            AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value);
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name)) )
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 AddVariable: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name + ":" + "******") ;
            }
            AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value);
         }
         // Without a stored refresh token, no request is made and error 101 is added. Otherwise
         // the token is sent under the token response's refresh-token key and S131 runs.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV41Session.gxTpr_Externalrefreshtoken)) )
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Oauth20 AddVariable: " + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responserefreshtoken_name + ":" + AV41Session.gxTpr_Externalrefreshtoken) ;
            }
            AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responserefreshtoken_name, AV41Session.gxTpr_Externalrefreshtoken);
            /* Execute user subroutine: S131 */
            S131 ();
            if (returnInSub) return;
         }
         else
         {
            AV15Error = new SdtErrorSDT(context);
            AV15Error.gxTpr_Code = 101;
            AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code));
            AV16Errors.Add(AV15Error, 0);
         }
      }

      protected void S161( )
      {
      }

      /// <summary>
      /// Ends the run. A nested instance leaves the shared connections to its caller, and
      /// exitApplication is called in both cases.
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
      /// Resets every scratch field for a fresh run. The HTTP client is created here, so steps 2
      /// and 3 add headers and variables to this object before S131 sends it. The program name used
      /// in the log entries is set near the end, after being cleared along with the other strings.
      /// </summary>
      public override void initialize( )
      {
         AV31Now = (DateTime)(DateTime.MinValue);
         AV51GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
         GXt_dtime2 = (DateTime)(DateTime.MinValue);
         AV36RedirURL = "";
         AV11ClientAuthorizationURL = "";
         AV46URLParameters = "";
         AV25IPServerURL = "";
         AV52GetTokenURL = "";
         AV23httpClient = new GxHttpClient( context);
         AV8aAddParameters = new GxSimpleCollection<string>();
         AV49VarReg = new GxSimpleCollection<string>();
         AV38ResultHttpC = "";
         AV27jsonLabelName = "";
         AV29jsonValueResponse = "";
         AV18expires_inStr = "";
         AV19ExpiresDateTime = (DateTime)(DateTime.MinValue);
         AV15Error = new SdtErrorSDT(context);
         AV55Pgmname = "";
         AV45String = "";
         AV50TagAuthorization = "";
         AV20FullName = "";
         GXt_char1 = "";
         AV12DateStr = "";
         AV34PropertySimpleSDT = new SdtPropertySimpleSDT(context);
         AV55Pgmname = "GAMExternalAuthenticationOauth20";
         context.Gx_err = 0;
      }

      /// <summary>
      /// Step selector set by the execute methods: 1 builds the authorize redirect, 2 exchanges the
      /// code, 3 refreshes, 4 runs nothing.
      /// </summary>
      private short AV43Step ;
      private short AV24i ;
      private short AV28jsonLabelNameLen ;
      /// <summary>
      /// AV42StartJson is a 1-based position in the response body as returned by StringSearch,
      /// where 0 means a key was not found. AV14EndJson is usually a length, but in the error
      /// branches it is the closing quote's position.
      /// </summary>
      private short AV42StartJson ;
      private short AV14EndJson ;
      /// <summary>
      /// 1-based index into the configured extra user properties.
      /// </summary>
      private int AV56GXV1 ;
      private int AV40SecurityPolicyId ;
      /// <summary>
      /// Seconds until the access token expires, as read from the token answer; 0 means unknown.
      /// </summary>
      private long AV17expires_in ;
      private String AV46URLParameters ;
      /// <summary>
      /// Body of the last HTTP answer, normalized in place before the key searches.
      /// </summary>
      private String AV38ResultHttpC ;
      private String AV27jsonLabelName ;
      private String AV29jsonValueResponse ;
      private String AV18expires_inStr ;
      private String AV55Pgmname ;
      private String AV45String ;
      private String AV20FullName ;
      private String GXt_char1 ;
      private String AV12DateStr ;
      private DateTime AV31Now ;
      private DateTime GXt_dtime2 ;
      private DateTime AV19ExpiresDateTime ;
      /// <summary>
      /// Checked after each subroutine call; when it is true, the calling code returns at once.
      /// </summary>
      private bool returnInSub ;
      private bool AV26isUserOK ;
      private String AV35RedirToURL ;
      private String AV36RedirURL ;
      private String AV11ClientAuthorizationURL ;
      private String AV25IPServerURL ;
      private String AV52GetTokenURL ;
      private String AV50TagAuthorization ;
      /// <summary>
      /// Shared HTTP client: steps 2 and 3 configure it and S131 sends it, then S141 replaces it
      /// with a new one.
      /// </summary>
      private GxHttpClient AV23httpClient ;
      private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
      private String aP8_RedirToURL ;
      private SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ;
      /// <summary>
      /// Token fields extracted from the provider's answer: access token, type, expiry, scope, user
      /// id and refresh token.
      /// </summary>
      private SdtGAMExternalAuthenticationOutputSDT AV51GAMExternalAuthenticationOutputSDT ;
      private SdtSessionSDT aP7_Session ;
      private GxSimpleCollection<string> AV8aAddParameters ;
      private GxSimpleCollection<string> AV49VarReg ;
      private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
      /// <summary>
      /// Errors collected during the run and handed back to the caller.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV16Errors ;
      private SdtUserSDT aP6_User ;
      private SdtUserSDT AV47User ;
      private SdtErrorSDT AV15Error ;
      private SdtSessionSDT AV41Session ;
      private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
      private SdtValidRequiredDataParSDT AV48ValidRequiredDataPar ;
      private SdtGAMExternalAuthenticatinInputSDT AV21GAMExternalAuthenticatinInputSDT ;
      private SdtPropertySimpleSDT AV34PropertySimpleSDT ;
      private SdtCacheRepository AV10CacheRepository ;
      /// <summary>
      /// Provider configuration; it is read throughout, and its user-info URL is changed when user
      /// info uses a method other than POST.
      /// </summary>
      private SdtCacheRepository_Authentication AV9AuthenticationType ;
      private SdtLoginTmpParSDT aP3_LoginTmpPar ;
      private SdtLoginTmpParSDT AV30LoginTmpPar ;
   }

}
