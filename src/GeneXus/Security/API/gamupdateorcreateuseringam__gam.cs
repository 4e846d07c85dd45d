/*
 * A helper for the same "GAM" data store that declares no statements: getCursors returns an empty
 * array, getResults does nothing, and parameter binding is forwarded to the base class.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
   public class gamupdateorcreateuseringam__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         Cursor[] cursors = new Cursor[0];
         return cursors ;
      }

      private static CursorDef[] def ;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // An empty but non-null array, so the null check succeeds only once.
            def = new CursorDef[0] ;
         }
      }

      public  override string getDataStoreName( )
      {
         return "GAM";
      }

      public  void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
                                                              IFieldSetter stmt ,
                                                              Object[] parms )
      {
         this.setParameters(cursor, stmt, parms);
      }

   }

}
