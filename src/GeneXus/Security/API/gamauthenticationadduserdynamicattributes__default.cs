/*
 * Defines the four SQL statements of the GAM data store that maintain a user's dynamic attributes.
 * They update an attribute's value and multi-value flag, insert a new attribute row with an empty
 * token, delete every multi-value row of one user attribute, and insert a single multi-value row.
 * The definitions are built once into a static array. getCursors wraps each one in an
 * UpdateCursor, and a cursor's position in the returned array is its cursor number.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
	public class gamauthenticationadduserdynamicattributes__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Shared by all instances and filled on first use; index 0 to 3 is the cursor number
		/// callers pass to the provider.
		/// </summary>
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// A new cursor array is built on each call, but every cursor wraps the same shared
			// definition objects.
			Cursor[] cursors = new Cursor[4];
			cursors[0] = new UpdateCursor(def[0]);
			cursors[1] = new UpdateCursor(def[1]);
			cursors[2] = new UpdateCursor(def[2]);
			cursors[3] = new UpdateCursor(def[3]);
			return cursors ;
		}

		private void cursorDefinitions( )
		{
			// Definitions are built only once, when the shared array is still empty.
			if ( def == null )
			{
				Object[] prmP00MZ2;
				 // Each parameter list follows the order in which its placeholders appear in the
				 // SQL text. The value parameters are marked nullable, so a null value can be
				 // written.
				 prmP00MZ2 = new Object[] {
				new ParDef("@UserAttVal",GXType.NVarChar,2048,100){Nullable=true} ,
				new ParDef("@UserAttIsMV",GXType.Boolean,4,0) ,
				new ParDef("@AV9User__Guid",GXType.Char,40,0) ,
				new ParDef("@AV10UserAttribute__Id",GXType.Char,60,0)
				};
				Object[] prmP00MZ3;
				 prmP00MZ3 = new Object[] {
				new ParDef("@UserGUID",GXType.NChar,40,0) ,
				new ParDef("@UserAttId",GXType.NChar,60,0) ,
				new ParDef("@UserAttIsMV",GXType.Boolean,4,0) ,
				new ParDef("@UserAttVal",GXType.NVarChar,2048,100){Nullable=true}
				};
				Object[] prmP00MZ4;
				 prmP00MZ4 = new Object[] {
				new ParDef("@AV9User__Guid",GXType.Char,40,0) ,
				new ParDef("@AV10UserAttribute__Id",GXType.Char,60,0)
				};
				Object[] prmP00MZ5;
				 prmP00MZ5 = new Object[] {
				new ParDef("@UserGUID",GXType.NChar,40,0) ,
				new ParDef("@UserAttId",GXType.NChar,60,0) ,
				new ParDef("@UserAttMVId",GXType.NChar,60,0) ,
				new ParDef("@UserAttMVVal",GXType.NVarChar,2048,100){Nullable=true}
				};
				def= new CursorDef[] {
					new CursorDef("P00MZ2", "UPDATE gam.[UserAtt] SET [UserAttVal]=@UserAttVal, [UserAttIsMV]=@UserAttIsMV  WHERE [UserGUID] = @AV9User__Guid and [UserAttId] = @AV10UserAttribute__Id", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00MZ2)
					,new CursorDef("P00MZ3", "INSERT INTO gam.[UserAtt]([UserGUID], [UserAttId], [UserAttIsMV], [UserAttVal], [UserAttToken]) VALUES(@UserGUID, @UserAttId, @UserAttIsMV, @UserAttVal, '')", GxErrorMask.GX_NOMASK,prmP00MZ3)
					,new CursorDef("P00MZ4", "DELETE FROM gam.[UserAttMultiValue]  WHERE [UserGUID] = @AV9User__Guid and [UserAttId] = @AV10UserAttribute__Id", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00MZ4)
					,new CursorDef("P00MZ5", "INSERT INTO gam.[UserAttMultiValue]([UserGUID], [UserAttId], [UserAttMVId], [UserAttMVVal]) VALUES(@UserGUID, @UserAttId, @UserAttMVId, @UserAttMVVal)", GxErrorMask.GX_NOMASK,prmP00MZ5)
				};
			}
		}

		/// <summary>
		/// Left empty because none of the four statements returns rows to read back.
		/// </summary>
		public void getResults( int cursor ,
							   IFieldGetter rslt ,
							   Object[] buf )
		{
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

		void IDataStoreHelper.setParameters( int cursor ,
							   IFieldSetter stmt ,
							   Object[] parms )
		{
			// Binding is left to the base helper, which works from the ParDef lists above.
			base.setParameters(cursor, stmt, parms);
		}

	}

}
