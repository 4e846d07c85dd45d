/*
 * Looks up the code of an enabled authentication type by name within one repository. execute,
 * executeUdp and executeSubmit copy their arguments into fields and call initialize before
 * executePrivate, because initialize creates pr_default and the one-element fetch buffers that the
 * cursor fills. executePrivate runs the single cursor that getauthtypegivenauthtypename__default
 * defines and leaves the type code in AV9AutType, or an empty string when nothing matches. The
 * helper class holds the SQL, binds its two parameters and copies the row's columns into the
 * buffers in a fixed order.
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
namespace GeneXus.Security.API {
   public class getauthtypegivenauthtypename : GXProcedure
   {
		public getauthtypegivenauthtypename( )
		{
			// With no context given, the instance builds its own, so IsMain is true and cleanup
			// closes the connections when the lookup ends.
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Reuses the caller's context with IsMain false, so cleanup leaves the shared connections
		/// open for the caller.
		/// </summary>
		public getauthtypegivenauthtypename( IGxContext context )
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
                           out string aP2_AutType )
		{
			this.AV11CacheRepository = aP0_CacheRepository;
			this.AV8UserAutTypeName = aP1_UserAutTypeName;
			this.AV9AutType = "" ;
			initialize();
			executePrivate();
			aP2_AutType=this.AV9AutType;
		}

		/// <summary>
		/// Follows the same steps as execute but returns the type code instead of writing it to an
		/// out parameter.
		/// </summary>
		public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                string aP1_UserAutTypeName )
		{
			this.AV11CacheRepository = aP0_CacheRepository;
			this.AV8UserAutTypeName = aP1_UserAutTypeName;
			this.AV9AutType = "" ;
			initialize();
			executePrivate();
			aP2_AutType=this.AV9AutType;
			return AV9AutType ;
		}

		/// <summary>
		/// Runs the lookup on a thread-pool thread through a new instance, whose context takes this
		/// context's submit configuration. The method returns without waiting for that work to
		/// finish.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_UserAutTypeName ,
                                 out string aP2_AutType )
		{
			getauthtypegivenauthtypename objgetauthtypegivenauthtypename;
			objgetauthtypegivenauthtypename = new getauthtypegivenauthtypename();
			objgetauthtypegivenauthtypename.AV11CacheRepository = aP0_CacheRepository;
			objgetauthtypegivenauthtypename.AV8UserAutTypeName = aP1_UserAutTypeName;
			objgetauthtypegivenauthtypename.AV9AutType = "" ;
			objgetauthtypegivenauthtypename.context.SetSubmitInitialConfig(context);
			objgetauthtypegivenauthtypename.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgetauthtypegivenauthtypename);
			aP2_AutType=this.AV9AutType;
		}

		/// <summary>
		/// Entry point for the queued work: any exception is written to the event log and then
		/// thrown again.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((getauthtypegivenauthtypename)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// An empty name, or one that RTrim reduces to empty, skips the query and yields an
			// empty type code.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8UserAutTypeName)) )
			{
				AV9AutType = "";
			}
			else
			{
				AV10AutTypeDom = AV9AutType;
				AV14GXLvl5 = 0;
				/* Using cursor P00C62 */
				pr_default.execute(0, new Object[] {AV11CacheRepository.gxTpr_Id, AV8UserAutTypeName});
				// Status 101 means no row was returned. The loop takes the first row and breaks,
				// and the SQL returns at most one row anyway.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A357AutTypeIsEna = P00C62_A357AutTypeIsEna[0];
					A344AutTypeName = P00C62_A344AutTypeName[0];
					A1RepId = P00C62_A1RepId[0];
					A340AutTypeType = P00C62_A340AutTypeType[0];
					// Marks that a row was found. If this stays 0, the result is set to empty
					// below.
					AV14GXLvl5 = 1;
					AV9AutType = A340AutTypeType;
					break;
				}
				pr_default.close(0);
				if ( AV14GXLvl5 == 0 )
				{
					AV9AutType = "";
				}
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
			AV10AutTypeDom = "";
			scmdbuf = "";
			// One-element arrays act as fetch buffers: getResults writes each column into index 0,
			// and executePrivate copies the values out.
			P00C62_A357AutTypeIsEna = new bool[] {false} ;
			P00C62_A344AutTypeName = new string[] {""} ;
			P00C62_A1RepId = new int[1] ;
			P00C62_A340AutTypeType = new string[] {""} ;
			A344AutTypeName = "";
			A340AutTypeType = "";
			// The buffers are listed in the order that getResults fills them: enabled flag, name,
			// repository id, type.
			pr_default = new DataStoreProvider(context, new getauthtypegivenauthtypename__default(),
				new Object[][] {
					new Object[] {
					P00C62_A357AutTypeIsEna, P00C62_A344AutTypeName, P00C62_A1RepId, P00C62_A340AutTypeType
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private bool A357AutTypeIsEna ;
		private short AV14GXLvl5 ;
		private int A1RepId ;
		private string AV8UserAutTypeName ;
		private string AV9AutType ;
		private string AV10AutTypeDom ;
		private string scmdbuf ;
		private string A344AutTypeName ;
		private string A340AutTypeType ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private bool[] P00C62_A357AutTypeIsEna ;
		private string[] P00C62_A344AutTypeName ;
		private int[] P00C62_A1RepId ;
		private string[] P00C62_A340AutTypeType ;
		private string aP2_AutType ;
		private SdtCacheRepository AV11CacheRepository ;
   }

   public class getauthtypegivenauthtypename__default : DataStoreHelperBase, IDataStoreHelper
   {
	public ICursor[] getCursors( )
	{
		 cursorDefinitions();
		 return new Cursor[] {
          new ForEachCursor(def[0])
       };
	}

	/// <summary>
	/// Static and built only on the first call, so every helper instance shares the same
	/// definition.
	/// </summary>
	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		if ( def == null )
		 {
			 Object[] prmP00C62;
			 prmP00C62 = new Object[] {
			 new Object[] {"AV11CacheRepository__Id",(GXType)2,9,0} ,
			 new Object[] {"AV8UserAutTypeName",(GXType)8,60,0}
			 } ;
			 // The inner query keeps only rows with the given repository and normalized name where
			 // AutTypeIsEna is 1. The outer rownum <= 1 keeps a single row, so duplicate names
			 // still yield one type.
			 def= new CursorDef[] {
				new CursorDef("P00C62", "SELECT * FROM (SELECT AutTypeIsEna, AutTypeName, RepId, AutTypeType FROM AuthenticationType WHERE (RepId = :AV11CacheRepository__Id) AND (RTRIM(LTRIM(LOWER(AutTypeName))) = RTRIM(LTRIM(LOWER(:AV8UserAutTypeName)))) AND (AutTypeIsEna = 1) ORDER BY RepId) WHERE rownum <= 1 ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00C62,1, 2 ,false,true )
			 };
		 }
	}

	public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
	{
		switch ( cursor )
		{
			// Columns are read by their 1-based position in the SELECT list. The name and type are
			// read with widths of 60 and 30.
			case 0 :
				((bool[]) buf[0])[0] = rslt.getBool(1);
				((string[]) buf[1])[0] = rslt.getString(2, 60);
				((int[]) buf[2])[0] = rslt.getInt(3);
				((string[]) buf[3])[0] = rslt.getString(4, 30);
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
				// Parameter indexes are 1-based and follow the order of the placeholders in the
				// SQL.
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameterChar(2, (string)parms[1]);
				break;
		}
	}

	public string getDataStoreName( )
	{
		// The cursor runs against the data store named GAM, not Default.
		return "GAM";
	}

}

}
