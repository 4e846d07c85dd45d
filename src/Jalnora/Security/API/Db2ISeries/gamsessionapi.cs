/*
 * Runs one session API call against the "GAM" and "Default" data stores. It takes a repository
 * cache, a parameter object and a session object, and returns the session, which may be a
 * different object, along with a fresh error collection. Each entry point copies its arguments
 * into instance fields, then calls initialize and executePrivate, and reads the results back from
 * those fields. All working state lives on the instance, so one object should serve one call at a
 * time, and executeSubmit creates a separate object for background work. The parameterless
 * constructor builds its own context and marks the object as main, while the other constructor
 * clones the caller's context.
 */
using System;
using Jalnora.Security.API.Db2ISeries;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace Jalnora.Security.API.Db2ISeries
{
	public partial class gamsessionapi : GXProcedure
	{
		/// <summary>
		/// Builds a standalone procedure with its own GxContext, for use when no caller supplies a
		/// context.
		/// </summary>
		public gamsessionapi( )
		{
			// Cleanup is set to disconnect as well, since this object owns the context it creates
			// on the next line.
			this.DisconnectAtCleanup = true;
			context = new GxContext(  );
			// The two GetDataStore lookups below depend on the stores loaded here, so this call
			// must stay ahead of them.
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			// IsMain is true only in this constructor; the context-taking constructor sets it to
			// false.
			IsMain = true;
			// The default theme is set only in this constructor, not in the one that receives a
			// context.
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Builds the procedure as a callee of another object, working on a clone of the context it
		/// is given.
		/// </summary>
		public gamsessionapi(IGxContext context)
		{
			this.DisconnectAtCleanup = true;
			// The parameter is replaced by its clone before it is stored. This instance and both
			// data store lookups below therefore use the clone, never the caller's own context
			// object.
			context = context.UtlClone();
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release()
		{
		}

		public void execute(SdtCacheRepository aP0_CacheRepository, SdtAPISessionParSDT aP1_SessionPar, ref SdtSessionSDT aP2_Session, out IGxCollection aP3_Errors )
		{
			// The inputs go into fields because initialize and executePrivate take no arguments,
			// so the fields are how the inputs reach them.
			this.AV13CacheRepository = aP0_CacheRepository;
			this.AV43SessionPar = aP1_SessionPar;
			// The incoming session is kept in a field and written back to the ref parameter
			// afterwards. The caller sees whatever object AV39Session holds when executePrivate
			// returns, whether that is the same object or a replacement.
			this.AV39Session = aP2_Session;
			// A new error collection is created on every call, so errors from an earlier call on
			// the same object are not returned again.
			this.AV15Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			// initialize is called before executePrivate, both here and in executeSubmit.
			initialize();
			executePrivate();
			// Copying back only after executePrivate returns means the caller gets the final
			// session and the errors collected during the run.
			aP2_Session=this.AV39Session;
			aP3_Errors=this.AV15Errors;
		}

		/// <summary>
		/// Does the same work as execute but returns the errors as the result. The out argument
		/// targets the aP3_Errors field, and the returned AV15Errors is the object execute has just
		/// assigned to that field, so both refer to one collection.
		/// </summary>
		public IGxCollection executeUdp(SdtCacheRepository aP0_CacheRepository, SdtAPISessionParSDT aP1_SessionPar, ref SdtSessionSDT aP2_Session)
		{
			execute(aP0_CacheRepository, aP1_SessionPar, ref aP2_Session, out aP3_Errors);
			return AV15Errors ;
		}

		/// <summary>
		/// Starts the work on a thread-pool thread and returns without waiting for it to finish.
		/// </summary>
		public void executeSubmit(SdtCacheRepository aP0_CacheRepository, SdtAPISessionParSDT aP1_SessionPar, ref SdtSessionSDT aP2_Session, out IGxCollection aP3_Errors )
		{
			gamsessionapi objgamsessionapi;
			// A fresh object gives the background run its own copy of every working field, so it
			// does not share state with this instance. It also gets its own context from the
			// parameterless constructor.
			objgamsessionapi = new gamsessionapi();
			objgamsessionapi.AV13CacheRepository = aP0_CacheRepository;
			objgamsessionapi.AV43SessionPar = aP1_SessionPar;
			objgamsessionapi.AV39Session = aP2_Session;
			// The background object gets its own new error collection, so the run does not add to
			// any collection held by this instance.
			objgamsessionapi.AV15Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			// The new object's context is configured from this instance's context before
			// initialize runs on it.
			objgamsessionapi.context.SetSubmitInitialConfig(context);
			objgamsessionapi.initialize();
			// QueueUserWorkItem returns at once. executePrivateCatch later runs on a pool thread
			// and receives the new object as its state argument.
			System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamsessionapi);
			// These outputs are read from this instance's fields, not from the object queued
			// above, which may still be running.
			aP2_Session=this.AV39Session;
			aP3_Errors=this.AV15Errors;
		}

		/// <summary>
		/// Thread-pool callback that casts the state back to gamsessionapi and runs executePrivate
		/// on it. Any exception is written to the event log under a fixed source label and then
		/// thrown again.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamsessionapi)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		/// <summary>
		/// Working fields for a single call. Scalar values come first, then arrays grouped by a
		/// shared P000A-number prefix, then collections and structured objects. No constructor or
		/// entry point shown here resets these fields, apart from the inputs and AV15Errors, which
		/// each entry point assigns.
		/// </summary>
		short AV66SessionType ;
		short AV12BrowserId ;
		short AV29OpeSystemId ;
		int AV35RepositoryId ;
		short AV68len ;
		short A259SesType ;
		short AV107GXLvl383 ;
		short AV111GXLvl513 ;
		short A1083SesOauthTokenMaxRenew ;
		short A85BrwId ;
		short A275SesTimeOut ;
		short A86OpeSysId ;
		short AV72CntRefresh ;
		short W259SesType ;
		short W85BrwId ;
		short W86OpeSysId ;
		short W275SesTimeOut ;
		short W1083SesOauthTokenMaxRenew ;
		short A96SesAttQtyLog ;
		short W96SesAttQtyLog ;
		short AV40SessionEnded ;
		short AV123GXLvl1167 ;
		short AV97SesType ;
		short AV130GXLvl1564 ;
		short AV131GXLvl1626 ;
		short AV132GXLvl1692 ;
		short AV135GXLvl1908 ;
		int AV103Sessions_1_Repositoryid ;
		int A1RepId ;
		int AV108GXV1 ;
		int A1084SesOauthTokenExpires ;
		int A90SesLogAtt ;
		int GX_INS40 ;
		int W1RepId ;
		int W90SesLogAtt ;
		int W1084SesOauthTokenExpires ;
		int GX_INS41 ;
		int AV114GXV2 ;
		int AV116GXV3 ;
		int AV117GXV4 ;
		int AV48Timeout ;
		int AV126GXV5 ;
		int AV127GXV6 ;
		int AV134GXV7 ;
		int AV136GXV8 ;
		int AV138GXV9 ;
		long A1031SesAppId ;
		long W1031SesAppId ;
		long A131AppId ;
		string AV78OauthToken ;
		string AV71DeviceId ;
		string AV20IPAddress ;
		string AV34RepositoryGUID ;
		string AV104Sessions_2_Token ;
		string AV49Token ;
		string scmdbuf ;
		string A276SesToken ;
		string AV54UserGUID ;
		string A82SesSts ;
		string A286UserGUID ;
		string AV46String ;
		string AV93AuthTypeType ;
		string AV75SesRefreshToken ;
		string A1030SesRefreshToken ;
		string A1093SesAutTypeName ;
		string A1043SesDeviceId ;
		string A534SesExtToken ;
		string A84SesIPAdd ;
		string W276SesToken ;
		string W82SesSts ;
		string W84SesIPAdd ;
		string W1043SesDeviceId ;
		string W286UserGUID ;
		string W1030SesRefreshToken ;
		string Gx_emsg ;
		string AV73RefreshToken ;
		string AV47Text ;
		string AV120UserLogin_4_Auttypename ;
		string AV119UserLogin_3_Cacherepository_gxTpr_Namespace ;
		string AV119UserLogin_3_Cacherepository_gxTpr_Useridentification ;
		string A437UserNameSpace ;
		string A358UserAutTypeName ;
		string AV95SesSts ;
		string AV96NEW_SesSts ;
		string AV69WebAppGUID ;
		string A311AppGUID ;
		string A867AppCliId ;
		string GXt_char2 ;
		DateTime AV27Now ;
		DateTime A94SesEndDate ;
		DateTime A892SesAppTokenExp ;
		DateTime A87SesLastAcc ;
		DateTime A91SesLogDate ;
		DateTime A80SesDate ;
		DateTime W80SesDate ;
		DateTime W87SesLastAcc ;
		DateTime W91SesLogDate ;
		DateTime W892SesAppTokenExp ;
		DateTime W94SesEndDate ;
		DateTime A546UserBlkLastDate ;
		DateTime AV24LastAccessTime ;
		DateTime AV98SesLastAcc ;
		DateTime GXt_dtime3 ;
		DateTime Gx_date ;
		DateTime AV17ExpDate ;
		bool AV64doCommit ;
		bool AV77SaveLoginSession ;
		bool AV80isFromDevice ;
		bool GXt_boolean1 ;
		bool AV30RealoadSession ;
		bool AV63CheckAllType ;
		bool returnInSub ;
		bool A287SesReload ;
		bool AV31ReloadSession ;
		bool AV74ReadSessionValidated ;
		bool n286UserGUID ;
		bool A59UserIsBlk ;
		bool A53UserIsAct ;
		bool A39UserIsDlt ;
		bool n1030SesRefreshToken ;
		bool n892SesAppTokenExp ;
		bool n1085SesOauthScope ;
		bool n1084SesOauthTokenExpires ;
		bool n1083SesOauthTokenMaxRenew ;
		bool n1093SesAutTypeName ;
		bool n1067SesExtToken2 ;
		bool n1043SesDeviceId ;
		bool n1031SesAppId ;
		bool n85BrwId ;
		bool n86OpeSysId ;
		bool W287SesReload ;
		bool AV79FinishSession ;
		bool A1040UserIsDevice ;
		bool AV62isTrayLogin ;
		bool AV19FoundUserLogin ;
		bool AV11BlockUser ;
		bool AV122Udparg6 ;
		bool n546UserBlkLastDate ;
		bool AV9isSessionExist ;
		bool AV99SesReload ;
		bool AV45StatusBC ;
		bool AV42SessionIsValid ;
		bool AV76hasError ;
		bool n867AppCliId ;
		string A93SesSharedData ;
		string AV18ExternalToken ;
		string AV8CurrentURL ;
		string A339SesLastURL ;
		string A1085SesOauthScope ;
		string A1067SesExtToken2 ;
		string A502SesLogin ;
		string A83SesURL ;
		string W502SesLogin ;
		string W83SesURL ;
		string W339SesLastURL ;
		string W1067SesExtToken2 ;
		string W1085SesOauthScope ;
		string A95SesAttUserLog ;
		string W95SesAttUserLog ;
		string AV121UserLogin_5_Username ;
		string A40UserName ;
		string A41UserEMail ;
		IGxSession AV59WebSession ;
		/// <summary>
		/// Both data stores are assigned in both constructors, looked up by the names "GAM" and
		/// "Default" on whichever context the instance uses.
		/// </summary>
		IGxDataStore dsGAM ;
		IGxDataStore dsDefault ;
		SdtSessionSDT aP2_Session ;
		IDataStoreProvider pr_default ;
		string[] P000A2_A276SesToken ;
		int[] P000A2_A1RepId ;
		bool[] P000A2_A287SesReload ;
		DateTime[] P000A3_A94SesEndDate ;
		short[] P000A3_A259SesType ;
		string[] P000A3_A276SesToken ;
		int[] P000A3_A1RepId ;
		string[] P000A3_A82SesSts ;
		string[] P000A5_A286UserGUID ;
		bool[] P000A5_n286UserGUID ;
		bool[] P000A5_A59UserIsBlk ;
		bool[] P000A5_A53UserIsAct ;
		bool[] P000A5_A39UserIsDlt ;
		string[] P000A6_A286UserGUID ;
		bool[] P000A6_n286UserGUID ;
		bool[] P000A6_A59UserIsBlk ;
		bool[] P000A6_A53UserIsAct ;
		bool[] P000A6_A39UserIsDlt ;
		short[] P000A7_A259SesType ;
		string[] P000A7_A276SesToken ;
		int[] P000A7_A1RepId ;
		string[] P000A7_A82SesSts ;
		DateTime[] P000A7_A94SesEndDate ;
		string[] P000A10_A276SesToken ;
		int[] P000A10_A1RepId ;
		string[] P000A9_A1030SesRefreshToken ;
		bool[] P000A9_n1030SesRefreshToken ;
		DateTime[] P000A9_A892SesAppTokenExp ;
		bool[] P000A9_n892SesAppTokenExp ;
		string[] P000A9_A339SesLastURL ;
		bool[] P000A9_A287SesReload ;
		DateTime[] P000A9_A94SesEndDate ;
		DateTime[] P000A9_A87SesLastAcc ;
		string[] P000A9_A82SesSts ;
		string[] P000A9_A276SesToken ;
		string[] P000A9_A1085SesOauthScope ;
		bool[] P000A9_n1085SesOauthScope ;
		int[] P000A9_A1084SesOauthTokenExpires ;
		bool[] P000A9_n1084SesOauthTokenExpires ;
		short[] P000A9_A1083SesOauthTokenMaxRenew ;
		bool[] P000A9_n1083SesOauthTokenMaxRenew ;
		string[] P000A9_A1093SesAutTypeName ;
		bool[] P000A9_n1093SesAutTypeName ;
		string[] P000A9_A1067SesExtToken2 ;
		bool[] P000A9_n1067SesExtToken2 ;
		string[] P000A9_A1043SesDeviceId ;
		bool[] P000A9_n1043SesDeviceId ;
		long[] P000A9_A1031SesAppId ;
		bool[] P000A9_n1031SesAppId ;
		string[] P000A9_A286UserGUID ;
		bool[] P000A9_n286UserGUID ;
		string[] P000A9_A534SesExtToken ;
		string[] P000A9_A502SesLogin ;
		short[] P000A9_A85BrwId ;
		bool[] P000A9_n85BrwId ;
		string[] P000A9_A93SesSharedData ;
		DateTime[] P000A9_A91SesLogDate ;
		int[] P000A9_A90SesLogAtt ;
		short[] P000A9_A275SesTimeOut ;
		short[] P000A9_A86OpeSysId ;
		bool[] P000A9_n86OpeSysId ;
		string[] P000A9_A84SesIPAdd ;
		string[] P000A9_A83SesURL ;
		short[] P000A9_A259SesType ;
		DateTime[] P000A9_A80SesDate ;
		int[] P000A9_A1RepId ;
		string[] P000A14_A95SesAttUserLog ;
		int[] P000A14_A1RepId ;
		string[] P000A14_A276SesToken ;
		int[] P000A13_A1RepId ;
		string[] P000A13_A276SesToken ;
		short[] P000A13_A96SesAttQtyLog ;
		string[] P000A13_A95SesAttUserLog ;
		string[] P000A19_A286UserGUID ;
		bool[] P000A19_n286UserGUID ;
		string[] P000A19_A276SesToken ;
		int[] P000A19_A1RepId ;
		string[] P000A19_A82SesSts ;
		DateTime[] P000A19_A94SesEndDate ;
		bool[] P000A20_A1040UserIsDevice ;
		string[] P000A22_A1067SesExtToken2 ;
		bool[] P000A22_n1067SesExtToken2 ;
		int[] P000A22_A1RepId ;
		string[] P000A22_A276SesToken ;
		string[] P000A24_A286UserGUID ;
		bool[] P000A24_n286UserGUID ;
		string[] P000A24_A437UserNameSpace ;
		string[] P000A24_A358UserAutTypeName ;
		string[] P000A24_A40UserName ;
		bool[] P000A24_A39UserIsDlt ;
		bool[] P000A23_A53UserIsAct ;
		bool[] P000A23_A39UserIsDlt ;
		bool[] P000A23_A1040UserIsDevice ;
		string[] P000A23_A41UserEMail ;
		string[] P000A23_A40UserName ;
		string[] P000A23_A358UserAutTypeName ;
		string[] P000A23_A437UserNameSpace ;
		bool[] P000A23_A59UserIsBlk ;
		DateTime[] P000A23_A546UserBlkLastDate ;
		bool[] P000A23_n546UserBlkLastDate ;
		string[] P000A23_A286UserGUID ;
		bool[] P000A23_n286UserGUID ;
		string[] P000A27_A276SesToken ;
		int[] P000A27_A1RepId ;
		short[] P000A27_A259SesType ;
		string[] P000A27_A82SesSts ;
		string[] P000A27_A1030SesRefreshToken ;
		bool[] P000A27_n1030SesRefreshToken ;
		DateTime[] P000A27_A87SesLastAcc ;
		short[] P000A27_A275SesTimeOut ;
		DateTime[] P000A27_A892SesAppTokenExp ;
		bool[] P000A27_n892SesAppTokenExp ;
		string[] P000A27_A84SesIPAdd ;
		DateTime[] P000A27_A80SesDate ;
		string[] P000A27_A83SesURL ;
		string[] P000A27_A1043SesDeviceId ;
		bool[] P000A27_n1043SesDeviceId ;
		short[] P000A27_A85BrwId ;
		bool[] P000A27_n85BrwId ;
		short[] P000A27_A86OpeSysId ;
		bool[] P000A27_n86OpeSysId ;
		string[] P000A27_A339SesLastURL ;
		int[] P000A27_A90SesLogAtt ;
		DateTime[] P000A27_A91SesLogDate ;
		string[] P000A27_A1067SesExtToken2 ;
		bool[] P000A27_n1067SesExtToken2 ;
		long[] P000A27_A1031SesAppId ;
		bool[] P000A27_n1031SesAppId ;
		string[] P000A27_A1085SesOauthScope ;
		bool[] P000A27_n1085SesOauthScope ;
		bool[] P000A27_A287SesReload ;
		string[] P000A27_A286UserGUID ;
		bool[] P000A27_n286UserGUID ;
		string[] P000A33_A276SesToken ;
		int[] P000A33_A1RepId ;
		string[] P000A32_A82SesSts ;
		short[] P000A32_A259SesType ;
		string[] P000A32_A286UserGUID ;
		bool[] P000A32_n286UserGUID ;
		int[] P000A32_A1RepId ;
		DateTime[] P000A32_A87SesLastAcc ;
		string[] P000A32_A276SesToken ;
		DateTime[] P000A32_A80SesDate ;
		string[] P000A32_A83SesURL ;
		string[] P000A32_A84SesIPAdd ;
		string[] P000A32_A1043SesDeviceId ;
		bool[] P000A32_n1043SesDeviceId ;
		short[] P000A32_A85BrwId ;
		bool[] P000A32_n85BrwId ;
		short[] P000A32_A86OpeSysId ;
		bool[] P000A32_n86OpeSysId ;
		string[] P000A32_A339SesLastURL ;
		int[] P000A32_A90SesLogAtt ;
		DateTime[] P000A32_A91SesLogDate ;
		string[] P000A32_A1093SesAutTypeName ;
		bool[] P000A32_n1093SesAutTypeName ;
		string[] P000A32_A1067SesExtToken2 ;
		bool[] P000A32_n1067SesExtToken2 ;
		DateTime[] P000A32_A892SesAppTokenExp ;
		bool[] P000A32_n892SesAppTokenExp ;
		string[] P000A32_A1030SesRefreshToken ;
		bool[] P000A32_n1030SesRefreshToken ;
		long[] P000A32_A1031SesAppId ;
		bool[] P000A32_n1031SesAppId ;
		string[] P000A32_A1085SesOauthScope ;
		bool[] P000A32_n1085SesOauthScope ;
		DateTime[] P000A32_A94SesEndDate ;
		string[] P000A36_A82SesSts ;
		short[] P000A36_A259SesType ;
		string[] P000A36_A276SesToken ;
		int[] P000A36_A1RepId ;
		DateTime[] P000A36_A87SesLastAcc ;
		DateTime[] P000A36_A80SesDate ;
		string[] P000A36_A83SesURL ;
		string[] P000A36_A84SesIPAdd ;
		string[] P000A36_A1043SesDeviceId ;
		bool[] P000A36_n1043SesDeviceId ;
		short[] P000A36_A85BrwId ;
		bool[] P000A36_n85BrwId ;
		short[] P000A36_A86OpeSysId ;
		bool[] P000A36_n86OpeSysId ;
		string[] P000A36_A339SesLastURL ;
		int[] P000A36_A90SesLogAtt ;
		DateTime[] P000A36_A91SesLogDate ;
		string[] P000A36_A1067SesExtToken2 ;
		bool[] P000A36_n1067SesExtToken2 ;
		DateTime[] P000A36_A892SesAppTokenExp ;
		bool[] P000A36_n892SesAppTokenExp ;
		string[] P000A36_A1030SesRefreshToken ;
		bool[] P000A36_n1030SesRefreshToken ;
		long[] P000A36_A1031SesAppId ;
		bool[] P000A36_n1031SesAppId ;
		string[] P000A36_A1085SesOauthScope ;
		bool[] P000A36_n1085SesOauthScope ;
		DateTime[] P000A36_A94SesEndDate ;
		string[] P000A39_A82SesSts ;
		short[] P000A39_A259SesType ;
		string[] P000A39_A276SesToken ;
		int[] P000A39_A1RepId ;
		DateTime[] P000A39_A892SesAppTokenExp ;
		bool[] P000A39_n892SesAppTokenExp ;
		DateTime[] P000A39_A87SesLastAcc ;
		DateTime[] P000A39_A80SesDate ;
		string[] P000A39_A83SesURL ;
		string[] P000A39_A84SesIPAdd ;
		string[] P000A39_A1043SesDeviceId ;
		bool[] P000A39_n1043SesDeviceId ;
		short[] P000A39_A85BrwId ;
		bool[] P000A39_n85BrwId ;
		short[] P000A39_A86OpeSysId ;
		bool[] P000A39_n86OpeSysId ;
		string[] P000A39_A339SesLastURL ;
		int[] P000A39_A90SesLogAtt ;
		DateTime[] P000A39_A91SesLogDate ;
		string[] P000A39_A1067SesExtToken2 ;
		bool[] P000A39_n1067SesExtToken2 ;
		string[] P000A39_A1030SesRefreshToken ;
		bool[] P000A39_n1030SesRefreshToken ;
		long[] P000A39_A1031SesAppId ;
		bool[] P000A39_n1031SesAppId ;
		string[] P000A39_A1085SesOauthScope ;
		bool[] P000A39_n1085SesOauthScope ;
		bool[] P000A39_A287SesReload ;
		DateTime[] P000A39_A94SesEndDate ;
		string[] P000A42_A276SesToken ;
		int[] P000A42_A1RepId ;
		string[] P000A42_A82SesSts ;
		string[] P000A42_A286UserGUID ;
		bool[] P000A42_n286UserGUID ;
		string[] P000A42_A502SesLogin ;
		DateTime[] P000A42_A87SesLastAcc ;
		string[] P000A42_A339SesLastURL ;
		short[] P000A42_A275SesTimeOut ;
		int[] P000A42_A90SesLogAtt ;
		DateTime[] P000A42_A91SesLogDate ;
		bool[] P000A42_A287SesReload ;
		string[] P000A42_A1067SesExtToken2 ;
		bool[] P000A42_n1067SesExtToken2 ;
		DateTime[] P000A42_A892SesAppTokenExp ;
		bool[] P000A42_n892SesAppTokenExp ;
		string[] P000A42_A1030SesRefreshToken ;
		bool[] P000A42_n1030SesRefreshToken ;
		short[] P000A42_A1083SesOauthTokenMaxRenew ;
		bool[] P000A42_n1083SesOauthTokenMaxRenew ;
		int[] P000A42_A1084SesOauthTokenExpires ;
		bool[] P000A42_n1084SesOauthTokenExpires ;
		string[] P000A42_A93SesSharedData ;
		string[] P000A44_A95SesAttUserLog ;
		string[] P000A44_A276SesToken ;
		int[] P000A44_A1RepId ;
		short[] P000A44_A96SesAttQtyLog ;
		string[] P000A49_A276SesToken ;
		int[] P000A49_A1RepId ;
		DateTime[] P000A49_A94SesEndDate ;
		string[] P000A49_A82SesSts ;
		/// <summary>
		/// executeUdp passes this field as execute's out argument, so afterwards it holds the same
		/// collection as AV15Errors.
		/// </summary>
		IGxCollection aP3_Errors ;
		/// <summary>
		/// The attribute records SdtErrorSDT as the element type of this collection. The three
		/// collections that follow are marked the same way with their own item types.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		IGxCollection AV15Errors ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		IGxCollection AV16Errors2 ;
		[ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
		IGxCollection AV26Messages ;
		[ObjectCollection(ItemType=typeof( SdtRoleSDT ))]
		IGxCollection AV37Roles ;
		string[] P000A51_A311AppGUID ;
		int[] P000A51_A1RepId ;
		long[] P000A51_A131AppId ;
		string[] P000A51_A867AppCliId ;
		bool[] P000A51_n867AppCliId ;
		string[] P000A53_A276SesToken ;
		int[] P000A53_A1RepId ;
		string[] P000A52_A84SesIPAdd ;
		DateTime[] P000A52_A94SesEndDate ;
		short[] P000A52_A259SesType ;
		string[] P000A52_A286UserGUID ;
		bool[] P000A52_n286UserGUID ;
		int[] P000A52_A1RepId ;
		string[] P000A52_A82SesSts ;
		string[] P000A52_A276SesToken ;
		string[] P000A56_A276SesToken ;
		int[] P000A56_A1RepId ;
		string[] P000A55_A276SesToken ;
		DateTime[] P000A55_A94SesEndDate ;
		short[] P000A55_A259SesType ;
		string[] P000A55_A286UserGUID ;
		bool[] P000A55_n286UserGUID ;
		int[] P000A55_A1RepId ;
		string[] P000A55_A82SesSts ;
		/// <summary>
		/// Structured working objects. AV13CacheRepository and AV43SessionPar hold the call's
		/// inputs, and AV39Session holds the session that is handed back to the caller.
		/// </summary>
		SdtUserAttributeSDT AV89Attribute ;
		SdtUserAttributeSDT_MultiValue AV90AttributeMV ;
		SdtCacheRepository AV13CacheRepository ;
		SdtCacheRepository AV119UserLogin_3_Cacherepository ;
		SdtCacheConnectionCli AV86ConnectionCli ;
		SdtClientInformation AV70ClientInformation ;
		SdtErrorSDT AV14Error ;
		SdtGAMGetRememberUser_Out AV94GAMGetRememberUser_Out ;
		SdtSessionSDT AV39Session ;
		SdtSessionSDT_LoginRetry AV25LoginAttempt ;
		SdtUserSDT AV52User ;
		SdtSecurityPolicySDT AV38SecurityPolicy ;
		SdtSessionRoleSDT AV60RoleItem ;
		SdtRoleSDT AV36Role ;
		SdtAPISessionParSDT AV43SessionPar ;
		SdtUser AV53UserBC ;
		SdtUser_Attribute AV91UserAttBC ;
		SdtUser_Attribute_MultiValue AV92UserAttMVBC ;
		SdtWebSessionGAMRemoteSDT AV88WSGAMRemote ;
	}

}
