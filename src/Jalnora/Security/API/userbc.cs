/*
               File: API_UserBC
        Description: API_User BC
       Generated on: 27 December 2019 13:10:34.72
       Program type: Callable routine
          Main DBMS: 
*/
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
using System.Xml.Serialization;
namespace Jalnora.Security.API {
   /// <summary>
   /// Performs one operation on an SdtUser object, chosen by a mode string, and reports success
   /// along with the resulting messages.
   /// </summary>
   public class userbc : GXProcedure
   {
      /// <summary>
      /// Standalone constructor with its own context; IsMain true makes cleanup close connections.
      /// </summary>
      public userbc( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context and leaves its connections open.
      /// </summary>
      public userbc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// All three ref arguments are written back after the run. The caller therefore sees a
      /// replaced user object, as after Clone, and a replaced message collection.
      /// </summary>
      public void execute( ref SdtUser aP0_UserBC ,
                           ref string aP1_APIMode ,
                           ref GeneXus.Utils.GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages ,
                           out bool aP3_Return )
      {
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

      /// <summary>
      /// Runs the same operation and returns the success flag.
      /// </summary>
      public bool executeUdp( ref SdtUser aP0_UserBC ,
                              ref string aP1_APIMode ,
                              ref GeneXus.Utils.GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages )
      {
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
         return AV8Return ;
      }

      /// <summary>
      /// Runs the operation on a fresh instance on a thread-pool thread; the call returns without
      /// waiting.
      /// </summary>
      public void executeSubmit( ref SdtUser aP0_UserBC ,
                                 ref string aP1_APIMode ,
                                 ref GeneXus.Utils.GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages ,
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
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objuserbc);
         aP0_UserBC=this.AV12UserBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
      }

      /// <summary>
      /// Records a background failure in the event log, then throws it again.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((userbc)stateInfo).executePrivate();
         }
         catch ( Exception E )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", E);
            throw E;
         }
      }

      /// <summary>
      /// Mode names are matched one by one. Insert and Update run the same Save call and leave it
      /// to the user object to act on its own state.
      /// </summary>
      private void executePrivate( )
      {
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
            // The user is reloaded by the GUID already set on the passed object, and Delete runs
            // only if that load succeeded. The returned flag and messages reflect the last step
            // that ran.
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
            // Load fills the passed object with the stored user, and the caller gets that object
            // back through the ref parameter.
            AV12UserBC.Load(AV12UserBC.gxTpr_Userguid);
            AV8Return = AV12UserBC.Success();
            AV11Messages = AV12UserBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
         {
            // userloader fills GXt_SdtUser1 from the stored user with this GUID. The GUID is then
            // cleared before Save, so the copy is saved without the original's identifier.
            GXt_SdtUser1 = AV12UserBC;
            new userloader(context ).execute(  AV12UserBC.gxTpr_Userguid, out  GXt_SdtUser1) ;
            AV12UserBC = GXt_SdtUser1;
            AV12UserBC.gxTpr_Userguid = "";
            AV12UserBC.Save();
            AV8Return = AV12UserBC.Success();
            AV11Messages = AV12UserBC.GetMessages();
         }
         else
         {
            // Any other mode, including an empty one, fails with a type 1 message. Here the
            // message is added to the caller's collection, which must not be null. The other
            // branches instead replace that collection with the user object's messages.
            AV8Return = false ;
            AV10Message = new GeneXus.Utils.SdtMessages_Message(context);
            AV10Message.gxTpr_Type = 1;
            AV10Message.gxTpr_Description = context.GetMessage( "Action not supported.", "");
            AV11Messages.Add(AV10Message, 0);
         }
         cleanup();
      }

      /// <summary>
      /// Connections are closed only for a standalone instance; exitApplication ends the run.
      /// </summary>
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

      /// <summary>
      /// Prepares the user object used by the clone branch and an empty message object, and clears
      /// the error code.
      /// </summary>
      public override void initialize( )
      {
         GXt_SdtUser1 = new SdtUser(context);
         AV10Message = new GeneXus.Utils.SdtMessages_Message(context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private bool AV8Return ;
      private string AV9APIMode ;
      private SdtUser aP0_UserBC ;
      private string aP1_APIMode ;
      private GeneXus.Utils.GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages ;
      private bool aP3_Return ;
      private GeneXus.Utils.GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV11Messages ;
      private GeneXus.Utils.SdtMessages_Message AV10Message ;
      private SdtUser AV12UserBC ;
      private SdtUser GXt_SdtUser1 ;
   }

}
