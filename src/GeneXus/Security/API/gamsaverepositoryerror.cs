/*
 * Stores a collection of error items by handing it to gamwebsessionerrorapi with the "set" action.
 * execute does this at once on the caller's thread. executeSubmit copies the collection reference
 * into a new instance and runs it on the thread pool, writing any exception to the event log
 * before rethrowing it. Either way executePrivate ends with cleanup, which closes connections only
 * when the instance created its own context.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   public class gamsaverepositoryerror : GXProcedure {
      public gamsaverepositoryerror( )
      {
         context = (IGxContext) new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamsaverepositoryerror( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( GXBaseCollection<SdtErrorSDT> aP0_Errors )
      {
         this.AV11Errors = aP0_Errors;
         initialize();
         executePrivate();
      }

      public void executeSubmit( GXBaseCollection<SdtErrorSDT> aP0_Errors )
      {
         gamsaverepositoryerror objgamsaverepositoryerror;
         objgamsaverepositoryerror = new gamsaverepositoryerror();
         objgamsaverepositoryerror.AV11Errors = aP0_Errors;
         // The new instance built its own context, so it copies the caller's submit configuration
         // before initialize resets Gx_err.
         objgamsaverepositoryerror.context.SetSubmitInitialConfig(context);
         objgamsaverepositoryerror.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback( objgamsaverepositoryerror.executePrivateCatch )), objgamsaverepositoryerror);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamsaverepositoryerror)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      private void executePrivate( )
      {
         // The collection goes by ref, so the callee may replace the reference held in this field.
         // The caller's aP0_Errors was passed by value, though, and keeps its original reference.
         new gamwebsessionerrorapi(context ).execute(  "set", ref  AV11Errors) ;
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
         context.Gx_err = 0;
      }

      private GXBaseCollection<SdtErrorSDT> AV11Errors ;
   }

}
