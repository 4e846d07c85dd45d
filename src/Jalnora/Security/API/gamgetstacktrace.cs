/*
 * Posts the current call stack as a status message on the procedure's context, prefixed with
 * "GAMTrace-Caller:". It takes no input. execute runs it on the context it was built with, while
 * executeSubmit runs a new instance on a thread-pool thread.
 */
using System;
using System.Diagnostics;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
   public class gamgetstacktrace : GXProcedure
   {
      public gamgetstacktrace( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamgetstacktrace( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      public void executeSubmit( )
      {
         gamgetstacktrace objgamgetstacktrace;
         objgamgetstacktrace = new gamgetstacktrace();
         objgamgetstacktrace.context.SetSubmitInitialConfig(context);
         objgamgetstacktrace.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamgetstacktrace);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgetstacktrace)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // Environment.StackTrace is taken on the thread that runs executePrivate, so it includes
         // this procedure's own frames. When started through executeSubmit, it shows the pool
         // thread's stack rather than the submitter's.
         AV8String = Environment.StackTrace;
         // Trimming drops leading and trailing whitespace, so the stack text follows the prefix
         // directly.
         context.StatusMessage( "GAMTrace-Caller:"+StringUtil.Trim( AV8String));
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
         AV8String = "";
         context.Gx_err = 0;
      }

      private string AV8String ;
   }

}
