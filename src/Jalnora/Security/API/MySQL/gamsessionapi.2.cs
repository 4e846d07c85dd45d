/*
 * Reads, stores, renews and ends a GAM web session for the gamsessionapi procedure. The routines
 * share instance state: AV39Session holds the current session, AV13CacheRepository and
 * AV43SessionPar supply repository settings and call parameters, AV27Now is the timestamp for the
 * run, AV49Token carries the token, and AV15Errors collects errors. A session is restored from the
 * "GAMSession" web session entry or built as an anonymous one. It is written to the Session and
 * SessionLogAtt tables through numbered pr_default cursors, and logout stamps it as ended.
 * Subroutines can set returnInSub, and each caller returns right after the call when it is set.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Reorg;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GxClasses.Web;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// GAM Session API
	/// </summary>
	public partial class gamsessionapi : GXProcedure
	{
		/// <summary>
		/// Writes AV39Session to the database. A session already in the database gets its Session
		/// row updated, and one SessionLogAtt row is updated or inserted per login retry. Otherwise
		/// a new Session row and one SessionLogAtt row per retry are inserted. The insert happens
		/// only for a non-anonymous session, an auto-registered user, or an anonymous session in a
		/// repository that gives anonymous sessions. Any other anonymous session is not written.
		/// </summary>
		protected void S151( )
		{
			/* 'UPDATESESSION' Routine */
			if ( AV39Session.gxTpr_Sessionindb )
			{
				// Repository id plus token select the row here and also identify the row that
				// cursor 36 rewrites.
				AV103Sessions_1_Repositoryid = AV13CacheRepository.gxTpr_Id;
				AV104Sessions_2_Token = AV39Session.gxTpr_Token;
				/* Using cursor P000A37 */
				pr_default.execute(35, new Object[] {AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
				while ( (pr_default.getStatus(35) != 101) )
				{
					// The stored columns are loaded first, so a column this branch does not
					// reassign is written back with its stored value.
					A276SesToken = P000A37_A276SesToken[0];
					A1RepId = P000A37_A1RepId[0];
					A82SesSts = P000A37_A82SesSts[0];
					A286UserGUID = P000A37_A286UserGUID[0];
					n286UserGUID = P000A37_n286UserGUID[0];
					A502SesLogin = P000A37_A502SesLogin[0];
					A87SesLastAcc = P000A37_A87SesLastAcc[0];
					A339SesLastURL = P000A37_A339SesLastURL[0];
					A275SesTimeOut = P000A37_A275SesTimeOut[0];
					A90SesLogAtt = P000A37_A90SesLogAtt[0];
					A91SesLogDate = P000A37_A91SesLogDate[0];
					A287SesReload = P000A37_A287SesReload[0];
					A1067SesExtToken2 = P000A37_A1067SesExtToken2[0];
					n1067SesExtToken2 = P000A37_n1067SesExtToken2[0];
					A892SesAppTokenExp = P000A37_A892SesAppTokenExp[0];
					n892SesAppTokenExp = P000A37_n892SesAppTokenExp[0];
					A1030SesRefreshToken = P000A37_A1030SesRefreshToken[0];
					n1030SesRefreshToken = P000A37_n1030SesRefreshToken[0];
					A1083SesOauthTokenMaxRenew = P000A37_A1083SesOauthTokenMaxRenew[0];
					n1083SesOauthTokenMaxRenew = P000A37_n1083SesOauthTokenMaxRenew[0];
					A1084SesOauthTokenExpires = P000A37_A1084SesOauthTokenExpires[0];
					n1084SesOauthTokenExpires = P000A37_n1084SesOauthTokenExpires[0];
					A93SesSharedData = P000A37_A93SesSharedData[0];
					// Marks that this run changed the database.
					AV64doCommit = true;
					A82SesSts = AV39Session.gxTpr_Status;
					A286UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
					// Each n-prefixed flag goes into the parameter array just before its nullable
					// value. Setting it to false makes the write store the value rather than null.
					n286UserGUID = false;
					A502SesLogin = AV39Session.gxTpr_User.gxTpr_Login;
					// The update stamps AV27Now as last access, while the insert branch copies the
					// session's own Lastaccess.
					A87SesLastAcc = AV27Now;
					A339SesLastURL = AV39Session.gxTpr_Lasturl;
					A275SesTimeOut = AV39Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout;
					A90SesLogAtt = AV39Session.gxTpr_Loginretrycount;
					A91SesLogDate = AV39Session.gxTpr_Logindate;
					A287SesReload = false;
					A1067SesExtToken2 = AV39Session.gxTpr_Externaltoken;
					n1067SesExtToken2 = false;
					A892SesAppTokenExp = AV39Session.gxTpr_Expires;
					n892SesAppTokenExp = false;
					A1030SesRefreshToken = AV39Session.gxTpr_Refreshtoken;
					n1030SesRefreshToken = false;
					A1083SesOauthTokenMaxRenew = AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations;
					n1083SesOauthTokenMaxRenew = false;
					A1084SesOauthTokenExpires = AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire;
					n1084SesOauthTokenExpires = false;
					// Without AV77SaveLoginSession, SesSharedData keeps the value just read, so an
					// ordinary update does not erase stored shared data.
					if ( AV77SaveLoginSession )
					{
						A93SesSharedData = StringUtil.Trim( AV43SessionPar.gxTpr_Shareddata);
					}
					/* Using cursor P000A36 */
					pr_default.execute(36, new Object[] {A82SesSts, n286UserGUID, A286UserGUID, A502SesLogin, A87SesLastAcc, A339SesLastURL, A275SesTimeOut, A90SesLogAtt, A91SesLogDate, A287SesReload, n1067SesExtToken2, A1067SesExtToken2, n892SesAppTokenExp, A892SesAppTokenExp, n1030SesRefreshToken, A1030SesRefreshToken, n1083SesOauthTokenMaxRenew, A1083SesOauthTokenMaxRenew, n1084SesOauthTokenExpires, A1084SesOauthTokenExpires, A93SesSharedData, A1RepId, A276SesToken});
					pr_default.close(36);
					// Records in the smart cache provider that the Session table was written.
					dsDefault.SmartCacheProvider.SetUpdated("Session") ;
					/* End For */
					if (true) break;
				}
				// The unconditional break lets at most the first matching row be updated. If no
				// row matches, nothing is written here and no insert follows.
				pr_default.close(35);
				// The retry list is walked 1-based: with three retries the index takes 1, 2 and 3
				// and the loop stops at 4.
				AV134GXV7 = 1;
				while ( AV134GXV7 <= AV39Session.gxTpr_Loginretries.Count )
				{
					AV25LoginAttempt = ((SdtSessionSDT_LoginRetry)AV39Session.gxTpr_Loginretries.Item(AV134GXV7));
					// Serves as a found flag. It stays 0 unless cursor 37 returns a row for this
					// repository, token and user login, and only a 0 leads to the insert at cursor
					// 39.
					AV135GXLvl1908 = 0;
					AV103Sessions_1_Repositoryid = AV13CacheRepository.gxTpr_Id;
					AV104Sessions_2_Token = AV39Session.gxTpr_Token;
					/* Using cursor P000A39 */
					pr_default.execute(37, new Object[] {AV103Sessions_1_Repositoryid, AV104Sessions_2_Token, AV25LoginAttempt.gxTpr_Userlogin});
					while ( (pr_default.getStatus(37) != 101) )
					{
						A95SesAttUserLog = P000A39_A95SesAttUserLog[0];
						A276SesToken = P000A39_A276SesToken[0];
						A1RepId = P000A39_A1RepId[0];
						A96SesAttQtyLog = P000A39_A96SesAttQtyLog[0];
						AV135GXLvl1908 = 1;
						// Only the attempt count changes; the key columns come from the row just
						// read.
						A96SesAttQtyLog = AV25LoginAttempt.gxTpr_Number;
						/* Using cursor P000A38 */
						pr_default.execute(38, new Object[] {A96SesAttQtyLog, A1RepId, A276SesToken, A95SesAttUserLog});
						pr_default.close(38);
						dsDefault.SmartCacheProvider.SetUpdated("SessionLogAtt") ;
						/* End For */
						if (true) break;
					}
					pr_default.close(37);
					if ( AV135GXLvl1908 == 0 )
					{
						A1RepId = AV13CacheRepository.gxTpr_Id;
						A276SesToken = AV39Session.gxTpr_Token;
						A95SesAttUserLog = AV25LoginAttempt.gxTpr_Userlogin;
						A96SesAttQtyLog = AV25LoginAttempt.gxTpr_Number;
						pr_default.execute(39, new Object[] {A1RepId, A276SesToken, A95SesAttUserLog, A96SesAttQtyLog});
						pr_default.close(39);
						dsDefault.SmartCacheProvider.SetUpdated("SessionLogAtt") ;
						// Insert status 1 becomes Gx_err 1 with the GXM_noupdate message, and any
						// other status clears the error. Each iteration overwrites this, so only
						// the last insert's outcome remains.
						if ( (pr_default.getStatus(39) == 1) )
						{
							context.Gx_err = 1;
							Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
						}
						else
						{
							context.Gx_err = 0;
							Gx_emsg = "";
						}
					}
					AV134GXV7 = (int)(AV134GXV7+1);
				}
			}
			else if ( ( ! AV39Session.gxTpr_Isanonymous || AV39Session.gxTpr_User.gxTpr_Isautoregistereduser || AV39Session.gxTpr_Isanonymous && AV13CacheRepository.gxTpr_Giveanonymoussession ) )
			{
				// Flagged before the insert, so a later call on the same session object takes the
				// update branch instead of inserting again.
				AV39Session.gxTpr_Sessionindb = true;
				AV64doCommit = true;
				A1RepId = AV13CacheRepository.gxTpr_Id;
				A276SesToken = AV39Session.gxTpr_Token;
				// The login is trimmed and lowercased on insert. The update branch stores
				// gxTpr_Login unchanged.
				A502SesLogin = StringUtil.Trim( StringUtil.Lower( AV39Session.gxTpr_User.gxTpr_Login));
				A80SesDate = AV39Session.gxTpr_Date;
				A82SesSts = AV39Session.gxTpr_Status;
				A259SesType = AV39Session.gxTpr_Type;
				A83SesURL = AV39Session.gxTpr_Initialurl;
				A84SesIPAdd = AV39Session.gxTpr_Initialipaddress;
				A1043SesDeviceId = AV39Session.gxTpr_Initialdeviceid;
				n1043SesDeviceId = false;
				A85BrwId = AV39Session.gxTpr_Browserid;
				n85BrwId = false;
				A86OpeSysId = AV39Session.gxTpr_Operatingsystemid;
				n86OpeSysId = false;
				A286UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
				n286UserGUID = false;
				A1093SesAutTypeName = AV39Session.gxTpr_Authenticationtypename;
				n1093SesAutTypeName = false;
				A87SesLastAcc = AV39Session.gxTpr_Lastaccess;
				A339SesLastURL = AV39Session.gxTpr_Lasturl;
				A275SesTimeOut = AV39Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout;
				A90SesLogAtt = AV39Session.gxTpr_Loginretrycount;
				A91SesLogDate = AV39Session.gxTpr_Logindate;
				// SesExtToken takes the parent token only for OAuth 2.0 logins. Otherwise the
				// field keeps whatever value it already holds.
				if ( AV43SessionPar.gxTpr_Loginoauth20 )
				{
					A534SesExtToken = AV43SessionPar.gxTpr_Parenttoken;
				}
				A1085SesOauthScope = AV39Session.gxTpr_Scope;
				n1085SesOauthScope = false;
				A1067SesExtToken2 = AV39Session.gxTpr_Externaltoken;
				n1067SesExtToken2 = false;
				A892SesAppTokenExp = AV39Session.gxTpr_Expires;
				n892SesAppTokenExp = false;
				A1030SesRefreshToken = AV39Session.gxTpr_Refreshtoken;
				n1030SesRefreshToken = false;
				A1083SesOauthTokenMaxRenew = AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations;
				n1083SesOauthTokenMaxRenew = false;
				A1084SesOauthTokenExpires = AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire;
				n1084SesOauthTokenExpires = false;
				A1031SesAppId = AV39Session.gxTpr_Applicationid;
				n1031SesAppId = false;
				A287SesReload = false;
				// Defaults for a new row: minimum end date and empty shared data. Shared data is
				// replaced only when AV77SaveLoginSession is set.
				A94SesEndDate = DateTime.MinValue;
				A93SesSharedData = "";
				if ( AV77SaveLoginSession )
				{
					A93SesSharedData = StringUtil.Trim( AV43SessionPar.gxTpr_Shareddata);
				}
				/* Using cursor P000A40 */
				pr_default.execute(40, new Object[] {A1RepId, A276SesToken, A80SesDate, A82SesSts, A259SesType, A83SesURL, A84SesIPAdd, n86OpeSysId, A86OpeSysId, A87SesLastAcc, A275SesTimeOut, A90SesLogAtt, A91SesLogDate, A93SesSharedData, A94SesEndDate, A287SesReload, n85BrwId, A85BrwId, A339SesLastURL, A502SesLogin, A534SesExtToken, n286UserGUID, A286UserGUID, n892SesAppTokenExp, A892SesAppTokenExp, n1030SesRefreshToken, A1030SesRefreshToken, n1031SesAppId, A1031SesAppId, n1043SesDeviceId, A1043SesDeviceId, n1067SesExtToken2, A1067SesExtToken2, n1093SesAutTypeName, A1093SesAutTypeName, n1083SesOauthTokenMaxRenew, A1083SesOauthTokenMaxRenew, n1084SesOauthTokenExpires, A1084SesOauthTokenExpires, n1085SesOauthScope, A1085SesOauthScope});
				pr_default.close(40);
				dsDefault.SmartCacheProvider.SetUpdated("Session") ;
				if ( (pr_default.getStatus(40) == 1) )
				{
					context.Gx_err = 1;
					Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
				}
				else
				{
					context.Gx_err = 0;
					Gx_emsg = "";
				}
				// The session row is new, so every retry is inserted directly without the lookup
				// the update branch does.
				AV136GXV8 = 1;
				while ( AV136GXV8 <= AV39Session.gxTpr_Loginretries.Count )
				{
					AV25LoginAttempt = ((SdtSessionSDT_LoginRetry)AV39Session.gxTpr_Loginretries.Item(AV136GXV8));
					A1RepId = AV13CacheRepository.gxTpr_Id;
					A276SesToken = AV39Session.gxTpr_Token;
					A95SesAttUserLog = AV25LoginAttempt.gxTpr_Userlogin;
					A96SesAttQtyLog = AV25LoginAttempt.gxTpr_Number;
					/* Using cursor P000A41 */
					pr_default.execute(41, new Object[] {A1RepId, A276SesToken, A95SesAttUserLog, A96SesAttQtyLog});
					pr_default.close(41);
					dsDefault.SmartCacheProvider.SetUpdated("SessionLogAtt") ;
					if ( (pr_default.getStatus(41) == 1) )
					{
						context.Gx_err = 1;
						Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
					}
					else
					{
						context.Gx_err = 0;
						Gx_emsg = "";
					}
					AV136GXV8 = (int)(AV136GXV8+1);
				}
			}
		}

		/// <summary>
		/// Obtains a fresh token from gamgeneratetoken for the cached repository, with argument
		/// 100, and stores it in AV49Token. AV27Now is passed by ref, so the callee may change it.
		/// </summary>
		protected void S131( )
		{
			/* 'GENERATETOKEN' Routine */
			GXt_char2 = AV49Token;
			new gamgeneratetoken(context ).execute( AV13CacheRepository, 100, ref  AV27Now, out  GXt_char2) ;
			AV49Token = GXt_char2;
		}

		/// <summary>
		/// Ends the session. A stored session gets end date AV27Now and status "E", and the
		/// "GAMSession" entry is removed. For session type 1, error 13 is added unless AV15Errors
		/// already holds one. Any other type always gets error 103.
		/// </summary>
		protected void S281( )
		{
			/* 'LOGOUT' Routine */
			if ( AV39Session.gxTpr_Sessionindb )
			{
				// The lookup uses AV35RepositoryId and AV49Token, not the cached repository id and
				// session token used in S151, so both must already hold this session's values.
				AV103Sessions_1_Repositoryid = AV35RepositoryId;
				AV104Sessions_2_Token = AV49Token;
				/* Using cursor P000A44 */
				pr_default.execute(42, new Object[] {AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
				while ( (pr_default.getStatus(42) != 101) )
				{
					A276SesToken = P000A44_A276SesToken[0];
					A1RepId = P000A44_A1RepId[0];
					A94SesEndDate = P000A44_A94SesEndDate[0];
					A82SesSts = P000A44_A82SesSts[0];
					AV64doCommit = true;
					A94SesEndDate = AV27Now;
					A82SesSts = "E";
					/* Using cursor P000A43 */
					pr_default.execute(43, new Object[] {A94SesEndDate, A82SesSts, A1RepId, A276SesToken});
					pr_default.close(43);
					dsDefault.SmartCacheProvider.SetUpdated("Session") ;
					/* End For */
					if (true) break;
				}
				pr_default.close(42);
			}
			/* Execute user subroutine: 'REMOVESESSION' */
			S211( ) ;
			// After the entry is removed, a returnInSub set during that call skips adding the
			// error.
			if (returnInSub) return;
			if ( AV39Session.gxTpr_Type == 1 )
			{
				AV76hasError = false;
				// Scans for an existing code 13 so that repeated logouts do not add it twice.
				AV138GXV9 = 1;
				while ( AV138GXV9 <= AV15Errors.Count )
				{
					AV14Error = ((SdtErrorSDT)AV15Errors.Item(AV138GXV9));
					if ( AV14Error.gxTpr_Code == 13 )
					{
						AV76hasError = true;
						if (true) break;
					}
					AV138GXV9 = (int)(AV138GXV9+1);
				}
				if ( ! AV76hasError )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 13;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 0);
				}
			}
			else
			{
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 103;
				AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
			}
		}

		/// <summary>
		/// Saves the session as JSON under "GAMSession", the key S361 reads and S211 removes. OAuth
		/// 2.0 logins leave the web session untouched.
		/// </summary>
		protected void S161( )
		{
			/* 'SETSESSION' Routine */
			if ( ! AV43SessionPar.gxTpr_Loginoauth20 )
			{
				AV59WebSession.Set("GAMSession", AV39Session.ToJSonString(false));
			}
		}

		/// <summary>
		/// Replaces the current session with a fresh anonymous one. Only when the session type is
		/// not 3 and the repository gives anonymous sessions does it fill in a missing application
		/// id and log in through S111.
		/// </summary>
		protected void S371( )
		{
			/* 'LOGOUTACTIONS' Routine */
			/* Execute user subroutine: 'GENERATEANONYMOUSSESSION' */
			S171( ) ;
			if (returnInSub) return;
			if ( ! (AV66SessionType == 3) )
			{
				if ( AV13CacheRepository.gxTpr_Giveanonymoussession )
				{
					// Application id 0 means none was passed, so the id is looked up by web
					// application GUID. Repository 1 uses a fixed GUID, and other repositories ask
					// gamgetwebapplicationguid.
					if ( 0 == AV43SessionPar.gxTpr_Applicationid )
					{
						if ( AV13CacheRepository.gxTpr_Id == 1 )
						{
							AV69WebAppGUID = StringUtil.Trim( "8d9934db-05db-4d64-adba-5e0466c3a56f");
						}
						else
						{
							GXt_char2 = AV69WebAppGUID;
							new gamgetwebapplicationguid(context ).execute( out  GXt_char2) ;
							AV69WebAppGUID = GXt_char2;
						}
						/* Using cursor P000A46 */
						pr_default.execute(44, new Object[] {AV13CacheRepository.gxTpr_Id, AV69WebAppGUID});
						// Every matching row is read, so with several matches the last AppId wins.
						// With none, Applicationid stays 0.
						while ( (pr_default.getStatus(44) != 101) )
						{
							A311AppGUID = P000A46_A311AppGUID[0];
							A1RepId = P000A46_A1RepId[0];
							A131AppId = P000A46_A131AppId[0];
							A867AppCliId = P000A46_A867AppCliId[0];
							n867AppCliId = P000A46_n867AppCliId[0];
							AV43SessionPar.gxTpr_Applicationid = A131AppId;
							pr_default.readNext(44);
						}
						pr_default.close(44);
					}
					/* Execute user subroutine: 'LOGINSESSION' */
					S111( ) ;
					if (returnInSub) return;
				}
			}
		}

		/// <summary>
		/// Loads AV39Session. For session type 3, a stored session whose token equals
		/// AV78OauthToken is used as is, with the access token filled in only if blank. A different
		/// token or no stored session adopts AV78OauthToken and authenticates through S301. When
		/// that leaves no errors, S321 runs and AV74ReadSessionValidated is set. Other types
		/// deserialize the stored session or generate an anonymous one.
		/// </summary>
		protected void S361( )
		{
			/* 'READSESSION' Routine */
			AV46String = AV59WebSession.Get("GAMSession");
			if ( AV66SessionType == 3 )
			{
				AV39Session = new SdtSessionSDT(context);
				// RTrim before the emptiness test treats a whitespace-only entry as missing.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) )
				{
					AV39Session.FromJSonString(AV46String);
					// Both tokens are trimmed before comparing, so " abc" and "abc " count as
					// equal.
					if ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_Token), StringUtil.Trim( AV78OauthToken)) == 0 )
					{
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)) )
						{
							AV43SessionPar.gxTpr_Accesstoken = AV78OauthToken;
						}
					}
					else
					{
						AV39Session.gxTpr_Token = AV78OauthToken;
						AV43SessionPar.gxTpr_Accesstoken = AV78OauthToken;
						AV49Token = AV39Session.gxTpr_Token;
						/* Execute user subroutine: 'AUTHSESSION' */
						S301( ) ;
						if (returnInSub) return;
						if ( AV15Errors.Count == 0 )
						{
							S321( ) ;
							if (returnInSub) return;
							AV74ReadSessionValidated = true;
						}
					}
				}
				else
				{
					AV39Session.gxTpr_Token = AV78OauthToken;
					AV43SessionPar.gxTpr_Accesstoken = AV78OauthToken;
					AV49Token = AV39Session.gxTpr_Token;
					/* Execute user subroutine: 'AUTHSESSION' */
					S301( ) ;
					if (returnInSub) return;
					if ( AV15Errors.Count == 0 )
					{
						S321( ) ;
						if (returnInSub) return;
						AV74ReadSessionValidated = true;
					}
				}
			}
			else
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) )
				{
					AV39Session = new SdtSessionSDT(context);
					AV39Session.FromJSonString(AV46String);
				}
				else
				{
					/* Execute user subroutine: 'GENERATEANONYMOUSSESSION' */
					S171( ) ;
					if (returnInSub) return;
				}
			}
			// Every path that does not return early ends with AV49Token matching the session
			// token. After S171 this is the empty string.
			AV49Token = AV39Session.gxTpr_Token;
		}

		protected void S211( )
		{
			/* 'REMOVESESSION' Routine */
			AV59WebSession.Remove("GAMSession");
		}

		/// <summary>
		/// Builds AV73RefreshToken only for non-auto-registered users on session type 3 whose
		/// policy allows more than zero renewals. The value is "001" followed by a gamgeneratetoken
		/// result requested with argument 15. Every other case yields an empty string.
		/// </summary>
		protected void S141( )
		{
			/* 'GENERATEREFRESHTOKEN' Routine */
			if ( AV52User.gxTpr_Isautoregistereduser || ! (AV66SessionType == 3) )
			{
				AV73RefreshToken = "";
			}
			else
			{
				if ( AV38SecurityPolicy.gxTpr_Oauthtokenmaximumrenovations > 0 )
				{
					GXt_char2 = AV73RefreshToken;
					new gamgeneratetoken(context ).execute( AV13CacheRepository, 15, ref  AV27Now, out  GXt_char2) ;
					AV73RefreshToken = "001"+GXt_char2;
				}
				else
				{
					AV73RefreshToken = "";
				}
			}
		}

		/// <summary>
		/// Builds an anonymous session that is not in the database, with status "A" and an empty
		/// token. AV52User is replaced by the repository's anonymous user only when the session
		/// type is not 3. For type 3 the existing AV52User is attached as is.
		/// </summary>
		protected void S171( )
		{
			/* 'GENERATEANONYMOUSSESSION' Routine */
			if ( ! (AV66SessionType == 3) )
			{
				AV52User = new SdtUserSDT(context);
				AV52User.gxTpr_Guid = AV13CacheRepository.gxTpr_Anonymoususerguid;
				AV52User.gxTpr_Namespace = AV13CacheRepository.gxTpr_Namespace;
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
			AV39Session.gxTpr_Browserid = AV12BrowserId;
			AV39Session.gxTpr_Lasturl = AV8CurrentURL;
			AV39Session.gxTpr_Operatingsystemid = AV29OpeSystemId;
			AV39Session.gxTpr_User = AV52User;
			// A non-blank authentication type name from the parameters wins. Otherwise the user's
			// own name is used.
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
		/// Applies the concurrent web session policy. Value 1 returns with no change. Value 2 ends
		/// every row cursor 45 returns for this repository, user GUID and initial IP address. Value
		/// 3 ends every row cursor 47 returns for this repository, user GUID and token. Ending sets
		/// the end date to AV27Now and status "F". Any other value does nothing.
		/// </summary>
		protected void S381( )
		{
			/* 'VALIDATEMULTIPLESESSIONS' Routine */
			if ( AV38SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions == 1 )
			{
				return  ;
			}
			if ( AV38SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions == 2 )
			{
				/* Using cursor P000A47 */
				pr_default.execute(45, new Object[] {AV35RepositoryId, AV39Session.gxTpr_User.gxTpr_Guid, AV39Session.gxTpr_Initialipaddress});
				while ( (pr_default.getStatus(45) != 101) )
				{
					A84SesIPAdd = P000A47_A84SesIPAdd[0];
					A94SesEndDate = P000A47_A94SesEndDate[0];
					A259SesType = P000A47_A259SesType[0];
					A286UserGUID = P000A47_A286UserGUID[0];
					n286UserGUID = P000A47_n286UserGUID[0];
					A1RepId = P000A47_A1RepId[0];
					A82SesSts = P000A47_A82SesSts[0];
					A276SesToken = P000A47_A276SesToken[0];
					AV64doCommit = true;
					A94SesEndDate = AV27Now;
					A82SesSts = "F";
					/* Using cursor P000A45 */
					pr_default.execute(46, new Object[] {A94SesEndDate, A82SesSts, A1RepId, A276SesToken});
					pr_default.close(46);
					dsDefault.SmartCacheProvider.SetUpdated("Session") ;
					// Unlike the single-row update loops, this loop advances with readNext, so
					// every returned session is ended.
					pr_default.readNext(45);
				}
				pr_default.close(45);
				return  ;
			}
			if ( AV38SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions == 3 )
			{
				/* Using cursor P000A49 */
				pr_default.execute(47, new Object[] {AV35RepositoryId, AV39Session.gxTpr_User.gxTpr_Guid, AV39Session.gxTpr_Token});
				while ( (pr_default.getStatus(47) != 101) )
				{
					A276SesToken = P000A49_A276SesToken[0];
					A94SesEndDate = P000A49_A94SesEndDate[0];
					A259SesType = P000A49_A259SesType[0];
					A286UserGUID = P000A49_A286UserGUID[0];
					n286UserGUID = P000A49_n286UserGUID[0];
					A1RepId = P000A49_A1RepId[0];
					A82SesSts = P000A49_A82SesSts[0];
					AV64doCommit = true;
					A94SesEndDate = AV27Now;
					A82SesSts = "F";
					/* Using cursor P000A48 */
					pr_default.execute(48, new Object[] {A94SesEndDate, A82SesSts, A1RepId, A276SesToken});
					pr_default.close(48);
					dsDefault.SmartCacheProvider.SetUpdated("Session") ;
					// Same advance as the value 2 loop, so each row cursor 47 returns is closed
					// out.
					pr_default.readNext(47);
				}
				pr_default.close(47);
				return  ;
			}
		}

		/// <summary>
		/// Closes cursors and, only when this procedure is the main one, the context's connections,
		/// then exits the application.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		/// <summary>
		/// Has an empty body, so the call from cleanup closes nothing.
		/// </summary>
		protected void CloseOpenCursors( )
		{
		}

	}

}
