/*
 * Performs one action on a user-repository business component, chosen by an API mode string.
 * Insert and Update save it, Delete loads and then deletes, Display loads, and Clone copies the
 * stored record into one with repository id 0 and saves that. Each handled mode sets the return
 * flag from the component's Success and replaces the message collection with the component's
 * messages. Any other mode returns false and appends an error message to the collection the caller
 * passed. The component, mode and messages are ref parameters, so the caller receives whatever
 * object and collection the code ends up holding.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Data.NTier;
using System;
using System.Threading;
namespace Jalnora.Security.API {
   public class userrepositorybc : GXProcedure
   {
      public userrepositorybc( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public userrepositorybc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// All three ref values are copied back after the run, so a Clone hands the caller the newly
      /// loaded object rather than the one it passed.
      /// </summary>
      public void execute( ref SdtUserRepository aP0_UserRepositoryBC ,
                           ref string aP1_APIMode ,
                           ref GXBaseCollection<SdtMessages_Message> aP2_Messages ,
                           out bool aP3_Return )
      {
         this.AV12UserRepositoryBC = aP0_UserRepositoryBC;
         this.AV9APIMode = aP1_APIMode;
         this.AV11Messages = aP2_Messages;
         this.AV8Return = false ;
         initialize();
         executePrivate();
         aP0_UserRepositoryBC=this.AV12UserRepositoryBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
      }

      /// <summary>
      /// Same flow as execute, with the success flag as the return value.
      /// </summary>
      public bool executeUdp( ref SdtUserRepository aP0_UserRepositoryBC ,
                              ref string aP1_APIMode ,
                              ref GXBaseCollection<SdtMessages_Message> aP2_Messages )
      {
         this.AV12UserRepositoryBC = aP0_UserRepositoryBC;
         this.AV9APIMode = aP1_APIMode;
         this.AV11Messages = aP2_Messages;
         this.AV8Return = false ;
         initialize();
         executePrivate();
         aP0_UserRepositoryBC=this.AV12UserRepositoryBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
         return AV8Return ;
      }

      /// <summary>
      /// Queues the action on a thread pool thread with a new instance and returns without waiting
      /// for it.
      /// </summary>
      public void executeSubmit( ref SdtUserRepository aP0_UserRepositoryBC ,
                                 ref string aP1_APIMode ,
                                 ref GXBaseCollection<SdtMessages_Message> aP2_Messages ,
                                 out bool aP3_Return )
      {
         userrepositorybc objuserrepositorybc;
         objuserrepositorybc = new userrepositorybc();
         objuserrepositorybc.AV12UserRepositoryBC = aP0_UserRepositoryBC;
         objuserrepositorybc.AV9APIMode = aP1_APIMode;
         objuserrepositorybc.AV11Messages = aP2_Messages;
         objuserrepositorybc.AV8Return = false ;
         objuserrepositorybc.context.SetSubmitInitialConfig(context);
         objuserrepositorybc.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objuserrepositorybc);
         aP0_UserRepositoryBC=this.AV12UserRepositoryBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((userrepositorybc)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 )
         {
            // Insert and Update run identical steps here.
            AV12UserRepositoryBC.Save();
            AV8Return = AV12UserRepositoryBC.Success();
            AV11Messages = AV12UserRepositoryBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
         {
            AV12UserRepositoryBC.Save();
            AV8Return = AV12UserRepositoryBC.Success();
            AV11Messages = AV12UserRepositoryBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
         {
            // Reloads the record by the UserGUID and RepId already set on the passed object.
            // Delete runs only if that load succeeded, and the return flag reflects whichever of
            // Load or Delete ran last.
            AV12UserRepositoryBC.Load(AV12UserRepositoryBC.gxTpr_Userguid, AV12UserRepositoryBC.gxTpr_Repid);
            if ( AV12UserRepositoryBC.Success() )
            {
               AV12UserRepositoryBC.Delete();
            }
            AV8Return = AV12UserRepositoryBC.Success();
            AV11Messages = AV12UserRepositoryBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
         {
            // Display only loads by key; the loaded values reach the caller through the ref
            // parameter.
            AV12UserRepositoryBC.Load(AV12UserRepositoryBC.gxTpr_Userguid, AV12UserRepositoryBC.gxTpr_Repid);
            AV8Return = AV12UserRepositoryBC.Success();
            AV11Messages = AV12UserRepositoryBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
         {
            GXt_SdtUserRepository1 = AV12UserRepositoryBC;
            // Reads the stored row for the current key through userrepositoryloader into a fresh
            // object, which replaces the passed one.
            new userrepositoryloader(context ).execute(  AV12UserRepositoryBC.gxTpr_Userguid,  AV12UserRepositoryBC.gxTpr_Repid, out  GXt_SdtUserRepository1) ;
            AV12UserRepositoryBC = GXt_SdtUserRepository1;
            // Resetting RepId to 0 makes the saved copy carry repository id 0 instead of the
            // source's id.
            AV12UserRepositoryBC.gxTpr_Repid = 0;
            AV12UserRepositoryBC.Save();
            AV8Return = AV12UserRepositoryBC.Success();
            AV11Messages = AV12UserRepositoryBC.GetMessages();
         }
         else
         {
            // Unknown or differently spelled modes end here; the message is appended to the
            // caller's collection instead of replacing it.
            AV8Return = false;
            AV10Message = new SdtMessages_Message(context);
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
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // Creates the temporary used by Clone and a blank message before executePrivate runs.
         GXt_SdtUserRepository1 = new SdtUserRepository(context);
         AV10Message = new SdtMessages_Message(context);
         context.Gx_err = 0;
      }

      private string AV9APIMode ;
      private bool AV8Return ;
      private SdtUserRepository aP0_UserRepositoryBC ;
      private string aP1_APIMode ;
      private GXBaseCollection<SdtMessages_Message> aP2_Messages ;
      private bool aP3_Return ;
      private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV11Messages ;
      private SdtMessages_Message AV10Message ;
      private SdtUserRepository AV12UserRepositoryBC ;
      private SdtUserRepository GXt_SdtUserRepository1 ;
   }

}
