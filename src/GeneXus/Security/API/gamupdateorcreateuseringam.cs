/*
 * Updates an existing user record, or creates a new one, while a user authenticates in a
 * repository. It then links the user to the repository, processes external roles, checks the
 * required profile data and decides whether to commit. execute copies its arguments into fields,
 * runs initialize to build the cursor buffers and providers, calls executePrivate, and copies the
 * results back into the ref and out parameters. executePrivate chooses between two paths on
 * AV28UserExist: the update path reads the row by GUID through cursor 0 and writes it back through
 * cursor 3, and the insert path fills an SdtUser object and inserts it through userbc. Both paths
 * share the error list AV11Errors, the S111 required-data check and the repository-link step, and
 * both end at a single commit decision followed by S121.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Its fields carry arguments, row values and results between execute, initialize,
	/// executePrivate, S111 and S121. initialize rebuilds the buffers and providers on each call,
	/// so no cursor state carries over from one call to the next.
	/// </summary>
	public class gamupdateorcreateuseringam : GXProcedure
	{
		/// <summary>
		/// Set to 1 once cursor 1 returns a UserRepository row for the updated user. If it is still
		/// 0 after the loop, the link is inserted through userrepositorybc instead of being updated
		/// in place.
		/// </summary>
		private short AV42GXLvl293 ;
		/// <summary>
		/// Plays the same role for cursor 5 on the insert path: 0 after the loop means no link row
		/// exists yet, so one is inserted.
		/// </summary>
		private short AV44GXLvl535 ;
		/// <summary>
		/// These hold the columns of the UserRepository row read by cursor 1 or cursor 5. They are
		/// passed back as key and values to update cursor 2 or cursor 6.
		/// </summary>
		private int A1RepId ;
		private int A60UserRepSecPolId ;
		/// <summary>
		/// One-based indexes for walking AV21Messages when the UserRepository business object
		/// fails. The update path uses this one and the insert path uses AV45GXV2.
		/// </summary>
		private int AV43GXV1 ;
		private int AV45GXV2 ;
		private string AV36AuthenticationTypeName ;
		/// <summary>
		/// GUID of the user to update, used as the key of cursor 0. The email uniqueness checks
		/// overwrite it with the GUID that gamexistuseremail reports, and its final value goes back
		/// to the caller through aP10_UserGUID.
		/// </summary>
		private string AV29UserGUID ;
		private string scmdbuf ;
		/// <summary>
		/// The A-prefixed fields hold the columns of the user row read by cursor 0. The update path
		/// edits them in place and passes them all to cursor 3.
		/// </summary>
		private string A286UserGUID ;
		private string A43UserFirstName ;
		private string A44UserLastName ;
		private string A45UserGender ;
		private string A513UserPhone ;
		private string A514UserAddress ;
		private string A515UserAddress2 ;
		private string A516UserCity ;
		private string A517UserState ;
		private string A509UserPostCode ;
		private string A510CountryId ;
		private string A1181UserLngId ;
		private string A512UserTimeZone ;
		private string A1042UserDataReqCompleteKey ;
		private string A358UserAutTypeName ;
		private string A437UserNameSpace ;
		/// <summary>
		/// Either user-update or user-insert. It is copied into the returned events object only
		/// when the user is committed.
		/// </summary>
		private string AV27UserEvent ;
		private string AV26UserDataReqCompleteKey ;
		/// <summary>
		/// Receives the GUID that gamexistuserexternalid finds. Only the existence flag returned
		/// with it is acted on.
		/// </summary>
		private string AV14ExistUserGUID ;
		/// <summary>
		/// Scratch string used to pass a property to a ref or out parameter of a called procedure.
		/// The result is then copied back to the property it stood for.
		/// </summary>
		private string GXt_char1 ;
		/// <summary>
		/// Taken once at the start, so the user row and its repository link carry the same update
		/// time.
		/// </summary>
		private DateTime AV37Now ;
		private DateTime A546UserBlkLastDate ;
		private DateTime A739UserDateLastAuth ;
		private DateTime A942UserUpdDate ;
		private DateTime A441UserRepUpdDate ;
		private DateTime A46UserBirthday ;
		private bool AV17isExternalAuthenticationInput ;
		private bool AV28UserExist ;
		private bool AV40UserIsDlt ;
		private bool AV18isImpersonate ;
		private bool AV38isUserOK ;
		/// <summary>
		/// True when the required profile data is complete. initialize sets it to true, and only
		/// the validation run from S111 can lower it.
		/// </summary>
		private bool AV25UserDataReqComplete ;
		private bool AV19isUpdateRoles ;
		private bool AV32UserNameisEmail ;
		private bool A59UserIsBlk ;
		/// <summary>
		/// Each n-prefixed flag is paired with a column value. It is set to false whenever a value
		/// is assigned, and it goes before that value in the update cursor arguments to mark
		/// whether the column is null.
		/// </summary>
		private bool n546UserBlkLastDate ;
		private bool n739UserDateLastAuth ;
		private bool A1040UserIsDevice ;
		private bool n42UserExtId ;
		private bool n43UserFirstName ;
		private bool n44UserLastName ;
		private bool n46UserBirthday ;
		private bool n1036UserURLImage ;
		private bool n1037UserURLProf ;
		private bool n513UserPhone ;
		private bool n514UserAddress ;
		private bool n515UserAddress2 ;
		private bool n516UserCity ;
		private bool n517UserState ;
		private bool n509UserPostCode ;
		private bool n510CountryId ;
		private bool n1181UserLngId ;
		private bool n512UserTimeZone ;
		private bool A57UserNotChgPwd ;
		private bool A56UserChgPwdNexLog ;
		private bool A58UserPwdNevExp ;
		private bool A50UserNotRcvInf ;
		private bool A1041UserDataReqComplete ;
		private bool n1042UserDataReqCompleteKey ;
		private bool A39UserIsDlt ;
		private bool A53UserIsAct ;
		private bool n943UserUpdUser ;
		private bool n942UserUpdDate ;
		/// <summary>
		/// Holds the previous value of AV30UserIsBlk, saved before the blocked check runs for the
		/// row.
		/// </summary>
		private bool OV30UserIsBlk ;
		private bool AV30UserIsBlk ;
		/// <summary>
		/// Set only on the update path, when the blocked-user check reports errors for a
		/// non-external login. It lets the commit go through even though those errors are returned.
		/// </summary>
		private bool AV16IsErrorSafeToCommit ;
		private bool AV13Exist ;
		/// <summary>
		/// S111 and S121 reset it to false on entry. executePrivate tests it right after each
		/// routine and ends the procedure if it is set.
		/// </summary>
		private bool returnInSub ;
		private bool n60UserRepSecPolId ;
		private bool n441UserRepUpdDate ;
		private bool n448UserRepUpdUser ;
		private bool AV22StatusBC ;
		/// <summary>
		/// True once S111 accepts the error state and runs the required-data validation. Later
		/// steps treat it as leave to go on even when AV11Errors is not empty. A failed repository
		/// link, a failed user insert or a role-processing error turns it back to false.
		/// </summary>
		private bool AV34ValidRequiredData ;
		private bool GXt_boolean2 ;
		private string AV31UserName ;
		private string A41UserEMail ;
		private string A42UserExtId ;
		private string A1036UserURLImage ;
		private string A1037UserURLProf ;
		private string A943UserUpdUser ;
		private string A40UserName ;
		private string A724UserLogin ;
		private string A448UserRepUpdUser ;
		/// <summary>
		/// Looked up by name from the context in both constructors.
		/// </summary>
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtValidRequiredDataParSDT aP9_ValidRequiredDataPar ;
		private string aP10_UserGUID ;
		private SdtUserSDT aP11_User ;
		/// <summary>
		/// Runs numbered cursors: 0 reads the user, 1 and 5 read a UserRepository row, 2 and 6
		/// update that row, and 3 updates the user. initialize wires each reading cursor to its
		/// result buffers.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element buffers that cursor 0 fills on each fetch. The loop copies element 0 into
		/// the matching A and n fields.
		/// </summary>
		private string[] P00M42_A286UserGUID ;
		private bool[] P00M42_A59UserIsBlk ;
		private DateTime[] P00M42_A546UserBlkLastDate ;
		private bool[] P00M42_n546UserBlkLastDate ;
		private DateTime[] P00M42_A739UserDateLastAuth ;
		private bool[] P00M42_n739UserDateLastAuth ;
		private bool[] P00M42_A1040UserIsDevice ;
		private string[] P00M42_A41UserEMail ;
		private string[] P00M42_A42UserExtId ;
		private bool[] P00M42_n42UserExtId ;
		private string[] P00M42_A43UserFirstName ;
		private bool[] P00M42_n43UserFirstName ;
		private string[] P00M42_A44UserLastName ;
		private bool[] P00M42_n44UserLastName ;
		private DateTime[] P00M42_A46UserBirthday ;
		private bool[] P00M42_n46UserBirthday ;
		private string[] P00M42_A45UserGender ;
		private string[] P00M42_A1036UserURLImage ;
		private bool[] P00M42_n1036UserURLImage ;
		private string[] P00M42_A1037UserURLProf ;
		private bool[] P00M42_n1037UserURLProf ;
		private string[] P00M42_A513UserPhone ;
		private bool[] P00M42_n513UserPhone ;
		private string[] P00M42_A514UserAddress ;
		private bool[] P00M42_n514UserAddress ;
		private string[] P00M42_A515UserAddress2 ;
		private bool[] P00M42_n515UserAddress2 ;
		private string[] P00M42_A516UserCity ;
		private bool[] P00M42_n516UserCity ;
		private string[] P00M42_A517UserState ;
		private bool[] P00M42_n517UserState ;
		private string[] P00M42_A509UserPostCode ;
		private bool[] P00M42_n509UserPostCode ;
		private string[] P00M42_A510CountryId ;
		private bool[] P00M42_n510CountryId ;
		private string[] P00M42_A1181UserLngId ;
		private bool[] P00M42_n1181UserLngId ;
		private string[] P00M42_A512UserTimeZone ;
		private bool[] P00M42_n512UserTimeZone ;
		private bool[] P00M42_A57UserNotChgPwd ;
		private bool[] P00M42_A56UserChgPwdNexLog ;
		private bool[] P00M42_A58UserPwdNevExp ;
		private bool[] P00M42_A50UserNotRcvInf ;
		private bool[] P00M42_A1041UserDataReqComplete ;
		private string[] P00M42_A1042UserDataReqCompleteKey ;
		private bool[] P00M42_n1042UserDataReqCompleteKey ;
		private bool[] P00M42_A39UserIsDlt ;
		private bool[] P00M42_A53UserIsAct ;
		private string[] P00M42_A943UserUpdUser ;
		private bool[] P00M42_n943UserUpdUser ;
		private DateTime[] P00M42_A942UserUpdDate ;
		private bool[] P00M42_n942UserUpdDate ;
		private string[] P00M42_A40UserName ;
		private string[] P00M42_A358UserAutTypeName ;
		private string[] P00M42_A437UserNameSpace ;
		/// <summary>
		/// Result buffers for cursor 1, which looks up the repository link on the update path.
		/// </summary>
		private int[] P00M43_A1RepId ;
		private string[] P00M43_A286UserGUID ;
		private int[] P00M43_A60UserRepSecPolId ;
		private bool[] P00M43_n60UserRepSecPolId ;
		private DateTime[] P00M43_A441UserRepUpdDate ;
		private bool[] P00M43_n441UserRepUpdDate ;
		private string[] P00M43_A448UserRepUpdUser ;
		private bool[] P00M43_n448UserRepUpdUser ;
		/// <summary>
		/// Result buffers for cursor 5, which looks up the repository link on the insert path.
		/// </summary>
		private int[] P00M47_A1RepId ;
		private string[] P00M47_A286UserGUID ;
		private int[] P00M47_A60UserRepSecPolId ;
		private bool[] P00M47_n60UserRepSecPolId ;
		private DateTime[] P00M47_A441UserRepUpdDate ;
		private bool[] P00M47_n441UserRepUpdDate ;
		private string[] P00M47_A448UserRepUpdUser ;
		private bool[] P00M47_n448UserRepUpdUser ;
		private bool aP12_isUserOK ;
		private bool aP13_UserDataReqComplete ;
		private SdtGAMAuthenticationUserExecuteEventsSDT aP14_GAMAuthenticationUserExecuteEventsSDT ;
		private GXBaseCollection<SdtErrorSDT> aP15_Errors ;
		/// <summary>
		/// Built in initialize with no cursors at all; every database access in executePrivate goes
		/// through pr_default.
		/// </summary>
		private IDataStoreProvider pr_gam ;
		/// <summary>
		/// Main error list, returned through aP15_Errors. gamvalidemailsyntax and
		/// gamuservalidrequireddatarepository replace it through their out parameter instead of
		/// appending, while gamconcaterrors merges AV12Errors2 into it.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> AV11Errors ;
		/// <summary>
		/// Receives the errors of a single called procedure, so they can be counted or tested
		/// before they are merged into AV11Errors.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> AV12Errors2 ;
		private GXBaseCollection<SdtMessages_Message> AV21Messages ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtCacheRepository_Authentication AV8AuthenticationType ;
		private SdtErrorSDT AV10Error ;
		private SdtGAMExternalAuthenticationOutputSDT AV15GAMExternalAuthenticationOutput ;
		private SdtMessages_Message AV20Message ;
		private SdtUserSDT AV23User ;
		/// <summary>
		/// Business object filled field by field on the insert path and inserted through userbc.
		/// </summary>
		private SdtUser AV24UserBC ;
		/// <summary>
		/// UserRepository business object used only when no link row is found. Its GUID and
		/// repository id are set on both paths before the lookup.
		/// </summary>
		private SdtUserRepository AV33UserRepBC ;
		/// <summary>
		/// Has-flags object passed in by the caller and back out. This procedure only ever sets
		/// flags to true, so any flag already true on entry stays true.
		/// </summary>
		private SdtValidRequiredDataParSDT AV35ValidRequiredDataPar ;
		private SdtGAMAuthenticationUserExecuteEventsSDT AV39GAMAuthenticationUserExecuteEventsSDT ;
		/// <summary>
		/// Standalone constructor: it builds its own context and loads the data stores. IsMain is
		/// true, so cleanup closes the connections.
		/// </summary>
		public gamupdateorcreateuseringam( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Used when another program calls this one. It shares the caller's context, and IsMain is
		/// false, so cleanup leaves the caller's connections open.
		/// </summary>
		public gamupdateorcreateuseringam( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Copies every argument into a field, runs initialize and then executePrivate, and copies
		/// the fields back into the ref and out parameters. initialize runs after the defaults set
		/// below, so it replaces the events object and error list built here and leaves
		/// AV25UserDataReqComplete true rather than false.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           bool aP1_isExternalAuthenticationInput ,
                           string aP2_UserName ,
                           bool aP3_UserExist ,
                           bool aP4_UserIsDlt ,
                           SdtCacheRepository_Authentication aP5_AuthenticationType ,
                           bool aP6_isImpersonate ,
                           string aP7_AuthenticationTypeName ,
                           SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutput ,
                           ref SdtValidRequiredDataParSDT aP9_ValidRequiredDataPar ,
                           ref string aP10_UserGUID ,
                           ref SdtUserSDT aP11_User ,
                           out bool aP12_isUserOK ,
                           out bool aP13_UserDataReqComplete ,
                           out SdtGAMAuthenticationUserExecuteEventsSDT aP14_GAMAuthenticationUserExecuteEventsSDT ,
                           out GXBaseCollection<SdtErrorSDT> aP15_Errors )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV17isExternalAuthenticationInput = aP1_isExternalAuthenticationInput;
			this.AV31UserName = aP2_UserName;
			this.AV28UserExist = aP3_UserExist;
			this.AV40UserIsDlt = aP4_UserIsDlt;
			this.AV8AuthenticationType = aP5_AuthenticationType;
			this.AV18isImpersonate = aP6_isImpersonate;
			this.AV36AuthenticationTypeName = aP7_AuthenticationTypeName;
			this.AV15GAMExternalAuthenticationOutput = aP8_GAMExternalAuthenticationOutput;
			this.AV35ValidRequiredDataPar = aP9_ValidRequiredDataPar;
			this.AV29UserGUID = aP10_UserGUID;
			this.AV23User = aP11_User;
			this.AV38isUserOK = false ;
			this.AV25UserDataReqComplete = false ;
			this.AV39GAMAuthenticationUserExecuteEventsSDT = new SdtGAMAuthenticationUserExecuteEventsSDT(context) ;
			this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			executePrivate();
			// The outputs are read after executePrivate returns, and this includes its early
			// returns, because those exits only call cleanup and return here.
			aP9_ValidRequiredDataPar=this.AV35ValidRequiredDataPar;
			aP10_UserGUID=this.AV29UserGUID;
			aP11_User=this.AV23User;
			aP12_isUserOK=this.AV38isUserOK;
			aP13_UserDataReqComplete=this.AV25UserDataReqComplete;
			aP14_GAMAuthenticationUserExecuteEventsSDT=this.AV39GAMAuthenticationUserExecuteEventsSDT;
			aP15_Errors=this.AV11Errors;
		}

		/// <summary>
		/// Makes the same call as execute, but returns the error list as the function result
		/// instead of through an out parameter.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       bool aP1_isExternalAuthenticationInput ,
                                                       string aP2_UserName ,
                                                       bool aP3_UserExist ,
                                                       bool aP4_UserIsDlt ,
                                                       SdtCacheRepository_Authentication aP5_AuthenticationType ,
                                                       bool aP6_isImpersonate ,
                                                       string aP7_AuthenticationTypeName ,
                                                       SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutput ,
                                                       ref SdtValidRequiredDataParSDT aP9_ValidRequiredDataPar ,
                                                       ref string aP10_UserGUID ,
                                                       ref SdtUserSDT aP11_User ,
                                                       out bool aP12_isUserOK ,
                                                       out bool aP13_UserDataReqComplete ,
                                                       out SdtGAMAuthenticationUserExecuteEventsSDT aP14_GAMAuthenticationUserExecuteEventsSDT )
		{
			execute(aP0_CacheRepository, aP1_isExternalAuthenticationInput, aP2_UserName, aP3_UserExist, aP4_UserIsDlt, aP5_AuthenticationType, aP6_isImpersonate, aP7_AuthenticationTypeName, aP8_GAMExternalAuthenticationOutput, ref aP9_ValidRequiredDataPar, ref aP10_UserGUID, ref aP11_User, out aP12_isUserOK, out aP13_UserDataReqComplete, out aP14_GAMAuthenticationUserExecuteEventsSDT, out aP15_Errors);
			return AV11Errors ;
		}

		/// <summary>
		/// Builds a separate instance with a new context and sets its fields from the arguments. It
		/// calls SetSubmitInitialConfig with this context, then hands the instance to Submit
		/// together with executePrivateCatch.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 bool aP1_isExternalAuthenticationInput ,
                                 string aP2_UserName ,
                                 bool aP3_UserExist ,
                                 bool aP4_UserIsDlt ,
                                 SdtCacheRepository_Authentication aP5_AuthenticationType ,
                                 bool aP6_isImpersonate ,
                                 string aP7_AuthenticationTypeName ,
                                 SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutput ,
                                 ref SdtValidRequiredDataParSDT aP9_ValidRequiredDataPar ,
                                 ref string aP10_UserGUID ,
                                 ref SdtUserSDT aP11_User ,
                                 out bool aP12_isUserOK ,
                                 out bool aP13_UserDataReqComplete ,
                                 out SdtGAMAuthenticationUserExecuteEventsSDT aP14_GAMAuthenticationUserExecuteEventsSDT ,
                                 out GXBaseCollection<SdtErrorSDT> aP15_Errors )
		{
			gamupdateorcreateuseringam objgamupdateorcreateuseringam;
			objgamupdateorcreateuseringam = new gamupdateorcreateuseringam();
			objgamupdateorcreateuseringam.AV9CacheRepository = aP0_CacheRepository;
			objgamupdateorcreateuseringam.AV17isExternalAuthenticationInput = aP1_isExternalAuthenticationInput;
			objgamupdateorcreateuseringam.AV31UserName = aP2_UserName;
			objgamupdateorcreateuseringam.AV28UserExist = aP3_UserExist;
			objgamupdateorcreateuseringam.AV40UserIsDlt = aP4_UserIsDlt;
			objgamupdateorcreateuseringam.AV8AuthenticationType = aP5_AuthenticationType;
			objgamupdateorcreateuseringam.AV18isImpersonate = aP6_isImpersonate;
			objgamupdateorcreateuseringam.AV36AuthenticationTypeName = aP7_AuthenticationTypeName;
			objgamupdateorcreateuseringam.AV15GAMExternalAuthenticationOutput = aP8_GAMExternalAuthenticationOutput;
			objgamupdateorcreateuseringam.AV35ValidRequiredDataPar = aP9_ValidRequiredDataPar;
			objgamupdateorcreateuseringam.AV29UserGUID = aP10_UserGUID;
			objgamupdateorcreateuseringam.AV23User = aP11_User;
			objgamupdateorcreateuseringam.AV38isUserOK = false ;
			objgamupdateorcreateuseringam.AV25UserDataReqComplete = false ;
			objgamupdateorcreateuseringam.AV39GAMAuthenticationUserExecuteEventsSDT = new SdtGAMAuthenticationUserExecuteEventsSDT(context) ;
			objgamupdateorcreateuseringam.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamupdateorcreateuseringam.context.SetSubmitInitialConfig(context);
			objgamupdateorcreateuseringam.initialize();
			Submit( executePrivateCatch,objgamupdateorcreateuseringam);
			aP9_ValidRequiredDataPar=this.AV35ValidRequiredDataPar;
			aP10_UserGUID=this.AV29UserGUID;
			aP11_User=this.AV23User;
			aP12_isUserOK=this.AV38isUserOK;
			aP13_UserDataReqComplete=this.AV25UserDataReqComplete;
			aP14_GAMAuthenticationUserExecuteEventsSDT=this.AV39GAMAuthenticationUserExecuteEventsSDT;
			aP15_Errors=this.AV11Errors;
		}

		/// <summary>
		/// Entry given to Submit. It runs executePrivate on the instance passed as state, writes
		/// any exception to the event log, and rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamupdateorcreateuseringam)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		/// <summary>
		/// Both branches keep going after they collect validation errors. Only a failed email
		/// syntax check, or returnInSub after S111 or S121, ends the procedure early. Whether the
		/// work is kept is decided once, at the commit check near the end, not at each error.
		/// </summary>
		void executePrivate( )
		{
			// When tracing is enabled, every input is echoed as a status message, with the complex
			// objects serialized to JSON.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMUpdateOrCreateUserInGAM ====== START ---" );
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV9CacheRepository.gxTpr_Id), 9, 0));
				context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.BoolToStr( AV17isExternalAuthenticationInput));
				context.StatusMessage( "GAMTrace-Parm3:"+AV31UserName);
				context.StatusMessage( "GAMTrace-Parm4:"+AV28UserExist);
				context.StatusMessage( "GAMTrace-Parm5:"+StringUtil.BoolToStr( AV40UserIsDlt));
				context.StatusMessage( "GAMTrace-Parm6:"+AV8AuthenticationType.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm7:"+StringUtil.BoolToStr( AV18isImpersonate));
				context.StatusMessage( "GAMTrace-Parm8:"+AV36AuthenticationTypeName);
				context.StatusMessage( "GAMTrace-Parm9:"+AV15GAMExternalAuthenticationOutput.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm10:"+AV23User.ToJSonString(false, true));
			}
			AV37Now = DateTimeUtil.Now( context) ;
			// Stays false unless gamauthenticationprocessexternalroles runs and sets it.
			AV19isUpdateRoles = false ;
			// For a non-external login in namema or email identification mode, a user name that
			// passes gamisemailregexp becomes the user's email and sets AV32UserNameisEmail. The
			// update path uses that flag when it chooses the stored name.
			if ( ! ( AV17isExternalAuthenticationInput ) )
			{
				AV32UserNameisEmail = false ;
				if ( ( StringUtil.StrCmp(AV9CacheRepository.gxTpr_Useridentification, "namema") == 0 ) || ( StringUtil.StrCmp(AV9CacheRepository.gxTpr_Useridentification, "email") == 0 ) )
				{
					if ( new gamisemailregexp(context).executeUdp( AV31UserName) )
					{
						AV32UserNameisEmail = true ;
						AV23User.gxTpr_Email = AV31UserName;
					}
				}
			}
			// Update path: cursor 0 reads the user row by AV29UserGUID. The loop body runs at most
			// once because it ends with a break. When no row matches, nothing is written, and the
			// procedure moves on to the role and commit steps with the caller's AV23User.
			if ( AV28UserExist )
			{
				/* Using cursor P00M42 */
				pr_default.execute(0, new Object[] {AV29UserGUID});
				while ( (pr_default.getStatus(0) != 101) )
				{
					A286UserGUID = P00M42_A286UserGUID[0] ;
					A59UserIsBlk = P00M42_A59UserIsBlk[0] ;
					A546UserBlkLastDate = P00M42_A546UserBlkLastDate[0] ;
					n546UserBlkLastDate = P00M42_n546UserBlkLastDate[0] ;
					A739UserDateLastAuth = P00M42_A739UserDateLastAuth[0] ;
					n739UserDateLastAuth = P00M42_n739UserDateLastAuth[0] ;
					A1040UserIsDevice = P00M42_A1040UserIsDevice[0] ;
					A41UserEMail = P00M42_A41UserEMail[0] ;
					A42UserExtId = P00M42_A42UserExtId[0] ;
					n42UserExtId = P00M42_n42UserExtId[0] ;
					A43UserFirstName = P00M42_A43UserFirstName[0] ;
					n43UserFirstName = P00M42_n43UserFirstName[0] ;
					A44UserLastName = P00M42_A44UserLastName[0] ;
					n44UserLastName = P00M42_n44UserLastName[0] ;
					A46UserBirthday = P00M42_A46UserBirthday[0] ;
					n46UserBirthday = P00M42_n46UserBirthday[0] ;
					A45UserGender = P00M42_A45UserGender[0] ;
					A1036UserURLImage = P00M42_A1036UserURLImage[0] ;
					n1036UserURLImage = P00M42_n1036UserURLImage[0] ;
					A1037UserURLProf = P00M42_A1037UserURLProf[0] ;
					n1037UserURLProf = P00M42_n1037UserURLProf[0] ;
					A513UserPhone = P00M42_A513UserPhone[0] ;
					n513UserPhone = P00M42_n513UserPhone[0] ;
					A514UserAddress = P00M42_A514UserAddress[0] ;
					n514UserAddress = P00M42_n514UserAddress[0] ;
					A515UserAddress2 = P00M42_A515UserAddress2[0] ;
					n515UserAddress2 = P00M42_n515UserAddress2[0] ;
					A516UserCity = P00M42_A516UserCity[0] ;
					n516UserCity = P00M42_n516UserCity[0] ;
					A517UserState = P00M42_A517UserState[0] ;
					n517UserState = P00M42_n517UserState[0] ;
					A509UserPostCode = P00M42_A509UserPostCode[0] ;
					n509UserPostCode = P00M42_n509UserPostCode[0] ;
					A510CountryId = P00M42_A510CountryId[0] ;
					n510CountryId = P00M42_n510CountryId[0] ;
					A1181UserLngId = P00M42_A1181UserLngId[0] ;
					n1181UserLngId = P00M42_n1181UserLngId[0] ;
					A512UserTimeZone = P00M42_A512UserTimeZone[0] ;
					n512UserTimeZone = P00M42_n512UserTimeZone[0] ;
					A57UserNotChgPwd = P00M42_A57UserNotChgPwd[0] ;
					A56UserChgPwdNexLog = P00M42_A56UserChgPwdNexLog[0] ;
					A58UserPwdNevExp = P00M42_A58UserPwdNevExp[0] ;
					A50UserNotRcvInf = P00M42_A50UserNotRcvInf[0] ;
					A1041UserDataReqComplete = P00M42_A1041UserDataReqComplete[0] ;
					A1042UserDataReqCompleteKey = P00M42_A1042UserDataReqCompleteKey[0] ;
					n1042UserDataReqCompleteKey = P00M42_n1042UserDataReqCompleteKey[0] ;
					A39UserIsDlt = P00M42_A39UserIsDlt[0] ;
					A53UserIsAct = P00M42_A53UserIsAct[0] ;
					A943UserUpdUser = P00M42_A943UserUpdUser[0] ;
					n943UserUpdUser = P00M42_n943UserUpdUser[0] ;
					A942UserUpdDate = P00M42_A942UserUpdDate[0] ;
					n942UserUpdDate = P00M42_n942UserUpdDate[0] ;
					A40UserName = P00M42_A40UserName[0] ;
					A358UserAutTypeName = P00M42_A358UserAutTypeName[0] ;
					A437UserNameSpace = P00M42_A437UserNameSpace[0] ;
					// The login is built from the lowercased, trimmed namespace, the lowercased,
					// trimmed authentication type name and the trimmed user name, joined by
					// backslashes. For example, namespace " MyApp ", type "Local" and name "john"
					// give myapp\local\john.
					A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace)) + "\\" + StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName)) + "\\" + StringUtil.Trim( A40UserName);
					OV30UserIsBlk = AV30UserIsBlk ;
					if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMUpdateOrCreateUserInGAM UPDATE User...");
					}
					AV27UserEvent = "user-update" ;
					// The login built from the stored row, before any name change below, is what
					// the caller gets back in AV23User.
					AV23User.gxTpr_Login = A724UserLogin;
					// External logins always recheck the blocked state from the stored flag and
					// the last blocked date. Any errors from that check are merged into AV11Errors
					// and stop the field updates below.
					if ( AV17isExternalAuthenticationInput )
					{
						AV30UserIsBlk = A59UserIsBlk ;
						new gamcheckuserisblocked(context ).execute(  AV9CacheRepository,  A546UserBlkLastDate, ref  AV30UserIsBlk, out  AV12Errors2) ;
						new gamconcaterrors(context ).execute( ref  AV11Errors,  AV12Errors2) ;
						A59UserIsBlk = AV30UserIsBlk ;
					}
					else
					{
						// For a non-external login, the blocked check is skipped when the external
						// output says the caller supplies the blocked state. In that case the
						// state is copied from AV23User further down.
						if ( ! AV15GAMExternalAuthenticationOutput.gxTpr_Userupdateisblocked )
						{
							AV30UserIsBlk = A59UserIsBlk ;
							new gamcheckuserisblocked(context ).execute(  AV9CacheRepository,  A546UserBlkLastDate, ref  AV30UserIsBlk, out  AV12Errors2) ;
							// Errors here mark the state as safe to commit. The recomputed blocked
							// flag is then saved by the row write below, even though the field
							// updates are skipped.
							if ( AV12Errors2.Count > 0 )
							{
								AV16IsErrorSafeToCommit = true ;
							}
							new gamconcaterrors(context ).execute( ref  AV11Errors,  AV12Errors2) ;
							A59UserIsBlk = AV30UserIsBlk ;
						}
					}
					// All field changes happen only when there are no errors so far. Otherwise the
					// row is written back below as it was read, except for the blocked flag.
					if ( AV11Errors.Count == 0 )
					{
						AV23User.gxTpr_Guid = StringUtil.Trim( A286UserGUID);
						AV23User.gxTpr_Datelastauthentication = A739UserDateLastAuth;
						// The stored authentication type name is replaced with the one used for
						// this login.
						A358UserAutTypeName = AV36AuthenticationTypeName;
						// An external login keeps the stored name unless AV23User brings a
						// non-empty name.
						if ( AV17isExternalAuthenticationInput )
						{
							if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Name)) ) )
							{
								A40UserName = AV23User.gxTpr_Name;
							}
						}
						else
						{
							// A device user always takes the login name. Otherwise the stored name
							// is kept only when it does not look like an email and the login name
							// was flagged as an email. For example, a stored name jdoe with an
							// email-shaped login in namema mode stays jdoe.
							if ( A1040UserIsDevice )
							{
								A40UserName = AV31UserName;
							}
							else
							{
								if ( new gamisemailregexp(context).executeUdp( A40UserName) )
								{
									A40UserName = AV31UserName;
								}
								else
								{
									if ( ! AV32UserNameisEmail )
									{
										A40UserName = AV31UserName;
									}
								}
							}
						}
						AV23User.gxTpr_Name = A40UserName;
						if ( ! AV17isExternalAuthenticationInput )
						{
							// In email mode, a user with neither a stored nor an incoming email
							// gets the login name as the email.
							if ( StringUtil.StrCmp(AV9CacheRepository.gxTpr_Useridentification, "email") == 0 )
							{
								if ( String.IsNullOrEmpty(StringUtil.RTrim( A41UserEMail)) && String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Email)) )
								{
									AV23User.gxTpr_Email = AV31UserName;
								}
							}
							// gamvalidemailsyntax may rewrite the email through its ref argument,
							// and it replaces AV11Errors with its own list. Any error here closes
							// cursor 0 and ends the procedure before the row is written or
							// committed.
							GXt_char1 = AV23User.gxTpr_Email;
							new gamvalidemailsyntax(context ).execute( ref  GXt_char1, out  AV11Errors) ;
							AV23User.gxTpr_Email = GXt_char1;
							if ( AV11Errors.Count > 0 )
							{
								pr_default.close(0);
								cleanup();
								if (true) return;
							}
							// The email becomes mandatory when the repository requires unique
							// emails or identifies users by email or namema. An empty email gives
							// error 63, and an email owned by a different GUID gives error 78.
							if ( AV9CacheRepository.gxTpr_Useremailisunique || ( StringUtil.StrCmp(AV9CacheRepository.gxTpr_Useridentification, "email") == 0 ) || ( StringUtil.StrCmp(AV9CacheRepository.gxTpr_Useridentification, "namema") == 0 ) )
							{
								if ( String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Email)) )
								{
									AV10Error = new SdtErrorSDT(context);
									AV10Error.gxTpr_Code = 63;
									AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV10Error.gxTpr_Code) ;
									AV11Errors.Add(AV10Error, 0);
								}
								else
								{
									// This call overwrites AV29UserGUID with the owner it finds,
									// and that value is what returns to the caller in
									// aP10_UserGUID.
									new gamexistuseremail(context ).execute(  AV9CacheRepository,  A358UserAutTypeName,  AV23User.gxTpr_Email, out  AV29UserGUID, out  AV13Exist) ;
									if ( AV13Exist && ( StringUtil.StrCmp(A286UserGUID, AV29UserGUID) != 0 ) )
									{
										AV10Error = new SdtErrorSDT(context);
										AV10Error.gxTpr_Code = 78;
										AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV10Error.gxTpr_Code) ;
										AV11Errors.Add(AV10Error, 0);
									}
								}
							}
						}
						// Incoming profile values overwrite stored ones only when they are not
						// blank, so a blank field in AV23User keeps the stored value. Setting an n
						// flag to false marks its column as not null.
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Email)) )
						{
							A41UserEMail = AV23User.gxTpr_Email;
						}
						// The external id works differently from the other fields: a blank
						// incoming value clears the stored one to an empty, non-null string.
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Externalid)) )
						{
							A42UserExtId = AV23User.gxTpr_Externalid;
							n42UserExtId = false ;
						}
						else
						{
							A42UserExtId = "";
							n42UserExtId = false ;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Firstname)) )
						{
							A43UserFirstName = AV23User.gxTpr_Firstname;
							n43UserFirstName = false ;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Lastname)) )
						{
							A44UserLastName = AV23User.gxTpr_Lastname;
							n44UserLastName = false ;
						}
						// DateTime.MinValue counts as no birthday given, so the stored birthday is
						// kept.
						if ( ! ( DateTime.MinValue == AV23User.gxTpr_Birthday ) )
						{
							A46UserBirthday = AV23User.gxTpr_Birthday;
							n46UserBirthday = false ;
						}
						// Gender has no null flag, and a blank incoming gender keeps the stored
						// one.
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Gender)) )
						{
							A45UserGender = AV23User.gxTpr_Gender;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Urlimage)) )
						{
							A1036UserURLImage = AV23User.gxTpr_Urlimage;
							n1036UserURLImage = false ;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Urlprofile)) )
						{
							A1037UserURLProf = AV23User.gxTpr_Urlprofile;
							n1037UserURLProf = false ;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Phone)) )
						{
							A513UserPhone = AV23User.gxTpr_Phone;
							n513UserPhone = false ;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Address)) )
						{
							A514UserAddress = AV23User.gxTpr_Address;
							n514UserAddress = false ;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Address2)) )
						{
							A515UserAddress2 = AV23User.gxTpr_Address2;
							n515UserAddress2 = false ;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_City)) )
						{
							A516UserCity = AV23User.gxTpr_City;
							n516UserCity = false ;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_State)) )
						{
							A517UserState = AV23User.gxTpr_State;
							n517UserState = false ;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Postcode)) )
						{
							A509UserPostCode = AV23User.gxTpr_Postcode;
							n509UserPostCode = false ;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Country.gxTpr_Id)) )
						{
							A510CountryId = AV23User.gxTpr_Country.gxTpr_Id;
							n510CountryId = false ;
						}
						// The language is stored trimmed and lowercased; for example, " ES "
						// becomes "es".
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Language)) )
						{
							A1181UserLngId = StringUtil.Trim( StringUtil.Lower( AV23User.gxTpr_Language));
							n1181UserLngId = false ;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Timezone)) )
						{
							A512UserTimeZone = AV23User.gxTpr_Timezone;
							n512UserTimeZone = false ;
						}
						// An external login copies all three password flags from AV23User every
						// time.
						if ( AV17isExternalAuthenticationInput )
						{
							A57UserNotChgPwd = AV23User.gxTpr_Cannotchangepassword;
							A56UserChgPwdNexLog = AV23User.gxTpr_Mustchangepassword;
							A58UserPwdNevExp = AV23User.gxTpr_Passwordneverexpires;
						}
						else
						{
							// For a non-external login, each flag is copied when the matching
							// Userupdate switch in the external output is set. The three password
							// flags are also copied whenever the session is not impersonated, so
							// under impersonation only the switched flags change.
							if ( AV15GAMExternalAuthenticationOutput.gxTpr_Userupdatedontreceiveinformation )
							{
								A50UserNotRcvInf = AV23User.gxTpr_Dontreceiveinformation;
							}
							// The blocked state and its date come from the caller only when
							// Userupdateisblocked is set, which is the case in which the blocked
							// check above was skipped.
							if ( AV15GAMExternalAuthenticationOutput.gxTpr_Userupdateisblocked )
							{
								A59UserIsBlk = AV23User.gxTpr_Isblocked;
								A546UserBlkLastDate = AV23User.gxTpr_Lastblockeddate;
								n546UserBlkLastDate = false ;
							}
							if ( AV15GAMExternalAuthenticationOutput.gxTpr_Userupdatecannotchangepassword )
							{
								A57UserNotChgPwd = AV23User.gxTpr_Cannotchangepassword;
							}
							else
							{
								if ( ! AV18isImpersonate )
								{
									A57UserNotChgPwd = AV23User.gxTpr_Cannotchangepassword;
								}
							}
							if ( AV15GAMExternalAuthenticationOutput.gxTpr_Userupdatemustchangepassword )
							{
								A56UserChgPwdNexLog = AV23User.gxTpr_Mustchangepassword;
							}
							else
							{
								if ( ! AV18isImpersonate )
								{
									A56UserChgPwdNexLog = AV23User.gxTpr_Mustchangepassword;
								}
							}
							if ( AV15GAMExternalAuthenticationOutput.gxTpr_Userupdatepasswordneverexpires )
							{
								A58UserPwdNevExp = AV23User.gxTpr_Passwordneverexpires;
							}
							else
							{
								if ( ! AV18isImpersonate )
								{
									A58UserPwdNevExp = AV23User.gxTpr_Passwordneverexpires;
								}
							}
						}
						// The Has flags are computed from the merged row values, so a value stored
						// earlier counts even when AV23User left that field blank.
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A41UserEMail)) )
						{
							AV35ValidRequiredDataPar.gxTpr_Hasemail = true;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A43UserFirstName)) )
						{
							AV35ValidRequiredDataPar.gxTpr_Hasfirstname = true;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A44UserLastName)) )
						{
							AV35ValidRequiredDataPar.gxTpr_Haslastname = true;
						}
						if ( ! ( DateTime.MinValue == A46UserBirthday ) )
						{
							AV35ValidRequiredDataPar.gxTpr_Hasbirthday = true;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A45UserGender)) )
						{
							AV35ValidRequiredDataPar.gxTpr_Hasgender = true;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A513UserPhone)) )
						{
							AV35ValidRequiredDataPar.gxTpr_Hasphone = true;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A514UserAddress)) )
						{
							AV35ValidRequiredDataPar.gxTpr_Hasaddress = true;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A516UserCity)) )
						{
							AV35ValidRequiredDataPar.gxTpr_Hascity = true;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A517UserState)) )
						{
							AV35ValidRequiredDataPar.gxTpr_Hasstate = true;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A509UserPostCode)) )
						{
							AV35ValidRequiredDataPar.gxTpr_Haspostcode = true;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A510CountryId)) )
						{
							AV35ValidRequiredDataPar.gxTpr_Hascountry = true;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1181UserLngId)) )
						{
							AV35ValidRequiredDataPar.gxTpr_Haslanguage = true;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A512UserTimeZone)) )
						{
							AV35ValidRequiredDataPar.gxTpr_Hastimezone = true;
						}
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1036UserURLImage)) )
						{
							AV35ValidRequiredDataPar.gxTpr_Hasphoto = true;
						}
						// S111 decides whether the errors so far allow validation, and it runs the
						// required-data check that sets AV25UserDataReqComplete.
						S111 ();
						if ( returnInSub )
						{
							pr_default.close(0);
							cleanup();
							if (true) return;
						}
						// With complete data the key is emptied. Otherwise a new key is generated
						// on every update and replaces any key stored before.
						A1041UserDataReqComplete = AV25UserDataReqComplete ;
						if ( AV25UserDataReqComplete )
						{
							AV26UserDataReqCompleteKey = "";
						}
						else
						{
							GXt_char1 = AV26UserDataReqCompleteKey;
							new gamgeneratekeytocompleteuserdata(context ).execute(  AV9CacheRepository, out  GXt_char1) ;
							AV26UserDataReqCompleteKey = GXt_char1;
						}
						A1042UserDataReqCompleteKey = AV26UserDataReqCompleteKey;
						n1042UserDataReqCompleteKey = false ;
						// The deleted, active and device flags always come from AV23User, because
						// these are plain booleans with no blank value.
						A39UserIsDlt = AV23User.gxTpr_Isdeleted;
						A53UserIsAct = AV23User.gxTpr_Isactive;
						A1040UserIsDevice = AV23User.gxTpr_Isautoregistereduser;
						// The user's own GUID is recorded as the one who made the update.
						A943UserUpdUser = A286UserGUID;
						n943UserUpdUser = false ;
						A942UserUpdDate = AV37Now;
						n942UserUpdDate = false ;
						// Errors from adding the dynamic attributes are merged into AV11Errors,
						// and the repository-link step is skipped.
						new gamauthenticationadduserdynamicattributes(context ).execute(  AV9CacheRepository,  AV8AuthenticationType,  AV23User, out  AV12Errors2) ;
						if ( AV12Errors2.Count > 0 )
						{
							new gamconcaterrors(context ).execute( ref  AV11Errors,  AV12Errors2) ;
						}
						else
						{
							// The security policy is set on the business object only when it is
							// not zero. The direct update through cursor 2 below writes the
							// incoming value even when it is 0.
							AV33UserRepBC.gxTpr_Userguid = AV23User.gxTpr_Guid;
							AV33UserRepBC.gxTpr_Repid = AV9CacheRepository.gxTpr_Id;
							if ( ! ( 0 == AV23User.gxTpr_Securitypolicyid ) )
							{
								AV33UserRepBC.gxTpr_Userrepsecpolid = AV23User.gxTpr_Securitypolicyid;
							}
							if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
							{
								context.StatusMessage( "GAMTrace-BC UserRepository:"+AV33UserRepBC.ToJSonString(true, true));
							}
							AV42GXLvl293 = 0;
							/* Using cursor P00M43 */
							pr_default.execute(1, new Object[] {AV23User.gxTpr_Guid, AV9CacheRepository.gxTpr_Id});
							// Cursor 1 looks up the link by user GUID and repository id. The first
							// row found is updated through cursor 2 and the loop breaks, so at
							// most one row is changed.
							while ( (pr_default.getStatus(1) != 101) )
							{
								A1RepId = P00M43_A1RepId[0] ;
								A286UserGUID = P00M43_A286UserGUID[0] ;
								A60UserRepSecPolId = P00M43_A60UserRepSecPolId[0] ;
								n60UserRepSecPolId = P00M43_n60UserRepSecPolId[0] ;
								A441UserRepUpdDate = P00M43_A441UserRepUpdDate[0] ;
								n441UserRepUpdDate = P00M43_n441UserRepUpdDate[0] ;
								A448UserRepUpdUser = P00M43_A448UserRepUpdUser[0] ;
								n448UserRepUpdUser = P00M43_n448UserRepUpdUser[0] ;
								AV42GXLvl293 = 1;
								A60UserRepSecPolId = AV23User.gxTpr_Securitypolicyid;
								n60UserRepSecPolId = false ;
								A441UserRepUpdDate = AV37Now;
								n441UserRepUpdDate = false ;
								A448UserRepUpdUser = AV23User.gxTpr_Guid;
								n448UserRepUpdUser = false ;
								// AV22StatusBC is set to true here because the direct update
								// through cursor 2 gives no status of its own.
								AV22StatusBC = true ;
								pr_default.execute(2, new Object[] {n60UserRepSecPolId, A60UserRepSecPolId, n441UserRepUpdDate, A441UserRepUpdDate, n448UserRepUpdUser, A448UserRepUpdUser, A286UserGUID, A1RepId});
								pr_default.close(2);
								// SetUpdated marks the UserRepository table as changed for the
								// smart cache after the write.
								pr_default.SmartCacheProvider.SetUpdated("UserRepository");
								if (true) break;
							}
							pr_default.close(1);
							// When no link row exists, the business object inserts one, reporting
							// success in AV22StatusBC and problems in AV21Messages.
							if ( AV42GXLvl293 == 0 )
							{
								GXt_char1 = "Insert";
								new userrepositorybc(context ).execute( ref  AV33UserRepBC, ref  GXt_char1, ref  AV21Messages, out  AV22StatusBC) ;
							}
							if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
							{
								context.StatusMessage( "GAMTrace-&UserRepositoryBC &StatusBC:"+StringUtil.BoolToStr( AV22StatusBC)+context.GetMessage( "   &Messages:", "")+AV21Messages.ToJSonString(false));
							}
							// Each business-object message becomes an error with code 42, whose
							// text is the trimmed id, a dash and the trimmed description. For
							// example, id X1 and description "Bad value" give "X1 - Bad value".
							// Clearing AV34ValidRequiredData blocks the roles step, and blocks the
							// commit unless AV16IsErrorSafeToCommit is set.
							if ( ! AV22StatusBC )
							{
								AV43GXV1 = 1;
								while ( AV43GXV1 <= AV21Messages.Count )
								{
									AV20Message = ((SdtMessages_Message)AV21Messages.Item(AV43GXV1));
									AV10Error = new SdtErrorSDT(context);
									AV10Error.gxTpr_Code = 42;
									AV10Error.gxTpr_Message = StringUtil.Trim( AV20Message.gxTpr_Id) + " - " + StringUtil.Trim( AV20Message.gxTpr_Description);
									AV11Errors.Add(AV10Error, 0);
									AV34ValidRequiredData = false ;
									AV43GXV1 = (int)(AV43GXV1+1);
								}
							}
						}
					}
					// Cursor 3 writes every user column back, keyed by A286UserGUID, whether or
					// not the field updates above ran. This write is committed only by the
					// CommitDataStores call further down.
					pr_default.execute(3, new Object[] {A59UserIsBlk, n546UserBlkLastDate, A546UserBlkLastDate, A1040UserIsDevice, A41UserEMail, n42UserExtId, A42UserExtId, n43UserFirstName, A43UserFirstName, n44UserLastName, A44UserLastName, n46UserBirthday, A46UserBirthday, A45UserGender, n1036UserURLImage, A1036UserURLImage, n1037UserURLProf, A1037UserURLProf, n513UserPhone, A513UserPhone, n514UserAddress, A514UserAddress, n515UserAddress2, A515UserAddress2, n516UserCity, A516UserCity, n517UserState, A517UserState, n509UserPostCode, A509UserPostCode, n510CountryId, A510CountryId, n1181UserLngId, A1181UserLngId, n512UserTimeZone, A512UserTimeZone, A57UserNotChgPwd, A56UserChgPwdNexLog, A58UserPwdNevExp, A50UserNotRcvInf, A1041UserDataReqComplete, n1042UserDataReqCompleteKey, A1042UserDataReqCompleteKey, A39UserIsDlt, A53UserIsAct, n943UserUpdUser, A943UserUpdUser, n942UserUpdDate, A942UserUpdDate, A40UserName, A358UserAutTypeName, A286UserGUID});
					pr_default.close(3);
					pr_default.SmartCacheProvider.SetUpdated("User");
					if (true) break;
				}
				pr_default.close(0);
			}
			else
			{
				// Insert path: it collects the new user's values in AV23User and AV24UserBC, and
				// userbc performs the insert.
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMUpdateOrCreateUserInGAM NEW User...");
				}
				AV27UserEvent = "user-insert" ;
				if ( ! AV17isExternalAuthenticationInput )
				{
					// A non-external login always takes the login name as the new user's name.
					AV23User.gxTpr_Name = AV31UserName;
					if ( StringUtil.StrCmp(AV9CacheRepository.gxTpr_Useridentification, "email") == 0 )
					{
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Email)) )
						{
							AV23User.gxTpr_Email = AV31UserName;
						}
					}
					GXt_char1 = AV23User.gxTpr_Email;
					new gamvalidemailsyntax(context ).execute( ref  GXt_char1, out  AV11Errors) ;
					AV23User.gxTpr_Email = GXt_char1;
					// Any email syntax error ends the procedure here, before anything is inserted.
					if ( AV11Errors.Count > 0 )
					{
						cleanup();
						if (true) return;
					}
					// The same email rules apply as on the update path, but any existing owner of
					// the email gives error 78, and the lookup uses the authentication type name
					// carried by AV23User.
					if ( AV9CacheRepository.gxTpr_Useremailisunique || ( StringUtil.StrCmp(AV9CacheRepository.gxTpr_Useridentification, "email") == 0 ) || ( StringUtil.StrCmp(AV9CacheRepository.gxTpr_Useridentification, "namema") == 0 ) )
					{
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Email)) )
						{
							AV10Error = new SdtErrorSDT(context);
							AV10Error.gxTpr_Code = 63;
							AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV10Error.gxTpr_Code) ;
							AV11Errors.Add(AV10Error, 0);
						}
						else
						{
							new gamexistuseremail(context ).execute(  AV9CacheRepository,  AV23User.gxTpr_Authenticationtypename,  AV23User.gxTpr_Email, out  AV29UserGUID, out  AV13Exist) ;
							if ( AV13Exist )
							{
								AV10Error = new SdtErrorSDT(context);
								AV10Error.gxTpr_Code = 78;
								AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV10Error.gxTpr_Code) ;
								AV11Errors.Add(AV10Error, 0);
							}
						}
					}
				}
				// An external id that is neither blank nor "0" must not belong to another user, or
				// error 125 is added. The value "0" is cleared to an empty string.
				if ( ( StringUtil.StrCmp(AV23User.gxTpr_Externalid, "0") != 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Externalid)) )
				{
					new gamexistuserexternalid(context ).execute(  AV9CacheRepository,  AV23User.gxTpr_Authenticationtypename,  AV23User.gxTpr_Externalid, out  AV14ExistUserGUID, out  AV13Exist) ;
					if ( AV13Exist )
					{
						AV10Error = new SdtErrorSDT(context);
						AV10Error.gxTpr_Code = 125;
						AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV10Error.gxTpr_Code) ;
						AV11Errors.Add(AV10Error, 0);
					}
				}
				else
				{
					AV23User.gxTpr_Externalid = "";
				}
				// A GUID is generated only when the caller supplied none.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Guid)) )
				{
					GXt_char1 = "";
					new gamgenerateguid(context ).execute( out  GXt_char1) ;
					AV23User.gxTpr_Guid = GXt_char1;
				}
				AV24UserBC.gxTpr_Userguid = AV23User.gxTpr_Guid;
				AV24UserBC.gxTpr_Usernamespace = AV9CacheRepository.gxTpr_Namespace;
				AV24UserBC.gxTpr_Userauttypename = AV36AuthenticationTypeName;
				// A missing name falls back to the trimmed email, then to the external id, then to
				// the GUID. For example, with no name, no email and external id 12345, the name
				// becomes 12345.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Name)) )
				{
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Email)) )
					{
						AV23User.gxTpr_Name = StringUtil.Trim( AV23User.gxTpr_Email);
					}
					else
					{
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Externalid)) )
						{
							AV23User.gxTpr_Name = StringUtil.Trim( AV23User.gxTpr_Externalid);
						}
						else
						{
							AV23User.gxTpr_Name = StringUtil.Trim( AV23User.gxTpr_Guid);
						}
					}
				}
				AV24UserBC.gxTpr_Username = AV23User.gxTpr_Name;
				// A missing email falls back to an email-shaped name, then to an email-shaped
				// external id, and otherwise to the trimmed name followed by a fixed domain
				// suffix. With the example above, the email becomes 12345 followed by that suffix.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Email)) )
				{
					if ( new gamisemailregexp(context).executeUdp( AV23User.gxTpr_Name) )
					{
						AV23User.gxTpr_Email = AV23User.gxTpr_Name;
					}
					else
					{
						if ( new gamisemailregexp(context).executeUdp( AV23User.gxTpr_Externalid) )
						{
							AV23User.gxTpr_Email = AV23User.gxTpr_Externalid;
						}
						else
						{
							AV23User.gxTpr_Email = StringUtil.Trim( AV23User.gxTpr_Name) + "@nomail.com";
						}
					}
				}
				AV24UserBC.gxTpr_Useremail = AV23User.gxTpr_Email;
				AV24UserBC.gxTpr_Userextid = AV23User.gxTpr_Externalid;
				AV24UserBC.gxTpr_Userfirstname = AV23User.gxTpr_Firstname;
				AV24UserBC.gxTpr_Userlastname = AV23User.gxTpr_Lastname;
				// The device flag on the record comes from the Isautoregistereduser property.
				AV24UserBC.gxTpr_Userisdevice = AV23User.gxTpr_Isautoregistereduser;
				AV24UserBC.gxTpr_Userbirthday = AV23User.gxTpr_Birthday;
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Gender)) )
				{
					AV24UserBC.gxTpr_Usergender = AV23User.gxTpr_Gender;
				}
				else
				{
					// An empty gender becomes "N", so the Hasgender flag below is always set for
					// new users.
					AV24UserBC.gxTpr_Usergender = "N";
				}
				AV24UserBC.gxTpr_Userurlimage = AV23User.gxTpr_Urlimage;
				AV24UserBC.gxTpr_Userurlprof = AV23User.gxTpr_Urlprofile;
				AV24UserBC.gxTpr_Userpostcode = AV23User.gxTpr_Postcode;
				AV24UserBC.gxTpr_Countryid = AV23User.gxTpr_Country.gxTpr_Id;
				AV24UserBC.gxTpr_Userlngid = AV23User.gxTpr_Language;
				AV24UserBC.gxTpr_Usertimezone = AV23User.gxTpr_Timezone;
				AV24UserBC.gxTpr_Userisdlt = AV23User.gxTpr_Isdeleted;
				AV24UserBC.gxTpr_Usernotrcvinf = AV23User.gxTpr_Dontreceiveinformation;
				// External logins always create an unblocked user. Other logins copy the blocked
				// flag and its date only when the flag is true.
				if ( AV17isExternalAuthenticationInput )
				{
					AV24UserBC.gxTpr_Userisblk = false;
				}
				else
				{
					if ( AV23User.gxTpr_Isblocked )
					{
						AV24UserBC.gxTpr_Userisblk = AV23User.gxTpr_Isblocked;
						AV24UserBC.gxTpr_Userblklastdate = AV23User.gxTpr_Lastblockeddate;
					}
				}
				AV24UserBC.gxTpr_Userphone = AV23User.gxTpr_Phone;
				AV24UserBC.gxTpr_Useraddress = AV23User.gxTpr_Address;
				AV24UserBC.gxTpr_Useraddress2 = AV23User.gxTpr_Address2;
				AV24UserBC.gxTpr_Usercity = AV23User.gxTpr_City;
				AV24UserBC.gxTpr_Userstate = AV23User.gxTpr_State;
				AV24UserBC.gxTpr_Userpostcode = AV23User.gxTpr_Postcode;
				AV24UserBC.gxTpr_Usernotchgpwd = AV23User.gxTpr_Cannotchangepassword;
				AV24UserBC.gxTpr_Userchgpwdnexlog = AV23User.gxTpr_Mustchangepassword;
				AV24UserBC.gxTpr_Userpwdnevexp = AV23User.gxTpr_Passwordneverexpires;
				AV24UserBC.gxTpr_Userdatelastchgpwd = AV23User.gxTpr_Datelastchangepassword;
				AV24UserBC.gxTpr_Userisact = AV23User.gxTpr_Isactive;
				AV24UserBC.gxTpr_Userisdlt = AV23User.gxTpr_Isdeleted;
				// The Has flags are read from the business object, after the name, email and
				// gender defaults above have been applied.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24UserBC.gxTpr_Useremail)) )
				{
					AV35ValidRequiredDataPar.gxTpr_Hasemail = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24UserBC.gxTpr_Userfirstname)) )
				{
					AV35ValidRequiredDataPar.gxTpr_Hasfirstname = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24UserBC.gxTpr_Userlastname)) )
				{
					AV35ValidRequiredDataPar.gxTpr_Haslastname = true;
				}
				if ( ! ( DateTime.MinValue == AV24UserBC.gxTpr_Userbirthday ) )
				{
					AV35ValidRequiredDataPar.gxTpr_Hasbirthday = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24UserBC.gxTpr_Usergender)) )
				{
					AV35ValidRequiredDataPar.gxTpr_Hasgender = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24UserBC.gxTpr_Userphone)) )
				{
					AV35ValidRequiredDataPar.gxTpr_Hasphone = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24UserBC.gxTpr_Useraddress)) )
				{
					AV35ValidRequiredDataPar.gxTpr_Hasaddress = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24UserBC.gxTpr_Usercity)) )
				{
					AV35ValidRequiredDataPar.gxTpr_Hascity = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24UserBC.gxTpr_Userstate)) )
				{
					AV35ValidRequiredDataPar.gxTpr_Hasstate = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24UserBC.gxTpr_Userpostcode)) )
				{
					AV35ValidRequiredDataPar.gxTpr_Haspostcode = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24UserBC.gxTpr_Countryid)) )
				{
					AV35ValidRequiredDataPar.gxTpr_Hascountry = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24UserBC.gxTpr_Userlngid)) )
				{
					AV35ValidRequiredDataPar.gxTpr_Haslanguage = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24UserBC.gxTpr_Usertimezone)) )
				{
					AV35ValidRequiredDataPar.gxTpr_Hastimezone = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24UserBC.gxTpr_Userurlimage)) )
				{
					AV35ValidRequiredDataPar.gxTpr_Hasphoto = true;
				}
				// On this path, S111 can forgive only a lone error 63; errors 78 or 125 keep
				// validation from running.
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				// With complete data the key is empty; otherwise a key is generated for the new
				// user.
				AV24UserBC.gxTpr_Userdatareqcomplete = AV25UserDataReqComplete;
				if ( AV25UserDataReqComplete )
				{
					AV26UserDataReqCompleteKey = "";
				}
				else
				{
					GXt_char1 = AV26UserDataReqCompleteKey;
					new gamgeneratekeytocompleteuserdata(context ).execute(  AV9CacheRepository, out  GXt_char1) ;
					AV26UserDataReqCompleteKey = GXt_char1;
				}
				AV24UserBC.gxTpr_Userdatareqcompletekey = AV26UserDataReqCompleteKey;
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMExternalAuthenticationInput Create UserBC:"+AV24UserBC.ToJSonString(true, true));
				}
				// userbc inserts the user. The login returned to the caller is read from the
				// business object after the insert, whether or not the insert succeeded.
				GXt_char1 = "Insert";
				new userbc(context ).execute( ref  AV24UserBC, ref  GXt_char1, ref  AV21Messages, out  AV22StatusBC) ;
				AV23User.gxTpr_Login = AV24UserBC.gxTpr_Userlogin;
				// On success the GUID is taken back, trimmed, from the business object. Then the
				// dynamic attributes and the repository link are handled as on the update path.
				if ( AV22StatusBC )
				{
					AV23User.gxTpr_Guid = StringUtil.Trim( AV24UserBC.gxTpr_Userguid);
					new gamauthenticationadduserdynamicattributes(context ).execute(  AV9CacheRepository,  AV8AuthenticationType,  AV23User, out  AV12Errors2) ;
					if ( AV12Errors2.Count > 0 )
					{
						new gamconcaterrors(context ).execute( ref  AV11Errors,  AV12Errors2) ;
					}
					else
					{
						AV33UserRepBC.gxTpr_Userguid = AV24UserBC.gxTpr_Userguid;
						AV33UserRepBC.gxTpr_Repid = AV9CacheRepository.gxTpr_Id;
						if ( ! ( 0 == AV23User.gxTpr_Securitypolicyid ) )
						{
							AV33UserRepBC.gxTpr_Userrepsecpolid = AV23User.gxTpr_Securitypolicyid;
						}
						if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-BC UserRepository:"+AV33UserRepBC.ToJSonString(true, true));
						}
						AV44GXLvl535 = 0;
						/* Using cursor P00M47 */
						pr_default.execute(5, new Object[] {AV23User.gxTpr_Guid, AV9CacheRepository.gxTpr_Id});
						while ( (pr_default.getStatus(5) != 101) )
						{
							A1RepId = P00M47_A1RepId[0] ;
							A286UserGUID = P00M47_A286UserGUID[0] ;
							A60UserRepSecPolId = P00M47_A60UserRepSecPolId[0] ;
							n60UserRepSecPolId = P00M47_n60UserRepSecPolId[0] ;
							A441UserRepUpdDate = P00M47_A441UserRepUpdDate[0] ;
							n441UserRepUpdDate = P00M47_n441UserRepUpdDate[0] ;
							A448UserRepUpdUser = P00M47_A448UserRepUpdUser[0] ;
							n448UserRepUpdUser = P00M47_n448UserRepUpdUser[0] ;
							AV44GXLvl535 = 1;
							A60UserRepSecPolId = AV23User.gxTpr_Securitypolicyid;
							n60UserRepSecPolId = false ;
							A441UserRepUpdDate = AV37Now;
							n441UserRepUpdDate = false ;
							A448UserRepUpdUser = AV23User.gxTpr_Guid;
							n448UserRepUpdUser = false ;
							AV22StatusBC = true ;
							pr_default.execute(6, new Object[] {n60UserRepSecPolId, A60UserRepSecPolId, n441UserRepUpdDate, A441UserRepUpdDate, n448UserRepUpdUser, A448UserRepUpdUser, A286UserGUID, A1RepId});
							pr_default.close(6);
							pr_default.SmartCacheProvider.SetUpdated("UserRepository");
							if (true) break;
						}
						pr_default.close(5);
						// No link row: it is inserted through userrepositorybc, and AV22StatusBC
						// reports the outcome.
						if ( AV44GXLvl535 == 0 )
						{
							GXt_char1 = "Insert";
							new userrepositorybc(context ).execute( ref  AV33UserRepBC, ref  GXt_char1, ref  AV21Messages, out  AV22StatusBC) ;
						}
						if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-&UserRepositoryBC &StatusBC:"+StringUtil.BoolToStr( AV22StatusBC)+context.GetMessage( "   &Messages:", "")+AV21Messages.ToJSonString(false));
						}
						// Failures become errors with code 42, in the same format as on the update
						// path.
						if ( ! AV22StatusBC )
						{
							AV45GXV2 = 1;
							while ( AV45GXV2 <= AV21Messages.Count )
							{
								AV20Message = ((SdtMessages_Message)AV21Messages.Item(AV45GXV2));
								AV10Error = new SdtErrorSDT(context);
								AV10Error.gxTpr_Code = 42;
								AV10Error.gxTpr_Message = StringUtil.Trim( AV20Message.gxTpr_Id) + " - " + StringUtil.Trim( AV20Message.gxTpr_Description);
								AV11Errors.Add(AV10Error, 0);
								AV34ValidRequiredData = false ;
								AV45GXV2 = (int)(AV45GXV2+1);
							}
						}
					}
				}
				else
				{
					// When the user insert fails, its messages are merged into the errors and
					// AV34ValidRequiredData is cleared. After that, only an empty error list still
					// lets the roles step and the commit run.
					new gamconcaterrorsmessagesbc(context ).execute( ref  AV11Errors,  AV21Messages) ;
					AV34ValidRequiredData = false ;
				}
			}
			// External roles are processed only for a user with a GUID, and only when there are no
			// errors or S111 accepted the state. Role errors are merged and clear
			// AV34ValidRequiredData.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23User.gxTpr_Guid)) && ( ( AV11Errors.Count == 0 ) || AV34ValidRequiredData ) )
			{
				new gamauthenticationprocessexternalroles(context ).execute(  AV9CacheRepository,  AV8AuthenticationType,  AV15GAMExternalAuthenticationOutput,  AV23User.gxTpr_Guid,  AV28UserExist,  AV40UserIsDlt, out  AV19isUpdateRoles, out  AV12Errors2) ;
				if ( AV12Errors2.Count > 0 )
				{
					new gamconcaterrors(context ).execute( ref  AV11Errors,  AV12Errors2) ;
					AV34ValidRequiredData = false ;
				}
			}
			// The anonymous user GUID is never committed here. For example, when a non-external
			// login on the update path gets a blocked-check error, AV11Errors has one entry and
			// AV34ValidRequiredData is false, yet AV16IsErrorSafeToCommit still lets the commit
			// and isUserOK go through.
			if ( ( StringUtil.StrCmp(AV23User.gxTpr_Guid, AV9CacheRepository.gxTpr_Anonymoususerguid) != 0 ) && ( ( AV11Errors.Count == 0 ) || AV34ValidRequiredData || AV16IsErrorSafeToCommit ) )
			{
				context.CommitDataStores("gamupdateorcreateuseringam",pr_default);
				AV38isUserOK = true ;
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMUpdateOrCreateUserInGAM User commit !!!");
				}
				// The events object is filled only when the user is committed; otherwise the
				// caller receives it empty.
				AV39GAMAuthenticationUserExecuteEventsSDT.gxTpr_Userevent = AV27UserEvent;
				AV39GAMAuthenticationUserExecuteEventsSDT.gxTpr_Isupdateroles = AV19isUpdateRoles;
				AV39GAMAuthenticationUserExecuteEventsSDT.gxTpr_Isusersavecustominfo = AV15GAMExternalAuthenticationOutput.gxTpr_Isusersavecustominfo;
				AV39GAMAuthenticationUserExecuteEventsSDT.gxTpr_Custominfo = AV15GAMExternalAuthenticationOutput.gxTpr_Custominfo;
			}
			// S121 runs whether or not the commit happened, so an incomplete-data error can be
			// added after a successful commit.
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&isUserOK:"+StringUtil.BoolToStr( AV38isUserOK));
				context.StatusMessage( "GAMTrace-&User:"+AV23User.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-&UserDataReqComplete:"+StringUtil.BoolToStr( AV25UserDataReqComplete));
				context.StatusMessage( "GAMTrace-&GAMAuthenticationUserExecuteEventsSDT:"+AV39GAMAuthenticationUserExecuteEventsSDT.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-&Errors:"+AV11Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-GAMUpdateOrCreateUserInGAM ====== END !!!");
			}
			// The normal exit. cleanup closes the connections only when this instance runs as the
			// main program.
			cleanup();
		}

		/// <summary>
		/// Accepts the current errors when there are none, or when there is exactly one and the
		/// last error built has code 63 (missing email). In that case it clears the list, sets
		/// AV34ValidRequiredData, passes the authentication type to the Has-flags object, and lets
		/// gamuservalidrequireddatarepository replace AV11Errors and set AV25UserDataReqComplete.
		/// Otherwise both values keep what they had, and returnInSub is never set to true here.
		/// </summary>
		protected void S111( )
		{
			/* 'VALIDREQUIREDDATA' Routine */
			returnInSub = false ;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==ValidRequiredDataRepository ++++++");
			}
			AV34ValidRequiredData = false ;
			// AV10Error is the last error object built, not a member read from the list, so this
			// test relies on the single error being that same object.
			if ( ( AV11Errors.Count == 0 ) || ( ( AV11Errors.Count == 1 ) && ( AV10Error.gxTpr_Code == 63 ) ) )
			{
				AV11Errors.Clear();
				AV34ValidRequiredData = true ;
				AV35ValidRequiredDataPar.gxTpr_Userauttypetype = AV8AuthenticationType.gxTpr_Type;
				GXt_boolean2 = AV25UserDataReqComplete;
				new gamuservalidrequireddatarepository(context ).execute(  AV9CacheRepository,  AV35ValidRequiredDataPar, out  AV11Errors, out  GXt_boolean2) ;
				AV25UserDataReqComplete = GXt_boolean2;
			}
		}

		/// <summary>
		/// When the error state was accepted and the data is incomplete, adds error 161. It runs
		/// after the commit decision, so this error does not stop a commit that has already
		/// happened. If the errors were not accepted, nothing is added.
		/// </summary>
		protected void S121( )
		{
			/* 'COMMITUSERANDSETMISSINGREQUIREDDATA' Routine */
			returnInSub = false ;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==CommitUserAndSetMissingRequiredData ++++++");
			}
			if ( ( AV11Errors.Count == 0 ) || AV34ValidRequiredData )
			{
				if ( ! AV25UserDataReqComplete )
				{
					AV10Error = new SdtErrorSDT(context);
					AV10Error.gxTpr_Code = 161;
					AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV10Error.gxTpr_Code) ;
					AV11Errors.Add(AV10Error, 1);
				}
			}
		}

		/// <summary>
		/// Closes cursors, closes the connections only for a standalone instance, and ends the
		/// program through ExitApp.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		/// <summary>
		/// Has no body: executePrivate closes each cursor right after using it, including cursor 0
		/// before each early return.
		/// </summary>
		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets the output defaults, the row fields and the buffers, then builds the data
		/// providers. It runs on every execute, after the arguments have been copied in.
		/// </summary>
		public override void initialize( )
		{
			// Completeness starts as true and can only be lowered by the validation called from
			// S111.
			AV25UserDataReqComplete = true ;
			AV39GAMAuthenticationUserExecuteEventsSDT = new SdtGAMAuthenticationUserExecuteEventsSDT(context);
			AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV37Now = (DateTime)(DateTime.MinValue) ;
			scmdbuf = "";
			// The buffers must exist before the providers are built below, because the providers
			// receive these array references and fill them on each fetch.
			P00M42_A286UserGUID = new string[] {""} ;
			P00M42_A59UserIsBlk = new bool[] {false} ;
			P00M42_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			P00M42_n546UserBlkLastDate = new bool[] {false} ;
			P00M42_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
			P00M42_n739UserDateLastAuth = new bool[] {false} ;
			P00M42_A1040UserIsDevice = new bool[] {false} ;
			P00M42_A41UserEMail = new string[] {""} ;
			P00M42_A42UserExtId = new string[] {""} ;
			P00M42_n42UserExtId = new bool[] {false} ;
			P00M42_A43UserFirstName = new string[] {""} ;
			P00M42_n43UserFirstName = new bool[] {false} ;
			P00M42_A44UserLastName = new string[] {""} ;
			P00M42_n44UserLastName = new bool[] {false} ;
			P00M42_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
			P00M42_n46UserBirthday = new bool[] {false} ;
			P00M42_A45UserGender = new string[] {""} ;
			P00M42_A1036UserURLImage = new string[] {""} ;
			P00M42_n1036UserURLImage = new bool[] {false} ;
			P00M42_A1037UserURLProf = new string[] {""} ;
			P00M42_n1037UserURLProf = new bool[] {false} ;
			P00M42_A513UserPhone = new string[] {""} ;
			P00M42_n513UserPhone = new bool[] {false} ;
			P00M42_A514UserAddress = new string[] {""} ;
			P00M42_n514UserAddress = new bool[] {false} ;
			P00M42_A515UserAddress2 = new string[] {""} ;
			P00M42_n515UserAddress2 = new bool[] {false} ;
			P00M42_A516UserCity = new string[] {""} ;
			P00M42_n516UserCity = new bool[] {false} ;
			P00M42_A517UserState = new string[] {""} ;
			P00M42_n517UserState = new bool[] {false} ;
			P00M42_A509UserPostCode = new string[] {""} ;
			P00M42_n509UserPostCode = new bool[] {false} ;
			P00M42_A510CountryId = new string[] {""} ;
			P00M42_n510CountryId = new bool[] {false} ;
			P00M42_A1181UserLngId = new string[] {""} ;
			P00M42_n1181UserLngId = new bool[] {false} ;
			P00M42_A512UserTimeZone = new string[] {""} ;
			P00M42_n512UserTimeZone = new bool[] {false} ;
			P00M42_A57UserNotChgPwd = new bool[] {false} ;
			P00M42_A56UserChgPwdNexLog = new bool[] {false} ;
			P00M42_A58UserPwdNevExp = new bool[] {false} ;
			P00M42_A50UserNotRcvInf = new bool[] {false} ;
			P00M42_A1041UserDataReqComplete = new bool[] {false} ;
			P00M42_A1042UserDataReqCompleteKey = new string[] {""} ;
			P00M42_n1042UserDataReqCompleteKey = new bool[] {false} ;
			P00M42_A39UserIsDlt = new bool[] {false} ;
			P00M42_A53UserIsAct = new bool[] {false} ;
			P00M42_A943UserUpdUser = new string[] {""} ;
			P00M42_n943UserUpdUser = new bool[] {false} ;
			P00M42_A942UserUpdDate = new DateTime[] {DateTime.MinValue} ;
			P00M42_n942UserUpdDate = new bool[] {false} ;
			P00M42_A40UserName = new string[] {""} ;
			P00M42_A358UserAutTypeName = new string[] {""} ;
			P00M42_A437UserNameSpace = new string[] {""} ;
			// Row fields start empty, so nothing from a previous call leaks into the insert path,
			// which never reads cursor 0.
			A286UserGUID = "";
			A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
			A739UserDateLastAuth = (DateTime)(DateTime.MinValue);
			A41UserEMail = "";
			A42UserExtId = "";
			A43UserFirstName = "";
			A44UserLastName = "";
			A46UserBirthday = (DateTime)(DateTime.MinValue);
			A45UserGender = "";
			A1036UserURLImage = "";
			A1037UserURLProf = "";
			A513UserPhone = "";
			A514UserAddress = "";
			A515UserAddress2 = "";
			A516UserCity = "";
			A517UserState = "";
			A509UserPostCode = "";
			A510CountryId = "";
			A1181UserLngId = "";
			A512UserTimeZone = "";
			A1042UserDataReqCompleteKey = "";
			A943UserUpdUser = "";
			A942UserUpdDate = (DateTime)(DateTime.MinValue);
			A40UserName = "";
			A358UserAutTypeName = "";
			A437UserNameSpace = "";
			A724UserLogin = "";
			AV30UserIsBlk = false ;
			AV27UserEvent = "";
			AV12Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV10Error = new SdtErrorSDT(context);
			AV26UserDataReqCompleteKey = "";
			AV33UserRepBC = new SdtUserRepository(context);
			P00M43_A1RepId = new int[1] ;
			P00M43_A286UserGUID = new string[] {""} ;
			P00M43_A60UserRepSecPolId = new int[1] ;
			P00M43_n60UserRepSecPolId = new bool[] {false} ;
			P00M43_A441UserRepUpdDate = new DateTime[] {DateTime.MinValue} ;
			P00M43_n441UserRepUpdDate = new bool[] {false} ;
			P00M43_A448UserRepUpdUser = new string[] {""} ;
			P00M43_n448UserRepUpdUser = new bool[] {false} ;
			A441UserRepUpdDate = (DateTime)(DateTime.MinValue);
			A448UserRepUpdUser = "";
			AV21Messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus");
			AV20Message = new SdtMessages_Message(context);
			AV14ExistUserGUID = "";
			AV24UserBC = new SdtUser(context);
			P00M47_A1RepId = new int[1] ;
			P00M47_A286UserGUID = new string[] {""} ;
			P00M47_A60UserRepSecPolId = new int[1] ;
			P00M47_n60UserRepSecPolId = new bool[] {false} ;
			P00M47_A441UserRepUpdDate = new DateTime[] {DateTime.MinValue} ;
			P00M47_n441UserRepUpdDate = new bool[] {false} ;
			P00M47_A448UserRepUpdUser = new string[] {""} ;
			P00M47_n448UserRepUpdUser = new bool[] {false} ;
			GXt_char1 = "";
			// The GAM provider is created with no cursors.
			pr_gam = new DataStoreProvider(context, new gamupdateorcreateuseringam__gam(),
				new Object[][] {
				}
			);
			// Each inner array lists the result buffers of the cursor with the same index: 0 is
			// the user read, 1 and 5 are the link reads. Slots with empty arrays return no
			// columns, matching the update cursors 2, 3 and 6.
			pr_default = new DataStoreProvider(context, new gamupdateorcreateuseringam__default(),
				new Object[][] {
					new Object[] {
					P00M42_A286UserGUID, P00M42_A59UserIsBlk, P00M42_A546UserBlkLastDate, P00M42_n546UserBlkLastDate, P00M42_A739UserDateLastAuth, P00M42_n739UserDateLastAuth, P00M42_A1040UserIsDevice, P00M42_A41UserEMail, P00M42_A42UserExtId, P00M42_n42UserExtId,
					P00M42_A43UserFirstName, P00M42_n43UserFirstName, P00M42_A44UserLastName, P00M42_n44UserLastName, P00M42_A46UserBirthday, P00M42_n46UserBirthday, P00M42_A45UserGender, P00M42_A1036UserURLImage, P00M42_n1036UserURLImage, P00M42_A1037UserURLProf,
					P00M42_n1037UserURLProf, P00M42_A513UserPhone, P00M42_n513UserPhone, P00M42_A514UserAddress, P00M42_n514UserAddress, P00M42_A515UserAddress2, P00M42_n515UserAddress2, P00M42_A516UserCity, P00M42_n516UserCity, P00M42_A517UserState,
					P00M42_n517UserState, P00M42_A509UserPostCode, P00M42_n509UserPostCode, P00M42_A510CountryId, P00M42_n510CountryId, P00M42_A1181UserLngId, P00M42_n1181UserLngId, P00M42_A512UserTimeZone, P00M42_n512UserTimeZone, P00M42_A57UserNotChgPwd,
					P00M42_A56UserChgPwdNexLog, P00M42_A58UserPwdNevExp, P00M42_A50UserNotRcvInf, P00M42_A1041UserDataReqComplete, P00M42_A1042UserDataReqCompleteKey, P00M42_n1042UserDataReqCompleteKey, P00M42_A39UserIsDlt, P00M42_A53UserIsAct, P00M42_A943UserUpdUser, P00M42_n943UserUpdUser,
					P00M42_A942UserUpdDate, P00M42_n942UserUpdDate, P00M42_A40UserName, P00M42_A358UserAutTypeName, P00M42_A437UserNameSpace
					}
					, new Object[] {
					P00M43_A1RepId, P00M43_A286UserGUID, P00M43_A60UserRepSecPolId, P00M43_n60UserRepSecPolId, P00M43_A441UserRepUpdDate, P00M43_n441UserRepUpdDate, P00M43_A448UserRepUpdUser, P00M43_n448UserRepUpdUser
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P00M47_A1RepId, P00M47_A286UserGUID, P00M47_A60UserRepSecPolId, P00M47_n60UserRepSecPolId, P00M47_A441UserRepUpdDate, P00M47_n441UserRepUpdDate, P00M47_A448UserRepUpdUser, P00M47_n448UserRepUpdUser
					}
					, new Object[] {
					}
				}
			);
		}
	}

}
