/*
 * Builds the callback URL that an external authentication provider is sent back to. The URL is the
 * given base address with one trailing slash removed, followed by "/oauth/gam/callback" and, when
 * a token is present, a "?state=" query that carries it. execute takes the base in and returns the
 * result through the same ref argument. executeUdp starts from an empty base, and executeSubmit
 * runs the work on a new instance queued to the thread pool.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace Jalnora.Security.API
{
   public class gamgenurlreturnfromextauth : GXProcedure
   {
      public gamgenurlreturnfromextauth( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamgenurlreturnfromextauth( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// aP1_RedirURL is both the base address on input and the finished callback URL on output.
      /// </summary>
      public void execute( string aP0_GAMToken ,
                           ref String aP1_RedirURL )
      {
         this.AV11GAMToken = aP0_GAMToken;
         this.AV8RedirURL = aP1_RedirURL;
         initialize();
         executePrivate();
         aP1_RedirURL=this.AV8RedirURL;
      }

      public String executeUdp( string aP0_GAMToken )
      {
         this.AV11GAMToken = aP0_GAMToken;
         // This overload takes no base address, so it starts from an empty one on every call and
         // returns the callback path alone.
         this.AV8RedirURL = "";
         initialize();
         executePrivate();
         aP1_RedirURL=this.AV8RedirURL;
         return AV8RedirURL ;
      }

      /// <summary>
      /// Returns before the queued instance finishes, so aP1_RedirURL is written from this
      /// instance's field.
      /// </summary>
      public void executeSubmit( string aP0_GAMToken ,
                                 ref String aP1_RedirURL )
      {
         gamgenurlreturnfromextauth objgamgenurlreturnfromextauth;
         objgamgenurlreturnfromextauth = new gamgenurlreturnfromextauth();
         objgamgenurlreturnfromextauth.AV11GAMToken = aP0_GAMToken;
         objgamgenurlreturnfromextauth.AV8RedirURL = aP1_RedirURL;
         objgamgenurlreturnfromextauth.context.SetSubmitInitialConfig(context);
         objgamgenurlreturnfromextauth.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamgenurlreturnfromextauth);
         aP1_RedirURL=this.AV8RedirURL;
      }

      /// <summary>
      /// Pool-thread entry point: logs any exception to the event log, then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgenurlreturnfromextauth)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         AV8RedirURL = StringUtil.Trim( AV8RedirURL);
         if ( StringUtil.StrCmp(StringUtil.Substring( AV8RedirURL, StringUtil.Len( AV8RedirURL), 1), "/") == 0 )
         {
            AV8RedirURL = StringUtil.Substring( AV8RedirURL, 1, StringUtil.Len( AV8RedirURL)-1);
         }
         AV8RedirURL += "/oauth/gam/callback";
         // A token that is blank or only spaces adds no query. Otherwise the token is appended
         // exactly as passed, with no trimming.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11GAMToken)) )
         {
            AV8RedirURL = AV8RedirURL+"?state="+AV11GAMToken;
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

      /// <summary>
      /// Nothing is derived here; only the error code is reset before executePrivate runs.
      /// </summary>
      public override void initialize( )
      {
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private String AV11GAMToken ;
      private String AV8RedirURL ;
      private String aP1_RedirURL ;
   }

}
