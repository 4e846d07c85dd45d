/*
 * Runs the gamauthenticationlogin procedure as its own unit of work. Each public entry point
 * copies the caller's arguments into fields, resets the context error code, runs the login through
 * executePrivate, and copies the filled fields back to the ref and out parameters. The constructor
 * without a context creates its own context and marks the instance as main, so cleanup closes that
 * context's connections. The constructor that takes a context clones it and leaves connections
 * open. executeSubmit instead fills a fresh instance and queues its work on a thread pool thread.
 */
namespace Jalnora.Security.API.Oracle
{
   using System;
   using System.Threading;
   using System.Data.SqlTypes;
   using GeneXus.Application;
   using GeneXus.Data.NTier;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   public class gamauthenticationloginnewluw : GXProcedure
   {
      public gamauthenticationloginnewluw( )
      {
         this.DisconnectAtCleanup = true ;
         // A new context is created and its data stores loaded, so this instance owns its
         // connections; IsMain set to true below makes cleanup close them.
         context = new GeneXus.Application.GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         this.IsMain = true ;
         context.SetDefaultTheme("Modern");
      }

      public gamauthenticationloginnewluw( IGxContext context )
      {
         this.DisconnectAtCleanup = true;
         // Works on a clone of the caller's context, and IsMain false keeps cleanup from closing
         // connections, which stay with the caller.
         context = context.UtlClone();
         this.context = context;
         this.IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref SdtGAMAuthenticationLoginParSDT aP1_GAMAuthenticationLoginPar ,
                           out SdtCacheRepository_Authentication aP2_AuthenticationType ,
                           out SdtUserSDT aP3_User ,
                           out SdtSecurityPolicySDT aP4_SecurityPolicy ,
                           out string aP5_RedirURLLogin ,
                           out IGxCollection aP6_Errors )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV13GAMAuthenticationLoginPar = aP1_GAMAuthenticationLoginPar;
         // Each call resets the output fields before the login procedure fills them through out
         // arguments.
         this.AV8AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         this.AV12User = new SdtUserSDT(context) ;
         this.AV14SecurityPolicy = new SdtSecurityPolicySDT(context) ;
         this.AV11RedirURLLogin = "" ;
         this.AV10Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Oracle");
         // initialize sets context.Gx_err to 0 before running, so an error code left by earlier
         // work in the context does not carry into this run.
         initialize();
         executePrivate();
         // The login parameter is ref, so any change the login procedure made to it reaches the
         // caller along with the outputs.
         aP1_GAMAuthenticationLoginPar=this.AV13GAMAuthenticationLoginPar;
         aP2_AuthenticationType=this.AV8AuthenticationType;
         aP3_User=this.AV12User;
         aP4_SecurityPolicy=this.AV14SecurityPolicy;
         aP5_RedirURLLogin=this.AV11RedirURLLogin;
         aP6_Errors=this.AV10Errors;
      }

      /// <summary>
      /// Same flow as execute, but the error collection is the return value instead of an out
      /// parameter.
      /// </summary>
      public IGxCollection executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                       ref SdtGAMAuthenticationLoginParSDT aP1_GAMAuthenticationLoginPar ,
                                       out SdtCacheRepository_Authentication aP2_AuthenticationType ,
                                       out SdtUserSDT aP3_User ,
                                       out SdtSecurityPolicySDT aP4_SecurityPolicy ,
                                       out string aP5_RedirURLLogin )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV13GAMAuthenticationLoginPar = aP1_GAMAuthenticationLoginPar;
         this.AV8AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         this.AV12User = new SdtUserSDT(context) ;
         this.AV14SecurityPolicy = new SdtSecurityPolicySDT(context) ;
         this.AV11RedirURLLogin = "" ;
         this.AV10Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Oracle");
         initialize();
         executePrivate();
         aP1_GAMAuthenticationLoginPar=this.AV13GAMAuthenticationLoginPar;
         aP2_AuthenticationType=this.AV8AuthenticationType;
         aP3_User=this.AV12User;
         aP4_SecurityPolicy=this.AV14SecurityPolicy;
         aP5_RedirURLLogin=this.AV11RedirURLLogin;
         aP6_Errors=this.AV10Errors;
         return AV10Errors ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 ref SdtGAMAuthenticationLoginParSDT aP1_GAMAuthenticationLoginPar ,
                                 out SdtCacheRepository_Authentication aP2_AuthenticationType ,
                                 out SdtUserSDT aP3_User ,
                                 out SdtSecurityPolicySDT aP4_SecurityPolicy ,
                                 out string aP5_RedirURLLogin ,
                                 out IGxCollection aP6_Errors )
      {
         gamauthenticationloginnewluw objgamauthenticationloginnewluw;
         // A separate instance built with the parameterless constructor, so it has its own main
         // context and its cleanup closes that context's connections.
         objgamauthenticationloginnewluw = new gamauthenticationloginnewluw();
         objgamauthenticationloginnewluw.AV9CacheRepository = aP0_CacheRepository;
         objgamauthenticationloginnewluw.AV13GAMAuthenticationLoginPar = aP1_GAMAuthenticationLoginPar;
         objgamauthenticationloginnewluw.AV8AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         objgamauthenticationloginnewluw.AV12User = new SdtUserSDT(context) ;
         objgamauthenticationloginnewluw.AV14SecurityPolicy = new SdtSecurityPolicySDT(context) ;
         objgamauthenticationloginnewluw.AV11RedirURLLogin = "" ;
         objgamauthenticationloginnewluw.AV10Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Oracle");
         objgamauthenticationloginnewluw.context.SetSubmitInitialConfig(context);
         objgamauthenticationloginnewluw.initialize();
         // The login runs on a thread pool thread with the new instance as state, and this method
         // returns without waiting for it to finish.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),(Object)(objgamauthenticationloginnewluw));
         aP1_GAMAuthenticationLoginPar=this.AV13GAMAuthenticationLoginPar;
         aP2_AuthenticationType=this.AV8AuthenticationType;
         aP3_User=this.AV12User;
         aP4_SecurityPolicy=this.AV14SecurityPolicy;
         aP5_RedirURLLogin=this.AV11RedirURLLogin;
         aP6_Errors=this.AV10Errors;
      }

      /// <summary>
      /// Thread pool entry point: casts the state back to the instance queued by executeSubmit and
      /// runs it, writing any exception to the event log before rethrowing it.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamauthenticationloginnewluw)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
            throw e;
         }
      }

      private void executePrivate( )
      {
         // All login work is delegated to gamauthenticationlogin on the same context, and each
         // output field is replaced through its out argument.
         new Jalnora.Security.API.Oracle.gamauthenticationlogin(context ).execute( AV9CacheRepository,  ref  AV13GAMAuthenticationLoginPar, out  AV8AuthenticationType, out  AV12User, out  AV14SecurityPolicy, out  AV11RedirURLLogin, out  AV10Errors) ;
         // Reached only when the login call returns normally; an exception skips cleanup.
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that created its own context closes connections; a context passed in
         // by a caller stays open.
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
         context.Gx_err = 0 ;
      }

      /// <summary>
      /// AV fields carry the arguments and results between an entry point and executePrivate.
      /// </summary>
      private string AV11RedirURLLogin ;
      /// <summary>
      /// Marks the error collection's items as SdtErrorSDT.
      /// </summary>
      [GeneXus.Utils.ObjectCollectionAttribute( ItemType=typeof( SdtErrorSDT ))]
      private IGxCollection AV10Errors ;
      private SdtGAMAuthenticationLoginParSDT aP1_GAMAuthenticationLoginPar ;
      private SdtCacheRepository_Authentication aP2_AuthenticationType ;
      private SdtUserSDT aP3_User ;
      private SdtSecurityPolicySDT aP4_SecurityPolicy ;
      private string aP5_RedirURLLogin ;
      private IGxCollection aP6_Errors ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtCacheRepository_Authentication AV8AuthenticationType ;
      private SdtUserSDT AV12User ;
      private SdtGAMAuthenticationLoginParSDT AV13GAMAuthenticationLoginPar ;
      private SdtSecurityPolicySDT AV14SecurityPolicy ;
   }

}
