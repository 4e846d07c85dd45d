/*
 * Runs one login attempt against a repository. It normalizes the incoming login parameters,
 * resolves and validates the authentication type, and dispatches on that type's kind to a local,
 * web-service, custom or external-provider flow, collecting problems in AV22Errors. An early
 * error, or a subroutine that sets returnInSub, ends the run through cleanup. For types that
 * redirect to authenticate, the temporary login parameters are stored and the client is
 * redirected, or, for session type 3, the URL is kept in AV199RedirIPServerOauthURL. With tracing
 * on, inputs and results go out as status messages, with the password blanked.
 */
using System;
using GeneXus.Utils;

namespace Jalnora.Security.API
{
	public partial class gamauthenticationlogin : GeneXus.Procedure.GXProcedure
	{
		void executePrivate( )
		{
			if( AV14CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMAuthenticationLogin ====== START ---" );
				context.StatusMessage( "GAMTrace-Parm1:" + AV14CacheRepository.ToJSonString(false) );
				context.StatusMessage( "GAMTrace-Parm2:" + AV190GAMConnectionName );
				context.StatusMessage( "GAMTrace-Parm3:" + LoginParForTrace() );
			}
			AV110Now = DateTimeUtil.Now( context);
			// The user name is trimmed and lowercased before any validation, so " Alice " is
			// compared as "alice".
			AV66UserName = StringUtil.Trim( StringUtil.Lower( AV114GAMAuthenticationLoginPar.gxTpr_Username)) ;
			AV70UserPassword = AV114GAMAuthenticationLoginPar.gxTpr_Userpassword ;
			AV177SessionType = AV114GAMAuthenticationLoginPar.gxTpr_Sessiontype ;
			AV168isImpersonate = false ;
			AV154GAMUserLockControls = false ;
			AV91UserGUID = "" ;
			AV185UserEvent = "" ;
			AV60User = new SdtUserSDT(context) ;
			// A missing or whitespace-only type name falls back to the repository default; both
			// sources are trimmed and lowercased the same way.
			if ( StringUtil.StrCmp(StringUtil.RTrim( AV114GAMAuthenticationLoginPar.gxTpr_Userauthtypename), "") == 0 )
			{
				AV62UserAutTypeName = StringUtil.Trim( StringUtil.Lower( AV14CacheRepository.gxTpr_Defaultauthenticationtypename)) ;
			}
			else
			{
				AV62UserAutTypeName = StringUtil.Trim( StringUtil.Lower( AV114GAMAuthenticationLoginPar.gxTpr_Userauthtypename)) ;
			}
			if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&UserAutTypeName:" + AV62UserAutTypeName );
			}
			// Returns the matching authentication type and a validity flag; an invalid name skips
			// all login handling and produces error 240 below.
			new gamvalidrepositoryauthenticationtype(context ).execute(  AV14CacheRepository,  AV62UserAutTypeName, out  AV11AuthenticationType, out  AV83isValidAuthType) ;
			if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-Valid &AuthenticationType:" + StringUtil.BoolToStr( AV83isValidAuthType) + ":" + AV11AuthenticationType.ToJSonString(false) );
			}
			if ( AV83isValidAuthType )
			{
				if ( AV11AuthenticationType.gxTpr_Needusername )
				{
					// A blank user name records error 79 and does not return here; the error count
					// check after this block stops the run.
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
						AV64UserLogin = StringUtil.Trim( AV14CacheRepository.gxTpr_Namespace) + "\\" + StringUtil.Trim( AV11AuthenticationType.gxTpr_Name) + "\\" + StringUtil.Trim( AV67UserNameLog) ;
						new gamvaliduserlogin(context ).execute(  AV14CacheRepository, ref  AV64UserLogin, out  AV66UserName, out  AV11AuthenticationType, out  AV23Errors2) ;
						// Validation errors are merged into the main list rather than replacing
						// it.
						new gamconcaterrors(context ).execute( ref  AV22Errors,  AV23Errors2) ;
					}
				}
				// Stops before building redirect state or dispatching when any error exists;
				// cleanup runs first.
				if ( AV22Errors.Count > 0 )
				{
					cleanup();
					if (true) return;
				}
				new gamreturncurrenturl(context ).execute( out  AV17CurrentURL) ;
				// Gathers the state needed to resume the login after a provider redirect; it is
				// only persisted by the "set" call further down.
				AV191LoginTmpPar.gxTpr_Repositoryguid = AV14CacheRepository.gxTpr_Guid;
				AV191LoginTmpPar.gxTpr_Connectionname = AV190GAMConnectionName;
				AV191LoginTmpPar.gxTpr_Needusername = AV11AuthenticationType.gxTpr_Needusername;
				AV191LoginTmpPar.gxTpr_Namespace = AV14CacheRepository.gxTpr_Namespace;
				AV191LoginTmpPar.gxTpr_Authenticationtypename = AV11AuthenticationType.gxTpr_Name;
				AV191LoginTmpPar.gxTpr_Authenticationimpersonate = AV11AuthenticationType.gxTpr_Impersonate;
				AV191LoginTmpPar.gxTpr_Sessiontype = AV177SessionType;
				AV191LoginTmpPar.gxTpr_Rememberuser = AV114GAMAuthenticationLoginPar.gxTpr_Rememberusertype;
				AV191LoginTmpPar.gxTpr_Fromurl = AV17CurrentURL;
				AV191LoginTmpPar.gxTpr_Applicationid = AV114GAMAuthenticationLoginPar.gxTpr_Applicationid;
				AV191LoginTmpPar.gxTpr_Deviceid = AV204ClientInformation.gxTpr_Id;
				// When the type names an impersonated type, the user is recorded under that type's
				// name and the impersonation flag is raised; otherwise the type's own name is
				// used.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Impersonate)) )
				{
					AV167AuthenticationTypeName = AV11AuthenticationType.gxTpr_Name;
				}
				else
				{
					AV168isImpersonate = true;
					AV167AuthenticationTypeName = AV11AuthenticationType.gxTpr_Impersonate;
				}
				AV60User.gxTpr_Login = StringUtil.Trim( StringUtil.Lower( AV64UserLogin));
				AV60User.gxTpr_Authenticationtypename = AV167AuthenticationTypeName;
				AV60User.gxTpr_Name = AV66UserName;
				if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "GAMLocal") == 0 )
				{
					// The deploy-tool path reads only the first row of the cursor, because of the
					// break, as the stored version. If no row comes back, AV180CurrentGAMVersion
					// keeps whatever value it already held.
					if ( AV114GAMAuthenticationLoginPar.gxTpr_Isfromdeploytool )
					{
						/* Using cursor P00762 */
						pr_default.execute(0);
						while ( (pr_default.getStatus(0) != 101) )
						{
							A36SysParId = P00762_A36SysParId[0];
							A37SysParVal = P00762_A37SysParVal[0];
							AV180CurrentGAMVersion = StringUtil.Trim( A37SysParVal);
							break;
						}
						pr_default.close(0);
						// The version text is parsed with "." as the decimal separator. A value
						// such as "3.5" is below 4 and runs S111, while "4" or higher runs S151.
						if ( NumberUtil.Val( AV180CurrentGAMVersion, ".") < Convert.ToDecimal( 4 ) )
						{
							/* Execute user subroutine: S111 */
							S111 ();
							// Subroutines signal that the procedure must end by setting
							// returnInSub; each call site checks it and exits through cleanup.
							if ( returnInSub )
							{
								cleanup();
								if (true) return;
							}
						}
						else
						{
							/* Execute user subroutine: S151 */
							S151 ();
							if ( returnInSub )
							{
								cleanup();
								if (true) return;
							}
						}
					}
					else
					{
						/* Execute user subroutine: S151 */
						S151 ();
						if ( returnInSub )
						{
							cleanup();
							if (true) return;
						}
					}
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "ExternalWebService") == 0 )
				{
					/* Execute user subroutine: S161 */
					S161 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Custom") == 0 )
				{
					/* Execute user subroutine: S201 */
					S201 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Facebook") == 0 )
				{
					// External providers all get mode 1 and the same shared state by ref. Their
					// error output replaces AV22Errors instead of being merged into it.
					new gamexternalauthenticationfacebook(context ).execute(  1,  AV14CacheRepository,  AV11AuthenticationType, ref  AV191LoginTmpPar, ref  AV197GAMExternalAuthenticatinInputSDT, ref  AV192ValidRequiredDataPar, ref  AV60User, ref  AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV22Errors) ;
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Google") == 0 )
				{
					new gamexternalauthenticationgoogle(context ).execute(  1,  AV14CacheRepository,  AV11AuthenticationType, ref  AV191LoginTmpPar, ref  AV197GAMExternalAuthenticatinInputSDT, ref  AV192ValidRequiredDataPar, ref  AV60User, ref  AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV22Errors) ;
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "GAMRemote") == 0 )
				{
					new gamexternalauthenticationgamremote(context ).execute(  1,  AV14CacheRepository,  AV11AuthenticationType, ref  AV191LoginTmpPar, ref  AV197GAMExternalAuthenticatinInputSDT, ref  AV192ValidRequiredDataPar, ref  AV60User, ref  AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV22Errors) ;
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Twitter") == 0 )
				{
					new gamexternalauthenticationtwitter(context ).execute(  1,  AV14CacheRepository,  AV11AuthenticationType, ref  AV191LoginTmpPar, ref  AV197GAMExternalAuthenticatinInputSDT, ref  AV192ValidRequiredDataPar, ref  AV60User, ref  AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV22Errors) ;
				}
				else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Oauth20") == 0 )
				{
					new gamexternalauthenticationoauth20(context ).execute(  1,  AV14CacheRepository,  AV11AuthenticationType, ref  AV191LoginTmpPar, ref  AV197GAMExternalAuthenticatinInputSDT, ref  AV192ValidRequiredDataPar, ref  AV60User, ref  AV53Session, out  AV200RedirIPServerURL, out  AV202GAMExternalAuthenticationOutput, out  AV22Errors) ;
				}
				else
				{
					// An authentication type kind not handled above yields error 3.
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
				// The rejected type name fills the first placeholder of the error message; the
				// remaining placeholders get empty strings.
				AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code), AV62UserAutTypeName, "", "", "", "", "", "", "", "");
				AV22Errors.Add(AV21Error, 0);
			}
			if ( AV22Errors.Count == 0 )
			{
				// Redirect handling runs only with no errors and a type that redirects to
				// authenticate; with an empty redirect URL nothing further happens.
				if ( AV11AuthenticationType.gxTpr_Redirtoauthenticate )
				{
					if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-&LoginTmpPar SET:" + AV191LoginTmpPar.ToJSonString(false) );
						context.StatusMessage( "GAMTrace-&RedirIPServerURL:" + AV200RedirIPServerURL );
					}
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV200RedirIPServerURL)) )
					{
						// When the request comes from a device, its token is stored as the session
						// token so it is saved together with the temporary parameters.
						new gamaccessfromdevice(context ).execute(  out AV206OauthToken,  out AV205isFromDevice) ;
						if ( AV205isFromDevice )
						{
							AV191LoginTmpPar.gxTpr_Sessiontoken = AV206OauthToken;
						}
						// Persists the temporary login parameters and returns a fresh error list.
						// On failure the redirect target is set to an empty string, so no provider
						// URL is used.
						new gamlogintmpapi(context ).execute( "set", ref  AV14CacheRepository, ref  AV191LoginTmpPar, out  AV22Errors) ;
						if ( AV22Errors.Count > 0 )
						{
							AV199RedirIPServerOauthURL = "";
							CallWebObject("");
							context.wjLocDisableFrm = 0;
						}
						else
						{
							// Session type 3 returns the provider URL to the caller instead of
							// redirecting; other session types are redirected immediately.
							if ( AV191LoginTmpPar.gxTpr_Sessiontype == 3 )
							{
								AV199RedirIPServerOauthURL = AV200RedirIPServerURL;
							}
							else
							{
								CallWebObject(AV200RedirIPServerURL);
								context.wjLocDisableFrm = 0;
							}
						}
					}
				}
			}
			// Tracing at the end reports the final user, policy, redirect URL and errors,
			// whichever branch was taken.
			if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&GAMAuthenticationLoginPar:" + LoginParForTrace() );
				context.StatusMessage( "GAMTrace-&AuthenticationType.......:" + AV11AuthenticationType.ToJSonString(false) );
				context.StatusMessage( "GAMTrace-&User.....................:" + AV60User.ToJSonString(false) );
				context.StatusMessage( "GAMTrace-&SecurityPolicy...........:" + AV52SecurityPolicy.ToJSonString(false) );
				context.StatusMessage( "GAMTrace-&RedirIPServerOauthURL....:" + AV199RedirIPServerOauthURL );
				context.StatusMessage( "GAMTrace-&Errors...................:" + AV22Errors.ToJSonString(false) );
				context.StatusMessage( "GAMTrace-==++-GAMAuthenticationLogin ====== END !!!" );
			}
			cleanup();
		}

		private string LoginParForTrace( )
		{
			// The password is blanked only while the parameters are serialized and then restored,
			// so the login itself still sees it but trace output never includes it.
			string password = AV114GAMAuthenticationLoginPar.gxTpr_Userpassword;
			AV114GAMAuthenticationLoginPar.gxTpr_Userpassword = "";
			string json = AV114GAMAuthenticationLoginPar.ToJSonString(false);
			AV114GAMAuthenticationLoginPar.gxTpr_Userpassword = password;
			return json;
		}

	}
}
