/*
 * Checks the syntax of an email address and reports a failure as an error entry rather than as a
 * return value. The address is trimmed, lower-cased and written back through the ref parameter. An
 * empty address, or one accepted by gamisemailregexp, leaves the error collection empty. Otherwise
 * one error with code 62, whose message comes from gxdomaingamerrormessages, is added. executeUdp
 * returns the collection, and executeSubmit runs the check on a new instance on a thread-pool
 * thread.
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
   public class gamvalidemailsyntax : GXProcedure
   {
      public gamvalidemailsyntax( )
      {
         context = new GxContext( );
								DataStoreUtil.LoadDataStores( context);
         context.SetDefaultTheme("Modern");
         IsMain = true;
      }

      public gamvalidemailsyntax( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref string aP0_Email ,
                           out IGxCollection aP1_Errors )
      {
         this.AV8Email = aP0_Email;
         // A fresh collection is created for each call, so errors never carry over between
         // executions on the same instance.
         this.AV10Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
         initialize();
         executePrivate();
         aP0_Email=this.AV8Email;
         aP1_Errors=this.AV10Errors;
      }

      public IGxCollection executeUdp( ref string aP0_Email )
      {
         execute(ref aP0_Email, out aP1_Errors);
         return AV10Errors ;
      }

      public void executeSubmit( ref string aP0_Email ,
                                 out IGxCollection aP1_Errors )
      {
         gamvalidemailsyntax objgamvalidemailsyntax;
         objgamvalidemailsyntax = new gamvalidemailsyntax();
         objgamvalidemailsyntax.AV8Email = aP0_Email;
         objgamvalidemailsyntax.AV10Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
         objgamvalidemailsyntax.context.SetSubmitInitialConfig(context);
         objgamvalidemailsyntax.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback( executePrivateCatch )), objgamvalidemailsyntax);
         aP0_Email=this.AV8Email;
         aP1_Errors=this.AV10Errors;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamvalidemailsyntax)stateInfo).executePrivate();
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
         AV8Email = StringUtil.Trim( StringUtil.Lower( AV8Email));
         // An empty address produces no error, so emptiness is not reported by this procedure.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8Email)) )
         {
            // cleanup runs on every exit path, because it closes owned connections and ends the
            // procedure.
            cleanup();
            return  ;
         }
         // The regex check receives the already normalized address and shares this context. A true
         // result means the syntax is accepted and no error is added.
         if ( (new gamisemailregexp(context).executeUdp( AV8Email)) )
         {
            cleanup();
            return  ;
         }
         AV9Error = new SdtErrorSDT(context);
         // The numeric code is looked up in the error-message domain to fill the message text, so
         // the text follows that domain's description for the code.
         AV9Error.gxTpr_Code = 62;
         AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
         AV10Errors.Add(AV9Error, 0);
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
         // This gives AV9Error a value, although the failure branch replaces it with a new object
         // before filling it.
         AV9Error = new SdtErrorSDT(context);
         context.Gx_err = 0;
      }

      private string AV8Email ;
      private string aP0_Email ;
      private IGxCollection aP1_Errors ;
      [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
      private IGxCollection AV10Errors ;
      private SdtErrorSDT AV9Error ;
   }

}
