/*
 * Runs the handlers subscribed to one named event in one repository. It first looks up the
 * subscription list in a cache and, on a miss, reads it from the database and stores it back.
 * execute copies the inputs into fields, initialize builds the collections and the data store
 * provider, and executePrivate then fetches the list and calls S111. S111 walks the list and calls
 * S121 once per subscription, which invokes the handler dynamically. All steps share state through
 * the instance fields, so initialize must run before executePrivate.
 */
using System;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Security.API {
	public class executeeventsubscriptions : GXProcedure {
		public executeeventsubscriptions( )
		{
			// The standalone instance creates and owns its context, and IsMain set to true makes
			// cleanup close its connections.
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true ;
			context.SetDefaultTheme("Modern", false);
		}

		public executeeventsubscriptions( IGxContext context )
		{
			// The nested instance uses the caller's context, and IsMain set to false leaves the
			// caller's connections open in cleanup.
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}


		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 SdtExecuteEventSubscriptions_IN aP1_ExecuteEventSubscriptions_IN ,
							 out string aP2_EventOutput ,
							 out bool aP3_isOK )
		{
			// Outputs are reset before running, so when no subscription exists the caller gets the
			// empty string and false.
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV17ExecuteEventSubscriptions_IN = aP1_ExecuteEventSubscriptions_IN;
			this.AV29EventOutput = "" ;
			this.AV28isOK = false ;
			initialize();
			executePrivate();
			aP2_EventOutput=this.AV29EventOutput;
			aP3_isOK=this.AV28isOK;
		}

		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
								SdtExecuteEventSubscriptions_IN aP1_ExecuteEventSubscriptions_IN ,
								out string aP2_EventOutput )
		{
			// The success flag becomes the return value, while the handler output still comes back
			// through the out parameter.
			execute(aP0_CacheRepository, aP1_ExecuteEventSubscriptions_IN, out aP2_EventOutput, out aP3_isOK);
			return AV28isOK ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
									 SdtExecuteEventSubscriptions_IN aP1_ExecuteEventSubscriptions_IN ,
									 out string aP2_EventOutput ,
									 out bool aP3_isOK )
		{
			executeeventsubscriptions objexecuteeventsubscriptions;
			// A separate instance with its own context, seeded from this one by
			// SetSubmitInitialConfig, is initialized and then handed to Submit through
			// executePrivateCatch.
			objexecuteeventsubscriptions = new executeeventsubscriptions();
			objexecuteeventsubscriptions.AV8CacheRepository = aP0_CacheRepository;
			objexecuteeventsubscriptions.AV17ExecuteEventSubscriptions_IN = aP1_ExecuteEventSubscriptions_IN;
			objexecuteeventsubscriptions.AV29EventOutput = "" ;
			objexecuteeventsubscriptions.AV28isOK = false ;
			objexecuteeventsubscriptions.context.SetSubmitInitialConfig(context);
			objexecuteeventsubscriptions.initialize();
			Submit( executePrivateCatch,objexecuteeventsubscriptions);
			aP2_EventOutput=this.AV29EventOutput;
			aP3_isOK=this.AV28isOK;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((executeeventsubscriptions)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The exception is written to the event log and rethrown, so the failure still
				// reaches the Submit machinery.
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			AV28isOK = false;
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++ExecuteEventSubscriptions ====== START  ---") ;
				context.StatusMessage( "GAMTrace-Parm1:" + StringUtil.Str( (decimal)(AV8CacheRepository.gxTpr_Id), 9, 0)) ;
				context.StatusMessage( "GAMTrace-Parm2:" + AV17ExecuteEventSubscriptions_IN.ToJSonString(false, true)) ;
			}
			// Clearing keeps subscriptions from an earlier call on a reused instance out of this
			// run.
			AV26EventSubscriptions.Clear();
			// The key is built from the trimmed event name, so an event " login " gives the key
			// "Event:login-".
			AV31GAMCacheKey = (string)("Event:" + StringUtil.Trim( AV17ExecuteEventSubscriptions_IN.gxTpr_Event) + "-");
			GXt_char1 = AV32GAMCacheValue;
			// The result arrives in a temporary and is then copied. The key is passed by ref, so
			// the cache call may adjust it before it is reused for the store below.
			new gamgetcache(context ).execute( AV8CacheRepository, "com.genexus.gam.eventsubs", AV33GAMChacheAdditionalName, ref  AV31GAMCacheKey, out  AV30Cache, out  GXt_char1) ;
			AV32GAMCacheValue = GXt_char1;
			// The value is right-trimmed before the check, so a cached value made only of blanks
			// counts as a miss and falls through to the database.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV32GAMCacheValue)) )
			{
				AV26EventSubscriptions.FromJSonString(AV32GAMCacheValue, null);
			}
			else
			{
				/* Using cursor P00H52 */
				pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV17ExecuteEventSubscriptions_IN.gxTpr_Event});
				// A status of 101 marks the end of the cursor. On each pass, the row fields are
				// copied out of the one-element buffers the cursor fills.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A1112EveSusStatus = P00H52_A1112EveSusStatus[0];
					A1094EveSusEntity = P00H52_A1094EveSusEntity[0];
					A1RepId = P00H52_A1RepId[0];
					A1103EveSusId = P00H52_A1103EveSusId[0];
					A1100EveSusFileName = P00H52_A1100EveSusFileName[0];
					A1096EveSusClassName = P00H52_A1096EveSusClassName[0];
					A1101EveSusMethodName = P00H52_A1101EveSusMethodName[0];
					A1110EveSusDsc = P00H52_A1110EveSusDsc[0];
					// A new object is created for each row so that every collection entry is
					// distinct. Entity, repository id and description are read but not stored.
					AV27EventSubscription = (SdtEventSubscriptionSDT)(new SdtEventSubscriptionSDT(context));
					AV27EventSubscription.gxTpr_Id = A1103EveSusId;
					AV27EventSubscription.gxTpr_Status = A1112EveSusStatus;
					AV27EventSubscription.gxTpr_Filename = A1100EveSusFileName;
					AV27EventSubscription.gxTpr_Classname = A1096EveSusClassName;
					AV27EventSubscription.gxTpr_Methodname = A1101EveSusMethodName;
					AV26EventSubscriptions.Add(AV27EventSubscription, 0);
					pr_default.readNext(0);
				}
				pr_default.close(0);
				// Storing the serialized list under the same key lets the next call for this
				// repository and event skip the query.
				AV32GAMCacheValue = AV26EventSubscriptions.ToJSonString(false);
				new gamsetcache(context ).execute( AV8CacheRepository, ref  AV30Cache, AV31GAMCacheKey, AV32GAMCacheValue) ;
			}
			/* Execute user subroutine: 'EVENTCALL' */
			S111 ();
			if (returnInSub)
			{
				cleanup();
				return;
			}
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&EventOutput:" + AV29EventOutput) ;
				context.StatusMessage( "GAMTrace-&isOK....:" + StringUtil.BoolToStr( AV28isOK)) ;
				context.StatusMessage( "GAMTrace-==++-ExecuteEventSubscriptions ====== END !!!") ;
			}
			cleanup();
		}

		protected void S111( )
		{
			/* 'EVENTCALL' Routine */
			returnInSub = false;
			// With no subscriptions, isOK stays false and the output stays empty.
			if ( AV26EventSubscriptions.Count > 0 )
			{
				// In check-only mode, the result only says that at least one subscription exists,
				// and no handler runs.
				if ( AV17ExecuteEventSubscriptions_IN.gxTpr_Onlycheck )
				{
					AV28isOK = true;
				}
				else
				{
					// The collection is indexed from 1, so the loop runs from 1 to Count
					// inclusive.
					AV35GXV1 = 1;
					while ( AV35GXV1 <= AV26EventSubscriptions.Count )
					{
						AV27EventSubscription = ((SdtEventSubscriptionSDT)AV26EventSubscriptions.Item(AV35GXV1));
						AV14EveSusFileName = AV27EventSubscription.gxTpr_Filename;
						AV15EveSusClassName = AV27EventSubscription.gxTpr_Classname;
						AV16EveSusMethodName = AV27EventSubscription.gxTpr_Methodname;
						/* Execute user subroutine: 'EXECUTEONEEVENT' */
						S121 ();
						if (returnInSub) return;
						AV35GXV1 = (int)(AV35GXV1+1);
					}
					// isOK is set once the loop ends. The per-handler result in AV13ExecuteOK only
					// feeds the trace.
					AV28isOK = true;
				}
			}
		}

		protected void S121( )
		{
			/* 'EXECUTEONEEVENT' Routine */
			returnInSub = false;
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&EveSusFileName:" + AV14EveSusFileName+context.GetMessage( "   &EveSusClassName:", "")+AV15EveSusClassName+context.GetMessage( "   &EveSusMethodName:", "")+AV16EveSusMethodName) ;
			}
			AV25EventName = AV17ExecuteEventSubscriptions_IN.gxTpr_Event;
			// File, class and method names and the input JSON are trimmed before the call, because
			// fixed-length columns may carry trailing blanks.
			AV13ExecuteOK = AV24DynamicCall.executeeventhandler(StringUtil.Trim( AV14EveSusFileName), StringUtil.Trim( AV15EveSusClassName), true, StringUtil.Trim( AV16EveSusMethodName), AV25EventName, StringUtil.Trim( AV17ExecuteEventSubscriptions_IN.gxTpr_Input_json), out  AV10StrOutput);
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-Execute EO:" + StringUtil.Trim( StringUtil.BoolToStr( AV13ExecuteOK))+"   Output:"+StringUtil.Trim( AV10StrOutput)) ;
			}
			// Each handler overwrites the output, so with several subscriptions only the last
			// handler's output is returned.
			AV29EventOutput = AV10StrOutput;
		}

		public override void cleanup( )
		{
			// Cursors are closed every time, but connections only when this instance owns the
			// context.
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV29EventOutput = "";
			// One-element arrays serve as row buffers for the cursor. Their order in the
			// provider's array must match the buffer indices used in getResults.
			AV26EventSubscriptions = new GXBaseCollection<SdtEventSubscriptionSDT>( context, "EventSubscriptionSDT", "genexus.security");
			AV31GAMCacheKey = "";
			AV32GAMCacheValue = "";
			GXt_char1 = "";
			AV33GAMChacheAdditionalName = "";
			AV30Cache = new GeneXus.Utils.CacheAPI();
			scmdbuf = "";
			P00H52_A1112EveSusStatus = new string[] {""} ;
			P00H52_A1094EveSusEntity = new string[] {""} ;
			P00H52_A1RepId = new int[1] ;
			P00H52_A1103EveSusId = new string[] {""} ;
			P00H52_A1100EveSusFileName = new string[] {""} ;
			P00H52_A1096EveSusClassName = new string[] {""} ;
			P00H52_A1101EveSusMethodName = new string[] {""} ;
			P00H52_A1110EveSusDsc = new string[] {""} ;
			A1112EveSusStatus = "";
			A1094EveSusEntity = "";
			A1103EveSusId = "";
			A1100EveSusFileName = "";
			A1096EveSusClassName = "";
			A1101EveSusMethodName = "";
			A1110EveSusDsc = "";
			AV27EventSubscription = new SdtEventSubscriptionSDT(context);
			AV14EveSusFileName = "";
			AV15EveSusClassName = "";
			AV16EveSusMethodName = "";
			AV25EventName = "";
			AV10StrOutput = "";
			AV24DynamicCall = new SdtDynamicCall(context);
			// The provider ties the cursor helper to the buffers, so pr_default.execute(0, ...)
			// fills them row by row.
			pr_default = new DataStoreProvider(context, new executeeventsubscriptions__default(),
				new Object[][] {
					new Object[] {
					P00H52_A1112EveSusStatus, P00H52_A1094EveSusEntity, P00H52_A1RepId, P00H52_A1103EveSusId, P00H52_A1100EveSusFileName, P00H52_A1096EveSusClassName, P00H52_A1101EveSusMethodName, P00H52_A1110EveSusDsc
					}
				}
			);
		}

		private int A1RepId ;
		private int AV35GXV1 ;
		private string AV29EventOutput ;
		private string AV31GAMCacheKey ;
		private string GXt_char1 ;
		private string scmdbuf ;
		private string A1112EveSusStatus ;
		private string A1094EveSusEntity ;
		private string A1103EveSusId ;
		private string A1100EveSusFileName ;
		private string A1096EveSusClassName ;
		private string A1101EveSusMethodName ;
		private string A1110EveSusDsc ;
		private string AV14EveSusFileName ;
		private string AV15EveSusClassName ;
		private string AV16EveSusMethodName ;
		private string AV25EventName ;
		private string AV10StrOutput ;
		private bool AV28isOK ;
		private bool returnInSub ;
		private bool AV13ExecuteOK ;
		private string AV32GAMCacheValue ;
		private string AV33GAMChacheAdditionalName ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtDynamicCall AV24DynamicCall ;
		private IDataStoreProvider pr_default ;
		private string[] P00H52_A1112EveSusStatus ;
		private string[] P00H52_A1094EveSusEntity ;
		private int[] P00H52_A1RepId ;
		private string[] P00H52_A1103EveSusId ;
		private string[] P00H52_A1100EveSusFileName ;
		private string[] P00H52_A1096EveSusClassName ;
		private string[] P00H52_A1101EveSusMethodName ;
		private string[] P00H52_A1110EveSusDsc ;
		private string aP2_EventOutput ;
		private bool aP3_isOK ;
		private GeneXus.Utils.CacheAPI AV30Cache ;
		private GXBaseCollection<SdtEventSubscriptionSDT> AV26EventSubscriptions ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtEventSubscriptionSDT AV27EventSubscription ;
		private SdtExecuteEventSubscriptions_IN AV17ExecuteEventSubscriptions_IN ;
	}

	/// <summary>
	/// Defines the single query used by executePrivate and maps its columns into the row buffers.
	/// </summary>
	public class executeeventsubscriptions__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// def is static, so the cursor definition is built once and shared by every instance.
			if ( def == null )
			{
				 Object[] prmP00H52;
				 prmP00H52 = new Object[] {
				new ParDef("@AV8CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("@AV17Exec_1Event",GXType.NVarChar,60,0)
				};
				 // Only rows for the given repository whose entity equals the event name and whose
				 // status is 's' are selected. They are ordered by description, so handlers run in
				 // description order. NOLOCK reads without taking shared locks.
				 def= new CursorDef[] {
						new CursorDef("P00H52", "SELECT [EveSusStatus], [EveSusEntity], [RepId], [EveSusId], [EveSusFileName], [EveSusClassName], [EveSusMethodName], [EveSusDsc] FROM gam.[EventSuscription] WITH (NOLOCK) WHERE [RepId] = @AV8CacheRepository__Id and [EveSusEntity] = @AV17Exec_1Event and [EveSusStatus] = 's' ORDER BY [RepId], [EveSusEntity], [EveSusStatus], [EveSusDsc] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00H52,100, GxCacheFrequency.OFF ,false,false )
					};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				// Each column goes to the buffer at the same position, read with its declared
				// length, such as 1 for status and 254 for file name.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 1);
					((string[]) buf[1])[0] = rslt.getString(2, 60);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((string[]) buf[3])[0] = rslt.getString(4, 40);
					((string[]) buf[4])[0] = rslt.getString(5, 254);
					((string[]) buf[5])[0] = rslt.getString(6, 60);
					((string[]) buf[6])[0] = rslt.getString(7, 60);
					((string[]) buf[7])[0] = rslt.getString(8, 254);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			// This name selects the data store the cursor runs against.
			return "GAM";
		}

		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
			// The base class binds parms to the ParDef list in order, so the repository id comes
			// first and the event name second.
			base.setParameters(cursor, stmt, parms);
		}

	}

}
