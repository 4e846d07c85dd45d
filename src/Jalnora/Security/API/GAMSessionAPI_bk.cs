/*
 * Runs one call of a session service for a repository. It reads the session parameter and decides
 * whether the request counts as coming from a device, which forces session type 3. It then
 * dispatches on the Mode string to one branch that reads, creates, validates, updates or ends the
 * session held in AV39Session, and collects problems in AV15Errors. Branches share instance fields
 * (tokens, user, the Now timestamp, several flags) and call numbered subroutines; after each call,
 * returnInSub ends the run through cleanup. At the end, errors trigger S371 for most modes, the
 * data stores are committed or rolled back, and login or logout event subscriptions may fire after
 * a successful commit.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using Jalnora.General.Encryption;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Utils;
using Jalnora.Security;

namespace Jalnora.Security.API
{
   public partial class gamsessionapi : GXProcedure
   {
      /// <summary>
      /// Every early exit calls cleanup before returning, as the normal end does, so any new exit
      /// path must do the same. The Mode string selects at most one branch of the long if/else
      /// chain. A mode that matches none of them goes straight to the shared error handling and the
      /// commit-or-rollback step at the end.
      /// </summary>
      private void executePrivate( )
      {
         // Any positive Enabletracing value turns tracing on. The same test guards each trace
         // block in this method, and those blocks only write status messages and fetch a stack
         // trace.
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMSessionAPI ====== START  ---");
            context.StatusMessage( "GAMTrace-Parm1:"+AV13CacheRepository.ToJSonString(false));
            // The trailing colon marks where the JSON ends, so trailing spaces in the value show
            // up in the trace.
            context.StatusMessage( "GAMTrace-Parm2:"+AV43SessionPar.ToJSonString(false)+":");
            new gamgetstacktrace(context ).execute( ) ;
         }
         AV18ExternalToken = AV43SessionPar.gxTpr_Externaltoken;
         // doCommit starts false. Within this method body it is set true only by the old-token
         // updates in LOGIN and DATACOMPLETE/MUSTCHANGEPWD, by the successful LOGINFROMTMP path
         // and by REVOKE. Its final value decides between commit and rollback.
         AV64doCommit = false;
         AV77SaveLoginSession = false;
         // The type is copied into a field so it can be forced to 3 below without changing the
         // value held in the parameter.
         AV66SessionType = AV43SessionPar.gxTpr_Type;
         // A type 3 request that already carries an OAuth token counts as from a device without
         // asking gamaccessfromdevice. That token also becomes the access token, which CHECKTOAUTH
         // and CHKGIVTOKEN later compare or use.
         if ( ( AV66SessionType == 3 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Oauthtoken)) )
         {
            AV80isFromDevice = true;
            AV78OauthToken = AV43SessionPar.gxTpr_Oauthtoken;
            AV43SessionPar.gxTpr_Accesstoken = AV43SessionPar.gxTpr_Oauthtoken;
         }
         else
         {
            // GXt_boolean1 is scratch storage for the out parameter. gamaccessfromdevice returns
            // both the OAuth token and the device flag, and a true flag upgrades any session type
            // to 3 so the type 3 branches handle the request.
            GXt_boolean1 = AV80isFromDevice;
            new gamaccessfromdevice(context ).execute( out  AV78OauthToken, out  GXt_boolean1) ;
            AV80isFromDevice = GXt_boolean1;
            if ( AV80isFromDevice )
            {
               AV66SessionType = 3;
            }
         }
         // Device id source: from-device requests use the client information id, other type 3
         // requests use the id sent in the parameter, and any other type leaves AV71DeviceId as it
         // was. The value is later trimmed into Initialdeviceid and compared in LOGINFAILED.
         if ( AV80isFromDevice )
         {
            AV71DeviceId = AV70ClientInformation.gxTpr_Id;
         }
         else
         {
            if ( AV66SessionType == 3 )
            {
               AV71DeviceId = AV43SessionPar.gxTpr_Deviceid;
            }
         }
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&isFromDevice:"+StringUtil.BoolToStr( AV80isFromDevice));
            context.StatusMessage( "GAMTrace-&SessionType.:"+StringUtil.Str( (decimal)(AV66SessionType), 2, 0));
            // The colons around the token make an empty or space-padded value visible in the
            // trace.
            context.StatusMessage( "GAMTrace-&OauthToken..:"+AV78OauthToken+":");
            context.StatusMessage( "GAMTrace-AccessToken..:"+AV43SessionPar.gxTpr_Accesstoken+":");
         }
         // AV35RepositoryId is the key used by the direct session-row updates in LOGIN,
         // DATACOMPLETE, LOGINFROMTMP and REVOKE.
         AV35RepositoryId = AV13CacheRepository.gxTpr_Id;
         AV20IPAddress = context.GetRemoteAddress( );
         // GetBrowserType's result is narrowed to short.
         AV12BrowserId = (short)(context.GetBrowserType());
         AV29OpeSystemId = 0;
         AV30RealoadSession = false;
         // CheckAllType starts false. Only CHKGIVTOKEN sets it true before calling S331, while
         // CHECK and CHECKTOAUTH set it false again explicitly before their S331 call.
         AV63CheckAllType = false;
         // A type 3 request is refused when the repository does not allow OAuth access. Error 100
         // is returned before any mode branch runs.
         if ( AV66SessionType == 3 )
         {
            if ( ! AV13CacheRepository.gxTpr_Allowoauthaccess )
            {
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 100;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
               cleanup();
               if (true) return;
            }
            // Outside LOGIN, the repository GUID found for the OAuth token must equal the cached
            // repository's GUID. An empty GUID from the lookup skips the test, so only a token
            // tied to a different repository fails, with error 114.
            if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") != 0 )
            {
               GXt_char2 = AV34RepositoryGUID;
               new gamgetrepositoryguidgiventoken(context ).execute( AV78OauthToken, out  GXt_char2) ;
               AV34RepositoryGUID = GXt_char2;
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV34RepositoryGUID)) )
               {
                  if ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Guid, AV34RepositoryGUID) != 0 )
                  {
                     AV14Error = new SdtErrorSDT(context);
                     AV14Error.gxTpr_Code = 114;
                     AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
                     AV15Errors.Add(AV14Error, 0);
                     cleanup();
                     if (true) return;
                  }
               }
            }
         }
         // With LoginOAuth20 the current URL comes from the client URL kept by
         // gamwebsessiongamremoteapi; otherwise it comes from gamreturncurrenturl. Either way it
         // is shortened on the next line.
         if ( AV43SessionPar.gxTpr_Loginoauth20 )
         {
            new gamwebsessiongamremoteapi(context ).execute( "get", ref AV88WSGAMRemote) ;
            AV8CurrentURL = AV88WSGAMRemote.gxTpr_Clienturl;
         }
         else
         {
            new gamreturncurrenturl(context ).execute( out  AV8CurrentURL) ;
         }
         // StringUtil.Substring is 1-based, so this keeps at most the first 1024 characters: a
         // 1500-character URL becomes 1024 characters, and a shorter one is unchanged.
         AV8CurrentURL = StringUtil.Substring( AV8CurrentURL, 1, 1024);
         // One timestamp is taken for the whole call, so every update, expiry comparison and
         // last-access stamp below uses the same Now.
         AV27Now = DateTimeUtil.Now( context);
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Session IN:"+AV39Session.ToJSonString(false));
         }
         // When the held session has no token yet, S1212 runs before any mode branch.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
         {
            /* Execute user subroutine: S1212 */
            S1212 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Session:"+AV39Session.ToJSonString(false));
         }
         // Mode dispatch starts here. Most branches then split on session type 1 versus 3, and a
         // type that a branch does not test does nothing in that branch.
         if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GET") == 0 )
         {
            // GET for type 1: after S221, a session kept in the database is looked up by
            // repository id and AV49Token to read its reload flag.
            if ( AV66SessionType == 1 )
            {
               /* Execute user subroutine: S221 */
               S221 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
               if ( AV15Errors.Count == 0 )
               {
                  if ( AV39Session.gxTpr_Sessionindb )
                  {
                     AV133Sessions_1_Repositoryid = AV13CacheRepository.gxTpr_Id;
                     AV134Sessions_2_Token = AV49Token;
                     /* Using cursor P000A2 */
                     pr_default.execute(0, new Object[] {AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
                     // The loop reads only the first matching row. If no row matches,
                     // AV31ReloadSession keeps whatever value it already had.
                     while ( (pr_default.getStatus(0) != 101) )
                     {
                        A276SesToken = P000A2_A276SesToken[0];
                        A1RepId = P000A2_A1RepId[0];
                        A287SesReload = P000A2_A287SesReload[0];
                        // The DB value goes into ReloadSession, which the next test reads.
                        // RealoadSession is a different variable. Keep the two names apart
                        // when changing this branch.
                        AV31ReloadSession = A287SesReload;
                        /* Exiting from a For First loop. */
                        if (true) break;
                     }
                     // The cursor is closed whether or not a row was read.
                     pr_default.close(0);
                  }
                  // When the reload flag is set, S331 runs first, and the second test sees the
                  // flag as it stands after S331. Only then does S141 run for the session user's
                  // GUID; S151 runs in both cases.
                  if ( AV31ReloadSession )
                  {
                     /* Execute user subroutine: S331 */
                     S331 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        if (true) return;
                     }
                     if ( AV31ReloadSession )
                     {
                        AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
                        /* Execute user subroutine: S141 */
                        S141 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           if (true) return;
                        }
                     }
                     /* Execute user subroutine: S151 */
                     S151 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        if (true) return;
                     }
                  }
               }
            }
            else if ( AV66SessionType == 3 )
            {
               /* Execute user subroutine: S221 */
               S221 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
               if ( AV15Errors.Count == 0 )
               {
                  AV52User = AV39Session.gxTpr_User;
                  AV43SessionPar.gxTpr_Accesstoken = AV39Session.gxTpr_Token;
                  AV43SessionPar.gxTpr_User = AV52User;
                  /* Execute user subroutine: S351 */
                  S351 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
               }
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
         {
            // LOGIN for type 1 loads roles for the user given in the parameter.
            if ( AV66SessionType == 1 )
            {
               /* Execute user subroutine: S221 */
               S221 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
               if ( AV15Errors.Count == 0 )
               {
                  AV52User = AV43SessionPar.gxTpr_User;
                  // AV15Errors is an out argument here, so it becomes the list gamgetuserroles
                  // returns. S261 and S381 run whatever that list holds.
                  new gamgetuserroles(context ).execute(  AV13CacheRepository,  AV52User, out  AV37Roles, out  AV15Errors) ;
                  /* Execute user subroutine: S261 */
                  S261 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
                  /* Execute user subroutine: S381 */
                  S381 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
               }
            }
            else if ( AV66SessionType == 3 )
            {
               // LOGIN for type 3 reloads the user by the GUID in the parameter, and AV15Errors
               // becomes the list returned by gamgetuserdata.
               AV54UserGUID = AV43SessionPar.gxTpr_User.gxTpr_Guid;
               new gamgetuserdata(context ).execute(  AV13CacheRepository,  AV54UserGUID, out  AV52User, out  AV15Errors) ;
               // A session is marked anonymous when the loaded user's trimmed GUID equals the
               // repository's anonymous user GUID, when the user is auto-registered, or when the
               // GUID is empty. The flag is set even if the lookup reported errors.
               if ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 || AV52User.gxTpr_Isautoregistereduser || String.IsNullOrEmpty(StringUtil.RTrim( AV52User.gxTpr_Guid)) )
               {
                  AV39Session.gxTpr_Isanonymous = true;
               }
               else
               {
                  AV39Session.gxTpr_Isanonymous = false;
               }
               if ( AV15Errors.Count == 0 )
               {
                  AV39Session.gxTpr_User = AV52User;
                  new gamgetuserroles(context ).execute(  AV13CacheRepository,  AV52User, out  AV37Roles, out  AV15Errors) ;
                  // One-step OAuth login builds the whole session in this call. The session row of
                  // an old access token, if one was sent, is updated first, and that update is why
                  // doCommit is set.
                  if ( AV43SessionPar.gxTpr_Loginoauthonestep )
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Oldaccesstoken)) )
                     {
                        AV64doCommit = true;
                        AV133Sessions_1_Repositoryid = AV35RepositoryId;
                        AV134Sessions_2_Token = AV43SessionPar.gxTpr_Oldaccesstoken;
                        // Cursor 1 writes Now to the session row matched by repository id and the
                        // old token. SetUpdated marks cached Session data as changed so the smart
                        // cache does not serve stale results for it.
                        pr_default.execute(1, new Object[] {AV27Now, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
                        pr_default.close(1);
                        dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                     }
                     // A session without a token gets one from S1312 through AV49Token; otherwise
                     // AV49Token takes the existing token. The next assignments write that token
                     // back.
                     if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
                     {
                        /* Execute user subroutine: S1312 */
                        S1312 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           if (true) return;
                        }
                     }
                     else
                     {
                        AV49Token = AV39Session.gxTpr_Token;
                     }
                     // Status A, the external token data, the application id and the trimmed
                     // device id are copied onto the session before S261.
                     AV39Session.gxTpr_Status = "A";
                     AV39Session.gxTpr_Token = AV49Token;
                     AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
                     AV39Session.gxTpr_Externalrefreshtoken = AV43SessionPar.gxTpr_Externalrefreshtoken;
                     AV39Session.gxTpr_Externalexpires = AV43SessionPar.gxTpr_Externalexpires;
                     AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
                     AV39Session.gxTpr_Initialdeviceid = StringUtil.Trim( AV71DeviceId);
                     /* Execute user subroutine: S261 */
                     S261 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        if (true) return;
                     }
                  }
               }
               else
               {
                  /* Execute user subroutine: S351 */
                  S351 ();
                  // When loading the user or its roles produced errors, S351 runs instead of
                  // building the session.
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
               }
            }
            // The last authentication time is stamped only when the LOGIN branch ends without
            // errors, for either session type.
            if ( AV15Errors.Count == 0 )
            {
               new gamupdateuserlastauthentication(context ).execute(  AV52User.gxTpr_Guid,  AV27Now) ;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMADMIN") == 0 )
         {
            /* Execute user subroutine: S1312 */
            S1312 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            // The token from S1312 replaces any token the session already had. The user comes from
            // the parameter and the status is set to A before S261, with no error check in
            // between.
            AV39Session.gxTpr_Token = AV49Token;
            AV52User = AV43SessionPar.gxTpr_User;
            AV39Session.gxTpr_Status = "A";
            AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
            /* Execute user subroutine: S261 */
            S261 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "DATACOMPLETE") == 0 ) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "MUSTCHANGEPWD") == 0 ) )
         {
            // For type 3, the old access token's row is updated with Now through cursor 2 and the
            // commit flag is set.
            if ( AV66SessionType == 3 )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Oldaccesstoken)) )
               {
                  AV64doCommit = true;
                  AV133Sessions_1_Repositoryid = AV35RepositoryId;
                  AV134Sessions_2_Token = AV43SessionPar.gxTpr_Oldaccesstoken;
                  pr_default.execute(2, new Object[] {AV27Now, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
                  pr_default.close(2);
                  dsDefault.SmartCacheProvider.SetUpdated("Session") ;
               }
               // A held session that belongs to a different user than the parameter's is discarded
               // unless its status is T, P or D.
               if ( ( StringUtil.StrCmp(AV39Session.gxTpr_User.gxTpr_Guid, AV43SessionPar.gxTpr_User.gxTpr_Guid) != 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "T") != 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "P") != 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "D") != 0 ) )
               {
                  AV39Session = new SdtSessionSDT(context);
               }
            }
            else
            {
               // Other types read the session from the GAMSession web-session value as JSON. It is
               // kept only with status A, P or D and is otherwise replaced by an empty session. An
               // empty GAMSession value leaves AV39Session as it was.
               AV46String = AV59WebSession.Get("GAMSession");
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) )
               {
                  AV39Session = new SdtSessionSDT(context);
                  AV39Session.FromJSonString(AV46String, null);
                  if ( ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "A") != 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "P") != 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "D") != 0 ) )
                  {
                     AV39Session = new SdtSessionSDT(context);
                  }
               }
            }
            // A session with an empty token at this point gets S1212 and then a fresh token from
            // S1312.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
            {
               /* Execute user subroutine: S1212 */
               S1212 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
               /* Execute user subroutine: S1312 */
               S1312 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
               AV39Session.gxTpr_Token = AV49Token;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
            {
               // Only a session whose user is the repository's anonymous user records the current
               // URL as its initial URL.
               if ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 )
               {
                  AV39Session.gxTpr_Initialurl = AV8CurrentURL;
               }
               // The user stamped below is the parameter's user, not the session's.
               AV52User = AV43SessionPar.gxTpr_User;
               /* Execute user subroutine: S261 */
               S261 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
            }
            if ( AV15Errors.Count == 0 )
            {
               new gamupdateuserlastauthentication(context ).execute(  AV52User.gxTpr_Guid,  AV27Now) ;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMTMP") == 0 )
         {
            // LOGINFROMTMP continues a pending session. Status D checks whether the password must
            // change, status P checks the user's required data, and any other status is rejected
            // with error 16 and an emptied session.
            AV49Token = AV39Session.gxTpr_Token;
            if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "D") == 0 )
            {
               AV103isMustChangePassword = false;
               // An explicit must-change flag on the user wins. Otherwise, the password age is
               // checked only when the policy has a positive change period and the user's password
               // can expire.
               if ( AV39Session.gxTpr_User.gxTpr_Mustchangepassword )
               {
                  AV103isMustChangePassword = true;
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 23;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 1);
               }
               else
               {
                  if ( ( AV39Session.gxTpr_Securitypolicy.gxTpr_Periodchangepassword > 0 ) && ! AV39Session.gxTpr_User.gxTpr_Passwordneverexpires )
                  {
                     // The period is in days and TAdd adds seconds, hence 86400 per day; ResetTime
                     // drops the time part. Example: a last change on day D at 14:00 with a 30-day
                     // period gives day D+30 at 00:00, so the error appears from day D+31.
                     AV104PasswordTimeOut = DateTimeUtil.ResetTime( DateTimeUtil.TAdd( AV39Session.gxTpr_User.gxTpr_Datelastchangepassword, (int)(86400*(AV39Session.gxTpr_Securitypolicy.gxTpr_Periodchangepassword)))) ;
                     if ( Gx_date > AV104PasswordTimeOut )
                     {
                        AV103isMustChangePassword = true;
                        AV14Error = new SdtErrorSDT(context);
                        AV14Error.gxTpr_Code = 24;
                        AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
                        AV15Errors.Add(AV14Error, 1);
                     }
                  }
               }
               // A required change moves the session to status P with the change-password scope;
               // otherwise it becomes A with the scope from the parameter. Because an error was
               // also added in the required-change case, the write-back block below does not run.
               if ( AV103isMustChangePassword )
               {
                  AV39Session.gxTpr_Status = "P";
                  AV39Session.gxTpr_Scope = "gam_change_user_password";
               }
               else
               {
                  AV39Session.gxTpr_Status = "A";
                  AV39Session.gxTpr_Scope = AV43SessionPar.gxTpr_Scope;
               }
            }
            else if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "P") == 0 )
            {
               // gamuservalidrequireddata returns both an error list into AV15Errors and a flag.
               // Missing data sends the session to status D with the complete-data scope;
               // otherwise it becomes A.
               GXt_boolean1 = AV102CompleteUserDataOK;
               new gamuservalidrequireddata(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_User.gxTpr_Guid, out  AV15Errors, out  GXt_boolean1) ;
               AV102CompleteUserDataOK = GXt_boolean1;
               if ( ! AV102CompleteUserDataOK )
               {
                  AV39Session.gxTpr_Status = "D";
                  AV39Session.gxTpr_Scope = "gam_complete_user_data";
               }
               else
               {
                  AV39Session.gxTpr_Status = "A";
                  AV39Session.gxTpr_Scope = AV43SessionPar.gxTpr_Scope;
               }
            }
            else
            {
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 16;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
               AV39Session = new SdtSessionSDT(context);
            }
            // Without errors, both last-access times are set to Now and a commit is requested.
            // Status A then reloads the user, roles and policy and rewrites the full session row;
            // a pending status writes only scope, last access and status.
            if ( AV15Errors.Count == 0 )
            {
               AV39Session.gxTpr_Lastaccess = AV27Now;
               AV39Session.gxTpr_Lastaccessdb = AV27Now;
               AV64doCommit = true;
               if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "A") == 0 )
               {
                  AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
                  new gamgetuserdata(context ).execute(  AV13CacheRepository,  AV54UserGUID, out  AV52User, out  AV15Errors) ;
                  // The anonymous rule is the same as in the type 3 LOGIN branch.
                  if ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 || AV52User.gxTpr_Isautoregistereduser || String.IsNullOrEmpty(StringUtil.RTrim( AV52User.gxTpr_Guid)) )
                  {
                     AV39Session.gxTpr_Isanonymous = true;
                  }
                  else
                  {
                     AV39Session.gxTpr_Isanonymous = false;
                  }
                  if ( AV15Errors.Count == 0 )
                  {
                     AV39Session.gxTpr_User = AV52User;
                     // Errors from roles and policy go to AV16Errors2 and are appended through
                     // gamconcaterrors, so these calls do not wipe errors already collected. The
                     // policy is looked up for the parameter's user GUID.
                     new gamgetuserroles(context ).execute(  AV13CacheRepository,  AV52User, out  AV37Roles, out  AV16Errors2) ;
                     new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
                     new gamgetsecuritypolicy(context ).execute(  AV13CacheRepository,  AV43SessionPar.gxTpr_User.gxTpr_Guid, out  AV38SecurityPolicy, out  AV16Errors2) ;
                     new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
                     AV39Session.gxTpr_Securitypolicy = AV38SecurityPolicy;
                     /* Execute user subroutine: S271 */
                     S271 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        if (true) return;
                     }
                     /* Execute user subroutine: S151 */
                     S151 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        if (true) return;
                     }
                     AV133Sessions_1_Repositoryid = AV35RepositoryId;
                     AV134Sessions_2_Token = AV49Token;
                     // Cursor 3 writes the policy's token expiry and renewal limits, the refresh
                     // token, scope, expiry and last access. The row is matched by repository id
                     // and AV49Token, the token read at the start of this branch.
                     pr_default.execute(3, new Object[] {n1084SesOauthTokenExpires, AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire, n1083SesOauthTokenMaxRenew, AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations, AV39Session.gxTpr_Refreshtoken, n1085SesOauthScope, AV39Session.gxTpr_Scope, n892SesAppTokenExp, AV39Session.gxTpr_Expires, AV39Session.gxTpr_Lastaccess, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
                     pr_default.close(3);
                     dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                  }
               }
               else
               {
                  AV133Sessions_1_Repositoryid = AV35RepositoryId;
                  AV134Sessions_2_Token = AV49Token;
                  // For status P or D, cursor 4 writes only scope, last access and status before
                  // S151.
                  pr_default.execute(4, new Object[] {n1085SesOauthScope, AV39Session.gxTpr_Scope, AV39Session.gxTpr_Lastaccess, AV39Session.gxTpr_Status, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
                  pr_default.close(4);
                  dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                  /* Execute user subroutine: S151 */
                  S151 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
               }
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINTEMP") == 0 )
         {
            // LOGINTEMP does nothing for type 1. Type 3 runs S351 and, if that left no errors,
            // creates a status T session with a new token from S1312, the external token data,
            // device id and scope from the parameter.
            if ( AV66SessionType == 1 )
            {
            }
            else if ( AV66SessionType == 3 )
            {
               /* Execute user subroutine: S351 */
               S351 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
               if ( AV15Errors.Count == 0 )
               {
                  /* Execute user subroutine: S1312 */
                  S1312 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
                  AV39Session.gxTpr_Token = AV49Token;
                  AV52User = AV43SessionPar.gxTpr_User;
                  AV39Session.gxTpr_Status = "T";
                  AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
                  AV39Session.gxTpr_Externalrefreshtoken = AV43SessionPar.gxTpr_Externalrefreshtoken;
                  AV39Session.gxTpr_Externalexpires = AV43SessionPar.gxTpr_Externalexpires;
                  AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
                  AV39Session.gxTpr_Initialdeviceid = StringUtil.Trim( AV71DeviceId);
                  AV39Session.gxTpr_Scope = AV43SessionPar.gxTpr_Scope;
                  /* Execute user subroutine: S261 */
                  S261 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
               }
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") == 0 )
         {
            // LOGINFAILED for type 1 runs S301 with the parameter's user, provided S221 left no
            // errors.
            if ( AV66SessionType == 1 )
            {
               /* Execute user subroutine: S221 */
               S221 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
               if ( AV15Errors.Count == 0 )
               {
                  AV52User = AV43SessionPar.gxTpr_User;
                  /* Execute user subroutine: S301 */
                  S301 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
               }
            }
            else if ( AV66SessionType == 3 )
            {
               // For type 3, the GAMSession web value is loaded into a fresh session object; if
               // the value is empty, the object stays empty.
               AV46String = AV59WebSession.Get("GAMSession");
               AV39Session = new SdtSessionSDT(context);
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) )
               {
                  AV39Session.FromJSonString(AV46String, null);
               }
               // The stored session is reused only when it has a token, its initial device id
               // equals this request's trimmed device id, and its status is T. Otherwise a new
               // status T session is created with a token from S1312 and its user flagged as
               // auto-registered, then passed to S151.
               if ( ! ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) && ( StringUtil.StrCmp(AV39Session.gxTpr_Initialdeviceid, StringUtil.Trim( AV71DeviceId)) == 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "T") == 0 ) ) )
               {
                  /* Execute user subroutine: S1212 */
                  S1212 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
                  /* Execute user subroutine: S1312 */
                  S1312 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
                  AV39Session.gxTpr_Status = "T";
                  AV39Session.gxTpr_Token = AV49Token;
                  AV39Session.gxTpr_User.gxTpr_Isautoregistereduser = true;
                  /* Execute user subroutine: S151 */
                  S151 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
               }
               // S301 always runs for type 3, whether the session was reused or just created.
               AV52User = AV43SessionPar.gxTpr_User;
               /* Execute user subroutine: S301 */
               S301 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
               // Only a result of exactly one error whose code is 10 (the first entry, since the
               // collection is 1-based) marks the session R, runs S191, then deletes and empties
               // it. Any other error count keeps the temporary session.
               if ( AV15Errors.Count == 1 )
               {
                  if ( ((SdtErrorSDT)AV15Errors.Item(1)).gxTpr_Code == 10 )
                  {
                     AV39Session.gxTpr_Status = "R";
                     /* Execute user subroutine: S191 */
                     S191 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        if (true) return;
                     }
                     new gamdeletesession(context ).execute(  AV13CacheRepository) ;
                     AV39Session = new SdtSessionSDT(context);
                  }
               }
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "NEW") == 0 )
         {
            // NEW sets status A on the held session and runs S161 without checking for earlier
            // errors.
            AV39Session.gxTpr_Status = "A";
            /* Execute user subroutine: S161 */
            S161 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "READ") == 0 )
         {
            /* Execute user subroutine: S361 */
            S361 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            // READ runs S241 only when S361 left a session token. An empty token is not reported,
            // and READ is also exempt from the S371 step at the end.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
            {
               /* Execute user subroutine: S241 */
               S241 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "VALID") == 0 )
         {
            /* Execute user subroutine: S231 */
            S231 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
            {
               // VALID skips S241 when the session was already validated while being read, and it
               // reports error 16 for a missing token only if no error is present yet.
               if ( ! AV74ReadSessionValidated )
               {
                  /* Execute user subroutine: S241 */
                  S241 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
               }
            }
            else
            {
               if ( AV15Errors.Count == 0 )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 16;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "CHECK") == 0 )
         {
            // CHECK for type 1 splits on whether the session was read from the database recently
            // enough.
            if ( AV66SessionType == 1 )
            {
               /* Execute user subroutine: S231 */
               S231 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
               if ( AV15Errors.Count == 0 )
               {
                  // Usersessioncachetimeout is in seconds. Example: with a last DB access at
                  // 10:00:00 and a timeout of 300, a check at 10:04 takes the S241 path, while one
                  // at 10:06 takes the refresh path below.
                  if ( DateTimeUtil.TAdd( AV39Session.gxTpr_Lastaccessdb, (int)(AV13CacheRepository.gxTpr_Usersessioncachetimeout)) > AV27Now )
                  {
                     /* Execute user subroutine: S241 */
                     S241 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        if (true) return;
                     }
                     // A failed validation of a status T session is not returned. The errors are
                     // cleared and the session is refreshed through S331, S141 if the reload flag
                     // is set, and then S151.
                     if ( AV15Errors.Count > 0 )
                     {
                        if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "T") == 0 )
                        {
                           AV15Errors.Clear();
                           /* Execute user subroutine: S331 */
                           S331 ();
                           if ( returnInSub )
                           {
                              cleanup();
                              if (true) return;
                           }
                           if ( AV31ReloadSession )
                           {
                              AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
                              /* Execute user subroutine: S141 */
                              S141 ();
                              if ( returnInSub )
                              {
                                 cleanup();
                                 if (true) return;
                              }
                           }
                           /* Execute user subroutine: S151 */
                           S151 ();
                           if ( returnInSub )
                           {
                              cleanup();
                              if (true) return;
                           }
                        }
                     }
                  }
                  else
                  {
                     // Past the timeout, a session not validated in this call is refreshed. A
                     // database session goes through S331, S141 if needed and S151; any other
                     // session has its user row checked instead.
                     if ( ! AV74ReadSessionValidated )
                     {
                        if ( AV39Session.gxTpr_Sessionindb )
                        {
                           /* Execute user subroutine: S331 */
                           S331 ();
                           if ( returnInSub )
                           {
                              cleanup();
                              if (true) return;
                           }
                           if ( AV31ReloadSession )
                           {
                              AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
                              /* Execute user subroutine: S141 */
                              S141 ();
                              if ( returnInSub )
                              {
                                 cleanup();
                                 if (true) return;
                              }
                           }
                           /* Execute user subroutine: S151 */
                           S151 ();
                           if ( returnInSub )
                           {
                              cleanup();
                              if (true) return;
                           }
                        }
                        else
                        {
                           /* Using cursor P000A7 */
                           pr_default.execute(5, new Object[] {AV39Session.gxTpr_User.gxTpr_Guid});
                           while ( (pr_default.getStatus(5) != 101) )
                           {
                              A286UserGUID = P000A7_A286UserGUID[0];
                              n286UserGUID = P000A7_n286UserGUID[0];
                              A59UserIsBlk = P000A7_A59UserIsBlk[0];
                              A53UserIsAct = P000A7_A53UserIsAct[0];
                              A39UserIsDlt = P000A7_A39UserIsDlt[0];
                              // A deleted, inactive or blocked user ends the session: it is
                              // deleted, emptied, and error 16 is added. A missing user row
                              // changes nothing.
                              if ( ( A39UserIsDlt ) || ( ! A53UserIsAct ) || ( A59UserIsBlk ) )
                              {
                                 new gamdeletesession(context ).execute(  AV13CacheRepository) ;
                                 AV39Session = new SdtSessionSDT(context);
                                 AV14Error = new SdtErrorSDT(context);
                                 AV14Error.gxTpr_Code = 16;
                                 AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
                                 AV15Errors.Add(AV14Error, 0);
                              }
                              /* Exiting from a For First loop. */
                              if (true) break;
                           }
                           pr_default.close(5);
                        }
                     }
                  }
               }
            }
            else if ( AV66SessionType == 3 )
            {
               /* Execute user subroutine: S231 */
               S231 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
               // CHECK for type 3 uses the same timeout split, but past the timeout it always
               // refreshes through S331 with the session's own token. A missing token adds error
               // 122 if no error is present yet.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
               {
                  if ( DateTimeUtil.TAdd( AV39Session.gxTpr_Lastaccessdb, (int)(AV13CacheRepository.gxTpr_Usersessioncachetimeout)) > AV27Now )
                  {
                     /* Execute user subroutine: S241 */
                     S241 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        if (true) return;
                     }
                  }
                  else
                  {
                     if ( ! AV74ReadSessionValidated )
                     {
                        AV49Token = AV39Session.gxTpr_Token;
                        AV63CheckAllType = false;
                        /* Execute user subroutine: S331 */
                        S331 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           if (true) return;
                        }
                        if ( AV31ReloadSession )
                        {
                           AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
                           /* Execute user subroutine: S141 */
                           S141 ();
                           if ( returnInSub )
                           {
                              cleanup();
                              if (true) return;
                           }
                        }
                        /* Execute user subroutine: S151 */
                        S151 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           if (true) return;
                        }
                     }
                  }
               }
               else
               {
                  if ( AV15Errors.Count == 0 )
                  {
                     AV14Error = new SdtErrorSDT(context);
                     AV14Error.gxTpr_Code = 122;
                     AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
                     AV15Errors.Add(AV14Error, 0);
                  }
               }
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "CHECKTOAUTH") == 0 )
         {
            /* Execute user subroutine: S361 */
            S361 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            // CHECKTOAUTH: within the cache timeout the given token is not compared. Past it, the
            // session's token must equal the parameter's access token, and a mismatch runs S1212
            // and adds error 112.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
            {
               if ( DateTimeUtil.TAdd( AV39Session.gxTpr_Lastaccessdb, (int)(AV13CacheRepository.gxTpr_Usersessioncachetimeout)) > AV27Now )
               {
                  /* Execute user subroutine: S241 */
                  S241 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
               }
               else
               {
                  if ( ! AV74ReadSessionValidated )
                  {
                     if ( StringUtil.StrCmp(AV39Session.gxTpr_Token, AV43SessionPar.gxTpr_Accesstoken) == 0 )
                     {
                        AV49Token = AV43SessionPar.gxTpr_Accesstoken;
                        AV63CheckAllType = false;
                        /* Execute user subroutine: S331 */
                        S331 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           if (true) return;
                        }
                        if ( AV31ReloadSession )
                        {
                           AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
                           /* Execute user subroutine: S141 */
                           S141 ();
                           if ( returnInSub )
                           {
                              cleanup();
                              if (true) return;
                           }
                        }
                        /* Execute user subroutine: S151 */
                        S151 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           if (true) return;
                        }
                     }
                     else
                     {
                        /* Execute user subroutine: S1212 */
                        S1212 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           if (true) return;
                        }
                        AV14Error = new SdtErrorSDT(context);
                        AV14Error.gxTpr_Code = 112;
                        AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
                        AV15Errors.Add(AV14Error, 0);
                     }
                  }
               }
            }
            else
            {
               if ( AV15Errors.Count == 0 )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 122;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "CHKGIVTOKEN") == 0 )
         {
            // CHKGIVTOKEN checks the access token given in the parameter through S331, with
            // CheckAllType set.
            AV49Token = AV43SessionPar.gxTpr_Accesstoken;
            AV63CheckAllType = true;
            /* Execute user subroutine: S331 */
            S331 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            if ( AV15Errors.Count == 0 )
            {
               // AV141GXLvl596 records whether cursor 6 found a user row for AV54UserGUID, which
               // this branch does not assign before the query. No row adds error 7, and a deleted,
               // inactive or blocked user adds error 16.
               AV141GXLvl596 = 0;
               /* Using cursor P000A8 */
               pr_default.execute(6, new Object[] {AV54UserGUID});
               while ( (pr_default.getStatus(6) != 101) )
               {
                  A286UserGUID = P000A8_A286UserGUID[0];
                  n286UserGUID = P000A8_n286UserGUID[0];
                  A59UserIsBlk = P000A8_A59UserIsBlk[0];
                  A53UserIsAct = P000A8_A53UserIsAct[0];
                  A39UserIsDlt = P000A8_A39UserIsDlt[0];
                  AV141GXLvl596 = 1;
                  if ( ( A39UserIsDlt ) || ( ! A53UserIsAct ) || ( A59UserIsBlk ) )
                  {
                     AV14Error = new SdtErrorSDT(context);
                     AV14Error.gxTpr_Code = 16;
                     AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
                     AV15Errors.Add(AV14Error, 0);
                  }
                  /* Exiting from a For First loop. */
                  if (true) break;
               }
               pr_default.close(6);
               if ( AV141GXLvl596 == 0 )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 7;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
            }
            if ( AV15Errors.Count == 0 )
            {
               // With LoginOAuth20, the session is rebuilt through S141 and emptied if that fails.
               // Otherwise Notforsereloadsession decides how the session is refreshed.
               if ( AV43SessionPar.gxTpr_Loginoauth20 )
               {
                  /* Execute user subroutine: S141 */
                  S141 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
                  if ( AV15Errors.Count > 0 )
                  {
                     AV39Session = new SdtSessionSDT(context);
                  }
               }
               else
               {
                  // With Notforsereloadsession set, S141 runs only when the reload flag is on.
                  // Otherwise the session comes back from the GAMSession web value, with its DB
                  // access time stamped as Now, or through S141 when that value is empty. S151
                  // follows in every case.
                  if ( AV43SessionPar.gxTpr_Notforsereloadsession )
                  {
                     if ( AV31ReloadSession )
                     {
                        AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
                        /* Execute user subroutine: S141 */
                        S141 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           if (true) return;
                        }
                        /* Execute user subroutine: S151 */
                        S151 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           if (true) return;
                        }
                     }
                     else
                     {
                        AV46String = AV59WebSession.Get("GAMSession");
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) )
                        {
                           AV39Session = new SdtSessionSDT(context);
                           AV39Session.FromJSonString(AV46String, null);
                           AV39Session.gxTpr_Lastaccessdb = AV27Now;
                        }
                        else
                        {
                           AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
                           /* Execute user subroutine: S141 */
                           S141 ();
                           if ( returnInSub )
                           {
                              cleanup();
                              if (true) return;
                           }
                        }
                        /* Execute user subroutine: S151 */
                        S151 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           if (true) return;
                        }
                     }
                  }
                  else
                  {
                     /* Execute user subroutine: S141 */
                     S141 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        if (true) return;
                     }
                     /* Execute user subroutine: S151 */
                     S151 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        if (true) return;
                     }
                  }
               }
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "FINISH") == 0 )
         {
            // Logout type starts at 0. It becomes 1 when the session's authentication type
            // resolves to GAMRemote, and 2 when the cursor finds the session row by user,
            // repository and token.
            AV43SessionPar.gxTpr_Logouttype = 0;
            if ( AV66SessionType == 1 )
            {
               /* Execute user subroutine: S361 */
               S361 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
               {
                  GXt_char2 = AV93AuthTypeType;
                  new getauthtypegivenauthtypename(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Authenticationtypename, out  GXt_char2) ;
                  AV93AuthTypeType = GXt_char2;
                  if ( StringUtil.StrCmp(AV93AuthTypeType, "GAMRemote") == 0 )
                  {
                     AV43SessionPar.gxTpr_Logouttype = 1;
                     AV43SessionPar.gxTpr_Oldaccesstoken = AV39Session.gxTpr_Token;
                     AV43SessionPar.gxTpr_Authenticationtypename = AV39Session.gxTpr_Authenticationtypename;
                  }
                  else
                  {
                     /* Using cursor P000A9 */
                     pr_default.execute(7, new Object[] {AV39Session.gxTpr_User.gxTpr_Guid, AV13CacheRepository.gxTpr_Id, AV39Session.gxTpr_Token});
                     while ( (pr_default.getStatus(7) != 101) )
                     {
                        A1RepId = P000A9_A1RepId[0];
                        A534SesExtToken = P000A9_A534SesExtToken[0];
                        A82SesSts = P000A9_A82SesSts[0];
                        A259SesType = P000A9_A259SesType[0];
                        A286UserGUID = P000A9_A286UserGUID[0];
                        n286UserGUID = P000A9_n286UserGUID[0];
                        A276SesToken = P000A9_A276SesToken[0];
                        A1031SesAppId = P000A9_A1031SesAppId[0];
                        n1031SesAppId = P000A9_n1031SesAppId[0];
                        // Type 1 copies the row's own token, application id and the session's
                        // initial URL into the parameter.
                        AV43SessionPar.gxTpr_Logouttype = 2;
                        AV43SessionPar.gxTpr_Oldaccesstoken = A276SesToken;
                        AV43SessionPar.gxTpr_Applicationid = A1031SesAppId;
                        AV43SessionPar.gxTpr_Url = AV39Session.gxTpr_Initialurl;
                        /* Exiting from a For First loop. */
                        if (true) break;
                     }
                     pr_default.close(7);
                  }
               }
               // The GAMRememberUser cookie is removed unless the remember-user type returned is
               // 2. AV46String is passed by reference to the cookie call.
               new gamgetrememberuser(context ).execute(  AV13CacheRepository,  2,  false, out  AV94GAMGetRememberUser_Out) ;
               if ( ! ( AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype == 2 ) )
               {
                  new gamcookieapi(context ).execute(  "rem",  "GAMRememberUser", ref  AV46String,  DateTime.MinValue, ref  AV16Errors2) ;
               }
               if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Finish &Session:"+AV39Session.ToJSonString(false));
               }
               // Only a database session runs S201, but gamdeletesession runs in every type 1
               // finish, even when no token was held.
               if ( AV39Session.gxTpr_Sessionindb )
               {
                  /* Execute user subroutine: S201 */
                  S201 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
               }
               new gamdeletesession(context ).execute(  AV13CacheRepository) ;
            }
            else
            {
               if ( AV66SessionType == 3 )
               {
                  /* Execute user subroutine: S361 */
                  S361 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
                  {
                     GXt_char2 = AV93AuthTypeType;
                     new getauthtypegivenauthtypename(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Authenticationtypename, out  GXt_char2) ;
                     AV93AuthTypeType = GXt_char2;
                     // Type 3 also sets LoginOAuth20 in the parameter and, unlike type 1, copies
                     // the session's token rather than the row's. It sets neither application id
                     // nor URL.
                     if ( StringUtil.StrCmp(AV93AuthTypeType, "GAMRemote") == 0 )
                     {
                        AV43SessionPar.gxTpr_Logouttype = 1;
                        AV43SessionPar.gxTpr_Loginoauth20 = true;
                        AV43SessionPar.gxTpr_Oldaccesstoken = AV39Session.gxTpr_Token;
                        AV43SessionPar.gxTpr_Authenticationtypename = AV39Session.gxTpr_Authenticationtypename;
                     }
                     else
                     {
                        /* Using cursor P000A10 */
                        pr_default.execute(8, new Object[] {AV39Session.gxTpr_User.gxTpr_Guid, AV13CacheRepository.gxTpr_Id, AV39Session.gxTpr_Token});
                        while ( (pr_default.getStatus(8) != 101) )
                        {
                           A1RepId = P000A10_A1RepId[0];
                           A534SesExtToken = P000A10_A534SesExtToken[0];
                           A82SesSts = P000A10_A82SesSts[0];
                           A259SesType = P000A10_A259SesType[0];
                           A286UserGUID = P000A10_A286UserGUID[0];
                           n286UserGUID = P000A10_n286UserGUID[0];
                           A276SesToken = P000A10_A276SesToken[0];
                           AV43SessionPar.gxTpr_Logouttype = 2;
                           AV43SessionPar.gxTpr_Loginoauth20 = true;
                           AV43SessionPar.gxTpr_Oldaccesstoken = AV39Session.gxTpr_Token;
                           AV43SessionPar.gxTpr_Authenticationtypename = AV39Session.gxTpr_Authenticationtypename;
                           /* Exiting from a For First loop. */
                           if (true) break;
                        }
                        pr_default.close(8);
                     }
                  }
                  /* Execute user subroutine: S201 */
                  S201 ();
                  // S201 runs for type 3 whether or not the session is in the database.
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
                  // The session is deleted and emptied only when its user is not auto-registered,
                  // so the session of an auto-registered user is kept.
                  if ( ! AV39Session.gxTpr_User.gxTpr_Isautoregistereduser )
                  {
                     new gamdeletesession(context ).execute(  AV13CacheRepository) ;
                     AV39Session = new SdtSessionSDT(context);
                  }
               }
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "REVOKE") == 0 )
         {
            // REVOKE, for type 3 only, writes Now to the row matched by repository id and
            // AV49Token through cursor 9. AV49Token is not set in this branch, so it holds
            // whatever earlier steps left in it.
            if ( AV66SessionType == 3 )
            {
               AV64doCommit = true;
               AV133Sessions_1_Repositoryid = AV35RepositoryId;
               AV134Sessions_2_Token = AV49Token;
               pr_default.execute(9, new Object[] {AV27Now, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
               pr_default.close(9);
               dsDefault.SmartCacheProvider.SetUpdated("Session") ;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "REFRESHTOK") == 0 )
         {
            /* Execute user subroutine: S111 */
            S111 ();
            // REFRESHTOK, REFEXTTOKEN, EXPIRED and GETANOSES each hand the whole work to a single
            // subroutine.
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "REFEXTTOKEN") == 0 )
         {
            /* Execute user subroutine: S321 */
            S321 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "EXPIRED") == 0 )
         {
            /* Execute user subroutine: S211 */
            S211 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GETANOSES") == 0 )
         {
            /* Execute user subroutine: S371 */
            S371 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         // After any mode, errors run S371, the same routine GETANOSES calls. READ and LOGINFAILED
         // are exempt and return their errors with the session as their branch left it.
         if ( AV15Errors.Count > 0 )
         {
            if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "READ") != 0 ) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") != 0 ) )
            {
               /* Execute user subroutine: S371 */
               S371 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
            }
         }
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&doCommit:"+StringUtil.BoolToStr( AV64doCommit));
         }
         // The first commit makes the call's changes durable before any event subscriber runs. A
         // second commit follows only when the subscription call reports success, and then only
         // for LOGIN or FINISH with no errors.
         if ( AV64doCommit )
         {
            context.CommitDataStores( "gamsessionapi", pr_default);
            if ( AV15Errors.Count == 0 )
            {
               if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
               {
                  AV95ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
                  AV95ExecuteEventSubscriptions_IN.gxTpr_Event = "repository-login";
                  // The event input is the session as it stands after the mode branch, serialized
                  // as JSON.
                  AV95ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV39Session.ToJSonString(false);
                  new executeeventsubscriptions(context ).execute(  AV13CacheRepository,  AV95ExecuteEventSubscriptions_IN, out  AV105EventOutput, out  AV96isEventOK) ;
                  if ( AV96isEventOK )
                  {
                     context.CommitDataStores( "gamsessionapi", pr_default);
                  }
               }
               else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "FINISH") == 0 )
               {
                  AV95ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
                  AV95ExecuteEventSubscriptions_IN.gxTpr_Event = "repository-logout";
                  AV95ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV39Session.ToJSonString(false);
                  new executeeventsubscriptions(context ).execute(  AV13CacheRepository,  AV95ExecuteEventSubscriptions_IN, out  AV105EventOutput, out  AV96isEventOK) ;
                  if ( AV96isEventOK )
                  {
                     context.CommitDataStores( "gamsessionapi", pr_default);
                  }
               }
            }
         }
         else
         {
            // Without doCommit, pending data store changes from this call are rolled back, even
            // for modes that succeeded.
            context.RollbackDataStores( "gamsessionapi", pr_default);
         }
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Session:"+AV39Session.ToJSonString(false));
            context.StatusMessage( "GAMTrace-&Errors.:"+AV15Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMSessionAPI ====== END !!!");
         }
         // The normal end uses the same cleanup as every early return.
         cleanup();
      }


   }

}
