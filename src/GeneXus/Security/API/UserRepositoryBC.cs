/*
 * Runs one business-component action on a user repository record, chosen by the APIMode string.
 * Insert and Update save the record, while Delete and Display first load it by its user guid and
 * repository id. Clone loads the record through userrepositoryloader, clears its repository id and
 * saves it. After each action, the success flag and the record's own messages are returned through
 * the parameters; an unrecognized mode adds a single error message instead.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API
{
   public class userrepositorybc : GXProcedure
   {
      public userrepositorybc( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("Modern", false);
      }

      public userrepositorybc( IGxContext context )
      {
         this.context = context;
         IsMain = false ;
      }

      /// <summary>
      /// The record object, the mode and the message collection are all passed by reference, so the
      /// caller may get back the ones the action leaves.
      /// </summary>
      public void execute( ref SdtUserRepository aP0_UserRepositoryBC ,
                           ref string aP1_APIMode ,
                           ref GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages ,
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

      public bool executeUdp( ref SdtUserRepository aP0_UserRepositoryBC ,
                              ref string aP1_APIMode ,
                              ref GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages )
      {
         execute(ref aP0_UserRepositoryBC, ref aP1_APIMode, ref aP2_Messages, out aP3_Return);
         return AV8Return ;
      }

      public void executeSubmit( ref SdtUserRepository aP0_UserRepositoryBC ,
                                 ref string aP1_APIMode ,
                                 ref GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages ,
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
         Submit( executePrivateCatch,objuserrepositorybc);
         aP0_UserRepositoryBC=this.AV12UserRepositoryBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
      }

      void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((userrepositorybc)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Any mode other than the five names tested here falls through to the final branch.
         if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 )
         {
            // Insert and Update take the same steps. The mode string is not passed to Save, so the
            // record object itself decides which operation Save performs.
            AV12UserRepositoryBC.Save();
            AV8Return = AV12UserRepositoryBC.Success();
            // The caller's message collection is replaced by the record's messages, not added to.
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
            // Load refills the record from storage using the key fields already set on it, so any
            // other field values passed in are overwritten. Delete runs only after a successful
            // load. Return then reports the outcome of the last of the two calls.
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
            // Display only loads the record; the caller gets the stored values back through
            // aP0_UserRepositoryBC.
            AV12UserRepositoryBC.Load(AV12UserRepositoryBC.gxTpr_Userguid, AV12UserRepositoryBC.gxTpr_Repid);
            AV8Return = AV12UserRepositoryBC.Success();
            AV11Messages = AV12UserRepositoryBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
         {
            // The loader's output replaces the record object. Repid is then set to 0 before
            // saving, so the saved record keeps the loaded fields but not the loaded repository
            // id.
            new userrepositoryloader(context ).execute(  AV12UserRepositoryBC.gxTpr_Userguid,  AV12UserRepositoryBC.gxTpr_Repid, out  AV12UserRepositoryBC) ;
            AV12UserRepositoryBC.gxTpr_Repid = 0;
            AV12UserRepositoryBC.Save();
            AV8Return = AV12UserRepositoryBC.Success();
            AV11Messages = AV12UserRepositoryBC.GetMessages();
         }
         else
         {
            // Here the message is appended to the caller's collection instead of replacing it, and
            // no record method runs.
            AV8Return = false;
            AV10Message = new GeneXus.Utils.SdtMessages_Message(context);
            AV10Message.gxTpr_Type = 1;
            AV10Message.gxTpr_Description = context.GetMessage( "Action not supported.", "");
            AV11Messages.Add(AV10Message, 0);
         }
         cleanup();
      }

      protected void CloseOpenCursors( )
      {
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

      /// <summary>
      /// Only the error message object needs creating; all other fields come from the parameters.
      /// </summary>
      public override void initialize( )
      {
         AV10Message = new GeneXus.Utils.SdtMessages_Message(context);
      }

      private string AV9APIMode ;
      private bool AV8Return ;
      private SdtUserRepository aP0_UserRepositoryBC ;
      private string aP1_APIMode ;
      private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP2_Messages ;
      private bool aP3_Return ;
      private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV11Messages ;
      private GeneXus.Utils.SdtMessages_Message AV10Message ;
      private SdtUserRepository AV12UserRepositoryBC ;
   }

}
