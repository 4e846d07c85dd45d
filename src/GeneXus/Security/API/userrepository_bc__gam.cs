/*
 * Supplies an empty cursor set for the data store named "GAM", so getCursors yields no cursors and
 * the result and parameter callbacks have nothing to read or bind.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
    public /*sealed*/ class userrepository_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
    {
        private static CursorDef[] def;
        public ICursor[] getCursors( )
        {
            cursorDefinitions();
            return new Cursor[] {
             };
        }

        private void cursorDefinitions( )
        {
            // The static array is built on first call and then shared by every instance; it holds
            // no definitions.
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

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }
         public string getDataStoreName()
         {
            // This name identifies the data store the helper serves.
            return "GAM";
         }

}

}
