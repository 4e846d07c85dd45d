/*
 * Serves as a data-store helper for the "GAM" store that defines no cursors. getCursors fills in a
 * zero-length cursor definition array on its first call and returns no cursors, so the result and
 * parameter callbacks do nothing.
 */
namespace Jalnora.Security.API {
   using System;
   using GeneXus.Data.NTier.ADO;
   public class gamsessionapi__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      public GeneXus.Data.NTier.ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {  };
      }

      /// <summary>
      /// Static, so every instance shares it; it stays null until cursorDefinitions first runs.
      /// </summary>
      private static GeneXus.Data.NTier.ADO.CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new GeneXus.Data.NTier.ADO.CursorDef[0];
         }
      }

      public  void getResults( int cursor ,
                              GeneXus.Data.NTier.IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public  void setParameters( int cursor ,
                                 GeneXus.Data.NTier.IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
