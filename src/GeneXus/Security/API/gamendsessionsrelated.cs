/*
 * Ends a session in gam.Session and the sessions tied to it by writing an end date and a status to
 * their rows. execute, or executeSubmit on a worker thread, copies the inputs into fields;
 * initialize builds the cursor providers; executePrivate then runs the statements in a fixed
 * order. It first ends the session named by repository id and token. When a parent token is given,
 * it looks up the parent's repository id and ends the parent. Last, it ends active sessions whose
 * SesExtToken matches the parent token, or the session's own token when there is no parent. Each
 * write flags the Session table as updated in the GAM smart cache, and cleanup commits the default
 * store.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using GeneXus.Http;
using System.Threading;
using System.Web.UI;
using IBM.Data.Informix;

namespace GeneXus.Security.API
{
    /// <summary>
    /// The inputs live in fields, so one instance serves one call at a time. The cursor indexes 0–3
    /// used in executePrivate must match the order of cursors in
    /// gamendsessionsrelated__default.getCursors.
    /// </summary>
    public class gamendsessionsrelated : GeneXus.Procedure.GXProcedure
    {
        /// <summary>
        /// This constructor builds its own context and data stores and sets IsMain, so cleanup
        /// closes the connections it opened.
        /// </summary>
        public gamendsessionsrelated( )
        {
            context = new GeneXus.Application.GxContext( );
            GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
            dsGAM = context.GetDataStore("GAM");
            dsDefault = context.GetDataStore("Default");
            IsMain = true;
            context.SetDefaultTheme("Modern");
        }

        /// <summary>
        /// This constructor reuses the caller's context and leaves IsMain false, so cleanup commits
        /// but leaves the caller's connections open.
        /// </summary>
        public gamendsessionsrelated( GeneXus.Application.IGxContext context )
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
        /// Runs on the calling thread. initialize must run after the fields are set and before
        /// executePrivate, because it creates pr_default, which executePrivate uses. aP6_Now
        /// becomes the end date written to every row this call changes.
        /// </summary>
        public void execute( SdtCacheRepository aP0_CacheRepository ,
                             int aP1_SessionRepId ,
                             string aP2_Token ,
                             string aP3_ParentTokenPar ,
                             string aP4_UserGUID ,
                             string aP5_SesSts ,
                             DateTime aP6_Now )
        {
            this.AV8CacheRepository = aP0_CacheRepository;
            this.AV12SessionRepId = aP1_SessionRepId;
            this.AV14Token = aP2_Token;
            this.AV16ParentTokenPar = aP3_ParentTokenPar;
            this.AV15UserGUID = aP4_UserGUID;
            this.AV13SesSts = aP5_SesSts;
            this.AV9Now = aP6_Now;
            initialize();
            executePrivate();
         }

        /// <summary>
        /// Runs the same work on a thread pool thread, using a new instance with its own context
        /// configured from this one by SetSubmitInitialConfig. The caller returns before any
        /// session is updated.
        /// </summary>
        public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   int aP1_SessionRepId ,
                                   string aP2_Token ,
                                   string aP3_ParentTokenPar ,
                                   string aP4_UserGUID ,
                                   string aP5_SesSts ,
                                   DateTime aP6_Now )
        {
            gamendsessionsrelated objgamendsessionsrelated;
            objgamendsessionsrelated = new gamendsessionsrelated();
            objgamendsessionsrelated.AV8CacheRepository = aP0_CacheRepository;
            objgamendsessionsrelated.AV12SessionRepId = aP1_SessionRepId;
            objgamendsessionsrelated.AV14Token = aP2_Token;
            objgamendsessionsrelated.AV16ParentTokenPar = aP3_ParentTokenPar;
            objgamendsessionsrelated.AV15UserGUID = aP4_UserGUID;
            objgamendsessionsrelated.AV13SesSts = aP5_SesSts;
            objgamendsessionsrelated.AV9Now = aP6_Now;
            objgamendsessionsrelated.context.SetSubmitInitialConfig(context);
            objgamendsessionsrelated.initialize();
            System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamendsessionsrelated);
         }

        /// <summary>
        /// Thread-pool entry point: an exception from executePrivate is saved to the event log
        /// before it is thrown again on the worker thread.
        /// </summary>
        private void executePrivateCatch( object stateInfo )
        {
            try
            {
                ((gamendsessionsrelated)stateInfo).executePrivate();
            }
            catch ( Exception e )
            {
                GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
                throw e;
            }
        }

        void executePrivate( )
        {
            // Tracing writes each input as a status message. The repository is serialized to JSON,
            // and the date is formatted from the language's date_fmt and time_fmt properties, with
            // the 12-hour form chosen when time_fmt is "12".
            if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-==+++GAMEndSessionsRelated ====== START ---");
               context.StatusMessage( "GAMTrace-Parm1:" + AV8CacheRepository.ToJSonString(false));
               context.StatusMessage( "GAMTrace-Parm2:" + AV12SessionRepId);
               context.StatusMessage( "GAMTrace-Parm3:" + AV14Token);
               context.StatusMessage( "GAMTrace-Parm4:" + AV16ParentTokenPar);
               context.StatusMessage( "GAMTrace-Parm5:" + AV15UserGUID);
               context.StatusMessage( "GAMTrace-Parm6:" + AV13SesSts);
               context.StatusMessage( "GAMTrace-Parm7:" + context.localUtil.TToC( AV9Now, 10, 5, (short)(((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")!=0) ? 0 : 1)), (short)(DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt"))), "/", ":", " "));
            }
            /* Using cursor P00J12 */
            pr_default.execute(0, new Object[] {AV9Now, AV13SesSts, AV12SessionRepId, AV14Token});
            // Cursor 0, run just above, ends the row matching aP1_SessionRepId and aP2_Token. As
            // after every update below, the Session table is then flagged as updated in the GAM
            // smart cache.
            pr_default.close(0);
            dsGAM.SmartCacheProvider.SetUpdated("Session") ;
            // The parent token is trimmed before the emptiness test, so an all-space parent token
            // counts as no parent.
            AV11ParentToken = StringUtil.Trim( AV16ParentTokenPar);
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11ParentToken)) )
            {
               if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-End parent session");
               }
               /* Using cursor P00J13 */
               pr_default.execute(1, new Object[] {AV15UserGUID, AV11ParentToken});
               // Cursor 1 selects at most one session with this user and the parent token. The
               // loop copies the first row's RepId into AV10ParentRepId and breaks, so it works as
               // a single lookup. Status 101 is the value the loop treats as no row, and in that
               // case AV10ParentRepId keeps whatever value it already held.
               while ( (pr_default.getStatus(1) != 101) )
               {
                  A286UserGUID = P00J13_A286UserGUID[0];
                  n286UserGUID = P00J13_n286UserGUID[0];
                  A276SesToken = P00J13_A276SesToken[0];
                  A1RepId = P00J13_A1RepId[0];
                  AV10ParentRepId = A1RepId;
                  break;
               }
               pr_default.close(1);
               /* Using cursor P00J14 */
               pr_default.execute(2, new Object[] {AV9Now, AV13SesSts, AV10ParentRepId, AV11ParentToken, AV15UserGUID});
               // Cursor 2 ends the parent session, matched on the repository id just read, the
               // parent token and the user GUID. The commit that follows is made before the
               // daughter sessions are touched.
               pr_default.close(2);
               dsGAM.SmartCacheProvider.SetUpdated("Session") ;
               context.CommitDataStores("gamendsessionsrelated",pr_default);
            }
            else
            {
               // With no parent, the session's own trimmed token takes the parent token's place,
               // so the next update ends sessions whose SesExtToken is this session's token.
               AV11ParentToken = StringUtil.Trim( AV14Token);
            }
            if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-End daughter sessions");
            }
            /* Using cursor P00J15 */
            pr_default.execute(3, new Object[] {AV9Now, AV13SesSts, AV15UserGUID, AV11ParentToken});
            // Cursor 3 ends the daughter sessions: this user's rows whose SesExtToken equals
            // AV11ParentToken and that still have status 'A' and SesType 1. Rows with any other
            // status or type are left unchanged.
            pr_default.close(3);
            dsGAM.SmartCacheProvider.SetUpdated("Session") ;
            if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-==++-GAMEndSessionsRelated ====== END !!!");
            }
            // cleanup commits again, so the writes from cursors 0 and 3 are committed even when
            // the parent branch did not run.
            cleanup();
         }

        public override void cleanup( )
        {
            context.CommitDataStores( "gamendsessionsrelated",pr_default);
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
        /// Resets the row buffers and builds both providers. The P00J13 arrays are handed to
        /// pr_default as the result buffers of cursor 1, so getResults writes into them and
        /// executePrivate reads element 0 after the fetch. The four entries of the outer array line
        /// up with cursor indexes 0–3, and only the select has buffers.
        /// </summary>
        public override void initialize( )
        {
            A94SesEndDate = (DateTime)(DateTime.MinValue);
            A82SesSts = "";
            AV11ParentToken = "";
            scmdbuf = "";
            P00J13_A286UserGUID = new string[] {""} ;
            P00J13_n286UserGUID = new bool[] {false} ;
            P00J13_A276SesToken = new string[] {""} ;
            P00J13_A1RepId = new int[1] ;
            A286UserGUID = "";
            A276SesToken = "";
            pr_gam = new DataStoreProvider(context, new gamendsessionsrelated__gam(),
               new Object[][] {
               }
            );
            pr_default = new DataStoreProvider(context, new gamendsessionsrelated__default(),
               new Object[][] {
                   new Object[] {
                  }
                  , new Object[] {
                  P00J13_A286UserGUID, P00J13_n286UserGUID, P00J13_A276SesToken, P00J13_A1RepId
                  }
                  , new Object[] {
                  }
                  , new Object[] {
                  }
               }
            );
            context.Gx_err = 0;
         }

        private int AV12SessionRepId ;
        private int A1RepId ;
        private int AV10ParentRepId ;
        private string AV14Token ;
        private string AV16ParentTokenPar ;
        private string AV15UserGUID ;
        private string AV13SesSts ;
        private string A82SesSts ;
        private string AV11ParentToken ;
        private string scmdbuf ;
        private string A286UserGUID ;
        private string A276SesToken ;
        private DateTime AV9Now ;
        private DateTime A94SesEndDate ;
        private bool n286UserGUID ;
        private IGxDataStore dsGAM ;
        private IGxDataStore dsDefault ;
        private IDataStoreProvider pr_default ;
        /// <summary>
        /// These one-element arrays are shared with pr_default as cursor 1's result buffers; the
        /// bool array records whether UserGUID came back null.
        /// </summary>
        private string[] P00J13_A286UserGUID ;
        private bool[] P00J13_n286UserGUID ;
        private string[] P00J13_A276SesToken ;
        private int[] P00J13_A1RepId ;
        private IDataStoreProvider pr_gam ;
        private SdtCacheRepository AV8CacheRepository ;
   }

   /// <summary>
   /// Declares no statements: getCursors returns an empty array, and getResults and setParameters
   /// do nothing.
   /// </summary>
   public class gamendsessionsrelated__gam : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
       };
     }

      private void cursorDefinitions( )
      {
         // The static definitions are built once, on first use, and shared by every instance.
         if ( def == null )
         {
            def = new CursorDef[] {
          };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         return "GAM";
      }

   }

   /// <summary>
   /// Holds the four statements used through pr_default, indexed 0–3 as executePrivate uses them:
   /// the session update, the parent lookup, the parent update and the daughter update.
   /// </summary>
   public class gamendsessionsrelated__default : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // This order must match the CursorDef order and the cases in setParameters and
         // getResults. Only index 1 is a select (ForEachCursor); the others are updates.
         return new ICursor[] {
          new UpdateCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new UpdateCursor(def[3])
       };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00J12;
            // Each parameter entry gives a name, an Informix type, a length and a scale, listed in
            // the order of the ? placeholders. Tokens are Char 120, user GUIDs are Char 40 and the
            // status is Char 1.
            prmP00J12 = new Object[] {
            new Object[] {"SesEndDate",IfxType.DateTime,10,5} ,
            new Object[] {"SesSts",IfxType.Char,1,0} ,
            new Object[] {"AV12SessionRepId",IfxType.Integer,9,0} ,
            new Object[] {"AV14Token",IfxType.Char,120,0}
            } ;
            Object[] prmP00J13;
            prmP00J13 = new Object[] {
            new Object[] {"AV15UserGUID",IfxType.Char,40,0} ,
            new Object[] {"AV11ParentToken",IfxType.Char,120,0}
            } ;
            Object[] prmP00J14;
            prmP00J14 = new Object[] {
            new Object[] {"SesEndDate",IfxType.DateTime,10,5} ,
            new Object[] {"SesSts",IfxType.Char,1,0} ,
            new Object[] {"AV10ParentRepId",IfxType.Integer,9,0} ,
            new Object[] {"AV11ParentToken",IfxType.Char,120,0} ,
            new Object[] {"AV15UserGUID",IfxType.Char,40,0}
            } ;
            Object[] prmP00J15;
            prmP00J15 = new Object[] {
            new Object[] {"SesEndDate",IfxType.DateTime,10,5} ,
            new Object[] {"SesSts",IfxType.Char,1,0} ,
            new Object[] {"AV15UserGUID",IfxType.Char,40,0} ,
            new Object[] {"AV11ParentToken",IfxType.Char,120,0}
            } ;
            def= new CursorDef[] {
                new CursorDef("P00J12", "UPDATE gam.Session SET SesEndDate=?, SesSts=?  WHERE RepId = ? and SesToken = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00J12)
               ,new CursorDef("P00J13", "SELECT FIRST 1 UserGUID, SesToken, RepId FROM gam.Session WHERE (UserGUID = ?) AND (SesToken = ?) ORDER BY UserGUID ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this,prmP00J13,1, 0, false, true )
               ,new CursorDef("P00J14", "UPDATE gam.Session SET SesEndDate=?, SesSts=?  WHERE (RepId = ? and SesToken = ?) AND (UserGUID = ?)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00J14)
               ,new CursorDef("P00J15", "UPDATE gam.Session SET SesEndDate=?, SesSts=?  WHERE (UserGUID = ?) AND (SesExtToken = ?) AND (SesSts = 'A') AND (SesType = 1)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00J15)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Only cursor 1 returns rows. UserGUID (up to 40 characters, with its null flag),
         // SesToken (up to 120) and RepId go into element 0 of the buffers given in initialize.
         switch ( cursor )
         {
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 120);
                  ((int[]) buf[3])[0] = rslt.getInt(3);
                  break;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         // Binds parms in the order executePrivate passes them, which is the placeholder order.
         // For example, cursor 2's array {now, status, parent repository id, parent token, user
         // GUID} becomes parameters 1–5, and the date is bound with SetParameterDatetime.
         switch ( cursor )
         {
               case 0 :
                  stmt.SetParameterDatetime(1, (DateTime)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (int)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  break;
               case 1 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  break;
               case 2 :
                  stmt.SetParameterDatetime(1, (DateTime)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (int)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  stmt.SetParameter(5, (string)parms[4]);
                  break;
               case 3 :
                  stmt.SetParameterDatetime(1, (DateTime)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (string)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  break;
         }
      }

      /// <summary>
      /// Reports the same data store name as the gam helper.
      /// </summary>
      public string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
