/*
 * Provides a data-store helper for the "GAM" store that defines no cursors: getCursors fills the
 * shared definition array, which is empty, and returns an empty cursor array, and getResults reads
 * nothing.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
	public class authenticationtype_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return (new Cursor[]{
					}
			);
		}

		private void cursorDefinitions( )
		{
			// The definition array is static, so it is built once, on the first call, and shared
			// by every instance.
			if ( def == null )
			{
				def = new CursorDef[] {
					};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
		}

		public override String getDataStoreName( )
		{
			return "GAM";
		}

		void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int q ,
                               IFieldSetter r ,
                               Object[] s )
		{
			// Parameter binding is left entirely to the base helper.
			base.setParameters( q,  r,  s);
		}

	}

}
