/*
 * Authenticates a user name and password against the local user table. It reports the outcome as a
 * filled user object, a security policy and a list of error codes. execute and executeSubmit copy
 * the arguments into fields, call initialize and then call executePrivate, which picks one of two
 * lookup routines, S111 or S131, based on the caller and a stored version parameter, and then runs
 * S141. Both routines share instance fields. Each one reads one matching user row, checks it,
 * hashes the GUID plus the password, compares the hashes, may call S123 to validate required
 * profile data, and writes the row back through pr_default before committing.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.DataAccess;
using GeneXus.Reorg;
using GeneXus.Metadata;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
namespace GeneXus.Security.API
{
	/// <summary>
	/// State for one login attempt lives in fields rather than locals, and the S-routines talk to
	/// each other only through those fields (returnInSub, AV12Errors, the A… row values, the AV…
	/// flags). Two calls on one instance would therefore overwrite each other's state, which is why
	/// executeSubmit runs the work on a fresh instance.
	/// </summary>
	public class gamauthenticationlogingamlocal : GXProcedure
	{
		/// <summary>
		/// Builds a private GxContext and loads its data stores. IsMain = true tells cleanup that
		/// this instance owns the context, so cleanup closes that context's connections when the
		/// run ends. executeSubmit creates its worker instance through this constructor.
		/// </summary>
		public gamauthenticationlogingamlocal( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Joins the caller's context instead of creating one, so cursors and CommitDataStores
		/// calls in this class act on the caller's connections. IsMain = false stops cleanup from
		/// closing connections that belong to the caller.
		/// </summary>
		public gamauthenticationlogingamlocal( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Synchronous entry point. Inputs are stored in fields first, then initialize resets the
		/// working state and builds the cursor buffers, and executePrivate does the work.
		/// initialize does not touch the input fields, which is why they can be assigned before it
		/// runs. The security policy and errors handed back are whatever objects the routines leave
		/// in AV16SecurityPolicy and AV12Errors, and called procedures may replace those through
		/// out parameters.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 bool aP1_IsFromDeployTool ,
							 SdtCacheRepository_Authentication aP2_AuthenticationType ,
							 string aP3_UserName ,
							 string aP4_UserPassword ,
							 ref SdtUserSDT aP5_User ,
							 out SdtSecurityPolicySDT aP6_SecurityPolicy ,
							 out GXBaseCollection<SdtErrorSDT> aP7_Errors )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV13IsFromDeployTool = aP1_IsFromDeployTool;
			this.AV8AuthenticationType = aP2_AuthenticationType;
			this.AV23UserName = aP3_UserName;
			this.AV24UserPassword = aP4_UserPassword;
			// AV17User refers to the caller's own object, so the routines set properties on it in
			// place. On a failed login some properties may already be set; Login, for example, is
			// set as soon as a row is read.
			this.AV17User = aP5_User;
			this.AV16SecurityPolicy = new SdtSecurityPolicySDT(context) ;
			this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// Must run after the input assignments and before executePrivate. It sets
			// AV19UserDataReqComplete to true and both blocked flags to false, creates the
			// one-element fetch buffers and the data store provider, and sets Gx_date to today.
			// Every later check relies on these starting values.
			initialize();
			// executePrivate ends every path by calling cleanup, so the commit and, for an owning
			// context, the closing of connections happen before the outputs below are assigned.
			executePrivate();
			aP5_User=this.AV17User;
			aP6_SecurityPolicy=this.AV16SecurityPolicy;
			aP7_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Same work as execute, but the error collection is also the return value. The out errors
		/// value lands in the aP7_Errors field, and the returned AV12Errors is the collection
		/// execute left in place.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
														 bool aP1_IsFromDeployTool ,
														 SdtCacheRepository_Authentication aP2_AuthenticationType ,
														 string aP3_UserName ,
														 string aP4_UserPassword ,
														 ref SdtUserSDT aP5_User ,
														 out SdtSecurityPolicySDT aP6_SecurityPolicy )
		{
			execute(aP0_CacheRepository, aP1_IsFromDeployTool, aP2_AuthenticationType, aP3_UserName, aP4_UserPassword, ref aP5_User, out aP6_SecurityPolicy, out aP7_Errors);
			return AV12Errors ;
		}

		/// <summary>
		/// Runs the login on a separate worker instance built with the parameterless constructor,
		/// so the worker has its own context. SetSubmitInitialConfig configures that context from
		/// this one, and the worker's cleanup closes its own connections. Inputs are copied into
		/// the worker before its initialize call, in the same order execute uses.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   bool aP1_IsFromDeployTool ,
								   SdtCacheRepository_Authentication aP2_AuthenticationType ,
								   string aP3_UserName ,
								   string aP4_UserPassword ,
								   ref SdtUserSDT aP5_User ,
								   out SdtSecurityPolicySDT aP6_SecurityPolicy ,
								   out GXBaseCollection<SdtErrorSDT> aP7_Errors )
		{
			gamauthenticationlogingamlocal objgamauthenticationlogingamlocal;
			objgamauthenticationlogingamlocal = new gamauthenticationlogingamlocal();
			objgamauthenticationlogingamlocal.AV9CacheRepository = aP0_CacheRepository;
			objgamauthenticationlogingamlocal.AV13IsFromDeployTool = aP1_IsFromDeployTool;
			objgamauthenticationlogingamlocal.AV8AuthenticationType = aP2_AuthenticationType;
			objgamauthenticationlogingamlocal.AV23UserName = aP3_UserName;
			objgamauthenticationlogingamlocal.AV24UserPassword = aP4_UserPassword;
			objgamauthenticationlogingamlocal.AV17User = aP5_User;
			objgamauthenticationlogingamlocal.AV16SecurityPolicy = new SdtSecurityPolicySDT(context) ;
			objgamauthenticationlogingamlocal.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamauthenticationlogingamlocal.context.SetSubmitInitialConfig(context);
			objgamauthenticationlogingamlocal.initialize();
			// Submit passes the worker instance as the state object to executePrivateCatch, which
			// runs executePrivate on it.
			Submit( executePrivateCatch,objgamauthenticationlogingamlocal);
			aP5_User=this.AV17User;
			aP6_SecurityPolicy=this.AV16SecurityPolicy;
			aP7_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Callback for Submit. It casts the state object back to the worker instance and runs its
		/// executePrivate. An exception is written to the event log and then rethrown with a bare
		/// throw, which keeps the original stack trace.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamauthenticationlogingamlocal)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		/// <summary>
		/// Main flow. It loads the general tracing setting, captures AV28Now once, and runs one
		/// lookup routine: S111 for deploy-tool calls whose stored version parameter is below 4,
		/// and S131 for every other call. S141 then may add the incomplete-data error. Each exit
		/// path from this method, early or normal, calls cleanup exactly once.
		/// </summary>
		void executePrivate( )
		{
			// AV31GAMGeneralSettingSDT is filled by reference. Only its Enabletracing value is
			// read later, and only to gate the trace line that reports whether the password
			// matched. The other trace lines depend on the repository's own Enabletracing being
			// positive.
			new getgeneralsettingenabletracing(context ).execute( ref  AV31GAMGeneralSettingSDT) ;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				// The start trace lists the repository id, the deploy-tool flag, the
				// authentication type as JSON and the user name. It leaves out the password
				// argument.
				context.StatusMessage( "GAMTrace-==+++GAMAuthenticationLoginGAMLocal ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV9CacheRepository.gxTpr_Id), 9, 0));
				context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.BoolToStr( AV13IsFromDeployTool));
				context.StatusMessage( "GAMTrace-Parm3:"+AV8AuthenticationType.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm4:"+AV23UserName);
			}
			// Captured before any lookup so that the block date S131 may write is the start time
			// of this call, not the time the update statement runs.
			AV28Now = DateTimeUtil.Now( context);
			// Only deploy-tool calls read the stored system parameter to choose the routine; every
			// other call goes straight to S131.
			if ( AV13IsFromDeployTool )
			{
				/* Using cursor GAMAUTHENTICATIONLOGINGAMLOCAL2 */
				pr_default.execute(0);
				// The body breaks after its first pass, so at most one parameter row is read. If
				// the cursor yields nothing, AV10CurrentGAMVersion keeps the value initialize gave
				// it.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A36SysParId = GAMAUTHENTICATIONLOGINGAMLOCAL2_A36SysParId[0];
					A37SysParVal = GAMAUTHENTICATIONLOGINGAMLOCAL2_A37SysParVal[0];
					AV10CurrentGAMVersion = StringUtil.Trim( A37SysParVal);
					/* Exit For each command. Update data (if necessary), close cursors & exit. */
					if (true) break;
				}
				pr_default.close(0);
				// The trimmed parameter text is parsed with '.' as the decimal separator. For
				// example, "3.9" gives 3.9 and takes S111, while "4" or "4.1" takes S131. S111
				// reads fewer user columns and always hashes with a fixed algorithm name; S131 can
				// use a per-user algorithm.
				if ( NumberUtil.Val( AV10CurrentGAMVersion, ".") < Convert.ToDecimal( 4) )
				{
					S111 ();
					// returnInSub is the stop request from a routine. Each routine sets it to
					// false on entry, so after a call it reflects only that call. When it is set,
					// cleanup runs here and the method returns without reaching S141.
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
				}
				else
				{
					S131 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
				}
			}
			else
			{
				S131 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			// S141 runs after whichever lookup routine ran and reads the AV12Errors,
			// AV30ValidRequiredData and AV19UserDataReqComplete values that routine left behind.
			S141 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			// The closing trace dumps the filled user, the security policy and the error list as
			// JSON. It runs only when the method reaches this point without an early return.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMLocal &User:"+AV17User.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-GAMLocal &SecurityPolicy:"+AV16SecurityPolicy.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-GAMLocal &Errors:"+AV12Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-GAMAuthenticationLoginGAMLocal ====== END !!!");
			}
			// Normal exit: cleanup commits once more and releases resources, just as the
			// early-return paths above do.
			cleanup();
		}

		/// <summary>
		/// Lookup for stores whose version parameter is below 4. It reads the matching user row
		/// through cursor index 1, runs the checks, and before leaving the loop updates that same
		/// row through cursor index 2 with the blocked flag, the data-complete flag and its key.
		/// The update runs whenever a row was read, whether the login succeeded or not. On failure
		/// the written values are the ones loaded from the row, except the blocked flag if the
		/// blocking check changed it.
		/// </summary>
		protected void S111( )
		{
			/* 'SECURITYGAMLOCAL306' Routine */
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMLocal ==SecurityGAMLocal306 ++++++");
			}
			// Set to 1 once the cursor yields a row. A value of 0 after the loop means no user
			// matched, and error 18 is added.
			AV34GXLvl46 = 0;
			AV35Userlogin_1_cacherepository = AV9CacheRepository;
			AV36Userlogin_2_auttypename = AV8AuthenticationType.gxTpr_Name;
			AV37Userlogin_3_username = AV23UserName;
			// The email-regex result is one of the dynamic parameters, next to the repository's
			// Useridentification setting and the user-name and e-mail columns, so these inputs can
			// affect which conditions the built query applies to the typed name.
			AV38Udparg4 = new gamisemailregexp(context).executeUdp( AV37Userlogin_3_username) ;
			AV38Udparg4 = new gamisemailregexp(context).executeUdp( AV37Userlogin_3_username) ;
			// dynParam on index 1 has to come before execute(1) on the same index. execute then
			// binds the authentication type name, the anonymous GUID, the namespace and the typed
			// name four times.
			pr_default.dynParam(1, new Object[]{ new Object[]{
												 AV35Userlogin_1_cacherepository.gxTpr_Namespace ,
												 AV35Userlogin_1_cacherepository.gxTpr_Useridentification ,
												 AV38Udparg4 ,
												 A437UserNameSpace ,
												 A40UserName ,
												 AV37Userlogin_3_username ,
												 A41UserEMail ,
												 A358UserAutTypeName ,
												 AV36Userlogin_2_auttypename ,
												 A1040UserIsDevice ,
												 A39UserIsDlt ,
												 A286UserGUID ,
												 AV35Userlogin_1_cacherepository.gxTpr_Anonymoususerguid } ,
												 new int[]{
												 10, 10, 10
												 }
			});
			/* Using cursor GAMAUTHENTICATIONLOGINGAMLOCAL3 */
			pr_default.execute(1, new Object[] {AV36Userlogin_2_auttypename, AV35Userlogin_1_cacherepository.gxTpr_Anonymoususerguid, AV35Userlogin_1_cacherepository.gxTpr_Namespace, AV37Userlogin_3_username, AV37Userlogin_3_username, AV37Userlogin_3_username, AV37Userlogin_3_username});
			// The loop is entered only while the cursor status is not 101, and its body always
			// ends in break. At most one user row is processed, even if several rows match.
			while ( (pr_default.getStatus(1) != 101) )
			{
				A286UserGUID = GAMAUTHENTICATIONLOGINGAMLOCAL3_A286UserGUID[0];
				A39UserIsDlt = GAMAUTHENTICATIONLOGINGAMLOCAL3_A39UserIsDlt[0];
				A1040UserIsDevice = GAMAUTHENTICATIONLOGINGAMLOCAL3_A1040UserIsDevice[0];
				A41UserEMail = GAMAUTHENTICATIONLOGINGAMLOCAL3_A41UserEMail[0];
				A53UserIsAct = GAMAUTHENTICATIONLOGINGAMLOCAL3_A53UserIsAct[0];
				A59UserIsBlk = GAMAUTHENTICATIONLOGINGAMLOCAL3_A59UserIsBlk[0];
				A546UserBlkLastDate = GAMAUTHENTICATIONLOGINGAMLOCAL3_A546UserBlkLastDate[0];
				n546UserBlkLastDate = GAMAUTHENTICATIONLOGINGAMLOCAL3_n546UserBlkLastDate[0];
				A51UserPwd = GAMAUTHENTICATIONLOGINGAMLOCAL3_A51UserPwd[0];
				A56UserChgPwdNexLog = GAMAUTHENTICATIONLOGINGAMLOCAL3_A56UserChgPwdNexLog[0];
				A58UserPwdNevExp = GAMAUTHENTICATIONLOGINGAMLOCAL3_A58UserPwdNevExp[0];
				A52UserDateLastChgPwd = GAMAUTHENTICATIONLOGINGAMLOCAL3_A52UserDateLastChgPwd[0];
				n52UserDateLastChgPwd = GAMAUTHENTICATIONLOGINGAMLOCAL3_n52UserDateLastChgPwd[0];
				A43UserFirstName = GAMAUTHENTICATIONLOGINGAMLOCAL3_A43UserFirstName[0];
				n43UserFirstName = GAMAUTHENTICATIONLOGINGAMLOCAL3_n43UserFirstName[0];
				A44UserLastName = GAMAUTHENTICATIONLOGINGAMLOCAL3_A44UserLastName[0];
				n44UserLastName = GAMAUTHENTICATIONLOGINGAMLOCAL3_n44UserLastName[0];
				A46UserBirthday = GAMAUTHENTICATIONLOGINGAMLOCAL3_A46UserBirthday[0];
				n46UserBirthday = GAMAUTHENTICATIONLOGINGAMLOCAL3_n46UserBirthday[0];
				A45UserGender = GAMAUTHENTICATIONLOGINGAMLOCAL3_A45UserGender[0];
				A513UserPhone = GAMAUTHENTICATIONLOGINGAMLOCAL3_A513UserPhone[0];
				n513UserPhone = GAMAUTHENTICATIONLOGINGAMLOCAL3_n513UserPhone[0];
				A514UserAddress = GAMAUTHENTICATIONLOGINGAMLOCAL3_A514UserAddress[0];
				n514UserAddress = GAMAUTHENTICATIONLOGINGAMLOCAL3_n514UserAddress[0];
				A516UserCity = GAMAUTHENTICATIONLOGINGAMLOCAL3_A516UserCity[0];
				n516UserCity = GAMAUTHENTICATIONLOGINGAMLOCAL3_n516UserCity[0];
				A517UserState = GAMAUTHENTICATIONLOGINGAMLOCAL3_A517UserState[0];
				n517UserState = GAMAUTHENTICATIONLOGINGAMLOCAL3_n517UserState[0];
				A509UserPostCode = GAMAUTHENTICATIONLOGINGAMLOCAL3_A509UserPostCode[0];
				n509UserPostCode = GAMAUTHENTICATIONLOGINGAMLOCAL3_n509UserPostCode[0];
				A510CountryId = GAMAUTHENTICATIONLOGINGAMLOCAL3_A510CountryId[0];
				n510CountryId = GAMAUTHENTICATIONLOGINGAMLOCAL3_n510CountryId[0];
				A1181UserLngId = GAMAUTHENTICATIONLOGINGAMLOCAL3_A1181UserLngId[0];
				n1181UserLngId = GAMAUTHENTICATIONLOGINGAMLOCAL3_n1181UserLngId[0];
				A512UserTimeZone = GAMAUTHENTICATIONLOGINGAMLOCAL3_A512UserTimeZone[0];
				n512UserTimeZone = GAMAUTHENTICATIONLOGINGAMLOCAL3_n512UserTimeZone[0];
				A1036UserURLImage = GAMAUTHENTICATIONLOGINGAMLOCAL3_A1036UserURLImage[0];
				n1036UserURLImage = GAMAUTHENTICATIONLOGINGAMLOCAL3_n1036UserURLImage[0];
				A1041UserDataReqComplete = GAMAUTHENTICATIONLOGINGAMLOCAL3_A1041UserDataReqComplete[0];
				A1042UserDataReqCompleteKey = GAMAUTHENTICATIONLOGINGAMLOCAL3_A1042UserDataReqCompleteKey[0];
				n1042UserDataReqCompleteKey = GAMAUTHENTICATIONLOGINGAMLOCAL3_n1042UserDataReqCompleteKey[0];
				A42UserExtId = GAMAUTHENTICATIONLOGINGAMLOCAL3_A42UserExtId[0];
				n42UserExtId = GAMAUTHENTICATIONLOGINGAMLOCAL3_n42UserExtId[0];
				A1037UserURLProf = GAMAUTHENTICATIONLOGINGAMLOCAL3_A1037UserURLProf[0];
				n1037UserURLProf = GAMAUTHENTICATIONLOGINGAMLOCAL3_n1037UserURLProf[0];
				A515UserAddress2 = GAMAUTHENTICATIONLOGINGAMLOCAL3_A515UserAddress2[0];
				n515UserAddress2 = GAMAUTHENTICATIONLOGINGAMLOCAL3_n515UserAddress2[0];
				A57UserNotChgPwd = GAMAUTHENTICATIONLOGINGAMLOCAL3_A57UserNotChgPwd[0];
				A739UserDateLastAuth = GAMAUTHENTICATIONLOGINGAMLOCAL3_A739UserDateLastAuth[0];
				n739UserDateLastAuth = GAMAUTHENTICATIONLOGINGAMLOCAL3_n739UserDateLastAuth[0];
				A40UserName = GAMAUTHENTICATIONLOGINGAMLOCAL3_A40UserName[0];
				A358UserAutTypeName = GAMAUTHENTICATIONLOGINGAMLOCAL3_A358UserAutTypeName[0];
				A437UserNameSpace = GAMAUTHENTICATIONLOGINGAMLOCAL3_A437UserNameSpace[0];
				// Builds the login key from three parts joined by backslashes: the trimmed
				// lower-case namespace, the trimmed lower-case authentication type, and the
				// trimmed user name with its case kept. For example, namespace "App ", type
				// "Local" and name "User1" give app\local\User1.
				A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace)) + "\\" + StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName)) + "\\" + StringUtil.Trim( A40UserName);
				OV22UserIsBlk = AV22UserIsBlk;
				AV34GXLvl46 = 1;
				// Login is written to the caller's object before any check, so it is present even
				// when the attempt fails further down.
				AV17User.gxTpr_Login = A724UserLogin;
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMLocal - User OK !!!");
				}
				// A row whose GUID equals the repository's anonymous-user GUID gets error 118 and
				// skips the repository-access check. Because the error count is then non-zero,
				// every later check in this pass is skipped, but the row update at the end still
				// runs.
				if ( StringUtil.StrCmp(A286UserGUID, AV9CacheRepository.gxTpr_Anonymoususerguid) == 0 )
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 118;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 1);
				}
				else
				{
					AV21UserGUID = A286UserGUID;
					// The out parameter replaces AV12Errors with the collection the called
					// procedure returns. The count test below therefore judges only that
					// procedure's result.
					new gamvaliduserrepositoryaccess(context).execute( AV9CacheRepository, AV21UserGUID, out  AV12Errors) ;
				}
				if ( AV12Errors.Count == 0 )
				{
					// An inactive user gets error 9 and is neither checked for blocking nor
					// password-tested.
					if ( ! A53UserIsAct )
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 9;
						AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
						AV12Errors.Add(AV11Error, 0);
					}
					else
					{
						AV22UserIsBlk = A59UserIsBlk;
						// The blocked flag goes in by reference and may come back changed.
						// AV12Errors is replaced by this procedure's errors. The flag is then
						// copied into A59UserIsBlk so that the row update after the checks stores
						// the new value.
						new gamcheckuserisblocked(context).execute( AV9CacheRepository, A546UserBlkLastDate, ref  AV22UserIsBlk, out  AV12Errors) ;
						A59UserIsBlk = AV22UserIsBlk;
						if ( AV12Errors.Count == 0 )
						{
							// S111 always hashes with this fixed algorithm name. S131 uses the
							// name stored on the user row when there is one and falls back to this
							// same name otherwise.
							AV26UserPwdEncription = "sh5";
							GXt_char1 = AV25UserPwd;
							// The hash input is the trimmed GUID followed by the password exactly
							// as typed. For example, GUID "g1" and password "pw" hash the string
							// "g1pw". Both the stored hash and the computed hash are trimmed
							// before they are compared.
							new gamhash(context ).execute( AV26UserPwdEncription, StringUtil.Trim( A286UserGUID) + AV24UserPassword, out  GXt_char1) ;
							AV25UserPwd = GXt_char1;
							// The match result is traced only when the general setting's
							// Enabletracing equals 99. The traced value is the boolean outcome,
							// not either hash.
							if ( AV31GAMGeneralSettingSDT.gxTpr_Enabletracing == 99 )
							{
								context.StatusMessage( "GAMTrace-GAMLocal - User :"+StringUtil.BoolToStr( StringUtil.StrCmp(StringUtil.Trim( A51UserPwd), StringUtil.Trim( AV25UserPwd)) == 0)+":");
							}
							// A mismatch adds error 11 and skips everything else in this branch. A
							// match goes on to the password-change checks, the required-data
							// flags, S123 and the filling of the user object.
							if ( StringUtil.StrCmp(StringUtil.Trim( A51UserPwd), StringUtil.Trim( AV25UserPwd)) == 0 )
							{
								if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
								{
									context.StatusMessage( "GAMTrace-GAMLocal - User and Password OK!");
								}
								// A user flagged to change the password at next login gets error
								// 23, and the policy and expiry checks are skipped. The user
								// object below is still filled, because that code depends only on
								// the password matching.
								if ( A56UserChgPwdNexLog )
								{
									AV11Error = new SdtErrorSDT(context);
									AV11Error.gxTpr_Code = 23;
									AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
									AV12Errors.Add(AV11Error, 1);
								}
								else
								{
									// Loads this user's policy into the field returned to the
									// caller and replaces AV12Errors with the procedure's errors.
									// The expiry test runs only if that collection is empty.
									new gamgetsecuritypolicy(context).execute( AV9CacheRepository, A286UserGUID, out  AV16SecurityPolicy, out  AV12Errors) ;
									if ( AV12Errors.Count == 0 )
									{
										// Expiry applies only when the policy period is positive
										// and the user is not marked as never-expiring. TAdd adds
										// seconds, so a period of 30 moves the last-change moment
										// forward 30 × 86400 = 2,592,000 seconds, which is 30
										// days. Error 24 is added only when Gx_date, today's date,
										// is later than that moment.
										if ( AV16SecurityPolicy.gxTpr_Periodchangepassword > 0 && ! A58UserPwdNevExp )
										{
											AV29PasswordTimeOut = DateTimeUtil.TAdd( A52UserDateLastChgPwd, (1*86400)*AV16SecurityPolicy.gxTpr_Periodchangepassword);
											if ( Gx_date > AV29PasswordTimeOut )
											{
												AV11Error = new SdtErrorSDT(context);
												AV11Error.gxTpr_Code = 24;
												AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
												AV12Errors.Add(AV11Error, 1);
											}
										}
									}
								}
								// Each non-blank profile field sets its matching Has… flag in
								// AV27ValidRequiredDataPar, which S123 passes to the validator.
								// The flags are only ever set to true here. Values are
								// right-trimmed first, so a field of spaces counts as empty.
								// Birthday counts as present when it is not DateTime.MinValue.
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A41UserEMail)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasemail = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A43UserFirstName)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasfirstname = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A44UserLastName)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Haslastname = true;
								}
								if ( ! (DateTime.MinValue==A46UserBirthday) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasbirthday = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A45UserGender)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasgender = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A513UserPhone)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasphone = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A514UserAddress)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasaddress = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A516UserCity)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hascity = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A517UserState)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasstate = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A509UserPostCode)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Haspostcode = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A510CountryId)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hascountry = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1181UserLngId)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Haslanguage = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A512UserTimeZone)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hastimezone = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1036UserURLImage)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasphoto = true;
								}
								// S123 may clear AV12Errors and replace it with the required-data
								// validator's result. It runs only on this password-match path,
								// which is why AV30ValidRequiredData stays false on every failure
								// path.
								S123 ();
								if ( returnInSub )
								{
									pr_default.close(1);
									returnInSub = true;
									if (true) return;
								}
								// The validator's completeness result is stored on the row.
								// Complete data blanks the key; incomplete data gets a newly
								// generated key. n1042UserDataReqCompleteKey is set to false so
								// the update writes the key as a value, not as null.
								A1041UserDataReqComplete = AV19UserDataReqComplete;
								if ( AV19UserDataReqComplete )
								{
									AV20UserDataReqCompleteKey = "";
								}
								else
								{
									GXt_char1 = AV20UserDataReqCompleteKey;
									new gamgeneratekeytocompleteuserdata(context).execute( AV9CacheRepository, out  GXt_char1) ;
									AV20UserDataReqCompleteKey = GXt_char1;
								}
								A1042UserDataReqCompleteKey = AV20UserDataReqCompleteKey;
								n1042UserDataReqCompleteKey = false;
								// Copies the row into the caller's user object, mostly trimmed.
								// This happens even when errors such as 23 or 24 were added above,
								// so a caller that sees those errors still gets the user's
								// details.
								AV17User.gxTpr_Guid = StringUtil.Trim( A286UserGUID);
								AV17User.gxTpr_Namespace = StringUtil.Trim( A437UserNameSpace);
								AV17User.gxTpr_Authenticationtypename = StringUtil.Trim( A358UserAutTypeName);
								AV17User.gxTpr_Name = StringUtil.Trim( A40UserName);
								AV17User.gxTpr_Email = StringUtil.Trim( A41UserEMail);
								AV17User.gxTpr_Externalid = StringUtil.Trim( A42UserExtId);
								AV17User.gxTpr_Firstname = StringUtil.Trim( A43UserFirstName);
								AV17User.gxTpr_Lastname = StringUtil.Trim( A44UserLastName);
								AV17User.gxTpr_Birthday = A46UserBirthday;
								AV17User.gxTpr_Gender = A45UserGender;
								AV17User.gxTpr_Urlimage = StringUtil.Trim( A1036UserURLImage);
								AV17User.gxTpr_Urlprofile = StringUtil.Trim( A1037UserURLProf);
								AV17User.gxTpr_Phone = StringUtil.Trim( A513UserPhone);
								AV17User.gxTpr_Address = StringUtil.Trim( A514UserAddress);
								AV17User.gxTpr_Address2 = StringUtil.Trim( A515UserAddress2);
								AV17User.gxTpr_City = StringUtil.Trim( A516UserCity);
								AV17User.gxTpr_State = StringUtil.Trim( A517UserState);
								AV17User.gxTpr_Country.gxTpr_Id = StringUtil.Trim( A510CountryId);
								GXt_char1 = "";
								// The country name is looked up from the untrimmed country id,
								// while the id stored on the user object is trimmed.
								new gamgetcountryname(context).execute( A510CountryId, out  GXt_char1) ;
								AV17User.gxTpr_Country.gxTpr_Name = GXt_char1;
								AV17User.gxTpr_Postcode = StringUtil.Trim( A509UserPostCode);
								AV17User.gxTpr_Language = StringUtil.Trim( A1181UserLngId);
								AV17User.gxTpr_Timezone = StringUtil.Trim( A512UserTimeZone);
								AV17User.gxTpr_Isactive = A53UserIsAct;
								AV17User.gxTpr_Isblocked = A59UserIsBlk;
								AV17User.gxTpr_Isdeleted = A39UserIsDlt;
								AV17User.gxTpr_Isenabledinrepository = true;
								GXt_char1 = "";
								// Called after Isactive, Isblocked, Isdeleted and
								// Isenabledinrepository are set, so the status it derives from the
								// object sees those values. Moving it earlier would give it a
								// partly filled object.
								new gamgetuserstatus(context).execute( AV17User, out  GXt_char1) ;
								AV17User.gxTpr_Status = GXt_char1;
								AV17User.gxTpr_Isautoregistereduser = A1040UserIsDevice;
								AV17User.gxTpr_Cannotchangepassword = A57UserNotChgPwd;
								AV17User.gxTpr_Mustchangepassword = A56UserChgPwdNexLog;
								AV17User.gxTpr_Passwordneverexpires = A58UserPwdNevExp;
								AV17User.gxTpr_Datelastchangepassword = A52UserDateLastChgPwd;
								AV17User.gxTpr_Datelastauthentication = A739UserDateLastAuth;
							}
							else
							{
								AV11Error = new SdtErrorSDT(context);
								AV11Error.gxTpr_Code = 11;
								AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
								AV12Errors.Add(AV11Error, 0);
							}
						}
					}
				}
				/* Using cursor GAMAUTHENTICATIONLOGINGAMLOCAL4 */
				pr_default.execute(2, new Object[] {A59UserIsBlk, A1041UserDataReqComplete, n1042UserDataReqCompleteKey, A1042UserDataReqCompleteKey, A286UserGUID});
				pr_default.close(2);
				pr_default.SmartCacheProvider.SetUpdated("User");
				/* Exit For each command. Update data (if necessary), close cursors & exit. */
				if (true) break;
			}
			pr_default.close(1);
			// No user row matched the query, so error 18 is added, and no row update or user
			// filling took place.
			if ( AV34GXLvl46 == 0 )
			{
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMLocal - For each User error.");
				}
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 18;
				AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
				AV12Errors.Add(AV11Error, 0);
			}
			// Commits when the attempt ended with no errors, or when required-data validation ran
			// even though errors are present. cleanup commits again afterwards in any case.
			if ( AV12Errors.Count == 0 || AV30ValidRequiredData )
			{
				context.CommitDataStores("gamauthenticationlogingamlocal",pr_default);
			}
		}

		/// <summary>
		/// Lookup used for all calls outside the deploy tool and for stores at version 4 or above.
		/// It reads more columns through cursor index 4 (stored password algorithm, two-factor,
		/// recovery-key and audit fields) and runs the same checks as S111. Unlike S111, it writes
		/// nothing to the row inside the loop; after closing the cursor it chooses between a
		/// success update and a blocked-state update, using AV32isUserOK.
		/// </summary>
		protected void S131( )
		{
			/* 'SECURITYGAMLOCAL' Routine */
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMLocal ==SecurityGAMLocal ++++++");
			}
			// Reset on every call, because the post-loop update choice depends on it.
			AV32isUserOK = false;
			// Row-found marker for this routine. It stays 0 when no row matched, which adds error
			// 18 after the loop.
			AV40GXLvl234 = 0;
			AV35Userlogin_1_cacherepository = AV9CacheRepository;
			AV36Userlogin_2_auttypename = AV8AuthenticationType.gxTpr_Name;
			AV37Userlogin_3_username = AV23UserName;
			AV41Udparg5 = new gamisemailregexp(context).executeUdp( AV37Userlogin_3_username) ;
			AV41Udparg5 = new gamisemailregexp(context).executeUdp( AV37Userlogin_3_username) ;
			pr_default.dynParam(4, new Object[]{ new Object[]{
												 AV35Userlogin_1_cacherepository.gxTpr_Namespace ,
												 AV35Userlogin_1_cacherepository.gxTpr_Useridentification ,
												 AV41Udparg5 ,
												 A437UserNameSpace ,
												 A40UserName ,
												 AV37Userlogin_3_username ,
												 A41UserEMail ,
												 A358UserAutTypeName ,
												 AV36Userlogin_2_auttypename ,
												 A1040UserIsDevice ,
												 A39UserIsDlt ,
												 A286UserGUID ,
												 AV35Userlogin_1_cacherepository.gxTpr_Anonymoususerguid } ,
												 new int[]{
												 10, 10, 10
												 }
			});
			/* Using cursor GAMAUTHENTICATIONLOGINGAMLOCAL6 */
			pr_default.execute(4, new Object[] {AV36Userlogin_2_auttypename, AV35Userlogin_1_cacherepository.gxTpr_Anonymoususerguid, AV35Userlogin_1_cacherepository.gxTpr_Namespace, AV37Userlogin_3_username, AV37Userlogin_3_username, AV37Userlogin_3_username, AV37Userlogin_3_username});
			while ( (pr_default.getStatus(4) != 101) )
			{
				A286UserGUID = GAMAUTHENTICATIONLOGINGAMLOCAL6_A286UserGUID[0];
				A39UserIsDlt = GAMAUTHENTICATIONLOGINGAMLOCAL6_A39UserIsDlt[0];
				A1040UserIsDevice = GAMAUTHENTICATIONLOGINGAMLOCAL6_A1040UserIsDevice[0];
				A41UserEMail = GAMAUTHENTICATIONLOGINGAMLOCAL6_A41UserEMail[0];
				A53UserIsAct = GAMAUTHENTICATIONLOGINGAMLOCAL6_A53UserIsAct[0];
				A59UserIsBlk = GAMAUTHENTICATIONLOGINGAMLOCAL6_A59UserIsBlk[0];
				A546UserBlkLastDate = GAMAUTHENTICATIONLOGINGAMLOCAL6_A546UserBlkLastDate[0];
				n546UserBlkLastDate = GAMAUTHENTICATIONLOGINGAMLOCAL6_n546UserBlkLastDate[0];
				A1102UserPwdEncryption = GAMAUTHENTICATIONLOGINGAMLOCAL6_A1102UserPwdEncryption[0];
				n1102UserPwdEncryption = GAMAUTHENTICATIONLOGINGAMLOCAL6_n1102UserPwdEncryption[0];
				A51UserPwd = GAMAUTHENTICATIONLOGINGAMLOCAL6_A51UserPwd[0];
				A56UserChgPwdNexLog = GAMAUTHENTICATIONLOGINGAMLOCAL6_A56UserChgPwdNexLog[0];
				A58UserPwdNevExp = GAMAUTHENTICATIONLOGINGAMLOCAL6_A58UserPwdNevExp[0];
				A52UserDateLastChgPwd = GAMAUTHENTICATIONLOGINGAMLOCAL6_A52UserDateLastChgPwd[0];
				n52UserDateLastChgPwd = GAMAUTHENTICATIONLOGINGAMLOCAL6_n52UserDateLastChgPwd[0];
				A43UserFirstName = GAMAUTHENTICATIONLOGINGAMLOCAL6_A43UserFirstName[0];
				n43UserFirstName = GAMAUTHENTICATIONLOGINGAMLOCAL6_n43UserFirstName[0];
				A44UserLastName = GAMAUTHENTICATIONLOGINGAMLOCAL6_A44UserLastName[0];
				n44UserLastName = GAMAUTHENTICATIONLOGINGAMLOCAL6_n44UserLastName[0];
				A46UserBirthday = GAMAUTHENTICATIONLOGINGAMLOCAL6_A46UserBirthday[0];
				n46UserBirthday = GAMAUTHENTICATIONLOGINGAMLOCAL6_n46UserBirthday[0];
				A45UserGender = GAMAUTHENTICATIONLOGINGAMLOCAL6_A45UserGender[0];
				A513UserPhone = GAMAUTHENTICATIONLOGINGAMLOCAL6_A513UserPhone[0];
				n513UserPhone = GAMAUTHENTICATIONLOGINGAMLOCAL6_n513UserPhone[0];
				A514UserAddress = GAMAUTHENTICATIONLOGINGAMLOCAL6_A514UserAddress[0];
				n514UserAddress = GAMAUTHENTICATIONLOGINGAMLOCAL6_n514UserAddress[0];
				A516UserCity = GAMAUTHENTICATIONLOGINGAMLOCAL6_A516UserCity[0];
				n516UserCity = GAMAUTHENTICATIONLOGINGAMLOCAL6_n516UserCity[0];
				A517UserState = GAMAUTHENTICATIONLOGINGAMLOCAL6_A517UserState[0];
				n517UserState = GAMAUTHENTICATIONLOGINGAMLOCAL6_n517UserState[0];
				A509UserPostCode = GAMAUTHENTICATIONLOGINGAMLOCAL6_A509UserPostCode[0];
				n509UserPostCode = GAMAUTHENTICATIONLOGINGAMLOCAL6_n509UserPostCode[0];
				A510CountryId = GAMAUTHENTICATIONLOGINGAMLOCAL6_A510CountryId[0];
				n510CountryId = GAMAUTHENTICATIONLOGINGAMLOCAL6_n510CountryId[0];
				A1181UserLngId = GAMAUTHENTICATIONLOGINGAMLOCAL6_A1181UserLngId[0];
				n1181UserLngId = GAMAUTHENTICATIONLOGINGAMLOCAL6_n1181UserLngId[0];
				A512UserTimeZone = GAMAUTHENTICATIONLOGINGAMLOCAL6_A512UserTimeZone[0];
				n512UserTimeZone = GAMAUTHENTICATIONLOGINGAMLOCAL6_n512UserTimeZone[0];
				A1036UserURLImage = GAMAUTHENTICATIONLOGINGAMLOCAL6_A1036UserURLImage[0];
				n1036UserURLImage = GAMAUTHENTICATIONLOGINGAMLOCAL6_n1036UserURLImage[0];
				A42UserExtId = GAMAUTHENTICATIONLOGINGAMLOCAL6_A42UserExtId[0];
				n42UserExtId = GAMAUTHENTICATIONLOGINGAMLOCAL6_n42UserExtId[0];
				A1037UserURLProf = GAMAUTHENTICATIONLOGINGAMLOCAL6_A1037UserURLProf[0];
				n1037UserURLProf = GAMAUTHENTICATIONLOGINGAMLOCAL6_n1037UserURLProf[0];
				A515UserAddress2 = GAMAUTHENTICATIONLOGINGAMLOCAL6_A515UserAddress2[0];
				n515UserAddress2 = GAMAUTHENTICATIONLOGINGAMLOCAL6_n515UserAddress2[0];
				A50UserNotRcvInf = GAMAUTHENTICATIONLOGINGAMLOCAL6_A50UserNotRcvInf[0];
				A55UserActDate = GAMAUTHENTICATIONLOGINGAMLOCAL6_A55UserActDate[0];
				n55UserActDate = GAMAUTHENTICATIONLOGINGAMLOCAL6_n55UserActDate[0];
				A57UserNotChgPwd = GAMAUTHENTICATIONLOGINGAMLOCAL6_A57UserNotChgPwd[0];
				A1160UserRecPwdKeyDailyNumber = GAMAUTHENTICATIONLOGINGAMLOCAL6_A1160UserRecPwdKeyDailyNumber[0];
				n1160UserRecPwdKeyDailyNumber = GAMAUTHENTICATIONLOGINGAMLOCAL6_n1160UserRecPwdKeyDailyNumber[0];
				A1161UserRecPwdKeyMonthNumber = GAMAUTHENTICATIONLOGINGAMLOCAL6_A1161UserRecPwdKeyMonthNumber[0];
				n1161UserRecPwdKeyMonthNumber = GAMAUTHENTICATIONLOGINGAMLOCAL6_n1161UserRecPwdKeyMonthNumber[0];
				A1162UserRecPwdKeyLastDate = GAMAUTHENTICATIONLOGINGAMLOCAL6_A1162UserRecPwdKeyLastDate[0];
				n1162UserRecPwdKeyLastDate = GAMAUTHENTICATIONLOGINGAMLOCAL6_n1162UserRecPwdKeyLastDate[0];
				A739UserDateLastAuth = GAMAUTHENTICATIONLOGINGAMLOCAL6_A739UserDateLastAuth[0];
				n739UserDateLastAuth = GAMAUTHENTICATIONLOGINGAMLOCAL6_n739UserDateLastAuth[0];
				A1154UserEnableTwoFactorAuth = GAMAUTHENTICATIONLOGINGAMLOCAL6_A1154UserEnableTwoFactorAuth[0];
				n1154UserEnableTwoFactorAuth = GAMAUTHENTICATIONLOGINGAMLOCAL6_n1154UserEnableTwoFactorAuth[0];
				A1140UserOTPNumberLocked = GAMAUTHENTICATIONLOGINGAMLOCAL6_A1140UserOTPNumberLocked[0];
				n1140UserOTPNumberLocked = GAMAUTHENTICATIONLOGINGAMLOCAL6_n1140UserOTPNumberLocked[0];
				A1153UserOTPLastLockedDate = GAMAUTHENTICATIONLOGINGAMLOCAL6_A1153UserOTPLastLockedDate[0];
				n1153UserOTPLastLockedDate = GAMAUTHENTICATIONLOGINGAMLOCAL6_n1153UserOTPLastLockedDate[0];
				A1143UserOTPDailyNumberCodes = GAMAUTHENTICATIONLOGINGAMLOCAL6_A1143UserOTPDailyNumberCodes[0];
				n1143UserOTPDailyNumberCodes = GAMAUTHENTICATIONLOGINGAMLOCAL6_n1143UserOTPDailyNumberCodes[0];
				A1156UserOTPLastDateRequestCode = GAMAUTHENTICATIONLOGINGAMLOCAL6_A1156UserOTPLastDateRequestCode[0];
				n1156UserOTPLastDateRequestCode = GAMAUTHENTICATIONLOGINGAMLOCAL6_n1156UserOTPLastDateRequestCode[0];
				A1149UserOTPFailedAttempts = GAMAUTHENTICATIONLOGINGAMLOCAL6_A1149UserOTPFailedAttempts[0];
				n1149UserOTPFailedAttempts = GAMAUTHENTICATIONLOGINGAMLOCAL6_n1149UserOTPFailedAttempts[0];
				A1163UserTOTPEnable = GAMAUTHENTICATIONLOGINGAMLOCAL6_A1163UserTOTPEnable[0];
				n1163UserTOTPEnable = GAMAUTHENTICATIONLOGINGAMLOCAL6_n1163UserTOTPEnable[0];
				A940UserCreDate = GAMAUTHENTICATIONLOGINGAMLOCAL6_A940UserCreDate[0];
				n940UserCreDate = GAMAUTHENTICATIONLOGINGAMLOCAL6_n940UserCreDate[0];
				A941UserCreUser = GAMAUTHENTICATIONLOGINGAMLOCAL6_A941UserCreUser[0];
				n941UserCreUser = GAMAUTHENTICATIONLOGINGAMLOCAL6_n941UserCreUser[0];
				A942UserUpdDate = GAMAUTHENTICATIONLOGINGAMLOCAL6_A942UserUpdDate[0];
				n942UserUpdDate = GAMAUTHENTICATIONLOGINGAMLOCAL6_n942UserUpdDate[0];
				A943UserUpdUser = GAMAUTHENTICATIONLOGINGAMLOCAL6_A943UserUpdUser[0];
				n943UserUpdUser = GAMAUTHENTICATIONLOGINGAMLOCAL6_n943UserUpdUser[0];
				A40UserName = GAMAUTHENTICATIONLOGINGAMLOCAL6_A40UserName[0];
				A358UserAutTypeName = GAMAUTHENTICATIONLOGINGAMLOCAL6_A358UserAutTypeName[0];
				A437UserNameSpace = GAMAUTHENTICATIONLOGINGAMLOCAL6_A437UserNameSpace[0];
				// Same login key as in S111, for example app\local\User1.
				A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace)) + "\\" + StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName)) + "\\" + StringUtil.Trim( A40UserName);
				OV15OLD_UserIsBlk = AV15OLD_UserIsBlk;
				OV22UserIsBlk = AV22UserIsBlk;
				AV40GXLvl234 = 1;
				AV17User.gxTpr_Login = A724UserLogin;
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMLocal - User "+A286UserGUID+context.GetMessage( " - OK !!!", ""));
				}
				if ( StringUtil.StrCmp(A286UserGUID, AV9CacheRepository.gxTpr_Anonymoususerguid) == 0 )
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 118;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 1);
				}
				else
				{
					// AV21UserGUID is the key for both post-loop updates and is set only here. In
					// the anonymous case neither update runs, because AV32isUserOK stays false and
					// both blocked flags keep their initial false.
					AV21UserGUID = A286UserGUID;
					new gamvaliduserrepositoryaccess(context).execute( AV9CacheRepository, AV21UserGUID, out  AV12Errors) ;
				}
				if ( AV12Errors.Count == 0 )
				{
					if ( ! A53UserIsAct )
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 9;
						AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
						AV12Errors.Add(AV11Error, 0);
					}
					else
					{
						// Both flags start from the row's value, so comparing them after the loop
						// shows whether gamcheckuserisblocked changed the flag.
						AV15OLD_UserIsBlk = A59UserIsBlk;
						AV22UserIsBlk = A59UserIsBlk;
						// Unlike S111, the possibly changed flag stays in AV22UserIsBlk and is not
						// copied into A59UserIsBlk. The post-loop updates and the user object read
						// AV22UserIsBlk.
						new gamcheckuserisblocked(context).execute( AV9CacheRepository, A546UserBlkLastDate, ref  AV22UserIsBlk, out  AV12Errors) ;
						if ( AV12Errors.Count == 0 )
						{
							// Uses the algorithm name stored on the row when present. A blank
							// value, or a null flagged by the cursor, falls back to the fixed name
							// S111 always uses, so such a row hashes exactly as it would in S111.
							if ( String.IsNullOrEmpty(StringUtil.RTrim( A1102UserPwdEncryption)) || GAMAUTHENTICATIONLOGINGAMLOCAL6_n1102UserPwdEncryption[0] )
							{
								AV26UserPwdEncription = "sh5";
							}
							else
							{
								AV26UserPwdEncription = A1102UserPwdEncryption;
							}
							GXt_char1 = AV25UserPwd;
							new gamhash(context ).execute( AV26UserPwdEncription, StringUtil.Trim( A286UserGUID) + AV24UserPassword, out  GXt_char1) ;
							AV25UserPwd = GXt_char1;
							// Same gated trace of the match result as in S111; only the boolean is
							// written.
							if ( AV31GAMGeneralSettingSDT.gxTpr_Enabletracing == 99 )
							{
								context.StatusMessage( "GAMTrace-GAMLocal - User :"+StringUtil.BoolToStr( StringUtil.StrCmp(StringUtil.Trim( A51UserPwd), StringUtil.Trim( AV25UserPwd)) == 0)+":");
							}
							if ( StringUtil.StrCmp(StringUtil.Trim( A51UserPwd), StringUtil.Trim( AV25UserPwd)) == 0 )
							{
								if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
								{
									context.StatusMessage( "GAMTrace-GAMLocal - User and Password OK!");
								}
								// Set before the must-change and expiry checks, so a correct
								// password counts as success for the post-loop update even if
								// error 23 or 24 is added next.
								AV32isUserOK = true;
								if ( A56UserChgPwdNexLog )
								{
									AV11Error = new SdtErrorSDT(context);
									AV11Error.gxTpr_Code = 23;
									AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
									AV12Errors.Add(AV11Error, 1);
								}
								else
								{
									new gamgetsecuritypolicy(context).execute( AV9CacheRepository, A286UserGUID, out  AV16SecurityPolicy, out  AV12Errors) ;
									if ( AV12Errors.Count == 0 )
									{
										if ( AV16SecurityPolicy.gxTpr_Periodchangepassword > 0 && ! A58UserPwdNevExp )
										{
											// Same expiry rule as in S111: a period of N days adds
											// N × 86400 seconds to the last-change moment, and
											// today's date must be later than that moment.
											AV29PasswordTimeOut = DateTimeUtil.TAdd( A52UserDateLastChgPwd, (1*86400)*AV16SecurityPolicy.gxTpr_Periodchangepassword);
											if ( Gx_date > AV29PasswordTimeOut )
											{
												AV11Error = new SdtErrorSDT(context);
												AV11Error.gxTpr_Code = 24;
												AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
												AV12Errors.Add(AV11Error, 1);
											}
										}
									}
								}
								// Same Has… flag setting as in S111, feeding S123's validator
								// call.
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A41UserEMail)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasemail = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A43UserFirstName)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasfirstname = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A44UserLastName)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Haslastname = true;
								}
								if ( ! (DateTime.MinValue==A46UserBirthday) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasbirthday = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A45UserGender)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasgender = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A513UserPhone)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasphone = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A514UserAddress)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasaddress = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A516UserCity)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hascity = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A517UserState)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasstate = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A509UserPostCode)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Haspostcode = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A510CountryId)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hascountry = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1181UserLngId)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Haslanguage = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A512UserTimeZone)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hastimezone = true;
								}
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1036UserURLImage)) )
								{
									AV27ValidRequiredDataPar.gxTpr_Hasphoto = true;
								}
								S123 ();
								if ( returnInSub )
								{
									pr_default.close(4);
									returnInSub = true;
									if (true) return;
								}
								// The completeness flag and key worked out here are not stored on
								// the row yet. They wait in AV19UserDataReqComplete and
								// AV20UserDataReqCompleteKey for the post-loop success update.
								if ( AV19UserDataReqComplete )
								{
									AV20UserDataReqCompleteKey = "";
								}
								else
								{
									GXt_char1 = AV20UserDataReqCompleteKey;
									new gamgeneratekeytocompleteuserdata(context).execute( AV9CacheRepository, out  GXt_char1) ;
									AV20UserDataReqCompleteKey = GXt_char1;
								}
								AV17User.gxTpr_Guid = StringUtil.Trim( A286UserGUID);
								AV17User.gxTpr_Namespace = StringUtil.Trim( A437UserNameSpace);
								AV17User.gxTpr_Authenticationtypename = StringUtil.Trim( A358UserAutTypeName);
								AV17User.gxTpr_Name = StringUtil.Trim( A40UserName);
								AV17User.gxTpr_Email = StringUtil.Trim( A41UserEMail);
								AV17User.gxTpr_Externalid = StringUtil.Trim( A42UserExtId);
								AV17User.gxTpr_Firstname = StringUtil.Trim( A43UserFirstName);
								AV17User.gxTpr_Lastname = StringUtil.Trim( A44UserLastName);
								AV17User.gxTpr_Birthday = A46UserBirthday;
								AV17User.gxTpr_Gender = A45UserGender;
								AV17User.gxTpr_Urlimage = StringUtil.Trim( A1036UserURLImage);
								AV17User.gxTpr_Urlprofile = StringUtil.Trim( A1037UserURLProf);
								AV17User.gxTpr_Phone = StringUtil.Trim( A513UserPhone);
								AV17User.gxTpr_Address = StringUtil.Trim( A514UserAddress);
								AV17User.gxTpr_Address2 = StringUtil.Trim( A515UserAddress2);
								AV17User.gxTpr_City = StringUtil.Trim( A516UserCity);
								AV17User.gxTpr_State = StringUtil.Trim( A517UserState);
								AV17User.gxTpr_Country.gxTpr_Id = StringUtil.Trim( A510CountryId);
								GXt_char1 = "";
								new gamgetcountryname(context).execute( A510CountryId, out  GXt_char1) ;
								AV17User.gxTpr_Country.gxTpr_Name = GXt_char1;
								AV17User.gxTpr_Postcode = StringUtil.Trim( A509UserPostCode);
								AV17User.gxTpr_Language = StringUtil.Trim( A1181UserLngId);
								AV17User.gxTpr_Timezone = StringUtil.Trim( A512UserTimeZone);
								AV17User.gxTpr_Dontreceiveinformation = A50UserNotRcvInf;
								// Isblocked takes the flag after gamcheckuserisblocked ran, while
								// Lastblockeddate is still the date read from the row.
								AV17User.gxTpr_Isblocked = AV22UserIsBlk;
								AV17User.gxTpr_Lastblockeddate = A546UserBlkLastDate;
								AV17User.gxTpr_Isactive = A53UserIsAct;
								AV17User.gxTpr_Activationdate = A55UserActDate;
								AV17User.gxTpr_Cannotchangepassword = A57UserNotChgPwd;
								AV17User.gxTpr_Mustchangepassword = A56UserChgPwdNexLog;
								AV17User.gxTpr_Passwordneverexpires = A58UserPwdNevExp;
								AV17User.gxTpr_Recpwdkeydailynumber = A1160UserRecPwdKeyDailyNumber;
								AV17User.gxTpr_Recpwdkeymonthnumber = A1161UserRecPwdKeyMonthNumber;
								AV17User.gxTpr_Recpwdkeylastdate = A1162UserRecPwdKeyLastDate;
								AV17User.gxTpr_Datelastchangepassword = A52UserDateLastChgPwd;
								AV17User.gxTpr_Datelastauthentication = A739UserDateLastAuth;
								AV17User.gxTpr_Isdeleted = A39UserIsDlt;
								AV17User.gxTpr_Isenabledinrepository = true;
								GXt_char1 = "";
								// Runs after the active, blocked, deleted and repository flags are
								// set, so the status it derives sees the values this routine
								// assigned.
								new gamgetuserstatus(context).execute( AV17User, out  GXt_char1) ;
								AV17User.gxTpr_Status = GXt_char1;
								// S131 also copies the two-factor, one-time-password and audit
								// fields; S111 does not read these columns.
								AV17User.gxTpr_Enabletwofactorauthentication = A1154UserEnableTwoFactorAuth;
								AV17User.gxTpr_Otpnumberlocked = A1140UserOTPNumberLocked;
								AV17User.gxTpr_Otplastlockeddate = A1153UserOTPLastLockedDate;
								AV17User.gxTpr_Otpdailynumbercodes = A1143UserOTPDailyNumberCodes;
								AV17User.gxTpr_Otplastdaterequestcode = A1156UserOTPLastDateRequestCode;
								AV17User.gxTpr_Otpfailedattempts = A1149UserOTPFailedAttempts;
								AV17User.gxTpr_Totpenable = A1163UserTOTPEnable;
								AV17User.gxTpr_Isautoregistereduser = A1040UserIsDevice;
								AV17User.gxTpr_Datecreated = A940UserCreDate;
								AV17User.gxTpr_Usercreated = StringUtil.Trim( A941UserCreUser);
								AV17User.gxTpr_Dateupdated = A942UserUpdDate;
								AV17User.gxTpr_Userupdated = StringUtil.Trim( A943UserUpdUser);
							}
							else
							{
								AV11Error = new SdtErrorSDT(context);
								AV11Error.gxTpr_Code = 11;
								AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
								AV12Errors.Add(AV11Error, 0);
							}
						}
					}
				}
				/* Exit For each command. Update data (if necessary), close cursors & exit. */
				if (true) break;
			}
			pr_default.close(4);
			// No row matched, so error 18 is added. In that case AV32isUserOK and both blocked
			// flags keep their initial values, and the updates below do nothing.
			if ( AV40GXLvl234 == 0 )
			{
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMLocal - For each User error.");
				}
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 18;
				AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
				AV12Errors.Add(AV11Error, 0);
			}
			// After a password match, a single update stores the completeness key and flag, clears
			// the block date to DateTime.MinValue as a non-null value, and writes the current
			// blocked flag for AV21UserGUID, then commits. This happens even if errors 23, 24 or
			// validator errors were added after the match.
			if ( AV32isUserOK )
			{
				AV18UserBlkLastDate = DateTime.MinValue;
				n1042UserDataReqCompleteKey = false;
				n546UserBlkLastDate = false;
				/* Using cursor GAMAUTHENTICATIONLOGINGAMLOCAL7 */
				pr_default.execute(5, new Object[] {n1042UserDataReqCompleteKey, AV20UserDataReqCompleteKey, AV19UserDataReqComplete, n546UserBlkLastDate, AV18UserBlkLastDate, AV22UserIsBlk, AV21UserGUID});
				pr_default.close(5);
				pr_default.SmartCacheProvider.SetUpdated("User");
				context.CommitDataStores("gamauthenticationlogingamlocal",pr_default);
			}
			else
			{
				// Otherwise the row is written only when the blocking check changed the flag: a
				// newly blocked user gets AV28Now as the block date, and a newly unblocked user
				// gets DateTime.MinValue. For inactive or anonymous users both flags are still
				// false, so nothing is written.
				if ( AV15OLD_UserIsBlk != AV22UserIsBlk )
				{
					if ( AV22UserIsBlk )
					{
						AV18UserBlkLastDate = AV28Now;
					}
					else
					{
						AV18UserBlkLastDate = DateTime.MinValue;
					}
					n546UserBlkLastDate = false;
					/* Using cursor GAMAUTHENTICATIONLOGINGAMLOCAL8 */
					pr_default.execute(6, new Object[] {n546UserBlkLastDate, AV18UserBlkLastDate, AV22UserIsBlk, AV21UserGUID});
					pr_default.close(6);
					pr_default.SmartCacheProvider.SetUpdated("User");
					context.CommitDataStores("gamauthenticationlogingamlocal",pr_default);
				}
			}
		}

		/// <summary>
		/// Decides whether to call the required-data validator and records that it did. When it
		/// runs, the validator's out parameters replace AV12Errors and AV19UserDataReqComplete.
		/// When it does not, AV30ValidRequiredData stays false and AV19UserDataReqComplete keeps
		/// its value. For example, after error 23 the count is 1 but the code is not 63, so
		/// validation is skipped and the caller still sees error 23.
		/// </summary>
		protected void S123( )
		{
			/* 'VALIDREQUIREDDATAREPOSITORY' Routine */
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMLocal ==ValidRequiredDataRepository ++++++");
			}
			AV30ValidRequiredData = false;
			// Required data is validated only when there are no errors, or when the single error
			// left is code 63. The code test reads that single error from the collection.
			if ( ( AV12Errors.Count == 0 ) || ( ( AV12Errors.Count == 1 ) && ( ((SdtErrorSDT)AV12Errors.Item(1)).gxTpr_Code == 63 ) ) )
			{
				AV12Errors.Clear();
				AV30ValidRequiredData = true;
				// Along with the Has… flags set by the calling routine, the validator receives the
				// Type of the authentication type used for this login.
				AV27ValidRequiredDataPar.gxTpr_Userauttypetype = AV8AuthenticationType.gxTpr_Type;
				GXt_boolean2 = AV19UserDataReqComplete;
				new gamuservalidrequireddatarepository(context).execute( AV9CacheRepository, AV27ValidRequiredDataPar, out  AV12Errors, out  GXt_boolean2) ;
				AV19UserDataReqComplete = GXt_boolean2;
			}
		}

		/// <summary>
		/// Adds error 161 when the validator reported incomplete data. AV19UserDataReqComplete
		/// starts true in initialize and only S123 writes it, so this error needs S123 to have run
		/// and returned false. Because AV30ValidRequiredData is true in that case, the outer test
		/// passes even if the validator also returned errors.
		/// </summary>
		protected void S141( )
		{
			returnInSub = false;
			if ( ( AV12Errors.Count == 0 ) || AV30ValidRequiredData )
			{
				if ( ! AV19UserDataReqComplete )
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 161;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 1);
				}
			}
		}

		/// <summary>
		/// Commits pending changes on pr_default, then closes connections only when this instance
		/// created its own context, and finally calls ExitApp. executePrivate calls this on every
		/// exit path, so code placed after a cleanup call there would run after the commit.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores("gamauthenticationlogingamlocal",pr_default);
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		/// <summary>
		/// Left empty: every cursor opened in this class is closed by an explicit close call right
		/// after its loop or statement.
		/// </summary>
		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets working state and builds the data stores. The one-element arrays are fetch
		/// buffers: the provider writes each fetched row's columns into them by position, so within
		/// each inner list the order must match that cursor's column order, and the lists
		/// themselves follow cursor indexes 0 to 6. Empty lists belong to statements that return no
		/// columns, such as the updates run at indexes 2, 5 and 6.
		/// </summary>
		public override void initialize( )
		{
			AV16SecurityPolicy = new SdtSecurityPolicySDT(context);
			AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV31GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
			AV28Now = (DateTime)(DateTime.MinValue);
			scmdbuf = "";
			GAMAUTHENTICATIONLOGINGAMLOCAL2_A36SysParId = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL2_A37SysParVal = new string[] {""} ;
			A36SysParId = "";
			A37SysParVal = "";
			AV10CurrentGAMVersion = "";
			AV35Userlogin_1_cacherepository = new SdtCacheRepository(context);
			AV36Userlogin_2_auttypename = "";
			AV37Userlogin_3_username = "";
			A437UserNameSpace = "";
			A40UserName = "";
			A41UserEMail = "";
			A358UserAutTypeName = "";
			A286UserGUID = "";
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A286UserGUID = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A39UserIsDlt = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A1040UserIsDevice = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A41UserEMail = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A53UserIsAct = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A59UserIsBlk = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n546UserBlkLastDate = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A51UserPwd = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A56UserChgPwdNexLog = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A58UserPwdNevExp = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n52UserDateLastChgPwd = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A43UserFirstName = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n43UserFirstName = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A44UserLastName = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n44UserLastName = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n46UserBirthday = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A45UserGender = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A513UserPhone = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n513UserPhone = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A514UserAddress = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n514UserAddress = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A516UserCity = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n516UserCity = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A517UserState = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n517UserState = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A509UserPostCode = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n509UserPostCode = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A510CountryId = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n510CountryId = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A1181UserLngId = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n1181UserLngId = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A512UserTimeZone = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n512UserTimeZone = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A1036UserURLImage = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n1036UserURLImage = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A1041UserDataReqComplete = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A1042UserDataReqCompleteKey = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n1042UserDataReqCompleteKey = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A42UserExtId = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n42UserExtId = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A1037UserURLProf = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n1037UserURLProf = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A515UserAddress2 = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n515UserAddress2 = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A57UserNotChgPwd = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_n739UserDateLastAuth = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A40UserName = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A358UserAutTypeName = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL3_A437UserNameSpace = new string[] {""} ;
			A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
			A51UserPwd = "";
			A52UserDateLastChgPwd = (DateTime)(DateTime.MinValue);
			A43UserFirstName = "";
			A44UserLastName = "";
			A46UserBirthday = (DateTime)(DateTime.MinValue);
			A45UserGender = "";
			A513UserPhone = "";
			A514UserAddress = "";
			A516UserCity = "";
			A517UserState = "";
			A509UserPostCode = "";
			A510CountryId = "";
			A1181UserLngId = "";
			A512UserTimeZone = "";
			A1036UserURLImage = "";
			A1042UserDataReqCompleteKey = "";
			A42UserExtId = "";
			A1037UserURLProf = "";
			A515UserAddress2 = "";
			A739UserDateLastAuth = (DateTime)(DateTime.MinValue);
			A724UserLogin = "";
			// Both blocked flags start false, so S131 writes its block-date update only when a
			// blocking check actually changed the flag.
			AV22UserIsBlk = false;
			AV11Error = new SdtErrorSDT(context);
			AV21UserGUID = "";
			AV26UserPwdEncription = "";
			AV25UserPwd = "";
			AV29PasswordTimeOut = (DateTime)(DateTime.MinValue);
			Gx_date = DateTime.MinValue;
			AV27ValidRequiredDataPar = new SdtValidRequiredDataParSDT(context);
			// Starts as true so that S141 adds error 161 only when the required-data validator has
			// reported incomplete data.
			AV19UserDataReqComplete = true;
			AV20UserDataReqCompleteKey = "";
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A286UserGUID = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A39UserIsDlt = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A1040UserIsDevice = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A41UserEMail = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A53UserIsAct = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A59UserIsBlk = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n546UserBlkLastDate = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A1102UserPwdEncryption = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n1102UserPwdEncryption = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A51UserPwd = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A56UserChgPwdNexLog = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A58UserPwdNevExp = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n52UserDateLastChgPwd = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A43UserFirstName = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n43UserFirstName = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A44UserLastName = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n44UserLastName = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n46UserBirthday = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A45UserGender = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A513UserPhone = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n513UserPhone = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A514UserAddress = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n514UserAddress = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A516UserCity = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n516UserCity = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A517UserState = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n517UserState = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A509UserPostCode = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n509UserPostCode = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A510CountryId = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n510CountryId = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A1181UserLngId = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n1181UserLngId = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A512UserTimeZone = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n512UserTimeZone = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A1036UserURLImage = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n1036UserURLImage = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A42UserExtId = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n42UserExtId = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A1037UserURLProf = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n1037UserURLProf = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A515UserAddress2 = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n515UserAddress2 = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A50UserNotRcvInf = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n55UserActDate = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A57UserNotChgPwd = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A1160UserRecPwdKeyDailyNumber = new short[1] ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n1160UserRecPwdKeyDailyNumber = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A1161UserRecPwdKeyMonthNumber = new short[1] ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n1161UserRecPwdKeyMonthNumber = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A1162UserRecPwdKeyLastDate = new DateTime[] {DateTime.MinValue} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n1162UserRecPwdKeyLastDate = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n739UserDateLastAuth = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A1140UserOTPNumberLocked = new short[1] ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n1140UserOTPNumberLocked = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A1153UserOTPLastLockedDate = new DateTime[] {DateTime.MinValue} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n1153UserOTPLastLockedDate = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A1143UserOTPDailyNumberCodes = new short[1] ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n1143UserOTPDailyNumberCodes = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A1156UserOTPLastDateRequestCode = new DateTime[] {DateTime.MinValue} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n1156UserOTPLastDateRequestCode = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A1149UserOTPFailedAttempts = new short[1] ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n1149UserOTPFailedAttempts = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A1163UserTOTPEnable = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n1163UserTOTPEnable = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A940UserCreDate = new DateTime[] {DateTime.MinValue} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n940UserCreDate = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A941UserCreUser = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n941UserCreUser = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A942UserUpdDate = new DateTime[] {DateTime.MinValue} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n942UserUpdDate = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A943UserUpdUser = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_n943UserUpdUser = new bool[] {false} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A40UserName = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A358UserAutTypeName = new string[] {""} ;
			GAMAUTHENTICATIONLOGINGAMLOCAL6_A437UserNameSpace = new string[] {""} ;
			A1102UserPwdEncryption = "";
			A55UserActDate = (DateTime)(DateTime.MinValue);
			A1162UserRecPwdKeyLastDate = (DateTime)(DateTime.MinValue);
			A1153UserOTPLastLockedDate = (DateTime)(DateTime.MinValue);
			A1156UserOTPLastDateRequestCode = (DateTime)(DateTime.MinValue);
			A940UserCreDate = (DateTime)(DateTime.MinValue);
			A941UserCreUser = "";
			A942UserUpdDate = DateTime.MinValue;
			A943UserUpdUser = "";
			AV15OLD_UserIsBlk = false;
			GXt_char1 = "";
			AV18UserBlkLastDate = DateTime.MinValue;
			// pr_gam is created with no cursors; every query and update in this class goes through
			// pr_default.
			pr_gam = new DataStoreProvider(context, new GeneXus.Security.API.gamauthenticationlogingamlocal__gam(),
				new Object[][] {
				}
			);
			pr_default = new DataStoreProvider(context, new GeneXus.Security.API.gamauthenticationlogingamlocal__default(),
				new Object[][] {
				new Object[] {
				GAMAUTHENTICATIONLOGINGAMLOCAL2_A36SysParId, GAMAUTHENTICATIONLOGINGAMLOCAL2_A37SysParVal
				}
				, new Object[] {
				GAMAUTHENTICATIONLOGINGAMLOCAL3_A286UserGUID, GAMAUTHENTICATIONLOGINGAMLOCAL3_A39UserIsDlt, GAMAUTHENTICATIONLOGINGAMLOCAL3_A1040UserIsDevice, GAMAUTHENTICATIONLOGINGAMLOCAL3_A41UserEMail, GAMAUTHENTICATIONLOGINGAMLOCAL3_A53UserIsAct, GAMAUTHENTICATIONLOGINGAMLOCAL3_A59UserIsBlk, GAMAUTHENTICATIONLOGINGAMLOCAL3_A546UserBlkLastDate, GAMAUTHENTICATIONLOGINGAMLOCAL3_n546UserBlkLastDate, GAMAUTHENTICATIONLOGINGAMLOCAL3_A51UserPwd, GAMAUTHENTICATIONLOGINGAMLOCAL3_A56UserChgPwdNexLog,
				GAMAUTHENTICATIONLOGINGAMLOCAL3_A58UserPwdNevExp, GAMAUTHENTICATIONLOGINGAMLOCAL3_A52UserDateLastChgPwd, GAMAUTHENTICATIONLOGINGAMLOCAL3_n52UserDateLastChgPwd, GAMAUTHENTICATIONLOGINGAMLOCAL3_A43UserFirstName, GAMAUTHENTICATIONLOGINGAMLOCAL3_n43UserFirstName, GAMAUTHENTICATIONLOGINGAMLOCAL3_A44UserLastName, GAMAUTHENTICATIONLOGINGAMLOCAL3_n44UserLastName, GAMAUTHENTICATIONLOGINGAMLOCAL3_A46UserBirthday, GAMAUTHENTICATIONLOGINGAMLOCAL3_n46UserBirthday, GAMAUTHENTICATIONLOGINGAMLOCAL3_A45UserGender,
				GAMAUTHENTICATIONLOGINGAMLOCAL3_A513UserPhone, GAMAUTHENTICATIONLOGINGAMLOCAL3_n513UserPhone, GAMAUTHENTICATIONLOGINGAMLOCAL3_A514UserAddress, GAMAUTHENTICATIONLOGINGAMLOCAL3_n514UserAddress, GAMAUTHENTICATIONLOGINGAMLOCAL3_A516UserCity, GAMAUTHENTICATIONLOGINGAMLOCAL3_n516UserCity, GAMAUTHENTICATIONLOGINGAMLOCAL3_A517UserState, GAMAUTHENTICATIONLOGINGAMLOCAL3_n517UserState, GAMAUTHENTICATIONLOGINGAMLOCAL3_A509UserPostCode, GAMAUTHENTICATIONLOGINGAMLOCAL3_n509UserPostCode,
				GAMAUTHENTICATIONLOGINGAMLOCAL3_A510CountryId, GAMAUTHENTICATIONLOGINGAMLOCAL3_n510CountryId, GAMAUTHENTICATIONLOGINGAMLOCAL3_A1181UserLngId, GAMAUTHENTICATIONLOGINGAMLOCAL3_n1181UserLngId, GAMAUTHENTICATIONLOGINGAMLOCAL3_A512UserTimeZone, GAMAUTHENTICATIONLOGINGAMLOCAL3_n512UserTimeZone, GAMAUTHENTICATIONLOGINGAMLOCAL3_A1036UserURLImage, GAMAUTHENTICATIONLOGINGAMLOCAL3_n1036UserURLImage, GAMAUTHENTICATIONLOGINGAMLOCAL3_A1041UserDataReqComplete, GAMAUTHENTICATIONLOGINGAMLOCAL3_A1042UserDataReqCompleteKey,
				GAMAUTHENTICATIONLOGINGAMLOCAL3_n1042UserDataReqCompleteKey, GAMAUTHENTICATIONLOGINGAMLOCAL3_A42UserExtId, GAMAUTHENTICATIONLOGINGAMLOCAL3_n42UserExtId, GAMAUTHENTICATIONLOGINGAMLOCAL3_A1037UserURLProf, GAMAUTHENTICATIONLOGINGAMLOCAL3_n1037UserURLProf, GAMAUTHENTICATIONLOGINGAMLOCAL3_A515UserAddress2, GAMAUTHENTICATIONLOGINGAMLOCAL3_n515UserAddress2, GAMAUTHENTICATIONLOGINGAMLOCAL3_A57UserNotChgPwd, GAMAUTHENTICATIONLOGINGAMLOCAL3_A739UserDateLastAuth, GAMAUTHENTICATIONLOGINGAMLOCAL3_n739UserDateLastAuth,
				GAMAUTHENTICATIONLOGINGAMLOCAL3_A40UserName, GAMAUTHENTICATIONLOGINGAMLOCAL3_A358UserAutTypeName, GAMAUTHENTICATIONLOGINGAMLOCAL3_A437UserNameSpace
				}
				, new Object[] {
				}
				, new Object[] {
				}
				, new Object[] {
				GAMAUTHENTICATIONLOGINGAMLOCAL6_A286UserGUID, GAMAUTHENTICATIONLOGINGAMLOCAL6_A39UserIsDlt, GAMAUTHENTICATIONLOGINGAMLOCAL6_A1040UserIsDevice, GAMAUTHENTICATIONLOGINGAMLOCAL6_A41UserEMail, GAMAUTHENTICATIONLOGINGAMLOCAL6_A53UserIsAct, GAMAUTHENTICATIONLOGINGAMLOCAL6_A59UserIsBlk, GAMAUTHENTICATIONLOGINGAMLOCAL6_A546UserBlkLastDate, GAMAUTHENTICATIONLOGINGAMLOCAL6_n546UserBlkLastDate, GAMAUTHENTICATIONLOGINGAMLOCAL6_A1102UserPwdEncryption, GAMAUTHENTICATIONLOGINGAMLOCAL6_n1102UserPwdEncryption,
				GAMAUTHENTICATIONLOGINGAMLOCAL6_A51UserPwd, GAMAUTHENTICATIONLOGINGAMLOCAL6_A56UserChgPwdNexLog, GAMAUTHENTICATIONLOGINGAMLOCAL6_A58UserPwdNevExp, GAMAUTHENTICATIONLOGINGAMLOCAL6_A52UserDateLastChgPwd, GAMAUTHENTICATIONLOGINGAMLOCAL6_n52UserDateLastChgPwd, GAMAUTHENTICATIONLOGINGAMLOCAL6_A43UserFirstName, GAMAUTHENTICATIONLOGINGAMLOCAL6_n43UserFirstName, GAMAUTHENTICATIONLOGINGAMLOCAL6_A44UserLastName, GAMAUTHENTICATIONLOGINGAMLOCAL6_n44UserLastName, GAMAUTHENTICATIONLOGINGAMLOCAL6_A46UserBirthday,
				GAMAUTHENTICATIONLOGINGAMLOCAL6_n46UserBirthday, GAMAUTHENTICATIONLOGINGAMLOCAL6_A45UserGender, GAMAUTHENTICATIONLOGINGAMLOCAL6_A513UserPhone, GAMAUTHENTICATIONLOGINGAMLOCAL6_n513UserPhone, GAMAUTHENTICATIONLOGINGAMLOCAL6_A514UserAddress, GAMAUTHENTICATIONLOGINGAMLOCAL6_n514UserAddress, GAMAUTHENTICATIONLOGINGAMLOCAL6_A516UserCity, GAMAUTHENTICATIONLOGINGAMLOCAL6_n516UserCity, GAMAUTHENTICATIONLOGINGAMLOCAL6_A517UserState, GAMAUTHENTICATIONLOGINGAMLOCAL6_n517UserState,
				GAMAUTHENTICATIONLOGINGAMLOCAL6_A509UserPostCode, GAMAUTHENTICATIONLOGINGAMLOCAL6_n509UserPostCode, GAMAUTHENTICATIONLOGINGAMLOCAL6_A510CountryId, GAMAUTHENTICATIONLOGINGAMLOCAL6_n510CountryId, GAMAUTHENTICATIONLOGINGAMLOCAL6_A1181UserLngId, GAMAUTHENTICATIONLOGINGAMLOCAL6_n1181UserLngId, GAMAUTHENTICATIONLOGINGAMLOCAL6_A512UserTimeZone, GAMAUTHENTICATIONLOGINGAMLOCAL6_n512UserTimeZone, GAMAUTHENTICATIONLOGINGAMLOCAL6_A1036UserURLImage, GAMAUTHENTICATIONLOGINGAMLOCAL6_n1036UserURLImage,
				GAMAUTHENTICATIONLOGINGAMLOCAL6_A42UserExtId, GAMAUTHENTICATIONLOGINGAMLOCAL6_n42UserExtId, GAMAUTHENTICATIONLOGINGAMLOCAL6_A1037UserURLProf, GAMAUTHENTICATIONLOGINGAMLOCAL6_n1037UserURLProf, GAMAUTHENTICATIONLOGINGAMLOCAL6_A515UserAddress2, GAMAUTHENTICATIONLOGINGAMLOCAL6_n515UserAddress2, GAMAUTHENTICATIONLOGINGAMLOCAL6_A50UserNotRcvInf, GAMAUTHENTICATIONLOGINGAMLOCAL6_A55UserActDate, GAMAUTHENTICATIONLOGINGAMLOCAL6_n55UserActDate, GAMAUTHENTICATIONLOGINGAMLOCAL6_A57UserNotChgPwd,
				GAMAUTHENTICATIONLOGINGAMLOCAL6_A1160UserRecPwdKeyDailyNumber, GAMAUTHENTICATIONLOGINGAMLOCAL6_n1160UserRecPwdKeyDailyNumber, GAMAUTHENTICATIONLOGINGAMLOCAL6_A1161UserRecPwdKeyMonthNumber, GAMAUTHENTICATIONLOGINGAMLOCAL6_n1161UserRecPwdKeyMonthNumber, GAMAUTHENTICATIONLOGINGAMLOCAL6_A1162UserRecPwdKeyLastDate, GAMAUTHENTICATIONLOGINGAMLOCAL6_n1162UserRecPwdKeyLastDate, GAMAUTHENTICATIONLOGINGAMLOCAL6_A739UserDateLastAuth, GAMAUTHENTICATIONLOGINGAMLOCAL6_n739UserDateLastAuth, GAMAUTHENTICATIONLOGINGAMLOCAL6_A1154UserEnableTwoFactorAuth, GAMAUTHENTICATIONLOGINGAMLOCAL6_n1154UserEnableTwoFactorAuth,
				GAMAUTHENTICATIONLOGINGAMLOCAL6_A1140UserOTPNumberLocked, GAMAUTHENTICATIONLOGINGAMLOCAL6_n1140UserOTPNumberLocked, GAMAUTHENTICATIONLOGINGAMLOCAL6_A1153UserOTPLastLockedDate, GAMAUTHENTICATIONLOGINGAMLOCAL6_n1153UserOTPLastLockedDate, GAMAUTHENTICATIONLOGINGAMLOCAL6_A1143UserOTPDailyNumberCodes, GAMAUTHENTICATIONLOGINGAMLOCAL6_n1143UserOTPDailyNumberCodes, GAMAUTHENTICATIONLOGINGAMLOCAL6_A1156UserOTPLastDateRequestCode, GAMAUTHENTICATIONLOGINGAMLOCAL6_n1156UserOTPLastDateRequestCode, GAMAUTHENTICATIONLOGINGAMLOCAL6_A1149UserOTPFailedAttempts, GAMAUTHENTICATIONLOGINGAMLOCAL6_n1149UserOTPFailedAttempts,
				GAMAUTHENTICATIONLOGINGAMLOCAL6_A1163UserTOTPEnable, GAMAUTHENTICATIONLOGINGAMLOCAL6_n1163UserTOTPEnable, GAMAUTHENTICATIONLOGINGAMLOCAL6_A940UserCreDate, GAMAUTHENTICATIONLOGINGAMLOCAL6_n940UserCreDate, GAMAUTHENTICATIONLOGINGAMLOCAL6_A941UserCreUser, GAMAUTHENTICATIONLOGINGAMLOCAL6_n941UserCreUser, GAMAUTHENTICATIONLOGINGAMLOCAL6_A942UserUpdDate, GAMAUTHENTICATIONLOGINGAMLOCAL6_n942UserUpdDate, GAMAUTHENTICATIONLOGINGAMLOCAL6_A943UserUpdUser, GAMAUTHENTICATIONLOGINGAMLOCAL6_n943UserUpdUser,
				GAMAUTHENTICATIONLOGINGAMLOCAL6_A40UserName, GAMAUTHENTICATIONLOGINGAMLOCAL6_A358UserAutTypeName, GAMAUTHENTICATIONLOGINGAMLOCAL6_A437UserNameSpace
				}
				, new Object[] {
				}
				, new Object[] {
				}
			}
			);
			// Gx_date holds today's date, and both password-expiry checks compare against it.
			Gx_date = DateTimeUtil.Today( context);
			/* GeneXus formulas. */
			Gx_date = DateTimeUtil.Today( context);
		}

		/// <summary>
		/// Row-found marker for S111; S131 uses the next field in the same way.
		/// </summary>
		private short AV34GXLvl46 ;
		private short AV40GXLvl234 ;
		private short A1160UserRecPwdKeyDailyNumber ;
		private short A1161UserRecPwdKeyMonthNumber ;
		private short A1140UserOTPNumberLocked ;
		private short A1143UserOTPDailyNumberCodes ;
		private short A1149UserOTPFailedAttempts ;
		private string AV24UserPassword ;
		private string scmdbuf ;
		private string A36SysParId ;
		private string A37SysParVal ;
		/// <summary>
		/// Trimmed text of the first system-parameter row, parsed in executePrivate to choose
		/// between S111 and S131.
		/// </summary>
		private string AV10CurrentGAMVersion ;
		private string AV36Userlogin_2_auttypename ;
		private string AV35Userlogin_1_cacherepository_gxTpr_Namespace ;
		private string AV35Userlogin_1_cacherepository_gxTpr_Useridentification ;
		private string AV35Userlogin_1_cacherepository_gxTpr_Anonymoususerguid ;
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
		private string A1181UserLngId ;
		private string A512UserTimeZone ;
		private string A1042UserDataReqCompleteKey ;
		private string A515UserAddress2 ;
		private string AV21UserGUID ;
		/// <summary>
		/// Algorithm name handed to gamhash: fixed in S111, taken from the row when present in
		/// S131.
		/// </summary>
		private string AV26UserPwdEncription ;
		/// <summary>
		/// Hash computed from the trimmed GUID plus the typed password, compared with the stored
		/// A51UserPwd.
		/// </summary>
		private string AV25UserPwd ;
		private string AV20UserDataReqCompleteKey ;
		private string A1102UserPwdEncryption ;
		private string GXt_char1 ;
		/// <summary>
		/// Start time of the call, written as the block date when S131 finds that a user has just
		/// become blocked.
		/// </summary>
		private DateTime AV28Now ;
		private DateTime A546UserBlkLastDate ;
		private DateTime A52UserDateLastChgPwd ;
		private DateTime A739UserDateLastAuth ;
		private DateTime AV29PasswordTimeOut ;
		private DateTime A55UserActDate ;
		private DateTime A1153UserOTPLastLockedDate ;
		private DateTime A940UserCreDate ;
		private DateTime A942UserUpdDate ;
		private DateTime AV18UserBlkLastDate ;
		private DateTime A46UserBirthday ;
		private DateTime Gx_date ;
		private DateTime A1162UserRecPwdKeyLastDate ;
		private DateTime A1156UserOTPLastDateRequestCode ;
		private bool AV13IsFromDeployTool ;
		/// <summary>
		/// Stop request from the S-routines. It is set false on entry to each routine and checked
		/// by the caller right after the call.
		/// </summary>
		private bool returnInSub ;
		/// <summary>
		/// Email-regex result for the typed name, passed to dynParam in S111; the matching field
		/// for S131 is declared further down.
		/// </summary>
		private bool AV38Udparg4 ;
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
		private bool n1181UserLngId ;
		private bool n512UserTimeZone ;
		private bool n1036UserURLImage ;
		private bool A1041UserDataReqComplete ;
		private bool n1042UserDataReqCompleteKey ;
		private bool n42UserExtId ;
		private bool n1037UserURLProf ;
		private bool n515UserAddress2 ;
		private bool A57UserNotChgPwd ;
		private bool n739UserDateLastAuth ;
		private bool OV22UserIsBlk ;
		/// <summary>
		/// Current blocked flag, possibly changed by gamcheckuserisblocked. In S131 it is compared
		/// with AV15OLD_UserIsBlk to decide whether the block-date update runs.
		/// </summary>
		private bool AV22UserIsBlk ;
		private bool AV19UserDataReqComplete ;
		/// <summary>
		/// True once S123 has called the validator. It lets S111 commit and S141 add error 161 even
		/// when errors exist.
		/// </summary>
		private bool AV30ValidRequiredData ;
		/// <summary>
		/// True when the password matched in S131; it selects the success update after the loop.
		/// </summary>
		private bool AV32isUserOK ;
		private bool AV41Udparg5 ;
		private bool n1102UserPwdEncryption ;
		private bool A50UserNotRcvInf ;
		private bool n55UserActDate ;
		private bool n1160UserRecPwdKeyDailyNumber ;
		private bool n1161UserRecPwdKeyMonthNumber ;
		private bool n1162UserRecPwdKeyLastDate ;
		private bool A1154UserEnableTwoFactorAuth ;
		private bool n1154UserEnableTwoFactorAuth ;
		private bool n1140UserOTPNumberLocked ;
		private bool n1153UserOTPLastLockedDate ;
		private bool n1143UserOTPDailyNumberCodes ;
		private bool n1156UserOTPLastDateRequestCode ;
		private bool n1149UserOTPFailedAttempts ;
		private bool A1163UserTOTPEnable ;
		private bool n1163UserTOTPEnable ;
		private bool n940UserCreDate ;
		private bool n941UserCreUser ;
		private bool n942UserUpdDate ;
		private bool n943UserUpdUser ;
		private bool OV15OLD_UserIsBlk ;
		/// <summary>
		/// Blocked flag as read from the row before the blocking check in S131, kept for comparison
		/// with AV22UserIsBlk.
		/// </summary>
		private bool AV15OLD_UserIsBlk ;
		private bool GXt_boolean2 ;
		private string AV23UserName ;
		private string AV37Userlogin_3_username ;
		private string A40UserName ;
		private string A41UserEMail ;
		private string A1036UserURLImage ;
		private string A42UserExtId ;
		private string A1037UserURLProf ;
		/// <summary>
		/// Login key built from namespace, authentication type and user name, copied to the
		/// caller's user object.
		/// </summary>
		private string A724UserLogin ;
		private string A941UserCreUser ;
		private string A943UserUpdUser ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtUserSDT aP5_User ;
		/// <summary>
		/// Provider for all cursors used here. Indexes 0 to 6 line up with the buffer lists passed
		/// to it in initialize.
		/// </summary>
		private IDataStoreProvider pr_default ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL2_A36SysParId ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL2_A37SysParVal ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A286UserGUID ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A39UserIsDlt ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A1040UserIsDevice ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A41UserEMail ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A53UserIsAct ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A59UserIsBlk ;
		private DateTime[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A546UserBlkLastDate ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n546UserBlkLastDate ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A51UserPwd ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A56UserChgPwdNexLog ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A58UserPwdNevExp ;
		private DateTime[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A52UserDateLastChgPwd ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n52UserDateLastChgPwd ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A43UserFirstName ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n43UserFirstName ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A44UserLastName ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n44UserLastName ;
		private DateTime[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A46UserBirthday ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n46UserBirthday ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A45UserGender ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A513UserPhone ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n513UserPhone ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A514UserAddress ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n514UserAddress ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A516UserCity ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n516UserCity ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A517UserState ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n517UserState ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A509UserPostCode ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n509UserPostCode ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A510CountryId ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n510CountryId ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A1181UserLngId ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n1181UserLngId ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A512UserTimeZone ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n512UserTimeZone ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A1036UserURLImage ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n1036UserURLImage ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A1041UserDataReqComplete ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A1042UserDataReqCompleteKey ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n1042UserDataReqCompleteKey ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A42UserExtId ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n42UserExtId ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A1037UserURLProf ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n1037UserURLProf ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A515UserAddress2 ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n515UserAddress2 ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A57UserNotChgPwd ;
		private DateTime[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A739UserDateLastAuth ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL3_n739UserDateLastAuth ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A40UserName ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A358UserAutTypeName ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL3_A437UserNameSpace ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A286UserGUID ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A39UserIsDlt ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A1040UserIsDevice ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A41UserEMail ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A53UserIsAct ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A59UserIsBlk ;
		private DateTime[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A546UserBlkLastDate ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n546UserBlkLastDate ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A1102UserPwdEncryption ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n1102UserPwdEncryption ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A51UserPwd ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A56UserChgPwdNexLog ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A58UserPwdNevExp ;
		private DateTime[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A52UserDateLastChgPwd ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n52UserDateLastChgPwd ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A43UserFirstName ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n43UserFirstName ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A44UserLastName ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n44UserLastName ;
		private DateTime[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A46UserBirthday ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n46UserBirthday ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A45UserGender ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A513UserPhone ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n513UserPhone ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A514UserAddress ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n514UserAddress ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A516UserCity ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n516UserCity ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A517UserState ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n517UserState ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A509UserPostCode ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n509UserPostCode ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A510CountryId ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n510CountryId ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A1181UserLngId ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n1181UserLngId ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A512UserTimeZone ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n512UserTimeZone ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A1036UserURLImage ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n1036UserURLImage ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A42UserExtId ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n42UserExtId ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A1037UserURLProf ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n1037UserURLProf ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A515UserAddress2 ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n515UserAddress2 ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A50UserNotRcvInf ;
		private DateTime[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A55UserActDate ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n55UserActDate ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A57UserNotChgPwd ;
		private short[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A1160UserRecPwdKeyDailyNumber ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n1160UserRecPwdKeyDailyNumber ;
		private short[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A1161UserRecPwdKeyMonthNumber ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n1161UserRecPwdKeyMonthNumber ;
		private DateTime[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A1162UserRecPwdKeyLastDate ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n1162UserRecPwdKeyLastDate ;
		private DateTime[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A739UserDateLastAuth ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n739UserDateLastAuth ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A1154UserEnableTwoFactorAuth ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n1154UserEnableTwoFactorAuth ;
		private short[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A1140UserOTPNumberLocked ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n1140UserOTPNumberLocked ;
		private DateTime[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A1153UserOTPLastLockedDate ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n1153UserOTPLastLockedDate ;
		private short[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A1143UserOTPDailyNumberCodes ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n1143UserOTPDailyNumberCodes ;
		private DateTime[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A1156UserOTPLastDateRequestCode ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n1156UserOTPLastDateRequestCode ;
		private short[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A1149UserOTPFailedAttempts ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n1149UserOTPFailedAttempts ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A1163UserTOTPEnable ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n1163UserTOTPEnable ;
		private DateTime[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A940UserCreDate ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n940UserCreDate ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A941UserCreUser ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n941UserCreUser ;
		private DateTime[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A942UserUpdDate ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n942UserUpdDate ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A943UserUpdUser ;
		private bool[] GAMAUTHENTICATIONLOGINGAMLOCAL6_n943UserUpdUser ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A40UserName ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A358UserAutTypeName ;
		private string[] GAMAUTHENTICATIONLOGINGAMLOCAL6_A437UserNameSpace ;
		private SdtSecurityPolicySDT aP6_SecurityPolicy ;
		private GXBaseCollection<SdtErrorSDT> aP7_Errors ;
		private IDataStoreProvider pr_gam ;
		/// <summary>
		/// Error collection returned to the caller. Several called procedures replace it through
		/// out parameters, so code holding an earlier reference to it will not see errors added
		/// later.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> AV12Errors ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtCacheRepository AV35Userlogin_1_cacherepository ;
		private SdtCacheRepository_Authentication AV8AuthenticationType ;
		private SdtErrorSDT AV11Error ;
		private SdtGAMGeneralSettingSDT AV31GAMGeneralSettingSDT ;
		private SdtSecurityPolicySDT AV16SecurityPolicy ;
		/// <summary>
		/// The caller's own user object, the same reference as the aP5_User argument, filled in
		/// place.
		/// </summary>
		private SdtUserSDT AV17User ;
		/// <summary>
		/// Presence flags for profile fields plus the authentication type's Type, sent to the
		/// required-data validator by S123.
		/// </summary>
		private SdtValidRequiredDataParSDT AV27ValidRequiredDataPar ;
	}

}
