/*
 * Carries out one step of an OAuth 2.0 style login against a remote GAM server, chosen by a step
 * number. The steps are: build the authorization redirect, store sign-in state and redirect to a
 * local login page, exchange a returned code for tokens and user data, refresh or expire a token,
 * or sign out. execute copies its arguments into fields, initialize resets the working fields, and
 * executePrivate traces the inputs, fills AV87LoginRemoteSDT from the input SDT and dispatches to
 * one S-routine. The routines share AV33httpClient, AV27GAMRemoteParam, AV49ResultHttpC, AV19Error
 * and AV20Errors, and report through AV47RedirToURL, AV66GAMExternalAuthenticationOutputSDT,
 * AV60User and AV20Errors, which execute copies back to the caller. Depending on the input's
 * encrypted flag or on whether a remote server key is set, request parameters and responses pass
 * through Encrypt64 and Decrypt64 with that key; otherwise they travel as plain query or form
 * variables.
 */
namespace GeneXus.Security.API {
using System;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http.Client;
using GeneXus.Programs.genexussecuritycommon;
/// <summary>
/// One instance serves one call: an entry point sets the input fields, initialize resets the
/// working fields, and executePrivate runs a single step and then calls cleanup. Anything a later
/// step needs, such as the state token or the login data, leaves through the ref and out parameters
/// or the web session.
/// </summary>
public class gamexternalauthenticationgamremote : GeneXus.Procedure.GXProcedure
{
/// <summary>
/// Standalone entry: creates a fresh context, loads its data stores and marks the instance as main,
/// which makes cleanup close the context's connections at the end.
/// </summary>
public gamexternalauthenticationgamremote( )
{
   context = (GeneXus.Application.IGxContext) new GeneXus.Application.GxContext();
   DataStoreUtil.LoadDataStores(context);
   IsMain = true;
   context.SetDefaultTheme("Modern", false);
}

/// <summary>
/// Nested entry: reuses the caller's context and leaves IsMain false, so cleanup leaves the shared
/// context's connections open.
/// </summary>
public gamexternalauthenticationgamremote( GeneXus.Application.IGxContext context )
{
   this.context = context;
   IsMain = false;
}

/// <summary>
/// Runs the step synchronously on this instance. The first three parameters are only read. The five
/// ref parameters come back either as the same objects changed in place or as objects the step put
/// in their place; for example, S131 replaces AV60User through the converter's out parameter. The
/// three out parameters start fresh: an empty redirect URL, a new output SDT and an empty error
/// collection.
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
   this.AV75GAMAuthenticationStep = aP0_GAMAuthenticationStep;
   this.AV15CacheRepository = aP1_CacheRepository;
   this.AV14AuthenticationType = aP2_AuthenticationType;
   this.AV42LoginTmpPar = aP3_LoginTmpPar;
   this.AV24GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
   this.AV62ValidRequiredDataPar = aP5_ValidRequiredDataPar;
   this.AV60User = aP6_User;
   this.AV54Session = aP7_Session;
   this.AV47RedirToURL = "" ;
   this.AV66GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
   this.AV20Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
   // initialize recreates the output objects and clears the working fields but does not touch the
   // eight input fields assigned above, so calling it after them keeps the caller's values.
   initialize();
   executePrivate();
   // Copy-back after executePrivate: a field the step replaced, such as AV60User from the
   // user-info conversion, reaches the caller only through these assignments.
   aP3_LoginTmpPar=this.AV42LoginTmpPar;
   aP4_GAMExternalAuthenticatinInputSDT=this.AV24GAMExternalAuthenticatinInputSDT;
   aP5_ValidRequiredDataPar=this.AV62ValidRequiredDataPar;
   aP6_User=this.AV60User;
   aP7_Session=this.AV54Session;
   aP8_RedirToURL=this.AV47RedirToURL;
   aP9_GAMExternalAuthenticationOutputSDT=this.AV66GAMExternalAuthenticationOutputSDT;
   aP10_Errors=this.AV20Errors;
}

/// <summary>
/// Same run as execute, but the error collection comes back as the return value instead of through
/// an out parameter.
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
   return AV20Errors ;
}

/// <summary>
/// Runs the step through Submit on a separate instance built with the parameterless constructor, so
/// that instance has its own context and IsMain set. Inputs and fresh outputs are set on it before
/// initialize, and executePrivateCatch is the callback handed to Submit.
/// </summary>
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
   gamexternalauthenticationgamremote objgamexternalauthenticationgamremote;
   objgamexternalauthenticationgamremote = new gamexternalauthenticationgamremote();
   objgamexternalauthenticationgamremote.AV75GAMAuthenticationStep = aP0_GAMAuthenticationStep;
   objgamexternalauthenticationgamremote.AV15CacheRepository = aP1_CacheRepository;
   objgamexternalauthenticationgamremote.AV14AuthenticationType = aP2_AuthenticationType;
   objgamexternalauthenticationgamremote.AV42LoginTmpPar = aP3_LoginTmpPar;
   objgamexternalauthenticationgamremote.AV24GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
   objgamexternalauthenticationgamremote.AV62ValidRequiredDataPar = aP5_ValidRequiredDataPar;
   objgamexternalauthenticationgamremote.AV60User = aP6_User;
   objgamexternalauthenticationgamremote.AV54Session = aP7_Session;
   objgamexternalauthenticationgamremote.AV47RedirToURL = "" ;
   objgamexternalauthenticationgamremote.AV66GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
   objgamexternalauthenticationgamremote.AV20Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
   // Passes this instance's context to the new instance's SetSubmitInitialConfig before initialize
   // runs on it.
   objgamexternalauthenticationgamremote.context.SetSubmitInitialConfig(context);
   objgamexternalauthenticationgamremote.initialize();
   Submit( executePrivateCatch,objgamexternalauthenticationgamremote);
   aP3_LoginTmpPar=this.AV42LoginTmpPar;
   aP4_GAMExternalAuthenticatinInputSDT=this.AV24GAMExternalAuthenticatinInputSDT;
   aP5_ValidRequiredDataPar=this.AV62ValidRequiredDataPar;
   aP6_User=this.AV60User;
   aP7_Session=this.AV54Session;
   aP8_RedirToURL=this.AV47RedirToURL;
   aP9_GAMExternalAuthenticationOutputSDT=this.AV66GAMExternalAuthenticationOutputSDT;
   aP10_Errors=this.AV20Errors;
}

/// <summary>
/// Callback for Submit: stateInfo must be the instance given to Submit, or the cast inside the try
/// throws. Any exception from the step is written to the event log and then rethrown unchanged.
/// </summary>
void executePrivateCatch( Object stateInfo )
{
   try
   {
      ((gamexternalauthenticationgamremote)stateInfo).executePrivate();
   }
   catch ( Exception e )
   {
      GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
      throw;
   }
}

/// <summary>
/// Single driver for every step: optional input trace, copying of the login fields into
/// AV87LoginRemoteSDT, one routine chosen by AV75GAMAuthenticationStep, optional output trace, then
/// cleanup. Step values other than 1, 2, 3, 5, 6 and 9 run no routine, so the caller gets an empty
/// redirect URL, a fresh output SDT and no errors.
/// </summary>
void executePrivate( )
{
   // Tracing is on for any positive Enabletracing; every trace line goes to context.StatusMessage
   // with a GAMTrace- prefix.
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-==+++GAMExternalAuthenticationGAMRemote ====== START ---");
      context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV75GAMAuthenticationStep), 4, 0));
      // The client secret and remote server key are blanked before the authentication type is
      // serialized for the Parm3 trace line, so that line does not carry them. They are put back
      // in the finally block, so an exception during serialization cannot leave the configuration
      // with empty credentials.
      string traceClientSecret = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret;
      string traceServerKey = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey;
      AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret = "";
      AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey = "";
      try
      {
         context.StatusMessage( "GAMTrace-Parm2:"+AV15CacheRepository.ToJSonString(false, true));
         context.StatusMessage( "GAMTrace-Parm3:"+AV14AuthenticationType.ToJSonString(false, true));
      }
      finally
      {
         AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret = traceClientSecret;
         AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey = traceServerKey;
      }
      context.StatusMessage( "GAMTrace-Parm4:"+AV42LoginTmpPar.ToJSonString(false, true));
      context.StatusMessage( "GAMTrace-Parm5:"+AV24GAMExternalAuthenticatinInputSDT.ToJSonString(false, true));
      context.StatusMessage( "GAMTrace-Parm6:"+AV62ValidRequiredDataPar.ToJSonString(false, true));
      context.StatusMessage( "GAMTrace-Parm7:"+AV60User.ToJSonString(false, true));
      context.StatusMessage( "GAMTrace-Parm8:"+AV54Session.ToJSonString(false, true));
   }
   // AV87LoginRemoteSDT is rebuilt from the input on every call. S151 stores it in the web
   // session, S121 sends its State inside the encrypted token request, and S181 passes it on to
   // the logout procedure.
   AV87LoginRemoteSDT.gxTpr_State = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_state;
   AV87LoginRemoteSDT.gxTpr_Type = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_oauthvalue;
   AV87LoginRemoteSDT.gxTpr_Applicationid = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Id;
   AV87LoginRemoteSDT.gxTpr_Localloginurl = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Clientlocalloginurl;
   AV87LoginRemoteSDT.gxTpr_Clientid = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_clientid;
   AV87LoginRemoteSDT.gxTpr_Clienturl = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_redirecturi;
   AV87LoginRemoteSDT.gxTpr_Oauthtype = "web";
   // Initial properties are parsed only when the text is not blank after trimming trailing spaces;
   // the boolean result of the parse is kept in AV77isGAmRemoteRecivedIniProp.
   if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_initialproperties)) )
   {
      AV77isGAmRemoteRecivedIniProp = AV87LoginRemoteSDT.gxTpr_Initialproperties.FromJSonString(AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_initialproperties, null) ;
   }
   // Now is read once per call and serves as the base for token expiry: S121 and S161 add
   // expires_in to it, and S111 passes it by reference to the token generator and keeps the value
   // that comes back.
   AV43Now = DateTimeUtil.Now( context);
   if ( AV75GAMAuthenticationStep == 1 )
   {
      /* Execute user subroutine: 'GOTOIP' */
      S111 ();
      // Each routine clears returnInSub on entry. If it is set when the routine returns, cleanup
      // runs here and the closing trace is skipped, so cleanup runs once on either path.
      if ( returnInSub )
      {
         cleanup();
         if (true) return;
      }
   }
   else if ( AV75GAMAuthenticationStep == 2 )
   {
      /* Execute user subroutine: 'OAUTH20SIGNIN' */
      S151 ();
      if ( returnInSub )
      {
         cleanup();
         if (true) return;
      }
   }
   else if ( AV75GAMAuthenticationStep == 3 )
   {
      /* Execute user subroutine: 'RETURNFROMIP' */
      S121 ();
      if ( returnInSub )
      {
         cleanup();
         if (true) return;
      }
   }
   else if ( AV75GAMAuthenticationStep == 5 )
   {
      /* Execute user subroutine: 'GETREFRESHTOKEN' */
      S161 ();
      if ( returnInSub )
      {
         cleanup();
         if (true) return;
      }
   }
   else if ( AV75GAMAuthenticationStep == 6 )
   {
      /* Execute user subroutine: 'EXPIRETOKEN' */
      S171 ();
      if ( returnInSub )
      {
         cleanup();
         if (true) return;
      }
   }
   else if ( AV75GAMAuthenticationStep == 9 )
   {
      /* Execute user subroutine: 'OAUTH20SIGNOUT' */
      S181 ();
      if ( returnInSub )
      {
         cleanup();
         if (true) return;
      }
   }
   // Closing trace, reached only when the routine returned normally, shows the output SDT, the
   // redirect URL and the errors that execute will copy to the caller.
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-GAMRemote GAMExternalAuthenticationOutput:"+AV66GAMExternalAuthenticationOutputSDT.ToJSonString(false, true));
      context.StatusMessage( "GAMTrace-GAMRemote Redirect:"+AV47RedirToURL);
      context.StatusMessage( "GAMTrace-GAMRemote &Errors:"+AV20Errors.ToJSonString(false));
      context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationGAMRemote ====== END !!!");
   }
   // cleanup closes connections only for a main instance and then calls ExitApp.
   cleanup();
}

/// <summary>
/// Builds the authorization URL on the remote server and returns it in AV47RedirToURL; no HTTP
/// request is sent here. The query carries client_id, then either plain redirect_uri, scope, state
/// and optional initial_properties, or, with a server key, one encrypted key value holding them. It
/// ends with repository_ssorest and, when configured, the remote repository GUID.
/// </summary>
protected void S111( )
{
   /* 'GOTOIP' Routine */
   returnInSub = false;
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-GAMRemote ==GoToIP ++++++");
   }
   GXt_char1 = "";
   GXt_dtime2 = AV43Now;
   // The generated token becomes the OAuth state; the value written back into GXt_dtime2 by the
   // call is copied into AV43Now.
   new gamgeneratetoken(context ).execute( AV15CacheRepository, 40, ref  GXt_dtime2, out  GXt_char1) ;
   AV43Now = GXt_dtime2;
   AV42LoginTmpPar.gxTpr_Gamtokenstate = GXt_char1;
   // The state gets a six-character prefix, GREOAU when Sessiontype is 3 and GRESTD otherwise,
   // followed by 24 characters of the generated token taken from position 1. A token starting
   // ABCDEFGHIJKLMNOPQRSTUVWXYZ with another session type gives GRESTDABCDEFGHIJKLMNOPQRSTUVWX, 30
   // characters. Session type 3 also stores the redirect URL scheme.
   if ( AV42LoginTmpPar.gxTpr_Sessiontype == 3 )
   {
      GXt_char1 = "";
      new gamgetredirect_urlscheme(context ).execute( out  GXt_char1) ;
      AV42LoginTmpPar.gxTpr_Redirect_urlscheme = GXt_char1;
      AV42LoginTmpPar.gxTpr_Gamtokenstate = "GREOAU" + StringUtil.Substring( AV42LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
   }
   else
   {
      AV42LoginTmpPar.gxTpr_Gamtokenstate = "GRESTD" + StringUtil.Substring( AV42LoginTmpPar.gxTpr_Gamtokenstate, 1, 24);
   }
   // The callback is the trimmed Siteurl; unless Siteurlcallbackiscustom is set,
   // /oauth/gam/callback is appended, so Siteurl S gives S/oauth/gam/callback. S121 builds the
   // same value, so the authorization and token requests carry the same redirect_uri.
   if ( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Siteurlcallbackiscustom )
   {
      AV48RedirURL = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Siteurl);
   }
   else
   {
      AV48RedirURL = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Siteurl) + "/oauth/gam/callback";
   }
   AV16ClientId = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid;
   // Scope names are joined with +. The base follows Function, then optional scopes are appended
   // in a fixed order. AuthenticationAndRoles with user additional data and session initial
   // properties enabled gives
   // gam_user_data+gam_user_roles+gam_user_additional_data+session_initial_prop.
   if ( StringUtil.StrCmp(AV14AuthenticationType.gxTpr_Function, "OnlyAuthentication") == 0 )
   {
      AV50Scope = "gam_user_data";
   }
   else if ( StringUtil.StrCmp(AV14AuthenticationType.gxTpr_Function, "AuthenticationAndRoles") == 0 )
   {
      AV50Scope = "gam_user_data+gam_user_roles";
   }
   if ( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Adduseradditionaldatascope )
   {
      AV50Scope += "+gam_user_additional_data";
   }
   if ( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Addsessioninitialpropertiesscope )
   {
      AV50Scope += "+session_initial_prop";
   }
   if ( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Addsessionapplicationdatascope )
   {
      AV50Scope += "+session_app_data";
   }
   // Additionalscope is tested after trimming but appended exactly as stored.
   if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Additionalscope))) )
   {
      AV50Scope = AV50Scope + "+" + AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Additionalscope;
   }
   AV52ServerURL = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverurl);
   // Without a server key, the redirect URL and the scope are each URL-encoded on their own before
   // going into the query. With a key they stay raw, because the whole parameter string is
   // encrypted and only that result is URL-encoded below, which avoids encoding them twice.
   if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
   {
      GXt_char1 = AV48RedirURL;
      new gamurlencode(context ).execute( AV48RedirURL, out  GXt_char1) ;
      AV48RedirURL = GXt_char1;
      GXt_char1 = AV50Scope;
      new gamurlencode(context ).execute( AV50Scope, out  GXt_char1) ;
      AV50Scope = GXt_char1;
   }
   // Example without a key: encoded redirect R, scope gam_user_data and state T give
   // redirect_uri=R&scope=gam_user_data&state=T.
   AV27GAMRemoteParam = StringUtil.Format( "redirect_uri=%1&scope=%2&state=%3", AV48RedirURL, AV50Scope, AV42LoginTmpPar.gxTpr_Gamtokenstate, "", "", "", "", "", "");
   // initial_properties is added only when the input has at least one entry; its JSON is
   // URL-encoded here only when there is no server key, by the same rule as above.
   if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties.Count > 0 )
   {
      AV80String = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Initial_properties.ToJSonString(false);
      if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
      {
         GXt_char1 = AV80String;
         new gamurlencode(context ).execute( AV80String, out  GXt_char1) ;
         AV80String = GXt_char1;
      }
      AV27GAMRemoteParam = StringUtil.Format( context.GetMessage( "%1&initial_properties=%2", ""), StringUtil.Trim( AV27GAMRemoteParam), StringUtil.Trim( AV80String), "", "", "", "", "", "", "");
   }
   // Key mode replaces the whole parameter string: encrypt it with the server key, URL-encode the
   // result, then prefix key=. The authorization URL then shows only client_id, the optional
   // repository and repository_ssorest in clear.
   if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
   {
      AV27GAMRemoteParam = Encrypt64( AV27GAMRemoteParam, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey);
      if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-GAMRemote Encrypted &GAMRemoteParam:"+AV27GAMRemoteParam);
      }
      GXt_char1 = AV27GAMRemoteParam;
      new gamurlencode(context ).execute( AV27GAMRemoteParam, out  GXt_char1) ;
      AV27GAMRemoteParam = GXt_char1;
      if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-GAMRemote Scaped &GAMRemoteParam:"+AV27GAMRemoteParam);
      }
      AV27GAMRemoteParam = "key=" + AV27GAMRemoteParam;
   }
   // The remote repository GUID is added as repository only when configured; repository_ssorest
   // carries this repository's own GUID, trimmed, in both forms.
   if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid)) )
   {
      AV38IPServerURL = StringUtil.Format( "%1/oauth/gam/signin?oauth=auth&client_id=%2&%3&repository_ssorest=%4", AV52ServerURL, AV16ClientId, AV27GAMRemoteParam, StringUtil.Trim( AV15CacheRepository.gxTpr_Guid), "", "", "", "", "");
   }
   else
   {
      AV38IPServerURL = StringUtil.Format( "%1/oauth/gam/signin?oauth=auth&repository=%2&client_id=%3&%4&repository_ssorest=%5", AV52ServerURL, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid, AV16ClientId, AV27GAMRemoteParam, StringUtil.Trim( AV15CacheRepository.gxTpr_Guid), "", "", "", "");
   }
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-GAMRemote &LoginTmpPar:"+AV42LoginTmpPar.ToJSonString(false, true));
      context.StatusMessage( "GAMTrace-GAMRemote &RedirURL...:"+AV48RedirURL);
      context.StatusMessage( "GAMTrace-GAMRemote &IPServerURL:"+AV38IPServerURL);
   }
   // display=touch is appended after the trace, so for session type 3 the traced URL lacks it.
   if ( AV42LoginTmpPar.gxTpr_Sessiontype == 3 )
   {
      AV38IPServerURL += "&display=touch";
   }
   AV47RedirToURL = AV38IPServerURL;
}

/// <summary>
/// Handles the return from the identity provider. It takes the authorization code, from the
/// encrypted key when the input is flagged encrypted, and posts it to the remote access_token
/// endpoint. It maps the token response into the output SDT and then calls S131 for the user data.
/// On normal completion the redirect is set to Fromurl of LoginTmpPar, whether or not errors were
/// recorded.
/// </summary>
protected void S121( )
{
   /* 'RETURNFROMIP' Routine */
   returnInSub = false;
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-GAMRemote ==ReturnFromIP ++++++");
   }
   // Encrypted input without a server key cannot be decrypted, so error 275 is added. The same
   // check is repeated before the request and before reading the response, each adding its own
   // entry.
   if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Isoauthencryptado )
   {
      if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
      {
         AV19Error = new SdtErrorSDT(context);
         AV19Error.gxTpr_Code = 275;
         AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
         AV20Errors.Add(AV19Error, 0);
      }
      else
      {
         AV27GAMRemoteParam = Decrypt64( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_key, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey);
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMRemote &GAMRemoteParam:"+AV27GAMRemoteParam);
         }
         // The decrypted text is a query string: it is split on & and each part on =, with 1-based
         // indexes. code sets the access code and repository sets the repository; other names are
         // ignored. code=abc&repository=r1 yields abc and r1. Only the text between the first and
         // second = of a part is kept.
         AV8aParms = GxRegex.Split(AV27GAMRemoteParam,"&");
         AV37i = 1;
         while ( AV37i <= AV8aParms.Count )
         {
            AV63VarReg = GxRegex.Split(AV8aParms.GetString(AV37i),"=");
            if ( StringUtil.StrCmp(StringUtil.Trim( AV63VarReg.GetString(1)), "code") == 0 )
            {
               AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode = StringUtil.Trim( AV63VarReg.GetString(2));
            }
            else if ( StringUtil.StrCmp(StringUtil.Trim( AV63VarReg.GetString(1)), "repository") == 0 )
            {
               AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repository = StringUtil.Trim( AV63VarReg.GetString(2));
            }
            AV37i = (short)(AV37i+1);
         }
      }
   }
   if ( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Siteurlcallbackiscustom )
   {
      AV48RedirURL = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Siteurl);
   }
   else
   {
      AV48RedirURL = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Siteurl) + "/oauth/gam/callback";
   }
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-GAMRemote &RedirURL:"+AV48RedirURL);
   }
   // This is the client created in initialize; headers and variables added here all go with the
   // POST below.
   AV33httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
   // Encrypted mode sends client_id and the optional repository in clear. It packs code,
   // client_secret, redirect_uri, grant_type and state into one encrypted key value; state is the
   // Parm_state copied into AV87LoginRemoteSDT at the start of the call.
   if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Isoauthencryptado )
   {
      if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
      {
         AV19Error = new SdtErrorSDT(context);
         AV19Error.gxTpr_Code = 275;
         AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
         AV20Errors.Add(AV19Error, 0);
      }
      else
      {
         AV27GAMRemoteParam = StringUtil.Format( "code=%1&client_secret=%2&redirect_uri=%3&grant_type=%4&state=%5", AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret, AV48RedirURL, "authorization_code", AV87LoginRemoteSDT.gxTpr_State, "", "", "", "");
         // The trace repeats the parameter string with the client secret replaced by asterisks.
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMRemote &GAMRemoteParam:"+StringUtil.Format( "code=%1&client_secret=********&redirect_uri=%2&grant_type=%3&state=%4", AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode, AV48RedirURL, "authorization_code", AV87LoginRemoteSDT.gxTpr_State, "", "", "", "", ""));
         }
         AV27GAMRemoteParam = Encrypt64( AV27GAMRemoteParam, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey);
         AV33httpClient.AddVariable("client_id", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid);
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid)) )
         {
            AV33httpClient.AddVariable("repository", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid);
         }
         AV33httpClient.AddVariable("key", AV27GAMRemoteParam);
      }
   }
   else
   {
      // Plain mode posts each parameter as its own form variable; the traces mask only the client
      // secret.
      if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-GAMRemote AddVariable: code: "+AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode);
      }
      AV33httpClient.AddVariable("code", AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_accesscode);
      if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-GAMRemote AddVariable: client_id: "+AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid);
      }
      AV33httpClient.AddVariable("client_id", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid);
      if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-GAMRemote AddVariable: client_secret: ********");
      }
      AV33httpClient.AddVariable("client_secret", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret);
      if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-GAMRemote AddVariable: redirect_uri: "+AV48RedirURL);
      }
      AV33httpClient.AddVariable("redirect_uri", AV48RedirURL);
      if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-GAMRemote AddVariable: grant_type: authorization_code");
      }
      AV33httpClient.AddVariable("grant_type", "authorization_code");
      if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid)) )
      {
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMRemote AddVariable: repository: "+AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid);
         }
         AV33httpClient.AddVariable("repository", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid);
      }
   }
   // The token endpoint is the trimmed remote server URL plus /oauth/gam/access_token. The body is
   // read before the status check, so both the success and the error handling can parse it.
   AV57StrCall = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverurl) + "/oauth/gam/access_token";
   AV33httpClient.Execute("POST", AV57StrCall);
   AV49ResultHttpC = AV33httpClient.ToString();
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-GAMRemote Token URL:"+AV57StrCall);
      context.StatusMessage( "GAMTrace-GAMRemote Token Response:"+StringUtil.Trim( AV49ResultHttpC));
   }
   // Status 200 leads to token parsing, and 401 or 417 go straight to S141 to read the server's
   // error body. Any other status is first written to the general log with its status, error code
   // and description, then also goes to S141.
   if ( AV33httpClient.StatusCode == 200 )
   {
      if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Isoauthencryptado )
      {
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
         {
            AV19Error = new SdtErrorSDT(context);
            AV19Error.gxTpr_Code = 275;
            AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
            AV20Errors.Add(AV19Error, 0);
         }
         else
         {
            // The body is decrypted in place with the same server key before it is parsed as JSON.
            AV49ResultHttpC = Decrypt64( AV49ResultHttpC, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey);
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote Token Response:"+StringUtil.Trim( AV49ResultHttpC));
            }
         }
      }
      // A response whose access token is blank after trimming trailing spaces gets error 272,
      // formatted with the authentication type's description, and S131 is not called.
      AV86Oauth20AccessTokenSDT.FromJSonString(AV49ResultHttpC, null);
      if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV86Oauth20AccessTokenSDT.gxTpr_Access_token)) )
      {
         GXt_boolean3 = AV78isSSORest;
         // gamspecialtokenisssorest examines the access token. Its out values land in
         // AV85ServerToken, AV81TokenSSORest, AV84GAMArraySpecialToken and, through GXt_boolean3,
         // AV78isSSORest.
         new gamspecialtokenisssorest(context ).execute( AV86Oauth20AccessTokenSDT.gxTpr_Access_token, out  AV85ServerToken, out  AV81TokenSSORest, out  AV84GAMArraySpecialToken, out  GXt_boolean3) ;
         AV78isSSORest = GXt_boolean3;
         AV66GAMExternalAuthenticationOutputSDT.gxTpr_Access_token = AV86Oauth20AccessTokenSDT.gxTpr_Access_token;
         AV66GAMExternalAuthenticationOutputSDT.gxTpr_Token_type = AV86Oauth20AccessTokenSDT.gxTpr_Token_type;
         AV66GAMExternalAuthenticationOutputSDT.gxTpr_Refresh_token = AV86Oauth20AccessTokenSDT.gxTpr_Refresh_token;
         // Expiry becomes an absolute time, AV43Now plus expires_in seconds through TAdd: Now
         // 10:00:00 with expires_in 3600 gives 11:00:00. A zero or negative expires_in leaves the
         // output field at its initial value.
         if ( AV86Oauth20AccessTokenSDT.gxTpr_Expires_in > 0 )
         {
            AV68ExpiresDateTime = DateTimeUtil.TAdd( AV43Now, AV86Oauth20AccessTokenSDT.gxTpr_Expires_in);
            AV66GAMExternalAuthenticationOutputSDT.gxTpr_Expires_in = AV68ExpiresDateTime;
         }
         AV66GAMExternalAuthenticationOutputSDT.gxTpr_Scope = AV86Oauth20AccessTokenSDT.gxTpr_Scope;
         /* Execute user subroutine: 'GETUSERIP' */
         S131 ();
         if ( returnInSub )
         {
            returnInSub = true;
            if (true) return;
         }
      }
      else
      {
         AV19Error = new SdtErrorSDT(context);
         AV19Error.gxTpr_Code = 272;
         AV19Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code), AV14AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
         AV20Errors.Add(AV19Error, 0);
      }
   }
   else if ( ( AV33httpClient.StatusCode == 417 ) || ( AV33httpClient.StatusCode == 401 ) )
   {
      /* Execute user subroutine: 'GETERRORONHTTPAUTHORIZATION' */
      S141 ();
      if ( returnInSub )
      {
         returnInSub = true;
         if (true) return;
      }
   }
   else
   {
      new gamgenerategenerallog(context ).execute( AV88Pgmname, "GAMRemote Error 2 - StatusCode:"+StringUtil.Str( NumberUtil.Trunc( (decimal)(AV33httpClient.StatusCode), 0), 10, 0)+" - Error:"+StringUtil.Str( (decimal)(AV33httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV33httpClient.ErrDescription)) ;
      /* Execute user subroutine: 'GETERRORONHTTPAUTHORIZATION' */
      S141 ();
      if ( returnInSub )
      {
         returnInSub = true;
         if (true) return;
      }
   }
   // Set on normal completion whether or not errors were recorded above.
   AV47RedirToURL = AV42LoginTmpPar.gxTpr_Fromurl;
}

/// <summary>
/// Fetches the user from the remote /oauth/gam/userinfo endpoint with the access token from S121
/// and converts it into AV60User. A new HTTP client replaces the one used for the token request, so
/// that request's headers and form variables are not sent again.
/// </summary>
protected void S131( )
{
   /* 'GETUSERIP' Routine */
   returnInSub = false;
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-GAMRemote ==GetUserIP ++++++");
   }
   AV33httpClient = new GxHttpClient( context);
   AV33httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
   // In encrypted mode, the repository GUID is derived from the access token and stored in the
   // input's Parm_repository. The access token itself is encrypted with the server key and sent as
   // key, and a configured remote repository GUID takes precedence over the derived one.
   if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Isoauthencryptado )
   {
      GXt_char1 = "";
      new gamgetrepositoryguidgiventoken(context ).execute( AV86Oauth20AccessTokenSDT.gxTpr_Access_token, out  GXt_char1) ;
      AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repository = GXt_char1;
      if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
      {
         AV19Error = new SdtErrorSDT(context);
         AV19Error.gxTpr_Code = 275;
         AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
         AV20Errors.Add(AV19Error, 0);
      }
      else
      {
         AV27GAMRemoteParam = Encrypt64( AV86Oauth20AccessTokenSDT.gxTpr_Access_token, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey);
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMRemote AddVariable: client_id: "+AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid);
         }
         AV33httpClient.AddVariable("client_id", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid);
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid)) )
         {
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote AddVariable: repository: "+AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid);
            }
            AV33httpClient.AddVariable("repository", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid);
         }
         else
         {
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote AddVariable: repository: "+AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repository);
            }
            AV33httpClient.AddVariable("repository", AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repository);
         }
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            // This trace prints the encrypted key value, not the plain token.
            context.StatusMessage( "GAMTrace-GAMRemote AddVariable: key: "+AV27GAMRemoteParam);
         }
         AV33httpClient.AddVariable("key", AV27GAMRemoteParam);
      }
   }
   else
   {
      // Plain mode sends the token twice. It goes in an Authorization header made of the token
      // type, a space and the token (Bearer and t1 give Bearer t1), only when a token type came
      // back. It is also always sent as the access_token form variable.
      if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV66GAMExternalAuthenticationOutputSDT.gxTpr_Token_type)) )
      {
         AV69TagAuthorization = StringUtil.Trim( AV66GAMExternalAuthenticationOutputSDT.gxTpr_Token_type) + " " + StringUtil.Trim( AV86Oauth20AccessTokenSDT.gxTpr_Access_token);
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMRemote AddHeader: Authorization:"+StringUtil.Trim( AV66GAMExternalAuthenticationOutputSDT.gxTpr_Token_type)+" ********");
         }
         AV33httpClient.AddHeader("Authorization", AV69TagAuthorization);
      }
      if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-GAMRemote AddVariable: access_token: ********");
      }
      AV33httpClient.AddVariable("access_token", AV86Oauth20AccessTokenSDT.gxTpr_Access_token);
      if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid)) )
      {
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMRemote AddVariable: repository: "+AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid);
         }
         AV33httpClient.AddVariable("repository", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid);
      }
   }
   // Status handling matches the token request: 200 parses, 401 or 417 go to S141, and any other
   // status is logged and then goes to S141.
   AV57StrCall = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverurl) + "/oauth/gam/userinfo";
   AV33httpClient.Execute("POST", AV57StrCall);
   AV49ResultHttpC = AV33httpClient.ToString();
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-GAMRemote User URL:"+StringUtil.Trim( AV57StrCall));
      context.StatusMessage( "GAMTrace-GAMRemote User Response:"+StringUtil.Trim( AV49ResultHttpC));
   }
   if ( AV33httpClient.StatusCode == 200 )
   {
      if ( AV24GAMExternalAuthenticatinInputSDT.gxTpr_Isoauthencryptado )
      {
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
         {
            AV19Error = new SdtErrorSDT(context);
            AV19Error.gxTpr_Code = 275;
            AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
            AV20Errors.Add(AV19Error, 0);
         }
         else
         {
            AV49ResultHttpC = Decrypt64( AV49ResultHttpC, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey);
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote User Response:"+StringUtil.Trim( AV49ResultHttpC));
            }
         }
      }
      // The converter receives the output SDT by reference and returns the user and the error
      // collection through out parameters, so AV60User and AV20Errors become whatever it returns.
      AV79Oauth20UserInfoSDT.FromJSonString(AV49ResultHttpC, null);
      new gamconvertoauthuserinfotouser(context ).execute( AV15CacheRepository, AV79Oauth20UserInfoSDT, ref AV66GAMExternalAuthenticationOutputSDT, out  AV60User, out  AV20Errors) ;
   }
   else if ( ( AV33httpClient.StatusCode == 417 ) || ( AV33httpClient.StatusCode == 401 ) )
   {
      /* Execute user subroutine: 'GETERRORONHTTPAUTHORIZATION' */
      S141 ();
      if ( returnInSub )
      {
         returnInSub = true;
         if (true) return;
      }
   }
   else
   {
      new gamgenerategenerallog(context ).execute( AV88Pgmname, "GAMRemote Error 2 - StatusCode:"+StringUtil.Str( NumberUtil.Trunc( (decimal)(AV33httpClient.StatusCode), 0), 10, 0)+" - Error:"+StringUtil.Str( (decimal)(AV33httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV33httpClient.ErrDescription)) ;
      /* Execute user subroutine: 'GETERRORONHTTPAUTHORIZATION' */
      S141 ();
      if ( returnInSub )
      {
         returnInSub = true;
         if (true) return;
      }
   }
}

/// <summary>
/// Starts a sign-in for a client of this server. It validates the requested scopes for the input
/// application, stores AV87LoginRemoteSDT in the web session and redirects to the local login page
/// with the state as the whole query string. A local login URL L and state s1 give L?s1.
/// </summary>
protected void S151( )
{
   /* 'OAUTH20SIGNIN' Routine */
   returnInSub = false;
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-GAMRemote ==Oauth20SignIn ++++++ step1");
   }
   AV50Scope = AV24GAMExternalAuthenticatinInputSDT.gxTpr_Parm_scope;
   // Scope validation may rewrite AV50Scope by reference and replaces AV20Errors, so its errors
   // alone decide the branch below; the allowed scopes and the resulting scope list are saved with
   // the session data.
   new gamapplicationvalidscopes(context ).execute( AV15CacheRepository, AV24GAMExternalAuthenticatinInputSDT.gxTpr_Application, "web", ref  AV50Scope, out  AV74GAMApplicationValidScopes_SDT, out  AV20Errors) ;
   AV87LoginRemoteSDT.gxTpr_Scopeallow = AV74GAMApplicationValidScopes_SDT;
   AV87LoginRemoteSDT.gxTpr_Scopeslist = AV50Scope;
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-GAMRemote &LoginRemoteSDT:"+AV87LoginRemoteSDT.ToJSonString(false, true));
   }
   if ( AV20Errors.Count == 0 )
   {
      new gamwebsessiongamremoteapi(context ).execute( "set", ref  AV87LoginRemoteSDT) ;
      AV30GoToURL = StringUtil.Format( "%1?%2", StringUtil.Trim( AV87LoginRemoteSDT.gxTpr_Localloginurl), StringUtil.Trim( AV87LoginRemoteSDT.gxTpr_State), "", "", "", "", "", "", "");
   }
   else
   {
      // With errors and no client redirect URI, the errors are saved through
      // gamsaverepositoryerror and attached to the session data, and the local login page is still
      // used.
      if ( String.IsNullOrEmpty(StringUtil.RTrim( AV87LoginRemoteSDT.gxTpr_Clienturl)) )
      {
         new gamsaverepositoryerror(context ).execute(  AV20Errors) ;
         AV87LoginRemoteSDT.gxTpr_Errors = AV20Errors;
         new gamwebsessiongamremoteapi(context ).execute( "set", ref  AV87LoginRemoteSDT) ;
         AV30GoToURL = StringUtil.Format( "%1?%2", StringUtil.Trim( AV87LoginRemoteSDT.gxTpr_Localloginurl), StringUtil.Trim( AV87LoginRemoteSDT.gxTpr_State), "", "", "", "", "", "", "");
      }
      else
      {
         // Only the first error (index 1) is reported to the client, as query parameters. The else
         // branch guarantees at least one error exists. State and message are URL encoded.
         AV30GoToURL = StringUtil.Format( "%1?state=%2&error_code=%3&error_message=%4", StringUtil.Trim( AV87LoginRemoteSDT.gxTpr_Clienturl), GXUtil.UrlEncode( StringUtil.Trim( AV87LoginRemoteSDT.gxTpr_State)), StringUtil.Trim( StringUtil.Str( (decimal)(((SdtErrorSDT)AV20Errors.Item(1)).gxTpr_Code), 12, 0)), GXUtil.UrlEncode( StringUtil.Trim( ((SdtErrorSDT)AV20Errors.Item(1)).gxTpr_Message)), "", "", "", "", "");
      }
   }
   AV47RedirToURL = AV30GoToURL;
}

/// <summary>
/// Refreshes the access token with Session.Externalrefreshtoken and maps the new token into the
/// output SDT, using the HTTP client created in initialize.
/// </summary>
protected void S161( )
{
   /* 'GETREFRESHTOKEN' Routine */
   returnInSub = false;
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-GAMRemote ==GetRefreshToken ++++++");
   }
   AV82grant_type = "refresh_token";
   AV33httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-GAMRemote AddHeader: Content-Type:"+"application/x-www-form-urlencoded");
   }
   // A blank refresh token becomes error 101. The POST below then does not run, because it needs
   // an empty error list; errors start empty on each call, so this is the only entry that can
   // block it.
   if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV54Session.gxTpr_Externalrefreshtoken)) )
   {
      // Key mode encrypts grant_type, the client secret when set, and the trimmed refresh token
      // into one key value; a blank secret and refresh token r give
      // grant_type=refresh_token&refresh_token=r before encryption.
      if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
      {
         AV83StringToEncrypt = "grant_type=" + AV82grant_type;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret)) )
         {
            AV83StringToEncrypt = AV83StringToEncrypt + "&client_secret=" + AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret;
         }
         AV83StringToEncrypt = AV83StringToEncrypt + "&refresh_token=" + StringUtil.Trim( AV54Session.gxTpr_Externalrefreshtoken);
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMRemote AddVariable: key: grant_type="+AV82grant_type+"&client_secret=********&refresh_token=********");
         }
         AV27GAMRemoteParam = Encrypt64( AV83StringToEncrypt, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey);
         AV33httpClient.AddVariable("client_id", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid);
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid)) )
         {
            AV33httpClient.AddVariable("repository", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid);
         }
         AV33httpClient.AddVariable("key", AV27GAMRemoteParam);
      }
      else
      {
         // Plain mode posts the same values as separate form variables and omits client_secret
         // when it is blank; the masked trace line for it is written either way.
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMRemote AddVariable: grant_type: "+AV82grant_type);
         }
         AV33httpClient.AddVariable("grant_type", AV82grant_type);
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMRemote AddVariable: client_id: "+AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid);
         }
         AV33httpClient.AddVariable("client_id", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid);
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMRemote AddVariable: client_secret: ********");
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret)) )
         {
            AV33httpClient.AddVariable("client_secret", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret);
         }
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMRemote AddVariable: refresh_token:********");
         }
         AV33httpClient.AddVariable("refresh_token", StringUtil.Trim( AV54Session.gxTpr_Externalrefreshtoken));
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid)) )
         {
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote AddVariable: repository: "+AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid);
            }
            AV33httpClient.AddVariable("repository", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid);
         }
      }
   }
   else
   {
      if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-GAMRemote Refresh_token:"+AV54Session.gxTpr_Externalrefreshtoken);
      }
      AV19Error = new SdtErrorSDT(context);
      AV19Error.gxTpr_Code = 101;
      AV19Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code);
      AV20Errors.Add(AV19Error, 0);
   }
   AV57StrCall = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverurl) + "/oauth/gam/access_token";
   if ( AV20Errors.Count == 0 )
   {
      AV33httpClient.Execute("POST", AV57StrCall);
      AV49ResultHttpC = AV33httpClient.ToString();
      if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "GAMTrace-GAMRemote RefreshToken URL:"+AV57StrCall);
      }
      if ( AV33httpClient.StatusCode == 200 )
      {
         // Here decryption depends only on whether a server key is set, not on the input's
         // encrypted flag as in S121 and S131, matching the way the request was built above.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey)) )
         {
            AV49ResultHttpC = Decrypt64( AV49ResultHttpC, AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey);
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote RefreshToken Response:"+StringUtil.Trim( AV49ResultHttpC));
            }
         }
         else
         {
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMRemote RefreshToken Response:"+StringUtil.Trim( AV49ResultHttpC));
            }
         }
         AV86Oauth20AccessTokenSDT.FromJSonString(AV49ResultHttpC, null);
         // Besides the fields S121 copies, the refresh response supplies User_guid, stored as the
         // output's User_id; no user-info request follows.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV86Oauth20AccessTokenSDT.gxTpr_Access_token)) )
         {
            AV66GAMExternalAuthenticationOutputSDT.gxTpr_Access_token = AV86Oauth20AccessTokenSDT.gxTpr_Access_token;
            AV66GAMExternalAuthenticationOutputSDT.gxTpr_Token_type = AV86Oauth20AccessTokenSDT.gxTpr_Token_type;
            if ( AV86Oauth20AccessTokenSDT.gxTpr_Expires_in > 0 )
            {
               AV68ExpiresDateTime = DateTimeUtil.TAdd( AV43Now, AV86Oauth20AccessTokenSDT.gxTpr_Expires_in);
               AV66GAMExternalAuthenticationOutputSDT.gxTpr_Expires_in = AV68ExpiresDateTime;
            }
            AV66GAMExternalAuthenticationOutputSDT.gxTpr_Refresh_token = AV86Oauth20AccessTokenSDT.gxTpr_Refresh_token;
            AV66GAMExternalAuthenticationOutputSDT.gxTpr_Scope = AV86Oauth20AccessTokenSDT.gxTpr_Scope;
            AV66GAMExternalAuthenticationOutputSDT.gxTpr_User_id = AV86Oauth20AccessTokenSDT.gxTpr_User_guid;
         }
         else
         {
            AV19Error = new SdtErrorSDT(context);
            AV19Error.gxTpr_Code = 272;
            AV19Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code), AV14AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
            AV20Errors.Add(AV19Error, 0);
         }
      }
      else if ( ( AV33httpClient.StatusCode == 417 ) || ( AV33httpClient.StatusCode == 401 ) )
      {
         /* Execute user subroutine: 'GETERRORONHTTPAUTHORIZATION' */
         S141 ();
         if ( returnInSub )
         {
            returnInSub = true;
            if (true) return;
         }
      }
      else
      {
         new gamgenerategenerallog(context ).execute( AV88Pgmname, "GAMRemote Error 2 - StatusCode:"+StringUtil.Str( NumberUtil.Trunc( (decimal)(AV33httpClient.StatusCode), 0), 10, 0)+" - Error:"+StringUtil.Str( (decimal)(AV33httpClient.ErrCode), 10, 2)+"-"+StringUtil.Trim( AV33httpClient.ErrDescription)) ;
         /* Execute user subroutine: 'GETERRORONHTTPAUTHORIZATION' */
         S141 ();
         if ( returnInSub )
         {
            returnInSub = true;
            if (true) return;
         }
      }
   }
}

/// <summary>
/// Asks the remote server to expire the session token. It posts to /oauth/gam/signout with
/// oauth=expire, server_ip=1 and, when configured, the remote repository GUID, with
/// Session.Externaltoken as the raw Authorization header. The response is only traced: the status
/// is not checked and no error or output is produced.
/// </summary>
protected void S171( )
{
   /* 'EXPIRETOKEN' Routine */
   returnInSub = false;
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-GAMRemote ==ExpireToken ++++++");
   }
   AV33httpClient.AddHeader("Content-Type", "application/x-www-form-urlencoded");
   AV33httpClient.AddHeader("Authorization", AV54Session.gxTpr_Externaltoken);
   if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid)) )
   {
      AV57StrCall = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverurl) + "/oauth/gam/signout" + StringUtil.Format( "?oauth=expire&server_ip=1&repository=%1", AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid, "", "", "", "", "", "", "", "");
   }
   else
   {
      AV57StrCall = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverurl) + "/oauth/gam/signout?oauth=expire&server_ip=1";
   }
   AV33httpClient.Execute("POST", AV57StrCall);
   AV49ResultHttpC = AV33httpClient.ToString();
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-GAMRemote ExpireToken URL:"+AV57StrCall);
      context.StatusMessage( "GAMTrace-GAMRemote ExpireToken Response:"+StringUtil.Trim( AV49ResultHttpC));
   }
}

/// <summary>
/// Delegates sign-out to gamremotelogout, passing the configuration, login data, user and session
/// by reference; the redirect URL, output SDT and error list come back through its out parameters.
/// </summary>
protected void S181( )
{
   /* 'OAUTH20SIGNOUT' Routine */
   returnInSub = false;
   if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
   {
      context.StatusMessage( "GAMTrace-GAMRemote ==Oauth20SignOut ++++++");
   }
   new gamremotelogout(context ).execute( AV15CacheRepository, ref  AV14AuthenticationType, ref  AV87LoginRemoteSDT, ref  AV42LoginTmpPar, ref  AV24GAMExternalAuthenticatinInputSDT, ref  AV60User, ref  AV54Session, out  AV47RedirToURL, out  AV66GAMExternalAuthenticationOutputSDT, out  AV20Errors) ;
}

/// <summary>
/// Turns an error body in AV49ResultHttpC into entries in AV20Errors. It first tries the remote
/// error shape with error_code and error_message. If AV19Error's code is then 0, the list is
/// cleared and the body is read as an ErrorSDT. If that also leaves code 0, error 270 is added with
/// the description and the raw body in its message.
/// </summary>
protected void S141( )
{
   /* 'GETERRORONHTTPAUTHORIZATION' Routine */
   returnInSub = false;
   if ( AV26GAMRemoteError.FromJSonString(AV49ResultHttpC, null) )
   {
      AV19Error = new SdtErrorSDT(context);
      AV19Error.gxTpr_Code = AV26GAMRemoteError.gxTpr_Error_code;
      AV19Error.gxTpr_Message = AV26GAMRemoteError.gxTpr_Error_message;
      AV20Errors.Add(AV19Error, 0);
   }
   // Code 0 counts as no usable error, so earlier entries are dropped before the next attempt.
   if ( 0 == AV19Error.gxTpr_Code )
   {
      AV20Errors.Clear();
      if ( AV19Error.FromJSonString(AV49ResultHttpC, null) )
      {
         AV20Errors.Add(AV19Error, 0);
      }
      if ( 0 == AV19Error.gxTpr_Code )
      {
         AV19Error = new SdtErrorSDT(context);
         AV19Error.gxTpr_Code = 270;
         AV19Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV19Error.gxTpr_Code), AV14AuthenticationType.gxTpr_Description, AV49ResultHttpC, "", "", "", "", "", "", "");
         AV20Errors.Add(AV19Error, 0);
      }
   }
}

/// <summary>
/// Ends the procedure: closes open cursors, closes the context's connections only when this
/// instance created the context, then calls ExitApp.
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
/// No cursors are opened in this procedure, so there is nothing to close.
/// </summary>
protected void CloseOpenCursors( )
{
}

/// <summary>
/// Resets the output objects and working fields before each run and leaves the inputs as assigned.
/// AV88Pgmname is the program name passed to the general log by S121, S131 and S161.
/// </summary>
public override void initialize( )
{
   AV47RedirToURL = "";
   AV66GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
   AV20Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
   AV87LoginRemoteSDT = new SdtLoginRemoteSDT(context);
   AV43Now = (DateTime)(DateTime.MinValue);
   GXt_dtime2 = (DateTime)(DateTime.MinValue);
   AV48RedirURL = "";
   AV16ClientId = "";
   AV50Scope = "";
   AV52ServerURL = "";
   AV27GAMRemoteParam = "";
   AV80String = "";
   AV38IPServerURL = "";
   AV19Error = new SdtErrorSDT(context);
   AV8aParms = new GxSimpleCollection<string>();
   AV63VarReg = new GxSimpleCollection<string>();
   // HTTP client used by S121, S161 and S171; S131 replaces it with its own.
   AV33httpClient = new GxHttpClient( context);
   AV57StrCall = "";
   AV49ResultHttpC = "";
   AV86Oauth20AccessTokenSDT = new SdtOauth20AccessTokenSDT(context);
   AV85ServerToken = "";
   AV81TokenSSORest = "";
   AV84GAMArraySpecialToken = new GxSimpleCollection<string>();
   AV68ExpiresDateTime = (DateTime)(DateTime.MinValue);
   AV88Pgmname = "";
   GXt_char1 = "";
   AV69TagAuthorization = "";
   AV79Oauth20UserInfoSDT = new SdtOauth20UserInfoSDT(context);
   AV74GAMApplicationValidScopes_SDT = new SdtGAMApplicationValidScopes_SDT(context);
   AV30GoToURL = "";
   AV82grant_type = "";
   AV83StringToEncrypt = "";
   AV26GAMRemoteError = new SdtGAMGAMRemoteErrorSDT(context);
   AV88Pgmname = "GAMExternalAuthenticationGAMRemote";
   /* GeneXus formulas. */
   AV88Pgmname = "GAMExternalAuthenticationGAMRemote";
}

/// <summary>
/// Selects the routine in executePrivate; values without a branch run none.
/// </summary>
private short AV75GAMAuthenticationStep ;
/// <summary>
/// 1-based loop index over the parts of the decrypted key in S121.
/// </summary>
private short AV37i ;
private String AV16ClientId ;
private String AV50Scope ;
private String AV80String ;
private String AV57StrCall ;
private String AV85ServerToken ;
private String AV88Pgmname ;
private String GXt_char1 ;
private String AV82grant_type ;
private String AV83StringToEncrypt ;
/// <summary>
/// Captured once per call in executePrivate and used as the base for token expiry times.
/// </summary>
private DateTime AV43Now ;
private DateTime GXt_dtime2 ;
private DateTime AV68ExpiresDateTime ;
private bool AV77isGAmRemoteRecivedIniProp ;
/// <summary>
/// Cleared by each routine on entry; executePrivate and the routines return early when it is set
/// after a nested routine returns.
/// </summary>
private bool returnInSub ;
private bool AV78isSSORest ;
private bool GXt_boolean3 ;
private String AV47RedirToURL ;
private String AV48RedirURL ;
private String AV52ServerURL ;
/// <summary>
/// Reused working string: the authorization query in S111, the decrypted or encrypted key in S121
/// and S161, and the encrypted token in S131.
/// </summary>
private String AV27GAMRemoteParam ;
private String AV38IPServerURL ;
/// <summary>
/// Body of the last POST, decrypted in place when needed and parsed by S121, S131, S161 and S141.
/// </summary>
private String AV49ResultHttpC ;
private String AV81TokenSSORest ;
private String AV69TagAuthorization ;
private String AV30GoToURL ;
/// <summary>
/// Target of the first error-body format tried in S141.
/// </summary>
private SdtGAMGAMRemoteErrorSDT AV26GAMRemoteError ;
private SdtLoginTmpParSDT aP3_LoginTmpPar ;
private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
private SdtUserSDT aP6_User ;
private SdtSessionSDT aP7_Session ;
private String aP8_RedirToURL ;
private SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ;
private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
private GxHttpClient AV33httpClient ;
private GxSimpleCollection<String> AV8aParms ;
private GxSimpleCollection<String> AV63VarReg ;
private GxSimpleCollection<String> AV84GAMArraySpecialToken ;
/// <summary>
/// Errors returned to the caller; several routines replace the collection through out parameters of
/// the procedures they call.
/// </summary>
private GXBaseCollection<SdtErrorSDT> AV20Errors ;
private SdtCacheRepository AV15CacheRepository ;
private SdtCacheRepository_Authentication AV14AuthenticationType ;
/// <summary>
/// Working error object reused for each error added; S141 also reads its code to choose the next
/// parsing attempt.
/// </summary>
private SdtErrorSDT AV19Error ;
private SdtGAMApplicationValidScopes_SDT AV74GAMApplicationValidScopes_SDT ;
private SdtGAMExternalAuthenticatinInputSDT AV24GAMExternalAuthenticatinInputSDT ;
private SdtGAMExternalAuthenticationOutputSDT AV66GAMExternalAuthenticationOutputSDT ;
private SdtOauth20AccessTokenSDT AV86Oauth20AccessTokenSDT ;
private SdtLoginTmpParSDT AV42LoginTmpPar ;
private SdtOauth20UserInfoSDT AV79Oauth20UserInfoSDT ;
private SdtSessionSDT AV54Session ;
private SdtUserSDT AV60User ;
private SdtValidRequiredDataParSDT AV62ValidRequiredDataPar ;
/// <summary>
/// Login data built at the start of each call from the input SDT and stored or forwarded by S151
/// and S181.
/// </summary>
private SdtLoginRemoteSDT AV87LoginRemoteSDT ;
}
}
