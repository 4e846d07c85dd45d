/*
 * Resolves the caller's GAM session from the web-session key "GAMSession". gamsessionapiread
 * decides whether the request comes from a device, reads and checks the cached session (status, IP
 * address, timeout, expiry) and either refreshes it in the web session or hands it to
 * gamsessionapi in one of the modes CHKGIVTOKEN, EXPIRED, FINISH or GETANOSES. When no session is
 * cached it may build an anonymous one in memory, look up its application id through the single
 * cursor defined in gamsessionapiread__default, give it a token and store it back.
 * getuserguidloged reads the same key and returns only the user's GUID. All routines share state
 * through instance fields, so initialize must run before executePrivate.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Security;
using GeneXus.Web.Security;
using GeneXus.Web.Security.External;
using GxSoapHelpers = GeneXus.Utils.SOAPHelper;
using GeneXus.Diagnostics;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using GeneXus.Data.NTier;
using IBM.Data.DB2.iSeries;
namespace Jalnora.Security.API.Db2ISeries
{
/// <summary>
/// Returns the GUID of the user in the session serialized under "GAMSession", or an empty string
/// when that key holds nothing.
/// </summary>
public class getuserguidloged : GXProcedure
{
	/// <summary>
	/// Standalone use: it builds its own context and sets IsMain, so cleanup also closes the
	/// context's connections.
	/// </summary>
	public getuserguidloged( )
	{
		context = new GxContext( ) ;
		DataStoreUtil.LoadDataStores( context);
		IsMain = true;
		context.SetDefaultTheme("Modern");
	}

	/// <summary>
	/// Nested use: it shares the caller's context, and IsMain is false so cleanup leaves the
	/// caller's connections open.
	/// </summary>
	public getuserguidloged( IGxContext context )
	{
		this.context = context;
		IsMain = false;
	}

	public void release( )
	{
	}

	/// <summary>
	/// The result is cleared first, then initialize binds the web session before executePrivate
	/// reads it.
	/// </summary>
	public void execute( out string aP0_UserLogin )
	{
		this.AV8UserLogin = "" ;
		initialize();
		executePrivate();
		aP0_UserLogin=this.AV8UserLogin;
	}

	/// <summary>
	/// Same flow as execute, but the GUID is returned rather than passed out.
	/// </summary>
	public string executeUdp( )
	{
		this.AV8UserLogin = "" ;
		initialize();
		executePrivate();
		aP0_UserLogin=this.AV8UserLogin;
		return AV8UserLogin ;
	}

	/// <summary>
	/// Runs the lookup on a thread-pool thread in a fresh instance whose context copies the
	/// caller's submit configuration, and returns without waiting for it.
	/// </summary>
	public void executeSubmit( out string aP0_UserLogin )
	{
		getuserguidloged objgetuserguidloged;
		objgetuserguidloged = new getuserguidloged();
		objgetuserguidloged.AV8UserLogin = "" ;
		objgetuserguidloged.context.SetSubmitInitialConfig(context);
		objgetuserguidloged.initialize();
		System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgetuserguidloged);
		aP0_UserLogin=this.AV8UserLogin;
	}

	/// <summary>
	/// Thread-pool entry point. It writes any exception to the event log and then rethrows it.
	/// </summary>
	private void executePrivateCatch( object stateInfo )
	{
		try
		{
			((getuserguidloged)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			throw e;
		}
	}

	/// <summary>
	/// Example: a stored session whose user has GUID "abc" yields "abc". A missing value, or one
	/// that is only blanks, leaves the empty string.
	/// </summary>
	void executePrivate( )
	{
		AV8UserLogin = "";
		AV14String = AV15WebSession.Get("GAMSession");
		if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14String)) )
		{
			AV13Session.FromJSonString(AV14String);
			AV8UserLogin = AV13Session.gxTpr_User.gxTpr_Guid;
		}
		cleanup();
	}

   /// <summary>
   /// Runs at the end of every executePrivate. Connections are closed only for the instance that
   /// owns its context.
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

	protected void CloseOpenCursors( )
	{
	}

	/// <summary>
	/// Creates the session SDT and gets the web-session handle that executePrivate depends on, so
	/// it must be called first.
	/// </summary>
	public override void initialize( )
	{
		AV14String = "";
		AV15WebSession = context.GetSession();
		AV13Session = new SdtSessionSDT(context);
		context.Gx_err = 0;
	}

   private string AV14String ;
   private string aP0_UserLogin ;
   private string AV8UserLogin ;
   private IGxSession AV15WebSession ;
   private SdtSessionSDT AV13Session ;
}

/// <summary>
/// Works out the current session for a request and returns it with any errors. The results are left
/// in AV22Session and AV15Errors.
/// </summary>
public class gamsessionapiread : GXProcedure
{
   /// <summary>
   /// Owns its context: it loads the "GAM" and "Default" data stores, and cleanup closes the
   /// connections.
   /// </summary>
   public gamsessionapiread( )
   {
      context = new GxContext( ) ;
      DataStoreUtil.LoadDataStores( context);
      dsGAM = context.GetDataStore("GAM");
      dsDefault = context.GetDataStore("Default");
      IsMain = true;
      context.SetDefaultTheme("Modern");
   }

   /// <summary>
   /// Uses the caller's context and data stores and leaves connection closing to the caller.
   /// </summary>
   public gamsessionapiread( IGxContext context )
   {
      this.context = context;
      IsMain = false;
      dsGAM = context.GetDataStore("GAM");
      dsDefault = context.GetDataStore("Default");
   }

   public void release( )
   {
   }

   /// <summary>
   /// Each call starts with a new empty session and error collection. initialize must run before
   /// executePrivate because it creates the web-session handle and the cursor provider.
   /// </summary>
   public void execute( SdtCacheRepository aP0_CacheRepository ,
                        SdtAPISessionParSDT aP1_SessionParRead ,
                        out SdtSessionSDT aP2_Session ,
                        out IGxCollection aP3_Errors )
   {
      this.AV10CacheRepository = aP0_CacheRepository;
      this.AV29SessionParRead = aP1_SessionParRead;
      this.AV22Session = new SdtSessionSDT(context) ;
      this.AV15Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries")  ;
      initialize();
      executePrivate();
      aP2_Session=this.AV22Session;
      aP3_Errors=this.AV15Errors;
   }

   /// <summary>
   /// Same flow as execute, but the error collection is returned and the session is passed out.
   /// </summary>
   public IGxCollection executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                    SdtAPISessionParSDT aP1_SessionParRead ,
                                    out SdtSessionSDT aP2_Session )
   {
      this.AV10CacheRepository = aP0_CacheRepository;
      this.AV29SessionParRead = aP1_SessionParRead;
      this.AV22Session = new SdtSessionSDT(context) ;
      this.AV15Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries")  ;
      initialize();
      executePrivate();
      aP2_Session=this.AV22Session;
      aP3_Errors=this.AV15Errors;
      return AV15Errors ;
   }

   /// <summary>
   /// Queues the work on a new instance in the thread pool, with its own session and error
   /// collection, and returns straight away.
   /// </summary>
   public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                              SdtAPISessionParSDT aP1_SessionParRead ,
                              out SdtSessionSDT aP2_Session ,
                              out IGxCollection aP3_Errors )
   {
      gamsessionapiread objgamsessionapiread;
      objgamsessionapiread = new gamsessionapiread();
      objgamsessionapiread.AV10CacheRepository = aP0_CacheRepository;
      objgamsessionapiread.AV29SessionParRead = aP1_SessionParRead;
      objgamsessionapiread.AV22Session = new SdtSessionSDT(context) ;
      objgamsessionapiread.AV15Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries")  ;
      objgamsessionapiread.context.SetSubmitInitialConfig(context);
      objgamsessionapiread.initialize();
      System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamsessionapiread);
      aP2_Session=this.AV22Session;
      aP3_Errors=this.AV15Errors;
   }

   /// <summary>
   /// Thread-pool entry point. Exceptions are logged to the event log and rethrown.
   /// </summary>
   private void executePrivateCatch( object stateInfo )
   {
      try
      {
         ((gamsessionapiread)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         throw e;
      }
   }

   /// <summary>
   /// Main flow: detect a device, read the web session, then branch on whether the session has a
   /// token. After each subroutine the flow stops through cleanup if returnInSub is set.
   /// </summary>
   void executePrivate( )
   {
      // Tracing writes status messages at the start, at the device check and at the end.
      if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "+++GAMSessionAPIRead =================================== START ---");
         context.StatusMessage( "Parms:"+AV29SessionParRead.ToJSonString(false)+":");
      }
      // Zeroing the caller's application id makes ADDSESSIONINDB take its lookup branch, and
      // NEWSESSION stamps 0 on the sessions it builds.
      AV29SessionParRead.gxTpr_Applicationid = 0;
      AV24SessionType = AV29SessionParRead.gxTpr_Type;
      GXt_boolean1 = AV18isFromDevice;
      // gamaccessfromdevice fills the OAuth token and the device flag through out parameters. A
      // device request forces session type 3.
      new gamaccessfromdevice(context ).execute( out  AV20OauthToken, out  GXt_boolean1) ;
      AV18isFromDevice = GXt_boolean1;
      if ( AV18isFromDevice )
      {
         AV24SessionType = 3;
      }
      if ( AV18isFromDevice )
      {
         // The device id is only read for device requests. NEWSESSION later copies it into the
         // initial device id.
         AV13DeviceId = AV11ClientInformation.gxTpr_Id;
      }
      if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "&isFromDevice:"+StringUtil.BoolToStr( AV18isFromDevice)+"   &SessionType:"+StringUtil.Str( (decimal)(AV24SessionType), 2, 0));
         // Only whether the token is present is logged, never its value.
         context.StatusMessage( "&OauthToken:"+(String.IsNullOrEmpty(StringUtil.RTrim( AV20OauthToken)) ? "" : "(set)"));
      }
      AV16Exit = false;
      // Now is read once, so every timeout comparison and timestamp in this run uses the same
      // instant.
      AV19Now = DateTimeUtil.Now( context);
      /* Execute user subroutine: 'READWEBSESSION' */
      S111 ();
      // READWEBSESSION may already have delegated to gamsessionapi and set AV16Exit, which the
      // branches below respect.
      if (returnInSub) { cleanup(); return; }
      // A session with a token follows the existing-session path. An empty token falls through to
      // the remember-user cookie or to an anonymous session.
      if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV22Session.gxTpr_Token)) )
      {
         // Anonymous sessions are checked locally unless session statistics are set to "Detail".
         // If OPENSESSION leaves errors, the session gets a token and is written back to the web
         // session.
         if ( AV10CacheRepository.gxTpr_Giveanonymoussession && AV22Session.gxTpr_Isanonymous && (StringUtil.StrCmp(AV10CacheRepository.gxTpr_Generatesessionstatistics, "Detail")!=0) )
         {
            /* Execute user subroutine: 'OPENSESSION' */
            S151 ();
            if (returnInSub) { cleanup(); return; }
            if ( AV15Errors.Count > 0 )
            {
               /* Execute user subroutine: 'ADDSESSIONINDB' */
               S191 ();
               if (returnInSub) { cleanup(); return; }
               /* Execute user subroutine: 'UPDATEWEBSESSION' */
               S171 ();
               if (returnInSub) { cleanup(); return; }
            }
         }
         else
         {
            // Skipped when an earlier step has already handed the session to gamsessionapi.
            if ( ! AV16Exit )
            {
               // The cached copy is trusted while LastAccessDB plus the cache timeout is still
               // after Now, or when the session was never stored in the DB. Example: a cache
               // timeout of 300 and LastAccessDB at 10:00:00 mean a local check until 10:05:00 and
               // a CHKGIVTOKEN call from then on.
               if ( (DateTimeUtil.TAdd(AV22Session.gxTpr_Lastaccessdb, AV10CacheRepository.gxTpr_Usersessioncachetimeout)>AV19Now) || ( ! AV22Session.gxTpr_Sessionindb ) )
               {
                  /* Execute user subroutine: 'OPENSESSION' */
                  S151 ();
                  if (returnInSub) { cleanup(); return; }
               }
               else
               {
                  // Revalidates through gamsessionapi using the OAuth token as both access token
                  // and OAuth token, with the reload flag set.
                  AV23SessionPar = AV29SessionParRead;
                  AV23SessionPar.gxTpr_Accesstoken = AV20OauthToken;
                  AV23SessionPar.gxTpr_Type = AV24SessionType;
                  AV23SessionPar.gxTpr_Oauthtoken = AV20OauthToken;
                  AV23SessionPar.gxTpr_Mode = "CHKGIVTOKEN";
                  AV23SessionPar.gxTpr_Notforsereloadsession = true;
                  new gamsessionapi(context ).execute(  AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
               }
            }
         }
      }
      else
      {
         // Device requests without a token end here with whatever READWEBSESSION produced.
         if ( ! AV18isFromDevice )
         {
            GXt_objcol_SdtErrorSDT2 = new GxObjectCollection();
            // Errors from reading the cookie go into a separate collection and do not reach
            // AV15Errors.
            new gamcookieapi(context ).execute( "get", "GAMRememberUser", ref  AV31Text, new DateTime(), ref  GXt_objcol_SdtErrorSDT2) ;
            // A non-empty "GAMRememberUser" cookie lets gamsessionapi rebuild the session with the
            // caller's parameters unchanged.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV31Text)) )
            {
               AV23SessionPar = AV29SessionParRead;
               new gamsessionapi(context ).execute(  AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
            }
            else
            {
               // Clearing the errors drops earlier entries, such as code 14 added by NEWSESSION,
               // before the anonymous session is returned.
               if ( AV10CacheRepository.gxTpr_Giveanonymoussession )
               {
                  AV15Errors.Clear();
                  // In "Detail" mode gamsessionapi creates the anonymous session. Otherwise the
                  // in-memory one gets a token here and is saved to the web session.
                  if ( StringUtil.StrCmp(AV10CacheRepository.gxTpr_Generatesessionstatistics, "Detail") == 0 )
                  {
                     AV23SessionPar = AV29SessionParRead;
                     AV23SessionPar.gxTpr_Type = AV24SessionType;
                     AV23SessionPar.gxTpr_Mode = "GETANOSES";
                     new gamsessionapi(context ).execute(  AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
                  }
                  else
                  {
                     /* Execute user subroutine: 'ADDSESSIONINDB' */
                     S191 ();
                     if (returnInSub) { cleanup(); return; }
                     /* Execute user subroutine: 'UPDATEWEBSESSION' */
                     S171 ();
                     if (returnInSub) { cleanup(); return; }
                  }
               }
            }
         }
      }
      // Trace output dumps the final session and errors as JSON.
      if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "&Session:"+AV22Session.ToJSonString(false));
         context.StatusMessage( "&Errors.:"+AV15Errors.ToJSonString(false));
         context.StatusMessage( "---GAMSessionAPIRead =================================== END !!!");
      }
      // Reached on every path that does not return early.
      cleanup();
   }

   /// <summary>
   /// READWEBSESSION loads the session from the web session. Device and web requests need different
   /// things from it.
   /// </summary>
   protected void S111( )
   {
      /* 'READWEBSESSION' Routine */
      if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
      {
         context.StatusMessage( "ReadWebSession...:");
      }
      // The value is the session SDT serialized as JSON, as written by UPDATEWEBSESSION.
      AV25String = AV27WebSession.Get("GAMSession");
      // Device requests start from an empty session and accept the cached one only if its token
      // matches the OAuth token.
      if ( AV24SessionType == 3 )
      {
         AV22Session = new SdtSessionSDT(context);
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25String)) )
         {
            AV22Session.FromJSonString(AV25String);
            // The comparison trims both sides, so "tok " matches "tok".
            if ( StringUtil.StrCmp(StringUtil.Trim( AV22Session.gxTpr_Token), StringUtil.Trim( AV20OauthToken)) == 0 )
            {
               // The OAuth token is copied in as the access token only when the caller gave none.
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV29SessionParRead.gxTpr_Accesstoken)) )
               {
                  AV29SessionParRead.gxTpr_Accesstoken = AV20OauthToken;
               }
            }
            else
            {
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "Websession no corresponde al token recibido.");
               }
               /* Execute user subroutine: 'DELETEWEBSESSION' */
               S121 ();
               if (returnInSub) return;
               // A mismatched cached session is removed and gamsessionapi checks the token
               // instead. AV16Exit stops any further local handling.
               AV23SessionPar = AV29SessionParRead;
               AV23SessionPar.gxTpr_Accesstoken = AV20OauthToken;
               AV23SessionPar.gxTpr_Type = AV24SessionType;
               AV23SessionPar.gxTpr_Oauthtoken = AV20OauthToken;
               AV23SessionPar.gxTpr_Mode = "CHKGIVTOKEN";
               new gamsessionapi(context ).execute(  AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
               AV16Exit = true;
            }
         }
         else
         {
            // A device request with nothing cached is always resolved through gamsessionapi.
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "No hay websession OAUTH.");
            }
            AV23SessionPar = AV29SessionParRead;
            AV23SessionPar.gxTpr_Accesstoken = AV20OauthToken;
            AV23SessionPar.gxTpr_Type = AV24SessionType;
            AV23SessionPar.gxTpr_Oauthtoken = AV20OauthToken;
            AV23SessionPar.gxTpr_Mode = "CHKGIVTOKEN";
            new gamsessionapi(context ).execute(  AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
            AV16Exit = true;
         }
      }
      else
      {
         // For web requests the stored session's token becomes the working token.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25String)) )
         {
            AV22Session.FromJSonString(AV25String);
            AV20OauthToken = AV22Session.gxTpr_Token;
         }
         else
         {
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "No hay websession WEB.");
            }
            // With nothing cached, mode "GET" tries for an anonymous session. Other modes build a
            // local anonymous session and report error 14.
            if ( StringUtil.StrCmp(AV29SessionParRead.gxTpr_Mode, "GET") == 0 )
            {
               /* Execute user subroutine: 'READAONSESSION' */
               S131 ();
               if (returnInSub) return;
            }
            else
            {
               /* Execute user subroutine: 'NEWSESSION' */
               S141 ();
               if (returnInSub) return;
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 14;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
            }
         }
      }
   }

   /// <summary>
   /// OPENSESSION validates a cached session in this order: status, then IP address, then timeout
   /// or expiry. A valid session is refreshed; failures are sent to gamsessionapi or cause a new
   /// session.
   /// </summary>
   protected void S151( )
   {
      /* 'OPENSESSION' Routine */
      if ( StringUtil.StrCmp(AV22Session.gxTpr_Status, "A") != 0 )
      {
         // Any status other than "A" adds error 16 and skips the IP and timeout checks.
         AV14Error = new SdtErrorSDT(context);
         AV14Error.gxTpr_Code = 16;
         AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
         AV15Errors.Add(AV14Error, 0);
      }
      if ( AV15Errors.Count == 0 )
      {
         // The IP address check runs only for type 1 sessions, and only when the repository
         // expires sessions on IP change. It compares against the current remote address.
         if ( (AV22Session.gxTpr_Type==1) && AV10CacheRepository.gxTpr_Sessionexpiresonipchange )
         {
            AV17IPAddress = context.GetRemoteAddress();
            // Any difference from the initial IP address adds error 119.
            if ( StringUtil.StrCmp(AV22Session.gxTpr_Initialipaddress, AV17IPAddress) != 0 )
            {
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 119;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
            }
         }
      }
      if ( AV15Errors.Count == 0 )
      {
         // Auto-registered users and the repository's anonymous user skip the timeout checks and
         // are not written back here.
         if ( ! AV22Session.gxTpr_User.gxTpr_Isautoregistereduser && ( StringUtil.StrCmp(StringUtil.Trim( AV22Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV10CacheRepository.gxTpr_Anonymoususerguid)) != 0 ) )
         {
            // Type 1 sessions use the security policy's web session timeout, counted from the last
            // access.
            if ( AV22Session.gxTpr_Type == 1 )
            {
               AV28Timeout = AV22Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout;
               AV8LastAccessTime = AV22Session.gxTpr_Lastaccess;
               /* Execute user subroutine: 'CHECKTIMEOUT' */
               S161 ();
               if (returnInSub) return;
               if ( AV15Errors.Count == 0 )
               {
                  // A session still inside its timeout has its last access moved to Now and is
                  // saved back to the web session.
                  AV22Session.gxTpr_Lastaccess = AV19Now;
                  AV22Session.gxTpr_Lasturl = StringUtil.Trim( AV12CurrentURL);
                  /* Execute user subroutine: 'UPDATEWEBSESSION' */
                  S171 ();
                  if (returnInSub) return;
               }
               else
               {
                  // A timed-out session is passed to gamsessionapi in mode "EXPIRED".
                  AV23SessionPar = AV29SessionParRead;
                  AV23SessionPar.gxTpr_Mode = "EXPIRED";
                  new gamsessionapi(context ).execute(  AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
                  AV16Exit = true;
               }
            }
            else
            {
               // For other types, an Expires equal to DateTime.MinValue means the session never
               // expires. Otherwise it stays valid up to and including the Expires instant.
               if ( (DateTime.MinValue==AV22Session.gxTpr_Expires) || (AV19Now<=AV22Session.gxTpr_Expires) )
               {
                  AV22Session.gxTpr_Lastaccess = AV19Now;
                  AV22Session.gxTpr_Lasturl = StringUtil.Trim( AV12CurrentURL);
                  /* Execute user subroutine: 'UPDATEWEBSESSION' */
                  S171 ();
                  if (returnInSub) return;
               }
               else
               {
                  AV23SessionPar = AV29SessionParRead;
                  AV23SessionPar.gxTpr_Mode = "EXPIRED";
                  new gamsessionapi(context ).execute(  AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
                  AV16Exit = true;
               }
            }
         }
      }
      else
      {
         // With errors present, status "T" leaves everything as it is. Otherwise a DB-backed
         // session is finished through gamsessionapi, and a web-only one is removed and replaced.
         if ( StringUtil.StrCmp(AV22Session.gxTpr_Status, "T") != 0 )
         {
            if ( AV22Session.gxTpr_Sessionindb )
            {
               AV23SessionPar = AV29SessionParRead;
               AV23SessionPar.gxTpr_Mode = "FINISH";
               new gamsessionapi(context ).execute(  AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
               AV16Exit = true;
            }
            else
            {
               /* Execute user subroutine: 'DELETEWEBSESSION' */
               S121 ();
               if (returnInSub) return;
               if ( StringUtil.StrCmp(AV29SessionParRead.gxTpr_Mode, "GET") == 0 )
               {
                  /* Execute user subroutine: 'READAONSESSION' */
                  S131 ();
                  if (returnInSub) return;
               }
               else
               {
                  /* Execute user subroutine: 'NEWSESSION' */
                  S141 ();
                  if (returnInSub) return;
               }
            }
         }
      }
   }

   /// <summary>
   /// READAONSESSION gets an anonymous session from gamsessionapi, but only for non-device requests
   /// and only when the repository gives anonymous sessions.
   /// </summary>
   protected void S131( )
   {
      /* 'READAONSESSION' Routine */
      if ( AV24SessionType != 3 )
      {
         if ( AV10CacheRepository.gxTpr_Giveanonymoussession )
         {
            AV23SessionPar = AV29SessionParRead;
            AV23SessionPar.gxTpr_Type = AV24SessionType;
            AV23SessionPar.gxTpr_Mode = "GETANOSES";
            new gamsessionapi(context ).execute(  AV10CacheRepository,  AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
            AV16Exit = true;
         }
      }
   }

   /// <summary>
   /// NEWSESSION builds an anonymous session in memory only: status "A", empty token, not in the
   /// DB, with last access set to Now.
   /// </summary>
   protected void S141( )
   {
      /* 'NEWSESSION' Routine */
      AV17IPAddress = context.GetRemoteAddress();
      // The browser type is narrowed to short to fit the session's browser id.
      AV9BrowserId = (short)(context.GetBrowserType());
      AV21OpeSystemId = 0;
      // Only non-device sessions get the repository's anonymous user. Device sessions keep the
      // empty user created in initialize.
      if ( AV24SessionType != 3 )
      {
         AV26User = new SdtUserSDT(context);
         AV26User.gxTpr_Guid = AV10CacheRepository.gxTpr_Anonymoususerguid;
         AV26User.gxTpr_Namespace = AV10CacheRepository.gxTpr_Namespace;
      }
      AV22Session = new SdtSessionSDT(context);
      AV22Session.gxTpr_Status = "A";
      AV22Session.gxTpr_Isended = false;
      AV22Session.gxTpr_Token = "";
      AV22Session.gxTpr_Date = AV19Now;
      AV22Session.gxTpr_Type = AV24SessionType;
      AV22Session.gxTpr_Initialurl = "";
      AV22Session.gxTpr_Initialipaddress = AV17IPAddress;
      AV22Session.gxTpr_Initialdeviceid = AV13DeviceId;
      AV22Session.gxTpr_Browserid = AV9BrowserId;
      AV22Session.gxTpr_Operatingsystemid = AV21OpeSystemId;
      AV22Session.gxTpr_User = AV26User;
      // The caller's authentication type name wins when given. Otherwise the user's is used.
      if ( String.IsNullOrEmpty(StringUtil.RTrim( AV29SessionParRead.gxTpr_Authenticationtypename)) )
      {
         AV22Session.gxTpr_Authenticationtypename = AV26User.gxTpr_Authenticationtypename;
      }
      else
      {
         AV22Session.gxTpr_Authenticationtypename = AV29SessionParRead.gxTpr_Authenticationtypename;
      }
      AV22Session.gxTpr_Sessionindb = false;
      AV22Session.gxTpr_Isanonymous = true;
      AV22Session.gxTpr_Lastaccess = AV19Now;
      AV22Session.gxTpr_Lasturl = "";
      AV22Session.gxTpr_Applicationid = AV29SessionParRead.gxTpr_Applicationid;
   }

   /// <summary>
   /// CHECKTIMEOUT adds error 13 when the last access plus the timeout is already past. A timeout
   /// of zero or less disables the check.
   /// </summary>
   protected void S161( )
   {
      /* 'CHECKTIMEOUT' Routine */
      if ( AV28Timeout > 0 )
      {
         // The timeout is in minutes, hence the factor of 60. Example: a timeout of 20 and a last
         // access of 10:00:00 give a deadline of 10:20:00, so Now at 10:20:01 fails.
         AV8LastAccessTime = DateTimeUtil.TAdd( AV8LastAccessTime, 60 * AV28Timeout);
         if ( AV19Now <= AV8LastAccessTime )
         {
         }
         else
         {
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 13;
            AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
            AV15Errors.Add(AV14Error, 0);
         }
      }
   }

   /// <summary>
   /// Stores the whole session as JSON. READWEBSESSION and getuserguidloged read it back from this
   /// key.
   /// </summary>
   protected void S171( )
   {
      /* 'UPDATEWEBSESSION' Routine */
      AV27WebSession.Set("GAMSession", AV22Session.ToJSonString(false));
   }

   /// <summary>
   /// Removes the cached session so later reads find nothing.
   /// </summary>
   protected void S121( )
   {
      /* 'DELETEWEBSESSION' Routine */
      AV27WebSession.Remove("GAMSession");
   }

   /// <summary>
   /// GENTOKEN asks gamgeneratetoken for a token using 100 and Now. Now is passed by reference, so
   /// the call may change it.
   /// </summary>
   protected void S181( )
   {
      /* 'GENTOKEN' Routine */
      GXt_char3 = AV30Token;
      new gamgeneratetoken(context ).execute(  AV10CacheRepository,  100, ref  AV19Now, out  GXt_char3) ;
      AV30Token = GXt_char3;
   }

   /// <summary>
   /// ADDSESSIONINDB gives a non-device anonymous session its application id and token. The session
   /// is not marked as stored in the DB.
   /// </summary>
   protected void S191( )
   {
      /* 'ADDSESSIONINDB' Routine */
      if ( AV24SessionType != 3 )
      {
         if ( AV10CacheRepository.gxTpr_Giveanonymoussession )
         {
            if ( AV29SessionParRead.gxTpr_Applicationid == 0 )
            {
               // Repository id 1 uses the fixed application GUID below. Other repositories ask
               // gamgetwebapplicationguid.
               if ( AV10CacheRepository.gxTpr_Id == 1 )
               {
                  AV34Webappguid = StringUtil.Trim( "8d9934db-05db-4d64-adba-5e0466c3a56f");
               }
               else
               {
                  GXt_char3 = AV34Webappguid;
                  new gamgetwebapplicationguid(context ).execute( out  GXt_char3) ;
                  AV34Webappguid = GXt_char3;
               }
               /* Using cursor P00FO2 */
               pr_default.execute(0, new Object[] {AV10CacheRepository.gxTpr_Id, AV34Webappguid});
               // Each row overwrites the application id, so with several matches the last one in
               // RepId, AppCliId order wins. If no row matches, the id is left unchanged.
               while ( (pr_default.getStatus(0) != 101) )
               {
                  A311AppGUID = P00FO2_A311AppGUID[0];
                  A1RepId = P00FO2_A1RepId[0];
                  A131AppId = P00FO2_A131AppId[0];
                  A867AppCliId = P00FO2_A867AppCliId[0];
                  n867AppCliId = P00FO2_n867AppCliId[0];
                  AV22Session.gxTpr_Applicationid = A131AppId;
                  pr_default.readNext(0);
               }
               // The cursor is closed right after the loop so it stays open no longer than needed.
               pr_default.close(0);
            }
            /* Execute user subroutine: 'GENTOKEN' */
            S181 ();
            if (returnInSub) return;
            // The token is set only after the application lookup, on the same session object.
            AV22Session.gxTpr_Token = AV30Token;
         }
      }
   }

   /// <summary>
   /// Connections are closed only when this instance owns its context.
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

   protected void CloseOpenCursors( )
   {
   }

   /// <summary>
   /// Resets every working field and builds the cursor provider. Without it the subroutines would
   /// find no web-session handle.
   /// </summary>
   public override void initialize( )
   {
      AV20OauthToken = "";
      AV13DeviceId = "";
      AV11ClientInformation = new SdtClientInformation(context);
      AV19Now = (DateTime)(DateTime.MinValue);
      AV23SessionPar = new SdtAPISessionParSDT(context);
      AV31Text = "";
      GXt_objcol_SdtErrorSDT2 = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries");
      AV25String = "";
      AV27WebSession = context.GetSession();
      AV14Error = new SdtErrorSDT(context);
      AV17IPAddress = "";
      AV8LastAccessTime = (DateTime)(DateTime.MinValue);
      AV12CurrentURL = "";
      AV26User = new SdtUserSDT(context);
      AV30Token = "";
      AV34Webappguid = "";
      GXt_char3 = "";
      scmdbuf = "";
      // One-element buffers that the cursor fills for each row. getResults writes them by
      // position.
      P00FO2_A311AppGUID = new string[] {""} ;
      P00FO2_A1RepId = new int[1] ;
      P00FO2_A131AppId = new long[1] ;
      P00FO2_A867AppCliId = new string[] {""} ;
      P00FO2_n867AppCliId = new bool[] {false} ;
      A311AppGUID = "";
      A867AppCliId = "";
      // The buffer order here must match the indexes used in getResults.
      pr_default = new DataStoreProvider(context, new gamsessionapiread__default(),
         new Object[][] {
             new Object[] {
            P00FO2_A311AppGUID, P00FO2_A1RepId, P00FO2_A131AppId, P00FO2_A867AppCliId, P00FO2_n867AppCliId
            }
         }
      );
      context.Gx_err = 0;
   }

   private short AV24SessionType ;
   private short AV9BrowserId ;
   private short AV21OpeSystemId ;
   private int AV28Timeout ;
   private int A1RepId ;
   private long A131AppId ;
   private string AV20OauthToken ;
   private string AV13DeviceId ;
   private string AV31Text ;
   private string AV25String ;
   private string AV17IPAddress ;
   private string AV30Token ;
   private string AV34Webappguid ;
   private string GXt_char3 ;
   private string scmdbuf ;
   private string A311AppGUID ;
   private string A867AppCliId ;
   /// <summary>
   /// Set once per run in executePrivate and used for every time comparison.
   /// </summary>
   private DateTime AV19Now ;
   private DateTime AV8LastAccessTime ;
   private bool AV18isFromDevice ;
   private bool GXt_boolean1 ;
   /// <summary>
   /// Set when a step hands the session to gamsessionapi, so later local checks are skipped.
   /// </summary>
   private bool AV16Exit ;
   private bool returnInSub ;
   private bool n867AppCliId ;
   private string AV12CurrentURL ;
   private IGxSession AV27WebSession ;
   private IGxDataStore dsGAM ;
   private IGxDataStore dsDefault ;
   private IDataStoreProvider pr_default ;
   private string[] P00FO2_A311AppGUID ;
   private int[] P00FO2_A1RepId ;
   private long[] P00FO2_A131AppId ;
   private string[] P00FO2_A867AppCliId ;
   private bool[] P00FO2_n867AppCliId ;
   private SdtSessionSDT aP2_Session ;
   private IGxCollection aP3_Errors ;
   [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
   private IGxCollection AV15Errors ;
   [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
   private IGxCollection GXt_objcol_SdtErrorSDT2 ;
   private SdtCacheRepository AV10CacheRepository ;
   private SdtClientInformation AV11ClientInformation ;
   private SdtErrorSDT AV14Error ;
   private SdtSessionSDT AV22Session ;
   private SdtUserSDT AV26User ;
   private SdtAPISessionParSDT AV29SessionParRead ;
   private SdtAPISessionParSDT AV23SessionPar ;
}

/// <summary>
/// Defines the application lookup cursor and maps its parameters and columns to the buffers in
/// gamsessionapiread.
/// </summary>
public class gamsessionapiread__default : DataStoreHelperBase, IDataStoreHelper
{
   public ICursor[] getCursors( )
   {
      cursorDefinitions();
      return new Cursor[] {
       new ForEachCursor(def[0])
      };
   }

   /// <summary>
   /// Static and built lazily, so every instance shares the same cursor definitions.
   /// </summary>
   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         Object[] prmP00FO2;
         // Parameter order matches the placeholders: the repository id as a 9-digit integer, then
         // the GUID as a 40-character CHAR.
         prmP00FO2 = new Object[] {
         new Object[] {"AV10CacheRepository__Id",iDB2DbType.iDB2Integer,9,0} ,
         new Object[] {"AV34Webappguid",iDB2DbType.iDB2Char,40,0}
         };
         // The query is read-only (FOR FETCH ONLY). It selects applications by repository and
         // GUID, ordered by repository and client id.
         def= new CursorDef[] {
             new CursorDef("P00FO2", "SELECT AppGUID, RepId, AppId, AppCliId FROM Application WHERE (RepId = ?) AND (AppGUID = ?) ORDER BY RepId, AppCliId  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00FO2, 100,2, false, false )
         };
      }
   }

   /// <summary>
   /// Column 4 is nullable: wasNull records whether AppCliId was NULL in the fifth buffer.
   /// </summary>
   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            case 0 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40) ;
               ((int[]) buf[1])[0] = rslt.getInt(2) ;
               ((long[]) buf[2])[0] = rslt.getLong(3) ;
               ((string[]) buf[3])[0] = rslt.getString(4, 40) ;
               ((bool[]) buf[4])[0] = rslt.wasNull(4);
               return;
      }
   }

   /// <summary>
   /// Parameter 1 gets the repository id and parameter 2 the application GUID, matching the query
   /// placeholders.
   /// </summary>
   public void setParameters( int cursor ,
                              IFieldSetter stmt ,
                              Object[] parms )
   {
      switch ( cursor )
      {
            case 0 :
               stmt.SetParameter(1, (int)parms[0]);
               stmt.SetParameter(2, (string)parms[1]);
               return;
      }
   }

   /// <summary>
   /// The cursor runs against the "GAM" data store, not "Default".
   /// </summary>
   public string getDataStoreName( )
   {
      return "GAM";
   }

}

}
