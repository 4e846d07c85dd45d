/*
 * Supplies SQL Server cursor definitions and row readers for the data store named GAM. The gam
 * helper declares no cursors. The default helper builds seven on its first getCursors call: a read
 * of one SysPar row, two single-user lookups on gam.[User] whose WHERE clause is assembled at run
 * time, and four UPDATE statements keyed by user GUID. Cursor numbers are positions in that array,
 * so getDynamicStatement and getResults switch on the same indices, with 1 and 4 routed to
 * conditional_P00LX3 and conditional_P00LX6 for their SQL text.
 */
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Application;
using System;
using System.Text;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Helper for the GAM store that defines no cursors, so getCursors returns an empty array and
	/// getResults has nothing to map.
	/// </summary>
	public class gamauthenticationlogingamlocal__gam : GeneXus.Data.NTier.DataStoreHelperBase , IDataStoreHelper
	{
		/// <summary>
		/// Static, so one empty definition array is shared by every instance of this helper once
		/// the first getCursors call has built it.
		/// </summary>
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {  } ;
		}

		/// <summary>
		/// Builds the definitions only while def is still null, so later calls keep the array
		/// already stored.
		/// </summary>
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[] {} ;
			}
		}

		/// <summary>
		/// Left empty because no cursor exists whose rows would need copying into a buffer.
		/// </summary>
		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
		}

		/// <summary>
		/// Store name reported to the data layer, the same value the default helper returns.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

	/// <summary>
	/// Helper for the GAM store holding seven cursors on the gam schema: one SysPar read, two user
	/// lookups built at run time, and four user updates.
	/// </summary>
	public class gamauthenticationlogingamlocal__default : GeneXus.Data.NTier.DataStoreHelperBase , IDataStoreHelper
	{
		/// <summary>
		/// Static and filled once by cursorDefinitions, so every instance shares the same seven
		/// CursorDef objects and their parameter lists.
		/// </summary>
		private static CursorDef[] def;

		/// <summary>
		/// Returns the run-time SQL for the cursors whose definition text is only the placeholder
		/// "scmdbuf". dynConstraints must hold 13 values in the order and types the casts expect; a
		/// wrong type throws InvalidCastException.
		/// </summary>
		public override Object[] getDynamicStatement( int cursor ,
                                                      IGxContext context ,
                                                      Object[] dynConstraints )
		{
			switch ( cursor )
			{
				case 1 :
					// Cursor 1 is def[1] (P00LX3), the lookup that reads the user row WITH
					// (UPDLOCK).
					return conditional_P00LX3(context, (string)dynConstraints[0], (string)dynConstraints[1], (bool)dynConstraints[2], (string)dynConstraints[3], (string)dynConstraints[4], (string)dynConstraints[5], (string)dynConstraints[6], (string)dynConstraints[7], (string)dynConstraints[8], (bool)dynConstraints[9], (bool)dynConstraints[10], (string)dynConstraints[11], (string)dynConstraints[12] );
				case 4 :
					// Cursor 4 is def[4] (P00LX6), the wider lookup that reads WITH (NOLOCK) and
					// also returns password-encryption, OTP and audit columns.
					return conditional_P00LX6(context, (string)dynConstraints[0], (string)dynConstraints[1], (bool)dynConstraints[2], (string)dynConstraints[3], (string)dynConstraints[4], (string)dynConstraints[5], (string)dynConstraints[6], (string)dynConstraints[7], (string)dynConstraints[8], (bool)dynConstraints[9], (bool)dynConstraints[10], (string)dynConstraints[11], (string)dynConstraints[12] );
			}
			// Any cursor number other than 1 or 4 has static SQL, so the request goes to the base
			// helper.
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		/// <summary>
		/// The position of each cursor in this array is the cursor number that getDynamicStatement
		/// and getResults switch on, so the order must match def.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new UpdateCursor(def[2])
				,new UpdateCursor(def[3])
				,new ForEachCursor(def[4])
				,new UpdateCursor(def[5])
				,new UpdateCursor(def[6])
			};
		}

		/// <summary>
		/// Creates all parameter lists and cursor definitions on the first call only. The position
		/// of each entry in the final array fixes its cursor number.
		/// </summary>
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00LX2;
				prmP00LX2 = new Object[] {
				} ;
				Object[] prmP00LX3;
				// Parameter order matches the positions flagged by conditional_P00LX3: 0 type
				// name, 1 anonymous GUID, 2 namespace, and 3 to 6 one username slot for each
				// optional identity predicate. The same value is declared four times because each
				// predicate carries its own reference.
				prmP00LX3 = new Object[] {
				new ParDef("@AV36Userlogin_2_auttypename",GXType.NChar,60,0) ,
				new ParDef("@AV35User_1Anonymoususerguid",GXType.Char,40,0) ,
				new ParDef("@AV35User_2Namespace",GXType.Char,60,0) ,
				new ParDef("@AV37Userlogin_3_username",GXType.NVarChar,100,60) ,
				new ParDef("@AV37Userlogin_3_username",GXType.NVarChar,100,60) ,
				new ParDef("@AV37Userlogin_3_username",GXType.NVarChar,100,60) ,
				new ParDef("@AV37Userlogin_3_username",GXType.NVarChar,100,60)
				} ;
				Object[] prmP00LX4;
				// Parameter order follows the placeholders in the P00LX4 statement, and only the
				// completion key may be null.
				prmP00LX4 = new Object[] {
				new ParDef("@UserIsBlk",GXType.Boolean,4,0) ,
				new ParDef("@UserDataReqComplete",GXType.Boolean,4,0) ,
				new ParDef("@UserDataReqCompleteKey",GXType.NChar,254,0){Nullable=true} ,
				new ParDef("@UserGUID",GXType.NChar,40,0)
				} ;
				Object[] prmP00LX5;
				// Same list and order as P00LX4, since P00LX5 runs the identical UPDATE.
				prmP00LX5 = new Object[] {
				new ParDef("@UserIsBlk",GXType.Boolean,4,0) ,
				new ParDef("@UserDataReqComplete",GXType.Boolean,4,0) ,
				new ParDef("@UserDataReqCompleteKey",GXType.NChar,254,0){Nullable=true} ,
				new ParDef("@UserGUID",GXType.NChar,40,0)
				} ;
				Object[] prmP00LX6;
				// Mirrors prmP00LX3 slot for slot, because conditional_P00LX6 flags the same
				// positions 2 to 6.
				prmP00LX6 = new Object[] {
				new ParDef("@AV36Userlogin_2_auttypename",GXType.NChar,60,0) ,
				new ParDef("@AV35User_1Anonymoususerguid",GXType.Char,40,0) ,
				new ParDef("@AV35User_2Namespace",GXType.Char,60,0) ,
				new ParDef("@AV37Userlogin_3_username",GXType.NVarChar,100,60) ,
				new ParDef("@AV37Userlogin_3_username",GXType.NVarChar,100,60) ,
				new ParDef("@AV37Userlogin_3_username",GXType.NVarChar,100,60) ,
				new ParDef("@AV37Userlogin_3_username",GXType.NVarChar,100,60)
				} ;
				Object[] prmP00LX7;
				// Order follows P00LX7: completion key, completion flag, block date, block flag,
				// then the GUID used in the WHERE clause. The key and the date accept null.
				prmP00LX7 = new Object[] {
				new ParDef("@UserDataReqCompleteKey",GXType.NChar,254,0){Nullable=true} ,
				new ParDef("@UserDataReqComplete",GXType.Boolean,4,0) ,
				new ParDef("@UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@UserIsBlk",GXType.Boolean,4,0) ,
				new ParDef("@AV21UserGUID",GXType.NChar,40,0)
				} ;
				Object[] prmP00LX8;
				// Only the block date and block flag are set by P00LX8; the date may be null.
				prmP00LX8 = new Object[] {
				new ParDef("@UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("@UserIsBlk",GXType.Boolean,4,0) ,
				new ParDef("@AV21UserGUID",GXType.NChar,40,0)
				} ;
				// P00LX3 and P00LX6 carry "scmdbuf" as text because their real SQL comes from
				// getDynamicStatement. The four UPDATE entries use the short constructor with
				// fixed SQL.
				def= new CursorDef[] {
					new CursorDef("P00LX2", "SELECT [SysParId], [SysParVal] FROM gam.[SysPar] WITH (NOLOCK) WHERE [SysParId] = 'GAMVersion' ORDER BY [SysParId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK , false, this,prmP00LX2,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00LX3", "scmdbuf", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK , false, this,prmP00LX3,1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("P00LX4", "UPDATE gam.[User] SET [UserIsBlk]=@UserIsBlk, [UserDataReqComplete]=@UserDataReqComplete, [UserDataReqCompleteKey]=@UserDataReqCompleteKey  WHERE [UserGUID] = @UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00LX4)
					,new CursorDef("P00LX5", "UPDATE gam.[User] SET [UserIsBlk]=@UserIsBlk, [UserDataReqComplete]=@UserDataReqComplete, [UserDataReqCompleteKey]=@UserDataReqCompleteKey  WHERE [UserGUID] = @UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00LX5)
					,new CursorDef("P00LX6", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK , false, this,prmP00LX6,1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("P00LX7", "UPDATE gam.[User] SET [UserDataReqCompleteKey]=@UserDataReqCompleteKey, [UserDataReqComplete]=@UserDataReqComplete, [UserBlkLastDate]=@UserBlkLastDate, [UserIsBlk]=@UserIsBlk  WHERE [UserGUID] = @AV21UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00LX7)
					,new CursorDef("P00LX8", "UPDATE gam.[User] SET [UserBlkLastDate]=@UserBlkLastDate, [UserIsBlk]=@UserIsBlk  WHERE [UserGUID] = @AV21UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00LX8)
				};
			}
		}

		/// <summary>
		/// Copies the current row into buf, where each element is a one-element typed array. A
		/// value read from a nullable column is followed by a bool slot set from wasNull, so buffer
		/// indices run ahead of column numbers.
		/// </summary>
		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
				// SysPar read: column 1 is the parameter id, read at length 30, and column 2 is
				// its value, read at length 254.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((string[]) buf[1])[0] = rslt.getString(2, 254);
					break;
				// Reads the 34 columns of P00LX3 in SELECT order into buf[0] to buf[52]. For
				// example, UserBlkLastDate is column 7, going to buf[6] with its null flag in
				// buf[7], so UserPwd lands in buf[8].
				case 1 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.getBool(2);
					((bool[]) buf[2])[0] = rslt.getBool(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.getBool(5);
					((bool[]) buf[5])[0] = rslt.getBool(6);
					((DateTime[]) buf[6])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[7])[0] = rslt.wasNull(7);
					((string[]) buf[8])[0] = rslt.getString(8, 254);
					((bool[]) buf[9])[0] = rslt.getBool(9);
					((bool[]) buf[10])[0] = rslt.getBool(10);
					((DateTime[]) buf[11])[0] = rslt.getGXDateTime(11);
					((bool[]) buf[12])[0] = rslt.wasNull(11);
					((string[]) buf[13])[0] = rslt.getString(12, 60);
					((bool[]) buf[14])[0] = rslt.wasNull(12);
					((string[]) buf[15])[0] = rslt.getString(13, 60);
					((bool[]) buf[16])[0] = rslt.wasNull(13);
					((DateTime[]) buf[17])[0] = rslt.getGXDate(14);
					((bool[]) buf[18])[0] = rslt.wasNull(14);
					((string[]) buf[19])[0] = rslt.getString(15, 1);
					((string[]) buf[20])[0] = rslt.getString(16, 254);
					((bool[]) buf[21])[0] = rslt.wasNull(16);
					((string[]) buf[22])[0] = rslt.getString(17, 254);
					((bool[]) buf[23])[0] = rslt.wasNull(17);
					((string[]) buf[24])[0] = rslt.getString(18, 254);
					((bool[]) buf[25])[0] = rslt.wasNull(18);
					((string[]) buf[26])[0] = rslt.getString(19, 254);
					((bool[]) buf[27])[0] = rslt.wasNull(19);
					((string[]) buf[28])[0] = rslt.getString(20, 60);
					((bool[]) buf[29])[0] = rslt.wasNull(20);
					((string[]) buf[30])[0] = rslt.getString(21, 9);
					((bool[]) buf[31])[0] = rslt.wasNull(21);
					((string[]) buf[32])[0] = rslt.getString(22, 15);
					((bool[]) buf[33])[0] = rslt.wasNull(22);
					((string[]) buf[34])[0] = rslt.getString(23, 60);
					((bool[]) buf[35])[0] = rslt.wasNull(23);
					((string[]) buf[36])[0] = rslt.getVarchar(24);
					((bool[]) buf[37])[0] = rslt.wasNull(24);
					((bool[]) buf[38])[0] = rslt.getBool(25);
					((string[]) buf[39])[0] = rslt.getString(26, 254);
					((bool[]) buf[40])[0] = rslt.wasNull(26);
					((string[]) buf[41])[0] = rslt.getVarchar(27);
					((bool[]) buf[42])[0] = rslt.wasNull(27);
					((string[]) buf[43])[0] = rslt.getVarchar(28);
					((bool[]) buf[44])[0] = rslt.wasNull(28);
					((string[]) buf[45])[0] = rslt.getString(29, 254);
					((bool[]) buf[46])[0] = rslt.wasNull(29);
					((bool[]) buf[47])[0] = rslt.getBool(30);
					((DateTime[]) buf[48])[0] = rslt.getGXDateTime(31);
					((bool[]) buf[49])[0] = rslt.wasNull(31);
					((string[]) buf[50])[0] = rslt.getVarchar(32);
					((string[]) buf[51])[0] = rslt.getString(33, 60);
					((string[]) buf[52])[0] = rslt.getString(34, 60);
					break;
				// Reads the 49 columns of P00LX6 in SELECT order into buf[0] to buf[82]. The extra
				// UserPwdEncryption column 8, read at length 3, moves every later field two slots
				// further than in case 1.
				case 4 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.getBool(2);
					((bool[]) buf[2])[0] = rslt.getBool(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.getBool(5);
					((bool[]) buf[5])[0] = rslt.getBool(6);
					((DateTime[]) buf[6])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[7])[0] = rslt.wasNull(7);
					((string[]) buf[8])[0] = rslt.getString(8, 3);
					((bool[]) buf[9])[0] = rslt.wasNull(8);
					((string[]) buf[10])[0] = rslt.getString(9, 254);
					((bool[]) buf[11])[0] = rslt.getBool(10);
					((bool[]) buf[12])[0] = rslt.getBool(11);
					((DateTime[]) buf[13])[0] = rslt.getGXDateTime(12);
					((bool[]) buf[14])[0] = rslt.wasNull(12);
					((string[]) buf[15])[0] = rslt.getString(13, 60);
					((bool[]) buf[16])[0] = rslt.wasNull(13);
					((string[]) buf[17])[0] = rslt.getString(14, 60);
					((bool[]) buf[18])[0] = rslt.wasNull(14);
					((DateTime[]) buf[19])[0] = rslt.getGXDate(15);
					((bool[]) buf[20])[0] = rslt.wasNull(15);
					((string[]) buf[21])[0] = rslt.getString(16, 1);
					((string[]) buf[22])[0] = rslt.getString(17, 254);
					((bool[]) buf[23])[0] = rslt.wasNull(17);
					((string[]) buf[24])[0] = rslt.getString(18, 254);
					((bool[]) buf[25])[0] = rslt.wasNull(18);
					((string[]) buf[26])[0] = rslt.getString(19, 254);
					((bool[]) buf[27])[0] = rslt.wasNull(19);
					((string[]) buf[28])[0] = rslt.getString(20, 254);
					((bool[]) buf[29])[0] = rslt.wasNull(20);
					((string[]) buf[30])[0] = rslt.getString(21, 60);
					((bool[]) buf[31])[0] = rslt.wasNull(21);
					((string[]) buf[32])[0] = rslt.getString(22, 9);
					((bool[]) buf[33])[0] = rslt.wasNull(22);
					((string[]) buf[34])[0] = rslt.getString(23, 15);
					((bool[]) buf[35])[0] = rslt.wasNull(23);
					((string[]) buf[36])[0] = rslt.getString(24, 60);
					((bool[]) buf[37])[0] = rslt.wasNull(24);
					((string[]) buf[38])[0] = rslt.getVarchar(25);
					((bool[]) buf[39])[0] = rslt.wasNull(25);
					((string[]) buf[40])[0] = rslt.getVarchar(26);
					((bool[]) buf[41])[0] = rslt.wasNull(26);
					((string[]) buf[42])[0] = rslt.getVarchar(27);
					((bool[]) buf[43])[0] = rslt.wasNull(27);
					((string[]) buf[44])[0] = rslt.getString(28, 254);
					((bool[]) buf[45])[0] = rslt.wasNull(28);
					((bool[]) buf[46])[0] = rslt.getBool(29);
					((DateTime[]) buf[47])[0] = rslt.getGXDateTime(30);
					((bool[]) buf[48])[0] = rslt.wasNull(30);
					((bool[]) buf[49])[0] = rslt.getBool(31);
					((short[]) buf[50])[0] = rslt.getShort(32);
					((bool[]) buf[51])[0] = rslt.wasNull(32);
					((short[]) buf[52])[0] = rslt.getShort(33);
					((bool[]) buf[53])[0] = rslt.wasNull(33);
					((DateTime[]) buf[54])[0] = rslt.getGXDate(34);
					((bool[]) buf[55])[0] = rslt.wasNull(34);
					((DateTime[]) buf[56])[0] = rslt.getGXDateTime(35);
					((bool[]) buf[57])[0] = rslt.wasNull(35);
					((bool[]) buf[58])[0] = rslt.getBool(36);
					((bool[]) buf[59])[0] = rslt.wasNull(36);
					((short[]) buf[60])[0] = rslt.getShort(37);
					((bool[]) buf[61])[0] = rslt.wasNull(37);
					((DateTime[]) buf[62])[0] = rslt.getGXDateTime(38);
					((bool[]) buf[63])[0] = rslt.wasNull(38);
					((short[]) buf[64])[0] = rslt.getShort(39);
					((bool[]) buf[65])[0] = rslt.wasNull(39);
					((DateTime[]) buf[66])[0] = rslt.getGXDate(40);
					((bool[]) buf[67])[0] = rslt.wasNull(40);
					((short[]) buf[68])[0] = rslt.getShort(41);
					((bool[]) buf[69])[0] = rslt.wasNull(41);
					((bool[]) buf[70])[0] = rslt.getBool(42);
					((bool[]) buf[71])[0] = rslt.wasNull(42);
					((DateTime[]) buf[72])[0] = rslt.getGXDateTime(43);
					((bool[]) buf[73])[0] = rslt.wasNull(43);
					((string[]) buf[74])[0] = rslt.getVarchar(44);
					((bool[]) buf[75])[0] = rslt.wasNull(44);
					((DateTime[]) buf[76])[0] = rslt.getGXDateTime(45);
					((bool[]) buf[77])[0] = rslt.wasNull(45);
					((string[]) buf[78])[0] = rslt.getVarchar(46);
					((bool[]) buf[79])[0] = rslt.wasNull(46);
					((string[]) buf[80])[0] = rslt.getVarchar(47);
					((string[]) buf[81])[0] = rslt.getString(48, 60);
					((string[]) buf[82])[0] = rslt.getString(49, 60);
					break;
			}
		}

		/// <summary>
		/// Builds the SQL for P00LX3 and returns it with a seven-entry short array. An entry set to
		/// 1 marks a position in prmP00LX3 whose predicate was left out, and positions 0 and 1
		/// always stay 0.
		/// </summary>
		protected Object[] conditional_P00LX3( IGxContext context ,
                                               String AV35Userlogin_1_cacherepository_gxTpr_Namespace ,
                                               String AV35Userlogin_1_cacherepository_gxTpr_Useridentification ,
                                               bool AV38Udparg4 ,
                                               String A437UserNameSpace ,
                                               String A40UserName ,
                                               String AV37Userlogin_3_username ,
                                               String A41UserEMail ,
                                               String A358UserAutTypeName ,
                                               String AV36Userlogin_2_auttypename ,
                                               bool A1040UserIsDevice ,
                                               bool A39UserIsDlt ,
                                               String A286UserGUID ,
                                               String AV35Userlogin_1_cacherepository_gxTpr_Anonymoususerguid )
		{
			// AddWhere gathers the predicates that are appended after the base SELECT.
			StringBuilder sWhereString = new StringBuilder();
			String scmdbuf;
			// Sized seven to match the seven parameters declared in prmP00LX3, one flag per
			// parameter position.
			short[] GXv_int3 = new short[7];
			Object[] GXv_Object4 = new Object[2];
			// TOP 1 together with the ORDER BY below yields at most one row. UPDLOCK keeps an
			// update lock on the row read until the transaction ends, which fits the UPDATE
			// cursors that rewrite it.
			scmdbuf = "SELECT TOP 1 [UserGUID], [UserIsDlt], [UserIsDevice], [UserEMail], [UserIsAct], [UserIsBlk], [UserBlkLastDate], [UserPwd], [UserChgPwdNexLog], [UserPwdNevExp], [UserDateLastChgPwd], [UserFirstName], [UserLastName], [UserBirthday], [UserGender], [UserPhone], [UserAddress], [UserCity], [UserState], [UserPostCode], [CountryId], [UserLngId], [UserTimeZone], [UserURLImage], [UserDataReqComplete], [UserDataReqCompleteKey], [UserExtId], [UserURLProf], [UserAddress2], [UserNotChgPwd], [UserDateLastAuth], [UserName], [UserAutTypeName], [UserNameSpace] FROM gam.[User] WITH (UPDLOCK)";
			// The parameter is lower-cased before the comparison, so the stored type name is
			// matched against the lower-case form of the input.
			AddWhere(sWhereString, "([UserAutTypeName] = LOWER(@AV36Userlogin_2_auttypename))");
			AddWhere(sWhereString, "(Not [UserIsDevice] = 1)");
			AddWhere(sWhereString, "(Not [UserIsDlt] = 1)");
			AddWhere(sWhereString, "(Not ([UserName] = ''))");
			// These five predicates are added unconditionally, which is why parameter positions 0
			// and 1 are never flagged.
			AddWhere(sWhereString, "([UserGUID] <> @AV35User_1Anonymoususerguid)");
			// RTrim first, so a null, empty or all-space namespace adds no namespace filter and
			// flags position 2 instead.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV35Userlogin_1_cacherepository_gxTpr_Namespace)) )
			{
				AddWhere(sWhereString, "([UserNameSpace] = @AV35User_2Namespace)");
			}
			else
			{
				GXv_int3[2] = 1;
			}
			// The identity mode chooses at most one of positions 3 to 6. For example, with "email"
			// only the UserEMail predicate is added and positions 3, 5 and 6 are flagged; an
			// unrecognised mode adds none and flags all four.
			if ( StringUtil.StrCmp(AV35Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 )
			{
				AddWhere(sWhereString, "([UserName] = @AV37Userlogin_3_username)");
			}
			else
			{
				GXv_int3[3] = 1;
			}
			if ( StringUtil.StrCmp(AV35Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 )
			{
				AddWhere(sWhereString, "([UserEMail] = @AV37Userlogin_3_username)");
			}
			else
			{
				GXv_int3[4] = 1;
			}
			// For "namema" the bool argument decides the column: false matches on UserName here,
			// and true matches on UserEMail in the next branch.
			if ( (StringUtil.StrCmp(AV35Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0) && ! ( AV38Udparg4 ) )
			{
				AddWhere(sWhereString, "([UserName] = @AV37Userlogin_3_username)");
			}
			else
			{
				GXv_int3[5] = 1;
			}
			if ( (StringUtil.StrCmp(AV35Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0) && ( AV38Udparg4 ) )
			{
				AddWhere(sWhereString, "([UserEMail] = @AV37Userlogin_3_username)");
			}
			else
			{
				GXv_int3[6] = 1;
			}
			// The built WHERE text is appended before ORDER BY, so the final string is the SELECT,
			// then the filters, then the sort.
			scmdbuf = scmdbuf + sWhereString;
			scmdbuf = scmdbuf + " ORDER BY [UserNameSpace], [UserAutTypeName], [UserName], [UserIsDlt]";
			// Slot 0 holds the SQL and slot 1 holds the flag array, the pair that
			// getDynamicStatement passes back for cursor 1.
			GXv_Object4[0] = scmdbuf;
			GXv_Object4[1] = GXv_int3;
			return GXv_Object4 ;
		}

		/// <summary>
		/// Uses the same predicate and flag logic as conditional_P00LX3, with its flags lining up
		/// with prmP00LX6. It differs in reading more columns WITH (NOLOCK), so no lock is held on
		/// the row.
		/// </summary>
		protected Object[] conditional_P00LX6( IGxContext context ,
                                               String AV35Userlogin_1_cacherepository_gxTpr_Namespace ,
                                               String AV35Userlogin_1_cacherepository_gxTpr_Useridentification ,
                                               bool AV41Udparg5 ,
                                               String A437UserNameSpace ,
                                               String A40UserName ,
                                               String AV37Userlogin_3_username ,
                                               String A41UserEMail ,
                                               String A358UserAutTypeName ,
                                               String AV36Userlogin_2_auttypename ,
                                               bool A1040UserIsDevice ,
                                               bool A39UserIsDlt ,
                                               String A286UserGUID ,
                                               String AV35Userlogin_1_cacherepository_gxTpr_Anonymoususerguid )
		{
			StringBuilder sWhereString = new StringBuilder();
			String scmdbuf;
			// Seven entries, one for each parameter in prmP00LX6. A value of 1 means that
			// parameter's predicate was not added.
			short[] GXv_int5 = new short[7];
			Object[] GXv_Object6 = new Object[2];
			// Column order here fixes the buffer layout read by getResults case 4. Adding or
			// moving a column shifts every later buf index.
			scmdbuf = "SELECT TOP 1 [UserGUID], [UserIsDlt], [UserIsDevice], [UserEMail], [UserIsAct], [UserIsBlk], [UserBlkLastDate], [UserPwdEncryption], [UserPwd], [UserChgPwdNexLog], [UserPwdNevExp], [UserDateLastChgPwd], [UserFirstName], [UserLastName], [UserBirthday], [UserGender], [UserPhone], [UserAddress], [UserCity], [UserState], [UserPostCode], [CountryId], [UserLngId], [UserTimeZone], [UserURLImage], [UserExtId], [UserURLProf], [UserAddress2], [UserNotRcvInf], [UserActDate], [UserNotChgPwd], [UserRecPwdKeyDailyNumber], [UserRecPwdKeyMonthNumber], [UserRecPwdKeyLastDate], [UserDateLastAuth], [UserEnableTwoFactorAuth], [UserOTPNumberLocked], [UserOTPLastLockedDate], [UserOTPDailyNumberCodes], [UserOTPLastDateRequestCode], [UserOTPFailedAttempts], [UserTOTPEnable], [UserCreDate], [UserCreUser], [UserUpdDate], [UserUpdUser], [UserName], [UserAutTypeName], [UserNameSpace] FROM gam.[User] WITH (NOLOCK)";
			AddWhere(sWhereString, "([UserAutTypeName] = LOWER(@AV36Userlogin_2_auttypename))");
			AddWhere(sWhereString, "(Not [UserIsDevice] = 1)");
			AddWhere(sWhereString, "(Not [UserIsDlt] = 1)");
			AddWhere(sWhereString, "(Not ([UserName] = ''))");
			AddWhere(sWhereString, "([UserGUID] <> @AV35User_1Anonymoususerguid)");
			// As in P00LX3, a blank namespace after RTrim drops the namespace filter and flags
			// position 2.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV35Userlogin_1_cacherepository_gxTpr_Namespace)) )
			{
				AddWhere(sWhereString, "([UserNameSpace] = @AV35User_2Namespace)");
			}
			else
			{
				GXv_int5[2] = 1;
			}
			// "name" and "email" each add one predicate, and the two "namema" branches below pick
			// between UserName and UserEMail by the bool argument.
			if ( StringUtil.StrCmp(AV35Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 )
			{
				AddWhere(sWhereString, "([UserName] = @AV37Userlogin_3_username)");
			}
			else
			{
				GXv_int5[3] = 1;
			}
			if ( StringUtil.StrCmp(AV35Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 )
			{
				AddWhere(sWhereString, "([UserEMail] = @AV37Userlogin_3_username)");
			}
			else
			{
				GXv_int5[4] = 1;
			}
			if ( (StringUtil.StrCmp(AV35Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0) && ! ( AV41Udparg5 ) )
			{
				AddWhere(sWhereString, "([UserName] = @AV37Userlogin_3_username)");
			}
			else
			{
				GXv_int5[5] = 1;
			}
			if ( (StringUtil.StrCmp(AV35Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0) && ( AV41Udparg5 ) )
			{
				AddWhere(sWhereString, "([UserEMail] = @AV37Userlogin_3_username)");
			}
			else
			{
				GXv_int5[6] = 1;
			}
			// The filters are appended before ORDER BY, and TOP 1 returns the first row in
			// namespace, type name, username and deletion-flag order.
			scmdbuf = scmdbuf + sWhereString;
			scmdbuf = scmdbuf + " ORDER BY [UserNameSpace], [UserAutTypeName], [UserName], [UserIsDlt]";
			GXv_Object6[0] = scmdbuf;
			GXv_Object6[1] = GXv_int5;
			return GXv_Object6 ;
		}

		/// <summary>
		/// Same store name as the gam helper, so both helpers report GAM.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
