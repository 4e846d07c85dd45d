/*
 * Carries out user administration requests against the security repository. The caller passes a
 * mode ("Insert", "Update", "Delete" or "Display") and a user record, and gets back a list of
 * errors. Each public entry point stores its arguments in instance fields and calls initialize
 * before executePrivate. executePrivate loads the cached repository and its connection, branches
 * on the mode, and uses S111 to check the request and copy it onto a stored user business
 * component. It then saves the user, its repository link and its role membership, fires event
 * subscriptions, and revokes or refreshes sessions through S121 and S131. Every exit, early ones
 * included, goes through cleanup.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.GXCursor;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Data.GXProcedure;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API
{
	#pragma warning disable 162
	/// <summary>
	/// All working state is held in instance fields, so each run depends on initialize having just
	/// created them. initialize allocates the repository cache, the business components, the error
	/// collections and the cursor provider pr_default; executePrivate dereferences these without
	/// null checks.
	/// </summary>
	public class userapi : GXProcedure
   {
      /// <summary>
      /// Standalone construction: creates a context of its own, loads the data stores into it and
      /// sets IsMain, so cleanup later closes this context's connections.
      /// </summary>
      public userapi( )
	  {
		 context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
		dsGAM = context.GetDataStore("GAM");
		dsDefault = context.GetDataStore("Default");
		IsMain = true ;
		context.SetDefaultTheme("Modern");
	  }

      /// <summary>
      /// Construction for a call from another program: shares the caller's context and leaves
      /// IsMain false, so cleanup does not close connections that belong to the caller.
      /// </summary>
      public userapi( IGxContext context )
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
      /// Synchronous entry point. The errors handed back are read from the field after
      /// executePrivate, not kept from the collection created here. executePrivate can replace
      /// AV47Errors with the list returned by the repository connection call or by the password
      /// policy check.
      /// </summary>
      public void execute( string aP0_APIMode ,
                           SdtUserSDT aP1_User ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV10APIMode = aP0_APIMode;
         this.AV12User = aP1_User;
         this.AV47Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         // initialize has to come before executePrivate because it creates every object that
         // executePrivate reads or fills; without it the repository cache and the business
         // components would be null.
         initialize();
         executePrivate();
         aP2_Errors=this.AV47Errors;
      }

      /// <summary>
      /// Same flow as execute, but the error list is returned as well as being stored in the
      /// aP2_Errors field.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_APIMode ,
                                                                       SdtUserSDT aP1_User )
      {
         this.AV10APIMode = aP0_APIMode;
         this.AV12User = aP1_User;
         this.AV47Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP2_Errors=this.AV47Errors;
         return AV47Errors ;
      }

      /// <summary>
      /// Queued variant. A new userapi with its own context gets the mode, the user and a fresh
      /// error list, copies the caller's submit configuration and is initialized here.
      /// executePrivate then runs on the .NET thread pool with the current culture propagated, and
      /// this method returns without waiting for it.
      /// </summary>
      public void executeSubmit( string aP0_APIMode ,
                                 SdtUserSDT aP1_User ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         userapi objuserapi;
         objuserapi = new userapi();
         objuserapi.AV10APIMode = aP0_APIMode;
         objuserapi.AV12User = aP1_User;
         objuserapi.AV47Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         // Copies the caller's configuration into the worker's own context before initialize
         // builds the session, cursor provider and other objects from that context.
         objuserapi.context.SetSubmitInitialConfig(context);
         objuserapi.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objuserapi);
         aP2_Errors=this.AV47Errors;
      }

      /// <summary>
      /// Thread-pool callback. It runs executePrivate on the instance passed as state, writes any
      /// exception to the event log and then throws it again.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
             ((userapi)stateInfo).executePrivate();
         }
         catch ( Exception e )
         { 
             GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", e);
             throw e;
         }
      }

      /// <summary>
      /// Builds the trace JSON of the request user without its password. The password is saved,
      /// blanked, the JSON is produced, and the password is put back. Hashing and the policy check
      /// rely on AV12User.Password, so it must be restored. Example: password "s3cret" gives JSON
      /// with an empty password, and afterwards AV12User.Password is "s3cret" again.
      /// </summary>
      private string UserJsonForTrace( )
      {
         string passwordForTrace = AV12User.gxTpr_Password;
         AV12User.gxTpr_Password = "";
         string userJson = AV12User.ToJSonString(false, true);
         AV12User.gxTpr_Password = passwordForTrace;
         return userJson;
      }

      /// <summary>
      /// Main flow: load the repository, pick the branch for the mode, then merge any
      /// business-component messages, trace and clean up. The errors accumulate in AV47Errors. Most
      /// later steps run only while that list is empty, so the first failing check usually stops
      /// further writes.
      /// </summary>
      private void executePrivate( )
      {
         /* GeneXus formulas */
         /* Execute user subroutine: GAMRepository.Metodos.GAM RepositoryGetConnection */
         new gamgetrepositoryconnection(context ).execute( ref  AV14CacheRepository, out  AV11CacheConnectionCli, out  AV47Errors) ;
         // A failed repository load returns at once and skips the trace and the final message
         // merge.
         if ( AV47Errors.Count > 0 )
         {
            cleanup();
            if (true) return;
         }
         // Per-call flags start false. AV9StatusBC stays false unless a business-component call
         // succeeds, and the merge at the end appends AV8Messages whenever it is false, including
         // for paths that never made such a call.
         AV9StatusBC = false;
         AV67LogoutUserSessions = false;
         AV76IsAutoRegisteredUser = false;
         // Tracing is on when Enabletracing is positive; each trace line goes to
         // context.StatusMessage.
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+UserAPI ====== START ---") ;
            context.StatusMessage( "GAMTrace-Parm1:"+AV10APIMode) ;
            context.StatusMessage( "GAMTrace-Parm2:"+UserJsonForTrace()) ;
            context.StatusMessage( "GAMTrace-&CacheRepository:"+AV14CacheRepository.ToJSonString(false, true)) ;
         }
         if ( StringUtil.StrCmp(AV10APIMode, "Insert") == 0 )
         {
            // A GUID that is empty or only spaces (RTrim makes both compare equal to "") gets a
            // newly generated one; a supplied GUID is kept.
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV12User.gxTpr_Guid), "") == 0 )
            {
               /* Execute user subroutine: GAM Generate Guid */
               GXt_char1 = "";
               new gamgenerateguid(context ).execute(  out GXt_char1) ;
               AV12User.gxTpr_Guid = GXt_char1;
            }
            AV13UserBC.gxTpr_Userguid = AV12User.gxTpr_Guid;
            // The authentication type name is trimmed and lower-cased, and an empty result falls
            // back to the repository default. Example: " LOCAL " becomes "local".
            AV13UserBC.gxTpr_Userauttypename = StringUtil.Lower( StringUtil.Trim( AV12User.gxTpr_Authenticationtypename));
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV13UserBC.gxTpr_Userauttypename), "") == 0 )
            {
               AV13UserBC.gxTpr_Userauttypename = AV14CacheRepository.gxTpr_Defaultauthenticationtypename;
            }
            AV53ValidAuthType = false;
            // Linear search, with a 1-based Item index, for a repository authentication entry
            // whose trimmed Name equals the chosen type; the first match ends the loop. With no
            // match, code 35 is added and AV27AuthenticationType keeps the empty entry from
            // initialize.
            AV93GXV1 = 1;
            while ( AV93GXV1 <= AV14CacheRepository.gxTpr_Authentications.Count )
            {
               AV46RepAuthenticationType = ((SdtCacheRepository_Authentication)AV14CacheRepository.gxTpr_Authentications.Item(AV93GXV1));
               if ( ( StringUtil.StrCmp(StringUtil.Trim( AV46RepAuthenticationType.gxTpr_Name), AV13UserBC.gxTpr_Userauttypename) == 0 ) )
               {
                  AV53ValidAuthType = true;
                  if (true) break;
               }
               AV93GXV1 = (int)(AV93GXV1+1);
            }
            if ( AV53ValidAuthType )
            {
               // The matched entry is kept because its Name is passed to the email-uniqueness
               // lookup further down.
               AV27AuthenticationType = AV46RepAuthenticationType;
            }
            else
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 35;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV47Errors.Add(AV15Error, 0);
            }
            if ( AV47Errors.Count == 0 )
            {
               if ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "email") == 0 )
               {
                  if ( StringUtil.StrCmp(StringUtil.RTrim( AV12User.gxTpr_Email), "") == 0 )
                  {
                     AV12User.gxTpr_Email = AV12User.gxTpr_Name;
                  }
                  if ( StringUtil.StrCmp(StringUtil.RTrim( AV12User.gxTpr_Name), "") == 0 )
                  {
                     AV12User.gxTpr_Name = AV12User.gxTpr_Email;
                  }
               }
               // Email is mandatory and must be unused when the repository requires unique emails
               // or identifies users by "email" or "namema". An empty email adds code 63 and
               // returns at once. An email already held under this authentication type adds code
               // 78; the device check below still runs, but every step gated on an empty error
               // list is skipped.
               if ( AV14CacheRepository.gxTpr_Useremailisunique || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "email") == 0 ) || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "namema") == 0 ) )
               {
                  if ( StringUtil.StrCmp(StringUtil.RTrim( AV12User.gxTpr_Email), "") == 0 )
                  {
                     AV15Error = new SdtErrorSDT(context);
                     AV15Error.gxTpr_Code = 63;
                     AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                     AV47Errors.Add(AV15Error, 0);
                     cleanup();
                     if (true) return;
                  }
                  new gamexistuseremail(context ).execute(  AV14CacheRepository,  AV27AuthenticationType.gxTpr_Name,  AV12User.gxTpr_Email, out  AV35UserGUID, out  AV40Exist) ;
                  if ( AV40Exist )
                  {
                     AV15Error = new SdtErrorSDT(context);
                     AV15Error.gxTpr_Code = 78;
                     AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                     AV47Errors.Add(AV15Error, 0);
                  }
               }
               GXt_boolean2 = AV80isFromDevice;
               // Gets the OAuth token and whether the request comes from a device. The flag goes
               // through GXt_boolean2 and is copied back into AV80isFromDevice.
               new gamaccessfromdevice(context ).execute( out  AV81OauthToken, out  GXt_char3, out  GXt_boolean2) ;
               AV80isFromDevice = GXt_boolean2;
               if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-&isFromDevice:"+StringUtil.BoolToStr( AV80isFromDevice)) ;
               }
               if ( AV80isFromDevice )
               {
                  if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-&OauthToken:"+AV81OauthToken) ;
                  }
                  // Reads the current session in "READ" mode with type 3 so its user can be
                  // inspected.
                  AV70SessionPar.gxTpr_Mode = "READ";
                  AV70SessionPar.gxTpr_Type = 3;
                  new gamsessionapiread(context ).execute(  AV14CacheRepository,  AV70SessionPar, out  AV69Session, out  AV72ErrorsSes) ;
                  if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-&Session:"+AV69Session.ToJSonString(false, true)) ;
                  }
                  // An insert becomes an upgrade of an existing record only when the session read
                  // returns no errors and its user is marked auto-registered. The session user's
                  // GUID replaces the one set above, the stored record is loaded with "Display",
                  // and Userisdevice is cleared so the saved record no longer carries that flag.
                  // If the load fails, its messages are appended to the errors.
                  if ( AV72ErrorsSes.Count == 0 )
                  {
                     if ( AV69Session.gxTpr_User.gxTpr_Isautoregistereduser )
                     {
                        AV76IsAutoRegisteredUser = true;
                        // AV12User.Guid still holds the request or generated GUID; it is
                        // overwritten from AV13UserBC only after a successful save.
                        AV13UserBC.gxTpr_Userguid = AV69Session.gxTpr_User.gxTpr_Guid;
                        if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                        {
                           context.StatusMessage( "GAMTrace-AutoRegistered User GUID:"+StringUtil.Trim( AV69Session.gxTpr_User.gxTpr_Guid)) ;
                        }
                        /* Execute user subroutine: GAMUser Get */
                        GXt_char1 = "Display";
                        new userbc(context ).execute(  ref AV13UserBC, ref  GXt_char1, ref  AV8Messages, out  AV73StatusBCSes) ;
                        AV13UserBC.gxTpr_Userisdevice = false;
                        if ( ! AV73StatusBCSes )
                        {
                           new gamconcaterrorsmessagesbc(context ).execute( ref  AV47Errors,  AV8Messages) ;
                        }
                     }
                  }
               }
               if ( AV47Errors.Count == 0 )
               {
                  /* Execute user subroutine: Process Attributes */
                  S111 ();
                  // The returnInSub checks after each S-routine call return early and run cleanup
                  // whenever that flag is set.
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
               }
               if ( AV47Errors.Count == 0 )
               {
                  // Looks up an existing login for the username under the chosen type. The type
                  // travels by ref and may be changed by the callee, so it is copied back
                  // afterwards. An empty error list from this lookup adds code 49, and nothing is
                  // saved.
                  GXt_char1 = AV13UserBC.gxTpr_Userauttypename;
                  new gamgetusergivenlogin(context ).execute( AV14CacheRepository, AV11CacheConnectionCli, true, ref GXt_char1,  AV13UserBC.gxTpr_Username, out  AV28CacheAuthenticationType, out  AV57UserLog, out  AV61ErrorsLogin) ;
                  AV13UserBC.gxTpr_Userauttypename = GXt_char1;
                  if ( AV61ErrorsLogin.Count == 0 )
                  {
                     AV15Error = new SdtErrorSDT(context);
                     AV15Error.gxTpr_Code = 49;
                     AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                     AV47Errors.Add(AV15Error, 0);
                  }
                  else
                  {
                     // Only the first error returned by the lookup is looked at, because both
                     // branches end in break. Code 8 lets the save go ahead. Any other code clears
                     // AV47Errors and leaves just that error. Example: [8, x] leads to a save,
                     // while [x] leaves the errors as [x].
                     AV94GXV2 = 1;
                     while ( AV94GXV2 <= AV61ErrorsLogin.Count )
                     {
                        AV62ErrorLogin = ((SdtErrorSDT)AV61ErrorsLogin.Item(AV94GXV2));
                        if ( AV62ErrorLogin.gxTpr_Code == 8 )
                        {
                           // The password policy is checked only for "local" users when the
                           // repository requires a password. Otherwise AV58ErrorsSecPol keeps the
                           // empty collection from initialize, so the check that follows passes.
                           if ( StringUtil.StrCmp(StringUtil.Trim( AV13UserBC.gxTpr_Userauttypename), "local") == 0 )
                           {
                              if ( AV14CacheRepository.gxTpr_Requiredpassword )
                              {
                                 // A request security policy of 0 means the repository default.
                                 // Example: request 0 and default 4 give policy 4; request 7 gives
                                 // 7.
                                 if ( 0 == AV12User.gxTpr_Securitypolicyid )
                                 {
                                    AV59SecurityPolicyId = AV14CacheRepository.gxTpr_Defaultsecuritypolicyid;
                                 }
                                 else
                                 {
                                    AV59SecurityPolicyId = AV12User.gxTpr_Securitypolicyid;
                                 }
                                 // The policy check receives DateTime.MinValue as its date
                                 // argument and the GUID of the user found by the login lookup.
                                 AV65Now = (DateTime)(DateTime.MinValue);
                                 new gamvalidpasswordpolicy(context ).execute(  AV14CacheRepository,  AV59SecurityPolicyId,  AV57UserLog.gxTpr_Guid,  AV65Now,  AV12User.gxTpr_Password,  "", out  AV58ErrorsSecPol) ;
                              }
                           }
                           // With no policy errors the user is saved. Otherwise the else branch
                           // replaces AV47Errors with the policy errors, and the insert ends.
                           if ( AV58ErrorsSecPol.Count == 0 )
                           {
                              if ( StringUtil.StrCmp(StringUtil.Trim( AV13UserBC.gxTpr_Userauttypename), "local") == 0 )
                              {
                                 /* Execute user subroutine: Get Encrypted Pwd */
                                 GXt_char1 = "";
                                 // For "local" users the stored password is a hash of the trimmed
                                 // GUID followed by the trimmed password, and the algorithm
                                 // identifier is stored with it. Example: GUID "g1" and password
                                 // "pw " hash the input "g1pw". The GUID is part of that input, so
                                 // the hash has to be computed after the auto-registered GUID
                                 // swap. Other authentication types store an empty password.
                                 new gamhash(context ).execute( "sh5", StringUtil.Trim( AV13UserBC.gxTpr_Userguid)+StringUtil.Trim( AV12User.gxTpr_Password), out  GXt_char1) ;
                                 AV13UserBC.gxTpr_Userpwd = GXt_char1;
                                 AV13UserBC.gxTpr_Userpwdencryption = "sh5";
                              }
                              else
                              {
                                 AV13UserBC.gxTpr_Userpwd = "";
                              }
                              // An auto-registered user already has a record, so it is updated;
                              // anyone else is inserted. Either call sets AV9StatusBC.
                              if ( AV76IsAutoRegisteredUser )
                              {
                                 /* Execute user subroutine: GAMUser Update */
                                 GXt_char1 = "Update";
                                 new userbc(context ).execute(  ref AV13UserBC, ref  GXt_char1, ref  AV8Messages, out  AV9StatusBC) ;
                              }
                              else
                              {
                                 GXt_char3 = "Insert";
                                 new userbc(context ).execute(  ref AV13UserBC, ref  GXt_char3, ref  AV8Messages, out  AV9StatusBC) ;
                              }
                              // After a successful save the request object reports the user as
                              // enabled and carries the final GUID back to the caller.
                              if ( AV9StatusBC )
                              {
                                 AV12User.gxTpr_Isenabledinrepository = true;
                                 AV12User.gxTpr_Guid = AV13UserBC.gxTpr_Userguid;
                                 // Auto-registered path: the existing repository link is loaded.
                                 // Its security policy and main role are overwritten only by
                                 // nonzero request values, and the link is saved. A nonzero
                                 // default role also gets a membership row. Then S121 revokes
                                 // grants and finishes the user's sessions, and gamdeletesession
                                 // removes the current session.
                                 if ( AV76IsAutoRegisteredUser )
                                 {
                                    AV16UserRepBC.gxTpr_Userguid = AV13UserBC.gxTpr_Userguid;
                                    AV16UserRepBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
                                    GXt_char3 = "Display";
                                    new userrepositorybc(context ).execute(  ref AV16UserRepBC, ref  GXt_char3, ref  AV8Messages, out  AV9StatusBC) ;
                                    if ( ! ( 0 == AV12User.gxTpr_Securitypolicyid ) )
                                    {
                                       AV16UserRepBC.gxTpr_Userrepsecpolid = AV12User.gxTpr_Securitypolicyid;
                                    }
                                    if ( ! ( 0 == AV12User.gxTpr_Defaultroleid ) )
                                    {
                                       AV16UserRepBC.gxTpr_Userrepmainroleid = AV12User.gxTpr_Defaultroleid;
                                    }
                                    GXt_char3 = "Update";
                                    new userrepositorybc(context ).execute(  ref AV16UserRepBC, ref  GXt_char3, ref  AV8Messages, out  AV9StatusBC) ;
                                    if ( ! ( 0 == AV12User.gxTpr_Defaultroleid ) )
                                    {
                                       /* Insert the first user-role link */
                                       AV34UserMemRoleBC.gxTpr_Userguid = AV13UserBC.gxTpr_Userguid;
                                       AV34UserMemRoleBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
                                       AV34UserMemRoleBC.gxTpr_Usermemroleroleid = AV12User.gxTpr_Defaultroleid;
                                       GXt_char3 = "Insert";
                                       new usermemrolebc(context ).execute(  ref AV34UserMemRoleBC, ref  GXt_char3, ref  AV8Messages, out  AV71StatusBCRole) ;
                                    }
                                    /* Execute user subroutine: Sessions Action */
                                    S121 ();
                                    if ( returnInSub )
                                    {
                                       cleanup();
                                       if (true) return;
                                    }
                                    new gamdeletesession(context ).execute(  AV14CacheRepository) ;
                                 }
                                 else
                                 {
                                    // New-user path: a repository link is inserted, with the
                                    // security policy and main role taken only from nonzero
                                    // request values. The membership for a nonzero default role is
                                    // inserted only when that link insert succeeds.
                                    AV16UserRepBC.gxTpr_Userguid = AV13UserBC.gxTpr_Userguid;
                                    AV16UserRepBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
                                    if ( ! ( 0 == AV12User.gxTpr_Securitypolicyid ) )
                                    {
                                       AV16UserRepBC.gxTpr_Userrepsecpolid = AV12User.gxTpr_Securitypolicyid;
                                    }
                                    if ( ! ( 0 == AV12User.gxTpr_Defaultroleid ) )
                                    {
                                       AV16UserRepBC.gxTpr_Userrepmainroleid = AV12User.gxTpr_Defaultroleid;
                                    }
                                    GXt_char3 = "Insert";
                                    new userrepositorybc(context ).execute(  ref AV16UserRepBC, ref  GXt_char3, ref  AV8Messages, out  AV9StatusBC) ;
                                    if ( AV9StatusBC )
                                    {
                                       if ( ! ( 0 == AV12User.gxTpr_Defaultroleid ) )
                                       {
                                          /* Insert the first user-role link */
                                          AV34UserMemRoleBC.gxTpr_Userguid = AV13UserBC.gxTpr_Userguid;
                                          AV34UserMemRoleBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
                                          AV34UserMemRoleBC.gxTpr_Usermemroleroleid = AV12User.gxTpr_Defaultroleid;
                                          GXt_char3 = "Insert";
                                          new usermemrolebc(context ).execute(  ref AV34UserMemRoleBC, ref  GXt_char3, ref  AV8Messages, out  AV71StatusBCRole) ;
                                       }
                                    }
                                 }
                                 // Event payloads: "user-insert" carries the user JSON.
                                 // "user-updateroles" carries a JSON list of GUIDs and fires only
                                 // when a nonzero default role was requested and the membership
                                 // insert reported success in AV71StatusBCRole.
                                 if ( AV47Errors.Count == 0 )
                                 {
                                    /* Fire the user-insert event to execute any registered subscription to event */
                                    AV85ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
                                    AV85ExecuteEventSubscriptions_IN.gxTpr_Event = "user-insert";
                                    AV85ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV12User.ToJSonString(false, true);
                                    new executeeventsubscriptions(context ).execute( AV14CacheRepository,  AV85ExecuteEventSubscriptions_IN, out  AV88EventOutput, out  AV86isEventOK) ;
                                    if ( ( 0 != AV12User.gxTpr_Defaultroleid ) && AV71StatusBCRole )
                                    {
                                       AV87Users.Add(AV12User.gxTpr_Guid, 0);
                                       AV85ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
                                       AV85ExecuteEventSubscriptions_IN.gxTpr_Event = "user-updateroles";
                                       AV85ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV87Users.ToJSonString(false);
                                       new executeeventsubscriptions(context ).execute( AV14CacheRepository,  AV85ExecuteEventSubscriptions_IN, out  AV88EventOutput, out  AV86isEventOK) ;
                                    }
                                 }
                              }
                           }
                           else
                           {
                              AV47Errors = AV58ErrorsSecPol;
                           }
                           if (true) break;
                        }
                        else
                        {
                           AV47Errors.Clear();
                           AV15Error = new SdtErrorSDT(context);
                           AV15Error = ((SdtErrorSDT)(AV62ErrorLogin));
                           AV47Errors.Add(AV15Error, 0);
                           if (true) break;
                        }
                        AV94GXV2 = (int)(AV94GXV2+1);
                     }
                  }
               }
            }
         }
         else if ( StringUtil.StrCmp(AV10APIMode, "Update") == 0 )
         {
            // Update starts by loading the stored user by GUID. If that fails, AV9StatusBC is
            // false and the stored messages are merged into the errors at the end.
            AV13UserBC.gxTpr_Userguid = AV12User.gxTpr_Guid;
            GXt_char3 = "Display";
            new userbc(context ).execute(  ref AV13UserBC, ref  GXt_char3, ref  AV8Messages, out  AV9StatusBC) ;
            if ( AV9StatusBC )
            {
               // Only users in the repository's namespace may be updated, and never the anonymous
               // user or a record flagged as a device user. Anything else gets code 8.
               if ( ( StringUtil.StrCmp(AV13UserBC.gxTpr_Usernamespace, AV14CacheRepository.gxTpr_Namespace) == 0 ) && ( StringUtil.StrCmp(AV12User.gxTpr_Guid, AV14CacheRepository.gxTpr_Anonymoususerguid) != 0 ) && ! AV13UserBC.gxTpr_Userisdevice )
               {
                  // A rename is detected by comparing the stored username with the trimmed,
                  // lower-cased request name. Example: stored "ann" and request " Ann " match, so
                  // no lookup happens and the request name becomes "ann". On a mismatch the new
                  // name is looked up, and a different, non-blank GUID holding it adds code 49 and
                  // returns.
                  if ( StringUtil.StrCmp(StringUtil.Trim( AV13UserBC.gxTpr_Username), StringUtil.Lower( StringUtil.Trim( AV12User.gxTpr_Name))) != 0 )
                  {
                     GXt_char3 = AV13UserBC.gxTpr_Userauttypename;
                     new gamgetusergivenlogin(context ).execute( AV14CacheRepository, AV11CacheConnectionCli, true, ref GXt_char3,  AV12User.gxTpr_Name, out  AV28CacheAuthenticationType, out  AV57UserLog, out  AV61ErrorsLogin) ;
                     AV13UserBC.gxTpr_Userauttypename = GXt_char3;
                     if ( ( StringUtil.StrCmp(AV13UserBC.gxTpr_Userguid, AV57UserLog.gxTpr_Guid) != 0 ) && ( StringUtil.StrCmp(StringUtil.RTrim( AV57UserLog.gxTpr_Guid), "") != 0 ) )
                     {
                        AV15Error = new SdtErrorSDT(context);
                        AV15Error.gxTpr_Code = 49;
                        AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                        AV47Errors.Add(AV15Error, 0);
                        cleanup();
                        if (true) return;
                     }
                     // The new name is stored exactly as given in the request; this path neither
                     // trims nor lower-cases it.
                     AV13UserBC.gxTpr_Username = AV12User.gxTpr_Name;
                  }
                  else
                  {
                     AV12User.gxTpr_Name = AV13UserBC.gxTpr_Username;
                  }
                  // The same email requirement as for insert. The existence lookup runs only when
                  // the email changes, comparing the stored value with the trimmed, lower-cased
                  // request, and a match on the user's own GUID is not a conflict.
                  if ( AV14CacheRepository.gxTpr_Useremailisunique || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "email") == 0 ) || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useridentification, "namema") == 0 ) )
                  {
                     if ( StringUtil.StrCmp(StringUtil.RTrim( AV12User.gxTpr_Email), "") == 0 )
                     {
                        AV15Error = new SdtErrorSDT(context);
                        AV15Error.gxTpr_Code = 63;
                        AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                        AV47Errors.Add(AV15Error, 0);
                        cleanup();
                        if (true) return;
                     }
                     if ( StringUtil.StrCmp(StringUtil.Trim( AV13UserBC.gxTpr_Useremail), StringUtil.Lower( StringUtil.Trim( AV12User.gxTpr_Email))) != 0 )
                     {
                        new gamexistuseremail(context ).execute(  AV14CacheRepository,  AV13UserBC.gxTpr_Userauttypename,  AV12User.gxTpr_Email, out  AV35UserGUID, out  AV40Exist) ;
                        if ( AV40Exist && ( StringUtil.StrCmp(AV13UserBC.gxTpr_Userguid, AV35UserGUID) != 0 ) )
                        {
                           AV15Error = new SdtErrorSDT(context);
                           AV15Error.gxTpr_Code = 78;
                           AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                           AV47Errors.Add(AV15Error, 0);
                        }
                     }
                  }
                  // The stored authentication type is written back into the request, so Update
                  // never changes it and the event payload shows the stored type.
                  AV12User.gxTpr_Authenticationtypename = AV13UserBC.gxTpr_Userauttypename;
                  S111 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
                  if ( AV47Errors.Count == 0 )
                  {
                     /* Execute user subroutine: GAMUser Update */
                     GXt_char3 = "Update";
                     // Saves the user. The repository link is then read with its status in
                     // AV74StatusBCRep, which leaves AV9StatusBC reflecting only the user save for
                     // the final message merge.
                     new userbc(context ).execute(  ref AV13UserBC, ref  GXt_char3, ref  AV8Messages, out  AV9StatusBC) ;
                     if ( AV9StatusBC )
                     {
                        bool isMainRoleChanged = false;
                        AV16UserRepBC.gxTpr_Userguid = AV12User.gxTpr_Guid;
                        AV16UserRepBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
                        GXt_char3 = "Display";
                        new userrepositorybc(context ).execute(  ref AV16UserRepBC, ref  GXt_char3, ref  AV8Messages, out  AV74StatusBCRep) ;
                        if ( AV74StatusBCRep )
                        {
                           AV75isChangeSecPolRole = false;
                           // Security policy and main role are compared with the request values
                           // directly, 0 included. The link is saved only if either one differs,
                           // and a membership row is inserted only when the main role changed.
                           // Example: stored role 3 and request 3 means no save; request 5 saves
                           // the link and inserts a membership for 5.
                           if ( ! ( AV16UserRepBC.gxTpr_Userrepsecpolid == AV12User.gxTpr_Securitypolicyid ) )
                           {
                              AV16UserRepBC.gxTpr_Userrepsecpolid = AV12User.gxTpr_Securitypolicyid;
                              AV75isChangeSecPolRole = true;
                           }
                           if ( ! ( AV16UserRepBC.gxTpr_Userrepmainroleid == AV12User.gxTpr_Defaultroleid ) )
                           {
                              AV16UserRepBC.gxTpr_Userrepmainroleid = AV12User.gxTpr_Defaultroleid;
                              AV75isChangeSecPolRole = true;
                              isMainRoleChanged = true;
                           }
                           if ( AV75isChangeSecPolRole )
                           {
                              GXt_char3 = "Update";
                              new userrepositorybc(context ).execute(  ref AV16UserRepBC, ref  GXt_char3, ref  AV8Messages, out  AV74StatusBCRep) ;
                              if ( isMainRoleChanged )
                              {
                                 /* Insert the first user-role link */
                                 AV34UserMemRoleBC.gxTpr_Userguid = AV12User.gxTpr_Guid;
                                 AV34UserMemRoleBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
                                 AV34UserMemRoleBC.gxTpr_Usermemroleroleid = AV12User.gxTpr_Defaultroleid;
                                 GXt_char3 = "Insert";
                                 new usermemrolebc(context ).execute(  ref AV34UserMemRoleBC, ref  GXt_char3, ref  AV8Messages, out  AV71StatusBCRole) ;
                              }
                           }
                           // AV67LogoutUserSessions is set only by S111, when a user goes from
                           // unblocked to blocked. In that case S121 revokes grants and ends the
                           // user's sessions. Otherwise the user's sessions are marked for reload,
                           // and S131 refreshes the current web session if it belongs to this
                           // user.
                           AV12User.gxTpr_Isenabledinrepository = true;
                           if ( AV67LogoutUserSessions )
                           {
                              /* Execute user subroutine: Kill User Sessions */
                              S121 ();
                              if ( returnInSub )
                              {
                                 cleanup();
                                 if (true) return;
                              }
                           }
                           else
                           {
                              new gamsetusersessionasreload(context ).execute(  AV14CacheRepository,  AV12User.gxTpr_Guid) ;
                              /* Execute user subroutine: Reload User Session */
                              S131 ();
                              if ( returnInSub )
                              {
                                 cleanup();
                                 if (true) return;
                              }
                           }
                        }
                        else
                        {
                           // No link between the user and this repository means the user is
                           // reported as not enabled in it; the user save itself still stands.
                           AV12User.gxTpr_Isenabledinrepository = false;
                        }
                        if ( AV47Errors.Count == 0 )
                        {
                           /* Fire the user-update event to execute any registered subscription to event */
                           AV85ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
                           AV85ExecuteEventSubscriptions_IN.gxTpr_Event = "user-update";
                           AV85ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV12User.ToJSonString(false, true);
                           new executeeventsubscriptions(context ).execute( AV14CacheRepository,  AV85ExecuteEventSubscriptions_IN, out  AV88EventOutput, out  AV86isEventOK) ;
                           // This checks whether the requested main role differed from the one
                           // stored on the link. The role event also needs a nonzero role and a membership row
                           // that was inserted.
                           if ( isMainRoleChanged )
                           {
                              if ( ( 0 != AV12User.gxTpr_Defaultroleid ) && AV71StatusBCRole )
                              {
                                 AV87Users.Add(AV12User.gxTpr_Guid, 0);
                                 AV85ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
                                 AV85ExecuteEventSubscriptions_IN.gxTpr_Event = "user-updateroles";
                                 AV85ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV87Users.ToJSonString(false);
                                 new executeeventsubscriptions(context ).execute( AV14CacheRepository,  AV85ExecuteEventSubscriptions_IN, out  AV88EventOutput, out  AV86isEventOK) ;
                              }
                           }
                        }
                     }
                  }
               }
               else
               {
                  AV15Error = new SdtErrorSDT(context);
                  AV15Error.gxTpr_Code = 8;
                  AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                  AV47Errors.Add(AV15Error, 0);
               }
            }
         }
         else if ( StringUtil.StrCmp(AV10APIMode, "Delete") == 0 )
         {
            // Delete is a soft delete: Userisdlt is set and the record is saved with "Update". The
            // namespace and anonymous-user checks apply, but unlike Update there is no device-user
            // check.
            AV13UserBC.gxTpr_Userguid = AV12User.gxTpr_Guid;
            GXt_char3 = "Display";
            new userbc(context ).execute(  ref AV13UserBC, ref  GXt_char3, ref  AV8Messages, out  AV9StatusBC) ;
            if ( AV9StatusBC )
            {
               if ( ( StringUtil.StrCmp(AV13UserBC.gxTpr_Usernamespace, AV14CacheRepository.gxTpr_Namespace) == 0 ) && ( StringUtil.StrCmp(AV12User.gxTpr_Guid, AV14CacheRepository.gxTpr_Anonymoususerguid) != 0 ) )
               {
                  AV13UserBC.gxTpr_Userisdlt = true;
                  GXt_char3 = "Update";
                  new userbc(context ).execute(  ref AV13UserBC, ref  GXt_char3, ref  AV8Messages, out  AV9StatusBC) ;
                  if ( AV9StatusBC )
                  {
                     if ( AV47Errors.Count == 0 )
                     {
                        /* Fire the user-delete event to execute any registered subscription to event */
                        AV85ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
                        AV85ExecuteEventSubscriptions_IN.gxTpr_Event = "user-delete";
                        AV85ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV12User.ToJSonString(false, true);
                        new executeeventsubscriptions(context ).execute( AV14CacheRepository,  AV85ExecuteEventSubscriptions_IN, out  AV88EventOutput, out  AV86isEventOK) ;
                     }
                     // After the soft delete, grants are revoked and sessions finished for the
                     // deleted user, whether or not the event fired.
                     S121 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        if (true) return;
                     }
                  }
               }
               else
               {
                  AV15Error = new SdtErrorSDT(context);
                  AV15Error.gxTpr_Code = 8;
                  AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                  AV47Errors.Add(AV15Error, 0);
               }
            }
         }
         else if ( StringUtil.StrCmp(AV10APIMode, "Display") == 0 )
         {
            // Display loads the stored user and, only when it is in the repository's namespace,
            // copies its profile, status and audit fields into the request object. No assignment
            // here copies the password.
            AV13UserBC.gxTpr_Userguid = AV12User.gxTpr_Guid;
            GXt_char3 = "Display";
            new userbc(context ).execute(  ref AV13UserBC, ref  GXt_char3, ref  AV8Messages, out  AV9StatusBC) ;
            if ( AV9StatusBC )
            {
               if ( StringUtil.StrCmp(AV13UserBC.gxTpr_Usernamespace, AV14CacheRepository.gxTpr_Namespace) == 0 )
               {
                  AV12User.gxTpr_Guid = AV13UserBC.gxTpr_Userguid;
                  AV12User.gxTpr_Namespace = AV13UserBC.gxTpr_Usernamespace;
                  AV12User.gxTpr_Authenticationtypename = AV13UserBC.gxTpr_Userauttypename;
                  AV12User.gxTpr_Name = AV13UserBC.gxTpr_Username;
                  AV12User.gxTpr_Login = AV13UserBC.gxTpr_Userlogin;
                  AV12User.gxTpr_Externalid = AV13UserBC.gxTpr_Userextid;
                  AV12User.gxTpr_Email = AV13UserBC.gxTpr_Useremail;
                  AV12User.gxTpr_Firstname = AV13UserBC.gxTpr_Userfirstname;
                  AV12User.gxTpr_Lastname = AV13UserBC.gxTpr_Userlastname;
                  AV12User.gxTpr_Birthday = AV13UserBC.gxTpr_Userbirthday;
                  AV12User.gxTpr_Gender = AV13UserBC.gxTpr_Usergender;
                  AV12User.gxTpr_Urlimage = AV13UserBC.gxTpr_Userurlimage;
                  AV12User.gxTpr_Urlprofile = AV13UserBC.gxTpr_Userurlprof;
                  AV12User.gxTpr_Phone = AV13UserBC.gxTpr_Userphone;
                  AV12User.gxTpr_Address = AV13UserBC.gxTpr_Useraddress;
                  AV12User.gxTpr_Address2 = AV13UserBC.gxTpr_Useraddress2;
                  AV12User.gxTpr_City = AV13UserBC.gxTpr_Usercity;
                  AV12User.gxTpr_State = AV13UserBC.gxTpr_Userstate;
                  AV12User.gxTpr_Postcode = AV13UserBC.gxTpr_Userpostcode;
                  AV12User.gxTpr_Language = AV13UserBC.gxTpr_Userlng;
                  AV12User.gxTpr_Timezone = AV13UserBC.gxTpr_Usertimezone;
                  AV12User.gxTpr_Dontreceiveinformation = AV13UserBC.gxTpr_Usernotrcvinf;
                  AV12User.gxTpr_Isblocked = AV13UserBC.gxTpr_Userisblk;
                  AV12User.gxTpr_Lastblockeddate = AV13UserBC.gxTpr_Userblklastdate;
                  AV12User.gxTpr_Isactive = AV13UserBC.gxTpr_Userisact;
                  AV12User.gxTpr_Activationdate = AV13UserBC.gxTpr_Useractdate;
                  AV12User.gxTpr_Cannotchangepassword = AV13UserBC.gxTpr_Usernotchgpwd;
                  AV12User.gxTpr_Mustchangepassword = AV13UserBC.gxTpr_Userchgpwdnexlog;
                  AV12User.gxTpr_Passwordneverexpires = AV13UserBC.gxTpr_Userpwdnevexp;
                  AV12User.gxTpr_Datelastchangepassword = AV13UserBC.gxTpr_Userdatelastchgpwd;
                  AV12User.gxTpr_Datelastauthentication = AV13UserBC.gxTpr_Userdatelastauth;
                  AV12User.gxTpr_Isdeleted = AV13UserBC.gxTpr_Userisdlt;
                  AV12User.gxTpr_Isautoregistereduser = AV13UserBC.gxTpr_Userisdevice;
                  AV12User.gxTpr_Datecreated = AV13UserBC.gxTpr_Usercredate;
                  AV12User.gxTpr_Usercreated = AV13UserBC.gxTpr_Usercreuser;
                  AV12User.gxTpr_Dateupdated = AV13UserBC.gxTpr_Userupddate;
                  AV12User.gxTpr_Userupdated = AV13UserBC.gxTpr_Userupduser;
                  // Found flag for the repository-link query: 0 before reading, 1 once a row is
                  // read.
                  AV95GXLvl438 = 0;
                  /* Using cursor P002B2 */
                  pr_default.execute(0, new Object[] {AV13UserBC.gxTpr_Userguid, AV14CacheRepository.gxTpr_Id});
                  while ( (pr_default.getStatus(0) != 101) )
                  {
                     A286UserGUID = P002B2_A286UserGUID[0];
                     A1RepId = P002B2_A1RepId[0];
                     A60UserRepSecPolId = P002B2_A60UserRepSecPolId[0];
                     n60UserRepSecPolId = P002B2_n60UserRepSecPolId[0];
                     A503UserRepMainRoleId = P002B2_A503UserRepMainRoleId[0];
                     n503UserRepMainRoleId = P002B2_n503UserRepMainRoleId[0];
                     AV95GXLvl438 = 1;
                     AV12User.gxTpr_Securitypolicyid = A60UserRepSecPolId;
                     AV12User.gxTpr_Defaultroleid = A503UserRepMainRoleId;
                     AV12User.gxTpr_Isenabledinrepository = true;
                     if (true) break;
                  }
                  // The cursor is closed before the found flag is tested, whether or not a row was
                  // read.
                  pr_default.close(0);
                  if ( AV95GXLvl438 == 0 )
                  {
                     AV12User.gxTpr_Isenabledinrepository = false;
                  }
                  // Stored attributes are appended to the request's attribute list, so attributes
                  // the caller already sent stay ahead of the stored ones. A multi-valued
                  // attribute copies its Value and every multivalue entry.
                  AV96GXV3 = 1;
                  while ( AV96GXV3 <= AV13UserBC.gxTpr_Attribute.Count )
                  {
                     AV41UserAttBC = ((SdtUser_Attribute)AV13UserBC.gxTpr_Attribute.Item(AV96GXV3));
                     AV19Attribute = new SdtUserAttributeSDT(context);
                     AV19Attribute.gxTpr_Id = AV41UserAttBC.gxTpr_Userattid;
                     AV19Attribute.gxTpr_Ismultivalue = AV41UserAttBC.gxTpr_Userattismv;
                     AV19Attribute.gxTpr_Value = AV41UserAttBC.gxTpr_Userattval;
                     if ( AV19Attribute.gxTpr_Ismultivalue )
                     {
                        AV97GXV4 = 1;
                        while ( AV97GXV4 <= AV41UserAttBC.gxTpr_Multivalue.Count )
                        {
                           AV42UserAttMVBC = ((SdtUser_Attribute_MultiValue)AV41UserAttBC.gxTpr_Multivalue.Item(AV97GXV4));
                           AV60AttributeMV = new SdtUserAttributeSDT_MultiValue(context);
                           AV60AttributeMV.gxTpr_Id = AV42UserAttMVBC.gxTpr_Userattmvid;
                           AV60AttributeMV.gxTpr_Value = AV42UserAttMVBC.gxTpr_Userattmvval;
                           AV19Attribute.gxTpr_Multivalues.Add(AV60AttributeMV, 0);
                           AV97GXV4 = (int)(AV97GXV4+1);
                        }
                     }
                     AV12User.gxTpr_Attributes.Add(AV19Attribute, 0);
                     AV96GXV3 = (int)(AV96GXV3+1);
                  }
               }
               else
               {
                  AV15Error = new SdtErrorSDT(context);
                  AV15Error.gxTpr_Code = 8;
                  AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                  AV47Errors.Add(AV15Error, 0);
               }
            }
         }
         else
         {
            // Any mode other than the four handled adds code 48. No business-component call runs,
            // so the final merge also appends AV8Messages.
            AV15Error = new SdtErrorSDT(context);
            AV15Error.gxTpr_Code = 48;
            AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
            AV47Errors.Add(AV15Error, 0);
         }
         // Merges the business-component messages into the error list whenever the last user or
         // repository status left in AV9StatusBC is false.
         if ( ! AV9StatusBC )
         {
            new gamconcaterrorsmessagesbc(context ).execute( ref  AV47Errors,  AV8Messages) ;
         }
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            // The end trace serializes the user through UserJsonForTrace, so the password stays
            // out of it here as well.
            context.StatusMessage( "GAMTrace-&User..:"+UserJsonForTrace()) ;
            context.StatusMessage( "GAMTrace-&Errors:"+AV47Errors.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-==-UserAPI ====== END !!!") ;
         }
         /* Close cursors if necessary */
         cleanup();
      }

      /// <summary>
      /// Validates the request and copies it onto AV13UserBC. It only adds errors and never stops
      /// early, so one request can collect several. Insert sets defaults and identity fields.
      /// Update handles activation, blocking and the external ID. Both modes then check email
      /// syntax and the profile fields the repository requires, and rebuild the attribute list.
      /// </summary>
      protected void S111( )
      {
         /* 'PROCESSATTRIBUTES' Routine */
         if ( StringUtil.StrCmp(AV10APIMode, "Insert") == 0 )
         {
            /* Load values */
            AV13UserBC.gxTpr_Usernamespace = AV14CacheRepository.gxTpr_Namespace;
            // The username is the lower-cased, trimmed request name. Empty gives code 118. A
            // length below the minimum gives code 27, with the minimum formatted into the message.
            // Example: minimum 5 and name "Bob" give "bob", length 3, so the message gets
            // Str(5,2,0) = " 5", left-trimmed to "5".
            AV13UserBC.gxTpr_Username = StringUtil.Trim( StringUtil.Lower( AV12User.gxTpr_Name));
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV13UserBC.gxTpr_Username), "") == 0 )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 118;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV47Errors.Add(AV15Error, 0);
            }
            else
            {
               if ( StringUtil.Len( AV13UserBC.gxTpr_Username) < AV14CacheRepository.gxTpr_Minimumamountcharactersinlogin )
               {
                  AV15Error = new SdtErrorSDT(context);
                  AV15Error.gxTpr_Code = 27;
                  AV15Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code), StringUtil.LTrim( StringUtil.Str( (decimal)(AV14CacheRepository.gxTpr_Minimumamountcharactersinlogin), 2, 0)), "", "", "", "", "", "", "", "");
                  AV47Errors.Add(AV15Error, 0);
               }
            }
            // A new user starts not deleted and inactive, with no recovery key, its last password
            // change set to now, and MinValue for its last authentication and activation date.
            AV13UserBC.gxTpr_Userisdlt = false;
            AV13UserBC.gxTpr_Userrecpwdkey = "";
            AV13UserBC.gxTpr_Userdatelastchgpwd = DateTimeUtil.Now( context);
            AV13UserBC.gxTpr_Userdatelastauth = (DateTime)(DateTime.MinValue);
            AV13UserBC.gxTpr_Userisact = false;
            AV13UserBC.gxTpr_Useractdate = (DateTime)(DateTime.MinValue);
            // The repository activation method sets the starting state. "A" activates at once with
            // no key. "D" leaves the user inactive with no key. "U" leaves the user inactive with
            // a generated key. Any other value adds code 84.
            if ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useractivationmethod, "A") == 0 )
            {
               AV13UserBC.gxTpr_Userisact = true;
               AV13UserBC.gxTpr_Useractkey = "";
            }
            else if ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useractivationmethod, "D") == 0 )
            {
               AV13UserBC.gxTpr_Useractkey = "";
            }
            else if ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useractivationmethod, "U") == 0 )
            {
               GXt_char3 = "";
               new gamgenerateuserkey(context ).execute( AV14CacheRepository, out  GXt_char3) ;
               AV13UserBC.gxTpr_Useractkey = GXt_char3;
            }
            else
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 84;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV47Errors.Add(AV15Error, 0);
            }
            if ( ! AV12User.gxTpr_Isblocked )
            {
               AV12User.gxTpr_Isblocked = false;
            }
            // The blocked flag comes from the request and the last block date is reset to
            // MinValue.
            AV13UserBC.gxTpr_Userisblk = AV12User.gxTpr_Isblocked;
            AV13UserBC.gxTpr_Userblklastdate = (DateTime)(DateTime.MinValue);
            /* Check unique external ID */
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12User.gxTpr_Externalid)) && ( StringUtil.StrCmp(StringUtil.Trim( AV12User.gxTpr_Externalid), "0") != 0 ) )
            {
               new gamexistuserexternalid(context ).execute(  AV14CacheRepository,  AV13UserBC.gxTpr_Userauttypename,  AV12User.gxTpr_Externalid, out  AV35UserGUID, out  AV40Exist) ;
               if ( AV40Exist )
               {
                  AV15Error = new SdtErrorSDT(context);
                  AV15Error.gxTpr_Code = 125;
                  AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                  AV47Errors.Add(AV15Error, 0);
               }
               else
               {
                  AV13UserBC.gxTpr_Userextid = AV12User.gxTpr_Externalid;
               }
            }
            else
            {
               AV13UserBC.gxTpr_Userextid = "";
            }
         }
         else if ( StringUtil.StrCmp(AV10APIMode, "Update") == 0 )
         {
            // Activation only goes from inactive to active, and only under method "D" or "U" when
            // the request asks for active; the activation date becomes now. A request to
            // deactivate leaves the stored flag as it was.
            if ( ! AV13UserBC.gxTpr_Userisact )
            {
               if ( AV12User.gxTpr_Isactive )
               {
                  if ( ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useractivationmethod, "D") == 0 ) || ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Useractivationmethod, "U") == 0 ) )
                  {
                     AV13UserBC.gxTpr_Userisact = true;
                     AV13UserBC.gxTpr_Useractdate = DateTimeUtil.Now( context);
                  }
               }
            }
            // A user who is newly blocked is set blocked with the block date reset, and sessions
            // are marked for logout. In every other case the stored flag follows the request,
            // which lets Update unblock a user.
            if ( ! AV13UserBC.gxTpr_Userisblk && AV12User.gxTpr_Isblocked )
            {
               AV13UserBC.gxTpr_Userisblk = true;
               AV13UserBC.gxTpr_Userblklastdate = (DateTime)(DateTime.MinValue);
               AV67LogoutUserSessions = true;
            }
            else
            {
               AV13UserBC.gxTpr_Userisblk = AV12User.gxTpr_Isblocked;
               if ( ! AV13UserBC.gxTpr_Userisblk )
               {
                  AV13UserBC.gxTpr_Userisblk = false;
               }
            }
            // On Update the minimum-length rule is applied only to "local" users, using the
            // username the Update branch has already settled.
            if ( ( StringUtil.StrCmp(StringUtil.Trim( AV13UserBC.gxTpr_Userauttypename), "local") == 0 ) && ( StringUtil.Len( AV13UserBC.gxTpr_Username) < AV14CacheRepository.gxTpr_Minimumamountcharactersinlogin ) )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 27;
               AV15Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code), StringUtil.LTrim( StringUtil.Str( (decimal)(AV14CacheRepository.gxTpr_Minimumamountcharactersinlogin), 2, 0)), "", "", "", "", "", "", "", "");
               AV47Errors.Add(AV15Error, 0);
            }
            /* Check external ID */
            if ( StringUtil.StrCmp(AV13UserBC.gxTpr_Userextid, AV12User.gxTpr_Externalid) != 0 )
            {
               /* Check unique external ID */
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12User.gxTpr_Externalid)) && ( StringUtil.StrCmp(StringUtil.Trim( AV12User.gxTpr_Externalid), "0") != 0 ) )
               {
                  new gamexistuserexternalid(context ).execute(  AV14CacheRepository,  AV13UserBC.gxTpr_Userauttypename,  AV12User.gxTpr_Externalid, out  AV35UserGUID, out  AV40Exist) ;
                  if ( AV40Exist && ( StringUtil.StrCmp(AV13UserBC.gxTpr_Userguid, AV35UserGUID) != 0 ) )
                  {
                     AV15Error = new SdtErrorSDT(context);
                     AV15Error.gxTpr_Code = 125;
                     AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                     AV47Errors.Add(AV15Error, 0);
                  }
                  else
                  {
                     AV13UserBC.gxTpr_Userextid = AV12User.gxTpr_Externalid;
                  }
               }
               else
               {
                  AV13UserBC.gxTpr_Userextid = "";
               }
            }
         }
         // Email syntax is checked in every mode that reaches here. The value travels by ref, so
         // the validator may rewrite it, and its errors are appended to the main list before the
         // email is copied.
         GXt_char3 = AV12User.gxTpr_Email;
         new gamvalidemailsyntax(context ).execute( ref  GXt_char3, out  AV79Errors2) ;
         AV12User.gxTpr_Email = GXt_char3;
         new gamconcaterrors(context ).execute( ref  AV47Errors,  AV79Errors2) ;
         AV13UserBC.gxTpr_Useremail = AV12User.gxTpr_Email;
         AV13UserBC.gxTpr_Userfirstname = AV12User.gxTpr_Firstname;
         // Each required-field check adds its own code when the repository flag is set and the
         // trimmed value is empty. All the checks run, so several codes can be reported together.
         if ( AV14CacheRepository.gxTpr_Requiredfirstname )
         {
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV13UserBC.gxTpr_Userfirstname), "") == 0 )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 65;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV47Errors.Add(AV15Error, 0);
            }
         }
         AV13UserBC.gxTpr_Userlastname = AV12User.gxTpr_Lastname;
         if ( AV14CacheRepository.gxTpr_Requiredlastname )
         {
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV13UserBC.gxTpr_Userlastname), "") == 0 )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 66;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV47Errors.Add(AV15Error, 0);
            }
         }
         AV13UserBC.gxTpr_Userbirthday = AV12User.gxTpr_Birthday;
         if ( AV14CacheRepository.gxTpr_Requiredbirthday )
         {
            // A birthday counts as missing when it equals DateTime.MinValue.
            if ( DateTime.MinValue == AV13UserBC.gxTpr_Userbirthday )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 67;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV47Errors.Add(AV15Error, 0);
            }
         }
         AV13UserBC.gxTpr_Usergender = AV12User.gxTpr_Gender;
         // When gender is required, both an empty value and "N" fail. When it is not required, an
         // empty value is stored as "N".
         if ( AV14CacheRepository.gxTpr_Requiredgender )
         {
            if ( ( StringUtil.StrCmp(StringUtil.RTrim( AV13UserBC.gxTpr_Usergender), "") == 0 ) || ( StringUtil.StrCmp(AV13UserBC.gxTpr_Usergender, "N") == 0 ) )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 67;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV47Errors.Add(AV15Error, 0);
            }
         }
         else
         {
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV13UserBC.gxTpr_Usergender), "") == 0 )
            {
               AV13UserBC.gxTpr_Usergender = "N";
            }
         }
         // The photo check reads the Userphoto already on the business component. Nothing here
         // copies a photo from the request, so on Update it sees the stored photo.
         if ( AV14CacheRepository.gxTpr_Requiredphoto )
         {
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV13UserBC.gxTpr_Userphoto), "") == 0 )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 77;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV47Errors.Add(AV15Error, 0);
            }
         }
         AV13UserBC.gxTpr_Userurlimage = AV12User.gxTpr_Urlimage;
         AV13UserBC.gxTpr_Userurlprof = AV12User.gxTpr_Urlprofile;
         AV13UserBC.gxTpr_Userphone = AV12User.gxTpr_Phone;
         if ( AV14CacheRepository.gxTpr_Requiredphone )
         {
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV13UserBC.gxTpr_Userphone), "") == 0 )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 69;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV47Errors.Add(AV15Error, 0);
            }
         }
         AV13UserBC.gxTpr_Useraddress = AV12User.gxTpr_Address;
         if ( AV14CacheRepository.gxTpr_Requiredaddress )
         {
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV13UserBC.gxTpr_Useraddress), "") == 0 )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 70;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV47Errors.Add(AV15Error, 0);
            }
         }
         AV13UserBC.gxTpr_Useraddress2 = AV12User.gxTpr_Address2;
         AV13UserBC.gxTpr_Usercity = AV12User.gxTpr_City;
         if ( AV14CacheRepository.gxTpr_Requiredcity )
         {
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV13UserBC.gxTpr_Usercity), "") == 0 )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 71;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV47Errors.Add(AV15Error, 0);
            }
         }
         AV13UserBC.gxTpr_Userstate = AV12User.gxTpr_State;
         if ( AV14CacheRepository.gxTpr_Requiredstate )
         {
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV13UserBC.gxTpr_Userstate), "") == 0 )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 72;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV47Errors.Add(AV15Error, 0);
            }
         }
         AV13UserBC.gxTpr_Userpostcode = AV12User.gxTpr_Postcode;
         if ( AV14CacheRepository.gxTpr_Requiredpostcode )
         {
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV13UserBC.gxTpr_Userpostcode), "") == 0 )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 74;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV47Errors.Add(AV15Error, 0);
            }
         }
         AV13UserBC.gxTpr_Userlng = AV12User.gxTpr_Language;
         if ( AV14CacheRepository.gxTpr_Requiredlanguage )
         {
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV13UserBC.gxTpr_Userlng), "") == 0 )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 75;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV47Errors.Add(AV15Error, 0);
            }
         }
         AV13UserBC.gxTpr_Usertimezone = AV12User.gxTpr_Timezone;
         if ( AV14CacheRepository.gxTpr_Requiredtimezone )
         {
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV13UserBC.gxTpr_Usertimezone), "") == 0 )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 76;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV47Errors.Add(AV15Error, 0);
            }
         }
         AV13UserBC.gxTpr_Usernotrcvinf = AV12User.gxTpr_Dontreceiveinformation;
         if ( ! AV13UserBC.gxTpr_Usernotrcvinf )
         {
            AV13UserBC.gxTpr_Usernotrcvinf = false;
         }
         AV13UserBC.gxTpr_Usernotchgpwd = AV12User.gxTpr_Cannotchangepassword;
         if ( ! AV13UserBC.gxTpr_Usernotchgpwd )
         {
            AV13UserBC.gxTpr_Usernotchgpwd = false;
         }
         AV13UserBC.gxTpr_Userchgpwdnexlog = AV12User.gxTpr_Mustchangepassword;
         if ( ! AV13UserBC.gxTpr_Userchgpwdnexlog )
         {
            AV13UserBC.gxTpr_Userchgpwdnexlog = false;
         }
         AV13UserBC.gxTpr_Userpwdnevexp = AV12User.gxTpr_Passwordneverexpires;
         if ( ! AV13UserBC.gxTpr_Userpwdnevexp )
         {
            AV13UserBC.gxTpr_Userpwdnevexp = false;
         }
         /* Process attributes */
         AV13UserBC.gxTpr_Attribute.Clear();
         AV98GXV5 = 1;
         while ( AV98GXV5 <= AV12User.gxTpr_Attributes.Count )
         {
            AV19Attribute = ((SdtUserAttributeSDT)AV12User.gxTpr_Attributes.Item(AV98GXV5));
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV19Attribute.gxTpr_Id)) )
            {
               AV41UserAttBC = new SdtUser_Attribute(context);
               AV41UserAttBC.gxTpr_Userattid = StringUtil.Trim( AV19Attribute.gxTpr_Id);
               AV41UserAttBC.gxTpr_Userattismv = AV19Attribute.gxTpr_Ismultivalue;
               if ( AV19Attribute.gxTpr_Ismultivalue )
               {
                  AV99GXV6 = 1;
                  while ( AV99GXV6 <= AV19Attribute.gxTpr_Multivalues.Count )
                  {
                     AV60AttributeMV = ((SdtUserAttributeSDT_MultiValue)AV19Attribute.gxTpr_Multivalues.Item(AV99GXV6));
                     AV42UserAttMVBC = new SdtUser_Attribute_MultiValue(context);
                     AV42UserAttMVBC.gxTpr_Userattmvid = AV60AttributeMV.gxTpr_Id;
                     AV42UserAttMVBC.gxTpr_Userattmvval = AV60AttributeMV.gxTpr_Value;
                     AV41UserAttBC.gxTpr_Multivalue.Add(AV42UserAttMVBC, 0);
                     AV99GXV6 = (int)(AV99GXV6+1);
                  }
               }
               else
               {
                  AV41UserAttBC.gxTpr_Userattval = AV19Attribute.gxTpr_Value;
               }
               AV13UserBC.gxTpr_Attribute.Add(AV41UserAttBC, 0);
            }
            AV98GXV5 = (int)(AV98GXV5+1);
         }
      }

      /// <summary>
      /// Revokes grants and then finishes sessions for the GUID on AV13UserBC, which is the saved
      /// user, including the session GUID in the auto-registered case.
      /// </summary>
      protected void S121( )
      {
         /* 'SESSIONSACTION' Routine */
         /* Execute user subroutine: GAMUser Revoke Sessions */
         new gamrevokeusergrants(context ).execute(  AV14CacheRepository,  AV13UserBC.gxTpr_Userguid) ;
         new finishusersessions(context ).execute(  AV14CacheRepository,  AV13UserBC.gxTpr_Userguid) ;
      }

      /// <summary>
      /// Reads the "GAMSession" JSON from the web session. If it is present and belongs to the user
      /// being updated, Lastaccessdb is reset to DateTime.MinValue and the session is written back.
      /// An empty value or another user's session is left untouched.
      /// </summary>
      protected void S131( )
      {
         /* 'RELOADUSERSESSION' Routine */
         /* Execute user subroutine: GAMSession Get */
         AV89String = AV78WebSession.Get("GAMSession");
         AV69Session = new SdtSessionSDT(context);
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV89String)) )
         {
            AV69Session.FromJSonString(AV89String, null);
            if ( StringUtil.StrCmp(AV69Session.gxTpr_User.gxTpr_Guid, AV12User.gxTpr_Guid) == 0 )
            {
               AV90DateNull = (DateTime)(DateTime.MinValue);
               AV69Session.gxTpr_Lastaccessdb = AV90DateNull;
               AV78WebSession.Set("GAMSession", AV69Session.ToJSonString(false, true));
            }
         }
      }

      /// <summary>
      /// Runs on every exit of executePrivate. Connections are closed only for a standalone
      /// instance (IsMain), and exitApplication follows in both cases.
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
      /// Creates every object the flow uses, so each run starts with empty collections and fresh
      /// business components. AV47Errors is not created here; the entry points set it beforehand.
      /// </summary>
      public override void initialize( )
      {
         AV14CacheRepository = new SdtCacheRepository(context);
         AV11CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV13UserBC = new SdtUser(context);
         AV46RepAuthenticationType = new SdtCacheRepository_Authentication(context);
         AV27AuthenticationType = new SdtCacheRepository_Authentication(context);
         AV15Error = new SdtErrorSDT(context);
         AV35UserGUID = "";
         AV81OauthToken = "";
         AV70SessionPar = new SdtAPISessionParSDT(context);
         AV69Session = new SdtSessionSDT(context);
         AV72ErrorsSes = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         AV8Messages = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
         AV28CacheAuthenticationType = new SdtCacheRepository_Authentication(context);
         AV57UserLog = new SdtUserSDT(context);
         AV61ErrorsLogin = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         AV62ErrorLogin = new SdtErrorSDT(context);
         AV65Now = (DateTime)(DateTime.MinValue);
         A52UserDateLastChgPwd = (DateTime)(DateTime.MinValue);
         AV58ErrorsSecPol = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         A51UserPwd = "";
         GXt_char1 = "";
         AV16UserRepBC = new SdtUserRepository(context);
         AV34UserMemRoleBC = new SdtUserMemRole(context);
         AV85ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
         AV88EventOutput = "";
         AV87Users = new GxSimpleCollection<string>();
         scmdbuf = "";
         P002B2_A286UserGUID = new string[] {""} ;
         P002B2_A1RepId = new int[1] ;
         P002B2_A60UserRepSecPolId = new int[1] ;
         P002B2_n60UserRepSecPolId = new bool[] {false} ;
         P002B2_A503UserRepMainRoleId = new long[1] ;
         P002B2_n503UserRepMainRoleId = new bool[] {false} ;
         A286UserGUID = "";
         AV41UserAttBC = new SdtUser_Attribute(context);
         AV19Attribute = new SdtUserAttributeSDT(context);
         AV42UserAttMVBC = new SdtUser_Attribute_MultiValue(context);
         AV60AttributeMV = new SdtUserAttributeSDT_MultiValue(context);
         A256UserRecPwdKey = "";
         A739UserDateLastAuth = (DateTime)(DateTime.MinValue);
         A55UserActDate = (DateTime)(DateTime.MinValue);
         A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
         A42UserExtId = "";
         GXt_char3 = "";
         AV79Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         AV89String = "";
         // The web session read and written by S131 comes from this instance's context.
         AV78WebSession = context.GetSession();
         AV90DateNull = (DateTime)(DateTime.MinValue);
         // Builds the cursor provider from userapi__default. The arrays passed here are the
         // buffers that cursor 0 fills, and the Display branch reads element [0] of each after a
         // fetch.
         pr_default = new DataStoreProvider(context, new userapi__default(),
            new Object[][] {
                new Object[] {
               P002B2_A286UserGUID, P002B2_A1RepId, P002B2_A60UserRepSecPolId, P002B2_n60UserRepSecPolId, P002B2_A503UserRepMainRoleId, P002B2_n503UserRepMainRoleId
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// Found flag for the Display query: 1 when a repository link row was read, 0 otherwise.
      /// </summary>
      private short AV95GXLvl438 ;
      private int AV93GXV1 ;
      private int AV94GXV2 ;
      private int AV59SecurityPolicyId ;
      private int A1RepId ;
      private int A60UserRepSecPolId ;
      private int AV96GXV3 ;
      private int AV97GXV4 ;
      private int AV98GXV5 ;
      private int AV99GXV6 ;
      private long A503UserRepMainRoleId ;
      private string scmdbuf ;
      private DateTime AV65Now ;
      private DateTime A52UserDateLastChgPwd ;
      private DateTime A739UserDateLastAuth ;
      private DateTime A55UserActDate ;
      private DateTime A546UserBlkLastDate ;
      private DateTime AV90DateNull ;
      /// <summary>
      /// Outcome of the most recent user or repository-link business-component call that writes to
      /// it; false at the end triggers the merge of AV8Messages.
      /// </summary>
      private bool AV9StatusBC ;
      /// <summary>
      /// Set only by S111 on a transition to blocked; it chooses between ending sessions and
      /// reloading them.
      /// </summary>
      private bool AV67LogoutUserSessions ;
      /// <summary>
      /// True when an insert reuses an auto-registered session user, which switches the save from
      /// Insert to Update.
      /// </summary>
      private bool AV76IsAutoRegisteredUser ;
      private bool AV53ValidAuthType ;
      private bool AV40Exist ;
      private bool AV80isFromDevice ;
      private bool GXt_boolean2 ;
      private bool AV73StatusBCSes ;
      private bool returnInSub ;
      private bool AV71StatusBCRole ;
      private bool AV86isEventOK ;
      private bool AV74StatusBCRep ;
      private bool AV75isChangeSecPolRole ;
      private bool n60UserRepSecPolId ;
      private bool n503UserRepMainRoleId ;
      private string AV10APIMode ;
      private string AV35UserGUID ;
      private string AV81OauthToken ;
      private string A51UserPwd ;
      private string GXt_char1 ;
      private string AV88EventOutput ;
      private string A286UserGUID ;
      private string A256UserRecPwdKey ;
      private string A42UserExtId ;
      private string GXt_char3 ;
      private string AV89String ;
      private GeneXus.Http.IGxSession AV78WebSession ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P002B2_A286UserGUID ;
      private int[] P002B2_A1RepId ;
      private int[] P002B2_A60UserRepSecPolId ;
      private bool[] P002B2_n60UserRepSecPolId ;
      private long[] P002B2_A503UserRepMainRoleId ;
      private bool[] P002B2_n503UserRepMainRoleId ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GxSimpleCollection<string> AV87Users ;
      /// <summary>
      /// The errors returned to the caller. It is replaced outright by the connection call and by
      /// the policy errors, and cleared when a login lookup error other than code 8 is reported.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV47Errors ;
      private GXBaseCollection<SdtErrorSDT> AV72ErrorsSes ;
      private GXBaseCollection<SdtErrorSDT> AV61ErrorsLogin ;
      private GXBaseCollection<SdtErrorSDT> AV58ErrorsSecPol ;
      private GXBaseCollection<SdtErrorSDT> AV79Errors2 ;
      private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV8Messages ;
      private SdtUserAttributeSDT AV19Attribute ;
      private SdtUserAttributeSDT_MultiValue AV60AttributeMV ;
      /// <summary>
      /// Repository settings loaded at the start; they drive every rule here, from tracing to
      /// required fields.
      /// </summary>
      private SdtCacheRepository AV14CacheRepository ;
      private SdtCacheRepository_Authentication AV46RepAuthenticationType ;
      private SdtCacheRepository_Authentication AV27AuthenticationType ;
      private SdtCacheRepository_Authentication AV28CacheAuthenticationType ;
      private SdtCacheConnectionCli AV11CacheConnectionCli ;
      private SdtErrorSDT AV15Error ;
      private SdtErrorSDT AV62ErrorLogin ;
      private SdtExecuteEventSubscriptions_IN AV85ExecuteEventSubscriptions_IN ;
      private SdtSessionSDT AV69Session ;
      /// <summary>
      /// The caller's user record. It is read as input, and some of its fields (GUID, name, enabled
      /// flag, Display data) are written back as output.
      /// </summary>
      private SdtUserSDT AV12User ;
      private SdtUserSDT AV57UserLog ;
      private SdtAPISessionParSDT AV70SessionPar ;
      /// <summary>
      /// Business component for the stored user: loaded with "Display", filled by S111, and saved
      /// with "Insert" or "Update".
      /// </summary>
      private SdtUser AV13UserBC ;
      private SdtUser_Attribute AV41UserAttBC ;
      private SdtUser_Attribute_MultiValue AV42UserAttMVBC ;
      private SdtUserMemRole AV34UserMemRoleBC ;
      private SdtUserRepository AV16UserRepBC ;
   }

}
