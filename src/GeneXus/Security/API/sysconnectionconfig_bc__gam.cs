/*
 * Maps connection-configuration rows in gam.[SysConnectionConfig] onto SQL statements; each row is
 * keyed by the three columns SysConnCfgKey, SysConnCfgRep and SysConnCfgName. The first helper
 * names the GAM data store but defines no cursors. The second builds its statement definitions
 * once into a static array, wraps each one in a cursor object by index in getCursors, and copies
 * row columns into caller buffers in getResults using the same index. Callers must keep the cursor
 * index, the definition position and the buffer layout in step.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Metadata;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Helper whose cursor set is empty and whose getResults does nothing.
	/// </summary>
	public class sysconnectionconfig_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			// cursorDefinitions fills the static def with an empty array on the first call, so
			// this helper never yields a cursor.
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[] {} ;
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new GeneXus.Data.NTier.ADO.CursorDef[] {};
			}
		}

		public void getResults( int cursor ,
				       GeneXus.Data.NTier.IFieldGetter rslt ,
				       Object[] buf )
		{
		}

		/// <summary>
		/// Ties the helper to the data store named GAM.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}

		void GeneXus.Data.NTier.IDataStoreHelper.setParameters(int cursor , GeneXus.Data.NTier.IFieldSetter setter , object[] values )
		{
			base.setParameters( cursor , setter , values );
		}

	}

	/// <summary>
	/// Helper holding the read, insert, update and delete statements for single
	/// connection-configuration rows.
	/// </summary>
	public class sysconnectionconfig_bc__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Shared by every instance and filled on first use by cursorDefinitions; the position in
		/// this array is the cursor number.
		/// </summary>
		static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Positions 0 to 3 and 7 are SELECT statements wrapped as ForEachCursor, and positions
			// 4 to 6 are the INSERT, UPDATE and DELETE wrapped as UpdateCursor. Changing the array
			// length or order means changing getResults to match.
			GeneXus.Data.NTier.ADO.Cursor[] cursors = new GeneXus.Data.NTier.ADO.Cursor[8] ;
			cursors[0] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[0]);
			cursors[1] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[1]);
			cursors[2] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[2]);
			cursors[3] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[3]);
			cursors[4] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[4]);
			cursors[5] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[5]);
			cursors[6] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[6]);
			cursors[7] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[7]);
			return cursors ;
		}

		private void cursorDefinitions( )
		{
			// The definitions are built only once; later calls reuse the static array.
			if ( def == null )
			{
				Object[] prmBC001S2;
				// Each parameter entry gives name, type, length and decimals. The 40-character
				// Char key parts and the 120-character VarChar name match the key columns used in
				// every WHERE clause.
				prmBC001S2 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SysConnCfgKey",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgRep",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgName",GeneXus.Data.GXType.VarChar,120,0)
				};
				Object[] prmBC001S3;
				prmBC001S3 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SysConnCfgKey",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgRep",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgName",GeneXus.Data.GXType.VarChar,120,0)
				};
				Object[] prmBC001S4;
				prmBC001S4 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SysConnCfgKey",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgRep",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgName",GeneXus.Data.GXType.VarChar,120,0)
				};
				Object[] prmBC001S5;
				prmBC001S5 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SysConnCfgKey",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgRep",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgName",GeneXus.Data.GXType.VarChar,120,0)
				};
				// Insert parameters follow the column order of the INSERT. User and JSON are
				// marked Nullable so those columns can take NULL, while the 254-character password
				// is not.
				Object[] prmBC001S6;
				prmBC001S6 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SysConnCfgKey",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgRep",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgName",GeneXus.Data.GXType.VarChar,120,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgUser",GeneXus.Data.GXType.VarChar,100,0){Nullable=true} ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgPwd",GeneXus.Data.GXType.Char,254,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgJson",GeneXus.Data.GXType.VarChar,2097152,0){Nullable=true}
				};
				// The update list puts the three SET values first and the key parts last, matching
				// the order in which the placeholders appear in the UPDATE text.
				Object[] prmBC001S7;
				prmBC001S7 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SysConnCfgUser",GeneXus.Data.GXType.VarChar,100,0){Nullable=true} ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgPwd",GeneXus.Data.GXType.Char,254,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgJson",GeneXus.Data.GXType.VarChar,2097152,0){Nullable=true} ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgKey",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgRep",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgName",GeneXus.Data.GXType.VarChar,120,0)
				};
				Object[] prmBC001S8;
				prmBC001S8 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SysConnCfgKey",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgRep",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgName",GeneXus.Data.GXType.VarChar,120,0)
				};
				Object[] prmBC001S9;
				prmBC001S9 = new Object[] {
				new GeneXus.Data.ADO.ParDef("@SysConnCfgKey",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgRep",GeneXus.Data.GXType.Char,40,0) ,
				new GeneXus.Data.ADO.ParDef("@SysConnCfgName",GeneXus.Data.GXType.VarChar,120,0)
				};
				// BC001S2 reads the full row WITH (UPDLOCK), so the row stays locked for a
				// following update or delete in the same transaction. BC001S3 reads the same row
				// WITH (NOLOCK) and takes no locks. BC001S4 and BC001S9 are identical full-row
				// reads ordered by the key with OPTION (FAST 100). BC001S5 returns only the key
				// columns, which is enough to test whether a row exists.
				def= new GeneXus.Data.NTier.ADO.CursorDef[] {
					new GeneXus.Data.NTier.ADO.CursorDef("BC001S2", "SELECT [SysConnCfgKey], [SysConnCfgRep], [SysConnCfgName], [SysConnCfgUser], [SysConnCfgPwd], [SysConnCfgJson] FROM gam.[SysConnectionConfig] WITH (UPDLOCK) WHERE [SysConnCfgKey] = @SysConnCfgKey AND [SysConnCfgRep] = @SysConnCfgRep AND [SysConnCfgName] = @SysConnCfgName ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001S2,1,GxCacheFrequency.OFF ,true,false )
					,new GeneXus.Data.NTier.ADO.CursorDef("BC001S3", "SELECT [SysConnCfgKey], [SysConnCfgRep], [SysConnCfgName], [SysConnCfgUser], [SysConnCfgPwd], [SysConnCfgJson] FROM gam.[SysConnectionConfig] WITH (NOLOCK) WHERE [SysConnCfgKey] = @SysConnCfgKey AND [SysConnCfgRep] = @SysConnCfgRep AND [SysConnCfgName] = @SysConnCfgName ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001S3,1,GxCacheFrequency.OFF ,true,false )
					,new GeneXus.Data.NTier.ADO.CursorDef("BC001S4", "SELECT TM1.[SysConnCfgKey], TM1.[SysConnCfgRep], TM1.[SysConnCfgName], TM1.[SysConnCfgUser], TM1.[SysConnCfgPwd], TM1.[SysConnCfgJson] FROM gam.[SysConnectionConfig] TM1 WITH (NOLOCK) WHERE TM1.[SysConnCfgKey] = @SysConnCfgKey and TM1.[SysConnCfgRep] = @SysConnCfgRep and TM1.[SysConnCfgName] = @SysConnCfgName ORDER BY TM1.[SysConnCfgKey], TM1.[SysConnCfgRep], TM1.[SysConnCfgName]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmBC001S4,100,GxCacheFrequency.OFF ,true,false )
					,new GeneXus.Data.NTier.ADO.CursorDef("BC001S5", "SELECT [SysConnCfgKey], [SysConnCfgRep], [SysConnCfgName] FROM gam.[SysConnectionConfig] WITH (NOLOCK) WHERE [SysConnCfgKey] = @SysConnCfgKey AND [SysConnCfgRep] = @SysConnCfgRep AND [SysConnCfgName] = @SysConnCfgName  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmBC001S5,1,GxCacheFrequency.OFF ,true,false )
					,new GeneXus.Data.NTier.ADO.CursorDef("BC001S6", "INSERT INTO gam.[SysConnectionConfig]([SysConnCfgKey], [SysConnCfgRep], [SysConnCfgName], [SysConnCfgUser], [SysConnCfgPwd], [SysConnCfgJson]) VALUES(@SysConnCfgKey, @SysConnCfgRep, @SysConnCfgName, @SysConnCfgUser, @SysConnCfgPwd, @SysConnCfgJson)", GxErrorMask.GX_NOMASK,prmBC001S6)
					,new GeneXus.Data.NTier.ADO.CursorDef("BC001S7", "UPDATE gam.[SysConnectionConfig] SET [SysConnCfgUser]=@SysConnCfgUser, [SysConnCfgPwd]=@SysConnCfgPwd, [SysConnCfgJson]=@SysConnCfgJson  WHERE [SysConnCfgKey] = @SysConnCfgKey AND [SysConnCfgRep] = @SysConnCfgRep AND [SysConnCfgName] = @SysConnCfgName", GxErrorMask.GX_NOMASK,prmBC001S7)
					,new GeneXus.Data.NTier.ADO.CursorDef("BC001S8", "DELETE FROM gam.[SysConnectionConfig]  WHERE [SysConnCfgKey] = @SysConnCfgKey AND [SysConnCfgRep] = @SysConnCfgRep AND [SysConnCfgName] = @SysConnCfgName", GxErrorMask.GX_NOMASK,prmBC001S8)
					,new GeneXus.Data.NTier.ADO.CursorDef("BC001S9", "SELECT TM1.[SysConnCfgKey], TM1.[SysConnCfgRep], TM1.[SysConnCfgName], TM1.[SysConnCfgUser], TM1.[SysConnCfgPwd], TM1.[SysConnCfgJson] FROM gam.[SysConnectionConfig] TM1 WITH (NOLOCK) WHERE TM1.[SysConnCfgKey] = @SysConnCfgKey and TM1.[SysConnCfgRep] = @SysConnCfgRep and TM1.[SysConnCfgName] = @SysConnCfgName ORDER BY TM1.[SysConnCfgKey], TM1.[SysConnCfgRep], TM1.[SysConnCfgName]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmBC001S9,100,GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		/// <summary>
		/// Copies the current row of the given cursor into single-element arrays in buf, converting
		/// each column to the type its slot expects. Update cursors 4 to 6 return no rows and have
		/// no case.
		/// </summary>
		public void getResults( int cursor ,
				       GeneXus.Data.NTier.IFieldGetter rslt ,
				       Object[] buf )
		{
			switch ( cursor )
			{
				// This full-row layout is shared by cursors 0, 1, 2 and 7: slots 0 to 2 hold the
				// key, slot 3 holds the user with its null flag in slot 4, slot 5 holds the
				// password read as a 254-character fixed string, and slot 6 holds the JSON text
				// with its null flag in slot 7.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((string[]) buf[5])[0] = rslt.getString(5, 254);
					((string[]) buf[6])[0] = rslt.getLongVarchar(6);
					((bool[]) buf[7])[0] = rslt.wasNull(6);
					break;
				case 1 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((string[]) buf[5])[0] = rslt.getString(5, 254);
					((string[]) buf[6])[0] = rslt.getLongVarchar(6);
					((bool[]) buf[7])[0] = rslt.wasNull(6);
					break;
				case 2 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((string[]) buf[5])[0] = rslt.getString(5, 254);
					((string[]) buf[6])[0] = rslt.getLongVarchar(6);
					((bool[]) buf[7])[0] = rslt.wasNull(6);
					break;
				// Cursor 3 selects only the key columns, so only slots 0 to 2 are filled.
				case 3 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					break;
				// Cursor 7 repeats the layout of cursor 2 because its SELECT text is the same.
				case 7 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((string[]) buf[5])[0] = rslt.getString(5, 254);
					((string[]) buf[6])[0] = rslt.getLongVarchar(6);
					((bool[]) buf[7])[0] = rslt.wasNull(6);
					break;
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

		/// <summary>
		/// Parameter binding is left to the base class, which receives the cursor number, setter
		/// and values unchanged.
		/// </summary>
		void GeneXus.Data.NTier.IDataStoreHelper.setParameters(int cursor , GeneXus.Data.NTier.IFieldSetter setter , object[] values )
		{
			base.setParameters( cursor , setter , values );
		}

	}
}
