/*
 * Reads one user-repository row from the GAM store by user GUID and repository id and returns it
 * as a new SdtUserRepository. executePrivate runs one parameterized query on gam.UserRepository
 * through the nested helper class. The helper's getResults fills the single-slot buffers that
 * initialize registered with the cursor provider, and the first row's values are copied into the
 * returned object. When no row matches, the object comes back as constructed, with none of its
 * fields set by this code.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using IBM.Data.Informix;
using System;
using System.Threading;
namespace Jalnora.Security.API {
   public class userrepositoryloader : GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates its own context and data stores; IsMain true makes cleanup close
      /// the connections afterwards.
      /// </summary>
      public userrepositoryloader( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context; cleanup leaves its connections open because IsMain is false.
      /// </summary>
      public userrepositoryloader( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// The key values go straight into the fields the query binds. The result object is created
      /// before the run, so a miss still returns a non-null object.
      /// </summary>
      public void execute( string aP0_UserGUID ,
                           int aP1_RepId ,
                           out SdtUserRepository aP2_Gxm1userrepository )
      {
         this.A286UserGUID = aP0_UserGUID;
         this.A1RepId = aP1_RepId;
         this.Gxm1userrepository = new SdtUserRepository(context) ;
         initialize();
         executePrivate();
         aP2_Gxm1userrepository=this.Gxm1userrepository;
      }

      /// <summary>
      /// Same as execute, with the loaded object as the return value.
      /// </summary>
      public SdtUserRepository executeUdp( string aP0_UserGUID ,
                                           int aP1_RepId )
      {
         this.A286UserGUID = aP0_UserGUID;
         this.A1RepId = aP1_RepId;
         this.Gxm1userrepository = new SdtUserRepository(context) ;
         initialize();
         executePrivate();
         aP2_Gxm1userrepository=this.Gxm1userrepository;
         return Gxm1userrepository ;
      }

      /// <summary>
      /// Runs the load on a thread pool thread with a new instance and returns without waiting for
      /// it.
      /// </summary>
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
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objuserrepositoryloader);
         aP2_Gxm1userrepository=this.Gxm1userrepository;
      }

      /// <summary>
      /// Worker body for executeSubmit: logs any exception to the event log, then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((userrepositoryloader)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         /* Using cursor P000M2 */
         pr_default.execute(0, new Object[] {A286UserGUID, A1RepId});
         // Status 101 means the cursor has no row; the break keeps only the first row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A60UserRepSecPolId = P000M2_A60UserRepSecPolId[0] ;
            // The n-prefixed values are the was-null flags of the nullable columns; the setters
            // below receive only the value fields.
            n60UserRepSecPolId = P000M2_n60UserRepSecPolId[0] ;
            A503UserRepMainRoleId = P000M2_A503UserRepMainRoleId[0] ;
            n503UserRepMainRoleId = P000M2_n503UserRepMainRoleId[0] ;
            A779UserRepQstUserId = P000M2_A779UserRepQstUserId[0] ;
            n779UserRepQstUserId = P000M2_n779UserRepQstUserId[0] ;
            A349UserRepRecPwdAns = P000M2_A349UserRepRecPwdAns[0] ;
            n349UserRepRecPwdAns = P000M2_n349UserRepRecPwdAns[0] ;
            // Key fields come from the inputs, which the query has already matched, not from the
            // row's UserGUID and RepId buffers.
            Gxm1userrepository.gxTpr_Userguid = A286UserGUID;
            Gxm1userrepository.gxTpr_Repid = A1RepId;
            Gxm1userrepository.gxTpr_Userrepsecpolid = A60UserRepSecPolId;
            Gxm1userrepository.gxTpr_Userrepmainroleid = A503UserRepMainRoleId;
            Gxm1userrepository.gxTpr_Userrepqstuserid = A779UserRepQstUserId;
            Gxm1userrepository.gxTpr_Userreprecpwdans = A349UserRepRecPwdAns;
            break;
         }
         // Closes the cursor before cleanup, whether a row was found or not.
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
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // Allocates the single-slot buffers that getResults fills; this must happen before
         // executePrivate runs the cursor.
         scmdbuf = "" ;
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
         A349UserRepRecPwdAns = "" ;
         // Buffer order must match the buf indexes in getResults: GUID, RepId, then each nullable
         // value followed by its null flag.
         pr_default = new DataStoreProvider(context, new userrepositoryloader__default(),
            new Object[][] {
                new Object[] {
               P000M2_A286UserGUID, P000M2_A1RepId, P000M2_A60UserRepSecPolId, P000M2_n60UserRepSecPolId, P000M2_A503UserRepMainRoleId, P000M2_n503UserRepMainRoleId, P000M2_A779UserRepQstUserId, P000M2_n779UserRepQstUserId, P000M2_A349UserRepRecPwdAns, P000M2_n349UserRepRecPwdAns
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// A1RepId and A286UserGUID are the query keys set by the entry methods before initialize,
      /// which does not reset them.
      /// </summary>
      private int A1RepId ;
      private int A60UserRepSecPolId ;
      private int A779UserRepQstUserId ;
      private long A503UserRepMainRoleId ;
      private string A286UserGUID ;
      private string scmdbuf ;
      private string A349UserRepRecPwdAns ;
      /// <summary>
      /// Was-null flags copied from the buffers; they are not passed on to the result object.
      /// </summary>
      private bool n60UserRepSecPolId ;
      private bool n503UserRepMainRoleId ;
      private bool n779UserRepQstUserId ;
      private bool n349UserRepRecPwdAns ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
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
   }

   public class userrepositoryloader__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
      };
   }

   /// <summary>
   /// Built once and shared by all helper instances, because def is static and only filled while
   /// null.
   /// </summary>
   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         Object[] prmP000M2;
         // Placeholder order: UserGUID as a 40-character char, then RepId as a 9-digit integer.
         prmP000M2 = new Object[] {
         new Object[] {"UserGUID",IfxType.Char,40,0} ,
         new Object[] {"RepId",IfxType.Integer,9,0}
         };
         def= new CursorDef[] {
             new CursorDef("P000M2", "SELECT UserGUID, RepId, UserRepSecPolId, UserRepMainRoleId, UserRepQstUserId, UserRepRecPwdAns FROM gam.UserRepository WHERE UserGUID = ? and RepId = ? ORDER BY UserGUID, RepId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP000M2,1, 0,false,true )
         };
      }
   }

   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            // Columns 3 to 6 are each followed by wasNull on the same column, so buf alternates
            // value and flag; UserRepRecPwdAns is read with length 254.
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

   public void setParameters( int cursor ,
                              IFieldSetter stmt ,
                              Object[] parms )
   {
      switch ( cursor )
      {
            case 0 :
               // Binding is positional: parms[0] is the GUID and parms[1] the repository id,
               // matching the array built in executePrivate.
               stmt.SetParameter(1, (string)parms[0]);
               stmt.SetParameter(2, (int)parms[1]);
               return;
      }
   }

   public string getDataStoreName( )
   {
      // Routes this cursor to the GAM data store rather than Default.
      return "GAM" ;
}

   }

}
