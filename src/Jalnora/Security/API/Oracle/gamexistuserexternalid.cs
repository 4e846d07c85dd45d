/*
 * Checks whether a user that is not deleted exists with a given namespace, authentication type
 * name and external id, and returns that user's GUID. The callers copy their arguments into fields
 * and call initialize, which builds pr_default and its fetch buffers, before executePrivate.
 * executePrivate runs the single cursor that gamexistuserexternalid__default defines and sets
 * AV11Exist and AV13UserGUID from the first row. With a blank external id, or when no row matches,
 * Exist is false and the GUID is empty.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace Jalnora.Security.API.Oracle {
   public class gamexistuserexternalid : GXProcedure
   {
		public gamexistuserexternalid( )
		{
			context = new GxContext( );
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
		/// Returns the exists flag and passes the GUID through the out parameter.
		/// </summary>
		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              string aP1_UserAutTypeName ,
                              string aP2_UserExtId ,
                              out string aP3_UserGUID )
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
			return AV11Exist ;
		}

		/// <summary>
		/// Queues the check on a thread-pool thread through a new instance and returns without
		/// waiting for that work.
		/// </summary>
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
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamexistuserexternalid);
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
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// Both outputs are reset first, so a run that matches nothing reports false and an
			// empty GUID.
			AV11Exist = false;
			AV13UserGUID = "";
			// A blank external id skips the query completely.
			if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV15UserExtId)) ) )
			{
				/* Using cursor P009Z2 */
				pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Namespace, AV16UserAutTypeName, AV15UserExtId});
				while ( (pr_default.getStatus(0) != 101) )
				{
					A39UserIsDlt = P009Z2_A39UserIsDlt[0];
					A42UserExtId = P009Z2_A42UserExtId[0];
					// This flag holds whether the external id column was NULL, as reported by
					// getResults.
					n42UserExtId = P009Z2_n42UserExtId[0];
					A358UserAutTypeName = P009Z2_A358UserAutTypeName[0];
					A437UserNameSpace = P009Z2_A437UserNameSpace[0];
					A286UserGUID = P009Z2_A286UserGUID[0];
					AV13UserGUID = A286UserGUID;
					// A single row is enough to prove the user exists, so the loop stops after it.
					AV11Exist = true;
					break;
				}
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

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			scmdbuf = "";
			// One-element arrays that receive the row. getResults fills them in the order given to
			// DataStoreProvider below.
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
			pr_default = new DataStoreProvider(context, new gamexistuserexternalid__default(),
				new Object[][] {
					new Object[] {
					P009Z2_A39UserIsDlt, P009Z2_A42UserExtId, P009Z2_n42UserExtId, P009Z2_A358UserAutTypeName, P009Z2_A437UserNameSpace, P009Z2_A286UserGUID
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private bool A39UserIsDlt ;
		private bool n42UserExtId ;
		private bool AV11Exist ;
		private string AV16UserAutTypeName ;
		private string AV13UserGUID ;
		private string scmdbuf ;
		private string A42UserExtId ;
		private string A358UserAutTypeName ;
		private string A437UserNameSpace ;
		private string A286UserGUID ;
		private string AV15UserExtId ;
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
	/// Static and built only on the first call, so every helper instance shares this definition.
	/// </summary>
	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		if ( def == null )
		 {
			 Object[] prmP009Z2;
			 prmP009Z2 = new Object[] {
			 new Object[] {"AV9CacheRepository__Namespace",(GXType)8,60,0} ,
			 new Object[] {"AV16UserAutTypeName",(GXType)8,60,0} ,
			 new Object[] {"AV15UserExtId",(GXType)11,100,60}
			 } ;
			 // All three keys use exact equality, with no trimming or case folding, and rows with
			 // UserIsDlt set are left out. rownum <= 1 limits the result to one row.
			 def= new CursorDef[] {
				new CursorDef("P009Z2", "SELECT * FROM (SELECT UserIsDlt, UserExtId, UserAutTypeName, UserNameSpace, UserGUID FROM \"User\" WHERE (UserNameSpace = :AV9CacheRepository__Namespace and UserAutTypeName = :AV16UserAutTypeName and UserExtId = :AV15UserExtId) AND (UserIsDlt = 0) ORDER BY UserNameSpace, UserAutTypeName, UserExtId, UserIsDlt) WHERE rownum <= 1 ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009Z2,1, GxCacheFrequency.OFF ,false,true )
			 };
		 }
	}

	public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
	{
		switch ( cursor )
		{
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
				stmt.SetParameterChar(1, (string)parms[0]);
				stmt.SetParameterChar(2, (string)parms[1]);
				// The first two parameters are bound as fixed-length characters and the external
				// id as variable-length characters, which matches the descriptors.
				stmt.SetParameterVChar(3, (string)parms[2]);
				break;
		}
	}

	public string getDataStoreName( )
	{
		// The query runs against the data store named GAM.
		return "GAM";
	}

}

}
