/*
 * Wraps five small security procedures that share one lifecycle. The first delegates a login call,
 * and the others turn language properties into language records, derive a user status word, read,
 * write or remove a cookie, and rebuild the URL of the current request. Each execute copies its
 * inputs into fields, calls initialize to reset its working and output fields, runs executePrivate
 * (which ends in cleanup) and copies the results out. executeUdp returns the last output as the
 * method result. executeSubmit prepares a new instance and hands it to Submit through
 * executePrivateCatch, which logs any exception and rethrows it.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Passes every argument straight through to gamauthenticationlogin and adds no logic of its
	/// own, apart from the context it runs on and the connection handling in cleanup.
	/// </summary>
	public class gamauthenticationloginnewluw : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own GxContext and loads the data stores into it. IsMain is
		/// true so that cleanup closes that context's connections.
		/// </summary>
		public gamauthenticationloginnewluw( )
		{
			DisconnectAtCleanup = true;
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: unlike the other procedures here, it does not keep the caller's context
		/// directly but the object returned by UtlClone. DisconnectAtCleanup is set in both
		/// constructors.
		/// </summary>
		public gamauthenticationloginnewluw( IGxContext context )
		{
			DisconnectAtCleanup = true;
			// Assigns to the parameter rather than the field, so the next line stores the cloned
			// context and not the caller's original.
			context = context.UtlClone();
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 string aP1_GAMConnectionName ,
							 ref SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ,
							 out SdtCacheRepository_Authentication aP3_AuthenticationType ,
							 out SdtCacheRepository_Authentication aP4_AuthenticationType2FA ,
							 out SdtUserSDT aP5_User ,
							 out SdtSecurityPolicySDT aP6_SecurityPolicy ,
							 out string aP7_RedirURLLogin ,
							 out SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutput ,
							 out SdtGAMAuthenticationUserExecuteEventsSDT aP9_GAMAuthenticationUserExecuteEventsSDT ,
							 out GXBaseCollection<SdtErrorSDT> aP10_Errors )
		{
			// Inputs are copied into fields before initialize runs, because initialize resets only
			// the output fields and never touches these.
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV15GAMConnectionName = aP1_GAMConnectionName;
			this.AV13GAMAuthenticationLoginPar = aP2_GAMAuthenticationLoginPar;
			this.AV8AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			this.AV18AuthenticationType2FA = new SdtCacheRepository_Authentication(context) ;
			this.AV12User = new SdtUserSDT(context) ;
			this.AV14SecurityPolicy = new SdtSecurityPolicySDT(context) ;
			this.AV11RedirURLLogin = "" ;
			this.AV16GAMExternalAuthenticationOutput = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			this.AV17GAMAuthenticationUserExecuteEventsSDT = new SdtGAMAuthenticationUserExecuteEventsSDT(context) ;
			this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize replaces the output objects created just above with new ones.
			// executePrivate then overwrites them all through out arguments, so the callee's
			// objects are what the caller receives.
			initialize();
			executePrivate();
			aP2_GAMAuthenticationLoginPar=this.AV13GAMAuthenticationLoginPar;
			aP3_AuthenticationType=this.AV8AuthenticationType;
			aP4_AuthenticationType2FA=this.AV18AuthenticationType2FA;
			aP5_User=this.AV12User;
			aP6_SecurityPolicy=this.AV14SecurityPolicy;
			aP7_RedirURLLogin=this.AV11RedirURLLogin;
			aP8_GAMExternalAuthenticationOutput=this.AV16GAMExternalAuthenticationOutput;
			aP9_GAMAuthenticationUserExecuteEventsSDT=this.AV17GAMAuthenticationUserExecuteEventsSDT;
			aP10_Errors=this.AV10Errors;
		}

		/// <summary>
		/// The errors list is passed as out into the private field aP10_Errors, which serves only
		/// as a discard target. The same list is then returned from AV10Errors, which execute
		/// filled.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
														 string aP1_GAMConnectionName ,
														 ref SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ,
														 out SdtCacheRepository_Authentication aP3_AuthenticationType ,
														 out SdtCacheRepository_Authentication aP4_AuthenticationType2FA ,
														 out SdtUserSDT aP5_User ,
														 out SdtSecurityPolicySDT aP6_SecurityPolicy ,
														 out string aP7_RedirURLLogin ,
														 out SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutput ,
														 out SdtGAMAuthenticationUserExecuteEventsSDT aP9_GAMAuthenticationUserExecuteEventsSDT )
		{
			execute(aP0_CacheRepository, aP1_GAMConnectionName, ref aP2_GAMAuthenticationLoginPar, out aP3_AuthenticationType, out aP4_AuthenticationType2FA, out aP5_User, out aP6_SecurityPolicy, out aP7_RedirURLLogin, out aP8_GAMExternalAuthenticationOutput, out aP9_GAMAuthenticationUserExecuteEventsSDT, out aP10_Errors);
			return AV10Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   string aP1_GAMConnectionName ,
								   ref SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ,
								   out SdtCacheRepository_Authentication aP3_AuthenticationType ,
								   out SdtCacheRepository_Authentication aP4_AuthenticationType2FA ,
								   out SdtUserSDT aP5_User ,
								   out SdtSecurityPolicySDT aP6_SecurityPolicy ,
								   out string aP7_RedirURLLogin ,
								   out SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutput ,
								   out SdtGAMAuthenticationUserExecuteEventsSDT aP9_GAMAuthenticationUserExecuteEventsSDT ,
								   out GXBaseCollection<SdtErrorSDT> aP10_Errors )
		{
			// Built with the parameterless constructor, so the submitted instance has its own
			// context and IsMain is true. Its inputs and outputs are set on that instance before
			// Submit.
			gamauthenticationloginnewluw objgamauthenticationloginnewluw;
			objgamauthenticationloginnewluw = new gamauthenticationloginnewluw();
			objgamauthenticationloginnewluw.AV9CacheRepository = aP0_CacheRepository;
			objgamauthenticationloginnewluw.AV15GAMConnectionName = aP1_GAMConnectionName;
			objgamauthenticationloginnewluw.AV13GAMAuthenticationLoginPar = aP2_GAMAuthenticationLoginPar;
			objgamauthenticationloginnewluw.AV8AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			objgamauthenticationloginnewluw.AV18AuthenticationType2FA = new SdtCacheRepository_Authentication(context) ;
			objgamauthenticationloginnewluw.AV12User = new SdtUserSDT(context) ;
			objgamauthenticationloginnewluw.AV14SecurityPolicy = new SdtSecurityPolicySDT(context) ;
			objgamauthenticationloginnewluw.AV11RedirURLLogin = "" ;
			objgamauthenticationloginnewluw.AV16GAMExternalAuthenticationOutput = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			objgamauthenticationloginnewluw.AV17GAMAuthenticationUserExecuteEventsSDT = new SdtGAMAuthenticationUserExecuteEventsSDT(context) ;
			objgamauthenticationloginnewluw.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// Gives the new instance's context the submit configuration taken from this caller's
			// context, before initialize and Submit use it.
			objgamauthenticationloginnewluw.context.SetSubmitInitialConfig(context);
			objgamauthenticationloginnewluw.initialize();
			// Submit receives the callback and the prepared instance. executePrivateCatch casts
			// the state object back to this class and runs its executePrivate.
			Submit( executePrivateCatch,objgamauthenticationloginnewluw);
			aP2_GAMAuthenticationLoginPar=this.AV13GAMAuthenticationLoginPar;
			aP3_AuthenticationType=this.AV8AuthenticationType;
			aP4_AuthenticationType2FA=this.AV18AuthenticationType2FA;
			aP5_User=this.AV12User;
			aP6_SecurityPolicy=this.AV14SecurityPolicy;
			aP7_RedirURLLogin=this.AV11RedirURLLogin;
			aP8_GAMExternalAuthenticationOutput=this.AV16GAMExternalAuthenticationOutput;
			aP9_GAMAuthenticationUserExecuteEventsSDT=this.AV17GAMAuthenticationUserExecuteEventsSDT;
			aP10_Errors=this.AV10Errors;
		}

		/// <summary>
		/// Shared Submit callback. It writes the exception to the event log and then rethrows it
		/// with a bare throw, which keeps the original stack trace.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamauthenticationloginnewluw)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// The login parameter is passed by ref, so any change the callee makes to it flows
			// back through AV13 to the caller of execute. All other results come back as out
			// values.
			new gamauthenticationlogin(context ).execute( AV9CacheRepository, AV15GAMConnectionName, ref  AV13GAMAuthenticationLoginPar, out  AV8AuthenticationType, out  AV18AuthenticationType2FA, out  AV12User, out  AV14SecurityPolicy, out  AV11RedirURLLogin, out  AV16GAMExternalAuthenticationOutput, out  AV17GAMAuthenticationUserExecuteEventsSDT, out  AV10Errors) ;
			cleanup();
		}

		/// <summary>
		/// Closes connections only when this instance owns its context (IsMain). A nested call
		/// therefore leaves the caller's connections open.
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
		/// Empty body: this procedure opens no cursors of its own.
		/// </summary>
		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV8AuthenticationType = new SdtCacheRepository_Authentication(context);
			AV18AuthenticationType2FA = new SdtCacheRepository_Authentication(context);
			AV12User = new SdtUserSDT(context);
			AV14SecurityPolicy = new SdtSecurityPolicySDT(context);
			AV11RedirURLLogin = "";
			AV16GAMExternalAuthenticationOutput = new SdtGAMExternalAuthenticationOutputSDT(context);
			AV17GAMAuthenticationUserExecuteEventsSDT = new SdtGAMAuthenticationUserExecuteEventsSDT(context);
			AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
		}

		private string AV15GAMConnectionName ;
		private string AV11RedirURLLogin ;
		/// <summary>
		/// The aP-prefixed fields exist only as targets for the out or ref arguments that
		/// executeUdp must pass. Their values are never read.
		/// </summary>
		private SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ;
		private SdtCacheRepository_Authentication aP3_AuthenticationType ;
		private SdtCacheRepository_Authentication aP4_AuthenticationType2FA ;
		private SdtUserSDT aP5_User ;
		private SdtSecurityPolicySDT aP6_SecurityPolicy ;
		private string aP7_RedirURLLogin ;
		private SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutput ;
		private SdtGAMAuthenticationUserExecuteEventsSDT aP9_GAMAuthenticationUserExecuteEventsSDT ;
		private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV10Errors ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtCacheRepository_Authentication AV8AuthenticationType ;
		private SdtCacheRepository_Authentication AV18AuthenticationType2FA ;
		private SdtUserSDT AV12User ;
		private SdtGAMAuthenticationLoginParSDT AV13GAMAuthenticationLoginPar ;
		private SdtSecurityPolicySDT AV14SecurityPolicy ;
		private SdtGAMExternalAuthenticationOutputSDT AV16GAMExternalAuthenticationOutput ;
		private SdtGAMAuthenticationUserExecuteEventsSDT AV17GAMAuthenticationUserExecuteEventsSDT ;
	}
	/// <summary>
	/// Turns a list of properties into application language records. Each property's Token becomes
	/// the culture, and its Value must hold three colon-separated parts.
	/// </summary>
	public class gamlanguage_convertpropertytolanguage : GXProcedure
	{
		public gamlanguage_convertpropertytolanguage( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// This constructor keeps the caller's context as is (no clone), so the work shares the
		/// caller's connections. cleanup then leaves them open.
		/// </summary>
		public gamlanguage_convertpropertytolanguage( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( GXBaseCollection<SdtPropertySDT> aP0_Properties ,
							 out GXBaseCollection<SdtApplicationLanguageSDT> aP1_ApplicationLanguages )
		{
			this.AV10Properties = aP0_Properties;
			this.AV8ApplicationLanguages = new GXBaseCollection<SdtApplicationLanguageSDT>( context, "ApplicationLanguageSDT", "genexus.security") ;
			initialize();
			executePrivate();
			aP1_ApplicationLanguages=this.AV8ApplicationLanguages;
		}

		/// <summary>
		/// Returns the language list. The out argument only lands in the discard field
		/// aP1_ApplicationLanguages.
		/// </summary>
		public GXBaseCollection<SdtApplicationLanguageSDT> executeUdp( GXBaseCollection<SdtPropertySDT> aP0_Properties )
		{
			execute(aP0_Properties, out aP1_ApplicationLanguages);
			return AV8ApplicationLanguages ;
		}

		public void executeSubmit( GXBaseCollection<SdtPropertySDT> aP0_Properties ,
								   out GXBaseCollection<SdtApplicationLanguageSDT> aP1_ApplicationLanguages )
		{
			gamlanguage_convertpropertytolanguage objgamlanguage_convertpropertytolanguage;
			objgamlanguage_convertpropertytolanguage = new gamlanguage_convertpropertytolanguage();
			objgamlanguage_convertpropertytolanguage.AV10Properties = aP0_Properties;
			objgamlanguage_convertpropertytolanguage.AV8ApplicationLanguages = new GXBaseCollection<SdtApplicationLanguageSDT>( context, "ApplicationLanguageSDT", "genexus.security") ;
			objgamlanguage_convertpropertytolanguage.context.SetSubmitInitialConfig(context);
			objgamlanguage_convertpropertytolanguage.initialize();
			Submit( executePrivateCatch,objgamlanguage_convertpropertytolanguage);
			aP1_ApplicationLanguages=this.AV8ApplicationLanguages;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamlanguage_convertpropertytolanguage)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			/* Start For Each Line */
			AV13GXV1 = 1;
			// The collections are 1-based: the index runs from 1 to Count inclusive. An empty
			// property list leaves the result empty.
			while ( (AV13GXV1 <= AV10Properties.Count) )
			{
				AV11PropertySDT = ((SdtPropertySDT)AV10Properties.Item(AV13GXV1));
				// Splits the raw value on every colon. For example, "true:English:English
				// language" gives three parts.
				AV12aVar = GxRegex.Split(AV11PropertySDT.gxTpr_Value,":") ;
				// Properties whose value does not split into exactly three parts are skipped
				// silently. This includes a description that itself contains a colon, such as
				// "true:Fr:French: France", which splits into four parts.
				if ( AV12aVar.Count == 3 )
				{
					AV9ApplicationLanguageSDT = new SdtApplicationLanguageSDT(context);
					// Part 1 is read as the online flag. Parts 2 and 3 become the trimmed name and
					// description. In the example, Online is true, Name is "English" and
					// Description is "English language".
					AV9ApplicationLanguageSDT.gxTpr_Online = BooleanUtil.Val( AV12aVar.Item(1));
					// Culture comes from the property's Token, not from the value. A token of " en
					// " yields "en".
					AV9ApplicationLanguageSDT.gxTpr_Culture = StringUtil.Trim( AV11PropertySDT.gxTpr_Token);
					AV9ApplicationLanguageSDT.gxTpr_Name = StringUtil.Trim( AV12aVar.Item(2));
					AV9ApplicationLanguageSDT.gxTpr_Description = StringUtil.Trim( AV12aVar.Item(3));
					AV8ApplicationLanguages.Add(AV9ApplicationLanguageSDT, 0);
				}
				AV13GXV1 = (int)(AV13GXV1+1);
			}
			/* End For Each Line */
			cleanup();
		}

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

		public override void initialize( )
		{
			AV8ApplicationLanguages = new GXBaseCollection<SdtApplicationLanguageSDT>( context, "ApplicationLanguageSDT", "genexus.security");
			AV11PropertySDT = new SdtPropertySDT(context);
			AV12aVar = new GxSimpleCollection<string>();
			AV9ApplicationLanguageSDT = new SdtApplicationLanguageSDT(context);
		}

		/// <summary>
		/// Loop cursor over AV10Properties. It starts at 1 because the collection is 1-based.
		/// </summary>
		private int AV13GXV1 ;
		private GXBaseCollection<SdtApplicationLanguageSDT> aP1_ApplicationLanguages ;
		private GxSimpleCollection<string> AV12aVar ;
		private GXBaseCollection<SdtApplicationLanguageSDT> AV8ApplicationLanguages ;
		private GXBaseCollection<SdtPropertySDT> AV10Properties ;
		private SdtApplicationLanguageSDT AV9ApplicationLanguageSDT ;
		private SdtPropertySDT AV11PropertySDT ;
	}

	/// <summary>
	/// Reduces a user record to one status word from five possible values by checking the flags in
	/// a fixed order.
	/// </summary>
	public class gamgetuserstatus : GXProcedure
	{
		public gamgetuserstatus( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamgetuserstatus( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtUserSDT aP0_User ,
							 out string aP1_UserStatus )
		{
			this.AV8User = aP0_User;
			this.AV9UserStatus = "" ;
			initialize();
			executePrivate();
			aP1_UserStatus=this.AV9UserStatus;
		}

		public string executeUdp( SdtUserSDT aP0_User )
		{
			execute(aP0_User, out aP1_UserStatus);
			return AV9UserStatus ;
		}

		public void executeSubmit( SdtUserSDT aP0_User ,
								   out string aP1_UserStatus )
		{
			gamgetuserstatus objgamgetuserstatus;
			objgamgetuserstatus = new gamgetuserstatus();
			objgamgetuserstatus.AV8User = aP0_User;
			objgamgetuserstatus.AV9UserStatus = "" ;
			objgamgetuserstatus.context.SetSubmitInitialConfig(context);
			objgamgetuserstatus.initialize();
			Submit( executePrivateCatch,objgamgetuserstatus);
			aP1_UserStatus=this.AV9UserStatus;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetuserstatus)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// The first matching check wins, in the order Deleted, Disabled, Blocked, Inactive,
			// Active. A user who is both deleted and blocked reports "Deleted". Reordering these
			// checks changes the result for such users.
			if ( AV8User.gxTpr_Isdeleted )
			{
				AV9UserStatus = "Deleted";
			}
			else
			{
				// A user not enabled in the repository reports "Disabled" even if also blocked or
				// inactive.
				if ( ! AV8User.gxTpr_Isenabledinrepository )
				{
					AV9UserStatus = "Disabled";
				}
				else
				{
					if ( AV8User.gxTpr_Isblocked )
					{
						AV9UserStatus = "Blocked";
					}
					else
					{
						if ( ! AV8User.gxTpr_Isactive )
						{
							AV9UserStatus = "Inactive";
						}
						else
						{
							AV9UserStatus = "Active";
						}
					}
				}
			}
			cleanup();
		}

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
		/// Only the output needs resetting. AV8User is the caller's object and is read, never
		/// changed.
		/// </summary>
		public override void initialize( )
		{
			AV9UserStatus = "";
		}

		private string AV9UserStatus ;
		private string aP1_UserStatus ;
		private SdtUserSDT AV8User ;
	}

	/// <summary>
	/// Reads, writes or removes one cookie according to the mode string "get", "set" or "rem". It
	/// acts only in a web application, and any other mode does nothing. The value travels by ref in
	/// both directions.
	/// </summary>
	public class gamcookieapi : GXProcedure
	{
		public gamcookieapi( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamcookieapi( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Errors is passed by ref and new errors are added to it, so a list the caller passes in
		/// keeps its existing entries.
		/// </summary>
		public void execute( string aP0_GAMCookieMode ,
							 string aP1_GAMCookieName ,
							 ref string aP2_String ,
							 DateTime aP3_Date ,
							 ref GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			this.AV12GAMCookieMode = aP0_GAMCookieMode;
			this.AV13GAMCookieName = aP1_GAMCookieName;
			this.AV16String = aP2_String;
			this.AV8Date = aP3_Date;
			this.AV11Errors = aP4_Errors;
			initialize();
			executePrivate();
			aP2_String=this.AV16String;
			aP4_Errors=this.AV11Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_GAMCookieMode ,
														 string aP1_GAMCookieName ,
														 ref string aP2_String ,
														 DateTime aP3_Date )
		{
			// Supplies a fresh errors list through the discard field, then returns AV11Errors,
			// which execute set to that same list.
			aP4_Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			execute(aP0_GAMCookieMode, aP1_GAMCookieName, ref aP2_String, aP3_Date, ref aP4_Errors);
			return AV11Errors ;
		}

		public void executeSubmit( string aP0_GAMCookieMode ,
								   string aP1_GAMCookieName ,
								   ref string aP2_String ,
								   DateTime aP3_Date ,
								   ref GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			gamcookieapi objgamcookieapi;
			objgamcookieapi = new gamcookieapi();
			objgamcookieapi.AV12GAMCookieMode = aP0_GAMCookieMode;
			objgamcookieapi.AV13GAMCookieName = aP1_GAMCookieName;
			objgamcookieapi.AV16String = aP2_String;
			objgamcookieapi.AV8Date = aP3_Date;
			objgamcookieapi.AV11Errors = aP4_Errors;
			objgamcookieapi.context.SetSubmitInitialConfig(context);
			objgamcookieapi.initialize();
			Submit( executePrivateCatch,objgamcookieapi);
			aP2_String=this.AV16String;
			aP4_Errors=this.AV11Errors;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamcookieapi)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// The out result arrives in the temporary GXt_boolean1 and is then copied into
			// AV19isWebApplication.
			GXt_boolean1 = AV19isWebApplication;
			new gamiswebapplication(context ).execute(out  GXt_boolean1) ;
			AV19isWebApplication = GXt_boolean1;
			// Outside a web application the string and errors are returned unchanged, apart from
			// cleanup.
			if ( AV19isWebApplication )
			{
				// The input value is trimmed before use. In "set" mode, that trimmed value is
				// compared with the stored cookie and then written.
				AV16String = StringUtil.Trim( AV16String);
				AV18Cookie.Name = StringUtil.Trim( AV13GAMCookieName);
				// Every cookie written here is HttpOnly. Secure is added only when the current
				// request reports Secure equal to 1.
				AV18Cookie.HttpOnly = true;
				if ( AV23HTTPRequest.Secure == 1 )
				{
					AV18Cookie.Secure = true;
				}
				if ( StringUtil.StrCmp(AV12GAMCookieMode, "get") == 0 )
				{
					// "get" returns the raw cookie value without trimming and ignores the date and
					// errors.
					AV16String = this.context.GetCookie( AV13GAMCookieName);
				}
				else if ( StringUtil.StrCmp(AV12GAMCookieMode, "set") == 0 )
				{
					AV20OldString = this.context.GetCookie( AV13GAMCookieName);
					// Writes only when the trimmed stored value differs from the new one. For
					// example, a stored "abc " and a new "abc" compare equal, so no cookie is
					// sent.
					if ( StringUtil.StrCmp(StringUtil.Trim( AV20OldString), AV16String) != 0 )
					{
						// The cookie path comes from getscriptpathtocookie, filled by ref into
						// AV22ScriptPath, so that set and remove use the same path.
						new getscriptpathtocookie(context ).execute( AV21CacheRepository, ref  AV22ScriptPath) ;
						AV18Cookie.CurrentValue = AV16String;
						// DateTime.MinValue means no date was given, so the cookie's expiration is
						// left as the GxHttpCookie default.
						if ( ! (DateTime.MinValue==AV8Date) )
						{
							AV18Cookie.ExpirationDate = AV8Date;
						}
						AV18Cookie.Path = AV22ScriptPath;
						// SetCookie's result is kept as a short. A nonzero value is treated as a
						// failure in the check below.
						AV15Ok = (short)(AV14HttpResponse.SetCookie(AV18Cookie));
						// Only a failed write of the cookie named "GAMRememberUser" is reported.
						// Failures for other names are ignored.
						if ( StringUtil.StrCmp(AV13GAMCookieName, "GAMRememberUser") == 0 )
						{
							if ( AV15Ok != 0 )
							{
								AV10Error = new SdtErrorSDT(context);
								AV10Error.gxTpr_Code = 86;
								AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV10Error.gxTpr_Code);
								// Fills the error 86 template with the cookie's description from
								// the cookies domain and the return code as text. For example, a
								// result of 3 becomes "3".
								AV10Error.gxTpr_Message = StringUtil.Format( AV10Error.gxTpr_Message, gxdomaingamcookies.getDescription(context, AV13GAMCookieName), StringUtil.LTrimStr( (decimal)(AV15Ok), 2, 0), "", "", "", "", "", "", "");
								AV11Errors.Add(AV10Error, 0);
							}
						}
					}
				}
				else if ( StringUtil.StrCmp(AV12GAMCookieMode, "rem") == 0 )
				{
					// "rem" ignores the given date and the input value. It writes an empty value
					// with today's date as the expiration, and its SetCookie result is not
					// checked.
					new getscriptpathtocookie(context ).execute( AV21CacheRepository, ref  AV22ScriptPath) ;
					AV18Cookie.CurrentValue = "";
					AV18Cookie.ExpirationDate = Gx_date;
					AV18Cookie.Path = AV22ScriptPath;
					AV15Ok = (short)(AV14HttpResponse.SetCookie(AV18Cookie));
				}
			}
			cleanup();
		}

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

		public override void initialize( )
		{
			// Creates the cookie, request and response helpers that executePrivate uses. Gx_date
			// receives today's date from the context here, so it must run before executePrivate.
			AV18Cookie = new GeneXus.Http.Server.GxHttpCookie();
			AV23HTTPRequest = new GeneXus.Http.Server.GxHttpRequest( this.context);
			AV20OldString = "";
			AV21CacheRepository = new SdtCacheRepository(context);
			AV22ScriptPath = "";
			AV14HttpResponse = new GeneXus.Http.Server.GxHttpResponse( this.context);
			AV10Error = new SdtErrorSDT(context);
			AV17Text = "";
			Gx_date = DateTime.MinValue;
			/* GeneXus formulas. */
			Gx_date = DateTimeUtil.Today( context);
			Gx_date = DateTimeUtil.Today( context);
		}

		private short AV15Ok ;
		private string AV12GAMCookieMode ;
		private string AV13GAMCookieName ;
		private string AV16String ;
		private string AV20OldString ;
		private string AV17Text ;
		private DateTime AV8Date ;
		private DateTime Gx_date ;
		private bool AV19isWebApplication ;
		private bool GXt_boolean1 ;
		private string AV22ScriptPath ;
		private GeneXus.Http.Server.GxHttpResponse AV14HttpResponse ;
		private string aP2_String ;
		private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
		private GeneXus.Http.Server.GxHttpCookie AV18Cookie ;
		private GeneXus.Http.Server.GxHttpRequest AV23HTTPRequest ;
		private GXBaseCollection<SdtErrorSDT> AV11Errors ;
		private SdtErrorSDT AV10Error ;
		private SdtCacheRepository AV21CacheRepository ;
	}

	/// <summary>
	/// Rebuilds the URL a caller should return to. It takes the Referer on a POST, and otherwise
	/// builds domain plus script name plus a query string with trailing gx-no-cache and gxajaxEvt
	/// parts cut off.
	/// </summary>
	public class gamreturncurrenturl : GXProcedure
	{
		public gamreturncurrenturl( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamreturncurrenturl( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out string aP0_CurrentURL )
		{
			this.AV9CurrentURL = "" ;
			initialize();
			executePrivate();
			aP0_CurrentURL=this.AV9CurrentURL;
		}

		public string executeUdp( )
		{
			execute(out aP0_CurrentURL);
			return AV9CurrentURL ;
		}

		public void executeSubmit( out string aP0_CurrentURL )
		{
			gamreturncurrenturl objgamreturncurrenturl;
			objgamreturncurrenturl = new gamreturncurrenturl();
			objgamreturncurrenturl.AV9CurrentURL = "" ;
			objgamreturncurrenturl.context.SetSubmitInitialConfig(context);
			objgamreturncurrenturl.initialize();
			Submit( executePrivateCatch,objgamreturncurrenturl);
			aP0_CurrentURL=this.AV9CurrentURL;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamreturncurrenturl)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// The POST check only runs in a web application, so outside one the Referer is never
			// consulted.
			AV17IsPostMethod = false;
			GXt_boolean1 = AV18isWebApplication;
			new gamiswebapplication(context ).execute(out  GXt_boolean1) ;
			AV18isWebApplication = GXt_boolean1;
			if ( AV18isWebApplication )
			{
				if ( StringUtil.StrCmp(AV10URLExecute.Method, "POST") == 0 )
				{
					AV17IsPostMethod = true;
				}
			}
			if ( AV17IsPostMethod )
			{
				// On POST the current request is a form submission, so the Referer header is used
				// instead of this request's own URL.
				AV9CurrentURL = AV10URLExecute.GetHeader("Referer");
			}
			// Falls back to building the URL when there was no POST or the Referer was empty. A
			// non-web run skips this and returns an empty string.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( AV9CurrentURL)) && AV18isWebApplication )
			{
				// gamreturncurrentdomain supplies the scheme and host part, and the script name is
				// appended to it.
				new gamreturncurrentdomain(context ).execute( true, out  AV9CurrentURL) ;
				AV9CurrentURL += AV10URLExecute.ScriptName;
				AV13QueryString = AV10URLExecute.QueryString;
				AV11Index = 0;
				// StringSearch returns a 1-based position, or 0 when the text is absent. Only a
				// positive result triggers the cut.
				AV11Index = (short)(StringUtil.StringSearch( AV13QueryString, "gx-no-cache=", 1));
				if ( AV11Index > 0 )
				{
					// Cuts everything from the last comma onward. For "a,b,gx-no-cache=123" the
					// last comma is at 4, the index becomes 3, and Substring(1,3) keeps "a,b". A
					// comma only at position 1, or no comma at all, empties the query.
					AV11Index = (short)(StringUtil.StringSearchRev( AV13QueryString, ",", -1));
					if ( AV11Index > 1 )
					{
						AV11Index -= 1;
						AV13QueryString = StringUtil.Trim( StringUtil.Substring( AV13QueryString, 1, AV11Index));
					}
					else
					{
						AV13QueryString = "";
					}
				}
				AV11Index = 0;
				// The same last-comma cut is applied again for "gxajaxEvt", on the query string
				// already shortened above.
				AV11Index = (short)(StringUtil.StringSearch( AV13QueryString, "gxajaxEvt", 1));
				if ( AV11Index > 0 )
				{
					AV11Index = (short)(StringUtil.StringSearchRev( AV13QueryString, ",", -1));
					if ( AV11Index > 1 )
					{
						AV11Index -= 1;
						AV13QueryString = StringUtil.Trim( StringUtil.Substring( AV13QueryString, 1, AV11Index));
					}
					else
					{
						AV13QueryString = "";
					}
				}
				// The question mark is appended whether or not any query text remains.
				AV9CurrentURL = AV9CurrentURL + "?" + AV13QueryString;
			}
			// The final trim also applies to a Referer taken on a POST.
			AV9CurrentURL = StringUtil.Trim( AV9CurrentURL);
			cleanup();
		}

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

		public override void initialize( )
		{
			AV9CurrentURL = "";
			AV10URLExecute = new GeneXus.Http.Server.GxHttpRequest( this.context);
			AV13QueryString = "";
		}

		/// <summary>
		/// Holds 1-based positions returned by the string searches, stored as a short.
		/// </summary>
		private short AV11Index ;
		private string AV13QueryString ;
		private bool AV17IsPostMethod ;
		private bool AV18isWebApplication ;
		private bool GXt_boolean1 ;
		private string AV9CurrentURL ;
		private string aP0_CurrentURL ;
		private GeneXus.Http.Server.GxHttpRequest AV10URLExecute ;
	}

}
