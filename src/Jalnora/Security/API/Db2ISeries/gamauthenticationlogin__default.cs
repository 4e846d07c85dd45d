/*
 * Describes every SQL statement this program runs against the GAM data store on DB2 for i: finding
 * users, locking and updating user rows, writing user attributes, and checking roles and security
 * policies. cursorDefinitions fills the static def table once with 24 CursorDef entries.
 * getCursors wraps each entry, by its index, in a ForEachCursor for a SELECT or an UpdateCursor
 * for an UPDATE, INSERT or DELETE. That index is the cursor number that setParameters, getResults
 * and getDynamicStatement switch on, so all four must stay aligned. For cursors 1, 7, 8 and 9 the
 * conditional_ builders assemble the SQL on each call and return flags that tell setParameters
 * which optional placeholders are present.
 */
using System.Data.Odbc;
using GeneXus.Utils;
using GeneXus.Resources;
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System.Data;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.WebControls;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using GeneXus.XML;
using System.Xml.Serialization;
using GeneXus.Encryption;

namespace Jalnora.Security.API.Db2ISeries
{
/// <summary>
/// Implements the framework's data store helper contract for these statements. It holds no
/// per-instance state; the only shared data is the static def table, so any instance can serve any
/// caller once def has been built.
/// </summary>
public  class gamauthenticationlogin__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
{
	/// <summary>
	/// Cursor definitions shared by all instances and built once by cursorDefinitions. Entry i is
	/// cursor number i in every switch in this class. The table stays null until getCursors is
	/// called for the first time.
	/// </summary>
	private static CursorDef[] def;

	/// <summary>
	/// Parameter type codes for DB2 for i, used in the CursorDef parameter lists. Each one casts an
	/// integer to iDB2DbType, so the constant names say which type is meant. Changing a value
	/// changes how every parameter declared with that constant is sent.
	/// </summary>
	private const IBM.Data.DB2.iSeries.iDB2DbType DbDecimal = (IBM.Data.DB2.iSeries.iDB2DbType)2;
	private const IBM.Data.DB2.iSeries.iDB2DbType DbInteger = (IBM.Data.DB2.iSeries.iDB2DbType)3;
	private const IBM.Data.DB2.iSeries.iDB2DbType DbNChar = (IBM.Data.DB2.iSeries.iDB2DbType)6;
	private const IBM.Data.DB2.iSeries.iDB2DbType DbVarChar = (IBM.Data.DB2.iSeries.iDB2DbType)7;
	private const IBM.Data.DB2.iSeries.iDB2DbType DbDate = (IBM.Data.DB2.iSeries.iDB2DbType)14;

	/// <summary>
	/// Builds the SQL for cursor 1 from runtime values. Only the namespace, the identification mode
	/// and the bool argument affect the text. The SQL can return every matching user, not just the
	/// first, in namespace, type, name order.
	/// </summary>
	protected object[] conditional_P00763( IGxContext context ,
			string AV183UserLogin_1_Cacherepository_gxTpr_Namespace ,
			string AV183UserLogin_1_Cacherepository_gxTpr_Useridentification ,
			bool AV186Udparg4 ,
			string A437UserNameSpace ,
			string A40UserName ,
			string AV185UserLogin_3_Username ,
			string A41UserEMail ,
			string A358UserAutTypeName ,
			string AV184UserLogin_2_Auttypename ,
			bool A1040UserIsDevice ,
			bool A39UserIsDlt )
	{
		string query;
		// Collects the optional clauses in the same order as the six placeholders declared for
		// this cursor. Positional binding in setParameters depends on that order.
		string sWhereString = "";

		// Holds one flag per placeholder: 0 means the clause and its ? are in the SQL, and 1 means
		// they are left out. Slot 0, the authentication type, is never set, so that parameter is
		// always bound. Slots 1 to 5 stand for namespace, name, email, namema by name and namema
		// by email.
		short[] sWhereConstraints = new short[6];



		// These five columns, in this order, are what getResults case 1 reads into buf[0] to
		// buf[4].
		query = "SELECT UserGUID, UserNameSpace, UserAutTypeName, UserName, UserIsDlt FROM User";
		// The authentication type is the one mandatory placeholder. The database casts and
		// lowercases the bound value before the comparison, so the input's letter case does not
		// reach the comparison.
		query = query + " WHERE (UserAutTypeName = LOWER(CAST(" + "?" + " AS GRAPHIC(60) CCSID 13488)))";
		// Device users, deleted users and users with an empty name are left out in every
		// identification mode. These filters carry no placeholders, so they do not affect
		// parameter positions.
		query = query + " and (Not UserIsDevice = 1)";
		query = query + " and (Not UserIsDlt = 1)";
		query = query + " and (Not (UserName = ''))";

		// A namespace that is empty or made only of trailing blanks adds no clause and leaves flag
		// 1 set. Users of every namespace with the given authentication type can then match.
		if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV183UserLogin_1_Cacherepository_gxTpr_Namespace)) )
		{
			sWhereString = sWhereString + " and (UserNameSpace = ?)";
		}
		else
		{
			sWhereConstraints[1] = 1;
		}

		// "name", "email" and "namema" are distinct strings, so at most one of slots 2 to 5 ends
		// up 0. Any other identification value adds no user clause, and the query then matches
		// every user of the type, within the namespace if one was given.
		if ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "name") == 0 )
		{
			sWhereString = sWhereString + " and (UserName = ?)";
		}
		else
		{
			sWhereConstraints[2] = 1;
		}
		if ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "email") == 0 )
		{
			sWhereString = sWhereString + " and (UserEMail = ?)";
		}
		else
		{
			sWhereConstraints[3] = 1;
		}
		// For "namema", the bool argument picks the column that receives the user value: false
		// compares UserName, true compares UserEMail. Exactly one of slots 4 and 5 is cleared in
		// that mode. The cursor declares both placeholders with the same user-name parameter, so
		// only the column differs.
		if ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "namema") == 0 && ! ( AV186Udparg4 ) )
		{
			sWhereString = sWhereString + " and (UserName = ?)";
		}
		else
		{
			sWhereConstraints[4] = 1;
		}
		if ( ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( AV186Udparg4 ) )
		{
			sWhereString = sWhereString + " and (UserEMail = ?)";
		}
		else
		{
			sWhereConstraints[5] = 1;
		}
		// Example: identification "namema", bool true, namespace "ns". The flags end as
		// [0,0,1,1,1,0], and the SQL carries three ? in the order auth type, namespace, email.
		query += sWhereString;
		// The ordering follows namespace, type, name and deleted flag. When several users match,
		// callers see them in that order.
		query = query + " ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt";
		// DB2's FOR FETCH ONLY makes the cursor read-only, which rules out positioned updates
		// through it.
		query += " FOR FETCH ONLY";
		// Returns the SQL text and the flags as a two-element array. The flags match the six short
		// values setParameters reads from parms[0] to parms[5] for the dynamic cursors.
		return new object[] {query, sWhereConstraints};
	}

	/// <summary>
	/// Builds the SQL for cursor 7 with the same optional clauses and flag rules as
	/// conditional_P00763, driven here by AV202Udparg5. It adds FETCH FIRST 1 ROWS ONLY, so at most
	/// one user comes back: the first in namespace, type, name order.
	/// </summary>
	protected object[] conditional_P00769( IGxContext context ,
			string AV183UserLogin_1_Cacherepository_gxTpr_Namespace ,
			string AV183UserLogin_1_Cacherepository_gxTpr_Useridentification ,
			bool AV202Udparg5 ,
			string A437UserNameSpace ,
			string A40UserName ,
			string AV185UserLogin_3_Username ,
			string A41UserEMail ,
			string A358UserAutTypeName ,
			string AV184UserLogin_2_Auttypename ,
			bool A1040UserIsDevice ,
			bool A39UserIsDlt )
	{
		string query;
		string sWhereString = "";

		short[] sWhereConstraints = new short[6];



		// This column order fixes the buffer order in getResults case 7: the two flags come first
		// and UserGUID comes last, in buf[6].
		query = "SELECT UserIsDlt, UserIsDevice, UserEMail, UserName, UserAutTypeName, UserNameSpace, UserGUID FROM User";
		query = query + " WHERE (UserAutTypeName = LOWER(CAST(" + "?" + " AS GRAPHIC(60) CCSID 13488)))";
		query = query + " and (Not UserIsDevice = 1)";
		query = query + " and (Not UserIsDlt = 1)";
		query = query + " and (Not (UserName = ''))";

		if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV183UserLogin_1_Cacherepository_gxTpr_Namespace)) )
		{
			sWhereString = sWhereString + " and (UserNameSpace = ?)";
		}
		else
		{
			sWhereConstraints[1] = 1;
		}

		if ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "name") == 0 )
		{
			sWhereString = sWhereString + " and (UserName = ?)";
		}
		else
		{
			sWhereConstraints[2] = 1;
		}
		if ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "email") == 0 )
		{
			sWhereString = sWhereString + " and (UserEMail = ?)";
		}
		else
		{
			sWhereConstraints[3] = 1;
		}
		if ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "namema") == 0 && ! ( AV202Udparg5 ) )
		{
			sWhereString = sWhereString + " and (UserName = ?)";
		}
		else
		{
			sWhereConstraints[4] = 1;
		}
		if ( ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( AV202Udparg5 ) )
		{
			sWhereString = sWhereString + " and (UserEMail = ?)";
		}
		else
		{
			sWhereConstraints[5] = 1;
		}
		query += sWhereString;
		query = query + " ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt";
		// The single-row limit is the only difference from the cursor 1 query apart from the
		// selected columns.
		query += " FETCH FIRST 1 ROWS ONLY";
		query += " FOR FETCH ONLY";
		return new object[] {query, sWhereConstraints};
	}

	/// <summary>
	/// Builds the SQL for cursor 8, with text identical to cursor 7's except that AV204Udparg6
	/// chooses the namema column. Its rows are read by getResults case 8.
	/// </summary>
	protected object[] conditional_P007610( IGxContext context ,
			string AV183UserLogin_1_Cacherepository_gxTpr_Namespace ,
			string AV183UserLogin_1_Cacherepository_gxTpr_Useridentification ,
			bool AV204Udparg6 ,
			string A437UserNameSpace ,
			string A40UserName ,
			string AV185UserLogin_3_Username ,
			string A41UserEMail ,
			string A358UserAutTypeName ,
			string AV184UserLogin_2_Auttypename ,
			bool A1040UserIsDevice ,
			bool A39UserIsDlt )
	{
		string query;
		string sWhereString = "";

		short[] sWhereConstraints = new short[6];



		// The seven columns match the buffer layout that getResults case 8 reads.
		query = "SELECT UserIsDlt, UserIsDevice, UserEMail, UserName, UserAutTypeName, UserNameSpace, UserGUID FROM User";
		query = query + " WHERE (UserAutTypeName = LOWER(CAST(" + "?" + " AS GRAPHIC(60) CCSID 13488)))";
		query = query + " and (Not UserIsDevice = 1)";
		query = query + " and (Not UserIsDlt = 1)";
		query = query + " and (Not (UserName = ''))";

		if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV183UserLogin_1_Cacherepository_gxTpr_Namespace)) )
		{
			sWhereString = sWhereString + " and (UserNameSpace = ?)";
		}
		else
		{
			sWhereConstraints[1] = 1;
		}

		if ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "name") == 0 )
		{
			sWhereString = sWhereString + " and (UserName = ?)";
		}
		else
		{
			sWhereConstraints[2] = 1;
		}
		if ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "email") == 0 )
		{
			sWhereString = sWhereString + " and (UserEMail = ?)";
		}
		else
		{
			sWhereConstraints[3] = 1;
		}
		if ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "namema") == 0 && ! ( AV204Udparg6 ) )
		{
			sWhereString = sWhereString + " and (UserName = ?)";
		}
		else
		{
			sWhereConstraints[4] = 1;
		}
		if ( ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( AV204Udparg6 ) )
		{
			sWhereString = sWhereString + " and (UserEMail = ?)";
		}
		else
		{
			sWhereConstraints[5] = 1;
		}
		query += sWhereString;
		query = query + " ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt";
		query += " FETCH FIRST 1 ROWS ONLY";
		query += " FOR FETCH ONLY";
		return new object[] {query, sWhereConstraints};
	}

	/// <summary>
	/// Builds the SQL for cursor 9, with text identical to cursors 7 and 8 except that AV206Udparg7
	/// chooses the namema column. Its rows are read by getResults case 9.
	/// </summary>
	protected object[] conditional_P007611( IGxContext context ,
			string AV183UserLogin_1_Cacherepository_gxTpr_Namespace ,
			string AV183UserLogin_1_Cacherepository_gxTpr_Useridentification ,
			bool AV206Udparg7 ,
			string A437UserNameSpace ,
			string A40UserName ,
			string AV185UserLogin_3_Username ,
			string A41UserEMail ,
			string A358UserAutTypeName ,
			string AV184UserLogin_2_Auttypename ,
			bool A1040UserIsDevice ,
			bool A39UserIsDlt )
	{
		string query;
		string sWhereString = "";

		short[] sWhereConstraints = new short[6];



		// The seven columns match the buffer layout that getResults case 9 reads.
		query = "SELECT UserIsDlt, UserIsDevice, UserEMail, UserName, UserAutTypeName, UserNameSpace, UserGUID FROM User";
		query = query + " WHERE (UserAutTypeName = LOWER(CAST(" + "?" + " AS GRAPHIC(60) CCSID 13488)))";
		query = query + " and (Not UserIsDevice = 1)";
		query = query + " and (Not UserIsDlt = 1)";
		query = query + " and (Not (UserName = ''))";

		if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV183UserLogin_1_Cacherepository_gxTpr_Namespace)) )
		{
			sWhereString = sWhereString + " and (UserNameSpace = ?)";
		}
		else
		{
			sWhereConstraints[1] = 1;
		}

		if ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "name") == 0 )
		{
			sWhereString = sWhereString + " and (UserName = ?)";
		}
		else
		{
			sWhereConstraints[2] = 1;
		}
		if ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "email") == 0 )
		{
			sWhereString = sWhereString + " and (UserEMail = ?)";
		}
		else
		{
			sWhereConstraints[3] = 1;
		}
		if ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "namema") == 0 && ! ( AV206Udparg7 ) )
		{
			sWhereString = sWhereString + " and (UserName = ?)";
		}
		else
		{
			sWhereConstraints[4] = 1;
		}
		if ( ( StringUtil.StrCmp(AV183UserLogin_1_Cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( AV206Udparg7 ) )
		{
			sWhereString = sWhereString + " and (UserEMail = ?)";
		}
		else
		{
			sWhereConstraints[5] = 1;
		}
		query += sWhereString;
		query = query + " ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt";
		query += " FETCH FIRST 1 ROWS ONLY";
		query += " FOR FETCH ONLY";
		return new object[] {query, sWhereConstraints};
	}

	/// <summary>
	/// Supplies the per-call SQL for the cursors whose WHERE clause depends on runtime values.
	/// dynConstraints must hold at least eleven elements in the builders' parameter order:
	/// namespace, identification mode, the namema bool, then the remaining strings and the two
	/// bools. A wrong element type makes the cast throw.
	/// </summary>
	public override  object[] getDynamicStatement( int cursor ,
			IGxContext context ,
			object[] dynConstraints )
	{
		switch ( cursor )
		{
			// Cursors 1, 7, 8 and 9 are the only ones built here, and each returns the [sql,
			// flags] pair from its builder.
			case 1 :
				return conditional_P00763(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] );
			case 7 :
				return conditional_P00769(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] );
			case 8 :
				return conditional_P007610(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] );
			case 9 :
				return conditional_P007611(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] );
		}
		// Every other cursor number falls through to the base class, because its SQL is fixed in
		// def.
		return base.getDynamicStatement(cursor, context, dynConstraints);
	}

	/// <summary>
	/// Returns a new cursor array on each call, while the definitions inside it are the shared def
	/// entries.
	/// </summary>
	public  ICursor[] getCursors( )
	{
		// Must run first, because the array below reads def[0] to def[23].
		cursorDefinitions();
		// The position in this array is the cursor number. Inserting or removing an entry shifts
		// every later number in setParameters, getResults and getDynamicStatement. Entries built
		// on UPDATE, INSERT or DELETE statements use UpdateCursor; SELECT statements use
		// ForEachCursor.
		return new Cursor[] {
		new ForEachCursor(def[0])
		,new ForEachCursor(def[1])
		,new UpdateCursor(def[2])
		,new UpdateCursor(def[3])
		,new ForEachCursor(def[4])
		,new ForEachCursor(def[5])
		,new ForEachCursor(def[6])
		,new ForEachCursor(def[7])
		,new ForEachCursor(def[8])
		,new ForEachCursor(def[9])
		,new ForEachCursor(def[10])
		,new UpdateCursor(def[11])
		,new UpdateCursor(def[12])
		,new ForEachCursor(def[13])
		,new ForEachCursor(def[14])
		,new UpdateCursor(def[15])
		,new UpdateCursor(def[16])
		,new UpdateCursor(def[17])
		,new UpdateCursor(def[18])
		,new ForEachCursor(def[19])
		,new UpdateCursor(def[20])
		,new UpdateCursor(def[21])
		,new ForEachCursor(def[22])
		,new UpdateCursor(def[23])
		};
	}

	/// <summary>
	/// Fills def with the 24 statement definitions, each with its name, SQL, error mask and
	/// declared parameters (name, DB2 type, length, scale).
	/// </summary>
	private  void cursorDefinitions( )
	{
		// def is built only when null, so later calls reuse the same array and its CursorDef
		// objects.
		if ( def == null )
		{
			 // Definitions 0, 10 and 13 select rows FOR UPDATE before user or attribute updates.
			 // Definitions 1 and 7 to 9 are the dynamic user searches. Definitions 5 and 6 find a
			 // user by namespace, type and external id. Definitions 11 and 12 rewrite a user row.
			 // Definitions 15 to 18 replace attributes and multi-values. Definitions 19 to 23
			 // handle roles, the main role and the security policy per repository. Each parameter
			 // list must match the ? order in its SQL.
			 def = new CursorDef[] {
					 new CursorDef("P00762", "SELECT UserIsDlt, UserIsDevice, UserEMail, UserGUID, UserIsAct, UserIsBlk, UserBlkLastDate, UserPwd, UserChgPwdNexLog, UserPwdNevExp, UserDateLastChgPwd, UserFirstName, UserLastName, UserBirthday, UserGender, UserPhone, UserAddress, UserCity, UserState, UserPostCode, CountryId, UserLng, UserTimeZone, UserURLImage, UserDataReqComplete, UserDataReqCompleteKey, UserExtId, UserURLProf, UserAddress2, UserNotChgPwd, UserDateLastAuth, UserName, UserAutTypeName, UserNameSpace FROM User WHERE UserGUID = ?  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					  new Object[] {"UserGUID",DbNChar,40,0}
					}, 1, 0, true, false )
					,new CursorDef("P00763", "scmdbuf", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					  new Object[] {"AV184UserLogin_2_Auttypename",DbNChar,60,0} ,
					 new Object[] {"AV183Use_3Namespace",DbNChar,60,0} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60}
					}, 1, 0, true, false )
					,new CursorDef("P00764", "UPDATE User SET UserIsBlk=?, UserDataReqComplete=?, UserDataReqCompleteKey=?  WHERE UserGUID = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,new Object[] {
					 new Object[] {"UserIsBlk",DbInteger,4,0} ,
					 new Object[] {"UserDataReqComplete",DbInteger,4,0} ,
					 new Object[] {"UserDataReqCompleteKey",DbNChar,254,0} ,
					 new Object[] {"UserGUID",DbNChar,40,0}
					} )
					,new CursorDef("P00765", "UPDATE User SET UserIsBlk=?, UserDataReqComplete=?, UserDataReqCompleteKey=?  WHERE UserGUID = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,new Object[] {
					 new Object[] {"UserIsBlk",DbInteger,4,0} ,
					 new Object[] {"UserDataReqComplete",DbInteger,4,0} ,
					 new Object[] {"UserDataReqCompleteKey",DbNChar,254,0} ,
					 new Object[] {"UserGUID",DbNChar,40,0}
					} )
					,new CursorDef("P00766", "SELECT RepId, UserGUID, UserRepCreDate FROM UserRepository WHERE UserGUID = ? and RepId = ? ORDER BY UserGUID, RepId  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					  new Object[] {"AV91UserGUID",DbNChar,40,0} ,
					 new Object[] {"AV14CacheRepository__Id",DbDecimal,9,0}
					}, 1, 0, false, true )
					,new CursorDef("P00767", "SELECT UserName, UserIsDevice, UserIsDlt, UserExtId, UserAutTypeName, UserNameSpace, UserGUID FROM User WHERE (UserNameSpace = ? and UserAutTypeName = ? and UserExtId = ?) AND (Not UserIsDlt = 1) AND (Not UserIsDevice = 1) AND (Not (UserName = '')) ORDER BY UserNameSpace, UserAutTypeName, UserExtId, UserIsDlt FETCH FIRST 1 ROWS ONLY  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					  new Object[] {"AV14Cach_1Namespace",DbNChar,60,0} ,
					 new Object[] {"AV167AuthenticationTypeName",DbNChar,60,0} ,
					 new Object[] {"AV60User__Externalid",DbVarChar,100,60}
					}, 1, 0, false, true )
					,new CursorDef("P00768", "SELECT UserName, UserIsDevice, UserIsDlt, UserExtId, UserAutTypeName, UserNameSpace, UserGUID FROM User WHERE (UserNameSpace = ? and UserAutTypeName = ? and UserExtId = ?) AND (Not UserIsDlt = 1) AND (Not UserIsDevice = 1) AND (Not (UserName = '')) ORDER BY UserNameSpace, UserAutTypeName, UserExtId, UserIsDlt FETCH FIRST 1 ROWS ONLY  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					  new Object[] {"AV14Cach_1Namespace",DbNChar,60,0} ,
					 new Object[] {"AV11AuthenticationType__Name",DbNChar,60,0} ,
					 new Object[] {"AV60User__Externalid",DbVarChar,100,60}
					}, 1, 0, false, true )
					,new CursorDef("P00769", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					  new Object[] {"AV184UserLogin_2_Auttypename",DbNChar,60,0} ,
					 new Object[] {"AV183Use_3Namespace",DbNChar,60,0} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60}
					}, 1, 0, false, true )
					,new CursorDef("P007610", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					  new Object[] {"AV184UserLogin_2_Auttypename",DbNChar,60,0} ,
					 new Object[] {"AV183Use_3Namespace",DbNChar,60,0} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60}
					}, 1, 0, false, true )
					,new CursorDef("P007611", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					  new Object[] {"AV184UserLogin_2_Auttypename",DbNChar,60,0} ,
					 new Object[] {"AV183Use_3Namespace",DbNChar,60,0} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60} ,
					 new Object[] {"AV185UserLogin_3_Username",DbVarChar,100,60}
					}, 1, 0, false, true )
					,new CursorDef("P007612", "SELECT UserGUID, UserIsBlk, UserBlkLastDate, UserDateLastAuth, UserEMail, UserExtId, UserFirstName, UserLastName, UserBirthday, UserGender, UserURLImage, UserURLProf, UserPhone, UserAddress, UserAddress2, UserCity, UserState, UserPostCode, UserLng, UserTimeZone, UserNotRcvInf, UserNotChgPwd, UserChgPwdNexLog, UserPwdNevExp, UserDateLastChgPwd, UserIsAct, UserIsDlt, CountryId, UserDataReqComplete, UserDataReqCompleteKey, UserName, UserAutTypeName, UserNameSpace FROM User WHERE (UserGUID = ?) AND (UserGUID = ?)  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					  new Object[] {"AV91UserGUID",DbNChar,40,0} ,
					 new Object[] {"AV91UserGUID",DbNChar,40,0}
					}, 1, 0, true, false )
					,new CursorDef("P007613", "UPDATE User SET UserIsBlk=?, UserBlkLastDate=?, UserEMail=?, UserExtId=?, UserFirstName=?, UserLastName=?, UserBirthday=?, UserGender=?, UserURLImage=?, UserURLProf=?, UserPhone=?, UserAddress=?, UserAddress2=?, UserCity=?, UserState=?, UserPostCode=?, UserLng=?, UserTimeZone=?, UserNotRcvInf=?, UserNotChgPwd=?, UserChgPwdNexLog=?, UserPwdNevExp=?, UserDateLastChgPwd=?, UserIsAct=?, UserIsDlt=?, UserDataReqComplete=?, UserDataReqCompleteKey=?, UserName=?, UserAutTypeName=?  WHERE UserGUID = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,new Object[] {
					 new Object[] {"UserIsBlk",DbInteger,4,0} ,
					 new Object[] {"UserBlkLastDate",DbDate,10,5} ,
					 new Object[] {"UserEMail",DbVarChar,100,0} ,
					 new Object[] {"UserExtId",DbVarChar,100,60} ,
					 new Object[] {"UserFirstName",DbNChar,60,0} ,
					 new Object[] {"UserLastName",DbNChar,60,0} ,
					 new Object[] {"UserBirthday",DbNChar,8,0} ,
					 new Object[] {"UserGender",DbNChar,1,0} ,
					 new Object[] {"UserURLImage",DbVarChar,2048,250} ,
					 new Object[] {"UserURLProf",DbVarChar,2048,250} ,
					 new Object[] {"UserPhone",DbNChar,254,0} ,
					 new Object[] {"UserAddress",DbNChar,254,0} ,
					 new Object[] {"UserAddress2",DbNChar,254,0} ,
					 new Object[] {"UserCity",DbNChar,254,0} ,
					 new Object[] {"UserState",DbNChar,254,0} ,
					 new Object[] {"UserPostCode",DbNChar,60,0} ,
					 new Object[] {"UserLng",DbNChar,3,0} ,
					 new Object[] {"UserTimeZone",DbNChar,60,0} ,
					 new Object[] {"UserNotRcvInf",DbInteger,1,0} ,
					 new Object[] {"UserNotChgPwd",DbInteger,4,0} ,
					 new Object[] {"UserChgPwdNexLog",DbInteger,4,0} ,
					 new Object[] {"UserPwdNevExp",DbInteger,4,0} ,
					 new Object[] {"UserDateLastChgPwd",DbDate,10,5} ,
					 new Object[] {"UserIsAct",DbInteger,4,0} ,
					 new Object[] {"UserIsDlt",DbInteger,4,0} ,
					 new Object[] {"UserDataReqComplete",DbInteger,4,0} ,
					 new Object[] {"UserDataReqCompleteKey",DbNChar,254,0} ,
					 new Object[] {"UserName",DbVarChar,100,60} ,
					 new Object[] {"UserAutTypeName",DbNChar,60,0} ,
					 new Object[] {"UserGUID",DbNChar,40,0}
					} )
					,new CursorDef("P007614", "UPDATE User SET UserIsBlk=?, UserBlkLastDate=?, UserEMail=?, UserExtId=?, UserFirstName=?, UserLastName=?, UserBirthday=?, UserGender=?, UserURLImage=?, UserURLProf=?, UserPhone=?, UserAddress=?, UserAddress2=?, UserCity=?, UserState=?, UserPostCode=?, UserLng=?, UserTimeZone=?, UserNotRcvInf=?, UserNotChgPwd=?, UserChgPwdNexLog=?, UserPwdNevExp=?, UserDateLastChgPwd=?, UserIsAct=?, UserIsDlt=?, UserDataReqComplete=?, UserDataReqCompleteKey=?, UserName=?, UserAutTypeName=?  WHERE UserGUID = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,new Object[] {
					 new Object[] {"UserIsBlk",DbInteger,4,0} ,
					 new Object[] {"UserBlkLastDate",DbDate,10,5} ,
					 new Object[] {"UserEMail",DbVarChar,100,0} ,
					 new Object[] {"UserExtId",DbVarChar,100,60} ,
					 new Object[] {"UserFirstName",DbNChar,60,0} ,
					 new Object[] {"UserLastName",DbNChar,60,0} ,
					 new Object[] {"UserBirthday",DbNChar,8,0} ,
					 new Object[] {"UserGender",DbNChar,1,0} ,
					 new Object[] {"UserURLImage",DbVarChar,2048,250} ,
					 new Object[] {"UserURLProf",DbVarChar,2048,250} ,
					 new Object[] {"UserPhone",DbNChar,254,0} ,
					 new Object[] {"UserAddress",DbNChar,254,0} ,
					 new Object[] {"UserAddress2",DbNChar,254,0} ,
					 new Object[] {"UserCity",DbNChar,254,0} ,
					 new Object[] {"UserState",DbNChar,254,0} ,
					 new Object[] {"UserPostCode",DbNChar,60,0} ,
					 new Object[] {"UserLng",DbNChar,3,0} ,
					 new Object[] {"UserTimeZone",DbNChar,60,0} ,
					 new Object[] {"UserNotRcvInf",DbInteger,1,0} ,
					 new Object[] {"UserNotChgPwd",DbInteger,4,0} ,
					 new Object[] {"UserChgPwdNexLog",DbInteger,4,0} ,
					 new Object[] {"UserPwdNevExp",DbInteger,4,0} ,
					 new Object[] {"UserDateLastChgPwd",DbDate,10,5} ,
					 new Object[] {"UserIsAct",DbInteger,4,0} ,
					 new Object[] {"UserIsDlt",DbInteger,4,0} ,
					 new Object[] {"UserDataReqComplete",DbInteger,4,0} ,
					 new Object[] {"UserDataReqCompleteKey",DbNChar,254,0} ,
					 new Object[] {"UserName",DbVarChar,100,60} ,
					 new Object[] {"UserAutTypeName",DbNChar,60,0} ,
					 new Object[] {"UserGUID",DbNChar,40,0}
					} )
					,new CursorDef("P007615", "SELECT UserAttId, UserGUID, UserAttIsMV, UserAttVal FROM UserAtt WHERE UserGUID = ? AND UserAttId = ?  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					  new Object[] {"UserGUID",DbNChar,40,0} ,
					 new Object[] {"UserAttId",DbNChar,60,0}
					}, 1, 0, true, false )
					,new CursorDef("P007616", "SELECT UserAttId, UserGUID FROM UserAtt WHERE (UserGUID = ?) AND ((UserGUID = ?) AND (UserAttId = RTRIM(LTRIM(CAST(? AS GRAPHIC(60) CCSID 13488))))) ORDER BY UserGUID ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					  new Object[] {"AV60User__Guid",DbNChar,40,0} ,
					 new Object[] {"AV60User__Guid",DbNChar,40,0} ,
					 new Object[] {"AV165GAM_2Id",DbNChar,60,0}
					}, 1, 0, true, false )
					,new CursorDef("P007617", "DELETE FROM UserAttMultiValue  WHERE UserGUID = ? and UserAttId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,new Object[] {
					 new Object[] {"UserGUID",DbNChar,40,0} ,
					 new Object[] {"UserAttId",DbNChar,60,0}
					} )
					,new CursorDef("P007618", "UPDATE UserAtt SET UserAttIsMV=?, UserAttVal=?  WHERE UserGUID = ? AND UserAttId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,new Object[] {
					 new Object[] {"UserAttIsMV",DbInteger,4,0} ,
					 new Object[] {"UserAttVal",DbVarChar,400,0} ,
					 new Object[] {"UserGUID",DbNChar,40,0} ,
					 new Object[] {"UserAttId",DbNChar,60,0}
					} )
					,new CursorDef("P007619", "INSERT INTO UserAtt(UserGUID,UserAttId,UserAttIsMV,UserAttVal) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,new Object[] {
					 new Object[] {"UserGUID",DbNChar,40,0} ,
					 new Object[] {"UserAttId",DbNChar,60,0} ,
					 new Object[] {"UserAttIsMV",DbInteger,4,0} ,
					 new Object[] {"UserAttVal",DbVarChar,400,0}
					} )
					,new CursorDef("P007620", "INSERT INTO UserAttMultiValue(UserGUID,UserAttId,UserAttMVId,UserAttMVVal) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,new Object[] {
					 new Object[] {"UserGUID",DbNChar,40,0} ,
					 new Object[] {"UserAttId",DbNChar,60,0} ,
					 new Object[] {"UserAttMVId",DbNChar,60,0} ,
					 new Object[] {"UserAttMVVal",DbVarChar,400,0}
					} )
					,new CursorDef("P007621", "SELECT RoleExtId, RepId, RoleId FROM Role WHERE RepId = ? and RoleExtId = ? ORDER BY RepId, RoleExtId  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					  new Object[] {"AV14CacheRepository__Id",DbDecimal,9,0} ,
					 new Object[] {"AV133RoleExtId",DbVarChar,100,60}
					}, 100, 1, true, false )
					,new CursorDef("P007622", "DELETE FROM UserMemRole  WHERE UserGUID = ? and RepId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,new Object[] {
					 new Object[] {"AV60User__Guid",DbNChar,40,0} ,
					 new Object[] {"AV14CacheRepository__Id",DbDecimal,9,0}
					} )
					,new CursorDef("P007623", "UPDATE UserRepository SET UserRepMainRoleId=0  WHERE UserGUID = ? and RepId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,new Object[] {
					 new Object[] {"AV60User__Guid",DbNChar,40,0} ,
					 new Object[] {"AV14CacheRepository__Id",DbDecimal,9,0}
					} )
					,new CursorDef("P007624", "SELECT SecPolId, RepId FROM SecurityPolicy WHERE RepId = ? and SecPolId = ? ORDER BY RepId, SecPolId  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
					  new Object[] {"AV14CacheRepository__Id",DbDecimal,9,0} ,
					 new Object[] {"AV151SecurityPolicyId",DbDecimal,9,0}
					}, 1, 2, false, true )
					,new CursorDef("P007625", "UPDATE UserRepository SET UserRepSecPolId=?  WHERE UserGUID = ? and RepId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,new Object[] {
					 new Object[] {"UserRepSecPolId",DbDecimal,9,0} ,
					 new Object[] {"AV60User__Guid",DbNChar,40,0} ,
					 new Object[] {"AV14CacheRepository__Id",DbDecimal,9,0}
					} )
			};
		}
	}

	/// <summary>
	/// Copies one fetched row into the caller's buffers. Each buf element is an array whose slot 0
	/// receives a value. A nullable column is followed by a bool buffer set from wasNull for that
	/// same column, so buffer indexes run ahead of the 1-based column numbers. Cursors that only
	/// write have no case here and leave buf untouched.
	/// </summary>
	public void getResults( int cursor ,
			IFieldGetter rslt ,
			Object[] buf )
	{
		switch ( cursor )
		{
			// Cursor 0 reads the full user row, locked, with 34 columns landing in buf[0] to
			// buf[52]. Example: column 7 UserBlkLastDate goes to buf[6] and its null flag to
			// buf[7], so column 8 goes to buf[8]. getString receives each column's fixed width,
			// such as 40 for UserGUID.
			case 0 :
				((bool[]) buf[0])[0] = rslt.getBool(1);
				((bool[]) buf[1])[0] = rslt.getBool(2);
				((string[]) buf[2])[0] = rslt.getVarchar(3);
				((string[]) buf[3])[0] = rslt.getString(4, 40);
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
				((string[]) buf[32])[0] = rslt.getString(22, 3);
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
			// Cursor 1 holds one row of the dynamic search: GUID, namespace, authentication type,
			// name, then the deleted flag. None of these has a null flag, because the SQL never
			// reads them as nullable.
			case 1 :
				((string[]) buf[0])[0] = rslt.getString(1, 40);
				((string[]) buf[1])[0] = rslt.getString(2, 60);
				((string[]) buf[2])[0] = rslt.getString(3, 60);
				((string[]) buf[3])[0] = rslt.getVarchar(4);
				((bool[]) buf[4])[0] = rslt.getBool(5);
				break;
			// Cursor 4 is the user–repository link: RepId as int, the GUID, and the creation date
			// with its null flag in buf[3].
			case 4 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				((string[]) buf[1])[0] = rslt.getString(2, 40);
				((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
				((bool[]) buf[3])[0] = rslt.wasNull(3);
				break;
			// Cursor 5 holds the user found by external id. UserExtId in column 4 is the only
			// nullable column, so its flag takes buf[4] and pushes namespace, type and GUID to
			// buf[5] to buf[7].
			case 5 :
				((string[]) buf[0])[0] = rslt.getVarchar(1);
				((bool[]) buf[1])[0] = rslt.getBool(2);
				((bool[]) buf[2])[0] = rslt.getBool(3);
				((string[]) buf[3])[0] = rslt.getVarchar(4);
				((bool[]) buf[4])[0] = rslt.wasNull(4);
				((string[]) buf[5])[0] = rslt.getString(5, 60);
				((string[]) buf[6])[0] = rslt.getString(6, 60);
				((string[]) buf[7])[0] = rslt.getString(7, 40);
				break;
			// Cursor 6 has the same SQL shape and buffer layout as cursor 5. Only the declared
			// name of its authentication-type parameter differs.
			case 6 :
				((string[]) buf[0])[0] = rslt.getVarchar(1);
				((bool[]) buf[1])[0] = rslt.getBool(2);
				((bool[]) buf[2])[0] = rslt.getBool(3);
				((string[]) buf[3])[0] = rslt.getVarchar(4);
				((bool[]) buf[4])[0] = rslt.wasNull(4);
				((string[]) buf[5])[0] = rslt.getString(5, 60);
				((string[]) buf[6])[0] = rslt.getString(6, 60);
				((string[]) buf[7])[0] = rslt.getString(7, 40);
				break;
			// Cursors 7, 8 and 9 share one layout with no null flags: deleted and device flags,
			// email, name, type, namespace, then GUID in buf[6].
			case 7 :
				((bool[]) buf[0])[0] = rslt.getBool(1);
				((bool[]) buf[1])[0] = rslt.getBool(2);
				((string[]) buf[2])[0] = rslt.getVarchar(3);
				((string[]) buf[3])[0] = rslt.getVarchar(4);
				((string[]) buf[4])[0] = rslt.getString(5, 60);
				((string[]) buf[5])[0] = rslt.getString(6, 60);
				((string[]) buf[6])[0] = rslt.getString(7, 40);
				break;
			case 8 :
				((bool[]) buf[0])[0] = rslt.getBool(1);
				((bool[]) buf[1])[0] = rslt.getBool(2);
				((string[]) buf[2])[0] = rslt.getVarchar(3);
				((string[]) buf[3])[0] = rslt.getVarchar(4);
				((string[]) buf[4])[0] = rslt.getString(5, 60);
				((string[]) buf[5])[0] = rslt.getString(6, 60);
				((string[]) buf[6])[0] = rslt.getString(7, 40);
				break;
			case 9 :
				((bool[]) buf[0])[0] = rslt.getBool(1);
				((bool[]) buf[1])[0] = rslt.getBool(2);
				((string[]) buf[2])[0] = rslt.getVarchar(3);
				((string[]) buf[3])[0] = rslt.getVarchar(4);
				((string[]) buf[4])[0] = rslt.getString(5, 60);
				((string[]) buf[5])[0] = rslt.getString(6, 60);
				((string[]) buf[6])[0] = rslt.getString(7, 40);
				break;
			// Cursor 10 reads the locked user row for a full rewrite, with 33 columns into buf[0]
			// to buf[51]. Its column order differs from cursor 0, so the same field lands at a
			// different index: UserGUID is buf[0] here but buf[3] in case 0.
			case 10 :
				((string[]) buf[0])[0] = rslt.getString(1, 40);
				((bool[]) buf[1])[0] = rslt.getBool(2);
				((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
				((bool[]) buf[3])[0] = rslt.wasNull(3);
				((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
				((bool[]) buf[5])[0] = rslt.wasNull(4);
				((string[]) buf[6])[0] = rslt.getVarchar(5);
				((string[]) buf[7])[0] = rslt.getVarchar(6);
				((bool[]) buf[8])[0] = rslt.wasNull(6);
				((string[]) buf[9])[0] = rslt.getString(7, 60);
				((bool[]) buf[10])[0] = rslt.wasNull(7);
				((string[]) buf[11])[0] = rslt.getString(8, 60);
				((bool[]) buf[12])[0] = rslt.wasNull(8);
				((DateTime[]) buf[13])[0] = rslt.getGXDate(9);
				((bool[]) buf[14])[0] = rslt.wasNull(9);
				((string[]) buf[15])[0] = rslt.getString(10, 1);
				((string[]) buf[16])[0] = rslt.getVarchar(11);
				((bool[]) buf[17])[0] = rslt.wasNull(11);
				((string[]) buf[18])[0] = rslt.getVarchar(12);
				((bool[]) buf[19])[0] = rslt.wasNull(12);
				((string[]) buf[20])[0] = rslt.getString(13, 254);
				((bool[]) buf[21])[0] = rslt.wasNull(13);
				((string[]) buf[22])[0] = rslt.getString(14, 254);
				((bool[]) buf[23])[0] = rslt.wasNull(14);
				((string[]) buf[24])[0] = rslt.getString(15, 254);
				((bool[]) buf[25])[0] = rslt.wasNull(15);
				((string[]) buf[26])[0] = rslt.getString(16, 254);
				((bool[]) buf[27])[0] = rslt.wasNull(16);
				((string[]) buf[28])[0] = rslt.getString(17, 254);
				((bool[]) buf[29])[0] = rslt.wasNull(17);
				((string[]) buf[30])[0] = rslt.getString(18, 60);
				((bool[]) buf[31])[0] = rslt.wasNull(18);
				((string[]) buf[32])[0] = rslt.getString(19, 3);
				((bool[]) buf[33])[0] = rslt.wasNull(19);
				((string[]) buf[34])[0] = rslt.getString(20, 60);
				((bool[]) buf[35])[0] = rslt.wasNull(20);
				((bool[]) buf[36])[0] = rslt.getBool(21);
				((bool[]) buf[37])[0] = rslt.getBool(22);
				((bool[]) buf[38])[0] = rslt.getBool(23);
				((bool[]) buf[39])[0] = rslt.getBool(24);
				((DateTime[]) buf[40])[0] = rslt.getGXDateTime(25);
				((bool[]) buf[41])[0] = rslt.wasNull(25);
				((bool[]) buf[42])[0] = rslt.getBool(26);
				((bool[]) buf[43])[0] = rslt.getBool(27);
				((string[]) buf[44])[0] = rslt.getString(28, 9);
				((bool[]) buf[45])[0] = rslt.wasNull(28);
				((bool[]) buf[46])[0] = rslt.getBool(29);
				((string[]) buf[47])[0] = rslt.getString(30, 254);
				((bool[]) buf[48])[0] = rslt.wasNull(30);
				((string[]) buf[49])[0] = rslt.getVarchar(31);
				((string[]) buf[50])[0] = rslt.getString(32, 60);
				((string[]) buf[51])[0] = rslt.getString(33, 60);
				break;
			// Cursor 13 reads one locked attribute row: attribute id, GUID, multi-value flag, and
			// the value with its null flag in buf[4].
			case 13 :
				((string[]) buf[0])[0] = rslt.getString(1, 60);
				((string[]) buf[1])[0] = rslt.getString(2, 40);
				((bool[]) buf[2])[0] = rslt.getBool(3);
				((string[]) buf[3])[0] = rslt.getVarchar(4);
				((bool[]) buf[4])[0] = rslt.wasNull(4);
				break;
			// Cursor 14 returns only the keys of a matching attribute row, which is enough to tell
			// whether the row exists.
			case 14 :
				((string[]) buf[0])[0] = rslt.getString(1, 60);
				((string[]) buf[1])[0] = rslt.getString(2, 40);
				break;
			// Cursor 19 reads role matches: RoleExtId can be null (flag in buf[1]), RepId is read
			// as int, and RoleId as long.
			case 19 :
				((string[]) buf[0])[0] = rslt.getVarchar(1);
				((bool[]) buf[1])[0] = rslt.wasNull(1);
				((int[]) buf[2])[0] = rslt.getInt(2);
				((long[]) buf[3])[0] = rslt.getLong(3);
				break;
			// Cursor 22 reads the security policy check: SecPolId in buf[0] and RepId in buf[1],
			// the order of the SELECT list.
			case 22 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				((int[]) buf[1])[0] = rslt.getInt(2);
				break;
		}
	}

	/// <summary>
	/// Binds the values for one execution of a cursor. Positions are 1-based and follow the ? order
	/// in that cursor's SQL. For a nullable column the caller passes a bool before the value: true
	/// binds SQL NULL and skips the value slot, which still counts, so parms indexes run ahead of
	/// positions.
	/// </summary>
	public void setParameters( int cursor ,
			IFieldSetter stmt ,
			Object[] parms )
	{
		 // Running position for the dynamic cursors. It advances only when a placeholder is
		 // present, so clauses left out of the SQL leave no gaps in the numbering.
		 short twobytebucket ;
		switch ( cursor )
		{
			// Cursor 0 binds only the GUID whose user row is selected and locked.
			case 0 :
				stmt.SetParameter(1, (string)parms[0]);
				break;
			// parms[0] to parms[5] are the six clause flags, and parms[6] to parms[11] are the
			// matching values. Example: mode "email" with a namespace gives flags [0,0,1,0,1,1],
			// so parms[6], parms[7] and parms[9] are bound at positions 1, 2 and 3. That is auth
			// type, namespace, email, exactly the ? order the builder wrote.
			case 1 :
				twobytebucket = 0;
				if ((short)parms[0] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[6]);
				}
				if ((short)parms[1] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[7]);
				}
				if ((short)parms[2] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[8]);
				}
				if ((short)parms[3] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[9]);
				}
				if ((short)parms[4] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[10]);
				}
				if ((short)parms[5] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[11]);
				}
				break;
			// Cursor 2 updates blocked state and the data-request fields of one user. parms[2] is
			// the null flag for UserDataReqCompleteKey, so the key value is parms[3] and the GUID
			// is parms[4].
			case 2 :
				stmt.SetParameter(1, (bool)parms[0]);
				stmt.SetParameter(2, (bool)parms[1]);
				if ((bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				stmt.SetParameter(4, (string)parms[4]);
				break;
			// Cursor 3 has the same SQL and binding layout as cursor 2.
			case 3 :
				stmt.SetParameter(1, (bool)parms[0]);
				stmt.SetParameter(2, (bool)parms[1]);
				if ((bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				stmt.SetParameter(4, (string)parms[4]);
				break;
			// Cursor 4 binds the GUID, then the repository id as an int, in the WHERE clause's
			// order.
			case 4 :
				stmt.SetParameter(1, (string)parms[0]);
				stmt.SetParameter(2, (int)parms[1]);
				break;
			// Cursor 5 binds namespace, authentication type and external id, in the order of its
			// WHERE clause. None of them can be NULL.
			case 5 :
				stmt.SetParameter(1, (string)parms[0]);
				stmt.SetParameter(2, (string)parms[1]);
				stmt.SetParameter(3, (string)parms[2]);
				break;
			// Cursor 6 has the same three positions as cursor 5.
			case 6 :
				stmt.SetParameter(1, (string)parms[0]);
				stmt.SetParameter(2, (string)parms[1]);
				stmt.SetParameter(3, (string)parms[2]);
				break;
			// Cursor 7 binds the same way as case 1. The flags must come from conditional_P00769's
			// output, or positions and placeholders fall out of step.
			case 7 :
				twobytebucket = 0;
				if ((short)parms[0] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[6]);
				}
				if ((short)parms[1] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[7]);
				}
				if ((short)parms[2] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[8]);
				}
				if ((short)parms[3] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[9]);
				}
				if ((short)parms[4] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[10]);
				}
				if ((short)parms[5] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[11]);
				}
				break;
			// Cursor 8 binds the same way as case 1, with flags produced by conditional_P007610.
			case 8 :
				twobytebucket = 0;
				if ((short)parms[0] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[6]);
				}
				if ((short)parms[1] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[7]);
				}
				if ((short)parms[2] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[8]);
				}
				if ((short)parms[3] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[9]);
				}
				if ((short)parms[4] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[10]);
				}
				if ((short)parms[5] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[11]);
				}
				break;
			// Cursor 9 binds the same way as case 1, with flags produced by conditional_P007611.
			case 9 :
				twobytebucket = 0;
				if ((short)parms[0] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[6]);
				}
				if ((short)parms[1] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[7]);
				}
				if ((short)parms[2] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[8]);
				}
				if ((short)parms[3] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[9]);
				}
				if ((short)parms[4] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[10]);
				}
				if ((short)parms[5] == 0) {
					twobytebucket++;
					stmt.SetParameter(twobytebucket, (string)parms[11]);
				}
				break;
			// Both placeholders of cursor 10 compare UserGUID. If parms[0] and parms[1] differ, no
			// row can match and nothing is locked.
			case 10 :
				stmt.SetParameter(1, (string)parms[0]);
				stmt.SetParameter(2, (string)parms[1]);
				break;
			// Cursor 11 binds 30 positions from parms[0] to parms[46]. Positions 1 to 29 follow
			// the SET list, and position 30 is the UserGUID key in the WHERE clause. Each nullable
			// column costs two parms slots, a flag and a value.
			case 11 :
				stmt.SetParameter(1, (bool)parms[0]);
				if ((bool)parms[1] )
				{
					stmt.setNull( 2 , System.Data.SqlDbType.DateTime );
				}
				else
				{
					stmt.SetParameterDatetime(2, (DateTime)parms[2]);
				}
				// Position 3, UserEMail, has no null flag and is always bound as given.
				stmt.SetParameter(3, (string)parms[3]);
				if ((bool)parms[4] )
				{
					stmt.setNull( 4 , System.Data.SqlDbType.NVarChar );
				}
				else
				{
					stmt.SetParameter(4, (string)parms[5]);
				}
				if ((bool)parms[6] )
				{
					stmt.setNull( 5 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(5, (string)parms[7]);
				}
				if ((bool)parms[8] )
				{
					stmt.setNull( 6 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(6, (string)parms[9]);
				}
				// Position 7, UserBirthday, is bound with plain SetParameter rather than
				// SetParameterDatetime, unlike positions 2 and 23.
				if ((bool)parms[10] )
				{
					stmt.setNull( 7 , System.Data.SqlDbType.DateTime );
				}
				else
				{
					stmt.SetParameter(7, (DateTime)parms[11]);
				}
				// Position 8, UserGender, has no null flag.
				stmt.SetParameter(8, (string)parms[12]);
				if ((bool)parms[13] )
				{
					stmt.setNull( 9 , System.Data.SqlDbType.NVarChar );
				}
				else
				{
					stmt.SetParameter(9, (string)parms[14]);
				}
				if ((bool)parms[15] )
				{
					stmt.setNull( 10 , System.Data.SqlDbType.NVarChar );
				}
				else
				{
					stmt.SetParameter(10, (string)parms[16]);
				}
				if ((bool)parms[17] )
				{
					stmt.setNull( 11 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(11, (string)parms[18]);
				}
				if ((bool)parms[19] )
				{
					stmt.setNull( 12 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(12, (string)parms[20]);
				}
				if ((bool)parms[21] )
				{
					stmt.setNull( 13 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(13, (string)parms[22]);
				}
				if ((bool)parms[23] )
				{
					stmt.setNull( 14 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(14, (string)parms[24]);
				}
				if ((bool)parms[25] )
				{
					stmt.setNull( 15 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(15, (string)parms[26]);
				}
				if ((bool)parms[27] )
				{
					stmt.setNull( 16 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(16, (string)parms[28]);
				}
				if ((bool)parms[29] )
				{
					stmt.setNull( 17 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(17, (string)parms[30]);
				}
				if ((bool)parms[31] )
				{
					stmt.setNull( 18 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(18, (string)parms[32]);
				}
				// Positions 19 to 22 are bool columns bound directly and never NULL.
				stmt.SetParameter(19, (bool)parms[33]);
				stmt.SetParameter(20, (bool)parms[34]);
				stmt.SetParameter(21, (bool)parms[35]);
				stmt.SetParameter(22, (bool)parms[36]);
				if ((bool)parms[37] )
				{
					stmt.setNull( 23 , System.Data.SqlDbType.DateTime );
				}
				else
				{
					stmt.SetParameterDatetime(23, (DateTime)parms[38]);
				}
				// Positions 24 to 26 are the active, deleted and data-request-complete flags, each
				// always bound.
				stmt.SetParameter(24, (bool)parms[39]);
				stmt.SetParameter(25, (bool)parms[40]);
				stmt.SetParameter(26, (bool)parms[41]);
				if ((bool)parms[42] )
				{
					stmt.setNull( 27 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(27, (string)parms[43]);
				}
				// The last three are UserName, UserAutTypeName and the WHERE key UserGUID. None of
				// them can be NULL.
				stmt.SetParameter(28, (string)parms[44]);
				stmt.SetParameter(29, (string)parms[45]);
				stmt.SetParameter(30, (string)parms[46]);
				break;
			// Cursor 12 has the same SQL and parms layout as cursor 11, so any change to one must
			// be mirrored in the other.
			case 12 :
				stmt.SetParameter(1, (bool)parms[0]);
				if ((bool)parms[1] )
				{
					stmt.setNull( 2 , System.Data.SqlDbType.DateTime );
				}
				else
				{
					stmt.SetParameterDatetime(2, (DateTime)parms[2]);
				}
				stmt.SetParameter(3, (string)parms[3]);
				if ((bool)parms[4] )
				{
					stmt.setNull( 4 , System.Data.SqlDbType.NVarChar );
				}
				else
				{
					stmt.SetParameter(4, (string)parms[5]);
				}
				if ((bool)parms[6] )
				{
					stmt.setNull( 5 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(5, (string)parms[7]);
				}
				if ((bool)parms[8] )
				{
					stmt.setNull( 6 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(6, (string)parms[9]);
				}
				if ((bool)parms[10] )
				{
					stmt.setNull( 7 , System.Data.SqlDbType.DateTime );
				}
				else
				{
					stmt.SetParameter(7, (DateTime)parms[11]);
				}
				stmt.SetParameter(8, (string)parms[12]);
				if ((bool)parms[13] )
				{
					stmt.setNull( 9 , System.Data.SqlDbType.NVarChar );
				}
				else
				{
					stmt.SetParameter(9, (string)parms[14]);
				}
				if ((bool)parms[15] )
				{
					stmt.setNull( 10 , System.Data.SqlDbType.NVarChar );
				}
				else
				{
					stmt.SetParameter(10, (string)parms[16]);
				}
				if ((bool)parms[17] )
				{
					stmt.setNull( 11 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(11, (string)parms[18]);
				}
				if ((bool)parms[19] )
				{
					stmt.setNull( 12 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(12, (string)parms[20]);
				}
				if ((bool)parms[21] )
				{
					stmt.setNull( 13 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(13, (string)parms[22]);
				}
				if ((bool)parms[23] )
				{
					stmt.setNull( 14 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(14, (string)parms[24]);
				}
				if ((bool)parms[25] )
				{
					stmt.setNull( 15 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(15, (string)parms[26]);
				}
				if ((bool)parms[27] )
				{
					stmt.setNull( 16 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(16, (string)parms[28]);
				}
				if ((bool)parms[29] )
				{
					stmt.setNull( 17 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(17, (string)parms[30]);
				}
				if ((bool)parms[31] )
				{
					stmt.setNull( 18 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(18, (string)parms[32]);
				}
				stmt.SetParameter(19, (bool)parms[33]);
				stmt.SetParameter(20, (bool)parms[34]);
				stmt.SetParameter(21, (bool)parms[35]);
				stmt.SetParameter(22, (bool)parms[36]);
				if ((bool)parms[37] )
				{
					stmt.setNull( 23 , System.Data.SqlDbType.DateTime );
				}
				else
				{
					stmt.SetParameterDatetime(23, (DateTime)parms[38]);
				}
				stmt.SetParameter(24, (bool)parms[39]);
				stmt.SetParameter(25, (bool)parms[40]);
				stmt.SetParameter(26, (bool)parms[41]);
				if ((bool)parms[42] )
				{
					stmt.setNull( 27 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(27, (string)parms[43]);
				}
				stmt.SetParameter(28, (string)parms[44]);
				stmt.SetParameter(29, (string)parms[45]);
				stmt.SetParameter(30, (string)parms[46]);
				break;
			// Cursor 13 binds the GUID and attribute id of the attribute row to select and lock.
			case 13 :
				stmt.SetParameter(1, (string)parms[0]);
				stmt.SetParameter(2, (string)parms[1]);
				break;
			// Cursor 14 binds the GUID twice, since the SQL repeats it, then the attribute id. The
			// SQL strips leading and trailing blanks from the id before comparing it.
			case 14 :
				stmt.SetParameter(1, (string)parms[0]);
				stmt.SetParameter(2, (string)parms[1]);
				stmt.SetParameter(3, (string)parms[2]);
				break;
			// Cursor 15 deletes all multi-values of one attribute, keyed by GUID then attribute
			// id.
			case 15 :
				stmt.SetParameter(1, (string)parms[0]);
				stmt.SetParameter(2, (string)parms[1]);
				break;
			// Cursor 16 binds the multi-value flag and the nullable value from the SET list, then
			// the two keys from the WHERE clause.
			case 16 :
				stmt.SetParameter(1, (bool)parms[0]);
				if ((bool)parms[1] )
				{
					stmt.setNull( 2 , System.Data.SqlDbType.NVarChar );
				}
				else
				{
					stmt.SetParameter(2, (string)parms[2]);
				}
				stmt.SetParameter(3, (string)parms[3]);
				stmt.SetParameter(4, (string)parms[4]);
				break;
			// Cursor 17 inserts an attribute row. Only the value can be NULL, with its flag in
			// parms[3] and the text in parms[4].
			case 17 :
				stmt.SetParameter(1, (string)parms[0]);
				stmt.SetParameter(2, (string)parms[1]);
				stmt.SetParameter(3, (bool)parms[2]);
				if ((bool)parms[3] )
				{
					stmt.setNull( 4 , System.Data.SqlDbType.NVarChar );
				}
				else
				{
					stmt.SetParameter(4, (string)parms[4]);
				}
				break;
			// Cursor 18 inserts one multi-value row: GUID, attribute id and multi-value id are
			// always bound, and the value can be NULL.
			case 18 :
				stmt.SetParameter(1, (string)parms[0]);
				stmt.SetParameter(2, (string)parms[1]);
				stmt.SetParameter(3, (string)parms[2]);
				if ((bool)parms[3] )
				{
					stmt.setNull( 4 , System.Data.SqlDbType.NVarChar );
				}
				else
				{
					stmt.SetParameter(4, (string)parms[4]);
				}
				break;
			// Cursor 19 binds the repository id as an int, then the external role id, following
			// the WHERE order.
			case 19 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (string)parms[1]);
				break;
			// Cursor 20 binds the GUID and repository id whose role memberships are deleted.
			case 20 :
				stmt.SetParameter(1, (string)parms[0]);
				stmt.SetParameter(2, (int)parms[1]);
				break;
			// Cursor 21 binds only the keys, because the SQL sets the main role to the literal 0.
			case 21 :
				stmt.SetParameter(1, (string)parms[0]);
				stmt.SetParameter(2, (int)parms[1]);
				break;
			// Cursor 22 binds the repository id, then the policy id, both as ints.
			case 22 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (int)parms[1]);
				break;
			// Cursor 23 binds the new policy id, which can be NULL through the flag in parms[0],
			// then GUID and repository id.
			case 23 :
				if ((bool)parms[0] )
				{
					stmt.setNull( 1 , System.Data.SqlDbType.Int );
				}
				else
				{
					stmt.SetParameter(1, (int)parms[1]);
				}
				stmt.SetParameter(2, (string)parms[2]);
				stmt.SetParameter(3, (int)parms[3]);
				break;
		}
	}

	/// <summary>
	/// Names the data store that all these cursor definitions belong to.
	/// </summary>
	public string getDataStoreName( )
	{
		return "GAM";
	}

}

}
