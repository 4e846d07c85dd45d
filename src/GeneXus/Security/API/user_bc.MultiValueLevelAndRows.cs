/*
 * Handles the multi-value rows of a user's attributes, plus the buffers for the user record and
 * its attribute collection. Update05146 and Delete05146 run a fixed chain of checks and hooks,
 * then one numbered data statement keyed by user GUID, attribute id and multi-value id. Each step
 * after the first runs only while AnyError is still 0. ScanKeyStart05146, ScanKeyNext05146 and
 * ScanKeyEnd05146 walk cursor 29 over one attribute's multi-values, loading each row into the
 * shared A fields and setting RcdFound146. The AddRow and ReadRow methods move values between
 * those fields and bcUser, using nGXsfl_145_idx and nGXsfl_146_idx to select the current attribute
 * and multi-value items.
 */
using System;
using System.Web.Services.Protocols;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Messages;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.WebControls;
using System.Xml.Serialization;
using GeneXus.Programs;
namespace GeneXus.Security.API
{
	public partial class user_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Updates the current multi-value row from the A fields. The checks run in this order:
		/// validation, extended-table check, optimistic concurrency, confirm and before-update
		/// hooks. Each step runs only if every earlier one left AnyError at 0, so the UPDATE is
		/// never issued after a failed check. CloseExtendedTableCursors05146 runs on every path,
		/// even when validation fails.
		/// </summary>
		protected void Update05146( )
		{
			BeforeValidate05146( ) ;
			if ( AnyError == 0 )
			{
				// Only reached when BeforeValidate05146 left no error; a failure here skips the
				// concurrency check and the write below.
				CheckExtendedTable05146( ) ;
			}
			if ( AnyError == 0 )
			{
				// Runs before the write so the UPDATE is never sent once a concurrency or lock
				// problem has been reported.
				CheckOptimisticConcurrency05146( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm05146( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate05146( ) ;
						if ( AnyError == 0 )
						{
							// Parameter order matters: the nullable flag and new value come first,
							// then the three key parts that select the row (user GUID, attribute
							// id, multi-value id).
							pr_default.execute(27, new Object[] {n73UserAttMVVal, A73UserAttMVVal, A286UserGUID, A68UserAttId, A72UserAttMVId});
							pr_default.close(27);
							// The cache entry is marked as changed even when the status check
							// below reports a lock, because this call comes before that check.
							pr_default.SmartCacheProvider.SetUpdated("UserAttMultiValue");
							// Status 103 from statement 27 is treated as a locked row. It sets
							// AnyError, so the else branch below also adds the unexpected-error
							// message; a lock therefore produces two messages.
							if ( (pr_default.getStatus(27) == 103) )
							{
								GX_msglist.addItem(context.GetMessage("GXM_lock", new Object[] {"UserAttMultiValue"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate05146( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									// On success the row is read back by its key, so the A fields
									// reflect what was stored.
									getByPrimaryKey05146( ) ;
								}
							}
							else
							{
								GX_msglist.addItem(context.GetMessage("GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
				// EndLevel05146 is skipped if validation or the extended-table check failed, but
				// runs after any later failure.
				EndLevel05146( ) ;
			}
			CloseExtendedTableCursors05146( ) ;
		}

		protected void DeferredUpdate05146( )
		{
		}

		/// <summary>
		/// Deletes the multi-value row identified by user GUID, attribute id and multi-value id.
		/// Gx_mode is left at "DLT" after the call. No extended-table check is made, only
		/// validation and optimistic concurrency.
		/// </summary>
		protected void Delete05146( )
		{
			Gx_mode = "DLT";
			BeforeValidate05146( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency05146( ) ;
			}
			if ( AnyError == 0 )
			{
				// Runs whenever the concurrency check passed. AfterConfirm05146 follows without a
				// separate AnyError test, so both run even if the modal step reports an error.
				OnDeleteControls05146( ) ;
				AfterConfirm05146( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete05146( ) ;
					if ( AnyError == 0 )
					{
						// Only the three key parts are sent, in the same order as the trailing
						// parameters of the update statement.
						pr_default.execute(28, new Object[] {A286UserGUID, A68UserAttId, A72UserAttMVId});
						pr_default.close(28);
						pr_default.SmartCacheProvider.SetUpdated("UserAttMultiValue");
						if ( AnyError == 0 )
						{
						}
						else
						{
							GX_msglist.addItem(context.GetMessage("GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
			}
			// The mode is saved and forced to "DLT" around EndLevel05146, so its IsIns test is
			// false and cursor 0 is closed. Gx_mode is then restored to the saved value, which is
			// "DLT" unless a step above changed it.
			sMode146 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel05146( ) ;
			Gx_mode = sMode146;
		}

		protected void OnDeleteControls05146( )
		{
			standaloneModal05146( ) ;
		}

		/// <summary>
		/// Finishes one level of processing. It is called by both update and delete.
		/// </summary>
		protected void EndLevel05146( )
		{
			// Cursor 0 is left open in insert mode and closed in every other mode.
			if ( ! IsIns( ) )
			{
				pr_default.close(0);
			}
			// On any error, context.wjLoc is reset to empty and context.nUserReturn to 0, so a
			// failed level leaves neither value set in the context.
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 29 for every multi-value row of one attribute, filtered by A286UserGUID and
		/// A68UserAttId; both must be set before the call. Status 101 is treated as no row:
		/// RcdFound146 stays 0 and the A fields keep their old values. Otherwise the first row is
		/// copied into the A fields and RcdFound146 becomes 1. The cursor stays open until
		/// ScanKeyEnd05146 closes it.
		/// </summary>
		public void ScanKeyStart05146( )
		{
			pr_default.execute(29, new Object[] {A286UserGUID, A68UserAttId});
			RcdFound146 = 0;
			if ( (pr_default.getStatus(29) != 101) )
			{
				RcdFound146 = 1;
				A72UserAttMVId = BC000531_A72UserAttMVId[0] ;
				A73UserAttMVVal = BC000531_A73UserAttMVVal[0] ;
				n73UserAttMVVal = BC000531_n73UserAttMVVal[0] ;
			}
		}

		/// <summary>
		/// Advances cursor 29 and reloads the A fields. RcdFound146 is cleared first, so it ends at
		/// 0 once the cursor runs out.
		/// </summary>
		protected void ScanKeyNext05146( )
		{
			pr_default.readNext(29);
			RcdFound146 = 0;
			ScanKeyLoad05146( ) ;
		}

		/// <summary>
		/// Copies the cursor's current row in display mode. Gx_mode is saved and restored, so the
		/// caller's mode is unchanged; for example, a caller in "UPD" is still in "UPD" afterwards.
		/// </summary>
		protected void ScanKeyLoad05146( )
		{
			sMode146 = Gx_mode;
			Gx_mode = "DSP";
			// Same status test as ScanKeyStart05146: 101 means no row, and then the A fields are
			// left as they were.
			if ( (pr_default.getStatus(29) != 101) )
			{
				RcdFound146 = 1;
				A72UserAttMVId = BC000531_A72UserAttMVId[0] ;
				A73UserAttMVVal = BC000531_A73UserAttMVVal[0] ;
				n73UserAttMVVal = BC000531_n73UserAttMVVal[0] ;
			}
			Gx_mode = sMode146;
		}

		protected void ScanKeyEnd05146( )
		{
			// Releases cursor 29 opened by ScanKeyStart05146. The scan cannot be resumed
			// afterwards without starting it again.
			pr_default.close(29);
		}

		protected void AfterConfirm05146( )
		{
		}

		protected void BeforeInsert05146( )
		{
		}

		protected void BeforeUpdate05146( )
		{
		}

		protected void BeforeDelete05146( )
		{
		}

		protected void BeforeComplete05146( )
		{
		}

		protected void BeforeValidate05146( )
		{
		}

		protected void DisableAttributes05146( )
		{
		}

		protected void send_integrity_lvl_hashes05146( )
		{
		}

		protected void send_integrity_lvl_hashes05145( )
		{
		}

		protected void send_integrity_lvl_hashes05142( )
		{
		}

		protected void AddRow05142( )
		{
			// Copies the user-level A, Z and n fields into bcUser, including the current Gx_mode.
			VarsToRow142( bcUser) ;
		}

		protected void ReadRow05142( )
		{
			// Loads bcUser into the user-level fields. The second argument is passed as 1.
			RowToVars142( bcUser, 1) ;
		}

		/// <summary>
		/// Builds a new attribute item from the attribute-level A fields and adds it to bcUser's
		/// attribute collection. The item's mode is then forced to "UPD" and Modified to 0,
		/// whatever VarsToRow145 wrote.
		/// </summary>
		protected void AddRow05145( )
		{
			SdtUser_Attribute obj145 = new SdtUser_Attribute(context);
			VarsToRow145( obj145) ;
			bcUser.gxTpr_Attribute.Add(obj145, 0);
			obj145.gxTpr_Mode = "UPD";
			obj145.gxTpr_Modified = 0;
		}

		protected void ReadRow05145( )
		{
			// The index is advanced before it is used, so a counter left at 0 reads item 1 on the
			// first call, item 2 on the next, and so on.
			nGXsfl_145_idx = (int)(nGXsfl_145_idx+1);
			RowToVars145( ((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)), 1) ;
		}

		/// <summary>
		/// Adds a multi-value item to the attribute selected by nGXsfl_145_idx. That index must
		/// already point at the parent attribute, or the child is attached to the wrong one.
		/// </summary>
		protected void AddRow05146( )
		{
			SdtUser_Attribute_MultiValue obj146 = new SdtUser_Attribute_MultiValue(context);
			VarsToRow146( obj146) ;
			((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)).gxTpr_Multivalue.Add(obj146, 0);
			obj146.gxTpr_Mode = "UPD";
			obj146.gxTpr_Modified = 0;
		}

		protected void ReadRow05146( )
		{
			// Pre-increments the multi-value index the same way as ReadRow05145, and reads from
			// the attribute currently selected by nGXsfl_145_idx.
			nGXsfl_146_idx = (int)(nGXsfl_146_idx+1);
			RowToVars146( ((SdtUser_Attribute_MultiValue)((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)).gxTpr_Multivalue.Item(nGXsfl_146_idx)), 1) ;
		}

		/// <summary>
		/// Resets every non-key user field to its default. The Z copies are cleared and the n flags
		/// set to false. A286UserGUID is not touched, so a key set by the caller survives.
		/// </summary>
		protected void InitializeNonKey05142( )
		{
			// AV25Now and AV27UserGUIDLoged are cleared first. The creation date and
			// last-password-change date below therefore become DateTime.MinValue, and the creator
			// user becomes an empty string.
			AV25Now = DateTime.MinValue;
			AV27UserGUIDLoged = "";
			A40UserName = "";
			A943UserUpdUser = "";
			n943UserUpdUser = false;
			A724UserLogin = "";
			A437UserNameSpace = "";
			A358UserAutTypeName = "";
			A42UserExtId = "";
			n42UserExtId = false;
			A41UserEMail = "";
			A51UserPwd = "";
			A43UserFirstName = "";
			n43UserFirstName = false;
			A44UserLastName = "";
			n44UserLastName = false;
			A46UserBirthday = DateTime.MinValue;
			n46UserBirthday = false;
			A289UserPhoto = "";
			n289UserPhoto = false;
			A40000UserPhoto_GXI = "";
			n40000UserPhoto_GXI = false;
			A1036UserURLImage = "";
			n1036UserURLImage = false;
			A1037UserURLProf = "";
			n1037UserURLProf = false;
			A513UserPhone = "";
			n513UserPhone = false;
			A514UserAddress = "";
			n514UserAddress = false;
			A515UserAddress2 = "";
			n515UserAddress2 = false;
			A516UserCity = "";
			n516UserCity = false;
			A517UserState = "";
			n517UserState = false;
			A510CountryId = "";
			n510CountryId = false;
			A509UserPostCode = "";
			n509UserPostCode = false;
			A518UserLng = "";
			n518UserLng = false;
			A512UserTimeZone = "";
			n512UserTimeZone = false;
			A546UserBlkLastDate = DateTime.MinValue;
			n546UserBlkLastDate = false;
			A54UserActKey = "";
			n54UserActKey = false;
			A55UserActDate = DateTime.MinValue;
			n55UserActDate = false;
			A256UserRecPwdKey = "";
			n256UserRecPwdKey = false;
			A500UserRecPwdKeyExp = DateTime.MinValue;
			n500UserRecPwdKeyExp = false;
			A1160UserRecPwdKeyDailyNumber = 0;
			n1160UserRecPwdKeyDailyNumber = false;
			A1161UserRecPwdKeyMonthNumber = 0;
			n1161UserRecPwdKeyMonthNumber = false;
			A1162UserRecPwdKeyLastDate = DateTime.MinValue;
			n1162UserRecPwdKeyLastDate = false;
			A739UserDateLastAuth = DateTime.MinValue;
			n739UserDateLastAuth = false;
			A1042UserDataReqCompleteKey = "";
			n1042UserDataReqCompleteKey = false;
			A1102UserPwdEncryption = "";
			n1102UserPwdEncryption = false;
			A1154UserEnableTwoFactorAuth = false;
			n1154UserEnableTwoFactorAuth = false;
			A1140UserOTPNumberLocked = 0;
			n1140UserOTPNumberLocked = false;
			A1153UserOTPLastLockedDate = DateTime.MinValue;
			n1153UserOTPLastLockedDate = false;
			A1143UserOTPDailyNumberCodes = 0;
			n1143UserOTPDailyNumberCodes = false;
			A1156UserOTPLastDateRequestCode = DateTime.MinValue;
			n1156UserOTPLastDateRequestCode = false;
			A1149UserOTPFailedAttempts = 0;
			n1149UserOTPFailedAttempts = false;
			A1163UserTOTPEnable = false;
			n1163UserTOTPEnable = false;
			A1159UserTOTPSecretKey = "";
			n1159UserTOTPSecretKey = false;
			A1141UserFailedLoginAttempts = 0;
			n1141UserFailedLoginAttempts = false;
			A1155UserLastFailedLoginAttempt = DateTime.MinValue;
			n1155UserLastFailedLoginAttempt = false;
			A1181UserLngId = "";
			n1181UserLngId = false;
			A942UserUpdDate = DateTime.MinValue;
			n942UserUpdDate = false;
			A941UserCreUser = AV27UserGUIDLoged;
			n941UserCreUser = false;
			// Two defaults differ from their Z copies after this method: gender is "N" while
			// Z45UserGender is "", and A1041UserDataReqComplete is true while its Z copy is false.
			A45UserGender = "N";
			A50UserNotRcvInf = false;
			A59UserIsBlk = false;
			A53UserIsAct = false;
			A57UserNotChgPwd = false;
			A56UserChgPwdNexLog = false;
			A58UserPwdNevExp = false;
			A52UserDateLastChgPwd = AV25Now;
			n52UserDateLastChgPwd = false;
			A1041UserDataReqComplete = true;
			A1040UserIsDevice = false;
			A39UserIsDlt = false;
			A940UserCreDate = AV25Now;
			n940UserCreDate = false;
			// O59UserIsBlk is set to the blocked flag just reset, so both start out false.
			O59UserIsBlk = A59UserIsBlk;
			Z40UserName = "";
			Z941UserCreUser = "";
			Z943UserUpdUser = "";
			Z437UserNameSpace = "";
			Z358UserAutTypeName = "";
			Z42UserExtId = "";
			Z41UserEMail = "";
			Z51UserPwd = "";
			Z43UserFirstName = "";
			Z44UserLastName = "";
			Z46UserBirthday = DateTime.MinValue;
			Z45UserGender = "";
			Z1036UserURLImage = "";
			Z1037UserURLProf = "";
			Z513UserPhone = "";
			Z514UserAddress = "";
			Z515UserAddress2 = "";
			Z516UserCity = "";
			Z517UserState = "";
			Z509UserPostCode = "";
			Z518UserLng = "";
			Z512UserTimeZone = "";
			Z50UserNotRcvInf = false;
			Z59UserIsBlk = false;
			Z546UserBlkLastDate = DateTime.MinValue;
			Z53UserIsAct = false;
			Z54UserActKey = "";
			Z55UserActDate = DateTime.MinValue;
			Z57UserNotChgPwd = false;
			Z56UserChgPwdNexLog = false;
			Z58UserPwdNevExp = false;
			Z256UserRecPwdKey = "";
			Z500UserRecPwdKeyExp = DateTime.MinValue;
			Z1160UserRecPwdKeyDailyNumber = 0;
			Z1161UserRecPwdKeyMonthNumber = 0;
			Z1162UserRecPwdKeyLastDate = DateTime.MinValue;
			Z52UserDateLastChgPwd = DateTime.MinValue;
			Z739UserDateLastAuth = DateTime.MinValue;
			Z1041UserDataReqComplete = false;
			Z1042UserDataReqCompleteKey = "";
			Z1040UserIsDevice = false;
			Z39UserIsDlt = false;
			Z1102UserPwdEncryption = "";
			Z1154UserEnableTwoFactorAuth = false;
			Z1140UserOTPNumberLocked = 0;
			Z1153UserOTPLastLockedDate = DateTime.MinValue;
			Z1143UserOTPDailyNumberCodes = 0;
			Z1156UserOTPLastDateRequestCode = DateTime.MinValue;
			Z1149UserOTPFailedAttempts = 0;
			Z1163UserTOTPEnable = false;
			Z1159UserTOTPSecretKey = "";
			Z1141UserFailedLoginAttempts = 0;
			Z1155UserLastFailedLoginAttempt = DateTime.MinValue;
			Z1181UserLngId = "";
			Z940UserCreDate = DateTime.MinValue;
			Z942UserUpdDate = DateTime.MinValue;
			Z510CountryId = "";
		}

		/// <summary>
		/// Generates a fresh user GUID before clearing the other fields. The order does not matter
		/// for the key, since InitializeNonKey05142 never writes A286UserGUID.
		/// </summary>
		protected void InitAll05142( )
		{
			A286UserGUID = new gamgenerateguid(context).executeUdp( );
			InitializeNonKey05142( ) ;
		}

		/// <summary>
		/// Copies the i-prefixed default values into the user fields for an insert. The n flags of
		/// the creator user, creation date and last-password-change date are set to false along
		/// with their values.
		/// </summary>
		protected void StandaloneModalInsert( )
		{
			A941UserCreUser = i941UserCreUser;
			n941UserCreUser = false;
			A1040UserIsDevice = i1040UserIsDevice;
			A1041UserDataReqComplete = i1041UserDataReqComplete;
			A53UserIsAct = i53UserIsAct;
			A50UserNotRcvInf = i50UserNotRcvInf;
			A940UserCreDate = i940UserCreDate;
			n940UserCreDate = false;
			A45UserGender = i45UserGender;
			A59UserIsBlk = i59UserIsBlk;
			A39UserIsDlt = i39UserIsDlt;
			A57UserNotChgPwd = i57UserNotChgPwd;
			A56UserChgPwdNexLog = i56UserChgPwdNexLog;
			A58UserPwdNevExp = i58UserPwdNevExp;
			A52UserDateLastChgPwd = i52UserDateLastChgPwd;
			n52UserDateLastChgPwd = false;
		}

		/// <summary>
		/// Resets the attribute's token, value and multi-value flag, with their Z copies. The key
		/// A68UserAttId is left as it is.
		/// </summary>
		protected void InitializeNonKey05145( )
		{
			A1123UserAttToken = "";
			n1123UserAttToken = false;
			A71UserAttVal = "";
			n71UserAttVal = false;
			A70UserAttIsMV = false;
			Z70UserAttIsMV = false;
			Z1123UserAttToken = "";
			Z71UserAttVal = "";
		}

		/// <summary>
		/// Clears the attribute id key to an empty string, then the rest of the attribute fields.
		/// </summary>
		protected void InitAll05145( )
		{
			A68UserAttId = "";
			InitializeNonKey05145( ) ;
		}

		protected void StandaloneModalInsert05145( )
		{
			// The multi-value flag is the only attribute field given an insert default here.
			A70UserAttIsMV = i70UserAttIsMV;
		}

		/// <summary>
		/// Resets only the multi-value value, its n flag and its Z copy. A72UserAttMVId is kept.
		/// </summary>
		protected void InitializeNonKey05146( )
		{
			A73UserAttMVVal = "";
			n73UserAttMVVal = false;
			Z73UserAttMVVal = "";
		}

		protected void InitAll05146( )
		{
			// Clears the multi-value id key, then the value fields.
			A72UserAttMVId = "";
			InitializeNonKey05146( ) ;
		}

		protected void StandaloneModalInsert05146( )
		{
		}

		/// <summary>
		/// Mode tests compare Gx_mode with StringUtil.StrCmp. The four values used in this code are
		/// "INS", "DLT", "UPD" and "DSP".
		/// </summary>
		protected bool IsIns( )
		{
			return StringUtil.StrCmp(Gx_mode, "INS") == 0 ;
		}

		protected bool IsDlt( )
		{
			return StringUtil.StrCmp(Gx_mode, "DLT") == 0 ;
		}

		protected bool IsUpd( )
		{
			return StringUtil.StrCmp(Gx_mode, "UPD") == 0 ;
		}

		protected bool IsDsp( )
		{
			return StringUtil.StrCmp(Gx_mode, "DSP") == 0 ;
		}

		/// <summary>
		/// Copies the current user fields into obj142, then the Z copies into the _Z properties.
		/// The n flags go into the _N properties as shorts, so false becomes 0 and true becomes 1.
		/// Gx_mode is written to Mode at both the start and the end.
		/// </summary>
		public void VarsToRow142( SdtUser obj142 )
		{
			obj142.gxTpr_Mode = Gx_mode;
			obj142.gxTpr_Username = A40UserName;
			obj142.gxTpr_Userupduser = A943UserUpdUser;
			obj142.gxTpr_Userlogin = A724UserLogin;
			obj142.gxTpr_Usernamespace = A437UserNameSpace;
			obj142.gxTpr_Userauttypename = A358UserAutTypeName;
			obj142.gxTpr_Userextid = A42UserExtId;
			obj142.gxTpr_Useremail = A41UserEMail;
			obj142.gxTpr_Userpwd = A51UserPwd;
			obj142.gxTpr_Userfirstname = A43UserFirstName;
			obj142.gxTpr_Userlastname = A44UserLastName;
			obj142.gxTpr_Userbirthday = A46UserBirthday;
			obj142.gxTpr_Userphoto = A289UserPhoto;
			obj142.gxTpr_Userphoto_gxi = A40000UserPhoto_GXI;
			obj142.gxTpr_Userurlimage = A1036UserURLImage;
			obj142.gxTpr_Userurlprof = A1037UserURLProf;
			obj142.gxTpr_Userphone = A513UserPhone;
			obj142.gxTpr_Useraddress = A514UserAddress;
			obj142.gxTpr_Useraddress2 = A515UserAddress2;
			obj142.gxTpr_Usercity = A516UserCity;
			obj142.gxTpr_Userstate = A517UserState;
			obj142.gxTpr_Countryid = A510CountryId;
			obj142.gxTpr_Userpostcode = A509UserPostCode;
			obj142.gxTpr_Userlng = A518UserLng;
			obj142.gxTpr_Usertimezone = A512UserTimeZone;
			obj142.gxTpr_Userblklastdate = A546UserBlkLastDate;
			obj142.gxTpr_Useractkey = A54UserActKey;
			obj142.gxTpr_Useractdate = A55UserActDate;
			obj142.gxTpr_Userrecpwdkey = A256UserRecPwdKey;
			obj142.gxTpr_Userrecpwdkeyexp = A500UserRecPwdKeyExp;
			obj142.gxTpr_Userrecpwdkeydailynumber = A1160UserRecPwdKeyDailyNumber;
			obj142.gxTpr_Userrecpwdkeymonthnumber = A1161UserRecPwdKeyMonthNumber;
			obj142.gxTpr_Userrecpwdkeylastdate = A1162UserRecPwdKeyLastDate;
			obj142.gxTpr_Userdatelastauth = A739UserDateLastAuth;
			obj142.gxTpr_Userdatareqcompletekey = A1042UserDataReqCompleteKey;
			obj142.gxTpr_Userpwdencryption = A1102UserPwdEncryption;
			obj142.gxTpr_Userenabletwofactorauth = A1154UserEnableTwoFactorAuth;
			obj142.gxTpr_Userotpnumberlocked = A1140UserOTPNumberLocked;
			obj142.gxTpr_Userotplastlockeddate = A1153UserOTPLastLockedDate;
			obj142.gxTpr_Userotpdailynumbercodes = A1143UserOTPDailyNumberCodes;
			obj142.gxTpr_Userotplastdaterequestcode = A1156UserOTPLastDateRequestCode;
			obj142.gxTpr_Userotpfailedattempts = A1149UserOTPFailedAttempts;
			obj142.gxTpr_Usertotpenable = A1163UserTOTPEnable;
			obj142.gxTpr_Usertotpsecretkey = A1159UserTOTPSecretKey;
			obj142.gxTpr_Userfailedloginattempts = A1141UserFailedLoginAttempts;
			obj142.gxTpr_Userlastfailedloginattempt = A1155UserLastFailedLoginAttempt;
			obj142.gxTpr_Userlngid = A1181UserLngId;
			obj142.gxTpr_Userupddate = A942UserUpdDate;
			obj142.gxTpr_Usercreuser = A941UserCreUser;
			obj142.gxTpr_Usergender = A45UserGender;
			obj142.gxTpr_Usernotrcvinf = A50UserNotRcvInf;
			obj142.gxTpr_Userisblk = A59UserIsBlk;
			obj142.gxTpr_Userisact = A53UserIsAct;
			obj142.gxTpr_Usernotchgpwd = A57UserNotChgPwd;
			obj142.gxTpr_Userchgpwdnexlog = A56UserChgPwdNexLog;
			obj142.gxTpr_Userpwdnevexp = A58UserPwdNevExp;
			obj142.gxTpr_Userdatelastchgpwd = A52UserDateLastChgPwd;
			obj142.gxTpr_Userdatareqcomplete = A1041UserDataReqComplete;
			obj142.gxTpr_Userisdevice = A1040UserIsDevice;
			obj142.gxTpr_Userisdlt = A39UserIsDlt;
			obj142.gxTpr_Usercredate = A940UserCreDate;
			obj142.gxTpr_Userguid = A286UserGUID;
			obj142.gxTpr_Userguid_Z = Z286UserGUID;
			obj142.gxTpr_Usernamespace_Z = Z437UserNameSpace;
			obj142.gxTpr_Userauttypename_Z = Z358UserAutTypeName;
			obj142.gxTpr_Username_Z = Z40UserName;
			obj142.gxTpr_Userlogin_Z = Z724UserLogin;
			obj142.gxTpr_Userextid_Z = Z42UserExtId;
			obj142.gxTpr_Useremail_Z = Z41UserEMail;
			obj142.gxTpr_Userpwd_Z = Z51UserPwd;
			obj142.gxTpr_Userfirstname_Z = Z43UserFirstName;
			obj142.gxTpr_Userlastname_Z = Z44UserLastName;
			obj142.gxTpr_Userbirthday_Z = Z46UserBirthday;
			obj142.gxTpr_Usergender_Z = Z45UserGender;
			obj142.gxTpr_Userurlimage_Z = Z1036UserURLImage;
			obj142.gxTpr_Userurlprof_Z = Z1037UserURLProf;
			obj142.gxTpr_Userphone_Z = Z513UserPhone;
			obj142.gxTpr_Useraddress_Z = Z514UserAddress;
			obj142.gxTpr_Useraddress2_Z = Z515UserAddress2;
			obj142.gxTpr_Usercity_Z = Z516UserCity;
			obj142.gxTpr_Userstate_Z = Z517UserState;
			obj142.gxTpr_Countryid_Z = Z510CountryId;
			obj142.gxTpr_Userpostcode_Z = Z509UserPostCode;
			obj142.gxTpr_Userlng_Z = Z518UserLng;
			obj142.gxTpr_Usertimezone_Z = Z512UserTimeZone;
			obj142.gxTpr_Usernotrcvinf_Z = Z50UserNotRcvInf;
			obj142.gxTpr_Userisblk_Z = Z59UserIsBlk;
			obj142.gxTpr_Userblklastdate_Z = Z546UserBlkLastDate;
			obj142.gxTpr_Userisact_Z = Z53UserIsAct;
			obj142.gxTpr_Useractkey_Z = Z54UserActKey;
			obj142.gxTpr_Useractdate_Z = Z55UserActDate;
			obj142.gxTpr_Usernotchgpwd_Z = Z57UserNotChgPwd;
			obj142.gxTpr_Userchgpwdnexlog_Z = Z56UserChgPwdNexLog;
			obj142.gxTpr_Userpwdnevexp_Z = Z58UserPwdNevExp;
			obj142.gxTpr_Userrecpwdkey_Z = Z256UserRecPwdKey;
			obj142.gxTpr_Userrecpwdkeyexp_Z = Z500UserRecPwdKeyExp;
			obj142.gxTpr_Userrecpwdkeydailynumber_Z = Z1160UserRecPwdKeyDailyNumber;
			obj142.gxTpr_Userrecpwdkeymonthnumber_Z = Z1161UserRecPwdKeyMonthNumber;
			obj142.gxTpr_Userrecpwdkeylastdate_Z = Z1162UserRecPwdKeyLastDate;
			obj142.gxTpr_Userdatelastchgpwd_Z = Z52UserDateLastChgPwd;
			obj142.gxTpr_Userdatelastauth_Z = Z739UserDateLastAuth;
			obj142.gxTpr_Userdatareqcomplete_Z = Z1041UserDataReqComplete;
			obj142.gxTpr_Userdatareqcompletekey_Z = Z1042UserDataReqCompleteKey;
			obj142.gxTpr_Userisdevice_Z = Z1040UserIsDevice;
			obj142.gxTpr_Userisdlt_Z = Z39UserIsDlt;
			obj142.gxTpr_Userpwdencryption_Z = Z1102UserPwdEncryption;
			obj142.gxTpr_Userenabletwofactorauth_Z = Z1154UserEnableTwoFactorAuth;
			obj142.gxTpr_Userotpnumberlocked_Z = Z1140UserOTPNumberLocked;
			obj142.gxTpr_Userotplastlockeddate_Z = Z1153UserOTPLastLockedDate;
			obj142.gxTpr_Userotpdailynumbercodes_Z = Z1143UserOTPDailyNumberCodes;
			obj142.gxTpr_Userotplastdaterequestcode_Z = Z1156UserOTPLastDateRequestCode;
			obj142.gxTpr_Userotpfailedattempts_Z = Z1149UserOTPFailedAttempts;
			obj142.gxTpr_Usertotpenable_Z = Z1163UserTOTPEnable;
			obj142.gxTpr_Usertotpsecretkey_Z = Z1159UserTOTPSecretKey;
			obj142.gxTpr_Userfailedloginattempts_Z = Z1141UserFailedLoginAttempts;
			obj142.gxTpr_Userlastfailedloginattempt_Z = Z1155UserLastFailedLoginAttempt;
			obj142.gxTpr_Userlngid_Z = Z1181UserLngId;
			obj142.gxTpr_Usercredate_Z = Z940UserCreDate;
			obj142.gxTpr_Usercreuser_Z = Z941UserCreUser;
			obj142.gxTpr_Userupddate_Z = Z942UserUpdDate;
			obj142.gxTpr_Userupduser_Z = Z943UserUpdUser;
			obj142.gxTpr_Userphoto_gxi_Z = Z40000UserPhoto_GXI;
			// Convert.ToInt16 turns each bool into 0 or 1 before the short cast; for example,
			// n42UserExtId true gives Userextid_N 1.
			obj142.gxTpr_Userextid_N = (short)(Convert.ToInt16(n42UserExtId));
			obj142.gxTpr_Userfirstname_N = (short)(Convert.ToInt16(n43UserFirstName));
			obj142.gxTpr_Userlastname_N = (short)(Convert.ToInt16(n44UserLastName));
			obj142.gxTpr_Userbirthday_N = (short)(Convert.ToInt16(n46UserBirthday));
			obj142.gxTpr_Userphoto_N = (short)(Convert.ToInt16(n289UserPhoto));
			obj142.gxTpr_Userurlimage_N = (short)(Convert.ToInt16(n1036UserURLImage));
			obj142.gxTpr_Userurlprof_N = (short)(Convert.ToInt16(n1037UserURLProf));
			obj142.gxTpr_Userphone_N = (short)(Convert.ToInt16(n513UserPhone));
			obj142.gxTpr_Useraddress_N = (short)(Convert.ToInt16(n514UserAddress));
			obj142.gxTpr_Useraddress2_N = (short)(Convert.ToInt16(n515UserAddress2));
			obj142.gxTpr_Usercity_N = (short)(Convert.ToInt16(n516UserCity));
			obj142.gxTpr_Userstate_N = (short)(Convert.ToInt16(n517UserState));
			obj142.gxTpr_Countryid_N = (short)(Convert.ToInt16(n510CountryId));
			obj142.gxTpr_Userpostcode_N = (short)(Convert.ToInt16(n509UserPostCode));
			obj142.gxTpr_Userlng_N = (short)(Convert.ToInt16(n518UserLng));
			obj142.gxTpr_Usertimezone_N = (short)(Convert.ToInt16(n512UserTimeZone));
			obj142.gxTpr_Userblklastdate_N = (short)(Convert.ToInt16(n546UserBlkLastDate));
			obj142.gxTpr_Useractkey_N = (short)(Convert.ToInt16(n54UserActKey));
			obj142.gxTpr_Useractdate_N = (short)(Convert.ToInt16(n55UserActDate));
			obj142.gxTpr_Userrecpwdkey_N = (short)(Convert.ToInt16(n256UserRecPwdKey));
			obj142.gxTpr_Userrecpwdkeyexp_N = (short)(Convert.ToInt16(n500UserRecPwdKeyExp));
			obj142.gxTpr_Userrecpwdkeydailynumber_N = (short)(Convert.ToInt16(n1160UserRecPwdKeyDailyNumber));
			obj142.gxTpr_Userrecpwdkeymonthnumber_N = (short)(Convert.ToInt16(n1161UserRecPwdKeyMonthNumber));
			obj142.gxTpr_Userrecpwdkeylastdate_N = (short)(Convert.ToInt16(n1162UserRecPwdKeyLastDate));
			obj142.gxTpr_Userdatelastchgpwd_N = (short)(Convert.ToInt16(n52UserDateLastChgPwd));
			obj142.gxTpr_Userdatelastauth_N = (short)(Convert.ToInt16(n739UserDateLastAuth));
			obj142.gxTpr_Userdatareqcompletekey_N = (short)(Convert.ToInt16(n1042UserDataReqCompleteKey));
			obj142.gxTpr_Userpwdencryption_N = (short)(Convert.ToInt16(n1102UserPwdEncryption));
			obj142.gxTpr_Userenabletwofactorauth_N = (short)(Convert.ToInt16(n1154UserEnableTwoFactorAuth));
			obj142.gxTpr_Userotpnumberlocked_N = (short)(Convert.ToInt16(n1140UserOTPNumberLocked));
			obj142.gxTpr_Userotplastlockeddate_N = (short)(Convert.ToInt16(n1153UserOTPLastLockedDate));
			obj142.gxTpr_Userotpdailynumbercodes_N = (short)(Convert.ToInt16(n1143UserOTPDailyNumberCodes));
			obj142.gxTpr_Userotplastdaterequestcode_N = (short)(Convert.ToInt16(n1156UserOTPLastDateRequestCode));
			obj142.gxTpr_Userotpfailedattempts_N = (short)(Convert.ToInt16(n1149UserOTPFailedAttempts));
			obj142.gxTpr_Usertotpenable_N = (short)(Convert.ToInt16(n1163UserTOTPEnable));
			obj142.gxTpr_Usertotpsecretkey_N = (short)(Convert.ToInt16(n1159UserTOTPSecretKey));
			obj142.gxTpr_Userfailedloginattempts_N = (short)(Convert.ToInt16(n1141UserFailedLoginAttempts));
			obj142.gxTpr_Userlastfailedloginattempt_N = (short)(Convert.ToInt16(n1155UserLastFailedLoginAttempt));
			obj142.gxTpr_Userlngid_N = (short)(Convert.ToInt16(n1181UserLngId));
			obj142.gxTpr_Usercredate_N = (short)(Convert.ToInt16(n940UserCreDate));
			obj142.gxTpr_Usercreuser_N = (short)(Convert.ToInt16(n941UserCreUser));
			obj142.gxTpr_Userupddate_N = (short)(Convert.ToInt16(n942UserUpdDate));
			obj142.gxTpr_Userupduser_N = (short)(Convert.ToInt16(n943UserUpdUser));
			obj142.gxTpr_Userphoto_gxi_N = (short)(Convert.ToInt16(n40000UserPhoto_GXI));
			obj142.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Writes only the key, A286UserGUID, and leaves every other property of obj142 unchanged.
		/// </summary>
		public void KeyVarsToRow142( SdtUser obj142 )
		{
			obj142.gxTpr_Userguid = A286UserGUID;
		}
	}
}
