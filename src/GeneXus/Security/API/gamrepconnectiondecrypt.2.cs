/*
 * Holds data-store helpers and three GAM security procedures that share one lifecycle: a
 * constructor picks or creates the context, execute stores the inputs in fields, initialize resets
 * the working state, and executePrivate does the work and ends with cleanup. One procedure returns
 * an external token unchanged only when gamspecialtokenisssorest classifies it as SSO REST.
 * Another builds cache keys for a user's application permission and passes them to gamremovecache.
 * The third rebuilds a session object from JSON kept in the web session. The __default classes
 * define SQL cursors on the GAM store, whose getResults fills the buffer arrays a
 * DataStoreProvider shares with its procedure.
 */
using System;
using System.Data.SqlClient;
using GeneXus.Core.genexus.indexers;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Defines one cursor, P00FN2, that reads a repository row by GUID from the GAM store;
   /// getCursors builds the shared definitions, so it has to run before any cursor is used.
   /// </summary>
   public class gamrepconnectiondecrypt__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Static, so the definitions built once are shared by every instance of this helper.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private void cursorDefinitions( )
      {
         // The definitions are built only when def is still null; the single parameter is a
         // 40-character Char bound to the GUID placeholder in the SQL.
         if ( def == null )
         {
            Object[] prmP00FN2;
            prmP00FN2 = new Object[] {
            new ParDef("@AV9Connection__Repository",GXType.Char,40,0)
            };
            // NOLOCK reads without taking shared locks, so rows not yet committed can be returned;
            // the result is marked HARDLY_EVER for caching.
            def = new CursorDef[] {
                new CursorDef("P00FN2", "SELECT [RepGUID], [RepVer], [RepUpg], [RepId] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepGUID] = @AV9Connection__Repository ORDER BY [RepGUID] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00FN2, 1,GxCacheFrequency.HARDLY_EVER,true, true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Cursor 0 is the only case: columns go into element 0 of each typed buffer in select
         // order, with the GUID up to 40 characters, version and upgrade up to 60, and the id as
         // an int. Any other index leaves buf untouched.
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((string[]) buf[1])[0] = rslt.getString(2, 60);
                  ((string[]) buf[2])[0] = rslt.getString(3, 60);
                  ((int[]) buf[3])[0] = rslt.getInt(4);
                  return;
         }
      }

      public override String getDataStoreName( )
      {
         return "GAM";
      }

   }

   /// <summary>
   /// Returns the external token as given when it is classified as SSO REST, and an empty string
   /// otherwise.
   /// </summary>
   public class gamgenerateexternaltokenssorestclient : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and loads the data stores, and IsMain makes cleanup
      /// close that context's connections.
      /// </summary>
      public gamgenerateexternaltokenssorestclient( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested use: shares the caller's context, so cleanup leaves its connections open for the
      /// caller.
      /// </summary>
      public gamgenerateexternaltokenssorestclient( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The output is reset to empty before the work runs, so any path that does not set it
      /// returns "".
      /// </summary>
      public void execute( SdtCacheRepository aP0_Cacherepository ,
                           string aP1_ExternalToken ,
                           out string aP2_TokenSSORestFull )
      {
         this.AV10Cacherepository = aP0_Cacherepository;
         this.AV11ExternalToken = aP1_ExternalToken;
         this.AV21TokenSSORestFull = "" ;
         initialize();
         executePrivate();
         aP2_TokenSSORestFull=this.AV21TokenSSORestFull;
      }

      /// <summary>
      /// Function-style wrapper: the out argument lands in a field, and the value returned is what
      /// execute left in AV21TokenSSORestFull.
      /// </summary>
      public string executeUdp( SdtCacheRepository aP0_Cacherepository ,
                                string aP1_ExternalToken )
      {
         execute(aP0_Cacherepository, aP1_ExternalToken, out aP2_TokenSSORestFull);
         return AV21TokenSSORestFull ;
      }

      /// <summary>
      /// Copies the inputs into a new instance whose context is configured from this one, then
      /// passes that instance to Submit, which calls executePrivateCatch with it.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_Cacherepository ,
                                 string aP1_ExternalToken ,
                                 out string aP2_TokenSSORestFull )
      {
         gamgenerateexternaltokenssorestclient objgamgenerateexternaltokenssorestclient;
         objgamgenerateexternaltokenssorestclient = new gamgenerateexternaltokenssorestclient();
         objgamgenerateexternaltokenssorestclient.AV10Cacherepository = aP0_Cacherepository;
         objgamgenerateexternaltokenssorestclient.AV11ExternalToken = aP1_ExternalToken;
         objgamgenerateexternaltokenssorestclient.AV21TokenSSORestFull = "" ;
         objgamgenerateexternaltokenssorestclient.context.SetSubmitInitialConfig(context);
         objgamgenerateexternaltokenssorestclient.initialize();
         Submit( executePrivateCatch,objgamgenerateexternaltokenssorestclient);
         aP2_TokenSSORestFull=this.AV21TokenSSORestFull;
      }

      /// <summary>
      /// Any exception from the work is written to the event log and rethrown unchanged, so the
      /// failure is not swallowed.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgenerateexternaltokenssorestclient)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV21TokenSSORestFull = "" ;
         // Blank tokens skip the check: RTrim turns an all-space token into "", so an input of "
         // " returns "".
         if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV11ExternalToken)) ) )
         {
            // The check returns its answer through an out parameter, so a temporary boolean
            // carries it and is then copied into AV16isSSORest.
            GXt_boolean1 = AV16isSSORest;
            new gamspecialtokenisssorest(context ).execute(  AV11ExternalToken, out  AV20ServerToken, out  AV15TokenSSORest, out  AV19GAMArraySpecialToken, out  GXt_boolean1) ;
            AV16isSSORest = GXt_boolean1;
            if ( AV16isSSORest )
            {
               // Only the flag is used here; the server token, SSO part and special-token array
               // filled by the check stay in fields.
               AV21TokenSSORestFull = AV11ExternalToken;
            }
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
      /// Resets every working field, giving the array a fresh empty collection, so a reused
      /// instance keeps nothing from a previous run.
      /// </summary>
      public override void initialize( )
      {
         AV21TokenSSORestFull = "" ;
         AV20ServerToken = "" ;
         AV15TokenSSORest = "" ;
         AV19GAMArraySpecialToken = new GxSimpleCollection<string>();
      }

      private bool AV16isSSORest ;
      private bool GXt_boolean1 ;
      private string AV11ExternalToken ;
      private string AV21TokenSSORestFull ;
      private string AV20ServerToken ;
      private string AV15TokenSSORest ;
      private string aP2_TokenSSORestFull ;
      private GxSimpleCollection<string> AV19GAMArraySpecialToken ;
      private SdtCacheRepository AV10Cacherepository ;
   }

   /// <summary>
   /// Removes cached per-user permission entries for one application permission and, when asked,
   /// the cached per-user permission check for the application.
   /// </summary>
   public class gamdeleteuserapppermissioncache : GXProcedure
   {
      /// <summary>
      /// Looks up the stores named GAM and Gam in the new context before any query runs.
      /// </summary>
      public gamdeleteuserapppermissioncache( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamdeleteuserapppermissioncache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// Inputs are kept in fields; executePrivate reads them from there, so initialize must not
      /// overwrite them.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID ,
                           long aP2_AppId ,
                           string aP3_AppPrmGUID ,
                           bool aP4_DeleteHasPermissionByUser )
      {
         this.AV11CacheRepository = aP0_CacheRepository;
         this.AV13UserGUID = aP1_UserGUID;
         this.AV8AppId = aP2_AppId;
         this.AV10AppPrmGUID = aP3_AppPrmGUID;
         this.AV14DeleteHasPermissionByUser = aP4_DeleteHasPermissionByUser;
         initialize();
         executePrivate();
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_UserGUID ,
                                 long aP2_AppId ,
                                 string aP3_AppPrmGUID ,
                                 bool aP4_DeleteHasPermissionByUser )
      {
         gamdeleteuserapppermissioncache objgamdeleteuserapppermissioncache;
         objgamdeleteuserapppermissioncache = new gamdeleteuserapppermissioncache();
         objgamdeleteuserapppermissioncache.AV11CacheRepository = aP0_CacheRepository;
         objgamdeleteuserapppermissioncache.AV13UserGUID = aP1_UserGUID;
         objgamdeleteuserapppermissioncache.AV8AppId = aP2_AppId;
         objgamdeleteuserapppermissioncache.AV10AppPrmGUID = aP3_AppPrmGUID;
         objgamdeleteuserapppermissioncache.AV14DeleteHasPermissionByUser = aP4_DeleteHasPermissionByUser;
         objgamdeleteuserapppermissioncache.context.SetSubmitInitialConfig(context);
         objgamdeleteuserapppermissioncache.initialize();
         Submit( executePrivateCatch,objgamdeleteuserapppermissioncache);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamdeleteuserapppermissioncache)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Any positive tracing level writes the five inputs as status messages before any work.
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+GAMDeleteUserAppPermissionCache ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+AV11CacheRepository.gxTpr_Id.ToString());
            context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.Trim( AV13UserGUID));
            context.StatusMessage( "GAMTrace-Parm3:"+StringUtil.Trim( StringUtil.Str( AV8AppId, 12, 0)));
            context.StatusMessage( "GAMTrace-Parm4:"+StringUtil.Trim( AV10AppPrmGUID));
            context.StatusMessage( "GAMTrace-Parm5:"+StringUtil.BoolToStr( AV14DeleteHasPermissionByUser));
         }
         // The permission key is built only when the application id, permission GUID and user GUID
         // are all present; otherwise AV15GAMCacheKey2 stays "" from initialize.
         if ( ( AV8AppId != 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV10AppPrmGUID)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV13UserGUID)) )
         {
            /* Using cursor P00O42 */
            pr_default.execute(0, new Object[] {AV11CacheRepository.gxTpr_Id, AV8AppId, AV10AppPrmGUID});
            // The break makes the loop read at most the first row; with no matching row the
            // permission name stays "".
            while ( (pr_default.getStatus(0) != 101) )
            {
               A596AppPrmGUID = P00O42_A596AppPrmGUID[0];
               A131AppId = P00O42_A131AppId[0];
               A1RepId = P00O42_A1RepId[0];
               A599AppPrmName = P00O42_A599AppPrmName[0];
               AV9ApplicationPermissionName = A599AppPrmName;
               break;
            }
            pr_default.close(0);
            // Example: AppId 7, permission "Read", user "u1" gives "AppId:7-Prm:Read-Usr:u1"; with
            // no row found it gives "AppId:7-Prm:-Usr:u1". The user GUID is not trimmed here,
            // unlike in the other key.
            AV15GAMCacheKey2 = "AppId:"+StringUtil.Trim( StringUtil.Str( AV8AppId, 12, 0))+"-Prm:"+StringUtil.Trim( AV9ApplicationPermissionName)+"-Usr:"+AV13UserGUID;
         }
         if ( AV14DeleteHasPermissionByUser )
         {
            // The per-user key needs only the application id and user GUID; example: AppId 7 and
            // user "u1" give "AppId:7-Usr:u1". Otherwise AV12GAMCacheKey stays "".
            if ( ( AV8AppId != 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV13UserGUID)) )
            {
               AV12GAMCacheKey = "AppId:"+StringUtil.Trim( StringUtil.Str( AV8AppId, 12, 0))+"-Usr:"+StringUtil.Trim( AV13UserGUID);
            }
            // Called whenever the flag is set, even if the key above was left empty; the
            // additional name is always "" here.
            new gamremovecache(context ).execute( AV11CacheRepository,  "com.genexus.gam.hasprmbyuser",  AV16GAMChacheAdditionalName,  AV12GAMCacheKey) ;
         }
         // Runs on every call, with an empty key when the condition above failed.
         new gamremovecache(context ).execute( AV11CacheRepository,  "com.genexus.gam.prmbyuser",  AV16GAMChacheAdditionalName,  AV15GAMCacheKey2) ;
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
      /// The P00O42 arrays each hold one element: the cursor writes the current row into index 0,
      /// and executePrivate reads it from there.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P00O42_A596AppPrmGUID = new string[] {""} ;
         P00O42_A131AppId = new long[1] ;
         P00O42_A1RepId = new int[1] ;
         P00O42_A599AppPrmName = new string[] {""} ;
         A596AppPrmGUID = "";
         A599AppPrmName = "";
         AV9ApplicationPermissionName = "";
         AV15GAMCacheKey2 = "";
         AV12GAMCacheKey = "";
         AV16GAMChacheAdditionalName = "";
         // The buffer order must match the buf indices used in the helper's getResults, because
         // values are copied by position.
         pr_default = new DataStoreProvider(context, new gamdeleteuserapppermissioncache__default(),
            new Object[][] {
                new Object[] {
               P00O42_A596AppPrmGUID, P00O42_A131AppId, P00O42_A1RepId, P00O42_A599AppPrmName
               }
            }
         );
      }

      private int A1RepId ;
      private long AV8AppId ;
      private long A131AppId ;
      private string AV13UserGUID ;
      private string AV10AppPrmGUID ;
      private string scmdbuf ;
      private string A596AppPrmGUID ;
      private string A599AppPrmName ;
      private string AV9ApplicationPermissionName ;
      private string AV15GAMCacheKey2 ;
      private string AV12GAMCacheKey ;
      private bool AV14DeleteHasPermissionByUser ;
      private string AV16GAMChacheAdditionalName ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00O42_A596AppPrmGUID ;
      private long[] P00O42_A131AppId ;
      private int[] P00O42_A1RepId ;
      private string[] P00O42_A599AppPrmName ;
      private SdtCacheRepository AV11CacheRepository ;
   }

   /// <summary>
   /// Defines cursor P00O42, which reads one application permission by repository id, application
   /// id and permission GUID.
   /// </summary>
   public class gamdeleteuserapppermissioncache__default : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00O42;
            prmP00O42 = new Object[] {
            new ParDef("@AV11CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV8AppId",GXType.Decimal,12,0) ,
            new ParDef("@AV10AppPrmGUID",GXType.NChar,40,0)
            };
            // Parameters are the repository id as a 9-digit Int32, the application id as a
            // 12-digit Decimal and the GUID as a 40-character NChar. Caching is OFF, unlike the
            // repository cursor.
            def = new CursorDef[] {
                new CursorDef("P00O42", "SELECT [AppPrmGUID], [AppId], [RepId], [AppPrmName] FROM gam.[AppPermission] WITH (NOLOCK) WHERE [RepId] = @AV11CacheRepository__Id and [AppId] = @AV8AppId and [AppPrmGUID] = @AV10AppPrmGUID ORDER BY [RepId], [AppId], [AppPrmGUID] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00O42, 1,GxCacheFrequency.OFF,false, true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns are copied in select order; the permission name is read up to 254
               // characters.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((string[]) buf[3])[0] = rslt.getString(4, 254);
                  return;
         }
      }

      public override String getDataStoreName( )
      {
         return "GAM";
      }

   }

   /// <summary>
   /// Rebuilds the current GAM session object from JSON stored in the web session under the key
   /// "GAMSession".
   /// </summary>
   public class gamreadwebsessionsession : GXProcedure
   {
      public gamreadwebsessionsession( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamreadwebsessionsession( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// A fresh SdtSessionSDT is returned when the session holds no entry, so callers always get
      /// an object rather than null.
      /// </summary>
      public void execute( out SdtSessionSDT aP0_Session )
      {
         AV9Session = new SdtSessionSDT(context);
         initialize();
         executePrivate();
         aP0_Session=this.AV9Session;
      }

      public SdtSessionSDT executeUdp( )
      {
         execute(out aP0_Session);
         return AV9Session ;
      }

      /// <summary>
      /// The submitted instance gets its own SdtSessionSDT and a context configured from this one
      /// before Submit runs executePrivateCatch with it.
      /// </summary>
      public void executeSubmit( out SdtSessionSDT aP0_Session )
      {
         gamreadwebsessionsession objgamreadwebsessionsession;
         objgamreadwebsessionsession = new gamreadwebsessionsession();
         objgamreadwebsessionsession.AV9Session = new SdtSessionSDT(context) ;
         objgamreadwebsessionsession.context.SetSubmitInitialConfig(context);
         objgamreadwebsessionsession.initialize();
         Submit( executePrivateCatch,objgamreadwebsessionsession);
         aP0_Session=this.AV9Session;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamreadwebsessionsession)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Reads the raw entry; initialize must have run first because it supplies AV10WebSession
         // from the context.
         AV8String = AV10WebSession.Get("GAMSession");
         if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV8String)) ) )
         {
            // Parsing happens only for a non-blank string; blank or whitespace-only entries leave
            // the empty object as created.
            AV9Session.FromJSonString(AV8String, null);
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
      /// Binds to the context's current web session, so the read sees whatever the request's
      /// session holds at that time.
      /// </summary>
      public override void initialize( )
      {
         AV9Session = new SdtSessionSDT(context);
         AV8String = "";
         AV10WebSession = context.GetSession();
      }

      private string AV8String ;
      private GeneXus.Http.IGxSession AV10WebSession ;
      private SdtSessionSDT aP0_Session ;
      private SdtSessionSDT AV9Session ;
   }

}
