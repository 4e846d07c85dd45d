/*
 * Runs the session lifecycle steps of a security procedure: building a new session, detecting a
 * session the browser has marked ended, finishing or expiring a stored session, resolving the
 * current session against the requested mode, and logging a user in with roles, expiry and refresh
 * token. All the routines share state through the class fields: the session being built
 * (AV39Session), the input parameters (AV43SessionPar), the cached repository settings, the
 * current time (AV27Now), the session type (AV66SessionType) and the error collection
 * (AV15Errors). Errors accumulate in AV15Errors, and most steps only go on while that collection
 * is empty. After every call to another routine the caller checks returnInSub and returns at once,
 * so an early exit anywhere unwinds the whole chain. The usual login path is S261, then S271 and
 * S281; S221 can fall through to S161 when no session token exists.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace Jalnora.Security.API
{
	public partial class gamsessionapi : GXProcedure
	{
      /// <summary>
      /// Builds a fresh session in AV39Session from the current request data, the user and the
      /// security policy, then records it through S191 and S151.
      /// </summary>
      protected void S161( )
      {
         // Only session type 1 runs the ended-session cookie check; every other type gets an empty
         // URL, so both InitialUrl and LastUrl end up blank for it.
         if ( AV66SessionType == 1 )
         {
            S171( ) ;
            if (returnInSub) return;
         }
         else
         {
            AV8CurrentURL = "";
         }
         // An error added by S171 (code 25) or earlier leaves AV39Session unchanged here.
         if ( AV15Errors.Count == 0 )
         {
            // With no user GUID, the session is opened for a new user object that carries the
            // repository's anonymous user GUID.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV52User.gxTpr_Guid)) )
            {
               AV52User = new SdtUserSDT(context);
               AV52User.gxTpr_Guid = AV13CacheRepository.gxTpr_Anonymoususerguid;
            }
            S1312( ) ;
            if (returnInSub) return;
            AV39Session.gxTpr_Isended = false;
            AV39Session.gxTpr_Token = AV49Token;
            AV39Session.gxTpr_Date = AV27Now;
            AV39Session.gxTpr_Type = AV66SessionType;
            AV39Session.gxTpr_Initialurl = AV8CurrentURL;
            AV39Session.gxTpr_Initialipaddress = StringUtil.Trim( AV20IPAddress);
            AV39Session.gxTpr_Initialdeviceid = StringUtil.Trim( AV71DeviceId);
            AV39Session.gxTpr_Browserid = AV12BrowserId;
            AV39Session.gxTpr_Lasturl = AV8CurrentURL;
            AV39Session.gxTpr_Operatingsystemid = AV29OpeSystemId;
            AV39Session.gxTpr_User = AV52User;
            AV39Session.gxTpr_Authenticationtype = AV43SessionPar.gxTpr_Authenticationtype;
            AV39Session.gxTpr_Authenticationtypename = AV43SessionPar.gxTpr_Authenticationtypename;
            AV39Session.gxTpr_Sessionindb = false;
            // The policy is looked up for the session's user; its errors are appended to
            // AV15Errors by gamconcaterrors rather than replacing them.
            new gamgetsecuritypolicy(context ).execute(  AV13CacheRepository,  AV52User.gxTpr_Guid, out  AV38SecurityPolicy, out  AV16Errors2) ;
            new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
            AV39Session.gxTpr_Securitypolicy = AV38SecurityPolicy;
            // A session counts as anonymous for the anonymous GUID and also for an auto-registered
            // user. The GUID compare trims both sides, so trailing spaces do not matter.
            if ( ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) || AV52User.gxTpr_Isautoregistereduser )
            {
               AV39Session.gxTpr_Isanonymous = true;
            }
            else
            {
               AV39Session.gxTpr_Isanonymous = false;
            }
            AV39Session.gxTpr_Lastaccess = AV27Now;
            AV39Session.gxTpr_Lasturl = AV8CurrentURL;
            AV39Session.gxTpr_Loginretrycount = 0;
            // Only the anonymous GUID gets DateTime.MinValue as login date; an auto-registered
            // user is anonymous but still gets AV27Now.
            if ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 )
            {
               AV39Session.gxTpr_Logindate = DateTime.MinValue;
            }
            else
            {
               AV39Session.gxTpr_Logindate = AV27Now;
            }
            AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
            AV39Session.gxTpr_Externalrefreshtoken = AV43SessionPar.gxTpr_Externalrefreshtoken;
            AV39Session.gxTpr_Externalexpires = AV43SessionPar.gxTpr_Externalexpires;
            // The expiry is only set for type 3 sessions of non-auto-registered users with a
            // positive policy value. Example: Oauthtokenexpire 30 gives AV27Now plus 60*30 = 1800
            // seconds. In all other cases Expires keeps whatever value it already had.
            if ( ( ! AV52User.gxTpr_Isautoregistereduser ) && ( AV66SessionType == 3 ) )
            {
               if ( AV38SecurityPolicy.gxTpr_Oauthtokenexpire > 0 )
               {
                  AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, 60*AV38SecurityPolicy.gxTpr_Oauthtokenexpire);
               }
            }
            // S181 runs before AV73RefreshToken is copied, so the refresh token stored is the one
            // the field holds after that call.
            S181( ) ;
            if (returnInSub) return;
            AV39Session.gxTpr_Refreshtoken = StringUtil.Trim( AV73RefreshToken);
            AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
            // For type 1, statistics are written for "Detail" or "Full", and for "Minimum" only
            // when the session is not anonymous. Any other setting writes nothing. All non-type-1
            // sessions always go through S191.
            if ( AV66SessionType == 1 )
            {
               if ( ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Detail") == 0 ) || ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Full") == 0 ) )
               {
                  S191( ) ;
                  if (returnInSub) return;
               }
               else
               {
                  if ( ( ! AV39Session.gxTpr_Isanonymous ) && ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Minimum") == 0 ) )
                  {
                     S191( ) ;
                     if (returnInSub) return;
                  }
               }
            }
            else
            {
               S191( ) ;
               if (returnInSub) return;
            }
            S151( ) ;
            if (returnInSub) return;
         }
      }

      /// <summary>
      /// Checks the "GAMSessionEnded" cookie for type 1 sessions and, when it holds 1, adds error
      /// 25 and stores the session as ended.
      /// </summary>
      protected void S171( )
      {
         if ( AV66SessionType == 1 )
         {
            new gamcookieapi(context ).execute( "get",  "GAMSessionEnded", ref  AV47Text, DateTime.MinValue, ref  AV16Errors2) ;
            // The cookie text is parsed as a number; any value other than 1 leaves the session
            // untouched.
            AV40SessionEnded = (short)(NumberUtil.Val( AV47Text, "."));
            if ( AV40SessionEnded == 1 )
            {
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 25;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
               S1212( ) ;
               if (returnInSub) return;
               AV39Session.gxTpr_Isended = true;
               // The ended session is serialized to JSON and kept in the web session under
               // "GAMSession", after S1212 has run.
               AV59WebSession.Set("GAMSession", AV39Session.ToJSonString(false));
            }
         }
      }

      /// <summary>
      /// Marks the stored session with token AV49Token as finished ("F") and ends its related
      /// sessions, when it is still in an open state.
      /// </summary>
      protected void S201( )
      {
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==SaveSessionFinished ++++++") ;
            context.StatusMessage( "GAMTrace-&Session:"+AV39Session.ToJSonString(false)) ;
         }
         // Resets the output fields so that values from an earlier call cannot reach
         // gamendsessionsrelated.
         AV79FinishSession = false;
         AV98SesSts = "";
         AV108SessionRepId = 0;
         AV106ParentToken = "";
         AV54UserGUID = "";
         AV152GXLvl1130 = 0;
         /* Using cursor P000A23 */
         pr_default.execute(21, new Object[] {AV49Token});
         // Only the first matching row is used; the loop breaks after one pass, and AV152GXLvl1130
         // records whether any row was found.
         while ( (pr_default.getStatus(21) != 101) )
         {
            A276SesToken = P000A23_A276SesToken[0];
            A1040UserIsDevice = P000A23_A1040UserIsDevice[0];
            A82SesSts = P000A23_A82SesSts[0];
            A1RepId = P000A23_A1RepId[0];
            A534SesExtToken = P000A23_A534SesExtToken[0];
            A286UserGUID = P000A23_A286UserGUID[0];
            n286UserGUID = P000A23_n286UserGUID[0];
            A1040UserIsDevice = P000A23_A1040UserIsDevice[0];
            AV152GXLvl1130 = 1;
            // A row whose user is a device only marks the session user as auto-registered and
            // never finishes the session.
            if ( ! A1040UserIsDevice )
            {
               AV39Session.gxTpr_User.gxTpr_Isautoregistereduser = false;
               // Only statuses A, T, P and D are finished. Any other status, such as an already
               // finished or expired one, leaves AV79FinishSession false.
               if ( ( StringUtil.StrCmp(A82SesSts, "A") == 0 ) || ( StringUtil.StrCmp(A82SesSts, "T") == 0 ) || ( StringUtil.StrCmp(A82SesSts, "P") == 0 ) || ( StringUtil.StrCmp(A82SesSts, "D") == 0 ) )
               {
                  AV79FinishSession = true;
                  AV98SesSts = "F";
                  AV108SessionRepId = (int)(A1RepId);
                  AV106ParentToken = A534SesExtToken;
                  AV54UserGUID = A286UserGUID;
               }
            }
            else
            {
               AV39Session.gxTpr_User.gxTpr_Isautoregistereduser = true;
            }
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            if (true) break;
         }
         pr_default.close(21);
         // When no row matches the token, the only effect is a general log entry with the token.
         if ( AV152GXLvl1130 == 0 )
         {
            new gamgenerategenerallog(context ).execute( AV153Pgmname, context.GetMessage( "is ending session - &Token:", "")+AV49Token) ;
         }
         // AV64doCommit is raised so the caller knows database changes were made; the in-memory
         // session gets the same status and end time.
         if ( AV79FinishSession )
         {
            new gamendsessionsrelated(context ).execute( AV13CacheRepository,  AV108SessionRepId,  AV49Token,  AV106ParentToken,  AV54UserGUID,  AV98SesSts,  AV27Now) ;
            AV64doCommit = true;
            AV39Session.gxTpr_Status = AV98SesSts;
            AV39Session.gxTpr_Ended = AV27Now;
         }
      }

      /// <summary>
      /// Ends a session whose token has expired, removes it and adds the error that reports expiry.
      /// </summary>
      protected void S211( )
      {
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==SaveSessionExpired ++++++") ;
         }
         // The database is only searched when the session is known to be stored; otherwise the
         // procedure goes straight to deletion and error reporting.
         if ( AV39Session.gxTpr_Sessionindb )
         {
            AV79FinishSession = false;
            AV133Sessions_1_Repositoryid = AV35RepositoryId;
            AV134Sessions_2_Token = AV49Token;
            /* Using cursor P000A24 */
            pr_default.execute(22, new Object[] {AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
            while ( (pr_default.getStatus(22) != 101) )
            {
               A276SesToken = P000A24_A276SesToken[0];
               A1RepId = P000A24_A1RepId[0];
               A534SesExtToken = P000A24_A534SesExtToken[0];
               A286UserGUID = P000A24_A286UserGUID[0];
               n286UserGUID = P000A24_n286UserGUID[0];
               AV79FinishSession = true;
               AV106ParentToken = A534SesExtToken;
               AV54UserGUID = A286UserGUID;
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            pr_default.close(22);
            if ( AV79FinishSession )
            {
               if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-Expired Token:"+AV49Token) ;
               }
               AV98SesSts = "E";
               // The repository id passed here is AV35RepositoryId, not the A1RepId read from the
               // row; status "E" marks expiry, as opposed to "F" in S201.
               new gamendsessionsrelated(context ).execute( AV13CacheRepository,  AV35RepositoryId,  AV49Token,  AV106ParentToken,  AV54UserGUID,  AV98SesSts,  AV27Now) ;
               AV64doCommit = true;
               AV39Session.gxTpr_Status = AV98SesSts;
               AV39Session.gxTpr_Ended = AV27Now;
            }
         }
         // gamdeletesession runs whether or not a stored row was found.
         new gamdeletesession(context ).execute(  AV13CacheRepository) ;
         // For type 1, error 13 is added only if it is not already present. The collection is
         // 1-based, so with two errors the loop checks items 1 and 2 and stops early on the first
         // code 13.
         if ( AV39Session.gxTpr_Type == 1 )
         {
            AV76hasError = false;
            AV155GXV1 = 1;
            while ( AV155GXV1 <= AV15Errors.Count )
            {
               AV14Error = ((SdtErrorSDT)AV15Errors.Item(AV155GXV1));
               if ( AV14Error.gxTpr_Code == 13 )
               {
                  AV76hasError = true;
                  if (true) break;
               }
               AV155GXV1 = (int)(AV155GXV1+1);
            }
            if ( ! AV76hasError )
            {
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 13;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
            }
         }
         else
         {
            // Other session types get error 103 each time, with no duplicate check.
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 103;
            AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
            AV15Errors.Add(AV14Error, 0);
         }
      }

      /// <summary>
      /// Resolves the session for the request: loads the current one through S231, discards it when
      /// it belongs to a different user, and creates a new one when no token remains.
      /// </summary>
      protected void S221( )
      {
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==GetSessionCurrentOrNew ++++++") ;
         }
         S231( ) ;
         if (returnInSub) return;
         if ( AV15Errors.Count == 0 )
         {
            if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-&Session:"+AV39Session.ToJSonString(false)) ;
            }
            // GET and LOGINFAILED never discard the current session; only an existing token is
            // checked against the user.
            if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GET") != 0 ) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") != 0 ) )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
               {
                  if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 ) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "DATACOMPLETE") == 0 ) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "MUSTCHANGEPWD") == 0 ) )
                  {
                     // In a login-type mode with a different user, a named user's session is
                     // finished (if stored), deleted and passed to S1212. An anonymous session is
                     // kept and only its initial URL is updated.
                     if ( StringUtil.StrCmp(StringUtil.Trim( AV43SessionPar.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid)) != 0 )
                     {
                        if ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) != 0 )
                        {
                           if ( AV39Session.gxTpr_Sessionindb )
                           {
                              S201( ) ;
                              if (returnInSub) return;
                           }
                           new gamdeletesession(context ).execute(  AV13CacheRepository) ;
                           S1212( ) ;
                           if (returnInSub) return;
                        }
                        else
                        {
                           AV39Session.gxTpr_Initialurl = AV8CurrentURL;
                        }
                     }
                     // External tokens are copied from the parameters in every login-type mode,
                     // whether or not the user changed.
                     AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
                     AV39Session.gxTpr_Externalrefreshtoken = AV43SessionPar.gxTpr_Externalrefreshtoken;
                     AV39Session.gxTpr_Externalexpires = AV43SessionPar.gxTpr_Externalexpires;
                  }
                  else
                  {
                     // This compare uses the raw GUIDs, with no trimming, so a difference only in
                     // trailing spaces also discards the session.
                     if ( StringUtil.StrCmp(AV39Session.gxTpr_User.gxTpr_Guid, AV52User.gxTpr_Guid) != 0 )
                     {
                        if ( AV39Session.gxTpr_Sessionindb )
                        {
                           S201( ) ;
                           if (returnInSub) return;
                        }
                        new gamdeletesession(context ).execute(  AV13CacheRepository) ;
                        S1212( ) ;
                        if (returnInSub) return;
                     }
                     else
                     {
                        if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
                        {
                           AV14Error = new SdtErrorSDT(context);
                           AV14Error.gxTpr_Code = 85;
                           AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                           AV15Errors.Add(AV14Error, 0);
                        }
                     }
                  }
               }
            }
            // Runs again only if none of the handling above added an error.
            if ( AV15Errors.Count == 0 )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
               {
                  S241( ) ;
                  if (returnInSub) return;
               }
               // Creates a new session when the session still has no token at this point. The mode
               // chooses the initial status: DATACOMPLETE gives "D", MUSTCHANGEPWD gives "P", and
               // anything else gives "A".
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
               {
                  if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
                  {
                     // In LOGIN mode any errors collected so far, including those from S241, are
                     // dropped before the new session is built.
                     AV15Errors.Clear();
                  }
                  if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "DATACOMPLETE") == 0 )
                  {
                     AV39Session.gxTpr_Status = "D";
                  }
                  else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "MUSTCHANGEPWD") == 0 )
                  {
                     AV39Session.gxTpr_Status = "P";
                  }
                  else
                  {
                     AV39Session.gxTpr_Status = "A";
                  }
                  S161( ) ;
                  if (returnInSub) return;
               }
            }
         }
      }

      /// <summary>
      /// Copies AV37Roles into the session's role list and rebuilds the permission token from it.
      /// </summary>
      protected void S251( )
      {
         // The list is cleared before the error check, so a call made with errors leaves the
         // session with no roles and the previous permission token.
         AV39Session.gxTpr_Roles.Clear();
         if ( AV15Errors.Count == 0 )
         {
            AV156GXV2 = 1;
            while ( AV156GXV2 <= AV37Roles.Count )
            {
               AV36Role = ((SdtRoleSDT)AV37Roles.Item(AV156GXV2));
               AV60RoleItem = new SdtSessionRoleSDT(context);
               AV60RoleItem.gxTpr_Id = AV36Role.gxTpr_Id;
               AV60RoleItem.gxTpr_Name = StringUtil.Trim( AV36Role.gxTpr_Name);
               AV60RoleItem.gxTpr_Guid = StringUtil.Trim( AV36Role.gxTpr_Guid);
               AV60RoleItem.gxTpr_Externalid = StringUtil.Trim( AV36Role.gxTpr_Externalid);
               AV39Session.gxTpr_Roles.Add(AV60RoleItem, 0);
               AV156GXV2 = (int)(AV156GXV2+1);
            }
            // The permission token is built from the trimmed role list just filled, so it always
            // matches the roles stored on the session.
            new gambuildpermissiontoken(context ).execute(  AV39Session.gxTpr_Roles, out  AV46String) ;
            AV39Session.gxTpr_Permissiontoken = AV46String;
         }
      }

      /// <summary>
      /// Logs a user into the current session: it counts the attempt, blocks reuse of a remote
      /// external token, applies the login retry limit, and then saves the session.
      /// </summary>
      protected void S261( )
      {
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==LoginUser ++++++") ;
         }
         new gamgetsecuritypolicy(context ).execute(  AV13CacheRepository,  AV43SessionPar.gxTpr_User.gxTpr_Guid, out  AV38SecurityPolicy, out  AV16Errors2) ;
         new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
         AV39Session.gxTpr_Securitypolicy = AV38SecurityPolicy;
         AV39Session.gxTpr_Lasturl = AV8CurrentURL;
         AV39Session.gxTpr_Lastaccess = AV27Now;
         // The retry count goes up on every call, before any check, so failed and successful
         // attempts are both counted.
         AV39Session.gxTpr_Loginretrycount = (int)(AV39Session.gxTpr_Loginretrycount+1);
         AV39Session.gxTpr_Isanonymous = true;
         // A missing or anonymous user GUID skips the login and adds error 98.
         if ( ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_User.gxTpr_Guid)) ) && ( StringUtil.StrCmp(StringUtil.Trim( AV43SessionPar.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) != 0 ) )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18ExternalToken)) )
            {
               new gamvalidrepositoryauthenticationtype(context ).execute(  AV13CacheRepository,  AV112UserAutTypeName, out  AV113AuthenticationType, out  AV117isValidAuthType) ;
               // For a valid "GAMRemote" authentication type, error 213 is added as soon as the
               // cursor returns a row for this repository and external token. Only the first row
               // matters.
               if ( AV117isValidAuthType && ( StringUtil.StrCmp(AV113AuthenticationType.gxTpr_Type, "GAMRemote") == 0 ) )
               {
                  /* Using cursor P000A25 */
                  pr_default.execute(23, new Object[] {AV13CacheRepository.gxTpr_Id, AV18ExternalToken});
                  while ( (pr_default.getStatus(23) != 101) )
                  {
                     A1067SesExtToken2 = P000A25_A1067SesExtToken2[0];
                     n1067SesExtToken2 = P000A25_n1067SesExtToken2[0];
                     A1RepId = P000A25_A1RepId[0];
                     A276SesToken = P000A25_A276SesToken[0];
                     AV14Error = new SdtErrorSDT(context);
                     AV14Error.gxTpr_Code = 213;
                     AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                     AV15Errors.Add(AV14Error, 0);
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                     if (true) break;
                  }
                  pr_default.close(23);
               }
            }
            if ( AV15Errors.Count == 0 )
            {
               AV62isTrayLogin = false;
               // A limit of 0 means no limit. Otherwise the login goes ahead while the count is
               // below the limit. Example: with limit 3, counts 1 and 2 log in, and count 3 does
               // not.
               if ( AV13CacheRepository.gxTpr_Loginattemptstolocksession == 0 )
               {
                  AV62isTrayLogin = true;
               }
               else
               {
                  if ( AV39Session.gxTpr_Loginretrycount < AV13CacheRepository.gxTpr_Loginattemptstolocksession )
                  {
                     AV62isTrayLogin = true;
                  }
               }
               // When the limit is reached no error is added here, so S281 still runs with the
               // session's status and user unchanged.
               if ( AV62isTrayLogin )
               {
                  if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "DATACOMPLETE") == 0 )
                  {
                     AV39Session.gxTpr_Status = "D";
                     AV39Session.gxTpr_Scope = "gam_complete_user_data";
                  }
                  else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "MUSTCHANGEPWD") == 0 )
                  {
                     AV39Session.gxTpr_Status = "P";
                     AV39Session.gxTpr_Scope = "gam_change_user_password";
                  }
                  else
                  {
                     AV39Session.gxTpr_Scope = AV43SessionPar.gxTpr_Scope;
                  }
                  AV39Session.gxTpr_Logindate = AV27Now;
                  if ( AV52User.gxTpr_Isautoregistereduser )
                  {
                     AV39Session.gxTpr_Isanonymous = true;
                  }
                  else
                  {
                     AV39Session.gxTpr_Isanonymous = false;
                  }
                  AV39Session.gxTpr_User = AV52User;
                  AV39Session.gxTpr_Authenticationtype = AV43SessionPar.gxTpr_Authenticationtype;
                  AV39Session.gxTpr_Authenticationtypename = AV43SessionPar.gxTpr_Authenticationtypename;
                  AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
                  // LOGINFROMADMIN skips S271, so it gets no refresh token or expiry here; its
                  // roles are loaded further down instead.
                  if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMADMIN") != 0 )
                  {
                     S271( ) ;
                     if (returnInSub) return;
                  }
               }
            }
         }
         else
         {
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 98;
            AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
            AV15Errors.Add(AV14Error, 0);
         }
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Errors:"+AV15Errors.ToJSonString(false)) ;
         }
         if ( AV15Errors.Count == 0 )
         {
            if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMADMIN") == 0 )
            {
               // AV15Errors is an out argument here, so it is replaced by the role lookup's errors
               // rather than added to.
               new gamgetuserroles(context ).execute(  AV13CacheRepository,  AV52User, out  AV37Roles, out  AV15Errors) ;
               S251( ) ;
               if (returnInSub) return;
               AV77SaveLoginSession = true;
               // Sessionindb is set false before S191, so that step works on the session as not
               // yet stored.
               AV39Session.gxTpr_Sessionindb = false;
               S191( ) ;
               if (returnInSub) return;
               S151( ) ;
               if (returnInSub) return;
            }
            else
            {
               S281( ) ;
               if (returnInSub) return;
            }
         }
      }

      /// <summary>
      /// Fills roles for active sessions, then sets the expiry and the refresh token for the login.
      /// </summary>
      protected void S271( )
      {
         // Roles are only copied for status "A"; sessions in "D" or "P" state get no roles or
         // permission token. S251 uses whatever AV37Roles holds at this point.
         if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "A") == 0 )
         {
            S251( ) ;
            if (returnInSub) return;
         }
         AV73RefreshToken = "";
         // An OAuth 2.0 login expires 180 seconds after AV27Now and skips S181, so its stored
         // refresh token is the empty string set just above.
         if ( AV43SessionPar.gxTpr_Loginoauth20 )
         {
            AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, 180);
         }
         else
         {
            // Non-anonymous sessions that must complete data or change the password expire after
            // 60*15 = 900 seconds.
            if ( ( ! AV39Session.gxTpr_Isanonymous ) && ( (StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "DATACOMPLETE") == 0) || (StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "MUSTCHANGEPWD") == 0) ) )
            {
               AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, 60*15);
            }
            else
            {
               if ( ( ! AV52User.gxTpr_Isautoregistereduser ) && ( AV66SessionType == 3 ) && ( AV38SecurityPolicy.gxTpr_Oauthtokenexpire > 0 ) )
               {
                  AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, 60*AV38SecurityPolicy.gxTpr_Oauthtokenexpire);
               }
               else
               {
                  // DateTime.MinValue is stored when no expiry rule applies.
                  AV39Session.gxTpr_Expires = DateTime.MinValue;
               }
            }
            S181( ) ;
            if (returnInSub) return;
         }
         AV39Session.gxTpr_Refreshtoken = StringUtil.Trim( AV73RefreshToken);
      }

      /// <summary>
      /// Saves the logged-in session, writing statistics only when the repository settings call for
      /// it.
      /// </summary>
      protected void S281( )
      {
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==SaveLoginSession ++++++") ;
         }
         if ( AV66SessionType == 1 )
         {
            // With remember-me type "None", Rememberuser is forced to 1, so S291 is skipped
            // whatever the caller asked for.
            if ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "None") == 0 )
            {
               AV43SessionPar.gxTpr_Rememberuser = 1;
            }
            if ( AV43SessionPar.gxTpr_Rememberuser != 1 )
            {
               S291( ) ;
               if (returnInSub) return;
            }
            // A type 1 login is written through S191 only when statistics or auditing are not
            // "None" or shared data is present; otherwise only S151 runs.
            if ( ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "None") != 0 ) || ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generateauditory, "None") != 0 ) || ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Shareddata)) )
            {
               AV77SaveLoginSession = true;
               S191( ) ;
               if (returnInSub) return;
            }
         }
         else
         {
            // Every other session type is always saved through S191.
            AV77SaveLoginSession = true;
            S191( ) ;
            if (returnInSub) return;
         }
         S151( ) ;
         if (returnInSub) {
            return;
         }
      }

	}

}
