/*
 * Checks that a security policy id exists for a repository, returning it unchanged if so or 0 if
 * not. execute stores the repository id and the policy id. initialize builds the buffers and the
 * provider bound to validsecuritypolicyid__default, and executePrivate runs cursor P00K02 and sets
 * a found flag. Example: repository 3 with policy 7 and no matching row returns 0.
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
   public class validsecuritypolicyid : GXProcedure
   {
      /// <summary>
      /// Found flag: 0 before the query, 1 once a row is read.
      /// </summary>
      private short AV10GXLvl1 ;
      private int AV8RepId ;
      private int AV9SecurityPolicyId ;
      private int A16SecPolId ;
      private int A1RepId ;
      private string scmdbuf ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private int aP1_SecurityPolicyId ;
      private IDataStoreProvider pr_default ;
      private int[] P00K02_A16SecPolId ;
      private int[] P00K02_A1RepId ;

      public validsecuritypolicyid( )
      {
         // Builds its own context and loads data stores; IsMain makes cleanup close the
         // connections.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context; cleanup then leaves its connections open.
      /// </summary>
      public validsecuritypolicyid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      public void execute( int aP0_RepId ,
                           ref int aP1_SecurityPolicyId )
      {
         this.AV8RepId = aP0_RepId;
         // The policy id is both input and output through ref.
         this.AV9SecurityPolicyId = aP1_SecurityPolicyId;
         initialize();
         executePrivate();
         aP1_SecurityPolicyId=this.AV9SecurityPolicyId;
      }

      public int executeUdp( int aP0_RepId )
      {
         execute(aP0_RepId, ref aP1_SecurityPolicyId);
         return AV9SecurityPolicyId ;
      }

      public void executeSubmit( int aP0_RepId ,
                                 ref int aP1_SecurityPolicyId )
      {
         validsecuritypolicyid objvalidsecuritypolicyid;
         objvalidsecuritypolicyid = new validsecuritypolicyid();
         objvalidsecuritypolicyid.AV8RepId = aP0_RepId;
         objvalidsecuritypolicyid.AV9SecurityPolicyId = aP1_SecurityPolicyId;
         objvalidsecuritypolicyid.context.SetSubmitInitialConfig(context);
         objvalidsecuritypolicyid.initialize();
         Submit( executePrivateCatch,objvalidsecuritypolicyid);
         aP1_SecurityPolicyId=this.AV9SecurityPolicyId;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((validsecuritypolicyid)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Logs any exception from the submitted run to the event log and rethrows it.
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV10GXLvl1 = 0;
         /* Using cursor P00K02 */
         pr_default.execute(0, new Object[] {AV8RepId, AV9SecurityPolicyId});
         // The query already filters on both ids, so any row means a match; the break stops after
         // the first, and status 101 ends the loop when no row is returned.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A16SecPolId = P00K02_A16SecPolId[0];
            A1RepId = P00K02_A1RepId[0];
            AV10GXLvl1 = 1;
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            break;
         }
         pr_default.close(0);
         // No row: the id is replaced by 0; otherwise the caller's value is kept.
         if ( AV10GXLvl1 == 0 )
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
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         scmdbuf = "";
         P00K02_A16SecPolId = new int[1] ;
         P00K02_A1RepId = new int[1] ;
         // Buffers must exist before the provider, so initialize runs before executePrivate; array
         // order matches the buf indexes in getResults.
         pr_default = new DataStoreProvider(context, new validsecuritypolicyid__default(),
            new Object[][] {
                new Object[] {
               P00K02_A16SecPolId, P00K02_A1RepId
               }
            }
         );
      }

   }

   public class validsecuritypolicyid__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Static and built once on first use, shared by all instances.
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
            // Filters gam.SecurityPolicy by RepId and SecPolId without shared locks (NOLOCK);
            // HARDLY_EVER is the cache frequency set for this query.
            def = new CursorDef[] {
                new CursorDef("P00K02", "SELECT [SecPolId], [RepId] FROM gam.[SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = @AV8RepId and [SecPolId] = @AV9SecurityPolicyId ORDER BY [RepId], [SecPolId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new ParDef("@AV8RepId", GXType.Int32, 9, 0) ,new ParDef("@AV9SecurityPolicyId", GXType.Int32, 9, 0) } ,1, GxCacheFrequency.HARDLY_EVER ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // SecPolId goes to buf[0] and RepId to buf[1]; no null flags are read.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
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
