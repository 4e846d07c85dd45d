/*
 * Confirms that a security policy id exists in a given repository, and resets the id to 0 when it
 * does not. executePrivate runs cursor P00K02 through pr_default. That cursor is a SELECT on
 * gam.SecurityPolicy filtered by both RepId and SecPolId. validsecuritypolicyid__default defines
 * the query, binds the two ids and copies the returned columns into the buffers that initialize
 * sets up. The policy id is an in/out value, and on a match it comes back unchanged.
 */
using System;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Programs;
using GeneXus.Security.Api;
namespace Jalnora.Security.API
{
   public class validsecuritypolicyid : GXProcedure
   {
      public validsecuritypolicyid( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
            IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public validsecuritypolicyid( IGxContext context )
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
      /// The id goes in by ref and comes back either as given or as 0.
      /// </summary>
      public void execute( int aP0_RepId ,
                           ref int aP1_SecurityPolicyId )
      {
         this.AV8RepId = aP0_RepId;
         this.AV9SecurityPolicyId = aP1_SecurityPolicyId;
         initialize();
         executePrivate();
         aP1_SecurityPolicyId=this.AV9SecurityPolicyId;
      }

      public int executeUdp( int aP0_RepId )
      {
         this.AV8RepId = aP0_RepId;
         this.AV9SecurityPolicyId = aP1_SecurityPolicyId;
         initialize();
         executePrivate();
         aP1_SecurityPolicyId=this.AV9SecurityPolicyId;
         return AV9SecurityPolicyId ;
      }

      /// <summary>
      /// Queues the check on a thread-pool thread against a new instance and returns without
      /// waiting for it.
      /// </summary>
      public void executeSubmit( int aP0_RepId ,
                                 ref int aP1_SecurityPolicyId )
      {
         validsecuritypolicyid objvalidsecuritypolicyid;
         objvalidsecuritypolicyid = new validsecuritypolicyid();
         objvalidsecuritypolicyid.AV8RepId = aP0_RepId;
         objvalidsecuritypolicyid.AV9SecurityPolicyId = aP1_SecurityPolicyId;
         objvalidsecuritypolicyid.context.SetSubmitInitialConfig(context);
         objvalidsecuritypolicyid.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)),(Object)(objvalidsecuritypolicyid));
         aP1_SecurityPolicyId=this.AV9SecurityPolicyId;
      }

      /// <summary>
      /// Worker callback: logs any exception to the event log and then rethrows it.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((validsecuritypolicyid)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw ;
         }
      }

      private void executePrivate( )
      {
         // Stays 0 unless the cursor yields a row.
         AV12GXLvl1 = 0;
         /* Using cursor P00K02 */
         pr_default.execute(0, new Object[] {AV8RepId, AV9SecurityPolicyId});
         // At most one pass: the break leaves after the first row, and status 101 skips the body
         // when no row exists.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A16SecPolId = P00K02_A16SecPolId[0] ;
            A1RepId = P00K02_A1RepId[0] ;
            AV12GXLvl1 = 1;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
         // No row for this repository and id pair, so the id becomes 0. For example, RepId 3 with
         // policy 7 missing from gam.SecurityPolicy returns 0, while a stored pair returns 7.
         if ( AV12GXLvl1 == 0 )
         {
            AV9SecurityPolicyId = 0;
         }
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
         scmdbuf = "";
         // Int arrays of length 1, one per selected column, listed in the order getResults fills
         // them.
         P00K02_A16SecPolId = new int[1] ;
         P00K02_A1RepId = new int[1] ;
         pr_default = new DataStoreProvider(context, new validsecuritypolicyid__default(),
            new Object[][] {
                new Object[] {
               P00K02_A16SecPolId, P00K02_A1RepId
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV12GXLvl1 ;
      private int AV8RepId ;
      private int AV9SecurityPolicyId ;
      private int A16SecPolId ;
      private int A1RepId ;
      private String scmdbuf ;
      private IDataStoreProvider pr_default ;
      private int[] P00K02_A16SecPolId ;
      private int[] P00K02_A1RepId ;
      private int aP1_SecurityPolicyId ;
      private IGxDataStore dsGAM;
      private IGxDataStore dsDefault;
   }

   /// <summary>
   /// Cursor helper for pr_default: defines the query and moves parameters and results between the
   /// provider and the buffers.
   /// </summary>
   public class validsecuritypolicyid__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the definitions are built on the first getCursors call and shared by every
      /// instance after that.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00K02;
            // Parameter descriptions in placeholder order: RepId first, then SecurityPolicyId,
            // both Informix integers.
            prmP00K02 = new Object[] {
            new Object[] {"AV8RepId",IBM.Data.Informix.IfxType.Integer,9,0} ,
            new Object[] {"AV9SecurityPolicyId",IBM.Data.Informix.IfxType.Integer,9,0}
            };
            def= new CursorDef[] {
                new CursorDef("P00K02", "SELECT SecPolId, RepId FROM gam.SecurityPolicy WHERE RepId = ? and SecPolId = ? ORDER BY RepId, SecPolId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP00K02,1, 2,false,true)
             };
         }
      }

      /// <summary>
      /// Cursor 0 only: result column 1 (SecPolId) goes to buf[0] and column 2 (RepId) goes to
      /// buf[1], matching the array order given in initialize.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  return;
         }
      }

      /// <summary>
      /// parms follows the Object array passed to pr_default.execute, so parms[0] is the repository
      /// id for the first placeholder and parms[1] is the policy id for the second.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (int)parms[1]);
                  return;
         }
      }

      /// <summary>
      /// Cursors of this helper run against the GAM data store.
      /// </summary>
      public String getDataStoreName( )
      {
         return "GAM";
      }

   }

}
