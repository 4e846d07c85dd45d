/*
 * Prepares the state the rest of the gamauthenticationlogin procedure works on. Scalar fields are
 * reset to empty strings, false or DateTime.MinValue, and structured objects and collections are
 * created fresh against the current context. One-element arrays are allocated to receive column
 * values, and two data store providers are built: one with no buffers, and one whose thirty
 * positional buffer groups bind those arrays to the statements of gamauthenticationlogin__default.
 * Finally the method stamps today's date and clears the context error code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Programs;
using GeneXus.Search;
using GeneXus.Storage;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	public partial class gamauthenticationlogin : GXProcedure
	{
		/// <summary>
		/// Overrides the GXProcedure initialization and only assigns fields and builds providers;
		/// it reads nothing itself. Every object created here that takes a context receives this
		/// instance's context, so all of them are tied to the same one.
		/// </summary>
		public override void initialize( )
		{
			// DateTime is a value type, so MinValue is what these date fields hold until something
			// assigns them; dates, buffer slots and entity date fields below all start at it.
			AV110Now = (DateTime)(DateTime.MinValue);
			AV66UserName = "";
			AV70UserPassword = "";
			AV91UserGUID = "";
			AV185UserEvent = "";
			AV62UserAutTypeName = "";
			// Structured values get a fresh instance instead of staying null, so AV21Error and the
			// other objects created below do not start out as null references.
			AV21Error = new SdtErrorSDT(context);
			AV67UserNameLog = "";
			AV64UserLogin = "";
			// Error collections are bound to the ErrorSDT type in the jalnora.security namespace,
			// which the collection needs in order to create and serialize its items.
			AV23Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
			AV17CurrentURL = "";
			AV191LoginTmpPar = new SdtLoginTmpParSDT(context);
			AV204ClientInformation = new GeneXus.Core.genexus.client.SdtClientInformation(context);
			AV167AuthenticationTypeName = "";
			scmdbuf = "";
			// Each result buffer is a one-element array. String slots are seeded with an empty
			// string because new string[1] would hold null, while int and long slots get zero from
			// their element type; bool and DateTime slots are written out with false and MinValue.
			P00762_A36SysParId = new string[] {""} ;
			P00762_A37SysParVal = new string[] {""} ;
			// The A-prefixed fields are plain scalars, distinct from the P-prefixed arrays that
			// are bound into pr_default below; resetting one kind does not touch the other.
			A36SysParId = "";
			A37SysParVal = "";
			AV180CurrentGAMVersion = "";
			AV197GAMExternalAuthenticatinInputSDT = new SdtGAMExternalAuthenticatinInputSDT(context);
			AV192ValidRequiredDataPar = new SdtValidRequiredDataParSDT(context);
			AV53Session = new SdtSessionSDT(context);
			AV200RedirIPServerURL = "";
			AV202GAMExternalAuthenticationOutput = new SdtGAMExternalAuthenticationOutputSDT(context);
			AV206OauthToken = "";
			AV52SecurityPolicy = new SdtSecurityPolicySDT(context);
			AV212UserLogin_1_Cacherepository = new SdtCacheRepository(context);
			AV213UserLogin_2_Auttypename = "";
			AV214UserLogin_3_Username = "";
			A437UserNameSpace = "";
			A40UserName = "";
			A41UserEMail = "";
			A358UserAutTypeName = "";
			// P00764 holds only five slots, UserGUID, UserNameSpace, UserAutTypeName, UserName and
			// UserIsDlt, and its provider group lists them in that same order.
			P00764_A286UserGUID = new string[] {""} ;
			P00764_A437UserNameSpace = new string[] {""} ;
			P00764_A358UserAutTypeName = new string[] {""} ;
			P00764_A40UserName = new string[] {""} ;
			P00764_A39UserIsDlt = new bool[] {false} ;
			A286UserGUID = "";
			// P00763 and P00767 carry nearly the same column set. P00763 has a UserDataReqComplete
			// slot that P00767 lacks, while P00767 adds UserPwdEncryption with its flag.
			P00763_A39UserIsDlt = new bool[] {false} ;
			P00763_A1040UserIsDevice = new bool[] {false} ;
			P00763_A41UserEMail = new string[] {""} ;
			P00763_A286UserGUID = new string[] {""} ;
			P00763_A53UserIsAct = new bool[] {false} ;
			P00763_A59UserIsBlk = new bool[] {false} ;
			P00763_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			// Nullable slots come in pairs: a value array and an n-prefixed bool array for the
			// same column, passed to the provider right after its value array, as
			// P00763_A546UserBlkLastDate is followed by P00763_n546UserBlkLastDate.
			P00763_n546UserBlkLastDate = new bool[] {false} ;
			P00763_A51UserPwd = new string[] {""} ;
			P00763_A56UserChgPwdNexLog = new bool[] {false} ;
			P00763_A58UserPwdNevExp = new bool[] {false} ;
			P00763_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			P00763_n52UserDateLastChgPwd = new bool[] {false} ;
			P00763_A43UserFirstName = new string[] {""} ;
			P00763_n43UserFirstName = new bool[] {false} ;
			P00763_A44UserLastName = new string[] {""} ;
			P00763_n44UserLastName = new bool[] {false} ;
			P00763_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
			P00763_n46UserBirthday = new bool[] {false} ;
			P00763_A45UserGender = new string[] {""} ;
			P00763_A513UserPhone = new string[] {""} ;
			P00763_n513UserPhone = new bool[] {false} ;
			P00763_A514UserAddress = new string[] {""} ;
			P00763_n514UserAddress = new bool[] {false} ;
			P00763_A516UserCity = new string[] {""} ;
			P00763_n516UserCity = new bool[] {false} ;
			P00763_A517UserState = new string[] {""} ;
			P00763_n517UserState = new bool[] {false} ;
			P00763_A509UserPostCode = new string[] {""} ;
			P00763_n509UserPostCode = new bool[] {false} ;
			P00763_A510CountryId = new string[] {""} ;
			P00763_n510CountryId = new bool[] {false} ;
			P00763_A518UserLng = new string[] {""} ;
			P00763_n518UserLng = new bool[] {false} ;
			P00763_A512UserTimeZone = new string[] {""} ;
			P00763_n512UserTimeZone = new bool[] {false} ;
			P00763_A1036UserURLImage = new string[] {""} ;
			P00763_n1036UserURLImage = new bool[] {false} ;
			P00763_A1041UserDataReqComplete = new bool[] {false} ;
			P00763_A1042UserDataReqCompleteKey = new string[] {""} ;
			P00763_n1042UserDataReqCompleteKey = new bool[] {false} ;
			P00763_A42UserExtId = new string[] {""} ;
			P00763_n42UserExtId = new bool[] {false} ;
			P00763_A1037UserURLProf = new string[] {""} ;
			P00763_n1037UserURLProf = new bool[] {false} ;
			P00763_A515UserAddress2 = new string[] {""} ;
			P00763_n515UserAddress2 = new bool[] {false} ;
			P00763_A57UserNotChgPwd = new bool[] {false} ;
			P00763_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
			P00763_n739UserDateLastAuth = new bool[] {false} ;
			P00763_A40UserName = new string[] {""} ;
			P00763_A358UserAutTypeName = new string[] {""} ;
			P00763_A437UserNameSpace = new string[] {""} ;
			// These scalars repeat the shape of the P00763 and P00767 columns but are separate
			// fields, so what a fetch writes into the arrays is not visible here until it is
			// copied over.
			A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
			A51UserPwd = "";
			A52UserDateLastChgPwd = (DateTime)(DateTime.MinValue);
			A43UserFirstName = "";
			A44UserLastName = "";
			A46UserBirthday = DateTime.MinValue;
			A45UserGender = "";
			A513UserPhone = "";
			A514UserAddress = "";
			A516UserCity = "";
			A517UserState = "";
			A509UserPostCode = "";
			A510CountryId = "";
			A518UserLng = "";
			A512UserTimeZone = "";
			A1036UserURLImage = "";
			A1042UserDataReqCompleteKey = "";
			A42UserExtId = "";
			A1037UserURLProf = "";
			A515UserAddress2 = "";
			A739UserDateLastAuth = (DateTime)(DateTime.MinValue);
			// Booleans start false in this method; AV97UserDataReqComplete a few lines below is
			// the exception.
			AV93UserIsBlk = false;
			A724UserLogin = "";
			AV179UserPwdEncription = "";
			AV82UserPwd = "";
			AV47PasswordTimeOut = DateTime.MinValue;
			// Gx_date is reset to MinValue here and only receives today's date at the end of the
			// method, after both providers exist.
			Gx_date = DateTime.MinValue;
			// This flag starts true, unlike every other bool set in this method, so a run that
			// never assigns it keeps reporting true.
			AV97UserDataReqComplete = true;
			AV108UserDataReqCompleteKey = "";
			P00767_A39UserIsDlt = new bool[] {false} ;
			P00767_A1040UserIsDevice = new bool[] {false} ;
			P00767_A41UserEMail = new string[] {""} ;
			P00767_A286UserGUID = new string[] {""} ;
			P00767_A53UserIsAct = new bool[] {false} ;
			P00767_A59UserIsBlk = new bool[] {false} ;
			P00767_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			P00767_n546UserBlkLastDate = new bool[] {false} ;
			// UserPwdEncryption appears among the buffers only in the P00767 group and is
			// nullable, so its value slot is paired with an n-prefixed flag.
			P00767_A1102UserPwdEncryption = new string[] {""} ;
			P00767_n1102UserPwdEncryption = new bool[] {false} ;
			P00767_A51UserPwd = new string[] {""} ;
			P00767_A56UserChgPwdNexLog = new bool[] {false} ;
			P00767_A58UserPwdNevExp = new bool[] {false} ;
			P00767_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			P00767_n52UserDateLastChgPwd = new bool[] {false} ;
			P00767_A43UserFirstName = new string[] {""} ;
			P00767_n43UserFirstName = new bool[] {false} ;
			P00767_A44UserLastName = new string[] {""} ;
			P00767_n44UserLastName = new bool[] {false} ;
			P00767_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
			P00767_n46UserBirthday = new bool[] {false} ;
			P00767_A45UserGender = new string[] {""} ;
			P00767_A513UserPhone = new string[] {""} ;
			P00767_n513UserPhone = new bool[] {false} ;
			P00767_A514UserAddress = new string[] {""} ;
			P00767_n514UserAddress = new bool[] {false} ;
			P00767_A516UserCity = new string[] {""} ;
			P00767_n516UserCity = new bool[] {false} ;
			P00767_A517UserState = new string[] {""} ;
			P00767_n517UserState = new bool[] {false} ;
			P00767_A509UserPostCode = new string[] {""} ;
			P00767_n509UserPostCode = new bool[] {false} ;
			P00767_A510CountryId = new string[] {""} ;
			P00767_n510CountryId = new bool[] {false} ;
			P00767_A518UserLng = new string[] {""} ;
			P00767_n518UserLng = new bool[] {false} ;
			P00767_A512UserTimeZone = new string[] {""} ;
			P00767_n512UserTimeZone = new bool[] {false} ;
			P00767_A1036UserURLImage = new string[] {""} ;
			P00767_n1036UserURLImage = new bool[] {false} ;
			P00767_A1042UserDataReqCompleteKey = new string[] {""} ;
			P00767_n1042UserDataReqCompleteKey = new bool[] {false} ;
			P00767_A42UserExtId = new string[] {""} ;
			P00767_n42UserExtId = new bool[] {false} ;
			P00767_A1037UserURLProf = new string[] {""} ;
			P00767_n1037UserURLProf = new bool[] {false} ;
			P00767_A515UserAddress2 = new string[] {""} ;
			P00767_n515UserAddress2 = new bool[] {false} ;
			P00767_A57UserNotChgPwd = new bool[] {false} ;
			P00767_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
			P00767_n739UserDateLastAuth = new bool[] {false} ;
			P00767_A40UserName = new string[] {""} ;
			P00767_A358UserAutTypeName = new string[] {""} ;
			P00767_A437UserNameSpace = new string[] {""} ;
			A1102UserPwdEncryption = "";
			// AV194OLD_UserIsBlk and AV93UserIsBlk both start false and AV195UserBlkLastDate
			// starts at MinValue, so the pair agrees until one of them is assigned.
			AV194OLD_UserIsBlk = false;
			AV195UserBlkLastDate = DateTime.MinValue;
			// Numeric slots such as RepId (int) and RoleId (long) are allocated as new T[1], which
			// starts them at zero without an explicit initializer.
			P007610_A1RepId = new int[1] ;
			P007610_A286UserGUID = new string[] {""} ;
			P007610_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
			P007610_n439UserRepCreDate = new bool[] {false} ;
			// A439UserRepCreDate is the scalar counterpart of the P007610 creation date slot and,
			// like it, starts at MinValue.
			A439UserRepCreDate = DateTime.MinValue;
			// GxLocation is created with its parameterless constructor, unlike the surrounding
			// objects, which all take the context.
			AV86Location = new GxLocation();
			AV73WSExecute = "";
			// The v10 and v20 login shapes are created side by side, each with input, parameter
			// and output objects plus the client object itself, so both variants exist after
			// initialization whichever one is used.
			AV28gamwslogin_v10LoginIn = new Sdtgamwslogin_v10GAMWSLoginInSDT(context);
			AV29gamwslogin_v10LoginInPar = new Sdtgamwslogin_v10GAMWSLoginInAddParSDT(context);
			AV142Property = new SdtPropertySDT(context);
			AV30gamwslogin_v10LoginOut = new Sdtgamwslogin_v10GAMWSLoginOutSDT(context);
			AV27gamwslogin_v10 = new Sdtgamwslogin_v10(context);
			AV161GAMWS_v20LoginOutSDT = new SdtGAMWS_v20LoginOutSDT(context);
			AV150GAMWSLoginUserRoleV10 = new Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem(context);
			AV139gamwslogin_v20LoginIn = new Sdtgamwslogin_v20GAMWSLoginInSDT(context);
			AV138gamwslogin_v20LoginCusPar = new Sdtgamwslogin_v20GAMWSLoginCusParSDT(context);
			AV140gamwslogin_v20LoginOut = new Sdtgamwslogin_v20GAMWSLoginOutSDT(context);
			AV135gamwslogin_v20 = new Sdtgamwslogin_v20(context);
			AV153GAMWSLoginUserRoleV20 = "";
			AV137gamwslogin_v20GAMWSLoginOutUserProp = new Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT(context);
			AV155GAMWS_v20LoginOutUserPropSDT = new SdtGAMWS_v20LoginOutUserPropSDT(context);
			AV136gamwslogin_v20GAMWSLoginOutUserAtt = new Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT(context);
			AV165GAMWS_v20LoginOutUserAttSDT = new SdtGAMWS_v20LoginOutUserAttSDT(context);
			AV147gamwslogin_v20GAMWSLoginOutUserAttMV = new Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT(context);
			AV162GAMWS_v20LoginOutUserAttMVSDT = new SdtGAMWS_v20LoginOutUserAttMVSDT(context);
			AV156GAMWS_v10LoginInSDT = new SdtGAMWS_v10LoginInSDT(context);
			AV158GAMWS_v10UsrPwdValAddParSDT = new SdtGAMWS_v10UsrPwdValAddParSDT(context);
			AV143StrInput = "";
			AV160GAMWS_v20LoginInSDT = new SdtGAMWS_v20LoginInSDT(context);
			AV159GAMWS_v20LoginCusParSDT = new SdtGAMWS_v20LoginCusParSDT(context);
			AV149ClassName = "";
			AV144StrOutput = "";
			// AV186DynamicCall and the string holders AV143StrInput, AV144StrOutput and
			// AV149ClassName start empty, so no class name or payload is preset before a call is
			// built.
			AV186DynamicCall = new SdtDynamicCall(context);
			AV157GAMWS_v10LoginOutSDT = new SdtGAMWS_v10LoginOutSDT(context);
			AV164Role_Txt_v10 = new SdtGAMWS_v10LoginOutUserSDT_RoleItem(context);
			AV163Role_Txt = "";
			// AV148GAMExternalError is a single external error object, separate from the ErrorSDT
			// collections; it also starts fresh rather than null.
			AV148GAMExternalError = new SdtGAMExternalErrorSDT(context);
			// P007611 and P007612 bind the same eight slots in the same order, and P007613 to
			// P007615 share a seven-slot set; the groups stay separate because each sits at its
			// own position in pr_default.
			P007611_A40UserName = new string[] {""} ;
			P007611_A1040UserIsDevice = new bool[] {false} ;
			P007611_A39UserIsDlt = new bool[] {false} ;
			P007611_A42UserExtId = new string[] {""} ;
			P007611_n42UserExtId = new bool[] {false} ;
			P007611_A358UserAutTypeName = new string[] {""} ;
			P007611_A437UserNameSpace = new string[] {""} ;
			P007611_A286UserGUID = new string[] {""} ;
			P007612_A40UserName = new string[] {""} ;
			P007612_A1040UserIsDevice = new bool[] {false} ;
			P007612_A39UserIsDlt = new bool[] {false} ;
			P007612_A42UserExtId = new string[] {""} ;
			P007612_n42UserExtId = new bool[] {false} ;
			P007612_A358UserAutTypeName = new string[] {""} ;
			P007612_A437UserNameSpace = new string[] {""} ;
			P007612_A286UserGUID = new string[] {""} ;
			P007613_A39UserIsDlt = new bool[] {false} ;
			P007613_A1040UserIsDevice = new bool[] {false} ;
			P007613_A41UserEMail = new string[] {""} ;
			P007613_A40UserName = new string[] {""} ;
			P007613_A358UserAutTypeName = new string[] {""} ;
			P007613_A437UserNameSpace = new string[] {""} ;
			P007613_A286UserGUID = new string[] {""} ;
			P007614_A39UserIsDlt = new bool[] {false} ;
			P007614_A1040UserIsDevice = new bool[] {false} ;
			P007614_A41UserEMail = new string[] {""} ;
			P007614_A40UserName = new string[] {""} ;
			P007614_A358UserAutTypeName = new string[] {""} ;
			P007614_A437UserNameSpace = new string[] {""} ;
			P007614_A286UserGUID = new string[] {""} ;
			P007615_A39UserIsDlt = new bool[] {false} ;
			P007615_A1040UserIsDevice = new bool[] {false} ;
			P007615_A41UserEMail = new string[] {""} ;
			P007615_A40UserName = new string[] {""} ;
			P007615_A358UserAutTypeName = new string[] {""} ;
			P007615_A437UserNameSpace = new string[] {""} ;
			P007615_A286UserGUID = new string[] {""} ;
			AV54SessionPar = new SdtAPISessionParSDT(context);
			// AV111ErrorsSes uses the same ErrorSDT binding as AV23Errors2 but is a separate
			// collection, so adding to one leaves the other unchanged.
			AV111ErrorsSes = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
			// The P007616 group holds fifty-two slots, fewer only than P00763 with fifty-three and
			// P00767 with fifty-four, and it is the only group with a UserNotRcvInf slot.
			P007616_A286UserGUID = new string[] {""} ;
			P007616_A59UserIsBlk = new bool[] {false} ;
			P007616_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			P007616_n546UserBlkLastDate = new bool[] {false} ;
			P007616_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
			P007616_n739UserDateLastAuth = new bool[] {false} ;
			P007616_A41UserEMail = new string[] {""} ;
			P007616_A42UserExtId = new string[] {""} ;
			P007616_n42UserExtId = new bool[] {false} ;
			P007616_A43UserFirstName = new string[] {""} ;
			P007616_n43UserFirstName = new bool[] {false} ;
			P007616_A44UserLastName = new string[] {""} ;
			P007616_n44UserLastName = new bool[] {false} ;
			P007616_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
			P007616_n46UserBirthday = new bool[] {false} ;
			P007616_A45UserGender = new string[] {""} ;
			P007616_A1036UserURLImage = new string[] {""} ;
			P007616_n1036UserURLImage = new bool[] {false} ;
			P007616_A1037UserURLProf = new string[] {""} ;
			P007616_n1037UserURLProf = new bool[] {false} ;
			P007616_A513UserPhone = new string[] {""} ;
			P007616_n513UserPhone = new bool[] {false} ;
			P007616_A514UserAddress = new string[] {""} ;
			P007616_n514UserAddress = new bool[] {false} ;
			P007616_A515UserAddress2 = new string[] {""} ;
			P007616_n515UserAddress2 = new bool[] {false} ;
			P007616_A516UserCity = new string[] {""} ;
			P007616_n516UserCity = new bool[] {false} ;
			P007616_A517UserState = new string[] {""} ;
			P007616_n517UserState = new bool[] {false} ;
			P007616_A509UserPostCode = new string[] {""} ;
			P007616_n509UserPostCode = new bool[] {false} ;
			P007616_A518UserLng = new string[] {""} ;
			P007616_n518UserLng = new bool[] {false} ;
			P007616_A512UserTimeZone = new string[] {""} ;
			P007616_n512UserTimeZone = new bool[] {false} ;
			P007616_A50UserNotRcvInf = new bool[] {false} ;
			P007616_A57UserNotChgPwd = new bool[] {false} ;
			P007616_A56UserChgPwdNexLog = new bool[] {false} ;
			P007616_A58UserPwdNevExp = new bool[] {false} ;
			P007616_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			P007616_n52UserDateLastChgPwd = new bool[] {false} ;
			P007616_A53UserIsAct = new bool[] {false} ;
			P007616_A39UserIsDlt = new bool[] {false} ;
			P007616_A510CountryId = new string[] {""} ;
			P007616_n510CountryId = new bool[] {false} ;
			P007616_A1041UserDataReqComplete = new bool[] {false} ;
			P007616_A1042UserDataReqCompleteKey = new string[] {""} ;
			P007616_n1042UserDataReqCompleteKey = new bool[] {false} ;
			P007616_A40UserName = new string[] {""} ;
			P007616_A358UserAutTypeName = new string[] {""} ;
			P007616_A437UserNameSpace = new string[] {""} ;
			// OV207UserGender starts empty while AV207UserGender starts as N, so the pair does not
			// compare equal right after initialization.
			OV207UserGender = "";
			AV207UserGender = "N";
			AV71UserRepBC = new SdtUserRepository(context);
			// AV89Messages is bound to the Message type of the GeneXus namespace rather than to
			// ErrorSDT, and AV88Message is a separate single message created next to it.
			AV89Messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus");
			AV88Message = new SdtMessages_Message(context);
			AV145UserAtt = new SdtUser_Attribute(context);
			AV146UserAttMV = new SdtUser_Attribute_MultiValue(context);
			// AV71UserRepBC, AV63UserBC, AV65UserMemRoleBC and the attribute objects are fresh,
			// unloaded instances; nothing here fills them from the database.
			AV63UserBC = new SdtUser(context);
			AV175ExistUserGUID = "";
			GXt_char2 = "";
			// P007620 is assigned before P007619 here, but pr_default lists P007619 first; only
			// the order of the provider list decides which position each group takes.
			P007620_A68UserAttId = new string[] {""} ;
			P007620_A286UserGUID = new string[] {""} ;
			A68UserAttId = "";
			P007619_A68UserAttId = new string[] {""} ;
			P007619_A286UserGUID = new string[] {""} ;
			P007619_A70UserAttIsMV = new bool[] {false} ;
			P007619_A71UserAttVal = new string[] {""} ;
			P007619_n71UserAttVal = new bool[] {false} ;
			// A71UserAttVal, A72UserAttMVId and A73UserAttMVVal all start empty, but only A71 has
			// a buffer slot here, in P007619 together with its null flag.
			A71UserAttVal = "";
			Gx_emsg = "";
			A72UserAttMVId = "";
			A73UserAttMVVal = "";
			AV133RoleExtId = "";
			AV184ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
			AV189EventOutput = "";
			// AV188Users is a plain string collection with no type binding, unlike the SDT
			// collections above.
			AV188Users = new GxSimpleCollection<string>();
			P007625_A1040UserIsDevice = new bool[] {false} ;
			P007625_A286UserGUID = new string[] {""} ;
			// P007626 pairs a nullable RoleExtId string with RepId and RoleId slots that start at
			// zero.
			P007626_A3RoleExtId = new string[] {""} ;
			P007626_n3RoleExtId = new bool[] {false} ;
			P007626_A1RepId = new int[1] ;
			P007626_A2RoleId = new long[1] ;
			A3RoleExtId = "";
			AV65UserMemRoleBC = new SdtUserMemRole(context);
			// P007628 and P007627 hold the same three slots in different orders: P007627 lists
			// UserGUID, RepId, UserMemRoleRoleId and P007628 lists UserMemRoleRoleId, UserGUID,
			// RepId. Each provider group uses its own order, and the arrays are passed
			// positionally, so the order inside a group is what the provider sees.
			P007628_A78UserMemRoleRoleId = new long[1] ;
			P007628_A286UserGUID = new string[] {""} ;
			P007628_A1RepId = new int[1] ;
			P007627_A286UserGUID = new string[] {""} ;
			P007627_A1RepId = new int[1] ;
			P007627_A78UserMemRoleRoleId = new long[1] ;
			// pr_gam is built with an empty list of buffer groups, so no output arrays are bound
			// for the statements of gamauthenticationlogin__gam.
			pr_gam = new DataStoreProvider(context, new gamauthenticationlogin__gam(),
				new Object[][] {
				}
			);
			// pr_default receives thirty positional groups, and a group's position is the numeric
			// suffix of its buffers minus two: P00762 is at 0, P00767 at 5, P007610 at 8 and
			// P007628 at 26. Thirteen positions, such as 3, 4, 6 and 7, hold empty groups that
			// keep the later groups in place. Inserting or removing a group, even an empty one,
			// shifts every group after it.
			pr_default = new DataStoreProvider(context, new gamauthenticationlogin__default(),
				new Object[][] {
				new Object[] {
				P00762_A36SysParId, P00762_A37SysParVal
				}
				, new Object[] {
				P00763_A39UserIsDlt, P00763_A1040UserIsDevice, P00763_A41UserEMail, P00763_A286UserGUID, P00763_A53UserIsAct, P00763_A59UserIsBlk, P00763_A546UserBlkLastDate, P00763_n546UserBlkLastDate, P00763_A51UserPwd, P00763_A56UserChgPwdNexLog,
				P00763_A58UserPwdNevExp, P00763_A52UserDateLastChgPwd, P00763_n52UserDateLastChgPwd, P00763_A43UserFirstName, P00763_n43UserFirstName, P00763_A44UserLastName, P00763_n44UserLastName, P00763_A46UserBirthday, P00763_n46UserBirthday, P00763_A45UserGender,
				P00763_A513UserPhone, P00763_n513UserPhone, P00763_A514UserAddress, P00763_n514UserAddress, P00763_A516UserCity, P00763_n516UserCity, P00763_A517UserState, P00763_n517UserState, P00763_A509UserPostCode, P00763_n509UserPostCode,
				P00763_A510CountryId, P00763_n510CountryId, P00763_A518UserLng, P00763_n518UserLng, P00763_A512UserTimeZone, P00763_n512UserTimeZone, P00763_A1036UserURLImage, P00763_n1036UserURLImage, P00763_A1041UserDataReqComplete, P00763_A1042UserDataReqCompleteKey,
				P00763_n1042UserDataReqCompleteKey, P00763_A42UserExtId, P00763_n42UserExtId, P00763_A1037UserURLProf, P00763_n1037UserURLProf, P00763_A515UserAddress2, P00763_n515UserAddress2, P00763_A57UserNotChgPwd, P00763_A739UserDateLastAuth, P00763_n739UserDateLastAuth,
				P00763_A40UserName, P00763_A358UserAutTypeName, P00763_A437UserNameSpace
				}
				, new Object[] {
				P00764_A286UserGUID, P00764_A437UserNameSpace, P00764_A358UserAutTypeName, P00764_A40UserName, P00764_A39UserIsDlt
				}
				, new Object[] {
				}
				, new Object[] {
				}
				, new Object[] {
				P00767_A39UserIsDlt, P00767_A1040UserIsDevice, P00767_A41UserEMail, P00767_A286UserGUID, P00767_A53UserIsAct, P00767_A59UserIsBlk, P00767_A546UserBlkLastDate, P00767_n546UserBlkLastDate, P00767_A1102UserPwdEncryption, P00767_n1102UserPwdEncryption,
				P00767_A51UserPwd, P00767_A56UserChgPwdNexLog, P00767_A58UserPwdNevExp, P00767_A52UserDateLastChgPwd, P00767_n52UserDateLastChgPwd, P00767_A43UserFirstName, P00767_n43UserFirstName, P00767_A44UserLastName, P00767_n44UserLastName, P00767_A46UserBirthday,
				P00767_n46UserBirthday, P00767_A45UserGender, P00767_A513UserPhone, P00767_n513UserPhone, P00767_A514UserAddress, P00767_n514UserAddress, P00767_A516UserCity, P00767_n516UserCity, P00767_A517UserState, P00767_n517UserState,
				P00767_A509UserPostCode, P00767_n509UserPostCode, P00767_A510CountryId, P00767_n510CountryId, P00767_A518UserLng, P00767_n518UserLng, P00767_A512UserTimeZone, P00767_n512UserTimeZone, P00767_A1036UserURLImage, P00767_n1036UserURLImage,
				P00767_A1042UserDataReqCompleteKey, P00767_n1042UserDataReqCompleteKey, P00767_A42UserExtId, P00767_n42UserExtId, P00767_A1037UserURLProf, P00767_n1037UserURLProf, P00767_A515UserAddress2, P00767_n515UserAddress2, P00767_A57UserNotChgPwd, P00767_A739UserDateLastAuth,
				P00767_n739UserDateLastAuth, P00767_A40UserName, P00767_A358UserAutTypeName, P00767_A437UserNameSpace
				}
				, new Object[] {
				}
				, new Object[] {
				}
				, new Object[] {
				P007610_A1RepId, P007610_A286UserGUID, P007610_A439UserRepCreDate, P007610_n439UserRepCreDate
				}
				, new Object[] {
				P007611_A40UserName, P007611_A1040UserIsDevice, P007611_A39UserIsDlt, P007611_A42UserExtId, P007611_n42UserExtId, P007611_A358UserAutTypeName, P007611_A437UserNameSpace, P007611_A286UserGUID
				}
				, new Object[] {
				P007612_A40UserName, P007612_A1040UserIsDevice, P007612_A39UserIsDlt, P007612_A42UserExtId, P007612_n42UserExtId, P007612_A358UserAutTypeName, P007612_A437UserNameSpace, P007612_A286UserGUID
				}
				, new Object[] {
				P007613_A39UserIsDlt, P007613_A1040UserIsDevice, P007613_A41UserEMail, P007613_A40UserName, P007613_A358UserAutTypeName, P007613_A437UserNameSpace, P007613_A286UserGUID
				}
				, new Object[] {
				P007614_A39UserIsDlt, P007614_A1040UserIsDevice, P007614_A41UserEMail, P007614_A40UserName, P007614_A358UserAutTypeName, P007614_A437UserNameSpace, P007614_A286UserGUID
				}
				, new Object[] {
				P007615_A39UserIsDlt, P007615_A1040UserIsDevice, P007615_A41UserEMail, P007615_A40UserName, P007615_A358UserAutTypeName, P007615_A437UserNameSpace, P007615_A286UserGUID
				}
				, new Object[] {
				P007616_A286UserGUID, P007616_A59UserIsBlk, P007616_A546UserBlkLastDate, P007616_n546UserBlkLastDate, P007616_A739UserDateLastAuth, P007616_n739UserDateLastAuth, P007616_A41UserEMail, P007616_A42UserExtId, P007616_n42UserExtId, P007616_A43UserFirstName,
				P007616_n43UserFirstName, P007616_A44UserLastName, P007616_n44UserLastName, P007616_A46UserBirthday, P007616_n46UserBirthday, P007616_A45UserGender, P007616_A1036UserURLImage, P007616_n1036UserURLImage, P007616_A1037UserURLProf, P007616_n1037UserURLProf,
				P007616_A513UserPhone, P007616_n513UserPhone, P007616_A514UserAddress, P007616_n514UserAddress, P007616_A515UserAddress2, P007616_n515UserAddress2, P007616_A516UserCity, P007616_n516UserCity, P007616_A517UserState, P007616_n517UserState,
				P007616_A509UserPostCode, P007616_n509UserPostCode, P007616_A518UserLng, P007616_n518UserLng, P007616_A512UserTimeZone, P007616_n512UserTimeZone, P007616_A50UserNotRcvInf, P007616_A57UserNotChgPwd, P007616_A56UserChgPwdNexLog, P007616_A58UserPwdNevExp,
				P007616_A52UserDateLastChgPwd, P007616_n52UserDateLastChgPwd, P007616_A53UserIsAct, P007616_A39UserIsDlt, P007616_A510CountryId, P007616_n510CountryId, P007616_A1041UserDataReqComplete, P007616_A1042UserDataReqCompleteKey, P007616_n1042UserDataReqCompleteKey, P007616_A40UserName,
				P007616_A358UserAutTypeName, P007616_A437UserNameSpace
				}
				, new Object[] {
				}
				, new Object[] {
				}
				, new Object[] {
				P007619_A68UserAttId, P007619_A286UserGUID, P007619_A70UserAttIsMV, P007619_A71UserAttVal, P007619_n71UserAttVal
				}
				, new Object[] {
				P007620_A68UserAttId, P007620_A286UserGUID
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
				P007625_A1040UserIsDevice, P007625_A286UserGUID
				}
				, new Object[] {
				P007626_A3RoleExtId, P007626_n3RoleExtId, P007626_A1RepId, P007626_A2RoleId
				}
				, new Object[] {
				P007627_A286UserGUID, P007627_A1RepId, P007627_A78UserMemRoleRoleId
				}
				, new Object[] {
				P007628_A78UserMemRoleRoleId, P007628_A286UserGUID, P007628_A1RepId
				}
				, new Object[] {
				}
				, new Object[] {
				}
				, new Object[] {
				}
				}
			);
			// Today's date comes from DateTimeUtil.Today with this instance's context and replaces
			// the MinValue assigned earlier in the method.
			Gx_date = DateTimeUtil.Today( context);
			Gx_date = DateTimeUtil.Today( context);
			// The context error code is cleared last, so whatever Gx_err held before this method
			// is zero when it returns.
			context.Gx_err = 0;
		}

	}

}
