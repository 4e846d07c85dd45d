/*
 * Runs one of two steps of a SAML 2.0 external login. Step 1 makes a state token, adds a prefix
 * chosen by session type, and builds a redirect to the local "/saml/gam/signin" endpoint. Step 2
 * takes the returned token, fetches the stored attribute JSON through gamlogintmpapichild, records
 * it as an output event and maps each attribute onto user fields or custom attributes by
 * case-insensitive key matching against configured names. The public entry points copy parameters
 * into fields, run executePrivate, then copy the ref and out values back. Tracing messages are
 * written only while the repository's Enabletracing is above zero.
 */
using System;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Db;
using System.Threading;
namespace Jalnora.Security.API {
   public class gamexternalauthenticationsaml20 : GXProcedure
   {
      /// <summary>
      /// Standalone construction: creates and owns its own context and loads the data stores.
      /// IsMain = true makes cleanup close that context's connections.
      /// </summary>
      public gamexternalauthenticationsaml20( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested use shares the caller's context; IsMain = false keeps cleanup from closing the
      /// caller's connections.
      /// </summary>
      public gamexternalauthenticationsaml20( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Each call starts with an empty redirect URL, a new output object and an empty error
      /// collection, so nothing returned reflects an earlier run on the same instance.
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
         this.AV26Step = aP0_Step;
         this.AV11CacheRepository = aP1_CacheRepository;
         this.AV10AuthenticationType = aP2_AuthenticationType;
         this.AV21LoginTmpPar = aP3_LoginTmpPar;
         this.AV14GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         this.AV29ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         this.AV27User = aP6_User;
         this.AV25Session = aP7_Session;
         this.AV23RedirToURL = "" ;
         this.AV15GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         // initialize resets the working fields and replaces the output object with another new
         // one. It leaves the parameter fields and the error collection set above untouched.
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
      /// Same flow as execute, but the error collection is the return value rather than an out
      /// parameter. Because this overload has no errors parameter, the assignment to aP10_Errors at
      /// the end sets the private field.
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
         this.AV26Step = aP0_Step;
         this.AV11CacheRepository = aP1_CacheRepository;
         this.AV10AuthenticationType = aP2_AuthenticationType;
         this.AV21LoginTmpPar = aP3_LoginTmpPar;
         this.AV14GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         this.AV29ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         this.AV27User = aP6_User;
         this.AV25Session = aP7_Session;
         this.AV23RedirToURL = "" ;
         this.AV15GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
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
         return AV13Errors ;
      }

      /// <summary>
      /// Queues the work on the thread pool, using a new instance with its own context that takes
      /// its starting configuration from this one, and returns without waiting for it to finish.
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
         gamexternalauthenticationsaml20 objgamexternalauthenticationsaml20;
         objgamexternalauthenticationsaml20 = new gamexternalauthenticationsaml20();
         objgamexternalauthenticationsaml20.AV26Step = aP0_Step;
         objgamexternalauthenticationsaml20.AV11CacheRepository = aP1_CacheRepository;
         objgamexternalauthenticationsaml20.AV10AuthenticationType = aP2_AuthenticationType;
         objgamexternalauthenticationsaml20.AV21LoginTmpPar = aP3_LoginTmpPar;
         objgamexternalauthenticationsaml20.AV14GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         objgamexternalauthenticationsaml20.AV29ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         objgamexternalauthenticationsaml20.AV27User = aP6_User;
         objgamexternalauthenticationsaml20.AV25Session = aP7_Session;
         objgamexternalauthenticationsaml20.AV23RedirToURL = "" ;
         objgamexternalauthenticationsaml20.AV15GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         objgamexternalauthenticationsaml20.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         objgamexternalauthenticationsaml20.context.SetSubmitInitialConfig(context);
         objgamexternalauthenticationsaml20.initialize();
         // The queued instance is handed over as the callback state, and executePrivateCatch runs
         // it on the worker thread.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamexternalauthenticationsaml20);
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
      /// Writes any exception from the background run to the event log before throwing it again.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamexternalauthenticationsaml20)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus 16 U4 - Trunk", e);
            throw e;
         }
      }

      private void executePrivate( )
      {
         // Trace dump of every input, with each object serialized as JSON.
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMExternalAuthenticationSaml ====== START ---") ;
            context.StatusMessage( "GAMTrace-Parm1:" + StringUtil.Str( (decimal)(AV26Step), 4, 0)) ;
            context.StatusMessage( "GAMTrace-Parm2:" + AV11CacheRepository.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-Parm3:" + AV10AuthenticationType.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-Parm4:" + AV21LoginTmpPar.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-Parm5:" + AV14GAMExternalAuthenticatinInputSDT.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-Parm6:" + AV29ValidRequiredDataPar.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-Parm7:" + AV27User.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-Parm8:" + AV25Session.ToJSonString(false, true)) ;
         }
         // The current time is taken once here. It is passed by ref to the token generator, which
         // may change it.
         AV22Now = DateTimeUtil.Now( context) ;
         // Step 1 builds the outgoing redirect and step 2 handles the return. Any other step value
         // runs neither and leaves the output, redirect and errors as initialized.
         if ( AV26Step == 1 )
         {
            /* Execute user subroutine: 'GOTOIP' */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( AV26Step == 2 )
         {
            /* Execute user subroutine: 'RETURNFROMIP' */
            S121 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         // Closing trace of the results. It runs for every step value.
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMExternalAuthenticationOutput:" + AV15GAMExternalAuthenticationOutputSDT.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-Redirect:" + AV23RedirToURL) ;
            context.StatusMessage( "GAMTrace-&Errors.:" + AV13Errors.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationSaml ====== END !!!") ;
         }
         // Closes open cursors, closes connections only when this instance owns its context, and
         // then calls exitApplication.
         cleanup();
      }

      /// <summary>
      /// Step 1: stores the new state token in the login parameters and sets the redirect URL to
      /// the local SAML sign-in endpoint carrying that state.
      /// </summary>
      protected void S111( )
      {
         /* 'GOTOIP' Routine */
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==GoToIP ++++++") ;
         }
         GXt_char1 = "" ;
         GXt_dtime2 = AV22Now;
         // The generator gets the repository, the argument 32 and the current time, and returns
         // the token through GXt_char1. The token goes into Gamtokenstate before the prefix is
         // added.
         new gamgeneratetoken(context ).execute( AV11CacheRepository, 32, ref  GXt_dtime2, out  GXt_char1) ;
         AV22Now = GXt_dtime2;
         AV21LoginTmpPar.gxTpr_Gamtokenstate = GXt_char1;
         // Session type 3 also stores the redirect URL scheme and uses the "SMLOAU" prefix; every
         // other type uses "SMLSTD". Only the first 40 characters of the token are kept, so a
         // 50-character token would give a 46-character state.
         if ( AV21LoginTmpPar.gxTpr_Sessiontype == 3 )
         {
            GXt_char1 = "" ;
            new gamgetredirect_urlscheme(context ).execute( out  GXt_char1) ;
            AV21LoginTmpPar.gxTpr_Redirect_urlscheme = GXt_char1;
            AV21LoginTmpPar.gxTpr_Gamtokenstate = "SMLOAU" + StringUtil.Trim( StringUtil.Substring( AV21LoginTmpPar.gxTpr_Gamtokenstate, 1, 40));
         }
         else
         {
            AV21LoginTmpPar.gxTpr_Gamtokenstate = "SMLSTD" + StringUtil.Trim( StringUtil.Substring( AV21LoginTmpPar.gxTpr_Gamtokenstate, 1, 40));
         }
         // The base address is the configured local site URL. changeurltocurrentvirtualdir may
         // rewrite it in place through the ref parameter.
         AV24RedirURL = AV10AuthenticationType.gxTpr_Saml.gxTpr_Localsiteurl;
         new changeurltocurrentvirtualdir(context ).execute(  AV11CacheRepository, ref  AV24RedirURL) ;
         // With base B and state S, the result is B + "/saml/gam/signin" + the "?state=" text + S.
         // The same state is later used to look up the stored attributes in step 2.
         AV17IPServerURL = AV24RedirURL + "/saml/gam/signin" + context.GetMessage( "?state=", "") + AV21LoginTmpPar.gxTpr_Gamtokenstate;
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&LoginTmpPar:" + AV21LoginTmpPar.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-&RedirURL...:" + AV24RedirURL) ;
            context.StatusMessage( "GAMTrace-&IPServerURL:" + AV17IPServerURL) ;
         }
         // The caller receives this as the redirect target through aP8_RedirToURL.
         AV23RedirToURL = AV17IPServerURL;
      }

      /// <summary>
      /// Step 2: accepts the token returned by the sign-in round trip, or records error 204 when it
      /// is missing.
      /// </summary>
      protected void S121( )
      {
         /* 'RETURNFROMIP' Routine */
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==ReturnFromIP ++++++") ;
            context.StatusMessage( "GAMTrace-&LoginTmpPar:" + AV21LoginTmpPar.ToJSonString(false, true)) ;
         }
         // A token that is empty or only whitespace adds error 204, whose message is formatted
         // with the authentication type's description. The redirect then stays empty and no user
         // data is mapped.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_token)) )
         {
            AV12Error = new SdtErrorSDT(context);
            AV12Error.gxTpr_Code = 204;
            AV12Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code), AV10AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
            AV13Errors.Add(AV12Error, 0);
         }
         else
         {
            // The incoming token is exposed as the access token before the attribute lookup runs.
            AV15GAMExternalAuthenticationOutputSDT.gxTpr_Access_token = AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_token;
            /* Execute user subroutine: 'GETUSERIP' */
            S131 ();
            if ( returnInSub )
            {
               if (true) return;
            }
            // Sends the user back to the Fromurl kept in the login parameters.
            AV23RedirToURL = AV21LoginTmpPar.gxTpr_Fromurl;
         }
      }

      /// <summary>
      /// Reads the stored SAML attributes for the current state and copies them onto the user, both
      /// to standard fields and to configured custom properties.
      /// </summary>
      protected void S131( )
      {
         /* 'GETUSERIP' Routine */
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==GetUserIP ++++++") ;
         }
         // The "get" call looks up the stored JSON by the trimmed state token and the "SAML"
         // label. Because AV13Errors is an out parameter here, the error collection is replaced by
         // whatever the child returns.
         new gamlogintmpapichild(context ).execute(  "get",  AV11CacheRepository,  StringUtil.Trim( AV21LoginTmpPar.gxTpr_Gamtokenstate),  context.GetMessage( "SAML", ""), ref  AV19jsonAttributes, out  AV13Errors) ;
         // Carriage returns and line feeds are removed so the JSON is on a single line before it
         // is stored as an event and parsed.
         AV19jsonAttributes = StringUtil.StringReplace( AV19jsonAttributes, StringUtil.Chr( 13), "");
         AV19jsonAttributes = StringUtil.StringReplace( AV19jsonAttributes, StringUtil.Chr( 10), "");
         AV19jsonAttributes = GxRegex.Replace(AV19jsonAttributes, context.GetMessage( "\\n", ""), "");
         // The raw attribute JSON is recorded as a "getuserinfo" event of type "Saml20" in the
         // output, alongside the mapping below.
         AV31ExternalAuthenticationResponseSDT = new SdtExternalAuthenticationResponseSDT(context);
         AV31ExternalAuthenticationResponseSDT.gxTpr_Authenticationtypeid = "Saml20";
         AV31ExternalAuthenticationResponseSDT.gxTpr_Autenticationtypename = AV21LoginTmpPar.gxTpr_Authenticationtypename;
         AV31ExternalAuthenticationResponseSDT.gxTpr_Methodname = "getuserinfo";
         AV31ExternalAuthenticationResponseSDT.gxTpr_String = AV19jsonAttributes;
         AV15GAMExternalAuthenticationOutputSDT.gxTpr_Events.Add(AV31ExternalAuthenticationResponseSDT, 0);
         // Parses the JSON into a collection of key/value attribute items.
         AV16GAMSamlUserSDT.FromJSonString(AV19jsonAttributes, null);
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&SAMLAssertion.getFullAttributesJson:" + AV19jsonAttributes) ;
            context.StatusMessage( "GAMTrace-&GAMSamlUserSDT:" + AV16GAMSamlUserSDT.ToJSonString(false)) ;
         }
         // 1-based index over the parsed attributes.
         AV34GXV1 = 1;
         while ( AV34GXV1 <= AV16GAMSamlUserSDT.Count )
         {
            AV9Attribute = ((SdtGAMSaml20UserSDT_Attribute)AV16GAMSamlUserSDT.Item(AV34GXV1));
            // Keys are trimmed and lowercased so matching ignores case and surrounding spaces.
            // Values are only trimmed, so they keep their case.
            AV20Key = StringUtil.Trim( StringUtil.Lower( AV9Attribute.gxTpr_Key));
            AV30Value = StringUtil.Trim( AV9Attribute.gxTpr_Value);
            AV18isMapped = false;
            // These checks are separate ifs, not else-ifs, so one key can fill several fields when
            // they share a configured name. For example, if the name and email names are both
            // "mail", one value sets both. A repeated key overwrites the earlier value.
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
               AV27User.gxTpr_Externalid = AV30Value;
               AV18isMapped = true;
            }
            if ( StringUtil.StrCmp(AV20Key, StringUtil.Trim( StringUtil.Lower( AV10AuthenticationType.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserbirthday_name))) == 0 )
            {
               // Birthday text is converted with the date format of the current language.
               AV27User.gxTpr_Birthday = context.localUtil.CToD( AV30Value, DateTimeUtil.MapDateFormat(context.GetLanguageProperty( "date_fmt")));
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
            AV35GXV2 = 1;
            // Custom properties are searched in configuration order, and a match adds a user
            // attribute carrying that property's Id and the trimmed value.
            while ( AV35GXV2 <= AV10AuthenticationType.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserproperties.Count )
            {
               AV8PropertySimpleSDT = ((SdtPropertySimpleSDT)AV10AuthenticationType.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserproperties.Item(AV35GXV2));
               // Custom properties are compared against the lowercased key, and the configured
               // value is lowercased and trimmed the same way.
               if ( StringUtil.StrCmp(AV20Key, StringUtil.Trim( StringUtil.Lower( AV8PropertySimpleSDT.gxTpr_Value))) == 0 )
               {
                  if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-Match &Key: " + AV20Key) ;
                  }
                  AV28UserAttribute = new SdtUserAttributeSDT(context);
                  AV28UserAttribute.gxTpr_Id = AV8PropertySimpleSDT.gxTpr_Id;
                  AV28UserAttribute.gxTpr_Value = AV30Value;
                  AV27User.gxTpr_Attributes.Add(AV28UserAttribute, 0);
                  if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace- &UserAttribute: " + AV28UserAttribute.ToJSonString(false, true)) ;
                  }
                  AV18isMapped = true;
                  // Stops at the first matching property, so a key configured on two properties
                  // fills only the first one. A key repeated in the SAML data adds one attribute
                  // per occurrence.
                  if (true) break;
               }
               AV35GXV2 = (int)(AV35GXV2+1);
            }
            // Unmatched attributes are dropped and only show up in the trace.
            if ( ! AV18isMapped && ( AV11CacheRepository.gxTpr_Enabletracing > 0 ) )
            {
               context.StatusMessage( "GAMTrace-Attribute not matched - Key: " + AV20Key + context.GetMessage( " - Value: ", "") + AV30Value) ;
            }
            AV34GXV1 = (int)(AV34GXV1+1);
         }
      }

      /// <summary>
      /// Leaves the caller's connections open when running nested, because IsMain is false then.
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
      /// Resets the working variables to empty values or new objects and clears the context error
      /// code. The parameter fields set before this call are kept.
      /// </summary>
      public override void initialize( )
      {
         AV22Now = (DateTime)(DateTime.MinValue) ;
         AV15GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
         GXt_dtime2 = (DateTime)(DateTime.MinValue);
         GXt_char1 = "" ;
         AV24RedirURL = "" ;
         AV17IPServerURL = "" ;
         AV12Error = new SdtErrorSDT(context);
         AV19jsonAttributes = "" ;
         AV31ExternalAuthenticationResponseSDT = new SdtExternalAuthenticationResponseSDT(context);
         AV16GAMSamlUserSDT = new GXBaseCollection<SdtGAMSaml20UserSDT_Attribute>( context, "Attribute", "jalnora.security");
         AV9Attribute = new SdtGAMSaml20UserSDT_Attribute(context);
         AV20Key = "" ;
         AV30Value = "" ;
         AV8PropertySimpleSDT = new SdtPropertySimpleSDT(context);
         AV28UserAttribute = new SdtUserAttributeSDT(context);
         context.Gx_err = 0 ;
      }

      /// <summary>
      /// Selects the routine: 1 for 'GOTOIP', 2 for 'RETURNFROMIP'.
      /// </summary>
      private short AV26Step ;
      /// <summary>
      /// Loop index over the parsed SAML attributes.
      /// </summary>
      private int AV34GXV1 ;
      /// <summary>
      /// Loop index over the configured custom user properties.
      /// </summary>
      private int AV35GXV2 ;
      private string GXt_char1 ;
      private DateTime AV22Now ;
      private DateTime GXt_dtime2 ;
      private bool returnInSub ;
      /// <summary>
      /// Set per attribute when any standard field or custom property accepted the key. It only
      /// controls the "not matched" trace.
      /// </summary>
      private bool AV18isMapped ;
      /// <summary>
      /// Attribute JSON returned by the login temp lookup, with line breaks removed.
      /// </summary>
      private string AV19jsonAttributes ;
      private string AV20Key ;
      private string AV30Value ;
      private string AV23RedirToURL ;
      private string AV24RedirURL ;
      private string AV17IPServerURL ;
      private string aP8_RedirToURL ;
      private SdtGAMExternalAuthenticationOutputSDT AV15GAMExternalAuthenticationOutputSDT ;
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
      private SdtGAMExternalAuthenticatinInputSDT AV14GAMExternalAuthenticatinInputSDT ;
      private SdtExternalAuthenticationResponseSDT AV31ExternalAuthenticationResponseSDT ;
      private SdtLoginTmpParSDT AV21LoginTmpPar ;
      private SdtSessionSDT AV25Session ;
      private SdtUserSDT AV27User ;
      private SdtUserAttributeSDT AV28UserAttribute ;
      private SdtValidRequiredDataParSDT AV29ValidRequiredDataPar ;
   }

}
