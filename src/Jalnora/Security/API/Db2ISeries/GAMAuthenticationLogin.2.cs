/*
 * Authenticates one login request against a GAM repository. It picks an authentication type and
 * validates it, builds the repository login string, records the attempt in the web session, and
 * then hands off to one routine per authentication type. Those routines share this class's fields
 * instead of passing values: the AV22Errors collection, the AV60User record and the returnInSub
 * abort flag. For the GAMLocal type, S111 finds the user row through cursors, checks its state and
 * its password hash, copies the profile into AV60User and writes flags back. The login counts as
 * successful when AV22Errors is still empty at the end; failures of some types in session type 3
 * are also recorded as a LOGINFAILED session.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Webservice;
using GeneXus.Utils;
using GeneXus.Data;
using Jalnora.Security.API;
using GeneXus.Data.NTier;
using System;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API.Db2ISeries
{
   public partial class gamauthenticationlogin : GXProcedure
   {
      private void executePrivate( )
      {
         // Tracing is switched on by any positive Enabletracing value in the cached repository;
         // the same check at the end of the method logs the final state, and together the two
         // bracket one login in the status log.
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "+++GAMAuthenticationLogin =================================== START ---") ;
            // This runs before the password is copied into AV70UserPassword, so
            // LoginParametersJsonForLog has to put the password back after it blanks it for
            // logging.
            context.StatusMessage( "Parms:" + LoginParametersJsonForLog( ) + ":") ;
         }
         AV110Now = DateTimeUtil.Now( context) ;
         // The user name is trimmed and lowercased, so " Jo " and "jo" are treated as the same
         // user in every later lookup.
         AV66UserName = StringUtil.Trim( StringUtil.Lower( AV114GAMAuthenticationLoginPar.gxTpr_Username)) ;
         AV70UserPassword = AV114GAMAuthenticationLoginPar.gxTpr_Userpassword ;
         AV177SessionType = AV114GAMAuthenticationLoginPar.gxTpr_Sessiontype ;
         // These fields persist on the instance, so they are reset here to keep one call from
         // seeing the flags, GUID or user record left by an earlier one.
         AV168isImpersonate = false ;
         AV154GAMUserLockControls = false ;
         AV91UserGUID = "" ;
         AV60User = new SdtUserSDT(context);
         // A blank or all-space authentication type name in the parameters falls back to the
         // repository default; either way the name is trimmed and lowercased, so "Local " becomes
         // "local".
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV114GAMAuthenticationLoginPar.gxTpr_Userauthtypename)) )
         {
            AV62UserAutTypeName = StringUtil.Trim( StringUtil.Lower( AV14CacheRepository.gxTpr_Defaultauthenticationtypename)) ;
         }
         else
         {
            AV62UserAutTypeName = StringUtil.Trim( StringUtil.Lower( AV114GAMAuthenticationLoginPar.gxTpr_Userauthtypename)) ;
         }
         // Looks up the named type in the repository. When AV83isValidAuthType comes back false,
         // the else branch below adds error 240 with the type name formatted into its message, and
         // no type routine runs.
         new gamvalidrepositoryauthenticationtype(context ).execute(  AV14CacheRepository,  AV62UserAutTypeName, out  AV11AuthenticationType, out  AV83isValidAuthType) ;
         if ( AV83isValidAuthType )
         {
            // A user name is only demanded when the authentication type needs one; other types go
            // straight on to the session and the dispatch below.
            if ( AV11AuthenticationType.gxTpr_Needusername )
            {
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV66UserName)) )
               {
                  AV21Error = new SdtErrorSDT(context);
                  AV21Error.gxTpr_Code = 79;
                  AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                  AV22Errors.Add(AV21Error, 0);
               }
               else
               {
                  AV67UserNameLog = AV66UserName;
                  AV64UserLogin = StringUtil.Trim( AV14CacheRepository.gxTpr_Namespace) + "\\" + StringUtil.Trim( AV11AuthenticationType.gxTpr_Name) + "\\" + StringUtil.Trim( AV67UserNameLog);
                  new gamvaliduserlogin(context ).execute(  AV14CacheRepository, ref  AV64UserLogin, out  AV66UserName, out  AV11AuthenticationType, out  AV23Errors2) ;
                  // Errors from the login validation are merged into the main collection instead
                  // of replacing it, so an earlier error such as the empty-name one is kept.
                  new gamconcaterrors(context ).execute( ref  AV22Errors,  AV23Errors2) ;
               }
            }
            // Any error collected so far ends the call at once; the end-of-call trace and the
            // web-session update at the bottom are skipped.
            if ( AV22Errors.Count > 0 )
            {
               cleanup();
               return  ;
            }
            new gamreturncurrenturl(context ).execute( out  AV17CurrentURL) ;
            AV74WSLogin.gxTpr_Needusername = AV11AuthenticationType.gxTpr_Needusername;
            AV74WSLogin.gxTpr_Namespace = AV14CacheRepository.gxTpr_Namespace;
            AV74WSLogin.gxTpr_Authenticationtype = AV11AuthenticationType.gxTpr_Name;
            AV74WSLogin.gxTpr_Authenticationimpersonate = AV11AuthenticationType.gxTpr_Impersonate;
            AV74WSLogin.gxTpr_Sessiontype = AV177SessionType;
            AV74WSLogin.gxTpr_Username = AV66UserName;
            AV74WSLogin.gxTpr_Userguid = "";
            AV74WSLogin.gxTpr_Rememberuser = AV114GAMAuthenticationLoginPar.gxTpr_Rememberusertype;
            AV74WSLogin.gxTpr_Fromurl = AV17CurrentURL;
            AV74WSLogin.gxTpr_Applicationid = AV114GAMAuthenticationLoginPar.gxTpr_Applicationid;
            // The web session gets the attempt with an empty user GUID; only after a successful
            // login is it written again with the GUID of the authenticated user.
            new gamwebsessionloginapi(context ).execute( "set",  ref  AV74WSLogin) ;
            // When the type names an impersonated type, that name goes onto the user record as its
            // authentication type in place of the type's own name, and AV168isImpersonate is set.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Impersonate)) )
            {
               AV168isImpersonate = true;
               AV167AuthenticationTypeName = AV11AuthenticationType.gxTpr_Impersonate;
            }
            else
            {
               AV167AuthenticationTypeName = AV11AuthenticationType.gxTpr_Name;
            }
            // The login stored on the user record is the whole login string lowercased, so
            // "Ns\local\jo" is stored as "ns\local\jo".
            AV60User.gxTpr_Login = StringUtil.Trim( StringUtil.Lower( AV64UserLogin));
            AV60User.gxTpr_Authenticationtypename = AV167AuthenticationTypeName;
            AV60User.gxTpr_Name = AV66UserName;
            // The type string is matched exactly, including case. Each routine signals an abort
            // through returnInSub, and the caller then cleans up and returns without the final
            // session update or trace.
            if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "GAMLocal") == 0 )
            {
               /* Execute user subroutine: 'SECURITYGAMLOCAL' */
               S111 ();
               if ( returnInSub )
               {
                  cleanup();
                  return  ;
               }
            }
            else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "ExternalWebService") == 0 )
            {
               /* Execute user subroutine: 'SECURITYEXTERNALWEBSERVICE' */
               S151 ();
               if ( returnInSub )
               {
                  cleanup();
                  return  ;
               }
            }
            else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Custom") == 0 )
            {
               /* Execute user subroutine: 'SECURITYDLL' */
               S191 ();
               if ( returnInSub )
               {
                  cleanup();
                  return  ;
               }
            }
            else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Facebook") == 0 )
            {
               /* Execute user subroutine: 'SECURITYFACEBOOK' */
               S251 ();
               if ( returnInSub )
               {
                  cleanup();
                  return  ;
               }
            }
            else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Google") == 0 )
            {
               /* Execute user subroutine: 'SECURITYGOOGLE' */
               S261 ();
               if ( returnInSub )
               {
                  cleanup();
                  return  ;
               }
            }
            else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "GAMRemote") == 0 )
            {
               /* Execute user subroutine: 'SECURITYGAMREMOTE' */
               S271 ();
               if ( returnInSub )
               {
                  cleanup();
                  return  ;
               }
            }
            else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Twitter") == 0 )
            {
               /* Execute user subroutine: 'SECURITYTWITTER' */
               S281 ();
               if ( returnInSub )
               {
                  cleanup();
                  return  ;
               }
            }
            else
            {
               // An authentication type that none of the branches match is reported as error 3,
               // and no user lookup happens.
               AV21Error = new SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 3;
               AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
               AV22Errors.Add(AV21Error, 0);
            }
         }
         else
         {
            AV21Error = new SdtErrorSDT(context);
            AV21Error.gxTpr_Code = 240;
            // Error 240's message is a format string, and the invalid type name fills its first
            // placeholder.
            AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code), AV62UserAutTypeName, "", "", "", "", "", "", "", "");
            AV22Errors.Add(AV21Error, 0);
         }
         if ( AV22Errors.Count == 0 )
         {
            // The session is written again, now with the GUID that the type routine placed on
            // AV60User, so the stored login record names the authenticated user.
            AV74WSLogin.gxTpr_Userguid = AV60User.gxTpr_Guid;
            new gamwebsessionloginapi(context ).execute( "set",  ref  AV74WSLogin) ;
         }
         else
         {
            // A failed login is recorded as a LOGINFAILED session only when the caller asked for
            // session type 3 and the type is GAMLocal, ExternalWebService, Custom or GAMRemote;
            // failures of the Facebook, Google and Twitter types are not recorded here.
            if ( AV114GAMAuthenticationLoginPar.gxTpr_Sessiontype == 3 )
            {
               if ( ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "GAMLocal") == 0 ) || ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "ExternalWebService") == 0 ) || ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Custom") == 0 ) || ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "GAMRemote") == 0 ) )
               {
                  AV54SessionPar = new SdtAPISessionParSDT(context);
                  AV54SessionPar.gxTpr_Mode = "LOGINFAILED";
                  AV54SessionPar.gxTpr_Type = 3;
                  AV54SessionPar.gxTpr_User = AV60User;
                  AV54SessionPar.gxTpr_Rememberuser = 1;
                  AV54SessionPar.gxTpr_Applicationid = AV181Applicationid;
                  AV54SessionPar.gxTpr_Authenticationtypename = AV62UserAutTypeName;
                  // Any errors from recording the failed session are added to the login errors, so
                  // the caller sees both.
                  new gamsessionapi(context ).execute(  AV14CacheRepository,  AV54SessionPar, ref  AV53Session, out  AV23Errors2) ;
                  if ( AV23Errors2.Count > 0 )
                  {
                     new gamconcaterrors(context ).execute( ref  AV22Errors,  AV23Errors2) ;
                  }
               }
            }
         }
         // The final trace dumps the parameters with the password blanked, the type, the user, the
         // security policy, the redirect URL and all collected errors.
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "&GAMAuthenticationLoginPar:" + LoginParametersJsonForLog( )) ;
            context.StatusMessage( "&AuthenticationType:" + AV11AuthenticationType.ToJSonString(false)) ;
            context.StatusMessage( "&User:" + AV60User.ToJSonString(false)) ;
            context.StatusMessage( "&SecurityPolicy:" + AV52SecurityPolicy.ToJSonString(false)) ;
            context.StatusMessage( "&RedirURLLogin:" + AV92RedirURLLogin) ;
            context.StatusMessage( "&Errors:" + AV22Errors.ToJSonString(false)) ;
            context.StatusMessage( "---GAMAuthenticationLogin =================================== END !!!") ;
         }
         cleanup();
      }

      /// <summary>
      /// Produces the JSON of the login parameters without the password. It saves the password,
      /// sets it to empty, serializes the object and then restores the password, so later reads of
      /// gxTpr_Userpassword still see the real value.
      /// </summary>
      private String LoginParametersJsonForLog( )
      {
         String userPassword = AV114GAMAuthenticationLoginPar.gxTpr_Userpassword ;
         AV114GAMAuthenticationLoginPar.gxTpr_Userpassword = "" ;
         String parametersJson = AV114GAMAuthenticationLoginPar.ToJSonString(false) ;
         AV114GAMAuthenticationLoginPar.gxTpr_Userpassword = userPassword ;
         return parametersJson ;
      }

      /// <summary>
      /// Handles GAMLocal logins against the repository's user tables. Cursor 1 lists candidate
      /// users, cursor 0 re-reads each candidate by GUID, and the first row that passes the filters
      /// gets every state and password check. That row's block flag and data-completion fields are
      /// written back whatever the outcome, and the failed-login routine S141 runs last.
      /// </summary>
      protected void S111( )
      {
         /* 'SECURITYGAMLOCAL' Routine */
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "==SecurityGAMLocal ++++++++++++++++++++++++++++++++") ;
         }
         // AV182GXLvl157 stays 0 unless some row passes every filter; in that case error 18 is
         // added after the loop.
         AV182GXLvl157 = 0;
         AV183UserLogin_1_Cacherepository = AV14CacheRepository;
         AV184UserLogin_2_Auttypename = AV11AuthenticationType.gxTpr_Name;
         AV185UserLogin_3_Username = AV66UserName;
         // The result of gamisemailregexp on the user name goes into the dynamic parameters of
         // cursor 1, alongside the repository's user identification setting, so both can shape
         // which rows the cursor returns.
         AV186Udparg4 = new gamisemailregexp(context).executeUdp(  AV185UserLogin_3_Username);
         AV186Udparg4 = new gamisemailregexp(context).executeUdp(  AV185UserLogin_3_Username);
         // The dynamic parameters for cursor 1 are set before it is executed; the int array gives
         // one type code for each value, eleven codes for eleven values.
         pr_default.dynParam(1, new Object[]{ new Object[]{
                                              AV183UserLogin_1_Cacherepository.gxTpr_Namespace ,
                                              AV183UserLogin_1_Cacherepository.gxTpr_Useridentification ,
                                              AV186Udparg4 ,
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
         /* Using cursor P00763 */
         pr_default.execute(1, new Object[] {AV184UserLogin_2_Auttypename, AV183UserLogin_1_Cacherepository.gxTpr_Namespace, AV185UserLogin_3_Username, AV185UserLogin_3_Username, AV185UserLogin_3_Username, AV185UserLogin_3_Username});
         // Loops over the rows of cursor 1 until its status is 101; each pass reads only key
         // columns and then re-reads the full row through cursor 0.
         while ( (pr_default.getStatus(1) != 101) )
         {
            A286UserGUID = P00763_A286UserGUID[0];
            A437UserNameSpace = P00763_A437UserNameSpace[0];
            A358UserAutTypeName = P00763_A358UserAutTypeName[0];
            A40UserName = P00763_A40UserName[0];
            A39UserIsDlt = P00763_A39UserIsDlt[0];
            /* Using cursor P00762 */
            pr_default.execute(0, new Object[] {A286UserGUID});
            // A GUID that cursor 0 cannot find is skipped, and the loop moves on to the next
            // candidate.
            if ( (pr_default.getStatus(0) != 101) )
            {
               A39UserIsDlt = P00762_A39UserIsDlt[0];
               A1040UserIsDevice = P00762_A1040UserIsDevice[0];
               A41UserEMail = P00762_A41UserEMail[0];
               A286UserGUID = P00762_A286UserGUID[0];
               A53UserIsAct = P00762_A53UserIsAct[0];
               A59UserIsBlk = P00762_A59UserIsBlk[0];
               A546UserBlkLastDate = P00762_A546UserBlkLastDate[0];
               n546UserBlkLastDate = P00762_n546UserBlkLastDate[0];
               A51UserPwd = P00762_A51UserPwd[0];
               A56UserChgPwdNexLog = P00762_A56UserChgPwdNexLog[0];
               A58UserPwdNevExp = P00762_A58UserPwdNevExp[0];
               A52UserDateLastChgPwd = P00762_A52UserDateLastChgPwd[0];
               n52UserDateLastChgPwd = P00762_n52UserDateLastChgPwd[0];
               A43UserFirstName = P00762_A43UserFirstName[0];
               n43UserFirstName = P00762_n43UserFirstName[0];
               A44UserLastName = P00762_A44UserLastName[0];
               n44UserLastName = P00762_n44UserLastName[0];
               A46UserBirthday = P00762_A46UserBirthday[0];
               n46UserBirthday = P00762_n46UserBirthday[0];
               A45UserGender = P00762_A45UserGender[0];
               A513UserPhone = P00762_A513UserPhone[0];
               n513UserPhone = P00762_n513UserPhone[0];
               A514UserAddress = P00762_A514UserAddress[0];
               n514UserAddress = P00762_n514UserAddress[0];
               A516UserCity = P00762_A516UserCity[0];
               n516UserCity = P00762_n516UserCity[0];
               A517UserState = P00762_A517UserState[0];
               n517UserState = P00762_n517UserState[0];
               A509UserPostCode = P00762_A509UserPostCode[0];
               n509UserPostCode = P00762_n509UserPostCode[0];
               A510CountryId = P00762_A510CountryId[0];
               n510CountryId = P00762_n510CountryId[0];
               A518UserLng = P00762_A518UserLng[0];
               n518UserLng = P00762_n518UserLng[0];
               A512UserTimeZone = P00762_A512UserTimeZone[0];
               n512UserTimeZone = P00762_n512UserTimeZone[0];
               A1036UserURLImage = P00762_A1036UserURLImage[0];
               n1036UserURLImage = P00762_n1036UserURLImage[0];
               A1041UserDataReqComplete = P00762_A1041UserDataReqComplete[0];
               A1042UserDataReqCompleteKey = P00762_A1042UserDataReqCompleteKey[0];
               n1042UserDataReqCompleteKey = P00762_n1042UserDataReqCompleteKey[0];
               A42UserExtId = P00762_A42UserExtId[0];
               n42UserExtId = P00762_n42UserExtId[0];
               A1037UserURLProf = P00762_A1037UserURLProf[0];
               n1037UserURLProf = P00762_n1037UserURLProf[0];
               A515UserAddress2 = P00762_A515UserAddress2[0];
               n515UserAddress2 = P00762_n515UserAddress2[0];
               A57UserNotChgPwd = P00762_A57UserNotChgPwd[0];
               A739UserDateLastAuth = P00762_A739UserDateLastAuth[0];
               n739UserDateLastAuth = P00762_n739UserDateLastAuth[0];
               A40UserName = P00762_A40UserName[0];
               A358UserAutTypeName = P00762_A358UserAutTypeName[0];
               A437UserNameSpace = P00762_A437UserNameSpace[0];
               OV93UserIsBlk = AV93UserIsBlk;
               // A row is used only if its stored type name equals the requested type name in
               // lowercase, it is not a device user, it is not deleted and its name is not blank;
               // rows that fail any test are skipped without an error.
               if ( ( StringUtil.StrCmp(A358UserAutTypeName, StringUtil.Lower( AV184UserLogin_2_Auttypename)) == 0 ) )
               {
                  if ( ! ( A1040UserIsDevice ) )
                  {
                     if ( ! ( A39UserIsDlt ) )
                     {
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A40UserName)) )
                        {
                           // Rebuilds the login from the stored columns, lowercasing the namespace
                           // and the type but keeping the user name as stored, so it can differ in
                           // case from the login built from the request.
                           A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace)) + "\\" + StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName)) + "\\" + StringUtil.Trim( A40UserName);
                           AV182GXLvl157 = 1;
                           AV60User.gxTpr_Login = A724UserLogin;
                           // The repository's anonymous user can never log in; it gets error 118.
                           // The row is still written back at the end of this block, because only
                           // the error count guards the later checks.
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
                              /* Execute user subroutine: 'CHECKFORMANDATORYREPOSITORY' */
                              S122 ();
                              if ( returnInSub )
                              {
                                 pr_default.close(1);
                                 pr_default.close(0);
                                 returnInSub = true;
                                 if (true) return;
                              }
                           }
                           if ( AV22Errors.Count == 0 )
                           {
                              // An inactive user gets error 9, and no block or password check is
                              // done.
                              if ( ! ( A53UserIsAct ) )
                              {
                                 AV21Error = new SdtErrorSDT(context);
                                 AV21Error.gxTpr_Code = 9;
                                 AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                                 AV22Errors.Add(AV21Error, 0);
                              }
                              else
                              {
                                 AV93UserIsBlk = A59UserIsBlk;
                                 // The block check may change the block flag, which is copied back
                                 // into A59UserIsBlk so that the update cursor stores it. The out
                                 // parameter replaces AV22Errors, but the collection was empty at
                                 // this point, so no error is lost.
                                 new gamcheckuserisblocked(context ).execute(  AV14CacheRepository,  A546UserBlkLastDate, ref  AV93UserIsBlk, out  AV22Errors) ;
                                 A59UserIsBlk = AV93UserIsBlk;
                                 if ( AV22Errors.Count == 0 )
                                 {
                                    GXt_char1 = AV82UserPwd;
                                    // The stored password is compared against a hash of the
                                    // trimmed GUID followed by the trimmed password: GUID "abc"
                                    // and password "pw" hash the string "abcpw". Both sides are
                                    // trimmed before the comparison.
                                    new gamhash(context ).execute( StringUtil.Trim( A286UserGUID) + StringUtil.Trim( AV70UserPassword), out  GXt_char1) ;
                                    AV82UserPwd = GXt_char1;
                                    if ( StringUtil.StrCmp(StringUtil.Trim( A51UserPwd), StringUtil.Trim( AV82UserPwd)) == 0 )
                                    {
                                       // A user flagged to change the password at next login is
                                       // stopped with error 23, and the GUID is placed in the web
                                       // session under GAMUsrChgPwd for the password-change step.
                                       if ( A56UserChgPwdNexLog )
                                       {
                                          AV115WebSession.Set("GAMUsrChgPwd", A286UserGUID);
                                          AV21Error = new SdtErrorSDT(context);
                                          AV21Error.gxTpr_Code = 23;
                                          AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                                          AV22Errors.Add(AV21Error, 0);
                                       }
                                       else
                                       {
                                          // The security policy is fetched for this user; like the
                                          // block check, it replaces the error collection, which
                                          // was empty here.
                                          new gamgetsecuritypolicy(context ).execute(  AV14CacheRepository,  A286UserGUID, out  AV52SecurityPolicy, out  AV22Errors) ;
                                          if ( AV22Errors.Count == 0 )
                                          {
                                             // Expiry applies only when the policy period is
                                             // positive and the user's password is not set to
                                             // never expire.
                                             if ( ( AV52SecurityPolicy.gxTpr_Periodchangepassword > 0 ) && ! A58UserPwdNevExp )
                                             {
                                                // The deadline is the last change date plus the
                                                // period in days, at 86400 seconds a day, cut back
                                                // to midnight. With a period of 30 and a last change
                                                // at 14:00 on some day, the deadline is midnight 30
                                                // days later, and error 24 follows once Gx_date is
                                                // later than that.
                                                AV47PasswordTimeOut = DateTimeUtil.ResetTime( DateTimeUtil.TAdd( A52UserDateLastChgPwd, 86400*(AV52SecurityPolicy.gxTpr_Periodchangepassword)));
                                                if ( Gx_date > AV47PasswordTimeOut )
                                                {
                                                   AV115WebSession.Set("GAMUsrChgPwd", A286UserGUID);
                                                   AV21Error = new SdtErrorSDT(context);
                                                   AV21Error.gxTpr_Code = 24;
                                                   AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
                                                   AV22Errors.Add(AV21Error, 0);
                                                }
                                             }
                                          }
                                       }
                                       if ( AV22Errors.Count == 0 )
                                       {
                                          // Each Has flag is set to true only when the matching
                                          // column is not blank, or, for the birthday, is not
                                          // DateTime.MinValue; nothing in this routine sets them
                                          // back to false.
                                          if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A41UserEMail)) )
                                          {
                                             AV120HasEmail = true;
                                          }
                                          if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A43UserFirstName)) )
                                          {
                                             AV121HasFirstName = true;
                                          }
                                          if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A44UserLastName)) )
                                          {
                                             AV124HasLastName = true;
                                          }
                                          if ( ! ( DateTime.MinValue == A46UserBirthday ) )
                                          {
                                             AV118HasBirthday = true;
                                          }
                                          if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A45UserGender)) )
                                          {
                                             AV122HasGender = true;
                                          }
                                          if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A513UserPhone)) )
                                          {
                                             AV125HasPhone = true;
                                          }
                                          if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A514UserAddress)) )
                                          {
                                             AV117HasAddress = true;
                                          }
                                          if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A516UserCity)) )
                                          {
                                             AV116HasCity = true;
                                          }
                                          if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A517UserState)) )
                                          {
                                             AV128HasState = true;
                                          }
                                          if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A509UserPostCode)) )
                                          {
                                             AV127HasPostCode = true;
                                          }
                                          if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A510CountryId)) )
                                          {
                                             AV119HasCountry = true;
                                          }
                                          if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A518UserLng)) )
                                          {
                                             AV123HasLanguage = true;
                                          }
                                          if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A512UserTimeZone)) )
                                          {
                                             AV129HasTimeZone = true;
                                          }
                                          if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1036UserURLImage)) )
                                          {
                                             AV126HasPhoto = true;
                                          }
                                          /* Execute user subroutine: 'CHECKMANDATORYREQUIREDDATA' */
                                          S132 ();
                                          if ( returnInSub )
                                          {
                                             pr_default.close(1);
                                             pr_default.close(0);
                                             returnInSub = true;
                                             if (true) return;
                                          }
                                          // When AV97UserDataReqComplete is true the completion
                                          // key is cleared; otherwise a new key from
                                          // gamgeneratekeytocompleteuserdata is stored. Setting
                                          // n1042UserDataReqCompleteKey to false marks the key as
                                          // not null, so the update writes it.
                                          A1041UserDataReqComplete = AV97UserDataReqComplete;
                                          if ( AV97UserDataReqComplete )
                                          {
                                             AV108UserDataReqCompleteKey = "";
                                          }
                                          else
                                          {
                                             GXt_char1 = AV108UserDataReqCompleteKey;
                                             new gamgeneratekeytocompleteuserdata(context ).execute( out  GXt_char1) ;
                                             AV108UserDataReqCompleteKey = GXt_char1;
                                          }
                                          A1042UserDataReqCompleteKey = AV108UserDataReqCompleteKey;
                                          n1042UserDataReqCompleteKey = false;
                                          // The profile is copied onto AV60User only when every
                                          // check passed; on failure AV60User keeps just the
                                          // login, name and type set earlier.
                                          AV60User.gxTpr_Login = A724UserLogin;
                                          AV60User.gxTpr_Guid = A286UserGUID;
                                          AV60User.gxTpr_Namespace = A437UserNameSpace;
                                          AV60User.gxTpr_Authenticationtypename = A358UserAutTypeName;
                                          AV60User.gxTpr_Name = A40UserName;
                                          AV60User.gxTpr_Email = A41UserEMail;
                                          AV60User.gxTpr_Externalid = A42UserExtId;
                                          AV60User.gxTpr_Firstname = A43UserFirstName;
                                          AV60User.gxTpr_Lastname = A44UserLastName;
                                          AV60User.gxTpr_Birthday = A46UserBirthday;
                                          AV60User.gxTpr_Gender = A45UserGender;
                                          AV60User.gxTpr_Urlimage = A1036UserURLImage;
                                          AV60User.gxTpr_Urlprofile = A1037UserURLProf;
                                          AV60User.gxTpr_Phone = A513UserPhone;
                                          AV60User.gxTpr_Address = A514UserAddress;
                                          AV60User.gxTpr_Address2 = A515UserAddress2;
                                          AV60User.gxTpr_City = A516UserCity;
                                          AV60User.gxTpr_State = A517UserState;
                                          AV60User.gxTpr_Country.gxTpr_Id = A510CountryId;
                                          AV60User.gxTpr_Postcode = A509UserPostCode;
                                          AV60User.gxTpr_Language = A518UserLng;
                                          AV60User.gxTpr_Timezone = A512UserTimeZone;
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
                           /* Using cursor P00765 */
                           pr_default.execute(2, new Object[] {A59UserIsBlk, A1041UserDataReqComplete, n1042UserDataReqCompleteKey, A1042UserDataReqCompleteKey, A286UserGUID});
                           pr_default.close(2);
                           dsDefault.SmartCacheProvider.SetUpdated("User") ;
                           if (true) break;
                        }
                     }
                  }
               }
            }
            // Cursor 0 is opened again for each candidate, so it is closed before cursor 1 moves
            // to its next row.
            pr_default.close(0);
            pr_default.readNext(1);
         }
         pr_default.close(1);
         pr_default.close(0);
         pr_default.close(0);
         if ( AV182GXLvl157 == 0 )
         {
            AV21Error = new SdtErrorSDT(context);
            AV21Error.gxTpr_Code = 18;
            AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
            AV22Errors.Add(AV21Error, 0);
         }
         // Changes are committed when no errors were collected, and also when
         // AV98ValidRequiredData is true, so in that case the row update is kept even though the
         // login failed.
         if ( ( AV22Errors.Count == 0 ) || AV98ValidRequiredData )
         {
            context.CommitDataStores( "GAMAuthenticationLogin");
         }
         /* Execute user subroutine: 'GAMFAILEDLOGINREGISTER' */
         S141 ();
         if ( returnInSub )
         {
            returnInSub = true;
            if (true) return;
         }
      }

      /// <summary>
      /// Checks that the user in AV91UserGUID has a row in the current repository; the loop stops
      /// at the first row found, so only its existence matters, and if there is none, error 7 is
      /// added.
      /// </summary>
      protected void S122( )
      {
         /* 'CHECKFORMANDATORYREPOSITORY' Routine */
         AV188GXLvl333 = 0;
         /* Using cursor P00766 */
         pr_default.execute(4, new Object[] {AV91UserGUID, AV14CacheRepository.gxTpr_Id});
         while ( (pr_default.getStatus(4) != 101) )
         {
            A1RepId = P00766_A1RepId[0];
            A286UserGUID = P00766_A286UserGUID[0];
            A439UserRepCreDate = P00766_A439UserRepCreDate[0];
            n439UserRepCreDate = P00766_n439UserRepCreDate[0];
            AV188GXLvl333 = 1;
            if (true) break;
         }
         pr_default.close(4);
         if ( AV188GXLvl333 == 0 )
         {
            AV21Error = new SdtErrorSDT(context);
            AV21Error.gxTpr_Code = 7;
            AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
            AV22Errors.Add(AV21Error, 0);
         }
      }

      /// <summary>
      /// Dispatches ExternalWebService logins on the exact protocol version string of the
      /// configured service, either GAM10 or GAM20; any other version, including a blank one, adds
      /// error 38, and an abort from either routine is passed up through returnInSub.
      /// </summary>
      protected void S151( )
      {
         /* 'SECURITYEXTERNALWEBSERVICE' Routine */
         if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Version, "GAM10") == 0 )
         {
            /* Execute user subroutine: 'SECEXTWSGAM10' */
            S161 ();
            if (returnInSub) return;
         }
         else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Version, "GAM20") == 0 )
         {
            /* Execute user subroutine: 'SECEXTWSGAM20' */
            S171 ();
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

   }

}
