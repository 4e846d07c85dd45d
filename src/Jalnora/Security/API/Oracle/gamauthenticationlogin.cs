/*
 * Runs a login procedure against the GAM and Default data stores and returns its results through
 * out parameters. Every public entry point follows the same path: it stores the cache repository
 * and login parameters in instance fields, gives each output field a new empty value, calls
 * initialize and then executePrivate, and copies the output fields back to the caller. Input and
 * output travel through shared fields rather than arguments, so an instance serves one call at a
 * time. executeSubmit avoids that sharing by building a second instance and running it on a
 * thread-pool thread. The private fields hold working values and groups of arrays named after
 * user, repository, role and security-policy columns.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Sessions;
using GeneXus.Services;
using GeneXus.Search;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.Web.Localization;
using System.Data.Common;
using System.Threading;
using GeneXus.XML;
namespace Jalnora.Security.API.Oracle
{
   public partial class gamauthenticationlogin : GXProcedure
   {
      /// <summary>
      /// Builds a standalone instance with a new GxContext of its own. executeSubmit uses this
      /// constructor so the queued run does not share the caller's context object.
      /// </summary>
      public gamauthenticationlogin( )
      {
         context = new GxContext(  );
         // Loading happens before the two lookups below, which read the GAM and Default stores
         // from this same new context.
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         // IsMain marks this instance as the one that created its own context. The other
         // constructor sets it false.
         IsMain = true;
         // The default theme is set only on this standalone path. An instance built from a
         // caller's context keeps whatever theme that context already has.
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Builds an instance that runs inside the caller's context, so both use the same context
      /// object and take their data stores from it.
      /// </summary>
      public gamauthenticationlogin( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Does nothing; no resources are freed here.
      /// </summary>
      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point. The cache repository and the login parameters (by ref) go in;
      /// authentication type, user, security policy, redirect URL and error list come out. For
      /// example, a caller that passes login parameters object P gets back in aP1 whatever
      /// AV114GAMAuthenticationLoginPar refers to after executePrivate. That is P itself unless the
      /// field is reassigned.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref SdtGAMAuthenticationLoginParSDT aP1_GAMAuthenticationLoginPar ,
                           out SdtCacheRepository_Authentication aP2_AuthenticationType ,
                           out SdtUserSDT aP3_User ,
                           out SdtSecurityPolicySDT aP4_SecurityPolicy ,
                           out string aP5_RedirURLLogin ,
                           out GeneXus.Utils.IGxCollection aP6_Errors )
      {
         AV14CacheRepository = aP0_CacheRepository;
         this.AV114GAMAuthenticationLoginPar = aP1_GAMAuthenticationLoginPar;
         // Each output starts as a new empty object bound to this context. Values left from an
         // earlier call on the same instance therefore cannot reach the caller through these
         // outputs.
         this.AV11AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         this.AV60User = new SdtUserSDT(context) ;
         this.AV52SecurityPolicy = new SdtSecurityPolicySDT(context) ;
         // The redirect URL starts empty, and the caller receives an empty string unless
         // executePrivate assigns one.
         AV92RedirURLLogin = "" ;
         // The error collection is created empty with ErrorSDT items. The out value is therefore a
         // collection object, not null, unless executePrivate replaces the field.
         this.AV22Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Oracle")
;
         // initialize runs after the inputs and the fresh outputs are in place, and executePrivate
         // runs after initialize.
         initialize();
         executePrivate();
         // Copying back starts only after executePrivate returns. If it throws, the method exits
         // before these assignments, and the caller's ref argument still holds the object it
         // passed in.
         aP1_GAMAuthenticationLoginPar=this.AV114GAMAuthenticationLoginPar;
         aP2_AuthenticationType=this.AV11AuthenticationType;
         aP3_User=this.AV60User;
         aP4_SecurityPolicy=this.AV52SecurityPolicy;
         aP5_RedirURLLogin=this.AV92RedirURLLogin;
         aP6_Errors=this.AV22Errors;
      }

      /// <summary>
      /// Follows the same flow as execute, but returns the error collection instead of using an out
      /// parameter, so the call can sit inside an expression. The returned object is the same
      /// AV22Errors reference.
      /// </summary>
      public GeneXus.Utils.IGxCollection executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                     ref SdtGAMAuthenticationLoginParSDT aP1_GAMAuthenticationLoginPar ,
                                                     out SdtCacheRepository_Authentication aP2_AuthenticationType ,
                                                     out SdtUserSDT aP3_User ,
                                                     out SdtSecurityPolicySDT aP4_SecurityPolicy ,
                                                     out string aP5_RedirURLLogin )
      {
         AV14CacheRepository = aP0_CacheRepository;
         this.AV114GAMAuthenticationLoginPar = aP1_GAMAuthenticationLoginPar;
         this.AV11AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         this.AV60User = new SdtUserSDT(context) ;
         this.AV52SecurityPolicy = new SdtSecurityPolicySDT(context) ;
         AV92RedirURLLogin = "" ;
         this.AV22Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Oracle")
;
         initialize();
         executePrivate();
         aP1_GAMAuthenticationLoginPar=this.AV114GAMAuthenticationLoginPar;
         aP2_AuthenticationType=this.AV11AuthenticationType;
         aP3_User=this.AV60User;
         aP4_SecurityPolicy=this.AV52SecurityPolicy;
         aP5_RedirURLLogin=this.AV92RedirURLLogin;
         // This overload has no aP6_Errors parameter, so this line writes the field of that name.
         // The caller gets the errors from the return below.
         aP6_Errors=this.AV22Errors;
         return AV22Errors ;
      }

      /// <summary>
      /// Asynchronous entry point. It prepares a separate instance, queues that instance's
      /// executePrivateCatch on the thread pool and returns without waiting.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 ref SdtGAMAuthenticationLoginParSDT aP1_GAMAuthenticationLoginPar ,
                                 out SdtCacheRepository_Authentication aP2_AuthenticationType ,
                                 out SdtUserSDT aP3_User ,
                                 out SdtSecurityPolicySDT aP4_SecurityPolicy ,
                                 out string aP5_RedirURLLogin ,
                                 out GeneXus.Utils.IGxCollection aP6_Errors )
      {
         gamauthenticationlogin objgamauthenticationlogin;
         // The parameterless constructor gives the background run its own GxContext and its own
         // fields, so it does not race with this instance's state.
         objgamauthenticationlogin = new gamauthenticationlogin();
         objgamauthenticationlogin.AV14CacheRepository = aP0_CacheRepository;
         objgamauthenticationlogin.AV114GAMAuthenticationLoginPar = aP1_GAMAuthenticationLoginPar;
         objgamauthenticationlogin.AV11AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         objgamauthenticationlogin.AV60User = new SdtUserSDT(context) ;
         objgamauthenticationlogin.AV52SecurityPolicy = new SdtSecurityPolicySDT(context) ;
         objgamauthenticationlogin.AV92RedirURLLogin = "" ;
         objgamauthenticationlogin.AV22Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Oracle")
;
         // The worker's context is new, so SetSubmitInitialConfig receives the caller's context.
         // This sets the worker up from the caller's context before initialize runs.
         objgamauthenticationlogin.context.SetSubmitInitialConfig(context);
         objgamauthenticationlogin.initialize();
         // PropagateCulture wraps the callback before it is queued. The worker instance is the
         // state object that executePrivateCatch casts back, and its run may finish after this
         // method has returned.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamauthenticationlogin);
         aP1_GAMAuthenticationLoginPar=this.AV114GAMAuthenticationLoginPar;
         aP2_AuthenticationType=this.AV11AuthenticationType;
         aP3_User=this.AV60User;
         aP4_SecurityPolicy=this.AV52SecurityPolicy;
         aP5_RedirURLLogin=this.AV92RedirURLLogin;
         aP6_Errors=this.AV22Errors;
      }

      /// <summary>
      /// Thread-pool callback for executeSubmit. The cast sits inside the try, so a stateInfo that
      /// is not a gamauthenticationlogin raises InvalidCastException, which is logged and rethrown
      /// like any other failure.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamauthenticationlogin)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is written to the event log under a fixed label. A failed background
            // run therefore leaves a record even though no caller is waiting on it.
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
            // A bare throw rethrows the same exception with its original stack trace.
            throw ;
         }
      }

      /// <summary>
      /// Short working values, together with the GXLvl fields whose names stand as they are. The
      /// constructors and entry points never read them.
      /// </summary>
      private short AV177SessionType ;
      private short AV182GXLvl157 ;
      private short AV188GXLvl333 ;
      private short AV199GXLvl786 ;
      private short AV203GXLvl823 ;
      private short AV215GXLvl1436 ;
      private short AV222GXLvl2206 ;
      /// <summary>
      /// Holds a repository id. P00765_A1RepId, P007619_A1RepId and P007622_A1RepId are the arrays
      /// with the matching name.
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
      /// Role ids use long, unlike the int repository and security-policy ids, so they can hold
      /// values beyond int range.
      /// </summary>
      private long AV18MainRoleId ;
      private long A2RoleId ;
      private decimal AV181Applicationid ;
      private string AV70UserPassword ;
      private string AV91UserGUID ;
      private string AV62UserAutTypeName ;
      private string AV167AuthenticationTypeName ;
      private string AV184UserLogin_2_Auttypename ;
      /// <summary>
      /// These two strings are named after the namespace and user-identification members of
      /// AV183UserLogin_1_Cacherepository, which is declared further down.
      /// </summary>
      private string AV183UserLogin_1_Cacherepository_gxTpr_Namespace ;
      private string AV183UserLogin_1_Cacherepository_gxTpr_Useridentification ;
      private string scmdbuf ;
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
      private string Gx_emsg ;
      private string A72UserAttMVId ;
      private string AV16ClientId ;
      private string AV132Scope ;
      private string GXt_char1 ;
      private string AV79Str ;
      private string AV57Text ;
      /// <summary>
      /// AV110Now and AV47PasswordTimeOut sit beside date fields named after user-record columns:
      /// block date, last password change, last authentication, repository creation and birthday.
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
      /// Each n-prefixed bool pairs by number and name with a value field, for example
      /// n546UserBlkLastDate with A546UserBlkLastDate. The P0076 arrays repeat the same pairing.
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
      /// OV93UserIsBlk and AV93UserIsBlk share the number 93 and the bool type but are separate
      /// fields.
      /// </summary>
      private bool OV93UserIsBlk ;
      private bool AV93UserIsBlk ;
      /// <summary>
      /// The Has flags form one group with a flag per profile field: email, first name, last name,
      /// birthday, gender, phone, address, city, state, post code, country, language, time zone and
      /// photo.
      /// </summary>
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
      /// <summary>
      /// This string group holds user name and login values, the current and redirect URLs, role
      /// and attribute text, and AV25FacebookServer, AV131GoogleServer, AV78TwitterServer,
      /// AV171GAMRemoteServer and AV172ServerURL.
      /// </summary>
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
      /// <summary>
      /// Web-service login objects for the v10 and v20 variants. The SDT fields further down hold
      /// their input, output, role, property and attribute structures.
      /// </summary>
      private Sdtgamwslogin_v10 AV27gamwslogin_v10 ;
      private Sdtgamwslogin_v20 AV135gamwslogin_v20 ;
      private SdtSecurityPolicySDT AV52SecurityPolicy ;
      /// <summary>
      /// Set once by either constructor and then used by every call made on this instance.
      /// </summary>
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// This field has the same name as the ref parameter of all three entry points. Inside those
      /// methods the name resolves to the parameter, so none of them writes this field.
      /// </summary>
      private SdtGAMAuthenticationLoginParSDT aP1_GAMAuthenticationLoginPar ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// The P00762 arrays form one set, with one array per user column. They include the deleted,
      /// device, active and blocked flags, the password fields, the profile fields, and name, type
      /// name and namespace.
      /// </summary>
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
      /// The P00765 set carries the repository id, user GUID and repository creation date.
      /// </summary>
      private int[] P00765_A1RepId ;
      private string[] P00765_A286UserGUID ;
      private DateTime[] P00765_A439UserRepCreDate ;
      private bool[] P00765_n439UserRepCreDate ;
      /// <summary>
      /// P00766 and P00767 declare the same columns: name, device and deleted flags, external id,
      /// authentication type name, namespace and GUID.
      /// </summary>
      private string[] P00766_A40UserName ;
      private bool[] P00766_A1040UserIsDevice ;
      private bool[] P00766_A39UserIsDlt ;
      private string[] P00766_A42UserExtId ;
      private bool[] P00766_n42UserExtId ;
      private string[] P00766_A358UserAutTypeName ;
      private string[] P00766_A437UserNameSpace ;
      private string[] P00766_A286UserGUID ;
      private string[] P00767_A40UserName ;
      private bool[] P00767_A1040UserIsDevice ;
      private bool[] P00767_A39UserIsDlt ;
      private string[] P00767_A42UserExtId ;
      private bool[] P00767_n42UserExtId ;
      private string[] P00767_A358UserAutTypeName ;
      private string[] P00767_A437UserNameSpace ;
      private string[] P00767_A286UserGUID ;
      /// <summary>
      /// P00768, P00769 and P007610 share one column set, which adds e-mail to name, type name,
      /// namespace and GUID.
      /// </summary>
      private bool[] P00768_A39UserIsDlt ;
      private bool[] P00768_A1040UserIsDevice ;
      private string[] P00768_A41UserEMail ;
      private string[] P00768_A40UserName ;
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
      /// <summary>
      /// P007611 is the widest set. It covers blocking, last authentication, every profile field,
      /// the password flags, the active and deleted flags, and the data-completion values.
      /// </summary>
      private string[] P007611_A286UserGUID ;
      private bool[] P007611_A59UserIsBlk ;
      private DateTime[] P007611_A546UserBlkLastDate ;
      private bool[] P007611_n546UserBlkLastDate ;
      private DateTime[] P007611_A739UserDateLastAuth ;
      private bool[] P007611_n739UserDateLastAuth ;
      private string[] P007611_A41UserEMail ;
      private string[] P007611_A42UserExtId ;
      private bool[] P007611_n42UserExtId ;
      private string[] P007611_A43UserFirstName ;
      private bool[] P007611_n43UserFirstName ;
      private string[] P007611_A44UserLastName ;
      private bool[] P007611_n44UserLastName ;
      private DateTime[] P007611_A46UserBirthday ;
      private bool[] P007611_n46UserBirthday ;
      private string[] P007611_A45UserGender ;
      private string[] P007611_A1036UserURLImage ;
      private bool[] P007611_n1036UserURLImage ;
      private string[] P007611_A1037UserURLProf ;
      private bool[] P007611_n1037UserURLProf ;
      private string[] P007611_A513UserPhone ;
      private bool[] P007611_n513UserPhone ;
      private string[] P007611_A514UserAddress ;
      private bool[] P007611_n514UserAddress ;
      private string[] P007611_A515UserAddress2 ;
      private bool[] P007611_n515UserAddress2 ;
      private string[] P007611_A516UserCity ;
      private bool[] P007611_n516UserCity ;
      private string[] P007611_A517UserState ;
      private bool[] P007611_n517UserState ;
      private string[] P007611_A509UserPostCode ;
      private bool[] P007611_n509UserPostCode ;
      private string[] P007611_A518UserLng ;
      private bool[] P007611_n518UserLng ;
      private string[] P007611_A512UserTimeZone ;
      private bool[] P007611_n512UserTimeZone ;
      private bool[] P007611_A50UserNotRcvInf ;
      private bool[] P007611_A57UserNotChgPwd ;
      private bool[] P007611_A56UserChgPwdNexLog ;
      private bool[] P007611_A58UserPwdNevExp ;
      private DateTime[] P007611_A52UserDateLastChgPwd ;
      private bool[] P007611_n52UserDateLastChgPwd ;
      private bool[] P007611_A53UserIsAct ;
      private bool[] P007611_A39UserIsDlt ;
      private string[] P007611_A510CountryId ;
      private bool[] P007611_n510CountryId ;
      private bool[] P007611_A1041UserDataReqComplete ;
      private string[] P007611_A1042UserDataReqCompleteKey ;
      private bool[] P007611_n1042UserDataReqCompleteKey ;
      private string[] P007611_A40UserName ;
      private string[] P007611_A358UserAutTypeName ;
      private string[] P007611_A437UserNameSpace ;
      /// <summary>
      /// P007614 covers the attribute id, multivalue flag and value. P007619 covers the role
      /// external id, repository id and role id. P007622 covers the security policy and repository
      /// ids.
      /// </summary>
      private string[] P007614_A68UserAttId ;
      private string[] P007614_A286UserGUID ;
      private bool[] P007614_A70UserAttIsMV ;
      private string[] P007614_A71UserAttVal ;
      private bool[] P007614_n71UserAttVal ;
      private string[] P007619_A3RoleExtId ;
      private bool[] P007619_n3RoleExtId ;
      private int[] P007619_A1RepId ;
      private long[] P007619_A2RoleId ;
      private int[] P007622_A16SecPolId ;
      private int[] P007622_A1RepId ;
      /// <summary>
      /// These fields share their names with out parameters, as aP1_GAMAuthenticationLoginPar does.
      /// The only one an entry point writes is aP6_Errors, from executeUdp, because that overload
      /// has no parameter of that name.
      /// </summary>
      private SdtCacheRepository_Authentication aP2_AuthenticationType ;
      private SdtUserSDT aP3_User ;
      private SdtSecurityPolicySDT aP4_SecurityPolicy ;
      private string aP5_RedirURLLogin ;
      private GeneXus.Utils.IGxCollection aP6_Errors ;
      private GeneXus.Http.IGxSession AV115WebSession ;
      private GxLocation AV86Location ;
      /// <summary>
      /// The attribute declares the item type of each collection. AV22Errors is the list returned
      /// to callers, while AV23Errors2 and AV111ErrorsSes are separate lists of the same
      /// SdtErrorSDT items.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
      private GeneXus.Utils.IGxCollection AV22Errors ;
      [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
      private GeneXus.Utils.IGxCollection AV23Errors2 ;
      [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
      private GeneXus.Utils.IGxCollection AV111ErrorsSes ;
      /// <summary>
      /// A message list whose items are SdtMessages_Message.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
      private GeneXus.Utils.IGxCollection AV89Messages ;
      /// <summary>
      /// Set from aP0_CacheRepository at the start of execute and executeUdp. executeSubmit sets it
      /// on the worker instance instead.
      /// </summary>
      private SdtCacheRepository AV14CacheRepository ;
      private SdtCacheRepository AV183UserLogin_1_Cacherepository ;
      private SdtCacheRepository_Authentication AV11AuthenticationType ;
      private SdtPropertySDT AV142Property ;
      private SdtErrorSDT AV21Error ;
      /// <summary>
      /// Holds the caller's login parameters. execute and executeUdp copy it back to the ref
      /// argument once executePrivate returns.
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
      private SdtUserSDT AV60User ;
      private SdtAPISessionParSDT AV54SessionPar ;
      /// <summary>
      /// Separate fields hold SdtUser, SdtUser_Attribute, SdtUser_Attribute_MultiValue,
      /// SdtUserMemRole and SdtUserRepository objects for the user, its attributes, its role
      /// membership and its repository record.
      /// </summary>
      private SdtUser AV63UserBC ;
      private SdtUser_Attribute AV145UserAtt ;
      private SdtUser_Attribute_MultiValue AV146UserAttMV ;
      private SdtUserMemRole AV65UserMemRoleBC ;
      private SdtUserRepository AV71UserRepBC ;
      private SdtWebSessionLoginSDT AV74WSLogin ;
   }

}
