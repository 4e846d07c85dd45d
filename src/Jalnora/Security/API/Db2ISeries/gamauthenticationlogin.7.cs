/*
 * Resets the login procedure's working state before it runs. String fields go to empty text, date
 * fields to DateTime.MinValue, and each structured value is rebuilt as a fresh object bound to the
 * current context. Alongside these it allocates one-element arrays that act as row buffers for
 * data-access cursors, and hands them, grouped per cursor, to a DataStoreProvider over
 * gamauthenticationlogin__default, which becomes pr_default. The buffer fields must already hold
 * their arrays when that provider is built, because the provider receives those array references
 * at that moment. The method ends by taking today's date into Gx_date and clearing the context
 * error code.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.XMLSerialization;
using GeneXus.Procedure;

namespace Jalnora.Security.API.Db2ISeries
{
	public partial class gamauthenticationlogin : GXProcedure
	{
		/// <summary>
		/// Assigns fields, builds pr_default, and reads the web session and today's date from
		/// context; the procedure body relies on every field below holding a usable, non-null
		/// starting value.
		/// </summary>
		public override void initialize( )
		{
			// DateTime fields start at DateTime.MinValue throughout this method, the same starting
			// value used by the date buffers further down.
			AV110Now = (DateTime)(DateTime.MinValue);
			AV66UserName = "";
			AV70UserPassword = "";
			AV91UserGUID = "";
			AV62UserAutTypeName = "";
			// Structured values are created with the current context, so each run starts from a
			// new empty object rather than one left over from an earlier run.
			AV21Error = new SdtErrorSDT(context);
			AV67UserNameLog = "";
			AV64UserLogin = "";
			// The collection is told its element type by name, namespace and class name as
			// strings; here they name SdtErrorSDT, the same type as AV21Error.
			AV23Errors2 = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries");
			AV17CurrentURL = "";
			AV74WSLogin = new SdtWebSessionLoginSDT(context);
			AV167AuthenticationTypeName = "";
			AV54SessionPar = new SdtAPISessionParSDT(context);
			AV53Session = new SdtSessionSDT(context);
			AV52SecurityPolicy = new SdtSecurityPolicySDT(context);
			// AV183, AV184 and AV185 share the UserLogin_ prefix: one cache repository object and
			// two strings, reset together.
			AV183UserLogin_1_Cacherepository = new SdtCacheRepository(context);
			AV184UserLogin_2_Auttypename = "";
			AV185UserLogin_3_Username = "";
			scmdbuf = "";
			A437UserNameSpace = "";
			A40UserName = "";
			A41UserEMail = "";
			A358UserAutTypeName = "";
			// P00763 buffers: five single-slot arrays, declared in exactly the order they are
			// later listed in the provider's second group.
			P00763_A286UserGUID = new string[] {""} ;
			P00763_A437UserNameSpace = new string[] {""} ;
			P00763_A358UserAutTypeName = new string[] {""} ;
			P00763_A40UserName = new string[] {""} ;
			P00763_A39UserIsDlt = new bool[] {false} ;
			A286UserGUID = "";
			// The P00762 group is the widest, covering status flags, password fields and profile
			// columns; it is bound first in the provider, and its declaration order here matches
			// that binding element for element.
			P00762_A39UserIsDlt = new bool[] {false} ;
			P00762_A1040UserIsDevice = new bool[] {false} ;
			P00762_A41UserEMail = new string[] {""} ;
			P00762_A286UserGUID = new string[] {""} ;
			P00762_A53UserIsAct = new bool[] {false} ;
			P00762_A59UserIsBlk = new bool[] {false} ;
			P00762_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			// Some value arrays, such as P00762_A546UserBlkLastDate, are followed by a bool array
			// with the same name and an n prefix; each pair stays adjacent in the provider binding
			// as well.
			P00762_n546UserBlkLastDate = new bool[] {false} ;
			P00762_A51UserPwd = new string[] {""} ;
			P00762_A56UserChgPwdNexLog = new bool[] {false} ;
			P00762_A58UserPwdNevExp = new bool[] {false} ;
			P00762_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			P00762_n52UserDateLastChgPwd = new bool[] {false} ;
			P00762_A43UserFirstName = new string[] {""} ;
			P00762_n43UserFirstName = new bool[] {false} ;
			P00762_A44UserLastName = new string[] {""} ;
			P00762_n44UserLastName = new bool[] {false} ;
			P00762_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
			P00762_n46UserBirthday = new bool[] {false} ;
			P00762_A45UserGender = new string[] {""} ;
			P00762_A513UserPhone = new string[] {""} ;
			P00762_n513UserPhone = new bool[] {false} ;
			P00762_A514UserAddress = new string[] {""} ;
			P00762_n514UserAddress = new bool[] {false} ;
			P00762_A516UserCity = new string[] {""} ;
			P00762_n516UserCity = new bool[] {false} ;
			P00762_A517UserState = new string[] {""} ;
			P00762_n517UserState = new bool[] {false} ;
			P00762_A509UserPostCode = new string[] {""} ;
			P00762_n509UserPostCode = new bool[] {false} ;
			P00762_A510CountryId = new string[] {""} ;
			P00762_n510CountryId = new bool[] {false} ;
			P00762_A518UserLng = new string[] {""} ;
			P00762_n518UserLng = new bool[] {false} ;
			P00762_A512UserTimeZone = new string[] {""} ;
			P00762_n512UserTimeZone = new bool[] {false} ;
			P00762_A1036UserURLImage = new string[] {""} ;
			P00762_n1036UserURLImage = new bool[] {false} ;
			P00762_A1041UserDataReqComplete = new bool[] {false} ;
			P00762_A1042UserDataReqCompleteKey = new string[] {""} ;
			P00762_n1042UserDataReqCompleteKey = new bool[] {false} ;
			P00762_A42UserExtId = new string[] {""} ;
			P00762_n42UserExtId = new bool[] {false} ;
			P00762_A1037UserURLProf = new string[] {""} ;
			P00762_n1037UserURLProf = new bool[] {false} ;
			P00762_A515UserAddress2 = new string[] {""} ;
			P00762_n515UserAddress2 = new bool[] {false} ;
			P00762_A57UserNotChgPwd = new bool[] {false} ;
			P00762_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
			P00762_n739UserDateLastAuth = new bool[] {false} ;
			P00762_A40UserName = new string[] {""} ;
			P00762_A358UserAutTypeName = new string[] {""} ;
			P00762_A437UserNameSpace = new string[] {""} ;
			// Scalar fields that share column names with the buffers start empty or at MinValue,
			// so if initialize is called again nothing read during a previous run carries over.
			A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
			A51UserPwd = "";
			A52UserDateLastChgPwd = (DateTime)(DateTime.MinValue);
			A43UserFirstName = "";
			A44UserLastName = "";
			A46UserBirthday = (DateTime)(DateTime.MinValue);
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
			// AV93UserIsBlk starts false.
			AV93UserIsBlk = false;
			A724UserLogin = "";
			AV82UserPwd = "";
			// The session handle is the one value here taken from context instead of being newly
			// constructed; later steps reuse this single reference.
			AV115WebSession = context.GetSession();
			AV47PasswordTimeOut = (DateTime)(DateTime.MinValue);
			// Gx_date is given a placeholder here and replaced with today's date at the end of the
			// method.
			Gx_date = DateTime.MinValue;
			// AV97UserDataReqComplete starts true, unlike the bool buffers and flags, which start
			// false.
			AV97UserDataReqComplete = true;
			AV108UserDataReqCompleteKey = ""
			;
			// Numeric buffers use new T[1] instead of an initializer; both forms yield exactly one
			// slot at index 0, which defaults to 0 for int and long.
			P00766_A1RepId = new int[1] ;
			P00766_A286UserGUID = new string[] {""} ;
			P00766_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
			P00766_n439UserRepCreDate = new bool[] {false} ;
			A439UserRepCreDate = (DateTime)(DateTime.MinValue);
			// Location value created empty.
			AV86Location = new GeneXus.Utils.GxLocation();
			AV73WSExecute = "";
			// Request, parameter and response objects for two web-service login shapes, v10 and
			// v20, are all created empty; the v20 set adds user property, attribute and
			// multi-value attribute objects with matching GAMWS_v20 counterparts.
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
			// A second family of GAMWS_v10 and GAMWS_v20 objects sits beside the gamwslogin ones,
			// together with AV143StrInput, AV144StrOutput and AV149ClassName, which start as empty
			// text.
			AV156GAMWS_v10LoginInSDT = new SdtGAMWS_v10LoginInSDT(context);
			AV158GAMWS_v10UsrPwdValAddParSDT = new SdtGAMWS_v10UsrPwdValAddParSDT(context);
			AV143StrInput = "";
			AV160GAMWS_v20LoginInSDT = new SdtGAMWS_v20LoginInSDT(context);
			AV159GAMWS_v20LoginCusParSDT = new SdtGAMWS_v20LoginCusParSDT(context);
			AV149ClassName = "";
			AV144StrOutput = "";
			AV157GAMWS_v10LoginOutSDT = new SdtGAMWS_v10LoginOutSDT(context);
			AV164Role_Txt_v10 = new SdtGAMWS_v10LoginOutUserSDT_RoleItem(context);
			AV163Role_Txt = "";
			// External error object, created empty like the other error values.
			AV148GAMExternalError = new SdtGAMExternalErrorSDT(context);
			// P00767 and P00768 declare the same eight columns in the same order, and each is
			// bound as its own group in the provider.
			P00767_A40UserName = new string[] {""} ;
			P00767_A1040UserIsDevice = new bool[] {false} ;
			P00767_A39UserIsDlt = new bool[] {false} ;
			P00767_A42UserExtId = new string[] {""} ;
			P00767_n42UserExtId = new bool[] {false} ;
			P00767_A358UserAutTypeName = new string[] {""} ;
			P00767_A437UserNameSpace = new string[] {""} ;
			P00767_A286UserGUID = new string[] {""} ;
			P00768_A40UserName = new string[] {""} ;
			P00768_A1040UserIsDevice = new bool[] {false} ;
			P00768_A39UserIsDlt = new bool[] {false} ;
			P00768_A42UserExtId = new string[] {""} ;
			P00768_n42UserExtId = new bool[] {false} ;
			P00768_A358UserAutTypeName = new string[] {""} ;
			P00768_A437UserNameSpace = new string[] {""} ;
			P00768_A286UserGUID = new string[] {""} ;
			// P00769, P007610 and P007611 share a second column list that includes the email
			// column; each still gets its own arrays, so one cursor's reads never overwrite
			// another's buffers.
			P00769_A39UserIsDlt = new bool[] {false} ;
			P00769_A1040UserIsDevice = new bool[] {false} ;
			P00769_A41UserEMail = new string[] {""} ;
			P00769_A40UserName = new string[] {""} ;
			P00769_A358UserAutTypeName = new string[] {""} ;
			P00769_A437UserNameSpace = new string[] {""} ;
			P00769_A286UserGUID = new string[] {""} ;
			P007610_A39UserIsDlt = new bool[] {false} ;
			P007610_A1040UserIsDevice = new bool[] {false} ;
			P007610_A41UserEMail = new string[] {""} ;
			P007610_A40UserName = new string[] {""} ;
			P007610_A358UserAutTypeName = new string[] {""} ;
			P007610_A437UserNameSpace = new string[] {""} ;
			P007610_A286UserGUID = new string[] {""} ;
			P007611_A39UserIsDlt = new bool[] {false} ;
			P007611_A1040UserIsDevice = new bool[] {false} ;
			P007611_A41UserEMail = new string[] {""} ;
			P007611_A40UserName = new string[] {""} ;
			P007611_A358UserAutTypeName = new string[] {""} ;
			P007611_A437UserNameSpace = new string[] {""} ;
			P007611_A286UserGUID = new string[] {""} ;
			// P007612 covers much of P00762's profile columns but in a different order; it also
			// carries A50UserNotRcvInf and leaves out A51UserPwd and A1040UserIsDevice.
			P007612_A286UserGUID = new string[] {""} ;
			P007612_A59UserIsBlk = new bool[] {false} ;
			P007612_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			P007612_n546UserBlkLastDate = new bool[] {false} ;
			P007612_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
			P007612_n739UserDateLastAuth = new bool[] {false} ;
			P007612_A41UserEMail = new string[] {""} ;
			P007612_A42UserExtId = new string[] {""} ;
			P007612_n42UserExtId = new bool[] {false} ;
			P007612_A43UserFirstName = new string[] {""} ;
			P007612_n43UserFirstName = new bool[] {false} ;
			P007612_A44UserLastName = new string[] {""} ;
			P007612_n44UserLastName = new bool[] {false} ;
			P007612_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
			P007612_n46UserBirthday = new bool[] {false} ;
			P007612_A45UserGender = new string[] {""} ;
			P007612_A1036UserURLImage = new string[] {""} ;
			P007612_n1036UserURLImage = new bool[] {false} ;
			P007612_A1037UserURLProf = new string[] {""} ;
			P007612_n1037UserURLProf = new bool[] {false} ;
			P007612_A513UserPhone = new string[] {""} ;
			P007612_n513UserPhone = new bool[] {false} ;
			P007612_A514UserAddress = new string[] {""} ;
			P007612_n514UserAddress = new bool[] {false} ;
			P007612_A515UserAddress2 = new string[] {""} ;
			P007612_n515UserAddress2 = new bool[] {false} ;
			P007612_A516UserCity = new string[] {""} ;
			P007612_n516UserCity = new bool[] {false} ;
			P007612_A517UserState = new string[] {""} ;
			P007612_n517UserState = new bool[] {false} ;
			P007612_A509UserPostCode = new string[] {""} ;
			P007612_n509UserPostCode = new bool[] {false} ;
			P007612_A518UserLng = new string[] {""} ;
			P007612_n518UserLng = new bool[] {false} ;
			P007612_A512UserTimeZone = new string[] {""} ;
			P007612_n512UserTimeZone = new bool[] {false} ;
			P007612_A50UserNotRcvInf = new bool[] {false} ;
			P007612_A57UserNotChgPwd = new bool[] {false} ;
			P007612_A56UserChgPwdNexLog = new bool[] {false} ;
			P007612_A58UserPwdNevExp = new bool[] {false} ;
			P007612_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			P007612_n52UserDateLastChgPwd = new bool[] {false} ;
			P007612_A53UserIsAct = new bool[] {false} ;
			P007612_A39UserIsDlt = new bool[] {false} ;
			P007612_A510CountryId = new string[] {""} ;
			P007612_n510CountryId = new bool[] {false} ;
			P007612_A1041UserDataReqComplete = new bool[] {false} ;
			P007612_A1042UserDataReqCompleteKey = new string[] {""} ;
			P007612_n1042UserDataReqCompleteKey = new bool[] {false} ;
			P007612_A40UserName = new string[] {""} ;
			P007612_A358UserAutTypeName = new string[] {""} ;
			P007612_A437UserNameSpace = new string[] {""} ;
			// Business-component objects for the user repository, the user, and the user's
			// attributes and multi-value attributes are rebuilt empty.
			AV71UserRepBC = new SdtUserRepository(context);
			// The messages collection holds Messages.Message items from the Genexus namespace, a
			// different element type from the ErrorSDT collections.
			AV89Messages = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.Db2ISeries");
			AV88Message = new SdtMessages_Message(context);
			AV145UserAtt = new SdtUser_Attribute(context);
			AV146UserAttMV = new SdtUser_Attribute_MultiValue(context);
			AV63UserBC = new SdtUser(context);
			AV175ExistUserGUID = "";
			// P007616 is declared before P007615 but bound after it; the provider follows the
			// order of the outer array, not the order of declaration here.
			P007616_A68UserAttId = new string[] {""} ;
			P007616_A286UserGUID = new string[] {""} ;
			A68UserAttId = "";
			P007615_A68UserAttId = new string[] {""} ;
			P007615_A286UserGUID = new string[] {""} ;
			P007615_A70UserAttIsMV = new bool[] {false} ;
			P007615_A71UserAttVal = new string[] {""} ;
			P007615_n71UserAttVal = new bool[] {false} ;
			A71UserAttVal = "";
			// Gx_emsg and the attribute value fields start as empty text.
			Gx_emsg = "";
			A72UserAttMVId = "";
			A73UserAttMVVal = "";
			AV133RoleExtId = "";
			// AV111ErrorsSes has the same element type as AV23Errors2 but is a separate instance,
			// so adding to one leaves the other unchanged.
			AV111ErrorsSes = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries");
			// P007621 buffers: a role external id with its adjacent n-prefixed flag, an int
			// repository id and a long role id.
			P007621_A3RoleExtId = new string[] {""} ;
			P007621_n3RoleExtId = new bool[] {false} ;
			P007621_A1RepId = new int[1] ;
			P007621_A2RoleId = new long[1] ;
			A3RoleExtId = "";
			// Membership business component created empty.
			AV65UserMemRoleBC = new SdtUserMemRole(context);
			AV48RedirURL = "";
			AV16ClientId = "";
			AV132Scope = "";
			AV25FacebookServer = "";
			AV131GoogleServer = "";
			AV172ServerURL = "";
			AV170GAMRemoteParam = "";
			AV171GAMRemoteServer = "";
			// GXt_char1 and GXt_dtime2 start at empty text and MinValue, like the named fields.
			GXt_char1 = "";
			GXt_dtime2 = (DateTime)(DateTime.MinValue);
			// OAuth helper bound to the current context.
			AV94OAuth = new SdtGXOAuthHelper(context);
			AV79Str = "";
			AV78TwitterServer = "";
			AV57Text = "";
			// P007624 binds two int buffers, one for the security policy id and one for the
			// repository id.
			P007624_A16SecPolId = new int[1] ;
			P007624_A1RepId = new int[1] ;
			// The outer array holds one inner array per cursor position, in the order the provider
			// indexes them: P00762 first, P00763 second, and P007624 near the end, with empty
			// inner arrays where no buffers are bound. Each inner array captures the buffer
			// fields' current references, so assigning a new array to a field later, such as
			// P00762_A40UserName = new string[] {""}, would leave the provider filling the old
			// array while the code reads the new one.
			pr_default = new DataStoreProvider(context, new gamauthenticationlogin__default(),
				new Object[][] {
					new Object[] {
					P00762_A39UserIsDlt, P00762_A1040UserIsDevice, P00762_A41UserEMail, P00762_A286UserGUID, P00762_A53UserIsAct, P00762_A59UserIsBlk, P00762_A546UserBlkLastDate, P00762_n546UserBlkLastDate, P00762_A51UserPwd, P00762_A56UserChgPwdNexLog,
					P00762_A58UserPwdNevExp, P00762_A52UserDateLastChgPwd, P00762_n52UserDateLastChgPwd, P00762_A43UserFirstName, P00762_n43UserFirstName, P00762_A44UserLastName, P00762_n44UserLastName, P00762_A46UserBirthday, P00762_n46UserBirthday, P00762_A45UserGender,
					P00762_A513UserPhone, P00762_n513UserPhone, P00762_A514UserAddress, P00762_n514UserAddress, P00762_A516UserCity, P00762_n516UserCity, P00762_A517UserState, P00762_n517UserState, P00762_A509UserPostCode, P00762_n509UserPostCode,
					P00762_A510CountryId, P00762_n510CountryId, P00762_A518UserLng, P00762_n518UserLng, P00762_A512UserTimeZone, P00762_n512UserTimeZone, P00762_A1036UserURLImage, P00762_n1036UserURLImage, P00762_A1041UserDataReqComplete, P00762_A1042UserDataReqCompleteKey,
					P00762_n1042UserDataReqCompleteKey, P00762_A42UserExtId, P00762_n42UserExtId, P00762_A1037UserURLProf, P00762_n1037UserURLProf, P00762_A515UserAddress2, P00762_n515UserAddress2, P00762_A57UserNotChgPwd, P00762_A739UserDateLastAuth, P00762_n739UserDateLastAuth,
					P00762_A40UserName, P00762_A358UserAutTypeName, P00762_A437UserNameSpace
					}
					, new Object[] {
					P00763_A286UserGUID, P00763_A437UserNameSpace, P00763_A358UserAutTypeName, P00763_A40UserName, P00763_A39UserIsDlt
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P00766_A1RepId, P00766_A286UserGUID, P00766_A439UserRepCreDate, P00766_n439UserRepCreDate
					}
					, new Object[] {
					P00767_A40UserName, P00767_A1040UserIsDevice, P00767_A39UserIsDlt, P00767_A42UserExtId, P00767_n42UserExtId, P00767_A358UserAutTypeName, P00767_A437UserNameSpace, P00767_A286UserGUID
					}
					, new Object[] {
					P00768_A40UserName, P00768_A1040UserIsDevice, P00768_A39UserIsDlt, P00768_A42UserExtId, P00768_n42UserExtId, P00768_A358UserAutTypeName, P00768_A437UserNameSpace, P00768_A286UserGUID
					}
					, new Object[] {
					P00769_A39UserIsDlt, P00769_A1040UserIsDevice, P00769_A41UserEMail, P00769_A40UserName, P00769_A358UserAutTypeName, P00769_A437UserNameSpace, P00769_A286UserGUID
					}
					, new Object[] {
					P007610_A39UserIsDlt, P007610_A1040UserIsDevice, P007610_A41UserEMail, P007610_A40UserName, P007610_A358UserAutTypeName, P007610_A437UserNameSpace, P007610_A286UserGUID
					}
					, new Object[] {
					P007611_A39UserIsDlt, P007611_A1040UserIsDevice, P007611_A41UserEMail, P007611_A40UserName, P007611_A358UserAutTypeName, P007611_A437UserNameSpace, P007611_A286UserGUID
					}
					, new Object[] {
					P007612_A286UserGUID, P007612_A59UserIsBlk, P007612_A546UserBlkLastDate, P007612_n546UserBlkLastDate, P007612_A739UserDateLastAuth, P007612_n739UserDateLastAuth, P007612_A41UserEMail, P007612_A42UserExtId, P007612_n42UserExtId, P007612_A43UserFirstName,
					P007612_n43UserFirstName, P007612_A44UserLastName, P007612_n44UserLastName, P007612_A46UserBirthday, P007612_n46UserBirthday, P007612_A45UserGender, P007612_A1036UserURLImage, P007612_n1036UserURLImage, P007612_A1037UserURLProf, P007612_n1037UserURLProf,
					P007612_A513UserPhone, P007612_n513UserPhone, P007612_A514UserAddress, P007612_n514UserAddress, P007612_A515UserAddress2, P007612_n515UserAddress2, P007612_A516UserCity, P007612_n516UserCity, P007612_A517UserState, P007612_n517UserState,
					P007612_A509UserPostCode, P007612_n509UserPostCode, P007612_A518UserLng, P007612_n518UserLng, P007612_A512UserTimeZone, P007612_n512UserTimeZone, P007612_A50UserNotRcvInf, P007612_A57UserNotChgPwd, P007612_A56UserChgPwdNexLog, P007612_A58UserPwdNevExp,
					P007612_A52UserDateLastChgPwd, P007612_n52UserDateLastChgPwd, P007612_A53UserIsAct, P007612_A39UserIsDlt, P007612_A510CountryId, P007612_n510CountryId, P007612_A1041UserDataReqComplete, P007612_A1042UserDataReqCompleteKey, P007612_n1042UserDataReqCompleteKey, P007612_A40UserName,
					P007612_A358UserAutTypeName, P007612_A437UserNameSpace
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P007615_A68UserAttId, P007615_A286UserGUID, P007615_A70UserAttIsMV, P007615_A71UserAttVal, P007615_n71UserAttVal
					}
					, new Object[] {
					P007616_A68UserAttId, P007616_A286UserGUID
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
					P007621_A3RoleExtId, P007621_n3RoleExtId, P007621_A1RepId, P007621_A2RoleId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P007624_A16SecPolId, P007624_A1RepId
					}
					, new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			Gx_date = DateTimeUtil.Today( context);
			// Replaces the MinValue placeholder in Gx_date with today's date from the context.
			Gx_date = DateTimeUtil.Today( context);
			// Clears the context error code so that a run does not begin with an error code left
			// over from earlier work.
			context.Gx_err = 0;
		}
	}

}
