/*
 * Returns the GAM general settings, first trying a cache entry under the key GeneralSettings and
 * otherwise building them from the SysPar table and writing them back to the cache. On a miss,
 * S111 reads every parameter row through the cursor defined in gamgetgamgeneralsetting__default
 * and maps four known ids onto the settings. It then asks gamgetcacheconnectiongam for connections
 * and uses S121 to collect distinct repository GUIDs, whose count decides the multitenant flag.
 * The fields AV24GAMCacheKey and AV23Cache carry the key and cache handle from the first lookup to
 * the final gamsetcache call.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using GeneXus.Http;
using System.Web.Services.Protocols;
using System.Linq;

namespace GeneXus.Security.API
{
	public class gamgetgamgeneralsetting : GXProcedure
	{
		public gamgetgamgeneralsetting( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamgetgamgeneralsetting( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		public void execute( out SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT )
		{
			this.AV11GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context) ;
			initialize();
			executePrivate();
			aP0_GAMGeneralSettingSDT=this.AV11GAMGeneralSettingSDT;
		}

		public SdtGAMGeneralSettingSDT executeUdp( )
		{
			execute(out aP0_GAMGeneralSettingSDT);
			return AV11GAMGeneralSettingSDT ;
		}

		public void executeSubmit( out SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT )
		{
			gamgetgamgeneralsetting objgamgetgamgeneralsetting;
			objgamgetgamgeneralsetting = new gamgetgamgeneralsetting();
			objgamgetgamgeneralsetting.AV11GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context) ;
			objgamgetgamgeneralsetting.context.SetSubmitInitialConfig(context);
			objgamgetgamgeneralsetting.initialize();
			Submit( executePrivateCatch,objgamgetgamgeneralsetting);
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
				GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);;
				throw ;
			}
		}

		void executePrivate( )
		{
			AV24GAMCacheKey = "GeneralSettings" ;
			GXt_char1 = AV25GAMCacheValue;
			// gamgetcache takes the key by ref and returns a cache handle and the stored string;
			// the handle is kept in AV23Cache so S111 can write back to the same cache later, and
			// the repository and additional name are the defaults set by initialize.
			new gamgetcache(context ).execute( AV26CacheRepository, "com.genexus.gam.general", AV27GAMChacheAdditionalName, ref  AV24GAMCacheKey, out  AV23Cache, out  GXt_char1) ;
			AV25GAMCacheValue = GXt_char1;
			// A value that is empty after trimming trailing blanks counts as a miss; anything else
			// is parsed as JSON straight into the settings object, and the database is not read.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25GAMCacheValue)) )
			{
				AV11GAMGeneralSettingSDT.FromJSonString(AV25GAMCacheValue, null);
				if ( AV11GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-GAMGetGAMGeneralSetting - GetCache name:com.genexus.gam.general   Key:"+AV24GAMCacheKey+":   Value:"+AV25GAMCacheValue+":") ;
				}
			}
			else
			{
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			cleanup();
		}

		protected void S111( )
		{
			/* 'GAMLOADGAMGENERALSETTING' Routine */
			returnInSub = false;
			// Starts from a new settings object, so any field without a matching SysPar row keeps
			// its default value.
			AV11GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context) ;
			pr_default.execute(0);
			// Status 101 marks the end of the cursor; each pass reads the current row from slot 0
			// of the buffers the helper fills, then advances with readNext.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A36SysParId = P00JE2_A36SysParId[0] ;
				A37SysParVal = P00JE2_A37SysParVal[0] ;
				// Ids are lower-cased before the comparison, so a row with id EnableTracing still
				// matches; rows with any other id are ignored.
				if ( ( StringUtil.StrCmp(StringUtil.Lower( A36SysParId), "gamversion") == 0 ) )
				{
					AV11GAMGeneralSettingSDT.gxTpr_Version = StringUtil.Trim( A37SysParVal) ;
				}
				else if ( ( StringUtil.StrCmp(StringUtil.Lower( A36SysParId), "enabletracing") == 0 ) )
				{
					// The text is parsed with '.' as the decimal separator; rounding to 18
					// decimals keeps the number as it is and the cast to short drops any fraction,
					// so a stored "2.7" becomes 2.
					AV11GAMGeneralSettingSDT.gxTpr_Enabletracing = (short)(Math.Round(NumberUtil.Val( A37SysParVal, "."), 18, MidpointRounding.ToEven)) ;
				}
				else if ( ( StringUtil.StrCmp(StringUtil.Lower( A36SysParId), "emailregexp") == 0 ) )
				{
					AV11GAMGeneralSettingSDT.gxTpr_Emailregularexpression = StringUtil.Trim( A37SysParVal) ;
				}
				else if ( ( StringUtil.StrCmp(StringUtil.Lower( A36SysParId), "defaultrepositoryguid") == 0 ) )
				{
					AV11GAMGeneralSettingSDT.gxTpr_Defaultrepository = StringUtil.Trim( A37SysParVal) ;
				}
				pr_default.readNext(0);
			}
			pr_default.close(0);
			if ( AV11GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMGetGAMGeneralSetting - GetCache name:com.genexus.gam.general   Key:"+AV24GAMCacheKey+":   -> Not found") ;
			}
			GXt_objcol_SdtConnection2 = AV16Connections;
			// The newly loaded settings go in and the connection list and errors come back as out
			// parameters; the temporary collection is then copied into AV16Connections.
			new gamgetcacheconnectiongam(context ).execute( AV11GAMGeneralSettingSDT, false, out  AV17Errors, out  GXt_objcol_SdtConnection2) ;
			AV16Connections = GXt_objcol_SdtConnection2;
			if ( AV11GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( context.GetMessage( "GAMTrace-GAMGetGAMGeneralSetting - &Connections:", "")+AV16Connections.ToJSonString(false)) ;
			}
			// Collects distinct trimmed repository GUIDs in connection order; if errors were
			// reported or there are no connections, the multitenant flag keeps its default.
			AV19aRepositories = new GxSimpleCollection<string>();
			if ( AV17Errors.Count == 0 )
			{
				if ( AV16Connections.Count > 0 )
				{
					AV29GXV1 = 1;
					while ( AV29GXV1 <= AV16Connections.Count )
					{
						AV15Connection = ((SdtConnection)AV16Connections.Item(AV29GXV1));
						AV20RepositoryGUID = StringUtil.Trim( AV15Connection.gxTpr_Repository) ;
						S121 ();
						if (returnInSub) return;
						if ( AV21AddRepo )
						{
							AV19aRepositories.Add(AV20RepositoryGUID, 0);
						}
						// A connection to this fixed GUID is recorded separately, so that it does
						// not by itself make the installation count as multitenant.
						if ( StringUtil.StrCmp(AV20RepositoryGUID, StringUtil.Trim( "92b783a2-2a50-4261-8ba7-684fb780967d")) == 0 )
						{
							AV18hasRepoGAMAdmin = true;
						}
						AV29GXV1 = (int)(AV29GXV1+1);
					}
					// Worked example: repositories A and the fixed GUID give two distinct entries
					// with hasRepoGAMAdmin set, so not multitenant; A, B and the fixed GUID give
					// three, so multitenant; A and B without the fixed GUID also count as
					// multitenant.
					if ( ( AV19aRepositories.Count == 1 ) || ( ( AV19aRepositories.Count == 2 ) && AV18hasRepoGAMAdmin ) )
					{
						AV11GAMGeneralSettingSDT.gxTpr_Isgammultitenant = false;
					}
					else
					{
						AV11GAMGeneralSettingSDT.gxTpr_Isgammultitenant = true;
					}
				}
			}
			// Marked loaded even when the connection lookup reported errors; the settings are then
			// serialized and stored under the same key with the handle from the earlier lookup, so
			// the next call takes the cached path.
			AV11GAMGeneralSettingSDT.gxTpr_Issdtloaded = true;
			if ( AV11GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( context.GetMessage( "GAMTrace-GAMGetGAMGeneralSetting - &GAMGeneralSettingSDT:", "")+AV11GAMGeneralSettingSDT.ToJSonString(false, true)) ;
			}
			AV25GAMCacheValue = AV11GAMGeneralSettingSDT.ToJSonString(false, true);
			new gamsetcache(context ).execute( AV26CacheRepository, ref  AV23Cache, AV24GAMCacheKey, AV25GAMCacheValue) ;
		}

		/// <summary>
		/// Sets AV21AddRepo to true when AV20RepositoryGUID is not yet in AV19aRepositories,
		/// comparing trimmed strings in a linear scan that stops at the first match; an empty list
		/// always admits the GUID.
		/// </summary>
		protected void S121( )
		{
			/* 'ADDREPOSITORY' Routine */
			returnInSub = false;
			AV21AddRepo = false;
			if ( AV19aRepositories.Count > 0 )
			{
				AV21AddRepo = true;
				AV30GXV2 = 1;
				while ( AV30GXV2 <= AV19aRepositories.Count )
				{
					AV22unRepositoryGUID = AV19aRepositories.GetString(AV30GXV2);
					if ( StringUtil.StrCmp(StringUtil.Trim( AV22unRepositoryGUID), StringUtil.Trim( AV20RepositoryGUID)) == 0 )
					{
						AV21AddRepo = false;
						if (true) break;
					}
					AV30GXV2 = (int)(AV30GXV2+1);
				}
			}
			else
			{
				AV21AddRepo = true;
			}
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
			AV11GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context) ;
			AV24GAMCacheKey = "" ;
			AV25GAMCacheValue = "" ;
			GXt_char1 = "" ;
			AV26CacheRepository = new SdtCacheRepository(context);
			AV27GAMChacheAdditionalName = "" ;
			AV23Cache = new GeneXus.Utils.CacheAPI() ;
			scmdbuf = "" ;
			P00JE2_A36SysParId = new string[] {""} ;
			P00JE2_A37SysParVal = new string[] {""} ;
			A36SysParId = "" ;
			A37SysParVal = "" ;
			AV16Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "");
			GXt_objcol_SdtConnection2 = new GXBaseCollection<SdtConnection>( context, "Connection", "");
			AV17Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV19aRepositories = new GxSimpleCollection<string>();
			AV15Connection = new SdtConnection(context);
			AV20RepositoryGUID = "" ;
			AV22unRepositoryGUID = "" ;
			// The buffer arrays registered here are the same ones S111 reads after each fetch, so
			// they must not be reallocated once the provider holds them.
			pr_default = new DataStoreProvider(context, new gamgetgamgeneralsetting__default(),
				new Object[][] {
					new Object[] {
					P00JE2_A36SysParId, P00JE2_A37SysParVal
					}
				}
			);
		}

		private int AV29GXV1 ;
		private int AV30GXV2 ;
		private string AV24GAMCacheKey ;
		private string GXt_char1 ;
		private string scmdbuf ;
		private string A36SysParId ;
		private string A37SysParVal ;
		private string AV20RepositoryGUID ;
		private string AV22unRepositoryGUID ;
		private GeneXus.Data.IGxDataStore dsGAM ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private bool returnInSub ;
		private bool AV21AddRepo ;
		private bool AV18hasRepoGAMAdmin ;
		private string AV25GAMCacheValue ;
		private string AV27GAMChacheAdditionalName ;
		private IDataStoreProvider pr_default ;
		private string[] P00JE2_A36SysParId ;
		private string[] P00JE2_A37SysParVal ;
		private GeneXus.Utils.GXBaseCollection<SdtConnection> AV16Connections ;
		private GeneXus.Utils.GXBaseCollection<SdtConnection> GXt_objcol_SdtConnection2 ;
		private GeneXus.Utils.CacheAPI AV23Cache ;
		private GeneXus.Utils.GxSimpleCollection<string> AV19aRepositories ;
		private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> AV17Errors ;
		private SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT ;
		private SdtConnection AV15Connection ;
		private SdtGAMGeneralSettingSDT AV11GAMGeneralSettingSDT ;
		private SdtCacheRepository AV26CacheRepository ;
	}

	/// <summary>
	/// Supplies the single forward-only cursor that S111 iterates: every SysPar row ordered by id,
	/// read WITH (NOLOCK).
	/// </summary>
	public class gamgetgamgeneralsetting__default : DataStoreHelperBase, IDataStoreHelper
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
			// The definitions array is static and built on first use, so every helper instance
			// shares one cursor definition.
			if ( def == null )
			{
				 def = new CursorDef[] {
					new CursorDef("P00JE2", "SELECT [SysParId], [SysParVal] FROM gam.[SysPar] WITH (NOLOCK) ORDER BY [SysParId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {} ,100, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		public void getResults( int cursor ,
								 IFieldGetter rslt ,
								 Object[] buf )
		{
			switch ( cursor )
			{
					// Cursor 0 reads column 1 as the id and column 2 as the value into slot 0 of
					// the two buffer arrays, where S111 picks them up.
					case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 30);
						((string[]) buf[1])[0] = rslt.getString(2, 254);
						return;
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
