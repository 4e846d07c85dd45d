/*
 * Synchronizes a local user record with the user that an external authentication web service
 * returns during login. The class is partial, and its fields carry state between its routines.
 * S191 first looks for an existing user in the repository namespace by external id, then falls
 * back to user name or e-mail. It then either rewrites that row through cursors on pr_default or
 * creates the user through the userbc and userrepositorybc components. Afterwards it upserts user
 * attributes, may apply roles, commits when the error state allows it and publishes user events,
 * while errors collect in AV22Errors and returnInSub tells the caller to stop.
 */
using GeneXus.Db;
using GeneXus.Data;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Notifications;
using GeneXus.Http;
using GeneXus.Procedure;
using System;
using Jalnora.Security;
using GeneXus.Programs;
namespace Jalnora.Security.API
{
	public partial class gamauthenticationlogin : GXProcedure
	{
		
		
		/// <summary>
		/// Inputs are read from fields that must already be set: AV14CacheRepository,
		/// AV167AuthenticationTypeName, AV66UserName, AV168isImpersonate, AV11AuthenticationType
		/// and the service output AV161GAMWS_v20LoginOutSDT. The resulting user is left in
		/// AV60User, and the GUID found by the lookup is left in AV91UserGUID. Several early exits
		/// set returnInSub, so the caller must check it after this routine returns.
		/// </summary>
		protected void S191( )
		{
			/* 'UPDATECREATEUSERINGAM' Routine */
			bool hasDuplicateIdentity = false;
			// Tracing lines go through context.StatusMessage only when the repository's
			// Enabletracing value is above zero; the same guard recurs throughout the routine.
			if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==UpdateCreateUserInGAM ++++++" );
			}
			// Application data from the service replaces the login parameter's value only when it
			// is non-blank after right-trimming, so an empty value keeps what the caller supplied.
			if ( StringUtil.Len( StringUtil.RTrim( AV161GAMWS_v20LoginOutSDT.gxTpr_Applicationdata)) > 0 )
			{
				AV114GAMAuthenticationLoginPar.gxTpr_Applicationdata = AV161GAMWS_v20LoginOutSDT.gxTpr_Applicationdata;
			}
			AV60User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Email));
			// The external id is taken from the service user's Code value.
			AV60User.gxTpr_Externalid = AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Code;
			AV60User.gxTpr_Firstname = AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Firstname;
			AV60User.gxTpr_Lastname = AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Lastname;
			// These fields are reset on every call so flags or a GUID from an earlier pass cannot
			// leak in. After the reset, only the lookup below or a "guid" property can give
			// AV60User a GUID.
			AV176IsErrorSafeToCommit = false;
			AV178UserExist = false;
			AV60User.gxTpr_Guid = "";
			// An external id of "0" (after trimming) counts as no external id, which sends the
			// lookup down the name/e-mail branch instead.
			if ( StringUtil.StrCmp(StringUtil.Trim( AV60User.gxTpr_Externalid), "0") == 0 )
			{
				AV60User.gxTpr_Externalid = "";
			}
			// With an external id, the first search is by namespace, authentication type name and
			// external id. Without one, the else branch searches only by user name or e-mail.
			if ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Externalid)) > 0 )
			{
				// AV232GXLvl1032 records whether the external-id cursor returned a row. It stays 0
				// on a miss, and that triggers the fallback searches below.
				AV232GXLvl1032 = 0;
				/* Using cursor P007611 */
				pr_default.execute(9, new Object[] {AV14CacheRepository.gxTpr_Namespace, AV167AuthenticationTypeName, AV60User.gxTpr_Externalid});
				// The body copies the first matching row into the A-prefixed row fields and then
				// breaks, so it runs at most once. Of that row, only the GUID is kept, in
				// AV91UserGUID, along with the AV178UserExist flag.
				while ( (pr_default.getStatus(9) != 101) )
				{
					A40UserName = P007611_A40UserName[0];
					A1040UserIsDevice = P007611_A1040UserIsDevice[0];
					A39UserIsDlt = P007611_A39UserIsDlt[0];
					A42UserExtId = P007611_A42UserExtId[0];
					n42UserExtId = P007611_n42UserExtId[0];
					A358UserAutTypeName = P007611_A358UserAutTypeName[0];
					A437UserNameSpace = P007611_A437UserNameSpace[0];
					A286UserGUID = P007611_A286UserGUID[0];
					AV232GXLvl1032 = 1;
					AV91UserGUID = A286UserGUID;
					AV178UserExist = true;
					/* Exiting from a For First loop. */
					if (true) break;
				}
				// Cursor 9 is closed whether or not a row was found, before any other cursor is
				// opened.
				pr_default.close(9);
				if ( AV232GXLvl1032 == 0 )
				{
					// When impersonating, the same external id is also looked up under
					// AV11AuthenticationType's own name, which can differ from
					// AV167AuthenticationTypeName.
					if ( AV168isImpersonate )
					{
						/* Using cursor P007612 */
						pr_default.execute(10, new Object[] {AV14CacheRepository.gxTpr_Namespace, AV11AuthenticationType.gxTpr_Name, AV60User.gxTpr_Externalid});
						while ( (pr_default.getStatus(10) != 101) )
						{
							A40UserName = P007612_A40UserName[0];
							A1040UserIsDevice = P007612_A1040UserIsDevice[0];
							A39UserIsDlt = P007612_A39UserIsDlt[0];
							A42UserExtId = P007612_A42UserExtId[0];
							n42UserExtId = P007612_n42UserExtId[0];
							A358UserAutTypeName = P007612_A358UserAutTypeName[0];
							A437UserNameSpace = P007612_A437UserNameSpace[0];
							A286UserGUID = P007612_A286UserGUID[0];
							AV91UserGUID = A286UserGUID;
							AV178UserExist = true;
							/* Exiting from a For First loop. */
							if (true) break;
						}
						pr_default.close(10);
					}
					// If neither external-id search found a user, AV66UserName is matched against
					// stored names or e-mails instead. This still finds a user whose row does not
					// carry this external id.
					if ( ! AV178UserExist )
					{
						// The three UserLogin variables hold the inputs for cursor 11. dynParam
						// receives them before execute, together with the repository's
						// Useridentification setting and the e-mail test result; execute then
						// binds the user name four times.
						AV212UserLogin_1_Cacherepository = AV14CacheRepository;
						AV213UserLogin_2_Auttypename = AV167AuthenticationTypeName;
						AV214UserLogin_3_Username = AV66UserName;
						// gamisemailregexp tests whether the user name matches an e-mail pattern,
						// and its boolean result is one of the dynParam inputs.
						AV235Udparg6 = new gamisemailregexp(context).executeUdp(  AV214UserLogin_3_Username);
						pr_default.dynParam(11, new Object[] {new Object[] {AV212UserLogin_1_Cacherepository.gxTpr_Namespace, AV212UserLogin_1_Cacherepository.gxTpr_Useridentification, AV235Udparg6, A437UserNameSpace, A40UserName, AV214UserLogin_3_Username, A41UserEMail, A358UserAutTypeName, AV213UserLogin_2_Auttypename, A1040UserIsDevice, A39UserIsDlt}, new int[] {7, 7, 10, 7, 7, 7, 7, 7, 7, 10, 10}});
						/* Using cursor P007613 */
						pr_default.execute(11, new Object[] {AV213UserLogin_2_Auttypename, AV212UserLogin_1_Cacherepository.gxTpr_Namespace, AV214UserLogin_3_Username, AV214UserLogin_3_Username, AV214UserLogin_3_Username, AV214UserLogin_3_Username});
						// As above, the break limits this to the first matching row, which
						// supplies the GUID and marks the user as existing.
						while ( (pr_default.getStatus(11) != 101) )
						{
							A39UserIsDlt = P007613_A39UserIsDlt[0];
							A1040UserIsDevice = P007613_A1040UserIsDevice[0];
							A41UserEMail = P007613_A41UserEMail[0];
							A40UserName = P007613_A40UserName[0];
							A358UserAutTypeName = P007613_A358UserAutTypeName[0];
							A437UserNameSpace = P007613_A437UserNameSpace[0];
							A286UserGUID = P007613_A286UserGUID[0];
							AV91UserGUID = A286UserGUID;
							AV178UserExist = true;
							/* Exiting from a For First loop. */
							if (true) break;
						}
						pr_default.close(11);
					}
				}
			}
			else
			{
				// Without an external id, the name/e-mail search is the primary lookup, and
				// AV236GXLvl1069 marks whether it matched.
				AV236GXLvl1069 = 0;
				AV212UserLogin_1_Cacherepository = AV14CacheRepository;
				AV213UserLogin_2_Auttypename = AV167AuthenticationTypeName;
				AV214UserLogin_3_Username = AV66UserName;
				AV237Udparg7 = new gamisemailregexp(context).executeUdp(  AV214UserLogin_3_Username);
				pr_default.dynParam(12, new Object[] {new Object[] {AV212UserLogin_1_Cacherepository.gxTpr_Namespace, AV212UserLogin_1_Cacherepository.gxTpr_Useridentification, AV237Udparg7, A437UserNameSpace, A40UserName, AV214UserLogin_3_Username, A41UserEMail, A358UserAutTypeName, AV213UserLogin_2_Auttypename, A1040UserIsDevice, A39UserIsDlt}, new int[] {7, 7, 10, 7, 7, 7, 7, 7, 7, 10, 10}});
				/* Using cursor P007614 */
				pr_default.execute(12, new Object[] {AV213UserLogin_2_Auttypename, AV212UserLogin_1_Cacherepository.gxTpr_Namespace, AV214UserLogin_3_Username, AV214UserLogin_3_Username, AV214UserLogin_3_Username, AV214UserLogin_3_Username});
				while ( (pr_default.getStatus(12) != 101) )
				{
					A39UserIsDlt = P007614_A39UserIsDlt[0];
					A1040UserIsDevice = P007614_A1040UserIsDevice[0];
					A41UserEMail = P007614_A41UserEMail[0];
					A40UserName = P007614_A40UserName[0];
					A358UserAutTypeName = P007614_A358UserAutTypeName[0];
					A437UserNameSpace = P007614_A437UserNameSpace[0];
					A286UserGUID = P007614_A286UserGUID[0];
					AV236GXLvl1069 = 1;
					AV91UserGUID = A286UserGUID;
					AV178UserExist = true;
					/* Exiting from a For First loop. */
					if (true) break;
				}
				pr_default.close(12);
				// Only an impersonating login repeats the name/e-mail search, this time with the
				// impersonated authentication type's name. Otherwise a miss here leads to creating
				// a new user.
				if ( AV236GXLvl1069 == 0 )
				{
					if ( AV168isImpersonate )
					{
						AV212UserLogin_1_Cacherepository = AV14CacheRepository;
						AV213UserLogin_2_Auttypename = AV11AuthenticationType.gxTpr_Name;
						AV214UserLogin_3_Username = AV66UserName;
						AV239Udparg8 = new gamisemailregexp(context).executeUdp(  AV214UserLogin_3_Username);
						pr_default.dynParam(13, new Object[] {new Object[] {AV212UserLogin_1_Cacherepository.gxTpr_Namespace, AV212UserLogin_1_Cacherepository.gxTpr_Useridentification, AV239Udparg8, A437UserNameSpace, A40UserName, AV214UserLogin_3_Username, A41UserEMail, A358UserAutTypeName, AV213UserLogin_2_Auttypename, A1040UserIsDevice, A39UserIsDlt}, new int[] {7, 7, 10, 7, 7, 7, 7, 7, 7, 10, 10}});
						/* Using cursor P007615 */
						pr_default.execute(13, new Object[] {AV213UserLogin_2_Auttypename, AV212UserLogin_1_Cacherepository.gxTpr_Namespace, AV214UserLogin_3_Username, AV214UserLogin_3_Username, AV214UserLogin_3_Username, AV214UserLogin_3_Username});
						while ( (pr_default.getStatus(13) != 101) )
						{
							A39UserIsDlt = P007615_A39UserIsDlt[0];
							A1040UserIsDevice = P007615_A1040UserIsDevice[0];
							A41UserEMail = P007615_A41UserEMail[0];
							A40UserName = P007615_A40UserName[0];
							A358UserAutTypeName = P007615_A358UserAutTypeName[0];
							A437UserNameSpace = P007615_A437UserNameSpace[0];
							A286UserGUID = P007615_A286UserGUID[0];
							AV91UserGUID = A286UserGUID;
							AV178UserExist = true;
							/* Exiting from a For First loop. */
							if (true) break;
						}
						pr_default.close(13);
					}
				}
			}
			// The session step runs only while no errors are recorded and no existing user was
			// found.
			if ( AV22Errors.Count == 0 )
			{
				if ( ! AV178UserExist )
				{
					// For a new user with AV177SessionType 3, the session is read with mode READ
					// and type 3 before S211 runs. Errors from that read go to AV111ErrorsSes, not
					// AV22Errors.
					if ( AV177SessionType == 3 )
					{
						AV54SessionPar.gxTpr_Mode = "READ";
						AV54SessionPar.gxTpr_Type = 3;
						new gamsessionapiread(context ).execute(  AV14CacheRepository,  AV54SessionPar, out  AV53Session, out  AV111ErrorsSes) ;
						S211 ();
						// If S211 set returnInSub, this routine returns at once and no user row is
						// touched.
						if (returnInSub) return;
					}
				}
			}
			// When the resolved GUID equals the repository's anonymous user GUID, error 118 is
			// recorded, and the update/create block below is skipped.
			if ( ( StringUtil.StrCmp(AV91UserGUID, AV14CacheRepository.gxTpr_Anonymoususerguid) == 0 ) )
			{
				AV21Error = new SdtErrorSDT(context);
				AV21Error.gxTpr_Code = 118;
				AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV21Error.gxTpr_Code);
				AV22Errors.Add(AV21Error, 1);
			}
			// All update and create work requires the error list to still be empty at this point.
			if ( AV22Errors.Count == 0 )
			{
				// These defaults describe the externally authenticated user: active, not deleted,
				// not auto-registered, password never expires, and password last changed at
				// AV110Now. Later steps copy some of them onto the row or the component.
				AV60User.gxTpr_Namespace = AV14CacheRepository.gxTpr_Namespace;
				AV60User.gxTpr_Authenticationtypename = AV167AuthenticationTypeName;
				AV60User.gxTpr_Isdeleted = false;
				AV60User.gxTpr_Isactive = true;
				AV60User.gxTpr_Isautoregistereduser = false;
				AV60User.gxTpr_Cannotchangepassword = false;
				AV60User.gxTpr_Mustchangepassword = false;
				AV60User.gxTpr_Passwordneverexpires = true;
				AV60User.gxTpr_Datelastchangepassword = AV110Now;
				// Under "namema" or "email" identification, a login name that matches the e-mail
				// pattern also becomes the e-mail, replacing the service value.
				// AV169UserNameisEmail records this for the update path's choice of name.
				AV169UserNameisEmail = false;
				if ( ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "namema") == 0 ) || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "email") == 0 ) )
				{
					if ( new gamisemailregexp(context).executeUdp(  AV66UserName) )
					{
						AV169UserNameisEmail = true;
						AV60User.gxTpr_Email = AV66UserName;
					}
				}
				if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
				{
					// The trace line shows the resolved GUID and the user as built so far in JSON.
					context.StatusMessage( "GAMTrace-&User:"+StringUtil.Trim( AV91UserGUID)+":"+AV60User.ToJSonString(false));
				}
				// Existing user: cursor 14 reloads the full row by GUID. The row is edited in
				// memory and written back by cursor 15 within the same single loop pass.
				if ( AV178UserExist )
				{
					/* Using cursor P007616 */
					pr_default.execute(14, new Object[] {AV91UserGUID, AV91UserGUID});
					while ( (pr_default.getStatus(14) != 101) )
					{
						A286UserGUID = P007616_A286UserGUID[0];
						A59UserIsBlk = P007616_A59UserIsBlk[0];
						A546UserBlkLastDate = P007616_A546UserBlkLastDate[0];
						n546UserBlkLastDate = P007616_n546UserBlkLastDate[0];
						A739UserDateLastAuth = P007616_A739UserDateLastAuth[0];
						n739UserDateLastAuth = P007616_n739UserDateLastAuth[0];
						A41UserEMail = P007616_A41UserEMail[0];
						A42UserExtId = P007616_A42UserExtId[0];
						n42UserExtId = P007616_n42UserExtId[0];
						A43UserFirstName = P007616_A43UserFirstName[0];
						n43UserFirstName = P007616_n43UserFirstName[0];
						A44UserLastName = P007616_A44UserLastName[0];
						n44UserLastName = P007616_n44UserLastName[0];
						A46UserBirthday = P007616_A46UserBirthday[0];
						n46UserBirthday = P007616_n46UserBirthday[0];
						A45UserGender = P007616_A45UserGender[0];
						A1036UserURLImage = P007616_A1036UserURLImage[0];
						n1036UserURLImage = P007616_n1036UserURLImage[0];
						A1037UserURLProf = P007616_A1037UserURLProf[0];
						n1037UserURLProf = P007616_n1037UserURLProf[0];
						A513UserPhone = P007616_A513UserPhone[0];
						n513UserPhone = P007616_n513UserPhone[0];
						A514UserAddress = P007616_A514UserAddress[0];
						n514UserAddress = P007616_n514UserAddress[0];
						A515UserAddress2 = P007616_A515UserAddress2[0];
						n515UserAddress2 = P007616_n515UserAddress2[0];
						A516UserCity = P007616_A516UserCity[0];
						n516UserCity = P007616_n516UserCity[0];
						A517UserState = P007616_A517UserState[0];
						n517UserState = P007616_n517UserState[0];
						A509UserPostCode = P007616_A509UserPostCode[0];
						n509UserPostCode = P007616_n509UserPostCode[0];
						A518UserLng = P007616_A518UserLng[0];
						n518UserLng = P007616_n518UserLng[0];
						A512UserTimeZone = P007616_A512UserTimeZone[0];
						n512UserTimeZone = P007616_n512UserTimeZone[0];
						A50UserNotRcvInf = P007616_A50UserNotRcvInf[0];
						A57UserNotChgPwd = P007616_A57UserNotChgPwd[0];
						A56UserChgPwdNexLog = P007616_A56UserChgPwdNexLog[0];
						A58UserPwdNevExp = P007616_A58UserPwdNevExp[0];
						A52UserDateLastChgPwd = P007616_A52UserDateLastChgPwd[0];
						n52UserDateLastChgPwd = P007616_n52UserDateLastChgPwd[0];
						A53UserIsAct = P007616_A53UserIsAct[0];
						A39UserIsDlt = P007616_A39UserIsDlt[0];
						A510CountryId = P007616_A510CountryId[0];
						n510CountryId = P007616_n510CountryId[0];
						A1041UserDataReqComplete = P007616_A1041UserDataReqComplete[0];
						A1042UserDataReqCompleteKey = P007616_A1042UserDataReqCompleteKey[0];
						n1042UserDataReqCompleteKey = P007616_n1042UserDataReqCompleteKey[0];
						A40UserName = P007616_A40UserName[0];
						A358UserAutTypeName = P007616_A358UserAutTypeName[0];
						A437UserNameSpace = P007616_A437UserNameSpace[0];
						A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace))+"\\"+StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName))+"\\"+StringUtil.Trim( A40UserName);
						// The OV fields keep the blocked flag and gender as they were before this
						// pass edits them.
						OV93UserIsBlk = AV93UserIsBlk;
						OV207UserGender = AV207UserGender;
						if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-Update User...");
						}
						// AV185UserEvent names the event published after commit: "user-update"
						// here and "user-insert" on the create path.
						AV185UserEvent = "user-update";
						AV60User.gxTpr_Login = A724UserLogin;
						// For web services of version GAM10, gamcheckuserisblocked re-evaluates
						// the stored blocked flag against its last blocked date and may change the
						// flag by ref. Any errors it returns mark the failure as safe to commit,
						// and they are merged into AV22Errors.
						if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Version, "GAM10") == 0 )
						{
							AV93UserIsBlk = A59UserIsBlk;
							new gamcheckuserisblocked(context ).execute(  AV14CacheRepository,  A546UserBlkLastDate, ref  AV93UserIsBlk, out  AV23Errors2) ;
							if ( AV23Errors2.Count > 0 )
							{
								AV176IsErrorSafeToCommit = true;
							}
							new gamconcaterrors(context ).execute( ref  AV22Errors,  AV23Errors2) ;
							// The possibly changed blocked flag is copied back onto the row, so
							// cursor 15 saves it even when the login fails.
							A59UserIsBlk = AV93UserIsBlk;
						}
						// The field rewrites below run only if the blocked check added no errors.
						// Even so, cursor 15 still writes the row back with its loaded values and
						// the updated blocked flag.
						if ( AV22Errors.Count == 0 )
						{
							AV60User.gxTpr_Guid = A286UserGUID;
							AV60User.gxTpr_Datelastauthentication = A739UserDateLastAuth;
							// The stored authentication type becomes the one used for this login.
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
							// Under e-mail identification, when both the stored and the incoming
							// e-mail are blank, the login name is used as the e-mail.
							if ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "email") == 0 )
							{
								if ( ( StringUtil.Len( StringUtil.RTrim( A41UserEMail)) == 0 ) && ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Email)) == 0 ) )
								{
									AV60User.gxTpr_Email = AV66UserName;
								}
							}
							// GXt_char2 is a scratch buffer for ref and out string arguments.
							// gamvalidemailsyntax can rewrite the e-mail, and AV22Errors is its
							// out argument, so after the call the list is the one the validator
							// returns.
							GXt_char2 = AV60User.gxTpr_Email;
							new gamvalidemailsyntax(context ).execute( ref  GXt_char2, out  AV22Errors) ;
							AV60User.gxTpr_Email = GXt_char2;
							// On a syntax error, cursor 14 is closed before returning, because
							// returning from inside the loop skips the close that follows it.
							if ( AV22Errors.Count > 0 )
							{
								pr_default.close(14);
								returnInSub = true;
								if (true) return;
							}
							// An e-mail is mandatory when e-mails must be unique or users are
							// identified by e-mail or namema. A blank e-mail gives error 63, and
							// an e-mail owned by another GUID gives error 78 and marks a duplicate
							// identity.
							if ( ( AV14CacheRepository.gxTpr_Useremailisunique ) || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "email") == 0 ) || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "namema") == 0 ) )
							{
								if ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Email)) == 0 )
								{
									AV21Error = new SdtErrorSDT(context);
									AV21Error.gxTpr_Code = 63;
									AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV21Error.gxTpr_Code);
									AV22Errors.Add(AV21Error, 0);
								}
								else
								{
									// gamexistuseremail puts the e-mail's owner into AV91UserGUID.
									// Comparing that owner with A286UserGUID separates the user's
									// own e-mail from someone else's.
									new gamexistuseremail(context).execute(  AV14CacheRepository,  A358UserAutTypeName,  AV60User.gxTpr_Email, out  AV91UserGUID, out  AV134Exist) ;
									if ( ( AV134Exist ) && ( StringUtil.StrCmp(A286UserGUID, AV91UserGUID) != 0 ) )
									{
										hasDuplicateIdentity = true;
										AV21Error = new SdtErrorSDT(context);
										AV21Error.gxTpr_Code = 78;
										AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV21Error.gxTpr_Code);
										AV22Errors.Add(AV21Error, 0);
									}
								}
							}
							// Only non-blank incoming values overwrite the stored e-mail and
							// names. A blank external id instead stores an empty, non-null value.
							if ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Email)) > 0 )
							{
								A41UserEMail = AV60User.gxTpr_Email;
							}
							if ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Externalid)) > 0 )
							{
								A42UserExtId = AV60User.gxTpr_Externalid;
								n42UserExtId = false;
							}
							else
							{
								A42UserExtId = "";
								n42UserExtId = false;
							}
							if ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Firstname)) > 0 )
							{
								A43UserFirstName = AV60User.gxTpr_Firstname;
								n43UserFirstName = false;
							}
							if ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Lastname)) > 0 )
							{
								A44UserLastName = AV60User.gxTpr_Lastname;
								n44UserLastName = false;
							}
							// Service properties are matched by id after trimming and
							// lower-casing, so " City " matches "city". The "country" property and
							// unknown ids are ignored.
							if ( AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Count > 0 )
							{
								// AV154GAMUserLockControls starts true, and an "isblocked"
								// property turns it off so the version check below does not
								// override the value the service sent.
								AV154GAMUserLockControls = true;
								AV241GXV11 = 1;
								while ( AV241GXV11 <= AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Count )
								{
									AV155GAMWS_v20LoginOutUserPropSDT = ((SdtGAMWS_v20LoginOutUserPropSDT)AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Item(AV241GXV11));
									AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id = StringUtil.Lower( StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id));
									if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
									{
										context.StatusMessage( "GAMTrace-Update User Property(1):"+StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id)+":"+StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value));
									}
									if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "name") == 0 )
									{
										if ( ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "name") == 0 ) || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "namema") == 0 ) )
										{
											// The name property applies only under "name" or
											// "namema" identification, and it is stored trimmed
											// and lower-cased.
											A40UserName = StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value));
										}
									}
									else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "birthday") == 0 )
									{
										// Birthday text is parsed by CToD using the date format of
										// the current language.
										A46UserBirthday = context.localUtil.CToD( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value, DateTimeUtil.MapDateFormat(context.GetLanguageProperty("date_fmt")));
										n46UserBirthday = false;
									}
									else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "gender") == 0 )
									{
										AV207UserGender = AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value;
										if ( StringUtil.Len( StringUtil.RTrim( A45UserGender)) > 0 )
										{
											A45UserGender = AV207UserGender;
										}
										else
										{
											A45UserGender = "N";
										}
									}
									else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "urlimage") == 0 )
									{
										// Text properties such as the image URL are stored
										// trimmed, and their null indicator is cleared so the
										// column is written as a value.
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
										// GXt_char2 is seeded with the current language before the
										// call. The output of gamconvertexternallanguage then
										// becomes the stored language.
										GXt_char2 = A518UserLng;
										new gamconvertexternallanguage(context ).execute(  AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value, out  GXt_char2) ;
										A518UserLng = GXt_char2;
										n518UserLng = false;
									}
									else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "timezone") == 0 )
									{
										A512UserTimeZone = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
										n512UserTimeZone = false;
									}
									else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "dontreceiveinformation") == 0 )
									{
										// Boolean properties count as true only when the trimmed,
										// lower-cased value equals the localized message for
										// "true". Any other text, including a blank value, sets
										// false.
										if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), context.GetMessage( "true", "")) == 0 )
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
										// An "isblocked" value of true blocks the row, stamps
										// AV110Now as the last blocked date and records error 10
										// as safe to commit. False clears the block and sets the
										// date to DateTime.MinValue.
										AV154GAMUserLockControls = false;
										if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), context.GetMessage( "true", "")) == 0 )
										{
											A59UserIsBlk = true;
											A546UserBlkLastDate = AV110Now;
											n546UserBlkLastDate = false;
											AV21Error = new SdtErrorSDT(context);
											AV21Error.gxTpr_Code = 10;
											AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV21Error.gxTpr_Code);
											AV22Errors.Add(AV21Error, 0);
											AV176IsErrorSafeToCommit = true;
										}
										else
										{
											A59UserIsBlk = false;
											A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
											n546UserBlkLastDate = false;
										}
									}
									else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "cannotchangepassword") == 0 )
									{
										if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), context.GetMessage( "true", "")) == 0 )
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
										// A "mustchangepassword" value of true sets the flag and
										// records error 23 as safe to commit, so the flag is saved
										// even though the login fails.
										if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), context.GetMessage( "true", "")) == 0 )
										{
											A56UserChgPwdNexLog = true;
											AV21Error = new SdtErrorSDT(context);
											AV21Error.gxTpr_Code = 23;
											AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV21Error.gxTpr_Code);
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
										if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), context.GetMessage( "true", "")) == 0 )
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
										if ( StringUtil.Len( StringUtil.RTrim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)) > 0 )
										{
											// A non-blank policy id is parsed as a number with "."
											// as the decimal separator and truncated to int.
											// validsecuritypolicyid then receives it by ref and
											// can change it. A nonzero result is attached to the
											// user's repository link later.
											AV151SecurityPolicyId = (int)(NumberUtil.Val( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value, "."));
											new validsecuritypolicyid(context ).execute(  AV14CacheRepository.gxTpr_Id, ref  AV151SecurityPolicyId) ;
										}
									}
									// Service collections are 1-based, so the index runs from 1 to
									// Count inclusive.
									AV241GXV11 = (int)(AV241GXV11+1);
								}
							}
							else
							{
								// When no properties arrive and the login is not impersonating,
								// the password flags and change date come from the defaults on
								// AV60User. Impersonated logins leave the stored values as they
								// are.
								if ( ! AV168isImpersonate )
								{
									A57UserNotChgPwd = AV60User.gxTpr_Cannotchangepassword;
									A56UserChgPwdNexLog = AV60User.gxTpr_Mustchangepassword;
									A58UserPwdNevExp = AV60User.gxTpr_Passwordneverexpires;
									A52UserDateLastChgPwd = AV60User.gxTpr_Datelastchangepassword;
									n52UserDateLastChgPwd = false;
								}
							}
							// For GAM20 custom or web-service types, the blocked state is
							// re-checked only when no "isblocked" property arrived. Errors from
							// the check are safe to commit.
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
							// Active and deleted are always forced from the defaults, so a row
							// that was inactive or deleted becomes active again on login.
							A53UserIsAct = AV60User.gxTpr_Isactive;
							A39UserIsDlt = AV60User.gxTpr_Isdeleted;
							// These flags record which profile fields the edited row now holds,
							// just before S133 runs. Country counts only the stored CountryId,
							// because the country property is ignored.
							if ( StringUtil.Len( StringUtil.RTrim( A41UserEMail)) > 0 )
							{
								AV192ValidRequiredDataPar.gxTpr_Hasemail = true;
							}
							if ( StringUtil.Len( StringUtil.RTrim( A43UserFirstName)) > 0 )
							{
								AV192ValidRequiredDataPar.gxTpr_Hasfirstname = true;
							}
							if ( StringUtil.Len( StringUtil.RTrim( A44UserLastName)) > 0 )
							{
								AV192ValidRequiredDataPar.gxTpr_Haslastname = true;
							}
							if ( ! ( DateTime.MinValue == A46UserBirthday ) )
							{
								AV192ValidRequiredDataPar.gxTpr_Hasbirthday = true;
							}
							if ( StringUtil.Len( StringUtil.RTrim( A45UserGender)) > 0 )
							{
								AV192ValidRequiredDataPar.gxTpr_Hasgender = true;
							}
							if ( StringUtil.Len( StringUtil.RTrim( A513UserPhone)) > 0 )
							{
								AV192ValidRequiredDataPar.gxTpr_Hasphone = true;
							}
							if ( StringUtil.Len( StringUtil.RTrim( A514UserAddress)) > 0 )
							{
								AV192ValidRequiredDataPar.gxTpr_Hasaddress = true;
							}
							if ( StringUtil.Len( StringUtil.RTrim( A516UserCity)) > 0 )
							{
								AV192ValidRequiredDataPar.gxTpr_Hascity = true;
							}
							if ( StringUtil.Len( StringUtil.RTrim( A517UserState)) > 0 )
							{
								AV192ValidRequiredDataPar.gxTpr_Hasstate = true;
							}
							if ( StringUtil.Len( StringUtil.RTrim( A509UserPostCode)) > 0 )
							{
								AV192ValidRequiredDataPar.gxTpr_Haspostcode = true;
							}
							if ( StringUtil.Len( StringUtil.RTrim( A510CountryId)) > 0 )
							{
								AV192ValidRequiredDataPar.gxTpr_Hascountry = true;
							}
							if ( StringUtil.Len( StringUtil.RTrim( A518UserLng)) > 0 )
							{
								AV192ValidRequiredDataPar.gxTpr_Haslanguage = true;
							}
							if ( StringUtil.Len( StringUtil.RTrim( A512UserTimeZone)) > 0 )
							{
								AV192ValidRequiredDataPar.gxTpr_Hastimezone = true;
							}
							if ( StringUtil.Len( StringUtil.RTrim( A1036UserURLImage)) > 0 )
							{
								AV192ValidRequiredDataPar.gxTpr_Hasphoto = true;
							}
							// If S133 asked to stop, cursor 14 is closed before returning, for the
							// same reason as above.
							S133 ();
							if (returnInSub) 
							{
								pr_default.close(14);
								returnInSub = true;
								if (true) return;
							}
							// AV97UserDataReqComplete, read after S133, chooses the completion
							// key: empty when the data is complete, otherwise a fresh key from
							// gamgeneratekeytocompleteuserdata.
							A1041UserDataReqComplete = AV97UserDataReqComplete;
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
							A1042UserDataReqCompleteKey = AV108UserDataReqCompleteKey;
							n1042UserDataReqCompleteKey = false;
							// The user's link to this repository is inserted through
							// userrepositorybc. It carries the security policy only when that id
							// is nonzero.
							AV71UserRepBC.gxTpr_Userguid = AV60User.gxTpr_Guid;
							AV71UserRepBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
							if ( ! ( 0 == AV151SecurityPolicyId ) )
							{
								AV71UserRepBC.gxTpr_Userrepsecpolid = AV151SecurityPolicyId;
							}
							GXt_char2 = "Insert";
							new userrepositorybc(context ).execute( ref  AV71UserRepBC, ref  GXt_char2, ref  AV89Messages, out  AV56StatusBC) ;
							if ( ! AV56StatusBC )
							{
								if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
								{
									// The trace line dumps all component messages as JSON before
									// they are sorted.
									context.StatusMessage( "GAMTrace-BC UserRepository:"+AV89Messages.ToJSonString(false));
								}
								AV242GXV12 = 1;
								while ( AV242GXV12 <= AV89Messages.Count )
								{
									AV88Message = ((GeneXus.Utils.SdtMessages_Message)AV89Messages.Item(AV242GXV12));
									// A message other than duplicateprimarykey becomes error 42,
									// built from its id and description, and clears
									// AV98ValidRequiredData.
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
										// A duplicateprimarykey message means the link already
										// exists, which counts as success. If a policy id was
										// given, S2213 runs, and then the scan stops.
										AV56StatusBC = true;
										if ( ! ( 0 == AV151SecurityPolicyId ) )
										{
											S2213 ();
											if (returnInSub) 
											{
												pr_default.close(14);
												returnInSub = true;
												if (true) return;
											}
										}
										if (true) break;
									}
									AV242GXV12 = (int)(AV242GXV12+1);
								}
							}
						}
						/* Using cursor P007617 */
						pr_default.execute(15, new Object[] {A59UserIsBlk, n546UserBlkLastDate, A546UserBlkLastDate, A41UserEMail, n42UserExtId, A42UserExtId, n43UserFirstName, A43UserFirstName, n44UserLastName, A44UserLastName, n46UserBirthday, A46UserBirthday, A45UserGender, n1036UserURLImage, A1036UserURLImage, n1037UserURLProf, A1037UserURLProf, n513UserPhone, A513UserPhone, n514UserAddress, A514UserAddress, n515UserAddress2, A515UserAddress2, n516UserCity, A516UserCity, n517UserState, A517UserState, n509UserPostCode, A509UserPostCode, n518UserLng, A518UserLng, n512UserTimeZone, A512UserTimeZone, A50UserNotRcvInf, A57UserNotChgPwd, A56UserChgPwdNexLog, A58UserPwdNevExp, n52UserDateLastChgPwd, A52UserDateLastChgPwd, A53UserIsAct, A39UserIsDlt, A1041UserDataReqComplete, n1042UserDataReqCompleteKey, A1042UserDataReqCompleteKey, A40UserName, A358UserAutTypeName, A286UserGUID});
						// Cursor 15 has just written every edited column back to the row keyed by
						// A286UserGUID. Closing it and flagging User in the smart cache provider
						// marks that table as changed.
						pr_default.close(15);
						dsDefault.SmartCacheProvider.SetUpdated("User") ;
						/* Exiting from a For First loop. */
						if (true) break;
					}
					// The break above ends the loop after one pass, so on the normal path cursor
					// 14 is closed here.
					pr_default.close(14);
				}
				else
				{
					if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-New User...");
					}
					// New user: the record is built in the AV63UserBC business component and
					// inserted by userbc, rather than written through raw cursors.
					AV185UserEvent = "user-insert";
					AV60User.gxTpr_Name = AV66UserName;
					// Attributes with a non-blank id are added to the component before the insert.
					// A multivalue attribute takes each of its values, and a single one takes
					// Value. The same attributes are upserted again once a GUID is known.
					if ( AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Count > 0 )
					{
						AV243GXV13 = 1;
						while ( AV243GXV13 <= AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Count )
						{
							AV165GAMWS_v20LoginOutUserAttSDT = ((SdtGAMWS_v20LoginOutUserAttSDT)AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Item(AV243GXV13));
							if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
							{
								context.StatusMessage( "GAMTrace-Update User Attribute(2):"+StringUtil.Trim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id)+":"+StringUtil.Trim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Value));
							}
							if ( StringUtil.Len( StringUtil.RTrim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id)) > 0 )
							{
								AV145UserAtt = new SdtUser_Attribute(context);
								AV145UserAtt.gxTpr_Userattid = StringUtil.Trim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id);
								AV145UserAtt.gxTpr_Userattismv = AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue;
								if ( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue )
								{
									AV244GXV14 = 1;
									while ( AV244GXV14 <= AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Multivalues.Count )
									{
										AV162GAMWS_v20LoginOutUserAttMVSDT = ((SdtGAMWS_v20LoginOutUserAttMVSDT)AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Multivalues.Item(AV244GXV14));
										AV146UserAttMV = new SdtUser_Attribute_MultiValue(context);
										AV146UserAttMV.gxTpr_Userattmvid = AV162GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Id;
										AV146UserAttMV.gxTpr_Userattmvval = AV162GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Value;
										AV145UserAtt.gxTpr_Multivalue.Add(AV146UserAttMV, 0);
										AV244GXV14 = (int)(AV244GXV14+1);
									}
								}
								else
								{
									AV145UserAtt.gxTpr_Userattval = AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Value;
								}
								AV63UserBC.gxTpr_Attribute.Add(AV145UserAtt, 0);
							}
							AV243GXV13 = (int)(AV243GXV13+1);
						}
					}
					// E-mail defaulting and syntax checks work as on the update path. The
					// difference is that any existing owner of the e-mail is a conflict, because
					// this user does not exist yet.
					if ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "email") == 0 )
					{
						if ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Email)) == 0 )
						{
							AV60User.gxTpr_Email = AV66UserName;
						}
					}
					GXt_char2 = AV60User.gxTpr_Email;
					new gamvalidemailsyntax(context ).execute( ref  GXt_char2, out  AV22Errors) ;
					AV60User.gxTpr_Email = GXt_char2;
					if ( AV22Errors.Count > 0 )
					{
						// An invalid e-mail ends the routine before anything is inserted.
						returnInSub = true;
						if (true) return;
					}
					if ( ( AV14CacheRepository.gxTpr_Useremailisunique ) || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "email") == 0 ) || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "namema") == 0 ) )
					{
						if ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Email)) == 0 )
						{
							AV21Error = new SdtErrorSDT(context);
							AV21Error.gxTpr_Code = 63;
							AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV21Error.gxTpr_Code);
							AV22Errors.Add(AV21Error, 0);
						}
						else
						{
							new gamexistuseremail(context).execute(  AV14CacheRepository,  AV60User.gxTpr_Authenticationtypename,  AV60User.gxTpr_Email, out  AV91UserGUID, out  AV134Exist) ;
							if ( AV134Exist )
							{
								hasDuplicateIdentity = true;
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 78;
								AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV21Error.gxTpr_Code);
								AV22Errors.Add(AV21Error, 0);
							}
						}
					}
					if ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Externalid)) > 0 )
					{
						// A non-blank external id already used under this authentication type
						// gives error 125 and marks a duplicate identity.
						new gamexistuserexternalid(context ).execute(  AV14CacheRepository,  AV60User.gxTpr_Authenticationtypename,  AV60User.gxTpr_Externalid, out  AV175ExistUserGUID, out  AV134Exist) ;
						if ( AV134Exist )
						{
							hasDuplicateIdentity = true;
							AV21Error = new SdtErrorSDT(context);
							AV21Error.gxTpr_Code = 125;
							AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV21Error.gxTpr_Code);
							AV22Errors.Add(AV21Error, 0);
						}
					}
					else
					{
						// A blank external id is stored as an empty string.
						AV60User.gxTpr_Externalid = "";
					}
					// A GUID reaches the component only when one is already known. Otherwise
					// AV60User takes the component's GUID after a successful insert.
					if ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Guid)) > 0 )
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
					// The device flag comes from Isautoregistereduser, which the defaults above
					// set to false.
					AV63UserBC.gxTpr_Userisdevice = AV60User.gxTpr_Isautoregistereduser;
					// Properties are applied as on the update path, but onto the component. In
					// addition, a "guid" property sets the new user's GUID, and gender is held on
					// AV60User and copied after the loop.
					if ( AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Count > 0 )
					{
						AV154GAMUserLockControls = true;
						AV245GXV15 = 1;
						while ( AV245GXV15 <= AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Count )
						{
							AV155GAMWS_v20LoginOutUserPropSDT = ((SdtGAMWS_v20LoginOutUserPropSDT)AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Item(AV245GXV15));
							AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id = StringUtil.Lower( StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id));
							if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
							{
								context.StatusMessage( "GAMTrace-Update User Property(2):"+StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id)+":"+StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value));
							}
							if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "guid") == 0 )
							{
								AV60User.gxTpr_Guid = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
								AV63UserBC.gxTpr_Userguid = AV60User.gxTpr_Guid;
							}
							else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "name") == 0 )
							{
								if ( ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "name") == 0 ) || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "namema") == 0 ) )
								{
									AV63UserBC.gxTpr_Username = StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value));
								}
							}
							else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "birthday") == 0 )
							{
								AV63UserBC.gxTpr_Userbirthday = context.localUtil.CToD( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value, DateTimeUtil.MapDateFormat(context.GetLanguageProperty("date_fmt")));
							}
							else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "gender") == 0 )
							{
								AV60User.gxTpr_Gender = AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value;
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
								GXt_char2 = "";
								new gamconvertexternallanguage(context ).execute(  AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value, out  GXt_char2) ;
								AV63UserBC.gxTpr_Userlng = GXt_char2;
							}
							else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "timezone") == 0 )
							{
								AV63UserBC.gxTpr_Usertimezone = StringUtil.Trim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value);
							}
							else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "dontreceiveinformation") == 0 )
							{
								if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), context.GetMessage( "true", "")) == 0 )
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
								if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), context.GetMessage( "true", "")) == 0 )
								{
									AV63UserBC.gxTpr_Userisblk = true;
									AV63UserBC.gxTpr_Userblklastdate = AV110Now;
									AV21Error = new SdtErrorSDT(context);
									AV21Error.gxTpr_Code = 10;
									AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV21Error.gxTpr_Code);
									AV22Errors.Add(AV21Error, 0);
									AV176IsErrorSafeToCommit = true;
								}
								else
								{
									AV63UserBC.gxTpr_Userisblk = false;
									AV63UserBC.gxTpr_Userblklastdate = (DateTime)(DateTime.MinValue);
								}
							}
							else if ( StringUtil.StrCmp(AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id, "cannotchangepassword") == 0 )
							{
								if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), context.GetMessage( "true", "")) == 0 )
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
								if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), context.GetMessage( "true", "")) == 0 )
								{
									AV63UserBC.gxTpr_Userchgpwdnexlog = true;
									AV21Error = new SdtErrorSDT(context);
									AV21Error.gxTpr_Code = 23;
									AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV21Error.gxTpr_Code);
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
								if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)), context.GetMessage( "true", "")) == 0 )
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
								if ( StringUtil.Len( StringUtil.RTrim( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value)) > 0 )
								{
									AV151SecurityPolicyId = (int)(NumberUtil.Val( AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value, "."));
									new validsecuritypolicyid(context ).execute(  AV14CacheRepository.gxTpr_Id, ref  AV151SecurityPolicyId) ;
								}
							}
							AV245GXV15 = (int)(AV245GXV15+1);
						}
					}
					else
					{
						// Without properties, the password flags and date come from AV60User's
						// defaults here regardless of impersonation, unlike the update path.
						AV63UserBC.gxTpr_Usernotchgpwd = AV60User.gxTpr_Cannotchangepassword;
						AV63UserBC.gxTpr_Userchgpwdnexlog = AV60User.gxTpr_Mustchangepassword;
						AV63UserBC.gxTpr_Userpwdnevexp = AV60User.gxTpr_Passwordneverexpires;
						AV63UserBC.gxTpr_Userdatelastchgpwd = AV60User.gxTpr_Datelastchangepassword;
					}
					// A blank gender is stored as "N".
					if ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Gender)) > 0 )
					{
						AV63UserBC.gxTpr_Usergender = AV60User.gxTpr_Gender;
					}
					else
					{
						AV63UserBC.gxTpr_Usergender = "N";
					}
					AV63UserBC.gxTpr_Userisact = AV60User.gxTpr_Isactive;
					AV63UserBC.gxTpr_Userisdlt = AV60User.gxTpr_Isdeleted;
					// For a new user, only e-mail and names feed the required-data flags, because
					// the other fields live on the component.
					if ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Email)) > 0 )
					{
						AV192ValidRequiredDataPar.gxTpr_Hasemail = true;
					}
					if ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Firstname)) > 0 )
					{
						AV192ValidRequiredDataPar.gxTpr_Hasfirstname = true;
					}
					if ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Lastname)) > 0 )
					{
						AV192ValidRequiredDataPar.gxTpr_Haslastname = true;
					}
					S133 ();
					// A stop from S133 returns before the insert, so no row is created.
					if (returnInSub) return;
					AV63UserBC.gxTpr_Userdatareqcomplete = AV97UserDataReqComplete;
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
					AV63UserBC.gxTpr_Userdatareqcompletekey = AV108UserDataReqCompleteKey;
					if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-Create UserBC:"+AV63UserBC.ToJSonString(true));
					}
					GXt_char2 = "Insert";
					// userbc performs the insert. The login is then copied from the component
					// whether or not the insert succeeded.
					new userbc(context ).execute( ref  AV63UserBC, ref  GXt_char2, ref  AV89Messages, out  AV56StatusBC) ;
					AV60User.gxTpr_Login = AV63UserBC.gxTpr_Userlogin;
					if ( AV56StatusBC )
					{
						// After a successful insert, the component's GUID becomes the user's GUID
						// and keys the new repository link.
						AV60User.gxTpr_Guid = AV63UserBC.gxTpr_Userguid;
						AV71UserRepBC.gxTpr_Userguid = AV63UserBC.gxTpr_Userguid;
						AV71UserRepBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
						if ( ! ( 0 == AV151SecurityPolicyId ) )
						{
							AV71UserRepBC.gxTpr_Userrepsecpolid = AV151SecurityPolicyId;
						}
						GXt_char2 = "Insert";
						new userrepositorybc(context ).execute( ref  AV71UserRepBC, ref  GXt_char2, ref  AV89Messages, out  AV56StatusBC) ;
						if ( ! AV56StatusBC )
						{
							if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
							{
								context.StatusMessage( "GAMTrace-BC UserRepository:"+AV89Messages.ToJSonString(false));
							}
							AV246GXV16 = 1;
							while ( AV246GXV16 <= AV89Messages.Count )
							{
								AV88Message = ((GeneXus.Utils.SdtMessages_Message)AV89Messages.Item(AV246GXV16));
								// Here a duplicateprimarykey message is skipped without breaking
								// and without running S2213. Every other message becomes error 42.
								if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( AV88Message.gxTpr_Id)), "duplicateprimarykey") != 0 )
								{
									AV21Error = new SdtErrorSDT(context);
									AV21Error.gxTpr_Code = 42;
									AV21Error.gxTpr_Message = StringUtil.Trim( AV88Message.gxTpr_Id)+" - "+StringUtil.Trim( AV88Message.gxTpr_Description);
									AV22Errors.Add(AV21Error, 0);
									AV98ValidRequiredData = false;
								}
								AV246GXV16 = (int)(AV246GXV16+1);
							}
						}
					}
					else
					{
						// A failed user insert turns the component's messages into errors through
						// gamconcaterrorsmessagesbc and marks required data as invalid.
						new gamconcaterrorsmessagesbc(context).execute( ref  AV22Errors,  AV89Messages) ;
						AV98ValidRequiredData = false;
					}
				}
				// Attribute sync, roles, commit, events and S141 all require a GUID. Without one,
				// nothing further happens.
				if ( StringUtil.Len( StringUtil.RTrim( AV60User.gxTpr_Guid)) > 0 )
				{
					if ( AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Count > 0 )
					{
						AV247GXV17 = 1;
						while ( AV247GXV17 <= AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Count )
						{
							AV165GAMWS_v20LoginOutUserAttSDT = ((SdtGAMWS_v20LoginOutUserAttSDT)AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Item(AV247GXV17));
							if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
							{
								context.StatusMessage( "GAMTrace-Update User Attribute(1):"+StringUtil.Trim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id)+":"+StringUtil.Trim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Value));
							}
							if ( StringUtil.Len( StringUtil.RTrim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id)) > 0 )
							{
								// AV248GXLvl1702 stays 0 when the user has no stored attribute
								// with this id, and that triggers the insert below.
								AV248GXLvl1702 = 0;
								/* Using cursor P007620 */
								pr_default.execute(18, new Object[] {AV60User.gxTpr_Guid, AV60User.gxTpr_Guid, AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id});
								// Cursor 18 lists the user's attribute rows with this id, and
								// cursor 17 reloads each row before it is changed. The ids are
								// then compared again against the trimmed incoming id.
								while ( (pr_default.getStatus(18) != 101) )
								{
									A68UserAttId = P007620_A68UserAttId[0];
									A286UserGUID = P007620_A286UserGUID[0];
									/* Using cursor P007619 */
									pr_default.execute(17, new Object[] {A286UserGUID, A68UserAttId});
									if ( (pr_default.getStatus(17) != 101) )
									{
										A68UserAttId = P007619_A68UserAttId[0];
										A286UserGUID = P007619_A286UserGUID[0];
										A70UserAttIsMV = P007619_A70UserAttIsMV[0];
										A71UserAttVal = P007619_A71UserAttVal[0];
										n71UserAttVal = P007619_n71UserAttVal[0];
										if ( StringUtil.StrCmp(A68UserAttId, StringUtil.Trim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id)) == 0 )
										{
											AV248GXLvl1702 = 1;
											A70UserAttIsMV = AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue;
											// A multivalue attribute clears the single value and
											// runs cursor 19 for this user and attribute id, then
											// flags UserAttMultiValue in the smart cache. The list
											// entries are inserted further down.
											if ( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue )
											{
												A71UserAttVal = "";
												n71UserAttVal = false;
												/* Using cursor P007621 */
												pr_default.execute(19, new Object[] {A286UserGUID, A68UserAttId});
												pr_default.close(19);
												dsDefault.SmartCacheProvider.SetUpdated("UserAttMultiValue") ;
											}
											else
											{
												A71UserAttVal = AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Value;
												n71UserAttVal = false;
											}
											/* Using cursor P007622 */
											pr_default.execute(20, new Object[] {A70UserAttIsMV, n71UserAttVal, A71UserAttVal, A286UserGUID, A68UserAttId});
											// Cursor 20 writes the multivalue flag and the value
											// back to the matched attribute row.
											pr_default.close(20);
											dsDefault.SmartCacheProvider.SetUpdated("UserAtt") ;
										}
									}
									pr_default.close(17);
									// readNext advances cursor 18, so every matching row is
									// visited before the cursors are closed.
									pr_default.readNext(18);
								}
								pr_default.close(18);
								pr_default.close(17);
								pr_default.close(17);
								if ( AV248GXLvl1702 == 0 )
								{
									// No stored row matched, so one is inserted with the trimmed
									// id. A multivalue attribute gets an empty single value.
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
									/* Using cursor P007623 */
									pr_default.execute(21, new Object[] {A286UserGUID, A68UserAttId, A70UserAttIsMV, n71UserAttVal, A71UserAttVal});
									pr_default.close(21);
									dsDefault.SmartCacheProvider.SetUpdated("UserAtt") ;
									// A status of 1 from insert cursor 21 sets Gx_err to 1 with
									// the GXM_noupdate message; any other status resets both.
									if ( (pr_default.getStatus(21) == 1) )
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
								// Each multivalue entry is inserted through cursor 22 with its
								// trimmed id, using the same status handling.
								if ( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue )
								{
									if ( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Multivalues.Count > 0 )
									{
										AV250GXV18 = 1;
										while ( AV250GXV18 <= AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Multivalues.Count )
										{
											AV162GAMWS_v20LoginOutUserAttMVSDT = ((SdtGAMWS_v20LoginOutUserAttMVSDT)AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Multivalues.Item(AV250GXV18));
											A286UserGUID = AV60User.gxTpr_Guid;
											A68UserAttId = StringUtil.Trim( AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id);
											A72UserAttMVId = StringUtil.Trim( AV162GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Id);
											A73UserAttMVVal = AV162GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Value;
											n73UserAttMVVal = false;
											/* Using cursor P007624 */
											pr_default.execute(22, new Object[] {A286UserGUID, A68UserAttId, A72UserAttMVId, n73UserAttMVVal, A73UserAttMVVal});
											pr_default.close(22);
											dsDefault.SmartCacheProvider.SetUpdated("UserAttMultiValue") ;
											if ( (pr_default.getStatus(22) == 1) )
											{
												context.Gx_err = 1;
												Gx_emsg = context.GetMessage( "GXM_noupdate", "");
											}
											else
											{
												context.Gx_err = 0;
												Gx_emsg = "";
											}
											AV250GXV18 = (int)(AV250GXV18+1);
										}
									}
								}
							}
							AV247GXV17 = (int)(AV247GXV17+1);
						}
					}
					if ( AV98ValidRequiredData )
					{
						// Roles are applied only while required data is still valid and the
						// authentication type's Function is AuthenticationAndRoles. S231 runs
						// first, and its stop request is honoured.
						if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Function, "AuthenticationAndRoles") == 0 )
						{
							S231 ();
							if (returnInSub) return;
							// Main-role tracking and the new-role count are reset so that only
							// this response's roles affect them.
							AV95HasMainRole = false;
							AV18MainRoleId = 0;
							AV181CountRolesNEW = 0;
							AV251GXV19 = 1;
							while ( AV251GXV19 <= AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Roles.Count )
							{
								AV163Role_Txt = ((string)AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Roles.Item(AV251GXV19));
								// Each non-blank role text is counted in AV181CountRolesNEW and
								// passed to S241 through AV133RoleExtId. Blank entries are
								// skipped.
								if ( StringUtil.Len( StringUtil.RTrim( AV163Role_Txt)) > 0 )
								{
									AV181CountRolesNEW = (short)(AV181CountRolesNEW+1);
									AV133RoleExtId = AV163Role_Txt;
									S241 ();
									if (returnInSub) return;
								}
								AV251GXV19 = (int)(AV251GXV19+1);
							}
							if ( AV95HasMainRole )
							{
								// When the loop flagged a main role, gamsetusermainrole sets it.
								// Any errors are appended and mark required data as invalid.
								new gamsetusermainrole(context ).execute(  AV14CacheRepository,  AV60User.gxTpr_Guid,  AV18MainRoleId, out  AV23Errors2) ;
								new gamconcaterrors(context ).execute( ref  AV22Errors,  AV23Errors2) ;
								if ( AV23Errors2.Count > 0 )
								{
									AV98ValidRequiredData = false;
								}
							}
						}
					}
					// Commits when there are no errors, when required data is still valid, or when
					// every error raised is marked safe to commit, but never when the e-mail or
					// external id belongs to another user. Blocked and
					// must-change-password errors are marked safe, so the new blocked state or
					// flag is stored even though the sign-in fails. The anonymous user is never
					// committed.
					if ( ( StringUtil.StrCmp(AV60User.gxTpr_Guid, AV14CacheRepository.gxTpr_Anonymoususerguid) != 0 ) && ( ( AV22Errors.Count == 0 ) || ( AV98ValidRequiredData ) || ( AV176IsErrorSafeToCommit ) ) && ! hasDuplicateIdentity )
					{
						// This first commit saves the user, attributes and roles before any event
						// is published.
						context.CommitDataStores("gamauthenticationlogin",pr_default);
						// Role subscribers are notified when AV182CountRolesOLD is nonzero or when
						// the response carried no roles.
						if ( ( AV182CountRolesOLD != 0 ) || ( 0 == AV181CountRolesNEW ) )
						{
							AV183isUpdateRoles = true;
						}
						// The user event receives AV60User as JSON. A further commit follows only
						// when executeeventsubscriptions reports success.
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV185UserEvent)) )
						{
							AV184ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
							AV184ExecuteEventSubscriptions_IN.gxTpr_Event = AV185UserEvent;
							AV184ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV60User.ToJSonString(false);
							new executeeventsubscriptions(context ).execute(  AV14CacheRepository,  AV184ExecuteEventSubscriptions_IN, out  AV189EventOutput, out  AV196isUserEventOK) ;
							if ( AV196isUserEventOK )
							{
								context.CommitDataStores("gamauthenticationlogin",pr_default);
							}
						}
						if ( AV183isUpdateRoles )
						{
							// The user's GUID is added to AV188Users, which is sent as JSON with
							// the "user-updateroles" event. Again, the commit happens only when
							// the call reports success.
							AV188Users.Add(AV60User.gxTpr_Guid, 0);
							AV184ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
							AV184ExecuteEventSubscriptions_IN.gxTpr_Event = "user-updateroles";
							AV184ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV188Users.ToJSonString(false);
							new executeeventsubscriptions(context ).execute(  AV14CacheRepository,  AV184ExecuteEventSubscriptions_IN, out  AV189EventOutput, out  AV201isRoleEventOK) ;
							if ( AV201isRoleEventOK )
							{
								context.CommitDataStores("gamauthenticationlogin",pr_default);
							}
						}
					}
					// S141 runs whether or not the commit happened, as long as a GUID exists.
					S141 ();
					if (returnInSub) return;
				}
			}
		}
	}
}
