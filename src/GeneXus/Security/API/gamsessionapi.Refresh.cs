/*
 * Renews a session from a refresh token. When the request carries a non-blank refresh token,
 * session type 3 and a non-zero application id, S141 finds the session row for that repository,
 * application and token. It checks the expiry and the renewal count, then issues a new session
 * token and possibly a new refresh token. It copies the session and its child rows under the new
 * token, deletes the old rows, and builds AV39Session for saving. Errors collect in AV15Errors,
 * and a refused renewal marks the stored session as revoked instead. The routine shares the class
 * fields (AV13CacheRepository, AV43SessionPar, AV27Now, AV39Session, returnInSub) and the
 * pr_default cursors with the other routines it calls.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using System.Xml.Serialization;
using GeneXus.Security.SecurityAPICommons.GeneXusJWT;
using GeneXus.Security.Common.GeneXusCryptography.LDAP;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API
{
	public partial class gamsessionapi : GXProcedure
	{
		/// <summary>
		/// Runs the refresh. If a precondition fails or no row matches, it adds error 101. If
		/// renewal is refused, it adds error 103 or 168 and revokes the session. Otherwise it
		/// writes the renewed session and saves AV39Session.
		/// </summary>
		protected void S141( )
		{
			/* 'REFRESH' Routine */
			returnInSub = false;
			// Trace output is written only when the cached repository has tracing enabled.
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==RefreshToken ++++++" );
				context.StatusMessage( "GAMTrace-RefreshToken:" + AV43SessionPar.gxTpr_Refreshtoken + "  Type:" + StringUtil.Str( (decimal)(AV66SessionType), 2, 0) + "  AppId:" + StringUtil.Str( (decimal)(AV43SessionPar.gxTpr_Applicationid), 12, 0) );
			}
			// Precondition: a non-blank refresh token, session type 3 and a non-zero application
			// id. Anything else falls to error 101 at the end.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Refreshtoken)) && ( AV66SessionType == 3 ) && ( AV43SessionPar.gxTpr_Applicationid != 0 ) )
			{
				AV35RepositoryId = AV13CacheRepository.gxTpr_Id;
				AV75SesRefreshToken = StringUtil.Trim( AV43SessionPar.gxTpr_Refreshtoken);
				// Both flags start false and decide the cleanup after the cursor loop: delete the
				// old rows or mark them revoked.
				AV109isRevokedSession = false;
				AV110isDeleteSession = false;
				// Stays 0 unless the cursor returns a row, which is how "no matching session" is
				// detected later.
				AV162GXLvl745 = 0;
				/* Using cursor P000A4 */
				pr_default.execute(2, new Object[] {AV35RepositoryId, AV43SessionPar.gxTpr_Applicationid, AV75SesRefreshToken});
				while ( (pr_default.getStatus(2) != 101) )
				{
					// Copies every column of the current row into the A fields. The later write
					// and restore depend on each one being loaded here.
					A1030SesRefreshToken = P000A4_A1030SesRefreshToken[0];
					n1030SesRefreshToken = P000A4_n1030SesRefreshToken[0];
					A892SesAppTokenExp = P000A4_A892SesAppTokenExp[0];
					n892SesAppTokenExp = P000A4_n892SesAppTokenExp[0];
					A339SesLastURL = P000A4_A339SesLastURL[0];
					A287SesReload = P000A4_A287SesReload[0];
					A94SesEndDate = P000A4_A94SesEndDate[0];
					A87SesLastAcc = P000A4_A87SesLastAcc[0];
					A82SesSts = P000A4_A82SesSts[0];
					A276SesToken = P000A4_A276SesToken[0];
					A1139SesEndedByOtherLogin = P000A4_A1139SesEndedByOtherLogin[0];
					n1139SesEndedByOtherLogin = P000A4_n1139SesEndedByOtherLogin[0];
					A1152SesOTPExpire = P000A4_A1152SesOTPExpire[0];
					n1152SesOTPExpire = P000A4_n1152SesOTPExpire[0];
					A1150SesOTP = P000A4_A1150SesOTP[0];
					n1150SesOTP = P000A4_n1150SesOTP[0];
					A1151SesIdToken = P000A4_A1151SesIdToken[0];
					n1151SesIdToken = P000A4_n1151SesIdToken[0];
					A1138SesJson = P000A4_A1138SesJson[0];
					n1138SesJson = P000A4_n1138SesJson[0];
					A1129SesExtTokenRefresh = P000A4_A1129SesExtTokenRefresh[0];
					n1129SesExtTokenRefresh = P000A4_n1129SesExtTokenRefresh[0];
					A1128SesExtTokenExpires = P000A4_A1128SesExtTokenExpires[0];
					n1128SesExtTokenExpires = P000A4_n1128SesExtTokenExpires[0];
					A1127SesExtToken3 = P000A4_A1127SesExtToken3[0];
					n1127SesExtToken3 = P000A4_n1127SesExtToken3[0];
					A1085SesOauthScope = P000A4_A1085SesOauthScope[0];
					n1085SesOauthScope = P000A4_n1085SesOauthScope[0];
					A1084SesOauthTokenExpires = P000A4_A1084SesOauthTokenExpires[0];
					n1084SesOauthTokenExpires = P000A4_n1084SesOauthTokenExpires[0];
					A1083SesOauthTokenMaxRenew = P000A4_A1083SesOauthTokenMaxRenew[0];
					n1083SesOauthTokenMaxRenew = P000A4_n1083SesOauthTokenMaxRenew[0];
					A1093SesAutTypeName = P000A4_A1093SesAutTypeName[0];
					n1093SesAutTypeName = P000A4_n1093SesAutTypeName[0];
					A1067SesExtToken2 = P000A4_A1067SesExtToken2[0];
					n1067SesExtToken2 = P000A4_n1067SesExtToken2[0];
					A1043SesDeviceId = P000A4_A1043SesDeviceId[0];
					n1043SesDeviceId = P000A4_n1043SesDeviceId[0];
					A1031SesAppId = P000A4_A1031SesAppId[0];
					n1031SesAppId = P000A4_n1031SesAppId[0];
					A286UserGUID = P000A4_A286UserGUID[0];
					n286UserGUID = P000A4_n286UserGUID[0];
					A534SesExtToken = P000A4_A534SesExtToken[0];
					A502SesLogin = P000A4_A502SesLogin[0];
					A85BrwId = P000A4_A85BrwId[0];
					n85BrwId = P000A4_n85BrwId[0];
					A93SesSharedData = P000A4_A93SesSharedData[0];
					A91SesLogDate = P000A4_A91SesLogDate[0];
					A90SesLogAtt = P000A4_A90SesLogAtt[0];
					A275SesTimeOut = P000A4_A275SesTimeOut[0];
					A86OpeSysId = P000A4_A86OpeSysId[0];
					n86OpeSysId = P000A4_n86OpeSysId[0];
					A84SesIPAdd = P000A4_A84SesIPAdd[0];
					A83SesURL = P000A4_A83SesURL[0];
					A259SesType = P000A4_A259SesType[0];
					A80SesDate = P000A4_A80SesDate[0];
					A1RepId = P000A4_A1RepId[0];
					W1RepId = A1RepId;
					AV162GXLvl745 = 1;
					if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
					{
						// The time format follows the language's "time_fmt" property, so the trace
						// shows 12- or 24-hour time.
						context.StatusMessage( "GAMTrace-RefreshToken For each OK - Token:" + A276SesToken + "  Expire:" + context.localUtil.TToC( A892SesAppTokenExp, 10, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), 1, "/", ":", " ") );
					}
					AV64doCommit = true;
					// The old token is kept because A276SesToken is swapped for the new token
					// further down, and the final delete or revoke must target the old row.
					AV111SesToken = A276SesToken;
					GXt_int6 = AV138Minutes;
					new gamgettimeoutelement(context ).execute(  "tokenrefresh", out  GXt_int6) ;
					AV138Minutes = GXt_int6;
					// A refresh is allowed until the stored expiry plus the "tokenrefresh" timeout
					// in minutes, converted to seconds. For example, an expiry of 10:00 with 30
					// minutes allows a refresh until 10:30. A missing expiry (MinValue) is always
					// refused with error 103.
					if ( (DateTime.MinValue==A892SesAppTokenExp) || DateTimeUtil.TAdd( A892SesAppTokenExp, 60*AV138Minutes) < AV27Now )
					{
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = 103;
						AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
						AV15Errors.Add(AV14Error, 0);
						AV109isRevokedSession = true;
					}
					else
					{
						AV72CntRefresh = 0;
						if ( A1083SesOauthTokenMaxRenew > 0 )
						{
							// The renewal count is read from the first three characters of the
							// refresh token. For example, a token starting "004" gives 4, and with
							// a maximum of 5 the count becomes 5. A token starting "006" with a
							// maximum of 5 is refused with error 168.
							AV72CntRefresh = (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( AV75SesRefreshToken, 1, 3), "."), 18, MidpointRounding.ToEven));
							if ( AV72CntRefresh > A1083SesOauthTokenMaxRenew )
							{
								AV14Error = new SdtErrorSDT(context);
								AV14Error.gxTpr_Code = 168;
								AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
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
							AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
							AV15Errors.Add(AV14Error, 0);
						}
						// Any error here, including one present before this routine, marks the
						// session as revoked rather than renewed.
						if ( AV15Errors.Count > 0 )
						{
							AV109isRevokedSession = true;
						}
						else
						{
							// S154 may set returnInSub. Cursor 2 is closed before leaving so it is
							// not left open.
							S154 ();
							if ( returnInSub )
							{
								pr_default.close(2);
								return;
							}
							// The count can exceed the maximum only when it started equal to it.
							// For example, with "005" and a maximum of 5 the count becomes 6, so
							// the renewed session gets no refresh token and cannot be refreshed
							// again.
							if ( ( AV72CntRefresh > A1083SesOauthTokenMaxRenew ) || ( A1083SesOauthTokenMaxRenew == 0 ) )
							{
								AV39Session.gxTpr_Refreshtoken = "";
							}
							else
							{
								GXt_char1 = "";
								new gamgeneraterefreshtoken(context ).execute( AV13CacheRepository,  AV72CntRefresh, out  GXt_char1) ;
								AV39Session.gxTpr_Refreshtoken = GXt_char1;
							}
							// Once renewal goes ahead, the old session rows are scheduled for
							// deletion after the cursor is closed.
							AV110isDeleteSession = true;
							GXt_char1 = AV49Token;
							// AV27Now is passed by reference, so the generator may change the time
							// that later expiry and last-access values use.
							new gamgeneratetoken(context ).execute( AV13CacheRepository, 115, ref AV27Now, out  GXt_char1) ;
							AV49Token = GXt_char1;
							// Saves every current-row value in the W fields so the A fields can be
							// restored after they are overwritten for the write below.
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
							W1030SesRefreshToken = A1030SesRefreshToken;
							n1030SesRefreshToken = false;
							W892SesAppTokenExp = A892SesAppTokenExp;
							n892SesAppTokenExp = false;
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
							// Overwrites the A fields with the renewed values: the new token,
							// status "A", the last access and URL, the refresh token, a fresh
							// expiry, and a cleared reload flag and end date. Clearing the n flags
							// makes the write store these values instead of NULL.
							A276SesToken = AV49Token;
							A82SesSts = "A";
							n1043SesDeviceId = false;
							n85BrwId = false;
							n86OpeSysId = false;
							n286UserGUID = false;
							A87SesLastAcc = AV27Now;
							A339SesLastURL = StringUtil.Trim( AV8CurrentURL);
							n1067SesExtToken2 = false;
							A1030SesRefreshToken = StringUtil.Trim( AV39Session.gxTpr_Refreshtoken);
							n1030SesRefreshToken = false;
							// The new expiry is AV27Now plus 60 times the OAuth token-expire
							// setting, in seconds. For example, a setting of 15 gives AV27Now plus
							// 900 seconds.
							A892SesAppTokenExp = DateTimeUtil.TAdd( AV27Now, 60*A1084SesOauthTokenExpires);
							n892SesAppTokenExp = false;
							n1083SesOauthTokenMaxRenew = false;
							n1084SesOauthTokenExpires = false;
							n1031SesAppId = false;
							n1085SesOauthScope = false;
							A287SesReload = false;
							A94SesEndDate = DateTime.MinValue;
							// The stored session JSON supplies the initial properties and the SSO
							// REST token used below.
							AV135GAMSessionJSON_SDT.FromJSonString(A1138SesJson, null);
							AV39Session.gxTpr_Token = StringUtil.Trim( A276SesToken);
							AV39Session.gxTpr_Date = A80SesDate;
							AV39Session.gxTpr_Type = A259SesType;
							AV39Session.gxTpr_Status = A82SesSts;
							AV39Session.gxTpr_Initialurl = StringUtil.Trim( A83SesURL);
							AV39Session.gxTpr_Initialipaddress = StringUtil.Trim( A84SesIPAdd);
							AV39Session.gxTpr_Initialdeviceid = StringUtil.Trim( A1043SesDeviceId);
							AV39Session.gxTpr_Initialproperties = AV135GAMSessionJSON_SDT.gxTpr_Initialproperties;
							AV39Session.gxTpr_Browserid = A85BrwId;
							AV39Session.gxTpr_Operatingsystemid = A86OpeSysId;
							AV39Session.gxTpr_Loginretrycount = A90SesLogAtt;
							AV39Session.gxTpr_Logindate = A91SesLogDate;
							AV39Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout = (int)(A275SesTimeOut);
							AV39Session.gxTpr_Authenticatedlogin = StringUtil.Trim( A502SesLogin);
							AV39Session.gxTpr_Authenticationtypename = StringUtil.Trim( A1093SesAutTypeName);
							GXt_char1 = AV39Session.gxTpr_Authenticationtypename;
							// Validates the stored authentication type name against the
							// repository. The name may be rewritten through the ref argument
							// before it is stored back.
							new gamvalidrepositoryauthenticationtype(context ).execute(  AV13CacheRepository,  true, out  AV154MasterAuthRepositoryGUID, ref  GXt_char1, out  AV113AuthenticationType, out  AV117isValidAuthType) ;
							AV39Session.gxTpr_Authenticationtypename = GXt_char1;
							AV39Session.gxTpr_Authenticationtype = AV113AuthenticationType.gxTpr_Type;
							AV39Session.gxTpr_Parenttoken = StringUtil.Trim( A534SesExtToken);
							GXt_char1 = "";
							new gamexternaltokencompose(context ).execute( A1067SesExtToken2, A1127SesExtToken3, out  GXt_char1) ;
							AV39Session.gxTpr_Externaltoken = GXt_char1;
							AV39Session.gxTpr_Externalexpires = A1128SesExtTokenExpires;
							AV39Session.gxTpr_Externalrefreshtoken = StringUtil.Trim( A1129SesExtTokenRefresh);
							AV39Session.gxTpr_Idtoken = A1151SesIdToken;
							// When the stored JSON carries an SSO REST token, a server-side token
							// is built from the session and parent tokens. Otherwise a client-side
							// token is built from the external token.
							if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV135GAMSessionJSON_SDT.gxTpr_Tokenssorest)) )
							{
								GXt_char1 = "";
								new gamgenerateexternaltokenssorestserver(context ).execute( AV13CacheRepository,  AV39Session.gxTpr_Token,  AV39Session.gxTpr_Parenttoken,  AV135GAMSessionJSON_SDT.gxTpr_Tokenssorest, out  GXt_char1) ;
								AV39Session.gxTpr_Ssoresttoken = GXt_char1;
							}
							else
							{
								GXt_char1 = "";
								new gamgenerateexternaltokenssorestclient(context ).execute( AV13CacheRepository,  AV39Session.gxTpr_Externaltoken, out  GXt_char1) ;
								AV39Session.gxTpr_Ssoresttoken = GXt_char1;
							}
							AV39Session.gxTpr_Refreshtoken = StringUtil.Trim( A1030SesRefreshToken);
							AV39Session.gxTpr_Applicationid = A1031SesAppId;
							AV39Session.gxTpr_Scope = StringUtil.Trim( A1085SesOauthScope);
							AV39Session.gxTpr_Expires = A892SesAppTokenExp;
							AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations = A1083SesOauthTokenMaxRenew;
							AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire = A1084SesOauthTokenExpires;
							AV39Session.gxTpr_Ended = A94SesEndDate;
							// Isended follows A94SesEndDate, which was just reset, so the renewed
							// session is not flagged as ended.
							if ( ! ( (DateTime.MinValue==A94SesEndDate) ) )
							{
								AV39Session.gxTpr_Isended = true;
							}
							else
							{
								AV39Session.gxTpr_Isended = false;
							}
							AV39Session.gxTpr_Lastaccess = A87SesLastAcc;
							AV39Session.gxTpr_Lasturl = StringUtil.Trim( A339SesLastURL);
							AV39Session.gxTpr_Lastaccessdb = A87SesLastAcc;
							AV39Session.gxTpr_Sessionindb = true;
							// Captured before the A fields are restored, because it decides the
							// anonymous flag further down.
							AV54UserGUID = StringUtil.Trim( A286UserGUID);
							/* Using cursor P000A5 */
							pr_default.execute(3, new Object[] {A1RepId, A276SesToken, A80SesDate, A82SesSts, A259SesType, A83SesURL, A84SesIPAdd, n86OpeSysId, A86OpeSysId, A87SesLastAcc, A275SesTimeOut, A90SesLogAtt, A91SesLogDate, A93SesSharedData, A94SesEndDate, A287SesReload, n85BrwId, A85BrwId, A339SesLastURL, A502SesLogin, A534SesExtToken, n286UserGUID, A286UserGUID, n892SesAppTokenExp, A892SesAppTokenExp, n1030SesRefreshToken, A1030SesRefreshToken, n1031SesAppId, A1031SesAppId, n1043SesDeviceId, A1043SesDeviceId, n1067SesExtToken2, A1067SesExtToken2, n1093SesAutTypeName, A1093SesAutTypeName, n1083SesOauthTokenMaxRenew, A1083SesOauthTokenMaxRenew, n1084SesOauthTokenExpires, A1084SesOauthTokenExpires, n1085SesOauthScope, A1085SesOauthScope, n1127SesExtToken3, A1127SesExtToken3, n1128SesExtTokenExpires, A1128SesExtTokenExpires, n1129SesExtTokenRefresh, A1129SesExtTokenRefresh, n1138SesJson, A1138SesJson, n1151SesIdToken, A1151SesIdToken, n1150SesOTP, A1150SesOTP, n1152SesOTPExpire, A1152SesOTPExpire, n1139SesEndedByOtherLogin, A1139SesEndedByOtherLogin});
							pr_default.close(3);
							// Marks the Session table as updated so cached reads of it are
							// refreshed.
							pr_default.SmartCacheProvider.SetUpdated("Session");
							// Status 1 is recorded as a "no update" error in context.Gx_err.
							// Processing still continues.
							if ( (pr_default.getStatus(3) == 1) )
							{
								context.Gx_err = 1;
								Gx_emsg = context.GetMessage( "GXM_noupdate", "");
							}
							else
							{
								context.Gx_err = 0;
								Gx_emsg = "";
							}
							// Restores the original row values, so A276SesToken again holds the
							// old token for the child-row copies that follow.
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
							A1030SesRefreshToken = W1030SesRefreshToken;
							n1030SesRefreshToken = false;
							A892SesAppTokenExp = W892SesAppTokenExp;
							n892SesAppTokenExp = false;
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
							// The session counts as anonymous when its user GUID equals the
							// repository's anonymous user GUID.
							if ( StringUtil.StrCmp(AV54UserGUID, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 )
							{
								AV39Session.gxTpr_Isanonymous = true;
							}
							else
							{
								AV39Session.gxTpr_Isanonymous = false;
							}
							/* Using cursor P000A6 */
							pr_default.execute(4, new Object[] {A1RepId, A276SesToken});
							while ( (pr_default.getStatus(4) != 101) )
							{
								A96SesAttQtyLog = P000A6_A96SesAttQtyLog[0];
								A95SesAttUserLog = P000A6_A95SesAttUserLog[0];
								W1RepId = A1RepId;
								W276SesToken = A276SesToken;
								W1RepId = A1RepId;
								W276SesToken = A276SesToken;
								W95SesAttUserLog = A95SesAttUserLog;
								W96SesAttQtyLog = A96SesAttQtyLog;
								A276SesToken = AV49Token;
								/* Using cursor P000A7 */
								pr_default.execute(5, new Object[] {A1RepId, A276SesToken, A95SesAttUserLog, A96SesAttQtyLog});
								pr_default.close(5);
								pr_default.SmartCacheProvider.SetUpdated("SessionLogAtt");
								if ( (pr_default.getStatus(5) == 1) )
								{
									context.Gx_err = 1;
									Gx_emsg = context.GetMessage( "GXM_noupdate", "");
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
								pr_default.readNext(4);
							}
							pr_default.close(4);
							/* Using cursor P000A8 */
							pr_default.execute(6, new Object[] {A1RepId, A276SesToken});
							while ( (pr_default.getStatus(6) != 101) )
							{
								A1119SesLogDetail = P000A8_A1119SesLogDetail[0];
								n1119SesLogDetail = P000A8_n1119SesLogDetail[0];
								A1118SesLogType = P000A8_A1118SesLogType[0];
								A1122SesLogDateTime = P000A8_A1122SesLogDateTime[0];
								A1114SesLogGuid = P000A8_A1114SesLogGuid[0];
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
								/* Using cursor P000A9 */
								pr_default.execute(7, new Object[] {A1RepId, A276SesToken, A1114SesLogGuid, A1122SesLogDateTime, A1118SesLogType, n1119SesLogDetail, A1119SesLogDetail});
								pr_default.close(7);
								pr_default.SmartCacheProvider.SetUpdated("SessionLog");
								if ( (pr_default.getStatus(7) == 1) )
								{
									context.Gx_err = 1;
									Gx_emsg = context.GetMessage( "GXM_noupdate", "");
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
								pr_default.readNext(6);
							}
							pr_default.close(6);
						}
					}
					// Only the first matching session row is processed.
					break;
				}
				pr_default.close(2);
				// No row matched the repository, application and refresh token, so error 101 is
				// added.
				if ( AV162GXLvl745 == 0 )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 101;
					AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 0);
				}
				if ( AV15Errors.Count == 0 )
				{
					// Deletes the old session's login-attempt rows and log rows before the session
					// row itself, using the token saved before the swap.
					if ( AV110isDeleteSession )
					{
						AV158Sessions_1_repositoryid = AV35RepositoryId;
						AV159Sessions_2_token = AV111SesToken;
						/* Using cursor P000A10 */
						pr_default.execute(8, new Object[] {AV158Sessions_1_repositoryid, AV159Sessions_2_token});
						while ( (pr_default.getStatus(8) != 101) )
						{
							A276SesToken = P000A10_A276SesToken[0];
							A1RepId = P000A10_A1RepId[0];
							/* Using cursor P000A11 */
							pr_default.execute(9, new Object[] {A1RepId, A276SesToken});
							pr_default.close(9);
							pr_default.SmartCacheProvider.SetUpdated("SessionLogAtt");
							/* Using cursor P000A12 */
							pr_default.execute(10, new Object[] {A1RepId, A276SesToken});
							pr_default.close(10);
							pr_default.SmartCacheProvider.SetUpdated("SessionLog");
							/* Using cursor P000A13 */
							pr_default.execute(11, new Object[] {A1RepId, A276SesToken});
							pr_default.close(11);
							pr_default.SmartCacheProvider.SetUpdated("Session");
							break;
						}
						pr_default.close(8);
					}
					// A revoked session is not deleted. Instead it is updated with the current
					// time and AV100SesLastAcc. A refused renewal, which sets the revoke flag
					// alongside an error, is revoked in the branch below.
					if ( AV109isRevokedSession )
					{
						AV158Sessions_1_repositoryid = AV35RepositoryId;
						AV159Sessions_2_token = AV111SesToken;
						/* Using cursor P000A14 */
						pr_default.execute(12, new Object[] {AV27Now, AV100SesLastAcc, AV158Sessions_1_repositoryid, AV159Sessions_2_token});
						pr_default.close(12);
						pr_default.SmartCacheProvider.SetUpdated("Session");
					}
					// S121 runs only when no errors have been collected, and it may end the
					// routine through returnInSub before the web session is saved.
					S121 ();
					if (returnInSub) return;
					// The save's error list replaces AV15Errors, so the errors seen by the caller
					// are those from saving AV39Session.
					new gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
				}
				else if ( AV109isRevokedSession )
				{
					AV158Sessions_1_repositoryid = AV35RepositoryId;
					AV159Sessions_2_token = AV111SesToken;
					/* Using cursor P000A14 */
					pr_default.execute(12, new Object[] {AV27Now, AV100SesLastAcc, AV158Sessions_1_repositoryid, AV159Sessions_2_token});
					pr_default.close(12);
					pr_default.SmartCacheProvider.SetUpdated("Session");
				}
			}
			else
			{
				// Reached when a precondition fails: a blank refresh token, another session type
				// or no application id.
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 101;
				AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
			}
		}

	}

}
