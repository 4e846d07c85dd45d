/*
 * Generates, delivers and records a one-time password for a user at the first step of an OTP
 * login. A public entry point copies its arguments into fields, `initialize` resets working state,
 * and `executePrivate` runs the flow. That flow optionally lets a validation event reject the
 * user, then obtains a code by one of three generation types: built in, custom event, or "totp",
 * which produces no code here. It then sends the code, stores only its hash in the
 * one-time-password object, revokes earlier codes, updates the user's daily request counter and
 * commits. Failures are reported as entries in the errors collection, not as exceptions, and
 * `isCodeOK` becomes true only after the commit.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Procedure object whose fields carry the inputs, intermediate values and outputs between the
	/// entry points and the subroutines, so one instance serves one run at a time.
	/// </summary>
	public class gamotpgeneratecode : GXProcedure
	{
		/// <summary>
		/// With a caller's context, IsMain is false, so cleanup leaves the caller's connections
		/// open.
		/// </summary>
		public gamotpgeneratecode( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Standalone use builds its own context and loads the data stores; IsMain is true, so
		/// cleanup closes the connections it opened.
		/// </summary>
		public gamotpgeneratecode( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// The user and one-time-password objects are ref parameters because the run modifies them
		/// and hands them back; errors and isCodeOK always start as empty and false.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 SdtCacheRepository_Authentication aP1_AuthenticationType ,
							 SdtLoginTmpParSDT aP2_LoginTmpPar ,
							 SdtApplicationSDT aP3_Application ,
							 ref SdtUserSDT aP4_User ,
							 out SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ,
							 ref SdtOneTimePasswordSDT aP6_OneTimePasswordSDT ,
							 out GXBaseCollection<SdtErrorSDT> aP7_Errors ,
							 out bool aP8_isCodeOK )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV9AuthenticationType = aP1_AuthenticationType;
			this.AV25LoginTmpPar = aP2_LoginTmpPar;
			this.AV8Application = aP3_Application;
			this.AV22User = aP4_User;
			this.AV23ValidRequiredDataPar = new SdtValidRequiredDataParSDT(context) ;
			this.AV19OneTimePasswordSDT = aP6_OneTimePasswordSDT;
			this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			this.AV15isCodeOK = false ;
			// initialize must run before executePrivate because it creates the working objects,
			// the data store providers and today's date used by the daily counter.
			initialize();
			executePrivate();
			aP4_User=this.AV22User;
			aP5_ValidRequiredDataPar=this.AV23ValidRequiredDataPar;
			aP6_OneTimePasswordSDT=this.AV19OneTimePasswordSDT;
			aP7_Errors=this.AV12Errors;
			aP8_isCodeOK=this.AV15isCodeOK;
		}

		/// <summary>
		/// Same run as execute, but the success flag comes back as the return value instead of an
		/// out parameter.
		/// </summary>
		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
								SdtCacheRepository_Authentication aP1_AuthenticationType ,
								SdtLoginTmpParSDT aP2_LoginTmpPar ,
								SdtApplicationSDT aP3_Application ,
								ref SdtUserSDT aP4_User ,
								out SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ,
								ref SdtOneTimePasswordSDT aP6_OneTimePasswordSDT ,
								out GXBaseCollection<SdtErrorSDT> aP7_Errors )
		{
			execute(aP0_CacheRepository, aP1_AuthenticationType, aP2_LoginTmpPar, aP3_Application, ref aP4_User, out aP5_ValidRequiredDataPar, ref aP6_OneTimePasswordSDT, out aP7_Errors, out aP8_isCodeOK);
			return AV15isCodeOK ;
		}

		/// <summary>
		/// Prepares a separate instance with its own context, copies the submit configuration into
		/// it, and hands it to Submit, which runs executePrivateCatch on it.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   SdtCacheRepository_Authentication aP1_AuthenticationType ,
								   SdtLoginTmpParSDT aP2_LoginTmpPar ,
								   SdtApplicationSDT aP3_Application ,
								   ref SdtUserSDT aP4_User ,
								   out SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ,
								   ref SdtOneTimePasswordSDT aP6_OneTimePasswordSDT ,
								   out GXBaseCollection<SdtErrorSDT> aP7_Errors ,
								   out bool aP8_isCodeOK )
		{
			gamotpgeneratecode objgamotpgeneratecode;
			objgamotpgeneratecode = new gamotpgeneratecode();
			objgamotpgeneratecode.AV10CacheRepository = aP0_CacheRepository;
			objgamotpgeneratecode.AV9AuthenticationType = aP1_AuthenticationType;
			objgamotpgeneratecode.AV25LoginTmpPar = aP2_LoginTmpPar;
			objgamotpgeneratecode.AV8Application = aP3_Application;
			objgamotpgeneratecode.AV22User = aP4_User;
			objgamotpgeneratecode.AV23ValidRequiredDataPar = new SdtValidRequiredDataParSDT(context) ;
			objgamotpgeneratecode.AV19OneTimePasswordSDT = aP6_OneTimePasswordSDT;
			objgamotpgeneratecode.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamotpgeneratecode.AV15isCodeOK = false ;
			objgamotpgeneratecode.context.SetSubmitInitialConfig(context);
			objgamotpgeneratecode.initialize();
			Submit( executePrivateCatch,objgamotpgeneratecode);
			aP4_User=this.AV22User;
			aP5_ValidRequiredDataPar=this.AV23ValidRequiredDataPar;
			aP6_OneTimePasswordSDT=this.AV19OneTimePasswordSDT;
			aP7_Errors=this.AV12Errors;
			aP8_isCodeOK=this.AV15isCodeOK;
		}

		/// <summary>
		/// Runs the submitted instance, writing any exception to the event log and rethrowing it so
		/// the failure is still raised.
		/// </summary>
		void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamotpgeneratecode)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// When the repository enables tracing, the inputs are written as status messages at
			// the start, and the results are written again at the end.
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMOTPGenerateCode ====== START ---") ;
				context.StatusMessage( "GAMTrace-Parm1:" + StringUtil.Trim( StringUtil.Str( (decimal)(AV10CacheRepository.gxTpr_Id), 9, 0))) ;
				context.StatusMessage( "GAMTrace-Parm2:" + AV9AuthenticationType.ToJSonString(false, true)) ;
				context.StatusMessage( "GAMTrace-Parm3:" + AV25LoginTmpPar.ToJSonString(false, true)) ;
				context.StatusMessage( "GAMTrace-Parm4:" + AV8Application.gxTpr_Guid) ;
				context.StatusMessage( "GAMTrace-Parm5:" + AV22User.gxTpr_Name) ;
			}
			AV15isCodeOK = false ;
			// Only an OTP authentication type at step 1 does any work; any other combination
			// leaves isCodeOK false and returns just the trace output.
			if ( ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Type, "OTP") == 0 ) && ( AV19OneTimePasswordSDT.gxTpr_Step == 1 ) )
			{
				AV17isUserOK = true;
				/* Execute user subroutine: 'EXECUTEUSERVALIDATION' */
				S131 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				if ( AV17isUserOK )
				{
					// Isuserok is cleared first so that any failure below leaves it false; it is
					// set true only once a code has been accepted.
					AV19OneTimePasswordSDT.gxTpr_Isuserok = false;
					// For "totp" nothing is generated here, so AV20OTPCode stays empty and the
					// later checks exclude this type explicitly.
					if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Otp.gxTpr_Generationtype, "totp") == 0 )
					{
					}
					else if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Otp.gxTpr_Generationtype, "custom") == 0 )
					{
						/* Execute user subroutine: 'CUSTOMGENERATION' */
						S121 ();
						if ( returnInSub )
						{
							cleanup();
							if (true) return;
						}
					}
					else
					{
						/* Execute user subroutine: 'CODEGENERATION' */
						S111 ();
						if ( returnInSub )
						{
							cleanup();
							if (true) return;
						}
					}
					// An empty code with no recorded error, for example a custom event that
					// returned valid JSON without an OTP code, is reported as error 430.
					if ( ( AV12Errors.Count == 0 ) && string.IsNullOrEmpty(StringUtil.RTrim( AV20OTPCode)) && ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Otp.gxTpr_Generationtype, "totp") != 0 ) )
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 430;
						AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
						AV12Errors.Add(AV11Error, 0);
					}
					else
					{
						if ( AV12Errors.Count == 0 )
						{
							AV18Now = DateTimeUtil.Now( context);
							AV19OneTimePasswordSDT.gxTpr_Isuserok = true;
							// Expiry is the current time plus the configured code expiration
							// timeout, set for every generation type, including totp.
							AV19OneTimePasswordSDT.gxTpr_Expired = DateTimeUtil.TAdd( AV18Now, (int)(AV9AuthenticationType.gxTpr_Otp.gxTpr_Codeexpirationtimeout)); //Expire OTP Code
							if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Otp.gxTpr_Generationtype, "totp") != 0 )
							{
								AV19OneTimePasswordSDT.gxTpr_Code = AV20OTPCode;
								// The plain code is placed in the object before sending, because
								// gamotpsendcode receives that object; its error output replaces
								// AV12Errors.
								new gamotpsendcode(context ).execute(  AV10CacheRepository,  AV9AuthenticationType,  AV8Application,  AV22User,  AV19OneTimePasswordSDT, out  AV12Errors, out  AV26isSendOK) ;
								GXt_char1 = AV24HashOTPCode;
								// After sending, the stored code is replaced by a hash of the
								// trimmed user GUID followed by the code, so the caller gets back
								// only the hash and never the plain code.
								new gamhash(context ).execute( "sh5", StringUtil.Trim( AV22User.gxTpr_Guid)+AV20OTPCode,  out  GXt_char1) ;
								AV24HashOTPCode = GXt_char1;
								AV19OneTimePasswordSDT.gxTpr_Code = AV24HashOTPCode;
							}
							// Counts requests per calendar day: if the last request date equals
							// today the count goes up, e.g. 3 becomes 4; otherwise it restarts at
							// 1 and the date becomes today.
							if ( DateTimeUtil.ResetTime( AV22User.gxTpr_Otplastdaterequestcode) == DateTimeUtil.ResetTime( Gx_date) )
							{
								AV22User.gxTpr_Otpdailynumbercodes = (short)(AV22User.gxTpr_Otpdailynumbercodes+1);
							}
							else
							{
								AV22User.gxTpr_Otpdailynumbercodes = 1;
								AV22User.gxTpr_Otplastdaterequestcode = Gx_date;
							}
							// Earlier codes for this user, application and authentication type
							// name are revoked before the counter row is written and committed.
							new gamotprevokecodesindb(context ).execute(  AV10CacheRepository,  StringUtil.Trim( AV25LoginTmpPar.gxTpr_Authenticationtypename),  AV8Application,  AV22User) ;
							// False null indicators make the nullable date and count parameters of
							// the update cursor be sent as values, not as NULL.
							n1156UserOTPLastDateRequestCode = false;
							n1143UserOTPDailyNumberCodes = false;
							/* Using cursor P00P72 */
							pr_default.execute(0, new Object[] {n1156UserOTPLastDateRequestCode, AV22User.gxTpr_Otplastdaterequestcode, n1143UserOTPDailyNumberCodes, AV22User.gxTpr_Otpdailynumbercodes, AV22User.gxTpr_Guid});
							pr_default.close(0);
							// Marks cached User data as changed so later reads do not use stale
							// counter values.
							pr_default.SmartCacheProvider.SetUpdated("User" ) ;
							context.CommitDataStores( "gamotpgeneratecode", pr_default);
							AV15isCodeOK = true ;
						}
					}
				}
			}
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&User:" + AV22User.ToJSonString(false, true)) ;
				context.StatusMessage( "GAMTrace-&OneTimePassword:" + AV19OneTimePasswordSDT.ToJSonString(false, true)) ;
				context.StatusMessage( "GAMTrace-&Errors:" + AV12Errors.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-==++-GAMOTPGenerateCode ====== END !!!") ;
			}
			cleanup();
		}

		/// <summary>
		/// Built-in generation: numbers-only mode takes a secure random code of the configured
		/// length; otherwise an 80-length token is generated and its first characters are kept,
		/// e.g. a configured length of 6 keeps characters 1 to 6.
		/// </summary>
		protected void S111( )
		{
		   /* 'CODEGENERATION' Routine */
			returnInSub = false;
			if ( AV9AuthenticationType.gxTpr_Otp.gxTpr_Generatecodeonlynumbers )
			{
				AV20OTPCode = new SdtCryptographicHash(context).randomsecure((int)(AV9AuthenticationType.gxTpr_Otp.gxTpr_Autogeneratedcodelength));
			}
			else
			{
				GXt_char1 = AV20OTPCode;
				GXt_dtime2 = AV18Now;
				new gamgeneratetoken(context ).execute(  AV10CacheRepository,  80, ref  GXt_dtime2, out  GXt_char1) ;
				AV18Now = GXt_dtime2;
				AV20OTPCode = GXt_char1;
				AV20OTPCode = StringUtil.Substring( AV20OTPCode, 1, (int)(AV9AuthenticationType.gxTpr_Otp.gxTpr_Autogeneratedcodelength));
			}
		}

		/// <summary>
		/// Asks the configured custom event for a code, sending the application id and user GUID as
		/// JSON; returnInSub is reset so the caller continues unless it is set.
		/// </summary>
		protected void S121( )
		{
		   /* 'CUSTOMGENERATION' Routine */
			returnInSub = false;
			AV21OTPEventSubscriptionSDT.gxTpr_Applicationid = AV8Application.gxTpr_Id;
			AV21OTPEventSubscriptionSDT.gxTpr_Userguid = AV22User.gxTpr_Guid;
			AV14ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
			AV14ExecuteEventSubscriptions_IN.gxTpr_Guid = StringUtil.Trim( AV9AuthenticationType.gxTpr_Otp.gxTpr_Generationtype_customeventgeneratecode);
			AV14ExecuteEventSubscriptions_IN.gxTpr_Event = "user-otp-generatecode";
			AV14ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV21OTPEventSubscriptionSDT.ToJSonString(false, true);
			new executeeventsubscriptionguid(context ).execute(  AV10CacheRepository,  AV14ExecuteEventSubscriptions_IN, out  AV13EventOutput, out  AV16isEventOK) ;
			if ( AV16isEventOK )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13EventOutput)) )
				{
					// The event output is first read as the subscription object carrying the code;
					// if that fails, it is read as an error object.
					if ( AV21OTPEventSubscriptionSDT.FromJSonString(AV13EventOutput, null) )
					{
						AV20OTPCode = AV21OTPEventSubscriptionSDT.gxTpr_Otpcode;
					}
					else
					{
						AV11Error = new SdtErrorSDT(context);
						if ( AV11Error.FromJSonString(AV13EventOutput, null) )
						{
							AV12Errors.Add(AV11Error, 0);
						}
						else
						{
							AV11Error = new SdtErrorSDT(context);
							AV11Error.gxTpr_Code = 442;
							// Output that parses as neither form is recorded as error 442, with
							// the trimmed output inserted into the message; empty output gives
							// 441, and a failed event call gives 440.
							AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code), StringUtil.Trim( AV13EventOutput), "", "", "", "", "", "", "", "");
							AV12Errors.Add(AV11Error, 0);
						}
					}
				}
				else
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 441;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
				}
			}
			else
			{
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 440;
				AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
				AV12Errors.Add(AV11Error, 0);
			}
		}

		/// <summary>
		/// Optional user validation: with no validation event configured the user stays accepted;
		/// otherwise an empty event output means accepted, and any non-empty output means rejected.
		/// </summary>
		protected void S131( )
		{
		   /* 'EXECUTEUSERVALIDATION' Routine */
			returnInSub = false;
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMOTPGenerateCode ==EventValidateUser ++++++") ;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Otp.gxTpr_Eventvaliduser)) )
			{
				AV21OTPEventSubscriptionSDT.gxTpr_Applicationid = AV8Application.gxTpr_Id;
				AV21OTPEventSubscriptionSDT.gxTpr_Userguid = AV22User.gxTpr_Guid;
				AV14ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
				AV14ExecuteEventSubscriptions_IN.gxTpr_Guid = StringUtil.Trim( AV9AuthenticationType.gxTpr_Otp.gxTpr_Eventvaliduser);
				AV14ExecuteEventSubscriptions_IN.gxTpr_Event = "user-otp-validateuser";
				AV14ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV21OTPEventSubscriptionSDT.ToJSonString(false, true);
				new executeeventsubscriptionguid(context ).execute(  AV10CacheRepository,  AV14ExecuteEventSubscriptions_IN, out  AV13EventOutput, out  AV16isEventOK) ;
				if ( AV16isEventOK )
				{
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13EventOutput)) )
					{
						// Non-empty output rejects the user; it is recorded as the returned error
						// object when it parses as one, otherwise as error 432 carrying the raw
						// output.
						AV17isUserOK = false;
						AV11Error = new SdtErrorSDT(context);
						if ( AV11Error.FromJSonString(AV13EventOutput, null) )
						{
							AV12Errors.Add(AV11Error, 0);
						}
						else
						{
							AV11Error = new SdtErrorSDT(context);
							AV11Error.gxTpr_Code = 432;
							AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code), StringUtil.Trim( AV13EventOutput), "", "", "", "", "", "", "", "");
							AV12Errors.Add(AV11Error, 0);
						}
					}
					else
					{
					}
				}
				else
				{
					// Failure to run the validation event also rejects the user, with error 431.
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 431;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
					AV17isUserOK = false;
				}
			}
		}

		/// <summary>
		/// Called on every exit path; connections are closed only when this instance owns its
		/// context.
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

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets all working values so a run never sees leftovers; the Errors and
		/// ValidRequiredDataPar objects assigned by the entry points are replaced by fresh ones
		/// here.
		/// </summary>
		public override void initialize( )
		{
			AV23ValidRequiredDataPar = new SdtValidRequiredDataParSDT(context);
			AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV20OTPCode = "";
			AV11Error = new SdtErrorSDT(context);
			AV18Now = (DateTime)(DateTime.MinValue);
			AV24HashOTPCode = "";
			Gx_date = DateTime.MinValue;
			A1156UserOTPLastDateRequestCode = DateTime.MinValue;
			GXt_char1 = "";
			GXt_dtime2 = (DateTime)(DateTime.MinValue);
			AV21OTPEventSubscriptionSDT = new SdtOTPEventSubscriptionSDT(context);
			AV14ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
			AV13EventOutput = "";
			// The GAM provider has no cursors, while the default provider holds the single user
			// update cursor used by executePrivate.
			pr_gam = new DataStoreProvider(context, new gamotpgeneratecode__gam(),
				 new Object[][] {
			}
			);
			pr_default = new DataStoreProvider(context, new gamotpgeneratecode__default(),
				 new Object[][] {
				new Object[] {
				}
			}
			);
			// Gx_date is today's date in the context; the daily counter compares the user's last
			// request date against it.
			Gx_date = DateTimeUtil.Today( context);
			/* GeneXus formulas. */
			Gx_date = DateTimeUtil.Today( context);
		}

		private short A1143UserOTPDailyNumberCodes ;
		private string GXt_char1 ;
		private string AV13EventOutput ;
		private DateTime AV18Now ;
		private DateTime GXt_dtime2 ;
		private DateTime Gx_date ;
		private DateTime A1156UserOTPLastDateRequestCode ;
		private bool AV15isCodeOK ;
		private bool AV17isUserOK ;
		private bool returnInSub ;
		private bool AV26isSendOK ;
		private bool n1156UserOTPLastDateRequestCode ;
		private bool n1143UserOTPDailyNumberCodes ;
		/// <summary>
		/// Cleared before the user update, meaning the date and count are written as values.
		/// </summary>
		private bool AV16isEventOK ;
		private string AV20OTPCode ;
		private string AV24HashOTPCode ;
		/// <summary>
		/// The data stores are taken from the context during construction, before initialize builds
		/// the providers.
		/// </summary>
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtUserSDT aP4_User ;
		private SdtOneTimePasswordSDT aP6_OneTimePasswordSDT ;
		private IDataStoreProvider pr_default ;
		private IDataStoreProvider pr_gam ;
		private GXBaseCollection<SdtErrorSDT> AV12Errors ;
		private SdtApplicationSDT AV8Application ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtCacheRepository_Authentication AV9AuthenticationType ;
		private SdtErrorSDT AV11Error ;
		private SdtExecuteEventSubscriptions_IN AV14ExecuteEventSubscriptions_IN ;
		private SdtOneTimePasswordSDT AV19OneTimePasswordSDT ;
		private SdtOTPEventSubscriptionSDT AV21OTPEventSubscriptionSDT ;
		private SdtUserSDT AV22User ;
		private SdtValidRequiredDataParSDT AV23ValidRequiredDataPar ;
		private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
		private GXBaseCollection<SdtErrorSDT> aP7_Errors ;
		private bool aP8_isCodeOK ;
		private SdtLoginTmpParSDT AV25LoginTmpPar ;
	}

	/// <summary>
	/// Cursor helper for the GAM data store; it defines no cursors, so getCursors returns an empty
	/// array.
	/// </summary>
	public class gamotpgeneratecode__gam : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			};
		}

		/// <summary>
		/// Static, so the definitions are built once and shared by all instances.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 def = new CursorDef[] {
				};
			 }
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		public override  String getDataStoreName( )
		{
			return "GAM";
		}

	}

	/// <summary>
	/// Cursor helper holding the update cursor that executePrivate runs as cursor 0.
	/// </summary>
	public class gamotpgeneratecode__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new UpdateCursor(def[0])
			 };
		}

		/// <summary>
		/// Built lazily on the first getCursors call and shared by all instances; getCursors
		/// depends on index 0 existing.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP00P72;
				 // Parameter order must match the object array passed at execute: nullable date,
				 // nullable 16-bit count, then the 40-character user GUID for the WHERE clause.
				 prmP00P72 = new Object[] {
				new ParDef("@UserOTPLastDateRequestCode",GXType.Date,8,0){Nullable=true} ,
				new ParDef("@UserOTPDailyNumberCodes",GXType.Int16,4,0){Nullable=true} ,
				new ParDef("@AV22User__Guid",GXType.NChar,40,0)
				};
				 // Writes the last request date and daily count to the user row whose GUID
				 // matches.
				 def = new CursorDef[] {
					  new CursorDef("P00P72", "UPDATE gam.[User] SET [UserOTPLastDateRequestCode]=@UserOTPLastDateRequestCode, [UserOTPDailyNumberCodes]=@UserOTPDailyNumberCodes  WHERE [UserGUID] = @AV22User__Guid", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00P72)
			 };
			 }
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		public override  String getDataStoreName( )
		{
			return "GAM";
		}

	}

}
