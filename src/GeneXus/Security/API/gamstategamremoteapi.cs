/*
 * Three procedures and their data-access helpers for remote authentication. gamstategamremoteapi
 * saves, reads or deletes a LoginTmp row keyed by an "IDP-" prefixed state, reports problems as
 * ErrorSDT codes, and may start a background cleanup procedure at most once an hour.
 * getenvironmentloglevel returns 1 when the GX_GAM_LOG_LEVEL environment variable is not blank.
 * gamremotlogoutdetectappslourl picks, from an application's semicolon-separated single-logout
 * URLs, the one whose leading path matches a session URL. The two helper classes define the SQL
 * cursors that pr_gam and pr_default run by index.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Runs one LoginTmp operation chosen by the WSMode string ("set", "get" or "rem"); any other
	/// mode, or a blank state, does nothing and returns an empty error list.
	/// </summary>
	public class gamstategamremoteapi : GXProcedure
	{
		/// <summary>
		/// Standalone entry: builds its own context and loads data stores, and IsMain makes cleanup
		/// close the connections at the end.
		/// </summary>
		public gamstategamremoteapi( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested entry: shares the caller's context, so cleanup leaves the caller's connections
		/// open.
		/// </summary>
		public gamstategamremoteapi( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Copies the arguments into fields, runs the work, then copies the possibly rewritten
		/// parameter SDT and the error list back out; initialize resets the error list again before
		/// ExecutePrivate runs.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 string aP1_WSMode ,
							 ref SdtLoginTmpRemoteParSDT aP2_LoginTmpRemotePar ,
							 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV19CacheRepository = aP0_CacheRepository;
			this.AV11WSMode = aP1_WSMode;
			this.AV29LoginTmpRemotePar = aP2_LoginTmpRemotePar;
			this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			ExecutePrivate();
			aP2_LoginTmpRemotePar=this.AV29LoginTmpRemotePar;
			aP3_Errors=this.AV8Errors;
		}

		/// <summary>
		/// Same as execute, but returns the error list instead of using an out parameter.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
														 string aP1_WSMode ,
														 ref SdtLoginTmpRemoteParSDT aP2_LoginTmpRemotePar )
		{
			execute(aP0_CacheRepository, aP1_WSMode, ref aP2_LoginTmpRemotePar, out aP3_Errors);
			return AV8Errors ;
		}

		/// <summary>
		/// Same inputs as execute, but hands the run to the base class's SubmitImpl instead of
		/// calling initialize and ExecutePrivate directly.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   string aP1_WSMode ,
								   ref SdtLoginTmpRemoteParSDT aP2_LoginTmpRemotePar ,
								   out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV19CacheRepository = aP0_CacheRepository;
			this.AV11WSMode = aP1_WSMode;
			this.AV29LoginTmpRemotePar = aP2_LoginTmpRemotePar;
			this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			SubmitImpl();
			aP2_LoginTmpRemotePar=this.AV29LoginTmpRemotePar;
			aP3_Errors=this.AV8Errors;
		}

		/// <summary>
		/// One timestamp is taken up front and used for the stored row time, the hourly cleanup
		/// check and the expiry check.
		/// </summary>
		protected override void ExecutePrivate( )
		{
			AV12Now = DateTimeUtil.Now( context);
			// The trimmed state is written back into the parameter SDT, so the "get" comparison
			// later sees the trimmed value.
			AV29LoginTmpRemotePar.gxTpr_State = StringUtil.Trim( AV29LoginTmpRemotePar.gxTpr_State);
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29LoginTmpRemotePar.gxTpr_State)) )
			{
				// The key keeps at most 56 state characters, so with the 4-character prefix it
				// fits the 60-character NChar column; a 70-character state keeps its first 56
				// characters and gives a 60-character key.
				AV23LoginTmpTokenState = "IDP-" + StringUtil.Trim( StringUtil.Substring( AV29LoginTmpRemotePar.gxTpr_State, 1, 56));
				// "set" stores the whole parameter SDT, serialized as JSON, under the key.
				if ( StringUtil.StrCmp(AV11WSMode, "set") == 0 )
				{
					/*
						INSERT RECORD ON TABLE LoginTmp

					*/
					A1113LoginTmpTokenState = AV23LoginTmpTokenState;
					A1120LoginTmpDateTime = AV12Now;
					// The JSON is bound to an NVarChar(2000) parameter.
					A1121LoginTmpData = AV29LoginTmpRemotePar.ToJSonString(false, true);
					/* Using cursor P00FA2 */
					pr_default.execute(0, new Object[] {A1113LoginTmpTokenState, A1120LoginTmpDateTime, A1121LoginTmpData});
					pr_default.close(0);
					pr_default.SmartCacheProvider.SetUpdated("LoginTmp");
					// Status 1 after the insert means a row with this key already exists.
					if ( (pr_default.getStatus(0) == 1) )
					{
						context.Gx_err = 1;
						Gx_emsg = context.GetMessage( "GXM_noupdate", "");
						/* Using cursor P00FA3 */
						pr_default.execute(1, new Object[] {AV23LoginTmpTokenState});
						while ( (pr_default.getStatus(1) != 101) )
						{
							A1113LoginTmpTokenState = P00FA3_A1113LoginTmpTokenState[0];
							/* Using cursor P00FA4 */
							pr_default.execute(2, new Object[] {A1113LoginTmpTokenState});
							pr_default.close(2);
							pr_default.SmartCacheProvider.SetUpdated("LoginTmp");
							AV16Error = new SdtErrorSDT(context);
							AV16Error.gxTpr_Code = 532;
							AV16Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)AV16Error.gxTpr_Code);
							AV8Errors.Add(AV16Error, 0);
							if (true) break;
						}
						pr_default.close(1);
					}
					else
					{
						context.Gx_err = 0;
						Gx_emsg = "";
					}
					/* End Insert */
					context.CommitDataStores( "gamstategamremoteapi",pr_default);
					// The time of the last cleanup run is kept in the GAM cache under this key.
					AV25GAMCacheKey = "LastRunDemon";
					GXt_char1 = AV26GAMCacheValue;
					new gamgetcache(context ).execute( AV19CacheRepository, "com.genexus.gam.general", AV28GAMCacheAdditionalName, ref  AV25GAMCacheKey, out  AV24Cache, out  GXt_char1) ;
					AV26GAMCacheValue = GXt_char1;
					// Parses the cached text into a datetime so it can be compared with the
					// current time.
					AV22LastRunDemon = context.localUtil.CToT( AV26GAMCacheValue, 6);
					// TAdd adds seconds, so 3600 means the cleanup is started at most once per
					// hour; the new time is cached before the cleanup is submitted.
					if ( AV12Now > DateTimeUtil.TAdd( AV22LastRunDemon, 3600) )
					{
						AV26GAMCacheValue = context.localUtil.TToC( AV12Now, 8, 5, (short)(StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0 ? 1 : 0), 1, "/", ":", " ");
						new gamsetcache(context ).execute( AV19CacheRepository, ref  AV24Cache, AV25GAMCacheKey, AV26GAMCacheValue) ;
						// executeSubmit starts the cleanup procedure through its submit path, not
						// through a direct execute call.
						new gamlogintmpdemon(context ).executeSubmit( ) ;
					}
				}
				else if ( StringUtil.StrCmp(AV11WSMode, "get") == 0 )
				{
					/*
						SELECT RECORD FROM TABLE LoginTmp

					*/
					AV32GXLvl37 = 0;
					/* Using cursor P00FA5 */
					pr_default.execute(3, new Object[] {AV23LoginTmpTokenState});
					// Cursor 1 of this branch (index 3) reads at most one row; AV32GXLvl37 records
					// whether it was found.
					while ( (pr_default.getStatus(3) != 101) )
					{
						A1113LoginTmpTokenState = P00FA5_A1113LoginTmpTokenState[0];
						A1120LoginTmpDateTime = P00FA5_A1120LoginTmpDateTime[0];
						A1121LoginTmpData = P00FA5_A1121LoginTmpData[0];
						AV32GXLvl37 = 1;
						AV15LoginTmpDateTime = A1120LoginTmpDateTime;
						AV14LoginTmpData = A1121LoginTmpData;
						if (true) break;
					}
					pr_default.close(3);
					// No row for the key gives error 530, and the later checks are skipped because
					// the error list is no longer empty.
					if ( AV32GXLvl37 == 0 )
					{
						AV16Error = new SdtErrorSDT(context);
						AV16Error.gxTpr_Code = 530;
						AV16Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)AV16Error.gxTpr_Code);
						AV8Errors.Add(AV16Error, 0);
					}
					/* End Select */
					if ( AV8Errors.Count == 0 )
					{
						// Keeps the state the caller sent, because the next line replaces the
						// whole SDT with the stored JSON.
						AV30RecibedState = AV29LoginTmpRemotePar.gxTpr_State;
						// On success the caller's ref parameter therefore returns the data saved
						// by the earlier "set".
						AV29LoginTmpRemotePar.FromJSonString(AV14LoginTmpData, null);
						// The state inside the stored JSON must equal the state received; a row
						// reached through a truncated key with a different full state fails here.
						if ( StringUtil.StrCmp(AV30RecibedState, AV29LoginTmpRemotePar.gxTpr_State) == 0 )
						{
							// A timeout of 0 is replaced by 15 minutes, and this value is written
							// into the repository object.
							if ( 0 == AV19CacheRepository.gxTpr_Timeouttofinishoauthauthenticationusingidp )
							{
								AV19CacheRepository.gxTpr_Timeouttofinishoauthauthenticationusingidp = 15;
							}
							// The timeout is in minutes and TAdd takes seconds: with 15, a row
							// stored at 10:00:00 expires after 10:15:00, and a later "get" returns
							// error 533.
							if ( AV12Now > DateTimeUtil.TAdd( AV15LoginTmpDateTime, 60*(AV19CacheRepository.gxTpr_Timeouttofinishoauthauthenticationusingidp)) )
							{
								AV16Error = new SdtErrorSDT(context);
								AV16Error.gxTpr_Code = 533;
								AV16Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)AV16Error.gxTpr_Code);
								AV8Errors.Add(AV16Error, 0);
							}
						}
						else
						{
							// Error 532 means the state mismatch.
							AV16Error = new SdtErrorSDT(context);
							AV16Error.gxTpr_Code = 532;
							AV16Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)AV16Error.gxTpr_Code);
							AV8Errors.Add(AV16Error, 0);
						}
					}
				}
				else if ( StringUtil.StrCmp(AV11WSMode, "rem") == 0 )
				{
					/*
						DELETE RECORD ON TABLE LoginTmp

					*/
					/* Using cursor P00FA6 */
					pr_default.execute(4, new Object[] {AV23LoginTmpTokenState});
					// "rem" removes the row by key through cursor 4 and commits; no error is added
					// when no row matches, because the cursor status is not checked.
					pr_default.close(4);
					pr_default.SmartCacheProvider.SetUpdated("LoginTmp");
					/* End Delete */
					context.CommitDataStores( "gamstategamremoteapi",pr_default);
				}
			}
			// Runs on every path, including blank state and unknown mode.
			cleanup();
		}

		/// <summary>
		/// Closes the cursors, closes the connections only for a standalone run, then ends through
		/// ExitApp.
		/// </summary>
		public override void cleanup( )
		{
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		/// <summary>
		/// Resets every working field and binds the result buffers that cursors 1 and 3 fill.
		/// </summary>
		public override void initialize( )
		{
			AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV12Now = (DateTime)(DateTime.MinValue);
			AV23LoginTmpTokenState = "";
			A1113LoginTmpTokenState = "";
			A1120LoginTmpDateTime = (DateTime)(DateTime.MinValue);
			A1121LoginTmpData = "";
			Gx_emsg = "";
			P00FA3_A1113LoginTmpTokenState = new string[] {""} ;
			AV16Error = new SdtErrorSDT(context);
			AV25GAMCacheKey = "";
			AV26GAMCacheValue = "";
			GXt_char1 = "";
			AV28GAMCacheAdditionalName = "";
			AV24Cache = new GeneXus.Utils.CacheAPI();
			AV22LastRunDemon = (DateTime)(DateTime.MinValue);
			P00FA5_A1113LoginTmpTokenState = new string[] {""} ;
			P00FA5_A1120LoginTmpDateTime = new DateTime[] {DateTime.MinValue} ;
			P00FA5_A1121LoginTmpData = new string[] {""} ;
			AV15LoginTmpDateTime = (DateTime)(DateTime.MinValue);
			AV14LoginTmpData = "";
			AV30RecibedState = "";
			pr_gam = new DataStoreProvider(context, new gamstategamremoteapi__gam(),
			   new Object[][]{
			   }
			);
			// The Object[] entries line up with the cursor indexes in
			// gamstategamremoteapi__default: index 1 receives the locked key and index 3 receives
			// key, time and data; the empty entries belong to the insert and delete cursors.
			pr_default = new DataStoreProvider(context, new gamstategamremoteapi__default(),
			   new Object[][]{
				   new Object[]{
				   }
				   , new Object[]{
				   P00FA3_A1113LoginTmpTokenState
				   }
				   , new Object[]{
				   }
				   , new Object[]{
				   P00FA5_A1113LoginTmpTokenState, P00FA5_A1120LoginTmpDateTime, P00FA5_A1121LoginTmpData
				   }
				   , new Object[]{
				   }
			   }
			);
		}

		/// <summary>
		/// Found flag for the "get" read: 0 means no row matched the key.
		/// </summary>
		private short AV32GXLvl37 ;
		private int GX_INS192 ;
		private string AV11WSMode ;
		private string AV23LoginTmpTokenState ;
		private string A1113LoginTmpTokenState ;
		private string Gx_emsg ;
		private string AV25GAMCacheKey ;
		private string GXt_char1 ;
		private DateTime AV12Now ;
		private DateTime A1120LoginTmpDateTime ;
		private DateTime AV22LastRunDemon ;
		private DateTime AV15LoginTmpDateTime ;
		private string A1121LoginTmpData ;
		private string AV26GAMCacheValue ;
		private string AV28GAMCacheAdditionalName ;
		private string AV14LoginTmpData ;
		private string AV30RecibedState ;
		private CacheAPI AV24Cache ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtCacheRepository AV19CacheRepository ;
		private SdtLoginTmpRemoteParSDT AV29LoginTmpRemotePar ;
		private SdtLoginTmpRemoteParSDT aP2_LoginTmpRemotePar ;
		private GXBaseCollection<SdtErrorSDT> AV8Errors ;
		private IDataStoreProvider pr_default ;
		private string[] P00FA3_A1113LoginTmpTokenState ;
		private SdtErrorSDT AV16Error ;
		private string[] P00FA5_A1113LoginTmpTokenState ;
		private DateTime[] P00FA5_A1120LoginTmpDateTime ;
		private string[] P00FA5_A1121LoginTmpData ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
		private IDataStoreProvider pr_gam ;
	}

	/// <summary>
	/// Helper for the GAM store used by pr_gam; it defines no cursors.
	/// </summary>
	public class gamstategamremoteapi__gam : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// def is static, so the cursor definitions are built once and shared by every
			// instance.
			if ( ! ( def == null ) )
			{
				return ;
			}
			def= new CursorDef[] {
			};

		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}
		void IDataStoreHelper.setParameters( int cursor ,
											 IFieldSetter stmt ,
											 Object[] parms )
		{
			base.setParameters(cursor, stmt, parms);
		}
	}

	/// <summary>
	/// Helper for pr_default; the order of getCursors and def gives the indexes used in
	/// ExecutePrivate: 0 insert, 1 locking select, 2 delete, 3 read, 4 delete.
	/// </summary>
	public class gamstategamremoteapi__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new UpdateCursor(def[0])
			,new ForEachCursor(def[1])
			,new UpdateCursor(def[2])
			,new ForEachCursor(def[3])
			,new UpdateCursor(def[4])
			 };
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( ! ( def == null ) )
			{
				return ;
			}
			Object[] prmP00FA2;
			// Each key parameter is NChar(60), which is why the key is capped at 60 characters
			// before binding.
			prmP00FA2 = new Object[] {
			new ParDef("LoginTmpTokenState",GXType.NChar,60,0){ChkEmpty=true} ,
			new ParDef("LoginTmpDateTime",GXType.DateTime,10,5) ,
			new ParDef("LoginTmpData",GXType.NVarChar,2000,0){ChkEmpty=true}
			};
			Object[] prmP00FA3;
			prmP00FA3 = new Object[] {
			new ParDef("AV23LoginTmpTokenState",GXType.NChar,60,0){ChkEmpty=true}
			};
			Object[] prmP00FA4;
			prmP00FA4 = new Object[] {
			new ParDef("LoginTmpTokenState",GXType.NChar,60,0){ChkEmpty=true}
			};
			Object[] prmP00FA5;
			prmP00FA5 = new Object[] {
			new ParDef("AV23LoginTmpTokenState",GXType.NChar,60,0){ChkEmpty=true}
			};
			Object[] prmP00FA6;
			prmP00FA6 = new Object[] {
			new ParDef("AV23LoginTmpTokenState",GXType.NChar,60,0){ChkEmpty=true}
			};
			// Reordering these entries changes which SQL each pr_default.execute index runs.
			def= new CursorDef[] {
				new CursorDef("P00FA2", "INSERT INTO LoginTmp(LoginTmpTokenState, LoginTmpDateTime, LoginTmpData) VALUES(:LoginTmpTokenState, :LoginTmpDateTime, :LoginTmpData)", GxErrorMask.GX_NOMASK,prmP00FA2)
				,new CursorDef("P00FA3", "SELECT LoginTmpTokenState FROM LoginTmp WHERE LoginTmpTokenState = :AV23LoginTmpTokenState ORDER BY LoginTmpTokenState  FOR UPDATE OF LoginTmpDateTime NOWAIT", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,false, this,prmP00FA3,1, GxCacheFrequency.OFF ,true,true )
				,new CursorDef("P00FA4", "DELETE FROM LoginTmp  WHERE LoginTmpTokenState = :LoginTmpTokenState", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00FA4)
				,new CursorDef("P00FA5", "SELECT LoginTmpTokenState, LoginTmpDateTime, LoginTmpData FROM LoginTmp WHERE LoginTmpTokenState = :AV23LoginTmpTokenState ORDER BY LoginTmpTokenState ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,false, this,prmP00FA5,1, GxCacheFrequency.OFF ,false,true )
				,new CursorDef("P00FA6", "DELETE FROM LoginTmp  WHERE LoginTmpTokenState = :AV23LoginTmpTokenState", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00FA6)
			};
		}

		/// <summary>
		/// Copies one fetched row into the buffers bound in initialize; only the two SELECT cursors
		/// return data.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					case 1 :
						((string[]) buf[0])[0] = rslt.getString(1, 60);
						return;
					case 3 :
						((string[]) buf[0])[0] = rslt.getString(1, 60);
						((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2);
						((string[]) buf[2])[0] = rslt.getVarchar(3);
						return;
			}
		}

		public override string getDataStoreName( )
		{
			// Although the helper is pr_default's, it reports the same "GAM" data store name as
			// the other helper.
			return "GAM";
		}
		void IDataStoreHelper.setParameters( int cursor ,
											 IFieldSetter stmt ,
											 Object[] parms )
		{
			base.setParameters(cursor, stmt, parms);
		}
	}

	/// <summary>
	/// Reports 1 when GX_GAM_LOG_LEVEL is set to any non-blank value, otherwise 0.
	/// </summary>
	public class getenvironmentloglevel : GXProcedure
	{
		public getenvironmentloglevel( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public getenvironmentloglevel( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out short aP0_EnvironmentLogLevel )
		{
			// The result starts at 0, so an unset variable yields 0.
			this.AV9EnvironmentLogLevel = 0 ;
			initialize();
			ExecutePrivate();
			aP0_EnvironmentLogLevel=this.AV9EnvironmentLogLevel;
		}

		public short executeUdp( )
		{
			execute(out aP0_EnvironmentLogLevel);
			return AV9EnvironmentLogLevel ;
		}

		public void executeSubmit( out short aP0_EnvironmentLogLevel )
		{
			this.AV9EnvironmentLogLevel = 0 ;
			SubmitImpl();
			aP0_EnvironmentLogLevel=this.AV9EnvironmentLogLevel;
		}

		protected override void ExecutePrivate( )
		{
			AV8EnvironmentLogLevelString = new GeneXus.Core.genexus.common.SdtRuntime(context).getenvironmentvariable("GX_GAM_LOG_LEVEL");
			// Only the presence of a value counts: a variable set to "0" still yields 1.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8EnvironmentLogLevelString)) )
			{
				AV9EnvironmentLogLevel = 1;
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV8EnvironmentLogLevelString = "";
		}

		private short AV9EnvironmentLogLevel ;
		private string AV8EnvironmentLogLevelString ;
		private short aP0_EnvironmentLogLevel ;
	}

	/// <summary>
	/// Chooses the single-logout URL of an application that fits a given session URL, with optional
	/// trace output.
	/// </summary>
	public class gamremotlogoutdetectappslourl : GXProcedure
	{
		public gamremotlogoutdetectappslourl( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamremotlogoutdetectappslourl( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// The result starts empty and stays empty when no candidate matches.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 SdtApplicationSDT aP1_Application ,
							 string aP2_SesURL ,
							 out string aP3_AppCliSLOURL )
		{
			this.AV11CacheRepository = aP0_CacheRepository;
			this.AV9Application = aP1_Application;
			this.AV18SesURL = aP2_SesURL;
			this.AV8AppCliSLOURL = "" ;
			initialize();
			ExecutePrivate();
			aP3_AppCliSLOURL=this.AV8AppCliSLOURL;
		}

		public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
								   SdtApplicationSDT aP1_Application ,
								   string aP2_SesURL )
		{
			execute(aP0_CacheRepository, aP1_Application, aP2_SesURL, out aP3_AppCliSLOURL);
			return AV8AppCliSLOURL ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   SdtApplicationSDT aP1_Application ,
								   string aP2_SesURL ,
								   out string aP3_AppCliSLOURL )
		{
			this.AV11CacheRepository = aP0_CacheRepository;
			this.AV9Application = aP1_Application;
			this.AV18SesURL = aP2_SesURL;
			this.AV8AppCliSLOURL = "" ;
			SubmitImpl();
			aP3_AppCliSLOURL=this.AV8AppCliSLOURL;
		}

		protected override void ExecutePrivate( )
		{
			// Trace lines are written only when the repository enables tracing.
			if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMRemotLogoutDetectAppSLOURL ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:" + StringUtil.Str( (decimal)(AV11CacheRepository.gxTpr_Id), 9, 0));
				context.StatusMessage( "GAMTrace-Parm2:" + AV9Application.gxTpr_Clientsinglelogoutcustomurlsslo);
				context.StatusMessage( "GAMTrace-Parm3:" + AV18SesURL);
			}
			AV22ValidURLList = StringUtil.Trim( AV9Application.gxTpr_Clientsinglelogoutcustomurlsslo);
			// Splits the configured list on ";"; a list with one entry is returned as it is.
			AV10aURL = GxRegex.Split(AV22ValidURLList,";");
			if ( AV10aURL.Count > 1 )
			{
				AV17SessionURL = StringUtil.Lower( AV18SesURL);
				AV19start = (short)(StringUtil.StringSearch( AV17SessionURL, "//", 1));
				if ( AV19start > 0 )
				{
					AV19start = (short)(AV19start+2);
				}
				AV15PartialURL = StringUtil.Substring( AV17SessionURL, AV19start, -1);
				// end starts at the last "/" of the lowercased session URL and moves left through
				// each earlier "/" while it stays past the scheme.
				AV13end = StringUtil.StringSearchRev( AV17SessionURL, "/", -1) ;
				AV12count = 0;
				while ( AV13end > AV19start )
				{
					AV12count = (short)(AV12count+1);
					AV15PartialURL = StringUtil.Substring( AV17SessionURL, 1, AV13end);
					AV14i = 1;
					while ( AV14i <= AV10aURL.Count )
					{
						AV21ValidURL = StringUtil.Trim( StringUtil.Lower( ((string)(AV10aURL.Item(AV14i)))));
						// Each candidate is cut at its first "/" found from position end onward,
						// or kept whole when there is none, and then compared with the session
						// prefix.
						AV16pos = (short)(StringUtil.StringSearch( AV21ValidURL, "/", AV13end));
						if ( AV16pos == 0 )
						{
							AV16pos = (short)(StringUtil.Len( AV21ValidURL));
						}
						AV21ValidURL = StringUtil.Substring( AV21ValidURL, 1, AV16pos);
						if ( StringUtil.StrCmp(StringUtil.Trim( AV21ValidURL), StringUtil.Trim( AV15PartialURL)) == 0 )
						{
							// Returns the list entry as split, not the lowercased and cut copy;
							// setting end to 0 stops the outer loop.
							AV8AppCliSLOURL = ((string)(AV10aURL.Item(AV14i)));
							AV13end = 0;
							if (true) break;
						}
						AV14i = (short)(AV14i+1);
					}
					// Drops the last "/" and searches for the previous one, so each pass tries a
					// shorter prefix.
					AV15PartialURL = StringUtil.Substring( AV17SessionURL, 1, AV13end-1);
					AV13end = StringUtil.StringSearchRev( AV15PartialURL, "/", AV13end) ;
					// At most 20 prefixes are tried.
					if ( AV12count == 20 )
					{
						if (true) break;
					}
				}
			}
			else
			{
				// With one entry, that trimmed entry is returned without checking it against the
				// session URL.
				AV8AppCliSLOURL = StringUtil.Trim( AV9Application.gxTpr_Clientsinglelogoutcustomurlsslo);
			}
			// An empty result is reported as a status message naming the client id and session
			// URL, and the empty string is returned.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8AppCliSLOURL)) )
			{
				AV20Text = StringUtil.Format( "Error when application (%1) validates SLO custom URL (%2)", AV9Application.gxTpr_Clientid, StringUtil.Trim( AV18SesURL), "", "", "", "", "", "", "");
				context.StatusMessage( AV20Text);
			}
			if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&AppCliSLOURL:" + AV8AppCliSLOURL);
				context.StatusMessage( "GAMTrace-==++-GAMRemotLogoutDetectAppSLOURL ====== END !!!");
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV8AppCliSLOURL = "";
			AV22ValidURLList = "";
			AV10aURL = new GxSimpleCollection<string>();
			AV17SessionURL = "";
			AV15PartialURL = "";
			AV21ValidURL = "";
			AV20Text = "";
		}

		private short AV19start ;
		private short AV12count ;
		private short AV16pos ;
		private int AV13end ;
		private int AV14i ;
		private string AV22ValidURLList ;
		private string AV18SesURL ;
		private string AV8AppCliSLOURL ;
		private string AV17SessionURL ;
		private string AV15PartialURL ;
		private string AV21ValidURL ;
		private string AV20Text ;
		private SdtCacheRepository AV11CacheRepository ;
		private SdtApplicationSDT AV9Application ;
		private GxSimpleCollection<string> AV10aURL ;
		private string aP3_AppCliSLOURL ;
	}

}
