/*
 * Builds an in-memory cache object for one security repository, found by its GUID, from database
 * rows, and returns it with a collection of errors. execute stores the inputs, initialize binds
 * one-element buffers to every cursor, and executePrivate then fills the object in stages:
 * repository columns, repository property rows, authentication types in S111, and the routines
 * S131, S141 and S124. The stages share the A-prefixed fields, which mirror the current row, and
 * pr_default, whose cursor numbers select the buffer sets registered in initialize. When the
 * caller asks, the finished object is handed to gamapirepositorycache with the action SET.
 */
namespace GeneXus.Security.API {
   using System;
   using com.genexus;
   using GeneXus.Data;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   using GeneXus.Programs.genexussecuritycommon;
   public partial class gamloadrepositorycache : GXProcedure
   {
      /// <summary>
      /// Runs the load in a fixed order. The repository row comes first because its version and
      /// upgrade values give the key that later decrypts the mail password. The property rows come
      /// next because the tracing level and several defaults depend on them. Authentications, the
      /// remaining routines and the optional save follow. Every exit, early or normal, goes through
      /// cleanup, and the caller then reads AV12CacheRepository and AV15Errors in whatever state
      /// they reached.
      /// </summary>
      private void executePrivate( )
      {
         // AV50GXLvl1 records whether the repository cursor gave a row. It starts at 0 and the
         // loop body sets it to 1, so a 0 after the loop means no repository matched
         // AV30RepositoryGUID.
         AV50GXLvl1 = 0;
         /* Using cursor P00CL2 */
         pr_default.execute(0, new Object[] {AV30RepositoryGUID});
         // Cursor 0 is opened with the requested GUID as its only parameter and fills the P00CL2_
         // buffers, one element per column. Like every loop in this class, this one runs while the
         // cursor status differs from 101, the value these loops treat as the end of the rows. It
         // never makes a second pass, because the body ends with break.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Each assignment copies element 0 of a buffer array into the matching row field. The
            // buffers hold only the current row, so the values have to be copied before the cursor
            // moves on or closes.
            A285RepGUID = P00CL2_A285RepGUID[0];
            A200RepVer = P00CL2_A200RepVer[0];
            A201RepUpg = P00CL2_A201RepUpg[0];
            A1RepId = P00CL2_A1RepId[0];
            A438RepNameSpace = P00CL2_A438RepNameSpace[0];
            A446RepName = P00CL2_A446RepName[0];
            A225RepDsc = P00CL2_A225RepDsc[0];
            // The n-prefixed flags are read beside the nullable columns: description, default
            // authentication type name, security administrator email, anonymous user GUID, default
            // role and default security policy.
            n225RepDsc = P00CL2_n225RepDsc[0];
            A202RepDefAutTypeName = P00CL2_A202RepDefAutTypeName[0];
            n202RepDefAutTypeName = P00CL2_n202RepDefAutTypeName[0];
            A993RepUserIdentification = P00CL2_A993RepUserIdentification[0];
            A723RepUserTimeToUnblock = P00CL2_A723RepUserTimeToUnblock[0];
            A738RepUserEmailUnique = P00CL2_A738RepUserEmailUnique[0];
            A908RepAllowOauthAccess = P00CL2_A908RepAllowOauthAccess[0];
            A206RepGenAud = P00CL2_A206RepGenAud[0];
            A282RepGenSesSta = P00CL2_A282RepGenSesSta[0];
            A204RepUserActType = P00CL2_A204RepUserActType[0];
            A205RepUserActTimeOut = P00CL2_A205RepUserActTimeOut[0];
            A308RepUserRemMeType = P00CL2_A308RepUserRemMeType[0];
            A280RepUserRemMeTimeOut = P00CL2_A280RepUserRemMeTimeOut[0];
            A501RepUserRecPwdKeyTimeOut = P00CL2_A501RepUserRecPwdKeyTimeOut[0];
            A284RepUserChrMinLog = P00CL2_A284RepUserChrMinLog[0];
            A547RepUserAttLogLockUser = P00CL2_A547RepUserAttLogLockUser[0];
            A548RepUserAttLogLockSession = P00CL2_A548RepUserAttLogLockSession[0];
            A1038RepUserSessionCacheTimeout = P00CL2_A1038RepUserSessionCacheTimeout[0];
            A722RepUserEmailSecAdm = P00CL2_A722RepUserEmailSecAdm[0];
            n722RepUserEmailSecAdm = P00CL2_n722RepUserEmailSecAdm[0];
            A288RepCanRegUser = P00CL2_A288RepCanRegUser[0];
            A309RepGiveAnoSes = P00CL2_A309RepGiveAnoSes[0];
            A994RepKeepSesOnlyOriIP = P00CL2_A994RepKeepSesOnlyOriIP[0];
            A366RepAnoUserGUID = P00CL2_A366RepAnoUserGUID[0];
            n366RepAnoUserGUID = P00CL2_n366RepAnoUserGUID[0];
            A367RepDefRoleId = P00CL2_A367RepDefRoleId[0];
            n367RepDefRoleId = P00CL2_n367RepDefRoleId[0];
            A208RepDefSecPolId = P00CL2_A208RepDefSecPolId[0];
            n208RepDefSecPolId = P00CL2_n208RepDefSecPolId[0];
            A519RepUserReqPwd = P00CL2_A519RepUserReqPwd[0];
            A520RepUserReqEmail = P00CL2_A520RepUserReqEmail[0];
            A521RepUserReqFirstName = P00CL2_A521RepUserReqFirstName[0];
            A522RepUserReqLastName = P00CL2_A522RepUserReqLastName[0];
            A523RepUserReqBir = P00CL2_A523RepUserReqBir[0];
            A524RepUserReqGen = P00CL2_A524RepUserReqGen[0];
            A525RepUserReqPhone = P00CL2_A525RepUserReqPhone[0];
            A526RepUserReqAddress = P00CL2_A526RepUserReqAddress[0];
            A527RepUserReqCity = P00CL2_A527RepUserReqCity[0];
            A528RepUserReqState = P00CL2_A528RepUserReqState[0];
            A529RepUserReqCountry = P00CL2_A529RepUserReqCountry[0];
            A530RepUserReqPostCode = P00CL2_A530RepUserReqPostCode[0];
            A531RepUserReqLng = P00CL2_A531RepUserReqLng[0];
            A532RepUserReqTimeZone = P00CL2_A532RepUserReqTimeZone[0];
            A533RepUserReqPhoto = P00CL2_A533RepUserReqPhoto[0];
            // The row is marked as found before any of its values are used, so even a row with
            // blank columns counts as a match and prevents the not-found error.
            AV50GXLvl1 = 1;
            // The repository key is derived from the version and upgrade values, with two blank
            // arguments. It has to be set before the property loop, where the stored mail server
            // password is decrypted with it.
            new gamreturnrepositorykey(context ).execute( "", A200RepVer, "", A201RepUpg, out  AV28Repkey) ;
            // Text columns are trimmed as they are copied, so later comparisons, such as the
            // remember-me type checks, see no padding.
            AV12CacheRepository.gxTpr_Key = StringUtil.Trim( AV28Repkey);
            AV12CacheRepository.gxTpr_Id = A1RepId;
            AV12CacheRepository.gxTpr_Guid = StringUtil.Trim( A285RepGUID);
            AV12CacheRepository.gxTpr_Namespace = StringUtil.Trim( A438RepNameSpace);
            AV12CacheRepository.gxTpr_Name = StringUtil.Trim( A446RepName);
            AV12CacheRepository.gxTpr_Description = StringUtil.Trim( A225RepDsc);
            // The default authentication type name is lowered and trimmed, the same form S111
            // gives every authentication entry name, so the two compare directly. If it is blank
            // here, S111 fills it from the first accepted type.
            AV12CacheRepository.gxTpr_Defaultauthenticationtypename = StringUtil.Trim( StringUtil.Lower( A202RepDefAutTypeName));
            AV12CacheRepository.gxTpr_Useridentification = A993RepUserIdentification;
            // The unblock time is an int in the row but is narrowed to short in the cache object.
            AV12CacheRepository.gxTpr_Gamunblockusertimeout = (short)(A723RepUserTimeToUnblock);
            AV12CacheRepository.gxTpr_Useremailisunique = A738RepUserEmailUnique;
            AV12CacheRepository.gxTpr_Allowoauthaccess = A908RepAllowOauthAccess;
            // The audit and session-statistics settings are text values. They are trimmed but not
            // checked against any list of allowed values.
            AV12CacheRepository.gxTpr_Generateauditory = StringUtil.Trim( A206RepGenAud);
            AV12CacheRepository.gxTpr_Generatesessionstatistics = StringUtil.Trim( A282RepGenSesSta);
            // The activation method and the automatic activation timeout are copied as read.
            // Unlike the remember-me values, neither a blank method nor a zero timeout is replaced
            // by a default.
            AV12CacheRepository.gxTpr_Useractivationmethod = A204RepUserActType;
            AV12CacheRepository.gxTpr_Userautomaticactivationtimeout = A205RepUserActTimeOut;
            AV12CacheRepository.gxTpr_Userremembermetype = StringUtil.Trim( A308RepUserRemMeType);
            AV12CacheRepository.gxTpr_Userremembermetimeout = A280RepUserRemMeTimeOut;
            AV12CacheRepository.gxTpr_Userrecoverypasswordkeytimeout = A501RepUserRecPwdKeyTimeOut;
            // The minimum login length and the two lock thresholds arrive as short. Of these, only
            // the minimum login length is replaced later, when it is zero or less.
            AV12CacheRepository.gxTpr_Minimumamountcharactersinlogin = A284RepUserChrMinLog;
            AV12CacheRepository.gxTpr_Loginattemptstolockuser = A547RepUserAttLogLockUser;
            AV12CacheRepository.gxTpr_Loginattemptstolocksession = A548RepUserAttLogLockSession;
            AV12CacheRepository.gxTpr_Usersessioncachetimeout = A1038RepUserSessionCacheTimeout;
            AV12CacheRepository.gxTpr_Securityadministratoremail = StringUtil.Trim( A722RepUserEmailSecAdm);
            AV12CacheRepository.gxTpr_Canregisterusers = A288RepCanRegUser;
            AV12CacheRepository.gxTpr_Giveanonymoussession = A309RepGiveAnoSes;
            // The session-expires-on-IP-change setting is copied straight from the
            // keep-session-only-on-original-IP column, without inversion.
            AV12CacheRepository.gxTpr_Sessionexpiresonipchange = A994RepKeepSesOnlyOriIP;
            // The anonymous user GUID, default role and default security policy are copied as
            // read, next to the other top-level settings.
            AV12CacheRepository.gxTpr_Anonymoususerguid = StringUtil.Trim( A366RepAnoUserGUID);
            AV12CacheRepository.gxTpr_Defaultroleid = A367RepDefRoleId;
            AV12CacheRepository.gxTpr_Defaultsecuritypolicyid = A208RepDefSecPolId;
            // The fifteen required-field flags, password through photo, are copied one to one from
            // the row, with no defaults applied.
            AV12CacheRepository.gxTpr_Requiredpassword = A519RepUserReqPwd;
            AV12CacheRepository.gxTpr_Requiredemail = A520RepUserReqEmail;
            AV12CacheRepository.gxTpr_Requiredfirstname = A521RepUserReqFirstName;
            AV12CacheRepository.gxTpr_Requiredlastname = A522RepUserReqLastName;
            AV12CacheRepository.gxTpr_Requiredbirthday = A523RepUserReqBir;
            AV12CacheRepository.gxTpr_Requiredgender = A524RepUserReqGen;
            AV12CacheRepository.gxTpr_Requiredphone = A525RepUserReqPhone;
            AV12CacheRepository.gxTpr_Requiredaddress = A526RepUserReqAddress;
            AV12CacheRepository.gxTpr_Requiredcity = A527RepUserReqCity;
            AV12CacheRepository.gxTpr_Requiredstate = A528RepUserReqState;
            AV12CacheRepository.gxTpr_Requiredcountry = A529RepUserReqCountry;
            AV12CacheRepository.gxTpr_Requiredpostcode = A530RepUserReqPostCode;
            AV12CacheRepository.gxTpr_Requiredlanguage = A531RepUserReqLng;
            AV12CacheRepository.gxTpr_Requiredtimezone = A532RepUserReqTimeZone;
            AV12CacheRepository.gxTpr_Requiredphoto = A533RepUserReqPhoto;
            // Only the first row is used. break leaves the loop without calling readNext, so any
            // further rows the cursor would return are never looked at.
            break;
         }
         // The cursor is closed on both outcomes, after break and after an empty result, so index
         // 0 is released either way.
         pr_default.close(0);
         // When no repository was found, the cache object is replaced by a fresh one, so no
         // partially copied values reach the caller, and an error with code 2 is recorded.
         if ( AV50GXLvl1 == 0 )
         {
            AV12CacheRepository = new GeneXus.Security.API.SdtCacheRepository(context);
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 2;
            // The message text comes from the GAM error-message domain for code 2. It is formatted
            // with the requested GUID as the first argument and the other eight arguments blank.
            AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code), AV30RepositoryGUID, "", "", "", "", "", "", "", "");
            AV15Errors.Add(AV14Error, 0);
         }
         // Everything that follows (defaults, properties, authentications and the save) runs only
         // when no error was recorded. A repository that was not found therefore returns the empty
         // cache object and exactly one error.
         if ( AV15Errors.Count == 0 )
         {
            // The accepted remember-me types are None, Auth, Login and Both. The empty branches
            // keep those values unchanged, and any other value, for example Always, is replaced
            // with None.
            if ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "None") == 0 )
            {
            }
            else if ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "Auth") == 0 )
            {
            }
            else if ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "Login") == 0 )
            {
            }
            else if ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "Both") == 0 )
            {
            }
            else
            {
               AV12CacheRepository.gxTpr_Userremembermetype = "None";
            }
            // A remember-me timeout of zero or less becomes 30. For example, -5 and 0 both become
            // 30, while 15 stays 15.
            if ( ! ( AV12CacheRepository.gxTpr_Userremembermetimeout > 0 ) )
            {
               AV12CacheRepository.gxTpr_Userremembermetimeout = 30;
            }
            // A minimum login length of zero or less becomes 2. A stored 0 gives 2, and a stored 6
            // stays 6.
            if ( ! ( AV12CacheRepository.gxTpr_Minimumamountcharactersinlogin > 0 ) )
            {
               AV12CacheRepository.gxTpr_Minimumamountcharactersinlogin = 2;
            }
            // S131 runs before the property rows are read. If it sets returnInSub, the procedure
            // cleans up and returns at once, skipping properties, authentications, tracing and the
            // save. execute still hands back whatever AV12CacheRepository and AV15Errors hold at
            // that moment.
            S131 ();
            if ( returnInSub )
            {
               cleanup();
               return  ;
            }
            // These four fields get fixed starting values before the property loop. A repository
            // without the matching rows ends with cache timeout 0, tracing 0 and both flags false.
            // The working-as-manager flag is only ever set to true by the loop.
            AV12CacheRepository.gxTpr_Cachetimeout = 0;
            AV12CacheRepository.gxTpr_Enabletracing = 0;
            AV12CacheRepository.gxTpr_Canbedeletedbyanyuser = false;
            AV12CacheRepository.gxTpr_Enableworkingasgammanagerrepository = false;
            /* Using cursor P00CL3 */
            pr_default.execute(1, new Object[] {AV12CacheRepository.gxTpr_Id});
            // Cursor 1 reads the repository's property rows, using the Id already stored in the
            // cache object, into the P00CL3_ buffers. Rows are handled in the order the cursor
            // returns them. If the same Id appears twice with token "*", text and numeric fields
            // keep the last row read, while flags that are only ever set to true stay true once
            // any row sets them.
            while ( (pr_default.getStatus(1) != 101) )
            {
               // A1RepId is overwritten by each property row. S111 later opens its cursor with the
               // cache object's Id, not with this field.
               A1RepId = P00CL3_A1RepId[0];
               A700RepPropToken = P00CL3_A700RepPropToken[0];
               A226RepPropId = P00CL3_A226RepPropId[0];
               A227RepPropVal = P00CL3_A227RepPropVal[0];
               n227RepPropVal = P00CL3_n227RepPropVal[0];
               // Every named branch also requires the token "*". A row with a known Id but another
               // token, such as Id CacheTimeout with token web, matches no branch and goes into
               // the generic Properties list with its token.
               if ( ( StringUtil.StrCmp(A226RepPropId, "IntegratedSecurityByDomainEnable") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // A flag counts as true only when the trimmed text is exactly 1, or when the
                  // trimmed, lowered text is true. So " TRUE " sets the flag, while yes or 0 leave
                  // it at its previous value.
                  if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
                  {
                     AV12CacheRepository.gxTpr_Integratedsecuritybydomainenable = true;
                  }
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "IntegratedSecurityByDomainMode") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // The domain-integrated security mode, domain name, JWT secret and encryption
                  // key are stored as trimmed text. The JWT secret and the encryption key are two
                  // of the three values blanked in the trace output at the end.
                  AV12CacheRepository.gxTpr_Integratedsecuritybydomainmode = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "IntegratedSecurityByDomainName") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Integratedsecuritybydomainname = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "IntegratedSecurityByDomainJWTSecret") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Integratedsecuritybydomainjwtsecret = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "IntegratedSecurityByDomainEncryptionKey") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Integratedsecuritybydomainencryptionkey = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "GAMRemoteLogoutBehavior") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // The remote logout behavior read here is replaced after the loop only if it
                  // ends up blank.
                  AV12CacheRepository.gxTpr_Gamremotelogoutbehavior = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "CacheTimeout") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // Numeric properties are parsed by NumberUtil.Val with "." as the decimal
                  // separator and then narrowed, here to int. A stored 300 gives a cache timeout
                  // of 300.
                  AV12CacheRepository.gxTpr_Cachetimeout = (int)(NumberUtil.Val( A227RepPropVal, "."));
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "EnableTracing") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // The tracing level is narrowed to short. Any value above zero turns on the
                  // GAMTrace status messages written later in this method.
                  AV12CacheRepository.gxTpr_Enabletracing = (short)(NumberUtil.Val( A227RepPropVal, "."));
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "CanBeDeletedByAnyUser") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // Unlike the other flags here, this one is parsed with BooleanUtil.Val rather
                  // than the 1-or-true check, so a row that is present can also set it to false.
                  AV12CacheRepository.gxTpr_Canbedeletedbyanyuser = BooleanUtil.Val( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "EnableWorkingAsGAMManagerRepository") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // This flag starts false from the reset before the loop, and only a row value of
                  // 1 or true turns it on.
                  if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
                  {
                     AV12CacheRepository.gxTpr_Enableworkingasgammanagerrepository = true;
                  }
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "AuthenticationMasterRepositoryId") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // The authentication master repository Id and the template repository Id are
                  // parsed the same way as the cache timeout and narrowed to int.
                  AV12CacheRepository.gxTpr_Authenticationmasterrepositoryid = (int)(NumberUtil.Val( A227RepPropVal, "."));
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "TemplateRepositoryId") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Templaterepositoryid = (int)(NumberUtil.Val( A227RepPropVal, "."));
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "UseExternalTokenInMobileApps") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
                  {
                     AV12CacheRepository.gxTpr_Useexternaltokeninmobileapps = true;
                  }
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "TOTPSecretKeyLength") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // The TOTP key length is parsed here but corrected after the loop, where any
                  // result under 10 is replaced with 16.
                  AV12CacheRepository.gxTpr_Totpsecretkeylength = (long)(NumberUtil.Val( A227RepPropVal, "."));
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "UserRecoveryPasswordKeyDailyMaximum") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // The daily and monthly recovery-key limits are narrowed to short. A result of
                  // exactly 0, including the case where no row exists, is replaced after the loop
                  // by 4 and 10.
                  AV12CacheRepository.gxTpr_Userrecoverypasswordkeydailymaximum = (short)(NumberUtil.Val( A227RepPropVal, "."));
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "UserRecoveryPasswordKeyMonthlyMaximum") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Userrecoverypasswordkeymonthlymaximum = (short)(NumberUtil.Val( A227RepPropVal, "."));
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerHost") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // Ids beginning with Email. fill the nested Email object rather than the top
                  // level of the cache object. Text values are trimmed just as at the top level.
                  AV12CacheRepository.gxTpr_Email.gxTpr_Serverhost = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerPort") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // The mail server port and the mail server timeout are narrowed to short.
                  AV12CacheRepository.gxTpr_Email.gxTpr_Serverport = (short)(NumberUtil.Val( A227RepPropVal, "."));
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerSecure") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // The secure-connection, uses-authentication and four send-mail flags of the
                  // Email object follow the same 1-or-true rule as the top-level flags.
                  if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
                  {
                     AV12CacheRepository.gxTpr_Email.gxTpr_Serversecure = true;
                  }
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerTimeout") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Email.gxTpr_Servertimeout = (short)(NumberUtil.Val( A227RepPropVal, "."));
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerSenderAddress") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Email.gxTpr_Serversenderaddress = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerSenderName") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Email.gxTpr_Serversendername = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerUsesAuthentication") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
                  {
                     AV12CacheRepository.gxTpr_Email.gxTpr_Serverusesauthentication = true;
                  }
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerAuthenticationUserName") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Email.gxTpr_Serverauthenticationusername = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerAuthenticationUserPassword") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // The password is only touched when the stored value is not blank. A blank row
                  // leaves the Email password as it was.
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A227RepPropVal)) )
                  {
                     // The stored value is trimmed, decrypted by Decrypt64 with the repository key
                     // from gamreturnrepositorykey, and trimmed again. This is why the key is set
                     // before the property cursor opens.
                     AV12CacheRepository.gxTpr_Email.gxTpr_Serverauthenticationuserpassword = StringUtil.Trim( Decrypt64( StringUtil.Trim( A227RepPropVal), AV12CacheRepository.gxTpr_Key));
                  }
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SendEmailWhenUserActivateAccount") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
                  {
                     AV12CacheRepository.gxTpr_Email.gxTpr_Sendemailwhenuseractivateaccount = true;
                  }
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SubjectWhenUserActivateAccount") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // The subjects and bodies of the activation, password-change, password-recovery
                  // and email-change mails are trimmed text. Each of those mails also has a send
                  // flag that only 1 or true turns on.
                  AV12CacheRepository.gxTpr_Email.gxTpr_Subjectwhenuseractivateaccount = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.BodyWhenUserActivateAccount") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Email.gxTpr_Bodywhenuseractivateaccount = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SendEmailWhenUserChangePassword") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
                  {
                     AV12CacheRepository.gxTpr_Email.gxTpr_Sendemailwhenuserchangepassword = true;
                  }
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SubjectWhenUserChangePassword") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Email.gxTpr_Subjectwhenuserchangepassword = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.BodyWhenUserChangePassword") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Email.gxTpr_Bodywhenuserchangepassword = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SendEmailToRecoverUserPassword") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
                  {
                     AV12CacheRepository.gxTpr_Email.gxTpr_Sendemailtorecoveruserpassword = true;
                  }
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SubjectToRecoverUserPassword") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Email.gxTpr_Subjecttorecoveruserpassword = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.BodyToRecoverUserPassword") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Email.gxTpr_Bodytorecoveruserpassword = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SendEmailWhenUserChangeEmail") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
                  {
                     AV12CacheRepository.gxTpr_Email.gxTpr_Sendemailwhenuserchangeemail = true;
                  }
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SubjectWhenUserChangeEmail") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Email.gxTpr_Subjectwhenuserchangeemail = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.BodyWhenUserChangeEmail") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Email.gxTpr_Bodywhenuserchangeemail = StringUtil.Trim( A227RepPropVal);
               }
               else
               {
                  // Every row not handled above becomes a generic property entry holding the
                  // trimmed Id, token and value, so unknown settings are kept rather than dropped.
                  // A new entry object is created for each such row.
                  AV34Property = new GeneXus.Security.API.SdtPropertySDT(context);
                  AV34Property.gxTpr_Id = StringUtil.Trim( A226RepPropId);
                  AV34Property.gxTpr_Token = StringUtil.Trim( A700RepPropToken);
                  AV34Property.gxTpr_Value = StringUtil.Trim( A227RepPropVal);
                  AV12CacheRepository.gxTpr_Properties.Add(AV34Property, 0);
               }
               // readNext moves cursor 1 to the next row and refreshes the P00CL3_ buffers. After
               // the last row, the status check at the top of the loop sees 101.
               pr_default.readNext(1);
            }
            // The property cursor is closed as soon as its rows are consumed. Everything up to
            // S111 works only on the cache object.
            pr_default.close(1);
            // The START trace is written here, not at the top, because the tracing level is known
            // only after the EnableTracing property row has been read.
            if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-==+++GAMLoadRepositoryCache ====== "+"START"+"  ---");
            }
            // A TOTP key length below 10 becomes 16. A stored 8, or a missing row that leaves 0,
            // becomes 16, while 10 or 32 stay unchanged.
            if ( AV12CacheRepository.gxTpr_Totpsecretkeylength < 10 )
            {
               AV12CacheRepository.gxTpr_Totpsecretkeylength = 16;
            }
            // A blank remote logout behavior gets the fixed default shown. A non-blank value is
            // kept as stored.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12CacheRepository.gxTpr_Gamremotelogoutbehavior)) )
            {
               AV12CacheRepository.gxTpr_Gamremotelogoutbehavior = "clionl";
            }
            // Only an exact 0 triggers the defaults of 4 per day and 10 per month. Any other
            // value, such as 2, is kept.
            if ( 0 == AV12CacheRepository.gxTpr_Userrecoverypasswordkeydailymaximum )
            {
               AV12CacheRepository.gxTpr_Userrecoverypasswordkeydailymaximum = 4;
            }
            if ( 0 == AV12CacheRepository.gxTpr_Userrecoverypasswordkeymonthlymaximum )
            {
               AV12CacheRepository.gxTpr_Userrecoverypasswordkeymonthlymaximum = 10;
            }
            // S111 loads the authentication types after all repository-level settings are in
            // place, because it reads the cache object's Id and may fill a blank default
            // authentication type name.
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return  ;
            }
            // S141 runs after the authentications are loaded. As with S131, if it sets
            // returnInSub, the procedure stops here and skips the save and the final trace.
            S141 ();
            if ( returnInSub )
            {
               cleanup();
               return  ;
            }
            // The save happens only when the caller passed true for the save argument, and only on
            // the path where no error was recorded.
            if ( AV44SaveCache )
            {
               // gamapirepositorycache receives the action SET, the cache object by reference, and
               // its own error collection as an out argument. That collection replaces AV15Errors,
               // so the errors returned to the caller are those of the save step.
               new gamapirepositorycache(context ).execute("SET", ref  AV12CacheRepository, out  AV15Errors) ;
            }
         }
         // The trace output is produced on both the success and the not-found paths, using the
         // tracing level of whichever cache object is current.
         if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
         {
            // The mail password, JWT secret and encryption key are saved in locals and blanked
            // before the cache object is turned into JSON, then restored. The trace text therefore
            // does not contain those three values, while the returned object still does.
            string lTracePwd = AV12CacheRepository.gxTpr_Email.gxTpr_Serverauthenticationuserpassword;
            string lTraceJwt = AV12CacheRepository.gxTpr_Integratedsecuritybydomainjwtsecret;
            string lTraceEncKey = AV12CacheRepository.gxTpr_Integratedsecuritybydomainencryptionkey;
            AV12CacheRepository.gxTpr_Email.gxTpr_Serverauthenticationuserpassword = "";
            AV12CacheRepository.gxTpr_Integratedsecuritybydomainjwtsecret = "";
            AV12CacheRepository.gxTpr_Integratedsecuritybydomainencryptionkey = "";
            context.StatusMessage( "GAMTrace-"+"&CacheRepository:"+AV12CacheRepository.ToJSonString(false, true));
            AV12CacheRepository.gxTpr_Email.gxTpr_Serverauthenticationuserpassword = lTracePwd;
            AV12CacheRepository.gxTpr_Integratedsecuritybydomainjwtsecret = lTraceJwt;
            AV12CacheRepository.gxTpr_Integratedsecuritybydomainencryptionkey = lTraceEncKey;
            // The error collection is traced as JSON after the cache object, followed by the END
            // marker that pairs with START.
            context.StatusMessage( "GAMTrace-"+"&Errors:"+AV15Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMLoadRepositoryCache ====== "+"END"+"  ---");
         }
         // cleanup also ends the normal path. The early returns after S131 and S141 call it as
         // well.
         cleanup();
      }

      /// <summary>
      /// The constructor only stores the context and looks up the GAM and Default data stores by
      /// name. The cursors are bound later, when execute calls initialize.
      /// </summary>
      public gamloadrepositorycache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Entry point: stores the GUID and the save flag, creates the output objects, binds the
      /// cursor buffers through initialize, runs the load, and copies the cache object and error
      /// collection to the out parameters. The out values are set even when loading stopped early
      /// or recorded errors, so callers have to check the errors before relying on the cache
      /// object.
      /// </summary>
      public void execute( string aP0_RepositoryGUID ,
                           bool aP1_SaveCache ,
                           out SdtCacheRepository aP2_CacheRepository ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV30RepositoryGUID = aP0_RepositoryGUID;
         this.AV44SaveCache = aP1_SaveCache;
         this.AV12CacheRepository = new SdtCacheRepository(context) ;
         this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP2_CacheRepository=this.AV12CacheRepository;
         aP3_Errors=this.AV15Errors;
      }

      /// <summary>
      /// Variant that returns the error collection instead of taking it as an out parameter.
      /// execute writes the errors into the aP3_Errors field, which then refers to the same
      /// collection as AV15Errors, and that collection is returned.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_RepositoryGUID ,
                                                       bool aP1_SaveCache ,
                                                       out SdtCacheRepository aP2_CacheRepository )
      {
         execute(aP0_RepositoryGUID, aP1_SaveCache, out aP2_CacheRepository, out aP3_Errors);
         return AV15Errors ;
      }

      /// <summary>
      /// Walks the authentication type rows of the repository. For each recognised type it builds
      /// one entry, fills the type-specific settings from that type's property rows, and appends
      /// the entry to the cache object's Authentications. It clears returnInSub at the start and
      /// never sets it, so it causes no early return.
      /// </summary>
      protected void S111( )
      {
         /* 'LOADAUTHENTICATIONS' Routine */
         returnInSub = false;
         // The first enabled type, in name order, becomes the default when the repository names
         // none.
         AV17FirstAuthType = true;
         /* Using cursor P00CL4 */
         pr_default.execute(2, new Object[] {AV12CacheRepository.gxTpr_Id});
         // Cursor 2 is opened with the cache object's repository Id, which executePrivate copied
         // from the repository row, and fills the P00CL4_ buffers. It stays open while the
         // per-type cursors for the current row run.
         while ( (pr_default.getStatus(2) != 101) )
         {
            // A1RepId is taken from this row and passed to every per-type cursor below, so those
            // cursors look up the properties of the same repository.
            A1RepId = P00CL4_A1RepId[0];
            A357AutTypeIsEna = P00CL4_A357AutTypeIsEna[0];
            A340AutTypeType = P00CL4_A340AutTypeType[0];
            A272AutTypeFunc = P00CL4_A272AutTypeFunc[0];
            A344AutTypeName = P00CL4_A344AutTypeName[0];
            A356AutTypeDsc = P00CL4_A356AutTypeDsc[0];
            n356AutTypeDsc = P00CL4_n356AutTypeDsc[0];
            // The type is trimmed before the comparison, so a padded type value still matches one
            // of the listed names.
            AV24RepAutTypeId = StringUtil.Trim( A340AutTypeType);
            // Only these fourteen type names are loaded. A row with an unlisted type is skipped
            // entirely: no entry is built or added, and it does not use up the first-type slot
            // that supplies the default name.
            if ( ( StringUtil.StrCmp(AV24RepAutTypeId, "APIkey") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "AppleID") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "Custom") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "ExternalWebService") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "Facebook") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "GAMLocal") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "GAMRemote") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "GAMRemoteRest") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "Google") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "Oauth20") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "OTP") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "Saml20") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "Twitter") == 0 ) || ( StringUtil.StrCmp(AV24RepAutTypeId, "WeChat") == 0 ) )
            {
               // The function value is reduced to one of two strings: AuthenticationAndRoles when
               // the trimmed value is exactly that, and OnlyAuthentication for anything else,
               // including a blank value.
               if ( StringUtil.StrCmp(StringUtil.Trim( A272AutTypeFunc), "AuthenticationAndRoles") == 0 )
               {
                  AV37AutTypeFunc = "AuthenticationAndRoles";
               }
               else
               {
                  AV37AutTypeFunc = "OnlyAuthentication";
               }
               // The first accepted type clears the flag whether or not the default name is blank,
               // so no later type can ever become the default.
               if ( AV17FirstAuthType )
               {
                  AV17FirstAuthType = false;
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12CacheRepository.gxTpr_Defaultauthenticationtypename)) )
                  {
                     // The default name is written in the same lowered, trimmed form as each entry
                     // name built below, so the two stay comparable.
                     AV12CacheRepository.gxTpr_Defaultauthenticationtypename = StringUtil.Trim( StringUtil.Lower( A344AutTypeName));
                  }
               }
               // A new entry object is created for each type, so settings from one type never
               // carry over into the next.
               AV29RepositoryAuth = new SdtCacheRepository_Authentication(context);
               // This lowered, trimmed name is also the lookup value passed to each per-type
               // property cursor, together with the repository Id and the token.
               AV29RepositoryAuth.gxTpr_Name = StringUtil.Trim( StringUtil.Lower( A344AutTypeName));
               AV29RepositoryAuth.gxTpr_Type = AV24RepAutTypeId;
               AV29RepositoryAuth.gxTpr_Function = AV37AutTypeFunc;
               AV29RepositoryAuth.gxTpr_Description = StringUtil.Trim( A356AutTypeDsc);
               // Settings rows carry the token "*"; OAuth 2.0 and SAML 2.0 also keep rows whose
               // token is the name of the field to send or read.
               AV25RepAutTypePropToken = "*";
               // Each branch first sets two flags: whether the type needs a user name, and whether
               // login redirects elsewhere. GAMLocal, GAMRemoteRest, ExternalWebService, Custom
               // and OTP need a user name and do not redirect. GAMRemote, Facebook, Google,
               // AppleID, WeChat, Oauth20, Twitter and Saml20 redirect and need no user name.
               // APIkey needs neither.
               if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "GAMLocal") == 0 )
               {
                  // GAMLocal and APIkey read no type-specific property rows in this routine; only
                  // the two flags are set for them.
                  AV29RepositoryAuth.gxTpr_Needusername = true;
                  AV29RepositoryAuth.gxTpr_Redirtoauthenticate = false;
               }
               else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "APIkey") == 0 )
               {
                  AV29RepositoryAuth.gxTpr_Needusername = false;
                  AV29RepositoryAuth.gxTpr_Redirtoauthenticate = false;
               }
               else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "GAMRemote") == 0 )
               {
                  AV29RepositoryAuth.gxTpr_Needusername = false;
                  AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
                  /* Using cursor P00CL5 */
                  pr_default.execute(3, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
                  // Cursor 3 fills the P00CL5_ buffers with the GAMRemote rows for this
                  // repository, entry name and token. Each branch copies one recognised property
                  // Id into the nested GAMRemote object.
                  while ( (pr_default.getStatus(3) != 101) )
                  {
                     A1RepId = P00CL5_A1RepId[0];
                     A752AutTypePropToken = P00CL5_A752AutTypePropToken[0];
                     A344AutTypeName = P00CL5_A344AutTypeName[0];
                     A341AutTypePropId = P00CL5_A341AutTypePropId[0];
                     A343AutTypePropValue = P00CL5_A343AutTypePropValue[0];
                     n343AutTypePropValue = P00CL5_n343AutTypePropValue[0];
                     // Impersonate is stored on the entry itself rather than in the nested object.
                     // Every type with a settings cursor recognises it in that pass.
                     if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientId") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Clientid = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientSecret") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Clientsecret = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "SiteURL") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Siteurl = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "SiteURLCallbackIsCustom") == 0 )
                     {
                        // The callback and scope flags are only set to true, by 1 or true. Other
                        // values leave them as the new entry had them.
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Siteurlcallbackiscustom = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AdditionalScope") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Additionalscope = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AddUserAdditionalDataScope") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Adduseradditionaldatascope = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AddSessionInitialPropertiesScope") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Addsessioninitialpropertiesscope = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AddSessionApplicationDataScope") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Addsessionapplicationdatascope = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "RemoteServerURL") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Remoteserverurl = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "RemoteServerKey") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Remoteserverkey = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "RemoteRepositoryGUID") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Gamremote.gxTpr_Remoterepositoryguid = StringUtil.Trim( A343AutTypePropValue);
                     }
                     // Unrecognised property Ids are skipped without trace in these per-type
                     // loops, unlike the repository-level loop, which keeps them as generic
                     // properties.
                     pr_default.readNext(3);
                  }
                  // Each per-type cursor is closed right after its loop, before cursor 2 moves to
                  // the next type row.
                  pr_default.close(3);
               }
               else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "GAMRemoteRest") == 0 )
               {
                  AV29RepositoryAuth.gxTpr_Needusername = true;
                  AV29RepositoryAuth.gxTpr_Redirtoauthenticate = false;
                  /* Using cursor P00CL6 */
                  pr_default.execute(4, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
                  // Cursor 4 reads GAMRemoteRest rows into the P00CL6_ buffers. It shares most Ids
                  // with GAMRemote, adds VersionPath and RemoteAuthenticationTypeName, and has no
                  // SiteURL or SiteURLCallbackIsCustom.
                  while ( (pr_default.getStatus(4) != 101) )
                  {
                     A1RepId = P00CL6_A1RepId[0];
                     A752AutTypePropToken = P00CL6_A752AutTypePropToken[0];
                     A344AutTypeName = P00CL6_A344AutTypeName[0];
                     A341AutTypePropId = P00CL6_A341AutTypePropId[0];
                     A343AutTypePropValue = P00CL6_A343AutTypePropValue[0];
                     n343AutTypePropValue = P00CL6_n343AutTypePropValue[0];
                     if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientId") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Gamremoterest.gxTpr_Clientid = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientSecret") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Gamremoterest.gxTpr_Clientsecret = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "VersionPath") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Gamremoterest.gxTpr_Versionpath = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AdditionalScope") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Gamremoterest.gxTpr_Additionalscope = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AddUserAdditionalDataScope") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Gamremoterest.gxTpr_Adduseradditionaldatascope = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AddSessionInitialPropertiesScope") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Gamremoterest.gxTpr_Addsessioninitialpropertiesscope = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AddSessionApplicationDataScope") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Gamremoterest.gxTpr_Addsessionapplicationdatascope = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "RemoteServerURL") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Gamremoterest.gxTpr_Remoteserverurl = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "RemoteServerKey") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Gamremoterest.gxTpr_Remoteserverkey = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "RemoteRepositoryGUID") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Gamremoterest.gxTpr_Remoterepositoryguid = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "RemoteAuthenticationTypeName") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Gamremoterest.gxTpr_Remoteauthenticationtypename = StringUtil.Trim( A343AutTypePropValue);
                     }
                     pr_default.readNext(4);
                  }
                  pr_default.close(4);
               }
               else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "ExternalWebService") == 0 )
               {
                  AV29RepositoryAuth.gxTpr_Needusername = true;
                  AV29RepositoryAuth.gxTpr_Redirtoauthenticate = false;
                  /* Using cursor P00CL7 */
                  pr_default.execute(5, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
                  // Cursor 5 reads ExternalWebService rows into the nested ExternalWebService
                  // object and its Server sub-object, whose Ids carry the Server. prefix.
                  while ( (pr_default.getStatus(5) != 101) )
                  {
                     A1RepId = P00CL7_A1RepId[0];
                     A752AutTypePropToken = P00CL7_A752AutTypePropToken[0];
                     A344AutTypeName = P00CL7_A344AutTypeName[0];
                     A341AutTypePropId = P00CL7_A341AutTypePropId[0];
                     A343AutTypePropValue = P00CL7_A343AutTypePropValue[0];
                     n343AutTypePropValue = P00CL7_n343AutTypePropValue[0];
                     if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Version") == 0 )
                     {
                        // Version is copied without trimming, as is Server.BaseURL below. Every
                        // other text setting of this type is trimmed.
                        AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Version = A343AutTypePropValue;
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "PrivateEncryptKey") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Privateencryptkey = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Timeout") == 0 )
                     {
                        // Timeout and Server.Port are narrowed to int, and Server.SecureProtocol
                        // to short. All three are parsed with "." as the decimal separator.
                        AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Timeout = (int)(NumberUtil.Val( A343AutTypePropValue, "."));
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Package") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Package = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Name") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Name = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Extension") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Extension = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Method") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Method = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Server.Name") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Name = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Server.Port") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port = (int)(NumberUtil.Val( A343AutTypePropValue, "."));
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Server.BaseURL") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Baseurl = A343AutTypePropValue;
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Server.SecureProtocol") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Secureprotocol = (short)(NumberUtil.Val( A343AutTypePropValue, "."));
                     }
                     pr_default.readNext(5);
                  }
                  pr_default.close(5);
               }
               else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "Custom") == 0 )
               {
                  AV29RepositoryAuth.gxTpr_Needusername = true;
                  AV29RepositoryAuth.gxTpr_Redirtoauthenticate = false;
                  /* Using cursor P00CL8 */
                  pr_default.execute(6, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
                  // Cursor 6 reads Custom rows: version, private encryption key, file name,
                  // package, class name and method.
                  while ( (pr_default.getStatus(6) != 101) )
                  {
                     A1RepId = P00CL8_A1RepId[0];
                     A752AutTypePropToken = P00CL8_A752AutTypePropToken[0];
                     A344AutTypeName = P00CL8_A344AutTypeName[0];
                     A341AutTypePropId = P00CL8_A341AutTypePropId[0];
                     A343AutTypePropValue = P00CL8_A343AutTypePropValue[0];
                     n343AutTypePropValue = P00CL8_n343AutTypePropValue[0];
                     if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Version") == 0 )
                     {
                        // As with ExternalWebService, the Custom Version is kept untrimmed.
                        AV29RepositoryAuth.gxTpr_Custom.gxTpr_Version = A343AutTypePropValue;
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "PrivateEncryptKey") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Custom.gxTpr_Privateencryptkey = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "FileName") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Custom.gxTpr_Filename = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Package") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Custom.gxTpr_Package = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ClassName") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Custom.gxTpr_Classname = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Method") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Custom.gxTpr_Method = StringUtil.Trim( A343AutTypePropValue);
                     }
                     pr_default.readNext(6);
                  }
                  pr_default.close(6);
               }
               else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "Facebook") == 0 )
               {
                  AV29RepositoryAuth.gxTpr_Needusername = false;
                  AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
                  /* Using cursor P00CL9 */
                  pr_default.execute(7, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
                  // Cursor 7 reads Facebook rows. Google, AppleID and WeChat below follow the same
                  // shape, each with its own nested object and cursor.
                  while ( (pr_default.getStatus(7) != 101) )
                  {
                     A1RepId = P00CL9_A1RepId[0];
                     A752AutTypePropToken = P00CL9_A752AutTypePropToken[0];
                     A344AutTypeName = P00CL9_A344AutTypeName[0];
                     A341AutTypePropId = P00CL9_A341AutTypePropId[0];
                     A343AutTypePropValue = P00CL9_A343AutTypePropValue[0];
                     n343AutTypePropValue = P00CL9_n343AutTypePropValue[0];
                     if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientId") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Facebook.gxTpr_Clientid = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientSecret") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Facebook.gxTpr_Clientsecret = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "SiteURL") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Facebook.gxTpr_Siteurl = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "SiteURLAutoCompleteVirtualDirectory") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Facebook.gxTpr_Siteurl_autocompletevirtualdirectory = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AdditionalScope") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Facebook.gxTpr_Additionalscope = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "VersionPath") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Facebook.gxTpr_Versionpath = StringUtil.Trim( A343AutTypePropValue);
                     }
                     pr_default.readNext(7);
                  }
                  pr_default.close(7);
                  // A Facebook version path still blank after all rows becomes v2.12. The default
                  // is applied after the cursor closes, so a stored value always takes precedence.
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Facebook.gxTpr_Versionpath)) )
                  {
                     AV29RepositoryAuth.gxTpr_Facebook.gxTpr_Versionpath = "v2.12";
                  }
               }
               else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "Google") == 0 )
               {
                  AV29RepositoryAuth.gxTpr_Needusername = false;
                  AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
                  /* Using cursor P00CL10 */
                  pr_default.execute(8, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
                  // Cursor 8 reads Google rows into the P00CL10_ buffers, with the same Ids as
                  // Facebook.
                  while ( (pr_default.getStatus(8) != 101) )
                  {
                     A1RepId = P00CL10_A1RepId[0];
                     A752AutTypePropToken = P00CL10_A752AutTypePropToken[0];
                     A344AutTypeName = P00CL10_A344AutTypeName[0];
                     A341AutTypePropId = P00CL10_A341AutTypePropId[0];
                     A343AutTypePropValue = P00CL10_A343AutTypePropValue[0];
                     n343AutTypePropValue = P00CL10_n343AutTypePropValue[0];
                     if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientId") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Google.gxTpr_Clientid = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientSecret") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Google.gxTpr_Clientsecret = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "SiteURL") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Google.gxTpr_Siteurl = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "SiteURLAutoCompleteVirtualDirectory") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Google.gxTpr_Siteurl_autocompletevirtualdirectory = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AdditionalScope") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Google.gxTpr_Additionalscope = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "VersionPath") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Google.gxTpr_Versionpath = StringUtil.Trim( A343AutTypePropValue);
                     }
                     pr_default.readNext(8);
                  }
                  pr_default.close(8);
                  // Google gets v1 when no version path was stored.
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Google.gxTpr_Versionpath)) )
                  {
                     AV29RepositoryAuth.gxTpr_Google.gxTpr_Versionpath = "v1";
                  }
               }
               else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "AppleID") == 0 )
               {
                  AV29RepositoryAuth.gxTpr_Needusername = false;
                  AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
                  /* Using cursor P00CL11 */
                  pr_default.execute(9, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
                  // Cursor 9 reads AppleID rows. This type has no VersionPath setting, so there is
                  // no default for it.
                  while ( (pr_default.getStatus(9) != 101) )
                  {
                     A1RepId = P00CL11_A1RepId[0];
                     A752AutTypePropToken = P00CL11_A752AutTypePropToken[0];
                     A344AutTypeName = P00CL11_A344AutTypeName[0];
                     A341AutTypePropId = P00CL11_A341AutTypePropId[0];
                     A343AutTypePropValue = P00CL11_A343AutTypePropValue[0];
                     n343AutTypePropValue = P00CL11_n343AutTypePropValue[0];
                     if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientId") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Apple.gxTpr_Clientid = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientSecret") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Apple.gxTpr_Clientsecret = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "SiteURL") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Apple.gxTpr_Siteurl = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "SiteURLAutoCompleteVirtualDirectory") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Apple.gxTpr_Siteurl_autocompletevirtualdirectory = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AdditionalScope") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Apple.gxTpr_Additionalscope = StringUtil.Trim( A343AutTypePropValue);
                     }
                     pr_default.readNext(9);
                  }
                  pr_default.close(9);
               }
               else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "WeChat") == 0 )
               {
                  AV29RepositoryAuth.gxTpr_Needusername = false;
                  AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
                  /* Using cursor P00CL12 */
                  pr_default.execute(10, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
                  // Cursor 10 reads WeChat rows. A blank version path stays blank, because this
                  // type has no default step.
                  while ( (pr_default.getStatus(10) != 101) )
                  {
                     A1RepId = P00CL12_A1RepId[0];
                     A752AutTypePropToken = P00CL12_A752AutTypePropToken[0];
                     A344AutTypeName = P00CL12_A344AutTypeName[0];
                     A341AutTypePropId = P00CL12_A341AutTypePropId[0];
                     A343AutTypePropValue = P00CL12_A343AutTypePropValue[0];
                     n343AutTypePropValue = P00CL12_n343AutTypePropValue[0];
                     if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientId") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Wechat.gxTpr_Clientid = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientSecret") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Wechat.gxTpr_Clientsecret = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "SiteURL") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Wechat.gxTpr_Siteurl = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "SiteURLAutoCompleteVirtualDirectory") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Wechat.gxTpr_Siteurl_autocompletevirtualdirectory = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AdditionalScope") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Wechat.gxTpr_Additionalscope = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "VersionPath") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Wechat.gxTpr_Versionpath = StringUtil.Trim( A343AutTypePropValue);
                     }
                     pr_default.readNext(10);
                  }
                  pr_default.close(10);
               }
               else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "Oauth20") == 0 )
               {
                  AV29RepositoryAuth.gxTpr_Needusername = false;
                  AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
                  // The three include lists are cleared for each OAuth entry, so lists read for an
                  // earlier OAuth type cannot decide the flags of this one.
                  AV38AuthorizeIncludeParameters = "";
                  AV39TokenIncludeParameters = "";
                  AV40UserInfoIncludeParameters = "";
                  // First OAuth pass: rows whose token is not "*"; the token is the parameter or field
                  // name and the value is what is sent.
                  /* Using cursor P00CL13 */
                  pr_default.execute(11, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
                  // Cursor 11 fills the P00CL13_ buffers with the OAuth rows of the first pass for
                  // this repository and entry name.
                  while ( (pr_default.getStatus(11) != 101) )
                  {
                     A1RepId = P00CL13_A1RepId[0];
                     A752AutTypePropToken = P00CL13_A752AutTypePropToken[0];
                     A344AutTypeName = P00CL13_A344AutTypeName[0];
                     A341AutTypePropId = P00CL13_A341AutTypePropId[0];
                     A343AutTypePropValue = P00CL13_A343AutTypePropValue[0];
                     n343AutTypePropValue = P00CL13_n343AutTypePropValue[0];
                     // In this pass the row token is stored as the _name field and, where a _value
                     // field exists, the row value goes there. For example, a ClientId row with
                     // token client_id and value abc sets Clientid_name to client_id and
                     // Clientid_value to abc.
                     if ( StringUtil.StrCmp(A341AutTypePropId, "ClientId") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name = StringUtil.Trim( A752AutTypePropToken);
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_value = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientSecret") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name = StringUtil.Trim( A752AutTypePropToken);
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_value = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "RedirectURL") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_name = StringUtil.Trim( A752AutTypePropToken);
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_value = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-ResponseType") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_name = StringUtil.Trim( A752AutTypePropToken);
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_value = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-Scope") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_name = StringUtil.Trim( A752AutTypePropToken);
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_value = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-State") == 0 )
                     {
                        // State, the authorize response fields, and the token and user-info
                        // response fields store only the name. Their row values are not read.
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AuthorizeResp-AccessCode") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseaccesscode_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AuthorizeResp-ErrorDescription") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseerrordescription_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-Header") == 0 )
                     {
                        // For header rows, the token becomes the header key and the row value the
                        // header value.
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_key = StringUtil.Trim( A752AutTypePropToken);
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_value = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-GrantType") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name = StringUtil.Trim( A752AutTypePropToken);
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_value = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-AccessToken") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseaccesstoken_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-TokenType") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsetokentype_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-ExpiresIn") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseexpiresin_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-Scope") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsescope_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-ErrorDescription") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseerrordescription_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-UserId") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-RefreshToken") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responserefreshtoken_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-Header") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_key = StringUtil.Trim( A752AutTypePropToken);
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_value = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-AccessToken") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-ClientId") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-ClientSecret") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserEmail") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuseremail_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserVerifiedEmail") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserverifiedemail_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserExternalId") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserexternalid_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserName") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusername_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserFirstName") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserfirstname_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserLastName") == 0 )
                     {
                        // For the last name, the row value decides. When BooleanUtil.Val reads it
                        // as true, the last name is generated automatically and the field name is
                        // cleared; otherwise the token is kept as the field name.
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_generateautomatic = BooleanUtil.Val( A343AutTypePropValue);
                        if ( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_generateautomatic )
                        {
                           AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_name = "";
                        }
                        else
                        {
                           AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_name = StringUtil.Trim( A752AutTypePropToken);
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserGender") == 0 )
                     {
                        // Gender keeps both the field name and the value text from the row.
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_name = StringUtil.Trim( A752AutTypePropToken);
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_values = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserBirthday") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserbirthday_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserURLImage") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlimage_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserURLProfile") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlprofile_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserLanguage") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlanguage_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserTimeZone") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusertimezone_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserProperty") == 0 )
                     {
                        // Each user-property row adds one entry, with the lowered, trimmed token
                        // as Id and the trimmed row value as value. Several such rows add several
                        // entries, in cursor order.
                        AV43PropertySimpleSDT = new SdtPropertySimpleSDT(context);
                        AV43PropertySimpleSDT.gxTpr_Id = StringUtil.Trim( StringUtil.Lower( A752AutTypePropToken));
                        AV43PropertySimpleSDT.gxTpr_Value = StringUtil.Trim( A343AutTypePropValue);
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserproperties.Add(AV43PropertySimpleSDT, 0);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-ErrorDescription") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseerrordescription_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     pr_default.readNext(11);
                  }
                  pr_default.close(11);
                  // Second OAuth pass: rows with token "*" hold URLs, methods, extra parameters and the
                  // three include lists.
                  /* Using cursor P00CL14 */
                  pr_default.execute(12, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
                  // Cursor 12 is opened with the same three parameters as cursor 11 but fills the
                  // P00CL14_ buffers.
                  while ( (pr_default.getStatus(12) != 101) )
                  {
                     A1RepId = P00CL14_A1RepId[0];
                     A752AutTypePropToken = P00CL14_A752AutTypePropToken[0];
                     A344AutTypeName = P00CL14_A344AutTypeName[0];
                     A341AutTypePropId = P00CL14_A341AutTypePropId[0];
                     A343AutTypePropValue = P00CL14_A343AutTypePropValue[0];
                     n343AutTypePropValue = P00CL14_n343AutTypePropValue[0];
                     // Impersonate is recognised in this pass because it is one of the settings
                     // stored with token "*".
                     if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "RedirectURL-IsCustom") == 0 )
                     {
                        // The redirect URL custom and auto-complete flags, the two OpenID Connect
                        // flags and the two token header flags only turn on for 1 or true. Other
                        // values leave them as the new entry had them.
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_iscustom = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "RedirectURL-AutoCompleteVirtualDirectory") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_autocompletevirtualdirectory = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-URL") == 0 )
                     {
                        // The URLs and additional-parameter strings for authorize, token and user
                        // info are trimmed copies of the row value.
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Url = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-AdditionalParameters") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Additionalparameters = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-AdditionalParametersNativeSD") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Additionalparametersnativesd = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-Parameters") == 0 )
                     {
                        // The Authorize-Parameters, Token-Parameters and UserInfo-Parameters
                        // values are not stored on the entry. They go into the three include lists
                        // and are used only for the flag computation after this loop.
                        AV38AuthorizeIncludeParameters = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-OpenIDConnect") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Enable = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-OpenIDConnectValidIdToken") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Valididtoken = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-URL") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Url = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-Method") == 0 )
                     {
                        // Token-Method and UserInfo-Method are copied without trimming.
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Method = A343AutTypePropValue;
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-AdditionalParameters") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Additionalparameters = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-Parameters") == 0 )
                     {
                        AV39TokenIncludeParameters = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-HeaderAuthentication") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authentication_include = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-HeaderAuthenticationMethod") == 0 )
                     {
                        // The header authentication method is stored as a decimal, parsed with "."
                        // as the separator.
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authentication_method = (decimal)(NumberUtil.Val( A343AutTypePropValue, "."));
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-HeaderAuthenticationRealm") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authentication_realm = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-HeaderAuthorizationBasic") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authorizationbasic_include = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-AutovalidateExternalTokenAndRefres") == 0 )
                     {
                        // Like the last-name rule, this flag uses BooleanUtil.Val on the trimmed
                        // value instead of the 1-or-true check, so a present row can also set it
                        // to false.
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Autovalidateexternaltokenandrefresh = BooleanUtil.Val( StringUtil.Trim( A343AutTypePropValue));
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-RefreshToken_URL") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Refreshtoken_url = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-URL") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Url = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-Method") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Method = A343AutTypePropValue;
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-AdditionalParameters") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Additionalparameters = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-Parameters") == 0 )
                     {
                        AV40UserInfoIncludeParameters = StringUtil.Trim( A343AutTypePropValue);
                     }
                     pr_default.readNext(12);
                  }
                  pr_default.close(12);
                  // An include flag is set when its parameter name occurs in the matching include list;
                  // a flag whose name is blank keeps its default.
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_name)) )
                  {
                     // StringSearch gives the 1-based position of the name in the list, or 0 when
                     // it is absent. With an authorize list of response_type client_id
                     // redirect_uri scope and a response type name of response_type, the position
                     // is 1, so the flag becomes true; a list without that name gives 0 and false.
                     AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_include = (bool)(StringUtil.StringSearch( AV38AuthorizeIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_name, 1) > 0);
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_name)) )
                  {
                     AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_include = (bool)(StringUtil.StringSearch( AV38AuthorizeIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_name, 1) > 0);
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_name)) )
                  {
                     AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_include = (bool)(StringUtil.StringSearch( AV38AuthorizeIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_name, 1) > 0);
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name)) )
                  {
                     // The client Id, client secret and redirect URL names are shared by the
                     // authorize, token and user-info requests. Each request checks these names
                     // against its own include list.
                     AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Clientid_include = (bool)(StringUtil.StringSearch( AV38AuthorizeIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name, 1) > 0);
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name)) )
                  {
                     AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Clientsecret_include = (bool)(StringUtil.StringSearch( AV38AuthorizeIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name, 1) > 0);
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_name)) )
                  {
                     AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Redirecturl_include = (bool)(StringUtil.StringSearch( AV38AuthorizeIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_name, 1) > 0);
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name)) )
                  {
                     AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_include = (bool)(StringUtil.StringSearch( AV39TokenIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name, 1) > 0);
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseaccesscode_name)) )
                  {
                     // The access-code flag of the token request is decided by searching the token
                     // list for the name stored as the access code of the authorize response.
                     AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Accesscode_include = (bool)(StringUtil.StringSearch( AV39TokenIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseaccesscode_name, 1) > 0);
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name)) )
                  {
                     AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientid_include = (bool)(StringUtil.StringSearch( AV39TokenIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name, 1) > 0);
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name)) )
                  {
                     AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientsecret_include = (bool)(StringUtil.StringSearch( AV39TokenIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name, 1) > 0);
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_name)) )
                  {
                     AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Redirecturl_include = (bool)(StringUtil.StringSearch( AV39TokenIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_name, 1) > 0);
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseaccesstoken_name)) )
                  {
                     // The user-info access-token and user-id flags search the user-info list for
                     // names stored from the TokenRes-AccessToken and TokenRes-UserId rows.
                     AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_include = (bool)(StringUtil.StringSearch( AV40UserInfoIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseaccesstoken_name, 1) > 0);
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name)) )
                  {
                     AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_include = (bool)(StringUtil.StringSearch( AV40UserInfoIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name, 1) > 0);
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name)) )
                  {
                     AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_include = (bool)(StringUtil.StringSearch( AV40UserInfoIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name, 1) > 0);
                  }
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name)) )
                  {
                     AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Userid_include = (bool)(StringUtil.StringSearch( AV40UserInfoIncludeParameters, AV29RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name, 1) > 0);
                  }
               }
               else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "Twitter") == 0 )
               {
                  AV29RepositoryAuth.gxTpr_Needusername = false;
                  AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
                  /* Using cursor P00CL15 */
                  pr_default.execute(13, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
                  // Cursor 13 reads Twitter rows, which use consumer key, consumer secret and
                  // callback URL in place of client Id, client secret and site URL.
                  while ( (pr_default.getStatus(13) != 101) )
                  {
                     A1RepId = P00CL15_A1RepId[0];
                     A752AutTypePropToken = P00CL15_A752AutTypePropToken[0];
                     A344AutTypeName = P00CL15_A344AutTypeName[0];
                     A341AutTypePropId = P00CL15_A341AutTypePropId[0];
                     A343AutTypePropValue = P00CL15_A343AutTypePropValue[0];
                     n343AutTypePropValue = P00CL15_n343AutTypePropValue[0];
                     if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ConsumerKey") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Twitter.gxTpr_Consumerkey = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "ConsumerSecret") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Twitter.gxTpr_Consumersecret = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "CallbackURL") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Twitter.gxTpr_Callbackurl = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "CallbackURLAutoCompleteVirtualDirectory") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Twitter.gxTpr_Callbackurl_autocompletevirtualdirectory = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AdditionalScope") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Twitter.gxTpr_Additionalscope = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "VersionPath") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Twitter.gxTpr_Versionpath = StringUtil.Trim( A343AutTypePropValue);
                     }
                     pr_default.readNext(13);
                  }
                  pr_default.close(13);
                  // Twitter gets version path 1.1 when none was stored.
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV29RepositoryAuth.gxTpr_Twitter.gxTpr_Versionpath)) )
                  {
                     AV29RepositoryAuth.gxTpr_Twitter.gxTpr_Versionpath = "1.1";
                  }
               }
               else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "Saml20") == 0 )
               {
                  AV29RepositoryAuth.gxTpr_Needusername = false;
                  AV29RepositoryAuth.gxTpr_Redirtoauthenticate = true;
                  /* Using cursor P00CL16 */
                  pr_default.execute(14, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
                  // Cursor 14 reads the SAML settings rows: the local site URL, its auto-complete
                  // flag, and the single logout endpoint.
                  while ( (pr_default.getStatus(14) != 101) )
                  {
                     A1RepId = P00CL16_A1RepId[0];
                     A752AutTypePropToken = P00CL16_A752AutTypePropToken[0];
                     A344AutTypeName = P00CL16_A344AutTypeName[0];
                     A341AutTypePropId = P00CL16_A341AutTypePropId[0];
                     A343AutTypePropValue = P00CL16_A343AutTypePropValue[0];
                     n343AutTypePropValue = P00CL16_n343AutTypePropValue[0];
                     if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "LocalSiteURL") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Saml.gxTpr_Localsiteurl = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "LocalSiteURLAutoCompleteVirtualDirectory") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Saml.gxTpr_Localsiteurl_autocompletevirtualdirectory = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "SingleLogoutEndpoint") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Saml.gxTpr_Singlelogoutendpoint = StringUtil.Trim( A343AutTypePropValue);
                     }
                     pr_default.readNext(14);
                  }
                  pr_default.close(14);
                  // Second SAML pass: rows whose token is the name of the response field to read.
                  /* Using cursor P00CL17 */
                  pr_default.execute(15, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
                  // Cursor 15 fills the P00CL17_ buffers for the second SAML pass.
                  while ( (pr_default.getStatus(15) != 101) )
                  {
                     A1RepId = P00CL17_A1RepId[0];
                     A752AutTypePropToken = P00CL17_A752AutTypePropToken[0];
                     A344AutTypeName = P00CL17_A344AutTypeName[0];
                     A341AutTypePropId = P00CL17_A341AutTypePropId[0];
                     A343AutTypePropValue = P00CL17_A343AutTypePropValue[0];
                     n343AutTypePropValue = P00CL17_n343AutTypePropValue[0];
                     // This pass stores only response field names. The row value is used only for
                     // user properties.
                     if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserEmail") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuseremail_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserExternalId") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserexternalid_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserName") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseusername_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserFirstName") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserfirstname_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserLastName") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserlastname_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserBirthday") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserbirthday_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserURLImage") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserurlimage_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserURLProfile") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserurlprofile_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserLanguage") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserlanguage_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserTimeZone") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseusertimezone_name = StringUtil.Trim( A752AutTypePropToken);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserProperty") == 0 )
                     {
                        // SAML user properties are built the same way as the OAuth ones: the
                        // lowered token as Id and the trimmed value as value.
                        AV43PropertySimpleSDT = new SdtPropertySimpleSDT(context);
                        AV43PropertySimpleSDT.gxTpr_Id = StringUtil.Trim( StringUtil.Lower( A752AutTypePropToken));
                        AV43PropertySimpleSDT.gxTpr_Value = StringUtil.Trim( A343AutTypePropValue);
                        AV29RepositoryAuth.gxTpr_Saml.gxTpr_Userinfo.gxTpr_Responseuserproperties.Add(AV43PropertySimpleSDT, 0);
                     }
                     pr_default.readNext(15);
                  }
                  pr_default.close(15);
               }
               else if ( StringUtil.StrCmp(AV29RepositoryAuth.gxTpr_Type, "OTP") == 0 )
               {
                  AV29RepositoryAuth.gxTpr_Needusername = true;
                  AV29RepositoryAuth.gxTpr_Redirtoauthenticate = false;
                  /* Using cursor P00CL18 */
                  pr_default.execute(16, new Object[] {A1RepId, AV29RepositoryAuth.gxTpr_Name, AV25RepAutTypePropToken});
                  // Cursor 16 reads OTP rows: generation type and custom event, code length and
                  // digits-only flag, expiry, lock and block thresholds, the three event names,
                  // and the mail subject and body.
                  while ( (pr_default.getStatus(16) != 101) )
                  {
                     A1RepId = P00CL18_A1RepId[0];
                     A752AutTypePropToken = P00CL18_A752AutTypePropToken[0];
                     A344AutTypeName = P00CL18_A344AutTypeName[0];
                     A341AutTypePropId = P00CL18_A341AutTypePropId[0];
                     A343AutTypePropValue = P00CL18_A343AutTypePropValue[0];
                     n343AutTypePropValue = P00CL18_n343AutTypePropValue[0];
                     if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Impersonate = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "GenerationType") == 0 )
                     {
                        // The generation type and its custom event name are trimmed text. Nothing
                        // here checks them against a fixed list.
                        AV29RepositoryAuth.gxTpr_Otp.gxTpr_Generationtype = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "GenerationTypeCustomEventGenerateCode") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Otp.gxTpr_Generationtype_customeventgeneratecode = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AutogeneratedCodeLength") == 0 )
                     {
                        // Code length and expiration timeout are narrowed to int; the unlock time
                        // and the two retry thresholds to short.
                        AV29RepositoryAuth.gxTpr_Otp.gxTpr_Autogeneratedcodelength = (int)(NumberUtil.Val( A343AutTypePropValue, "."));
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "GenerateCodeOnlyNumbers") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
                        {
                           AV29RepositoryAuth.gxTpr_Otp.gxTpr_Generatecodeonlynumbers = true;
                        }
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "CodeExpirationTimeout") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Otp.gxTpr_Codeexpirationtimeout = (int)(NumberUtil.Val( A343AutTypePropValue, "."));
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "AutomaticOTPUnlockTime") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Otp.gxTpr_Automaticotpunlocktime = (short)(NumberUtil.Val( A343AutTypePropValue, "."));
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "NumberUnsuccessfulRetriesToLockOTP") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Otp.gxTpr_Numberunsuccessfulretriestolockotp = (short)(NumberUtil.Val( A343AutTypePropValue, "."));
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "NumberUnsuccessfulRetriesToBlockUser") == 0 )
                     {
                        // The NumberUnsuccessfulRetriesToBlockUser row fills the field named for
                        // blocking users based on OTP locks.
                        AV29RepositoryAuth.gxTpr_Otp.gxTpr_Numberunsuccessfulretriestoblockuserbasedofotplocks = (short)(NumberUtil.Val( A343AutTypePropValue, "."));
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "EventValidUser") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Otp.gxTpr_Eventvaliduser = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "EventSendCode") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Otp.gxTpr_Eventsendcode = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "EventValidateCode") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Otp.gxTpr_Eventvalidatecode = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "MailMessageSubject") == 0 )
                     {
                        AV29RepositoryAuth.gxTpr_Otp.gxTpr_Mailmessagesubject = StringUtil.Trim( A343AutTypePropValue);
                     }
                     else if ( StringUtil.StrCmp(A341AutTypePropId, "MailMessageBodyHTML") == 0 )
                     {
                        // The HTML mail body is kept untrimmed, unlike the subject.
                        AV29RepositoryAuth.gxTpr_Otp.gxTpr_Mailmessagebodyhtml = A343AutTypePropValue;
                     }
                     pr_default.readNext(16);
                  }
                  pr_default.close(16);
               }
               // The two-factor settings are read for every type, after its own settings.
               S124 ();
               // The entry is appended only after S124 has run for it. Because a new object is
               // built for each type, every appended entry is a separate object.
               AV12CacheRepository.gxTpr_Authentications.Add(AV29RepositoryAuth, 0);
            }
            // readNext on cursor 2 moves to the next authentication type. Its buffers are separate
            // from those of the per-type cursors, so they are not overwritten while the current
            // type is loaded.
            pr_default.readNext(2);
         }
         pr_default.close(2);
      }

      /// <summary>
      /// Creates the output objects and a one-element buffer array for every cursor column, then
      /// hands the buffers to a DataStoreProvider in a fixed order. The k-th inner array receives
      /// the columns of cursor k, so execute(0) fills the P00CL2_ arrays, execute(1) the P00CL3_
      /// arrays, and execute(11) the P00CL13_ arrays. Reordering either the inner arrays or their
      /// column lists breaks every read.
      /// </summary>
      public override void initialize( )
      {
         AV12CacheRepository = new SdtCacheRepository(context);
         AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         // Text buffers start as one blank element, numeric ones as one zero element, and flag
         // buffers as one false element, so element 0 exists before the first fetch.
         P00CL2_A285RepGUID = new string[] {""} ;
         P00CL2_A200RepVer = new string[] {""} ;
         P00CL2_A201RepUpg = new string[] {""} ;
         P00CL2_A1RepId = new int[1] ;
         P00CL2_A438RepNameSpace = new string[] {""} ;
         P00CL2_A446RepName = new string[] {""} ;
         P00CL2_A225RepDsc = new string[] {""} ;
         P00CL2_n225RepDsc = new bool[] {false} ;
         P00CL2_A202RepDefAutTypeName = new string[] {""} ;
         P00CL2_n202RepDefAutTypeName = new bool[] {false} ;
         P00CL2_A993RepUserIdentification = new string[] {""} ;
         P00CL2_A723RepUserTimeToUnblock = new int[1] ;
         P00CL2_A738RepUserEmailUnique = new bool[] {false} ;
         P00CL2_A908RepAllowOauthAccess = new bool[] {false} ;
         P00CL2_A206RepGenAud = new string[] {""} ;
         P00CL2_A282RepGenSesSta = new string[] {""} ;
         P00CL2_A204RepUserActType = new string[] {""} ;
         P00CL2_A205RepUserActTimeOut = new short[1] ;
         P00CL2_A308RepUserRemMeType = new string[] {""} ;
         P00CL2_A280RepUserRemMeTimeOut = new short[1] ;
         P00CL2_A501RepUserRecPwdKeyTimeOut = new short[1] ;
         P00CL2_A284RepUserChrMinLog = new short[1] ;
         P00CL2_A547RepUserAttLogLockUser = new short[1] ;
         P00CL2_A548RepUserAttLogLockSession = new short[1] ;
         P00CL2_A1038RepUserSessionCacheTimeout = new int[1] ;
         P00CL2_A722RepUserEmailSecAdm = new string[] {""} ;
         P00CL2_n722RepUserEmailSecAdm = new bool[] {false} ;
         P00CL2_A288RepCanRegUser = new bool[] {false} ;
         P00CL2_A309RepGiveAnoSes = new bool[] {false} ;
         P00CL2_A994RepKeepSesOnlyOriIP = new bool[] {false} ;
         P00CL2_A366RepAnoUserGUID = new string[] {""} ;
         P00CL2_n366RepAnoUserGUID = new bool[] {false} ;
         P00CL2_A367RepDefRoleId = new long[1] ;
         P00CL2_n367RepDefRoleId = new bool[] {false} ;
         P00CL2_A208RepDefSecPolId = new int[1] ;
         P00CL2_n208RepDefSecPolId = new bool[] {false} ;
         P00CL2_A519RepUserReqPwd = new bool[] {false} ;
         P00CL2_A520RepUserReqEmail = new bool[] {false} ;
         P00CL2_A521RepUserReqFirstName = new bool[] {false} ;
         P00CL2_A522RepUserReqLastName = new bool[] {false} ;
         P00CL2_A523RepUserReqBir = new bool[] {false} ;
         P00CL2_A524RepUserReqGen = new bool[] {false} ;
         P00CL2_A525RepUserReqPhone = new bool[] {false} ;
         P00CL2_A526RepUserReqAddress = new bool[] {false} ;
         P00CL2_A527RepUserReqCity = new bool[] {false} ;
         P00CL2_A528RepUserReqState = new bool[] {false} ;
         P00CL2_A529RepUserReqCountry = new bool[] {false} ;
         P00CL2_A530RepUserReqPostCode = new bool[] {false} ;
         P00CL2_A531RepUserReqLng = new bool[] {false} ;
         P00CL2_A532RepUserReqTimeZone = new bool[] {false} ;
         P00CL2_A533RepUserReqPhoto = new bool[] {false} ;
         P00CL3_A1RepId = new int[1] ;
         P00CL3_A700RepPropToken = new string[] {""} ;
         P00CL3_A226RepPropId = new string[] {""} ;
         P00CL3_A227RepPropVal = new string[] {""} ;
         P00CL3_n227RepPropVal = new bool[] {false} ;
         P00CL4_A1RepId = new int[1] ;
         P00CL4_A357AutTypeIsEna = new bool[] {false} ;
         P00CL4_A340AutTypeType = new string[] {""} ;
         P00CL4_A272AutTypeFunc = new string[] {""} ;
         P00CL4_A344AutTypeName = new string[] {""} ;
         P00CL4_A356AutTypeDsc = new string[] {""} ;
         P00CL4_n356AutTypeDsc = new bool[] {false} ;
         P00CL5_A1RepId = new int[1] ;
         P00CL5_A752AutTypePropToken = new string[] {""} ;
         P00CL5_A344AutTypeName = new string[] {""} ;
         P00CL5_A341AutTypePropId = new string[] {""} ;
         P00CL5_A343AutTypePropValue = new string[] {""} ;
         P00CL5_n343AutTypePropValue = new bool[] {false} ;
         P00CL6_A1RepId = new int[1] ;
         P00CL6_A752AutTypePropToken = new string[] {""} ;
         P00CL6_A344AutTypeName = new string[] {""} ;
         P00CL6_A341AutTypePropId = new string[] {""} ;
         P00CL6_A343AutTypePropValue = new string[] {""} ;
         P00CL6_n343AutTypePropValue = new bool[] {false} ;
         P00CL7_A1RepId = new int[1] ;
         P00CL7_A752AutTypePropToken = new string[] {""} ;
         P00CL7_A344AutTypeName = new string[] {""} ;
         P00CL7_A341AutTypePropId = new string[] {""} ;
         P00CL7_A343AutTypePropValue = new string[] {""} ;
         P00CL7_n343AutTypePropValue = new bool[] {false} ;
         P00CL8_A1RepId = new int[1] ;
         P00CL8_A752AutTypePropToken = new string[] {""} ;
         P00CL8_A344AutTypeName = new string[] {""} ;
         P00CL8_A341AutTypePropId = new string[] {""} ;
         P00CL8_A343AutTypePropValue = new string[] {""} ;
         P00CL8_n343AutTypePropValue = new bool[] {false} ;
         P00CL9_A1RepId = new int[1] ;
         P00CL9_A752AutTypePropToken = new string[] {""} ;
         P00CL9_A344AutTypeName = new string[] {""} ;
         P00CL9_A341AutTypePropId = new string[] {""} ;
         P00CL9_A343AutTypePropValue = new string[] {""} ;
         P00CL9_n343AutTypePropValue = new bool[] {false} ;
         P00CL10_A1RepId = new int[1] ;
         P00CL10_A752AutTypePropToken = new string[] {""} ;
         P00CL10_A344AutTypeName = new string[] {""} ;
         P00CL10_A341AutTypePropId = new string[] {""} ;
         P00CL10_A343AutTypePropValue = new string[] {""} ;
         P00CL10_n343AutTypePropValue = new bool[] {false} ;
         P00CL11_A1RepId = new int[1] ;
         P00CL11_A752AutTypePropToken = new string[] {""} ;
         P00CL11_A344AutTypeName = new string[] {""} ;
         P00CL11_A341AutTypePropId = new string[] {""} ;
         P00CL11_A343AutTypePropValue = new string[] {""} ;
         P00CL11_n343AutTypePropValue = new bool[] {false} ;
         P00CL12_A1RepId = new int[1] ;
         P00CL12_A752AutTypePropToken = new string[] {""} ;
         P00CL12_A344AutTypeName = new string[] {""} ;
         P00CL12_A341AutTypePropId = new string[] {""} ;
         P00CL12_A343AutTypePropValue = new string[] {""} ;
         P00CL12_n343AutTypePropValue = new bool[] {false} ;
         P00CL13_A1RepId = new int[1] ;
         P00CL13_A752AutTypePropToken = new string[] {""} ;
         P00CL13_A344AutTypeName = new string[] {""} ;
         P00CL13_A341AutTypePropId = new string[] {""} ;
         P00CL13_A343AutTypePropValue = new string[] {""} ;
         P00CL13_n343AutTypePropValue = new bool[] {false} ;
         P00CL14_A1RepId = new int[1] ;
         P00CL14_A752AutTypePropToken = new string[] {""} ;
         P00CL14_A344AutTypeName = new string[] {""} ;
         P00CL14_A341AutTypePropId = new string[] {""} ;
         P00CL14_A343AutTypePropValue = new string[] {""} ;
         P00CL14_n343AutTypePropValue = new bool[] {false} ;
         P00CL15_A1RepId = new int[1] ;
         P00CL15_A752AutTypePropToken = new string[] {""} ;
         P00CL15_A344AutTypeName = new string[] {""} ;
         P00CL15_A341AutTypePropId = new string[] {""} ;
         P00CL15_A343AutTypePropValue = new string[] {""} ;
         P00CL15_n343AutTypePropValue = new bool[] {false} ;
         P00CL16_A1RepId = new int[1] ;
         P00CL16_A752AutTypePropToken = new string[] {""} ;
         P00CL16_A344AutTypeName = new string[] {""} ;
         P00CL16_A341AutTypePropId = new string[] {""} ;
         P00CL16_A343AutTypePropValue = new string[] {""} ;
         P00CL16_n343AutTypePropValue = new bool[] {false} ;
         P00CL17_A1RepId = new int[1] ;
         P00CL17_A752AutTypePropToken = new string[] {""} ;
         P00CL17_A344AutTypeName = new string[] {""} ;
         P00CL17_A341AutTypePropId = new string[] {""} ;
         P00CL17_A343AutTypePropValue = new string[] {""} ;
         P00CL17_n343AutTypePropValue = new bool[] {false} ;
         P00CL18_A1RepId = new int[1] ;
         P00CL18_A752AutTypePropToken = new string[] {""} ;
         P00CL18_A344AutTypeName = new string[] {""} ;
         P00CL18_A341AutTypePropId = new string[] {""} ;
         P00CL18_A343AutTypePropValue = new string[] {""} ;
         P00CL18_n343AutTypePropValue = new bool[] {false} ;
         // Buffer sets P00CL19 to P00CL23 belong to cursors 17 through 22 of the same provider.
         // None of the loops in executePrivate or S111 opens them.
         P00CL19_A286UserGUID = new string[] {""} ;
         P00CL19_A1RepId = new int[1] ;
         P00CL20_A1RepId = new int[1] ;
         P00CL20_A261RepConName = new string[] {""} ;
         P00CL20_A307RepConUser = new string[] {""} ;
         P00CL20_A264RepConKey = new string[] {""} ;
         P00CL20_A290RepConPwd = new string[] {""} ;
         P00CL20_A776RepConLng = new string[] {""} ;
         P00CL20_A295RepConSrvSpecify = new bool[] {false} ;
         P00CL20_A306RepConChaExpire = new int[1] ;
         P00CL20_A278RepConChaDate = new DateTime[] {DateTime.MinValue} ;
         P00CL20_n278RepConChaDate = new bool[] {false} ;
         P00CL20_A305RepConChaSrv = new string[] {""} ;
         P00CL20_n305RepConChaSrv = new bool[] {false} ;
         P00CL20_A265RepConCha = new string[] {""} ;
         P00CL20_n265RepConCha = new bool[] {false} ;
         P00CL21_A341AutTypePropId = new string[] {""} ;
         P00CL21_A344AutTypeName = new string[] {""} ;
         P00CL21_A1RepId = new int[1] ;
         P00CL21_A752AutTypePropToken = new string[] {""} ;
         P00CL21_A343AutTypePropValue = new string[] {""} ;
         P00CL21_n343AutTypePropValue = new bool[] {false} ;
         P00CL22_A344AutTypeName = new string[] {""} ;
         P00CL22_A1RepId = new int[1] ;
         P00CL22_A357AutTypeIsEna = new bool[] {false} ;
         P00CL22_A340AutTypeType = new string[] {""} ;
         P00CL23_A752AutTypePropToken = new string[] {""} ;
         P00CL23_A341AutTypePropId = new string[] {""} ;
         P00CL23_A343AutTypePropValue = new string[] {""} ;
         P00CL23_n343AutTypePropValue = new bool[] {false} ;
         // Row fields and working strings start blank before any row has been read.
         A200RepVer = "";
         A201RepUpg = "";
         A202RepDefAutTypeName = "";
         A204RepUserActType = "";
         A206RepGenAud = "";
         A225RepDsc = "";
         A226RepPropId = "";
         A227RepPropVal = "";
         A261RepConName = "";
         A264RepConKey = "";
         A265RepConCha = "";
         A272AutTypeFunc = "";
         A278RepConChaDate = (DateTime)(DateTime.MinValue);
         A282RepGenSesSta = "";
         A285RepGUID = "";
         A286UserGUID = "";
         A290RepConPwd = "";
         A305RepConChaSrv = "";
         A307RepConUser = "";
         A308RepUserRemMeType = "";
         A340AutTypeType = "";
         A341AutTypePropId = "";
         A343AutTypePropValue = "";
         A344AutTypeName = "";
         A356AutTypeDsc = "";
         A366RepAnoUserGUID = "";
         A438RepNameSpace = "";
         A446RepName = "";
         A700RepPropToken = "";
         A722RepUserEmailSecAdm = "";
         A752AutTypePropToken = "";
         A776RepConLng = "";
         A993RepUserIdentification = "";
         AV24RepAutTypeId = "";
         AV25RepAutTypePropToken = "";
         AV28Repkey = "";
         AV37AutTypeFunc = "";
         AV38AuthorizeIncludeParameters = "";
         AV39TokenIncludeParameters = "";
         AV40UserInfoIncludeParameters = "";
         AV47GAMOTPGenerationType = "";
         // Working objects get an instance here, before first use. executePrivate and S111 still
         // replace AV29RepositoryAuth, AV34Property and AV43PropertySimpleSDT with new objects for
         // each item they store.
         AV14Error = new SdtErrorSDT(context);
         AV34Property = new SdtPropertySDT(context);
         AV29RepositoryAuth = new SdtCacheRepository_Authentication(context);
         AV43PropertySimpleSDT = new SdtPropertySimpleSDT(context);
         AV35ConnectionSrv = new SdtCacheConnectionSrv(context);
         AV46TwoFactorAuthenticationSDT = new SdtRepositoryTwoFactorAuthenticationSDT(context);
         // The provider wraps the cursor definitions of gamloadrepositorycache__default. The array
         // passed after them must list the buffer sets in the same order as those cursors.
         pr_default = new DataStoreProvider(context, new gamloadrepositorycache__default(),
            new Object[][] {
                new Object[] {
               P00CL2_A285RepGUID, P00CL2_A200RepVer, P00CL2_A201RepUpg, P00CL2_A1RepId, P00CL2_A438RepNameSpace, P00CL2_A446RepName, P00CL2_A225RepDsc, P00CL2_n225RepDsc, P00CL2_A202RepDefAutTypeName, P00CL2_n202RepDefAutTypeName, P00CL2_A993RepUserIdentification, P00CL2_A723RepUserTimeToUnblock, P00CL2_A738RepUserEmailUnique, P00CL2_A908RepAllowOauthAccess, P00CL2_A206RepGenAud, P00CL2_A282RepGenSesSta, P00CL2_A204RepUserActType, P00CL2_A205RepUserActTimeOut, P00CL2_A308RepUserRemMeType, P00CL2_A280RepUserRemMeTimeOut, P00CL2_A501RepUserRecPwdKeyTimeOut, P00CL2_A284RepUserChrMinLog, P00CL2_A547RepUserAttLogLockUser, P00CL2_A548RepUserAttLogLockSession, P00CL2_A1038RepUserSessionCacheTimeout, P00CL2_A722RepUserEmailSecAdm, P00CL2_n722RepUserEmailSecAdm, P00CL2_A288RepCanRegUser, P00CL2_A309RepGiveAnoSes, P00CL2_A994RepKeepSesOnlyOriIP, P00CL2_A366RepAnoUserGUID, P00CL2_n366RepAnoUserGUID, P00CL2_A367RepDefRoleId, P00CL2_n367RepDefRoleId, P00CL2_A208RepDefSecPolId, P00CL2_n208RepDefSecPolId, P00CL2_A519RepUserReqPwd, P00CL2_A520RepUserReqEmail, P00CL2_A521RepUserReqFirstName, P00CL2_A522RepUserReqLastName, P00CL2_A523RepUserReqBir, P00CL2_A524RepUserReqGen, P00CL2_A525RepUserReqPhone, P00CL2_A526RepUserReqAddress, P00CL2_A527RepUserReqCity, P00CL2_A528RepUserReqState, P00CL2_A529RepUserReqCountry, P00CL2_A530RepUserReqPostCode, P00CL2_A531RepUserReqLng, P00CL2_A532RepUserReqTimeZone, P00CL2_A533RepUserReqPhoto
               }
                , new Object[] {
               P00CL3_A1RepId, P00CL3_A700RepPropToken, P00CL3_A226RepPropId, P00CL3_A227RepPropVal, P00CL3_n227RepPropVal
               }
                , new Object[] {
               P00CL4_A1RepId, P00CL4_A357AutTypeIsEna, P00CL4_A340AutTypeType, P00CL4_A272AutTypeFunc, P00CL4_A344AutTypeName, P00CL4_A356AutTypeDsc, P00CL4_n356AutTypeDsc
               }
                , new Object[] {
               P00CL5_A1RepId, P00CL5_A752AutTypePropToken, P00CL5_A344AutTypeName, P00CL5_A341AutTypePropId, P00CL5_A343AutTypePropValue, P00CL5_n343AutTypePropValue
               }
                , new Object[] {
               P00CL6_A1RepId, P00CL6_A752AutTypePropToken, P00CL6_A344AutTypeName, P00CL6_A341AutTypePropId, P00CL6_A343AutTypePropValue, P00CL6_n343AutTypePropValue
               }
                , new Object[] {
               P00CL7_A1RepId, P00CL7_A752AutTypePropToken, P00CL7_A344AutTypeName, P00CL7_A341AutTypePropId, P00CL7_A343AutTypePropValue, P00CL7_n343AutTypePropValue
               }
                , new Object[] {
               P00CL8_A1RepId, P00CL8_A752AutTypePropToken, P00CL8_A344AutTypeName, P00CL8_A341AutTypePropId, P00CL8_A343AutTypePropValue, P00CL8_n343AutTypePropValue
               }
                , new Object[] {
               P00CL9_A1RepId, P00CL9_A752AutTypePropToken, P00CL9_A344AutTypeName, P00CL9_A341AutTypePropId, P00CL9_A343AutTypePropValue, P00CL9_n343AutTypePropValue
               }
                , new Object[] {
               P00CL10_A1RepId, P00CL10_A752AutTypePropToken, P00CL10_A344AutTypeName, P00CL10_A341AutTypePropId, P00CL10_A343AutTypePropValue, P00CL10_n343AutTypePropValue
               }
                , new Object[] {
               P00CL11_A1RepId, P00CL11_A752AutTypePropToken, P00CL11_A344AutTypeName, P00CL11_A341AutTypePropId, P00CL11_A343AutTypePropValue, P00CL11_n343AutTypePropValue
               }
                , new Object[] {
               P00CL12_A1RepId, P00CL12_A752AutTypePropToken, P00CL12_A344AutTypeName, P00CL12_A341AutTypePropId, P00CL12_A343AutTypePropValue, P00CL12_n343AutTypePropValue
               }
                , new Object[] {
               P00CL13_A1RepId, P00CL13_A752AutTypePropToken, P00CL13_A344AutTypeName, P00CL13_A341AutTypePropId, P00CL13_A343AutTypePropValue, P00CL13_n343AutTypePropValue
               }
                , new Object[] {
               P00CL14_A1RepId, P00CL14_A752AutTypePropToken, P00CL14_A344AutTypeName, P00CL14_A341AutTypePropId, P00CL14_A343AutTypePropValue, P00CL14_n343AutTypePropValue
               }
                , new Object[] {
               P00CL15_A1RepId, P00CL15_A752AutTypePropToken, P00CL15_A344AutTypeName, P00CL15_A341AutTypePropId, P00CL15_A343AutTypePropValue, P00CL15_n343AutTypePropValue
               }
                , new Object[] {
               P00CL16_A1RepId, P00CL16_A752AutTypePropToken, P00CL16_A344AutTypeName, P00CL16_A341AutTypePropId, P00CL16_A343AutTypePropValue, P00CL16_n343AutTypePropValue
               }
                , new Object[] {
               P00CL17_A1RepId, P00CL17_A752AutTypePropToken, P00CL17_A344AutTypeName, P00CL17_A341AutTypePropId, P00CL17_A343AutTypePropValue, P00CL17_n343AutTypePropValue
               }
                , new Object[] {
               P00CL18_A1RepId, P00CL18_A752AutTypePropToken, P00CL18_A344AutTypeName, P00CL18_A341AutTypePropId, P00CL18_A343AutTypePropValue, P00CL18_n343AutTypePropValue
               }
                , new Object[] {
               P00CL19_A286UserGUID, P00CL19_A1RepId
               }
                , new Object[] {
               P00CL20_A1RepId, P00CL20_A261RepConName, P00CL20_A307RepConUser, P00CL20_A264RepConKey, P00CL20_A290RepConPwd, P00CL20_A776RepConLng, P00CL20_A295RepConSrvSpecify, P00CL20_A306RepConChaExpire, P00CL20_A278RepConChaDate, P00CL20_n278RepConChaDate, P00CL20_A305RepConChaSrv, P00CL20_n305RepConChaSrv, P00CL20_A265RepConCha, P00CL20_n265RepConCha
               }
                , new Object[] {
               P00CL21_A341AutTypePropId, P00CL21_A344AutTypeName, P00CL21_A1RepId, P00CL21_A752AutTypePropToken, P00CL21_A343AutTypePropValue, P00CL21_n343AutTypePropValue
               }
                , new Object[] {
               P00CL22_A344AutTypeName, P00CL22_A1RepId, P00CL22_A357AutTypeIsEna, P00CL22_A340AutTypeType
               }
                , new Object[] {
               P00CL23_A752AutTypePropToken, P00CL23_A341AutTypePropId, P00CL23_A343AutTypePropValue, P00CL23_n343AutTypePropValue
               }
            }
         );
      }

      /// <summary>
      /// Fields with the A prefix mirror the current cursor row and are overwritten by every fetch.
      /// Their values survive only where they have been copied into the cache object.
      /// </summary>
      private short A205RepUserActTimeOut ;
      private short A280RepUserRemMeTimeOut ;
      private short A501RepUserRecPwdKeyTimeOut ;
      private short A284RepUserChrMinLog ;
      private short A547RepUserAttLogLockUser ;
      private short A548RepUserAttLogLockSession ;
      /// <summary>
      /// 1 once the repository row has been found, 0 otherwise. It is checked right after cursor 0
      /// closes.
      /// </summary>
      private short AV50GXLvl1 ;
      private int A723RepUserTimeToUnblock ;
      private int A1038RepUserSessionCacheTimeout ;
      private int A208RepDefSecPolId ;
      private long A367RepDefRoleId ;
      private string A285RepGUID ;
      private string A200RepVer ;
      private string A201RepUpg ;
      private string A438RepNameSpace ;
      private string A446RepName ;
      private string A225RepDsc ;
      private string A202RepDefAutTypeName ;
      private string A993RepUserIdentification ;
      private string A206RepGenAud ;
      private string A282RepGenSesSta ;
      private string A204RepUserActType ;
      private string A308RepUserRemMeType ;
      private string A722RepUserEmailSecAdm ;
      private string A366RepAnoUserGUID ;
      private string A700RepPropToken ;
      private string A226RepPropId ;
      private string A227RepPropVal ;
      private string A272AutTypeFunc ;
      private string A356AutTypeDsc ;
      /// <summary>
      /// The key from gamreturnrepositorykey. Its trimmed form becomes the cache Key, which
      /// decrypts the mail server password.
      /// </summary>
      private string AV28Repkey ;
      private string AV24RepAutTypeId ;
      private string AV37AutTypeFunc ;
      /// <summary>
      /// Set to "*" once per type in S111 before that type's cursors open, and passed to each of
      /// them.
      /// </summary>
      private string AV25RepAutTypePropToken ;
      /// <summary>
      /// The include lists read from the second OAuth pass. They are reset for each OAuth entry and
      /// compared against the parameter names.
      /// </summary>
      private string AV38AuthorizeIncludeParameters ;
      private string AV39TokenIncludeParameters ;
      private string AV40UserInfoIncludeParameters ;
      /// <summary>
      /// The requested repository GUID, used both as the parameter of cursor 0 and in the not-found
      /// message.
      /// </summary>
      private string AV30RepositoryGUID ;
      private bool n225RepDsc ;
      private bool n202RepDefAutTypeName ;
      private bool A738RepUserEmailUnique ;
      private bool A908RepAllowOauthAccess ;
      private bool n722RepUserEmailSecAdm ;
      private bool A288RepCanRegUser ;
      private bool A309RepGiveAnoSes ;
      private bool A994RepKeepSesOnlyOriIP ;
      private bool n366RepAnoUserGUID ;
      private bool n367RepDefRoleId ;
      private bool n208RepDefSecPolId ;
      private bool A519RepUserReqPwd ;
      private bool A520RepUserReqEmail ;
      private bool A521RepUserReqFirstName ;
      private bool A522RepUserReqLastName ;
      private bool A523RepUserReqBir ;
      private bool A524RepUserReqGen ;
      private bool A525RepUserReqPhone ;
      private bool A526RepUserReqAddress ;
      private bool A527RepUserReqCity ;
      private bool A528RepUserReqState ;
      private bool A529RepUserReqCountry ;
      private bool A530RepUserReqPostCode ;
      private bool A531RepUserReqLng ;
      private bool A532RepUserReqTimeZone ;
      private bool A533RepUserReqPhoto ;
      private bool n227RepPropVal ;
      private bool n356AutTypeDsc ;
      /// <summary>
      /// The caller's request to store the loaded cache through gamapirepositorycache. It is
      /// honoured only when no error was recorded.
      /// </summary>
      private bool AV44SaveCache ;
      /// <summary>
      /// True until S111 meets the first accepted authentication type.
      /// </summary>
      private bool AV17FirstAuthType ;
      /// <summary>
      /// Data stores looked up by name in the constructor.
      /// </summary>
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// One-element buffer arrays; the provider writes each fetched column into element 0.
      /// </summary>
      private string[] P00CL2_A285RepGUID ;
      private string[] P00CL2_A200RepVer ;
      private string[] P00CL2_A201RepUpg ;
      private int[] P00CL2_A1RepId ;
      private string[] P00CL2_A438RepNameSpace ;
      private string[] P00CL2_A446RepName ;
      private string[] P00CL2_A225RepDsc ;
      private bool[] P00CL2_n225RepDsc ;
      private string[] P00CL2_A202RepDefAutTypeName ;
      private bool[] P00CL2_n202RepDefAutTypeName ;
      private string[] P00CL2_A993RepUserIdentification ;
      private int[] P00CL2_A723RepUserTimeToUnblock ;
      private bool[] P00CL2_A738RepUserEmailUnique ;
      private bool[] P00CL2_A908RepAllowOauthAccess ;
      private string[] P00CL2_A206RepGenAud ;
      private string[] P00CL2_A282RepGenSesSta ;
      private string[] P00CL2_A204RepUserActType ;
      private short[] P00CL2_A205RepUserActTimeOut ;
      private string[] P00CL2_A308RepUserRemMeType ;
      private short[] P00CL2_A280RepUserRemMeTimeOut ;
      private short[] P00CL2_A501RepUserRecPwdKeyTimeOut ;
      private short[] P00CL2_A284RepUserChrMinLog ;
      private short[] P00CL2_A547RepUserAttLogLockUser ;
      private short[] P00CL2_A548RepUserAttLogLockSession ;
      private int[] P00CL2_A1038RepUserSessionCacheTimeout ;
      private string[] P00CL2_A722RepUserEmailSecAdm ;
      private bool[] P00CL2_n722RepUserEmailSecAdm ;
      private bool[] P00CL2_A288RepCanRegUser ;
      private bool[] P00CL2_A309RepGiveAnoSes ;
      private bool[] P00CL2_A994RepKeepSesOnlyOriIP ;
      private string[] P00CL2_A366RepAnoUserGUID ;
      private bool[] P00CL2_n366RepAnoUserGUID ;
      private long[] P00CL2_A367RepDefRoleId ;
      private bool[] P00CL2_n367RepDefRoleId ;
      private int[] P00CL2_A208RepDefSecPolId ;
      private bool[] P00CL2_n208RepDefSecPolId ;
      private bool[] P00CL2_A519RepUserReqPwd ;
      private bool[] P00CL2_A520RepUserReqEmail ;
      private bool[] P00CL2_A521RepUserReqFirstName ;
      private bool[] P00CL2_A522RepUserReqLastName ;
      private bool[] P00CL2_A523RepUserReqBir ;
      private bool[] P00CL2_A524RepUserReqGen ;
      private bool[] P00CL2_A525RepUserReqPhone ;
      private bool[] P00CL2_A526RepUserReqAddress ;
      private bool[] P00CL2_A527RepUserReqCity ;
      private bool[] P00CL2_A528RepUserReqState ;
      private bool[] P00CL2_A529RepUserReqCountry ;
      private bool[] P00CL2_A530RepUserReqPostCode ;
      private bool[] P00CL2_A531RepUserReqLng ;
      private bool[] P00CL2_A532RepUserReqTimeZone ;
      private bool[] P00CL2_A533RepUserReqPhoto ;
      private int[] P00CL3_A1RepId ;
      private string[] P00CL3_A700RepPropToken ;
      private string[] P00CL3_A226RepPropId ;
      private string[] P00CL3_A227RepPropVal ;
      private bool[] P00CL3_n227RepPropVal ;
      private int[] P00CL4_A1RepId ;
      private bool[] P00CL4_A357AutTypeIsEna ;
      private string[] P00CL4_A340AutTypeType ;
      private string[] P00CL4_A272AutTypeFunc ;
      private string[] P00CL4_A344AutTypeName ;
      private string[] P00CL4_A356AutTypeDsc ;
      private bool[] P00CL4_n356AutTypeDsc ;
      private int[] P00CL5_A1RepId ;
      private string[] P00CL5_A752AutTypePropToken ;
      private string[] P00CL5_A344AutTypeName ;
      private string[] P00CL5_A341AutTypePropId ;
      private string[] P00CL5_A343AutTypePropValue ;
      private bool[] P00CL5_n343AutTypePropValue ;
      private int[] P00CL6_A1RepId ;
      private string[] P00CL6_A752AutTypePropToken ;
      private string[] P00CL6_A344AutTypeName ;
      private string[] P00CL6_A341AutTypePropId ;
      private string[] P00CL6_A343AutTypePropValue ;
      private bool[] P00CL6_n343AutTypePropValue ;
      private int[] P00CL7_A1RepId ;
      private string[] P00CL7_A752AutTypePropToken ;
      private string[] P00CL7_A344AutTypeName ;
      private string[] P00CL7_A341AutTypePropId ;
      private string[] P00CL7_A343AutTypePropValue ;
      private bool[] P00CL7_n343AutTypePropValue ;
      private int[] P00CL8_A1RepId ;
      private string[] P00CL8_A752AutTypePropToken ;
      private string[] P00CL8_A344AutTypeName ;
      private string[] P00CL8_A341AutTypePropId ;
      private string[] P00CL8_A343AutTypePropValue ;
      private bool[] P00CL8_n343AutTypePropValue ;
      private int[] P00CL9_A1RepId ;
      private string[] P00CL9_A752AutTypePropToken ;
      private string[] P00CL9_A344AutTypeName ;
      private string[] P00CL9_A341AutTypePropId ;
      private string[] P00CL9_A343AutTypePropValue ;
      private bool[] P00CL9_n343AutTypePropValue ;
      private int[] P00CL10_A1RepId ;
      private string[] P00CL10_A752AutTypePropToken ;
      private string[] P00CL10_A344AutTypeName ;
      private string[] P00CL10_A341AutTypePropId ;
      private string[] P00CL10_A343AutTypePropValue ;
      private bool[] P00CL10_n343AutTypePropValue ;
      private int[] P00CL11_A1RepId ;
      private string[] P00CL11_A752AutTypePropToken ;
      private string[] P00CL11_A344AutTypeName ;
      private string[] P00CL11_A341AutTypePropId ;
      private string[] P00CL11_A343AutTypePropValue ;
      private bool[] P00CL11_n343AutTypePropValue ;
      private int[] P00CL12_A1RepId ;
      private string[] P00CL12_A752AutTypePropToken ;
      private string[] P00CL12_A344AutTypeName ;
      private string[] P00CL12_A341AutTypePropId ;
      private string[] P00CL12_A343AutTypePropValue ;
      private bool[] P00CL12_n343AutTypePropValue ;
      private int[] P00CL13_A1RepId ;
      private string[] P00CL13_A752AutTypePropToken ;
      private string[] P00CL13_A344AutTypeName ;
      private string[] P00CL13_A341AutTypePropId ;
      private string[] P00CL13_A343AutTypePropValue ;
      private bool[] P00CL13_n343AutTypePropValue ;
      private int[] P00CL14_A1RepId ;
      private string[] P00CL14_A752AutTypePropToken ;
      private string[] P00CL14_A344AutTypeName ;
      private string[] P00CL14_A341AutTypePropId ;
      private string[] P00CL14_A343AutTypePropValue ;
      private bool[] P00CL14_n343AutTypePropValue ;
      private int[] P00CL15_A1RepId ;
      private string[] P00CL15_A752AutTypePropToken ;
      private string[] P00CL15_A344AutTypeName ;
      private string[] P00CL15_A341AutTypePropId ;
      private string[] P00CL15_A343AutTypePropValue ;
      private bool[] P00CL15_n343AutTypePropValue ;
      private int[] P00CL16_A1RepId ;
      private string[] P00CL16_A752AutTypePropToken ;
      private string[] P00CL16_A344AutTypeName ;
      private string[] P00CL16_A341AutTypePropId ;
      private string[] P00CL16_A343AutTypePropValue ;
      private bool[] P00CL16_n343AutTypePropValue ;
      private int[] P00CL17_A1RepId ;
      private string[] P00CL17_A752AutTypePropToken ;
      private string[] P00CL17_A344AutTypeName ;
      private string[] P00CL17_A341AutTypePropId ;
      private string[] P00CL17_A343AutTypePropValue ;
      private bool[] P00CL17_n343AutTypePropValue ;
      private int[] P00CL18_A1RepId ;
      private string[] P00CL18_A752AutTypePropToken ;
      private string[] P00CL18_A344AutTypeName ;
      private string[] P00CL18_A341AutTypePropId ;
      private string[] P00CL18_A343AutTypePropValue ;
      private bool[] P00CL18_n343AutTypePropValue ;
      /// <summary>
      /// Target of the out argument in executeUdp. After execute it refers to the same collection
      /// as AV15Errors.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
      /// <summary>
      /// Holder for each generic property entry built in the repository property loop. A new object
      /// is assigned for every stored row.
      /// </summary>
      private SdtPropertySDT AV34Property ;
      private SdtPropertySimpleSDT AV43PropertySimpleSDT ;
   }

}
