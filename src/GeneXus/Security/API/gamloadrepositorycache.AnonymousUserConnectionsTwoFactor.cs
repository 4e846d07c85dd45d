/*
 * Loads parts of a cached repository from the data store: it checks the anonymous user's GUID,
 * copies every connection of the repository into the cache, and builds the two-factor
 * authentication settings for one authentication type. Each routine opens a numbered cursor on
 * pr_default, copies the row into the A-prefixed fields from the matching P00CL arrays, and closes
 * the cursor before returning. The routines share AV12CacheRepository, AV29RepositoryAuth and
 * AV15Errors, so these must be set before any routine runs. S131 reports failure by setting
 * returnInSub, adding to AV15Errors and replacing the cache repository with an empty one.
 */
using System;
using EldeRen.Procedure;
using EldeRen.Utils;
using EldeRen.Data.NTier;

namespace GeneXus.Security.API {
	partial class gamloadrepositorycache : GXProcedure {
		/// <summary>
		/// Checks the anonymous user GUID: the cursor is filtered by that GUID and the repository
		/// id, and the loop never calls readNext, so at most one row is taken. Finding no row and
		/// having a blank GUID lead to the same outcome: error code 22 is added and the routine
		/// returns early.
		/// </summary>
		protected void S131() {
			/* 'LOADANONYMOUSUSERGUID' Routine */
			returnInSub = false;
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12CacheRepository.gxTpr_Anonymoususerguid)) )
			{
				// Stays 0 unless the cursor yields a row; the check after the loop relies on this
				// to tell whether the user exists.
				AV67GXLvl1227 = 0;
				/* Using cursor P00CL19 */
				pr_default.execute(17, new Object[] {AV12CacheRepository.gxTpr_Anonymoususerguid, AV12CacheRepository.gxTpr_Id});
				while ( (pr_default.getStatus(17) != 101) )
				{
					A286UserGUID = P00CL19_A286UserGUID[0];
					A1RepId = P00CL19_A1RepId[0];
					AV67GXLvl1227 = 1;
					/* Only the first row is needed */
					break;
				}
				pr_default.close(17);
				if ( AV67GXLvl1227 == 0 )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 22;
					AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
					AV15Errors.Add(AV14Error, 0);
					// Discards the partly loaded cache, so the caller does not keep an incomplete
					// repository after the error.
					AV12CacheRepository = new SdtCacheRepository(context);
					// Tells the calling routine that this routine ended with an error.
					returnInSub = true;
					if (true) return;
				}
			}
			else
			{
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 22;
				AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
				AV15Errors.Add(AV14Error, 0);
				AV12CacheRepository = new SdtCacheRepository(context);
				returnInSub = true;
				if (true) return;
			}
		}

		/// <summary>
		/// Appends one cache connection for each connection row of the repository, advancing with
		/// readNext until the cursor's status is 101; if there are no rows, nothing is added.
		/// </summary>
		protected void S141() {
			/* 'LOADCONNECTIONS' Routine */
			returnInSub = false;
			/* Using cursor P00CL20 */
			pr_default.execute(18, new Object[] {AV12CacheRepository.gxTpr_Id});
			while ( (pr_default.getStatus(18) != 101) )
			{
				A1RepId = P00CL20_A1RepId[0];
				A261RepConName = P00CL20_A261RepConName[0];
				A307RepConUser = P00CL20_A307RepConUser[0];
				A264RepConKey = P00CL20_A264RepConKey[0];
				A290RepConPwd = P00CL20_A290RepConPwd[0];
				A776RepConLng = P00CL20_A776RepConLng[0];
				A295RepConSrvSpecify = P00CL20_A295RepConSrvSpecify[0];
				A306RepConChaExpire = P00CL20_A306RepConChaExpire[0];
				A278RepConChaDate = P00CL20_A278RepConChaDate[0];
				// The null indicators for the date, server and challenge are read, but the values
				// are copied whether or not they are null.
				n278RepConChaDate = P00CL20_n278RepConChaDate[0];
				A305RepConChaSrv = P00CL20_A305RepConChaSrv[0];
				n305RepConChaSrv = P00CL20_n305RepConChaSrv[0];
				A265RepConCha = P00CL20_A265RepConCha[0];
				n265RepConCha = P00CL20_n265RepConCha[0];
				AV35ConnectionSrv = new SdtCacheConnectionSrv(context);
				AV35ConnectionSrv.gxTpr_Name = StringUtil.Trim( A261RepConName);
				AV35ConnectionSrv.gxTpr_Username = StringUtil.Trim( A307RepConUser);
				// Decrypts the stored password with the repository key and encrypts it again with
				// the connection's own key, so the cached password goes with the Key set on the
				// next lines.
				AV35ConnectionSrv.gxTpr_Userpassword = StringUtil.Trim( Encrypt64( Decrypt64(A290RepConPwd, AV12CacheRepository.gxTpr_Key), A264RepConKey));
				AV35ConnectionSrv.gxTpr_Key = StringUtil.Trim( A264RepConKey);
				AV35ConnectionSrv.gxTpr_Language = StringUtil.Trim( A776RepConLng);
				AV35ConnectionSrv.gxTpr_Specifyserver = A295RepConSrvSpecify;
				AV35ConnectionSrv.gxTpr_Expire = A306RepConChaExpire;
				AV35ConnectionSrv.gxTpr_Date = A278RepConChaDate;
				AV35ConnectionSrv.gxTpr_Server = StringUtil.Trim( A305RepConChaSrv);
				AV35ConnectionSrv.gxTpr_Challenge = StringUtil.Trim( A265RepConCha);
				AV12CacheRepository.gxTpr_Connections.Add(AV35ConnectionSrv, 0);
				pr_default.readNext(18);
			}
			pr_default.close(18);
		}

		/// <summary>
		/// Builds a new two-factor settings object from the property rows of the authentication
		/// type named in AV29RepositoryAuth, then stores it in AV29RepositoryAuth, even when
		/// nothing was enabled.
		/// </summary>
		protected void S124() {
			/* 'LOADTWOFACTORTPES' Routine */
			returnInSub = false;
			AV46TwoFactorAuthenticationSDT = new SdtRepositoryTwoFactorAuthenticationSDT(context);
			/* Using cursor P00CL21 */
			pr_default.execute(19, new Object[] {AV12CacheRepository.gxTpr_Id, AV29RepositoryAuth.gxTpr_Name});
			while ( (pr_default.getStatus(19) != 101) )
			{
				A341AutTypePropId = P00CL21_A341AutTypePropId[0];
				A344AutTypeName = P00CL21_A344AutTypeName[0];
				A1RepId = P00CL21_A1RepId[0];
				A752AutTypePropToken = P00CL21_A752AutTypePropToken[0];
				A343AutTypePropValue = P00CL21_A343AutTypePropValue[0];
				n343AutTypePropValue = P00CL21_n343AutTypePropValue[0];
				// A value counts as true when, after trimming, it is "1" or lowercases to "true";
				// for example " TRUE " matches and "yes" does not.
				if ( StringUtil.StrCmp(A752AutTypePropToken, "Enable") == 0 )
				{
					if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
					{
						AV46TwoFactorAuthenticationSDT.gxTpr_Enable = true;
					}
					// When the Enable row is not true, reading stops, so any property rows after
					// it are ignored and the settings keep their defaults.
					if ( ! AV46TwoFactorAuthenticationSDT.gxTpr_Enable )
					{
						break;
					}
				}
				else if ( StringUtil.StrCmp(A752AutTypePropToken, "AuthenticationTypeName") == 0 )
				{
					AV46TwoFactorAuthenticationSDT.gxTpr_Authenticationtypename = StringUtil.Trim( A343AutTypePropValue);
				}
				else if ( StringUtil.StrCmp(A752AutTypePropToken, "FirstAuthenticationFactorExpiration") == 0 )
				{
					// Parses with "." as the decimal separator and casts to int, which drops any
					// fraction; "30" gives 30.
					AV46TwoFactorAuthenticationSDT.gxTpr_Firstauthenticationfactorexpiration = (int)(NumberUtil.Val( A343AutTypePropValue, "."));
				}
				else if ( StringUtil.StrCmp(A752AutTypePropToken, "ForceForAllUsers") == 0 )
				{
					if ( ( StringUtil.StrCmp(StringUtil.Trim( A343AutTypePropValue), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A343AutTypePropValue)), "true") == 0 ) )
					{
						AV46TwoFactorAuthenticationSDT.gxTpr_Forceforallusers = true;
					}
				}
				pr_default.readNext(19);
			}
			pr_default.close(19);
			// Looks up the named authentication type only when two-factor is enabled.
			if ( AV46TwoFactorAuthenticationSDT.gxTpr_Enable )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46TwoFactorAuthenticationSDT.gxTpr_Authenticationtypename)) )
				{
					// Set to 1 when the named type is found; if it stays 0,
					// AV48isAuthenticationTYpeOK is cleared below.
					AV70GXLvl1297 = 0;
					/* Using cursor P00CL22 */
					pr_default.execute(20, new Object[] {AV12CacheRepository.gxTpr_Id, AV46TwoFactorAuthenticationSDT.gxTpr_Authenticationtypename});
					while ( (pr_default.getStatus(20) != 101) )
					{
						A344AutTypeName = P00CL22_A344AutTypeName[0];
						A1RepId = P00CL22_A1RepId[0];
						A357AutTypeIsEna = P00CL22_A357AutTypeIsEna[0];
						A340AutTypeType = P00CL22_A340AutTypeType[0];
						AV70GXLvl1297 = 1;
						AV46TwoFactorAuthenticationSDT.gxTpr_Authenticationtype = StringUtil.Trim( A340AutTypeType);
						// A type of "OTP" marks the settings as TOTP at once; otherwise the first
						// property row of the type decides.
						if ( StringUtil.StrCmp(AV46TwoFactorAuthenticationSDT.gxTpr_Authenticationtype, "OTP") == 0 )
						{
							AV46TwoFactorAuthenticationSDT.gxTpr_Istotp = true;
						}
						/* Using cursor P00CL23 */
						pr_default.execute(21, new Object[] {A1RepId, A344AutTypeName});
						// Takes only the first property row; a trimmed value of exactly "totp"
						// sets Istotp, and any other value leaves it as it is.
						while ( (pr_default.getStatus(21) != 101) )
						{
							A752AutTypePropToken = P00CL23_A752AutTypePropToken[0];
							A341AutTypePropId = P00CL23_A341AutTypePropId[0];
							A343AutTypePropValue = P00CL23_A343AutTypePropValue[0];
							n343AutTypePropValue = P00CL23_n343AutTypePropValue[0];
							AV47GAMOTPGenerationType = StringUtil.Trim( A343AutTypePropValue);
							if ( StringUtil.StrCmp(AV47GAMOTPGenerationType, "totp") == 0 )
							{
								AV46TwoFactorAuthenticationSDT.gxTpr_Istotp = true;
							}
							/* Only the first row is needed */
							break;
						}
						pr_default.close(21);
						/* Only the first row is needed */
						break;
					}
					pr_default.close(20);
					if ( AV70GXLvl1297 == 0 )
					{
						AV48isAuthenticationTYpeOK = false;
					}
				}
				else
				{
					AV48isAuthenticationTYpeOK = false;
				}
			}
			AV29RepositoryAuth.gxTpr_Twofactorauthentication = AV46TwoFactorAuthenticationSDT;
		}

		/// <summary>
		/// Has no body: each routine in this part closes its cursor itself.
		/// </summary>
		protected void CloseOpenCursors() {
		}

		/// <summary>
		/// Connections are closed only when this procedure is the main program; ExitApp is called
		/// in both cases.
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

		/// <summary>
		/// Flag that records whether cursor 17 returned a row, used by S131.
		/// </summary>
		private short AV67GXLvl1227 ;
		/// <summary>
		/// Flag that records whether the named authentication type was found by cursor 20, used by
		/// S124.
		/// </summary>
		private short AV70GXLvl1297 ;
		private int A1RepId ;
		private int A306RepConChaExpire ;
		private string A340AutTypeType ;
		private string A344AutTypeName ;
		private string A752AutTypePropToken ;
		private string A341AutTypePropId ;
		private string A286UserGUID ;
		private string A261RepConName ;
		private string A307RepConUser ;
		private string A264RepConKey ;
		private string A290RepConPwd ;
		private string A776RepConLng ;
		private string A305RepConChaSrv ;
		private string A265RepConCha ;
		private DateTime A278RepConChaDate ;
		/// <summary>
		/// Set by each routine; true means the routine ended early with an error.
		/// </summary>
		private bool returnInSub ;
		private bool A357AutTypeIsEna ;
		/// <summary>
		/// Cleared by S124 when two-factor is enabled but its authentication type name is blank or
		/// cannot be found.
		/// </summary>
		private bool AV48isAuthenticationTYpeOK ;
		private bool n343AutTypePropValue ;
		private bool A295RepConSrvSpecify ;
		private bool n278RepConChaDate ;
		private bool n305RepConChaSrv ;
		private bool n265RepConCha ;
		private string A343AutTypePropValue ;
		private string AV47GAMOTPGenerationType ;
		/// <summary>
		/// Data store that runs the numbered cursors; each execute must be matched by a close on
		/// the same number.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Row buffers filled by the cursors; the code reads only index 0, the current row.
		/// </summary>
		private string[] P00CL19_A286UserGUID ;
		private int[] P00CL19_A1RepId ;
		private int[] P00CL20_A1RepId ;
		private string[] P00CL20_A261RepConName ;
		private string[] P00CL20_A307RepConUser ;
		private string[] P00CL20_A264RepConKey ;
		private string[] P00CL20_A290RepConPwd ;
		private string[] P00CL20_A776RepConLng ;
		private bool[] P00CL20_A295RepConSrvSpecify ;
		private int[] P00CL20_A306RepConChaExpire ;
		private DateTime[] P00CL20_A278RepConChaDate ;
		private bool[] P00CL20_n278RepConChaDate ;
		private string[] P00CL20_A305RepConChaSrv ;
		private bool[] P00CL20_n305RepConChaSrv ;
		private string[] P00CL20_A265RepConCha ;
		private bool[] P00CL20_n265RepConCha ;
		private string[] P00CL21_A341AutTypePropId ;
		private string[] P00CL21_A344AutTypeName ;
		private int[] P00CL21_A1RepId ;
		private string[] P00CL21_A752AutTypePropToken ;
		private string[] P00CL21_A343AutTypePropValue ;
		private bool[] P00CL21_n343AutTypePropValue ;
		private string[] P00CL22_A344AutTypeName ;
		private int[] P00CL22_A1RepId ;
		private bool[] P00CL22_A357AutTypeIsEna ;
		private string[] P00CL22_A340AutTypeType ;
		private string[] P00CL23_A752AutTypePropToken ;
		private string[] P00CL23_A341AutTypePropId ;
		private string[] P00CL23_A343AutTypePropValue ;
		private bool[] P00CL23_n343AutTypePropValue ;
		/// <summary>
		/// Errors collected across routines; S131 appends to it and never clears it.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> AV15Errors ;
		private SdtCacheRepository AV12CacheRepository ;
		private SdtCacheRepository_Authentication AV29RepositoryAuth ;
		private SdtCacheConnectionSrv AV35ConnectionSrv ;
		private SdtRepositoryTwoFactorAuthenticationSDT AV46TwoFactorAuthenticationSDT ;
		private SdtErrorSDT AV14Error ;
	}

}
