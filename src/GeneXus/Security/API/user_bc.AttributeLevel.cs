/*
 * Reads and writes the user's attribute rows and, under each attribute, its multi-value rows, and
 * also finishes the user-level key scan and stamps audit fields on the user. Every method works
 * through shared instance fields: A-prefixed fields hold current values, n-prefixed flags mark
 * nulls, Z-prefixed fields keep the values seen at read time, and RcdFound flags report whether a
 * cursor returned a row. Numbered pr_default cursors do the database work. A cursor status of 101
 * is treated as no row, 103 as locked, and 1 on insert as a duplicate key. Insert, Update and
 * Delete each run a validation, a concurrency check, a write and a cache invalidation, each step
 * gated on AnyError staying 0. Saving an attribute cascades into its multi-values. Gx_mode is
 * switched to "DSP" around reads and then restored.
 */
using System;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public partial class user_bc : GeneXus.Http.GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Copies the current row of cursor 17 into the user fields and their null flags, but only
		/// while the cursor status is not 101. RcdFound142 is only ever set to 1 here and never
		/// cleared, so it must be reset before this call if a stale 1 would mislead. Gx_mode is
		/// parked in sMode142 during the copy and restored afterwards, so the caller's mode
		/// survives.
		/// </summary>
		protected void ScanKeyLoad05142( )
		{
			sMode142 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(17) != 101) )
			{
				RcdFound142 = 1;
				A286UserGUID = BC000519_A286UserGUID[0];
				A40UserName = BC000519_A40UserName[0];
				A941UserCreUser = BC000519_A941UserCreUser[0];
				n941UserCreUser = BC000519_n941UserCreUser[0];
				A943UserUpdUser = BC000519_A943UserUpdUser[0];
				n943UserUpdUser = BC000519_n943UserUpdUser[0];
				A437UserNameSpace = BC000519_A437UserNameSpace[0];
				A358UserAutTypeName = BC000519_A358UserAutTypeName[0];
				A42UserExtId = BC000519_A42UserExtId[0];
				n42UserExtId = BC000519_n42UserExtId[0];
				A41UserEMail = BC000519_A41UserEMail[0];
				A51UserPwd = BC000519_A51UserPwd[0];
				A43UserFirstName = BC000519_A43UserFirstName[0];
				n43UserFirstName = BC000519_n43UserFirstName[0];
				A44UserLastName = BC000519_A44UserLastName[0];
				n44UserLastName = BC000519_n44UserLastName[0];
				A46UserBirthday = BC000519_A46UserBirthday[0];
				n46UserBirthday = BC000519_n46UserBirthday[0];
				A45UserGender = BC000519_A45UserGender[0];
				A40000UserPhoto_GXI = BC000519_A40000UserPhoto_GXI[0];
				n40000UserPhoto_GXI = BC000519_n40000UserPhoto_GXI[0];
				A1036UserURLImage = BC000519_A1036UserURLImage[0];
				n1036UserURLImage = BC000519_n1036UserURLImage[0];
				A1037UserURLProf = BC000519_A1037UserURLProf[0];
				n1037UserURLProf = BC000519_n1037UserURLProf[0];
				A513UserPhone = BC000519_A513UserPhone[0];
				n513UserPhone = BC000519_n513UserPhone[0];
				A514UserAddress = BC000519_A514UserAddress[0];
				n514UserAddress = BC000519_n514UserAddress[0];
				A515UserAddress2 = BC000519_A515UserAddress2[0];
				n515UserAddress2 = BC000519_n515UserAddress2[0];
				A516UserCity = BC000519_A516UserCity[0];
				n516UserCity = BC000519_n516UserCity[0];
				A517UserState = BC000519_A517UserState[0];
				n517UserState = BC000519_n517UserState[0];
				A509UserPostCode = BC000519_A509UserPostCode[0];
				n509UserPostCode = BC000519_n509UserPostCode[0];
				A518UserLng = BC000519_A518UserLng[0];
				n518UserLng = BC000519_n518UserLng[0];
				A512UserTimeZone = BC000519_A512UserTimeZone[0];
				n512UserTimeZone = BC000519_n512UserTimeZone[0];
				A50UserNotRcvInf = BC000519_A50UserNotRcvInf[0];
				A59UserIsBlk = BC000519_A59UserIsBlk[0];
				A546UserBlkLastDate = BC000519_A546UserBlkLastDate[0];
				n546UserBlkLastDate = BC000519_n546UserBlkLastDate[0];
				A53UserIsAct = BC000519_A53UserIsAct[0];
				A54UserActKey = BC000519_A54UserActKey[0];
				n54UserActKey = BC000519_n54UserActKey[0];
				A55UserActDate = BC000519_A55UserActDate[0];
				n55UserActDate = BC000519_n55UserActDate[0];
				A57UserNotChgPwd = BC000519_A57UserNotChgPwd[0];
				A56UserChgPwdNexLog = BC000519_A56UserChgPwdNexLog[0];
				A58UserPwdNevExp = BC000519_A58UserPwdNevExp[0];
				A256UserRecPwdKey = BC000519_A256UserRecPwdKey[0];
				n256UserRecPwdKey = BC000519_n256UserRecPwdKey[0];
				A500UserRecPwdKeyExp = BC000519_A500UserRecPwdKeyExp[0];
				n500UserRecPwdKeyExp = BC000519_n500UserRecPwdKeyExp[0];
				A1160UserRecPwdKeyDailyNumber = BC000519_A1160UserRecPwdKeyDailyNumber[0];
				n1160UserRecPwdKeyDailyNumber = BC000519_n1160UserRecPwdKeyDailyNumber[0];
				A1161UserRecPwdKeyMonthNumber = BC000519_A1161UserRecPwdKeyMonthNumber[0];
				n1161UserRecPwdKeyMonthNumber = BC000519_n1161UserRecPwdKeyMonthNumber[0];
				A1162UserRecPwdKeyLastDate = BC000519_A1162UserRecPwdKeyLastDate[0];
				n1162UserRecPwdKeyLastDate = BC000519_n1162UserRecPwdKeyLastDate[0];
				A52UserDateLastChgPwd = BC000519_A52UserDateLastChgPwd[0];
				n52UserDateLastChgPwd = BC000519_n52UserDateLastChgPwd[0];
				A739UserDateLastAuth = BC000519_A739UserDateLastAuth[0];
				n739UserDateLastAuth = BC000519_n739UserDateLastAuth[0];
				A1041UserDataReqComplete = BC000519_A1041UserDataReqComplete[0];
				A1042UserDataReqCompleteKey = BC000519_A1042UserDataReqCompleteKey[0];
				n1042UserDataReqCompleteKey = BC000519_n1042UserDataReqCompleteKey[0];
				A1040UserIsDevice = BC000519_A1040UserIsDevice[0];
				A39UserIsDlt = BC000519_A39UserIsDlt[0];
				A1102UserPwdEncryption = BC000519_A1102UserPwdEncryption[0];
				n1102UserPwdEncryption = BC000519_n1102UserPwdEncryption[0];
				A1154UserEnableTwoFactorAuth = BC000519_A1154UserEnableTwoFactorAuth[0];
				n1154UserEnableTwoFactorAuth = BC000519_n1154UserEnableTwoFactorAuth[0];
				A1140UserOTPNumberLocked = BC000519_A1140UserOTPNumberLocked[0];
				n1140UserOTPNumberLocked = BC000519_n1140UserOTPNumberLocked[0];
				A1153UserOTPLastLockedDate = BC000519_A1153UserOTPLastLockedDate[0];
				n1153UserOTPLastLockedDate = BC000519_n1153UserOTPLastLockedDate[0];
				A1143UserOTPDailyNumberCodes = BC000519_A1143UserOTPDailyNumberCodes[0];
				n1143UserOTPDailyNumberCodes = BC000519_n1143UserOTPDailyNumberCodes[0];
				A1156UserOTPLastDateRequestCode = BC000519_A1156UserOTPLastDateRequestCode[0];
				n1156UserOTPLastDateRequestCode = BC000519_n1156UserOTPLastDateRequestCode[0];
				A1149UserOTPFailedAttempts = BC000519_A1149UserOTPFailedAttempts[0];
				n1149UserOTPFailedAttempts = BC000519_n1149UserOTPFailedAttempts[0];
				A1163UserTOTPEnable = BC000519_A1163UserTOTPEnable[0];
				n1163UserTOTPEnable = BC000519_n1163UserTOTPEnable[0];
				A1159UserTOTPSecretKey = BC000519_A1159UserTOTPSecretKey[0];
				n1159UserTOTPSecretKey = BC000519_n1159UserTOTPSecretKey[0];
				A1141UserFailedLoginAttempts = BC000519_A1141UserFailedLoginAttempts[0];
				n1141UserFailedLoginAttempts = BC000519_n1141UserFailedLoginAttempts[0];
				A1155UserLastFailedLoginAttempt = BC000519_A1155UserLastFailedLoginAttempt[0];
				n1155UserLastFailedLoginAttempt = BC000519_n1155UserLastFailedLoginAttempt[0];
				A1181UserLngId = BC000519_A1181UserLngId[0];
				n1181UserLngId = BC000519_n1181UserLngId[0];
				A940UserCreDate = BC000519_A940UserCreDate[0];
				n940UserCreDate = BC000519_n940UserCreDate[0];
				A942UserUpdDate = BC000519_A942UserUpdDate[0];
				n942UserUpdDate = BC000519_n942UserUpdDate[0];
				A510CountryId = BC000519_A510CountryId[0];
				n510CountryId = BC000519_n510CountryId[0];
				A289UserPhoto = BC000519_A289UserPhoto[0];
				n289UserPhoto = BC000519_n289UserPhoto[0];
			}
			Gx_mode = sMode142;
		}

		/// <summary>
		/// Closes cursor 17 once scanning ends, so the next scan can reopen it.
		/// </summary>
		protected void ScanKeyEnd05142( )
		{
			pr_default.close(17);
		}

		/// <summary>
		/// Stamps the update date and user from AV25Now and AV27UserGUIDLoged, and clears their
		/// null flags so the values are actually stored. On insert, a blank creator is replaced
		/// with the user's own GUID. RTrim makes an all-space value count as blank: inserting with
		/// A941UserCreUser "   " sets it to A286UserGUID.
		/// </summary>
		protected void AfterConfirm05142( )
		{
			bool useDefaultStorage = false;
			A942UserUpdDate = AV25Now;
			n942UserUpdDate = false;
			useDefaultStorage = false;
			A943UserUpdUser = AV27UserGUIDLoged;
			n943UserUpdUser = false;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( A941UserCreUser)) && ( IsIns( ) ) )
			{
				A941UserCreUser = A286UserGUID;
				n941UserCreUser = false;
			}
		}

		protected void BeforeInsert05142( )
		{
		}

		protected void BeforeUpdate05142( )
		{
		}

		protected void BeforeDelete05142( )
		{
		}

		protected void BeforeComplete05142( )
		{
		}

		protected void BeforeValidate05142( )
		{
		}

		protected void DisableAttributes05142( )
		{
		}

		/// <summary>
		/// Snapshots current attribute values into the Z fields that
		/// CheckOptimisticConcurrency05145 later compares. JID 41 or 0 copies only the non-key
		/// fields. JID -41, used after Load05145 rereads the row, copies the keys as well.
		/// </summary>
		protected void ZM05145( short GX_JID )
		{
			if ( ( GX_JID == 41 ) || ( GX_JID == 0 ) )
			{
				Z70UserAttIsMV = A70UserAttIsMV;
				Z1123UserAttToken = A1123UserAttToken;
				Z71UserAttVal = A71UserAttVal;
			}
			if ( ( GX_JID == -41 ) )
			{
				Z286UserGUID = A286UserGUID;
				Z68UserAttId = A68UserAttId;
				Z70UserAttIsMV = A70UserAttIsMV;
				Z1123UserAttToken = A1123UserAttToken;
				Z71UserAttVal = A71UserAttVal;
			}
		}

		protected void standaloneNotModal05145( )
		{
		}

		/// <summary>
		/// Applies the insert default for the multi-value flag. It runs only when Gx_BScreen is 0,
		/// so the pass made from CheckExtendedTable05145 (which sets Gx_BScreen to 1) skips it.
		/// </summary>
		protected void standaloneModal05145( )
		{
			if ( IsIns( )  && ! A70UserAttIsMV && (0==Gx_BScreen) )
			{
				A70UserAttIsMV = false;
			}
		}

		/// <summary>
		/// Rereads the attribute by user GUID and attribute id through cursor 18, refreshes the
		/// non-key fields, and snapshots them with ZM05145(-41). On a miss RcdFound145 keeps
		/// whatever value it had, because it is only set on a hit.
		/// </summary>
		protected void Load05145( )
		{
			/* Using cursor BC000520 */
			pr_default.execute(18, new Object[] {A286UserGUID, A68UserAttId});
			if ( (pr_default.getStatus(18) != 101) )
			{
				RcdFound145 = 1;
				A70UserAttIsMV = BC000520_A70UserAttIsMV[0];
				A1123UserAttToken = BC000520_A1123UserAttToken[0];
				n1123UserAttToken = BC000520_n1123UserAttToken[0];
				A71UserAttVal = BC000520_A71UserAttVal[0];
				n71UserAttVal = BC000520_n71UserAttVal[0];
				ZM05145(-41) ;
			}
			pr_default.close(18);
			OnLoadActions05145( ) ;
		}

		protected void OnLoadActions05145( )
		{
		}

		/// <summary>
		/// Clears the dirty flag and runs the modal defaults with Gx_BScreen raised to 1, then
		/// lowers it to 0 again. Leaving Gx_BScreen at 1 would make later calls skip the insert
		/// default.
		/// </summary>
		protected void CheckExtendedTable05145( )
		{
			nIsDirty_145 = 0;
			Gx_BScreen = 1;
			standaloneModal05145( ) ;
			Gx_BScreen = 0;
		}

		protected void CloseExtendedTableCursors05145( )
		{
		}

		protected void enableDisable05145( )
		{
		}

		/// <summary>
		/// Existence check only: cursor 19 sets RcdFound145 to 1 or 0 without loading any field
		/// values.
		/// </summary>
		protected void GetKey05145( )
		{
			pr_default.execute(19, new Object[] {A286UserGUID, A68UserAttId});
			if ( (pr_default.getStatus(19) != 101) )
			{
				RcdFound145 = 1;
			}
			else
			{
				RcdFound145 = 0;
			}
			pr_default.close(19);
		}

		/// <summary>
		/// Loads an attribute by its key through cursor 3. On a hit, ZM05145(41) first copies the
		/// previous A values into Z. The fresh row then overwrites A, and Load05145 calls
		/// ZM05145(-41), so Z finally holds the values just read. On a miss the non-key fields are
		/// reset and RcdFound145 becomes 0. Cursor 3 is closed on both paths.
		/// </summary>
		protected void getByPrimaryKey05145( )
		{
			/* Using cursor BC00055 */
			pr_default.execute(3, new Object[] {A286UserGUID, A68UserAttId});
			if ( (pr_default.getStatus(3) != 101) )
			{
				ZM05145(41) ;
				RcdFound145 = 1;
				InitializeNonKey05145( ) ;
				A68UserAttId = BC00055_A68UserAttId[0];
				A70UserAttIsMV = BC00055_A70UserAttIsMV[0];
				A1123UserAttToken = BC00055_A1123UserAttToken[0];
				n1123UserAttToken = BC00055_n1123UserAttToken[0];
				A71UserAttVal = BC00055_A71UserAttVal[0];
				n71UserAttVal = BC00055_n71UserAttVal[0];
				Z286UserGUID = A286UserGUID;
				Z68UserAttId = A68UserAttId;
				sMode145 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal05145( ) ;
				Load05145( ) ;
				Gx_mode = sMode145;
			}
			else
			{
				RcdFound145 = 0;
				InitializeNonKey05145( ) ;
				sMode145 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal05145( ) ;
				Gx_mode = sMode145;
			}
			if ( IsDsp() || IsDlt() )
			{
				DisableAttributes05145( ) ;
			}
			pr_default.close(3);
		}

		/// <summary>
		/// Runs only for update and delete. Cursor 2 rereads the stored row: status 103 is reported
		/// as locked. Status 101 (row gone), or any difference between the Z snapshot and the
		/// stored multi-value flag, token or value, is reported as changed. Either case sets
		/// AnyError to 1. Cursor 2 is left open here; EndLevel05145 closes it.
		/// </summary>
		protected void CheckOptimisticConcurrency05145( )
		{
			if ( ! IsIns( ) )
			{
				/* Using cursor BC00054 */
				pr_default.execute(2, new Object[] {A286UserGUID, A68UserAttId});
				if ( (pr_default.getStatus(2) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"UserAtt"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else if ( (pr_default.getStatus(2) == 101) || ( Z70UserAttIsMV != BC00054_A70UserAttIsMV[0] ) || ( StringUtil.StrCmp(Z1123UserAttToken, BC00054_A1123UserAttToken[0]) != 0 ) || ( StringUtil.StrCmp(Z71UserAttVal, BC00054_A71UserAttVal[0]) != 0 ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"UserAtt"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
			}
		}

		/// <summary>
		/// Each step runs only while AnyError is 0. ZM05145(0) snapshots the values being inserted,
		/// and the concurrency check does nothing because the mode is insert. Cursor 20 writes the
		/// row, and a status of 1 is reported as a duplicate primary key. The cache entry for
		/// "UserAtt" is marked updated before that status is checked, so it is invalidated even
		/// when the insert is rejected. After a successful write, ProcessLevel05145 saves the
		/// attribute's multi-value rows.
		/// </summary>
		protected void Insert05145( )
		{
			BeforeValidate05145( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable05145( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM05145( 0) ;
				CheckOptimisticConcurrency05145( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm05145( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert05145( ) ;
						if ( AnyError == 0 )
						{
							pr_default.execute(20, new Object[] {A286UserGUID, A68UserAttId, A70UserAttIsMV, n1123UserAttToken, A1123UserAttToken, n71UserAttVal, A71UserAttVal});
							pr_default.close(20);
							pr_default.SmartCacheProvider.SetUpdated("UserAtt");
							if ( (pr_default.getStatus(20) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
								if ( AnyError == 0 )
								{
									ProcessLevel05145( ) ;
									if ( AnyError == 0 )
									{
									}
								}
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
				else
				{
					// If the concurrency check failed, the stored row is reloaded so the fields
					// reflect the database.
					Load05145( ) ;
				}
				EndLevel05145( ) ;
			}
			CloseExtendedTableCursors05145( ) ;
		}

		/// <summary>
		/// Cursor 21 takes the non-key values first and the two key values last, in that parameter
		/// order. Status 103 is reported as locked, but DeferredUpdate05145 still runs afterwards.
		/// Once the nested rows are saved without error, getByPrimaryKey05145 reloads the row, so
		/// the Z snapshot matches what was just written and a later update compares against it.
		/// </summary>
		protected void Update05145( )
		{
			BeforeValidate05145( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable05145( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency05145( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm05145( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate05145( ) ;
						if ( AnyError == 0 )
						{
							pr_default.execute(21, new Object[] {A70UserAttIsMV, n1123UserAttToken, A1123UserAttToken, n71UserAttVal, A71UserAttVal, A286UserGUID, A68UserAttId});
							pr_default.close(21);
							pr_default.SmartCacheProvider.SetUpdated("UserAtt");
							if ( (pr_default.getStatus(21) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"UserAtt"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate05145( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									ProcessLevel05145( ) ;
									if ( AnyError == 0 )
									{
										getByPrimaryKey05145( ) ;
									}
								}
							}
							else
							{
								GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
				EndLevel05145( ) ;
			}
			CloseExtendedTableCursors05145( ) ;
		}

		protected void DeferredUpdate05145( )
		{
		}

		/// <summary>
		/// Forces delete mode, then removes every multi-value row of this attribute before deleting
		/// the attribute itself through cursor 22. With the children gone first, no multi-value row
		/// is left pointing at a missing parent. The delete steps run only while AnyError stays 0.
		/// </summary>
		protected void Delete05145( )
		{
			Gx_mode = "DLT";
			BeforeValidate05145( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency05145( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls05145( ) ;
				AfterConfirm05145( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete05145( ) ;
					if ( AnyError == 0 )
					{
						ScanKeyStart05146();
						while ( RcdFound146 != 0 )
						{
							getByPrimaryKey05146( ) ;
							Delete05146( ) ;
							ScanKeyNext05146( ) ;
						}
						ScanKeyEnd05146( ) ;
						if ( AnyError == 0 )
						{
							pr_default.execute(22, new Object[] {A286UserGUID, A68UserAttId});
							pr_default.close(22);
							pr_default.SmartCacheProvider.SetUpdated("UserAtt");
							if ( AnyError == 0 )
							{
							}
							else
							{
								GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
			}
			// Gx_mode is already "DLT" at this point, so restoring from sMode145 leaves the caller
			// in delete mode. EndLevel05145 runs in delete mode, so it closes cursor 2, which the
			// concurrency check opened.
			sMode145 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel05145( ) ;
			Gx_mode = sMode145;
		}

		protected void OnDeleteControls05145( )
		{
			standaloneModal05145( ) ;
		}

		/// <summary>
		/// Saves the Multivalue collection of the attribute at nGXsfl_145_idx, in two passes. In
		/// the first pass, a row with a blank mode becomes an insert if RcdFound146 is 0 and an
		/// update otherwise. A new row is written only when nIsMod_146 is non-zero, so unmodified
		/// new rows are skipped. The second pass runs only without errors and brings the collection
		/// in line with the database.
		/// </summary>
		protected void ProcessNestedLevel05146( )
		{
			nGXsfl_146_idx = 0;
			while ( nGXsfl_146_idx < ((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)).gxTpr_Multivalue.Count )
			{
				ReadRow05146( ) ;
				if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
				{
					if ( RcdFound146 == 0 )
					{
						Gx_mode = "INS";
					}
					else
					{
						Gx_mode = "UPD";
					}
				}
				/* Update SDT row */
				if ( ! IsIns( )  || ( nIsMod_146 != 0 ) )
				{
					standaloneNotModal05146( ) ;
					if ( IsIns( ) )
					{
						/* Insert record */
						Gx_mode = "INS";
						Insert05146( ) ;
					}
					else
					{
						if ( IsDlt( ) )
						{
							/* Delete record */
							Gx_mode = "DLT";
							Delete05146( ) ;
						}
						else
						{
							/* Update record */
							Gx_mode = "UPD";
							Update05146( ) ;
						}
					}
				}
				// Writes the key values used for this row back into the collection item.
				KeyVarsToRow146( ((SdtUser_Attribute_MultiValue)((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)).gxTpr_Multivalue.Item(nGXsfl_146_idx))) ;
			}
			if ( AnyError == 0 )
			{
				nGXsfl_146_idx = 0;
				while ( nGXsfl_146_idx < ((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)).gxTpr_Multivalue.Count )
				{
					ReadRow05146( ) ;
					if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
					{
						if ( RcdFound146 == 0 )
						{
							Gx_mode = "INS";
						}
						else
						{
							Gx_mode = "UPD";
						}
					}
					// Deleted rows are removed from the collection. Stepping the index back by one
					// stops the loop from skipping the row that shifts into the freed slot.
					if ( IsDlt( ) )
					{
						((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)).gxTpr_Multivalue.RemoveElement(nGXsfl_146_idx);
						nGXsfl_146_idx = (int)(nGXsfl_146_idx-1);
					}
					else
					{
						// Surviving rows are refetched by key in update mode and copied back into
						// the item, so the collection holds the stored values.
						Gx_mode = "UPD";
						getByPrimaryKey05146( ) ;
						VarsToRow146( ((SdtUser_Attribute_MultiValue)((SdtUser_Attribute)bcUser.gxTpr_Attribute.Item(nGXsfl_145_idx)).gxTpr_Multivalue.Item(nGXsfl_146_idx))) ;
					}
				}
			}
			InitAll05146( ) ;
			if ( AnyError != 0 )
			{
			}
			// Resets the row-existence, modified and remove flags so the next attribute's rows
			// start clean.
			nRcdExists_146 = 0;
			nIsMod_146 = 0;
			Gxremove146 = 0;
		}

		/// <summary>
		/// The nested loop overwrites Gx_mode for each row, so the attribute's mode is saved first
		/// and restored after the loop.
		/// </summary>
		protected void ProcessLevel05145( )
		{
			/* Save parent mode. */
			sMode145 = Gx_mode;
			ProcessNestedLevel05146( ) ;
			if ( AnyError != 0 )
			{
			}
			/* Restore parent mode. */
			Gx_mode = sMode145;
		}

		/// <summary>
		/// Cursor 2 is opened only by the concurrency check, which skips inserts, so it is closed
		/// only for other modes. On error, context.wjLoc is cleared and context.nUserReturn is set
		/// to 0.
		/// </summary>
		protected void EndLevel05145( )
		{
			if ( ! IsIns( ) )
			{
				pr_default.close(2);
			}
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 23 over all attributes of A286UserGUID and loads the first one. RcdFound145
		/// is cleared beforehand, so a user with no attributes yields 0. The cursor stays open for
		/// ScanKeyNext05145 until ScanKeyEnd05145 closes it.
		/// </summary>
		public void ScanKeyStart05145( )
		{
			/* Using cursor BC000525 */
			pr_default.execute(23, new Object[] {A286UserGUID});
			RcdFound145 = 0;
			if ( (pr_default.getStatus(23) != 101) )
			{
				RcdFound145 = 1;
				A68UserAttId = BC000525_A68UserAttId[0];
				A70UserAttIsMV = BC000525_A70UserAttIsMV[0];
				A1123UserAttToken = BC000525_A1123UserAttToken[0];
				n1123UserAttToken = BC000525_n1123UserAttToken[0];
				A71UserAttVal = BC000525_A71UserAttVal[0];
				n71UserAttVal = BC000525_n71UserAttVal[0];
			}
		}

		/// <summary>
		/// Advances cursor 23 and clears RcdFound145 before reloading, so reaching status 101 ends
		/// a loop that tests RcdFound145.
		/// </summary>
		protected void ScanKeyNext05145( )
		{
			pr_default.readNext(23);
			RcdFound145 = 0;
			ScanKeyLoad05145( ) ;
		}

		/// <summary>
		/// Same copy as ScanKeyStart05145, done in "DSP" mode with the caller's mode restored
		/// afterwards.
		/// </summary>
		protected void ScanKeyLoad05145( )
		{
			sMode145 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(23) != 101) )
			{
				RcdFound145 = 1;
				A68UserAttId = BC000525_A68UserAttId[0];
				A70UserAttIsMV = BC000525_A70UserAttIsMV[0];
				A1123UserAttToken = BC000525_A1123UserAttToken[0];
				n1123UserAttToken = BC000525_n1123UserAttToken[0];
				A71UserAttVal = BC000525_A71UserAttVal[0];
				n71UserAttVal = BC000525_n71UserAttVal[0];
			}
			Gx_mode = sMode145;
		}

		protected void ScanKeyEnd05145( )
		{
			pr_default.close(23);
		}

		protected void AfterConfirm05145( )
		{
		}

		protected void BeforeInsert05145( )
		{
		}

		protected void BeforeUpdate05145( )
		{
		}

		protected void BeforeDelete05145( )
		{
		}

		protected void BeforeComplete05145( )
		{
		}

		protected void BeforeValidate05145( )
		{
		}

		protected void DisableAttributes05145( )
		{
		}

		/// <summary>
		/// Same snapshot rule as ZM05145, for multi-value rows: JID 42 or 0 copies only the value,
		/// while -42 also copies the three key parts.
		/// </summary>
		protected void ZM05146( short GX_JID )
		{
			if ( ( GX_JID == 42 ) || ( GX_JID == 0 ) )
			{
				Z73UserAttMVVal = A73UserAttMVVal;
			}
			if ( ( GX_JID == -42 ) )
			{
				Z286UserGUID = A286UserGUID;
				Z68UserAttId = A68UserAttId;
				Z72UserAttMVId = A72UserAttMVId;
				Z73UserAttMVVal = A73UserAttMVVal;
			}
		}

		protected void standaloneNotModal05146( )
		{
		}

		protected void standaloneModal05146( )
		{
		}

		/// <summary>
		/// Rereads a multi-value row by user GUID, attribute id and multi-value id through cursor
		/// 24, then snapshots the keys and value with ZM05146(-42).
		/// </summary>
		protected void Load05146( )
		{
			/* Using cursor BC000526 */
			pr_default.execute(24, new Object[] {A286UserGUID, A68UserAttId, A72UserAttMVId});
			if ( (pr_default.getStatus(24) != 101) )
			{
				RcdFound146 = 1;
				A73UserAttMVVal = BC000526_A73UserAttMVVal[0];
				n73UserAttMVVal = BC000526_n73UserAttMVVal[0];
				ZM05146(-42) ;
			}
			pr_default.close(24);
			OnLoadActions05146( ) ;
		}

		protected void OnLoadActions05146( )
		{
		}

		/// <summary>
		/// Mirrors CheckExtendedTable05145: the dirty flag is cleared and Gx_BScreen is held at 1
		/// only for the modal call.
		/// </summary>
		protected void CheckExtendedTable05146( )
		{
			nIsDirty_146 = 0;
			Gx_BScreen = 1;
			standaloneModal05146( ) ;
			Gx_BScreen = 0;
		}

		protected void CloseExtendedTableCursors05146( )
		{
		}

		protected void enableDisable05146( )
		{
		}

		/// <summary>
		/// Existence check through cursor 25, setting RcdFound146 to 1 or 0 without loading any
		/// values.
		/// </summary>
		protected void GetKey05146( )
		{
			/* Using cursor BC000527 */
			pr_default.execute(25, new Object[] {A286UserGUID, A68UserAttId, A72UserAttMVId});
			if ( (pr_default.getStatus(25) != 101) )
			{
				RcdFound146 = 1;
			}
			else
			{
				RcdFound146 = 0;
			}
			pr_default.close(25);
		}

		/// <summary>
		/// Same flow as getByPrimaryKey05145, using cursor 1 and the three-part key. Z ends up
		/// holding the values reloaded by Load05146.
		/// </summary>
		protected void getByPrimaryKey05146( )
		{
			/* Using cursor BC00053 */
			pr_default.execute(1, new Object[] {A286UserGUID, A68UserAttId, A72UserAttMVId});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM05146(42) ;
				RcdFound146 = 1;
				InitializeNonKey05146( ) ;
				A72UserAttMVId = BC00053_A72UserAttMVId[0];
				A73UserAttMVVal = BC00053_A73UserAttMVVal[0];
				n73UserAttMVVal = BC00053_n73UserAttMVVal[0];
				Z286UserGUID = A286UserGUID;
				Z68UserAttId = A68UserAttId;
				Z72UserAttMVId = A72UserAttMVId;
				sMode146 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal05146( ) ;
				Load05146( ) ;
				Gx_mode = sMode146;
			}
			else
			{
				RcdFound146 = 0;
				InitializeNonKey05146( ) ;
				sMode146 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal05146( ) ;
				Gx_mode = sMode146;
			}
			if ( IsDsp() || IsDlt() )
			{
				DisableAttributes05146( ) ;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Skipped on insert. Cursor 0 rereads the row: status 103 is reported as locked, while
		/// status 101 or a stored value different from Z73UserAttMVVal is reported as changed.
		/// </summary>
		protected void CheckOptimisticConcurrency05146( )
		{
			if ( ! IsIns( ) )
			{
				/* Using cursor BC00052 */
				pr_default.execute(0, new Object[] {A286UserGUID, A68UserAttId, A72UserAttMVId});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"UserAttMultiValue"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z73UserAttMVVal, BC00052_A73UserAttMVVal[0]) != 0 ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"UserAttMultiValue"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
			}
		}

		/// <summary>
		/// Same gated chain as Insert05145, writing through cursor 26 and invalidating
		/// "UserAttMultiValue" in the cache. This level has no nested rows to save after the write.
		/// </summary>
		protected void Insert05146( )
		{
			BeforeValidate05146( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable05146( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM05146( 0) ;
				CheckOptimisticConcurrency05146( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm05146( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert05146( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC000528 */
							pr_default.execute(26, new Object[] {A286UserGUID, A68UserAttId, A72UserAttMVId, n73UserAttMVVal, A73UserAttMVVal});
							pr_default.close(26);
							pr_default.SmartCacheProvider.SetUpdated("UserAttMultiValue");
							if ( (pr_default.getStatus(26) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
								if ( AnyError == 0 )
								{
								}
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
				else
				{
					// After a failed concurrency check, the stored multi-value row is reloaded
					// into the fields.
					Load05146( ) ;
				}
				EndLevel05146( ) ;
			}
			CloseExtendedTableCursors05146( ) ;
		}
	}
}
