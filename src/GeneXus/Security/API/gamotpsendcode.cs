/*
 * Sends a one-time password code for a user of an application. If the repository's OTP settings
 * name an event-subscription GUID, S121 sends the code through that event, using
 * executeeventsubscriptionguid with the shared context, and turns the handler's text output into
 * errors. Otherwise S111 builds an HTML mail body from the OTP settings and passes it to
 * gamsendemail. Both paths report through one error collection and one success flag, and success
 * is reported only when no error was added.
 */
namespace GeneXus.Security.API {
   using System;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Utils;
   using GeneXus.Procedure;
   using GeneXus.Application;

   public class gamotpsendcode : GXProcedure
   {

      /// <summary>
      /// The standalone constructor creates and owns a context, and IsMain lets cleanup close its
      /// connections. The other constructor borrows the caller's context.
      /// </summary>
      public gamotpsendcode( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamotpsendcode( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The outputs start as an empty error list and false. initialize then replaces the
      /// collection with a new empty one, so errors never carry over between calls.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtCacheRepository_Authentication aP1_AuthenticationType ,
                           SdtApplicationSDT aP2_Application ,
                           SdtUserSDT aP3_User ,
                           SdtOneTimePasswordSDT aP4_OneTimePassword ,
                           out GXBaseCollection<SdtErrorSDT> aP5_Errors ,
                           out bool aP6_isSendOK )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV9AuthenticationType = aP1_AuthenticationType;
         this.AV8Application = aP2_Application;
         this.AV19User = aP3_User;
         this.AV17OneTimePassword = aP4_OneTimePassword;
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         this.AV21isSendOK = false ;
         initialize();
         executePrivate();
         aP5_Errors=this.AV12Errors;
         aP6_isSendOK=this.AV21isSendOK;
      }

      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              SdtCacheRepository_Authentication aP1_AuthenticationType ,
                              SdtApplicationSDT aP2_Application ,
                              SdtUserSDT aP3_User ,
                              SdtOneTimePasswordSDT aP4_OneTimePassword ,
                              out GXBaseCollection<SdtErrorSDT> aP5_Errors )
      {
         // This returns the send flag, while the errors still come back through out.
         execute(aP0_CacheRepository, aP1_AuthenticationType, aP2_Application, aP3_User, aP4_OneTimePassword, out aP5_Errors, out aP6_isSendOK);
         return AV21isSendOK ;
      }

      /// <summary>
      /// Runs the work on a new instance that takes this context's submit configuration, with
      /// executePrivateCatch as the callback.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtCacheRepository_Authentication aP1_AuthenticationType ,
                                 SdtApplicationSDT aP2_Application ,
                                 SdtUserSDT aP3_User ,
                                 SdtOneTimePasswordSDT aP4_OneTimePassword ,
                                 out GXBaseCollection<SdtErrorSDT> aP5_Errors ,
                                 out bool aP6_isSendOK )
      {
         gamotpsendcode objgamotpsendcode;
         objgamotpsendcode = new gamotpsendcode();
         objgamotpsendcode.AV10CacheRepository = aP0_CacheRepository;
         objgamotpsendcode.AV9AuthenticationType = aP1_AuthenticationType;
         objgamotpsendcode.AV8Application = aP2_Application;
         objgamotpsendcode.AV19User = aP3_User;
         objgamotpsendcode.AV17OneTimePassword = aP4_OneTimePassword;
         objgamotpsendcode.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamotpsendcode.AV21isSendOK = false ;
         objgamotpsendcode.context.SetSubmitInitialConfig(context);
         objgamotpsendcode.initialize();
         Submit( executePrivateCatch,objgamotpsendcode);
         aP5_Errors=this.AV12Errors;
         aP6_isSendOK=this.AV21isSendOK;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamotpsendcode)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Logs the exception and rethrows it, so the failure is not hidden.
            GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMOTPSendCode ====== START ---") ;
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV10CacheRepository.gxTpr_Id), 9, 0))) ;
            context.StatusMessage( "GAMTrace-Parm2:"+((GxUserType)(AV9AuthenticationType)).ToJSonString(false, true)) ;
         }
         AV21isSendOK = false ;
         // A non-blank event GUID in the OTP settings chooses the event route. A blank or
         // all-space value falls back to email.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Otp.gxTpr_Eventsendcode)) )
         {
            /* Execute user subroutine: 'DO SEND CODE BY USER EVENT' */
            S121 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else
         {
            /* Execute user subroutine: 'DO SEND OTP BY EMAIL' */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         // The trace serializes the collected errors, so an empty list here goes with a successful
         // send.
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-OTP &Errors:"+AV12Errors.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-==++-GAMOTPSendCode ====== END !!!") ;
         }
         cleanup();
      }

      /// <summary>
      /// Builds the subject and body replacement texts and sends the mail. isSendOK is set only if
      /// gamsendemail reports no errors.
      /// </summary>
      protected void S111( )
      {
         /* 'DO SEND OTP BY EMAIL' Routine */
         returnInSub = false;
         AV22TextToRepalceSubject = StringUtil.Trim( AV8Application.gxTpr_Name);
         AV23MailMessageBody = StringUtil.Trim( AV9AuthenticationType.gxTpr_Otp.gxTpr_Mailmessagebodyhtml);
         // StringSearch is used as a position test, and a value above 0 means the token occurs.
         AV24PosCode = (short)(StringUtil.StringSearch( AV23MailMessageBody, "%1", 1));
         if ( AV24PosCode > 0 )
         {
            AV25PosCode2 = (short)(StringUtil.StringSearch( AV23MailMessageBody, "%2", 1));
            if ( AV25PosCode2 > 0 )
            {
               // The body is formatted only when both %1 and %2 are present. %1 becomes the
               // application name, and %2 is passed as the literal "%2" so it stays in the body.
               // For example, "Code for %1: %2" with the application "Portal" becomes "Code for
               // Portal: %2".
               AV23MailMessageBody = StringUtil.Format( AV23MailMessageBody, StringUtil.Trim( AV8Application.gxTpr_Name), "%2", "", "", "", "", "", "", "");
            }
         }
         // The trimmed OTP code is passed separately as the body replacement text, next to the
         // body that still holds %2.
         AV26TextToRepalceBody = StringUtil.Trim( AV17OneTimePassword.gxTpr_Code);
         // AV20OLDUserEmail is passed as it stands after initialize, and gamsendemail returns its
         // errors into AV12Errors.
         new gamsendemail(context ).execute(  AV10CacheRepository,  "OTP",  AV20OLDUserEmail,  AV19User,  AV9AuthenticationType.gxTpr_Otp.gxTpr_Mailmessagesubject,  AV23MailMessageBody,  AV22TextToRepalceSubject,  AV26TextToRepalceBody, out  AV12Errors) ;
         if ( AV12Errors.Count == 0 )
         {
            AV21isSendOK = true;
         }
      }

      /// <summary>
      /// Sends the code by raising the "user-otp-sendcode" event on the configured subscription.
      /// The handler's text output is read as an error report.
      /// </summary>
      protected void S121( )
      {
         /* 'DO SEND CODE BY USER EVENT' Routine */
         returnInSub = false;
         // The event payload carries the application id, the user GUID and the OTP code, and is
         // serialized below as the input JSON.
         AV18OTPEventSubscriptionSDT.gxTpr_Applicationid = AV8Application.gxTpr_Id;
         AV18OTPEventSubscriptionSDT.gxTpr_Userguid = AV19User.gxTpr_Guid;
         AV18OTPEventSubscriptionSDT.gxTpr_Otpcode = AV17OneTimePassword.gxTpr_Code;
         AV14ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
         // The GUID is trimmed here. executeeventsubscriptionguid builds its cache key from the
         // trimmed value and sends its query with the value as given.
         AV14ExecuteEventSubscriptions_IN.gxTpr_Guid = StringUtil.Trim( AV9AuthenticationType.gxTpr_Otp.gxTpr_Eventsendcode);
         AV14ExecuteEventSubscriptions_IN.gxTpr_Event = "user-otp-sendcode";
         AV14ExecuteEventSubscriptions_IN.gxTpr_Input_json = ((GxUserType)(AV18OTPEventSubscriptionSDT)).ToJSonString(false, true);
         // With the shared context, the called procedure does not close this procedure's
         // connections. Its success flag means a subscription was found and its handler was
         // called.
         new executeeventsubscriptionguid(context ).execute(  AV10CacheRepository,  AV14ExecuteEventSubscriptions_IN, out  AV13EventOutput, out  AV15isEventOK) ;
         // A false flag means no subscription was found for the GUID, and that becomes error 445.
         if ( AV15isEventOK )
         {
            // Empty output from the handler counts as success. Any text it returns is treated as
            // an error.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13EventOutput)) )
            {
               AV11Error = new SdtErrorSDT(context);
               // Output that parses as an ErrorSDT is added as given, with the handler's own code
               // and message.
               if ( AV11Error.FromJSonString(AV13EventOutput, null) )
               {
                  AV12Errors.Add(AV11Error, 0);
               }
               else
               {
                  // Output that does not parse becomes error 446, whose message text is formatted
                  // with the trimmed raw output in place of its first token.
                  AV11Error = new SdtErrorSDT(context);
                  AV11Error.gxTpr_Code = 446;
                  AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code), StringUtil.Trim( AV13EventOutput), "", "", "", "", "", "", "", "");
                  AV12Errors.Add(AV11Error, 0);
               }
            }
            else
            {
               AV21isSendOK = true;
            }
         }
         else
         {
            AV11Error = new SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 445;
            AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code);
            AV12Errors.Add(AV11Error, 0);
         }
      }

      /// <summary>
      /// CloseOpenCursors is empty because this procedure opens no cursors. Connections are closed
      /// only in standalone use.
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
      /// Resets the working fields and creates new SDT instances before each run, so values from an
      /// earlier call are not reused.
      /// </summary>
      public override void initialize( )
      {
         AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV22TextToRepalceSubject = "";
         AV23MailMessageBody = "";
         AV26TextToRepalceBody = "";
         AV20OLDUserEmail = "";
         AV18OTPEventSubscriptionSDT = new SdtOTPEventSubscriptionSDT(context);
         AV14ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
         AV13EventOutput = "";
         AV11Error = new SdtErrorSDT(context);
      }

      /// <summary>
      /// These hold the 1-based positions of %1 and %2 in the mail body, where 0 means the token
      /// was not found.
      /// </summary>
      private short AV24PosCode ;
      private short AV25PosCode2 ;
      private string AV13EventOutput ;
      private bool AV21isSendOK ;
      private bool returnInSub ;
      private bool AV15isEventOK ;
      private string AV22TextToRepalceSubject ;
      private string AV23MailMessageBody ;
      private string AV26TextToRepalceBody ;
      private string AV20OLDUserEmail ;
      private GXBaseCollection<SdtErrorSDT> aP5_Errors ;
      private bool aP6_isSendOK ;
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
      private SdtApplicationSDT AV8Application ;
      private SdtCacheRepository AV10CacheRepository ;
      private SdtCacheRepository_Authentication AV9AuthenticationType ;
      private SdtErrorSDT AV11Error ;
      private SdtExecuteEventSubscriptions_IN AV14ExecuteEventSubscriptions_IN ;
      private SdtOneTimePasswordSDT AV17OneTimePassword ;
      private SdtOTPEventSubscriptionSDT AV18OTPEventSubscriptionSDT ;
      private SdtUserSDT AV19User ;
   }

}
