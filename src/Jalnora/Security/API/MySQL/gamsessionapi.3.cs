/*
 * Sets up the working state of the session procedure. initialize resets the fields it lists to an
 * empty string, false, zero or DateTime.MinValue, and creates the structured objects and
 * collections that later steps fill. It also allocates one-element arrays that serve as receive
 * buffers for database reads. It passes those buffers, grouped per statement, to a
 * DataStoreProvider built over gamsessionapi__default, and finally records today's date and clears
 * the context error code. The session, the objects and the provider all take context, so context
 * must be set before initialize is called.
 */
using GeneXus;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using Jalnora.Security;
using System;
namespace Jalnora.Security.API.MySQL {
	public partial class gamsessionapi : GXProcedure {
		/// <summary>
		/// Order matters here: every P000A buffer must exist before pr_default is built. The
		/// Object[] literal passed to the provider holds references to these very arrays, so
		/// assigning a new array to a field after that point would not change what was passed.
		/// </summary>
		public override void initialize( )
		{
			// AV18ExternalToken is the only string field in this method that starts as "*" rather
			// than empty. Any test for an empty value therefore sees it as filled until it is
			// overwritten.
			this.AV18ExternalToken = "*";
			this.AV78OauthToken = "";
			this.AV71DeviceId = "";
			// Structured objects like this one are built up front with the shared context, so they
			// are non-null when later steps set their properties. The same holds for AV14Error,
			// AV88WSGAMRemote and the other Sdt fields below.
			this.AV70ClientInformation = new SdtClientInformation(context) ;
			this.AV20IPAddress = "";
			this.AV14Error = new SdtErrorSDT(context) ;
			this.AV34RepositoryGUID = "";
			this.AV88WSGAMRemote = new SdtWebSessionGAMRemoteSDT(context) ;
			this.AV8CurrentURL = "";
			// Date-time fields start at DateTime.MinValue, the smallest value the type holds, so
			// any real timestamp compares greater than one that was never assigned.
			this.AV27Now = (DateTime)(DateTime.MinValue);
			this.AV104Sessions_2_Token = "";
			this.AV49Token = "";
			this.scmdbuf = "";
			// Fetch buffers are one-element arrays, and a value read for a column goes into index
			// 0. String buffers are written as {""} because new string[1] would hold null, so
			// reading [0] before any fetch gives an empty string instead.
			this.P000A2_A276SesToken = new string[] {""} ;
			// Numeric buffers use new int[1], whose single slot already holds 0, so they need no
			// initializer. The same is true of the short and long buffers further down.
			this.P000A2_A1RepId = new int[1] ;
			this.P000A2_A287SesReload = new bool[] {false} ;
			// A276SesToken and the other fields without the P000Axx_ prefix are plain variables
			// that share a column's name. This code gives them the same empty start but does not
			// link them to the arrays.
			this.A276SesToken = "";
			this.AV54UserGUID = "";
			this.AV52User = new SdtUserSDT(context) ;
			// Each P000Axx group declares the buffers for one statement. The same arrays appear
			// together again as a single entry in the pr_default registration below.
			this.P000A3_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A3_A259SesType = new short[1] ;
			this.P000A3_A276SesToken = new string[] {""} ;
			this.P000A3_A1RepId = new int[1] ;
			this.P000A3_A82SesSts = new string[] {""} ;
			this.A94SesEndDate = (DateTime)(DateTime.MinValue);
			this.A82SesSts = "";
			this.P000A5_A286UserGUID = new string[] {""} ;
			// Some column buffers have a bool companion with the same number and an n prefix, here
			// P000A5_n286UserGUID beside P000A5_A286UserGUID. Each companion starts false.
			this.P000A5_n286UserGUID = new bool[] {false} ;
			this.P000A5_A59UserIsBlk = new bool[] {false} ;
			this.P000A5_A53UserIsAct = new bool[] {false} ;
			this.P000A5_A39UserIsDlt = new bool[] {false} ;
			this.A286UserGUID = "";
			// P000A6 reads the same four columns as P000A5 but through its own arrays, so a fetch
			// for one statement never overwrites the values held for the other.
			this.P000A6_A286UserGUID = new string[] {""} ;
			this.P000A6_n286UserGUID = new bool[] {false} ;
			this.P000A6_A59UserIsBlk = new bool[] {false} ;
			this.P000A6_A53UserIsAct = new bool[] {false} ;
			this.P000A6_A39UserIsDlt = new bool[] {false} ;
			// The collection is given its item class by name strings rather than by a generic
			// parameter. Here that name is SdtRoleSDT in Jalnora.Security.API.MySQL, which is the
			// type of AV36Role, so these strings must stay in step with the class name.
			this.AV37Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "Jalnora.Security.API.MySQL");
			this.AV36Role = new SdtRoleSDT(context) ;
			this.AV60RoleItem = new SdtSessionRoleSDT(context) ;
			this.AV46String = "";
			// The web session is taken from context here rather than created. It is whatever
			// session the context carries at the moment initialize runs.
			this.AV59WebSession = context.GetSession();
			this.AV93AuthTypeType = "";
			this.AV94GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context) ;
			// This DateTime.MinValue is only a placeholder. Gx_date is replaced with today's date
			// at the end of the method, after the data store has been built.
			this.Gx_date = DateTime.MinValue;
			// The second constructor argument differs between collections: empty for AV37Roles,
			// "jalnora.security" here and "Genexus" for AV26Messages. Each set of strings stays
			// tied to its own item class, which here is SdtErrorSDT.
			this.AV16Errors2 = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.MySQL");
			this.P000A7_A259SesType = new short[1] ;
			this.P000A7_A276SesToken = new string[] {""} ;
			this.P000A7_A1RepId = new int[1] ;
			this.P000A7_A82SesSts = new string[] {""} ;
			this.P000A7_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			this.AV75SesRefreshToken = "";
			// P000A9 has the widest buffer set of all. Its registration entry lists 41 arrays,
			// which is 40 plus P000A9_A1RepId on its own last line.
			this.P000A9_A1030SesRefreshToken = new string[] {""} ;
			this.P000A9_n1030SesRefreshToken = new bool[] {false} ;
			this.P000A9_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
			this.P000A9_n892SesAppTokenExp = new bool[] {false} ;
			this.P000A9_A339SesLastURL = new string[] {""} ;
			this.P000A9_A287SesReload = new bool[] {false} ;
			this.P000A9_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A9_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
			this.P000A9_A82SesSts = new string[] {""} ;
			this.P000A9_A276SesToken = new string[] {""} ;
			this.P000A9_A1085SesOauthScope = new string[] {""} ;
			this.P000A9_n1085SesOauthScope = new bool[] {false} ;
			this.P000A9_A1084SesOauthTokenExpires = new int[1] ;
			this.P000A9_n1084SesOauthTokenExpires = new bool[] {false} ;
			this.P000A9_A1083SesOauthTokenMaxRenew = new short[1] ;
			this.P000A9_n1083SesOauthTokenMaxRenew = new bool[] {false} ;
			this.P000A9_A1093SesAutTypeName = new string[] {""} ;
			this.P000A9_n1093SesAutTypeName = new bool[] {false} ;
			this.P000A9_A1067SesExtToken2 = new string[] {""} ;
			this.P000A9_n1067SesExtToken2 = new bool[] {false} ;
			this.P000A9_A1043SesDeviceId = new string[] {""} ;
			this.P000A9_n1043SesDeviceId = new bool[] {false} ;
			this.P000A9_A1031SesAppId = new long[1] ;
			this.P000A9_n1031SesAppId = new bool[] {false} ;
			this.P000A9_A286UserGUID = new string[] {""} ;
			this.P000A9_n286UserGUID = new bool[] {false} ;
			this.P000A9_A534SesExtToken = new string[] {""} ;
			this.P000A9_A502SesLogin = new string[] {""} ;
			this.P000A9_A85BrwId = new short[1] ;
			this.P000A9_n85BrwId = new bool[] {false} ;
			this.P000A9_A93SesSharedData = new string[] {""} ;
			this.P000A9_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A9_A90SesLogAtt = new int[1] ;
			this.P000A9_A275SesTimeOut = new short[1] ;
			this.P000A9_A86OpeSysId = new short[1] ;
			this.P000A9_n86OpeSysId = new bool[] {false} ;
			this.P000A9_A84SesIPAdd = new string[] {""} ;
			this.P000A9_A83SesURL = new string[] {""} ;
			this.P000A9_A259SesType = new short[1] ;
			this.P000A9_A80SesDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A9_A1RepId = new int[1] ;
			this.A1030SesRefreshToken = "";
			this.A892SesAppTokenExp = (DateTime)(DateTime.MinValue);
			this.A339SesLastURL = "";
			this.A87SesLastAcc = (DateTime)(DateTime.MinValue);
			this.A1085SesOauthScope = "";
			this.A1093SesAutTypeName = "";
			this.A1067SesExtToken2 = "";
			this.A1043SesDeviceId = "";
			this.A534SesExtToken = "";
			this.A502SesLogin = "";
			this.A93SesSharedData = "";
			this.A91SesLogDate = (DateTime)(DateTime.MinValue);
			this.A84SesIPAdd = "";
			this.A83SesURL = "";
			this.A80SesDate = (DateTime)(DateTime.MinValue);
			// Each W-prefixed field repeats the name of an A field, such as W276SesToken for
			// A276SesToken, and starts at the same default. Until one of the pair is written, the
			// two read equal.
			this.W276SesToken = "";
			this.W502SesLogin = "";
			this.W80SesDate = (DateTime)(DateTime.MinValue);
			this.W82SesSts = "";
			this.W83SesURL = "";
			this.W84SesIPAdd = "";
			this.W1043SesDeviceId = "";
			this.W286UserGUID = "";
			this.W87SesLastAcc = (DateTime)(DateTime.MinValue);
			this.W339SesLastURL = "";
			this.W91SesLogDate = (DateTime)(DateTime.MinValue);
			this.W1067SesExtToken2 = "";
			this.W892SesAppTokenExp = (DateTime)(DateTime.MinValue);
			this.W1030SesRefreshToken = "";
			this.W1085SesOauthScope = "";
			this.W94SesEndDate = (DateTime)(DateTime.MinValue);
			// Gx_emsg starts empty, so a message is present only if a later step stores one.
			this.Gx_emsg = "";
			this.P000A12_A1RepId = new int[1] ;
			this.P000A12_A276SesToken = new string[] {""} ;
			this.P000A12_A96SesAttQtyLog = new short[1] ;
			this.P000A12_A95SesAttUserLog = new string[] {""} ;
			this.A95SesAttUserLog = "";
			this.W95SesAttUserLog = "";
			// The security policy object is created here, empty, alongside the other structured
			// fields. Later steps set its properties without first having to construct it.
			this.AV38SecurityPolicy = new SdtSecurityPolicySDT(context) ;
			this.AV73RefreshToken = "";
			this.AV47Text = "";
			this.P000A17_A286UserGUID = new string[] {""} ;
			this.P000A17_n286UserGUID = new bool[] {false} ;
			this.P000A17_A276SesToken = new string[] {""} ;
			this.P000A17_A1RepId = new int[1] ;
			this.P000A17_A1040UserIsDevice = new bool[] {false} ;
			this.P000A17_A82SesSts = new string[] {""} ;
			this.P000A17_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A19_A1067SesExtToken2 = new string[] {""} ;
			this.P000A19_n1067SesExtToken2 = new bool[] {false} ;
			this.P000A19_A1RepId = new int[1] ;
			this.P000A19_A276SesToken = new string[] {""} ;
			this.AV25LoginAttempt = new SdtSessionSDT_LoginRetry(context) ;
			this.AV119UserLogin_3_Cacherepository = new SdtCacheRepository(context) ;
			this.AV120UserLogin_4_Auttypename = "";
			this.AV121UserLogin_5_Username = "";
			this.A437UserNameSpace = "";
			this.A40UserName = "";
			this.A41UserEMail = "";
			this.A358UserAutTypeName = "";
			this.P000A20_A53UserIsAct = new bool[] {false} ;
			this.P000A20_A39UserIsDlt = new bool[] {false} ;
			this.P000A20_A1040UserIsDevice = new bool[] {false} ;
			this.P000A20_A41UserEMail = new string[] {""} ;
			this.P000A20_A40UserName = new string[] {""} ;
			this.P000A20_A358UserAutTypeName = new string[] {""} ;
			this.P000A20_A437UserNameSpace = new string[] {""} ;
			this.P000A20_A59UserIsBlk = new bool[] {false} ;
			this.P000A20_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A20_n546UserBlkLastDate = new bool[] {false} ;
			this.P000A20_A286UserGUID = new string[] {""} ;
			this.P000A20_n286UserGUID = new bool[] {false} ;
			this.A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
			this.AV24LastAccessTime = (DateTime)(DateTime.MinValue);
			this.AV95SesSts = "";
			this.AV96NEW_SesSts = "";
			// P000A23 has 31 buffers. It shares many session columns with P000A9 but keeps its own
			// arrays, so each statement's last row stays intact after the other one fetches.
			this.P000A23_A276SesToken = new string[] {""} ;
			this.P000A23_A1RepId = new int[1] ;
			this.P000A23_A259SesType = new short[1] ;
			this.P000A23_A82SesSts = new string[] {""} ;
			this.P000A23_A1030SesRefreshToken = new string[] {""} ;
			this.P000A23_n1030SesRefreshToken = new bool[] {false} ;
			this.P000A23_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
			this.P000A23_A275SesTimeOut = new short[1] ;
			this.P000A23_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
			this.P000A23_n892SesAppTokenExp = new bool[] {false} ;
			this.P000A23_A84SesIPAdd = new string[] {""} ;
			this.P000A23_A80SesDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A23_A83SesURL = new string[] {""} ;
			this.P000A23_A1043SesDeviceId = new string[] {""} ;
			this.P000A23_n1043SesDeviceId = new bool[] {false} ;
			this.P000A23_A85BrwId = new short[1] ;
			this.P000A23_n85BrwId = new bool[] {false} ;
			this.P000A23_A86OpeSysId = new short[1] ;
			this.P000A23_n86OpeSysId = new bool[] {false} ;
			this.P000A23_A339SesLastURL = new string[] {""} ;
			this.P000A23_A90SesLogAtt = new int[1] ;
			this.P000A23_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A23_A1067SesExtToken2 = new string[] {""} ;
			this.P000A23_n1067SesExtToken2 = new bool[] {false} ;
			this.P000A23_A1031SesAppId = new long[1] ;
			this.P000A23_n1031SesAppId = new bool[] {false} ;
			this.P000A23_A1085SesOauthScope = new string[] {""} ;
			this.P000A23_n1085SesOauthScope = new bool[] {false} ;
			this.P000A23_A287SesReload = new bool[] {false} ;
			this.P000A23_A286UserGUID = new string[] {""} ;
			this.P000A23_n286UserGUID = new bool[] {false} ;
			// AV98SesLastAcc and AV99SesReload are plain variables, separate from the P000A23 and
			// P000A34 buffers that carry SesLastAcc and SesReload columns. Writing one does not
			// touch the other.
			this.AV98SesLastAcc = (DateTime)(DateTime.MinValue);
			this.AV99SesReload = false;
			this.AV53UserBC = new SdtUser(context) ;
			this.AV26Messages = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.MySQL");
			this.AV91UserAttBC = new SdtUser_Attribute(context) ;
			this.AV89Attribute = new SdtUserAttributeSDT(context) ;
			this.AV92UserAttMVBC = new SdtUser_Attribute_MultiValue(context) ;
			this.AV90AttributeMV = new SdtUserAttributeSDT_MultiValue(context) ;
			this.P000A28_A82SesSts = new string[] {""} ;
			this.P000A28_A259SesType = new short[1] ;
			this.P000A28_A286UserGUID = new string[] {""} ;
			this.P000A28_n286UserGUID = new bool[] {false} ;
			this.P000A28_A1RepId = new int[1] ;
			this.P000A28_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
			this.P000A28_A276SesToken = new string[] {""} ;
			this.P000A28_A80SesDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A28_A83SesURL = new string[] {""} ;
			this.P000A28_A84SesIPAdd = new string[] {""} ;
			this.P000A28_A1043SesDeviceId = new string[] {""} ;
			this.P000A28_n1043SesDeviceId = new bool[] {false} ;
			this.P000A28_A85BrwId = new short[1] ;
			this.P000A28_n85BrwId = new bool[] {false} ;
			this.P000A28_A86OpeSysId = new short[1] ;
			this.P000A28_n86OpeSysId = new bool[] {false} ;
			this.P000A28_A339SesLastURL = new string[] {""} ;
			this.P000A28_A90SesLogAtt = new int[1] ;
			this.P000A28_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A28_A1093SesAutTypeName = new string[] {""} ;
			this.P000A28_n1093SesAutTypeName = new bool[] {false} ;
			this.P000A28_A1067SesExtToken2 = new string[] {""} ;
			this.P000A28_n1067SesExtToken2 = new bool[] {false} ;
			this.P000A28_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
			this.P000A28_n892SesAppTokenExp = new bool[] {false} ;
			this.P000A28_A1030SesRefreshToken = new string[] {""} ;
			this.P000A28_n1030SesRefreshToken = new bool[] {false} ;
			this.P000A28_A1031SesAppId = new long[1] ;
			this.P000A28_n1031SesAppId = new bool[] {false} ;
			this.P000A28_A1085SesOauthScope = new string[] {""} ;
			this.P000A28_n1085SesOauthScope = new bool[] {false} ;
			this.P000A28_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			// P000A31 carries nearly the same session columns as P000A28 but without
			// SesAutTypeName, so its list is 28 buffers against 32. Like every group, it is
			// registered in its own declared order.
			this.P000A31_A82SesSts = new string[] {""} ;
			this.P000A31_A259SesType = new short[1] ;
			this.P000A31_A276SesToken = new string[] {""} ;
			this.P000A31_A1RepId = new int[1] ;
			this.P000A31_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
			this.P000A31_A80SesDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A31_A83SesURL = new string[] {""} ;
			this.P000A31_A84SesIPAdd = new string[] {""} ;
			this.P000A31_A1043SesDeviceId = new string[] {""} ;
			this.P000A31_n1043SesDeviceId = new bool[] {false} ;
			this.P000A31_A85BrwId = new short[1] ;
			this.P000A31_n85BrwId = new bool[] {false} ;
			this.P000A31_A86OpeSysId = new short[1] ;
			this.P000A31_n86OpeSysId = new bool[] {false} ;
			this.P000A31_A339SesLastURL = new string[] {""} ;
			this.P000A31_A90SesLogAtt = new int[1] ;
			this.P000A31_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A31_A1067SesExtToken2 = new string[] {""} ;
			this.P000A31_n1067SesExtToken2 = new bool[] {false} ;
			this.P000A31_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
			this.P000A31_n892SesAppTokenExp = new bool[] {false} ;
			this.P000A31_A1030SesRefreshToken = new string[] {""} ;
			this.P000A31_n1030SesRefreshToken = new bool[] {false} ;
			this.P000A31_A1031SesAppId = new long[1] ;
			this.P000A31_n1031SesAppId = new bool[] {false} ;
			this.P000A31_A1085SesOauthScope = new string[] {""} ;
			this.P000A31_n1085SesOauthScope = new bool[] {false} ;
			this.P000A31_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A34_A82SesSts = new string[] {""} ;
			this.P000A34_A259SesType = new short[1] ;
			this.P000A34_A276SesToken = new string[] {""} ;
			this.P000A34_A1RepId = new int[1] ;
			this.P000A34_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
			this.P000A34_n892SesAppTokenExp = new bool[] {false} ;
			this.P000A34_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
			this.P000A34_A80SesDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A34_A83SesURL = new string[] {""} ;
			this.P000A34_A84SesIPAdd = new string[] {""} ;
			this.P000A34_A1043SesDeviceId = new string[] {""} ;
			this.P000A34_n1043SesDeviceId = new bool[] {false} ;
			this.P000A34_A85BrwId = new short[1] ;
			this.P000A34_n85BrwId = new bool[] {false} ;
			this.P000A34_A86OpeSysId = new short[1] ;
			this.P000A34_n86OpeSysId = new bool[] {false} ;
			this.P000A34_A339SesLastURL = new string[] {""} ;
			this.P000A34_A90SesLogAtt = new int[1] ;
			this.P000A34_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A34_A1067SesExtToken2 = new string[] {""} ;
			this.P000A34_n1067SesExtToken2 = new bool[] {false} ;
			this.P000A34_A1030SesRefreshToken = new string[] {""} ;
			this.P000A34_n1030SesRefreshToken = new bool[] {false} ;
			this.P000A34_A1031SesAppId = new long[1] ;
			this.P000A34_n1031SesAppId = new bool[] {false} ;
			this.P000A34_A1085SesOauthScope = new string[] {""} ;
			this.P000A34_n1085SesOauthScope = new bool[] {false} ;
			this.P000A34_A287SesReload = new bool[] {false} ;
			this.P000A34_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			this.AV17ExpDate = (DateTime)(DateTime.MinValue);
			// GXt_dtime3 here and GXt_char2 further down are temporaries that start at
			// DateTime.MinValue and an empty string respectively.
			this.GXt_dtime3 = (DateTime)(DateTime.MinValue);
			this.AV86ConnectionCli = new SdtCacheConnectionCli(context) ;
			this.P000A37_A276SesToken = new string[] {""} ;
			this.P000A37_A1RepId = new int[1] ;
			this.P000A37_A82SesSts = new string[] {""} ;
			this.P000A37_A286UserGUID = new string[] {""} ;
			this.P000A37_n286UserGUID = new bool[] {false} ;
			this.P000A37_A502SesLogin = new string[] {""} ;
			this.P000A37_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
			this.P000A37_A339SesLastURL = new string[] {""} ;
			this.P000A37_A275SesTimeOut = new short[1] ;
			this.P000A37_A90SesLogAtt = new int[1] ;
			this.P000A37_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A37_A287SesReload = new bool[] {false} ;
			this.P000A37_A1067SesExtToken2 = new string[] {""} ;
			this.P000A37_n1067SesExtToken2 = new bool[] {false} ;
			this.P000A37_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
			this.P000A37_n892SesAppTokenExp = new bool[] {false} ;
			this.P000A37_A1030SesRefreshToken = new string[] {""} ;
			this.P000A37_n1030SesRefreshToken = new bool[] {false} ;
			this.P000A37_A1083SesOauthTokenMaxRenew = new short[1] ;
			this.P000A37_n1083SesOauthTokenMaxRenew = new bool[] {false} ;
			this.P000A37_A1084SesOauthTokenExpires = new int[1] ;
			this.P000A37_n1084SesOauthTokenExpires = new bool[] {false} ;
			this.P000A37_A93SesSharedData = new string[] {""} ;
			// P000A39 reads the same four columns as P000A12 in a different order: SesAttUserLog,
			// SesToken, RepId, SesAttQtyLog against RepId, SesToken, SesAttQtyLog, SesAttUserLog.
			// Each registration entry follows its own statement, not a shared column order.
			this.P000A39_A95SesAttUserLog = new string[] {""} ;
			this.P000A39_A276SesToken = new string[] {""} ;
			this.P000A39_A1RepId = new int[1] ;
			this.P000A39_A96SesAttQtyLog = new short[1] ;
			this.P000A44_A276SesToken = new string[] {""} ;
			this.P000A44_A1RepId = new int[1] ;
			this.P000A44_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A44_A82SesSts = new string[] {""} ;
			this.AV69WebAppGUID = "";
			this.P000A46_A311AppGUID = new string[] {""} ;
			this.P000A46_A1RepId = new int[1] ;
			// AppId is read into a long[] while RepId uses int[]. The element type of each buffer
			// has to fit the value written into it, so changing a column's width means changing
			// the array type here as well.
			this.P000A46_A131AppId = new long[1] ;
			this.P000A46_A867AppCliId = new string[] {""} ;
			this.P000A46_n867AppCliId = new bool[] {false} ;
			this.A311AppGUID = "";
			this.A867AppCliId = "";
			this.GXt_char2 = "";
			this.P000A47_A84SesIPAdd = new string[] {""} ;
			this.P000A47_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A47_A259SesType = new short[1] ;
			this.P000A47_A286UserGUID = new string[] {""} ;
			this.P000A47_n286UserGUID = new bool[] {false} ;
			this.P000A47_A1RepId = new int[1] ;
			this.P000A47_A82SesSts = new string[] {""} ;
			this.P000A47_A276SesToken = new string[] {""} ;
			this.P000A49_A276SesToken = new string[] {""} ;
			this.P000A49_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			this.P000A49_A259SesType = new short[1] ;
			this.P000A49_A286UserGUID = new string[] {""} ;
			this.P000A49_n286UserGUID = new bool[] {false} ;
			this.P000A49_A1RepId = new int[1] ;
			this.P000A49_A82SesSts = new string[] {""} ;
			// The outer array is positional and has 49 entries. Entry k belongs to statement
			// P000A(k+2): P000A2 is entry 0, P000A9 is entry 7 and P000A49 is entry 47. Entries
			// that list no buffers still hold a slot, so removing or reordering any entry would
			// shift every later statement onto the wrong arrays. Inside an entry the arrays are
			// matched by position too, so their order must not change.
			this.pr_default = new DataStoreProvider(context, new gamsessionapi__default(),
				new Object[][] {
					new Object[] {
					P000A2_A276SesToken, P000A2_A1RepId, P000A2_A287SesReload
					}
					, new Object[] {
					P000A3_A94SesEndDate, P000A3_A259SesType, P000A3_A276SesToken, P000A3_A1RepId, P000A3_A82SesSts
					}
					, new Object[] {
					}
					, new Object[] {
					P000A5_A286UserGUID, P000A5_A59UserIsBlk, P000A5_A53UserIsAct, P000A5_A39UserIsDlt
					}
					, new Object[] {
					P000A6_A286UserGUID, P000A6_A59UserIsBlk, P000A6_A53UserIsAct, P000A6_A39UserIsDlt
					}
					, new Object[] {
					P000A7_A259SesType, P000A7_A276SesToken, P000A7_A1RepId, P000A7_A82SesSts, P000A7_A94SesEndDate
					}
					, new Object[] {
					}
					, new Object[] {
					P000A9_A1030SesRefreshToken, P000A9_n1030SesRefreshToken, P000A9_A892SesAppTokenExp, P000A9_n892SesAppTokenExp, P000A9_A339SesLastURL, P000A9_A287SesReload, P000A9_A94SesEndDate, P000A9_A87SesLastAcc, P000A9_A82SesSts, P000A9_A276SesToken,
					P000A9_A1085SesOauthScope, P000A9_n1085SesOauthScope, P000A9_A1084SesOauthTokenExpires, P000A9_n1084SesOauthTokenExpires, P000A9_A1083SesOauthTokenMaxRenew, P000A9_n1083SesOauthTokenMaxRenew, P000A9_A1093SesAutTypeName, P000A9_n1093SesAutTypeName, P000A9_A1067SesExtToken2, P000A9_n1067SesExtToken2,
					P000A9_A1043SesDeviceId, P000A9_n1043SesDeviceId, P000A9_A1031SesAppId, P000A9_n1031SesAppId, P000A9_A286UserGUID, P000A9_n286UserGUID, P000A9_A534SesExtToken, P000A9_A502SesLogin, P000A9_A85BrwId, P000A9_n85BrwId,
					P000A9_A93SesSharedData, P000A9_A91SesLogDate, P000A9_A90SesLogAtt, P000A9_A275SesTimeOut, P000A9_A86OpeSysId, P000A9_n86OpeSysId, P000A9_A84SesIPAdd, P000A9_A83SesURL, P000A9_A259SesType, P000A9_A80SesDate,
					P000A9_A1RepId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P000A12_A1RepId, P000A12_A276SesToken, P000A12_A96SesAttQtyLog, P000A12_A95SesAttUserLog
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
					P000A17_A286UserGUID, P000A17_n286UserGUID, P000A17_A276SesToken, P000A17_A1RepId, P000A17_A1040UserIsDevice, P000A17_A82SesSts, P000A17_A94SesEndDate
					}
					, new Object[] {
					}
					, new Object[] {
					P000A19_A1067SesExtToken2, P000A19_n1067SesExtToken2, P000A19_A1RepId, P000A19_A276SesToken
					}
					, new Object[] {
					P000A20_A53UserIsAct, P000A20_A39UserIsDlt, P000A20_A1040UserIsDevice, P000A20_A41UserEMail, P000A20_A40UserName, P000A20_A358UserAutTypeName, P000A20_A437UserNameSpace, P000A20_A59UserIsBlk, P000A20_A546UserBlkLastDate, P000A20_n546UserBlkLastDate,
					P000A20_A286UserGUID
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P000A23_A276SesToken, P000A23_A1RepId, P000A23_A259SesType, P000A23_A82SesSts, P000A23_A1030SesRefreshToken, P000A23_n1030SesRefreshToken, P000A23_A87SesLastAcc, P000A23_A275SesTimeOut, P000A23_A892SesAppTokenExp, P000A23_n892SesAppTokenExp,
					P000A23_A84SesIPAdd, P000A23_A80SesDate, P000A23_A83SesURL, P000A23_A1043SesDeviceId, P000A23_n1043SesDeviceId, P000A23_A85BrwId, P000A23_n85BrwId, P000A23_A86OpeSysId, P000A23_n86OpeSysId, P000A23_A339SesLastURL,
					P000A23_A90SesLogAtt, P000A23_A91SesLogDate, P000A23_A1067SesExtToken2, P000A23_n1067SesExtToken2, P000A23_A1031SesAppId, P000A23_n1031SesAppId, P000A23_A1085SesOauthScope, P000A23_n1085SesOauthScope, P000A23_A287SesReload, P000A23_A286UserGUID,
					P000A23_n286UserGUID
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
					P000A28_A82SesSts, P000A28_A259SesType, P000A28_A286UserGUID, P000A28_n286UserGUID, P000A28_A1RepId, P000A28_A87SesLastAcc, P000A28_A276SesToken, P000A28_A80SesDate, P000A28_A83SesURL, P000A28_A84SesIPAdd,
					P000A28_A1043SesDeviceId, P000A28_n1043SesDeviceId, P000A28_A85BrwId, P000A28_n85BrwId, P000A28_A86OpeSysId, P000A28_n86OpeSysId, P000A28_A339SesLastURL, P000A28_A90SesLogAtt, P000A28_A91SesLogDate, P000A28_A1093SesAutTypeName,
					P000A28_n1093SesAutTypeName, P000A28_A1067SesExtToken2, P000A28_n1067SesExtToken2, P000A28_A892SesAppTokenExp, P000A28_n892SesAppTokenExp, P000A28_A1030SesRefreshToken, P000A28_n1030SesRefreshToken, P000A28_A1031SesAppId, P000A28_n1031SesAppId, P000A28_A1085SesOauthScope,
					P000A28_n1085SesOauthScope, P000A28_A94SesEndDate
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P000A31_A82SesSts, P000A31_A259SesType, P000A31_A276SesToken, P000A31_A1RepId, P000A31_A87SesLastAcc, P000A31_A80SesDate, P000A31_A83SesURL, P000A31_A84SesIPAdd, P000A31_A1043SesDeviceId, P000A31_n1043SesDeviceId,
					P000A31_A85BrwId, P000A31_n85BrwId, P000A31_A86OpeSysId, P000A31_n86OpeSysId, P000A31_A339SesLastURL, P000A31_A90SesLogAtt, P000A31_A91SesLogDate, P000A31_A1067SesExtToken2, P000A31_n1067SesExtToken2, P000A31_A892SesAppTokenExp,
					P000A31_n892SesAppTokenExp, P000A31_A1030SesRefreshToken, P000A31_n1030SesRefreshToken, P000A31_A1031SesAppId, P000A31_n1031SesAppId, P000A31_A1085SesOauthScope, P000A31_n1085SesOauthScope, P000A31_A94SesEndDate
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P000A34_A82SesSts, P000A34_A259SesType, P000A34_A276SesToken, P000A34_A1RepId, P000A34_A892SesAppTokenExp, P000A34_n892SesAppTokenExp, P000A34_A87SesLastAcc, P000A34_A80SesDate, P000A34_A83SesURL, P000A34_A84SesIPAdd,
					P000A34_A1043SesDeviceId, P000A34_n1043SesDeviceId, P000A34_A85BrwId, P000A34_n85BrwId, P000A34_A86OpeSysId, P000A34_n86OpeSysId, P000A34_A339SesLastURL, P000A34_A90SesLogAtt, P000A34_A91SesLogDate, P000A34_A1067SesExtToken2,
					P000A34_n1067SesExtToken2, P000A34_A1030SesRefreshToken, P000A34_n1030SesRefreshToken, P000A34_A1031SesAppId, P000A34_n1031SesAppId, P000A34_A1085SesOauthScope, P000A34_n1085SesOauthScope, P000A34_A287SesReload, P000A34_A94SesEndDate
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P000A37_A276SesToken, P000A37_A1RepId, P000A37_A82SesSts, P000A37_A286UserGUID, P000A37_n286UserGUID, P000A37_A502SesLogin, P000A37_A87SesLastAcc, P000A37_A339SesLastURL, P000A37_A275SesTimeOut, P000A37_A90SesLogAtt,
					P000A37_A91SesLogDate, P000A37_A287SesReload, P000A37_A1067SesExtToken2, P000A37_n1067SesExtToken2, P000A37_A892SesAppTokenExp, P000A37_n892SesAppTokenExp, P000A37_A1030SesRefreshToken, P000A37_n1030SesRefreshToken, P000A37_A1083SesOauthTokenMaxRenew, P000A37_n1083SesOauthTokenMaxRenew,
					P000A37_A1084SesOauthTokenExpires, P000A37_n1084SesOauthTokenExpires, P000A37_A93SesSharedData
					}
					, new Object[] {
					}
					, new Object[] {
					P000A39_A95SesAttUserLog, P000A39_A276SesToken, P000A39_A1RepId, P000A39_A96SesAttQtyLog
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
					P000A44_A276SesToken, P000A44_A1RepId, P000A44_A94SesEndDate, P000A44_A82SesSts
					}
					, new Object[] {
					}
					, new Object[] {
					P000A46_A311AppGUID, P000A46_A1RepId, P000A46_A131AppId, P000A46_A867AppCliId, P000A46_n867AppCliId
					}
					, new Object[] {
					P000A47_A84SesIPAdd, P000A47_A94SesEndDate, P000A47_A259SesType, P000A47_A286UserGUID, P000A47_n286UserGUID, P000A47_A1RepId, P000A47_A82SesSts, P000A47_A276SesToken
					}
					, new Object[] {
					}
					, new Object[] {
					P000A49_A276SesToken, P000A49_A94SesEndDate, P000A49_A259SesType, P000A49_A286UserGUID, P000A49_n286UserGUID, P000A49_A1RepId, P000A49_A82SesSts
					}
					, new Object[] {
					}
				}
			);
			// Today's date replaces the placeholder set earlier, and it is assigned only after the
			// data store has been built.
			Gx_date = DateTimeUtil.Today( context);
			Gx_date = DateTimeUtil.Today( context);
			// The error code on the shared context is cleared as the last step, so context.Gx_err
			// reads 0 when initialize returns.
			context.Gx_err = 0;
		}

	}

}
