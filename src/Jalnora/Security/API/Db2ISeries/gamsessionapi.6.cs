/*
 * Handles the life of a user session in a partial procedure class. It builds a new anonymous
 * session, or reloads one from the web session or from an OAuth token, and generates its access
 * and refresh tokens. It writes the session and its login-retry counts to the database, keeps a
 * JSON copy in the web session, ends the session and sets the remember-user cookie. The
 * subroutines share state through instance fields: AV39Session is the current session,
 * AV13CacheRepository gives repository settings, AV43SessionPar carries the caller's parameters,
 * AV27Now is the time value, and AV15Errors collects errors. A subroutine that calls another
 * checks returnInSub right after the call and returns at once when it is set, so an early exit
 * passes up the whole call chain.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Encryption;
namespace Jalnora.Security.API.Db2ISeries
{
   public partial class gamsessionapi : GXProcedure
   {
      /// <summary>
      /// Generates the access token into AV49Token through gamgeneratetoken, passing the constant
      /// 100 and passing AV27Now by reference, so the generator can also change AV27Now.
      /// </summary>
      protected void S131( )
      {
         /*  Private Subroutine */
         GXt_char2 = AV49Token;
         new gamgeneratetoken(context ).execute(  AV13CacheRepository,  100, ref  AV27Now, out  GXt_char2) ;
         AV49Token = GXt_char2;
      }

      /// <summary>
      /// Sets AV73RefreshToken. It stays empty for auto-registered users, for every session type
      /// other than 3, and when the security policy allows zero renewals, so only a type 3 session
      /// with a positive renewal limit gets a generated value.
      /// </summary>
      protected void S141( )
      {
         /*  Private Subroutine */
         if ( AV52User.gxTpr_Isautoregistereduser || ( AV66SessionType != 3 ) )
         {
            AV73RefreshToken = "";
         }
         else
         {
            if ( AV38SecurityPolicy.gxTpr_Oauthtokenmaximumrenovations > 0 )
            {
               GXt_char2 = AV73RefreshToken;
               new gamgeneratetoken(context ).execute(  AV13CacheRepository,  15, ref  AV27Now, out  GXt_char2) ;
               // The generated value, requested with the constant 15, is stored with the fixed
               // prefix "001" in front of it.
               AV73RefreshToken = "001" + GXt_char2;
            }
            else
            {
               AV73RefreshToken = "";
            }
         }
      }

      /// <summary>
      /// Saves AV39Session to the database. A session already flagged Sessionindb has its row
      /// updated and its login-retry rows upserted. Otherwise a new row is inserted, but only for
      /// non-anonymous sessions, for auto-registered users, or for anonymous sessions when the
      /// repository gives anonymous sessions.
      /// </summary>
      protected void S151( )
      {
         /*  Private Subroutine */
         if ( AV39Session.gxTpr_Sessionindb )
         {
            AV103Sessions_1_Repositoryid = AV13CacheRepository.gxTpr_Id;
            AV104Sessions_2_Token = AV39Session.gxTpr_Token;
            // Looks up the stored session row by repository id and token; the parameter list
            // passes this pair twice.
            pr_default.execute(40, new Object[] {AV103Sessions_1_Repositoryid, AV104Sessions_2_Token, AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
            // Status 101 ends the loop when no row is found, and the break after the update means
            // at most the first matching row is changed.
            while ( pr_default.getStatus(40) != 101 )
            {
               A276SesToken = P000A42_A276SesToken[0];
               A1RepId = P000A42_A1RepId[0];
               A82SesSts = P000A42_A82SesSts[0];
               A286UserGUID = P000A42_A286UserGUID[0];
               n286UserGUID = P000A42_n286UserGUID[0];
               A502SesLogin = P000A42_A502SesLogin[0];
               A87SesLastAcc = P000A42_A87SesLastAcc[0];
               A339SesLastURL = P000A42_A339SesLastURL[0];
               A275SesTimeOut = P000A42_A275SesTimeOut[0];
               A90SesLogAtt = P000A42_A90SesLogAtt[0];
               A91SesLogDate = P000A42_A91SesLogDate[0];
               A287SesReload = P000A42_A287SesReload[0];
               A1067SesExtToken2 = P000A42_A1067SesExtToken2[0];
               n1067SesExtToken2 = P000A42_n1067SesExtToken2[0];
               A892SesAppTokenExp = P000A42_A892SesAppTokenExp[0];
               n892SesAppTokenExp = P000A42_n892SesAppTokenExp[0];
               A1030SesRefreshToken = P000A42_A1030SesRefreshToken[0];
               n1030SesRefreshToken = P000A42_n1030SesRefreshToken[0];
               A1083SesOauthTokenMaxRenew = P000A42_A1083SesOauthTokenMaxRenew[0];
               n1083SesOauthTokenMaxRenew = P000A42_n1083SesOauthTokenMaxRenew[0];
               A1084SesOauthTokenExpires = P000A42_A1084SesOauthTokenExpires[0];
               n1084SesOauthTokenExpires = P000A42_n1084SesOauthTokenExpires[0];
               A93SesSharedData = P000A42_A93SesSharedData[0];
               // The old column values are read first, so columns that are not overwritten below
               // are written back unchanged by the update. Shared data is one such column when
               // AV77SaveLoginSession is false.
               AV64doCommit = true;
               A82SesSts = AV39Session.gxTpr_Status;
               A286UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
               n286UserGUID = false;
               A502SesLogin = AV39Session.gxTpr_User.gxTpr_Login;
               A87SesLastAcc = AV27Now;
               A339SesLastURL = AV39Session.gxTpr_Lasturl;
               A275SesTimeOut = AV39Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout;
               A90SesLogAtt = AV39Session.gxTpr_Loginretrycount;
               A91SesLogDate = AV39Session.gxTpr_Logindate;
               // The reload flag is cleared on every save of an existing session.
               A287SesReload = false;
               A1067SesExtToken2 = AV39Session.gxTpr_Externaltoken;
               n1067SesExtToken2 = false;
               A892SesAppTokenExp = AV39Session.gxTpr_Expires;
               n892SesAppTokenExp = false;
               A1030SesRefreshToken = AV39Session.gxTpr_Refreshtoken;
               n1030SesRefreshToken = false;
               A1083SesOauthTokenMaxRenew = AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations;
               n1083SesOauthTokenMaxRenew = false;
               A1084SesOauthTokenExpires = AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire;
               n1084SesOauthTokenExpires = false;
               if ( AV77SaveLoginSession )
               {
                  A93SesSharedData = StringUtil.Trim( AV43SessionPar.gxTpr_Shareddata);
               }
               pr_default.execute(41, new Object[] {A82SesSts, n286UserGUID, A286UserGUID, A502SesLogin, A87SesLastAcc, A339SesLastURL, A275SesTimeOut, A90SesLogAtt, A91SesLogDate, A287SesReload, n1067SesExtToken2, A1067SesExtToken2, n892SesAppTokenExp, A892SesAppTokenExp, n1030SesRefreshToken, A1030SesRefreshToken, n1083SesOauthTokenMaxRenew, A1083SesOauthTokenMaxRenew, n1084SesOauthTokenExpires, A1084SesOauthTokenExpires, A93SesSharedData, A1RepId, A276SesToken});
               pr_default.close(41);
               dsDefault.SmartCacheProvider.SetUpdated("Session");
               break;
            }
            pr_default.close(40);
            // Writes each login-retry entry, using a 1-based index, as its own row keyed by
            // repository, token and user login. An existing row gets its count replaced and a
            // missing row is inserted.
            AV134GXV7 = 1;
            while ( AV134GXV7 <= AV39Session.gxTpr_Loginretries.Count )
            {
               AV25LoginAttempt = ((SdtSessionSDT_LoginRetry)AV39Session.gxTpr_Loginretries.Item(AV134GXV7));
               // AV135GXLvl1908 records whether the lookup found a row. It stays 0 when cursor 42
               // returns nothing, and that triggers the insert below.
               AV135GXLvl1908 = 0;
               AV103Sessions_1_Repositoryid = AV13CacheRepository.gxTpr_Id;
               AV104Sessions_2_Token = AV39Session.gxTpr_Token;
               pr_default.execute(42, new Object[] {AV103Sessions_1_Repositoryid, AV104Sessions_2_Token, AV25LoginAttempt.gxTpr_Userlogin, AV103Sessions_1_Repositoryid, AV104Sessions_2_Token, AV25LoginAttempt.gxTpr_Userlogin});
               while ( pr_default.getStatus(42) != 101 )
               {
                  A95SesAttUserLog = P000A44_A95SesAttUserLog[0];
                  A276SesToken = P000A44_A276SesToken[0];
                  A1RepId = P000A44_A1RepId[0];
                  A96SesAttQtyLog = P000A44_A96SesAttQtyLog[0];
                  AV135GXLvl1908 = 1;
                  A96SesAttQtyLog = AV25LoginAttempt.gxTpr_Number;
                  pr_default.execute(43, new Object[] {A96SesAttQtyLog, A1RepId, A276SesToken, A95SesAttUserLog});
                  pr_default.close(43);
                  dsDefault.SmartCacheProvider.SetUpdated("SessionLogAtt");
                  break;
               }
               pr_default.close(42);
               if ( AV135GXLvl1908 == 0 )
               {
                  A1RepId = AV13CacheRepository.gxTpr_Id;
                  A276SesToken = AV39Session.gxTpr_Token;
                  A95SesAttUserLog = AV25LoginAttempt.gxTpr_Userlogin;
                  A96SesAttQtyLog = AV25LoginAttempt.gxTpr_Number;
                  pr_default.execute(44, new Object[] {A1RepId, A276SesToken, A95SesAttUserLog, A96SesAttQtyLog});
                  pr_default.close(44);
                  dsDefault.SmartCacheProvider.SetUpdated("SessionLogAtt");
                  // An insert status of 1 sets Gx_err to 1 with the GXM_noupdate message, and any
                  // other status clears both, so after the loop Gx_err reflects only the last
                  // insert made.
                  if ( pr_default.getStatus(44) == 1 )
                  {
                     context.Gx_err = 1;
                     Gx_emsg = context.GetMessage( "GXM_noupdate", "");
                  }
                  else
                  {
                     context.Gx_err = 0;
                     Gx_emsg = "";
                  }
               }
               AV134GXV7 = AV134GXV7+1;
            }
         }
         else
         {
            // Because && binds tighter than ||, this reads: not anonymous, or an auto-registered
            // user, or anonymous while the repository gives anonymous sessions. An anonymous
            // session that meets none of these is not stored.
            if ( ( ! AV39Session.gxTpr_Isanonymous ) || AV39Session.gxTpr_User.gxTpr_Isautoregistereduser || AV39Session.gxTpr_Isanonymous && AV13CacheRepository.gxTpr_Giveanonymoussession )
            {
               // Sessionindb is set before the insert, so a later call of this subroutine takes
               // the update path for the same session.
               AV39Session.gxTpr_Sessionindb = true;
               AV64doCommit = true;
               A1RepId = AV13CacheRepository.gxTpr_Id;
               A276SesToken = AV39Session.gxTpr_Token;
               // The login is stored trimmed and lower-cased here, while the update path stores it
               // as given.
               A502SesLogin = StringUtil.Trim( StringUtil.Lower( AV39Session.gxTpr_User.gxTpr_Login));
               A80SesDate = AV39Session.gxTpr_Date;
               A82SesSts = AV39Session.gxTpr_Status;
               A259SesType = AV39Session.gxTpr_Type;
               A83SesURL = AV39Session.gxTpr_Initialurl;
               A84SesIPAdd = AV39Session.gxTpr_Initialipaddress;
               A1043SesDeviceId = AV39Session.gxTpr_Initialdeviceid;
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
               // The external token column is set from the parent token only for OAuth 2.0 logins.
               // Otherwise the field keeps whatever value it already holds.
               if ( AV43SessionPar.gxTpr_Loginoauth20 )
               {
                  A534SesExtToken = AV43SessionPar.gxTpr_Parenttoken;
               }
               A1085SesOauthScope = AV39Session.gxTpr_Scope;
               n1085SesOauthScope = false;
               A1067SesExtToken2 = AV39Session.gxTpr_Externaltoken;
               n1067SesExtToken2 = false;
               A892SesAppTokenExp = AV39Session.gxTpr_Expires;
               n892SesAppTokenExp = false;
               A1030SesRefreshToken = AV39Session.gxTpr_Refreshtoken;
               n1030SesRefreshToken = false;
               A1083SesOauthTokenMaxRenew = AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations;
               n1083SesOauthTokenMaxRenew = false;
               A1084SesOauthTokenExpires = AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire;
               n1084SesOauthTokenExpires = false;
               A1031SesAppId = AV39Session.gxTpr_Applicationid;
               n1031SesAppId = false;
               A287SesReload = false;
               // The end date starts as DateTime.MinValue, and S281 later writes the real end
               // time.
               A94SesEndDate = DateTime.MinValue;
               A93SesSharedData = "";
               if ( AV77SaveLoginSession )
               {
                  A93SesSharedData = StringUtil.Trim( AV43SessionPar.gxTpr_Shareddata);
               }
               pr_default.execute(45, new Object[] {A1RepId, A276SesToken, A80SesDate, A82SesSts, A259SesType, A83SesURL, A84SesIPAdd, n86OpeSysId, A86OpeSysId, A87SesLastAcc, A275SesTimeOut, A90SesLogAtt, A91SesLogDate, A93SesSharedData, A94SesEndDate, A287SesReload, n85BrwId, A85BrwId, A339SesLastURL, A502SesLogin, A534SesExtToken, n286UserGUID, A286UserGUID, n892SesAppTokenExp, A892SesAppTokenExp, n1030SesRefreshToken, A1030SesRefreshToken, n1031SesAppId, A1031SesAppId, n1043SesDeviceId, A1043SesDeviceId, n1067SesExtToken2, A1067SesExtToken2, n1093SesAutTypeName, A1093SesAutTypeName, n1083SesOauthTokenMaxRenew, A1083SesOauthTokenMaxRenew, n1084SesOauthTokenExpires, A1084SesOauthTokenExpires, n1085SesOauthScope, A1085SesOauthScope});
               pr_default.close(45);
               dsDefault.SmartCacheProvider.SetUpdated("Session");
               if ( pr_default.getStatus(45) == 1 )
               {
                  context.Gx_err = 1;
                  Gx_emsg = context.GetMessage( "GXM_noupdate", "");
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
               // Every retry entry is inserted as a new row, with no lookup, because the session
               // row itself was just created.
               AV136GXV8 = 1;
               while ( AV136GXV8 <= AV39Session.gxTpr_Loginretries.Count )
               {
                  AV25LoginAttempt = ((SdtSessionSDT_LoginRetry)AV39Session.gxTpr_Loginretries.Item(AV136GXV8));
                  A1RepId = AV13CacheRepository.gxTpr_Id;
                  A276SesToken = AV39Session.gxTpr_Token;
                  A95SesAttUserLog = AV25LoginAttempt.gxTpr_Userlogin;
                  A96SesAttQtyLog = AV25LoginAttempt.gxTpr_Number;
                  pr_default.execute(46, new Object[] {A1RepId, A276SesToken, A95SesAttUserLog, A96SesAttQtyLog});
                  pr_default.close(46);
                  dsDefault.SmartCacheProvider.SetUpdated("SessionLogAtt");
                  if ( pr_default.getStatus(46) == 1 )
                  {
                     context.Gx_err = 1;
                     Gx_emsg = context.GetMessage( "GXM_noupdate", "");
                  }
                  else
                  {
                     context.Gx_err = 0;
                     Gx_emsg = "";
                  }
                  AV136GXV8 = AV136GXV8+1;
               }
            }
         }
      }

      /// <summary>
      /// Ends the current session. A stored session row gets status "E" and end date AV27Now. Then
      /// S211 removes the web-session copy, and unless returnInSub is set, an error is added to
      /// AV15Errors.
      /// </summary>
      protected void S281( )
      {
         /*  Private Subroutine */
         if ( AV39Session.gxTpr_Sessionindb )
         {
            AV103Sessions_1_Repositoryid = AV35RepositoryId;
            AV104Sessions_2_Token = AV49Token;
            pr_default.execute(47, new Object[] {AV103Sessions_1_Repositoryid, AV104Sessions_2_Token, AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
            while ( pr_default.getStatus(47) != 101 )
            {
               A276SesToken = P000A49_A276SesToken[0];
               A1RepId = P000A49_A1RepId[0];
               A94SesEndDate = P000A49_A94SesEndDate[0];
               A82SesSts = P000A49_A82SesSts[0];
               AV64doCommit = true;
               A94SesEndDate = AV27Now;
               A82SesSts = "E";
               pr_default.execute(48, new Object[] {A94SesEndDate, A82SesSts, A1RepId, A276SesToken});
               pr_default.close(48);
               dsDefault.SmartCacheProvider.SetUpdated("Session");
               break;
            }
            pr_default.close(47);
         }
         /* Execute user subroutine: S211 */
         S211 ();
         if ( returnInSub )
         {
            return;
         }
         // A type 1 session gets error code 13 added only when that code is not already in the
         // list, so repeated calls do not duplicate it. Every other type gets code 103 added each
         // time.
         if ( AV39Session.gxTpr_Type == 1 )
         {
            AV76hasError = false;
            AV138GXV9 = 1;
            while ( AV138GXV9 <= AV15Errors.Count )
            {
               AV14Error = ((SdtErrorSDT)AV15Errors.Item(AV138GXV9));
               if ( AV14Error.gxTpr_Code == 13 )
               {
                  AV76hasError = true;
                  break;
               }
               AV138GXV9 = AV138GXV9+1;
            }
            if ( ! AV76hasError )
            {
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 13;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
            }
         }
         else
         {
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 103;
            AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
            AV15Errors.Add(AV14Error, 0);
         }
      }

      /// <summary>
      /// Stores the session as JSON under "GAMSession" in the web session, where S361 reads it
      /// back. OAuth 2.0 logins keep nothing there.
      /// </summary>
      protected void S161( )
      {
         /*  Private Subroutine */
         if ( AV43SessionPar.gxTpr_Loginoauth20 )
         {
         }
         else
         {
            AV59WebSession.Set("GAMSession", AV39Session.ToJSonString(false));
         }
      }

      /// <summary>
      /// Builds and sets the "GAMRememberUser" cookie. The text is the remember option, a
      /// semicolon, and then the login for option 2 with type Login or Both, or the session token
      /// for option 3 with type Auth or Both. Any other combination leaves the text empty and sets
      /// no cookie. The cookie value is the connection client name, a semicolon, and the text
      /// encrypted with the repository key.
      /// </summary>
      protected void S261( )
      {
         /*  Private Subroutine */
         AV47Text = "";
         // The expiry is midnight of today plus the repository's remember-me timeout in days. For
         // example, a timeout of 30 adds 86400*30 seconds, so the cookie expires at the start of
         // the day 30 days after today.
         AV17ExpDate = DateTimeUtil.ResetTime( DateTimeUtil.TAdd( DateTimeUtil.ResetTime( Gx_date), 86400*(AV13CacheRepository.gxTpr_Userremembermetimeout)));
         if ( (2==AV43SessionPar.gxTpr_Rememberuser) && ( (StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "Login")==0) || (StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "Both")==0) ) )
         {
            // For example, option 2 with login "user1" gives Str(2, 2, 0) = " 2", which trims to
            // "2", so the text is "2;user1".
            AV47Text = StringUtil.Trim( StringUtil.Str( AV43SessionPar.gxTpr_Rememberuser, 2, 0)) + ";" + StringUtil.Trim( AV52User.gxTpr_Login);
         }
         else
         {
            if ( (3==AV43SessionPar.gxTpr_Rememberuser) && ( (StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "Auth")==0) || (StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "Both")==0) ) )
            {
               AV47Text = StringUtil.Trim( StringUtil.Str( AV43SessionPar.gxTpr_Rememberuser, 2, 0)) + ";" + StringUtil.Trim( AV39Session.gxTpr_Token);
            }
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV47Text)) )
         {
            AV46String = AV59WebSession.Get("GAMConCli");
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) )
            {
               // When "GAMConCli" is empty, AV86ConnectionCli keeps its current contents and its
               // name is used as it is.
               AV86ConnectionCli.FromJSonString(AV46String);
            }
            AV47Text = StringUtil.Trim( AV86ConnectionCli.gxTpr_Name) + ";" + Crypto.Encrypt64( AV47Text, AV13CacheRepository.gxTpr_Key);
            new gamcookieapi(context ).execute(  "set",  "GAMRememberUser", ref  AV47Text,  AV17ExpDate, ref  AV15Errors) ;
         }
      }

      /// <summary>
      /// Creates a fresh anonymous session in AV39Session with status "A" and an empty token, not
      /// yet stored in the database. For session types other than 3 the user is replaced by the
      /// repository's anonymous user, while type 3 keeps the AV52User already set.
      /// </summary>
      protected void S171( )
      {
         /*  Private Subroutine */
         if ( ! ( (3==AV66SessionType) ) )
         {
            AV52User = new SdtUserSDT(context);
            AV52User.gxTpr_Guid = AV13CacheRepository.gxTpr_Anonymoususerguid;
            AV52User.gxTpr_Namespace = AV13CacheRepository.gxTpr_Namespace;
         }
         AV39Session = new SdtSessionSDT(context);
         AV39Session.gxTpr_Status = "A";
         AV39Session.gxTpr_Isended = false;
         AV39Session.gxTpr_Token = "";
         AV39Session.gxTpr_Date = AV27Now;
         AV39Session.gxTpr_Type = AV66SessionType;
         AV39Session.gxTpr_Initialurl = AV8CurrentURL;
         AV39Session.gxTpr_Initialipaddress = AV20IPAddress;
         AV39Session.gxTpr_Initialdeviceid = AV71DeviceId;
         AV39Session.gxTpr_Browserid = AV12BrowserId;
         AV39Session.gxTpr_Lasturl = AV8CurrentURL;
         AV39Session.gxTpr_Operatingsystemid = AV29OpeSystemId;
         AV39Session.gxTpr_User = AV52User;
         // The authentication type name passed by the caller takes precedence, and the user's own
         // value is used only when the caller's value is blank.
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
      /// Loads the current session into AV39Session and ends by copying its token to AV49Token. For
      /// session types other than 3, the JSON kept in the web session is used; when none is stored,
      /// S171 builds a new anonymous session.
      /// </summary>
      protected void S361( )
      {
         /*  Private Subroutine */
         AV46String = AV59WebSession.Get("GAMSession");
         // Type 3 sessions follow AV78OauthToken. A stored session whose token matches it is
         // reused, and only the access token parameter is filled in when blank. Otherwise, when
         // nothing is stored or the token differs, the session takes the OAuth token and S301
         // runs. S321 then runs only if AV15Errors is still empty, and after it
         // AV74ReadSessionValidated is set.
         if ( AV66SessionType == 3 )
         {
            AV39Session = new SdtSessionSDT(context);
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) )
            {
               AV39Session.FromJSonString(AV46String);
               // Both tokens are trimmed before comparing, so surrounding spaces alone do not
               // cause a new validation.
               if ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_Token), StringUtil.Trim( AV78OauthToken)) == 0 )
               {
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)) )
                  {
                     AV43SessionPar.gxTpr_Accesstoken = AV78OauthToken;
                  }
               }
               else
               {
                  AV39Session.gxTpr_Token = AV78OauthToken;
                  AV43SessionPar.gxTpr_Accesstoken = AV78OauthToken;
                  AV49Token = AV39Session.gxTpr_Token;
                  /* Execute user subroutine: S301 */
                  S301 ();
                  if ( returnInSub )
                  {
                     return;
                  }
                  if ( AV15Errors.Count == 0 )
                  {
                     /* Execute user subroutine: S321 */
                     S321 ();
                     if ( returnInSub )
                     {
                        return;
                     }
                     AV74ReadSessionValidated = true;
                  }
               }
            }
            else
            {
               AV39Session.gxTpr_Token = AV78OauthToken;
               AV43SessionPar.gxTpr_Accesstoken = AV78OauthToken;
               AV49Token = AV39Session.gxTpr_Token;
               /* Execute user subroutine: S301 */
               S301 ();
               if ( returnInSub )
               {
                  return;
               }
               if ( AV15Errors.Count == 0 )
               {
                  /* Execute user subroutine: S321 */
                  S321 ();
                  if ( returnInSub )
                  {
                     return;
                  }
                  AV74ReadSessionValidated = true;
               }
            }
         }
         else
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) )
            {
               AV39Session = new SdtSessionSDT(context);
               AV39Session.FromJSonString(AV46String);
            }
            else
            {
               /* Execute user subroutine: S171 */
               S171 ();
               if ( returnInSub )
               {
                  return;
               }
            }
         }
         AV49Token = AV39Session.gxTpr_Token;
      }

      /// <summary>
      /// Removes the web-session copy that S161 writes.
      /// </summary>
      protected void S211( )
      {
         /*  Private Subroutine */
         AV59WebSession.Remove("GAMSession");
      }

      /// <summary>
      /// Starts a new session through S171. For types other than 3, when the repository gives
      /// anonymous sessions, an application id of 0 is first resolved from the web application
      /// GUID, and then S111 runs.
      /// </summary>
      protected void S371( )
      {
         /*  Private Subroutine */
         /* Execute user subroutine: S171 */
         S171 ();
         if ( returnInSub )
         {
            return;
         }
         if ( ! ( AV66SessionType == 3 ) )
         {
            if ( AV13CacheRepository.gxTpr_Giveanonymoussession )
            {
               if ( 0 == AV43SessionPar.gxTpr_Applicationid )
               {
                  // Repository 1 uses the fixed GUID literal, and every other repository gets its
                  // GUID from gamgetwebapplicationguid.
                  if ( AV13CacheRepository.gxTpr_Id == 1 )
                  {
                     AV69WebAppGUID = StringUtil.Trim( "8d9934db-05db-4d64-adba-5e0466c3a56f");
                  }
                  else
                  {
                     GXt_char2 = AV69WebAppGUID;
                     new gamgetwebapplicationguid(context ).execute( out  GXt_char2) ;
                     AV69WebAppGUID = GXt_char2;
                  }
                  pr_default.execute(49, new Object[] {AV13CacheRepository.gxTpr_Id, AV69WebAppGUID});
                  // Every row that matches the repository id and GUID overwrites the application
                  // id, so the last row read wins. If no row matches, the id stays 0.
                  while ( pr_default.getStatus(49) != 101 )
                  {
                     A311AppGUID = P000A51_A311AppGUID[0];
                     A1RepId = P000A51_A1RepId[0];
                     A131AppId = P000A51_A131AppId[0];
                     A867AppCliId = P000A51_A867AppCliId[0];
                     n867AppCliId = P000A51_n867AppCliId[0];
                     AV43SessionPar.gxTpr_Applicationid = A131AppId;
                     pr_default.readNext(49);
                  }
                  pr_default.close(49);
               }
               /* Execute user subroutine: S111 */
               S111 ();
               if ( returnInSub )
               {
                  return;
               }
            }
         }
      }

      /// <summary>
      /// The attempt count written to the login-retry row, taken from the retry entry's Number.
      /// </summary>
      private short A96SesAttQtyLog ;
      /// <summary>
      /// When true, S151 writes the trimmed shared data from AV43SessionPar into the session row,
      /// on both insert and update.
      /// </summary>
      private bool AV77SaveLoginSession ;
      /// <summary>
      /// The user-login part of the login-retry row key, together with repository id and token.
      /// </summary>
      private string A95SesAttUserLog ;
   }

}
