/*
 * Reads, activates, expires and re-validates access-token sessions of a repository, and rewrites
 * the remember-user cookie. S351 handles the session modes: "LOGINTEMP" runs timestamped cursors,
 * "LOGIN" turns a "T" row of the user into an "A" session, and "GET" loads an "A" row by access
 * token. Each branch writes back to the Session table and adds coded errors to AV15Errors. S231
 * and S341 first rebuild the session from other sources when AV39Session has no token. S291
 * encodes the result into the "GAMRememberUser" cookie. All of them share the class fields
 * AV39Session, AV43SessionPar, AV15Errors and returnInSub.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	public partial class gamsessionapi : GXProcedure
	{
		/// <summary>
		/// Runs only when AV15Errors is empty on entry, and each later step checks it again, so the
		/// first error stops the rest. On success AV39Session holds the loaded session and
		/// AV42SessionIsValid is true. Session rows are written before the method returns.
		/// </summary>
		protected void S351()
		{
			if (AV13CacheRepository.gxTpr_Enabletracing > 0)
			{
				context.StatusMessage( "GAMTrace-==GetSession-OAuth-WS ++++++");
			}
			// A user GUID that is blank after right-trimming, or equal to the repository's
			// anonymous user GUID, is rejected with code 104 before any cursor runs.
			if (AV15Errors.Count == 0 && (StringUtil.StrCmp(StringUtil.RTrim( AV43SessionPar.gxTpr_User.gxTpr_Guid), "") == 0 || StringUtil.StrCmp(AV43SessionPar.gxTpr_User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0))
			{
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = (long)(104);
				AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
			}
			if (AV15Errors.Count == 0)
			{
				// Starts false and is set true only inside the success paths of the "LOGIN" and
				// "GET" branches. The "GET" branch relies on it to report code 14.
				AV42SessionIsValid = false;
				if (StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINTEMP") == 0)
				{
					// Both writes in this branch are stamped with AV27Now. Cursor 29 is keyed by
					// repository and the old access token; cursor 30 is keyed by repository, user
					// GUID and application id.
					if (!string.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Oldaccesstoken)))
					{
						AV64doCommit = true;
						AV133Sessions_1_Repositoryid = AV35RepositoryId;
						AV134Sessions_2_Token = AV43SessionPar.gxTpr_Oldaccesstoken;
						pr_default.execute(29, new Object[] {AV27Now, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
						pr_default.close(29);
						// Marks the Session table as changed in the smart cache, so cached reads
						// of it are not reused after this write. The same call follows every
						// Session write here.
						dsDefault.SmartCacheProvider.SetUpdated("Session" );
					}
					if (AV43SessionPar.gxTpr_Loginoauth20)
					{
						AV64doCommit = true;
						pr_default.execute(30, new Object[] {AV27Now, AV35RepositoryId, AV43SessionPar.gxTpr_User.gxTpr_Guid, AV43SessionPar.gxTpr_Applicationid});
						pr_default.close(30);
						dsDefault.SmartCacheProvider.SetUpdated("Session" );
					}
				}
				if (StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0)
				{
					// Becomes 1 once any row of the user has session type 3 and status "T". If it
					// is still 0 after the loop, code 16 is reported.
					AV167GXLvl2032 = 0;
					/* Using cursor P000A34 */
					pr_default.execute(32, new Object[] {AV35RepositoryId, AV35RepositoryId, AV43SessionPar.gxTpr_User.gxTpr_Guid});
					// Cursor 32 yields candidate tokens for the repository and user GUID. Cursor
					// 31 then loads the full row for each token, so every iteration opens and
					// closes cursor 31 again.
					while ( (pr_default.getStatus(32) != 101) )
					{
						A276SesToken = P000A34_A276SesToken[0];
						A1RepId = P000A34_A1RepId[0];
						/* Using cursor P000A33 */
						pr_default.execute(31, new Object[] {A1RepId, A276SesToken});
						if ( (pr_default.getStatus(31) != 101) )
						{
							A82SesSts = P000A33_A82SesSts[0];
							A259SesType = P000A33_A259SesType[0];
							A286UserGUID = P000A33_A286UserGUID[0];
							n286UserGUID = P000A33_n286UserGUID[0];
							A1RepId = P000A33_A1RepId[0];
							A892SesAppTokenExp = P000A33_A892SesAppTokenExp[0];
							n892SesAppTokenExp = P000A33_n892SesAppTokenExp[0];
							A1030SesRefreshToken = P000A33_A1030SesRefreshToken[0];
							n1030SesRefreshToken = P000A33_n1030SesRefreshToken[0];
							A94SesEndDate = P000A33_A94SesEndDate[0];
							A87SesLastAcc = P000A33_A87SesLastAcc[0];
							A276SesToken = P000A33_A276SesToken[0];
							A80SesDate = P000A33_A80SesDate[0];
							A83SesURL = P000A33_A83SesURL[0];
							A84SesIPAdd = P000A33_A84SesIPAdd[0];
							A1043SesDeviceId = P000A33_A1043SesDeviceId[0];
							n1043SesDeviceId = P000A33_n1043SesDeviceId[0];
							A85BrwId = P000A33_A85BrwId[0];
							n85BrwId = P000A33_n85BrwId[0];
							A86OpeSysId = P000A33_A86OpeSysId[0];
							n86OpeSysId = P000A33_n86OpeSysId[0];
							A339SesLastURL = P000A33_A339SesLastURL[0];
							A90SesLogAtt = P000A33_A90SesLogAtt[0];
							A91SesLogDate = P000A33_A91SesLogDate[0];
							A1093SesAutTypeName = P000A33_A1093SesAutTypeName[0];
							n1093SesAutTypeName = P000A33_n1093SesAutTypeName[0];
							A1067SesExtToken2 = P000A33_A1067SesExtToken2[0];
							n1067SesExtToken2 = P000A33_n1067SesExtToken2[0];
							A1127SesExtToken3 = P000A33_A1127SesExtToken3[0];
							n1127SesExtToken3 = P000A33_n1127SesExtToken3[0];
							A1128SesExtTokenExpires = P000A33_A1128SesExtTokenExpires[0];
							n1128SesExtTokenExpires = P000A33_n1128SesExtTokenExpires[0];
							A1129SesExtTokenRefresh = P000A33_A1129SesExtTokenRefresh[0];
							n1129SesExtTokenRefresh = P000A33_n1129SesExtTokenRefresh[0];
							A1031SesAppId = P000A33_A1031SesAppId[0];
							n1031SesAppId = P000A33_n1031SesAppId[0];
							A1085SesOauthScope = P000A33_A1085SesOauthScope[0];
							n1085SesOauthScope = P000A33_n1085SesOauthScope[0];
							// Only rows of the same user with type 3 and status "T" are acted on;
							// every other row is skipped and the loop moves to the next token.
							if (StringUtil.StrCmp(A286UserGUID, AV43SessionPar.gxTpr_User.gxTpr_Guid) == 0)
							{
								if (A259SesType == 3)
								{
									if (StringUtil.StrCmp(A82SesSts, "T") == 0)
									{
										AV167GXLvl2032 = 1;
										AV64doCommit = true;
										// A "T" row whose app token expiry is already past gets
										// code 13. It is ended at AV27Now with status "E" and its
										// refresh token cleared. It is written by cursor 34 below,
										// and the loop continues to further tokens.
										if ( AV27Now > A892SesAppTokenExp )
										{
											AV14Error = new SdtErrorSDT(context);
											AV14Error.gxTpr_Code = (long)(13);
											AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
											AV15Errors.Add(AV14Error, 0);
											A1030SesRefreshToken = "";
											n1030SesRefreshToken = false;
											A94SesEndDate = AV27Now;
											A82SesSts = "E";
										}
										else
										{
											A87SesLastAcc = AV27Now;
											A82SesSts = "A";
											// Clearing the expiry to DateTime.MinValue matters
											// later: the "GET" branch treats MinValue as "no
											// expiry" and accepts the session at any time.
											A892SesAppTokenExp = DateTime.MinValue;
											n892SesAppTokenExp = false;
											AV39Session.gxTpr_Token = StringUtil.Trim( A276SesToken);
											AV39Session.gxTpr_Date = A80SesDate;
											AV39Session.gxTpr_Status = A82SesSts;
											AV39Session.gxTpr_Type = A259SesType;
											AV39Session.gxTpr_Initialurl = StringUtil.Trim( A83SesURL);
											AV39Session.gxTpr_Initialipaddress = StringUtil.Trim( A84SesIPAdd);
											AV39Session.gxTpr_Initialdeviceid = StringUtil.Trim( A1043SesDeviceId);
											AV39Session.gxTpr_Browserid = A85BrwId;
											AV39Session.gxTpr_Operatingsystemid = A86OpeSysId;
											AV39Session.gxTpr_Lastaccess = A87SesLastAcc;
											AV39Session.gxTpr_Lasturl = StringUtil.Trim( A339SesLastURL);
											AV39Session.gxTpr_Loginretrycount = A90SesLogAtt;
											AV39Session.gxTpr_Logindate = A91SesLogDate;
											AV39Session.gxTpr_Authenticationtypename = StringUtil.Trim( A1093SesAutTypeName);
											// The stored external token is split over two columns,
											// and gamexternaltokencompose joins them back into the
											// single value exposed on the session.
											GXt_char2 = "";
											new gamexternaltokencompose(context ).execute(  A1067SesExtToken2,  A1127SesExtToken3, out  GXt_char2) ;
											AV39Session.gxTpr_Externaltoken = GXt_char2;
											AV39Session.gxTpr_Externalexpires = A1128SesExtTokenExpires;
											AV39Session.gxTpr_Externalrefreshtoken = StringUtil.Trim( A1129SesExtTokenRefresh);
											AV39Session.gxTpr_Expires = A892SesAppTokenExp;
											AV39Session.gxTpr_Refreshtoken = StringUtil.Trim( A1030SesRefreshToken);
											AV39Session.gxTpr_Applicationid = A1031SesAppId;
											AV39Session.gxTpr_Scope = StringUtil.Trim( A1085SesOauthScope);
											AV39Session.gxTpr_Sessionindb = true;
											AV39Session.gxTpr_Lastaccessdb = AV27Now;
											// A session counts as anonymous when the user GUID
											// matches the repository's anonymous GUID after
											// trimming both, or when the user was auto-registered.
											if ( ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) || AV52User.gxTpr_Isautoregistereduser )
											{
												AV39Session.gxTpr_Isanonymous = true;
											}
											else
											{
												AV39Session.gxTpr_Isanonymous = false;
											}
											AV39Session.gxTpr_User = AV52User;
											AV42SessionIsValid = true;
											// If either subroutine sets returnInSub, both open
											// cursors are closed before leaving, and the row is
											// not written.
											S251( ) ;
											if (returnInSub)
											{
												pr_default.close(32);
												pr_default.close(31);
												returnInSub = true;
												return;
											}
											S151( ) ;
											if (returnInSub)
											{
												pr_default.close(32);
												pr_default.close(31);
												returnInSub = true;
												return;
											}
											/* Using cursor P000A35 */
											pr_default.execute(33, new Object[] {A82SesSts, n892SesAppTokenExp, A892SesAppTokenExp, n1030SesRefreshToken, A1030SesRefreshToken, A94SesEndDate, A87SesLastAcc, A1RepId, A276SesToken});
											pr_default.close(33);
											dsDefault.SmartCacheProvider.SetUpdated("Session" );
											// The first "T" row that is activated and saved ends
											// the search, so at most one session is turned active
											// per call.
											break;
										}
										pr_default.execute(34, new Object[] {A82SesSts, n892SesAppTokenExp, A892SesAppTokenExp, n1030SesRefreshToken, A1030SesRefreshToken, A94SesEndDate, A87SesLastAcc, A1RepId, A276SesToken});
										pr_default.close(34);
										dsDefault.SmartCacheProvider.SetUpdated("Session" );
									}
								}
							}
						}
						pr_default.close(31);
						pr_default.readNext(32);
					}
					pr_default.close(32);
					pr_default.close(31);
					pr_default.close(31);
					// Code 16 is added even when earlier rows were only expired. An expired row
					// sets the flag to 1 and therefore never triggers this code.
					if (AV167GXLvl2032 == 0)
					{
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = (long)(16);
						AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
						AV15Errors.Add(AV14Error, 0);
					}
					// Covers the case where only expired rows were found: AV39Session still has no
					// token, but code 13 is already present, so code 135 is not added.
					if (string.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) && AV15Errors.Count == 0)
					{
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = (long)(135);
						AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
						AV15Errors.Add(AV14Error, 0);
					}
				}
				// Looks up the session by the caller's access token in this repository. Only the
				// first row is examined.
				if (StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GET") == 0)
				{
					AV168GXLvl2110 = 0;
					AV133Sessions_1_Repositoryid = AV35RepositoryId;
					AV134Sessions_2_Token = AV43SessionPar.gxTpr_Accesstoken;
					/* Using cursor P000A37 */
					pr_default.execute(35, new Object[] {AV133Sessions_1_Repositoryid, AV134Sessions_2_Token, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
					while ( (pr_default.getStatus(35) != 101) )
					{
						A82SesSts = P000A37_A82SesSts[0];
						A259SesType = P000A37_A259SesType[0];
						A276SesToken = P000A37_A276SesToken[0];
						A1RepId = P000A37_A1RepId[0];
						A892SesAppTokenExp = P000A37_A892SesAppTokenExp[0];
						n892SesAppTokenExp = P000A37_n892SesAppTokenExp[0];
						A87SesLastAcc = P000A37_A87SesLastAcc[0];
						A80SesDate = P000A37_A80SesDate[0];
						A83SesURL = P000A37_A83SesURL[0];
						A84SesIPAdd = P000A37_A84SesIPAdd[0];
						A1043SesDeviceId = P000A37_A1043SesDeviceId[0];
						n1043SesDeviceId = P000A37_n1043SesDeviceId[0];
						A85BrwId = P000A37_A85BrwId[0];
						n85BrwId = P000A37_n85BrwId[0];
						A86OpeSysId = P000A37_A86OpeSysId[0];
						n86OpeSysId = P000A37_n86OpeSysId[0];
						A339SesLastURL = P000A37_A339SesLastURL[0];
						A90SesLogAtt = P000A37_A90SesLogAtt[0];
						A91SesLogDate = P000A37_A91SesLogDate[0];
						A1093SesAutTypeName = P000A37_A1093SesAutTypeName[0];
						n1093SesAutTypeName = P000A37_n1093SesAutTypeName[0];
						A1067SesExtToken2 = P000A37_A1067SesExtToken2[0];
						n1067SesExtToken2 = P000A37_n1067SesExtToken2[0];
						A1127SesExtToken3 = P000A37_A1127SesExtToken3[0];
						n1127SesExtToken3 = P000A37_n1127SesExtToken3[0];
						A1128SesExtTokenExpires = P000A37_A1128SesExtTokenExpires[0];
						n1128SesExtTokenExpires = P000A37_n1128SesExtTokenExpires[0];
						A1129SesExtTokenRefresh = P000A37_A1129SesExtTokenRefresh[0];
						n1129SesExtTokenRefresh = P000A37_n1129SesExtTokenRefresh[0];
						A1030SesRefreshToken = P000A37_A1030SesRefreshToken[0];
						n1030SesRefreshToken = P000A37_n1030SesRefreshToken[0];
						A1031SesAppId = P000A37_A1031SesAppId[0];
						n1031SesAppId = P000A37_n1031SesAppId[0];
						A1085SesOauthScope = P000A37_A1085SesOauthScope[0];
						n1085SesOauthScope = P000A37_n1085SesOauthScope[0];
						A287SesReload = P000A37_A287SesReload[0];
						A94SesEndDate = P000A37_A94SesEndDate[0];
						if (A259SesType == 3)
						{
							if (StringUtil.StrCmp(A82SesSts, "A") == 0)
							{
								AV168GXLvl2110 = 1;
								AV64doCommit = true;
								// The token is valid while AV27Now has not passed the expiry, or
								// when the expiry is DateTime.MinValue. For example, an expiry of
								// 10:00 with AV27Now at 09:59 passes, and at 10:01 it falls
								// through to expiry.
								if ( ( AV27Now <= A892SesAppTokenExp ) || ( DateTime.MinValue == A892SesAppTokenExp ) )
								{
									A87SesLastAcc = AV27Now;
									AV39Session.gxTpr_Token = StringUtil.Trim( A276SesToken);
									AV39Session.gxTpr_Date = A80SesDate;
									AV39Session.gxTpr_Status = A82SesSts;
									AV39Session.gxTpr_Type = A259SesType;
									AV39Session.gxTpr_Initialurl = StringUtil.Trim( A83SesURL);
									AV39Session.gxTpr_Initialipaddress = StringUtil.Trim( A84SesIPAdd);
									AV39Session.gxTpr_Initialdeviceid = StringUtil.Trim( A1043SesDeviceId);
									AV39Session.gxTpr_Browserid = A85BrwId;
									AV39Session.gxTpr_Operatingsystemid = A86OpeSysId;
									AV39Session.gxTpr_Lastaccess = A87SesLastAcc;
									AV39Session.gxTpr_Lasturl = StringUtil.Trim( A339SesLastURL);
									AV39Session.gxTpr_Loginretrycount = A90SesLogAtt;
									AV39Session.gxTpr_Logindate = A91SesLogDate;
									AV39Session.gxTpr_Authenticationtypename = StringUtil.Trim( A1093SesAutTypeName);
									GXt_char2 = "";
									new gamexternaltokencompose(context ).execute(  A1067SesExtToken2,  A1127SesExtToken3, out  GXt_char2) ;
									AV39Session.gxTpr_Externaltoken = GXt_char2;
									AV39Session.gxTpr_Externalexpires = A1128SesExtTokenExpires;
									AV39Session.gxTpr_Externalrefreshtoken = StringUtil.Trim( A1129SesExtTokenRefresh);
									AV39Session.gxTpr_Expires = A892SesAppTokenExp;
									AV39Session.gxTpr_Refreshtoken = StringUtil.Trim( A1030SesRefreshToken);
									AV39Session.gxTpr_Applicationid = A1031SesAppId;
									AV39Session.gxTpr_Scope = StringUtil.Trim( A1085SesOauthScope);
									AV39Session.gxTpr_Sessionindb = true;
									AV39Session.gxTpr_Lastaccessdb = AV27Now;
									if ( ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) || AV52User.gxTpr_Isautoregistereduser )
									{
										AV39Session.gxTpr_Isanonymous = true;
									}
									else
									{
										AV39Session.gxTpr_Isanonymous = false;
									}
									AV39Session.gxTpr_User = AV52User;
									AV42SessionIsValid = true;
									// When the row's reload flag is set, the user's roles are
									// fetched again into AV37Roles before S251. That call replaces
									// AV15Errors with its own output list.
									if ( A287SesReload )
									{
										new gamgetuserroles(context ).execute(  AV13CacheRepository,  AV52User, out  AV37Roles, out  AV15Errors) ;
										S251( ) ;
										if (returnInSub)
										{
											pr_default.close(35);
											returnInSub = true;
											return;
										}
									}
									S151( ) ;
									if (returnInSub)
									{
										pr_default.close(35);
										returnInSub = true;
										return;
									}
									// Only status, last access, end date and the key columns are
									// written here. Unlike the "LOGIN" update, expiry and refresh
									// token are left as they are.
									pr_default.execute(36, new Object[] {A82SesSts, A87SesLastAcc, A94SesEndDate, A1RepId, A276SesToken});
									pr_default.close(36);
									dsDefault.SmartCacheProvider.SetUpdated("Session" );
									break;
								}
								// This is reached only when the expiry test fails: the row is
								// ended with status "E", code 103 is added, and the change is
								// stored by cursor 37.
								A94SesEndDate = AV27Now;
								A82SesSts = "E";
								AV14Error = new SdtErrorSDT(context);
								AV14Error.gxTpr_Code = (long)(103);
								AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
								AV15Errors.Add(AV14Error, 0);
								pr_default.execute(37, new Object[] {A82SesSts, A87SesLastAcc, A94SesEndDate, A1RepId, A276SesToken});
								pr_default.close(37);
								dsDefault.SmartCacheProvider.SetUpdated("Session" );
							}
						}
						/* Only the first matching session is read. */
						break;
					}
					pr_default.close(35);
					if (AV168GXLvl2110 == 0)
					{
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = (long)(16);
						AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
						AV15Errors.Add(AV14Error, 0);
					}
					// An "A" row that was found but failed validation already carries code 103.
					// Code 14 is therefore added only when no other error explains why there is no
					// valid session.
					if (!AV42SessionIsValid && AV15Errors.Count == 0)
					{
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = (long)(14);
						AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
						AV15Errors.Add(AV14Error, 0);
					}
				}
			}
		}

		/// <summary>
		/// AV74ReadSessionValidated ends true only when a session had to be rebuilt because
		/// AV39Session had no token and that rebuild raised no errors. It stays false when a token
		/// was already present.
		/// </summary>
		protected void S231( )
		{
			if (AV13CacheRepository.gxTpr_Enabletracing > 0)
			{
				context.StatusMessage( "GAMTrace-==ReadSession ++++++");
			}
			AV74ReadSessionValidated = false;
			S171( ) ;
			if (returnInSub) return;
			if ((0==AV15Errors.Count))
			{
				// S361 runs only when S171 left no errors. The token check below then decides
				// whether AV39Session must be rebuilt from another source.
				S361( ) ;
				if (returnInSub) return;
				if (string.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)))
				{
					// For session type 1 the session is rebuilt from the remembered user, except
					// in "LOGINFAILED" mode, where S371 runs directly.
					if (AV66SessionType == 1)
					{
						if (StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") == 0)
						{
							S371( ) ;
							if (returnInSub) return;
						}
						else
						{
							S341( ) ;
							if (returnInSub) return;
						}
						if ((0==AV15Errors.Count))
						{
							AV74ReadSessionValidated = true;
						}
					}
					else
					{
						// For any other session type, a non-empty access token from the request is
						// copied into AV49Token and passed through S331, S141 and S151, in that
						// order.
						if ((0==AV15Errors.Count) && !string.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)))
						{
							AV49Token = AV43SessionPar.gxTpr_Accesstoken;
							S331( ) ;
							if (returnInSub) return;
							S141( ) ;
							if (returnInSub) return;
							S151( ) ;
							if (returnInSub) return;
							if ((0==AV15Errors.Count))
							{
								AV74ReadSessionValidated = true;
							}
						}
					}
				}
				else
				{
					if (StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0)
					{
						// An anonymous session whose token was issued under another repository
						// GUID is taken out of the database and re-keyed. For example, a token
						// containing GUID X becomes the same text with X replaced by the trimmed
						// current repository GUID.
						if ( AV39Session.gxTpr_Isanonymous && ( StringUtil.StrCmp(AV39Session.gxTpr_User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 ) )
						{
							GXt_char2 = AV34RepositoryGUID;
							new gamgetrepositoryguidgiventoken(context ).execute(  AV39Session.gxTpr_Token, out  GXt_char2) ;
							AV34RepositoryGUID = GXt_char2;
							if (StringUtil.StrCmp(AV34RepositoryGUID, AV13CacheRepository.gxTpr_Guid) != 0)
							{
								AV39Session.gxTpr_Sessionindb = false;
								AV39Session.gxTpr_Token = StringUtil.StringReplace( AV39Session.gxTpr_Token, AV34RepositoryGUID, StringUtil.Trim( AV13CacheRepository.gxTpr_Guid));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Works only for session type 1. It restores a login from the remember-user data when the
		/// lookup succeeds with remember type 3; every other outcome ends in S371.
		/// </summary>
		protected void S341( )
		{
			if (AV66SessionType == 1)
			{
				new gamgetrememberuser(context ).execute(  AV13CacheRepository,  3,  false, out  AV94GAMGetRememberUser_Out) ;
				if ( AV94GAMGetRememberUser_Out.gxTpr_Isok && ( AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype == 3 ) )
				{
					// Earlier errors are cleared because this path replaces the failed read with
					// the remembered user's identity. S141 and S151 then re-validate from that
					// identity.
					AV15Errors.Clear();
					AV54UserGUID = AV94GAMGetRememberUser_Out.gxTpr_Userguid;
					AV43SessionPar.gxTpr_Authenticationtypename = AV94GAMGetRememberUser_Out.gxTpr_Userauthtypename;
					AV43SessionPar.gxTpr_Applicationid = AV94GAMGetRememberUser_Out.gxTpr_Applicationid;
					AV39Session.gxTpr_Status = "A";
					S141( ) ;
					if (returnInSub) return;
					S151( ) ;
					if (returnInSub) return;
					if ( AV15Errors.Count == 0 )
					{
						// AV77SaveLoginSession is set before S161 and reset to false if S161
						// reports errors, so it stays true only on the successful path.
						AV77SaveLoginSession = true;
						AV43SessionPar.gxTpr_Shareddata = AV94GAMGetRememberUser_Out.gxTpr_Shareddata;
						S161( ) ;
						if (returnInSub) return;
						if ( AV15Errors.Count == 0 )
						{
							// The remember type 3 is copied into the session parameters so that
							// S291 writes the token-based variant of the cookie.
							AV43SessionPar.gxTpr_Rememberuser = AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype;
							S291( ) ;
							if (returnInSub) return;
						}
						else
						{
							AV77SaveLoginSession = false;
						}
					}
					if ( AV15Errors.Count == 0 )
					{
					}
					else
					{
						// Any error from the restore steps is discarded and the method falls back
						// to S371, the same path used when no remembered user exists.
						AV15Errors.Clear();
						S371( ) ;
						if (returnInSub) return;
					}
				}
				else
				{
					S371( ) ;
					if (returnInSub) return;
				}
			}
		}

		/// <summary>
		/// Builds the remember-user cookie value from the session and stores it through
		/// gamcookieapi. No cookie is written when the remember type and the repository setting do
		/// not match.
		/// </summary>
		protected void S291( )
		{
			AV47Text = "";
			GXt_dtime3 = DateTimeUtil.ResetTime( Gx_date ) ;
			// The expiry is today at midnight plus the timeout in days, converted to seconds. For
			// example, a timeout of 15 gives 15 × 86400 = 1,296,000 seconds, which is 15 days from
			// today's midnight with the time reset again.
			AV17ExpDate = DateTimeUtil.ResetTime( DateTimeUtil.TAdd( GXt_dtime3, (int)(AV13CacheRepository.gxTpr_Userremembermetimeout*(86400))));
			// Remember type 2 is honoured only when the repository's remember-me type is "Login"
			// or "Both", and it stores the user's login. Type 3 needs "Auth" or "Both" and stores
			// the session token.
			if ( ( AV43SessionPar.gxTpr_Rememberuser == 2 ) && ( ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "Login") == 0 ) || ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) ) )
			{
				// StringUtil.Str with width 2 and no decimals, trimmed, turns the type into "2",
				// so the plain text is "2;" followed by the trimmed login.
				AV47Text = StringUtil.Trim( StringUtil.Str( (decimal)(AV43SessionPar.gxTpr_Rememberuser), 2, 0))+";"+StringUtil.Trim( AV52User.gxTpr_Login);
			}
			else if ( ( AV43SessionPar.gxTpr_Rememberuser == 3 ) && ( ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "Auth") == 0 ) || ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) ) )
			{
				AV47Text = StringUtil.Trim( StringUtil.Str( (decimal)(AV43SessionPar.gxTpr_Rememberuser), 2, 0))+";"+StringUtil.Trim( AV39Session.gxTpr_Token);
			}
			if (StringUtil.StrCmp(StringUtil.RTrim( AV47Text), "") != 0)
			{
				// The client name comes from the JSON held in the web session under "GAMConCli".
				// When that entry is empty, AV86ConnectionCli keeps whatever it already holds.
				AV46String = AV59WebSession.Get("GAMConCli");
				if (StringUtil.StrCmp(StringUtil.RTrim( AV46String), "") != 0)
				{
					AV86ConnectionCli.FromJSonString(AV46String, null);
				}
				// The final value is the trimmed client name, a semicolon, and the plain text
				// encrypted with the repository key, so only the type-and-value part is encrypted.
				AV47Text = StringUtil.Trim( AV86ConnectionCli.gxTpr_Name)+";"+Encrypt64( AV47Text, AV13CacheRepository.gxTpr_Key);
				// AV47Text and AV15Errors are passed by reference, so the cookie call may change
				// both, and any error it reports stays in the shared error list.
				new gamcookieapi(context ).execute(  "set",  "GAMRememberUser", ref  AV47Text,  AV17ExpDate, ref  AV15Errors) ;
			}
		}

	}

}
