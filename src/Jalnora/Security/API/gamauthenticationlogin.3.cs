/*
 * Logs a user in against locally stored accounts by finding the first stored user that matches the
 * requested user name and authentication type, checking that user, and recording the result.
 * Cursor 2 lists candidate rows, cursor 1 reloads each candidate's full record by GUID, and cursor
 * 3 writes back the blocked flag and the data-completion fields. The checks run in a fixed order
 * (anonymous account, active, blocked, password hash, forced change, expiry), and each failure is
 * added to the shared AV22Errors collection, which later steps read before they go on. On a
 * password match AV60User is filled from the row. The data store is committed when no errors
 * remain or AV98ValidRequiredData is set.
 */
using System;
using GeneXus.Core;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Programs;
using System.Xml.Serialization;
namespace Jalnora.Security.API {
   public partial class gamauthenticationlogin : GXProcedure
   {
      /// <summary>
      /// Fills AV60User and AV22Errors from the stored account that matches AV66UserName and
      /// AV70UserPassword. The subroutines S123, S133 and S141 share state with it through fields,
      /// and any of them can set returnInSub to end this routine early.
      /// </summary>
      protected void S111( )
      {
         // Tracing is written only when the cached repository has tracing enabled.
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==SecurityGAMLocal306 ++++++");
         }
         // Found-flag for the search: it stays 0 unless a candidate row passes every filter, and 0
         // at the end adds error 18.
         AV211GXLvl191 = 0;
         // Copies the cache repository, the requested authentication type name and the entered
         // user name into the locals that the cursor parameters use.
         AV212UserLogin_1_Cacherepository = AV14CacheRepository;
         AV213UserLogin_2_Auttypename = AV11AuthenticationType.gxTpr_Name;
         AV214UserLogin_3_Username = AV66UserName;
         // The result of gamisemailregexp for the entered name goes into dynParam, next to the
         // name and e-mail columns, and these values shape the filter of cursor 2.
         AV215Udparg4 = new gamisemailregexp(context ).executeUdp(  AV214UserLogin_3_Username);
         AV215Udparg4 = new gamisemailregexp(context ).executeUdp(  AV214UserLogin_3_Username);
         // Sets the dynamic filter values for cursor 2 before it runs; without this call the
         // cursor would be built without them.
         pr_default.dynParam(2, new Object[]{ new Object[]{
                                              AV212UserLogin_1_Cacherepository.gxTpr_Namespace ,
                                              AV212UserLogin_1_Cacherepository.gxTpr_Useridentification ,
                                              AV215Udparg4 ,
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
         /* Using cursor P00764 */
         pr_default.execute(2, new Object[] {AV213UserLogin_2_Auttypename, AV212UserLogin_1_Cacherepository.gxTpr_Namespace, AV214UserLogin_3_Username, AV214UserLogin_3_Username, AV214UserLogin_3_Username, AV214UserLogin_3_Username});
         // Each pass handles one candidate row from cursor 2, until the cursor reports status 101.
         while ( (pr_default.getStatus(2) != 101) )
         {
            // The candidate's GUID is the key used to reload the full user record through cursor
            // 1.
            A286UserGUID = P00764_A286UserGUID[0];
            A437UserNameSpace = P00764_A437UserNameSpace[0];
            A358UserAutTypeName = P00764_A358UserAutTypeName[0];
            A40UserName = P00764_A40UserName[0];
            A39UserIsDlt = P00764_A39UserIsDlt[0];
            /* Using cursor P00763 */
            pr_default.execute(1, new Object[] {A286UserGUID});
            // If no record comes back for the GUID, the candidate is skipped and the next row is
            // read.
            if ( (pr_default.getStatus(1) != 101) )
            {
               // Loads every column the checks and the AV60User output need, with the n-prefixed
               // flags that record which nullable columns are null.
               A39UserIsDlt = P00763_A39UserIsDlt[0];
               A1040UserIsDevice = P00763_A1040UserIsDevice[0];
               A41UserEMail = P00763_A41UserEMail[0];
               A286UserGUID = P00763_A286UserGUID[0];
               A53UserIsAct = P00763_A53UserIsAct[0];
               A59UserIsBlk = P00763_A59UserIsBlk[0];
               A546UserBlkLastDate = P00763_A546UserBlkLastDate[0];
               n546UserBlkLastDate = P00763_n546UserBlkLastDate[0];
               A51UserPwd = P00763_A51UserPwd[0];
               A56UserChgPwdNexLog = P00763_A56UserChgPwdNexLog[0];
               A58UserPwdNevExp = P00763_A58UserPwdNevExp[0];
               A52UserDateLastChgPwd = P00763_A52UserDateLastChgPwd[0];
               n52UserDateLastChgPwd = P00763_n52UserDateLastChgPwd[0];
               A43UserFirstName = P00763_A43UserFirstName[0];
               n43UserFirstName = P00763_n43UserFirstName[0];
               A44UserLastName = P00763_A44UserLastName[0];
               n44UserLastName = P00763_n44UserLastName[0];
               A46UserBirthday = P00763_A46UserBirthday[0];
               n46UserBirthday = P00763_n46UserBirthday[0];
               A45UserGender = P00763_A45UserGender[0];
               A513UserPhone = P00763_A513UserPhone[0];
               n513UserPhone = P00763_n513UserPhone[0];
               A514UserAddress = P00763_A514UserAddress[0];
               n514UserAddress = P00763_n514UserAddress[0];
               A516UserCity = P00763_A516UserCity[0];
               n516UserCity = P00763_n516UserCity[0];
               A517UserState = P00763_A517UserState[0];
               n517UserState = P00763_n517UserState[0];
               A509UserPostCode = P00763_A509UserPostCode[0];
               n509UserPostCode = P00763_n509UserPostCode[0];
               A510CountryId = P00763_A510CountryId[0];
               n510CountryId = P00763_n510CountryId[0];
               A518UserLng = P00763_A518UserLng[0];
               n518UserLng = P00763_n518UserLng[0];
               A512UserTimeZone = P00763_A512UserTimeZone[0];
               n512UserTimeZone = P00763_n512UserTimeZone[0];
               A1036UserURLImage = P00763_A1036UserURLImage[0];
               n1036UserURLImage = P00763_n1036UserURLImage[0];
               A1041UserDataReqComplete = P00763_A1041UserDataReqComplete[0];
               A1042UserDataReqCompleteKey = P00763_A1042UserDataReqCompleteKey[0];
               n1042UserDataReqCompleteKey = P00763_n1042UserDataReqCompleteKey[0];
               A42UserExtId = P00763_A42UserExtId[0];
               n42UserExtId = P00763_n42UserExtId[0];
               A1037UserURLProf = P00763_A1037UserURLProf[0];
               n1037UserURLProf = P00763_n1037UserURLProf[0];
               A515UserAddress2 = P00763_A515UserAddress2[0];
               n515UserAddress2 = P00763_n515UserAddress2[0];
               A57UserNotChgPwd = P00763_A57UserNotChgPwd[0];
               A739UserDateLastAuth = P00763_A739UserDateLastAuth[0];
               n739UserDateLastAuth = P00763_n739UserDateLastAuth[0];
               A40UserName = P00763_A40UserName[0];
               A358UserAutTypeName = P00763_A358UserAutTypeName[0];
               A437UserNameSpace = P00763_A437UserNameSpace[0];
               // The stored type name must equal the lowercased requested name; if the stored name
               // has upper-case letters, it does not match.
               if ( StringUtil.StrCmp(A358UserAutTypeName, StringUtil.Lower( AV213UserLogin_2_Auttypename)) == 0 )
               {
                  if ( ! A1040UserIsDevice )
                  {
                     if ( ! A39UserIsDlt )
                     {
                        // Only rows that are not devices, not deleted and have a non-blank user
                        // name count as a match. Any other row leaves the found-flag at 0 and the
                        // loop moves on.
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A40UserName)) )
                        {
                           OV93UserIsBlk = AV93UserIsBlk;
                           // Builds the login as namespace\type\name, with the namespace and type
                           // lowercased and trimmed and the name only trimmed. For example,
                           // namespace "Corp", type "local" and name "ann" give "corp\local\ann".
                           A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace)) + "\\" + StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName)) + "\\" + StringUtil.Trim( A40UserName);
                           // A match is recorded here, before any check, so a user who fails a
                           // check still does not get the not-found error 18.
                           AV211GXLvl191 = 1;
                           AV60User.gxTpr_Login = A724UserLogin;
                           // The repository's anonymous user GUID cannot log in this way: it gets
                           // error 118, and S123 is not run for it.
                           if ( StringUtil.StrCmp(A286UserGUID, AV14CacheRepository.gxTpr_Anonymoususerguid) == 0 )
                           {
                              AV21Error = new SdtErrorSDT(context);
                              AV21Error.gxTpr_Code = 118;
                              AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                              AV22Errors.Add(AV21Error, 1);
                           }
                           else
                           {
                              // S123 reads AV91UserGUID, so the GUID must be set before the call.
                              AV91UserGUID = A286UserGUID;
                              S123 ();
                              // An early exit closes both open cursors before returning, so none
                              // stays open.
                              if (returnInSub)
                              {
                                 pr_default.close(2);
                                 pr_default.close(1);
                                 returnInSub = true;
                                 if (true) return;
                              }
                           }
                           // All later checks run only while the collection holds no errors.
                           if ( AV22Errors.Count == 0 )
                           {
                              // An inactive account gets error 9, and neither the blocking check
                              // nor the password check is run.
                              if ( ! A53UserIsAct )
                              {
                                 AV21Error = new SdtErrorSDT(context);
                                 AV21Error.gxTpr_Code = 9;
                                 AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                                 AV22Errors.Add(AV21Error, 0);
                              }
                              else
                              {
                                 // The stored blocked flag goes through AV93UserIsBlk by ref, so
                                 // gamcheckuserisblocked can change it. The value that comes back
                                 // is copied to A59UserIsBlk and written to the row by cursor 3.
                                 AV93UserIsBlk = A59UserIsBlk;
                                 // AV22Errors is an out argument here, so the collection is
                                 // replaced by the one the procedure returns.
                                 new gamcheckuserisblocked(context ).execute(  AV14CacheRepository,  A546UserBlkLastDate, ref  AV93UserIsBlk, out  AV22Errors) ;
                                 A59UserIsBlk = AV93UserIsBlk;
                                 if ( AV22Errors.Count == 0 )
                                 {
                                    // This name is passed to gamhash to pick the hashing scheme.
                                    // The stored A51UserPwd must have been made with the same
                                    // scheme for the comparison below to match.
                                    AV179UserPwdEncription = "sh5";
                                    GXt_char2 = AV82UserPwd;
                                    // The hash input is the trimmed GUID followed at once by the
                                    // trimmed entered password, so the same password gives a
                                    // different hash for each user.
                                    new gamhash(context ).execute(  AV179UserPwdEncription,  StringUtil.Trim( A286UserGUID)+StringUtil.Trim( AV70UserPassword), out  GXt_char2) ;
                                    AV82UserPwd = GXt_char2;
                                    // Both hashes are trimmed before they are compared. A mismatch
                                    // adds error 11, and AV60User then keeps only the login set
                                    // above.
                                    if ( StringUtil.StrCmp(StringUtil.Trim( A51UserPwd), StringUtil.Trim( AV82UserPwd)) == 0 )
                                    {
                                       // A required password change adds error 23, but the
                                       // required-data flags and the user fields below are still
                                       // filled, because they depend only on the password match.
                                       if ( A56UserChgPwdNexLog )
                                       {
                                          AV21Error = new SdtErrorSDT(context);
                                          AV21Error.gxTpr_Code = 23;
                                          AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                                          AV22Errors.Add(AV21Error, 1);
                                       }
                                       else
                                       {
                                          // The security policy is read for this user, and
                                          // AV22Errors is again replaced by the procedure's out
                                          // collection.
                                          new gamgetsecuritypolicy(context ).execute(  AV14CacheRepository,  A286UserGUID, out  AV52SecurityPolicy, out  AV22Errors) ;
                                          if ( AV22Errors.Count == 0 )
                                          {
                                             // Expiry applies only when the policy period is
                                             // positive and the account is not marked as never
                                             // expiring.
                                             if ( ( AV52SecurityPolicy.gxTpr_Periodchangepassword > 0 ) && ! A58UserPwdNevExp )
                                             {
                                                // Adds the period in days, as seconds (86400 per
                                                // day), to the last change date, then drops the time
                                                // part. A period of 30 and a last change on day D
                                                // give a timeout of D+30.
                                                AV47PasswordTimeOut = DateTimeUtil.ResetTime( DateTimeUtil.TAdd( A52UserDateLastChgPwd, 86400*(AV52SecurityPolicy.gxTpr_Periodchangepassword)));
                                                // The check is strictly greater, so login still
                                                // passes on day D+30 and fails with error 24 from
                                                // day D+31.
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
                                       // Each non-blank profile field sets its Has flag in
                                       // AV192ValidRequiredDataPar; a blank field leaves its flag
                                       // as it was. For the birthday, DateTime.MinValue counts as
                                       // empty.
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
                                       // S133 runs after all the Has flags are set; it can end the
                                       // routine through returnInSub after both cursors are
                                       // closed.
                                       S133 ();
                                       if (returnInSub)
                                       {
                                          pr_default.close(2);
                                          pr_default.close(1);
                                          returnInSub = true;
                                          if (true) return;
                                       }
                                       // AV97UserDataReqComplete is copied to the row, so cursor 3
                                       // stores it.
                                       A1041UserDataReqComplete = AV97UserDataReqComplete;
                                       // When the required data is complete, the completion key is
                                       // cleared; otherwise a new key is made by
                                       // gamgeneratekeytocompleteuserdata.
                                       if ( AV97UserDataReqComplete )
                                       {
                                          AV108UserDataReqCompleteKey = "";
                                       }
                                       else
                                       {
                                          GXt_char2 = AV108UserDataReqCompleteKey;
                                          new gamgeneratekeytocompleteuserdata(context ).execute( out  GXt_char2) ;
                                          AV108UserDataReqCompleteKey = GXt_char2;
                                       }
                                       // The key column is marked non-null even when the key is
                                       // empty.
                                       A1042UserDataReqCompleteKey = AV108UserDataReqCompleteKey;
                                       n1042UserDataReqCompleteKey = false;
                                       // Copies the trimmed row values into AV60User, which is the
                                       // user this routine returns. Birthday, gender and the
                                       // boolean flags are copied without trimming.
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
                                       // The country is set through the Id of the nested Country
                                       // object, not as a plain string.
                                       AV60User.gxTpr_Country.gxTpr_Id = StringUtil.Trim( A510CountryId);
                                       AV60User.gxTpr_Postcode = StringUtil.Trim( A509UserPostCode);
                                       AV60User.gxTpr_Language = StringUtil.Trim( A518UserLng);
                                       AV60User.gxTpr_Timezone = StringUtil.Trim( A512UserTimeZone);
                                       AV60User.gxTpr_Isactive = A53UserIsAct;
                                       AV60User.gxTpr_Isblocked = A59UserIsBlk;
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
                                       AV21Error = new SdtErrorSDT(context);
                                       AV21Error.gxTpr_Code = 11;
                                       AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                                       AV22Errors.Add(AV21Error, 0);
                                    }
                                 }
                              }
                           }
                           // Cursor 3 writes the blocked flag, the data-completion flag and the
                           // key for this GUID. It runs for every matched row, whatever errors
                           // were found; when a check failed early, the values written are the
                           // ones loaded from the row.
                           pr_default.execute(3, new Object[] {A59UserIsBlk, A1041UserDataReqComplete, n1042UserDataReqCompleteKey, A1042UserDataReqCompleteKey, A286UserGUID});
                           pr_default.close(3);
                           // Marks the User table as updated in the smart cache after the write.
                           dsDefault.SmartCacheProvider.SetUpdated("User");
                           // Only the first row that passes the filters is handled; the loop ends
                           // here even if more candidates remain.
                           if ( true )
                           {
                              break;
                           }
                        }
                     }
                  }
               }
            }
            // Cursor 1 is closed before each next candidate is read, so it can be executed again
            // for the next GUID.
            pr_default.close(1);
            pr_default.readNext(2);
         }
         // Closes the cursors after the loop, both after a break and after the candidates run out.
         pr_default.close(2);
         pr_default.close(1);
         pr_default.close(1);
         // No candidate passed the filters, so error 18 is added.
         if ( AV211GXLvl191 == 0 )
         {
            AV21Error = new SdtErrorSDT(context);
            AV21Error.gxTpr_Code = 18;
            AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
            AV22Errors.Add(AV21Error, 0);
         }
         // The changes are committed when login succeeded, or when AV98ValidRequiredData is set
         // even though errors exist; otherwise the cursor 3 update is left uncommitted.
         if ( ( AV22Errors.Count == 0 ) || AV98ValidRequiredData )
         {
            context.CommitDataStores("gamauthenticationlogin", pr_default);
         }
         // S141 runs after the commit decision on every path that reaches the end, success or
         // failure.
         S141 ();
         if (returnInSub) return;
      }
   }

}
