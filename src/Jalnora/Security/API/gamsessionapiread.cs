/*
 * Works out the caller's current security session and its errors. It prefers the JSON copy kept in
 * the web session under "GAMSession" and falls back to gamsessionapi, with a mode string, when
 * that copy is missing, mismatched, invalid or expired. executePrivate decides the session type,
 * gathers request facts and runs READWEBSESSION (S111), then branches on whether a token was found
 * and calls VALIDWSSESSION (S141), GIVEANONYMOUSSESSION (S171), SESSIONNEW (S131) or
 * SAVEWEBSESSION (S151) as needed. The subroutines share state through fields: AV22Session holds
 * the result, AV15Errors the errors and AV19Now one timestamp for the whole call, while AV16Exit
 * marks that gamsessionapi has already produced the session. Trace lines go to StatusMessage
 * whenever Enabletracing is above zero.
 */
using System;
using System.Security;
using System.Web;
using GeneXus.Application;
using GeneXus.Core.genexus.client;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API {
   public class gamsessionapiread : GXProcedure
   {
      /// <summary>
      /// The parameterless constructor builds its own context and marks the instance main, so
      /// cleanup closes its connections; the other constructor borrows the caller's context.
      /// </summary>
      public gamsessionapiread( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamsessionapiread( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtAPISessionParSDT aP1_SessionParRead ,
                           out SdtSessionSDT aP2_Session ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV29SessionParRead = aP1_SessionParRead;
         // A fresh session and error list are created on every call, and whatever executePrivate
         // leaves in these fields is copied to the out parameters afterwards.
         this.AV22Session = new SdtSessionSDT(context) ;
         this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP2_Session=this.AV22Session;
         aP3_Errors=this.AV15Errors;
      }

      /// <summary>
      /// Runs the same steps as execute, but the errors are the return value and only the session
      /// is an out parameter; the errors are also kept in the aP3_Errors field.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       SdtAPISessionParSDT aP1_SessionParRead ,
                                                       out SdtSessionSDT aP2_Session )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV29SessionParRead = aP1_SessionParRead;
         this.AV22Session = new SdtSessionSDT(context) ;
         this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP2_Session=this.AV22Session;
         aP3_Errors=this.AV15Errors;
         return AV15Errors ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtAPISessionParSDT aP1_SessionParRead ,
                                 out SdtSessionSDT aP2_Session ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         gamsessionapiread objgamsessionapiread;
         objgamsessionapiread = new gamsessionapiread();
         objgamsessionapiread.AV10CacheRepository = aP0_CacheRepository;
         objgamsessionapiread.AV29SessionParRead = aP1_SessionParRead;
         objgamsessionapiread.AV22Session = new SdtSessionSDT(context) ;
         objgamsessionapiread.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         // The submitted instance takes the caller's context settings and is initialized before
         // Submit receives it.
         objgamsessionapiread.context.SetSubmitInitialConfig(context);
         objgamsessionapiread.initialize();
         Submit( executePrivateCatch,objgamsessionapiread);
         aP2_Session=this.AV22Session;
         aP3_Errors=this.AV15Errors;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamsessionapiread)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==+++GAMSessionAPIRead ====== START ---");
            context.StatusMessage( "GAMTrace-"+"Parms:"+AV29SessionParRead.ToJSonString(false)+":");
            new gamgetstacktrace(context ).execute( ) ;
         }
         // ApplicationId is zeroed on the parameter object, so the first GIVEANONYMOUSSESSION of
         // this call looks the id up through gamgetwebapplicationid.
         AV29SessionParRead.gxTpr_Applicationid = 0 ;
         AV24SessionType = AV29SessionParRead.gxTpr_Type;
         // Type 3 with a non-blank OAuth token marks a device call; because of RTrim, a token of
         // only spaces does not count. The token is also copied into Accesstoken so that S111 can
         // compare it in CHKGIVTOKEN mode.
         if ( ( AV24SessionType == 3 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV29SessionParRead.gxTpr_Oauthtoken)) )
         {
            AV18isFromDevice = true;
            AV20OauthToken = AV29SessionParRead.gxTpr_Oauthtoken;
            AV29SessionParRead.gxTpr_Accesstoken = AV29SessionParRead.gxTpr_Oauthtoken;
         }
         else
         {
            GXt_boolean1 = AV18isFromDevice;
            // Otherwise gamaccessfromdevice supplies the token and the device flag. A positive
            // answer forces type 3 whatever type was requested, so a request of type 1 becomes 3.
            new gamaccessfromdevice(context ).execute( out  AV20OauthToken, out  GXt_boolean1) ;
            AV18isFromDevice = GXt_boolean1;
            if ( AV18isFromDevice )
            {
               AV24SessionType = 3;
            }
         }
         if ( AV18isFromDevice )
         {
            // The device id is kept for SESSIONNEW, which stores it as the session's initial
            // device id.
            AV13DeviceId = AV11ClientInformation.gxTpr_Id;
         }
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"&isFromDevice:"+StringUtil.BoolToStr( AV18isFromDevice)+context.GetMessage( "   &SessionType:", "")+StringUtil.Str( (decimal)(AV24SessionType), 2, 0));
            context.StatusMessage( "GAMTrace-"+"&OauthToken:"+AV20OauthToken);
         }
         // These request facts feed later steps. The IP address becomes the initial IP and is
         // checked for type 1 sessions, and the URL becomes Lasturl. AV19Now is the single
         // timestamp used for every expiry comparison and stamp in this call.
         AV17IPAddress = context.GetRemoteAddress( );
         AV9BrowserId = (short)(context.GetBrowserType( ));
         AV21OpeSystemId = 0;
         new gamreturncurrenturl(context ).execute( out  AV12CurrentURL) ;
         // Cleared here. Subroutines set it after handing the session to gamsessionapi, and only
         // the non-anonymous branch below tests it.
         AV16Exit = false;
         AV19Now = DateTimeUtil.Now( context);
         /* Execute user subroutine: 'READWEBSESSION' */
         S111 ();
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         // The token tested here comes from READWEBSESSION, which either loaded a cached session
         // or got one from gamsessionapi; a non-blank token means a session exists.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV22Session.gxTpr_Token)) )
         {
            // When anonymous sessions are allowed, the session is anonymous and statistics are set
            // to anything other than Detail or Full, it is checked only in memory. If that check
            // leaves any error, a new anonymous session replaces it and is written back to the web
            // session.
            if ( AV10CacheRepository.gxTpr_Giveanonymoussession && AV22Session.gxTpr_Isanonymous && ( ( StringUtil.StrCmp(AV10CacheRepository.gxTpr_Generatesessionstatistics, "Detail") != 0 ) && ( StringUtil.StrCmp(AV10CacheRepository.gxTpr_Generatesessionstatistics, "Full") != 0 ) ) )
            {
               /* Execute user subroutine: 'VALIDWSSESSION' */
               S141 ();
               if ( returnInSub )
               {
                  cleanup();
                  return;
               }
               if ( AV15Errors.Count > 0 )
               {
                  /* Execute user subroutine: 'GIVEANONYMOUSSESSION' */
                  S171 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     return;
                  }
                  /* Execute user subroutine: 'SAVEWEBSESSION' */
                  S151 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     return;
                  }
               }
            }
            else
            {
               if ( ! (AV16Exit) )
               {
                  // The cached copy is validated locally while Lastaccessdb plus
                  // Usersessioncachetimeout is still ahead of now, or when the session is not
                  // stored in the database. For example, with Lastaccessdb at 10:00:00 and a
                  // timeout of 300 seconds, a call at 10:04:00 validates locally, while one at
                  // 10:06:00 goes to gamsessionapi.
                  if ( ( DateTimeUtil.TAdd( AV22Session.gxTpr_Lastaccessdb, AV10CacheRepository.gxTpr_Usersessioncachetimeout) > AV19Now ) || ! AV22Session.gxTpr_Sessionindb )
                  {
                     /* Execute user subroutine: 'VALIDWSSESSION' */
                     S141 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        return;
                     }
                     if ( AV15Errors.Count > 0 )
                     {
                        /* Execute user subroutine: 'GIVEANONYMOUSSESSION' */
                        S171 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           return;
                        }
                        /* Execute user subroutine: 'SAVEWEBSESSION' */
                        S151 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           return;
                        }
                     }
                  }
                  else
                  {
                     // Past that limit gamsessionapi checks the token again in CHKGIVTOKEN mode,
                     // with the current type, the token in both token fields and
                     // Notforsereloadsession set; its session and errors replace the local ones.
                     AV23SessionPar = AV29SessionParRead;
                     AV23SessionPar.gxTpr_Type = AV24SessionType;
                     AV23SessionPar.gxTpr_Accesstoken = AV20OauthToken;
                     AV23SessionPar.gxTpr_Oauthtoken = AV20OauthToken;
                     AV23SessionPar.gxTpr_Mode = "CHKGIVTOKEN";
                     AV23SessionPar.gxTpr_Notforsereloadsession = true;
                     new gamsessionapi(context ).execute( AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
                  }
               }
            }
         }
         else
         {
            // With no token, device callers get nothing further, and the session stays as S111
            // left it.
            if ( AV18isFromDevice )
            {
            }
            else
            {
               // A non-blank GAMRememberUser cookie sends the unchanged read parameters, including
               // the caller's mode, to gamsessionapi.
               new gamcookieapi(context ).execute(  "get",  "GAMRememberUser", ref  AV32Text,  DateTime.MinValue, ref  AV33Errors2) ;
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV32Text)) )
               {
                  AV23SessionPar = AV29SessionParRead;
                  new gamsessionapi(context ).execute( AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
               }
               else
               {
                  if ( AV10CacheRepository.gxTpr_Giveanonymoussession )
                  {
                     // Clearing removes error 14, which S111 adds when no web session exists
                     // outside GET mode, so a newly granted anonymous session comes back without
                     // errors. With Detail or Full statistics gamsessionapi creates the anonymous
                     // session (GETANOSES); otherwise it is built locally and saved. When
                     // anonymous sessions are off, those errors stay.
                     AV15Errors.Clear();
                     if ( ( StringUtil.StrCmp(AV10CacheRepository.gxTpr_Generatesessionstatistics, "Detail") == 0 ) || ( StringUtil.StrCmp(AV10CacheRepository.gxTpr_Generatesessionstatistics, "Full") == 0 ) )
                     {
                        AV23SessionPar = AV29SessionParRead;
                        AV23SessionPar.gxTpr_Type = AV24SessionType;
                        AV23SessionPar.gxTpr_Mode = "GETANOSES";
                        new gamsessionapi(context ).execute( AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
                     }
                     else
                     {
                        /* Execute user subroutine: 'GIVEANONYMOUSSESSION' */
                        S171 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           return;
                        }
                        /* Execute user subroutine: 'SAVEWEBSESSION' */
                        S151 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           return;
                        }
                     }
                  }
                  else
                  {
                  }
               }
            }
         }
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"&Session:"+AV22Session.ToJSonString(false));
            context.StatusMessage( "GAMTrace-"+"&Errors.:"+AV15Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-"+"==++-GAMSessionAPIRead ====== END !!!");
         }
         cleanup();
      }

      /// <summary>
      /// READWEBSESSION: loads AV22Session from the "GAMSession" web session entry and, for device
      /// sessions, checks that entry against the token received.
      /// </summary>
      protected void S111( )
      {
         /* 'READWEBSESSION' Routine */
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==ReadWebSession ++++++");
         }
         AV25String = AV27WebSession.Get("GAMSession");
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"WebSession:"+AV25String);
         }
         if ( AV24SessionType == 3 )
         {
            // For type 3 the session object is always replaced, so nothing loaded earlier
            // survives, and the cached JSON is kept only if its token matches.
            AV22Session = new SdtSessionSDT(context);
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25String)) )
            {
               AV22Session.FromJSonString(AV25String, null);
               AV34isSessionTokenOK = false;
               // In CHKGIVTOKEN mode the cached token is compared with Accesstoken, which also
               // becomes the OAuth token. In other modes it is compared with AV20OauthToken, and
               // an empty Accesstoken is filled from it. Both sides are trimmed, so " abc "
               // matches "abc".
               if ( StringUtil.StrCmp(AV29SessionParRead.gxTpr_Mode, "CHKGIVTOKEN") == 0 )
               {
                  if ( StringUtil.StrCmp(StringUtil.Trim( AV22Session.gxTpr_Token), StringUtil.Trim( AV29SessionParRead.gxTpr_Accesstoken)) == 0 )
                  {
                     AV34isSessionTokenOK = true;
                  }
                  AV20OauthToken = AV29SessionParRead.gxTpr_Accesstoken;
               }
               else
               {
                  if ( StringUtil.StrCmp(StringUtil.Trim( AV22Session.gxTpr_Token), StringUtil.Trim( AV20OauthToken)) == 0 )
                  {
                     AV34isSessionTokenOK = true;
                     if ( String.IsNullOrEmpty(StringUtil.RTrim( AV29SessionParRead.gxTpr_Accesstoken)) )
                     {
                        AV29SessionParRead.gxTpr_Accesstoken = AV20OauthToken;
                     }
                  }
               }
               // On a mismatch the web session entry is removed, gamsessionapi checks the token
               // again in CHKGIVTOKEN mode, and Exit is set.
               if ( ! AV34isSessionTokenOK )
               {
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-"+"Websession no corresponde al token recibido:"+StringUtil.Trim( AV22Session.gxTpr_Token));
                  }
                  new gamdeletesession(context ).execute( AV10CacheRepository) ;
                  AV23SessionPar = AV29SessionParRead;
                  AV23SessionPar.gxTpr_Type = AV24SessionType;
                  AV23SessionPar.gxTpr_Accesstoken = AV20OauthToken;
                  AV23SessionPar.gxTpr_Oauthtoken = AV20OauthToken;
                  AV23SessionPar.gxTpr_Mode = "CHKGIVTOKEN";
                  new gamsessionapi(context ).execute( AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
                  AV16Exit = true;
               }
            }
            else
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+"No hay websession OAUTH.");
               }
               // With no cached entry, a device caller goes straight to gamsessionapi in
               // CHKGIVTOKEN mode.
               AV23SessionPar = AV29SessionParRead;
               AV23SessionPar.gxTpr_Type = AV24SessionType;
               AV23SessionPar.gxTpr_Accesstoken = AV20OauthToken;
               AV23SessionPar.gxTpr_Oauthtoken = AV20OauthToken;
               AV23SessionPar.gxTpr_Mode = "CHKGIVTOKEN";
               new gamsessionapi(context ).execute( AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
               AV16Exit = true;
            }
         }
         else
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25String)) )
            {
               // Web callers reuse the cached session without any token check, and its token
               // becomes the OAuth token for later calls.
               AV22Session.FromJSonString(AV25String, null);
               AV20OauthToken = AV22Session.gxTpr_Token;
            }
            else
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+"No hay websession WEB.");
               }
               // With no cached web session, GET mode may get an anonymous session from
               // gamsessionapi. Any other mode builds an unsaved placeholder with an empty token
               // and records error 14, so executePrivate takes its no-token branch.
               if ( StringUtil.StrCmp(AV29SessionParRead.gxTpr_Mode, "GET") == 0 )
               {
                  /* Execute user subroutine: 'NOSESSION' */
                  S121 ();
                  if (returnInSub) return;
               }
               else
               {
                  /* Execute user subroutine: 'SESSIONNEW' */
                  S131 ();
                  if (returnInSub) return;
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 14;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
            }
         }
      }

      /// <summary>
      /// VALIDWSSESSION: checks the loaded session's status, IP address, timeout or expiry and
      /// external token, stamping and saving the session when it is valid. Otherwise it ends,
      /// expires or replaces the session. Each failed check adds to AV15Errors, which later checks
      /// test before they run.
      /// </summary>
      protected void S141( )
      {
         /* 'VALIDWSSESSION' Routine */
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==ValidWSSession ++++++");
         }
         // Any status other than "A" gives error 16 and skips the IP and timeout checks.
         if ( StringUtil.StrCmp(AV22Session.gxTpr_Status, "A") != 0 )
         {
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 16;
            AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
            AV15Errors.Add(AV14Error, 0);
         }
         if ( AV15Errors.Count == 0 )
         {
            if ( AV22Session.gxTpr_Type == 1 )
            {
               if ( AV10CacheRepository.gxTpr_Sessionexpiresonipchange )
               {
                  // Only type 1 sessions with Sessionexpiresonipchange compare the stored initial
                  // IP with this request's IP, as exact strings; a change gives error 119.
                  if ( StringUtil.StrCmp(AV22Session.gxTpr_Initialipaddress, AV17IPAddress) != 0 )
                  {
                     AV14Error = new SdtErrorSDT(context);
                     AV14Error.gxTpr_Code = 119;
                     AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                     AV15Errors.Add(AV14Error, 0);
                  }
               }
            }
         }
         if ( AV15Errors.Count == 0 )
         {
            // Timeout and expiry are not checked for auto-registered users, nor for the user whose
            // trimmed GUID equals the repository's anonymous user GUID.
            if ( ! AV22Session.gxTpr_User.gxTpr_Isautoregistereduser && ( StringUtil.StrCmp(StringUtil.Trim( AV22Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV10CacheRepository.gxTpr_Anonymoususerguid)) != 0 ) )
            {
               if ( AV22Session.gxTpr_Type == 1 )
               {
                  // gamsessionvalidtimeout replaces AV15Errors with its own collection. If that
                  // collection is empty, the access time and URL are stamped and saved; otherwise
                  // gamsessionapi is told the session EXPIRED.
                  new gamsessionvalidtimeout(context ).execute(  AV22Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout,  AV22Session.gxTpr_Lastaccess, out  AV15Errors) ;
                  if ( AV15Errors.Count == 0 )
                  {
                     AV22Session.gxTpr_Lastaccess = AV19Now;
                     AV22Session.gxTpr_Lasturl = StringUtil.Trim( AV12CurrentURL);
                     /* Execute user subroutine: 'SAVEWEBSESSION' */
                     S151 ();
                     if (returnInSub) return;
                  }
                  else
                  {
                     AV23SessionPar = AV29SessionParRead;
                     AV23SessionPar.gxTpr_Mode = "EXPIRED";
                     new gamsessionapi(context ).execute( AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
                     AV16Exit = true;
                  }
               }
               else
               {
                  // Other types use Expires. An unset value (MinValue) never expires; otherwise
                  // the session is valid up to and including Expires. With Expires at 12:00, a
                  // call at 12:00 is saved and one at 12:01 is sent as EXPIRED.
                  if ( (DateTime.MinValue==AV22Session.gxTpr_Expires) || (DateTime.MinValue==AV22Session.gxTpr_Expires) || ( AV19Now <= AV22Session.gxTpr_Expires ) )
                  {
                     AV22Session.gxTpr_Lastaccess = AV19Now;
                     AV22Session.gxTpr_Lasturl = StringUtil.Trim( AV12CurrentURL);
                     /* Execute user subroutine: 'SAVEWEBSESSION' */
                     S151 ();
                     if (returnInSub) return;
                  }
                  else
                  {
                     AV23SessionPar = AV29SessionParRead;
                     AV23SessionPar.gxTpr_Mode = "EXPIRED";
                     new gamsessionapi(context ).execute( AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
                     AV16Exit = true;
                  }
               }
               if ( AV15Errors.Count == 0 )
               {
                  // For Oauth20 sessions an unset or future Externalexpires needs nothing. A past
                  // one sends REFEXTTOKEN mode to gamsessionapi and sets Exit.
                  if ( StringUtil.StrCmp(AV22Session.gxTpr_Authenticationtype, "Oauth20") == 0 )
                  {
                     if ( (DateTime.MinValue==AV22Session.gxTpr_Externalexpires) || (DateTime.MinValue==AV22Session.gxTpr_Externalexpires) || ( AV19Now <= AV22Session.gxTpr_Externalexpires ) )
                     {
                     }
                     else
                     {
                        if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                        {
                           context.StatusMessage( "GAMTrace-"+"GAMSessionAPIRead External token EXPIRED");
                        }
                        AV23SessionPar.gxTpr_Mode = "REFEXTTOKEN";
                        new gamsessionapi(context ).execute( AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
                        AV16Exit = true;
                     }
                  }
               }
            }
         }
         else
         {
            // When a check failed, a session with status "T" is left untouched. Any other session
            // is finished through gamsessionapi if it is stored in the database. If not, it is
            // removed from the web session and replaced as in READWEBSESSION: an anonymous session
            // through NOSESSION in GET mode, or a new placeholder through SESSIONNEW otherwise.
            if ( StringUtil.StrCmp(AV22Session.gxTpr_Status, "T") != 0 )
            {
               if ( AV22Session.gxTpr_Sessionindb )
               {
                  AV23SessionPar = AV29SessionParRead;
                  AV23SessionPar.gxTpr_Mode = "FINISH";
                  new gamsessionapi(context ).execute( AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
                  AV16Exit = true;
               }
               else
               {
                  new gamdeletesession(context ).execute( AV10CacheRepository) ;
                  if ( StringUtil.StrCmp(AV29SessionParRead.gxTpr_Mode, "GET") == 0 )
                  {
                     /* Execute user subroutine: 'NOSESSION' */
                     S121 ();
                     if (returnInSub) return;
                  }
                  else
                  {
                     /* Execute user subroutine: 'SESSIONNEW' */
                     S131 ();
                     if (returnInSub) return;
                  }
               }
            }
         }
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"&Errors.:"+AV15Errors.ToJSonString(false));
         }
      }

      /// <summary>
      /// NOSESSION: for non-device types with anonymous sessions allowed, gamsessionapi creates one
      /// in GETANOSES mode and Exit is set; in every other case nothing changes.
      /// </summary>
      protected void S121( )
      {
         /* 'NOSESSION' Routine */
         if ( ! ( AV24SessionType == 3 ) )
         {
            if ( AV10CacheRepository.gxTpr_Giveanonymoussession )
            {
               AV23SessionPar = AV29SessionParRead;
               AV23SessionPar.gxTpr_Mode = "GETANOSES";
               new gamsessionapi(context ).execute( AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
               AV16Exit = true;
            }
         }
      }

      /// <summary>
      /// SESSIONNEW: builds a fresh active, anonymous session in memory only, not in the database
      /// and with an empty token, from this request's time, URL, IP, browser and device id. It does
      /// not save to the web session; GIVEANONYMOUSSESSION adds a token, and callers then run
      /// SAVEWEBSESSION.
      /// </summary>
      protected void S131( )
      {
         /* 'SESSIONNEW' Routine */
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==SessionNew ++++++");
         }
         // Non-device sessions belong to the repository's anonymous user; for type 3 the user
         // stays whatever AV26User already holds.
         if ( ! ( AV24SessionType == 3 ) )
         {
            AV26User = new SdtUserSDT(context);
            AV26User.gxTpr_Guid = StringUtil.Trim( AV10CacheRepository.gxTpr_Anonymoususerguid);
            AV26User.gxTpr_Namespace = StringUtil.Trim( AV10CacheRepository.gxTpr_Namespace);
         }
         AV22Session = new SdtSessionSDT(context);
         AV22Session.gxTpr_Status = "A";
         AV22Session.gxTpr_Isended = false;
         AV22Session.gxTpr_Token = "";
         AV22Session.gxTpr_Date = AV19Now;
         AV22Session.gxTpr_Type = AV24SessionType;
         AV22Session.gxTpr_Initialurl = AV12CurrentURL;
         AV22Session.gxTpr_Initialipaddress = StringUtil.Trim( AV17IPAddress);
         AV22Session.gxTpr_Initialdeviceid = StringUtil.Trim( AV13DeviceId);
         AV22Session.gxTpr_Browserid = AV9BrowserId;
         AV22Session.gxTpr_Lasturl = AV12CurrentURL;
         AV22Session.gxTpr_Operatingsystemid = AV21OpeSystemId;
         AV22Session.gxTpr_User = AV26User;
         // A blank authentication type name in the parameters falls back to the user's.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV29SessionParRead.gxTpr_Authenticationtypename)) )
         {
            AV22Session.gxTpr_Authenticationtypename = AV26User.gxTpr_Authenticationtypename;
         }
         else
         {
            AV22Session.gxTpr_Authenticationtypename = AV29SessionParRead.gxTpr_Authenticationtypename;
         }
         AV22Session.gxTpr_Sessionindb = false;
         AV22Session.gxTpr_Isanonymous = true;
         AV22Session.gxTpr_Lastaccess = AV19Now;
         AV22Session.gxTpr_Lasturl = AV12CurrentURL;
         AV22Session.gxTpr_Applicationid = AV29SessionParRead.gxTpr_Applicationid;
      }

      /// <summary>
      /// SAVEWEBSESSION: stores the session as JSON under "GAMSession", the entry that
      /// READWEBSESSION reads and gamdeletesession removes.
      /// </summary>
      protected void S151( )
      {
         /* 'SAVEWEBSESSION' Routine */
         AV27WebSession.Set("GAMSession", AV22Session.ToJSonString(false));
      }

      /// <summary>
      /// GENERATETOKEN: gets a new token from gamgeneratetoken into AV30Token. AV19Now is passed by
      /// ref, so the call's shared timestamp may be changed by it.
      /// </summary>
      protected void S161( )
      {
         /* 'GENERATETOKEN' Routine */
         GXt_char2 = AV30Token;
         new gamgeneratetoken(context ).execute(  AV10CacheRepository,  100, ref  AV19Now, out  GXt_char2) ;
         AV30Token = GXt_char2;
      }

      /// <summary>
      /// GIVEANONYMOUSSESSION: for non-device types with anonymous sessions allowed, builds a new
      /// session through SESSIONNEW and gives it a generated token; saving is left to the caller.
      /// </summary>
      protected void S171( )
      {
         /* 'GIVEANONYMOUSSESSION' Routine */
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==GiveAnonymousSession ++++++");
         }
         if ( ! ( AV24SessionType == 3 ) )
         {
            if ( AV10CacheRepository.gxTpr_Giveanonymoussession )
            {
               // ApplicationId was zeroed at the start, so the first call looks it up and stores
               // it on the read parameters; any errors from that lookup are discarded.
               if ( 0 == AV29SessionParRead.gxTpr_Applicationid )
               {
                  GXt_int3 = 0;
                  new gamgetwebapplicationid(context ).execute(  AV10CacheRepository, out  AV33Errors2, out  GXt_int3) ;
                  AV29SessionParRead.gxTpr_Applicationid = GXt_int3;
                  AV33Errors2.Clear();
               }
               /* Execute user subroutine: 'SESSIONNEW' */
               S131 ();
               if (returnInSub) return;
               /* Execute user subroutine: 'GENERATETOKEN' */
               S161 ();
               if (returnInSub) return;
               AV22Session.gxTpr_Token = AV30Token;
            }
         }
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that created its own context closes the connections.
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
      /// Resets every working field and fetches the web session handle. It must run before
      /// executePrivate, which reads these fields.
      /// </summary>
      public override void initialize( )
      {
         AV20OauthToken = "";
         AV13DeviceId = "";
         AV11ClientInformation = new SdtClientInformation(context);
         AV17IPAddress = "";
         AV12CurrentURL = "";
         AV19Now = (DateTime)(DateTime.MinValue);
         AV23SessionPar = new SdtAPISessionParSDT(context);
         AV32Text = "";
         Gx_date = DateTime.MinValue;
         AV33Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         AV25String = "";
         AV27WebSession = context.GetSession();
         AV14Error = new SdtErrorSDT(context);
         AV26User = new SdtUserSDT(context);
         AV30Token = "";
         GXt_char2 = "";
         Gx_date = DateTimeUtil.Today( context);
         Gx_date = DateTimeUtil.Today( context);
         context.Gx_err = 0;
      }

      /// <summary>
      /// Type 3 is treated as a device session, and type 1 gets the timeout and IP checks.
      /// </summary>
      private short AV24SessionType ;
      private short AV9BrowserId ;
      private short AV21OpeSystemId ;
      private long GXt_int3 ;
      private string AV20OauthToken ;
      private string AV13DeviceId ;
      private string AV17IPAddress ;
      private string AV32Text ;
      private string AV25String ;
      private string AV30Token ;
      private string GXt_char2 ;
      private DateTime AV19Now ;
      private DateTime Gx_date ;
      private bool AV18isFromDevice ;
      private bool GXt_boolean1 ;
      private bool AV16Exit ;
      private bool returnInSub ;
      private bool AV34isSessionTokenOK ;
      private string AV12CurrentURL ;
      private IGxSession AV27WebSession ;
      private SdtSessionSDT aP2_Session ;
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV15Errors ;
      private GXBaseCollection<SdtErrorSDT> AV33Errors2 ;
      private SdtCacheRepository AV10CacheRepository ;
      private SdtClientInformation AV11ClientInformation ;
      private SdtErrorSDT AV14Error ;
      private SdtSessionSDT AV22Session ;
      private SdtUserSDT AV26User ;
      private SdtAPISessionParSDT AV29SessionParRead ;
      private SdtAPISessionParSDT AV23SessionPar ;
   }

}
