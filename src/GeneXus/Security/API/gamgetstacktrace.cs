/*
 * Reports where it was called from. executePrivate takes the current stack trace, trims it, sends
 * it as a status message with the prefix GAMTrace-Caller: and then cleans up. It has no parameters
 * and returns nothing, so that message is its only effect.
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
using System.Diagnostics;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
   public class gamgetstacktrace : GXProcedure
   {
      public gamgetstacktrace( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgetstacktrace( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs the same trace on a new instance through Submit, so the captured stack then includes
      /// executePrivateCatch and whatever frames Submit runs it under.
      /// </summary>
      public void executeSubmit( )
      {
         gamgetstacktrace objgamgetstacktrace;
         objgamgetstacktrace = new gamgetstacktrace();
         objgamgetstacktrace.context.SetSubmitInitialConfig(context);
         objgamgetstacktrace.initialize();
         Submit( new Action<object>(executePrivateCatch),objgamgetstacktrace);
      }

      private void executePrivateCatch(object stateInfo)
      {
         try
         {
            ((gamgetstacktrace)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Environment.StackTrace includes this method's own frame, so the real caller appears
         // some frames below the top.
         AV8String = System.Environment.StackTrace;
         context.StatusMessage( "GAMTrace-Caller:" + StringUtil.Trim( AV8String)) ;
         cleanup();
      }

      /// <summary>
      /// Connections are closed only for a standalone instance. An instance built with a caller's
      /// context leaves them to that caller.
      /// </summary>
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
         AV8String = "";
      }

      private string AV8String ;
   }
  }
