/*
 * Puts a user_bc instance into a fixed starting state and binds its cursor result arrays to data
 * providers. First, scalar fields are cleared to empty strings, DateTime.MinValue or false, and
 * one-element arrays are allocated for every column that each BC0005-numbered group names. Those
 * arrays are then passed by position into pr_default, while pr_gam is built with no row bindings
 * at all. A second block then applies non-blank defaults, such as gender "N", a true
 * UserDataReqComplete flag and two gamgenerateguid results. INITTRN, the E11052 event and
 * standaloneNotModal run last, in that order, so each of them sees the finished defaults.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Printer;
using GeneXus.Management;
using GeneXus.Programs.usercontroldefinition;
namespace GeneXus.Security.API
{
	public partial class user_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Has three phases whose order matters. Phase one clears fields and allocates arrays.
		/// Phase two builds the providers from those arrays. Phase three overwrites some of the
		/// cleared fields with real defaults and then calls the startup routines. Moving a field's
		/// reset below the later default block would change its final value. For example,
		/// A45UserGender would end as "" instead of "N".
		/// </summary>
		public override void initialize( )
		{
			// Empties scmdbuf, the previous tooltip and caption, Gx_mode and the endTrnMsg text
			// and code. This leaves no string from an earlier use of the same instance in place.
			// Gx_mode stays "" until INITTRN or a later call sets it.
			scmdbuf = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Gx_mode = "";
			endTrnMsgTxt = "";
			endTrnMsgCod = "";
			// From here on, most columns are reset as a Z/A pair given the same value, so right
			// after this block the two copies of a column agree. The GUID pair is an exception to
			// the final result. The "" given here is replaced near the end of the method by two
			// gamgenerateguid calls, so only the generated values remain once initialize returns.
			Z286UserGUID = "";
			A286UserGUID = "";
			// sMode142 and sMode145 are cleared here, and sMode146 is cleared further down among
			// the attribute arrays. All three start as "" regardless of what a previous use left
			// in them.
			sMode142 = "";
			sMode145 = "";
			Z40UserName = "";
			A40UserName = "";
			Z941UserCreUser = "";
			A941UserCreUser = "";
			Z943UserUpdUser = "";
			A943UserUpdUser = "";
			Z437UserNameSpace = "";
			A437UserNameSpace = "";
			Z358UserAutTypeName = "";
			A358UserAutTypeName = "";
			Z42UserExtId = "";
			A42UserExtId = "";
			Z41UserEMail = "";
			A41UserEMail = "";
			// The UserPwd pair is reset like any other string column. Nothing in this method fills
			// it or checks it, so any value it holds comes from code that runs after initialize.
			Z51UserPwd = "";
			A51UserPwd = "";
			Z43UserFirstName = "";
			A43UserFirstName = "";
			Z44UserLastName = "";
			A44UserLastName = "";
			// A DateTime cannot be an empty string, so DateTime.MinValue serves as the cleared
			// value for every date pair in this block. The same value is used for the single
			// element of the date result arrays below. A comparison against DateTime.MinValue is
			// therefore how a still-unset date shows up after initialize.
			Z46UserBirthday = DateTime.MinValue;
			A46UserBirthday = DateTime.MinValue;
			// The gender pair is cleared to "" here. However, the default block further down sets
			// Z45UserGender, A45UserGender and i45UserGender to "N". After initialize the three
			// hold "N", not "". Editing this line alone changes nothing visible.
			Z45UserGender = "";
			A45UserGender = "";
			Z1036UserURLImage = "";
			A1036UserURLImage = "";
			Z1037UserURLProf = "";
			A1037UserURLProf = "";
			Z513UserPhone = "";
			A513UserPhone = "";
			Z514UserAddress = "";
			A514UserAddress = "";
			Z515UserAddress2 = "";
			A515UserAddress2 = "";
			Z516UserCity = "";
			A516UserCity = "";
			Z517UserState = "";
			A517UserState = "";
			Z509UserPostCode = "";
			A509UserPostCode = "";
			Z518UserLng = "";
			A518UserLng = "";
			Z512UserTimeZone = "";
			A512UserTimeZone = "";
			Z546UserBlkLastDate = DateTime.MinValue;
			A546UserBlkLastDate = DateTime.MinValue;
			Z54UserActKey = "";
			A54UserActKey = "";
			Z55UserActDate = DateTime.MinValue;
			A55UserActDate = DateTime.MinValue;
			Z256UserRecPwdKey = "";
			A256UserRecPwdKey = "";
			Z500UserRecPwdKeyExp = DateTime.MinValue;
			A500UserRecPwdKeyExp = DateTime.MinValue;
			Z1162UserRecPwdKeyLastDate = DateTime.MinValue;
			A1162UserRecPwdKeyLastDate = DateTime.MinValue;
			// The last-password-change date is cleared here and cleared again in the default
			// block. There its n52 flag is also set to false. Both places must agree if the
			// starting date is ever changed, or the later assignment wins silently.
			Z52UserDateLastChgPwd = DateTime.MinValue;
			A52UserDateLastChgPwd = DateTime.MinValue;
			Z739UserDateLastAuth = DateTime.MinValue;
			A739UserDateLastAuth = DateTime.MinValue;
			Z1042UserDataReqCompleteKey = "";
			A1042UserDataReqCompleteKey = "";
			Z1102UserPwdEncryption = "";
			A1102UserPwdEncryption = "";
			Z1153UserOTPLastLockedDate = DateTime.MinValue;
			A1153UserOTPLastLockedDate = DateTime.MinValue;
			Z1156UserOTPLastDateRequestCode = DateTime.MinValue;
			A1156UserOTPLastDateRequestCode = DateTime.MinValue;
			Z1159UserTOTPSecretKey = "";
			A1159UserTOTPSecretKey = "";
			Z1155UserLastFailedLoginAttempt = DateTime.MinValue;
			A1155UserLastFailedLoginAttempt = DateTime.MinValue;
			Z1181UserLngId = "";
			A1181UserLngId = "";
			// The creation date and, just below, the update date, country and login pairs are
			// cleared. UserCreDate and UserCreUser are reset a second time at the end of the
			// method together with their n flags. So those two columns finish with MinValue and ""
			// plus a false flag.
			Z940UserCreDate = DateTime.MinValue;
			A940UserCreDate = DateTime.MinValue;
			Z942UserUpdDate = DateTime.MinValue;
			A942UserUpdDate = DateTime.MinValue;
			Z510CountryId = "";
			A510CountryId = "";
			Z724UserLogin = "";
			A724UserLogin = "";
			Z289UserPhoto = "";
			A289UserPhoto = "";
			Z40000UserPhoto_GXI = "";
			A40000UserPhoto_GXI = "";
			// Resets the working variables AV25Now and AV27UserGUIDLoged. Because they are cleared
			// on every initialize, any value they hold later comes from code that runs after this
			// method.
			AV25Now = DateTime.MinValue;
			AV27UserGUIDLoged = "";
			// GXt_char1 is a scratch string cleared to "" so that no earlier content carries over
			// into the next use.
			GXt_char1 = "";
			// Starts the BC00059 group. It holds one length-1 array per column, and element 0
			// holds that column's value for the current row. Some value arrays have an n-prefixed
			// bool partner, for example BC00059_A42UserExtId with BC00059_n42UserExtId. Others,
			// such as BC00059_A40UserName, have none. The whole group is passed to pr_default at
			// position 7.
			BC00059_A286UserGUID = new string[] {""} ;
			BC00059_A40UserName = new string[] {""} ;
			BC00059_A941UserCreUser = new string[] {""} ;
			BC00059_n941UserCreUser = new bool[] {false} ;
			BC00059_A943UserUpdUser = new string[] {""} ;
			BC00059_n943UserUpdUser = new bool[] {false} ;
			BC00059_A437UserNameSpace = new string[] {""} ;
			BC00059_A358UserAutTypeName = new string[] {""} ;
			BC00059_A42UserExtId = new string[] {""} ;
			BC00059_n42UserExtId = new bool[] {false} ;
			BC00059_A41UserEMail = new string[] {""} ;
			BC00059_A51UserPwd = new string[] {""} ;
			BC00059_A43UserFirstName = new string[] {""} ;
			BC00059_n43UserFirstName = new bool[] {false} ;
			BC00059_A44UserLastName = new string[] {""} ;
			BC00059_n44UserLastName = new bool[] {false} ;
			BC00059_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
			BC00059_n46UserBirthday = new bool[] {false} ;
			BC00059_A45UserGender = new string[] {""} ;
			BC00059_A40000UserPhoto_GXI = new string[] {""} ;
			BC00059_n40000UserPhoto_GXI = new bool[] {false} ;
			BC00059_A1036UserURLImage = new string[] {""} ;
			BC00059_n1036UserURLImage = new bool[] {false} ;
			BC00059_A1037UserURLProf = new string[] {""} ;
			BC00059_n1037UserURLProf = new bool[] {false} ;
			BC00059_A513UserPhone = new string[] {""} ;
			BC00059_n513UserPhone = new bool[] {false} ;
			BC00059_A514UserAddress = new string[] {""} ;
			BC00059_n514UserAddress = new bool[] {false} ;
			BC00059_A515UserAddress2 = new string[] {""} ;
			BC00059_n515UserAddress2 = new bool[] {false} ;
			BC00059_A516UserCity = new string[] {""} ;
			BC00059_n516UserCity = new bool[] {false} ;
			BC00059_A517UserState = new string[] {""} ;
			BC00059_n517UserState = new bool[] {false} ;
			BC00059_A509UserPostCode = new string[] {""} ;
			BC00059_n509UserPostCode = new bool[] {false} ;
			BC00059_A518UserLng = new string[] {""} ;
			BC00059_n518UserLng = new bool[] {false} ;
			BC00059_A512UserTimeZone = new string[] {""} ;
			BC00059_n512UserTimeZone = new bool[] {false} ;
			// These bool columns have no n partner in this group. Their cleared value is false,
			// which is also what a fresh bool array holds. The {false} initializer states that
			// value without changing it.
			BC00059_A50UserNotRcvInf = new bool[] {false} ;
			BC00059_A59UserIsBlk = new bool[] {false} ;
			BC00059_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			BC00059_n546UserBlkLastDate = new bool[] {false} ;
			BC00059_A53UserIsAct = new bool[] {false} ;
			BC00059_A54UserActKey = new string[] {""} ;
			BC00059_n54UserActKey = new bool[] {false} ;
			BC00059_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
			BC00059_n55UserActDate = new bool[] {false} ;
			BC00059_A57UserNotChgPwd = new bool[] {false} ;
			BC00059_A56UserChgPwdNexLog = new bool[] {false} ;
			BC00059_A58UserPwdNevExp = new bool[] {false} ;
			BC00059_A256UserRecPwdKey = new string[] {""} ;
			BC00059_n256UserRecPwdKey = new bool[] {false} ;
			BC00059_A500UserRecPwdKeyExp = new DateTime[] {DateTime.MinValue} ;
			BC00059_n500UserRecPwdKeyExp = new bool[] {false} ;
			// Short columns are allocated with new short[1] rather than an initializer. The
			// language fills the one element with 0, so counters such as the daily and monthly key
			// numbers start at 0, just like the explicit false and "" elsewhere.
			BC00059_A1160UserRecPwdKeyDailyNumber = new short[1] ;
			BC00059_n1160UserRecPwdKeyDailyNumber = new bool[] {false} ;
			BC00059_A1161UserRecPwdKeyMonthNumber = new short[1] ;
			BC00059_n1161UserRecPwdKeyMonthNumber = new bool[] {false} ;
			BC00059_A1162UserRecPwdKeyLastDate = new DateTime[] {DateTime.MinValue} ;
			BC00059_n1162UserRecPwdKeyLastDate = new bool[] {false} ;
			BC00059_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			BC00059_n52UserDateLastChgPwd = new bool[] {false} ;
			BC00059_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
			BC00059_n739UserDateLastAuth = new bool[] {false} ;
			BC00059_A1041UserDataReqComplete = new bool[] {false} ;
			BC00059_A1042UserDataReqCompleteKey = new string[] {""} ;
			BC00059_n1042UserDataReqCompleteKey = new bool[] {false} ;
			BC00059_A1040UserIsDevice = new bool[] {false} ;
			BC00059_A39UserIsDlt = new bool[] {false} ;
			BC00059_A1102UserPwdEncryption = new string[] {""} ;
			BC00059_n1102UserPwdEncryption = new bool[] {false} ;
			BC00059_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
			BC00059_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
			BC00059_A1140UserOTPNumberLocked = new short[1] ;
			BC00059_n1140UserOTPNumberLocked = new bool[] {false} ;
			BC00059_A1153UserOTPLastLockedDate = new DateTime[] {DateTime.MinValue} ;
			BC00059_n1153UserOTPLastLockedDate = new bool[] {false} ;
			BC00059_A1143UserOTPDailyNumberCodes = new short[1] ;
			BC00059_n1143UserOTPDailyNumberCodes = new bool[] {false} ;
			BC00059_A1156UserOTPLastDateRequestCode = new DateTime[] {DateTime.MinValue} ;
			BC00059_n1156UserOTPLastDateRequestCode = new bool[] {false} ;
			BC00059_A1149UserOTPFailedAttempts = new short[1] ;
			BC00059_n1149UserOTPFailedAttempts = new bool[] {false} ;
			BC00059_A1163UserTOTPEnable = new bool[] {false} ;
			BC00059_n1163UserTOTPEnable = new bool[] {false} ;
			BC00059_A1159UserTOTPSecretKey = new string[] {""} ;
			BC00059_n1159UserTOTPSecretKey = new bool[] {false} ;
			BC00059_A1141UserFailedLoginAttempts = new short[1] ;
			BC00059_n1141UserFailedLoginAttempts = new bool[] {false} ;
			BC00059_A1155UserLastFailedLoginAttempt = new DateTime[] {DateTime.MinValue} ;
			BC00059_n1155UserLastFailedLoginAttempt = new bool[] {false} ;
			BC00059_A1181UserLngId = new string[] {""} ;
			BC00059_n1181UserLngId = new bool[] {false} ;
			BC00059_A940UserCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00059_n940UserCreDate = new bool[] {false} ;
			BC00059_A942UserUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00059_n942UserUpdDate = new bool[] {false} ;
			BC00059_A510CountryId = new string[] {""} ;
			BC00059_n510CountryId = new bool[] {false} ;
			BC00059_A289UserPhoto = new string[] {""} ;
			BC00059_n289UserPhoto = new bool[] {false} ;
			// BC00057 repeats the BC00059 column set and also allocates a few extra n arrays. Only
			// the arrays listed in its provider row are bound, at position 5. That row names the
			// same 104 entries in the same order as the rows for BC00056, BC00059 and BC000519.
			BC00057_A286UserGUID = new string[] {""} ;
			BC00057_A40UserName = new string[] {""} ;
			BC00057_n40UserName = new bool[] {false} ;
			BC00057_A941UserCreUser = new string[] {""} ;
			BC00057_n941UserCreUser = new bool[] {false} ;
			BC00057_A943UserUpdUser = new string[] {""} ;
			BC00057_n943UserUpdUser = new bool[] {false} ;
			BC00057_A437UserNameSpace = new string[] {""} ;
			BC00057_n437UserNameSpace = new bool[] {false} ;
			BC00057_A358UserAutTypeName = new string[] {""} ;
			BC00057_n358UserAutTypeName = new bool[] {false} ;
			BC00057_A42UserExtId = new string[] {""} ;
			BC00057_n42UserExtId = new bool[] {false} ;
			BC00057_A41UserEMail = new string[] {""} ;
			BC00057_A51UserPwd = new string[] {""} ;
			BC00057_A43UserFirstName = new string[] {""} ;
			BC00057_n43UserFirstName = new bool[] {false} ;
			BC00057_A44UserLastName = new string[] {""} ;
			BC00057_n44UserLastName = new bool[] {false} ;
			BC00057_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
			BC00057_n46UserBirthday = new bool[] {false} ;
			BC00057_A45UserGender = new string[] {""} ;
			BC00057_A40000UserPhoto_GXI = new string[] {""} ;
			BC00057_n40000UserPhoto_GXI = new bool[] {false} ;
			BC00057_A1036UserURLImage = new string[] {""} ;
			BC00057_n1036UserURLImage = new bool[] {false} ;
			BC00057_A1037UserURLProf = new string[] {""} ;
			BC00057_n1037UserURLProf = new bool[] {false} ;
			BC00057_A513UserPhone = new string[] {""} ;
			BC00057_n513UserPhone = new bool[] {false} ;
			BC00057_A514UserAddress = new string[] {""} ;
			BC00057_n514UserAddress = new bool[] {false} ;
			BC00057_A515UserAddress2 = new string[] {""} ;
			BC00057_n515UserAddress2 = new bool[] {false} ;
			BC00057_A516UserCity = new string[] {""} ;
			BC00057_n516UserCity = new bool[] {false} ;
			BC00057_A517UserState = new string[] {""} ;
			BC00057_n517UserState = new bool[] {false} ;
			BC00057_A509UserPostCode = new string[] {""} ;
			BC00057_n509UserPostCode = new bool[] {false} ;
			BC00057_A518UserLng = new string[] {""} ;
			BC00057_n518UserLng = new bool[] {false} ;
			BC00057_A512UserTimeZone = new string[] {""} ;
			BC00057_n512UserTimeZone = new bool[] {false} ;
			BC00057_A50UserNotRcvInf = new bool[] {false} ;
			BC00057_A59UserIsBlk = new bool[] {false} ;
			BC00057_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			BC00057_n546UserBlkLastDate = new bool[] {false} ;
			BC00057_A53UserIsAct = new bool[] {false} ;
			BC00057_A54UserActKey = new string[] {""} ;
			BC00057_n54UserActKey = new bool[] {false} ;
			BC00057_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
			BC00057_n55UserActDate = new bool[] {false} ;
			BC00057_A57UserNotChgPwd = new bool[] {false} ;
			BC00057_A56UserChgPwdNexLog = new bool[] {false} ;
			BC00057_A58UserPwdNevExp = new bool[] {false} ;
			BC00057_A256UserRecPwdKey = new string[] {""} ;
			BC00057_n256UserRecPwdKey = new bool[] {false} ;
			BC00057_A500UserRecPwdKeyExp = new DateTime[] {DateTime.MinValue} ;
			BC00057_n500UserRecPwdKeyExp = new bool[] {false} ;
			BC00057_A1160UserRecPwdKeyDailyNumber = new short[1] ;
			BC00057_n1160UserRecPwdKeyDailyNumber = new bool[] {false} ;
			BC00057_A1161UserRecPwdKeyMonthNumber = new short[1] ;
			BC00057_n1161UserRecPwdKeyMonthNumber = new bool[] {false} ;
			BC00057_A1162UserRecPwdKeyLastDate = new DateTime[] {DateTime.MinValue} ;
			BC00057_n1162UserRecPwdKeyLastDate = new bool[] {false} ;
			BC00057_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			BC00057_n52UserDateLastChgPwd = new bool[] {false} ;
			BC00057_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
			BC00057_n739UserDateLastAuth = new bool[] {false} ;
			BC00057_A1041UserDataReqComplete = new bool[] {false} ;
			BC00057_A1042UserDataReqCompleteKey = new string[] {""} ;
			BC00057_n1042UserDataReqCompleteKey = new bool[] {false} ;
			BC00057_A1040UserIsDevice = new bool[] {false} ;
			BC00057_A39UserIsDlt = new bool[] {false} ;
			BC00057_A1102UserPwdEncryption = new string[] {""} ;
			BC00057_n1102UserPwdEncryption = new bool[] {false} ;
			BC00057_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
			BC00057_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
			BC00057_A1140UserOTPNumberLocked = new short[1] ;
			BC00057_n1140UserOTPNumberLocked = new bool[] {false} ;
			BC00057_A1153UserOTPLastLockedDate = new DateTime[] {DateTime.MinValue} ;
			BC00057_n1153UserOTPLastLockedDate = new bool[] {false} ;
			BC00057_A1143UserOTPDailyNumberCodes = new short[1] ;
			BC00057_n1143UserOTPDailyNumberCodes = new bool[] {false} ;
			BC00057_A1156UserOTPLastDateRequestCode = new DateTime[] {DateTime.MinValue} ;
			BC00057_n1156UserOTPLastDateRequestCode = new bool[] {false} ;
			BC00057_A1149UserOTPFailedAttempts = new short[1] ;
			BC00057_n1149UserOTPFailedAttempts = new bool[] {false} ;
			BC00057_A1163UserTOTPEnable = new bool[] {false} ;
			BC00057_n1163UserTOTPEnable = new bool[] {false} ;
			BC00057_A1159UserTOTPSecretKey = new string[] {""} ;
			BC00057_n1159UserTOTPSecretKey = new bool[] {false} ;
			BC00057_A1141UserFailedLoginAttempts = new short[1] ;
			BC00057_n1141UserFailedLoginAttempts = new bool[] {false} ;
			BC00057_A1155UserLastFailedLoginAttempt = new DateTime[] {DateTime.MinValue} ;
			BC00057_n1155UserLastFailedLoginAttempt = new bool[] {false} ;
			BC00057_A1181UserLngId = new string[] {""} ;
			BC00057_n1181UserLngId = new bool[] {false} ;
			BC00057_A940UserCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00057_n940UserCreDate = new bool[] {false} ;
			BC00057_A942UserUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00057_n942UserUpdDate = new bool[] {false} ;
			BC00057_A510CountryId = new string[] {""} ;
			BC00057_n510CountryId = new bool[] {false} ;
			BC00057_A289UserPhoto = new string[] {""} ;
			BC00057_n289UserPhoto = new bool[] {false} ;
			// BC00058 binds a single country id with its n flag, and BC000510 binds only a user
			// GUID. These two are the smallest non-empty rows, at positions 6 and 8.
			BC00058_A510CountryId = new string[] {""} ;
			BC00058_n510CountryId = new bool[] {false} ;
			BC000510_A286UserGUID = new string[] {""} ;
			// BC00056 is the third full user-row group, bound at position 4. Its column list
			// matches BC00059 entry for entry. A column added to one of these groups has to be
			// added to all four provider rows in the same place to keep them consistent.
			BC00056_A286UserGUID = new string[] {""} ;
			BC00056_A40UserName = new string[] {""} ;
			BC00056_A941UserCreUser = new string[] {""} ;
			BC00056_n941UserCreUser = new bool[] {false} ;
			BC00056_A943UserUpdUser = new string[] {""} ;
			BC00056_n943UserUpdUser = new bool[] {false} ;
			BC00056_A437UserNameSpace = new string[] {""} ;
			BC00056_A358UserAutTypeName = new string[] {""} ;
			BC00056_A42UserExtId = new string[] {""} ;
			BC00056_n42UserExtId = new bool[] {false} ;
			BC00056_A41UserEMail = new string[] {""} ;
			BC00056_A51UserPwd = new string[] {""} ;
			BC00056_A43UserFirstName = new string[] {""} ;
			BC00056_n43UserFirstName = new bool[] {false} ;
			BC00056_A44UserLastName = new string[] {""} ;
			BC00056_n44UserLastName = new bool[] {false} ;
			BC00056_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
			BC00056_n46UserBirthday = new bool[] {false} ;
			BC00056_A45UserGender = new string[] {""} ;
			BC00056_A40000UserPhoto_GXI = new string[] {""} ;
			BC00056_n40000UserPhoto_GXI = new bool[] {false} ;
			BC00056_A1036UserURLImage = new string[] {""} ;
			BC00056_n1036UserURLImage = new bool[] {false} ;
			BC00056_A1037UserURLProf = new string[] {""} ;
			BC00056_n1037UserURLProf = new bool[] {false} ;
			BC00056_A513UserPhone = new string[] {""} ;
			BC00056_n513UserPhone = new bool[] {false} ;
			BC00056_A514UserAddress = new string[] {""} ;
			BC00056_n514UserAddress = new bool[] {false} ;
			BC00056_A515UserAddress2 = new string[] {""} ;
			BC00056_n515UserAddress2 = new bool[] {false} ;
			BC00056_A516UserCity = new string[] {""} ;
			BC00056_n516UserCity = new bool[] {false} ;
			BC00056_A517UserState = new string[] {""} ;
			BC00056_n517UserState = new bool[] {false} ;
			BC00056_A509UserPostCode = new string[] {""} ;
			BC00056_n509UserPostCode = new bool[] {false} ;
			BC00056_A518UserLng = new string[] {""} ;
			BC00056_n518UserLng = new bool[] {false} ;
			BC00056_A512UserTimeZone = new string[] {""} ;
			BC00056_n512UserTimeZone = new bool[] {false} ;
			BC00056_A50UserNotRcvInf = new bool[] {false} ;
			BC00056_A59UserIsBlk = new bool[] {false} ;
			BC00056_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			BC00056_n546UserBlkLastDate = new bool[] {false} ;
			BC00056_A53UserIsAct = new bool[] {false} ;
			BC00056_A54UserActKey = new string[] {""} ;
			BC00056_n54UserActKey = new bool[] {false} ;
			BC00056_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
			BC00056_n55UserActDate = new bool[] {false} ;
			BC00056_A57UserNotChgPwd = new bool[] {false} ;
			BC00056_A56UserChgPwdNexLog = new bool[] {false} ;
			BC00056_A58UserPwdNevExp = new bool[] {false} ;
			BC00056_A256UserRecPwdKey = new string[] {""} ;
			BC00056_n256UserRecPwdKey = new bool[] {false} ;
			BC00056_A500UserRecPwdKeyExp = new DateTime[] {DateTime.MinValue} ;
			BC00056_n500UserRecPwdKeyExp = new bool[] {false} ;
			BC00056_A1160UserRecPwdKeyDailyNumber = new short[1] ;
			BC00056_n1160UserRecPwdKeyDailyNumber = new bool[] {false} ;
			BC00056_A1161UserRecPwdKeyMonthNumber = new short[1] ;
			BC00056_n1161UserRecPwdKeyMonthNumber = new bool[] {false} ;
			BC00056_A1162UserRecPwdKeyLastDate = new DateTime[] {DateTime.MinValue} ;
			BC00056_n1162UserRecPwdKeyLastDate = new bool[] {false} ;
			BC00056_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			BC00056_n52UserDateLastChgPwd = new bool[] {false} ;
			BC00056_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
			BC00056_n739UserDateLastAuth = new bool[] {false} ;
			BC00056_A1041UserDataReqComplete = new bool[] {false} ;
			BC00056_A1042UserDataReqCompleteKey = new string[] {""} ;
			BC00056_n1042UserDataReqCompleteKey = new bool[] {false} ;
			BC00056_A1040UserIsDevice = new bool[] {false} ;
			BC00056_A39UserIsDlt = new bool[] {false} ;
			BC00056_A1102UserPwdEncryption = new string[] {""} ;
			BC00056_n1102UserPwdEncryption = new bool[] {false} ;
			BC00056_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
			BC00056_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
			BC00056_A1140UserOTPNumberLocked = new short[1] ;
			BC00056_n1140UserOTPNumberLocked = new bool[] {false} ;
			BC00056_A1153UserOTPLastLockedDate = new DateTime[] {DateTime.MinValue} ;
			BC00056_n1153UserOTPLastLockedDate = new bool[] {false} ;
			BC00056_A1143UserOTPDailyNumberCodes = new short[1] ;
			BC00056_n1143UserOTPDailyNumberCodes = new bool[] {false} ;
			BC00056_A1156UserOTPLastDateRequestCode = new DateTime[] {DateTime.MinValue} ;
			BC00056_n1156UserOTPLastDateRequestCode = new bool[] {false} ;
			BC00056_A1149UserOTPFailedAttempts = new short[1] ;
			BC00056_n1149UserOTPFailedAttempts = new bool[] {false} ;
			BC00056_A1163UserTOTPEnable = new bool[] {false} ;
			BC00056_n1163UserTOTPEnable = new bool[] {false} ;
			BC00056_A1159UserTOTPSecretKey = new string[] {""} ;
			BC00056_n1159UserTOTPSecretKey = new bool[] {false} ;
			BC00056_A1141UserFailedLoginAttempts = new short[1] ;
			BC00056_n1141UserFailedLoginAttempts = new bool[] {false} ;
			BC00056_A1155UserLastFailedLoginAttempt = new DateTime[] {DateTime.MinValue} ;
			BC00056_n1155UserLastFailedLoginAttempt = new bool[] {false} ;
			BC00056_A1181UserLngId = new string[] {""} ;
			BC00056_n1181UserLngId = new bool[] {false} ;
			BC00056_A940UserCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00056_n940UserCreDate = new bool[] {false} ;
			BC00056_A942UserUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00056_n942UserUpdDate = new bool[] {false} ;
			BC00056_A510CountryId = new string[] {""} ;
			BC00056_n510CountryId = new bool[] {false} ;
			BC00056_A289UserPhoto = new string[] {""} ;
			BC00056_n289UserPhoto = new bool[] {false} ;
			// BC000515 to BC000518 each pair the user GUID with one or two other columns: property
			// id and token, attribute id, RepId, and a password history date. They are bound at
			// positions 13 to 16. RepId is the only int array and starts at 0 through new int[1].
			BC000515_A286UserGUID = new string[] {""} ;
			BC000515_A1164UserPropID = new string[] {""} ;
			BC000515_A1165UserPropToken = new string[] {""} ;
			BC000516_A286UserGUID = new string[] {""} ;
			BC000516_A68UserAttId = new string[] {""} ;
			BC000517_A286UserGUID = new string[] {""} ;
			BC000517_A1RepId = new int[1] ;
			BC000518_A286UserGUID = new string[] {""} ;
			BC000518_A75UserHisPwdDate = new DateTime[] {DateTime.MinValue} ;
			// BC000519 is the fourth full user-row group, bound at position 17. Its arrays are
			// cleared exactly like those of BC00056, BC00057 and BC00059, so all four start with
			// identical contents.
			BC000519_A286UserGUID = new string[] {""} ;
			BC000519_A40UserName = new string[] {""} ;
			BC000519_A941UserCreUser = new string[] {""} ;
			BC000519_n941UserCreUser = new bool[] {false} ;
			BC000519_A943UserUpdUser = new string[] {""} ;
			BC000519_n943UserUpdUser = new bool[] {false} ;
			BC000519_A437UserNameSpace = new string[] {""} ;
			BC000519_A358UserAutTypeName = new string[] {""} ;
			BC000519_A42UserExtId = new string[] {""} ;
			BC000519_n42UserExtId = new bool[] {false} ;
			BC000519_A41UserEMail = new string[] {""} ;
			BC000519_A51UserPwd = new string[] {""} ;
			BC000519_A43UserFirstName = new string[] {""} ;
			BC000519_n43UserFirstName = new bool[] {false} ;
			BC000519_A44UserLastName = new string[] {""} ;
			BC000519_n44UserLastName = new bool[] {false} ;
			BC000519_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
			BC000519_n46UserBirthday = new bool[] {false} ;
			BC000519_A45UserGender = new string[] {""} ;
			BC000519_A40000UserPhoto_GXI = new string[] {""} ;
			BC000519_n40000UserPhoto_GXI = new bool[] {false} ;
			BC000519_A1036UserURLImage = new string[] {""} ;
			BC000519_n1036UserURLImage = new bool[] {false} ;
			BC000519_A1037UserURLProf = new string[] {""} ;
			BC000519_n1037UserURLProf = new bool[] {false} ;
			BC000519_A513UserPhone = new string[] {""} ;
			BC000519_n513UserPhone = new bool[] {false} ;
			BC000519_A514UserAddress = new string[] {""} ;
			BC000519_n514UserAddress = new bool[] {false} ;
			BC000519_A515UserAddress2 = new string[] {""} ;
			BC000519_n515UserAddress2 = new bool[] {false} ;
			BC000519_A516UserCity = new string[] {""} ;
			BC000519_n516UserCity = new bool[] {false} ;
			BC000519_A517UserState = new string[] {""} ;
			BC000519_n517UserState = new bool[] {false} ;
			BC000519_A509UserPostCode = new string[] {""} ;
			BC000519_n509UserPostCode = new bool[] {false} ;
			BC000519_A518UserLng = new string[] {""} ;
			BC000519_n518UserLng = new bool[] {false} ;
			BC000519_A512UserTimeZone = new string[] {""} ;
			BC000519_n512UserTimeZone = new bool[] {false} ;
			BC000519_A50UserNotRcvInf = new bool[] {false} ;
			BC000519_A59UserIsBlk = new bool[] {false} ;
			BC000519_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			BC000519_n546UserBlkLastDate = new bool[] {false} ;
			BC000519_A53UserIsAct = new bool[] {false} ;
			BC000519_A54UserActKey = new string[] {""} ;
			BC000519_n54UserActKey = new bool[] {false} ;
			BC000519_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
			BC000519_n55UserActDate = new bool[] {false} ;
			BC000519_A57UserNotChgPwd = new bool[] {false} ;
			BC000519_A56UserChgPwdNexLog = new bool[] {false} ;
			BC000519_A58UserPwdNevExp = new bool[] {false} ;
			BC000519_A256UserRecPwdKey = new string[] {""} ;
			BC000519_n256UserRecPwdKey = new bool[] {false} ;
			BC000519_A500UserRecPwdKeyExp = new DateTime[] {DateTime.MinValue} ;
			BC000519_n500UserRecPwdKeyExp = new bool[] {false} ;
			BC000519_A1160UserRecPwdKeyDailyNumber = new short[1] ;
			BC000519_n1160UserRecPwdKeyDailyNumber = new bool[] {false} ;
			BC000519_A1161UserRecPwdKeyMonthNumber = new short[1] ;
			BC000519_n1161UserRecPwdKeyMonthNumber = new bool[] {false} ;
			BC000519_A1162UserRecPwdKeyLastDate = new DateTime[] {DateTime.MinValue} ;
			BC000519_n1162UserRecPwdKeyLastDate = new bool[] {false} ;
			BC000519_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			BC000519_n52UserDateLastChgPwd = new bool[] {false} ;
			BC000519_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
			BC000519_n739UserDateLastAuth = new bool[] {false} ;
			BC000519_A1041UserDataReqComplete = new bool[] {false} ;
			BC000519_A1042UserDataReqCompleteKey = new string[] {""} ;
			BC000519_n1042UserDataReqCompleteKey = new bool[] {false} ;
			BC000519_A1040UserIsDevice = new bool[] {false} ;
			BC000519_A39UserIsDlt = new bool[] {false} ;
			BC000519_A1102UserPwdEncryption = new string[] {""} ;
			BC000519_n1102UserPwdEncryption = new bool[] {false} ;
			BC000519_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
			BC000519_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
			BC000519_A1140UserOTPNumberLocked = new short[1] ;
			BC000519_n1140UserOTPNumberLocked = new bool[] {false} ;
			BC000519_A1153UserOTPLastLockedDate = new DateTime[] {DateTime.MinValue} ;
			BC000519_n1153UserOTPLastLockedDate = new bool[] {false} ;
			BC000519_A1143UserOTPDailyNumberCodes = new short[1] ;
			BC000519_n1143UserOTPDailyNumberCodes = new bool[] {false} ;
			BC000519_A1156UserOTPLastDateRequestCode = new DateTime[] {DateTime.MinValue} ;
			BC000519_n1156UserOTPLastDateRequestCode = new bool[] {false} ;
			BC000519_A1149UserOTPFailedAttempts = new short[1] ;
			BC000519_n1149UserOTPFailedAttempts = new bool[] {false} ;
			BC000519_A1163UserTOTPEnable = new bool[] {false} ;
			BC000519_n1163UserTOTPEnable = new bool[] {false} ;
			BC000519_A1159UserTOTPSecretKey = new string[] {""} ;
			BC000519_n1159UserTOTPSecretKey = new bool[] {false} ;
			BC000519_A1141UserFailedLoginAttempts = new short[1] ;
			BC000519_n1141UserFailedLoginAttempts = new bool[] {false} ;
			BC000519_A1155UserLastFailedLoginAttempt = new DateTime[] {DateTime.MinValue} ;
			BC000519_n1155UserLastFailedLoginAttempt = new bool[] {false} ;
			BC000519_A1181UserLngId = new string[] {""} ;
			BC000519_n1181UserLngId = new bool[] {false} ;
			BC000519_A940UserCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000519_n940UserCreDate = new bool[] {false} ;
			BC000519_A942UserUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000519_n942UserUpdDate = new bool[] {false} ;
			BC000519_A510CountryId = new string[] {""} ;
			BC000519_n510CountryId = new bool[] {false} ;
			BC000519_A289UserPhoto = new string[] {""} ;
			BC000519_n289UserPhoto = new bool[] {false} ;
			// Attribute-level Z/A pairs for token, value and id are cleared just before the
			// attribute cursors. The IsMV flag for the same level is set only in the default block
			// near the end, as a Z/A/i triple.
			Z1123UserAttToken = "";
			A1123UserAttToken = "";
			Z71UserAttVal = "";
			A71UserAttVal = "";
			Z68UserAttId = "";
			A68UserAttId = "";
			// Attribute row groups. BC000520, BC00055, BC00054 and BC000525 each bind seven
			// arrays: GUID, attribute id, IsMV, token with its n flag, and value with its n flag.
			// BC000521 binds only the GUID and attribute id. Their provider positions are 18, 3,
			// 2, 23 and 19.
			BC000520_A286UserGUID = new string[] {""} ;
			BC000520_A68UserAttId = new string[] {""} ;
			BC000520_A70UserAttIsMV = new bool[] {false} ;
			BC000520_A1123UserAttToken = new string[] {""} ;
			BC000520_n1123UserAttToken = new bool[] {false} ;
			BC000520_A71UserAttVal = new string[] {""} ;
			BC000520_n71UserAttVal = new bool[] {false} ;
			BC000521_A286UserGUID = new string[] {""} ;
			BC000521_A68UserAttId = new string[] {""} ;
			BC00055_A286UserGUID = new string[] {""} ;
			BC00055_A68UserAttId = new string[] {""} ;
			BC00055_A70UserAttIsMV = new bool[] {false} ;
			BC00055_A1123UserAttToken = new string[] {""} ;
			BC00055_n1123UserAttToken = new bool[] {false} ;
			BC00055_A71UserAttVal = new string[] {""} ;
			BC00055_n71UserAttVal = new bool[] {false} ;
			BC00054_A286UserGUID = new string[] {""} ;
			BC00054_A68UserAttId = new string[] {""} ;
			BC00054_A70UserAttIsMV = new bool[] {false} ;
			BC00054_A1123UserAttToken = new string[] {""} ;
			BC00054_n1123UserAttToken = new bool[] {false} ;
			BC00054_A71UserAttVal = new string[] {""} ;
			BC00054_n71UserAttVal = new bool[] {false} ;
			BC000525_A286UserGUID = new string[] {""} ;
			BC000525_A68UserAttId = new string[] {""} ;
			BC000525_A70UserAttIsMV = new bool[] {false} ;
			BC000525_A1123UserAttToken = new string[] {""} ;
			BC000525_n1123UserAttToken = new bool[] {false} ;
			BC000525_A71UserAttVal = new string[] {""} ;
			BC000525_n71UserAttVal = new bool[] {false} ;
			// Multi-value attribute pairs are cleared next. Then come the BC000526, BC000527,
			// BC00053, BC00052 and BC000531 groups, which add UserAttMVId, and in all but
			// BC000527, UserAttMVVal with its n flag.
			Z73UserAttMVVal = "";
			A73UserAttMVVal = "";
			Z72UserAttMVId = "";
			A72UserAttMVId = "";
			BC000526_A286UserGUID = new string[] {""} ;
			BC000526_A68UserAttId = new string[] {""} ;
			BC000526_A72UserAttMVId = new string[] {""} ;
			BC000526_A73UserAttMVVal = new string[] {""} ;
			BC000526_n73UserAttMVVal = new bool[] {false} ;
			BC000527_A286UserGUID = new string[] {""} ;
			BC000527_A68UserAttId = new string[] {""} ;
			BC000527_A72UserAttMVId = new string[] {""} ;
			BC00053_A286UserGUID = new string[] {""} ;
			BC00053_A68UserAttId = new string[] {""} ;
			BC00053_A72UserAttMVId = new string[] {""} ;
			BC00053_A73UserAttMVVal = new string[] {""} ;
			BC00053_n73UserAttMVVal = new bool[] {false} ;
			// sMode146 is reset in the middle of the multi-value cursor groups. Its position has
			// no effect on the result, because nothing between here and the end reads it.
			sMode146 = "";
			BC00052_A286UserGUID = new string[] {""} ;
			BC00052_A68UserAttId = new string[] {""} ;
			BC00052_A72UserAttMVId = new string[] {""} ;
			BC00052_A73UserAttMVVal = new string[] {""} ;
			BC00052_n73UserAttMVVal = new bool[] {false} ;
			BC000531_A286UserGUID = new string[] {""} ;
			BC000531_A68UserAttId = new string[] {""} ;
			BC000531_A72UserAttMVId = new string[] {""} ;
			BC000531_A73UserAttMVVal = new string[] {""} ;
			BC000531_n73UserAttMVVal = new bool[] {false} ;
			// These i-fields are assigned here and again in the default block: i941 and i940 at
			// the end, i52 beside n52, and i45 to "N". Only the later value survives initialize.
			// For example, i45UserGender ends as "N" although it is set to "" here.
			i941UserCreUser = "";
			i940UserCreDate = DateTime.MinValue;
			i45UserGender = "";
			i52UserDateLastChgPwd = DateTime.MinValue;
			// Two separate msglist objects are created, so messages placed in BackMsgLst and
			// LclMsgLst are held in different lists. Both start empty on every initialize.
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			// pr_gam receives a user_bc__gam instance and an empty outer array. This means no
			// result arrays are bound to it here, unlike pr_default.
			pr_gam = new DataStoreProvider(context, new user_bc__gam(),
				new Object[][] {
				}
			);
			// pr_default gets one inner array per cursor position, 30 in all, and the arrays are
			// passed by reference. Anything stored into element 0 through the provider is
			// therefore seen through the matching BC field. Position k holds the group whose
			// suffix is k+2. For example, BC00052 is at 0, BC000510 at 8 and BC000531 at 29. The
			// empty rows at 9–12, 20–22 and 26–28 keep later positions aligned, so removing one
			// would shift every following group.
			pr_default = new DataStoreProvider(context, new user_bc__default(),
				new Object[][] {new Object[] {BC00052_A286UserGUID, BC00052_A68UserAttId, BC00052_A72UserAttMVId, BC00052_A73UserAttMVVal, BC00052_n73UserAttMVVal},
				new Object[] {BC00053_A286UserGUID, BC00053_A68UserAttId, BC00053_A72UserAttMVId, BC00053_A73UserAttMVVal, BC00053_n73UserAttMVVal},
				new Object[] {BC00054_A286UserGUID, BC00054_A68UserAttId, BC00054_A70UserAttIsMV, BC00054_A1123UserAttToken, BC00054_n1123UserAttToken, BC00054_A71UserAttVal, BC00054_n71UserAttVal},
				new Object[] {BC00055_A286UserGUID, BC00055_A68UserAttId, BC00055_A70UserAttIsMV, BC00055_A1123UserAttToken, BC00055_n1123UserAttToken, BC00055_A71UserAttVal, BC00055_n71UserAttVal},
				new Object[] {BC00056_A286UserGUID, BC00056_A40UserName, BC00056_A941UserCreUser, BC00056_n941UserCreUser, BC00056_A943UserUpdUser, BC00056_n943UserUpdUser, BC00056_A437UserNameSpace, BC00056_A358UserAutTypeName, BC00056_A42UserExtId, BC00056_n42UserExtId,
				BC00056_A41UserEMail, BC00056_A51UserPwd, BC00056_A43UserFirstName, BC00056_n43UserFirstName, BC00056_A44UserLastName, BC00056_n44UserLastName, BC00056_A46UserBirthday, BC00056_n46UserBirthday, BC00056_A45UserGender, BC00056_A40000UserPhoto_GXI,
				BC00056_n40000UserPhoto_GXI, BC00056_A1036UserURLImage, BC00056_n1036UserURLImage, BC00056_A1037UserURLProf, BC00056_n1037UserURLProf, BC00056_A513UserPhone, BC00056_n513UserPhone, BC00056_A514UserAddress, BC00056_n514UserAddress, BC00056_A515UserAddress2,
				BC00056_n515UserAddress2, BC00056_A516UserCity, BC00056_n516UserCity, BC00056_A517UserState, BC00056_n517UserState, BC00056_A509UserPostCode, BC00056_n509UserPostCode, BC00056_A518UserLng, BC00056_n518UserLng, BC00056_A512UserTimeZone,
				BC00056_n512UserTimeZone, BC00056_A50UserNotRcvInf, BC00056_A59UserIsBlk, BC00056_A546UserBlkLastDate, BC00056_n546UserBlkLastDate, BC00056_A53UserIsAct, BC00056_A54UserActKey, BC00056_n54UserActKey, BC00056_A55UserActDate, BC00056_n55UserActDate,
				BC00056_A57UserNotChgPwd, BC00056_A56UserChgPwdNexLog, BC00056_A58UserPwdNevExp, BC00056_A256UserRecPwdKey, BC00056_n256UserRecPwdKey, BC00056_A500UserRecPwdKeyExp, BC00056_n500UserRecPwdKeyExp, BC00056_A1160UserRecPwdKeyDailyNumber, BC00056_n1160UserRecPwdKeyDailyNumber, BC00056_A1161UserRecPwdKeyMonthNumber,
				BC00056_n1161UserRecPwdKeyMonthNumber, BC00056_A1162UserRecPwdKeyLastDate, BC00056_n1162UserRecPwdKeyLastDate, BC00056_A52UserDateLastChgPwd, BC00056_n52UserDateLastChgPwd, BC00056_A739UserDateLastAuth, BC00056_n739UserDateLastAuth, BC00056_A1041UserDataReqComplete, BC00056_A1042UserDataReqCompleteKey, BC00056_n1042UserDataReqCompleteKey,
				BC00056_A1040UserIsDevice, BC00056_A39UserIsDlt, BC00056_A1102UserPwdEncryption, BC00056_n1102UserPwdEncryption, BC00056_A1154UserEnableTwoFactorAuth, BC00056_n1154UserEnableTwoFactorAuth, BC00056_A1140UserOTPNumberLocked, BC00056_n1140UserOTPNumberLocked, BC00056_A1153UserOTPLastLockedDate, BC00056_n1153UserOTPLastLockedDate,
				BC00056_A1143UserOTPDailyNumberCodes, BC00056_n1143UserOTPDailyNumberCodes, BC00056_A1156UserOTPLastDateRequestCode, BC00056_n1156UserOTPLastDateRequestCode, BC00056_A1149UserOTPFailedAttempts, BC00056_n1149UserOTPFailedAttempts, BC00056_A1163UserTOTPEnable, BC00056_n1163UserTOTPEnable, BC00056_A1159UserTOTPSecretKey, BC00056_n1159UserTOTPSecretKey,
				BC00056_A1141UserFailedLoginAttempts, BC00056_n1141UserFailedLoginAttempts, BC00056_A1155UserLastFailedLoginAttempt, BC00056_n1155UserLastFailedLoginAttempt, BC00056_A1181UserLngId, BC00056_n1181UserLngId, BC00056_A940UserCreDate, BC00056_n940UserCreDate, BC00056_A942UserUpdDate, BC00056_n942UserUpdDate,
				BC00056_A510CountryId, BC00056_n510CountryId, BC00056_A289UserPhoto, BC00056_n289UserPhoto},
				new Object[] {BC00057_A286UserGUID, BC00057_A40UserName, BC00057_A941UserCreUser, BC00057_n941UserCreUser, BC00057_A943UserUpdUser, BC00057_n943UserUpdUser, BC00057_A437UserNameSpace, BC00057_A358UserAutTypeName, BC00057_A42UserExtId, BC00057_n42UserExtId,
				BC00057_A41UserEMail, BC00057_A51UserPwd, BC00057_A43UserFirstName, BC00057_n43UserFirstName, BC00057_A44UserLastName, BC00057_n44UserLastName, BC00057_A46UserBirthday, BC00057_n46UserBirthday, BC00057_A45UserGender, BC00057_A40000UserPhoto_GXI,
				BC00057_n40000UserPhoto_GXI, BC00057_A1036UserURLImage, BC00057_n1036UserURLImage, BC00057_A1037UserURLProf, BC00057_n1037UserURLProf, BC00057_A513UserPhone, BC00057_n513UserPhone, BC00057_A514UserAddress, BC00057_n514UserAddress, BC00057_A515UserAddress2,
				BC00057_n515UserAddress2, BC00057_A516UserCity, BC00057_n516UserCity, BC00057_A517UserState, BC00057_n517UserState, BC00057_A509UserPostCode, BC00057_n509UserPostCode, BC00057_A518UserLng, BC00057_n518UserLng, BC00057_A512UserTimeZone,
				BC00057_n512UserTimeZone, BC00057_A50UserNotRcvInf, BC00057_A59UserIsBlk, BC00057_A546UserBlkLastDate, BC00057_n546UserBlkLastDate, BC00057_A53UserIsAct, BC00057_A54UserActKey, BC00057_n54UserActKey, BC00057_A55UserActDate, BC00057_n55UserActDate,
				BC00057_A57UserNotChgPwd, BC00057_A56UserChgPwdNexLog, BC00057_A58UserPwdNevExp, BC00057_A256UserRecPwdKey, BC00057_n256UserRecPwdKey, BC00057_A500UserRecPwdKeyExp, BC00057_n500UserRecPwdKeyExp, BC00057_A1160UserRecPwdKeyDailyNumber, BC00057_n1160UserRecPwdKeyDailyNumber, BC00057_A1161UserRecPwdKeyMonthNumber,
				BC00057_n1161UserRecPwdKeyMonthNumber, BC00057_A1162UserRecPwdKeyLastDate, BC00057_n1162UserRecPwdKeyLastDate, BC00057_A52UserDateLastChgPwd, BC00057_n52UserDateLastChgPwd, BC00057_A739UserDateLastAuth, BC00057_n739UserDateLastAuth, BC00057_A1041UserDataReqComplete, BC00057_A1042UserDataReqCompleteKey, BC00057_n1042UserDataReqCompleteKey,
				BC00057_A1040UserIsDevice, BC00057_A39UserIsDlt, BC00057_A1102UserPwdEncryption, BC00057_n1102UserPwdEncryption, BC00057_A1154UserEnableTwoFactorAuth, BC00057_n1154UserEnableTwoFactorAuth, BC00057_A1140UserOTPNumberLocked, BC00057_n1140UserOTPNumberLocked, BC00057_A1153UserOTPLastLockedDate, BC00057_n1153UserOTPLastLockedDate,
				BC00057_A1143UserOTPDailyNumberCodes, BC00057_n1143UserOTPDailyNumberCodes, BC00057_A1156UserOTPLastDateRequestCode, BC00057_n1156UserOTPLastDateRequestCode, BC00057_A1149UserOTPFailedAttempts, BC00057_n1149UserOTPFailedAttempts, BC00057_A1163UserTOTPEnable, BC00057_n1163UserTOTPEnable, BC00057_A1159UserTOTPSecretKey, BC00057_n1159UserTOTPSecretKey,
				BC00057_A1141UserFailedLoginAttempts, BC00057_n1141UserFailedLoginAttempts, BC00057_A1155UserLastFailedLoginAttempt, BC00057_n1155UserLastFailedLoginAttempt, BC00057_A1181UserLngId, BC00057_n1181UserLngId, BC00057_A940UserCreDate, BC00057_n940UserCreDate, BC00057_A942UserUpdDate, BC00057_n942UserUpdDate,
				BC00057_A510CountryId, BC00057_n510CountryId, BC00057_A289UserPhoto, BC00057_n289UserPhoto},
				new Object[] {BC00058_A510CountryId},
				new Object[] {BC00059_A286UserGUID, BC00059_A40UserName, BC00059_A941UserCreUser, BC00059_n941UserCreUser, BC00059_A943UserUpdUser, BC00059_n943UserUpdUser, BC00059_A437UserNameSpace, BC00059_A358UserAutTypeName, BC00059_A42UserExtId, BC00059_n42UserExtId,
				BC00059_A41UserEMail, BC00059_A51UserPwd, BC00059_A43UserFirstName, BC00059_n43UserFirstName, BC00059_A44UserLastName, BC00059_n44UserLastName, BC00059_A46UserBirthday, BC00059_n46UserBirthday, BC00059_A45UserGender, BC00059_A40000UserPhoto_GXI,
				BC00059_n40000UserPhoto_GXI, BC00059_A1036UserURLImage, BC00059_n1036UserURLImage, BC00059_A1037UserURLProf, BC00059_n1037UserURLProf, BC00059_A513UserPhone, BC00059_n513UserPhone, BC00059_A514UserAddress, BC00059_n514UserAddress, BC00059_A515UserAddress2,
				BC00059_n515UserAddress2, BC00059_A516UserCity, BC00059_n516UserCity, BC00059_A517UserState, BC00059_n517UserState, BC00059_A509UserPostCode, BC00059_n509UserPostCode, BC00059_A518UserLng, BC00059_n518UserLng, BC00059_A512UserTimeZone,
				BC00059_n512UserTimeZone, BC00059_A50UserNotRcvInf, BC00059_A59UserIsBlk, BC00059_A546UserBlkLastDate, BC00059_n546UserBlkLastDate, BC00059_A53UserIsAct, BC00059_A54UserActKey, BC00059_n54UserActKey, BC00059_A55UserActDate, BC00059_n55UserActDate,
				BC00059_A57UserNotChgPwd, BC00059_A56UserChgPwdNexLog, BC00059_A58UserPwdNevExp, BC00059_A256UserRecPwdKey, BC00059_n256UserRecPwdKey, BC00059_A500UserRecPwdKeyExp, BC00059_n500UserRecPwdKeyExp, BC00059_A1160UserRecPwdKeyDailyNumber, BC00059_n1160UserRecPwdKeyDailyNumber, BC00059_A1161UserRecPwdKeyMonthNumber,
				BC00059_n1161UserRecPwdKeyMonthNumber, BC00059_A1162UserRecPwdKeyLastDate, BC00059_n1162UserRecPwdKeyLastDate, BC00059_A52UserDateLastChgPwd, BC00059_n52UserDateLastChgPwd, BC00059_A739UserDateLastAuth, BC00059_n739UserDateLastAuth, BC00059_A1041UserDataReqComplete, BC00059_A1042UserDataReqCompleteKey, BC00059_n1042UserDataReqCompleteKey,
				BC00059_A1040UserIsDevice, BC00059_A39UserIsDlt, BC00059_A1102UserPwdEncryption, BC00059_n1102UserPwdEncryption, BC00059_A1154UserEnableTwoFactorAuth, BC00059_n1154UserEnableTwoFactorAuth, BC00059_A1140UserOTPNumberLocked, BC00059_n1140UserOTPNumberLocked, BC00059_A1153UserOTPLastLockedDate, BC00059_n1153UserOTPLastLockedDate,
				BC00059_A1143UserOTPDailyNumberCodes, BC00059_n1143UserOTPDailyNumberCodes, BC00059_A1156UserOTPLastDateRequestCode, BC00059_n1156UserOTPLastDateRequestCode, BC00059_A1149UserOTPFailedAttempts, BC00059_n1149UserOTPFailedAttempts, BC00059_A1163UserTOTPEnable, BC00059_n1163UserTOTPEnable, BC00059_A1159UserTOTPSecretKey, BC00059_n1159UserTOTPSecretKey,
				BC00059_A1141UserFailedLoginAttempts, BC00059_n1141UserFailedLoginAttempts, BC00059_A1155UserLastFailedLoginAttempt, BC00059_n1155UserLastFailedLoginAttempt, BC00059_A1181UserLngId, BC00059_n1181UserLngId, BC00059_A940UserCreDate, BC00059_n940UserCreDate, BC00059_A942UserUpdDate, BC00059_n942UserUpdDate,
				BC00059_A510CountryId, BC00059_n510CountryId, BC00059_A289UserPhoto, BC00059_n289UserPhoto},
				new Object[] {BC000510_A286UserGUID},
				new Object[] {},
				new Object[] {},
				new Object[] {},
				new Object[] {},
				new Object[] {BC000515_A286UserGUID, BC000515_A1164UserPropID, BC000515_A1165UserPropToken},
				new Object[] {BC000516_A286UserGUID, BC000516_A68UserAttId},
				new Object[] {BC000517_A286UserGUID, BC000517_A1RepId},
				new Object[] {BC000518_A286UserGUID, BC000518_A75UserHisPwdDate},
				new Object[] {BC000519_A286UserGUID, BC000519_A40UserName, BC000519_A941UserCreUser, BC000519_n941UserCreUser, BC000519_A943UserUpdUser, BC000519_n943UserUpdUser, BC000519_A437UserNameSpace, BC000519_A358UserAutTypeName, BC000519_A42UserExtId, BC000519_n42UserExtId,
				BC000519_A41UserEMail, BC000519_A51UserPwd, BC000519_A43UserFirstName, BC000519_n43UserFirstName, BC000519_A44UserLastName, BC000519_n44UserLastName, BC000519_A46UserBirthday, BC000519_n46UserBirthday, BC000519_A45UserGender, BC000519_A40000UserPhoto_GXI,
				BC000519_n40000UserPhoto_GXI, BC000519_A1036UserURLImage, BC000519_n1036UserURLImage, BC000519_A1037UserURLProf, BC000519_n1037UserURLProf, BC000519_A513UserPhone, BC000519_n513UserPhone, BC000519_A514UserAddress, BC000519_n514UserAddress, BC000519_A515UserAddress2,
				BC000519_n515UserAddress2, BC000519_A516UserCity, BC000519_n516UserCity, BC000519_A517UserState, BC000519_n517UserState, BC000519_A509UserPostCode, BC000519_n509UserPostCode, BC000519_A518UserLng, BC000519_n518UserLng, BC000519_A512UserTimeZone,
				BC000519_n512UserTimeZone, BC000519_A50UserNotRcvInf, BC000519_A59UserIsBlk, BC000519_A546UserBlkLastDate, BC000519_n546UserBlkLastDate, BC000519_A53UserIsAct, BC000519_A54UserActKey, BC000519_n54UserActKey, BC000519_A55UserActDate, BC000519_n55UserActDate,
				BC000519_A57UserNotChgPwd, BC000519_A56UserChgPwdNexLog, BC000519_A58UserPwdNevExp, BC000519_A256UserRecPwdKey, BC000519_n256UserRecPwdKey, BC000519_A500UserRecPwdKeyExp, BC000519_n500UserRecPwdKeyExp, BC000519_A1160UserRecPwdKeyDailyNumber, BC000519_n1160UserRecPwdKeyDailyNumber, BC000519_A1161UserRecPwdKeyMonthNumber,
				BC000519_n1161UserRecPwdKeyMonthNumber, BC000519_A1162UserRecPwdKeyLastDate, BC000519_n1162UserRecPwdKeyLastDate, BC000519_A52UserDateLastChgPwd, BC000519_n52UserDateLastChgPwd, BC000519_A739UserDateLastAuth, BC000519_n739UserDateLastAuth, BC000519_A1041UserDataReqComplete, BC000519_A1042UserDataReqCompleteKey, BC000519_n1042UserDataReqCompleteKey,
				BC000519_A1040UserIsDevice, BC000519_A39UserIsDlt, BC000519_A1102UserPwdEncryption, BC000519_n1102UserPwdEncryption, BC000519_A1154UserEnableTwoFactorAuth, BC000519_n1154UserEnableTwoFactorAuth, BC000519_A1140UserOTPNumberLocked, BC000519_n1140UserOTPNumberLocked, BC000519_A1153UserOTPLastLockedDate, BC000519_n1153UserOTPLastLockedDate,
				BC000519_A1143UserOTPDailyNumberCodes, BC000519_n1143UserOTPDailyNumberCodes, BC000519_A1156UserOTPLastDateRequestCode, BC000519_n1156UserOTPLastDateRequestCode, BC000519_A1149UserOTPFailedAttempts, BC000519_n1149UserOTPFailedAttempts, BC000519_A1163UserTOTPEnable, BC000519_n1163UserTOTPEnable, BC000519_A1159UserTOTPSecretKey, BC000519_n1159UserTOTPSecretKey,
				BC000519_A1141UserFailedLoginAttempts, BC000519_n1141UserFailedLoginAttempts, BC000519_A1155UserLastFailedLoginAttempt, BC000519_n1155UserLastFailedLoginAttempt, BC000519_A1181UserLngId, BC000519_n1181UserLngId, BC000519_A940UserCreDate, BC000519_n940UserCreDate, BC000519_A942UserUpdDate, BC000519_n942UserUpdDate,
				BC000519_A510CountryId, BC000519_n510CountryId, BC000519_A289UserPhoto, BC000519_n289UserPhoto},
				new Object[] {BC000520_A286UserGUID, BC000520_A68UserAttId, BC000520_A70UserAttIsMV, BC000520_A1123UserAttToken, BC000520_n1123UserAttToken, BC000520_A71UserAttVal, BC000520_n71UserAttVal},
				new Object[] {BC000521_A286UserGUID, BC000521_A68UserAttId},
				new Object[] {},
				new Object[] {},
				new Object[] {},
				new Object[] {BC000525_A286UserGUID, BC000525_A68UserAttId, BC000525_A70UserAttIsMV, BC000525_A1123UserAttToken, BC000525_n1123UserAttToken, BC000525_A71UserAttVal, BC000525_n71UserAttVal},
				new Object[] {BC000526_A286UserGUID, BC000526_A68UserAttId, BC000526_A72UserAttMVId, BC000526_A73UserAttMVVal, BC000526_n73UserAttMVVal},
				new Object[] {BC000527_A286UserGUID, BC000527_A68UserAttId, BC000527_A72UserAttMVId},
				new Object[] {},
				new Object[] {},
				new Object[] {},
				new Object[] {BC000531_A286UserGUID, BC000531_A68UserAttId, BC000531_A72UserAttMVId, BC000531_A73UserAttMVVal, BC000531_n73UserAttMVVal}
			}
			);
			// The default block sets each Z, A and i field of a column to the same value, so the
			// three copies start out agreeing. Most of the bool defaults here are false.
			Z70UserAttIsMV = false;
			A70UserAttIsMV = false;
			i70UserAttIsMV = false;
			Z1040UserIsDevice = false;
			A1040UserIsDevice = false;
			i1040UserIsDevice = false;
			// UserDataReqComplete is the only column in this block whose Z, A and i fields start
			// true. A new record therefore begins with this flag set unless later code clears it.
			Z1041UserDataReqComplete = true;
			A1041UserDataReqComplete = true;
			i1041UserDataReqComplete = true;
			Z53UserIsAct = false;
			A53UserIsAct = false;
			i53UserIsAct = false;
			Z50UserNotRcvInf = false;
			A50UserNotRcvInf = false;
			i50UserNotRcvInf = false;
			// The date and its n52 flag are assigned together for Z, A and i in turn, and n52 is
			// set false after each assignment. The final state is a MinValue date with a false
			// flag, which matches the values given earlier in the method.
			Z52UserDateLastChgPwd = DateTime.MinValue;
			n52UserDateLastChgPwd = false;
			A52UserDateLastChgPwd = DateTime.MinValue;
			n52UserDateLastChgPwd = false;
			i52UserDateLastChgPwd = DateTime.MinValue;
			n52UserDateLastChgPwd = false;
			Z58UserPwdNevExp = false;
			A58UserPwdNevExp = false;
			i58UserPwdNevExp = false;
			Z56UserChgPwdNexLog = false;
			A56UserChgPwdNexLog = false;
			i56UserChgPwdNexLog = false;
			Z57UserNotChgPwd = false;
			A57UserNotChgPwd = false;
			i57UserNotChgPwd = false;
			Z39UserIsDlt = false;
			A39UserIsDlt = false;
			i39UserIsDlt = false;
			// UserIsBlk is the only column here that also has an O-prefixed copy. O59UserIsBlk is
			// reset to false along with the Z, A and i fields, so all four agree after initialize.
			Z59UserIsBlk = false;
			A59UserIsBlk = false;
			O59UserIsBlk = false;
			i59UserIsBlk = false;
			// Gender gets the non-empty default "N" for all three copies. This replaces the ""
			// assigned at the top of the method and in the i-field block.
			Z45UserGender = "N";
			A45UserGender = "N";
			i45UserGender = "N";
			// Each GUID field gets its own call on a new gamgenerateguid instance, so initialize
			// invokes executeUdp twice. Z286UserGUID and A286UserGUID are taken from separate
			// calls, not from one shared result.
			Z286UserGUID =  ( new gamgenerateguid(context)).executeUdp( );
			A286UserGUID =  ( new gamgenerateguid(context)).executeUdp( );
			// Creation date and creation user are cleared a final time, and each of their n flags
			// is set false after every assignment. The resulting state is MinValue, "" and false
			// across the Z, A and i copies.
			Z940UserCreDate = DateTime.MinValue;
			n940UserCreDate = false;
			A940UserCreDate = DateTime.MinValue;
			n940UserCreDate = false;
			i940UserCreDate = DateTime.MinValue;
			n940UserCreDate = false;
			Z941UserCreUser = "";
			n941UserCreUser = false;
			A941UserCreUser = "";
			n941UserCreUser = false;
			i941UserCreUser = "";
			n941UserCreUser = false;
			// INITTRN runs only after every field and provider above is in place, so whatever it
			// reads sees the defaults rather than leftover values. E11052 and standaloneNotModal
			// follow it.
			INITTRN();
			/* Execute user event: E11052 */
			E11052 ();
			// standaloneNotModal is the last step. It runs after INITTRN and E11052, so any fields
			// those two change are already updated when it starts.
			standaloneNotModal( ) ;
		}
	}
}
