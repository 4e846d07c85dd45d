/*
 * Defines seven SQL Server write statements against the gam schema that save a login session and
 * its login-attempt counter: one update and two identical inserts on SessionLogAtt, three updates
 * on Session that differ only in extra leading columns, and one insert that creates a full Session
 * row. The statements and their parameter lists are built once and cached in a static array.
 * getCursors wraps each cached statement in an update cursor, and its position in that array is
 * the cursor number the data layer later passes back to setParameters and getResults. None of the
 * statements returns rows, so no result reading is defined.
 */
using System;
using System.Data.Common;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
	/// <summary>
	/// Data-store helper for the GAM store whose cursors only write. Callers pick a statement by
	/// its index in the array that getCursors returns.
	/// </summary>
	public class gamsavesessiontodb__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Cached statement definitions, shared by every instance because the field is static.
		/// cursorDefinitions fills it on first use, and later calls reuse it.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;

		/// <summary>
		/// Returns one cursor per definition, in the same order as def, so index 0 runs P00LB2 and
		/// index 6 runs P00LB8. Reordering either list changes which SQL a given cursor number
		/// runs. Every entry is an UpdateCursor, including the three INSERT statements, because
		/// none of them produces a result set.
		/// </summary>
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			// Must run before def is indexed below; on the first call def is still null and the
			// indexing would throw.
			cursorDefinitions();
			// Each cursor wraps the shared CursorDef object. Only the cursor objects are new on
			// each call; the SQL text and parameter definitions are not rebuilt.
			return new GeneXus.Data.NTier.ADO.Cursor[] {
			new UpdateCursor(def[0])
			,new UpdateCursor(def[1])
			,new UpdateCursor(def[2])
			,new UpdateCursor(def[3])
			,new UpdateCursor(def[4])
			,new UpdateCursor(def[5])
			,new UpdateCursor(def[6])
		};
		}

		private void cursorDefinitions( )
		{
			// Guards the one-time build; once def is assigned, every later call skips straight
			// past this block.
			if ( def == null )
			{
				// Parameters for P00LB2: the new attempt count, followed by the three keys that
				// select the SessionLogAtt row (repository id, session token, user login).
				Object[] prmP00LB2;
				// The login key is declared as VarChar, while the matching insert binds the same
				// column through an NVarChar parameter.
				prmP00LB2 = new Object[] {
				new ParDef("@SesAttQtyLog",GeneXus.Data.GXType.Int16,4,0) ,
				new ParDef("@AV29Sessions_1_repositoryid",GeneXus.Data.GXType.Int32,9,0) ,
				new ParDef("@AV30Sessions_2_token",GeneXus.Data.GXType.NChar,120,0) ,
				new ParDef("@AV8LoginAttempt__Userlogin",GeneXus.Data.GXType.VarChar,100,60)
				};
				// Parameters for the P00LB3 insert, in column order: repository id, token, user
				// login, attempt count.
				Object[] prmP00LB3;
				// Same four definitions as prmP00LB8, so cursor 1 and cursor 6 insert rows of
				// identical shape.
				prmP00LB3 = new Object[] {
				new ParDef("@RepId",GeneXus.Data.GXType.Int32,9,0) ,
				new ParDef("@SesToken",GeneXus.Data.GXType.NChar,120,0) ,
				new ParDef("@SesAttUserLog",GeneXus.Data.GXType.NVarChar,250,60) ,
				new ParDef("@SesAttQtyLog",GeneXus.Data.GXType.Int16,4,0)
				};
				// Parameters for P00LB4, the base Session update: 22 SET values followed by the
				// two WHERE keys (repository id and token), 24 entries in all.
				Object[] prmP00LB4;
				// Entries marked Nullable=true may be bound as SQL NULL. The rest, such as the
				// status, the timeout and the login date, are always sent as values.
				prmP00LB4 = new Object[] {
				new ParDef("@SesLastURL",GeneXus.Data.GXType.NVarChar,2048,250) ,
				new ParDef("@SesLastAcc",GeneXus.Data.GXType.DateTime,10,5) ,
				new ParDef("@SesOauthTokenExpires",GeneXus.Data.GXType.Int32,6,0){Nullable=true} ,
				new ParDef("@SesOauthTokenMaxRenew",GeneXus.Data.GXType.Int16,4,0){Nullable=true} ,
				new ParDef("@SesOauthScope",GeneXus.Data.GXType.NVarChar,2048,250){Nullable=true} ,
				new ParDef("@SesAppId",GeneXus.Data.GXType.UniqueIdentifier,12,0){Nullable=true} ,
				new ParDef("@AV19Session__Refreshtoken",GeneXus.Data.GXType.Char,40,0) ,
				new ParDef("@SesAppTokenExp",GeneXus.Data.GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@SesIdToken",GeneXus.Data.GXType.NVarChar,4000,0){Nullable=true} ,
				new ParDef("@SesExtTokenRefresh",GeneXus.Data.GXType.NVarChar,2000,900){Nullable=true} ,
				new ParDef("@SesExtTokenExpires",GeneXus.Data.GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@SesExtToken3",GeneXus.Data.GXType.NVarChar,8192,2048){Nullable=true} ,
				new ParDef("@SesExtToken2",GeneXus.Data.GXType.NVarChar,1024,250){Nullable=true} ,
				new ParDef("@SesExtToken",GeneXus.Data.GXType.NChar,120,0) ,
				new ParDef("@AV19Sess_1Authenticationtypen",GeneXus.Data.GXType.Char,60,0) ,
				new ParDef("@SesTimeOut",GeneXus.Data.GXType.Int16,4,0) ,
				new ParDef("@SesLogDate",GeneXus.Data.GXType.DateTime,10,5) ,
				new ParDef("@SesLogAtt",GeneXus.Data.GXType.Int32,5,0) ,
				new ParDef("@SesJson",GeneXus.Data.GXType.NVarChar,32768,0){Nullable=true} ,
				new ParDef("@AV19Session__User__Login",GeneXus.Data.GXType.VarChar,250,60) ,
				new ParDef("@UserGUID",GeneXus.Data.GXType.NChar,40,0){Nullable=true} ,
				new ParDef("@SesSts",GeneXus.Data.GXType.NChar,1,0) ,
				new ParDef("@AV29Sessions_1_repositoryid",GeneXus.Data.GXType.Int32,9,0) ,
				new ParDef("@AV30Sessions_2_token",GeneXus.Data.GXType.NChar,120,0)
				};
				// Parameters for P00LB5: the two OTP columns first, followed by the same 24
				// entries as P00LB4, which gives 26 in all.
				Object[] prmP00LB5;
				// Apart from the two leading OTP entries, the order must match prmP00LB4 exactly,
				// because the SQL text of P00LB5 repeats P00LB4's SET list after its OTP
				// assignments.
				prmP00LB5 = new Object[] {
				new ParDef("@SesOTPExpire",GeneXus.Data.GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@SesOTP",GeneXus.Data.GXType.NVarChar,250,0){Nullable=true} ,
				new ParDef("@SesLastURL",GeneXus.Data.GXType.NVarChar,2048,250) ,
				new ParDef("@SesLastAcc",GeneXus.Data.GXType.DateTime,10,5) ,
				new ParDef("@SesOauthTokenExpires",GeneXus.Data.GXType.Int32,6,0){Nullable=true} ,
				new ParDef("@SesOauthTokenMaxRenew",GeneXus.Data.GXType.Int16,4,0){Nullable=true} ,
				new ParDef("@SesOauthScope",GeneXus.Data.GXType.NVarChar,2048,250){Nullable=true} ,
				new ParDef("@SesAppId",GeneXus.Data.GXType.UniqueIdentifier,12,0){Nullable=true} ,
				new ParDef("@AV19Session__Refreshtoken",GeneXus.Data.GXType.Char,40,0) ,
				new ParDef("@SesAppTokenExp",GeneXus.Data.GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@SesIdToken",GeneXus.Data.GXType.NVarChar,4000,0){Nullable=true} ,
				new ParDef("@SesExtTokenRefresh",GeneXus.Data.GXType.NVarChar,2000,900){Nullable=true} ,
				new ParDef("@SesExtTokenExpires",GeneXus.Data.GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@SesExtToken3",GeneXus.Data.GXType.NVarChar,8192,2048){Nullable=true} ,
				new ParDef("@SesExtToken2",GeneXus.Data.GXType.NVarChar,1024,250){Nullable=true} ,
				new ParDef("@SesExtToken",GeneXus.Data.GXType.NChar,120,0) ,
				new ParDef("@AV19Sess_1Authenticationtypen",GeneXus.Data.GXType.Char,60,0) ,
				new ParDef("@SesTimeOut",GeneXus.Data.GXType.Int16,4,0) ,
				new ParDef("@SesLogDate",GeneXus.Data.GXType.DateTime,10,5) ,
				new ParDef("@SesLogAtt",GeneXus.Data.GXType.Int32,5,0) ,
				new ParDef("@SesJson",GeneXus.Data.GXType.NVarChar,32768,0){Nullable=true} ,
				new ParDef("@AV19Session__User__Login",GeneXus.Data.GXType.VarChar,250,60) ,
				new ParDef("@UserGUID",GeneXus.Data.GXType.NChar,40,0){Nullable=true} ,
				new ParDef("@SesSts",GeneXus.Data.GXType.NChar,1,0) ,
				new ParDef("@AV29Sessions_1_repositoryid",GeneXus.Data.GXType.Int32,9,0) ,
				new ParDef("@AV30Sessions_2_token",GeneXus.Data.GXType.NChar,120,0)
				};
				// Parameters for P00LB6: the shared-data value first, followed by the 24 entries
				// of P00LB4, which gives 25 in all.
				Object[] prmP00LB6;
				// @AV18SesSharedData is declared as VarChar with length 65536, while the insert's
				// @SesSharedData for the same column is NVarChar.
				prmP00LB6 = new Object[] {
				new ParDef("@AV18SesSharedData",GeneXus.Data.GXType.VarChar,65536,0) ,
				new ParDef("@SesLastURL",GeneXus.Data.GXType.NVarChar,2048,250) ,
				new ParDef("@SesLastAcc",GeneXus.Data.GXType.DateTime,10,5) ,
				new ParDef("@SesOauthTokenExpires",GeneXus.Data.GXType.Int32,6,0){Nullable=true} ,
				new ParDef("@SesOauthTokenMaxRenew",GeneXus.Data.GXType.Int16,4,0){Nullable=true} ,
				new ParDef("@SesOauthScope",GeneXus.Data.GXType.NVarChar,2048,250){Nullable=true} ,
				new ParDef("@SesAppId",GeneXus.Data.GXType.UniqueIdentifier,12,0){Nullable=true} ,
				new ParDef("@AV19Session__Refreshtoken",GeneXus.Data.GXType.Char,40,0) ,
				new ParDef("@SesAppTokenExp",GeneXus.Data.GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@SesIdToken",GeneXus.Data.GXType.NVarChar,4000,0){Nullable=true} ,
				new ParDef("@SesExtTokenRefresh",GeneXus.Data.GXType.NVarChar,2000,900){Nullable=true} ,
				new ParDef("@SesExtTokenExpires",GeneXus.Data.GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@SesExtToken3",GeneXus.Data.GXType.NVarChar,8192,2048){Nullable=true} ,
				new ParDef("@SesExtToken2",GeneXus.Data.GXType.NVarChar,1024,250){Nullable=true} ,
				new ParDef("@SesExtToken",GeneXus.Data.GXType.NChar,120,0) ,
				new ParDef("@AV19Sess_1Authenticationtypen",GeneXus.Data.GXType.Char,60,0) ,
				new ParDef("@SesTimeOut",GeneXus.Data.GXType.Int16,4,0) ,
				new ParDef("@SesLogDate",GeneXus.Data.GXType.DateTime,10,5) ,
				new ParDef("@SesLogAtt",GeneXus.Data.GXType.Int32,5,0) ,
				new ParDef("@SesJson",GeneXus.Data.GXType.NVarChar,32768,0){Nullable=true} ,
				new ParDef("@AV19Session__User__Login",GeneXus.Data.GXType.VarChar,250,60) ,
				new ParDef("@UserGUID",GeneXus.Data.GXType.NChar,40,0){Nullable=true} ,
				new ParDef("@SesSts",GeneXus.Data.GXType.NChar,1,0) ,
				new ParDef("@AV29Sessions_1_repositoryid",GeneXus.Data.GXType.Int32,9,0) ,
				new ParDef("@AV30Sessions_2_token",GeneXus.Data.GXType.NChar,120,0)
				};
				// Parameters for the P00LB7 Session insert: 36 entries for the 37 listed columns.
				// The last column, SesEndedByOtherLogin, takes the literal bit 0 in the SQL
				// instead of a parameter.
				Object[] prmP00LB7;
				// Order follows the column list of the INSERT, not the order used by the updates.
				// A field such as SesLastURL is 17th here but first in prmP00LB4.
				prmP00LB7 = new Object[] {
				new ParDef("@RepId",GeneXus.Data.GXType.Int32,9,0) ,
				new ParDef("@SesToken",GeneXus.Data.GXType.NChar,120,0) ,
				new ParDef("@SesDate",GeneXus.Data.GXType.DateTime,10,5) ,
				new ParDef("@SesSts",GeneXus.Data.GXType.NChar,1,0) ,
				new ParDef("@SesType",GeneXus.Data.GXType.Int16,2,0) ,
				new ParDef("@SesURL",GeneXus.Data.GXType.NVarChar,2048,250) ,
				new ParDef("@SesIPAdd",GeneXus.Data.GXType.NChar,60,0) ,
				new ParDef("@OpeSysId",GeneXus.Data.GXType.Int16,4,0){Nullable=true} ,
				new ParDef("@SesLastAcc",GeneXus.Data.GXType.DateTime,10,5) ,
				new ParDef("@SesTimeOut",GeneXus.Data.GXType.Int16,4,0) ,
				new ParDef("@SesLogAtt",GeneXus.Data.GXType.Int32,5,0) ,
				new ParDef("@SesLogDate",GeneXus.Data.GXType.DateTime,10,5) ,
				new ParDef("@SesSharedData",GeneXus.Data.GXType.NVarChar,65536,0) ,
				new ParDef("@SesEndDate",GeneXus.Data.GXType.DateTime,10,5) ,
				new ParDef("@SesReload",GeneXus.Data.GXType.Boolean,4,0) ,
				new ParDef("@BrwId",GeneXus.Data.GXType.Int16,4,0){Nullable=true} ,
				new ParDef("@SesLastURL",GeneXus.Data.GXType.NVarChar,2048,250) ,
				new ParDef("@SesLogin",GeneXus.Data.GXType.NVarChar,250,60) ,
				new ParDef("@SesExtToken",GeneXus.Data.GXType.NChar,120,0) ,
				new ParDef("@UserGUID",GeneXus.Data.GXType.NChar,40,0){Nullable=true} ,
				new ParDef("@SesAppTokenExp",GeneXus.Data.GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@SesRefreshToken",GeneXus.Data.GXType.NChar,40,0){Nullable=true} ,
				new ParDef("@SesAppId",GeneXus.Data.GXType.UniqueIdentifier,12,0){Nullable=true} ,
				new ParDef("@SesDeviceId",GeneXus.Data.GXType.NChar,40,0){Nullable=true} ,
				new ParDef("@SesExtToken2",GeneXus.Data.GXType.NVarChar,1024,250){Nullable=true} ,
				new ParDef("@SesAutTypeName",GeneXus.Data.GXType.NChar,60,0){Nullable=true} ,
				new ParDef("@SesOauthTokenMaxRenew",GeneXus.Data.GXType.Int16,4,0){Nullable=true} ,
				new ParDef("@SesOauthTokenExpires",GeneXus.Data.GXType.Int32,6,0){Nullable=true} ,
				new ParDef("@SesOauthScope",GeneXus.Data.GXType.NVarChar,2048,250){Nullable=true} ,
				new ParDef("@SesExtToken3",GeneXus.Data.GXType.NVarChar,8192,2048){Nullable=true} ,
				new ParDef("@SesExtTokenExpires",GeneXus.Data.GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@SesExtTokenRefresh",GeneXus.Data.GXType.NVarChar,2000,900){Nullable=true} ,
				new ParDef("@SesJson",GeneXus.Data.GXType.NVarChar,32768,0){Nullable=true} ,
				new ParDef("@SesIdToken",GeneXus.Data.GXType.NVarChar,4000,0){Nullable=true} ,
				new ParDef("@SesOTP",GeneXus.Data.GXType.NVarChar,250,0){Nullable=true} ,
				new ParDef("@SesOTPExpire",GeneXus.Data.GXType.DateTime,10,5){Nullable=true}
				};
				// Parameters for P00LB8, which has the same SQL as P00LB3.
				Object[] prmP00LB8;
				// The definitions match prmP00LB3 entry for entry. Changing one insert without the
				// other makes cursors 1 and 6 behave differently.
				prmP00LB8 = new Object[] {
				new ParDef("@RepId",GeneXus.Data.GXType.Int32,9,0) ,
				new ParDef("@SesToken",GeneXus.Data.GXType.NChar,120,0) ,
				new ParDef("@SesAttUserLog",GeneXus.Data.GXType.NVarChar,250,60) ,
				new ParDef("@SesAttQtyLog",GeneXus.Data.GXType.Int16,4,0)
				};
				// Array order fixes the cursor numbers: 0 updates the attempt count, 1 and 6
				// insert an attempt row, 2, 3 and 4 update Session, and 5 inserts a Session. The
				// three Session updates force SesReload to 0 and store the login as
				// RTRIM(LTRIM(LOWER(...))), so "  Alice " is saved as "alice". The refresh token,
				// the authentication type name and (in P00LB6) the shared data are trimmed the
				// same way, without lowering. The P00LB7 insert binds @SesLogin, @SesRefreshToken
				// and @SesAutTypeName as passed, with no SQL-side trimming. The updates add
				// GX_MASKLOOPLOCK to their error mask; the inserts use GX_NOMASK alone.
				def= new GeneXus.Data.NTier.ADO.CursorDef[] {
					new GeneXus.Data.NTier.ADO.CursorDef("P00LB2", "UPDATE gam.[SessionLogAtt] SET [SesAttQtyLog]=@SesAttQtyLog  WHERE [RepId] = @AV29Sessions_1_repositoryid and [SesToken] = @AV30Sessions_2_token and [SesAttUserLog] = @AV8LoginAttempt__Userlogin", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00LB2)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00LB3", "INSERT INTO gam.[SessionLogAtt]([RepId], [SesToken], [SesAttUserLog], [SesAttQtyLog]) VALUES(@RepId, @SesToken, @SesAttUserLog, @SesAttQtyLog)", GxErrorMask.GX_NOMASK,prmP00LB3)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00LB4", "UPDATE gam.[Session] SET [SesReload]=CONVERT(BIT, 0), [SesLastURL]=@SesLastURL, [SesLastAcc]=@SesLastAcc, [SesOauthTokenExpires]=@SesOauthTokenExpires, [SesOauthTokenMaxRenew]=@SesOauthTokenMaxRenew, [SesOauthScope]=@SesOauthScope, [SesAppId]=@SesAppId, [SesRefreshToken]=RTRIM(LTRIM(@AV19Session__Refreshtoken)), [SesAppTokenExp]=@SesAppTokenExp, [SesIdToken]=@SesIdToken, [SesExtTokenRefresh]=@SesExtTokenRefresh, [SesExtTokenExpires]=@SesExtTokenExpires, [SesExtToken3]=@SesExtToken3, [SesExtToken2]=@SesExtToken2, [SesExtToken]=@SesExtToken, [SesAutTypeName]=RTRIM(LTRIM(@AV19Sess_1Authenticationtypen)), [SesTimeOut]=@SesTimeOut, [SesLogDate]=@SesLogDate, [SesLogAtt]=@SesLogAtt, [SesJson]=@SesJson, [SesLogin]=RTRIM(LTRIM(LOWER(@AV19Session__User__Login))), [UserGUID]=@UserGUID, [SesSts]=@SesSts  WHERE [RepId] = @AV29Sessions_1_repositoryid and [SesToken] = @AV30Sessions_2_token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00LB4)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00LB5", "UPDATE gam.[Session] SET [SesOTPExpire]=@SesOTPExpire, [SesOTP]=@SesOTP, [SesReload]=CONVERT(BIT, 0), [SesLastURL]=@SesLastURL, [SesLastAcc]=@SesLastAcc, [SesOauthTokenExpires]=@SesOauthTokenExpires, [SesOauthTokenMaxRenew]=@SesOauthTokenMaxRenew, [SesOauthScope]=@SesOauthScope, [SesAppId]=@SesAppId, [SesRefreshToken]=RTRIM(LTRIM(@AV19Session__Refreshtoken)), [SesAppTokenExp]=@SesAppTokenExp, [SesIdToken]=@SesIdToken, [SesExtTokenRefresh]=@SesExtTokenRefresh, [SesExtTokenExpires]=@SesExtTokenExpires, [SesExtToken3]=@SesExtToken3, [SesExtToken2]=@SesExtToken2, [SesExtToken]=@SesExtToken, [SesAutTypeName]=RTRIM(LTRIM(@AV19Sess_1Authenticationtypen)), [SesTimeOut]=@SesTimeOut, [SesLogDate]=@SesLogDate, [SesLogAtt]=@SesLogAtt, [SesJson]=@SesJson, [SesLogin]=RTRIM(LTRIM(LOWER(@AV19Session__User__Login))), [UserGUID]=@UserGUID, [SesSts]=@SesSts  WHERE [RepId] = @AV29Sessions_1_repositoryid and [SesToken] = @AV30Sessions_2_token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00LB5)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00LB6", "UPDATE gam.[Session] SET [SesSharedData]=RTRIM(LTRIM(@AV18SesSharedData)), [SesReload]=CONVERT(BIT, 0), [SesLastURL]=@SesLastURL, [SesLastAcc]=@SesLastAcc, [SesOauthTokenExpires]=@SesOauthTokenExpires, [SesOauthTokenMaxRenew]=@SesOauthTokenMaxRenew, [SesOauthScope]=@SesOauthScope, [SesAppId]=@SesAppId, [SesRefreshToken]=RTRIM(LTRIM(@AV19Session__Refreshtoken)), [SesAppTokenExp]=@SesAppTokenExp, [SesIdToken]=@SesIdToken, [SesExtTokenRefresh]=@SesExtTokenRefresh, [SesExtTokenExpires]=@SesExtTokenExpires, [SesExtToken3]=@SesExtToken3, [SesExtToken2]=@SesExtToken2, [SesExtToken]=@SesExtToken, [SesAutTypeName]=RTRIM(LTRIM(@AV19Sess_1Authenticationtypen)), [SesTimeOut]=@SesTimeOut, [SesLogDate]=@SesLogDate, [SesLogAtt]=@SesLogAtt, [SesJson]=@SesJson, [SesLogin]=RTRIM(LTRIM(LOWER(@AV19Session__User__Login))), [UserGUID]=@UserGUID, [SesSts]=@SesSts  WHERE [RepId] = @AV29Sessions_1_repositoryid and [SesToken] = @AV30Sessions_2_token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00LB6)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00LB7", "INSERT INTO gam.[Session]([RepId], [SesToken], [SesDate], [SesSts], [SesType], [SesURL], [SesIPAdd], [OpeSysId], [SesLastAcc], [SesTimeOut], [SesLogAtt], [SesLogDate], [SesSharedData], [SesEndDate], [SesReload], [BrwId], [SesLastURL], [SesLogin], [SesExtToken], [UserGUID], [SesAppTokenExp], [SesRefreshToken], [SesAppId], [SesDeviceId], [SesExtToken2], [SesAutTypeName], [SesOauthTokenMaxRenew], [SesOauthTokenExpires], [SesOauthScope], [SesExtToken3], [SesExtTokenExpires], [SesExtTokenRefresh], [SesJson], [SesIdToken], [SesOTP], [SesOTPExpire], [SesEndedByOtherLogin]) VALUES(@RepId, @SesToken, @SesDate, @SesSts, @SesType, @SesURL, @SesIPAdd, @OpeSysId, @SesLastAcc, @SesTimeOut, @SesLogAtt, @SesLogDate, @SesSharedData, @SesEndDate, @SesReload, @BrwId, @SesLastURL, @SesLogin, @SesExtToken, @UserGUID, @SesAppTokenExp, @SesRefreshToken, @SesAppId, @SesDeviceId, @SesExtToken2, @SesAutTypeName, @SesOauthTokenMaxRenew, @SesOauthTokenExpires, @SesOauthScope, @SesExtToken3, @SesExtTokenExpires, @SesExtTokenRefresh, @SesJson, @SesIdToken, @SesOTP, @SesOTPExpire, convert(bit, 0))", GxErrorMask.GX_NOMASK,prmP00LB7)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00LB8", "INSERT INTO gam.[SessionLogAtt]([RepId], [SesToken], [SesAttUserLog], [SesAttQtyLog]) VALUES(@RepId, @SesToken, @SesAttUserLog, @SesAttQtyLog)", GxErrorMask.GX_NOMASK,prmP00LB8)
				};
			}
		}

		/// <summary>
		/// Left empty because every cursor here runs an INSERT or UPDATE that returns no rows, so
		/// there are no columns to copy into buf for any cursor number.
		/// </summary>
		public void getResults( int cursor ,
															IFieldGetter rslt ,
															Object[] buf )
		{
		}

		/// <summary>
		/// Names the data store these statements are bound to; every table they touch is in the gam
		/// schema.
		/// </summary>
		public override string getDataStoreName( )
		{
			// Returned as a fixed string; the data layer uses it to pick the connection for this
			// helper.
			return "GAM";
		}

		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an IDataStoreHelper
		/// reference. It receives the cursor number from getCursors together with the values in
		/// buf.
		/// </summary>
		void IDataStoreHelper.setParameters( int cursor ,
													IFieldSetter stmt ,
													Object[] buf )
		{
			// Hands everything to the base class, which binds buf against the ParDef list of the
			// chosen cursor. The values in buf therefore have to follow that list's order and
			// count, for example 26 values for cursor 3.
			base.setParameters( cursor, stmt, buf);
		}

	}

}
