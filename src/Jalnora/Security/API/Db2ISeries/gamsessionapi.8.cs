/*
 * Sets the starting state of the gamsessionapi procedure before it runs. Every scalar field gets
 * an empty string, false, zero or DateTime.MinValue, and the structured fields get new objects
 * built on this procedure's context. The P000A-prefixed arrays are one-element buffers, grouped by
 * number, that go to a DataStoreProvider built over gamsessionapi__default as one nested array, so
 * the provider and this class share the same array instances. Only once the provider exists is the
 * working date set to today and the context's error code reset.
 */
using System ;
using System.Data.Common;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Utils;
using GeneXus.Application;

namespace Jalnora.Security.API.Db2ISeries
{
   public partial class gamsessionapi : GXProcedure
   {
      /// <summary>
      /// The work runs in a fixed order: plain fields, then buffer arrays, then the provider, then
      /// the date and error code. The buffers must exist before the provider is built because it
      /// receives the array references themselves. Assigning a new array to any P000A field
      /// afterwards would leave the provider holding the old one.
      /// </summary>
      public override void initialize( )
      {
         // This is the one AV string field that starts as "*" instead of empty, so a test of it
         // against the empty string fails until it is reassigned.
         AV18ExternalToken = "*";
         AV78OauthToken = "";
         AV71DeviceId = "";
         // Each SDT field is built here from the same context rather than left null. Its members
         // can then be read or set before anything else assigns the field.
         AV70ClientInformation = new SdtClientInformation(context);
         AV20IPAddress = "";
         // AV14Error holds a single error object, separate from the AV16Errors2 collection set up
         // further down.
         AV14Error = new SdtErrorSDT(context);
         AV34RepositoryGUID = "";
         AV88WSGAMRemote = new SdtWebSessionGAMRemoteSDT(context);
         AV8CurrentURL = "";
         // DateTime.MinValue is the starting value for every date and date-time field in this
         // method, so an unset value compares earlier than any real date.
         AV27Now = (DateTime)(DateTime.MinValue);
         AV104Sessions_2_Token = "";
         AV49Token = "";
         // scmdbuf starts empty like the other string fields.
         scmdbuf = "";
         // This is the first buffer group. P000A2_A276SesToken, P000A2_A1RepId and
         // P000A2_A287SesReload go into the provider's first slot in this same order. String
         // buffers are seeded with "" and bool buffers with false. Numeric arrays such as new
         // int[1] get 0 from the runtime, so every element holds a default from the start.
         P000A2_A276SesToken = new string[] {""} ;
         P000A2_A1RepId = new int[1] ;
         P000A2_A287SesReload = new bool[] {false} ;
         // The scalar A276SesToken starts at the same empty value as its P000A2 and P000A3 array
         // counterparts.
         A276SesToken = "";
         AV54UserGUID = "";
         AV52User = new SdtUserSDT(context);
         // The P000A3 group has five buffers, listed in the provider's second slot in this order,
         // starting with P000A3_A94SesEndDate.
         P000A3_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         P000A3_A259SesType = new short[1] ;
         P000A3_A276SesToken = new string[] {""} ;
         P000A3_A1RepId = new int[1] ;
         P000A3_A82SesSts = new string[] {""} ;
         // A94SesEndDate and A82SesSts start at the same defaults as the P000A3 buffers that share
         // their names.
         A94SesEndDate = DateTime.MinValue;
         A82SesSts = "";
         // P000A5 allocates P000A5_n286UserGUID next to P000A5_A286UserGUID. The provider's fourth
         // slot lists only the four A-prefixed arrays of this group.
         P000A5_A286UserGUID = new string[] {""} ;
         P000A5_n286UserGUID = new bool[] {false} ;
         P000A5_A59UserIsBlk = new bool[] {false} ;
         P000A5_A53UserIsAct = new bool[] {false} ;
         P000A5_A39UserIsDlt = new bool[] {false} ;
         A286UserGUID = "";
         // P000A6 has the same four A-prefixed names as P000A5 in the same order, but these are
         // separate arrays. A value placed in one group never shows up in the other.
         P000A6_A286UserGUID = new string[] {""} ;
         P000A6_n286UserGUID = new bool[] {false} ;
         P000A6_A59UserIsBlk = new bool[] {false} ;
         P000A6_A53UserIsAct = new bool[] {false} ;
         P000A6_A39UserIsDlt = new bool[] {false} ;
         // AV37Roles starts as an empty collection whose element type is named only by strings,
         // with SdtRoleSDT resolved in the Jalnora.Security.API.Db2ISeries namespace.
         AV37Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "Jalnora.Security.API.Db2ISeries");
         // AV36Role and AV60RoleItem are separate single objects, a role and a session role item,
         // both bound to the same context as the collection.
         AV36Role = new SdtRoleSDT(context);
         AV60RoleItem = new SdtSessionRoleSDT(context);
         AV46String = "";
         // Unlike the other object fields, this is not a new instance. It is whatever session
         // object the context returns at the moment initialize runs.
         AV59WebSession = context.GetSession();
         AV93AuthTypeType = "";
         AV94GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context);
         // Gx_date is reset here to MinValue and overwritten with today's date at the end of this
         // method, after the provider is built.
         Gx_date = DateTime.MinValue;
         // AV16Errors2 is an empty collection of SdtErrorSDT. Its second string argument differs
         // from the one given to AV37Roles.
         AV16Errors2 = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries");
         // P000A7 uses the same five names as P000A3 but lists them in another order, starting
         // with P000A7_A259SesType. Its provider slot follows this order, so each slot mirrors its
         // own group's listing, not a shared column order.
         P000A7_A259SesType = new short[1] ;
         P000A7_A276SesToken = new string[] {""} ;
         P000A7_A1RepId = new int[1] ;
         P000A7_A82SesSts = new string[] {""} ;
         P000A7_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         // AV75SesRefreshToken starts empty, separate from the A1030SesRefreshToken scalar and the
         // refresh-token buffers of several groups.
         AV75SesRefreshToken = "";
         // P000A10 is allocated before P000A9, yet the provider lists P000A9's slot first. Slot
         // position follows the group number, not the order of allocation in this method.
         P000A10_A276SesToken = new string[] {""} ;
         P000A10_A1RepId = new int[1] ;
         // P000A9 is the widest group here, with 41 arrays. They fill four rows of ten plus
         // P000A9_A1RepId alone in the provider slot. Several value arrays are each followed by an
         // n-prefixed bool partner, such as P000A9_n1030SesRefreshToken after
         // P000A9_A1030SesRefreshToken.
         P000A9_A1030SesRefreshToken = new string[] {""} ;
         P000A9_n1030SesRefreshToken = new bool[] {false} ;
         P000A9_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P000A9_n892SesAppTokenExp = new bool[] {false} ;
         P000A9_A339SesLastURL = new string[] {""} ;
         P000A9_A287SesReload = new bool[] {false} ;
         P000A9_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         P000A9_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
         P000A9_A82SesSts = new string[] {""} ;
         P000A9_A276SesToken = new string[] {""} ;
         P000A9_A1085SesOauthScope = new string[] {""} ;
         P000A9_n1085SesOauthScope = new bool[] {false} ;
         // Each numeric buffer starts at 0 because it is allocated with new int[1], new short[1]
         // or new long[1].
         P000A9_A1084SesOauthTokenExpires = new int[1] ;
         P000A9_n1084SesOauthTokenExpires = new bool[] {false} ;
         P000A9_A1083SesOauthTokenMaxRenew = new short[1] ;
         P000A9_n1083SesOauthTokenMaxRenew = new bool[] {false} ;
         P000A9_A1093SesAutTypeName = new string[] {""} ;
         P000A9_n1093SesAutTypeName = new bool[] {false} ;
         P000A9_A1067SesExtToken2 = new string[] {""} ;
         P000A9_n1067SesExtToken2 = new bool[] {false} ;
         P000A9_A1043SesDeviceId = new string[] {""} ;
         P000A9_n1043SesDeviceId = new bool[] {false} ;
         P000A9_A1031SesAppId = new long[1] ;
         P000A9_n1031SesAppId = new bool[] {false} ;
         P000A9_A286UserGUID = new string[] {""} ;
         P000A9_n286UserGUID = new bool[] {false} ;
         P000A9_A534SesExtToken = new string[] {""} ;
         P000A9_A502SesLogin = new string[] {""} ;
         P000A9_A85BrwId = new short[1] ;
         P000A9_n85BrwId = new bool[] {false} ;
         P000A9_A93SesSharedData = new string[] {""} ;
         P000A9_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
         P000A9_A90SesLogAtt = new int[1] ;
         P000A9_A275SesTimeOut = new short[1] ;
         P000A9_A86OpeSysId = new short[1] ;
         P000A9_n86OpeSysId = new bool[] {false} ;
         P000A9_A84SesIPAdd = new string[] {""} ;
         P000A9_A83SesURL = new string[] {""} ;
         P000A9_A259SesType = new short[1] ;
         P000A9_A80SesDate = new DateTime[] {DateTime.MinValue} ;
         P000A9_A1RepId = new int[1] ;
         // These scalars mirror the P000A9 names one by one and start at the same empty-string or
         // MinValue defaults.
         A1030SesRefreshToken = "";
         A892SesAppTokenExp = (DateTime)(DateTime.MinValue);
         A339SesLastURL = "";
         A87SesLastAcc = (DateTime)(DateTime.MinValue);
         A1085SesOauthScope = "";
         A1093SesAutTypeName = "";
         A1067SesExtToken2 = "";
         A1043SesDeviceId = "";
         A534SesExtToken = "";
         A502SesLogin = "";
         A93SesSharedData = "";
         A91SesLogDate = (DateTime)(DateTime.MinValue);
         A84SesIPAdd = "";
         A83SesURL = "";
         A80SesDate = (DateTime)(DateTime.MinValue);
         // The W-prefixed fields repeat the names of A-prefixed session fields and start at the
         // same defaults as those counterparts.
         W276SesToken = "";
         W502SesLogin = "";
         W80SesDate = (DateTime)(DateTime.MinValue);
         W82SesSts = "";
         W83SesURL = "";
         W84SesIPAdd = "";
         W1043SesDeviceId = "";
         W286UserGUID = "";
         W87SesLastAcc = (DateTime)(DateTime.MinValue);
         W339SesLastURL = "";
         W91SesLogDate = (DateTime)(DateTime.MinValue);
         W1067SesExtToken2 = "";
         W892SesAppTokenExp = (DateTime)(DateTime.MinValue);
         W1030SesRefreshToken = "";
         W1085SesOauthScope = "";
         // W94SesEndDate begins at MinValue like A94SesEndDate.
         W94SesEndDate = (DateTime)(DateTime.MinValue);
         // Gx_emsg starts empty, so no message text is left over before the procedure runs.
         Gx_emsg = "";
         // P000A14 is allocated before P000A13, but the provider puts P000A13's four arrays in the
         // earlier slot and P000A14's three after it.
         P000A14_A95SesAttUserLog = new string[] {""} ;
         P000A14_A1RepId = new int[1] ;
         P000A14_A276SesToken = new string[] {""} ;
         A95SesAttUserLog = "";
         P000A13_A1RepId = new int[1] ;
         P000A13_A276SesToken = new string[] {""} ;
         // P000A13_A96SesAttQtyLog is a short buffer, so it starts at 0 from the array allocation.
         P000A13_A96SesAttQtyLog = new short[1] ;
         P000A13_A95SesAttUserLog = new string[] {""} ;
         // W95SesAttUserLog starts empty like A95SesAttUserLog.
         W95SesAttUserLog = "";
         // AV38SecurityPolicy is built on the same context as the other SDT fields.
         AV38SecurityPolicy = new SdtSecurityPolicySDT(context);
         AV73RefreshToken = "";
         AV47Text = "";
         // The P000A19 group lists P000A19_n286UserGUID right after P000A19_A286UserGUID, in the
         // same positions its provider slot uses.
         P000A19_A286UserGUID = new string[] {""} ;
         P000A19_n286UserGUID = new bool[] {false} ;
         P000A19_A276SesToken = new string[] {""} ;
         P000A19_A1RepId = new int[1] ;
         P000A19_A82SesSts = new string[] {""} ;
         P000A19_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         // P000A20 has a single bool buffer, so its provider slot holds only
         // P000A20_A1040UserIsDevice.
         P000A20_A1040UserIsDevice = new bool[] {false} ;
         // The P000A22 group, four arrays, sits in the slot after an empty one, because no P000A21
         // arrays appear in this method.
         P000A22_A1067SesExtToken2 = new string[] {""} ;
         P000A22_n1067SesExtToken2 = new bool[] {false} ;
         P000A22_A1RepId = new int[1] ;
         P000A22_A276SesToken = new string[] {""} ;
         // AV25LoginAttempt is an SdtSessionSDT_LoginRetry instance built on the same context.
         AV25LoginAttempt = new SdtSessionSDT_LoginRetry(context);
         // AV119UserLogin_3_Cacherepository and the two strings after it are prepared together.
         // Each starts as a fresh object or empty string.
         AV119UserLogin_3_Cacherepository = new SdtCacheRepository(context);
         AV120UserLogin_4_Auttypename = "";
         AV121UserLogin_5_Username = "";
         // These user scalars share their names with P000A23 and P000A24 buffers and start empty.
         A437UserNameSpace = "";
         A40UserName = "";
         A41UserEMail = "";
         A358UserAutTypeName = "";
         // P000A24 is allocated before P000A23, while the provider places P000A23's eleven arrays
         // first and P000A24's five next.
         P000A24_A286UserGUID = new string[] {""} ;
         P000A24_n286UserGUID = new bool[] {false} ;
         P000A24_A437UserNameSpace = new string[] {""} ;
         P000A24_A358UserAutTypeName = new string[] {""} ;
         P000A24_A40UserName = new string[] {""} ;
         P000A24_A39UserIsDlt = new bool[] {false} ;
         // P000A23 holds eleven arrays. P000A23_A546UserBlkLastDate starts at MinValue and its
         // n-prefixed partner at false.
         P000A23_A53UserIsAct = new bool[] {false} ;
         P000A23_A39UserIsDlt = new bool[] {false} ;
         P000A23_A1040UserIsDevice = new bool[] {false} ;
         P000A23_A41UserEMail = new string[] {""} ;
         P000A23_A40UserName = new string[] {""} ;
         P000A23_A358UserAutTypeName = new string[] {""} ;
         P000A23_A437UserNameSpace = new string[] {""} ;
         P000A23_A59UserIsBlk = new bool[] {false} ;
         P000A23_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
         P000A23_n546UserBlkLastDate = new bool[] {false} ;
         P000A23_A286UserGUID = new string[] {""} ;
         P000A23_n286UserGUID = new bool[] {false} ;
         // A546UserBlkLastDate and AV24LastAccessTime begin at MinValue like every other date-time
         // field here.
         A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
         AV24LastAccessTime = (DateTime)(DateTime.MinValue);
         // AV95SesSts and AV96NEW_SesSts both start empty, so any comparison between them before
         // assignment sees them equal.
         AV95SesSts = "";
         AV96NEW_SesSts = "";
         // P000A27 holds 31 arrays, listed in the provider as three rows of ten plus
         // P000A27_n286UserGUID.
         P000A27_A276SesToken = new string[] {""} ;
         P000A27_A1RepId = new int[1] ;
         P000A27_A259SesType = new short[1] ;
         P000A27_A82SesSts = new string[] {""} ;
         P000A27_A1030SesRefreshToken = new string[] {""} ;
         P000A27_n1030SesRefreshToken = new bool[] {false} ;
         P000A27_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
         P000A27_A275SesTimeOut = new short[1] ;
         P000A27_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P000A27_n892SesAppTokenExp = new bool[] {false} ;
         P000A27_A84SesIPAdd = new string[] {""} ;
         P000A27_A80SesDate = new DateTime[] {DateTime.MinValue} ;
         P000A27_A83SesURL = new string[] {""} ;
         P000A27_A1043SesDeviceId = new string[] {""} ;
         P000A27_n1043SesDeviceId = new bool[] {false} ;
         P000A27_A85BrwId = new short[1] ;
         P000A27_n85BrwId = new bool[] {false} ;
         P000A27_A86OpeSysId = new short[1] ;
         P000A27_n86OpeSysId = new bool[] {false} ;
         P000A27_A339SesLastURL = new string[] {""} ;
         P000A27_A90SesLogAtt = new int[1] ;
         P000A27_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
         P000A27_A1067SesExtToken2 = new string[] {""} ;
         P000A27_n1067SesExtToken2 = new bool[] {false} ;
         P000A27_A1031SesAppId = new long[1] ;
         P000A27_n1031SesAppId = new bool[] {false} ;
         P000A27_A1085SesOauthScope = new string[] {""} ;
         P000A27_n1085SesOauthScope = new bool[] {false} ;
         P000A27_A287SesReload = new bool[] {false} ;
         P000A27_A286UserGUID = new string[] {""} ;
         P000A27_n286UserGUID = new bool[] {false} ;
         // AV98SesLastAcc starts at MinValue, and AV99SesReload is set to false explicitly.
         AV98SesLastAcc = (DateTime)(DateTime.MinValue);
         AV99SesReload = false;
         // AV53UserBC, AV91UserAttBC and AV92UserAttMVBC are typed SdtUser, SdtUser_Attribute and
         // SdtUser_Attribute_MultiValue. Each is a new instance on this context.
         AV53UserBC = new SdtUser(context);
         // AV26Messages is an empty collection of SdtMessages_Message, created with its own second
         // string argument.
         AV26Messages = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.Db2ISeries");
         AV91UserAttBC = new SdtUser_Attribute(context);
         AV89Attribute = new SdtUserAttributeSDT(context);
         AV92UserAttMVBC = new SdtUser_Attribute_MultiValue(context);
         AV90AttributeMV = new SdtUserAttributeSDT_MultiValue(context);
         // P000A33 is allocated before P000A32, but P000A32's 32 arrays take the earlier provider
         // slot and P000A33's two follow.
         P000A33_A276SesToken = new string[] {""} ;
         P000A33_A1RepId = new int[1] ;
         // P000A32's order, starting with P000A32_A82SesSts and ending with P000A32_A94SesEndDate,
         // is the order its provider slot uses.
         P000A32_A82SesSts = new string[] {""} ;
         P000A32_A259SesType = new short[1] ;
         P000A32_A286UserGUID = new string[] {""} ;
         P000A32_n286UserGUID = new bool[] {false} ;
         P000A32_A1RepId = new int[1] ;
         P000A32_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
         P000A32_A276SesToken = new string[] {""} ;
         P000A32_A80SesDate = new DateTime[] {DateTime.MinValue} ;
         P000A32_A83SesURL = new string[] {""} ;
         P000A32_A84SesIPAdd = new string[] {""} ;
         P000A32_A1043SesDeviceId = new string[] {""} ;
         P000A32_n1043SesDeviceId = new bool[] {false} ;
         P000A32_A85BrwId = new short[1] ;
         P000A32_n85BrwId = new bool[] {false} ;
         P000A32_A86OpeSysId = new short[1] ;
         P000A32_n86OpeSysId = new bool[] {false} ;
         P000A32_A339SesLastURL = new string[] {""} ;
         P000A32_A90SesLogAtt = new int[1] ;
         P000A32_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
         P000A32_A1093SesAutTypeName = new string[] {""} ;
         P000A32_n1093SesAutTypeName = new bool[] {false} ;
         P000A32_A1067SesExtToken2 = new string[] {""} ;
         P000A32_n1067SesExtToken2 = new bool[] {false} ;
         P000A32_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P000A32_n892SesAppTokenExp = new bool[] {false} ;
         P000A32_A1030SesRefreshToken = new string[] {""} ;
         P000A32_n1030SesRefreshToken = new bool[] {false} ;
         P000A32_A1031SesAppId = new long[1] ;
         P000A32_n1031SesAppId = new bool[] {false} ;
         P000A32_A1085SesOauthScope = new string[] {""} ;
         P000A32_n1085SesOauthScope = new bool[] {false} ;
         P000A32_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         // P000A36 holds 28 arrays and lands two slots after P000A33, since the two slots between
         // them are empty arrays.
         P000A36_A82SesSts = new string[] {""} ;
         P000A36_A259SesType = new short[1] ;
         P000A36_A276SesToken = new string[] {""} ;
         P000A36_A1RepId = new int[1] ;
         P000A36_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
         P000A36_A80SesDate = new DateTime[] {DateTime.MinValue} ;
         P000A36_A83SesURL = new string[] {""} ;
         P000A36_A84SesIPAdd = new string[] {""} ;
         P000A36_A1043SesDeviceId = new string[] {""} ;
         P000A36_n1043SesDeviceId = new bool[] {false} ;
         P000A36_A85BrwId = new short[1] ;
         P000A36_n85BrwId = new bool[] {false} ;
         P000A36_A86OpeSysId = new short[1] ;
         P000A36_n86OpeSysId = new bool[] {false} ;
         P000A36_A339SesLastURL = new string[] {""} ;
         P000A36_A90SesLogAtt = new int[1] ;
         P000A36_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
         P000A36_A1067SesExtToken2 = new string[] {""} ;
         P000A36_n1067SesExtToken2 = new bool[] {false} ;
         P000A36_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P000A36_n892SesAppTokenExp = new bool[] {false} ;
         P000A36_A1030SesRefreshToken = new string[] {""} ;
         P000A36_n1030SesRefreshToken = new bool[] {false} ;
         P000A36_A1031SesAppId = new long[1] ;
         P000A36_n1031SesAppId = new bool[] {false} ;
         P000A36_A1085SesOauthScope = new string[] {""} ;
         P000A36_n1085SesOauthScope = new bool[] {false} ;
         P000A36_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         // P000A39 holds 29 arrays, again preceded by two empty slots in the provider.
         P000A39_A82SesSts = new string[] {""} ;
         P000A39_A259SesType = new short[1] ;
         P000A39_A276SesToken = new string[] {""} ;
         P000A39_A1RepId = new int[1] ;
         P000A39_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P000A39_n892SesAppTokenExp = new bool[] {false} ;
         P000A39_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
         P000A39_A80SesDate = new DateTime[] {DateTime.MinValue} ;
         P000A39_A83SesURL = new string[] {""} ;
         P000A39_A84SesIPAdd = new string[] {""} ;
         P000A39_A1043SesDeviceId = new string[] {""} ;
         P000A39_n1043SesDeviceId = new bool[] {false} ;
         P000A39_A85BrwId = new short[1] ;
         P000A39_n85BrwId = new bool[] {false} ;
         P000A39_A86OpeSysId = new short[1] ;
         P000A39_n86OpeSysId = new bool[] {false} ;
         P000A39_A339SesLastURL = new string[] {""} ;
         P000A39_A90SesLogAtt = new int[1] ;
         P000A39_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
         P000A39_A1067SesExtToken2 = new string[] {""} ;
         P000A39_n1067SesExtToken2 = new bool[] {false} ;
         P000A39_A1030SesRefreshToken = new string[] {""} ;
         P000A39_n1030SesRefreshToken = new bool[] {false} ;
         P000A39_A1031SesAppId = new long[1] ;
         P000A39_n1031SesAppId = new bool[] {false} ;
         P000A39_A1085SesOauthScope = new string[] {""} ;
         P000A39_n1085SesOauthScope = new bool[] {false} ;
         P000A39_A287SesReload = new bool[] {false} ;
         P000A39_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         // AV17ExpDate and the GXt_dtime3 scratch value both start at MinValue.
         AV17ExpDate = (DateTime)(DateTime.MinValue);
         GXt_dtime3 = (DateTime)(DateTime.MinValue);
         // AV86ConnectionCli is a new SdtCacheConnectionCli on this context.
         AV86ConnectionCli = new SdtCacheConnectionCli(context);
         // P000A42 holds 23 arrays and ends with P000A42_A93SesSharedData, which has no n-prefixed
         // partner in its slot.
         P000A42_A276SesToken = new string[] {""} ;
         P000A42_A1RepId = new int[1] ;
         P000A42_A82SesSts = new string[] {""} ;
         P000A42_A286UserGUID = new string[] {""} ;
         P000A42_n286UserGUID = new bool[] {false} ;
         P000A42_A502SesLogin = new string[] {""} ;
         P000A42_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
         P000A42_A339SesLastURL = new string[] {""} ;
         P000A42_A275SesTimeOut = new short[1] ;
         P000A42_A90SesLogAtt = new int[1] ;
         P000A42_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
         P000A42_A287SesReload = new bool[] {false} ;
         P000A42_A1067SesExtToken2 = new string[] {""} ;
         P000A42_n1067SesExtToken2 = new bool[] {false} ;
         P000A42_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P000A42_n892SesAppTokenExp = new bool[] {false} ;
         P000A42_A1030SesRefreshToken = new string[] {""} ;
         P000A42_n1030SesRefreshToken = new bool[] {false} ;
         P000A42_A1083SesOauthTokenMaxRenew = new short[1] ;
         P000A42_n1083SesOauthTokenMaxRenew = new bool[] {false} ;
         P000A42_A1084SesOauthTokenExpires = new int[1] ;
         P000A42_n1084SesOauthTokenExpires = new bool[] {false} ;
         P000A42_A93SesSharedData = new string[] {""} ;
         // P000A44 follows a single empty slot after P000A42 in the provider.
         P000A44_A95SesAttUserLog = new string[] {""} ;
         P000A44_A276SesToken = new string[] {""} ;
         P000A44_A1RepId = new int[1] ;
         P000A44_A96SesAttQtyLog = new short[1] ;
         // P000A49 comes after four empty slots, matching the numbers between 44 and 49 that have
         // no arrays here.
         P000A49_A276SesToken = new string[] {""} ;
         P000A49_A1RepId = new int[1] ;
         P000A49_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         P000A49_A82SesSts = new string[] {""} ;
         // AV69WebAppGUID starts empty, like the A311AppGUID scalar and the P000A51 GUID buffer.
         AV69WebAppGUID = "";
         // P000A51 pairs P000A51_A867AppCliId with P000A51_n867AppCliId, and both appear in its
         // provider slot.
         P000A51_A311AppGUID = new string[] {""} ;
         P000A51_A1RepId = new int[1] ;
         P000A51_A131AppId = new long[1] ;
         P000A51_A867AppCliId = new string[] {""} ;
         P000A51_n867AppCliId = new bool[] {false} ;
         A311AppGUID = "";
         A867AppCliId = "";
         // GXt_char2 is a scratch string that starts empty.
         GXt_char2 = "";
         // P000A53 is allocated before P000A52, but the provider lists P000A52's eight arrays
         // first, then P000A53's two.
         P000A53_A276SesToken = new string[] {""} ;
         P000A53_A1RepId = new int[1] ;
         P000A52_A84SesIPAdd = new string[] {""} ;
         P000A52_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         P000A52_A259SesType = new short[1] ;
         P000A52_A286UserGUID = new string[] {""} ;
         P000A52_n286UserGUID = new bool[] {false} ;
         P000A52_A1RepId = new int[1] ;
         P000A52_A82SesSts = new string[] {""} ;
         P000A52_A276SesToken = new string[] {""} ;
         // P000A56 is allocated before P000A55. The provider puts P000A55 first, then P000A56,
         // then one last empty slot.
         P000A56_A276SesToken = new string[] {""} ;
         P000A56_A1RepId = new int[1] ;
         P000A55_A276SesToken = new string[] {""} ;
         P000A55_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         P000A55_A259SesType = new short[1] ;
         P000A55_A286UserGUID = new string[] {""} ;
         P000A55_n286UserGUID = new bool[] {false} ;
         P000A55_A1RepId = new int[1] ;
         P000A55_A82SesSts = new string[] {""} ;
         // The nested array has 56 slots. Reading group numbers against them, slot k holds the
         // arrays of P000A(k+1). A number with no arrays here gets an empty Object[], so later
         // groups keep their place: P000A5's arrays sit in the fourth slot because the third is
         // empty. Moving a group or dropping an empty entry shifts every later group to a
         // different position.
         pr_default = new DataStoreProvider(context, new gamsessionapi__default(),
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
               P000A10_A276SesToken, P000A10_A1RepId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P000A13_A1RepId, P000A13_A276SesToken, P000A13_A96SesAttQtyLog, P000A13_A95SesAttUserLog
               }
               , new Object[] {
               P000A14_A95SesAttUserLog, P000A14_A1RepId, P000A14_A276SesToken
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
               P000A19_A286UserGUID, P000A19_n286UserGUID, P000A19_A276SesToken, P000A19_A1RepId, P000A19_A82SesSts, P000A19_A94SesEndDate
               }
               , new Object[] {
               P000A20_A1040UserIsDevice
               }
               , new Object[] {
               }
               , new Object[] {
               P000A22_A1067SesExtToken2, P000A22_n1067SesExtToken2, P000A22_A1RepId, P000A22_A276SesToken
               }
               , new Object[] {
               P000A23_A53UserIsAct, P000A23_A39UserIsDlt, P000A23_A1040UserIsDevice, P000A23_A41UserEMail, P000A23_A40UserName, P000A23_A358UserAutTypeName, P000A23_A437UserNameSpace, P000A23_A59UserIsBlk, P000A23_A546UserBlkLastDate, P000A23_n546UserBlkLastDate,
               P000A23_A286UserGUID
               }
               , new Object[] {
               P000A24_A286UserGUID, P000A24_A437UserNameSpace, P000A24_A358UserAutTypeName, P000A24_A40UserName, P000A24_A39UserIsDlt
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P000A27_A276SesToken, P000A27_A1RepId, P000A27_A259SesType, P000A27_A82SesSts, P000A27_A1030SesRefreshToken, P000A27_n1030SesRefreshToken, P000A27_A87SesLastAcc, P000A27_A275SesTimeOut, P000A27_A892SesAppTokenExp, P000A27_n892SesAppTokenExp,
               P000A27_A84SesIPAdd, P000A27_A80SesDate, P000A27_A83SesURL, P000A27_A1043SesDeviceId, P000A27_n1043SesDeviceId, P000A27_A85BrwId, P000A27_n85BrwId, P000A27_A86OpeSysId, P000A27_n86OpeSysId, P000A27_A339SesLastURL,
               P000A27_A90SesLogAtt, P000A27_A91SesLogDate, P000A27_A1067SesExtToken2, P000A27_n1067SesExtToken2, P000A27_A1031SesAppId, P000A27_n1031SesAppId, P000A27_A1085SesOauthScope, P000A27_n1085SesOauthScope, P000A27_A287SesReload, P000A27_A286UserGUID,
               P000A27_n286UserGUID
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
               P000A32_A82SesSts, P000A32_A259SesType, P000A32_A286UserGUID, P000A32_n286UserGUID, P000A32_A1RepId, P000A32_A87SesLastAcc, P000A32_A276SesToken, P000A32_A80SesDate, P000A32_A83SesURL, P000A32_A84SesIPAdd,
               P000A32_A1043SesDeviceId, P000A32_n1043SesDeviceId, P000A32_A85BrwId, P000A32_n85BrwId, P000A32_A86OpeSysId, P000A32_n86OpeSysId, P000A32_A339SesLastURL, P000A32_A90SesLogAtt, P000A32_A91SesLogDate, P000A32_A1093SesAutTypeName,
               P000A32_n1093SesAutTypeName, P000A32_A1067SesExtToken2, P000A32_n1067SesExtToken2, P000A32_A892SesAppTokenExp, P000A32_n892SesAppTokenExp, P000A32_A1030SesRefreshToken, P000A32_n1030SesRefreshToken, P000A32_A1031SesAppId, P000A32_n1031SesAppId, P000A32_A1085SesOauthScope,
               P000A32_n1085SesOauthScope, P000A32_A94SesEndDate
               }
               , new Object[] {
               P000A33_A276SesToken, P000A33_A1RepId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P000A36_A82SesSts, P000A36_A259SesType, P000A36_A276SesToken, P000A36_A1RepId, P000A36_A87SesLastAcc, P000A36_A80SesDate, P000A36_A83SesURL, P000A36_A84SesIPAdd, P000A36_A1043SesDeviceId, P000A36_n1043SesDeviceId,
               P000A36_A85BrwId, P000A36_n85BrwId, P000A36_A86OpeSysId, P000A36_n86OpeSysId, P000A36_A339SesLastURL, P000A36_A90SesLogAtt, P000A36_A91SesLogDate, P000A36_A1067SesExtToken2, P000A36_n1067SesExtToken2, P000A36_A892SesAppTokenExp,
               P000A36_n892SesAppTokenExp, P000A36_A1030SesRefreshToken, P000A36_n1030SesRefreshToken, P000A36_A1031SesAppId, P000A36_n1031SesAppId, P000A36_A1085SesOauthScope, P000A36_n1085SesOauthScope, P000A36_A94SesEndDate
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P000A39_A82SesSts, P000A39_A259SesType, P000A39_A276SesToken, P000A39_A1RepId, P000A39_A892SesAppTokenExp, P000A39_n892SesAppTokenExp, P000A39_A87SesLastAcc, P000A39_A80SesDate, P000A39_A83SesURL, P000A39_A84SesIPAdd,
               P000A39_A1043SesDeviceId, P000A39_n1043SesDeviceId, P000A39_A85BrwId, P000A39_n85BrwId, P000A39_A86OpeSysId, P000A39_n86OpeSysId, P000A39_A339SesLastURL, P000A39_A90SesLogAtt, P000A39_A91SesLogDate, P000A39_A1067SesExtToken2,
               P000A39_n1067SesExtToken2, P000A39_A1030SesRefreshToken, P000A39_n1030SesRefreshToken, P000A39_A1031SesAppId, P000A39_n1031SesAppId, P000A39_A1085SesOauthScope, P000A39_n1085SesOauthScope, P000A39_A287SesReload, P000A39_A94SesEndDate
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P000A42_A276SesToken, P000A42_A1RepId, P000A42_A82SesSts, P000A42_A286UserGUID, P000A42_n286UserGUID, P000A42_A502SesLogin, P000A42_A87SesLastAcc, P000A42_A339SesLastURL, P000A42_A275SesTimeOut, P000A42_A90SesLogAtt,
               P000A42_A91SesLogDate, P000A42_A287SesReload, P000A42_A1067SesExtToken2, P000A42_n1067SesExtToken2, P000A42_A892SesAppTokenExp, P000A42_n892SesAppTokenExp, P000A42_A1030SesRefreshToken, P000A42_n1030SesRefreshToken, P000A42_A1083SesOauthTokenMaxRenew, P000A42_n1083SesOauthTokenMaxRenew,
               P000A42_A1084SesOauthTokenExpires, P000A42_n1084SesOauthTokenExpires, P000A42_A93SesSharedData
               }
               , new Object[] {
               }
               , new Object[] {
               P000A44_A95SesAttUserLog, P000A44_A276SesToken, P000A44_A1RepId, P000A44_A96SesAttQtyLog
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
               P000A49_A276SesToken, P000A49_A1RepId, P000A49_A94SesEndDate, P000A49_A82SesSts
               }
               , new Object[] {
               }
               , new Object[] {
               P000A51_A311AppGUID, P000A51_A1RepId, P000A51_A131AppId, P000A51_A867AppCliId, P000A51_n867AppCliId
               }
               , new Object[] {
               P000A52_A84SesIPAdd, P000A52_A94SesEndDate, P000A52_A259SesType, P000A52_A286UserGUID, P000A52_n286UserGUID, P000A52_A1RepId, P000A52_A82SesSts, P000A52_A276SesToken
               }
               , new Object[] {
               P000A53_A276SesToken, P000A53_A1RepId
               }
               , new Object[] {
               }
               , new Object[] {
               P000A55_A276SesToken, P000A55_A94SesEndDate, P000A55_A259SesType, P000A55_A286UserGUID, P000A55_n286UserGUID, P000A55_A1RepId, P000A55_A82SesSts
               }
               , new Object[] {
               P000A56_A276SesToken, P000A56_A1RepId
               }
               , new Object[] {
               }
            }
         );
         // Today's date comes from the context and replaces the MinValue that Gx_date held until
         // the provider was built.
         Gx_date = DateTimeUtil.Today( context);
         Gx_date = DateTimeUtil.Today( context);
         // The context's error code is left at 0 as the final step of setup.
         context.Gx_err = 0;
      }
   }
}
