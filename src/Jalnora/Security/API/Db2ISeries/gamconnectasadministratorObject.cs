/*
 * Signs a user in against one fixed repository and reports whether that user is linked to it.
 * execute stores the inputs. initialize builds the cursor buffers and the data store provider.
 * executePrivate then loads the repository cache, reads the repository's GAMLocal authentication
 * type name, runs a login with it, and looks up a UserRepository row for the signed-in user's GUID
 * in that repository. Each stage stops as soon as the error collection it gets back is non-empty,
 * and isOK becomes true only when that last row exists. The helper class holds the two SQL cursors
 * on the GAM data store and maps their parameters and columns to the shared buffers.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using IBM.Data.DB2.iSeries;
namespace Jalnora.Security.API.Db2ISeries {
			public class gamconnectasadministrator : GXProcedure
			{
				/// <summary>
				/// Standalone use: creates its own context, loads the data stores and sets IsMain,
				/// so cleanup closes the connections this instance opened.
				/// </summary>
				public gamconnectasadministrator( )
				{
					context = new GxContext( ) ;
               DataStoreUtil.LoadDataStores(context);
					dsGAM = this.context.GetDataStore("GAM");
					dsDefault = this.context.GetDataStore("Default");
					IsMain = true;
					context.SetDefaultTheme("Modern");
				}

				/// <summary>
				/// Nested use: shares the caller's context and leaves IsMain false, so cleanup
				/// leaves the caller's connections open.
				/// </summary>
				public gamconnectasadministrator( IGxContext context )
				{
					this.context = context;
					IsMain = false;
					dsGAM = this.context.GetDataStore("GAM");
					dsDefault = this.context.GetDataStore("Default");
				}

				public  void release( )
				{
				}

				/// <summary>
				/// isOK starts false and the error collection is recreated on each call. initialize
				/// must run before executePrivate because it creates the provider and the buffers
				/// the cursors write into.
				/// </summary>
				public void execute( string aP0_UserName ,
						     string aP1_UserPassword ,
						     out bool aP2_isOK ,
						     out IGxCollection aP3_Errors )
				{
					this.AV19UserName = aP0_UserName;
					this.AV20UserPassword = aP1_UserPassword;
					this.AV13isOK = false ;
					this.AV12Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
					initialize();
					executePrivate();
					aP2_isOK=this.AV13isOK;
					aP3_Errors=this.AV12Errors;
				}

				/// <summary>
				/// Hands the errors back as the return value; the aP3_Errors field only serves as
				/// the out target of the inner call.
				/// </summary>
				public IGxCollection executeUdp( string aP0_UserName ,
														 string aP1_UserPassword ,
														 out bool aP2_isOK )
				{
					execute(aP0_UserName, aP1_UserPassword, out aP2_isOK, out aP3_Errors);
					return AV12Errors ;
				}

				/// <summary>
				/// Runs the work in a separate instance whose context takes the caller's submit
				/// configuration, queued on the thread pool. The call returns right after queuing
				/// and sets its outs from this instance's own fields.
				/// </summary>
				public void executeSubmit( string aP0_UserName ,
							   string aP1_UserPassword ,
							   out bool aP2_isOK ,
							   out IGxCollection aP3_Errors )
				{
					gamconnectasadministrator objgamconnectasadministrator;
					objgamconnectasadministrator = new gamconnectasadministrator();
					objgamconnectasadministrator.AV19UserName = aP0_UserName;
					objgamconnectasadministrator.AV20UserPassword = aP1_UserPassword;
					objgamconnectasadministrator.AV13isOK = false ;
					objgamconnectasadministrator.AV12Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
					objgamconnectasadministrator.context.SetSubmitInitialConfig(context);
					objgamconnectasadministrator.initialize();
					ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamconnectasadministrator);
					aP2_isOK=this.AV13isOK;
					aP3_Errors=this.AV12Errors;
				}

				/// <summary>
				/// Worker-thread body: writes any exception to the event log and rethrows it.
				/// </summary>
				private void executePrivateCatch( object stateInfo )
				{
					try
					{
						((gamconnectasadministrator)stateInfo).executePrivate();
					}
					catch ( Exception e )
					{
						GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
						throw;
					}
				}

				void executePrivate( )
				{
					AV13isOK = false;
					// Hard-coded GUID of the repository this procedure loads and signs into.
					AV8AdminRepGUID = "92b783a2-2a50-4261-8ba7-684fb780967d";
					// The out arguments replace both the cache object and the error collection, so
					// the Count check sees only this call's errors. A non-empty result ends the
					// run through cleanup with isOK still false.
					new gamloadrepositorycache(context ).execute(  AV8AdminRepGUID, out  AV9CacheRepository, out  AV12Errors) ;
					if ( AV12Errors.Count > 0 )
					{
						this.cleanup();
						if (true) return;
					}
					// Set to 1 only if cursor 0 yields a row; it decides the fallback below.
					AV25GXLvl12 = 0;
					/* Using cursor P00CN2 */
					pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Id});
					// Reads at most one row: status 101 ends the loop, and the break after the
					// first row makes it a first-row lookup, in line with the FETCH FIRST 1 ROWS
					// in the SQL.
					while ( (pr_default.getStatus(0) != 101) )
					{
						A340AutTypeType = P00CN2_A340AutTypeType[0];
						A1RepId = P00CN2_A1RepId[0];
						A344AutTypeName = P00CN2_A344AutTypeName[0];
						AV25GXLvl12 = 1;
						AV18UserAutType = A344AutTypeName;
						/* Exiting from a For First loop. */
						if (true) break;
					}
					pr_default.close(0);
					// When the repository has no GAMLocal type, the login below gets an empty
					// authentication type name.
					if ( AV25GXLvl12 == 0 )
					{
						AV18UserAutType = "";
					}
					// Login parameters are session type 1, the type name found above and the
					// caller's credentials. The object is passed by ref, so the login call may
					// change it.
					AV22GAMAuthenticationLoginPar.gxTpr_Sessiontype = 1;
					AV22GAMAuthenticationLoginPar.gxTpr_Userauthtypename = AV18UserAutType;
					AV22GAMAuthenticationLoginPar.gxTpr_Username = AV19UserName;
					AV22GAMAuthenticationLoginPar.gxTpr_Userpassword = AV20UserPassword;
					// Errors are again replaced by this call's output; any error ends the run with
					// isOK false.
					new gamauthenticationloginnewluw(context ).execute(  AV9CacheRepository, ref  AV22GAMAuthenticationLoginPar, out  AV21AuthenticationType, out  AV17User, out  AV16SecurityPolicy, out  AV14RedirURL, out  AV12Errors) ;
					if ( AV12Errors.Count > 0 )
					{
						this.cleanup();
						if (true) return;
					}
					// Confirms that the logged-in user's GUID has a row for the same repository
					// id. Only the row's existence matters; the fetched columns are buffered but
					// not used further.
					AV26GXLvl31 = 0;
					/* Using cursor P00CN3 */
					pr_default.execute(1, new Object[] {AV17User.gxTpr_Guid, AV9CacheRepository.gxTpr_Id});
					while ( (pr_default.getStatus(1) != 101) )
					{
						A286UserGUID = P00CN3_A286UserGUID[0];
						A1RepId = P00CN3_A1RepId[0];
						A439UserRepCreDate = P00CN3_A439UserRepCreDate[0];
						n439UserRepCreDate = P00CN3_n439UserRepCreDate[0];
						A349UserRepRecPwdAns = P00CN3_A349UserRepRecPwdAns[0];
						n349UserRepRecPwdAns = P00CN3_n349UserRepRecPwdAns[0];
						AV26GXLvl31 = 1;
						AV13isOK = true;
						/* Exiting from a For First loop. */
						if (true) break;
					}
					pr_default.close(1);
					// No matching row: error code 17, with its text taken from the error message
					// domain, is appended and isOK stays false.
					if ( AV26GXLvl31 == 0 )
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 17;
						AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV11Error.gxTpr_Code);
						AV12Errors.Add(AV11Error, 0);
					}
					this.cleanup();
				}

				/// <summary>
				/// Closes cursors, closes connections only when this instance owns its context,
				/// then calls exitApplication. Every exit path of executePrivate goes through here.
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
				/// Resets the work fields and allocates one-element buffers. The order of the
				/// arrays in each inner Object[] must match the buf indexes getResults uses for
				/// that cursor: 0 is P00CN2, 1 is P00CN3.
				/// </summary>
				public override void initialize( )
				{
					AV8AdminRepGUID = "";
					AV9CacheRepository = new SdtCacheRepository(context);
					scmdbuf = "";
					P00CN2_A340AutTypeType = new string[] {""} ;
					P00CN2_A1RepId = new int[1] ;
					P00CN2_A344AutTypeName = new string[] {""} ;
					A340AutTypeType = "";
					A344AutTypeName = "";
					AV18UserAutType = "";
					AV22GAMAuthenticationLoginPar = new SdtGAMAuthenticationLoginParSDT(context);
					AV21AuthenticationType = new SdtCacheRepository_Authentication(context);
					AV17User = new SdtUserSDT(context);
					AV16SecurityPolicy = new SdtSecurityPolicySDT(context);
					AV14RedirURL = "";
					P00CN3_A286UserGUID = new string[] {""} ;
					P00CN3_A1RepId = new int[1] ;
					P00CN3_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
					P00CN3_n439UserRepCreDate = new bool[] {false} ;
					P00CN3_A349UserRepRecPwdAns = new string[] {""} ;
					P00CN3_n349UserRepRecPwdAns = new bool[] {false} ;
					A286UserGUID = "";
					A439UserRepCreDate = (DateTime)(DateTime.MinValue);
					A349UserRepRecPwdAns = "";
					AV11Error = new SdtErrorSDT(context);
					pr_default = new DataStoreProvider(context, new gamconnectasadministrator__default(),
						new Object[][] {
							new Object[] {
							P00CN2_A340AutTypeType, P00CN2_A1RepId, P00CN2_A344AutTypeName
							}
							, new Object[] {
							P00CN3_A286UserGUID, P00CN3_A1RepId, P00CN3_A439UserRepCreDate, P00CN3_n439UserRepCreDate, P00CN3_A349UserRepRecPwdAns, P00CN3_n349UserRepRecPwdAns
							}
						}
					);
					context.Gx_err = 0;
				}

				private short AV25GXLvl12 ;
				private short AV26GXLvl31 ;
				private int A1RepId ;
				private string AV20UserPassword ;
				private string AV8AdminRepGUID ;
				private string scmdbuf ;
				private string A340AutTypeType ;
				private string A344AutTypeName ;
				private string AV18UserAutType ;
				private string A286UserGUID ;
				private string A349UserRepRecPwdAns ;
				private DateTime A439UserRepCreDate ;
				private bool AV13isOK ;
				private bool n439UserRepCreDate ;
				private bool n349UserRepRecPwdAns ;
				private string AV19UserName ;
				private string AV14RedirURL ;
				private IGxDataStore dsGAM ;
				private IGxDataStore dsDefault ;
				private IDataStoreProvider pr_default ;
				private string[] P00CN2_A340AutTypeType ;
				private int[] P00CN2_A1RepId ;
				private string[] P00CN2_A344AutTypeName ;
				private string[] P00CN3_A286UserGUID ;
				private int[] P00CN3_A1RepId ;
				private DateTime[] P00CN3_A439UserRepCreDate ;
				private bool[] P00CN3_n439UserRepCreDate ;
				private string[] P00CN3_A349UserRepRecPwdAns ;
				private bool[] P00CN3_n349UserRepRecPwdAns ;
				private bool aP2_isOK ;
				private IGxCollection aP3_Errors ;
				[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
				private IGxCollection AV12Errors ;
				private SdtCacheRepository AV9CacheRepository ;
				private SdtCacheRepository_Authentication AV21AuthenticationType ;
				private SdtErrorSDT AV11Error ;
				private SdtGAMAuthenticationLoginParSDT AV22GAMAuthenticationLoginPar ;
				private SdtSecurityPolicySDT AV16SecurityPolicy ;
				private SdtUserSDT AV17User ;
			}

			/// <summary>
			/// Cursor helper for the procedure above: defines the SQL, binds parameters and copies
			/// fetched columns into the shared buffers.
			/// </summary>
			public class gamconnectasadministrator__default : DataStoreHelperBase, IDataStoreHelper
			{
	/// <summary>
	/// The array positions here are the cursor numbers passed to pr_default.execute and close.
	/// </summary>
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
         new ForEachCursor(def[0]),new ForEachCursor(def[1])};
	}

	/// <summary>
	/// Static, so the definitions are built once and then shared by every instance.
	/// </summary>
	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		if (def == null)
		{
			 // P00CN2 reads the first GAMLocal authentication type of a repository, and P00CN3
			 // reads the UserRepository row for a user GUID and repository id. Each parameter
			 // entry gives name, DB2 type, size and scale, in the order of the ? markers.
			 Object[] prmP00CN2;
			 prmP00CN2 = new Object[] {
			 new Object[] {"AV9CacheRepository__Id",iDB2DbType.iDB2Integer,9,0}
			 };
			 Object[] prmP00CN3;
			 prmP00CN3 = new Object[] {
			 new Object[] {"AV17User__Guid",iDB2DbType.iDB2Char,40,0} ,
			 new Object[] {"AV9CacheRepository__Id",iDB2DbType.iDB2Integer,9,0}
			 };
			 def= new CursorDef[] {
					new CursorDef("P00CN2", "SELECT AutTypeType, RepId, AutTypeName FROM AuthenticationType WHERE (RepId = ?) AND (AutTypeType = 'GAMLocal') ORDER BY RepId FETCH FIRST 1 ROWS ONLY  FOR FETCH ONLY",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CN2,1, 2 ,false,true )
					,new CursorDef("P00CN3", "SELECT UserGUID, RepId, UserRepCreDate, UserRepRecPwdAns FROM UserRepository WHERE UserGUID = ? and RepId = ? ORDER BY UserGUID, RepId  FOR FETCH ONLY",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CN3,1, GxCacheFrequency.OFF ,false,true )
					};
		}
	}

	public void getResults( int cursor ,
								 IFieldGetter rslt ,
								 Object[] buf )
	{
		// Copies the current row into element 0 of each buffer. Column positions are 1-based, and
		// strings are read with their column lengths (30 and 60 for cursor 0).
		switch ( cursor )
		{
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((string[]) buf[2])[0] = rslt.getString(3, 60);
					break;
				// Cursor 1 stores a wasNull flag right after the date and the answer column, in
				// slots 3 and 5, next to the values in 2 and 4.
				case 1 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((string[]) buf[4])[0] = rslt.getString(4, 254);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					break;
		}
	}

	/// <summary>
	/// Binds the values of the Object[] given to pr_default.execute in ? order: cursor 0 takes the
	/// repository id, and cursor 1 takes the user GUID, then the repository id.
	/// </summary>
	public void setParameters( int cursor ,
				    IFieldSetter stmt ,
				    Object[] parms )
	{
		int currentCursor = cursor;
		switch ( currentCursor )
		{
				case 0 :
					stmt.SetParameter(1, (int)parms[0]);
					break;
				case 1 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					break;
		}

	}

	/// <summary>
	/// Both cursors run on the GAM data store.
	/// </summary>
	public string getDataStoreName( )
	{
		return "GAM";
	}
}

}
