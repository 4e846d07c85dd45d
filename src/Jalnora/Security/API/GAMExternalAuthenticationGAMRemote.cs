/*
 * Runs one step of an OAuth authorization-code sign-in or sign-out between this application and a
 * remote GAM server, chosen by the numeric Step argument. An execute entry copies the arguments
 * into fields, and executePrivate fills a shared web-session record from the request and
 * dispatches to one step subroutine. The ref and out parameters then receive what the step left in
 * those fields. Step 1 redirects to remote sign-in, step 2 validates a client's scopes, step 3
 * trades a code for a token and fetches the user, and step 4 signs out. Failures found by the
 * checks are appended to Errors rather than thrown.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http.Client;
namespace Jalnora.Security.API
{
    /// <summary>
    /// One instance holds the whole state of a call in its fields. Subroutines S111 to S191 read
    /// and write those fields instead of taking parameters, so the order in which they run decides
    /// which values each one sees.
    /// </summary>
    public class gamexternalauthenticationgamremote : GXProcedure
    {
        /// <summary>
        /// Standalone constructor: it makes its own context and loads the data stores, and it sets
        /// IsMain so that cleanup later closes the connections this instance opened.
        /// </summary>
        public gamexternalauthenticationgamremote( )
        {
            context = new GxContext(  );
            DataStoreUtil.LoadDataStores( context);
            dsGAM = context.GetDataStore("GAM");
            // dsDefault is the store whose Session smart cache is flagged as updated after each
            // session write in the logout subroutines.
            dsDefault = context.GetDataStore("Default");
            IsMain = true;
            context.SetDefaultTheme("Modern");
        }

        /// <summary>
        /// Constructor for calls from other procedures. It shares the caller's context, so commits
        /// and the StatusMessage trace go to that context, and IsMain stays false so cleanup leaves
        /// the caller's connections open.
        /// </summary>
        public gamexternalauthenticationgamremote( IGxContext context )
        {
            this.context = context;
            IsMain = false;
            dsGAM = context.GetDataStore("GAM");
            dsDefault = context.GetDataStore("Default");
        }

        public void release()
        {
        }

        /// <summary>
        /// Synchronous entry. Inputs are stored in fields, and the out values start as an empty
        /// redirect, a new output record and an empty error list. After executePrivate the ref and
        /// out parameters receive the field values the step updated: for example LoginTmpPar gains
        /// the generated state in step 1, and User is filled from the remote profile in step 3.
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
            this.AV56Step = aP0_Step;
            this.AV15CacheRepository = aP1_CacheRepository;
            this.AV14AuthenticationType = aP2_AuthenticationType;
            this.AV42LoginTmpPar = aP3_LoginTmpPar;
            this.AV24GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
            this.AV62ValidRequiredDataPar = aP5_ValidRequiredDataPar;
            this.AV60User = aP6_User;
            this.AV54Session = aP7_Session;
            // The empty redirect and the empty error list are also the final result when Step is
            // outside 1 to 4, because executePrivate then runs no subroutine.
            this.AV47RedirToURL = "" ;
            this.AV66GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
            this.AV20Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
            // initialize must run before executePrivate. It allocates the web-session record, the
            // HTTP client, the cursor buffers and the data store providers that every subroutine
            // uses.
            initialize();
            executePrivate();
            aP3_LoginTmpPar=this.AV42LoginTmpPar;
            aP4_GAMExternalAuthenticatinInputSDT=this.AV24GAMExternalAuthenticatinInputSDT;
            aP5_ValidRequiredDataPar=this.AV62ValidRequiredDataPar;
            aP6_User=this.AV60User;
            aP7_Session=this.AV54Session;
            aP8_RedirToURL=this.AV47RedirToURL;
            aP9_GAMExternalAuthenticationOutputSDT=this.AV66GAMExternalAuthenticationOutputSDT;
            aP10_Errors=this.AV20Errors;
        }

        /// <summary>
        /// Same flow as execute, except that the error list is the return value, so a caller can
        /// test the result directly instead of reading an out parameter.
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
            this.AV56Step = aP0_Step;
            this.AV15CacheRepository = aP1_CacheRepository;
            this.AV14AuthenticationType = aP2_AuthenticationType;
            this.AV42LoginTmpPar = aP3_LoginTmpPar;
            this.AV24GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
            this.AV62ValidRequiredDataPar = aP5_ValidRequiredDataPar;
            this.AV60User = aP6_User;
            this.AV54Session = aP7_Session;
            this.AV47RedirToURL = "" ;
            this.AV66GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
            this.AV20Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
            initialize();
            executePrivate();
            aP3_LoginTmpPar=this.AV42LoginTmpPar;
            aP4_GAMExternalAuthenticatinInputSDT=this.AV24GAMExternalAuthenticatinInputSDT;
            aP5_ValidRequiredDataPar=this.AV62ValidRequiredDataPar;
            aP6_User=this.AV60User;
            aP7_Session=this.AV54Session;
            aP8_RedirToURL=this.AV47RedirToURL;
            aP9_GAMExternalAuthenticationOutputSDT=this.AV66GAMExternalAuthenticationOutputSDT;
            aP10_Errors=this.AV20Errors;
            return AV20Errors ;
         }

         /// <summary>
         /// Asynchronous entry. A second instance with its own new context receives the inputs, and
         /// that context takes the submit configuration from this one. Its executePrivate then runs
         /// on a thread-pool thread, with the current culture carried over by PropagateCulture. The
         /// method returns as soon as the work is queued and does not wait for the step to finish.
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
            gamexternalauthenticationgamremote objgamexternalauthenticationgamremote;
            objgamexternalauthenticationgamremote = new gamexternalauthenticationgamremote();
            objgamexternalauthenticationgamremote.AV56Step = aP0_Step;
            objgamexternalauthenticationgamremote.AV15CacheRepository = aP1_CacheRepository;
            objgamexternalauthenticationgamremote.AV14AuthenticationType = aP2_AuthenticationType;
            objgamexternalauthenticationgamremote.AV42LoginTmpPar = aP3_LoginTmpPar;
            objgamexternalauthenticationgamremote.AV24GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
            objgamexternalauthenticationgamremote.AV62ValidRequiredDataPar = aP5_ValidRequiredDataPar;
            objgamexternalauthenticationgamremote.AV60User = aP6_User;
            objgamexternalauthenticationgamremote.AV54Session = aP7_Session;
            objgamexternalauthenticationgamremote.AV47RedirToURL = "" ;
            objgamexternalauthenticationgamremote.AV66GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
            objgamexternalauthenticationgamremote.AV20Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
            objgamexternalauthenticationgamremote.context.SetSubmitInitialConfig(context);
            objgamexternalauthenticationgamremote.initialize();
            System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamexternalauthenticationgamremote);
            aP3_LoginTmpPar=this.AV42LoginTmpPar;
            aP4_GAMExternalAuthenticatinInputSDT=this.AV24GAMExternalAuthenticatinInputSDT;
            aP5_ValidRequiredDataPar=this.AV62ValidRequiredDataPar;
            aP6_User=this.AV60User;
            aP7_Session=this.AV54Session;
            aP8_RedirToURL=this.AV47RedirToURL;
            aP9_GAMExternalAuthenticationOutputSDT=this.AV66GAMExternalAuthenticationOutputSDT;
            aP10_Errors=this.AV20Errors;
         }

         /// <summary>
         /// Thread-pool callback; stateInfo is the queued instance. An exception from the step is
         /// written to the event log and then rethrown, so it still reaches the thread pool after
         /// being logged.
         /// </summary>
         private void executePrivateCatch( Object stateInfo )
         {
            try
            {
               ((gamexternalauthenticationgamremote)stateInfo).executePrivate();
            }
            catch ( Exception e )
            {
               GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
               throw ;
            }
         }

         /// <summary>
         /// Dispatcher shared by every entry. It loads the general settings, whose own tracing flag
         /// also gates the logout URL trace in S181. It traces the inputs, takes the clock reading,
         /// fills the web-session record, runs the step and traces the outputs. cleanup runs on
         /// every path, so the Default store is committed and a standalone instance closes its
         /// connections.
         /// </summary>
         void executePrivate( )
         {
            new Jalnora.Security.API.gamgetgamgeneralsetting(context ).execute( out  AV25GAMGeneralSettingSDT) ;
            // Tracing writes each input as JSON through StatusMessage. Before the authentication
            // settings are serialized, the client secret and the remote server key are blanked.
            // The finally block puts the saved values back even if serialization throws, so the
            // object handed in has its values again when tracing ends.
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-==+++GAMExternalAuthenticationGAMRemote ====== START ---") ;
               context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV56Step), 4, 0)) ;
               string traceClientSecret = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret;
               string traceServerKey = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey;
               AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret = "";
               AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey = "";
               try
               {
                  context.StatusMessage( "GAMTrace-Parm2:"+((SdtCacheRepository)AV15CacheRepository).ToJSonString(false)) ;
                  context.StatusMessage( "GAMTrace-Parm3:"+((SdtCacheRepository_Authentication)AV14AuthenticationType).ToJSonString(false)) ;
               }
               finally
               {
                  AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret = traceClientSecret;
                  AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey = traceServerKey;
               }
               context.StatusMessage( "GAMTrace-Parm4:"+((SdtLoginTmpParSDT)AV42LoginTmpPar).ToJSonString(false)) ;
               context.StatusMessage( "GAMTrace-Parm5:"+((SdtGAMExternalAuthenticatinInputSDT)AV24GAMExternalAuthenticatinInputSDT).ToJSonString(false)) ;
               context.StatusMessage( "GAMTrace-Parm6:"+((SdtValidRequiredDataParSDT)AV62ValidRequiredDataPar).ToJSonString(false)) ;
               context.StatusMessage( "GAMTrace-Parm7:"+((SdtUserSDT)AV60User).ToJSonString(false)) ;
               context.StatusMessage( "GAMTrace-Parm8:"+((SdtSessionSDT)AV54Session).ToJSonString(false)) ;
            }
            // AV43Now is the single clock reading for the call. It seeds the token generator in
            // step 1, is the base for the token expiry in step 3, and is the timestamp passed to
            // every session write during logout.
            AV43Now = DateTimeUtil.Now( context);
            // The web-session record is filled from the incoming request before dispatch. Step 2
            // stores it, and step 4 reads its client id, client URL and state, so the client id
            // compared with the configuration during logout is the one sent with this request.
            AV65WSGAMRemote.gxTpr_Type = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_oauthvalue;
            AV65WSGAMRemote.gxTpr_Applicationid = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Id;
            AV65WSGAMRemote.gxTpr_Localloginurl = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Clientlocalloginurl;
            AV65WSGAMRemote.gxTpr_Clientid = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_clientid;
            AV65WSGAMRemote.gxTpr_Clienturl = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_redirecturi;
            AV65WSGAMRemote.gxTpr_State = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_state;
            // The step numbers do not follow the subroutine order: 1 runs S111, 2 runs S141, 3
            // runs S121 and 4 runs S151. Any other value, such as 0 or 5, runs none of them.
            if ( AV56Step == 1 )
            {
               /* Execute user subroutine: 'STEP1-USER-REDIRECT-to-IP' */
               S111 ();
               if ( returnInSub )
               {
                  cleanup();
                  return;
               }
            }
            else if ( AV56Step == 2 )
            {
               /* Execute user subroutine: 'STEP1-ValidateClient' */
               S141 ();
               if ( returnInSub )
               {
                  cleanup();
                  return;
               }
            }
            else if ( AV56Step == 3 )
            {
               /* Execute user subroutine: 'STEP2-ReturnFromIP' */
               S121 ();
               if ( returnInSub )
               {
                  cleanup();
                  return;
               }
            }
            else if ( AV56Step == 4 )
            {
               /* Execute user subroutine: 'STEPLOGOUT' */
               S151 ();
               if ( returnInSub )
               {
                  cleanup();
                  return;
               }
            }
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote GAMExternalAuthenticationOutput:"+((SdtGAMExternalAuthenticationOutputSDT)AV66GAMExternalAuthenticationOutputSDT).ToJSonString(false)) ;
               context.StatusMessage( "GAMTrace-GAMRemote Redirect:"+AV47RedirToURL) ;
               context.StatusMessage( "GAMTrace-GAMRemote &Errors.:"+AV20Errors.ToJSonString(false)) ;
               context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationGAMRemote ====== END !!!") ;
            }
            // cleanup ends the call: it commits, closes connections when this instance owns its
            // context, and calls exitApplication.
            cleanup();
         }

         /// <summary>
         /// Step 1 builds the URL that sends the user to the remote server's sign-in page. It makes
         /// a state token, picks the scopes from the configured function and optionally encrypts
         /// the query with the remote server key. The URL is left in AV47RedirToURL, and the state
         /// is stored in LoginTmpPar, which the caller receives back by ref.
         /// </summary>
         protected void S111( )
         {
            /* 'STEP1-USER-REDIRECT-to-IP' Routine */
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote ==GoToIP ++++++") ;
            }
            GXt_char1 = "";
            GXt_dtime2 = AV43Now;
            // gamgeneratetoken receives 32 as an argument and takes the time by ref. The value it
            // hands back is copied into AV43Now so that later steps use the same time.
            new Jalnora.Security.API.gamgeneratetoken(context ).execute(  AV15CacheRepository,  32, ref  GXt_dtime2, out  GXt_char1) ;
            AV43Now = GXt_dtime2;
            AV42LoginTmpPar.gxTpr_Gamtokenstate = GXt_char1;
            // The state keeps the first 24 characters of the generated token behind a
            // six-character prefix, 30 characters in all. Session type 3 uses "GREOAU" and also
            // fetches the redirect URL scheme into LoginTmpPar; any other type uses "GRESTD". For
            // a token starting "abcd", a type 3 state reads "GREOAUabcd…".
            if ( AV42LoginTmpPar.gxTpr_Sessiontype == 3 )
            {
               GXt_char1 = "";
               new Jalnora.Security.API.gamgetredirect_urlscheme(context ).execute( out  GXt_char1) ;
               AV42LoginTmpPar.gxTpr_Redirect_urlscheme = GXt_char1;
               AV42LoginTmpPar.gxTpr_Gamtokenstate = "GREOAU" + StringUtil.Substring( AV42LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
            }
            else
            {
               AV42LoginTmpPar.gxTpr_Gamtokenstate = "GRESTD" + StringUtil.Substring( AV42LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
            }
            // The callback the remote server returns to is this site's configured URL plus
            // "/oauth/gam/callback". Step 3 rebuilds the same path and sends it again as
            // redirect_uri in the token request.
            AV48RedirURL = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Siteurl) + "/oauth/gam/callback";
            AV16ClientId = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid;
            // The scope comes from the configured function. "OnlyAuthentication" gives
            // "gam_user_data", "AuthenticationAndRoles" gives "gam_user_data+gam_user_roles", and
            // any other value leaves it empty. A configured additional scope is appended after
            // "+": with "OnlyAuthentication" and additional "x" the scope is "gam_user_data+x",
            // while an unknown function with "x" gives "+x".
            if ( StringUtil.StrCmp(AV14AuthenticationType.gxTpr_Function, "OnlyAuthentication") == 0 )
            {
               AV50Scope = StringUtil.Trim( "gam_user_data");
            }
            else if ( StringUtil.StrCmp(AV14AuthenticationType.gxTpr_Function, "AuthenticationAndRoles") == 0 )
            {
               AV50Scope = StringUtil.Trim( "gam_user_data") + "+" + StringUtil.Trim( "gam_user_roles");
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Additionalscope))) )
            {
               AV50Scope = StringUtil.Trim( AV50Scope) + "+" + AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Additionalscope;
            }
            AV52ServerURL = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverurl);
            // Without a server key the query travels in clear, so the callback URL and the scope
            // are escaped here. With a key they stay raw, because the whole query is encrypted and
            // escaped as one value below.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
            {
               GXt_char1 = AV48RedirURL;
               new Jalnora.Security.API.gamescaapeurlcharacters(context ).execute(  AV48RedirURL, out  GXt_char1) ;
               AV48RedirURL = GXt_char1;
               GXt_char1 = AV50Scope;
               new Jalnora.Security.API.gamescaapeurlcharacters(context ).execute(  AV50Scope, out  GXt_char1) ;
               AV50Scope = GXt_char1;
            }
            // Example without a key: redirect R, scope S and state T give
            // "redirect_uri=R&scope=S&state=T". With a key, the same text is encrypted with
            // Encrypt64 using that key, escaped, and sent as the single parameter "key=…", so
            // reading it needs the same key on the remote side.
            AV27GAMRemoteParam = StringUtil.Format( "redirect_uri=%1&scope=%2&state=%3", AV48RedirURL, AV50Scope, AV42LoginTmpPar.gxTpr_Gamtokenstate, "", "", "", "", "", "");
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
            {
               AV27GAMRemoteParam = Encrypt64( AV27GAMRemoteParam, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey);
               GXt_char1 = AV27GAMRemoteParam;
               new Jalnora.Security.API.gamescaapeurlcharacters(context ).execute(  AV27GAMRemoteParam, out  GXt_char1) ;
               AV27GAMRemoteParam = GXt_char1;
               AV27GAMRemoteParam = "key=" + AV27GAMRemoteParam;
            }
            // The repository parameter is added only when a remote repository GUID is configured.
            // For server URL U, client id C and query Q the result is
            // "U/oauth/gam/signin?oauth=auth&client_id=C&Q". With GUID G it is
            // "U/oauth/gam/signin?oauth=auth&repository=G&client_id=C&Q".
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid)) )
            {
               AV38IPServerURL = StringUtil.Format( "%1/oauth/gam/signin?oauth=auth&client_id=%2&%3", AV52ServerURL, AV16ClientId, AV27GAMRemoteParam, "", "", "", "", "", "");
            }
            else
            {
               AV38IPServerURL = StringUtil.Format( "%1/oauth/gam/signin?oauth=auth&repository=%2&client_id=%3&%4", AV52ServerURL, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid, AV16ClientId, AV27GAMRemoteParam, "", "", "", "", "");
            }
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote &LoginTmpPar:"+((SdtLoginTmpParSDT)AV42LoginTmpPar).ToJSonString(false)) ;
               context.StatusMessage( "GAMTrace-GAMRemote &RedirURL...:"+AV48RedirURL) ;
               context.StatusMessage( "GAMTrace-GAMRemote &IPServerURL:"+AV38IPServerURL) ;
            }
            // Session type 3 appends "&display=touch". This happens after the trace above, so the
            // traced URL lacks that suffix.
            if ( AV42LoginTmpPar.gxTpr_Sessiontype == 3 )
            {
               AV38IPServerURL = AV38IPServerURL + "&display=touch";
            }
            AV47RedirToURL = AV38IPServerURL;
         }

         /// <summary>
         /// Step 3 runs when the remote server redirects back. It recovers the code, decrypting the
         /// key parameter when the request is marked encrypted, and POSTs it to the remote
         /// access_token endpoint. A 200 with a token fills the output and calls S131 for the user
         /// data. Failures add errors without stopping the routine.
         /// </summary>
         protected void S121( )
         {
            /* 'STEP2-ReturnFromIP' Routine */
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote ==ReturnFromIP ++++++") ;
            }
            // When encryption is flagged but no server key is configured, error 275 is added and
            // the code fields stay as received. Processing goes on, and each later use of the key
            // checks again and adds its own error.
            if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Isoauthencryptado )
            {
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
               {
                  AV19Error = new SdtErrorSDT(context);
                  AV19Error.gxTpr_Code = 275;
                  AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
                  AV20Errors.Add(AV19Error, 0);
               }
               else
               {
                  AV27GAMRemoteParam = Decrypt64( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_key, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey);
                  // The decrypted text is parsed as query pairs: split on "&", then each pair on
                  // "=", with names and values trimmed. Only "code" and "repository" are kept, so
                  // "code=abc&repository=r1&x=1" sets the access code to "abc" and the repository
                  // to "r1" and ignores "x". The collections index from 1, so i runs from 1 to
                  // Count.
                  AV8aParms = GxRegex.Split(AV27GAMRemoteParam, "&");
                  AV37i = 1;
                  while ( AV37i <= AV8aParms.Count )
                  {
                     AV63VarReg = GxRegex.Split(AV8aParms.GetString(AV37i), "=");
                     if ( StringUtil.StrCmp(StringUtil.Trim( AV63VarReg.GetString(1)), "code") == 0 )
                     {
                        AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode = StringUtil.Trim( AV63VarReg.GetString(2));
                     }
                     else if ( StringUtil.StrCmp(StringUtil.Trim( AV63VarReg.GetString(1)), "repository") == 0 )
                     {
                        AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repository = StringUtil.Trim( AV63VarReg.GetString(2));
                     }
                     AV37i = (short)(AV37i+1);
                  }
               }
            }
            AV48RedirURL = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Siteurl + "/oauth/gam/callback";
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote &RedirURL:"+AV48RedirURL) ;
            }
            // The form content type is set on the client created in initialize. S131 replaces that
            // client with a new one, so none of these headers or variables reach the user-info
            // call.
            AV33httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            // Encrypted mode sends only client_id, repository (even when empty) and a key
            // variable. The key carries the code, client secret, callback, grant type and state
            // encrypted together. Clear mode sends code, client_id, client_secret, redirect_uri
            // and grant_type as separate form variables, plus repository only when a GUID is
            // configured, and its trace prints asterisks for the secret.
            if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Isoauthencryptado )
            {
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
               {
                  AV19Error = new SdtErrorSDT(context);
                  AV19Error.gxTpr_Code = 275;
                  AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
                  AV20Errors.Add(AV19Error, 0);
               }
               else
               {
                  // The state sent here is the one copied into the web-session record from the
                  // request's Parm_state at dispatch.
                  AV27GAMRemoteParam = StringUtil.Format( "code=%1&client_secret=%2&redirect_uri=%3&grant_type=%4&state=%5", AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret, AV48RedirURL, "authorization_code", AV65WSGAMRemote.gxTpr_State, "", "", "", "");
                  AV27GAMRemoteParam = Encrypt64( AV27GAMRemoteParam, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey);
                  AV33httpClient.AddVariable("client_id", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid);
                  AV33httpClient.AddVariable("repository", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid);
                  AV33httpClient.AddVariable("key", AV27GAMRemoteParam);
               }
            }
            else
            {
               if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-GAMRemote AddVariable: code: "+AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode) ;
               }
               AV33httpClient.AddVariable("code", AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode);
               if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-GAMRemote AddVariable: client_id: "+AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid) ;
               }
               AV33httpClient.AddVariable("client_id", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid);
               if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-GAMRemote AddVariable: client_secret: ********") ;
               }
               AV33httpClient.AddVariable("client_secret", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret);
               if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-GAMRemote AddVariable: redirect_uri: "+AV48RedirURL) ;
               }
               AV33httpClient.AddVariable("redirect_uri", AV48RedirURL);
               if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-GAMRemote AddVariable: grant_type: authorization_code") ;
               }
               AV33httpClient.AddVariable("grant_type", "authorization_code");
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid)) )
               {
                  if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-GAMRemote AddVariable: repository: "+AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid) ;
                  }
                  AV33httpClient.AddVariable("repository", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid);
               }
            }
            AV57StrCall = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverurl) + "/oauth/gam/access_token";
            AV33httpClient.Execute("POST", AV57StrCall);
            AV49ResultHttpC = AV33httpClient.ToString();
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote Token URL:"+AV57StrCall) ;
               context.StatusMessage( "GAMTrace-GAMRemote Token Response:"+StringUtil.Trim( AV49ResultHttpC)) ;
            }
            // The response is handled by status. 200 parses the token, and an encrypted body is
            // first decrypted with the server key. 417 is read as an error record in the body. Any
            // other status is logged through gamgenerategenerallog and reported as error 270,
            // built from the HTTP error, the status and the remote error code.
            if ( AV33httpClient.StatusCode == 200 )
            {
               if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Isoauthencryptado )
               {
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
                  {
                     AV19Error = new SdtErrorSDT(context);
                     AV19Error.gxTpr_Code = 275;
                     AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
                     AV20Errors.Add(AV19Error, 0);
                  }
                  else
                  {
                     AV49ResultHttpC = Decrypt64( AV49ResultHttpC, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey);
                  }
               }
               AV28GAMRemoteToken.FromJSonString(AV49ResultHttpC, null);
               // A 200 without an access_token counts as a failure: error 272 is formatted with
               // the authentication type's description, and S131 is not called.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28GAMRemoteToken.gxTpr_Access_token)) )
               {
                  AV66GAMExternalAuthenticationOutputSDT.gxTpr_Access_token = AV28GAMRemoteToken.gxTpr_Access_token;
                  AV66GAMExternalAuthenticationOutputSDT.gxTpr_Token_type = AV28GAMRemoteToken.gxTpr_Token_type;
                  // expires_in arrives as text and is read with "." as the decimal separator. Only
                  // a positive value sets the output expiry, to AV43Now plus that many seconds:
                  // "3600" at 10:00:00 gives 11:00:00, while "0" or text that reads as 0 leaves
                  // the expiry at its default.
                  AV67expires_in = (long)(NumberUtil.Val( AV28GAMRemoteToken.gxTpr_Expires_in, "."));
                  if ( AV67expires_in > 0 )
                  {
                     AV68ExpiresDateTime = DateTimeUtil.TAdd( AV43Now, (int)(AV67expires_in));
                     AV66GAMExternalAuthenticationOutputSDT.gxTpr_Expires_in = AV68ExpiresDateTime;
                  }
                  AV66GAMExternalAuthenticationOutputSDT.gxTpr_Refresh_token = AV28GAMRemoteToken.gxTpr_Refresh_token;
                  /* Execute user subroutine: 'GET-USER-IP' */
                  S131 ();
                  if (returnInSub) return;
               }
               else
               {
                  AV19Error = new SdtErrorSDT(context);
                  AV19Error.gxTpr_Code = 272;
                  AV19Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code), AV14AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
                  AV20Errors.Add(AV19Error, 0);
               }
            }
            else if ( AV33httpClient.StatusCode == 417 )
            {
               // On 417 the body is parsed into the current error record. A nonzero code is added
               // as it came, while code 0 is replaced by error 270 with the authentication type's
               // description.
               AV19Error.FromJSonString(AV49ResultHttpC, null);
               if ( ! ( AV19Error.gxTpr_Code == 0 ) )
               {
                  AV20Errors.Add(AV19Error, 0);
               }
               else
               {
                  AV19Error = new SdtErrorSDT(context);
                  AV19Error.gxTpr_Code = 270;
                  AV19Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code), AV14AuthenticationType.gxTpr_Description, AV64VarReg2.GetString(1), "", "", "", "", "", "", "");
                  AV20Errors.Add(AV19Error, 0);
               }
            }
            else
            {
               new Jalnora.Security.API.gamgenerategenerallog(context ).execute(  AV75Pgmname, context.GetMessage( "GAMRemote Error 1 - StatusCode:", "")+StringUtil.Str( NumberUtil.Trunc( AV33httpClient.StatusCode, 0), 10, 0)+" - Error:"+StringUtil.Str( (decimal)(AV33httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV33httpClient.ErrDescription)) ;
               AV26GAMRemoteError.FromJSonString(AV49ResultHttpC, null);
               AV19Error = new SdtErrorSDT(context);
               AV19Error.gxTpr_Code = 270;
               AV19Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code), AV14AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( (decimal)(AV33httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV33httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Str( NumberUtil.Trunc( AV33httpClient.StatusCode, 0), 10, 0)+" - "+StringUtil.Trim( StringUtil.Str( (decimal)(AV26GAMRemoteError.gxTpr_Error_code), 12, 0))+" ("+StringUtil.Trim( StringUtil.Str( (decimal)(AV26GAMRemoteError.gxTpr_Error_code), 12, 0))+").", "", "", "", "", "", "", "", "");
               AV20Errors.Add(AV19Error, 0);
            }
            // This is set whatever the outcome, so the caller sends the user back to the page the
            // sign-in started from and tells success from failure by the Errors list.
            AV47RedirToURL = AV42LoginTmpPar.gxTpr_Fromurl;
         }

         /// <summary>
         /// User-info step, called only from S121 after a token arrives. It POSTs to the remote
         /// userinfo endpoint and, when the email is verified, copies the remote profile into User
         /// and the external id and roles into the output. Each rejection adds an error and leaves
         /// User unchanged.
         /// </summary>
         protected void S131( )
         {
            /* 'GET-USER-IP' Routine */
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote ==GetUserIP ++++++") ;
            }
            // A fresh client, so that the content type and form variables of the token request are
            // not sent again.
            AV33httpClient = new GxHttpClient( context);
            if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Isoauthencryptado )
            {
               // In encrypted mode the repository is the part of the access token before the first
               // "!". StringSearch returns a 1-based position, so for "r1!xyz" it returns 3, the
               // length becomes 2 and the repository is "r1". The whole access token is then
               // encrypted with the server key and sent as the key variable.
               AV41len = (short)(StringUtil.StringSearch( AV66GAMExternalAuthenticationOutputSDT.gxTpr_Access_token, "!", 1));
               AV41len = (short)(AV41len-1);
               AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repository = StringUtil.Substring( AV66GAMExternalAuthenticationOutputSDT.gxTpr_Access_token, 1, AV41len);
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
               {
                  AV19Error = new SdtErrorSDT(context);
                  AV19Error.gxTpr_Code = 275;
                  AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
                  AV20Errors.Add(AV19Error, 0);
               }
               else
               {
                  AV27GAMRemoteParam = Encrypt64( AV66GAMExternalAuthenticationOutputSDT.gxTpr_Access_token, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey);
                  if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-GAMRemote AddVariable: client_id: "+AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid) ;
                  }
                  AV33httpClient.AddVariable("client_id", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid);
                  if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-GAMRemote AddVariable: repository: "+AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repository) ;
                  }
                  AV33httpClient.AddVariable("repository", AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repository);
                  if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-GAMRemote AddVariable: key: "+AV27GAMRemoteParam) ;
                  }
                  AV33httpClient.AddVariable("key", AV27GAMRemoteParam);
               }
            }
            else
            {
               // Clear mode sends the token in two ways. It adds an Authorization header "type
               // token" when a token type came back, and it always adds the access_token form
               // variable. Both traces print asterisks in place of the token.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV66GAMExternalAuthenticationOutputSDT.gxTpr_Token_type)) )
               {
                  AV69TagAuthorization = StringUtil.Trim( AV66GAMExternalAuthenticationOutputSDT.gxTpr_Token_type) + " " + StringUtil.Trim( AV66GAMExternalAuthenticationOutputSDT.gxTpr_Access_token);
                  if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-GAMRemote AddHeader: Authorization:"+StringUtil.Trim( AV66GAMExternalAuthenticationOutputSDT.gxTpr_Token_type)+" ********") ;
                  }
                  AV33httpClient.AddHeader("Authorization", AV69TagAuthorization);
               }
               if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-GAMRemote AddVariable: access_token: ********") ;
               }
               AV33httpClient.AddVariable("access_token", AV66GAMExternalAuthenticationOutputSDT.gxTpr_Access_token);
            }
            AV33httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            AV57StrCall = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverurl) + "/oauth/gam/userinfo";
            AV33httpClient.Execute("POST", AV57StrCall);
            AV49ResultHttpC = AV33httpClient.ToString();
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote User URL:"+StringUtil.Trim( AV57StrCall)) ;
               context.StatusMessage( "GAMTrace-GAMRemote User Response:"+StringUtil.Trim( AV49ResultHttpC)) ;
            }
            if ( AV33httpClient.StatusCode == 200 )
            {
               if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Isoauthencryptado )
               {
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
                  {
                     AV19Error = new SdtErrorSDT(context);
                     AV19Error.gxTpr_Code = 275;
                     AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
                     AV20Errors.Add(AV19Error, 0);
                  }
                  else
                  {
                     AV49ResultHttpC = Decrypt64( AV49ResultHttpC, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey);
                  }
               }
               // An encrypted 200 body has already been decrypted above, so this parse sees the
               // same JSON in both modes.
               AV29GAMRemoteUserInfo.FromJSonString(AV49ResultHttpC, null);
               // A response without a GUID means no usable user and adds error 7. With a GUID, any
               // custom info sets the custom-attributes flag on the input, even when the email
               // check below then fails.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29GAMRemoteUserInfo.gxTpr_Guid)) )
               {
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29GAMRemoteUserInfo.gxTpr_Custominfo)) )
                  {
                     AV24GAMExternalAuthenticatinInputSDT.gxTpr_Isusercustomattributes = true;
                  }
                  // Only a verified email lets the user through; otherwise error 274 names the
                  // authentication type and the remote server URL. The user name is the trimmed,
                  // lower-cased username, or the lower-cased email when the username is empty.
                  // Email, language, time zone and the URLs are trimmed, while names, birthday,
                  // gender, phone, address and attributes are copied as received.
                  if ( AV29GAMRemoteUserInfo.gxTpr_Verified_email )
                  {
                     AV60User.gxTpr_Guid = StringUtil.Trim( AV29GAMRemoteUserInfo.gxTpr_Guid);
                     AV60User.gxTpr_Name = StringUtil.Trim( StringUtil.Lower( AV29GAMRemoteUserInfo.gxTpr_Username));
                     if ( String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Name)) )
                     {
                        AV60User.gxTpr_Name = StringUtil.Trim( StringUtil.Lower( AV29GAMRemoteUserInfo.gxTpr_Email));
                     }
                     AV60User.gxTpr_Externalid = StringUtil.Trim( AV29GAMRemoteUserInfo.gxTpr_External_id);
                     AV60User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV29GAMRemoteUserInfo.gxTpr_Email));
                     AV60User.gxTpr_Firstname = AV29GAMRemoteUserInfo.gxTpr_First_name;
                     AV60User.gxTpr_Lastname = AV29GAMRemoteUserInfo.gxTpr_Last_name;
                     AV60User.gxTpr_Birthday = AV29GAMRemoteUserInfo.gxTpr_Birthday;
                     AV60User.gxTpr_Gender = AV29GAMRemoteUserInfo.gxTpr_Gender;
                     AV60User.gxTpr_Language = StringUtil.Trim( AV29GAMRemoteUserInfo.gxTpr_Language);
                     AV60User.gxTpr_Timezone = StringUtil.Trim( AV29GAMRemoteUserInfo.gxTpr_Timezone);
                     AV60User.gxTpr_Urlimage = StringUtil.Trim( AV29GAMRemoteUserInfo.gxTpr_Url_image);
                     AV60User.gxTpr_Urlprofile = StringUtil.Trim( AV29GAMRemoteUserInfo.gxTpr_Url_profile);
                     AV60User.gxTpr_Phone = AV29GAMRemoteUserInfo.gxTpr_Phone;
                     AV60User.gxTpr_Address = AV29GAMRemoteUserInfo.gxTpr_Address;
                     AV60User.gxTpr_City = AV29GAMRemoteUserInfo.gxTpr_City;
                     AV60User.gxTpr_State = AV29GAMRemoteUserInfo.gxTpr_State;
                     AV60User.gxTpr_Postcode = AV29GAMRemoteUserInfo.gxTpr_Post_code;
                     AV60User.gxTpr_Attributes = AV29GAMRemoteUserInfo.gxTpr_Attributes;
                     // User_id in the output is the remote external id, not the GUID stored on
                     // User.
                     AV66GAMExternalAuthenticationOutputSDT.gxTpr_User_id = AV60User.gxTpr_Externalid;
                     AV66GAMExternalAuthenticationOutputSDT.gxTpr_External_roles = AV29GAMRemoteUserInfo.gxTpr_Roles;
                  }
                  else
                  {
                     AV19Error = new SdtErrorSDT(context);
                     AV19Error.gxTpr_Code = 274;
                     AV19Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code), AV14AuthenticationType.gxTpr_Description, StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverurl), "", "", "", "", "", "", "");
                     AV20Errors.Add(AV19Error, 0);
                  }
               }
               else
               {
                  AV19Error = new SdtErrorSDT(context);
                  AV19Error.gxTpr_Code = 7;
                  AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
                  AV20Errors.Add(AV19Error, 0);
               }
            }
            else if ( AV33httpClient.StatusCode == 417 )
            {
               // A 417 is handled as in the token step, except that its fallback for code 0 is
               // error 7.
               AV19Error.FromJSonString(AV49ResultHttpC, null);
               if ( ! ( AV19Error.gxTpr_Code == 0 ) )
               {
                  AV20Errors.Add(AV19Error, 0);
               }
               else
               {
                  AV19Error = new SdtErrorSDT(context);
                  AV19Error.gxTpr_Code = 7;
                  AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
                  AV20Errors.Add(AV19Error, 0);
               }
            }
            else
            {
               // For any other status the call is logged, and the error code is taken from the
               // remote error body, with the message looked up locally for that code.
               new Jalnora.Security.API.gamgenerategenerallog(context ).execute(  AV75Pgmname, context.GetMessage( "GAMRemote Error 2 - StatusCode:", "")+StringUtil.Str( NumberUtil.Trunc( AV33httpClient.StatusCode, 0), 10, 0)+" - Error:"+StringUtil.Str( (decimal)(AV33httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV33httpClient.ErrDescription)) ;
               AV26GAMRemoteError.FromJSonString(AV49ResultHttpC, null);
               AV19Error = new SdtErrorSDT(context);
               AV19Error.gxTpr_Code = AV26GAMRemoteError.gxTpr_Error_code;
               AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
               AV20Errors.Add(AV19Error, 0);
            }
         }

         /// <summary>
         /// Step 2 runs on this server when a client app asks to sign in. It splits the requested
         /// scopes, records them and their flags in the web-session record, and checks them against
         /// what the application allows. On success the record is saved to the web session and the
         /// user goes to the local login page. On failure the error goes to the client's URL, or to
         /// the local login page when the client gave none.
         /// </summary>
         protected void S141( )
         {
            /* 'STEP1-ValidateClient' Routine */
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote ==Oauth20SignIn ++++++ step1") ;
            }
            AV65WSGAMRemote.gxTpr_Scopeuserdata = false;
            AV65WSGAMRemote.gxTpr_Scopeuseradditionaldata = false;
            AV65WSGAMRemote.gxTpr_Scopeuserroles = false;
            AV65WSGAMRemote.gxTpr_Scopeslist = "";
            // Spaces and "+" both separate scopes, so "gam_user_data gam_user_roles" becomes
            // "gam_user_data+gam_user_roles" and splits into two entries. Split takes a regular
            // expression, so the plus is escaped.
            AV50Scope = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_scope;
            AV50Scope = StringUtil.StringReplace( AV50Scope, " ", "+");
            AV13aScopes = GxRegex.Split(AV50Scope, "\\+");
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote &Scopes:"+AV13aScopes.ToJSonString(false)) ;
            }
            AV37i = 1;
            while ( AV37i <= AV13aScopes.Count )
            {
               AV51ScopeReceived = AV13aScopes.GetString(AV37i);
               // The list is rebuilt joined by "+", so in the example it reads
               // "gam_user_data+gam_user_roles" again. Unknown scopes are kept in the list but set
               // no flag.
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV65WSGAMRemote.gxTpr_Scopeslist)) )
               {
                  AV65WSGAMRemote.gxTpr_Scopeslist = AV65WSGAMRemote.gxTpr_Scopeslist + AV51ScopeReceived;
               }
               else
               {
                  AV65WSGAMRemote.gxTpr_Scopeslist = AV65WSGAMRemote.gxTpr_Scopeslist + "+" + AV51ScopeReceived;
               }
               if ( StringUtil.StrCmp(AV51ScopeReceived, "gam_user_data") == 0 )
               {
                  AV65WSGAMRemote.gxTpr_Scopeuserdata = true;
               }
               else if ( StringUtil.StrCmp(AV51ScopeReceived, "gam_user_additional_data") == 0 )
               {
                  AV65WSGAMRemote.gxTpr_Scopeuseradditionaldata = true;
               }
               else if ( StringUtil.StrCmp(AV51ScopeReceived, "gam_user_roles") == 0 )
               {
                  AV65WSGAMRemote.gxTpr_Scopeuserroles = true;
               }
               AV37i = (short)(AV37i+1);
            }
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote &WSGAMRemote:"+((SdtWebSessionGAMRemoteSDT)AV65WSGAMRemote).ToJSonString(false)) ;
            }
            // The checks run in order, and each runs only while the error list is empty, so at
            // most one of errors 232, 233 and 234 is added. gam_user_data is required, and
            // additional data or roles need the application's matching allow flag. A scope string
            // without gam_user_data, including an empty one, fails with 232.
            if ( ( AV20Errors.Count == 0 ) && ! AV65WSGAMRemote.gxTpr_Scopeuserdata )
            {
               AV19Error = new SdtErrorSDT(context);
               AV19Error.gxTpr_Code = 232;
               AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
               AV20Errors.Add(AV19Error, 0);
            }
            if ( ( AV20Errors.Count == 0 ) && AV65WSGAMRemote.gxTpr_Scopeuseradditionaldata )
            {
               if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Clientallowgetuseradditionaldata )
               {
               }
               else
               {
                  AV19Error = new SdtErrorSDT(context);
                  AV19Error.gxTpr_Code = 233;
                  AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
                  AV20Errors.Add(AV19Error, 0);
               }
            }
            if ( ( AV20Errors.Count == 0 ) && AV65WSGAMRemote.gxTpr_Scopeuserroles )
            {
               if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Clientallowgetuserroles )
               {
               }
               else
               {
                  AV19Error = new SdtErrorSDT(context);
                  AV19Error.gxTpr_Code = 234;
                  AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
                  AV20Errors.Add(AV19Error, 0);
               }
            }
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote &WSGAMRemote:"+((SdtWebSessionGAMRemoteSDT)AV65WSGAMRemote).ToJSonString(false)) ;
            }
            // Success stores the record with "set" and redirects to the local login URL followed
            // by "?" and the client id, so L and C give "L?C".
            if ( AV20Errors.Count == 0 )
            {
               new Jalnora.Security.API.gamwebsessiongamremoteapi(context ).execute( "set", ref  AV65WSGAMRemote) ;
               AV30GoToURL = StringUtil.Format( "%1?%2", StringUtil.Trim( AV65WSGAMRemote.gxTpr_Localloginurl), StringUtil.Trim( AV65WSGAMRemote.gxTpr_Clientid), "", "", "", "", "", "", "");
            }
            else
            {
               // Without a client URL, the errors are saved through gamsaverepositoryerror,
               // attached to the web-session record and stored, and the user still goes to the
               // local login URL.
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV65WSGAMRemote.gxTpr_Clienturl)) )
               {
                  new Jalnora.Security.API.gamsaverepositoryerror(context ).execute(  AV20Errors) ;
                  AV65WSGAMRemote.gxTpr_Errors = AV20Errors;
                  new Jalnora.Security.API.gamwebsessiongamremoteapi(context ).execute( "set", ref  AV65WSGAMRemote) ;
                  AV30GoToURL = StringUtil.Format( "%1?%2", StringUtil.Trim( AV65WSGAMRemote.gxTpr_Localloginurl), StringUtil.Trim( AV65WSGAMRemote.gxTpr_Clientid), "", "", "", "", "", "", "");
               }
               else
               {
                  // Otherwise only the first error is reported, read with Item(1) because the
                  // collection is 1-based. For client URL K, state s1, code 232 and message M, the
                  // redirect is "K?state=s1&error_code=232&error_message=M", with the state and
                  // message URL-encoded.
                  AV30GoToURL = StringUtil.Format( "%1?state=%2&error_code=%3&error_message=%4", StringUtil.Trim( AV65WSGAMRemote.gxTpr_Clienturl), GXUtil.UrlEncode( StringUtil.Trim( AV65WSGAMRemote.gxTpr_State)), StringUtil.Trim( StringUtil.Str( (decimal)(((SdtErrorSDT)AV20Errors.Item(1)).gxTpr_Code), 12, 0)), GXUtil.UrlEncode( StringUtil.Trim( ((SdtErrorSDT)AV20Errors.Item(1)).gxTpr_Message)), "", "", "", "", "");
               }
            }
            AV47RedirToURL = AV30GoToURL;
         }

         /// <summary>
         /// Step 4 is sign-out. Parm_isserverip 1 selects the server branch; any other value
         /// selects the client branch, which sends the user to the remote server's signout. The
         /// server branch checks the client secret and then acts on Parm_firstcall: 2 and 1 read
         /// the session and go through S161, while other values end app sessions through S171. Most
         /// paths end in S181 or S191; a client call without a token does neither.
         /// </summary>
         protected void S151( )
         {
            /* 'STEPLOGOUT' Routine */
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote ==Oauth20SignOut ++++++") ;
            }
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote &WSGAMRemote:"+((SdtWebSessionGAMRemoteSDT)AV65WSGAMRemote).ToJSonString(false)) ;
            }
            AV59TokenToFinish = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_token;
            if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_isserverip == 1 )
            {
               if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-GAMRemote Server Logout - &GAMExternalAuthenticatinInputSDT.Parm_FirstCall:"+StringUtil.Str( (decimal)(AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_firstcall), 4, 0)) ;
               }
               // The application's stored client secret must equal the one in the request. A
               // mismatch adds error 116, and in this branch it sends the user straight to the
               // request's redirect URI through S191 without touching any session.
               if ( StringUtil.StrCmp(AV24GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Clientsecret, AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_clientsecret) == 0 )
               {
               }
               else
               {
                  AV19Error = new SdtErrorSDT(context);
                  AV19Error.gxTpr_Code = 116;
                  AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
                  AV20Errors.Add(AV19Error, 0);
               }
               if ( AV20Errors.Count == 0 )
               {
                  if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_firstcall == 2 )
                  {
                     // With firstcall 2, cursor 0 reads the first session for this repository and
                     // token, and break stops after that one row. Its external token becomes the
                     // parent token, along with its user GUID and application id. The application
                     // is then loaded through the cache for the repository GUID that the sign-out
                     // redirect will name.
                     AV58TokenParentIP = "";
                     AV77Sessions_1_Repositoryid = AV15CacheRepository.gxTpr_Id;
                     AV78Sessions_2_Token = AV59TokenToFinish;
                     /* Using cursor P00JY2 */
                     pr_default.execute(0, new Object[] {AV77Sessions_1_Repositoryid, AV78Sessions_2_Token});
                     while ( (pr_default.getStatus(0) != 101) )
                     {
                        A276SesToken = P00JY2_A276SesToken[0];
                        A1RepId = P00JY2_A1RepId[0];
                        A534SesExtToken = P00JY2_A534SesExtToken[0];
                        A286UserGUID = P00JY2_A286UserGUID[0];
                        n286UserGUID = P00JY2_n286UserGUID[0];
                        A1031SesAppId = P00JY2_A1031SesAppId[0];
                        n1031SesAppId = P00JY2_n1031SesAppId[0];
                        AV58TokenParentIP = A534SesExtToken;
                        AV55SessionUserGUID = A286UserGUID;
                        AV70AppId = A1031SesAppId;
                        break;
                     }
                     pr_default.close(0);
                     new Jalnora.Security.API.gamgetcacheapplicationdata(context ).execute(  AV15CacheRepository,  AV70AppId,  AV71AppGUID, ref  AV72Application) ;
                     AV45RedirectRepositoryGUID = AV72Application.gxTpr_Clientrepositoryguid;
                     /* Execute user subroutine: 'ENDDAUGHTERSSESSIONS' */
                     S161 ();
                     if (returnInSub) return;
                  }
                  else if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_firstcall == 1 )
                  {
                     // hasSessionTofinish starts false on this path, so S161 ends related sessions
                     // only when the logout behaviour is "all".
                     AV31hasSessionTofinish = false;
                     AV77Sessions_1_Repositoryid = AV15CacheRepository.gxTpr_Id;
                     AV78Sessions_2_Token = AV59TokenToFinish;
                     // With firstcall 1, Now is first written to the session for this repository
                     // and token through cursor 1, the Session cache is flagged and the write is
                     // committed. Cursor 2 then reads the same session for its external (parent)
                     // token and user GUID.
                     pr_default.execute(1, new Object[] {AV43Now, AV77Sessions_1_Repositoryid, AV78Sessions_2_Token});
                     pr_default.close(1);
                     dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                     context.CommitDataStores("gamexternalauthenticationgamremote",pr_default);
                     AV58TokenParentIP = "";
                     AV77Sessions_1_Repositoryid = AV15CacheRepository.gxTpr_Id;
                     AV78Sessions_2_Token = AV59TokenToFinish;
                     /* Using cursor P00JY4 */
                     pr_default.execute(2, new Object[] {AV77Sessions_1_Repositoryid, AV78Sessions_2_Token});
                     while ( (pr_default.getStatus(2) != 101) )
                     {
                        A276SesToken = P00JY4_A276SesToken[0];
                        A1RepId = P00JY4_A1RepId[0];
                        A534SesExtToken = P00JY4_A534SesExtToken[0];
                        A286UserGUID = P00JY4_A286UserGUID[0];
                        n286UserGUID = P00JY4_n286UserGUID[0];
                        AV58TokenParentIP = A534SesExtToken;
                        AV55SessionUserGUID = A286UserGUID;
                        break;
                     }
                     pr_default.close(2);
                     // With behaviour "all" or "cliip", the parent session named by the external
                     // token is also written with Now and committed. If the user logged in here
                     // owns the session that was read, the current session is deleted through
                     // gamdeletesession; otherwise it is left alone.
                     if ( ( StringUtil.StrCmp(AV15CacheRepository.gxTpr_Gamremotelogoutbehavior, "all") == 0 ) || ( StringUtil.StrCmp(AV15CacheRepository.gxTpr_Gamremotelogoutbehavior, "cliip") == 0 ) )
                     {
                        AV77Sessions_1_Repositoryid = AV15CacheRepository.gxTpr_Id;
                        AV78Sessions_2_Token = AV58TokenParentIP;
                        pr_default.execute(3, new Object[] {AV43Now, AV77Sessions_1_Repositoryid, AV78Sessions_2_Token});
                        pr_default.close(3);
                        dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                        context.CommitDataStores("gamexternalauthenticationgamremote",pr_default);
                        new Jalnora.Security.API.getuserguidloged(context ).execute( out  AV17CurrentSessionUserGUID) ;
                        if ( StringUtil.StrCmp(AV17CurrentSessionUserGUID, AV55SessionUserGUID) == 0 )
                        {
                           new Jalnora.Security.API.gamdeletesession(context ).execute(  AV15CacheRepository) ;
                        }
                        else
                        {
                        }
                     }
                     /* Execute user subroutine: 'ENDDAUGHTERSSESSIONS' */
                     S161 ();
                     if (returnInSub) return;
                  }
                  else
                  {
                     // Any other firstcall value reads the session's external token through cursor
                     // 4 and runs S171 to end the sessions under it. When an app with a sign-out
                     // callback is found, the redirect goes there with server_ip 0; otherwise S191
                     // uses the request's redirect URI. AV10AppCliEncKey is still empty on this
                     // path, so S181 builds the query in clear.
                     AV77Sessions_1_Repositoryid = AV15CacheRepository.gxTpr_Id;
                     AV78Sessions_2_Token = AV59TokenToFinish;
                     /* Using cursor P00JY6 */
                     pr_default.execute(4, new Object[] {AV77Sessions_1_Repositoryid, AV78Sessions_2_Token});
                     while ( (pr_default.getStatus(4) != 101) )
                     {
                        A82SesSts = P00JY6_A82SesSts[0];
                        A276SesToken = P00JY6_A276SesToken[0];
                        A1RepId = P00JY6_A1RepId[0];
                        A534SesExtToken = P00JY6_A534SesExtToken[0];
                        AV58TokenParentIP = A534SesExtToken;
                        break;
                     }
                     pr_default.close(4);
                     /* Execute user subroutine: 'ENDAPPSSESIONS' */
                     S171 ();
                     if (returnInSub) return;
                     if ( AV39isAppOK )
                     {
                        AV46RedirectToURL = AV9AppCliCallbackURL;
                        AV40isServerIP = 0;
                        /* Execute user subroutine: 'GO-IP-LOGOUT' */
                        S181 ();
                        if (returnInSub) return;
                     }
                     else
                     {
                        /* Execute user subroutine: 'REDIRECT-TO-BASE' */
                        S191 ();
                        if (returnInSub) return;
                     }
                  }
               }
               else
               {
                  /* Execute user subroutine: 'REDIRECT-TO-BASE' */
                  S191 ();
                  if (returnInSub) return;
               }
            }
            else
            {
               // The client branch acts only when a token was sent. The configured client id must
               // equal the one from the request, or error 236 is added. The configured secret must
               // equal the request's secret, or error 116 is added.
               if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-GAMRemote Client Logout") ;
               }
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV59TokenToFinish)) )
               {
                  if ( StringUtil.StrCmp(AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid, AV65WSGAMRemote.gxTpr_Clientid) == 0 )
                  {
                     if ( StringUtil.StrCmp(AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret, AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_clientsecret) == 0 )
                     {
                     }
                     else
                     {
                        AV19Error = new SdtErrorSDT(context);
                        AV19Error.gxTpr_Code = 116;
                        AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
                        AV20Errors.Add(AV19Error, 0);
                     }
                  }
                  else
                  {
                     AV19Error = new SdtErrorSDT(context);
                     AV19Error.gxTpr_Code = 236;
                     AV19Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code), AV65WSGAMRemote.gxTpr_Clientid, "", "", "", "", "", "", "", "");
                     AV20Errors.Add(AV19Error, 0);
                  }
                  // With no errors, cursor 5 writes Now to the session for this repository and
                  // token, the write is committed and the current session is deleted. With errors,
                  // only a log entry is made. In both cases the user is sent on to the remote
                  // server's signout.
                  if ( AV20Errors.Count == 0 )
                  {
                     pr_default.execute(5, new Object[] {AV43Now, AV15CacheRepository.gxTpr_Id, AV59TokenToFinish});
                     pr_default.close(5);
                     dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                     context.CommitDataStores("gamexternalauthenticationgamremote",pr_default);
                     new Jalnora.Security.API.gamdeletesession(context ).execute(  AV15CacheRepository) ;
                  }
                  else
                  {
                     new Jalnora.Security.API.gamgenerategenerallog(context ).execute(  AV75Pgmname, context.GetMessage( "Logout - ClientId:", "")+StringUtil.Trim( AV65WSGAMRemote.gxTpr_Clientid)+context.GetMessage( " Errors:", "")+AV20Errors.ToJSonString(false)) ;
                  }
                  // The target is the remote server URL plus "/oauth/gam/signout", with this app's
                  // client id, secret and repository GUID, and server_ip 1. That is the same value
                  // that selects the server branch when Parm_isserverip arrives as 1. The key
                  // stays empty here, so the query is sent in clear.
                  AV46RedirectToURL = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverurl);
                  AV11ApplicationCliId = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid;
                  AV12ApplicationCliSecret = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret;
                  AV45RedirectRepositoryGUID = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid;
                  AV46RedirectToURL = AV46RedirectToURL + "/oauth/gam/signout";
                  AV40isServerIP = 1;
                  /* Execute user subroutine: 'GO-IP-LOGOUT' */
                  S181 ();
                  if (returnInSub) return;
               }
            }
         }

         /// <summary>
         /// This routine ends the sessions under the parent token and picks the sign-out target.
         /// Only behaviour "all" runs cursor 6 on the parent token. A status other than 101 right
         /// after execute sets AV84GXLvl677 to 1; otherwise hasSessionTofinish is cleared and S171
         /// is skipped. isAppOK is reset first, so without S171 the user always goes through S191.
         /// </summary>
         protected void S161( )
         {
            /* 'ENDDAUGHTERSSESSIONS' Routine */
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote ==EndDaughtersSessions ++++++") ;
            }
            if ( StringUtil.StrCmp(AV15CacheRepository.gxTpr_Gamremotelogoutbehavior, "all") == 0 )
            {
               if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-GAMRemote &TokenParentIP:"+StringUtil.Trim( AV58TokenParentIP)) ;
               }
               AV31hasSessionTofinish = true;
               AV84GXLvl677 = 0;
               pr_default.execute(6, new Object[] {AV15CacheRepository.gxTpr_Id, AV58TokenParentIP});
               if ( (pr_default.getStatus(6) != 101) )
               {
                  AV84GXLvl677 = 1;
               }
               pr_default.close(6);
               dsDefault.SmartCacheProvider.SetUpdated("Session") ;
               if ( AV84GXLvl677 == 0 )
               {
                  AV31hasSessionTofinish = false;
               }
               context.CommitDataStores("gamexternalauthenticationgamremote",pr_default);
            }
            AV39isAppOK = false;
            if ( AV31hasSessionTofinish )
            {
               /* Execute user subroutine: 'ENDAPPSSESIONS' */
               S171 ();
               if (returnInSub) return;
            }
            if ( AV39isAppOK )
            {
               // When an app was found, the redirect goes to its callback with server_ip 0, and
               // the query is encrypted with this configuration's remote server key.
               AV46RedirectToURL = AV9AppCliCallbackURL;
               AV40isServerIP = 0;
               AV10AppCliEncKey = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey;
               /* Execute user subroutine: 'GO-IP-LOGOUT' */
               S181 ();
               if (returnInSub) return;
            }
            else
            {
               /* Execute user subroutine: 'REDIRECT-TO-BASE' */
               S191 ();
               if (returnInSub) return;
            }
         }

         /// <summary>
         /// Builds the sign-out redirect from fields set by its caller: AV46RedirectToURL as the
         /// base, AV11 client id, AV12 secret, AV45 repository GUID, AV40 server flag and AV10 key,
         /// plus the token being finished. first_call is always 0 here. Without a key only the
         /// client URL is escaped; with a key the whole query is encrypted, escaped and sent as
         /// "key=…".
         /// </summary>
         protected void S181( )
         {
            /* 'GO-IP-LOGOUT' Routine */
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote -==RedirectLogoutIP ++++++") ;
            }
            AV23FirstCall = 0;
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV10AppCliEncKey)) )
            {
               GXt_char1 = "";
               new Jalnora.Security.API.gamescaapeurlcharacters(context ).execute(  AV65WSGAMRemote.gxTpr_Clienturl, out  GXt_char1) ;
               AV65WSGAMRemote.gxTpr_Clienturl = GXt_char1;
            }
            // Example without a key: client URL K, secret S, token T and state X give
            // "redirect_uri=K&client_secret=S&token=T&first_call=0&state=X". With base B, client
            // id C, no GUID and server flag 1, the URL starts
            // "B?oauth=signout&client_id=C&server_ip=1&" followed by that query.
            AV27GAMRemoteParam = StringUtil.Format( "redirect_uri=%1&client_secret=%2&token=%3&first_call=%4&state=%5", StringUtil.Trim( AV65WSGAMRemote.gxTpr_Clienturl), StringUtil.Trim( AV12ApplicationCliSecret), StringUtil.Trim( AV59TokenToFinish), StringUtil.LTrim( StringUtil.Str( (decimal)(AV23FirstCall), 4, 0)), AV65WSGAMRemote.gxTpr_State, "", "", "", "");
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10AppCliEncKey)) )
            {
               AV27GAMRemoteParam = Encrypt64( AV27GAMRemoteParam, AV10AppCliEncKey);
               GXt_char1 = AV27GAMRemoteParam;
               new Jalnora.Security.API.gamescaapeurlcharacters(context ).execute(  AV27GAMRemoteParam, out  GXt_char1) ;
               AV27GAMRemoteParam = GXt_char1;
               AV27GAMRemoteParam = "key=" + AV27GAMRemoteParam;
            }
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV45RedirectRepositoryGUID)) )
            {
               AV38IPServerURL = StringUtil.Format( "%1?oauth=signout&client_id=%2&server_ip=%3&%4", StringUtil.Trim( AV46RedirectToURL), StringUtil.Trim( AV11ApplicationCliId), StringUtil.LTrim( StringUtil.Str( (decimal)(AV40isServerIP), 4, 0)), AV27GAMRemoteParam, "", "", "", "", "");
            }
            else
            {
               AV38IPServerURL = StringUtil.Format( "%1?oauth=signout&repository=%2&client_id=%3&server_ip=%4&%5", StringUtil.Trim( AV46RedirectToURL), StringUtil.Trim( AV45RedirectRepositoryGUID), StringUtil.Trim( AV11ApplicationCliId), StringUtil.LTrim( StringUtil.Str( (decimal)(AV40isServerIP), 4, 0)), AV27GAMRemoteParam, "", "", "", "");
            }
            // This trace needs tracing on in both the repository and the general settings, unlike
            // the other traces, which check only the repository.
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_isserverip == 1 )
               {
                  if ( AV25GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-GAMRemote Server Logout URL:"+AV38IPServerURL) ;
                  }
               }
               else
               {
                  if ( AV25GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-GAMRemote Client Logout URL:"+AV38IPServerURL) ;
                  }
               }
            }
            // Session type 3 adds "&display=touch" after the trace, as in step 1.
            if ( AV42LoginTmpPar.gxTpr_Sessiontype == 3 )
            {
               AV38IPServerURL = AV38IPServerURL + "&display=touch";
            }
            AV47RedirToURL = AV38IPServerURL;
         }

         /// <summary>
         /// Leaves without a sign-out URL. CallWebObject sends the user to the redirect URI from
         /// the request. No step 4 path that reaches this routine also runs S181, so RedirToURL
         /// stays empty.
         /// </summary>
         protected void S191( )
         {
            /* 'REDIRECT-TO-BASE' Routine */
            AV30GoToURL = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_redirecturi;
            CallWebObject(AV30GoToURL);
            context.wjLocDisableFrm = 0;
         }

         /// <summary>
         /// Loops over sessions whose external token is the parent. Each pass reads one through
         /// cursor 7, writes Now to it through cursor 8 and commits. If that session's application
         /// has a site URL, its sign-out callback, client id, secret and repository GUID (from
         /// cursor 10) are kept, isAppOK is set and the loop stops. Otherwise it reads again. It
         /// also stops when no session comes back.
         /// </summary>
         protected void S171( )
         {
            /* 'ENDAPPSSESIONS' Routine */
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote ==GetSessionToFinish ++++++") ;
            }
            AV21Exit = false;
            while ( ! AV21Exit )
            {
               AV59TokenToFinish = "";
               AV53SesAppId = 0;
               /* Using cursor P00JY9 */
               pr_default.execute(7, new Object[] {AV15CacheRepository.gxTpr_Id, AV58TokenParentIP});
               while ( (pr_default.getStatus(7) != 101) )
               {
                  A94SesEndDate = P00JY9_A94SesEndDate[0];
                  A82SesSts = P00JY9_A82SesSts[0];
                  A534SesExtToken = P00JY9_A534SesExtToken[0];
                  A1RepId = P00JY9_A1RepId[0];
                  A276SesToken = P00JY9_A276SesToken[0];
                  A1031SesAppId = P00JY9_A1031SesAppId[0];
                  n1031SesAppId = P00JY9_n1031SesAppId[0];
                  // AV59TokenToFinish ends as the last token read, and S181 sends that value. When
                  // no session is found it is empty, and isAppOK stays false.
                  AV59TokenToFinish = A276SesToken;
                  AV53SesAppId = A1031SesAppId;
                  break;
               }
               pr_default.close(7);
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV59TokenToFinish)) )
               {
                  AV77Sessions_1_Repositoryid = AV15CacheRepository.gxTpr_Id;
                  AV78Sessions_2_Token = AV59TokenToFinish;
                  pr_default.execute(8, new Object[] {AV43Now, AV77Sessions_1_Repositoryid, AV78Sessions_2_Token});
                  pr_default.close(8);
                  dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                  context.CommitDataStores("gamexternalauthenticationgamremote",pr_default);
                  // A session with application id 0 is still written, but it yields no callback,
                  // so the loop goes on to the next read.
                  if ( ! ( 0 == AV53SesAppId ) )
                  {
                     /* Using cursor P00JY11 */
                     pr_default.execute(9, new Object[] {AV15CacheRepository.gxTpr_Id, AV53SesAppId});
                     while ( (pr_default.getStatus(9) != 101) )
                     {
                        A748AppIsBaseApplication = P00JY11_A748AppIsBaseApplication[0];
                        A131AppId = P00JY11_A131AppId[0];
                        A1RepId = P00JY11_A1RepId[0];
                        A871AppCliSiteURL = P00JY11_A871AppCliSiteURL[0];
                        n871AppCliSiteURL = P00JY11_n871AppCliSiteURL[0];
                        A867AppCliId = P00JY11_A867AppCliId[0];
                        n867AppCliId = P00JY11_n867AppCliId[0];
                        A868AppCliSecret = P00JY11_A868AppCliSecret[0];
                        n868AppCliSecret = P00JY11_n868AppCliSecret[0];
                        AV9AppCliCallbackURL = StringUtil.Trim( A871AppCliSiteURL);
                        AV11ApplicationCliId = A867AppCliId;
                        AV12ApplicationCliSecret = A868AppCliSecret;
                        break;
                     }
                     pr_default.close(9);
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AppCliCallbackURL)) )
                     {
                        // The callback is the application's trimmed site URL plus
                        // "/oauth/gam/signout"; an empty site URL skips this, and the loop
                        // continues.
                        AV9AppCliCallbackURL = AV9AppCliCallbackURL + "/oauth/gam/signout";
                        /* Using cursor P00JY12 */
                        pr_default.execute(10, new Object[] {AV15CacheRepository.gxTpr_Id, AV53SesAppId});
                        while ( (pr_default.getStatus(10) != 101) )
                        {
                           A699AppPropToken = P00JY12_A699AppPropToken[0];
                           A345AppPropId = P00JY12_A345AppPropId[0];
                           A131AppId = P00JY12_A131AppId[0];
                           A1RepId = P00JY12_A1RepId[0];
                           A347AppPropValue = P00JY12_A347AppPropValue[0];
                           n347AppPropValue = P00JY12_n347AppPropValue[0];
                           AV45RedirectRepositoryGUID = StringUtil.Trim( A347AppPropValue);
                           break;
                        }
                        pr_default.close(10);
                        AV39isAppOK = true;
                        AV21Exit = true;
                     }
                  }
               }
               else
               {
                  AV21Exit = true;
               }
            }
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote &isAppOK:"+StringUtil.BoolToStr( AV39isAppOK)) ;
            }
         }

         /// <summary>
         /// Commits the Default store and closes connections only when this instance created its
         /// own context (IsMain), so a caller's shared context stays open.
         /// </summary>
         public override void cleanup( )
         {
            context.CommitDataStores("gamexternalauthenticationgamremote",pr_default);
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
         /// Resets every field the subroutines use, so each call starts from empty strings, new
         /// records and a new HTTP client.
         /// </summary>
         public override void initialize( )
         {
            AV25GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
            AV43Now = (DateTime)(DateTime.MinValue);
            AV65WSGAMRemote = new SdtWebSessionGAMRemoteSDT(context);
            AV66GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
            GXt_dtime2 = (DateTime)(DateTime.MinValue);
            AV48RedirURL = "";
            AV16ClientId = "";
            AV50Scope = "";
            AV52ServerURL = "";
            AV27GAMRemoteParam = "";
            AV38IPServerURL = "";
            AV19Error = new SdtErrorSDT(context);
            AV8aParms = new GxSimpleCollection<String>();
            AV63VarReg = new GxSimpleCollection<String>();
            AV33httpClient = new GxHttpClient( context);
            AV57StrCall = "";
            AV49ResultHttpC = "";
            AV28GAMRemoteToken = new SdtGAMGAMRemoteTokenSDT(context);
            AV68ExpiresDateTime = (DateTime)(DateTime.MinValue);
            AV64VarReg2 = new GxSimpleCollection<String>();
            AV75Pgmname = "";
            AV26GAMRemoteError = new SdtGAMGAMRemoteErrorSDT(context);
            AV69TagAuthorization = "";
            AV29GAMRemoteUserInfo = new SdtRemoteUserInfoSDT(context);
            AV13aScopes = new GxSimpleCollection<String>();
            AV51ScopeReceived = "";
            AV30GoToURL = "";
            AV59TokenToFinish = "";
            AV58TokenParentIP = "";
            AV78Sessions_2_Token = "";
            scmdbuf = "";
            // The P00JY arrays are single-slot buffers that the provider fills for the current
            // row. Each read loop copies slot 0 into the matching A fields, and each n-prefixed
            // boolean arrives alongside the column with the same number.
            P00JY2_A276SesToken = new string[] {""} ;
            P00JY2_A1RepId = new int[1] ;
            P00JY2_A534SesExtToken = new string[] {""} ;
            P00JY2_A286UserGUID = new string[] {""} ;
            P00JY2_n286UserGUID = new bool[] {false} ;
            P00JY2_A1031SesAppId = new long[1] ;
            P00JY2_n1031SesAppId = new bool[] {false} ;
            A276SesToken = "";
            A534SesExtToken = "";
            A286UserGUID = "";
            AV55SessionUserGUID = "";
            AV71AppGUID = "";
            AV72Application = new SdtApplicationSDT(context);
            AV45RedirectRepositoryGUID = "";
            A94SesEndDate = (DateTime)(DateTime.MinValue);
            P00JY4_A276SesToken = new string[] {""} ;
            P00JY4_A1RepId = new int[1] ;
            P00JY4_A534SesExtToken = new string[] {""} ;
            P00JY4_A286UserGUID = new string[] {""} ;
            P00JY4_n286UserGUID = new bool[] {false} ;
            AV17CurrentSessionUserGUID = "";
            P00JY6_A82SesSts = new string[] {""} ;
            P00JY6_A276SesToken = new string[] {""} ;
            P00JY6_A1RepId = new int[1] ;
            P00JY6_A534SesExtToken = new string[] {""} ;
            A82SesSts = "";
            AV46RedirectToURL = "";
            AV9AppCliCallbackURL = "";
            AV11ApplicationCliId = "";
            AV12ApplicationCliSecret = "";
            AV10AppCliEncKey = "";
            GXt_char1 = "";
            P00JY9_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
            P00JY9_A82SesSts = new string[] {""} ;
            P00JY9_A534SesExtToken = new string[] {""} ;
            P00JY9_A1RepId = new int[1] ;
            P00JY9_A276SesToken = new string[] {""} ;
            P00JY9_A1031SesAppId = new long[1] ;
            P00JY9_n1031SesAppId = new bool[] {false} ;
            P00JY11_A748AppIsBaseApplication = new bool[] {false} ;
            P00JY11_A131AppId = new long[1] ;
            P00JY11_A1RepId = new int[1] ;
            P00JY11_A871AppCliSiteURL = new string[] {""} ;
            P00JY11_n871AppCliSiteURL = new bool[] {false} ;
            P00JY11_A867AppCliId = new string[] {""} ;
            P00JY11_n867AppCliId = new bool[] {false} ;
            P00JY11_A868AppCliSecret = new string[] {""} ;
            P00JY11_n868AppCliSecret = new bool[] {false} ;
            A871AppCliSiteURL = "";
            A867AppCliId = "";
            A868AppCliSecret = "";
            P00JY12_A699AppPropToken = new string[] {""} ;
            P00JY12_A345AppPropId = new string[] {""} ;
            P00JY12_A131AppId = new long[1] ;
            P00JY12_A1RepId = new int[1] ;
            P00JY12_A347AppPropValue = new string[] {""} ;
            P00JY12_n347AppPropValue = new bool[] {false} ;
            A699AppPropToken = "";
            A345AppPropId = "";
            A347AppPropValue = "";
            pr_gam = new DataStoreProvider(context, new Jalnora.Security.API.gamexternalauthenticationgamremote__gam(),
               new Object[][] {
               }
            );
            // The provider gets one buffer list per cursor, in the order of the numbers passed to
            // pr_default.execute: 0 is P00JY2, 2 is P00JY4, 4 is P00JY6, 7 is P00JY9, 9 is P00JY11
            // and 10 is P00JY12. The empty lists at 1, 3, 5, 6 and 8 belong to cursors that return
            // no columns.
            pr_default = new DataStoreProvider(context, new Jalnora.Security.API.gamexternalauthenticationgamremote__default(),
               new Object[][] {
                   new Object[] {
                  P00JY2_A276SesToken, P00JY2_A1RepId, P00JY2_A534SesExtToken, P00JY2_A286UserGUID, P00JY2_n286UserGUID, P00JY2_A1031SesAppId, P00JY2_n1031SesAppId
                  }
                  , new Object[] {
                  }
                  , new Object[] {
                  P00JY4_A276SesToken, P00JY4_A1RepId, P00JY4_A534SesExtToken, P00JY4_A286UserGUID, P00JY4_n286UserGUID
                  }
                  , new Object[] {
                  }
                  , new Object[] {
                  P00JY6_A82SesSts, P00JY6_A276SesToken, P00JY6_A1RepId, P00JY6_A534SesExtToken
                  }
                  , new Object[] {
                  }
                  , new Object[] {
                  }
                  , new Object[] {
                  P00JY9_A94SesEndDate, P00JY9_A82SesSts, P00JY9_A534SesExtToken, P00JY9_A1RepId, P00JY9_A276SesToken, P00JY9_A1031SesAppId, P00JY9_n1031SesAppId
                  }
                  , new Object[] {
                  }
                  , new Object[] {
                  P00JY11_A748AppIsBaseApplication, P00JY11_A131AppId, P00JY11_A1RepId, P00JY11_A871AppCliSiteURL, P00JY11_n871AppCliSiteURL, P00JY11_A867AppCliId, P00JY11_n867AppCliId, P00JY11_A868AppCliSecret, P00JY11_n868AppCliSecret
                  }
                  , new Object[] {
                  P00JY12_A699AppPropToken, P00JY12_A345AppPropId, P00JY12_A131AppId, P00JY12_A1RepId, P00JY12_A347AppPropValue, P00JY12_n347AppPropValue
                  }
               }
            );
            // The program name is the tag passed to gamgenerategenerallog with every logged
            // failure.
            AV75Pgmname = "GAMExternalAuthenticationGAMRemote";
            AV75Pgmname = "GAMExternalAuthenticationGAMRemote";
            context.Gx_err = 0;
         }

         /// <summary>
         /// Selects the step in executePrivate: 1, 2, 3 or 4, with any other value doing nothing.
         /// </summary>
         private short AV56Step ;
         private short AV37i ;
         private short AV41len ;
         private short AV40isServerIP ;
         private short AV84GXLvl677 ;
         private short AV23FirstCall ;
         private int AV77Sessions_1_Repositoryid ;
         private int A1RepId ;
         private long AV67expires_in ;
         private long A1031SesAppId ;
         private long AV70AppId ;
         private long AV53SesAppId ;
         private long A131AppId ;
         private string AV16ClientId ;
         private string AV50Scope ;
         private string AV57StrCall ;
         private string AV49ResultHttpC ;
         private string AV75Pgmname ;
         private string AV51ScopeReceived ;
         private string AV59TokenToFinish ;
         /// <summary>
         /// External token of the session being signed out; S161 and S171 use it to find the
         /// sessions that hang under it.
         /// </summary>
         private string AV58TokenParentIP ;
         private string AV78Sessions_2_Token ;
         private string scmdbuf ;
         private string A276SesToken ;
         private string A534SesExtToken ;
         private string A286UserGUID ;
         private string AV55SessionUserGUID ;
         private string AV71AppGUID ;
         private string AV45RedirectRepositoryGUID ;
         private string AV17CurrentSessionUserGUID ;
         private string A82SesSts ;
         private string AV11ApplicationCliId ;
         private string AV12ApplicationCliSecret ;
         /// <summary>
         /// Encryption key for the sign-out query. Only S161 sets it, so the S171 and client-branch
         /// redirects leave it empty and send the query in clear.
         /// </summary>
         private string AV10AppCliEncKey ;
         private string GXt_char1 ;
         private string A867AppCliId ;
         private string A868AppCliSecret ;
         private string A699AppPropToken ;
         private string A345AppPropId ;
         /// <summary>
         /// Single clock reading shared by token generation, expiry and every session write in one
         /// call.
         /// </summary>
         private DateTime AV43Now ;
         private DateTime GXt_dtime2 ;
         private DateTime AV68ExpiresDateTime ;
         private DateTime A94SesEndDate ;
         private bool returnInSub ;
         private bool n286UserGUID ;
         private bool n1031SesAppId ;
         /// <summary>
         /// Decides whether S161 calls S171; only the "all" logout behaviour with a non-101 status
         /// from cursor 6 leaves it true.
         /// </summary>
         private bool AV31hasSessionTofinish ;
         /// <summary>
         /// Set by S171 when an application with a sign-out callback was found; it chooses between
         /// S181 and S191.
         /// </summary>
         private bool AV39isAppOK ;
         /// <summary>
         /// Loop guard for S171; it turns true when an app callback is found or when no more
         /// sessions come back.
         /// </summary>
         private bool AV21Exit ;
         private bool A748AppIsBaseApplication ;
         private bool n871AppCliSiteURL ;
         private bool n867AppCliId ;
         private bool n868AppCliSecret ;
         private bool n347AppPropValue ;
         private string AV47RedirToURL ;
         private string AV48RedirURL ;
         private string AV52ServerURL ;
         private string AV27GAMRemoteParam ;
         private string AV38IPServerURL ;
         private string AV69TagAuthorization ;
         private string AV30GoToURL ;
         private string AV46RedirectToURL ;
         private string AV9AppCliCallbackURL ;
         private string A871AppCliSiteURL ;
         private string A347AppPropValue ;
         private GxSimpleCollection<String> AV64VarReg2 ;
         private IGxDataStore dsGAM ;
         private IGxDataStore dsDefault ;
         private SdtLoginTmpParSDT aP3_LoginTmpPar ;
         private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
         private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
         private SdtUserSDT aP6_User ;
         private SdtSessionSDT aP7_Session ;
         private SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ;
         private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
         private IDataStoreProvider pr_gam ;
         private IDataStoreProvider pr_default ;
         private string[] P00JY2_A276SesToken ;
         private int[] P00JY2_A1RepId ;
         private string[] P00JY2_A534SesExtToken ;
         private string[] P00JY2_A286UserGUID ;
         private bool[] P00JY2_n286UserGUID ;
         private long[] P00JY2_A1031SesAppId ;
         private bool[] P00JY2_n1031SesAppId ;
         private string[] P00JY4_A276SesToken ;
         private int[] P00JY4_A1RepId ;
         private string[] P00JY4_A534SesExtToken ;
         private string[] P00JY4_A286UserGUID ;
         private bool[] P00JY4_n286UserGUID ;
         private string[] P00JY6_A82SesSts ;
         private string[] P00JY6_A276SesToken ;
         private int[] P00JY6_A1RepId ;
         private string[] P00JY6_A534SesExtToken ;
         private DateTime[] P00JY9_A94SesEndDate ;
         private string[] P00JY9_A82SesSts ;
         private string[] P00JY9_A534SesExtToken ;
         private int[] P00JY9_A1RepId ;
         private string[] P00JY9_A276SesToken ;
         private long[] P00JY9_A1031SesAppId ;
         private bool[] P00JY9_n1031SesAppId ;
         private bool[] P00JY11_A748AppIsBaseApplication ;
         private long[] P00JY11_A131AppId ;
         private int[] P00JY11_A1RepId ;
         private string[] P00JY11_A871AppCliSiteURL ;
         private bool[] P00JY11_n871AppCliSiteURL ;
         private string[] P00JY11_A867AppCliId ;
         private bool[] P00JY11_n867AppCliId ;
         private string[] P00JY11_A868AppCliSecret ;
         private bool[] P00JY11_n868AppCliSecret ;
         private string[] P00JY12_A699AppPropToken ;
         private string[] P00JY12_A345AppPropId ;
         private long[] P00JY12_A131AppId ;
         private int[] P00JY12_A1RepId ;
         private string[] P00JY12_A347AppPropValue ;
         private bool[] P00JY12_n347AppPropValue ;
         private string aP8_RedirToURL ;
         /// <summary>
         /// Replaced in S131, so the token call and the user-info call each use their own client.
         /// </summary>
         private GxHttpClient AV33httpClient ;
         private GxSimpleCollection<String> AV8aParms ;
         private GxSimpleCollection<String> AV63VarReg ;
         private GxSimpleCollection<String> AV13aScopes ;
         /// <summary>
         /// Accumulated errors for the call; several checks add to it only while it is still empty.
         /// </summary>
         private GXBaseCollection<SdtErrorSDT> AV20Errors ;
         private SdtApplicationSDT AV72Application ;
         private SdtCacheRepository AV15CacheRepository ;
         private SdtCacheRepository_Authentication AV14AuthenticationType ;
         private SdtErrorSDT AV19Error ;
         private SdtGAMExternalAuthenticatinInputSDT AV24GAMExternalAuthenticatinInputSDT ;
         private SdtGAMGeneralSettingSDT AV25GAMGeneralSettingSDT ;
         private SdtGAMGAMRemoteErrorSDT AV26GAMRemoteError ;
         private SdtGAMGAMRemoteTokenSDT AV28GAMRemoteToken ;
         private SdtRemoteUserInfoSDT AV29GAMRemoteUserInfo ;
         private SdtLoginTmpParSDT AV42LoginTmpPar ;
         private SdtSessionSDT AV54Session ;
         private SdtUserSDT AV60User ;
         private SdtValidRequiredDataParSDT AV62ValidRequiredDataPar ;
         /// <summary>
         /// Request data shared by the steps: the client id, client URL and state come from the
         /// request at dispatch, and the scope flags come from S141.
         /// </summary>
         private SdtWebSessionGAMRemoteSDT AV65WSGAMRemote ;
         private SdtGAMExternalAuthenticationOutputSDT AV66GAMExternalAuthenticationOutputSDT ;
    }

}
