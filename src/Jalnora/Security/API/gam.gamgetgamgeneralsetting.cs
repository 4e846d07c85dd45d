/*
 * Returns the general settings object, using a JSON copy from a cache under the key "GeneralGAM"
 * when that copy has properties and otherwise rebuilding it from the gam.SysPar table.
 * executePrivate asks gamgetcachename for the cache name and reads the cache; if the value is
 * blank or holds no properties, it runs S111. S111 reads every row through the cursor defined in
 * the helper class, puts the "enabletracing" row into a numeric field and each other row into a
 * property list, then writes the rebuilt JSON back to the cache. initialize must run before
 * executePrivate because it creates the cache object, the row buffers and the cursor provider.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;

namespace Jalnora.Security.API
{
	public class gamgetgamgeneralsetting : GeneXus.Procedure.GXProcedure
	{
		/// <summary>
		/// Builds its own context and sets IsMain, so cleanup also closes the database connections.
		/// </summary>
		public gamgetgamgeneralsetting( )
		{
			context = new GeneXus.Application.GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Uses the caller's context; IsMain is false, so cleanup leaves that context's connections
		/// open.
		/// </summary>
		public gamgetgamgeneralsetting( IGxContext context )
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
		/// The empty result is created before initialize, and S111 may replace it, so the out value
		/// is read only after executePrivate returns.
		/// </summary>
		public void execute( out SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT )
		{
			this.AV11GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context) ;
			initialize();
			executePrivate();
			aP0_GAMGeneralSettingSDT=this.AV11GAMGeneralSettingSDT;
		}

		public SdtGAMGeneralSettingSDT executeUdp( )
		{
			this.AV11GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context) ;
			initialize();
			executePrivate();
			aP0_GAMGeneralSettingSDT=this.AV11GAMGeneralSettingSDT;
			return AV11GAMGeneralSettingSDT ;
		}

		public void executeSubmit( out SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT )
		{
			gamgetgamgeneralsetting objgamgetgamgeneralsetting;
			objgamgetgamgeneralsetting = new gamgetgamgeneralsetting();
			objgamgetgamgeneralsetting.AV11GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context) ;
			objgamgetgamgeneralsetting.context.SetSubmitInitialConfig(context);
			objgamgetgamgeneralsetting.initialize();
			// Runs a separate instance on a thread pool thread; executePrivateCatch logs any
			// exception and then rethrows it.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamgetgamgeneralsetting);
			aP0_GAMGeneralSettingSDT=this.AV11GAMGeneralSettingSDT;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetgamgeneralsetting)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			GXt_char1 = AV9CacheName;
			new gamgetcachename(context ).execute( "GeneralGAM", out  GXt_char1) ;
			AV9CacheName = GXt_char1;
			AV8CacheKey = "GeneralGAM";
			AV13String = AV10GAMCache.getcache(AV9CacheName, AV8CacheKey) ;
			// RTrim makes a value of only spaces count as empty, so it leads to a reload just like
			// a missing entry.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13String)) )
			{
				AV11GAMGeneralSettingSDT.FromJSonString(AV13String, null);
				// A cached copy that parses but has zero properties is rebuilt from the table
				// instead of being returned.
				if ( AV11GAMGeneralSettingSDT.gxTpr_Properties.Count == 0 )
				{
					/* Execute user subroutine: 'RELOAD' */
					S111 ();
					if (returnInSub)
					{
						cleanup();
						return;
					}
				}
			}
			else
			{
				/* Execute user subroutine: 'RELOAD' */
				S111 ();
				if (returnInSub)
				{
					cleanup();
					return;
				}
			}
			cleanup();
		}

		/// <summary>
		/// Starts from a new object so that nothing parsed from the cache mixes with the rows read
		/// here.
		/// </summary>
		protected void S111( )
		{
			/* 'RELOAD' Routine */
			AV11GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
			/* Using cursor P00JE2 */
			pr_default.execute(0);
			// A status of 101 from the provider ends the loop once no more rows remain.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A36SysParId = P00JE2_A36SysParId[0];
				A37SysParVal = P00JE2_A37SysParVal[0];
				// Lowercasing makes "EnableTracing" match as well; its value is parsed with "." as
				// the decimal separator and cast to short, so "1" gives 1.
				if ( StringUtil.StrCmp(StringUtil.Lower( A36SysParId), "enabletracing") == 0 )
				{
					AV11GAMGeneralSettingSDT.gxTpr_Enabletracing = (short)(NumberUtil.Val( A37SysParVal, "."));
				}
				else
				{
					AV14PropertySDT = new SdtPropertySDT(context);
					AV14PropertySDT.gxTpr_Id = A36SysParId;
					AV14PropertySDT.gxTpr_Value = A37SysParVal;
					// The other rows are appended in SysParId order, as the cursor sorts them.
					AV11GAMGeneralSettingSDT.gxTpr_Properties.Add(AV14PropertySDT, 0);
				}
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// The JSON is cached even when the table has no rows; in that case later calls find
			// zero properties and read the table again.
			AV13String = AV11GAMGeneralSettingSDT.ToJSonString(false);
			AV10GAMCache.addcache(AV9CacheName, AV8CacheKey, AV13String);
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if (IsMain)
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV9CacheName = "";
			GXt_char1 = "";
			AV8CacheKey = "";
			AV13String = "";
			AV10GAMCache = new SdtGAMCache(context);
			scmdbuf = "";
			P00JE2_A36SysParId = new string[] {""} ;
			P00JE2_A37SysParVal = new string[] {""} ;
			A36SysParId = "";
			A37SysParVal = "";
			AV14PropertySDT = new SdtPropertySDT(context);
			// The same buffer arrays are passed to the provider, so getResults fills the arrays
			// that S111 reads each row from.
			pr_default = new DataStoreProvider(context, new gamgetgamgeneralsetting__default(),
				new Object[][] {
					new Object[] {
					P00JE2_A36SysParId, P00JE2_A37SysParVal
					}
				}
			);
			context.Gx_err = 0;
		}

		private string AV9CacheName ;
		private string GXt_char1 ;
		private string AV8CacheKey ;
		private string AV13String ;
		private string scmdbuf ;
		private string A36SysParId ;
		private string A37SysParVal ;
		private bool returnInSub ;
		private SdtGAMCache AV10GAMCache ;
		private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
		private string[] P00JE2_A36SysParId ;
		private string[] P00JE2_A37SysParVal ;
		private SdtPropertySDT AV14PropertySDT ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT ;
		private SdtGAMGeneralSettingSDT AV11GAMGeneralSettingSDT ;
	}

	public class gamgetgamgeneralsetting__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			   new ForEachCursor(def[0])};
		}

		/// <summary>
		/// Shared by all instances and built only on the first getCursors call.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00JE2;
				prmP00JE2 = new Object[] {
				};
				def = new CursorDef[] {
						new CursorDef("P00JE2", "SELECT SysParId, SysParVal FROM gam.SysPar ORDER BY SysParId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP00JE2, 100,0,false,false )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Copies SysParId as up to 30 characters and SysParVal as up to 254 into slot
					// 0 of each buffer.
					case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 30);
						((string[]) buf[1])[0] = rslt.getString(2, 254);
						return;
			}
		}

		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
		}

		/// <summary>
		/// Makes the cursor run against the GAM data store, not the default one.
		/// </summary>
		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
