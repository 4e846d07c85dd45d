/*
 * Looks up a user by login name and authentication type and returns that user's data, or error
 * entries that explain why no user was returned. executePrivate loads the current repository,
 * checks the name, validates the authentication type, chooses the repository whose users are
 * searched, runs one dynamic query for the first matching user and, when a GUID is found, fills
 * the user through gamgetuserdata. Failures are reported by adding to or replacing the error
 * collection, not by throwing. The helper class usergetbylogin__default builds the query text from
 * the repository's identification mode and maps the fetched columns into buffers.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data.Synchronization;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Db;
using GeneXus.Deploy.AzureFunctions.Handlers.Procedure;
using GeneXus.Deploy.AzureFunctions.Handlers.Transaction;
using GeneXus.Images;
using GeneXus.Mail;
using GeneXus.Messaging;
using GeneXus.Metadata;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Reports.PDF;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Security.API;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using System;
using System.Text;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
   public class usergetbylogin : GXProcedure
   {
      /// <summary>
      /// Standalone construction with its own context, where IsMain true makes cleanup close the
      /// connections. Both data store handles are looked up by name.
      /// </summary>
      public usergetbylogin( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context, so cleanup leaves its connections open.
      /// </summary>
      public usergetbylogin( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// The user and the error collection start out as new objects on every call, so the user
      /// comes back empty whenever no user is found.
      /// </summary>
      public void execute( string aP0_AutTypeName ,
                           string aP1_Name ,
                           out SdtUserSDT aP2_User ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV21AutTypeName = aP0_AutTypeName;
         this.AV22Name = aP1_Name;
         this.AV18User = new SdtUserSDT(context) ;
         this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP2_User=this.AV18User;
         aP3_Errors=this.AV13Errors;
      }

      /// <summary>
      /// Returns the error collection as the result so a caller can use it as a value, while the
      /// user still comes back through the out parameter.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_AutTypeName ,
                                                       string aP1_Name ,
                                                       out SdtUserSDT aP2_User )
      {
         execute(aP0_AutTypeName, aP1_Name, out aP2_User, out aP3_Errors);
         return AV13Errors ;
      }

      /// <summary>
      /// Runs executePrivate on a new instance through Submit, then reads the user and the errors
      /// back from that instance's fields.
      /// </summary>
      public void executeSubmit( string aP0_AutTypeName ,
                                 string aP1_Name ,
                                 out SdtUserSDT aP2_User ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         usergetbylogin objusergetbylogin;
         objusergetbylogin = new usergetbylogin();
         objusergetbylogin.AV21AutTypeName = aP0_AutTypeName;
         objusergetbylogin.AV22Name = aP1_Name;
         objusergetbylogin.AV18User = new SdtUserSDT(context) ;
         objusergetbylogin.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objusergetbylogin.context.SetSubmitInitialConfig(context);
         objusergetbylogin.initialize();
         Submit( new Action<object>(executePrivateCatch),objusergetbylogin);
         aP2_User=objusergetbylogin.AV18User;
         aP3_Errors=objusergetbylogin.AV13Errors;
      }

      /// <summary>
      /// The exception is logged and then rethrown, so a failure is recorded without being
      /// swallowed.
      /// </summary>
      private void executePrivateCatch(object stateInfo)
      {
         try
         {
            ((usergetbylogin)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Loads the repository settings for the current context. Any error here ends the
         // procedure before tracing or the name check, and only those errors are returned.
         new gamgetrepositoryconnection(context ).execute( ref  AV11CacheRepository, out  AV10CacheConnectionCli, out  AV13Errors) ;
         if ( AV13Errors.Count > 0 )
         {
            cleanup();
            return  ;
         }
         // The repository's enabletracing value switches tracing on. Each trace line goes out as a
         // status message with the prefix GAMTrace-.
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+UserGetByLogin ====== START ---") ;
            context.StatusMessage( "GAMTrace-Parm1:" + AV21AutTypeName) ;
            context.StatusMessage( "GAMTrace-Parm1:" + AV22Name) ;
            context.StatusMessage( "GAMTrace-&CacheRepository:" + AV11CacheRepository.ToJSonString(false, true)) ;
         }
         // The name is lowercased and trimmed before any check, so ' Ann ' is searched as 'ann'. A
         // name that is empty or only spaces is rejected with error code 79, whose text is taken
         // from the error message domain.
         AV17UserName = StringUtil.Trim( StringUtil.Lower( AV22Name));
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV17UserName)) )
         {
            AV18User = new SdtUserSDT(context);
            AV12Error = new SdtErrorSDT(context);
            AV12Error.gxTpr_Code = 79;
            AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(int)(AV12Error.gxTpr_Code));
            AV13Errors.Add(AV12Error, 0);
            cleanup();
            return  ;
         }
         // A copy is passed by ref because the validation may rewrite the type name, and the
         // caller's argument stays as it was given.
         AV23UserAuthTypeName = AV21AutTypeName;
         // Besides the validity flag, this call yields the authentication type's settings and the
         // GUID of a master repository, which may be empty.
         new gamvalidrepositoryauthenticationtype(context ).execute( AV11CacheRepository, true, out  AV27MasterRepositoryGUID, ref  AV23UserAuthTypeName, out  AV25AuthenticationType, out  AV24isValidAuthType) ;
         if ( AV24isValidAuthType )
         {
            // An authentication type that impersonates another one is searched under the
            // impersonated type's name; otherwise its own name is used. For example, a type named
            // custom1 whose Impersonate is local searches users of type local.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25AuthenticationType.gxTpr_Impersonate)) )
            {
               AV26AuthenticationTypeName = AV25AuthenticationType.gxTpr_Impersonate;
            }
            else
            {
               AV26AuthenticationTypeName = AV25AuthenticationType.gxTpr_Name;
            }
            // With a master repository GUID, users are looked up under the settings of that master
            // repository; without one, the current repository is used.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27MasterRepositoryGUID)) )
            {
               // This call replaces the errors collection, and a failure here stops the search.
               new gamgetcacherepository(context ).execute(  AV27MasterRepositoryGUID, out  AV28CacheMasterRepository, out  AV13Errors) ;
               if ( AV13Errors.Count > 0 )
               {
                  cleanup();
                  return  ;
               }
            }
            else
            {
               AV28CacheMasterRepository = AV11CacheRepository;
            }
            // These copies carry the values the query expects: it reads the namespace, the
            // identification mode and the anonymous user GUID from this repository.
            AV30Userlogin_1_cacherepository = AV28CacheMasterRepository;
            AV31Userlogin_2_auttypename = AV26AuthenticationTypeName;
            AV32Userlogin_3_username = AV17UserName;
            // True when the login looks like an e-mail address. In the namema identification mode,
            // it decides whether the e-mail column or the name column is compared.
            AV33Udparg4 = new gamisemailregexp(context).executeUdp(  AV32Userlogin_3_username);
            AV33Udparg4 = new gamisemailregexp(context).executeUdp(  AV32Userlogin_3_username);
            /* Using cursor P00552 */
            pr_default.dynParam(0, new Object[]{ new Object[]{
                                                 AV30Userlogin_1_cacherepository.gxTpr_Namespace ,
                                                 AV30Userlogin_1_cacherepository.gxTpr_Useridentification ,
                                                 AV33Udparg4 ,
                                                 A437UserNameSpace ,
                                                 A40UserName ,
                                                 AV32Userlogin_3_username ,
                                                 A41UserEMail ,
                                                 A358UserAutTypeName ,
                                                 AV31Userlogin_2_auttypename ,
                                                 A1040UserIsDevice ,
                                                 A39UserIsDlt ,
                                                 A286UserGUID ,
                                                 AV30Userlogin_1_cacherepository.gxTpr_Anonymoususerguid } ,
                                                 new int[]{
                                                 10, 10, 10
                                                 }
            });
            // The thirteen values given to dynParam are listed in the order that
            // getDynamicStatement casts them. execute then binds seven values in the order of the
            // ParDef list: the type name, the anonymous GUID, the namespace, and four copies of
            // the login, one for each possible name or e-mail clause.
            pr_default.execute(0, new Object[] {AV31Userlogin_2_auttypename, AV30Userlogin_1_cacherepository.gxTpr_Anonymoususerguid, AV30Userlogin_1_cacherepository.gxTpr_Namespace, AV32Userlogin_3_username, AV32Userlogin_3_username, AV32Userlogin_3_username, AV32Userlogin_3_username});
            // The loop runs while the status is not 101. With TOP 1 and the break below, at most
            // one row is read, and AV15UserGUID keeps its empty start value unless a row is read.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A286UserGUID = P00552_A286UserGUID[0];
               A39UserIsDlt = P00552_A39UserIsDlt[0];
               A1040UserIsDevice = P00552_A1040UserIsDevice[0];
               A41UserEMail = P00552_A41UserEMail[0];
               A40UserName = P00552_A40UserName[0];
               A358UserAutTypeName = P00552_A358UserAutTypeName[0];
               A437UserNameSpace = P00552_A437UserNameSpace[0];
               // Only the GUID decides the outcome below.
               AV15UserGUID = A286UserGUID;
               /* Exiting from a For First loop. */
               if (true) break;
            }
            // The cursor is closed right after the first row, before the user data is fetched.
            pr_default.close(0);
            if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-UserGUID:" + AV15UserGUID) ;
            }
            // A found GUID is expanded into full user data, with issamenamespace set to true in
            // the settings passed along. That call returns its own error collection, which takes
            // the place of the current one.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15UserGUID)) )
            {
               AV20GAMGetUserDataValid_SDT.gxTpr_Issamenamespace = true;
               new gamgetuserdata(context ).execute(  AV11CacheRepository, AV15UserGUID, AV20GAMGetUserDataValid_SDT, ref  AV18User, out  AV13Errors) ;
            }
            else
            {
               // No matching user: the result is reset to an empty user and error code 7 is added.
               AV18User = new SdtUserSDT(context);
               AV12Error = new SdtErrorSDT(context);
               AV12Error.gxTpr_Code = 7;
               AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(int)(AV12Error.gxTpr_Code));
               AV13Errors.Add(AV12Error, 0);
            }
         }
         else
         {
            // Invalid authentication type: error code 3 is added and no query runs, so the user is
            // left as initialize created it.
            AV12Error = new SdtErrorSDT(context);
            AV12Error.gxTpr_Code = 3;
            AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(int)(AV12Error.gxTpr_Code));
            AV13Errors.Add(AV12Error, 0);
         }
         // The final trace shows the outgoing user and errors as JSON.
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&User:" + AV18User.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-&Errors:" + AV13Errors.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-==++-UserGetByLogin ====== END !!!") ;
         }
         cleanup();
      }

      /// <summary>
      /// Connections are closed only for a standalone instance.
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
      /// Resets every working value and connects the data store provider to the helper class. The
      /// one-element arrays are the buffers that getResults fills for each fetched row, in column
      /// order.
      /// </summary>
      public override void initialize( )
      {
         AV18User = new SdtUserSDT(context);
         AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV11CacheRepository = new SdtCacheRepository(context);
         AV10CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV17UserName = "";
         AV12Error = new SdtErrorSDT(context);
         AV23UserAuthTypeName = "";
         AV27MasterRepositoryGUID = "";
         AV25AuthenticationType = new SdtCacheRepository_Authentication(context);
         AV26AuthenticationTypeName = "";
         AV28CacheMasterRepository = new SdtCacheRepository(context);
         AV30Userlogin_1_cacherepository = new SdtCacheRepository(context);
         AV31Userlogin_2_auttypename = "";
         AV32Userlogin_3_username = "";
         scmdbuf = "";
         A437UserNameSpace = "";
         A40UserName = "";
         A41UserEMail = "";
         A358UserAutTypeName = "";
         A286UserGUID = "";
         P00552_A286UserGUID = new string[] {""} ;
         P00552_A39UserIsDlt = new bool[] {false} ;
         P00552_A1040UserIsDevice = new bool[] {false} ;
         P00552_A41UserEMail = new string[] {""} ;
         P00552_A40UserName = new string[] {""} ;
         P00552_A358UserAutTypeName = new string[] {""} ;
         P00552_A437UserNameSpace = new string[] {""} ;
         AV15UserGUID = "";
         AV20GAMGetUserDataValid_SDT = new SdtGAMGetUserDataValid_SDT(context);
         pr_default = new DataStoreProvider(context, new usergetbylogin__default(),
            new Object[][] {
                new Object[] {
               P00552_A286UserGUID, P00552_A39UserIsDlt, P00552_A1040UserIsDevice, P00552_A41UserEMail, P00552_A40UserName, P00552_A358UserAutTypeName, P00552_A437UserNameSpace
               }
            }
         );
      }

      private bool AV24isValidAuthType ;
      /// <summary>
      /// Result of the e-mail check on the login, which selects between the two namema clauses.
      /// </summary>
      private bool AV33Udparg4 ;
      private bool A1040UserIsDevice ;
      private bool A39UserIsDlt ;
      private string AV21AutTypeName ;
      private string AV23UserAuthTypeName ;
      private string AV27MasterRepositoryGUID ;
      private string AV26AuthenticationTypeName ;
      private string AV31Userlogin_2_auttypename ;
      private string AV30Userlogin_1_cacherepository_gxTpr_Namespace ;
      private string AV30Userlogin_1_cacherepository_gxTpr_Useridentification ;
      private string AV30Userlogin_1_cacherepository_gxTpr_Anonymoususerguid ;
      private string scmdbuf ;
      private string A437UserNameSpace ;
      private string A358UserAutTypeName ;
      private string A286UserGUID ;
      private string AV15UserGUID ;
      private string AV22Name ;
      private string AV17UserName ;
      private string AV32Userlogin_3_username ;
      private string A40UserName ;
      private string A41UserEMail ;
      /// <summary>
      /// Provider for the single cursor; cursor index 0 always refers to P00552.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private string[] P00552_A286UserGUID ;
      private bool[] P00552_A39UserIsDlt ;
      private bool[] P00552_A1040UserIsDevice ;
      private string[] P00552_A41UserEMail ;
      private string[] P00552_A40UserName ;
      private string[] P00552_A358UserAutTypeName ;
      private string[] P00552_A437UserNameSpace ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtUserSDT aP2_User ;
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV13Errors ;
      private SdtUserSDT AV18User ;
      private SdtCacheConnectionCli AV10CacheConnectionCli ;
      private SdtCacheRepository AV11CacheRepository ;
      private SdtCacheRepository AV28CacheMasterRepository ;
      private SdtCacheRepository AV30Userlogin_1_cacherepository ;
      private SdtCacheRepository_Authentication AV25AuthenticationType ;
      private SdtErrorSDT AV12Error ;
      private SdtGAMGetUserDataValid_SDT AV20GAMGetUserDataValid_SDT ;
   }

   /// <summary>
   /// Supplies the user search cursor: its dynamic SQL, its parameter list and its row mapping,
   /// against the GAM data store.
   /// </summary>
   public class usergetbylogin__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Only cursor 0 is built here. Its thirteen constraint values arrive as objects and are cast
      /// back by position, and any other cursor falls through to the base implementation.
      /// </summary>
      public override Object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     return conditional_P00552(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] , (string)dynConstraints[11] , (string)dynConstraints[12] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      protected Object[] conditional_P00552(IGxContext context, string AV30Userlogin_1_cacherepository_gxTpr_Namespace, string AV30Userlogin_1_cacherepository_gxTpr_Useridentification, bool AV33Udparg4, string A437UserNameSpace, string A40UserName, string AV32Userlogin_3_username, string A41UserEMail, string A358UserAutTypeName, string AV31Userlogin_2_auttypename, bool A1040UserIsDevice, bool A39UserIsDlt, string A286UserGUID, string AV30Userlogin_1_cacherepository_gxTpr_Anonymoususerguid )
      {
         // Returns a two-element array: the assembled SQL text and a flag array with seven
         // entries, one for each parameter in the ParDef list.
         StringBuilder sWhereString = new StringBuilder();
         string scmdbuf;
         short[] GXv_int1 = new short[7];
         Object[] GXv_Object2 = new Object[2];
         scmdbuf = "SELECT TOP 1 [UserGUID], [UserIsDlt], [UserIsDevice], [UserEMail], [UserName], [UserAutTypeName], [UserNameSpace] FROM gam.[User] WITH (NOLOCK)";
         // These five filters are always added: the lowercased type name must match, the user is
         // not a device, not deleted, has a non-empty name, and is not the repository's anonymous
         // user. AddWhere collects each of them into sWhereString.
         AddWhere(sWhereString, "([UserAutTypeName] = LOWER(@AV31Userlogin_2_auttypename))");
         AddWhere(sWhereString, "(Not [UserIsDevice] = 1)");
         AddWhere(sWhereString, "(Not [UserIsDlt] = 1)");
         AddWhere(sWhereString, "(Not ([UserName] = ''))");
         AddWhere(sWhereString, "([UserGUID] <> @AV30User_1Anonymoususerguid)");
         // The namespace filter is added only when the repository has a namespace; otherwise entry
         // 2 is set to mark that parameter as having no clause.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV30Userlogin_1_cacherepository_gxTpr_Namespace)) )
         {
            AddWhere(sWhereString, "([UserNameSpace] = @AV30User_2Namespace)");
         }
         else
         {
            GXv_int1[2] = 1;
         }
         // The identification mode decides which login column is compared: name compares UserName,
         // email compares UserEMail, and namema compares UserEMail when the login looks like an
         // e-mail and UserName otherwise. Each clause that is not added sets the flag of its own
         // parameter, from entry 3 to entry 6.
         if ( StringUtil.StrCmp(AV30Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 )
         {
            AddWhere(sWhereString, "([UserName] = @AV32Userlogin_3_username)");
         }
         else
         {
            GXv_int1[3] = 1;
         }
         if ( StringUtil.StrCmp(AV30Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 )
         {
            AddWhere(sWhereString, "([UserEMail] = @AV32Userlogin_3_username)");
         }
         else
         {
            GXv_int1[4] = 1;
         }
         // Worked example: in mode namema, a login that passes the e-mail check sets entries 3, 4
         // and 5, and only the UserEMail clause on parameter 6 is added.
         if ( ( StringUtil.StrCmp(AV30Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ! AV33Udparg4 )
         {
            AddWhere(sWhereString, "([UserName] = @AV32Userlogin_3_username)");
         }
         else
         {
            GXv_int1[5] = 1;
         }
         if ( ( StringUtil.StrCmp(AV30Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( AV33Udparg4 ) )
         {
            AddWhere(sWhereString, "([UserEMail] = @AV32Userlogin_3_username)");
         }
         else
         {
            GXv_int1[6] = 1;
         }
         // The ORDER BY fixes which row TOP 1 returns when several rows match.
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + " ORDER BY [UserNameSpace], [UserAutTypeName], [UserName], [UserIsDlt]";
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2;
      }

      public ICursor[] getCursors( )
      {
         cursorDefinitions( );
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Shared across instances and built once, on first use.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // Seven parameters in binding order. The login appears four times because each of the
            // four possible name and e-mail clauses refers to it separately.
            Object[] prmP00552;
            prmP00552 = new Object[] {
            new ParDef("@AV31Userlogin_2_auttypename",GXType.NChar,60,0) ,
            new ParDef("@AV30User_1Anonymoususerguid",GXType.Char,40,0) ,
            new ParDef("@AV30User_2Namespace",GXType.Char,60,0) ,
            new ParDef("@AV32Userlogin_3_username",GXType.NVarChar,100,60) ,
            new ParDef("@AV32Userlogin_3_username",GXType.NVarChar,100,60) ,
            new ParDef("@AV32Userlogin_3_username",GXType.NVarChar,100,60) ,
            new ParDef("@AV32Userlogin_3_username",GXType.NVarChar,100,60)
            };
            // The statement text here is only the literal scmdbuf; the SQL that runs is the text
            // produced by conditional_P00552.
            def = new CursorDef[] {
                new CursorDef("P00552", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00552, 1,GxCacheFrequency.OFF,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns are copied into buf in SELECT order: the GUID as a 40-character string,
               // the deletion and device flags as booleans, the e-mail and name as variable-length
               // strings, then the type name and namespace as 60-character strings.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((bool[]) buf[1])[0] = rslt.getBool(2);
                  ((bool[]) buf[2])[0] = rslt.getBool(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  ((string[]) buf[5])[0] = rslt.getString(6, 60);
                  ((string[]) buf[6])[0] = rslt.getString(7, 60);
                  return;
         }
      }

      /// <summary>
      /// The cursor runs against the data store named GAM.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM";
      }

      /// <summary>
      /// Forwards the interface call to the base class setParameters.
      /// </summary>
      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         setParameters(cursor, stmt, parms);
      }

   }

}
