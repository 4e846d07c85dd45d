/*
 * Handles stored login sessions for a repository: it validates a session by mode, restores one
 * from remember-user data, checks inactivity and writes the remember-user cookie. S351 branches on
 * the session parameter's mode (LOGINTEMP, LOGIN, GET). It reads session rows through numbered
 * cursors on pr_default and copies a matching row into AV39Session. It then writes back the row's
 * status, last access and end date, and marks the "Session" smart cache updated after each write.
 * All routines share state through the class's AV fields, chiefly the AV15Errors list, which each
 * one appends to and tests before going on. After every sub-routine call the caller checks
 * returnInSub, and in S351 it closes the open cursor before returning.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Config;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.WebControls;
using GeneXus.WebServices;
using GeneXus.WebServices.WSClient;
using GeneXus.XML;
using GeneXus.XML.Publisher;
using GeneXus.XML.WSDL;
using System.Drawing.Imaging;
using System.Web.SessionState;
using System.Web;
using System.Web.UI;
using System.Web.Services;
using WebSocketSharp;
using log4net;
namespace Jalnora.Security.API.MySQL
{
	public partial class gamsessionapi : GXProcedure
	{
		/// <summary>
		/// Validates or refreshes the caller's session according to AV43SessionPar.gxTpr_Mode. On
		/// success it fills AV39Session and sets AV42SessionIsValid; on failure it leaves coded
		/// errors in AV15Errors.
		/// </summary>
		protected void S351()
		{
			// A blank user GUID, or the repository's anonymous user GUID, is rejected with error
			// 104 before any mode is handled. The check runs only if no earlier error exists.
			if ((AV15Errors.Count == 0)&&(String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_User.gxTpr_Guid))||StringUtil.StrCmp(AV43SessionPar.gxTpr_User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid)==0))
			{
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 104L;
				AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
			}
			if (AV15Errors.Count == 0)
			{
				// Starts false so that only a branch that accepts a row can mark the session
				// valid. The GET branch tests this flag at the end.
				AV42SessionIsValid = false;
				if (StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINTEMP") == 0)
				{
					// The old access token's row is written with AV27Now. This happens only when
					// an old token was supplied.
					if (!String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Oldaccesstoken)))
					{
						AV64doCommit = true;
						AV103Sessions_1_Repositoryid = AV35RepositoryId;
						AV104Sessions_2_Token = AV43SessionPar.gxTpr_Oldaccesstoken;
						// Cursor 24 is called with no read loop, so it is a single parameterised
						// statement keyed by repository and token.
						pr_default.execute(24, new Object[] {AV27Now, AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
						pr_default.close(24);
						// Each write to session rows is followed by flagging the "Session" entity
						// in the smart cache as changed.
						dsDefault.SmartCacheProvider.SetUpdated("Session");
						dsDefault.SmartCacheProvider.SetUpdated("Session");
					}
					if (AV43SessionPar.gxTpr_Loginoauth20)
					{
						AV64doCommit = true;
						// The OAuth 2.0 variant writes by repository, user GUID and application id
						// rather than by token.
						pr_default.execute(25, new Object[] {AV27Now, AV35RepositoryId, AV43SessionPar.gxTpr_User.gxTpr_Guid, AV43SessionPar.gxTpr_Applicationid});
						pr_default.close(25);
						dsDefault.SmartCacheProvider.SetUpdated("Session");
						dsDefault.SmartCacheProvider.SetUpdated("Session");
					}
				}
				if (StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0)
				{
					// With no access token, the user's sessions in this repository are scanned one
					// by one until one passes the inactivity check. With a token, only that
					// token's row is examined.
					if (String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)))
					{
						AV130GXLvl1564 = 0;
						/* Using cursor P000A28 */
						pr_default.execute(26, new Object[] {AV35RepositoryId, AV43SessionPar.gxTpr_User.gxTpr_Guid});
						// Status 101 from the cursor means no more rows, so an empty result leaves
						// AV130GXLvl1564 at 0.
						while ( (pr_default.getStatus(26) != 101) )
						{
							A82SesSts = P000A28_A82SesSts[0];
							A259SesType = P000A28_A259SesType[0];
							A286UserGUID = P000A28_A286UserGUID[0];
							n286UserGUID = P000A28_n286UserGUID[0];
							A1RepId = P000A28_A1RepId[0];
							A87SesLastAcc = P000A28_A87SesLastAcc[0];
							A276SesToken = P000A28_A276SesToken[0];
							A80SesDate = P000A28_A80SesDate[0];
							A83SesURL = P000A28_A83SesURL[0];
							A84SesIPAdd = P000A28_A84SesIPAdd[0];
							A1043SesDeviceId = P000A28_A1043SesDeviceId[0];
							n1043SesDeviceId = P000A28_n1043SesDeviceId[0];
							A85BrwId = P000A28_A85BrwId[0];
							n85BrwId = P000A28_n85BrwId[0];
							A86OpeSysId = P000A28_A86OpeSysId[0];
							n86OpeSysId = P000A28_n86OpeSysId[0];
							A339SesLastURL = P000A28_A339SesLastURL[0];
							A90SesLogAtt = P000A28_A90SesLogAtt[0];
							A91SesLogDate = P000A28_A91SesLogDate[0];
							A1093SesAutTypeName = P000A28_A1093SesAutTypeName[0];
							n1093SesAutTypeName = P000A28_n1093SesAutTypeName[0];
							A1067SesExtToken2 = P000A28_A1067SesExtToken2[0];
							n1067SesExtToken2 = P000A28_n1067SesExtToken2[0];
							A892SesAppTokenExp = P000A28_A892SesAppTokenExp[0];
							n892SesAppTokenExp = P000A28_n892SesAppTokenExp[0];
							A1030SesRefreshToken = P000A28_A1030SesRefreshToken[0];
							n1030SesRefreshToken = P000A28_n1030SesRefreshToken[0];
							A1031SesAppId = P000A28_A1031SesAppId[0];
							n1031SesAppId = P000A28_n1031SesAppId[0];
							A1085SesOauthScope = P000A28_A1085SesOauthScope[0];
							n1085SesOauthScope = P000A28_n1085SesOauthScope[0];
							A94SesEndDate = P000A28_A94SesEndDate[0];
							// This marks that at least one row was found. It is tested after the
							// loop to choose error 16.
							AV130GXLvl1564 = 1;
							AV64doCommit = true;
							// S291 reads the timeout in minutes, so 3 allows three minutes since
							// the row's stored last access.
							AV48Timeout = 3;
							AV24LastAccessTime = A87SesLastAcc;
							AV15Errors.Clear();
							S291();
							if (returnInSub)
							{
								pr_default.close(26);
								returnInSub = true;
								return;
							}
							// S291 only adds errors. The list is cleared before each row's check,
							// so an earlier expired row does not count against this one. The guard
							// at the top of S351 ensures the list was empty on entry.
							if (AV15Errors.Count == 0)
							{
								// An accepted row is stamped with the current time and set to
								// status "A" before it is copied into the returned session.
								A87SesLastAcc = AV27Now;
								A82SesSts = "A";
								AV39Session.gxTpr_Token = A276SesToken;
								AV39Session.gxTpr_Date = A80SesDate;
								AV39Session.gxTpr_Status = A82SesSts;
								AV39Session.gxTpr_Type = A259SesType;
								AV39Session.gxTpr_Initialurl = A83SesURL;
								AV39Session.gxTpr_Initialipaddress = A84SesIPAdd;
								AV39Session.gxTpr_Initialdeviceid = A1043SesDeviceId;
								AV39Session.gxTpr_Browserid = A85BrwId;
								AV39Session.gxTpr_Operatingsystemid = A86OpeSysId;
								AV39Session.gxTpr_Lastaccess = A87SesLastAcc;
								AV39Session.gxTpr_Lasturl = A339SesLastURL;
								AV39Session.gxTpr_Loginretrycount = A90SesLogAtt;
								AV39Session.gxTpr_Logindate = A91SesLogDate;
								AV39Session.gxTpr_Authenticationtypename = A1093SesAutTypeName;
								AV39Session.gxTpr_Externaltoken = A1067SesExtToken2;
								AV39Session.gxTpr_Expires = A892SesAppTokenExp;
								AV39Session.gxTpr_Refreshtoken = A1030SesRefreshToken;
								AV39Session.gxTpr_Applicationid = A1031SesAppId;
								AV39Session.gxTpr_Scope = A1085SesOauthScope;
								AV39Session.gxTpr_Sessionindb = true;
								AV39Session.gxTpr_Lastaccessdb = AV27Now;
								// A user counts as anonymous when their GUID matches the
								// repository's anonymous GUID, ignoring surrounding spaces, or
								// when they are auto-registered.
								if (StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid))==0 || AV52User.gxTpr_Isautoregistereduser)
								{
									AV39Session.gxTpr_Isanonymous = true;
								}
								else
								{
									AV39Session.gxTpr_Isanonymous = false;
								}
								AV39Session.gxTpr_User = AV52User;
								AV42SessionIsValid = true;
								// In this branch S231 runs before S161. The token branch below
								// calls only S161.
								S231();
								if (returnInSub)
								{
									pr_default.close(26);
									returnInSub = true;
									return;
								}
								S161();
								if (returnInSub)
								{
									pr_default.close(26);
									returnInSub = true;
									return;
								}
								// The row's new status, last access, refresh token and end date
								// are written back, keyed by repository and token. The loop then
								// stops at the first accepted row.
								pr_default.execute(27, new Object[] {A82SesSts, A87SesLastAcc, n1030SesRefreshToken, A1030SesRefreshToken, A94SesEndDate, A1RepId, A276SesToken});
								pr_default.close(27);
								dsDefault.SmartCacheProvider.SetUpdated("Session");
								/* Exit For each command. Update data (if necessary), close cursors if no more cursors switched */
								break;
							}
							// An expired row has its refresh token cleared and its end date set to
							// now. It is then stored with status "E", and the scan moves to the
							// next row.
							A1030SesRefreshToken = "";
							n1030SesRefreshToken = false;
							A94SesEndDate = AV27Now;
							A82SesSts = "E";
							pr_default.execute(28, new Object[] {A82SesSts, A87SesLastAcc, n1030SesRefreshToken, A1030SesRefreshToken, A94SesEndDate, A1RepId, A276SesToken});
							pr_default.close(28);
							dsDefault.SmartCacheProvider.SetUpdated("Session");
							pr_default.readNext(26);
						}
						pr_default.close(26);
						// No session rows existed for this user, which adds error 16.
						if (AV130GXLvl1564 == 0)
						{
							AV14Error = new SdtErrorSDT(context);
							AV14Error.gxTpr_Code = 16L;
							AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
							AV15Errors.Add(AV14Error, 0);
						}
					}
					else
					{
						// The token path uses the same row handling, except that errors are not
						// cleared before S291.
						AV131GXLvl1626 = 0;
						AV103Sessions_1_Repositoryid = AV35RepositoryId;
						AV104Sessions_2_Token = AV43SessionPar.gxTpr_Accesstoken;
						/* Using cursor P000A31 */
						pr_default.execute(29, new Object[] {AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
						while ( (pr_default.getStatus(29) != 101) )
						{
							A82SesSts = P000A31_A82SesSts[0];
							A259SesType = P000A31_A259SesType[0];
							A276SesToken = P000A31_A276SesToken[0];
							A1RepId = P000A31_A1RepId[0];
							A87SesLastAcc = P000A31_A87SesLastAcc[0];
							A80SesDate = P000A31_A80SesDate[0];
							A83SesURL = P000A31_A83SesURL[0];
							A84SesIPAdd = P000A31_A84SesIPAdd[0];
							A1043SesDeviceId = P000A31_A1043SesDeviceId[0];
							n1043SesDeviceId = P000A31_n1043SesDeviceId[0];
							A85BrwId = P000A31_A85BrwId[0];
							n85BrwId = P000A31_n85BrwId[0];
							A86OpeSysId = P000A31_A86OpeSysId[0];
							n86OpeSysId = P000A31_n86OpeSysId[0];
							A339SesLastURL = P000A31_A339SesLastURL[0];
							A90SesLogAtt = P000A31_A90SesLogAtt[0];
							A91SesLogDate = P000A31_A91SesLogDate[0];
							A1067SesExtToken2 = P000A31_A1067SesExtToken2[0];
							n1067SesExtToken2 = P000A31_n1067SesExtToken2[0];
							A892SesAppTokenExp = P000A31_A892SesAppTokenExp[0];
							n892SesAppTokenExp = P000A31_n892SesAppTokenExp[0];
							A1030SesRefreshToken = P000A31_A1030SesRefreshToken[0];
							n1030SesRefreshToken = P000A31_n1030SesRefreshToken[0];
							A1031SesAppId = P000A31_A1031SesAppId[0];
							n1031SesAppId = P000A31_n1031SesAppId[0];
							A1085SesOauthScope = P000A31_A1085SesOauthScope[0];
							n1085SesOauthScope = P000A31_n1085SesOauthScope[0];
							A94SesEndDate = P000A31_A94SesEndDate[0];
							AV131GXLvl1626 = 1;
							AV64doCommit = true;
							AV48Timeout = 3;
							AV24LastAccessTime = A87SesLastAcc;
							// The S351 guard left AV15Errors empty on entry, so any error here
							// comes from this row's timeout check.
							S291();
							if (returnInSub)
							{
								pr_default.close(29);
								returnInSub = true;
								return;
							}
							if (AV15Errors.Count == 0)
							{
								A87SesLastAcc = AV27Now;
								A82SesSts = "A";
								AV39Session.gxTpr_Token = A276SesToken;
								AV39Session.gxTpr_Date = A80SesDate;
								AV39Session.gxTpr_Status = A82SesSts;
								AV39Session.gxTpr_Type = A259SesType;
								AV39Session.gxTpr_Initialurl = A83SesURL;
								AV39Session.gxTpr_Initialipaddress = A84SesIPAdd;
								AV39Session.gxTpr_Initialdeviceid = A1043SesDeviceId;
								AV39Session.gxTpr_Browserid = A85BrwId;
								AV39Session.gxTpr_Operatingsystemid = A86OpeSysId;
								AV39Session.gxTpr_Lastaccess = A87SesLastAcc;
								AV39Session.gxTpr_Lasturl = A339SesLastURL;
								AV39Session.gxTpr_Loginretrycount = A90SesLogAtt;
								AV39Session.gxTpr_Logindate = A91SesLogDate;
								AV39Session.gxTpr_Externaltoken = A1067SesExtToken2;
								AV39Session.gxTpr_Expires = A892SesAppTokenExp;
								AV39Session.gxTpr_Refreshtoken = A1030SesRefreshToken;
								AV39Session.gxTpr_Applicationid = A1031SesAppId;
								AV39Session.gxTpr_Scope = A1085SesOauthScope;
								AV39Session.gxTpr_Sessionindb = true;
								AV39Session.gxTpr_Lastaccessdb = AV27Now;
								if (StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid))==0 || AV52User.gxTpr_Isautoregistereduser)
								{
									AV39Session.gxTpr_Isanonymous = true;
								}
								else
								{
									AV39Session.gxTpr_Isanonymous = false;
								}
								AV39Session.gxTpr_User = AV52User;
								AV42SessionIsValid = true;
								// S231 is not called here, unlike the token-less LOGIN path.
								S161();
								if (returnInSub)
								{
									pr_default.close(29);
									returnInSub = true;
									return;
								}
								pr_default.execute(30, new Object[] {A82SesSts, A87SesLastAcc, n1030SesRefreshToken, A1030SesRefreshToken, A94SesEndDate, A1RepId, A276SesToken});
								pr_default.close(30);
								dsDefault.SmartCacheProvider.SetUpdated("Session");
								break;
							}
							A1030SesRefreshToken = "";
							n1030SesRefreshToken = false;
							A94SesEndDate = AV27Now;
							// A timed-out token row is closed with status "R", not "E". The loop
							// breaks after one row whatever the outcome.
							A82SesSts = "R";
							pr_default.execute(31, new Object[] {A82SesSts, A87SesLastAcc, n1030SesRefreshToken, A1030SesRefreshToken, A94SesEndDate, A1RepId, A276SesToken});
							pr_default.close(31);
							dsDefault.SmartCacheProvider.SetUpdated("Session");
							break;
						}
						pr_default.close(29);
						// No row matched the supplied token, which adds error 16.
						if (AV131GXLvl1626 == 0)
						{
							AV14Error = new SdtErrorSDT(context);
							AV14Error.gxTpr_Code = 16L;
							AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
							AV15Errors.Add(AV14Error, 0);
						}
					}
					// Both LOGIN paths end here. If neither returned a session token, error 135 is
					// added, even when an inactivity error is already present.
					if (String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)))
					{
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = 135L;
						AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
						AV15Errors.Add(AV14Error, 0);
					}
				}
				// GET checks the row's application token expiry instead of the inactivity timeout.
				// It looks up exactly one row by repository and token.
				if (StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GET") == 0)
				{
					AV132GXLvl1692 = 0;
					AV103Sessions_1_Repositoryid = AV35RepositoryId;
					AV104Sessions_2_Token = AV43SessionPar.gxTpr_Accesstoken;
					/* Using cursor P000A34 */
					pr_default.execute(32, new Object[] {AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
					while ( (pr_default.getStatus(32) != 101) )
					{
						A82SesSts = P000A34_A82SesSts[0];
						A259SesType = P000A34_A259SesType[0];
						A276SesToken = P000A34_A276SesToken[0];
						A1RepId = P000A34_A1RepId[0];
						A892SesAppTokenExp = P000A34_A892SesAppTokenExp[0];
						n892SesAppTokenExp = P000A34_n892SesAppTokenExp[0];
						A87SesLastAcc = P000A34_A87SesLastAcc[0];
						A80SesDate = P000A34_A80SesDate[0];
						A83SesURL = P000A34_A83SesURL[0];
						A84SesIPAdd = P000A34_A84SesIPAdd[0];
						A1043SesDeviceId = P000A34_A1043SesDeviceId[0];
						n1043SesDeviceId = P000A34_n1043SesDeviceId[0];
						A85BrwId = P000A34_A85BrwId[0];
						n85BrwId = P000A34_n85BrwId[0];
						A86OpeSysId = P000A34_A86OpeSysId[0];
						n86OpeSysId = P000A34_n86OpeSysId[0];
						A339SesLastURL = P000A34_A339SesLastURL[0];
						A90SesLogAtt = P000A34_A90SesLogAtt[0];
						A91SesLogDate = P000A34_A91SesLogDate[0];
						A1067SesExtToken2 = P000A34_A1067SesExtToken2[0];
						n1067SesExtToken2 = P000A34_n1067SesExtToken2[0];
						A1030SesRefreshToken = P000A34_A1030SesRefreshToken[0];
						n1030SesRefreshToken = P000A34_n1030SesRefreshToken[0];
						A1031SesAppId = P000A34_A1031SesAppId[0];
						n1031SesAppId = P000A34_n1031SesAppId[0];
						A1085SesOauthScope = P000A34_A1085SesOauthScope[0];
						n1085SesOauthScope = P000A34_n1085SesOauthScope[0];
						A287SesReload = P000A34_A287SesReload[0];
						A94SesEndDate = P000A34_A94SesEndDate[0];
						AV132GXLvl1692 = 1;
						AV64doCommit = true;
						// DateTime.MinValue means no expiry was stored, so such a row never
						// expires here. Otherwise the row is accepted while AV27Now is not later
						// than the expiry.
						if (AV27Now <= A892SesAppTokenExp || DateTime.MinValue == A892SesAppTokenExp)
						{
							A87SesLastAcc = AV27Now;
							AV39Session.gxTpr_Token = A276SesToken;
							AV39Session.gxTpr_Date = A80SesDate;
							AV39Session.gxTpr_Status = A82SesSts;
							AV39Session.gxTpr_Type = A259SesType;
							AV39Session.gxTpr_Initialurl = A83SesURL;
							AV39Session.gxTpr_Initialipaddress = A84SesIPAdd;
							AV39Session.gxTpr_Initialdeviceid = A1043SesDeviceId;
							AV39Session.gxTpr_Browserid = A85BrwId;
							AV39Session.gxTpr_Operatingsystemid = A86OpeSysId;
							AV39Session.gxTpr_Lastaccess = A87SesLastAcc;
							AV39Session.gxTpr_Lasturl = A339SesLastURL;
							AV39Session.gxTpr_Loginretrycount = A90SesLogAtt;
							AV39Session.gxTpr_Logindate = A91SesLogDate;
							AV39Session.gxTpr_Externaltoken = A1067SesExtToken2;
							AV39Session.gxTpr_Expires = A892SesAppTokenExp;
							AV39Session.gxTpr_Refreshtoken = A1030SesRefreshToken;
							AV39Session.gxTpr_Applicationid = A1031SesAppId;
							AV39Session.gxTpr_Scope = A1085SesOauthScope;
							AV39Session.gxTpr_Sessionindb = true;
							AV39Session.gxTpr_Lastaccessdb = AV27Now;
							if (StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid))==0 || AV52User.gxTpr_Isautoregistereduser)
							{
								AV39Session.gxTpr_Isanonymous = true;
							}
							else
							{
								AV39Session.gxTpr_Isanonymous = false;
							}
							AV39Session.gxTpr_User = AV52User;
							AV42SessionIsValid = true;
							// When the row's reload flag is set, S341 and then S231 run before
							// S161.
							if (A287SesReload)
							{
								S341();
								if (returnInSub)
								{
									pr_default.close(32);
									returnInSub = true;
									return;
								}
								S231();
								if (returnInSub)
								{
									pr_default.close(32);
									returnInSub = true;
									return;
								}
							}
							S161();
							if (returnInSub)
							{
								pr_default.close(32);
								returnInSub = true;
								return;
							}
							// This write keeps the row's existing status and updates only last
							// access and end date.
							pr_default.execute(33, new Object[] {A82SesSts, A87SesLastAcc, A94SesEndDate, A1RepId, A276SesToken});
							pr_default.close(33);
							dsDefault.SmartCacheProvider.SetUpdated("Session");
							break;
						}
						// An expired row is ended now with status "E", and error 103 is added
						// before the row is saved.
						A94SesEndDate = AV27Now;
						A82SesSts = "E";
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = 103L;
						AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
						AV15Errors.Add(AV14Error, 0);
						pr_default.execute(34, new Object[] {A82SesSts, A87SesLastAcc, A94SesEndDate, A1RepId, A276SesToken});
						pr_default.close(34);
						dsDefault.SmartCacheProvider.SetUpdated("Session");
						break;
					}
					pr_default.close(32);
					if (AV132GXLvl1692 == 0)
					{
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = 16L;
						AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
						AV15Errors.Add(AV14Error, 0);
					}
					// This fallback reports error 14 when no branch accepted the session and
					// nothing else was reported.
					if (!AV42SessionIsValid && (AV15Errors.Count == 0))
					{
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = 14L;
						AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
						AV15Errors.Add(AV14Error, 0);
					}
				}
			}
		}
		
		/// <summary>
		/// Reads the current session and sets AV74ReadSessionValidated only when a session had to
		/// be rebuilt without errors. If S361 already yields a session token, the flag stays false.
		/// </summary>
		protected void S201()
		{
			AV74ReadSessionValidated = false;
			S121();
			if (returnInSub) return;
			if (AV15Errors.Count == 0)
			{
				S361();
				if (returnInSub) return;
				// The rebuild paths run only when S361 left AV39Session without a token.
				if (String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)))
				{
					// For session type 1, a "LOGINFAILED" mode goes straight to S371. Any other
					// mode first tries the remembered user through S311.
					if (AV66SessionType == 1)
					{
						if (StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") == 0)
						{
							S371();
							if (returnInSub) return;
						}
						else
						{
							S311();
							if (returnInSub) return;
						}
						if (AV15Errors.Count == 0)
						{
							AV74ReadSessionValidated = true;
						}
					}
					else
					{
						// For other session types, the supplied access token is copied to
						// AV49Token, then S301 and S321 run. Nothing happens if the token is
						// blank.
						if (AV15Errors.Count == 0 && !String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)))
						{
							AV49Token = AV43SessionPar.gxTpr_Accesstoken;
							S301();
							if (returnInSub) return;
							S321();
							if (returnInSub) return;
							if (AV15Errors.Count == 0)
							{
								AV74ReadSessionValidated = true;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Tries to restore a type-1 session from a remember-user record. On any failure it clears
		/// the errors and falls back to S371.
		/// </summary>
		protected void S311()
		{
			if (AV66SessionType == 1)
			{
				new gamgetrememberuser(context ).execute( AV13CacheRepository, 3, false, out AV94GAMGetRememberUser_Out) ;
				// Only a successful lookup whose remember type is 3 is used. Any other result goes
				// to S371.
				if (AV94GAMGetRememberUser_Out.gxTpr_Isok && AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype == 3)
				{
					// Errors from before the restore attempt are discarded so they do not block
					// it.
					AV15Errors.Clear();
					AV54UserGUID = AV94GAMGetRememberUser_Out.gxTpr_Userguid;
					AV43SessionPar.gxTpr_Authenticationtypename = AV94GAMGetRememberUser_Out.gxTpr_Userauthtypename;
					AV43SessionPar.gxTpr_Applicationid = AV94GAMGetRememberUser_Out.gxTpr_Applicationid;
					// The restored session starts with status "A". Its user, authentication type
					// and application come from the remember-user record.
					AV39Session.gxTpr_Status = "A";
					S321();
					if (returnInSub) return;
					if (AV15Errors.Count == 0)
					{
						// This flag is set before S111 and reset if S111 reports errors.
						AV77SaveLoginSession = true;
						AV43SessionPar.gxTpr_Shareddata = AV94GAMGetRememberUser_Out.gxTpr_Shareddata;
						S111();
						if (returnInSub) return;
						if (AV15Errors.Count == 0)
						{
							// After a successful restore, remember type 3 is kept and S261
							// rewrites the cookie from the new session.
							AV43SessionPar.gxTpr_Rememberuser = AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype;
							S261();
							if (returnInSub) return;
						}
						else
						{
							AV77SaveLoginSession = false;
						}
					}
					// The empty branch means success needs no further step. Only failure clears
					// the errors and runs S371.
					if (AV15Errors.Count == 0)
					{
					}
					else
					{
						AV15Errors.Clear();
						S371();
						if (returnInSub) return;
					}
				}
				else
				{
					S371();
					if (returnInSub) return;
				}
			}
		}
		
		/// <summary>
		/// Adds error 13 when AV27Now is later than AV24LastAccessTime plus AV48Timeout minutes. A
		/// zero or negative timeout skips the check.
		/// </summary>
		protected void S291()
		{
			if (AV48Timeout>0)
			{
				// TAdd takes seconds. For example, a last access of 10:00:00 and a timeout of 3
				// give 10:03:00, so 10:02:59 passes and 10:03:01 fails.
				AV24LastAccessTime = DateTimeUtil.TAdd( AV24LastAccessTime, AV48Timeout*60);
				if (AV27Now <= AV24LastAccessTime)
				{
				}
				else
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 13L;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 0);
				}
			}
		}
		
		/// <summary>
		/// Builds the remember-user cookie value and its expiry, and sets it through gamcookieapi.
		/// Nothing is written when the remember type and the repository setting do not match.
		/// </summary>
		protected void S261()
		{
			AV47Text = "";
			// The expiry is midnight of today plus the repository's remember-me timeout in days. A
			// 30-day timeout gives midnight 30 days from today's date.
			AV17ExpDate = DateTimeUtil.ResetTime(DateTimeUtil.TAdd(DateTimeUtil.ResetTime(Gx_date), 86400*AV13CacheRepository.gxTpr_Userremembermetimeout));
			// Type 2 stores the user's login and needs the repository type "Login" or "Both". Type
			// 3 stores the session token and needs "Auth" or "Both".
			if (( AV43SessionPar.gxTpr_Rememberuser == 2 ) && ((StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "Login")==0) || (StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "Both")==0)))
			{
				// Str with length 2 and no decimals, then Trim, turns type 2 into "2", so the text
				// reads "2;" followed by the trimmed login.
				AV47Text = StringUtil.Trim( StringUtil.Str( (decimal)(AV43SessionPar.gxTpr_Rememberuser), 2, 0))+";"+StringUtil.Trim(AV52User.gxTpr_Login);
			}
			else if (( AV43SessionPar.gxTpr_Rememberuser == 3 ) && ((StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "Auth")==0) || (StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "Both")==0)))
			{
				AV47Text = StringUtil.Trim( StringUtil.Str( (decimal)(AV43SessionPar.gxTpr_Rememberuser), 2, 0))+";"+StringUtil.Trim(AV39Session.gxTpr_Token);
			}
			if (!String.IsNullOrEmpty(StringUtil.RTrim( AV47Text)))
			{
				// The connection client comes from the "GAMConCli" web-session value as JSON. If
				// that value is empty, AV86ConnectionCli keeps whatever it already held.
				AV46String = AV59WebSession.Get("GAMConCli");
				if (!String.IsNullOrEmpty(StringUtil.RTrim( AV46String)))
				{
					AV86ConnectionCli.FromJSonString(AV46String);
				}
				// The final value is the client name in plain text, a semicolon, then the
				// type-and-value text encrypted with the repository key by Crypto.Encrypt64.
				AV47Text = StringUtil.Trim( AV86ConnectionCli.gxTpr_Name)+";"+Crypto.Encrypt64( AV47Text, AV13CacheRepository.gxTpr_Key);
				// Errors from setting the cookie are added to AV15Errors through the ref
				// parameter.
				new gamcookieapi(context ).execute( "set", "GAMRememberUser", ref  AV47Text, AV17ExpDate, ref  AV15Errors) ;
			}
		}
	}
}
