/*
 * Looks up the GUID of a repository's authentication master repository in the GAM database. When
 * the cached repository's AuthenticationMasterRepositoryId is 0, nothing is queried and the GUID
 * comes back empty with no error. Otherwise cursor P00MB2 selects the Repository row with that
 * RepId: a found row supplies the GUID, and a missing row adds error code 337 to Errors.
 * gamvalidauthenticationmasterrepository__default holds the SQL text and parameter definition and
 * copies each fetched row into the buffers that initialize hands to the DataStoreProvider.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Security.API;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Procedure;

namespace GeneXus.Security.API
{
   /// <summary>
   /// GAMValidAuthenticationMasterRepository
   /// </summary>
   public class gamvalidauthenticationmasterrepository : GXProcedure
   {
      public gamvalidauthenticationmasterrepository( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         // Both the "GAM" and "Gam" data stores are fetched in each constructor, before initialize
         // creates the provider.
         dsGAM = (IGxDataStore) context.GetDataStore("GAM");
         dsDefault = (IGxDataStore) context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamvalidauthenticationmasterrepository( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = (IGxDataStore) context.GetDataStore("GAM");
         dsDefault = (IGxDataStore) context.GetDataStore("Gam");
      }

      /// <summary>
      /// RepGUID is "" unless a matching row is found, and Errors holds at most one entry.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           out string aP1_RepGUID ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11RepGUID = "" ;
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP1_RepGUID=this.AV11RepGUID;
         aP2_Errors=this.AV10Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       out string aP1_RepGUID )
      {
         // Returns the error collection; the GUID still comes back through the out argument.
         execute(aP0_CacheRepository, out aP1_RepGUID, out aP2_Errors);
         return AV10Errors ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 out string aP1_RepGUID ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         gamvalidauthenticationmasterrepository objgamvalidauthenticationmasterrepository;
         objgamvalidauthenticationmasterrepository = new gamvalidauthenticationmasterrepository();
         objgamvalidauthenticationmasterrepository.AV8CacheRepository = aP0_CacheRepository;
         objgamvalidauthenticationmasterrepository.AV11RepGUID = "" ;
         objgamvalidauthenticationmasterrepository.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamvalidauthenticationmasterrepository.context.SetSubmitInitialConfig(context);
         objgamvalidauthenticationmasterrepository.initialize();
         Submit( executePrivateCatch,objgamvalidauthenticationmasterrepository);
         aP1_RepGUID=this.AV11RepGUID;
         aP2_Errors=this.AV10Errors;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamvalidauthenticationmasterrepository)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // An Id of 0 skips the query and the error check, so an unset master repository is not
         // reported as an error.
         if ( ! ( 0 == AV8CacheRepository.gxTpr_Authenticationmasterrepositoryid ) )
         {
            // AV12GXLvl4 records whether a row was read: 0 before the query, then 1 once the loop
            // body runs; the query itself takes the master repository Id as its only parameter.
            AV12GXLvl4 = 0;
            /* Using cursor P00MB2 */
            pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Authenticationmasterrepositoryid});
            // At most one row is read, because the break leaves after the first pass; the loop
            // runs only while cursor 0's status is not 101.
            while ( (pr_default.getStatus(0) != 101) )
            {
               // Values come from the one-element arrays that getResults fills for cursor 0.
               A1RepId = P00MB2_A1RepId[0];
               A285RepGUID = P00MB2_A285RepGUID[0];
               AV12GXLvl4 = 1;
               this.AV11RepGUID = A285RepGUID;
               /* Exiting from a For First loop. */
               if (true) break;
            }
            // The cursor is closed whether or not a row was read.
            pr_default.close(0);
            // Still 0 means no Repository row has the requested RepId, which yields error code 337
            // with its text from gxdomaingamerrormessages.
            if ( AV12GXLvl4 == 0 )
            {
               AV9Error = new SdtErrorSDT(context);
               AV9Error.gxTpr_Code = 337;
               AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
               AV10Errors.Add(AV9Error, 0);
            }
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
         AV11RepGUID = "" ;
         AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         scmdbuf = "" ;
         P00MB2_A1RepId = new int[1] ;
         P00MB2_A285RepGUID = new string[] {""} ;
         A285RepGUID = "" ;
         AV9Error = new SdtErrorSDT(context);
         // The buffer order, RepId then RepGUID, matches the slots getResults writes, buf[0] and
         // buf[1].
         pr_default = new DataStoreProvider(context, new gamvalidauthenticationmasterrepository__default(),
            new Object[][] {
                new Object[] {
               P00MB2_A1RepId, P00MB2_A285RepGUID
               }
            }
         );
      }

      private short AV12GXLvl4 ;
      private int A1RepId ;
      private string AV11RepGUID ;
      private string scmdbuf ;
      private string A285RepGUID ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P00MB2_A1RepId ;
      private string[] P00MB2_A285RepGUID ;
      private string aP1_RepGUID ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtErrorSDT AV9Error ;
   }

   /// <summary>
   /// Query helper bound to the GAM data store; its cursor at index 0 is the one executePrivate
   /// opens and closes.
   /// </summary>
   public class gamvalidauthenticationmasterrepository__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         // The definitions must exist before the cursor is wrapped, since ForEachCursor takes
         // def[0].
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the definitions are built on first use and then shared by all instances.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00MB2;
            // A single Int32 parameter of up to 9 digits that carries
            // AuthenticationMasterRepositoryId.
            prmP00MB2 = new Object[] {
            new ParDef("@AV8Cache_1Authenticationmaste",GXType.Int32,9,0)
            };
            // WITH (NOLOCK) makes SQL Server read without taking shared locks, so the row read may
            // include uncommitted changes; the equality filter returns at most the rows with that
            // RepId.
            def= new CursorDef[] {
                new CursorDef("P00MB2", "SELECT [RepId], [RepGUID] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepId] = @AV8Cache_1Authenticationmaste ORDER BY [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00MB2, 1, GxCacheFrequency.HARDLY_EVER,false, true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1 is RepId, read as an int, and column 2 is RepGUID, read with length 40;
               // each goes into slot 0 of its buffer.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 40);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         // The store name "GAM" ties this helper to the data store that both constructors fetch
         // under that name.
         return "GAM";
      }

   }

}
