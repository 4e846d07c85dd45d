/*
 * Takes the user described in a web-service login response and either refreshes the matching
 * stored user or creates a new one, then syncs that user's attributes and roles and commits the
 * data stores. The one routine shown works on fields of the partial class: the response in
 * AV161GAMWS_v20LoginOutSDT, the repository settings in AV14CacheRepository, the error list
 * AV22Errors, and the returnInSub flag that is checked after each call to another subroutine. A
 * lookup phase sets AV178UserExist and AV91UserGUID. Those two values choose between a row-update
 * path, which reads and rewrites the stored row through numbered cursors, and a create path, which
 * fills the AV63UserBC business component and saves it. Both paths end in the same attribute,
 * role, commit and log steps, which run only once the user has a GUID.
 */
using System;
using System.Web.UI.WebControls;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
namespace Jalnora.Security.API.Db2ISeries
{
   public partial class gamauthenticationlogin : GeneXus.Procedure.GXProcedure
   {
      /// <summary>
      /// Errors are collected in AV22Errors instead of being thrown, and several steps run only
      /// while that list is empty. The method returns early, with returnInSub set, when email
      /// syntax validation fails or when a called subroutine leaves returnInSub set. In the
      /// row-update path, cursor 10 is closed before each of those early returns so no cursor stays
      /// open. Whether the work is committed is decided only at the end, from the error count,
      /// AV98ValidRequiredData, AV176IsErrorSafeToCommit and the local duplicate flag.
      /// </summary>
      protected void S181( )
      {
         // Local, so every call starts with it false. It is set in three places: an email already
         // held by another stored user (error 78) in either path, and an external id already in
         // use (error 125) in the create path. Once set, it blocks the final commit whatever the
         // other flags say.
         bool hasDuplicateIdentity = false;
         // Tracing is on for any positive EnableTracing value. Every trace in this method is
         // guarded by the same test and writes through context.StatusMessage, so turning tracing
         // off removes all of them at once.
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "==UpdateCreateUserInGAM ++++++++++++++++++++++++++++++++" );
         }
         // Application data is copied to the login parameter only when the response carries a
         // non-blank value. A blank value keeps whatever the parameter already held, so the
         // response can add data but not erase it.
         if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV161GAMWS_v20LoginOutSDT.gxTpr_Applicationdata)) ) )
         {
            AV114GAMAuthenticationLoginPar.gxTpr_Applicationdata = AV161GAMWS_v20LoginOutSDT.gxTpr_Applicationdata;
         }
         AV60User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Email));
         AV60User.gxTpr_Externalid = AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Code;
         AV60User.gxTpr_Firstname = AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Firstname;
         AV60User.gxTpr_Lastname = AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Lastname;
         // These flags are not declared in this method, so they are reset here to stop earlier
         // values leaking into this run. The GUID is cleared as well, so later steps only see a
         // GUID that this run has filled.
         AV130IsAutoRegisteredUser = false;
         AV176IsErrorSafeToCommit = false;
         AV178UserExist = false;
         AV60User.gxTpr_Guid = "";
         // An external id of '0', including ' 0' since it is trimmed first, counts as no external
         // id. That sends the lookup down the login-name branch below instead of searching for a
         // user whose external id is '0'.
         if ( StringUtil.StrCmp(StringUtil.Trim( AV60User.gxTpr_Externalid), "0") == 0 )
         {
            AV60User.gxTpr_Externalid = "";
         }
         // The lookup by external id has three steps. It searches first under
         // AV167AuthenticationTypeName, then under the name of AV11AuthenticationType but only
         // when impersonating, and finally by login name. Each later step runs only when the
         // earlier ones found nothing.
         if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Externalid)) ) )
         {
            // AV199GXLvl786 records whether cursor 5 returned a row. It stays 0 when the loop body
            // never runs, and that value is what triggers the fallbacks below.
            AV199GXLvl786 = 0;
            /* Using cursor P00767 */
            pr_default.execute(5, new Object[] {AV14CacheRepository.gxTpr_Namespace, AV167AuthenticationTypeName, AV60User.gxTpr_Externalid});
            // Every lookup loop in this phase reads at most one row. It copies the row's columns
            // into the A fields, keeps the row's GUID and breaks at once. Without a row, the loop
            // ends as soon as getStatus reports 101.
            while ( (pr_default.getStatus(5) != 101) )
            {
               A40UserName = P00767_A40UserName[0];
               A1040UserIsDevice = P00767_A1040UserIsDevice[0];
               A39UserIsDlt = P00767_A39UserIsDlt[0];
               A42UserExtId = P00767_A42UserExtId[0];
               n42UserExtId = P00767_n42UserExtId[0];
               A358UserAutTypeName = P00767_A358UserAutTypeName[0];
               A437UserNameSpace = P00767_A437UserNameSpace[0];
               A286UserGUID = P00767_A286UserGUID[0];
               AV199GXLvl786 = 1;
               // The found GUID drives everything later: the anonymous-user check, the cursor 10
               // reload in the update path, and the attribute sync.
               AV91UserGUID = A286UserGUID;
               AV178UserExist = true;
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            // Each cursor is closed right after its loop, including after the break, before any
            // other cursor is opened for the next fallback.
            pr_default.close(5);
            if ( AV199GXLvl786 == 0 )
            {
               // Impersonation retries the same external-id search, with the authentication type
               // object's name in place of AV167AuthenticationTypeName.
               if ( AV168isImpersonate )
               {
                  /* Using cursor P00768 */
                  pr_default.execute(6, new Object[] {AV14CacheRepository.gxTpr_Namespace, AV11AuthenticationType.gxTpr_Name, AV60User.gxTpr_Externalid});
                  while ( (pr_default.getStatus(6) != 101) )
                  {
                     A40UserName = P00768_A40UserName[0];
                     A1040UserIsDevice = P00768_A1040UserIsDevice[0];
                     A39UserIsDlt = P00768_A39UserIsDlt[0];
                     A42UserExtId = P00768_A42UserExtId[0];
                     n42UserExtId = P00768_n42UserExtId[0];
                     A358UserAutTypeName = P00768_A358UserAutTypeName[0];
                     A437UserNameSpace = P00768_A437UserNameSpace[0];
                     A286UserGUID = P00768_A286UserGUID[0];
                     AV91UserGUID = A286UserGUID;
                     AV178UserExist = true;
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                     if (true) break;
                  }
                  pr_default.close(6);
               }
               // Last resort when the external id matched nobody: search by the login name
               // AV66UserName under AV167AuthenticationTypeName. This lets a user stored without
               // this external id still be found.
               if ( ! AV178UserExist )
               {
                  AV183UserLogin_1_Cacherepository = AV14CacheRepository;
                  AV184UserLogin_2_Auttypename = AV167AuthenticationTypeName;
                  AV185UserLogin_3_Username = AV66UserName;
                  // Whether the login name matches the email pattern is passed to dynParam,
                  // together with the repository's user identification setting and the row fields,
                  // before cursor 7 runs. The login name then fills four of the cursor's six
                  // execute arguments.
                  AV202Udparg5 = new gamisemailregexp(context).executeUdp(  AV185UserLogin_3_Username);
                  AV202Udparg5 = new gamisemailregexp(context).executeUdp(  AV185UserLogin_3_Username);
                  pr_default.dynParam(7, new Object[]{ new Object[]{
                                                       AV183UserLogin_1_Cacherepository.gxTpr_Namespace ,
                                                       AV183UserLogin_1_Cacherepository.gxTpr_Useridentification ,
                                                       AV202Udparg5 ,
                                                       A437UserNameSpace ,
                                                       A40UserName ,
                                                       AV185UserLogin_3_Username ,
                                                       A41UserEMail ,
                                                       A358UserAutTypeName ,
                                                       AV184UserLogin_2_Auttypename ,
                                                       A1040UserIsDevice ,
                                                       A39UserIsDlt } ,
                                                       new int[]{
                                                       7, 7, 10, 7, 7, 7, 7, 7, 7, 10, 10
                                                       }
                  });
                  /* Using cursor P00769 */
                  pr_default.execute(7, new Object[] {AV184UserLogin_2_Auttypename, AV183UserLogin_1_Cacherepository.gxTpr_Namespace, AV185UserLogin_3_Username, AV185UserLogin_3_Username, AV185UserLogin_3_Username, AV185UserLogin_3_Username});
                  while ( (pr_default.getStatus(7) != 101) )
                  {
                     // Besides the GUID, this row also loads the email, the device flag and the
                     // deleted flag into the A fields. Those values are overwritten by the cursor
                     // 10 reload in the update path.
                     A39UserIsDlt = P00769_A39UserIsDlt[0];
                     A1040UserIsDevice = P00769_A1040UserIsDevice[0];
                     A41UserEMail = P00769_A41UserEMail[0];
                     A40UserName = P00769_A40UserName[0];
                     A358UserAutTypeName = P00769_A358UserAutTypeName[0];
                     A437UserNameSpace = P00769_A437UserNameSpace[0];
                     A286UserGUID = P00769_A286UserGUID[0];
                     AV91UserGUID = A286UserGUID;
                     AV178UserExist = true;
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                     if (true) break;
                  }
                  pr_default.close(7);
               }
            }
         }
         else
         {
            // Without an external id the login name is the only key. Cursor 8 searches under
            // AV167AuthenticationTypeName, and cursor 9 repeats the search under the impersonated
            // type's name when nothing matched.
            AV203GXLvl823 = 0;
            AV183UserLogin_1_Cacherepository = AV14CacheRepository;
            AV184UserLogin_2_Auttypename = AV167AuthenticationTypeName;
            AV185UserLogin_3_Username = AV66UserName;
            AV204Udparg6 = new gamisemailregexp(context).executeUdp(  AV185UserLogin_3_Username);
            AV204Udparg6 = new gamisemailregexp(context).executeUdp(  AV185UserLogin_3_Username);
            // The dynamic parameters are built in the same way as for cursor 7: the repository's
            // identification setting and whether the login name looks like an email.
            pr_default.dynParam(8, new Object[]{ new Object[]{
                                                 AV183UserLogin_1_Cacherepository.gxTpr_Namespace ,
                                                 AV183UserLogin_1_Cacherepository.gxTpr_Useridentification ,
                                                 AV204Udparg6 ,
                                                 A437UserNameSpace ,
                                                 A40UserName ,
                                                 AV185UserLogin_3_Username ,
                                                 A41UserEMail ,
                                                 A358UserAutTypeName ,
                                                 AV184UserLogin_2_Auttypename ,
                                                 A1040UserIsDevice ,
                                                 A39UserIsDlt } ,
                                                 new int[]{
                                                 7, 7, 10, 7, 7, 7, 7, 7, 7, 10, 10
                                                 }
            });
            /* Using cursor P007610 */
            pr_default.execute(8, new Object[] {AV184UserLogin_2_Auttypename, AV183UserLogin_1_Cacherepository.gxTpr_Namespace, AV185UserLogin_3_Username, AV185UserLogin_3_Username, AV185UserLogin_3_Username, AV185UserLogin_3_Username});
            while ( (pr_default.getStatus(8) != 101) )
            {
               A39UserIsDlt = P007610_A39UserIsDlt[0];
               A1040UserIsDevice = P007610_A1040UserIsDevice[0];
               A41UserEMail = P007610_A41UserEMail[0];
               A40UserName = P007610_A40UserName[0];
               A358UserAutTypeName = P007610_A358UserAutTypeName[0];
               A437UserNameSpace = P007610_A437UserNameSpace[0];
               A286UserGUID = P007610_A286UserGUID[0];
               // Marks the row as found so that the impersonation fallback below is skipped.
               AV203GXLvl823 = 1;
               AV91UserGUID = A286UserGUID;
               AV178UserExist = true;
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            pr_default.close(8);
            if ( AV203GXLvl823 == 0 )
            {
               // Only an impersonated login gets the second try, with AV11AuthenticationType's
               // name as the authentication type.
               if ( AV168isImpersonate )
               {
                  AV183UserLogin_1_Cacherepository = AV14CacheRepository;
                  AV184UserLogin_2_Auttypename = AV11AuthenticationType.gxTpr_Name;
                  AV185UserLogin_3_Username = AV66UserName;
                  AV206Udparg7 = new gamisemailregexp(context).executeUdp(  AV185UserLogin_3_Username);
                  AV206Udparg7 = new gamisemailregexp(context).executeUdp(  AV185UserLogin_3_Username);
                  pr_default.dynParam(9, new Object[]{ new Object[]{
                                                       AV183UserLogin_1_Cacherepository.gxTpr_Namespace ,
                                                       AV183UserLogin_1_Cacherepository.gxTpr_Useridentification ,
                                                       AV206Udparg7 ,
                                                       A437UserNameSpace ,
                                                       A40UserName ,
                                                       AV185UserLogin_3_Username ,
                                                       A41UserEMail ,
                                                       A358UserAutTypeName ,
                                                       AV184UserLogin_2_Auttypename ,
                                                       A1040UserIsDevice ,
                                                       A39UserIsDlt } ,
                                                       new int[]{
                                                       7, 7, 10, 7, 7, 7, 7, 7, 7, 10, 10
                                                       }
                  });
                  /* Using cursor P007611 */
                  pr_default.execute(9, new Object[] {AV184UserLogin_2_Auttypename, AV183UserLogin_1_Cacherepository.gxTpr_Namespace, AV185UserLogin_3_Username, AV185UserLogin_3_Username, AV185UserLogin_3_Username, AV185UserLogin_3_Username});
                  while ( (pr_default.getStatus(9) != 101) )
                  {
                     A39UserIsDlt = P007611_A39UserIsDlt[0];
                     A1040UserIsDevice = P007611_A1040UserIsDevice[0];
                     A41UserEMail = P007611_A41UserEMail[0];
                     A40UserName = P007611_A40UserName[0];
                     A358UserAutTypeName = P007611_A358UserAutTypeName[0];
                     A437UserNameSpace = P007611_A437UserNameSpace[0];
                     A286UserGUID = P007611_A286UserGUID[0];
                     AV91UserGUID = A286UserGUID;
                     AV178UserExist = true;
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                     if (true) break;
                  }
                  pr_default.close(9);
               }
            }
         }
         // Only an unmatched user runs S201. If returnInSub is set afterwards, this method stops
         // before any write or commit.
         if ( ! AV178UserExist )
         {
            /* Execute user subroutine: NEW_USER */
            S201 ();
            if (returnInSub) return;
         }
         // A user whose resolved GUID equals the repository's anonymous user GUID is rejected with
         // error 118. Because that error makes the list non-empty, it also keeps the whole block
         // below from running.
         if ( StringUtil.StrCmp(AV91UserGUID, AV14CacheRepository.gxTpr_Anonymoususerguid) == 0 )
         {
            AV21Error = new SdtErrorSDT(context);
            AV21Error.gxTpr_Code = 118;
            AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
            AV22Errors.Add(AV21Error, 1);
         }
         // Everything from here on runs only with an empty error list. Any error already
         // collected, including one added by S201, skips the update path, the create path, the
         // attribute sync and the commit.
         if ( AV22Errors.Count == 0 )
         {
            // These defaults set the identity scope and the password policy. The update path
            // copies the password values only when the response has no properties and the login is
            // not impersonated; the create path copies them whenever there are no properties. For
            // example, a user saved without properties ends up with passwordneverexpires true and
            // its last password change stamped with AV110Now.
            AV60User.gxTpr_Namespace = AV14CacheRepository.gxTpr_Namespace;
            AV60User.gxTpr_Authenticationtypename = AV167AuthenticationTypeName;
            AV60User.gxTpr_Isdeleted = false;
            AV60User.gxTpr_Isactive = true;
            AV60User.gxTpr_Isautoregistereduser = false;
            AV60User.gxTpr_Cannotchangepassword = false;
            AV60User.gxTpr_Mustchangepassword = false;
            AV60User.gxTpr_Passwordneverexpires = true;
            AV60User.gxTpr_Datelastchangepassword = AV110Now;
            AV169UserNameisEmail = false;
            if ( ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "namema") == 0 ) || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "email") == 0 ) )
            {
               if ( new gamisemailregexp(context).executeUdp(  AV66UserName) )
               {
                  AV169UserNameisEmail = true;
                  AV60User.gxTpr_Email = AV66UserName;
               }
            }
            // The trace shows the GUID found by the lookup together with the user as built so far,
            // before any stored values are merged in.
            if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "&User:" + StringUtil.Trim( AV91UserGUID) + ":" + AV60User.ToJSonString(false) );
            }
            // Update path: cursor 10 rereads the full row by GUID, which is passed twice. The loop
            // body rewrites that row through cursor 11 and then breaks, so at most one row is
            // updated per call.
            if ( AV178UserExist )
            {
               /* Using cursor P007612 */
               pr_default.execute(10, new Object[] {AV91UserGUID, AV91UserGUID});
               while ( (pr_default.getStatus(10) != 101) )
               {
                  // Every column is loaded, each together with its null flag where one exists,
                  // because cursor 11 below writes all of them back in one statement.
                  A286UserGUID = P007612_A286UserGUID[0];
                  A59UserIsBlk = P007612_A59UserIsBlk[0];
                  A546UserBlkLastDate = P007612_A546UserBlkLastDate[0];
                  n546UserBlkLastDate = P007612_n546UserBlkLastDate[0];
                  A739UserDateLastAuth = P007612_A739UserDateLastAuth[0];
                  n739UserDateLastAuth = P007612_n739UserDateLastAuth[0];
                  A41UserEMail = P007612_A41UserEMail[0];
                  A42UserExtId = P007612_A42UserExtId[0];
                  n42UserExtId = P007612_n42UserExtId[0];
                  A43UserFirstName = P007612_A43UserFirstName[0];
                  n43UserFirstName = P007612_n43UserFirstName[0];
                  A44UserLastName = P007612_A44UserLastName[0];
                  n44UserLastName = P007612_n44UserLastName[0];
                  A46UserBirthday = P007612_A46UserBirthday[0];
                  n46UserBirthday = P007612_n46UserBirthday[0];
                  A45UserGender = P007612_A45UserGender[0];
                  A1036UserURLImage = P007612_A1036UserURLImage[0];
                  n1036UserURLImage = P007612_n1036UserURLImage[0];
                  A1037UserURLProf = P007612_A1037UserURLProf[0];
                  n1037UserURLProf = P007612_n1037UserURLProf[0];
                  A513UserPhone = P007612_A513UserPhone[0];
                  n513UserPhone = P007612_n513UserPhone[0];
                  A514UserAddress = P007612_A514UserAddress[0];
                  n514UserAddress = P007612_n514UserAddress[0];
                  A515UserAddress2 = P007612_A515UserAddress2[0];
                  n515UserAddress2 = P007612_n515UserAddress2[0];
                  A516UserCity = P007612_A516UserCity[0];
                  n516UserCity = P007612_n516UserCity[0];
                  A517UserState = P007612_A517UserState[0];
                  n517UserState = P007612_n517UserState[0];
                  A509UserPostCode = P007612_A509UserPostCode[0];
                  n509UserPostCode = P007612_n509UserPostCode[0];
                  A518UserLng = P007612_A518UserLng[0];
                  n518UserLng = P007612_n518UserLng[0];
                  A512UserTimeZone = P007612_A512UserTimeZone[0];
                  n512UserTimeZone = P007612_n512UserTimeZone[0];
                  A50UserNotRcvInf = P007612_A50UserNotRcvInf[0];
                  A57UserNotChgPwd = P007612_A57UserNotChgPwd[0];
                  A56UserChgPwdNexLog = P007612_A56UserChgPwdNexLog[0];
                  A58UserPwdNevExp = P007612_A58UserPwdNevExp[0];
                  A52UserDateLastChgPwd = P007612_A52UserDateLastChgPwd[0];
                  n52UserDateLastChgPwd = P007612_n52UserDateLastChgPwd[0];
                  A53UserIsAct = P007612_A53UserIsAct[0];
                  A39UserIsDlt = P007612_A39UserIsDlt[0];
                  A510CountryId = P007612_A510CountryId[0];
                  n510CountryId = P007612_n510CountryId[0];
                  A1041UserDataReqComplete = P007612_A1041UserDataReqComplete[0];
                  A1042UserDataReqCompleteKey = P007612_A1042UserDataReqCompleteKey[0];
                  n1042UserDataReqCompleteKey = P007612_n1042UserDataReqCompleteKey[0];
                  A40UserName = P007612_A40UserName[0];
                  A358UserAutTypeName = P007612_A358UserAutTypeName[0];
                  A437UserNameSpace = P007612_A437UserNameSpace[0];
                  OV93UserIsBlk = AV93UserIsBlk;
                  // The login string joins namespace, authentication type and user name with
                  // backslashes. The first two parts are trimmed and lowercased, but the name is
                  // only trimmed. For example, 'Main', 'Local' and 'Ann ' give 'main\local\Ann'.
                  A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace))+"\\"+StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName))+"\\"+StringUtil.Trim( A40UserName);
                  if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "Update User..." );
                  }
                  AV60User.gxTpr_Login = A724UserLogin;
                  // This lock check runs only when the external web service reports version
                  // 'GAM10'; the 'GAM20' check comes after the properties loop. An error from
                  // gamcheckuserisblocked marks the run safe to commit, and the block flag it
                  // returns is written back to the row.
                  if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Version, "GAM10") == 0 )
                  {
                     AV93UserIsBlk = A59UserIsBlk;
                     new gamcheckuserisblocked(context ).execute(  AV14CacheRepository,  A546UserBlkLastDate, ref  AV93UserIsBlk, out  AV23Errors2) ;
                     if ( AV23Errors2.Count > 0 )
                     {
                        AV176IsErrorSafeToCommit = true;
                     }
                     // gamconcaterrors appends the lock-check errors to AV22Errors. A non-empty
                     // list then skips the field updates below.
                     new gamconcaterrors(context ).execute( ref  AV22Errors,  AV23Errors2) ;
                     A59UserIsBlk = AV93UserIsBlk;
                  }
                  // When the GAM10 check reported errors, every field update below is skipped. The
                  // row is still rewritten through cursor 11 after this block, and it carries the
                  // block flag computed just above.
                  if ( AV22Errors.Count == 0 )
                  {
                     // The stored last-authentication date is exposed on the user as it was read,
                     // before this login changes anything.
                     AV60User.gxTpr_Guid = A286UserGUID;
                     AV60User.gxTpr_Datelastauthentication = A739UserDateLastAuth;
                     // The row is saved under AV167AuthenticationTypeName even when it was found
                     // under the impersonated type's name.
                     A358UserAutTypeName = AV167AuthenticationTypeName;
                     if ( new gamisemailregexp(context).executeUdp(  A40UserName) )
                     {
                        A40UserName = AV66UserName;
                     }
                     else
                     {
                        if ( ! AV169UserNameisEmail )
                        {
                           A40UserName = AV66UserName;
                        }
                     }
                     AV60User.gxTpr_Name = A40UserName;
                     // Under 'email' identification, a user with no stored email and no response
                     // email gets the login name as email. That fallback keeps the required-email
                     // check below from failing.
                     if ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "email") == 0 )
                     {
                        if ( String.IsNullOrEmpty(StringUtil.RTrim( A41UserEMail)) && String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Email)) )
                        {
                           AV60User.gxTpr_Email = AV66UserName;
                        }
                     }
                     // GXt_char1 carries the email through the ref parameter. The out parameter
                     // replaces AV22Errors entirely, but the list is known to be empty at this
                     // point, so no earlier error is lost.
                     GXt_char1 = AV60User.gxTpr_Email;
                     new gamvalidemailsyntax(context ).execute( ref  GXt_char1, out  AV22Errors) ;
                     AV60User.gxTpr_Email = GXt_char1;
                     // A syntax error ends the method at once: cursor 10 is closed and returnInSub
                     // is set. Neither the row update nor the commit happens.
                     if ( AV22Errors.Count > 0 )
                     {
                        pr_default.close(10);
                        returnInSub = true;
                        if (true) return;
                     }
                     // Email is required, and must not belong to another user, when the repository
                     // marks email as unique or identifies users by 'email' or 'namema'. A blank
                     // email here gives error 63.
                     if ( AV14CacheRepository.gxTpr_Useremailisunique || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "email") == 0 ) || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "namema") == 0 ) )
                     {
                        if ( String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Email)) )
                        {
                           AV21Error = new SdtErrorSDT(context);
                           AV21Error.gxTpr_Code = 63;
                           AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                           AV22Errors.Add(AV21Error, 0);
                        }
                        else
                        {
                           // gamexistuseremail overwrites AV91UserGUID with the GUID found for
                           // this email, while A286UserGUID still holds this row's key. A match
                           // counts as a duplicate only when the two differ, so the user's own
                           // stored email is accepted.
                           new gamexistuseremail(context ).execute(  AV14CacheRepository,  A358UserAutTypeName,  AV60User.gxTpr_Email, out  AV91UserGUID, out  AV134Exist) ;
                           if ( AV134Exist && ( StringUtil.StrCmp(A286UserGUID, AV91UserGUID) != 0 ) )
                           {
                              hasDuplicateIdentity = true;
                              AV21Error = new SdtErrorSDT(context);
                              AV21Error.gxTpr_Code = 78;
                              AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                              AV22Errors.Add(AV21Error, 0);
                           }
                        }
                     }
                     // A blank email never clears the stored one, and first and last names are
                     // also written only when present. The external id, by contrast, is always
                     // written, as an empty non-null string when the response has none.
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Email)) ) )
                     {
                        A41UserEMail = AV60User.gxTpr_Email;
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Externalid)) ) )
                     {
                        A42UserExtId = AV60User.gxTpr_Externalid;
                        n42UserExtId = false;
                     }
                     else
                     {
                        A42UserExtId = "";
                        n42UserExtId = false;
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Firstname)) ) )
                     {
                        A43UserFirstName = AV60User.gxTpr_Firstname;
                        n43UserFirstName = false;
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Lastname)) ) )
                     {
                        A44UserLastName = AV60User.gxTpr_Lastname;
                        n44UserLastName = false;
                     }
                     // Properties from the response override stored fields one id at a time. An id
                     // that is not listed changes nothing, and 'country' is matched but also
                     // changes nothing.
                     if ( AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Count > 0 )
                     {
                        // Lock checks are enabled whenever properties are present. An 'isblocked'
                        // property turns them off, because the block flag is then set directly
                        // from that property.
                        AV154GAMUserLockControls = true;
                        AV208GXV11 = 1;
                        while ( AV208GXV11 <= AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Count )
                        {
                           AV155GAMWS_v20LoginOutUserPropSDT = ((SdtGAMWS_v20LoginOutUserPropSDT)AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Item(AV208GXV11));
                           // Ids are trimmed and lowercased inside the response object itself, so
                           // ' Phone ' matches 'phone' here, and the response keeps the normalised
                           // id afterwards.
                           AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id = StringUtil.Lower( StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id));
                           if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                           {
                              context.StatusMessage( "Update User Property(1):" + StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id) + ":" + StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value) );
                           }
                           // 'name' changes the stored name only under 'name' or 'namema'
                           // identification, and the value is trimmed and lowercased: ' Ann '
                           // becomes 'ann'. This runs after the name rule above, so it wins over
                           // it.
                           if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "name") == 0 )
                           {
                              if ( ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "name") == 0 ) || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "namema") == 0 ) )
                              {
                                 A40UserName = StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value));
                              }
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "birthday") == 0 )
                           {
                              // The value is parsed with context.localUtil.CToD, and the null flag
                              // is cleared whatever the parse gives.
                              A46UserBirthday = context.localUtil.CToD( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value, 1);
                              n46UserBirthday = false;
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "gender") == 0 )
                           {
                              A45UserGender = AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value;
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "urlimage") == 0 )
                           {
                              // Text properties are trimmed and then stored with their null flag
                              // cleared, so a blank value stores an empty string rather than null.
                              A1036UserURLImage = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                              n1036UserURLImage = false;
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "urlprofile") == 0 )
                           {
                              A1037UserURLProf = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                              n1037UserURLProf = false;
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "phone") == 0 )
                           {
                              A513UserPhone = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                              n513UserPhone = false;
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "address") == 0 )
                           {
                              A514UserAddress = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                              n514UserAddress = false;
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "address2") == 0 )
                           {
                              A515UserAddress2 = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                              n515UserAddress2 = false;
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "city") == 0 )
                           {
                              A516UserCity = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                              n516UserCity = false;
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "state") == 0 )
                           {
                              A517UserState = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                              n517UserState = false;
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "postcode") == 0 )
                           {
                              A509UserPostCode = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                              n509UserPostCode = false;
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "country") == 0 )
                           {
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "language") == 0 )
                           {
                              // The external language value is converted by
                              // gamconvertexternallanguage and written straight into the language
                              // column.
                              new gamconvertexternallanguage(context ).execute(  AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value, out  A518UserLng) ;
                              n518UserLng = false;
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "timezone") == 0 )
                           {
                              A512UserTimeZone = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                              n512UserTimeZone = false;
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "dontreceiveinformation") == 0 )
                           {
                              // Boolean properties are true only when the text is 'true' after
                              // trimming and lowercasing. ' TRUE ' gives true, while 'yes' or '1'
                              // give false.
                              if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "true") == 0 )
                              {
                                 A50UserNotRcvInf = true;
                              }
                              else
                              {
                                 A50UserNotRcvInf = false;
                              }
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "isblocked") == 0 )
                           {
                              // 'isblocked' set to true blocks the user, stamps the block date
                              // with AV110Now, and adds error 10 marked safe to commit, so the
                              // block is saved while the error is still reported. Any other value
                              // unblocks the user and sets the date to DateTime.MinValue.
                              AV154GAMUserLockControls = false;
                              if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "true") == 0 )
                              {
                                 A59UserIsBlk = true;
                                 A546UserBlkLastDate = AV110Now;
                                 n546UserBlkLastDate = false;
                                 AV21Error = new SdtErrorSDT(context);
                                 AV21Error.gxTpr_Code = 10;
                                 AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                                 AV22Errors.Add(AV21Error, 0);
                                 AV176IsErrorSafeToCommit = true;
                              }
                              else
                              {
                                 A59UserIsBlk = false;
                                 A546UserBlkLastDate = DateTime.MinValue;
                                 n546UserBlkLastDate = false;
                              }
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "cannotchangepassword") == 0 )
                           {
                              if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "true") == 0 )
                              {
                                 A57UserNotChgPwd = true;
                              }
                              else
                              {
                                 A57UserNotChgPwd = false;
                              }
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "mustchangepassword") == 0 )
                           {
                              // 'mustchangepassword' set to true adds error 23 and marks it safe
                              // to commit, so the flag is stored even though the error list is no
                              // longer empty.
                              if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "true") == 0 )
                              {
                                 A56UserChgPwdNexLog = true;
                                 AV21Error = new SdtErrorSDT(context);
                                 AV21Error.gxTpr_Code = 23;
                                 AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                                 AV22Errors.Add(AV21Error, 0);
                                 AV176IsErrorSafeToCommit = true;
                              }
                              else
                              {
                                 A56UserChgPwdNexLog = false;
                              }
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "passwordneverexpires") == 0 )
                           {
                              if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "true") == 0 )
                              {
                                 A58UserPwdNevExp = true;
                              }
                              else
                              {
                                 A58UserPwdNevExp = false;
                              }
                           }
                           else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "securitypolicyid") == 0 )
                           {
                              // A blank value leaves AV151SecurityPolicyId as it was. Otherwise
                              // the value is parsed with '.' as the decimal point and cast to int,
                              // so '7' gives 7. S219 then runs, and a nonzero id is later set on
                              // the user-repository link.
                              if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)) ) )
                              {
                                 AV151SecurityPolicyId = (int)(NumberUtil.Val( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value, "."));
                                 /* Execute user subroutine: UPDATEUSERSECPOL */
                                 S219 ();
                                 // If returnInSub is set after S219, cursor 10 is closed and the
                                 // method returns. returnInSub is set again so that this method's
                                 // caller stops too.
                                 if ( returnInSub )
                                 {
                                    pr_default.close(10);
                                    returnInSub = true;
                                    if (true) return;
                                 }
                              }
                           }
                           AV208GXV11 = (int)(AV208GXV11+1);
                        }
                     }
                     else
                     {
                        // Without properties, an impersonated login keeps the stored password
                        // settings. Any other login resets them to the defaults set above.
                        if ( ! AV168isImpersonate )
                        {
                           A57UserNotChgPwd = AV60User.gxTpr_Cannotchangepassword;
                           A56UserChgPwdNexLog = AV60User.gxTpr_Mustchangepassword;
                           A58UserPwdNevExp = AV60User.gxTpr_Passwordneverexpires;
                           A52UserDateLastChgPwd = AV60User.gxTpr_Datelastchangepassword;
                           n52UserDateLastChgPwd = false;
                        }
                     }
                     // The GAM20 lock check runs for either a custom or an external web service
                     // type reporting 'GAM20', and only while AV154GAMUserLockControls is set.
                     // When the response has no properties this path never touches that flag, so
                     // it keeps its earlier value.
                     if ( ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Custom.gxTpr_Version, "GAM20") == 0 ) || ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Version, "GAM20") == 0 ) )
                     {
                        if ( AV154GAMUserLockControls )
                        {
                           AV93UserIsBlk = A59UserIsBlk;
                           new gamcheckuserisblocked(context ).execute(  AV14CacheRepository,  A546UserBlkLastDate, ref  AV93UserIsBlk, out  AV23Errors2) ;
                           if ( AV23Errors2.Count > 0 )
                           {
                              AV176IsErrorSafeToCommit = true;
                           }
                           new gamconcaterrors(context ).execute( ref  AV22Errors,  AV23Errors2) ;
                           A59UserIsBlk = AV93UserIsBlk;
                        }
                     }
                     // Active and deleted come from the defaults above, so a stored user that was
                     // inactive or deleted is saved as active and not deleted.
                     A53UserIsAct = AV60User.gxTpr_Isactive;
                     A39UserIsDlt = AV60User.gxTpr_Isdeleted;
                     // The Has flags describe the row after all the updates, so stored values
                     // count as well as new ones. This method only ever sets them to true, never
                     // back to false, before S132 runs.
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A41UserEMail)) ) )
                     {
                        AV120HasEmail = true;
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A43UserFirstName)) ) )
                     {
                        AV121HasFirstName = true;
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A44UserLastName)) ) )
                     {
                        AV124HasLastName = true;
                     }
                     // DateTime.MinValue stands for no birthday, so only a real date sets the
                     // flag.
                     if ( ! ( DateTime.MinValue == A46UserBirthday ) )
                     {
                        AV118HasBirthday = true;
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A45UserGender)) ) )
                     {
                        AV122HasGender = true;
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A513UserPhone)) ) )
                     {
                        AV125HasPhone = true;
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A514UserAddress)) ) )
                     {
                        AV117HasAddress = true;
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A516UserCity)) ) )
                     {
                        AV116HasCity = true;
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A517UserState)) ) )
                     {
                        AV128HasState = true;
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A509UserPostCode)) ) )
                     {
                        AV127HasPostCode = true;
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A510CountryId)) ) )
                     {
                        AV119HasCountry = true;
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A518UserLng)) ) )
                     {
                        AV123HasLanguage = true;
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A512UserTimeZone)) ) )
                     {
                        AV129HasTimeZone = true;
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( A1036UserURLImage)) ) )
                     {
                        AV126HasPhoto = true;
                     }
                     /* Execute user subroutine: CHECKREQUIREDDATA */
                     S132 ();
                     if ( returnInSub )
                     {
                        pr_default.close(10);
                        returnInSub = true;
                        if (true) return;
                     }
                     // A complete user gets an empty completion key. An incomplete one gets a
                     // fresh key from gamgeneratekeytocompleteuserdata each time this path runs.
                     A1041UserDataReqComplete = AV97UserDataReqComplete;
                     if ( AV97UserDataReqComplete )
                     {
                        AV108UserDataReqCompleteKey = "";
                     }
                     else
                     {
                        new gamgeneratekeytocompleteuserdata(context ).execute( out  AV108UserDataReqCompleteKey) ;
                     }
                     A1042UserDataReqCompleteKey = AV108UserDataReqCompleteKey;
                     n1042UserDataReqCompleteKey = false;
                     // On every update the user is linked to the repository with an Insert. A link
                     // that already exists comes back as a duplicateprimarykey message and is
                     // treated as success below.
                     AV71UserRepBC.gxTpr_Userguid = AV60User.gxTpr_Guid;
                     AV71UserRepBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
                     if ( !(0==AV151SecurityPolicyId) )
                     {
                        AV71UserRepBC.gxTpr_Userrepsecpolid = AV151SecurityPolicyId;
                     }
                     GXt_char1 = "Insert";
                     new userrepositorybc(context ).execute( ref  AV71UserRepBC, ref  GXt_char1, ref  AV89Messages, out  AV56StatusBC) ;
                     if ( ! AV56StatusBC )
                     {
                        if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                        {
                           context.StatusMessage( "BC UserRepository:" + AV89Messages.ToJSonString(false) );
                        }
                        // Messages are scanned in order. Each message other than
                        // duplicateprimarykey becomes error 42, written as 'id - description', and
                        // clears AV98ValidRequiredData. The first duplicateprimarykey message sets
                        // success, runs S229 when a security policy id is set, and stops the scan;
                        // errors added before it remain.
                        AV209GXV12 = 1;
                        while ( AV209GXV12 <= AV89Messages.Count )
                        {
                           AV88Message = ((SdtMessages_Message)AV89Messages.Item(AV209GXV12));
                           // The message id is trimmed and lowercased before the comparison, so '
                           // DuplicatePrimaryKey' also counts as the duplicate case.
                           if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( AV88Message.gxTpr_Id)), "duplicateprimarykey") != 0 )
                           {
                              AV21Error = new SdtErrorSDT(context);
                              AV21Error.gxTpr_Code = 42;
                              AV21Error.gxTpr_Message = StringUtil.Trim( AV88Message.gxTpr_Id)+" - "+StringUtil.Trim( AV88Message.gxTpr_Description);
                              AV22Errors.Add(AV21Error, 0);
                              AV98ValidRequiredData = false;
                           }
                           else
                           {
                              AV56StatusBC = true;
                              if ( !(0==AV151SecurityPolicyId) )
                              {
                                 S229 ();
                                 if ( returnInSub )
                                 {
                                    pr_default.close(10);
                                    returnInSub = true;
                                    if (true) return;
                                 }
                              }
                              if (true) break;
                           }
                           AV209GXV12 = (int)(AV209GXV12+1);
                        }
                     }
                  }
                  /* Using cursor P007613 */
                  pr_default.execute(11, new Object[] {A59UserIsBlk, n546UserBlkLastDate, A546UserBlkLastDate, A41UserEMail, n42UserExtId, A42UserExtId, n43UserFirstName, A43UserFirstName, n44UserLastName, A44UserLastName, n46UserBirthday, A46UserBirthday, A45UserGender, n1036UserURLImage, A1036UserURLImage, n1037UserURLProf, A1037UserURLProf, n513UserPhone, A513UserPhone, n514UserAddress, A514UserAddress, n515UserAddress2, A515UserAddress2, n516UserCity, A516UserCity, n517UserState, A517UserState, n509UserPostCode, A509UserPostCode, n518UserLng, A518UserLng, n512UserTimeZone, A512UserTimeZone, A50UserNotRcvInf, A57UserNotChgPwd, A56UserChgPwdNexLog, A58UserPwdNevExp, n52UserDateLastChgPwd, A52UserDateLastChgPwd, A53UserIsAct, A39UserIsDlt, A1041UserDataReqComplete, n1042UserDataReqCompleteKey, A1042UserDataReqCompleteKey, A40UserName, A358UserAutTypeName, A286UserGUID});
                  pr_default.close(11);
                  dsDefault.SmartCacheProvider.SetUpdated("User") ;
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  if (true) break;
               }
               pr_default.close(10);
            }
            else
            {
               // Create path: the new user is built in AV63UserBC from the response and saved
               // through userbc.
               if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "New User..." );
               }
               // The name starts as the login name. A 'name' property below can replace it under
               // 'name' or 'namema' identification.
               AV60User.gxTpr_Name = AV66UserName;
               // Response attributes with a non-blank id are added to the business component
               // before it is saved. A multi-value attribute carries its id/value pairs instead of
               // a single value.
               if ( AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Count > 0 )
               {
                  AV210GXV13 = 1;
                  while ( AV210GXV13 <= AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Count )
                  {
                     AV165GAMWS_v20LoginOutUserAttSDT = ((SdtGAMWS_v20LoginOutUserAttSDT)AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Item(AV210GXV13));
                     if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        context.StatusMessage( "Update User Attribute(2):" + StringUtil.Trim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id) + ":" + StringUtil.Trim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Value) );
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id)) ) )
                     {
                        AV145UserAtt = new SdtUser_Attribute(context);
                        AV145UserAtt.gxTpr_Userattid = StringUtil.Trim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id);
                        AV145UserAtt.gxTpr_Userattismv = AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue;
                        if ( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue )
                        {
                           AV211GXV14 = 1;
                           while ( AV211GXV14 <= AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Multivalues.Count )
                           {
                              AV162GAMWS_v20LoginOutUserAttMVSDT = ((SdtGAMWS_v20LoginOutUserAttMVSDT)AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Multivalues.Item(AV211GXV14));
                              // Each pair becomes a new multi-value entry with its id and value
                              // copied as received; only the attribute id is trimmed.
                              AV146UserAttMV = new SdtUser_Attribute_MultiValue(context);
                              AV146UserAttMV.gxTpr_Userattmvid = AV162GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Id;
                              AV146UserAttMV.gxTpr_Userattmvval = AV162GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Value;
                              AV145UserAtt.gxTpr_Multivalue.Add(AV146UserAttMV, 0);
                              AV211GXV14 = (int)(AV211GXV14+1);
                           }
                        }
                        else
                        {
                           AV145UserAtt.gxTpr_Userattval = AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Value;
                        }
                        AV63UserBC.gxTpr_Attribute.Add(AV145UserAtt, 0);
                     }
                     AV210GXV13 = (int)(AV210GXV13+1);
                  }
               }
               // Under 'email' identification, a missing response email is replaced by the login
               // name before validation.
               if ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "email") == 0 )
               {
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Email)) )
                  {
                     AV60User.gxTpr_Email = AV66UserName;
                  }
               }
               // As in the update path, the out parameter replaces AV22Errors, which is still
               // empty here because nothing in this path adds errors before this call.
               GXt_char1 = AV60User.gxTpr_Email;
               new gamvalidemailsyntax(context ).execute( ref  GXt_char1, out  AV22Errors) ;
               AV60User.gxTpr_Email = GXt_char1;
               if ( AV22Errors.Count > 0 )
               {
                  returnInSub = true;
                  if (true) return;
               }
               if ( AV14CacheRepository.gxTpr_Useremailisunique || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "email") == 0 ) || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "namema") == 0 ) )
               {
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Email)) )
                  {
                     AV21Error = new SdtErrorSDT(context);
                     AV21Error.gxTpr_Code = 63;
                     AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                     AV22Errors.Add(AV21Error, 0);
                  }
                  else
                  {
                     // Here any user that already holds the email under this authentication type
                     // is a duplicate (error 78), since there is no stored GUID of this user to
                     // compare with. AV91UserGUID is overwritten by the GUID found.
                     new gamexistuseremail(context ).execute(  AV14CacheRepository,  AV60User.gxTpr_Authenticationtypename,  AV60User.gxTpr_Email, out  AV91UserGUID, out  AV134Exist) ;
                     if ( AV134Exist )
                     {
                        hasDuplicateIdentity = true;
                        AV21Error = new SdtErrorSDT(context);
                        AV21Error.gxTpr_Code = 78;
                        AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                        AV22Errors.Add(AV21Error, 0);
                     }
                  }
               }
               // A non-blank external id that is already in use gives error 125. The GUID found
               // goes to AV175ExistUserGUID and leaves AV91UserGUID untouched.
               if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Externalid)) ) )
               {
                  new gamexistuserexternalid(context ).execute(  AV14CacheRepository,  AV60User.gxTpr_Authenticationtypename,  AV60User.gxTpr_Externalid, out  AV175ExistUserGUID, out  AV134Exist) ;
                  if ( AV134Exist )
                  {
                     hasDuplicateIdentity = true;
                     AV21Error = new SdtErrorSDT(context);
                     AV21Error.gxTpr_Code = 125;
                     AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                     AV22Errors.Add(AV21Error, 0);
                  }
               }
               else
               {
                  AV60User.gxTpr_Externalid = "";
               }
               // AV60User's GUID was cleared at the start, so the business component receives a
               // GUID only if something in between filled it.
               if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Guid)) ) )
               {
                  AV63UserBC.gxTpr_Userguid = AV60User.gxTpr_Guid;
               }
               AV63UserBC.gxTpr_Usernamespace = AV14CacheRepository.gxTpr_Namespace;
               AV63UserBC.gxTpr_Userauttypename = AV167AuthenticationTypeName;
               AV63UserBC.gxTpr_Username = AV60User.gxTpr_Name;
               AV63UserBC.gxTpr_Useremail = AV60User.gxTpr_Email;
               AV63UserBC.gxTpr_Userextid = AV60User.gxTpr_Externalid;
               AV63UserBC.gxTpr_Userfirstname = AV60User.gxTpr_Firstname;
               AV63UserBC.gxTpr_Userlastname = AV60User.gxTpr_Lastname;
               // The device flag takes the auto-registered flag, which is false unless something
               // after its reset at the start changed it.
               AV63UserBC.gxTpr_Userisdevice = AV60User.gxTpr_Isautoregistereduser;
               // The same property rules as in the update path apply here, written to the business
               // component instead of row fields, so no null flags are involved.
               if ( AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Count > 0 )
               {
                  AV154GAMUserLockControls = true;
                  AV212GXV15 = 1;
                  while ( AV212GXV15 <= AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Count )
                  {
                     AV155GAMWS_v20LoginOutUserPropSDT = ((SdtGAMWS_v20LoginOutUserPropSDT)AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Item(AV212GXV15));
                     AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id = StringUtil.Lower( StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id));
                     if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        context.StatusMessage( "Update User Property(2):" + StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id) + ":" + StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value) );
                     }
                     if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "name") == 0 )
                     {
                        if ( ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "name") == 0 ) || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "namema") == 0 ) )
                        {
                           AV63UserBC.gxTpr_Username = StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value));
                        }
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "birthday") == 0 )
                     {
                        AV63UserBC.gxTpr_Userbirthday = context.localUtil.CToD( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value, 1);
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "gender") == 0 )
                     {
                        AV63UserBC.gxTpr_Usergender = AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value;
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "urlimage") == 0 )
                     {
                        AV63UserBC.gxTpr_Userurlimage = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "urlprofile") == 0 )
                     {
                        AV63UserBC.gxTpr_Userurlprof = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "phone") == 0 )
                     {
                        AV63UserBC.gxTpr_Userphone = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "address") == 0 )
                     {
                        AV63UserBC.gxTpr_Useraddress = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "address2") == 0 )
                     {
                        AV63UserBC.gxTpr_Useraddress2 = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "city") == 0 )
                     {
                        AV63UserBC.gxTpr_Usercity = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "state") == 0 )
                     {
                        AV63UserBC.gxTpr_Userstate = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "postcode") == 0 )
                     {
                        AV63UserBC.gxTpr_Userpostcode = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "country") == 0 )
                     {
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "language") == 0 )
                     {
                        // GXt_char1 is cleared first because the converted language comes back
                        // through it as an out parameter.
                        GXt_char1 = "";
                        new gamconvertexternallanguage(context ).execute(  AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value, out  GXt_char1) ;
                        AV63UserBC.gxTpr_Userlng = GXt_char1;
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "timezone") == 0 )
                     {
                        AV63UserBC.gxTpr_Usertimezone = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "dontreceiveinformation") == 0 )
                     {
                        if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "true") == 0 )
                        {
                           AV63UserBC.gxTpr_Usernotrcvinf = true;
                        }
                        else
                        {
                           AV63UserBC.gxTpr_Usernotrcvinf = false;
                        }
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "isblocked") == 0 )
                     {
                        AV154GAMUserLockControls = false;
                        if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "true") == 0 )
                        {
                           // As in the update path, a block adds error 10 marked safe to commit,
                           // and an unblock sets the date to DateTime.MinValue.
                           AV63UserBC.gxTpr_Userisblk = true;
                           AV63UserBC.gxTpr_Userblklastdate = AV110Now;
                           AV21Error = new SdtErrorSDT(context);
                           AV21Error.gxTpr_Code = 10;
                           AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                           AV22Errors.Add(AV21Error, 0);
                           AV176IsErrorSafeToCommit = true;
                        }
                        else
                        {
                           AV63UserBC.gxTpr_Userisblk = false;
                           AV63UserBC.gxTpr_Userblklastdate = DateTime.MinValue;
                        }
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "cannotchangepassword") == 0 )
                     {
                        if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "true") == 0 )
                        {
                           AV63UserBC.gxTpr_Usernotchgpwd = true;
                        }
                        else
                        {
                           AV63UserBC.gxTpr_Usernotchgpwd = false;
                        }
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "mustchangepassword") == 0 )
                     {
                        if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "true") == 0 )
                        {
                           AV63UserBC.gxTpr_Userchgpwdnexlog = true;
                           AV21Error = new SdtErrorSDT(context);
                           AV21Error.gxTpr_Code = 23;
                           AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                           AV22Errors.Add(AV21Error, 0);
                           AV176IsErrorSafeToCommit = true;
                        }
                        else
                        {
                           AV63UserBC.gxTpr_Userchgpwdnexlog = false;
                        }
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "passwordneverexpires") == 0 )
                     {
                        if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), "true") == 0 )
                        {
                           AV63UserBC.gxTpr_Userpwdnevexp = true;
                        }
                        else
                        {
                           AV63UserBC.gxTpr_Userpwdnevexp = false;
                        }
                     }
                     else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "securitypolicyid") == 0 )
                     {
                        if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)) ) )
                        {
                           AV151SecurityPolicyId = (int)(NumberUtil.Val( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value, "."));
                           /* Execute user subroutine: UPDATEUSERSECPOL */
                           S219 ();
                           if (returnInSub) return;
                        }
                     }
                     AV212GXV15 = (int)(AV212GXV15+1);
                  }
               }
               else
               {
                  // Without properties the defaults from above apply even when impersonating,
                  // unlike in the update path.
                  AV63UserBC.gxTpr_Usernotchgpwd = AV60User.gxTpr_Cannotchangepassword;
                  AV63UserBC.gxTpr_Userchgpwdnexlog = AV60User.gxTpr_Mustchangepassword;
                  AV63UserBC.gxTpr_Userpwdnevexp = AV60User.gxTpr_Passwordneverexpires;
                  AV63UserBC.gxTpr_Userdatelastchgpwd = AV60User.gxTpr_Datelastchangepassword;
               }
               AV63UserBC.gxTpr_Userisact = AV60User.gxTpr_Isactive;
               AV63UserBC.gxTpr_Userisdlt = AV60User.gxTpr_Isdeleted;
               // Only email and names set Has flags here; the other Has flags keep whatever value
               // they had before S132 runs.
               if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Email)) ) )
               {
                  AV120HasEmail = true;
               }
               if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Firstname)) ) )
               {
                  AV121HasFirstName = true;
               }
               if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Lastname)) ) )
               {
                  AV124HasLastName = true;
               }
               /* Execute user subroutine: CHECKREQUIREDDATA */
               S132 ();
               if (returnInSub) return;
               // The completion flag and key follow the same rule as in the update path: an empty
               // key when complete, a generated key otherwise.
               AV63UserBC.gxTpr_Userdatareqcomplete = AV97UserDataReqComplete;
               if ( AV97UserDataReqComplete )
               {
                  AV108UserDataReqCompleteKey = "";
               }
               else
               {
                  new gamgeneratekeytocompleteuserdata(context ).execute( out  AV108UserDataReqCompleteKey) ;
               }
               AV63UserBC.gxTpr_Userdatareqcompletekey = AV108UserDataReqCompleteKey;
               // AV130IsAutoRegisteredUser picks Update instead of Insert. The save runs even if
               // errors such as 78 or 125 were collected; hasDuplicateIdentity then keeps the
               // commit from happening.
               if ( AV130IsAutoRegisteredUser )
               {
                  if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "Update UserBC:" + AV63UserBC.ToJSonString(true) );
                  }
                  GXt_char1 = "Update";
                  new userbc(context ).execute( ref  AV63UserBC, ref  GXt_char1, ref  AV89Messages, out  AV56StatusBC) ;
               }
               else
               {
                  if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "Create UserBC:" + AV63UserBC.ToJSonString(true) );
                  }
                  GXt_char1 = "Insert";
                  new userbc(context ).execute( ref  AV63UserBC, ref  GXt_char1, ref  AV89Messages, out  AV56StatusBC) ;
               }
               // The login is copied from the business component whether or not the save
               // succeeded.
               AV60User.gxTpr_Login = AV63UserBC.gxTpr_Userlogin;
               // On success the new GUID is copied back, and for an inserted user the repository
               // link is inserted too. Here duplicateprimarykey messages are just skipped: they
               // neither change AV56StatusBC nor stop the scan.
               if ( AV56StatusBC )
               {
                  AV60User.gxTpr_Guid = AV63UserBC.gxTpr_Userguid;
                  if ( ! AV130IsAutoRegisteredUser )
                  {
                     AV71UserRepBC.gxTpr_Userguid = AV63UserBC.gxTpr_Userguid;
                     AV71UserRepBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
                     // A nonzero security policy id parsed from the properties is carried onto the
                     // new repository link.
                     if ( !(0==AV151SecurityPolicyId) )
                     {
                        AV71UserRepBC.gxTpr_Userrepsecpolid = AV151SecurityPolicyId;
                     }
                     GXt_char1 = "Insert";
                     new userrepositorybc(context ).execute( ref  AV71UserRepBC, ref  GXt_char1, ref  AV89Messages, out  AV56StatusBC) ;
                     if ( ! AV56StatusBC )
                     {
                        if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                        {
                           context.StatusMessage( "BC UserRepository:" + AV89Messages.ToJSonString(false) );
                        }
                        AV213GXV16 = 1;
                        while ( AV213GXV16 <= AV89Messages.Count )
                        {
                           AV88Message = ((SdtMessages_Message)AV89Messages.Item(AV213GXV16));
                           if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( AV88Message.gxTpr_Id)), "duplicateprimarykey") != 0 )
                           {
                              AV21Error = new SdtErrorSDT(context);
                              AV21Error.gxTpr_Code = 42;
                              AV21Error.gxTpr_Message = StringUtil.Trim( AV88Message.gxTpr_Id)+" - "+StringUtil.Trim( AV88Message.gxTpr_Description);
                              AV22Errors.Add(AV21Error, 0);
                              AV98ValidRequiredData = false;
                           }
                           AV213GXV16 = (int)(AV213GXV16+1);
                        }
                     }
                  }
               }
               else
               {
                  // A failed save turns the business component messages into errors and clears
                  // AV98ValidRequiredData. The GUID is not copied back from the component.
                  new gamconcaterrorsmessagesbc(context ).execute( ref  AV22Errors,  AV89Messages) ;
                  AV98ValidRequiredData = false;
               }
            }
            // Shared tail of both paths, run only once the user has a non-blank GUID.
            if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV60User.gxTpr_Guid)) ) )
            {
               // Each response attribute with a non-blank id is matched against this user's stored
               // attributes. Cursor 14 finds candidates by GUID and id, cursor 13 rereads each
               // candidate, and a candidate whose id equals the trimmed response id is updated in
               // place.
               if ( AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Count > 0 )
               {
                  AV214GXV17 = 1;
                  while ( AV214GXV17 <= AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Count )
                  {
                     AV165GAMWS_v20LoginOutUserAttSDT = ((SdtGAMWS_v20LoginOutUserAttSDT)AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Item(AV214GXV17));
                     if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        context.StatusMessage( "Update User Attribute(1):" + StringUtil.Trim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id) + ":" + StringUtil.Trim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Value) );
                     }
                     if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id)) ) )
                     {
                        AV215GXLvl1436 = 0;
                        /* Using cursor P007616 */
                        pr_default.execute(14, new Object[] {AV60User.gxTpr_Guid, AV60User.gxTpr_Guid, AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id});
                        while ( (pr_default.getStatus(14) != 101) )
                        {
                           A68UserAttId = P007616_A68UserAttId[0];
                           A286UserGUID = P007616_A286UserGUID[0];
                           /* Using cursor P007615 */
                           pr_default.execute(13, new Object[] {A286UserGUID, A68UserAttId});
                           while ( (pr_default.getStatus(13) != 101) )
                           {
                              A68UserAttId = P007615_A68UserAttId[0];
                              A286UserGUID = P007615_A286UserGUID[0];
                              A70UserAttIsMV = P007615_A70UserAttIsMV[0];
                              A71UserAttVal = P007615_A71UserAttVal[0];
                              n71UserAttVal = P007615_n71UserAttVal[0];
                              // Only an exact match on the trimmed id counts. A match sets
                              // AV215GXLvl1436, which means no insert is needed for this
                              // attribute.
                              if ( StringUtil.StrCmp(A68UserAttId, StringUtil.Trim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id)) == 0 )
                              {
                                 AV215GXLvl1436 = 1;
                                 A70UserAttIsMV = AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue;
                                 // A multi-value attribute keeps an empty single value. Cursor 15
                                 // runs for its stored values and the UserAttMultiValue cache is
                                 // marked updated; the response's pairs are then written at the
                                 // end of this loop.
                                 if ( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue )
                                 {
                                    A71UserAttVal = "";
                                    n71UserAttVal = false;
                                    pr_default.execute(15, new Object[] {A286UserGUID, A68UserAttId});
                                    pr_default.close(15);
                                    dsDefault.SmartCacheProvider.SetUpdated("UserAttMultiValue") ;
                                 }
                                 else
                                 {
                                    A71UserAttVal = AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Value;
                                    n71UserAttVal = false;
                                 }
                                 /* Using cursor P007618 */
                                 pr_default.execute(16, new Object[] {A70UserAttIsMV, n71UserAttVal, A71UserAttVal, A286UserGUID, A68UserAttId});
                                 pr_default.close(16);
                                 dsDefault.SmartCacheProvider.SetUpdated("UserAtt") ;
                              }
                              /* Exit For each command. Update data (if necessary), close cursors & exit. */
                              if (true) break;
                           }
                           pr_default.close(13);
                           // The inner cursor is closed before the outer one advances, so each
                           // candidate is read afresh.
                           pr_default.readNext(14);
                        }
                        pr_default.close(14);
                        pr_default.close(13);
                        pr_default.close(13);
                        // When no stored attribute matched, a new one is inserted following the
                        // same value rules. A status of 1 after cursor 17 sets Gx_err to 1 with
                        // the GXM_noupdate message; any other status clears both.
                        if ( AV215GXLvl1436 == 0 )
                        {
                           A286UserGUID = AV60User.gxTpr_Guid;
                           A68UserAttId = StringUtil.Trim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id);
                           A70UserAttIsMV = AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue;
                           if ( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue )
                           {
                              A71UserAttVal = "";
                              n71UserAttVal = false;
                           }
                           else
                           {
                              A71UserAttVal = AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Value;
                              n71UserAttVal = false;
                           }
                           /* Using cursor P007619 */
                           pr_default.execute(17, new Object[] {A286UserGUID, A68UserAttId, A70UserAttIsMV, n71UserAttVal, A71UserAttVal});
                           pr_default.close(17);
                           dsDefault.SmartCacheProvider.SetUpdated("UserAtt") ;
                           if ( (pr_default.getStatus(17) == 1) )
                           {
                              context.Gx_err = 1;
                              Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
                           }
                           else
                           {
                              context.Gx_err = 0;
                              Gx_emsg = "";
                           }
                        }
                        // Every multi-value pair in the response is written through cursor 18,
                        // with ids trimmed and values as received. A status of 1 is reported
                        // through Gx_err and Gx_emsg in the same way, and the loop carries on.
                        if ( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue )
                        {
                           if ( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Multivalues.Count > 0 )
                           {
                              AV217GXV18 = 1;
                              while ( AV217GXV18 <= AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Multivalues.Count )
                              {
                                 AV162GAMWS_v20LoginOutUserAttMVSDT = ((SdtGAMWS_v20LoginOutUserAttMVSDT)AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Multivalues.Item(AV217GXV18));
                                 A286UserGUID = AV60User.gxTpr_Guid;
                                 A68UserAttId = StringUtil.Trim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id);
                                 A72UserAttMVId = StringUtil.Trim( AV162GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Id);
                                 A73UserAttMVVal = AV162GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Value;
                                 n73UserAttMVVal = false;
                                 pr_default.execute(18, new Object[] {A286UserGUID, A68UserAttId, A72UserAttMVId, n73UserAttMVVal, A73UserAttMVVal});
                                 pr_default.close(18);
                                 dsDefault.SmartCacheProvider.SetUpdated("UserAttMultiValue") ;
                                 if ( (pr_default.getStatus(18) == 1) )
                                 {
                                    context.Gx_err = 1;
                                    Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
                                 }
                                 else
                                 {
                                    context.Gx_err = 0;
                                    Gx_emsg = "";
                                 }
                                 AV217GXV18 = (int)(AV217GXV18+1);
                              }
                           }
                        }
                     }
                     AV214GXV17 = (int)(AV214GXV17+1);
                  }
               }
               // Roles are synced only while the required data is still valid and the
               // authentication type's function is 'AuthenticationAndRoles'.
               if ( AV98ValidRequiredData )
               {
                  if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Function, "AuthenticationAndRoles") == 0 )
                  {
                     /* Execute user subroutine: UPDATEROLES */
                     S231 ();
                     if (returnInSub) return;
                     // Reset before the role loop. gamsetusermainrole runs only if AV95HasMainRole
                     // is true after every role has been passed to S241.
                     AV95HasMainRole = false;
                     AV18MainRoleId = 0;
                     AV218GXV19 = 1;
                     while ( AV218GXV19 <= AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Roles.Count )
                     {
                        AV163Role_Txt = (String)(AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Roles.Item(AV218GXV19));
                        // Blank role entries are skipped. Each other entry is handed to S241
                        // through AV133RoleExtId, in the order the response lists them.
                        if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV163Role_Txt)) ) )
                        {
                           AV133RoleExtId = AV163Role_Txt;
                           /* Execute user subroutine: UPDATEROLE */
                           S241 ();
                           if (returnInSub) return;
                        }
                        AV218GXV19 = (int)(AV218GXV19+1);
                     }
                     if ( AV95HasMainRole )
                     {
                        // Errors from setting the main role are appended to AV22Errors and clear
                        // AV98ValidRequiredData.
                        new gamsetusermainrole(context ).execute(  AV14CacheRepository,  AV60User.gxTpr_Guid,  AV18MainRoleId, out  AV23Errors2) ;
                        new gamconcaterrors(context ).execute( ref  AV22Errors,  AV23Errors2) ;
                        if ( AV23Errors2.Count > 0 )
                        {
                           AV98ValidRequiredData = false;
                        }
                     }
                  }
               }
               // There is no commit for the repository's anonymous user GUID.
               if ( StringUtil.StrCmp(AV60User.gxTpr_Guid, AV14CacheRepository.gxTpr_Anonymoususerguid) != 0 )
               {
                  // The commit runs when there are no errors, when required data is still valid,
                  // or when a collected error is marked safe to commit, but never when the email
                  // or external id belongs to another user. So a block, a forced
                  // password change or a lock check can persist its flags and still report the
                  // error to the caller.
                  if ( ( ( AV22Errors.Count == 0 ) || AV98ValidRequiredData || AV176IsErrorSafeToCommit ) && ! hasDuplicateIdentity )
                  {
                     context.CommitDataStores( "GAMAuthenticationLogin");
                  }
               }
               /* Execute user subroutine: CREATELOGSTART */
               S141 ();
               if (returnInSub) return;
            }
         }
      }

   }

}
