/*
 * Resolves the GAM session for the current request and returns it with any errors. The entry
 * points fill the repository and request-parameter fields, reset working state in initialize, and
 * run executePrivate. That method settles the session type from the parameters and from device
 * detection, validates the repository's OAuth setting in S151, captures request details and reads
 * the stored web session in S111. Depending on whether a token results, it then revalidates the
 * cached session, reloads it through gamsessionapi, or issues an anonymous one through S141 and
 * S121. The S routines share state through fields and signal early stops through returnInSub and
 * AV16Exit.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Core.genexus.client;
using System;
using GeneXus.Utils;
namespace GeneXus.Security.API {
	public class gamsessionapiread : GXProcedure {
		/// <summary>
		/// Standalone construction owns a new context, loads its data stores and sets the default
		/// theme, and IsMain true makes cleanup close its connections.
		/// </summary>
		public gamsessionapiread( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern",false);
		}

		/// <summary>
		/// Reuses the caller's context, so cleanup leaves its connections open.
		/// </summary>
		public gamsessionapiread( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 SdtAPISessionParSDT aP1_SessionParRead ,
							 out SdtSessionSDT aP2_Session ,
							 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV29SessionParRead = aP1_SessionParRead;
			// initialize builds these two objects again right after, so the outputs start from
			// empty objects on each call.
			this.AV22Session = new SdtSessionSDT(context) ;
			this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			executePrivate();
			aP2_Session=this.AV22Session;
			aP3_Errors=this.AV15Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
														 SdtAPISessionParSDT aP1_SessionParRead ,
														 out SdtSessionSDT aP2_Session )
		{
			// Behaves like execute, but the error list is also the return value, while the out
			// field aP3_Errors only receives it.
			execute(aP0_CacheRepository, aP1_SessionParRead, out aP2_Session, out aP3_Errors);
			return AV15Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   SdtAPISessionParSDT aP1_SessionParRead ,
								   out SdtSessionSDT aP2_Session ,
								   out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			gamsessionapiread objgamsessionapiread;
			// The submitted work runs on a separate instance, whose context is configured from
			// this one before initialize.
			objgamsessionapiread = new gamsessionapiread();
			objgamsessionapiread.AV10CacheRepository = aP0_CacheRepository;
			objgamsessionapiread.AV29SessionParRead = aP1_SessionParRead;
			objgamsessionapiread.AV22Session = new SdtSessionSDT(context) ;
			objgamsessionapiread.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamsessionapiread.context.SetSubmitInitialConfig(context);
			objgamsessionapiread.initialize();
			// Submit hands the prepared instance to executePrivateCatch as its state object.
			Submit( executePrivateCatch,objgamsessionapiread);
			aP2_Session=this.AV22Session;
			aP3_Errors=this.AV15Errors;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamsessionapiread)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Exceptions from the submitted run are written to the event log and then
				// rethrown, so the failure still propagates.
				GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// GAMTrace messages appear only when the repository tracing level is above zero, and
			// they do not affect the result.
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMSessionAPIRead ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV10CacheRepository.gxTpr_Id), 9, 0));
				context.StatusMessage( "GAMTrace-Parm2:"+AV29SessionParRead.ToJSonString(false, true)+":");
				new gamgetstacktrace(context ).execute(  ) ;
			}
			// The application id is cleared before any lookup, so S141 finds it zero and fetches
			// it from the web application when it builds an anonymous session.
			AV29SessionParRead.gxTpr_Applicationid = 0;
			// Unless the caller asked not to use the web session, the session is saved back to it
			// later.
			if ( AV29SessionParRead.gxTpr_Notusewebsession )
			{
				AV39isSaveWebSession = false;
			}
			else
			{
				AV39isSaveWebSession = true;
			}
			AV24SessionType = AV29SessionParRead.gxTpr_Type;
			// Device detection overrides the requested type: a device request becomes a REST call
			// of type 3. For a non-device request, type 0 falls back to 1, while a requested type
			// 3 stays 3 and is still marked as REST, which later skips the remember-user cookie
			// branch.
			new gamaccessfromdevice(context ).execute( out  AV20OauthToken, out  AV37AppClientID, out  AV18isFromDevice) ;
			if ( AV18isFromDevice )
			{
				AV41isRestCall = true;
				AV24SessionType = 3;
			}
			else
			{
				if ( 0 == AV24SessionType )
				{
					AV24SessionType = 1;
				}
				else if ( AV24SessionType == 3 )
				{
					AV41isRestCall = true;
				}
			}
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMSessionAPIRead - &RepositoryGUID:"+StringUtil.Trim( AV10CacheRepository.gxTpr_Guid)+context.GetMessage( "   &SessionType:", "")+StringUtil.Str( (decimal)(AV24SessionType), 2, 0)+context.GetMessage( "   &isRestCall:", "")+StringUtil.BoolToStr( AV41isRestCall));
				context.StatusMessage( "GAMTrace-GAMSessionAPIRead - &Session.Type:"+StringUtil.Str( (decimal)(AV22Session.gxTpr_Type), 2, 0)+context.GetMessage( "   &Session.Token:", "")+AV22Session.gxTpr_Token);
				context.StatusMessage( "GAMTrace-GAMSessionAPIRead - &isFromDevice:"+StringUtil.BoolToStr( AV18isFromDevice)+context.GetMessage( "   &OauthToken:", "")+AV20OauthToken);
			}
			// S151 ends the whole read when the repository check fails, and by then the web
			// session and cookie have already been deleted.
			S151 ();
			if ( returnInSub )
			{
				cleanup();
				return;
			}
			// Request details are gathered before S111 because S121 copies the IP address, browser
			// id, system id and URL into any new session it builds.
			GXt_char2 = AV17IPAddress;
			new gamreturncurrentipaddress(context ).execute( out  GXt_char2) ;
			AV17IPAddress = GXt_char2;
			GXt_int3 = AV9BrowserId;
			new gamreturncurrentbrowserid(context ).execute( out  GXt_int3) ;
			AV9BrowserId = GXt_int3;
			AV21OpeSystemId = 0;
			new gamreturncurrenturl(context ).execute( out  AV12CurrentURL) ;
			// S111 or S131 set this flag once they have obtained the session through
			// gamsessionapi, which makes the cache check below skip revalidation.
			AV16Exit = false;
			// A single timestamp serves as the new session's date and last access, the
			// cache-timeout comparison and the token generation.
			AV19Now = DateTimeUtil.Now( context );
			S111 ();
			if ( returnInSub )
			{
				cleanup();
				return;
			}
			// A non-empty token means S111 recovered or loaded a session. An empty one leads to
			// the remember-user cookie or to an anonymous session.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV22Session.gxTpr_Token)) )
			{
				// An anonymous session under a token check is revalidated against the web session.
				// If that reports errors, S141 replaces it with a new anonymous session, which is
				// then saved.
				if ( ( StringUtil.StrCmp(AV29SessionParRead.gxTpr_Mode, "CHKGIVTOKEN") == 0 ) && AV10CacheRepository.gxTpr_Giveanonymoussession && AV22Session.gxTpr_Isanonymous && ( ( StringUtil.StrCmp(AV10CacheRepository.gxTpr_Generatesessionstatistics, "Detail") != 0 ) || ( StringUtil.StrCmp(AV10CacheRepository.gxTpr_Generatesessionstatistics, "Full") != 0 ) ) )
				{
					new gamvalidwebsessionsession(context ).execute(  AV10CacheRepository, true, AV39isSaveWebSession, ref  AV22Session, out  AV15Errors) ;
					if ( AV15Errors.Count > 0 )
					{
						S141 ();
						if ( returnInSub )
						{
							cleanup();
							return;
						}
						new gamsavewebsessionsession(context ).execute(  AV10CacheRepository, AV39isSaveWebSession, AV22Session, out  AV15Errors) ;
					}
				}
				else
				{
					if ( ! AV16Exit )
					{
						// The cached session is trusted while its last database access plus the
						// repository cache timeout is still later than now, or when it was never
						// stored in the database. Otherwise it is reloaded through gamsessionapi.
						if ( ( DateTimeUtil.TAdd( AV22Session.gxTpr_Lastaccessdb, AV10CacheRepository.gxTpr_Usersessioncachetimeout) > AV19Now ) || ! AV22Session.gxTpr_Sessionindb )
						{
							new gamvalidwebsessionsession(context ).execute(  AV10CacheRepository, true, AV39isSaveWebSession, ref  AV22Session, out  AV15Errors) ;
							if ( AV15Errors.Count > 0 )
							{
								S141 ();
								if ( returnInSub )
								{
									cleanup();
									return;
								}
								new gamsavewebsessionsession(context ).execute(  AV10CacheRepository, AV39isSaveWebSession, AV22Session, out  AV15Errors) ;
							}
						}
						else
						{
							// The reload runs in token-check mode with the device OAuth token and
							// with Notforsereloadsession set.
							AV23SessionPar = AV29SessionParRead;
							AV23SessionPar.gxTpr_Notforsereloadsession = true;
							AV23SessionPar.gxTpr_Accesstoken = AV20OauthToken;
							AV23SessionPar.gxTpr_Mode = "CHKGIVTOKEN";
							new gamsessionapi(context ).execute(  AV10CacheRepository, AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
						}
					}
				}
			}
			else
			{
				// A REST call with no token skips both the cookie lookup and the anonymous
				// session, so it returns the tokenless session that S111 left.
				if ( ! AV41isRestCall )
				{
					// A non-empty GAMRememberUser cookie marks a remembered login, so the session
					// is loaded through gamsessionapi with the request parameters as read.
					new gamcookieapi(context ).execute( "get", "GAMRememberUser", ref  AV32Text, DateTime.MinValue, ref  AV33Errors2) ;
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV32Text)) )
					{
						AV23SessionPar = AV29SessionParRead;
						new gamsessionapi(context ).execute(  AV10CacheRepository, AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
					}
					else
					{
						if ( AV10CacheRepository.gxTpr_Giveanonymoussession )
						{
							// Errors from the earlier steps are dropped before the anonymous
							// session is issued.
							AV15Errors.Clear();
							S141 ();
							if ( returnInSub )
							{
								cleanup();
								return;
							}
							// The anonymous session is written to the database only when
							// statistics are Detail or Full, but it is saved to the web session
							// either way.
							if ( ( StringUtil.StrCmp(AV10CacheRepository.gxTpr_Generatesessionstatistics, "Detail") == 0 ) || ( StringUtil.StrCmp(AV10CacheRepository.gxTpr_Generatesessionstatistics, "Full") == 0 ) )
							{
								new gamsavesessiontodbnewluw(context ).execute(  AV10CacheRepository, ref  AV22Session, AV29SessionParRead.gxTpr_Logingamremote, AV29SessionParRead.gxTpr_Shareddata) ;
							}
							new gamsavewebsessionsession(context ).execute(  AV10CacheRepository, AV39isSaveWebSession, AV22Session, out  AV15Errors) ;
						}
					}
				}
			}
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&Session:"+AV22Session.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-&Errors.:"+AV15Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-GAMSessionAPIRead ====== END !!!");
			}
			cleanup();
		}

		/// <summary>
		/// Reads the serialized session stored under "GAMSession" and checks it against this
		/// request's token. For type 3, a stored session counts only when it has a token and a user
		/// GUID and the relevant token matches. A mismatch deletes the web session and cookie, then
		/// either reloads through gamsessionapi or starts a new session. For other types the stored
		/// session is adopted, unless a token check names a different access token. Every load
		/// through gamsessionapi sets AV16Exit.
		/// </summary>
		protected void S111( )
		{
			/* 'READWEBSESSION' Routine */
			returnInSub = false;
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==ReadWebSession ++++++");
			}
			AV25String = AV27WebSession.Get("GAMSession");
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMSessionAPIRead - &SessionType:"+AV24SessionType.ToString()+context.GetMessage( "   WebSession:", "")+AV25String);
			}
			if ( AV24SessionType == 3 )
			{
				// Type 3 starts from an empty session, so nothing from earlier steps carries over
				// when no web session exists.
				AV22Session = new SdtSessionSDT(context);
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25String)) )
				{
					AV22Session.FromJSonString(AV25String, null);
					AV34isSessionTokenOK = false;
					if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMSessionAPIRead - UseExternalTokenInMobileApps:"+StringUtil.BoolToStr( AV10CacheRepository.gxTpr_Useexternaltokeninmobileapps));
					}
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV22Session.gxTpr_Token)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV22Session.gxTpr_User.gxTpr_Guid)) )
					{
						if ( StringUtil.StrCmp(AV29SessionParRead.gxTpr_Mode, "CHKGIVTOKEN") == 0 )
						{
							// With external tokens enabled, only the external token is compared.
							// Otherwise either the session token or the external token may match
							// the requested access token.
							if ( AV10CacheRepository.gxTpr_Useexternaltokeninmobileapps )
							{
								if ( StringUtil.StrCmp(StringUtil.Trim( AV22Session.gxTpr_Externaltoken), StringUtil.Trim( AV29SessionParRead.gxTpr_Externaltoken)) == 0 )
								{
									AV34isSessionTokenOK = true;
								}
							}
							else
							{
								if ( ( StringUtil.StrCmp(StringUtil.Trim( AV22Session.gxTpr_Token), StringUtil.Trim( AV29SessionParRead.gxTpr_Accesstoken)) == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( AV22Session.gxTpr_Externaltoken), StringUtil.Trim( AV29SessionParRead.gxTpr_Accesstoken)) == 0 ) )
								{
									AV34isSessionTokenOK = true;
								}
								// The session token becomes the OAuth token even when it did not
								// match.
								AV20OauthToken = StringUtil.Trim( AV22Session.gxTpr_Token);
							}
						}
						else
						{
							// Without a token check, the token detected from the device is
							// compared instead, and a match writes it back into the request
							// parameters.
							if ( AV10CacheRepository.gxTpr_Useexternaltokeninmobileapps )
							{
								if ( StringUtil.StrCmp(StringUtil.Trim( AV22Session.gxTpr_Externaltoken), StringUtil.Trim( AV20OauthToken)) == 0 )
								{
									AV34isSessionTokenOK = true;
									AV29SessionParRead.gxTpr_Externaltoken = AV20OauthToken;
								}
							}
							else
							{
								// Because the session token is known to be non-empty here, an
								// empty device token never matches either side.
								if ( ( StringUtil.StrCmp(StringUtil.Trim( AV22Session.gxTpr_Token), StringUtil.Trim( AV20OauthToken)) == 0 ) || ( ( StringUtil.StrCmp(StringUtil.Trim( AV22Session.gxTpr_Externaltoken), StringUtil.Trim( AV20OauthToken)) == 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV20OauthToken)) ) )
								{
									AV34isSessionTokenOK = true;
									AV29SessionParRead.gxTpr_Accesstoken = StringUtil.Trim( AV22Session.gxTpr_Token);
								}
							}
						}
					}
					if ( ! AV34isSessionTokenOK )
					{
						if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-Websession does not correspond to the token received:"+StringUtil.Trim( AV22Session.gxTpr_Token));
						}
						new gamdeletewebsessionandcookie(context ).execute(  AV10CacheRepository, false) ;
						// The access token comes from the request's external token when external
						// tokens are enabled, and from its access token otherwise.
						if ( ( AV24SessionType == 3 ) && AV10CacheRepository.gxTpr_Useexternaltokeninmobileapps )
						{
							AV42AccessToken = AV29SessionParRead.gxTpr_Externaltoken;
						}
						else
						{
							AV42AccessToken = AV29SessionParRead.gxTpr_Accesstoken;
						}
						// With an access token, the session is rebuilt through gamsessionapi.
						// Without one, a stored session that has a token but no user GUID is
						// replaced by a new session with an empty user.
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV42AccessToken)) )
						{
							AV23SessionPar = AV29SessionParRead;
							AV23SessionPar.gxTpr_Mode = "CHKGIVTOKEN";
							new gamsessionapi(context ).execute(  AV10CacheRepository, AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
							AV16Exit = true;
						}
						else
						{
							if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV22Session.gxTpr_Token)) && String.IsNullOrEmpty(StringUtil.RTrim( AV22Session.gxTpr_User.gxTpr_Guid)) )
							{
								AV26User = new SdtUserSDT(context);
								S121 ();
								if (returnInSub) return;
							}
						}
					}
				}
				else
				{
					if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-There is OAUTH websession.");
					}
					// When no session is stored for a device request, the device OAuth token is
					// checked through gamsessionapi directly.
					AV23SessionPar = AV29SessionParRead;
					AV23SessionPar.gxTpr_Accesstoken = AV20OauthToken;
					AV23SessionPar.gxTpr_Mode = "CHKGIVTOKEN";
					new gamsessionapi(context ).execute(  AV10CacheRepository, AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
					AV16Exit = true;
				}
			}
			else
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25String)) )
				{
					// Non-device types deserialize into the existing session object instead of a
					// new one.
					AV22Session.FromJSonString(AV25String, null);
					if ( ( StringUtil.StrCmp(AV29SessionParRead.gxTpr_Mode, "CHKGIVTOKEN") == 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV29SessionParRead.gxTpr_Accesstoken)) )
					{
						if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-&Session.Token:"+AV22Session.gxTpr_Token);
							context.StatusMessage( "GAMTrace-&SessionParRead.AccessToken:"+AV29SessionParRead.gxTpr_Accesstoken);
						}
						// When the tokens match, the stored session's token and type are adopted.
						// A mismatch discards the stored session and its cookie and loads a fresh
						// session for the requested token.
						if ( StringUtil.StrCmp(AV22Session.gxTpr_Token, AV29SessionParRead.gxTpr_Accesstoken) == 0 )
						{
							AV20OauthToken = AV22Session.gxTpr_Token;
							AV24SessionType = AV22Session.gxTpr_Type;
						}
						else
						{
							new gamdeletewebsessionandcookie(context ).execute(  AV10CacheRepository, false) ;
							AV22Session = new SdtSessionSDT(context);
							AV23SessionPar = AV29SessionParRead;
							new gamsessionapi(context ).execute(  AV10CacheRepository, AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
							AV16Exit = true;
						}
					}
					else
					{
						AV20OauthToken = AV22Session.gxTpr_Token;
						AV24SessionType = AV22Session.gxTpr_Type;
					}
				}
				else
				{
					if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-There is no web websession.");
					}
					if ( ( StringUtil.StrCmp(AV29SessionParRead.gxTpr_Mode, "CHKGIVTOKEN") == 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV29SessionParRead.gxTpr_Accesstoken)) )
					{
						AV23SessionPar = AV29SessionParRead;
						new gamsessionapi(context ).execute(  AV10CacheRepository, AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
						AV16Exit = true;
					}
					else
					{
						// With no stored session and no token to check, GET mode may hand out an
						// anonymous session through S131. Any other mode builds a new session and
						// reports error code 14 with its domain message.
						if ( StringUtil.StrCmp(AV29SessionParRead.gxTpr_Mode, "GET") == 0 )
						{
							S131 ();
							if (returnInSub) return;
						}
						else
						{
							S121 ();
							if (returnInSub) return;
							AV14Error = new SdtErrorSDT(context);
							AV14Error.gxTpr_Code = 14;
							AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV14Error.gxTpr_Code);
							AV15Errors.Add(AV14Error, 0);
						}
					}
				}
			}
		}

		/// <summary>
		/// For non-device types in repositories that allow it, loads an anonymous session in
		/// GETANOSES mode. Otherwise the session is left as initialize built it, with no token.
		/// </summary>
		protected void S131( )
		{
			/* 'NOEXISTSSESSION' Routine */
			returnInSub = false;
			if ( AV24SessionType != 3 )
			{
				if ( AV10CacheRepository.gxTpr_Giveanonymoussession )
				{
					AV23SessionPar = AV29SessionParRead;
					AV23SessionPar.gxTpr_Mode = "GETANOSES";
					new gamsessionapi(context ).execute(  AV10CacheRepository, AV23SessionPar, ref  AV22Session, out  AV15Errors) ;
					AV16Exit = true;
				}
			}
		}

		/// <summary>
		/// Builds a new anonymous session with an empty token, not stored in the database, from the
		/// request details gathered in executePrivate. For non-device types the user is the
		/// repository's anonymous user. For type 3 the current AV26User is kept, and callers reset
		/// it to an empty user first. The authentication type name comes from the request
		/// parameters when given, otherwise from that user.
		/// </summary>
		protected void S121( )
		{
			/* 'SESSIONNEW' Routine */
			returnInSub = false;
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==SessionNew ++++++");
			}
			new gamdeletecookieintegratedsecuritybydomain(context ).execute(  AV10CacheRepository, true) ;
			if ( AV24SessionType != 3 )
			{
				AV26User = new SdtUserSDT(context);
				AV26User.gxTpr_Guid = StringUtil.Trim( AV10CacheRepository.gxTpr_Anonymoususerguid);
				AV26User.gxTpr_Namespace = StringUtil.Trim( AV10CacheRepository.gxTpr_Namespace);
			}
			if ( AV18isFromDevice )
			{
				AV13DeviceId = StringUtil.Trim( AV11ClientInformation.gxTpr_Id);
			}
			AV22Session = new SdtSessionSDT(context);
			AV22Session.gxTpr_Status = "A";
			AV22Session.gxTpr_Isended = false;
			AV22Session.gxTpr_Token = "";
			AV22Session.gxTpr_Date = AV19Now;
			AV22Session.gxTpr_Type = AV24SessionType;
			AV22Session.gxTpr_Initialurl = AV12CurrentURL;
			AV22Session.gxTpr_Initialipaddress = AV17IPAddress;
			AV22Session.gxTpr_Initialdeviceid = AV13DeviceId;
			AV22Session.gxTpr_Browserid = AV9BrowserId;
			AV22Session.gxTpr_Lasturl = AV12CurrentURL;
			AV22Session.gxTpr_Operatingsystemid = AV21OpeSystemId;
			AV22Session.gxTpr_User = AV26User;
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
			AV22Session.gxTpr_Lasturl = AV12CurrentURL;
			AV22Session.gxTpr_Applicationid = AV29SessionParRead.gxTpr_Applicationid;
		}

		/// <summary>
		/// Issues an anonymous session with a generated token, but only for non-device types in
		/// repositories that allow anonymous sessions. A zero application id is first filled from
		/// the web application, ignoring any errors from that lookup.
		/// </summary>
		protected void S141( )
		{
			/* 'GIVEANONYMOUSSESSION' Routine */
			returnInSub = false;
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==GiveAnonymousSession ++++++");
			}
			if ( AV24SessionType != 3 )
			{
				if ( AV10CacheRepository.gxTpr_Giveanonymoussession )
				{
					if ( 0 == AV29SessionParRead.gxTpr_Applicationid )
					{
						new gamgetwebapplication(context ).execute(  AV10CacheRepository, out  AV40Application, out  AV33Errors2) ;
						AV33Errors2.Clear();
						AV29SessionParRead.gxTpr_Applicationid = AV40Application.gxTpr_Id;
					}
					S121 ();
					if (returnInSub) return;
					GXt_char2 = AV30Token;
					// Now is passed by reference, so the token generator can change the time
					// shared with the rest of the read.
					new gamgeneratetoken(context ).execute(  AV10CacheRepository, 115, ref  AV19Now, out  GXt_char2) ;
					AV30Token = GXt_char2;
					AV22Session.gxTpr_Token = AV30Token;
				}
			}
		}

		/// <summary>
		/// When gamvalidrepositoryoauthprotocolenable reports errors for the session type, those
		/// errors are kept for the caller, the web session and cookie are deleted, and returnInSub
		/// makes executePrivate stop.
		/// </summary>
		protected void S151( )
		{
			/* 'VALID_OAUTH_REPOSITORY' Routine */
			returnInSub = false;
			new gamvalidrepositoryoauthprotocolenable(context ).execute(  AV10CacheRepository, AV24SessionType, out  AV15Errors) ;
			if ( AV15Errors.Count > 0 )
			{
				if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-&Errors.:"+AV15Errors.ToJSonString(false));
					context.StatusMessage( "GAMTrace-==++-GAMSessionAPIRead ====== END !!!");
				}
				new gamdeletewebsessionandcookie(context ).execute(  AV10CacheRepository, false) ;
				returnInSub = true;
			}
		}

		/// <summary>
		/// Closes connections only for a standalone instance, then ends through ExitApp. Every exit
		/// from executePrivate passes through here.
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
		/// Resets the working objects and strings so the instance can run again, and takes the web
		/// session handle from the context that S111 reads.
		/// </summary>
		public override void initialize( )
		{
			AV22Session = new SdtSessionSDT(context);
			AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV20OauthToken = "";
			AV37AppClientID = "";
			AV17IPAddress = "";
			AV12CurrentURL = "";
			AV19Now = (DateTime)(DateTime.MinValue);
			AV23SessionPar = new SdtAPISessionParSDT(context);
			AV32Text = "";
			Gx_date = DateTime.MinValue;
			AV33Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV25String = "";
			AV27WebSession = context.GetSession();
			AV42AccessToken = "";
			AV26User = new SdtUserSDT(context);
			AV14Error = new SdtErrorSDT(context);
			AV13DeviceId = "";
			AV11ClientInformation = new SdtClientInformation(context);
			AV40Application = new SdtApplicationSDT(context);
			AV30Token = "";
			GXt_char2 = "";
			Gx_date = DateTimeUtil.Today( context);
			Gx_date = DateTimeUtil.Today( context);
		}

		/// <summary>
		/// Holds 1 for ordinary requests after defaulting and 3 for device or REST requests; other
		/// requested values pass through unchanged.
		/// </summary>
		private short AV24SessionType ;
		private short AV9BrowserId ;
		private short GXt_int3 ;
		private short AV21OpeSystemId ;
		private string AV37AppClientID ;
		private string AV17IPAddress ;
		private string AV32Text ;
		private string AV25String ;
		private string AV13DeviceId ;
		private string AV30Token ;
		private string GXt_char2 ;
		private DateTime AV19Now ;
		private DateTime Gx_date ;
		/// <summary>
		/// Derived from Notusewebsession and passed to the validate and save calls.
		/// </summary>
		private bool AV39isSaveWebSession ;
		private bool AV18isFromDevice ;
		private bool GXt_boolean1 ;
		private bool AV41isRestCall ;
		/// <summary>
		/// An S routine sets this to make its caller call cleanup and return.
		/// </summary>
		private bool returnInSub ;
		/// <summary>
		/// Set when the session was already obtained through gamsessionapi during S111 or S131.
		/// </summary>
		private bool AV16Exit ;
		/// <summary>
		/// Records whether the stored type-3 session matched the relevant token.
		/// </summary>
		private bool AV34isSessionTokenOK ;
		private string AV20OauthToken ;
		private string AV42AccessToken ;
		private string AV12CurrentURL ;
		private IGxSession AV27WebSession ;
		private SdtSessionSDT aP2_Session ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV15Errors ;
		private GXBaseCollection<SdtErrorSDT> AV33Errors2 ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtClientInformation AV11ClientInformation ;
		private SdtErrorSDT AV14Error ;
		private SdtSessionSDT AV22Session ;
		private SdtUserSDT AV26User ;
		private SdtAPISessionParSDT AV29SessionParRead ;
		private SdtAPISessionParSDT AV23SessionPar ;
		private SdtApplicationSDT AV40Application ;
	}

}
