/*
 * Runs the gamauthenticationlogin procedure on a data context that belongs to this object: the
 * parameterless constructor creates a new context and loads its data stores, while the other
 * constructor works on a clone of the caller's context. The execute, executeUdp and executeSubmit
 * methods copy the inputs into fields, reset the outputs and call initialize. executeSubmit then
 * queues a fresh instance on the thread pool, while the other two run executePrivate directly.
 * executePrivate delegates to gamauthenticationlogin and then calls cleanup, and results come back
 * through the same fields into the out parameters.
 */
using System;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Application;
using GeneXus.Metadata;
namespace Jalnora.Security.API.Db2ISeries
{
	public class gamauthenticationloginnewluw : GeneXus.Procedure.GXProcedure
	{
		public gamauthenticationloginnewluw()
		{
			DisconnectAtCleanup = true;
			context = new GxContext();
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
			// IsMain marks this instance as owner of its context, so cleanup will close the
			// context's connections.
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamauthenticationloginnewluw( IGxContext context )
		{
			DisconnectAtCleanup = true;
			this.context = context.UtlClone();
			// With IsMain false, cleanup skips CloseConnections on the cloned context.
			IsMain = false;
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
		                     out GeneXus.Utils.IGxCollection aP6_Errors )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV13GAMAuthenticationLoginPar = aP1_GAMAuthenticationLoginPar;
			// The output fields are reset before the run so nothing from an earlier call on this
			// instance is left in them.
			this.AV8AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			this.AV12User = new SdtUserSDT(context) ;
			this.AV14SecurityPolicy = new SdtSecurityPolicySDT(context) ;
			this.AV11RedirURLLogin = "" ;
			this.AV10Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			// initialize sets context.Gx_err back to 0 before the procedure runs.
			initialize();
			executePrivate();
			// The ref and out parameters are filled from the fields that gamauthenticationlogin
			// wrote through executePrivate.
			aP1_GAMAuthenticationLoginPar=this.AV13GAMAuthenticationLoginPar;
			aP2_AuthenticationType=this.AV8AuthenticationType;
			aP3_User=this.AV12User;
			aP4_SecurityPolicy=this.AV14SecurityPolicy;
			aP5_RedirURLLogin=this.AV11RedirURLLogin;
			aP6_Errors=this.AV10Errors;
		}

		/// <summary>
		/// This does the same work as execute, but it returns the error collection instead of
		/// passing it back as an out parameter.
		/// </summary>
		public GeneXus.Utils.IGxCollection executeUdp( SdtCacheRepository aP0_CacheRepository ,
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
			this.AV10Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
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
		                           out GeneXus.Utils.IGxCollection aP6_Errors )
		{
			// A new instance is created with the parameterless constructor, so the queued run has
			// its own context and owns its connections.
			gamauthenticationloginnewluw objgamauthenticationloginnewluw;
			objgamauthenticationloginnewluw = new gamauthenticationloginnewluw();
			objgamauthenticationloginnewluw.AV9CacheRepository = aP0_CacheRepository;
			objgamauthenticationloginnewluw.AV13GAMAuthenticationLoginPar = aP1_GAMAuthenticationLoginPar;
			objgamauthenticationloginnewluw.AV8AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			objgamauthenticationloginnewluw.AV12User = new SdtUserSDT(context) ;
			objgamauthenticationloginnewluw.AV14SecurityPolicy = new SdtSecurityPolicySDT(context) ;
			objgamauthenticationloginnewluw.AV11RedirURLLogin = "" ;
			objgamauthenticationloginnewluw.AV10Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			// The new context takes its submit configuration from this instance's context before
			// initialize runs.
			objgamauthenticationloginnewluw.context.SetSubmitInitialConfig(context);
			objgamauthenticationloginnewluw.initialize();
			// The work item runs executePrivateCatch on a thread-pool thread, and this method
			// returns without waiting for it.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamauthenticationloginnewluw);
			// These values are read from this instance's fields, not from the queued instance.
			aP1_GAMAuthenticationLoginPar=this.AV13GAMAuthenticationLoginPar;
			aP2_AuthenticationType=this.AV8AuthenticationType;
			aP3_User=this.AV12User;
			aP4_SecurityPolicy=this.AV14SecurityPolicy;
			aP5_RedirURLLogin=this.AV11RedirURLLogin;
			aP6_Errors=this.AV10Errors;
		}

		/// <summary>
		/// This is the thread-pool entry point: stateInfo is the queued instance, and any exception
		/// from its run is written to the event log and then rethrown.
		/// </summary>
		void executePrivateCatch( object stateInfo )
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

		void executePrivate()
		{
			// All of the login work happens in gamauthenticationlogin, which gets this object's
			// context and the same fields as arguments, so its outputs land directly in those
			// fields.
			new gamauthenticationlogin(context ).execute(  AV9CacheRepository, ref  AV13GAMAuthenticationLoginPar, out  AV8AuthenticationType, out  AV12User, out  AV14SecurityPolicy, out  AV11RedirURLLogin, out  AV10Errors) ;
			// Cleanup runs only after a normal return, because an exception from the call skips
			// this line.
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only when this instance created its own context. A clone made
			// from a caller's context is left open.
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
			context.Gx_err = 0;
		}

		private string AV11RedirURLLogin;
		private SdtGAMAuthenticationLoginParSDT aP1_GAMAuthenticationLoginPar;
		private SdtCacheRepository_Authentication aP2_AuthenticationType;
		private SdtUserSDT aP3_User;
		private SdtSecurityPolicySDT aP4_SecurityPolicy;
		private string aP5_RedirURLLogin;
		private GeneXus.Utils.IGxCollection aP6_Errors;
		/// <summary>
		/// The attribute records that the collection holds SdtErrorSDT items, matching the type
		/// name given when each collection is created.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV10Errors ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtCacheRepository_Authentication AV8AuthenticationType ;
		private SdtUserSDT AV12User ;
		private SdtGAMAuthenticationLoginParSDT AV13GAMAuthenticationLoginPar ;
		private SdtSecurityPolicySDT AV14SecurityPolicy ;
	}

}
