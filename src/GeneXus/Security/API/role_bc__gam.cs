/*
 * Data-store helper bound to the GAM store that defines no cursors: getCursors returns an empty
 * array, and the parameter and result methods do nothing. def is still built once and shared
 * statically, holding an empty array.
 */
using System;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;

#pragma warning disable CA1050
namespace GeneXus.Security.API
{
	public class role_bc__gam : DataStoreHelperBase, IDataStoreHelper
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
			if ( def == null )
			{
				def = new CursorDef[]{
				 };
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
		}

		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
		}

		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
#pragma warning restore CA1050
