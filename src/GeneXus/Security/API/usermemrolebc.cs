namespace GeneXus.Security.API {

	/// <summary>
	/// Runs one action on a user role membership, chosen by APIMode: Insert, Update, Delete,
	/// Display or Clone. Success is returned, together with the messages the business component
	/// produced.
	/// </summary>
	public class usermemrolebc : GXProcedure
	{
		/// <summary>
		/// A procedure given a caller's context is not main, so cleanup leaves that context's
		/// connections open.
		/// </summary>
		public usermemrolebc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref SdtUserMemRole aP0_UserMemRoleBC ,
                           ref string aP1_APIMode ,
                           ref GXBaseCollection<SdtMessages_Message> aP2_Messages ,
                           out bool aP3_Return )
		{
			this.AV12UserMemRoleBC = aP0_UserMemRoleBC;
			this.AV9APIMode = aP1_APIMode;
			this.AV11Messages = aP2_Messages;
			this.AV8Return = false ;
			initialize();
			executePrivate();
			aP0_UserMemRoleBC=this.AV12UserMemRoleBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		public bool executeUdp( ref SdtUserMemRole aP0_UserMemRoleBC ,
                              ref string aP1_APIMode ,
                              ref GXBaseCollection<SdtMessages_Message> aP2_Messages )
		{
			this.AV12UserMemRoleBC = aP0_UserMemRoleBC;
			this.AV9APIMode = aP1_APIMode;
			this.AV11Messages = aP2_Messages;
			this.AV8Return = false ;
			initialize();
			executePrivate();
			aP0_UserMemRoleBC=this.AV12UserMemRoleBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
			return AV8Return ;
		}

		private void executePrivate( )
		{
			// Insert and Update share the same code. Save decides between creating and updating
			// from the component's own state.
			if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 )
			{
				AV12UserMemRoleBC.Save();
				AV8Return = AV12UserMemRoleBC.Success() ;
				AV11Messages = AV12UserMemRoleBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
			{
				AV12UserMemRoleBC.Save();
				AV8Return = AV12UserMemRoleBC.Success() ;
				AV11Messages = AV12UserMemRoleBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
			{
				// Delete must load the record by its three key fields first. Delete is called only
				// when that load succeeds, and Return reports the state after both steps.
				AV12UserMemRoleBC.Load(AV12UserMemRoleBC.gxTpr_Userguid, AV12UserMemRoleBC.gxTpr_Repid, AV12UserMemRoleBC.gxTpr_Usermemroleroleid);
				if ( AV12UserMemRoleBC.Success() )
				{
					AV12UserMemRoleBC.Delete();
				}
				AV8Return = AV12UserMemRoleBC.Success() ;
				AV11Messages = AV12UserMemRoleBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
			{
				// Display only loads. The loaded values come back to the caller through the ref
				// parameter.
				AV12UserMemRoleBC.Load(AV12UserMemRoleBC.gxTpr_Userguid, AV12UserMemRoleBC.gxTpr_Repid, AV12UserMemRoleBC.gxTpr_Usermemroleroleid);
				AV8Return = AV12UserMemRoleBC.Success() ;
				AV11Messages = AV12UserMemRoleBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
			{
				GXt_SdtUserMemRole1 = AV12UserMemRoleBC;
				// The loader builds a populated copy from the same three keys. That copy replaces
				// the component held here.
				new usermemroleloader(context ).execute(  AV12UserMemRoleBC.gxTpr_Userguid,  AV12UserMemRoleBC.gxTpr_Repid,  AV12UserMemRoleBC.gxTpr_Usermemroleroleid, out  GXt_SdtUserMemRole1) ;
				AV12UserMemRoleBC = GXt_SdtUserMemRole1;
				// The role id is set to 0 before saving. The user GUID and repository id are kept
				// from the loaded copy.
				AV12UserMemRoleBC.gxTpr_Usermemroleroleid = 0;
				AV12UserMemRoleBC.Save();
				AV8Return = AV12UserMemRoleBC.Success() ;
				AV11Messages = AV12UserMemRoleBC.GetMessages();
			}
			else
			{
				// Any other mode is rejected with a type 1 message added to the caller's
				// collection. No data call is made.
				AV8Return = false ;
				AV10Message = new GeneXus.Utils.SdtMessages_Message(context);
				AV10Message.gxTpr_Type = 1;
				AV10Message.gxTpr_Description = context.GetMessage( "Action not supported.", "");
				AV11Messages.Add(AV10Message, 0);
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only when this procedure created its own context.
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
			GXt_SdtUserMemRole1 = new SdtUserMemRole(context);
			AV10Message = new GeneXus.Utils.SdtMessages_Message(context);
			context.Gx_err = 0;
		}

		private string AV9APIMode ;
		private bool AV8Return ;
		private bool aP3_Return ;
		private GXBaseCollection<SdtMessages_Message> AV11Messages ;
		private GeneXus.Utils.SdtMessages_Message AV10Message ;
		private SdtUserMemRole AV12UserMemRoleBC ;
		private SdtUserMemRole GXt_SdtUserMemRole1 ;
	}

}
