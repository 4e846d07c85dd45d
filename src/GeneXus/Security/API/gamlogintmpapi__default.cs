/*
 * Holds the SQL for temporary login records in the LoginTmp table of the gam schema, each keyed by
 * a 60-character token state. It defines six statements: an insert of token state, date-time and
 * data; a locking select and a NOLOCK select by token state; and three deletes by token state.
 * getCursors wraps each definition in a cursor at the same index, and getResults copies the
 * columns of the two selects into the caller's buffers.
 */
using GeneXus.Core.genexus.common;
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API{
	public class gamlogintmpapi__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Array positions must match def and getResults: the selects at 1 and 3 become
			// ForEachCursor, and the insert and deletes become UpdateCursor.
			Cursor[] cursors = new Cursor[6];
			cursors[0] = new UpdateCursor(def[0]);
			cursors[1] = new ForEachCursor(def[1]);
			cursors[2] = new UpdateCursor(def[2]);
			cursors[3] = new ForEachCursor(def[3]);
			cursors[4] = new UpdateCursor(def[4]);
			cursors[5] = new UpdateCursor(def[5]);
			return cursors ;
		}

		/// <summary>
		/// Static, so the definitions are built once and shared by every instance of this helper.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Built on first use only; later calls reuse the same array.
			if ( def == null )
			{
				 Object[] prmP003Q2;
				 // The parameters follow the insert's placeholders in order, and the data value is
				 // a VarChar of up to 4000 characters.
				 prmP003Q2 = new Object[] {
				new ParDef("@LoginTmpTokenState",GXType.Char,60,0) ,
				new ParDef("@LoginTmpDateTime",GXType.DateTime2,10,5) ,
				new ParDef("@LoginTmpData",GXType.VarChar,4000,0) 
				} ;
				 Object[] prmP003Q3;
				 prmP003Q3 = new Object[] {
				new ParDef("@AV24Logi_1Gamtokenstate",GXType.NChar,60,0)
				} ;
				 Object[] prmP003Q4;
				 prmP003Q4 = new Object[] {
				new ParDef("@LoginTmpTokenState",GXType.Char,60,0)
				} ;
				 Object[] prmP003Q5;
				 prmP003Q5 = new Object[] {
				new ParDef("@AV24Logi_1Gamtokenstate",GXType.NChar,60,0)
				} ;
				 Object[] prmP003Q6;
				 prmP003Q6 = new Object[] {
				new ParDef("@AV24Logi_1Gamtokenstate",GXType.NChar,60,0)
				} ;
				 Object[] prmP003Q7;
				 prmP003Q7 = new Object[] {
				new ParDef("@AV24Logi_1Gamtokenstate",GXType.NChar,60,0)
				} ;
				def= new CursorDef[] {
					new CursorDef("P003Q2", "INSERT INTO gam.[LoginTmp]([LoginTmpTokenState], [LoginTmpDateTime], [LoginTmpData]) VALUES(@LoginTmpTokenState, @LoginTmpDateTime, @LoginTmpData)", GxErrorMask.GX_NOMASK,prmP003Q2)
					,new CursorDef("P003Q3", "SELECT [LoginTmpTokenState] FROM gam.[LoginTmp] WITH (UPDLOCK) WHERE [LoginTmpTokenState] = @AV24Logi_1Gamtokenstate ORDER BY [LoginTmpTokenState] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003Q3,1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("P003Q4", "DELETE FROM gam.[LoginTmp]  WHERE [LoginTmpTokenState] = @LoginTmpTokenState", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP003Q4)
					,new CursorDef("P003Q5", "SELECT [LoginTmpTokenState], [LoginTmpDateTime], [LoginTmpData] FROM gam.[LoginTmp] WITH (NOLOCK) WHERE [LoginTmpTokenState] = @AV24Logi_1Gamtokenstate ORDER BY [LoginTmpTokenState] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003Q5,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P003Q6", "DELETE FROM gam.[LoginTmp]  WHERE [LoginTmpTokenState] = @AV24Logi_1Gamtokenstate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP003Q6)
					,new CursorDef("P003Q7", "DELETE FROM gam.[LoginTmp]  WHERE [LoginTmpTokenState] = @AV24Logi_1Gamtokenstate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP003Q7)
				};
			}
		}

		/// <summary>
		/// cursor is the index into def, and buf holds one single-element array per selected
		/// column, in select-list order.
		/// </summary>
		public void getResults( int cursor ,
                                      IFieldGetter rslt ,
                                      Object[] buf )
		{
			switch ( cursor )
			{
				// Cursor 1, the UPDLOCK select, returns only the token state, read as 60
				// characters.
				case 1 :
					((string[]) buf[0])[0] = rslt.getString(1, 60);
					break;
				// Cursor 3, the NOLOCK select, returns token state, date-time and data from
				// columns 1 to 3; other cursor numbers read nothing here.
				case 3 :
					((string[]) buf[0])[0] = rslt.getString(1, 60);
					((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					break;
			}
		}

                /// <summary>
                /// Binds these statements to the data store named GAM.
                /// </summary>
                public override string getDataStoreName( )
                  {
                     return "GAM";
                  }

	}

}
