/*
 * Handles the two SAML 2.0 login steps for one configured authentication type. On step 1 it builds
 * a state token, adds a prefix chosen by session type, and returns a redirect URL to the local
 * site's /saml/gam/signin endpoint carrying that state. On step 3 it takes the token returned in
 * the input SDT, fetches the stored attribute JSON for the saved state, records it as a
 * getuserinfo event, and maps each attribute onto the user SDT using the configured response
 * names. Parameters are copied into fields, processed by executePrivate and subroutines S111, S121
 * and S131, then copied back; returnInSub is the shared early-exit flag.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// A procedure object that runs either on its own context or on a caller's context; the
   /// constructor chosen decides whether cleanup closes connections.
   /// </summary>
   public class gamexternalauthenticationsaml20 : GXProcedure
   {
      /// <summary>
      /// Builds its own context and loads data stores; IsMain true makes cleanup close this
      /// context's connections at the end of the run.
      /// </summary>
      public gamexternalauthenticationsaml20( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Reuses the caller's context; IsMain false keeps cleanup from closing connections the
      /// caller still owns.
      /// </summary>
      public gamexternalauthenticationsaml20( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Synchronous entry point: inputs go into fields, outputs start empty, the run happens, and
      /// then every ref and out value is copied back, so changes to LoginTmpPar (its Gamtokenstate
      /// and Redirect_urlscheme) and to User reach the caller.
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
         this.AV32GAMAuthenticationStep = aP0_GAMAuthenticationStep;
         this.AV11CacheRepository = aP1_CacheRepository;
         this.AV10AuthenticationType = aP2_AuthenticationType;
         this.AV21LoginTmpPar = aP3_LoginTmpPar;
         this.AV14GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         this.AV29ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         this.AV27User = aP6_User;
         this.AV25Session = aP7_Session;
         this.AV23RedirToURL = "" ;
         this.AV15GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize runs after the inputs are stored and only resets outputs and working
         // variables, so the input fields survive it.
         initialize();
         executePrivate();
         aP3_LoginTmpPar=this.AV21LoginTmpPar;
         aP4_GAMExternalAuthenticatinInputSDT=this.AV14GAMExternalAuthenticatinInputSDT;
         aP5_ValidRequiredDataPar=this.AV29ValidRequiredDataPar;
         aP6_User=this.AV27User;
         aP7_Session=this.AV25Session;
         aP8_RedirToURL=this.AV23RedirToURL;
         aP9_GAMExternalAuthenticationOutputSDT=this.AV15GAMExternalAuthenticationOutputSDT;
         aP10_Errors=this.AV13Errors;
      }

      /// <summary>
      /// Same as execute but returns the errors collection instead of taking it as an out
      /// parameter; aP10_Errors is a private field used only as the out target.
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
         return AV13Errors ;
      }

      /// <summary>
      /// Runs the procedure through Submit on a fresh instance with its own context, after copying
      /// the inputs into it and applying the caller's submit configuration.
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
         gamexternalauthenticationsaml20 objgamexternalauthenticationsaml20;
         objgamexternalauthenticationsaml20 = new gamexternalauthenticationsaml20();
         objgamexternalauthenticationsaml20.AV32GAMAuthenticationStep = aP0_GAMAuthenticationStep;
         objgamexternalauthenticationsaml20.AV11CacheRepository = aP1_CacheRepository;
         objgamexternalauthenticationsaml20.AV10AuthenticationType = aP2_AuthenticationType;
         objgamexternalauthenticationsaml20.AV21LoginTmpPar = aP3_LoginTmpPar;
         objgamexternalauthenticationsaml20.AV14GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         objgamexternalauthenticationsaml20.AV29ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         objgamexternalauthenticationsaml20.AV27User = aP6_User;
         objgamexternalauthenticationsaml20.AV25Session = aP7_Session;
         objgamexternalauthenticationsaml20.AV23RedirToURL = "" ;
         objgamexternalauthenticationsaml20.AV15GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         objgamexternalauthenticationsaml20.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamexternalauthenticationsaml20.context.SetSubmitInitialConfig(context);
         objgamexternalauthenticationsaml20.initialize();
         Submit( executePrivateCatch,objgamexternalauthenticationsaml20);
         aP3_LoginTmpPar=this.AV21LoginTmpPar;
         aP4_GAMExternalAuthenticatinInputSDT=this.AV14GAMExternalAuthenticatinInputSDT;
         aP5_ValidRequiredDataPar=this.AV29ValidRequiredDataPar;
         aP6_User=this.AV27User;
         aP7_Session=this.AV25Session;
         aP8_RedirToURL=this.AV23RedirToURL;
         aP9_GAMExternalAuthenticationOutputSDT=this.AV15GAMExternalAuthenticationOutputSDT;
         aP10_Errors=this.AV13Errors;
      }

      /// <summary>
      /// Callback handed to Submit; it logs any exception to the event log and rethrows it, so a
      /// failure is recorded and still surfaces.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamexternalauthenticationsaml20)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      /// <summary>
      /// Traces all inputs, dispatches on the step number, traces the outputs, and always finishes
      /// with cleanup.
      /// </summary>
      void executePrivate( )
      {
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMExternalAuthenticationSaml20 ====== START ---" );
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV32GAMAuthenticationStep), 4, 0));
            context.StatusMessage( "GAMTrace-Parm2:"+AV11CacheRepository.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-Parm3:"+AV10AuthenticationType.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-Parm4:"+AV21LoginTmpPar.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-Parm5:"+AV14GAMExternalAuthenticatinInputSDT.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-Parm6:"+AV29ValidRequiredDataPar.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-Parm7:"+AV27User.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-Parm8:"+AV25Session.ToJSonString(false, true));
         }
         // Prefix used in the trace lines written by S111.
         AV33TraceTXT = "Saml20" ;
         // Current time handed to the token generator by reference in S111.
         AV22Now = DateTimeUtil.Now( context);
         // Only steps 1 and 3 do any work; for any other value the outputs keep their initial
         // values: an empty redirect, an empty output SDT and no errors.
         if ( AV32GAMAuthenticationStep == 1 )
         {
            /* Execute user subroutine: 'GOTOIP' */
            S111 ();
            // If a subroutine raised returnInSub, the run cleans up and returns without writing
            // the closing trace lines.
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( AV32GAMAuthenticationStep == 3 )
         {
            /* Execute user subroutine: 'RETURNFROMIP' */
            S121 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMExternalAuthenticationOutput:"+AV15GAMExternalAuthenticationOutputSDT.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-Redirect:"+AV23RedirToURL);
            context.StatusMessage( "GAMTrace-&Errors.:"+AV13Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationSaml20 ====== END !!!" );
         }
         // Ends the run: closes cursors, closes connections only when running standalone, and
         // exits.
         cleanup();
      }

      /// <summary>
      /// Produces the state value and the sign-in URL that the caller redirects the browser to.
      /// </summary>
      protected void S111( )
      {
         /* 'GOTOIP' Routine */
         returnInSub = false;
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==GoToIP ++++++" );
         }
         GXt_char1 = "";
         GXt_dtime2 = AV22Now;
         // The generator receives the repository, the value 40 and AV22Now by reference; the token
         // comes back in GXt_char1, and the possibly updated time is copied back into AV22Now.
         new gamgeneratetoken(context ).execute(  AV11CacheRepository,  40, ref  GXt_dtime2, out  GXt_char1) ;
         AV22Now = GXt_dtime2;
         AV21LoginTmpPar.gxTpr_Gamtokenstate = GXt_char1;
         // Only when Sessiontype is 3 is the redirect URL scheme fetched and stored, and the state
         // gets the SMLOAU prefix; every other session type gets SMLSTD. Each branch keeps at most
         // the first 40 characters of the generated token, so a 50-character token becomes a
         // 46-character state.
         if ( AV21LoginTmpPar.gxTpr_Sessiontype == 3 )
         {
            GXt_char1 = "";
            new gamgetredirect_urlscheme(context).execute( out  GXt_char1) ;
            AV21LoginTmpPar.gxTpr_Redirect_urlscheme = GXt_char1;
            AV21LoginTmpPar.gxTpr_Gamtokenstate = "SMLOAU"+StringUtil.Trim( StringUtil.Substring( AV21LoginTmpPar.gxTpr_Gamtokenstate, 1, 40));
         }
         else
         {
            AV21LoginTmpPar.gxTpr_Gamtokenstate = "SMLSTD"+StringUtil.Trim( StringUtil.Substring( AV21LoginTmpPar.gxTpr_Gamtokenstate, 1, 40));
         }
         // The base URL is the SAML local site URL. When autocomplete is enabled,
         // changeurltocurrentvirtualdir rewrites it in place to match the current virtual
         // directory.
         AV24RedirURL = AV10AuthenticationType.gxTpr_Saml.gxTpr_Localsiteurl;
         if ( AV10AuthenticationType.gxTpr_Saml.gxTpr_Localsiteurl_autocompletevirtualdirectory )
         {
            new changeurltocurrentvirtualdir(context ).execute(  AV11CacheRepository, ref  AV24RedirURL) ;
         }
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV33TraceTXT+" &RedirURL:"+AV24RedirURL);
         }
         // The "?state=" part passes through GetMessage. Example: base B and state SMLSTDabc give
         // B/saml/gam/signin?state=SMLSTDabc.
         AV17IPServerURL = AV24RedirURL+"/saml/gam/signin"+context.GetMessage( "?state=", "")+AV21LoginTmpPar.gxTpr_Gamtokenstate;
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+AV33TraceTXT+" &LoginTmpPar:"+AV21LoginTmpPar.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+AV33TraceTXT+" &RedirURL:"+AV24RedirURL);
            context.StatusMessage( "GAMTrace-"+AV33TraceTXT+" &IPServerURL:"+AV17IPServerURL);
         }
         // This URL is the only output S111 sets; the output SDT and errors stay empty on this
         // step.
         AV23RedirToURL = AV17IPServerURL;
      }

      /// <summary>
      /// Handles the return from the SAML sign-in: it checks for a token, then loads the user and
      /// sends the browser back to where the login started.
      /// </summary>
      protected void S121( )
      {
         /* 'RETURNFROMIP' Routine */
         returnInSub = false;
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==ReturnFromIP ++++++" );
            context.StatusMessage( "GAMTrace-&LoginTmpPar:"+AV21LoginTmpPar.ToJSonString(false, true));
         }
         // A null, empty or whitespace-only token adds error 204. Its message is formatted from
         // the error domain text with the authentication type's description, and no redirect is
         // set, so RedirToURL stays empty.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_token)) )
         {
            AV12Error = new SdtErrorSDT(context);
            AV12Error.gxTpr_Code = 204;
            AV12Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV12Error.gxTpr_Code)), AV10AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
            AV13Errors.Add(AV12Error, 0);
         }
         else
         {
            // The returned token becomes the output access token before the user attributes are
            // fetched.
            AV15GAMExternalAuthenticationOutputSDT.gxTpr_Access_token = AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_token;
            /* Execute user subroutine: 'GETUSERIP' */
            S131 ();
            // Leaves without setting the redirect if S131 asked to stop.
            if (returnInSub) return;
            // Sends the browser back to the Fromurl saved in the login temporary parameters.
            AV23RedirToURL = AV21LoginTmpPar.gxTpr_Fromurl;
         }
      }

      /// <summary>
      /// Loads the SAML attributes stored under the current state and copies them onto the user
      /// SDT.
      /// </summary>
      protected void S131( )
      {
         /* 'GETUSERIP' Routine */
         returnInSub = false;
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==GetUserIP ++++++" );
         }
         // The "get" call looks up the trimmed Gamtokenstate under the "SAML" key and fills the
         // attribute JSON. Its error collection replaces AV13Errors, so those errors become this
         // procedure's output errors.
         new gamlogintmpapichild(context ).execute( "get",  AV11CacheRepository,  StringUtil.Trim( AV21LoginTmpPar.gxTpr_Gamtokenstate),  context.GetMessage( "SAML", ""), ref  AV19jsonAttributes, out  AV13Errors) ;
         // Removes carriage returns, line feeds, and then any remaining newline matched by the
         // regex pattern, so the JSON is stored and traced as a single line.
         AV19jsonAttributes = StringUtil.StringReplace( AV19jsonAttributes, StringUtil.Chr( 13), "");
         AV19jsonAttributes = StringUtil.StringReplace( AV19jsonAttributes, StringUtil.Chr( 10), "");
         AV19jsonAttributes = GxRegex.Replace(AV19jsonAttributes,context.GetMessage( "\\n", ""),"");
         // The raw attribute JSON is kept as a getuserinfo event in the output, separately from
         // the mapped fields.
         AV31ExternalAuthenticationResponseSDT = new SdtExternalAuthenticationResponseSDT(context);
         AV31ExternalAuthenticationResponseSDT.gxTpr_Authenticationtypeid = "Saml20";
         AV31ExternalAuthenticationResponseSDT.gxTpr_Authenticationtypename = AV21LoginTmpPar.gxTpr_Authenticationtypename;
         AV31ExternalAuthenticationResponseSDT.gxTpr_Methodname = "getuserinfo";
         AV31ExternalAuthenticationResponseSDT.gxTpr_String = AV19jsonAttributes;
         AV15GAMExternalAuthenticationOutputSDT.gxTpr_Events.Add(AV31ExternalAuthenticationResponseSDT, 0);
         // Parses the JSON into the attribute collection; the result of the parse call is not
         // checked.
         AV16GAMSamlUserSDT.FromJSonString(AV19jsonAttributes, null);
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&SAMLAssertion.getFullAttributesJson:"+AV19jsonAttributes);
            context.StatusMessage( "GAMTrace-&GAMSamlUserSDT:"+AV16GAMSamlUserSDT.ToJSonString(false));
         }
         // Walks the attributes with a 1-based index, as the collection's Item uses.
         AV34GXV1 = 1;
         while ( AV34GXV1 <= AV16GAMSamlUserSDT.Count )
         {
            AV9Attribute = ((SdtGAMSaml20UserSDT_Attribute)AV16GAMSamlUserSDT.Item(AV34GXV1));
            // Both the key and each configured name are trimmed and lower-cased before comparing,
            // so an incoming key " EMail" matches a configured name "email".
            AV20Key = StringUtil.Trim( StringUtil.Lower( AV9Attribute.gxTpr_Key));
            AV30Value = StringUtil.Trim( AV9Attribute.gxTpr_Value);
            // Records whether anything matched; it is used only for the unmatched-attribute trace.
            AV18isMapped = false;
            // Each check is a separate if, so one key fills every standard field whose configured
            // name equals it. A later attribute with the same key overwrites the value set by an
            // earlier one.
            if ( StringUtil.StrCmp(AV20Key, StringUtil.Trim( StringUtil.Lower( AV10AuthenticationType.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseusername_name))) == 0 )
            {
               AV27User.gxTpr_Name = AV30Value;
               AV18isMapped = true;
            }
            if ( StringUtil.StrCmp(AV20Key, StringUtil.Trim( StringUtil.Lower( AV10AuthenticationType.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuseremail_name))) == 0 )
            {
               AV27User.gxTpr_Email = AV30Value;
               AV18isMapped = true;
            }
            if ( StringUtil.StrCmp(AV20Key, StringUtil.Trim( StringUtil.Lower( AV10AuthenticationType.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserfirstname_name))) == 0 )
            {
               AV27User.gxTpr_Firstname = AV30Value;
               AV18isMapped = true;
            }
            if ( StringUtil.StrCmp(AV20Key, StringUtil.Trim( StringUtil.Lower( AV10AuthenticationType.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserexternalid_name))) == 0 )
            {
               AV27User.gxTpr_Externalid = StringUtil.Trim( AV30Value);
               AV18isMapped = true;
            }
            if ( StringUtil.StrCmp(AV20Key, StringUtil.Trim( StringUtil.Lower( AV10AuthenticationType.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserbirthday_name))) == 0 )
            {
               AV27User.gxTpr_Birthday = context.localUtil.CToD( AV30Value, 6);
               AV18isMapped = true;
            }
            if ( StringUtil.StrCmp(AV20Key, StringUtil.Trim( StringUtil.Lower( AV10AuthenticationType.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserlanguage_name))) == 0 )
            {
               AV27User.gxTpr_Language = AV30Value;
               AV18isMapped = true;
            }
            if ( StringUtil.StrCmp(AV20Key, StringUtil.Trim( StringUtil.Lower( AV10AuthenticationType.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserlastname_name))) == 0 )
            {
               AV27User.gxTpr_Lastname = AV30Value;
               AV18isMapped = true;
            }
            if ( StringUtil.StrCmp(AV20Key, StringUtil.Trim( StringUtil.Lower( AV10AuthenticationType.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseusertimezone_name))) == 0 )
            {
               AV27User.gxTpr_Timezone = AV30Value;
               AV18isMapped = true;
            }
            if ( StringUtil.StrCmp(AV20Key, StringUtil.Trim( StringUtil.Lower( AV10AuthenticationType.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserurlimage_name))) == 0 )
            {
               AV27User.gxTpr_Urlimage = AV30Value;
               AV18isMapped = true;
            }
            if ( StringUtil.StrCmp(AV20Key, StringUtil.Trim( StringUtil.Lower( AV10AuthenticationType.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserurlprofile_name))) == 0 )
            {
               AV27User.gxTpr_Urlprofile = AV30Value;
               AV18isMapped = true;
            }
            // Only the first custom property that matches produces a user attribute, because of
            // the break. A key repeated in the response appends one attribute per occurrence, not
            // one per property.
            AV35GXV2 = 1;
            // For custom properties, the key is compared with the property's Value, which is
            // trimmed and lower-cased, so matching ignores case.
            while ( AV35GXV2 <= AV10AuthenticationType.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserproperties.Count )
            {
               AV8PropertySimpleSDT = ((SdtPropertySimpleSDT)AV10AuthenticationType.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserproperties.Item(AV35GXV2));
               if ( StringUtil.StrCmp(AV20Key, StringUtil.Trim( StringUtil.Lower( AV8PropertySimpleSDT.gxTpr_Value))) == 0 )
               {
                  if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-Match &Key: "+AV20Key);
                  }
                  AV28UserAttribute = new SdtUserAttributeSDT(context);
                  AV28UserAttribute.gxTpr_Id = AV8PropertySimpleSDT.gxTpr_Id;
                  AV28UserAttribute.gxTpr_Value = AV30Value;
                  AV27User.gxTpr_Attributes.Add(AV28UserAttribute, 0);
                  if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace- &UserAttribute: "+AV28UserAttribute.ToJSonString(false, true));
                  }
                  AV18isMapped = true;
                  // Stops at the first match so one response attribute yields at most one custom
                  // user attribute.
                  if (true) break;
               }
               AV35GXV2 = (int)(AV35GXV2+1);
            }
            // Traces keys that fit neither a standard field nor a custom property; their values
            // are otherwise dropped.
            if ( ! AV18isMapped && ( AV11CacheRepository.gxTpr_Enabletracing > 0 ) )
            {
               context.StatusMessage( "GAMTrace-Attribute not matched - Key: "+AV20Key+context.GetMessage( " - Value: ", "")+AV30Value);
            }
            AV34GXV1 = (int)(AV34GXV1+1);
         }
      }

      /// <summary>
      /// Standalone runs close their own connections; a shared context is left open for its owner.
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
      /// Resets outputs and working variables; the input fields set by execute are left untouched.
      /// </summary>
      public override void initialize( )
      {
         AV23RedirToURL = "" ;
         AV15GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
         AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV33TraceTXT = "" ;
         AV22Now = (DateTime)(DateTime.MinValue);
         GXt_dtime2 = (DateTime)(DateTime.MinValue);
         GXt_char1 = "" ;
         AV24RedirURL = "" ;
         AV17IPServerURL = "" ;
         AV12Error = new SdtErrorSDT(context);
         AV19jsonAttributes = "" ;
         AV31ExternalAuthenticationResponseSDT = new SdtExternalAuthenticationResponseSDT(context);
         AV16GAMSamlUserSDT = new GXBaseCollection<SdtGAMSaml20UserSDT_Attribute>( context, "Attribute", "genexus.security");
         AV9Attribute = new SdtGAMSaml20UserSDT_Attribute(context);
         AV20Key = "" ;
         AV30Value = "" ;
         AV8PropertySimpleSDT = new SdtPropertySimpleSDT(context);
         AV28UserAttribute = new SdtUserAttributeSDT(context);
      }

      /// <summary>
      /// 1-based loop indexes over the SAML attributes and over the configured custom properties.
      /// </summary>
      private int AV34GXV1 ;
      private int AV35GXV2 ;
      private string GXt_char1 ;
      private string AV19jsonAttributes ;
      private string AV20Key ;
      private string AV30Value ;
      private DateTime AV22Now ;
      private DateTime GXt_dtime2 ;
      /// <summary>
      /// Set to false at the start of each subroutine and checked by the caller after each call to
      /// decide whether to return early.
      /// </summary>
      private bool returnInSub ;
      private bool AV18isMapped ;
      private short AV32GAMAuthenticationStep ;
      private string AV23RedirToURL ;
      private string AV33TraceTXT ;
      private string AV24RedirURL ;
      private string AV17IPServerURL ;
      private string aP8_RedirToURL ;
      private SdtLoginTmpParSDT aP3_LoginTmpPar ;
      private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
      private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
      private SdtUserSDT aP6_User ;
      private SdtSessionSDT aP7_Session ;
      private SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ;
      private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
      private GXBaseCollection<SdtGAMSaml20UserSDT_Attribute> AV16GAMSamlUserSDT ;
      private GXBaseCollection<SdtErrorSDT> AV13Errors ;
      private SdtPropertySimpleSDT AV8PropertySimpleSDT ;
      private SdtGAMSaml20UserSDT_Attribute AV9Attribute ;
      private SdtCacheRepository AV11CacheRepository ;
      private SdtCacheRepository_Authentication AV10AuthenticationType ;
      private SdtErrorSDT AV12Error ;
      private SdtExternalAuthenticationResponseSDT AV31ExternalAuthenticationResponseSDT ;
      private SdtGAMExternalAuthenticatinInputSDT AV14GAMExternalAuthenticatinInputSDT ;
      private SdtGAMExternalAuthenticationOutputSDT AV15GAMExternalAuthenticationOutputSDT ;
      private SdtLoginTmpParSDT AV21LoginTmpPar ;
      private SdtSessionSDT AV25Session ;
      private SdtUserSDT AV27User ;
      private SdtUserAttributeSDT AV28UserAttribute ;
      private SdtValidRequiredDataParSDT AV29ValidRequiredDataPar ;
   }

}
