/*
 * Manages a GAM session record in three places: a JSON copy kept in the web session under the key
 * "GAMSession", rows in the Session and SessionLogAtt tables, and the in-memory AV39Session
 * object. These routines communicate only through shared fields: AV39Session (the current
 * session), AV43SessionPar (call parameters), AV13CacheRepository (repository settings), AV27Now
 * (the timestamp used for every date written) and AV49Token. Each sub-call is followed by a check
 * of returnInSub, so any nested routine can stop the whole chain. S1212 builds a fresh anonymous
 * session, S361 restores or validates one from the web session, S191 writes it to the database,
 * S151 writes it back to the web session, and S381 ends the user's other open sessions according
 * to the security policy.
 */
namespace Jalnora.Security.API
{
	using System;
   using GeneXus.Mail;
   using System.EnterpriseServices;
using System.Web;
   using GeneXus.Data;
   using GeneXus.Utils;
public partial class gamsessionapi : GeneXus.Procedure.GXProcedure
{
   /// <summary>
   /// Saves AV39Session to the database. When the session is already flagged as stored, it updates
   /// the session row and adds each login attempt that has no row yet. When it is not flagged, it
   /// inserts the session and all of its login attempts, but only if the session qualifies. Last,
   /// it can overwrite the stored shared data.
   /// </summary>
   protected void S191( )
   {
      if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-==SaveWSSessionInDB ++++++");
         context.StatusMessage( "GAMTrace-==&Session:"+AV39Session.ToJSonString(false));
      }
      // Splits the external token into two parts. Both parts are written by the update path and by
      // the insert path.
      new gamexternaltokendecompose(context ).execute(  AV39Session.gxTpr_Externaltoken, out  AV125SesExtToken2, out  AV126SesExtToken3) ;
      // An OAuth 2.0 login stores zero for both the maximum token renewals and the token expiry.
      // Every other login copies both values from the session's security policy.
      if ( AV43SessionPar.gxTpr_Loginoauth20 )
      {
         AV128SesOauthTokenMaxRenew = 0;
         AV129SesOauthTokenExpires = 0;
      }
      else
      {
         AV128SesOauthTokenMaxRenew = AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations;
         AV129SesOauthTokenExpires = AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire;
      }
      AV64doCommit = true;
      if ( AV39Session.gxTpr_Sessionindb )
      {
         // The key values go into AV133/AV134, which are the last two parameters of the update.
         // Each n-prefixed flag sits right before its value in the parameter array.
         AV133Sessions_1_Repositoryid = AV13CacheRepository.gxTpr_Id;
         AV134Sessions_2_Token = AV39Session.gxTpr_Token;
         /* Using cursor P000A8 */
         pr_default.execute(38, new Object[] {n1084SesOauthTokenExpires, AV129SesOauthTokenExpires, n1083SesOauthTokenMaxRenew, AV128SesOauthTokenMaxRenew, AV43SessionPar.gxTpr_Parenttoken, AV39Session.gxTpr_Refreshtoken, n892SesAppTokenExp, AV39Session.gxTpr_Expires, AV39Session.gxTpr_Authenticationtypename, n1129SesExtTokenRefresh, AV39Session.gxTpr_Externalrefreshtoken, n1128SesExtTokenExpires, AV39Session.gxTpr_Externalexpires, n1127SesExtToken3, AV126SesExtToken3, n1067SesExtToken2, AV125SesExtToken2, AV39Session.gxTpr_Logindate, AV39Session.gxTpr_Loginretrycount, AV39Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout, AV39Session.gxTpr_Lasturl, AV27Now, AV39Session.gxTpr_User.gxTpr_Login, n286UserGUID, AV39Session.gxTpr_User.gxTpr_Guid, AV39Session.gxTpr_Initialurl, AV39Session.gxTpr_Status, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
         pr_default.close(38);
         // Marks the Session table as updated in the data store's smart cache after the write.
         dsDefault.SmartCacheProvider.SetUpdated("Session") ;
         AV170GXV5 = 1;
         // The retry collection is 1-based. With two retries the loop reads Item(1) and Item(2),
         // then stops when the counter reaches 3.
         while ( AV170GXV5 <= AV39Session.gxTpr_Loginretries.Count )
         {
            AV25LoginAttempt = (SdtSessionSDT_LoginRetry)((SdtSessionSDT_LoginRetry)AV39Session.gxTpr_Loginretries.Item(AV170GXV5));
            // This local flag records whether cursor 39 found a row for this attempt. It stays 0
            // when no row is found, and 0 leads to the insert below.
            AV171GXLvl2352 = 0;
            AV133Sessions_1_Repositoryid = AV13CacheRepository.gxTpr_Id;
            AV134Sessions_2_Token = AV39Session.gxTpr_Token;
            /* Using cursor P000A9 */
            pr_default.execute(39, new Object[] {AV25LoginAttempt.gxTpr_Number, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token, AV25LoginAttempt.gxTpr_Userlogin});
            // Any status other than 101 means the lookup returned a row, so this attempt is
            // already stored.
            if ( (pr_default.getStatus(39) != 101) )
            {
               AV171GXLvl2352 = 1;
            }
            pr_default.close(39);
            dsDefault.SmartCacheProvider.SetUpdated("SessionLogAtt") ;
            if ( AV171GXLvl2352 == 0 )
            {
               A1RepId = AV13CacheRepository.gxTpr_Id;
               A276SesToken = AV39Session.gxTpr_Token;
               A95SesAttUserLog = AV25LoginAttempt.gxTpr_Userlogin;
               A96SesAttQtyLog = AV25LoginAttempt.gxTpr_Number;
               /* Using cursor P000A10 */
               pr_default.execute(40, new Object[] {A1RepId, A276SesToken, A95SesAttUserLog, A96SesAttQtyLog});
               pr_default.close(40);
               dsDefault.SmartCacheProvider.SetUpdated("SessionLogAtt") ;
               // Insert status 1 is treated as failure and sets Gx_err to 1 with the GXM_noupdate
               // message. Any other status clears both. Each iteration overwrites them, so only
               // the last insert's outcome remains.
               if ( (pr_default.getStatus(40) == 1) )
               {
                  context.Gx_err = (short)(1);
                  Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
               }
               else
               {
                  context.Gx_err = (short)(0);
                  Gx_emsg = "";
               }
            }
            AV170GXV5 = (int)(AV170GXV5+1);
         }
      }
      else
      {
         // && binds tighter than ||, so this reads as: not anonymous, or auto-registered user, or
         // (anonymous and the repository gives anonymous sessions). Example: an anonymous,
         // non-auto-registered user in a repository without anonymous sessions is not stored, and
         // Sessionindb stays false.
         if ( ! AV39Session.gxTpr_Isanonymous || AV39Session.gxTpr_User.gxTpr_Isautoregistereduser || AV39Session.gxTpr_Isanonymous && AV13CacheRepository.gxTpr_Giveanonymoussession )
         {
            // The flag is set before the insert. Later calls to this routine then take the update
            // branch, and the shared-data step at the end sees the session as stored.
            AV39Session.gxTpr_Sessionindb = true;
            A1RepId = AV13CacheRepository.gxTpr_Id;
            A276SesToken = AV39Session.gxTpr_Token;
            // The login is stored lower-cased and trimmed. The IP address, device ID and refresh
            // token are trimmed as well.
            A502SesLogin = StringUtil.Trim( StringUtil.Lower( AV39Session.gxTpr_User.gxTpr_Login));
            A80SesDate = AV39Session.gxTpr_Date;
            A82SesSts = AV39Session.gxTpr_Status;
            A259SesType = AV39Session.gxTpr_Type;
            A83SesURL = AV39Session.gxTpr_Initialurl;
            A84SesIPAdd = StringUtil.Trim( AV39Session.gxTpr_Initialipaddress);
            A1043SesDeviceId = StringUtil.Trim( AV39Session.gxTpr_Initialdeviceid);
            // Setting each n-prefixed flag to false marks the matching nullable column as holding
            // a value.
            n1043SesDeviceId = false;
            A85BrwId = AV39Session.gxTpr_Browserid;
            n85BrwId = false;
            A86OpeSysId = AV39Session.gxTpr_Operatingsystemid;
            n86OpeSysId = false;
            A286UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
            n286UserGUID = false;
            A1093SesAutTypeName = AV39Session.gxTpr_Authenticationtypename;
            n1093SesAutTypeName = false;
            A87SesLastAcc = AV39Session.gxTpr_Lastaccess;
            A339SesLastURL = AV39Session.gxTpr_Lasturl;
            A275SesTimeOut = AV39Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout;
            A90SesLogAtt = AV39Session.gxTpr_Loginretrycount;
            A91SesLogDate = AV39Session.gxTpr_Logindate;
            // The external-token column takes the parent token from the call parameters, not from
            // the session.
            A534SesExtToken = AV43SessionPar.gxTpr_Parenttoken;
            A1083SesOauthTokenMaxRenew = AV128SesOauthTokenMaxRenew;
            n1083SesOauthTokenMaxRenew = false;
            A1084SesOauthTokenExpires = AV129SesOauthTokenExpires;
            n1084SesOauthTokenExpires = false;
            A1085SesOauthScope = AV39Session.gxTpr_Scope;
            n1085SesOauthScope = false;
            A1067SesExtToken2 = AV125SesExtToken2;
            n1067SesExtToken2 = false;
            A1127SesExtToken3 = AV126SesExtToken3;
            n1127SesExtToken3 = false;
            A1128SesExtTokenExpires = AV39Session.gxTpr_Externalexpires;
            n1128SesExtTokenExpires = false;
            A1129SesExtTokenRefresh = AV39Session.gxTpr_Externalrefreshtoken;
            n1129SesExtTokenRefresh = false;
            A892SesAppTokenExp = AV39Session.gxTpr_Expires;
            n892SesAppTokenExp = false;
            A1030SesRefreshToken = StringUtil.Trim( AV39Session.gxTpr_Refreshtoken);
            n1030SesRefreshToken = false;
            A1031SesAppId = AV39Session.gxTpr_Applicationid;
            n1031SesAppId = false;
            // A new row starts with reload false, an empty shared-data value and DateTime.MinValue
            // as its end date. S381 treats a MinValue end date as an open session.
            A287SesReload = false;
            A94SesEndDate = DateTime.MinValue;
            A93SesSharedData = "";
            /* Using cursor P000A11 */
            pr_default.execute(41, new Object[] {A1RepId, A276SesToken, A80SesDate, A82SesSts, A259SesType, A83SesURL, A84SesIPAdd, n86OpeSysId, A86OpeSysId, A87SesLastAcc, A275SesTimeOut, A90SesLogAtt, A91SesLogDate, A94SesEndDate, A287SesReload, n85BrwId, A85BrwId, A339SesLastURL, A502SesLogin, A534SesExtToken, n286UserGUID, A286UserGUID, n892SesAppTokenExp, A892SesAppTokenExp, n1030SesRefreshToken, A1030SesRefreshToken, n1031SesAppId, A1031SesAppId, n1043SesDeviceId, A1043SesDeviceId, n1067SesExtToken2, A1067SesExtToken2, n1093SesAutTypeName, A1093SesAutTypeName, n1083SesOauthTokenMaxRenew, A1083SesOauthTokenMaxRenew, n1084SesOauthTokenExpires, A1084SesOauthTokenExpires, n1085SesOauthScope, A1085SesOauthScope, n1128SesExtTokenExpires, A1128SesExtTokenExpires, n1129SesExtTokenRefresh, A1129SesExtTokenRefresh, A93SesSharedData, n1127SesExtToken3, A1127SesExtToken3, n1138SesJson, A1138SesJson});
            pr_default.close(41);
            dsDefault.SmartCacheProvider.SetUpdated("Session") ;
            if ( (pr_default.getStatus(41) == 1) )
            {
               context.Gx_err = (short)(1);
               Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
            }
            else
            {
               context.Gx_err = (short)(0);
               Gx_emsg = "";
            }
            // The session row was just inserted, so every login attempt is inserted without first
            // checking for an existing row.
            AV172GXV6 = 1;
            while ( AV172GXV6 <= AV39Session.gxTpr_Loginretries.Count )
            {
               AV25LoginAttempt = (SdtSessionSDT_LoginRetry)((SdtSessionSDT_LoginRetry)AV39Session.gxTpr_Loginretries.Item(AV172GXV6));
               A1RepId = AV13CacheRepository.gxTpr_Id;
               A276SesToken = AV39Session.gxTpr_Token;
               A95SesAttUserLog = AV25LoginAttempt.gxTpr_Userlogin;
               A96SesAttQtyLog = AV25LoginAttempt.gxTpr_Number;
               /* Using cursor P000A12 */
               pr_default.execute(42, new Object[] {A1RepId, A276SesToken, A95SesAttUserLog, A96SesAttQtyLog});
               pr_default.close(42);
               dsDefault.SmartCacheProvider.SetUpdated("SessionLogAtt") ;
               if ( (pr_default.getStatus(42) == 1) )
               {
                  context.Gx_err = (short)(1);
                  Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
               }
               else
               {
                  context.Gx_err = (short)(0);
                  Gx_emsg = "";
               }
               AV172GXV6 = (int)(AV172GXV6+1);
            }
         }
      }
      // Shared data is written only when three conditions hold: the session is stored,
      // AV77SaveLoginSession is set, and the parameter's shared data is not blank after a right
      // trim.
      if ( AV39Session.gxTpr_Sessionindb && AV77SaveLoginSession && ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Shareddata)))
      {
         AV133Sessions_1_Repositoryid = AV13CacheRepository.gxTpr_Id;
         AV134Sessions_2_Token = AV39Session.gxTpr_Token;
         /* Using cursor P000A45 */
         pr_default.execute(43, new Object[] {AV133Sessions_1_Repositoryid, AV134Sessions_2_Token, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
         // This is a "For First" loop. Only the first matching row is updated before the break,
         // and cursor 43 is closed afterwards.
         while ( (pr_default.getStatus(43) != 101) )
         {
            A276SesToken = P000A45_A276SesToken[0];
            A1RepId = P000A45_A1RepId[0];
            A93SesSharedData = P000A45_A93SesSharedData[0];
            // The value just read from the row is replaced by the trimmed parameter value, and
            // that value is what cursor 44 writes.
            A93SesSharedData = StringUtil.Trim( AV43SessionPar.gxTpr_Shareddata);
            /* Using cursor P000A46 */
            pr_default.execute(44, new Object[] {A93SesSharedData, A1RepId, A276SesToken});
            pr_default.close(44);
            dsDefault.SmartCacheProvider.SetUpdated("Session") ;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(43);
      }
   }

   /// <summary>
   /// Generates a new token into AV49Token through the GXt_char2 temporary, passing the repository
   /// and the value 100. AV27Now is passed by ref, so the generator can change the shared
   /// timestamp.
   /// </summary>
   protected void S1312( )
   {
      GXt_char2 = AV49Token;
      new gamgeneratetoken(context ).execute(  AV13CacheRepository, 100, ref  AV27Now, out  GXt_char2) ;
      AV49Token = GXt_char2;
   }

   /// <summary>
   /// Stores the session as JSON under "GAMSession", which is the key S361 reads. OAuth 2.0 logins
   /// skip the store and leave any existing value unchanged.
   /// </summary>
   protected void S151( )
   {
      if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-==SaveWebSession ++++++   Session:"+AV39Session.ToJSonString(false));
      }
      if ( AV43SessionPar.gxTpr_Loginoauth20 )
      {
      }
      else
      {
         AV59WebSession.Set("GAMSession", AV39Session.ToJSonString(false));
      }
   }

   /// <summary>
   /// Always starts from a fresh anonymous session built by S1212. For session types other than 3,
   /// and only when the repository gives anonymous sessions, it resolves a missing application id
   /// and then calls S161.
   /// </summary>
   protected void S371( )
   {
      if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-==GiveAnonymousSession ++++++");
      }
      S1212 ();
      if (returnInSub) return;
      if ( AV66SessionType != 3 )
      {
         if ( AV13CacheRepository.gxTpr_Giveanonymoussession )
         {
            // An application id of 0 means the caller gave none, so one is looked up from the web
            // application GUID.
            if ( 0 == AV43SessionPar.gxTpr_Applicationid )
            {
               // For one fixed repository GUID, a fixed web application GUID is used. Every other
               // repository gets the GUID from gamgetwebapplicationguid.
               if ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Guid, "92b783a2-2a50-4261-8ba7-684fb780967d") == 0 )
               {
                  AV69WebAppGUID = StringUtil.Trim( "8d9934db-05db-4d64-adba-5e0466c3a56f");
               }
               else
               {
                  GXt_char2 = AV69WebAppGUID;
                  new gamgetwebapplicationguid(context ).execute( out  GXt_char2) ;
                  AV69WebAppGUID = GXt_char2;
               }
               /* Using cursor P000A47 */
               pr_default.execute(45, new Object[] {AV13CacheRepository.gxTpr_Id, AV69WebAppGUID});
               // Every matching application overwrites the application id, so the last row read
               // wins. If there are no rows, the id stays 0.
               while ( (pr_default.getStatus(45) != 101) )
               {
                  A311AppGUID = P000A47_A311AppGUID[0];
                  A1RepId = P000A47_A1RepId[0];
                  A131AppId = P000A47_A131AppId[0];
                  A867AppCliId = P000A47_A867AppCliId[0];
                  n867AppCliId = P000A47_n867AppCliId[0];
                  AV43SessionPar.gxTpr_Applicationid = A131AppId;
                  pr_default.readNext(45);
               }
               pr_default.close(45);
            }
            S161 ();
            if (returnInSub) return;
         }
      }
   }

   /// <summary>
   /// Restores the current session from the "GAMSession" web-session value. Session type 3 is
   /// matched against the OAuth token AV78OauthToken. Other types either reuse the stored session
   /// or fall back to a fresh anonymous one.
   /// </summary>
   protected void S361( )
   {
      if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-==ReadWebSession ++++++");
      }
      AV46String = AV59WebSession.Get("GAMSession");
      if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-WebSession:"+AV46String);
      }
      if ( AV66SessionType == 3 )
      {
         AV39Session = new SdtSessionSDT(context);
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) )
         {
            AV39Session.FromJSonString(AV46String, null);
            // The tokens are compared after trimming both sides. On a match the stored session is
            // kept, and the access token is filled only if it is still blank.
            if ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_Token), StringUtil.Trim( AV78OauthToken)) == 0 )
            {
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)) )
               {
                  AV43SessionPar.gxTpr_Accesstoken = AV78OauthToken;
               }
            }
            else
            {
               // On a mismatch, or when there is no stored value, the OAuth token becomes the
               // session token. S331 runs next, and only if it leaves AV15Errors empty do S141 and
               // S151 run and the session get marked validated.
               AV39Session.gxTpr_Token = AV78OauthToken;
               AV43SessionPar.gxTpr_Accesstoken = AV78OauthToken;
               AV49Token = AV39Session.gxTpr_Token;
               S331 ();
               if (returnInSub) return;
               if ( AV15Errors.Count == 0 )
               {
                  S141 ();
                  if (returnInSub) return;
                  S151 ();
                  if (returnInSub) return;
                  AV74ReadSessionValidated = true;
               }
            }
         }
         else
         {
            AV39Session.gxTpr_Token = AV78OauthToken;
            AV43SessionPar.gxTpr_Accesstoken = AV78OauthToken;
            AV49Token = AV39Session.gxTpr_Token;
            S331 ();
            if (returnInSub) return;
            if ( AV15Errors.Count == 0 )
            {
               S141 ();
               if (returnInSub) return;
               S151 ();
               if (returnInSub) return;
               AV74ReadSessionValidated = true;
            }
         }
      }
      else
      {
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) )
         {
            AV107SessionTmp = new SdtSessionSDT(context);
            AV107SessionTmp.FromJSonString(AV46String, null);
            // In LOGIN mode: a current session without a user GUID is left as it is. A session of
            // the repository's anonymous user is replaced by the stored one. Any other user sends
            // the stored session's token through S201.
            if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
            {
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_User.gxTpr_Guid)) )
               {
               }
               else
               {
                  if ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 )
                  {
                     AV39Session = AV107SessionTmp;
                  }
                  else
                  {
                     AV49Token = AV107SessionTmp.gxTpr_Token;
                     S201 ();
                     if (returnInSub) return;
                  }
               }
            }
            else
            {
               // Outside LOGIN mode, the stored session is adopted only when its token resolves to
               // this repository's GUID. Otherwise, and also when nothing is stored, a fresh
               // anonymous session replaces it.
               GXt_char2 = AV34RepositoryGUID;
               new gamgetrepositoryguidgiventoken(context ).execute(  AV107SessionTmp.gxTpr_Token, out  GXt_char2) ;
               AV34RepositoryGUID = GXt_char2;
               if ( StringUtil.StrCmp(AV34RepositoryGUID, AV13CacheRepository.gxTpr_Guid) == 0 )
               {
                  AV39Session = AV107SessionTmp;
               }
               else
               {
                  S1212 ();
                  if (returnInSub) return;
               }
            }
         }
         else
         {
            S1212 ();
            if (returnInSub) return;
         }
      }
      // When no sub-call returned early, AV49Token ends up equal to whatever session is now
      // current.
      AV49Token = AV39Session.gxTpr_Token;
   }

   /// <summary>
   /// Sets AV73RefreshToken. It is blank for auto-registered users, for session types other than 3
   /// and for OAuth 2.0 logins. Otherwise it is "001" followed by a token generated with the value
   /// 15, but only if the policy allows more than zero renewals. Example: a maximum of 0 renewals
   /// gives a blank refresh token.
   /// </summary>
   protected void S181( )
   {
      if ( AV52User.gxTpr_Isautoregistereduser || AV66SessionType != 3 || AV43SessionPar.gxTpr_Loginoauth20 )
      {
         AV73RefreshToken = "";
      }
      else
      {
         if ( AV38SecurityPolicy.gxTpr_Oauthtokenmaximumrenovations > 0 )
         {
            GXt_char2 = AV73RefreshToken;
            new gamgeneratetoken(context ).execute(  AV13CacheRepository, 15, ref  AV27Now, out  GXt_char2) ;
            AV73RefreshToken = "001" + GXt_char2;
         }
         else
         {
            AV73RefreshToken = "";
         }
      }
   }

   /// <summary>
   /// Replaces AV39Session with a new anonymous session. The session is not in the database, its
   /// token is blank, its status is "A", and its date and last access are AV27Now. For session
   /// types other than 3, AV52User is first reset to the repository's anonymous user. For type 3,
   /// the existing AV52User is attached unchanged.
   /// </summary>
   protected void S1212( )
   {
      if ( AV66SessionType != 3 )
      {
         AV52User = new SdtUserSDT(context);
         AV52User.gxTpr_Guid = StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid);
         AV52User.gxTpr_Namespace = StringUtil.Trim( AV13CacheRepository.gxTpr_Namespace);
      }
      AV39Session = new SdtSessionSDT(context);
      AV39Session.gxTpr_Status = "A";
      AV39Session.gxTpr_Isended = false;
      AV39Session.gxTpr_Token = "";
      AV39Session.gxTpr_Date = AV27Now;
      AV39Session.gxTpr_Type = (short)(AV66SessionType);
      AV39Session.gxTpr_Initialurl = AV8CurrentURL;
      AV39Session.gxTpr_Initialipaddress = StringUtil.Trim( AV20IPAddress);
      AV39Session.gxTpr_Initialdeviceid = StringUtil.Trim( AV71DeviceId);
      AV39Session.gxTpr_Browserid = AV12BrowserId;
      AV39Session.gxTpr_Lasturl = AV8CurrentURL;
      AV39Session.gxTpr_Operatingsystemid = AV29OpeSystemId;
      AV39Session.gxTpr_User = AV52User;
      // A non-blank authentication type from the parameters wins. Otherwise the user's
      // authentication type is used.
      if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Authenticationtypename)) )
      {
         AV39Session.gxTpr_Authenticationtypename = AV52User.gxTpr_Authenticationtypename;
      }
      else
      {
         AV39Session.gxTpr_Authenticationtypename = AV43SessionPar.gxTpr_Authenticationtypename;
      }
      AV39Session.gxTpr_Sessionindb = false;
      AV39Session.gxTpr_Isanonymous = true;
      AV39Session.gxTpr_Lastaccess = AV27Now;
      AV39Session.gxTpr_Lasturl = AV8CurrentURL;
      AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
   }

   /// <summary>
   /// Ends the user's other open sessions according to the policy's concurrent-session setting.
   /// With 1, nothing is done. With 2, sessions from a different initial IP are ended. With 3,
   /// sessions with a different token are ended. Any other value also does nothing. Only sessions
   /// of type 1 whose end date is still MinValue are ended: the end date is set to AV27Now and the
   /// status to "F".
   /// </summary>
   protected void S381( )
   {
      if ( AV38SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions == 1 )
      {
      }
      else
      {
         if ( AV38SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions == 2 )
         {
            /* Using cursor P000A49 */
            pr_default.execute(47, new Object[] {AV35RepositoryId, AV35RepositoryId, AV39Session.gxTpr_User.gxTpr_Guid, AV39Session.gxTpr_Initialipaddress});
            while ( (pr_default.getStatus(47) != 101) )
            {
               A276SesToken = P000A49_A276SesToken[0];
               A1RepId = P000A49_A1RepId[0];
               /* Using cursor P000A48 */
               pr_default.execute(46, new Object[] {A1RepId, A276SesToken});
               if ( (pr_default.getStatus(46) != 101) )
               {
                  A84SesIPAdd = P000A48_A84SesIPAdd[0];
                  A94SesEndDate = P000A48_A94SesEndDate[0];
                  A259SesType = P000A48_A259SesType[0];
                  A286UserGUID = P000A48_A286UserGUID[0];
                  n286UserGUID = P000A48_n286UserGUID[0];
                  A1RepId = P000A48_A1RepId[0];
                  A82SesSts = P000A48_A82SesSts[0];
                  A276SesToken = P000A48_A276SesToken[0];
                  // The row must belong to the same user, still be open, have started from another
                  // IP address and be of type 1 before it is ended.
                  if ( StringUtil.StrCmp(A286UserGUID, AV39Session.gxTpr_User.gxTpr_Guid) == 0 )
                  {
                     if ( DateTime.MinValue == A94SesEndDate )
                     {
                        if ( StringUtil.StrCmp(A84SesIPAdd, AV39Session.gxTpr_Initialipaddress) != 0 )
                        {
                           if ( A259SesType == 1 )
                           {
                              AV64doCommit = true;
                              A94SesEndDate = AV27Now;
                              A82SesSts = "F";
                              /* Using cursor P000A50 */
                              pr_default.execute(48, new Object[] {A94SesEndDate, A82SesSts, A1RepId, A276SesToken});
                              pr_default.close(48);
                              dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                           }
                        }
                     }
                  }
               }
               pr_default.close(46);
               // The inner cursor is closed before the outer cursor advances, because the next
               // candidate reopens it.
               pr_default.readNext(47);
            }
            pr_default.close(47);
            pr_default.close(46);
            pr_default.close(46);
         }
         else if ( AV38SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions == 3 )
         {
            /* Using cursor P000A52 */
            pr_default.execute(50, new Object[] {AV35RepositoryId, AV35RepositoryId, AV39Session.gxTpr_User.gxTpr_Guid, AV39Session.gxTpr_Token});
            while ( (pr_default.getStatus(50) != 101) )
            {
               A276SesToken = P000A52_A276SesToken[0];
               A1RepId = P000A52_A1RepId[0];
               /* Using cursor P000A51 */
               pr_default.execute(49, new Object[] {A1RepId, A276SesToken});
               if ( (pr_default.getStatus(49) != 101) )
               {
                  A276SesToken = P000A51_A276SesToken[0];
                  A94SesEndDate = P000A51_A94SesEndDate[0];
                  A259SesType = P000A51_A259SesType[0];
                  A286UserGUID = P000A51_A286UserGUID[0];
                  n286UserGUID = P000A51_n286UserGUID[0];
                  A1RepId = P000A51_A1RepId[0];
                  A82SesSts = P000A51_A82SesSts[0];
                  if ( StringUtil.StrCmp(A286UserGUID, AV39Session.gxTpr_User.gxTpr_Guid) == 0 )
                  {
                     if ( DateTime.MinValue == A94SesEndDate )
                     {
                        // Comparing tokens excludes the current session, even when it shares the
                        // user's IP address.
                        if ( StringUtil.StrCmp(A276SesToken, AV39Session.gxTpr_Token) != 0 )
                        {
                           if ( A259SesType == 1 )
                           {
                              AV64doCommit = true;
                              A94SesEndDate = AV27Now;
                              A82SesSts = "F";
                              /* Using cursor P000A53 */
                              pr_default.execute(51, new Object[] {A94SesEndDate, A82SesSts, A1RepId, A276SesToken});
                              pr_default.close(51);
                              dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                           }
                        }
                     }
                  }
               }
               pr_default.close(49);
               pr_default.readNext(50);
            }
            pr_default.close(50);
            pr_default.close(49);
            pr_default.close(49);
         }
      }
   }

   /// <summary>
   /// Closes open cursors first. Database connections are closed only when IsMain is set, and
   /// exitApplication runs in every case.
   /// </summary>
   public override void cleanup( )
   {
      CloseOpenCursors();
      if ( IsMain )
      {
         context.CloseConnections();
      }
      exitApplication();
   }

   protected void CloseOpenCursors( )
   {
   }

}

}
