/*
 * Supplies the single SQL statement for the GAM data store: an UPDATE on OauthGrantUserApp that
 * sets status 'C' with an update date, update user and revoked date for one user GUID and
 * repository id. getCursors builds the definitions once into the static def array and wraps the
 * statement as an update cursor. setParameters binds values from the caller's parms array in the
 * order the statement declares its parameters. getResults has nothing to read because the update
 * returns no rows.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Object;
using System.Xml.Serialization;
using GeneXus.Procedure;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using GeneXus.Http.Client;
using GeneXus.Security;
namespace Jalnora.Security.API {
   public class gamrevokeusergrants__default : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
         };
      }

      private void cursorDefinitions( )
      {
         // The definitions are built on the first getCursors call and kept in the static field,
         // which every instance shares.
         if ( def == null )
         {
            Object[] prmP009X2;
            // The order of these entries matches the 1-based parameter positions used in
            // setParameters.
            prmP009X2 = new Object[] {
            new Object[] {"@OGUserAppUpdDate",System.Data.SqlDbType.DateTime,8,5} ,
            new Object[] {"@OGUserAppUpdUser",System.Data.SqlDbType.NVarChar,250,60} ,
            new Object[] {"@OGUserAppRevokedDate",System.Data.SqlDbType.DateTime,10,5} ,
            new Object[] {"@AV9UserGUID",System.Data.SqlDbType.NChar,40,0} ,
            new Object[] {"@AV8CacheRepository__Id",System.Data.SqlDbType.Int,9,0}
            };
            // Only rows whose revoked date equals the fixed literal, or whose status is 'A', are
            // changed.
            def= new CursorDef[] {
                new CursorDef("P009X2", "UPDATE gam.[OauthGrantUserApp] SET [OGUserAppUpdDate]=@OGUserAppUpdDate, [OGUserAppUpdUser]=@OGUserAppUpdUser, [OGUserAppStatus]='C', [OGUserAppRevokedDate]=@OGUserAppRevokedDate  WHERE ([UserGUID] = @AV9UserGUID and [RepId] = @AV8CacheRepository__Id) AND (([OGUserAppRevokedDate] = convert( DATETIME, '17530101', 112 )) or [OGUserAppStatus] = 'A')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP009X2)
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
         switch ( cursor )
         {
               case 0 :
                  // For the first three parameters, parms pairs a null flag with a value. For
                  // example, if parms[0] is true, parameter 1 is bound as NULL and parms[1] is
                  // ignored. The user GUID and repository id at parms[6] and parms[7] have no flag
                  // and are always bound.
                  if ( (bool)parms[0] )
                  {
                     stmt.setNull( 1 , System.Data.SqlDbType.DateTime );
                  }
                  else
                  {
                     stmt.SetParameterDatetime(1, (DateTime)parms[1]);
                  }
                  if ( (bool)parms[2] )
                  {
                     stmt.setNull( 2 , System.Data.SqlDbType.NVarChar );
                  }
                  else
                  {
                     stmt.SetParameter(2, (String)parms[3]);
                  }
                  if ( (bool)parms[4] )
                  {
                     stmt.setNull( 3 , System.Data.SqlDbType.DateTime );
                  }
                  else
                  {
                     stmt.SetParameterDatetime(3, (DateTime)parms[5]);
                  }
                  stmt.SetParameter(4, (String)parms[6]);
                  stmt.SetParameter(5, (int)parms[7]);
                  break;
         }
      }

      public String getDataStoreName( )
      {
         // Names the data store whose connection runs this cursor.
         return "GAM";
      }

   }

}
