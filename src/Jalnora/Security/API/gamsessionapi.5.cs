/*
 * Checks a session token against its stored Session row and then reloads the user behind it,
 * working on fields shared across this partial class. S331 reads the row by repository id and
 * token, turns its status letter and timeout or token-expiry checks into error codes in
 * AV15Errors, and copies the row into AV39Session. It then calls S311 and writes a new status back
 * to the table, runs S341, or calls gamdeletesession and S1212, depending on the outcome. S141
 * uses AV54UserGUID, which S331 sets, to load the user and roles, then calls S251. After each
 * subroutine call, the caller returns at once if returnInSub is set.
 */
using System;
using GeneXus.Encryption;
using Jalnora.Security.API.Common;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data.Cursors;
using GeneXus.DataAccess;
using Encoder = GeneXus.Encryption.Encoder;
namespace Jalnora.Security.API
{
	public partial class gamsessionapi : GXProcedure
	{
		/// <summary>
		/// The checks below run only while AV15Errors is empty, so any errors already in the list
		/// on entry skip every status and timeout check and also block the copy into AV39Session.
		/// </summary>
		protected void S331( )
		{
			/* 'VALIDDBSESSION' Routine */
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==ValidDBSession ++++++") ;
			}
			// These values are reset so nothing from an earlier call leaks into this one;
			// AV162GXLvl1711 stays 0 unless a row is found.
			AV75SesRefreshToken = "";
			AV98SesSts = "";
			AV97NEW_SesSts = "";
			AV9isSessionExist = false;
			AV31ReloadSession = false;
			AV162GXLvl1711 = 0;
			AV133Sessions_1_Repositoryid = AV35RepositoryId;
			AV134Sessions_2_Token = AV49Token;
			/* Using cursor P000A28 */
			pr_default.execute(26, new Object[] {AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
			// Status 101 means the cursor has no more rows; the break at the end of the body
			// limits processing to the first matching row.
			while ( (pr_default.getStatus(26) != 101) )
			{
				A276SesToken = P000A28_A276SesToken[0];
				A1RepId = P000A28_A1RepId[0];
				A259SesType = P000A28_A259SesType[0];
				A82SesSts = P000A28_A82SesSts[0];
				A1030SesRefreshToken = P000A28_A1030SesRefreshToken[0];
				n1030SesRefreshToken = P000A28_n1030SesRefreshToken[0];
				A87SesLastAcc = P000A28_A87SesLastAcc[0];
				A275SesTimeOut = P000A28_A275SesTimeOut[0];
				A892SesAppTokenExp = P000A28_A892SesAppTokenExp[0];
				n892SesAppTokenExp = P000A28_n892SesAppTokenExp[0];
				A84SesIPAdd = P000A28_A84SesIPAdd[0];
				A80SesDate = P000A28_A80SesDate[0];
				A83SesURL = P000A28_A83SesURL[0];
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
				A1127SesExtToken3 = P000A28_A1127SesExtToken3[0];
				n1127SesExtToken3 = P000A28_n1127SesExtToken3[0];
				A1128SesExtTokenExpires = P000A28_A1128SesExtTokenExpires[0];
				n1128SesExtTokenExpires = P000A28_n1128SesExtTokenExpires[0];
				A1129SesExtTokenRefresh = P000A28_A1129SesExtTokenRefresh[0];
				n1129SesExtTokenRefresh = P000A28_n1129SesExtTokenRefresh[0];
				A1031SesAppId = P000A28_A1031SesAppId[0];
				n1031SesAppId = P000A28_n1031SesAppId[0];
				A1085SesOauthScope = P000A28_A1085SesOauthScope[0];
				n1085SesOauthScope = P000A28_n1085SesOauthScope[0];
				A287SesReload = P000A28_A287SesReload[0];
				A286UserGUID = P000A28_A286UserGUID[0];
				n286UserGUID = P000A28_n286UserGUID[0];
				// Found-flag for the not-found check after the loop, which adds error 112 when it
				// is still 0.
				AV162GXLvl1711 = 1;
				AV9isSessionExist = true;
				AV99SesType = A259SesType;
				AV98SesSts = A82SesSts;
				AV75SesRefreshToken = StringUtil.Trim( A1030SesRefreshToken);
				AV100SesLastAcc = A87SesLastAcc;
				// Status letters map to error codes: E gives 103, F gives 21, R gives 102, D gives
				// 161, P gives 23, and anything other than A or T gives 16. D and P are added with
				// index 1 rather than 0. Because every one of these adds an error, only A and T
				// reach the later checks.
				if ( StringUtil.StrCmp(AV98SesSts, "E") == 0 )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 103;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 0);
				}
				else if ( StringUtil.StrCmp(AV98SesSts, "F") == 0 )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 21;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 0);
				}
				else if ( StringUtil.StrCmp(AV98SesSts, "R") == 0 )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 102;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 0);
				}
				else if ( StringUtil.StrCmp(AV98SesSts, "D") == 0 )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 161;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 1);
				}
				else if ( StringUtil.StrCmp(AV98SesSts, "P") == 0 )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 23;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 1);
				}
				else if ( ! ( ( StringUtil.StrCmp(AV98SesSts, "A") == 0 ) || ( StringUtil.StrCmp(AV98SesSts, "T") == 0 ) ) )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 16;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 0);
				}
				if ( AV15Errors.Count == 0 )
				{
					// Keeps the later of the stored and in-memory last-access times, ignoring an
					// unset in-memory value. For example, stored 10:00 and in-memory 10:05 give
					// 10:05.
					if ( ! (DateTime.MinValue==AV39Session.gxTpr_Lastaccess) )
					{
						if ( AV100SesLastAcc < AV39Session.gxTpr_Lastaccess )
						{
							AV100SesLastAcc = AV39Session.gxTpr_Lastaccess;
						}
					}
					// The row's own type is used here; the else branch uses the requested
					// AV66SessionType instead. T is rejected with error 16. Type 1 is
					// timeout-checked only when active. Other types fail only when the app token
					// expiry is set and AV27Now is past it.
					if ( AV63CheckAllType )
					{
						if ( StringUtil.StrCmp(AV98SesSts, "T") == 0 )
						{
							AV14Error = new SdtErrorSDT(context);
							AV14Error.gxTpr_Code = 16;
							AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
							AV15Errors.Add(AV14Error, 0);
						}
						else if ( AV99SesType == 1 )
						{
							AV24LastAccessTime = A87SesLastAcc;
							if ( StringUtil.StrCmp(AV98SesSts, "A") == 0 )
							{
								// The out argument replaces AV15Errors with the list this call
								// returns, so a non-empty result marks the session to become E.
								new gamsessionvalidtimeout(context ).execute(  A275SesTimeOut,  A87SesLastAcc, out  AV15Errors) ;
								if ( AV15Errors.Count > 0 )
								{
									AV97NEW_SesSts = "E";
								}
							}
						}
						else if ( (DateTime.MinValue==A892SesAppTokenExp) || (DateTime.MinValue==A892SesAppTokenExp) || ( AV27Now <= A892SesAppTokenExp ) )
						{
						}
						else
						{
							AV97NEW_SesSts = "E";
							AV14Error = new SdtErrorSDT(context);
							AV14Error.gxTpr_Code = 103;
							AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
							AV15Errors.Add(AV14Error, 0);
						}
					}
					else
					{
						if ( AV66SessionType == 1 )
						{
							// Only when the repository enables it, a different IP address from the
							// stored one gives error 119 and skips the timeout check.
							if ( AV13CacheRepository.gxTpr_Sessionexpiresonipchange )
							{
								if ( StringUtil.StrCmp(A84SesIPAdd, AV20IPAddress) != 0 )
								{
									AV14Error = new SdtErrorSDT(context);
									AV14Error.gxTpr_Code = 119;
									AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
									AV15Errors.Add(AV14Error, 0);
								}
							}
							if ( AV15Errors.Count == 0 )
							{
								AV24LastAccessTime = A87SesLastAcc;
								// An active session uses its stored timeout; a T session is
								// checked with the fixed value 3 against its last access time.
								if ( StringUtil.StrCmp(AV98SesSts, "A") == 0 )
								{
									AV48Timeout = A275SesTimeOut;
								}
								else
								{
									AV48Timeout = 3;
								}
								new gamsessionvalidtimeout(context ).execute(  AV48Timeout,  AV24LastAccessTime, out  AV15Errors) ;
								if ( AV15Errors.Count > 0 )
								{
									AV97NEW_SesSts = "E";
								}
							}
						}
						else if ( StringUtil.StrCmp(AV98SesSts, "T") == 0 )
						{
							AV14Error = new SdtErrorSDT(context);
							AV14Error.gxTpr_Code = 16;
							AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
							AV15Errors.Add(AV14Error, 0);
						}
						else if ( (DateTime.MinValue==A892SesAppTokenExp) || (DateTime.MinValue==A892SesAppTokenExp) || ( AV27Now <= A892SesAppTokenExp ) )
						{
						}
						else
						{
							AV97NEW_SesSts = "E";
							AV14Error = new SdtErrorSDT(context);
							AV14Error.gxTpr_Code = 103;
							AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
							AV15Errors.Add(AV14Error, 0);
						}
					}
				}
				// The session object is filled only when every check passed. AV100SesLastAcc is
				// overwritten with AV27Now, so the merged value above is not what gets stored
				// here.
				if ( AV15Errors.Count == 0 )
				{
					AV100SesLastAcc = AV27Now;
					AV39Session.gxTpr_Token = StringUtil.Trim( A276SesToken);
					AV39Session.gxTpr_Date = A80SesDate;
					// A pending new status takes priority over the stored one.
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV97NEW_SesSts)) )
					{
						AV39Session.gxTpr_Status = AV97NEW_SesSts;
					}
					else
					{
						AV39Session.gxTpr_Status = AV98SesSts;
					}
					AV39Session.gxTpr_Type = AV99SesType;
					AV39Session.gxTpr_Initialurl = StringUtil.Trim( A83SesURL);
					AV39Session.gxTpr_Initialipaddress = StringUtil.Trim( A84SesIPAdd);
					AV39Session.gxTpr_Initialdeviceid = StringUtil.Trim( A1043SesDeviceId);
					AV39Session.gxTpr_Browserid = A85BrwId;
					AV39Session.gxTpr_Operatingsystemid = A86OpeSysId;
					AV39Session.gxTpr_Lastaccess = AV100SesLastAcc;
					AV39Session.gxTpr_Lasturl = StringUtil.Trim( A339SesLastURL);
					AV39Session.gxTpr_Loginretrycount = A90SesLogAtt;
					AV39Session.gxTpr_Logindate = A91SesLogDate;
					AV39Session.gxTpr_Authenticationtypename = StringUtil.Trim( A1093SesAutTypeName);
					// The external token is rebuilt from its two stored parts.
					GXt_char2 = "";
					new gamexternaltokencompose(context ).execute(  A1067SesExtToken2,  A1127SesExtToken3, out  GXt_char2) ;
					AV39Session.gxTpr_Externaltoken = GXt_char2;
					AV39Session.gxTpr_Externalexpires = A1128SesExtTokenExpires;
					AV39Session.gxTpr_Externalrefreshtoken = StringUtil.Trim( A1129SesExtTokenRefresh);
					AV39Session.gxTpr_Expires = A892SesAppTokenExp;
					AV39Session.gxTpr_Refreshtoken = StringUtil.Trim( A1030SesRefreshToken);
					AV39Session.gxTpr_Applicationid = A1031SesAppId;
					AV39Session.gxTpr_Scope = StringUtil.Trim( A1085SesOauthScope);
					// Marks the session as loaded from the database, stamping AV27Now as the time
					// of that load.
					AV39Session.gxTpr_Sessionindb = true;
					AV39Session.gxTpr_Lastaccessdb = AV27Now;
					AV31ReloadSession = A287SesReload;
					AV54UserGUID = A286UserGUID;
				}
				break;
			}
			pr_default.close(26);
			// No row matched the repository id and token.
			if ( AV162GXLvl1711 == 0 )
			{
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 112;
				AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
			}
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-ValidDBSession - Errors:"+AV15Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-ValidDBSession - Session: "+AV39Session.ToJSonString(false));
			}
			// The write-back below runs only when a row existed, and it is skipped when S311
			// leaves either the external-token-expired or external-token-updated flag set.
			if ( AV9isSessionExist )
			{
				S311 ();
				if (returnInSub) return;
				if ( ! ( AV123isExternalTokenExpired || AV124isExternalTokenUpdated ) )
				{
					// A valid active session only gets its reload flag cleared and its last access
					// stored through cursor 27. SetUpdated flags the Session table as changed for
					// the cache provider.
					if ( ( AV15Errors.Count == 0 ) && ( StringUtil.StrCmp(AV98SesSts, "A") == 0 ) )
					{
						AV64doCommit = true;
						AV101SesReload = false;
						/*
							UPDATE RECORD ON TABLE Session

						*/
						AV133Sessions_1_Repositoryid = AV35RepositoryId;
						AV134Sessions_2_Token = AV49Token;
						/* Optimized UPDATE. */
						/* Using cursor P000A29 */
						pr_default.execute(27, new Object[] {AV101SesReload, AV39Session.gxTpr_Lastaccess, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
						/* End optimized UPDATE. */
						pr_default.close(27);
						dsDefault.SmartCacheProvider.SetUpdated("Session");
					}
					else if ( ( AV66SessionType == 1 ) && ( ( StringUtil.StrCmp(AV98SesSts, "E") == 0 ) || ( StringUtil.StrCmp(AV97NEW_SesSts, "E") == 0 ) ) )
					{
						S341 ();
						if (returnInSub) return;
					}
					else if ( ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV97NEW_SesSts)) && ( StringUtil.StrCmp(AV98SesSts, "A") == 0 ) ) || ( StringUtil.StrCmp(AV98SesSts, "T") == 0 ) )
					{
						if ( AV66SessionType == 1 )
						{
							if ( StringUtil.StrCmp(AV97NEW_SesSts, "E") != 0 )
							{
								AV97NEW_SesSts = "R";
							}
						}
						else
						{
							if ( ( StringUtil.StrCmp(AV97NEW_SesSts, "E") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( AV75SesRefreshToken)) )
							{
								AV97NEW_SesSts = "R";
							}
						}
						// Cursor 28 stores the new status, AV27Now and the session's last access;
						// then gamdeletesession and S1212 run.
						AV64doCommit = true;
						/*
							UPDATE RECORD ON TABLE Session

						*/
						AV133Sessions_1_Repositoryid = AV35RepositoryId;
						AV134Sessions_2_Token = AV49Token;
						/* Optimized UPDATE. */
						/* Using cursor P000A30 */
						pr_default.execute(28, new Object[] {AV97NEW_SesSts, AV27Now, AV39Session.gxTpr_Lastaccess, AV133Sessions_1_Repositoryid, AV134Sessions_2_Token});
						/* End optimized UPDATE. */
						pr_default.close(28);
						dsDefault.SmartCacheProvider.SetUpdated("Session");
						new gamdeletesession(context ).execute(  AV13CacheRepository) ;
						S1212 ();
						if (returnInSub) return;
					}
					else if ( ( StringUtil.StrCmp(AV98SesSts, "D") == 0 ) || ( StringUtil.StrCmp(AV98SesSts, "P") == 0 ) )
					{
						if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-ValidDBSession - DateComplete or ChangePassword - Session: "+AV39Session.ToJSonString(false));
						}
					}
					else
					{
						new gamdeletesession(context ).execute(  AV13CacheRepository) ;
						S1212 ();
						if (returnInSub) return;
					}
				}
			}
		}

		/// <summary>
		/// S141 depends on AV54UserGUID, which S331 sets from the row, so it is meaningful only
		/// after a successful S331.
		/// </summary>
		protected void S141( )
		{
			/* 'RELOADWEBSESSION' Routine */
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==ReloadWebSession ++++++") ;
			}
			// The out argument replaces AV15Errors with this call's errors.
			new gamgetuserdata(context ).execute(  AV13CacheRepository,  AV54UserGUID, out  AV52User, out  AV15Errors) ;
			// The session counts as anonymous when the user's GUID matches the repository's
			// anonymous GUID, is blank, or belongs to an auto-registered user. This flag is set
			// even when loading the user failed.
			if ( ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) || AV52User.gxTpr_Isautoregistereduser || String.IsNullOrEmpty(StringUtil.RTrim( AV52User.gxTpr_Guid)) )
			{
				AV39Session.gxTpr_Isanonymous = true;
			}
			else
			{
				AV39Session.gxTpr_Isanonymous = false;
			}
			// The user and roles are attached only when loading the user succeeded.
			if ( AV15Errors.Count == 0 )
			{
				AV39Session.gxTpr_User = AV52User;
				// The roles call replaces AV15Errors again, and S251 runs whatever that call
				// returns.
				new gamgetuserroles(context ).execute(  AV13CacheRepository,  AV52User, out  AV37Roles, out  AV15Errors) ;
				S251 ();
				if (returnInSub) return;
			}
		}

	}

}
