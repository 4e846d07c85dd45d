/*
 * Runs the user-authentication step of a login against an external SOAP web service. When the step
 * value is 2, it picks a v10 or v20 client by the configured version string, builds a request from
 * the supplied credentials and custom properties, and calls the remote service. It then maps the
 * reply's status into either a filled user and output record or an entry in the error collection.
 * execute copies the caller's arguments into fields, initialize resets every working object,
 * executePrivate does the work, and the ref and out results are copied back from the fields.
 * executeSubmit runs the same body on a second instance through Submit.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Threading;
#nullable disable
namespace GeneXus.Security.API {
	/// <summary>
	/// All state lives in instance fields, so one instance handles one call at a time; the
	/// subroutines S111, S121 and S131 talk to each other only through these fields and the
	/// returnInSub flag.
	/// </summary>
	public class gamexternalauthenticationwebservice : GXProcedure
	{
		/// <summary>
		/// Standalone entry: builds its own context and loads the data stores, and IsMain set to
		/// true makes cleanup close that context's connections.
		/// </summary>
		public gamexternalauthenticationwebservice( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Embedded entry: reuses the caller's context, and IsMain set to false keeps cleanup from
		/// closing connections the caller still owns.
		/// </summary>
		public gamexternalauthenticationwebservice(IGxContext context)
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Only step 2 does any work; the remaining inputs describe the configured external web
		/// service (AV8AuthenticationType), tracing (AV9CacheRepository) and the user's credentials
		/// (AV14), while the user, output and errors parameters carry the results.
		/// </summary>
		public void execute( short aP0_GAMAuthenticationStep ,
							 SdtCacheRepository aP1_CacheRepository ,
							 SdtCacheRepository_Authentication aP2_AuthenticationType ,
							 ref SdtLoginTmpParSDT aP3_LoginTmpPar ,
							 ref SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ,
							 ref SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ,
							 ref SdtUserSDT aP6_User ,
							 ref SdtSessionSDT aP7_Session ,
							 out string aP8_RedirToURL ,
							 out SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ,
							 out GXBaseCollection<SdtErrorSDT> aP10_Errors )
		{
			this.AV13GAMAuthenticationStep = aP0_GAMAuthenticationStep;
			this.AV9CacheRepository = aP1_CacheRepository;
			this.AV8AuthenticationType = aP2_AuthenticationType;
			this.AV35LoginTmpPar = aP3_LoginTmpPar;
			this.AV14GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			this.AV41ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			this.AV40User = aP6_User;
			this.AV38Session = aP7_Session;
			// The redirect URL, output record and error collection start empty on every call,
			// whatever the caller passed in.
			this.AV37RedirToURL = "" ;
			this.AV15GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize runs after the inputs are stored; it only rebuilds working objects and
			// outputs, so the caller's input fields survive it.
			initialize();
			executePrivate();
			// The field values are written back to the ref and out parameters after the work, so a
			// field that was reassigned during the call, such as AV12Errors by the v20 conversion
			// step, reaches the caller.
			aP3_LoginTmpPar=this.AV35LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV14GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV41ValidRequiredDataPar;
			aP6_User=this.AV40User;
			aP7_Session=this.AV38Session;
			aP8_RedirToURL=this.AV37RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV15GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Same as execute, but returns the error collection as the method's value instead of
		/// through an out parameter.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( short aP0_GAMAuthenticationStep ,
														 SdtCacheRepository aP1_CacheRepository ,
														 SdtCacheRepository_Authentication aP2_AuthenticationType ,
														 ref SdtLoginTmpParSDT aP3_LoginTmpPar ,
														 ref SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ,
														 ref SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ,
														 ref SdtUserSDT aP6_User ,
														 ref SdtSessionSDT aP7_Session ,
														 out string aP8_RedirToURL ,
														 out SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT )
		{
			execute(aP0_GAMAuthenticationStep, aP1_CacheRepository, aP2_AuthenticationType, ref aP3_LoginTmpPar, ref aP4_GAMExternalAuthenticatinInputSDT, ref aP5_ValidRequiredDataPar, ref aP6_User, ref aP7_Session, out aP8_RedirToURL, out aP9_GAMExternalAuthenticationOutputSDT, out aP10_Errors);
			return AV12Errors ;
		}

		public void executeSubmit( short aP0_GAMAuthenticationStep ,
								   SdtCacheRepository aP1_CacheRepository ,
								   SdtCacheRepository_Authentication aP2_AuthenticationType ,
								   ref SdtLoginTmpParSDT aP3_LoginTmpPar ,
								   ref SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ,
								   ref SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ,
								   ref SdtUserSDT aP6_User ,
								   ref SdtSessionSDT aP7_Session ,
								   out string aP8_RedirToURL ,
								   out SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ,
								   out GXBaseCollection<SdtErrorSDT> aP10_Errors )
		{
			// The submitted work runs on a new instance built with the parameterless constructor,
			// so it has its own context and IsMain set to true; SetSubmitInitialConfig then seeds
			// that context from this one.
			gamexternalauthenticationwebservice objgamexternalauthenticationwebservice;
			objgamexternalauthenticationwebservice = new gamexternalauthenticationwebservice();
			objgamexternalauthenticationwebservice.AV13GAMAuthenticationStep = aP0_GAMAuthenticationStep;
			objgamexternalauthenticationwebservice.AV9CacheRepository = aP1_CacheRepository;
			objgamexternalauthenticationwebservice.AV8AuthenticationType = aP2_AuthenticationType;
			objgamexternalauthenticationwebservice.AV35LoginTmpPar = aP3_LoginTmpPar;
			objgamexternalauthenticationwebservice.AV14GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			objgamexternalauthenticationwebservice.AV41ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			objgamexternalauthenticationwebservice.AV40User = aP6_User;
			objgamexternalauthenticationwebservice.AV38Session = aP7_Session;
			objgamexternalauthenticationwebservice.AV37RedirToURL = "" ;
			objgamexternalauthenticationwebservice.AV15GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			objgamexternalauthenticationwebservice.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamexternalauthenticationwebservice.context.SetSubmitInitialConfig(context);
			objgamexternalauthenticationwebservice.initialize();
			// Submit is handed executePrivateCatch and the new instance as its state object, so
			// the authentication reads and writes the new instance's fields.
			Submit( executePrivateCatch,objgamexternalauthenticationwebservice);
			aP3_LoginTmpPar=this.AV35LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV14GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV41ValidRequiredDataPar;
			aP6_User=this.AV40User;
			aP7_Session=this.AV38Session;
			aP8_RedirToURL=this.AV37RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV15GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV12Errors;
		}

		/// <summary>
		/// stateInfo must be an instance of this class. Any exception is written to the event log
		/// and then rethrown with a bare throw, which keeps the original stack trace.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamexternalauthenticationwebservice)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// The general settings are loaded into AV16GAMGeneralSettingSDT before anything else
			// runs, including the start trace.
			new gamgetgamgeneralsetting(context ).execute( out  AV16GAMGeneralSettingSDT) ;
			// Every GAMTrace message in this class is written only when the cache repository's
			// Enabletracing value is positive; at zero or below nothing is logged.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				 context.StatusMessage( "GAMTrace-==+++GAMExternalAuthenticationWebService ====== START ---") ;
				 // Str with width 4 and no decimals right-aligns the step number, so a step of 2
				 // is logged as three spaces followed by 2.
				 context.StatusMessage( "GAMTrace-Parm1:" + StringUtil.Str( (decimal)(AV13GAMAuthenticationStep), 4, 0)) ;
				 // The private encryption key is blanked only while the cache repository and the
				 // authentication type are serialized for the trace, then put back, so the key never
				 // reaches the status log but the call below still uses it.
				 string traceEncryptKey = AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey;
				 AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey = "";
				 try
				 {
					 context.StatusMessage( "GAMTrace-Parm2:" + AV9CacheRepository.ToJSonString(false, true)) ;
					 context.StatusMessage( "GAMTrace-Parm3:" + AV8AuthenticationType.ToJSonString(false, true)) ;
				 }
				 finally
				 {
					 AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey = traceEncryptKey;
				 }
				 context.StatusMessage( "GAMTrace-Parm4:" + AV35LoginTmpPar.ToJSonString(false, true)) ;
				 // The password is held aside and blanked only while the input SDT is serialized
				 // for Parm5, then restored, because S121 and S131 read the real password from the
				 // same object afterwards.
				 string tracePassword = AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password;
				 AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password = "";
				 context.StatusMessage( "GAMTrace-Parm5:" + AV14GAMExternalAuthenticatinInputSDT.ToJSonString(false, true)) ;
				 AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password = tracePassword;
				 // The remaining parameters are logged exactly as received.
				 context.StatusMessage( "GAMTrace-Parm6:" + AV41ValidRequiredDataPar.ToJSonString(false, true)) ;
				 context.StatusMessage( "GAMTrace-Parm7:" + AV40User.ToJSonString(false, true)) ;
				 context.StatusMessage( "GAMTrace-Parm8:" + AV38Session.ToJSonString(false, true)) ;
			}
			AV36Now = DateTimeUtil.Now( context);
			// Any step value other than 2 skips straight to the closing trace and cleanup, so the
			// caller gets an empty redirect, an empty output record and no errors.
			if ( AV13GAMAuthenticationStep == 2 )
			{
				/* Execute user subroutine: 'USER AUTHENTICATE' */
				S111 ();
				// If a subroutine set returnInSub, cleanup still runs before leaving, but the
				// closing trace below is skipped.
				if (returnInSub)
				{
					cleanup();
					return;
				}
			}
			// The closing trace shows the output record, the redirect and the errors as they stand
			// after authentication.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				 context.StatusMessage( "GAMTrace-WebService GAMExternalAuthenticationOutput:" + AV15GAMExternalAuthenticationOutputSDT.ToJSonString(false, true)) ;
				 context.StatusMessage( "GAMTrace-WebService Redirect:" + AV37RedirToURL) ;
				 context.StatusMessage( "GAMTrace-WebService &Errors.:" + AV12Errors.ToJSonString( false)) ;
				 context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationWebService ====== END !!!") ;
			}
			// cleanup ends with ExitApp, so nothing should follow it in this method.
			cleanup();
		}

		/// <summary>
		/// Dispatches on the exact version string of the external web service. StrCmp must return 0
		/// for a match, so "GAM10" and "GAM20" select the two clients, and any other value,
		/// including an empty one, adds error 38 without calling out.
		/// </summary>
		protected void S111( )
		{
			/* 'USER AUTHENTICATE' Routine */
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				 context.StatusMessage( "GAMTrace-WebService ==UserAuthenticate ++++++") ;
			}
			if ( StringUtil.StrCmp(AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Version, "GAM10") == 0 )
			{
				/* Execute user subroutine: 'VALID USER PASSWORD WSGAM10' */
				S121 ();
				if (returnInSub) return;
			}
			else if ( StringUtil.StrCmp(AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Version, "GAM20") == 0 )
			{
				/* Execute user subroutine: 'VALID USER PASSWORD WSGAM20' */
				S131 ();
				if (returnInSub) return;
			}
			else
			{
				// Each error pairs a numeric code with the description that
				// gxdomaingamerrormessages gives for that same code.
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 38;
				AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
				AV12Errors.Add(AV11Error, 0);
			}
		}

		/// <summary>
		/// Calls the v10 login service and maps its reply. The location, resource name and
		/// credentials come from AV8AuthenticationType, and the result lands in AV40User, the
		/// output record's roles, or AV12Errors.
		/// </summary>
		protected void S121( )
		{
			/* 'VALID USER PASSWORD WSGAM10' Routine */
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				 context.StatusMessage( "GAMTrace-WebService ==ValidUserPasswordWSGAM10 ++++++") ;
			}
			// The SOAP location is fetched by its name and its fields are then overwritten from
			// the configured server, so those settings apply to this call.
			AV34Location = SoapParm.getlocation(context,"gamwslogin_v10") ;
			AV34Location.Host = StringUtil.Trim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Name);
			// A port of zero or below leaves the location's existing port unchanged.
			if ( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port > 0 )
			{
				AV34Location.Port = AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port;
			}
			// A trailing slash is always appended after trimming: a base URL of "app" becomes
			// "app/", and an empty one becomes "/".
			AV34Location.BaseUrl = StringUtil.Trim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Baseurl) + "/";
			AV34Location.Secure = AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Secureprotocol;
			// A positive timeout is narrowed to short; zero or below keeps the location's current
			// timeout.
			if ( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Timeout > 0 )
			{
				AV34Location.Timeout = (short)(AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Timeout);
			}
			AV34Location.CancelOnError = 2;
			// The resource name is built as package.name.extension, with empty parts left out. For
			// example, package "pkg", name "login" and extension "svc" give "pkg.login.svc", while
			// an empty package and extension give just "login".
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Package)) )
			{
				AV42WSExecute = "";
			}
			else
			{
				AV42WSExecute = StringUtil.Trim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Package) + ".";
			}
			AV42WSExecute = AV42WSExecute + StringUtil.Trim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Name);
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Extension)) )
			{
			}
			else
			{
				AV42WSExecute = AV42WSExecute + "." + StringUtil.Trim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Extension);
			}
			AV34Location.ResourceName = StringUtil.Trim( AV42WSExecute);
			AV22gamwslogin_v10LoginIn = new Sdtgamwslogin_v10GAMWSLoginInSDT(context);
			// A key that is empty or only blanks sends the username and password as given;
			// otherwise each is passed through Encrypt64 with the key before sending.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey)) )
			{
				AV22gamwslogin_v10LoginIn.gxTpr_Gamusrlogin = AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_username;
				AV22gamwslogin_v10LoginIn.gxTpr_Gamusrpwd = AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password;
			}
			else
			{
				AV22gamwslogin_v10LoginIn.gxTpr_Gamusrlogin = Encrypt64( AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_username, AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey);
				AV22gamwslogin_v10LoginIn.gxTpr_Gamusrpwd = Encrypt64( AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password, AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey);
			}
			AV23gamwslogin_v10LoginInPar = new Sdtgamwslogin_v10GAMWSLoginInAddParSDT(context);
			// Each initial property is copied by Id and Value into an extra-parameter entry,
			// walking the collection from 1 to Count; an empty collection sends no extra
			// parameters. The v10 request carries no Token.
			AV43GXV1 = 1;
			while ( AV43GXV1 <= AV14GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties.Count )
			{
				AV10CustomProperty = ((SdtPropertySDT)AV14GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties.Item(AV43GXV1));
				AV23gamwslogin_v10LoginInPar = new Sdtgamwslogin_v10GAMWSLoginInAddParSDT(context);
				AV23gamwslogin_v10LoginInPar.gxTpr_Gamaddparid = AV10CustomProperty.gxTpr_Id;
				AV23gamwslogin_v10LoginInPar.gxTpr_Gamaddparvalue = AV10CustomProperty.gxTpr_Value;
				AV22gamwslogin_v10LoginIn.gxTpr_Gamusraddpar.Add(AV23gamwslogin_v10LoginInPar, 0);
				AV43GXV1 = (int)(AV43GXV1+1);
			}
			// The output record takes the input's initial properties before the call, so they come
			// back to the caller whatever the service answers.
			AV15GAMExternalAuthenticationOutputSDT.gxTpr_Initial_properties = AV14GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties;
			// The reply is not checked for a transport failure here; the context's SOAP error code
			// is read right after the call instead.
			AV24gamwslogin_v10LoginOut = AV21gamwslogin_v10.execute( AV22gamwslogin_v10LoginIn);
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				 context.StatusMessage( "GAMTrace-WebService Response:" + AV24gamwslogin_v10LoginOut.ToJSonString(false, true)) ;
			}
			// A positive SOAP error code adds error 12 and the reply status is never examined. The
			// message is the code's description, then " - ", then the trimmed SOAP code, a colon
			// and the SOAP message; for example, SOAP code 5 adds " - 5:" before the message text.
			AV39SOAPErrorCode = context.GetSoapErr();
			if ( AV39SOAPErrorCode > 0 )
			{
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 12;
				AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code) + " - " + StringUtil.Trim( StringUtil.Str( (decimal)(AV39SOAPErrorCode), 6, 0)) + ":" + StringUtil.Trim( context.GetSoapErrMsg());
				AV12Errors.Add(AV11Error, 0);
			}
			else
			{
				// Status 1 is the only value that fills the user. Statuses 0, 2, 3 and 4 each add
				// one fixed error code, and any other value falls to the final branch.
				if ( AV24gamwslogin_v10LoginOut.gxTpr_Wsstatus == 0 )
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 40;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
				}
				else if ( AV24gamwslogin_v10LoginOut.gxTpr_Wsstatus == 1 )
				{
					// The service's user Code is stored as the user's Externalid. All four values
					// are trimmed before being stored.
					AV40User.gxTpr_Email = StringUtil.Trim( AV24gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Email);
					AV40User.gxTpr_Externalid = StringUtil.Trim( AV24gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Code);
					AV40User.gxTpr_Firstname = StringUtil.Trim( AV24gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Firstname);
					AV40User.gxTpr_Lastname = StringUtil.Trim( AV24gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Lastname);
					// Each role code is trimmed and cut to its first 100 characters (Substring is
					// 1-based here), so a 150-character code keeps only its first 100.
					AV44GXV2 = 1;
					while ( AV44GXV2 <= AV24gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Roles.Count )
					{
						AV32GAMWSLoginUserRoleV10 = ((Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem)AV24gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Roles.Item(AV44GXV2));
						AV15GAMExternalAuthenticationOutputSDT.gxTpr_External_roles.Add(StringUtil.Substring( StringUtil.Trim( AV32GAMWSLoginUserRoleV10.gxTpr_Rolecode), 1, 100), 0);
						AV44GXV2 = (int)(AV44GXV2+1);
					}
					if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
					{
						 context.StatusMessage( "GAMTrace-WebService &User:" + AV40User.ToJSonString(false, true)) ;
						 context.StatusMessage( "GAMTrace-WebService &Output:" + AV15GAMExternalAuthenticationOutputSDT.ToJSonString(false, true)) ;
					}
				}
				else if ( AV24gamwslogin_v10LoginOut.gxTpr_Wsstatus == 2 )
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 18;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
				}
				else if ( AV24gamwslogin_v10LoginOut.gxTpr_Wsstatus == 3 )
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 11;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
				}
				else if ( AV24gamwslogin_v10LoginOut.gxTpr_Wsstatus == 4 )
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 9;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
				}
				else
				{
					// An unrecognised status still uses code 40, but its message is the status
					// number and the service's own message, for example "7: " followed by the
					// trimmed Wsmessage.
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 40;
					AV11Error.gxTpr_Message = StringUtil.Trim( StringUtil.Str( (decimal)(AV24gamwslogin_v10LoginOut.gxTpr_Wsstatus), 9, 0)) + ": " + StringUtil.Trim( AV24gamwslogin_v10LoginOut.gxTpr_Wsmessage);
					AV12Errors.Add(AV11Error, 0);
				}
			}
		}

		/// <summary>
		/// Calls the v20 login service. It builds the location and credentials the same way as
		/// S121, but it also sends each property's Token, takes application data from the reply and
		/// reads roles as plain strings. It also collects user properties and attributes into
		/// AV17GAMWS_v20LoginOutSDT and hands them to gamconvertwsattdynandprop_tousersdt.
		/// </summary>
		protected void S131( )
		{
			/* 'VALID USER PASSWORD WSGAM20' Routine */
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				 context.StatusMessage( "GAMTrace-WebService ==ValidUserPasswordWSGAM20 ++++++") ;
			}
			// The location is looked up under the v20 service name; its host, port, base URL,
			// timeout and resource name follow the same rules as in S121.
			AV34Location = SoapParm.getlocation(context,"gamwslogin_v20") ;
			AV34Location.Host = StringUtil.Trim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Name);
			if ( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port > 0 )
			{
				AV34Location.Port = AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port;
			}
			AV34Location.BaseUrl = StringUtil.Trim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Baseurl) + "/";
			AV34Location.Secure = AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Secureprotocol;
			if ( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Timeout > 0 )
			{
				AV34Location.Timeout = (short)(AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Timeout);
			}
			AV34Location.CancelOnError = 2;
			// The resource name is built with the same package.name.extension rule as the v10
			// call.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Package)) )
			{
				AV42WSExecute = "";
			}
			else
			{
				AV42WSExecute = StringUtil.Trim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Package) + ".";
			}
			AV42WSExecute = AV42WSExecute + StringUtil.Trim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Name);
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Extension)) )
			{
			}
			else
			{
				AV42WSExecute = AV42WSExecute + "." + StringUtil.Trim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Extension);
			}
			AV34Location.ResourceName = StringUtil.Trim( AV42WSExecute);
			AV30gamwslogin_v20LoginIn = new Sdtgamwslogin_v20GAMWSLoginInSDT(context);
			// Same plaintext-or-Encrypt64 choice as S121, but written into the Login and Password
			// fields of the v20 request.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey)) )
			{
				AV30gamwslogin_v20LoginIn.gxTpr_Login = AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_username;
				AV30gamwslogin_v20LoginIn.gxTpr_Password = AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password;
			}
			else
			{
				AV30gamwslogin_v20LoginIn.gxTpr_Login = Encrypt64( AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_username, AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey);
				AV30gamwslogin_v20LoginIn.gxTpr_Password = Encrypt64( AV14GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password, AV8AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey);
			}
			AV29gamwslogin_v20LoginCusPar = new Sdtgamwslogin_v20GAMWSLoginCusParSDT(context);
			// Unlike v10, each custom parameter also carries the property's Token and is added to
			// the Items of the request's Customparameters.
			AV45GXV3 = 1;
			while ( AV45GXV3 <= AV14GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties.Count )
			{
				AV10CustomProperty = ((SdtPropertySDT)AV14GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties.Item(AV45GXV3));
				AV29gamwslogin_v20LoginCusPar = new Sdtgamwslogin_v20GAMWSLoginCusParSDT(context);
				AV29gamwslogin_v20LoginCusPar.gxTpr_Id = AV10CustomProperty.gxTpr_Id;
				AV29gamwslogin_v20LoginCusPar.gxTpr_Token = AV10CustomProperty.gxTpr_Token;
				AV29gamwslogin_v20LoginCusPar.gxTpr_Value = AV10CustomProperty.gxTpr_Value;
				AV30gamwslogin_v20LoginIn.gxTpr_Customparameters.gxTpr_Items.Add(AV29gamwslogin_v20LoginCusPar, 0);
				AV45GXV3 = (int)(AV45GXV3+1);
			}
			// As in S121, the input's initial properties are placed on the output record before
			// the call.
			AV15GAMExternalAuthenticationOutputSDT.gxTpr_Initial_properties = AV14GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties;
			AV31gamwslogin_v20LoginOut = AV25gamwslogin_v20.execute( AV30gamwslogin_v20LoginIn);
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				 context.StatusMessage( "GAMTrace-WebService Response:" + AV31gamwslogin_v20LoginOut.ToJSonString(false, true)) ;
			}
			// Same SOAP error handling as S121: a positive code adds error 12 with the SOAP code
			// and message, and the reply is then ignored.
			AV39SOAPErrorCode = context.GetSoapErr();
			if ( AV39SOAPErrorCode > 0 )
			{
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 12;
				AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code) + " - " + StringUtil.Trim( StringUtil.Str( (decimal)(AV39SOAPErrorCode), 6, 0)) + ":" + StringUtil.Trim( context.GetSoapErrMsg());
				AV12Errors.Add(AV11Error, 0);
			}
			else
			{
				// Same status mapping as v10: only status 1 fills the user; 0, 2, 3 and 4 add
				// fixed codes, and anything else reaches the final branch.
				if ( AV31gamwslogin_v20LoginOut.gxTpr_Wsstatus == 0 )
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 40;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
				}
				else if ( AV31gamwslogin_v20LoginOut.gxTpr_Wsstatus == 1 )
				{
					AV40User.gxTpr_Email = StringUtil.Trim( AV31gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Email);
					AV40User.gxTpr_Externalid = StringUtil.Trim( AV31gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Code);
					AV40User.gxTpr_Firstname = StringUtil.Trim( AV31gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Firstname);
					AV40User.gxTpr_Lastname = StringUtil.Trim( AV31gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Lastname);
					// Application data is available only from the v20 reply and is stored trimmed
					// on the output record.
					AV15GAMExternalAuthenticationOutputSDT.gxTpr_Application_data = StringUtil.Trim( AV31gamwslogin_v20LoginOut.gxTpr_Applicationdata);
					AV46GXV4 = 1;
					while ( AV46GXV4 <= AV31gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Roles.Count )
					{
						// v20 roles are plain strings read with GetString, then trimmed and cut to
						// 100 characters like the v10 role codes.
						AV33GAMWSLoginUserRoleV20 = AV31gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Roles.GetString(AV46GXV4);
						AV15GAMExternalAuthenticationOutputSDT.gxTpr_External_roles.Add(StringUtil.Substring( StringUtil.Trim( AV33GAMWSLoginUserRoleV20), 1, 100), 0);
						AV46GXV4 = (int)(AV46GXV4+1);
					}
					// User properties are copied by Id and Value into AV17GAMWS_v20LoginOutSDT.
					// That object is created fresh by initialize, so it holds only this reply's
					// data.
					if ( AV31gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Properties.Count > 0 )
					{
						AV47GXV5 = 1;
						while ( AV47GXV5 <= AV31gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Properties.Count )
						{
							AV28gamwslogin_v20GAMWSLoginOutUserProp = ((Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT)AV31gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Properties.Item(AV47GXV5));
							AV20GAMWS_v20LoginOutUserPropSDT = new SdtGAMWS_v20LoginOutUserPropSDT(context);
							AV20GAMWS_v20LoginOutUserPropSDT.gxTpr_Id = AV28gamwslogin_v20GAMWSLoginOutUserProp.gxTpr_Id;
							AV20GAMWS_v20LoginOutUserPropSDT.gxTpr_Value = AV28gamwslogin_v20GAMWSLoginOutUserProp.gxTpr_Value;
							AV17GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Add(AV20GAMWS_v20LoginOutUserPropSDT, 0);
							AV47GXV5 = (int)(AV47GXV5+1);
						}
					}
					// Each attribute is copied with its Id, Value and multivalue flag into a new
					// attribute record added to the same intermediate object.
					if ( AV31gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Attributes.Count > 0 )
					{
						AV48GXV6 = 1;
						while ( AV48GXV6 <= AV31gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Attributes.Count )
						{
							AV26gamwslogin_v20GAMWSLoginOutUserAtt = ((Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT)AV31gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Attributes.Item(AV48GXV6));
							AV19GAMWS_v20LoginOutUserAttSDT = new SdtGAMWS_v20LoginOutUserAttSDT(context);
							AV19GAMWS_v20LoginOutUserAttSDT.gxTpr_Id = AV26gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Id;
							AV19GAMWS_v20LoginOutUserAttSDT.gxTpr_Value = AV26gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Value;
							AV19GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue = AV26gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Ismultivalue;
							// Multivalue entries are copied only when the flag is true; otherwise
							// the copied attribute keeps its flag as false and an empty multivalue
							// list.
							if ( AV26gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Ismultivalue )
							{
								AV49GXV7 = 1;
								while ( AV49GXV7 <= AV26gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Multivalues.Count )
								{
									AV27gamwslogin_v20GAMWSLoginOutUserAttMV = ((Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT)AV26gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Multivalues.Item(AV49GXV7));
									AV18GAMWS_v20LoginOutUserAttMVSDT = new SdtGAMWS_v20LoginOutUserAttMVSDT(context);
									AV18GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Id = AV27gamwslogin_v20GAMWSLoginOutUserAttMV.gxTpr_Id;
									AV18GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Value = AV27gamwslogin_v20GAMWSLoginOutUserAttMV.gxTpr_Value;
									AV19GAMWS_v20LoginOutUserAttSDT.gxTpr_Multivalues.Add(AV18GAMWS_v20LoginOutUserAttMVSDT, 0);
									AV49GXV7 = (int)(AV49GXV7+1);
								}
							}
							// The attribute is added only after its multivalues are filled, so the
							// intermediate object always holds complete attributes.
							AV17GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Add(AV19GAMWS_v20LoginOutUserAttSDT, 0);
							AV48GXV6 = (int)(AV48GXV6+1);
						}
					}
					// The conversion turns the collected properties and attributes into fields on
					// AV40User and the output record, both passed by ref. AV12Errors is an out
					// argument, so after this call it holds the collection the conversion returns.
					new gamconvertwsattdynandprop_tousersdt(context ).execute(  AV9CacheRepository,  AV17GAMWS_v20LoginOutSDT, ref  AV40User, ref  AV15GAMExternalAuthenticationOutputSDT, out  AV12Errors) ;
				}
				else if ( AV31gamwslogin_v20LoginOut.gxTpr_Wsstatus == 2 )
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 18;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
				}
				else if ( AV31gamwslogin_v20LoginOut.gxTpr_Wsstatus == 3 )
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 11;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
				}
				else if ( AV31gamwslogin_v20LoginOut.gxTpr_Wsstatus == 4 )
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 9;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
				}
				else
				{
					// For an unrecognised status, v20 reports only the trimmed service message,
					// without the status number that the v10 branch adds in front.
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 40;
					AV11Error.gxTpr_Message = StringUtil.Trim( AV31gamwslogin_v20LoginOut.gxTpr_Wsmessage);
					AV12Errors.Add(AV11Error, 0);
				}
			}
		}

		/// <summary>
		/// Closes cursors, closes connections only for a standalone instance, and then exits
		/// through ExitApp.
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
		/// No cursors are opened in this class, so there is nothing to close here.
		/// </summary>
		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Creates a fresh instance of every working object, including both SOAP clients, so
		/// nothing from an earlier call carries into this one. execute and executeSubmit call it
		/// after storing the inputs.
		/// </summary>
		public override void initialize( )
		{
			AV37RedirToURL = "";
			AV15GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
			AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV16GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
			AV36Now = (DateTime)(DateTime.MinValue);
			AV11Error = new SdtErrorSDT(context);
			AV34Location = new GxLocation();
			AV42WSExecute = "";
			AV22gamwslogin_v10LoginIn = new Sdtgamwslogin_v10GAMWSLoginInSDT(context);
			AV23gamwslogin_v10LoginInPar = new Sdtgamwslogin_v10GAMWSLoginInAddParSDT(context);
			AV10CustomProperty = new SdtPropertySDT(context);
			AV24gamwslogin_v10LoginOut = new Sdtgamwslogin_v10GAMWSLoginOutSDT(context);
			AV21gamwslogin_v10 = new Sdtgamwslogin_v10(context);
			AV32GAMWSLoginUserRoleV10 = new Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem(context);
			AV30gamwslogin_v20LoginIn = new Sdtgamwslogin_v20GAMWSLoginInSDT(context);
			AV29gamwslogin_v20LoginCusPar = new Sdtgamwslogin_v20GAMWSLoginCusParSDT(context);
			AV31gamwslogin_v20LoginOut = new Sdtgamwslogin_v20GAMWSLoginOutSDT(context);
			AV25gamwslogin_v20 = new Sdtgamwslogin_v20(context);
			AV33GAMWSLoginUserRoleV20 = "";
			AV28gamwslogin_v20GAMWSLoginOutUserProp = new Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT(context);
			AV20GAMWS_v20LoginOutUserPropSDT = new SdtGAMWS_v20LoginOutUserPropSDT(context);
			AV17GAMWS_v20LoginOutSDT = new SdtGAMWS_v20LoginOutSDT(context);
			AV26gamwslogin_v20GAMWSLoginOutUserAtt = new Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT(context);
			AV19GAMWS_v20LoginOutUserAttSDT = new SdtGAMWS_v20LoginOutUserAttSDT(context);
			AV27gamwslogin_v20GAMWSLoginOutUserAttMV = new Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT(context);
			AV18GAMWS_v20LoginOutUserAttMVSDT = new SdtGAMWS_v20LoginOutUserAttMVSDT(context);
		}

		/// <summary>
		/// Step selector; only the value 2 triggers authentication.
		/// </summary>
		private short AV13GAMAuthenticationStep ;
		/// <summary>
		/// AV43GXV1 through AV49GXV7 are 1-based indexes, each used by exactly one loop in S121 or
		/// S131.
		/// </summary>
		private int AV43GXV1 ;
		private int AV39SOAPErrorCode ;
		private int AV44GXV2 ;
		private int AV45GXV3 ;
		private int AV46GXV4 ;
		private int AV47GXV5 ;
		private int AV48GXV6 ;
		private int AV49GXV7 ;
		private string AV42WSExecute ;
		private string AV33GAMWSLoginUserRoleV20 ;
		private DateTime AV36Now ;
		/// <summary>
		/// Early-exit flag for the subroutines. Each subroutine resets it to false on entry, and
		/// callers check it after each call.
		/// </summary>
		private bool returnInSub ;
		private string AV37RedirToURL ;
		private Sdtgamwslogin_v10 AV21gamwslogin_v10 ;
		private Sdtgamwslogin_v20 AV25gamwslogin_v20 ;
		private SdtLoginTmpParSDT aP3_LoginTmpPar ;
		private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
		private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
		private SdtUserSDT aP6_User ;
		private SdtSessionSDT aP7_Session ;
		private string aP8_RedirToURL ;
		private SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ;
		private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
		private GxLocation AV34Location ;
		/// <summary>
		/// Errors collected during the call. The v20 conversion step can replace this collection,
		/// and its final value is what the caller receives.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> AV12Errors ;
		private SdtCacheRepository AV9CacheRepository ;
		/// <summary>
		/// Configuration of the external web service: version, server, port, base URL, timeout,
		/// package, name, extension and private encryption key.
		/// </summary>
		private SdtCacheRepository_Authentication AV8AuthenticationType ;
		private SdtPropertySDT AV10CustomProperty ;
		private SdtErrorSDT AV11Error ;
		private SdtGAMExternalAuthenticatinInputSDT AV14GAMExternalAuthenticatinInputSDT ;
		private SdtGAMExternalAuthenticationOutputSDT AV15GAMExternalAuthenticationOutputSDT ;
		private SdtGAMGeneralSettingSDT AV16GAMGeneralSettingSDT ;
		/// <summary>
		/// Intermediate v20 result that gathers user properties and attributes before they are
		/// converted onto the user and output record.
		/// </summary>
		private SdtGAMWS_v20LoginOutSDT AV17GAMWS_v20LoginOutSDT ;
		private SdtGAMWS_v20LoginOutUserPropSDT AV20GAMWS_v20LoginOutUserPropSDT ;
		private SdtGAMWS_v20LoginOutUserAttSDT AV19GAMWS_v20LoginOutUserAttSDT ;
		private SdtGAMWS_v20LoginOutUserAttMVSDT AV18GAMWS_v20LoginOutUserAttMVSDT ;
		private Sdtgamwslogin_v10GAMWSLoginOutSDT AV24gamwslogin_v10LoginOut ;
		private Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem AV32GAMWSLoginUserRoleV10 ;
		private Sdtgamwslogin_v10GAMWSLoginInSDT AV22gamwslogin_v10LoginIn ;
		private Sdtgamwslogin_v10GAMWSLoginInAddParSDT AV23gamwslogin_v10LoginInPar ;
		private Sdtgamwslogin_v20GAMWSLoginOutSDT AV31gamwslogin_v20LoginOut ;
		private Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT AV28gamwslogin_v20GAMWSLoginOutUserProp ;
		private Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT AV26gamwslogin_v20GAMWSLoginOutUserAtt ;
		private Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT AV27gamwslogin_v20GAMWSLoginOutUserAttMV ;
		private Sdtgamwslogin_v20GAMWSLoginInSDT AV30gamwslogin_v20LoginIn ;
		private Sdtgamwslogin_v20GAMWSLoginCusParSDT AV29gamwslogin_v20LoginCusPar ;
		private SdtLoginTmpParSDT AV35LoginTmpPar ;
		private SdtSessionSDT AV38Session ;
		private SdtUserSDT AV40User ;
		private SdtValidRequiredDataParSDT AV41ValidRequiredDataPar ;
	}

}
