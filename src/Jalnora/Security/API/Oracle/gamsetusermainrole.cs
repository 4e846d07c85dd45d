/*
 * Sets a user's main role in one repository. executePrivate opens cursor P00AH2, which locks the
 * UserRepository row matching the user GUID and the cached repository id. It writes the new role
 * through update cursor P00AH3, marks the UserRepository smart cache as updated and stops after
 * that first row. If no row matches, it adds error 132 to the errors collection, so an empty
 * collection means success. gamsetusermainrole__default holds the SQL, binds parameters by cursor
 * index and reads result columns into the single-slot arrays that initialize registers with
 * pr_default.
 */
using System;
using System.Data;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
namespace Jalnora.Security.API.Oracle
{
	public class gamsetusermainrole : GXProcedure
	{
		public gamsetusermainrole( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			// dsGAM is needed after the update to tell the smart cache that UserRepository has
			// changed.
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		public gamsetusermainrole( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 string aP1_UserGUID ,
							 long aP2_MainRoleId ,
							 out IGxCollection aP3_Errors )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV10UserGUID = aP1_UserGUID;
			this.AV9MainRoleId = aP2_MainRoleId;
			// A new typed errors collection is created on every call, so errors from earlier calls
			// never show up in the result.
			this.AV12Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Oracle") ;
			initialize();
			executePrivate();
			aP3_Errors=this.AV12Errors;
		}

		public IGxCollection executeUdp( SdtCacheRepository aP0_CacheRepository ,
										 string aP1_UserGUID ,
										 long aP2_MainRoleId )
		{
			// executeUdp returns the same collection that execute places in aP3_Errors.
			execute(aP0_CacheRepository, aP1_UserGUID, aP2_MainRoleId, out aP3_Errors);
			return AV12Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   string aP1_UserGUID ,
								   long aP2_MainRoleId ,
								   out IGxCollection aP3_Errors )
		{
			gamsetusermainrole objgamsetusermainrole;
			objgamsetusermainrole = new gamsetusermainrole();
			objgamsetusermainrole.AV8CacheRepository = aP0_CacheRepository;
			objgamsetusermainrole.AV10UserGUID = aP1_UserGUID;
			objgamsetusermainrole.AV9MainRoleId = aP2_MainRoleId;
			objgamsetusermainrole.AV12Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Oracle") ;
			objgamsetusermainrole.context.SetSubmitInitialConfig(context);
			objgamsetusermainrole.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamsetusermainrole);
			aP3_Errors=this.AV12Errors;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamsetusermainrole)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			// AV15GXLvl1 records whether any row was found: 0 means none, 1 means the row was
			// updated.
			AV15GXLvl1 = 0;
			/* Using cursor P00AH2 */
			pr_default.execute(0, new Object[] {AV10UserGUID, AV8CacheRepository.gxTpr_Id});
			// Status 101 signals that no rows are left; because of the break below, the body runs
			// at most once.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// These values come from the buffer arrays that getResults filled for the current
				// row.
				A1RepId = P00AH2_A1RepId[0];
				A286UserGUID = P00AH2_A286UserGUID[0];
				A503UserRepMainRoleId = P00AH2_A503UserRepMainRoleId[0];
				n503UserRepMainRoleId = P00AH2_n503UserRepMainRoleId[0];
				AV15GXLvl1 = 1;
				// The new role replaces the stored one, and clearing the null flag makes the
				// update bind a number instead of SQL NULL.
				A503UserRepMainRoleId = AV9MainRoleId;
				n503UserRepMainRoleId = false;
				/* Using cursor P00AH3 */
				pr_default.execute(1, new Object[] {n503UserRepMainRoleId, A503UserRepMainRoleId, A286UserGUID, A1RepId});
				pr_default.close(1);
				dsGAM.SmartCacheProvider.SetUpdated("UserRepository") ;
				// The loop acts as a "first row only" pass and exits once that row is updated.
				if (true) break;
				/* Exiting from a for first loop. */
			}
			// Closing cursor 0 is needed on both the found and the not-found paths.
			pr_default.close(0);
			if ( AV15GXLvl1 == 0 )
			{
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 132;
				// The message text is looked up from the numeric code, so the code and its message
				// always match.
				AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
				AV12Errors.Add(AV11Error, 0);
			}
			cleanup();
		}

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

		public override void initialize( )
		{
			scmdbuf = "";
			// These single-element arrays are the buffers for the current row; their order in the
			// Object[][] below must match the columns that getResults writes for cursor 0.
			P00AH2_A1RepId = new int[1] ;
			P00AH2_A286UserGUID = new string[] {""} ;
			P00AH2_A503UserRepMainRoleId = new long[1] ;
			P00AH2_n503UserRepMainRoleId = new bool[] {false} ;
			A286UserGUID = "";
			AV11Error = new SdtErrorSDT(context);
			// The second entry is empty because the UPDATE cursor returns no columns.
			pr_default = new DataStoreProvider(context, new gamsetusermainrole__default(),
				new Object[][] {
					new Object[] {
					P00AH2_A1RepId, P00AH2_A286UserGUID, P00AH2_A503UserRepMainRoleId, P00AH2_n503UserRepMainRoleId
					}
					,
					new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV15GXLvl1 ;
		private int A1RepId ;
		private long AV9MainRoleId ;
		private long A503UserRepMainRoleId ;
		private string AV10UserGUID ;
		private string scmdbuf ;
		private string A286UserGUID ;
		private bool n503UserRepMainRoleId ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private int[] P00AH2_A1RepId ;
		private string[] P00AH2_A286UserGUID ;
		private long[] P00AH2_A503UserRepMainRoleId ;
		private bool[] P00AH2_n503UserRepMainRoleId ;
		private IGxCollection aP3_Errors ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV12Errors ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtErrorSDT AV11Error ;
	}

	/// <summary>
	/// Supplies cursor 0 (SELECT ... FOR UPDATE) and cursor 1 (UPDATE), their parameter bindings
	/// and their column reads, by index, to the DataStoreProvider.
	/// </summary>
	public class gamsetusermainrole__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// The array position is the cursor number that executePrivate passes to
			// pr_default.execute and close.
			return new Cursor[] {
				 new ForEachCursor(def[0])
				,new UpdateCursor(def[1])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The definitions are built once into the static def and are shared by every instance.
			if ( def == null )
			{
				Object[] prmP00AH2 ;
				// The parameter descriptors list name, type, length and scale in the same order as
				// the placeholders in the SQL text.
				prmP00AH2 = new Object[] {
				new Object[] {"AV10UserGUID",GXType.NChar,40,0} ,
				new Object[] {"AV8CacheRepository__Id",GXType.Int32,9,0}
				} ;
				Object[] prmP00AH3 ;
				prmP00AH3 = new Object[] {
				new Object[] {"UserRepMainRoleId",GXType.Number,12,0} ,
				new Object[] {"UserGUID",GXType.NChar,40,0} ,
				new Object[] {"RepId",GXType.Int32,9,0}
				} ;
				 def = new CursorDef[] {
					 new CursorDef("P00AH2", "SELECT RepId, UserGUID, UserRepMainRoleId FROM UserRepository WHERE UserGUID = :AV10UserGUID and RepId = :AV8CacheRepository__Id ORDER BY UserGUID, RepId  FOR UPDATE OF UserRepMainRoleId NOWAIT",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AH2,1, 0 ,true, true )
					,new CursorDef("P00AH3", "UPDATE UserRepository SET UserRepMainRoleId=:UserRepMainRoleId  WHERE UserGUID = :UserGUID AND RepId = :RepId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00AH3)
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Column 1 goes to RepId, column 2 to UserGUID (up to 40 characters), and
					// column 3 to the role id, with wasNull(3) storing its null flag.
					case 0 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 40);
						((long[]) buf[2])[0] = rslt.getLong(3);
						((bool[]) buf[3])[0] = rslt.wasNull(3);
						return;
			}
		}

		public void setParameters( int cursor ,
									IFieldSetter stmt ,
									Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
						stmt.SetParameterChar(1, (string)parms[0]);
						stmt.SetParameter(2, (int)parms[1]);
						return;
					case 1 :
						// parms[0] is the null flag: true binds SQL NULL typed as Decimal, while
						// executePrivate passes false, so the role id is bound as a number.
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , SqlDbType.Decimal );
						}
						else
						{
							stmt.SetParameter(1, (long)parms[1]);
						}
						// parms[2] and parms[3] are the GUID and RepId for the WHERE clause, bound
						// as parameters 2 and 3.
						stmt.SetParameterChar(2, (string)parms[2]);
						stmt.SetParameter(3, (int)parms[3]);
						return;
			}
		}

		public string getDataStoreName( )
		{
			// The helper names the GAM store, so both cursors run against that database.
			return "GAM";
		}

	}

}
