/*
 * Looks up an existing user for an incoming user record within the cache repository's namespace,
 * and returns the user's GUID, whether it exists, its two-factor and TOTP flags, and any errors.
 * When the user has an external id or an email, lookups run by external id, then by email, then by
 * name. Each lookup takes only the first row and is skipped once a user is found; the external id
 * and email lookups retry under the original authentication type name when impersonating. With
 * neither value, only the ExternalWebService and Custom authentication type types search by login
 * name, and any other type gets an error. Callers use execute, executeUdp or executeSubmit, and
 * each of them runs initialize before executePrivate, which ends in cleanup.
 */
using GeneXus.Utils;
using System;
using System.Data.Common;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Security;
using GeneXus.Web;
using GeneXus.WebControls;
using GeneXus.Encryption;
using GeneXus.WebServices;
using GeneXus.WebSockets;
using GeneXus.XML;
using GeneXus.Http.Client;
using GeneXus.Db;
using GeneXus.Core.genexus.indexing;
namespace GeneXus.Security.API {
   /// <summary>
   /// Procedure object whose state lives entirely in fields: the inputs and outputs, the cursor row
   /// buffers and the current row values are all shared between executePrivate and initialize, so
   /// an instance holds one run's data at a time.
   /// </summary>
   public class gamsearchuserbyexternalidemail : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: creates its own context and loads the data stores, and sets IsMain
      /// so that cleanup closes the context's connections when the run ends.
      /// </summary>
      public gamsearchuserbyexternalidemail( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Constructor that runs inside a caller's context; IsMain is false, so cleanup leaves the
      /// shared connections open for the caller.
      /// </summary>
      public gamsearchuserbyexternalidemail( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// Synchronous entry point. It copies the arguments into fields and resets the outputs, then
      /// calls initialize before executePrivate. That order matters because initialize builds
      /// pr_default and the row buffers the lookups read. Finally it copies the fields back into
      /// the ref and out parameters. The user object comes back through aP1_User with the
      /// two-factor and TOTP flags of the matched user, and with its Guid blanked.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref SdtUserSDT aP1_User ,
                           string aP2_AutTypeType ,
                           string aP3_OriginalAuthenticationTypeName ,
                           bool aP4_isImpersonate ,
                           ref string aP5_AuthenticationTypeName ,
                           out string aP6_UserGUID ,
                           out bool aP7_UserExist ,
                           out GXBaseCollection<SdtErrorSDT> aP8_Errors )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV15User = aP1_User;
         this.AV9AutTypeType = aP2_AutTypeType;
         this.AV14OriginalAuthenticationTypeName = aP3_OriginalAuthenticationTypeName;
         this.AV13isImpersonate = aP4_isImpersonate;
         this.AV8AuthenticationTypeName = aP5_AuthenticationTypeName;
         // Outputs start as "not found". Every path that finds no row leaves these values
         // unchanged, so the caller gets an empty GUID and false.
         this.AV17UserGUID = "" ;
         this.AV16UserExist = false ;
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize assigns AV17UserGUID and AV12Errors again, so the values set just above are
         // replaced by equivalent empty ones.
         initialize();
         executePrivate();
         aP1_User=this.AV15User;
         aP5_AuthenticationTypeName=this.AV8AuthenticationTypeName;
         aP6_UserGUID=this.AV17UserGUID;
         aP7_UserExist=this.AV16UserExist;
         aP8_Errors=this.AV12Errors;
      }

      /// <summary>
      /// Variant that returns the error collection instead of taking it as an out parameter. The
      /// out slot passed to execute is the private aP8_Errors field, and the returned AV12Errors is
      /// the collection that execute stored there.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       ref SdtUserSDT aP1_User ,
                                                       string aP2_AutTypeType ,
                                                       string aP3_OriginalAuthenticationTypeName ,
                                                       bool aP4_isImpersonate ,
                                                       ref string aP5_AuthenticationTypeName ,
                                                       out string aP6_UserGUID ,
                                                       out bool aP7_UserExist )
      {
         execute(aP0_CacheRepository, ref aP1_User, aP2_AutTypeType, aP3_OriginalAuthenticationTypeName, aP4_isImpersonate, ref aP5_AuthenticationTypeName, out aP6_UserGUID, out aP7_UserExist, out aP8_Errors);
         return AV12Errors ;
      }

      /// <summary>
      /// Asynchronous entry point. It builds a second instance with its own new context, copies the
      /// inputs into that instance, applies the submit configuration from this context, and calls
      /// initialize on it. It then hands the instance to Submit, which runs it through
      /// executePrivateCatch.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 ref SdtUserSDT aP1_User ,
                                 string aP2_AutTypeType ,
                                 string aP3_OriginalAuthenticationTypeName ,
                                 bool aP4_isImpersonate ,
                                 ref string aP5_AuthenticationTypeName ,
                                 out string aP6_UserGUID ,
                                 out bool aP7_UserExist ,
                                 out GXBaseCollection<SdtErrorSDT> aP8_Errors )
      {
         gamsearchuserbyexternalidemail objgamsearchuserbyexternalidemail;
         objgamsearchuserbyexternalidemail = new gamsearchuserbyexternalidemail();
         objgamsearchuserbyexternalidemail.AV10CacheRepository = aP0_CacheRepository;
         objgamsearchuserbyexternalidemail.AV15User = aP1_User;
         objgamsearchuserbyexternalidemail.AV9AutTypeType = aP2_AutTypeType;
         objgamsearchuserbyexternalidemail.AV14OriginalAuthenticationTypeName = aP3_OriginalAuthenticationTypeName;
         objgamsearchuserbyexternalidemail.AV13isImpersonate = aP4_isImpersonate;
         objgamsearchuserbyexternalidemail.AV8AuthenticationTypeName = aP5_AuthenticationTypeName;
         objgamsearchuserbyexternalidemail.AV17UserGUID = "" ;
         objgamsearchuserbyexternalidemail.AV16UserExist = false ;
         objgamsearchuserbyexternalidemail.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamsearchuserbyexternalidemail.context.SetSubmitInitialConfig(context);
         // initialize must run on the submitted instance before Submit, because executePrivate on
         // that instance reads its cursor buffers and pr_default.
         objgamsearchuserbyexternalidemail.initialize();
         // The new instance is passed as the state object, and executePrivateCatch casts it back
         // to call executePrivate on it rather than on this instance.
         Submit( executePrivateCatch,objgamsearchuserbyexternalidemail);
         aP1_User=this.AV15User;
         aP5_AuthenticationTypeName=this.AV8AuthenticationTypeName;
         aP6_UserGUID=this.AV17UserGUID;
         aP7_UserExist=this.AV16UserExist;
         aP8_Errors=this.AV12Errors;
      }

      /// <summary>
      /// Wrapper used by Submit. Any exception from the run is written to the event log and then
      /// rethrown with a bare throw, which keeps the original stack trace.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamsearchuserbyexternalidemail)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      /// <summary>
      /// Main search logic. The user GUID, the existence flag and the user's two-factor and TOTP
      /// flags are set only when a cursor returns a row. Each of the five lookup loops reads at
      /// most one row and closes its cursor before the next lookup opens another.
      /// </summary>
      void executePrivate( )
      {
         // Tracing is on for any Enabletracing value above zero; the input parameters are then
         // written out as status messages, with the user as JSON.
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMSearchUserByExternalIdEmail ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV10CacheRepository.gxTpr_Id), 9, 0));
            context.StatusMessage( "GAMTrace-Parm2:"+AV15User.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-Parm3:"+AV14OriginalAuthenticationTypeName);
            context.StatusMessage( "GAMTrace-Parm4:"+StringUtil.BoolToStr( AV13isImpersonate));
            context.StatusMessage( "GAMTrace-Parm5:"+AV8AuthenticationTypeName);
         }
         // The incoming user's Guid is blanked before any lookup. A match is reported only through
         // AV17UserGUID, because nothing here writes the found GUID back into the user object.
         AV15User.gxTpr_Guid = "";
         // Both values are right-trimmed before the emptiness test, so an external id of "   "
         // counts as empty. Example: external id "abc" with email "" takes this branch; external
         // id "" with email "" falls through to the login-name search in the else branch.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15User.gxTpr_Externalid)) || ! String.IsNullOrEmpty(StringUtil.RTrim( AV15User.gxTpr_Email)) )
         {
            // First lookup: by external id under the current authentication type name.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15User.gxTpr_Externalid)) )
            {
               // Row-found flag for the external id lookup. It stays 0 when cursor 0 yields
               // nothing, and that is what enables the impersonation retry below.
               AV21GXLvl13 = 0;
               /* Using cursor P00N92 */
               pr_default.execute(0, new Object[] {AV10CacheRepository.gxTpr_Namespace, AV8AuthenticationTypeName, AV15User.gxTpr_Externalid});
               // Reads rows until the cursor status becomes 101. The unconditional break at the
               // end of the body means at most the first row is used.
               while ( (pr_default.getStatus(0) != 101) )
               {
                  // Row values are copied out of the single-element buffers that pr_default fills
                  // for cursor 0.
                  A40UserName = P00N92_A40UserName[0];
                  A1040UserIsDevice = P00N92_A1040UserIsDevice[0];
                  A39UserIsDlt = P00N92_A39UserIsDlt[0];
                  A42UserExtId = P00N92_A42UserExtId[0];
                  n42UserExtId = P00N92_n42UserExtId[0];
                  A358UserAutTypeName = P00N92_A358UserAutTypeName[0];
                  A437UserNameSpace = P00N92_A437UserNameSpace[0];
                  A286UserGUID = P00N92_A286UserGUID[0];
                  A1154UserEnableTwoFactorAuth = P00N92_A1154UserEnableTwoFactorAuth[0];
                  n1154UserEnableTwoFactorAuth = P00N92_n1154UserEnableTwoFactorAuth[0];
                  A1163UserTOTPEnable = P00N92_A1163UserTOTPEnable[0];
                  n1163UserTOTPEnable = P00N92_n1163UserTOTPEnable[0];
                  AV21GXLvl13 = 1;
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-GAMSearchUserByExternalIdEmail ==UpdateCreateUserInGAM by ExternalId:" + AV15User.gxTpr_Externalid);
                  }
                  // A match supplies the GUID and marks the user as existing. Only the two-factor
                  // and TOTP flags are copied onto the user object; the name, email and other row
                  // values are read but not copied.
                  AV17UserGUID = A286UserGUID;
                  AV16UserExist = true;
                  AV15User.gxTpr_Enabletwofactorauthentication = A1154UserEnableTwoFactorAuth;
                  AV15User.gxTpr_Totpenable = A1163UserTOTPEnable;
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  if (true) break;
               }
               // The cursor is closed whether or not a row was found, so the same provider can
               // open the next cursor.
               pr_default.close(0);
               // The retry runs only when cursor 0 returned no row and the caller is
               // impersonating.
               if ( AV21GXLvl13 == 0 )
               {
                  if ( AV13isImpersonate )
                  {
                     /* Using cursor P00N93 */
                     pr_default.execute(1, new Object[] {AV10CacheRepository.gxTpr_Namespace, AV14OriginalAuthenticationTypeName, AV15User.gxTpr_Externalid});
                     while ( (pr_default.getStatus(1) != 101) )
                     {
                        A40UserName = P00N93_A40UserName[0];
                        A1040UserIsDevice = P00N93_A1040UserIsDevice[0];
                        A39UserIsDlt = P00N93_A39UserIsDlt[0];
                        A42UserExtId = P00N93_A42UserExtId[0];
                        n42UserExtId = P00N93_n42UserExtId[0];
                        A358UserAutTypeName = P00N93_A358UserAutTypeName[0];
                        A437UserNameSpace = P00N93_A437UserNameSpace[0];
                        A286UserGUID = P00N93_A286UserGUID[0];
                        A1154UserEnableTwoFactorAuth = P00N93_A1154UserEnableTwoFactorAuth[0];
                        n1154UserEnableTwoFactorAuth = P00N93_n1154UserEnableTwoFactorAuth[0];
                        A1163UserTOTPEnable = P00N93_A1163UserTOTPEnable[0];
                        n1163UserTOTPEnable = P00N93_n1163UserTOTPEnable[0];
                        if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                        {
                           context.StatusMessage( "GAMTrace-GAMSearchUserByExternalIdEmail ==> UpdateCreateUserInGAM by Impersonate ExternalId:" + AV15User.gxTpr_Externalid);
                        }
                        AV17UserGUID = A286UserGUID;
                        AV16UserExist = true;
                        AV15User.gxTpr_Enabletwofactorauthentication = A1154UserEnableTwoFactorAuth;
                        AV15User.gxTpr_Totpenable = A1163UserTOTPEnable;
                        /* Exit For each command. Update data (if necessary), close cursors & exit. */
                        if (true) break;
                     }
                     pr_default.close(1);
                  }
               }
            }
            if ( ! AV16UserExist && String.IsNullOrEmpty(StringUtil.RTrim( AV15User.gxTpr_Email)) )
            {
               if ( new gamisemailregexp(context).executeUdp( AV15User.gxTpr_Externalid) )
               {
                  AV19GAMSetEmailByExtId = true;
                  AV15User.gxTpr_Email = AV15User.gxTpr_Externalid;
               }
            }
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMSearchUserByExternalIdEmail ==> &UserExist:" + StringUtil.BoolToStr( AV16UserExist) + context.GetMessage( "   &User.EMail:", "") + AV15User.gxTpr_Email);
            }
            // Second lookup: by email, only while no user has been found. It may use the email
            // borrowed from the external id just above.
            if ( ! AV16UserExist && ! String.IsNullOrEmpty(StringUtil.RTrim( AV15User.gxTpr_Email)) )
            {
               // Row-found flag for the email lookup, used to decide on the impersonation retry.
               AV23GXLvl63 = 0;
               /* Using cursor P00N94 */
               pr_default.execute(2, new Object[] {AV10CacheRepository.gxTpr_Namespace, AV8AuthenticationTypeName, AV15User.gxTpr_Email});
               // The same read-first-row-then-break pattern as the external id lookup.
               while ( (pr_default.getStatus(2) != 101) )
               {
                  A40UserName = P00N94_A40UserName[0];
                  A1040UserIsDevice = P00N94_A1040UserIsDevice[0];
                  A39UserIsDlt = P00N94_A39UserIsDlt[0];
                  A41UserEMail = P00N94_A41UserEMail[0];
                  A358UserAutTypeName = P00N94_A358UserAutTypeName[0];
                  A437UserNameSpace = P00N94_A437UserNameSpace[0];
                  A286UserGUID = P00N94_A286UserGUID[0];
                  A1154UserEnableTwoFactorAuth = P00N94_A1154UserEnableTwoFactorAuth[0];
                  n1154UserEnableTwoFactorAuth = P00N94_n1154UserEnableTwoFactorAuth[0];
                  A1163UserTOTPEnable = P00N94_A1163UserTOTPEnable[0];
                  n1163UserTOTPEnable = P00N94_n1163UserTOTPEnable[0];
                  AV23GXLvl63 = 1;
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-GAMSearchUserByExternalIdEmail ==> UpdateCreateUserInGAM by Email:" + AV15User.gxTpr_Email);
                  }
                  AV17UserGUID = A286UserGUID;
                  AV16UserExist = true;
                  AV15User.gxTpr_Enabletwofactorauthentication = A1154UserEnableTwoFactorAuth;
                  AV15User.gxTpr_Totpenable = A1163UserTOTPEnable;
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  if (true) break;
               }
               // Closed before the retry or the name lookup opens another cursor.
               pr_default.close(2);
               // Impersonation retry for the email: it runs only if cursor 2 returned nothing and
               // isImpersonate is set.
               if ( AV23GXLvl63 == 0 )
               {
                  if ( AV13isImpersonate )
                  {
                     /* Using cursor P00N95 */
                     pr_default.execute(3, new Object[] {AV10CacheRepository.gxTpr_Namespace, AV14OriginalAuthenticationTypeName, AV15User.gxTpr_Email});
                     while ( (pr_default.getStatus(3) != 101) )
                     {
                        A40UserName = P00N95_A40UserName[0];
                        A1040UserIsDevice = P00N95_A1040UserIsDevice[0];
                        A39UserIsDlt = P00N95_A39UserIsDlt[0];
                        A41UserEMail = P00N95_A41UserEMail[0];
                        A358UserAutTypeName = P00N95_A358UserAutTypeName[0];
                        A437UserNameSpace = P00N95_A437UserNameSpace[0];
                        A286UserGUID = P00N95_A286UserGUID[0];
                        A1154UserEnableTwoFactorAuth = P00N95_A1154UserEnableTwoFactorAuth[0];
                        n1154UserEnableTwoFactorAuth = P00N95_n1154UserEnableTwoFactorAuth[0];
                        A1163UserTOTPEnable = P00N95_A1163UserTOTPEnable[0];
                        n1163UserTOTPEnable = P00N95_n1163UserTOTPEnable[0];
                        if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                        {
                           context.StatusMessage( "GAMTrace-GAMSearchUserByExternalIdEmail ==> UpdateCreateUserInGAM by Impersonate Email:" + AV15User.gxTpr_Email);
                        }
                        AV17UserGUID = A286UserGUID;
                        AV16UserExist = true;
                        AV15User.gxTpr_Enabletwofactorauthentication = A1154UserEnableTwoFactorAuth;
                        AV15User.gxTpr_Totpenable = A1163UserTOTPEnable;
                        /* Exit For each command. Update data (if necessary), close cursors & exit. */
                        if (true) break;
                     }
                     pr_default.close(3);
                  }
               }
            }
            // Undoes the borrowed email, so the caller's user object never comes back with the
            // external id in its email field, whether or not the lookup matched.
            if ( AV19GAMSetEmailByExtId )
            {
               AV15User.gxTpr_Email = "";
            }
            // If still not found and the name is blank, the external id is borrowed as the name.
            // When the external id itself is blank (the email-only case), the name stays blank and
            // the name lookup below is skipped.
            if ( ! AV16UserExist && String.IsNullOrEmpty(StringUtil.RTrim( AV15User.gxTpr_Name)) )
            {
               AV20GAMSetNameByExtId = true;
               AV15User.gxTpr_Name = AV15User.gxTpr_Externalid;
            }
            if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMSearchUserByExternalIdEmail ==> &UserExist:" + StringUtil.BoolToStr( AV16UserExist) + context.GetMessage( "   &User.Name:", "") + AV15User.gxTpr_Name);
            }
            // Third lookup: by name under the current authentication type name only; unlike the
            // other two lookups, it has no impersonation retry and no row-found flag.
            if ( ! AV16UserExist && ! String.IsNullOrEmpty(StringUtil.RTrim( AV15User.gxTpr_Name)) )
            {
               /* Using cursor P00N96 */
               pr_default.execute(4, new Object[] {AV10CacheRepository.gxTpr_Namespace, AV8AuthenticationTypeName, AV15User.gxTpr_Name});
               while ( (pr_default.getStatus(4) != 101) )
               {
                  A1040UserIsDevice = P00N96_A1040UserIsDevice[0];
                  A39UserIsDlt = P00N96_A39UserIsDlt[0];
                  A40UserName = P00N96_A40UserName[0];
                  A358UserAutTypeName = P00N96_A358UserAutTypeName[0];
                  A437UserNameSpace = P00N96_A437UserNameSpace[0];
                  A286UserGUID = P00N96_A286UserGUID[0];
                  A1154UserEnableTwoFactorAuth = P00N96_A1154UserEnableTwoFactorAuth[0];
                  n1154UserEnableTwoFactorAuth = P00N96_n1154UserEnableTwoFactorAuth[0];
                  A1163UserTOTPEnable = P00N96_A1163UserTOTPEnable[0];
                  n1163UserTOTPEnable = P00N96_n1163UserTOTPEnable[0];
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     // This trace line logs the matched GUID, unlike the earlier lookups, which
                     // log the value searched for.
                     context.StatusMessage( "GAMTrace-GAMSearchUserByExternalIdEmail ==> UpdateCreateUserInGAM by Name:" + A286UserGUID);
                  }
                  AV17UserGUID = A286UserGUID;
                  AV16UserExist = true;
                  AV15User.gxTpr_Enabletwofactorauthentication = A1154UserEnableTwoFactorAuth;
                  AV15User.gxTpr_Totpenable = A1163UserTOTPEnable;
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  if (true) break;
               }
               pr_default.close(4);
            }
            // Undoes the borrowed name, the same way the borrowed email is undone above.
            if ( AV20GAMSetNameByExtId )
            {
               AV15User.gxTpr_Name = "";
            }
         }
         else
         {
            // With no external id and no email, a login-name search is allowed only for the exact
            // authentication type type strings "ExternalWebService" and "Custom"; any other value,
            // including an empty one, produces an error.
            if ( ( StringUtil.StrCmp(AV9AutTypeType, "ExternalWebService") == 0 ) || ( StringUtil.StrCmp(AV9AutTypeType, "Custom") == 0 ) )
            {
               // Row-found flag for the login-name search, used to decide on the impersonation
               // retry.
               AV26GXLvl137 = 0;
               // Copies the repository, the authentication type name and the user name into the
               // variables that the dynamic cursor 5 reads its parameters from.
               AV27Userlogin_1_cacherepository = AV10CacheRepository;
               AV28Userlogin_2_auttypename = AV8AuthenticationTypeName;
               AV29Userlogin_3_username = AV15User.gxTpr_Name;
               // Records whether the login name has the form of an email; this flag is one of the
               // values handed to dynParam for cursor 5.
               AV30Udparg4 = new gamisemailregexp(context).executeUdp( AV29Userlogin_3_username);
               AV30Udparg4 = new gamisemailregexp(context).executeUdp( AV29Userlogin_3_username);
               // Prepares cursor 5's dynamic parameters before it is executed. These include the
               // namespace, the repository's user identification setting, the email-form flag and
               // the anonymous user GUID, together with the current row fields.
               pr_default.dynParam(5, new Object[]{ new Object[]{
                                                    AV27Userlogin_1_cacherepository.gxTpr_Namespace ,
                                                    AV27Userlogin_1_cacherepository.gxTpr_Useridentification ,
                                                    AV30Udparg4 ,
                                                    A437UserNameSpace ,
                                                    A40UserName ,
                                                    AV29Userlogin_3_username ,
                                                    A41UserEMail ,
                                                    A358UserAutTypeName ,
                                                    AV28Userlogin_2_auttypename ,
                                                    A1040UserIsDevice ,
                                                    A39UserIsDlt ,
                                                    A286UserGUID ,
                                                    AV27Userlogin_1_cacherepository.gxTpr_Anonymoususerguid } ,
                                                    new int[]{
                                                    10, 10, 10
                                                    }
               });
               /* Using cursor P00N97 */
               pr_default.execute(5, new Object[] {AV28Userlogin_2_auttypename, AV27Userlogin_1_cacherepository.gxTpr_Anonymoususerguid, AV27Userlogin_1_cacherepository.gxTpr_Namespace, AV29Userlogin_3_username, AV29Userlogin_3_username, AV29Userlogin_3_username, AV29Userlogin_3_username});
               // Takes only the first matching row, as the other lookups do.
               while ( (pr_default.getStatus(5) != 101) )
               {
                  A286UserGUID = P00N97_A286UserGUID[0];
                  A39UserIsDlt = P00N97_A39UserIsDlt[0];
                  A1040UserIsDevice = P00N97_A1040UserIsDevice[0];
                  A41UserEMail = P00N97_A41UserEMail[0];
                  A40UserName = P00N97_A40UserName[0];
                  A358UserAutTypeName = P00N97_A358UserAutTypeName[0];
                  A437UserNameSpace = P00N97_A437UserNameSpace[0];
                  A1154UserEnableTwoFactorAuth = P00N97_A1154UserEnableTwoFactorAuth[0];
                  n1154UserEnableTwoFactorAuth = P00N97_n1154UserEnableTwoFactorAuth[0];
                  A1163UserTOTPEnable = P00N97_A1163UserTOTPEnable[0];
                  n1163UserTOTPEnable = P00N97_n1163UserTOTPEnable[0];
                  AV26GXLvl137 = 1;
                  if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-GAMSearchUserByExternalIdEmail == UpdateDS UserLogin by Name:" + A286UserGUID);
                  }
                  AV17UserGUID = A286UserGUID;
                  AV16UserExist = true;
                  AV15User.gxTpr_Enabletwofactorauthentication = A1154UserEnableTwoFactorAuth;
                  AV15User.gxTpr_Totpenable = A1163UserTOTPEnable;
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  if (true) break;
               }
               // Closed before the impersonation retry can open cursor 6.
               pr_default.close(5);
               // The retry runs only when cursor 5 returned nothing and the caller is
               // impersonating.
               if ( AV26GXLvl137 == 0 )
               {
                  if ( AV13isImpersonate )
                  {
                     AV27Userlogin_1_cacherepository = AV10CacheRepository;
                     // The retry differs from the first search only in using the original
                     // authentication type name.
                     AV28Userlogin_2_auttypename = AV14OriginalAuthenticationTypeName;
                     AV29Userlogin_3_username = AV15User.gxTpr_Name;
                     // The email-form flag is recomputed for the same login name and passed to
                     // cursor 6's dynamic parameters.
                     AV32Udparg5 = new gamisemailregexp(context).executeUdp( AV29Userlogin_3_username);
                     AV32Udparg5 = new gamisemailregexp(context).executeUdp( AV29Userlogin_3_username);
                     pr_default.dynParam(6, new Object[]{ new Object[]{
                                                          AV27Userlogin_1_cacherepository.gxTpr_Namespace ,
                                                          AV27Userlogin_1_cacherepository.gxTpr_Useridentification ,
                                                          AV32Udparg5 ,
                                                          A437UserNameSpace ,
                                                          A40UserName ,
                                                          AV29Userlogin_3_username ,
                                                          A41UserEMail ,
                                                          A358UserAutTypeName ,
                                                          AV28Userlogin_2_auttypename ,
                                                          A1040UserIsDevice ,
                                                          A39UserIsDlt ,
                                                          A286UserGUID ,
                                                          AV27Userlogin_1_cacherepository.gxTpr_Anonymoususerguid } ,
                                                          new int[]{
                                                          10, 10, 10
                                                          }
                     });
                     /* Using cursor P00N98 */
                     pr_default.execute(6, new Object[] {AV28Userlogin_2_auttypename, AV27Userlogin_1_cacherepository.gxTpr_Anonymoususerguid, AV27Userlogin_1_cacherepository.gxTpr_Namespace, AV29Userlogin_3_username, AV29Userlogin_3_username, AV29Userlogin_3_username, AV29Userlogin_3_username});
                     while ( (pr_default.getStatus(6) != 101) )
                     {
                        A286UserGUID = P00N98_A286UserGUID[0];
                        A39UserIsDlt = P00N98_A39UserIsDlt[0];
                        A1040UserIsDevice = P00N98_A1040UserIsDevice[0];
                        A41UserEMail = P00N98_A41UserEMail[0];
                        A40UserName = P00N98_A40UserName[0];
                        A358UserAutTypeName = P00N98_A358UserAutTypeName[0];
                        A437UserNameSpace = P00N98_A437UserNameSpace[0];
                        A1154UserEnableTwoFactorAuth = P00N98_A1154UserEnableTwoFactorAuth[0];
                        n1154UserEnableTwoFactorAuth = P00N98_n1154UserEnableTwoFactorAuth[0];
                        A1163UserTOTPEnable = P00N98_A1163UserTOTPEnable[0];
                        n1163UserTOTPEnable = P00N98_n1163UserTOTPEnable[0];
                        if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
                        {
                           context.StatusMessage( "GAMTrace-GAMSearchUserByExternalIdEmail == UpdateDS UserLogin by Impersonate:" + A286UserGUID);
                        }
                        AV17UserGUID = A286UserGUID;
                        AV16UserExist = true;
                        AV15User.gxTpr_Enabletwofactorauthentication = A1154UserEnableTwoFactorAuth;
                        AV15User.gxTpr_Totpenable = A1163UserTOTPEnable;
                        /* Exit For each command. Update data (if necessary), close cursors & exit. */
                        if (true) break;
                     }
                     pr_default.close(6);
                  }
               }
            }
            else
            {
               // Error path for unsupported authentication type types. No lookup runs, so the GUID
               // stays empty and the existence flag stays false.
               AV11Error = new SdtErrorSDT(context);
               AV11Error.gxTpr_Code = 60;
               // The message argument is the trimmed, lower-cased original authentication type
               // name with "external_id" appended and no separator. Example: "MyAuth" becomes
               // "myauthexternal_id".
               AV18Text = StringUtil.Trim( StringUtil.Lower( AV14OriginalAuthenticationTypeName)) + "external_id";
               // The message text is the description of error code 60 with the argument above
               // filled in through StringUtil.Format; the remaining format slots are given empty
               // strings.
               AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV11Error.gxTpr_Code), AV18Text, "", "", "", "", "", "", "", "");
               // The error goes into the collection that the entry points hand back to the caller.
               AV12Errors.Add(AV11Error, 0);
            }
         }
         // The closing trace reports the final GUID, the existence flag and the errors as JSON.
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "&UserGUID:" + AV17UserGUID);
            context.StatusMessage( "&UserExist:" + StringUtil.BoolToStr( AV16UserExist));
            context.StatusMessage( "&Errors:" + AV12Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMSearchUserByExternalIdEmail ====== END !!!");
         }
         // cleanup runs at the end of every run that completes; if a lookup throws, it is not
         // reached.
         cleanup();
      }

      /// <summary>
      /// Releases the run's resources: it closes any open cursors, closes the connections only for
      /// a standalone instance (IsMain), and then calls ExitApp.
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
      /// Has nothing to close, because executePrivate closes each cursor right after its loop.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Allocates the per-run state. Every cursor column gets a one-element buffer, because each
      /// loop reads index 0 of the current row.
      /// </summary>
      public override void initialize( )
      {
         // Resets the GUID output and builds a new error collection, so every run started through
         // the entry points begins with no errors.
         AV17UserGUID = "";
         AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         scmdbuf = "";
         // Buffers for cursor 0 (external id lookup). The names group the buffers by cursor:
         // P00N92 through P00N98 belong to cursors 0 to 6.
         P00N92_A40UserName = new string[] {""} ;
         P00N92_A1040UserIsDevice = new bool[] {false} ;
         P00N92_A39UserIsDlt = new bool[] {false} ;
         P00N92_A42UserExtId = new string[] {""} ;
         P00N92_n42UserExtId = new bool[] {false} ;
         P00N92_A358UserAutTypeName = new string[] {""} ;
         P00N92_A437UserNameSpace = new string[] {""} ;
         P00N92_A286UserGUID = new string[] {""} ;
         P00N92_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00N92_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00N92_A1163UserTOTPEnable = new bool[] {false} ;
         P00N92_n1163UserTOTPEnable = new bool[] {false} ;
         A40UserName = "";
         A42UserExtId = "";
         A358UserAutTypeName = "";
         A437UserNameSpace = "";
         A286UserGUID = "";
         P00N93_A40UserName = new string[] {""} ;
         P00N93_A1040UserIsDevice = new bool[] {false} ;
         P00N93_A39UserIsDlt = new bool[] {false} ;
         P00N93_A42UserExtId = new string[] {""} ;
         P00N93_n42UserExtId = new bool[] {false} ;
         P00N93_A358UserAutTypeName = new string[] {""} ;
         P00N93_A437UserNameSpace = new string[] {""} ;
         P00N93_A286UserGUID = new string[] {""} ;
         P00N93_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00N93_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00N93_A1163UserTOTPEnable = new bool[] {false} ;
         P00N93_n1163UserTOTPEnable = new bool[] {false} ;
         P00N94_A40UserName = new string[] {""} ;
         P00N94_A1040UserIsDevice = new bool[] {false} ;
         P00N94_A39UserIsDlt = new bool[] {false} ;
         P00N94_A41UserEMail = new string[] {""} ;
         P00N94_A358UserAutTypeName = new string[] {""} ;
         P00N94_A437UserNameSpace = new string[] {""} ;
         P00N94_A286UserGUID = new string[] {""} ;
         P00N94_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00N94_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00N94_A1163UserTOTPEnable = new bool[] {false} ;
         P00N94_n1163UserTOTPEnable = new bool[] {false} ;
         A41UserEMail = "";
         P00N95_A40UserName = new string[] {""} ;
         P00N95_A1040UserIsDevice = new bool[] {false} ;
         P00N95_A39UserIsDlt = new bool[] {false} ;
         P00N95_A41UserEMail = new string[] {""} ;
         P00N95_A358UserAutTypeName = new string[] {""} ;
         P00N95_A437UserNameSpace = new string[] {""} ;
         P00N95_A286UserGUID = new string[] {""} ;
         P00N95_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00N95_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00N95_A1163UserTOTPEnable = new bool[] {false} ;
         P00N95_n1163UserTOTPEnable = new bool[] {false} ;
         P00N96_A1040UserIsDevice = new bool[] {false} ;
         P00N96_A39UserIsDlt = new bool[] {false} ;
         P00N96_A40UserName = new string[] {""} ;
         P00N96_A358UserAutTypeName = new string[] {""} ;
         P00N96_A437UserNameSpace = new string[] {""} ;
         P00N96_A286UserGUID = new string[] {""} ;
         P00N96_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00N96_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00N96_A1163UserTOTPEnable = new bool[] {false} ;
         P00N96_n1163UserTOTPEnable = new bool[] {false} ;
         // A fresh repository placeholder; the login-name search replaces it with the caller's
         // repository before use.
         AV27Userlogin_1_cacherepository = new SdtCacheRepository(context);
         AV28Userlogin_2_auttypename = "";
         AV29Userlogin_3_username = "";
         P00N97_A286UserGUID = new string[] {""} ;
         P00N97_A39UserIsDlt = new bool[] {false} ;
         P00N97_A1040UserIsDevice = new bool[] {false} ;
         P00N97_A41UserEMail = new string[] {""} ;
         P00N97_A40UserName = new string[] {""} ;
         P00N97_A358UserAutTypeName = new string[] {""} ;
         P00N97_A437UserNameSpace = new string[] {""} ;
         P00N97_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00N97_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00N97_A1163UserTOTPEnable = new bool[] {false} ;
         P00N97_n1163UserTOTPEnable = new bool[] {false} ;
         P00N98_A286UserGUID = new string[] {""} ;
         P00N98_A39UserIsDlt = new bool[] {false} ;
         P00N98_A1040UserIsDevice = new bool[] {false} ;
         P00N98_A41UserEMail = new string[] {""} ;
         P00N98_A40UserName = new string[] {""} ;
         P00N98_A358UserAutTypeName = new string[] {""} ;
         P00N98_A437UserNameSpace = new string[] {""} ;
         P00N98_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00N98_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00N98_A1163UserTOTPEnable = new bool[] {false} ;
         P00N98_n1163UserTOTPEnable = new bool[] {false} ;
         AV11Error = new SdtErrorSDT(context);
         AV18Text = "";
         // Builds the provider that runs cursors 0 to 6. Each inner array lists that cursor's
         // buffers in column order, and the provider fills them in that order, so reordering an
         // array here or in a cursor's column list would put values in the wrong fields.
         pr_default = new DataStoreProvider(context, new gamsearchuserbyexternalidemail__default(),
            new Object[][] {
                new Object[] {
               P00N92_A40UserName, P00N92_A1040UserIsDevice, P00N92_A39UserIsDlt, P00N92_A42UserExtId, P00N92_n42UserExtId, P00N92_A358UserAutTypeName, P00N92_A437UserNameSpace, P00N92_A286UserGUID, P00N92_A1154UserEnableTwoFactorAuth, P00N92_n1154UserEnableTwoFactorAuth,
               P00N92_A1163UserTOTPEnable, P00N92_n1163UserTOTPEnable
               }
               , new Object[] {
               P00N93_A40UserName, P00N93_A1040UserIsDevice, P00N93_A39UserIsDlt, P00N93_A42UserExtId, P00N93_n42UserExtId, P00N93_A358UserAutTypeName, P00N93_A437UserNameSpace, P00N93_A286UserGUID, P00N93_A1154UserEnableTwoFactorAuth, P00N93_n1154UserEnableTwoFactorAuth,
               P00N93_A1163UserTOTPEnable, P00N93_n1163UserTOTPEnable
               }
               , new Object[] {
               P00N94_A40UserName, P00N94_A1040UserIsDevice, P00N94_A39UserIsDlt, P00N94_A41UserEMail, P00N94_A358UserAutTypeName, P00N94_A437UserNameSpace, P00N94_A286UserGUID, P00N94_A1154UserEnableTwoFactorAuth, P00N94_n1154UserEnableTwoFactorAuth, P00N94_A1163UserTOTPEnable,
               P00N94_n1163UserTOTPEnable
               }
               , new Object[] {
               P00N95_A40UserName, P00N95_A1040UserIsDevice, P00N95_A39UserIsDlt, P00N95_A41UserEMail, P00N95_A358UserAutTypeName, P00N95_A437UserNameSpace, P00N95_A286UserGUID, P00N95_A1154UserEnableTwoFactorAuth, P00N95_n1154UserEnableTwoFactorAuth, P00N95_A1163UserTOTPEnable,
               P00N95_n1163UserTOTPEnable
               }
               , new Object[] {
               P00N96_A1040UserIsDevice, P00N96_A39UserIsDlt, P00N96_A40UserName, P00N96_A358UserAutTypeName, P00N96_A437UserNameSpace, P00N96_A286UserGUID, P00N96_A1154UserEnableTwoFactorAuth, P00N96_n1154UserEnableTwoFactorAuth, P00N96_A1163UserTOTPEnable, P00N96_n1163UserTOTPEnable
               }
               , new Object[] {
               P00N97_A286UserGUID, P00N97_A39UserIsDlt, P00N97_A1040UserIsDevice, P00N97_A41UserEMail, P00N97_A40UserName, P00N97_A358UserAutTypeName, P00N97_A437UserNameSpace, P00N97_A1154UserEnableTwoFactorAuth, P00N97_n1154UserEnableTwoFactorAuth, P00N97_A1163UserTOTPEnable,
               P00N97_n1163UserTOTPEnable
               }
               , new Object[] {
               P00N98_A286UserGUID, P00N98_A39UserIsDlt, P00N98_A1040UserIsDevice, P00N98_A41UserEMail, P00N98_A40UserName, P00N98_A358UserAutTypeName, P00N98_A437UserNameSpace, P00N98_A1154UserEnableTwoFactorAuth, P00N98_n1154UserEnableTwoFactorAuth, P00N98_A1163UserTOTPEnable,
               P00N98_n1163UserTOTPEnable
               }
            }
         );
      }

      /// <summary>
      /// Row-found flags for the external id, email and login-name lookups; each is 1 only if its
      /// first cursor returned a row.
      /// </summary>
      private short AV21GXLvl13 ;
      private short AV23GXLvl63 ;
      private short AV26GXLvl137 ;
      /// <summary>
      /// Authentication type type: selects the login-name search or the error when there is no
      /// external id or email.
      /// </summary>
      private string AV9AutTypeType ;
      /// <summary>
      /// Authentication type name used by the impersonation retries and in the error message.
      /// </summary>
      private string AV14OriginalAuthenticationTypeName ;
      /// <summary>
      /// Current authentication type name; it is a ref parameter, so the caller gets it back, but
      /// nothing here changes it.
      /// </summary>
      private string AV8AuthenticationTypeName ;
      /// <summary>
      /// Output GUID of the matched user; it stays empty when nothing matched.
      /// </summary>
      private string AV17UserGUID ;
      private string scmdbuf ;
      private string A358UserAutTypeName ;
      private string A437UserNameSpace ;
      private string A286UserGUID ;
      private string AV28Userlogin_2_auttypename ;
      private string AV27Userlogin_1_cacherepository_gxTpr_Namespace ;
      private string AV27Userlogin_1_cacherepository_gxTpr_Useridentification ;
      private string AV27Userlogin_1_cacherepository_gxTpr_Anonymoususerguid ;
      private string AV18Text ;
      private bool AV13isImpersonate ;
      /// <summary>
      /// Output existence flag. It also gates the later lookups, which run only while it is false.
      /// </summary>
      private bool AV16UserExist ;
      private bool A1040UserIsDevice ;
      private bool A39UserIsDlt ;
      private bool n42UserExtId ;
      private bool A1154UserEnableTwoFactorAuth ;
      private bool n1154UserEnableTwoFactorAuth ;
      private bool A1163UserTOTPEnable ;
      private bool n1163UserTOTPEnable ;
      /// <summary>
      /// Set when the external id was borrowed as the email, so that the email can be blanked after
      /// the email lookup.
      /// </summary>
      private bool AV19GAMSetEmailByExtId ;
      /// <summary>
      /// Set when the external id was borrowed as the name, so that the name can be blanked after
      /// the name lookup.
      /// </summary>
      private bool AV20GAMSetNameByExtId ;
      /// <summary>
      /// Email-form flags of the login name for cursors 5 and 6.
      /// </summary>
      private bool AV30Udparg4 ;
      private bool AV32Udparg5 ;
      private string A40UserName ;
      private string A42UserExtId ;
      private string A41UserEMail ;
      private string AV29Userlogin_3_username ;
      /// <summary>
      /// Data stores looked up by name in both constructors.
      /// </summary>
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private string aP5_AuthenticationTypeName ;
      private string aP6_UserGUID ;
      private bool aP7_UserExist ;
      /// <summary>
      /// Out target for the errors when executeUdp calls execute.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> aP8_Errors ;
      /// <summary>
      /// Errors returned to the caller; only the unsupported-authentication-type path adds to it.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
      /// <summary>
      /// Provider that runs all seven cursors, built in initialize.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private string[] P00N92_A40UserName ;
      private bool[] P00N92_A1040UserIsDevice ;
      private bool[] P00N92_A39UserIsDlt ;
      private string[] P00N92_A42UserExtId ;
      private bool[] P00N92_n42UserExtId ;
      private string[] P00N92_A358UserAutTypeName ;
      private string[] P00N92_A437UserNameSpace ;
      private string[] P00N92_A286UserGUID ;
      private bool[] P00N92_A1154UserEnableTwoFactorAuth ;
      private bool[] P00N92_n1154UserEnableTwoFactorAuth ;
      private bool[] P00N92_A1163UserTOTPEnable ;
      private bool[] P00N92_n1163UserTOTPEnable ;
      private string[] P00N93_A40UserName ;
      private bool[] P00N93_A1040UserIsDevice ;
      private bool[] P00N93_A39UserIsDlt ;
      private string[] P00N93_A42UserExtId ;
      private bool[] P00N93_n42UserExtId ;
      private string[] P00N93_A358UserAutTypeName ;
      private string[] P00N93_A437UserNameSpace ;
      private string[] P00N93_A286UserGUID ;
      private bool[] P00N93_A1154UserEnableTwoFactorAuth ;
      private bool[] P00N93_n1154UserEnableTwoFactorAuth ;
      private bool[] P00N93_A1163UserTOTPEnable ;
      private bool[] P00N93_n1163UserTOTPEnable ;
      private string[] P00N94_A40UserName ;
      private bool[] P00N94_A1040UserIsDevice ;
      private bool[] P00N94_A39UserIsDlt ;
      private string[] P00N94_A41UserEMail ;
      private string[] P00N94_A358UserAutTypeName ;
      private string[] P00N94_A437UserNameSpace ;
      private string[] P00N94_A286UserGUID ;
      private bool[] P00N94_A1154UserEnableTwoFactorAuth ;
      private bool[] P00N94_n1154UserEnableTwoFactorAuth ;
      private bool[] P00N94_A1163UserTOTPEnable ;
      private bool[] P00N94_n1163UserTOTPEnable ;
      private string[] P00N95_A40UserName ;
      private bool[] P00N95_A1040UserIsDevice ;
      private bool[] P00N95_A39UserIsDlt ;
      private string[] P00N95_A41UserEMail ;
      private string[] P00N95_A358UserAutTypeName ;
      private string[] P00N95_A437UserNameSpace ;
      private string[] P00N95_A286UserGUID ;
      private bool[] P00N95_A1154UserEnableTwoFactorAuth ;
      private bool[] P00N95_n1154UserEnableTwoFactorAuth ;
      private bool[] P00N95_A1163UserTOTPEnable ;
      private bool[] P00N95_n1163UserTOTPEnable ;
      private bool[] P00N96_A1040UserIsDevice ;
      private bool[] P00N96_A39UserIsDlt ;
      private string[] P00N96_A40UserName ;
      private string[] P00N96_A358UserAutTypeName ;
      private string[] P00N96_A437UserNameSpace ;
      private string[] P00N96_A286UserGUID ;
      private bool[] P00N96_A1154UserEnableTwoFactorAuth ;
      private bool[] P00N96_n1154UserEnableTwoFactorAuth ;
      private bool[] P00N96_A1163UserTOTPEnable ;
      private bool[] P00N96_n1163UserTOTPEnable ;
      private string[] P00N97_A286UserGUID ;
      private bool[] P00N97_A39UserIsDlt ;
      private bool[] P00N97_A1040UserIsDevice ;
      private string[] P00N97_A41UserEMail ;
      private string[] P00N97_A40UserName ;
      private string[] P00N97_A358UserAutTypeName ;
      private string[] P00N97_A437UserNameSpace ;
      private bool[] P00N97_A1154UserEnableTwoFactorAuth ;
      private bool[] P00N97_n1154UserEnableTwoFactorAuth ;
      private bool[] P00N97_A1163UserTOTPEnable ;
      private bool[] P00N97_n1163UserTOTPEnable ;
      private string[] P00N98_A286UserGUID ;
      private bool[] P00N98_A39UserIsDlt ;
      private bool[] P00N98_A1040UserIsDevice ;
      private string[] P00N98_A41UserEMail ;
      private string[] P00N98_A40UserName ;
      private string[] P00N98_A358UserAutTypeName ;
      private string[] P00N98_A437UserNameSpace ;
      private bool[] P00N98_A1154UserEnableTwoFactorAuth ;
      private bool[] P00N98_n1154UserEnableTwoFactorAuth ;
      private bool[] P00N98_A1163UserTOTPEnable ;
      private bool[] P00N98_n1163UserTOTPEnable ;
      /// <summary>
      /// Repository input: supplies the namespace, the tracing level, the user identification
      /// setting and the anonymous user GUID used by the lookups.
      /// </summary>
      private SdtCacheRepository AV10CacheRepository ;
      private SdtUserSDT aP1_User ;
      /// <summary>
      /// User record being searched for. Its Guid is blanked, its email and name may be borrowed
      /// temporarily, and its two-factor and TOTP flags are set from a match.
      /// </summary>
      private SdtUserSDT AV15User ;
      private SdtCacheRepository AV27Userlogin_1_cacherepository ;
      /// <summary>
      /// Error entry built only on the unsupported-authentication-type path.
      /// </summary>
      private SdtErrorSDT AV11Error ;
   }

}
