/*
 * Finds the role in the current repository whose external id matches the given one and, if there
 * is one, saves a membership record that links the user GUID to that role. Callers go through
 * execute, executeUdp or executeSubmit, which copy the arguments into fields. initialize then
 * builds a data store provider over a single cursor, and executePrivate reads that cursor and
 * saves the membership. The helper class holds the SELECT TOP 1 query and copies each result
 * column into the one-element buffer arrays the procedure reads. When repository tracing is on,
 * the inputs and results are written as status messages.
 */
using System;
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
   /// <summary>
   /// Procedure that assigns an externally identified role to a user and reports the main role and
   /// any save errors back to the caller.
   /// </summary>
   public class gamauthenticationadduserrole : GXProcedure
   {
      public gamauthenticationadduserrole( )
      {
         // A standalone run creates its own context and loads the data stores; IsMain is true so
         // cleanup also closes the connections.
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Runs inside the caller's context; IsMain is false, so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public gamauthenticationadduserrole( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// HasMainRole and MainRoleId are in-out: if the caller passes HasMainRole true, MainRoleId
      /// comes back unchanged, otherwise the matched role becomes the main role.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID ,
                           string aP2_RoleExtId ,
                           ref bool aP3_HasMainRole ,
                           ref long aP4_MainRoleId ,
                           out GXBaseCollection<SdtErrorSDT> aP5_Errors )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV13UserGUID = aP1_UserGUID;
         this.AV12RoleExtId = aP2_RoleExtId;
         this.AV11HasMainRole = aP3_HasMainRole;
         this.AV8MainRoleId = aP4_MainRoleId;
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         // The results are copied back only after executePrivate has run, so the ref arguments
         // reflect the updated fields.
         aP3_HasMainRole=this.AV11HasMainRole;
         aP4_MainRoleId=this.AV8MainRoleId;
         aP5_Errors=this.AV10Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       string aP1_UserGUID ,
                                                       string aP2_RoleExtId ,
                                                       ref bool aP3_HasMainRole ,
                                                       ref long aP4_MainRoleId )
      {
         // Passes the aP5_Errors field as the out target and returns AV10Errors, which execute has
         // just assigned to it.
         execute(aP0_CacheRepository, aP1_UserGUID, aP2_RoleExtId, ref aP3_HasMainRole, ref aP4_MainRoleId, out aP5_Errors);
         return AV10Errors ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_UserGUID ,
                                 string aP2_RoleExtId ,
                                 ref bool aP3_HasMainRole ,
                                 ref long aP4_MainRoleId ,
                                 out GXBaseCollection<SdtErrorSDT> aP5_Errors )
      {
         gamauthenticationadduserrole objgamauthenticationadduserrole;
         // A separate instance carries the arguments so that Submit can run executePrivateCatch on
         // it with that object as state.
         objgamauthenticationadduserrole = new gamauthenticationadduserrole();
         objgamauthenticationadduserrole.AV9CacheRepository = aP0_CacheRepository;
         objgamauthenticationadduserrole.AV13UserGUID = aP1_UserGUID;
         objgamauthenticationadduserrole.AV12RoleExtId = aP2_RoleExtId;
         objgamauthenticationadduserrole.AV11HasMainRole = aP3_HasMainRole;
         objgamauthenticationadduserrole.AV8MainRoleId = aP4_MainRoleId;
         objgamauthenticationadduserrole.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // The new instance's context takes its submit settings from this instance's context
         // before initialize builds the cursor provider.
         objgamauthenticationadduserrole.context.SetSubmitInitialConfig(context);
         objgamauthenticationadduserrole.initialize();
         Submit( executePrivateCatch,objgamauthenticationadduserrole);
         aP3_HasMainRole=this.AV11HasMainRole;
         aP4_MainRoleId=this.AV8MainRoleId;
         aP5_Errors=this.AV10Errors;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamauthenticationadduserrole)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged and then rethrown with throw; so the original stack trace is
            // kept.
            GXUtil.SaveToEventLog(  "GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==+++GAMAuthenticationAddUserRole ====== START ---") ;
            context.StatusMessage( "GAMTrace-"+"Parm2:"+AV13UserGUID) ;
            context.StatusMessage( "GAMTrace-"+"Parm3:"+AV12RoleExtId) ;
         }
         /* Using cursor P00MX2 */
         pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Id, AV12RoleExtId});
         // The loop stops when the cursor reports status 101; the break below means at most one
         // row is handled, as the query already returns only the top row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A3RoleExtId = P00MX2_A3RoleExtId[0];
            n3RoleExtId = P00MX2_n3RoleExtId[0];
            A1RepId = P00MX2_A1RepId[0];
            A2RoleId = P00MX2_A2RoleId[0];
            // Only a caller that has no main role yet gets this role as the main role; a
            // MainRoleId that was passed in with HasMainRole true is kept.
            if ( ! AV11HasMainRole )
            {
               AV11HasMainRole = true;
               AV8MainRoleId = A2RoleId;
            }
            // A fresh business component for each save, so no values from an earlier record carry
            // over.
            AV14UserMemRoleBC = new SdtUserMemRole(context);
            AV14UserMemRoleBC.gxTpr_Userguid = AV13UserGUID;
            AV14UserMemRoleBC.gxTpr_Repid = AV9CacheRepository.gxTpr_Id;
            AV14UserMemRoleBC.gxTpr_Usermemroleroleid = A2RoleId;
            AV14UserMemRoleBC.Save();
            if ( AV14UserMemRoleBC.Success() )
            {
            }
            else
            {
               AV14UserMemRoleBC.GetMessages();
               // The component's messages are appended to AV10Errors through the shared
               // error-concatenation procedure; a failed save does not throw.
               new gamconcaterrorsmessagesbc(context ).execute( ref  AV10Errors, AV14UserMemRoleBC.GetMessages()) ;
            }
            break;
         }
         pr_default.close(0);
         // No matching role means nothing is saved and the collection stays empty. Any collected
         // error gets a summary entry with code 126 and the localized GAM_UserAddRolError message,
         // added with position argument 1.
         if ( AV10Errors.Count > 0 )
         {
            AV15Error = new SdtErrorSDT(context);
            AV15Error.gxTpr_Code = 126;
            AV15Error.gxTpr_Message = context.GetMessage( "GAM_UserAddRolError", "");
            AV10Errors.Add(AV15Error, 1);
         }
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            // MainRoleId is formatted with a width of 12 and no decimals.
            context.StatusMessage( "GAMTrace-"+"&MainRoleId:"+StringUtil.Str( (decimal)(AV8MainRoleId), 12, 0)) ;
            context.StatusMessage( "GAMTrace-"+"&Errors:"+AV10Errors.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-"+"==++-GAMAuthenticationAddUserRole ====== END !!!") ;
         }
         cleanup();
      }

      public override void cleanup( )
      {
         // CloseOpenCursors has no body; the cursor was already closed after the loop.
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

      /// <summary>
      /// Builds the state that each run needs: buffers, components and the cursor provider.
      /// </summary>
      public override void initialize( )
      {
         AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         scmdbuf = "";
         // One-element buffers that the provider fills for each fetched row; their order must
         // match the buf indices used in getResults.
         P00MX2_A3RoleExtId = new string[] {""} ;
         P00MX2_n3RoleExtId = new bool[] {false} ;
         P00MX2_A1RepId = new int[1] ;
         P00MX2_A2RoleId = new long[1] ;
         A3RoleExtId = "";
         AV14UserMemRoleBC = new SdtUserMemRole(context);
         AV15Error = new SdtErrorSDT(context);
         pr_default = new DataStoreProvider(context, new gamauthenticationadduserrole__default(),
            new Object[][] {
                new Object[] {
               P00MX2_A3RoleExtId, P00MX2_n3RoleExtId, P00MX2_A1RepId, P00MX2_A2RoleId
               }
            }
         );
      }

      private int A1RepId ;
      private string scmdbuf ;
      private long AV8MainRoleId ;
      private long A2RoleId ;
      private string AV13UserGUID ;
      private bool AV11HasMainRole ;
      private bool n3RoleExtId ;
      private string AV12RoleExtId ;
      private string A3RoleExtId ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private bool aP3_HasMainRole ;
      private long aP4_MainRoleId ;
      private IDataStoreProvider pr_default ;
      private string[] P00MX2_A3RoleExtId ;
      private bool[] P00MX2_n3RoleExtId ;
      private int[] P00MX2_A1RepId ;
      private long[] P00MX2_A2RoleId ;
      private GXBaseCollection<SdtErrorSDT> aP5_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtErrorSDT AV15Error ;
      private SdtUserMemRole AV14UserMemRoleBC ;
   }

   /// <summary>
   /// Holds the SQL and result mapping for the one cursor the procedure uses.
   /// </summary>
   public class gamauthenticationadduserrole__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so all instances share one set of definitions, built on first use.
      /// </summary>
      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00MX2;
            // Parameter definitions, bound by position to the object array given to
            // pr_default.execute.
            prmP00MX2 = new Object[] {
            new ParDef("@AV9CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV12RoleExtId",GXType.NVarChar,100,60)
            };
            // Reads without shared locks (NOLOCK) and returns at most one row for the repository
            // and external id; the ORDER BY columns are both fixed by the WHERE clause.
            def = new CursorDef[] {
                new CursorDef("P00MX2", "SELECT TOP 1 [RoleExtId], [RepId], [RoleId] FROM gam.[Role] WITH (NOLOCK) WHERE [RepId] = @AV9CacheRepository__Id and [RoleExtId] = @AV12RoleExtId ORDER BY [RepId], [RoleExtId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MX2,1, GxCacheFrequency.TIME_TO_TIME ,true,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Result columns are read by 1-based index; the null flag for RoleExtId goes into
               // buf[1], which executePrivate copies into n3RoleExtId.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((int[]) buf[2])[0] = rslt.getInt(2);
                  ((long[]) buf[3])[0] = rslt.getLong(3);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         // Sends these cursors to the GAM data store, the same name the constructors use for
         // dsGAM.
         return "GAM";
      }

   }

}
