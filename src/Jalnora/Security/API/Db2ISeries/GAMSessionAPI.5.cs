/*
 * Part of the gamsessionapi procedure; it checks, activates and reads stored sessions of type 3
 * through numbered pr_default statements, and reports each failure by appending a coded
 * SdtErrorSDT to AV15Errors. S351 branches on the mode in AV43SessionPar: LOGINTEMP runs
 * statements keyed by an old access token or by user and application; LOGIN moves a row from
 * status T to A after the timeout check in S291; GET refreshes an active row unless its token
 * expiry has passed. S201 and S311 drive a read path that falls back to S371 when a remembered
 * user cannot be restored. These methods share state through AV fields: the current time AV27Now,
 * the repository id, the session being built in AV39Session and the error list. After each nested
 * S call, a set returnInSub flag closes any open cursors and leaves at once, and each row write is
 * followed by marking "Session" as updated in the smart cache.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Storage;
using GeneXus.Utils;
using GxClasses.Helpers;
using GeneXus.Http;
using GeneXus.Cryptography;

namespace Jalnora.Security.API.Db2ISeries {
   public partial class gamsessionapi : GXProcedure
   {
      /// <summary>
      /// Checks and updates the stored session for the mode in AV43SessionPar, and leaves
      /// AV42SessionIsValid true with AV39Session filled only on success. It reads AV27Now,
      /// AV35RepositoryId, AV52User and AV13CacheRepository, so these must be set beforehand. If
      /// AV15Errors already holds an error on entry, nothing runs.
      /// </summary>
      protected void S351( )
      {
         // A GUID that is blank after trimming trailing spaces, or that equals the repository's
         // anonymous user GUID, is rejected with code 104, which also skips all mode handling
         // below.
         if ( (AV15Errors.Count==0) && ( (String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_User.gxTpr_Guid)) ) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 ) ) )
         {
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 104;
            AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
            AV15Errors.Add(AV14Error, 0);
         }
         if ( AV15Errors.Count == 0 )
         {
            // Reset so that a value left from an earlier call cannot report a session as valid;
            // only the LOGIN and GET paths set it true.
            AV42SessionIsValid = false;
            // The three mode tests are separate ifs, but they compare the same string, so at most
            // one branch runs; any other mode leaves the session invalid without adding an error.
            if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINTEMP") == 0 )
            {
               // Statement 28 takes AV27Now together with the repository id and the old token,
               // which are staged in the same AV103/AV104 fields that the token lookups below use.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Oldaccesstoken)) )
               {
                  // AV64doCommit marks that this call wrote to the database; every path below sets
                  // it before its update runs.
                  AV64doCommit = true;
                  AV103Sessions_1_Repositoryid = AV35RepositoryId;
                  AV104Sessions_2_Token = AV43SessionPar.gxTpr_Oldaccesstoken;
                  pr_default.execute(28, new Object[] {AV27Now, AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
                  pr_default.close(28);
                  dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                  dsDefault.SmartCacheProvider.SetUpdated("Session") ;
               }
               // For an OAuth 2.0 login, statement 29 is keyed by repository, user GUID and
               // application id rather than by a token.
               if ( AV43SessionPar.gxTpr_Loginoauth20 )
               {
                  AV64doCommit = true;
                  pr_default.execute(29, new Object[] {AV27Now, AV35RepositoryId, AV43SessionPar.gxTpr_User.gxTpr_Guid, AV43SessionPar.gxTpr_Applicationid});
                  pr_default.close(29);
                  dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                  dsDefault.SmartCacheProvider.SetUpdated("Session") ;
               }
            }
            // LOGIN activates a pending session in status T. Without an access token it searches
            // the user's sessions; with one it reads that token's row directly.
            if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
            {
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)) )
               {
                  // AV130GXLvl1564 records whether any type-3 row in status T for this user was
                  // seen; while it stays 0, error 16 is added after the loop.
                  AV130GXLvl1564 = 0;
                  // Cursor 31 lists candidate rows by repository and user GUID and returns only
                  // their key (token and repository id); statement 30 then loads the full row for
                  // each key.
                  pr_default.execute(31, new Object[] {AV35RepositoryId, AV35RepositoryId, AV43SessionPar.gxTpr_User.gxTpr_Guid});
                  while ( (pr_default.getStatus(31) != 101) )
                  {
                     A276SesToken = P000A33_A276SesToken[0];
                     A1RepId = P000A33_A1RepId[0];
                     pr_default.execute(30, new Object[] {A1RepId, A276SesToken});
                     // Status 101 means no row was found for the key; that key is skipped and the
                     // cursor moves on.
                     if ( (pr_default.getStatus(30) != 101) )
                     {
                        A82SesSts = P000A32_A82SesSts[0];
                        A259SesType = P000A32_A259SesType[0];
                        A286UserGUID = P000A32_A286UserGUID[0];
                        n286UserGUID = P000A32_n286UserGUID[0];
                        A1RepId = P000A32_A1RepId[0];
                        A87SesLastAcc = P000A32_A87SesLastAcc[0];
                        A276SesToken = P000A32_A276SesToken[0];
                        A80SesDate = P000A32_A80SesDate[0];
                        A83SesURL = P000A32_A83SesURL[0];
                        A84SesIPAdd = P000A32_A84SesIPAdd[0];
                        A1043SesDeviceId = P000A32_A1043SesDeviceId[0];
                        n1043SesDeviceId = P000A32_n1043SesDeviceId[0];
                        A85BrwId = P000A32_A85BrwId[0];
                        n85BrwId = P000A32_n85BrwId[0];
                        A86OpeSysId = P000A32_A86OpeSysId[0];
                        n86OpeSysId = P000A32_n86OpeSysId[0];
                        A339SesLastURL = P000A32_A339SesLastURL[0];
                        A90SesLogAtt = P000A32_A90SesLogAtt[0];
                        A91SesLogDate = P000A32_A91SesLogDate[0];
                        A1093SesAutTypeName = P000A32_A1093SesAutTypeName[0];
                        n1093SesAutTypeName = P000A32_n1093SesAutTypeName[0];
                        A1067SesExtToken2 = P000A32_A1067SesExtToken2[0];
                        n1067SesExtToken2 = P000A32_n1067SesExtToken2[0];
                        A892SesAppTokenExp = P000A32_A892SesAppTokenExp[0];
                        n892SesAppTokenExp = P000A32_n892SesAppTokenExp[0];
                        A1030SesRefreshToken = P000A32_A1030SesRefreshToken[0];
                        n1030SesRefreshToken = P000A32_n1030SesRefreshToken[0];
                        A1031SesAppId = P000A32_A1031SesAppId[0];
                        n1031SesAppId = P000A32_n1031SesAppId[0];
                        A1085SesOauthScope = P000A32_A1085SesOauthScope[0];
                        n1085SesOauthScope = P000A32_n1085SesOauthScope[0];
                        A94SesEndDate = P000A32_A94SesEndDate[0];
                        // The GUID is compared again on the loaded row, so a key whose full row
                        // belongs to another user is passed over.
                        if ( StringUtil.StrCmp(A286UserGUID, AV43SessionPar.gxTpr_User.gxTpr_Guid) == 0 )
                        {
                           if ( A259SesType == 3 )
                           {
                              if ( StringUtil.StrCmp(A82SesSts, "T") == 0 )
                              {
                                 AV130GXLvl1564 = 1;
                                 AV64doCommit = true;
                                 // The timeout is fixed at 3 here. S291 moves the row's last
                                 // access forward by 3*60 seconds and adds code 13 if AV27Now is
                                 // past that point; for example, a last access of 10:00:00 is
                                 // accepted up to 10:03:00 inclusive.
                                 AV48Timeout = 3;
                                 AV24LastAccessTime = A87SesLastAcc;
                                 AV15Errors.Clear();
                                 S291 ();
                                 // returnInSub means the sub asked to stop; both cursors are
                                 // closed before returning, so none stays open.
                                 if ( returnInSub )
                                 {
                                    pr_default.close(31);
                                    pr_default.close(30);
                                    returnInSub = true;
                                    return;
                                 }
                                 // Errors here come from the timeout check just above. The list is
                                 // cleared before each row's check, so an earlier expired row does
                                 // not count against this one.
                                 if ( AV15Errors.Count == 0 )
                                 {
                                    // On success the row is promoted to A and its last access
                                    // stamped with AV27Now before the copy, so AV39Session already
                                    // holds the values about to be written back.
                                    A87SesLastAcc = AV27Now;
                                    A82SesSts = "A";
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
                                    AV39Session.gxTpr_Authenticationtypename = A1093SesAutTypeName;
                                    AV39Session.gxTpr_Externaltoken = A1067SesExtToken2;
                                    AV39Session.gxTpr_Expires = A892SesAppTokenExp;
                                    AV39Session.gxTpr_Refreshtoken = A1030SesRefreshToken;
                                    AV39Session.gxTpr_Applicationid = A1031SesAppId;
                                    AV39Session.gxTpr_Scope = A1085SesOauthScope;
                                    AV39Session.gxTpr_Sessionindb = true;
                                    AV39Session.gxTpr_Lastaccessdb = AV27Now;
                                    // The session counts as anonymous when the user's trimmed GUID
                                    // equals the repository's anonymous GUID or the user was
                                    // auto-registered; the check at the top only looked at the
                                    // untrimmed parameter GUID.
                                    if ( ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) || AV52User.gxTpr_Isautoregistereduser )
                                    {
                                       AV39Session.gxTpr_Isanonymous = true;
                                    }
                                    else
                                    {
                                       AV39Session.gxTpr_Isanonymous = false;
                                    }
                                    AV39Session.gxTpr_User = AV52User;
                                    AV42SessionIsValid = true;
                                    // S231 runs only on this search path; the token path below
                                    // goes straight to S161.
                                    S231 ();
                                    if ( returnInSub )
                                    {
                                       pr_default.close(31);
                                       pr_default.close(30);
                                       returnInSub = true;
                                       return;
                                    }
                                    S161 ();
                                    if ( returnInSub )
                                    {
                                       pr_default.close(31);
                                       pr_default.close(30);
                                       returnInSub = true;
                                       return;
                                    }
                                    // Statement 32 writes back status, last access, refresh token
                                    // with its null flag, and end date for the row keyed by
                                    // repository and token; the break then stops the search at the
                                    // first row that passes.
                                    pr_default.execute(32, new Object[] {A82SesSts, A87SesLastAcc, n1030SesRefreshToken, A1030SesRefreshToken, A94SesEndDate, A1RepId, A276SesToken});
                                    pr_default.close(32);
                                    dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                                    if (true) break;
                                 }
                                 else
                                 {
                                    // A row that fails the timeout is ended: its refresh token is
                                    // emptied and its null flag cleared, the end date is set to
                                    // AV27Now and the status to E. The loop then tries the next
                                    // row, whose check starts from a cleared error list.
                                    A1030SesRefreshToken = "";
                                    n1030SesRefreshToken = false;
                                    A94SesEndDate = AV27Now;
                                    A82SesSts = "E";
                                    pr_default.execute(33, new Object[] {A82SesSts, A87SesLastAcc, n1030SesRefreshToken, A1030SesRefreshToken, A94SesEndDate, A1RepId, A276SesToken});
                                    pr_default.close(33);
                                    dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                                 }
                              }
                           }
                        }
                     }
                     // Statement 30 is closed after every key, whether or not it found a row,
                     // before cursor 31 advances.
                     pr_default.close(30);
                     pr_default.readNext(31);
                  }
                  pr_default.close(31);
                  pr_default.close(30);
                  pr_default.close(30);
                  // When rows were found but every one timed out, code 13 from the last check
                  // remains and no 16 is added.
                  if ( AV130GXLvl1564 == 0 )
                  {
                     AV14Error = new SdtErrorSDT(context);
                     AV14Error.gxTpr_Code = 16;
                     AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                     AV15Errors.Add(AV14Error, 0);
                  }
               }
               else
               {
                  // With a token, cursor 34 is keyed by repository and token, each passed twice.
                  // Only its first row is examined, because the loop ends with an unconditional
                  // break.
                  AV131GXLvl1626 = 0;
                  AV103Sessions_1_Repositoryid = AV35RepositoryId;
                  AV104Sessions_2_Token = AV43SessionPar.gxTpr_Accesstoken;
                  pr_default.execute(34, new Object[] {AV103Sessions_1_Repositoryid, AV104Sessions_2_Token, AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
                  while ( (pr_default.getStatus(34) != 101) )
                  {
                     // Cursor 34 returns the full row directly, so no second lookup by key is
                     // needed as on the search path.
                     A82SesSts = P000A36_A82SesSts[0];
                     A259SesType = P000A36_A259SesType[0];
                     A276SesToken = P000A36_A276SesToken[0];
                     A1RepId = P000A36_A1RepId[0];
                     A87SesLastAcc = P000A36_A87SesLastAcc[0];
                     A80SesDate = P000A36_A80SesDate[0];
                     A83SesURL = P000A36_A83SesURL[0];
                     A84SesIPAdd = P000A36_A84SesIPAdd[0];
                     A1043SesDeviceId = P000A36_A1043SesDeviceId[0];
                     n1043SesDeviceId = P000A36_n1043SesDeviceId[0];
                     A85BrwId = P000A36_A85BrwId[0];
                     n85BrwId = P000A36_n85BrwId[0];
                     A86OpeSysId = P000A36_A86OpeSysId[0];
                     n86OpeSysId = P000A36_n86OpeSysId[0];
                     A339SesLastURL = P000A36_A339SesLastURL[0];
                     A90SesLogAtt = P000A36_A90SesLogAtt[0];
                     A91SesLogDate = P000A36_A91SesLogDate[0];
                     A1067SesExtToken2 = P000A36_A1067SesExtToken2[0];
                     n1067SesExtToken2 = P000A36_n1067SesExtToken2[0];
                     A892SesAppTokenExp = P000A36_A892SesAppTokenExp[0];
                     n892SesAppTokenExp = P000A36_n892SesAppTokenExp[0];
                     A1030SesRefreshToken = P000A36_A1030SesRefreshToken[0];
                     n1030SesRefreshToken = P000A36_n1030SesRefreshToken[0];
                     A1031SesAppId = P000A36_A1031SesAppId[0];
                     n1031SesAppId = P000A36_n1031SesAppId[0];
                     A1085SesOauthScope = P000A36_A1085SesOauthScope[0];
                     n1085SesOauthScope = P000A36_n1085SesOauthScope[0];
                     A94SesEndDate = P000A36_A94SesEndDate[0];
                     // Only a type-3 row in status T can be activated; a row with another type or
                     // status is left untouched and is reported as 16 below.
                     if ( A259SesType == 3 )
                     {
                        if ( StringUtil.StrCmp(A82SesSts, "T") == 0 )
                        {
                           AV131GXLvl1626 = 1;
                           AV64doCommit = true;
                           AV48Timeout = 3;
                           AV24LastAccessTime = A87SesLastAcc;
                           // Same 3-minute check as on the search path. The error list is empty
                           // here, because this whole block runs only when no error was recorded
                           // on entry.
                           S291 ();
                           if ( returnInSub )
                           {
                              pr_default.close(34);
                              returnInSub = true;
                              return;
                           }
                           if ( AV15Errors.Count == 0 )
                           {
                              // Unlike the search path, the authentication type name is not copied
                              // into AV39Session here, and S231 is not called.
                              A87SesLastAcc = AV27Now;
                              A82SesSts = "A";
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
                              if ( ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) || AV52User.gxTpr_Isautoregistereduser )
                              {
                                 AV39Session.gxTpr_Isanonymous = true;
                              }
                              else
                              {
                                 AV39Session.gxTpr_Isanonymous = false;
                              }
                              AV39Session.gxTpr_User = AV52User;
                              AV42SessionIsValid = true;
                              S161 ();
                              if ( returnInSub )
                              {
                                 pr_default.close(34);
                                 returnInSub = true;
                                 return;
                              }
                              pr_default.execute(35, new Object[] {A82SesSts, A87SesLastAcc, n1030SesRefreshToken, A1030SesRefreshToken, A94SesEndDate, A1RepId, A276SesToken});
                              pr_default.close(35);
                              dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                              if (true) break;
                           }
                           else
                           {
                              // An expired row found by token is closed with status R instead of
                              // E; its refresh token is emptied and its end date stamped with
                              // AV27Now, as on the search path.
                              A1030SesRefreshToken = "";
                              n1030SesRefreshToken = false;
                              A94SesEndDate = AV27Now;
                              A82SesSts = "R";
                              pr_default.execute(36, new Object[] {A82SesSts, A87SesLastAcc, n1030SesRefreshToken, A1030SesRefreshToken, A94SesEndDate, A1RepId, A276SesToken});
                              pr_default.close(36);
                              dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                           }
                        }
                     }
                     // Only the first row of cursor 34 is ever looked at, whatever its type or
                     // status.
                     if (true) break;
                  }
                  pr_default.close(34);
                  // Code 16 is added when that row is missing, is not type 3, or is not in status
                  // T.
                  if ( AV131GXLvl1626 == 0 )
                  {
                     AV14Error = new SdtErrorSDT(context);
                     AV14Error.gxTpr_Code = 16;
                     AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                     AV15Errors.Add(AV14Error, 0);
                  }
               }
               // Fires on any LOGIN that did not fill AV39Session's token. If the session started
               // empty, a failed LOGIN therefore reports 135 in addition to 16 or 13.
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 135;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
            }
            // GET refreshes a session that is already active (type 3, status A) and found by
            // access token, reading only the first row of cursor 37.
            if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GET") == 0 )
            {
               AV132GXLvl1692 = 0;
               AV103Sessions_1_Repositoryid = AV35RepositoryId;
               AV104Sessions_2_Token = AV43SessionPar.gxTpr_Accesstoken;
               pr_default.execute(37, new Object[] {AV103Sessions_1_Repositoryid, AV104Sessions_2_Token, AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
               while ( (pr_default.getStatus(37) != 101) )
               {
                  A82SesSts = P000A39_A82SesSts[0];
                  A259SesType = P000A39_A259SesType[0];
                  A276SesToken = P000A39_A276SesToken[0];
                  A1RepId = P000A39_A1RepId[0];
                  A892SesAppTokenExp = P000A39_A892SesAppTokenExp[0];
                  n892SesAppTokenExp = P000A39_n892SesAppTokenExp[0];
                  A87SesLastAcc = P000A39_A87SesLastAcc[0];
                  A80SesDate = P000A39_A80SesDate[0];
                  A83SesURL = P000A39_A83SesURL[0];
                  A84SesIPAdd = P000A39_A84SesIPAdd[0];
                  A1043SesDeviceId = P000A39_A1043SesDeviceId[0];
                  n1043SesDeviceId = P000A39_n1043SesDeviceId[0];
                  A85BrwId = P000A39_A85BrwId[0];
                  n85BrwId = P000A39_n85BrwId[0];
                  A86OpeSysId = P000A39_A86OpeSysId[0];
                  n86OpeSysId = P000A39_n86OpeSysId[0];
                  A339SesLastURL = P000A39_A339SesLastURL[0];
                  A90SesLogAtt = P000A39_A90SesLogAtt[0];
                  A91SesLogDate = P000A39_A91SesLogDate[0];
                  A1067SesExtToken2 = P000A39_A1067SesExtToken2[0];
                  n1067SesExtToken2 = P000A39_n1067SesExtToken2[0];
                  A1030SesRefreshToken = P000A39_A1030SesRefreshToken[0];
                  n1030SesRefreshToken = P000A39_n1030SesRefreshToken[0];
                  A1031SesAppId = P000A39_A1031SesAppId[0];
                  n1031SesAppId = P000A39_n1031SesAppId[0];
                  A1085SesOauthScope = P000A39_A1085SesOauthScope[0];
                  n1085SesOauthScope = P000A39_n1085SesOauthScope[0];
                  // The reload flag is read only on the GET path; it decides below whether S341
                  // and S231 run.
                  A287SesReload = P000A39_A287SesReload[0];
                  A94SesEndDate = P000A39_A94SesEndDate[0];
                  if ( A259SesType == 3 )
                  {
                     if ( StringUtil.StrCmp(A82SesSts, "A") == 0 )
                     {
                        AV132GXLvl1692 = 1;
                        AV64doCommit = true;
                        // The token is still usable when AV27Now is at or before its expiry, or
                        // when no expiry is stored (DateTime.MinValue). For example, an expiry of
                        // 12:00:00 allows a GET at exactly 12:00:00 but not at 12:00:01.
                        if ( ( AV27Now <= A892SesAppTokenExp ) || ( DateTime.MinValue == A892SesAppTokenExp ) )
                        {
                           // Only the last access moves forward; the status stays A and, unlike
                           // LOGIN, no S291 timeout check is made.
                           A87SesLastAcc = AV27Now;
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
                           if ( ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) || AV52User.gxTpr_Isautoregistereduser )
                           {
                              AV39Session.gxTpr_Isanonymous = true;
                           }
                           else
                           {
                              AV39Session.gxTpr_Isanonymous = false;
                           }
                           AV39Session.gxTpr_User = AV52User;
                           AV42SessionIsValid = true;
                           // When the row's reload flag is set, S341 and then S231 run before
                           // S161; without it, only S161 runs.
                           if ( A287SesReload )
                           {
                              S341 ();
                              if ( returnInSub )
                              {
                                 pr_default.close(37);
                                 returnInSub = true;
                                 return;
                              }
                              S231 ();
                              if ( returnInSub )
                              {
                                 pr_default.close(37);
                                 returnInSub = true;
                                 return;
                              }
                           }
                           S161 ();
                           if ( returnInSub )
                           {
                              pr_default.close(37);
                              returnInSub = true;
                              return;
                           }
                           // Statement 38 writes only status, last access and end date; the
                           // refresh token is left as stored.
                           pr_default.execute(38, new Object[] {A82SesSts, A87SesLastAcc, A94SesEndDate, A1RepId, A276SesToken});
                           pr_default.close(38);
                           dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                           if (true) break;
                        }
                        else
                        {
                           // An expired token ends the session with status E and end date AV27Now,
                           // reports code 103 and writes the row through statement 39, while
                           // AV42SessionIsValid stays false.
                           A94SesEndDate = AV27Now;
                           A82SesSts = "E";
                           AV14Error = new SdtErrorSDT(context);
                           AV14Error.gxTpr_Code = 103;
                           AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                           AV15Errors.Add(AV14Error, 0);
                           pr_default.execute(39, new Object[] {A82SesSts, A87SesLastAcc, A94SesEndDate, A1RepId, A276SesToken});
                           pr_default.close(39);
                           dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                        }
                     }
                  }
                  if (true) break;
               }
               pr_default.close(37);
               // Code 16 is added when the first row is missing, is not type 3, or is not in
               // status A.
               if ( AV132GXLvl1692 == 0 )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 16;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
               // Code 14 is the fallback for a GET that ended neither valid nor with a recorded
               // error, so a GET that reaches this point is either valid or carries at least one
               // error.
               if ( AV42SessionIsValid || ( AV15Errors.Count > 0 ) )
               {
               }
               else
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 14;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
            }
         }
      }

      /// <summary>
      /// Sets AV74ReadSessionValidated, which starts false. It becomes true only when S121 and S361
      /// leave no errors, S361 leaves AV39Session without a token, and the follow-up path for the
      /// session type ends without errors. If S361 fills a token, the method returns with the flag
      /// still false.
      /// </summary>
      protected void S201( )
      {
         AV74ReadSessionValidated = false;
         S121 ();
         // Each S call can set returnInSub to stop this method at once; the flag is left set so
         // the caller sees it too.
         if (returnInSub) return;
         if ( AV15Errors.Count == 0 )
         {
            S361 ();
            if (returnInSub) return;
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
            {
               // Session type 1: a LOGINFAILED mode goes straight to S371, and any other mode
               // first tries S311, which itself falls back to S371.
               if ( AV66SessionType == 1 )
               {
                  if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") == 0 )
                  {
                     S371 ();
                     if (returnInSub) return;
                  }
                  else
                  {
                     S311 ();
                     if (returnInSub) return;
                  }
                  if ( AV15Errors.Count == 0 )
                  {
                     AV74ReadSessionValidated = true;
                  }
               }
               else
               {
                  // Other session types require a non-blank access token in the parameter; with
                  // none, the method returns with the flag false and adds no error here.
                  if ( AV15Errors.Count == 0 )
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)) )
                     {
                        // AV49Token is filled from the parameter before S301 runs, followed by
                        // S321; validation succeeds only if neither adds an error.
                        AV49Token = AV43SessionPar.gxTpr_Accesstoken;
                        S301 ();
                        if (returnInSub) return;
                        S321 ();
                        if (returnInSub) return;
                        if ( AV15Errors.Count == 0 )
                        {
                           AV74ReadSessionValidated = true;
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Tries to restore a remembered user for session type 1 through gamgetrememberuser, called
      /// with the cached repository, 3 and false. If the attempt fails, its errors are cleared and
      /// S371 runs instead. For any other session type it does nothing.
      /// </summary>
      protected void S311( )
      {
         if ( AV66SessionType == 1 )
         {
            new gamgetrememberuser(context ).execute( AV13CacheRepository, 3, false, out AV94GAMGetRememberUser_Out) ;
            // Only a successful result with remember type 3 is used; any other outcome, including
            // a different remember type, goes straight to S371.
            if ( ( AV94GAMGetRememberUser_Out.gxTpr_Isok ) && ( AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype == 3 ) )
            {
               // Errors are cleared first, so only errors raised by S321 and the steps after it
               // decide whether the restore worked.
               AV15Errors.Clear();
               AV54UserGUID = AV94GAMGetRememberUser_Out.gxTpr_Userguid;
               AV43SessionPar.gxTpr_Authenticationtypename = AV94GAMGetRememberUser_Out.gxTpr_Userauthtypename;
               AV43SessionPar.gxTpr_Applicationid = AV94GAMGetRememberUser_Out.gxTpr_Applicationid;
               // Status A is set before S321. The user GUID, authentication type name and
               // application id all come from the remembered data.
               AV39Session.gxTpr_Status = "A";
               S321 ();
               if (returnInSub) return;
               if ( AV15Errors.Count == 0 )
               {
                  // AV77SaveLoginSession is raised before S111 and set back to false if S111 adds
                  // errors; an error from the later S261 leaves it true.
                  AV77SaveLoginSession = true;
                  AV43SessionPar.gxTpr_Shareddata = AV94GAMGetRememberUser_Out.gxTpr_Shareddata;
                  S111 ();
                  if (returnInSub) return;
                  if ( AV15Errors.Count == 0 )
                  {
                     // The remember type is copied into the parameter only after S111 succeeds,
                     // and S261 runs last.
                     AV43SessionPar.gxTpr_Rememberuser = AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype;
                     S261 ();
                     if (returnInSub) return;
                  }
                  else
                  {
                     AV77SaveLoginSession = false;
                  }
               }
               // If any step after the restore left errors, they are dropped and S371 runs, as on
               // the path where no user was remembered.
               if ( AV15Errors.Count == 0 )
               {
               }
               else
               {
                  AV15Errors.Clear();
                  S371 ();
                  if (returnInSub) return;
               }
            }
            else
            {
               S371 ();
               if (returnInSub) return;
            }
         }
      }

      /// <summary>
      /// Checks an idle timeout. AV24LastAccessTime is moved forward by AV48Timeout*60 seconds, and
      /// code 13 is added when AV27Now is past that point; a timeout of 0 or less skips the check.
      /// Because AV24LastAccessTime is overwritten, callers set it from the row before each call,
      /// as S351 does.
      /// </summary>
      protected void S291( )
      {
         if ( AV48Timeout > 0 )
         {
            AV24LastAccessTime = DateTimeUtil.TAdd( AV24LastAccessTime, 60*(AV48Timeout));
            // The deadline itself still counts as in time: a last access of 10:00:00 with timeout
            // 3 gives 10:03:00, so an AV27Now of 10:03:00 passes and 10:03:01 fails.
            if ( AV27Now <= AV24LastAccessTime )
            {
            }
            else
            {
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 13;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
            }
         }
      }

   }
}
