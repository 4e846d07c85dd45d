/*
 * Looks up a stored user record for an incoming user object. It tries the GUID first, then the
 * external id, then the email, and finally checks the name, each scoped to the cache repository's
 * namespace. Each entry point copies its arguments into fields and calls initialize to build the
 * data-store provider and its row buffers. executePrivate then runs the search and fills the
 * output fields, which go back to the caller. The GUID, external-id and email lookups read only
 * the first matching row, while the name check walks every row. Problems do not throw; they become
 * ErrorSDT entries in the returned collection.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
using GeneXus.Security;
namespace GeneXus.Security.API{
	/// <summary>
	/// Holds inputs, outputs, cursor buffers and scratch values as fields, so one instance serves a
	/// single run; executeSubmit builds a separate instance for its submitted run.
	/// </summary>
	public class gamsearchuserbygamremote : GXProcedure
	{
		/// <summary>
		/// Set to 1 when the GUID cursor yields a row. Left at 0, it is the only case in which the
		/// external id, email and name searches run.
		/// </summary>
		private short AV20GXLvl10;
		/// <summary>
		/// Set to 1 when the external-id search under the requested authentication type finds a
		/// row; left at 0 it enables the impersonation retry under the original authentication
		/// type.
		/// </summary>
		private short AV21GXLvl69;
		/// <summary>
		/// Same role as the flag above, for the email search and its impersonation retry.
		/// </summary>
		private short AV23GXLvl107;
		string AV18AutTypeType ;
		string AV13OriginalAuthenticationTypeName ;
		string AV8AuthenticationTypeName ;
		string AV16UserGUID ;
		string scmdbuf ;
		string A286UserGUID ;
		string A437UserNameSpace ;
		string A358UserAutTypeName ;
		bool AV12isImpersonate ;
		bool AV15UserExist ;
		bool AV19UserIsDlt ;
		bool A39UserIsDlt ;
		bool A1154UserEnableTwoFactorAuth ;
		bool n1154UserEnableTwoFactorAuth ;
		bool A1163UserTOTPEnable ;
		bool n1163UserTOTPEnable ;
		bool A1040UserIsDevice ;
		bool n42UserExtId ;
		string A40UserName ;
		string A42UserExtId ;
		string A41UserEMail ;
		GeneXus.Data.IGxDataStore dsGAM;
		GeneXus.Data.IGxDataStore dsDefault;
		SdtUserSDT aP1_User ;
		string aP5_AuthenticationTypeName ;
		IDataStoreProvider pr_default ;
		/// <summary>
		/// Single-element buffers that the provider fills with the current row of cursor 0;
		/// executePrivate reads element 0 of each after execute.
		/// </summary>
		string[] P00M22_A286UserGUID ;
		string[] P00M22_A40UserName ;
		string[] P00M22_A437UserNameSpace ;
		string[] P00M22_A358UserAutTypeName ;
		bool[] P00M22_A39UserIsDlt ;
		bool[] P00M22_A1154UserEnableTwoFactorAuth ;
		bool[] P00M22_n1154UserEnableTwoFactorAuth ;
		bool[] P00M22_A1163UserTOTPEnable ;
		bool[] P00M22_n1163UserTOTPEnable ;
		string[] P00M23_A40UserName ;
		bool[] P00M23_A1040UserIsDevice ;
		bool[] P00M23_A39UserIsDlt ;
		string[] P00M23_A42UserExtId ;
		bool[] P00M23_n42UserExtId ;
		string[] P00M23_A358UserAutTypeName ;
		string[] P00M23_A437UserNameSpace ;
		string[] P00M23_A286UserGUID ;
		string[] P00M24_A40UserName ;
		bool[] P00M24_A1040UserIsDevice ;
		bool[] P00M24_A39UserIsDlt ;
		string[] P00M24_A42UserExtId ;
		bool[] P00M24_n42UserExtId ;
		string[] P00M24_A358UserAutTypeName ;
		string[] P00M24_A437UserNameSpace ;
		string[] P00M24_A286UserGUID ;
		string[] P00M25_A40UserName ;
		bool[] P00M25_A1040UserIsDevice ;
		bool[] P00M25_A39UserIsDlt ;
		string[] P00M25_A41UserEMail ;
		string[] P00M25_A358UserAutTypeName ;
		string[] P00M25_A437UserNameSpace ;
		string[] P00M25_A286UserGUID ;
		string[] P00M26_A40UserName ;
		bool[] P00M26_A1040UserIsDevice ;
		bool[] P00M26_A39UserIsDlt ;
		string[] P00M26_A41UserEMail ;
		string[] P00M26_A358UserAutTypeName ;
		string[] P00M26_A437UserNameSpace ;
		string[] P00M26_A286UserGUID ;
		bool[] P00M27_A1040UserIsDevice ;
		bool[] P00M27_A39UserIsDlt ;
		string[] P00M27_A40UserName ;
		string[] P00M27_A358UserAutTypeName ;
		string[] P00M27_A437UserNameSpace ;
		string[] P00M27_A286UserGUID ;
		string aP6_UserGUID ;
		bool aP7_UserExist ;
		bool aP8_UserIsDlt ;
		GXBaseCollection<SdtErrorSDT> aP9_Errors ;
		/// <summary>
		/// Error list built during the search; entries are only added, and it is returned even when
		/// a user was found.
		/// </summary>
		GXBaseCollection<SdtErrorSDT> AV11Errors ;
		/// <summary>
		/// Supplies the namespace that scopes every lookup and the tracing level checked before
		/// each status message.
		/// </summary>
		SdtCacheRepository AV9CacheRepository ;
		SdtErrorSDT AV10Error ;
		SdtUserSDT AV14User ;
		/// <summary>
		/// Builds its own context and loads the data stores; IsMain true makes cleanup close the
		/// context's connections at the end.
		/// </summary>
		public gamsearchuserbygamremote( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}
		/// <summary>
		/// Runs inside an existing context; IsMain false makes cleanup leave that context's
		/// connections open.
		/// </summary>
		public gamsearchuserbygamremote( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}
		/// <summary>
		/// Runs the search synchronously and returns results through the ref and out parameters.
		/// aP5 is both input and output: when it is empty and a GUID match is found, it receives
		/// the stored user's authentication type name.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
		                        ref SdtUserSDT aP1_User ,
		                        string aP2_AutTypeType ,
		                        string aP3_OriginalAuthenticationTypeName ,
		                        bool aP4_isImpersonate ,
		                        ref string aP5_AuthenticationTypeName ,
		                        out string aP6_UserGUID ,
		                        out bool aP7_UserExist ,
		                        out bool aP8_UserIsDlt ,
		                        out GXBaseCollection<SdtErrorSDT> aP9_Errors )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV14User = aP1_User;
			this.AV18AutTypeType = aP2_AutTypeType;
			this.AV13OriginalAuthenticationTypeName = aP3_OriginalAuthenticationTypeName;
			this.AV12isImpersonate = aP4_isImpersonate;
			this.AV8AuthenticationTypeName = aP5_AuthenticationTypeName;
			this.AV16UserGUID = "" ;
			this.AV15UserExist = false ;
			this.AV19UserIsDlt = false ;
			this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize must run before executePrivate because it creates pr_default and the row
			// buffers the cursors write into; it also resets the GUID output and the error list
			// again.
			initialize();
			executePrivate();
			aP1_User=this.AV14User;
			aP5_AuthenticationTypeName=this.AV8AuthenticationTypeName;
			aP6_UserGUID=this.AV16UserGUID;
			aP7_UserExist=this.AV15UserExist;
			aP8_UserIsDlt=this.AV19UserIsDlt;
			aP9_Errors=this.AV11Errors;
		}

		/// <summary>
		/// Same search, but the error collection also comes back as the function result.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
		                                                   ref SdtUserSDT aP1_User ,
		                                                   string aP2_AutTypeType ,
		                                                   string aP3_OriginalAuthenticationTypeName ,
		                                                   bool aP4_isImpersonate ,
		                                                   ref string aP5_AuthenticationTypeName ,
		                                                   out string aP6_UserGUID ,
		                                                   out bool aP7_UserExist ,
		                                                   out bool aP8_UserIsDlt )
		{
			execute(aP0_CacheRepository, ref aP1_User, aP2_AutTypeType, aP3_OriginalAuthenticationTypeName, aP4_isImpersonate, ref aP5_AuthenticationTypeName, out aP6_UserGUID, out aP7_UserExist, out aP8_UserIsDlt, out aP9_Errors);
			return AV11Errors ;
		}

		/// <summary>
		/// Prepares a new instance with the same inputs and a submit-time copy of this context's
		/// configuration, then hands it to Submit with executePrivateCatch as the work item.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
		                           ref SdtUserSDT aP1_User ,
		                           string aP2_AutTypeType ,
		                           string aP3_OriginalAuthenticationTypeName ,
		                           bool aP4_isImpersonate ,
		                           ref string aP5_AuthenticationTypeName ,
		                           out string aP6_UserGUID ,
		                           out bool aP7_UserExist ,
		                           out bool aP8_UserIsDlt ,
		                           out GXBaseCollection<SdtErrorSDT> aP9_Errors )
		{
			gamsearchuserbygamremote objgamsearchuserbygamremote;
			objgamsearchuserbygamremote = new gamsearchuserbygamremote();
			objgamsearchuserbygamremote.AV9CacheRepository = aP0_CacheRepository;
			objgamsearchuserbygamremote.AV14User = aP1_User;
			objgamsearchuserbygamremote.AV18AutTypeType = aP2_AutTypeType;
			objgamsearchuserbygamremote.AV13OriginalAuthenticationTypeName = aP3_OriginalAuthenticationTypeName;
			objgamsearchuserbygamremote.AV12isImpersonate = aP4_isImpersonate;
			objgamsearchuserbygamremote.AV8AuthenticationTypeName = aP5_AuthenticationTypeName;
			objgamsearchuserbygamremote.AV16UserGUID = "" ;
			objgamsearchuserbygamremote.AV15UserExist = false ;
			objgamsearchuserbygamremote.AV19UserIsDlt = false ;
			objgamsearchuserbygamremote.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamsearchuserbygamremote.context.SetSubmitInitialConfig(context);
			objgamsearchuserbygamremote.initialize();
			Submit( executePrivateCatch,objgamsearchuserbygamremote);
			aP1_User=this.AV14User;
			aP5_AuthenticationTypeName=this.AV8AuthenticationTypeName;
			aP6_UserGUID=this.AV16UserGUID;
			aP7_UserExist=this.AV15UserExist;
			aP8_UserIsDlt=this.AV19UserIsDlt;
			aP9_Errors=this.AV11Errors;
		}

		/// <summary>
		/// Work item for Submit: runs the search on the given instance and, on any exception,
		/// writes it to the event log and rethrows it unchanged.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamsearchuserbygamremote)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		/// <summary>
		/// Core search. Example: a user with GUID g is found in the same namespace and aP5 is
		/// empty. aP5 then takes the stored type name, g is returned, UserExist is true and the
		/// error list stays empty.
		/// </summary>
		void executePrivate( )
		{
			// Each trace message is sent to the context status only when the tracing level is
			// above zero; the inputs are logged one per message, with the user object as JSON.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				this.context.StatusMessage( "GAMTrace-==+++GAMSearchUserByGAMRemote ====== START ---");
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				this.context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV9CacheRepository.gxTpr_Id), 9, 0));
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				this.context.StatusMessage( "GAMTrace-Parm2:"+AV14User.ToJSonString(false, true));
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				this.context.StatusMessage( "GAMTrace-Parm3:"+AV13OriginalAuthenticationTypeName);
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				this.context.StatusMessage( "GAMTrace-Parm4:"+StringUtil.BoolToStr( AV12isImpersonate));
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				this.context.StatusMessage( "GAMTrace-Parm5:"+AV8AuthenticationTypeName);
			}
			// Reset before the GUID cursor, so a row found marks it 1 and an empty result leaves
			// 0.
			AV20GXLvl10 = 0;
			/* Using cursor P00M22 */
			pr_default.execute(0, new Object[] {AV14User.gxTpr_Guid});
			// The break at the end of the body stops after the first row, so a second row with the
			// same GUID is never examined.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A286UserGUID = P00M22_A286UserGUID[0];
				A40UserName = P00M22_A40UserName[0];
				A437UserNameSpace = P00M22_A437UserNameSpace[0];
				A358UserAutTypeName = P00M22_A358UserAutTypeName[0];
				A39UserIsDlt = P00M22_A39UserIsDlt[0];
				A1154UserEnableTwoFactorAuth = P00M22_A1154UserEnableTwoFactorAuth[0];
				n1154UserEnableTwoFactorAuth = P00M22_n1154UserEnableTwoFactorAuth[0];
				A1163UserTOTPEnable = P00M22_A1163UserTOTPEnable[0];
				n1163UserTOTPEnable = P00M22_n1163UserTOTPEnable[0];
				AV20GXLvl10 = 1;
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					this.context.StatusMessage( "GAMTrace-GAMSearchUserByGAMRemote ==UpdateCreateUserInGAM by GUID:"+A286UserGUID);
				}
				if ( StringUtil.Len( StringUtil.RTrim( A40UserName)) > 0 )
				{
					// The stored user must belong to the repository's namespace; a GUID from
					// another namespace gives error 301 and blanks the user's GUID.
					if ( StringUtil.StrCmp(A437UserNameSpace, AV9CacheRepository.gxTpr_Namespace) == 0 )
					{
						// An empty requested authentication type accepts the stored one as it is.
						// In this path the deleted output and the two-factor and TOTP flags on the
						// user object are not updated.
						if ( StringUtil.Len( StringUtil.RTrim( AV8AuthenticationTypeName)) == 0 )
						{
							AV8AuthenticationTypeName = A358UserAutTypeName;
							AV16UserGUID = A286UserGUID;
							AV15UserExist = true;
						}
						else
						{
							// A matching authentication type, or a deleted record of any type, is
							// accepted. Only this path reports the deleted flag and copies the
							// stored two-factor and TOTP settings onto the user object.
							if ( (StringUtil.StrCmp(A358UserAutTypeName, AV8AuthenticationTypeName) == 0) || A39UserIsDlt )
							{
								AV16UserGUID = A286UserGUID;
								AV19UserIsDlt = A39UserIsDlt;
								AV15UserExist = true;
								AV14User.gxTpr_Enabletwofactorauthentication = A1154UserEnableTwoFactorAuth;
								AV14User.gxTpr_Totpenable = A1163UserTOTPEnable;
							}
							else
							{
								// On a type mismatch under impersonation, a stored type equal to
								// the original authentication type is still accepted. Otherwise,
								// or without impersonation, error 302 is recorded and the user's
								// GUID is blanked.
								if ( AV12isImpersonate )
								{
									if ( StringUtil.StrCmp(A358UserAutTypeName, AV13OriginalAuthenticationTypeName) == 0 )
									{
										AV16UserGUID = A286UserGUID;
										AV15UserExist = true;
									}
									else
									{
										AV10Error = new SdtErrorSDT(context);
										AV10Error.gxTpr_Code = 302;
										// The incoming GUID is formatted into the message before
										// the next lines clear it, so the text keeps the original
										// value.
										AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), AV14User.gxTpr_Guid, "", "", "", "", "", "", "", "");
										AV11Errors.Add(AV10Error, 0);
										AV14User.gxTpr_Guid = "";
									}
								}
								else
								{
									AV10Error = new SdtErrorSDT(context);
									AV10Error.gxTpr_Code = 302;
									AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), AV14User.gxTpr_Guid, "", "", "", "", "", "", "", "");
									AV11Errors.Add(AV10Error, 0);
									AV14User.gxTpr_Guid = "";
								}
							}
						}
					}
					else
					{
						AV10Error = new SdtErrorSDT(context);
						AV10Error.gxTpr_Code = 301;
						AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), AV14User.gxTpr_Guid, "", "", "", "", "", "", "", "");
						AV11Errors.Add(AV10Error, 0);
						AV14User.gxTpr_Guid = "";
					}
				}
				else
				{
					// A stored user name that is blank after trimming trailing spaces gives error
					// 7 with no message text. The GUID is cleared, and UserExist stays false.
					AV10Error = new SdtErrorSDT(context);
					AV10Error.gxTpr_Code = 7;
					AV11Errors.Add(AV10Error, 0);
					AV14User.gxTpr_Guid = "";
				}
				/* Exit For each command. Update data (if necessary), close cursors & exit. */
				if (true) break;
			}
			// Cursor 0 is closed before the fallback searches, which use cursors 1 to 5 on the
			// same provider.
			pr_default.close(0);
			// A GUID that was found but rejected does not fall through to the other searches; only
			// an absent GUID does.
			if ( AV20GXLvl10 == 0 )
			{
				// An empty external id is replaced by the user's GUID, so the external-id search
				// can still run. For example, external id "" and GUID "abc" searches for external
				// id "abc". With both empty this step is skipped.
				if ( StringUtil.Len( StringUtil.RTrim( AV14User.gxTpr_Externalid)) == 0 )
				{
					AV14User.gxTpr_Externalid = AV14User.gxTpr_Guid;
				}
				if ( StringUtil.Len( StringUtil.RTrim( AV14User.gxTpr_Externalid)) > 0 )
				{
					AV21GXLvl69 = 0;
					/* Using cursor P00M23 */
					pr_default.execute(1, new Object[] {AV9CacheRepository.gxTpr_Namespace, AV8AuthenticationTypeName, AV14User.gxTpr_Externalid});
					// The first row matching the namespace, the requested authentication type and
					// the external id wins. Its GUID is written both to the output and onto the
					// user object.
					while ( (pr_default.getStatus(1) != 101) )
					{
						A40UserName = P00M23_A40UserName[0];
						A1040UserIsDevice = P00M23_A1040UserIsDevice[0];
						A39UserIsDlt = P00M23_A39UserIsDlt[0];
						A42UserExtId = P00M23_A42UserExtId[0];
						n42UserExtId = P00M23_n42UserExtId[0];
						A358UserAutTypeName = P00M23_A358UserAutTypeName[0];
						A437UserNameSpace = P00M23_A437UserNameSpace[0];
						A286UserGUID = P00M23_A286UserGUID[0];
						AV21GXLvl69 = 1;
						if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
						{
							this.context.StatusMessage( "GAMTrace-GAMSearchUserByGAMRemote ==UpdateCreateUserInGAM by ExternalId:"+AV14User.gxTpr_Externalid);
						}
						AV16UserGUID = A286UserGUID;
						AV14User.gxTpr_Guid = AV16UserGUID;
						AV15UserExist = true;
						/* Exit For each command. Update data (if necessary), close cursors & exit. */
						if (true) break;
					}
					pr_default.close(1);
					// With no match, an impersonated request retries the same external id under
					// the original authentication type. This retry sets no level flag, so the
					// email step's UserExist check is what detects its success.
					if ( AV21GXLvl69 == 0 )
					{
						if ( AV12isImpersonate )
						{
							/* Using cursor P00M24 */
							pr_default.execute(2, new Object[] {AV9CacheRepository.gxTpr_Namespace, AV13OriginalAuthenticationTypeName, AV14User.gxTpr_Externalid});
							while ( (pr_default.getStatus(2) != 101) )
							{
								A40UserName = P00M24_A40UserName[0];
								A1040UserIsDevice = P00M24_A1040UserIsDevice[0];
								A39UserIsDlt = P00M24_A39UserIsDlt[0];
								A42UserExtId = P00M24_A42UserExtId[0];
								n42UserExtId = P00M24_n42UserExtId[0];
								A358UserAutTypeName = P00M24_A358UserAutTypeName[0];
								A437UserNameSpace = P00M24_A437UserNameSpace[0];
								A286UserGUID = P00M24_A286UserGUID[0];
								if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
								{
									this.context.StatusMessage( "GAMTrace-GAMSearchUserByGAMRemote ==UpdateCreateUserInGAM by Impersonate ExternalId:"+AV14User.gxTpr_Externalid);
								}
								AV16UserGUID = A286UserGUID;
								AV14User.gxTpr_Guid = AV16UserGUID;
								AV15UserExist = true;
								/* Exit For each command. Update data (if necessary), close cursors & exit. */
								if (true) break;
							}
							pr_default.close(2);
						}
					}
				}
				// The email search runs only if nothing has matched yet and the user has a
				// non-blank email. It follows the same requested-type-then-original-type pattern
				// as the external-id search.
				if ( ! AV15UserExist && ( StringUtil.Len( StringUtil.RTrim( AV14User.gxTpr_Email)) > 0 ) )
				{
					AV23GXLvl107 = 0;
					/* Using cursor P00M25 */
					pr_default.execute(3, new Object[] {AV9CacheRepository.gxTpr_Namespace, AV8AuthenticationTypeName, AV14User.gxTpr_Email});
					while ( (pr_default.getStatus(3) != 101) )
					{
						A40UserName = P00M25_A40UserName[0];
						A1040UserIsDevice = P00M25_A1040UserIsDevice[0];
						A39UserIsDlt = P00M25_A39UserIsDlt[0];
						A41UserEMail = P00M25_A41UserEMail[0];
						A358UserAutTypeName = P00M25_A358UserAutTypeName[0];
						A437UserNameSpace = P00M25_A437UserNameSpace[0];
						A286UserGUID = P00M25_A286UserGUID[0];
						AV23GXLvl107 = 1;
						if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
						{
							this.context.StatusMessage( "GAMTrace-GAMSearchUserByGAMRemote ==UpdateCreateUserInGAM by Email:"+AV14User.gxTpr_Email);
						}
						AV16UserGUID = A286UserGUID;
						AV14User.gxTpr_Guid = AV16UserGUID;
						AV15UserExist = true;
						/* Exit For each command. Update data (if necessary), close cursors & exit. */
						if (true) break;
					}
					pr_default.close(3);
					// Impersonation retry by email, the counterpart of the external-id retry
					// above.
					if ( AV23GXLvl107 == 0 )
					{
						if ( AV12isImpersonate )
						{
							/* Using cursor P00M26 */
							pr_default.execute(4, new Object[] {AV9CacheRepository.gxTpr_Namespace, AV13OriginalAuthenticationTypeName, AV14User.gxTpr_Email});
							while ( (pr_default.getStatus(4) != 101) )
							{
								A40UserName = P00M26_A40UserName[0];
								A1040UserIsDevice = P00M26_A1040UserIsDevice[0];
								A39UserIsDlt = P00M26_A39UserIsDlt[0];
								A41UserEMail = P00M26_A41UserEMail[0];
								A358UserAutTypeName = P00M26_A358UserAutTypeName[0];
								A437UserNameSpace = P00M26_A437UserNameSpace[0];
								A286UserGUID = P00M26_A286UserGUID[0];
								if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
								{
									this.context.StatusMessage( "GAMTrace-GAMSearchUserByGAMRemote ==UpdateCreateUserInGAM by Impersonate Email:"+AV14User.gxTpr_Email);
								}
								AV16UserGUID = A286UserGUID;
								AV14User.gxTpr_Guid = AV16UserGUID;
								AV15UserExist = true;
								/* Exit For each command. Update data (if necessary), close cursors & exit. */
								if (true) break;
							}
							pr_default.close(4);
						}
					}
				}
				// Unlike the earlier steps, this name check walks every row and never marks the
				// user as found. Each row with this name in the namespace and requested type adds
				// one error 49 entry, so two such rows give two entries.
				if ( ! AV15UserExist && ( StringUtil.Len( StringUtil.RTrim( AV14User.gxTpr_Name)) > 0 ) )
				{
					/* Using cursor P00M27 */
					pr_default.execute(5, new Object[] {AV9CacheRepository.gxTpr_Namespace, AV8AuthenticationTypeName, AV14User.gxTpr_Name});
					while ( (pr_default.getStatus(5) != 101) )
					{
						A1040UserIsDevice = P00M27_A1040UserIsDevice[0];
						A39UserIsDlt = P00M27_A39UserIsDlt[0];
						A40UserName = P00M27_A40UserName[0];
						A358UserAutTypeName = P00M27_A358UserAutTypeName[0];
						A437UserNameSpace = P00M27_A437UserNameSpace[0];
						A286UserGUID = P00M27_A286UserGUID[0];
						if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
						{
							this.context.StatusMessage( "GAMTrace-GAMSearchUserByGAMRemote ==UpdateCreateUserInGAM by Name:"+A286UserGUID);
						}
						AV10Error = new SdtErrorSDT(context);
						AV10Error.gxTpr_Code = 49;
						// Unlike codes 301 and 302, this message is used as the plain description
						// without formatting arguments.
						AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
						AV11Errors.Add(AV10Error, 0);
						// Advances to the next row; the loop ends once the cursor status reads
						// 101.
						pr_default.readNext(5);
					}
					pr_default.close(5);
				}
			}
			// Final trace of the outputs, with the error list serialized as JSON.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				this.context.StatusMessage( "&UserGUID:"+AV16UserGUID);
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				this.context.StatusMessage( "&UserExist:"+StringUtil.BoolToStr( AV15UserExist));
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				this.context.StatusMessage( "&Errors:"+AV11Errors.ToJSonString(false));
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				this.context.StatusMessage( "GAMTrace-==++-GAMSearchUserByGAMRemote ====== END !!!");
			}
			// Every path through executePrivate ends here, so each entry point that runs the
			// search also runs cleanup.
			cleanup();
		}

		/// <summary>
		/// Closes connections only for an instance built by the parameterless constructor, then
		/// calls ExitApp.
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

		/// <summary>
		/// Creates the single-element row buffers and the provider that binds them, one Object
		/// array per cursor index 0 to 5, matching the indexes executePrivate passes to execute.
		/// Reordering the groups or the arrays inside them would feed columns into the wrong
		/// fields.
		/// </summary>
		public override void initialize( )
		{
			AV16UserGUID = "";
			AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			scmdbuf = "";
			P00M22_A286UserGUID = new string[] {""} ;
			P00M22_A40UserName = new string[] {""} ;
			P00M22_A437UserNameSpace = new string[] {""} ;
			P00M22_A358UserAutTypeName = new string[] {""} ;
			P00M22_A39UserIsDlt = new bool[] {false} ;
			P00M22_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
			P00M22_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
			P00M22_A1163UserTOTPEnable = new bool[] {false} ;
			P00M22_n1163UserTOTPEnable = new bool[] {false} ;
			A286UserGUID = "";
			A40UserName = "";
			A437UserNameSpace = "";
			A358UserAutTypeName = "";
			AV10Error = new SdtErrorSDT(context);
			P00M23_A40UserName = new string[] {""} ;
			P00M23_A1040UserIsDevice = new bool[] {false} ;
			P00M23_A39UserIsDlt = new bool[] {false} ;
			P00M23_A42UserExtId = new string[] {""} ;
			P00M23_n42UserExtId = new bool[] {false} ;
			P00M23_A358UserAutTypeName = new string[] {""} ;
			P00M23_A437UserNameSpace = new string[] {""} ;
			P00M23_A286UserGUID = new string[] {""} ;
			A42UserExtId = "";
			P00M24_A40UserName = new string[] {""} ;
			P00M24_A1040UserIsDevice = new bool[] {false} ;
			P00M24_A39UserIsDlt = new bool[] {false} ;
			P00M24_A42UserExtId = new string[] {""} ;
			P00M24_n42UserExtId = new bool[] {false} ;
			P00M24_A358UserAutTypeName = new string[] {""} ;
			P00M24_A437UserNameSpace = new string[] {""} ;
			P00M24_A286UserGUID = new string[] {""} ;
			P00M25_A40UserName = new string[] {""} ;
			P00M25_A1040UserIsDevice = new bool[] {false} ;
			P00M25_A39UserIsDlt = new bool[] {false} ;
			P00M25_A41UserEMail = new string[] {""} ;
			P00M25_A358UserAutTypeName = new string[] {""} ;
			P00M25_A437UserNameSpace = new string[] {""} ;
			P00M25_A286UserGUID = new string[] {""} ;
			A41UserEMail = "";
			P00M26_A40UserName = new string[] {""} ;
			P00M26_A1040UserIsDevice = new bool[] {false} ;
			P00M26_A39UserIsDlt = new bool[] {false} ;
			P00M26_A41UserEMail = new string[] {""} ;
			P00M26_A358UserAutTypeName = new string[] {""} ;
			P00M26_A437UserNameSpace = new string[] {""} ;
			P00M26_A286UserGUID = new string[] {""} ;
			P00M27_A1040UserIsDevice = new bool[] {false} ;
			P00M27_A39UserIsDlt = new bool[] {false} ;
			P00M27_A40UserName = new string[] {""} ;
			P00M27_A358UserAutTypeName = new string[] {""} ;
			P00M27_A437UserNameSpace = new string[] {""} ;
			P00M27_A286UserGUID = new string[] {""} ;
			// Each inner array lists the buffers for one cursor index, in the order its columns
			// are delivered; the cursor with index 5 fills six buffers, the first fills nine.
			pr_default = new DataStoreProvider(context, new gamsearchuserbygamremote__default(),
				new Object[][] {
					new Object[] {
					P00M22_A286UserGUID, P00M22_A40UserName, P00M22_A437UserNameSpace, P00M22_A358UserAutTypeName, P00M22_A39UserIsDlt, P00M22_A1154UserEnableTwoFactorAuth, P00M22_n1154UserEnableTwoFactorAuth, P00M22_A1163UserTOTPEnable, P00M22_n1163UserTOTPEnable
					}
					, new Object[] {
					P00M23_A40UserName, P00M23_A1040UserIsDevice, P00M23_A39UserIsDlt, P00M23_A42UserExtId, P00M23_n42UserExtId, P00M23_A358UserAutTypeName, P00M23_A437UserNameSpace, P00M23_A286UserGUID
					}
					, new Object[] {
					P00M24_A40UserName, P00M24_A1040UserIsDevice, P00M24_A39UserIsDlt, P00M24_A42UserExtId, P00M24_n42UserExtId, P00M24_A358UserAutTypeName, P00M24_A437UserNameSpace, P00M24_A286UserGUID
					}
					, new Object[] {
					P00M25_A40UserName, P00M25_A1040UserIsDevice, P00M25_A39UserIsDlt, P00M25_A41UserEMail, P00M25_A358UserAutTypeName, P00M25_A437UserNameSpace, P00M25_A286UserGUID
					}
					, new Object[] {
					P00M26_A40UserName, P00M26_A1040UserIsDevice, P00M26_A39UserIsDlt, P00M26_A41UserEMail, P00M26_A358UserAutTypeName, P00M26_A437UserNameSpace, P00M26_A286UserGUID
					}
					, new Object[] {
					P00M27_A1040UserIsDevice, P00M27_A39UserIsDlt, P00M27_A40UserName, P00M27_A358UserAutTypeName, P00M27_A437UserNameSpace, P00M27_A286UserGUID
					}
				}
			);
		}

	}
}
