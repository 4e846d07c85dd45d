/*
 * Runs a procedure over two named data stores, GAM and Default. It takes a cache repository and a
 * login parameter object, and it hands back an authentication type, a user, a security policy, a
 * redirect URL and an error collection. execute is the synchronous path: it copies the arguments
 * into instance fields, builds fresh output objects, calls initialize and then executePrivate, and
 * finally copies the fields back into the out parameters. executeUdp wraps execute and returns the
 * error collection as its result. executeSubmit instead fills a second instance the same way and
 * queues its run on the thread pool through executePrivateCatch. Every step passes data through
 * instance fields, and execute overwrites them on each call, so an instance holds one call's data
 * at a time.
 */
using GeneXus.DB;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.Db2ISeries
{
	public partial class gamauthenticationlogin : GXProcedure
	{
		/// <summary>
		/// Standalone constructor. It builds its own context rather than borrowing one, and it
		/// marks the instance as the main program.
		/// </summary>
		public gamauthenticationlogin( )
		{
			context = new GxContext( );
			// The data stores are loaded into the fresh context first, so the GAM and Default
			// lookups on the next two lines have something to find.
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			// IsMain is true only on this path. The context-taking constructor sets it to false.
			IsMain = true;
            context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Constructor for running inside a caller. It shares the caller's context instead of
		/// creating one, and it neither loads data stores nor sets a theme. The caller's context
		/// must therefore already provide the GAM and Default stores.
		/// </summary>
		public gamauthenticationlogin( IGxContext context )
		{
			this.context = context;
			// Unlike the parameterless constructor, IsMain is set before the stores are fetched.
			// The order does not matter here, because both lines only assign fields.
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Called by hosts after a run. Its body is empty, so calling it has no effect on any
		/// field.
		/// </summary>
		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry point. aP1 is ref, so the caller's login parameter object is taken in
		/// and the same field is handed back afterwards. The remaining five results are out
		/// parameters built fresh on every call, so nothing from the caller's variables leaks into
		/// them.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 ref SdtGAMAuthenticationLoginParSDT aP1_GAMAuthenticationLoginPar ,
							 out SdtCacheRepository_Authentication aP2_AuthenticationType ,
							 out SdtUserSDT aP3_User ,
							 out SdtSecurityPolicySDT aP4_SecurityPolicy ,
							 out string aP5_RedirURLLogin ,
							 out IGxCollection aP6_Errors )
		{
			// The cache repository is stored as given. Because it is a reference, anything
			// executePrivate changes inside it is visible to the caller.
			this.AV14CacheRepository = aP0_CacheRepository;
			this.AV114GAMAuthenticationLoginPar = aP1_GAMAuthenticationLoginPar;
			// Each output starts as a new object bound to this instance's context. A call that
			// sets nothing still returns empty, non-null objects and an empty string for the
			// redirect URL.
			this.AV11AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			this.AV60User = new SdtUserSDT(context) ;
			this.AV52SecurityPolicy = new SdtSecurityPolicySDT(context) ;
			this.AV92RedirURLLogin = "" ;
			// The error collection is typed by name as SdtErrorSDT. This matches the
			// ObjectCollection attribute on AV22Errors, and executeSubmit creates it the same way.
			this.AV22Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries");
			// initialize must run after the fields above are set and before executePrivate, which
			// reads them. Reversing these two calls would run the body on uninitialized state.
			initialize();
			executePrivate();
			// The results are read back from the fields only after executePrivate returns.
			// Whatever the body assigned to AV114GAMAuthenticationLoginPar, AV60User and the other
			// fields is what the caller receives.
			aP1_GAMAuthenticationLoginPar=this.AV114GAMAuthenticationLoginPar;
			aP2_AuthenticationType=this.AV11AuthenticationType;
			aP3_User=this.AV60User;
			aP4_SecurityPolicy=this.AV52SecurityPolicy;
			aP5_RedirURLLogin=this.AV92RedirURLLogin;
			aP6_Errors=this.AV22Errors;
		}

		/// <summary>
		/// Variant that returns the error collection instead of taking it as a seventh out
		/// parameter. The other six parameters behave exactly as in execute.
		/// </summary>
		public IGxCollection executeUdp( SdtCacheRepository aP0_CacheRepository ,
										 ref SdtGAMAuthenticationLoginParSDT aP1_GAMAuthenticationLoginPar ,
										 out SdtCacheRepository_Authentication aP2_AuthenticationType ,
										 out SdtUserSDT aP3_User ,
										 out SdtSecurityPolicySDT aP4_SecurityPolicy ,
										 out string aP5_RedirURLLogin )
		{
			// There is no local aP6_Errors here, so the out argument is the instance field of that
			// name. After the call, that field holds the same collection object as AV22Errors.
			execute(aP0_CacheRepository, ref aP1_GAMAuthenticationLoginPar, out aP2_AuthenticationType, out aP3_User, out aP4_SecurityPolicy, out aP5_RedirURLLogin, out aP6_Errors);
			// Returns the collection that execute just assigned to AV22Errors. An empty collection
			// comes back when the body added no errors.
			return AV22Errors ;
		}

		/// <summary>
		/// Asynchronous entry point. The work runs on a separate instance queued to the thread
		/// pool, so this method returns without waiting for executePrivate to finish.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   ref SdtGAMAuthenticationLoginParSDT aP1_GAMAuthenticationLoginPar ,
								   out SdtCacheRepository_Authentication aP2_AuthenticationType ,
								   out SdtUserSDT aP3_User ,
								   out SdtSecurityPolicySDT aP4_SecurityPolicy ,
								   out string aP5_RedirURLLogin ,
								   out IGxCollection aP6_Errors )
		{
			gamauthenticationlogin objgamauthenticationlogin;
			// The parameterless constructor gives the worker its own context, data stores and
			// IsMain flag of true, independent of this instance.
			objgamauthenticationlogin = new gamauthenticationlogin();
			// The worker receives the same repository and login parameter references the caller
			// passed in. Its outputs, however, are new objects created against this instance's
			// context.
			objgamauthenticationlogin.AV14CacheRepository = aP0_CacheRepository;
			objgamauthenticationlogin.AV114GAMAuthenticationLoginPar = aP1_GAMAuthenticationLoginPar;
			objgamauthenticationlogin.AV11AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			objgamauthenticationlogin.AV60User = new SdtUserSDT(context) ;
			objgamauthenticationlogin.AV52SecurityPolicy = new SdtSecurityPolicySDT(context) ;
			objgamauthenticationlogin.AV92RedirURLLogin = "" ;
			objgamauthenticationlogin.AV22Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries");
			// Configures the worker's fresh context from this caller's context before initialize
			// runs on the worker.
			objgamauthenticationlogin.context.SetSubmitInitialConfig(context);
			objgamauthenticationlogin.initialize();
			// The worker instance is passed as the callback state. executePrivateCatch casts it
			// back and runs executePrivate on a pool thread.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamauthenticationlogin);
			aP1_GAMAuthenticationLoginPar=this.AV114GAMAuthenticationLoginPar;
			aP2_AuthenticationType=this.AV11AuthenticationType;
			aP3_User=this.AV60User;
			aP4_SecurityPolicy=this.AV52SecurityPolicy;
			aP5_RedirURLLogin=this.AV92RedirURLLogin;
			aP6_Errors=this.AV22Errors;
		}

		/// <summary>
		/// Thread pool callback. stateInfo must be a gamauthenticationlogin, because the cast on
		/// the next line throws on any other type.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamauthenticationlogin)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Any exception from executePrivate is first written to the event log under a
				// fixed source label and then rethrown. It is therefore recorded even though no
				// caller is waiting on the pool thread.
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		/// <summary>
		/// Several short fields carry GXLvl and a number in their names, and many int fields are
		/// named GXV with a running number. None of them is read or written by the methods in this
		/// file.
		/// </summary>
		private short AV177SessionType ;
		private short AV182GXLvl157 ;
		private short AV188GXLvl333 ;
		private short AV199GXLvl786 ;
		private short AV203GXLvl823 ;
		private short AV215GXLvl1436 ;
		private short AV222GXLvl2206 ;
		/// <summary>
		/// Fields prefixed with A hold single values, and each matches by name and number an
		/// element type among the P-prefixed arrays below. For example, A1RepId is an int, like the
		/// arrays P00766_A1RepId and P007621_A1RepId.
		/// </summary>
		private int A1RepId ;
		private int AV189GXV1 ;
		private int AV90SOAPErrorCode ;
		private int AV190GXV2 ;
		private int AV191GXV3 ;
		private int AV192GXV4 ;
		private int AV193GXV5 ;
		private int AV194GXV6 ;
		private int AV195GXV7 ;
		private int AV196GXV8 ;
		private int AV197GXV9 ;
		private int AV198GXV10 ;
		private int AV208GXV11 ;
		private int AV151SecurityPolicyId ;
		private int AV209GXV12 ;
		private int AV210GXV13 ;
		private int AV211GXV14 ;
		private int AV212GXV15 ;
		private int AV213GXV16 ;
		private int AV214GXV17 ;
		private int GX_INS145 ;
		private int AV217GXV18 ;
		private int GX_INS146 ;
		private int AV218GXV19 ;
		private int A16SecPolId ;
		private int A60UserRepSecPolId ;
		/// <summary>
		/// AV18MainRoleId and A2RoleId are long, while the repository and policy ids above are int.
		/// Any value moved between them must stay within those ranges.
		/// </summary>
		private long AV18MainRoleId ;
		private long A2RoleId ;
		/// <summary>
		/// AV181Applicationid is a decimal, unlike the integral ids around it.
		/// </summary>
		private decimal AV181Applicationid ;
		private string AV70UserPassword ;
		private string AV91UserGUID ;
		private string AV62UserAutTypeName ;
		private string AV167AuthenticationTypeName ;
		private string AV184UserLogin_2_Auttypename ;
		private string scmdbuf ;
		private string AV183UserLogin_1_Cacherepository_gxTpr_Namespace ;
		private string AV183UserLogin_1_Cacherepository_gxTpr_Useridentification ;
		private string A437UserNameSpace ;
		private string A358UserAutTypeName ;
		private string A286UserGUID ;
		private string A51UserPwd ;
		private string A43UserFirstName ;
		private string A44UserLastName ;
		private string A45UserGender ;
		private string A513UserPhone ;
		private string A514UserAddress ;
		private string A516UserCity ;
		private string A517UserState ;
		private string A509UserPostCode ;
		private string A510CountryId ;
		private string A518UserLng ;
		private string A512UserTimeZone ;
		private string A1042UserDataReqCompleteKey ;
		private string A515UserAddress2 ;
		private string AV82UserPwd ;
		private string AV108UserDataReqCompleteKey ;
		private string AV73WSExecute ;
		private string AV153GAMWSLoginUserRoleV20 ;
		private string AV143StrInput ;
		private string AV149ClassName ;
		private string AV144StrOutput ;
		private string AV175ExistUserGUID ;
		private string A68UserAttId ;
		/// <summary>
		/// The string fields from here onward are plain .NET strings with no length limit of their
		/// own.
		/// </summary>
		private string Gx_emsg ;
		private string A72UserAttMVId ;
		private string AV16ClientId ;
		private string AV132Scope ;
		private string GXt_char1 ;
		private string AV79Str ;
		private string AV57Text ;
		/// <summary>
		/// The DateTime fields start at DateTime.MinValue until something assigns them. Code that
		/// compares them must treat that value as unset.
		/// </summary>
		private DateTime AV110Now ;
		private DateTime A546UserBlkLastDate ;
		private DateTime A52UserDateLastChgPwd ;
		private DateTime A739UserDateLastAuth ;
		private DateTime A439UserRepCreDate ;
		private DateTime GXt_dtime2 ;
		private DateTime A46UserBirthday ;
		private DateTime AV47PasswordTimeOut ;
		private DateTime Gx_date ;
		private bool AV168isImpersonate ;
		private bool AV154GAMUserLockControls ;
		private bool AV83isValidAuthType ;
		private bool returnInSub ;
		private bool AV186Udparg4 ;
		private bool A1040UserIsDevice ;
		private bool A39UserIsDlt ;
		private bool A53UserIsAct ;
		private bool A59UserIsBlk ;
		/// <summary>
		/// Fields prefixed with n are bools that share a number with a value field. For example,
		/// n546UserBlkLastDate pairs with A546UserBlkLastDate, and n52UserDateLastChgPwd pairs with
		/// A52UserDateLastChgPwd.
		/// </summary>
		private bool n546UserBlkLastDate ;
		private bool A56UserChgPwdNexLog ;
		private bool A58UserPwdNevExp ;
		private bool n52UserDateLastChgPwd ;
		private bool n43UserFirstName ;
		private bool n44UserLastName ;
		private bool n46UserBirthday ;
		private bool n513UserPhone ;
		private bool n514UserAddress ;
		private bool n516UserCity ;
		private bool n517UserState ;
		private bool n509UserPostCode ;
		private bool n510CountryId ;
		private bool n518UserLng ;
		private bool n512UserTimeZone ;
		private bool n1036UserURLImage ;
		private bool A1041UserDataReqComplete ;
		private bool n1042UserDataReqCompleteKey ;
		private bool n42UserExtId ;
		private bool n1037UserURLProf ;
		private bool n515UserAddress2 ;
		private bool A57UserNotChgPwd ;
		private bool n739UserDateLastAuth ;
		/// <summary>
		/// OV93UserIsBlk and AV93UserIsBlk share a number and a type. They are kept as two separate
		/// fields.
		/// </summary>
		private bool OV93UserIsBlk ;
		private bool AV93UserIsBlk ;
		private bool AV120HasEmail ;
		private bool AV121HasFirstName ;
		private bool AV124HasLastName ;
		private bool AV118HasBirthday ;
		private bool AV122HasGender ;
		private bool AV125HasPhone ;
		private bool AV117HasAddress ;
		private bool AV116HasCity ;
		private bool AV128HasState ;
		private bool AV127HasPostCode ;
		private bool AV119HasCountry ;
		private bool AV123HasLanguage ;
		private bool AV129HasTimeZone ;
		private bool AV126HasPhoto ;
		private bool AV97UserDataReqComplete ;
		private bool AV98ValidRequiredData ;
		private bool n439UserRepCreDate ;
		private bool AV166ExecuteOK ;
		private bool AV130IsAutoRegisteredUser ;
		private bool AV176IsErrorSafeToCommit ;
		private bool AV178UserExist ;
		private bool AV202Udparg5 ;
		private bool AV204Udparg6 ;
		private bool AV206Udparg7 ;
		private bool AV169UserNameisEmail ;
		private bool A50UserNotRcvInf ;
		private bool AV134Exist ;
		private bool AV56StatusBC ;
		private bool A70UserAttIsMV ;
		private bool n71UserAttVal ;
		private bool n73UserAttMVVal ;
		private bool AV95HasMainRole ;
		private bool AV113StatusBCSes ;
		private bool n3RoleExtId ;
		private bool n60UserRepSecPolId ;
		private string AV66UserName ;
		private string AV67UserNameLog ;
		private string AV64UserLogin ;
		private string AV17CurrentURL ;
		private string AV92RedirURLLogin ;
		private string AV185UserLogin_3_Username ;
		private string A40UserName ;
		private string A41UserEMail ;
		private string A1036UserURLImage ;
		private string A42UserExtId ;
		private string A1037UserURLProf ;
		private string A724UserLogin ;
		private string AV163Role_Txt ;
		private string A71UserAttVal ;
		private string A73UserAttMVVal ;
		private string AV133RoleExtId ;
		private string A3RoleExtId ;
		private string AV48RedirURL ;
		private string AV25FacebookServer ;
		private string AV131GoogleServer ;
		private string AV172ServerURL ;
		private string AV170GAMRemoteParam ;
		private string AV171GAMRemoteServer ;
		private string AV78TwitterServer ;
		private Sdtgamwslogin_v10 AV27gamwslogin_v10 ;
		private Sdtgamwslogin_v20 AV135gamwslogin_v20 ;
		private SdtSecurityPolicySDT AV52SecurityPolicy ;
		/// <summary>
		/// Set by both constructors from the context, looked up by the names GAM and Default. Both
		/// remain null if the context has no store under those names.
		/// </summary>
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// This field and aP2_AuthenticationType through aP6_Errors share names with execute's
		/// parameters. Inside execute and executeSubmit, those names refer to the parameters, so
		/// the assignments there never touch these fields. executeUdp is the one exception, because
		/// it has no aP6 parameter.
		/// </summary>
		private SdtGAMAuthenticationLoginParSDT aP1_GAMAuthenticationLoginPar ;
		/// <summary>
		/// pr_default is typed as a data store provider. No method in this file assigns it.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// The arrays are grouped by a shared prefix, from P00763 to P007624, with one array per
		/// value in each group. P00762 and P007612 have the widest sets. Within a group, each
		/// n-prefixed bool[] sits beside the value array with the same number.
		/// </summary>
		private string[] P00763_A286UserGUID ;
		private string[] P00763_A437UserNameSpace ;
		private string[] P00763_A358UserAutTypeName ;
		private string[] P00763_A40UserName ;
		private bool[] P00763_A39UserIsDlt ;
		private bool[] P00762_A39UserIsDlt ;
		private bool[] P00762_A1040UserIsDevice ;
		private string[] P00762_A41UserEMail ;
		private string[] P00762_A286UserGUID ;
		private bool[] P00762_A53UserIsAct ;
		private bool[] P00762_A59UserIsBlk ;
		private DateTime[] P00762_A546UserBlkLastDate ;
		private bool[] P00762_n546UserBlkLastDate ;
		private string[] P00762_A51UserPwd ;
		private bool[] P00762_A56UserChgPwdNexLog ;
		private bool[] P00762_A58UserPwdNevExp ;
		private DateTime[] P00762_A52UserDateLastChgPwd ;
		private bool[] P00762_n52UserDateLastChgPwd ;
		private string[] P00762_A43UserFirstName ;
		private bool[] P00762_n43UserFirstName ;
		private string[] P00762_A44UserLastName ;
		private bool[] P00762_n44UserLastName ;
		private DateTime[] P00762_A46UserBirthday ;
		private bool[] P00762_n46UserBirthday ;
		private string[] P00762_A45UserGender ;
		private string[] P00762_A513UserPhone ;
		private bool[] P00762_n513UserPhone ;
		private string[] P00762_A514UserAddress ;
		private bool[] P00762_n514UserAddress ;
		private string[] P00762_A516UserCity ;
		private bool[] P00762_n516UserCity ;
		private string[] P00762_A517UserState ;
		private bool[] P00762_n517UserState ;
		private string[] P00762_A509UserPostCode ;
		private bool[] P00762_n509UserPostCode ;
		private string[] P00762_A510CountryId ;
		private bool[] P00762_n510CountryId ;
		private string[] P00762_A518UserLng ;
		private bool[] P00762_n518UserLng ;
		private string[] P00762_A512UserTimeZone ;
		private bool[] P00762_n512UserTimeZone ;
		private string[] P00762_A1036UserURLImage ;
		private bool[] P00762_n1036UserURLImage ;
		private bool[] P00762_A1041UserDataReqComplete ;
		private string[] P00762_A1042UserDataReqCompleteKey ;
		private bool[] P00762_n1042UserDataReqCompleteKey ;
		private string[] P00762_A42UserExtId ;
		private bool[] P00762_n42UserExtId ;
		private string[] P00762_A1037UserURLProf ;
		private bool[] P00762_n1037UserURLProf ;
		private string[] P00762_A515UserAddress2 ;
		private bool[] P00762_n515UserAddress2 ;
		private bool[] P00762_A57UserNotChgPwd ;
		private DateTime[] P00762_A739UserDateLastAuth ;
		private bool[] P00762_n739UserDateLastAuth ;
		private string[] P00762_A40UserName ;
		private string[] P00762_A358UserAutTypeName ;
		private string[] P00762_A437UserNameSpace ;
		/// <summary>
		/// The P00766 group combines an int, a string and a DateTime with its null flag. Its
		/// element types match A1RepId, A286UserGUID, A439UserRepCreDate and n439UserRepCreDate.
		/// </summary>
		private int[] P00766_A1RepId ;
		private string[] P00766_A286UserGUID ;
		private DateTime[] P00766_A439UserRepCreDate ;
		private bool[] P00766_n439UserRepCreDate ;
		private string[] P00767_A40UserName ;
		private bool[] P00767_A1040UserIsDevice ;
		private bool[] P00767_A39UserIsDlt ;
		private string[] P00767_A42UserExtId ;
		private bool[] P00767_n42UserExtId ;
		private string[] P00767_A358UserAutTypeName ;
		private string[] P00767_A437UserNameSpace ;
		private string[] P00767_A286UserGUID ;
		private string[] P00768_A40UserName ;
		private bool[] P00768_A1040UserIsDevice ;
		private bool[] P00768_A39UserIsDlt ;
		private string[] P00768_A42UserExtId ;
		private bool[] P00768_n42UserExtId ;
		private string[] P00768_A358UserAutTypeName ;
		private string[] P00768_A437UserNameSpace ;
		private string[] P00768_A286UserGUID ;
		private bool[] P00769_A39UserIsDlt ;
		private bool[] P00769_A1040UserIsDevice ;
		private string[] P00769_A41UserEMail ;
		private string[] P00769_A40UserName ;
		private string[] P00769_A358UserAutTypeName ;
		private string[] P00769_A437UserNameSpace ;
		private string[] P00769_A286UserGUID ;
		private bool[] P007610_A39UserIsDlt ;
		private bool[] P007610_A1040UserIsDevice ;
		private string[] P007610_A41UserEMail ;
		private string[] P007610_A40UserName ;
		private string[] P007610_A358UserAutTypeName ;
		private string[] P007610_A437UserNameSpace ;
		private string[] P007610_A286UserGUID ;
		private bool[] P007611_A39UserIsDlt ;
		private bool[] P007611_A1040UserIsDevice ;
		private string[] P007611_A41UserEMail ;
		private string[] P007611_A40UserName ;
		private string[] P007611_A358UserAutTypeName ;
		private string[] P007611_A437UserNameSpace ;
		private string[] P007611_A286UserGUID ;
		private string[] P007612_A286UserGUID ;
		private bool[] P007612_A59UserIsBlk ;
		private DateTime[] P007612_A546UserBlkLastDate ;
		private bool[] P007612_n546UserBlkLastDate ;
		private DateTime[] P007612_A739UserDateLastAuth ;
		private bool[] P007612_n739UserDateLastAuth ;
		private string[] P007612_A41UserEMail ;
		private string[] P007612_A42UserExtId ;
		private bool[] P007612_n42UserExtId ;
		private string[] P007612_A43UserFirstName ;
		private bool[] P007612_n43UserFirstName ;
		private string[] P007612_A44UserLastName ;
		private bool[] P007612_n44UserLastName ;
		private DateTime[] P007612_A46UserBirthday ;
		private bool[] P007612_n46UserBirthday ;
		private string[] P007612_A45UserGender ;
		private string[] P007612_A1036UserURLImage ;
		private bool[] P007612_n1036UserURLImage ;
		private string[] P007612_A1037UserURLProf ;
		private bool[] P007612_n1037UserURLProf ;
		private string[] P007612_A513UserPhone ;
		private bool[] P007612_n513UserPhone ;
		private string[] P007612_A514UserAddress ;
		private bool[] P007612_n514UserAddress ;
		private string[] P007612_A515UserAddress2 ;
		private bool[] P007612_n515UserAddress2 ;
		private string[] P007612_A516UserCity ;
		private bool[] P007612_n516UserCity ;
		private string[] P007612_A517UserState ;
		private bool[] P007612_n517UserState ;
		private string[] P007612_A509UserPostCode ;
		private bool[] P007612_n509UserPostCode ;
		private string[] P007612_A518UserLng ;
		private bool[] P007612_n518UserLng ;
		private string[] P007612_A512UserTimeZone ;
		private bool[] P007612_n512UserTimeZone ;
		private bool[] P007612_A50UserNotRcvInf ;
		private bool[] P007612_A57UserNotChgPwd ;
		private bool[] P007612_A56UserChgPwdNexLog ;
		private bool[] P007612_A58UserPwdNevExp ;
		private DateTime[] P007612_A52UserDateLastChgPwd ;
		private bool[] P007612_n52UserDateLastChgPwd ;
		private bool[] P007612_A53UserIsAct ;
		private bool[] P007612_A39UserIsDlt ;
		private string[] P007612_A510CountryId ;
		private bool[] P007612_n510CountryId ;
		private bool[] P007612_A1041UserDataReqComplete ;
		private string[] P007612_A1042UserDataReqCompleteKey ;
		private bool[] P007612_n1042UserDataReqCompleteKey ;
		private string[] P007612_A40UserName ;
		private string[] P007612_A358UserAutTypeName ;
		private string[] P007612_A437UserNameSpace ;
		/// <summary>
		/// P007616 and P007615 both carry the A68UserAttId and A286UserGUID pair. P007615 also
		/// carries A70UserAttIsMV and A71UserAttVal with its null flag.
		/// </summary>
		private string[] P007616_A68UserAttId ;
		private string[] P007616_A286UserGUID ;
		private string[] P007615_A68UserAttId ;
		private string[] P007615_A286UserGUID ;
		private bool[] P007615_A70UserAttIsMV ;
		private string[] P007615_A71UserAttVal ;
		private bool[] P007615_n71UserAttVal ;
		/// <summary>
		/// P007621 mixes string, int and long arrays. Its element types match A3RoleExtId, A1RepId
		/// and A2RoleId.
		/// </summary>
		private string[] P007621_A3RoleExtId ;
		private bool[] P007621_n3RoleExtId ;
		private int[] P007621_A1RepId ;
		private long[] P007621_A2RoleId ;
		/// <summary>
		/// P007624 holds two int arrays, matching the types of A16SecPolId and A1RepId.
		/// </summary>
		private int[] P007624_A16SecPolId ;
		private int[] P007624_A1RepId ;
		private SdtCacheRepository_Authentication aP2_AuthenticationType ;
		private SdtUserSDT aP3_User ;
		private SdtSecurityPolicySDT aP4_SecurityPolicy ;
		private string aP5_RedirURLLogin ;
		private IGxCollection aP6_Errors ;
		private IGxSession AV115WebSession ;
		private GxLocation AV86Location ;
		/// <summary>
		/// The attribute records SdtErrorSDT as the item type. This agrees with the type name
		/// execute passes when it creates AV22Errors, and AV23Errors2 and AV111ErrorsSes carry the
		/// same declaration.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV22Errors ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV23Errors2 ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV111ErrorsSes ;
		/// <summary>
		/// Unlike the error collections, this one is declared with SdtMessages_Message items.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
		private IGxCollection AV89Messages ;
		/// <summary>
		/// Set only by execute and executeSubmit from the first argument. The same repository
		/// object is used across the run and is never copied.
		/// </summary>
		private SdtCacheRepository AV14CacheRepository ;
		/// <summary>
		/// Declared with the same type as AV14CacheRepository, but held as a separate field.
		/// </summary>
		private SdtCacheRepository AV183UserLogin_1_Cacherepository ;
		private SdtCacheRepository_Authentication AV11AuthenticationType ;
		private SdtPropertySDT AV142Property ;
		private SdtErrorSDT AV21Error ;
		/// <summary>
		/// Backing field for the ref login parameter. execute reads it in at the start and writes
		/// it back to the caller after executePrivate.
		/// </summary>
		private SdtGAMAuthenticationLoginParSDT AV114GAMAuthenticationLoginPar ;
		private SdtGAMExternalErrorSDT AV148GAMExternalError ;
		private SdtGAMWS_v10LoginInSDT AV156GAMWS_v10LoginInSDT ;
		private SdtGAMWS_v10UsrPwdValAddParSDT AV158GAMWS_v10UsrPwdValAddParSDT ;
		private SdtGAMWS_v10LoginOutSDT AV157GAMWS_v10LoginOutSDT ;
		private SdtGAMWS_v10LoginOutUserSDT_RoleItem AV164Role_Txt_v10 ;
		private SdtGAMWS_v20LoginCusParSDT AV159GAMWS_v20LoginCusParSDT ;
		private SdtGAMWS_v20LoginInSDT AV160GAMWS_v20LoginInSDT ;
		private SdtGAMWS_v20LoginOutSDT AV161GAMWS_v20LoginOutSDT ;
		private SdtGAMWS_v20LoginOutUserPropSDT AV155GAMWS_v20LoginOutUserPropSDT ;
		private SdtGAMWS_v20LoginOutUserAttSDT AV165GAMWS_v20LoginOutUserAttSDT ;
		private SdtGAMWS_v20LoginOutUserAttMVSDT AV162GAMWS_v20LoginOutUserAttMVSDT ;
		private Sdtgamwslogin_v10GAMWSLoginOutSDT AV30gamwslogin_v10LoginOut ;
		private Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem AV150GAMWSLoginUserRoleV10 ;
		private Sdtgamwslogin_v10GAMWSLoginInSDT AV28gamwslogin_v10LoginIn ;
		private Sdtgamwslogin_v10GAMWSLoginInAddParSDT AV29gamwslogin_v10LoginInPar ;
		private Sdtgamwslogin_v20GAMWSLoginOutSDT AV140gamwslogin_v20LoginOut ;
		private Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT AV137gamwslogin_v20GAMWSLoginOutUserProp ;
		private Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT AV136gamwslogin_v20GAMWSLoginOutUserAtt ;
		private Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT AV147gamwslogin_v20GAMWSLoginOutUserAttMV ;
		private Sdtgamwslogin_v20GAMWSLoginInSDT AV139gamwslogin_v20LoginIn ;
		private Sdtgamwslogin_v20GAMWSLoginCusParSDT AV138gamwslogin_v20LoginCusPar ;
		private SdtMessages_Message AV88Message ;
		private SdtGXOAuthHelper AV94OAuth ;
		private SdtSessionSDT AV53Session ;
		/// <summary>
		/// A new SdtUserSDT is created on every call, so a run that never fills it still returns a
		/// non-null user to the caller.
		/// </summary>
		private SdtUserSDT AV60User ;
		private SdtAPISessionParSDT AV54SessionPar ;
		private SdtUser AV63UserBC ;
		private SdtUser_Attribute AV145UserAtt ;
		private SdtUser_Attribute_MultiValue AV146UserAttMV ;
		private SdtUserMemRole AV65UserMemRoleBC ;
		private SdtUserRepository AV71UserRepBC ;
		/// <summary>
		/// The field types from here up to AV53Session and AV54SessionPar include separate v10 and
		/// v20 input, output, role and attribute types. Each version keeps its own fields, so
		/// values are not shared between the two sets.
		/// </summary>
		private SdtWebSessionLoginSDT AV74WSLogin ;
	}

}
