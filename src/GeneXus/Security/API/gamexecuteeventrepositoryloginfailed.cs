/*
 * Handles a failed repository login by notifying the subscribers of the repository-loginfailed
 * event and collecting any error they send back. executePrivate scans the earlier errors for code
 * 11 or 18, and it runs S111 only when one of those codes is found. S111 first asks
 * executeeventsubscriptions, in check-only mode, whether the event should run at all. If so, it
 * builds a session that describes the failed attempt, serialises it to JSON and fires the event
 * for real. The output error collection starts empty. It gains an entry only when a subscriber
 * returns an error with both a code and a message.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   public class gamexecuteeventrepositoryloginfailed : GXProcedure
   {
      public gamexecuteeventrepositoryloginfailed( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamexecuteeventrepositoryloginfailed( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The inputs are stored in fields and a new empty error collection is created;
      /// executePrivate then fills that collection, and it is handed back through aP5_Errors.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserName ,
                           SdtLoginTmpParSDT aP2_LoginTmpPar ,
                           SdtSessionSDT aP3_Session ,
                           GXBaseCollection<SdtErrorSDT> aP4_LastErrors ,
                           out GXBaseCollection<SdtErrorSDT> aP5_Errors )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV25UserName = aP1_UserName;
         this.AV19LoginTmpPar = aP2_LoginTmpPar;
         this.AV22Session = aP3_Session;
         this.AV18LastErrors = aP4_LastErrors;
         this.AV28Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // The initialize call replaces AV28Errors with another new empty collection, so every run
         // starts with no output errors.
         initialize();
         executePrivate();
         aP5_Errors=this.AV28Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       string aP1_UserName ,
                                                       SdtLoginTmpParSDT aP2_LoginTmpPar ,
                                                       SdtSessionSDT aP3_Session ,
                                                       GXBaseCollection<SdtErrorSDT> aP4_LastErrors )
      {
         execute(aP0_CacheRepository, aP1_UserName, aP2_LoginTmpPar, aP3_Session, aP4_LastErrors, out aP5_Errors);
         return AV28Errors ;
      }

      /// <summary>
      /// The inputs are copied into a new standalone instance, which takes the caller's settings
      /// through SetSubmitInitialConfig before Submit queues it.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_UserName ,
                                 SdtLoginTmpParSDT aP2_LoginTmpPar ,
                                 SdtSessionSDT aP3_Session ,
                                 GXBaseCollection<SdtErrorSDT> aP4_LastErrors ,
                                 out GXBaseCollection<SdtErrorSDT> aP5_Errors )
      {
         gamexecuteeventrepositoryloginfailed objgamexecuteeventrepositoryloginfailed;
         objgamexecuteeventrepositoryloginfailed = new gamexecuteeventrepositoryloginfailed();
         objgamexecuteeventrepositoryloginfailed.AV10CacheRepository = aP0_CacheRepository;
         objgamexecuteeventrepositoryloginfailed.AV25UserName = aP1_UserName;
         objgamexecuteeventrepositoryloginfailed.AV19LoginTmpPar = aP2_LoginTmpPar;
         objgamexecuteeventrepositoryloginfailed.AV22Session = aP3_Session;
         objgamexecuteeventrepositoryloginfailed.AV18LastErrors = aP4_LastErrors;
         objgamexecuteeventrepositoryloginfailed.AV28Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamexecuteeventrepositoryloginfailed.context.SetSubmitInitialConfig(context);
         objgamexecuteeventrepositoryloginfailed.initialize();
         Submit( executePrivateCatch,objgamexecuteeventrepositoryloginfailed);
         aP5_Errors=this.AV28Errors;
      }

      /// <summary>
      /// This runs on the instance passed as stateInfo; an exception is written to the event log
      /// and then rethrown.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            gamexecuteeventrepositoryloginfailed objgamexecuteeventrepositoryloginfailed;
            objgamexecuteeventrepositoryloginfailed = (gamexecuteeventrepositoryloginfailed)(stateInfo);
            objgamexecuteeventrepositoryloginfailed.executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // When the repository's Enabletracing value is positive, each input is written as a
         // status message, and the objects are serialised to JSON.
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMExecuteEventRepositoryLoginFailed ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV10CacheRepository.gxTpr_Id), 9, 0));
            context.StatusMessage( "GAMTrace-Parm2:"+AV25UserName);
            context.StatusMessage( "GAMTrace-Parm3:"+AV19LoginTmpPar.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-Parm4:"+AV22Session.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-Parm5:"+AV18LastErrors.ToJSonString(false));
         }
         // This is a linear scan over the 1-based collection that stops at the first code 11 or
         // 18. For example, codes [5, 18, 11] stop at the second item with the flag set. An empty
         // LastErrors leaves the flag false, so no event is fired and the output stays empty.
         AV30isErrorOK = false;
         AV32GXV1 = 1;
         while ( AV32GXV1 <= AV18LastErrors.Count )
         {
            AV29OneError = ((SdtErrorSDT)AV18LastErrors.Item(AV32GXV1));
            if ( ( AV29OneError.gxTpr_Code == 11 ) || ( AV29OneError.gxTpr_Code == 18 ) )
            {
               AV30isErrorOK = true;
               if (true) break;
            }
            AV32GXV1 = (int)(AV32GXV1+1);
         }
         if ( AV30isErrorOK )
         {
            /* Execute user subroutine: 'CATCH.PASSWORDNOMATCH' */
            S111 ();
            // If the subroutine asks for an early return, cleanup runs here and the END trace is
            // skipped.
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         // The closing trace logs the collected output errors before cleanup.
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Errors:"+AV28Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMExecuteEventRepositoryLoginFailed ====== END !!!");
         }
         cleanup();
      }

      /// <summary>
      /// The first call uses Onlycheck true and no input JSON. If it reports AV15isEventOK as
      /// false, the routine ends with no session built and no error added.
      /// </summary>
      protected void S111( )
      {
         /* 'CATCH.PASSWORDNOMATCH' Routine */
         returnInSub = false;
         AV13ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
         AV13ExecuteEventSubscriptions_IN.gxTpr_Event = "repository-loginfailed";
         AV13ExecuteEventSubscriptions_IN.gxTpr_Onlycheck = true;
         new executeeventsubscriptions(context ).execute( AV10CacheRepository,  AV13ExecuteEventSubscriptions_IN, out  AV12EventOutput, out  AV15isEventOK) ;
         if ( AV15isEventOK )
         {
            AV20Now = DateTimeUtil.Now( context);
            AV14FailedSession = new SdtSessionSDT(context);
            // A session whose token is not blank after RTrim is cloned whole. Otherwise a session
            // describing the attempt is assembled from the login parameters and the repository.
            if ( StringUtil.Len( StringUtil.RTrim( AV22Session.gxTpr_Token)) > 0 )
            {
               AV14FailedSession = (SdtSessionSDT)(AV22Session.Clone());
            }
            else
            {
               AV14FailedSession.gxTpr_Token = "";
               AV14FailedSession.gxTpr_Date = AV20Now;
               AV14FailedSession.gxTpr_Loginretrycount = 0;
               AV14FailedSession.gxTpr_Status = "R";
               AV14FailedSession.gxTpr_Type = AV19LoginTmpPar.gxTpr_Sessiontype;
               // The authentication type name passes through a temporary by ref, so
               // gamvalidrepositoryauthenticationtype may rewrite it. The result is stored back
               // into the login parameters before composeuserlogin reads it.
               GXt_char1 = AV19LoginTmpPar.gxTpr_Authenticationtypename;
               new gamvalidrepositoryauthenticationtype(context ).execute(  AV10CacheRepository,  false, out  AV31MasterAuthRepositoryGUID, ref  GXt_char1, out  AV8AuthenticationType, out  AV17isValidAuthType) ;
               AV19LoginTmpPar.gxTpr_Authenticationtypename = GXt_char1;
               // A non-blank Authenticationimpersonate selects the type's Impersonate name instead
               // of its Name. That chosen name goes into the session and is also used to look up
               // the user.
               if ( StringUtil.Len( StringUtil.RTrim( AV19LoginTmpPar.gxTpr_Authenticationimpersonate)) > 0 )
               {
                  AV16isImpersonate = true;
                  AV9AuthenticationTypeName = AV8AuthenticationType.gxTpr_Impersonate;
               }
               else
               {
                  AV9AuthenticationTypeName = AV8AuthenticationType.gxTpr_Name;
               }
               AV14FailedSession.gxTpr_Authenticationtypename = AV9AuthenticationTypeName;
               AV14FailedSession.gxTpr_Authenticationtype = AV8AuthenticationType.gxTpr_Type;
               GXt_char1 = "";
               new composeuserlogin(context ).execute(  AV10CacheRepository.gxTpr_Namespace,  AV19LoginTmpPar.gxTpr_Authenticationtypename,  AV25UserName, out  GXt_char1) ;
               AV14FailedSession.gxTpr_Authenticatedlogin = GXt_char1;
               AV23User = new SdtUserSDT(context);
               // If the lookup reports any error, the errors are cleared and a placeholder user is
               // built instead. It has an empty GUID, the repository namespace and the type's own
               // Name, and it uses the typed user name as both name and email.
               new usergetbylogin(context ).execute( AV9AuthenticationTypeName,  AV25UserName, out  AV23User, out  AV24UserLoginErrors) ;
               if ( AV24UserLoginErrors.Count > 0 )
               {
                  AV24UserLoginErrors.Clear();
                  AV23User.gxTpr_Guid = "";
                  AV23User.gxTpr_Namespace = AV10CacheRepository.gxTpr_Namespace;
                  AV23User.gxTpr_Authenticationtypename = AV8AuthenticationType.gxTpr_Name;
                  AV23User.gxTpr_Name = AV25UserName;
                  AV23User.gxTpr_Email = AV25UserName;
               }
               AV14FailedSession.gxTpr_User = AV23User;
               // A user counts as anonymous when its GUID equals the repository's anonymous user
               // GUID, when it is auto-registered, or when its GUID is blank. The placeholder user
               // built above therefore always ends up anonymous.
               if ( ( StringUtil.StrCmp(AV14FailedSession.gxTpr_User.gxTpr_Guid, AV10CacheRepository.gxTpr_Anonymoususerguid) == 0 ) || AV23User.gxTpr_Isautoregistereduser || ( StringUtil.Len( StringUtil.RTrim( AV23User.gxTpr_Guid)) == 0 ) )
               {
                  AV14FailedSession.gxTpr_Isanonymous = true;
               }
               else
               {
                  AV14FailedSession.gxTpr_Isanonymous = false;
               }
               // The security policy is fetched for the session user's GUID only while
               // AV21SecurityPolicy still has Id 0; the policy held at that point is then copied
               // into the session.
               if ( 0 == AV21SecurityPolicy.gxTpr_Id )
               {
                  new gamgetsecuritypolicy(context ).execute(  AV10CacheRepository,  AV14FailedSession.gxTpr_User.gxTpr_Guid, out  AV21SecurityPolicy, out  AV26SecPolErrors) ;
               }
               AV14FailedSession.gxTpr_Securitypolicy = AV21SecurityPolicy;
               GXt_char1 = "";
               // The IP address and browser id come from helper procedures. Both the initial and
               // the last URL take the login parameter's Fromurl, and the last access time reuses
               // the same Now as the session date.
               new gamreturncurrentipaddress(context ).execute( out  GXt_char1) ;
               AV14FailedSession.gxTpr_Initialipaddress = GXt_char1;
               GXt_int2 = 0;
               new gamreturncurrentbrowserid(context ).execute( out  GXt_int2) ;
               AV14FailedSession.gxTpr_Browserid = GXt_int2;
               new gamreturncurrenturl(context ).execute( out  AV11CurrentURL) ;
               AV14FailedSession.gxTpr_Initialurl = AV19LoginTmpPar.gxTpr_Fromurl;
               AV14FailedSession.gxTpr_Lastaccess = AV20Now;
               AV14FailedSession.gxTpr_Lasturl = AV19LoginTmpPar.gxTpr_Fromurl;
               AV14FailedSession.gxTpr_Initialproperties = AV19LoginTmpPar.gxTpr_Initialproperties;
               AV14FailedSession.gxTpr_Applicationid = AV19LoginTmpPar.gxTpr_Applicationid;
               AV14FailedSession.gxTpr_Initialdeviceid = AV19LoginTmpPar.gxTpr_Deviceid;
            }
            // With tracing on, the finished session is logged as JSON before the event fires.
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMExecuteEventRepositoryLoginFailed - &FailedSession:"+AV14FailedSession.ToJSonString(false, true));
            }
            // A fresh input object is built for the real call, so nothing from the check-only call
            // carries over. Onlycheck false, together with the session JSON, makes
            // executeeventsubscriptions run the subscribers.
            AV13ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
            AV13ExecuteEventSubscriptions_IN.gxTpr_Event = "repository-loginfailed";
            AV13ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV14FailedSession.ToJSonString(false, true);
            AV13ExecuteEventSubscriptions_IN.gxTpr_Onlycheck = false;
            new executeeventsubscriptions(context ).execute( AV10CacheRepository,  AV13ExecuteEventSubscriptions_IN, out  AV12EventOutput, out  AV15isEventOK) ;
            if ( AV15isEventOK )
            {
               // A non-blank subscriber output is parsed as one ErrorSDT. It is added only if its
               // code is non-zero and its message is not blank, so an output with code 0, or with
               // a blank message, adds nothing.
               if ( StringUtil.Len( StringUtil.RTrim( AV12EventOutput)) > 0 )
               {
                  AV27Error = new SdtErrorSDT(context);
                  AV27Error.FromJSonString(AV12EventOutput, null);
                  if ( ( AV27Error.gxTpr_Code != 0 ) && ( StringUtil.Len( StringUtil.RTrim( AV27Error.gxTpr_Message)) > 0 ) )
                  {
                     AV28Errors.Add(AV27Error, 0);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Cleanup closes cursors, closes connections only when the instance is standalone, and then
      /// calls ExitApp.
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
      /// Every working object gets a fresh instance and AV20Now is reset to DateTime.MinValue, so
      /// values from an earlier run of the same instance do not leak into the next.
      /// </summary>
      public override void initialize( )
      {
         AV28Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV29OneError = new SdtErrorSDT(context);
         AV13ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
         AV12EventOutput = "";
         AV20Now = (DateTime)(DateTime.MinValue);
         AV14FailedSession = new SdtSessionSDT(context);
         AV9AuthenticationTypeName = "";
         AV8AuthenticationType = new SdtCacheRepository_Authentication(context);
         AV31MasterAuthRepositoryGUID = "";
         AV23User = new SdtUserSDT(context);
         AV24UserLoginErrors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV21SecurityPolicy = new SdtSecurityPolicySDT(context);
         AV26SecPolErrors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         GXt_char1 = "";
         AV11CurrentURL = "";
         AV27Error = new SdtErrorSDT(context);
      }

      private short GXt_int2 ;
      private int AV32GXV1 ;
      private String AV12EventOutput ;
      private String AV9AuthenticationTypeName ;
      private String AV31MasterAuthRepositoryGUID ;
      private String GXt_char1 ;
      private DateTime AV20Now ;
      private bool AV30isErrorOK ;
      private bool returnInSub ;
      private bool AV15isEventOK ;
      private bool AV16isImpersonate ;
      private bool AV17isValidAuthType ;
      private String AV25UserName ;
      private String AV11CurrentURL ;
      private GXBaseCollection<SdtErrorSDT> aP5_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV18LastErrors ;
      private GXBaseCollection<SdtErrorSDT> AV28Errors ;
      private GXBaseCollection<SdtErrorSDT> AV24UserLoginErrors ;
      private GXBaseCollection<SdtErrorSDT> AV26SecPolErrors ;
      private SdtCacheRepository AV10CacheRepository ;
      private SdtCacheRepository_Authentication AV8AuthenticationType ;
      private SdtExecuteEventSubscriptions_IN AV13ExecuteEventSubscriptions_IN ;
      private SdtSessionSDT AV22Session ;
      private SdtSessionSDT AV14FailedSession ;
      private SdtUserSDT AV23User ;
      private SdtSecurityPolicySDT AV21SecurityPolicy ;
      private SdtErrorSDT AV29OneError ;
      private SdtErrorSDT AV27Error ;
      private SdtLoginTmpParSDT AV19LoginTmpPar ;
   }

}
