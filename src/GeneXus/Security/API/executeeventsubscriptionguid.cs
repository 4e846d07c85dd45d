/*
 * Runs the event handler subscribed under a given GUID in one repository and returns its output.
 * executePrivate first looks for the subscription list in the GAM cache under a key built from the
 * GUID. On a miss it runs a one-row query for a subscription with status 's' and writes the result
 * back to the cache. S111 then either just confirms that a subscription exists, or passes the
 * file, class and method of Item(1) to S121, which invokes that handler dynamically.
 * executeeventsubscriptionguid__default holds the query and copies its columns into the row
 * buffers.
 */
namespace GeneXus.Security.API {
   using System;
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Utils;
   using GeneXus.Procedure;
   using GeneXus.Application;

   /// <summary>
   /// The fields carry state from execute through executePrivate, S111 and S121, so an instance
   /// serves one call at a time.
   /// </summary>
   public class executeeventsubscriptionguid : GXProcedure
   {

      /// <summary>
      /// Standalone use: the procedure builds its own context and data stores, and sets IsMain so
      /// that cleanup closes the connections it opened.
      /// </summary>
      public executeeventsubscriptionguid( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested use: this shares the caller's context and leaves IsMain false, so cleanup does not
      /// close the caller's connections.
      /// </summary>
      public executeeventsubscriptionguid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// The outputs default to empty text and false and are copied back from the fields after
      /// executePrivate. If no subscription is found, the caller gets those defaults.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtExecuteEventSubscriptions_IN aP1_ExecuteEventSubscriptions_IN ,
                           out string aP2_EventOutput ,
                           out bool aP3_isOK )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV18ExecuteEventSubscriptions_IN = aP1_ExecuteEventSubscriptions_IN;
         this.AV12EventOutput = "" ;
         this.AV23isOK = false ;
         initialize();
         executePrivate();
         aP2_EventOutput=this.AV12EventOutput;
         aP3_isOK=this.AV23isOK;
      }

      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              SdtExecuteEventSubscriptions_IN aP1_ExecuteEventSubscriptions_IN ,
                              out string aP2_EventOutput )
      {
         // The isOK value is also stored in a field, and the method returns it directly, so
         // callers get the event output through out and the success flag as the return value.
         execute(aP0_CacheRepository, aP1_ExecuteEventSubscriptions_IN, out aP2_EventOutput, out aP3_isOK);
         return AV23isOK ;
      }

      /// <summary>
      /// Runs the work on a fresh instance whose context takes the submit configuration of this
      /// one, and hands it to Submit with executePrivateCatch as the callback.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtExecuteEventSubscriptions_IN aP1_ExecuteEventSubscriptions_IN ,
                                 out string aP2_EventOutput ,
                                 out bool aP3_isOK )
      {
         executeeventsubscriptionguid objexecuteeventsubscriptionguid;
         objexecuteeventsubscriptionguid = new executeeventsubscriptionguid();
         objexecuteeventsubscriptionguid.AV9CacheRepository = aP0_CacheRepository;
         objexecuteeventsubscriptionguid.AV18ExecuteEventSubscriptions_IN = aP1_ExecuteEventSubscriptions_IN;
         objexecuteeventsubscriptionguid.AV12EventOutput = "" ;
         objexecuteeventsubscriptionguid.AV23isOK = false ;
         objexecuteeventsubscriptionguid.context.SetSubmitInitialConfig(context);
         objexecuteeventsubscriptionguid.initialize();
         Submit( executePrivateCatch,objexecuteeventsubscriptionguid);
         aP2_EventOutput=this.AV12EventOutput;
         aP3_isOK=this.AV23isOK;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((executeeventsubscriptionguid)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Logs the exception under a fixed label, then rethrows it so that the submitting side
            // still sees the failure.
            GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // This reset matters because the same fields are reused on each call.
         AV23isOK = false ;
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++ExecuteEventSubscriptionGUID ====== START  ---") ;
            // Str pads the repository id to a width of 9 with no decimals, so an id of 42 is
            // traced with leading spaces.
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV9CacheRepository.gxTpr_Id), 9, 0)) ;
            context.StatusMessage( "GAMTrace-Parm2:"+((GxUserType)(AV18ExecuteEventSubscriptions_IN)).ToJSonString(false, true)) ;
         }
         // Clearing the list keeps entries from an earlier call out of this one.
         AV14EventSubscriptions.Clear();
         // Only the GUID is trimmed. For example, a GUID of " ab12 " gives the key
         // "EventGUID:ab12-".
         AV20GAMCacheKey = "EventGUID:" + StringUtil.Trim( AV18ExecuteEventSubscriptions_IN.gxTpr_Guid) + "-";
         GXt_char1 = AV21GAMCacheValue;
         // GXt_char1 receives the cached text through the out parameter. The key goes by ref, and
         // the cache handle returned in AV8Cache is reused later by gamsetcache.
         new gamgetcache(context ).execute(  AV9CacheRepository,  "com.genexus.gam.eventsubs",  AV22GAMChacheAdditionalName, ref  AV20GAMCacheKey, out  AV8Cache, out  GXt_char1) ;
         AV21GAMCacheValue = GXt_char1;
         // RTrim makes a value made only of spaces count as a cache miss, which sends control to
         // the query.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV21GAMCacheValue)) )
         {
            AV14EventSubscriptions.FromJSonString(AV21GAMCacheValue, null);
         }
         else
         {
            /* Using cursor P00OK2 */
            pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Id, AV18ExecuteEventSubscriptions_IN.gxTpr_Guid});
            // Cursor 0 runs with the repository id and the untrimmed GUID. The loop continues
            // while the status is not 101.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A1112EveSusStatus = P00OK2_A1112EveSusStatus[0];
               A1103EveSusId = P00OK2_A1103EveSusId[0];
               A1RepId = P00OK2_A1RepId[0];
               A1100EveSusFileName = P00OK2_A1100EveSusFileName[0];
               A1096EveSusClassName = P00OK2_A1096EveSusClassName[0];
               A1101EveSusMethodName = P00OK2_A1101EveSusMethodName[0];
               A1110EveSusDsc = P00OK2_A1110EveSusDsc[0];
               A1094EveSusEntity = P00OK2_A1094EveSusEntity[0];
               // A new SDT is created for each row, so every collection entry is a separate
               // object.
               AV13EventSubscription = new SdtEventSubscriptionSDT(context);
               AV13EventSubscription.gxTpr_Id = A1103EveSusId;
               AV13EventSubscription.gxTpr_Status = A1112EveSusStatus;
               AV13EventSubscription.gxTpr_Filename = A1100EveSusFileName;
               AV13EventSubscription.gxTpr_Classname = A1096EveSusClassName;
               AV13EventSubscription.gxTpr_Methodname = A1101EveSusMethodName;
               AV14EventSubscriptions.Add(AV13EventSubscription, 0);
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            // The cursor is closed here after the break, which is why CloseOpenCursors has nothing
            // left to close.
            pr_default.close(0);
            // The list just read is serialized and stored under the same key, using the handle
            // from the cache read, so the next call with this GUID takes the cache branch.
            AV21GAMCacheValue = AV14EventSubscriptions.ToJSonString(false);
            new gamsetcache(context ).execute(  AV9CacheRepository, ref  AV8Cache,  AV20GAMCacheKey,  AV21GAMCacheValue) ;
         }
         /* Execute user subroutine: 'DO EXECUTE EVENTS' */
         S111 ();
         // When a subroutine has asked for an early return, control leaves here, but cleanup still
         // runs.
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         // The end trace shows the final output and flag, including the defaults left when nothing
         // was run.
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&EventOutput:"+AV12EventOutput) ;
            context.StatusMessage( "GAMTrace-&isOK....:"+StringUtil.BoolToStr( AV23isOK)) ;
            context.StatusMessage( "GAMTrace-==++-ExecuteEventSubscriptionGUID ====== END !!!") ;
         }
         cleanup();
      }

      /// <summary>
      /// If the list is empty, isOK keeps the false value set in executePrivate.
      /// </summary>
      protected void S111( )
      {
         /* 'DO EXECUTE EVENTS' Routine */
         returnInSub = false;
         if ( AV14EventSubscriptions.Count > 0 )
         {
            // With Onlycheck set, success just means a subscription exists, and no handler is
            // invoked.
            if ( AV18ExecuteEventSubscriptions_IN.gxTpr_Onlycheck )
            {
               AV23isOK = true;
            }
            else
            {
               // Only Item(1) is used, even when the list holds more entries.
               AV16EveSusFileName = ((SdtEventSubscriptionSDT)AV14EventSubscriptions.Item(1)).gxTpr_Filename;
               AV15EveSusClassName = ((SdtEventSubscriptionSDT)AV14EventSubscriptions.Item(1)).gxTpr_Classname;
               AV17EveSusMethodName = ((SdtEventSubscriptionSDT)AV14EventSubscriptions.Item(1)).gxTpr_Methodname;
               /* Execute user subroutine: 'DO EXECUTE EVENT' */
               S121 ();
               if (returnInSub) return;
               // isOK is set to true after S121 regardless of AV19ExecuteOK, which is only traced.
               // It reports that a handler was called, not how the handler did.
               AV23isOK = true;
            }
         }
      }

      /// <summary>
      /// Calls the subscribed handler by its trimmed file, class and method names, passes the event
      /// name and the trimmed input JSON, and keeps the handler's text output.
      /// </summary>
      protected void S121( )
      {
         /* 'DO EXECUTE EVENT' Routine */
         returnInSub = false;
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&EveSusFileName:"+AV16EveSusFileName+context.GetMessage( "   &EveSusClassName:", "")+AV15EveSusClassName+context.GetMessage( "   &EveSusMethodName:", "")+AV17EveSusMethodName) ;
         }
         AV11EventName = AV18ExecuteEventSubscriptions_IN.gxTpr_Event;
         AV19ExecuteOK = AV10DynamicCall.executeeventhandler( StringUtil.Trim( AV16EveSusFileName), StringUtil.Trim( AV15EveSusClassName), true, StringUtil.Trim( AV17EveSusMethodName), AV11EventName, StringUtil.Trim( AV18ExecuteEventSubscriptions_IN.gxTpr_Input_json), out  AV24StrOutput);
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-Execute EO:"+StringUtil.Trim( StringUtil.BoolToStr( AV19ExecuteOK))+"   Output:"+StringUtil.Trim( AV24StrOutput)) ;
         }
         // The handler output is returned even when AV19ExecuteOK is false.
         AV12EventOutput = AV24StrOutput;
      }

      public override void cleanup( )
      {
         // CloseOpenCursors is empty, because the one cursor used is closed inside executePrivate.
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
      /// Resets every working field and builds the data-store provider. execute calls it before
      /// executePrivate, and it overwrites the output defaults with the same values.
      /// </summary>
      public override void initialize( )
      {
         AV12EventOutput = "";
         AV14EventSubscriptions = new GXBaseCollection<SdtEventSubscriptionSDT>( context, "EventSubscriptionSDT", "genexus.security");
         AV20GAMCacheKey = "";
         AV21GAMCacheValue = "";
         GXt_char1 = "";
         AV22GAMChacheAdditionalName = "";
         AV8Cache = new GeneXus.Utils.CacheAPI();
         scmdbuf = "";
         // These are one-element arrays that act as row buffers. getResults writes into them by
         // index, in the same order as the list passed to the provider below.
         P00OK2_A1112EveSusStatus = new string[] {""} ;
         P00OK2_A1103EveSusId = new string[] {""} ;
         P00OK2_A1RepId = new int[1] ;
         P00OK2_A1100EveSusFileName = new string[] {""} ;
         P00OK2_A1096EveSusClassName = new string[] {""} ;
         P00OK2_A1101EveSusMethodName = new string[] {""} ;
         P00OK2_A1110EveSusDsc = new string[] {""} ;
         P00OK2_A1094EveSusEntity = new string[] {""} ;
         A1112EveSusStatus = "";
         A1103EveSusId = "";
         A1100EveSusFileName = "";
         A1096EveSusClassName = "";
         A1101EveSusMethodName = "";
         A1110EveSusDsc = "";
         A1094EveSusEntity = "";
         AV13EventSubscription = new SdtEventSubscriptionSDT(context);
         AV16EveSusFileName = "";
         AV15EveSusClassName = "";
         AV17EveSusMethodName = "";
         AV11EventName = "";
         AV24StrOutput = "";
         AV10DynamicCall = new SdtDynamicCall(context);
         // The provider links the helper's cursor 0 to the buffer list. The buffer order must
         // match the column order in the SELECT and in getResults.
         pr_default = new DataStoreProvider(context, new executeeventsubscriptionguid__default(),
            new Object[][] {
                new Object[] {
               P00OK2_A1112EveSusStatus, P00OK2_A1103EveSusId, P00OK2_A1RepId, P00OK2_A1100EveSusFileName, P00OK2_A1096EveSusClassName, P00OK2_A1101EveSusMethodName, P00OK2_A1110EveSusDsc, P00OK2_A1094EveSusEntity
               }
            }
         );
      }

      private int A1RepId ;
      private string AV12EventOutput ;
      private string scmdbuf ;
      private string A1112EveSusStatus ;
      private string A1103EveSusId ;
      private string A1100EveSusFileName ;
      private string A1096EveSusClassName ;
      private string A1101EveSusMethodName ;
      private string A1110EveSusDsc ;
      private string A1094EveSusEntity ;
      private string AV16EveSusFileName ;
      private string AV15EveSusClassName ;
      private string AV17EveSusMethodName ;
      private string AV11EventName ;
      private string AV24StrOutput ;
      private bool AV23isOK ;
      private string AV20GAMCacheKey ;
      private string AV21GAMCacheValue ;
      /// <summary>
      /// This is a temporary used to receive the cached value through an out parameter.
      /// </summary>
      private string GXt_char1 ;
      private string AV22GAMChacheAdditionalName ;
      /// <summary>
      /// S111 and S121 reset this flag at entry, and the callers check it after each call to decide
      /// whether to stop early.
      /// </summary>
      private bool returnInSub ;
      private bool AV19ExecuteOK ;
      private string aP2_EventOutput ;
      private bool aP3_isOK ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// This cache handle is filled by gamgetcache and then given by ref to gamsetcache.
      /// </summary>
      private GeneXus.Utils.CacheAPI AV8Cache ;
      private GXBaseCollection<SdtEventSubscriptionSDT> AV14EventSubscriptions ;
      private IDataStoreProvider pr_default ;
      private string[] P00OK2_A1112EveSusStatus ;
      private string[] P00OK2_A1103EveSusId ;
      private int[] P00OK2_A1RepId ;
      private string[] P00OK2_A1100EveSusFileName ;
      private string[] P00OK2_A1096EveSusClassName ;
      private string[] P00OK2_A1101EveSusMethodName ;
      private string[] P00OK2_A1110EveSusDsc ;
      private string[] P00OK2_A1094EveSusEntity ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtDynamicCall AV10DynamicCall ;
      private SdtEventSubscriptionSDT AV13EventSubscription ;
      private SdtExecuteEventSubscriptions_IN AV18ExecuteEventSubscriptions_IN ;
   }

   /// <summary>
   /// Holds the query definition and the column-to-buffer mapping used by pr_default.
   /// </summary>
   public class executeeventsubscriptionguid__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// def is static, so every instance shares it. It is built on the first call to getCursors
      /// and reused after that.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00OK2;
            // The parameters are the repository id, as a 9-digit integer, and the GUID, as text of
            // up to 40 characters, matched against EveSusId.
            prmP00OK2 = new Object[] {
            new ParDef("@AV9CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV18Exec_1Guid",GXType.NVarChar,40,0)
            };
            // The query reads at most one row, using NOLOCK, for the given repository and id and
            // with status 's'. The ORDER BY decides which row TOP 1 returns when more than one
            // matches.
            def= new CursorDef[] {
                new CursorDef("P00OK2", "SELECT TOP 1 [EveSusStatus], [EveSusId], [RepId], [EveSusFileName], [EveSusClassName], [EveSusMethodName], [EveSusDsc], [EveSusEntity] FROM gam.[EventSuscription] WITH (NOLOCK) WHERE ([RepId] = @AV9CacheRepository__Id) AND ([EveSusId] = @AV18Exec_1Guid) AND ([EveSusStatus] = 's') ORDER BY [RepId], [EveSusEntity], [EveSusStatus], [EveSusDsc] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00OK2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Each column goes into slot 0 of its buffer. The string lengths are 1 for status,
               // 40 for the id, 254 for the file name and description, and 60 for the class name,
               // method name and entity.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 40);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((string[]) buf[3])[0] = rslt.getString(4, 254);
                  ((string[]) buf[4])[0] = rslt.getString(5, 60);
                  ((string[]) buf[5])[0] = rslt.getString(6, 60);
                  ((string[]) buf[6])[0] = rslt.getString(7, 254);
                  ((string[]) buf[7])[0] = rslt.getString(8, 60);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         // The helper is bound to the GAM data store, the same one loaded into dsGAM.
         return "GAM";
      }

   }

}
