/*
 * Holds three procedures that follow one lifecycle. A constructor either creates and owns a new
 * context (IsMain true) or borrows the caller's context (IsMain false). execute copies the
 * arguments into fields, initialize resets state and builds any data-store provider, and
 * executePrivate does the work and finishes with cleanup. gamexistuseremail looks up a non-deleted
 * user by repository namespace, authentication type and normalized email, and keeps the match only
 * if the user is active or gamusercanbeactivated accepts its creation date. gamsetconnectioncli
 * stores a connection description as JSON in the web session, and gamupdateuserlastauthentication
 * writes a timestamp to one user row and flags the User table in the smart cache.
 */
namespace GeneXus.Security.API {
   using System;
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Procedure;
   using GeneXus.Application;
   using GeneXus.Metadata;
   using GeneXus.Utils;
   using GeneXus.Http;
   using GeneXus.Http.Server;
   /// <summary>
   /// Reports whether an email is registered for a repository namespace and authentication type,
   /// and returns the matching user's GUID.
   /// </summary>
   public class gamexistuseremail : GXProcedure
   {
      public gamexistuseremail( )
      {
         // The parameterless constructor builds its own context and loads the configured data
         // stores, so this instance owns the connections and cleanup closes them.
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         // Both the GAM and Gam stores are fetched, but the lookup cursor runs on the store its
         // helper names in getDataStoreName.
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamexistuseremail( IGxContext context )
      {
         // A borrowed context leaves IsMain false, so cleanup leaves the caller's connections
         // open.
         this.context = context;
         IsMain = false;
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Gam");
      }

      /// <summary>
      /// The outputs start as an empty GUID and false, so callers get defined values even when the
      /// email is blank. initialize must run before executePrivate because it builds pr_default.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserAutTypeName ,
                           string aP2_pUserEMail ,
                           out string aP3_UserGUID ,
                           out bool aP4_Exist )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV21UserAutTypeName = aP1_UserAutTypeName;
         this.AV20pUserEMail = aP2_pUserEMail;
         this.AV16UserGUID = "" ;
         this.AV15Exist = false ;
         initialize();
         executePrivate();
         aP3_UserGUID=this.AV16UserGUID;
         aP4_Exist=this.AV15Exist;
      }

      /// <summary>
      /// Function-style entry point: the existence flag is the return value and the GUID comes back
      /// through the out parameter. The duplicate flag is written into the aP4_Exist field.
      /// </summary>
      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              string aP1_UserAutTypeName ,
                              string aP2_pUserEMail ,
                              out string aP3_UserGUID )
      {
         execute(aP0_CacheRepository, aP1_UserAutTypeName, aP2_pUserEMail, out aP3_UserGUID, out aP4_Exist);
         return AV15Exist ;
      }

      /// <summary>
      /// Runs the lookup on a separate instance through Submit. That instance takes the submit
      /// configuration from this context and gets its inputs and its initialize call before it is
      /// queued.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_UserAutTypeName ,
                                 string aP2_pUserEMail ,
                                 out string aP3_UserGUID ,
                                 out bool aP4_Exist )
      {
         gamexistuseremail objgamexistuseremail;
         objgamexistuseremail = new gamexistuseremail();
         objgamexistuseremail.AV9CacheRepository = aP0_CacheRepository;
         objgamexistuseremail.AV21UserAutTypeName = aP1_UserAutTypeName;
         objgamexistuseremail.AV20pUserEMail = aP2_pUserEMail;
         objgamexistuseremail.AV16UserGUID = "" ;
         objgamexistuseremail.AV15Exist = false ;
         objgamexistuseremail.context.SetSubmitInitialConfig(context);
         objgamexistuseremail.initialize();
         Submit( executePrivateCatch,objgamexistuseremail);
         aP3_UserGUID=this.AV16UserGUID;
         aP4_Exist=this.AV15Exist;
      }

      /// <summary>
      /// Wrapper that Submit calls. It writes any exception to the event log and then rethrows it
      /// unchanged.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamexistuseremail)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Both outputs are reset here, so a reused instance cannot return a previous run's GUID.
         AV15Exist = false;
         AV16UserGUID = "";
         // A null, empty or all-space email skips the query, so the call ends with Exist false and
         // an empty GUID.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV20pUserEMail)) )
         {
            AV11UserEMail = StringUtil.Trim( StringUtil.Lower( AV20pUserEMail));
            /* Using cursor P003X2 */
            pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Namespace, AV21UserAutTypeName, AV11UserEMail});
            // Status 101 means no row was found. The SQL already limits the result to one row with
            // TOP 1, and the break below leaves after the first row anyway.
            while ( (pr_default.getStatus(0) != 101) )
            {
               // Copies the fetched columns out of the one-element buffers that getResults fills.
               A39UserIsDlt = P003X2_A39UserIsDlt[0];
               A41UserEMail = P003X2_A41UserEMail[0];
               A358UserAutTypeName = P003X2_A358UserAutTypeName[0];
               A437UserNameSpace = P003X2_A437UserNameSpace[0];
               A286UserGUID = P003X2_A286UserGUID[0];
               A53UserIsAct = P003X2_A53UserIsAct[0];
               A940UserCreDate = P003X2_A940UserCreDate[0];
               n940UserCreDate = P003X2_n940UserCreDate[0];
               OV24UserIsAct = AV24UserIsAct;
               // A found row sets Exist and captures the GUID, the active flag and the creation
               // date that the activation check below needs.
               AV16UserGUID = A286UserGUID;
               AV24UserIsAct = A53UserIsAct;
               AV22UserCreationDate = A940UserCreDate;
               AV15Exist = true;
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
               /* Exiting from a For First loop. */
            }
            // The cursor is closed whether or not a row was found, before another procedure is
            // called on the same context.
            pr_default.close(0);
            // Only a found user who is inactive is checked further. Example: a row with UserIsAct
            // false whose creation date gamusercanbeactivated rejects ends with Exist false and an
            // empty GUID, as if nothing matched. If no row was found, the GUID is empty and this
            // block is skipped.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16UserGUID)) && ! AV24UserIsAct )
            {
               // Passes the repository and the row's creation date to gamusercanbeactivated. A
               // false answer hides the user from the caller.
               if ( ! new gamusercanbeactivated(context).executeUdp(  AV9CacheRepository,  AV22UserCreationDate) )
               {
                  AV15Exist = false;
                  AV16UserGUID = "";
               }
            }
         }
         // cleanup runs on both paths, whether or not the email was blank.
         cleanup();
      }

      /// <summary>
      /// Closes connections only when this instance created its own context, then ends the
      /// procedure through ExitApp.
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
      /// Creates one-element arrays and hands the same array objects to DataStoreProvider. Each
      /// fetched row is therefore visible through the P003X2 fields without any copy step.
      /// </summary>
      public override void initialize( )
      {
         AV16UserGUID = "";
         AV11UserEMail = "";
         scmdbuf = "";
         P003X2_A39UserIsDlt = new bool[] {false} ;
         P003X2_A41UserEMail = new string[] {""} ;
         P003X2_A358UserAutTypeName = new string[] {""} ;
         P003X2_A437UserNameSpace = new string[] {""} ;
         P003X2_A286UserGUID = new string[] {""} ;
         P003X2_A53UserIsAct = new bool[] {false} ;
         P003X2_A940UserCreDate = new DateTime[] {DateTime.MinValue} ;
         P003X2_n940UserCreDate = new bool[] {false} ;
         A41UserEMail = "";
         A358UserAutTypeName = "";
         A437UserNameSpace = "";
         A286UserGUID = "";
         A940UserCreDate = (DateTime)(DateTime.MinValue);
         AV24UserIsAct = false;
         AV22UserCreationDate = (DateTime)(DateTime.MinValue);
         // Cursor 0 is bound to the eight buffers in the order getResults writes them, so changing
         // the order on either side would put columns into the wrong fields.
         pr_default = new DataStoreProvider(context, new gamexistuseremail__default(),
            new Object[][] {
                new Object[] {
               P003X2_A39UserIsDlt, P003X2_A41UserEMail, P003X2_A358UserAutTypeName, P003X2_A437UserNameSpace, P003X2_A286UserGUID, P003X2_A53UserIsAct, P003X2_A940UserCreDate, P003X2_n940UserCreDate
               }
            }
         );
      }

      private string AV16UserGUID ;
      private string scmdbuf ;
      private string A358UserAutTypeName ;
      private string A437UserNameSpace ;
      private string A286UserGUID ;
      private DateTime A940UserCreDate ;
      private DateTime AV22UserCreationDate ;
      private bool AV15Exist ;
      private bool A39UserIsDlt ;
      private bool A53UserIsAct ;
      /// <summary>
      /// True when the fetched UserCreDate was SQL NULL, as reported by wasNull on the seventh
      /// column.
      /// </summary>
      private bool n940UserCreDate ;
      private bool OV24UserIsAct ;
      private bool AV24UserIsAct ;
      private string AV21UserAutTypeName ;
      private string AV20pUserEMail ;
      private string AV11UserEMail ;
      private string A41UserEMail ;
      private IDataStoreProvider pr_default ;
      private bool[] P003X2_A39UserIsDlt ;
      private string[] P003X2_A41UserEMail ;
      private string[] P003X2_A358UserAutTypeName ;
      private string[] P003X2_A437UserNameSpace ;
      private string[] P003X2_A286UserGUID ;
      private bool[] P003X2_A53UserIsAct ;
      private DateTime[] P003X2_A940UserCreDate ;
      private bool[] P003X2_n940UserCreDate ;
      private string aP3_UserGUID ;
      private bool aP4_Exist ;
      private SdtCacheRepository AV9CacheRepository ;
      private IGxDataStore dsGAM;
      private IGxDataStore dsDefault;
   }

   /// <summary>
   /// Supplies the SQL text and parameter layout for the single read cursor used by
   /// gamexistuseremail, and maps the result columns into its buffers.
   /// </summary>
   public class gamexistuseremail__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the definitions are built once and shared by every helper instance.
      /// </summary>
      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP003X2;
            // The parameter order matches the values given to pr_default.execute: namespace,
            // authentication type name, then the normalized email.
            prmP003X2 = new Object[] {
            new ParDef("@AV9CacheRepository__Namespace",GXType.Char,60,0) ,
            new ParDef("@AV21UserAutTypeName",GXType.NChar,60,0) ,
            new ParDef("@AV11UserEMail",GXType.NVarChar,100,0)
            };
            // Keeps only rows with UserIsDlt = 0, so a deleted user never counts as existing. The
            // read uses WITH (NOLOCK).
            def= new CursorDef[] {
                new CursorDef("P003X2", "SELECT TOP 1 [UserIsDlt], [UserEMail], [UserAutTypeName], [UserNameSpace], [UserGUID], [UserIsAct], [UserCreDate] FROM gam.[User] WITH (NOLOCK) WHERE ([UserNameSpace] = @AV9CacheRepository__Namespace and [UserAutTypeName] = @AV21UserAutTypeName and [UserEMail] = @AV11UserEMail) AND ([UserIsDlt] = 0) ORDER BY [UserNameSpace], [UserAutTypeName], [UserEMail], [UserIsDlt] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003X2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column indexes are 1-based in SELECT order. The seventh column fills both the
               // date and its null flag.
               case 0 :
                  ((bool[]) buf[0])[0] = rslt.getBool(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 60);
                  ((string[]) buf[3])[0] = rslt.getString(4, 60);
                  ((string[]) buf[4])[0] = rslt.getString(5, 40);
                  ((bool[]) buf[5])[0] = rslt.getBool(6);
                  ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(7);
                  ((bool[]) buf[7])[0] = rslt.wasNull(7);
                  break;
         }
      }

      public override string getDataStoreName( )
      {
         // Sends this helper's cursor to the data store named GAM.
         return "GAM";
      }

   }

   /// <summary>
   /// Records a client connection description in the web session under the key GAMConCli, or clears
   /// it.
   /// </summary>
   public class gamsetconnectioncli : GXProcedure
   {
      public gamsetconnectioncli( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamsetconnectioncli( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheConnectionCli aP0_ConnectionCli ,
                           out GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         this.AV8ConnectionCli = aP0_ConnectionCli;
         // Errors is returned as a new, empty collection, and executePrivate adds nothing to it.
         this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP1_Errors=this.AV9Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheConnectionCli aP0_ConnectionCli )
      {
         execute(aP0_ConnectionCli, out aP1_Errors);
         return AV9Errors ;
      }

      public void executeSubmit( SdtCacheConnectionCli aP0_ConnectionCli ,
                                 out GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         gamsetconnectioncli objgamsetconnectioncli;
         objgamsetconnectioncli = new gamsetconnectioncli();
         objgamsetconnectioncli.AV8ConnectionCli = aP0_ConnectionCli;
         objgamsetconnectioncli.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamsetconnectioncli.context.SetSubmitInitialConfig(context);
         objgamsetconnectioncli.initialize();
         Submit( executePrivateCatch,objgamsetconnectioncli);
         aP1_Errors=this.AV9Errors;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamsetconnectioncli)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // A blank or all-space name stores an empty string instead of removing the key, so later
         // readers find an empty value. Any other name stores the whole object serialized as JSON.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( AV8ConnectionCli.gxTpr_Name)) )
         {
            AV10WebSession.Set("GAMConCli", "");
         }
         else
         {
            AV10WebSession.Set("GAMConCli", AV8ConnectionCli.ToJSonString(false, true));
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

      public override void initialize( )
      {
         AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         // The session is taken from the context, so when the context is borrowed this is the
         // caller's session.
         AV10WebSession = context.GetSession();
      }

      private GXBaseCollection<SdtErrorSDT> aP1_Errors ;
      private IGxSession AV10WebSession ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private SdtCacheConnectionCli AV8ConnectionCli ;
   }

   /// <summary>
   /// Writes a last-authentication timestamp onto the user row whose GUID is given.
   /// </summary>
   public class gamupdateuserlastauthentication : GXProcedure
   {
      public gamupdateuserlastauthentication( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamupdateuserlastauthentication( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Gam");
      }

      /// <summary>
      /// Returns nothing. A GUID that matches no row simply updates no rows.
      /// </summary>
      public void execute( string aP0_UserGUID ,
                           DateTime aP1_Now )
      {
         this.AV8UserGUID = aP0_UserGUID;
         this.AV9Now = aP1_Now;
         initialize();
         executePrivate();
      }

      public void executeSubmit( string aP0_UserGUID ,
                                 DateTime aP1_Now )
      {
         gamupdateuserlastauthentication objgamupdateuserlastauthentication;
         objgamupdateuserlastauthentication = new gamupdateuserlastauthentication();
         objgamupdateuserlastauthentication.AV8UserGUID = aP0_UserGUID;
         objgamupdateuserlastauthentication.AV9Now = aP1_Now;
         objgamupdateuserlastauthentication.context.SetSubmitInitialConfig(context);
         objgamupdateuserlastauthentication.initialize();
         Submit( executePrivateCatch,objgamupdateuserlastauthentication);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamupdateuserlastauthentication)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Clearing the null flag makes the first parameter carry the AV9Now value instead of
         // NULL. The flag goes ahead of the value because that parameter is declared nullable.
         n739UserDateLastAuth = false;
         /* Using cursor P00AP2 */
         pr_default.execute(0, new Object[] {n739UserDateLastAuth, AV9Now, AV8UserGUID});
         pr_default.close(0);
         // Runs after the write so that the smart cache records that the User table changed.
         pr_default.SmartCacheProvider.SetUpdated("User");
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

      public override void initialize( )
      {
         // The update cursor returns no rows, so the provider is given an empty buffer set.
         A739UserDateLastAuth = (DateTime)(DateTime.MinValue);
         /* Using cursor P00AP2 */
         pr_default = new DataStoreProvider(context, new gamupdateuserlastauthentication__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
      }

      private string AV8UserGUID ;
      private DateTime AV9Now ;
      private DateTime A739UserDateLastAuth ;
      private bool n739UserDateLastAuth ;
      private IDataStoreProvider pr_default ;
      private IGxDataStore dsGAM;
      private IGxDataStore dsDefault;
   }

   /// <summary>
   /// Defines the single UPDATE cursor used by gamupdateuserlastauthentication.
   /// </summary>
   public class gamupdateuserlastauthentication__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the definitions are built once and shared by every helper instance.
      /// </summary>
      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00AP2;
            prmP00AP2 = new Object[] {
            new ParDef("@UserDateLastAuth",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@AV8UserGUID",GXType.NChar,40,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00AP2", "UPDATE gam.[User] SET [UserDateLastAuth]=@UserDateLastAuth  WHERE [UserGUID] = @AV8UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00AP2)
            };
         }
      }

      /// <summary>
      /// An UPDATE returns no rows, so there is nothing to map.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
