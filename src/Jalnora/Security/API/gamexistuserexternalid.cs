/*
 * Looks up a row in the gam.User table by namespace, authentication type name and external ID, and
 * reports whether a non-deleted match exists and, if so, its GUID. Callers use execute to get both
 * results as out parameters, executeUdp to get the flag as a return value, or executeSubmit to run
 * the lookup on a thread-pool thread. Each entry point copies its inputs into fields and calls
 * initialize to build the cursor provider and its buffers. executePrivate then runs the single
 * query and calls cleanup. The helper class defines the SQL, binds the three parameters in order
 * and copies each result column into the buffer arrays.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.XML;
using IBM.Data.Informix;
using System.Xml.Serialization;
namespace Jalnora.Security.API {
   public class gamexistuserexternalid : GXProcedure
   {
      public gamexistuserexternalid( )
      {
         // A standalone instance builds its own context and loads the data stores. IsMain true
         // makes cleanup close the connections when the run ends.
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamexistuserexternalid( IGxContext context )
      {
         // The instance shares the caller's context. IsMain false keeps cleanup from closing that
         // shared context's connections.
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           String aP1_UserAutTypeName ,
                           String aP2_UserExtId ,
                           out String aP3_UserGUID ,
                           out bool aP4_Exist )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV16UserAutTypeName = aP1_UserAutTypeName;
         this.AV15UserExtId = aP2_UserExtId;
         // The outputs are reset before the run, so a blank external ID or no matching row yields
         // an empty GUID and false.
         this.AV13UserGUID = "" ;
         this.AV11Exist = false ;
         // initialize must come before executePrivate because it creates pr_default and the buffer
         // arrays that the cursor fills.
         initialize();
         executePrivate();
         aP3_UserGUID=this.AV13UserGUID;
         aP4_Exist=this.AV11Exist;
      }

      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              String aP1_UserAutTypeName ,
                              String aP2_UserExtId ,
                              out String aP3_UserGUID )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV16UserAutTypeName = aP1_UserAutTypeName;
         this.AV15UserExtId = aP2_UserExtId;
         this.AV13UserGUID = "" ;
         this.AV11Exist = false ;
         initialize();
         executePrivate();
         aP3_UserGUID=this.AV13UserGUID;
         aP4_Exist=this.AV11Exist;
         // The existence flag comes back as the return value, and the GUID still comes back
         // through the out parameter.
         return AV11Exist ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 String aP1_UserAutTypeName ,
                                 String aP2_UserExtId ,
                                 out String aP3_UserGUID ,
                                 out bool aP4_Exist )
      {
         gamexistuserexternalid objgamexistuserexternalid;
         // A fresh instance with its own context is queued on a thread-pool thread, so this call
         // returns without waiting for the lookup.
         objgamexistuserexternalid = new gamexistuserexternalid();
         objgamexistuserexternalid.AV9CacheRepository = aP0_CacheRepository;
         objgamexistuserexternalid.AV16UserAutTypeName = aP1_UserAutTypeName;
         objgamexistuserexternalid.AV15UserExtId = aP2_UserExtId;
         objgamexistuserexternalid.AV13UserGUID = "" ;
         objgamexistuserexternalid.AV11Exist = false ;
         // The new instance's context takes this instance's context as its submit configuration
         // before initialize builds the provider.
         objgamexistuserexternalid.context.SetSubmitInitialConfig(context);
         objgamexistuserexternalid.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgamexistuserexternalid);
         aP3_UserGUID=this.AV13UserGUID;
         aP4_Exist=this.AV11Exist;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamexistuserexternalid)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // An exception on the worker thread is written to the event log and then rethrown.
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         AV11Exist = false ;
         AV13UserGUID = "" ;
         // A blank or all-space external ID skips the query. For example, "   " right-trims to "",
         // which leaves Exist false and the GUID empty.
         if ( StringUtil.StrCmp(StringUtil.RTrim( AV15UserExtId), "") != 0 )
         {
            /* Using cursor P009Z2 */
            pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Namespace, AV16UserAutTypeName, AV15UserExtId});
            // The query already returns at most one non-deleted row, and the loop breaks after
            // copying the first row, so no more than one row is read.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A39UserIsDlt = P009Z2_A39UserIsDlt[0];
               A42UserExtId = P009Z2_A42UserExtId[0];
               n42UserExtId = P009Z2_n42UserExtId[0];
               A358UserAutTypeName = P009Z2_A358UserAutTypeName[0];
               A437UserNameSpace = P009Z2_A437UserNameSpace[0];
               A286UserGUID = P009Z2_A286UserGUID[0];
               // The GUID and the true flag are set only when a row was actually fetched.
               AV13UserGUID = A286UserGUID;
               AV11Exist = true;
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            // Cursor 0 is closed whether or not a row matched. This line runs only on the path
            // where the query ran.
            pr_default.close(0);
         }
         // cleanup runs on every path, including the blank-ID one. It closes connections only for
         // a standalone instance and ends through exitApplication.
         cleanup();
      }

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

      public override void initialize( )
      {
         scmdbuf = "";
         // Each buffer is a one-element array that the provider fills for the fetched row. Their
         // order here must match the buf indices used in getResults.
         P009Z2_A39UserIsDlt = new bool[] {false} ;
         P009Z2_A42UserExtId = new String[] {""} ;
         P009Z2_n42UserExtId = new bool[] {false} ;
         P009Z2_A358UserAutTypeName = new String[] {""} ;
         P009Z2_A437UserNameSpace = new String[] {""} ;
         P009Z2_A286UserGUID = new String[] {""} ;
         A42UserExtId = "";
         A358UserAutTypeName = "";
         A437UserNameSpace = "";
         A286UserGUID = "";
         // The helper supplies the cursor definition and the bindings, and the provider runs them
         // on this context.
         pr_default = new DataStoreProvider(context, new gamexistuserexternalid__default(),
            new Object[][] {
                new Object[] {
               P009Z2_A39UserIsDlt, P009Z2_A42UserExtId, P009Z2_n42UserExtId, P009Z2_A358UserAutTypeName, P009Z2_A437UserNameSpace, P009Z2_A286UserGUID
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private bool AV11Exist ;
      private bool A39UserIsDlt ;
      private bool n42UserExtId ;
      private String scmdbuf ;
      private String AV16UserAutTypeName ;
      private String AV13UserGUID ;
      private String AV15UserExtId ;
      private String A358UserAutTypeName ;
      private String A437UserNameSpace ;
      private String A286UserGUID ;
      private String A42UserExtId ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private bool[] P009Z2_A39UserIsDlt ;
      private String[] P009Z2_A42UserExtId ;
      private bool[] P009Z2_n42UserExtId ;
      private String[] P009Z2_A358UserAutTypeName ;
      private String[] P009Z2_A437UserNameSpace ;
      private String[] P009Z2_A286UserGUID ;
      private String aP3_UserGUID ;
      private bool aP4_Exist ;
      private SdtCacheRepository AV9CacheRepository ;
   }

   public class gamexistuserexternalid__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// The field is static, so the cursor definition is built once and shared by every instance
      /// in the process.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // The definition is built on the first getCursors call, and later calls reuse def.
         if ( def == null )
         {
            Object[] cmdBufs;
            // The descriptors follow the order of the ? placeholders: namespace and type name as
            // 60-character Char, and the external ID as VarChar of length 100.
            cmdBufs = new Object[] {
            new Object[] {"AV9CacheRepository__Namespace",IfxType.Char,60,0} ,
            new Object[] {"AV16UserAutTypeName",IfxType.Char,60,0} ,
            new Object[] {"AV15UserExtId",IfxType.VarChar,100,60}
                };
            def= new CursorDef[] {
                new CursorDef("P009Z2", "SELECT FIRST 1 UserIsDlt, UserExtId, UserAutTypeName, UserNameSpace, UserGUID FROM gam.User WHERE (UserNameSpace = ? and UserAutTypeName = ? and UserExtId = ?) AND (UserIsDlt = 'f') ORDER BY UserNameSpace, UserAutTypeName, UserExtId, UserIsDlt ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this,cmdBufs,1, 0, false, true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 2, the external ID, is read as a varchar with its null flag stored
               // separately. Namespace, type name and GUID are read as fixed strings of 60, 60 and
               // 40 characters.
               case 0 :
                  ((bool[]) buf[0])[0] = rslt.getBool(1);
                  ((String[]) buf[1])[0] = rslt.getVarchar(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((String[]) buf[3])[0] = rslt.getString(3, 60);
                  ((String[]) buf[4])[0] = rslt.getString(4, 60);
                  ((String[]) buf[5])[0] = rslt.getString(5, 40);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // Positions 1 to 3 take the values in the order they were passed to
                  // pr_default.execute: namespace, type name, then external ID.
                  stmt.SetParameter(1, (String)parms[0]);
                  stmt.SetParameter(2, (String)parms[1]);
                  stmt.SetParameter(3, (String)parms[2]);
                  return;
         }
      }
      public string getDataStoreName( )
      {
         // This cursor runs against the GAM data store.
         return "GAM";
      }

      public gamexistuserexternalid__default( )
        : base()
      {
      }

   }

}
