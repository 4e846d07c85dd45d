/*
 * Puts the user_bc handler into its starting state before a user record and its child rows are
 * processed. The work is one pass. First every scalar field is blanked to an empty string,
 * DateTime.MinValue or false. Next each query's row buffers are allocated as one-element arrays.
 * These buffers cover the user row itself, attribute rows keyed by UserAttId, and multi-valued
 * attribute rows keyed by UserAttMVId. The buffers are then bound by position into the pr_default
 * data store provider. After that the real column defaults overwrite the blanks, and finally
 * INITTRN, E11052 and standaloneNotModal run on the finished state.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Help;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Reorg;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace Jalnora.Security.API
{
   public partial class user_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Has no branches and returns nothing. It blanks fields, allocates buffers, builds both
      /// providers, applies defaults, then hands off to three calls. Some fields are set twice. For
      /// example, A45UserGender is first set to "" and later becomes "N", so only the values left
      /// at the end count. Anything that reads these fields should run after the defaults block,
      /// which is why the three calls come last.
      /// </summary>
      public override void initialize( )
      {
         // scmdbuf and the Previous* strings start as empty strings rather than null, so no text
         // from an earlier use of this instance carries into the next one.
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         // Nothing in this method assigns a real mode, so Gx_mode stays "" until later code sets
         // one. Any branch on the mode before then sees the empty value.
         Gx_mode = "";
         // Both GUID fields are blanked here, but near the end of this method each one is replaced
         // by its own gamgenerateguid call. The empty value never reaches the three calls that
         // close the method.
         Z286UserGUID = "";
         A286UserGUID = "";
         // The sMode strings (142 and 145 here, 146 further down) begin empty rather than null,
         // like every other string field this method clears.
         sMode142 = "";
         sMode145 = "";
         // From here each user column comes as a Z/A pair, and both members of a pair get the same
         // starting value in this method. Keep that pattern when adding a column, so the two
         // copies begin equal.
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
         Z51UserPwd = "";
         A51UserPwd = "";
         Z43UserFirstName = "";
         A43UserFirstName = "";
         Z44UserLastName = "";
         A44UserLastName = "";
         // Date columns use DateTime.MinValue as their empty value because DateTime cannot be
         // null. The same value is used for every date field and every date buffer element below,
         // including the birthday, activation, password and audit dates.
         Z46UserBirthday = DateTime.MinValue;
         A46UserBirthday = DateTime.MinValue;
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
         // UserBlkLastDate, UserActDate, the recovery key expiry and the last-password-change date
         // all start at DateTime.MinValue. Their matching key strings, such as UserActKey and
         // UserRecPwdKey, start as empty strings.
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
         Z52UserDateLastChgPwd = DateTime.MinValue;
         A52UserDateLastChgPwd = DateTime.MinValue;
         Z739UserDateLastAuth = DateTime.MinValue;
         A739UserDateLastAuth = DateTime.MinValue;
         Z1042UserDataReqCompleteKey = "";
         A1042UserDataReqCompleteKey = "";
         Z1102UserPwdEncryption = "";
         A1102UserPwdEncryption = "";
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
         // AV25Now starts at DateTime.MinValue, not the current time. Code that needs a real
         // timestamp must assign one itself and cannot rely on the value set here.
         AV25Now = (DateTime)(DateTime.MinValue);
         // AV27UserGUIDLoged and GXt_char1 are working strings that are cleared alongside the
         // record fields. They are not part of any buffer set passed to the providers.
         AV27UserGUIDLoged = "";
         GXt_char1 = "";
         // Row buffers for the query bound at position 7 of pr_default. Each is a one-element
         // array, and the provider receives the array reference itself. So these fields must be
         // allocated before the provider is built, and must not be replaced afterwards. A new
         // array assigned later would be invisible to the provider, which would keep filling the
         // old one.
         BC00059_A286UserGUID = new string[] {""} ;
         BC00059_A40UserName = new string[] {""} ;
         BC00059_A941UserCreUser = new string[] {""} ;
         // A column with an n-prefixed boolean array beside it, such as UserCreUser here, is bound
         // as a value and flag pair, and the flag directly follows its value in the bound list.
         // Columns without one, such as UserName, UserEMail or UserPwd, are bound by value alone.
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
         // Pure boolean columns like UserNotRcvInf, UserIsBlk, UserIsAct and UserIsDlt have no
         // flag array beside them in any user buffer set. Only the string and date columns listed
         // with an n entry carry one.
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
         BC00059_A940UserCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00059_n940UserCreDate = new bool[] {false} ;
         BC00059_A942UserUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00059_n942UserUpdDate = new bool[] {false} ;
         BC00059_A510CountryId = new string[] {""} ;
         BC00059_n510CountryId = new bool[] {false} ;
         BC00059_A289UserPhoto = new string[] {""} ;
         BC00059_n289UserPhoto = new bool[] {false} ;
         BC00057_n437UserNameSpace = new bool[] {false} ;
         BC00057_n358UserAutTypeName = new bool[] {false} ;
         BC00057_n40UserName = new bool[] {false} ;
         // The narrowest buffer set on the user side is a single CountryId array, bound at
         // position 6 of pr_default.
         BC00058_A510CountryId = new string[] {""} ;
         BC00058_n510CountryId = new bool[] {false} ;
         // BC000510 holds only the UserGUID column and is bound at position 8. It needs no other
         // arrays because nothing else is bound for that position.
         BC000510_A286UserGUID = new string[] {""} ;
         // The BC00057 set is bound at position 5. It lists the same columns in the same order as
         // BC00059, and the order in the bound list is what counts. Adding a column here without
         // adding it at the same place in the list below would misalign every later entry.
         BC00057_A286UserGUID = new string[] {""} ;
         BC00057_A40UserName = new string[] {""} ;
         BC00057_A941UserCreUser = new string[] {""} ;
         BC00057_n941UserCreUser = new bool[] {false} ;
         BC00057_A943UserUpdUser = new string[] {""} ;
         BC00057_n943UserUpdUser = new bool[] {false} ;
         BC00057_A437UserNameSpace = new string[] {""} ;
         BC00057_A358UserAutTypeName = new string[] {""} ;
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
         BC00057_A940UserCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00057_n940UserCreDate = new bool[] {false} ;
         BC00057_A942UserUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00057_n942UserUpdDate = new bool[] {false} ;
         BC00057_A510CountryId = new string[] {""} ;
         BC00057_n510CountryId = new bool[] {false} ;
         BC00057_A289UserPhoto = new string[] {""} ;
         BC00057_n289UserPhoto = new bool[] {false} ;
         // The BC00056 set, bound at position 4, is the third full copy of the user columns. Its
         // entries appear in the same order as BC00057, BC00059 and BC000518, so a change to the
         // column list has to be made in all four sets and all four bound lists.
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
         BC00056_A940UserCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00056_n940UserCreDate = new bool[] {false} ;
         BC00056_A942UserUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00056_n942UserUpdDate = new bool[] {false} ;
         BC00056_A510CountryId = new string[] {""} ;
         BC00056_n510CountryId = new bool[] {false} ;
         BC00056_A289UserPhoto = new string[] {""} ;
         BC00056_n289UserPhoto = new bool[] {false} ;
         // These are small key-only or two-column sets. BC000515 (GUID plus UserAttId) binds at
         // position 13, BC000516 (GUID plus RepId) at 14, and BC000517 (GUID plus UserHisPwdDate)
         // at 15.
         BC000515_A286UserGUID = new string[] {""} ;
         BC000515_A68UserAttId = new string[] {""} ;
         BC000516_A286UserGUID = new string[] {""} ;
         // new int[1] gives one element holding 0, the same one-slot shape as the {""} and {false}
         // initializers used for the other buffers.
         BC000516_A1RepId = new int[1] ;
         BC000517_A286UserGUID = new string[] {""} ;
         BC000517_A75UserHisPwdDate = new DateTime[] {DateTime.MinValue} ;
         // The BC000518 set, bound at position 16, is the fourth full copy of the user columns. It
         // follows the same order as the other three copies.
         BC000518_A286UserGUID = new string[] {""} ;
         BC000518_A40UserName = new string[] {""} ;
         BC000518_A941UserCreUser = new string[] {""} ;
         BC000518_n941UserCreUser = new bool[] {false} ;
         BC000518_A943UserUpdUser = new string[] {""} ;
         BC000518_n943UserUpdUser = new bool[] {false} ;
         BC000518_A437UserNameSpace = new string[] {""} ;
         BC000518_A358UserAutTypeName = new string[] {""} ;
         BC000518_A42UserExtId = new string[] {""} ;
         BC000518_n42UserExtId = new bool[] {false} ;
         BC000518_A41UserEMail = new string[] {""} ;
         BC000518_A51UserPwd = new string[] {""} ;
         BC000518_A43UserFirstName = new string[] {""} ;
         BC000518_n43UserFirstName = new bool[] {false} ;
         BC000518_A44UserLastName = new string[] {""} ;
         BC000518_n44UserLastName = new bool[] {false} ;
         BC000518_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
         BC000518_n46UserBirthday = new bool[] {false} ;
         BC000518_A45UserGender = new string[] {""} ;
         BC000518_A40000UserPhoto_GXI = new string[] {""} ;
         BC000518_n40000UserPhoto_GXI = new bool[] {false} ;
         BC000518_A1036UserURLImage = new string[] {""} ;
         BC000518_n1036UserURLImage = new bool[] {false} ;
         BC000518_A1037UserURLProf = new string[] {""} ;
         BC000518_n1037UserURLProf = new bool[] {false} ;
         BC000518_A513UserPhone = new string[] {""} ;
         BC000518_n513UserPhone = new bool[] {false} ;
         BC000518_A514UserAddress = new string[] {""} ;
         BC000518_n514UserAddress = new bool[] {false} ;
         BC000518_A515UserAddress2 = new string[] {""} ;
         BC000518_n515UserAddress2 = new bool[] {false} ;
         BC000518_A516UserCity = new string[] {""} ;
         BC000518_n516UserCity = new bool[] {false} ;
         BC000518_A517UserState = new string[] {""} ;
         BC000518_n517UserState = new bool[] {false} ;
         BC000518_A509UserPostCode = new string[] {""} ;
         BC000518_n509UserPostCode = new bool[] {false} ;
         BC000518_A518UserLng = new string[] {""} ;
         BC000518_n518UserLng = new bool[] {false} ;
         BC000518_A512UserTimeZone = new string[] {""} ;
         BC000518_n512UserTimeZone = new bool[] {false} ;
         BC000518_A50UserNotRcvInf = new bool[] {false} ;
         BC000518_A59UserIsBlk = new bool[] {false} ;
         BC000518_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
         BC000518_n546UserBlkLastDate = new bool[] {false} ;
         BC000518_A53UserIsAct = new bool[] {false} ;
         BC000518_A54UserActKey = new string[] {""} ;
         BC000518_n54UserActKey = new bool[] {false} ;
         BC000518_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
         BC000518_n55UserActDate = new bool[] {false} ;
         BC000518_A57UserNotChgPwd = new bool[] {false} ;
         BC000518_A56UserChgPwdNexLog = new bool[] {false} ;
         BC000518_A58UserPwdNevExp = new bool[] {false} ;
         BC000518_A256UserRecPwdKey = new string[] {""} ;
         BC000518_n256UserRecPwdKey = new bool[] {false} ;
         BC000518_A500UserRecPwdKeyExp = new DateTime[] {DateTime.MinValue} ;
         BC000518_n500UserRecPwdKeyExp = new bool[] {false} ;
         BC000518_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
         BC000518_n52UserDateLastChgPwd = new bool[] {false} ;
         BC000518_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
         BC000518_n739UserDateLastAuth = new bool[] {false} ;
         BC000518_A1041UserDataReqComplete = new bool[] {false} ;
         BC000518_A1042UserDataReqCompleteKey = new string[] {""} ;
         BC000518_n1042UserDataReqCompleteKey = new bool[] {false} ;
         BC000518_A1040UserIsDevice = new bool[] {false} ;
         BC000518_A39UserIsDlt = new bool[] {false} ;
         BC000518_A1102UserPwdEncryption = new string[] {""} ;
         BC000518_n1102UserPwdEncryption = new bool[] {false} ;
         BC000518_A940UserCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000518_n940UserCreDate = new bool[] {false} ;
         BC000518_A942UserUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000518_n942UserUpdDate = new bool[] {false} ;
         BC000518_A510CountryId = new string[] {""} ;
         BC000518_n510CountryId = new bool[] {false} ;
         BC000518_A289UserPhoto = new string[] {""} ;
         BC000518_n289UserPhoto = new bool[] {false} ;
         // The attribute-level fields UserAttToken, UserAttVal and UserAttId are Z/A pairs that
         // start empty. UserAttIsMV is handled differently: it only gets its false default after
         // the providers are built.
         Z1123UserAttToken = "";
         A1123UserAttToken = "";
         Z71UserAttVal = "";
         A71UserAttVal = "";
         Z68UserAttId = "";
         A68UserAttId = "";
         // Attribute row buffers share one seven-entry layout: GUID, AttId, IsMV, then Token and
         // Val, each followed by its flag. BC000519 binds at position 17, BC00054 at 2, BC00055 at
         // 3, and BC000524 at 22.
         BC000519_A286UserGUID = new string[] {""} ;
         BC000519_A68UserAttId = new string[] {""} ;
         BC000519_A70UserAttIsMV = new bool[] {false} ;
         BC000519_A1123UserAttToken = new string[] {""} ;
         BC000519_n1123UserAttToken = new bool[] {false} ;
         BC000519_A71UserAttVal = new string[] {""} ;
         BC000519_n71UserAttVal = new bool[] {false} ;
         // BC000520 carries only the two key columns, GUID and UserAttId, and binds at position
         // 18.
         BC000520_A286UserGUID = new string[] {""} ;
         BC000520_A68UserAttId = new string[] {""} ;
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
         BC000524_A286UserGUID = new string[] {""} ;
         BC000524_A68UserAttId = new string[] {""} ;
         BC000524_A70UserAttIsMV = new bool[] {false} ;
         BC000524_A1123UserAttToken = new string[] {""} ;
         BC000524_n1123UserAttToken = new bool[] {false} ;
         BC000524_A71UserAttVal = new string[] {""} ;
         BC000524_n71UserAttVal = new bool[] {false} ;
         // The multi-valued attribute fields UserAttMVVal and UserAttMVId start empty as Z/A
         // pairs. Together with the GUID and UserAttId, they make up each multi-valued row.
         Z73UserAttMVVal = "";
         A73UserAttMVVal = "";
         Z72UserAttMVId = "";
         A72UserAttMVId = "";
         // Multi-valued row buffers use GUID, AttId, MVId, MVVal and its flag. BC000525 binds at
         // position 23. BC000526 holds just the three key columns and binds at 24.
         BC000525_A286UserGUID = new string[] {""} ;
         BC000525_A68UserAttId = new string[] {""} ;
         BC000525_A72UserAttMVId = new string[] {""} ;
         BC000525_A73UserAttMVVal = new string[] {""} ;
         BC000525_n73UserAttMVVal = new bool[] {false} ;
         BC000526_A286UserGUID = new string[] {""} ;
         BC000526_A68UserAttId = new string[] {""} ;
         BC000526_A72UserAttMVId = new string[] {""} ;
         // BC00053 and BC00052, further down, use the same five-entry layout and are bound at
         // positions 1 and 0 of pr_default.
         BC00053_A286UserGUID = new string[] {""} ;
         BC00053_A68UserAttId = new string[] {""} ;
         BC00053_A72UserAttMVId = new string[] {""} ;
         BC00053_A73UserAttMVVal = new string[] {""} ;
         BC00053_n73UserAttMVVal = new bool[] {false} ;
         sMode146 = "";
         BC00052_A286UserGUID = new string[] {""} ;
         BC00052_A68UserAttId = new string[] {""} ;
         BC00052_A72UserAttMVId = new string[] {""} ;
         BC00052_A73UserAttMVVal = new string[] {""} ;
         BC00052_n73UserAttMVVal = new bool[] {false} ;
         // BC000530 is the last bound buffer set, at position 28. It uses the same five-entry
         // multi-valued layout as BC00052 and BC00053.
         BC000530_A286UserGUID = new string[] {""} ;
         BC000530_A68UserAttId = new string[] {""} ;
         BC000530_A72UserAttMVId = new string[] {""} ;
         BC000530_A73UserAttMVVal = new string[] {""} ;
         BC000530_n73UserAttMVVal = new bool[] {false} ;
         // The i-prefixed fields are a third copy of starting values, and only some columns have
         // one. Most are set again at the end to the same value. i45UserGender is the one that
         // changes: "" here, then "N" in the defaults block.
         i941UserCreUser = "";
         i940UserCreDate = DateTime.MinValue;
         i45UserGender = "";
         i52UserDateLastChgPwd = DateTime.MinValue;
         // BackMsgLst and LclMsgLst are two separate msglist objects, so messages added to one are
         // not seen in the other.
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         // Unlike pr_default, pr_gam is built with an empty outer buffer array, so this method
         // binds no row buffers to it. Both providers are built with the same context.
         pr_gam = new DataStoreProvider(context, new user_bc__gam(),
            new Object[][] {
            }
         );
         // Each inner array binds its buffers to one position, counted from 0. The number in a
         // buffer name minus 2 gives its position: BC00052 is 0, BC00059 is 7, BC000510 is 8,
         // BC000530 is 28. The empty arrays fill positions 9 to 12, 19 to 21 and 25 to 27, where
         // no columns are bound. Inserting or removing an entry shifts every later position by
         // one.
         pr_default = new DataStoreProvider(context, new user_bc__default(),
            new Object[][] {
            new Object[] {
            BC00052_A286UserGUID, BC00052_A68UserAttId, BC00052_A72UserAttMVId, BC00052_A73UserAttMVVal, BC00052_n73UserAttMVVal
            }
            , new Object[] {
            BC00053_A286UserGUID, BC00053_A68UserAttId, BC00053_A72UserAttMVId, BC00053_A73UserAttMVVal, BC00053_n73UserAttMVVal
            }
            , new Object[] {
            BC00054_A286UserGUID, BC00054_A68UserAttId, BC00054_A70UserAttIsMV, BC00054_A1123UserAttToken, BC00054_n1123UserAttToken, BC00054_A71UserAttVal, BC00054_n71UserAttVal
            }
            , new Object[] {
            BC00055_A286UserGUID, BC00055_A68UserAttId, BC00055_A70UserAttIsMV, BC00055_A1123UserAttToken, BC00055_n1123UserAttToken, BC00055_A71UserAttVal, BC00055_n71UserAttVal
            }
            , new Object[] {
            BC00056_A286UserGUID, BC00056_A40UserName, BC00056_A941UserCreUser, BC00056_n941UserCreUser, BC00056_A943UserUpdUser, BC00056_n943UserUpdUser, BC00056_A437UserNameSpace, BC00056_A358UserAutTypeName, BC00056_A42UserExtId, BC00056_n42UserExtId,
            BC00056_A41UserEMail, BC00056_A51UserPwd, BC00056_A43UserFirstName, BC00056_n43UserFirstName, BC00056_A44UserLastName, BC00056_n44UserLastName, BC00056_A46UserBirthday, BC00056_n46UserBirthday, BC00056_A45UserGender, BC00056_A40000UserPhoto_GXI,
            BC00056_n40000UserPhoto_GXI, BC00056_A1036UserURLImage, BC00056_n1036UserURLImage, BC00056_A1037UserURLProf, BC00056_n1037UserURLProf, BC00056_A513UserPhone, BC00056_n513UserPhone, BC00056_A514UserAddress, BC00056_n514UserAddress, BC00056_A515UserAddress2,
            BC00056_n515UserAddress2, BC00056_A516UserCity, BC00056_n516UserCity, BC00056_A517UserState, BC00056_n517UserState, BC00056_A509UserPostCode, BC00056_n509UserPostCode, BC00056_A518UserLng, BC00056_n518UserLng, BC00056_A512UserTimeZone,
            BC00056_n512UserTimeZone, BC00056_A50UserNotRcvInf, BC00056_A59UserIsBlk, BC00056_A546UserBlkLastDate, BC00056_n546UserBlkLastDate, BC00056_A53UserIsAct, BC00056_A54UserActKey, BC00056_n54UserActKey, BC00056_A55UserActDate, BC00056_n55UserActDate,
            BC00056_A57UserNotChgPwd, BC00056_A56UserChgPwdNexLog, BC00056_A58UserPwdNevExp, BC00056_A256UserRecPwdKey, BC00056_n256UserRecPwdKey, BC00056_A500UserRecPwdKeyExp, BC00056_n500UserRecPwdKeyExp, BC00056_A52UserDateLastChgPwd, BC00056_n52UserDateLastChgPwd, BC00056_A739UserDateLastAuth,
            BC00056_n739UserDateLastAuth, BC00056_A1041UserDataReqComplete, BC00056_A1042UserDataReqCompleteKey, BC00056_n1042UserDataReqCompleteKey, BC00056_A1040UserIsDevice, BC00056_A39UserIsDlt, BC00056_A1102UserPwdEncryption, BC00056_n1102UserPwdEncryption, BC00056_A940UserCreDate, BC00056_n940UserCreDate,
            BC00056_A942UserUpdDate, BC00056_n942UserUpdDate, BC00056_A510CountryId, BC00056_n510CountryId, BC00056_A289UserPhoto, BC00056_n289UserPhoto
            }
            , new Object[] {
            BC00057_A286UserGUID, BC00057_A40UserName, BC00057_A941UserCreUser, BC00057_n941UserCreUser, BC00057_A943UserUpdUser, BC00057_n943UserUpdUser, BC00057_A437UserNameSpace, BC00057_A358UserAutTypeName, BC00057_A42UserExtId, BC00057_n42UserExtId,
            BC00057_A41UserEMail, BC00057_A51UserPwd, BC00057_A43UserFirstName, BC00057_n43UserFirstName, BC00057_A44UserLastName, BC00057_n44UserLastName, BC00057_A46UserBirthday, BC00057_n46UserBirthday, BC00057_A45UserGender, BC00057_A40000UserPhoto_GXI,
            BC00057_n40000UserPhoto_GXI, BC00057_A1036UserURLImage, BC00057_n1036UserURLImage, BC00057_A1037UserURLProf, BC00057_n1037UserURLProf, BC00057_A513UserPhone, BC00057_n513UserPhone, BC00057_A514UserAddress, BC00057_n514UserAddress, BC00057_A515UserAddress2,
            BC00057_n515UserAddress2, BC00057_A516UserCity, BC00057_n516UserCity, BC00057_A517UserState, BC00057_n517UserState, BC00057_A509UserPostCode, BC00057_n509UserPostCode, BC00057_A518UserLng, BC00057_n518UserLng, BC00057_A512UserTimeZone,
            BC00057_n512UserTimeZone, BC00057_A50UserNotRcvInf, BC00057_A59UserIsBlk, BC00057_A546UserBlkLastDate, BC00057_n546UserBlkLastDate, BC00057_A53UserIsAct, BC00057_A54UserActKey, BC00057_n54UserActKey, BC00057_A55UserActDate, BC00057_n55UserActDate,
            BC00057_A57UserNotChgPwd, BC00057_A56UserChgPwdNexLog, BC00057_A58UserPwdNevExp, BC00057_A256UserRecPwdKey, BC00057_n256UserRecPwdKey, BC00057_A500UserRecPwdKeyExp, BC00057_n500UserRecPwdKeyExp, BC00057_A52UserDateLastChgPwd, BC00057_n52UserDateLastChgPwd, BC00057_A739UserDateLastAuth,
            BC00057_n739UserDateLastAuth, BC00057_A1041UserDataReqComplete, BC00057_A1042UserDataReqCompleteKey, BC00057_n1042UserDataReqCompleteKey, BC00057_A1040UserIsDevice, BC00057_A39UserIsDlt, BC00057_A1102UserPwdEncryption, BC00057_n1102UserPwdEncryption, BC00057_A940UserCreDate, BC00057_n940UserCreDate,
            BC00057_A942UserUpdDate, BC00057_n942UserUpdDate, BC00057_A510CountryId, BC00057_n510CountryId, BC00057_A289UserPhoto, BC00057_n289UserPhoto
            }
            , new Object[] {
            BC00058_A510CountryId
            }
            , new Object[] {
            BC00059_A286UserGUID, BC00059_A40UserName, BC00059_A941UserCreUser, BC00059_n941UserCreUser, BC00059_A943UserUpdUser, BC00059_n943UserUpdUser, BC00059_A437UserNameSpace, BC00059_A358UserAutTypeName, BC00059_A42UserExtId, BC00059_n42UserExtId,
            BC00059_A41UserEMail, BC00059_A51UserPwd, BC00059_A43UserFirstName, BC00059_n43UserFirstName, BC00059_A44UserLastName, BC00059_n44UserLastName, BC00059_A46UserBirthday, BC00059_n46UserBirthday, BC00059_A45UserGender, BC00059_A40000UserPhoto_GXI,
            BC00059_n40000UserPhoto_GXI, BC00059_A1036UserURLImage, BC00059_n1036UserURLImage, BC00059_A1037UserURLProf, BC00059_n1037UserURLProf, BC00059_A513UserPhone, BC00059_n513UserPhone, BC00059_A514UserAddress, BC00059_n514UserAddress, BC00059_A515UserAddress2,
            BC00059_n515UserAddress2, BC00059_A516UserCity, BC00059_n516UserCity, BC00059_A517UserState, BC00059_n517UserState, BC00059_A509UserPostCode, BC00059_n509UserPostCode, BC00059_A518UserLng, BC00059_n518UserLng, BC00059_A512UserTimeZone,
            BC00059_n512UserTimeZone, BC00059_A50UserNotRcvInf, BC00059_A59UserIsBlk, BC00059_A546UserBlkLastDate, BC00059_n546UserBlkLastDate, BC00059_A53UserIsAct, BC00059_A54UserActKey, BC00059_n54UserActKey, BC00059_A55UserActDate, BC00059_n55UserActDate,
            BC00059_A57UserNotChgPwd, BC00059_A56UserChgPwdNexLog, BC00059_A58UserPwdNevExp, BC00059_A256UserRecPwdKey, BC00059_n256UserRecPwdKey, BC00059_A500UserRecPwdKeyExp, BC00059_n500UserRecPwdKeyExp, BC00059_A52UserDateLastChgPwd, BC00059_n52UserDateLastChgPwd, BC00059_A739UserDateLastAuth,
            BC00059_n739UserDateLastAuth, BC00059_A1041UserDataReqComplete, BC00059_A1042UserDataReqCompleteKey, BC00059_n1042UserDataReqCompleteKey, BC00059_A1040UserIsDevice, BC00059_A39UserIsDlt, BC00059_A1102UserPwdEncryption, BC00059_n1102UserPwdEncryption, BC00059_A940UserCreDate, BC00059_n940UserCreDate,
            BC00059_A942UserUpdDate, BC00059_n942UserUpdDate, BC00059_A510CountryId, BC00059_n510CountryId, BC00059_A289UserPhoto, BC00059_n289UserPhoto
            }
            , new Object[] {
            BC000510_A286UserGUID
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            BC000515_A286UserGUID, BC000515_A68UserAttId
            }
            , new Object[] {
            BC000516_A286UserGUID, BC000516_A1RepId
            }
            , new Object[] {
            BC000517_A286UserGUID, BC000517_A75UserHisPwdDate
            }
            , new Object[] {
            BC000518_A286UserGUID, BC000518_A40UserName, BC000518_A941UserCreUser, BC000518_n941UserCreUser, BC000518_A943UserUpdUser, BC000518_n943UserUpdUser, BC000518_A437UserNameSpace, BC000518_A358UserAutTypeName, BC000518_A42UserExtId, BC000518_n42UserExtId,
            BC000518_A41UserEMail, BC000518_A51UserPwd, BC000518_A43UserFirstName, BC000518_n43UserFirstName, BC000518_A44UserLastName, BC000518_n44UserLastName, BC000518_A46UserBirthday, BC000518_n46UserBirthday, BC000518_A45UserGender, BC000518_A40000UserPhoto_GXI,
            BC000518_n40000UserPhoto_GXI, BC000518_A1036UserURLImage, BC000518_n1036UserURLImage, BC000518_A1037UserURLProf, BC000518_n1037UserURLProf, BC000518_A513UserPhone, BC000518_n513UserPhone, BC000518_A514UserAddress, BC000518_n514UserAddress, BC000518_A515UserAddress2,
            BC000518_n515UserAddress2, BC000518_A516UserCity, BC000518_n516UserCity, BC000518_A517UserState, BC000518_n517UserState, BC000518_A509UserPostCode, BC000518_n509UserPostCode, BC000518_A518UserLng, BC000518_n518UserLng, BC000518_A512UserTimeZone,
            BC000518_n512UserTimeZone, BC000518_A50UserNotRcvInf, BC000518_A59UserIsBlk, BC000518_A546UserBlkLastDate, BC000518_n546UserBlkLastDate, BC000518_A53UserIsAct, BC000518_A54UserActKey, BC000518_n54UserActKey, BC000518_A55UserActDate, BC000518_n55UserActDate,
            BC000518_A57UserNotChgPwd, BC000518_A56UserChgPwdNexLog, BC000518_A58UserPwdNevExp, BC000518_A256UserRecPwdKey, BC000518_n256UserRecPwdKey, BC000518_A500UserRecPwdKeyExp, BC000518_n500UserRecPwdKeyExp, BC000518_A52UserDateLastChgPwd, BC000518_n52UserDateLastChgPwd, BC000518_A739UserDateLastAuth,
            BC000518_n739UserDateLastAuth, BC000518_A1041UserDataReqComplete, BC000518_A1042UserDataReqCompleteKey, BC000518_n1042UserDataReqCompleteKey, BC000518_A1040UserIsDevice, BC000518_A39UserIsDlt, BC000518_A1102UserPwdEncryption, BC000518_n1102UserPwdEncryption, BC000518_A940UserCreDate, BC000518_n940UserCreDate,
            BC000518_A942UserUpdDate, BC000518_n942UserUpdDate, BC000518_A510CountryId, BC000518_n510CountryId, BC000518_A289UserPhoto, BC000518_n289UserPhoto
            }
            , new Object[] {
            BC000519_A286UserGUID, BC000519_A68UserAttId, BC000519_A70UserAttIsMV, BC000519_A1123UserAttToken, BC000519_n1123UserAttToken, BC000519_A71UserAttVal, BC000519_n71UserAttVal
            }
            , new Object[] {
            BC000520_A286UserGUID, BC000520_A68UserAttId
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            BC000524_A286UserGUID, BC000524_A68UserAttId, BC000524_A70UserAttIsMV, BC000524_A1123UserAttToken, BC000524_n1123UserAttToken, BC000524_A71UserAttVal, BC000524_n71UserAttVal
            }
            , new Object[] {
            BC000525_A286UserGUID, BC000525_A68UserAttId, BC000525_A72UserAttMVId, BC000525_A73UserAttMVVal, BC000525_n73UserAttMVVal
            }
            , new Object[] {
            BC000526_A286UserGUID, BC000526_A68UserAttId, BC000526_A72UserAttMVId
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            BC000530_A286UserGUID, BC000530_A68UserAttId, BC000530_A72UserAttMVId, BC000530_A73UserAttMVVal, BC000530_n73UserAttMVVal
            }
            }
         );
         // Defaults are applied only now, after the providers exist. For each column the Z, A and
         // i copies receive the same value. All the boolean flags here start false, except the one
         // noted below.
         Z70UserAttIsMV = false;
         A70UserAttIsMV = false;
         i70UserAttIsMV = false;
         Z1040UserIsDevice = false;
         A1040UserIsDevice = false;
         i1040UserIsDevice = false;
         // UserDataReqComplete is the only boolean in this block that starts true, and it does so
         // in all three of its copies.
         Z1041UserDataReqComplete = true;
         A1041UserDataReqComplete = true;
         i1041UserDataReqComplete = true;
         Z53UserIsAct = false;
         A53UserIsAct = false;
         i53UserIsAct = false;
         Z50UserNotRcvInf = false;
         A50UserNotRcvInf = false;
         i50UserNotRcvInf = false;
         // The three UserDateLastChgPwd copies are reset to MinValue. Each assignment also sets
         // the single n52UserDateLastChgPwd field to false, so the repeats leave that flag false
         // just as one assignment would.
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
         // UserIsBlk is the only column given an O-prefixed copy in this method. Like its Z, A and
         // i copies, the O copy starts false.
         Z59UserIsBlk = false;
         A59UserIsBlk = false;
         O59UserIsBlk = false;
         i59UserIsBlk = false;
         // Gender ends as "N" in all three copies, replacing the "" set earlier. Worked through:
         // A45UserGender is "" after the first block, then "N" from here on, so the calls below
         // see "N".
         Z45UserGender = "N";
         A45UserGender = "N";
         i45UserGender = "N";
         // Each of the two GUID fields gets its own gamgenerateguid call rather than a copy of a
         // single result. The earlier empty values are overwritten before any of the closing calls
         // run.
         Z286UserGUID = new gamgenerateguid(context).executeUdp(  );
         A286UserGUID = new gamgenerateguid(context).executeUdp(  );
         // Creation date and creation user are set back to the same empty values they already
         // held, and their n flags are set to false. Across the whole method the values are
         // unchanged and both flags end false.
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
         // INITTRN runs only after every buffer, both providers and all defaults are in place.
         // Moving it earlier would expose it to the placeholder values, for example an empty
         // gender instead of "N".
         INITTRN();
         // E11052 runs after INITTRN, so it sees the state INITTRN leaves behind as well as the
         // defaults above.
         E11052 ();
         // standaloneNotModal is the last step. Its view of the fields is the combined result of
         // the defaults and the two calls before it.
         standaloneNotModal() ;
      }
   }

}
