/*
 * Validates a user name and password against an external SOAP login service, with one routine for
 * each service contract (v10 and v20). Each routine points the shared AV86Location at the server
 * configured in AV11AuthenticationType's external web service and builds the resource name from
 * its package, name and extension. It then fills the request with the credentials and with the
 * custom parameters from AV114GAMAuthenticationLoginPar, and calls the service. On a SOAP error or
 * a status other than 1, it appends an SdtErrorSDT to the shared AV22Errors. On status 1, it
 * copies the returned user into the common AV161GAMWS_v20LoginOutSDT and calls S181, but only if
 * AV22Errors is still empty.
 */
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.Db2ISeries {
   public partial class gamauthenticationlogin : GXProcedure
   {
      /// <summary>
      /// Login through the v10 service. It reads the instance fields AV66UserName,
      /// AV70UserPassword, AV11AuthenticationType and AV114GAMAuthenticationLoginPar, which must
      /// already be set. It writes its outcome only to AV22Errors, or to AV161GAMWS_v20LoginOutSDT
      /// followed by S181.
      /// </summary>
      protected void S161( )
      {
         /* 'VALIDUSERPASSWORDWSGAM10' Routine */
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "==ValidUserPasswordWSGAM10 ++++++++++++++++++++++++++++++++");
         }
         // The location is fetched by service name and then overwritten field by field, so any
         // setting not replaced below keeps the value that getlocation returned.
         AV86Location = SoapParm.getlocation(context, "gamwslogin_v10");
         AV86Location.Host = StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Name);
         // A port of zero or less leaves the port from getlocation unchanged. The same rule
         // applies to the timeout check below.
         if ( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port > 0 )
         {
            AV86Location.Port = AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port;
         }
         // A trailing slash is always appended. An empty base URL therefore becomes "/".
         AV86Location.BaseUrl = StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Baseurl) + "/";
         AV86Location.Secure = AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Secureprotocol;
         if ( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Timeout > 0 )
         {
            AV86Location.Timeout = (short)(AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Timeout);
         }
         AV86Location.CancelOnError = 2;
         // Builds the resource name as [package.]name[.extension], with each part trimmed. For
         // example, package "pkg", name "login" and extension "aspx" give "pkg.login.aspx". With
         // an empty package and extension the result is just "login".
         if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Package)) )
         {
            AV73WSExecute = "";
         }
         else
         {
            AV73WSExecute = StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Package) + ".";
         }
         AV73WSExecute += StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Name);
         if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Extension)) )
         {
         }
         else
         {
            AV73WSExecute = AV73WSExecute + "." + StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Extension);
         }
         AV86Location.ResourceName = StringUtil.Trim( AV73WSExecute);
         AV28gamwslogin_v10LoginIn = new Sdtgamwslogin_v10GAMWSLoginInSDT(context);
         // With no private key set, the login and password are sent as given. Otherwise both are
         // encrypted with Crypto.Encrypt64 using that key, so the service must decrypt them with
         // the same key.
         if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey)) )
         {
            AV28gamwslogin_v10LoginIn.gxTpr_Gamusrlogin = AV66UserName;
            AV28gamwslogin_v10LoginIn.gxTpr_Gamusrpwd = AV70UserPassword;
         }
         else
         {
            AV28gamwslogin_v10LoginIn.gxTpr_Gamusrlogin = GeneXus.Encryption.Crypto.Encrypt64( AV66UserName, AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey);
            AV28gamwslogin_v10LoginIn.gxTpr_Gamusrpwd = GeneXus.Encryption.Crypto.Encrypt64( AV70UserPassword, AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey);
         }
         AV29gamwslogin_v10LoginInPar = new Sdtgamwslogin_v10GAMWSLoginInAddParSDT(context);
         // GeneXus collections are 1-based, so the counter runs from 1 to Count inclusive. An
         // empty Customparin list adds no parameters.
         AV189GXV1 = 1;
         while ( AV189GXV1 <= AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Count )
         {
            AV142Property = ((SdtPropertySDT)AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Item(AV189GXV1));
            // A fresh object is created for each item so that each added entry is a separate
            // instance, not the same one overwritten.
            AV29gamwslogin_v10LoginInPar = new Sdtgamwslogin_v10GAMWSLoginInAddParSDT(context);
            AV29gamwslogin_v10LoginInPar.gxTpr_Gamaddparid = AV142Property.gxTpr_Id;
            AV29gamwslogin_v10LoginInPar.gxTpr_Gamaddparvalue = AV142Property.gxTpr_Value;
            AV28gamwslogin_v10LoginIn.gxTpr_Gamusraddpar.Add(AV29gamwslogin_v10LoginInPar, 0);
            AV189GXV1 = (int)(AV189GXV1+1);
         }
         // A SOAP failure is detected afterwards through context.GetSoapErr rather than by an
         // exception here.
         AV30gamwslogin_v10LoginOut = AV27gamwslogin_v10.execute(AV28gamwslogin_v10LoginIn);
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "&gamwslogin_v10LoginOut:"+AV30gamwslogin_v10LoginOut.ToJSonString(false));
         }
         // A positive SOAP error code takes precedence, and the response status is not examined at
         // all in that case.
         AV90SOAPErrorCode = context.GetSoapErr();
         if ( AV90SOAPErrorCode > 0 )
         {
            AV21Error = new SdtErrorSDT(context);
            AV21Error.gxTpr_Code = 12;
            // The message is the description for code 12, then the SOAP error number and the SOAP
            // error text. For example, error 5 with text "timeout" gives "<description> -
            // 5:timeout". Str with width 6 and 0 decimals is trimmed, so no padding remains.
            AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code) + " - " + StringUtil.Trim( StringUtil.Str( (decimal)(AV90SOAPErrorCode), 6, 0)) + ":" + StringUtil.Trim( context.GetSoapErrMsg());
            AV22Errors.Add(AV21Error, 0);
         }
         else
         {
            // Response status selects the result. Status 0 gives code 40, 2 gives 18, 3 gives 11,
            // 4 gives 9, and any other non-1 value gives code 40 with the service's own message.
            // Only status 1 produces a user.
            if ( AV30gamwslogin_v10LoginOut.gxTpr_Wsstatus == 0 )
            {
               AV21Error = new SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 40;
               AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
               AV22Errors.Add(AV21Error, 0);
            }
            else if ( AV30gamwslogin_v10LoginOut.gxTpr_Wsstatus == 1 )
            {
               AV161GAMWS_v20LoginOutSDT = new SdtGAMWS_v20LoginOutSDT(context);
               AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Email = AV30gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Email;
               // The user code is lowercased and trimmed, so " JDoe " becomes "jdoe". E-mail and
               // names are copied unchanged.
               AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Code = StringUtil.Trim( StringUtil.Lower( AV30gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Code));
               AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Firstname = AV30gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Firstname;
               AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Lastname = AV30gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Lastname;
               AV190GXV2 = 1;
               while ( AV190GXV2 <= AV30gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Roles.Count )
               {
                  AV150GAMWSLoginUserRoleV10 = ((Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem)AV30gamwslogin_v10LoginOut.gxTpr_User.gxTpr_Roles.Item(AV190GXV2));
                  // Each role code is trimmed and cut to at most its first 100 characters;
                  // Substring is 1-based here. A 130-character role keeps characters 1 through
                  // 100.
                  AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Roles.Add(StringUtil.Substring( StringUtil.Trim( AV150GAMWSLoginUserRoleV10.gxTpr_Rolecode), 1, 100), 0);
                  AV190GXV2 = (int)(AV190GXV2+1);
               }
               // AV22Errors is shared with the rest of the procedure, so an error recorded earlier
               // also stops S181 from running here.
               if ( AV22Errors.Count == 0 )
               {
                  S181 ();
                  // S181 may set returnInSub, and this routine then returns at once without doing
                  // anything further.
                  if (returnInSub) return;
               }
            }
            else if ( AV30gamwslogin_v10LoginOut.gxTpr_Wsstatus == 2 )
            {
               AV21Error = new SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 18;
               AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
               AV22Errors.Add(AV21Error, 0);
            }
            else if ( AV30gamwslogin_v10LoginOut.gxTpr_Wsstatus == 3 )
            {
               AV21Error = new SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 11;
               AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
               AV22Errors.Add(AV21Error, 0);
            }
            else if ( AV30gamwslogin_v10LoginOut.gxTpr_Wsstatus == 4 )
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
               // The message is built from the numeric status and the service message, for example
               // "7: some text". The generic description for code 40 is not used here.
               AV21Error.gxTpr_Message = StringUtil.Trim( StringUtil.Str( (decimal)(AV30gamwslogin_v10LoginOut.gxTpr_Wsstatus), 9, 0)) + ": " + StringUtil.Trim( AV30gamwslogin_v10LoginOut.gxTpr_Wsmessage);
               AV22Errors.Add(AV21Error, 0);
            }
         }
      }

      /// <summary>
      /// Login through the v20 service. It follows the same flow and shared-field contract as S161,
      /// but uses the v20 request and response types. It also carries custom parameter tokens and
      /// copies application data, properties and attributes.
      /// </summary>
      protected void S171( )
      {
         /* 'VALIDUSERPASSWORDWSGAM20' Routine */
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "==ValidUserPasswordWSGAM20 ++++++++++++++++++++++++++++++++");
         }
         // Location and resource-name setup matches S161, except that the location is looked up
         // under the v20 service name.
         AV86Location = SoapParm.getlocation(context, "gamwslogin_v20");
         AV86Location.Host = StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Name);
         if ( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port > 0 )
         {
            AV86Location.Port = AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port;
         }
         AV86Location.BaseUrl = StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Baseurl) + "/";
         AV86Location.Secure = AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Secureprotocol;
         if ( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Timeout > 0 )
         {
            AV86Location.Timeout = (short)(AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Timeout);
         }
         AV86Location.CancelOnError = 2;
         if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Package)) )
         {
            AV73WSExecute = "";
         }
         else
         {
            AV73WSExecute = StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Package) + ".";
         }
         AV73WSExecute += StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Name);
         if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Extension)) )
         {
         }
         else
         {
            AV73WSExecute = AV73WSExecute + "." + StringUtil.Trim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Extension);
         }
         AV86Location.ResourceName = StringUtil.Trim( AV73WSExecute);
         // Credentials go into Login and Password. A non-empty private key encrypts both with
         // Encrypt64, as in S161.
         AV139gamwslogin_v20LoginIn = new Sdtgamwslogin_v20GAMWSLoginInSDT(context);
         if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey)) )
         {
            AV139gamwslogin_v20LoginIn.gxTpr_Login = AV66UserName;
            AV139gamwslogin_v20LoginIn.gxTpr_Password = AV70UserPassword;
         }
         else
         {
            AV139gamwslogin_v20LoginIn.gxTpr_Login = GeneXus.Encryption.Crypto.Encrypt64( AV66UserName, AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey);
            AV139gamwslogin_v20LoginIn.gxTpr_Password = GeneXus.Encryption.Crypto.Encrypt64( AV70UserPassword, AV11AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey);
         }
         // Each custom parameter is copied with its Id, Token and Value. A new object is used per
         // item, and the entries are appended to the Items list of Customparameters.
         AV138gamwslogin_v20LoginCusPar = new Sdtgamwslogin_v20GAMWSLoginCusParSDT(context);
         AV191GXV3 = 1;
         while ( AV191GXV3 <= AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Count )
         {
            AV142Property = ((SdtPropertySDT)AV114GAMAuthenticationLoginPar.gxTpr_Customparin.Item(AV191GXV3));
            AV138gamwslogin_v20LoginCusPar = new Sdtgamwslogin_v20GAMWSLoginCusParSDT(context);
            AV138gamwslogin_v20LoginCusPar.gxTpr_Id = AV142Property.gxTpr_Id;
            AV138gamwslogin_v20LoginCusPar.gxTpr_Token = AV142Property.gxTpr_Token;
            AV138gamwslogin_v20LoginCusPar.gxTpr_Value = AV142Property.gxTpr_Value;
            AV139gamwslogin_v20LoginIn.gxTpr_Customparameters.gxTpr_Items.Add(AV138gamwslogin_v20LoginCusPar, 0);
            AV191GXV3 = (int)(AV191GXV3+1);
         }
         // As in S161, errors from this call are read through context.GetSoapErr below, not caught
         // here.
         AV140gamwslogin_v20LoginOut = AV135gamwslogin_v20.execute(AV139gamwslogin_v20LoginIn);
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "&gamwslogin_v20LoginOut:"+AV140gamwslogin_v20LoginOut.ToJSonString(false));
         }
         // A SOAP error again overrides the response status and yields code 12 with the SOAP
         // number and text appended.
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
            if ( AV140gamwslogin_v20LoginOut.gxTpr_Wsstatus == 0 )
            {
               AV21Error = new SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 40;
               AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
               AV22Errors.Add(AV21Error, 0);
            }
            else if ( AV140gamwslogin_v20LoginOut.gxTpr_Wsstatus == 1 )
            {
               // On status 1 the v20 user is mapped into the same common SDT as the v10 path. Code
               // lowercasing and role truncation follow the same rules as in S161.
               AV161GAMWS_v20LoginOutSDT = new SdtGAMWS_v20LoginOutSDT(context);
               AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Email = AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Email;
               AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Code = StringUtil.Trim( StringUtil.Lower( AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Code));
               AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Firstname = AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Firstname;
               AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Lastname = AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Lastname;
               // Application data is passed through unchanged; the v10 path has no such field.
               AV161GAMWS_v20LoginOutSDT.gxTpr_Applicationdata = AV140gamwslogin_v20LoginOut.gxTpr_Applicationdata;
               AV192GXV4 = 1;
               while ( AV192GXV4 <= AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Roles.Count )
               {
                  // v20 roles arrive as a plain string collection, read with GetString, instead of
                  // the item objects that v10 uses.
                  AV153GAMWSLoginUserRoleV20 = AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Roles.GetString(AV192GXV4);
                  AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Roles.Add(StringUtil.Substring( StringUtil.Trim( AV153GAMWSLoginUserRoleV20), 1, 100), 0);
                  AV192GXV4 = (int)(AV192GXV4+1);
               }
               // Each user property is copied as an Id/Value pair into a new common property
               // object.
               if ( AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Properties.Count > 0 )
               {
                  AV193GXV5 = 1;
                  while ( AV193GXV5 <= AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Properties.Count )
                  {
                     AV137gamwslogin_v20GAMWSLoginOutUserProp = ((Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT)AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Properties.Item(AV193GXV5));
                     AV155GAMWS_v20LoginOutUserPropSDT = new SdtGAMWS_v20LoginOutUserPropSDT(context);
                     AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Id = AV137gamwslogin_v20GAMWSLoginOutUserProp.gxTpr_Id;
                     AV155GAMWS_v20LoginOutUserPropSDT.gxTpr_Value = AV137gamwslogin_v20GAMWSLoginOutUserProp.gxTpr_Value;
                     AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Properties.Add(AV155GAMWS_v20LoginOutUserPropSDT, 0);
                     AV193GXV5 = (int)(AV193GXV5+1);
                  }
               }
               // Attributes are copied with Id, Value and the Ismultivalue flag.
               if ( AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Attributes.Count > 0 )
               {
                  AV194GXV6 = 1;
                  while ( AV194GXV6 <= AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Attributes.Count )
                  {
                     AV136gamwslogin_v20GAMWSLoginOutUserAtt = ((Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT)AV140gamwslogin_v20LoginOut.gxTpr_User.gxTpr_Attributes.Item(AV194GXV6));
                     AV165GAMWS_v20LoginOutUserAttSDT = new SdtGAMWS_v20LoginOutUserAttSDT(context);
                     AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Id = AV136gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Id;
                     AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Value = AV136gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Value;
                     AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Ismultivalue = AV136gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Ismultivalue;
                     // Multivalues are copied only when Ismultivalue is true. If the flag is
                     // false, any multivalues in the response are dropped.
                     if ( AV136gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Ismultivalue )
                     {
                        AV195GXV7 = 1;
                        while ( AV195GXV7 <= AV136gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Multivalues.Count )
                        {
                           AV147gamwslogin_v20GAMWSLoginOutUserAttMV = ((Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT)AV136gamwslogin_v20GAMWSLoginOutUserAtt.gxTpr_Multivalues.Item(AV195GXV7));
                           AV162GAMWS_v20LoginOutUserAttMVSDT = new SdtGAMWS_v20LoginOutUserAttMVSDT(context);
                           AV162GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Id = AV147gamwslogin_v20GAMWSLoginOutUserAttMV.gxTpr_Id;
                           AV162GAMWS_v20LoginOutUserAttMVSDT.gxTpr_Value = AV147gamwslogin_v20GAMWSLoginOutUserAttMV.gxTpr_Value;
                           AV165GAMWS_v20LoginOutUserAttSDT.gxTpr_Multivalues.Add(AV162GAMWS_v20LoginOutUserAttMVSDT, 0);
                           AV195GXV7 = (int)(AV195GXV7+1);
                        }
                     }
                     // The attribute is added only after its multivalue list is filled, so the
                     // whole attribute goes in as one entry.
                     AV161GAMWS_v20LoginOutSDT.gxTpr_User.gxTpr_Attributes.Add(AV165GAMWS_v20LoginOutUserAttSDT, 0);
                     AV194GXV6 = (int)(AV194GXV6+1);
                  }
               }
               // As in S161, S181 runs only when no error has been collected so far.
               if ( AV22Errors.Count == 0 )
               {
                  S181 ();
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
               // Unlike the v10 routine, the message for an unrecognised status is only the
               // trimmed service message, without the status number.
               AV21Error.gxTpr_Message = StringUtil.Trim( AV140gamwslogin_v20LoginOut.gxTpr_Wsmessage);
               AV22Errors.Add(AV21Error, 0);
            }
         }
      }

   }

}
