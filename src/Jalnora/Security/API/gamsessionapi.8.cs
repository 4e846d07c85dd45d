/*
 * Puts every field of the gamsessionapi procedure into a known starting state and connects its row
 * buffers to the two data store providers. Most strings start as "", dates as DateTime.MinValue,
 * flags as false, and SDT and collection fields as new objects built on the same context. Each
 * P000A-prefixed field is a one-element array. These arrays are handed to the pr_default provider
 * in groups, one group per cursor slot, so they are the places the columns of a fetched row are
 * delivered into. The method also takes the web session from the context and stamps the program
 * name and today's date, so context must already be set when it runs.
 */
using System;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
   public partial class gamsessionapi : GXProcedure
   {
      /// <summary>
      /// Called before the procedure body uses any field. It allocates nothing conditionally, so
      /// every run starts from the same state apart from the session object and today's date, which
      /// come from the context.
      /// </summary>
      public override void initialize( )
      {
         // This is the one string field here that starts with a non-empty value, "*". Code that
         // tests the external token for emptiness will find it non-empty right after
         // initialization unless something overwrites it first.
         AV18ExternalToken = "*" ;
         AV78OauthToken = "" ;
         AV71DeviceId = "" ;
         // SDT fields are built with the current context. The context must therefore be assigned
         // before initialize runs, or these constructors receive a null context.
         AV70ClientInformation = new GeneXus.Core.genexus.client.SdtClientInformation(context);
         AV20IPAddress = "" ;
         // A single error SDT starts out empty. The error collections further down hold lists of
         // the same ErrorSDT type.
         AV14Error = new SdtErrorSDT(context);
         AV34RepositoryGUID = "" ;
         // The remote web-session SDT starts as a new empty instance, not null, so members can be
         // read on it without a null check before anything fills it.
         AV88WSGAMRemote = new SdtWebSessionGAMRemoteSDT(context);
         AV8CurrentURL = "" ;
         // DateTime.MinValue serves as the "no date" value for every DateTime field in this
         // method. A comparison against a real timestamp therefore treats an unset field as older
         // than any real date.
         AV27Now = (DateTime)(DateTime.MinValue);
         AV134Sessions_2_Token = "" ;
         AV49Token = "" ;
         scmdbuf = "" ;
         // Row buffers for the cursor at index 0 of pr_default. The name and array element type of
         // each P000A2 field match one column the cursor returns.
         P000A2_A276SesToken = new string[] {""} ;
         // new int[1] produces an array whose single element is 0. The string buffers are written
         // as {""} so that their single element is "" rather than null.
         P000A2_A1RepId = new int[1] ;
         P000A2_A287SesReload = new bool[] {false} ;
         // A-prefixed fields with the same suffix as a buffer, such as A276SesToken, are reset to
         // the same empty value as that buffer's element. Both start out equal before any row is
         // read.
         A276SesToken = "" ;
         AV54UserGUID = "" ;
         AV52User = new SdtUserSDT(context);
         // Collections get the element type name and a namespace string. The roles collection
         // passes "" as its namespace, while the error collections below pass "jalnora.security".
         AV37Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "");
         A94SesEndDate = (DateTime)(DateTime.MinValue);
         AV46String = "" ;
         // This is not a default value. The session object is fetched from the context at
         // initialization, so the field refers to whatever session the context holds at that
         // moment.
         AV59WebSession = context.GetSession();
         AV104PasswordTimeOut = (DateTime)(DateTime.MinValue);
         // Gx_date is first set to MinValue here and is later overwritten with today's date at the
         // end of the method. Any code running in between would still see MinValue.
         Gx_date = DateTime.MinValue;
         // The list of ErrorSDT items starts empty but not null, so later code can add to it or
         // count it directly.
         AV16Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         AV38SecurityPolicy = new SdtSecurityPolicySDT(context);
         A1085SesOauthScope = "" ;
         A892SesAppTokenExp = (DateTime)(DateTime.MinValue);
         A87SesLastAcc = (DateTime)(DateTime.MinValue);
         A82SesSts = "" ;
         // These buffers form the group registered at index 5. The same four column buffers are
         // declared again for P000A8 at index 6, and each set is kept separate so each cursor has
         // its own slots.
         P000A7_A286UserGUID = new string[] {""} ;
         // An n-prefixed bool array travels alongside the value array of a nullable column, for
         // example n286UserGUID beside A286UserGUID. In each registration group the flag is listed
         // directly after its value buffer.
         P000A7_n286UserGUID = new bool[] {false} ;
         P000A7_A59UserIsBlk = new bool[] {false} ;
         P000A7_A53UserIsAct = new bool[] {false} ;
         P000A7_A39UserIsDlt = new bool[] {false} ;
         // This is the plain field counterpart of the UserGUID buffers, reset to "".
         A286UserGUID = "" ;
         // This set of buffers is registered at index 6. It is independent of the P000A7 arrays
         // above even though the columns are the same.
         P000A8_A286UserGUID = new string[] {""} ;
         P000A8_n286UserGUID = new bool[] {false} ;
         P000A8_A59UserIsBlk = new bool[] {false} ;
         P000A8_A53UserIsAct = new bool[] {false} ;
         P000A8_A39UserIsDlt = new bool[] {false} ;
         AV93AuthTypeType = "" ;
         // The buffers for index 7 include a long AppId value together with its null flag. The
         // P000A10 set at index 8 has no AppId column.
         P000A9_A1RepId = new int[1] ;
         P000A9_A534SesExtToken = new string[] {""} ;
         P000A9_A82SesSts = new string[] {""} ;
         P000A9_A259SesType = new short[1] ;
         P000A9_A286UserGUID = new string[] {""} ;
         P000A9_n286UserGUID = new bool[] {false} ;
         P000A9_A276SesToken = new string[] {""} ;
         P000A9_A1031SesAppId = new long[1] ;
         P000A9_n1031SesAppId = new bool[] {false} ;
         A534SesExtToken = "" ;
         // SDT output object, created empty. Its fields hold their defaults until something
         // assigns them.
         AV94GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context);
         P000A10_A1RepId = new int[1] ;
         P000A10_A534SesExtToken = new string[] {""} ;
         P000A10_A82SesSts = new string[] {""} ;
         P000A10_A259SesType = new short[1] ;
         P000A10_A286UserGUID = new string[] {""} ;
         P000A10_n286UserGUID = new bool[] {false} ;
         P000A10_A276SesToken = new string[] {""} ;
         // SDT input object, created empty. It has to be filled before it is passed anywhere that
         // reads it.
         AV95ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
         AV105EventOutput = "" ;
         AV75SesRefreshToken = "" ;
         // The P000A12 group, at index 10, is the widest set of session columns declared here, 49
         // buffers in its registration entry. It covers the tokens, the dates, the device, the
         // application, the user, the browser, the operating system, the IP address and the URLs.
         P000A12_A1030SesRefreshToken = new string[] {""} ;
         // Null flags such as n1030SesRefreshToken start as false. A fresh buffer therefore reads
         // as not null, holding the empty value, until a fetch writes into it.
         P000A12_n1030SesRefreshToken = new bool[] {false} ;
         P000A12_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         // Date columns that can be null have a DateTime buffer and a bool flag. Both have to be
         // listed next to each other in the same order in the registration below.
         P000A12_n892SesAppTokenExp = new bool[] {false} ;
         P000A12_A534SesExtToken = new string[] {""} ;
         P000A12_A339SesLastURL = new string[] {""} ;
         P000A12_A287SesReload = new bool[] {false} ;
         P000A12_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         P000A12_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
         P000A12_A82SesSts = new string[] {""} ;
         P000A12_A276SesToken = new string[] {""} ;
         P000A12_A1138SesJson = new string[] {""} ;
         P000A12_n1138SesJson = new bool[] {false} ;
         P000A12_A1129SesExtTokenRefresh = new string[] {""} ;
         P000A12_n1129SesExtTokenRefresh = new bool[] {false} ;
         P000A12_A1128SesExtTokenExpires = new DateTime[] {DateTime.MinValue} ;
         P000A12_n1128SesExtTokenExpires = new bool[] {false} ;
         P000A12_A1127SesExtToken3 = new string[] {""} ;
         P000A12_n1127SesExtToken3 = new bool[] {false} ;
         P000A12_A1085SesOauthScope = new string[] {""} ;
         P000A12_n1085SesOauthScope = new bool[] {false} ;
         // Numeric session columns use typed one-element arrays: int for expiry, short for the
         // maximum renew count. Each starts at 0 through array default initialization.
         P000A12_A1084SesOauthTokenExpires = new int[1] ;
         P000A12_n1084SesOauthTokenExpires = new bool[] {false} ;
         P000A12_A1083SesOauthTokenMaxRenew = new short[1] ;
         P000A12_n1083SesOauthTokenMaxRenew = new bool[] {false} ;
         P000A12_A1093SesAutTypeName = new string[] {""} ;
         P000A12_n1093SesAutTypeName = new bool[] {false} ;
         P000A12_A1067SesExtToken2 = new string[] {""} ;
         P000A12_n1067SesExtToken2 = new bool[] {false} ;
         P000A12_A1043SesDeviceId = new string[] {""} ;
         P000A12_n1043SesDeviceId = new bool[] {false} ;
         P000A12_A1031SesAppId = new long[1] ;
         P000A12_n1031SesAppId = new bool[] {false} ;
         P000A12_A286UserGUID = new string[] {""} ;
         P000A12_n286UserGUID = new bool[] {false} ;
         P000A12_A502SesLogin = new string[] {""} ;
         P000A12_A85BrwId = new short[1] ;
         P000A12_n85BrwId = new bool[] {false} ;
         P000A12_A93SesSharedData = new string[] {""} ;
         P000A12_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
         P000A12_A90SesLogAtt = new int[1] ;
         P000A12_A275SesTimeOut = new short[1] ;
         P000A12_A86OpeSysId = new short[1] ;
         P000A12_n86OpeSysId = new bool[] {false} ;
         P000A12_A84SesIPAdd = new string[] {""} ;
         P000A12_A83SesURL = new string[] {""} ;
         P000A12_A259SesType = new short[1] ;
         P000A12_A80SesDate = new DateTime[] {DateTime.MinValue} ;
         P000A12_A1RepId = new int[1] ;
         // These A-prefixed fields are the working copies of the session columns listed for
         // P000A12. They are reset to "" or MinValue so that no value from an earlier run remains.
         A1030SesRefreshToken = "" ;
         A339SesLastURL = "" ;
         A1138SesJson = "" ;
         A1129SesExtTokenRefresh = "" ;
         A1128SesExtTokenExpires = (DateTime)(DateTime.MinValue);
         A1127SesExtToken3 = "" ;
         A1093SesAutTypeName = "" ;
         A1067SesExtToken2 = "" ;
         A1043SesDeviceId = "" ;
         A502SesLogin = "" ;
         A93SesSharedData = "" ;
         A91SesLogDate = (DateTime)(DateTime.MinValue);
         A84SesIPAdd = "" ;
         A83SesURL = "" ;
         A80SesDate = (DateTime)(DateTime.MinValue);
         AV111SesToken = "" ;
         // W-prefixed fields carry the same suffixes as the session attributes and are reset to
         // the same empty values. They start identical to their A-prefixed counterparts.
         W276SesToken = "" ;
         W502SesLogin = "" ;
         W80SesDate = (DateTime)(DateTime.MinValue);
         W82SesSts = "" ;
         W83SesURL = "" ;
         W84SesIPAdd = "" ;
         W1043SesDeviceId = "" ;
         W286UserGUID = "" ;
         W87SesLastAcc = (DateTime)(DateTime.MinValue);
         W339SesLastURL = "" ;
         W91SesLogDate = (DateTime)(DateTime.MinValue);
         W534SesExtToken = "" ;
         W1067SesExtToken2 = "" ;
         W892SesAppTokenExp = (DateTime)(DateTime.MinValue);
         W1030SesRefreshToken = "" ;
         W1085SesOauthScope = "" ;
         W94SesEndDate = (DateTime)(DateTime.MinValue);
         // The cached authentication-type SDT starts as a new empty object built on this context.
         AV113AuthenticationType = new SdtCacheRepository_Authentication(context);
         // Gx_emsg is an error message buffer, started empty. Gx_err is cleared separately at the
         // very end of the method.
         Gx_emsg = "" ;
         // The buffers for index 12 hold a short attempt count and a string column, along with the
         // repository id and the token.
         P000A14_A1RepId = new int[1] ;
         P000A14_A276SesToken = new string[] {""} ;
         P000A14_A96SesAttQtyLog = new short[1] ;
         P000A14_A95SesAttUserLog = new string[] {""} ;
         A95SesAttUserLog = "" ;
         W95SesAttUserLog = "" ;
         // The buffers for index 14 hold the session log columns. Only the detail column carries a
         // null flag; the type, date-time and id columns have none.
         P000A16_A1RepId = new int[1] ;
         P000A16_A276SesToken = new string[] {""} ;
         P000A16_A1119SesLogDetail = new string[] {""} ;
         P000A16_n1119SesLogDetail = new bool[] {false} ;
         P000A16_A1118SesLogType = new string[] {""} ;
         P000A16_A1122SesLogDateTime = new DateTime[] {DateTime.MinValue} ;
         P000A16_A1114SesLogGuid = new string[] {""} ;
         // These are the log attribute fields and their W-prefixed twins. Each is reset to the
         // same empty value as its buffer.
         A1119SesLogDetail = "" ;
         A1118SesLogType = "" ;
         A1122SesLogDateTime = (DateTime)(DateTime.MinValue);
         A1114SesLogGuid = "" ;
         W1114SesLogGuid = "" ;
         W1122SesLogDateTime = (DateTime)(DateTime.MinValue);
         W1118SesLogType = "" ;
         W1119SesLogDetail = "" ;
         // Index 16 returns only the token and the repository id, which is enough to identify a
         // session row.
         P000A18_A276SesToken = new string[] {""} ;
         P000A18_A1RepId = new int[1] ;
         AV100SesLastAcc = (DateTime)(DateTime.MinValue);
         AV73RefreshToken = "" ;
         AV47Text = "" ;
         AV98SesSts = "" ;
         AV106ParentToken = "" ;
         P000A23_A276SesToken = new string[] {""} ;
         P000A23_A1040UserIsDevice = new bool[] {false} ;
         P000A23_A82SesSts = new string[] {""} ;
         P000A23_A1RepId = new int[1] ;
         P000A23_A534SesExtToken = new string[] {""} ;
         P000A23_A286UserGUID = new string[] {""} ;
         P000A23_n286UserGUID = new bool[] {false} ;
         // AV153Pgmname is cleared here and then set to a fixed name at the end of the method.
         // Code that reads it sees "" only during initialization.
         AV153Pgmname = "" ;
         P000A24_A276SesToken = new string[] {""} ;
         P000A24_A1RepId = new int[1] ;
         P000A24_A534SesExtToken = new string[] {""} ;
         P000A24_A286UserGUID = new string[] {""} ;
         P000A24_n286UserGUID = new bool[] {false} ;
         AV36Role = new SdtRoleSDT(context);
         AV60RoleItem = new SdtSessionRoleSDT(context);
         AV112UserAutTypeName = "" ;
         P000A25_A1067SesExtToken2 = new string[] {""} ;
         P000A25_n1067SesExtToken2 = new bool[] {false} ;
         P000A25_A1RepId = new int[1] ;
         P000A25_A276SesToken = new string[] {""} ;
         // The login-retry SDT and the user block date start empty. Retry counting therefore
         // begins from the object's defaults rather than from a carried-over value.
         AV25LoginAttempt = new SdtSessionSDT_LoginRetry(context);
         A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
         AV118LoginTmpPar = new SdtLoginTmpParSDT(context);
         AV116GAMExternalAuthenticatinInputSDT = new SdtGAMExternalAuthenticatinInputSDT(context);
         AV122ValidRequiredDataPar = new SdtValidRequiredDataParSDT(context);
         AV120RedirIPServerOauthURL = "" ;
         AV127GAMExternalAuthenticationOutput = new SdtGAMExternalAuthenticationOutputSDT(context);
         // This is a second, separate error collection. Errors gathered into it stay apart from
         // AV16Errors2.
         AV121RefreshErrors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         AV125SesExtToken2 = "" ;
         AV126SesExtToken3 = "" ;
         // This is set to false explicitly even though false is already the default for a bool.
         // Either way the value starts as false.
         AV101SesReload = false ;
         AV97NEW_SesSts = "" ;
         // The P000A28 group, at index 26, lists the token and the repository id first and the
         // reload flag and UserGUID last. The position of each buffer in its registration array,
         // not its declaration here, decides which column it receives.
         P000A28_A276SesToken = new string[] {""} ;
         P000A28_A1RepId = new int[1] ;
         P000A28_A259SesType = new short[1] ;
         P000A28_A82SesSts = new string[] {""} ;
         P000A28_A1030SesRefreshToken = new string[] {""} ;
         P000A28_n1030SesRefreshToken = new bool[] {false} ;
         P000A28_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
         P000A28_A275SesTimeOut = new short[1] ;
         P000A28_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P000A28_n892SesAppTokenExp = new bool[] {false} ;
         P000A28_A84SesIPAdd = new string[] {""} ;
         P000A28_A80SesDate = new DateTime[] {DateTime.MinValue} ;
         P000A28_A83SesURL = new string[] {""} ;
         P000A28_A1043SesDeviceId = new string[] {""} ;
         P000A28_n1043SesDeviceId = new bool[] {false} ;
         P000A28_A85BrwId = new short[1] ;
         P000A28_n85BrwId = new bool[] {false} ;
         P000A28_A86OpeSysId = new short[1] ;
         P000A28_n86OpeSysId = new bool[] {false} ;
         P000A28_A339SesLastURL = new string[] {""} ;
         P000A28_A90SesLogAtt = new int[1] ;
         P000A28_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
         P000A28_A1093SesAutTypeName = new string[] {""} ;
         P000A28_n1093SesAutTypeName = new bool[] {false} ;
         P000A28_A1067SesExtToken2 = new string[] {""} ;
         P000A28_n1067SesExtToken2 = new bool[] {false} ;
         P000A28_A1127SesExtToken3 = new string[] {""} ;
         P000A28_n1127SesExtToken3 = new bool[] {false} ;
         P000A28_A1128SesExtTokenExpires = new DateTime[] {DateTime.MinValue} ;
         P000A28_n1128SesExtTokenExpires = new bool[] {false} ;
         P000A28_A1129SesExtTokenRefresh = new string[] {""} ;
         P000A28_n1129SesExtTokenRefresh = new bool[] {false} ;
         P000A28_A1031SesAppId = new long[1] ;
         P000A28_n1031SesAppId = new bool[] {false} ;
         P000A28_A1085SesOauthScope = new string[] {""} ;
         P000A28_n1085SesOauthScope = new bool[] {false} ;
         P000A28_A287SesReload = new bool[] {false} ;
         P000A28_A286UserGUID = new string[] {""} ;
         P000A28_n286UserGUID = new bool[] {false} ;
         // The last-access time starts as MinValue. Any elapsed time computed from it before it is
         // assigned would therefore span back to that minimum date.
         AV24LastAccessTime = (DateTime)(DateTime.MinValue);
         // P000A34 is declared before P000A33 here, but it is registered after it, at index 32
         // with P000A33 at 31. Only the order inside the provider's array matters for cursor
         // numbering.
         P000A34_A276SesToken = new string[] {""} ;
         P000A34_A1RepId = new int[1] ;
         // The P000A33 group at index 31 begins with status, type and user, then the repository id
         // and the token columns. This column order differs from P000A28 even though the columns
         // overlap, so each group must be kept in its own order.
         P000A33_A82SesSts = new string[] {""} ;
         P000A33_A259SesType = new short[1] ;
         P000A33_A286UserGUID = new string[] {""} ;
         P000A33_n286UserGUID = new bool[] {false} ;
         P000A33_A1RepId = new int[1] ;
         P000A33_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P000A33_n892SesAppTokenExp = new bool[] {false} ;
         P000A33_A1030SesRefreshToken = new string[] {""} ;
         P000A33_n1030SesRefreshToken = new bool[] {false} ;
         P000A33_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         P000A33_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
         P000A33_A276SesToken = new string[] {""} ;
         P000A33_A80SesDate = new DateTime[] {DateTime.MinValue} ;
         P000A33_A83SesURL = new string[] {""} ;
         P000A33_A84SesIPAdd = new string[] {""} ;
         P000A33_A1043SesDeviceId = new string[] {""} ;
         P000A33_n1043SesDeviceId = new bool[] {false} ;
         P000A33_A85BrwId = new short[1] ;
         P000A33_n85BrwId = new bool[] {false} ;
         P000A33_A86OpeSysId = new short[1] ;
         P000A33_n86OpeSysId = new bool[] {false} ;
         P000A33_A339SesLastURL = new string[] {""} ;
         P000A33_A90SesLogAtt = new int[1] ;
         P000A33_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
         P000A33_A1093SesAutTypeName = new string[] {""} ;
         P000A33_n1093SesAutTypeName = new bool[] {false} ;
         P000A33_A1067SesExtToken2 = new string[] {""} ;
         P000A33_n1067SesExtToken2 = new bool[] {false} ;
         P000A33_A1127SesExtToken3 = new string[] {""} ;
         P000A33_n1127SesExtToken3 = new bool[] {false} ;
         P000A33_A1128SesExtTokenExpires = new DateTime[] {DateTime.MinValue} ;
         P000A33_n1128SesExtTokenExpires = new bool[] {false} ;
         P000A33_A1129SesExtTokenRefresh = new string[] {""} ;
         P000A33_n1129SesExtTokenRefresh = new bool[] {false} ;
         P000A33_A1031SesAppId = new long[1] ;
         P000A33_n1031SesAppId = new bool[] {false} ;
         P000A33_A1085SesOauthScope = new string[] {""} ;
         P000A33_n1085SesOauthScope = new bool[] {false} ;
         // The P000A37 group at index 35 ends with the reload flag and the end date. Like the
         // other wide groups, it pairs each nullable value with its flag.
         P000A37_A82SesSts = new string[] {""} ;
         P000A37_A259SesType = new short[1] ;
         P000A37_A276SesToken = new string[] {""} ;
         P000A37_A1RepId = new int[1] ;
         P000A37_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P000A37_n892SesAppTokenExp = new bool[] {false} ;
         P000A37_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
         P000A37_A80SesDate = new DateTime[] {DateTime.MinValue} ;
         P000A37_A83SesURL = new string[] {""} ;
         P000A37_A84SesIPAdd = new string[] {""} ;
         P000A37_A1043SesDeviceId = new string[] {""} ;
         P000A37_n1043SesDeviceId = new bool[] {false} ;
         P000A37_A85BrwId = new short[1] ;
         P000A37_n85BrwId = new bool[] {false} ;
         P000A37_A86OpeSysId = new short[1] ;
         P000A37_n86OpeSysId = new bool[] {false} ;
         P000A37_A339SesLastURL = new string[] {""} ;
         P000A37_A90SesLogAtt = new int[1] ;
         P000A37_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
         P000A37_A1093SesAutTypeName = new string[] {""} ;
         P000A37_n1093SesAutTypeName = new bool[] {false} ;
         P000A37_A1067SesExtToken2 = new string[] {""} ;
         P000A37_n1067SesExtToken2 = new bool[] {false} ;
         P000A37_A1127SesExtToken3 = new string[] {""} ;
         P000A37_n1127SesExtToken3 = new bool[] {false} ;
         P000A37_A1128SesExtTokenExpires = new DateTime[] {DateTime.MinValue} ;
         P000A37_n1128SesExtTokenExpires = new bool[] {false} ;
         P000A37_A1129SesExtTokenRefresh = new string[] {""} ;
         P000A37_n1129SesExtTokenRefresh = new bool[] {false} ;
         P000A37_A1030SesRefreshToken = new string[] {""} ;
         P000A37_n1030SesRefreshToken = new bool[] {false} ;
         P000A37_A1031SesAppId = new long[1] ;
         P000A37_n1031SesAppId = new bool[] {false} ;
         P000A37_A1085SesOauthScope = new string[] {""} ;
         P000A37_n1085SesOauthScope = new bool[] {false} ;
         P000A37_A287SesReload = new bool[] {false} ;
         P000A37_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         // The expiry date and the temporary date both start at MinValue.
         AV17ExpDate = (DateTime)(DateTime.MinValue);
         GXt_dtime3 = (DateTime)(DateTime.MinValue);
         // The cached connection-client SDT starts as a new empty object.
         AV86ConnectionCli = new SdtCacheConnectionCli(context);
         // The buffers for index 43 hold the shared-data column for one session, keyed by token
         // and repository.
         P000A45_A276SesToken = new string[] {""} ;
         P000A45_A1RepId = new int[1] ;
         P000A45_A93SesSharedData = new string[] {""} ;
         AV69WebAppGUID = "" ;
         // The buffers for index 45 hold the application GUID, the repository, the numeric
         // application id and a nullable client id string.
         P000A47_A311AppGUID = new string[] {""} ;
         P000A47_A1RepId = new int[1] ;
         P000A47_A131AppId = new long[1] ;
         P000A47_A867AppCliId = new string[] {""} ;
         P000A47_n867AppCliId = new bool[] {false} ;
         A311AppGUID = "" ;
         A867AppCliId = "" ;
         // The temporary session SDT starts empty and is kept apart from the other session SDT
         // fields.
         AV107SessionTmp = new SdtSessionSDT(context);
         GXt_char2 = "" ;
         // P000A49 and P000A52 are declared before P000A48 and P000A51, yet each is registered one
         // index later, at 47 after 46 and at 50 after 49. The declaration order in this method
         // has no effect on numbering.
         P000A49_A276SesToken = new string[] {""} ;
         P000A49_A1RepId = new int[1] ;
         // The P000A48 group at index 46 and the P000A51 group at index 49 share most of their
         // columns. Only P000A48 carries the IP address, and the two groups list the columns in
         // different orders.
         P000A48_A84SesIPAdd = new string[] {""} ;
         P000A48_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         P000A48_A259SesType = new short[1] ;
         P000A48_A286UserGUID = new string[] {""} ;
         P000A48_n286UserGUID = new bool[] {false} ;
         P000A48_A1RepId = new int[1] ;
         P000A48_A82SesSts = new string[] {""} ;
         P000A48_A276SesToken = new string[] {""} ;
         P000A52_A276SesToken = new string[] {""} ;
         P000A52_A1RepId = new int[1] ;
         P000A51_A276SesToken = new string[] {""} ;
         P000A51_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         P000A51_A259SesType = new short[1] ;
         P000A51_A286UserGUID = new string[] {""} ;
         P000A51_n286UserGUID = new bool[] {false} ;
         P000A51_A1RepId = new int[1] ;
         P000A51_A82SesSts = new string[] {""} ;
         // The gam store provider is given an empty cursor table, so no row buffers are registered
         // with it here.
         pr_gam = new DataStoreProvider(context, new gamsessionapi__gam(),
            new Object[][] {
            }
         );
         // Each inner Object[] takes the next cursor index in pr_default, counting from 0, and
         // there are 52 entries. For example, the P000A2 group is at 0, P000A7 at 5 and P000A12 at
         // 10, so every group here sits at its suffix number minus two. Empty entries occupy an
         // index without registering any buffer. Inserting or removing an entry shifts the index
         // of every later group.
         pr_default = new DataStoreProvider(context, new gamsessionapi__default(),
            new Object[][] {
            new Object[] {
            P000A2_A276SesToken, P000A2_A1RepId, P000A2_A287SesReload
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
            P000A7_A286UserGUID, P000A7_A59UserIsBlk, P000A7_A53UserIsAct, P000A7_A39UserIsDlt
            }
            , new Object[] {
            P000A8_A286UserGUID, P000A8_A59UserIsBlk, P000A8_A53UserIsAct, P000A8_A39UserIsDlt
            }
            , new Object[] {
            P000A9_A1RepId, P000A9_A534SesExtToken, P000A9_A82SesSts, P000A9_A259SesType, P000A9_A286UserGUID, P000A9_n286UserGUID, P000A9_A276SesToken, P000A9_A1031SesAppId, P000A9_n1031SesAppId
            }
            , new Object[] {
            P000A10_A1RepId, P000A10_A534SesExtToken, P000A10_A82SesSts, P000A10_A259SesType, P000A10_A286UserGUID, P000A10_n286UserGUID, P000A10_A276SesToken
            }
            , new Object[] {
            }
            , new Object[] {
            P000A12_A1030SesRefreshToken, P000A12_n1030SesRefreshToken, P000A12_A892SesAppTokenExp, P000A12_n892SesAppTokenExp, P000A12_A534SesExtToken, P000A12_A339SesLastURL, P000A12_A287SesReload, P000A12_A94SesEndDate, P000A12_A87SesLastAcc, P000A12_A82SesSts,
            P000A12_A276SesToken, P000A12_A1138SesJson, P000A12_n1138SesJson, P000A12_A1129SesExtTokenRefresh, P000A12_n1129SesExtTokenRefresh, P000A12_A1128SesExtTokenExpires, P000A12_n1128SesExtTokenExpires, P000A12_A1127SesExtToken3, P000A12_n1127SesExtToken3, P000A12_A1085SesOauthScope,
            P000A12_n1085SesOauthScope, P000A12_A1084SesOauthTokenExpires, P000A12_n1084SesOauthTokenExpires, P000A12_A1083SesOauthTokenMaxRenew, P000A12_n1083SesOauthTokenMaxRenew, P000A12_A1093SesAutTypeName, P000A12_n1093SesAutTypeName, P000A12_A1067SesExtToken2, P000A12_n1067SesExtToken2, P000A12_A1043SesDeviceId,
            P000A12_n1043SesDeviceId, P000A12_A1031SesAppId, P000A12_n1031SesAppId, P000A12_A286UserGUID, P000A12_n286UserGUID, P000A12_A502SesLogin, P000A12_A85BrwId, P000A12_n85BrwId, P000A12_A93SesSharedData, P000A12_A91SesLogDate,
            P000A12_A90SesLogAtt, P000A12_A275SesTimeOut, P000A12_A86OpeSysId, P000A12_n86OpeSysId, P000A12_A84SesIPAdd, P000A12_A83SesURL, P000A12_A259SesType, P000A12_A80SesDate, P000A12_A1RepId
            }
            , new Object[] {
            }
            , new Object[] {
            P000A14_A1RepId, P000A14_A276SesToken, P000A14_A96SesAttQtyLog, P000A14_A95SesAttUserLog
            }
            , new Object[] {
            }
            , new Object[] {
            P000A16_A1RepId, P000A16_A276SesToken, P000A16_A1119SesLogDetail, P000A16_n1119SesLogDetail, P000A16_A1118SesLogType, P000A16_A1122SesLogDateTime, P000A16_A1114SesLogGuid
            }
            , new Object[] {
            }
            , new Object[] {
            P000A18_A276SesToken, P000A18_A1RepId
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
            P000A23_A276SesToken, P000A23_A1040UserIsDevice, P000A23_A82SesSts, P000A23_A1RepId, P000A23_A534SesExtToken, P000A23_A286UserGUID, P000A23_n286UserGUID
            }
            , new Object[] {
            P000A24_A276SesToken, P000A24_A1RepId, P000A24_A534SesExtToken, P000A24_A286UserGUID, P000A24_n286UserGUID
            }
            , new Object[] {
            P000A25_A1067SesExtToken2, P000A25_n1067SesExtToken2, P000A25_A1RepId, P000A25_A276SesToken
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            P000A28_A276SesToken, P000A28_A1RepId, P000A28_A259SesType, P000A28_A82SesSts, P000A28_A1030SesRefreshToken, P000A28_n1030SesRefreshToken, P000A28_A87SesLastAcc, P000A28_A275SesTimeOut, P000A28_A892SesAppTokenExp, P000A28_n892SesAppTokenExp,
            P000A28_A84SesIPAdd, P000A28_A80SesDate, P000A28_A83SesURL, P000A28_A1043SesDeviceId, P000A28_n1043SesDeviceId, P000A28_A85BrwId, P000A28_n85BrwId, P000A28_A86OpeSysId, P000A28_n86OpeSysId, P000A28_A339SesLastURL,
            P000A28_A90SesLogAtt, P000A28_A91SesLogDate, P000A28_A1093SesAutTypeName, P000A28_n1093SesAutTypeName, P000A28_A1067SesExtToken2, P000A28_n1067SesExtToken2, P000A28_A1127SesExtToken3, P000A28_n1127SesExtToken3, P000A28_A1128SesExtTokenExpires, P000A28_n1128SesExtTokenExpires,
            P000A28_A1129SesExtTokenRefresh, P000A28_n1129SesExtTokenRefresh, P000A28_A1031SesAppId, P000A28_n1031SesAppId, P000A28_A1085SesOauthScope, P000A28_n1085SesOauthScope, P000A28_A287SesReload, P000A28_A286UserGUID, P000A28_n286UserGUID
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
            P000A33_A82SesSts, P000A33_A259SesType, P000A33_A286UserGUID, P000A33_n286UserGUID, P000A33_A1RepId, P000A33_A892SesAppTokenExp, P000A33_n892SesAppTokenExp, P000A33_A1030SesRefreshToken, P000A33_n1030SesRefreshToken, P000A33_A94SesEndDate,
            P000A33_A87SesLastAcc, P000A33_A276SesToken, P000A33_A80SesDate, P000A33_A83SesURL, P000A33_A84SesIPAdd, P000A33_A1043SesDeviceId, P000A33_n1043SesDeviceId, P000A33_A85BrwId, P000A33_n85BrwId, P000A33_A86OpeSysId,
            P000A33_n86OpeSysId, P000A33_A339SesLastURL, P000A33_A90SesLogAtt, P000A33_A91SesLogDate, P000A33_A1093SesAutTypeName, P000A33_n1093SesAutTypeName, P000A33_A1067SesExtToken2, P000A33_n1067SesExtToken2, P000A33_A1127SesExtToken3, P000A33_n1127SesExtToken3,
            P000A33_A1128SesExtTokenExpires, P000A33_n1128SesExtTokenExpires, P000A33_A1129SesExtTokenRefresh, P000A33_n1129SesExtTokenRefresh, P000A33_A1031SesAppId, P000A33_n1031SesAppId, P000A33_A1085SesOauthScope, P000A33_n1085SesOauthScope
            }
            , new Object[] {
            P000A34_A276SesToken, P000A34_A1RepId
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            P000A37_A82SesSts, P000A37_A259SesType, P000A37_A276SesToken, P000A37_A1RepId, P000A37_A892SesAppTokenExp, P000A37_n892SesAppTokenExp, P000A37_A87SesLastAcc, P000A37_A80SesDate, P000A37_A83SesURL, P000A37_A84SesIPAdd,
            P000A37_A1043SesDeviceId, P000A37_n1043SesDeviceId, P000A37_A85BrwId, P000A37_n85BrwId, P000A37_A86OpeSysId, P000A37_n86OpeSysId, P000A37_A339SesLastURL, P000A37_A90SesLogAtt, P000A37_A91SesLogDate, P000A37_A1093SesAutTypeName,
            P000A37_n1093SesAutTypeName, P000A37_A1067SesExtToken2, P000A37_n1067SesExtToken2, P000A37_A1127SesExtToken3, P000A37_n1127SesExtToken3, P000A37_A1128SesExtTokenExpires, P000A37_n1128SesExtTokenExpires, P000A37_A1129SesExtTokenRefresh, P000A37_n1129SesExtTokenRefresh, P000A37_A1030SesRefreshToken,
            P000A37_n1030SesRefreshToken, P000A37_A1031SesAppId, P000A37_n1031SesAppId, P000A37_A1085SesOauthScope, P000A37_n1085SesOauthScope, P000A37_A287SesReload, P000A37_A94SesEndDate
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
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            P000A45_A276SesToken, P000A45_A1RepId, P000A45_A93SesSharedData
            }
            , new Object[] {
            }
            , new Object[] {
            P000A47_A311AppGUID, P000A47_A1RepId, P000A47_A131AppId, P000A47_A867AppCliId, P000A47_n867AppCliId
            }
            , new Object[] {
            P000A48_A84SesIPAdd, P000A48_A94SesEndDate, P000A48_A259SesType, P000A48_A286UserGUID, P000A48_n286UserGUID, P000A48_A1RepId, P000A48_A82SesSts, P000A48_A276SesToken
            }
            , new Object[] {
            P000A49_A276SesToken, P000A49_A1RepId
            }
            , new Object[] {
            }
            , new Object[] {
            P000A51_A276SesToken, P000A51_A94SesEndDate, P000A51_A259SesType, P000A51_A286UserGUID, P000A51_n286UserGUID, P000A51_A1RepId, P000A51_A82SesSts
            }
            , new Object[] {
            P000A52_A276SesToken, P000A52_A1RepId
            }
            , new Object[] {
            }
         }
         );
         // Sets the fixed program name once the providers exist.
         AV153Pgmname = "GAMSessionAPI";
         // Replaces the MinValue set earlier with today's date, as given by the context.
         Gx_date = DateTimeUtil.Today( context);
         AV153Pgmname = "GAMSessionAPI";
         Gx_date = DateTimeUtil.Today( context);
         // Clears the context's error code so that the procedure starts with no error flagged from
         // earlier work on the same context.
         context.Gx_err = 0;
      }
   }
}
