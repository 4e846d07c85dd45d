/*
 * Renews a session from a refresh token. It finds the first stored session that matches the
 * repository, the application and the token. It rejects the request when that session's expiry is
 * unset or long past, or when the renew count at the start of the token is over the session's
 * limit, and in those cases it flags the old session as revoked. On success it writes the session,
 * its SessionLogAtt rows and its SessionLog rows under the token in AV49Token, fills AV39Session
 * with the renewed values, and then handles the old token's rows. Errors collect in AV15Errors,
 * and the subroutines called here signal an early exit through the shared returnInSub flag.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
namespace Jalnora.Security.API
{
	public partial class gamsessionapi : GXProcedure
	{
		/// <summary>
		/// Works on shared fields that must be set before the call: AV13CacheRepository,
		/// AV43SessionPar, AV66SessionType, AV27Now, AV8CurrentURL and AV49Token. Its results are
		/// left in AV39Session, AV15Errors and the Gx_err and Gx_emsg pair.
		/// </summary>
		protected void S111( )
		{
			// Tracing is on whenever Enabletracing is above zero; the messages go to the context
			// status and do not change the flow.
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==RefreshToken ++++++") ;
				context.StatusMessage( "GAMTrace-RefreshToken:" + AV43SessionPar.gxTpr_Refreshtoken + "  Type:" + StringUtil.Str( (decimal)(AV66SessionType), 2, 0) + "  AppId:" + StringUtil.Str( (decimal)(AV43SessionPar.gxTpr_Applicationid), 12, 0)) ;
			}
			// All three conditions must hold: a non-blank refresh token, session type 3, and a
			// non-zero application id. Otherwise the else branch adds error 101 and nothing is
			// read.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Refreshtoken)) && ( AV66SessionType == 3 ) && ( AV43SessionPar.gxTpr_Applicationid != 0 ) )
			{
				AV35RepositoryId = AV13CacheRepository.gxTpr_Id;
				AV75SesRefreshToken = StringUtil.Trim( AV43SessionPar.gxTpr_Refreshtoken);
				AV109isRevokedSession = false;
				AV110isDeleteSession = false;
				// Found flag: it stays 0 unless cursor 10 returns a row, and 0 later produces
				// error 101.
				AV145GXLvl839 = 0;
				/* Using cursor P000A12 */
				pr_default.execute(10, new Object[] {AV35RepositoryId, AV43SessionPar.gxTpr_Applicationid, AV75SesRefreshToken});
				// Status 101 means the cursor has no more rows. The loop ends with a break, so
				// only the first matching session is used.
				while ( (pr_default.getStatus(10) != 101) )
				{
					A1030SesRefreshToken = P000A12_A1030SesRefreshToken[0];
					n1030SesRefreshToken = P000A12_n1030SesRefreshToken[0];
					A892SesAppTokenExp = P000A12_A892SesAppTokenExp[0];
					n892SesAppTokenExp = P000A12_n892SesAppTokenExp[0];
					A534SesExtToken = P000A12_A534SesExtToken[0];
					A339SesLastURL = P000A12_A339SesLastURL[0];
					A287SesReload = P000A12_A287SesReload[0];
					A94SesEndDate = P000A12_A94SesEndDate[0];
					A87SesLastAcc = P000A12_A87SesLastAcc[0];
					A82SesSts = P000A12_A82SesSts[0];
					A276SesToken = P000A12_A276SesToken[0];
					A1138SesJson = P000A12_A1138SesJson[0];
					n1138SesJson = P000A12_n1138SesJson[0];
					A1129SesExtTokenRefresh = P000A12_A1129SesExtTokenRefresh[0];
					n1129SesExtTokenRefresh = P000A12_n1129SesExtTokenRefresh[0];
					A1128SesExtTokenExpires = P000A12_A1128SesExtTokenExpires[0];
					n1128SesExtTokenExpires = P000A12_n1128SesExtTokenExpires[0];
					A1127SesExtToken3 = P000A12_A1127SesExtToken3[0];
					n1127SesExtToken3 = P000A12_n1127SesExtToken3[0];
					A1085SesOauthScope = P000A12_A1085SesOauthScope[0];
					n1085SesOauthScope = P000A12_n1085SesOauthScope[0];
					A1084SesOauthTokenExpires = P000A12_A1084SesOauthTokenExpires[0];
					n1084SesOauthTokenExpires = P000A12_n1084SesOauthTokenExpires[0];
					A1083SesOauthTokenMaxRenew = P000A12_A1083SesOauthTokenMaxRenew[0];
					n1083SesOauthTokenMaxRenew = P000A12_n1083SesOauthTokenMaxRenew[0];
					A1093SesAutTypeName = P000A12_A1093SesAutTypeName[0];
					n1093SesAutTypeName = P000A12_n1093SesAutTypeName[0];
					A1067SesExtToken2 = P000A12_A1067SesExtToken2[0];
					n1067SesExtToken2 = P000A12_n1067SesExtToken2[0];
					A1043SesDeviceId = P000A12_A1043SesDeviceId[0];
					n1043SesDeviceId = P000A12_n1043SesDeviceId[0];
					A1031SesAppId = P000A12_A1031SesAppId[0];
					n1031SesAppId = P000A12_n1031SesAppId[0];
					A286UserGUID = P000A12_A286UserGUID[0];
					n286UserGUID = P000A12_n286UserGUID[0];
					A502SesLogin = P000A12_A502SesLogin[0];
					A85BrwId = P000A12_A85BrwId[0];
					n85BrwId = P000A12_n85BrwId[0];
					A93SesSharedData = P000A12_A93SesSharedData[0];
					A91SesLogDate = P000A12_A91SesLogDate[0];
					A90SesLogAtt = P000A12_A90SesLogAtt[0];
					A275SesTimeOut = P000A12_A275SesTimeOut[0];
					A86OpeSysId = P000A12_A86OpeSysId[0];
					n86OpeSysId = P000A12_n86OpeSysId[0];
					A84SesIPAdd = P000A12_A84SesIPAdd[0];
					A83SesURL = P000A12_A83SesURL[0];
					A259SesType = P000A12_A259SesType[0];
					A80SesDate = P000A12_A80SesDate[0];
					A1RepId = P000A12_A1RepId[0];
					// Keeps the repository id so it can be restored after the A fields are
					// rewritten.
					W1RepId = A1RepId;
					AV145GXLvl839 = 1;
					if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
					{
						// Formats the stored expiry with the language's time format (12 or 24
						// hour) and its date format.
						context.StatusMessage( "GAMTrace-RefreshToken For each OK - Token:" + A276SesToken+context.GetMessage( "  Expire:", "")+context.localUtil.TToC( A892SesAppTokenExp, 10, 5, (short)(((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0)), (short)(DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt"))), "/", ":", " "));
					}
					AV64doCommit = true;
					// Keeps the old session token. The delete and revoke cursors later use it,
					// after A276SesToken has been reused.
					AV111SesToken = A276SesToken;
					// Rejects the token when no expiry was ever stored, or when the expiry plus
					// 259200 (72 hours at the 60-per-minute scale used below) is still before now.
					// Example: an expiry four days ago fails, and one a day ago passes on to the
					// count check.
					if ( (DateTime.MinValue==A892SesAppTokenExp) || (DateTimeUtil.TAdd(A892SesAppTokenExp,259200)<AV27Now) )
					{
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = 103;
						AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context, AV14Error.gxTpr_Code);
						AV15Errors.Add(AV14Error, 0);
						AV109isRevokedSession = true;
					}
					else
					{
						// The renew count is only read when the session has a positive renew
						// limit. A limit of 0 or less goes straight to error 103.
						AV72CntRefresh = 0;
						if ( A1083SesOauthTokenMaxRenew > 0 )
						{
							// Reads the first three characters of the presented token as a number.
							// Example: a token starting "004" gives 4. With a limit of 5 it passes
							// and becomes 5, while a count of 6 would add error 168.
							AV72CntRefresh = (short)(NumberUtil.Val( StringUtil.Substring( AV75SesRefreshToken, 1, 3), "."));
							if ( AV72CntRefresh > A1083SesOauthTokenMaxRenew )
							{
								AV14Error = new SdtErrorSDT(context);
								AV14Error.gxTpr_Code = 168;
								AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context, AV14Error.gxTpr_Code);
								AV15Errors.Add(AV14Error, 0);
							}
							else
							{
								AV72CntRefresh = (short)(AV72CntRefresh+1);
							}
						}
						else
						{
							AV14Error = new SdtErrorSDT(context);
							AV14Error.gxTpr_Code = 103;
							AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context, AV14Error.gxTpr_Code);
							AV15Errors.Add(AV14Error, 0);
						}
						// Any error from the two checks above marks the session as revoked and
						// skips renewal.
						if ( AV15Errors.Count > 0 )
						{
							AV109isRevokedSession = true;
						}
						else
						{
							S1212 ();
							// When the subroutine asks to exit, cursor 10 is closed before
							// returning so it is not left open.
							if ( returnInSub )
							{
								pr_default.close(10);
								returnInSub = true;
								return;
							}
							// After the increment the count can pass the limit. Example: limit 5,
							// presented count 5, incremented to 6, so the renewed session gets an
							// empty refresh token and cannot be refreshed again.
							if ( (AV72CntRefresh>A1083SesOauthTokenMaxRenew) || (A1083SesOauthTokenMaxRenew==0) )
							{
								AV39Session.gxTpr_Refreshtoken = "";
							}
							else
							{
								GXt_char2 = "";
								// Requests a generated token of length 15. The count prefix is
								// then added in front of it.
								new gamgeneratetoken(context ).execute( AV13CacheRepository, 15, ref  AV27Now, out  GXt_char2) ;
								// The new token is the three-digit count followed by the generated
								// token. Example: count 4 gives "004" plus the generated value.
								// StringUtil.Str(...,4,0) gives "   4", Trim gives "4", and PadL to 3
								// with "0" gives "004".
								AV39Session.gxTpr_Refreshtoken = StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(AV72CntRefresh), 4, 0)), 3, "0") + GXt_char2;
							}
							// Set before the row copy, so the old token's rows are handled after
							// the loop only if the renewal got this far.
							AV110isDeleteSession = true;
							S1312 ();
							if ( returnInSub )
							{
								pr_default.close(10);
								returnInSub = true;
								return;
							}
							// Saves every column of the current row into W fields. The A fields
							// are then rewritten with the new session values for the write and
							// restored afterwards.
							W1RepId = A1RepId;
							W276SesToken = A276SesToken;
							W502SesLogin = A502SesLogin;
							W80SesDate = A80SesDate;
							W82SesSts = A82SesSts;
							W259SesType = A259SesType;
							W83SesURL = A83SesURL;
							W84SesIPAdd = A84SesIPAdd;
							W1043SesDeviceId = A1043SesDeviceId;
							n1043SesDeviceId = false;
							W85BrwId = A85BrwId;
							n85BrwId = false;
							W86OpeSysId = A86OpeSysId;
							n86OpeSysId = false;
							W286UserGUID = A286UserGUID;
							n286UserGUID = false;
							W87SesLastAcc = A87SesLastAcc;
							W339SesLastURL = A339SesLastURL;
							W275SesTimeOut = A275SesTimeOut;
							W90SesLogAtt = A90SesLogAtt;
							W91SesLogDate = A91SesLogDate;
							W534SesExtToken = A534SesExtToken;
							W1067SesExtToken2 = A1067SesExtToken2;
							n1067SesExtToken2 = false;
							W892SesAppTokenExp = A892SesAppTokenExp;
							n892SesAppTokenExp = false;
							W1030SesRefreshToken = A1030SesRefreshToken;
							n1030SesRefreshToken = false;
							W1083SesOauthTokenMaxRenew = A1083SesOauthTokenMaxRenew;
							n1083SesOauthTokenMaxRenew = false;
							W1084SesOauthTokenExpires = A1084SesOauthTokenExpires;
							n1084SesOauthTokenExpires = false;
							W1031SesAppId = A1031SesAppId;
							n1031SesAppId = false;
							W1085SesOauthScope = A1085SesOauthScope;
							n1085SesOauthScope = false;
							W287SesReload = A287SesReload;
							W94SesEndDate = A94SesEndDate;
							// The new row takes AV49Token as its key; the code shown here does not
							// set AV49Token. Its status is set to "A", its last access to now, and
							// its end date is cleared.
							A276SesToken = AV49Token;
							A82SesSts = "A";
							n1043SesDeviceId = false;
							n85BrwId = false;
							n86OpeSysId = false;
							n286UserGUID = false;
							A87SesLastAcc = AV27Now;
							A339SesLastURL = StringUtil.Trim( AV8CurrentURL);
							A534SesExtToken = AV43SessionPar.gxTpr_Accesstoken;
							n1067SesExtToken2 = false;
							// The new expiry is now plus the session's expiry setting times 60.
							// Example: a setting of 30 adds 1800 seconds.
							A892SesAppTokenExp = DateTimeUtil.TAdd( AV27Now, 60*(A1084SesOauthTokenExpires));
							n892SesAppTokenExp = false;
							A1030SesRefreshToken = StringUtil.Trim( AV39Session.gxTpr_Refreshtoken);
							n1030SesRefreshToken = false;
							n1083SesOauthTokenMaxRenew = false;
							n1084SesOauthTokenExpires = false;
							n1031SesAppId = false;
							n1085SesOauthScope = false;
							A287SesReload = false;
							A94SesEndDate = DateTime.MinValue;
							// AV39Session is filled from the A fields while they still hold the
							// new values, before they are restored.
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
							// The type is looked up by the stored authentication type name. Only
							// the returned type is copied into the session.
							new gamvalidrepositoryauthenticationtype(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Authenticationtypename, out  AV113AuthenticationType, out  AV117isValidAuthType) ;
							AV39Session.gxTpr_Authenticationtype = AV113AuthenticationType.gxTpr_Type;
							GXt_char2 = "";
							// The external token is built from the two stored parts and returned
							// through GXt_char2.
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
							// The session is anonymous only when the trimmed user GUID equals the
							// repository's anonymous user GUID.
							if ( StringUtil.StrCmp(StringUtil.Trim( A286UserGUID), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 )
							{
								AV39Session.gxTpr_Isanonymous = true;
							}
							else
							{
								AV39Session.gxTpr_Isanonymous = false;
							}
							AV54UserGUID = StringUtil.Trim( A286UserGUID);
							/* Using cursor P000A13 */
							pr_default.execute(11, new Object[] {A1RepId, A276SesToken, A80SesDate, A82SesSts, A259SesType, A83SesURL, A84SesIPAdd, n86OpeSysId, A86OpeSysId, A87SesLastAcc, A275SesTimeOut, A90SesLogAtt, A91SesLogDate, A94SesEndDate, A287SesReload, n85BrwId, A85BrwId, A339SesLastURL, A502SesLogin, A534SesExtToken, n286UserGUID, A286UserGUID, n892SesAppTokenExp, A892SesAppTokenExp, n1030SesRefreshToken, A1030SesRefreshToken, n1031SesAppId, A1031SesAppId, n1043SesDeviceId, A1043SesDeviceId, n1067SesExtToken2, A1067SesExtToken2, n1093SesAutTypeName, A1093SesAutTypeName, n1083SesOauthTokenMaxRenew, A1083SesOauthTokenMaxRenew, n1084SesOauthTokenExpires, A1084SesOauthTokenExpires, n1085SesOauthScope, A1085SesOauthScope, n1128SesExtTokenExpires, A1128SesExtTokenExpires, n1129SesExtTokenRefresh, A1129SesExtTokenRefresh, A93SesSharedData, n1127SesExtToken3, A1127SesExtToken3, n1138SesJson, A1138SesJson});
							pr_default.close(11);
							// Marks the Session table as changed in the smart cache so that cached
							// reads are refreshed.
							dsDefault.SmartCacheProvider.SetUpdated("Session");
							// Status 1 records the GXM_noupdate message in Gx_emsg and sets
							// Gx_err, but the method carries on.
							if ( (pr_default.getStatus(11) == 1) )
							{
								context.Gx_err = 1;
								Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
							}
							else
							{
								context.Gx_err = 0;
								Gx_emsg = "";
							}
							// Restores the old values, so that the child cursors below search by
							// the old token.
							A1RepId = W1RepId;
							A276SesToken = W276SesToken;
							A502SesLogin = W502SesLogin;
							A80SesDate = W80SesDate;
							A82SesSts = W82SesSts;
							A259SesType = W259SesType;
							A83SesURL = W83SesURL;
							A84SesIPAdd = W84SesIPAdd;
							A1043SesDeviceId = W1043SesDeviceId;
							n1043SesDeviceId = false;
							A85BrwId = W85BrwId;
							n85BrwId = false;
							A86OpeSysId = W86OpeSysId;
							n86OpeSysId = false;
							A286UserGUID = W286UserGUID;
							n286UserGUID = false;
							A87SesLastAcc = W87SesLastAcc;
							A339SesLastURL = W339SesLastURL;
							A275SesTimeOut = W275SesTimeOut;
							A90SesLogAtt = W90SesLogAtt;
							A91SesLogDate = W91SesLogDate;
							A534SesExtToken = W534SesExtToken;
							A1067SesExtToken2 = W1067SesExtToken2;
							n1067SesExtToken2 = false;
							A892SesAppTokenExp = W892SesAppTokenExp;
							n892SesAppTokenExp = false;
							A1030SesRefreshToken = W1030SesRefreshToken;
							n1030SesRefreshToken = false;
							A1083SesOauthTokenMaxRenew = W1083SesOauthTokenMaxRenew;
							n1083SesOauthTokenMaxRenew = false;
							A1084SesOauthTokenExpires = W1084SesOauthTokenExpires;
							n1084SesOauthTokenExpires = false;
							A1031SesAppId = W1031SesAppId;
							n1031SesAppId = false;
							A1085SesOauthScope = W1085SesOauthScope;
							n1085SesOauthScope = false;
							A287SesReload = W287SesReload;
							A94SesEndDate = W94SesEndDate;
							/* Using cursor P000A14 */
							pr_default.execute(12, new Object[] {A1RepId, A276SesToken});
							// For each SessionLogAtt row of the old token, writes a copy keyed by
							// the new token, then restores the old token before reading the next
							// row.
							while ( (pr_default.getStatus(12) != 101) )
							{
								A96SesAttQtyLog = P000A14_A96SesAttQtyLog[0];
								A95SesAttUserLog = P000A14_A95SesAttUserLog[0];
								W1RepId = A1RepId;
								W276SesToken = A276SesToken;
								W1RepId = A1RepId;
								W276SesToken = A276SesToken;
								W95SesAttUserLog = A95SesAttUserLog;
								W96SesAttQtyLog = A96SesAttQtyLog;
								A276SesToken = AV49Token;
								/* Using cursor P000A15 */
								pr_default.execute(13, new Object[] {A1RepId, A276SesToken, A95SesAttUserLog, A96SesAttQtyLog});
								pr_default.close(13);
								dsDefault.SmartCacheProvider.SetUpdated("SessionLogAtt");
								if ( (pr_default.getStatus(13) == 1) )
								{
									context.Gx_err = 1;
									Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
								}
								else
								{
									context.Gx_err = 0;
									Gx_emsg = "";
								}
								A1RepId = W1RepId;
								A276SesToken = W276SesToken;
								A95SesAttUserLog = W95SesAttUserLog;
								A96SesAttQtyLog = W96SesAttQtyLog;
								A1RepId = W1RepId;
								A276SesToken = W276SesToken;
								pr_default.readNext(12);
							}
							pr_default.close(12);
							/* Using cursor P000A16 */
							pr_default.execute(14, new Object[] {A1RepId, A276SesToken});
							// Same copy pattern for SessionLog rows, which carry the log GUID,
							// time, type and a nullable detail.
							while ( (pr_default.getStatus(14) != 101) )
							{
								A1119SesLogDetail = P000A16_A1119SesLogDetail[0];
								n1119SesLogDetail = P000A16_n1119SesLogDetail[0];
								A1118SesLogType = P000A16_A1118SesLogType[0];
								A1122SesLogDateTime = P000A16_A1122SesLogDateTime[0];
								A1114SesLogGuid = P000A16_A1114SesLogGuid[0];
								W1RepId = A1RepId;
								W276SesToken = A276SesToken;
								W1RepId = A1RepId;
								W276SesToken = A276SesToken;
								W1114SesLogGuid = A1114SesLogGuid;
								W1122SesLogDateTime = A1122SesLogDateTime;
								W1118SesLogType = A1118SesLogType;
								W1119SesLogDetail = A1119SesLogDetail;
								n1119SesLogDetail = false;
								A276SesToken = AV49Token;
								n1119SesLogDetail = false;
								/* Using cursor P000A17 */
								pr_default.execute(15, new Object[] {A1RepId, A276SesToken, A1114SesLogGuid, A1122SesLogDateTime, A1118SesLogType, n1119SesLogDetail, A1119SesLogDetail});
								pr_default.close(15);
								dsDefault.SmartCacheProvider.SetUpdated("SessionLog");
								if ( (pr_default.getStatus(15) == 1) )
								{
									context.Gx_err = 1;
									Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
								}
								else
								{
									context.Gx_err = 0;
									Gx_emsg = "";
								}
								A1RepId = W1RepId;
								A276SesToken = W276SesToken;
								A1114SesLogGuid = W1114SesLogGuid;
								A1122SesLogDateTime = W1122SesLogDateTime;
								A1118SesLogType = W1118SesLogType;
								A1119SesLogDetail = W1119SesLogDetail;
								n1119SesLogDetail = false;
								A1RepId = W1RepId;
								A276SesToken = W276SesToken;
								pr_default.readNext(14);
							}
							pr_default.close(14);
						}
					}
					/* Exiting from a For First loop. */
					break;
				}
				pr_default.close(10);
				// No row matched the repository, application and token, so error 101 is added.
				if ( AV145GXLvl839 == 0 )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 101;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context, AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 0);
				}
				// Any error skips deletion. A refused renewal, which sets the revoke flag alongside
				// an error, revokes the old session in the branch below.
				if ( AV15Errors.Count == 0 )
				{
					// Runs only after a successful renewal. It finds the first session matching
					// the repository and the old token, then runs three cursors keyed by it
					// against SessionLogAtt, SessionLog and Session.
					if ( AV110isDeleteSession )
					{
						AV133Sessions_1_Repositoryid = AV35RepositoryId;
						AV134Sessions_2_Token = AV111SesToken;
						/* Using cursor P000A18 */
						pr_default.execute(16, new Object[] {AV133Sessions_1_Repositoryid, AV134Sessions_2_Token, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
						while ( (pr_default.getStatus(16) != 101) )
						{
							A276SesToken = P000A18_A276SesToken[0];
							A1RepId = P000A18_A1RepId[0];
							/* Using cursor P000A19 */
							pr_default.execute(17, new Object[] {A1RepId, A276SesToken});
							pr_default.close(17);
							dsDefault.SmartCacheProvider.SetUpdated("SessionLogAtt");
							/* Using cursor P000A20 */
							pr_default.execute(18, new Object[] {A1RepId, A276SesToken});
							pr_default.close(18);
							dsDefault.SmartCacheProvider.SetUpdated("SessionLog");
							/* Using cursor P000A21 */
							pr_default.execute(19, new Object[] {A1RepId, A276SesToken});
							pr_default.close(19);
							dsDefault.SmartCacheProvider.SetUpdated("Session");
							/* Exiting from a For First loop. */
							break;
						}
						pr_default.close(16);
					}
					// Passes now and AV100SesLastAcc to cursor 20 for the session that has the old
					// token.
					if ( AV109isRevokedSession )
					{
						AV133Sessions_1_Repositoryid = AV35RepositoryId;
						AV134Sessions_2_Token = AV111SesToken;
						/* Using cursor P000A22 */
						pr_default.execute(20, new Object[] {AV27Now, AV100SesLastAcc, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
						pr_default.close(20);
						dsDefault.SmartCacheProvider.SetUpdated("Session");
					}
					// The two follow-up subroutines run only when no error was collected. Either
					// one can end the method through returnInSub.
					S141 ();
					if (returnInSub) return;
					S151 ();
					if (returnInSub) return;
				}
				else if ( AV109isRevokedSession )
				{
					AV133Sessions_1_Repositoryid = AV35RepositoryId;
					AV134Sessions_2_Token = AV111SesToken;
					/* Using cursor P000A22 */
					pr_default.execute(20, new Object[] {AV27Now, AV100SesLastAcc, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
					pr_default.close(20);
					dsDefault.SmartCacheProvider.SetUpdated("Session");
				}
			}
			else
			{
				// Reached when the token is blank, the session type is not 3, or the application
				// id is zero.
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 101;
				AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context, AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
			}
		}

	}
}
