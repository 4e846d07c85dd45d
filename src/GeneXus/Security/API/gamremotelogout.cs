/*
 * Handles a GAM single-logout request on either the identity-provider side (Parm_isserverip of 1
 * or more) or the client side. It writes to Session rows in the default data store and works out
 * the URL the browser must be sent to next. execute copies its arguments into fields, resets
 * working state through initialize, runs executePrivate, then copies the fields back into the ref
 * and out parameters, so the S subroutines share all their state through fields rather than
 * arguments. S111 picks a branch; each branch ends either in S151, which builds a signout URL, or
 * in S161, which hands back the caller's own redirect URI.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Procedure object whose fields hold both its parameters and the working state of the S
	/// subroutines, so one instance serves one call at a time.
	/// </summary>
	public class gamremotelogout : GXProcedure
	{
		/// <summary>
		/// Standalone entry: builds its own context and loads the data stores, so IsMain is true
		/// and cleanup also closes connections.
		/// </summary>
		public gamremotelogout( )
		{
			context = new GxContext(  );
			// Must run before GetDataStore so the GAM and Gam stores it asks for are registered in
			// the new context.
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested entry: reuses the caller's context and its open connections; IsMain false stops
		/// cleanup from closing them.
		/// </summary>
		public gamremotelogout( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Synchronous entry; the ref parameters can come back changed, for example
		/// aP2_WSGAMRemote.Clienturl is replaced by its URL-encoded form in S151 when no encryption
		/// key is known.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 ref SdtCacheRepository_Authentication aP1_AuthenticationType ,
							 ref SdtLoginRemoteSDT aP2_WSGAMRemote ,
							 ref SdtLoginTmpParSDT aP3_LoginTmpPar ,
							 ref SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ,
							 ref SdtUserSDT aP5_User ,
							 ref SdtSessionSDT aP6_Session ,
							 out string aP7_RedirToURL ,
							 out SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutputSDT ,
							 out GXBaseCollection<SdtErrorSDT> aP9_Errors )
		{
			// Input objects are stored by reference, so changes the subroutines make to them, such
			// as S131 refilling AV45User and AV41Session, are visible to the caller.
			this.AV15CacheRepository = aP0_CacheRepository;
			this.AV14AuthenticationType = aP1_AuthenticationType;
			this.AV46WSGAMRemote = aP2_WSGAMRemote;
			this.AV35LoginTmpPar = aP3_LoginTmpPar;
			this.AV23GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			this.AV45User = aP5_User;
			this.AV41Session = aP6_Session;
			this.AV39RedirToURL = "" ;
			this.AV24GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			this.AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize must run before executePrivate because it allocates the cursor result
			// buffers and creates pr_default, which every subroutine uses.
			initialize();
			executePrivate();
			// Copy-back happens only after executePrivate returns; an exception skips it and
			// leaves the out parameters unassigned.
			aP1_AuthenticationType=this.AV14AuthenticationType;
			aP2_WSGAMRemote=this.AV46WSGAMRemote;
			aP3_LoginTmpPar=this.AV35LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV23GAMExternalAuthenticatinInputSDT;
			aP5_User=this.AV45User;
			aP6_Session=this.AV41Session;
			aP7_RedirToURL=this.AV39RedirToURL;
			aP8_GAMExternalAuthenticationOutputSDT=this.AV24GAMExternalAuthenticationOutputSDT;
			aP9_Errors=this.AV18Errors;
		}

		/// <summary>
		/// Same as execute but also returns the error collection, which S131 may have replaced with
		/// the one produced while loading the session.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
													 ref SdtCacheRepository_Authentication aP1_AuthenticationType ,
													 ref SdtLoginRemoteSDT aP2_WSGAMRemote ,
													 ref SdtLoginTmpParSDT aP3_LoginTmpPar ,
													 ref SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ,
													 ref SdtUserSDT aP5_User ,
													 ref SdtSessionSDT aP6_Session ,
													 out string aP7_RedirToURL ,
													 out SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutputSDT )
		{
			// aP9_Errors is an out parameter of this method, so execute can assign it here even
			// though callers of executeUdp never see it directly.
			execute(aP0_CacheRepository, ref aP1_AuthenticationType, ref aP2_WSGAMRemote, ref aP3_LoginTmpPar, ref aP4_GAMExternalAuthenticatinInputSDT, ref aP5_User, ref aP6_Session, out aP7_RedirToURL, out aP8_GAMExternalAuthenticationOutputSDT, out aP9_Errors);
			return AV18Errors ;
		}

		/// <summary>
		/// Asynchronous variant: a fresh instance gets copies of the inputs and is run through
		/// Submit with executePrivateCatch.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   ref SdtCacheRepository_Authentication aP1_AuthenticationType ,
								   ref SdtLoginRemoteSDT aP2_WSGAMRemote ,
								   ref SdtLoginTmpParSDT aP3_LoginTmpPar ,
								   ref SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ,
								   ref SdtUserSDT aP5_User ,
								   ref SdtSessionSDT aP6_Session ,
								   out string aP7_RedirToURL ,
								   out SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutputSDT ,
								   out GXBaseCollection<SdtErrorSDT> aP9_Errors )
		{
			gamremotelogout objgamremotelogout;
			// A separate instance keeps the background run from sharing fields with this object.
			objgamremotelogout = new gamremotelogout();
			objgamremotelogout.AV15CacheRepository = aP0_CacheRepository;
			objgamremotelogout.AV14AuthenticationType = aP1_AuthenticationType;
			objgamremotelogout.AV46WSGAMRemote = aP2_WSGAMRemote;
			objgamremotelogout.AV35LoginTmpPar = aP3_LoginTmpPar;
			objgamremotelogout.AV23GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
			objgamremotelogout.AV45User = aP5_User;
			objgamremotelogout.AV41Session = aP6_Session;
			objgamremotelogout.AV39RedirToURL = "" ;
			objgamremotelogout.AV24GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
			objgamremotelogout.AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// Aligns the new instance's context with this one's settings before initialize creates
			// its data store providers.
			objgamremotelogout.context.SetSubmitInitialConfig(context);
			objgamremotelogout.initialize();
			// Submit hands the new instance as stateInfo to executePrivateCatch.
			Submit( executePrivateCatch,objgamremotelogout);
			// These values are read from this instance, not from objgamremotelogout.
			aP1_AuthenticationType=this.AV14AuthenticationType;
			aP2_WSGAMRemote=this.AV46WSGAMRemote;
			aP3_LoginTmpPar=this.AV35LoginTmpPar;
			aP4_GAMExternalAuthenticatinInputSDT=this.AV23GAMExternalAuthenticatinInputSDT;
			aP5_User=this.AV45User;
			aP6_Session=this.AV41Session;
			aP7_RedirToURL=this.AV39RedirToURL;
			aP8_GAMExternalAuthenticationOutputSDT=this.AV24GAMExternalAuthenticationOutputSDT;
			aP9_Errors=this.AV18Errors;
		}

		/// <summary>
		/// Background runner: casts stateInfo back to the procedure, runs it, and records any
		/// exception to the event log before rethrowing it.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamremotelogout)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		/// <summary>
		/// Main body: traces the inputs, fixes the time stamp used by every session write,
		/// classifies the token, then lets S111 do the real work and always ends in cleanup.
		/// </summary>
		void executePrivate( )
		{
			// Tracing is on whenever Enabletracing is positive; each trace line is sent through
			// context.StatusMessage, and the other trace blocks use the same test.
			if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMRemoteLogout ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:" + AV15CacheRepository.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm2:" + AV14AuthenticationType.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm3:" + AV46WSGAMRemote.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm4:" + AV35LoginTmpPar.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm5:" + AV23GAMExternalAuthenticatinInputSDT.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm6:" + AV45User.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm7:" + AV41Session.ToJSonString(false, true));
			}
			// Taken once so that every session this call touches receives the same time value in
			// statements 2, 3, 6 and 9.
			AV36Now = DateTimeUtil.Now( context);
			// Trimmed so later empty checks and token comparisons are not thrown off by padding.
			AV44TokenToFinish = StringUtil.Trim( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_token);
			if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteLogout &TokenToFinish:" + AV44TokenToFinish);
			}
			GXt_boolean1 = AV51isSSORest;
			// Fills AV52ServerToken and the SSO-REST flag from the incoming token; both later
			// decide which token is written and which cursor runs.
			new gamspecialtokenisssorest(context ).execute(  AV44TokenToFinish, out  AV52ServerToken, out  AV53TokenSSORest, out  AV54GAMArraySpecialToken, out  GXt_boolean1) ;
			AV51isSSORest = GXt_boolean1;
			/* Execute user subroutine: 'PARAMETERSERRORS' */
			S111 ();
			// Nothing in the shown subroutines sets returnInSub to true; this check ends the run
			// early only if one does.
			if ( returnInSub )
			{
				cleanup();
				return;
			}
			// End-of-call trace of the outputs, including the redirect URL chosen by S151 or S161.
			if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteLogout GAMExternalAuthenticationOutput:" + AV24GAMExternalAuthenticationOutputSDT.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-GAMRemoteLogout Redirect:" + AV39RedirToURL);
				context.StatusMessage( "GAMTrace-GAMRemoteLogout &Errors:" + AV18Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-GAMRemoteLogout ====== END !!!");
			}
			cleanup();
		}

		/// <summary>
		/// Branch selector. Server side, Parm_isserverip 2: only looks up the parent token and ends
		/// related sessions. Server side, Parm_firstcall 1: ends the received session first. Other
		/// server calls: continue the chain of related sessions. Client side: ends the local
		/// session and redirects to the identity provider.
		/// </summary>
		protected void S111( )
		{
			/* 'PARAMETERSERRORS' Routine */
			returnInSub = false;
			// Any value of 1 or more takes the server path; 0 or negative takes the client path.
			if ( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_isserverip >= 1 )
			{
				if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
				{
					// Str with length 4 and 0 decimals, so for example 2 is printed as "   2".
					context.StatusMessage( "GAMTrace-GAMRemoteLogout Server Logout - Parm_isServerIP:" + StringUtil.Str( (decimal)(AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_isserverip), 4, 0) + context.GetMessage( "   Parm_FirstCall:", "") + StringUtil.Str( (decimal)(AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_firstcall), 4, 0));
				}
				// With errors present, the server path does nothing but send the browser back to
				// Parm_redirecturi.
				if ( AV18Errors.Count == 0 )
				{
					// Value 2 is tested before Parm_firstcall, so a request with both 2 and first
					// call 1 takes this branch.
					if ( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_isserverip == 2 )
					{
						// Cleared so that a session not found by either cursor falls back to the
						// token itself below.
						AV43TokenParentIP = "";
						// SSO-REST tokens and ordinary tokens are looked up through different
						// cursors (0 and 1), both restricted to this repository and the requesting
						// application id.
						if ( AV51isSSORest )
						{
							/* Using cursor P00MM2 */
							pr_default.execute(0, new Object[] {AV15CacheRepository.gxTpr_Id, AV44TokenToFinish, AV23GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Id});
							// The break keeps only the first row; if there is none, the parent
							// token stays empty and the user GUID keeps its earlier value.
							while ( (pr_default.getStatus(0) != 101) )
							{
								A1031SesAppId = P00MM2_A1031SesAppId[0];
								n1031SesAppId = P00MM2_n1031SesAppId[0];
								A534SesExtToken = P00MM2_A534SesExtToken[0];
								A1RepId = P00MM2_A1RepId[0];
								A286UserGUID = P00MM2_A286UserGUID[0];
								n286UserGUID = P00MM2_n286UserGUID[0];
								A276SesToken = P00MM2_A276SesToken[0];
								// The session's external token becomes the parent whose daughter
								// sessions are ended in S121.
								AV43TokenParentIP = A534SesExtToken;
								AV42SessionUserGUID = A286UserGUID;
								break;
							}
							pr_default.close(0);
						}
						else
						{
							AV69Sessions_1_repositoryid = AV15CacheRepository.gxTpr_Id;
							AV70Sessions_2_token = AV44TokenToFinish;
							/* Using cursor P00MM3 */
							pr_default.execute(1, new Object[] {AV69Sessions_1_repositoryid, AV70Sessions_2_token, AV23GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Id});
							while ( (pr_default.getStatus(1) != 101) )
							{
								A1031SesAppId = P00MM3_A1031SesAppId[0];
								n1031SesAppId = P00MM3_n1031SesAppId[0];
								A276SesToken = P00MM3_A276SesToken[0];
								A1RepId = P00MM3_A1RepId[0];
								A534SesExtToken = P00MM3_A534SesExtToken[0];
								A286UserGUID = P00MM3_A286UserGUID[0];
								n286UserGUID = P00MM3_n286UserGUID[0];
								AV43TokenParentIP = A534SesExtToken;
								AV42SessionUserGUID = A286UserGUID;
								break;
							}
							pr_default.close(1);
						}
						// Example: no matching session leaves the parent empty, so the incoming
						// token itself is used as parent, and S121 then looks for sessions whose
						// parent is that token.
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43TokenParentIP)) )
						{
							AV43TokenParentIP = AV44TokenToFinish;
						}
						// Used by S151 to add a repository argument when S121 sends the browser to
						// another application.
						AV37RedirectRepositoryGUID = AV23GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Clientrepositoryguid;
						/* Execute user subroutine: 'ENDDAUGHTERSSESSIONS' */
						S121 ();
						if (returnInSub) return;
					}
					else if ( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_firstcall == 1 )
					{
						// Cleared here because S121 reads it even when the repository behavior is
						// not "all" and S121 does not set it.
						AV30hasSessionTofinish = false;
						AV47RepositoryId = AV15CacheRepository.gxTpr_Id;
						// For SSO-REST the server token, not the raw incoming token, identifies
						// the session row.
						if ( AV51isSSORest )
						{
							AV48Token = StringUtil.Trim( AV52ServerToken);
						}
						else
						{
							AV48Token = StringUtil.Trim( AV44TokenToFinish);
						}
						/* Execute user subroutine: 'LOADSESSIONFROMDB' */
						S131 ();
						if (returnInSub) return;
						// S131 has just filled AV41Session; its parent token and user GUID drive
						// the parent logout and the cookie check below.
						AV43TokenParentIP = AV41Session.gxTpr_Parenttoken;
						AV42SessionUserGUID = AV41Session.gxTpr_User.gxTpr_Guid;
						AV69Sessions_1_repositoryid = AV47RepositoryId;
						AV70Sessions_2_token = AV48Token;
						n1030SesRefreshToken = false;
						// Session write with the fixed time for this repository and token; it is
						// followed by marking the Session cache as changed and a commit, so the
						// write is durable before the subscribers below run.
						pr_default.execute(2, new Object[] {AV36Now, AV69Sessions_1_repositoryid, AV70Sessions_2_token});
						pr_default.close(2);
						pr_default.SmartCacheProvider.SetUpdated("Session");
						context.CommitDataStores("gamremotelogout",pr_default);
						if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-GAMRemoteLogout Finish received token:" + AV48Token);
						}
						// A new input object each time, so no Onlycheck flag or old JSON carries
						// over from an earlier call.
						AV20ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
						AV20ExecuteEventSubscriptions_IN.gxTpr_Event = "repository-logout";
						AV20ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV41Session.ToJSonString(false, true);
						// Subscribers of "repository-logout" receive the session as JSON; a second
						// commit keeps whatever they wrote only when they report success.
						new executeeventsubscriptions(context ).execute(  AV15CacheRepository,  AV20ExecuteEventSubscriptions_IN, out  AV19EventOutput, out  AV33isEventOK) ;
						if ( AV33isEventOK )
						{
							context.CommitDataStores("gamremotelogout",pr_default);
						}
						// Only the "all" and "cliip" behaviors also end the parent session and can
						// remove the local web session.
						if ( ( StringUtil.StrCmp(AV15CacheRepository.gxTpr_Gamremotelogoutbehavior, "all") == 0 ) || ( StringUtil.StrCmp(AV15CacheRepository.gxTpr_Gamremotelogoutbehavior, "cliip") == 0 ) )
						{
							// When the session has no parent, the received token takes the
							// parent's place so S121 still has a key to search by.
							if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43TokenParentIP)) )
							{
								AV69Sessions_1_repositoryid = AV15CacheRepository.gxTpr_Id;
								AV70Sessions_2_token = AV43TokenParentIP;
								n1030SesRefreshToken = false;
								// Same write as statement 2, applied to the parent token.
								pr_default.execute(3, new Object[] {AV36Now, AV69Sessions_1_repositoryid, AV70Sessions_2_token});
								pr_default.close(3);
								pr_default.SmartCacheProvider.SetUpdated("Session");
								context.CommitDataStores("gamremotelogout",pr_default);
								if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
								{
									context.StatusMessage( "GAMTrace-GAMRemoteLogout Finish parent token:" + AV43TokenParentIP);
								}
							}
							else
							{
								AV43TokenParentIP = AV48Token;
							}
							// The local web session and cookie are removed only when the user
							// logged in here is the user of the session being ended, so another
							// user's browser session is left untouched.
							new getuserguidloged(context ).execute( out  AV16CurrentSessionUserGUID) ;
							if ( StringUtil.StrCmp(AV16CurrentSessionUserGUID, AV42SessionUserGUID) == 0 )
							{
								new gamdeletewebsessionandcookie(context ).execute(  AV15CacheRepository,  false) ;
							}
						}
						/* Execute user subroutine: 'ENDDAUGHTERSSESSIONS' */
						S121 ();
						if (returnInSub) return;
					}
					else
					{
						// Later server calls use the same token choice as the first call.
						if ( AV51isSSORest )
						{
							AV48Token = StringUtil.Trim( AV52ServerToken);
						}
						else
						{
							AV48Token = StringUtil.Trim( AV44TokenToFinish);
						}
						// Cursor 4 reads at most one row, taking that session's external token as
						// the parent for the next step of the chain.
						AV69Sessions_1_repositoryid = AV15CacheRepository.gxTpr_Id;
						AV70Sessions_2_token = AV48Token;
						/* Using cursor P00MM6 */
						pr_default.execute(4, new Object[] {AV69Sessions_1_repositoryid, AV70Sessions_2_token});
						while ( (pr_default.getStatus(4) != 101) )
						{
							A82SesSts = P00MM6_A82SesSts[0];
							A276SesToken = P00MM6_A276SesToken[0];
							A1RepId = P00MM6_A1RepId[0];
							A534SesExtToken = P00MM6_A534SesExtToken[0];
							AV43TokenParentIP = A534SesExtToken;
							break;
						}
						pr_default.close(4);
						// Example: no row, or an empty external token, makes the token its own
						// parent, as in the Parm_isserverip 2 branch.
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43TokenParentIP)) )
						{
							AV43TokenParentIP = AV48Token;
						}
						/* Execute user subroutine: 'GETSESSIONTOFINISH' */
						S141 ();
						if (returnInSub) return;
						// S141 found another application with a callback URL: redirect there with
						// server_ip 0; otherwise the chain is done and the caller's URI is used.
						if ( AV32isAppOK )
						{
							// AV9AppCliEncKey is not set here, so S151 uses whatever key is
							// already held, which on this path stays empty.
							AV38RedirectToURL = AV8AppCliCallbackURL;
							AV34isServerIP = 0;
							/* Execute user subroutine: 'REDIRECTLOGOUTIPRESPONSE' */
							S151 ();
							if (returnInSub) return;
						}
						else
						{
							/* Execute user subroutine: 'REDIRECTTOINITIALLOGOUT' */
							S161 ();
							if (returnInSub) return;
						}
					}
				}
				else
				{
					/* Execute user subroutine: 'REDIRECTTOINITIALLOGOUT' */
					S161 ();
					if (returnInSub) return;
				}
			}
			else
			{
				// Client path: the incoming token is the external token the identity provider gave
				// this client.
				if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteLogout Client Logout - Parm_isServerIP:" + StringUtil.Str( (decimal)(AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_isserverip), 4, 0) + context.GetMessage( "   Parm_FirstCall:", "") + StringUtil.Str( (decimal)(AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_firstcall), 4, 0));
				}
				// An empty token skips everything, so AV39RedirToURL stays empty.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV44TokenToFinish)) )
				{
					if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMRemoteLogout Finish client - External token:" + AV44TokenToFinish + "::");
					}
					/* Using cursor P00MM7 */
					pr_default.execute(5, new Object[] {AV15CacheRepository.gxTpr_Id, AV44TokenToFinish});
					// Cursor 5 maps the external token to the local session and keeps only the
					// first row, collecting its local token, authentication type name, user GUID
					// and application id.
					while ( (pr_default.getStatus(5) != 101) )
					{
						A1067SesExtToken2 = P00MM7_A1067SesExtToken2[0];
						n1067SesExtToken2 = P00MM7_n1067SesExtToken2[0];
						A82SesSts = P00MM7_A82SesSts[0];
						A1RepId = P00MM7_A1RepId[0];
						A276SesToken = P00MM7_A276SesToken[0];
						A1093SesAutTypeName = P00MM7_A1093SesAutTypeName[0];
						n1093SesAutTypeName = P00MM7_n1093SesAutTypeName[0];
						A286UserGUID = P00MM7_A286UserGUID[0];
						n286UserGUID = P00MM7_n286UserGUID[0];
						A1031SesAppId = P00MM7_A1031SesAppId[0];
						n1031SesAppId = P00MM7_n1031SesAppId[0];
						AV48Token = A276SesToken;
						AV62AuthenticationTypeName = A1093SesAutTypeName;
						AV42SessionUserGUID = A286UserGUID;
						AV40SesAppId = A1031SesAppId;
						break;
					}
					pr_default.close(5);
					// The write runs only when a local session was found; it is keyed by the
					// external token, as cursor 5 was.
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV48Token)) )
					{
						n1030SesRefreshToken = false;
						pr_default.execute(6, new Object[] {AV36Now, AV15CacheRepository.gxTpr_Id, AV44TokenToFinish});
						pr_default.close(6);
						pr_default.SmartCacheProvider.SetUpdated("Session");
						context.CommitDataStores("gamremotelogout",pr_default);
					}
					// The local web session and cookie are removed whether or not a session row
					// matched.
					new gamdeletewebsessionandcookie(context ).execute(  AV15CacheRepository,  false) ;
					if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMRemoteLogout Finish client - Local token:" + AV48Token + "::");
					}
					// Stays false unless the authentication type supplies a usable server URL
					// below.
					AV64GenerateServerURLOK = false;
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV48Token)) )
					{
						AV20ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
						AV20ExecuteEventSubscriptions_IN.gxTpr_Event = "repository-logout";
						// Onlycheck asks whether any subscriber exists before the session is
						// loaded and serialized for it.
						AV20ExecuteEventSubscriptions_IN.gxTpr_Onlycheck = true;
						new executeeventsubscriptions(context ).execute(  AV15CacheRepository,  AV20ExecuteEventSubscriptions_IN, out  AV19EventOutput, out  AV33isEventOK) ;
						if ( AV33isEventOK )
						{
							// S131 fills AV41Session from the local token, and its JSON becomes
							// the event input.
							AV47RepositoryId = AV15CacheRepository.gxTpr_Id;
							/* Execute user subroutine: 'LOADSESSIONFROMDB' */
							S131 ();
							if (returnInSub) return;
							AV20ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
							AV20ExecuteEventSubscriptions_IN.gxTpr_Event = "repository-logout";
							AV20ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV41Session.ToJSonString(false, true);
							new executeeventsubscriptions(context ).execute(  AV15CacheRepository,  AV20ExecuteEventSubscriptions_IN, out  AV19EventOutput, out  AV33isEventOK) ;
							if ( AV33isEventOK )
							{
								context.CommitDataStores("gamremotelogout",pr_default);
							}
						}
						// When no authentication type was passed in, it is resolved from the
						// repository, which may also change AV62AuthenticationTypeName.
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Name)) )
						{
							new gamvalidrepositoryauthenticationtype(context ).execute(  AV15CacheRepository,  true, out  AV60MasterAuthRepositoryGUID, ref  AV62AuthenticationTypeName, out  AV14AuthenticationType, out  AV61isValidAuthType) ;
						}
						if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-GAMRemoteLogout ApplicationId:" + StringUtil.Trim( StringUtil.Str( (decimal)(AV40SesAppId), 12, 0)) + context.GetMessage( "   &AuthenticationTypeName:", "") + AV62AuthenticationTypeName + context.GetMessage( "   ClientId:", "") + AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid);
						}
						// The remote settings of the authentication type are used only when their
						// client id is set and matches the one in the login request.
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid)) )
						{
							if ( StringUtil.StrCmp(AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid, AV46WSGAMRemote.gxTpr_Clientid) == 0 )
							{
								AV12ApplicationCliId = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid;
								AV38RedirectToURL = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverurl);
								AV37RedirectRepositoryGUID = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid;
								AV9AppCliEncKey = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey;
								// An empty remote server URL leaves the flag false, so S171
								// derives the URL from the application instead.
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV38RedirectToURL)) )
								{
									AV64GenerateServerURLOK = true;
								}
							}
						}
					}
					// Reset before S171, which is the only code that can set it.
					AV63ServerURL_isCustom = false;
					if ( ! AV64GenerateServerURLOK )
					{
						/* Execute user subroutine: 'GENERATEAPPCLIENTIP_LOGOUTURL' */
						S171 ();
						if (returnInSub) return;
					}
					// Custom URLs are used unchanged; example: a standard base B becomes B +
					// "/oauth/gam/signout".
					if ( ! AV63ServerURL_isCustom )
					{
						AV38RedirectToURL = AV38RedirectToURL + "/oauth/gam/signout";
					}
					// Tells the identity provider that the logout comes from a client.
					AV34isServerIP = 1;
					/* Execute user subroutine: 'REDIRECTLOGOUTIPRESPONSE' */
					S151 ();
					if (returnInSub) return;
				}
			}
		}

		/// <summary>
		/// Finds the identity-provider URL, repository GUID and key from the application: the web
		/// application when the session has no application id, otherwise the cached data for that
		/// id.
		/// </summary>
		protected void S171( )
		{
			/* 'GENERATEAPPCLIENTIP_LOGOUTURL' Routine */
			returnInSub = false;
			if ( 0L == AV40SesAppId )
			{
				new gamgetwebapplication(context ).execute(  AV15CacheRepository, out  AV11Application, out  AV18Errors) ;
			}
			else
			{
				GXt_SdtApplicationSDT2 = AV11Application;
				new gamgetcacheapplicationdata(context ).execute(  AV15CacheRepository,  AV40SesAppId,  "",  "", ref  GXt_SdtApplicationSDT2) ;
				AV11Application = GXt_SdtApplicationSDT2;
			}
			AV12ApplicationCliId = AV11Application.gxTpr_Clientid;
			// Only an application with SSO-REST enabled in "client" mode supplies these values;
			// otherwise the URL stays as it was.
			if ( AV11Application.gxTpr_Ssorestenable && ( StringUtil.StrCmp(AV11Application.gxTpr_Ssorestmode, "client") == 0 ) )
			{
				// A dedicated single-logout URL, when present, wins and is always treated as
				// custom, so no signout path is added to it.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11Application.gxTpr_Ssorestserverurl_slo)) )
				{
					AV38RedirectToURL = StringUtil.Trim( AV11Application.gxTpr_Ssorestserverurl);
					AV63ServerURL_isCustom = AV11Application.gxTpr_Ssorestserverurl_iscustom;
				}
				else
				{
					AV38RedirectToURL = StringUtil.Trim( AV11Application.gxTpr_Ssorestserverurl_slo);
					AV63ServerURL_isCustom = true;
				}
				// The repository GUID and key are overwritten only in this case; otherwise S151
				// uses what was already held.
				AV37RedirectRepositoryGUID = AV11Application.gxTpr_Ssorestserverrepositoryguid;
				AV9AppCliEncKey = AV11Application.gxTpr_Ssorestserverkey;
			}
			// An empty URL is not stopped here; S151 still builds the URL and then writes a
			// general log entry with the application data.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV38RedirectToURL)) )
			{
				AV65ErrorWhenRedirectURL = true;
			}
		}

		/// <summary>
		/// Loads the session and its user from the database into AV41Session and AV45User and
		/// replaces AV18Errors with the errors from that load.
		/// </summary>
		protected void S131( )
		{
			/* 'LOADSESSIONFROMDB' Routine */
			returnInSub = false;
			if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteLogout ==LoadSessionFromDB ++++++");
				context.StatusMessage( "GAMTrace-GAMRemoteLogout &Token:" + AV48Token);
			}
			// All six option flags are false, so the load only reads and does not update, save to
			// the web session, check the user or load roles.
			AV27GAMGetSessionFromDBValid_SDT.gxTpr_Sessionstatus = false;
			AV27GAMGetSessionFromDBValid_SDT.gxTpr_Sessionexpired = false;
			AV27GAMGetSessionFromDBValid_SDT.gxTpr_Updatesession = false;
			AV27GAMGetSessionFromDBValid_SDT.gxTpr_Savewebsession = false;
			AV27GAMGetSessionFromDBValid_SDT.gxTpr_Uservalid = false;
			AV27GAMGetSessionFromDBValid_SDT.gxTpr_Loaduserroles = false;
			// Mode 2 looks up by parent token and application id, used for SSO-REST on the server
			// side; mode 1 looks up by the session's own token.
			if ( AV51isSSORest && ( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_isserverip >= 1 ) )
			{
				AV25GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode = 2;
				AV25GAMGetSessionFromDBForeach_SDT.gxTpr_Token = "";
				AV25GAMGetSessionFromDBForeach_SDT.gxTpr_Parenttoken = AV48Token;
				AV25GAMGetSessionFromDBForeach_SDT.gxTpr_Applicationid = AV23GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Id;
			}
			else
			{
				AV25GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode = 1;
				AV25GAMGetSessionFromDBForeach_SDT.gxTpr_Token = AV48Token;
				AV25GAMGetSessionFromDBForeach_SDT.gxTpr_Parenttoken = "";
				AV25GAMGetSessionFromDBForeach_SDT.gxTpr_Applicationid = 0;
			}
			// Callers set AV47RepositoryId before calling; it is not derived here.
			AV25GAMGetSessionFromDBForeach_SDT.gxTpr_Usethisrepositoryid = AV47RepositoryId;
			new gamgetsessionfromdbandcompletews(context ).execute(  AV15CacheRepository,  AV25GAMGetSessionFromDBForeach_SDT,  AV27GAMGetSessionFromDBValid_SDT, ref  AV45User, ref  AV41Session, out  AV26GAMGetSessionFromDBOutput_SDT, out  AV18Errors) ;
		}

		/// <summary>
		/// Ends the daughter sessions of AV43TokenParentIP when the behavior is "all", then either
		/// redirects to the next application that still needs logging out or to the caller's URI.
		/// </summary>
		protected void S121( )
		{
			/* 'ENDDAUGHTERSSESSIONS' Routine */
			returnInSub = false;
			if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteLogout ==EndDaughtersSessions ++++++");
			}
			// With any other behavior no daughters are ended and AV30hasSessionTofinish keeps its
			// earlier value.
			if ( StringUtil.StrCmp(AV15CacheRepository.gxTpr_Gamremotelogoutbehavior, "all") == 0 )
			{
				if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteLogout &TokenParentIP:" + StringUtil.Trim( AV43TokenParentIP));
				}
				// Set optimistically and cleared below when statement 7 reports status 101.
				AV30hasSessionTofinish = true;
				AV76GXLvl351 = 0;
				/* Optimized UPDATE. */
				pr_default.execute(7, new Object[] {AV15CacheRepository.gxTpr_Id, AV43TokenParentIP});
				if ( (pr_default.getStatus(7) != 101) )
				{
					AV76GXLvl351 = 1;
				}
				pr_default.close(7);
				pr_default.SmartCacheProvider.SetUpdated("Session");
				/* End optimized UPDATE. */
				if ( AV76GXLvl351 == 0 )
				{
					// Example: the status was 101, so AV76GXLvl351 stayed 0, nothing is committed
					// and S141 is skipped.
					AV30hasSessionTofinish = false;
				}
				if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteLogout &hasSessionTofinish:" + StringUtil.BoolToStr( AV30hasSessionTofinish));
				}
				if ( AV30hasSessionTofinish )
				{
					context.CommitDataStores("gamremotelogout",pr_default);
				}
			}
			// Cleared so that only S141 can send the browser on to another application.
			AV32isAppOK = false;
			if ( AV30hasSessionTofinish )
			{
				/* Execute user subroutine: 'GETSESSIONTOFINISH' */
				S141 ();
				if (returnInSub) return;
			}
			if ( AV32isAppOK )
			{
				AV38RedirectToURL = AV8AppCliCallbackURL;
				AV34isServerIP = 0;
				// The key comes from the authentication type's remote settings and is used by S151
				// to encrypt the parameters.
				AV9AppCliEncKey = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey;
				/* Execute user subroutine: 'REDIRECTLOGOUTIPRESPONSE' */
				S151 ();
				if (returnInSub) return;
			}
			else
			{
				/* Execute user subroutine: 'REDIRECTTOINITIALLOGOUT' */
				S161 ();
				if (returnInSub) return;
			}
		}

		/// <summary>
		/// Builds the signout URL into AV39RedirToURL from AV38RedirectToURL, AV12ApplicationCliId,
		/// AV34isServerIP, AV37RedirectRepositoryGUID, AV9AppCliEncKey and AV44TokenToFinish.
		/// </summary>
		protected void S151( )
		{
			/* 'REDIRECTLOGOUTIPRESPONSE' Routine */
			returnInSub = false;
			if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteLogout -==RedirectLogoutIP ++++++");
				context.StatusMessage( "GAMTrace-GAMRemoteLogout - &ApplicationCliId:" + StringUtil.Trim( AV12ApplicationCliId));
				// The key is written to the trace only as "****" when present, never in clear.
				context.StatusMessage( "GAMTrace-GAMRemoteLogout - &AppCliEncKey:" + (String.IsNullOrEmpty(StringUtil.RTrim( AV9AppCliEncKey)) ? "" : "****"));
				context.StatusMessage( "GAMTrace-GAMRemoteLogout - &RedirectToURL:" + StringUtil.Trim( AV38RedirectToURL));
				context.StatusMessage( "GAMTrace-GAMRemoteLogout - &TokenToFinish:" + StringUtil.Trim( AV44TokenToFinish));
			}
			// Always sent as first_call=0.
			AV22FirstCall = 0;
			// Without a key the client URL is sent in clear, so it is URL-encoded here; with a key
			// the whole parameter string is encoded after encryption instead.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9AppCliEncKey)) )
			{
				GXt_char3 = "";
				new gamurlencode(context ).execute(  AV46WSGAMRemote.gxTpr_Clienturl, out  GXt_char3) ;
				AV46WSGAMRemote.gxTpr_Clienturl = GXt_char3;
			}
			// Example: client URL U, token T, state S gives
			// "redirect_uri=U&token=T&first_call=0&state=S"; the token is the one S141 may have
			// replaced.
			AV28GAMRemoteParam = StringUtil.Format( "redirect_uri=%1&token=%2&first_call=%3&state=%4", StringUtil.Trim( AV46WSGAMRemote.gxTpr_Clienturl), StringUtil.Trim( AV44TokenToFinish), StringUtil.LTrimStr( (decimal)(AV22FirstCall), 4, 0), AV46WSGAMRemote.gxTpr_State, "", "", "", "", "");
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AppCliEncKey)) )
			{
				// Encrypt64 with the key, then URL-encoding, so the result can be sent as the
				// single "key" query argument.
				AV28GAMRemoteParam = Encrypt64( AV28GAMRemoteParam, AV9AppCliEncKey);
				new gamurlencode(context ).execute(  AV28GAMRemoteParam, out  AV28GAMRemoteParam) ;
				AV28GAMRemoteParam = "key=" + AV28GAMRemoteParam;
			}
			// The repository argument is added only when a repository GUID is known.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV37RedirectRepositoryGUID)) )
			{
				// Example: base B, client id C, server_ip 1 gives
				// "B?oauth=signout&client_id=C&server_ip=1&" followed by the parameter string.
				AV31IPServerURL = StringUtil.Format( "%1?oauth=signout&client_id=%2&server_ip=%3&%4", StringUtil.Trim( AV38RedirectToURL), StringUtil.Trim( AV12ApplicationCliId), StringUtil.LTrimStr( (decimal)(AV34isServerIP), 4, 0), AV28GAMRemoteParam, "", "", "", "", "");
			}
			else
			{
				AV31IPServerURL = StringUtil.Format( "%1?oauth=signout&repository=%2&client_id=%3&server_ip=%4&%5", StringUtil.Trim( AV38RedirectToURL), StringUtil.Trim( AV37RedirectRepositoryGUID), StringUtil.Trim( AV12ApplicationCliId), StringUtil.LTrimStr( (decimal)(AV34isServerIP), 4, 0), AV28GAMRemoteParam, "", "", "", "");
			}
			if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
			{
				if ( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_isserverip >= 1 )
				{
					context.StatusMessage( "GAMTrace-GAMRemoteLogout Server Logout URL:" + AV31IPServerURL);
				}
				else
				{
					context.StatusMessage( "GAMTrace-GAMRemoteLogout Client Logout URL:" + AV31IPServerURL);
				}
			}
			// Session type 3 adds "&display=touch" after the other arguments.
			if ( AV35LoginTmpPar.gxTpr_Sessiontype == 3 )
			{
				AV31IPServerURL = AV31IPServerURL + "&display=touch";
			}
			AV39RedirToURL = AV31IPServerURL;
			// Logging happens after the URL is stored, so the log shows exactly what is returned.
			if ( AV65ErrorWhenRedirectURL )
			{
				new gamgenerategenerallog(context ).execute( AV77Pgmname, "Single Logout tries to detect IDP URL from Application:" + AV11Application.ToJSonString(false, true) + context.GetMessage( " - &RedirToURL:", "") + AV39RedirToURL + context.GetMessage( " - &SesAppId:", "") + StringUtil.Trim( StringUtil.Str( (decimal)(AV40SesAppId), 12, 0)) ) ;
			}
		}

		/// <summary>
		/// Fallback end: returns the redirect URI given in the request, unchanged.
		/// </summary>
		protected void S161( )
		{
			/* 'REDIRECTTOINITIALLOGOUT' Routine */
			returnInSub = false;
			if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteLogout ==RedirectToInitialLogout ++++++");
				context.StatusMessage( "GAMTrace-GAMRemoteLogout &RedirToURL:" + AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_redirecturi);
			}
			AV39RedirToURL = AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_redirecturi;
		}

		/// <summary>
		/// Walks the sessions whose parent is AV43TokenParentIP, writing to each one found, until
		/// one belongs to another application with a callback URL or no row is left.
		/// </summary>
		protected void S141( )
		{
			/* 'GETSESSIONTOFINISH' Routine */
			returnInSub = false;
			if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteLogout ==GetSessionToFinish ++++++");
			}
			AV21Exit = false;
			// Each pass clears the token and application id so an empty cursor result can end the
			// loop.
			while ( ! AV21Exit )
			{
				AV44TokenToFinish = "";
				AV40SesAppId = 0;
				/* Using cursor P00MM10 */
				pr_default.execute(8, new Object[] {AV15CacheRepository.gxTpr_Id, AV43TokenParentIP});
				// Only the first row per pass is used.
				while ( (pr_default.getStatus(8) != 101) )
				{
					A94SesEndDate = P00MM10_A94SesEndDate[0];
					A82SesSts = P00MM10_A82SesSts[0];
					A534SesExtToken = P00MM10_A534SesExtToken[0];
					A1RepId = P00MM10_A1RepId[0];
					A276SesToken = P00MM10_A276SesToken[0];
					A1031SesAppId = P00MM10_A1031SesAppId[0];
					n1031SesAppId = P00MM10_n1031SesAppId[0];
					A83SesURL = P00MM10_A83SesURL[0];
					A1138SesJson = P00MM10_A1138SesJson[0];
					n1138SesJson = P00MM10_n1138SesJson[0];
					AV44TokenToFinish = A276SesToken;
					AV40SesAppId = A1031SesAppId;
					AV49SesURL = A83SesURL;
					AV56ParentToken = A534SesExtToken;
					AV57SesJson = A1138SesJson;
					break;
				}
				pr_default.close(8);
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV44TokenToFinish)) )
				{
					if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-GAMRemoteLogout Get &TokenToFinish:" + AV44TokenToFinish);
					}
					AV69Sessions_1_repositoryid = AV15CacheRepository.gxTpr_Id;
					AV70Sessions_2_token = AV44TokenToFinish;
					// Written and committed before the application checks, so every session
					// visited is handled even when it is skipped for redirecting.
					pr_default.execute(9, new Object[] {AV36Now, AV69Sessions_1_repositoryid, AV70Sessions_2_token});
					pr_default.close(9);
					pr_default.SmartCacheProvider.SetUpdated("Session");
					context.CommitDataStores("gamremotelogout",pr_default);
					// Sessions without an application id are handled but never chosen as a
					// redirect target.
					if ( ! ( 0L == AV40SesAppId ) )
					{
						GXt_SdtApplicationSDT2 = AV11Application;
						new gamgetcacheapplicationdata(context ).execute(  AV15CacheRepository,  AV40SesAppId,  "",  "", ref  GXt_SdtApplicationSDT2) ;
						AV11Application = GXt_SdtApplicationSDT2;
						// A session of the requesting application itself is skipped, since the
						// request came from there, and the loop continues.
						if ( StringUtil.StrCmp(AV23GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Clientid, AV11Application.gxTpr_Clientid) == 0 )
						{
							AV32isAppOK = false;
						}
						else
						{
							// Stored for S151 as the client_id argument of the next hop.
							AV12ApplicationCliId = AV11Application.gxTpr_Clientid;
							// The callback URL comes from the application and the stored session
							// URL; an empty result skips this session.
							new gamremotlogoutdetectappcallbackurl(context ).execute(  AV15CacheRepository,  AV11Application,  AV49SesURL, out  AV8AppCliCallbackURL) ;
							if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8AppCliCallbackURL)) )
							{
								// The session's JSON tells whether it was opened by SSO-REST; if
								// it was, the token sent on is an external token built for the
								// server, used only when it is not empty.
								AV55GAMSessionJSON_SDT.FromJSonString(AV57SesJson, null);
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV55GAMSessionJSON_SDT.gxTpr_Tokenssorest)) )
								{
									new gamgenerateexternaltokenssorestserver(context ).execute(  AV15CacheRepository,  AV44TokenToFinish,  AV56ParentToken,  AV55GAMSessionJSON_SDT.gxTpr_Tokenssorest, out  AV58SSORestToken) ;
									if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV58SSORestToken)) )
									{
										AV44TokenToFinish = AV58SSORestToken;
									}
								}
								// Example: callback base A becomes A + "/oauth/gam/signout", the
								// URL S121 and S111 pass to S151.
								AV8AppCliCallbackURL = AV8AppCliCallbackURL + "/oauth/gam/signout";
								AV37RedirectRepositoryGUID = AV11Application.gxTpr_Clientrepositoryguid;
								AV32isAppOK = true;
								AV21Exit = true;
							}
						}
					}
				}
				else
				{
					// No more sessions, so the loop ends with AV32isAppOK unchanged.
					AV21Exit = true;
				}
			}
			if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMRemoteLogout &AppCliCallbackURL:" + StringUtil.Trim( AV8AppCliCallbackURL));
				context.StatusMessage( "GAMTrace-GAMRemoteLogout &isAppOK:" + StringUtil.BoolToStr( AV32isAppOK));
			}
		}

		/// <summary>
		/// Commits any pending writes, closes connections only for a standalone run, then ends the
		/// procedure.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores("gamremotelogout",pr_default);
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
		/// Resets every working field and result buffer, then creates the data store providers; it
		/// must run before any cursor is used.
		/// </summary>
		public override void initialize( )
		{
			AV39RedirToURL = "";
			AV24GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
			AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV36Now = (DateTime)(DateTime.MinValue);
			AV44TokenToFinish = "";
			AV52ServerToken = "";
			AV53TokenSSORest = "";
			AV54GAMArraySpecialToken = new GxSimpleCollection<string>();
			AV43TokenParentIP = "";
			scmdbuf = "";
			// One-element arrays are the result buffers the cursors fill; each cursor copies the
			// first element into the A fields above.
			P00MM2_A1031SesAppId = new long[1] ;
			P00MM2_n1031SesAppId = new bool[] {false} ;
			P00MM2_A534SesExtToken = new string[] {""} ;
			P00MM2_A1RepId = new int[1] ;
			P00MM2_A286UserGUID = new string[] {""} ;
			P00MM2_n286UserGUID = new bool[] {false} ;
			P00MM2_A276SesToken = new string[] {""} ;
			A534SesExtToken = "";
			A286UserGUID = "";
			A276SesToken = "";
			AV42SessionUserGUID = "";
			AV70Sessions_2_token = "";
			P00MM3_A1031SesAppId = new long[1] ;
			P00MM3_n1031SesAppId = new bool[] {false} ;
			P00MM3_A276SesToken = new string[] {""} ;
			P00MM3_A1RepId = new int[1] ;
			P00MM3_A534SesExtToken = new string[] {""} ;
			P00MM3_A286UserGUID = new string[] {""} ;
			P00MM3_n286UserGUID = new bool[] {false} ;
			AV37RedirectRepositoryGUID = "";
			AV48Token = "";
			A94SesEndDate = (DateTime)(DateTime.MinValue);
			AV20ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
			AV19EventOutput = "";
			AV16CurrentSessionUserGUID = "";
			P00MM6_A82SesSts = new string[] {""} ;
			P00MM6_A276SesToken = new string[] {""} ;
			P00MM6_A1RepId = new int[1] ;
			P00MM6_A534SesExtToken = new string[] {""} ;
			A82SesSts = "";
			AV38RedirectToURL = "";
			AV8AppCliCallbackURL = "";
			P00MM7_A1067SesExtToken2 = new string[] {""} ;
			P00MM7_n1067SesExtToken2 = new bool[] {false} ;
			P00MM7_A82SesSts = new string[] {""} ;
			P00MM7_A1RepId = new int[1] ;
			P00MM7_A276SesToken = new string[] {""} ;
			P00MM7_A1093SesAutTypeName = new string[] {""} ;
			P00MM7_n1093SesAutTypeName = new bool[] {false} ;
			P00MM7_A286UserGUID = new string[] {""} ;
			P00MM7_n286UserGUID = new bool[] {false} ;
			P00MM7_A1031SesAppId = new long[1] ;
			P00MM7_n1031SesAppId = new bool[] {false} ;
			A1067SesExtToken2 = "";
			A1093SesAutTypeName = "";
			AV62AuthenticationTypeName = "";
			AV60MasterAuthRepositoryGUID = "";
			AV12ApplicationCliId = "";
			AV9AppCliEncKey = "";
			AV11Application = new SdtApplicationSDT(context);
			AV27GAMGetSessionFromDBValid_SDT = new SdtGAMGetSessionFromDBValid_SDT(context);
			AV25GAMGetSessionFromDBForeach_SDT = new SdtGAMGetSessionFromDBForeach_SDT(context);
			AV26GAMGetSessionFromDBOutput_SDT = new SdtGAMGetSessionFromDBOutput_SDT(context);
			AV28GAMRemoteParam = "";
			AV31IPServerURL = "";
			AV77Pgmname = "";
			P00MM10_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			P00MM10_A82SesSts = new string[] {""} ;
			P00MM10_A534SesExtToken = new string[] {""} ;
			P00MM10_A1RepId = new int[1] ;
			P00MM10_A276SesToken = new string[] {""} ;
			P00MM10_A1031SesAppId = new long[1] ;
			P00MM10_n1031SesAppId = new bool[] {false} ;
			P00MM10_A83SesURL = new string[] {""} ;
			P00MM10_A1138SesJson = new string[] {""} ;
			P00MM10_n1138SesJson = new bool[] {false} ;
			A83SesURL = "";
			A1138SesJson = "";
			AV49SesURL = "";
			AV56ParentToken = "";
			AV57SesJson = "";
			GXt_SdtApplicationSDT2 = new SdtApplicationSDT(context);
			AV55GAMSessionJSON_SDT = new SdtGAMSessionJSON_SDT(context);
			AV58SSORestToken = "";
			GXt_char3 = "";
			// Provider for the GAM store; it registers no cursors.
			pr_gam = new DataStoreProvider(context, new gamremotelogout__gam(),
				new Object[][] {
				}
			);
			// The array position of each buffer group is the cursor number used in
			// pr_default.execute; empty groups belong to statements 2, 3, 6, 7 and 9, which return
			// no columns.
			pr_default = new DataStoreProvider(context, new gamremotelogout__default(),
				new Object[][] {
					new Object[] {
					P00MM2_A1031SesAppId, P00MM2_n1031SesAppId, P00MM2_A534SesExtToken, P00MM2_A1RepId, P00MM2_A286UserGUID, P00MM2_n286UserGUID, P00MM2_A276SesToken
					}
					, new Object[] {
					P00MM3_A1031SesAppId, P00MM3_n1031SesAppId, P00MM3_A276SesToken, P00MM3_A1RepId, P00MM3_A534SesExtToken, P00MM3_A286UserGUID, P00MM3_n286UserGUID
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P00MM6_A82SesSts, P00MM6_A276SesToken, P00MM6_A1RepId, P00MM6_A534SesExtToken
					}
					, new Object[] {
					P00MM7_A1067SesExtToken2, P00MM7_n1067SesExtToken2, P00MM7_A82SesSts, P00MM7_A1RepId, P00MM7_A276SesToken, P00MM7_A1093SesAutTypeName, P00MM7_n1093SesAutTypeName, P00MM7_A286UserGUID, P00MM7_n286UserGUID, P00MM7_A1031SesAppId,
					P00MM7_n1031SesAppId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P00MM10_A94SesEndDate, P00MM10_A82SesSts, P00MM10_A534SesExtToken, P00MM10_A1RepId, P00MM10_A276SesToken, P00MM10_A1031SesAppId, P00MM10_n1031SesAppId, P00MM10_A83SesURL, P00MM10_A1138SesJson, P00MM10_n1138SesJson
					}
					, new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			AV77Pgmname = "GAMRemoteLogout";
			/* GeneXus formulas. */
			AV77Pgmname = "GAMRemoteLogout";
		}

		/// <summary>
		/// 0 for a redirect from the server to another application, 1 for a client asking the
		/// identity provider; sent as server_ip.
		/// </summary>
		private short AV34isServerIP ;
		private short AV76GXLvl351 ;
		private short AV22FirstCall ;
		private int A1RepId ;
		private int AV69Sessions_1_repositoryid ;
		private int AV47RepositoryId ;
		private long A1031SesAppId ;
		private long AV40SesAppId ;
		private String AV53TokenSSORest ;
		/// <summary>
		/// Key of the session whose daughter sessions are ended; defaults to the token itself when
		/// no parent is known.
		/// </summary>
		private String AV43TokenParentIP ;
		private String scmdbuf ;
		private String A534SesExtToken ;
		private String A286UserGUID ;
		private String A276SesToken ;
		private String AV42SessionUserGUID ;
		private String AV70Sessions_2_token ;
		private String AV37RedirectRepositoryGUID ;
		private String AV19EventOutput ;
		private String AV16CurrentSessionUserGUID ;
		private String A82SesSts ;
		private String A1093SesAutTypeName ;
		private String AV62AuthenticationTypeName ;
		private String AV60MasterAuthRepositoryGUID ;
		private String AV12ApplicationCliId ;
		private String AV9AppCliEncKey ;
		private String AV77Pgmname ;
		private String AV56ParentToken ;
		private String GXt_char3 ;
		private DateTime AV36Now ;
		private DateTime A94SesEndDate ;
		private bool AV51isSSORest ;
		private bool GXt_boolean1 ;
		/// <summary>
		/// Cleared at the start of every S subroutine; callers return early when it is set.
		/// </summary>
		private bool returnInSub ;
		private bool n1031SesAppId ;
		private bool n286UserGUID ;
		private bool AV30hasSessionTofinish ;
		private bool n1030SesRefreshToken ;
		private bool AV33isEventOK ;
		private bool AV32isAppOK ;
		private bool n1067SesExtToken2 ;
		private bool n1093SesAutTypeName ;
		private bool AV64GenerateServerURLOK ;
		private bool AV61isValidAuthType ;
		private bool AV63ServerURL_isCustom ;
		private bool AV65ErrorWhenRedirectURL ;
		/// <summary>
		/// Loop guard for S141, set once a redirect target is found or no row is left.
		/// </summary>
		private bool AV21Exit ;
		private bool n1138SesJson ;
		/// <summary>
		/// Starts as the trimmed incoming token, but S141 overwrites it with each daughter
		/// session's token, and S151 sends the last value.
		/// </summary>
		private String AV44TokenToFinish ;
		private String AV52ServerToken ;
		/// <summary>
		/// Local session token chosen per branch: the server token for SSO-REST, the incoming token
		/// otherwise, or the token read by cursor 5 on the client side.
		/// </summary>
		private String AV48Token ;
		private String A1138SesJson ;
		private String AV57SesJson ;
		private String AV39RedirToURL ;
		private String AV38RedirectToURL ;
		private String AV8AppCliCallbackURL ;
		private String A1067SesExtToken2 ;
		private String AV28GAMRemoteParam ;
		private String AV31IPServerURL ;
		private String A83SesURL ;
		private String AV49SesURL ;
		private String AV58SSORestToken ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtCacheRepository_Authentication aP1_AuthenticationType ;
		private SdtLoginRemoteSDT aP2_WSGAMRemote ;
		private SdtLoginTmpParSDT aP3_LoginTmpPar ;
		private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
		private SdtUserSDT aP5_User ;
		private SdtSessionSDT aP6_Session ;
		/// <summary>
		/// Provider for the default store; every session cursor and write goes through it.
		/// </summary>
		private IDataStoreProvider pr_default ;
		private long[] P00MM2_A1031SesAppId ;
		private bool[] P00MM2_n1031SesAppId ;
		private String[] P00MM2_A534SesExtToken ;
		private int[] P00MM2_A1RepId ;
		private String[] P00MM2_A286UserGUID ;
		private bool[] P00MM2_n286UserGUID ;
		private String[] P00MM2_A276SesToken ;
		private long[] P00MM3_A1031SesAppId ;
		private bool[] P00MM3_n1031SesAppId ;
		private String[] P00MM3_A276SesToken ;
		private int[] P00MM3_A1RepId ;
		private String[] P00MM3_A534SesExtToken ;
		private String[] P00MM3_A286UserGUID ;
		private bool[] P00MM3_n286UserGUID ;
		private String[] P00MM6_A82SesSts ;
		private String[] P00MM6_A276SesToken ;
		private int[] P00MM6_A1RepId ;
		private String[] P00MM6_A534SesExtToken ;
		private String[] P00MM7_A1067SesExtToken2 ;
		private bool[] P00MM7_n1067SesExtToken2 ;
		private String[] P00MM7_A82SesSts ;
		private int[] P00MM7_A1RepId ;
		private String[] P00MM7_A276SesToken ;
		private String[] P00MM7_A1093SesAutTypeName ;
		private bool[] P00MM7_n1093SesAutTypeName ;
		private String[] P00MM7_A286UserGUID ;
		private bool[] P00MM7_n286UserGUID ;
		private long[] P00MM7_A1031SesAppId ;
		private bool[] P00MM7_n1031SesAppId ;
		private DateTime[] P00MM10_A94SesEndDate ;
		private String[] P00MM10_A82SesSts ;
		private String[] P00MM10_A534SesExtToken ;
		private int[] P00MM10_A1RepId ;
		private String[] P00MM10_A276SesToken ;
		private long[] P00MM10_A1031SesAppId ;
		private bool[] P00MM10_n1031SesAppId ;
		private String[] P00MM10_A83SesURL ;
		private String[] P00MM10_A1138SesJson ;
		private bool[] P00MM10_n1138SesJson ;
		private String aP7_RedirToURL ;
		private SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutputSDT ;
		private GXBaseCollection<SdtErrorSDT> aP9_Errors ;
		private IDataStoreProvider pr_gam ;
		private GxSimpleCollection<String> AV54GAMArraySpecialToken ;
		/// <summary>
		/// Result errors; S131 replaces this collection with the one returned by the session load,
		/// and S171 may replace it when it loads the web application.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> AV18Errors ;
		private SdtApplicationSDT AV11Application ;
		private SdtApplicationSDT GXt_SdtApplicationSDT2 ;
		private SdtCacheRepository AV15CacheRepository ;
		private SdtCacheRepository_Authentication AV14AuthenticationType ;
		private SdtExecuteEventSubscriptions_IN AV20ExecuteEventSubscriptions_IN ;
		private SdtGAMExternalAuthenticatinInputSDT AV23GAMExternalAuthenticatinInputSDT ;
		private SdtGAMExternalAuthenticationOutputSDT AV24GAMExternalAuthenticationOutputSDT ;
		private SdtGAMGetSessionFromDBForeach_SDT AV25GAMGetSessionFromDBForeach_SDT ;
		private SdtGAMGetSessionFromDBOutput_SDT AV26GAMGetSessionFromDBOutput_SDT ;
		private SdtGAMGetSessionFromDBValid_SDT AV27GAMGetSessionFromDBValid_SDT ;
		private SdtGAMSessionJSON_SDT AV55GAMSessionJSON_SDT ;
		private SdtLoginTmpParSDT AV35LoginTmpPar ;
		private SdtSessionSDT AV41Session ;
		private SdtUserSDT AV45User ;
		private SdtLoginRemoteSDT AV46WSGAMRemote ;
	}

}
