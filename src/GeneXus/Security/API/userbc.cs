/*
 * Runs an operation on a User business component, chosen by a mode string: Insert, Update, Delete,
 * Display or Clone. Any other mode is answered with an error message. Each supported branch
 * returns the component's Success() and replaces the caller's message collection with the
 * component's own messages. The unknown-mode branch instead appends to the collection the caller
 * passed. The component, the mode and the messages are passed by reference and written back after
 * executePrivate.
 */
namespace GeneXus.Security.API {
   using System;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Procedure;
   using GeneXus.Application;
   using GeneXus.Metadata;
   using GeneXus.Utils;
   using GeneXus.Http;
   using GeneXus.Http.Server;
   public class userbc : GXProcedure
   {
      public userbc( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public userbc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref SdtUser aP0_UserBC ,
                           ref string aP1_APIMode ,
                           ref GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages ,
                           out bool aP3_Return )
      {
         // All three reference arguments are stored in fields, so the branches can replace them
         // and execute can write the new values back.
         this.AV12UserBC = aP0_UserBC;
         this.AV9APIMode = aP1_APIMode;
         this.AV11Messages = aP2_Messages;
         this.AV8Return = false ;
         initialize();
         executePrivate();
         aP0_UserBC=this.AV12UserBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
      }

      public bool executeUdp( ref SdtUser aP0_UserBC ,
                              ref string aP1_APIMode ,
                              ref GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages )
      {
         // Function-style entry point that returns the success flag. The component and the
         // messages still come back through ref.
         execute(ref aP0_UserBC, ref aP1_APIMode, ref aP2_Messages, out aP3_Return);
         return AV8Return ;
      }

      /// <summary>
      /// Runs the operation on a separate instance through Submit, after giving it the inputs, the
      /// submit configuration from this context and its initialize call.
      /// </summary>
      public void executeSubmit( ref SdtUser aP0_UserBC ,
                                 ref string aP1_APIMode ,
                                 ref GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages ,
                                 out bool aP3_Return )
      {
         userbc objuserbc;
         objuserbc = new userbc();
         objuserbc.AV12UserBC = aP0_UserBC;
         objuserbc.AV9APIMode = aP1_APIMode;
         objuserbc.AV11Messages = aP2_Messages;
         objuserbc.AV8Return = false ;
         objuserbc.context.SetSubmitInitialConfig(context);
         objuserbc.initialize();
         Submit( executePrivateCatch,objuserbc);
         aP0_UserBC=this.AV12UserBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
      }

      /// <summary>
      /// Wrapper that Submit calls. It logs any exception and rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((userbc)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Insert and Update run the same Save call, so the mode string alone does not change what
         // is saved here.
         if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 )
         {
            AV12UserBC.Save();
            AV8Return = AV12UserBC.Success();
            AV11Messages = AV12UserBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
         {
            AV12UserBC.Save();
            AV8Return = AV12UserBC.Success();
            AV11Messages = AV12UserBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
         {
            // Delete first loads the stored record using the GUID already set on the component,
            // and deletes only if that load succeeded. A failed load returns false together with
            // the load's messages.
            AV12UserBC.Load(AV12UserBC.gxTpr_Userguid);
            if ( AV12UserBC.Success() )
            {
               AV12UserBC.Delete();
            }
            AV8Return = AV12UserBC.Success();
            AV11Messages = AV12UserBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
         {
            // Display only loads by GUID. On success the caller's component is replaced with the
            // stored values.
            AV12UserBC.Load(AV12UserBC.gxTpr_Userguid);
            AV8Return = AV12UserBC.Success();
            AV11Messages = AV12UserBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
         {
            // Clone loads a full copy through userloader, blanks its GUID and saves it. The
            // component returned to the caller is that saved copy, not the one passed in.
            GXt_SdtUser1 = AV12UserBC;
            new userloader(context ).execute( AV12UserBC.gxTpr_Userguid, out  GXt_SdtUser1) ;
            AV12UserBC = GXt_SdtUser1;
            AV12UserBC.gxTpr_Userguid = "";
            AV12UserBC.Save();
            AV8Return = AV12UserBC.Success();
            AV11Messages = AV12UserBC.GetMessages();
         }
         else
         {
            // An unsupported mode returns false and adds a message of type 1 to the caller's
            // existing collection instead of replacing it.
            AV8Return = false;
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
         // Gives the clone buffer and the message holder fresh instances bound to this context
         // before each run.
         GXt_SdtUser1 = new SdtUser(context);
         AV10Message = new GeneXus.Utils.SdtMessages_Message(context);
      }

      private bool AV8Return ;
      private string AV9APIMode ;
      private GeneXus.Utils.SdtMessages_Message AV10Message ;
      private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages ;
      private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV11Messages ;
      private SdtUser aP0_UserBC ;
      private string aP1_APIMode ;
      private bool aP3_Return ;
      private SdtUser AV12UserBC ;
      private SdtUser GXt_SdtUser1 ;
   }

}
