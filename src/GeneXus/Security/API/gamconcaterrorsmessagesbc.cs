/*
 * Turns the messages in a message collection into error entries added to an error collection that
 * the caller supplies. execute copies both collections into fields, runs initialize and then
 * executePrivate, and hands the error collection back through its ref parameter. executeSubmit
 * does the same on a fresh instance through Submit. Only messages whose type is 1 become errors,
 * each with code 42 and the message's trimmed description.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data.Synchronization;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data;
using GeneXus.Db;
using GeneXus.Deploy.AzureFunctions.Handlers.Procedure;
using GeneXus.Deploy.AzureFunctions.Handlers.Transaction;
using GeneXus.Images;
using GeneXus.Mail;
using GeneXus.Messaging;
using GeneXus.Metadata;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Reports.PDF;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Security.API;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using System;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
   public class gamconcaterrorsmessagesbc : GXProcedure
   {
      /// <summary>
      /// Standalone construction: makes its own context and loads the data stores, and IsMain true
      /// makes cleanup close the connections.
      /// </summary>
      public gamconcaterrorsmessagesbc( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Used when called from other code: shares the caller's context, and IsMain false leaves its
      /// connections open in cleanup.
      /// </summary>
      public gamconcaterrorsmessagesbc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                           GXBaseCollection<SdtMessages_Message> aP1_Messages )
      {
         this.AV9Errors = aP0_Errors;
         this.AV10Messages = aP1_Messages;
         initialize();
         executePrivate();
         aP0_Errors=this.AV9Errors;
      }

      public void executeSubmit( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                                 GXBaseCollection<SdtMessages_Message> aP1_Messages )
      {
         gamconcaterrorsmessagesbc objgamconcaterrorsmessagesbc;
         objgamconcaterrorsmessagesbc = new gamconcaterrorsmessagesbc();
         objgamconcaterrorsmessagesbc.AV9Errors = aP0_Errors;
         objgamconcaterrorsmessagesbc.AV10Messages = aP1_Messages;
         objgamconcaterrorsmessagesbc.context.SetSubmitInitialConfig(context);
         objgamconcaterrorsmessagesbc.initialize();
         // The work runs on the new instance, so the ref collection is read back from that
         // instance's field rather than from this one.
         Submit( new Action<object>(executePrivateCatch),objgamconcaterrorsmessagesbc);
         aP0_Errors=objgamconcaterrorsmessagesbc.AV9Errors;
      }

      private void executePrivateCatch(object stateInfo)
      {
         // Any exception is written to the event log and then rethrown unchanged, so it is
         // recorded without being swallowed.
         try
         {
            ((gamconcaterrorsmessagesbc)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The collection is walked with a 1-based index up to Count, so an empty message
         // collection adds nothing. For example, three messages with types 1, 2 and 1 yield two
         // new errors.
         AV12GXV1 = 1;
         while ( AV12GXV1 <= AV10Messages.Count )
         {
            AV11Message = ((SdtMessages_Message)AV10Messages.Item(AV12GXV1));
            if ( AV11Message.gxTpr_Type == 1 )
            {
               AV8Error = new SdtErrorSDT(context);
               AV8Error.gxTpr_Code = 42;
               AV8Error.gxTpr_Message = StringUtil.Trim( AV11Message.gxTpr_Description);
               // The error goes into the collection the caller passed in, so entries already in it
               // are not removed.
               AV9Errors.Add(AV8Error, 1);
            }
            AV12GXV1 = (int)(AV12GXV1+1);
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

      /// <summary>
      /// These are only starting placeholders, because executePrivate creates a new error object
      /// for every matching message and so each added error is a separate object.
      /// </summary>
      public override void initialize( )
      {
         AV11Message = new SdtMessages_Message(context);
         AV8Error = new SdtErrorSDT(context);
      }

      private int AV12GXV1 ;
      private GXBaseCollection<SdtErrorSDT> aP0_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private GXBaseCollection<SdtMessages_Message> AV10Messages ;
      private SdtErrorSDT AV8Error ;
      private SdtMessages_Message AV11Message ;
   }

}
