/*
 * Declares a partial procedure class with three entry points. Each takes a cache repository, a GAM
 * connection name and a login parameter object, and returns an authentication type, a user, a
 * security policy, a redirect URL string and an error list. Every entry point copies its arguments
 * into instance fields, replaces the outputs with new empty objects, runs initialize and then
 * executePrivate, and hands the fields back through ref and out parameters. execute and executeUdp
 * do this on the calling thread, and executeUdp also returns the error list. executeSubmit instead
 * fills a second instance and queues that instance's run on the thread pool. One instance should
 * not serve two calls at once, since each call overwrites the same fields.
 */
using System;
using System.Web.Script.Serialization;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Xml.Schema;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.WebControls;
using GeneXus.Http.Client;
using GeneXus.WebServices;
using Jalnora.Security.API;
using Jalnora.Security.API.Common;
namespace Jalnora.Security.API {
   public partial class gamauthenticationlogin : GXProcedure
   {
      /// <summary>
      /// Standalone constructor. It creates its own GxContext, loads the data stores into it, takes
      /// the GAM and Default stores from it, marks the instance as main and applies the Modern
      /// theme. executeSubmit builds its worker with this constructor, so the queued run gets a
      /// fresh context rather than the caller's.
      /// </summary>
      public gamauthenticationlogin( )
      {
         context = new GxContext( ) ;
         // The stores are loaded into the new context before the two GetDataStore lookups below
         // read from it.
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         // IsMain is true only on this path. The context-taking constructor sets it to false.
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Constructor for calls made from other objects. It shares the caller's context instead of
      /// creating one, so it neither loads data stores nor sets a theme. The GAM and Default
      /// handles come from whatever stores that context already holds.
      /// </summary>
      public gamauthenticationlogin( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// The body is empty, so calling release frees nothing that this instance holds.
      /// </summary>
      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point. Inputs go into fields and the outputs start fresh: four new
      /// objects and an empty URL string. initialize and executePrivate then run in that order on
      /// this thread, and the fields are copied into the ref and out parameters. Because the
      /// outputs are recreated on every call, results never carry over from an earlier call on the
      /// same instance. The fields do still hold the last call's values afterwards.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           String aP1_GAMConnectionName ,
                           ref SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ,
                           out SdtCacheRepository_Authentication aP3_AuthenticationType ,
                           out SdtUserSDT aP4_User ,
                           out SdtSecurityPolicySDT aP5_SecurityPolicy ,
                           out String aP6_RedirIPServerOauthURL ,
                           out GXBaseCollection<SdtErrorSDT> aP7_Errors )
      {
         this.AV14CacheRepository = aP0_CacheRepository;
         this.AV190GAMConnectionName = aP1_GAMConnectionName;
         // The login parameter object is both input and output. The field starts as the caller's
         // reference and is handed back through the same ref parameter at the end.
         this.AV114GAMAuthenticationLoginPar = aP2_GAMAuthenticationLoginPar;
         // Each output object is built with this instance's context before initialize runs.
         this.AV11AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         this.AV60User = new SdtUserSDT(context) ;
         this.AV52SecurityPolicy = new SdtSecurityPolicySDT(context) ;
         this.AV199RedirIPServerOauthURL = "" ;
         // The error list is created with the item name ErrorSDT and the jalnora.security
         // namespace, and it starts empty on each call.
         this.AV22Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         // initialize runs first, then executePrivate. Both see the inputs already placed in the
         // fields above.
         initialize();
         executePrivate();
         // The copy-back runs only after executePrivate returns. If it throws, none of these
         // assignments run and the exception propagates to the caller, so the ref parameter keeps
         // its original value.
         aP2_GAMAuthenticationLoginPar=this.AV114GAMAuthenticationLoginPar;
         aP3_AuthenticationType=this.AV11AuthenticationType;
         aP4_User=this.AV60User;
         aP5_SecurityPolicy=this.AV52SecurityPolicy;
         aP6_RedirIPServerOauthURL=this.AV199RedirIPServerOauthURL;
         aP7_Errors=this.AV22Errors;
      }

      /// <summary>
      /// Same steps as execute, except that this overload has no errors parameter. The error list
      /// is returned as the method result instead.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       String aP1_GAMConnectionName ,
                                                       ref SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ,
                                                       out SdtCacheRepository_Authentication aP3_AuthenticationType ,
                                                       out SdtUserSDT aP4_User ,
                                                       out SdtSecurityPolicySDT aP5_SecurityPolicy ,
                                                       out String aP6_RedirIPServerOauthURL )
      {
         this.AV14CacheRepository = aP0_CacheRepository;
         this.AV190GAMConnectionName = aP1_GAMConnectionName;
         this.AV114GAMAuthenticationLoginPar = aP2_GAMAuthenticationLoginPar;
         this.AV11AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         this.AV60User = new SdtUserSDT(context) ;
         this.AV52SecurityPolicy = new SdtSecurityPolicySDT(context) ;
         this.AV199RedirIPServerOauthURL = "" ;
         this.AV22Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP2_GAMAuthenticationLoginPar=this.AV114GAMAuthenticationLoginPar;
         aP3_AuthenticationType=this.AV11AuthenticationType;
         aP4_User=this.AV60User;
         aP5_SecurityPolicy=this.AV52SecurityPolicy;
         aP6_RedirIPServerOauthURL=this.AV199RedirIPServerOauthURL;
         // This overload declares no aP7_Errors parameter, so the name resolves to the private
         // field of that name. The caller receives the errors only through the return value.
         aP7_Errors=this.AV22Errors;
         // The returned collection is the object the field holds right now. A later call on this
         // instance assigns a new collection to the field but leaves the one already returned
         // unchanged.
         return AV22Errors ;
      }

      /// <summary>
      /// Asynchronous entry point. It fills a separate instance built with the parameterless
      /// constructor, configures that instance's context from the caller's, runs its initialize,
      /// and queues executePrivateCatch for it on the thread pool. QueueUserWorkItem returns at
      /// once, so this method waits for neither the start nor the end of the queued run.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 String aP1_GAMConnectionName ,
                                 ref SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ,
                                 out SdtCacheRepository_Authentication aP3_AuthenticationType ,
                                 out SdtUserSDT aP4_User ,
                                 out SdtSecurityPolicySDT aP5_SecurityPolicy ,
                                 out String aP6_RedirIPServerOauthURL ,
                                 out GXBaseCollection<SdtErrorSDT> aP7_Errors )
      {
         gamauthenticationlogin objgamauthenticationlogin;
         // The worker gets its own context from the parameterless constructor, so it is not bound
         // to the caller's context once this method returns.
         objgamauthenticationlogin = new gamauthenticationlogin();
         objgamauthenticationlogin.AV14CacheRepository = aP0_CacheRepository;
         objgamauthenticationlogin.AV190GAMConnectionName = aP1_GAMConnectionName;
         objgamauthenticationlogin.AV114GAMAuthenticationLoginPar = aP2_GAMAuthenticationLoginPar;
         // The worker's output objects are built with this instance's context, not with the
         // worker's own.
         objgamauthenticationlogin.AV11AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         objgamauthenticationlogin.AV60User = new SdtUserSDT(context) ;
         objgamauthenticationlogin.AV52SecurityPolicy = new SdtSecurityPolicySDT(context) ;
         objgamauthenticationlogin.AV199RedirIPServerOauthURL = "" ;
         objgamauthenticationlogin.AV22Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         // SetSubmitInitialConfig is applied before initialize, so the worker's initialize runs
         // with the configuration taken from the caller's context.
         objgamauthenticationlogin.context.SetSubmitInitialConfig(context);
         objgamauthenticationlogin.initialize();
         // The callback is wrapped by GXProcedure.PropagateCulture. The worker instance is passed
         // as the state object, which executePrivateCatch casts back.
         System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamauthenticationlogin);
         // These assignments read this instance's fields, not the worker's. They run right after
         // queuing, without any wait on the worker.
         aP2_GAMAuthenticationLoginPar=this.AV114GAMAuthenticationLoginPar;
         aP3_AuthenticationType=this.AV11AuthenticationType;
         aP4_User=this.AV60User;
         aP5_SecurityPolicy=this.AV52SecurityPolicy;
         aP6_RedirIPServerOauthURL=this.AV199RedirIPServerOauthURL;
         aP7_Errors=this.AV22Errors;
      }

      /// <summary>
      /// Thread-pool callback used by executeSubmit. stateInfo must be a gamauthenticationlogin,
      /// otherwise the cast throws InvalidCastException before any work runs. executePrivate is
      /// called on that passed instance, not on this one.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamauthenticationlogin)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Any exception from the run is written to the event log under a fixed source label
            // before it is thrown again. The failure is therefore recorded even though no caller
            // is waiting on the queued work.
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }
      /// <summary>
      /// Short-typed working values. The paired counters AV181CountRolesNEW and AV182CountRolesOLD
      /// are shorts, so each can hold at most 32767.
      /// </summary>
      private short AV177SessionType ;
      private short AV211GXLvl191 ;
      private short AV217GXLvl365 ;
      private short AV221GXLvl570 ;
      private short AV232GXLvl1032 ;
      private short AV236GXLvl1069 ;
      private short AV248GXLvl1702 ;
      private short AV181CountRolesNEW ;
      private short AV182CountRolesOLD ;
      /// <summary>
      /// Int working values. The GXV-numbered fields run from GXV1 to GXV19 as separate ints.
      /// AV151SecurityPolicyId, A60UserRepSecPolId and A1RepId are ints too.
      /// </summary>
      private int A1RepId ;
      private int AV222GXV1 ;
      private int AV90SOAPErrorCode ;
      private int AV223GXV2 ;
      private int AV224GXV3 ;
      private int AV225GXV4 ;
      private int AV226GXV5 ;
      private int AV227GXV6 ;
      private int AV228GXV7 ;
      private int AV229GXV8 ;
      private int AV230GXV9 ;
      private int AV231GXV10 ;
      private int AV241GXV11 ;
      private int AV151SecurityPolicyId ;
      private int AV242GXV12 ;
      private int AV243GXV13 ;
      private int AV244GXV14 ;
      private int AV245GXV15 ;
      private int AV246GXV16 ;
      private int AV247GXV17 ;
      private int GX_INS145 ;
      private int AV250GXV18 ;
      private int GX_INS146 ;
      private int AV251GXV19 ;
      private int A60UserRepSecPolId ;
      /// <summary>
      /// Role ids are long, while the repository id A1RepId and the security policy ids above are
      /// int.
      /// </summary>
      private long AV18MainRoleId ;
      private long A2RoleId ;
      private long A78UserMemRoleRoleId ;
      /// <summary>
      /// String state starts here. AV190GAMConnectionName is set from the second argument of every
      /// entry point, and neither the constructors nor the entry methods assign the other strings
      /// in this block.
      /// </summary>
      private string AV190GAMConnectionName ;
      private string AV70UserPassword ;
      private string AV91UserGUID ;
      private string AV185UserEvent ;
      private string AV62UserAutTypeName ;
      private string AV167AuthenticationTypeName ;
      private string scmdbuf ;
      private string A36SysParId ;
      private string A37SysParVal ;
      private string AV180CurrentGAMVersion ;
      private string AV206OauthToken ;
      private string AV213UserLogin_2_Auttypename ;
      /// <summary>
      /// Both AV212 strings share their number with the AV212UserLogin_1_Cacherepository object
      /// field further down.
      /// </summary>
      private string AV212UserLogin_1_Cacherepository_gxTpr_Namespace ;
      private string AV212UserLogin_1_Cacherepository_gxTpr_Useridentification ;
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
      private string AV179UserPwdEncription ;
      private string AV82UserPwd ;
      private string AV108UserDataReqCompleteKey ;
      private string A1102UserPwdEncryption ;
      private string AV73WSExecute ;
      private string AV153GAMWSLoginUserRoleV20 ;
      private string AV143StrInput ;
      private string AV149ClassName ;
      private string AV144StrOutput ;
      /// <summary>
      /// OV207UserGender pairs by number with AV207UserGender. Among the bools, OV93UserIsBlk and
      /// OV194OLD_UserIsBlk pair with their AV fields in the same way.
      /// </summary>
      private string OV207UserGender ;
      private string AV207UserGender ;
      private string AV175ExistUserGUID ;
      private string GXt_char2 ;
      private string A68UserAttId ;
      private string Gx_emsg ;
      private string A72UserAttMVId ;
      private string AV189EventOutput ;
      /// <summary>
      /// DateTime fields. AV110Now, Gx_date and AV47PasswordTimeOut have no flag of the same
      /// number, unlike several A-prefixed dates such as A546UserBlkLastDate, which sits beside
      /// n546UserBlkLastDate.
      /// </summary>
      private DateTime AV110Now ;
      private DateTime A546UserBlkLastDate ;
      private DateTime A52UserDateLastChgPwd ;
      private DateTime A739UserDateLastAuth ;
      private DateTime AV195UserBlkLastDate ;
      private DateTime A439UserRepCreDate ;
      private DateTime A46UserBirthday ;
      private DateTime AV47PasswordTimeOut ;
      private DateTime Gx_date ;
      /// <summary>
      /// Bool fields. Most n-prefixed flags share a number with an A-prefixed field, for example
      /// n52UserDateLastChgPwd with A52UserDateLastChgPwd. returnInSub and GXt_boolean1 have no
      /// such partner.
      /// </summary>
      private bool AV168isImpersonate ;
      private bool AV154GAMUserLockControls ;
      private bool AV83isValidAuthType ;
      private bool returnInSub ;
      private bool AV205isFromDevice ;
      private bool AV215Udparg4 ;
      private bool A1040UserIsDevice ;
      private bool A39UserIsDlt ;
      private bool A53UserIsAct ;
      private bool A59UserIsBlk ;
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
      private bool OV93UserIsBlk ;
      private bool AV93UserIsBlk ;
      private bool AV97UserDataReqComplete ;
      private bool AV98ValidRequiredData ;
      private bool AV193isUserPwdOK ;
      private bool AV218Udparg5 ;
      private bool n1102UserPwdEncryption ;
      private bool OV194OLD_UserIsBlk ;
      private bool AV194OLD_UserIsBlk ;
      private bool n439UserRepCreDate ;
      private bool AV166ExecuteOK ;
      private bool AV176IsErrorSafeToCommit ;
      private bool AV178UserExist ;
      private bool AV235Udparg6 ;
      private bool AV237Udparg7 ;
      private bool AV239Udparg8 ;
      private bool AV169UserNameisEmail ;
      private bool A50UserNotRcvInf ;
      private bool AV134Exist ;
      private bool AV56StatusBC ;
      private bool A70UserAttIsMV ;
      private bool n71UserAttVal ;
      private bool n73UserAttMVVal ;
      private bool AV95HasMainRole ;
      private bool AV183isUpdateRoles ;
      private bool AV196isUserEventOK ;
      private bool AV201isRoleEventOK ;
      private bool n3RoleExtId ;
      private bool GXt_boolean1 ;
      private bool n60UserRepSecPolId ;
      /// <summary>
      /// Second block of string fields. Of these, only AV199RedirIPServerOauthURL is touched by the
      /// entry methods: it is reset to an empty string at the start of each call and copied out at
      /// the end.
      /// </summary>
      private string AV66UserName ;
      private string AV67UserNameLog ;
      private string AV64UserLogin ;
      private string AV17CurrentURL ;
      private string AV200RedirIPServerURL ;
      private string AV199RedirIPServerOauthURL ;
      private string AV214UserLogin_3_Username ;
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
      /// <summary>
      /// Object-valued fields. AV52SecurityPolicy is one of the outputs and is recreated with this
      /// instance's context on every call.
      /// </summary>
      private SdtDynamicCall AV186DynamicCall ;
      private Sdtgamwslogin_v10 AV27gamwslogin_v10 ;
      private Sdtgamwslogin_v20 AV135gamwslogin_v20 ;
      private SdtSecurityPolicySDT AV52SecurityPolicy ;
      /// <summary>
      /// Store handles that both constructors set from the context's GAM and Default stores.
      /// </summary>
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Shares its name with the ref parameter of all three entry methods. Inside each method the
      /// parameter shadows this field, so none of them reads or writes it.
      /// </summary>
      private SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ;
      /// <summary>
      /// Typed IDataStoreProvider, unlike the IGxDataStore handles set by the constructors. No
      /// constructor assigns it.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Parallel column arrays grouped by prefix, such as P00762_ or P00763_. Within a group, a
      /// value array and an n-prefixed bool array with the same number belong together, for example
      /// P00763_A546UserBlkLastDate and P00763_n546UserBlkLastDate.
      /// </summary>
      private string[] P00762_A36SysParId ;
      private string[] P00762_A37SysParVal ;
      private string[] P00764_A286UserGUID ;
      private string[] P00764_A437UserNameSpace ;
      private string[] P00764_A358UserAutTypeName ;
      private string[] P00764_A40UserName ;
      private bool[] P00764_A39UserIsDlt ;
      private bool[] P00763_A39UserIsDlt ;
      private bool[] P00763_A1040UserIsDevice ;
      private string[] P00763_A41UserEMail ;
      private string[] P00763_A286UserGUID ;
      private bool[] P00763_A53UserIsAct ;
      private bool[] P00763_A59UserIsBlk ;
      private DateTime[] P00763_A546UserBlkLastDate ;
      private bool[] P00763_n546UserBlkLastDate ;
      private string[] P00763_A51UserPwd ;
      private bool[] P00763_A56UserChgPwdNexLog ;
      private bool[] P00763_A58UserPwdNevExp ;
      private DateTime[] P00763_A52UserDateLastChgPwd ;
      private bool[] P00763_n52UserDateLastChgPwd ;
      private string[] P00763_A43UserFirstName ;
      private bool[] P00763_n43UserFirstName ;
      private string[] P00763_A44UserLastName ;
      private bool[] P00763_n44UserLastName ;
      private DateTime[] P00763_A46UserBirthday ;
      private bool[] P00763_n46UserBirthday ;
      private string[] P00763_A45UserGender ;
      private string[] P00763_A513UserPhone ;
      private bool[] P00763_n513UserPhone ;
      private string[] P00763_A514UserAddress ;
      private bool[] P00763_n514UserAddress ;
      private string[] P00763_A516UserCity ;
      private bool[] P00763_n516UserCity ;
      private string[] P00763_A517UserState ;
      private bool[] P00763_n517UserState ;
      private string[] P00763_A509UserPostCode ;
      private bool[] P00763_n509UserPostCode ;
      private string[] P00763_A510CountryId ;
      private bool[] P00763_n510CountryId ;
      private string[] P00763_A518UserLng ;
      private bool[] P00763_n518UserLng ;
      private string[] P00763_A512UserTimeZone ;
      private bool[] P00763_n512UserTimeZone ;
      private string[] P00763_A1036UserURLImage ;
      private bool[] P00763_n1036UserURLImage ;
      private bool[] P00763_A1041UserDataReqComplete ;
      private string[] P00763_A1042UserDataReqCompleteKey ;
      private bool[] P00763_n1042UserDataReqCompleteKey ;
      private string[] P00763_A42UserExtId ;
      private bool[] P00763_n42UserExtId ;
      private string[] P00763_A1037UserURLProf ;
      private bool[] P00763_n1037UserURLProf ;
      private string[] P00763_A515UserAddress2 ;
      private bool[] P00763_n515UserAddress2 ;
      private bool[] P00763_A57UserNotChgPwd ;
      private DateTime[] P00763_A739UserDateLastAuth ;
      private bool[] P00763_n739UserDateLastAuth ;
      private string[] P00763_A40UserName ;
      private string[] P00763_A358UserAutTypeName ;
      private string[] P00763_A437UserNameSpace ;
      /// <summary>
      /// The P00767 group mirrors most of the P00763 columns. It adds A1102UserPwdEncryption with
      /// its n1102 partner and leaves out A1041UserDataReqComplete, which only P00763 and P007616
      /// declare.
      /// </summary>
      private bool[] P00767_A39UserIsDlt ;
      private bool[] P00767_A1040UserIsDevice ;
      private string[] P00767_A41UserEMail ;
      private string[] P00767_A286UserGUID ;
      private bool[] P00767_A53UserIsAct ;
      private bool[] P00767_A59UserIsBlk ;
      private DateTime[] P00767_A546UserBlkLastDate ;
      private bool[] P00767_n546UserBlkLastDate ;
      private string[] P00767_A1102UserPwdEncryption ;
      private bool[] P00767_n1102UserPwdEncryption ;
      private string[] P00767_A51UserPwd ;
      private bool[] P00767_A56UserChgPwdNexLog ;
      private bool[] P00767_A58UserPwdNevExp ;
      private DateTime[] P00767_A52UserDateLastChgPwd ;
      private bool[] P00767_n52UserDateLastChgPwd ;
      private string[] P00767_A43UserFirstName ;
      private bool[] P00767_n43UserFirstName ;
      private string[] P00767_A44UserLastName ;
      private bool[] P00767_n44UserLastName ;
      private DateTime[] P00767_A46UserBirthday ;
      private bool[] P00767_n46UserBirthday ;
      private string[] P00767_A45UserGender ;
      private string[] P00767_A513UserPhone ;
      private bool[] P00767_n513UserPhone ;
      private string[] P00767_A514UserAddress ;
      private bool[] P00767_n514UserAddress ;
      private string[] P00767_A516UserCity ;
      private bool[] P00767_n516UserCity ;
      private string[] P00767_A517UserState ;
      private bool[] P00767_n517UserState ;
      private string[] P00767_A509UserPostCode ;
      private bool[] P00767_n509UserPostCode ;
      private string[] P00767_A510CountryId ;
      private bool[] P00767_n510CountryId ;
      private string[] P00767_A518UserLng ;
      private bool[] P00767_n518UserLng ;
      private string[] P00767_A512UserTimeZone ;
      private bool[] P00767_n512UserTimeZone ;
      private string[] P00767_A1036UserURLImage ;
      private bool[] P00767_n1036UserURLImage ;
      private string[] P00767_A1042UserDataReqCompleteKey ;
      private bool[] P00767_n1042UserDataReqCompleteKey ;
      private string[] P00767_A42UserExtId ;
      private bool[] P00767_n42UserExtId ;
      private string[] P00767_A1037UserURLProf ;
      private bool[] P00767_n1037UserURLProf ;
      private string[] P00767_A515UserAddress2 ;
      private bool[] P00767_n515UserAddress2 ;
      private bool[] P00767_A57UserNotChgPwd ;
      private DateTime[] P00767_A739UserDateLastAuth ;
      private bool[] P00767_n739UserDateLastAuth ;
      private string[] P00767_A40UserName ;
      private string[] P00767_A358UserAutTypeName ;
      private string[] P00767_A437UserNameSpace ;
      /// <summary>
      /// P007610 carries the int A1RepId, as do P007626, P007627 and P007628. It also carries a
      /// creation date with its n439 partner.
      /// </summary>
      private int[] P007610_A1RepId ;
      private string[] P007610_A286UserGUID ;
      private DateTime[] P007610_A439UserRepCreDate ;
      private bool[] P007610_n439UserRepCreDate ;
      /// <summary>
      /// P007611 and P007612 declare the same eight columns in the same order.
      /// </summary>
      private string[] P007611_A40UserName ;
      private bool[] P007611_A1040UserIsDevice ;
      private bool[] P007611_A39UserIsDlt ;
      private string[] P007611_A42UserExtId ;
      private bool[] P007611_n42UserExtId ;
      private string[] P007611_A358UserAutTypeName ;
      private string[] P007611_A437UserNameSpace ;
      private string[] P007611_A286UserGUID ;
      private string[] P007612_A40UserName ;
      private bool[] P007612_A1040UserIsDevice ;
      private bool[] P007612_A39UserIsDlt ;
      private string[] P007612_A42UserExtId ;
      private bool[] P007612_n42UserExtId ;
      private string[] P007612_A358UserAutTypeName ;
      private string[] P007612_A437UserNameSpace ;
      private string[] P007612_A286UserGUID ;
      /// <summary>
      /// P007613, P007614 and P007615 share one column list of seven arrays in the same order.
      /// </summary>
      private bool[] P007613_A39UserIsDlt ;
      private bool[] P007613_A1040UserIsDevice ;
      private string[] P007613_A41UserEMail ;
      private string[] P007613_A40UserName ;
      private string[] P007613_A358UserAutTypeName ;
      private string[] P007613_A437UserNameSpace ;
      private string[] P007613_A286UserGUID ;
      private bool[] P007614_A39UserIsDlt ;
      private bool[] P007614_A1040UserIsDevice ;
      private string[] P007614_A41UserEMail ;
      private string[] P007614_A40UserName ;
      private string[] P007614_A358UserAutTypeName ;
      private string[] P007614_A437UserNameSpace ;
      private string[] P007614_A286UserGUID ;
      private bool[] P007615_A39UserIsDlt ;
      private bool[] P007615_A1040UserIsDevice ;
      private string[] P007615_A41UserEMail ;
      private string[] P007615_A40UserName ;
      private string[] P007615_A358UserAutTypeName ;
      private string[] P007615_A437UserNameSpace ;
      private string[] P007615_A286UserGUID ;
      /// <summary>
      /// P007616 is the widest group. It is the only one that declares A50UserNotRcvInf.
      /// </summary>
      private string[] P007616_A286UserGUID ;
      private bool[] P007616_A59UserIsBlk ;
      private DateTime[] P007616_A546UserBlkLastDate ;
      private bool[] P007616_n546UserBlkLastDate ;
      private DateTime[] P007616_A739UserDateLastAuth ;
      private bool[] P007616_n739UserDateLastAuth ;
      private string[] P007616_A41UserEMail ;
      private string[] P007616_A42UserExtId ;
      private bool[] P007616_n42UserExtId ;
      private string[] P007616_A43UserFirstName ;
      private bool[] P007616_n43UserFirstName ;
      private string[] P007616_A44UserLastName ;
      private bool[] P007616_n44UserLastName ;
      private DateTime[] P007616_A46UserBirthday ;
      private bool[] P007616_n46UserBirthday ;
      private string[] P007616_A45UserGender ;
      private string[] P007616_A1036UserURLImage ;
      private bool[] P007616_n1036UserURLImage ;
      private string[] P007616_A1037UserURLProf ;
      private bool[] P007616_n1037UserURLProf ;
      private string[] P007616_A513UserPhone ;
      private bool[] P007616_n513UserPhone ;
      private string[] P007616_A514UserAddress ;
      private bool[] P007616_n514UserAddress ;
      private string[] P007616_A515UserAddress2 ;
      private bool[] P007616_n515UserAddress2 ;
      private string[] P007616_A516UserCity ;
      private bool[] P007616_n516UserCity ;
      private string[] P007616_A517UserState ;
      private bool[] P007616_n517UserState ;
      private string[] P007616_A509UserPostCode ;
      private bool[] P007616_n509UserPostCode ;
      private string[] P007616_A518UserLng ;
      private bool[] P007616_n518UserLng ;
      private string[] P007616_A512UserTimeZone ;
      private bool[] P007616_n512UserTimeZone ;
      private bool[] P007616_A50UserNotRcvInf ;
      private bool[] P007616_A57UserNotChgPwd ;
      private bool[] P007616_A56UserChgPwdNexLog ;
      private bool[] P007616_A58UserPwdNevExp ;
      private DateTime[] P007616_A52UserDateLastChgPwd ;
      private bool[] P007616_n52UserDateLastChgPwd ;
      private bool[] P007616_A53UserIsAct ;
      private bool[] P007616_A39UserIsDlt ;
      private string[] P007616_A510CountryId ;
      private bool[] P007616_n510CountryId ;
      private bool[] P007616_A1041UserDataReqComplete ;
      private string[] P007616_A1042UserDataReqCompleteKey ;
      private bool[] P007616_n1042UserDataReqCompleteKey ;
      private string[] P007616_A40UserName ;
      private string[] P007616_A358UserAutTypeName ;
      private string[] P007616_A437UserNameSpace ;
      /// <summary>
      /// P007620 and P007619 both carry A68UserAttId and A286UserGUID. P007619 adds the A70 bool
      /// and the A71 value with its n71 partner.
      /// </summary>
      private string[] P007620_A68UserAttId ;
      private string[] P007620_A286UserGUID ;
      private string[] P007619_A68UserAttId ;
      private string[] P007619_A286UserGUID ;
      private bool[] P007619_A70UserAttIsMV ;
      private string[] P007619_A71UserAttVal ;
      private bool[] P007619_n71UserAttVal ;
      private bool[] P007625_A1040UserIsDevice ;
      private string[] P007625_A286UserGUID ;
      /// <summary>
      /// Role columns: an external id with its n3 partner, the int repository id and the long role
      /// id.
      /// </summary>
      private string[] P007626_A3RoleExtId ;
      private bool[] P007626_n3RoleExtId ;
      private int[] P007626_A1RepId ;
      private long[] P007626_A2RoleId ;
      /// <summary>
      /// P007628 and P007627 declare the same three columns in different orders, so a column's
      /// position differs between the two groups.
      /// </summary>
      private long[] P007628_A78UserMemRoleRoleId ;
      private string[] P007628_A286UserGUID ;
      private int[] P007628_A1RepId ;
      private string[] P007627_A286UserGUID ;
      private int[] P007627_A1RepId ;
      private long[] P007627_A78UserMemRoleRoleId ;
      /// <summary>
      /// Private fields named like the out parameters. execute and executeSubmit shadow all of them
      /// with parameters, while executeUdp shadows these four but not aP7_Errors.
      /// </summary>
      private SdtCacheRepository_Authentication aP3_AuthenticationType ;
      private SdtUserSDT aP4_User ;
      private SdtSecurityPolicySDT aP5_SecurityPolicy ;
      private String aP6_RedirIPServerOauthURL ;
      /// <summary>
      /// executeUdp assigns this field the error list at the end of each call, because its own
      /// parameter list has no aP7_Errors.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> aP7_Errors ;
      /// <summary>
      /// Second IDataStoreProvider handle, which no constructor assigns either.
      /// </summary>
      private IDataStoreProvider pr_gam ;
      private GxLocation AV86Location ;
      private GxSimpleCollection<string> AV188Users ;
      /// <summary>
      /// Error list for the current call. Each entry method creates it empty and hands it back
      /// through aP7_Errors or, in executeUdp, as the return value.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV22Errors ;
      /// <summary>
      /// AV23Errors2 and AV111ErrorsSes are separate collections with the same element type as
      /// AV22Errors, and no entry method assigns them.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV23Errors2 ;
      private GXBaseCollection<SdtErrorSDT> AV111ErrorsSes ;
      private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV89Messages ;
      /// <summary>
      /// Receives the first argument of each entry point. It is input only and is never copied back
      /// to the caller.
      /// </summary>
      private SdtCacheRepository AV14CacheRepository ;
      private SdtCacheRepository AV212UserLogin_1_Cacherepository ;
      /// <summary>
      /// Output object, recreated with this instance's context at the start of every call and
      /// copied to aP3_AuthenticationType at the end.
      /// </summary>
      private SdtCacheRepository_Authentication AV11AuthenticationType ;
      private SdtPropertySDT AV142Property ;
      private GeneXus.Core.genexus.client.SdtClientInformation AV204ClientInformation ;
      private SdtErrorSDT AV21Error ;
      private SdtExecuteEventSubscriptions_IN AV184ExecuteEventSubscriptions_IN ;
      /// <summary>
      /// The one field that is both input and output: it starts as the caller's object and is
      /// returned through the ref parameter.
      /// </summary>
      private SdtGAMAuthenticationLoginParSDT AV114GAMAuthenticationLoginPar ;
      private SdtGAMExternalAuthenticatinInputSDT AV197GAMExternalAuthenticatinInputSDT ;
      private SdtGAMExternalAuthenticationOutputSDT AV202GAMExternalAuthenticationOutput ;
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
      private SdtLoginTmpParSDT AV191LoginTmpPar ;
      private GeneXus.Utils.SdtMessages_Message AV88Message ;
      private SdtSessionSDT AV53Session ;
      /// <summary>
      /// User output, recreated empty before initialize runs on each call and copied to aP4_User at
      /// the end.
      /// </summary>
      private SdtUserSDT AV60User ;
      private SdtAPISessionParSDT AV54SessionPar ;
      private SdtUser AV63UserBC ;
      private SdtUser_Attribute AV145UserAtt ;
      private SdtUser_Attribute_MultiValue AV146UserAttMV ;
      private SdtUserMemRole AV65UserMemRoleBC ;
      private SdtUserRepository AV71UserRepBC ;
      private SdtValidRequiredDataParSDT AV192ValidRequiredDataPar ;
   }

}
