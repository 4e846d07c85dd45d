/*
 * Finds the language culture of a user identified by GUID. It first loads the repository
 * connection through gamgetrepositoryconnection and returns an empty culture on any error.
 * Otherwise a cursor reads the user's language id from the User table of the GAM data store. When
 * no user row matches, the context's Culture language property is used instead. Tracing lines are
 * written at start and end when the repository enables tracing. The helper class defines the
 * cursor's SQL, its parameter, and how each row is copied into the procedure's buffers.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Web;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Security.API {
	public class usergetlanguageculturebyguid : GXProcedure
	{

		public usergetlanguageculturebyguid( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = this.context.GetDataStore("GAM");
			dsDefault = this.context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false );
		}

		public usergetlanguageculturebyguid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		public void execute( string aP0_UserGUID ,
                           out string aP1_LanguageCulture )
		{
			this.AV16UserGUID = aP0_UserGUID;
			this.AV17LanguageCulture = "" ;
			initialize();
			ExecutePrivate();
			aP1_LanguageCulture=this.AV17LanguageCulture;
		}

		public string executeUdp( string aP0_UserGUID )
		{
			execute(aP0_UserGUID, out aP1_LanguageCulture);
			return AV17LanguageCulture ;
		}

		public void executeSubmit( string aP0_UserGUID ,
                                 out string aP1_LanguageCulture )
		{
			this.AV16UserGUID = aP0_UserGUID;
			this.AV17LanguageCulture = "" ;
			SubmitImpl();
			aP1_LanguageCulture=this.AV17LanguageCulture;
		}

		protected override void ExecutePrivate( )
		{
			new gamgetrepositoryconnection(context ).execute( ref  AV12CacheRepository, out  AV11CacheConnectionCli, out  AV13Errors) ;
			// Returning here leaves the culture as the empty string set in execute; cleanup still
			// runs before leaving.
			if ( AV13Errors.Count > 0 )
			{
				cleanup();
				return  ;
			}
			if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + "==+++UserGetLanguageCultureByGUID ====== START  ---" );
			}
			// The flag is set to 1 once a user row is read, and it decides whether the fallback
			// below applies.
			AV18GXLvl9 = 0;
			/* Using cursor P00S62 */
			pr_default.execute(0, new Object[] {AV16UserGUID});
			// The loop leaves after the first row, so only one matching user is used even if the
			// GUID were repeated.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A286UserGUID = P00S62_A286UserGUID[0];
				A1181UserLngId = P00S62_A1181UserLngId[0];
				n1181UserLngId = P00S62_n1181UserLngId[0];
				AV18GXLvl9 = 1;
				// Once a row is found the fallback is skipped, whatever language id the row holds.
				AV17LanguageCulture = StringUtil.Trim( A1181UserLngId);
				if (true) break;
			}
			pr_default.close(0);
			if ( AV18GXLvl9 == 0 )
			{
				AV17LanguageCulture = context.GetLanguageProperty( "Culture");
			}
			if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-" + "&LanguageCulture: " + AV17LanguageCulture);
				context.StatusMessage( "GAMTrace-" + "==++-UserGetLanguageCultureByGUID ====== END !!!" );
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
			AV17LanguageCulture = "";
			AV12CacheRepository = new SdtCacheRepository(context);
			AV11CacheConnectionCli = new SdtCacheConnectionCli(context);
			AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			P00S62_A286UserGUID = new string[] {""} ;
			P00S62_A1181UserLngId = new string[] {""} ;
			P00S62_n1181UserLngId = new bool[] {false} ;
			A286UserGUID = "";
			A1181UserLngId = "";
			// Cursor 0's output arrays are listed in the order getResults fills buf[0], buf[1] and
			// buf[2]. Changing one order without the other would put values in the wrong fields.
			pr_default = new DataStoreProvider(context, new usergetlanguageculturebyguid__default(),
				new Object[][] {
					new Object[] {
					P00S62_A286UserGUID, P00S62_A1181UserLngId, P00S62_n1181UserLngId
					}
				}
			);
		}

		private short AV18GXLvl9 ;
		private string AV16UserGUID ;
		private string AV17LanguageCulture ;
		private string A286UserGUID ;
		private string A1181UserLngId ;
		private bool n1181UserLngId ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element arrays serve as the row buffer, and getResults writes each fetched row into
		/// element 0.
		/// </summary>
		private string[] P00S62_A286UserGUID ;
		private string[] P00S62_A1181UserLngId ;
		private bool[] P00S62_n1181UserLngId ;
		private GXBaseCollection<SdtErrorSDT> AV13Errors ;
		private SdtCacheRepository AV12CacheRepository ;
		private SdtCacheConnectionCli AV11CacheConnectionCli ;
		private string aP1_LanguageCulture ;
	}

	public class usergetlanguageculturebyguid__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// The field is static, so the definitions are built once on the first getCursors call and
		/// shared by all instances.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00S62;
				prmP00S62 = new Object[] {
				new ParDef("AV16UserGUID",GXType.VarChar,40,0){ChkEmpty=true}
				};
				def = new CursorDef[] {
					new CursorDef("P00S62", "SELECT UserGUID, UserLngId FROM \"User\" WHERE UserGUID = :AV16UserGUID ORDER BY UserGUID ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00S62,1, GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1 is read as up to 40 characters and column 2 as up to 15, with a
				// separate flag recording whether column 2 was null.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((string[]) buf[1])[0] = rslt.getString(2, 15) ;
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}
	}

}
