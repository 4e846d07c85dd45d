/*
 * Runs a custom external authentication for a login procedure. It builds a JSON login request in
 * the "GAM10" or "GAM20" format chosen by the authentication type's custom version, calls a
 * configured class method through a dynamic call, and turns the JSON reply into either a user
 * result or entries in the shared AV22Errors collection. Both formats end in the v20 output object
 * AV161GAMWS_v20LoginOutSDT on success, and S181 is then called. State passes only through class
 * fields, and AV22Errors being empty decides whether each later step runs.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web.Security;

namespace Jalnora.Security.API.Db2ISeries{
    public partial class gamauthenticationlogin : GXProcedure
    {
		/// <summary>
		/// Returns nothing, so callers read the outcome from AV22Errors and
		/// AV161GAMWS_v20LoginOutSDT after it returns.
		/// </summary>
		protected void S191( )
		{
			/* 'DOEXTERNALAUTHENTICATE' Routine */
			if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "==SecurityCustom ++++++++++++++++++++++++++++++++");
			}
			// The version string must equal "GAM10" or "GAM20" exactly. Any other value goes to
			// the final else, adds error 38 and skips the external call.
			if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Custom.gxTpr_Version, "GAM10") == 0 )
			{
				AV156GAMWS_v10LoginInSDT = new SdtGAMWS_v10LoginInSDT(context);
				// RTrim makes a key of only spaces count as empty, so the credentials are then
				// sent as given. Otherwise each one is encrypted with Crypto.Encrypt64 using the
				// same private key.
				if ( string.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey)) )
				{
					AV156GAMWS_v10LoginInSDT.gxTpr_Gamusrlogin = AV66UserName;
					AV156GAMWS_v10LoginInSDT.gxTpr_Gamusrpwd = AV70UserPassword;
				}
				else
				{
					AV156GAMWS_v10LoginInSDT.gxTpr_Gamusrlogin = Crypto.Encrypt64( AV66UserName, AV11AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey);
					AV156GAMWS_v10LoginInSDT.gxTpr_Gamusrpwd = Crypto.Encrypt64( AV70UserPassword, AV11AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey);
				}
				AV158GAMWS_v10UsrPwdValAddParSDT = new SdtGAMWS_v10UsrPwdValAddParSDT(context);
				// The custom input collection is indexed from 1 to Count. An empty collection adds
				// no extra parameters, and the request is still sent.
				AV196GXV8 = 1;
				while ( AV196GXV8 <= AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Count )
				{
					AV142Property = (SdtPropertySDT)((SdtPropertySDT)AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Item(AV196GXV8));
					// A new item is made on each pass so that every added parameter is a separate
					// object, not the same one changed again.
					AV158GAMWS_v10UsrPwdValAddParSDT = new SdtGAMWS_v10UsrPwdValAddParSDT(context);
					AV158GAMWS_v10UsrPwdValAddParSDT.gxTpr_Gamaddparid = AV142Property.gxTpr_Id;
					AV158GAMWS_v10UsrPwdValAddParSDT.gxTpr_Gamaddparvalue = AV142Property.gxTpr_Value;
					AV156GAMWS_v10LoginInSDT.gxTpr_Gamusraddpar.Add(AV158GAMWS_v10UsrPwdValAddParSDT, 0);
					AV196GXV8 = (int)(AV196GXV8+1);
				}
				// Serialized without extra formatting. This string is the only input handed to the
				// external method.
				AV143StrInput = AV156GAMWS_v10LoginInSDT.ToJSonString(false);
			}
			else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Custom.gxTpr_Version, "GAM20") == 0 )
			{
				AV160GAMWS_v20LoginInSDT = new SdtGAMWS_v20LoginInSDT(context);
				if ( string.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey)) )
				{
					AV160GAMWS_v20LoginInSDT.gxTpr_Login = AV66UserName;
					AV160GAMWS_v20LoginInSDT.gxTpr_Password = AV70UserPassword;
				}
				else
				{
					AV160GAMWS_v20LoginInSDT.gxTpr_Login = Crypto.Encrypt64( AV66UserName, AV11AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey);
					AV160GAMWS_v20LoginInSDT.gxTpr_Password = Crypto.Encrypt64( AV70UserPassword, AV11AuthenticationType.gxTpr_Custom.gxTpr_Privateencryptkey);
				}
				AV159GAMWS_v20LoginCusParSDT = new SdtGAMWS_v20LoginCusParSDT(context);
				AV197GXV9 = 1;
				while ( AV197GXV9 <= AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Count )
				{
					AV142Property = (SdtPropertySDT)((SdtPropertySDT)AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Item(AV197GXV9));
					AV159GAMWS_v20LoginCusParSDT = new SdtGAMWS_v20LoginCusParSDT(context);
					AV159GAMWS_v20LoginCusParSDT.gxTpr_Id = AV142Property.gxTpr_Id;
					AV159GAMWS_v20LoginCusParSDT.gxTpr_Token = AV142Property.gxTpr_Token;
					AV159GAMWS_v20LoginCusParSDT.gxTpr_Value = AV142Property.gxTpr_Value;
					AV160GAMWS_v20LoginInSDT.gxTpr_Customparameters.Add(AV159GAMWS_v20LoginCusParSDT, 0);
					AV197GXV9 = (int)(AV197GXV9+1);
				}
				AV143StrInput = AV160GAMWS_v20LoginInSDT.ToJSonString(false);
			}
			else
			{
				// Error 38 makes the AV22Errors.Count check below fail, so the dynamic call is
				// never made.
				AV21Error = new SdtErrorSDT(context);
				AV21Error.gxTpr_Code = 38;
				AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
				AV22Errors.Add(AV21Error, 0);
			}
			if ( AV22Errors.Count == 0 )
			{
				// The qualified name is "package.class", for example package "pkg" and class "Cls"
				// give "pkg.Cls". An empty or blank package gives just "Cls".
				if ( string.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Custom.gxTpr_Package)) )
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
					context.StatusMessage( "Call external object - Input:" + AV143StrInput);
				}
				// File name, class name and method all come from the custom settings, trimmed. The
				// reply string is returned through AV144StrOutput, and the boolean result decides
				// whether that reply is read as a login answer or as an error.
				AV166ExecuteOK = new SdtDynamicCall(context).execute(StringUtil.Trim( AV11AuthenticationType.gxTpr_Custom.gxTpr_Filename), StringUtil.Trim( AV149ClassName), StringUtil.Trim( AV11AuthenticationType.gxTpr_Custom.gxTpr_Method), AV143StrInput, ref AV144StrOutput);
				if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "Call external object - Output:" + AV144StrOutput);
				}
				if ( AV166ExecuteOK )
				{
					// A successful call that returns a blank reply is treated as error 12.
					if ( ! string.IsNullOrEmpty(StringUtil.RTrim( AV144StrOutput)) )
					{
						// The version is checked again so the reply is parsed in the same format
						// the request was built in.
						if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Custom.gxTpr_Version, "GAM10") == 0 )
						{
							AV157GAMWS_v10LoginOutSDT.FromJSonString(AV144StrOutput);
							// Wsstatus maps to outcomes as follows: 0 gives 40, 1 is success, 2
							// gives 18, 3 gives 11, 4 gives 9, and any other value gives 40 with
							// the service's own message.
							if ( AV157GAMWS_v10LoginOutSDT.gxTpr_Wsstatus == 0 )
							{
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 40;
								AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
								AV22Errors.Add(AV21Error, 0);
							}
							else if ( AV157GAMWS_v10LoginOutSDT.gxTpr_Wsstatus == 1 )
							{
								// A v10 success is copied into a fresh v20 output object, so the
								// code after this sees one shape whichever version was used.
								AV161GAMWS_v20LoginOutSDT = new SdtGAMWS_v20LoginOutSDT(context);
								AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Email = AV157GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Email;
								// The user code is lowercased and trimmed, so " JDoe " becomes
								// "jdoe".
								AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Code = StringUtil.Trim( StringUtil.Lower( AV157GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Code));
								AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Firstname = AV157GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Firstname;
								AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Lastname = AV157GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Lastname;
								// v10 roles are items that carry a role code. Only each code
								// string is copied into the v20 roles list.
								AV198GXV10 = 1;
								while ( AV198GXV10 <= AV157GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Roles.Count )
								{
									AV164Role_Txt_v10 = (SdtGAMWS_v10LoginOutUserSDT_RoleItem)((SdtGAMWS_v10LoginOutUserSDT_RoleItem)AV157GAMWS_v10LoginOutSDT.gxTpr_User.gxTpr_Roles.Item(AV198GXV10));
									AV163Role_Txt = AV164Role_Txt_v10.gxTpr_Rolecode;
									AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Roles.Add(AV163Role_Txt, 0);
									AV198GXV10 = (int)(AV198GXV10+1);
								}
								// Nothing on this path adds errors, so the check guards only
								// against errors already in AV22Errors.
								if ( AV22Errors.Count == 0 )
								{
									// If S181 sets returnInSub, this routine stops at once and
									// nothing after it runs.
									S181 ();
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
								// An unknown status still uses code 40, but its message is the
								// trimmed Wsmessage sent by the service and not the catalog text.
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 40;
								AV21Error.gxTpr_Message = StringUtil.Trim( AV157GAMWS_v10LoginOutSDT.gxTpr_Wsmessage);
								AV22Errors.Add(AV21Error, 0);
							}
						}
						else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Custom.gxTpr_Version, "GAM20") == 0 )
						{
							// A v20 reply is parsed straight into the shared output object, so it
							// needs no conversion step.
							AV161GAMWS_v20LoginOutSDT.FromJSonString(AV144StrOutput);
							if ( AV161GAMWS_v20LoginOutSDT.gxTpr_Wsstatus == 0 )
							{
								AV21Error = new SdtErrorSDT(context);
								AV21Error.gxTpr_Code = 40;
								AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
								AV22Errors.Add(AV21Error, 0);
							}
							else if ( AV161GAMWS_v20LoginOutSDT.gxTpr_Wsstatus == 1 )
							{
								// Applies the same normalization as the v10 path, so a user code
								// such as " JDoe " becomes "jdoe" whichever version replied.
								AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Code = StringUtil.Trim( StringUtil.Lower( AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Code));
								if ( AV22Errors.Count == 0 )
								{
									S181 ();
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
							// Reached only if the version no longer equals either value after the
							// call succeeded, and it adds the same error 38 as the
							// request-building step.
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
					// When the call fails, the reply is read as an external error object. Its
					// Error text is added in parentheses after the catalog message for code 12,
					// for example "<message>(timeout)".
					AV148GAMExternalError.FromJSonString(AV144StrOutput);
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 12;
					AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code) + "(" + StringUtil.Trim( AV148GAMExternalError.gxTpr_Error) + ")";
					AV22Errors.Add(AV21Error, 0);
				}
			}
		}
	}
}
