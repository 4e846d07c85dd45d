/*
 * Builds an OAuth scope string for an application by choosing which set of client permission flags
 * to pass to gambuilddetailedscope, based on the requested OAuth version. The execute method
 * copies the inputs into fields, resets the working strings in initialize, runs executePrivate and
 * copies the scope back through the out parameter. The executeUdp method wraps execute to return
 * the scope directly. The executeSubmit method instead fills a fresh instance and hands it to
 * Submit, which runs executePrivate through executePrivateCatch.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   public class gamapplicationscopedetail : GXProcedure
   {
      /// <summary>
      /// This standalone constructor creates its own context and loads the data stores, and setting
      /// IsMain makes cleanup close the connections this instance opened.
      /// </summary>
      public gamapplicationscopedetail( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// This nested constructor shares the caller's context and clears IsMain, so cleanup leaves
      /// those connections open for the caller.
      /// </summary>
      public gamapplicationscopedetail( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtApplicationSDT aP1_Application ,
                           string aP2_OauthVersion ,
                           out string aP3_ScopeOUT )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV8Application = aP1_Application;
         this.AV11OauthVersion = aP2_OauthVersion;
         this.AV13ScopeOUT = "" ;
         // The initialize call runs after the inputs are stored and resets only the scope strings,
         // so the inputs survive it.
         initialize();
         executePrivate();
         aP3_ScopeOUT=this.AV13ScopeOUT;
      }

      public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                SdtApplicationSDT aP1_Application ,
                                string aP2_OauthVersion )
      {
         execute(aP0_CacheRepository, aP1_Application, aP2_OauthVersion, out aP3_ScopeOUT);
         return AV13ScopeOUT ;
      }

      /// <summary>
      /// The inputs are copied into a new instance, which takes the caller's settings through
      /// SetSubmitInitialConfig before Submit queues it.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtApplicationSDT aP1_Application ,
                                 string aP2_OauthVersion ,
                                 out string aP3_ScopeOUT )
      {
         gamapplicationscopedetail objgamapplicationscopedetail;
         objgamapplicationscopedetail = new gamapplicationscopedetail();
         objgamapplicationscopedetail.AV9CacheRepository = aP0_CacheRepository;
         objgamapplicationscopedetail.AV8Application = aP1_Application;
         objgamapplicationscopedetail.AV11OauthVersion = aP2_OauthVersion;
         objgamapplicationscopedetail.AV13ScopeOUT = "" ;
         objgamapplicationscopedetail.context.SetSubmitInitialConfig(context);
         objgamapplicationscopedetail.initialize();
         Submit( executePrivateCatch,objgamapplicationscopedetail);
         aP3_ScopeOUT=this.AV13ScopeOUT;
      }

      /// <summary>
      /// This runs on the instance passed as stateInfo; an exception is written to the event log
      /// and then rethrown.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            gamapplicationscopedetail objgamapplicationscopedetail;
            objgamapplicationscopedetail = (gamapplicationscopedetail)(stateInfo);
            objgamapplicationscopedetail.executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Only the exact values "web" and "v20" select a flag set; any other version leaves
         // AV10DetailScope as initialize reset it, and that value is returned as the scope.
         if ( StringUtil.StrCmp(AV11OauthVersion, "web") == 0 )
         {
            GXt_boolean1 = AV14isOK;
            // The web branch passes the six plain Clientallow flags in a fixed order: user data,
            // additional user data, roles, initial session properties, session application data
            // and additional scope.
            new gambuilddetailedscope(context ).execute( AV8Application.gxTpr_Clientallowgetuserdata, AV8Application.gxTpr_Clientallowgetuseradditionaldata, AV8Application.gxTpr_Clientallowgetuserroles, AV8Application.gxTpr_Clientallowgetsessioninitialproperties, AV8Application.gxTpr_Clientallowgetsessionapplicationdata, AV8Application.gxTpr_Clientallowadditionalscope, out  AV10DetailScope, out  GXt_boolean1) ;
            AV14isOK = GXt_boolean1;
         }
         else if ( StringUtil.StrCmp(AV11OauthVersion, "v20") == 0 )
         {
            GXt_boolean1 = AV14isOK;
            // The v20 branch passes the same six flags in the same order, but reads their
            // rest-suffixed variants.
            new gambuilddetailedscope(context ).execute( AV8Application.gxTpr_Clientallowgetuserdatarest, AV8Application.gxTpr_Clientallowgetuseradditionaldatarest, AV8Application.gxTpr_Clientallowgetuserrolesrest, AV8Application.gxTpr_Clientallowgetsessioninitialpropertiesrest, AV8Application.gxTpr_Clientallowgetsessionapplicationdatarest, AV8Application.gxTpr_Clientallowadditionalscoperest, out  AV10DetailScope, out  GXt_boolean1) ;
            AV14isOK = GXt_boolean1;
         }
         AV13ScopeOUT = AV10DetailScope;
         // The cleanup call runs inside executePrivate, so the submitted path releases resources
         // too.
         cleanup();
      }

      /// <summary>
      /// Cleanup closes cursors, closes connections only when the instance is standalone, and then
      /// calls ExitApp.
      /// </summary>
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
         AV13ScopeOUT = "" ;
         AV10DetailScope = "" ;
      }

      private string AV11OauthVersion ;
      private bool AV14isOK ;
      private bool GXt_boolean1 ;
      private string AV13ScopeOUT ;
      private string aP3_ScopeOUT ;
      private string AV10DetailScope ;
      private SdtApplicationSDT AV8Application ;
      private SdtCacheRepository AV9CacheRepository ;
   }

}
