/*
 * Carries out one session operation, chosen by the Mode string in AV43SessionPar, against the
 * cached repository AV13CacheRepository. A shared prelude sets the web-session and role-loading
 * flags and gathers the IP address, browser id, current URL and timestamp. It also works out the
 * session type and device id, and may run S154 when the incoming session has no token. A chain of
 * Mode comparisons then updates the shared AV39Session and collects failures in AV15Errors, with
 * AV64doCommit tracking whether the work must be kept. Afterwards, errors may trigger web-session
 * cleanup; the data stores are then committed or rolled back, and login or logout event
 * subscriptions run after a successful commit.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Procedure;
 namespace GeneXus.Security.API { public partial class gamsessionapi : GXProcedure { private void executePrivate() {
// Tracing is on whenever Enabletracing is above zero. Every GAMTrace status message in this
// procedure sits behind this same test.
if ( AV13CacheRepository . gxTpr_Enabletracing > 0 ) {
this.context.StatusMessage( "GAMTrace-==+++GAMSessionAPI ====== START  ---");
this.context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV13CacheRepository.gxTpr_Id), 9, 0));
this.context.StatusMessage( "GAMTrace-Parm2:"+AV43SessionPar.ToJSonString(false, true)+":");
new gamgetstacktrace(context ).execute();
}
// The two SessionPar options are negations, so each flag is their inverse. For example,
// Notusewebsession = true gives AV137isSaveWebSession = false, and Notforsereloadsession = false
// gives AV136isLoadUserRoles = true. The flags are fixed here, so later edits to SessionPar do not
// change them for this run.
if ( AV43SessionPar.gxTpr_Notusewebsession )
{
AV137isSaveWebSession = false;
}
else
{
AV137isSaveWebSession = true;
}
if ( AV43SessionPar.gxTpr_Notforsereloadsession )
{
AV136isLoadUserRoles = false;
}
else
{
AV136isLoadUserRoles = true;
}
// Starts false; only the branches and by-ref calls that set it to true lead to a commit at the
// end, and every other run rolls back.
AV64doCommit = false;
AV35RepositoryId = AV13CacheRepository.gxTpr_Id;
// The out value is received in the GXt_ temporary and then copied into the field; the same pattern
// repeats for the browser id.
GXt_char1 = AV20IPAddress;
new gamreturncurrentipaddress(context ).execute( out  GXt_char1) ;
AV20IPAddress = GXt_char1;
GXt_int2 = AV12BrowserId;
new gamreturncurrentbrowserid(context ).execute( out  GXt_int2) ;
AV12BrowserId = GXt_int2;
AV29OpeSystemId = 0;
// Captured once so every timestamp written in this run shares the same instant. gamgeneratetoken
// takes it by ref, so later uses see any value that call leaves there.
AV27Now = DateTimeUtil.Now( context);
new gamreturncurrenturl(context ).execute( out  AV8CurrentURL) ;
AV66SessionType = AV43SessionPar.gxTpr_Type;
// Device detection and session-type defaulting are skipped for LOGINFROMADMIN and CHKGIVTOKEN, so
// those modes keep the Type given in SessionPar.
if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMADMIN") != 0 ) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "CHKGIVTOKEN") != 0 ) )
{
GXt_boolean3 = AV80isFromDevice;
new gamaccessfromdevice(context ).execute( out  AV78OauthToken, out  AV132AppClientID, out  GXt_boolean3) ;
AV80isFromDevice = GXt_boolean3;
// A device access forces type 3 whatever was requested. Otherwise, an unset type 0 becomes 1, and
// any other requested type is kept.
if ( AV80isFromDevice )
{
AV66SessionType = 3;
}
else
{
if ( 0 == AV66SessionType )
{
AV66SessionType = 1;
}
}
// The device id comes from the client information for device access. For a non-device type 3
// session, it comes from the id passed in SessionPar; otherwise it is left as it was.
if ( AV80isFromDevice )
{
AV71DeviceId = StringUtil.Trim( AV70ClientInformation.gxTpr_Id);
}
else
{
if ( AV66SessionType == 3 )
{
AV71DeviceId = StringUtil.Trim( AV43SessionPar.gxTpr_Deviceid);
}
}
if ( AV13CacheRepository . gxTpr_Enabletracing > 0 )
{
this.context.StatusMessage( "GAMTrace-&SessionType:"+StringUtil.Str( (decimal)(AV66SessionType), 2, 0));
// Tokens are traced only as whether they are non-empty, not by value.
this.context.StatusMessage( "GAMTrace-&Session.Type:"+StringUtil.Str( (decimal)(AV39Session.gxTpr_Type), 2, 0)+context.GetMessage( "   &Session.Token:", "")+StringUtil.BoolToStr( !String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token))));
this.context.StatusMessage( "GAMTrace-&isFromDevice:"+StringUtil.BoolToStr( AV80isFromDevice)+context.GetMessage( "   &OauthToken:", "")+StringUtil.BoolToStr( !String.IsNullOrEmpty(StringUtil.RTrim( AV78OauthToken))));
}
S341 ();
// When a subroutine sets returnInSub, the procedure cleans up and returns at once. That also skips
// the commit or rollback at the end; every subroutine call below uses this same check.
if (returnInSub) { cleanup(); return; }
// For remote logins, the recorded URL becomes the login URL before the length cap below is
// applied.
if ( AV43SessionPar.gxTpr_Logingamremote )
{
AV8CurrentURL = AV43SessionPar.gxTpr_Loginurl;
}
}
if ( AV13CacheRepository . gxTpr_Enabletracing > 0 )
{
this.context.StatusMessage( "GAMTrace-&RepositoryGUID:"+StringUtil.Trim( AV13CacheRepository.gxTpr_Guid));
this.context.StatusMessage( "GAMTrace-&SessionPar.AccessToken:"+StringUtil.BoolToStr( !String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)))+":");
this.context.StatusMessage( "GAMTrace-&SessionPar.ExternalToken:"+StringUtil.BoolToStr( !String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Externaltoken)))+":");
}
// Keeps at most the first 1024 characters, starting at position 1.
AV8CurrentURL = StringUtil.Substring( AV8CurrentURL, 1, 1024);
if ( AV13CacheRepository . gxTpr_Enabletracing > 0 )
{
this.context.StatusMessage( "GAMTrace-&Session IN:"+AV39Session.ToJSonString(false, true));
}
// A session arriving without a token is handled by S154 before the mode dispatch. CHKGIVTOKEN is
// excluded because it validates the access token it is given.
if ( (String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token))) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "CHKGIVTOKEN") != 0 ) )
{
S154 ();
if (returnInSub) { cleanup(); return; }
if ( AV13CacheRepository . gxTpr_Enabletracing > 0 )
{
this.context.StatusMessage( "GAMTrace-&Session:"+AV39Session.ToJSonString(false, true));
}
}
// Modes are matched by exact string comparison. A Mode matching none of the branches performs no
// session work, but still reaches the error handling and the commit or rollback below.
if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GET") == 0 )
{
S231 ();
if (returnInSub) { cleanup(); return; }
if ( AV15Errors.Count == 0 )
{
AV66SessionType = AV39Session.gxTpr_Type;
AV52User = (SdtUserSDT)(AV39Session.gxTpr_User);
AV49Token = AV39Session.gxTpr_Token;
// The role-loading flag was already derived at the start, so this change is seen only by later
// readers of AV43SessionPar, not by the calls below.
AV43SessionPar.gxTpr_Notforsereloadsession = true;
if ( AV66SessionType == 1 )
{
// A type 1 session is revalidated against the database only when it is marked as held there. A
// type 3 session is always revalidated, once the user check below passes.
if ( AV39Session.gxTpr_Sessionindb )
{
new gamvalidalivesessionbytokenindb(context).execute( ref  AV13CacheRepository,  AV136isLoadUserRoles,  AV137isSaveWebSession,  false,  AV49Token, ref  AV64doCommit, ref  AV39Session, out  AV15Errors) ;
}
}
else if ( AV66SessionType == 3 )
{
// Type 3 GET needs a real user: an empty GUID, or the repository's anonymous GUID, adds error 104
// and skips validation.
if ( ( (String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_User.gxTpr_Guid))) ) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 ) )
{
AV14Error = new SdtErrorSDT(context);
AV14Error.gxTpr_Code = 104;
AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
AV15Errors.Add(AV14Error, 0);
}
if ( AV15Errors.Count == 0 )
{
new gamvalidalivesessionbytokenindb(context).execute( ref  AV13CacheRepository,  AV136isLoadUserRoles,  AV137isSaveWebSession,  false,  AV49Token, ref  AV64doCommit, ref  AV39Session, out  AV15Errors) ;
}
}
}
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
{
// The property is passed by ref through the GXt_ temporary, because C# cannot pass a property by
// ref. The possibly updated value is then written back into SessionPar.
GXt_boolean3 = AV43SessionPar.gxTpr_Isloginfromgamremote;
new gamantifixationinit(context ).execute(  AV13CacheRepository, ref  GXt_boolean3) ;
AV43SessionPar.gxTpr_Isloginfromgamremote = GXt_boolean3;
AV139SesSharedData = AV43SessionPar.gxTpr_Shareddata;
if ( AV66SessionType == 1 )
{
S231 ();
if (returnInSub) { cleanup(); return; }
if ( AV15Errors.Count == 0 )
{
AV52User = (SdtUserSDT)(AV43SessionPar.gxTpr_User);
AV39Session.gxTpr_Idtoken = AV43SessionPar.gxTpr_Idtoken;
new gamgetuserroles(context ).execute(  AV13CacheRepository,  AV52User, out  AV37Roles) ;
AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
// When SessionPar carries an SSO REST token, the server variant builds the session's SSO REST
// token from it, the session token and the parent token. Otherwise the client variant builds it
// from the external token. The same choice repeats in the other login modes.
if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest)) )
{
GXt_char1 = "";
new gamgenerateexternaltokenssorestserver(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Token,  AV43SessionPar.gxTpr_Parenttoken,  AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest, out  GXt_char1) ;
AV39Session.gxTpr_Ssoresttoken = GXt_char1;
}
else
{
GXt_char1 = "";
new gamgenerateexternaltokenssorestclient(context ).execute(  AV13CacheRepository,  AV43SessionPar.gxTpr_Externaltoken, out  GXt_char1) ;
AV39Session.gxTpr_Ssoresttoken = GXt_char1;
}
S171 ();
if (returnInSub) { cleanup(); return; }
if ( AV15Errors.Count == 0 )
{
// Domain-integrated security tokens are generated only when that feature is enabled in server mode
// and no error has been raised yet.
if ( (AV13CacheRepository.gxTpr_Integratedsecuritybydomainenable) && ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Integratedsecuritybydomainmode, "server") == 0 ) )
{
new gamintegratedsecuritybydomaingenerate(context ).execute(  AV13CacheRepository,  AV39Session, out  AV15Errors) ;
}
}
S331 ();
if (returnInSub) { cleanup(); return; }
}
}
else if ( AV66SessionType == 3 )
{
AV54UserGUID = AV43SessionPar.gxTpr_User.gxTpr_Guid;
S121 ();
if (returnInSub) { cleanup(); return; }
if ( AV15Errors.Count == 0 )
{
if ( AV43SessionPar.gxTpr_Loginoauthonestep )
{
S301 ();
if (returnInSub) { cleanup(); return; }
// An existing session token is reused; only a session without one gets a freshly generated token.
if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
{
GXt_char1 = AV49Token;
new gamgeneratetoken(context ).execute(  AV13CacheRepository,  115, ref  AV27Now, out  GXt_char1) ;
AV49Token = GXt_char1;
}
else
{
AV49Token = AV39Session.gxTpr_Token;
}
// The session is filled from SessionPar before S171, so the values passed in are in place when
// S171 runs. LOGINFROMADMIN and LOGINTEMP follow the same order.
AV39Session.gxTpr_Status = "A";
AV39Session.gxTpr_Token = AV49Token;
AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
AV39Session.gxTpr_Initialdeviceid = AV71DeviceId;
AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
AV39Session.gxTpr_Externalexpires = AV43SessionPar.gxTpr_Externalexpires;
AV39Session.gxTpr_Externalrefreshtoken = AV43SessionPar.gxTpr_Externalrefreshtoken;
AV39Session.gxTpr_Idtoken = AV43SessionPar.gxTpr_Idtoken;
if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest)) )
{
GXt_char1 = "";
new gamgenerateexternaltokenssorestserver(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Token,  AV43SessionPar.gxTpr_Parenttoken,  AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest, out  GXt_char1) ;
AV39Session.gxTpr_Ssoresttoken = GXt_char1;
}
else
{
GXt_char1 = "";
new gamgenerateexternaltokenssorestclient(context ).execute(  AV13CacheRepository,  AV43SessionPar.gxTpr_Externaltoken, out  GXt_char1) ;
AV39Session.gxTpr_Ssoresttoken = GXt_char1;
}
S171 ();
if (returnInSub) { cleanup(); return; }
}
}
}
// The user's last authentication time is stamped with AV27Now only after an error-free LOGIN.
if ( AV15Errors.Count == 0 )
{
new gamupdateuserlastauthentication(context ).execute(  AV52User.gxTpr_Guid,  AV27Now) ;
}
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMADMIN") == 0 )
{
// LOGINFROMADMIN always issues a new token and resets the retry count to 0, without the device
// detection done in the prelude.
GXt_char1 = AV49Token;
new gamgeneratetoken(context ).execute(  AV13CacheRepository,  115, ref  AV27Now, out  GXt_char1) ;
AV49Token = GXt_char1;
AV39Session.gxTpr_Loginretrycount = 0;
AV139SesSharedData = AV43SessionPar.gxTpr_Shareddata;
AV52User = (SdtUserSDT)(AV43SessionPar.gxTpr_User);
AV39Session.gxTpr_Status = "A";
AV39Session.gxTpr_Token = AV49Token;
AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
AV39Session.gxTpr_Initialdeviceid = AV71DeviceId;
AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
AV39Session.gxTpr_Externalrefreshtoken = AV43SessionPar.gxTpr_Externalrefreshtoken;
AV39Session.gxTpr_Externalexpires = AV43SessionPar.gxTpr_Externalexpires;
if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest)) )
{
GXt_char1 = "";
new gamgenerateexternaltokenssorestserver(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Token,  AV43SessionPar.gxTpr_Parenttoken,  AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest, out  GXt_char1) ;
AV39Session.gxTpr_Ssoresttoken = GXt_char1;
}
else
{
GXt_char1 = "";
new gamgenerateexternaltokenssorestclient(context ).execute(  AV13CacheRepository,  AV43SessionPar.gxTpr_Externaltoken, out  GXt_char1) ;
AV39Session.gxTpr_Ssoresttoken = GXt_char1;
}
S171 ();
if (returnInSub) { cleanup(); return; }
}
else if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "DATACOMPLETE") == 0 ) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "MUSTCHANGEPWD") == 0 ) )
{
GXt_boolean3 = AV43SessionPar.gxTpr_Isloginfromgamremote;
new gamantifixationinit(context ).execute(  AV13CacheRepository, ref  GXt_boolean3) ;
AV43SessionPar.gxTpr_Isloginfromgamremote = GXt_boolean3;
// For type 3, a session from S301 is discarded when it belongs to a different user and its status
// is not T, P or D. Other types read the web session instead and discard it unless its status is
// A, P or D.
if ( AV66SessionType == 3 )
{
S301 ();
if (returnInSub) { cleanup(); return; }
if ( ( StringUtil.StrCmp(AV39Session.gxTpr_User.gxTpr_Guid, AV43SessionPar.gxTpr_User.gxTpr_Guid) != 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "T") != 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "P") != 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "D") != 0 ) )
{
AV39Session = new SdtSessionSDT(context);
}
}
else
{
GXt_SdtSessionSDT4 = AV39Session;
new gamreadwebsessionsession(context ).execute( out  GXt_SdtSessionSDT4) ;
AV39Session = GXt_SdtSessionSDT4;
if ( ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "A") != 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "P") != 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "D") != 0 ) )
{
AV39Session = new SdtSessionSDT(context);
}
}
// A discarded or empty session goes through S154 and receives a new token. A session that still
// has one only has its initial properties refreshed.
if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
{
S154 ();
if (returnInSub) { cleanup(); return; }
GXt_char1 = AV49Token;
new gamgeneratetoken(context ).execute(  AV13CacheRepository,  115, ref  AV27Now, out  GXt_char1) ;
AV49Token = GXt_char1;
AV39Session.gxTpr_Token = AV49Token;
}
else
{
AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
}
if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
{
// Sessions of the repository's anonymous user record the current URL as their initial URL; both
// GUIDs are trimmed before comparing.
if ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 )
{
AV39Session.gxTpr_Initialurl = AV8CurrentURL;
}
AV52User = (SdtUserSDT)(AV43SessionPar.gxTpr_User);
AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
S171 ();
if (returnInSub) { cleanup(); return; }
}
if ( AV15Errors.Count == 0 )
{
new gamupdateuserlastauthentication(context ).execute(  AV52User.gxTpr_Guid,  AV27Now) ;
}
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMTMP") == 0 )
{
// LOGINFROMTMP continues from the token already in the session rather than generating one.
AV49Token = AV39Session.gxTpr_Token;
S111 ();
if (returnInSub) { cleanup(); return; }
if ( AV15Errors.Count == 0 )
{
if ( (AV13CacheRepository.gxTpr_Integratedsecuritybydomainenable) && ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Integratedsecuritybydomainmode, "server") == 0 ) )
{
new gamintegratedsecuritybydomaingenerate(context ).execute(  AV13CacheRepository,  AV39Session, out  AV15Errors) ;
}
}
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINTEMP") == 0 )
{
// LOGINTEMP does nothing for type 1; only type 3 builds a temporary session.
if ( AV66SessionType == 1 )
{
}
else if ( AV66SessionType == 3 )
{
AV52User = (SdtUserSDT)(AV43SessionPar.gxTpr_User);
S291 ();
if (returnInSub) { cleanup(); return; }
if ( AV15Errors.Count == 0 )
{
GXt_char1 = AV49Token;
new gamgeneratetoken(context ).execute(  AV13CacheRepository,  115, ref  AV27Now, out  GXt_char1) ;
AV49Token = GXt_char1;
AV139SesSharedData = AV43SessionPar.gxTpr_Shareddata;
AV39Session.gxTpr_Scope = AV43SessionPar.gxTpr_Scope;
// Temporary sessions are created with status T. LOGINFAILED later checks for this status when
// deciding whether to reuse the web session.
AV39Session.gxTpr_Status = "T";
AV39Session.gxTpr_Token = AV49Token;
AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
AV39Session.gxTpr_Initialdeviceid = AV71DeviceId;
AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
AV39Session.gxTpr_Externalrefreshtoken = AV43SessionPar.gxTpr_Externalrefreshtoken;
AV39Session.gxTpr_Externalexpires = AV43SessionPar.gxTpr_Externalexpires;
if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest)) )
{
GXt_char1 = "";
new gamgenerateexternaltokenssorestserver(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Token,  AV43SessionPar.gxTpr_Parenttoken,  AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest, out  GXt_char1) ;
AV39Session.gxTpr_Ssoresttoken = GXt_char1;
}
else
{
GXt_char1 = "";
new gamgenerateexternaltokenssorestclient(context ).execute(  AV13CacheRepository,  AV43SessionPar.gxTpr_Externaltoken, out  GXt_char1) ;
AV39Session.gxTpr_Ssoresttoken = GXt_char1;
}
S171 ();
if (returnInSub) { cleanup(); return; }
if ( AV15Errors.Count == 0 )
{
if ( (AV13CacheRepository.gxTpr_Integratedsecuritybydomainenable) && ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Integratedsecuritybydomainmode, "server") == 0 ) )
{
new gamintegratedsecuritybydomaingenerate(context ).execute(  AV13CacheRepository,  AV39Session, out  AV15Errors) ;
}
}
}
}
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "OTPGENERATE") == 0 )
{
// Any web session and cookie are deleted before an OTP is generated, whatever the session type.
new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
AV146OneTimePasswordSDT = AV43SessionPar.gxTpr_Onetimepassword;
if ( AV66SessionType == 1 )
{
// OTP work happens only when the authentication type is OTP or two-factor authentication is
// enabled. Otherwise this mode only clears the web session.
if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Authenticationtype, "OTP") == 0 ) || ( AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Enable ) )
{
S231 ();
if (returnInSub) { cleanup(); return; }
if ( AV15Errors.Count == 0 )
{
S161 ();
if (returnInSub) { cleanup(); return; }
S331 ();
if (returnInSub) { cleanup(); return; }
}
}
}
else if ( AV66SessionType == 3 )
{
AV54UserGUID = AV43SessionPar.gxTpr_User.gxTpr_Guid;
S121 ();
if (returnInSub) { cleanup(); return; }
if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Authenticationtype, "OTP") == 0 ) || ( AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Enable ) )
{
if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
{
GXt_char1 = "";
new gamgeneratetoken(context ).execute(  AV13CacheRepository,  115, ref  AV27Now, out  GXt_char1) ;
AV39Session.gxTpr_Token = GXt_char1;
}
// Errors from S121 are checked only here, after a token may already have been assigned, and only
// gate S161.
if ( AV15Errors.Count == 0 )
{
S161 ();
if (returnInSub) { cleanup(); return; }
}
}
}
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "OTPVALID") == 0 )
{
if ( AV13CacheRepository . gxTpr_Enabletracing > 0 )
{
this.context.StatusMessage( "GAMTrace-&SessionPar.OneTimePassword:"+AV43SessionPar.gxTpr_Onetimepassword.ToJSonString(false, true));
}
// Only a confirmed OTP user loads the session from the database. The lookup uses the OTP's session
// token in the current repository, with flags that save the web session and load roles.
if ( AV43SessionPar.gxTpr_Onetimepassword.gxTpr_Isuserok )
{
GXt_boolean3 = AV43SessionPar.gxTpr_Isloginfromgamremote;
new gamantifixationinit(context ).execute(  AV13CacheRepository, ref  GXt_boolean3) ;
AV43SessionPar.gxTpr_Isloginfromgamremote = GXt_boolean3;
AV149GAMGetSessionFromDBValid_SDT.gxTpr_Sessionstatus = false;
AV149GAMGetSessionFromDBValid_SDT.gxTpr_Sessionexpired = false;
AV149GAMGetSessionFromDBValid_SDT.gxTpr_Updatesession = false;
AV149GAMGetSessionFromDBValid_SDT.gxTpr_Savewebsession = true;
AV149GAMGetSessionFromDBValid_SDT.gxTpr_Uservalid = true;
AV149GAMGetSessionFromDBValid_SDT.gxTpr_Loaduserroles = true;
AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode = (short)(1);
AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Token = AV43SessionPar.gxTpr_Onetimepassword.gxTpr_Sessiontoken;
AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Parenttoken = "";
AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Usecurrentrepository = true;
AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Usethisrepositoryid = 0;
AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Userguid = "";
GXt_SdtUserSDT5 = AV43SessionPar.gxTpr_User;
new gamgetsessionfromdbandcompletews(context ).execute(  AV13CacheRepository,  AV148GAMGetSessionFromDBForeach_SDT,  AV149GAMGetSessionFromDBValid_SDT, ref  GXt_SdtUserSDT5, ref  AV39Session, out  AV150GAMGetSessionFromDBOutput_SDT, out  AV15Errors) ;
AV43SessionPar.gxTpr_User = GXt_SdtUserSDT5;
if ( AV15Errors.Count == 0 )
{
if ( (AV13CacheRepository.gxTpr_Integratedsecuritybydomainenable) && ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Integratedsecuritybydomainmode, "server") == 0 ) )
{
new gamintegratedsecuritybydomaingenerate(context ).execute(  AV13CacheRepository,  AV39Session, out  AV15Errors) ;
}
}
}
// Set outside the Isuserok test, so an OTPVALID call commits even when the user was not confirmed.
AV64doCommit = true;
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "OTPFAILED") == 0 )
{
S231 ();
if (returnInSub) { cleanup(); return; }
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") == 0 )
{
if ( AV66SessionType == 1 )
{
S231 ();
if (returnInSub) { cleanup(); return; }
if ( AV15Errors.Count == 0 )
{
AV52User = (SdtUserSDT)(AV43SessionPar.gxTpr_User);
S261 ();
if (returnInSub) { cleanup(); return; }
}
}
else if ( AV66SessionType == 3 )
{
GXt_SdtSessionSDT4 = AV39Session;
new gamreadwebsessionsession(context ).execute( out  GXt_SdtSessionSDT4) ;
AV39Session = GXt_SdtSessionSDT4;
// The web session is reused only when it has a token, was started from this same device id, and is
// in status T. Anything else is replaced by a new temporary session, which is marked as
// auto-registered and saved to the web session.
if ( ! ( ( (String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token))) == false ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Initialdeviceid, AV71DeviceId) == 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "T") == 0 ) ) )
{
S154 ();
if (returnInSub) { cleanup(); return; }
GXt_char1 = AV49Token;
new gamgeneratetoken(context ).execute(  AV13CacheRepository,  115, ref  AV27Now, out  GXt_char1) ;
AV49Token = GXt_char1;
AV39Session.gxTpr_Status = "T";
AV39Session.gxTpr_Token = AV49Token;
AV39Session.gxTpr_User.gxTpr_Isautoregistereduser = true;
new gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
}
AV52User = (SdtUserSDT)(AV43SessionPar.gxTpr_User);
S261 ();
if (returnInSub) { cleanup(); return; }
// Exactly one error with code 10 takes this path: the session is marked R, saved to the database
// with a commit requested, and the web session is cleared. A second error in the list skips it.
if ( AV15Errors.Count == 1 )
{
if ( ((SdtErrorSDT)AV15Errors.Item(1)).gxTpr_Code == 10 )
{
AV39Session.gxTpr_Status = "R";
AV64doCommit = true;
new gamsavesessiontodb(context ).execute(  AV13CacheRepository, ref  AV39Session,  AV43SessionPar.gxTpr_Logingamremote,  AV139SesSharedData,  AV146OneTimePasswordSDT) ;
new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
AV39Session = new SdtSessionSDT(context);
}
}
}
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "NEW") == 0 )
{
AV39Session.gxTpr_Status = "A";
// Without a user GUID, the user is not loaded and Isanonymous keeps its previous value. With one,
// the session is anonymous when the loaded user is the repository's anonymous user, is
// auto-registered, or comes back with an empty GUID.
if ( !(String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_User.gxTpr_Guid))) )
{
AV54UserGUID = AV43SessionPar.gxTpr_User.gxTpr_Guid;
AV134GAMGetUserDataValid_SDT = new SdtGAMGetUserDataValid_SDT(context);
AV134GAMGetUserDataValid_SDT.gxTpr_Isdeleted = true;
AV134GAMGetUserDataValid_SDT.gxTpr_Isactive = true;
AV134GAMGetUserDataValid_SDT.gxTpr_Isblocked = false;
AV134GAMGetUserDataValid_SDT.gxTpr_Issamenamespace = true;
new gamgetuserdata(context ).execute(  AV13CacheRepository,  AV54UserGUID,  AV134GAMGetUserDataValid_SDT, ref  AV52User, out  AV15Errors) ;
if ( ( StringUtil.StrCmp(AV52User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 ) || ( AV52User.gxTpr_Isautoregistereduser ) || String.IsNullOrEmpty(StringUtil.RTrim( AV52User.gxTpr_Guid)) )
{
AV39Session.gxTpr_Isanonymous = true;
}
else
{
AV39Session.gxTpr_Isanonymous = false;
}
}
S181 ();
if (returnInSub) { cleanup(); return; }
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "READ") == 0 )
{
S281 ();
if (returnInSub) { cleanup(); return; }
if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
{
new gamvalidwebsessionsession(context ).execute(  AV13CacheRepository,  false,  AV137isSaveWebSession, ref  AV39Session, out  AV15Errors) ;
}
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "VALID") == 0 )
{
S241 ();
if (returnInSub) { cleanup(); return; }
if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
{
// Validation runs only when S241 did not already mark the read session as validated. A missing
// token adds error 16 unless an earlier error exists.
if ( ! AV74ReadSessionValidated )
{
new gamvalidwebsessionsession(context ).execute(  AV13CacheRepository,  false,  AV137isSaveWebSession, ref  AV39Session, out  AV15Errors) ;
}
}
else
{
if ( AV15Errors.Count == 0 )
{
AV14Error = new SdtErrorSDT(context);
AV14Error.gxTpr_Code = 16;
AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
AV15Errors.Add(AV14Error, 0);
}
}
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "CHECK") == 0 )
{
if ( AV66SessionType == 1 )
{
S241 ();
if (returnInSub) { cleanup(); return; }
if ( AV15Errors.Count == 0 )
{
// While the last database access plus the cache timeout is still in the future, only the web
// session is validated. For example, 10:00:00 plus 300 under TAdd's seconds arithmetic gives
// 10:05:00: at 10:03 the web session is checked, and at 10:06 the database path runs.
if ( DateTimeUtil.TAdd(AV39Session.gxTpr_Lastaccessdb, (int)(AV13CacheRepository.gxTpr_Usersessioncachetimeout)) > AV27Now )
{
new gamvalidwebsessionsession(context ).execute(  AV13CacheRepository,  false,  AV137isSaveWebSession, ref  AV39Session, out  AV15Errors) ;
}
else
{
if ( ! AV74ReadSessionValidated )
{
if ( AV39Session.gxTpr_Sessionindb )
{
new gamvalidalivesessionbytokenindb(context).execute( ref  AV13CacheRepository,  AV136isLoadUserRoles,  AV137isSaveWebSession,  false,  AV49Token, ref  AV64doCommit, ref  AV39Session, out  AV15Errors) ;
}
else
{
// A type 1 session not held in the database is kept in the web session only while its user is
// still valid in the database. Otherwise the web session and cookie are deleted.
new gamvaliduserindb(context).execute(  AV13CacheRepository,  AV39Session.gxTpr_User.gxTpr_Guid, out  AV15Errors) ;
if ( AV15Errors.Count == 0 )
{
new gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
}
else
{
new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
}
}
}
}
}
}
else if ( AV66SessionType == 3 )
{
S241 ();
if (returnInSub) { cleanup(); return; }
if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
{
if ( DateTimeUtil.TAdd(AV39Session.gxTpr_Lastaccessdb, (int)(AV13CacheRepository.gxTpr_Usersessioncachetimeout)) > AV27Now )
{
new gamvalidwebsessionsession(context ).execute(  AV13CacheRepository,  false,  AV137isSaveWebSession, ref  AV39Session, out  AV15Errors) ;
}
else
{
if ( ! AV74ReadSessionValidated )
{
new gamvalidalivesessionbytokenindb(context).execute( ref  AV13CacheRepository,  AV136isLoadUserRoles,  AV137isSaveWebSession,  false,  AV39Session.gxTpr_Token, ref  AV64doCommit, ref  AV39Session, out  AV15Errors) ;
}
}
}
else
{
// Type 3 CHECK without a token adds error 122 unless an earlier error is already present.
if ( AV15Errors.Count == 0 )
{
AV14Error = new SdtErrorSDT(context);
AV14Error.gxTpr_Code = 122;
AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
AV15Errors.Add(AV14Error, 0);
}
}
}
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "CHKGIVTOKEN") == 0 )
{
if ( AV13CacheRepository . gxTpr_Enabletracing > 0 )
{
this.context.StatusMessage( "GAMTrace-GAMSessionAPI - SessionType:"+AV66SessionType);
this.context.StatusMessage( "GAMTrace-GAMSessionAPI - UseExternalTokenInMobileApps:"+StringUtil.BoolToStr( AV13CacheRepository.gxTpr_Useexternaltokeninmobileapps));
}
// Device sessions take the external token when the repository uses external tokens in mobile apps,
// and the access token otherwise. Unlike the other modes, this one passes true as the fourth
// argument to the validation.
if ( ( AV66SessionType == 3 ) && ( AV13CacheRepository.gxTpr_Useexternaltokeninmobileapps ) )
{
AV144AccessToken = AV43SessionPar.gxTpr_Externaltoken;
}
else
{
AV144AccessToken = AV43SessionPar.gxTpr_Accesstoken;
}
new gamvalidalivesessionbytokenindb(context).execute( ref  AV13CacheRepository,  AV136isLoadUserRoles,  AV137isSaveWebSession,  true,  AV144AccessToken, ref  AV64doCommit, ref  AV39Session, out  AV15Errors) ;
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "FINISH") == 0 )
{
S271 ();
if (returnInSub) { cleanup(); return; }
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "REFRESHTOK") == 0 )
{
S141 ();
if (returnInSub) { cleanup(); return; }
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GETANOSES") == 0 )
{
S311 ();
if (returnInSub) { cleanup(); return; }
}
if ( AV13CacheRepository . gxTpr_Enabletracing > 0 )
{
this.context.StatusMessage( "GAMTrace-End case &Errors:"+AV15Errors.ToJSonString(false));
}
// A first error with code 400 or 410 leaves the session untouched. Any other first error, for a
// type 1 session outside GETANOSES, READ and LOGINFAILED, runs S311 and saves the web session.
// That save reports into AV16Errors2, so AV15Errors keeps the original failure.
if ( AV15Errors.Count > 0 )
{
if ( ( ((SdtErrorSDT)AV15Errors.Item(1)).gxTpr_Code == 400 ) || ( ((SdtErrorSDT)AV15Errors.Item(1)).gxTpr_Code == 410 ) )
{
}
else
{
if ( ( AV66SessionType == 1 ) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GETANOSES") != 0 ) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "READ") != 0 ) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") != 0 ) )
{
S311 ();
if (returnInSub) { cleanup(); return; }
new gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV16Errors2) ;
}
}
}
if ( AV13CacheRepository . gxTpr_Enabletracing > 0 )
{
this.context.StatusMessage( "GAMTrace-&doCommit:"+StringUtil.BoolToStr( AV64doCommit));
}
// AV64doCommit decides between commit and rollback; the collection is indexed from 1 as in Item(1)
// above.
if ( AV64doCommit )
{
this.context.CommitDataStores("gamsessionapi",pr_default);
if ( AV15Errors.Count == 0 )
{
// The login event runs only after an error-free commit of LOGIN, LOGINFROMTMP or OTPVALID. The
// session JSON is its input.
if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 ) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMTMP") == 0 ) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "OTPVALID") == 0 ) )
{
AV95ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
AV95ExecuteEventSubscriptions_IN.gxTpr_Event = "repository-login";
AV95ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV39Session.ToJSonString(false, true);
new executeeventsubscriptions(context ).execute(  AV13CacheRepository,  AV95ExecuteEventSubscriptions_IN, out  AV105EventOutput, out  AV96isEventOK) ;
if ( AV96isEventOK )
{
this.context.CommitDataStores("gamsessionapi",pr_default);
// Non-empty event output is parsed as an error, and the login is rejected only when both its code
// is non-zero and its message is non-empty. Code 0, or a non-zero code with an empty message,
// keeps the login.
if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV105EventOutput)) )
{
AV131isEventLogin = true;
AV14Error = new SdtErrorSDT(context);
AV14Error.FromJSonString(AV105EventOutput, null);
if ( ( 0 != AV14Error.gxTpr_Code ) && ( !String.IsNullOrEmpty(StringUtil.RTrim( AV14Error.gxTpr_Message)) ) )
{
AV131isEventLogin = false;
}
if ( ! AV131isEventLogin )
{
// A rejected login ends the session at AV27Now with status R. The session row for this repository
// id and token is updated through cursor 0, cached Session data is marked stale, and the change is
// committed before the web session is removed.
AV39Session.gxTpr_Lastaccess = AV27Now;
AV39Session.gxTpr_Ended = AV27Now;
AV39Session.gxTpr_Status = "R";
if ( AV13CacheRepository . gxTpr_Enabletracing > 0 )
{
this.context.StatusMessage( "GAMTrace-Login error by user Event.:"+StringUtil.Trim( AV105EventOutput)+"==>"+StringUtil.BoolToStr( AV131isEventLogin));
this.context.StatusMessage( "GAMTrace-&Session:"+AV39Session.ToJSonString(false, true));
}
AV158Sessions_1_repositoryid = AV35RepositoryId;
AV159Sessions_2_token = AV39Session.gxTpr_Token;
pr_default.execute(0, new Object[] {AV27Now, AV27Now, AV158Sessions_1_repositoryid, AV159Sessions_2_token});
pr_default.close(0);
pr_default.SmartCacheProvider.SetUpdated("Session");
this.context.CommitDataStores("gamsessionapi",pr_default);
S311 ();
if (returnInSub) { cleanup(); return; }
new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
// The event's error is added only after the commit, so the caller sees the rejection while the
// ended session stays stored.
AV15Errors.Add(AV14Error, 0);
}
else
{
S351 ();
if (returnInSub) { cleanup(); return; }
}
}
else
{
S351 ();
if (returnInSub) { cleanup(); return; }
}
}
}
else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "FINISH") == 0 )
{
// A committed FINISH raises the logout event, and commits again only if the event reports success.
AV95ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
AV95ExecuteEventSubscriptions_IN.gxTpr_Event = "repository-logout";
AV95ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV39Session.ToJSonString(false, true);
new executeeventsubscriptions(context ).execute(  AV13CacheRepository,  AV95ExecuteEventSubscriptions_IN, out  AV105EventOutput, out  AV96isEventOK) ;
if ( AV96isEventOK )
{
this.context.CommitDataStores("gamsessionapi",pr_default);
}
}
}
}
else
{
// Without a commit flag, all data-store changes made during this run are discarded.
this.context.RollbackDataStores("gamsessionapi",pr_default);
}
if ( AV13CacheRepository . gxTpr_Enabletracing > 0 )
{
this.context.StatusMessage( "GAMTrace-&Session:"+AV39Session.ToJSonString(false, true));
this.context.StatusMessage( "GAMTrace-&Errors.:"+AV15Errors.ToJSonString(false));
this.context.StatusMessage( "GAMTrace-==++-GAMSessionAPI ====== END !!!");
}
// Runs on the normal exit; the early exits above call cleanup themselves before returning.
cleanup();
}
}
}
