/*
 * Defines the one database cursor used to check whether a user GUID is linked to a repository id
 * in the UserRepository table of the GAM data store. getCursors builds the definition once and
 * wraps it in a ForEachCursor. getResults then copies each fetched row into the caller's buffers.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data.Synchronization;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Db;
using GeneXus.Deploy.AzureFunctions.Handlers.Procedure;
using GeneXus.Deploy.AzureFunctions.Handlers.Transaction;
using GeneXus.Images;
using GeneXus.Mail;
using GeneXus.Messaging;
using GeneXus.Metadata;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Reports.PDF;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Security.API;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using System;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
   public class gamvaliduserrepositoryaccess__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions( );
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the cursor definitions built on the first call are shared by every later
      /// instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00N32;
            prmP00N32 = new Object[] {
            new ParDef("@AV11UserGUID",GXType.NChar,40,0) ,
            new ParDef("@AV10CacheRepository__Id",GXType.Int32,9,0)
            };
            // The NOLOCK hint reads without waiting for or taking shared locks, so uncommitted
            // changes can be seen. Both filters are equality tests on the same two columns the
            // rows are ordered by.
            def = new CursorDef[] {
                new CursorDef("P00N32", "SELECT [RepId], [UserGUID] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [UserGUID] = @AV11UserGUID and [RepId] = @AV10CacheRepository__Id ORDER BY [UserGUID], [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00N32, 1,GxCacheFrequency.OFF,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // buf[0] receives RepId, and buf[1] receives UserGUID read as a 40-character
               // string, matching the column order of the SELECT.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 40);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

      /// <summary>
      /// Explicit interface member that forwards the call to the base class setParameters.
      /// </summary>
      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         setParameters(cursor, stmt, parms);
      }

   }

}
