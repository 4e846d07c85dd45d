/*
 * Deletes every row of the LoginTmp table in the GAM data store whose timestamp is more than an
 * hour before the current time, with optional start and end trace messages. execute runs the purge
 * on the caller's context and waits for it. executeSubmit builds a new instance with its own
 * context and queues it on the thread pool. Both paths call initialize before executePrivate,
 * because initialize creates the provider that runs the delete. executePrivate finishes with
 * cleanup, which commits the work. gamlogindemon__default supplies the single delete cursor and
 * binds its one datetime parameter.
 */
using System;
using System.Threading;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Mime;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using IBM.Data.Informix;

namespace GeneXus.Security.API
{
	public class gamlogindemon : GXProcedure
	{
		private DateTime AV8Now ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtGAMGeneralSettingSDT AV10GAMGeneralSettingSDT ;

		/// <summary>
		/// The standalone constructor builds and loads its own context and marks itself main, so
		/// cleanup also closes the connections.
		/// </summary>
		public gamlogindemon( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// The nested constructor shares the caller's context, and IsMain stays false so cleanup
		/// leaves the caller's connections open.
		/// </summary>
		public gamlogindemon( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( SdtCacheRepository aP0_CacheRepository )
		{
			// initialize must run before executePrivate, because pr_default is only created there.
			this.AV9CacheRepository = aP0_CacheRepository;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// The queued instance has its own context, seeded from this one. The caller returns
		/// without waiting, and errors surface only on the pool thread.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository )
		{
			gamlogindemon objgamlogindemon;
			objgamlogindemon = new gamlogindemon();
			objgamlogindemon.AV9CacheRepository = aP0_CacheRepository;
			objgamlogindemon.context.SetSubmitInitialConfig(context);
			objgamlogindemon.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamlogindemon);
		}

		protected void executePrivateCatch( object stateInfo )
		{
			try
			{
				 ((gamlogindemon)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				// The exception is logged first and then rethrown, so the failure is still raised
				// on the pool thread.
				throw ;
			}
		}

		void executePrivate( )
		{
			new gamgetgamgeneralsetting(context ).execute( out  AV10GAMGeneralSettingSDT) ;
			if ( AV10GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMLoginDemon ====== START ---");
			}
			AV8Now = DateTimeUtil.Now(context);
			// The cutoff is the current time moved back 3600 seconds. For example, a run at 10:30
			// deletes the rows stamped before 09:30.
			AV8Now = DateTimeUtil.TAdd( AV8Now, -3600);
			/* Using cursor P00HW2 */
			pr_default.execute(0, new Object[] {AV8Now});
			pr_default.close(0);
			// LoginTmp is flagged as changed in the smart cache, so results cached from that table
			// are not reused after the delete.
			dsDefault.SmartCacheProvider.SetUpdated("LoginTmp");
			if ( AV10GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==++-GAMLoginDemon ====== END ---");
			}
			cleanup();
		}

		public override void cleanup( )
		{
			// The commit comes before the connections close, so the delete is kept.
			context.CommitDataStores( "gamlogindemon",pr_default);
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
			AV10GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
			AV8Now = (DateTime)(DateTime.MinValue);
			// The single empty buffer group belongs to cursor 0, a delete that returns no columns.
			pr_default = new DataStoreProvider(context, new gamlogindemon__default(),
				new Object[][] {
					new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

	}

	public class gamlogindemon__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new UpdateCursor(def[0])
			};
		}

		/// <summary>
		/// These definitions are static and shared by all instances. They are built once, on the
		/// first getCursors call.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00HW2;
				prmP00HW2 = new Object[] {
				new Object[] {"AV8Now",IfxType.DateTime,8,5}
				};
				 def = new CursorDef[] {
					 new CursorDef("P00HW2", "DELETE FROM gam.LoginTmp  WHERE LoginTmpDateTime < ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00HW2)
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
			int gxdataarea = cursor;
			if (gxdataarea == 0) {
				// For cursor 0 the cutoff time is bound to the only placeholder.
				stmt.SetParameterDatetime(1, (DateTime)parms[0]);
			}
		}

		public string getDataStoreName( )
		{
			// This return makes the delete run against the GAM store, even though the provider
			// field is named for the default one.
			return "GAM";
		}

	}

}
