/*
 * Keeps short-lived login data in the LoginTmp table under a key made of a state and a child name
 * joined by a hyphen. The execute entry points copy the parameters into fields, initialize builds
 * the data-store provider and its result buffers, and executePrivate acts on the mode. "set"
 * inserts a row, while "get" and "rem" read the first matching row into the string and then delete
 * every row with that key. Problems are gathered into an error collection that is handed back to
 * the caller, and trace messages are written when the repository's tracing flag is positive.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Programs.genexussecuritycommon;
using System;
using System.Data.SqlClient;
namespace GeneXus.Security.API
{
	public class gamlogintmpapichild : GXProcedure
	{
		IGxDataStore dsGAM;
		IGxDataStore dsDefault;

		/// <summary>
		/// Builds its own context and loads the data stores; IsMain is true, so cleanup closes the
		/// connections afterwards.
		/// </summary>
		public gamlogintmpapichild( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			this.context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Uses the caller's context with IsMain false, so cleanup leaves the shared connections
		/// open for the caller.
		/// </summary>
		public gamlogintmpapichild(IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Runs synchronously. aP4_String is the data to store for "set"; after "get" or "rem" it
		/// holds the stored data when a row was found, and otherwise it comes back unchanged.
		/// </summary>
		public void execute( string aP0_WSMode ,
							 SdtCacheRepository aP1_CacheRepository ,
							 string aP2_State ,
							 string aP3_ChildName ,
							 ref string aP4_String ,
							 out GXBaseCollection<SdtErrorSDT> aP5_Errors )
		{
			this.AV20WSMode = aP0_WSMode;
			this.AV10CacheRepository = aP1_CacheRepository;
			this.AV22State = aP2_State;
			this.AV21ChildName = aP3_ChildName;
			this.AV18String = aP4_String;
			this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			executePrivate();
			aP4_String=this.AV18String;
			aP5_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Wraps execute and returns the error collection instead of using an out parameter; the
		/// out target is the private field of the same name.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_WSMode ,
														 SdtCacheRepository aP1_CacheRepository ,
														 string aP2_State ,
														 string aP3_ChildName ,
														 ref string aP4_String )
		{
			execute(aP0_WSMode, aP1_CacheRepository, aP2_State, aP3_ChildName, ref aP4_String, out aP5_Errors);
			return AV12Errors ;
		}

		/// <summary>
		/// Copies the inputs into a new instance with its own context and hands it to Submit to run
		/// there.
		/// </summary>
		public void executeSubmit( string aP0_WSMode ,
								   SdtCacheRepository aP1_CacheRepository ,
								   string aP2_State ,
								   string aP3_ChildName ,
								   ref string aP4_String ,
								   out GXBaseCollection<SdtErrorSDT> aP5_Errors )
		{
			gamlogintmpapichild objgamlogintmpapichild;
			objgamlogintmpapichild = new gamlogintmpapichild();
			objgamlogintmpapichild.AV20WSMode = aP0_WSMode;
			objgamlogintmpapichild.AV10CacheRepository = aP1_CacheRepository;
			objgamlogintmpapichild.AV22State = aP2_State;
			objgamlogintmpapichild.AV21ChildName = aP3_ChildName;
			objgamlogintmpapichild.AV18String = aP4_String;
			objgamlogintmpapichild.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// Gives the new instance's context the submit configuration taken from the calling
			// context.
			objgamlogintmpapichild.context.SetSubmitInitialConfig(context);
			objgamlogintmpapichild.initialize();
			Submit( executePrivateCatch,objgamlogintmpapichild);
			aP4_String=this.AV18String;
			aP5_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Logs the exception to the event log and rethrows it, so the failure still reaches
		/// whoever runs the submitted work.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamlogintmpapichild)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMLoginTmpAPIChild ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:" + AV20WSMode);
				context.StatusMessage( "GAMTrace-Parm2:" + AV10CacheRepository.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm3:" + AV22State);
				context.StatusMessage( "GAMTrace-Parm4:" + AV21ChildName);
				context.StatusMessage( "GAMTrace-Parm5:" + AV18String);
			}
			AV17Now = DateTimeUtil.Now( context);
			// Both parts are trimmed before joining, so State " abc " and ChildName "x" give the
			// key "abc-x".
			AV24ChildState = StringUtil.Trim( AV22State) + "-" + StringUtil.Trim( AV21ChildName);
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMLoginTmpAPIChild &ChildState:" + AV24ChildState);
			}
			// Modes must match exactly and are case-sensitive; any other mode only traces and runs
			// cleanup.
			if ( StringUtil.StrCmp(AV20WSMode, "set") == 0 )
			{
				// A blank State skips the database work and adds no error.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV22State)) )
				{
					A1113LoginTmpTokenState = AV24ChildState;
					A1120LoginTmpDateTime = DateTimeUtil.Now( context);
					A1121LoginTmpData = AV18String;
					/* Using cursor P00KJ2 */
					pr_default.execute(0, new Object[] {A1113LoginTmpTokenState, A1120LoginTmpDateTime, A1121LoginTmpData});
					pr_default.close(0);
					// Tells the smart cache provider that LoginTmp changed, so cached reads of
					// that table are not reused.
					pr_default.SmartCacheProvider.SetUpdated("LoginTmp") ;
					// A status of 1 from the insert is treated as a failed write and reported as
					// error code 122.
					if ( (pr_default.getStatus(0) == 1) )
					{
						context.Gx_err = 1;
						Gx_emsg = context.GetMessage( "GXM_noupdate", "");
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 122;
						AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
						AV12Errors.Add(AV11Error, 0);
					}
					else
					{
						context.Gx_err = 0;
						Gx_emsg = "";
					}
					// Commits only when no error was recorded; cleanup still commits on every
					// path.
					if ( AV12Errors.Count == 0 )
					{
						context.CommitDataStores("gamlogintmpapichild", pr_default);
						if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-GAMLoginTmpAPIChild Commit");
						}
					}
				}
			}
			else if ( ( StringUtil.StrCmp(AV20WSMode, "rem") == 0 ) || ( StringUtil.StrCmp(AV20WSMode, "get") == 0 ) )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV22State)) )
				{
					// Set to 1 when a row is found, so that a missing key can be reported after
					// the loop.
					AV25GXLvl38 = 0;
					/* Using cursor P00KJ3 */
					pr_default.execute(1, new Object[] {AV24ChildState});
					// Status 101 means no more rows; the loop breaks after the first row, so only
					// one match is read.
					while ( (pr_default.getStatus(1) != 101) )
					{
						A1113LoginTmpTokenState = P00KJ3_A1113LoginTmpTokenState[0];
						A1121LoginTmpData = P00KJ3_A1121LoginTmpData[0];
						AV25GXLvl38 = 1;
						AV18String = A1121LoginTmpData;
						/* Exiting from a For First loop. */
						if (true) break;
					}
					pr_default.close(1);
					// A missing key adds error 13, but the delete below still runs.
					if ( AV25GXLvl38 == 0 )
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 13;
						AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
						AV12Errors.Add(AV11Error, 0);
					}
					/* Using cursor P00KJ4 */
					pr_default.execute(2, new Object[] {AV24ChildState});
					pr_default.close(2);
					pr_default.SmartCacheProvider.SetUpdated("LoginTmp") ;
				}
			}

			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMLoginTmpAPIChild - &Errors:" + AV12Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==+++GAMLoginTmpAPIChild - &String:" + AV18String);
				context.StatusMessage( "GAMTrace-==++-GAMLoginTmpAPIChild ====== END !!!");
			}
			cleanup();
		}

		/// <summary>
		/// Commits pending work, including the delete done on the "get" and "rem" paths, before the
		/// connections are closed.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores("gamlogintmpapichild",pr_default);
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
		/// Resets the working fields. The one-element arrays are the buffers that getResults fills
		/// for cursor 1, and each inner array of the provider lines up by position with cursors 0,
		/// 1 and 2.
		/// </summary>
		public override void initialize( )
		{
			AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV17Now = (DateTime)(DateTime.MinValue);
			AV24ChildState = "";
			A1113LoginTmpTokenState = "";
			A1120LoginTmpDateTime = (DateTime)(DateTime.MinValue);
			A1121LoginTmpData = "";
			Gx_emsg = "";
			AV11Error = new SdtErrorSDT(context);
			scmdbuf = "";
			P00KJ3_A1113LoginTmpTokenState = new String[] {""} ;
			P00KJ3_A1121LoginTmpData = new String[] {""} ;
			// The GAM provider is built with no cursors and is not used by executePrivate.
			pr_gam = new DataStoreProvider(context, new gamlogintmpapichild__gam(), new Object[][]{
			});
			pr_default = new DataStoreProvider(context, new gamlogintmpapichild__default(),
				new Object[][]{
					new Object[]{
					}
					, new Object[] {
					P00KJ3_A1113LoginTmpTokenState, P00KJ3_A1121LoginTmpData
					}
					, new Object[] {
					}
				}
			);
		}

		/// <summary>
		/// Found flag for the lookup: 0 means no row, 1 means a row was read.
		/// </summary>
		private short AV25GXLvl38 ;
		private int GX_INS192 ;
		private String AV20WSMode ;
		private String AV22State ;
		private String AV21ChildName ;
		private String AV18String ;
		private String AV24ChildState ;
		private String A1113LoginTmpTokenState ;
		private String Gx_emsg ;
		private String scmdbuf ;
		private DateTime AV17Now ;
		private DateTime A1120LoginTmpDateTime ;
		private String A1121LoginTmpData ;
		private String aP4_String ;
		private IDataStoreProvider pr_gam ;
		private IDataStoreProvider pr_default ;
		private String[] P00KJ3_A1113LoginTmpTokenState ;
		private String[] P00KJ3_A1121LoginTmpData ;
		private GXBaseCollection<SdtErrorSDT> aP5_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV12Errors ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtErrorSDT AV11Error ;
	}

	public class gamlogintmpapichild__gam : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[0] ;
		}

		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def= new CursorDef[0];
			}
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

	}

	/// <summary>
	/// Defines the three statements used through pr_default. Their positions must match the indexes
	/// passed to execute: 0 is the insert, 1 the select and 2 the delete.
	/// </summary>
	public class gamlogintmpapichild__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[3 ] { new UpdateCursor(def[0])
			,new ForEachCursor(def[1])
			,new UpdateCursor(def[2])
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
				 Object[] prmP00KJ2;
				 // Parameter order must match the values passed for cursor 0. The key is
				 // fixed-length text of up to 60 characters and the data is text of up to 4000
				 // characters.
				 prmP00KJ2 = new Object[] {
				new ParDef("@LoginTmpTokenState",GXType.NChar,60,0) ,
				new ParDef("@LoginTmpDateTime",GXType.DateTime,10,5) ,
				new ParDef("@LoginTmpData",GXType.NVarChar,4000,0)
				};
				Object[] prmP00KJ3;
				prmP00KJ3 = new Object[] {
				new ParDef("@AV24ChildState",GXType.NChar,60,0)
				};
				Object[] prmP00KJ4;
				prmP00KJ4 = new Object[] {
				new ParDef("@AV24ChildState",GXType.NChar,60,0)
				};
				def= new CursorDef[] {
					new CursorDef("P00KJ2", "INSERT INTO gam.[LoginTmp]([LoginTmpTokenState], [LoginTmpDateTime], [LoginTmpData]) VALUES(@LoginTmpTokenState, @LoginTmpDateTime, @LoginTmpData)", GxErrorMask.GX_NOMASK, prmP00KJ2)
					,new CursorDef("P00KJ3", "SELECT [LoginTmpTokenState], [LoginTmpData] FROM gam.[LoginTmp] WITH (NOLOCK) WHERE [LoginTmpTokenState] = @AV24ChildState ORDER BY [LoginTmpTokenState] ",false, GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00KJ3,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00KJ4", "DELETE FROM gam.[LoginTmp]  WHERE [LoginTmpTokenState] = @AV24ChildState", GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, prmP00KJ4)
				};
			}
		}

		/// <summary>
		/// Only cursor 1 returns rows. Column 1 is read as fixed-length 60-character text and
		/// column 2 as varchar, each into the first element of its buffer.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					case 1 :
						((String[]) buf[0])[0] = rslt.getString(1, 60);
						((String[]) buf[1])[0] = rslt.getVarchar(2);
						return;
			}
		}

		/// <summary>
		/// This helper also reports the "GAM" store, so its statements run against the same store
		/// as the other helper.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
