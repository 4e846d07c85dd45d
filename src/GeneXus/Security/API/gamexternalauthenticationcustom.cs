/*
 * Authenticates a user through a custom external routine. On step 2 it builds a login request in
 * one of two JSON layouts, chosen by the configured version string "GAM10" or "GAM20". It then
 * calls a file, class and method named in the authentication settings through a dynamic call, and
 * maps the JSON reply onto the user record, the external roles and an error list. execute and
 * executeUdp do the work on the caller's instance, while executeSubmit runs it on a fresh instance
 * through Submit. Every path calls initialize, then executePrivate, which traces parameters when
 * enabled and dispatches to S111, and then cleanup. Login failures that the code detects are
 * returned as entries in the error collection rather than as exceptions.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamexternalauthenticationcustom : GXProcedure
	{
		/// <summary>
		/// Standalone entry: creates its own context and loads the data stores into it. IsMain is
		/// true, so cleanup closes this context's connections when the run ends.
		/// </summary>
		public gamexternalauthenticationcustom( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested entry: shares the caller's context. IsMain is false, so cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public gamexternalauthenticationcustom( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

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
			// Inputs are stored in fields before initialize runs. initialize resets only working
			// fields, never these inputs, so they survive the reset.
			this.AV16GAMAuthenticationStep = aP0_GAMAuthenticationStep;
			this.AV9CacheRepository = aP1_CacheRepository;
			this.AV8AuthenticationType = aP2_AuthenticationType;
			this.AV29LoginTmpPar = aP3_LoginTmpPar;
			this.AV17GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			this.AV38ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			this.AV37User = aP6_User;
			this.AV34Session = aP7_Session;
			this.AV31RedirToURL = "" ;
			this.AV18GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize creates new output, error and working objects, replacing the ones
			// assigned just above. The returned output and errors are therefore always fresh
			// objects from this run.
			initialize();
			executePrivate();
			// The by-ref parameters are written back from the fields. Any change made during the
			// run, such as user data filled from the external reply, reaches the caller.
			aP3_LoginTmpPar=this.AV29LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV17GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV38ValidRequiredDataPar;
			aP6_User=this.AV37User;
			aP7_Session=this.AV34Session;
			aP8_RedirToURL=this.AV31RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV18GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV14Errors;
		}

		/// <summary>
		/// Same as execute, but returns the error collection instead of exposing it as an out
		/// parameter. A caller can test its Count to see whether the login succeeded.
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
			return AV14Errors ;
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
			gamexternalauthenticationcustom objgamexternalauthenticationcustom;
			// A new instance is built with the parameterless constructor, so it owns its own
			// context. SetSubmitInitialConfig copies the needed settings from this caller's
			// context into it before initialize runs.
			objgamexternalauthenticationcustom = new gamexternalauthenticationcustom();
			objgamexternalauthenticationcustom.AV16GAMAuthenticationStep = aP0_GAMAuthenticationStep;
			objgamexternalauthenticationcustom.AV9CacheRepository = aP1_CacheRepository;
			objgamexternalauthenticationcustom.AV8AuthenticationType = aP2_AuthenticationType;
			objgamexternalauthenticationcustom.AV29LoginTmpPar = aP3_LoginTmpPar;
			objgamexternalauthenticationcustom.AV17GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			objgamexternalauthenticationcustom.AV38ValidRequiredDataPar = aP5_ValidRequiredDataPar;
			objgamexternalauthenticationcustom.AV37User = aP6_User;
			objgamexternalauthenticationcustom.AV34Session = aP7_Session;
			objgamexternalauthenticationcustom.AV31RedirToURL = "" ;
			objgamexternalauthenticationcustom.AV18GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			objgamexternalauthenticationcustom.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamexternalauthenticationcustom.context.SetSubmitInitialConfig(context);
			objgamexternalauthenticationcustom.initialize();
			// Submit runs executePrivateCatch with the new instance as its state object, so the
			// login runs on that instance rather than on this one.
			Submit( executePrivateCatch,objgamexternalauthenticationcustom);
			aP3_LoginTmpPar=this.AV29LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV17GAMExternalAuthenticatinInputSDT;
			aP5_ValidRequiredDataPar=this.AV38ValidRequiredDataPar;
			aP6_User=this.AV37User;
			aP7_Session=this.AV34Session;
			aP8_RedirToURL=this.AV31RedirToURL;
			aP9_GAMExternalAuthenticationOutputSDT=this.AV18GAMExternalAuthenticationOutputSDT;
			aP10_Errors=this.AV14Errors;
		}

		/// <summary>
		/// Any exception from the submitted run is first written to the event log, then rethrown so
		/// the failure is not swallowed.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamexternalauthenticationcustom)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Loads the general settings into AV20GAMGeneralSettingSDT before any step is handled.
			new gamgetgamgeneralsetting(context ).execute( out  AV20GAMGeneralSettingSDT) ;
			// Any positive Enabletracing value turns on tracing. Tracing writes every parameter as
			// JSON through StatusMessage, after masking the secrets.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMExternalAuthenticationCustom ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV16GAMAuthenticationStep), 4, 0));
				// The private encryption key is blanked while the authentication settings are
				// serialized. The finally block puts it back even if serialization throws, so S111
				// still sees the real key.
				string traceEncryptKey = AV8AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey;
				AV8AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey = "";
				try
				{
					context.StatusMessage( "GAMTrace-Parm2:"+AV9CacheRepository.ToJSonString(false, true));
					context.StatusMessage( "GAMTrace-Parm3:"+AV8AuthenticationType.ToJSonString(false, true));
				}
				finally
				{
					AV8AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey = traceEncryptKey;
				}
				context.StatusMessage( "GAMTrace-Parm4:"+AV29LoginTmpPar.ToJSonString(false, true));
				// The password is held in AV43ParmPassword while the input is logged, then
				// restored. The holding field is cleared afterwards so the password does not stay
				// in it.
				AV43ParmPassword = AV17GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password;
				AV17GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password = "";
				context.StatusMessage( "GAMTrace-Parm5:"+AV17GAMExternalAuthenticatinInputSDT.ToJSonString(false, true));
				AV17GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password = AV43ParmPassword;
				AV43ParmPassword = "";
				context.StatusMessage( "GAMTrace-Parm6:"+AV38ValidRequiredDataPar.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm7:"+AV37User.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm8:"+AV34Session.ToJSonString(false, true));
			}
			AV30Now = DateTimeUtil.Now( context);
			// Only step 2 performs the external login. Any other step value skips to the closing
			// trace and cleanup, so the outputs stay at the defaults set by initialize: an empty
			// redirect URL, an empty output object and no errors.
			if ( AV16GAMAuthenticationStep == 2 )
			{
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			// The closing trace logs the output, the redirect URL and the errors after any login
			// work, so a trace shows both what went in and what came out.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-Custom GAMExternalAuthenticationOutput:"+AV18GAMExternalAuthenticationOutputSDT.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Custom &RedirToURL:"+AV31RedirToURL);
				context.StatusMessage( "GAMTrace-Custom &Errors:"+AV14Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationCustom ====== END !!!");
			}
			cleanup();
		}

		/// <summary>
		/// Builds the request, makes the external call and interprets the reply. All results go
		/// into the shared fields: the output SDT, the user and the error collection. These are
		/// what execute hands back to the caller.
		/// </summary>
		protected void S111( )
		{
			/* 'USERAUTHENTICATE' Routine */
			returnInSub = false;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-Custom ==UserAuthenticate ++++++");
			}
			// The version string must match "GAM10" or "GAM20" exactly. Any other value adds error
			// 38 and skips the external call, because of the Errors.Count check further down.
			if ( StringUtil.StrCmp(AV8AuthenticationType.gxTpr_Custom.gxTpr_Version, "GAM10") == 0 )
			{
				AV21GAMWS_v10LoginInSDT = new SdtGAMWS_v10LoginInSDT(context);
				// The key counts as blank after a right trim, so a key made only of spaces sends
				// the username and password in plain text. Any other key encrypts both with
				// Encrypt64 under that key.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey)) )
				{
					AV21GAMWS_v10LoginInSDT.gxTpr_Gamusrlogin = AV17GAMExternalAuthenticatinInputSDT.gxTpr_Parm_username;
					AV21GAMWS_v10LoginInSDT.gxTpr_Gamusrpwd = AV17GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password;
				}
				else
				{
					AV21GAMWS_v10LoginInSDT.gxTpr_Gamusrlogin = Encrypt64( AV17GAMExternalAuthenticatinInputSDT.gxTpr_Parm_username, AV8AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey);
					AV21GAMWS_v10LoginInSDT.gxTpr_Gamusrpwd = Encrypt64( AV17GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password, AV8AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey);
				}
				AV23GAMWS_v10UsrPwdValAddParSDT = new SdtGAMWS_v10UsrPwdValAddParSDT(context);
				AV39GXV1 = 1;
				// Item is indexed from 1, so the loop runs from 1 to Count inclusive. An empty
				// property collection adds no parameters. Each property becomes a new id/value
				// parameter on the v10 request.
				while ( AV39GXV1 <= AV17GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties.Count )
				{
					AV11CustomProperty = ((SdtPropertySDT)AV17GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties.Item(AV39GXV1));
					AV23GAMWS_v10UsrPwdValAddParSDT = new SdtGAMWS_v10UsrPwdValAddParSDT(context);
					AV23GAMWS_v10UsrPwdValAddParSDT.gxTpr_Gamaddparid = AV11CustomProperty.gxTpr_Id;
					AV23GAMWS_v10UsrPwdValAddParSDT.gxTpr_Gamaddparvalue = AV11CustomProperty.gxTpr_Value;
					AV21GAMWS_v10LoginInSDT.gxTpr_Gamusraddpar.Add(AV23GAMWS_v10UsrPwdValAddParSDT, 0);
					AV39GXV1 = (int)(AV39GXV1+1);
				}
				// The caller's initial properties are handed on to the output unchanged, for both
				// versions.
				AV18GAMExternalAuthenticationOutputSDT.gxTpr_Initial_properties = AV17GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties;
				// The request object is serialized to JSON. This string is the only input the
				// external method receives.
				AV35StrInput = AV21GAMWS_v10LoginInSDT.ToJSonString(false, true);
			}
			else if ( StringUtil.StrCmp(AV8AuthenticationType.gxTpr_Custom.gxTpr_Version, "GAM20") == 0 )
			{
				AV25GAMWS_v20LoginInSDT = new SdtGAMWS_v20LoginInSDT(context);
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey)) )
				{
					AV25GAMWS_v20LoginInSDT.gxTpr_Login = AV17GAMExternalAuthenticatinInputSDT.gxTpr_Parm_username;
					AV25GAMWS_v20LoginInSDT.gxTpr_Password = AV17GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password;
				}
				else
				{
					AV25GAMWS_v20LoginInSDT.gxTpr_Login = Encrypt64( AV17GAMExternalAuthenticatinInputSDT.gxTpr_Parm_username, AV8AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey);
					AV25GAMWS_v20LoginInSDT.gxTpr_Password = Encrypt64( AV17GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password, AV8AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey);
				}
				AV24GAMWS_v20LoginCusParSDT = new SdtGAMWS_v20LoginCusParSDT(context);
				AV40GXV2 = 1;
				// Same 1-based walk as the v10 loop, but the v20 custom parameter also carries the
				// property's Token, as well as its Id and Value.
				while ( AV40GXV2 <= AV17GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties.Count )
				{
					AV11CustomProperty = ((SdtPropertySDT)AV17GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties.Item(AV40GXV2));
					AV24GAMWS_v20LoginCusParSDT = new SdtGAMWS_v20LoginCusParSDT(context);
					AV24GAMWS_v20LoginCusParSDT.gxTpr_Id = AV11CustomProperty.gxTpr_Id;
					AV24GAMWS_v20LoginCusParSDT.gxTpr_Token = AV11CustomProperty.gxTpr_Token;
					AV24GAMWS_v20LoginCusParSDT.gxTpr_Value = AV11CustomProperty.gxTpr_Value;
					AV25GAMWS_v20LoginInSDT.gxTpr_Customparameters.Add(AV24GAMWS_v20LoginCusParSDT, 0);
					AV40GXV2 = (int)(AV40GXV2+1);
				}
				AV18GAMExternalAuthenticationOutputSDT.gxTpr_Initial_properties = AV17GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties;
				AV35StrInput = AV25GAMWS_v20LoginInSDT.ToJSonString(false, true);
			}
			else
			{
				AV13Error = new SdtErrorSDT(context);
				AV13Error.gxTpr_Code = 38;
				AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV13Error.gxTpr_Code);
				AV14Errors.Add(AV13Error, 0);
			}
			// The external call is made only when no error has been recorded so far. That is only
			// when the version matched one of the two layouts.
			if ( AV14Errors.Count == 0 )
			{
				// The full class name is the trimmed package, a dot, then the trimmed class name.
				// For example, package "pkg" and class "Login" give "pkg.Login", while a blank
				// package gives just "Login".
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8AuthenticationType.gxTpr_Custom.gxTpr_Package)) )
				{
					AV10ClassName = "";
				}
				else
				{
					AV10ClassName = StringUtil.Trim( AV8AuthenticationType.gxTpr_Custom.gxTpr_Package)+".";
				}
				AV10ClassName += StringUtil.Trim( AV8AuthenticationType.gxTpr_Custom.gxTpr_Classname);
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-Custom Call external object - File: "+StringUtil.Trim( AV8AuthenticationType.gxTpr_Custom.gxTpr_Filename));
					context.StatusMessage( "GAMTrace-Custom Call external object - ClassName: "+StringUtil.Trim( AV10ClassName));
					context.StatusMessage( "GAMTrace-Custom Call external object - Method: "+StringUtil.Trim( AV8AuthenticationType.gxTpr_Custom.gxTpr_Method));
					context.StatusMessage( "GAMTrace-Custom Call external object - Input length:"+StringUtil.Str( (decimal)(StringUtil.Len( AV35StrInput)), 10, 0));
				}
				// DynamicCall.execute reports success as a bool and returns the method's reply
				// string in AV36StrOutput. The false argument is passed through unchanged; its
				// effect is decided inside SdtDynamicCall.
				AV15ExecuteOK = AV12DynamicCall.execute(  StringUtil.Trim( AV8AuthenticationType.gxTpr_Custom.gxTpr_Filename),  StringUtil.Trim( AV10ClassName),  false,  StringUtil.Trim( AV8AuthenticationType.gxTpr_Custom.gxTpr_Method),  AV35StrInput, out  AV36StrOutput);
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-Custom Call external object - Output:"+AV36StrOutput);
				}
				// A successful call with a blank reply still fails: it adds error 12 with no extra
				// text.
				if ( AV15ExecuteOK )
				{
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV36StrOutput)) )
					{
						if ( StringUtil.StrCmp(AV8AuthenticationType.gxTpr_Custom.gxTpr_Version, "GAM10") == 0 )
						{
							// The reply is parsed with the same version string that chose the
							// request layout, so a v10 request is always read as a v10 reply.
							AV22GAMWS_v10LoginOutSDT.FromJSonString(AV36StrOutput, null);
							if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
							{
								context.StatusMessage( "GAMTrace-Custom Response:"+AV22GAMWS_v10LoginOutSDT.ToJSonString(false, true));
							}
							// Wsstatus 1 is the only success value. 0 adds error 40; 2, 3 and 4
							// add errors 18, 11 and 9; any other status adds code 40 with the
							// service's own trimmed Wsmessage as the text.
							if ( AV22GAMWS_v10LoginOutSDT.gxTpr_Wsstatus == 0 )
							{
								AV13Error = new SdtErrorSDT(context);
								AV13Error.gxTpr_Code = 40;
								AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV13Error.gxTpr_Code);
								AV14Errors.Add(AV13Error, 0);
							}
							else if ( AV22GAMWS_v10LoginOutSDT.gxTpr_Wsstatus == 1 )
							{
								// Each user field is trimmed before being copied. The external
								// Code becomes the user's Externalid.
								AV37User.gxTpr_Email = StringUtil.Trim( AV22GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Email);
								AV37User.gxTpr_Externalid = StringUtil.Trim( AV22GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Code);
								AV37User.gxTpr_Firstname = StringUtil.Trim( AV22GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Firstname);
								AV37User.gxTpr_Lastname = StringUtil.Trim( AV22GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Lastname);
								if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
								{
									context.StatusMessage( "GAMTrace-Custom User.Roles:"+AV22GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Roles.ToJSonString(false));
								}
								AV41GXV3 = 1;
								// Each v10 role item contributes its Rolecode, trimmed and cut to
								// its first 100 characters by a 1-based Substring. A 120-character
								// role code keeps only characters 1 to 100.
								while ( AV41GXV3 <= AV22GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Roles.Count )
								{
									AV33Role_Txt_v10 = ((SdtGAMWS_v10LoginOutUserSDT_RoleItem)AV22GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Roles.Item(AV41GXV3));
									AV32Role_Txt = AV33Role_Txt_v10.gxTpr_Rolecode;
									AV18GAMExternalAuthenticationOutputSDT.gxTpr_External_roles.Add(StringUtil.Substring( StringUtil.Trim( AV32Role_Txt), 1, 100), 0);
									AV41GXV3 = (int)(AV41GXV3+1);
								}
								if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
								{
									context.StatusMessage( "GAMTrace-Custom &User:"+AV37User.ToJSonString(false, true));
									context.StatusMessage( "GAMTrace-Custom &Output:"+AV18GAMExternalAuthenticationOutputSDT.ToJSonString(false, true));
								}
							}
							else if ( AV22GAMWS_v10LoginOutSDT.gxTpr_Wsstatus == 2 )
							{
								AV13Error = new SdtErrorSDT(context);
								AV13Error.gxTpr_Code = 18;
								AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV13Error.gxTpr_Code);
								AV14Errors.Add(AV13Error, 0);
							}
							else if ( AV22GAMWS_v10LoginOutSDT.gxTpr_Wsstatus == 3 )
							{
								AV13Error = new SdtErrorSDT(context);
								AV13Error.gxTpr_Code = 11;
								AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV13Error.gxTpr_Code);
								AV14Errors.Add(AV13Error, 0);
							}
							else if ( AV22GAMWS_v10LoginOutSDT.gxTpr_Wsstatus == 4 )
							{
								AV13Error = new SdtErrorSDT(context);
								AV13Error.gxTpr_Code = 9;
								AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV13Error.gxTpr_Code);
								AV14Errors.Add(AV13Error, 0);
							}
							else
							{
								AV13Error = new SdtErrorSDT(context);
								AV13Error.gxTpr_Code = 40;
								AV13Error.gxTpr_Message = StringUtil.Trim( AV22GAMWS_v10LoginOutSDT.gxTpr_Wsmessage);
								AV14Errors.Add(AV13Error, 0);
							}
						}
						else if ( StringUtil.StrCmp(AV8AuthenticationType.gxTpr_Custom.gxTpr_Version, "GAM20") == 0 )
						{
							AV26GAMWS_v20LoginOutSDT.FromJSonString(AV36StrOutput, null);
							if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
							{
								context.StatusMessage( "GAMTrace-Custom Response:"+AV26GAMWS_v20LoginOutSDT.ToJSonString(false, true));
							}
							if ( AV26GAMWS_v20LoginOutSDT.gxTpr_Wsstatus == 0 )
							{
								AV13Error = new SdtErrorSDT(context);
								AV13Error.gxTpr_Code = 40;
								AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV13Error.gxTpr_Code);
								AV14Errors.Add(AV13Error, 0);
							}
							else if ( AV26GAMWS_v20LoginOutSDT.gxTpr_Wsstatus == 1 )
							{
								AV37User.gxTpr_Email = StringUtil.Trim( AV26GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Email);
								AV37User.gxTpr_Externalid = StringUtil.Trim( AV26GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Code);
								AV37User.gxTpr_Firstname = StringUtil.Trim( AV26GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Firstname);
								AV37User.gxTpr_Lastname = StringUtil.Trim( AV26GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Lastname);
								// Only the v20 reply carries application data, and it is copied
								// trimmed to the output.
								AV18GAMExternalAuthenticationOutputSDT.gxTpr_Application_data = StringUtil.Trim( AV26GAMWS_v20LoginOutSDT.gxTpr_Applicationdata);
								AV42GXV4 = 1;
								while ( AV42GXV4 <= AV26GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Roles.Count )
								{
									// v20 roles arrive as plain strings. They are trimmed and cut
									// to 100 characters just like the v10 role codes.
									AV28GAMWSLoginUserRoleV20 = ((string)AV26GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Roles.Item(AV42GXV4));
									AV18GAMExternalAuthenticationOutputSDT.gxTpr_External_roles.Add(StringUtil.Substring( StringUtil.Trim( AV28GAMWSLoginUserRoleV20), 1, 100), 0);
									AV42GXV4 = (int)(AV42GXV4+1);
								}
								// Errors is an out argument here, so the collection built so far
								// is replaced by the one the converter returns. The converter also
								// receives the user and the output by ref, so it can add to both.
								new gamconvertwsattdynandprop_tousersdt(context ).execute( AV9CacheRepository, AV26GAMWS_v20LoginOutSDT, ref  AV37User, ref  AV18GAMExternalAuthenticationOutputSDT, out  AV14Errors) ;
							}
							else if ( AV26GAMWS_v20LoginOutSDT.gxTpr_Wsstatus == 2 )
							{
								AV13Error = new SdtErrorSDT(context);
								AV13Error.gxTpr_Code = 18;
								AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV13Error.gxTpr_Code);
								AV14Errors.Add(AV13Error, 0);
							}
							else if ( AV26GAMWS_v20LoginOutSDT.gxTpr_Wsstatus == 3 )
							{
								AV13Error = new SdtErrorSDT(context);
								AV13Error.gxTpr_Code = 11;
								AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV13Error.gxTpr_Code);
								AV14Errors.Add(AV13Error, 0);
							}
							else if ( AV26GAMWS_v20LoginOutSDT.gxTpr_Wsstatus == 4 )
							{
								AV13Error = new SdtErrorSDT(context);
								AV13Error.gxTpr_Code = 9;
								AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV13Error.gxTpr_Code);
								AV14Errors.Add(AV13Error, 0);
							}
							else
							{
								AV13Error = new SdtErrorSDT(context);
								AV13Error.gxTpr_Code = 40;
								AV13Error.gxTpr_Message = StringUtil.Trim( AV26GAMWS_v20LoginOutSDT.gxTpr_Wsmessage);
								AV14Errors.Add(AV13Error, 0);
							}
						}
						else
						{
							// Adds error 38 when the configured version string is neither "GAM10"
							// nor "GAM20".
							AV13Error = new SdtErrorSDT(context);
							AV13Error.gxTpr_Code = 38;
							AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV13Error.gxTpr_Code);
							AV14Errors.Add(AV13Error, 0);
						}
					}
					else
					{
						AV13Error = new SdtErrorSDT(context);
						AV13Error.gxTpr_Code = 12;
						AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV13Error.gxTpr_Code);
						AV14Errors.Add(AV13Error, 0);
					}
				}
				else
				{
					// On a failed call, the reply string is parsed as an external error object.
					// Its trimmed Error text is added in parentheses after the code 12 message,
					// for example "<message>(timeout)".
					AV19GAMExternalError.FromJSonString(AV36StrOutput, null);
					if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-Call external object - Errors:("+StringUtil.Trim( AV19GAMExternalError.gxTpr_Error)+")");
					}
					AV13Error = new SdtErrorSDT(context);
					AV13Error.gxTpr_Code = 12;
					AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV13Error.gxTpr_Code)+"("+StringUtil.Trim( AV19GAMExternalError.gxTpr_Error)+")";
					AV14Errors.Add(AV13Error, 0);
				}
			}
		}

		/// <summary>
		/// Cleanup closes the connections only for a standalone run, because a nested run shares
		/// them with its caller. ExitApp then ends the run.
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
		/// Resets every working field to an empty string or a new object bound to the current
		/// context. The inputs set by execute or executeSubmit are left as they are.
		/// </summary>
		public override void initialize( )
		{
			AV31RedirToURL = "";
			AV18GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
			AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV20GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
			// AV30Now starts at DateTime.MinValue until executePrivate sets it from the context
			// clock.
			AV30Now = (DateTime)(DateTime.MinValue);
			AV21GAMWS_v10LoginInSDT = new SdtGAMWS_v10LoginInSDT(context);
			AV23GAMWS_v10UsrPwdValAddParSDT = new SdtGAMWS_v10UsrPwdValAddParSDT(context);
			AV11CustomProperty = new SdtPropertySDT(context);
			AV35StrInput = "";
			AV25GAMWS_v20LoginInSDT = new SdtGAMWS_v20LoginInSDT(context);
			AV24GAMWS_v20LoginCusParSDT = new SdtGAMWS_v20LoginCusParSDT(context);
			AV13Error = new SdtErrorSDT(context);
			AV10ClassName = "";
			AV36StrOutput = "";
			// AV12DynamicCall is created here once per run and used in S111 for the call into the
			// external class.
			AV12DynamicCall = new SdtDynamicCall(context);
			AV22GAMWS_v10LoginOutSDT = new SdtGAMWS_v10LoginOutSDT(context);
			AV27gamwslogin_v10LoginOut = new Sdtgamwslogin_v10GAMWSLoginOutSDT(context);
			AV33Role_Txt_v10 = new SdtGAMWS_v10LoginOutUserSDT_RoleItem(context);
			AV32Role_Txt = "";
			AV26GAMWS_v20LoginOutSDT = new SdtGAMWS_v20LoginOutSDT(context);
			AV28GAMWSLoginUserRoleV20 = "";
			AV19GAMExternalError = new SdtGAMExternalErrorSDT(context);
			AV43ParmPassword = "";
		}

		private short AV16GAMAuthenticationStep ;
		private int AV39GXV1 ;
		private int AV40GXV2 ;
		private int AV41GXV3 ;
		private int AV42GXV4 ;
		private String AV35StrInput ;
		private String AV10ClassName ;
		private String AV36StrOutput ;
		private String AV28GAMWSLoginUserRoleV20 ;
		private String AV43ParmPassword ;
		private DateTime AV30Now ;
		/// <summary>
		/// Set to false at the start of S111. executePrivate checks it after S111 to decide whether
		/// to stop early.
		/// </summary>
		private bool returnInSub ;
		/// <summary>
		/// Holds the bool result of the dynamic call. It chooses between parsing a login reply and
		/// parsing an external error.
		/// </summary>
		private bool AV15ExecuteOK ;
		private String AV31RedirToURL ;
		private String AV32Role_Txt ;
		private SdtDynamicCall AV12DynamicCall ;
		private Sdtgamwslogin_v10GAMWSLoginOutSDT AV27gamwslogin_v10LoginOut ;
		private SdtLoginTmpParSDT aP3_LoginTmpPar ;
		private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
		private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
		private SdtUserSDT aP6_User ;
		private SdtSessionSDT aP7_Session ;
		private String aP8_RedirToURL ;
		private SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ;
		private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
		/// <summary>
		/// The error collection the procedure returns. An empty collection after step 2 means the
		/// external login succeeded.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> AV14Errors ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtCacheRepository_Authentication AV8AuthenticationType ;
		private SdtPropertySDT AV11CustomProperty ;
		private SdtErrorSDT AV13Error ;
		private SdtGAMExternalAuthenticatinInputSDT AV17GAMExternalAuthenticatinInputSDT ;
		private SdtGAMExternalAuthenticationOutputSDT AV18GAMExternalAuthenticationOutputSDT ;
		private SdtGAMExternalErrorSDT AV19GAMExternalError ;
		private SdtGAMGeneralSettingSDT AV20GAMGeneralSettingSDT ;
		private SdtGAMWS_v10LoginInSDT AV21GAMWS_v10LoginInSDT ;
		private SdtGAMWS_v10UsrPwdValAddParSDT AV23GAMWS_v10UsrPwdValAddParSDT ;
		private SdtGAMWS_v10LoginOutSDT AV22GAMWS_v10LoginOutSDT ;
		private SdtGAMWS_v10LoginOutUserSDT_RoleItem AV33Role_Txt_v10 ;
		private SdtGAMWS_v20LoginCusParSDT AV24GAMWS_v20LoginCusParSDT ;
		private SdtGAMWS_v20LoginInSDT AV25GAMWS_v20LoginInSDT ;
		private SdtGAMWS_v20LoginOutSDT AV26GAMWS_v20LoginOutSDT ;
		private SdtLoginTmpParSDT AV29LoginTmpPar ;
		private SdtSessionSDT AV34Session ;
		private SdtUserSDT AV37User ;
		private SdtValidRequiredDataParSDT AV38ValidRequiredDataPar ;
	}
}
