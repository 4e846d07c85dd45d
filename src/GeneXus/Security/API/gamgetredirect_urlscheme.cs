/*
 * Finds the URL scheme to use for redirects. When gamiswebapplication reports a web application,
 * the scheme is read from a request header whose name comes from the message key
 * "redirect_urlscheme". If the header is blank, or the application is not a web application, the
 * scheme falls back to "gxgam". Each entry point runs initialize before executePrivate, because
 * initialize creates the HTTP request wrapper that the header read depends on.
 */
using CSSystemFunctions;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System;
using System.Resources;
using DateTimeUtil = GeneXus.Utils.DateTimeUtil;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Jalnora.Security;
using GeneXus.Configuration;
using GeneXus.Core.Cryptography;
using GeneXus.Encryption;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Programs.prirorio;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Programs;
using GeneXus.Programs.prirorio_settings;
using GeneXus.Procedure;
using GeneXus.XML;
namespace GeneXus.Security.API
{
   public class gamgetredirect_urlscheme : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it builds its own context and loads the data stores, and IsMain
      /// true makes cleanup close the connections.
      /// </summary>
      public gamgetredirect_urlscheme( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Constructor used by a calling program: it shares the caller's context, and IsMain false
      /// makes cleanup leave the caller's connections open.
      /// </summary>
      public gamgetredirect_urlscheme( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Clears the result, builds the request wrapper, runs the lookup and copies the scheme into
      /// the out parameter.
      /// </summary>
      public void execute( out string aP0_redirect_urlscheme )
      {
         this.AV9redirect_urlscheme = "" ;
         initialize();
         executePrivate();
         aP0_redirect_urlscheme=this.AV9redirect_urlscheme;
      }

      /// <summary>
      /// Function-style wrapper: the out value goes into a field, and the scheme is returned from
      /// AV9redirect_urlscheme.
      /// </summary>
      public string executeUdp( )
      {
         execute(out aP0_redirect_urlscheme);
         return AV9redirect_urlscheme ;
      }

      /// <summary>
      /// Runs the lookup on a fresh instance through Submit, after passing it the caller's submit
      /// configuration and initializing it.
      /// </summary>
      public void executeSubmit( out string aP0_redirect_urlscheme )
      {
         gamgetredirect_urlscheme objgamgetredirect_urlscheme;
         objgamgetredirect_urlscheme = new gamgetredirect_urlscheme();
         objgamgetredirect_urlscheme.AV9redirect_urlscheme = "" ;
         objgamgetredirect_urlscheme.context.SetSubmitInitialConfig(context);
         objgamgetredirect_urlscheme.initialize();
         Submit( executePrivateCatch,objgamgetredirect_urlscheme);
         aP0_redirect_urlscheme=this.AV9redirect_urlscheme;
      }

      /// <summary>
      /// Writes any exception from the submitted run to the event log, then rethrows it so the
      /// failure is not hidden.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgetredirect_urlscheme)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk",e);
            throw;
         }
      }

      void executePrivate( )
      {
         if ( new gamiswebapplication(context).executeUdp( ) )
         {
            AV9redirect_urlscheme = AV8HttpRequest.GetHeader( context.GetMessage( "redirect_urlscheme", ""));
         }
         // RTrim runs before the emptiness test, so a header that holds only spaces also falls
         // back to "gxgam".
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9redirect_urlscheme)) )
         {
            AV9redirect_urlscheme = "gxgam";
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
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV9redirect_urlscheme = "";
         // Must exist before executePrivate reads the header, which is why every entry point calls
         // initialize first.
         AV8HttpRequest = new GxHttpRequest( context);
      }

      private GxHttpRequest AV8HttpRequest ;
      private string AV9redirect_urlscheme ;
      private string aP0_redirect_urlscheme ;
   }

}
