/*
 * Provides a data-store helper for the "GAM" store that defines no cursors: getCursors sets up the
 * shared definition array and returns an empty cursor list, and the result and parameter callbacks
 * do nothing.
 */
using System;

namespace GeneXus.Security.API
{
	public class securitypolicy_bc__gam: GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		public GeneXus.Data.NTier.ICursor[] getCursors()
		{
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[] {
			};
		}

		private void cursorDefinitions()
		{
			// def is static, so every instance shares one zero-length array, created on the first
			// call only.
			if ( def == null )
			{
				def = (GeneXus.Data.NTier.ADO.CursorDef[])(Array.CreateInstance( typeof(GeneXus.Data.NTier.ADO.CursorDef), 0));
			}
		}

		public void getResults( int cursor ,
                              GeneXus.Data.NTier.IFieldGetter rslt,
                              Object[] buf )
		{
		}

		public void setParameters( int cursor ,
                                 GeneXus.Data.NTier.IFieldSetter stmt,
                                 Object[] parms )
		{
		}

		public string getDataStoreName()
		{
			return "GAM";
		}

		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
	}

}
