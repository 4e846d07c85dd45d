namespace GeneXus.Security.API {
   using System;
   using com.genexus;
   using GeneXus.Data;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   using GeneXus.Programs.genexussecuritycommon;
   public partial class gamloadrepositorycache : GXProcedure
   {
      private void executePrivate( )
      {
         AV50GXLvl1 = 0;
         /* Using cursor P00CL2 */
         pr_default.execute(0, new Object[] {AV30RepositoryGUID});
         // Only the first matching row is read: the loop always breaks after one pass, so a second
         // repository with the same GUID would be ignored.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A285RepGUID = P00CL2_A285RepGUID[0];
            A200RepVer = P00CL2_A200RepVer[0];
            A201RepUpg = P00CL2_A201RepUpg[0];
            A1RepId = P00CL2_A1RepId[0];
            A438RepNameSpace = P00CL2_A438RepNameSpace[0];
            A446RepName = P00CL2_A446RepName[0];
            A225RepDsc = P00CL2_A225RepDsc[0];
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
            // Marks that a row was found; the check after the loop uses this flag rather than the
            // cursor status to decide whether the repository is missing.
            AV50GXLvl1 = 1;
            // The key is derived from the repository version and upgrade values, not from the
            // GUID, so changing either column changes the key used later to decrypt the mail
            // password.
            new gamreturnrepositorykey(context ).execute( "", A200RepVer, "", A201RepUpg, out  AV28Repkey) ;
            AV12CacheRepository.gxTpr_Key = StringUtil.Trim( AV28Repkey);
            AV12CacheRepository.gxTpr_Id = A1RepId;
            AV12CacheRepository.gxTpr_Guid = StringUtil.Trim( A285RepGUID);
            AV12CacheRepository.gxTpr_Namespace = StringUtil.Trim( A438RepNameSpace);
            AV12CacheRepository.gxTpr_Name = StringUtil.Trim( A446RepName);
            AV12CacheRepository.gxTpr_Description = StringUtil.Trim( A225RepDsc);
            AV12CacheRepository.gxTpr_Defaultauthenticationtypename = StringUtil.Trim( StringUtil.Lower( A202RepDefAutTypeName));
            AV12CacheRepository.gxTpr_Useridentification = A993RepUserIdentification;
            AV12CacheRepository.gxTpr_Gamunblockusertimeout = (short)(A723RepUserTimeToUnblock);
            AV12CacheRepository.gxTpr_Useremailisunique = A738RepUserEmailUnique;
            AV12CacheRepository.gxTpr_Allowoauthaccess = A908RepAllowOauthAccess;
            AV12CacheRepository.gxTpr_Generateauditory = StringUtil.Trim( A206RepGenAud);
            AV12CacheRepository.gxTpr_Generatesessionstatistics = StringUtil.Trim( A282RepGenSesSta);
            AV12CacheRepository.gxTpr_Useractivationmethod = A204RepUserActType;
            AV12CacheRepository.gxTpr_Userautomaticactivationtimeout = A205RepUserActTimeOut;
            AV12CacheRepository.gxTpr_Userremembermetype = StringUtil.Trim( A308RepUserRemMeType);
            AV12CacheRepository.gxTpr_Userremembermetimeout = A280RepUserRemMeTimeOut;
            AV12CacheRepository.gxTpr_Userrecoverypasswordkeytimeout = A501RepUserRecPwdKeyTimeOut;
            AV12CacheRepository.gxTpr_Minimumamountcharactersinlogin = A284RepUserChrMinLog;
            AV12CacheRepository.gxTpr_Loginattemptstolockuser = A547RepUserAttLogLockUser;
            AV12CacheRepository.gxTpr_Loginattemptstolocksession = A548RepUserAttLogLockSession;
            AV12CacheRepository.gxTpr_Usersessioncachetimeout = A1038RepUserSessionCacheTimeout;
            AV12CacheRepository.gxTpr_Securityadministratoremail = StringUtil.Trim( A722RepUserEmailSecAdm);
            AV12CacheRepository.gxTpr_Canregisterusers = A288RepCanRegUser;
            AV12CacheRepository.gxTpr_Giveanonymoussession = A309RepGiveAnoSes;
            AV12CacheRepository.gxTpr_Sessionexpiresonipchange = A994RepKeepSesOnlyOriIP;
            AV12CacheRepository.gxTpr_Anonymoususerguid = StringUtil.Trim( A366RepAnoUserGUID);
            AV12CacheRepository.gxTpr_Defaultroleid = A367RepDefRoleId;
            AV12CacheRepository.gxTpr_Defaultsecuritypolicyid = A208RepDefSecPolId;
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
            break;
         }
         pr_default.close(0);
         // No row for the GUID: the cache object is replaced with a fresh empty one and error code
         // 2 is added with the GUID filled into the message, so callers never see partly loaded
         // values.
         if ( AV50GXLvl1 == 0 )
         {
            AV12CacheRepository = new GeneXus.Security.API.SdtCacheRepository(context);
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 2;
            AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code), AV30RepositoryGUID, "", "", "", "", "", "", "", "");
            AV15Errors.Add(AV14Error, 0);
         }
         // Defaults, properties and saving run only when no error is present, including any errors
         // that came in before this point.
         if ( AV15Errors.Count == 0 )
         {
            // Any remember-me type other than None, Auth, Login or Both, including an empty one,
            // is reset to None; the empty branches keep the four accepted values unchanged.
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
            // Zero or negative timeouts fall back to 30, and a zero or negative minimum login
            // length falls back to 2.
            if ( ! ( AV12CacheRepository.gxTpr_Userremembermetimeout > 0 ) )
            {
               AV12CacheRepository.gxTpr_Userremembermetimeout = 30;
            }
            if ( ! ( AV12CacheRepository.gxTpr_Minimumamountcharactersinlogin > 0 ) )
            {
               AV12CacheRepository.gxTpr_Minimumamountcharactersinlogin = 2;
            }
            // Each subroutine may set returnInSub; when it does, the procedure cleans up and
            // returns at once, skipping the rest of loading and saving.
            S131 ();
            if ( returnInSub )
            {
               cleanup();
               return  ;
            }
            // These four values are reset before the property loop so that a repository without
            // the matching property rows ends up with 0 or false rather than a value left over
            // from the cache object.
            AV12CacheRepository.gxTpr_Cachetimeout = 0;
            AV12CacheRepository.gxTpr_Enabletracing = 0;
            AV12CacheRepository.gxTpr_Canbedeletedbyanyuser = false;
            AV12CacheRepository.gxTpr_Enableworkingasgammanagerrepository = false;
            /* Using cursor P00CL3 */
            pr_default.execute(1, new Object[] {AV12CacheRepository.gxTpr_Id});
            while ( (pr_default.getStatus(1) != 101) )
            {
               A1RepId = P00CL3_A1RepId[0];
               A700RepPropToken = P00CL3_A700RepPropToken[0];
               A226RepPropId = P00CL3_A226RepPropId[0];
               A227RepPropVal = P00CL3_A227RepPropVal[0];
               n227RepPropVal = P00CL3_n227RepPropVal[0];
               // Only properties with token "*" are mapped to named fields; a known id with any
               // other token falls through to the generic property list at the end.
               if ( ( StringUtil.StrCmp(A226RepPropId, "IntegratedSecurityByDomainEnable") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // Boolean properties become true only for "1" or "true" in any case, ignoring
                  // surrounding spaces; any other value leaves the flag unchanged rather than
                  // setting it to false.
                  if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
                  {
                     AV12CacheRepository.gxTpr_Integratedsecuritybydomainenable = true;
                  }
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "IntegratedSecurityByDomainMode") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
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
                  AV12CacheRepository.gxTpr_Gamremotelogoutbehavior = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "CacheTimeout") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // Numeric properties are parsed with "." as the decimal separator and then
                  // truncated by the cast; a value outside the target type's range wraps or is cut
                  // rather than raising an error, for example a short field given 40000.
                  AV12CacheRepository.gxTpr_Cachetimeout = (int)(NumberUtil.Val( A227RepPropVal, "."));
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "EnableTracing") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Enabletracing = (short)(NumberUtil.Val( A227RepPropVal, "."));
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "CanBeDeletedByAnyUser") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  // This flag is parsed with BooleanUtil.Val rather than the "1"/"true" test used
                  // for the other flags, so the accepted spellings may differ.
                  AV12CacheRepository.gxTpr_Canbedeletedbyanyuser = BooleanUtil.Val( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "EnableWorkingAsGAMManagerRepository") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
                  {
                     AV12CacheRepository.gxTpr_Enableworkingasgammanagerrepository = true;
                  }
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "AuthenticationMasterRepositoryId") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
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
                  AV12CacheRepository.gxTpr_Totpsecretkeylength = (long)(NumberUtil.Val( A227RepPropVal, "."));
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "UserRecoveryPasswordKeyDailyMaximum") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Userrecoverypasswordkeydailymaximum = (short)(NumberUtil.Val( A227RepPropVal, "."));
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "UserRecoveryPasswordKeyMonthlyMaximum") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Userrecoverypasswordkeymonthlymaximum = (short)(NumberUtil.Val( A227RepPropVal, "."));
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerHost") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Email.gxTpr_Serverhost = StringUtil.Trim( A227RepPropVal);
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerPort") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
                  AV12CacheRepository.gxTpr_Email.gxTpr_Serverport = (short)(NumberUtil.Val( A227RepPropVal, "."));
               }
               else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerSecure") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
               {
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
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A227RepPropVal)) )
                  {
                     // The stored password is decrypted with the repository key taken from the
                     // first cursor, so line 74 must run before this loop; an empty or blank
                     // stored value is skipped and the password stays unset.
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
                  // Unknown ids, and known ids whose token is not "*", are kept as generic
                  // properties with trimmed id, token and value; duplicates are all added.
                  AV34Property = new GeneXus.Security.API.SdtPropertySDT(context);
                  AV34Property.gxTpr_Id = StringUtil.Trim( A226RepPropId);
                  AV34Property.gxTpr_Token = StringUtil.Trim( A700RepPropToken);
                  AV34Property.gxTpr_Value = StringUtil.Trim( A227RepPropVal);
                  AV12CacheRepository.gxTpr_Properties.Add(AV34Property, 0);
               }
               pr_default.readNext(1);
            }
            pr_default.close(1);
            // The start trace can only be written after the property loop, because EnableTracing
            // is itself read from the properties.
            if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-==+++GAMLoadRepositoryCache ====== "+"START"+"  ---");
            }
            // A TOTP key length below 10, including the 0 left when the property is missing, is
            // raised to 16.
            if ( AV12CacheRepository.gxTpr_Totpsecretkeylength < 10 )
            {
               AV12CacheRepository.gxTpr_Totpsecretkeylength = 16;
            }
            // Defaults applied after the loop cover properties that were missing, blank or parsed
            // as zero: logout behavior "clionl", daily recovery maximum 4, monthly maximum 10.
            // Negative maxima are kept as they are.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12CacheRepository.gxTpr_Gamremotelogoutbehavior)) )
            {
               AV12CacheRepository.gxTpr_Gamremotelogoutbehavior = "clionl";
            }
            if ( 0 == AV12CacheRepository.gxTpr_Userrecoverypasswordkeydailymaximum )
            {
               AV12CacheRepository.gxTpr_Userrecoverypasswordkeydailymaximum = 4;
            }
            if ( 0 == AV12CacheRepository.gxTpr_Userrecoverypasswordkeymonthlymaximum )
            {
               AV12CacheRepository.gxTpr_Userrecoverypasswordkeymonthlymaximum = 10;
            }
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return  ;
            }
            S141 ();
            if ( returnInSub )
            {
               cleanup();
               return  ;
            }
            // The cache is stored only when requested; the call replaces the error list with
            // whatever the store reports.
            if ( AV44SaveCache )
            {
               new gamapirepositorycache(context ).execute("SET", ref  AV12CacheRepository, out  AV15Errors) ;
            }
         }
         // The end trace runs on both the success and the missing-repository paths; on the missing
         // path the object is fresh, so tracing follows its default value.
         if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"&CacheRepository:"+AV12CacheRepository.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"&Errors:"+AV15Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMLoadRepositoryCache ====== "+"END"+"  ---");
         }
         cleanup();
      }
   }

}
