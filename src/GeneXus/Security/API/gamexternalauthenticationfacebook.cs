/*
 * Runs one step of a sign-in through the Facebook Graph OAuth service, chosen by the step number.
 * Step 1 builds the authorize URL the browser is sent to. Step 3 trades the returned code for an
 * access token and then loads the profile, and step 4 loads the profile for a token the caller
 * already holds. The entry points copy their arguments into AV fields, call initialize and
 * executePrivate, and copy the fields back out, so the routines share instance state instead of
 * passing values. Profile data lands in the user and required-data objects, failures become
 * ErrorSDT entries in Errors, and the next URL to visit comes back in RedirToURL.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
using GeneXus.Http;
using System.Web.Services;
using System.Web.Services.Protocols;
using GeneXus.Http.Client;
using System.Security.Cryptography;
using System.Text;
namespace GeneXus.Security.API{
	/// <summary>
	/// Derives from GXProcedure, which supplies context, IsMain, Submit and ExitApp as used below.
	/// </summary>
	public class gamexternalauthenticationfacebook : GXProcedure
	{
		/// <summary>
		/// Stand-alone constructor: the instance gets its own context with data stores loaded, and
		/// IsMain true makes cleanup close that context's connections.
		/// </summary>
		public gamexternalauthenticationfacebook( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern"  , false);
		}
		/// <summary>
		/// Constructor for calls from another program: the caller's context is shared, and IsMain
		/// false keeps cleanup from closing the caller's connections.
		/// </summary>
		public gamexternalauthenticationfacebook( IGxContext context )
		{
			this.context = context;
			this.IsMain = false;
		}

		/// <summary>
		/// Synchronous entry. The ref objects are read in and written back, so the caller sees
		/// changes to the login, input, required-data, user and session objects. RedirToURL, the
		/// output SDT and Errors start empty on each call.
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
         AV35GAMAuthenticationStep = aP0_GAMAuthenticationStep;
         AV9CacheRepository = aP1_CacheRepository;
         AV8AuthenticationType = aP2_AuthenticationType;
         AV21LoginTmpPar = aP3_LoginTmpPar;
         AV17GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         AV33ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         AV32User = aP6_User;
         AV28Session = aP7_Session;
         AV24RedirToURL = "" ;
         AV34GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize runs after the inputs are stored. It resets only working and output fields,
         // so the inputs set above survive, but the output SDT and error collection created just
         // above are replaced by fresh ones.
         initialize();
         executePrivate();
         // No routine reassigns the login, input, required-data, user or session fields, so these
         // ref arguments get back the objects they passed in, now modified.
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
		/// Same run as execute, but the error collection is returned instead of being an out
		/// parameter; the out slot is the aP10_Errors field.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp(  short aP0_GAMAuthenticationStep ,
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
         return AV13Errors ;
		}

		/// <summary>
		/// Runs the procedure through Submit on a separate instance made with the parameterless
		/// constructor. That instance gets its own context, then takes its initial settings from
		/// this one through SetSubmitInitialConfig.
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
			gamexternalauthenticationfacebook objgamexternalauthenticationfacebook;
			objgamexternalauthenticationfacebook = new gamexternalauthenticationfacebook();
			objgamexternalauthenticationfacebook.AV35GAMAuthenticationStep = aP0_GAMAuthenticationStep;
			objgamexternalauthenticationfacebook.AV9CacheRepository = aP1_CacheRepository;
			objgamexternalauthenticationfacebook.AV8AuthenticationType = aP2_AuthenticationType;
			objgamexternalauthenticationfacebook.AV21LoginTmpPar = aP3_LoginTmpPar;
			objgamexternalauthenticationfacebook.AV17GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			objgamexternalauthenticationfacebook.AV33ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			objgamexternalauthenticationfacebook.AV32User = aP6_User;
			objgamexternalauthenticationfacebook.AV28Session = aP7_Session;
			objgamexternalauthenticationfacebook.AV24RedirToURL = "" ;
			objgamexternalauthenticationfacebook.AV34GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			objgamexternalauthenticationfacebook.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamexternalauthenticationfacebook.context.SetSubmitInitialConfig(context);
			objgamexternalauthenticationfacebook.initialize();
			// Submit is given executePrivateCatch and the new instance as state, so the routines
			// read and write that instance's fields.
			Submit( executePrivateCatch,objgamexternalauthenticationfacebook);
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
		/// Casts the state back to the instance and runs it; any exception is written to the event
		/// log and then rethrown unchanged.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamexternalauthenticationfacebook)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk",e);
				throw;
			}
		}

		void executePrivate( )
		{
         // With tracing on, every parameter is written out as JSON, with the client secret left blank.
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==+++GAMExternalAuthenticationFacebook ====== START ---" );
            // The step number is formatted as a four-wide integer with no decimals.
            context.StatusMessage( "GAMTrace-"+"Parm1:"+StringUtil.Str( (decimal)(AV35GAMAuthenticationStep), 4, 0));
            // The client secret is saved and blanked so the JSON of the settings carries no
            // secret. The finally block puts it back even if serialization throws, because the
            // token request and appsecret_proof later need the real value.
            string traceClientSecret = AV8AuthenticationType.gxTpr_Facebook.gxTpr_Clientsecret;
            AV8AuthenticationType.gxTpr_Facebook.gxTpr_Clientsecret = "";
            try
            {
               context.StatusMessage( "GAMTrace-"+"Parm2:"+AV9CacheRepository.ToJSonString(false, true) );
               context.StatusMessage( "GAMTrace-"+"Parm3:"+AV8AuthenticationType.ToJSonString(false, true) );
            }
            finally
            {
               AV8AuthenticationType.gxTpr_Facebook.gxTpr_Clientsecret = traceClientSecret;
            }
            context.StatusMessage( "GAMTrace-"+"Parm4:"+AV21LoginTmpPar.ToJSonString(false, true) );
            context.StatusMessage( "GAMTrace-"+"Parm5:"+AV17GAMExternalAuthenticatinInputSDT.ToJSonString(false, true) );
            context.StatusMessage( "GAMTrace-"+"Parm6:"+AV33ValidRequiredDataPar.ToJSonString(false, true) );
            context.StatusMessage( "GAMTrace-"+"Parm7:"+AV32User.ToJSonString(false, true) );
            context.StatusMessage( "GAMTrace-"+"Parm8:"+AV28Session.ToJSonString(false, true) );
         }
         // Values shared by all routines: the client id for the Graph URLs, the label used in
         // trace lines, and the current time, which the token generator in S111 may update.
         AV10ClientId = AV8AuthenticationType.gxTpr_Facebook.gxTpr_Clientid;
         AV37TraceTXT = "Facebook";
         AV22Now = DateTimeUtil.Now( context);
         // Step values other than 1, 3 and 4 run no routine, so RedirToURL stays empty, the output
         // SDT stays blank and Errors stays empty.
         if ( AV35GAMAuthenticationStep == 1 )
         {
            /* Function GoToIP */
            S111 ();
            if (returnInSub)
            {
               this.cleanup();
               return;
            }
         }
         else if ( AV35GAMAuthenticationStep == 3 )
         {
            /* Function ReturnFromIP */
            S121 ();
            if (returnInSub)
            {
               this.cleanup();
               return;
            }
         }
         else if ( AV35GAMAuthenticationStep == 4 )
         {
            // Step 4 uses an OAuth token the caller already holds, so no code exchange takes place
            // before the profile request.
            AV36ExternalToken = AV17GAMExternalAuthenticatinInputSDT.gxTpr_Parm_oauthtoken;
            /* Function GetUserIP */
            S131 ();
            if (returnInSub)
            {
               this.cleanup();
               return;
            }
         }
         // Closing trace; Errors is serialized with one argument, unlike the other objects.
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"GAMExternalAuthenticationOutput:"+AV34GAMExternalAuthenticationOutputSDT.ToJSonString(false, true) );
            context.StatusMessage( "GAMTrace-"+"Redirect:"+AV24RedirToURL );
            context.StatusMessage( "GAMTrace-"+"&Errors:"+AV13Errors.ToJSonString(false) );
            context.StatusMessage( "GAMTrace-"+"==++-GAMExternalAuthenticationFacebook ====== END !!!" );
         }
         this.cleanup();
      }

      /// <summary>
      /// Builds the authorize URL: a state token, the redirect URL back to this site, and the
      /// permission scope, then puts the result in RedirToURL.
      /// </summary>
      protected void S111( )
      {
         /* 'GOTOIP' Routine */
         returnInSub = false ;
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==GoToIP ++++++" );
         }
         // GXt_char1 and GXt_dtime2 are temporaries for out and ref arguments; the time goes in by
         // ref and is copied back into AV22Now.
         GXt_char1 = "" ;
         GXt_dtime2 = AV22Now;
         // gamgeneratetoken receives the repository, 40 and the time, and returns the new token in
         // GXt_char1.
         new gamgeneratetoken(context ).execute(  AV9CacheRepository,  40, ref  GXt_dtime2, out  GXt_char1) ;
         AV22Now = GXt_dtime2;
         AV21LoginTmpPar.gxTpr_Gamtokenstate = GXt_char1;
         // For session type 3 a redirect URL scheme is also stored and a different six-character
         // prefix is used. Either way the state is the first 24 characters of the token behind the
         // prefix, so it is at most 30 characters long.
         if ( AV21LoginTmpPar.gxTpr_Sessiontype == 3 )
         {
            GXt_char1 = "" ;
            new gamgetredirect_urlscheme(context ).execute( out  GXt_char1) ;
            AV21LoginTmpPar.gxTpr_Redirect_urlscheme = GXt_char1;
            AV21LoginTmpPar.gxTpr_Gamtokenstate = StringUtil.Substring( AV21LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
            AV21LoginTmpPar.gxTpr_Gamtokenstate = "FBKOAU" + AV21LoginTmpPar.gxTpr_Gamtokenstate;
         }
         else
         {
            AV21LoginTmpPar.gxTpr_Gamtokenstate = StringUtil.Substring( AV21LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
            AV21LoginTmpPar.gxTpr_Gamtokenstate = "FBKSTD" + AV21LoginTmpPar.gxTpr_Gamtokenstate;
         }
         // The redirect URL starts from the configured site URL, may be rewritten to the current
         // virtual directory, and is then passed through gamgenurlreturnfromextauth. S121 repeats
         // these steps, since the OAuth token exchange needs the same redirect_uri that was sent
         // here.
         AV25RedirURL = AV8AuthenticationType.gxTpr_Facebook.gxTpr_Siteurl;
         if ( AV8AuthenticationType.gxTpr_Facebook.gxTpr_Siteurl_autocompletevirtualdirectory )
         {
            new changeurltocurrentvirtualdir(context ).execute(  AV9CacheRepository, ref  AV25RedirURL) ;
         }
         new gamgenurlreturnfromextauth(context ).execute(  "", ref  AV25RedirURL) ;
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV37TraceTXT+" "+"&RedirURL:"+AV25RedirURL );
         }
         // Scope pieces are joined with "+". Example: email and gender required, birthday not, and
         // an additional scope of " public_profile " yields "email+user_gender+public_profile".
         // With nothing required and no additional scope, the scope stays empty.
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
         // The additional scope is trimmed before both the emptiness test and the append, so a
         // value of only spaces adds nothing.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV8AuthenticationType.gxTpr_Facebook.gxTpr_Additionalscope))) )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27Scope)) )
            {
               AV27Scope += "+";
            }
            AV27Scope += StringUtil.Trim( AV8AuthenticationType.gxTpr_Facebook.gxTpr_Additionalscope);
         }
         // The %1 to %5 placeholders take, in order, the version path, client id, redirect URL,
         // state and scope; the four trailing empty strings fill unused slots.
         AV20IPServerURL = StringUtil.Format( "https://graph.facebook.com/%1/oauth/authorize?client_id=%2&redirect_uri=%3&state=%4&scope=%5", AV8AuthenticationType.gxTpr_Facebook.gxTpr_Versionpath, AV10ClientId, AV25RedirURL, AV21LoginTmpPar.gxTpr_Gamtokenstate, AV27Scope, "", "", "", "");
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV37TraceTXT+" "+"&LoginTmpPar:"+AV21LoginTmpPar.ToJSonString(false, true) );
            context.StatusMessage( "GAMTrace-"+AV37TraceTXT+" "+"&RedirURL...:"+AV25RedirURL);
            context.StatusMessage( "GAMTrace-"+AV37TraceTXT+" "+"&IPServerURL:"+AV20IPServerURL);
         }
         // The touch display flag is added after the trace lines, so traced URLs do not show it.
         if ( AV21LoginTmpPar.gxTpr_Sessiontype == 3 )
         {
            AV20IPServerURL += "&display=touch";
         }
         AV24RedirToURL = AV20IPServerURL;
      }

      /// <summary>
      /// Handles the return from the provider: exchanges the access code for a token, then loads
      /// the profile. RedirToURL is set to the login's FromUrl on every path.
      /// </summary>
      protected void S121( )
      {
         /* 'RETURNFROMIP' Routine */
         returnInSub = false ;
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==ReturnFromIP ++++++" );
         }
         // Rebuilds the redirect URL exactly as S111 does, so the token request's redirect_uri
         // matches the one used at authorize.
         AV25RedirURL = AV8AuthenticationType.gxTpr_Facebook.gxTpr_Siteurl;
         if ( AV8AuthenticationType.gxTpr_Facebook.gxTpr_Siteurl_autocompletevirtualdirectory )
         {
            new changeurltocurrentvirtualdir(context ).execute(  AV9CacheRepository, ref  AV25RedirURL) ;
         }
         new gamgenurlreturnfromextauth(context ).execute(  "", ref  AV25RedirURL) ;
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV37TraceTXT+" "+"&RedirURL:"+AV25RedirURL );
         }
         AV18Host = "graph.facebook.com";
         // The token request is a GET whose query carries the client id, redirect URL, trimmed
         // client secret and the access code from the input.
         AV30StrCall = AV8AuthenticationType.gxTpr_Facebook.gxTpr_Versionpath + "/oauth/access_token?client_id=" + AV10ClientId + "&redirect_uri=" + AV25RedirURL + "&client_secret=" + StringUtil.Trim( AV8AuthenticationType.gxTpr_Facebook.gxTpr_Clientsecret) + "&code=" + AV17GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode;
         // This is the client made in initialize; S131 replaces AV19httpClient with a new one.
         AV19httpClient.Secure = 1;
         AV19httpClient.Port = 443;
         AV19httpClient.Host = AV18Host;
         AV19httpClient.BaseURL = "/";
         AV19httpClient.Execute("GET", AV30StrCall);
         AV26ResultHttpC = AV19httpClient.ToString() ;
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            // The traced token URL stops after redirect_uri, so the secret and code are left out
            // of the trace.
            context.StatusMessage( "GAMTrace-"+AV37TraceTXT+" Token URL:"+StringUtil.Trim( AV18Host)+"/"+AV8AuthenticationType.gxTpr_Facebook.gxTpr_Versionpath+"/oauth/access_token?client_id="+AV10ClientId+"&redirect_uri="+AV25RedirURL );
         }
         // Only status 200 is treated as success; any other status goes to the error branch,
         // whatever the body holds.
         if ( AV19httpClient.StatusCode == 200 )
         {
            AV15facebookToken.FromJSonString(AV26ResultHttpC, null);
            // A 200 reply without an access_token adds error 129, with the authentication type's
            // description as the message argument, and no profile request is made.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15facebookToken.gxTpr_Access_token)) )
            {
               AV34GAMExternalAuthenticationOutputSDT.gxTpr_Access_token = AV15facebookToken.gxTpr_Access_token;
               // The token goes into the output SDT and into AV36ExternalToken, which S131 reads;
               // profile errors from S131 are added to the same Errors collection.
               AV36ExternalToken = AV34GAMExternalAuthenticationOutputSDT.gxTpr_Access_token;
               /* Function GetUserIP */
               S131 ();
               if (returnInSub) return;
            }
            else
            {
               AV12Error = new SdtErrorSDT(context);
               AV12Error.gxTpr_Code = 129;
               AV12Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV12Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
               AV13Errors.Add(AV12Error, 0);
            }
         }
         else
         {
            // On failure the raw body is logged under the program name, then parsed as a Graph
            // error object if it is not blank.
            new gamgenerategenerallog(context ).execute(  AV38Pgmname, "Facebook Error 1:"+StringUtil.Trim( AV26ResultHttpC)) ;
            AV31String = "";
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV26ResultHttpC)) )
            {
               AV14facebookError.FromJSonString(AV26ResultHttpC, null);
               // The message and type of the Graph error fill "%1 - Code:%2", so a reply with
               // message "Invalid code" and type "OAuthException" gives "Invalid code -
               // Code:OAuthException".
               AV31String = StringUtil.Format( context.GetMessage( "%1 - Code:%2", ""), StringUtil.Trim( AV14facebookError.gxTpr_Error.gxTpr_Message), StringUtil.Trim( AV14facebookError.gxTpr_Error.gxTpr_Type), "", "", "", "", "", "", "");
            }
            AV12Error = new SdtErrorSDT(context);
            AV12Error.gxTpr_Code = 91;
            // With no usable error text, error 91 is built from the HTTP client instead. It holds
            // ErrCode with two decimals, ErrDescription and the status code as a whole number,
            // such as "StatusCode:400".
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV31String)) )
            {
               AV12Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV12Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( (decimal)(AV19httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV19httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Trim( StringUtil.Str( NumberUtil.Trunc( (decimal)(AV19httpClient.StatusCode), 0), 10, 0)), "", "", "", "", "", "", "");
            }
            else
            {
               AV12Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV12Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, StringUtil.Trim( AV31String), "", "", "", "", "", "", "");
            }
            AV13Errors.Add(AV12Error, 0);
         }
         // FromUrl is returned whether the exchange succeeded or not; callers must check Errors to
         // tell the cases apart.
         AV24RedirToURL = AV21LoginTmpPar.gxTpr_Fromurl;
      }

      /// <summary>
      /// Fetches the profile for AV36ExternalToken from the Graph "me" endpoint and maps it into
      /// the user and required-data objects, or adds error 91 on a non-200 reply.
      /// </summary>
      protected void S131( )
      {
         /* 'GETUSERIP' Routine */
         returnInSub = false ;
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==GetUserIP ++++++" );
         }
         // A fresh client for each call, so no state from the token request in S121 carries over
         // into this request.
         AV19httpClient = new GeneXus.Http.Client.GxHttpClient( context);
         AV18Host = "graph.facebook.com";
         // Fields asked for; each one used is read from the parsed user SDT below.
         AV30StrCall = "me?fields=id,email,first_name,last_name,birthday,gender,link,locale,timezone,verified,updated_time,picture";
         // appsecret_proof is added only when the trimmed client secret is not blank; otherwise
         // the request carries only the access token.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV8AuthenticationType.gxTpr_Facebook.gxTpr_Clientsecret))) )
         {
            AV30StrCall += "&appsecret_proof=" + AppSecretProof( StringUtil.Trim( AV8AuthenticationType.gxTpr_Facebook.gxTpr_Clientsecret), AV36ExternalToken);
         }
         AV30StrCall += "&access_token=" + AV36ExternalToken;
         AV19httpClient.Secure = 1;
         AV19httpClient.Port = 443;
         AV19httpClient.Host = AV18Host;
         AV19httpClient.BaseURL = "/";
         AV19httpClient.Execute("GET", AV30StrCall);
         AV26ResultHttpC = AV19httpClient.ToString() ;
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            // The traced URL keeps all but the last Len(token) characters of the call, and the
            // token is always last, so the token itself is never written to the trace.
            context.StatusMessage( "GAMTrace-"+AV37TraceTXT+" User URL:"+StringUtil.Trim( AV18Host)+"/"+StringUtil.Trim( StringUtil.Substring( AV30StrCall, 1, StringUtil.Len( AV30StrCall)-StringUtil.Len( AV36ExternalToken))));
            context.StatusMessage( "GAMTrace-"+AV37TraceTXT+" "+"User Response:"+StringUtil.Trim( AV26ResultHttpC));
         }
         if ( AV19httpClient.StatusCode == 200 )
         {
            AV16facebookUser.FromJSonString(AV26ResultHttpC, null);
            AV32User.gxTpr_Externalid = StringUtil.Trim( AV16facebookUser.gxTpr_Id);
            // The Has flags tell the caller which user fields this provider filled. Email, names,
            // gender, language and timezone are always marked present, postcode and country never,
            // and birthday only when one came back.
            AV33ValidRequiredDataPar.gxTpr_Hasemail = true;
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16facebookUser.gxTpr_Email)) )
            {
               AV32User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV16facebookUser.gxTpr_Email));
            }
            else
            {
               AV32User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV16facebookUser.gxTpr_Id)) + "@facebook.com";
            }
            AV33ValidRequiredDataPar.gxTpr_Hasfirstname = true;
            AV32User.gxTpr_Firstname = AV16facebookUser.gxTpr_First_name;
            AV33ValidRequiredDataPar.gxTpr_Haslastname = true;
            AV32User.gxTpr_Lastname = AV16facebookUser.gxTpr_Last_name;
            AV33ValidRequiredDataPar.gxTpr_Hasbirthday = false;
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16facebookUser.gxTpr_Birthday)) )
            {
               AV33ValidRequiredDataPar.gxTpr_Hasbirthday = true;
               // The birthday is rebuilt from characters 1-2, 4-5 and 7-10 joined by slashes, so
               // "07/25/1990" gives "07/25/1990", and CToD then parses it with format code 6.
               AV11DateStr = StringUtil.Substring( AV16facebookUser.gxTpr_Birthday, 1, 2) + "/" + StringUtil.Substring( AV16facebookUser.gxTpr_Birthday, 4, 2) + "/" + StringUtil.Substring( AV16facebookUser.gxTpr_Birthday, 7, 4);
               AV32User.gxTpr_Birthday = context.localUtil.CToD( AV11DateStr, 6);
            }
            AV33ValidRequiredDataPar.gxTpr_Hasgender = true;
            // Gender is compared trimmed and lowercased: "Male" or "hombre" give M, "female" or
            // "mujer" give F, and anything else, including an empty value, gives N.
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
            // The image URL is read from the nested picture, data and url objects of the reply.
            AV32User.gxTpr_Urlimage = StringUtil.Trim( AV16facebookUser.gxTpr_Picture.gxTpr_Data.gxTpr_Url);
            AV33ValidRequiredDataPar.gxTpr_Haslanguage = true;
            GXt_char1 = "" ;
            // The provider locale string is mapped to the user's language by
            // gamconvertexternallanguage.
            new gamconvertexternallanguage(context ).execute(  AV16facebookUser.gxTpr_Locale, out  GXt_char1) ;
            AV32User.gxTpr_Language = GXt_char1;
            AV33ValidRequiredDataPar.gxTpr_Hastimezone = true;
            // Timezone is formatted as a four-wide integer and trimmed, so -3 becomes "-3".
            AV32User.gxTpr_Timezone = StringUtil.Trim( StringUtil.Str( (decimal)(AV16facebookUser.gxTpr_Timezone), 4, 0));
            AV33ValidRequiredDataPar.gxTpr_Haspostcode = false;
            AV33ValidRequiredDataPar.gxTpr_Hascountry = false;
         }
         else
         {
            // Same error handling as S121 but logged as "Error 2". The parsed error text goes into
            // the message untrimmed here.
            new gamgenerategenerallog(context ).execute(  AV38Pgmname, "Facebook Error 2:"+StringUtil.Trim( AV26ResultHttpC)) ;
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
               AV12Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV12Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, "HTTP "+StringUtil.Str( (decimal)(AV19httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV19httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Trim( StringUtil.Str( NumberUtil.Trunc( (decimal)(AV19httpClient.StatusCode), 0), 10, 0)), "", "", "", "", "", "", "");
            }
            else
            {
               AV12Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV12Error.gxTpr_Code), AV8AuthenticationType.gxTpr_Description, AV31String, "", "", "", "", "", "", "");
            }
            AV13Errors.Add(AV12Error, 0);
         }
      }

      /// <summary>
      /// Computes the Graph appsecret_proof: HMAC-SHA256 keyed with the UTF-8 bytes of the secret
      /// over the UTF-8 bytes of the token, returned as lowercase hex.
      /// </summary>
      private static string AppSecretProof( string secret ,
                                            string token )
      {
         using ( HMACSHA256 hmac = new HMACSHA256( Encoding.UTF8.GetBytes( secret)) )
         {
            // A null token is hashed as an empty string, so no null reaches GetBytes.
            byte[] hash = hmac.ComputeHash( Encoding.UTF8.GetBytes( token ?? ""));
            StringBuilder sb = new StringBuilder( hash.Length * 2);
            foreach ( byte b in hash )
            {
               // Each byte becomes two lowercase hex digits, so the 32-byte hash always yields 64
               // characters.
               sb.Append( b.ToString( "x2"));
            }
            return sb.ToString() ;
         }
      }

      /// <summary>
      /// Connections are closed only when this instance owns its context (IsMain); ExitApp runs in
      /// both cases.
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
      /// Resets working and output fields to empty values and fresh objects. It does not touch the
      /// input or ref fields, which the entry points set before calling it.
      /// </summary>
      public override void initialize( )
      {
         AV24RedirToURL = "";
         AV34GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
         AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV10ClientId = "";
         AV37TraceTXT = "";
         AV22Now = (DateTime)(DateTime.MinValue);
         AV36ExternalToken = "";
         GXt_dtime2 = (DateTime)(DateTime.MinValue);
         AV25RedirURL = "";
         AV27Scope = "";
         AV20IPServerURL = "";
         AV18Host = "";
         AV30StrCall = "";
         // Client used by S121's token request; S131 replaces it with its own.
         AV19httpClient = new GeneXus.Http.Client.GxHttpClient( context);
         AV26ResultHttpC = "";
         AV15facebookToken = new SdtGAMfacebookTokenSDT(context);
         AV12Error = new SdtErrorSDT(context);
         AV38Pgmname = "";
         AV31String = "";
         AV14facebookError = new SdtGAMfacebookErrorSDT(context);
         AV16facebookUser = new SdtGAMfacebookUserSDT(context);
         AV11DateStr = "";
         GXt_char1 = "";
         // Program name passed to gamgenerategenerallog as the source of error log entries.
         AV38Pgmname = "GAMExternalAuthenticationFacebook";
         AV38Pgmname = "GAMExternalAuthenticationFacebook";
      }

      /// <summary>
      /// Step number chosen by executePrivate: 1, 3 or 4.
      /// </summary>
      private short AV35GAMAuthenticationStep ;
      private string AV10ClientId ;
      private string AV27Scope ;
      private string AV18Host ;
      private string AV30StrCall ;
      private string AV26ResultHttpC ;
      private string AV38Pgmname ;
      private string AV31String ;
      private string AV11DateStr ;
      private string GXt_char1 ;
      private DateTime AV22Now ;
      private DateTime GXt_dtime2 ;
      /// <summary>
      /// Cleared at the start of each routine; executePrivate and S121 test it after a routine call
      /// and stop early when it is set.
      /// </summary>
      private bool returnInSub ;
      /// <summary>
      /// Token used by S131. It comes from the input on step 4 and from the token exchange on step
      /// 3.
      /// </summary>
      private string AV36ExternalToken ;
      /// <summary>
      /// URL returned to the caller: the authorize URL after step 1, the login's FromUrl after step
      /// 3, and empty otherwise.
      /// </summary>
      private string AV24RedirToURL ;
      private string AV37TraceTXT ;
      private string AV25RedirURL ;
      private string AV20IPServerURL ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtCacheRepository_Authentication AV8AuthenticationType ;
      private GXBaseCollection<SdtErrorSDT> AV13Errors ;
      /// <summary>
      /// Out slot for execute when executeUdp calls it; executeUdp returns AV13Errors, which is
      /// that same collection.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
      private SdtErrorSDT AV12Error ;
      private SdtGAMfacebookErrorSDT AV14facebookError ;
      /// <summary>
      /// Shared by S121 and S131; S131 reassigns it, so error details in S131 describe the profile
      /// request.
      /// </summary>
      private GeneXus.Http.Client.GxHttpClient AV19httpClient ;
      private SdtGAMfacebookTokenSDT AV15facebookToken ;
      private SdtGAMfacebookUserSDT AV16facebookUser ;
      private SdtGAMExternalAuthenticatinInputSDT AV17GAMExternalAuthenticatinInputSDT ;
      private SdtGAMExternalAuthenticationOutputSDT AV34GAMExternalAuthenticationOutputSDT ;
      private SdtLoginTmpParSDT AV21LoginTmpPar ;
      private SdtSessionSDT AV28Session ;
      private SdtUserSDT AV32User ;
      private SdtValidRequiredDataParSDT AV33ValidRequiredDataPar ;
   }

}
