/*
 * Three procedure classes work with security session state. The first picks a connection record
 * from a cached list and stores it as the client connection. The second puts an encrypted, signed
 * token into a domain-wide cookie. The third returns the GUID of the user in the current web
 * session. Each one follows the same pattern: execute copies inputs into fields, initialize builds
 * working objects, executePrivate does the work and ends with cleanup, and the results are copied
 * to out parameters. Expected failures come back as ErrorSDT entries holding a numeric code and
 * the description looked up for it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GxClasses.Web.Authorization;
using GxClasses.Domains;
namespace GeneXus.Security.API {
   /// <summary>
   /// Finds the cached connection the caller should use, matched by name, by repository GUID, or by
   /// being the only one, and passes it to gamsetconnectioncli. The S111, S121 and S131 routines
   /// read and write the same fields, so they must run in the order executePrivate and S111 call
   /// them.
   /// </summary>
   public class gamgetconnectiongam : GXProcedure
   {
      /// <summary>
      /// Loop counters, one for each walk over a connection list or property list.
      /// </summary>
      private int AV58GXV1;
      private int AV59GXV2;
      private int AV61GXV3;
      private int AV62GXV4;
      private string AV12ConName ;
      private string AV51RepositoryGUID ;
      private String AV57Pgmname ;
      private String AV52Text ;
      private DateTime Gx_date ;
      private bool AV56ForceMatchValue ;
      private bool returnInSub;
      private bool AV47ConOK ;
      private SdtCacheConnectionCli aP3_CacheConnectionCli ;
      /// <summary>
      /// Target for the out value when executeUdp calls execute; the errors are returned from
      /// AV32Errors instead.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
      /// <summary>
      /// Connection list read from the cache. S111 may replace it with a second read before S121
      /// scans it again.
      /// </summary>
      private GXBaseCollection<SdtConnection> AV45Connections ;
      /// <summary>
      /// Temporary holder passed as the out argument to the cache reader and then copied into
      /// AV45Connections.
      /// </summary>
      private GXBaseCollection<SdtConnection> GXt_objcol_SdtConnection1 ;
      /// <summary>
      /// Errors returned to the caller. The cache reader and all three routines add to it, and S111
      /// checks it to decide whether to retry.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV32Errors ;
      /// <summary>
      /// Errors from the cookie API and from gamsetconnectioncli. They are logged or ignored and
      /// never added to AV32Errors.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV53Errors2 ;
      /// <summary>
      /// The connection being built for the caller. Its fields are copied from AV49Connection, and
      /// S131 fills in the web service settings.
      /// </summary>
      private SdtCacheConnectionCli AV55CacheConnectionCli ;
      /// <summary>
      /// Current item in the connection loops. S131 reads its Properties, so it must still point at
      /// the chosen connection when S131 runs.
      /// </summary>
      private SdtConnection AV49Connection ;
      private SdtConnection_Property AV46ConnProp ;
      private SdtErrorSDT AV50Error ;
      private SdtGAMGeneralSettingSDT AV54GAMGeneralSettingSDT ;

      /// <summary>
      /// Standalone use: creates its own context and loads the data stores. IsMain makes cleanup
      /// close the context's connections.
      /// </summary>
      public gamgetconnectiongam( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested use: shares the caller's context and leaves its connections open for the caller.
      /// </summary>
      public gamgetconnectiongam( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Runs the lookup synchronously. ConName and RepositoryGUID select the connection. When
      /// ForceMatchValue is true, there is no fallback to a sole connection if nothing matches. The
      /// returned connection is empty whenever errors remain.
      /// </summary>
      public void execute( string aP0_ConName ,
                           string aP1_RepositoryGUID ,
                           bool aP2_ForceMatchValue ,
                           out SdtCacheConnectionCli aP3_CacheConnectionCli ,
                           out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         this.AV12ConName = aP0_ConName;
         this.AV51RepositoryGUID = aP1_RepositoryGUID;
         this.AV56ForceMatchValue = aP2_ForceMatchValue;
         this.AV55CacheConnectionCli = new SdtCacheConnectionCli(context) ;
         this.AV32Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP3_CacheConnectionCli=this.AV55CacheConnectionCli;
         aP4_Errors=this.AV32Errors;
      }

      /// <summary>
      /// Function-style entry point: the error list is the return value, and the out parameter
      /// still carries the connection.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_ConName ,
                                                       string aP1_RepositoryGUID ,
                                                       bool aP2_ForceMatchValue ,
                                                       out SdtCacheConnectionCli aP3_CacheConnectionCli )
      {
         execute(aP0_ConName, aP1_RepositoryGUID, aP2_ForceMatchValue, out aP3_CacheConnectionCli, out aP4_Errors);
         return AV32Errors ;
      }

      /// <summary>
      /// Runs the work on a new standalone instance through Submit. That instance is given the
      /// inputs and initialized before it is queued, so its fields are ready when
      /// executePrivateCatch runs.
      /// </summary>
      public void executeSubmit( string aP0_ConName ,
                                 string aP1_RepositoryGUID ,
                                 bool aP2_ForceMatchValue ,
                                 out SdtCacheConnectionCli aP3_CacheConnectionCli ,
                                 out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         gamgetconnectiongam objgamgetconnectiongam;
         objgamgetconnectiongam = new gamgetconnectiongam();
         objgamgetconnectiongam.AV12ConName = aP0_ConName;
         objgamgetconnectiongam.AV51RepositoryGUID = aP1_RepositoryGUID;
         objgamgetconnectiongam.AV56ForceMatchValue = aP2_ForceMatchValue;
         objgamgetconnectiongam.AV55CacheConnectionCli = new SdtCacheConnectionCli(context) ;
         objgamgetconnectiongam.AV32Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamgetconnectiongam.context.SetSubmitInitialConfig(context);
         objgamgetconnectiongam.initialize();
         Submit( executePrivateCatch,objgamgetconnectiongam);
         aP3_CacheConnectionCli=this.AV55CacheConnectionCli;
         aP4_Errors=this.AV32Errors;
      }

      /// <summary>
      /// Callback for Submit. It writes any exception to the event log and then rethrows it, so the
      /// failure still reaches the caller.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgetconnectiongam)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      /// <summary>
      /// Loads the general settings, mainly for tracing, resolves the connection in S111, then
      /// hands the connection object to gamsetconnectioncli.
      /// </summary>
      void executePrivate( )
      {
         /* GeneXus formulas. */
         new gamgetgamgeneralsetting(context ).execute( out  AV54GAMGeneralSettingSDT) ;
         // Tracing is on for any positive setting value. The trace lines echo the three inputs.
         if ( AV54GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMGetConnectionGAM ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+AV12ConName);
            context.StatusMessage( "GAMTrace-Parm2:"+AV51RepositoryGUID);
            context.StatusMessage( "GAMTrace-Parm3:"+StringUtil.BoolToStr( AV56ForceMatchValue));
         }
         S111 ();
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         // After both cache attempts, any remaining error replaces the partly filled selection
         // with an empty object, so no half-built connection is stored. The errors are logged with
         // the program name and the requested connection name.
         if ( AV32Errors.Count > 0 )
         {
            new gamgenerategenerallog(context ).execute(  AV57Pgmname,  "try read Connection:"+AV12ConName+" - Errors:"+AV32Errors.ToJSonString(false)) ;
            AV55CacheConnectionCli = new SdtCacheConnectionCli(context) ;
         }
         // Stores the result even when it is empty. Errors from this step are only logged and do
         // not reach the caller's error list.
         new gamsetconnectioncli(context ).execute(  AV55CacheConnectionCli, out  AV53Errors2) ;
         if ( AV53Errors2.Count > 0 )
         {
            new gamgenerategenerallog(context ).execute(  AV57Pgmname,  "try set Connection:"+AV12ConName+" - Errors:"+AV53Errors2.ToJSonString(false)) ;
         }
         // The closing trace shows the returned errors and the name of the stored connection,
         // which is blank after a failure.
         if ( AV54GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Errors:"+AV32Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-&CacheConnectionCli:"+AV55CacheConnectionCli.gxTpr_Name);
            context.StatusMessage( "GAMTrace-==++-GAMGetConnectionGAM ====== END !!!");
         }
         cleanup();
      }

      /// <summary>
      /// Reads the connection list with the flag false. If either the read or the selection in S121
      /// produced errors, it clears them and repeats both steps with the flag true. Example: the
      /// first read succeeds but no name matches, so S121 adds code 30; the errors are cleared and
      /// the second list gets its own scan.
      /// </summary>
      protected void S111( )
      {
         /* 'TRY TO READ FROM CACHE' Routine */
         returnInSub = false;
         GXt_objcol_SdtConnection1 = AV45Connections;
         new gamgetcacheconnectiongam(context ).execute( AV54GAMGeneralSettingSDT,  false, out  AV32Errors, out  GXt_objcol_SdtConnection1) ;
         AV45Connections = GXt_objcol_SdtConnection1;
         if ( AV32Errors.Count == 0 )
         {
            /* Execute user subroutine: 'METHOD ELEMENT LOOP' */
            S121 ();
            if (returnInSub) return;
         }
         // Reached both for read failures and for selection failures from S121, because both add
         // to AV32Errors.
         if ( AV32Errors.Count > 0 )
         {
            AV32Errors.Clear();
            GXt_objcol_SdtConnection1 = AV45Connections;
            // The second read's out values replace both the error list and the connection list
            // before S121 runs again.
            new gamgetcacheconnectiongam(context ).execute( AV54GAMGeneralSettingSDT,  true, out  AV32Errors, out  GXt_objcol_SdtConnection1) ;
            AV45Connections = GXt_objcol_SdtConnection1;
            if ( AV32Errors.Count == 0 )
            {
               /* Execute user subroutine: 'METHOD ELEMENT LOOP' */
               S121 ();
               if (returnInSub) return;
            }
         }
      }

      /// <summary>
      /// Chooses a connection from AV45Connections, copies it into AV55CacheConnectionCli, and
      /// calls S131 to complete and check it. AV47ConOK records whether a connection was taken.
      /// </summary>
      protected void S121( )
      {
         /* 'METHOD ELEMENT LOOP' Routine */
         returnInSub = false;
         AV47ConOK = false;
         // Neither a name nor a repository GUID was given (blank after a trailing trim). Only a
         // list with exactly one connection is accepted; zero or several connections give error
         // code 1.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12ConName)) && String.IsNullOrEmpty(StringUtil.RTrim( AV51RepositoryGUID)) )
         {
            if ( AV45Connections.Count == 1 )
            {
               AV58GXV1 = 1;
               // Because the count is fixed at one, this loop copies that single connection
               // exactly once.
               while ( AV58GXV1 <= AV45Connections.Count )
               {
                  AV49Connection = ((SdtConnection)AV45Connections.Item(AV58GXV1));
                  AV55CacheConnectionCli.gxTpr_Key = AV49Connection.gxTpr_Key;
                  AV55CacheConnectionCli.gxTpr_Name = AV49Connection.gxTpr_Name;
                  AV55CacheConnectionCli.gxTpr_Repository = AV49Connection.gxTpr_Repository;
                  AV55CacheConnectionCli.gxTpr_Username = AV49Connection.gxTpr_Username;
                  AV55CacheConnectionCli.gxTpr_Userpassword = AV49Connection.gxTpr_Userpassword;
                  AV55CacheConnectionCli.gxTpr_Type = AV49Connection.gxTpr_Type;
                  AV55CacheConnectionCli.gxTpr_Language = AV49Connection.gxTpr_Language;
                  // Every copied connection is marked not trusted and expiring, whatever the
                  // source record holds.
                  AV55CacheConnectionCli.gxTpr_Trusted = false;
                  AV55CacheConnectionCli.gxTpr_Expires = true;
                  AV47ConOK = true;
                  AV58GXV1 = (int)(AV58GXV1+1);
               }
               /* Execute user subroutine: 'CHECK CONNECTION' */
               S131 ();
               if (returnInSub) return;
            }
            else
            {
               AV50Error = new SdtErrorSDT(context);
               AV50Error.gxTpr_Code = 1;
               AV50Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV50Error.gxTpr_Code);
               AV32Errors.Add(AV50Error, 0);
            }
         }
         else
         {
            AV59GXV2 = 1;
            while ( AV59GXV2 <= AV45Connections.Count )
            {
               AV49Connection = ((SdtConnection)AV45Connections.Item(AV59GXV2));
               // A connection matches on an equal name or an equal repository GUID, so either
               // input alone can select it. Because of the break, the first match in list order
               // wins.
               if ( ( StringUtil.StrCmp(AV49Connection.gxTpr_Name, AV12ConName) == 0 ) || ( StringUtil.StrCmp(AV49Connection.gxTpr_Repository, AV51RepositoryGUID) == 0 ) )
               {
                  AV55CacheConnectionCli.gxTpr_Key = AV49Connection.gxTpr_Key;
                  AV55CacheConnectionCli.gxTpr_Name = AV49Connection.gxTpr_Name;
                  AV55CacheConnectionCli.gxTpr_Repository = AV49Connection.gxTpr_Repository;
                  AV55CacheConnectionCli.gxTpr_Username = AV49Connection.gxTpr_Username;
                  AV55CacheConnectionCli.gxTpr_Userpassword = AV49Connection.gxTpr_Userpassword;
                  AV55CacheConnectionCli.gxTpr_Type = AV49Connection.gxTpr_Type;
                  AV55CacheConnectionCli.gxTpr_Language = AV49Connection.gxTpr_Language;
                  AV55CacheConnectionCli.gxTpr_Trusted = false;
                  AV55CacheConnectionCli.gxTpr_Expires = true;
                  /* Execute user subroutine: 'CHECK CONNECTION' */
                  S131 ();
                  if (returnInSub) return;
                  // This is set after S131 returns, so a match counts as found even if S131 added
                  // code 31 for an unknown type. That error still sends S111 into its retry.
                  AV47ConOK = true;
                  if (true) break;
               }
               AV59GXV2 = (int)(AV59GXV2+1);
            }
            // No match was found. If ForceMatchValue is false and the list holds exactly one
            // connection, that connection is used anyway.
            if ( ! AV47ConOK )
            {
               if ( ( ! AV56ForceMatchValue ) && ( AV45Connections.Count == 1 ) )
               {
                  // Before falling back, calls the cookie API with "rem" on the GAMRememberUser
                  // cookie. Its errors go into AV53Errors2 and are not checked here.
                  new gamcookieapi(context ).execute(  "rem", "GAMRememberUser", ref  AV52Text,  DateTime.MinValue, ref  AV53Errors2) ;
                  AV61GXV3 = 1;
                  while ( AV61GXV3 <= AV45Connections.Count )
                  {
                     AV49Connection = ((SdtConnection)AV45Connections.Item(AV61GXV3));
                     AV55CacheConnectionCli.gxTpr_Key = AV49Connection.gxTpr_Key;
                     AV55CacheConnectionCli.gxTpr_Name = AV49Connection.gxTpr_Name;
                     AV55CacheConnectionCli.gxTpr_Repository = AV49Connection.gxTpr_Repository;
                     AV55CacheConnectionCli.gxTpr_Username = AV49Connection.gxTpr_Username;
                     AV55CacheConnectionCli.gxTpr_Userpassword = AV49Connection.gxTpr_Userpassword;
                     AV55CacheConnectionCli.gxTpr_Type = AV49Connection.gxTpr_Type;
                     AV55CacheConnectionCli.gxTpr_Language = AV49Connection.gxTpr_Language;
                     AV55CacheConnectionCli.gxTpr_Trusted = false;
                     AV55CacheConnectionCli.gxTpr_Expires = true;
                     AV47ConOK = true;
                     AV61GXV3 = (int)(AV61GXV3+1);
                  }
                  /* Execute user subroutine: 'CHECK CONNECTION' */
                  S131 ();
                  if (returnInSub) return;
                  if ( AV54GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-GAMGetConnectionGAM- Return unique connection.");
                  }
               }
               // Still nothing chosen, either because ForceMatchValue was true or because the list
               // had zero or several entries: error code 30.
               if ( ! AV47ConOK )
               {
                  AV50Error = new SdtErrorSDT(context);
                  AV50Error.gxTpr_Code = 30;
                  AV50Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV50Error.gxTpr_Code);
                  AV32Errors.Add(AV50Error, 0);
               }
            }
         }
      }

      /// <summary>
      /// Completes the selected connection according to its type. A blank type defaults to LAN,
      /// which needs no further data. WebService copies settings from the property list of
      /// AV49Connection. Any other type adds error code 31.
      /// </summary>
      protected void S131( )
      {
         /* 'CHECK CONNECTION' Routine */
         returnInSub = false;
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV55CacheConnectionCli.gxTpr_Type)) )
         {
            AV55CacheConnectionCli.gxTpr_Type = "LAN";
         }
         if ( StringUtil.StrCmp(AV55CacheConnectionCli.gxTpr_Type, "LAN") == 0 )
         {
         }
         else if ( StringUtil.StrCmp(AV55CacheConnectionCli.gxTpr_Type, "WebService") == 0 )
         {
            AV62GXV4 = 1;
            // Properties are matched by exact Id, and unknown Ids are skipped. If an Id appears
            // twice, the later value overwrites the earlier one.
            while ( AV62GXV4 <= AV49Connection.gxTpr_Properties.Count )
            {
               AV46ConnProp = ((SdtConnection_Property)AV49Connection.gxTpr_Properties.Item(AV62GXV4));
               if ( StringUtil.StrCmp(AV46ConnProp.gxTpr_Id, "WebServicePlatform") == 0 )
               {
                  AV55CacheConnectionCli.gxTpr_Webservice.gxTpr_Platform = AV46ConnProp.gxTpr_Value;
               }
               else if ( StringUtil.StrCmp(AV46ConnProp.gxTpr_Id, "WebServiceTimeout") == 0 )
               {
                  // Numeric text is parsed with "." as the decimal separator; whole-number text
                  // such as "30" gives 30. The port on the host uses the same conversion.
                  AV55CacheConnectionCli.gxTpr_Webservice.gxTpr_Timeout = (int)(Math.Round(NumberUtil.Val( AV46ConnProp.gxTpr_Value, "."), 18, MidpointRounding.ToEven));
               }
               else if ( StringUtil.StrCmp(AV46ConnProp.gxTpr_Id, "WebServiceHostName") == 0 )
               {
                  // The host name and base URL are trimmed of surrounding spaces. The secure flag
                  // is converted with BooleanUtil.Val.
                  AV55CacheConnectionCli.gxTpr_Webservice.gxTpr_Host.gxTpr_Name = StringUtil.Trim( AV46ConnProp.gxTpr_Value);
               }
               else if ( StringUtil.StrCmp(AV46ConnProp.gxTpr_Id, "WebServiceHostPort") == 0 )
               {
                  AV55CacheConnectionCli.gxTpr_Webservice.gxTpr_Host.gxTpr_Port = (int)(Math.Round(NumberUtil.Val( AV46ConnProp.gxTpr_Value, "."), 18, MidpointRounding.ToEven));
               }
               else if ( StringUtil.StrCmp(AV46ConnProp.gxTpr_Id, "WebServiceHostBaseURL") == 0 )
               {
                  AV55CacheConnectionCli.gxTpr_Webservice.gxTpr_Host.gxTpr_Baseurl = StringUtil.Trim( AV46ConnProp.gxTpr_Value);
               }
               else if ( StringUtil.StrCmp(AV46ConnProp.gxTpr_Id, "WebServiceHostSecure") == 0 )
               {
                  AV55CacheConnectionCli.gxTpr_Webservice.gxTpr_Host.gxTpr_Secureprotocol = BooleanUtil.Val( AV46ConnProp.gxTpr_Value);
               }
               AV62GXV4 = (int)(AV62GXV4+1);
            }
         }
         else
         {
            AV50Error = new SdtErrorSDT(context);
            AV50Error.gxTpr_Code = 31;
            AV50Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV50Error.gxTpr_Code);
            AV32Errors.Add(AV50Error, 0);
         }
      }

      /// <summary>
      /// Ends the run. CloseOpenCursors has nothing to close here, the context's connections are
      /// closed only for a standalone instance, and ExitApp is called last.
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
      /// Creates empty working objects and sets the program name used in log entries. execute and
      /// executeSubmit both call it before executePrivate.
      /// </summary>
      public override void initialize( )
      {
         AV55CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV32Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV54GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
         AV57Pgmname = "";
         AV53Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV45Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "");
         GXt_objcol_SdtConnection1 = new GXBaseCollection<SdtConnection>( context, "Connection", "");
         AV49Connection = new SdtConnection(context);
         AV50Error = new SdtErrorSDT(context);
         AV52Text = "";
         Gx_date = DateTime.MinValue;
         AV46ConnProp = new SdtConnection_Property(context);
         Gx_date = DateTimeUtil.Today( context);
         /* GeneXus formulas. */
         AV57Pgmname = "GAMGetConnectionGAM";
         Gx_date = DateTimeUtil.Today( context);
         /* GeneXus formulas. */
         AV57Pgmname = "GAMGetConnectionGAM";
      }

   }

   /// <summary>
   /// When the repository enables integrated security by domain in "server" mode, encrypts the
   /// current user's GUID with AES-GCM, puts the ciphertext and IV into an HS256 JWT, and writes
   /// the token to the GAMIntSecByDomain cookie for the configured domain. In any other case it
   /// only traces and returns an empty error list.
   /// </summary>
   public class gamintegratedsecuritybydomaingenerate : GXProcedure
   {
      private short AV24res ;
      private string AV11AppName ;
      private string AV30Pgmname ;
      private bool AV18isOK ;
      private string AV29Domain ;
      /// <summary>
      /// The JWT signing secret, the encryption key and the cookie domain are all copied from the
      /// repository settings.
      /// </summary>
      private string AV25secret ;
      private string AV22key ;
      private string AV17ID ;
      private string AV19iv ;
      private string AV14encryptedId ;
      private string AV13base64IV ;
      private string AV28token ;
      private GeneXus.Programs.securityapicommons.SdtBase64Encoder AV12Base64Encoder ;
      private GeneXus.Programs.genexusjwt.SdtJWTCreator AV20JWTCreator ;
      private GeneXus.Programs.genexuscryptography.SdtSymmetricBlockCipher AV26SymmetricBlockCipher ;
      private GeneXus.Programs.securityapicommons.SdtSymmetricKeyGenerator AV27SymmetricKeyGenerator ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      /// <summary>
      /// Request object built over the context. Its Secure value sets the cookie's secure flag.
      /// </summary>
      private GeneXus.Http.Server.GxHttpRequest AV16HTTPRequest ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtErrorSDT AV15Error ;
      private GeneXus.Programs.genexusjwt.SdtPrivateClaims AV23PrivateClaims ;
      private GeneXus.Programs.genexusjwt.SdtJWTOptions AV21JWTOptions ;
      private SdtSessionSDT AV10Session ;

      public gamintegratedsecuritybydomaingenerate( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamintegratedsecuritybydomaingenerate( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Runs synchronously with the repository settings and the session. The error list carries
      /// code 540 if encryption or signing failed.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtSessionSDT aP1_Session ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV10Session = aP1_Session;
         this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP2_Errors=this.AV9Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       SdtSessionSDT aP1_Session )
      {
         execute(aP0_CacheRepository, aP1_Session, out aP2_Errors);
         return AV9Errors ;
      }

      /// <summary>
      /// Runs the same work on a new standalone instance through Submit.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtSessionSDT aP1_Session ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         gamintegratedsecuritybydomaingenerate objgamintegratedsecuritybydomaingenerate;
         objgamintegratedsecuritybydomaingenerate = new gamintegratedsecuritybydomaingenerate();
         objgamintegratedsecuritybydomaingenerate.AV8CacheRepository = aP0_CacheRepository;
         objgamintegratedsecuritybydomaingenerate.AV10Session = aP1_Session;
         objgamintegratedsecuritybydomaingenerate.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamintegratedsecuritybydomaingenerate.context.SetSubmitInitialConfig(context);
         objgamintegratedsecuritybydomaingenerate.initialize();
         Submit( executePrivateCatch,objgamintegratedsecuritybydomaingenerate);
         aP2_Errors=this.AV9Errors;
      }

      /// <summary>
      /// Logs and then rethrows any exception from the queued run.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamintegratedsecuritybydomaingenerate)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      /// <summary>
      /// Uses only the repository and session passed in. Its results are the cookie and the entries
      /// in AV9Errors.
      /// </summary>
      void executePrivate( )
      {
         /* GeneXus formulas. */
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMIntegratedSecurityByDomainGenerate ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV8CacheRepository.gxTpr_Id), 9, 0));
            context.StatusMessage( "GAMTrace-Parm2:"+AV10Session.gxTpr_User.gxTpr_Guid);
         }
         // Needs both the enable flag and the exact mode text "server". Any other mode skips token
         // creation completely.
         if ( AV8CacheRepository.gxTpr_Integratedsecuritybydomainenable && ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Integratedsecuritybydomainmode, "server") == 0 ) )
         {
            AV29Domain = AV8CacheRepository.gxTpr_Integratedsecuritybydomainname;
            AV25secret = AV8CacheRepository.gxTpr_Integratedsecuritybydomainjwtsecret;
            AV22key = AV8CacheRepository.gxTpr_Integratedsecuritybydomainencryptionkey;
            AV11AppName = "GeneXusAccessManager";
            AV18isOK = false;
            // The plaintext is the user GUID, a ";" separator and 128 random alphanumeric
            // characters, so each token carries a fresh random part even for the same user.
            AV17ID = AV10Session.gxTpr_User.gxTpr_Guid + ";" + new SdtCryptographicHash(context).randomsecurealphanumeric(128);
            // The nonce is given to the cipher as generated and is later converted by
            // fromstringhexatobase64 before it goes into the token.
            AV19iv = AV27SymmetricKeyGenerator.dogeneratenonce("GENERICRANDOM", 256);
            // AES in GCM mode with the repository key. Decryption needs the same nonce, which is
            // why it travels in the vector claim.
            AV14encryptedId = AV26SymmetricBlockCipher.doaeadencrypt("AES", "AEAD_GCM", AV22key, 128, AV19iv, AV17ID);
            // Encryption and signing failures share code 540. The log message, together with the
            // library's error code and description, tells them apart.
            if ( AV26SymmetricBlockCipher.haserror() )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 540;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               AV9Errors.Add(AV15Error, 0);
               new gamgenerategenerallog(context ).execute(  AV30Pgmname,  StringUtil.Format( "ISbyDomain encrypts the JWT - (Code %1: %2)", AV26SymmetricBlockCipher.geterrorcode(), AV26SymmetricBlockCipher.geterrordescription(), "", "", "", "", "", "", "")) ;
            }
            else
            {
               AV13base64IV = AV12Base64Encoder.fromstringhexatobase64(AV19iv);
               // Claim gam holds the ciphertext and claim vector holds the base64 IV; the receiver
               // needs both to decrypt.
               AV23PrivateClaims.setclaim("gam", AV14encryptedId);
               AV23PrivateClaims.setclaim("vector", AV13base64IV);
               AV21JWTOptions.setsecret(AV25secret);
               AV21JWTOptions.addregisteredclaim("iss", StringUtil.Trim( AV11AppName));
               // jti is a new GUID on each call, so every token gets its own identifier.
               AV21JWTOptions.addregisteredclaim("jti", System.Guid.NewGuid().ToString());
               // Signed with HMAC SHA-256 using the shared secret, so anyone verifying the token
               // needs the same secret.
               AV28token = AV20JWTCreator.docreate("HS256", AV23PrivateClaims, AV21JWTOptions);
               if ( AV20JWTCreator.haserror() )
               {
                  AV15Error = new SdtErrorSDT(context);
                  AV15Error.gxTpr_Code = 540;
                  AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                  AV9Errors.Add(AV15Error, 0);
                  new gamgenerategenerallog(context ).execute(  AV30Pgmname,  StringUtil.Format( "ISbyDomain CreateJWT - (Code %1: %2)", AV20JWTCreator.geterrorcode(), AV20JWTCreator.geterrordescription(), "", "", "", "", "", "", "")) ;
               }
               else
               {
                  // Cookie path "/" and the configured domain make the cookie visible across that
                  // domain. It expires with the session and is marked secure when the current
                  // request is secure.
                  AV24res = context.SetCookie("GAMIntSecByDomain", AV28token, "/", AV10Session.gxTpr_Expires, AV29Domain, (int)(AV16HTTPRequest.Secure));
                  if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( StringUtil.Format( "GAMTrace-ISbyDomain SetCookie Expiration:%1 - Secure:%2", context.localUtil.TToC( AV10Session.gxTpr_Expires, 10, 5, (!(StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 0 : 1), 1, "/", ":", " "), StringUtil.LTrimStr( (decimal)(AV16HTTPRequest.Secure), 4, 0), "", "", "", "", "", "", ""));
                  }
               }
            }
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Errors:"+AV9Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMIntegratedSecurityByDomainGenerate ====== END !!!");
         }
         cleanup();
      }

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
      /// Creates the cipher, key generator, encoder and JWT helpers that executePrivate uses, so
      /// they must exist before it runs. Also sets the program name for log entries.
      /// </summary>
      public override void initialize( )
      {
         AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV29Domain = "";
         AV25secret = "";
         AV22key = "";
         AV11AppName = "";
         AV17ID = "";
         AV19iv = "";
         AV27SymmetricKeyGenerator = new GeneXus.Programs.securityapicommons.SdtSymmetricKeyGenerator(context);
         AV14encryptedId = "";
         AV26SymmetricBlockCipher = new GeneXus.Programs.genexuscryptography.SdtSymmetricBlockCipher(context);
         AV15Error = new SdtErrorSDT(context);
         AV30Pgmname = "";
         AV13base64IV = "";
         AV12Base64Encoder = new GeneXus.Programs.securityapicommons.SdtBase64Encoder(context);
         AV23PrivateClaims = new GeneXus.Programs.genexusjwt.SdtPrivateClaims(context);
         AV21JWTOptions = new GeneXus.Programs.genexusjwt.SdtJWTOptions(context);
         AV28token = "";
         AV20JWTCreator = new GeneXus.Programs.genexusjwt.SdtJWTCreator(context);
         AV16HTTPRequest = new GeneXus.Http.Server.GxHttpRequest( context);
         /* GeneXus formulas. */
         AV30Pgmname = "GAMIntegratedSecurityByDomainGenerate";
         /* GeneXus formulas. */
         AV30Pgmname = "GAMIntegratedSecurityByDomainGenerate";
      }

   }

   /// <summary>
   /// Returns the GUID of the user in the current web session, or an empty string when the session
   /// has no token.
   /// </summary>
   public class getuserguidloged : GXProcedure
   {
      private string AV8UserLogin ;
      private string aP0_UserLogin ;
      private SdtSessionSDT AV13Session ;
      private SdtSessionSDT GXt_SdtSessionSDT1 ;

      public getuserguidloged( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public getuserguidloged( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The out value stays empty when no logged-in session is found.
      /// </summary>
      public void execute( out string aP0_UserLogin )
      {
         this.AV8UserLogin = "" ;
         initialize();
         executePrivate();
         aP0_UserLogin=this.AV8UserLogin;
      }

      /// <summary>
      /// Returns the GUID directly instead of through an out parameter.
      /// </summary>
      public string executeUdp( )
      {
         execute(out aP0_UserLogin);
         return AV8UserLogin ;
      }

      public void executeSubmit( out string aP0_UserLogin )
      {
         getuserguidloged objgetuserguidloged;
         objgetuserguidloged = new getuserguidloged();
         objgetuserguidloged.AV8UserLogin = "" ;
         objgetuserguidloged.context.SetSubmitInitialConfig(context);
         objgetuserguidloged.initialize();
         Submit( executePrivateCatch,objgetuserguidloged);
         aP0_UserLogin=this.AV8UserLogin;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getuserguidloged)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         AV8UserLogin = "";
         // Reads the session through gamreadwebsessionsession into a temporary out holder, then
         // keeps the result in AV13Session.
         GXt_SdtSessionSDT1 = AV13Session;
         new gamreadwebsessionsession(context ).execute( out  GXt_SdtSessionSDT1) ;
         AV13Session = GXt_SdtSessionSDT1;
         // A blank token (after a trailing trim) is treated as not logged in, even if the session
         // holds a user object.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13Session.gxTpr_Token)) )
         {
            AV8UserLogin = AV13Session.gxTpr_User.gxTpr_Guid;
         }
         cleanup();
      }

      /// <summary>
      /// Closes the context's connections only when this instance created its own context.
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

      public override void initialize( )
      {
         AV8UserLogin = "";
         AV13Session = new SdtSessionSDT(context);
         GXt_SdtSessionSDT1 = new SdtSessionSDT(context);
      }

   }

}
