/*
 * Runs one step of an OAuth 2.0 external login, chosen by a numeric step code. Step 1 builds the
 * provider's authorization URL and returns it as the redirect target. Steps 2 and 3 call the token
 * endpoint, step 2 with a username and password and step 3 with the returned access code. Step 5
 * exchanges the session's stored refresh token, and step 9 only recomputes the redirect URL. All
 * settings come from the authentication-type object, and results go into the output SDT and the
 * ref user, session and required-data objects. The subroutines share state through instance fields
 * rather than parameters: one HTTP client gathers headers and variables before the token request,
 * the response text and the last JSON value found feed the error routines, and errors collect in
 * one collection.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Http.Client;
using GeneXus.Cryptography;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Utils;
using GeneXus.Mime;
using GeneXus.Resources;
using GeneXus.Encryption;
using GeneXus.XML;
using System;
using System.Net;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Procedure object whose fields hold the parameters for one run. execute copies the arguments
   /// into fields, the S-routines read and write those fields, and execute then copies them back
   /// out to the ref and out parameters.
   /// </summary>
   public class gamexternalauthenticationoauth20 : GXProcedure
   {
      /// <summary>
      /// Standalone entry point. It creates its own context and loads the data stores, and marks
      /// itself IsMain so that cleanup closes the connections it opened.
      /// </summary>
      public gamexternalauthenticationoauth20( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Used when another procedure calls this one. The caller's context is shared, and IsMain is
      /// false so cleanup leaves the caller's connections open.
      /// </summary>
      public gamexternalauthenticationoauth20( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Copies the inputs into fields and creates empty outputs, runs executePrivate, then writes
      /// the ref and out parameters back from the fields. Results produced by the S-routines reach
      /// the caller only through this copy-back at the end.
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
         this.AV57GAMAuthenticationStep = aP0_GAMAuthenticationStep;
         this.AV10CacheRepository = aP1_CacheRepository;
         this.AV9AuthenticationType = aP2_AuthenticationType;
         this.AV30LoginTmpPar = aP3_LoginTmpPar;
         this.AV21GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         this.AV48ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         this.AV47User = aP6_User;
         this.AV41Session = aP7_Session;
         this.AV35RedirToURL = "" ;
         this.AV51GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         this.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize has to run before executePrivate because it creates the HTTP client and the
         // collections the subroutines use. It also creates new redirect, output and error values,
         // replacing the three assigned just above, while the input fields keep the caller's
         // objects.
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
      /// Same as execute, except that the error collection comes back as the return value rather
      /// than as an out parameter. Callers can therefore test the errors directly in an expression.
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
         return AV16Errors ;
      }

      /// <summary>
      /// Prepares a fresh instance with the given inputs and the caller's submit configuration. It
      /// then hands executePrivateCatch and that instance to the base class's Submit, so the work
      /// runs on the new object rather than on this one.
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
         gamexternalauthenticationoauth20 objgamexternalauthenticationoauth20;
         objgamexternalauthenticationoauth20 = new gamexternalauthenticationoauth20();
         objgamexternalauthenticationoauth20.AV57GAMAuthenticationStep = aP0_GAMAuthenticationStep;
         objgamexternalauthenticationoauth20.AV10CacheRepository = aP1_CacheRepository;
         objgamexternalauthenticationoauth20.AV9AuthenticationType = aP2_AuthenticationType;
         objgamexternalauthenticationoauth20.AV30LoginTmpPar = aP3_LoginTmpPar;
         objgamexternalauthenticationoauth20.AV21GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         objgamexternalauthenticationoauth20.AV48ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         objgamexternalauthenticationoauth20.AV47User = aP6_User;
         objgamexternalauthenticationoauth20.AV41Session = aP7_Session;
         objgamexternalauthenticationoauth20.AV35RedirToURL = "" ;
         objgamexternalauthenticationoauth20.AV51GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         objgamexternalauthenticationoauth20.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // Copies the caller's submit-related configuration into the new instance's own context.
         // This happens before initialize and Submit so the instance runs with that configuration.
         objgamexternalauthenticationoauth20.context.SetSubmitInitialConfig(context);
         objgamexternalauthenticationoauth20.initialize();
         Submit( executePrivateCatch,objgamexternalauthenticationoauth20);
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
      /// Callback given to Submit. It casts the state object back to this procedure type and runs
      /// its main logic.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamexternalauthenticationoauth20)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Any exception is written to the event log under a fixed product label and then
            // rethrown. The failure is therefore recorded and still reaches the submit mechanism.
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);

            throw;
         }
      }

      /// <summary>
      /// Dispatches on the step code: 1 goes to the authorization redirect (S111), 2 and 3 to the
      /// token exchange (S131), 5 to the refresh (S181) and 9 to S191. Any other code runs no
      /// subroutine, so only tracing and cleanup happen and the outputs keep their initialized
      /// values.
      /// </summary>
      private void executePrivate( )
      {
         // The inputs, including the configuration with the client secret left blank, are written
         // to the status trace only when tracing is on.
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==+++"+"GAMExternalAuthenticationOauth20"+" ====== "+"START"+" ---") ;
            context.StatusMessage( "GAMTrace-"+"Parm1:"+StringUtil.Str( (decimal)(AV57GAMAuthenticationStep), 4, 0)) ;
            // The secret is kept in a local so it can be put back in the finally block. The
            // configuration object then still holds the secret after tracing, even if serializing
            // to JSON throws.
            string traceClientSecret = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value;
            AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value = "";
            try
            {
               context.StatusMessage( "GAMTrace-"+"Parm2:"+AV10CacheRepository.ToJSonString(false, true)) ;
               context.StatusMessage( "GAMTrace-"+"Parm3:"+AV9AuthenticationType.ToJSonString(false, true)) ;
            }
            finally
            {
               AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value = traceClientSecret;
            }
            // The remaining parameters are traced in full through their JSON serialization.
            context.StatusMessage( "GAMTrace-"+"Parm4:"+AV30LoginTmpPar.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-"+"Parm5:"+AV21GAMExternalAuthenticatinInputSDT.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-"+"Parm6:"+AV48ValidRequiredDataPar.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-"+"Parm7:"+AV47User.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-"+"Parm8:"+AV41Session.ToJSonString(false, true)) ;
         }
         // Prefix for every trace message from the subroutines. It is also passed to the JSON
         // label search and dynamic-attribute helpers for their own tracing.
         AV66TraceTXT = "Oauth20" ;
         // Captured once per run. S141 uses it as the base time when it turns a token's expires_in
         // seconds into an absolute expiry.
         AV31Now = DateTimeUtil.Now( context) ;
         if ( AV57GAMAuthenticationStep == 1 )
         {
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( AV57GAMAuthenticationStep == 3 )
         {
            // Step 3 is the provider's redirect back with an access code. S131 sends that code to
            // the token endpoint.
            S131 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( AV57GAMAuthenticationStep == 2 )
         {
            // Step 2 shares S131 with step 3. Inside S131, a step value of 2 replaces the access
            // code with username, password and scope variables.
            S131 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( AV57GAMAuthenticationStep == 5 )
         {
            // Step 5 uses the refresh token saved in the session to get new tokens.
            S181 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( AV57GAMAuthenticationStep == 9 )
         {
            // Step 9 only recomputes the redirect URL; see S191.
            S191 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         // End-of-run trace of the output SDT, the redirect target and the collected errors.
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"GAMExternalAuthenticationOutput:"+AV51GAMExternalAuthenticationOutputSDT.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-"+"Redirect:"+AV35RedirToURL) ;
            context.StatusMessage( "GAMTrace-"+"&Errors.:"+AV16Errors.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-"+"==++-"+"GAMExternalAuthenticationOauth20"+" ====== "+"END"+" !!!") ;
         }
         // Reached after every dispatched step as well as after an unknown step code. It closes
         // connections only when this instance owns its context.
         cleanup();
      }

      /// <summary>
      /// Builds the provider authorization URL and stores it as the redirect target. It first
      /// creates a state token and computes the redirect URL, then appends each configured query
      /// parameter, and finally joins the parameters to the configured authorize endpoint.
      /// </summary>
      protected void S111( )
      {
         /* 'GOTOIP' Routine */
         returnInSub = false;
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==GoToIP ++++++") ;
         }
         GXt_char1 = "" ;
         GXt_dtime2 = AV31Now ;
         // Gets a fresh token from gamgeneratetoken, passing the current time by ref. The token
         // becomes the OAuth state value, and the time written back replaces AV31Now.
         new gamgeneratetoken(context ).execute(  AV10CacheRepository,  40, ref  GXt_dtime2, out  GXt_char1) ;
         AV31Now = GXt_dtime2 ;
         AV30LoginTmpPar.gxTpr_Gamtokenstate = GXt_char1;
         // For session type 3 the redirect URL scheme is also fetched into LoginTmpPar. In either
         // branch the state is a 6-character prefix plus the first 24 characters of the token, so
         // it is at most 30 characters. For example, a 40-character token gives the 6-character
         // prefix followed by that token's first 24 characters.
         if ( AV30LoginTmpPar.gxTpr_Sessiontype == 3 )
         {
            GXt_char1 = "" ;
            new gamgetredirect_urlscheme(context ).execute( out  GXt_char1) ;
            AV30LoginTmpPar.gxTpr_Redirect_urlscheme = GXt_char1;
            AV30LoginTmpPar.gxTpr_Gamtokenstate = "OA2OAU" + StringUtil.Substring( AV30LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
         }
         else
         {
            AV30LoginTmpPar.gxTpr_Gamtokenstate = "OA2STD" + StringUtil.Substring( AV30LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
         }
         // A custom redirect URL is used exactly as configured, only trimmed. Otherwise the
         // configured value is passed through the virtual-directory adjustment (when enabled) and
         // then through gamgenurlreturnfromextauth.
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_iscustom )
         {
            AV36RedirURL = StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_value) ;
         }
         else
         {
            AV36RedirURL = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_value ;
            // The virtual-directory adjustment is optional here and in the return step, but is
            // always applied in the refresh and end steps. A mismatch between these steps would
            // send a different redirect URL to the provider.
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_autocompletevirtualdirectory )
            {
               new changeurltocurrentvirtualdir(context ).execute(  AV10CacheRepository, ref  AV36RedirURL) ;
            }
            // gamgenurlreturnfromextauth receives the URL by ref together with a fixed object
            // name, and the URL it writes back becomes the redirect URL.
            new gamgenurlreturnfromextauth(context ).execute( "GAMOauth20URLReturnFromOAuth20SPA", ref  AV36RedirURL) ;
         }
         AV11ClientAuthorizationURL = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Url;
         // Starts the query string empty. Each block below adds "&" only when something is already
         // there, so the string never starts with a separator. For example, enabling only response
         // type (value code) and client id (value abc) gives "response_type=code&client_id=abc",
         // with the names taken from configuration.
         AV46URLParameters = "" ;
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_include )
         {
            if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               AV46URLParameters += "&";
            }
            // Name and value are appended exactly as configured, without URL encoding.
            AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_value;
         }
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Clientid_include )
         {
            if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               AV46URLParameters += "&";
            }
            // The include flag is read from the Authorize settings, but the parameter name and
            // value come from the shared Oauth20 client id settings.
            AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value;
         }
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Clientsecret_include )
         {
            if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               AV46URLParameters += "&";
            }
            AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value;
         }
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_include )
         {
            if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               AV46URLParameters += "&";
            }
            // With OpenID Connect enabled, the scope always starts with "openid", and any
            // non-empty configured scope is joined with "+". A configured scope of "email" gives
            // "openid+email", and an empty one gives just "openid". Without OpenID Connect the
            // configured scope is sent as is, even when empty, which produces a bare "name=" pair.
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Enable )
            {
               AV65Scope_Value = "openid";
               if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_include && ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_value)) )
               {
                  AV65Scope_Value = AV65Scope_Value + "+" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_value;
               }
            }
            else
            {
               AV65Scope_Value = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_value;
            }
            AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_name + "=" + StringUtil.Trim( AV65Scope_Value);
         }
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Redirecturl_include )
         {
            if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               AV46URLParameters += "&";
            }
            // Uses the redirect URL computed earlier in this routine, not URL-encoded.
            AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_name + "=" + AV36RedirURL;
         }
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_include )
         {
            if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               AV46URLParameters += "&";
            }
            // Sends the prefixed state token built at the start of this routine.
            AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_name + "=" + AV30LoginTmpPar.gxTpr_Gamtokenstate;
         }
         // Free-form extra parameters are trimmed and passed through S121, which replaces "$id"
         // placeholders with login properties, and the result is appended.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Additionalparameters)) )
         {
            if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               AV46URLParameters += "&";
            }
            AV63CustomParameters = StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Additionalparameters);
            S121 ();
            if (returnInSub) return;
            AV46URLParameters += AV63CustomParameters;
         }
         // Session type 3 adds a second set of extra parameters. They go through the same S121
         // placeholder substitution and are appended after the general ones.
         if ( AV30LoginTmpPar.gxTpr_Sessiontype == 3 )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Additionalparametersnativesd)) )
            {
               if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV63CustomParameters = StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Additionalparametersnativesd);
               S121 ();
               if (returnInSub) return;
               AV46URLParameters += AV63CustomParameters;
            }
         }
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"Parameters:"+" "+AV46URLParameters) ;
         }
         // Joins with "&" when the authorize URL already has a query string and with "?"
         // otherwise. For example, "auth?tenant=x" becomes "auth?tenant=x&response_type=code",
         // while "auth" becomes "auth?response_type=code".
         if ( StringUtil.StringSearch( AV11ClientAuthorizationURL, "?", 1) > 0 )
         {
            AV25IPServerURL = AV11ClientAuthorizationURL + "&" + AV46URLParameters;
         }
         else
         {
            AV25IPServerURL = AV11ClientAuthorizationURL + "?" + AV46URLParameters;
         }
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"&LoginTmpPar:"+" "+AV30LoginTmpPar.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"&RedirURL:"+" "+AV36RedirURL) ;
            context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"&IPServerURL:"+" "+AV25IPServerURL) ;
         }
         // The finished authorization URL is the redirect target returned to the caller.
         AV35RedirToURL = AV25IPServerURL;
      }

      /// <summary>
      /// Sets up the token request on the shared HTTP client and runs it through S141, then points
      /// the redirect at the page the login started from. Parameters go as form variables when the
      /// token method is POST, and as a query string on the token URL for any other method.
      /// </summary>
      protected void S131( )
      {
         /* 'RETURNFROMIP' Routine */
         returnInSub = false;
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if ( ! ( AV57GAMAuthenticationStep == 2 ) )
            {
               context.StatusMessage( "GAMTrace-"+"==ReturnFromIP ++++++") ;
            }
            else
            {
               context.StatusMessage( "GAMTrace-"+"==GetAccessToken ++++++") ;
            }
         }
         // The redirect URL is recomputed with the same rules as in S111 and is sent again as the
         // redirect parameter of the token request.
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_iscustom )
         {
            AV36RedirURL = StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_value) ;
         }
         else
         {
            AV36RedirURL = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_value ;
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_autocompletevirtualdirectory )
            {
               new changeurltocurrentvirtualdir(context ).execute(  AV10CacheRepository, ref  AV36RedirURL) ;
            }
            new gamgenurlreturnfromextauth(context ).execute( "GAMOauth20URLReturnFromOAuth20SPA", ref  AV36RedirURL) ;
         }
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"&RedirURL:"+AV36RedirURL) ;
         }
         AV52GetTokenURL = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Url;
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"Code:"+" "+AV21GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode) ;
         }
         // Only one of these headers is added. Without a configured header value the
         // form-urlencoded content type is used; with one, the configured key and value replace
         // that default.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_value)) )
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddHeader: Content-type=application/x-www-form-urlencoded") ;
            }
            AV23httpClient.AddHeader("Content-type", "application/x-www-form-urlencoded");
         }
         else
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddHeader:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_key+":"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_value) ;
            }
            AV23httpClient.AddHeader(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_key, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_value);
         }
         // Passes the configured authentication method and realm with the trimmed client id and
         // secret to the client. The trace shows the secret only as asterisks.
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authentication_include )
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddHeader: Authentication="+StringUtil.Trim( StringUtil.Str( (decimal)(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authentication_method), 4, 0))+":"+StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authentication_realm)+":"+StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value)+":"+"******") ;
            }
            AV23httpClient.AddAuthentication((int)(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authentication_method), StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authentication_realm), StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value), StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value));
         }
         // Builds an HTTP Basic header from "id:secret", trimmed on both sides. For example, id
         // "app" and secret "s3" give "app:s3", which is Base64-encoded as "YXBwOnMz" and sent as
         // "Basic YXBwOnMz".
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authorizationbasic_include )
         {
            AV59AuthorizationBasicValue = StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value) + ":" + StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value);
            AV60AuthorizationBasicBase64 = StringUtil.ToBase64( AV59AuthorizationBasicValue);
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddHeader: Authorization=Basic ******") ;
            }
            AV23httpClient.AddHeader("Authorization", "Basic " + AV60AuthorizationBasicBase64);
         }
         if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Method, "POST") == 0 )
         {
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name+":"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_value) ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_value);
            }
            // The access code is sent only outside step 2. Its variable name comes from the
            // Authorize response-access-code setting rather than from a Token setting.
            if ( ! ( AV57GAMAuthenticationStep == 2 ) )
            {
               if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Accesscode_include )
               {
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseaccesscode_name+":"+AV21GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode) ;
                  }
                  AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseaccesscode_name, AV21GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode);
               }
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientid_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name+":"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value) ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value);
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientsecret_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name+":"+"******") ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value);
            }
            // Step 2 sends username and password under fixed names. The scope is added only when
            // it is included and non-empty, with the same "openid+" rule as in S111.
            if ( AV57GAMAuthenticationStep == 2 )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable: username: "+AV21GAMExternalAuthenticatinInputSDT.gxTpr_Parm_username) ;
               }
               AV23httpClient.AddVariable("username", AV21GAMExternalAuthenticatinInputSDT.gxTpr_Parm_username);
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable: password: ******") ;
               }
               AV23httpClient.AddVariable("password", AV21GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password);
               if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_include && ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_value)) )
               {
                  if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Enable )
                  {
                     AV65Scope_Value = "openid";
                     if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_include && ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_value)) )
                     {
                        AV65Scope_Value = AV65Scope_Value + "+" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_value;
                     }
                  }
                  else
                  {
                     AV65Scope_Value = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_value;
                  }
                  AV23httpClient.AddVariable(StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_name), StringUtil.Trim( AV65Scope_Value));
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable:"+" "+StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_name)+": "+AV65Scope_Value) ;
                  }
               }
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Redirecturl_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_name+":"+AV36RedirURL) ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_name, AV36RedirURL);
            }
            // Extra token parameters are split on "&" and then each piece on "=". Only pieces with
            // exactly two parts are added, trimmed, as form variables. In "a=1&b&c=2=3", only a=1
            // is sent, because "b" has one part and "c=2=3" has three.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Additionalparameters)) )
            {
               AV8aAddParameters = GxRegex.Split( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Additionalparameters, "&") ;
               AV24i = 1;
               while ( AV24i <= AV8aAddParameters.Count )
               {
                  AV49VarReg = GxRegex.Split( AV8aAddParameters.GetString(AV24i), "=") ;
                  if ( AV49VarReg.Count == 2 )
                  {
                     if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable:"+" "+AV49VarReg.GetString(1)+":"+AV49VarReg.GetString(2)) ;
                     }
                     AV23httpClient.AddVariable(StringUtil.Trim( AV49VarReg.GetString(1)), StringUtil.Trim( AV49VarReg.GetString(2)));
                  }
                  AV24i = (short)(AV24i+1);
               }
            }
         }
         else
         {
            // Non-POST path: the same parameters are gathered into a query string. The access
            // code, username and password are URL-encoded here, while the other values are
            // appended raw.
            AV46URLParameters = "" ;
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_include )
            {
               if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_value;
            }
            if ( ! ( AV57GAMAuthenticationStep == 2 ) )
            {
               if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Accesscode_include )
               {
                  if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
                  {
                     AV46URLParameters += "&";
                  }
                  AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseaccesscode_name + "=" + GXUtil.UrlEncode( AV21GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode);
               }
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientid_include )
            {
               if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value;
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientsecret_include )
            {
               if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value;
            }
            if ( AV57GAMAuthenticationStep == 2 )
            {
               if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + "username" + "=" + GXUtil.UrlEncode( AV21GAMExternalAuthenticatinInputSDT.gxTpr_Parm_username);
               if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + "password" + "=" + GXUtil.UrlEncode( AV21GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password);
               // Unlike the POST branch, the scope is added whenever it is included, even when the
               // configured value is empty.
               if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_include )
               {
                  if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
                  {
                     AV46URLParameters += "&";
                  }
                  if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Enable )
                  {
                     AV65Scope_Value = "openid";
                     if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_include && ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_value)) )
                     {
                        AV65Scope_Value = AV65Scope_Value + "+" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_value;
                     }
                  }
                  else
                  {
                     AV65Scope_Value = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_value;
                  }
                  AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_name + "=" + StringUtil.Trim( AV65Scope_Value);
               }
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Redirecturl_include )
            {
               if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_name + "=" + AV36RedirURL;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Additionalparameters)) )
            {
               if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               // Here the extra parameters are appended as one raw string and are not split or
               // checked.
               AV46URLParameters += AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Additionalparameters;
            }
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"Parameters:"+" "+AV46URLParameters) ;
            }
            // The token URL is left unchanged when no parameters were built. Otherwise "?" or "&"
            // is chosen by whether the URL already contains "?".
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               if ( StringUtil.StringSearch( AV52GetTokenURL, "?", 1) > 0 )
               {
                  AV52GetTokenURL = AV52GetTokenURL + "&" + AV46URLParameters;
               }
               else
               {
                  AV52GetTokenURL = AV52GetTokenURL + "?" + AV46URLParameters;
               }
            }
         }
         // S141 runs the request and fills the outputs or the errors. After it, the redirect
         // target is set to LoginTmpPar's FromURL whether or not errors were added.
         S141 ();
         if (returnInSub) return;
         AV35RedirToURL = AV30LoginTmpPar.gxTpr_Fromurl;
      }

      /// <summary>
      /// Executes the prepared token request with the configured method and URL. On status 200 the
      /// body is normalized and recorded as an event, then checked for a provider error, then mined
      /// for token fields. Any other status is logged and turned into an error by S151 and S161.
      /// </summary>
      protected void S141( )
      {
         /* 'GETTOKEN' Routine */
         returnInSub = false;
         AV23httpClient.Execute(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Method, AV52GetTokenURL);
         // The body text is kept in AV38ResultHttpC. Both the error routines and the JSON label
         // searches read it from there.
         AV38ResultHttpC = AV23httpClient.ToString();
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if ( AV57GAMAuthenticationStep == 3 )
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"Token URL:"+AV52GetTokenURL) ;
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"Token Response:"+StringUtil.Trim( AV38ResultHttpC)) ;
            }
            else
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"RefreshToken URL:"+AV52GetTokenURL) ;
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"RefreshToken Response:"+StringUtil.Trim( AV38ResultHttpC)) ;
            }
         }
         // Only status 200 counts as success; any other code, including other 2xx codes, takes the
         // error branch.
         if ( AV23httpClient.StatusCode == 200 )
         {
            // Removes at most one whitespace character on each side of a colon that follows a
            // quote, so "\"a\" : 1" becomes "\"a\":1". Two spaces before the colon are left as
            // they are. Escaped "\/" is then turned back into "/". This normalization runs before
            // all label searches below.
            AV38ResultHttpC = GxRegex.Replace( AV38ResultHttpC, "\"\\s?:\\s?", "\":") ;
            AV38ResultHttpC = StringUtil.StringReplace( AV38ResultHttpC, "\\/", "/");
            // Only step 3 is labelled "gettoken". Steps 2 and 5 both record "getrefreshtoken" and
            // use the RefreshToken trace labels.
            if ( AV57GAMAuthenticationStep == 3 )
            {
               AV55EventMethodName = "gettoken";
            }
            else
            {
               AV55EventMethodName = "getrefreshtoken";
            }
            // The recorded event carries the normalized body, the fixed type id "Oauth20" and the
            // authentication type name from LoginTmpPar.
            AV54ExternalAuthenticationResponseSDT = new SdtExternalAuthenticationResponseSDT(context);
            AV54ExternalAuthenticationResponseSDT.gxTpr_Authenticationtypeid = "Oauth20";
            AV54ExternalAuthenticationResponseSDT.gxTpr_Authenticationtypename = AV30LoginTmpPar.gxTpr_Authenticationtypename;
            AV54ExternalAuthenticationResponseSDT.gxTpr_Methodname = AV55EventMethodName;
            AV54ExternalAuthenticationResponseSDT.gxTpr_String = AV38ResultHttpC;
            AV51GAMExternalAuthenticationOutputSDT.gxTpr_Events.Add(AV54ExternalAuthenticationResponseSDT, 0);
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               if ( AV57GAMAuthenticationStep == 3 )
               {
                  context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"Token Response Fix:"+StringUtil.Trim( AV38ResultHttpC)) ;
               }
               else
               {
                  context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"RefreshToken Response Fix:"+StringUtil.Trim( AV38ResultHttpC)) ;
               }
            }
            // S151 looks for the configured error-description label even in a 200 response. If the
            // label is found, the response is treated as a failure and S161 adds error 280 with
            // that description.
            S151 ();
            if (returnInSub) return;
            if ( AV58isResponseError )
            {
               new gamgenerategenerallog(context ).execute(  AV67Pgmname,  "Oauth20 GetToken Error 1: "+StringUtil.Trim( AV38ResultHttpC)) ;
               S161 ();
               if (returnInSub) return;
            }
            else
            {
               // If the access-token label is not found, the access token stays empty and error
               // 282 is added further down.
               if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseaccesstoken_name, out  AV29jsonValueResponse) )
               {
                  AV51GAMExternalAuthenticationOutputSDT.gxTpr_Access_token = AV29jsonValueResponse;
               }
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsetokentype_name)) )
               {
                  if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsetokentype_name, out  AV29jsonValueResponse) )
                  {
                     AV51GAMExternalAuthenticationOutputSDT.gxTpr_Token_type = AV29jsonValueResponse;
                  }
               }
               // Reset to 0, so when the label is missing or not configured no expiry is set. The
               // value is parsed with "." as decimal point and cast to long, which drops any
               // fraction, so "3600" gives 3600 and "3599.7" gives 3599.
               AV17expires_in = 0;
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseexpiresin_name)) )
               {
                  if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseexpiresin_name, out  AV29jsonValueResponse) )
                  {
                     AV17expires_in = (long)(Math.Round(NumberUtil.Val( AV29jsonValueResponse, "."), 18, MidpointRounding.ToEven));
                  }
               }
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsescope_name)) )
               {
                  if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsescope_name, out  AV29jsonValueResponse) )
                  {
                     AV51GAMExternalAuthenticationOutputSDT.gxTpr_Scope = AV29jsonValueResponse;
                  }
               }
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name)) )
               {
                  if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name, out  AV29jsonValueResponse) )
                  {
                     AV51GAMExternalAuthenticationOutputSDT.gxTpr_User_id = AV29jsonValueResponse;
                  }
               }
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responserefreshtoken_name)) )
               {
                  if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responserefreshtoken_name, out  AV29jsonValueResponse) )
                  {
                     AV51GAMExternalAuthenticationOutputSDT.gxTpr_Refresh_token = AV29jsonValueResponse;
                  }
               }
               // For OpenID Connect, "id_token" is searched under that fixed name. When id-token
               // validation is on, the validator gets the user, session and required-data objects
               // by ref, and its out parameter replaces the error collection. The id token is
               // stored only if that collection comes back empty.
               if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Enable )
               {
                  if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  "id_token", out  AV29jsonValueResponse) )
                  {
                     if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Valididtoken )
                     {
                        new gamexternalauthenticationoauth20openidconnect(context ).execute(  AV10CacheRepository,  AV9AuthenticationType,  AV29jsonValueResponse, ref  AV48ValidRequiredDataPar, ref  AV47User, ref  AV41Session, out  AV16Errors) ;
                        if ( AV16Errors.Count == 0 )
                        {
                           AV51GAMExternalAuthenticationOutputSDT.gxTpr_Id_token = AV29jsonValueResponse;
                        }
                     }
                     else
                     {
                        AV51GAMExternalAuthenticationOutputSDT.gxTpr_Id_token = AV29jsonValueResponse;
                     }
                  }
               }
               // An expiry is set only when automatic validation is configured and a positive
               // expires_in was read. It is the run's start time plus that many seconds, so a
               // 10:00:00 start with 3600 gives 11:00:00.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV51GAMExternalAuthenticationOutputSDT.gxTpr_Access_token)) )
               {
                  if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Autovalidateexternaltokenandrefresh && AV17expires_in > 0 )
                  {
                     AV19ExpiresDateTime = DateTimeUtil.TAdd( AV31Now, (int)(AV17expires_in));
                     AV51GAMExternalAuthenticationOutputSDT.gxTpr_Expires_in = AV19ExpiresDateTime;
                  }
                  // With a user-info URL configured, S171 fetches the profile. Without one, error
                  // 254 is added unless OpenID Connect and id-token validation are both enabled,
                  // since in that case the validator above already received the user objects.
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Url)) )
                  {
                     S171 ();
                     if (returnInSub) return;
                  }
                  else
                  {
                     if ( ! ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Enable && AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Valididtoken ) )
                     {
                        AV15Error = new SdtErrorSDT(context);
                        AV15Error.gxTpr_Code = 254;
                        AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context, AV15Error.gxTpr_Code);
                        AV16Errors.Add(AV15Error, 0);
                     }
                  }
               }
               else
               {
                  // A 200 response without an access token gives error 282, whose message is
                  // formatted with the authentication type's description.
                  AV15Error = new SdtErrorSDT(context);
                  AV15Error.gxTpr_Code = 282;
                  AV15Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription( context, AV15Error.gxTpr_Code), AV9AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
                  AV16Errors.Add(AV15Error, 0);
               }
            }
         }
         else
         {
            // Non-200 path: the raw body is logged, S151 still searches it for an error
            // description, and S161 builds error 280 from that description or from the HTTP
            // details.
            new gamgenerategenerallog(context ).execute(  AV67Pgmname,  "Oauth20 GetToken Error 2: "+StringUtil.Trim( AV38ResultHttpC)) ;
            S151 ();
            if (returnInSub) return;
            S161 ();
            if (returnInSub) return;
         }
      }

      /// <summary>
      /// Calls the user-info endpoint with the access token and copies the profile fields it finds
      /// into the user and into the required-data flags. Each field is read only when its label
      /// name is configured and the label is found, and most are copied only if the verified-email
      /// check passes.
      /// </summary>
      protected void S171( )
      {
         /* 'GETUSERINFO' Routine */
         returnInSub = false;
         // A new client is created so that the headers, authentication and form variables set for
         // the token request are not sent to the user-info endpoint.
         AV23httpClient = new GxHttpClient( context);
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==GetUserIP ++++++") ;
            context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AccessToken:"+" "+AV51GAMExternalAuthenticationOutputSDT.gxTpr_Access_token) ;
            context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"Client_Id:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value) ;
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_value)) )
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddHeader: Content-type:application/x-www-form-urlencoded") ;
            }
            AV23httpClient.AddHeader("Content-type", "application/x-www-form-urlencoded");
         }
         else
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddHeader:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_key+":"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_value) ;
            }
            AV23httpClient.AddHeader(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_key, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_value);
         }
         // A missing token type defaults to "Bearer", and the default is also written into the
         // output SDT. An access token "xyz" therefore gives the header "Bearer xyz".
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV51GAMExternalAuthenticationOutputSDT.gxTpr_Token_type)) )
         {
            AV51GAMExternalAuthenticationOutputSDT.gxTpr_Token_type = "Bearer";
         }
         AV50TagAuthorization = StringUtil.Trim( AV51GAMExternalAuthenticationOutputSDT.gxTpr_Token_type) + " " + StringUtil.Trim( AV51GAMExternalAuthenticationOutputSDT.gxTpr_Access_token);
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddHeader: Authorization:"+AV50TagAuthorization) ;
         }
         AV23httpClient.AddHeader("Authorization", AV50TagAuthorization);
         // POST sends the configured items as form variables. The user id variable name comes from
         // the Token response-user-id setting.
         if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Method, "POST") == 0 )
         {
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseaccesstoken_name+":"+AV51GAMExternalAuthenticationOutputSDT.gxTpr_Access_token) ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_name, AV51GAMExternalAuthenticationOutputSDT.gxTpr_Access_token);
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name+":"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value) ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_name, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value);
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name+":"+"******") ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_name, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value);
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Userid_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name+":"+AV51GAMExternalAuthenticationOutputSDT.gxTpr_User_id) ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name, AV51GAMExternalAuthenticationOutputSDT.gxTpr_User_id);
            }
         }
         else
         {
            // Non-POST path: the access token and user id are URL-encoded, while the client id,
            // secret and extra parameters are appended raw.
            AV46URLParameters = "" ;
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_include )
            {
               if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_name + "=" + GXUtil.UrlEncode( AV51GAMExternalAuthenticationOutputSDT.gxTpr_Access_token);
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_include )
            {
               if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value;
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_include )
            {
               if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_name + "=" + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value;
            }
            if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Userid_include )
            {
               if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters = AV46URLParameters + AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name + "=" + GXUtil.UrlEncode( AV51GAMExternalAuthenticationOutputSDT.gxTpr_User_id);
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Additionalparameters)) )
            {
               if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
               {
                  AV46URLParameters += "&";
               }
               AV46URLParameters += AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Additionalparameters;
            }
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"Parameters:"+" "+AV46URLParameters) ;
            }
            // The query string is written back into the configuration object's user-info URL, so
            // after this call the caller's authentication-type object holds the extended URL.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46URLParameters)) )
            {
               if ( StringUtil.StringSearch( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Url, "?", 1) > 0 )
               {
                  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Url = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Url + "&" + AV46URLParameters;
               }
               else
               {
                  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Url = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Url + "?" + AV46URLParameters;
               }
            }
         }
         // The recorded "getuserinfo" event carries the raw body, because normalization runs only
         // after the status check below, unlike the token event which stores the normalized text.
         AV23httpClient.Execute(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Method, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Url);
         AV38ResultHttpC = AV23httpClient.ToString();
         AV54ExternalAuthenticationResponseSDT = new SdtExternalAuthenticationResponseSDT(context);
         AV54ExternalAuthenticationResponseSDT.gxTpr_Authenticationtypeid = "Oauth20";
         AV54ExternalAuthenticationResponseSDT.gxTpr_Authenticationtypename = AV30LoginTmpPar.gxTpr_Authenticationtypename;
         AV54ExternalAuthenticationResponseSDT.gxTpr_Methodname = "getuserinfo";
         AV54ExternalAuthenticationResponseSDT.gxTpr_String = AV38ResultHttpC;
         AV51GAMExternalAuthenticationOutputSDT.gxTpr_Events.Add(AV54ExternalAuthenticationResponseSDT, 0);
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"User URL:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Url) ;
            context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"User Response:"+StringUtil.Trim( AV38ResultHttpC)) ;
         }
         if ( AV23httpClient.StatusCode == 200 )
         {
            AV38ResultHttpC = GxRegex.Replace( AV38ResultHttpC, "\"\\s?:\\s?", "\":") ;
            AV38ResultHttpC = StringUtil.StringReplace( AV38ResultHttpC, "\\/", "/");
            AV38ResultHttpC = StringUtil.StringReplace( AV38ResultHttpC, "\\u0040", "@");
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"User Response Fix:"+StringUtil.Trim( AV38ResultHttpC)) ;
            }
            S151 ();
            if (returnInSub) return;
            if ( AV58isResponseError )
            {
               new gamgenerategenerallog(context ).execute(  AV67Pgmname,  "Oauth20 UserInfo Error 1: "+StringUtil.Trim( AV38ResultHttpC)) ;
               S161 ();
               if (returnInSub) return;
            }
            else
            {
               if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserexternalid_name, out  AV29jsonValueResponse) )
               {
                  AV47User.gxTpr_Externalid = StringUtil.Trim( AV29jsonValueResponse);
               }
               // The email is checked by gamvalidemailsyntax, which may also rewrite it by ref. If
               // that reports errors, a fixed mail domain suffix is appended to the trimmed value.
               // HasEmail is set in both cases.
               if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuseremail_name, out  AV29jsonValueResponse) )
               {
                  new gamvalidemailsyntax(context ).execute( ref  AV29jsonValueResponse, out  AV56EmailErrors) ;
                  if ( AV56EmailErrors.Count > 0 )
                  {
                     AV29jsonValueResponse = StringUtil.Trim( AV29jsonValueResponse) + "@nomail.com";
                  }
                  AV47User.gxTpr_Email = AV29jsonValueResponse;
                  AV48ValidRequiredDataPar.gxTpr_Hasemail = true;
               }
               // Without a configured verified-email label the user is accepted. With one, the
               // user is accepted only if the label is found and its value parses as true;
               // otherwise error 284 is added and no further profile fields are copied.
               AV26isUserOK = true;
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserverifiedemail_name)) )
               {
                  AV26isUserOK = false;
                  if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserverifiedemail_name, out  AV29jsonValueResponse) )
                  {
                     AV26isUserOK = BooleanUtil.Val( AV29jsonValueResponse);
                  }
               }
               if ( AV26isUserOK )
               {
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusername_name)) )
                  {
                     if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusername_name, out  AV29jsonValueResponse) )
                     {
                        // The user name is stored trimmed and in lower case.
                        AV47User.gxTpr_Name = StringUtil.Lower( StringUtil.Trim( AV29jsonValueResponse));
                     }
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserfirstname_name)) )
                  {
                     if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserfirstname_name, out  AV29jsonValueResponse) )
                     {
                        AV47User.gxTpr_Firstname = AV29jsonValueResponse;
                        AV48ValidRequiredDataPar.gxTpr_Hasfirstname = true;
                     }
                  }
                  // In automatic last-name mode, the first name just read is treated as a full
                  // name. It is cleared from the user and passed to gamdeterminateusernames, which
                  // updates the user and required-data objects by ref. If no first-name label is
                  // configured, only a trace message is written and no error is added.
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
                           context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" - Error:You must configure the ResponseUserFirstName_Name property") ;
                        }
                     }
                  }
                  else
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_name)) )
                     {
                        if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_name, out  AV29jsonValueResponse) )
                        {
                           AV47User.gxTpr_Lastname = AV29jsonValueResponse;
                           AV48ValidRequiredDataPar.gxTpr_Haslastname = true;
                        }
                     }
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_name)) )
                  {
                     if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_name, out  AV29jsonValueResponse) )
                     {
                        // The configured mapping is "code=value" pairs joined by "&". The response
                        // is compared with each lower-cased, trimmed value, and the first match
                        // sets M, F or N (for any other code). For example, "M=masc&F=fem" with a
                        // response of "fem" gives F. The response itself is not lower-cased, so
                        // "Fem" would not match, and with no match the gender is left unchanged.
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_values)) )
                        {
                           AV8aAddParameters = GxRegex.Split( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_values, "&") ;
                           AV24i = 1;
                           while ( AV24i <= AV8aAddParameters.Count )
                           {
                              AV49VarReg = GxRegex.Split( AV8aAddParameters.GetString(AV24i), "=") ;
                              if ( AV49VarReg.Count == 2 )
                              {
                                 if ( StringUtil.StrCmp(AV29jsonValueResponse, StringUtil.Lower( StringUtil.Trim( AV49VarReg.GetString(2)))) == 0 )
                                 {
                                    if ( StringUtil.StrCmp(StringUtil.Upper( StringUtil.Trim( AV49VarReg.GetString(1))), "M") == 0 )
                                    {
                                       AV47User.gxTpr_Gender = "M";
                                    }
                                    else if ( StringUtil.StrCmp(StringUtil.Upper( StringUtil.Trim( AV49VarReg.GetString(1))), "F") == 0 )
                                    {
                                       AV47User.gxTpr_Gender = "F";
                                    }
                                    else
                                    {
                                       AV47User.gxTpr_Gender = "N";
                                    }
                                    break;
                                 }
                              }
                              AV24i = (short)(AV24i+1);
                           }
                        }
                        else
                        {
                           // Without a configured mapping, only these exact words are recognized,
                           // and any other value becomes N. HasGender is set whenever the gender
                           // label was found, whichever branch ran.
                           if ( ( StringUtil.StrCmp(AV29jsonValueResponse, "hombre") == 0 ) || ( StringUtil.StrCmp(AV29jsonValueResponse, "male") == 0 ) )
                           {
                              AV47User.gxTpr_Gender = "M";
                           }
                           else if ( ( StringUtil.StrCmp(AV29jsonValueResponse, "mujer") == 0 ) || ( StringUtil.StrCmp(AV29jsonValueResponse, "female") == 0 ) )
                           {
                              AV47User.gxTpr_Gender = "F";
                           }
                           else
                           {
                              AV47User.gxTpr_Gender = "N";
                           }
                        }
                        AV48ValidRequiredDataPar.gxTpr_Hasgender = true;
                     }
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlanguage_name)) )
                  {
                     if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlanguage_name, out  AV29jsonValueResponse) )
                     {
                        GXt_char1 = "" ;
                        new gamconvertexternallanguage(context ).execute(  AV29jsonValueResponse, out  GXt_char1) ;
                        AV47User.gxTpr_Language = GXt_char1;
                        AV48ValidRequiredDataPar.gxTpr_Haslanguage = true;
                     }
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusertimezone_name)) )
                  {
                     if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusertimezone_name, out  AV29jsonValueResponse) )
                     {
                        AV47User.gxTpr_Timezone = AV29jsonValueResponse;
                        AV48ValidRequiredDataPar.gxTpr_Hastimezone = true;
                     }
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlimage_name)) )
                  {
                     if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlimage_name, out  AV29jsonValueResponse) )
                     {
                        AV47User.gxTpr_Urlimage = AV29jsonValueResponse;
                     }
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlprofile_name)) )
                  {
                     if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlprofile_name, out  AV29jsonValueResponse) )
                     {
                        AV47User.gxTpr_Urlprofile = AV29jsonValueResponse;
                     }
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserbirthday_name)) )
                  {
                     if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserbirthday_name, out  AV29jsonValueResponse) )
                     {
                        // The day, month and year are taken from fixed character positions 1-2,
                        // 4-5 and 7-10, ignoring the separators at positions 3 and 6. For example,
                        // "03/15/1990" gives "03/15/1990", which CToD then converts using the
                        // format code 6.
                        AV12DateStr = StringUtil.Substring( AV29jsonValueResponse, 1, 2) + "/" + StringUtil.Substring( AV29jsonValueResponse, 4, 2) + "/" + StringUtil.Substring( AV29jsonValueResponse, 7, 4);
                        AV47User.gxTpr_Birthday = context.localUtil.CToD( AV12DateStr, 6);
                        AV48ValidRequiredDataPar.gxTpr_Hasbirthday = true;
                     }
                  }
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+" - "+"AuthenticationType.Oauth20.UserInfo.ResponseUserProperties:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserproperties.ToJSonString(false)) ;
                  }
                  // Each configured dynamic property is resolved against the normalized body by
                  // gamexternalauthenticationgetdynatt, which writes into the user by ref.
                  if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserproperties.Count > 0 )
                  {
                     AV68GXV1 = 1;
                     while ( AV68GXV1 <= AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserproperties.Count )
                     {
                        AV34PropertySimpleSDT = ((SdtPropertySimpleSDT)AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserproperties.Item(AV68GXV1));
                        new gamexternalauthenticationgetdynatt(context ).execute(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV34PropertySimpleSDT, ref  AV47User) ;
                        AV68GXV1 = (int)(AV68GXV1+1);
                     }
                  }
               }
               else
               {
                  // Error 284, formatted with the authentication type's description, is added when
                  // the verified-email check fails.
                  AV15Error = new SdtErrorSDT(context);
                  AV15Error.gxTpr_Code = 284;
                  AV15Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription( context, AV15Error.gxTpr_Code), AV9AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
                  AV16Errors.Add(AV15Error, 0);
               }
            }
         }
         else
         {
            // Non-200 user-info response: the body is logged, and an error is built the same way
            // as for a failed token request.
            new gamgenerategenerallog(context ).execute(  AV67Pgmname,  "Oauth20 UserInfo Error 2: "+StringUtil.Trim( AV38ResultHttpC)) ;
            S151 ();
            if (returnInSub) return;
            S161 ();
            if (returnInSub) return;
         }
      }

      /// <summary>
      /// Sets AV58isResponseError when the configured error-description label appears in
      /// AV38ResultHttpC. The label name comes from the Token settings even when checking a
      /// user-info response. The value found is left in AV29jsonValueResponse for S161.
      /// </summary>
      protected void S151( )
      {
         /* 'RESPONSEERROR' Routine */
         returnInSub = false;
         AV58isResponseError = false;
         if ( new gamsearchjsonlabel(context).executeUdp(  AV10CacheRepository,  AV66TraceTXT,  AV38ResultHttpC,  AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseerrordescription_name, out  AV29jsonValueResponse) )
         {
            AV58isResponseError = true;
         }
      }

      /// <summary>
      /// Adds error 280 for the current authentication type. Its second message argument is the
      /// provider's error description when AV29jsonValueResponse holds one.
      /// </summary>
      protected void S161( )
      {
         /* 'ERRORDESCRIPTION' Routine */
         returnInSub = false;
         AV45String = "" ;
         AV45String = StringUtil.Trim( AV29jsonValueResponse);
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"ErrorDescription - Label:"+StringUtil.Trim( AV27jsonLabelName)+context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV42StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14EndJson), 4, 0))+"  Name:"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseerrordescription_name+"  Value:"+AV29jsonValueResponse) ;
         }
         AV15Error = new SdtErrorSDT(context);
         AV15Error.gxTpr_Code = 280;
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV45String)) )
         {
            // With no description, the message is built from the client's error code (two
            // decimals), its error text and the HTTP status, padded to width 10. For example, code
            // 0, empty text and status 401 give "HTTP 0.00- - StatusCode:" followed by the
            // right-aligned 401.
            AV15Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription( context, AV15Error.gxTpr_Code), AV9AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Trim( StringUtil.Str( (decimal)(AV23httpClient.ErrCode), 10, 2))+"-"+StringUtil.Trim( AV23httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Str( NumberUtil.Trunc( AV23httpClient.StatusCode, 0), 10, 0), "", "", "", "", "", "", "");
         }
         else
         {
            AV15Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription( context, AV15Error.gxTpr_Code), AV9AuthenticationType.gxTpr_Description, StringUtil.Trim( AV45String), "", "", "", "", "", "", "");
         }
         AV16Errors.Add(AV15Error, 0);
      }

      /// <summary>
      /// Builds a refresh-token request on the shared client and runs it through S141 only when the
      /// session holds a refresh token; otherwise it adds error 101. Parameters are always added as
      /// form variables here, whatever token method S141 later uses.
      /// </summary>
      protected void S181( )
      {
         /* 'GETREFRESHTOKEN' Routine */
         returnInSub = false;
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==GetRefreshToken ++++++") ;
         }
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_iscustom )
         {
            AV36RedirURL = StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_value) ;
         }
         else
         {
            AV36RedirURL = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_value ;
            new changeurltocurrentvirtualdir(context ).execute(  AV10CacheRepository, ref  AV36RedirURL) ;
            new gamgenurlreturnfromextauth(context ).execute( "GAMOauth20URLReturnFromOAuth20SPA", ref  AV36RedirURL) ;
         }
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"&RedirURL:"+AV36RedirURL) ;
         }
         // Uses a separate refresh endpoint when one is configured, and otherwise falls back to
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
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddHeader: Content-type:application/x-www-form-urlencoded") ;
            }
         }
         else
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddHeader:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_key+":"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_value) ;
            }
            AV23httpClient.AddHeader(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_key, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_value);
         }
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authorizationbasic_include )
         {
            AV59AuthorizationBasicValue = StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value) + ":" + StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value);
            AV60AuthorizationBasicBase64 = StringUtil.ToBase64( AV59AuthorizationBasicValue);
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddHeader: Authorization:Basic ******") ;
            }
            AV23httpClient.AddHeader("Authorization", "Basic " + AV60AuthorizationBasicBase64);
         }
         // The grant type is sent as the literal "refresh_token" whenever a grant-type name is
         // configured, regardless of the include flag used in S131.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name)) )
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name+":refresh_token") ;
            }
            AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name, "refresh_token");
         }
         // The client id is sent as a form variable only when it is not already carried by the
         // Basic authorization header.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name)) )
         {
            if ( ! AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authorizationbasic_include )
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name+":"+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value) ;
               }
               AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_name, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value);
            }
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name)) )
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name+":"+"******") ;
            }
            AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_name, AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value);
         }
         // The stored refresh token is sent under the name configured for the refresh token in the
         // token response.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV41Session.gxTpr_Externalrefreshtoken)) )
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"AddVariable:"+" "+AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responserefreshtoken_name+":"+AV41Session.gxTpr_Externalrefreshtoken) ;
            }
            AV23httpClient.AddVariable(AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responserefreshtoken_name, AV41Session.gxTpr_Externalrefreshtoken);
            S141 ();
            if (returnInSub) return;
         }
         else
         {
            AV15Error = new SdtErrorSDT(context);
            AV15Error.gxTpr_Code = 101;
            AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context, AV15Error.gxTpr_Code);
            AV16Errors.Add(AV15Error, 0);
         }
      }

      /// <summary>
      /// Recomputes the redirect URL with the same rules as S181 and traces it. The run's outputs
      /// are not changed, so the redirect target and the output SDT keep their initialized values.
      /// </summary>
      protected void S191( )
      {
         /* 'ENDTOKEN' Routine */
         returnInSub = false;
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==EndToken ++++++") ;
         }
         if ( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_iscustom )
         {
            AV36RedirURL = StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_value) ;
         }
         else
         {
            AV36RedirURL = AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_value ;
            new changeurltocurrentvirtualdir(context ).execute(  AV10CacheRepository, ref  AV36RedirURL) ;
            new gamgenurlreturnfromextauth(context ).execute( "GAMOauth20URLReturnFromOAuth20SPA", ref  AV36RedirURL) ;
         }
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV66TraceTXT+" "+"&RedirURL:"+AV36RedirURL) ;
         }
      }

      /// <summary>
      /// Replaces "$id" placeholders in AV63CustomParameters with values from LoginTmpPar's initial
      /// properties. The string is split on "&amp;", and each piece is then split on "$". A piece
      /// with exactly two parts becomes its trimmed prefix followed by the value of each property
      /// whose trimmed id matches the suffix, so a piece with no matching property contributes
      /// nothing. Pieces without "$" are copied unchanged. For example, "lang=$L&amp;x=1" with
      /// property L = "es" gives "lang=es&amp;x=1".
      /// </summary>
      protected void S121( )
      {
         /* 'ANALYZEPARAMETERS' Routine */
         returnInSub = false;
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==AnalyzeParameters ++++++") ;
            context.StatusMessage( "GAMTrace-"+"&CustomParameters"+AV63CustomParameters) ;
            context.StatusMessage( "GAMTrace-"+"&LoginTmpPar.InitialProperties"+AV30LoginTmpPar.gxTpr_Initialproperties.ToJSonString(false)) ;
         }
         AV64NewCustomParameters = "" ;
         AV8aAddParameters = GxRegex.Split( AV63CustomParameters, "&") ;
         AV24i = 1;
         while ( AV24i <= AV8aAddParameters.Count )
         {
            AV49VarReg = GxRegex.Split( AV8aAddParameters.GetString(AV24i), "\\$") ;
            if ( AV49VarReg.Count == 2 )
            {
               AV69GXV2 = 1;
               while ( AV69GXV2 <= AV30LoginTmpPar.gxTpr_Initialproperties.Count )
               {
                  AV62PropertySDT = ((SdtPropertySDT)AV30LoginTmpPar.gxTpr_Initialproperties.Item(AV69GXV2));
                  if ( StringUtil.StrCmp(StringUtil.Trim( AV62PropertySDT.gxTpr_Id), StringUtil.Trim( AV49VarReg.GetString(2))) == 0 )
                  {
                     // Pieces after the first get an "&" before them. The test uses the piece's
                     // position in the original string, not whether anything has been written yet.
                     if ( AV24i > 1 )
                     {
                        AV64NewCustomParameters += "&";
                     }
                     AV64NewCustomParameters = AV64NewCustomParameters + StringUtil.Trim( AV49VarReg.GetString(1)) + StringUtil.Trim( AV62PropertySDT.gxTpr_Value);
                  }
                  AV69GXV2 = (int)(AV69GXV2+1);
               }
            }
            else
            {
               if ( AV24i > 1 )
               {
                  AV64NewCustomParameters += "&";
               }
               AV64NewCustomParameters += AV8aAddParameters.GetString(AV24i);
            }
            AV24i = (short)(AV24i+1);
         }
         AV63CustomParameters = AV64NewCustomParameters;
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"&CustomParameters:"+" "+AV63CustomParameters) ;
         }
      }

      /// <summary>
      /// Shared exit path for every step. It closes connections only when this instance created its
      /// own context, and then calls ExitApp.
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
      /// Resets every working field to empty, zero, a new object or DateTime.MinValue. It also sets
      /// the program name used as the source in the general log calls.
      /// </summary>
      public override void initialize( )
      {
         AV35RedirToURL = "" ;
         AV51GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
         AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV66TraceTXT = "" ;
         AV31Now = (DateTime)(DateTime.MinValue) ;
         GXt_dtime2 = (DateTime)(DateTime.MinValue) ;
         AV36RedirURL = "" ;
         AV11ClientAuthorizationURL = "" ;
         AV46URLParameters = "" ;
         AV65Scope_Value = "" ;
         AV63CustomParameters = "" ;
         AV25IPServerURL = "" ;
         AV52GetTokenURL = "" ;
         AV23httpClient = new GxHttpClient( context);
         AV59AuthorizationBasicValue = "" ;
         AV60AuthorizationBasicBase64 = "" ;
         AV8aAddParameters = new GxSimpleCollection<string>();
         AV49VarReg = new GxSimpleCollection<string>();
         AV38ResultHttpC = "" ;
         AV55EventMethodName = "" ;
         AV54ExternalAuthenticationResponseSDT = new SdtExternalAuthenticationResponseSDT(context);
         AV67Pgmname = "" ;
         AV29jsonValueResponse = "" ;
         AV19ExpiresDateTime = (DateTime)(DateTime.MinValue) ;
         AV15Error = new SdtErrorSDT(context);
         AV50TagAuthorization = "" ;
         AV56EmailErrors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV20FullName = "" ;
         GXt_char1 = "" ;
         AV12DateStr = "" ;
         AV34PropertySimpleSDT = new SdtPropertySimpleSDT(context);
         AV45String = "" ;
         AV27jsonLabelName = "" ;
         AV64NewCustomParameters = "" ;
         AV62PropertySDT = new SdtPropertySDT(context);
         AV67Pgmname = "GAMExternalAuthenticationOauth20";
         AV67Pgmname = "GAMExternalAuthenticationOauth20";
      }

      /// <summary>
      /// Step code copied from the first argument. It picks the routine in executePrivate and also
      /// changes behaviour inside S131 and S141.
      /// </summary>
      private short AV57GAMAuthenticationStep ;
      private short AV24i ;
      private short AV42StartJson ;
      private short AV14EndJson ;
      private int AV68GXV1 ;
      private int AV69GXV2 ;
      /// <summary>
      /// Seconds read from the token response. It stays 0 when missing, and 0 means no expiry is
      /// written.
      /// </summary>
      private long AV17expires_in ;
      /// <summary>
      /// Working query string, rebuilt from empty by S111, by the non-POST branch of S131 and by
      /// S171.
      /// </summary>
      private string AV46URLParameters ;
      private string AV63CustomParameters ;
      /// <summary>
      /// Body of the most recent HTTP response, normalized in place after a 200. It is read by
      /// S151, S161 and every label search.
      /// </summary>
      private string AV38ResultHttpC ;
      private string AV55EventMethodName ;
      private string AV67Pgmname ;
      private string AV20FullName ;
      /// <summary>
      /// Temporary for helper procedures that return a string through an out parameter.
      /// </summary>
      private string GXt_char1 ;
      private string AV12DateStr ;
      private string AV45String ;
      private string AV27jsonLabelName ;
      private string AV64NewCustomParameters ;
      /// <summary>
      /// Run start time, which gamgeneratetoken can update in S111. It is the base for the token
      /// expiry.
      /// </summary>
      private DateTime AV31Now ;
      private DateTime GXt_dtime2 ;
      private DateTime AV19ExpiresDateTime ;
      /// <summary>
      /// Cleared at the start of every subroutine and checked by callers after each call.
      /// </summary>
      private bool returnInSub ;
      /// <summary>
      /// Set by S151 when the error-description label is present in the current response.
      /// </summary>
      private bool AV58isResponseError ;
      /// <summary>
      /// Whether the verified-email check in S171 let the profile fields be copied.
      /// </summary>
      private bool AV26isUserOK ;
      private string AV35RedirToURL ;
      private string AV66TraceTXT ;
      private string AV36RedirURL ;
      private string AV11ClientAuthorizationURL ;
      private string AV65Scope_Value ;
      private string AV25IPServerURL ;
      private string AV52GetTokenURL ;
      private string AV59AuthorizationBasicValue ;
      private string AV60AuthorizationBasicBase64 ;
      /// <summary>
      /// Value returned by the last JSON label search. S161 uses it as the provider's error
      /// description.
      /// </summary>
      private string AV29jsonValueResponse ;
      private string AV50TagAuthorization ;
      /// <summary>
      /// Shared client. S131 and S181 add headers and variables to it before S141 executes it, and
      /// S171 replaces it with a new one.
      /// </summary>
      private GxHttpClient AV23httpClient ;
      private GxSimpleCollection<string> AV8aAddParameters ;
      private GxSimpleCollection<string> AV49VarReg ;
      /// <summary>
      /// Errors returned to the caller. The OpenID Connect validator in S141 can replace this
      /// collection through its out parameter.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV16Errors ;
      private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV56EmailErrors ;
      private SdtPropertySDT AV62PropertySDT ;
      private SdtCacheRepository AV10CacheRepository ;
      private SdtCacheRepository_Authentication AV9AuthenticationType ;
      private SdtPropertySimpleSDT AV34PropertySimpleSDT ;
      private SdtErrorSDT AV15Error ;
      private SdtExternalAuthenticationResponseSDT AV54ExternalAuthenticationResponseSDT ;
      private SdtGAMExternalAuthenticatinInputSDT AV21GAMExternalAuthenticatinInputSDT ;
      private SdtGAMExternalAuthenticationOutputSDT AV51GAMExternalAuthenticationOutputSDT ;
      private SdtLoginTmpParSDT AV30LoginTmpPar ;
      private SdtSessionSDT AV41Session ;
      private SdtUserSDT AV47User ;
      private SdtValidRequiredDataParSDT AV48ValidRequiredDataPar ;
   }

}
