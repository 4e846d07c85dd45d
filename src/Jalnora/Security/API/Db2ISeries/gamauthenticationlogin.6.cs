/*
 * Partial procedure steps for the authentication login flow. For OAuth providers, each step builds
 * a prefixed login token, saves it into the web login session and either redirects the browser or
 * keeps the provider URL in AV92RedirURLLogin when AV177SessionType is 3. Other steps load an
 * auto-registered user, save role memberships, check which required user fields are missing and
 * look up or store a security policy. The steps share the procedure's AV variables (repository
 * AV14CacheRepository, user AV60User, error list AV22Errors, login record AV74WSLogin), so each
 * depends on earlier steps having filled them.
 */
using System;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.Db2ISeries
{
   public partial class gamauthenticationlogin : GXProcedure
   {
      /// <summary>
      /// When AV177SessionType is 3, reads the current session and, if its user is auto-registered,
      /// loads that user so later steps can reuse its GUID in AV91UserGUID.
      /// </summary>
      protected void S201( )
      {
         if ( AV177SessionType == 3 )
         {
            if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "&isFromDevice: True");
            }
            // Mode and type on AV54SessionPar tell gamsessionapiread which session to return; any
            // failure comes back in AV111ErrorsSes rather than as an exception.
            AV54SessionPar.gxTpr_Mode = "READ";
            AV54SessionPar.gxTpr_Type = 3;
            new gamsessionapiread(context ).execute(  AV14CacheRepository,  AV54SessionPar, out  AV53Session, out  AV111ErrorsSes) ;
            if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "&Session:" + AV53Session.ToJSonString(false));
            }
            // Only a read with no errors is inspected; on failure AV53Session is not used and
            // AV130IsAutoRegisteredUser keeps its earlier value.
            if ( AV111ErrorsSes.Count == 0 )
            {
               if ( AV53Session.gxTpr_User.gxTpr_Isautoregistereduser )
               {
                  AV130IsAutoRegisteredUser = true;
                  AV63UserBC.gxTpr_Userguid = AV53Session.gxTpr_User.gxTpr_Guid;
                  if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "AutoRegistered User GUID:" + StringUtil.Trim( AV53Session.gxTpr_User.gxTpr_Guid));
                  }
                  // GXt_char1 carries the action to the user business component by ref, so it is
                  // reset to "Display" right before the call.
                  GXt_char1 = "Display";
                  new Jalnora.Security.API.Db2ISeries.userbc(context ).execute(  ref  AV63UserBC,  ref  GXt_char1,  ref  AV89Messages,  out  AV113StatusBCSes) ;
                  // On success, earlier errors in AV22Errors are dropped, the loaded user's device
                  // flag is turned off in memory and its GUID becomes AV91UserGUID. On failure,
                  // the component's messages are appended to AV22Errors instead.
                  if ( AV113StatusBCSes )
                  {
                     AV22Errors.Clear();
                     AV63UserBC.gxTpr_Userisdevice = false;
                     AV91UserGUID = AV63UserBC.gxTpr_Userguid;
                  }
                  else
                  {
                     new gamconcaterrorsmessagesbc(context ).execute( ref  AV22Errors,  AV89Messages) ;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Gives the current user a membership in each role of the repository whose external id
      /// equals AV133RoleExtId, and remembers the first such role as the main role.
      /// </summary>
      protected void S241( )
      {
         /* Using cursor P007621 */
         pr_default.execute(19, new Object[] {AV14CacheRepository.gxTpr_Id, AV133RoleExtId});
         // Reads rows until cursor 19 reports status 101, which the loop treats as the end of
         // rows; each pass copies the current row into the A-fields before using them.
         while ( (pr_default.getStatus(19) != 101) )
         {
            A3RoleExtId = P007621_A3RoleExtId[0];
            n3RoleExtId = P007621_n3RoleExtId[0];
            A1RepId = P007621_A1RepId[0];
            A2RoleId = P007621_A2RoleId[0];
            // AV95HasMainRole is only switched on here, so AV18MainRoleId keeps the first matching
            // role. If it was already true before the call, the main role is left unchanged.
            if ( ! AV95HasMainRole )
            {
               AV95HasMainRole = true;
               AV18MainRoleId = A2RoleId;
            }
            // A new membership object is built per row so that values from a previous row are not
            // carried into the next save.
            AV65UserMemRoleBC = new SdtUserMemRole(context);
            AV65UserMemRoleBC.gxTpr_Userguid = AV60User.gxTpr_Guid;
            AV65UserMemRoleBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
            AV65UserMemRoleBC.gxTpr_Usermemroleroleid = A2RoleId;
            AV65UserMemRoleBC.Save();
            // A failed save does not stop the loop: the remaining roles are still tried, the
            // messages are appended to AV22Errors and AV98ValidRequiredData is cleared.
            if ( AV65UserMemRoleBC.Fail() )
            {
               AV65UserMemRoleBC.GetMessages();
               new gamconcaterrorsmessagesbc(context ).execute( ref  AV22Errors,  AV65UserMemRoleBC.GetMessages()) ;
               AV98ValidRequiredData = false;
            }
            pr_default.readNext(19);
         }
         pr_default.close(19);
      }

      /// <summary>
      /// Runs two statements keyed by the user GUID and repository id, then marks the UserMemRole
      /// and UserRepository smart-cache entries as updated so later reads of those tables are not
      /// served from stale cache.
      /// </summary>
      protected void S231( )
      {
         /* Using cursor P007622 */
         pr_default.execute(20, new Object[] {AV60User.gxTpr_Guid, AV14CacheRepository.gxTpr_Id});
         pr_default.close(20);
         dsDefault.SmartCacheProvider.SetUpdated("UserMemRole") ;
         /* Using cursor P007623 */
         pr_default.execute(21, new Object[] {AV60User.gxTpr_Guid, AV14CacheRepository.gxTpr_Id});
         pr_default.close(21);
         dsDefault.SmartCacheProvider.SetUpdated("UserRepository") ;
         dsDefault.SmartCacheProvider.SetUpdated("UserRepository") ;
      }

      /// <summary>
      /// Starts a Facebook login: makes a state token, stores it in the web login session, builds
      /// the authorize URL with a redirect back to this site and the requested scope, then
      /// redirects or hands the URL back.
      /// </summary>
      protected void S251( )
      {
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "==SecurityExternalFacebook ++++++++++++++++++++++++++++++++");
         }
         GXt_char1 = "";
         GXt_dtime2 = AV110Now;
         // The generator gets the repository and a size of 32 and may update the timestamp passed
         // by ref, which is why AV110Now is copied back afterwards.
         new gamgeneratetoken(context ).execute(  AV14CacheRepository,  32, ref  GXt_dtime2, out  GXt_char1) ;
         AV110Now = GXt_dtime2;
         AV74WSLogin.gxTpr_Externaltoken = GXt_char1;
         // The stored token is a six-character prefix that tells session type 3 apart from the
         // other types, followed by the first 24 characters of the generated token. For example, a
         // 32-character token becomes 6 + 24 = 30 characters.
         if ( AV177SessionType == 3 )
         {
            AV74WSLogin.gxTpr_Externaltoken = "FBKOAU" + StringUtil.Substring( AV74WSLogin.gxTpr_Externaltoken, 1, 24);
         }
         else
         {
            AV74WSLogin.gxTpr_Externaltoken = "FBKSTD" + StringUtil.Substring( AV74WSLogin.gxTpr_Externaltoken, 1, 24);
         }
         // The login record must be saved before the redirect so the callback can find it by this
         // external token.
         new gamwebsessionloginapi(context ).execute( "set",  ref  AV74WSLogin) ;
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "&WSLogin:" + AV74WSLogin.ToJSonString(false));
         }
         AV48RedirURL = AV11AuthenticationType.gxTpr_Facebook.gxTpr_Siteurl;
         // The return URL builder receives the external token, so the callback URL carries it for
         // Facebook.
         new gamgenurlreturnfromextauth(context ).execute(  AV74WSLogin.gxTpr_Externaltoken, ref  AV48RedirURL) ;
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "&RedirURL:" + AV48RedirURL);
         }
         AV16ClientId = AV11AuthenticationType.gxTpr_Facebook.gxTpr_Clientid;
         // Scope parts are joined with "+". For example, with email and birthday required and
         // additional scope "public_profile", the result is "email+user_birthday+public_profile".
         // With nothing required and no additional scope it stays empty.
         AV132Scope = "";
         if ( AV14CacheRepository.gxTpr_Requiredemail )
         {
            AV132Scope = "email";
         }
         if ( AV14CacheRepository.gxTpr_Requiredbirthday )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( (AV132Scope))) )
            {
               AV132Scope += "+";
            }
            AV132Scope += "user_birthday";
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV11AuthenticationType.gxTpr_Facebook.gxTpr_Additionalscope))) )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( (AV132Scope))) )
            {
               AV132Scope += "+";
            }
            AV132Scope += StringUtil.Trim( AV11AuthenticationType.gxTpr_Facebook.gxTpr_Additionalscope);
         }
         // Placeholders %1 to %3 take client id, redirect URI and scope. The trailing empty
         // strings fill the unused placeholder slots of StringUtil.Format.
         AV25FacebookServer = StringUtil.Format( "https://graph.facebook.com/v2.4/oauth/authorize?client_id=%1&redirect_uri=%2&scope=%3", AV16ClientId, AV48RedirURL, AV132Scope, "", "", "", "", "", "");
         // For session type 3 the URL gets a touch display hint, the login record is saved again
         // with a fixed FromUrl, and the URL is returned in AV92RedirURLLogin instead of
         // redirecting.
         if ( AV177SessionType == 3 )
         {
            AV25FacebookServer += "&display=touch";
            AV74WSLogin.gxTpr_Fromurl = "gxgam://www.genexus.com/gam/authorize?";
            new gamwebsessionloginapi(context ).execute( "set",  ref  AV74WSLogin) ;
            if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "&WSLogin:" + AV74WSLogin.ToJSonString(false));
            }
            AV92RedirURLLogin = AV25FacebookServer;
         }
         else
         {
            if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "Redirect:" + AV25FacebookServer);
            }
            // Setting wjLoc makes the web context send the browser to the provider.
            // wjLocDisableFrm is set to 0 together with it.
            context.wjLoc = AV25FacebookServer;
            context.wjLocDisableFrm = 0;
         }
      }

      /// <summary>
      /// Starts a Google login the same way as Facebook, except that the token travels in the OAuth
      /// state parameter instead of the return URL.
      /// </summary>
      protected void S261( )
      {
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "==SecurityExternalGoogle ++++++++++++++++++++++++++++++++");
         }
         GXt_char1 = "";
         GXt_dtime2 = AV110Now;
         new gamgeneratetoken(context ).execute(  AV14CacheRepository,  32, ref  GXt_dtime2, out  GXt_char1) ;
         AV110Now = GXt_dtime2;
         AV74WSLogin.gxTpr_Externaltoken = GXt_char1;
         if ( AV177SessionType == 3 )
         {
            AV74WSLogin.gxTpr_Externaltoken = "GOOOAU" + StringUtil.Substring( AV74WSLogin.gxTpr_Externaltoken, 1, 24);
         }
         else
         {
            AV74WSLogin.gxTpr_Externaltoken = "GOOSTD" + StringUtil.Substring( AV74WSLogin.gxTpr_Externaltoken, 1, 24);
         }
         new gamwebsessionloginapi(context ).execute( "set",  ref  AV74WSLogin) ;
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "&WSLogin:" + AV74WSLogin.ToJSonString(false));
         }
         AV48RedirURL = AV11AuthenticationType.gxTpr_Google.gxTpr_Siteurl;
         // An empty token is passed here, so the redirect URI does not carry the token; the state
         // parameter built below carries it instead.
         new gamgenurlreturnfromextauth(context ).execute(  "", ref  AV48RedirURL) ;
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "&RedirURL:" + AV48RedirURL);
         }
         AV16ClientId = AV11AuthenticationType.gxTpr_Google.gxTpr_Clientid;
         // The two profile scopes are always requested. Additional scope is appended after a "+"
         // without trimming, while the base scope is trimmed first.
         AV132Scope = "https://www.googleapis.com/auth/userinfo.email+https://www.googleapis.com/auth/userinfo.profile";
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV11AuthenticationType.gxTpr_Google.gxTpr_Additionalscope))) )
         {
            AV132Scope = StringUtil.Trim( AV132Scope) + "+" + AV11AuthenticationType.gxTpr_Google.gxTpr_Additionalscope;
         }
         // state carries the external token so the callback can be matched to the saved login
         // record. Offline access and automatic approval prompt are fixed options of this request.
         AV131GoogleServer = StringUtil.Format( "https://accounts.google.com/o/oauth2/auth?response_type=code&client_id=%1&redirect_uri=%2&scope=%3&state=%4&approval_prompt=auto&access_type=offline", AV16ClientId, AV48RedirURL, AV132Scope, AV74WSLogin.gxTpr_Externaltoken, "", "", "", "", "");
         if ( AV177SessionType == 3 )
         {
            AV74WSLogin.gxTpr_Fromurl = "gxgam://www.genexus.com/gam/authorize?";
            new gamwebsessionloginapi(context ).execute( "set",  ref  AV74WSLogin) ;
            if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "&WSLogin:" + AV74WSLogin.ToJSonString(false));
            }
            AV92RedirURLLogin = AV131GoogleServer;
         }
         else
         {
            if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "Redirect:" + AV131GoogleServer);
            }
            context.wjLoc = AV131GoogleServer;
            context.wjLocDisableFrm = 0;
         }
      }

      /// <summary>
      /// Starts a login against a remote GAM server. The request parameters are sent either
      /// URL-escaped in clear or, when a remote server key is set, encrypted into a single key
      /// parameter.
      /// </summary>
      protected void S271( )
      {
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "==SecurityExternalGAMRemote ++++++++++++++++++++++++++++++++");
         }
         GXt_char1 = "";
         GXt_dtime2 = AV110Now;
         new gamgeneratetoken(context ).execute(  AV14CacheRepository,  32, ref  GXt_dtime2, out  GXt_char1) ;
         AV110Now = GXt_dtime2;
         AV74WSLogin.gxTpr_Externaltoken = GXt_char1;
         if ( AV177SessionType == 3 )
         {
            AV74WSLogin.gxTpr_Externaltoken = "GREOAU" + StringUtil.Substring( AV74WSLogin.gxTpr_Externaltoken, 1, 24);
         }
         else
         {
            AV74WSLogin.gxTpr_Externaltoken = "GRESTD" + StringUtil.Substring( AV74WSLogin.gxTpr_Externaltoken, 1, 24);
         }
         new gamwebsessionloginapi(context ).execute( "set",  ref  AV74WSLogin) ;
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "&WSLogin:" + AV74WSLogin.ToJSonString(false));
         }
         // The callback path is appended to the trimmed site URL. For example, a site URL with a
         // trailing space still yields one clean URL ending in /oauth/gam/callback.
         AV48RedirURL = StringUtil.Trim( AV11AuthenticationType.gxTpr_Gamremote.gxTpr_Siteurl) + "/oauth/gam/callback";
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "&RedirURL:" + AV48RedirURL);
         }
         AV16ClientId = AV11AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid;
         // Scope depends on the authentication function. "OnlyAuthentication" gives
         // "gam_user_data+" and "AuthenticationAndRoles" gives "gam_user_data+gam_user_roles+".
         // Any other value leaves AV132Scope as it was.
         if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Function, "OnlyAuthentication") == 0 )
         {
            AV132Scope = StringUtil.Trim( "gam_user_data") + "+";
         }
         else if ( StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Function, "AuthenticationAndRoles") == 0 )
         {
            AV132Scope = StringUtil.Trim( "gam_user_data") + "+" + StringUtil.Trim( "gam_user_roles") + "+";
         }
         // Additional scope is appended directly, because the scopes above already end in "+". For
         // example, "gam_user_data+" with additional "x" becomes "gam_user_data+x".
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV11AuthenticationType.gxTpr_Gamremote.gxTpr_Additionalscope))) )
         {
            AV132Scope = StringUtil.Trim( AV132Scope) + AV11AuthenticationType.gxTpr_Gamremote.gxTpr_Additionalscope;
         }
         AV172ServerURL = StringUtil.Trim( AV11AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverurl);
         // Without a server key, redirect URI and scope are escaped one by one before they are put
         // into the query string. With a key, they are left raw and the whole parameter string is
         // escaped after encryption.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
         {
            GXt_char1 = AV48RedirURL;
            new gamescaapeurlcharacters(context ).execute(  AV48RedirURL, out  GXt_char1) ;
            AV48RedirURL = GXt_char1;
            GXt_char1 = AV132Scope;
            new gamescaapeurlcharacters(context ).execute(  AV132Scope, out  GXt_char1) ;
            AV132Scope = GXt_char1;
         }
         AV170GAMRemoteParam = StringUtil.Format( "redirect_uri=%1&scope=%2&state=%3", AV48RedirURL, AV132Scope, AV74WSLogin.gxTpr_Externaltoken, "", "", "", "", "", "");
         // With a key, the parameter string is encrypted with the remote server key, escaped for
         // use in a URL and sent as key=..., so redirect_uri, scope and state are not readable in
         // the URL.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
         {
            AV170GAMRemoteParam = Crypto.Encrypt64( AV170GAMRemoteParam, AV11AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey);
            GXt_char1 = AV170GAMRemoteParam;
            new gamescaapeurlcharacters(context ).execute(  AV170GAMRemoteParam, out  GXt_char1) ;
            AV170GAMRemoteParam = GXt_char1;
            AV170GAMRemoteParam = "key=" + AV170GAMRemoteParam;
         }
         // The final sign-in URL is the server URL, the fixed signin path, client_id and either
         // the clear parameters or the key parameter.
         AV171GAMRemoteServer = StringUtil.Format( "%1/oauth/gam/signin?oauth=auth&client_id=%2&%3", AV172ServerURL, AV16ClientId, AV170GAMRemoteParam, "", "", "", "", "", "");
         // For session type 3 a touch display hint is added, the login record is saved again with
         // the fixed FromUrl and the URL is returned in AV92RedirURLLogin. In the other case the
         // browser is redirected.
         if ( AV177SessionType == 3 )
         {
            AV171GAMRemoteServer += "&display=touch";
            AV74WSLogin.gxTpr_Fromurl = "gxgam://www.genexus.com/gam/authorize?";
            new gamwebsessionloginapi(context ).execute( "set",  ref  AV74WSLogin) ;
            if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "&WSLogin:" + AV74WSLogin.ToJSonString(false));
            }
            AV92RedirURLLogin = AV171GAMRemoteServer;
            if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "Redirect:" + AV171GAMRemoteServer);
            }
         }
         else
         {
            if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "Redirect:" + AV171GAMRemoteServer);
            }
            context.wjLoc = AV171GAMRemoteServer;
            context.wjLocDisableFrm = 0;
         }
      }

      /// <summary>
      /// Starts a Twitter login through the OAuth object: it saves the prefixed token, builds the
      /// callback URL, gets a request token and sends the user to the authenticate URL.
      /// </summary>
      protected void S281( )
      {
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "==SecurityExternalTwitter ++++++++++++++++++++++++++++++++");
         }
         GXt_char1 = "";
         GXt_dtime2 = AV110Now;
         new gamgeneratetoken(context ).execute(  AV14CacheRepository,  32, ref  GXt_dtime2, out  GXt_char1) ;
         AV110Now = GXt_dtime2;
         AV74WSLogin.gxTpr_Externaltoken = GXt_char1;
         if ( AV177SessionType == 3 )
         {
            AV74WSLogin.gxTpr_Externaltoken = "TWTOAU" + StringUtil.Substring( AV74WSLogin.gxTpr_Externaltoken, 1, 24);
         }
         else
         {
            AV74WSLogin.gxTpr_Externaltoken = "TWTSTD" + StringUtil.Substring( AV74WSLogin.gxTpr_Externaltoken, 1, 24);
         }
         new gamwebsessionloginapi(context ).execute( "set",  ref  AV74WSLogin) ;
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "&WSLogin:" + AV74WSLogin.ToJSonString(false));
         }
         AV48RedirURL = AV11AuthenticationType.gxTpr_Twitter.gxTpr_Callbackurl;
         // The token is passed into the callback URL so the later response can be matched with the
         // saved login record.
         new gamgenurlreturnfromextauth(context ).execute(  AV74WSLogin.gxTpr_Externaltoken, ref  AV48RedirURL) ;
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "&RedirURL:" + AV48RedirURL);
         }
         // AV132Scope is built from the additional scope only. It is not used in the URL below,
         // which comes entirely from the OAuth object.
         AV132Scope = "";
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV11AuthenticationType.gxTpr_Twitter.gxTpr_Additionalscope))) )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( (AV132Scope))) )
            {
               AV132Scope += "+";
            }
            AV132Scope += StringUtil.Trim( AV11AuthenticationType.gxTpr_Twitter.gxTpr_Additionalscope);
         }
         // Consumer key, secret and callback must be set on AV94OAuth before the request token
         // call, which depends on them.
         AV94OAuth.gxTpr_Consumerkey = AV11AuthenticationType.gxTpr_Twitter.gxTpr_Consumerkey;
         AV94OAuth.gxTpr_Consumersecret = AV11AuthenticationType.gxTpr_Twitter.gxTpr_Consumersecret;
         AV94OAuth.gxTpr_Callbackurl = StringUtil.Trim( AV48RedirURL);
         // The authenticate URL is read only after a request token has been asked for. The request
         // call's own result is kept in AV79Str.
         AV79Str = AV94OAuth.getrequesttoken();
         AV78TwitterServer = AV94OAuth.getauthenticateurl();
         if ( AV177SessionType == 3 )
         {
            AV74WSLogin.gxTpr_Fromurl = "gxgam://www.genexus.com/gam/authorize?";
            AV92RedirURLLogin = AV78TwitterServer;
         }
         else
         {
            if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "Redirect:" + AV78TwitterServer);
            }
            context.wjLoc = AV78TwitterServer;
            context.wjLocDisableFrm = 0;
         }
      }

      /// <summary>
      /// When required user data is incomplete, stores an encrypted key in the web session and adds
      /// error 161 so the caller can ask the user to complete the data.
      /// </summary>
      protected void S141( )
      {
         // Runs when there are no errors or when S132 set AV98ValidRequiredData; the missing-field
         // errors that S132 adds do not block it.
         if ( AV22Errors.Count == 0 || AV98ValidRequiredData )
         {
            if ( ! AV97UserDataReqComplete )
            {
               // The key is encrypted with the repository key before it is put into the web
               // session under "GAMUsrKeyToComData", so the stored value can only be read back
               // with that key.
               AV57Text = Crypto.Encrypt64( AV108UserDataReqCompleteKey, AV14CacheRepository.gxTpr_Key);
               AV115WebSession.Set("GAMUsrKeyToComData", AV57Text);
               AV21Error = new Jalnora.Security.API.Db2ISeries.SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 161;
               AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV21Error.gxTpr_Code));
               AV22Errors.Add(AV21Error, 1);
            }
         }
      }

      /// <summary>
      /// Checks the user's data against the repository's required fields and adds one error with
      /// code 60 for each required field that is missing.
      /// </summary>
      protected void S132( )
      {
         // AV98ValidRequiredData is reset first, so it stays false when the check below is
         // skipped.
         AV98ValidRequiredData = false;
         // Because && binds tighter than ||, this reads "no errors, or exactly one error whose
         // code is 63". In that case the error is discarded and the field check runs. Any other
         // error list skips the check and keeps the errors.
         if ( AV22Errors.Count == 0 || ( AV22Errors.Count == 1 ) && ( AV21Error.gxTpr_Code == 63 ) )
         {
            AV22Errors.Clear();
            AV98ValidRequiredData = true;
            AV97UserDataReqComplete = true;
            // Email is never required for Twitter logins, even when the repository requires it.
            if ( ! AV120HasEmail && AV14CacheRepository.gxTpr_Requiredemail && StringUtil.StrCmp(AV11AuthenticationType.gxTpr_Type, "Twitter") != 0 )
            {
               AV21Error = new Jalnora.Security.API.Db2ISeries.SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 60;
               // The message text for code 60 is formatted with the field name as %1. Each missing
               // field gets its own new error object, so earlier entries are not overwritten.
               AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV21Error.gxTpr_Code)), "Email", "", "", "", "", "", "", "", "");
               AV22Errors.Add(AV21Error, 0);
            }
            if ( ! AV121HasFirstName && AV14CacheRepository.gxTpr_Requiredfirstname )
            {
               AV21Error = new Jalnora.Security.API.Db2ISeries.SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 60;
               AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV21Error.gxTpr_Code)), "First name", "", "", "", "", "", "", "", "");
               AV22Errors.Add(AV21Error, 0);
            }
            if ( ! AV124HasLastName && AV14CacheRepository.gxTpr_Requiredlastname )
            {
               AV21Error = new Jalnora.Security.API.Db2ISeries.SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 60;
               AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV21Error.gxTpr_Code)), "Last name", "", "", "", "", "", "", "", "");
               AV22Errors.Add(AV21Error, 0);
            }
            if ( ! AV118HasBirthday && AV14CacheRepository.gxTpr_Requiredbirthday )
            {
               AV21Error = new Jalnora.Security.API.Db2ISeries.SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 60;
               AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV21Error.gxTpr_Code)), "Birthday", "", "", "", "", "", "", "", "");
               AV22Errors.Add(AV21Error, 0);
            }
            if ( ! AV122HasGender && AV14CacheRepository.gxTpr_Requiredgender )
            {
               AV21Error = new Jalnora.Security.API.Db2ISeries.SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 60;
               AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV21Error.gxTpr_Code)), "Gender", "", "", "", "", "", "", "", "");
               AV22Errors.Add(AV21Error, 0);
            }
            if ( ! AV125HasPhone && AV14CacheRepository.gxTpr_Requiredphone )
            {
               AV21Error = new Jalnora.Security.API.Db2ISeries.SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 60;
               AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV21Error.gxTpr_Code)), "Phone", "", "", "", "", "", "", "", "");
               AV22Errors.Add(AV21Error, 0);
            }
            if ( ! AV117HasAddress && AV14CacheRepository.gxTpr_Requiredaddress )
            {
               AV21Error = new Jalnora.Security.API.Db2ISeries.SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 60;
               AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV21Error.gxTpr_Code)), "Address", "", "", "", "", "", "", "", "");
               AV22Errors.Add(AV21Error, 0);
            }
            if ( ! AV116HasCity && AV14CacheRepository.gxTpr_Requiredcity )
            {
               AV21Error = new Jalnora.Security.API.Db2ISeries.SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 60;
               AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV21Error.gxTpr_Code)), "City", "", "", "", "", "", "", "", "");
               AV22Errors.Add(AV21Error, 0);
            }
            if ( ! AV128HasState && AV14CacheRepository.gxTpr_Requiredstate )
            {
               AV21Error = new Jalnora.Security.API.Db2ISeries.SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 60;
               AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV21Error.gxTpr_Code)), "State", "", "", "", "", "", "", "", "");
               AV22Errors.Add(AV21Error, 0);
            }
            if ( ! AV127HasPostCode && AV14CacheRepository.gxTpr_Requiredpostcode )
            {
               AV21Error = new Jalnora.Security.API.Db2ISeries.SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 60;
               AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV21Error.gxTpr_Code)), "Post Code", "", "", "", "", "", "", "", "");
               AV22Errors.Add(AV21Error, 0);
            }
            if ( ! AV119HasCountry && AV14CacheRepository.gxTpr_Requiredcountry )
            {
               AV21Error = new Jalnora.Security.API.Db2ISeries.SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 60;
               AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV21Error.gxTpr_Code)), "Country", "", "", "", "", "", "", "", "");
               AV22Errors.Add(AV21Error, 0);
            }
            if ( ! AV123HasLanguage && AV14CacheRepository.gxTpr_Requiredlanguage )
            {
               AV21Error = new Jalnora.Security.API.Db2ISeries.SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 60;
               AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV21Error.gxTpr_Code)), "Language", "", "", "", "", "", "", "", "");
               AV22Errors.Add(AV21Error, 0);
            }
            if ( ! AV129HasTimeZone && AV14CacheRepository.gxTpr_Requiredtimezone )
            {
               AV21Error = new Jalnora.Security.API.Db2ISeries.SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 60;
               AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV21Error.gxTpr_Code)), "TimeZone", "", "", "", "", "", "", "", "");
               AV22Errors.Add(AV21Error, 0);
            }
            if ( ! AV126HasPhoto && AV14CacheRepository.gxTpr_Requiredphoto )
            {
               AV21Error = new Jalnora.Security.API.Db2ISeries.SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 60;
               AV21Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV21Error.gxTpr_Code)), "Photo", "", "", "", "", "", "", "", "");
               AV22Errors.Add(AV21Error, 0);
            }
            // Any field error added above marks the data as incomplete, which S141 then turns into
            // error 161.
            if ( AV22Errors.Count > 0 )
            {
               AV97UserDataReqComplete = false;
            }
         }
      }

      /// <summary>
      /// Keeps AV151SecurityPolicyId only if a matching policy row exists for the repository,
      /// otherwise sets it to 0.
      /// </summary>
      protected void S219( )
      {
         // AV222GXLvl2206 records whether the cursor returned a row. It starts at 0 and is set to
         // 1 on the first row.
         AV222GXLvl2206 = 0;
         /* Using cursor P007624 */
         pr_default.execute(22, new Object[] {AV14CacheRepository.gxTpr_Id, AV151SecurityPolicyId});
         // Only the first row matters, so the loop breaks right after reading one.
         while ( (pr_default.getStatus(22) != 101) )
         {
            A16SecPolId = P007624_A16SecPolId[0];
            A1RepId = P007624_A1RepId[0];
            AV222GXLvl2206 = 1;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(22);
         // With no matching row the policy id falls back to 0. For example, a stale policy id 5
         // with no row becomes 0.
         if ( AV222GXLvl2206 == 0 )
         {
            AV151SecurityPolicyId = 0;
         }
      }

      /// <summary>
      /// Runs one statement with the null flag, the policy id, the user GUID and the repository id,
      /// then marks the UserRepository cache entries as updated.
      /// </summary>
      protected void S229( )
      {
         /* Using cursor P007625 */
         pr_default.execute(23, new Object[] {n60UserRepSecPolId, AV151SecurityPolicyId, AV60User.gxTpr_Guid, AV14CacheRepository.gxTpr_Id});
         pr_default.close(23);
         dsDefault.SmartCacheProvider.SetUpdated("UserRepository") ;
         dsDefault.SmartCacheProvider.SetUpdated("UserRepository") ;
      }

      /// <summary>
      /// Closes cursors, closes connections only when this procedure is the main one, then ends the
      /// application context.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      /// <summary>
      /// Has an empty body, so calling it from cleanup closes nothing.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

   }

}
