/*
 * Manages the life of the session held in AV39Session: it checks an existing session, builds a new
 * one, applies a successful login and records a failed one. The subroutines share instance fields.
 * AV15Errors is the gate that most steps test before going on, AV27Now gives one timestamp,
 * AV13CacheRepository gives repository settings, and returnInSub, checked after every subroutine
 * call, stops the caller chain once a callee sets it. S191 checks the current session through S221
 * and, when no token remains, builds one with S111. S241 applies a successful login and then saves
 * through S251, while S271 counts a failed login and may block the user or end the session.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Mime;
using GeneXus.Procedure;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.WebSockets;
using System.Xml.Serialization;

namespace Jalnora.Security.API.Db2ISeries
{
   public partial class gamsessionapi : GXProcedure
   {
      /// <summary>
      /// Builds a fresh session in AV39Session from the request values already gathered into fields
      /// (token, URL, IP address, device, browser, OS, user), resolves its security policy and
      /// expiry, then records it through S151 and S161.
      /// </summary>
      protected void S111( )
      {
         // Only type 1 sessions check the ended cookie first and keep the current URL. Other types
         // store an empty initial and last URL.
         if ( AV66SessionType == 1 )
         {
            /* Execute user subroutine: S121 */
            S121 ();
            // This returnInSub check follows every subroutine call in this code, so an early exit
            // inside any callee unwinds the whole caller chain instead of carrying on with
            // half-built state.
            if ( returnInSub )
            {
               if (true) return;
            }
         }
         else
         {
            AV8CurrentURL = "";
         }
         // S121 adds error 25 when the ended cookie is set, and that error stops construction
         // here. In modes other than LOGIN, errors left by S221 in S191 also reach this point and
         // skip the build.
         if ( AV15Errors.Count == 0 )
         {
            // An empty user GUID means no user was identified, so a new user carrying the
            // repository's anonymous GUID is substituted. The policy lookup and the anonymity
            // tests below then always have a GUID to compare.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV52User.gxTpr_Guid)) )
            {
               AV52User = new SdtUserSDT(context);
               AV52User.gxTpr_Guid = AV13CacheRepository.gxTpr_Anonymoususerguid;
            }
            /* Execute user subroutine: S131 */
            S131 ();
            if ( returnInSub )
            {
               if (true) return;
            }
            // A new session starts as not ended and not yet in the database (Sessionindb false),
            // with its last URL equal to its initial URL.
            AV39Session.gxTpr_Isended = false;
            AV39Session.gxTpr_Token = AV49Token;
            AV39Session.gxTpr_Date = AV27Now;
            AV39Session.gxTpr_Type = AV66SessionType;
            AV39Session.gxTpr_Initialurl = AV8CurrentURL;
            AV39Session.gxTpr_Initialipaddress = AV20IPAddress;
            AV39Session.gxTpr_Initialdeviceid = AV71DeviceId;
            AV39Session.gxTpr_Browserid = AV12BrowserId;
            AV39Session.gxTpr_Lasturl = AV8CurrentURL;
            AV39Session.gxTpr_Operatingsystemid = AV29OpeSystemId;
            AV39Session.gxTpr_User = AV52User;
            AV39Session.gxTpr_Authenticationtypename = AV43SessionPar.gxTpr_Authenticationtypename;
            AV39Session.gxTpr_Sessionindb = false;
            // Policy errors are appended to the main error list, but nothing below tests that list
            // again, so the session is still filled and saved with whatever policy came back.
            new gamgetsecuritypolicy(context ).execute(  AV13CacheRepository,  AV52User.gxTpr_Guid, out AV38SecurityPolicy, out AV16Errors2) ;
            new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
            AV39Session.gxTpr_Securitypolicy = AV38SecurityPolicy;
            // Both sides are trimmed so trailing padding cannot break the GUID match.
            // Autoregistered users count as anonymous even though their GUID differs.
            if ( ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) || ( AV52User.gxTpr_Isautoregistereduser ) )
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
            // Only the anonymous GUID gets a blank login date (MinValue). An autoregistered user
            // is flagged anonymous above but still gets the current time here.
            if ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 )
            {
               AV39Session.gxTpr_Logindate = (DateTime)(DateTime.MinValue);
            }
            else
            {
               AV39Session.gxTpr_Logindate = AV27Now;
            }
            AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
            // Expiry is set only for type 3 sessions of users who are not autoregistered and have
            // a positive policy value. For example, a value of 30 adds 60*30 = 1800 seconds to
            // AV27Now. Otherwise Expires is left untouched.
            if ( ! AV52User.gxTpr_Isautoregistereduser && ( AV66SessionType == 3 ) && ( AV38SecurityPolicy.gxTpr_Oauthtokenexpire > 0 ) )
            {
               AV39Session.gxTpr_Expires = DateTimeUtil.TAdd(AV27Now, ((int)(60*AV38SecurityPolicy.gxTpr_Oauthtokenexpire)));
            }
            /* Execute user subroutine: S141 */
            S141 ();
            if ( returnInSub )
            {
               if (true) return;
            }
            // The refresh token and application id are copied only after S141 has run. Keep this
            // order when moving these lines.
            AV39Session.gxTpr_Refreshtoken = AV73RefreshToken;
            AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
            // For type 1, S151 runs always under "Detail", only for non-anonymous sessions under
            // "Minimum", and not at all for any other setting. Every other session type runs S151
            // unconditionally.
            if ( AV66SessionType == 1 )
            {
               if ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Detail") == 0 )
               {
                  /* Execute user subroutine: S151 */
                  S151 ();
                  if ( returnInSub )
                  {
                     if (true) return;
                  }
               }
               else if ( ! AV39Session.gxTpr_Isanonymous && ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Minimum") == 0 ) )
               {
                  /* Execute user subroutine: S151 */
                  S151 ();
                  if ( returnInSub )
                  {
                     if (true) return;
                  }
               }
            }
            else
            {
               /* Execute user subroutine: S151 */
               S151 ();
               if ( returnInSub )
               {
                  if (true) return;
               }
            }
            /* Execute user subroutine: S161 */
            S161 ();
            // S161 runs last, after the statistics step, whatever the statistics setting was.
            if ( returnInSub )
            {
               if (true) return;
            }
         }
      }

      /// <summary>
      /// Refuses a new type 1 session when the GAMSessionEnded cookie holds 1, the value S271
      /// writes when the session login limit is reached.
      /// </summary>
      protected void S121( )
      {
         if ( AV66SessionType == 1 )
         {
            new gamcookieapi(context ).execute( "get", "GAMSessionEnded", ref  AV47Text,  (DateTime)(DateTime.MinValue), ref  AV16Errors2) ;
            // Only a parsed value of exactly 1 counts as ended. Any other number lets S111
            // continue.
            AV40SessionEnded = (short)(NumberUtil.Val( AV47Text, "."));
            if ( AV40SessionEnded == 1 )
            {
               // Error 25 is added before the session is marked ended, so S111's error check skips
               // building a replacement.
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 25;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
               /* Execute user subroutine: S171 */
               S171 ();
               if ( returnInSub )
               {
                  if (true) return;
               }
               AV39Session.gxTpr_Isended = true;
               // The ended session is stored as JSON under "GAMSession" in the web session, the
               // same key S271 uses when it ends a session.
               AV59WebSession.Set("GAMSession", AV39Session.ToJSonString(false));
            }
         }
      }

      /// <summary>
      /// Closes the database row for the current repository and token, and sets the session user's
      /// autoregistered flag from whether the stored user is a device.
      /// </summary>
      protected void S181( )
      {
         // Reset on each call. It becomes true only when a row in status A or T is moved to F.
         AV79FinishSession = false;
         AV103Sessions_1_Repositoryid = AV35RepositoryId;
         AV104Sessions_2_Token = AV49Token;
         /* Using cursor P000A19 */
         pr_default.execute(17, new Object[] {AV103Sessions_1_Repositoryid, AV104Sessions_2_Token, AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
         // Cursor 17 is given the repository id and token twice, matching its parameter list.
         // Because of the break below, at most the first matching row is handled.
         while ( (pr_default.getStatus(17) != 101) )
         {
            A286UserGUID = P000A19_A286UserGUID[0];
            n286UserGUID = P000A19_n286UserGUID[0];
            A276SesToken = P000A19_A276SesToken[0];
            A1RepId = P000A19_A1RepId[0];
            A82SesSts = P000A19_A82SesSts[0];
            A94SesEndDate = P000A19_A94SesEndDate[0];
            /* Using cursor P000A20 */
            pr_default.execute(18, new Object[] {n286UserGUID, A286UserGUID});
            // Cursor 18 loads the device flag for the row's user GUID. It is closed only after the
            // loop.
            A1040UserIsDevice = P000A20_A1040UserIsDevice[0];
            // For non-device users, a row in status A or T is finished: status F, end date now,
            // and a commit requested through AV64doCommit. A row in any other status keeps its
            // values.
            if ( ! A1040UserIsDevice )
            {
               AV39Session.gxTpr_User.gxTpr_Isautoregistereduser = false;
               if ( ( StringUtil.StrCmp(A82SesSts, "A") == 0 ) || ( StringUtil.StrCmp(A82SesSts, "T") == 0 ) )
               {
                  AV79FinishSession = true;
                  AV64doCommit = true;
                  A82SesSts = "F";
                  A94SesEndDate = AV27Now;
               }
            }
            else
            {
               // Device users are marked autoregistered on the in-memory session, and their row
               // status is left as read.
               AV39Session.gxTpr_User.gxTpr_Isautoregistereduser = true;
            }
            /* Using cursor P000A21 */
            pr_default.execute(19, new Object[] {A82SesSts, A94SesEndDate, A1RepId, A276SesToken});
            // The update through cursor 19 is written even when status and end date were not
            // changed, and the "Session" smart-cache entry is then marked stale.
            pr_default.close(19);
            dsDefault.SmartCacheProvider.SetUpdated("Session") ;
            if (true) break;
         }
         pr_default.close(17);
         pr_default.close(18);
      }

      /// <summary>
      /// Works on the session found by S201 according to AV43SessionPar.Mode. It ends the session
      /// when the user behind it has changed, checks it with S221, and builds a new one with S111
      /// when no token remains.
      /// </summary>
      protected void S191( )
      {
         /* Execute user subroutine: S201 */
         S201 ();
         if ( returnInSub )
         {
            if (true) return;
         }
         if ( AV15Errors.Count == 0 )
         {
            // GET and LOGINFAILED skip the user-change checks and go straight to checking or
            // creating a session.
            if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GET") != 0 && StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") != 0 )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
               {
                  // In LOGIN mode the requested user GUID is compared, trimmed, with the session's
                  // user.
                  if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
                  {
                     if ( StringUtil.StrCmp(StringUtil.Trim( AV43SessionPar.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid)) != 0 )
                     {
                        // A session still owned by the anonymous GUID is not ended when someone
                        // logs in. It is kept and checked below like any other session.
                        if ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) != 0 )
                        {
                           // Only sessions flagged as stored in the database go through S181. S211
                           // and S171 run in either case.
                           if ( AV39Session.gxTpr_Sessionindb )
                           {
                              /* Execute user subroutine: S181 */
                              S181 ();
                              if ( returnInSub )
                              {
                                 if (true) return;
                              }
                           }
                           /* Execute user subroutine: S211 */
                           S211 ();
                           if ( returnInSub )
                           {
                              if (true) return;
                           }
                           /* Execute user subroutine: S171 */
                           S171 ();
                           if ( returnInSub )
                           {
                              if (true) return;
                           }
                        }
                     }
                     // In LOGIN mode the external token from the parameter replaces the session's
                     // one even when the user did not change.
                     AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
                  }
                  else
                  {
                     // Outside LOGIN, the session user is compared untrimmed with AV52User, and a
                     // mismatch ends the session the same way.
                     if ( StringUtil.StrCmp(AV39Session.gxTpr_User.gxTpr_Guid, AV52User.gxTpr_Guid) != 0 )
                     {
                        if ( AV39Session.gxTpr_Sessionindb )
                        {
                           /* Execute user subroutine: S181 */
                           S181 ();
                           if ( returnInSub )
                           {
                              if (true) return;
                           }
                        }
                        /* Execute user subroutine: S211 */
                        S211 ();
                        if ( returnInSub )
                        {
                           if (true) return;
                        }
                        /* Execute user subroutine: S171 */
                        S171 ();
                        if ( returnInSub )
                        {
                           if (true) return;
                        }
                     }
                     else
                     {
                        if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
                        {
                           AV14Error = new SdtErrorSDT(context);
                           AV14Error.gxTpr_Code = 85;
                           AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
                           AV15Errors.Add(AV14Error, 0);
                        }
                     }
                  }
               }
            }
            // Errors from S201 or from the user-change checks above stop both checking and
            // creation.
            if ( AV15Errors.Count == 0 )
            {
               // A session that still has a token is checked by S221, which may end it or add
               // errors.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
               {
                  /* Execute user subroutine: S221 */
                  S221 ();
                  if ( returnInSub )
                  {
                     if (true) return;
                  }
               }
               // The token is tested again here, so a session whose token was emptied in the steps
               // above is replaced by a new one.
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
               {
                  if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
                  {
                     // On LOGIN, errors from checking the old session (for example expiry) are
                     // dropped. Without this, S111's error check would refuse to build the new
                     // session.
                     AV15Errors.Clear();
                  }
                  // The new session starts in status A, which S221 and S241 require for it to be
                  // used and for roles to be loaded.
                  AV39Session.gxTpr_Status = "A";
                  /* Execute user subroutine: S111 */
                  S111 ();
                  if ( returnInSub )
                  {
                     if (true) return;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Copies the role list in AV37Roles into the session as id and external id pairs, then
      /// derives the permission token from them.
      /// </summary>
      protected void S231( )
      {
         // Roles are cleared before the error check, so a session with pending errors ends up with
         // no roles and an unchanged permission token.
         AV39Session.gxTpr_Roles.Clear();
         if ( AV15Errors.Count == 0 )
         {
            // The collection is indexed from 1, so the loop runs while the index is at most Count.
            AV114GXV2 = 1;
            while ( AV114GXV2 <= AV37Roles.Count )
            {
               AV36Role = ((SdtRoleSDT)AV37Roles.Item(AV114GXV2));
               AV60RoleItem = new SdtSessionRoleSDT(context);
               AV60RoleItem.gxTpr_Id = AV36Role.gxTpr_Id;
               AV60RoleItem.gxTpr_Externalid = AV36Role.gxTpr_Externalid;
               AV39Session.gxTpr_Roles.Add(AV60RoleItem, 0);
               AV114GXV2 = (int)(AV114GXV2+1);
            }
            // The permission token is rebuilt even when AV37Roles is empty.
            new gambuildpermissiontoken(context ).execute( AV39Session.gxTpr_Roles, out  AV46String) ;
            AV39Session.gxTpr_Permissiontoken = AV46String;
         }
      }

      /// <summary>
      /// Applies a successful login to the current session: policy, anonymity, user, roles and
      /// expiry. It then saves through S251 when no errors were raised.
      /// </summary>
      protected void S241( )
      {
         new gamgetsecuritypolicy(context ).execute(  AV13CacheRepository,  AV43SessionPar.gxTpr_User.gxTpr_Guid, out AV38SecurityPolicy, out AV16Errors2) ;
         new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
         AV39Session.gxTpr_Securitypolicy = AV38SecurityPolicy;
         AV39Session.gxTpr_Lasturl = AV8CurrentURL;
         AV39Session.gxTpr_Lastaccess = AV27Now;
         // The retry counter grows on every login, successful or not, before it is compared with
         // the lock limit below.
         AV39Session.gxTpr_Loginretrycount = (short)(AV39Session.gxTpr_Loginretrycount+1);
         // The session starts as anonymous and is set back only when the login is accepted below.
         AV39Session.gxTpr_Isanonymous = true;
         // The requested GUID must be non-empty and differ from the anonymous GUID, or error 98 is
         // raised.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_User.gxTpr_Guid)) && ( StringUtil.StrCmp(StringUtil.Trim( AV43SessionPar.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) != 0 ) )
         {
            // For the "GAMRemote" authentication type, an external token already stored on any
            // session of this repository is rejected with error 213.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Externaltoken)) )
            {
               GXt_char2 = AV93AuthTypeType;
               new getauthtypegivenauthtypename(context ).execute( AV13CacheRepository,  AV43SessionPar.gxTpr_Authenticationtypename, out  GXt_char2) ;
               AV93AuthTypeType = GXt_char2;
               if ( StringUtil.StrCmp(AV93AuthTypeType, "GAMRemote") == 0 )
               {
                  /* Using cursor P000A22 */
                  pr_default.execute(20, new Object[] {AV13CacheRepository.gxTpr_Id, AV43SessionPar.gxTpr_Externaltoken});
                  // Finding one row is enough, and the break stops after it, so error 213 is added
                  // at most once.
                  while ( (pr_default.getStatus(20) != 101) )
                  {
                     A1067SesExtToken2 = P000A22_A1067SesExtToken2[0];
                     n1067SesExtToken2 = P000A22_n1067SesExtToken2[0];
                     A1RepId = P000A22_A1RepId[0];
                     A276SesToken = P000A22_A276SesToken[0];
                     AV14Error = new SdtErrorSDT(context);
                     AV14Error.gxTpr_Code = 213;
                     AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
                     AV15Errors.Add(AV14Error, 0);
                     if (true) break;
                  }
                  pr_default.close(20);
               }
            }
            if ( AV15Errors.Count == 0 )
            {
               AV62isTrayLogin = false;
               // A limit of 0 means no session lock, so the login is always accepted. With a limit
               // of 3 and the counter at 2 before this call, it becomes 3, 3 < 3 fails, and the
               // login is not applied.
               if ( AV13CacheRepository.gxTpr_Loginattemptstolocksession == 0 )
               {
                  AV62isTrayLogin = true;
               }
               else if ( AV39Session.gxTpr_Loginretrycount < AV13CacheRepository.gxTpr_Loginattemptstolocksession )
               {
                  AV62isTrayLogin = true;
               }
               // When the limit has been reached, the session keeps its anonymous state, no error
               // is added, and S251 still runs.
               if ( AV62isTrayLogin )
               {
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
                  AV39Session.gxTpr_Authenticationtypename = AV43SessionPar.gxTpr_Authenticationtypename;
                  // Roles and the permission token are loaded only for sessions in status A.
                  if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "A") == 0 )
                  {
                     /* Execute user subroutine: S231 */
                     S231 ();
                     if ( returnInSub )
                     {
                        if (true) return;
                     }
                  }
                  // Same expiry rule as in S111: type 3, not autoregistered, positive policy
                  // value, with AV27Now plus 60 seconds for each unit of that value.
                  if ( ! AV52User.gxTpr_Isautoregistereduser && ( AV66SessionType == 3 ) && ( AV38SecurityPolicy.gxTpr_Oauthtokenexpire > 0 ) )
                  {
                     AV39Session.gxTpr_Expires = DateTimeUtil.TAdd(AV27Now, ((int)(60*AV38SecurityPolicy.gxTpr_Oauthtokenexpire)));
                  }
                  /* Execute user subroutine: S141 */
                  S141 ();
                  if ( returnInSub )
                  {
                     if (true) return;
                  }
                  AV39Session.gxTpr_Refreshtoken = AV73RefreshToken;
                  AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
               }
            }
         }
         else
         {
            // Error 98 covers an empty requested GUID as well as the anonymous GUID.
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 98;
            AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
            AV15Errors.Add(AV14Error, 0);
         }
         if ( AV15Errors.Count == 0 )
         {
            /* Execute user subroutine: S251 */
            S251 ();
            if ( returnInSub )
            {
               if (true) return;
            }
         }
      }

      /// <summary>
      /// Decides whether the session just logged in is recorded, then calls S151 and S161 as
      /// needed.
      /// </summary>
      protected void S251( )
      {
         if ( AV66SessionType == 1 )
         {
            // When the repository's remember-me type is "None", Rememberuser is forced to 1, so
            // S261 is skipped.
            if ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "None") == 0 )
            {
               AV43SessionPar.gxTpr_Rememberuser = 1;
            }
            if ( ! ( AV43SessionPar.gxTpr_Rememberuser == 1 ) )
            {
               /* Execute user subroutine: S261 */
               S261 ();
               if ( returnInSub )
               {
                  if (true) return;
               }
            }
            // A type 1 session is recorded through S151 only if statistics or auditing is on, or
            // shared data was supplied. AV77SaveLoginSession is set first in that case.
            if ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "None") != 0 || StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generateauditory, "None") != 0 || ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Shareddata)) )
            {
               AV77SaveLoginSession = true;
               /* Execute user subroutine: S151 */
               S151 ();
               if ( returnInSub )
               {
                  if (true) return;
               }
            }
         }
         else
         {
            // Other session types are always recorded, and Sessionindb is cleared before S151
            // runs.
            AV77SaveLoginSession = true;
            AV39Session.gxTpr_Sessionindb = false;
            /* Execute user subroutine: S151 */
            S151 ();
            if ( returnInSub )
            {
               if (true) return;
            }
         }
         /* Execute user subroutine: S161 */
         S161 ();
         // S161 runs for both session types, whether or not S151 ran.
         if ( returnInSub )
         {
            if (true) return;
         }
      }

      /// <summary>
      /// Records a failed login, then may lock the user account and, for type 1, end the session.
      /// </summary>
      protected void S271( )
      {
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++START SUB LOGIN FAILED");
         }
         AV39Session.gxTpr_Lasturl = AV8CurrentURL;
         AV39Session.gxTpr_Lastaccess = AV27Now;
         // Loginretrycount counts all failures in this session, while Loginretries keeps a
         // separate count per login name.
         AV39Session.gxTpr_Loginretrycount = (short)(AV39Session.gxTpr_Loginretrycount+1);
         AV19FoundUserLogin = false;
         AV116GXV3 = 1;
         // Finds the entry for AV52User's login and adds 1 to it. The break keeps any later
         // duplicate entry unchanged.
         while ( AV116GXV3 <= AV39Session.gxTpr_Loginretries.Count )
         {
            AV25LoginAttempt = ((SdtSessionSDT_LoginRetry)AV39Session.gxTpr_Loginretries.Item(AV116GXV3));
            if ( StringUtil.StrCmp(AV25LoginAttempt.gxTpr_Userlogin, AV52User.gxTpr_Login) == 0 )
            {
               AV19FoundUserLogin = true;
               AV25LoginAttempt.gxTpr_Number = (short)(AV25LoginAttempt.gxTpr_Number+1);
               if (true) break;
            }
            AV116GXV3 = (int)(AV116GXV3+1);
         }
         // The first failure for a login adds a new entry with Number 1.
         if ( ! AV19FoundUserLogin )
         {
            AV25LoginAttempt = new SdtSessionSDT_LoginRetry(context);
            AV25LoginAttempt.gxTpr_Userlogin = AV52User.gxTpr_Login;
            AV25LoginAttempt.gxTpr_Number = 1;
            AV39Session.gxTpr_Loginretries.Add(AV25LoginAttempt, 0);
         }
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "&Session.LoginRetryCount: "+AV39Session.gxTpr_Loginretrycount);
            context.StatusMessage( "&Session.LoginRetries:"+AV39Session.gxTpr_Loginretries.ToJSonString(false));
            context.StatusMessage( "&CacheRepository.LoginAttemptsToLockUser: "+AV13CacheRepository.gxTpr_Loginattemptstolockuser);
         }
         if ( AV66SessionType == 1 )
         {
            // Failures are recorded through S151 only under "Detail" statistics or enabled
            // auditing, so "Minimum" does not record them.
            if ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Detail") == 0 || StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generateauditory, "None") != 0 )
            {
               /* Execute user subroutine: S151 */
               S151 ();
               if ( returnInSub )
               {
                  if (true) return;
               }
            }
         }
         /* Execute user subroutine: S161 */
         S161 ();
         if ( returnInSub )
         {
            if (true) return;
         }
         // User locking is off when the limit is 0 or below.
         if ( AV13CacheRepository.gxTpr_Loginattemptstolockuser > 0 )
         {
            AV11BlockUser = false;
            AV117GXV4 = 1;
            while ( AV117GXV4 <= AV39Session.gxTpr_Loginretries.Count )
            {
               AV25LoginAttempt = ((SdtSessionSDT_LoginRetry)AV39Session.gxTpr_Loginretries.Item(AV117GXV4));
               if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "IN FOR EACH");
                  context.StatusMessage( "&LoginAttempt.UserLogin: "+AV25LoginAttempt.gxTpr_Userlogin);
                  context.StatusMessage( "&User.Login: "+AV52User.gxTpr_Login);
                  context.StatusMessage( "&LoginAttempt.Number: "+AV25LoginAttempt.gxTpr_Number);
                  context.StatusMessage( "&CacheRepository.LoginAttemptsToLockUser: "+AV52User.gxTpr_Login);
               }
               if ( StringUtil.StrCmp(AV25LoginAttempt.gxTpr_Userlogin, AV52User.gxTpr_Login) == 0 )
               {
                  // The user is blocked once the count reaches the limit. For example, with a
                  // limit of 5, a Number of 5 fails 5 < 5, so BlockUser is set.
                  if ( ! ( AV25LoginAttempt.gxTpr_Number < AV13CacheRepository.gxTpr_Loginattemptstolockuser ) )
                  {
                     AV11BlockUser = true;
                     if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        context.StatusMessage( "BlockUser : "+StringUtil.BoolToStr( AV11BlockUser));
                     }
                  }
                  if (true) break;
               }
               AV117GXV4 = (int)(AV117GXV4+1);
            }
            if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "BlockUserOutside : "+StringUtil.BoolToStr( AV11BlockUser));
            }
            // Cursor 22 lists candidate users for the repository namespace, authentication type
            // and name. Its dynamic filter receives the result of gamisemailregexp for the name.
            if ( AV11BlockUser )
            {
               AV119UserLogin_3_Cacherepository = AV13CacheRepository;
               AV120UserLogin_4_Auttypename = AV52User.gxTpr_Authenticationtypename;
               AV121UserLogin_5_Username = AV52User.gxTpr_Name;
               AV122Udparg6 = new gamisemailregexp(context).executeUdp(  AV121UserLogin_5_Username);
               AV122Udparg6 = new gamisemailregexp(context).executeUdp(  AV121UserLogin_5_Username);
               pr_default.dynParam(22, new Object[]{ new Object[]{AV119UserLogin_3_Cacherepository.gxTpr_Namespace, AV119UserLogin_3_Cacherepository.gxTpr_Useridentification, AV122Udparg6, A437UserNameSpace, A40UserName, AV121UserLogin_5_Username, A41UserEMail, A358UserAutTypeName, AV120UserLogin_4_Auttypename, A1040UserIsDevice, A39UserIsDlt, A53UserIsAct}, new int[]{7, 7, 10, 7, 7, 7, 7, 7, 7, 10, 10, 10} });
               /* Using cursor P000A24 */
               pr_default.execute(22, new Object[] {AV120UserLogin_4_Auttypename, AV119UserLogin_3_Cacherepository.gxTpr_Namespace, AV121UserLogin_5_Username, AV121UserLogin_5_Username, AV121UserLogin_5_Username, AV121UserLogin_5_Username});
               while ( (pr_default.getStatus(22) != 101) )
               {
                  A286UserGUID = P000A24_A286UserGUID[0];
                  n286UserGUID = P000A24_n286UserGUID[0];
                  A437UserNameSpace = P000A24_A437UserNameSpace[0];
                  A358UserAutTypeName = P000A24_A358UserAutTypeName[0];
                  A40UserName = P000A24_A40UserName[0];
                  A39UserIsDlt = P000A24_A39UserIsDlt[0];
                  /* Using cursor P000A23 */
                  pr_default.execute(21, new Object[] {n286UserGUID, A286UserGUID});
                  // Each candidate is reloaded by GUID through cursor 21 before its flags are
                  // tested.
                  if ( (pr_default.getStatus(21) != 101) )
                  {
                     A53UserIsAct = P000A23_A53UserIsAct[0];
                     A39UserIsDlt = P000A23_A39UserIsDlt[0];
                     A1040UserIsDevice = P000A23_A1040UserIsDevice[0];
                     A41UserEMail = P000A23_A41UserEMail[0];
                     A40UserName = P000A23_A40UserName[0];
                     A358UserAutTypeName = P000A23_A358UserAutTypeName[0];
                     A437UserNameSpace = P000A23_A437UserNameSpace[0];
                     A59UserIsBlk = P000A23_A59UserIsBlk[0];
                     A546UserBlkLastDate = P000A23_A546UserBlkLastDate[0];
                     n546UserBlkLastDate = P000A23_n546UserBlkLastDate[0];
                     A286UserGUID = P000A23_A286UserGUID[0];
                     n286UserGUID = P000A23_n286UserGUID[0];
                     // The stored type name must equal the lowercased AV120 value, and the user
                     // must be a non-device, non-deleted, active user with a non-empty name.
                     if ( StringUtil.StrCmp(A358UserAutTypeName, StringUtil.Lower( AV120UserLogin_4_Auttypename)) == 0 )
                     {
                        if ( ! A1040UserIsDevice )
                        {
                           if ( ! A39UserIsDlt )
                           {
                              if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A40UserName)) )
                              {
                                 if ( A53UserIsAct )
                                 {
                                    if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
                                    {
                                       context.StatusMessage( "NOMBRE: "+A40UserName);
                                    }
                                    // The user is marked blocked with the current date, error 10
                                    // is added, the row is written through cursor 23, and the
                                    // "User" smart-cache entry is marked stale.
                                    AV64doCommit = true;
                                    A59UserIsBlk = true;
                                    A546UserBlkLastDate = AV27Now;
                                    n546UserBlkLastDate = false;
                                    AV14Error = new SdtErrorSDT(context);
                                    AV14Error.gxTpr_Code = 10;
                                    AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
                                    AV15Errors.Add(AV14Error, 0);
                                    if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
                                    {
                                       context.StatusMessage( "UserIsBlk: "+A59UserIsBlk);
                                       context.StatusMessage( "UserBlkLastDate: "+A546UserBlkLastDate.ToString());
                                    }
                                    /* Using cursor P000A25 */
                                    pr_default.execute(23, new Object[] {A59UserIsBlk, n546UserBlkLastDate, A546UserBlkLastDate, n286UserGUID, A286UserGUID});
                                    pr_default.close(23);
                                    dsDefault.SmartCacheProvider.SetUpdated("User") ;
                                    // The break stops after the first user that passes every test,
                                    // so a single call blocks at most one user.
                                    if (true) break;
                                 }
                              }
                           }
                        }
                     }
                  }
                  pr_default.close(21);
                  pr_default.readNext(22);
               }
               pr_default.close(22);
               pr_default.close(21);
               pr_default.close(21);
            }
         }
         if ( AV66SessionType == 1 )
         {
            // With a limit of 3, the third failure in a session (Loginretrycount 3) meets 3 >= 3
            // and ends the session. A limit of 0 never ends it.
            if ( AV13CacheRepository.gxTpr_Loginattemptstolocksession > 0 && AV39Session.gxTpr_Loginretrycount >= AV13CacheRepository.gxTpr_Loginattemptstolocksession )
            {
               /* Execute user subroutine: S281 */
               S281 ();
               if ( returnInSub )
               {
                  if (true) return;
               }
               // The cookie value "1" is what S121 reads to refuse a new type 1 session with error
               // 25.
               GXt_char2 = "1";
               new gamcookieapi(context ).execute( "set", "GAMSessionEnded", ref  GXt_char2,  (DateTime)(DateTime.MinValue), ref  AV16Errors2) ;
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 25;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
               /* Execute user subroutine: S171 */
               S171 ();
               if ( returnInSub )
               {
                  if (true) return;
               }
               AV39Session.gxTpr_Isended = true;
               // The ended session is written to the web session under the same "GAMSession" key
               // that S121 uses.
               AV59WebSession.Set("GAMSession", AV39Session.ToJSonString(false));
            }
         }
      }

      /// <summary>
      /// Checks an existing session: it must be in status A, and for type 1 it must keep its IP
      /// address when the repository requires that. Identified users are then checked for timeout
      /// or expiry, and failures end the session.
      /// </summary>
      protected void S221( )
      {
         // Any status other than A adds error 16. This sends the session to the closing branch at
         // the end of this method.
         if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "A") != 0 )
         {
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 16;
            AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
            AV15Errors.Add(AV14Error, 0);
         }
         if ( AV15Errors.Count == 0 )
         {
            // The IP check applies only to type 1 sessions, and only when the repository enables
            // Sessionexpiresonipchange. It compares the current address with the initial one.
            if ( ( AV39Session.gxTpr_Type == 1 ) && AV13CacheRepository.gxTpr_Sessionexpiresonipchange )
            {
               if ( StringUtil.StrCmp(AV39Session.gxTpr_Initialipaddress, AV20IPAddress) != 0 )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 119;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
            }
         }
         if ( AV15Errors.Count == 0 )
         {
            // Timeout and expiry are checked only for users who are neither autoregistered nor the
            // anonymous GUID. Other sessions pass unchanged.
            if ( ! AV39Session.gxTpr_User.gxTpr_Isautoregistereduser && ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) != 0 ) )
            {
               if ( AV39Session.gxTpr_Type == 1 )
               {
                  // For type 1 sessions the policy's web session timeout and the previous last
                  // access time are set up for S291, whose errors decide the branch below.
                  AV48Timeout = (int)(AV39Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout);
                  AV24LastAccessTime = AV39Session.gxTpr_Lastaccess;
                  /* Execute user subroutine: S291 */
                  S291 ();
                  if ( returnInSub )
                  {
                     if (true) return;
                  }
                  // A session that passes has its last access time and URL refreshed before S161
                  // runs. One that fails runs S281 and then S171.
                  if ( AV15Errors.Count == 0 )
                  {
                     AV39Session.gxTpr_Lastaccess = AV27Now;
                     AV39Session.gxTpr_Lasturl = AV8CurrentURL;
                     /* Execute user subroutine: S161 */
                     S161 ();
                     if ( returnInSub )
                     {
                        if (true) return;
                     }
                  }
                  else
                  {
                     /* Execute user subroutine: S281 */
                     S281 ();
                     if ( returnInSub )
                     {
                        if (true) return;
                     }
                     /* Execute user subroutine: S171 */
                     S171 ();
                     if ( returnInSub )
                     {
                        if (true) return;
                     }
                  }
               }
               else
               {
                  // For other types, an unset Expires (MinValue) means the session never expires.
                  // Otherwise it stays valid while AV27Now is not later than Expires.
                  if ( (System.DateTime.MinValue==AV39Session.gxTpr_Expires) || ( AV39Session.gxTpr_Expires == DateTime.MinValue ) || ( AV27Now <= AV39Session.gxTpr_Expires ) )
                  {
                     AV39Session.gxTpr_Lastaccess = AV27Now;
                     AV39Session.gxTpr_Lasturl = AV8CurrentURL;
                     /* Execute user subroutine: S161 */
                     S161 ();
                     if ( returnInSub )
                     {
                        if (true) return;
                     }
                  }
                  else
                  {
                     /* Execute user subroutine: S281 */
                     S281 ();
                     if ( returnInSub )
                     {
                        if (true) return;
                     }
                     /* Execute user subroutine: S171 */
                     S171 ();
                     if ( returnInSub )
                     {
                        if (true) return;
                     }
                  }
               }
            }
         }
         else
         {
            // When status or IP checks failed, a session in status T is left untouched. Any other
            // session is closed in the database if stored there, then passed to S211 and S171.
            if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "T") != 0 )
            {
               if ( AV39Session.gxTpr_Sessionindb )
               {
                  /* Execute user subroutine: S181 */
                  S181 ();
                  if ( returnInSub )
                  {
                     if (true) return;
                  }
               }
               /* Execute user subroutine: S211 */
               S211 ();
               if ( returnInSub )
               {
                  if (true) return;
               }
               /* Execute user subroutine: S171 */
               S171 ();
               if ( returnInSub )
               {
                  if (true) return;
               }
            }
         }
      }


   }
}
