/*
 * Posts an error trace when tracing is switched on in the general settings. execute stores the
 * program name and message and resets the working fields through initialize. executePrivate then
 * reads the settings with gamgetgamgeneralsetting, posts a formatted error line as a status
 * message and has gamgetstacktrace post the current call stack on the same context, in that order.
 * executeSubmit runs the same work on a thread-pool thread, using a new instance.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
   public class gamgenerategenerallog : GXProcedure
   {
      public gamgenerategenerallog( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamgenerategenerallog( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_pPgmname ,
                           string aP1_Message )
      {
         this.AV11pPgmname = aP0_pPgmname;
         this.AV9Message = aP1_Message;
         initialize();
         executePrivate();
      }

      public void executeSubmit( string aP0_pPgmname ,
                                 string aP1_Message )
      {
         gamgenerategenerallog objgamgenerategenerallog;
         objgamgenerategenerallog = new gamgenerategenerallog();
         objgamgenerategenerallog.AV11pPgmname = aP0_pPgmname;
         objgamgenerategenerallog.AV9Message = aP1_Message;
         // The copy comes from the parameterless constructor, so it has its own context and closes
         // its own connections; only the submit settings are taken from this instance's context.
         objgamgenerategenerallog.context.SetSubmitInitialConfig(context);
         objgamgenerategenerallog.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamgenerategenerallog);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgenerategenerallog)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         new gamgetgamgeneralsetting(context ).execute( out  AV8GAMGeneralSettingSDT) ;
         // Any value above zero turns output on. Zero or less skips both the error line and the
         // stack trace, and the procedure only cleans up.
         if ( AV8GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
         {
            // Example: program "Login" and message "  bad token " give "GAMTrace-Error when Login
            // bad token". The pattern holds only %1 and %2, so the trailing empty arguments add
            // nothing.
            AV10Text = StringUtil.Format( "GAMTrace-Error when %1 %2", AV11pPgmname, StringUtil.Trim( AV9Message), "", "", "", "", "", "", "");
            context.StatusMessage( AV10Text);
            new gamgetstacktrace(context ).execute() ;
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Connections are closed only by an instance that created its own context; one built on a
         // caller's context leaves them to the caller.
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
         AV8GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
         AV10Text = "";
         context.Gx_err = 0;
      }

      private string AV11pPgmname ;
      private string AV9Message ;
      private string AV10Text ;
      private SdtGAMGeneralSettingSDT AV8GAMGeneralSettingSDT ;
   }

}
