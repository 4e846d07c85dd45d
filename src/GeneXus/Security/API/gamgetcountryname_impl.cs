/*
 * Looks up a country's name by its identifier in the GAM Country table and returns it trimmed, or
 * an empty string. gamgetcountryname trims the identifier and runs cursor 0 with it as the only
 * parameter. It takes the first row, if there is one, and closes the cursor.
 * gamgetcountryname__default supplies that cursor: its SQL is built once into a static array, and
 * getResults copies each row's two columns into the result buffers that initialize registered with
 * the DataStoreProvider.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Security.API
{
	/// <summary>
	/// GXProcedure gamgetcountryname
	/// </summary>
	public class gamgetcountryname : GXProcedure
	{
		/// <summary>
		/// Standalone entry: creates and loads its own context, then fetches the "GAM" and "Gam"
		/// data stores; IsMain = true makes cleanup close the connections.
		/// </summary>
		public gamgetcountryname( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = this.context.GetDataStore("GAM");
			dsDefault = this.context.GetDataStore("Gam");
			IsMain = true ;
			context.SetDefaultTheme("Modern", false);
		}

		public gamgetcountryname( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		public void execute( string aP0_CountryId ,
							 out string aP1_CountryName )
		{
			this.AV10CountryId = aP0_CountryId;
			this.AV8CountryName = "" ;
			initialize();
			executePrivate();
			aP1_CountryName=this.AV8CountryName;
		}

		public string executeUdp( string aP0_CountryId )
		{
			execute(aP0_CountryId, out aP1_CountryName);
			return AV8CountryName ;
		}

		public void executeSubmit( string aP0_CountryId ,
								   out string aP1_CountryName )
		{
			gamgetcountryname objgamgetcountryname;
			objgamgetcountryname = new gamgetcountryname();
			objgamgetcountryname.AV10CountryId = aP0_CountryId;
			objgamgetcountryname.AV8CountryName = "" ;
			objgamgetcountryname.context.SetSubmitInitialConfig(context);
			objgamgetcountryname.initialize();
			Submit( executePrivateCatch,objgamgetcountryname);
			aP1_CountryName=this.AV8CountryName;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetcountryname)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// A blank identifier skips the query, so the result stays "".
			if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV10CountryId)) )
			{
				AV8CountryName = "";
				// The trimmed identifier is bound to a parameter declared as NChar of length 9.
				AV11CountryIdFilter = StringUtil.Trim( AV10CountryId);
				// Runs cursor 0; the row values arrive in the P00QL2 arrays that initialize
				// registered.
				pr_default.execute(0, new Object[] {AV11CountryIdFilter});
				// Status 101 at the start skips the loop, leaving the name empty when no row
				// matches.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A510CountryId = P00QL2_A510CountryId[0] ;
					A726CountryName = P00QL2_A726CountryName[0] ;
					AV8CountryName = StringUtil.Trim( A726CountryName);
					/* Exit For each command. Update data (if necessary), close cursors & exit. */
					break;
				}
				// The cursor is closed whether or not a row was read.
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
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV8CountryName = "";
			AV11CountryIdFilter = "";
			scmdbuf = "";
			P00QL2_A510CountryId = new string[] {""} ;
			P00QL2_A726CountryName = new string[] {""} ;
			A510CountryId = "";
			A726CountryName = "";
			// The order of the buffers must match getResults: index 0 receives the identifier and
			// index 1 receives the name.
			pr_default = new DataStoreProvider(context, new gamgetcountryname__default(),
				new Object[][] {
					new Object[] {
					P00QL2_A510CountryId, P00QL2_A726CountryName
					}
				}
			);
		}

		private string AV10CountryId ;
		private string AV8CountryName ;
		private string AV11CountryIdFilter ;
		private string scmdbuf ;
		private string A510CountryId ;
		private string A726CountryName ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P00QL2_A510CountryId ;
		private string[] P00QL2_A726CountryName ;
		private string aP1_CountryName ;
	}

	/// <summary>
	/// Defines the single cursor used by gamgetcountryname and maps its result columns into the
	/// buffers the caller supplies.
	/// </summary>
	public class gamgetcountryname__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Static, so all instances share one set of cursor definitions, built on the first
		/// getCursors call.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
			 Object[] prmP00QL2;
			 prmP00QL2 = new Object[] {
			 new ParDef("@AV11CountryIdFilter",GXType.NChar,9,0)
			 };
			 // Selects on an exact identifier match with the NOLOCK table hint; the caller reads
			 // only the first row.
			 def= new CursorDef[] {
					new CursorDef("P00QL2", "SELECT [CountryId], [CountryName] FROM gam.[Country] WITH (NOLOCK) WHERE [CountryId] = @AV11CountryIdFilter ORDER BY [CountryId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00QL2, 1, GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Column 1 is read as up to 9 characters into buf[0], and column 2 as up to
					// 120 characters into buf[1].
					case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 9);
					((string[]) buf[1])[0] = rslt.getString(2, 120);
					return;
			}
		}

		/// <summary>
		/// Ties this helper's cursors to the "GAM" data store.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}
	}

}
