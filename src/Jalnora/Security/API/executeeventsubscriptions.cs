/*
 * Finds the active event subscriptions for one repository and event name, then calls each
 * subscribed handler dynamically. Each public entry point copies its arguments into fields and
 * runs initialize, which builds the collection, the cache object and the cursor provider. It then
 * runs executePrivate. executePrivate reads the subscription list from the GAM cache as JSON. On a
 * miss it reads the list through cursor P00H52 and writes the JSON back, so later calls for the
 * same repository and event skip the query. S111 then either only reports that subscriptions exist
 * or walks them, calling S121 for each handler. The __default helper class supplies the cursor's
 * SQL, parameter binding and column reads.
 */
using System;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.Types;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Utils;
using IBM.Data.Informix;
using System.Xml.Serialization;
namespace Jalnora.Security.API
{
   using GeneXus.Utils;
   using GeneXus.Resources;
   using GeneXus.Application;
   using GeneXus.Cryptography;
   using GeneXus.Data.NTier;
   using GeneXus.Procedure;
   using GeneXus.Mail;
   using GeneXus.Metadata;
   using GeneXus.Utils;
   using System.Xml.Serialization;
   public class executeeventsubscriptions : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it builds its own context and loads the data stores. IsMain is
      /// true, so cleanup later closes this context's connections.
      /// </summary>
      public executeeventsubscriptions( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Constructor for calls from another procedure: it shares the caller's context and sets
      /// IsMain false, so cleanup leaves the shared connections open for the caller.
      /// </summary>
      public executeeventsubscriptions( IGxContext context )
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
      /// Synchronous entry point. EventOutput starts empty and isOK false, so both come back that
      /// way when no subscription is found. initialize must run before executePrivate because it
      /// creates the objects executePrivate uses.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtExecuteEventSubscriptions_IN aP1_ExecuteEventSubscriptions_IN ,
                           out string aP2_EventOutput ,
                           out bool aP3_isOK )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV17ExecuteEventSubscriptions_IN = aP1_ExecuteEventSubscriptions_IN;
         this.AV29EventOutput = "" ;
         this.AV28isOK = false ;
         initialize();
         executePrivate();
         aP2_EventOutput=this.AV29EventOutput;
         aP3_isOK=this.AV28isOK;
      }

      /// <summary>
      /// Does the same run as execute but hands isOK back as the return value instead of an out
      /// parameter.
      /// </summary>
      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              SdtExecuteEventSubscriptions_IN aP1_ExecuteEventSubscriptions_IN ,
                              out string aP2_EventOutput )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV17ExecuteEventSubscriptions_IN = aP1_ExecuteEventSubscriptions_IN;
         this.AV29EventOutput = "" ;
         this.AV28isOK = false ;
         initialize();
         executePrivate();
         aP2_EventOutput=this.AV29EventOutput;
         aP3_isOK=this.AV28isOK;
         return AV28isOK ;
      }

      /// <summary>
      /// Queues the work on a thread pool thread and returns at once. A fresh instance with its own
      /// context takes the submitting context's settings through SetSubmitInitialConfig and is
      /// initialized here before being queued.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtExecuteEventSubscriptions_IN aP1_ExecuteEventSubscriptions_IN ,
                                 out string aP2_EventOutput ,
                                 out bool aP3_isOK )
      {
         executeeventsubscriptions objexecuteeventsubscriptions;
         objexecuteeventsubscriptions = new executeeventsubscriptions();
         objexecuteeventsubscriptions.AV8CacheRepository = aP0_CacheRepository;
         objexecuteeventsubscriptions.AV17ExecuteEventSubscriptions_IN = aP1_ExecuteEventSubscriptions_IN;
         objexecuteeventsubscriptions.AV29EventOutput = "" ;
         objexecuteeventsubscriptions.AV28isOK = false ;
         objexecuteeventsubscriptions.context.SetSubmitInitialConfig(context);
         objexecuteeventsubscriptions.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objexecuteeventsubscriptions);
         aP2_EventOutput=this.AV29EventOutput;
         aP3_isOK=this.AV28isOK;
      }

      /// <summary>
      /// Worker-thread body for executeSubmit: it runs the queued instance and, on any exception,
      /// writes it to the event log before rethrowing it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((executeeventsubscriptions)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         // isOK starts false and only S111 sets it true, so any path that finds no subscriptions
         // reports false.
         AV28isOK = false;
         // Tracing is on for any Enabletracing value above zero; the same test guards every trace
         // message in this class.
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++ExecuteEventSubscriptions ====== START  ---");
            context.StatusMessage( "GAMTrace-Parm1:"+AV8CacheRepository.ToJSonString(false));
            context.StatusMessage( "GAMTrace-Parm2:"+AV17ExecuteEventSubscriptions_IN.ToJSonString(false));
         }
         // The list is cleared so it holds only this run's subscriptions, whether they come from
         // the cache or from the cursor.
         AV26EventSubscriptions.Clear();
         GXt_char1 = AV23CacheName;
         // The cache name comes from gamgetcachename for the "EventSubscription" category; the key
         // below narrows it to one repository and one event.
         new gamgetcachename(context ).execute(  "EventSubscription", out  GXt_char1) ;
         AV23CacheName = GXt_char1;
         // Key format: repository Id 7 and event "UserLogin" give "RepId:7-Event:UserLogin-". Str
         // formats the Id with up to 9 digits and no decimals, and both parts are trimmed.
         AV22CacheKey = "RepId:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV8CacheRepository.gxTpr_Id), 9, 0))+"-Event:"+StringUtil.Trim( AV17ExecuteEventSubscriptions_IN.gxTpr_Event)+"-";
         AV21String = AV18GAMCache.getcache(AV23CacheName, AV22CacheKey);
         // A non-blank cached string is taken as the whole subscription list; only a blank or
         // missing entry falls through to the database.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV21String)) )
         {
            AV26EventSubscriptions.FromJSonString(AV21String, null);
            if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-&EventSubscriptions CACHE:"+AV26EventSubscriptions.ToJSonString(false));
            }
         }
         else
         {
            /* Using cursor P00H52 */
            pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV17ExecuteEventSubscriptions_IN.gxTpr_Event});
            // Cursor 0 is bound to the repository Id and the event name. Each readNext refills the
            // single-slot P00H52 arrays with the next row, and the loop stops when the status
            // becomes 101.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A1112EveSusStatus = P00H52_A1112EveSusStatus[0];
               A1094EveSusEntity = P00H52_A1094EveSusEntity[0];
               A1RepId = P00H52_A1RepId[0];
               A1103EveSusId = P00H52_A1103EveSusId[0];
               A1100EveSusFileName = P00H52_A1100EveSusFileName[0];
               A1096EveSusClassName = P00H52_A1096EveSusClassName[0];
               A1101EveSusMethodName = P00H52_A1101EveSusMethodName[0];
               // Only the Id, status, file, class and method names are carried into the list; the
               // entity and repository columns just serve the query filter.
               AV27EventSubscription = new SdtEventSubscriptionSDT(context);
               AV27EventSubscription.gxTpr_Id = A1103EveSusId;
               AV27EventSubscription.gxTpr_Status = A1112EveSusStatus;
               AV27EventSubscription.gxTpr_Filename = A1100EveSusFileName;
               AV27EventSubscription.gxTpr_Classname = A1096EveSusClassName;
               AV27EventSubscription.gxTpr_Methodname = A1101EveSusMethodName;
               AV26EventSubscriptions.Add(AV27EventSubscription, 0);
               pr_default.readNext(0);
            }
            // The cursor is closed before the cache write and before any handler is called.
            pr_default.close(0);
            // The list read from the database is serialized and stored under the same name and
            // key, so the next call for this repository and event is served from the cache.
            AV21String = AV26EventSubscriptions.ToJSonString(false);
            AV18GAMCache.addcache(AV23CacheName, AV22CacheKey, AV21String);
         }
         /* Execute user subroutine: 'CALLWEEVSUS' */
         S111 ();
         // returnInSub lets S111 end the run early. The check is repeated here because a C# return
         // inside S111 only leaves S111.
         if ( returnInSub )
         {
            cleanup();
            if (true) return;
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&EventOutput:"+AV29EventOutput);
            context.StatusMessage( "GAMTrace-&isOK....:"+StringUtil.BoolToStr( AV28isOK));
            context.StatusMessage( "GAMTrace-==++-ExecuteEventSubscriptions ====== END !!!");
         }
         // cleanup runs on every path out of executePrivate and closes connections only for a
         // standalone instance.
         cleanup();
      }

      /// <summary>
      /// Sets the result from the subscription list. With no subscriptions, isOK stays false. With
      /// Onlycheck set, it becomes true without calling any handler. Otherwise each handler is
      /// called in list order and isOK becomes true after the loop. The success flag of each
      /// handler call only appears in the trace, not in isOK.
      /// </summary>
      protected void S111( )
      {
         /* 'CALLWEEVSUS' Routine */
         if ( AV26EventSubscriptions.Count > 0 )
         {
            if ( AV17ExecuteEventSubscriptions_IN.gxTpr_Onlycheck )
            {
               AV28isOK = true;
            }
            else
            {
               // The collection is indexed from 1, so the loop runs from 1 to Count inclusive; a
               // list of 3 calls S121 with indexes 1, 2 and 3.
               AV33GXV1 = 1;
               while ( AV33GXV1 <= AV26EventSubscriptions.Count )
               {
                  // The names are copied into fields because S121 reads them from there instead of
                  // taking parameters.
                  AV27EventSubscription = ((SdtEventSubscriptionSDT)AV26EventSubscriptions.Item(AV33GXV1));
                  AV14EveSusFileName = AV27EventSubscription.gxTpr_Filename;
                  AV15EveSusClassName = AV27EventSubscription.gxTpr_Classname;
                  AV16EveSusMethodName = AV27EventSubscription.gxTpr_Methodname;
                  /* Execute user subroutine: 'EXECUTEWEEVSUS' */
                  S121 ();
                  if ( returnInSub )
                  {
                     return;
                  }
                  AV33GXV1 = (int)(AV33GXV1+1);
               }
               AV28isOK = true;
            }
         }
      }

      /// <summary>
      /// Calls one subscribed handler through SdtDynamicCall with the trimmed file, class and
      /// method names, the event name and the trimmed input JSON. StrOutput is passed by ref and is
      /// not reset between handlers, so each handler starts from the previous handler's output.
      /// EventOutput is overwritten each time, so after the loop it holds the last handler's
      /// output.
      /// </summary>
      protected void S121( )
      {
         /* 'EXECUTEWEEVSUS' Routine */
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&EveSusFileName:"+AV14EveSusFileName+context.GetMessage( "   &EveSusClassName:", "")+AV15EveSusClassName+context.GetMessage( "   &EveSusMethodName:", "")+AV16EveSusMethodName);
         }
         AV25EventName = AV17ExecuteEventSubscriptions_IN.gxTpr_Event;
         AV13ExecuteOK = AV24DynamicCall.executeeventhandler(StringUtil.Trim(AV14EveSusFileName), StringUtil.Trim(AV15EveSusClassName), true, StringUtil.Trim(AV16EveSusMethodName), AV25EventName, StringUtil.Trim( AV17ExecuteEventSubscriptions_IN.gxTpr_Input_json), ref  AV10StrOutput);
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-Execute EO:"+StringUtil.Trim( StringUtil.BoolToStr( AV13ExecuteOK))+"   Output:"+StringUtil.Trim( AV10StrOutput));
         }
         AV29EventOutput = AV10StrOutput;
      }

      /// <summary>
      /// Closes connections only when this instance owns its context (IsMain), then calls
      /// exitApplication.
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
      /// Creates every working object for one run. The cursor provider binds the seven
      /// single-element P00H52 arrays in the order getResults fills them, so both lists must stay
      /// in step with the SELECT columns.
      /// </summary>
      public override void initialize( )
      {
         /* GeneXus formulas. */
         AV26EventSubscriptions = new GXBaseCollection<SdtEventSubscriptionSDT>( context, "EventSubscriptionSDT", "jalnora.security") ;
         AV23CacheName = "";
         GXt_char1 = "";
         AV22CacheKey = "";
         AV21String = "";
         AV18GAMCache = new SdtGAMCache(context);
         scmdbuf = "";
         P00H52_A1112EveSusStatus = new string[] {""} ;
         P00H52_A1094EveSusEntity = new string[] {""} ;
         P00H52_A1RepId = new int[1] ;
         P00H52_A1103EveSusId = new string[] {""} ;
         P00H52_A1100EveSusFileName = new string[] {""} ;
         P00H52_A1096EveSusClassName = new string[] {""} ;
         P00H52_A1101EveSusMethodName = new string[] {""} ;
         A1112EveSusStatus = "";
         A1094EveSusEntity = "";
         A1103EveSusId = "";
         A1100EveSusFileName = "";
         A1096EveSusClassName = "";
         A1101EveSusMethodName = "";
         AV27EventSubscription = new SdtEventSubscriptionSDT(context);
         AV14EveSusFileName = "";
         AV15EveSusClassName = "";
         AV16EveSusMethodName = "";
         AV25EventName = "";
         AV10StrOutput = "";
         AV24DynamicCall = new SdtDynamicCall(context);
         pr_default = new DataStoreProvider(context, new executeeventsubscriptions__default(),
            new Object[][] {
                new Object[] {
               P00H52_A1112EveSusStatus, P00H52_A1094EveSusEntity, P00H52_A1RepId, P00H52_A1103EveSusId, P00H52_A1100EveSusFileName, P00H52_A1096EveSusClassName, P00H52_A1101EveSusMethodName
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int A1RepId ;
      /// <summary>
      /// Loop index over the subscription list in S111; it starts at 1.
      /// </summary>
      private int AV33GXV1 ;
      private string scmdbuf ;
      private string A1112EveSusStatus ;
      private string A1094EveSusEntity ;
      private string A1103EveSusId ;
      private string A1100EveSusFileName ;
      private string A1096EveSusClassName ;
      private string A1101EveSusMethodName ;
      private string AV23CacheName ;
      private string GXt_char1 ;
      private string AV22CacheKey ;
      private string AV21String ;
      private string AV29EventOutput ;
      private string AV14EveSusFileName ;
      private string AV15EveSusClassName ;
      private string AV16EveSusMethodName ;
      private string AV25EventName ;
      private string AV10StrOutput ;
      private bool AV28isOK ;
      private bool returnInSub ;
      private bool AV13ExecuteOK ;
      private string aP2_EventOutput ;
      private bool aP3_isOK ;
      private GXBaseCollection<SdtEventSubscriptionSDT> AV26EventSubscriptions ;
      private SdtGAMCache AV18GAMCache ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtEventSubscriptionSDT AV27EventSubscription ;
      private SdtDynamicCall AV24DynamicCall ;
      private SdtExecuteEventSubscriptions_IN AV17ExecuteEventSubscriptions_IN ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Single-slot row buffers for cursor P00H52; each readNext overwrites slot 0 with the
      /// current row's column value.
      /// </summary>
      private string[] P00H52_A1112EveSusStatus ;
      private string[] P00H52_A1094EveSusEntity ;
      private int[] P00H52_A1RepId ;
      private string[] P00H52_A1103EveSusId ;
      private string[] P00H52_A1100EveSusFileName ;
      private string[] P00H52_A1096EveSusClassName ;
      private string[] P00H52_A1101EveSusMethodName ;
   }

   /// <summary>
   /// Cursor helper for the GAM store: it defines P00H52, binds its two parameters and copies each
   /// row into the procedure's buffers.
   /// </summary>
   public class executeeventsubscriptions__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Builds the definitions on first use and wraps definition 0 as a ForEachCursor, matching
      /// the cursor number 0 that executePrivate uses.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the definitions are built once and shared by every instance.
      /// </summary>
      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00H52;
            // The parameter types follow the columns they are compared with: the repository Id as
            // a 9-digit integer and the event entity as a 60-character fixed string.
            prmP00H52 = new Object[] {
            new Object[] {"AV8CacheRepository__Id",IfxType.Integer,9,0} ,
            new Object[] {"AV17Exec_1Event",IfxType.Char,60,0}
            };
            // Returns only rows with status 's' for the given repository and entity, ordered by
            // RepId and EveSusEntity.
            def= new CursorDef[] {
                new CursorDef("P00H52", "SELECT EveSusStatus, EveSusEntity, RepId, EveSusId, EveSusFileName, EveSusClassName, EveSusMethodName FROM gam.EventSuscription WHERE (RepId = ? and EveSusEntity = ?) AND (EveSusStatus = 's') ORDER BY RepId, EveSusEntity ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this,prmP00H52,100, GxCacheFrequency.OFF ,false,false )
             };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Columns are read in SELECT order, and the string lengths are the column widths:
             // status 1, entity 60, Id 40, file name 254, class and method 60.
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 1);
                ((string[]) buf[1])[0] = rslt.getString(2, 60);
                ((int[]) buf[2])[0] = rslt.getInt(3);
                ((string[]) buf[3])[0] = rslt.getString(4, 40);
                ((string[]) buf[4])[0] = rslt.getString(5, 254);
                ((string[]) buf[5])[0] = rslt.getString(6, 60);
                ((string[]) buf[6])[0] = rslt.getString(7, 60);
                return;
       }
    }

    public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
    {
       switch ( cursor )
       {
             // Parameter 1 is the repository Id and parameter 2 the event name, matching the order
             // of the two placeholders in the WHERE clause.
             case 0 :
                stmt.SetParameter(1, (int)parms[0]);
                stmt.SetParameter(2, (string)parms[1]);
                return;
       }
    }

    public string getDataStoreName( )
    {
       // Ties these cursors to the GAM data store rather than Default.
       return "GAM";
    }

 }

}
