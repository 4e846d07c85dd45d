/*
 * Authenticates a caller by API key for one application within a repository and, on success, fills
 * the user profile and the scopes granted to that key. The execute entry points copy arguments
 * into fields, then initialize resets working state and builds the cursor provider, and
 * executePrivate checks that the application allows API-key login for this authentication type
 * before running S111. S111 resolves the key to a user GUID and matches a hash of GUID plus key
 * against UserApp. It then reads the key's scope property and expiry, loads the User row, checks
 * activity and blocking, and writes back a changed block flag. Errors gather in one collection
 * that nested procedures replace through out parameters, and most stages run only while it is
 * empty.
 */
using System;
using System.Data;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API{
	/// <summary>
	/// Procedure object whose fields carry the inputs, the outputs and every value read from the
	/// cursors. initialize resets the working fields on each execute, so scopes, errors and row
	/// values from an earlier run on the same instance don't carry over. Input fields such as the
	/// cache repository, application, user and password are not touched by initialize, which is why
	/// they can be set before it runs.
	/// </summary>
	public class gamauthenticationloginapikey : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: creates its own context, loads the data stores into it and looks
		/// up the two stores by name. It sets IsMain, so cleanup closes the connections this
		/// instance opened. executeSubmit builds the instance it submits with this constructor.
		/// </summary>
		public gamauthenticationloginapikey( )
		{
			context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested-call constructor: reuses the caller's context, so queries and commits go through
		/// the caller's connections. IsMain stays false, so cleanup commits but leaves those
		/// connections open for the caller to keep using.
		/// </summary>
		public gamauthenticationloginapikey( IGxContext context )
		{
			this.context = context;
			IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Synchronous entry point. Inputs go into fields first; initialize then recreates the
		/// scopes string and the error collection, so the values preset two lines above it are
		/// replaced. initialize must still run before executePrivate, because it builds pr_default,
		/// which S111 queries. After the run the user (by ref), the scopes and the errors are
		/// copied back out. aP4_UserPassword carries the API key: S111 passes it as the key to
		/// resolve.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           bool aP1_IsFromDeployTool ,
                           SdtCacheRepository_Authentication aP2_AuthenticationType ,
                           string aP3_UserName ,
                           string aP4_UserPassword ,
                           ref SdtUserSDT aP5_User ,
                           SdtApplicationSDT aP6_Application ,
                           out string aP7_UserAppScopes ,
                           out GXBaseCollection<SdtErrorSDT> aP8_Errors )
		{
         this.AV14CacheRepository = aP0_CacheRepository;
         this.AV18IsFromDeployTool = aP1_IsFromDeployTool;
         this.AV13AuthenticationType = aP2_AuthenticationType;
         this.AV30UserName = aP3_UserName;
         this.AV31UserPassword = aP4_UserPassword;
         this.AV22User = aP5_User;
         this.AV11Application = aP6_Application;
         this.AV24UserAppScopes = "" ;
         this.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         // S111 sets properties on AV22User and never replaces the object, so the reference
         // returned here is the same profile object the caller passed in, now filled.
         aP5_User=this.AV22User;
         aP7_UserAppScopes=this.AV24UserAppScopes;
         aP8_Errors=this.AV16Errors;
		}

		/// <summary>
		/// Same run as execute, but the errors come back as the return value. The out slot is the
		/// aP8_Errors field, and the return reads AV16Errors, which execute has just copied into
		/// that field, so both refer to the same collection.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp(  SdtCacheRepository aP0_CacheRepository ,
                                                        bool aP1_IsFromDeployTool ,
                                                        SdtCacheRepository_Authentication aP2_AuthenticationType ,
                                                        string aP3_UserName ,
                                                        string aP4_UserPassword ,
                                                        ref SdtUserSDT aP5_User ,
                                                        SdtApplicationSDT aP6_Application ,
                                                        out string aP7_UserAppScopes )
		{
         execute(aP0_CacheRepository, aP1_IsFromDeployTool, aP2_AuthenticationType, aP3_UserName, aP4_UserPassword, ref aP5_User, aP6_Application, out aP7_UserAppScopes, out aP8_Errors);
         return AV16Errors ;
		}

		/// <summary>
		/// Queued variant. It builds a fresh standalone instance, copies every input onto it, gives
		/// its context this context's submit configuration and initializes it, then hands it to
		/// Submit, which runs executePrivateCatch with that instance as the state object.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 bool aP1_IsFromDeployTool ,
                                 SdtCacheRepository_Authentication aP2_AuthenticationType ,
                                 string aP3_UserName ,
                                 string aP4_UserPassword ,
                                 ref SdtUserSDT aP5_User ,
                                 SdtApplicationSDT aP6_Application ,
                                 out string aP7_UserAppScopes ,
                                 out GXBaseCollection<SdtErrorSDT> aP8_Errors )
		{
         gamauthenticationloginapikey objgamauthenticationloginapikey;
         objgamauthenticationloginapikey = new gamauthenticationloginapikey();
         objgamauthenticationloginapikey.AV14CacheRepository = aP0_CacheRepository;
         objgamauthenticationloginapikey.AV18IsFromDeployTool = aP1_IsFromDeployTool;
         objgamauthenticationloginapikey.AV13AuthenticationType = aP2_AuthenticationType;
         objgamauthenticationloginapikey.AV30UserName = aP3_UserName;
         objgamauthenticationloginapikey.AV31UserPassword = aP4_UserPassword;
         objgamauthenticationloginapikey.AV22User = aP5_User;
         objgamauthenticationloginapikey.AV11Application = aP6_Application;
         objgamauthenticationloginapikey.AV24UserAppScopes = "" ;
         objgamauthenticationloginapikey.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamauthenticationloginapikey.context.SetSubmitInitialConfig(context);
         objgamauthenticationloginapikey.initialize();
         Submit( executePrivateCatch,objgamauthenticationloginapikey);
         aP5_User=this.AV22User;
         aP7_UserAppScopes=this.AV24UserAppScopes;
         aP8_Errors=this.AV16Errors;
		}

		/// <summary>
		/// Callback used by Submit: casts the state back to the submitted instance and runs its
		/// main logic. Any exception is written to the event log with a fixed source label and then
		/// rethrown with a bare throw, which keeps the original stack trace.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamauthenticationloginapikey)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		/// <summary>
		/// Main flow: optional entry tracing, the application-level API-key gate, then S111 only if
		/// the gate added no errors. Every exit goes through cleanup, which commits pending store
		/// work and, for a standalone instance, closes connections.
		/// </summary>
		void executePrivate( )
		{
         // General settings are read into AV17GAMGeneralSettingSDT by ref. The tracing switches
         // below read the cache repository's Enabletracing instead.
         new getgeneralsettingenabletracing(context ).execute( ref  AV17GAMGeneralSettingSDT) ;
         // Tracing is on for any positive Enabletracing value. Parameters 1 to 4 are traced and
         // the password argument is not. The repository id is formatted as a nine-character number
         // with no decimals.
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMAuthenticationLoginAPIkey ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:" + StringUtil.Str( (decimal)(AV14CacheRepository.gxTpr_Id), 9, 0));
            context.StatusMessage( "GAMTrace-Parm2:" + StringUtil.BoolToStr( AV18IsFromDeployTool));
            context.StatusMessage( "GAMTrace-Parm3:" + AV13AuthenticationType.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-Parm4:" + AV30UserName);
         }
         // Now is taken once and reused both for the key-expiry test and as the block date written
         // back, so the comparison and the stored date use the same instant.
         AV19Now = DateTimeUtil.Now( context);
         // Gate: with API keys disabled, error 605 is added. With them enabled, a blank
         // restriction name (empty or only spaces after RTrim) accepts any authentication type. A
         // non-blank name must compare equal to the caller's type name or error 602 is added.
         // Example: restriction 'typeA' with caller type 'typeB' gives 602; a blank restriction
         // with caller type 'typeB' passes.
         if ( AV11Application.gxTpr_Apikeyenable )
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11Application.gxTpr_Apikeyallowonlyauthenticationtypename)) )
            {
            }
            else
            {
               if ( StringUtil.StrCmp(AV11Application.gxTpr_Apikeyallowonlyauthenticationtypename, AV13AuthenticationType.gxTpr_Name) != 0 )
               {
                  AV15Error = new SdtErrorSDT(context);
                  AV15Error.gxTpr_Code = 602;
                  // The error text comes from the message domain for the code. The client id fills
                  // the first format argument and the other eight arguments are empty strings.
                  AV15Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code)), AV11Application.gxTpr_Clientid, "", "", "", "", "", "", "", "");
                  AV16Errors.Add(AV15Error, 0);
               }
            }
         }
         else
         {
            AV15Error = new SdtErrorSDT(context);
            AV15Error.gxTpr_Code = 605;
            AV15Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code)), AV11Application.gxTpr_Clientid, "", "", "", "", "", "", "", "");
            AV16Errors.Add(AV15Error, 0);
         }
         // S111 runs only when the gate added nothing. Otherwise the gate's errors go straight to
         // the closing trace and out to the caller.
         if ( AV16Errors.Count == 0 )
         {
            /* Execute user subroutine: 'VALIDUSER' */
            S111 ();
            // S111 clears returnInSub on entry; if it ends up set, cleanup runs here and the
            // closing trace is skipped.
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         // The closing trace dumps the user, scopes and errors as JSON whether or not the login
         // succeeded, so failed attempts are traced the same way.
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-APIkey &User:" + AV22User.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-APIkey &UserAppScopes:" + AV24UserAppScopes);
            context.StatusMessage( "GAMTrace-APIkey &Errors:" + AV16Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMAuthenticationLoginAPIkey ====== END !!!");
         }
         cleanup();
      }

      /// <summary>
      /// VALIDUSER routine. Order matters: the key must resolve to a GUID before the hashed-key
      /// lookup, and the key row must match before scopes and expiry are read. All of that must
      /// pass before the User row is loaded. Each nested procedure returns its errors through an
      /// out parameter that replaces AV16Errors, so a Count test right after such a call sees only
      /// what that call reported plus anything added later.
      /// </summary>
      protected void S111( )
      {
         /* 'VALIDUSER' Routine */
         returnInSub = false;
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-APIkey ==SecurityAPIkey ++++++");
         }
         // The password argument is the key to resolve; the call yields the user's GUID and the
         // key value in AV10APIkey. Its out errors replace the collection, which is empty here
         // because S111 is reached only with zero errors.
         new gamgetuserguidgivenapikey(context ).execute( AV14CacheRepository,  AV31UserPassword, out  AV10APIkey, out  AV28UserGUID, out  AV16Errors) ;
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            // The key is masked with asterisks in the trace; only the GUID is written in clear.
            context.StatusMessage( "GAMTrace-APIkey - &UserGUID:" + AV28UserGUID + context.GetMessage( "   &APIkey:", "") + "****");
         }
         // If no errors come back but the GUID is blank, the rest of the routine is skipped
         // silently: the profile stays untouched, the scopes stay empty and no error is added.
         if ( AV16Errors.Count == 0 && ! String.IsNullOrEmpty(StringUtil.RTrim( AV28UserGUID)) )
         {
            // The stored key is compared as a hash of the trimmed GUID followed by the key. For
            // example, GUID 'u1  ' and key 'K9' hash the string 'u1K9'. GXt_char1 is a shared
            // scratch variable for out results and is reused later for the country name and the
            // status.
            GXt_char1 = AV23UserAppApiKey;
            new gamhash(context ).execute( "sh5", StringUtil.Trim( AV28UserGUID) + AV10APIkey, out  GXt_char1) ;
            AV23UserAppApiKey = GXt_char1;
            // isUserOK turns true only if P00RQ2 returns a row matching GUID, repository,
            // application and hashed key. With no such row the routine ends with error 609.
            AV8isUserOK = false;
            /* Using cursor P00RQ2 */
            pr_default.execute(0, new Object[] {AV28UserGUID, AV14CacheRepository.gxTpr_Id, AV11Application.gxTpr_Id, AV23UserAppApiKey});
            // First-row loop: the body copies the row out of the one-element buffers that
            // getResults fills, then breaks. At most one row is used even if several match.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A1183UserAppApiKeyStatus = P00RQ2_A1183UserAppApiKeyStatus[0];
               n1183UserAppApiKeyStatus = P00RQ2_n1183UserAppApiKeyStatus[0];
               A1170UserAppApiKey = P00RQ2_A1170UserAppApiKey[0];
               n1170UserAppApiKey = P00RQ2_n1170UserAppApiKey[0];
               A1182UserAppAppId = P00RQ2_A1182UserAppAppId[0];
               A1RepId = P00RQ2_A1RepId[0];
               A286UserGUID = P00RQ2_A286UserGUID[0];
               A1177UserAppApiKeyExpirationDate = P00RQ2_A1177UserAppApiKeyExpirationDate[0];
               n1177UserAppApiKeyExpirationDate = P00RQ2_n1177UserAppApiKeyExpirationDate[0];
               AV8isUserOK = true;
               // The expiration is copied into AV9 so the value is still available after the
               // cursor is closed and its buffers are reused.
               AV9UserAppApiKeyExpirationDate = A1177UserAppApiKeyExpirationDate;
               /* Exiting from a For First loop. */
               if (true) break;
            }
            pr_default.close(0);
            if ( AV8isUserOK )
            {
               if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-APIkey For each OK !! - User:" + AV28UserGUID + context.GetMessage( "   Expires:", "") + context.localUtil.TToC( AV9UserAppApiKeyExpirationDate, 10, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), 1, "/", ":", " "));
               }
               /* Using cursor P00RQ3 */
               pr_default.execute(1, new Object[] {AV28UserGUID, AV14CacheRepository.gxTpr_Id, AV11Application.gxTpr_Id});
               // P00RQ3 reads this user's application property whose id is fixed to 'apikey'. The
               // first row's value, trimmed, becomes the granted scopes. With no row,
               // AV24UserAppScopes keeps the empty value set by initialize and scope validation is
               // skipped.
               while ( (pr_default.getStatus(1) != 101) )
               {
                  A1168UserAppPropToken = P00RQ3_A1168UserAppPropToken[0];
                  A1167UserAppPropId = P00RQ3_A1167UserAppPropId[0];
                  A1182UserAppAppId = P00RQ3_A1182UserAppAppId[0];
                  A1RepId = P00RQ3_A1RepId[0];
                  A286UserGUID = P00RQ3_A286UserGUID[0];
                  A1179UserAppPropValue = P00RQ3_A1179UserAppPropValue[0];
                  n1179UserAppPropValue = P00RQ3_n1179UserAppPropValue[0];
                  AV24UserAppScopes = StringUtil.Trim( A1179UserAppPropValue);
                  /* Exiting from a For First loop. */
                  if (true) break;
               }
               pr_default.close(1);
               // Scopes are validated only when non-blank. The call can rewrite AV24UserAppScopes
               // by ref, and its out errors replace the collection, so an invalid scope list stops
               // the login at the Count test below.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24UserAppScopes)) )
               {
                  new gamapplicationvalidscopes(context ).execute( AV14CacheRepository,  AV11Application,  "v20", ref  AV24UserAppScopes, out  AV32GAMApplicationValidScopes_SDT, out  AV16Errors) ;
               }
               // An expiration equal to DateTime.MinValue skips the check. Otherwise error 8 is
               // added when Now is at or past the expiration, because the test is >=; a key whose
               // expiry equals the current instant is already rejected.
               if ( ! (DateTime.MinValue==AV9UserAppApiKeyExpirationDate) )
               {
                  if ( AV19Now >= AV9UserAppApiKeyExpirationDate )
                  {
                     AV15Error = new SdtErrorSDT(context);
                     AV15Error.gxTpr_Code = 8;
                     AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code));
                     AV16Errors.Add(AV15Error, 0);
                  }
               }
               // The User row is read only if scope validation and the expiry test left no errors.
               if ( AV16Errors.Count == 0 )
               {
                  if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-APIkey OK !! - &UserAppScopes:" + AV24UserAppScopes);
                  }
                  // AV35GXLvl102 records whether P00RQ4 found the user. It is set to 1 inside the
                  // loop; if it is still 0 after the loop, error 18 is added.
                  AV35GXLvl102 = 0;
                  /* Using cursor P00RQ4 */
                  pr_default.execute(2, new Object[] {AV28UserGUID});
                  while ( (pr_default.getStatus(2) != 101) )
                  {
                     A286UserGUID = P00RQ4_A286UserGUID[0];
                     A53UserIsAct = P00RQ4_A53UserIsAct[0];
                     A59UserIsBlk = P00RQ4_A59UserIsBlk[0];
                     A546UserBlkLastDate = P00RQ4_A546UserBlkLastDate[0];
                     n546UserBlkLastDate = P00RQ4_n546UserBlkLastDate[0];
                     A41UserEMail = P00RQ4_A41UserEMail[0];
                     A42UserExtId = P00RQ4_A42UserExtId[0];
                     n42UserExtId = P00RQ4_n42UserExtId[0];
                     A43UserFirstName = P00RQ4_A43UserFirstName[0];
                     n43UserFirstName = P00RQ4_n43UserFirstName[0];
                     A44UserLastName = P00RQ4_A44UserLastName[0];
                     n44UserLastName = P00RQ4_n44UserLastName[0];
                     A46UserBirthday = P00RQ4_A46UserBirthday[0];
                     n46UserBirthday = P00RQ4_n46UserBirthday[0];
                     A45UserGender = P00RQ4_A45UserGender[0];
                     A1036UserURLImage = P00RQ4_A1036UserURLImage[0];
                     n1036UserURLImage = P00RQ4_n1036UserURLImage[0];
                     A1037UserURLProf = P00RQ4_A1037UserURLProf[0];
                     n1037UserURLProf = P00RQ4_n1037UserURLProf[0];
                     A513UserPhone = P00RQ4_A513UserPhone[0];
                     n513UserPhone = P00RQ4_n513UserPhone[0];
                     A514UserAddress = P00RQ4_A514UserAddress[0];
                     n514UserAddress = P00RQ4_n514UserAddress[0];
                     A515UserAddress2 = P00RQ4_A515UserAddress2[0];
                     n515UserAddress2 = P00RQ4_n515UserAddress2[0];
                     A516UserCity = P00RQ4_A516UserCity[0];
                     n516UserCity = P00RQ4_n516UserCity[0];
                     A517UserState = P00RQ4_A517UserState[0];
                     n517UserState = P00RQ4_n517UserState[0];
                     A510CountryId = P00RQ4_A510CountryId[0];
                     n510CountryId = P00RQ4_n510CountryId[0];
                     A509UserPostCode = P00RQ4_A509UserPostCode[0];
                     n509UserPostCode = P00RQ4_n509UserPostCode[0];
                     A1181UserLngId = P00RQ4_A1181UserLngId[0];
                     n1181UserLngId = P00RQ4_n1181UserLngId[0];
                     A512UserTimeZone = P00RQ4_A512UserTimeZone[0];
                     n512UserTimeZone = P00RQ4_n512UserTimeZone[0];
                     A50UserNotRcvInf = P00RQ4_A50UserNotRcvInf[0];
                     A55UserActDate = P00RQ4_A55UserActDate[0];
                     n55UserActDate = P00RQ4_n55UserActDate[0];
                     A57UserNotChgPwd = P00RQ4_A57UserNotChgPwd[0];
                     A56UserChgPwdNexLog = P00RQ4_A56UserChgPwdNexLog[0];
                     A58UserPwdNevExp = P00RQ4_A58UserPwdNevExp[0];
                     A1160UserRecPwdKeyDailyNumber = P00RQ4_A1160UserRecPwdKeyDailyNumber[0];
                     n1160UserRecPwdKeyDailyNumber = P00RQ4_n1160UserRecPwdKeyDailyNumber[0];
                     A1161UserRecPwdKeyMonthNumber = P00RQ4_A1161UserRecPwdKeyMonthNumber[0];
                     n1161UserRecPwdKeyMonthNumber = P00RQ4_n1161UserRecPwdKeyMonthNumber[0];
                     A1162UserRecPwdKeyLastDate = P00RQ4_A1162UserRecPwdKeyLastDate[0];
                     n1162UserRecPwdKeyLastDate = P00RQ4_n1162UserRecPwdKeyLastDate[0];
                     A52UserDateLastChgPwd = P00RQ4_A52UserDateLastChgPwd[0];
                     n52UserDateLastChgPwd = P00RQ4_n52UserDateLastChgPwd[0];
                     A739UserDateLastAuth = P00RQ4_A739UserDateLastAuth[0];
                     n739UserDateLastAuth = P00RQ4_n739UserDateLastAuth[0];
                     A39UserIsDlt = P00RQ4_A39UserIsDlt[0];
                     A1154UserEnableTwoFactorAuth = P00RQ4_A1154UserEnableTwoFactorAuth[0];
                     n1154UserEnableTwoFactorAuth = P00RQ4_n1154UserEnableTwoFactorAuth[0];
                     A1140UserOTPNumberLocked = P00RQ4_A1140UserOTPNumberLocked[0];
                     n1140UserOTPNumberLocked = P00RQ4_n1140UserOTPNumberLocked[0];
                     A1153UserOTPLastLockedDate = P00RQ4_A1153UserOTPLastLockedDate[0];
                     n1153UserOTPLastLockedDate = P00RQ4_n1153UserOTPLastLockedDate[0];
                     A1143UserOTPDailyNumberCodes = P00RQ4_A1143UserOTPDailyNumberCodes[0];
                     n1143UserOTPDailyNumberCodes = P00RQ4_n1143UserOTPDailyNumberCodes[0];
                     A1156UserOTPLastDateRequestCode = P00RQ4_A1156UserOTPLastDateRequestCode[0];
                     n1156UserOTPLastDateRequestCode = P00RQ4_n1156UserOTPLastDateRequestCode[0];
                     A1149UserOTPFailedAttempts = P00RQ4_A1149UserOTPFailedAttempts[0];
                     n1149UserOTPFailedAttempts = P00RQ4_n1149UserOTPFailedAttempts[0];
                     A1163UserTOTPEnable = P00RQ4_A1163UserTOTPEnable[0];
                     n1163UserTOTPEnable = P00RQ4_n1163UserTOTPEnable[0];
                     A1040UserIsDevice = P00RQ4_A1040UserIsDevice[0];
                     A940UserCreDate = P00RQ4_A940UserCreDate[0];
                     n940UserCreDate = P00RQ4_n940UserCreDate[0];
                     A941UserCreUser = P00RQ4_A941UserCreUser[0];
                     n941UserCreUser = P00RQ4_n941UserCreUser[0];
                     A942UserUpdDate = P00RQ4_A942UserUpdDate[0];
                     n942UserUpdDate = P00RQ4_n942UserUpdDate[0];
                     A943UserUpdUser = P00RQ4_A943UserUpdUser[0];
                     n943UserUpdUser = P00RQ4_n943UserUpdUser[0];
                     A40UserName = P00RQ4_A40UserName[0];
                     A358UserAutTypeName = P00RQ4_A358UserAutTypeName[0];
                     A437UserNameSpace = P00RQ4_A437UserNameSpace[0];
                     // The login joins namespace, authentication type and name with backslashes.
                     // The first two are trimmed and lowercased, and the name is only trimmed.
                     // Example: namespace ' Main ', type 'Local' and name 'User1' give
                     // 'main\local\User1'.
                     A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace)) + "\\" + StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName)) + "\\" + StringUtil.Trim( A40UserName);
                     OV20OLD_UserIsBlk = AV20OLD_UserIsBlk;
                     OV29UserIsBlk = AV29UserIsBlk;
                     AV35GXLvl102 = 1;
                     // The login is set on the profile before any user check, so the caller sees
                     // it even when this user is rejected afterwards.
                     AV22User.gxTpr_Login = A724UserLogin;
                     if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        context.StatusMessage( "GAMTrace-APIkey - User OK !!!");
                     }
                     // The repository's anonymous-user GUID can't log in this way and gets error
                     // 5, added with 1 as the second argument where the other errors here pass 0.
                     // Any other GUID goes through the repository access check, whose out errors
                     // replace the collection.
                     if ( StringUtil.StrCmp(A286UserGUID, AV14CacheRepository.gxTpr_Anonymoususerguid) == 0 )
                     {
                        AV15Error = new SdtErrorSDT(context);
                        AV15Error.gxTpr_Code = 5;
                        AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code));
                        AV16Errors.Add(AV15Error, 1);
                     }
                     else
                     {
                        // AV28UserGUID is refreshed from the row before the access check. The
                        // block-flag update below also uses it as its key.
                        AV28UserGUID = A286UserGUID;
                        new gamvaliduserrepositoryaccess(context ).execute( AV14CacheRepository,  AV28UserGUID, out  AV16Errors) ;
                     }
                     if ( AV16Errors.Count == 0 )
                     {
                        // An inactive user gets error 9 and the profile is not filled. Both block
                        // flags keep the false value set by initialize, so they compare equal and
                        // no block update follows.
                        if ( ! A53UserIsAct )
                        {
                           AV15Error = new SdtErrorSDT(context);
                           AV15Error.gxTpr_Code = 9;
                           AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code));
                           AV16Errors.Add(AV15Error, 0);
                        }
                        else
                        {
                           // Both copies start from the stored flag. The block check can change
                           // AV29UserIsBlk by ref, based on the last block date. Comparing it with
                           // AV20OLD_UserIsBlk later decides whether the User row is written back.
                           AV20OLD_UserIsBlk = A59UserIsBlk;
                           AV29UserIsBlk = A59UserIsBlk;
                           new gamcheckuserisblocked(context ).execute( AV14CacheRepository,  A546UserBlkLastDate, ref  AV29UserIsBlk, out  AV16Errors) ;
                           // If the block check reported errors, error 11 is added to them and the
                           // profile stays unfilled.
                           if ( AV16Errors.Count == 0 )
                           {
                              // Text columns are trimmed as they are copied, because getResults
                              // reads several of them at a fixed length. Dates, flags and counters
                              // are copied as read.
                              AV22User.gxTpr_Guid = StringUtil.Trim( A286UserGUID);
                              AV22User.gxTpr_Namespace = StringUtil.Trim( A437UserNameSpace);
                              AV22User.gxTpr_Authenticationtypename = StringUtil.Trim( A358UserAutTypeName);
                              AV22User.gxTpr_Name = StringUtil.Trim( A40UserName);
                              AV22User.gxTpr_Email = StringUtil.Trim( A41UserEMail);
                              AV22User.gxTpr_Externalid = StringUtil.Trim( A42UserExtId);
                              AV22User.gxTpr_Firstname = StringUtil.Trim( A43UserFirstName);
                              AV22User.gxTpr_Lastname = StringUtil.Trim( A44UserLastName);
                              AV22User.gxTpr_Birthday = A46UserBirthday;
                              AV22User.gxTpr_Gender = A45UserGender;
                              AV22User.gxTpr_Urlimage = StringUtil.Trim( A1036UserURLImage);
                              AV22User.gxTpr_Urlprofile = StringUtil.Trim( A1037UserURLProf);
                              AV22User.gxTpr_Phone = StringUtil.Trim( A513UserPhone);
                              AV22User.gxTpr_Address = StringUtil.Trim( A514UserAddress);
                              AV22User.gxTpr_Address2 = StringUtil.Trim( A515UserAddress2);
                              AV22User.gxTpr_City = StringUtil.Trim( A516UserCity);
                              AV22User.gxTpr_State = StringUtil.Trim( A517UserState);
                              // The trimmed country id goes to the nested country object, and the
                              // name is looked up separately using the untrimmed id from the row.
                              AV22User.gxTpr_Country.gxTpr_Id = StringUtil.Trim( A510CountryId);
                              GXt_char1 = "";
                              new gamgetcountryname(context ).execute( A510CountryId, out  GXt_char1) ;
                              AV22User.gxTpr_Country.gxTpr_Name = GXt_char1;
                              AV22User.gxTpr_Postcode = StringUtil.Trim( A509UserPostCode);
                              AV22User.gxTpr_Language = StringUtil.Trim( A1181UserLngId);
                              AV22User.gxTpr_Timezone = StringUtil.Trim( A512UserTimeZone);
                              AV22User.gxTpr_Dontreceiveinformation = A50UserNotRcvInf;
                              // The profile reports the block flag as the block check left it.
                              AV22User.gxTpr_Isblocked = AV29UserIsBlk;
                              AV22User.gxTpr_Lastblockeddate = A546UserBlkLastDate;
                              AV22User.gxTpr_Isactive = A53UserIsAct;
                              AV22User.gxTpr_Activationdate = A55UserActDate;
                              AV22User.gxTpr_Cannotchangepassword = A57UserNotChgPwd;
                              AV22User.gxTpr_Mustchangepassword = A56UserChgPwdNexLog;
                              AV22User.gxTpr_Passwordneverexpires = A58UserPwdNevExp;
                              AV22User.gxTpr_Recpwdkeydailynumber = A1160UserRecPwdKeyDailyNumber;
                              AV22User.gxTpr_Recpwdkeymonthnumber = A1161UserRecPwdKeyMonthNumber;
                              AV22User.gxTpr_Recpwdkeylastdate = A1162UserRecPwdKeyLastDate;
                              AV22User.gxTpr_Datelastchangepassword = A52UserDateLastChgPwd;
                              AV22User.gxTpr_Datelastauthentication = A739UserDateLastAuth;
                              AV22User.gxTpr_Isdeleted = A39UserIsDlt;
                              // Enabled-in-repository is set to true unconditionally. This point
                              // is reached only after the repository access check left no errors.
                              AV22User.gxTpr_Isenabledinrepository = true;
                              GXt_char1 = "";
                              // The status is computed from the profile object itself, so this
                              // call has to stay after the activity, block and password fields
                              // above are set, or it would see their old values.
                              new gamgetuserstatus(context ).execute( AV22User, out  GXt_char1) ;
                              AV22User.gxTpr_Status = GXt_char1;
                              AV22User.gxTpr_Enabletwofactorauthentication = A1154UserEnableTwoFactorAuth;
                              AV22User.gxTpr_Otpnumberlocked = A1140UserOTPNumberLocked;
                              AV22User.gxTpr_Otplastlockeddate = A1153UserOTPLastLockedDate;
                              AV22User.gxTpr_Otpdailynumbercodes = A1143UserOTPDailyNumberCodes;
                              AV22User.gxTpr_Otplastdaterequestcode = A1156UserOTPLastDateRequestCode;
                              AV22User.gxTpr_Otpfailedattempts = A1149UserOTPFailedAttempts;
                              AV22User.gxTpr_Totpenable = A1163UserTOTPEnable;
                              AV22User.gxTpr_Isautoregistereduser = A1040UserIsDevice;
                              AV22User.gxTpr_Datecreated = A940UserCreDate;
                              AV22User.gxTpr_Usercreated = StringUtil.Trim( A941UserCreUser);
                              AV22User.gxTpr_Dateupdated = A942UserUpdDate;
                              AV22User.gxTpr_Userupdated = StringUtil.Trim( A943UserUpdUser);
                           }
                           else
                           {
                              AV15Error = new SdtErrorSDT(context);
                              AV15Error.gxTpr_Code = 11;
                              AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code));
                              AV16Errors.Add(AV15Error, 0);
                           }
                        }
                     }
                     /* Exiting from a For First loop. */
                     if (true) break;
                  }
                  pr_default.close(2);
                  if ( AV35GXLvl102 == 0 )
                  {
                     if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        context.StatusMessage( "GAMTrace-APIkey - For each User error.");
                     }
                     AV15Error = new SdtErrorSDT(context);
                     AV15Error.gxTpr_Code = 18;
                     AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code));
                     AV16Errors.Add(AV15Error, 0);
                  }
                  if ( ! AV8isUserOK )
                  {
                     AV25UserBlkLastDate = DateTime.MinValue;
                     n1042UserDataReqCompleteKey = false;
                     n546UserBlkLastDate = false;
                     /* Using cursor P00RQ5 */
                     pr_default.execute(3, new Object[] {n1042UserDataReqCompleteKey, AV27UserDataReqCompleteKey, AV26UserDataReqComplete, n546UserBlkLastDate, AV25UserBlkLastDate, AV29UserIsBlk, AV28UserGUID});
                     pr_default.close(3);
                     pr_default.SmartCacheProvider.SetUpdated("User") ;
                     context.CommitDataStores("gamauthenticationloginapikey",pr_default);
                  }
                  else
                  {
                     // The User row is updated only when the block check changed the flag. A newly
                     // blocked user stores Now as the block date, and a newly unblocked user
                     // stores DateTime.MinValue. The change is committed right away instead of
                     // waiting for cleanup.
                     if ( AV20OLD_UserIsBlk != AV29UserIsBlk )
                     {
                        if ( AV29UserIsBlk )
                        {
                           AV25UserBlkLastDate = AV19Now;
                        }
                        else
                        {
                           AV25UserBlkLastDate = DateTime.MinValue;
                        }
                        // The null indicator passed ahead of the date is false, so the date,
                        // including DateTime.MinValue, is sent to the column as a value.
                        n546UserBlkLastDate = false;
                        /* Using cursor P00RQ6 */
                        pr_default.execute(4, new Object[] {n546UserBlkLastDate, AV25UserBlkLastDate, AV29UserIsBlk, AV28UserGUID});
                        pr_default.close(4);
                        // The smart cache is told the User table changed, so cached reads of User
                        // don't keep serving the old block state.
                        pr_default.SmartCacheProvider.SetUpdated("User") ;
                        context.CommitDataStores("gamauthenticationloginapikey",pr_default);
                     }
                  }
               }
            }
            else
            {
               // No UserApp row matched the GUID, repository, application and hashed key, so error
               // 609 is added.
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 609;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context,(long)(AV15Error.gxTpr_Code));
               AV16Errors.Add(AV15Error, 0);
            }
         }
      }

      /// <summary>
      /// Commits pending store work on every exit, then closes connections only for a standalone
      /// instance, so a nested call never closes its caller's connections. ExitApp runs in both
      /// cases.
      /// </summary>
      public override void cleanup( )
      {
         this.context.CommitDataStores("gamauthenticationloginapikey",pr_default);
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      /// <summary>
      /// Has no body; S111 closes each cursor right after its rows are read.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets every working field and allocates the one-element result buffers, then builds the
      /// providers. The buffers must exist before DataStoreProvider is created, because the
      /// provider is handed these same arrays and getResults writes into them. Within each cursor's
      /// entry, the order must match the buf indexes used for that cursor in getResults.
      /// </summary>
      public override void initialize( )
      {
         AV24UserAppScopes = "";
         AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV17GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
         AV19Now = (DateTime)(DateTime.MinValue);
         AV15Error = new SdtErrorSDT(context);
         AV10APIkey = "";
         AV28UserGUID = "";
         AV23UserAppApiKey = "";
         scmdbuf = "";
         // Each P00RQ2 buffer has length 1; getResults writes element 0 with the row just fetched,
         // and S111 reads element 0.
         P00RQ2_A1183UserAppApiKeyStatus = new short[1] ;
         P00RQ2_n1183UserAppApiKeyStatus = new bool[] {false} ;
         P00RQ2_A1170UserAppApiKey = new string[] {""} ;
         P00RQ2_n1170UserAppApiKey = new bool[] {false} ;
         P00RQ2_A1182UserAppAppId = new long[1] ;
         P00RQ2_A1RepId = new int[1] ;
         P00RQ2_A286UserGUID = new string[] {""} ;
         P00RQ2_A1177UserAppApiKeyExpirationDate = new DateTime[] {DateTime.MinValue} ;
         P00RQ2_n1177UserAppApiKeyExpirationDate = new bool[] {false} ;
         A1170UserAppApiKey = "";
         A286UserGUID = "";
         A1177UserAppApiKeyExpirationDate = (DateTime)(DateTime.MinValue);
         AV9UserAppApiKeyExpirationDate = (DateTime)(DateTime.MinValue);
         P00RQ3_A1168UserAppPropToken = new string[] {""} ;
         P00RQ3_A1167UserAppPropId = new string[] {""} ;
         P00RQ3_A1182UserAppAppId = new long[1] ;
         P00RQ3_A1RepId = new int[1] ;
         P00RQ3_A286UserGUID = new string[] {""} ;
         P00RQ3_A1179UserAppPropValue = new string[] {""} ;
         P00RQ3_n1179UserAppPropValue = new bool[] {false} ;
         A1168UserAppPropToken = "";
         A1167UserAppPropId = "";
         A1179UserAppPropValue = "";
         AV32GAMApplicationValidScopes_SDT = new SdtGAMApplicationValidScopes_SDT(context);
         P00RQ4_A286UserGUID = new string[] {""} ;
         P00RQ4_A53UserIsAct = new bool[] {false} ;
         P00RQ4_A59UserIsBlk = new bool[] {false} ;
         P00RQ4_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
         P00RQ4_n546UserBlkLastDate = new bool[] {false} ;
         P00RQ4_A41UserEMail = new string[] {""} ;
         P00RQ4_A42UserExtId = new string[] {""} ;
         P00RQ4_n42UserExtId = new bool[] {false} ;
         P00RQ4_A43UserFirstName = new string[] {""} ;
         P00RQ4_n43UserFirstName = new bool[] {false} ;
         P00RQ4_A44UserLastName = new string[] {""} ;
         P00RQ4_n44UserLastName = new bool[] {false} ;
         P00RQ4_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
         P00RQ4_n46UserBirthday = new bool[] {false} ;
         P00RQ4_A45UserGender = new string[] {""} ;
         P00RQ4_A1036UserURLImage = new string[] {""} ;
         P00RQ4_n1036UserURLImage = new bool[] {false} ;
         P00RQ4_A1037UserURLProf = new string[] {""} ;
         P00RQ4_n1037UserURLProf = new bool[] {false} ;
         P00RQ4_A513UserPhone = new string[] {""} ;
         P00RQ4_n513UserPhone = new bool[] {false} ;
         P00RQ4_A514UserAddress = new string[] {""} ;
         P00RQ4_n514UserAddress = new bool[] {false} ;
         P00RQ4_A515UserAddress2 = new string[] {""} ;
         P00RQ4_n515UserAddress2 = new bool[] {false} ;
         P00RQ4_A516UserCity = new string[] {""} ;
         P00RQ4_n516UserCity = new bool[] {false} ;
         P00RQ4_A517UserState = new string[] {""} ;
         P00RQ4_n517UserState = new bool[] {false} ;
         P00RQ4_A510CountryId = new string[] {""} ;
         P00RQ4_n510CountryId = new bool[] {false} ;
         P00RQ4_A509UserPostCode = new string[] {""} ;
         P00RQ4_n509UserPostCode = new bool[] {false} ;
         P00RQ4_A1181UserLngId = new string[] {""} ;
         P00RQ4_n1181UserLngId = new bool[] {false} ;
         P00RQ4_A512UserTimeZone = new string[] {""} ;
         P00RQ4_n512UserTimeZone = new bool[] {false} ;
         P00RQ4_A50UserNotRcvInf = new bool[] {false} ;
         P00RQ4_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
         P00RQ4_n55UserActDate = new bool[] {false} ;
         P00RQ4_A57UserNotChgPwd = new bool[] {false} ;
         P00RQ4_A56UserChgPwdNexLog = new bool[] {false} ;
         P00RQ4_A58UserPwdNevExp = new bool[] {false} ;
         P00RQ4_A1160UserRecPwdKeyDailyNumber = new short[1] ;
         P00RQ4_n1160UserRecPwdKeyDailyNumber = new bool[] {false} ;
         P00RQ4_A1161UserRecPwdKeyMonthNumber = new short[1] ;
         P00RQ4_n1161UserRecPwdKeyMonthNumber = new bool[] {false} ;
         P00RQ4_A1162UserRecPwdKeyLastDate = new DateTime[] {DateTime.MinValue} ;
         P00RQ4_n1162UserRecPwdKeyLastDate = new bool[] {false} ;
         P00RQ4_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
         P00RQ4_n52UserDateLastChgPwd = new bool[] {false} ;
         P00RQ4_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
         P00RQ4_n739UserDateLastAuth = new bool[] {false} ;
         P00RQ4_A39UserIsDlt = new bool[] {false} ;
         P00RQ4_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00RQ4_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00RQ4_A1140UserOTPNumberLocked = new short[1] ;
         P00RQ4_n1140UserOTPNumberLocked = new bool[] {false} ;
         P00RQ4_A1153UserOTPLastLockedDate = new DateTime[] {DateTime.MinValue} ;
         P00RQ4_n1153UserOTPLastLockedDate = new bool[] {false} ;
         P00RQ4_A1143UserOTPDailyNumberCodes = new short[1] ;
         P00RQ4_n1143UserOTPDailyNumberCodes = new bool[] {false} ;
         P00RQ4_A1156UserOTPLastDateRequestCode = new DateTime[] {DateTime.MinValue} ;
         P00RQ4_n1156UserOTPLastDateRequestCode = new bool[] {false} ;
         P00RQ4_A1149UserOTPFailedAttempts = new short[1] ;
         P00RQ4_n1149UserOTPFailedAttempts = new bool[] {false} ;
         P00RQ4_A1163UserTOTPEnable = new bool[] {false} ;
         P00RQ4_n1163UserTOTPEnable = new bool[] {false} ;
         P00RQ4_A1040UserIsDevice = new bool[] {false} ;
         P00RQ4_A940UserCreDate = new DateTime[] {DateTime.MinValue} ;
         P00RQ4_n940UserCreDate = new bool[] {false} ;
         P00RQ4_A941UserCreUser = new string[] {""} ;
         P00RQ4_n941UserCreUser = new bool[] {false} ;
         P00RQ4_A942UserUpdDate = new DateTime[] {DateTime.MinValue} ;
         P00RQ4_n942UserUpdDate = new bool[] {false} ;
         P00RQ4_A943UserUpdUser = new string[] {""} ;
         P00RQ4_n943UserUpdUser = new bool[] {false} ;
         P00RQ4_A40UserName = new string[] {""} ;
         P00RQ4_A358UserAutTypeName = new string[] {""} ;
         P00RQ4_A437UserNameSpace = new string[] {""} ;
         A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
         A41UserEMail = "";
         A42UserExtId = "";
         A43UserFirstName = "";
         A44UserLastName = "";
         A46UserBirthday = DateTime.MinValue;
         A45UserGender = "";
         A1036UserURLImage = "";
         A1037UserURLProf = "";
         A513UserPhone = "";
         A514UserAddress = "";
         A515UserAddress2 = "";
         A516UserCity = "";
         A517UserState = "";
         A510CountryId = "";
         A509UserPostCode = "";
         A1181UserLngId = "";
         A512UserTimeZone = "";
         A55UserActDate = (DateTime)(DateTime.MinValue);
         A1162UserRecPwdKeyLastDate = (DateTime)(DateTime.MinValue);
         A52UserDateLastChgPwd = (DateTime)(DateTime.MinValue);
         A739UserDateLastAuth = (DateTime)(DateTime.MinValue);
         A1153UserOTPLastLockedDate = (DateTime)(DateTime.MinValue);
         A1156UserOTPLastDateRequestCode = (DateTime)(DateTime.MinValue);
         A940UserCreDate = (DateTime)(DateTime.MinValue);
         A941UserCreUser = "";
         A942UserUpdDate = (DateTime)(DateTime.MinValue);
         A943UserUpdUser = "";
         A40UserName = "";
         A358UserAutTypeName = "";
         A437UserNameSpace = "";
         A724UserLogin = "";
         AV20OLD_UserIsBlk = false;
         AV29UserIsBlk = false;
         GXt_char1 = "";
         AV25UserBlkLastDate = (DateTime)(DateTime.MinValue);
         AV27UserDataReqCompleteKey = "";
         // AV26UserDataReqComplete starts true and AV27UserDataReqCompleteKey starts empty; these
         // are the values bound to P00RQ5.
         AV26UserDataReqComplete = true;
         A1042UserDataReqCompleteKey = "";
         // The GAM-store provider is built with an empty cursor list, matching its helper, which
         // defines none.
         pr_gam = new DataStoreProvider(context, new gamauthenticationloginapikey__gam(),
            new Object[][] {
            }
         );
         // The entries are positional: entry n holds the buffers for cursor n. Entries 0 to 2 line
         // up with the three SELECT cursors, and the two empty entries line up with the two UPDATE
         // cursors, which return no columns.
         pr_default = new DataStoreProvider(context, new gamauthenticationloginapikey__default(),
            new Object[][] {
                new Object[] {
               P00RQ2_A1183UserAppApiKeyStatus, P00RQ2_n1183UserAppApiKeyStatus, P00RQ2_A1170UserAppApiKey, P00RQ2_n1170UserAppApiKey, P00RQ2_A1182UserAppAppId, P00RQ2_A1RepId, P00RQ2_A286UserGUID, P00RQ2_A1177UserAppApiKeyExpirationDate, P00RQ2_n1177UserAppApiKeyExpirationDate
               }
               , new Object[] {
               P00RQ3_A1168UserAppPropToken, P00RQ3_A1167UserAppPropId, P00RQ3_A1182UserAppAppId, P00RQ3_A1RepId, P00RQ3_A286UserGUID, P00RQ3_A1179UserAppPropValue, P00RQ3_n1179UserAppPropValue
               }
               , new Object[] {
               P00RQ4_A286UserGUID, P00RQ4_A53UserIsAct, P00RQ4_A59UserIsBlk, P00RQ4_A546UserBlkLastDate, P00RQ4_n546UserBlkLastDate, P00RQ4_A41UserEMail, P00RQ4_A42UserExtId, P00RQ4_n42UserExtId, P00RQ4_A43UserFirstName, P00RQ4_n43UserFirstName,
               P00RQ4_A44UserLastName, P00RQ4_n44UserLastName, P00RQ4_A46UserBirthday, P00RQ4_n46UserBirthday, P00RQ4_A45UserGender, P00RQ4_A1036UserURLImage, P00RQ4_n1036UserURLImage, P00RQ4_A1037UserURLProf, P00RQ4_n1037UserURLProf, P00RQ4_A513UserPhone,
               P00RQ4_n513UserPhone, P00RQ4_A514UserAddress, P00RQ4_n514UserAddress, P00RQ4_A515UserAddress2, P00RQ4_n515UserAddress2, P00RQ4_A516UserCity, P00RQ4_n516UserCity, P00RQ4_A517UserState, P00RQ4_n517UserState, P00RQ4_A510CountryId,
               P00RQ4_n510CountryId, P00RQ4_A509UserPostCode, P00RQ4_n509UserPostCode, P00RQ4_A1181UserLngId, P00RQ4_n1181UserLngId, P00RQ4_A512UserTimeZone, P00RQ4_n512UserTimeZone, P00RQ4_A50UserNotRcvInf, P00RQ4_A55UserActDate, P00RQ4_n55UserActDate,
               P00RQ4_A57UserNotChgPwd, P00RQ4_A56UserChgPwdNexLog, P00RQ4_A58UserPwdNevExp, P00RQ4_A1160UserRecPwdKeyDailyNumber, P00RQ4_n1160UserRecPwdKeyDailyNumber, P00RQ4_A1161UserRecPwdKeyMonthNumber, P00RQ4_n1161UserRecPwdKeyMonthNumber, P00RQ4_A1162UserRecPwdKeyLastDate, P00RQ4_n1162UserRecPwdKeyLastDate, P00RQ4_A52UserDateLastChgPwd,
               P00RQ4_n52UserDateLastChgPwd, P00RQ4_A739UserDateLastAuth, P00RQ4_n739UserDateLastAuth, P00RQ4_A39UserIsDlt, P00RQ4_A1154UserEnableTwoFactorAuth, P00RQ4_n1154UserEnableTwoFactorAuth, P00RQ4_A1140UserOTPNumberLocked, P00RQ4_n1140UserOTPNumberLocked, P00RQ4_A1153UserOTPLastLockedDate, P00RQ4_n1153UserOTPLastLockedDate,
               P00RQ4_A1143UserOTPDailyNumberCodes, P00RQ4_n1143UserOTPDailyNumberCodes, P00RQ4_A1156UserOTPLastDateRequestCode, P00RQ4_n1156UserOTPLastDateRequestCode, P00RQ4_A1149UserOTPFailedAttempts, P00RQ4_n1149UserOTPFailedAttempts, P00RQ4_A1163UserTOTPEnable, P00RQ4_n1163UserTOTPEnable, P00RQ4_A1040UserIsDevice, P00RQ4_A940UserCreDate,
               P00RQ4_n940UserCreDate, P00RQ4_A941UserCreUser, P00RQ4_n941UserCreUser, P00RQ4_A942UserUpdDate, P00RQ4_n942UserUpdDate, P00RQ4_A943UserUpdUser, P00RQ4_n943UserUpdUser, P00RQ4_A40UserName, P00RQ4_A358UserAutTypeName, P00RQ4_A437UserNameSpace
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      /// <summary>
      /// Fields named after a column hold the current row of a cursor. A field with the 'n' prefix
      /// and the same number holds the null indicator read for that column.
      /// </summary>
      private short A1183UserAppApiKeyStatus ;
      /// <summary>
      /// Only 0 or 1: whether P00RQ4 returned the user row.
      /// </summary>
      private short AV35GXLvl102 ;
      private short A1160UserRecPwdKeyDailyNumber ;
      private short A1161UserRecPwdKeyMonthNumber ;
      private short A1140UserOTPNumberLocked ;
      private short A1143UserOTPDailyNumberCodes ;
      private short A1149UserOTPFailedAttempts ;
      private int A1RepId ;
      private long A1182UserAppAppId ;
      private string AV28UserGUID ;
      private string scmdbuf ;
      private string A286UserGUID ;
      private string A1168UserAppPropToken ;
      private string A1167UserAppPropId ;
      private string A43UserFirstName ;
      private string A44UserLastName ;
      private string A45UserGender ;
      private string A513UserPhone ;
      private string A514UserAddress ;
      private string A515UserAddress2 ;
      private string A516UserCity ;
      private string A517UserState ;
      private string A510CountryId ;
      private string A509UserPostCode ;
      private string A1181UserLngId ;
      private string A512UserTimeZone ;
      private string A358UserAutTypeName ;
      private string A437UserNameSpace ;
      private string GXt_char1 ;
      private string AV27UserDataReqCompleteKey ;
      private string A1042UserDataReqCompleteKey ;
      private DateTime AV19Now ;
      private DateTime A1177UserAppApiKeyExpirationDate ;
      private DateTime AV9UserAppApiKeyExpirationDate ;
      private DateTime A546UserBlkLastDate ;
      private DateTime A55UserActDate ;
      private DateTime A52UserDateLastChgPwd ;
      private DateTime A739UserDateLastAuth ;
      private DateTime A1153UserOTPLastLockedDate ;
      private DateTime A940UserCreDate ;
      private DateTime A942UserUpdDate ;
      private DateTime AV25UserBlkLastDate ;
      private DateTime A46UserBirthday ;
      private DateTime A1162UserRecPwdKeyLastDate ;
      private DateTime A1156UserOTPLastDateRequestCode ;
      private bool AV18IsFromDeployTool ;
      /// <summary>
      /// Cleared at the start of S111 and tested in executePrivate right after S111 returns.
      /// </summary>
      private bool returnInSub ;
      /// <summary>
      /// True once P00RQ2 has matched the hashed key; it gates reading the scopes, the expiry test
      /// and loading the user.
      /// </summary>
      private bool AV8isUserOK ;
      private bool n1183UserAppApiKeyStatus ;
      private bool n1170UserAppApiKey ;
      private bool n1177UserAppApiKeyExpirationDate ;
      private bool n1179UserAppPropValue ;
      private bool A53UserIsAct ;
      private bool A59UserIsBlk ;
      private bool n546UserBlkLastDate ;
      private bool n42UserExtId ;
      private bool n43UserFirstName ;
      private bool n44UserLastName ;
      private bool n46UserBirthday ;
      private bool n1036UserURLImage ;
      private bool n1037UserURLProf ;
      private bool n513UserPhone ;
      private bool n514UserAddress ;
      private bool n515UserAddress2 ;
      private bool n516UserCity ;
      private bool n517UserState ;
      private bool n510CountryId ;
      private bool n509UserPostCode ;
      private bool n1181UserLngId ;
      private bool n512UserTimeZone ;
      private bool A50UserNotRcvInf ;
      private bool n55UserActDate ;
      private bool A57UserNotChgPwd ;
      private bool A56UserChgPwdNexLog ;
      private bool A58UserPwdNevExp ;
      private bool n1160UserRecPwdKeyDailyNumber ;
      private bool n1161UserRecPwdKeyMonthNumber ;
      private bool n1162UserRecPwdKeyLastDate ;
      private bool n52UserDateLastChgPwd ;
      private bool n739UserDateLastAuth ;
      private bool A39UserIsDlt ;
      private bool A1154UserEnableTwoFactorAuth ;
      private bool n1154UserEnableTwoFactorAuth ;
      private bool n1140UserOTPNumberLocked ;
      private bool n1153UserOTPLastLockedDate ;
      private bool n1143UserOTPDailyNumberCodes ;
      private bool n1156UserOTPLastDateRequestCode ;
      private bool n1149UserOTPFailedAttempts ;
      private bool A1163UserTOTPEnable ;
      private bool n1163UserTOTPEnable ;
      private bool A1040UserIsDevice ;
      private bool n940UserCreDate ;
      private bool n941UserCreUser ;
      private bool n942UserUpdDate ;
      private bool n943UserUpdUser ;
      private bool OV20OLD_UserIsBlk ;
      /// <summary>
      /// The stored block flag and the flag as left by the block check. They differ only when
      /// gamcheckuserisblocked changed it, and that difference triggers the P00RQ6 update.
      /// </summary>
      private bool AV20OLD_UserIsBlk ;
      private bool OV29UserIsBlk ;
      private bool AV29UserIsBlk ;
      private bool n1042UserDataReqCompleteKey ;
      private bool AV26UserDataReqComplete ;
      private bool A1041UserDataReqComplete ;
      private string AV30UserName ;
      private string AV31UserPassword ;
      private string AV24UserAppScopes ;
      private string AV10APIkey ;
      private string AV23UserAppApiKey ;
      private string A1170UserAppApiKey ;
      private string A1179UserAppPropValue ;
      private string A41UserEMail ;
      private string A42UserExtId ;
      private string A1036UserURLImage ;
      private string A1037UserURLProf ;
      private string A941UserCreUser ;
      private string A943UserUpdUser ;
      private string A40UserName ;
      private string A724UserLogin ;
      /// <summary>
      /// Looked up by name in the constructors; queries go through pr_default and pr_gam.
      /// </summary>
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtUserSDT aP5_User ;
      /// <summary>
      /// Runs the default helper's five cursors by index 0 to 4, in the order getCursors returns
      /// them.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Result buffers for P00RQ2, passed to pr_default in initialize in the same order as
      /// getResults case 0 fills buf[0] to buf[8].
      /// </summary>
      private short[] P00RQ2_A1183UserAppApiKeyStatus ;
      private bool[] P00RQ2_n1183UserAppApiKeyStatus ;
      private string[] P00RQ2_A1170UserAppApiKey ;
      private bool[] P00RQ2_n1170UserAppApiKey ;
      private long[] P00RQ2_A1182UserAppAppId ;
      private int[] P00RQ2_A1RepId ;
      private string[] P00RQ2_A286UserGUID ;
      private DateTime[] P00RQ2_A1177UserAppApiKeyExpirationDate ;
      private bool[] P00RQ2_n1177UserAppApiKeyExpirationDate ;
      private string[] P00RQ3_A1168UserAppPropToken ;
      private string[] P00RQ3_A1167UserAppPropId ;
      private long[] P00RQ3_A1182UserAppAppId ;
      private int[] P00RQ3_A1RepId ;
      private string[] P00RQ3_A286UserGUID ;
      private string[] P00RQ3_A1179UserAppPropValue ;
      private bool[] P00RQ3_n1179UserAppPropValue ;
      /// <summary>
      /// The 80 buffers for P00RQ4 interleave values and null indicators exactly as getResults case
      /// 2 writes buf[0] to buf[79]. Reordering any of them here or in initialize would put column
      /// values into the wrong fields.
      /// </summary>
      private string[] P00RQ4_A286UserGUID ;
      private bool[] P00RQ4_A53UserIsAct ;
      private bool[] P00RQ4_A59UserIsBlk ;
      private DateTime[] P00RQ4_A546UserBlkLastDate ;
      private bool[] P00RQ4_n546UserBlkLastDate ;
      private string[] P00RQ4_A41UserEMail ;
      private string[] P00RQ4_A42UserExtId ;
      private bool[] P00RQ4_n42UserExtId ;
      private string[] P00RQ4_A43UserFirstName ;
      private bool[] P00RQ4_n43UserFirstName ;
      private string[] P00RQ4_A44UserLastName ;
      private bool[] P00RQ4_n44UserLastName ;
      private DateTime[] P00RQ4_A46UserBirthday ;
      private bool[] P00RQ4_n46UserBirthday ;
      private string[] P00RQ4_A45UserGender ;
      private string[] P00RQ4_A1036UserURLImage ;
      private bool[] P00RQ4_n1036UserURLImage ;
      private string[] P00RQ4_A1037UserURLProf ;
      private bool[] P00RQ4_n1037UserURLProf ;
      private string[] P00RQ4_A513UserPhone ;
      private bool[] P00RQ4_n513UserPhone ;
      private string[] P00RQ4_A514UserAddress ;
      private bool[] P00RQ4_n514UserAddress ;
      private string[] P00RQ4_A515UserAddress2 ;
      private bool[] P00RQ4_n515UserAddress2 ;
      private string[] P00RQ4_A516UserCity ;
      private bool[] P00RQ4_n516UserCity ;
      private string[] P00RQ4_A517UserState ;
      private bool[] P00RQ4_n517UserState ;
      private string[] P00RQ4_A510CountryId ;
      private bool[] P00RQ4_n510CountryId ;
      private string[] P00RQ4_A509UserPostCode ;
      private bool[] P00RQ4_n509UserPostCode ;
      private string[] P00RQ4_A1181UserLngId ;
      private bool[] P00RQ4_n1181UserLngId ;
      private string[] P00RQ4_A512UserTimeZone ;
      private bool[] P00RQ4_n512UserTimeZone ;
      private bool[] P00RQ4_A50UserNotRcvInf ;
      private DateTime[] P00RQ4_A55UserActDate ;
      private bool[] P00RQ4_n55UserActDate ;
      private bool[] P00RQ4_A57UserNotChgPwd ;
      private bool[] P00RQ4_A56UserChgPwdNexLog ;
      private bool[] P00RQ4_A58UserPwdNevExp ;
      private short[] P00RQ4_A1160UserRecPwdKeyDailyNumber ;
      private bool[] P00RQ4_n1160UserRecPwdKeyDailyNumber ;
      private short[] P00RQ4_A1161UserRecPwdKeyMonthNumber ;
      private bool[] P00RQ4_n1161UserRecPwdKeyMonthNumber ;
      private DateTime[] P00RQ4_A1162UserRecPwdKeyLastDate ;
      private bool[] P00RQ4_n1162UserRecPwdKeyLastDate ;
      private DateTime[] P00RQ4_A52UserDateLastChgPwd ;
      private bool[] P00RQ4_n52UserDateLastChgPwd ;
      private DateTime[] P00RQ4_A739UserDateLastAuth ;
      private bool[] P00RQ4_n739UserDateLastAuth ;
      private bool[] P00RQ4_A39UserIsDlt ;
      private bool[] P00RQ4_A1154UserEnableTwoFactorAuth ;
      private bool[] P00RQ4_n1154UserEnableTwoFactorAuth ;
      private short[] P00RQ4_A1140UserOTPNumberLocked ;
      private bool[] P00RQ4_n1140UserOTPNumberLocked ;
      private DateTime[] P00RQ4_A1153UserOTPLastLockedDate ;
      private bool[] P00RQ4_n1153UserOTPLastLockedDate ;
      private short[] P00RQ4_A1143UserOTPDailyNumberCodes ;
      private bool[] P00RQ4_n1143UserOTPDailyNumberCodes ;
      private DateTime[] P00RQ4_A1156UserOTPLastDateRequestCode ;
      private bool[] P00RQ4_n1156UserOTPLastDateRequestCode ;
      private short[] P00RQ4_A1149UserOTPFailedAttempts ;
      private bool[] P00RQ4_n1149UserOTPFailedAttempts ;
      private bool[] P00RQ4_A1163UserTOTPEnable ;
      private bool[] P00RQ4_n1163UserTOTPEnable ;
      private bool[] P00RQ4_A1040UserIsDevice ;
      private DateTime[] P00RQ4_A940UserCreDate ;
      private bool[] P00RQ4_n940UserCreDate ;
      private string[] P00RQ4_A941UserCreUser ;
      private bool[] P00RQ4_n941UserCreUser ;
      private DateTime[] P00RQ4_A942UserUpdDate ;
      private bool[] P00RQ4_n942UserUpdDate ;
      private string[] P00RQ4_A943UserUpdUser ;
      private bool[] P00RQ4_n943UserUpdUser ;
      private string[] P00RQ4_A40UserName ;
      private string[] P00RQ4_A358UserAutTypeName ;
      private string[] P00RQ4_A437UserNameSpace ;
      private string aP7_UserAppScopes ;
      private GXBaseCollection<SdtErrorSDT> aP8_Errors ;
      /// <summary>
      /// Provider for the GAM store; it holds no cursors, so nothing in S111 runs through it.
      /// </summary>
      private IDataStoreProvider pr_gam ;
      private GXBaseCollection<SdtErrorSDT> AV16Errors ;
      private SdtApplicationSDT AV11Application ;
      private SdtCacheRepository AV14CacheRepository ;
      private SdtCacheRepository_Authentication AV13AuthenticationType ;
      private SdtErrorSDT AV15Error ;
      private SdtGAMGeneralSettingSDT AV17GAMGeneralSettingSDT ;
      private SdtUserSDT AV22User ;
      private SdtGAMApplicationValidScopes_SDT AV32GAMApplicationValidScopes_SDT ;
   }

   /// <summary>
   /// SQL for the default store. getCursors returns the cursors in the order S111 addresses them.
   /// Indexes 0 to 2 are reads (key match, scope property, user row), and indexes 3 and 4 are
   /// updates of User.
   /// </summary>
   public class gamauthenticationloginapikey__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new UpdateCursor(def[3])
         ,new UpdateCursor(def[4])
       };
     }

     /// <summary>
     /// Shared by all instances and built once, on the first cursorDefinitions call that finds def
     /// null.
     /// </summary>
     private static CursorDef[] def;
     private void cursorDefinitions( )
     {
       if ( def == null )
       {
          Object[] prmP00RQ2;
          // Each parameter entry gives a name, SQL type, size and scale, and the values passed to
          // execute bind in this order. The GUID is a Char of size 40, and the hashed key is a
          // VarChar of size 400 compared with the stored UserAppApiKey column.
          prmP00RQ2 = new Object[] {
          new Object[] {"@AV28UserGUID",SqlDbType.Char,40,0} ,
          new Object[] {"@AV14CacheRepository__Id",SqlDbType.Decimal,9,0} ,
          new Object[] {"@AV11Application__Id",SqlDbType.Decimal,15,0} ,
          new Object[] {"@AV23UserAppApiKey",SqlDbType.VarChar,400,0}
          } ;
          Object[] prmP00RQ3;
          prmP00RQ3 = new Object[] {
          new Object[] {"@AV28UserGUID",SqlDbType.Char,40,0} ,
          new Object[] {"@AV14CacheRepository__Id",SqlDbType.Decimal,9,0} ,
          new Object[] {"@AV11Application__Id",SqlDbType.Decimal,15,0}
          } ;
          Object[] prmP00RQ4;
          prmP00RQ4 = new Object[] {
          new Object[] {"@AV28UserGUID",SqlDbType.Char,40,0}
          } ;
          Object[] prmP00RQ5;
          prmP00RQ5 = new Object[] {
          new Object[] {"@UserDataReqCompleteKey",SqlDbType.VarChar,40,0} ,
          new Object[] {"@AV27UserDataReqCompleteKey",SqlDbType.VarChar,40,0} ,
          new Object[] {"@AV26UserDataReqComplete",SqlDbType.Bit,4,0} ,
          new Object[] {"@UserBlkLastDate",SqlDbType.DateTime,8,5} ,
          new Object[] {"@AV25UserBlkLastDate",SqlDbType.DateTime,8,5} ,
          new Object[] {"@AV29UserIsBlk",SqlDbType.Bit,4,0} ,
          new Object[] {"@AV28UserGUID",SqlDbType.Char,40,0}
          } ;
          // The four values S111 passes line up with these four entries: the block date's null
          // indicator sits in the slot named after the column, followed by the date, the block
          // flag and the GUID.
          Object[] prmP00RQ6;
          prmP00RQ6 = new Object[] {
          new Object[] {"@UserBlkLastDate",SqlDbType.DateTime,8,5} ,
          new Object[] {"@AV25UserBlkLastDate",SqlDbType.DateTime,8,5} ,
          new Object[] {"@AV29UserIsBlk",SqlDbType.Bit,4,0} ,
          new Object[] {"@AV28UserGUID",SqlDbType.Char,40,0}
          } ;
          // SELECTs read WITH (NOLOCK), so they don't wait on other transactions' locks and can
          // see their uncommitted rows. P00RQ2 matches all four keys, P00RQ3 fixes the property id
          // to 'apikey', and P00RQ4 reads 47 User columns by GUID. P00RQ6 sets only the block date
          // and block flag for one GUID.
          def= new CursorDef[] {
              new CursorDef("P00RQ2", "SELECT [UserAppApiKeyStatus], [UserAppApiKey], [UserAppAppId], [RepId], [UserGUID], [UserAppApiKeyExpirationDate] FROM [UserApp] WITH (NOLOCK) WHERE ([UserGUID] = @AV28UserGUID) AND ([RepId] = @AV14CacheRepository__Id) AND ([UserAppAppId] = @AV11Application__Id) AND ([UserAppApiKey] = @AV23UserAppApiKey ) ORDER BY [UserGUID], [RepId], [UserAppAppId] ",false, GxErrorMask.GX_NOMASK, false, this,prmP00RQ2,10, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00RQ3", "SELECT [UserAppPropToken], [UserAppPropId], [UserAppAppId], [RepId], [UserGUID], [UserAppPropValue] FROM [UserAppProp] WITH (NOLOCK) WHERE ([UserGUID] = @AV28UserGUID) AND ([RepId] = @AV14CacheRepository__Id) AND ([UserAppAppId] = @AV11Application__Id) AND ([UserAppPropId] = ('apikey')) ORDER BY [UserGUID], [RepId], [UserAppAppId] ",false, GxErrorMask.GX_NOMASK, false, this,prmP00RQ3,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00RQ4", "SELECT [UserGUID], [UserIsAct], [UserIsBlk], [UserBlkLastDate], [UserEMail], [UserExtId], [UserFirstName], [UserLastName], [UserBirthday], [UserGender], [UserURLImage], [UserURLProf], [UserPhone], [UserAddress], [UserAddress2], [UserCity], [UserState], [CountryId], [UserPostCode], [UserLngId], [UserTimeZone], [UserNotRcvInf], [UserActDate], [UserNotChgPwd], [UserChgPwdNexLog], [UserPwdNevExp], [UserRecPwdKeyDailyNumber], [UserRecPwdKeyMonthNumber], [UserRecPwdKeyLastDate], [UserDateLastChgPwd], [UserDateLastAuth], [UserIsDlt], [UserEnableTwoFactorAuth], [UserOTPNumberLocked], [UserOTPLastLockedDate], [UserOTPDailyNumberCodes], [UserOTPLastDateRequestCode], [UserOTPFailedAttempts], [UserTOTPEnable], [UserIsDevice], [UserCreDate], [UserCreUser], [UserUpdDate], [UserUpdUser], [UserName], [UserAutTypeName], [UserNameSpace] FROM [User] WITH (NOLOCK) WHERE [UserGUID] = @AV28UserGUID ORDER BY [UserGUID] ",true, GxErrorMask.GX_NOMASK, true, this,prmP00RQ4,1, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00RQ5", "UPDATE [User] SET [UserDataReqCompleteKey]=@UserDataReqCompleteKey, [UserDataReqComplete]=@AV26UserDataReqComplete, [UserBlkLastDate]=@UserBlkLastDate, [UserIsBlk]=@AV29UserIsBlk  WHERE [UserGUID] = @AV28UserGUID",GxErrorMask.GX_NOMASK,prmP00RQ5)
             ,new CursorDef("P00RQ6", "UPDATE [User] SET [UserBlkLastDate]=@UserBlkLastDate, [UserIsBlk]=@AV29UserIsBlk  WHERE [UserGUID] = @AV28UserGUID",GxErrorMask.GX_NOMASK,prmP00RQ6)
          };
       }
    }

    /// <summary>
    /// Copies the current row into buf for the given cursor index. Column ordinals start at 1, and
    /// for each nullable column a wasNull read on the same ordinal follows the value read. The
    /// UPDATE cursors 3 and 4 have no case because they return no rows.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // P00RQ2 row: status, key, application id, repository id, GUID read as 40 characters,
             // then expiration date. Status, key and date each get a null flag.
             case 0 :
                ((short[]) buf[0])[0] = rslt.getShort(1);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((string[]) buf[2])[0] = rslt.getVarchar(2);
                ((bool[]) buf[3])[0] = rslt.wasNull(2);
                ((long[]) buf[4])[0] = rslt.getLong(3);
                ((int[]) buf[5])[0] = rslt.getInt(4);
                ((string[]) buf[6])[0] = rslt.getString(5, 40);
                ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(6);
                ((bool[]) buf[8])[0] = rslt.wasNull(6);
                return;
             // P00RQ3 row: token read as 50 characters, property id and GUID as 40, then the
             // property value and its null flag. Only the value is used, as the scopes.
             case 1 :
                ((string[]) buf[0])[0] = rslt.getString(1, 50);
                ((string[]) buf[1])[0] = rslt.getString(2, 40);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                ((int[]) buf[3])[0] = rslt.getInt(4);
                ((string[]) buf[4])[0] = rslt.getString(5, 40);
                ((string[]) buf[5])[0] = rslt.getVarchar(6);
                ((bool[]) buf[6])[0] = rslt.wasNull(6);
                return;
             // P00RQ4 row: ordinals 1 to 47 map to buf[0] to buf[79]. Non-nullable columns such as
             // UserIsAct (2) and UserIsBlk (3) take one slot; nullable ones take two. Example:
             // UserBlkLastDate at ordinal 4 fills buf[3] and its null flag buf[4], and the
             // birthday at ordinal 9 is read as a date rather than a date-time.
             case 2 :
                ((string[]) buf[0])[0] = rslt.getString(1, 40);
                ((bool[]) buf[1])[0] = rslt.getBool(2);
                ((bool[]) buf[2])[0] = rslt.getBool(3);
                ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
                ((bool[]) buf[4])[0] = rslt.wasNull(4);
                ((string[]) buf[5])[0] = rslt.getString(5, 100);
                ((string[]) buf[6])[0] = rslt.getString(6, 40);
                ((bool[]) buf[7])[0] = rslt.wasNull(6);
                ((string[]) buf[8])[0] = rslt.getString(7, 100);
                ((bool[]) buf[9])[0] = rslt.wasNull(7);
                ((string[]) buf[10])[0] = rslt.getString(8, 100);
                ((bool[]) buf[11])[0] = rslt.wasNull(8);
                ((DateTime[]) buf[12])[0] = rslt.getGXDate(9);
                ((bool[]) buf[13])[0] = rslt.wasNull(9);
                ((string[]) buf[14])[0] = rslt.getString(10, 1);
                ((string[]) buf[15])[0] = rslt.getVarchar(11);
                ((bool[]) buf[16])[0] = rslt.wasNull(11);
                ((string[]) buf[17])[0] = rslt.getVarchar(12);
                ((bool[]) buf[18])[0] = rslt.wasNull(12);
                ((string[]) buf[19])[0] = rslt.getVarchar(13);
                ((bool[]) buf[20])[0] = rslt.wasNull(13);
                ((string[]) buf[21])[0] = rslt.getVarchar(14);
                ((bool[]) buf[22])[0] = rslt.wasNull(14);
                ((string[]) buf[23])[0] = rslt.getVarchar(15);
                ((bool[]) buf[24])[0] = rslt.wasNull(15);
                ((string[]) buf[25])[0] = rslt.getVarchar(16);
                ((bool[]) buf[26])[0] = rslt.wasNull(16);
                ((string[]) buf[27])[0] = rslt.getVarchar(17);
                ((bool[]) buf[28])[0] = rslt.wasNull(17);
                ((string[]) buf[29])[0] = rslt.getString(18, 6);
                ((bool[]) buf[30])[0] = rslt.wasNull(18);
                ((string[]) buf[31])[0] = rslt.getVarchar(19);
                ((bool[]) buf[32])[0] = rslt.wasNull(19);
                ((string[]) buf[33])[0] = rslt.getString(20, 10);
                ((bool[]) buf[34])[0] = rslt.wasNull(20);
                ((string[]) buf[35])[0] = rslt.getVarchar(21);
                ((bool[]) buf[36])[0] = rslt.wasNull(21);
                ((bool[]) buf[37])[0] = rslt.getBool(22);
                ((DateTime[]) buf[38])[0] = rslt.getGXDateTime(23);
                ((bool[]) buf[39])[0] = rslt.wasNull(23);
                ((bool[]) buf[40])[0] = rslt.getBool(24);
                ((bool[]) buf[41])[0] = rslt.getBool(25);
                ((bool[]) buf[42])[0] = rslt.getBool(26);
                ((short[]) buf[43])[0] = rslt.getShort(27);
                ((bool[]) buf[44])[0] = rslt.wasNull(27);
                ((short[]) buf[45])[0] = rslt.getShort(28);
                ((bool[]) buf[46])[0] = rslt.wasNull(28);
                ((DateTime[]) buf[47])[0] = rslt.getGXDateTime(29);
                ((bool[]) buf[48])[0] = rslt.wasNull(29);
                ((DateTime[]) buf[49])[0] = rslt.getGXDateTime(30);
                ((bool[]) buf[50])[0] = rslt.wasNull(30);
                ((DateTime[]) buf[51])[0] = rslt.getGXDateTime(31);
                ((bool[]) buf[52])[0] = rslt.wasNull(31);
                ((bool[]) buf[53])[0] = rslt.getBool(32);
                ((bool[]) buf[54])[0] = rslt.getBool(33);
                ((bool[]) buf[55])[0] = rslt.wasNull(33);
                ((short[]) buf[56])[0] = rslt.getShort(34);
                ((bool[]) buf[57])[0] = rslt.wasNull(34);
                ((DateTime[]) buf[58])[0] = rslt.getGXDateTime(35);
                ((bool[]) buf[59])[0] = rslt.wasNull(35);
                ((short[]) buf[60])[0] = rslt.getShort(36);
                ((bool[]) buf[61])[0] = rslt.wasNull(36);
                ((DateTime[]) buf[62])[0] = rslt.getGXDateTime(37);
                ((bool[]) buf[63])[0] = rslt.wasNull(37);
                ((short[]) buf[64])[0] = rslt.getShort(38);
                ((bool[]) buf[65])[0] = rslt.wasNull(38);
                ((bool[]) buf[66])[0] = rslt.getBool(39);
                ((bool[]) buf[67])[0] = rslt.wasNull(39);
                ((bool[]) buf[68])[0] = rslt.getBool(40);
                ((DateTime[]) buf[69])[0] = rslt.getGXDateTime(41);
                ((bool[]) buf[70])[0] = rslt.wasNull(41);
                ((string[]) buf[71])[0] = rslt.getString(42, 40);
                ((bool[]) buf[72])[0] = rslt.wasNull(42);
                ((DateTime[]) buf[73])[0] = rslt.getGXDateTime(43);
                ((bool[]) buf[74])[0] = rslt.wasNull(43);
                ((string[]) buf[75])[0] = rslt.getString(44, 40);
                ((bool[]) buf[76])[0] = rslt.wasNull(44);
                ((string[]) buf[77])[0] = rslt.getVarchar(45);
                ((string[]) buf[78])[0] = rslt.getString(46, 40);
                ((string[]) buf[79])[0] = rslt.getString(47, 40);
                return;
       }
    }

 }

 /// <summary>
 /// Helper for the GAM store with no cursors. getCursors returns an empty array, matching the empty
 /// buffer list pr_gam is built with.
 /// </summary>
 public class gamauthenticationloginapikey__gam : DataStoreHelperBase, IDataStoreHelper
 {
    public ICursor[] getCursors( )
    {
      cursorDefinitions();
      return new Cursor[] {
     };
   }

   /// <summary>
   /// Built once on first use, like the default helper's definitions, but always empty.
   /// </summary>
   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
     if ( def == null )
     {
        def= new CursorDef[] {
         };
     }
  }
}
}
