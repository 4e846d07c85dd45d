/*
 * Validates a session that is looked up in the database by an access token, then either refreshes
 * its last-access time or ends it. The public entry points copy their parameters into fields and
 * run executePrivate. They then hand back the cache repository, the commit flag, the session and
 * the error list. executePrivate builds a lookup request and lets gamgetsessionfromdbandcompletews
 * load the session and its output data. It checks the returned status, type and IP address, and
 * records any problems in the Errors collection. A clean active session is updated through cursor
 * P00L82 and saved as a web session; otherwise the web session and cookie are deleted and the
 * sessions are ended by token.
 */
namespace GeneXus.Security.API {
   using System;
   using GeneXus.Application;
   using System.Web.SessionState;
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Data.GXDirectAccess;
   using GeneXus.Db;
   using GeneXus.Encryption;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   using GeneXus.Web;
   using GeneXus.WebControls;
   using GeneXus.Web.Security;
   using GeneXus.Security.Api;
   using GeneXus.Http;
   using System.Xml.Serialization;
   using GeneXus.Programs.genexussecuritycommon;

   public class gamvalidalivesessionbytokenindb : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: creates its own context and loads the data stores, so IsMain is
      /// true and cleanup later closes the connections. Both "GAM" and "Gam" stores are fetched.
      /// </summary>
      public gamvalidalivesessionbytokenindb( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested constructor: shares the caller's context, so IsMain is false and cleanup commits
      /// but leaves the caller's connections open.
      /// </summary>
      public gamvalidalivesessionbytokenindb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// Runs synchronously. The caller's Errors value is never read, because a new collection is
      /// always built. CacheRepository, doCommit and Session are written back after executePrivate,
      /// and Session comes back blank if any error was recorded.
      /// </summary>
      public void execute( ref SdtCacheRepository aP0_CacheRepository ,
                           bool aP1_isLoadUserRoles ,
                           bool aP2_isSaveWebSession ,
                           bool aP3_CheckAllSessionType ,
                           String aP4_AccessToken ,
                           ref bool aP5_doCommit ,
                           ref SdtSessionSDT aP6_Session ,
                           out GXBaseCollection<SdtErrorSDT> aP7_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV29isLoadUserRoles = aP1_isLoadUserRoles;
         this.AV18isSaveWebSession = aP2_isSaveWebSession;
         this.AV9CheckAllSessionType = aP3_CheckAllSessionType;
         this.AV30AccessToken = aP4_AccessToken;
         this.AV27doCommit = aP5_doCommit;
         this.AV23Session = aP6_Session;
         this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize must run before executePrivate, because it creates the foreach request, the
         // output SDT and the blank session that executePrivate writes into. It does not touch the
         // parameter fields set just above.
         initialize();
         executePrivate();
         aP0_CacheRepository=this.AV8CacheRepository;
         aP5_doCommit=this.AV27doCommit;
         aP6_Session=this.AV23Session;
         aP7_Errors=this.AV11Errors;
      }

      /// <summary>
      /// Same as execute, but returns the error list as its result.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( ref SdtCacheRepository aP0_CacheRepository ,
                                                       bool aP1_isLoadUserRoles ,
                                                       bool aP2_isSaveWebSession ,
                                                       bool aP3_CheckAllSessionType ,
                                                       String aP4_AccessToken ,
                                                       ref bool aP5_doCommit ,
                                                       ref SdtSessionSDT aP6_Session )
      {
         execute(ref aP0_CacheRepository, aP1_isLoadUserRoles, aP2_isSaveWebSession, aP3_CheckAllSessionType, aP4_AccessToken, ref aP5_doCommit, ref aP6_Session, out aP7_Errors);
         return AV11Errors ;
      }

      /// <summary>
      /// Fills a separate instance with the parameters and hands it to Submit, which runs
      /// executePrivateCatch with that instance as its state object.
      /// </summary>
      public void executeSubmit( ref SdtCacheRepository aP0_CacheRepository ,
                                 bool aP1_isLoadUserRoles ,
                                 bool aP2_isSaveWebSession ,
                                 bool aP3_CheckAllSessionType ,
                                 String aP4_AccessToken ,
                                 ref bool aP5_doCommit ,
                                 ref SdtSessionSDT aP6_Session ,
                                 out GXBaseCollection<SdtErrorSDT> aP7_Errors )
      {
         gamvalidalivesessionbytokenindb objgamvalidalivesessionbytokenindb;
         objgamvalidalivesessionbytokenindb = new gamvalidalivesessionbytokenindb();
         objgamvalidalivesessionbytokenindb.AV8CacheRepository = aP0_CacheRepository;
         objgamvalidalivesessionbytokenindb.AV29isLoadUserRoles = aP1_isLoadUserRoles;
         objgamvalidalivesessionbytokenindb.AV18isSaveWebSession = aP2_isSaveWebSession;
         objgamvalidalivesessionbytokenindb.AV9CheckAllSessionType = aP3_CheckAllSessionType;
         objgamvalidalivesessionbytokenindb.AV30AccessToken = aP4_AccessToken;
         objgamvalidalivesessionbytokenindb.AV27doCommit = aP5_doCommit;
         objgamvalidalivesessionbytokenindb.AV23Session = aP6_Session;
         objgamvalidalivesessionbytokenindb.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // Gives the new instance's context the caller's context configuration before initialize
         // runs.
         objgamvalidalivesessionbytokenindb.context.SetSubmitInitialConfig(context);
         objgamvalidalivesessionbytokenindb.initialize();
         Submit( executePrivateCatch,objgamvalidalivesessionbytokenindb);
         aP0_CacheRepository=this.AV8CacheRepository;
         aP5_doCommit=this.AV27doCommit;
         aP6_Session=this.AV23Session;
         aP7_Errors=this.AV11Errors;
      }

      /// <summary>
      /// Any exception from the submitted run is written to the event log and then rethrown, so the
      /// failure still reaches the caller of Submit.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamvalidalivesessionbytokenindb)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Tracing never prints the raw token: a non-empty token is shown as "****" and a null or
         // empty one as "".
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMValidAliveSessionByTokenInDB ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV8CacheRepository.gxTpr_Id), 9, 0));
            context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.BoolToStr( AV29isLoadUserRoles));
            context.StatusMessage( "GAMTrace-Parm3:"+StringUtil.BoolToStr( AV18isSaveWebSession));
            context.StatusMessage( "GAMTrace-Parm4:"+AV9CheckAllSessionType);
            context.StatusMessage( "GAMTrace-Parm5:"+(String.IsNullOrEmpty(AV30AccessToken) ? "" : "****"));
         }
         // Now is captured once and reused for Lastaccess, Lastaccessdb and the end time passed to
         // gamendsessionsbytoken, so every timestamp written in one run matches.
         AV22Now = DateTimeUtil.Now( context);
         GXt_char1 = AV16IPAddress;
         // The current IP address is used only for the IP-change check on type 1 sessions further
         // down.
         new gamreturncurrentipaddress(context ).execute( out  GXt_char1) ;
         AV16IPAddress = GXt_char1;
         AV21NEW_SesSts = "";
         AV19isSessionExist = false;
         // Validation options for the loader: the session starts as not active and expired, and
         // the user as valid. Loaduserroles passes on the caller's flag.
         AV15GAMGetSessionFromDBValid_SDT = new SdtGAMGetSessionFromDBValid_SDT(context);
         AV15GAMGetSessionFromDBValid_SDT.gxTpr_Sessionstatus = false;
         AV15GAMGetSessionFromDBValid_SDT.gxTpr_Sessionexpired = true;
         AV15GAMGetSessionFromDBValid_SDT.gxTpr_Updatesession = false;
         AV15GAMGetSessionFromDBValid_SDT.gxTpr_Savewebsession = false;
         AV15GAMGetSessionFromDBValid_SDT.gxTpr_Uservalid = true;
         AV15GAMGetSessionFromDBValid_SDT.gxTpr_Loaduserroles = AV29isLoadUserRoles;
         // Chooses the lookup mode. Mode 1 puts the token in Token; mode 3 puts it in
         // Externaltoken. Mode 3 is used only when external tokens are enabled for mobile apps and
         // isgamstandartoken rejects the token. For example, with Useexternaltokeninmobileapps
         // false, any token goes through mode 1.
         if ( AV8CacheRepository.gxTpr_Useexternaltokeninmobileapps )
         {
            if ( new isgamstandartoken(context).executeUdp(  AV30AccessToken) )
            {
               AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode = 1;
               AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Token = AV30AccessToken;
            }
            else
            {
               if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-GAMValidAliveSessionByTokenInDB: It is NOT a standard GAM Token");
               }
               AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode = 3;
               AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Externaltoken = AV30AccessToken;
            }
         }
         else
         {
            AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode = 1;
            AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Token = AV30AccessToken;
         }
         // Limits the lookup to the current repository and asks the loader to report whether the
         // session has just expired.
         AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Usecurrentrepository = true;
         AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Returnsessionisexpired = true;
         // The user is passed through a temporary because a property cannot be passed by ref, and
         // it is copied back right after the call.
         GXt_SdtUserSDT2 = AV23Session.gxTpr_User;
         // Fills Session and the output SDT (repository id, session and parent tokens, user GUID,
         // Isexpirednow). Errors is replaced by the loader's own list.
         new gamgetsessionfromdbandcompletews(context ).execute(  AV8CacheRepository,  AV13GAMGetSessionFromDBForeach_SDT,  AV15GAMGetSessionFromDBValid_SDT, ref  GXt_SdtUserSDT2, ref  AV23Session, out  AV14GAMGetSessionFromDBOutput_SDT, out  AV11Errors) ;
         AV23Session.gxTpr_User = GXt_SdtUserSDT2;
         // A session that has just expired gets the pending status "E" and is counted as existing,
         // even if no token came back. Later this sends it down the end-session path and forces a
         // commit.
         if ( AV14GAMGetSessionFromDBOutput_SDT.gxTpr_Isexpirednow )
         {
            AV21NEW_SesSts = "E";
            AV19isSessionExist = true;
            AV27doCommit = true;
         }
         // Status rules are applied only when the loader reported no errors and returned a
         // non-blank token.
         if ( (0==AV11Errors.Count) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV23Session.gxTpr_Token)) )
         {
            AV19isSessionExist = true;
            // Status mapping: F adds error 21, R adds 102, D adds 161, P adds 23, A or T add
            // nothing, and any other value (blank included) adds 16.
            if ( StringUtil.StrCmp(AV23Session.gxTpr_Status, "F") == 0 )
            {
               AV10Error = new SdtErrorSDT(context);
               AV10Error.gxTpr_Code = 21;
               AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
               AV11Errors.Add(AV10Error, 0);
            }
            else if ( StringUtil.StrCmp(AV23Session.gxTpr_Status, "R") == 0 )
            {
               AV10Error = new SdtErrorSDT(context);
               AV10Error.gxTpr_Code = 102;
               AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
               AV11Errors.Add(AV10Error, 0);
            }
            else if ( StringUtil.StrCmp(AV23Session.gxTpr_Status, "D") == 0 )
            {
               AV10Error = new SdtErrorSDT(context);
               AV10Error.gxTpr_Code = 161;
               AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
               AV11Errors.Add(AV10Error, 1);
            }
            else if ( StringUtil.StrCmp(AV23Session.gxTpr_Status, "P") == 0 )
            {
               AV10Error = new SdtErrorSDT(context);
               AV10Error.gxTpr_Code = 23;
               AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
               AV11Errors.Add(AV10Error, 1);
            }
            else if ( ( StringUtil.StrCmp(AV23Session.gxTpr_Status, "A") == 0 ) || ( StringUtil.StrCmp(AV23Session.gxTpr_Status, "T") == 0 ) )
            {
            }
            else
            {
               AV10Error = new SdtErrorSDT(context);
               AV10Error.gxTpr_Code = 16;
               AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
               AV11Errors.Add(AV10Error, 0);
            }
            // With CheckAllSessionType, status T is always rejected with 16. Without it, type 1
            // sessions get the IP check and other types reject T. For example, CheckAllSessionType
            // false, type 2, status T gives error 16; type 1 with status T passes this block.
            if ( AV9CheckAllSessionType )
            {
               if ( StringUtil.StrCmp(AV23Session.gxTpr_Status, "T") == 0 )
               {
                  AV10Error = new SdtErrorSDT(context);
                  AV10Error.gxTpr_Code = 16;
                  AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
                  AV11Errors.Add(AV10Error, 0);
               }
            }
            else
            {
               if ( AV23Session.gxTpr_Type == 1 )
               {
                  if ( AV8CacheRepository.gxTpr_Sessionexpiresonipchange )
                  {
                     // The stored initial IP and the current IP are compared as exact strings, and
                     // any difference adds error 119.
                     if ( StringUtil.StrCmp(AV23Session.gxTpr_Initialipaddress, AV16IPAddress) != 0 )
                     {
                        AV10Error = new SdtErrorSDT(context);
                        AV10Error.gxTpr_Code = 119;
                        AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
                        AV11Errors.Add(AV10Error, 0);
                     }
                  }
               }
               else if ( StringUtil.StrCmp(AV23Session.gxTpr_Status, "T") == 0 )
               {
                  AV10Error = new SdtErrorSDT(context);
                  AV10Error.gxTpr_Code = 16;
                  AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
                  AV11Errors.Add(AV10Error, 0);
               }
            }
            // Runs only when no check failed. It applies a pending "E" status and stamps both
            // access times with Now. It also keeps the user GUID for the trace output. A status
            // changed to "E" here keeps the session out of the update branch below.
            if ( AV11Errors.Count == 0 )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV21NEW_SesSts)) )
               {
                  AV23Session.gxTpr_Status = AV21NEW_SesSts;
               }
               AV23Session.gxTpr_Lastaccess = AV22Now;
               AV23Session.gxTpr_Sessionindb = true;
               AV23Session.gxTpr_Lastaccessdb = AV22Now;
               AV26UserGUID = AV23Session.gxTpr_User.gxTpr_Guid;
            }
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-ValidDBSession - Errors:"+AV11Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-ValidDBSession - Session: "+AV23Session.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-ValidDBSession - UserGUID: "+StringUtil.Trim( AV26UserGUID));
            context.StatusMessage( "GAMTrace-ValidDBSession - NEW_SesSts: "+AV21NEW_SesSts);
            context.StatusMessage( "GAMTrace-ValidDBSession - isSessionExist: "+AV19isSessionExist);
         }
         // Existing sessions take one of two paths: a clean "A" session is refreshed, and
         // everything else may be ended.
         if ( AV19isSessionExist )
         {
            if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-ValidDBSession 1- &Session.Type: "+StringUtil.Trim( StringUtil.Str( (decimal)(AV23Session.gxTpr_Type), 2, 0))+context.GetMessage( "   &NEW_SesSts: ", "")+AV21NEW_SesSts+context.GetMessage( "   Current_Status: ", "")+AV23Session.gxTpr_Status);
            }
            // Refresh path: the cursor clears SesReload and sets SesLastAcc for the row matching
            // repository id and token. SetUpdated marks the Session table as changed for the smart
            // cache. gamsavewebsessionsession then replaces Errors with its own result.
            if ( ( AV11Errors.Count == 0 ) && ( StringUtil.StrCmp(AV23Session.gxTpr_Status, "A") == 0 ) )
            {
               AV27doCommit = true;
               // The cursor arguments must stay in the ParDef order of the helper: last access,
               // repository id, token.
               AV32Sessions_1_repositoryid = AV8CacheRepository.gxTpr_Id;
               AV33Sessions_2_token = AV23Session.gxTpr_Token;
               /* Using cursor P00L82 */
               pr_default.execute(0, new Object[] {AV23Session.gxTpr_Lastaccess, AV32Sessions_1_repositoryid, AV33Sessions_2_token});
               pr_default.close(0);
               pr_default.SmartCacheProvider.SetUpdated("Session") ;
               new gamsavewebsessionsession(context ).execute(  AV8CacheRepository,  AV18isSaveWebSession,  AV23Session, out  AV11Errors) ;
            }
            else
            {
               // A pending status with current status A, T or E ends the session with a computed
               // status. Type 1 keeps "E" but replaces any other pending value with "R". Other
               // types turn "E" into "R" only when there is no refresh token. For example, a type
               // 2 expired session with a blank Refreshtoken is ended as "R".
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV21NEW_SesSts)) && ( ( StringUtil.StrCmp(AV23Session.gxTpr_Status, "A") == 0 ) || ( StringUtil.StrCmp(AV23Session.gxTpr_Status, "T") == 0 ) || ( StringUtil.StrCmp(AV23Session.gxTpr_Status, "E") == 0 ) ) )
               {
                  if ( AV23Session.gxTpr_Type == 1 )
                  {
                     if ( StringUtil.StrCmp(AV21NEW_SesSts, "E") != 0 )
                     {
                        AV21NEW_SesSts = "R";
                     }
                  }
                  else
                  {
                     if ( ( StringUtil.StrCmp(AV21NEW_SesSts, "E") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( AV23Session.gxTpr_Refreshtoken)) )
                     {
                        AV21NEW_SesSts = "R";
                     }
                  }
                  AV27doCommit = true;
                  // Deletes the web session and cookie first, then ends the sessions in the
                  // database. The repository id, tokens and user GUID come from the loader output,
                  // not from Session.
                  new gamdeletewebsessionandcookie(context ).execute(  AV8CacheRepository,  false) ;
                  new gamendsessionsbytoken(context ).execute(  AV8CacheRepository,  AV14GAMGetSessionFromDBOutput_SDT.gxTpr_Repositoryid,  AV14GAMGetSessionFromDBOutput_SDT.gxTpr_Sessiontoken,  AV14GAMGetSessionFromDBOutput_SDT.gxTpr_Sessionparenttoken,  AV14GAMGetSessionFromDBOutput_SDT.gxTpr_Userguid,  AV21NEW_SesSts,  AV22Now,  true) ;
               }
               else
               {
                  // D or P sessions without a pending status are left as they are. Every other
                  // case ends with status "R", for example F, an unknown status, or A/T with an
                  // IP-change error.
                  if ( ( StringUtil.StrCmp(AV23Session.gxTpr_Status, "D") == 0 ) || ( StringUtil.StrCmp(AV23Session.gxTpr_Status, "P") == 0 ) )
                  {
                  }
                  else
                  {
                     AV27doCommit = true;
                     new gamdeletewebsessionandcookie(context ).execute(  AV8CacheRepository,  false) ;
                     new gamendsessionsbytoken(context ).execute(  AV8CacheRepository,  AV14GAMGetSessionFromDBOutput_SDT.gxTpr_Repositoryid,  AV14GAMGetSessionFromDBOutput_SDT.gxTpr_Sessiontoken,  AV14GAMGetSessionFromDBOutput_SDT.gxTpr_Sessionparenttoken,  AV14GAMGetSessionFromDBOutput_SDT.gxTpr_Userguid, "R",  AV22Now,  true) ;
                  }
               }
            }
         }
         // If any error remains, the caller receives the empty session built in initialize instead
         // of the loaded one, so no session data is returned alongside errors.
         if ( AV11Errors.Count > 0 )
         {
            if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-Error validating alive session");
            }
            AV23Session = AV28BlankSession;
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Session:"+AV23Session.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-&Errors.:"+AV11Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMValidAliveSessionByTokenInDB ====== END !!!");
         }
         // cleanup runs on every path, including error paths, so the data stores are committed
         // even when errors were recorded.
         cleanup();
      }

      /// <summary>
      /// Commits the pr_default stores under this procedure's name and closes the cursors.
      /// Connections are closed only for a standalone instance, then ExitApp is called.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores("gamvalidalivesessionbytokenindb",pr_default);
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
      /// Resets the working fields and creates the SDT instances that executePrivate fills without
      /// allocating them itself. It also binds pr_default to the helper class that defines the
      /// update cursor.
      /// </summary>
      public override void initialize( )
      {
         AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV22Now = (DateTime)(DateTime.MinValue);
         AV16IPAddress = "";
         GXt_char1 = "";
         AV21NEW_SesSts = "";
         AV15GAMGetSessionFromDBValid_SDT = new SdtGAMGetSessionFromDBValid_SDT(context);
         AV13GAMGetSessionFromDBForeach_SDT = new SdtGAMGetSessionFromDBForeach_SDT(context);
         GXt_SdtUserSDT2 = new SdtUserSDT(context);
         AV14GAMGetSessionFromDBOutput_SDT = new SdtGAMGetSessionFromDBOutput_SDT(context);
         AV10Error = new SdtErrorSDT(context);
         A84SesIPAdd = "";
         AV26UserGUID = "";
         AV33Sessions_2_token = "";
         A87SesLastAcc = (DateTime)(DateTime.MinValue);
         AV28BlankSession = new SdtSessionSDT(context);
         // Cursor 0 of this provider is the P00L82 update returned by the helper's getCursors.
         pr_default = new DataStoreProvider(context, new gamvalidalivesessionbytokenindb__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
      }

      private int AV32Sessions_1_repositoryid ;
      private String AV16IPAddress ;
      private String GXt_char1 ;
      /// <summary>
      /// Pending new status for the session: empty, or "E" once the loader reports the session has
      /// just expired, until the end-session branch adjusts it.
      /// </summary>
      private String AV21NEW_SesSts ;
      private String A84SesIPAdd ;
      private String AV26UserGUID ;
      private String AV33Sessions_2_token ;
      private DateTime AV22Now ;
      private DateTime A87SesLastAcc ;
      private bool AV29isLoadUserRoles ;
      private bool AV18isSaveWebSession ;
      private bool AV9CheckAllSessionType ;
      /// <summary>
      /// Returned to the caller as doCommit. It is set true whenever the session row is updated,
      /// the session has just expired, or sessions are ended.
      /// </summary>
      private bool AV27doCommit ;
      /// <summary>
      /// True when the loader returned a token without errors, or when the session has just
      /// expired. It decides whether the refresh or end-session logic runs at all.
      /// </summary>
      private bool AV19isSessionExist ;
      private String AV30AccessToken ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtCacheRepository aP0_CacheRepository ;
      private bool aP5_doCommit ;
      private SdtSessionSDT aP6_Session ;
      private IDataStoreProvider pr_default ;
      private GXBaseCollection<SdtErrorSDT> aP7_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV11Errors ;
      private SdtSessionSDT AV23Session ;
      /// <summary>
      /// Empty session handed back in place of Session whenever errors were recorded.
      /// </summary>
      private SdtSessionSDT AV28BlankSession ;
      private SdtUserSDT GXt_SdtUserSDT2 ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtErrorSDT AV10Error ;
      private SdtGAMGetSessionFromDBForeach_SDT AV13GAMGetSessionFromDBForeach_SDT ;
      private SdtGAMGetSessionFromDBOutput_SDT AV14GAMGetSessionFromDBOutput_SDT ;
      private SdtGAMGetSessionFromDBValid_SDT AV15GAMGetSessionFromDBValid_SDT ;
   }

   /// <summary>
   /// Defines the database access for the procedure: one update cursor on the "GAM" data store,
   /// with no result reading.
   /// </summary>
   public class gamvalidalivesessionbytokenindb__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
         };
      }

      /// <summary>
      /// Built lazily on the first getCursors call and kept in a static field, so every instance
      /// shares the same definitions.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
          Object[] prmP00L82 ;
          prmP00L82 = new Object[] {
          new ParDef("@SesLastAcc",GXType.DateTime,10,5) ,
          new ParDef("@AV32Sessions_1_repositoryid",GXType.Int32,9,0) ,
          new ParDef("@AV33Sessions_2_token",GXType.NVarChar,120,0)
          } ;
          // Clears SesReload and sets SesLastAcc on the row with the given repository and token.
          // The parameters are a DateTime, a 9-digit Int32 and an NVarChar of up to 120
          // characters, and they bind in the order listed above.
          def= new CursorDef[] {
              new CursorDef("P00L82", "UPDATE gam.[Session] SET [SesReload]=CONVERT(BIT, 0), [SesLastAcc]=@SesLastAcc  WHERE [RepId] = @AV32Sessions_1_repositoryid and [SesToken] = @AV33Sessions_2_token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00L82)
          };
         }
      }

      /// <summary>
      /// Left empty because the only cursor is an update and returns no rows.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      /// <summary>
      /// Names the store "GAM", the same name the procedure's constructors fetch into dsGAM.
      /// </summary>
      public override String getDataStoreName( )
      {
         return "GAM";
      }

   }

}
