/*
 * Manages the current GAM session for the session API procedure. Its routines read the session
 * from web session storage or check a token against the database, build a fresh anonymous session,
 * restore a session from a remembered-user token, end the user's other sessions under the security
 * policy, issue refresh tokens and reload roles when a session row calls for it. They share
 * instance fields rather than parameters: AV39Session holds the current session, AV43SessionPar
 * the request parameters, AV49Token the working token, AV15Errors the errors and AV64doCommit
 * whether work must be committed. Each routine first resets returnInSub to false and sets it to
 * true to tell its caller to stop, so callers test it right after each nested call.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public partial class gamsessionapi : GXProcedure
	{
		/// <summary>
		/// Runs only for session type 1 and only when the remember-user lookup succeeds with type 3
		/// and a non-blank token. It then loads that token's session from the database. On success
		/// it marks the read as validated and saves the remember-user data. On failure it runs
		/// cursor 20 with the repository id and token and clears the errors, so the failure does
		/// not reach the caller. AV64doCommit is set in both cases.
		/// </summary>
		protected void S321( )
		{
			/* 'VALIDREMEMBERUSER' Routine */
			returnInSub = false;
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==ValidRememberUser ++++++" );
			}
			if ( AV66SessionType == 1 )
			{
				new GeneXus.Security.API.gamgetrememberuser(context ).execute(  AV13CacheRepository,  3,  false, out AV94GAMGetRememberUser_Out) ;
				if ( ( AV94GAMGetRememberUser_Out.gxTpr_Isok ) && ( AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype == 3 ) )
				{
					if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-ValidRememberUser-&NewToken received" );
					}
					AV49Token = AV94GAMGetRememberUser_Out.gxTpr_Token;
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV49Token)) )
					{
						// A property cannot be passed by ref, so its value goes through
						// GXt_boolean3 and is written back after the call in case the callee
						// changed it.
						GXt_boolean3 = AV43SessionPar.gxTpr_Isloginfromgamremote;
						new GeneXus.Security.API.gamantifixationinit(context ).execute(  AV13CacheRepository,  ref  GXt_boolean3) ;
						AV43SessionPar.gxTpr_Isloginfromgamremote = GXt_boolean3;
						// These SDTs are instance fields, so every flag the loader reads is set
						// again here rather than relying on values left by an earlier call.
						AV149GAMGetSessionFromDBValid_SDT.gxTpr_Sessionstatus = false;
						AV149GAMGetSessionFromDBValid_SDT.gxTpr_Sessionexpired = true;
						AV149GAMGetSessionFromDBValid_SDT.gxTpr_Updatesession = false;
						AV149GAMGetSessionFromDBValid_SDT.gxTpr_Savewebsession = true;
						AV149GAMGetSessionFromDBValid_SDT.gxTpr_Uservalid = true;
						AV149GAMGetSessionFromDBValid_SDT.gxTpr_Loaduserroles = true;
						// The lookup is by token alone in the current repository, with no parent
						// token, explicit repository id or user GUID.
						AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode = 1;
						AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Token = AV49Token;
						AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Parenttoken = "";
						AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Usecurrentrepository = true;
						AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Usethisrepositoryid = 0;
						AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Userguid = "";
						// Same temporary-variable pattern as above, because the user is passed by
						// ref.
						GXt_SdtUserSDT5 = AV43SessionPar.gxTpr_User;
						new GeneXus.Security.API.gamgetsessionfromdbandcompletews(context ).execute(  AV13CacheRepository,  AV148GAMGetSessionFromDBForeach_SDT,  AV149GAMGetSessionFromDBValid_SDT,  ref  GXt_SdtUserSDT5,  ref  AV39Session, out  AV150GAMGetSessionFromDBOutput_SDT, out  AV15Errors) ;
						AV43SessionPar.gxTpr_User = GXt_SdtUserSDT5;
						if ( AV15Errors.Count == 0 )
						{
							AV74ReadSessionValidated = true;
							// Always 3 at this point, because of the check that guards this block.
							AV43SessionPar.gxTpr_Rememberuser = AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype;
							new GeneXus.Security.API.gamsaverememberuser(context ).execute(  AV13CacheRepository,  AV43SessionPar,  AV39Session) ;
							// Domain-integrated security is generated only when it is enabled and
							// its mode compares equal to "server".
							if ( AV13CacheRepository.gxTpr_Integratedsecuritybydomainenable && StringUtil.StrCmp(AV13CacheRepository.gxTpr_Integratedsecuritybydomainmode, 
							"server") == 0 )
							{
								// This call's out parameter replaces AV15Errors, so any error it
								// reports is what the caller sees.
								new GeneXus.Security.API.gamintegratedsecuritybydomaingenerate(context ).execute(  AV13CacheRepository,  AV39Session, out  AV15Errors) ;
							}
						}
						else
						{
							if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
							{
								context.StatusMessage( "GAMTrace-ValidRememberUser-&Errors:"+AV15Errors.ToJSonString(false) );
							}
							// The repository id and token are copied into dedicated parameter
							// fields that cursor 20 is executed with.
							AV158Sessions_1_repositoryid = AV13CacheRepository.gxTpr_Id;
							AV159Sessions_2_token = AV49Token;
							/* Using cursor P000A22 */
							pr_default.execute(20, new Object[] {AV158Sessions_1_repositoryid, AV159Sessions_2_token});
							pr_default.close(20);
							// Tells the smart cache that the Session table changed after cursor 20
							// ran.
							pr_default.SmartCacheProvider.SetUpdated("Session");
							// Clearing here means a failed remembered token leaves no errors for
							// later checks of AV15Errors.
							AV15Errors.Clear();
						}
						AV64doCommit = true;
					}
				}
			}
		}

		/// <summary>
		/// Always starts from a fresh session built by S154. A non-type-3 session in a repository
		/// that gives anonymous sessions also gets an application id and then goes through S181.
		/// </summary>
		protected void S311( )
		{
			/* 'GIVEANONYMOUSSESSION' Routine */
			returnInSub = false;
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==GiveAnonymousSession ++++++" );
			}
			S154( ) ;
			if ( returnInSub ) return;
			if ( ! ( AV66SessionType == 3 ) )
			{
				if ( AV13CacheRepository.gxTpr_Giveanonymoussession )
				{
					if ( 0 == AV43SessionPar.gxTpr_Applicationid )
					{
						// Fills the application id only when it is still zero. Errors from this
						// lookup are discarded, and the id is taken from whatever AV133Application
						// holds.
						new GeneXus.Security.API.gamgetwebapplication(context ).execute(  AV13CacheRepository, out  AV133Application, out  AV16Errors2) ;
						AV16Errors2.Clear();
						AV43SessionPar.gxTpr_Applicationid = AV133Application.gxTpr_Id;
					}
					S181 ();
					if (returnInSub) return;
				}
			}
		}

		/// <summary>
		/// Loads the session stored under the web session key "GAMSession" and finally syncs
		/// AV49Token with the chosen session's token.
		/// </summary>
		protected void S281( )
		{
			/* 'READWEBSESSION' Routine */
			returnInSub = false;
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==ReadWebSession ++++++" );
			}
			AV46String = AV59WebSession.Get("GAMSession");
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-ReadWebSession:"+(String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) ? "empty" : "present") );
			}
			// For type 3 the OAuth token is authoritative. A stored session is kept only if its
			// trimmed token equals AV78OauthToken. Otherwise the token is checked in the database,
			// as it is when nothing is stored.
			if ( AV66SessionType == 3 )
			{
				AV39Session = new SdtSessionSDT(context);
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) )
				{
					AV39Session.FromJSonString(AV46String, null);
					if ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_Token), StringUtil.Trim( AV78OauthToken)) == 0 )
					{
						// The stored session matches, so the access token is filled in only when
						// the parameters do not already carry one.
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)) )
						{
							AV43SessionPar.gxTpr_Accesstoken = AV78OauthToken;
						}
					}
					else
					{
						AV43SessionPar.gxTpr_Accesstoken = AV78OauthToken;
						AV49Token = AV78OauthToken;
						// AV13CacheRepository is passed by ref and may be replaced. The read
						// counts as validated only if this call returns no errors.
						new GeneXus.Security.API.gamvalidalivesessionbytokenindb(context ).execute( ref  AV13CacheRepository,  AV136isLoadUserRoles,  AV137isSaveWebSession,  true,  AV49Token,  ref  AV64doCommit,  ref  AV39Session, out  AV15Errors) ;
						if ( AV15Errors.Count == 0 )
						{
							AV74ReadSessionValidated = true;
						}
					}
				}
				else
				{
					AV43SessionPar.gxTpr_Accesstoken = AV78OauthToken;
					AV49Token = AV78OauthToken;
					new GeneXus.Security.API.gamvalidalivesessionbytokenindb(context ).execute( ref  AV13CacheRepository,  AV136isLoadUserRoles,  AV137isSaveWebSession,  true,  AV49Token,  ref  AV64doCommit,  ref  AV39Session, out  AV15Errors) ;
					if ( AV15Errors.Count == 0 )
					{
						AV74ReadSessionValidated = true;
					}
				}
			}
			else
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) )
				{
					AV107SessionTmp = new SdtSessionSDT(context);
					AV107SessionTmp.FromJSonString(AV46String, null);
					// In LOGIN mode the stored session is compared with the session already held
					// in AV39Session, not with the repository.
					if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
					{
						// A current session without a user GUID is left unchanged.
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_User.gxTpr_Guid)) )
						{
						}
						else
						{
							// If the current user is the repository's anonymous user, the stored
							// session replaces it. Otherwise the stored token goes through S211,
							// and the web session and cookie are then deleted.
							if ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 )
							{
								AV39Session = AV107SessionTmp;
							}
							else
							{
								AV49Token = AV107SessionTmp.gxTpr_Token;
								S211 ();
								if (returnInSub) return;
								new GeneXus.Security.API.gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
							}
						}
					}
					else
					{
						// Outside LOGIN mode a stored session is reused only if its token resolves
						// to this repository's GUID; otherwise a new session is built.
						new GeneXus.Security.API.gamgetrepositoryguidgiventoken(context ).execute(  AV107SessionTmp.gxTpr_Token, out  AV34RepositoryGUID) ;
						if ( StringUtil.StrCmp(AV34RepositoryGUID, AV13CacheRepository.gxTpr_Guid) == 0 )
						{
							AV39Session = AV107SessionTmp;
						}
						else
						{
							S154 ();
							if (returnInSub) return;
						}
					}
				}
				else
				{
					S154 ();
					if (returnInSub) return;
				}
			}
			// For example, when S154 built the session this sets AV49Token to the empty string,
			// because S154 sets the token to "".
			AV49Token = AV39Session.gxTpr_Token;
		}

		/// <summary>
		/// Gives an empty refresh token unless the session is type 3, the user is not
		/// auto-registered and the policy allows more than 0 OAuth token renovations. With a
		/// maximum of 0, for instance, the token stays "".
		/// </summary>
		protected void S201( )
		{
			/* 'NEWREFRESHTOKEN' Routine */
			returnInSub = false;
			if ( ( AV52User.gxTpr_Isautoregistereduser ) || ! ( AV66SessionType == 3 ) )
			{
				AV73RefreshToken = "";
			}
			else
			{
				if ( AV38SecurityPolicy.gxTpr_Oauthtokenmaximumrenovations > 0 )
				{
					new GeneXus.Security.API.gamgeneraterefreshtoken(context ).execute(  AV13CacheRepository,  1, out  AV73RefreshToken) ;
				}
				else
				{
					AV73RefreshToken = "";
				}
			}
		}

		/// <summary>
		/// Builds a new anonymous session in AV39Session with status "A", an empty token, not
		/// stored in the database, dated AV27Now and taking the request's URL, IP address, device,
		/// browser and OS.
		/// </summary>
		protected void S154( )
		{
			/* 'SESSIONNEW' Routine */
			returnInSub = false;
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==SessionNew ++++++" );
			}
			// Only non-type-3 sessions get a new anonymous user built from the repository's
			// anonymous GUID and namespace. Type 3 keeps whatever AV52User already holds.
			if ( ! ( AV66SessionType == 3 ) )
			{
				AV52User = new SdtUserSDT(context);
				AV52User.gxTpr_Guid = StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid);
				AV52User.gxTpr_Namespace = StringUtil.Trim( AV13CacheRepository.gxTpr_Namespace);
			}
			AV39Session = new SdtSessionSDT(context);
			AV39Session.gxTpr_Status = "A";
			AV39Session.gxTpr_Isended = false;
			AV39Session.gxTpr_Token = "";
			AV39Session.gxTpr_Date = AV27Now;
			AV39Session.gxTpr_Type = AV66SessionType;
			AV39Session.gxTpr_Initialurl = AV8CurrentURL;
			AV39Session.gxTpr_Initialipaddress = AV20IPAddress;
			AV39Session.gxTpr_Initialdeviceid = AV71DeviceId;
			AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
			AV39Session.gxTpr_Browserid = AV12BrowserId;
			AV39Session.gxTpr_Lasturl = AV8CurrentURL;
			AV39Session.gxTpr_Operatingsystemid = AV29OpeSystemId;
			AV39Session.gxTpr_User = AV52User;
			// A non-blank authentication type name in the parameters takes precedence over the
			// user's own.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Authenticationtypename)) )
			{
				AV39Session.gxTpr_Authenticationtypename = AV52User.gxTpr_Authenticationtypename;
			}
			else
			{
				AV39Session.gxTpr_Authenticationtypename = AV43SessionPar.gxTpr_Authenticationtypename;
			}
			AV39Session.gxTpr_Sessionindb = false;
			AV39Session.gxTpr_Isanonymous = true;
			AV39Session.gxTpr_Lastaccess = AV27Now;
			AV39Session.gxTpr_Lasturl = AV8CurrentURL;
			AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
		}

		/// <summary>
		/// Ends the user's other sessions according to the concurrent-session policy. Value 1
		/// allows all and returns at once. Value 2 ends the user's sessions from another initial
		/// IP address, and value 3 ends all but the current session token. Any other value
		/// does nothing.
		/// </summary>
		protected void S331( )
		{
			/* 'ENDOTHERSINGLE' Routine */
			returnInSub = false;
			if ( AV38SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions == 1 )
			{
				return  ;
			}
			if ( AV38SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions == 2 )
			{
				/* Using cursor P000A23 */
				pr_default.execute(21, new Object[] {AV35RepositoryId, AV39Session.gxTpr_User.gxTpr_Guid, AV39Session.gxTpr_Initialipaddress});
				// The cursor is read until it reports status 101. For each row the buffers at
				// index 0 hold the current row's values.
				while ( (pr_default.getStatus(21) != 101) )
				{
					A84SesIPAdd = P000A23_A84SesIPAdd[0];
					A94SesEndDate = P000A23_A94SesEndDate[0];
					A259SesType = P000A23_A259SesType[0];
					A286UserGUID = P000A23_A286UserGUID[0];
					n286UserGUID = P000A23_n286UserGUID[0];
					A1RepId = P000A23_A1RepId[0];
					A82SesSts = P000A23_A82SesSts[0];
					A1139SesEndedByOtherLogin = P000A23_A1139SesEndedByOtherLogin[0];
					n1139SesEndedByOtherLogin = P000A23_n1139SesEndedByOtherLogin[0];
					A276SesToken = P000A23_A276SesToken[0];
					AV64doCommit = true;
					// Each matched session is closed with end date AV27Now, status "F" and
					// ended-by-other-login true. Setting n1139 to false marks that column as not
					// null.
					A94SesEndDate = AV27Now;
					A82SesSts = "F";
					A1139SesEndedByOtherLogin = true;
					n1139SesEndedByOtherLogin = false;
					/* Using cursor P000A24 */
					pr_default.execute(22, new Object[] {A94SesEndDate, A82SesSts, n1139SesEndedByOtherLogin, A1139SesEndedByOtherLogin, A1RepId, A276SesToken});
					pr_default.close(22);
					pr_default.SmartCacheProvider.SetUpdated("Session");
					pr_default.readNext(21);
				}
				pr_default.close(21);
			}
			else if ( AV38SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions == 3 )
			{
				/* Using cursor P000A25 */
				pr_default.execute(23, new Object[] {AV35RepositoryId, AV39Session.gxTpr_User.gxTpr_Guid, AV39Session.gxTpr_Token});
				// Same row-by-row ending as above, but it selects by repository, user GUID and the
				// current session token.
				while ( (pr_default.getStatus(23) != 101) )
				{
					A276SesToken = P000A25_A276SesToken[0];
					A94SesEndDate = P000A25_A94SesEndDate[0];
					A259SesType = P000A25_A259SesType[0];
					A286UserGUID = P000A25_A286UserGUID[0];
					n286UserGUID = P000A25_n286UserGUID[0];
					A1RepId = P000A25_A1RepId[0];
					A82SesSts = P000A25_A82SesSts[0];
					A1139SesEndedByOtherLogin = P000A25_A1139SesEndedByOtherLogin[0];
					n1139SesEndedByOtherLogin = P000A25_n1139SesEndedByOtherLogin[0];
					AV64doCommit = true;
					A94SesEndDate = AV27Now;
					A82SesSts = "F";
					A1139SesEndedByOtherLogin = true;
					n1139SesEndedByOtherLogin = false;
					/* Using cursor P000A26 */
					pr_default.execute(24, new Object[] {A94SesEndDate, A82SesSts, n1139SesEndedByOtherLogin, A1139SesEndedByOtherLogin, A1RepId, A276SesToken});
					pr_default.close(24);
					pr_default.SmartCacheProvider.SetUpdated("Session");
					pr_default.readNext(23);
				}
				pr_default.close(23);
			}
		}

		/// <summary>
		/// Checks that the repository's OAuth protocol allows this session type. Outside the LOGIN
		/// and NEW modes it also rejects an OAuth token whose repository GUID is non-empty and
		/// differs from the cached repository's GUID.
		/// </summary>
		protected void S341( )
		{
			/* 'DOVALIDATIONS' Routine */
			returnInSub = false;
			new GeneXus.Security.API.gamvalidrepositoryoauthprotocolenable(context ).execute(  AV13CacheRepository,  AV66SessionType, out  AV15Errors) ;
			if ( AV15Errors.Count == 0 )
			{
				if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") != 0 )
				{
					if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "NEW") != 0 )
					{
						new GeneXus.Security.API.gamgetrepositoryguidgiventoken(context ).execute(  AV78OauthToken, out  AV34RepositoryGUID) ;
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV34RepositoryGUID)) )
						{
							if ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Guid, AV34RepositoryGUID) != 0 )
							{
								// Error 114 is added and the routine returns at once with
								// returnInSub set, so the web session and cookie deletion below
								// does not run for this error.
								AV14Error = new SdtErrorSDT(context);
								AV14Error.gxTpr_Code = 114;
								AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
								AV15Errors.Add(AV14Error, 0);
								returnInSub = true;
								if (true) return;
							}
						}
					}
				}
			}
			// Any error from the protocol check deletes the web session and cookie, and
			// returnInSub tells the caller to stop.
			if ( AV15Errors.Count > 0 )
			{
				if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-&Errors.:"+AV15Errors.ToJSonString(false) );
					context.StatusMessage( "GAMTrace-==++-GAMSessionAPI ====== END !!!" );
				}
				new GeneXus.Security.API.gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
				returnInSub = true;
			}
		}

		/// <summary>
		/// Reloads the session's roles only when cursor 25, given the repository id and the session
		/// token, returns at least one row. The loop stops after the first row, because its
		/// presence is all that matters.
		/// </summary>
		protected void S351( )
		{
			/* 'VALIDRELOADUSERROLESSESSION' Routine */
			returnInSub = false;
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==ValidReloadUserRolesSession ++++++" );
			}
			AV155isValidReloadUserRolesSession = false;
			/* Using cursor P000A27 */
			pr_default.execute(25, new Object[] {AV35RepositoryId, AV39Session.gxTpr_Token});
			while ( (pr_default.getStatus(25) != 101) )
			{
				A287SesReload = P000A27_A287SesReload[0];
				A82SesSts = P000A27_A82SesSts[0];
				A276SesToken = P000A27_A276SesToken[0];
				A1RepId = P000A27_A1RepId[0];
				AV155isValidReloadUserRolesSession = true;
				break;
			}
			pr_default.close(25);
			if ( AV155isValidReloadUserRolesSession )
			{
				if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-ValidReloadUserRolesSession - Reload user roles..." );
				}
				// Roles are fetched for the session's user, assigned onto AV39Session and then
				// saved back to the web session. The save's errors replace AV15Errors.
				new GeneXus.Security.API.gamgetuserroles(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_User, out  AV37Roles) ;
				new GeneXus.Security.API.gamassignuserrolestosession(context ).execute(  AV13CacheRepository,  AV37Roles,  ref  AV39Session) ;
				new GeneXus.Security.API.gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  true,  AV39Session, out  AV15Errors) ;
			}
		}

		/// <summary>
		/// Database connections are closed only when this procedure is the main program. ExitApp
		/// runs in every case.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		private short AV12BrowserId ;
		private short AV29OpeSystemId ;
		private string AV20IPAddress ;
		private string AV78OauthToken ;
		private string AV71DeviceId ;
		private string AV49Token ;
		private string A84SesIPAdd ;
		private string AV73RefreshToken ;
		private DateTime A94SesEndDate ;
		private bool A287SesReload ;
		private bool A1139SesEndedByOtherLogin ;
		/// <summary>
		/// Temporary field used to pass a property's value by ref.
		/// </summary>
		private bool GXt_boolean3 ;
		private bool AV155isValidReloadUserRolesSession ;
		/// <summary>
		/// Buffers filled by cursor 21. Index 0 holds the current row after each execute or
		/// readNext.
		/// </summary>
		private string[] P000A23_A84SesIPAdd ;
		private DateTime[] P000A23_A94SesEndDate ;
		private short[] P000A23_A259SesType ;
		private string[] P000A23_A286UserGUID ;
		private bool[] P000A23_n286UserGUID ;
		private int[] P000A23_A1RepId ;
		private string[] P000A23_A82SesSts ;
		private bool[] P000A23_A1139SesEndedByOtherLogin ;
		private bool[] P000A23_n1139SesEndedByOtherLogin ;
		private string[] P000A23_A276SesToken ;
		/// <summary>
		/// Buffers filled by cursor 23, read the same way.
		/// </summary>
		private string[] P000A25_A276SesToken ;
		private DateTime[] P000A25_A94SesEndDate ;
		private short[] P000A25_A259SesType ;
		private string[] P000A25_A286UserGUID ;
		private bool[] P000A25_n286UserGUID ;
		private int[] P000A25_A1RepId ;
		private string[] P000A25_A82SesSts ;
		private bool[] P000A25_A1139SesEndedByOtherLogin ;
		private bool[] P000A25_n1139SesEndedByOtherLogin ;
		/// <summary>
		/// Buffers filled by cursor 25. Only the first row is read.
		/// </summary>
		private bool[] P000A27_A287SesReload ;
		private string[] P000A27_A82SesSts ;
		private string[] P000A27_A276SesToken ;
		private int[] P000A27_A1RepId ;
		private SdtApplicationSDT AV133Application ;
		private SdtSessionSDT AV107SessionTmp ;
		/// <summary>
		/// Temporary field used to pass AV43SessionPar's user by ref.
		/// </summary>
		private SdtUserSDT GXt_SdtUserSDT5 ;
		private SdtSecurityPolicySDT AV38SecurityPolicy ;
		private SdtGAMGetSessionFromDBForeach_SDT AV148GAMGetSessionFromDBForeach_SDT ;
		private SdtGAMGetSessionFromDBValid_SDT AV149GAMGetSessionFromDBValid_SDT ;
		private SdtGAMGetSessionFromDBOutput_SDT AV150GAMGetSessionFromDBOutput_SDT ;
	}

}
