/*
 * Authenticates a user name and password, either against the local user table or through an
 * external SOAP login service. S151 reads one user row and runs a chain of checks: anonymous GUID,
 * repository membership via S123, active, blocked, password hash, forced change, expiry and
 * profile completeness. It records each failure in the shared AV22Errors collection, fills
 * AV60User, and then writes the updated block and completeness state and commits. S161 picks the
 * external service routine from the configured version string; S171 builds the GAM10 request, maps
 * the numeric reply status to errors, or reshapes a successful reply for token generation in S191.
 * Every routine shares state through class fields, and callers check returnInSub after each
 * subroutine call so that an early exit stops the caller too.
 */
namespace Jalnora.Security.API {
   using System;
   using GeneXus.Application;
   using GeneXus.Cache;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   public partial class gamauthenticationlogin : GXProcedure {
      /// <summary>
      /// Local authentication. It looks up the user matching the authentication type, namespace and
      /// name, validates it step by step, and persists the block flag, the block date and the
      /// completeness key. Errors are collected rather than thrown, so later checks run only while
      /// AV22Errors is still empty.
      /// </summary>
      protected void S151( )
      {
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==SecurityGAMLocal ++++++");
         }
         // Both flags start false or zero because they decide what happens after the cursor loop:
         // AV217GXLvl365 becomes 1 only when a row is read, and AV193isUserPwdOK chooses between
         // the success update and the block-only update.
         AV193isUserPwdOK = false;
         AV217GXLvl365 = 0;
         AV212UserLogin_1_Cacherepository = AV14CacheRepository;
         AV213UserLogin_2_Auttypename = AV11AuthenticationType.gxTpr_Name;
         AV214UserLogin_3_Username = AV66UserName;
         // The result of the e-mail pattern check on the typed user name is one of the values
         // passed to the dynamic cursor below.
         AV218Udparg5 = new gamisemailregexp(context).executeUdp( AV214UserLogin_3_Username);
         AV218Udparg5 = new gamisemailregexp(context).executeUdp( AV214UserLogin_3_Username);
         // Registers the eleven values that the dynamic cursor's conditions are built from, each
         // paired with the type code in the int array at the same position. The array must keep
         // the same length and order as the value list.
         pr_default.dynParam(5, new Object[]{ new Object[]{
                                              AV212UserLogin_1_Cacherepository.gxTpr_Namespace ,
                                              AV212UserLogin_1_Cacherepository.gxTpr_Useridentification ,
                                              AV218Udparg5 ,
                                              A437UserNameSpace ,
                                              A40UserName ,
                                              AV214UserLogin_3_Username ,
                                              A41UserEMail ,
                                              A358UserAutTypeName ,
                                              AV213UserLogin_2_Auttypename ,
                                              A1040UserIsDevice ,
                                              A39UserIsDlt } ,
                                              new int[]{
                                              7, 7, 10, 7, 7, 7, 7, 7, 7, 10, 10
                                              }
         });
         /* Using cursor P00767 */
         pr_default.execute(5, new Object[] {AV213UserLogin_2_Auttypename, AV212UserLogin_1_Cacherepository.gxTpr_Namespace, AV214UserLogin_3_Username, AV214UserLogin_3_Username, AV214UserLogin_3_Username, AV214UserLogin_3_Username});
         // The cursor is read while its status is not 101, but the unconditional break at the
         // bottom of the loop means at most one matching row is processed.
         while ( (pr_default.getStatus(5) != 101) )
         {
            // Copies the current row into the attribute fields. Each n-prefixed flag is the null
            // indicator read alongside its nullable column.
            A39UserIsDlt = P00767_A39UserIsDlt[0];
            A1040UserIsDevice = P00767_A1040UserIsDevice[0];
            A41UserEMail = P00767_A41UserEMail[0];
            A286UserGUID = P00767_A286UserGUID[0];
            A53UserIsAct = P00767_A53UserIsAct[0];
            A59UserIsBlk = P00767_A59UserIsBlk[0];
            A546UserBlkLastDate = P00767_A546UserBlkLastDate[0];
            n546UserBlkLastDate = P00767_n546UserBlkLastDate[0];
            A1102UserPwdEncryption = P00767_A1102UserPwdEncryption[0];
            n1102UserPwdEncryption = P00767_n1102UserPwdEncryption[0];
            A51UserPwd = P00767_A51UserPwd[0];
            A56UserChgPwdNexLog = P00767_A56UserChgPwdNexLog[0];
            A58UserPwdNevExp = P00767_A58UserPwdNevExp[0];
            A52UserDateLastChgPwd = P00767_A52UserDateLastChgPwd[0];
            n52UserDateLastChgPwd = P00767_n52UserDateLastChgPwd[0];
            A43UserFirstName = P00767_A43UserFirstName[0];
            n43UserFirstName = P00767_n43UserFirstName[0];
            A44UserLastName = P00767_A44UserLastName[0];
            n44UserLastName = P00767_n44UserLastName[0];
            A46UserBirthday = P00767_A46UserBirthday[0];
            n46UserBirthday = P00767_n46UserBirthday[0];
            A45UserGender = P00767_A45UserGender[0];
            A513UserPhone = P00767_A513UserPhone[0];
            n513UserPhone = P00767_n513UserPhone[0];
            A514UserAddress = P00767_A514UserAddress[0];
            n514UserAddress = P00767_n514UserAddress[0];
            A516UserCity = P00767_A516UserCity[0];
            n516UserCity = P00767_n516UserCity[0];
            A517UserState = P00767_A517UserState[0];
            n517UserState = P00767_n517UserState[0];
            A509UserPostCode = P00767_A509UserPostCode[0];
            n509UserPostCode = P00767_n509UserPostCode[0];
            A510CountryId = P00767_A510CountryId[0];
            n510CountryId = P00767_n510CountryId[0];
            A518UserLng = P00767_A518UserLng[0];
            n518UserLng = P00767_n518UserLng[0];
            A512UserTimeZone = P00767_A512UserTimeZone[0];
            n512UserTimeZone = P00767_n512UserTimeZone[0];
            A1036UserURLImage = P00767_A1036UserURLImage[0];
            n1036UserURLImage = P00767_n1036UserURLImage[0];
            A1042UserDataReqCompleteKey = P00767_A1042UserDataReqCompleteKey[0];
            n1042UserDataReqCompleteKey = P00767_n1042UserDataReqCompleteKey[0];
            A42UserExtId = P00767_A42UserExtId[0];
            n42UserExtId = P00767_n42UserExtId[0];
            A1037UserURLProf = P00767_A1037UserURLProf[0];
            n1037UserURLProf = P00767_n1037UserURLProf[0];
            A515UserAddress2 = P00767_A515UserAddress2[0];
            n515UserAddress2 = P00767_n515UserAddress2[0];
            A57UserNotChgPwd = P00767_A57UserNotChgPwd[0];
            A739UserDateLastAuth = P00767_A739UserDateLastAuth[0];
            n739UserDateLastAuth = P00767_n739UserDateLastAuth[0];
            A40UserName = P00767_A40UserName[0];
            A358UserAutTypeName = P00767_A358UserAutTypeName[0];
            A437UserNameSpace = P00767_A437UserNameSpace[0];
            // Builds the full login as lower-cased namespace, backslash, lower-cased
            // authentication type, backslash, then the user name with its case kept. For example,
            // namespace " MyNS ", type "Local" and name "Ann" give myns\local\Ann.
            A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace)) + "\\" + StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName)) + "\\" + StringUtil.Trim( A40UserName);
            OV194OLD_UserIsBlk = AV194OLD_UserIsBlk;
            OV93UserIsBlk = AV93UserIsBlk;
            // Marks that a row was found, so error 18 is not added after the loop.
            AV217GXLvl365 = 1;
            AV91UserGUID = A286UserGUID;
            // The login is set here, before any check, so the caller gets it even when validation
            // fails.
            AV60User.gxTpr_Login = A724UserLogin;
            // A row whose GUID equals the repository's anonymous-user GUID is rejected with error
            // 118, and the repository membership check is skipped.
            if ( StringUtil.StrCmp(A286UserGUID, AV14CacheRepository.gxTpr_Anonymoususerguid) == 0 )
            {
               AV21Error = new SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 118;
               AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
               AV22Errors.Add(AV21Error, 1);
            }
            else
            {
               AV91UserGUID = A286UserGUID;
               // S123 adds error 7 when the user has no link to the current repository. On an
               // early return, cursor 5 is closed first so it is not left open.
               S123 ();
               if ( returnInSub )
               {
                  pr_default.close(5);
                  returnInSub = true;
                  return;
               }
            }
            // Each later check runs only while no error has been collected, so the first failure
            // decides the outcome.
            if ( AV22Errors.Count == 0 )
            {
               if ( ! A53UserIsAct )
               {
                  AV21Error = new SdtErrorSDT(context);
                  AV21Error.gxTpr_Code = 9;
                  AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                  AV22Errors.Add(AV21Error, 0);
               }
               else
               {
                  // The stored block flag is kept in AV194OLD_UserIsBlk before the block check may
                  // change AV93UserIsBlk by ref. The comparison after the loop persists the flag
                  // only when it differs.
                  AV194OLD_UserIsBlk = A59UserIsBlk;
                  AV93UserIsBlk = A59UserIsBlk;
                  // AV22Errors is an out argument, so this call replaces the error collection with
                  // the one it returns.
                  new gamcheckuserisblocked(context ).execute(  AV14CacheRepository,  A546UserBlkLastDate, ref  AV93UserIsBlk, out  AV22Errors) ;
                  if ( AV22Errors.Count == 0 )
                  {
                     // A blank or null stored algorithm name falls back to "sh5".
                     if ( (String.IsNullOrEmpty(StringUtil.RTrim( A1102UserPwdEncryption))||P00767_n1102UserPwdEncryption[0]) )
                     {
                        AV179UserPwdEncription = "sh5";
                     }
                     else
                     {
                        AV179UserPwdEncription = A1102UserPwdEncryption;
                     }
                     // Hashes the trimmed GUID concatenated with the trimmed typed password, using
                     // the chosen algorithm. For GUID "abc" and password "pw" the hash input is
                     // "abcpw", so the same password gives different hashes for different users.
                     new gamhash(context ).execute(  AV179UserPwdEncription,  StringUtil.Trim( A286UserGUID)+StringUtil.Trim( AV70UserPassword), out  GXt_char2) ;
                     AV82UserPwd = GXt_char2;
                     // The stored hash and the computed hash are compared after trimming both.
                     if ( StringUtil.StrCmp(StringUtil.Trim( A51UserPwd), StringUtil.Trim( AV82UserPwd)) == 0 )
                     {
                        // Set as soon as the hash matches, even if a forced change or an expired
                        // password adds an error afterwards. Because of this, the success update
                        // after the loop still runs in those cases.
                        AV193isUserPwdOK = true;
                        // A user flagged to change the password at next login gets error 23, and
                        // the expiry check is skipped.
                        if ( A56UserChgPwdNexLog )
                        {
                           AV21Error = new SdtErrorSDT(context);
                           AV21Error.gxTpr_Code = 23;
                           AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                           AV22Errors.Add(AV21Error, 1);
                        }
                        else
                        {
                           // AV22Errors is again replaced through the out argument, so the expiry
                           // test below runs only when the policy lookup reports no errors.
                           new gamgetsecuritypolicy(context ).execute(  AV14CacheRepository,  A286UserGUID, out  AV52SecurityPolicy, out  AV22Errors) ;
                           if ( AV22Errors.Count == 0 )
                           {
                              // Expiry applies only when the policy period is positive and the
                              // user is not marked as password-never-expires.
                              if ( ( AV52SecurityPolicy.gxTpr_Periodchangepassword > 0 ) && ! A58UserPwdNevExp )
                              {
                                 // The period in days is turned into seconds, added to the last
                                 // change date, and the time part is reset. A change on day 10
                                 // with a 30-day period expires at the start of day 40, and error
                                 // 24 is added once the current date is later than that.
                                 AV47PasswordTimeOut = DateTimeUtil.ResetTime( DateTimeUtil.TAdd(A52UserDateLastChgPwd, 86400*(AV52SecurityPolicy.gxTpr_Periodchangepassword)));
                                 if ( Gx_date > AV47PasswordTimeOut )
                                 {
                                    AV21Error = new SdtErrorSDT(context);
                                    AV21Error.gxTpr_Code = 24;
                                    AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                                    AV22Errors.Add(AV21Error, 1);
                                 }
                              }
                           }
                        }
                        // Each flag records whether a profile field has a non-blank value, or for
                        // the birthday a value other than DateTime.MinValue. S133 runs right after
                        // these flags are set.
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A41UserEMail)) )
                        {
                           AV192ValidRequiredDataPar.gxTpr_Hasemail = true;
                        }
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A43UserFirstName)) )
                        {
                           AV192ValidRequiredDataPar.gxTpr_Hasfirstname = true;
                        }
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A44UserLastName)) )
                        {
                           AV192ValidRequiredDataPar.gxTpr_Haslastname = true;
                        }
                        if ( ! (DateTime.MinValue==A46UserBirthday) )
                        {
                           AV192ValidRequiredDataPar.gxTpr_Hasbirthday = true;
                        }
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A45UserGender)) )
                        {
                           AV192ValidRequiredDataPar.gxTpr_Hasgender = true;
                        }
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A513UserPhone)) )
                        {
                           AV192ValidRequiredDataPar.gxTpr_Hasphone = true;
                        }
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A514UserAddress)) )
                        {
                           AV192ValidRequiredDataPar.gxTpr_Hasaddress = true;
                        }
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A516UserCity)) )
                        {
                           AV192ValidRequiredDataPar.gxTpr_Hascity = true;
                        }
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A517UserState)) )
                        {
                           AV192ValidRequiredDataPar.gxTpr_Hasstate = true;
                        }
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A509UserPostCode)) )
                        {
                           AV192ValidRequiredDataPar.gxTpr_Haspostcode = true;
                        }
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A510CountryId)) )
                        {
                           AV192ValidRequiredDataPar.gxTpr_Hascountry = true;
                        }
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A518UserLng)) )
                        {
                           AV192ValidRequiredDataPar.gxTpr_Haslanguage = true;
                        }
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A512UserTimeZone)) )
                        {
                           AV192ValidRequiredDataPar.gxTpr_Hastimezone = true;
                        }
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1036UserURLImage)) )
                        {
                           AV192ValidRequiredDataPar.gxTpr_Hasphoto = true;
                        }
                        /* Execute user subroutine: 'VALIDREQUIREDUSERDATA' */
                        S133 ();
                        if ( returnInSub )
                        {
                           pr_default.close(5);
                           returnInSub = true;
                           return;
                        }
                        // When the data is complete the stored key is cleared. Otherwise a new key
                        // is generated, and the update after the loop writes it to the user row.
                        if ( AV97UserDataReqComplete )
                        {
                           AV108UserDataReqCompleteKey = "";
                        }
                        else
                        {
                           new gamgeneratekeytocompleteuserdata(context ).execute( out  GXt_char2) ;
                           AV108UserDataReqCompleteKey = GXt_char2;
                        }
                        // Copies the row into the returned user, trimming the text fields.
                        AV60User.gxTpr_Login = A724UserLogin;
                        AV60User.gxTpr_Guid = StringUtil.Trim( A286UserGUID);
                        AV60User.gxTpr_Namespace = StringUtil.Trim( A437UserNameSpace);
                        AV60User.gxTpr_Authenticationtypename = StringUtil.Trim( A358UserAutTypeName);
                        AV60User.gxTpr_Name = StringUtil.Trim( A40UserName);
                        AV60User.gxTpr_Email = StringUtil.Trim( A41UserEMail);
                        AV60User.gxTpr_Externalid = StringUtil.Trim( A42UserExtId);
                        AV60User.gxTpr_Firstname = StringUtil.Trim( A43UserFirstName);
                        AV60User.gxTpr_Lastname = StringUtil.Trim( A44UserLastName);
                        AV60User.gxTpr_Birthday = A46UserBirthday;
                        AV60User.gxTpr_Gender = A45UserGender;
                        AV60User.gxTpr_Urlimage = StringUtil.Trim( A1036UserURLImage);
                        AV60User.gxTpr_Urlprofile = StringUtil.Trim( A1037UserURLProf);
                        AV60User.gxTpr_Phone = StringUtil.Trim( A513UserPhone);
                        AV60User.gxTpr_Address = StringUtil.Trim( A514UserAddress);
                        AV60User.gxTpr_Address2 = StringUtil.Trim( A515UserAddress2);
                        AV60User.gxTpr_City = StringUtil.Trim( A516UserCity);
                        AV60User.gxTpr_State = StringUtil.Trim( A517UserState);
                        AV60User.gxTpr_Country.gxTpr_Id = StringUtil.Trim( A510CountryId);
                        AV60User.gxTpr_Postcode = StringUtil.Trim( A509UserPostCode);
                        AV60User.gxTpr_Language = StringUtil.Trim( A518UserLng);
                        AV60User.gxTpr_Timezone = StringUtil.Trim( A512UserTimeZone);
                        AV60User.gxTpr_Isactive = A53UserIsAct;
                        // The returned block state is AV93UserIsBlk as updated by the block check,
                        // not the stored column.
                        AV60User.gxTpr_Isblocked = AV93UserIsBlk;
                        AV60User.gxTpr_Isdeleted = A39UserIsDlt;
                        AV60User.gxTpr_Isautoregistereduser = A1040UserIsDevice;
                        AV60User.gxTpr_Cannotchangepassword = A57UserNotChgPwd;
                        AV60User.gxTpr_Mustchangepassword = A56UserChgPwdNexLog;
                        AV60User.gxTpr_Passwordneverexpires = A58UserPwdNevExp;
                        AV60User.gxTpr_Datelastchangepassword = A52UserDateLastChgPwd;
                        AV60User.gxTpr_Datelastauthentication = A739UserDateLastAuth;
                     }
                     else
                     {
                        // Wrong password: error 11 is added and AV193isUserPwdOK stays false, so
                        // only a change in block state is written after the loop.
                        AV21Error = new SdtErrorSDT(context);
                        AV21Error.gxTpr_Code = 11;
                        AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                        AV22Errors.Add(AV21Error, 0);
                     }
                  }
               }
            }
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(5);
         // No matching row was read at all.
         if ( AV217GXLvl365 == 0 )
         {
            AV21Error = new SdtErrorSDT(context);
            AV21Error.gxTpr_Code = 18;
            AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
            AV22Errors.Add(AV21Error, 0);
         }
         // After a correct password, stores the completeness key, the completeness flag and the
         // block flag, and clears the block date to DateTime.MinValue for the user's GUID. The
         // cursor is closed, the User cache is marked as updated, and then the changes are
         // committed.
         if ( AV193isUserPwdOK )
         {
            AV195UserBlkLastDate = (DateTime)(DateTime.MinValue);
            /* Using cursor P00768 */
            pr_default.execute(6, new Object[] {n1042UserDataReqCompleteKey, AV108UserDataReqCompleteKey, AV97UserDataReqComplete, n546UserBlkLastDate, AV195UserBlkLastDate, AV93UserIsBlk, AV91UserGUID});
            pr_default.close(6);
            dsDefault.SmartCacheProvider.SetUpdated("User") ;
            context.CommitDataStores("gamauthenticationlogin",pr_default);
         }
         else
         {
            // After a failed or skipped password check, the row is written only if the block flag
            // changed. Newly blocked users get AV110Now as the block date; unblocked users get
            // DateTime.MinValue.
            if ( AV194OLD_UserIsBlk != AV93UserIsBlk )
            {
               if ( AV93UserIsBlk )
               {
                  AV195UserBlkLastDate = AV110Now;
               }
               else
               {
                  AV195UserBlkLastDate = (DateTime)(DateTime.MinValue);
               }
               /* Using cursor P00769 */
               pr_default.execute(7, new Object[] {n546UserBlkLastDate, AV195UserBlkLastDate, AV93UserIsBlk, AV91UserGUID});
               pr_default.close(7);
               dsDefault.SmartCacheProvider.SetUpdated("User") ;
               context.CommitDataStores("gamauthenticationlogin",pr_default);
            }
         }
         /* Execute user subroutine: 'GENERATETRACE' */
         S141 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Checks that the user GUID in AV91UserGUID is linked to the current repository id. Error 7
      /// is added when no link row exists.
      /// </summary>
      protected void S123( )
      {
         /* 'VALIDREPOSITORYUSER' Routine */
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==ValidRepositoryUser ++++++");
            context.StatusMessage( "GAMTrace-&UserGUID:"+AV91UserGUID);
            context.StatusMessage( "GAMTrace-&CacheRepository:"+AV14CacheRepository.ToJSonString(false));
         }
         // Reset before the lookup and set to 1 only if the cursor returns a row. The break means
         // at most one row is read.
         AV221GXLvl570 = 0;
         /* Using cursor P007610 */
         pr_default.execute(8, new Object[] {AV91UserGUID, AV14CacheRepository.gxTpr_Id});
         while ( (pr_default.getStatus(8) != 101) )
         {
            A1RepId = P007610_A1RepId[0];
            A286UserGUID = P007610_A286UserGUID[0];
            A439UserRepCreDate = P007610_A439UserRepCreDate[0];
            n439UserRepCreDate = P007610_n439UserRepCreDate[0];
            AV221GXLvl570 = 1;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(8);
         if ( AV221GXLvl570 == 0 )
         {
            AV21Error = new SdtErrorSDT(context);
            AV21Error.gxTpr_Code = 7;
            AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
            AV22Errors.Add(AV21Error, 0);
            if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-&Error:"+AV22Errors.ToJSonString(false));
            }
         }
      }

      /// <summary>
      /// Chooses the external web service routine by the exact version string: "GAM10" goes to S171
      /// and "GAM20" goes to S181. Any other value adds error 38 and no service is called.
      /// </summary>
      protected void S161( )
      {
         /* 'VALIDUSERPASSWORDWS' Routine */
         if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Version, "GAM10") == 0 )
         {
            /* Execute user subroutine: 'VALIDUSERPASSWORDWSGAM10' */
            S171 ();
            if (returnInSub) return;
         }
         else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Version, "GAM20") == 0 )
         {
            /* Execute user subroutine: 'VALIDUSERPASSWORDWSGAM20' */
            S181 ();
            if (returnInSub) return;
         }
         else
         {
            AV21Error = new SdtErrorSDT(context);
            AV21Error.gxTpr_Code = 38;
            AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
            AV22Errors.Add(AV21Error, 0);
         }
      }

      /// <summary>
      /// Validates the credentials through the version-1.0 login web service. It builds the
      /// endpoint from the authentication type's server settings, sends the credentials and custom
      /// parameters, and maps the reply status to errors. For status 1, it reshapes the reply into
      /// the version-2.0 output and calls S191.
      /// </summary>
      protected void S171( )
      {
         /* 'VALIDUSERPASSWORDWSGAM10' Routine */
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==ValidUserPasswordWSGAM10 ++++++");
         }
         // Starts from the "gamwslogin_v10" location, then overrides the host, base URL and secure
         // flag. Port and timeout are changed only when configured above zero, so zero keeps the
         // location's existing values.
         AV86Location = SoapParm.getlocation( context, context.GetMessage( "gamwslogin_v10", ""));
         AV86Location.Host = StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Name);
         if ( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port > 0 )
         {
            AV86Location.Port = AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port;
         }
         // A slash is always appended to the trimmed base URL.
         AV86Location.BaseUrl = StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Baseurl)+"/";
         AV86Location.Secure = AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Secureprotocol;
         if ( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Timeout > 0 )
         {
            AV86Location.Timeout = (short)(AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Timeout);
         }
         AV86Location.CancelOnError = 2;
         // The resource name joins package, name and extension with dots and leaves out blank
         // parts. Package "ws", name "login" and a blank extension give "ws.login".
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Package)) )
         {
            AV73WSExecute = "";
         }
         else
         {
            AV73WSExecute = StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Package)+".";
         }
         AV73WSExecute = AV73WSExecute + StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Name);
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Extension)) )
         {
         }
         else
         {
            AV73WSExecute = AV73WSExecute + "."+StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Extension);
         }
         AV86Location.ResourceName = StringUtil.Trim( AV73WSExecute);
         AV28gamwslogin_v10LoginIn = new Sdtgamwslogin_v10GAMWSLoginInSDT(context);
         // With no private key set, the user name and password are sent as typed. Otherwise both
         // are encrypted with Encrypt64 using that key.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey)) )
         {
            AV28gamwslogin_v10LoginIn.gxTpr_Gamusrlogin = AV66UserName;
            AV28gamwslogin_v10LoginIn.gxTpr_Gamusrpwd = AV70UserPassword;
         }
         else
         {
            AV28gamwslogin_v10LoginIn.gxTpr_Gamusrlogin = Encrypt64( AV66UserName, AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey);
            AV28gamwslogin_v10LoginIn.gxTpr_Gamusrpwd = Encrypt64( AV70UserPassword, AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey);
         }
         AV29gamwslogin_v10LoginInPar = new Sdtgamwslogin_v10GAMWSLoginInAddParSDT(context);
         AV222GXV1 = 1;
         // Copies each custom input property, by 1-based index, into a new id/value item appended
         // to the request's additional parameter list.
         while ( AV222GXV1 <= AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Count )
         {
            AV142Property = ((SdtPropertySDT)AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Item(AV222GXV1));
            AV29gamwslogin_v10LoginInPar = new Sdtgamwslogin_v10GAMWSLoginInAddParSDT(context);
            AV29gamwslogin_v10LoginInPar.gxTpr_Gamaddparid = AV142Property.gxTpr_Id;
            AV29gamwslogin_v10LoginInPar.gxTpr_Gamaddparvalue = AV142Property.gxTpr_Value;
            AV28gamwslogin_v10LoginIn.gxTpr_Gamusraddpar.Add(AV29gamwslogin_v10LoginInPar, 0);
            AV222GXV1 = (long)(AV222GXV1+1);
         }
         AV30gamwslogin_v10LoginOut = AV27gamwslogin_v10.execute( AV28gamwslogin_v10LoginIn);
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&gamwslogin_v10LoginOut:"+AV30gamwslogin_v10LoginOut.ToJSonString(false));
         }
         // The SOAP error code is checked before the reply is read. A positive code adds error 12
         // with the code and the SOAP message appended, for example "description - 5:message".
         AV90SOAPErrorCode = context.GetSoapErr();
         if ( AV90SOAPErrorCode > 0 )
         {
            AV21Error = new SdtErrorSDT(context);
            AV21Error.gxTpr_Code = 12;
            AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code) + " - "+StringUtil.Trim( StringUtil.Str( (decimal)(AV90SOAPErrorCode), 6, 0))+":"+StringUtil.Trim( context.GetSoapErrMsg());
            AV22Errors.Add(AV21Error, 0);
         }
         else
         {
            // Reply status 0 adds error 40, 2 adds error 18, 3 adds error 11 and 4 adds error 9.
            // Only status 1 leads to a successful login.
            if ( AV30gamwslogin_v10LoginOut.gxTpr_Wsstatus == 0 )
            {
               AV21Error = new SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 40;
               AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
               AV22Errors.Add(AV21Error, 0);
            }
            else if ( AV30gamwslogin_v10LoginOut.gxTpr_Wsstatus == 1 )
            {
               AV161GAMWS_v20LoginOutSDT = new SdtGAMWS_v20LoginOutSDT(context);
               AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Email = AV30gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Email;
               // The user code is trimmed and lower-cased before it is stored in the output.
               AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Code = StringUtil.Trim( StringUtil.Lower( AV30gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Code));
               AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Firstname = AV30gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Firstname;
               AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Lastname = AV30gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Lastname;
               AV223GXV2 = 1;
               while ( AV223GXV2 <= AV30gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Roles.Count )
               {
                  AV150GAMWSLoginUserRoleV10 = ((Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem)AV30gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Roles.Item(AV223GXV2));
                  // Each role code is trimmed and cut to its first 100 characters.
                  AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Roles.Add(StringUtil.Substring( StringUtil.Trim( AV150GAMWSLoginUserRoleV10.gxTpr_Rolecode), 1, 100), 0);
                  AV223GXV2 = (long)(AV223GXV2+1);
               }
               // S191 is called only when no error has been collected so far.
               if ( AV22Errors.Count == 0 )
               {
                  /* Execute user subroutine: 'GENERATETOKEN' */
                  S191 ();
                  if (returnInSub) return;
               }
            }
            else if ( AV30gamwslogin_v10LoginOut.gxTpr_Wsstatus == 2 )
            {
               AV21Error = new SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 18;
               AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
               AV22Errors.Add(AV21Error, 0);
            }
            else if ( AV30gamwslogin_v10LoginOut.gxTpr_Wsstatus == 3 )
            {
               AV21Error = new SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 11;
               AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
               AV22Errors.Add(AV21Error, 0);
            }
            else if ( AV30gamwslogin_v10LoginOut.gxTpr_Wsstatus == 4 )
            {
               AV21Error = new SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 9;
               AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
               AV22Errors.Add(AV21Error, 0);
            }
            else
            {
               // Any other status adds error 40. Its message is replaced by the status number and
               // the service's own message, for example "7: text".
               AV21Error = new SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 40;
               AV21Error.gxTpr_Message = StringUtil.Trim( StringUtil.Str( (decimal)(AV30gamwslogin_v10LoginOut.gxTpr_Wsstatus), 9, 0))+": "+StringUtil.Trim( AV30gamwslogin_v10LoginOut.gxTpr_Wsmessage);
               AV22Errors.Add(AV21Error, 0);
            }
         }
      }

   }

}
