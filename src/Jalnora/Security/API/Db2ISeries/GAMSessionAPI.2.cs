/*
 * Handles one session request, chosen by the Mode text in AV43SessionPar: GET, LOGIN, LOGINTEMP,
 * LOGINFAILED, NEW, READ, VALID, CHECK, CHECKTOAUTH, CHKGIVTOKEN, FINISH, REVOKE, REFRESHTOK,
 * EXPIRED or GETANOSES. executePrivate first settles the session type, raising it to 3 when an
 * OAuth token is given or the request comes from a device, and enforces the repository rules for
 * that type. It then records the current URL and one timestamp and hands the mode's work to
 * S-numbered subroutines and to numbered cursors and statements on pr_default. State is shared
 * through fields: AV39Session is the session being built or read, AV15Errors collects errors,
 * AV49Token is the token in play, and AV64doCommit chooses commit or rollback at the end. Whenever
 * a subroutine sets returnInSub, the call ends at once through cleanup.
 */
namespace Jalnora.Security.API.Db2ISeries {
  using System;
  using IBM.Data.DB2.iSeries;

  using System;
  using Jalnora.Security;
  using GeneXus.Data.NTier;
  using GeneXus.Data.NTier.ADO;
  using GeneXus.Db;
  using GeneXus.Programs;
  using GeneXus.Utils;

  /// <summary>
  /// GAMSessionAPI.
  /// </summary>
  public partial class gamsessionapi : GeneXus.Procedure.GXProcedure {
    /// <summary>
    /// Execute.
    /// </summary>
    private void executePrivate( ) {
      // Tracing is on when the cached repository's Enabletracing is above zero. The parameters and
      // the cached repository are then written to the status output as JSON before any work
      // starts; the matching END block is at the very end of the method.
      if (AV13CacheRepository.gxTpr_Enabletracing>0)
      {
      context.StatusMessage("+++GAMSessionAPI =================================== START ---");
      context.StatusMessage("Parms:"+((GxUserType)(AV43SessionPar)).ToJSonString(false)+":");
      context.StatusMessage("&CacheRepository:"+((GxUserType)(AV13CacheRepository)).ToJSonString(false));
      }
      // Per-call state is reset here: no external token, no commit requested, and no login session
      // marked to save. AV64doCommit stays false unless a branch below writes a session row, and
      // while it is false the end of the method rolls back instead of committing.
      AV18ExternalToken = "";
      AV64doCommit = false;
      AV77SaveLoginSession = false;
      // The type is copied into AV66SessionType so the device check below can raise it to 3
      // without touching the parameter. Every mode branch below tests this copy, not
      // AV43SessionPar.gxTpr_Type.
      AV66SessionType = AV43SessionPar.gxTpr_Type;
      // Type 3 with a non-blank OAuth token counts as a device request. The OAuth token becomes
      // the token in play and is also written into the parameter's access token, so later steps
      // that read the access token see it. Because of RTrim, a token made only of spaces counts as
      // empty.
      if ( ( AV66SessionType == 3 ) && ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Oauthtoken)) ) )
      {
         AV80isFromDevice = true;
         AV78OauthToken = AV43SessionPar.gxTpr_Oauthtoken;
         AV43SessionPar.gxTpr_Accesstoken = AV43SessionPar.gxTpr_Oauthtoken;
      }
      else
      {
         // Otherwise gamaccessfromdevice returns both a token and whether the request comes from a
         // device. The flag passes through the GXt_boolean1 temporary because it is an out
         // argument. A positive answer forces the type to 3, even if the caller asked for another
         // type.
         GXt_boolean1 = AV80isFromDevice;
         new gamaccessfromdevice(context ).execute( out  AV78OauthToken, out  GXt_boolean1) ;
         AV80isFromDevice = GXt_boolean1;
         if ( AV80isFromDevice )
         {
            AV66SessionType = 3;
         }
      }
      if ( AV80isFromDevice )
      {
         // Device requests record the client's id. The LOGIN and LOGINTEMP paths later store it as
         // the session's initial device id.
         AV71DeviceId = AV70ClientInformation.gxTpr_Id;
      }
      // Request context is gathered here: the repository id, the remote IP address and the browser
      // type, cast to short. The operating system id, the reload flag and the check-all-types flag
      // start at zero or false.
      AV35RepositoryId = AV13CacheRepository.gxTpr_Id;
      AV20IPAddress = context.GetRemoteAddress();
      AV12BrowserId = (short)(context.GetBrowserType());
      AV29OpeSystemId = 0;
      AV30RealoadSession = false;
      AV63CheckAllType = false;
      // Type 3 requests must pass these repository checks before any mode runs.
      if ( AV66SessionType == 3 )
      {
         // A repository that does not allow OAuth access rejects every type-3 request with error
         // 100. This early return skips the commit or rollback and the trace output at the end of
         // the method.
         if ( ! AV13CacheRepository.gxTpr_Allowoauthaccess )
         {
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 100;
            AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
            AV15Errors.Add(AV14Error, 0);
            this.cleanup();
            return  ;
         }
         // Outside LOGIN, the part of the OAuth token before the first "!" must match the cached
         // repository's Guid.
         if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") != 0 )
         {
            // Example: for token "abc!xyz", StringSearch returns position 4, the length becomes 3
            // and the 1-based Substring gives "abc". If that prefix is not blank and differs from
            // the Guid, error 114 ends the call.
            AV68len = (short)(StringUtil.StringSearch( AV78OauthToken, "!", 1));
            AV68len = (short)(AV68len-1);
            AV34RepositoryGUID = StringUtil.Substring( AV78OauthToken, 1, AV68len);
            if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV34RepositoryGUID)) ) )
            {
               if ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Guid, AV34RepositoryGUID) != 0 )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 114;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
                  this.cleanup();
                  return  ;
               }
            }
         }
      }
      // For OAuth 2.0 logins the current URL is the client URL held by the remote-API web session.
      // Otherwise gamreturncurrenturl supplies it.
      if ( AV43SessionPar.gxTpr_Loginoauth20 )
      {
         new gamwebsessiongamremoteapi(context ).execute(  "get", ref  AV88WSGAMRemote) ;
         AV8CurrentURL = AV88WSGAMRemote.gxTpr_Clienturl;
      }
      else
      {
         new gamreturncurrenturl(context ).execute( out  AV8CurrentURL) ;
      }
      // Only the first 1024 characters of the URL are kept.
      AV8CurrentURL = StringUtil.Substring( AV8CurrentURL, 1, 1024);
      // One timestamp is taken for the whole call and used for end dates, last-access times and
      // expiry. The REFRESHTOK path passes it by ref to gamgeneratetoken, so it may change there.
      AV27Now = DateTimeUtil.Now( context);
      // A session with a blank token goes through S171 before any mode runs.
      if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
      {
         S171 ();
         // This check follows every subroutine call. When a subroutine sets returnInSub, the
         // method calls cleanup and returns at once, skipping the error fallback, the commit or
         // rollback and the closing trace. Where cursors are open, they are closed first.
         if (returnInSub) { this.cleanup(); return; }
      }
      // GET behaves differently for session types 1 and 3; any other type does nothing in this
      // mode.
      if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GET") == 0 )
      {
         if ( AV66SessionType == 1 )
         {
            // Type 1 runs S191. The stored reload flag is consulted only when S191 left no errors.
            S191 ();
            if (returnInSub) { this.cleanup(); return; }
            if ( AV15Errors.Count == 0 )
            {
               // For a session kept in the database, cursor 0 (P000A2) looks up the row by
               // repository id and AV49Token. A getStatus of 101 means no row was found, and the
               // reload flag then stays false.
               if ( AV39Session.gxTpr_Sessionindb )
               {
                  AV103Sessions_1_Repositoryid = AV13CacheRepository.gxTpr_Id;
                  AV104Sessions_2_Token = AV49Token;
                  /* Using cursor P000A2 */
                  pr_default.execute(0, new Object[] {AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
                  if ( (pr_default.getStatus(0) != 101) )
                  {
                     A276SesToken = P000A2_A276SesToken[0];
                     A1RepId = P000A2_A1RepId[0];
                     A287SesReload = P000A2_A287SesReload[0];
                     // The row's reload flag is the only value this lookup passes on; the other
                     // fields just fill the A-variables.
                     AV30RealoadSession = A287SesReload;
                  }
                  pr_default.close(0);
               }
               // A session flagged for reload runs S301. If AV31ReloadSession is then set, S321
               // runs for the session user's GUID; otherwise S161 runs. The same S301 then
               // S321-or-S161 sequence recurs in CHECK, CHECKTOAUTH and CHKGIVTOKEN.
               if ( AV30RealoadSession )
               {
                  S301 ();
                  if (returnInSub) { this.cleanup(); return; }
                  if ( AV31ReloadSession )
                  {
                     AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
                     S321 ();
                     if (returnInSub) { this.cleanup(); return; }
                  }
                  else
                  {
                     S161 ();
                     if (returnInSub) { this.cleanup(); return; }
                  }
               }
            }
         }
         else if ( AV66SessionType == 3 )
         {
            // Type-3 GET: after S191 with no errors, the session's user and token are copied into
            // the parameter's user and access token. This happens before S351, so S351 works from
            // the session just read.
            S191 ();
            if (returnInSub) { this.cleanup(); return; }
            if ( AV15Errors.Count == 0 )
            {
               AV52User = AV39Session.gxTpr_User;
               AV43SessionPar.gxTpr_Accesstoken = AV39Session.gxTpr_Token;
               AV43SessionPar.gxTpr_User = AV52User;
               S351 ();
               if (returnInSub) { this.cleanup(); return; }
            }
         }
      }
      else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
      {
         // LOGIN for type 1 runs S191. With no errors, the parameter's user becomes AV52User, and
         // S341, S241 and S381 then run in that order.
         if ( AV66SessionType == 1 )
         {
            S191 ();
            if (returnInSub) { this.cleanup(); return; }
            if ( AV15Errors.Count == 0 )
            {
               AV52User = AV43SessionPar.gxTpr_User;
               S341 ();
               if (returnInSub) { this.cleanup(); return; }
               S241 ();
               if (returnInSub) { this.cleanup(); return; }
               S381 ();
               if (returnInSub) { this.cleanup(); return; }
            }
         }
         else if ( AV66SessionType == 3 )
         {
            // LOGIN for type 3 takes the user GUID from the parameter. OAuth 2.0 logins turn the
            // one-step flag off and go straight to S351; other logins run S331 and S341 first.
            AV54UserGUID = AV43SessionPar.gxTpr_User.gxTpr_Guid;
            if ( AV43SessionPar.gxTpr_Loginoauth20 )
            {
               AV43SessionPar.gxTpr_Loginoauthonestep = false;
               S351 ();
               if (returnInSub) { this.cleanup(); return; }
            }
            else
            {
               S331 ();
               if (returnInSub) { this.cleanup(); return; }
               S341 ();
               if (returnInSub) { this.cleanup(); return; }
               if ( AV43SessionPar.gxTpr_Loginoauthonestep )
               {
                  // One-step OAuth login: when an old access token is given, cursor 1 (P000A3)
                  // looks up its session row. The repository id and the token are each passed
                  // twice.
                  if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Oldaccesstoken)) ) )
                  {
                     AV103Sessions_1_Repositoryid = AV35RepositoryId;
                     AV104Sessions_2_Token = AV43SessionPar.gxTpr_Oldaccesstoken;
                     /* Using cursor P000A3 */
                     pr_default.execute(1, new Object[] {AV103Sessions_1_Repositoryid, AV104Sessions_2_Token, AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
                     if ( (pr_default.getStatus(1) != 101) )
                     {
                        A94SesEndDate = P000A3_A94SesEndDate[0];
                        A259SesType = P000A3_A259SesType[0];
                        A276SesToken = P000A3_A276SesToken[0];
                        A1RepId = P000A3_A1RepId[0];
                        A82SesSts = P000A3_A82SesSts[0];
                        // The old row is closed only if it has no end date yet (DateTime.MinValue)
                        // and is of type 3. Its end date becomes now and its status "R", statement
                        // 2 writes both, the smart cache is told Session changed, and AV64doCommit
                        // is set so the method commits. Any other row is left unchanged.
                        if ( DateTime.MinValue == A94SesEndDate )
                        {
                           if ( A259SesType == 3 )
                           {
                              AV64doCommit = true;
                              A94SesEndDate = AV27Now;
                              A82SesSts = "R";
                              pr_default.execute(2, new Object[] {A94SesEndDate, A82SesSts, A1RepId, A276SesToken});
                              pr_default.close(2);
                              dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                           }
                        }
                     }
                     pr_default.close(1);
                  }
                  // S131 runs first. The session is then filled for an active login: status "A",
                  // the token from AV49Token, the parameter's external token and application id,
                  // and the device id found above. S241 follows.
                  S131 ();
                  if (returnInSub) { this.cleanup(); return; }
                  AV39Session.gxTpr_Status = "A";
                  AV39Session.gxTpr_Token = AV49Token;
                  AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
                  AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
                  AV39Session.gxTpr_Initialdeviceid = AV71DeviceId;
                  S241 ();
                  if (returnInSub) { this.cleanup(); return; }
               }
               else
               {
                  // Without the one-step flag, a non-OAuth-2.0 type-3 login ends with S351.
                  S351 ();
                  if (returnInSub) { this.cleanup(); return; }
               }
            }
         }
         // Every LOGIN that ends without errors stamps the last authentication time of AV52User's
         // GUID with AV27Now, through gamupdateuserlastauthentication.
         if ( AV15Errors.Count == 0 )
         {
            new gamupdateuserlastauthentication(context ).execute(  AV52User.gxTpr_Guid,  AV27Now) ;
         }
      }
      else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINTEMP") == 0 )
      {
         // LOGINTEMP does nothing for type 1.
         if ( AV66SessionType == 1 )
         {
         }
         else if ( AV66SessionType == 3 )
         {
            // For type 3, S351 runs first, and only an error-free result continues to S131 and a
            // session with status "T". Besides the external token and application id, this session
            // also carries the parameter's scope.
            S351 ();
            if (returnInSub) { this.cleanup(); return; }
            if ( AV15Errors.Count == 0 )
            {
               AV52User = AV43SessionPar.gxTpr_User;
               S131 ();
               if (returnInSub) { this.cleanup(); return; }
               AV39Session.gxTpr_Status = "T";
               AV39Session.gxTpr_Token = AV49Token;
               AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
               AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
               AV39Session.gxTpr_Initialdeviceid = AV71DeviceId;
               AV39Session.gxTpr_Scope = AV43SessionPar.gxTpr_Scope;
               S241 ();
               if (returnInSub) { this.cleanup(); return; }
            }
         }
      }
      else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") == 0 )
      {
         // LOGINFAILED acts only for type 1: after an error-free S191, S271 runs with the
         // parameter's user. Errors from this mode do not trigger the fallback at the end of the
         // method.
         if ( AV66SessionType == 1 )
         {
            S191 ();
            if (returnInSub) { this.cleanup(); return; }
            if ( AV15Errors.Count == 0 )
            {
               AV52User = AV43SessionPar.gxTpr_User;
               S271 ();
               if (returnInSub) { this.cleanup(); return; }
            }
         }
         else if ( AV66SessionType == 3 )
         {
         }
      }
      else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "NEW") == 0 )
      {
         // NEW marks the session active ("A") before S111 runs, whatever the session type.
         AV39Session.gxTpr_Status = "A";
         S111 ();
         if (returnInSub) { this.cleanup(); return; }
      }
      else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "READ") == 0 )
      {
         // READ runs S361 and, when that yields a token, S221. Like LOGINFAILED, it is exempt from
         // the error fallback at the end.
         S361 ();
         if (returnInSub) { this.cleanup(); return; }
         if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) ) )
         {
            S221 ();
            if (returnInSub) { this.cleanup(); return; }
         }
      }
      else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "VALID") == 0 )
      {
         // VALID runs S201. A token that S201 has not already validated (AV74ReadSessionValidated
         // false) then goes through S221.
         S201 ();
         if (returnInSub) { this.cleanup(); return; }
         if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) ) )
         {
            if ( ! AV74ReadSessionValidated )
            {
               S221 ();
               if (returnInSub) { this.cleanup(); return; }
            }
         }
         else
         {
            // With no token, error 16 is added, but only when the error list is still empty.
            if ( AV15Errors.Count == 0 )
            {
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 16;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
            }
         }
      }
      else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "CHECK") == 0 )
      {
         // CHECK for type 1 runs S201 first.
         if ( AV66SessionType == 1 )
         {
            S201 ();
            if (returnInSub) { this.cleanup(); return; }
            if ( AV15Errors.Count == 0 )
            {
               // After an error-free S201, the path depends on the session's last database access
               // plus the repository's session cache timeout, which TAdd adds as seconds. Example:
               // a last access at 10:00:00 with a timeout of 60 keeps to the cached S221 path
               // until just before 10:01:00.
               if ( DateTimeUtil.TAdd( AV39Session.gxTpr_Lastaccessdb, AV13CacheRepository.gxTpr_Usersessioncachetimeout) > AV27Now )
               {
                  S221 ();
                  if (returnInSub) { this.cleanup(); return; }
                  // If S221 reports errors for a session in status "T", the errors are cleared and
                  // the session is re-read through S301 followed by S321 or S161. Errors for any
                  // other status stand.
                  if ( AV15Errors.Count > 0 )
                  {
                     if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "T") == 0 )
                     {
                        AV15Errors.Clear();
                        S301 ();
                        if (returnInSub) { this.cleanup(); return; }
                        if ( AV31ReloadSession )
                        {
                           AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
                           S321 ();
                           if (returnInSub) { this.cleanup(); return; }
                        }
                        else
                        {
                           S161 ();
                           if (returnInSub) { this.cleanup(); return; }
                        }
                     }
                  }
               }
               else
               {
                  // Past the cache window, a session not yet validated is reloaded from the
                  // database if it is stored there; otherwise only its user is checked.
                  if ( ! AV74ReadSessionValidated )
                  {
                     if ( AV39Session.gxTpr_Sessionindb )
                     {
                        S301 ();
                        if (returnInSub) { this.cleanup(); return; }
                        if ( AV31ReloadSession )
                        {
                           AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
                           S321 ();
                           if (returnInSub) { this.cleanup(); return; }
                        }
                        else
                        {
                           S161 ();
                           if (returnInSub) { this.cleanup(); return; }
                        }
                     }
                     else
                     {
                        /* Using cursor P000A5 */
                        pr_default.execute(3, new Object[] {AV39Session.gxTpr_User.gxTpr_Guid});
                        // Cursor 3 (P000A5) reads the user by GUID. A user that is deleted,
                        // inactive or blocked gets S211 and error 16. If no user row is found,
                        // nothing is added. When S211 sets returnInSub, the cursor is closed
                        // before cleanup.
                        if ( (pr_default.getStatus(3) != 101) )
                        {
                           A286UserGUID = P000A5_A286UserGUID[0];
                           n286UserGUID = P000A5_n286UserGUID[0];
                           A59UserIsBlk = P000A5_A59UserIsBlk[0];
                           A53UserIsAct = P000A5_A53UserIsAct[0];
                           A39UserIsDlt = P000A5_A39UserIsDlt[0];
                           if ( A39UserIsDlt || ! A53UserIsAct || A59UserIsBlk )
                           {
                              S211 ();
                              if (returnInSub) { pr_default.close(3); this.cleanup(); return; }
                              AV14Error = new SdtErrorSDT(context);
                              AV14Error.gxTpr_Code = 16;
                              AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                              AV15Errors.Add(AV14Error, 0);
                           }
                        }
                        pr_default.close(3);
                     }
                  }
               }
            }
         }
         else if ( AV66SessionType == 3 )
         {
            // CHECK for type 3 follows the same cache-window rule. Outside the window, an
            // unvalidated session always reloads through S301, with AV49Token set to the session's
            // token and AV63CheckAllType false.
            S201 ();
            if (returnInSub) { this.cleanup(); return; }
            if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) ) )
            {
               if ( DateTimeUtil.TAdd( AV39Session.gxTpr_Lastaccessdb, AV13CacheRepository.gxTpr_Usersessioncachetimeout) > AV27Now )
               {
                  S221 ();
                  if (returnInSub) { this.cleanup(); return; }
               }
               else
               {
                  if ( ! AV74ReadSessionValidated )
                  {
                     AV49Token = AV39Session.gxTpr_Token;
                     AV63CheckAllType = false;
                     S301 ();
                     if (returnInSub) { this.cleanup(); return; }
                     if ( AV31ReloadSession )
                     {
                        AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
                        S321 ();
                        if (returnInSub) { this.cleanup(); return; }
                     }
                     else
                     {
                        S161 ();
                        if (returnInSub) { this.cleanup(); return; }
                     }
                  }
               }
            }
            else
            {
               // A blank token gives error 122, but only when no other error is already present.
               if ( AV15Errors.Count == 0 )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 122;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
            }
         }
      }
      else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "CHECKTOAUTH") == 0 )
      {
         // CHECKTOAUTH reads the session with S361 and applies the same cache window.
         S361 ();
         if (returnInSub) { this.cleanup(); return; }
         if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) ) )
         {
            if ( DateTimeUtil.TAdd( AV39Session.gxTpr_Lastaccessdb, AV13CacheRepository.gxTpr_Usersessioncachetimeout) > AV27Now )
            {
               S221 ();
               if (returnInSub) { this.cleanup(); return; }
            }
            else
            {
               if ( ! AV74ReadSessionValidated )
               {
                  // Outside the cache window, a reload happens only when the session token equals
                  // the parameter's access token. A mismatch runs S171 and always records error
                  // 112.
                  if ( StringUtil.StrCmp(AV39Session.gxTpr_Token, AV43SessionPar.gxTpr_Accesstoken) == 0 )
                  {
                     AV49Token = AV43SessionPar.gxTpr_Accesstoken;
                     AV63CheckAllType = false;
                     S301 ();
                     if (returnInSub) { this.cleanup(); return; }
                     if ( AV31ReloadSession )
                     {
                        AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
                        S321 ();
                        if (returnInSub) { this.cleanup(); return; }
                     }
                     else
                     {
                        S161 ();
                        if (returnInSub) { this.cleanup(); return; }
                     }
                  }
                  else
                  {
                     S171 ();
                     if (returnInSub) { this.cleanup(); return; }
                     AV14Error = new SdtErrorSDT(context);
                     AV14Error.gxTpr_Code = 112;
                     AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                     AV15Errors.Add(AV14Error, 0);
                  }
               }
            }
         }
         else
         {
            // As in CHECK for type 3, a missing session token gives error 122 only when the error
            // list is still empty.
            if ( AV15Errors.Count == 0 )
            {
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 122;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
            }
         }
      }
      else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "CHKGIVTOKEN") == 0 )
      {
         // CHKGIVTOKEN checks the token given in the parameter, running S301 with AV63CheckAllType
         // true. The user in AV54UserGUID must then exist and be usable.
         AV49Token = AV43SessionPar.gxTpr_Accesstoken;
         AV63CheckAllType = true;
         S301 ();
         if (returnInSub) { this.cleanup(); return; }
         if ( AV15Errors.Count == 0 )
         {
            // AV107GXLvl383 records whether cursor 4 (P000A6) found the user; it becomes 1 when a
            // row comes back. A found user that is deleted, inactive or blocked gives error 16. No
            // row at all gives error 7.
            AV107GXLvl383 = 0;
            /* Using cursor P000A6 */
            pr_default.execute(4, new Object[] {AV54UserGUID});
            if ( (pr_default.getStatus(4) != 101) )
            {
               A286UserGUID = P000A6_A286UserGUID[0];
               n286UserGUID = P000A6_n286UserGUID[0];
               A59UserIsBlk = P000A6_A59UserIsBlk[0];
               A53UserIsAct = P000A6_A53UserIsAct[0];
               A39UserIsDlt = P000A6_A39UserIsDlt[0];
               AV107GXLvl383 = 1;
               if ( A39UserIsDlt || ! A53UserIsAct || A59UserIsBlk )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 16;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
            }
            pr_default.close(4);
            if ( AV107GXLvl383 == 0 )
            {
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 7;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
            }
         }
         if ( AV15Errors.Count == 0 )
         {
            // For OAuth 2.0 logins with no errors so far, S331 and S341 run. An error left by S331
            // replaces AV39Session with a new, empty SdtSessionSDT.
            if ( AV43SessionPar.gxTpr_Loginoauth20 )
            {
               S331 ();
               if (returnInSub) { this.cleanup(); return; }
               if ( AV15Errors.Count == 0 )
               {
                  S341 ();
                  if (returnInSub) { this.cleanup(); return; }
                  // Each role in AV37Roles, read 1-based up to Count, is copied into an
                  // SdtSessionRoleSDT holding only its id and external id and appended to the
                  // session's roles. An empty list adds no roles.
                  AV108GXV1 = 1;
                  while ( AV108GXV1 <= AV37Roles.Count )
                  {
                     AV36Role = ((SdtRoleSDT)AV37Roles.Item(AV108GXV1));
                     AV60RoleItem = new SdtSessionRoleSDT(context);
                     AV60RoleItem.gxTpr_Id = AV36Role.gxTpr_Id;
                     AV60RoleItem.gxTpr_Externalid = AV36Role.gxTpr_Externalid;
                     AV39Session.gxTpr_Roles.Add(AV60RoleItem, 0);
                     AV108GXV1 = (int)(AV108GXV1+1);
                  }
                  // The session is marked anonymous when the user's trimmed GUID equals the
                  // repository's anonymous user GUID, or when the user was auto-registered.
                  if ( ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) || AV52User.gxTpr_Isautoregistereduser )
                  {
                     AV39Session.gxTpr_Isanonymous = true;
                  }
                  else
                  {
                     AV39Session.gxTpr_Isanonymous = false;
                  }
                  AV39Session.gxTpr_User = AV52User;
               }
               else
               {
                  AV39Session = new SdtSessionSDT(context);
               }
            }
            else
            {
               // With Notforsereloadsession set, a pending reload (AV31ReloadSession, read after
               // S301) runs S321. Without the flag, S321 always runs.
               if ( AV43SessionPar.gxTpr_Notforsereloadsession )
               {
                  if ( AV31ReloadSession )
                  {
                     AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
                     S321 ();
                     if (returnInSub) { this.cleanup(); return; }
                  }
                  else
                  {
                     // With no reload pending, a JSON session saved in the web session under
                     // "GAMSession" is loaded, given AV27Now as its last database access and
                     // passed to S161. If that entry is blank, S321 runs for the current session
                     // user instead.
                     AV46String = AV59WebSession.Get("GAMSession");
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) ) )
                     {
                        AV39Session = new SdtSessionSDT(context);
                        ((GxUserType)(AV39Session)).FromJSonString(AV46String);
                        AV39Session.gxTpr_Lastaccessdb = AV27Now;
                        S161 ();
                        if (returnInSub) { this.cleanup(); return; }
                     }
                     else
                     {
                        AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
                        S321 ();
                        if (returnInSub) { this.cleanup(); return; }
                     }
                  }
               }
               else
               {
                  S321 ();
                  if (returnInSub) { this.cleanup(); return; }
               }
            }
         }
      }
      else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "FINISH") == 0 )
      {
         // FINISH for type 1 runs S361 first.
         if ( AV66SessionType == 1 )
         {
            S361 ();
            if (returnInSub) { this.cleanup(); return; }
            if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) ) )
            {
               GXt_char2 = AV93AuthTypeType;
               // A session whose authentication type resolves to "GAMRemote" copies three things
               // into the parameter for the steps that follow: the OAuth 2.0 flag, its token as
               // the old access token, and its authentication type name. GXt_char2 serves as the
               // out temporary.
               new getauthtypegivenauthtypename(context ).execute( AV13CacheRepository,  AV39Session.gxTpr_Authenticationtypename, out  GXt_char2) ;
               AV93AuthTypeType = GXt_char2;
               if ( StringUtil.StrCmp(AV93AuthTypeType, "GAMRemote") == 0 )
               {
                  AV43SessionPar.gxTpr_Loginoauth20 = true;
                  AV43SessionPar.gxTpr_Oldaccesstoken = AV39Session.gxTpr_Token;
                  AV43SessionPar.gxTpr_Authenticationtypename = AV39Session.gxTpr_Authenticationtypename;
               }
            }
            // gamgetrememberuser is called with 2 and false. Unless the returned remember-user
            // type is 2, the "GAMRememberUser" cookie is removed through gamcookieapi "rem", and
            // its errors go to AV16Errors2 rather than AV15Errors.
            new gamgetrememberuser(context ).execute(  AV13CacheRepository,  2, false, out  AV94GAMGetRememberUser_Out) ;
            if ( ! (AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype==2) )
            {
               new gamcookieapi(context ).execute(  "rem", "GAMRememberUser", ref  AV46String, DateTime.MinValue, ref  AV16Errors2) ;
            }
            // S181 runs only for a session stored in the database; S211 runs in every case.
            if ( AV39Session.gxTpr_Sessionindb )
            {
               S181 ();
               if (returnInSub) { this.cleanup(); return; }
            }
            S211 ();
            if (returnInSub) { this.cleanup(); return; }
         }
         else if ( AV66SessionType == 3 )
         {
            // FINISH for type 3 uses the same "GAMRemote" handling. It then always runs S181, and
            // runs S211 for every user except auto-registered ones.
            S361 ();
            if (returnInSub) { this.cleanup(); return; }
            if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) ) )
            {
               GXt_char2 = AV93AuthTypeType;
               new getauthtypegivenauthtypename(context ).execute( AV13CacheRepository,  AV39Session.gxTpr_Authenticationtypename, out  GXt_char2) ;
               AV93AuthTypeType = GXt_char2;
               if ( StringUtil.StrCmp(AV93AuthTypeType, "GAMRemote") == 0 )
               {
                  AV43SessionPar.gxTpr_Loginoauth20 = true;
                  AV43SessionPar.gxTpr_Oldaccesstoken = AV39Session.gxTpr_Token;
                  AV43SessionPar.gxTpr_Authenticationtypename = AV39Session.gxTpr_Authenticationtypename;
               }
            }
            S181 ();
            if (returnInSub) { this.cleanup(); return; }
            if ( ! AV39Session.gxTpr_User.gxTpr_Isautoregistereduser )
            {
               S211 ();
               if (returnInSub) { this.cleanup(); return; }
            }
         }
      }
      else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "REVOKE") == 0 )
      {
         // REVOKE acts only for type 3. Cursor 5 (P000A7) finds the row for the repository id and
         // AV49Token, each passed twice.
         if ( AV66SessionType == 3 )
         {
            AV103Sessions_1_Repositoryid = AV35RepositoryId;
            AV104Sessions_2_Token = AV49Token;
            /* Using cursor P000A7 */
            pr_default.execute(5, new Object[] {AV103Sessions_1_Repositoryid, AV104Sessions_2_Token, AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
            if ( (pr_default.getStatus(5) != 101) )
            {
               A259SesType = P000A7_A259SesType[0];
               A276SesToken = P000A7_A276SesToken[0];
               A1RepId = P000A7_A1RepId[0];
               A82SesSts = P000A7_A82SesSts[0];
               A94SesEndDate = P000A7_A94SesEndDate[0];
               // A type-3 row gets status "R" and an end date of now through statement 6, the
               // smart cache is told Session changed, and AV64doCommit is set. A row of another
               // type, or no row at all, changes nothing and adds no error.
               if ( A259SesType == 3 )
               {
                  AV64doCommit = true;
                  A82SesSts = "R";
                  A94SesEndDate = AV27Now;
                  pr_default.execute(6, new Object[] {A82SesSts, A94SesEndDate, A1RepId, A276SesToken});
                  pr_default.close(6);
                  dsDefault.SmartCacheProvider.SetUpdated("Session") ;
               }
            }
            pr_default.close(5);
         }
      }
      else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "REFRESHTOK") == 0 )
      {
         // REFRESHTOK needs type 3, a non-zero application id and a non-blank refresh token. If
         // any of these is missing, error 101 is added at once in the else branch.
         if ( ( AV66SessionType == 3 ) && ( 0 != AV43SessionPar.gxTpr_Applicationid ) && ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Refreshtoken)) ) )
         {
            // The trimmed refresh token is the one compared. AV111GXLvl513 becomes 1 once a row
            // matches; if it stays 0, error 101 is added after the loop.
            AV75SesRefreshToken = StringUtil.Trim( AV43SessionPar.gxTpr_Refreshtoken);
            AV111GXLvl513 = 0;
            /* Using cursor P000A10 */
            pr_default.execute(8, new Object[] {AV13CacheRepository.gxTpr_Id, AV13CacheRepository.gxTpr_Id, AV43SessionPar.gxTpr_Applicationid, AV75SesRefreshToken});
            // Cursor 8 (P000A10) yields candidate rows for the repository, application and refresh
            // token. For each candidate, cursor 7 (P000A9) reloads the full row by repository id
            // and session token.
            while ( (pr_default.getStatus(8) != 101) )
            {
               A276SesToken = P000A10_A276SesToken[0];
               A1RepId = P000A10_A1RepId[0];
               /* Using cursor P000A9 */
               pr_default.execute(7, new Object[] {A1RepId, A276SesToken});
               if ( (pr_default.getStatus(7) != 101) )
               {
                  A1030SesRefreshToken = P000A9_A1030SesRefreshToken[0];
                  n1030SesRefreshToken = P000A9_n1030SesRefreshToken[0];
                  A892SesAppTokenExp = P000A9_A892SesAppTokenExp[0];
                  n892SesAppTokenExp = P000A9_n892SesAppTokenExp[0];
                  A339SesLastURL = P000A9_A339SesLastURL[0];
                  A287SesReload = P000A9_A287SesReload[0];
                  A94SesEndDate = P000A9_A94SesEndDate[0];
                  A87SesLastAcc = P000A9_A87SesLastAcc[0];
                  A82SesSts = P000A9_A82SesSts[0];
                  A276SesToken = P000A9_A276SesToken[0];
                  A1085SesOauthScope = P000A9_A1085SesOauthScope[0];
                  n1085SesOauthScope = P000A9_n1085SesOauthScope[0];
                  A1084SesOauthTokenExpires = P000A9_A1084SesOauthTokenExpires[0];
                  n1084SesOauthTokenExpires = P000A9_n1084SesOauthTokenExpires[0];
                  A1083SesOauthTokenMaxRenew = P000A9_A1083SesOauthTokenMaxRenew[0];
                  n1083SesOauthTokenMaxRenew = P000A9_n1083SesOauthTokenMaxRenew[0];
                  A1093SesAutTypeName = P000A9_A1093SesAutTypeName[0];
                  n1093SesAutTypeName = P000A9_n1093SesAutTypeName[0];
                  A1067SesExtToken2 = P000A9_A1067SesExtToken2[0];
                  n1067SesExtToken2 = P000A9_n1067SesExtToken2[0];
                  A1043SesDeviceId = P000A9_A1043SesDeviceId[0];
                  n1043SesDeviceId = P000A9_n1043SesDeviceId[0];
                  A1031SesAppId = P000A9_A1031SesAppId[0];
                  n1031SesAppId = P000A9_n1031SesAppId[0];
                  A286UserGUID = P000A9_A286UserGUID[0];
                  n286UserGUID = P000A9_n286UserGUID[0];
                  A534SesExtToken = P000A9_A534SesExtToken[0];
                  A502SesLogin = P000A9_A502SesLogin[0];
                  A85BrwId = P000A9_A85BrwId[0];
                  n85BrwId = P000A9_n85BrwId[0];
                  A93SesSharedData = P000A9_A93SesSharedData[0];
                  A91SesLogDate = P000A9_A91SesLogDate[0];
                  A90SesLogAtt = P000A9_A90SesLogAtt[0];
                  A275SesTimeOut = P000A9_A275SesTimeOut[0];
                  A86OpeSysId = P000A9_A86OpeSysId[0];
                  n86OpeSysId = P000A9_n86OpeSysId[0];
                  A84SesIPAdd = P000A9_A84SesIPAdd[0];
                  A83SesURL = P000A9_A83SesURL[0];
                  A259SesType = P000A9_A259SesType[0];
                  A80SesDate = P000A9_A80SesDate[0];
                  A1RepId = P000A9_A1RepId[0];
                  // A candidate counts only if it is of type 3, in status "E", belongs to the same
                  // application and has exactly the same refresh token. Other rows are skipped,
                  // and the loop reads the next one.
                  if ( A259SesType == 3 )
                  {
                     if ( StringUtil.StrCmp(A82SesSts, "E") == 0 )
                     {
                        if ( A1031SesAppId == AV43SessionPar.gxTpr_Applicationid )
                        {
                           if ( StringUtil.StrCmp(A1030SesRefreshToken, AV75SesRefreshToken) == 0 )
                           {
                              AV111GXLvl513 = 1;
                              // The refresh is attempted only when no earlier error exists.
                              // AV64doCommit is set anyway, because statement 15 below writes the
                              // row back either way.
                              if ( AV15Errors.Count == 0 )
                              {
                                 AV64doCommit = true;
                                 // The ended session must have an end date and be no more than 600
                                 // seconds past it: with an end of 10:00:00, the token works up to
                                 // and including 10:10:00. Otherwise the stored refresh token is
                                 // blanked and error 103 is added.
                                 if ( ( DateTime.MinValue == A94SesEndDate ) || ( DateTimeUtil.TAdd( A94SesEndDate, 600) < AV27Now ) )
                                 {
                                    A1030SesRefreshToken = "";
                                    n1030SesRefreshToken = false;
                                    AV14Error = new SdtErrorSDT(context);
                                    AV14Error.gxTpr_Code = 103;
                                    AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                                    AV15Errors.Add(AV14Error, 0);
                                 }
                                 else
                                 {
                                    // The first three characters of the refresh token hold its
                                    // renewal count. With a positive max renew of 5, "003..."
                                    // reads 3, which is not above 5, so the count becomes 4;
                                    // "006..." reads 6 and gives error 168. A max renew of zero or
                                    // less gives error 168 at once.
                                    AV72CntRefresh = 0;
                                    if ( A1083SesOauthTokenMaxRenew > 0 )
                                    {
                                       AV72CntRefresh = (short)(NumberUtil.Val( StringUtil.Substring( AV75SesRefreshToken, 1, 3), "."));
                                       if ( AV72CntRefresh > A1083SesOauthTokenMaxRenew )
                                       {
                                          AV14Error = new SdtErrorSDT(context);
                                          AV14Error.gxTpr_Code = 168;
                                          AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                                          AV15Errors.Add(AV14Error, 0);
                                       }
                                       else
                                       {
                                          AV72CntRefresh = (short)(AV72CntRefresh+1);
                                       }
                                    }
                                    else
                                    {
                                       AV14Error = new SdtErrorSDT(context);
                                       AV14Error.gxTpr_Code = 168;
                                       AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                                       AV15Errors.Add(AV14Error, 0);
                                    }
                                    if ( AV15Errors.Count == 0 )
                                    {
                                       // S171 runs before the new session data is built.
                                       S171 ();
                                       if (returnInSub) { pr_default.close(8); pr_default.close(7); this.cleanup(); return; }
                                       // When the incremented count now exceeds the maximum, for
                                       // example "005..." becoming 6 with a maximum of 5, no new
                                       // refresh token is issued. Otherwise the new token is the
                                       // count padded to three digits, followed by a token from
                                       // gamgeneratetoken called with 15: a count of 4 gives "004"
                                       // plus the generated text.
                                       if ( ( AV72CntRefresh > A1083SesOauthTokenMaxRenew ) || ( A1083SesOauthTokenMaxRenew == 0 ) )
                                       {
                                          AV39Session.gxTpr_Refreshtoken = "";
                                       }
                                       else
                                       {
                                          GXt_char2 = "";
                                          new gamgeneratetoken(context ).execute( AV13CacheRepository,  15, ref  AV27Now, out  GXt_char2) ;
                                          AV39Session.gxTpr_Refreshtoken = StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(AV72CntRefresh), 4, 0)), 3, "0")+GXt_char2;
                                       }
                                       // S131 runs before the row is rewritten.
                                       S131 ();
                                       if (returnInSub) { pr_default.close(8); pr_default.close(7); this.cleanup(); return; }
                                       // Every loaded column is saved into its W-field, so the
                                       // A-fields can be changed for the new row and restored
                                       // afterwards. The null flags are cleared so each column is
                                       // written as a value.
                                       W1RepId = A1RepId;
                                       W276SesToken = A276SesToken;
                                       W502SesLogin = A502SesLogin;
                                       W80SesDate = A80SesDate;
                                       W82SesSts = A82SesSts;
                                       W259SesType = A259SesType;
                                       W83SesURL = A83SesURL;
                                       W84SesIPAdd = A84SesIPAdd;
                                       W1043SesDeviceId = A1043SesDeviceId;
                                       n1043SesDeviceId = false;
                                       W85BrwId = A85BrwId;
                                       n85BrwId = false;
                                       W86OpeSysId = A86OpeSysId;
                                       n86OpeSysId = false;
                                       W286UserGUID = A286UserGUID;
                                       n286UserGUID = false;
                                       W87SesLastAcc = A87SesLastAcc;
                                       W339SesLastURL = A339SesLastURL;
                                       W275SesTimeOut = A275SesTimeOut;
                                       W90SesLogAtt = A90SesLogAtt;
                                       W91SesLogDate = A91SesLogDate;
                                       W1067SesExtToken2 = A1067SesExtToken2;
                                       n1067SesExtToken2 = false;
                                       W892SesAppTokenExp = A892SesAppTokenExp;
                                       n892SesAppTokenExp = false;
                                       W1030SesRefreshToken = A1030SesRefreshToken;
                                       n1030SesRefreshToken = false;
                                       W1083SesOauthTokenMaxRenew = A1083SesOauthTokenMaxRenew;
                                       n1083SesOauthTokenMaxRenew = false;
                                       W1084SesOauthTokenExpires = A1084SesOauthTokenExpires;
                                       n1084SesOauthTokenExpires = false;
                                       W1031SesAppId = A1031SesAppId;
                                       n1031SesAppId = false;
                                       W1085SesOauthScope = A1085SesOauthScope;
                                       n1085SesOauthScope = false;
                                       W287SesReload = A287SesReload;
                                       W94SesEndDate = A94SesEndDate;
                                       // The new row takes the token in AV49Token, status "A", the
                                       // last access time and last URL of this request, no end
                                       // date and no reload flag. Token expiry is now plus 60
                                       // times the stored token-expires value, in seconds: a value
                                       // of 30 gives now plus 1800 seconds.
                                       A276SesToken = AV49Token;
                                       A82SesSts = "A";
                                       n1043SesDeviceId = false;
                                       n85BrwId = false;
                                       n86OpeSysId = false;
                                       n286UserGUID = false;
                                       A87SesLastAcc = AV27Now;
                                       A339SesLastURL = StringUtil.Trim( AV8CurrentURL);
                                       n1067SesExtToken2 = false;
                                       A892SesAppTokenExp = DateTimeUtil.TAdd( AV27Now, 60*A1084SesOauthTokenExpires);
                                       n892SesAppTokenExp = false;
                                       A1030SesRefreshToken = AV39Session.gxTpr_Refreshtoken;
                                       n1030SesRefreshToken = false;
                                       n1083SesOauthTokenMaxRenew = false;
                                       n1084SesOauthTokenExpires = false;
                                       n1031SesAppId = false;
                                       n1085SesOauthScope = false;
                                       A287SesReload = false;
                                       A94SesEndDate = DateTime.MinValue;
                                       // AV39Session is filled from the new row, marked as held in
                                       // the database, and given AV27Now as its last database
                                       // access.
                                       AV39Session.gxTpr_Token = A276SesToken;
                                       AV39Session.gxTpr_Date = A80SesDate;
                                       AV39Session.gxTpr_Status = A82SesSts;
                                       AV39Session.gxTpr_Type = A259SesType;
                                       AV39Session.gxTpr_Initialurl = A83SesURL;
                                       AV39Session.gxTpr_Initialipaddress = A84SesIPAdd;
                                       AV39Session.gxTpr_Initialdeviceid = A1043SesDeviceId;
                                       AV39Session.gxTpr_Browserid = A85BrwId;
                                       AV39Session.gxTpr_Operatingsystemid = A86OpeSysId;
                                       AV39Session.gxTpr_Lastaccess = A87SesLastAcc;
                                       AV39Session.gxTpr_Lasturl = A339SesLastURL;
                                       AV39Session.gxTpr_Loginretrycount = A90SesLogAtt;
                                       AV39Session.gxTpr_Logindate = A91SesLogDate;
                                       AV39Session.gxTpr_Externaltoken = A1067SesExtToken2;
                                       AV39Session.gxTpr_Expires = A892SesAppTokenExp;
                                       AV39Session.gxTpr_Refreshtoken = A1030SesRefreshToken;
                                       AV39Session.gxTpr_Applicationid = A1031SesAppId;
                                       AV39Session.gxTpr_Scope = A1085SesOauthScope;
                                       AV39Session.gxTpr_Sessionindb = true;
                                       AV39Session.gxTpr_Lastaccessdb = AV27Now;
                                       // Here anonymity is decided only by comparing the trimmed
                                       // user GUID with the repository's anonymous user GUID.
                                       // AV54UserGUID keeps the row's user for S321 after the
                                       // loop.
                                       if ( StringUtil.StrCmp(StringUtil.Trim( A286UserGUID), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 )
                                       {
                                          AV39Session.gxTpr_Isanonymous = true;
                                       }
                                       else
                                       {
                                          AV39Session.gxTpr_Isanonymous = false;
                                       }
                                       AV54UserGUID = A286UserGUID;
                                       // Statement 9 receives every column, each nullable one
                                       // preceded by its null flag, keyed by the new token. A
                                       // status of 1 afterwards sets Gx_err to 1 with the
                                       // "GXM_noupdate" message; otherwise Gx_err and Gx_emsg are
                                       // cleared.
                                       pr_default.execute(9, new Object[] {A1RepId, A276SesToken, A80SesDate, A82SesSts, A259SesType, A83SesURL, A84SesIPAdd, n86OpeSysId, A86OpeSysId, A87SesLastAcc, A275SesTimeOut, A90SesLogAtt, A91SesLogDate, A93SesSharedData, A94SesEndDate, A287SesReload, n85BrwId, A85BrwId, A339SesLastURL, A502SesLogin, A534SesExtToken, n286UserGUID, A286UserGUID, n892SesAppTokenExp, A892SesAppTokenExp, n1030SesRefreshToken, A1030SesRefreshToken, n1031SesAppId, A1031SesAppId, n1043SesDeviceId, A1043SesDeviceId, n1067SesExtToken2, A1067SesExtToken2, n1093SesAutTypeName, A1093SesAutTypeName, n1083SesOauthTokenMaxRenew, A1083SesOauthTokenMaxRenew, n1084SesOauthTokenExpires, A1084SesOauthTokenExpires, n1085SesOauthScope, A1085SesOauthScope});
                                       pr_default.close(9);
                                       dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                                       if ( (pr_default.getStatus(9) == 1) )
                                       {
                                          context.Gx_err = 1;
                                          Gx_emsg = context.GetMessage( "GXM_noupdate", "");
                                       }
                                       else
                                       {
                                          context.Gx_err = 0;
                                          Gx_emsg = "";
                                       }
                                       // The saved values are restored, and statement 10 then runs
                                       // on the original repository id and token.
                                       A1RepId = W1RepId;
                                       A276SesToken = W276SesToken;
                                       A502SesLogin = W502SesLogin;
                                       A80SesDate = W80SesDate;
                                       A82SesSts = W82SesSts;
                                       A259SesType = W259SesType;
                                       A83SesURL = W83SesURL;
                                       A84SesIPAdd = W84SesIPAdd;
                                       A1043SesDeviceId = W1043SesDeviceId;
                                       n1043SesDeviceId = false;
                                       A85BrwId = W85BrwId;
                                       n85BrwId = false;
                                       A86OpeSysId = W86OpeSysId;
                                       n86OpeSysId = false;
                                       A286UserGUID = W286UserGUID;
                                       n286UserGUID = false;
                                       A87SesLastAcc = W87SesLastAcc;
                                       A339SesLastURL = W339SesLastURL;
                                       A275SesTimeOut = W275SesTimeOut;
                                       A90SesLogAtt = W90SesLogAtt;
                                       A91SesLogDate = W91SesLogDate;
                                       A1067SesExtToken2 = W1067SesExtToken2;
                                       n1067SesExtToken2 = false;
                                       A892SesAppTokenExp = W892SesAppTokenExp;
                                       n892SesAppTokenExp = false;
                                       A1030SesRefreshToken = W1030SesRefreshToken;
                                       n1030SesRefreshToken = false;
                                       A1083SesOauthTokenMaxRenew = W1083SesOauthTokenMaxRenew;
                                       n1083SesOauthTokenMaxRenew = false;
                                       A1084SesOauthTokenExpires = W1084SesOauthTokenExpires;
                                       n1084SesOauthTokenExpires = false;
                                       A1031SesAppId = W1031SesAppId;
                                       n1031SesAppId = false;
                                       A1085SesOauthScope = W1085SesOauthScope;
                                       n1085SesOauthScope = false;
                                       A287SesReload = W287SesReload;
                                       A94SesEndDate = W94SesEndDate;
                                       pr_default.execute(10, new Object[] {A1RepId, A276SesToken});
                                       pr_default.close(10);
                                       dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                                       /* Using cursor P000A14 */
                                       pr_default.execute(12, new Object[] {A1RepId, A276SesToken, A1RepId, A276SesToken});
                                       while ( (pr_default.getStatus(12) != 101) )
                                       {
                                          A95SesAttUserLog = P000A14_A95SesAttUserLog[0];
                                          /* Using cursor P000A13 */
                                          pr_default.execute(11, new Object[] {A1RepId, A276SesToken, A95SesAttUserLog});
                                          if ( (pr_default.getStatus(11) != 101) )
                                          {
                                             A96SesAttQtyLog = P000A13_A96SesAttQtyLog[0];
                                             A95SesAttUserLog = P000A13_A95SesAttUserLog[0];
                                             W1RepId = A1RepId;
                                             W276SesToken = A276SesToken;
                                             W1RepId = A1RepId;
                                             W276SesToken = A276SesToken;
                                             W95SesAttUserLog = A95SesAttUserLog;
                                             W96SesAttQtyLog = A96SesAttQtyLog;
                                             A276SesToken = AV49Token;
                                             pr_default.execute(13, new Object[] {A1RepId, A276SesToken, A95SesAttUserLog, A96SesAttQtyLog});
                                             pr_default.close(13);
                                             dsDefault.SmartCacheProvider.SetUpdated("SessionLogAtt") ;
                                             if ( (pr_default.getStatus(13) == 1) )
                                             {
                                                context.Gx_err = 1;
                                                Gx_emsg = context.GetMessage( "GXM_noupdate", "");
                                             }
                                             else
                                             {
                                                context.Gx_err = 0;
                                                Gx_emsg = "";
                                             }
                                             A1RepId = W1RepId;
                                             A276SesToken = W276SesToken;
                                             A95SesAttUserLog = W95SesAttUserLog;
                                             A96SesAttQtyLog = W96SesAttQtyLog;
                                             pr_default.execute(14, new Object[] {A1RepId, A276SesToken, A95SesAttUserLog});
                                             pr_default.close(14);
                                             dsDefault.SmartCacheProvider.SetUpdated("SessionLogAtt") ;
                                             A1RepId = W1RepId;
                                             A276SesToken = W276SesToken;
                                          }
                                          pr_default.close(11);
                                          pr_default.readNext(12);
                                       }
                                       pr_default.close(12);
                                       pr_default.close(11);
                                       pr_default.close(11);
                                    }
                                 }
                                 // Statement 15 writes back the matched row's refresh token
                                 // column, which is blank after error 103. The break then ends the
                                 // candidate loop so no further rows are examined; the open
                                 // cursors are closed after the loop.
                                 pr_default.execute(15, new Object[] {n1030SesRefreshToken, A1030SesRefreshToken, A1RepId, A276SesToken});
                                 pr_default.close(15);
                                 dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                                 break;
                              }
                              else
                              {
                                 // A row with a different refresh token has its refresh token
                                 // column written back with the loaded value through statement 16.
                                 pr_default.execute(16, new Object[] {n1030SesRefreshToken, A1030SesRefreshToken, A1RepId, A276SesToken});
                                 pr_default.close(16);
                                 dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                              }
                           }
                        }
                     }
                  }
               }
               pr_default.close(7);
               pr_default.readNext(8);
            }
            pr_default.close(8);
            pr_default.close(7);
            pr_default.close(7);
            // If no row matched, error 101 is added. An error-free refresh finishes with S321.
            if ( AV111GXLvl513 == 0 )
            {
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 101;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
            }
            if ( AV15Errors.Count == 0 )
            {
               S321 ();
               if (returnInSub) { this.cleanup(); return; }
            }
         }
         else
         {
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 101;
            AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
            AV15Errors.Add(AV14Error, 0);
         }
      }
      else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "EXPIRED") == 0 )
      {
         // EXPIRED and GETANOSES each hand all their work to a single subroutine, S281 and S371
         // respectively.
         S281 ();
         if (returnInSub) { this.cleanup(); return; }
      }
      else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GETANOSES") == 0 )
      {
         S371 ();
         if (returnInSub) { this.cleanup(); return; }
      }
      // Any error outside READ and LOGINFAILED also runs S371, the same routine GETANOSES uses.
      if ( AV15Errors.Count > 0 )
      {
         if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "READ") != 0 ) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") != 0 ) )
         {
            S371 ();
            if (returnInSub) { this.cleanup(); return; }
         }
      }
      // Changes are committed only when AV64doCommit is set. In this method that happens only
      // where a session row is closed, revoked or refreshed. Otherwise the data stores are rolled
      // back under the "GAMSessionAPI" name.
      if ( AV64doCommit )
      {
         context.CommitDataStores("GAMSessionAPI");
      }
      else
      {
         context.RollbackDataStores("GAMSessionAPI");
      }
      // The trace ends with the resulting session and the error list as JSON, but only on the
      // normal path.
      if (AV13CacheRepository.gxTpr_Enabletracing>0)
      {
      context.StatusMessage("&Session:"+((GxUserType)(AV39Session)).ToJSonString(false));
      context.StatusMessage("&Errors.:"+AV15Errors.ToJSonString(false));
      context.StatusMessage("---GAMSessionAPI =================================== END !!!");
      }
      // cleanup is the normal exit; every early return above calls it too.
      this.cleanup();
   }

   }
}
