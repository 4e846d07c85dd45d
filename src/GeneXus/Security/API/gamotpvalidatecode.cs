/*
 * Validates a one-time password submitted at the second login step and records the outcome on the
 * user's session and user rows. executePrivate chooses one of three checks: a TOTP code checked
 * against the user's decrypted secret (S161), an external event subscription (S141), or a hash
 * lookup in the session table (S111 with S121). Each path ends in S131, which resets or raises the
 * user's OTP failure counters and may lock the OTP, block the user and revoke outstanding codes.
 * Unless a lock already handled the sessions, S151 then consumes or expires the OTP on the matched
 * session and the data stores are committed. The routines pass results through instance fields, so
 * they must run in this order on one instance.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Runtime;
using Task = System.Threading.Tasks.Task;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Procedure object for one OTP validation. All inputs, outputs and intermediate results live in
   /// instance fields, so an instance serves a single call at a time; executeSubmit creates a new
   /// instance rather than running this one.
   /// </summary>
   public class gamotpvalidatecode : GeneXus.Procedure.GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates its own context and loads the data stores itself, and sets
      /// IsMain so that cleanup closes the connections this instance opened.
      /// </summary>
      public gamotpvalidatecode( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Runs inside the caller's context and shares its data stores; IsMain is false, so cleanup
      /// leaves the connections open for the caller, and the commit in executePrivate is issued on
      /// that shared context.
      /// </summary>
      public gamotpvalidatecode( IGxContext context )
      {
         this.context = context;
          IsMain = false;
          dsGAM = context.GetDataStore("GAM");
          dsDefault = context.GetDataStore("Gam");
       }

      /// <summary>
      /// Synchronous entry point. The OTP SDT is passed by ref because executePrivate writes its
      /// Sessiontoken and Isuserok in place. The work only happens when the SDT's Step is 2 and
      /// Isuserok is already true; otherwise the call returns an empty error list and isOTPOK
      /// false.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtCacheRepository_Authentication aP1_AuthenticationType ,
                           SdtLoginTmpParSDT aP2_LoginTmpPar ,
                           SdtApplicationSDT aP3_Application ,
                           SdtUserSDT aP4_User ,
                           ref SdtOneTimePasswordSDT aP5_OneTimePasswordSDT ,
                           out GXBaseCollection<SdtErrorSDT> aP6_Errors ,
                           out bool aP7_isOTPOK )
      {
         this.AV11CacheRepository = aP0_CacheRepository;
         this.AV9AuthenticationType = aP1_AuthenticationType;
         this.AV19LoginTmpPar = aP2_LoginTmpPar;
         this.AV8Application = aP3_Application;
         this.AV29User = aP4_User;
         this.AV21OneTimePasswordSDT = aP5_OneTimePasswordSDT;
         // initialize() below assigns a new collection to this field again, so each run starts
         // with an empty error list.
         this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         this.AV18isOTPOK = false ;
         initialize();
         executePrivate();
         // Hands back the same SDT reference; its Sessiontoken and Isuserok may have been changed
         // during the run.
         aP5_OneTimePasswordSDT=this.AV21OneTimePasswordSDT;
         aP6_Errors=this.AV13Errors;
         aP7_isOTPOK=this.AV18isOTPOK;
      }

      /// <summary>
      /// Same work as execute, but the OTP result is the return value; the isOTPOK output goes into
      /// a private field instead of to the caller.
      /// </summary>
      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              SdtCacheRepository_Authentication aP1_AuthenticationType ,
                              SdtLoginTmpParSDT aP2_LoginTmpPar ,
                              SdtApplicationSDT aP3_Application ,
                              SdtUserSDT aP4_User ,
                              ref SdtOneTimePasswordSDT aP5_OneTimePasswordSDT ,
                              out GXBaseCollection<SdtErrorSDT> aP6_Errors )
      {
         execute(aP0_CacheRepository, aP1_AuthenticationType, aP2_LoginTmpPar, aP3_Application, aP4_User, ref aP5_OneTimePasswordSDT, out aP6_Errors, out aP7_isOTPOK);
         return AV18isOTPOK ;
      }

      /// <summary>
      /// Asynchronous variant: a new instance receives the inputs, its context takes this context's
      /// submit configuration, and Submit runs it through executePrivateCatch.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtCacheRepository_Authentication aP1_AuthenticationType ,
                                 SdtLoginTmpParSDT aP2_LoginTmpPar ,
                                 SdtApplicationSDT aP3_Application ,
                                 SdtUserSDT aP4_User ,
                                 ref SdtOneTimePasswordSDT aP5_OneTimePasswordSDT ,
                                 out GXBaseCollection<SdtErrorSDT> aP6_Errors ,
                                 out bool aP7_isOTPOK )
      {
         gamotpvalidatecode objgamotpvalidatecode;
         objgamotpvalidatecode = new gamotpvalidatecode();
         objgamotpvalidatecode.AV11CacheRepository = aP0_CacheRepository;
         objgamotpvalidatecode.AV9AuthenticationType = aP1_AuthenticationType;
         objgamotpvalidatecode.AV19LoginTmpPar = aP2_LoginTmpPar;
         objgamotpvalidatecode.AV8Application = aP3_Application;
         objgamotpvalidatecode.AV29User = aP4_User;
         objgamotpvalidatecode.AV21OneTimePasswordSDT = aP5_OneTimePasswordSDT;
         objgamotpvalidatecode.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamotpvalidatecode.AV18isOTPOK = false ;
         objgamotpvalidatecode.context.SetSubmitInitialConfig(context);
         objgamotpvalidatecode.initialize();
         Submit( executePrivateCatch,objgamotpvalidatecode);
         aP5_OneTimePasswordSDT=this.AV21OneTimePasswordSDT;
         aP6_Errors=this.AV13Errors;
         aP7_isOTPOK=this.AV18isOTPOK;
      }

      /// <summary>
      /// Called by Submit with the prepared instance as the state object. An exception is written
      /// to the event log and then rethrown, so it is not swallowed here.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamotpvalidatecode)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      /// <summary>
      /// Main flow. The fields that carry results between routines are reset first, and Now is read
      /// once so every expiry test and every timestamp written in this run uses the same instant.
      /// </summary>
      void executePrivate( )
      {
         // Tracing writes the inputs, including the full OTP SDT and login parameters, as status
         // messages only when the repository's Enabletracing is above zero.
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==+++GAMOTPValidateCode ====== START ---");
            context.StatusMessage( "GAMTrace-"+"Parm1:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV11CacheRepository.gxTpr_Id), 9, 0)));
            context.StatusMessage( "GAMTrace-"+"Parm2:"+AV9AuthenticationType.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"Parm3:"+AV19LoginTmpPar.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"Parm4:"+AV8Application.gxTpr_Guid);
            context.StatusMessage( "GAMTrace-"+"Parm5:"+StringUtil.Trim( AV29User.gxTpr_Guid)+context.GetMessage( "   IsAutoRegisteredUser:", "")+StringUtil.BoolToStr( AV29User.gxTpr_Isautoregistereduser));
            context.StatusMessage( "GAMTrace-"+"Parm6:"+AV21OneTimePasswordSDT.ToJSonString(false, true));
         }
         // This flag can be set by S121, S161 or S131 and is acted on only at the end of S131.
         AV36RevokeAllOTPAlives = false;
         AV20Now = DateTimeUtil.Now( context);
         AV18isOTPOK = false;
         AV31is2FA = false;
         AV30SessionsAlreadyProcessed = false;
         // Validation happens only at step 2 and only when the earlier step marked the user as OK;
         // in every other case nothing is read or written and isOTPOK stays false.
         if ( AV21OneTimePasswordSDT.gxTpr_Step == 2 )
         {
            if ( AV21OneTimePasswordSDT.gxTpr_Isuserok )
            {
               // Routing: generation type "totp" uses S161; any other type uses S141 when an
               // event-validation GUID is configured, otherwise S111. Each of the three paths ends
               // by calling S131 to update the user's OTP counters.
               if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Otp.gxTpr_Generationtype, "totp") == 0 )
               {
                  /* Execute user subroutine: 'VALIDATEGAMTOTPCODE' */
                  S161 ();
                  // Each subroutine resets returnInSub at its start; the caller checks it after
                  // the call and, when it is set, stops with cleanup instead of continuing.
                  if ( returnInSub )
                  {
                     cleanup();
                     return  ;
                  }
               }
               else
               {
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Otp.gxTpr_Eventvalidatecode)) )
                  {
                     /* Execute user subroutine: 'SEARCHOTPINSESSION' */
                     S111 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        return  ;
                     }
                  }
                  else
                  {
                     /* Execute user subroutine: 'EXECUTEEVENTSUBSCRIPTION' */
                     S141 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        return  ;
                     }
                  }
               }
               // S131 sets this flag when the failed attempts reach the lock limit, and then
               // revokes the codes itself, so the per-session update is skipped.
               if ( ! AV30SessionsAlreadyProcessed )
               {
                  /* Execute user subroutine: 'UPDATEOTPINSESSION' */
                  S151 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     return  ;
                  }
               }
               // Commits the session and user updates made by S131 and S151 as one step, after all
               // routines have run.
               context.CommitDataStores("gamotpvalidatecode",pr_default);
               // Isuserok is overwritten with the OTP result, so a rejected code turns a user
               // marked OK at step 1 into not OK in the caller's SDT.
               AV21OneTimePasswordSDT.gxTpr_Isuserok = AV18isOTPOK;
            }
         }
         // The end-of-run trace logs the user SDT, the OTP SDT and the collected errors.
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"&User:"+AV29User.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"&OneTimePassword:"+AV21OneTimePasswordSDT.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"&Errors:"+AV13Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-"+"==++-GAMOTPValidateCode ====== END !!!");
         }
         cleanup();
      }

      /// <summary>
      /// Session-code path: S121 looks up the hash of the code among the user's temporary sessions,
      /// and S131 then updates the user's OTP counters from that result.
      /// </summary>
      protected void S111( )
      {
         /* 'SEARCHOTPINSESSION' Routine */
         returnInSub = false;
         /* Execute user subroutine: 'BUSCAR_OTP_EN_SESSION' */
         S121 ();
         if (returnInSub) return;
         /* Execute user subroutine: 'ACTUALIZAR_ATRIBUTOS_USUARIO_OTP' */
         S131 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Event path: sends the application id, the user GUID and the submitted code as JSON, under
      /// the event name user-otp-validatecode, to the subscription whose GUID is configured on the
      /// authentication type.
      /// </summary>
      protected void S141( )
      {
         /* 'EXECUTEEVENTSUBSCRIPTION' Routine */
         returnInSub = false;
         AV22OTPEventSubscriptionSDT.gxTpr_Applicationid = AV8Application.gxTpr_Id;
         AV22OTPEventSubscriptionSDT.gxTpr_Userguid = AV29User.gxTpr_Guid;
         AV22OTPEventSubscriptionSDT.gxTpr_Otpcode = AV21OneTimePasswordSDT.gxTpr_Code;
         AV16ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
         AV16ExecuteEventSubscriptions_IN.gxTpr_Guid = StringUtil.Trim( AV9AuthenticationType.gxTpr_Otp.gxTpr_Eventvalidatecode);
         AV16ExecuteEventSubscriptions_IN.gxTpr_Event = "user-otp-validatecode";
         AV16ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV22OTPEventSubscriptionSDT.ToJSonString(false, true);
         new executeeventsubscriptionguid(context ).execute( AV11CacheRepository,  AV16ExecuteEventSubscriptions_IN, out  AV15EventOutput, out  AV17isEventOK) ;
         // A failed event call adds error 450 and leaves isOTPOK false. A successful call with an
         // empty answer falls through to S121, so the code must still match a temporary session's
         // stored hash before it is accepted.
         if ( AV17isEventOK )
         {
            // A non-empty answer is treated as a rejection. It is read as an ErrorSDT in JSON
            // form, and if it cannot be parsed the raw text becomes part of error 451. isOTPOK
            // stays false in both cases, so S131 counts a failed attempt.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15EventOutput)) )
            {
               AV12Error = new SdtErrorSDT(context);
               if ( AV12Error.FromJSonString(AV15EventOutput) )
               {
                  AV13Errors.Add(AV12Error, 0);
               }
               else
               {
                  AV12Error = new SdtErrorSDT(context);
                  AV12Error.gxTpr_Code = 451;
                  // The trimmed raw answer fills the first placeholder of the message for code
                  // 451; the other placeholder arguments are empty.
                  AV12Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV12Error.gxTpr_Code)), StringUtil.Trim( AV15EventOutput), "", "", "", "", "", "", "", "");
                  AV13Errors.Add(AV12Error, 0);
               }
            }
            else
            {
               /* Execute user subroutine: 'BUSCAR_OTP_EN_SESSION' */
               S121 ();
               if (returnInSub) return;
            }
         }
         else
         {
            AV12Error = new SdtErrorSDT(context);
            AV12Error.gxTpr_Code = 450;
            AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV12Error.gxTpr_Code));
            AV13Errors.Add(AV12Error, 0);
         }
         /* Execute user subroutine: 'ACTUALIZAR_ATRIBUTOS_USUARIO_OTP' */
         S131 ();
         // S131 runs on every outcome of the event path, including a failed call, so each
         // unsuccessful event check counts as a failed OTP attempt.
         if (returnInSub) return;
      }

      /// <summary>
      /// Finds the temporary (T) session whose stored OTP hash matches this user's code and checks its OTP
      /// expiry. When two-factor is in use, it also checks and may renew the application token
      /// expiry.
      /// </summary>
      protected void S121( )
      {
         /* 'BUSCAR_OTP_EN_SESSION' Routine */
         returnInSub = false;
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==SearchOTPInSession ++++++   AuthTypeName:"+AV19LoginTmpPar.gxTpr_Authenticationtypename);
         }
         // The result here is decided only by the lookup below, whatever earlier code left in this
         // flag.
         AV18isOTPOK = false;
         // The name is trimmed and lowercased because the query compares it with
         // LOWER(RTRIM(SesAutTypeName)); a name kept in mixed case would never match.
         AV10AuthenticationTypeName = StringUtil.Trim( StringUtil.Lower( AV19LoginTmpPar.gxTpr_Authenticationtypename));
         GXt_char1 = AV25SesOTP;
         // The stored session OTP is a hash of the trimmed user GUID followed by the trimmed code,
         // so the lookup compares hashes and never the plain code. For GUID "u1" and code "
         // 123456" the hashed input is "u1123456".
         new gamhash(context ).execute(  "sh5",  StringUtil.Trim( AV29User.gxTpr_Guid)+StringUtil.Trim( AV21OneTimePasswordSDT.gxTpr_Code), out  GXt_char1) ;
         AV25SesOTP = GXt_char1;
         // Row-found marker: 0 when no session matched, 1 when one did; it decides whether error
         // 455 is added below.
         AV37GXLvl101 = 0;
         /* Using cursor P00P92 */
         pr_default.execute(0, new Object[] {AV11CacheRepository.gxTpr_Id, AV8Application.gxTpr_Id, AV10AuthenticationTypeName, AV29User.gxTpr_Guid, AV25SesOTP});
         // Only the first matching row is used; the body ends with a break.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1150SesOTP = P00P92_A1150SesOTP[0];
            n1150SesOTP = P00P92_n1150SesOTP[0];
            A82SesSts = P00P92_A82SesSts[0];
            A286UserGUID = P00P92_A286UserGUID[0];
            n286UserGUID = P00P92_n286UserGUID[0];
            A1093SesAutTypeName = P00P92_A1093SesAutTypeName[0];
            n1093SesAutTypeName = P00P92_n1093SesAutTypeName[0];
            A1031SesAppId = P00P92_A1031SesAppId[0];
            n1031SesAppId = P00P92_n1031SesAppId[0];
            A1RepId = P00P92_A1RepId[0];
            A1152SesOTPExpire = P00P92_A1152SesOTPExpire[0];
            n1152SesOTPExpire = P00P92_n1152SesOTPExpire[0];
            A276SesToken = P00P92_A276SesToken[0];
            A259SesType = P00P92_A259SesType[0];
            A892SesAppTokenExp = P00P92_A892SesAppTokenExp[0];
            n892SesAppTokenExp = P00P92_n892SesAppTokenExp[0];
            A80SesDate = P00P92_A80SesDate[0];
            AV37GXLvl101 = 1;
            // An OTP is accepted if its expiry is at or after Now, with the exact instant
            // included. On success the session's token, type and app-token expiry are kept for the
            // 2FA check below and for S151.
            if ( A1152SesOTPExpire >= AV20Now )
            {
               AV18isOTPOK = true;
               AV28Token = StringUtil.Trim( A276SesToken);
               AV26SessionType = A259SesType;
               AV24SesAppTokenExp = A892SesAppTokenExp;
            }
            else
            {
               // A matching but expired code adds error 459 and sets the revoke flag, so S131
               // later calls the revoke procedure for this authentication type, application and
               // user.
               AV36RevokeAllOTPAlives = true;
               AV12Error = new SdtErrorSDT(context);
               AV12Error.gxTpr_Code = 459;
               AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV12Error.gxTpr_Code));
               AV13Errors.Add(AV12Error, 0);
            }
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
         // No row means the hash matched no temporary session for this repository, application,
         // authentication type and user. This covers a wrong code, a code already consumed by S151
         // (which clears SesOTP), and a code issued to another user.
         if ( AV37GXLvl101 == 0 )
         {
            AV12Error = new SdtErrorSDT(context);
            AV12Error.gxTpr_Code = 455;
            AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV12Error.gxTpr_Code));
            AV13Errors.Add(AV12Error, 0);
         }
         // ExpiredSession reports that the app token ran out or the security policy could not be
         // read; S151 uses it to still clear the OTP on that session.
         AV32ExpiredSession = false;
         // The 2FA branch runs only when two-factor is enabled in the login parameters, the user
         // opted in through Usetwofactorauthentication, and the OTP itself was accepted.
         if ( ( AV19LoginTmpPar.gxTpr_Twofactorauthentication.gxTpr_Enable ) && ( AV19LoginTmpPar.gxTpr_Usetwofactorauthentication ) && ( AV18isOTPOK == true ) )
         {
            AV31is2FA = true;
            // The app token must still be valid. For a user who is not auto-registered, on a
            // session of type 3, the expiry is renewed from the security policy: an
            // Oauthtokenexpire of 30 gives Now plus 60*30 = 1800 seconds. A value of zero or less,
            // or any other user or session type, stores MinValue.
            if ( AV24SesAppTokenExp >= AV20Now )
            {
               if ( ! AV29User.gxTpr_Isautoregistereduser && ( AV26SessionType == 3 ) )
               {
                  // The call assigns its error output to AV13Errors, and only a count of zero lets
                  // the renewal go ahead. Otherwise ExpiredSession is set while isOTPOK stays
                  // true, so S151 still takes the success update.
                  new gamgetsecuritypolicy(context ).execute( AV11CacheRepository,  AV29User.gxTpr_Guid, out  AV23SecurityPolicy, out  AV13Errors) ;
                  if ( AV13Errors.Count == 0 )
                  {
                     if ( AV23SecurityPolicy.gxTpr_Oauthtokenexpire > 0 )
                     {
                        AV24SesAppTokenExp = DateTimeUtil.TAdd( AV20Now, 60*(AV23SecurityPolicy.gxTpr_Oauthtokenexpire));
                     }
                     else
                     {
                        AV24SesAppTokenExp = DateTime.MinValue;
                     }
                  }
                  else
                  {
                     AV32ExpiredSession = true;
                  }
               }
               else
               {
                  AV24SesAppTokenExp = DateTime.MinValue;
               }
            }
            else
            {
               // An expired app token cancels the accepted OTP. isOTPOK turns false and error 412
               // is added, so S151 takes the expired-session update and S131 counts a failure.
               AV32ExpiredSession = true;
               AV18isOTPOK = false;
               AV12Error = new SdtErrorSDT(context);
               AV12Error.gxTpr_Code = 412;
               AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV12Error.gxTpr_Code));
               AV13Errors.Add(AV12Error, 0);
            }
         }
         // The expiry in this trace is formatted with the language's 12- or 24-hour time setting.
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"&isOTPOK:"+StringUtil.BoolToStr( AV18isOTPOK)+context.GetMessage( "   &is2FA:", "")+StringUtil.BoolToStr( AV31is2FA)+context.GetMessage( "   &ExpiredSession:", "")+StringUtil.BoolToStr( AV32ExpiredSession)+context.GetMessage( "   &SesAppTokenExp:", "")+context.localUtil.TToC( AV24SesAppTokenExp, 10, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")!=0) ? 0 : 1), 1, "/", ":", " ")+context.GetMessage( "   &Token:", "")+AV28Token);
         }
      }

      /// <summary>
      /// Saves the outcome on the session identified by repository and token. On success the code
      /// is consumed: SesOTP is cleared and SesOTPExpire set to Now, so the same code can never
      /// match the hash lookup again; SesLastAcc and SesAppTokenExp are written as well.
      /// </summary>
      protected void S151( )
      {
         /* 'UPDATEOTPINSESSION' Routine */
         returnInSub = false;
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==UpdateOTPInSession ++++++   &isOTPOK:"+StringUtil.BoolToStr( AV18isOTPOK));
         }
         // Gives the caller the token of the session that the accepted code belongs to.
         if ( AV18isOTPOK )
         {
            AV21OneTimePasswordSDT.gxTpr_Sessiontoken = AV28Token;
            n1152SesOTPExpire = false;
            n1150SesOTP = false;
            // This null flag is sent just before the app-token value, and false writes the value
            // rather than NULL. Without the 2FA branch the value is the one read from the row, so
            // it is written back unchanged; otherwise it is the renewed expiry or MinValue.
            n892SesAppTokenExp = false;
            /* Using cursor P00P93 */
            pr_default.execute(1, new Object[] {n892SesAppTokenExp, AV24SesAppTokenExp, AV20Now, AV20Now, AV11CacheRepository.gxTpr_Id, AV28Token});
            pr_default.close(1);
            // Marks the Session table as changed for the provider's smart cache, so cached reads
            // of it are not reused.
            pr_default.SmartCacheProvider.SetUpdated("Session") ;
         }
         else
         {
            // When no code was accepted, only a session flagged as expired by the 2FA check is
            // changed: its OTP is cleared and its expiry set to Now. A plain wrong code leaves
            // every session as it was.
            if ( AV32ExpiredSession )
            {
               n1152SesOTPExpire = false;
               n1150SesOTP = false;
               /* Using cursor P00P94 */
               pr_default.execute(2, new Object[] {AV20Now, AV11CacheRepository.gxTpr_Id, AV28Token});
               pr_default.close(2);
               pr_default.SmartCacheProvider.SetUpdated("Session") ;
            }
         }
      }

      /// <summary>
      /// Keeps the user's OTP counters. Success resets the failed attempts to 0. Failure adds one;
      /// at the configured limit the OTP is locked and attempts restart at 0, and when the lock
      /// count reaches its own limit the user is blocked and both counters restart. A limit of zero
      /// or less turns that step off.
      /// </summary>
      protected void S131( )
      {
         /* 'ACTUALIZAR_ATRIBUTOS_USUARIO_OTP' Routine */
         returnInSub = false;
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==UpdateUserOTPAttributes ++++++   "+StringUtil.BoolToStr( AV18isOTPOK));
         }
         if ( AV18isOTPOK )
         {
            // The SDT is changed in memory and the same value is written to the user row found by
            // GUID, so the caller's user object matches the database.
            AV29User.gxTpr_Otpfailedattempts = 0;
            n1149UserOTPFailedAttempts = false;
            /* Using cursor P00P95 */
            pr_default.execute(3, new Object[] {n1149UserOTPFailedAttempts, AV29User.gxTpr_Otpfailedattempts, AV29User.gxTpr_Guid});
            pr_default.close(3);
            pr_default.SmartCacheProvider.SetUpdated("User") ;
         }
         else
         {
            // Example: with a limit of 3 and 2 earlier failures the count becomes 3, which reaches
            // the limit and locks the OTP. With 1 earlier failure it becomes 2, and only the count
            // is saved by the last branch.
            AV29User.gxTpr_Otpfailedattempts = (short)(AV29User.gxTpr_Otpfailedattempts+1);
            if ( ( AV9AuthenticationType.gxTpr_Otp.gxTpr_Numberunsuccessfulretriestolockotp > 0 ) && ( AV29User.gxTpr_Otpfailedattempts >= AV9AuthenticationType.gxTpr_Otp.gxTpr_Numberunsuccessfulretriestolockotp ) )
            {
               AV29User.gxTpr_Otpnumberlocked = (short)(AV29User.gxTpr_Otpnumberlocked+1);
               AV29User.gxTpr_Otplastlockeddate = AV20Now;
               // Example: with a block limit of 2 and one earlier lock, this lock makes the count
               // 2. The user is then blocked: UserBlkLastDate is set to Now, both counters go back
               // to 0 and error 10 is added. If the count were still 1, only the OTP lock would be
               // saved, with error 420.
               if ( ( AV9AuthenticationType.gxTpr_Otp.gxTpr_Numberunsuccessfulretriestoblockuserbasedofotplocks > 0 ) && ( AV29User.gxTpr_Otpnumberlocked >= AV9AuthenticationType.gxTpr_Otp.gxTpr_Numberunsuccessfulretriestoblockuserbasedofotplocks ) )
               {
                  AV29User.gxTpr_Otpfailedattempts = 0;
                  AV29User.gxTpr_Otpnumberlocked = 0;
                  // Each nullable column in this update is sent with its null flag first; clearing
                  // the flags writes the real values.
                  n1153UserOTPLastLockedDate = false;
                  n1140UserOTPNumberLocked = false;
                  n1149UserOTPFailedAttempts = false;
                  n546UserBlkLastDate = false;
                  /* Using cursor P00P96 */
                  pr_default.execute(4, new Object[] {n1153UserOTPLastLockedDate, AV20Now, n1140UserOTPNumberLocked, AV29User.gxTpr_Otpnumberlocked, n1149UserOTPFailedAttempts, AV29User.gxTpr_Otpfailedattempts, n546UserBlkLastDate, AV20Now, AV29User.gxTpr_Guid});
                  pr_default.close(4);
                  pr_default.SmartCacheProvider.SetUpdated("User") ;
                  AV12Error = new SdtErrorSDT(context);
                  AV12Error.gxTpr_Code = 10;
                  AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV12Error.gxTpr_Code));
                  AV13Errors.Add(AV12Error, 0);
               }
               else
               {
                  AV29User.gxTpr_Otpfailedattempts = 0;
                  n1153UserOTPLastLockedDate = false;
                  n1140UserOTPNumberLocked = false;
                  n1149UserOTPFailedAttempts = false;
                  /* Using cursor P00P97 */
                  pr_default.execute(5, new Object[] {n1153UserOTPLastLockedDate, AV20Now, n1140UserOTPNumberLocked, AV29User.gxTpr_Otpnumberlocked, n1149UserOTPFailedAttempts, AV29User.gxTpr_Otpfailedattempts, AV29User.gxTpr_Guid});
                  pr_default.close(5);
                  pr_default.SmartCacheProvider.SetUpdated("User") ;
                  AV12Error = new SdtErrorSDT(context);
                  AV12Error.gxTpr_Code = 420;
                  AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV12Error.gxTpr_Code));
                  AV13Errors.Add(AV12Error, 0);
               }
               // A lock ends session handling here: executePrivate skips S151, and all outstanding
               // codes are revoked below instead.
               AV30SessionsAlreadyProcessed = true;
               AV36RevokeAllOTPAlives = true;
            }
            else
            {
               // Below the lock limit, only the increased attempt count is stored.
               n1149UserOTPFailedAttempts = false;
               /* Using cursor P00P98 */
               pr_default.execute(6, new Object[] {n1149UserOTPFailedAttempts, AV29User.gxTpr_Otpfailedattempts, AV29User.gxTpr_Guid});
               pr_default.close(6);
               pr_default.SmartCacheProvider.SetUpdated("User") ;
            }
         }
         // Set by an expired code in S121 or S161, or by a lock above. The revoke runs once, after
         // the counters have been saved.
         if ( AV36RevokeAllOTPAlives )
         {
            new gamotprevokecodesindb(context ).execute( AV11CacheRepository,  StringUtil.Trim( AV19LoginTmpPar.gxTpr_Authenticationtypename),  AV8Application,  AV29User) ;
         }
      }

      /// <summary>
      /// Validates a TOTP code against the user's stored secret and then requires a temporary (T),
      /// unexpired session, in the same way as the session-code path.
      /// </summary>
      protected void S161( )
      {
         /* 'VALIDATEGAMTOTPCODE' Routine */
         returnInSub = false;
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==ValidateGAMTOTPCode ++++++   AuthTypeName:"+AV19LoginTmpPar.gxTpr_Authenticationtypename);
         }
         /* Using cursor P00P99 */
         pr_default.execute(7, new Object[] {AV29User.gxTpr_Guid});
         // Reads the user's stored TOTP secret. Only the first row counts; if there is no row, the
         // field keeps the value it held before.
         while ( (pr_default.getStatus(7) != 101) )
         {
            A286UserGUID = P00P99_A286UserGUID[0];
            n286UserGUID = P00P99_n286UserGUID[0];
            A1159UserTOTPSecretKey = P00P99_A1159UserTOTPSecretKey[0];
            n1159UserTOTPSecretKey = P00P99_n1159UserTOTPSecretKey[0];
            AV35UserTOTPSecretKey = A1159UserTOTPSecretKey;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(7);
         // The secret is stored encrypted with the repository key and is decrypted here before
         // use; the result stays in this field for the rest of the run.
         AV33SecretKey = Decrypt64( AV35UserTOTPSecretKey, AV11CacheRepository.gxTpr_Key);
         // The trimmed code is checked with the fixed arguments SHA1, 6 and 30, not with values
         // taken from the OTP configuration.
         AV18isOTPOK = new SdtTOTPAuthenticator(context).verifytotpcode( AV33SecretKey, StringUtil.Trim( AV21OneTimePasswordSDT.gxTpr_Code), "SHA1", 6, 30);
         context.StatusMessage( "GAMTrace-"+"==ValidateGAMTOTPCode-&isOTPOK:"+StringUtil.BoolToStr( AV18isOTPOK));
         if ( AV18isOTPOK )
         {
            // A correct TOTP code alone does not log the user in. The flag is reset here and is
            // set to true again only if a temporary (T) session is found for this repository,
            // application, authentication type and user, and that session's OTP expiry is still in
            // the future.
            AV18isOTPOK = false;
            AV10AuthenticationTypeName = StringUtil.Trim( StringUtil.Lower( AV19LoginTmpPar.gxTpr_Authenticationtypename));
            // Plays the same role as AV37GXLvl101 in S121: 0 when no temporary session matched, 1
            // when one did.
            AV45GXLvl288 = 0;
            /* Using cursor P00P910 */
            pr_default.execute(8, new Object[] {AV11CacheRepository.gxTpr_Id, AV8Application.gxTpr_Id, AV10AuthenticationTypeName, AV29User.gxTpr_Guid});
            // Unlike S121, this query has no SesOTP condition, because the code was already
            // checked against the secret; the first temporary session for the user is taken.
            while ( (pr_default.getStatus(8) != 101) )
            {
               A1150SesOTP = P00P910_A1150SesOTP[0];
               n1150SesOTP = P00P910_n1150SesOTP[0];
               A82SesSts = P00P910_A82SesSts[0];
               A286UserGUID = P00P910_A286UserGUID[0];
               n286UserGUID = P00P910_n286UserGUID[0];
               A1093SesAutTypeName = P00P910_A1093SesAutTypeName[0];
               n1093SesAutTypeName = P00P910_n1093SesAutTypeName[0];
               A1031SesAppId = P00P910_A1031SesAppId[0];
               n1031SesAppId = P00P910_n1031SesAppId[0];
               A1RepId = P00P910_A1RepId[0];
               A1152SesOTPExpire = P00P910_A1152SesOTPExpire[0];
               n1152SesOTPExpire = P00P910_n1152SesOTPExpire[0];
               A276SesToken = P00P910_A276SesToken[0];
               A259SesType = P00P910_A259SesType[0];
               A892SesAppTokenExp = P00P910_A892SesAppTokenExp[0];
               n892SesAppTokenExp = P00P910_n892SesAppTokenExp[0];
               A80SesDate = P00P910_A80SesDate[0];
               AV45GXLvl288 = 1;
               // The session's OTP expiry still limits a TOTP login. An expired session sets the
               // revoke flag and adds error 459, as in S121.
               if ( A1152SesOTPExpire >= AV20Now )
               {
                  AV18isOTPOK = true;
                  AV28Token = StringUtil.Trim( A276SesToken);
                  AV26SessionType = A259SesType;
                  AV24SesAppTokenExp = A892SesAppTokenExp;
               }
               else
               {
                  AV36RevokeAllOTPAlives = true;
                  AV12Error = new SdtErrorSDT(context);
                  AV12Error.gxTpr_Code = 459;
                  AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV12Error.gxTpr_Code));
                  AV13Errors.Add(AV12Error, 0);
               }
               /* Exiting from a For First loop. */
               if (true) break;
            }
            pr_default.close(8);
            // A 455 error is added when no temporary (T) session matches. The same code is used when the
            // TOTP check itself fails, so callers cannot tell the two cases apart.
            if ( AV45GXLvl288 == 0 )
            {
               AV12Error = new SdtErrorSDT(context);
               AV12Error.gxTpr_Code = 455;
               AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV12Error.gxTpr_Code));
               AV13Errors.Add(AV12Error, 0);
            }
            AV32ExpiredSession = false;
            // This 2FA handling matches S121 line for line; both copies must change together or
            // the TOTP and session-code paths will grant different token lifetimes.
            if ( ( AV19LoginTmpPar.gxTpr_Twofactorauthentication.gxTpr_Enable ) && ( AV19LoginTmpPar.gxTpr_Usetwofactorauthentication ) && ( AV18isOTPOK == true ) )
            {
               AV31is2FA = true;
               if ( AV24SesAppTokenExp >= AV20Now )
               {
                  if ( ! AV29User.gxTpr_Isautoregistereduser && ( AV26SessionType == 3 ) )
                  {
                     new gamgetsecuritypolicy(context ).execute( AV11CacheRepository,  AV29User.gxTpr_Guid, out  AV23SecurityPolicy, out  AV13Errors) ;
                     if ( AV13Errors.Count == 0 )
                     {
                        if ( AV23SecurityPolicy.gxTpr_Oauthtokenexpire > 0 )
                        {
                           AV24SesAppTokenExp = DateTimeUtil.TAdd( AV20Now, 60*(AV23SecurityPolicy.gxTpr_Oauthtokenexpire));
                        }
                        else
                        {
                           AV24SesAppTokenExp = DateTime.MinValue;
                        }
                     }
                     else
                     {
                        AV32ExpiredSession = true;
                     }
                  }
                  else
                  {
                     AV24SesAppTokenExp = DateTime.MinValue;
                  }
               }
               else
               {
                  AV32ExpiredSession = true;
                  AV18isOTPOK = false;
                  AV12Error = new SdtErrorSDT(context);
                  AV12Error.gxTpr_Code = 412;
                  AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV12Error.gxTpr_Code));
                  AV13Errors.Add(AV12Error, 0);
               }
            }
            if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+"&isOTPOK:"+StringUtil.BoolToStr( AV18isOTPOK)+context.GetMessage( "   &is2FA:", "")+StringUtil.BoolToStr( AV31is2FA)+context.GetMessage( "   &ExpiredSession:", "")+StringUtil.BoolToStr( AV32ExpiredSession)+context.GetMessage( "   &SesAppTokenExp:", "")+context.localUtil.TToC( AV24SesAppTokenExp, 10, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")!=0) ? 0 : 1), 1, "/", ":", " ")+context.GetMessage( "   &Token:", "")+AV28Token);
            }
         }
         else
         {
            // A rejected TOTP code skips the session lookup entirely; S131 below then counts the
            // failed attempt.
            AV12Error = new SdtErrorSDT(context);
            AV12Error.gxTpr_Code = 455;
            AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV12Error.gxTpr_Code));
            AV13Errors.Add(AV12Error, 0);
         }
         /* Execute user subroutine: 'ACTUALIZAR_ATRIBUTOS_USUARIO_OTP' */
         S131 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Ends every run. Connections are closed only for a standalone instance, so a procedure
      /// called with a shared context never closes its caller's connections; ExitApp is then
      /// called.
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

      /// <summary>
      /// Has no body; each routine closes its cursor right after using it.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Gives every field its starting value and builds the data store providers. It runs before
      /// executePrivate on each entry point, so it must run before any routine reads these fields
      /// or buffers.
      /// </summary>
      public override void initialize( )
      {
         AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         // Starts at MinValue and is set from the clock at the start of executePrivate.
         AV20Now = (DateTime)(DateTime.MinValue);
         AV22OTPEventSubscriptionSDT = new SdtOTPEventSubscriptionSDT(context);
         AV16ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
         AV15EventOutput = "";
         AV12Error = new SdtErrorSDT(context);
         AV10AuthenticationTypeName = "";
         AV25SesOTP = "";
         GXt_char1 = "";
         scmdbuf = "";
         // Each result buffer is a one-element array: getResults writes the current row into index
         // 0, and the routines copy it into the A fields.
         P00P92_A1150SesOTP = new string[] {""} ;
         P00P92_n1150SesOTP = new bool[] {false} ;
         P00P92_A82SesSts = new string[] {""} ;
         P00P92_A286UserGUID = new string[] {""} ;
         P00P92_n286UserGUID = new bool[] {false} ;
         P00P92_A1093SesAutTypeName = new string[] {""} ;
         P00P92_n1093SesAutTypeName = new bool[] {false} ;
         P00P92_A1031SesAppId = new long[1] ;
         P00P92_n1031SesAppId = new bool[] {false} ;
         P00P92_A1RepId = new int[1] ;
         P00P92_A1152SesOTPExpire = new DateTime[] {DateTime.MinValue} ;
         P00P92_n1152SesOTPExpire = new bool[] {false} ;
         P00P92_A276SesToken = new string[] {""} ;
         P00P92_A259SesType = new short[1] ;
         P00P92_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P00P92_n892SesAppTokenExp = new bool[] {false} ;
         P00P92_A80SesDate = new DateTime[] {DateTime.MinValue} ;
         A1150SesOTP = "";
         A82SesSts = "";
         A286UserGUID = "";
         A1093SesAutTypeName = "";
         A1152SesOTPExpire = (DateTime)(DateTime.MinValue);
         A276SesToken = "";
         A892SesAppTokenExp = (DateTime)(DateTime.MinValue);
         A80SesDate = (DateTime)(DateTime.MinValue);
         AV28Token = "";
         AV24SesAppTokenExp = (DateTime)(DateTime.MinValue);
         AV23SecurityPolicy = new SdtSecurityPolicySDT(context);
         A87SesLastAcc = (DateTime)(DateTime.MinValue);
         A91SesLogDate = (DateTime)(DateTime.MinValue);
         A94SesEndDate = (DateTime)(DateTime.MinValue);
         A1153UserOTPLastLockedDate = (DateTime)(DateTime.MinValue);
         A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
         P00P99_A286UserGUID = new string[] {""} ;
         P00P99_n286UserGUID = new bool[] {false} ;
         P00P99_A1159UserTOTPSecretKey = new string[] {""} ;
         P00P99_n1159UserTOTPSecretKey = new bool[] {false} ;
         A1159UserTOTPSecretKey = "";
         AV35UserTOTPSecretKey = "";
         AV33SecretKey = "";
         P00P910_A1150SesOTP = new string[] {""} ;
         P00P910_n1150SesOTP = new bool[] {false} ;
         P00P910_A82SesSts = new string[] {""} ;
         P00P910_A286UserGUID = new string[] {""} ;
         P00P910_n286UserGUID = new bool[] {false} ;
         P00P910_A1093SesAutTypeName = new string[] {""} ;
         P00P910_n1093SesAutTypeName = new bool[] {false} ;
         P00P910_A1031SesAppId = new long[1] ;
         P00P910_n1031SesAppId = new bool[] {false} ;
         P00P910_A1RepId = new int[1] ;
         P00P910_A1152SesOTPExpire = new DateTime[] {DateTime.MinValue} ;
         P00P910_n1152SesOTPExpire = new bool[] {false} ;
         P00P910_A276SesToken = new string[] {""} ;
         P00P910_A259SesType = new short[1] ;
         P00P910_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P00P910_n892SesAppTokenExp = new bool[] {false} ;
         P00P910_A80SesDate = new DateTime[] {DateTime.MinValue} ;
         // The GAM data store helper defines no cursors, so this provider is built with no
         // buffers.
         pr_gam = new DataStoreProvider(context, new gamotpvalidatecode__gam(),
            new Object[][] {
            }
         );
         // The buffer groups are listed by cursor index and must follow the order of getCursors: 0
         // the session-by-hash query, 1 to 6 the updates (no results, so empty groups), 7 the TOTP
         // secret query, 8 the session query without a hash.
         pr_default = new DataStoreProvider(context, new gamotpvalidatecode__default(),
            new Object[][] {
                new Object[] {
               P00P92_A1150SesOTP, P00P92_n1150SesOTP, P00P92_A82SesSts, P00P92_A286UserGUID, P00P92_n286UserGUID, P00P92_A1093SesAutTypeName, P00P92_n1093SesAutTypeName, P00P92_A1031SesAppId, P00P92_n1031SesAppId, P00P92_A1RepId,
               P00P92_A1152SesOTPExpire, P00P92_n1152SesOTPExpire, P00P92_A276SesToken, P00P92_A259SesType, P00P92_A892SesAppTokenExp, P00P92_n892SesAppTokenExp, P00P92_A80SesDate
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00P99_A286UserGUID, P00P99_A1159UserTOTPSecretKey, P00P99_n1159UserTOTPSecretKey
               }
               , new Object[] {
               P00P910_A1150SesOTP, P00P910_n1150SesOTP, P00P910_A82SesSts, P00P910_A286UserGUID, P00P910_n286UserGUID, P00P910_A1093SesAutTypeName, P00P910_n1093SesAutTypeName, P00P910_A1031SesAppId, P00P910_n1031SesAppId, P00P910_A1RepId,
               P00P910_A1152SesOTPExpire, P00P910_n1152SesOTPExpire, P00P910_A276SesToken, P00P910_A259SesType, P00P910_A892SesAppTokenExp, P00P910_n892SesAppTokenExp, P00P910_A80SesDate
               }
            }
         );
      }

      /// <summary>
      /// Row-found marker for the session lookup in S121.
      /// </summary>
      private short AV37GXLvl101 ;
      private short A259SesType ;
      /// <summary>
      /// Session type of the matched row; type 3 is one of the conditions for renewing the app
      /// token.
      /// </summary>
      private short AV26SessionType ;
      private short A1149UserOTPFailedAttempts ;
      private short A1140UserOTPNumberLocked ;
      /// <summary>
      /// Row-found marker for the session lookup in S161.
      /// </summary>
      private short AV45GXLvl288 ;
      private int A1RepId ;
      private long A1031SesAppId ;
      private string AV15EventOutput ;
      private string AV10AuthenticationTypeName ;
      private string GXt_char1 ;
      private string scmdbuf ;
      private string A82SesSts ;
      private string A286UserGUID ;
      private string A1093SesAutTypeName ;
      private string A276SesToken ;
      /// <summary>
      /// Token of the matched session; S151 uses it with the repository id to find the row to
      /// update.
      /// </summary>
      private string AV28Token ;
      /// <summary>
      /// Read once per run, so all comparisons and written timestamps share one instant.
      /// </summary>
      private DateTime AV20Now ;
      private DateTime A1152SesOTPExpire ;
      private DateTime A892SesAppTokenExp ;
      private DateTime A80SesDate ;
      /// <summary>
      /// App-token expiry read from the matched session, possibly renewed or reset to MinValue by
      /// the 2FA branch, then written back by the success update.
      /// </summary>
      private DateTime AV24SesAppTokenExp ;
      private DateTime A87SesLastAcc ;
      private DateTime A91SesLogDate ;
      private DateTime A94SesEndDate ;
      private DateTime A1153UserOTPLastLockedDate ;
      private DateTime A546UserBlkLastDate ;
      /// <summary>
      /// The overall OTP result; it is returned to the caller and copied into the OTP SDT's
      /// Isuserok.
      /// </summary>
      private bool AV18isOTPOK ;
      /// <summary>
      /// When true at the end of S131, all outstanding codes for the user are revoked.
      /// </summary>
      private bool AV36RevokeAllOTPAlives ;
      private bool AV31is2FA ;
      /// <summary>
      /// True once S131 has locked the OTP; executePrivate then skips the per-session update.
      /// </summary>
      private bool AV30SessionsAlreadyProcessed ;
      /// <summary>
      /// Lets a routine tell its caller to stop; every routine resets it to false when it starts.
      /// </summary>
      private bool returnInSub ;
      private bool AV17isEventOK ;
      /// <summary>
      /// The n-prefixed fields are null indicators: selects fill them from wasNull, and updates
      /// send them as the flag before each nullable parameter.
      /// </summary>
      private bool n1150SesOTP ;
      private bool n286UserGUID ;
      private bool n1093SesAutTypeName ;
      private bool n1031SesAppId ;
      private bool n1152SesOTPExpire ;
      private bool n892SesAppTokenExp ;
      /// <summary>
      /// True when the 2FA check found the app token expired or could not read the security policy.
      /// </summary>
      private bool AV32ExpiredSession ;
      private bool n1149UserOTPFailedAttempts ;
      private bool n1153UserOTPLastLockedDate ;
      private bool n1140UserOTPNumberLocked ;
      private bool n546UserBlkLastDate ;
      private bool n1159UserTOTPSecretKey ;
      /// <summary>
      /// Hash of the user GUID and the code, compared with the session's SesOTP.
      /// </summary>
      private string AV25SesOTP ;
      private string A1150SesOTP ;
      private string A1159UserTOTPSecretKey ;
      private string AV35UserTOTPSecretKey ;
      /// <summary>
      /// The decrypted TOTP secret used by the verifier.
      /// </summary>
      private string AV33SecretKey ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtOneTimePasswordSDT aP5_OneTimePasswordSDT ;
      /// <summary>
      /// Provider for the default data store; all nine cursors of this procedure run through it by
      /// index.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private string[] P00P92_A1150SesOTP ;
      private bool[] P00P92_n1150SesOTP ;
      private string[] P00P92_A82SesSts ;
      private string[] P00P92_A286UserGUID ;
      private bool[] P00P92_n286UserGUID ;
      private string[] P00P92_A1093SesAutTypeName ;
      private bool[] P00P92_n1093SesAutTypeName ;
      private long[] P00P92_A1031SesAppId ;
      private bool[] P00P92_n1031SesAppId ;
      private int[] P00P92_A1RepId ;
      private DateTime[] P00P92_A1152SesOTPExpire ;
      private bool[] P00P92_n1152SesOTPExpire ;
      private string[] P00P92_A276SesToken ;
      private short[] P00P92_A259SesType ;
      private DateTime[] P00P92_A892SesAppTokenExp ;
      private bool[] P00P92_n892SesAppTokenExp ;
      private DateTime[] P00P92_A80SesDate ;
      private string[] P00P99_A286UserGUID ;
      private bool[] P00P99_n286UserGUID ;
      private string[] P00P99_A1159UserTOTPSecretKey ;
      private bool[] P00P99_n1159UserTOTPSecretKey ;
      private string[] P00P910_A1150SesOTP ;
      private bool[] P00P910_n1150SesOTP ;
      private string[] P00P910_A82SesSts ;
      private string[] P00P910_A286UserGUID ;
      private bool[] P00P910_n286UserGUID ;
      private string[] P00P910_A1093SesAutTypeName ;
      private bool[] P00P910_n1093SesAutTypeName ;
      private long[] P00P910_A1031SesAppId ;
      private bool[] P00P910_n1031SesAppId ;
      private int[] P00P910_A1RepId ;
      private DateTime[] P00P910_A1152SesOTPExpire ;
      private bool[] P00P910_n1152SesOTPExpire ;
      private string[] P00P910_A276SesToken ;
      private short[] P00P910_A259SesType ;
      private DateTime[] P00P910_A892SesAppTokenExp ;
      private bool[] P00P910_n892SesAppTokenExp ;
      private DateTime[] P00P910_A80SesDate ;
      private GXBaseCollection<SdtErrorSDT> aP6_Errors ;
      private bool aP7_isOTPOK ;
      private IDataStoreProvider pr_gam ;
      private GXBaseCollection<SdtErrorSDT> AV13Errors ;
      private SdtApplicationSDT AV8Application ;
      private SdtCacheRepository AV11CacheRepository ;
      private SdtCacheRepository_Authentication AV9AuthenticationType ;
      private SdtErrorSDT AV12Error ;
      private SdtExecuteEventSubscriptions_IN AV16ExecuteEventSubscriptions_IN ;
      private SdtLoginTmpParSDT AV19LoginTmpPar ;
      private SdtOneTimePasswordSDT AV21OneTimePasswordSDT ;
      private SdtOTPEventSubscriptionSDT AV22OTPEventSubscriptionSDT ;
      private SdtSecurityPolicySDT AV23SecurityPolicy ;
      private SdtUserSDT AV29User ;
   }

   /// <summary>
   /// SQL and result mapping for the default data store. The procedure calls cursors by their
   /// position in getCursors, so reordering entries here changes which statement every execute call
   /// runs.
   /// </summary>
   public class gamotpvalidatecode__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // The three queries are ForEachCursor and the six writes are UpdateCursor; the array
         // position is the index passed to pr_default.execute.
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new UpdateCursor(def[3])
         ,new UpdateCursor(def[4])
         ,new UpdateCursor(def[5])
         ,new UpdateCursor(def[6])
         ,new ForEachCursor(def[7])
         ,new ForEachCursor(def[8])
       };
    }

    /// <summary>
    /// Static, so the definitions are built once and shared by every instance.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       // Built on the first call; later calls reuse the same array.
       if ( def == null )
       {
          Object[] prmP00P92;
          // ParDef order must match the argument array passed to execute. For a parameter marked
          // Nullable the argument array carries a bool null flag before the value, which is why
          // cursor 1 gets six arguments for its five parameters.
          prmP00P92 = new Object[] {
          new ParDef("AV11CacheRepository__Id",GXType.Int32,9,0) ,
          new ParDef("AV8Application__Id",GXType.Int64,16,0) ,
          new ParDef("AV10AuthenticationTypeName",GXType.VarChar,20,0) ,
          new ParDef("AV29User__Guid",GXType.VarChar,40,0) ,
          new ParDef("AV25SesOTP",GXType.VarChar,100,0)
          };
          Object[] prmP00P93;
          prmP00P93 = new Object[] {
          new ParDef("SesAppTokenExp",GXType.DateTime,10,5){Nullable=true} ,
          new ParDef("SesOTPExpire",GXType.DateTime,10,5) ,
          new ParDef("SesLastAcc",GXType.DateTime,10,5) ,
          new ParDef("AV11CacheRepository__Id",GXType.Int32,9,0) ,
          new ParDef("AV28Token",GXType.Char,40,0)
          };
          Object[] prmP00P94;
          prmP00P94 = new Object[] {
          new ParDef("SesOTPExpire",GXType.DateTime,10,5) ,
          new ParDef("AV11CacheRepository__Id",GXType.Int32,9,0) ,
          new ParDef("AV28Token",GXType.Char,40,0)
          };
          Object[] prmP00P95;
          prmP00P95 = new Object[] {
          new ParDef("UserOTPFailedAttempts",GXType.Int16,4,0){Nullable=true} ,
          new ParDef("AV29User__Guid",GXType.VarChar,40,0)
          };
          Object[] prmP00P96;
          prmP00P96 = new Object[] {
          new ParDef("UserOTPLastLockedDate",GXType.DateTime,10,5){Nullable=true} ,
          new ParDef("UserOTPNumberLocked",GXType.Int16,4,0){Nullable=true} ,
          new ParDef("UserOTPFailedAttempts",GXType.Int16,4,0){Nullable=true} ,
          new ParDef("UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
          new ParDef("AV29User__Guid",GXType.VarChar,40,0)
          };
          Object[] prmP00P97;
          prmP00P97 = new Object[] {
          new ParDef("UserOTPLastLockedDate",GXType.DateTime,10,5){Nullable=true} ,
          new ParDef("UserOTPNumberLocked",GXType.Int16,4,0){Nullable=true} ,
          new ParDef("UserOTPFailedAttempts",GXType.Int16,4,0){Nullable=true} ,
          new ParDef("AV29User__Guid",GXType.VarChar,40,0)
          };
          Object[] prmP00P98;
          prmP00P98 = new Object[] {
          new ParDef("UserOTPFailedAttempts",GXType.Int16,4,0){Nullable=true} ,
          new ParDef("AV29User__Guid",GXType.VarChar,40,0)
          };
          Object[] prmP00P99;
          prmP00P99 = new Object[] {
          new ParDef("AV29User__Guid",GXType.VarChar,40,0)
          };
          Object[] prmP00P910;
          prmP00P910 = new Object[] {
          new ParDef("AV11CacheRepository__Id",GXType.Int32,9,0) ,
          new ParDef("AV8Application__Id",GXType.Int64,16,0) ,
          new ParDef("AV10AuthenticationTypeName",GXType.VarChar,20,0) ,
          new ParDef("AV29User__Guid",GXType.VarChar,40,0)
          };
          // P00P92 selects temporary sessions whose SesOTP equals the hash, and P00P910 drops that
          // test. Both compare LOWER(RTRIM(SesAutTypeName)) with a name already lowercased and
          // trimmed in code. The Session updates match on repository and token, and the user
          // updates on GUID.
          def = new CursorDef[] {
              new CursorDef("P00P92", "SELECT T1.SesOTP, T1.SesSts, T1.UserGUID, T1.SesAutTypeName, T1.SesAppId, T1.RepId, T1.SesOTPExpire, T1.SesToken, T1.SesType, T1.SesAppTokenExp, T1.SesDate FROM \"Session\" T1 WHERE (T1.RepId = :AV11CacheRepository__Id) AND (T1.SesAppId = :AV8Application__Id) AND (LOWER(RTRIM(T1.SesAutTypeName)) = ( :AV10AuthenticationTypeName)) AND (T1.UserGUID = ( :AV29User__Guid)) AND (T1.SesOTP = ( :AV25SesOTP)) AND (T1.SesSts = 'T') ORDER BY T1.RepId DESC, T1.SesAppId DESC, T1.SesAutTypeName, T1.UserGUID, T1.SesOTP DESC, T1.SesSts ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00P92,1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("P00P93", "UPDATE \"Session\" SET SesAppTokenExp=:SesAppTokenExp, SesOTPExpire=:SesOTPExpire, SesLastAcc=:SesLastAcc, SesOTP=''  WHERE RepId = :AV11CacheRepository__Id and SesToken = :AV28Token", GxErrorMask.GX_NOMASK,prmP00P93)
             ,new CursorDef("P00P94", "UPDATE \"Session\" SET SesOTPExpire=:SesOTPExpire, SesOTP=''  WHERE RepId = :AV11CacheRepository__Id and SesToken = :AV28Token", GxErrorMask.GX_NOMASK,prmP00P94)
             ,new CursorDef("P00P95", "UPDATE \"user\" SET UserOTPFailedAttempts=:UserOTPFailedAttempts  WHERE UserGUID = :AV29User__Guid", GxErrorMask.GX_NOMASK,prmP00P95)
             ,new CursorDef("P00P96", "UPDATE \"user\" SET UserOTPLastLockedDate=:UserOTPLastLockedDate, UserOTPNumberLocked=:UserOTPNumberLocked, UserOTPFailedAttempts=:UserOTPFailedAttempts, UserBlkLastDate=:UserBlkLastDate  WHERE UserGUID = :AV29User__Guid", GxErrorMask.GX_NOMASK,prmP00P96)
             ,new CursorDef("P00P97", "UPDATE \"user\" SET UserOTPLastLockedDate=:UserOTPLastLockedDate, UserOTPNumberLocked=:UserOTPNumberLocked, UserOTPFailedAttempts=:UserOTPFailedAttempts  WHERE UserGUID = :AV29User__Guid", GxErrorMask.GX_NOMASK,prmP00P97)
             ,new CursorDef("P00P98", "UPDATE \"user\" SET UserOTPFailedAttempts=:UserOTPFailedAttempts  WHERE UserGUID = :AV29User__Guid", GxErrorMask.GX_NOMASK,prmP00P98)
             ,new CursorDef("P00P99", "SELECT UserGUID, UserTOTPSecretKey FROM \"user\" WHERE UserGUID = ( :AV29User__Guid) ORDER BY UserGUID ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00P99,1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("P00P910", "SELECT SesOTP, SesSts, UserGUID, SesAutTypeName, SesAppId, RepId, SesOTPExpire, SesToken, SesType, SesAppTokenExp, SesDate FROM \"Session\" WHERE (RepId = :AV11CacheRepository__Id) AND (SesAppId = :AV8Application__Id) AND (LOWER(RTRIM(SesAutTypeName)) = ( :AV10AuthenticationTypeName)) AND (UserGUID = ( :AV29User__Guid)) AND (SesSts = 'T') ORDER BY RepId DESC, SesAppId DESC, SesAutTypeName, UserGUID, SesSts ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00P910,1, GxCacheFrequency.OFF ,false,true )
          };
       }
    }

    /// <summary>
    /// Copies the current row into the registered buffers, chosen by cursor index. Column numbers
    /// start at 1, and wasNull right after a read sets the matching null flag. Update cursors
    /// return no rows, so they have no case here.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Same layout as case 8, because both queries select the same eleven columns in the
             // same order; buffer positions follow the group registered for cursor 0 in
             // initialize.
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 50);
                ((bool[]) buf[1])[0] = rslt.wasNull();
                ((string[]) buf[2])[0] = rslt.getString(2, 1);
                ((string[]) buf[3])[0] = rslt.getString(3, 40);
                ((bool[]) buf[4])[0] = rslt.wasNull();
                ((string[]) buf[5])[0] = rslt.getString(4, 20);
                ((bool[]) buf[6])[0] = rslt.wasNull();
                ((long[]) buf[7])[0] = rslt.getLong(5);
                ((bool[]) buf[8])[0] = rslt.wasNull();
                ((int[]) buf[9])[0] = rslt.getInt(6);
                ((DateTime[]) buf[10])[0] = rslt.getGXDateTime(7);
                ((bool[]) buf[11])[0] = rslt.wasNull();
                ((string[]) buf[12])[0] = rslt.getString(8, 40);
                ((short[]) buf[13])[0] = rslt.getShort(9);
                ((DateTime[]) buf[14])[0] = rslt.getGXDateTime(10);
                ((bool[]) buf[15])[0] = rslt.wasNull();
                ((DateTime[]) buf[16])[0] = rslt.getGXDateTime(11);
                return;
             // Only three buffers are registered for cursor 7, so the GUID's null flag is not
             // read.
             case 7 :
                ((string[]) buf[0])[0] = rslt.getVarchar(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 100);
                ((bool[]) buf[2])[0] = rslt.wasNull();
                return;
             case 8 :
                ((string[]) buf[0])[0] = rslt.getString(1, 50);
                ((bool[]) buf[1])[0] = rslt.wasNull();
                ((string[]) buf[2])[0] = rslt.getString(2, 1);
                ((string[]) buf[3])[0] = rslt.getString(3, 40);
                ((bool[]) buf[4])[0] = rslt.wasNull();
                ((string[]) buf[5])[0] = rslt.getString(4, 20);
                ((bool[]) buf[6])[0] = rslt.wasNull();
                ((long[]) buf[7])[0] = rslt.getLong(5);
                ((bool[]) buf[8])[0] = rslt.wasNull();
                ((int[]) buf[9])[0] = rslt.getInt(6);
                ((DateTime[]) buf[10])[0] = rslt.getGXDateTime(7);
                ((bool[]) buf[11])[0] = rslt.wasNull();
                ((string[]) buf[12])[0] = rslt.getString(8, 40);
                ((short[]) buf[13])[0] = rslt.getShort(9);
                ((DateTime[]) buf[14])[0] = rslt.getGXDateTime(10);
                ((bool[]) buf[15])[0] = rslt.wasNull();
                ((DateTime[]) buf[16])[0] = rslt.getGXDateTime(11);
                return;
       }
    }

 }

 /// <summary>
 /// Helper for the GAM data store. It defines no cursors, which matches the empty buffer set given
 /// to pr_gam in initialize, and getResults has no cases.
 /// </summary>
 public class gamotpvalidatecode__gam : DataStoreHelperBase, IDataStoreHelper
 {
    public ICursor[] getCursors( )
    {
       cursorDefinitions();
       return new Cursor[] {
     };
 }

 private static CursorDef[] def;
 private void cursorDefinitions( )
 {
    if ( def == null )
    {
       def= new CursorDef[] {
       };
    }
 }

 public void getResults( int cursor ,
                         IFieldGetter rslt ,
                         Object[] buf )
 {
    switch ( cursor )
    {
    }
 }

}

}
