/*
 * Sets up a procedure object that takes a cache repository, session parameters and a session
 * object, and hands back the session together with a collection of errors. A caller builds it with
 * a context and then calls execute, or executeUdp, which returns the errors directly. execute
 * stores the arguments in fields, runs initialize to reset working state and build the data
 * stores, runs executePrivate, and then copies the session and the errors back out. initialize
 * creates one-element arrays and registers them, in a fixed positional order, with the pr_default
 * provider. pr_gam is built on gamsessionapi__gam, a helper that defines no cursors and reports
 * its store name as GAM. All working state lives in instance fields, so calls made on the same
 * instance share and overwrite that state.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using GeneXus.Security;
namespace GeneXus.Security.API
{
	public partial class gamsessionapi : GeneXus.Procedure.GXProcedure
	{
		/// <summary>
		/// Keeps the caller's context. The SDTs, collections and data store providers that
		/// initialize creates are all built with it, and so are the web session lookup and the date
		/// lookup.
		/// </summary>
		public gamsessionapi( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// The ref parameter lets the caller's variable end up pointing at whatever AV39Session
		/// holds after executePrivate, so a replaced session object reaches the caller. aP3_Errors
		/// is assigned on every normal return, so callers always get a collection object and not an
		/// unassigned reference.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 SdtAPISessionParSDT aP1_SessionPar ,
							 ref SdtSessionSDT aP2_Session ,
							 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV13CacheRepository = aP0_CacheRepository;
			this.AV43SessionPar = aP1_SessionPar;
			this.AV39Session = aP2_Session;
			// initialize replaces this collection on its first line. The collection the caller
			// finally receives is therefore the one initialize creates, in whatever state it is in
			// after executePrivate has run.
			this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// Must run after the three arguments are stored and before executePrivate. initialize
			// does not assign AV13CacheRepository, AV43SessionPar or AV39Session, so the stored
			// arguments survive it. It also creates the buffers and both providers, and none of
			// them exist before this call.
			initialize();
			executePrivate();
			// These copies happen only after executePrivate returns. If it throws, these lines
			// never run, so neither the ref session nor the out errors are written back here.
			aP2_Session=this.AV39Session;
			aP3_Errors=this.AV15Errors;
		}

		/// <summary>
		/// Same work as execute, but it returns the error collection as the method result instead
		/// of through an out parameter.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
														 SdtAPISessionParSDT aP1_SessionPar ,
														 ref SdtSessionSDT aP2_Session )
		{
			// The out target here is the aP3_Errors field, not a local variable. After execute
			// finishes, that field and AV15Errors refer to the same collection, and that
			// collection is what gets returned.
			execute(aP0_CacheRepository, aP1_SessionPar, ref aP2_Session, out aP3_Errors);
			return AV15Errors ;
		}

		/// <summary>
		/// Resets the string, DateTime, SDT and collection fields to fixed starting values. Strings
		/// become empty, dates become DateTime.MinValue, SDTs and collections become new instances,
		/// and each buffer array gets a single element. Because execute calls this on every run,
		/// those fields never carry values from an earlier call on the same instance into
		/// executePrivate. Fields of type short, int, long and bool are not assigned here.
		/// </summary>
		public override void initialize( )
		{
			AV15Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>(context, "ErrorSDT", "genexus.security") ;
			AV20IPAddress = "" ;
			AV27Now = (DateTime)(DateTime.MinValue) ;
			AV8CurrentURL = "" ;
			AV78OauthToken = "" ;
			AV132AppClientID = "" ;
			AV71DeviceId = "" ;
			AV70ClientInformation = new GeneXus.Core.genexus.client.SdtClientInformation(context);
			AV52User = new SdtUserSDT(context);
			AV49Token = "" ;
			AV14Error = new SdtErrorSDT(context);
			AV139SesSharedData = "" ;
			// The role collection is created with an empty namespace string. The error collections
			// use genexus.security instead.
			AV37Roles = new GeneXus.Utils.GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "");
			AV54UserGUID = "" ;
			AV146OneTimePasswordSDT = new SdtOneTimePasswordSDT(context);
			AV149GAMGetSessionFromDBValid_SDT = new SdtGAMGetSessionFromDBValid_SDT(context);
			AV148GAMGetSessionFromDBForeach_SDT = new SdtGAMGetSessionFromDBForeach_SDT(context);
			AV150GAMGetSessionFromDBOutput_SDT = new SdtGAMGetSessionFromDBOutput_SDT(context);
			GXt_SdtSessionSDT4 = new SdtSessionSDT(context);
			AV134GAMGetUserDataValid_SDT = new SdtGAMGetUserDataValid_SDT(context);
			AV144AccessToken = "" ;
			AV16Errors2 = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>(context, "ErrorSDT", "genexus.security") ;
			AV95ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
			AV105EventOutput = "" ;
			AV159Sessions_2_token = "" ;
			A94SesEndDate = (DateTime)(DateTime.MinValue) ;
			A87SesLastAcc = (DateTime)(DateTime.MinValue) ;
			AV104PasswordTimeOut = (DateTime)(DateTime.MinValue) ;
			Gx_date = DateTime.MinValue ;
			AV38SecurityPolicy = new SdtSecurityPolicySDT(context);
			A1085SesOauthScope = "" ;
			A892SesAppTokenExp = (DateTime)(DateTime.MinValue) ;
			AV75SesRefreshToken = "" ;
			scmdbuf = "" ;
			// From here on, each array holds exactly one element and is later passed to
			// pr_default. String arrays start as {""}, DateTime arrays as {DateTime.MinValue} and
			// bool arrays as {false}.
			P000A4_A1030SesRefreshToken = new string[] {""} ;
			P000A4_n1030SesRefreshToken = new bool[] {false} ;
			P000A4_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
			P000A4_n892SesAppTokenExp = new bool[] {false} ;
			P000A4_A339SesLastURL = new string[] {""} ;
			P000A4_A287SesReload = new bool[] {false} ;
			P000A4_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			P000A4_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
			P000A4_A82SesSts = new string[] {""} ;
			P000A4_A276SesToken = new string[] {""} ;
			P000A4_A1139SesEndedByOtherLogin = new bool[] {false} ;
			P000A4_n1139SesEndedByOtherLogin = new bool[] {false} ;
			P000A4_A1152SesOTPExpire = new DateTime[] {DateTime.MinValue} ;
			P000A4_n1152SesOTPExpire = new bool[] {false} ;
			P000A4_A1150SesOTP = new string[] {""} ;
			P000A4_n1150SesOTP = new bool[] {false} ;
			P000A4_A1151SesIdToken = new string[] {""} ;
			P000A4_n1151SesIdToken = new bool[] {false} ;
			P000A4_A1138SesJson = new string[] {""} ;
			P000A4_n1138SesJson = new bool[] {false} ;
			P000A4_A1129SesExtTokenRefresh = new string[] {""} ;
			P000A4_n1129SesExtTokenRefresh = new bool[] {false} ;
			P000A4_A1128SesExtTokenExpires = new DateTime[] {DateTime.MinValue} ;
			P000A4_n1128SesExtTokenExpires = new bool[] {false} ;
			P000A4_A1127SesExtToken3 = new string[] {""} ;
			P000A4_n1127SesExtToken3 = new bool[] {false} ;
			P000A4_A1085SesOauthScope = new string[] {""} ;
			P000A4_n1085SesOauthScope = new bool[] {false} ;
			// new int[1] yields {0}, which is the element's default value. The numeric buffers use
			// this shorter form in place of an initializer list and end up in the same starting
			// state.
			P000A4_A1084SesOauthTokenExpires = new int[1] ;
			P000A4_n1084SesOauthTokenExpires = new bool[] {false} ;
			P000A4_A1083SesOauthTokenMaxRenew = new short[1] ;
			P000A4_n1083SesOauthTokenMaxRenew = new bool[] {false} ;
			P000A4_A1093SesAutTypeName = new string[] {""} ;
			P000A4_n1093SesAutTypeName = new bool[] {false} ;
			P000A4_A1067SesExtToken2 = new string[] {""} ;
			P000A4_n1067SesExtToken2 = new bool[] {false} ;
			P000A4_A1043SesDeviceId = new string[] {""} ;
			P000A4_n1043SesDeviceId = new bool[] {false} ;
			P000A4_A1031SesAppId = new long[1] ;
			P000A4_n1031SesAppId = new bool[] {false} ;
			P000A4_A286UserGUID = new string[] {""} ;
			P000A4_n286UserGUID = new bool[] {false} ;
			P000A4_A534SesExtToken = new string[] {""} ;
			P000A4_A502SesLogin = new string[] {""} ;
			P000A4_A85BrwId = new short[1] ;
			P000A4_n85BrwId = new bool[] {false} ;
			P000A4_A93SesSharedData = new string[] {""} ;
			P000A4_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
			P000A4_A90SesLogAtt = new int[1] ;
			P000A4_A275SesTimeOut = new short[1] ;
			P000A4_A86OpeSysId = new short[1] ;
			P000A4_n86OpeSysId = new bool[] {false} ;
			P000A4_A84SesIPAdd = new string[] {""} ;
			P000A4_A83SesURL = new string[] {""} ;
			P000A4_A259SesType = new short[1] ;
			P000A4_A80SesDate = new DateTime[] {DateTime.MinValue} ;
			P000A4_A1RepId = new int[1] ;
			A1030SesRefreshToken = "" ;
			A339SesLastURL = "" ;
			A82SesSts = "" ;
			A276SesToken = "" ;
			A1152SesOTPExpire = (DateTime)(DateTime.MinValue) ;
			A1150SesOTP = "" ;
			A1151SesIdToken = "" ;
			A1138SesJson = "" ;
			A1129SesExtTokenRefresh = "" ;
			A1128SesExtTokenExpires = (DateTime)(DateTime.MinValue) ;
			A1127SesExtToken3 = "" ;
			A1093SesAutTypeName = "" ;
			A1067SesExtToken2 = "" ;
			A1043SesDeviceId = "" ;
			A286UserGUID = "" ;
			A534SesExtToken = "" ;
			A502SesLogin = "" ;
			A93SesSharedData = "" ;
			A91SesLogDate = (DateTime)(DateTime.MinValue) ;
			A84SesIPAdd = "" ;
			A83SesURL = "" ;
			A80SesDate = (DateTime)(DateTime.MinValue) ;
			AV111SesToken = "" ;
			W276SesToken = "" ;
			W502SesLogin = "" ;
			W80SesDate = (DateTime)(DateTime.MinValue) ;
			W82SesSts = "" ;
			W83SesURL = "" ;
			W84SesIPAdd = "" ;
			W1043SesDeviceId = "" ;
			W286UserGUID = "" ;
			W87SesLastAcc = (DateTime)(DateTime.MinValue) ;
			W339SesLastURL = "" ;
			W91SesLogDate = (DateTime)(DateTime.MinValue) ;
			W534SesExtToken = "" ;
			W1067SesExtToken2 = "" ;
			W1030SesRefreshToken = "" ;
			W892SesAppTokenExp = (DateTime)(DateTime.MinValue) ;
			W1085SesOauthScope = "" ;
			W94SesEndDate = (DateTime)(DateTime.MinValue) ;
			AV135GAMSessionJSON_SDT = new SdtGAMSessionJSON_SDT(context);
			AV154MasterAuthRepositoryGUID = "" ;
			AV113AuthenticationType = new SdtCacheRepository_Authentication(context);
			P000A4_n94SesEndDate = new bool[] {false} ;
			Gx_emsg = "" ;
			P000A6_A1RepId = new int[1] ;
			P000A6_A276SesToken = new string[] {""} ;
			P000A6_A96SesAttQtyLog = new short[1] ;
			P000A6_A95SesAttUserLog = new string[] {""} ;
			A95SesAttUserLog = "" ;
			W95SesAttUserLog = "" ;
			P000A8_A1RepId = new int[1] ;
			P000A8_A276SesToken = new string[] {""} ;
			P000A8_A1119SesLogDetail = new string[] {""} ;
			P000A8_n1119SesLogDetail = new bool[] {false} ;
			P000A8_A1118SesLogType = new string[] {""} ;
			P000A8_A1122SesLogDateTime = new DateTime[] {DateTime.MinValue} ;
			P000A8_A1114SesLogGuid = new string[] {""} ;
			A1119SesLogDetail = "" ;
			A1118SesLogType = "" ;
			A1122SesLogDateTime = (DateTime)(DateTime.MinValue) ;
			A1114SesLogGuid = "" ;
			W1114SesLogGuid = "" ;
			W1122SesLogDateTime = (DateTime)(DateTime.MinValue) ;
			W1118SesLogType = "" ;
			W1119SesLogDetail = "" ;
			P000A10_A276SesToken = new string[] {""} ;
			P000A10_A1RepId = new int[1] ;
			AV100SesLastAcc = (DateTime)(DateTime.MinValue) ;
			AV73RefreshToken = "" ;
			AV47Text = "" ;
			AV98SesSts = "" ;
			AV106ParentToken = "" ;
			P000A15_A276SesToken = new string[] {""} ;
			P000A15_A1040UserIsDevice = new bool[] {false} ;
			P000A15_A82SesSts = new string[] {""} ;
			P000A15_A1RepId = new int[1] ;
			P000A15_A534SesExtToken = new string[] {""} ;
			P000A15_A286UserGUID = new string[] {""} ;
			P000A15_n286UserGUID = new bool[] {false} ;
			AV170Pgmname = "" ;
			AV25LoginAttempt = new SdtSessionSDT_LoginRetry(context);
			AV175Userlogin_3_cacherepository = new SdtCacheRepository(context);
			AV176Userlogin_4_auttypename = "" ;
			AV177Userlogin_5_username = "" ;
			A437UserNameSpace = "" ;
			A40UserName = "" ;
			A41UserEMail = "" ;
			A358UserAutTypeName = "" ;
			P000A16_A59UserIsBlk = new bool[] {false} ;
			P000A16_A53UserIsAct = new bool[] {false} ;
			P000A16_A286UserGUID = new string[] {""} ;
			P000A16_n286UserGUID = new bool[] {false} ;
			P000A16_A39UserIsDlt = new bool[] {false} ;
			P000A16_A1040UserIsDevice = new bool[] {false} ;
			P000A16_A41UserEMail = new string[] {""} ;
			P000A16_A40UserName = new string[] {""} ;
			P000A16_A358UserAutTypeName = new string[] {""} ;
			P000A16_A437UserNameSpace = new string[] {""} ;
			P000A16_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			P000A16_n546UserBlkLastDate = new bool[] {false} ;
			A546UserBlkLastDate = (DateTime)(DateTime.MinValue) ;
			// Reads the session from the context each time initialize runs. Each execute call
			// therefore picks up the context's current session rather than one captured when the
			// object was built.
			AV59WebSession = context.GetSession();
			AV130AuthType = new SdtAuthenticationTypeGenericSDT(context);
			P000A18_A259SesType = new short[1] ;
			P000A18_A82SesSts = new string[] {""} ;
			P000A18_A286UserGUID = new string[] {""} ;
			P000A18_n286UserGUID = new bool[] {false} ;
			P000A18_A534SesExtToken = new string[] {""} ;
			P000A18_A1RepId = new int[1] ;
			P000A18_A276SesToken = new string[] {""} ;
			AV94GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context);
			AV46String = "" ;
			GXt_SdtAuthenticationTypeGenericSDT7 = new SdtAuthenticationTypeGenericSDT(context);
			P000A19_A259SesType = new short[1] ;
			P000A19_A82SesSts = new string[] {""} ;
			P000A19_A286UserGUID = new string[] {""} ;
			P000A19_n286UserGUID = new bool[] {false} ;
			P000A19_A534SesExtToken = new string[] {""} ;
			P000A19_A1RepId = new int[1] ;
			P000A19_A276SesToken = new string[] {""} ;
			AV34RepositoryGUID = "" ;
			GXt_SdtUserSDT5 = new SdtUserSDT(context);
			AV133Application = new SdtApplicationSDT(context);
			AV107SessionTmp = new SdtSessionSDT(context);
			P000A23_A84SesIPAdd = new string[] {""} ;
			P000A23_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			P000A23_A259SesType = new short[1] ;
			P000A23_A286UserGUID = new string[] {""} ;
			P000A23_n286UserGUID = new bool[] {false} ;
			P000A23_A1RepId = new int[1] ;
			P000A23_A82SesSts = new string[] {""} ;
			P000A23_A1139SesEndedByOtherLogin = new bool[] {false} ;
			P000A23_n1139SesEndedByOtherLogin = new bool[] {false} ;
			P000A23_A276SesToken = new string[] {""} ;
			P000A25_A276SesToken = new string[] {""} ;
			P000A25_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			P000A25_A259SesType = new short[1] ;
			P000A25_A286UserGUID = new string[] {""} ;
			P000A25_n286UserGUID = new bool[] {false} ;
			P000A25_A1RepId = new int[1] ;
			P000A25_A82SesSts = new string[] {""} ;
			P000A25_A1139SesEndedByOtherLogin = new bool[] {false} ;
			P000A25_n1139SesEndedByOtherLogin = new bool[] {false} ;
			GXt_char1 = "" ;
			P000A27_A287SesReload = new bool[] {false} ;
			P000A27_A82SesSts = new string[] {""} ;
			P000A27_A276SesToken = new string[] {""} ;
			P000A27_A1RepId = new int[1] ;
			// pr_gam gets an empty buffer list because its helper, gamsessionapi__gam, defines no
			// cursors.
			pr_gam = new DataStoreProvider(context, new gamsessionapi__gam(),
				new Object[][] {
				}
			);
			// The inner arrays are positional. There are 26 entries: the third binds the P000A4
			// buffers, the fifth P000A6, the seventh P000A8, the ninth P000A10, the fourteenth
			// P000A15, the fifteenth P000A16, the seventeenth and eighteenth P000A18 and P000A19,
			// the twenty-second P000A23, the twenty-fourth P000A25 and the last P000A27. Empty
			// arrays fill the remaining positions. Inserting or removing an entry shifts every
			// later binding, and the order of buffers within an entry is also positional.
			pr_default = new DataStoreProvider(context, new gamsessionapi__default(),
				new Object[][] {
					new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P000A4_A1030SesRefreshToken, P000A4_n1030SesRefreshToken, P000A4_A892SesAppTokenExp, P000A4_n892SesAppTokenExp, P000A4_A339SesLastURL, P000A4_A287SesReload, P000A4_A94SesEndDate, P000A4_A87SesLastAcc, P000A4_A82SesSts, P000A4_A276SesToken,
					P000A4_A1139SesEndedByOtherLogin, P000A4_n1139SesEndedByOtherLogin, P000A4_A1152SesOTPExpire, P000A4_n1152SesOTPExpire, P000A4_A1150SesOTP, P000A4_n1150SesOTP, P000A4_A1151SesIdToken, P000A4_n1151SesIdToken, P000A4_A1138SesJson, P000A4_n1138SesJson,
					P000A4_A1129SesExtTokenRefresh, P000A4_n1129SesExtTokenRefresh, P000A4_A1128SesExtTokenExpires, P000A4_n1128SesExtTokenExpires, P000A4_A1127SesExtToken3, P000A4_n1127SesExtToken3, P000A4_A1085SesOauthScope, P000A4_n1085SesOauthScope, P000A4_A1084SesOauthTokenExpires, P000A4_n1084SesOauthTokenExpires,
					P000A4_A1083SesOauthTokenMaxRenew, P000A4_n1083SesOauthTokenMaxRenew, P000A4_A1093SesAutTypeName, P000A4_n1093SesAutTypeName, P000A4_A1067SesExtToken2, P000A4_n1067SesExtToken2, P000A4_A1043SesDeviceId, P000A4_n1043SesDeviceId, P000A4_A1031SesAppId, P000A4_n1031SesAppId,
					P000A4_A286UserGUID, P000A4_n286UserGUID, P000A4_A534SesExtToken, P000A4_A502SesLogin, P000A4_A85BrwId, P000A4_n85BrwId, P000A4_A93SesSharedData, P000A4_A91SesLogDate, P000A4_A90SesLogAtt, P000A4_A275SesTimeOut,
					P000A4_A86OpeSysId, P000A4_n86OpeSysId, P000A4_A84SesIPAdd, P000A4_A83SesURL, P000A4_A259SesType, P000A4_A80SesDate, P000A4_A1RepId
					}
					, new Object[] {
					}
					, new Object[] {
					P000A6_A1RepId, P000A6_A276SesToken, P000A6_A96SesAttQtyLog, P000A6_A95SesAttUserLog
					}
					, new Object[] {
					}
					, new Object[] {
					P000A8_A1RepId, P000A8_A276SesToken, P000A8_A1119SesLogDetail, P000A8_n1119SesLogDetail, P000A8_A1118SesLogType, P000A8_A1122SesLogDateTime, P000A8_A1114SesLogGuid
					}
					, new Object[] {
					}
					, new Object[] {
					P000A10_A276SesToken, P000A10_A1RepId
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
					P000A15_A276SesToken, P000A15_A1040UserIsDevice, P000A15_A82SesSts, P000A15_A1RepId, P000A15_A534SesExtToken, P000A15_A286UserGUID, P000A15_n286UserGUID
					}
					, new Object[] {
					P000A16_A59UserIsBlk, P000A16_A53UserIsAct, P000A16_A286UserGUID, P000A16_A39UserIsDlt, P000A16_A1040UserIsDevice, P000A16_A41UserEMail, P000A16_A40UserName, P000A16_A358UserAutTypeName, P000A16_A437UserNameSpace, P000A16_A546UserBlkLastDate,
					P000A16_n546UserBlkLastDate
					}
					, new Object[] {
					}
					, new Object[] {
					P000A18_A259SesType, P000A18_A82SesSts, P000A18_A286UserGUID, P000A18_n286UserGUID, P000A18_A534SesExtToken, P000A18_A1RepId, P000A18_A276SesToken
					}
					, new Object[] {
					P000A19_A259SesType, P000A19_A82SesSts, P000A19_A286UserGUID, P000A19_n286UserGUID, P000A19_A534SesExtToken, P000A19_A1RepId, P000A19_A276SesToken
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P000A23_A84SesIPAdd, P000A23_A94SesEndDate, P000A23_A259SesType, P000A23_A286UserGUID, P000A23_n286UserGUID, P000A23_A1RepId, P000A23_A82SesSts, P000A23_A1139SesEndedByOtherLogin, P000A23_n1139SesEndedByOtherLogin, P000A23_A276SesToken
					}
					, new Object[] {
					}
					, new Object[] {
					P000A25_A276SesToken, P000A25_A94SesEndDate, P000A25_A259SesType, P000A25_A286UserGUID, P000A25_n286UserGUID, P000A25_A1RepId, P000A25_A82SesSts, P000A25_A1139SesEndedByOtherLogin, P000A25_n1139SesEndedByOtherLogin
					}
					, new Object[] {
					}
					, new Object[] {
					P000A27_A287SesReload, P000A27_A82SesSts, P000A27_A276SesToken, P000A27_A1RepId
					}
				}
			);
			// Set after the providers are built. Gx_date comes from DateTimeUtil.Today with this
			// context, and because initialize runs on every execute, it reflects the day of each
			// call rather than the day the object was created.
			AV170Pgmname = "GAMSessionAPI";
			Gx_date = DateTimeUtil.Today( context) ;
			/* GeneXus formulas. */
			AV170Pgmname = "GAMSessionAPI";
			Gx_date = DateTimeUtil.Today( context) ;
		}

		/// <summary>
		/// initialize does not assign these numeric fields. At the start of executePrivate they
		/// hold the C# default of zero on a new instance, or whatever an earlier call on the same
		/// instance left in them.
		/// </summary>
		private short AV40SessionEnded ;
		private short AV72CntRefresh ;
		private short AV162GXLvl745 ;
		private short AV169GXLvl1119 ;
		private short GXt_int2 ;
		private short A275SesTimeOut ;
		private short A85BrwId ;
		private short A86OpeSysId ;
		private short A1083SesOauthTokenMaxRenew ;
		private short A96SesAttQtyLog ;
		private short W259SesType ;
		private short W275SesTimeOut ;
		private short W85BrwId ;
		private short W86OpeSysId ;
		private short W1083SesOauthTokenMaxRenew ;
		private short W96SesAttQtyLog ;
		/// <summary>
		/// Same rule as the short fields above: initialize leaves these int and long fields
		/// untouched, so they start at zero only on a fresh instance.
		/// </summary>
		private int AV108SessionRepId ;
		private int AV138Minutes ;
		private int AV171GXV1 ;
		private int GXt_int6 ;
		private int A90SesLogAtt ;
		private int A1084SesOauthTokenExpires ;
		private int W1RepId ;
		private int W90SesLogAtt ;
		private int W1084SesOauthTokenExpires ;
		private long A1031SesAppId ;
		private long W1031SesAppId ;
		/// <summary>
		/// initialize assigns each of these strings an empty string, except AV170Pgmname, which it
		/// leaves holding GAMSessionAPI.
		/// </summary>
		private string AV47Text ;
		private string AV75SesRefreshToken ;
		private string AV98SesSts ;
		private string AV106ParentToken ;
		private string AV111SesToken ;
		private string AV132AppClientID ;
		private string AV144AccessToken ;
		private string AV154MasterAuthRepositoryGUID ;
		private string AV170Pgmname ;
		private string AV105EventOutput ;
		private string Gx_emsg ;
		private string scmdbuf ;
		private string A1030SesRefreshToken ;
		private string A1043SesDeviceId ;
		private string A1067SesExtToken2 ;
		private string A1085SesOauthScope ;
		private string A1093SesAutTypeName ;
		private string A1114SesLogGuid ;
		private string A1118SesLogType ;
		private string A1119SesLogDetail ;
		private string A1127SesExtToken3 ;
		private string A1129SesExtTokenRefresh ;
		private string A1150SesOTP ;
		private string A1151SesIdToken ;
		private string A339SesLastURL ;
		private string A502SesLogin ;
		private string A83SesURL ;
		private string A95SesAttUserLog ;
		private string W1030SesRefreshToken ;
		private string W1043SesDeviceId ;
		private string W1067SesExtToken2 ;
		private string W1085SesOauthScope ;
		private string W1114SesLogGuid ;
		private string W1118SesLogType ;
		private string W1119SesLogDetail ;
		private string W276SesToken ;
		private string W286UserGUID ;
		private string W339SesLastURL ;
		private string W502SesLogin ;
		private string W534SesExtToken ;
		private string W82SesSts ;
		private string W83SesURL ;
		private string W84SesIPAdd ;
		private string W95SesAttUserLog ;
		/// <summary>
		/// initialize sets each of these to DateTime.MinValue, except Gx_date, which it sets to
		/// today's date from the context.
		/// </summary>
		private DateTime AV100SesLastAcc ;
		private DateTime AV104PasswordTimeOut ;
		private DateTime Gx_date ;
		private DateTime A80SesDate ;
		private DateTime A87SesLastAcc ;
		private DateTime A91SesLogDate ;
		private DateTime A892SesAppTokenExp ;
		private DateTime A1122SesLogDateTime ;
		private DateTime A1128SesExtTokenExpires ;
		private DateTime A1152SesOTPExpire ;
		private DateTime W80SesDate ;
		private DateTime W87SesLastAcc ;
		private DateTime W91SesLogDate ;
		private DateTime W892SesAppTokenExp ;
		private DateTime W94SesEndDate ;
		private DateTime W1122SesLogDateTime ;
		/// <summary>
		/// initialize does not assign these flags. They start false on a new instance and otherwise
		/// keep the values from the previous call.
		/// </summary>
		private bool AV62isTrayLogin ;
		private bool AV76hasError ;
		private bool AV79FinishSession ;
		private bool AV80isFromDevice ;
		private bool AV96isEventOK ;
		private bool AV102CompleteUserDataOK ;
		private bool AV103isMustChangePassword ;
		private bool AV109isRevokedSession ;
		private bool AV110isDeleteSession ;
		private bool AV117isValidAuthType ;
		private bool AV131isEventLogin ;
		private bool AV156EndSessionRelated ;
		private bool W287SesReload ;
		/// <summary>
		/// These flags are also left unassigned by initialize, so they follow the same carry-over
		/// rule as the flags above.
		/// </summary>
		private bool n1030SesRefreshToken ;
		private bool n1031SesAppId ;
		private bool n1043SesDeviceId ;
		private bool n1067SesExtToken2 ;
		private bool n1083SesOauthTokenMaxRenew ;
		private bool n1084SesOauthTokenExpires ;
		private bool n1085SesOauthScope ;
		private bool n1093SesAutTypeName ;
		private bool n1119SesLogDetail ;
		private bool n1127SesExtToken3 ;
		private bool n1128SesExtTokenExpires ;
		private bool n1129SesExtTokenRefresh ;
		private bool n1138SesJson ;
		private bool n1150SesOTP ;
		private bool n1151SesIdToken ;
		private bool n1152SesOTPExpire ;
		private bool n85BrwId ;
		private bool n86OpeSysId ;
		private bool n892SesAppTokenExp ;
		/// <summary>
		/// initialize resets both of these to empty strings along with the other string fields.
		/// </summary>
		private string A1138SesJson ;
		private string A93SesSharedData ;
		/// <summary>
		/// Single-element buffers that are bound, in this order, to the third entry of pr_default's
		/// list.
		/// </summary>
		private string[] P000A4_A1030SesRefreshToken ;
		private bool[] P000A4_n1030SesRefreshToken ;
		private DateTime[] P000A4_A892SesAppTokenExp ;
		private bool[] P000A4_n892SesAppTokenExp ;
		private string[] P000A4_A339SesLastURL ;
		private bool[] P000A4_A287SesReload ;
		private DateTime[] P000A4_A94SesEndDate ;
		private DateTime[] P000A4_A87SesLastAcc ;
		private string[] P000A4_A82SesSts ;
		private string[] P000A4_A276SesToken ;
		private bool[] P000A4_A1139SesEndedByOtherLogin ;
		private bool[] P000A4_n1139SesEndedByOtherLogin ;
		private DateTime[] P000A4_A1152SesOTPExpire ;
		private bool[] P000A4_n1152SesOTPExpire ;
		private string[] P000A4_A1150SesOTP ;
		private bool[] P000A4_n1150SesOTP ;
		private string[] P000A4_A1151SesIdToken ;
		private bool[] P000A4_n1151SesIdToken ;
		private string[] P000A4_A1138SesJson ;
		private bool[] P000A4_n1138SesJson ;
		private string[] P000A4_A1129SesExtTokenRefresh ;
		private bool[] P000A4_n1129SesExtTokenRefresh ;
		private DateTime[] P000A4_A1128SesExtTokenExpires ;
		private bool[] P000A4_n1128SesExtTokenExpires ;
		private string[] P000A4_A1127SesExtToken3 ;
		private bool[] P000A4_n1127SesExtToken3 ;
		private string[] P000A4_A1085SesOauthScope ;
		private bool[] P000A4_n1085SesOauthScope ;
		private int[] P000A4_A1084SesOauthTokenExpires ;
		private bool[] P000A4_n1084SesOauthTokenExpires ;
		private short[] P000A4_A1083SesOauthTokenMaxRenew ;
		private bool[] P000A4_n1083SesOauthTokenMaxRenew ;
		private string[] P000A4_A1093SesAutTypeName ;
		private bool[] P000A4_n1093SesAutTypeName ;
		private string[] P000A4_A1067SesExtToken2 ;
		private bool[] P000A4_n1067SesExtToken2 ;
		private string[] P000A4_A1043SesDeviceId ;
		private bool[] P000A4_n1043SesDeviceId ;
		private long[] P000A4_A1031SesAppId ;
		private bool[] P000A4_n1031SesAppId ;
		private string[] P000A4_A286UserGUID ;
		private bool[] P000A4_n286UserGUID ;
		private string[] P000A4_A534SesExtToken ;
		private string[] P000A4_A502SesLogin ;
		private short[] P000A4_A85BrwId ;
		private bool[] P000A4_n85BrwId ;
		private string[] P000A4_A93SesSharedData ;
		private DateTime[] P000A4_A91SesLogDate ;
		private int[] P000A4_A90SesLogAtt ;
		private short[] P000A4_A275SesTimeOut ;
		private short[] P000A4_A86OpeSysId ;
		private bool[] P000A4_n86OpeSysId ;
		private string[] P000A4_A84SesIPAdd ;
		private string[] P000A4_A83SesURL ;
		private short[] P000A4_A259SesType ;
		private DateTime[] P000A4_A80SesDate ;
		private int[] P000A4_A1RepId ;
		private bool[] P000A4_n94SesEndDate ;
		/// <summary>
		/// Single-element buffers for the fifth (P000A6), seventh (P000A8), ninth (P000A10) and
		/// fourteenth (P000A15) entries of pr_default's list.
		/// </summary>
		private int[] P000A6_A1RepId ;
		private string[] P000A6_A276SesToken ;
		private short[] P000A6_A96SesAttQtyLog ;
		private string[] P000A6_A95SesAttUserLog ;
		private int[] P000A8_A1RepId ;
		private string[] P000A8_A276SesToken ;
		private string[] P000A8_A1119SesLogDetail ;
		private bool[] P000A8_n1119SesLogDetail ;
		private string[] P000A8_A1118SesLogType ;
		private DateTime[] P000A8_A1122SesLogDateTime ;
		private string[] P000A8_A1114SesLogGuid ;
		private string[] P000A10_A276SesToken ;
		private int[] P000A10_A1RepId ;
		private string[] P000A15_A276SesToken ;
		private bool[] P000A15_A1040UserIsDevice ;
		private string[] P000A15_A82SesSts ;
		private int[] P000A15_A1RepId ;
		private string[] P000A15_A534SesExtToken ;
		private string[] P000A15_A286UserGUID ;
		private bool[] P000A15_n286UserGUID ;
		/// <summary>
		/// Built in initialize on gamsessionapi__gam with an empty buffer list, so it has no
		/// cursors to run.
		/// </summary>
		private IDataStoreProvider pr_gam ;
		/// <summary>
		/// Receives execute's out argument when executeUdp runs. Inside execute, the parameter with
		/// the same name shadows this field, so that assignment does not touch it.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
		/// <summary>
		/// Like the other SDT fields here, initialize replaces these with new instances built on
		/// the context on every run.
		/// </summary>
		private GeneXus.Core.genexus.client.SdtClientInformation AV70ClientInformation ;
		private SdtCacheRepository_Authentication AV113AuthenticationType ;
		private SdtExecuteEventSubscriptions_IN AV95ExecuteEventSubscriptions_IN ;
		private SdtGAMSessionJSON_SDT AV135GAMSessionJSON_SDT ;
		private SdtSessionSDT GXt_SdtSessionSDT4 ;
	}

	/// <summary>
	/// Data store helper for pr_gam. It declares no cursors and maps no results; the only value it
	/// supplies is its store name.
	/// </summary>
	public class gamsessionapi__gam : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Makes sure the shared definition array exists, then returns an empty Cursor array, so
		/// the provider has no cursor to open.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				};
		}

		/// <summary>
		/// Static, so every instance of this helper shares a single definition array, created the
		/// first time cursorDefinitions runs.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The null check means the empty definition array is allocated only once; later calls
			// return without reallocating it.
			if ( def == null )
			{
			 def = new CursorDef[] {
				};
			}
		}

		/// <summary>
		/// Empty body: since no cursor is defined, there is never a row to copy into buf.
		/// </summary>
		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
		}

		/// <summary>
		/// Reports GAM as the name of this data store.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}
	}

}
