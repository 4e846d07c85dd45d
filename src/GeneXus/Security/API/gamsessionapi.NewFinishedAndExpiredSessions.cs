/*
 * Builds, logs in, finishes and expires authentication sessions kept in the shared AV39Session,
 * and reports problems by adding SdtErrorSDT entries to AV15Errors rather than throwing. S231 gets
 * the current session or makes one. After S241 runs, it may finish a session that belongs to a
 * different user through S211. When no token remains, it picks a status from the request mode and
 * calls S181 to create and persist a new session. S161 prepares a temporary session and runs S171,
 * which records the login attempt and copies user and authentication data into the session; unless
 * the OTP or two-factor rules apply, S171 then calls S131 to set roles, expiry and the refresh
 * token. Every subroutine clears returnInSub on entry, each caller returns as soon as it is set
 * after a nested call, and AV64doCommit is set together with the gamsavesessiontodb calls and the
 * gamendsessionsbytoken calls in S211 and S221.
 */
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API
{
	public partial class gamsessionapi : GXProcedure
	{
		/// <summary>
		/// Sets up a session with status "T" for the user in AV43SessionPar, runs the login steps
		/// of S171 on it, and then adds error 400 for OTP authentication or error 410 when
		/// two-factor authentication applies to this user.
		/// </summary>
		protected void S161( )
		{
			returnInSub = false;
			// Tracing is on whenever Enabletracing is above zero; each trace block only writes
			// status messages and does not change the session.
			if (AV13CacheRepository.gxTpr_Enabletracing > 0)
			{
				this.context.StatusMessage( "GAMTrace-==GenerateOTPSession ++++++" );
				this.context.StatusMessage( "GAMTrace-Type:" + StringUtil.Str( (decimal)(AV66SessionType), 2, 0) + "  AppId:" + StringUtil.Str( (decimal)(AV43SessionPar.gxTpr_Applicationid), 12, 0) );
			}
			AV39Session.gxTpr_Status = "T";
			AV52User = AV43SessionPar.gxTpr_User;
			// Loads the user's roles into AV37Roles before S171 runs, because S171 traces them and
			// S131 assigns them when the status is "A".
			new gamgetuserroles(context ).execute(  AV13CacheRepository,  AV52User, out  AV37Roles) ;
			AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
			// A non-blank Tokenssorest selects the server generator, which also receives the
			// session token and the parent token; otherwise the client generator builds the SSO
			// REST token from the external token alone.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest)) )
			{
				GXt_char1 = "";
				new gamgenerateexternaltokenssorestserver(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Token,  AV43SessionPar.gxTpr_Parenttoken,  AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest, out  GXt_char1) ;
				AV39Session.gxTpr_Ssoresttoken = GXt_char1;
			}
			else
			{
				GXt_char1 = "";
				new gamgenerateexternaltokenssorestclient(context ).execute(  AV13CacheRepository,  AV43SessionPar.gxTpr_Externaltoken, out  GXt_char1) ;
				AV39Session.gxTpr_Ssoresttoken = GXt_char1;
			}
			// S171 may add errors, so the OTP and two-factor checks below run only when S171 left
			// AV15Errors empty.
			S171( ) ;
			if (returnInSub) return;
			if ( AV15Errors.Count == 0 )
			{
				// OTP authentication always yields error 400; only when the type is not OTP is the
				// two-factor branch checked.
				if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Authenticationtype, "OTP") == 0 )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 400;
					AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 1);
				}
				else if ( AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Enable )
				{
					// Two-factor authentication counts only if it is enabled in the parameters and
					// is either forced for all users or turned on for this user.
					if ( AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Forceforallusers || AV52User.gxTpr_Enabletwofactorauthentication )
					{
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = 410;
						AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
						AV15Errors.Add(AV14Error, 1);
					}
				}
			}
		}

		/// <summary>
		/// Creates a new session. For type 1 it first runs the cookie check in S191. It then fills
		/// every session field from the parameters, the user and the security policy, stores the
		/// session in the database according to the statistics setting, and saves it to the web
		/// session.
		/// </summary>
		protected void S181( )
		{
			returnInSub = false;
			if (AV13CacheRepository.gxTpr_Enabletracing > 0)
			{
				this.context.StatusMessage( "GAMTrace-==GenerateNewSession ++++++" );
				this.context.StatusMessage( "GAMTrace-Type:" + StringUtil.Str( (decimal)(AV66SessionType), 2, 0) + "  AppId:" + StringUtil.Str( (decimal)(AV43SessionPar.gxTpr_Applicationid), 12, 0) );
			}
			// For types other than 1 the current URL is blanked, so the initial and last URLs of
			// the new session are empty.
			if ( AV66SessionType == 1 )
			{
				S191( ) ;
				if (returnInSub) return;
			}
			else
			{
				AV8CurrentURL = "";
			}
			if ( AV15Errors.Count == 0 )
			{
				// A user with a blank GUID is replaced by a new user object that carries the
				// repository's anonymous GUID.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV52User.gxTpr_Guid)) )
				{
					AV52User = new SdtUserSDT(context);
					AV52User.gxTpr_Guid = AV13CacheRepository.gxTpr_Anonymoususerguid;
				}
				GXt_char1 = AV49Token;
				// AV27Now is passed by reference, so the value the token generator leaves in it
				// becomes the session's Date, LastAccess and LoginDate.
				new gamgeneratetoken(context ).execute(  AV13CacheRepository, 115, ref  AV27Now, out  GXt_char1) ;
				AV49Token = GXt_char1;
				AV39Session.gxTpr_Isended = false;
				AV39Session.gxTpr_Token = AV49Token;
				AV39Session.gxTpr_Date = AV27Now;
				AV39Session.gxTpr_Type = AV66SessionType;
				AV39Session.gxTpr_Initialurl = AV8CurrentURL;
				AV39Session.gxTpr_Initialipaddress = AV20IPAddress;
				AV39Session.gxTpr_Initialdeviceid = AV71DeviceId;
				AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
				AV39Session.gxTpr_Browserid = (short)(AV12BrowserId);
				AV39Session.gxTpr_Lasturl = AV8CurrentURL;
				AV39Session.gxTpr_Operatingsystemid = AV29OpeSystemId;
				AV39Session.gxTpr_User = AV52User;
				AV39Session.gxTpr_Authenticationtype = AV43SessionPar.gxTpr_Authenticationtype;
				AV39Session.gxTpr_Authenticationtypename = AV43SessionPar.gxTpr_Authenticationtypename;
				AV39Session.gxTpr_Sessionindb = false;
				// Policy errors are merged into AV15Errors, but the out parameter of
				// gamsavewebsessionsession at the end of this block replaces AV15Errors entirely.
				new gamgetsecuritypolicy(context ).execute(  AV13CacheRepository,  AV52User.gxTpr_Guid, out  AV38SecurityPolicy, out  AV16Errors2) ;
				new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
				AV39Session.gxTpr_Securitypolicy = AV38SecurityPolicy;
				// The session counts as anonymous for the anonymous GUID, for an auto-registered
				// user, or for a blank GUID.
				if ( ( StringUtil.StrCmp(AV52User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 ) || AV52User.gxTpr_Isautoregistereduser || String.IsNullOrEmpty(StringUtil.RTrim( AV52User.gxTpr_Guid)) )
				{
					AV39Session.gxTpr_Isanonymous = true;
				}
				else
				{
					AV39Session.gxTpr_Isanonymous = false;
				}
				AV39Session.gxTpr_Lastaccess = AV27Now;
				AV39Session.gxTpr_Lasturl = AV8CurrentURL;
				AV39Session.gxTpr_Loginretrycount = 0;
				// The comparison here trims both GUIDs, and only the anonymous GUID gets
				// DateTime.MinValue, so auto-registered users still receive a login date.
				if ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 )
				{
					AV39Session.gxTpr_Logindate = DateTime.MinValue;
				}
				else
				{
					AV39Session.gxTpr_Logindate = AV27Now;
				}
				AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
				AV39Session.gxTpr_Externalrefreshtoken = AV43SessionPar.gxTpr_Externalrefreshtoken;
				AV39Session.gxTpr_Externalexpires = AV43SessionPar.gxTpr_Externalexpires;
				AV39Session.gxTpr_Scope = AV43SessionPar.gxTpr_Scope;
				// Only type 3 sessions of users that are not auto-registered get an expiry from
				// the policy; the value is multiplied by 60, so a policy value of 30 adds 1800 to
				// AV27Now.
				if ( ! AV52User.gxTpr_Isautoregistereduser && ( AV66SessionType == 3 ) && ( AV38SecurityPolicy.gxTpr_Oauthtokenexpire > 0 ) )
				{
					AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, 60*(AV38SecurityPolicy.gxTpr_Oauthtokenexpire));
				}
				// S201 runs before AV73RefreshToken is copied into the session, so the trimmed
				// refresh token stored next is whatever value AV73RefreshToken holds after S201.
				S201( ) ;
				if (returnInSub) return;
				AV39Session.gxTpr_Refreshtoken = StringUtil.Trim( AV73RefreshToken);
				AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
				// Type 1 sessions are written to the database only when statistics are "Detail" or
				// "Full", or when they are "Minimum" and the session is not anonymous; sessions of
				// every other type are always written.
				if ( AV66SessionType == 1 )
				{
					if ( ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Detail") == 0 ) || ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Full") == 0 ) )
					{
						AV64doCommit = true;
						new gamsavesessiontodb(context ).execute(  AV13CacheRepository, ref  AV39Session,  AV43SessionPar.gxTpr_Logingamremote,  AV139SesSharedData,  AV146OneTimePasswordSDT) ;
					}
					else
					{
						if ( ! AV39Session.gxTpr_Isanonymous && ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Minimum") == 0 ) )
						{
							AV64doCommit = true;
							new gamsavesessiontodb(context ).execute(  AV13CacheRepository, ref  AV39Session,  AV43SessionPar.gxTpr_Logingamremote,  AV139SesSharedData,  AV146OneTimePasswordSDT) ;
						}
					}
				}
				else
				{
					AV64doCommit = true;
					new gamsavesessiontodb(context ).execute(  AV13CacheRepository, ref  AV39Session,  AV43SessionPar.gxTpr_Logingamremote,  AV139SesSharedData,  AV146OneTimePasswordSDT) ;
				}
				// Runs whether or not the session was written to the database, and its out
				// parameter overwrites AV15Errors with its own result.
				new gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
			}
		}

		/// <summary>
		/// Reads the GAMSessionEnded cookie, and when its value parses to 1 adds error 25, removes
		/// the web session and cookie, and ends a stored session with status "R" without ending
		/// related sessions.
		/// </summary>
		protected void S191( )
		{
			returnInSub = false;
			if ( AV66SessionType == 1 )
			{
				new gamcookieapi(context ).execute(  "get",  "GAMSessionEnded", ref  AV47Text,  DateTime.MinValue, ref  AV16Errors2) ;
				// NumberUtil.Val parses the cookie text with "." as the decimal separator, and the
				// result is truncated to short; any value other than 1 leaves the session
				// untouched.
				AV40SessionEnded = (short)(NumberUtil.Val( AV47Text, "."));
				if ( AV40SessionEnded == 1 )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 25;
					AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 0);
					new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
					if ( AV39Session.gxTpr_Sessionindb )
					{
						new gamendsessionsbytoken(context ).execute(  AV13CacheRepository,  AV13CacheRepository.gxTpr_Id,  AV39Session.gxTpr_Token,  AV39Session.gxTpr_Parenttoken,  AV54UserGUID,  "R",  AV27Now,  false) ;
					}
				}
			}
		}

		/// <summary>
		/// Looks up the session row for AV49Token. If the row belongs to a user that is not a
		/// device and its status is "A", "T", "P" or "D", the session is ended with status "F". A
		/// device user only marks the session user as auto-registered.
		/// </summary>
		protected void S211( )
		{
			returnInSub = false;
			if (AV13CacheRepository.gxTpr_Enabletracing > 0)
			{
				this.context.StatusMessage( "GAMTrace-==SaveAsSessionFinished ++++++" );
				this.context.StatusMessage( "GAMTrace-&Session:" + AV39Session.ToJSonString(false, true) );
			}
			// These work variables are reset first, so that without a matching row
			// AV79FinishSession stays false and nothing is ended.
			AV79FinishSession = false;
			AV98SesSts = "";
			AV108SessionRepId = 0;
			AV106ParentToken = "";
			AV54UserGUID = "";
			AV169GXLvl1119 = 0;
			/* Using cursor P000A15 */
			pr_default.execute(13, new Object[] {AV49Token});
			// Only the first row is processed, because the loop always breaks after one pass;
			// AV169GXLvl1119 records that a row was found.
			while ( (pr_default.getStatus(13) != 101) )
			{
				A276SesToken = P000A15_A276SesToken[0];
				A1040UserIsDevice = P000A15_A1040UserIsDevice[0];
				A82SesSts = P000A15_A82SesSts[0];
				A1RepId = P000A15_A1RepId[0];
				A534SesExtToken = P000A15_A534SesExtToken[0];
				A286UserGUID = P000A15_A286UserGUID[0];
				n286UserGUID = P000A15_n286UserGUID[0];
				A1040UserIsDevice = P000A15_A1040UserIsDevice[0];
				AV169GXLvl1119 = 1;
				if ( ! A1040UserIsDevice )
				{
					AV39Session.gxTpr_User.gxTpr_Isautoregistereduser = false;
					// Sessions of a non-device user with any other status are left as they are,
					// and only the auto-registered flag is updated.
					if ( ( StringUtil.StrCmp(A82SesSts, "A") == 0 ) || ( StringUtil.StrCmp(A82SesSts, "T") == 0 ) || ( StringUtil.StrCmp(A82SesSts, "P") == 0 ) || ( StringUtil.StrCmp(A82SesSts, "D") == 0 ) )
					{
						AV79FinishSession = true;
						AV98SesSts = "F";
						AV108SessionRepId = A1RepId;
						AV106ParentToken = A534SesExtToken;
						AV54UserGUID = A286UserGUID;
					}
				}
				else
				{
					AV39Session.gxTpr_User.gxTpr_Isautoregistereduser = true;
				}
				/* Exiting from a For First loop. */
				if (true) break;
			}
			pr_default.close(13);
			// A missing token is only written to the general log and is not added to AV15Errors.
			if ( AV169GXLvl1119 == 0 )
			{
				new gamgenerategenerallog(context ).execute(  AV170Pgmname, "is ending a session and cannot find the token:" + AV49Token) ;
			}
			if ( AV79FinishSession )
			{
				AV156EndSessionRelated = true;
				// Logout type 2 ends just this token, while every other logout type also ends the
				// related sessions.
				if ( AV43SessionPar.gxTpr_Logouttype == 2 )
				{
					AV156EndSessionRelated = false;
				}
				new gamendsessionsbytoken(context ).execute(  AV13CacheRepository,  AV108SessionRepId,  AV49Token,  AV106ParentToken,  AV54UserGUID,  AV98SesSts,  AV27Now,  AV156EndSessionRelated) ;
				AV64doCommit = true;
			}
		}

		/// <summary>
		/// Expires the current session. A session stored in the database gets status "E" and an end
		/// time. The web session and cookie are always removed, and the caller then receives error
		/// 13 for type 1 sessions or error 103 for other types.
		/// </summary>
		protected void S221( )
		{
			returnInSub = false;
			if (AV13CacheRepository.gxTpr_Enabletracing > 0)
			{
				this.context.StatusMessage( "GAMTrace-==SaveAsSessionExpired ++++++" );
			}
			if (AV13CacheRepository.gxTpr_Enabletracing > 0)
			{
				this.context.StatusMessage( "GAMTrace-Expired Token:" + AV39Session.gxTpr_Token );
			}
			// Only sessions already stored in the database are ended there, with related sessions
			// included; sessions that exist only in memory skip straight to removing the cookie.
			if ( AV39Session.gxTpr_Sessionindb )
			{
				AV39Session.gxTpr_Status = "E";
				AV39Session.gxTpr_Ended = AV27Now;
				new gamendsessionsbytoken(context ).execute(  AV13CacheRepository,  AV35RepositoryId,  AV49Token,  AV39Session.gxTpr_Parenttoken,  AV54UserGUID,  AV98SesSts,  AV27Now,  true) ;
				AV64doCommit = true;
			}
			new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
			if ( AV39Session.gxTpr_Type == 1 )
			{
				AV76hasError = false;
				AV171GXV1 = 1;
				// Walks AV15Errors from position 1, so that error 13 is added only if the list
				// does not already hold it and repeated expiry never duplicates it.
				while ( AV171GXV1 <= AV15Errors.Count )
				{
					AV14Error = ((SdtErrorSDT)AV15Errors.Item(AV171GXV1));
					if ( AV14Error.gxTpr_Code == 13 )
					{
						AV76hasError = true;
						/* Exit For each command. Update data (if necessary), close cursors & exit. */
						if (true) break;
					}
					AV171GXV1 = (int)(AV171GXV1+1);
				}
				if ( ! AV76hasError )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 13;
					AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 0);
				}
			}
			else
			{
				// Sessions of types other than 1 always get error 103, even if it is already in
				// the list.
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 103;
				AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
			}
		}

		/// <summary>
		/// Gets the current session through S241 and checks it against the request mode and user. A
		/// session held by a different, non-anonymous user is finished and replaced through S154. A
		/// session that is still valid is kept; when no token is left, a new session is created in
		/// S181.
		/// </summary>
		protected void S231( )
		{
			returnInSub = false;
			if (AV13CacheRepository.gxTpr_Enabletracing > 0)
			{
				this.context.StatusMessage( "GAMTrace-==GetSessionCurrentOrNew ++++++" );
			}
			S241( ) ;
			if (returnInSub) return;
			if ( AV15Errors.Count == 0 )
			{
				if (AV13CacheRepository.gxTpr_Enabletracing > 0)
				{
					this.context.StatusMessage( "GAMTrace-GetSessionCurrentOrNew &Session:" + AV39Session.ToJSonString(false, true) );
				}
				// Modes "GET" and "LOGINFAILED" skip the user checks entirely, so a session is
				// only replaced for other modes.
				if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GET") != 0 ) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") != 0 ) )
				{
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
					{
						if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 ) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "DATACOMPLETE") == 0 ) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "MUSTCHANGEPWD") == 0 ) )
						{
							// In login-type modes a different user takes over the session. If the
							// session user is anonymous, only the initial URL is refreshed and the
							// session is reused; otherwise the old session is finished, its cookie
							// removed and S154 runs.
							if ( StringUtil.StrCmp(StringUtil.Trim( AV43SessionPar.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid)) != 0 )
							{
								if ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) != 0 )
								{
									if ( AV39Session.gxTpr_Sessionindb )
									{
										S211( ) ;
										if (returnInSub) return;
									}
									new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
									S154( ) ;
									if (returnInSub) return;
								}
								else
								{
									AV39Session.gxTpr_Initialurl = AV8CurrentURL;
								}
							}
							else
							{
							}
							// The external token, refresh token and expiry from the request are
							// copied whenever the mode is one of the three login-type modes,
							// whether or not the user changed.
							AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
							AV39Session.gxTpr_Externalrefreshtoken = AV43SessionPar.gxTpr_Externalrefreshtoken;
							AV39Session.gxTpr_Externalexpires = AV43SessionPar.gxTpr_Externalexpires;
						}
						else
						{
							// For other modes the session user is compared with AV52User without
							// trimming, and any difference finishes and replaces the session in
							// the same way as above.
							if ( StringUtil.StrCmp(AV39Session.gxTpr_User.gxTpr_Guid, AV52User.gxTpr_Guid) != 0 )
							{
								if ( AV39Session.gxTpr_Sessionindb )
								{
									S211( ) ;
									if (returnInSub) return;
								}
								new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
								S154( ) ;
								if (returnInSub) return;
							}
							else
							{
								if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
								{
									AV14Error = new SdtErrorSDT(context);
									AV14Error.gxTpr_Code = 85;
									AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
									AV15Errors.Add(AV14Error, 0);
								}
							}
						}
					}
				}
				if ( AV15Errors.Count == 0 )
				{
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
					{
						// Validation can clear the token and overwrites AV15Errors through its out
						// parameter, which is why the token is tested again on the next line.
						new gamvalidwebsessionsession(context ).execute(  AV13CacheRepository,  false,  AV137isSaveWebSession, ref  AV39Session, out  AV15Errors) ;
					}
					if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
					{
						if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
						{
							// In LOGIN mode the errors left by validation are discarded, so an
							// invalid old session does not block the creation of the new one.
							AV15Errors.Clear();
						}
						// The new session's status follows the mode: "D" for DATACOMPLETE, "P" for
						// MUSTCHANGEPWD and "A" for every other mode.
						if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "DATACOMPLETE") == 0 )
						{
							AV39Session.gxTpr_Status = "D";
						}
						else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "MUSTCHANGEPWD") == 0 )
						{
							AV39Session.gxTpr_Status = "P";
						}
						else
						{
							AV39Session.gxTpr_Status = "A";
						}
						S181( ) ;
						if (returnInSub) return;
					}
				}
			}
		}

		/// <summary>
		/// Applies a login attempt to the session. It attaches the security policy, counts the
		/// attempt and, if the limit allows, copies user, scope, authentication and application
		/// data. It then either sets the first-factor expiry for OTP and two-factor logins or calls
		/// S131. Finally it saves an admin login directly or hands the rest to S251.
		/// </summary>
		protected void S171( )
		{
			returnInSub = false;
			if (AV13CacheRepository.gxTpr_Enabletracing > 0)
			{
				this.context.StatusMessage( "GAMTrace-==LoginUserInWebSession ++++++" );
				this.context.StatusMessage( "GAMTrace- &Session.Status:" + AV39Session.gxTpr_Status );
				this.context.StatusMessage( "GAMTrace- &Roles:" + AV37Roles.ToJSonString(false) );
			}
			new gamgetsecuritypolicy(context ).execute(  AV13CacheRepository,  AV43SessionPar.gxTpr_User.gxTpr_Guid, out  AV38SecurityPolicy, out  AV16Errors2) ;
			new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
			AV39Session.gxTpr_Securitypolicy = AV38SecurityPolicy;
			AV39Session.gxTpr_Lasturl = AV8CurrentURL;
			AV39Session.gxTpr_Lastaccess = AV27Now;
			// The attempt counter is raised before the limit check, and the session is treated as
			// anonymous until a login succeeds below.
			AV39Session.gxTpr_Loginretrycount = AV39Session.gxTpr_Loginretrycount+1;
			AV39Session.gxTpr_Isanonymous = true;
			// A blank GUID or the anonymous GUID in the parameters adds error 98 and copies no
			// user data.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_User.gxTpr_Guid)) && ( StringUtil.StrCmp(StringUtil.Trim( AV43SessionPar.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) != 0 ) )
			{
				AV62isTrayLogin = false;
				// A limit of 0 means attempts are never limited. With a limit of 3, the attempts
				// that raise the count to 1 and 2 pass, and the one that raises it to 3 skips this
				// block without adding an error.
				if ( AV13CacheRepository.gxTpr_Loginattemptstolocksession == 0 )
				{
					AV62isTrayLogin = true;
				}
				else
				{
					if ( AV39Session.gxTpr_Loginretrycount < AV13CacheRepository.gxTpr_Loginattemptstolocksession )
					{
						AV62isTrayLogin = true;
					}
				}
				if ( AV62isTrayLogin )
				{
					if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "DATACOMPLETE") == 0 )
					{
						AV39Session.gxTpr_Status = "D";
						AV39Session.gxTpr_Scope = "gam_complete_user_data";
					}
					else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "MUSTCHANGEPWD") == 0 )
					{
						AV39Session.gxTpr_Status = "P";
						AV39Session.gxTpr_Scope = "gam_change_user_password";
					}
					else
					{
						AV39Session.gxTpr_Scope = AV43SessionPar.gxTpr_Scope;
					}
					AV39Session.gxTpr_Logindate = AV27Now;
					AV39Session.gxTpr_User = AV52User;
					if ( AV52User.gxTpr_Isautoregistereduser )
					{
						AV39Session.gxTpr_Isanonymous = true;
					}
					else
					{
						AV39Session.gxTpr_Isanonymous = false;
					}
					AV39Session.gxTpr_Authenticationtype = AV43SessionPar.gxTpr_Authenticationtype;
					if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Authenticationtypename)) )
					{
						AV39Session.gxTpr_Authenticationtypename = AV52User.gxTpr_Authenticationtypename;
					}
					else
					{
						AV39Session.gxTpr_Authenticationtypename = AV43SessionPar.gxTpr_Authenticationtypename;
					}
					AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
					AV39Session.gxTpr_Parenttoken = AV43SessionPar.gxTpr_Parenttoken;
					if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Authenticationtype, "OTP") == 0 ) || ( AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Enable && ( AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Forceforallusers || AV52User.gxTpr_Enabletwofactorauthentication ) ) )
					{
						// The first-factor expiration is added to AV27Now as it is, without the
						// multiplication by 60 used for the other expiries; a zero or disabled
						// setting leaves Expires unchanged.
						if ( AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Enable && ( AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Firstauthenticationfactorexpiration > 0 ) )
						{
							AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Firstauthenticationfactorexpiration);
						}
					}
					else
					{
						// LOGINFROMADMIN skips S131, so roles and the stored session are handled
						// in the branch below instead.
						if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMADMIN") != 0 )
						{
							S131( ) ;
							if (returnInSub) return;
						}
					}
				}
			}
			else
			{
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 98;
				AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
			}
			if (AV13CacheRepository.gxTpr_Enabletracing > 0)
			{
				this.context.StatusMessage( "GAMTrace-LoginUserInWebSession &Errors:" + AV15Errors.ToJSonString(false) );
			}
			if ( AV15Errors.Count == 0 )
			{
				// An admin login takes roles from the parameters when any are given, or loads the
				// user's roles otherwise. Sessionindb is then cleared, and the session is written
				// to the database and to the web session right away.
				if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMADMIN") == 0 )
				{
					if ( AV43SessionPar.gxTpr_Roles.Count == 0 )
					{
						new gamgetuserroles(context ).execute(  AV13CacheRepository,  AV52User, out  AV37Roles) ;
						new gamassignuserrolestosession(context ).execute(  AV13CacheRepository,  AV37Roles, ref  AV39Session) ;
					}
					else
					{
						AV39Session.gxTpr_Roles = AV43SessionPar.gxTpr_Roles;
					}
					AV39Session.gxTpr_Sessionindb = false;
					AV64doCommit = true;
					new gamsavesessiontodb(context ).execute(  AV13CacheRepository, ref  AV39Session,  AV43SessionPar.gxTpr_Logingamremote,  AV139SesSharedData,  AV146OneTimePasswordSDT) ;
					new gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
				}
				else
				{
					S251( ) ;
					if (returnInSub) return;
				}
			}
			if (AV13CacheRepository.gxTpr_Enabletracing > 0)
			{
				this.context.StatusMessage( "GAMTrace-LoginUserInWebSession &Session:" + AV39Session.ToJSonString(false, true) );
			}
		}

		/// <summary>
		/// Finishes activation of a logged-in session: it assigns roles when the status is "A",
		/// sets the expiry for the current case and stores the refresh token.
		/// </summary>
		protected void S131( )
		{
			returnInSub = false;
			if (AV13CacheRepository.gxTpr_Enabletracing > 0)
			{
				this.context.StatusMessage( "GAMTrace-==ActiveSession ++++++" );
				this.context.StatusMessage( "GAMTrace- &Session.Status:" + AV39Session.gxTpr_Status );
			}
			if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "A") == 0 )
			{
				new gamassignuserrolestosession(context ).execute(  AV13CacheRepository,  AV37Roles, ref  AV39Session) ;
			}
			// The refresh token is cleared first, so a remote GAM login, which never calls S201,
			// always stores an empty refresh token.
			AV73RefreshToken = "";
			// A remote login only sets an expiry for status "T", using the "temporal" timeout in
			// minutes; for example 15 gives AV27Now plus 900. Any other status keeps its current
			// expiry.
			if ( AV43SessionPar.gxTpr_Logingamremote )
			{
				if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "T") == 0 )
				{
					GXt_int6 = AV138Minutes;
					new gamgettimeoutelement(context ).execute( "temporal", out  GXt_int6) ;
					AV138Minutes = GXt_int6;
					AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, 60*(AV138Minutes));
				}
			}
			else
			{
				// Non-anonymous sessions in DATACOMPLETE and MUSTCHANGEPWD modes each take their
				// own timeout element in minutes, multiplied by 60 in the same way.
				if ( ! AV39Session.gxTpr_Isanonymous && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "DATACOMPLETE") == 0 ) )
				{
					GXt_int6 = AV138Minutes;
					new gamgettimeoutelement(context ).execute( "usrdatacomplete", out  GXt_int6) ;
					AV138Minutes = GXt_int6;
					AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, 60*(AV138Minutes));
				}
				else
				{
					if ( ! AV39Session.gxTpr_Isanonymous && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "MUSTCHANGEPWD") == 0 ) )
					{
						GXt_int6 = AV138Minutes;
						new gamgettimeoutelement(context ).execute( "usrchgpwd", out  GXt_int6) ;
						AV138Minutes = GXt_int6;
						AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, 60*(AV138Minutes));
					}
					else
					{
						// Other sessions get the policy's OAuth expiry only for type 3 and users
						// that are not auto-registered; every other session gets DateTime.MinValue
						// as its expiry.
						if ( ! AV52User.gxTpr_Isautoregistereduser && ( AV66SessionType == 3 ) && ( AV38SecurityPolicy.gxTpr_Oauthtokenexpire > 0 ) )
						{
							AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, 60*(AV38SecurityPolicy.gxTpr_Oauthtokenexpire));
						}
						else
						{
							AV39Session.gxTpr_Expires = DateTime.MinValue;
						}
					}
				}
				// S201 runs only on the non-remote path, after the expiry is set and before the
				// refresh token is stored.
				S201( ) ;
				if (returnInSub) return;
			}
			AV39Session.gxTpr_Refreshtoken = StringUtil.Trim( AV73RefreshToken);
		}

	}
}
