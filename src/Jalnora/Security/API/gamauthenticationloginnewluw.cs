/*
 * Runs the authentication login procedure in a separate unit of work and hands back everything it
 * produces: the authentication type, user, security policy, login redirect URL and errors, plus
 * the login parameters passed by reference. This procedure holds no logic of its own:
 * executePrivate forwards the inputs to gamauthenticationlogin under this instance's context and
 * then calls cleanup. Both constructors set DisconnectAtCleanup. The constructor taking a context
 * works on a clone of it rather than the caller's own, so the login runs apart from the caller's
 * context object.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace Jalnora.Security.API {
   public class gamauthenticationloginnewluw : GXProcedure
   {
      /// <summary>
      /// For standalone use it creates a new context with its data stores loaded, and IsMain lets
      /// cleanup close its connections.
      /// </summary>
      public gamauthenticationloginnewluw( )
      {
         DisconnectAtCleanup = true ;
         context = (IGxContext)(new GxContext( ));
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// The parameter is reassigned to a clone before being stored, so this.context never refers
      /// to the caller's context object. IsMain stays false, so cleanup skips CloseConnections.
      /// </summary>
      public gamauthenticationloginnewluw( IGxContext context )
      {
         DisconnectAtCleanup = true ;
         context = context.UtlClone() ;
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The out values are first set to fresh empty objects and an empty URL, then replaced by
      /// whatever gamauthenticationlogin returns through its own out parameters. The login
      /// parameters go in by reference and may come back changed.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_GAMConnectionName ,
                           ref SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ,
                           out SdtCacheRepository_Authentication aP3_AuthenticationType ,
                           out SdtUserSDT aP4_User ,
                           out SdtSecurityPolicySDT aP5_SecurityPolicy ,
                           out string aP6_RedirURLLogin ,
                           out GXBaseCollection<SdtErrorSDT> aP7_Errors )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV15GAMConnectionName = aP1_GAMConnectionName;
         this.AV13GAMAuthenticationLoginPar = aP2_GAMAuthenticationLoginPar;
         this.AV8AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         this.AV12User = new SdtUserSDT(context) ;
         this.AV14SecurityPolicy = new SdtSecurityPolicySDT(context) ;
         this.AV11RedirURLLogin = "" ;
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         initialize();
         executePrivate();
         aP2_GAMAuthenticationLoginPar=this.AV13GAMAuthenticationLoginPar;
         aP3_AuthenticationType=this.AV8AuthenticationType;
         aP4_User=this.AV12User;
         aP5_SecurityPolicy=this.AV14SecurityPolicy;
         aP6_RedirURLLogin=this.AV11RedirURLLogin;
         aP7_Errors=this.AV10Errors;
      }

      /// <summary>
      /// Same flow as execute, but the error list is also returned as the result, so the procedure
      /// can be used as a function call.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       string aP1_GAMConnectionName ,
                                                       ref SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ,
                                                       out SdtCacheRepository_Authentication aP3_AuthenticationType ,
                                                       out SdtUserSDT aP4_User ,
                                                       out SdtSecurityPolicySDT aP5_SecurityPolicy ,
                                                       out string aP6_RedirURLLogin )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV15GAMConnectionName = aP1_GAMConnectionName;
         this.AV13GAMAuthenticationLoginPar = aP2_GAMAuthenticationLoginPar;
         this.AV8AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         this.AV12User = new SdtUserSDT(context) ;
         this.AV14SecurityPolicy = new SdtSecurityPolicySDT(context) ;
         this.AV11RedirURLLogin = "" ;
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         initialize();
         executePrivate();
         aP2_GAMAuthenticationLoginPar=this.AV13GAMAuthenticationLoginPar;
         aP3_AuthenticationType=this.AV8AuthenticationType;
         aP4_User=this.AV12User;
         aP5_SecurityPolicy=this.AV14SecurityPolicy;
         aP6_RedirURLLogin=this.AV11RedirURLLogin;
         aP7_Errors=this.AV10Errors;
         return AV10Errors ;
      }

      /// <summary>
      /// Queues the login on a thread-pool thread in a new instance, which gets its own context
      /// plus the caller's submit configuration. This method returns at once and fills its out
      /// parameters from this instance's fields, not from the queued run.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_GAMConnectionName ,
                                 ref SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ,
                                 out SdtCacheRepository_Authentication aP3_AuthenticationType ,
                                 out SdtUserSDT aP4_User ,
                                 out SdtSecurityPolicySDT aP5_SecurityPolicy ,
                                 out string aP6_RedirURLLogin ,
                                 out GXBaseCollection<SdtErrorSDT> aP7_Errors )
      {
         gamauthenticationloginnewluw objgamauthenticationloginnewluw;
         objgamauthenticationloginnewluw = new gamauthenticationloginnewluw();
         objgamauthenticationloginnewluw.AV9CacheRepository = aP0_CacheRepository;
         objgamauthenticationloginnewluw.AV15GAMConnectionName = aP1_GAMConnectionName;
         objgamauthenticationloginnewluw.AV13GAMAuthenticationLoginPar = aP2_GAMAuthenticationLoginPar;
         objgamauthenticationloginnewluw.AV8AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         objgamauthenticationloginnewluw.AV12User = new SdtUserSDT(context) ;
         objgamauthenticationloginnewluw.AV14SecurityPolicy = new SdtSecurityPolicySDT(context) ;
         objgamauthenticationloginnewluw.AV11RedirURLLogin = "" ;
         objgamauthenticationloginnewluw.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         objgamauthenticationloginnewluw.context.SetSubmitInitialConfig(context);
         objgamauthenticationloginnewluw.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)), (Object)(objgamauthenticationloginnewluw));
         aP2_GAMAuthenticationLoginPar=this.AV13GAMAuthenticationLoginPar;
         aP3_AuthenticationType=this.AV8AuthenticationType;
         aP4_User=this.AV12User;
         aP5_SecurityPolicy=this.AV14SecurityPolicy;
         aP6_RedirURLLogin=this.AV11RedirURLLogin;
         aP7_Errors=this.AV10Errors;
      }

      /// <summary>
      /// Writes any exception from the queued run to the event log and rethrows it on the pool
      /// thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamauthenticationloginnewluw)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         // Every output field is overwritten by the out arguments of this call, so the values set
         // beforehand in execute are not what callers receive.
         new gamauthenticationlogin(context ).execute( AV9CacheRepository,  AV15GAMConnectionName, ref  AV13GAMAuthenticationLoginPar, out  AV8AuthenticationType, out  AV12User, out  AV14SecurityPolicy, out  AV11RedirURLLogin, out  AV10Errors) ;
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
         // Only the error flag is reset here; the output fields are set by the execute methods and
         // by the call in executePrivate.
         context.Gx_err = 0;
      }

      private string AV15GAMConnectionName ;
      private string AV11RedirURLLogin ;
      private SdtGAMAuthenticationLoginParSDT aP2_GAMAuthenticationLoginPar ;
      private SdtCacheRepository_Authentication aP3_AuthenticationType ;
      private SdtUserSDT aP4_User ;
      private SdtSecurityPolicySDT aP5_SecurityPolicy ;
      private string aP6_RedirURLLogin ;
      /// <summary>
      /// Written only by executeUdp, which returns the errors as its result instead of passing them
      /// out.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> aP7_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtCacheRepository_Authentication AV8AuthenticationType ;
      private SdtUserSDT AV12User ;
      private SdtGAMAuthenticationLoginParSDT AV13GAMAuthenticationLoginPar ;
      private SdtSecurityPolicySDT AV14SecurityPolicy ;
   }

}
