/*
 * Looks up a user in the GAM data store by repository namespace, authentication type name and
 * external id, and reports whether a row not marked deleted exists, along with its GUID.
 * initialize wraps the gamexistuserexternalid__default helper and the one-element P009Z2_* arrays
 * in a DataStoreProvider. Executing cursor 0 binds the three values through setParameters and
 * fills those arrays through getResults, and executePrivate then copies the GUID out of them. A
 * blank external id skips the query, leaving Exist false and the GUID empty.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Mail;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using IBM.Data.DB2.iSeries;

namespace Jalnora.Security.API.Db2ISeries
{
	public class gamexistuserexternalid : GXProcedure
	{
		public gamexistuserexternalid( )
		{
			context = new GxContext( ) ;

			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamexistuserexternalid( IGxContext context )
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
							 string aP1_UserAutTypeName ,
							 string aP2_UserExtId ,
							 out string aP3_UserGUID ,
							 out bool aP4_Exist )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV16UserAutTypeName = aP1_UserAutTypeName;
			this.AV15UserExtId = aP2_UserExtId;
			this.AV13UserGUID = "" ;
			this.AV11Exist = false ;
			initialize();
			executePrivate();
			aP3_UserGUID=this.AV13UserGUID;
			aP4_Exist=this.AV11Exist;
		}

		/// <summary>
		/// Returns the existence flag and hands the GUID back through the out parameter; a false
		/// result comes with an empty GUID.
		/// </summary>
		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
								string aP1_UserAutTypeName ,
								string aP2_UserExtId ,
								out string aP3_UserGUID )
		{
			execute(aP0_CacheRepository, aP1_UserAutTypeName, aP2_UserExtId, out aP3_UserGUID, out aP4_Exist);
			return AV11Exist ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   string aP1_UserAutTypeName ,
								   string aP2_UserExtId ,
								   out string aP3_UserGUID ,
								   out bool aP4_Exist )
		{
			gamexistuserexternalid objgamexistuserexternalid;
			objgamexistuserexternalid = new gamexistuserexternalid();
			objgamexistuserexternalid.AV9CacheRepository = aP0_CacheRepository;
			objgamexistuserexternalid.AV16UserAutTypeName = aP1_UserAutTypeName;
			objgamexistuserexternalid.AV15UserExtId = aP2_UserExtId;
			objgamexistuserexternalid.AV13UserGUID = "" ;
			objgamexistuserexternalid.AV11Exist = false ;
			objgamexistuserexternalid.context.SetSubmitInitialConfig(context);
			objgamexistuserexternalid.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem((WaitCallback) GeneXus.Procedure.GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objgamexistuserexternalid);
			aP3_UserGUID=this.AV13UserGUID;
			aP4_Exist=this.AV11Exist;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamexistuserexternalid)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr",e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// The outputs are reset here as well as by the callers, so every run starts from false
			// and empty.
			AV11Exist = false;
			AV13UserGUID = "";
			// Only trailing blanks are stripped, so an id made of spaces counts as empty and
			// reports not found without querying.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15UserExtId)) )
			{
				/* Using cursor P009Z2 */
				pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Namespace, AV16UserAutTypeName, AV15UserExtId});
				// The loop runs until status 101, which the code treats as no more rows; the
				// cursor fetches at most one row and the loop breaks after copying it.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A39UserIsDlt = P009Z2_A39UserIsDlt[0];
					A42UserExtId = P009Z2_A42UserExtId[0];
					// getResults sets this flag when the external id column comes back null.
					n42UserExtId = P009Z2_n42UserExtId[0];
					A358UserAutTypeName = P009Z2_A358UserAutTypeName[0];
					A437UserNameSpace = P009Z2_A437UserNameSpace[0];
					A286UserGUID = P009Z2_A286UserGUID[0];
					AV13UserGUID = A286UserGUID;
					AV11Exist = true;
					/* Exiting from a For First loop. */
					if (true) break;
				}
				// Releases cursor 0 on both the found and the not-found paths, since the break
				// above leaves it open.
				pr_default.close(0);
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			scmdbuf = "";
			// Each buffer is a one-element array: getResults writes row values into element 0, and
			// executePrivate reads them back from there.
			P009Z2_A39UserIsDlt = new bool[] {false} ;
			P009Z2_A42UserExtId = new string[] {""} ;
			P009Z2_n42UserExtId = new bool[] {false} ;
			P009Z2_A358UserAutTypeName = new string[] {""} ;
			P009Z2_A437UserNameSpace = new string[] {""} ;
			P009Z2_A286UserGUID = new string[] {""} ;
			A42UserExtId = "";
			A358UserAutTypeName = "";
			A437UserNameSpace = "";
			A286UserGUID = "";
			// The arrays are passed in the order getResults indexes buf, so buf[0] is the deleted
			// flag and buf[5] the GUID; reordering either side mixes up the columns.
			pr_default = new DataStoreProvider(context, new gamexistuserexternalid__default(),
				new Object[][] {
					new Object[] {
					P009Z2_A39UserIsDlt, P009Z2_A42UserExtId, P009Z2_n42UserExtId, P009Z2_A358UserAutTypeName, P009Z2_A437UserNameSpace, P009Z2_A286UserGUID
					}
				}
			);
			context.Gx_err = 0;
		}

		private string AV16UserAutTypeName ;
		private string AV13UserGUID ;
		private string scmdbuf ;
		private string A358UserAutTypeName ;
		private string A437UserNameSpace ;
		private string A286UserGUID ;
		private bool AV11Exist ;
		private bool A39UserIsDlt ;
		private bool n42UserExtId ;
		private string AV15UserExtId ;
		private string A42UserExtId ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private bool[] P009Z2_A39UserIsDlt ;
		private string[] P009Z2_A42UserExtId ;
		private bool[] P009Z2_n42UserExtId ;
		private string[] P009Z2_A358UserAutTypeName ;
		private string[] P009Z2_A437UserNameSpace ;
		private string[] P009Z2_A286UserGUID ;
		private string aP3_UserGUID ;
		private bool aP4_Exist ;
		private SdtCacheRepository AV9CacheRepository ;
	}

	public class gamexistuserexternalid__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Static and built on first use, so all instances share one cursor definition.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 // Parameters bind in the order namespace (fixed 60 characters), type name (fixed
				 // 60) and external id (varchar up to 100). Rows with UserIsDlt other than 0 are
				 // excluded, and FETCH FIRST 1 ROWS ONLY returns at most one row.
				 def = new CursorDef[] {
					new CursorDef("P009Z2", "SELECT UserIsDlt, UserExtId, UserAutTypeName, UserNameSpace, UserGUID FROM User WHERE (UserNameSpace = ? and UserAutTypeName = ? and UserExtId = ?) AND (UserIsDlt = 0) ORDER BY UserNameSpace, UserAutTypeName, UserExtId, UserIsDlt FETCH FIRST 1 ROWS ONLY  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new Object[] {"AV9CacheRepository__Namespace",iDB2DbType.iDB2Char,60,0} ,new Object[] {"AV16UserAutTypeName",iDB2DbType.iDB2Char,60,0} ,new Object[] {"AV15UserExtId",iDB2DbType.iDB2VarChar,100,60}} ,1, 0, false, true )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
						// Column numbers are 1-based in SELECT order; the GUID is read as 40
						// characters, and the external id's null state goes into buf[2].
						case 0 :
							((bool[]) buf[0])[0] = rslt.getBool(1);
							((string[]) buf[1])[0] = rslt.getVarchar(2);
							((bool[]) buf[2])[0] = rslt.wasNull(2);
							((string[]) buf[3])[0] = rslt.getString(3, 60);
							((string[]) buf[4])[0] = rslt.getString(4, 60);
							((string[]) buf[5])[0] = rslt.getString(5, 40);
							break;
			}
		}

		public void setParameters( int cursor ,
									IFieldSetter stmt ,
									Object[] parms )
		{
			switch ( cursor )
			{
						case 0 :
							// parms arrive in the order executePrivate builds the array, so index
							// 0 is the repository namespace.
							stmt.SetParameter(1, (string)parms[0]);
							stmt.SetParameter(2, (string)parms[1]);
							stmt.SetParameter(3, (string)parms[2]);
							break;
			}
		}

		/// <summary>
		/// Reports "GAM" as this helper's data store name, the same name the constructors look up
		/// into dsGAM.
		/// </summary>
		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
