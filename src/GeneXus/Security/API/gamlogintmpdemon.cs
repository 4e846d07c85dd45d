using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Cleanup of the temporary login states, done by gamlogindemon: it deletes every LoginTmp row
   /// stored more than an hour ago, longer than the window in which the readers accept it (error
   /// 531 after that). Submitted by the state APIs at most once an hour.
   /// </summary>
   public class gamlogintmpdemon : GXProcedure
   {
      public gamlogintmpdemon( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamlogintmpdemon( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      public void executeSubmit( )
      {
         gamlogintmpdemon objgamlogintmpdemon;
         objgamlogintmpdemon = new gamlogintmpdemon();
         objgamlogintmpdemon.context.SetSubmitInitialConfig(context);
         objgamlogintmpdemon.initialize();
         Submit( executePrivateCatch,objgamlogintmpdemon);
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamlogintmpdemon)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         new gamlogindemon(context ).execute( null) ;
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

      public override void initialize( )
      {
      }

   }

}
