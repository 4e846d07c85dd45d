/*
 * Appends every error from a second collection onto the end of a first one, which the caller
 * passes by ref and gets back. execute works directly on the list it is given. executeSubmit
 * copies both references into a new instance and queues that instance's executePrivate on the
 * thread pool. cleanup closes connections only when this instance owns its context.
 */
using System;
using System.Drawing.Imaging;
using System.Threading;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Mail;
using GeneXus.Mail.Model;
using GeneXus.Mail.Protocol;
using GeneXus.Procedure;
using GeneXus.Security;
using GeneXus.Programs;
using GeneXus.HttpHandlerFactory;
using System.Web.Services.Protocols;
namespace Jalnora.Security.API.Db2ISeries
{
   public class gamconcaterrors : GXProcedure
   {
      public gamconcaterrors( )
      {
         context = new GxContext( );
								DataStoreUtil.LoadDataStores( context);
         context.SetDefaultTheme("Modern");
         IsMain = true;
      }

      public gamconcaterrors( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref IGxCollection aP0_Errors ,
                           IGxCollection aP1_Errors2 )
      {
         // The first list is modified in place, and the ref write-back below hands the same
         // reference back to the caller.
         this.AV9Errors = aP0_Errors;
         this.AV8Errors2 = aP1_Errors2;
         initialize();
         executePrivate();
         aP0_Errors=this.AV9Errors;
      }

      public void executeSubmit( ref IGxCollection aP0_Errors ,
                                 IGxCollection aP1_Errors2 )
      {
         gamconcaterrors objgamconcaterrors;
         objgamconcaterrors = new gamconcaterrors();
         objgamconcaterrors.AV9Errors = aP0_Errors;
         objgamconcaterrors.AV8Errors2 = aP1_Errors2;
         objgamconcaterrors.context.SetSubmitInitialConfig(context);
         objgamconcaterrors.initialize();
         // On the submitted path the worker appends to the list that was passed in, and the ref
         // value set here is that same list.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback( executePrivateCatch )), objgamconcaterrors);
         aP0_Errors=objgamconcaterrors.AV9Errors;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamconcaterrors)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         AV13GXV1 = 1;
         // The index runs from 1 to Count over the source. With an empty second list nothing is
         // appended, and the first list comes back unchanged.
         while ( AV13GXV1 <= AV8Errors2.Count )
         {
            AV10Error = ((SdtErrorSDT)AV8Errors2.Item(AV13GXV1));
            // Adding at position 0 appends to the end, so lists [A] and [B, C] give [A, B, C] in
            // that order.
            AV9Errors.Add(AV10Error, 0);
            AV13GXV1 = (int)(AV13GXV1+1);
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
         // This gives AV10Error a value before the loop replaces it with each source item.
         AV10Error = new SdtErrorSDT(context);
         context.Gx_err = 0;
      }

      private int AV13GXV1 ;
      private IGxCollection aP0_Errors ;
      [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
      private IGxCollection AV9Errors ;
      [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
      private IGxCollection AV8Errors2 ;
      private SdtErrorSDT AV10Error ;
   }

}
