/*
 * Supplies a data-store helper for the store named GAM that declares no cursors: getCursors fills
 * the shared definition array once, with no entries, and returns an empty cursor array, so there
 * is no cursor index for setParameters or getResults to handle.
 */
using System;
using System.Runtime.Serialization.Json;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Resources;
using Jalnora.Security.Core.Logger;
using Jalnora.Security.Common;
using Jalnora.Security.Core.Facade;
using System.Net.Mail ;
using GeneXus.Procedure;

namespace GeneXus.Security.API
{
	public   class usermemrole_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Shared by every instance; stays null until the first getCursors call assigns it.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		/// <summary>
		/// Passes the call to the base class unchanged.
		/// </summary>
		void GeneXus.Data.NTier.IDataStoreHelper.setParameters(int q, GeneXus.Data.NTier.IFieldSetter r, object[] s){ base.setParameters(q, r, s); }

		public  GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[] { };
		}

		private  void cursorDefinitions( )
		{
			if  ( def == null )
			{
				def= new GeneXus.Data.NTier.ADO.CursorDef[] {
				};
			}
		}

		

		public  void getResults( int cursor ,
                                  GeneXus.Data.NTier.IFieldGetter rslt ,
                                  Object[] buf  )
		{
		}


		public override  string getDataStoreName( )
		{
			return "GAM";
		}

		public usermemrole_bc__gam (){}
	}

}
