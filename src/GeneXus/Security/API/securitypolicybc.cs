/*
 * Performs one action on a security policy business component, chosen by the API mode string.
 * Insert and Update both call Save, Display loads by repository and policy id, and Delete loads
 * first and deletes only if that load succeeded. Clone obtains a copy through
 * securitypolicyloader, clears its id and saves it. Each handled mode sets the return flag from
 * Success() and replaces the message collection with the component's messages. Any other mode
 * returns false and appends an "Action not supported." message. All three inputs are ref, so the
 * caller receives the possibly replaced policy object and message collection.
 */
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
	using System;
	using System.Threading;
	using GeneXus.Data.NTier;
	using GeneXus.Data;
	using GeneXus.Procedure;

	public class securitypolicybc : GXProcedure
	{
		public securitypolicybc( )
		{
			// Creates its own context, and IsMain makes cleanup close that context's connections.
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context without cloning it, and cleanup then leaves its connections
		/// open.
		/// </summary>
		public securitypolicybc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			return  ;
		}

		public void release( )
		{
			return  ;
		}

		public void execute( ref SdtSecurityPolicy aP0_SecurityPolicyBC ,
                           ref string aP1_APIMode ,
                           ref GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages ,
                           out bool aP3_Return )
		{
			this.AV12SecurityPolicyBC = aP0_SecurityPolicyBC;
			this.AV9APIMode = aP1_APIMode;
			this.AV11Messages = aP2_Messages;
			// The return flag starts false and only Success() on a handled mode can make it true.
			this.AV8Return = false ;
			initialize();
			executePrivate();
			aP0_SecurityPolicyBC=this.AV12SecurityPolicyBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		public bool executeUdp( ref SdtSecurityPolicy aP0_SecurityPolicyBC ,
                              ref string aP1_APIMode ,
                              ref GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages )
		{
			// Returns the success flag, while the policy, mode and messages still flow back
			// through the ref parameters.
			execute(ref aP0_SecurityPolicyBC, ref aP1_APIMode, ref aP2_Messages, out aP3_Return);
			return AV8Return ;
		}

		public void executeSubmit( ref SdtSecurityPolicy aP0_SecurityPolicyBC ,
                                 ref string aP1_APIMode ,
                                 ref GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages ,
                                 out bool aP3_Return )
		{
			securitypolicybc objsecuritypolicybc;
			objsecuritypolicybc = new securitypolicybc();
			objsecuritypolicybc.AV12SecurityPolicyBC = aP0_SecurityPolicyBC;
			objsecuritypolicybc.AV9APIMode = aP1_APIMode;
			objsecuritypolicybc.AV11Messages = aP2_Messages;
			objsecuritypolicybc.AV8Return = false ;
			objsecuritypolicybc.context.SetSubmitInitialConfig(context);
			objsecuritypolicybc.initialize();
			// executePrivate runs on the queued instance in the thread pool, and this method does
			// not wait for it.
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback( executePrivateCatch )), objsecuritypolicybc);
			aP0_SecurityPolicyBC=this.AV12SecurityPolicyBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		/// <summary>
		/// Thread-pool entry point: exceptions are written to the event log and rethrown.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((securitypolicybc)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 16 U4 - Trunk" , e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			// The mode is compared with StrCmp against the five names below; a mode matching none
			// of them, an empty string included, reaches the final branch.
			if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 )
			{
				// Insert and Update take identical steps here.
				AV12SecurityPolicyBC.Save();
				AV8Return = AV12SecurityPolicyBC.Success();
				// The collection the caller passed in is replaced by the component's messages
				// rather than appended to.
				AV11Messages = AV12SecurityPolicyBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
			{
				AV12SecurityPolicyBC.Save();
				AV8Return = AV12SecurityPolicyBC.Success();
				AV11Messages = AV12SecurityPolicyBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
			{
				// Load uses the Repid and Secpolid already set on the incoming object. If the load
				// fails, Delete is skipped, and the return flag and messages reflect that failure.
				AV12SecurityPolicyBC.Load(AV12SecurityPolicyBC.gxTpr_Repid, AV12SecurityPolicyBC.gxTpr_Secpolid);
				if ( AV12SecurityPolicyBC.Success() )
				{
					AV12SecurityPolicyBC.Delete();
				}
				AV8Return = AV12SecurityPolicyBC.Success();
				AV11Messages = AV12SecurityPolicyBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
			{
				AV12SecurityPolicyBC.Load(AV12SecurityPolicyBC.gxTpr_Repid, AV12SecurityPolicyBC.gxTpr_Secpolid);
				AV8Return = AV12SecurityPolicyBC.Success();
				AV11Messages = AV12SecurityPolicyBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
			{
				// The loader returns its policy through an out parameter, and that object becomes
				// the working policy returned to the caller.
				GXt_SdtSecurityPolicy1 = AV12SecurityPolicyBC;
				new securitypolicyloader(context ).execute( AV12SecurityPolicyBC.gxTpr_Repid,  AV12SecurityPolicyBC.gxTpr_Secpolid, out  GXt_SdtSecurityPolicy1) ;
				AV12SecurityPolicyBC = GXt_SdtSecurityPolicy1;
				// Secpolid is reset to 0 before Save, so the saved copy does not reuse the source
				// policy's id.
				AV12SecurityPolicyBC.gxTpr_Secpolid = 0;
				AV12SecurityPolicyBC.Save();
				AV8Return = AV12SecurityPolicyBC.Success();
				AV11Messages = AV12SecurityPolicyBC.GetMessages();
			}
			else
			{
				AV8Return = false;
				AV10Message = new SdtMessages_Message(context);
				AV10Message.gxTpr_Type = 1;
				AV10Message.gxTpr_Description = context.GetMessage("Action not supported.", "");
				// In this branch the message is appended to the caller's existing collection,
				// which is returned without being replaced.
				AV11Messages.Add(AV10Message, 0);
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
			// Creates the working objects before executePrivate runs, so the Clone and
			// unsupported-mode branches start from fresh instances.
			GXt_SdtSecurityPolicy1 = new SdtSecurityPolicy(context);
			AV10Message = new SdtMessages_Message(context);
			context.Gx_err = 0;
		}

		private bool AV8Return ;
		private string AV9APIMode ;
		private SdtSecurityPolicy AV12SecurityPolicyBC ;
		private SdtSecurityPolicy GXt_SdtSecurityPolicy1 ;
		private SdtMessages_Message AV10Message ;
		private bool aP3_Return ;
		private SdtSecurityPolicy aP0_SecurityPolicyBC ;
		private string aP1_APIMode ;
		private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages ;
		private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV11Messages ;
	}

}
