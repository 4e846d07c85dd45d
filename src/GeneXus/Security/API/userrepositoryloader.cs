/*
 * Loads one user-repository row, matched by user GUID and repository id, into a new
 * SdtUserRepository and returns it. execute sets the two keys and a fresh result object.
 * initialize builds the result buffers and the data-store provider bound to
 * userrepositoryloader__default, and executePrivate opens cursor P000M2 and copies the first row
 * it finds. The helper class holds the SQL, fills the buffers from each fetched row and names the
 * GAM data store. If no row matches, the returned object is the untouched one created in execute.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API {
   public class userrepositoryloader : GXProcedure
   {
      /// <summary>
      /// A286UserGUID and A1RepId are the query keys; the other A fields receive the fetched row's
      /// columns, and each n field tells whether its column was null.
      /// </summary>
      private int A1RepId ;
      private int A60UserRepSecPolId ;
      private int A779UserRepQstUserId ;
      private long A503UserRepMainRoleId ;
      private string A286UserGUID ;
      private string scmdbuf ;
      private string A349UserRepRecPwdAns ;
      private bool n60UserRepSecPolId ;
      private bool n503UserRepMainRoleId ;
      private bool n779UserRepQstUserId ;
      private bool n349UserRepRecPwdAns ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers the provider fills on each fetch, in the order listed in initialize
      /// and written by getResults.
      /// </summary>
      private string[] P000M2_A286UserGUID ;
      private int[] P000M2_A1RepId ;
      private int[] P000M2_A60UserRepSecPolId ;
      private bool[] P000M2_n60UserRepSecPolId ;
      private long[] P000M2_A503UserRepMainRoleId ;
      private bool[] P000M2_n503UserRepMainRoleId ;
      private int[] P000M2_A779UserRepQstUserId ;
      private bool[] P000M2_n779UserRepQstUserId ;
      private string[] P000M2_A349UserRepRecPwdAns ;
      private bool[] P000M2_n349UserRepRecPwdAns ;
      private SdtUserRepository aP2_Gxm1userrepository ;
      private SdtUserRepository Gxm1userrepository ;

      public userrepositoryloader( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context; IsMain false leaves its connections open at cleanup.
      /// </summary>
      public userrepositoryloader( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      public void execute( string aP0_UserGUID ,
                           int aP1_RepId ,
                           out SdtUserRepository aP2_Gxm1userrepository )
      {
         this.A286UserGUID = aP0_UserGUID;
         this.A1RepId = aP1_RepId;
         // The result object is created before initialize, which does not touch it, so with no
         // matching row it comes back with none of the columns set.
         this.Gxm1userrepository = new SdtUserRepository(context) ;
         initialize();
         executePrivate();
         aP2_Gxm1userrepository=this.Gxm1userrepository;
      }

      public SdtUserRepository executeUdp( string aP0_UserGUID ,
                                           int aP1_RepId )
      {
         execute(aP0_UserGUID, aP1_RepId, out aP2_Gxm1userrepository);
         return Gxm1userrepository ;
      }

      public void executeSubmit( string aP0_UserGUID ,
                                 int aP1_RepId ,
                                 out SdtUserRepository aP2_Gxm1userrepository )
      {
         userrepositoryloader objuserrepositoryloader;
         objuserrepositoryloader = new userrepositoryloader();
         objuserrepositoryloader.A286UserGUID = aP0_UserGUID;
         objuserrepositoryloader.A1RepId = aP1_RepId;
         objuserrepositoryloader.Gxm1userrepository = new SdtUserRepository(context) ;
         objuserrepositoryloader.context.SetSubmitInitialConfig(context);
         objuserrepositoryloader.initialize();
         Submit( executePrivateCatch,objuserrepositoryloader);
         aP2_Gxm1userrepository=this.Gxm1userrepository;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((userrepositoryloader)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* Using cursor P000M2 */
         pr_default.execute(0, new Object[] {A286UserGUID, A1RepId});
         // The cursor runs with the GUID and repository id as parameters; the loop stops on status
         // 101, reached when no row is left, and the break after the first row means at most one
         // row is copied.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Copies each column's buffer slot into the A and n fields before moving them into the
            // result.
            A60UserRepSecPolId = P000M2_A60UserRepSecPolId[0];
            n60UserRepSecPolId = P000M2_n60UserRepSecPolId[0];
            A503UserRepMainRoleId = P000M2_A503UserRepMainRoleId[0];
            n503UserRepMainRoleId = P000M2_n503UserRepMainRoleId[0];
            A779UserRepQstUserId = P000M2_A779UserRepQstUserId[0];
            n779UserRepQstUserId = P000M2_n779UserRepQstUserId[0];
            A349UserRepRecPwdAns = P000M2_A349UserRepRecPwdAns[0];
            n349UserRepRecPwdAns = P000M2_n349UserRepRecPwdAns[0];
            // Keys come from the inputs, which equal the row's keys because the query filters on
            // both.
            Gxm1userrepository.gxTpr_Userguid = A286UserGUID;
            Gxm1userrepository.gxTpr_Repid = A1RepId;
            Gxm1userrepository.gxTpr_Userrepsecpolid = A60UserRepSecPolId;
            Gxm1userrepository.gxTpr_Userrepmainroleid = A503UserRepMainRoleId;
            Gxm1userrepository.gxTpr_Userrepqstuserid = A779UserRepQstUserId;
            Gxm1userrepository.gxTpr_Userreprecpwdans = A349UserRepRecPwdAns;
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            break;
         }
         // The cursor is closed before cleanup whether or not a row was found.
         pr_default.close(0);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         scmdbuf = "";
         P000M2_A286UserGUID = new string[] {""} ;
         P000M2_A1RepId = new int[1] ;
         P000M2_A60UserRepSecPolId = new int[1] ;
         P000M2_n60UserRepSecPolId = new bool[] {false} ;
         P000M2_A503UserRepMainRoleId = new long[1] ;
         P000M2_n503UserRepMainRoleId = new bool[] {false} ;
         P000M2_A779UserRepQstUserId = new int[1] ;
         P000M2_n779UserRepQstUserId = new bool[] {false} ;
         P000M2_A349UserRepRecPwdAns = new string[] {""} ;
         P000M2_n349UserRepRecPwdAns = new bool[] {false} ;
         A349UserRepRecPwdAns = "";
         // The provider needs the buffers created just above, so initialize must run before
         // executePrivate; the order of this array matches the buf indexes in getResults.
         pr_default = new DataStoreProvider(context, new userrepositoryloader__default(),
            new Object[][] {
                new Object[] {
               P000M2_A286UserGUID, P000M2_A1RepId, P000M2_A60UserRepSecPolId, P000M2_n60UserRepSecPolId, P000M2_A503UserRepMainRoleId, P000M2_n503UserRepMainRoleId, P000M2_A779UserRepQstUserId, P000M2_n779UserRepQstUserId, P000M2_A349UserRepRecPwdAns, P000M2_n349UserRepRecPwdAns
               }
            }
         );
      }

   }

   /// <summary>
   /// Holds the one cursor definition and maps result columns into the buffers for the provider.
   /// </summary>
   public class userrepositoryloader__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Static and built lazily on first use, so every instance shares the same definitions.
      /// </summary>
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // WITH (NOLOCK) reads without taking shared locks; @UserGUID is a VarChar of up to 40
            // and @RepId a 32-bit int; caching is off for this query.
            def = new CursorDef[] {
                new CursorDef("P000M2", "SELECT [UserGUID], [RepId], [UserRepSecPolId], [UserRepMainRoleId], [UserRepQstUserId], [UserRepRecPwdAns] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID and [RepId] = @RepId ORDER BY [UserGUID], [RepId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new ParDef("@UserGUID", GXType.VarChar, 40, 0) ,new ParDef("@RepId", GXType.Int32, 9, 0) } ,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Each column goes to the next value slot and its null flag right after it; for
               // example, column 3, UserRepSecPolId, fills buf[2] and its wasNull flag fills
               // buf[3]. The GUID is read with length 40 and the answer with 254.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((long[]) buf[4])[0] = rslt.getLong(4);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((int[]) buf[6])[0] = rslt.getInt(5);
                  ((bool[]) buf[7])[0] = rslt.wasNull(5);
                  ((string[]) buf[8])[0] = rslt.getString(6, 254);
                  ((bool[]) buf[9])[0] = rslt.wasNull(6);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         // Binds the cursor to the store named "GAM".
         return "GAM";
      }

   }

}
