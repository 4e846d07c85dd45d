/*
 * Converts messages of type 1 from a message collection into entries appended to an existing error
 * list. execute and executeSubmit store the two collections in fields, and initialize resets the
 * context error code. executePrivate then walks the messages once, adding each type-1 message as
 * an error with code 42 and its trimmed description. Messages of any other type are ignored.
 */
using System;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Messaging.Common;
namespace Jalnora.Security.API
{
   public class gamconcaterrorsmessagesbc : GXProcedure
   {
      public gamconcaterrorsmessagesbc( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamconcaterrorsmessagesbc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The errors collection is passed by ref, and that same object receives the new entries, so
      /// errors already in it are kept. The assignment after the run hands back that same
      /// reference.
      /// </summary>
      public void execute( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                           GXBaseCollection<SdtMessages_Message> aP1_Messages )
      {
         this.AV9Errors = aP0_Errors;
         this.AV10Messages = aP1_Messages;
         initialize();
         executePrivate();
         aP0_Errors=this.AV9Errors;
      }

      /// <summary>
      /// Queues the conversion on a new standalone instance on a thread-pool thread; this call
      /// returns before the loop runs.
      /// </summary>
      public void executeSubmit( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                                 GXBaseCollection<SdtMessages_Message> aP1_Messages )
      {
         gamconcaterrorsmessagesbc objgamconcaterrorsmessagesbc;
         objgamconcaterrorsmessagesbc = new gamconcaterrorsmessagesbc();
         objgamconcaterrorsmessagesbc.AV9Errors = aP0_Errors;
         objgamconcaterrorsmessagesbc.AV10Messages = aP1_Messages;
         objgamconcaterrorsmessagesbc.context.SetSubmitInitialConfig(context);
         objgamconcaterrorsmessagesbc.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamconcaterrorsmessagesbc);
         aP0_Errors=objgamconcaterrorsmessagesbc.AV9Errors;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamconcaterrorsmessagesbc)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk",e);
            throw e;
         }
      }

      void executePrivate( )
      {
         AV14GXV1 = 1;
         // Item is read with indices 1 through Count inclusive, so an empty message list adds
         // nothing. For example, three messages of types 1, 0 and 1 add two errors.
         while ( AV14GXV1 <= AV10Messages.Count )
         {
            AV11Message = ((SdtMessages_Message)AV10Messages.Item(AV14GXV1));
            if ( AV11Message.gxTpr_Type == 1 )
            {
               // A new error object is created for each message, so every added entry is distinct.
               // The error list is never cleared here, so repeated calls keep appending.
               AV8Error = new SdtErrorSDT(context);
               AV8Error.gxTpr_Code = 42;
               AV8Error.gxTpr_Message = StringUtil.Trim( AV11Message.gxTpr_Description);
               AV9Errors.Add(AV8Error, 1);
            }
            AV14GXV1 = (int)(AV14GXV1+1);
         }
         cleanup();
      }

      /// <summary>
      /// Closes connections only when this instance created its own context.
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
      /// Resets the context error code; the placeholder objects are replaced inside the loop.
      /// </summary>
      public override void initialize( )
      {
         AV11Message = new SdtMessages_Message(context);
         AV8Error = new SdtErrorSDT(context);
         context.Gx_err = 0;
      }

      private int AV14GXV1 ;
      private GXBaseCollection<SdtErrorSDT> aP0_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private GXBaseCollection<SdtMessages_Message> AV10Messages ;
      private SdtErrorSDT AV8Error ;
      private SdtMessages_Message AV11Message ;
   }

}
