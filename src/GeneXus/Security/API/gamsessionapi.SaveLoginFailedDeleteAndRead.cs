/*
 * Routines of a session procedure that share one set of fields: the session record (AV39Session),
 * the request parameters (AV43SessionPar), the repository settings (AV13CacheRepository) and the
 * error list (AV15Errors). S241 reads and validates an incoming session, S121 loads a user and
 * roles into it, S251 persists a successful login, S261 records a failed login and may block the
 * user or end the session, S271 prepares logout data, and S291 and S301 end access tokens in the
 * database. Each routine clears returnInSub on entry and stops right after a nested routine that
 * sets it. Where a routine writes to the database, AV64doCommit is set to true first.
 */
using GeneXus;
using System;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
namespace GeneXus.Security.API
{
   public partial class gamsessionapi : GXProcedure
   {
      /// <summary>
      /// Session type 1 saves remember-user data and writes to the database only when statistics,
      /// auditory or shared data call for it. Any other type always writes the session to the
      /// database. The web-session save at the end runs for every type.
      /// </summary>
      protected void S251( )
      {
         /* 'SaveLoginSession' Routine */
         returnInSub = false;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==SaveLoginSession ++++++ - &SessionType: "+AV66SessionType);
         }
         if ( ( AV66SessionType == 1 ) )
         {
            // A repository remember-me type of "None" forces Rememberuser to 1, so the next test
            // skips gamsaverememberuser whatever the client asked for.
            if ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "None") == 0 )
            {
               AV43SessionPar.gxTpr_Rememberuser = 1;
            }
            if ( AV43SessionPar.gxTpr_Rememberuser != 1 )
            {
               new gamsaverememberuser(context ).execute(  AV13CacheRepository,  AV43SessionPar,  AV39Session) ;
            }
            // Any one of three conditions triggers the database write: statistics not "None",
            // auditory not "None", or shared data that is still non-empty after right-trimming.
            // Shared data made only of spaces does not count.
            if ( ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "None") != 0 ) || ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generateauditory, "None") != 0 ) || ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Shareddata)) )
            {
               // Set just before the write so the flag records that this run changed the database.
               AV64doCommit = true;
               // The session is passed by ref, so whatever the save changes on it comes back into
               // AV39Session.
               new gamsavesessiontodb(context ).execute(  AV13CacheRepository, ref  AV39Session,  AV43SessionPar.gxTpr_Logingamremote,  AV139SesSharedData,  AV146OneTimePasswordSDT) ;
            }
         }
         else
         {
            // Types other than 1 skip the remember-user and configuration checks and are persisted
            // unconditionally.
            AV64doCommit = true;
            new gamsavesessiontodb(context ).execute(  AV13CacheRepository, ref  AV39Session,  AV43SessionPar.gxTpr_Logingamremote,  AV139SesSharedData,  AV146OneTimePasswordSDT) ;
         }
         // The out parameter replaces AV15Errors with the collection this call returns, so errors
         // added before this point do not survive it.
         new gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
      }

      /// <summary>
      /// The session's last URL and access time are updated and two counters are raised: the
      /// session-wide retry count and a per-login counter. The session is persisted when auditory
      /// or detailed statistics are on. If a lock threshold is set and this login's counter reaches
      /// it, error 10 is added and the matching user rows are marked blocked. When the web session
      /// is in use and the session-wide count reaches its own threshold, the session is ended and
      /// error 25 is added.
      /// </summary>
      protected void S261( )
      {
         /* 'LOGINFAILED' Routine */
         returnInSub = false;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==LoginFailed ++++++");
         }
         AV39Session.gxTpr_Lasturl = AV8CurrentURL;
         AV39Session.gxTpr_Lastaccess = AV27Now;
         // Counts every failure in this session, whatever login was used. The per-login counts are
         // kept separately in Loginretries below.
         AV39Session.gxTpr_Loginretrycount = (short)(AV39Session.gxTpr_Loginretrycount+1);
         AV19FoundUserLogin = false;
         // Loginretries is walked with a 1-based index, from 1 up to Count inclusive, looking for
         // the entry of the login that just failed.
         AV172GXV2 = 1;
         while ( AV172GXV2 <= AV39Session.gxTpr_Loginretries.Count )
         {
            AV25LoginAttempt = ((SdtSessionSDT_LoginRetry)AV39Session.gxTpr_Loginretries.Item(AV172GXV2));
            if ( StringUtil.StrCmp(AV25LoginAttempt.gxTpr_Userlogin, AV52User.gxTpr_Login) == 0 )
            {
               AV19FoundUserLogin = true;
               // Only the first entry whose Userlogin matches is raised; the break stops the scan
               // there.
               AV25LoginAttempt.gxTpr_Number = (short)(AV25LoginAttempt.gxTpr_Number+1);
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            AV172GXV2 = (int)(AV172GXV2+1);
         }
         // A login with no entry yet starts at 1. For example, the first failure for "ana" adds
         // {ana, 1} and her second failure raises that entry to 2.
         if ( ! AV19FoundUserLogin )
         {
            AV25LoginAttempt = new SdtSessionSDT_LoginRetry(context);
            AV25LoginAttempt.gxTpr_Userlogin = AV52User.gxTpr_Login;
            AV25LoginAttempt.gxTpr_Number = 1;
            AV39Session.gxTpr_Loginretries.Add(AV25LoginAttempt, 0);
         }
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Session.LoginRetryCount: "+AV39Session.gxTpr_Loginretrycount);
            context.StatusMessage( "GAMTrace-&Session.LoginRetries:"+AV39Session.gxTpr_Loginretries.ToJSonString(false));
            context.StatusMessage( "GAMTrace-&CacheRepository.LoginAttemptsToLockUser: "+AV13CacheRepository.gxTpr_Loginattemptstolockuser);
         }
         // This condition is narrower than the one in S251: statistics must be exactly "Detail" or
         // "Full", unless auditory is anything other than "None".
         if ( ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generateauditory, "None") != 0 ) || ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Detail") == 0 ) || ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Full") == 0 ) )
         {
            AV64doCommit = true;
            new gamsavesessiontodb(context ).execute(  AV13CacheRepository, ref  AV39Session,  AV43SessionPar.gxTpr_Logingamremote,  AV139SesSharedData,  AV146OneTimePasswordSDT) ;
         }
         // This runs before the blocking and session-lock steps. Its out parameter replaces
         // AV15Errors, and errors 10 and 25 are added only afterwards, so they end up in the
         // returned collection.
         new gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
         // A threshold of zero or less turns user blocking off entirely.
         if ( AV13CacheRepository.gxTpr_Loginattemptstolockuser > 0 )
         {
            AV11BlockUser = false;
            AV173GXV3 = 1;
            // Rescans for the same login's entry and blocks once its Number reaches the threshold.
            // With a threshold of 3, the counts go 1, 2, 3 and the third failure blocks. The scan
            // stops at the first matching entry whether or not it blocks.
            while ( AV173GXV3 <= AV39Session.gxTpr_Loginretries.Count )
            {
               AV25LoginAttempt = ((SdtSessionSDT_LoginRetry)AV39Session.gxTpr_Loginretries.Item(AV173GXV3));
               if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-INTO FOR IN");
                  context.StatusMessage( "GAMTrace-&LoginAttempt.UserLogin: "+AV25LoginAttempt.gxTpr_Userlogin);
                  context.StatusMessage( "GAMTrace-&User.Login: "+AV52User.gxTpr_Login);
                  context.StatusMessage( "GAMTrace-&LoginAttempt.Number: "+AV25LoginAttempt.gxTpr_Number);
                  context.StatusMessage( "GAMTrace-&CacheRepository.LoginAttemptsToLockUser: "+AV13CacheRepository.gxTpr_Loginattemptstolockuser);
               }
               if ( StringUtil.StrCmp(AV25LoginAttempt.gxTpr_Userlogin, AV52User.gxTpr_Login) == 0 )
               {
                  if ( AV25LoginAttempt.gxTpr_Number >= AV13CacheRepository.gxTpr_Loginattemptstolockuser )
                  {
                     AV11BlockUser = true;
                     if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        context.StatusMessage( "GAMTrace-BlockUser : "+StringUtil.BoolToStr( AV11BlockUser));
                     }
                  }
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  if (true) break;
               }
               AV173GXV3 = (int)(AV173GXV3+1);
            }
            if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-BlockUserOutside : "+StringUtil.BoolToStr( AV11BlockUser));
            }
            if ( AV11BlockUser )
            {
               // Error code 10 takes its message text from
               // gxdomaingamerrormessages.getDescription.
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 10;
               AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
               // Set before the update loop below writes the blocked flag.
               AV64doCommit = true;
               // Copies the repository, the authentication type name and the user name into
               // locals, which become parameters of the dynamic cursor 14.
               AV175Userlogin_3_cacherepository = AV13CacheRepository;
               AV176Userlogin_4_auttypename = AV52User.gxTpr_Authenticationtypename;
               AV177Userlogin_5_username = AV52User.gxTpr_Name;
               // The boolean result is one of the values handed to dynParam for cursor 14.
               AV178Udparg6 = new gamisemailregexp(context).executeUdp(  AV177Userlogin_5_username);
               AV178Udparg6 = new gamisemailregexp(context).executeUdp(  AV177Userlogin_5_username);
               // Supplies cursor 14's dynamic values; it has to run before the execute call that
               // follows.
               pr_default.dynParam(14, new Object[]{ new Object[]{
                                                    AV175Userlogin_3_cacherepository.gxTpr_Namespace ,
                                                    AV175Userlogin_3_cacherepository.gxTpr_Useridentification ,
                                                    AV178Udparg6 ,
                                                    A437UserNameSpace ,
                                                    A40UserName ,
                                                    AV177Userlogin_5_username ,
                                                    A41UserEMail ,
                                                    A358UserAutTypeName ,
                                                    AV176Userlogin_4_auttypename ,
                                                    A1040UserIsDevice ,
                                                    A39UserIsDlt ,
                                                    A286UserGUID ,
                                                    AV175Userlogin_3_cacherepository.gxTpr_Anonymoususerguid ,
                                                    A53UserIsAct ,
                                                    A59UserIsBlk } ,
                                                    new int[]{
                                                    10, 10, 10, 10, 10, 10
                                                    }
               });
               /* Using cursor P000A16 */
               pr_default.execute(14, new Object[] {AV176Userlogin_4_auttypename, AV175Userlogin_3_cacherepository.gxTpr_Anonymoususerguid, AV175Userlogin_3_cacherepository.gxTpr_Namespace, AV177Userlogin_5_username, AV177Userlogin_5_username, AV177Userlogin_5_username, AV177Userlogin_5_username});
               // Status 101 marks the end of the rows. This loop has no break, so every row cursor
               // 14 returns gets updated.
               while ( (pr_default.getStatus(14) != 101) )
               {
                  // The current row's columns are read from index 0 of the P000A16 buffers.
                  A59UserIsBlk = P000A16_A59UserIsBlk[0];
                  A53UserIsAct = P000A16_A53UserIsAct[0];
                  A286UserGUID = P000A16_A286UserGUID[0];
                  n286UserGUID = P000A16_n286UserGUID[0];
                  A39UserIsDlt = P000A16_A39UserIsDlt[0];
                  A1040UserIsDevice = P000A16_A1040UserIsDevice[0];
                  A41UserEMail = P000A16_A41UserEMail[0];
                  A40UserName = P000A16_A40UserName[0];
                  A358UserAutTypeName = P000A16_A358UserAutTypeName[0];
                  A437UserNameSpace = P000A16_A437UserNameSpace[0];
                  A546UserBlkLastDate = P000A16_A546UserBlkLastDate[0];
                  n546UserBlkLastDate = P000A16_n546UserBlkLastDate[0];
                  // The row is marked blocked and stamped with the run's timestamp. Clearing
                  // n546UserBlkLastDate tells the update that the date column holds a value.
                  A59UserIsBlk = true;
                  A546UserBlkLastDate = AV27Now;
                  n546UserBlkLastDate = false;
                  /* Using cursor P000A17 */
                  pr_default.execute(15, new Object[] {A59UserIsBlk, n546UserBlkLastDate, A546UserBlkLastDate, n286UserGUID, A286UserGUID});
                  pr_default.close(15);
                  pr_default.SmartCacheProvider.SetUpdated("User") ;
                  pr_default.readNext(14);
               }
               // Closed once all rows are processed, so cursor 14 does not stay open.
               pr_default.close(14);
               if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-UserIsBlk: True");
                  context.StatusMessage( "GAMTrace-User: "+ AV52User.ToJSonString(false, true));
                  context.StatusMessage( "GAMTrace-UserBlkLastDate: "+AV27Now);
               }
            }
         }
         // The session-wide lock is applied only when the web session is in use. Otherwise the run
         // only traces that fact.
         if ( ! AV137isSaveWebSession )
         {
            if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-&WebSession: Do not use websession");
            }
         }
         else
         {
            // Both parts must hold: a positive threshold, and a session-wide count at or above it.
            // With a threshold of 5, the fifth failure in the session ends it, even if it is
            // spread across several logins.
            if ( ( AV13CacheRepository.gxTpr_Loginattemptstolocksession > 0 ) && ( AV39Session.gxTpr_Loginretrycount >= AV13CacheRepository.gxTpr_Loginattemptstolocksession ) )
            {
               /* Execute user subroutine: 'SESSIONENDED' */
               S221 ();
               // Stops LOGINFAILED if the 'SESSIONENDED' routine set returnInSub.
               if (returnInSub) return;
               // GXt_char1 is passed by ref as the value of the "GAMSessionEnded" cookie. Cookie
               // errors go to AV16Errors2, so they stay out of AV15Errors.
               GXt_char1 = "1";
               new gamcookieapi(context ).execute( "set", "GAMSessionEnded",  ref  GXt_char1,  DateTime.MinValue,  ref  AV16Errors2) ;
               AV14Error = new SdtErrorSDT(context);
               // Error code 25 is added to the list returned to the caller.
               AV14Error.gxTpr_Code = 25;
               AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
               /* Execute user subroutine: 'DELETEWEBSESSIONANDCOOKIE' */
               S154 ();
               if (returnInSub) return;
               // Written after the 'DELETEWEBSESSIONANDCOOKIE' call, so the web session ends up
               // holding the session JSON already marked as ended.
               AV39Session.gxTpr_Isended = true;
               AV59WebSession.Set("GAMSession", AV39Session.ToJSonString(false, true));
            }
         }
      }

      /// <summary>
      /// Session types 1 and 3 load the client session. When it has a token, they fetch the logout
      /// URL of its authentication type and fill the logout fields of AV43SessionPar. A "GAMRemote"
      /// type gives Logouttype 1. Other types give Logouttype 2, but only when cursor 16 or 17
      /// returns a row. For any other session type, only the reset of Logouttype happens.
      /// </summary>
      protected void S271( )
      {
         /* 'DELETESESSION' Routine */
         returnInSub = false;
         // Logouttype stays 0 when the token is blank, or when the database lookup below finds no
         // row.
         AV43SessionPar.gxTpr_Logouttype = 0;
         if ( AV66SessionType == 1 )
         {
            /* Execute user subroutine: 'LOADSESSIONFROMCLIENT' */
            S281 ();
            if (returnInSub) return;
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
            {
               // The temporary receives the out value and is copied back into AV130AuthType. The
               // value assigned before the call is always overwritten, because an out parameter
               // must be assigned by the callee.
               GXt_SdtAuthenticationTypeGenericSDT7 = AV130AuthType;
               new gamgetauthtypelogouturlgivenauthtypename(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Authenticationtypename, out  GXt_SdtAuthenticationTypeGenericSDT7) ;
               AV130AuthType = GXt_SdtAuthenticationTypeGenericSDT7;
               if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-FinishToken &SessionPar.LogoutURL:"+StringUtil.Trim( AV130AuthType.gxTpr_Logouturl));
               }
               AV43SessionPar.gxTpr_Logouturl = AV130AuthType.gxTpr_Logouturl;
               AV43SessionPar.gxTpr_User = AV39Session.gxTpr_User;
               AV43SessionPar.gxTpr_Externaltoken = AV39Session.gxTpr_Externaltoken;
               AV43SessionPar.gxTpr_Authenticationtype = AV130AuthType.gxTpr_Type;
               AV43SessionPar.gxTpr_Authenticationtypename = AV39Session.gxTpr_Authenticationtypename;
               // Exact comparison with "GAMRemote". Only the remote branch keeps the old token in
               // Oldaccesstoken.
               if ( StringUtil.StrCmp(AV130AuthType.gxTpr_Type, "GAMRemote") == 0 )
               {
                  AV43SessionPar.gxTpr_Logouttype = 1;
                  AV43SessionPar.gxTpr_Oldaccesstoken = AV39Session.gxTpr_Token;
               }
               else
               {
                  /* Using cursor P000A18 */
                  pr_default.execute(16, new Object[] {AV13CacheRepository.gxTpr_Id, AV39Session.gxTpr_Token, AV39Session.gxTpr_User.gxTpr_Guid});
                  // At most one row is consumed. The break exits after the first match, which only
                  // sets Logouttype 2 and copies the token, application id and initial URL.
                  while ( (pr_default.getStatus(16) != 101) )
                  {
                     A259SesType = P000A18_A259SesType[0];
                     A82SesSts = P000A18_A82SesSts[0];
                     A286UserGUID = P000A18_A286UserGUID[0];
                     n286UserGUID = P000A18_n286UserGUID[0];
                     A534SesExtToken = P000A18_A534SesExtToken[0];
                     A1RepId = P000A18_A1RepId[0];
                     A276SesToken = P000A18_A276SesToken[0];
                     AV43SessionPar.gxTpr_Logouttype = 2;
                     AV43SessionPar.gxTpr_Accesstoken = AV39Session.gxTpr_Token;
                     AV43SessionPar.gxTpr_Applicationid = AV39Session.gxTpr_Applicationid;
                     AV43SessionPar.gxTpr_Url = AV39Session.gxTpr_Initialurl;
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                     if (true) break;
                  }
                  pr_default.close(16);
               }
            }
            // Unless the remember-user type returned is 2, the "GAMRememberUser" cookie is
            // removed. AV46String is passed by ref as the cookie value.
            new gamgetrememberuser(context ).execute(  AV13CacheRepository,  2,  false, out  AV94GAMGetRememberUser_Out) ;
            if ( AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype != 2 )
            {
               new gamcookieapi(context ).execute( "rem", "GAMRememberUser",  ref  AV46String,  DateTime.MinValue,  ref  AV16Errors2) ;
            }
            if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Finish &Session:"+ AV39Session.ToJSonString(false, true));
            }
            // For type 1, 'SAVESESSIONENDED' runs only when the session is marked as stored in the
            // database. For type 3 it runs unconditionally, after the token handling.
            if ( AV39Session.gxTpr_Sessionindb )
            {
               /* Execute user subroutine: 'SAVESESSIONENDED' */
               S211 ();
               if (returnInSub) return;
            }
            // The web session and cookie are deleted for every type 1 logout, including one with a
            // blank token.
            new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
         }
         else if ( AV66SessionType == 3 )
         {
            /* Execute user subroutine: 'LOADSESSIONFROMCLIENT' */
            S281 ();
            if (returnInSub) return;
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
            {
               GXt_SdtAuthenticationTypeGenericSDT7 = AV130AuthType;
               new gamgetauthtypelogouturlgivenauthtypename(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Authenticationtypename, out  GXt_SdtAuthenticationTypeGenericSDT7) ;
               AV130AuthType = GXt_SdtAuthenticationTypeGenericSDT7;
               if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-FinishToken &SessionPar.LogoutURL:"+StringUtil.Trim( AV130AuthType.gxTpr_Logouturl));
               }
               AV43SessionPar.gxTpr_Logouturl = AV130AuthType.gxTpr_Logouturl;
               AV43SessionPar.gxTpr_User = AV39Session.gxTpr_User;
               AV43SessionPar.gxTpr_Externaltoken = AV39Session.gxTpr_Externaltoken;
               AV43SessionPar.gxTpr_Authenticationtype = AV130AuthType.gxTpr_Type;
               AV43SessionPar.gxTpr_Authenticationtypename = AV39Session.gxTpr_Authenticationtypename;
               // Unlike type 1, both branches of type 3 set Logingamremote and keep the token as
               // Oldaccesstoken. The database branch sets no Accesstoken, application id or URL.
               if ( StringUtil.StrCmp(AV130AuthType.gxTpr_Type, "GAMRemote") == 0 )
               {
                  AV43SessionPar.gxTpr_Logouttype = 1;
                  AV43SessionPar.gxTpr_Logingamremote = true;
                  AV43SessionPar.gxTpr_Oldaccesstoken = AV39Session.gxTpr_Token;
               }
               else
               {
                  /* Using cursor P000A19 */
                  pr_default.execute(17, new Object[] {AV13CacheRepository.gxTpr_Id, AV39Session.gxTpr_Token, AV39Session.gxTpr_User.gxTpr_Guid});
                  // As in type 1, only the first matching row is consumed before the break.
                  while ( (pr_default.getStatus(17) != 101) )
                  {
                     A259SesType = P000A19_A259SesType[0];
                     A82SesSts = P000A19_A82SesSts[0];
                     A286UserGUID = P000A19_A286UserGUID[0];
                     n286UserGUID = P000A19_n286UserGUID[0];
                     A534SesExtToken = P000A19_A534SesExtToken[0];
                     A1RepId = P000A19_A1RepId[0];
                     A276SesToken = P000A19_A276SesToken[0];
                     AV43SessionPar.gxTpr_Logouttype = 2;
                     AV43SessionPar.gxTpr_Logingamremote = true;
                     AV43SessionPar.gxTpr_Oldaccesstoken = AV39Session.gxTpr_Token;
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                     if (true) break;
                  }
                  pr_default.close(17);
               }
            }
            /* Execute user subroutine: 'SAVESESSIONENDED' */
            S211 ();
            if (returnInSub) return;
            // Auto-registered users keep both their web session and AV39Session. For everyone
            // else, the web session is deleted and AV39Session is replaced with an empty
            // SdtSessionSDT.
            if ( ! AV39Session.gxTpr_User.gxTpr_Isautoregistereduser )
            {
               new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
               AV39Session = new SdtSessionSDT(context);
            }
         }
      }

      /// <summary>
      /// Fetches the user identified by AV54UserGUID and flags the session as anonymous or not.
      /// When the lookup reports no errors, it attaches the user and the user's roles to the
      /// session.
      /// </summary>
      protected void S121( )
      {
         /* 'LOADUSERDATAANDROLESTOWEBSESSION' Routine */
         returnInSub = false;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==LoadUserDataAndRolesToWebSession ++++++");
            context.StatusMessage( "GAMTrace-&UserGUID:"+StringUtil.Trim( AV54UserGUID));
         }
         // A new SDT is built on each call, so none of the four flags passed to gamgetuserdata
         // carry over from an earlier call.
         AV134GAMGetUserDataValid_SDT = new SdtGAMGetUserDataValid_SDT(context);
         AV134GAMGetUserDataValid_SDT.gxTpr_Isdeleted = true;
         AV134GAMGetUserDataValid_SDT.gxTpr_Isactive = true;
         AV134GAMGetUserDataValid_SDT.gxTpr_Isblocked = false;
         AV134GAMGetUserDataValid_SDT.gxTpr_Issamenamespace = true;
         // AV52User comes back by ref, and AV15Errors is replaced by the out collection.
         new gamgetuserdata(context ).execute(  AV13CacheRepository,  AV54UserGUID,  AV134GAMGetUserDataValid_SDT, ref  AV52User, out  AV15Errors) ;
         // Any one of three conditions makes the session anonymous: the anonymous GUID, an
         // auto-registered user, or a blank GUID. This runs before the error check, so the flag is
         // set even when the lookup failed.
         if ( ( StringUtil.StrCmp(AV52User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 ) || AV52User.gxTpr_Isautoregistereduser || String.IsNullOrEmpty(StringUtil.RTrim( AV52User.gxTpr_Guid)) )
         {
            AV39Session.gxTpr_Isanonymous = true;
         }
         else
         {
            AV39Session.gxTpr_Isanonymous = false;
         }
         // Roles are fetched and assigned only after a clean lookup, so a failed lookup leaves the
         // session's user and roles as they were.
         if ( AV15Errors.Count == 0 )
         {
            AV39Session.gxTpr_User = AV52User;
            new gamgetuserroles(context ).execute(  AV13CacheRepository,  AV52User, out  AV37Roles) ;
            new gamassignuserrolestosession(context ).execute(  AV13CacheRepository,  AV37Roles, ref  AV39Session) ;
         }
      }

      /// <summary>
      /// Error 104 is added when there are no earlier errors and the user GUID is blank or
      /// anonymous. If the list is still empty, the old token is ended. For a remote login, cursor
      /// 18 then updates sessions using the current time, repository id, user GUID and application
      /// id.
      /// </summary>
      protected void S291( )
      {
         /* 'SAVEASREVOKETEMPORALTOKEN' Routine */
         returnInSub = false;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==SaveAsRevokeTemporalToken ++++++");
         }
         // Checks existing errors first, so error 104 is added only when nothing else has already
         // failed.
         if ( ( AV15Errors.Count == 0 ) && ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_User.gxTpr_Guid)) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 ) ) )
         {
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 104;
            AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
            AV15Errors.Add(AV14Error, 0);
         }
         if ( AV15Errors.Count == 0 )
         {
            /* Execute user subroutine: 'SAVEOLDSESSIONTOKENENDED' */
            S301 ();
            // 'SAVEOLDSESSIONTOKENENDED' runs before the remote-login update, and S291 stops if
            // that routine set returnInSub.
            if (returnInSub) return;
            if ( AV43SessionPar.gxTpr_Logingamremote )
            {
               AV64doCommit = true;
               n1139SesEndedByOtherLogin = false;
               /* Using cursor P000A20 */
               pr_default.execute(18, new Object[] {AV27Now, AV35RepositoryId, AV43SessionPar.gxTpr_User.gxTpr_Guid, AV43SessionPar.gxTpr_Applicationid});
               // Closes cursor 18 after its single execution and flags the "Session" cache entry
               // as changed.
               pr_default.close(18);
               pr_default.SmartCacheProvider.SetUpdated("Session") ;
            }
         }
      }

      /// <summary>
      /// Does nothing when Oldaccesstoken is empty after right-trimming. Otherwise it runs cursor
      /// 19 once with the current time, repository id and old token.
      /// </summary>
      protected void S301( )
      {
         /* 'SAVEOLDSESSIONTOKENENDED' Routine */
         returnInSub = false;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Oldaccesstoken)) )
         {
            AV64doCommit = true;
            // The repository id and token are copied into locals, which are the values that cursor
            // 19 receives.
            AV158Sessions_1_repositoryid = AV35RepositoryId;
            AV159Sessions_2_token = AV43SessionPar.gxTpr_Oldaccesstoken;
            /* Using cursor P000A21 */
            pr_default.execute(19, new Object[] {AV27Now, AV158Sessions_1_repositoryid, AV159Sessions_2_token});
            pr_default.close(19);
            // Flags the "Session" cache entry as changed after the write.
            pr_default.SmartCacheProvider.SetUpdated("Session") ;
         }
      }

      /// <summary>
      /// AV74ReadSessionValidated starts false. It becomes true only on the paths below that end
      /// with no errors. A session that already carries a token is never marked validated here. In
      /// "LOGIN" mode, an anonymous session may have its token moved to the current repository.
      /// </summary>
      protected void S241( )
      {
         /* 'READSESSION' Routine */
         returnInSub = false;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==ReadSession ++++++");
         }
         AV74ReadSessionValidated = false;
         /* Execute user subroutine: 'LOADSESSIONPARFROMCLIENT' */
         S191 ();
         if (returnInSub) return;
         // The client session is loaded only when reading the session parameters produced no
         // errors.
         if ( AV15Errors.Count == 0 )
         {
            /* Execute user subroutine: 'LOADSESSIONFROMCLIENT' */
            S281 ();
            if (returnInSub) return;
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
            {
               if ( AV66SessionType == 1 )
               {
                  // Mode "LOGINFAILED" selects 'VALIDUSERPASSWORD'; every other mode selects
                  // 'VALIDUSERPASSWORDEXTERNAL'.
                  if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") == 0 )
                  {
                     /* Execute user subroutine: 'VALIDUSERPASSWORD' */
                     S311 ();
                     if (returnInSub) return;
                  }
                  else
                  {
                     /* Execute user subroutine: 'VALIDUSERPASSWORDEXTERNAL' */
                     S321 ();
                     if (returnInSub) return;
                  }
                  if ( AV15Errors.Count == 0 )
                  {
                     AV74ReadSessionValidated = true;
                  }
               }
               else
               {
                  if ( AV15Errors.Count == 0 )
                  {
                     // With a blank access token the database check is skipped. The session then
                     // counts as validated as long as no earlier error exists.
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)) )
                     {
                        // The repository, commit flag and session are passed by ref and may come
                        // back changed. AV15Errors is replaced by the out collection.
                        new gamvalidalivesessionbytokenindb(context ).execute( ref  AV13CacheRepository,  AV136isLoadUserRoles,  AV137isSaveWebSession,  true,  AV43SessionPar.gxTpr_Accesstoken, ref  AV64doCommit, ref  AV39Session, out  AV15Errors) ;
                     }
                     if ( AV15Errors.Count == 0 )
                     {
                        AV74ReadSessionValidated = true;
                     }
                  }
               }
            }
            else
            {
               if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
               {
                  // Applies only to a session that is both flagged anonymous and owned by the
                  // repository's anonymous user GUID.
                  if ( AV39Session.gxTpr_Isanonymous && ( StringUtil.StrCmp(AV39Session.gxTpr_User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 ) )
                  {
                     GXt_char1 = AV34RepositoryGUID;
                     new gamgetrepositoryguidgiventoken(context ).execute(  AV39Session.gxTpr_Token, out  GXt_char1) ;
                     AV34RepositoryGUID = GXt_char1;
                     // If the token belongs to another repository, the session is marked as not in
                     // the database. Every occurrence of the old repository GUID in the token is
                     // replaced with the trimmed current GUID. For example, a token containing "A"
                     // for repository GUID "A", read under repository "B", becomes the same token
                     // with "B".
                     if ( StringUtil.StrCmp(AV34RepositoryGUID, AV13CacheRepository.gxTpr_Guid) != 0 )
                     {
                        AV39Session.gxTpr_Sessionindb = false;
                        AV39Session.gxTpr_Token = StringUtil.StringReplace( AV39Session.gxTpr_Token, AV34RepositoryGUID, StringUtil.Trim( AV13CacheRepository.gxTpr_Guid));
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Selects the branches in S251, S271 and S241. Type 1 and type 3 have their own handling;
      /// other values take the general paths.
      /// </summary>
      private short AV66SessionType ;
      private short A259SesType ;
      private int AV35RepositoryId ;
      private int AV158Sessions_1_repositoryid ;
      private int A1RepId ;
      /// <summary>
      /// 1-based loop indexes for the two scans of Loginretries in S261.
      /// </summary>
      private int AV172GXV2 ;
      private int AV173GXV3 ;
      private string AV54UserGUID ;
      private string AV159Sessions_2_token ;
      private string A82SesSts ;
      private string A276SesToken ;
      private string A286UserGUID ;
      private string A534SesExtToken ;
      private string AV176Userlogin_4_auttypename ;
      private string A437UserNameSpace ;
      private string A358UserAutTypeName ;
      private string AV46String ;
      private string AV34RepositoryGUID ;
      /// <summary>
      /// Reusable temporary for string ref and out arguments, used both for the cookie value and
      /// for the repository GUID.
      /// </summary>
      private string GXt_char1 ;
      /// <summary>
      /// One timestamp reused for last access, the block date and the end time written by cursors
      /// 18 and 19, so these writes share the same time.
      /// </summary>
      private DateTime AV27Now ;
      private DateTime A546UserBlkLastDate ;
      private bool AV137isSaveWebSession ;
      private bool AV136isLoadUserRoles ;
      /// <summary>
      /// Set to true before database writes in these routines; nothing here resets it to false.
      /// </summary>
      private bool AV64doCommit ;
      /// <summary>
      /// Set by a nested routine to ask its callers to stop. Each routine clears it on entry and
      /// checks it after every nested call.
      /// </summary>
      private bool returnInSub ;
      private bool AV74ReadSessionValidated ;
      private bool n1139SesEndedByOtherLogin ;
      /// <summary>
      /// Null indicator that travels with A286UserGUID: it is read from the cursor buffers and
      /// passed back alongside the GUID.
      /// </summary>
      private bool n286UserGUID ;
      private bool A1040UserIsDevice ;
      private bool AV19FoundUserLogin ;
      private bool AV11BlockUser ;
      private bool AV178Udparg6 ;
      private bool A39UserIsDlt ;
      private bool A53UserIsAct ;
      private bool A59UserIsBlk ;
      private bool n546UserBlkLastDate ;
      private string AV139SesSharedData ;
      private string AV8CurrentURL ;
      private string AV177Userlogin_5_username ;
      private string A40UserName ;
      private string A41UserEMail ;
      /// <summary>
      /// Row buffers filled by cursor 14. Index 0 holds the current row after each execute or
      /// readNext.
      /// </summary>
      private bool[] P000A16_A59UserIsBlk ;
      private bool[] P000A16_A53UserIsAct ;
      private string[] P000A16_A286UserGUID ;
      private bool[] P000A16_n286UserGUID ;
      private bool[] P000A16_A39UserIsDlt ;
      private bool[] P000A16_A1040UserIsDevice ;
      private string[] P000A16_A41UserEMail ;
      private string[] P000A16_A40UserName ;
      private string[] P000A16_A358UserAutTypeName ;
      private string[] P000A16_A437UserNameSpace ;
      private DateTime[] P000A16_A546UserBlkLastDate ;
      private bool[] P000A16_n546UserBlkLastDate ;
      /// <summary>
      /// Row buffers for cursor 16 (P000A18) and cursor 17 (P000A19). Their row data is copied into
      /// the A-prefixed fields while the logout fields are set.
      /// </summary>
      private short[] P000A18_A259SesType ;
      private string[] P000A18_A82SesSts ;
      private string[] P000A18_A286UserGUID ;
      private bool[] P000A18_n286UserGUID ;
      private string[] P000A18_A534SesExtToken ;
      private int[] P000A18_A1RepId ;
      private string[] P000A18_A276SesToken ;
      private short[] P000A19_A259SesType ;
      private string[] P000A19_A82SesSts ;
      private string[] P000A19_A286UserGUID ;
      private bool[] P000A19_n286UserGUID ;
      private string[] P000A19_A534SesExtToken ;
      private int[] P000A19_A1RepId ;
      private string[] P000A19_A276SesToken ;
      private GeneXus.Http.IGxSession AV59WebSession ;
      /// <summary>
      /// Shared error list. Several calls replace it through out parameters, so which errors
      /// survive depends on where in the sequence they are added.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV15Errors ;
      /// <summary>
      /// Separate list for cookie calls, so their errors never reach AV15Errors.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV16Errors2 ;
      private GXBaseCollection<SdtRoleSDT> AV37Roles ;
      private SdtCacheRepository AV13CacheRepository ;
      private SdtCacheRepository AV175Userlogin_3_cacherepository ;
      private SdtAuthenticationTypeGenericSDT AV130AuthType ;
      private SdtAuthenticationTypeGenericSDT GXt_SdtAuthenticationTypeGenericSDT7 ;
      private SdtErrorSDT AV14Error ;
      private SdtGAMGetRememberUser_Out AV94GAMGetRememberUser_Out ;
      private SdtGAMGetUserDataValid_SDT AV134GAMGetUserDataValid_SDT ;
      /// <summary>
      /// Central session record that every routine reads or changes. S271 may replace it with an
      /// empty one.
      /// </summary>
      private SdtSessionSDT AV39Session ;
      private SdtSessionSDT_LoginRetry AV25LoginAttempt ;
      private SdtUserSDT AV52User ;
      private SdtAPISessionParSDT AV43SessionPar ;
      private SdtOneTimePasswordSDT AV146OneTimePasswordSDT ;
      /// <summary>
      /// Data store that runs the numbered cursors. Each cursor is closed after use.
      /// </summary>
      private IDataStoreProvider pr_default ;
   }

}
