/*
 * Links user_bc to the silent-transaction interface and defines a helper for the "GAM" data store
 * that declares no cursors. getCursors first fills the shared static definition array, then
 * returns an empty cursor set; getResults reads nothing and setParameters passes straight to the
 * base class.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
	public partial class user_bc : GeneXus.Http.GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Reads and writes the handler's own context, so code using IGxSilentTrn shares that same
		/// context.
		/// </summary>
		GeneXus.Application.IGxContext IGxSilentTrn.context { get => context; set => context = value; }
	}

	public class user_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Static, so every instance shares one definition array, built on first use.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors()
		{
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[] {
			 };
		}

		private void cursorDefinitions()
		{
			if ( def == null )
			{
				def = new GeneXus.Data.NTier.ADO.CursorDef[] {
				 };
			}
		}

		public void getResults( int cursor ,
                              GeneXus.Data.NTier.IFieldGetter rslt ,
                              Object[] buf )
		{
		}

		public override String getDataStoreName( )
		{
			return "GAM";
		}

		public user_bc__gam( )
		{
		}

		void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
                                                               GeneXus.Data.NTier.IFieldSetter stmt ,
                                                               Object[] parms )
		{
			base.setParameters( cursor, stmt, parms );
		}
	}
}
