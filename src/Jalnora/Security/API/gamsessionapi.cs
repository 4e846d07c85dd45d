/*
 * Runs a session API procedure. Callers pass a cache repository, a session parameter object and a
 * session object, and get back the session plus a collection of ErrorSDT entries. Each entry point
 * copies its arguments into instance fields, calls initialize and then executePrivate, and copies
 * the session and error fields back out, so the fields are the state shared by setup, work and
 * result. execute returns errors through an out parameter, executeUdp returns them as its result,
 * and executeSubmit runs the work on a thread-pool thread using a fresh instance and returns
 * without waiting. Two constructors bind the GAM and Default data stores, taking them either from
 * a new context or from a clone of a caller's context.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Mail.Interfaces;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.XML;
using GeneXus.Xml;
using GeneXus.WebControls;
using GeneXus.Reports;
using GeneXus.WebRemoting;
using Jalnora.Security;
using Jalnora.Security.API.Common;
using Jalnora.Security.API;


namespace Jalnora.Security.API {
  public partial class gamsessionapi : GXProcedure {

    /// <summary>
    /// Runs the procedure synchronously on this instance. The session is passed by ref, so the
    /// caller ends up with whatever object AV39Session holds after executePrivate, including a
    /// replacement object if one was assigned. Errors come back through the out parameter as the
    /// collection created for this call.
    /// </summary>
    public void execute( SdtCacheRepository aP0_CacheRepository ,
                         SdtAPISessionParSDT aP1_SessionPar ,
                         ref SdtSessionSDT aP2_Session ,
                         out GXBaseCollection<SdtErrorSDT> aP3_Errors )
    {
       // executePrivate takes no parameters and can only see instance fields, so every argument
       // has to be stored here before the work starts.
       this.AV13CacheRepository = aP0_CacheRepository;
       this.AV43SessionPar = aP1_SessionPar;
       this.AV39Session = aP2_Session;
       // A new collection is created on each call, so errors from an earlier run on the same
       // instance are not carried into this result.
       this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
       // The same sequence is used in all three entry points: set the fields, call initialize,
       // then do the work.
       initialize();
       executePrivate();
       // The session is copied back after executePrivate so the caller sees the session object the
       // procedure finished with.
       aP2_Session=this.AV39Session;
       aP3_Errors=this.AV15Errors;
    }

    /// <summary>
    /// Follows the same flow as execute, but returns the errors as the method result instead of
    /// through an out parameter.
    /// </summary>
    public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                     SdtAPISessionParSDT aP1_SessionPar ,
                                                     ref SdtSessionSDT aP2_Session )
    {
       this.AV13CacheRepository = aP0_CacheRepository;
       this.AV43SessionPar = aP1_SessionPar;
       this.AV39Session = aP2_Session;
       this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
       initialize();
       executePrivate();
       aP2_Session=this.AV39Session;
       // This method has no parameter with this name, so the line writes the aP3_Errors field
       // rather than anything the caller receives. The caller gets the errors from the return on
       // the next line.
       aP3_Errors=this.AV15Errors;
       return AV15Errors ;
    }

    /// <summary>
    /// The EditorBrowsable attribute hides this method from editor completion. The work runs on a
    /// separate gamsessionapi instance, so this instance's fields are not used by the background
    /// run.
    /// </summary>
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                               SdtAPISessionParSDT aP1_SessionPar ,
                               ref SdtSessionSDT aP2_Session ,
                               out GXBaseCollection<SdtErrorSDT> aP3_Errors )
    {
       gamsessionapi objgamsessionapi;
       // The parameterless constructor gives the new instance its own GxContext and data stores
       // instead of sharing this instance's.
       objgamsessionapi = new gamsessionapi();
       objgamsessionapi.AV13CacheRepository = aP0_CacheRepository;
       objgamsessionapi.AV43SessionPar = aP1_SessionPar;
       objgamsessionapi.AV39Session = aP2_Session;
       // The worker instance gets its own empty errors collection, set up the same way as in the
       // synchronous entry points.
       objgamsessionapi.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
       // The new instance is configured from this instance's context before its initialize runs.
       objgamsessionapi.context.SetSubmitInitialConfig(context);
       objgamsessionapi.initialize();
       // The new instance is the state object, and the callback is wrapped by PropagateCulture.
       // QueueUserWorkItem does not wait, so executePrivate may not have started when the next
       // lines run.
       System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamsessionapi);
       // These values come from this instance's fields, not from the queued instance, so they hold
       // what this instance already had before the call.
       aP2_Session=this.AV39Session;
       aP3_Errors=this.AV15Errors;
    }

    /// <summary>
    /// Thread-pool callback used by executeSubmit. stateInfo must be the gamsessionapi instance
    /// passed to QueueUserWorkItem; any other object makes the cast throw, and that exception is
    /// logged by the catch below.
    /// </summary>
    private void executePrivateCatch( object stateInfo )
    {
       try
       {
          ((gamsessionapi)stateInfo).executePrivate();
       }
       catch ( Exception e )
       {
          // The exception is written to the event log through GXUtil.SaveToEventLog before it is
          // rethrown, because no caller is waiting on this thread to receive it.
          GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
          throw e ;
       }
    }

    /// <summary>
    /// Used when the procedure runs on its own, as executeSubmit does. It builds a new GxContext,
    /// loads the data stores into it and sets IsMain to true.
    /// </summary>
    public gamsessionapi( )
    {
       this.DisconnectAtCleanup = true;
       context = new GxContext( ) ;
       // The data stores are loaded into the new context first, then the GAM and Default stores
       // are looked up from it.
       DataStoreUtil.LoadDataStores( context);
       dsGAM = context.GetDataStore("GAM");
       dsDefault = context.GetDataStore("Default");
       this.IsMain = true;
       // Only this constructor sets a default theme. The context-taking constructor leaves the
       // cloned context as UtlClone returned it.
       context.SetDefaultTheme("Modern")  ;
    }

    /// <summary>
    /// Used when the procedure is called from another program's context.
    /// </summary>
    public gamsessionapi( IGxContext context )
    {
       this.DisconnectAtCleanup = true;
       // The parameter hides the field, so this line assigns the parameter. The next line stores
       // the result in the field, so the procedure works on the object returned by UtlClone rather
       // than on the caller's context object.
       context = context.UtlClone() ;
       this.context = context;
       // Set to false here, whereas the parameterless constructor sets IsMain to true.
       this.IsMain = false;
       // The stores are fetched from the cloned context. Unlike the parameterless constructor,
       // this one does not call LoadDataStores.
       dsGAM = context.GetDataStore("GAM");
       dsDefault = context.GetDataStore("Default");
    }

    /// <summary>
    /// The body is empty, so calling release has no effect.
    /// </summary>
    public void release( )
    {
    }

    #region private

    /// <summary>
    /// These A-prefixed shorts share names with columns read into the P000A buffers below, for
    /// example A259SesType and P000A9_A259SesType. Each W-prefixed short repeats the number, name
    /// and type of an A-field.
    /// </summary>
    private short AV66SessionType ;
    private short AV12BrowserId ;
    private short AV29OpeSystemId ;
    private short A1083SesOauthTokenMaxRenew ;
    private short AV141GXLvl596 ;
    private short A259SesType ;
    private short AV145GXLvl839 ;
    private short A85BrwId ;
    private short A275SesTimeOut ;
    private short A86OpeSysId ;
    private short AV72CntRefresh ;
    private short W259SesType ;
    private short W85BrwId ;
    private short W86OpeSysId ;
    private short W275SesTimeOut ;
    private short W1083SesOauthTokenMaxRenew ;
    private short A96SesAttQtyLog ;
    private short W96SesAttQtyLog ;
    private short AV40SessionEnded ;
    private short AV152GXLvl1130 ;
    private short AV162GXLvl1711 ;
    private short AV99SesType ;
    private short AV167GXLvl2032 ;
    private short AV168GXLvl2110 ;
    private short AV128SesOauthTokenMaxRenew ;
    private short AV171GXLvl2352 ;
    /// <summary>
    /// These ints follow the same A and W naming as the shorts above.
    /// </summary>
    private int AV35RepositoryId ;
    private int AV133Sessions_1_Repositoryid ;
    /// <summary>
    /// A1RepId appears in twenty of the twenty-two buffer groups below, in all of them except
    /// P000A7 and P000A8.
    /// </summary>
    private int A1RepId ;
    private int A1084SesOauthTokenExpires ;
    private int A90SesLogAtt ;
    private int W1RepId ;
    private int GX_INS40 ;
    private int W90SesLogAtt ;
    private int W1084SesOauthTokenExpires ;
    private int GX_INS41 ;
    private int GX_INS191 ;
    private int AV108SessionRepId ;
    private int AV155GXV1 ;
    private int AV156GXV2 ;
    private int AV158GXV3 ;
    private int AV159GXV4 ;
    private int AV48Timeout ;
    private int AV129SesOauthTokenExpires ;
    private int AV170GXV5 ;
    private int AV172GXV6 ;
    /// <summary>
    /// A1031SesAppId matches arrays in the P000A9, P000A12, P000A28, P000A33 and P000A37 buffers,
    /// each next to an n1031SesAppId array. A131AppId matches P000A47_A131AppId.
    /// </summary>
    private long A1031SesAppId ;
    private long W1031SesAppId ;
    private long A131AppId ;
    private string AV78OauthToken ;
    private string AV71DeviceId ;
    private string AV20IPAddress ;
    private string AV34RepositoryGUID ;
    private string AV134Sessions_2_Token ;
    private string AV49Token ;
    private string scmdbuf ;
    /// <summary>
    /// A276SesToken appears in nineteen of the buffer groups; it is absent only from P000A7, P000A8
    /// and P000A47.
    /// </summary>
    private string A276SesToken ;
    private string AV54UserGUID ;
    private string AV46String ;
    private string A82SesSts ;
    private string A286UserGUID ;
    private string AV93AuthTypeType ;
    private string A534SesExtToken ;
    private string AV105EventOutput ;
    private string AV75SesRefreshToken ;
    private string A1030SesRefreshToken ;
    private string A1093SesAutTypeName ;
    private string A1043SesDeviceId ;
    private string A84SesIPAdd ;
    private string AV111SesToken ;
    private string W276SesToken ;
    private string W82SesSts ;
    private string W84SesIPAdd ;
    private string W1043SesDeviceId ;
    private string W286UserGUID ;
    private string W534SesExtToken ;
    private string W1030SesRefreshToken ;
    private string Gx_emsg ;
    private string A1118SesLogType ;
    private string A1114SesLogGuid ;
    private string W1114SesLogGuid ;
    private string W1118SesLogType ;
    private string AV73RefreshToken ;
    private string AV47Text ;
    private string AV98SesSts ;
    private string AV106ParentToken ;
    private string AV153Pgmname ;
    private string AV112UserAutTypeName ;
    private string AV97NEW_SesSts ;
    private string AV69WebAppGUID ;
    private string A311AppGUID ;
    private string A867AppCliId ;
    private string GXt_char2 ;
    /// <summary>
    /// The A-prefixed dates match date columns in the buffers, such as A87SesLastAcc and
    /// P000A12_A87SesLastAcc, and the W-prefixed dates repeat them by number and name.
    /// </summary>
    private DateTime AV27Now ;
    private DateTime A94SesEndDate ;
    private DateTime A892SesAppTokenExp ;
    private DateTime A87SesLastAcc ;
    private DateTime A1128SesExtTokenExpires ;
    private DateTime A91SesLogDate ;
    private DateTime A80SesDate ;
    private DateTime W80SesDate ;
    private DateTime W87SesLastAcc ;
    private DateTime W91SesLogDate ;
    private DateTime W892SesAppTokenExp ;
    private DateTime W94SesEndDate ;
    private DateTime A1122SesLogDateTime ;
    private DateTime W1122SesLogDateTime ;
    private DateTime AV100SesLastAcc ;
    private DateTime A546UserBlkLastDate ;
    private DateTime AV24LastAccessTime ;
    private DateTime GXt_dtime3 ;
    private DateTime AV104PasswordTimeOut ;
    private DateTime Gx_date ;
    private DateTime AV17ExpDate ;
    /// <summary>
    /// In this group, each n-prefixed flag shares its number and name with a value field, for
    /// example n286UserGUID with A286UserGUID. The flags are spread among the other booleans.
    /// </summary>
    private bool AV64doCommit ;
    private bool AV77SaveLoginSession ;
    private bool AV80isFromDevice ;
    private bool AV30RealoadSession ;
    private bool AV63CheckAllType ;
    private bool returnInSub ;
    private bool A287SesReload ;
    private bool AV31ReloadSession ;
    private bool AV103isMustChangePassword ;
    private bool AV102CompleteUserDataOK ;
    private bool GXt_boolean1 ;
    private bool n1084SesOauthTokenExpires ;
    private bool n1083SesOauthTokenMaxRenew ;
    private bool n1085SesOauthScope ;
    private bool n892SesAppTokenExp ;
    private bool AV74ReadSessionValidated ;
    private bool n286UserGUID ;
    private bool A59UserIsBlk ;
    private bool A53UserIsAct ;
    private bool A39UserIsDlt ;
    private bool n1031SesAppId ;
    private bool AV96isEventOK ;
    private bool AV109isRevokedSession ;
    private bool AV110isDeleteSession ;
    private bool n1030SesRefreshToken ;
    private bool n1138SesJson ;
    private bool n1129SesExtTokenRefresh ;
    private bool n1128SesExtTokenExpires ;
    private bool n1127SesExtToken3 ;
    private bool n1093SesAutTypeName ;
    private bool n1067SesExtToken2 ;
    private bool n1043SesDeviceId ;
    private bool n85BrwId ;
    private bool n86OpeSysId ;
    private bool W287SesReload ;
    private bool AV117isValidAuthType ;
    private bool n1119SesLogDetail ;
    private bool AV79FinishSession ;
    private bool A1040UserIsDevice ;
    private bool AV76hasError ;
    private bool AV62isTrayLogin ;
    private bool AV19FoundUserLogin ;
    private bool AV11BlockUser ;
    private bool n546UserBlkLastDate ;
    private bool AV123isExternalTokenExpired ;
    private bool AV124isExternalTokenUpdated ;
    private bool AV101SesReload ;
    private bool AV9isSessionExist ;
    private bool AV42SessionIsValid ;
    private bool n867AppCliId ;
    /// <summary>
    /// This second group of strings is declared apart from the first. Several of them, such as
    /// A1138SesJson and A93SesSharedData, match columns in the buffers below.
    /// </summary>
    private string AV18ExternalToken ;
    private string A1138SesJson ;
    private string A1127SesExtToken3 ;
    private string A93SesSharedData ;
    private string A1119SesLogDetail ;
    private string W1119SesLogDetail ;
    private string AV126SesExtToken3 ;
    private string AV8CurrentURL ;
    private string A1085SesOauthScope ;
    private string A339SesLastURL ;
    private string A1129SesExtTokenRefresh ;
    private string A1067SesExtToken2 ;
    private string A502SesLogin ;
    private string A83SesURL ;
    private string W502SesLogin ;
    private string W83SesURL ;
    private string W339SesLastURL ;
    private string W1067SesExtToken2 ;
    private string W1085SesOauthScope ;
    private string A95SesAttUserLog ;
    private string W95SesAttUserLog ;
    private string AV120RedirIPServerOauthURL ;
    private string AV125SesExtToken2 ;
    private IGxSession AV59WebSession ;
    /// <summary>
    /// dsGAM and dsDefault are set in both constructors from the context's GAM and Default data
    /// stores.
    /// </summary>
    private IGxDataStore dsGAM ;
    private IGxDataStore dsDefault ;
    /// <summary>
    /// This field has the same name as the ref parameter of the entry points. Inside execute and
    /// executeUdp the parameter hides it, so the assignments there go to the parameter and not to
    /// this field.
    /// </summary>
    private SdtSessionSDT aP2_Session ;
    /// <summary>
    /// pr_default and pr_gam are providers declared here, and the constructors do not assign either
    /// of them.
    /// </summary>
    private IDataStoreProvider pr_default ;
    /// <summary>
    /// Query result buffers. Each P000A prefix groups parallel arrays, one array per column, with
    /// an n-prefixed bool array next to each column that has a matching n-field.
    /// </summary>
    private string[] P000A2_A276SesToken ;
    private int[] P000A2_A1RepId ;
    private bool[] P000A2_A287SesReload ;
    /// <summary>
    /// P000A7 and P000A8 declare identical arrays: UserGUID with its n-flag, UserIsBlk, UserIsAct
    /// and UserIsDlt.
    /// </summary>
    private string[] P000A7_A286UserGUID ;
    private bool[] P000A7_n286UserGUID ;
    private bool[] P000A7_A59UserIsBlk ;
    private bool[] P000A7_A53UserIsAct ;
    private bool[] P000A7_A39UserIsDlt ;
    private string[] P000A8_A286UserGUID ;
    private bool[] P000A8_n286UserGUID ;
    private bool[] P000A8_A59UserIsBlk ;
    private bool[] P000A8_A53UserIsAct ;
    private bool[] P000A8_A39UserIsDlt ;
    private int[] P000A9_A1RepId ;
    private string[] P000A9_A534SesExtToken ;
    private string[] P000A9_A82SesSts ;
    private short[] P000A9_A259SesType ;
    private string[] P000A9_A286UserGUID ;
    private bool[] P000A9_n286UserGUID ;
    private string[] P000A9_A276SesToken ;
    private long[] P000A9_A1031SesAppId ;
    private bool[] P000A9_n1031SesAppId ;
    private int[] P000A10_A1RepId ;
    private string[] P000A10_A534SesExtToken ;
    private string[] P000A10_A82SesSts ;
    private short[] P000A10_A259SesType ;
    private string[] P000A10_A286UserGUID ;
    private bool[] P000A10_n286UserGUID ;
    private string[] P000A10_A276SesToken ;
    /// <summary>
    /// P000A12 has the widest column set of all the groups, with thirty-three value arrays covering
    /// most session columns.
    /// </summary>
    private string[] P000A12_A1030SesRefreshToken ;
    private bool[] P000A12_n1030SesRefreshToken ;
    private DateTime[] P000A12_A892SesAppTokenExp ;
    private bool[] P000A12_n892SesAppTokenExp ;
    private string[] P000A12_A534SesExtToken ;
    private string[] P000A12_A339SesLastURL ;
    private bool[] P000A12_A287SesReload ;
    private DateTime[] P000A12_A94SesEndDate ;
    private DateTime[] P000A12_A87SesLastAcc ;
    private string[] P000A12_A82SesSts ;
    private string[] P000A12_A276SesToken ;
    private string[] P000A12_A1138SesJson ;
    private bool[] P000A12_n1138SesJson ;
    private string[] P000A12_A1129SesExtTokenRefresh ;
    private bool[] P000A12_n1129SesExtTokenRefresh ;
    private DateTime[] P000A12_A1128SesExtTokenExpires ;
    private bool[] P000A12_n1128SesExtTokenExpires ;
    private string[] P000A12_A1127SesExtToken3 ;
    private bool[] P000A12_n1127SesExtToken3 ;
    private string[] P000A12_A1085SesOauthScope ;
    private bool[] P000A12_n1085SesOauthScope ;
    private int[] P000A12_A1084SesOauthTokenExpires ;
    private bool[] P000A12_n1084SesOauthTokenExpires ;
    private short[] P000A12_A1083SesOauthTokenMaxRenew ;
    private bool[] P000A12_n1083SesOauthTokenMaxRenew ;
    private string[] P000A12_A1093SesAutTypeName ;
    private bool[] P000A12_n1093SesAutTypeName ;
    private string[] P000A12_A1067SesExtToken2 ;
    private bool[] P000A12_n1067SesExtToken2 ;
    private string[] P000A12_A1043SesDeviceId ;
    private bool[] P000A12_n1043SesDeviceId ;
    private long[] P000A12_A1031SesAppId ;
    private bool[] P000A12_n1031SesAppId ;
    private string[] P000A12_A286UserGUID ;
    private bool[] P000A12_n286UserGUID ;
    private string[] P000A12_A502SesLogin ;
    private short[] P000A12_A85BrwId ;
    private bool[] P000A12_n85BrwId ;
    private string[] P000A12_A93SesSharedData ;
    private DateTime[] P000A12_A91SesLogDate ;
    private int[] P000A12_A90SesLogAtt ;
    private short[] P000A12_A275SesTimeOut ;
    private short[] P000A12_A86OpeSysId ;
    private bool[] P000A12_n86OpeSysId ;
    private string[] P000A12_A84SesIPAdd ;
    private string[] P000A12_A83SesURL ;
    private short[] P000A12_A259SesType ;
    private DateTime[] P000A12_A80SesDate ;
    private int[] P000A12_A1RepId ;
    /// <summary>
    /// P000A14 reads A96SesAttQtyLog and A95SesAttUserLog, keyed by the same repository and token
    /// pair that most groups carry.
    /// </summary>
    private int[] P000A14_A1RepId ;
    private string[] P000A14_A276SesToken ;
    private short[] P000A14_A96SesAttQtyLog ;
    private string[] P000A14_A95SesAttUserLog ;
    /// <summary>
    /// P000A16 reads log columns: the detail with its n-flag, the type, the date-time and the log
    /// GUID.
    /// </summary>
    private int[] P000A16_A1RepId ;
    private string[] P000A16_A276SesToken ;
    private string[] P000A16_A1119SesLogDetail ;
    private bool[] P000A16_n1119SesLogDetail ;
    private string[] P000A16_A1118SesLogType ;
    private DateTime[] P000A16_A1122SesLogDateTime ;
    private string[] P000A16_A1114SesLogGuid ;
    private string[] P000A18_A276SesToken ;
    private int[] P000A18_A1RepId ;
    private string[] P000A23_A276SesToken ;
    private bool[] P000A23_A1040UserIsDevice ;
    private string[] P000A23_A82SesSts ;
    private int[] P000A23_A1RepId ;
    private string[] P000A23_A534SesExtToken ;
    private string[] P000A23_A286UserGUID ;
    private bool[] P000A23_n286UserGUID ;
    private string[] P000A24_A276SesToken ;
    private int[] P000A24_A1RepId ;
    private string[] P000A24_A534SesExtToken ;
    private string[] P000A24_A286UserGUID ;
    private bool[] P000A24_n286UserGUID ;
    private string[] P000A25_A1067SesExtToken2 ;
    private bool[] P000A25_n1067SesExtToken2 ;
    private int[] P000A25_A1RepId ;
    private string[] P000A25_A276SesToken ;
    private string[] P000A28_A276SesToken ;
    private int[] P000A28_A1RepId ;
    private short[] P000A28_A259SesType ;
    private string[] P000A28_A82SesSts ;
    private string[] P000A28_A1030SesRefreshToken ;
    private bool[] P000A28_n1030SesRefreshToken ;
    private DateTime[] P000A28_A87SesLastAcc ;
    private short[] P000A28_A275SesTimeOut ;
    private DateTime[] P000A28_A892SesAppTokenExp ;
    private bool[] P000A28_n892SesAppTokenExp ;
    private string[] P000A28_A84SesIPAdd ;
    private DateTime[] P000A28_A80SesDate ;
    private string[] P000A28_A83SesURL ;
    private string[] P000A28_A1043SesDeviceId ;
    private bool[] P000A28_n1043SesDeviceId ;
    private short[] P000A28_A85BrwId ;
    private bool[] P000A28_n85BrwId ;
    private short[] P000A28_A86OpeSysId ;
    private bool[] P000A28_n86OpeSysId ;
    private string[] P000A28_A339SesLastURL ;
    private int[] P000A28_A90SesLogAtt ;
    private DateTime[] P000A28_A91SesLogDate ;
    private string[] P000A28_A1093SesAutTypeName ;
    private bool[] P000A28_n1093SesAutTypeName ;
    private string[] P000A28_A1067SesExtToken2 ;
    private bool[] P000A28_n1067SesExtToken2 ;
    private string[] P000A28_A1127SesExtToken3 ;
    private bool[] P000A28_n1127SesExtToken3 ;
    private DateTime[] P000A28_A1128SesExtTokenExpires ;
    private bool[] P000A28_n1128SesExtTokenExpires ;
    private string[] P000A28_A1129SesExtTokenRefresh ;
    private bool[] P000A28_n1129SesExtTokenRefresh ;
    private long[] P000A28_A1031SesAppId ;
    private bool[] P000A28_n1031SesAppId ;
    private string[] P000A28_A1085SesOauthScope ;
    private bool[] P000A28_n1085SesOauthScope ;
    private bool[] P000A28_A287SesReload ;
    private string[] P000A28_A286UserGUID ;
    private bool[] P000A28_n286UserGUID ;
    private string[] P000A34_A276SesToken ;
    private int[] P000A34_A1RepId ;
    private string[] P000A33_A82SesSts ;
    private short[] P000A33_A259SesType ;
    private string[] P000A33_A286UserGUID ;
    private bool[] P000A33_n286UserGUID ;
    private int[] P000A33_A1RepId ;
    private DateTime[] P000A33_A892SesAppTokenExp ;
    private bool[] P000A33_n892SesAppTokenExp ;
    private string[] P000A33_A1030SesRefreshToken ;
    private bool[] P000A33_n1030SesRefreshToken ;
    private DateTime[] P000A33_A94SesEndDate ;
    private DateTime[] P000A33_A87SesLastAcc ;
    private string[] P000A33_A276SesToken ;
    private DateTime[] P000A33_A80SesDate ;
    private string[] P000A33_A83SesURL ;
    private string[] P000A33_A84SesIPAdd ;
    private string[] P000A33_A1043SesDeviceId ;
    private bool[] P000A33_n1043SesDeviceId ;
    private short[] P000A33_A85BrwId ;
    private bool[] P000A33_n85BrwId ;
    private short[] P000A33_A86OpeSysId ;
    private bool[] P000A33_n86OpeSysId ;
    private string[] P000A33_A339SesLastURL ;
    private int[] P000A33_A90SesLogAtt ;
    private DateTime[] P000A33_A91SesLogDate ;
    private string[] P000A33_A1093SesAutTypeName ;
    private bool[] P000A33_n1093SesAutTypeName ;
    private string[] P000A33_A1067SesExtToken2 ;
    private bool[] P000A33_n1067SesExtToken2 ;
    private string[] P000A33_A1127SesExtToken3 ;
    private bool[] P000A33_n1127SesExtToken3 ;
    private DateTime[] P000A33_A1128SesExtTokenExpires ;
    private bool[] P000A33_n1128SesExtTokenExpires ;
    private string[] P000A33_A1129SesExtTokenRefresh ;
    private bool[] P000A33_n1129SesExtTokenRefresh ;
    private long[] P000A33_A1031SesAppId ;
    private bool[] P000A33_n1031SesAppId ;
    private string[] P000A33_A1085SesOauthScope ;
    private bool[] P000A33_n1085SesOauthScope ;
    private string[] P000A37_A82SesSts ;
    private short[] P000A37_A259SesType ;
    private string[] P000A37_A276SesToken ;
    private int[] P000A37_A1RepId ;
    private DateTime[] P000A37_A892SesAppTokenExp ;
    private bool[] P000A37_n892SesAppTokenExp ;
    private DateTime[] P000A37_A87SesLastAcc ;
    private DateTime[] P000A37_A80SesDate ;
    private string[] P000A37_A83SesURL ;
    private string[] P000A37_A84SesIPAdd ;
    private string[] P000A37_A1043SesDeviceId ;
    private bool[] P000A37_n1043SesDeviceId ;
    private short[] P000A37_A85BrwId ;
    private bool[] P000A37_n85BrwId ;
    private short[] P000A37_A86OpeSysId ;
    private bool[] P000A37_n86OpeSysId ;
    private string[] P000A37_A339SesLastURL ;
    private int[] P000A37_A90SesLogAtt ;
    private DateTime[] P000A37_A91SesLogDate ;
    private string[] P000A37_A1093SesAutTypeName ;
    private bool[] P000A37_n1093SesAutTypeName ;
    private string[] P000A37_A1067SesExtToken2 ;
    private bool[] P000A37_n1067SesExtToken2 ;
    private string[] P000A37_A1127SesExtToken3 ;
    private bool[] P000A37_n1127SesExtToken3 ;
    private DateTime[] P000A37_A1128SesExtTokenExpires ;
    private bool[] P000A37_n1128SesExtTokenExpires ;
    private string[] P000A37_A1129SesExtTokenRefresh ;
    private bool[] P000A37_n1129SesExtTokenRefresh ;
    private string[] P000A37_A1030SesRefreshToken ;
    private bool[] P000A37_n1030SesRefreshToken ;
    private long[] P000A37_A1031SesAppId ;
    private bool[] P000A37_n1031SesAppId ;
    private string[] P000A37_A1085SesOauthScope ;
    private bool[] P000A37_n1085SesOauthScope ;
    private bool[] P000A37_A287SesReload ;
    private DateTime[] P000A37_A94SesEndDate ;
    /// <summary>
    /// Besides P000A12, P000A45 is the only group that reads A93SesSharedData.
    /// </summary>
    private string[] P000A45_A276SesToken ;
    private int[] P000A45_A1RepId ;
    private string[] P000A45_A93SesSharedData ;
    /// <summary>
    /// P000A47 reads application columns instead of session or user columns: A311AppGUID, A131AppId
    /// and A867AppCliId with its n-flag.
    /// </summary>
    private string[] P000A47_A311AppGUID ;
    private int[] P000A47_A1RepId ;
    private long[] P000A47_A131AppId ;
    private string[] P000A47_A867AppCliId ;
    private bool[] P000A47_n867AppCliId ;
    private string[] P000A49_A276SesToken ;
    private int[] P000A49_A1RepId ;
    private string[] P000A48_A84SesIPAdd ;
    private DateTime[] P000A48_A94SesEndDate ;
    private short[] P000A48_A259SesType ;
    private string[] P000A48_A286UserGUID ;
    private bool[] P000A48_n286UserGUID ;
    private int[] P000A48_A1RepId ;
    private string[] P000A48_A82SesSts ;
    private string[] P000A48_A276SesToken ;
    private string[] P000A52_A276SesToken ;
    private int[] P000A52_A1RepId ;
    private string[] P000A51_A276SesToken ;
    private DateTime[] P000A51_A94SesEndDate ;
    private short[] P000A51_A259SesType ;
    private string[] P000A51_A286UserGUID ;
    private bool[] P000A51_n286UserGUID ;
    private int[] P000A51_A1RepId ;
    private string[] P000A51_A82SesSts ;
    /// <summary>
    /// Written only by executeUdp. execute and executeSubmit write their out parameter instead.
    /// </summary>
    private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
    private IDataStoreProvider pr_gam ;
    /// <summary>
    /// This is the collection the synchronous callers receive. Each entry point replaces it with a
    /// new collection before initialize runs.
    /// </summary>
    private GXBaseCollection<SdtErrorSDT> AV15Errors ;
    /// <summary>
    /// AV16Errors2 and AV121RefreshErrors are separate from AV15Errors, so their contents reach a
    /// caller only if they are copied into AV15Errors.
    /// </summary>
    private GXBaseCollection<SdtErrorSDT> AV16Errors2 ;
    private GXBaseCollection<SdtErrorSDT> AV121RefreshErrors ;
    private GXBaseCollection<SdtRoleSDT> AV37Roles ;
    /// <summary>
    /// Assigned from the first argument of each entry point.
    /// </summary>
    private SdtCacheRepository AV13CacheRepository ;
    private SdtCacheRepository_Authentication AV113AuthenticationType ;
    private GeneXus.Core.genexus.client.SdtClientInformation AV70ClientInformation ;
    private SdtCacheConnectionCli AV86ConnectionCli ;
    private SdtErrorSDT AV14Error ;
    private SdtExecuteEventSubscriptions_IN AV95ExecuteEventSubscriptions_IN ;
    private SdtGAMExternalAuthenticatinInputSDT AV116GAMExternalAuthenticatinInputSDT ;
    private SdtGAMGetRememberUser_Out AV94GAMGetRememberUser_Out ;
    /// <summary>
    /// Holds the caller's session object from entry until it is copied back out to the ref
    /// parameter.
    /// </summary>
    private SdtSessionSDT AV39Session ;
    private SdtSessionSDT AV107SessionTmp ;
    private SdtSessionSDT_LoginRetry AV25LoginAttempt ;
    private SdtUserSDT AV52User ;
    private SdtSecurityPolicySDT AV38SecurityPolicy ;
    private SdtSessionRoleSDT AV60RoleItem ;
    private SdtLoginTmpParSDT AV118LoginTmpPar ;
    private SdtGAMExternalAuthenticationOutputSDT AV127GAMExternalAuthenticationOutput ;
    private SdtRoleSDT AV36Role ;
    /// <summary>
    /// Assigned from the second argument of each entry point. No entry point copies it back out.
    /// </summary>
    private SdtAPISessionParSDT AV43SessionPar ;
    private SdtValidRequiredDataParSDT AV122ValidRequiredDataPar ;
    private SdtWebSessionGAMRemoteSDT AV88WSGAMRemote ;
    #endregion
  }
}
