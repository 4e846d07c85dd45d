/*
 * Records failed logins and checks web-service sessions inside the gamsessionapi procedure. S301
 * counts a failed attempt for the session and for the login, can mark the user blocked in the
 * database and can end the session. S241 checks the session's status, IP address and timeout or
 * expiry, renews its last access, then calls S311, which checks OAuth 2.0 external token expiry
 * and hands expired tokens to S321 for a refresh. All routines share instance fields such as
 * AV39Session, AV15Errors, AV27Now and AV13CacheRepository. After each subroutine call they check
 * returnInSub and stop when it is set.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.XML;
using GxClasses.Middleware;
using Jalnora.Security;
namespace Jalnora.Security.API
{
	public partial class gamsessionapi : GXProcedure
	{
		protected void S301( )
		{
			/* 'LOGINFAILED' Routine */
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==LoginFailed ++++++");
			}
			// Every failed attempt updates the session itself, whoever the user is. The
			// session-wide LoginRetryCount is counted apart from the per-login entries in
			// LoginRetries.
			AV39Session.gxTpr_Lasturl = AV8CurrentURL;
			AV39Session.gxTpr_Lastaccess = AV27Now;
			AV39Session.gxTpr_Loginretrycount = (int)(AV39Session.gxTpr_Loginretrycount+1);
			AV19FoundUserLogin = false;
			AV158GXV3 = 1;
			// Searches LoginRetries for an entry whose UserLogin matches AV52User.Login. The index
			// starts at 1 because Item is 1-based here.
			while ( AV158GXV3 <= AV39Session.gxTpr_Loginretries.Count )
			{
				AV25LoginAttempt = ((SdtSessionSDT_LoginRetry)AV39Session.gxTpr_Loginretries.Item(AV158GXV3));
				if ( StringUtil.StrCmp(AV25LoginAttempt.gxTpr_Userlogin, AV52User.gxTpr_Login) == 0 )
				{
					AV19FoundUserLogin = true;
					AV25LoginAttempt.gxTpr_Number = (short)(AV25LoginAttempt.gxTpr_Number+1);
					// Stops at the first match, so only one entry per login is incremented.
					if (true) break;
				}
				AV158GXV3 = (int)(AV158GXV3+1);
			}
			// A login with no entry yet gets a new one starting at 1. Lists can therefore hold one
			// entry for each distinct login tried in this session.
			if ( ! AV19FoundUserLogin )
			{
				AV25LoginAttempt = new SdtSessionSDT_LoginRetry(context);
				AV25LoginAttempt.gxTpr_Userlogin = AV52User.gxTpr_Login;
				AV25LoginAttempt.gxTpr_Number = 1;
				AV39Session.gxTpr_Loginretries.Add(AV25LoginAttempt, 0);
			}
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&Session.LoginRetryCount: "+AV39Session.gxTpr_Loginretrycount);
				context.StatusMessage( "GAMTrace-&Session.LoginRetries:"+AV39Session.gxTpr_Loginretries.ToJSonString(false));
				context.StatusMessage( "GAMTrace-&CacheRepository.LoginAttemptsToLockUser: "+AV13CacheRepository.gxTpr_Loginattemptstolockuser);
			}
			// S191 runs only when auditing is not "None" or session statistics are "Detail" or
			// "Full". S151 below runs on every failure.
			if ( ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generateauditory, "None") != 0 ) || ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Detail") == 0 ) || ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Full") == 0 ) )
			{
				S191( ) ;
				if (returnInSub) return;
			}
			S151( ) ;
			if (returnInSub) return;
			// A LoginAttemptsToLockUser of zero or less turns user blocking off.
			if ( AV13CacheRepository.gxTpr_Loginattemptstolockuser > 0 )
			{
				AV11BlockUser = false;
				AV159GXV4 = 1;
				while ( AV159GXV4 <= AV39Session.gxTpr_Loginretries.Count )
				{
					AV25LoginAttempt = ((SdtSessionSDT_LoginRetry)AV39Session.gxTpr_Loginretries.Item(AV159GXV4));
					if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-INTO FOR IN");
						context.StatusMessage( "GAMTrace-&LoginAttempt.UserLogin: "+AV25LoginAttempt.gxTpr_Userlogin);
						context.StatusMessage( "GAMTrace-&User.Login: "+AV52User.gxTpr_Login);
						context.StatusMessage( "GAMTrace-&LoginAttempt.Number: "+AV25LoginAttempt.gxTpr_Number);
						context.StatusMessage( "GAMTrace-&CacheRepository.LoginAttemptsToLockUser: "+AV13CacheRepository.gxTpr_Loginattemptstolockuser);
					}
					if ( StringUtil.StrCmp(AV25LoginAttempt.gxTpr_Userlogin, AV52User.gxTpr_Login) == 0 )
					{
						// Example: with LoginAttemptsToLockUser = 3, a login whose entry went from
						// 2 to 3 on this failure gives 3 >= 3, so the user is blocked.
						if ( AV25LoginAttempt.gxTpr_Number >= AV13CacheRepository.gxTpr_Loginattemptstolockuser )
						{
							AV11BlockUser = true;
							if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
							{
								context.StatusMessage( "GAMTrace-BlockUser : "+StringUtil.BoolToStr( AV11BlockUser));
							}
						}
						if (true) break;
					}
					AV159GXV4 = (int)(AV159GXV4+1);
				}
				if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-BlockUserOutside : "+StringUtil.BoolToStr( AV11BlockUser));
				}
				if ( AV11BlockUser )
				{
					// Error code 10 is added to AV15Errors, with its text looked up by code.
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 10;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 0);
					// Sets AV64doCommit so the database update below is committed.
					AV64doCommit = true;
					// Statement 24 gets the null indicator, AV27Now and the user's GUID. The
					// "User" smart cache is then marked updated so cached user data is reloaded.
					pr_default.execute(24, new Object[] {n546UserBlkLastDate, AV27Now, AV52User.gxTpr_Guid});
					pr_default.close(24);
					dsDefault.SmartCacheProvider.SetUpdated("User") ;
					if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-UserIsBlk: True");
						context.StatusMessage( "GAMTrace-UserBlkLastDate: "+AV27Now);
					}
				}
			}
			// The session lock uses the session-wide counter, not the per-login count. Example:
			// with LoginAttemptsToLockSession = 5, the fifth failure in any mix of logins reaches
			// 5 >= 5 and ends the session.
			if ( ( AV13CacheRepository.gxTpr_Loginattemptstolocksession > 0 ) && ( AV39Session.gxTpr_Loginretrycount >= AV13CacheRepository.gxTpr_Loginattemptstolocksession ) )
			{
				S211( ) ;
				if (returnInSub) return;
				GXt_char2 = "1";
				// Sets the GAMSessionEnded cookie to "1". Any errors from the cookie call go to
				// AV16Errors2, not AV15Errors.
				new gamcookieapi(context ).execute(  "set",  "GAMSessionEnded", ref  GXt_char2,  DateTime.MinValue, ref  AV16Errors2) ;
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 25;
				AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
				S1212( ) ;
				if (returnInSub) return;
				// The ended session is written back to the web session as JSON, so later requests
				// see IsEnded.
				AV39Session.gxTpr_Isended = true;
				AV59WebSession.Set("GAMSession", AV39Session.ToJSonString(false));
			}
		}

		protected void S241( )
		{
			/* 'VALIDWSSESSION' Routine */
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==ValidWSSession ++++++");
			}
			// Any status other than "A" gives error 16. Each later check runs only while
			// AV15Errors is still empty.
			if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "A") != 0 )
			{
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 16;
				AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
			}
			if ( AV15Errors.Count == 0 )
			{
				// The IP check applies only to type 1 sessions and only when the repository
				// enables SessionExpiresOnIPChange.
				if ( ( AV39Session.gxTpr_Type == 1 ) && ( AV13CacheRepository.gxTpr_Sessionexpiresonipchange ) )
				{
					if ( StringUtil.StrCmp(AV39Session.gxTpr_Initialipaddress, AV20IPAddress) != 0 )
					{
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = 119;
						AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
						AV15Errors.Add(AV14Error, 0);
					}
				}
			}
			if ( AV15Errors.Count == 0 )
			{
				// Auto-registered users and the repository's anonymous user (GUIDs compared after
				// trimming) skip timeout and expiry checks.
				if ( ! AV39Session.gxTpr_User.gxTpr_Isautoregistereduser && ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) != 0 ) )
				{
					if ( AV39Session.gxTpr_Type == 1 )
					{
						// gamsessionvalidtimeout replaces AV15Errors through its out parameter, so
						// the count check after it reflects only the timeout result.
						new gamsessionvalidtimeout(context ).execute(  AV39Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout,  AV39Session.gxTpr_Lastaccess, out  AV15Errors) ;
						if ( AV15Errors.Count == 0 )
						{
							AV39Session.gxTpr_Lastaccess = AV27Now;
							AV39Session.gxTpr_Lasturl = StringUtil.Trim( AV8CurrentURL);
							S151( ) ;
							if (returnInSub) return;
						}
						else
						{
							S211( ) ;
							if (returnInSub) return;
							S1212( ) ;
							if (returnInSub) return;
						}
					}
					else
					{
						// Sessions that are not type 1 use an absolute expiry: none set (MinValue)
						// or AV27Now not yet past Expires keeps the session alive.
						if ( ( DateTime.MinValue == AV39Session.gxTpr_Expires ) || ( DateTime.MinValue == AV39Session.gxTpr_Expires ) || ( AV27Now <= AV39Session.gxTpr_Expires ) )
						{
							AV39Session.gxTpr_Lastaccess = AV27Now;
							AV39Session.gxTpr_Lasturl = AV8CurrentURL;
							S151( ) ;
							if (returnInSub) return;
						}
						else
						{
							S211( ) ;
							if (returnInSub) return;
							S1212( ) ;
							if (returnInSub) return;
						}
					}
					// S311 runs only for a session that passed the checks above.
					if ( AV15Errors.Count == 0 )
					{
						S311( ) ;
						if (returnInSub) return;
					}
				}
			}
			else
			{
				if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-ValidWSSession Error:"+AV15Errors.ToJSonString(false));
				}
				// For failed sessions, those with status "T" are left alone. Others are removed,
				// first through S201 when the session is stored in the database.
				if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "T") != 0 )
				{
					if ( AV39Session.gxTpr_Sessionindb )
					{
						S201( ) ;
						if (returnInSub) return;
					}
					new gamdeletesession(context ).execute( AV13CacheRepository) ;
					S1212( ) ;
					if (returnInSub) return;
				}
			}
		}

		protected void S311( )
		{
			/* 'VALIDEXTERNALTOKENEXPIRES' Routine */
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==ValidExternalTokenExpires ++++++");
			}
			// Both flags are reset on each call, so they describe only this validation.
			AV123isExternalTokenExpired = false;
			AV124isExternalTokenUpdated = false;
			if ( StringUtil.StrCmp(AV39Session.gxTpr_Authenticationtype, "Oauth20") == 0 )
			{
				// Only OAuth 2.0 sessions are checked. A missing ExternalExpires or one still in
				// the future needs no action.
				if ( ( DateTime.MinValue == AV39Session.gxTpr_Externalexpires ) || ( DateTime.MinValue == AV39Session.gxTpr_Externalexpires ) || ( AV27Now <= AV39Session.gxTpr_Externalexpires ) )
				{
				}
				else
				{
					S321( ) ;
					if (returnInSub) return;
				}
			}
		}

		protected void S321( )
		{
			/* 'REFRESHEXTERNALTOKENOAUTH20' Routine */
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==RefreshExternalTokenOauth20 ++++++");
			}
			new gamvalidrepositoryauthenticationtype(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Authenticationtypename, out  AV113AuthenticationType, out  AV117isValidAuthType) ;
			// A refresh is tried only when the session's authentication type is valid for the
			// repository and AutoValidateExternalTokenAndRefresh is on. Otherwise the token counts
			// as expired and the session is ended.
			if ( AV117isValidAuthType && AV113AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Autovalidateexternaltokenandrefresh )
			{
				// Keeps the current GAM token before the external call, which takes AV39Session by
				// ref. The DB update is then keyed by this value and AV35RepositoryId.
				AV49Token = AV39Session.gxTpr_Token;
				// An empty refresh token after right-trimming means no refresh can be made.
				if ( StringUtil.StrCmp(StringUtil.RTrim( AV39Session.gxTpr_Externalrefreshtoken), "") != 0 )
				{
					// Mode 3 is passed to the OAuth 2.0 handler. Its errors go to
					// AV121RefreshErrors, so they reach AV15Errors only if concatenated on
					// failure.
					new gamexternalauthenticationoauth20(context ).execute(  3,  AV13CacheRepository,  AV113AuthenticationType, ref  AV118LoginTmpPar, ref  AV116GAMExternalAuthenticatinInputSDT, ref  AV122ValidRequiredDataPar, ref  AV52User, ref  AV39Session, out  AV120RedirIPServerOauthURL, out  AV127GAMExternalAuthenticationOutput, out  AV121RefreshErrors) ;
					// The new access token is split into two parts, which are stored as
					// SesExtToken2 and SesExtToken3.
					new gamexternaltokendecompose(context).execute( AV127GAMExternalAuthenticationOutput.gxTpr_Access_token, out  AV125SesExtToken2, out  AV126SesExtToken3) ;
					if ( AV121RefreshErrors.Count == 0 )
					{
						AV64doCommit = true;
						AV101SesReload = false;
						AV133Sessions_1_Repositoryid = AV35RepositoryId;
						AV134Sessions_2_Token = AV49Token;
						// Statement 25 stores the new refresh token, expiry, token parts, a false
						// reload flag and the last access time. The "Session" smart cache is then
						// marked updated.
						pr_default.execute(25, new Object[] {AV127GAMExternalAuthenticationOutput.gxTpr_Refresh_token, n1128SesExtTokenExpires, AV127GAMExternalAuthenticationOutput.gxTpr_Expires_in, n1127SesExtToken3, AV126SesExtToken3, n1067SesExtToken2, AV125SesExtToken2, AV101SesReload, AV39Session.gxTpr_Lastaccess, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
						pr_default.close(25);
						dsDefault.SmartCacheProvider.SetUpdated("Session") ;
						// The in-memory session is given the same trimmed token values before S151
						// runs, so it matches what was just stored.
						AV39Session.gxTpr_Externaltoken = StringUtil.Trim( AV127GAMExternalAuthenticationOutput.gxTpr_Access_token);
						AV39Session.gxTpr_Externalexpires = AV127GAMExternalAuthenticationOutput.gxTpr_Expires_in;
						AV39Session.gxTpr_Externalrefreshtoken = StringUtil.Trim( AV127GAMExternalAuthenticationOutput.gxTpr_Refresh_token);
						S151( ) ;
						if (returnInSub) return;
						AV124isExternalTokenUpdated = true;
					}
					else
					{
						// Refresh errors are appended to AV15Errors, and the session is ended the
						// same way as when no refresh token exists.
						new gamconcaterrors(context).execute( ref AV15Errors,  AV121RefreshErrors) ;
						AV123isExternalTokenExpired = true;
						S211( ) ;
						if (returnInSub) return;
						S1212( ) ;
						if (returnInSub) return;
					}
				}
				else
				{
					AV123isExternalTokenExpired = true;
					S211( ) ;
					if (returnInSub) return;
					S1212( ) ;
					if (returnInSub) return;
				}
			}
			else
			{
				AV123isExternalTokenExpired = true;
				S211( ) ;
				if (returnInSub) return;
				S1212( ) ;
				if (returnInSub) return;
			}
		}
	}

}
