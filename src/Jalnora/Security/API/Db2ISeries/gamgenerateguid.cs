/*
 * Produces a new random GUID in its string form. The value is returned through an out parameter,
 * as the return value of executeUdp, or computed on a thread-pool worker by executeSubmit. Every
 * path runs initialize first, then executePrivate, which creates the value and calls cleanup.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Db;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.Db2ISeries
{
   public class gamgenerateguid : GXProcedure
   {
      public gamgenerateguid( )
      {
         context = new GxContext( );
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamgenerateguid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( out string aP0_GUID )
      {
         this.AV8GUID = "" ;
         initialize();
         executePrivate();
         aP0_GUID=this.AV8GUID;
      }

      public string executeUdp( )
      {
         this.AV8GUID = "" ;
         initialize();
         executePrivate();
         aP0_GUID=this.AV8GUID;
         return AV8GUID ;
      }

      /// <summary>
      /// The GUID is generated by a separate instance on a worker thread. The out value is read
      /// from this instance, without waiting for that run.
      /// </summary>
      public void executeSubmit( out string aP0_GUID )
      {
         gamgenerateguid objgamgenerateguid;
         objgamgenerateguid = new gamgenerateguid();
         objgamgenerateguid.AV8GUID = "" ;
         objgamgenerateguid.context.SetSubmitInitialConfig(context);
         objgamgenerateguid.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamgenerateguid);
         aP0_GUID=this.AV8GUID;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgenerateguid)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
            throw e ;
         }
      }

      void executePrivate( )
      {
         AV9GXGUID = Guid.NewGuid();
         // ToString with no format gives 36 characters: 32 hex digits in hyphen-separated groups
         // of 8-4-4-4-12.
         AV8GUID = AV9GXGUID.ToString();
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Connections are closed only when the parameterless constructor created this instance's
         // own context.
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
         AV9GXGUID = Guid.Empty;
         context.Gx_err = 0;
      }

      private string AV8GUID ;
      private Guid AV9GXGUID ;
      private string aP0_GUID ;
   }

}
