/*
 * Fills in the URL of an application's environment from that environment's settings. The URL is
 * built as protocol, then host, then an optional port, a slash, and an optional virtual directory
 * with its own trailing slash. A blank host clears the URL entirely. The application object is
 * changed in place and handed back through the ref parameter. The constructors decide whether
 * cleanup closes the database connections, and cleanup runs at the end of every execution path.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
   public class gambuildapplicationenvironmenturl : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and loads the data stores, and IsMain = true makes
      /// cleanup close the connections afterwards.
      /// </summary>
      public gambuildapplicationenvironmenturl( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("Modern" );
      }

      /// <summary>
      /// Nested use inside a caller's context: IsMain = false, so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public gambuildapplicationenvironmenturl( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

		public void release( )
		{
		}

      /// <summary>
      /// The same SdtApplicationSDT reference goes in and comes back out, so the caller sees the
      /// updated Environment.Url on its own object.
      /// </summary>
      public void execute( ref SdtApplicationSDT aP0_Application )
      {
         this.AV8Application = aP0_Application;
         initialize();
         executePrivate();
         aP0_Application=this.AV8Application;
      }

      public SdtApplicationSDT executeUdp( )
      {
         this.AV8Application = aP0_Application;
         initialize();
         executePrivate();
         aP0_Application=this.AV8Application;
         return AV8Application ;
      }

      /// <summary>
      /// Runs the work on a thread pool thread, using a fresh instance that copies this context's
      /// submit configuration; the method returns without waiting for the URL to be built.
      /// </summary>
      public void executeSubmit( ref SdtApplicationSDT aP0_Application )
      {
         gambuildapplicationenvironmenturl objgambuildapplicationenvironmenturl;
         objgambuildapplicationenvironmenturl = new gambuildapplicationenvironmenturl();
         objgambuildapplicationenvironmenturl.AV8Application = aP0_Application;
         objgambuildapplicationenvironmenturl.context.SetSubmitInitialConfig(context);
         objgambuildapplicationenvironmenturl.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgambuildapplicationenvironmenturl);
         aP0_Application=this.AV8Application;
      }

      /// <summary>
      /// Thread pool entry point: any failure is written to the event log and then rethrown, not
      /// swallowed.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            gambuildapplicationenvironmenturl stateInfoAsExecutedClass = (gambuildapplicationenvironmenturl) stateInfo ;
            stateInfoAsExecutedClass.executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus 15 U12 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // Clears any previous URL first, so stale text never survives into the rebuilt value.
         AV8Application.gxTpr_Environment.gxTpr_Url = "" ;
         if ( AV8Application.gxTpr_Environment.gxTpr_Secureprotocol )
         {
            AV8Application.gxTpr_Environment.gxTpr_Url = "https://" ;
         }
         else
         {
            AV8Application.gxTpr_Environment.gxTpr_Url = "http://" ;
         }
         // A host that is blank after right-trimming discards the protocol chosen above, leaving
         // the URL empty.
         if ( StringUtil.Len( StringUtil.RTrim( AV8Application.gxTpr_Environment.gxTpr_Host)) == 0 )
         {
            AV8Application.gxTpr_Environment.gxTpr_Url = "" ;
         }
         else
         {
            AV8Application.gxTpr_Environment.gxTpr_Url = AV8Application.gxTpr_Environment.gxTpr_Url + StringUtil.Trim( AV8Application.gxTpr_Environment.gxTpr_Host) ;
            if ( AV8Application.gxTpr_Environment.gxTpr_Port != 0 )
            {
               // A port of 0 means none is written. Otherwise the port is formatted as a number up
               // to 5 digits wide with no decimals, then trimmed, so 8080 appends ":8080".
               AV8Application.gxTpr_Environment.gxTpr_Url = AV8Application.gxTpr_Environment.gxTpr_Url + ":" + StringUtil.Trim( StringUtil.Str( (decimal)(AV8Application.gxTpr_Environment.gxTpr_Port), 5, 0)) ;
            }
            AV8Application.gxTpr_Environment.gxTpr_Url = AV8Application.gxTpr_Environment.gxTpr_Url + "/" ;
            if ( StringUtil.Len( StringUtil.RTrim( AV8Application.gxTpr_Environment.gxTpr_Virtualdirectory)) > 0 )
            {
               AV8Application.gxTpr_Environment.gxTpr_Url = AV8Application.gxTpr_Environment.gxTpr_Url + StringUtil.Trim( AV8Application.gxTpr_Environment.gxTpr_Virtualdirectory) + "/" ;
            }
         }
         cleanup();
      }

      /// <summary>
      /// Called from executePrivate at the end of each run, so callers must not call it again
      /// themselves.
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

      public override void initialize( )
      {
         context.Gx_err = 0 ;
      }

      private SdtApplicationSDT aP0_Application ;
      private SdtApplicationSDT AV8Application ;
   }

}
