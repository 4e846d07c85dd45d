/*
 * Authenticates a user name and password against an externally configured login, either a SOAP web
 * service (S181) or a dynamically invoked class (S201). Both routines build a request from
 * AV66UserName and AV70UserPassword, which go through Encrypt64 when a private key is configured,
 * and add the custom parameters from AV114GAMAuthenticationLoginPar. They then run the call and
 * map the returned status onto SdtErrorSDT entries in the shared AV22Errors collection. Only a
 * successful status fills AV161GAMWS_v20LoginOutSDT, and S191 is then called only while AV22Errors
 * is still empty; if returnInSub is set, the calling routine returns at once. Settings come from
 * AV11AuthenticationType, and trace output is controlled by AV14CacheRepository.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Utils;
using System.IO;
using GeneXus.Procedure;
namespace Jalnora.Security.API
{
	public partial class gamauthenticationlogin : GeneXus.Procedure.GXProcedure
	{
		/// <summary>
		/// Calls the SOAP login service configured under Externalwebservice: it builds the endpoint
		/// and fills the request, executes it, and then turns either a SOAP fault or the returned
		/// status into AV22Errors entries or a normalized user in AV161GAMWS_v20LoginOutSDT.
		/// </summary>
		protected void S181( )
		{
			// Any positive Enabletracing value turns on these trace messages; zero or a negative
			// value leaves only the normal flow.
			if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==ValidUserPasswordWSGAM20 ++++++");
			}
			// Starts from the location registered for the service, then overrides its host, port,
			// base URL, security flag and timeout from the configuration.
			AV86Location = SoapParm.getlocation(context, context.GetMessage( "gamwslogin_v20", ""));
			AV86Location.Host = StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Name);
			// Port and timeout are overridden only when configured above zero, so a zero keeps
			// whatever the registered location already holds.
			if ( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port > 0 )
			{
				AV86Location.Port = AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port;
			}
			// A trailing slash is always appended, e.g. base URL "auth" becomes "auth/", and an
			// empty base URL gives "/".
			AV86Location.BaseUrl = StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Baseurl) + "/";
			AV86Location.Secure = AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Secureprotocol;
			if ( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Timeout > 0 )
			{
				// Narrowed to short, so a configured timeout above 32767 does not fit this field.
				AV86Location.Timeout = (short)(AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Timeout);
			}
			AV86Location.CancelOnError = 2;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Package)) )
			{
				AV73WSExecute = "";
			}
			else
			{
				// The resource name joins an optional package, the name and an optional extension
				// with dots, e.g. package "ws", name "login" and extension "svc" give
				// "ws.login.svc"; with no package and no extension it is just "login".
				AV73WSExecute = StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Package) + ".";
			}
			AV73WSExecute += StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Name);
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Extension)) )
			{
			}
			else
			{
				AV73WSExecute = AV73WSExecute + "." + StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Extension);
			}
			// Trimmed once more so that no leading or trailing space reaches the resource name.
			AV86Location.ResourceName = StringUtil.Trim( AV73WSExecute);
			AV139gamwslogin_v20LoginIn = new Sdtgamwslogin_v20GAMWSLoginInSDT(context);
			// Without a private key the login and password go as entered; with one, both are
			// passed through Encrypt64 using that same key.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey)) )
			{
				AV139gamwslogin_v20LoginIn.gxTpr_Login = AV66UserName;
				AV139gamwslogin_v20LoginIn.gxTpr_Password = AV70UserPassword;
			}
			else
			{
				AV139gamwslogin_v20LoginIn.gxTpr_Login = Encrypt64( AV66UserName, AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey);
				AV139gamwslogin_v20LoginIn.gxTpr_Password = Encrypt64( AV70UserPassword, AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey);
			}
			AV138gamwslogin_v20LoginCusPar = new Sdtgamwslogin_v20GAMWSLoginCusParSDT(context);
			AV224GXV3 = 1;
			// Collection indexes are 1-based, so the loop runs from 1 to Count inclusive. A new
			// parameter object is made on each pass rather than one object being reused with its
			// fields overwritten.
			while ( AV224GXV3 <= AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Count )
			{
				AV142Property = ((SdtPropertySDT)AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Item(AV224GXV3));
				AV138gamwslogin_v20LoginCusPar = new Sdtgamwslogin_v20GAMWSLoginCusParSDT(context);
				AV138gamwslogin_v20LoginCusPar.gxTpr_Id = AV142Property.gxTpr_Id;
				AV138gamwslogin_v20LoginCusPar.gxTpr_Token = AV142Property.gxTpr_Token;
				AV138gamwslogin_v20LoginCusPar.gxTpr_Value = AV142Property.gxTpr_Value;
				AV139gamwslogin_v20LoginIn.gxTpr_Customparameters.gxTpr_Items.Add(AV138gamwslogin_v20LoginCusPar, 0);
				AV224GXV3 = (int)(AV224GXV3+1);
			}
			// Executes the request. The output is examined only if the context reports no SOAP
			// error afterwards.
			AV140gamwslogin_v20LoginOut = AV135gamwslogin_v20.execute(AV139gamwslogin_v20LoginIn);
			if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&gamwslogin_v20LoginOut:" + AV140gamwslogin_v20LoginOut.ToJSonString(false));
			}
			// A positive SOAP error code takes precedence over the returned status. Code 12 is
			// recorded together with the number and the SOAP message, e.g. fault 5 with message
			// "x" yields "<description> - 5:x".
			AV90SOAPErrorCode = context.GetSoapErr();
			if ( AV90SOAPErrorCode > 0 )
			{
				AV21Error = new SdtErrorSDT(context);
				AV21Error.gxTpr_Code = 12;
				AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code) + " - " + StringUtil.Trim( StringUtil.Str( (decimal)(AV90SOAPErrorCode), 6, 0)) + ":" + StringUtil.Trim( context.GetSoapErrMsg());
				AV22Errors.Add(AV21Error, 0);
			}
			else
			{
				// Status 1 is the only branch that fills the user result and can reach S191.
				// Statuses 0, 2, 3 and 4 each map to a fixed error code, and any other value falls
				// to the final branch.
				if ( AV140gamwslogin_v20LoginOut.gxTpr_Wsstatus == 0 )
				{
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 40;
					AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
					AV22Errors.Add(AV21Error, 0);
				}
				else if ( AV140gamwslogin_v20LoginOut.gxTpr_Wsstatus == 1 )
				{
					AV161GAMWS_v20LoginOutSDT = new SdtGAMWS_v20LoginOutSDT(context);
					AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Email = AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Email;
					// The user code is lowercased and then trimmed, e.g. " ABC12 " becomes
					// "abc12".
					AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Code = StringUtil.Trim( StringUtil.Lower( AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Code));
					AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Firstname = AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Firstname;
					AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Lastname = AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Lastname;
					AV161GAMWS_v20LoginOutSDT.gxTpr_Applicationdata = AV140gamwslogin_v20LoginOut.gxTpr_Applicationdata;
					AV225GXV4 = 1;
					while ( AV225GXV4 <= AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Roles.Count )
					{
						AV153GAMWSLoginUserRoleV20 = ((string)AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Roles.GetString(AV225GXV4));
						// Each role is trimmed and cut to its first 100 characters (Substring
						// counts from 1 here), so a 120-character role keeps 100.
						AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Roles.Add(StringUtil.Substring( StringUtil.Trim( AV153GAMWSLoginUserRoleV20), 1, 100), 0);
						AV225GXV4 = (int)(AV225GXV4+1);
					}
					if ( AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Properties.Count > 0 )
					{
						AV226GXV5 = 1;
						while ( AV226GXV5 <= AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Properties.Count )
						{
							AV137gamwslogin_v20GAMWSLoginOutUserProp = ((Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT)AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Properties.Item(AV226GXV5));
							AV155GAMWS_v20LoginOutUserPropSDT = new SdtGAMWS_v20LoginOutUserPropSDT(context);
							AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id = AV137gamwslogin_v20GAMWSLoginOutUserProp.gxTpr_Id;
							AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value = AV137gamwslogin_v20GAMWSLoginOutUserProp.gxTpr_Value;
							AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Add(AV155GAMWS_v20LoginOutUserPropSDT, 0);
							AV226GXV5 = (int)(AV226GXV5+1);
						}
					}
					// Each attribute is copied with its Id, Value and multivalue flag into the
					// result's attribute list.
					if ( AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Attributes.Count > 0 )
					{
						AV227GXV6 = 1;
						while ( AV227GXV6 <= AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Attributes.Count )
						{
							AV136gamwslogin_v20GAMWSLoginOutUserAtt = ((Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT)AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Attributes.Item(AV227GXV6));
							AV165GAMWS_v20LoginOutUserAttSDT = new SdtGAMWS_v20LoginOutUserAttSDT(context);
							AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id = AV136gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Id;
							AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Value = AV136gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Value;
							AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue = AV136gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Ismultivalue;
							// Multivalues are copied only when the attribute is flagged as
							// multivalue; otherwise any multivalues the service sent are dropped.
							if ( AV136gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Ismultivalue )
							{
								AV228GXV7 = 1;
								while ( AV228GXV7 <= AV136gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Multivalues.Count )
								{
									AV147gamwslogin_v20GAMWSLoginOutUserAttMV = ((Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT)AV136gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Multivalues.Item(AV228GXV7));
									AV162GAMWS_v20LoginOutUserAttMVSDT = new SdtGAMWS_v20LoginOutUserAttMVSDT(context);
									AV162GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Id = AV147gamwslogin_v20GAMWSLoginOutUserAttMV.gxTpr_Id;
									AV162GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Value = AV147gamwslogin_v20GAMWSLoginOutUserAttMV.gxTpr_Value;
									AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Multivalues.Add(AV162GAMWS_v20LoginOutUserAttMVSDT, 0);
									AV228GXV7 = (int)(AV228GXV7+1);
								}
							}
							AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Add(AV165GAMWS_v20LoginOutUserAttSDT, 0);
							AV227GXV6 = (int)(AV227GXV6+1);
						}
					}
					// This routine never clears AV22Errors, so S191 runs only when no error has
					// been recorded anywhere before this point, not just within this routine.
					if ( AV22Errors.Count == 0 )
					{
						S191 ();
						// If S191 sets returnInSub, this routine ends at once and passes the early
						// exit up to its caller.
						if (returnInSub) return;
					}
				}
				else if ( AV140gamwslogin_v20LoginOut.gxTpr_Wsstatus == 2 )
				{
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 18;
					AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
					AV22Errors.Add(AV21Error, 0);
				}
				else if ( AV140gamwslogin_v20LoginOut.gxTpr_Wsstatus == 3 )
				{
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 11;
					AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
					AV22Errors.Add(AV21Error, 0);
				}
				else if ( AV140gamwslogin_v20LoginOut.gxTpr_Wsstatus == 4 )
				{
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 9;
					AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
					AV22Errors.Add(AV21Error, 0);
				}
				else
				{
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 40;
					// For an unrecognised status the code stays 40, but the message is the
					// service's own trimmed Wsmessage instead of the catalogue description.
					AV21Error.gxTpr_Message = StringUtil.Trim( AV140gamwslogin_v20LoginOut.gxTpr_Wsmessage);
					AV22Errors.Add(AV21Error, 0);
				}
			}
		}

		/// <summary>
		/// Calls a custom login implementation located by file, class and method name, passing JSON
		/// strings in and out. Custom.Version picks the GAM10 or GAM20 request and response shapes;
		/// any other version records error 38 and nothing is called.
		/// </summary>
		protected void S201( )
		{
			if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==SecurityCustom ++++++");
			}
			if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Custom.gxTpr_Version, "GAM10") == 0 )
			{
				AV156GAMWS_v10LoginInSDT = new SdtGAMWS_v10LoginInSDT(context);
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey)) )
				{
					AV156GAMWS_v10LoginInSDT.gxTpr_Gamusrlogin = AV66UserName;
					AV156GAMWS_v10LoginInSDT.gxTpr_Gamusrpwd = AV70UserPassword;
				}
				else
				{
					AV156GAMWS_v10LoginInSDT.gxTpr_Gamusrlogin = Encrypt64( AV66UserName, AV11AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey);
					AV156GAMWS_v10LoginInSDT.gxTpr_Gamusrpwd = Encrypt64( AV70UserPassword, AV11AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey);
				}
				// Each GAM10 additional parameter carries only the Id and Value of an input
				// property; the Token is not passed on, unlike in the GAM20 branch.
				AV158GAMWS_v10UsrPwdValAddParSDT = new SdtGAMWS_v10UsrPwdValAddParSDT(context);
				AV229GXV8 = 1;
				while ( AV229GXV8 <= AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Count )
				{
					AV142Property = ((SdtPropertySDT)AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Item(AV229GXV8));
					AV158GAMWS_v10UsrPwdValAddParSDT = new SdtGAMWS_v10UsrPwdValAddParSDT(context);
					AV158GAMWS_v10UsrPwdValAddParSDT.gxTpr_Gamaddparid = AV142Property.gxTpr_Id;
					AV158GAMWS_v10UsrPwdValAddParSDT.gxTpr_Gamaddparvalue = AV142Property.gxTpr_Value;
					AV156GAMWS_v10LoginInSDT.gxTpr_Gamusraddpar.Add(AV158GAMWS_v10UsrPwdValAddParSDT, 0);
					AV229GXV8 = (int)(AV229GXV8+1);
				}
				// The request is serialized to JSON because the dynamic call takes and returns
				// plain strings.
				AV143StrInput = AV156GAMWS_v10LoginInSDT.ToJSonString(false);
			}
			else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Custom.gxTpr_Version, "GAM20") == 0 )
			{
				AV160GAMWS_v20LoginInSDT = new SdtGAMWS_v20LoginInSDT(context);
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey)) )
				{
					AV160GAMWS_v20LoginInSDT.gxTpr_Login = AV66UserName;
					AV160GAMWS_v20LoginInSDT.gxTpr_Password = AV70UserPassword;
				}
				else
				{
					AV160GAMWS_v20LoginInSDT.gxTpr_Login = Encrypt64( AV66UserName, AV11AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey);
					AV160GAMWS_v20LoginInSDT.gxTpr_Password = Encrypt64( AV70UserPassword, AV11AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey);
				}
				AV159GAMWS_v20LoginCusParSDT = new SdtGAMWS_v20LoginCusParSDT(context);
				AV230GXV9 = 1;
				while ( AV230GXV9 <= AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Count )
				{
					AV142Property = ((SdtPropertySDT)AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Item(AV230GXV9));
					AV159GAMWS_v20LoginCusParSDT = new SdtGAMWS_v20LoginCusParSDT(context);
					AV159GAMWS_v20LoginCusParSDT.gxTpr_Id = AV142Property.gxTpr_Id;
					AV159GAMWS_v20LoginCusParSDT.gxTpr_Token = AV142Property.gxTpr_Token;
					AV159GAMWS_v20LoginCusParSDT.gxTpr_Value = AV142Property.gxTpr_Value;
					AV160GAMWS_v20LoginInSDT.gxTpr_Customparameters.Add(AV159GAMWS_v20LoginCusParSDT, 0);
					AV230GXV9 = (int)(AV230GXV9+1);
				}
				AV143StrInput = AV160GAMWS_v20LoginInSDT.ToJSonString(false);
			}
			else
			{
				AV21Error = new SdtErrorSDT(context);
				AV21Error.gxTpr_Code = 38;
				AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
				AV22Errors.Add(AV21Error, 0);
			}
			// Any error skips the external call entirely, whether it is the unsupported-version
			// error above or one recorded before this routine.
			if ( AV22Errors.Count == 0 )
			{
				// The class name is the package plus "." plus the class name, or only the class
				// name when no package is set, e.g. "auth" and "Login" give "auth.Login".
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Custom.gxTpr_Package)) )
				{
					AV149ClassName = "";
				}
				else
				{
					AV149ClassName = StringUtil.Trim( AV11AuthenticationType.gxTpr_Custom.gxTpr_Package) + ".";
				}
				AV149ClassName += StringUtil.Trim( AV11AuthenticationType.gxTpr_Custom.gxTpr_Classname);
				if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-Call external object - File: " + StringUtil.Trim( AV11AuthenticationType.gxTpr_Custom.gxTpr_Filename));
					context.StatusMessage( "GAMTrace-Call external object - ClassName: " + StringUtil.Trim( AV149ClassName));
					context.StatusMessage( "GAMTrace-Call external object - Method: " + StringUtil.Trim( AV11AuthenticationType.gxTpr_Custom.gxTpr_Method));
					// Only the file, class and method are traced before the call; the input
					// string, which holds the credentials, is not written.
					context.StatusMessage( "GAMTrace-Call external object - Input: (credentials hidden)");
				}
				// Returns true on success with the response in AV144StrOutput through ref; on
				// false, the same string is read below as an error description.
				AV166ExecuteOK = AV186DynamicCall.execute(StringUtil.Trim( AV11AuthenticationType.gxTpr_Custom.gxTpr_Filename), StringUtil.Trim( AV149ClassName), false, StringUtil.Trim( AV11AuthenticationType.gxTpr_Custom.gxTpr_Method), AV143StrInput, ref AV144StrOutput);
				if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-Call external object - Output:" + AV144StrOutput);
				}
				if ( AV166ExecuteOK )
				{
					// A call that reports success but returns blank output is still treated as a
					// failure and records code 12.
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV144StrOutput)) )
					{
						if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Custom.gxTpr_Version, "GAM10") == 0 )
						{
							AV157GAMWS_v10LoginOutSDT.FromJSonString(AV144StrOutput, null);
							if ( AV157GAMWS_v10LoginOutSDT.gxTpr_Wsstatus == 0 )
							{
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 40;
								AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
								AV22Errors.Add(AV21Error, 0);
							}
							else if ( AV157GAMWS_v10LoginOutSDT.gxTpr_Wsstatus == 1 )
							{
								// The GAM10 answer is converted into the v20 result object, so the
								// same AV161GAMWS_v20LoginOutSDT is filled before S191 in both
								// versions. Only email, code, names and roles are copied.
								AV161GAMWS_v20LoginOutSDT = new SdtGAMWS_v20LoginOutSDT(context);
								AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Email = AV157GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Email;
								AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Code = StringUtil.Trim( StringUtil.Lower( AV157GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Code));
								AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Firstname = AV157GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Firstname;
								AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Lastname = AV157GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Lastname;
								AV231GXV10 = 1;
								while ( AV231GXV10 <= AV157GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Roles.Count )
								{
									AV164Role_Txt_v10 = ((SdtGAMWS_v10LoginOutUserSDT_RoleItem)AV157GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Roles.Item(AV231GXV10));
									// Each GAM10 role item contributes only its Rolecode, added
									// as-is without the trim and 100-character cut applied in
									// S181.
									AV163Role_Txt = AV164Role_Txt_v10.gxTpr_Rolecode;
									AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Roles.Add(AV163Role_Txt, 0);
									AV231GXV10 = (int)(AV231GXV10+1);
								}
								// Same rule as in the SOAP path: S191 runs only while no error at
								// all has been recorded.
								if ( AV22Errors.Count == 0 )
								{
									S191 ();
									if (returnInSub) return;
								}
							}
							else if ( AV157GAMWS_v10LoginOutSDT.gxTpr_Wsstatus == 2 )
							{
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 18;
								AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
								AV22Errors.Add(AV21Error, 0);
							}
							else if ( AV157GAMWS_v10LoginOutSDT.gxTpr_Wsstatus == 3 )
							{
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 11;
								AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
								AV22Errors.Add(AV21Error, 0);
							}
							else if ( AV157GAMWS_v10LoginOutSDT.gxTpr_Wsstatus == 4 )
							{
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 9;
								AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
								AV22Errors.Add(AV21Error, 0);
							}
							else
							{
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 40;
								AV21Error.gxTpr_Message = StringUtil.Trim( AV157GAMWS_v10LoginOutSDT.gxTpr_Wsmessage);
								AV22Errors.Add(AV21Error, 0);
							}
						}
						else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Custom.gxTpr_Version, "GAM20") == 0 )
						{
							// The GAM20 answer is read directly into the result object, so
							// properties, attributes and roles are kept exactly as returned.
							AV161GAMWS_v20LoginOutSDT.FromJSonString(AV144StrOutput, null);
							if ( AV161GAMWS_v20LoginOutSDT.gxTpr_Wsstatus == 0 )
							{
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 40;
								AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
								AV22Errors.Add(AV21Error, 0);
							}
							else if ( AV161GAMWS_v20LoginOutSDT.gxTpr_Wsstatus == 1 )
							{
								// Only the user code is normalized, lowercased and then trimmed,
								// e.g. "Abc " becomes "abc".
								AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Code = StringUtil.Trim( StringUtil.Lower( AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Code));
								if ( AV22Errors.Count == 0 )
								{
									S191 ();
									if (returnInSub) return;
								}
							}
							else if ( AV161GAMWS_v20LoginOutSDT.gxTpr_Wsstatus == 2 )
							{
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 18;
								AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
								AV22Errors.Add(AV21Error, 0);
							}
							else if ( AV161GAMWS_v20LoginOutSDT.gxTpr_Wsstatus == 3 )
							{
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 11;
								AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
								AV22Errors.Add(AV21Error, 0);
							}
							else if ( AV161GAMWS_v20LoginOutSDT.gxTpr_Wsstatus == 4 )
							{
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 9;
								AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
								AV22Errors.Add(AV21Error, 0);
							}
							else
							{
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 40;
								AV21Error.gxTpr_Message = StringUtil.Trim( AV161GAMWS_v20LoginOutSDT.gxTpr_Wsmessage);
								AV22Errors.Add(AV21Error, 0);
							}
						}
						else
						{
							AV21Error = new SdtErrorSDT(context);
							AV21Error.gxTpr_Code = 38;
							AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
							AV22Errors.Add(AV21Error, 0);
						}
					}
					else
					{
						AV21Error = new SdtErrorSDT(context);
						AV21Error.gxTpr_Code = 12;
						AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
						AV22Errors.Add(AV21Error, 0);
					}
				}
				else
				{
					if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-Call external object - Errors:(" + StringUtil.Trim( AV148GAMExternalError.gxTpr_Error) + ")");
					}
					// On a failed call the output is parsed as an external error object, and its
					// Error text is appended in parentheses, e.g. Error "E1" gives
					// "<description>(E1)".
					AV148GAMExternalError.FromJSonString(AV144StrOutput, null);
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 12;
					AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code) + "(" + StringUtil.Trim( AV148GAMExternalError.gxTpr_Error) + ")";
					AV22Errors.Add(AV21Error, 0);
				}
			}
		}

	}

}
