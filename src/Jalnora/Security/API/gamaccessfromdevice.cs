/*
               File: GAMAccessFromDevice
        Description: Smart Device Client sends OAuth Authentication header. Check header if it is OAuth otherwise return false to indicate its a web client
       Generated on: 27 December 2019 13:10:26.1
       Program type: Callable routine
          Main DBMS: 
*/
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
using System.Xml.Serialization;
namespace Jalnora.Security.API {
   public class gamaccessfromdevice : GXProcedure
   {
      /// <summary>
      /// Standalone constructor with its own context and data stores. IsMain true makes cleanup
      /// close the connections afterwards.
      /// </summary>
      public gamaccessfromdevice( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context, so header reads see the caller's request and connections stay
      /// open after the run.
      /// </summary>
      public gamaccessfromdevice( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Both outputs start as empty or false and are filled only by executePrivate. initialize
      /// must run first because it creates the request object the headers are read from.
      /// </summary>
      public void execute( out string aP0_OauthToken ,
                           out bool aP1_isOK )
      {
         this.AV11OauthToken = "" ;
         this.AV10isOK = false ;
         initialize();
         executePrivate();
         aP0_OauthToken=this.AV11OauthToken;
         aP1_isOK=this.AV10isOK;
      }

      /// <summary>
      /// Runs the same check, returns the isOK flag, and hands the token back through the out
      /// parameter.
      /// </summary>
      public bool executeUdp( out string aP0_OauthToken )
      {
         this.AV11OauthToken = "" ;
         this.AV10isOK = false ;
         initialize();
         executePrivate();
         aP0_OauthToken=this.AV11OauthToken;
         aP1_isOK=this.AV10isOK;
         return AV10isOK ;
      }

      /// <summary>
      /// Queues the check on a thread-pool thread, using a new instance whose context is set up
      /// from this one. The call returns without waiting.
      /// </summary>
      public void executeSubmit( out string aP0_OauthToken ,
                                 out bool aP1_isOK )
      {
         gamaccessfromdevice objgamaccessfromdevice;
         objgamaccessfromdevice = new gamaccessfromdevice();
         objgamaccessfromdevice.AV11OauthToken = "" ;
         objgamaccessfromdevice.AV10isOK = false ;
         objgamaccessfromdevice.context.SetSubmitInitialConfig(context);
         objgamaccessfromdevice.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamaccessfromdevice);
         aP0_OauthToken=this.AV11OauthToken;
         aP1_isOK=this.AV10isOK;
      }

      /// <summary>
      /// Writes a failing background run to the event log before throwing the exception again.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamaccessfromdevice)stateInfo).executePrivate();
         }
         catch ( Exception E )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", E);
            throw E;
         }
      }

      /// <summary>
      /// Decides whether the request comes from a smart device client. If the request also carries
      /// an OAuth Authorization header, it extracts the token from it.
      /// </summary>
      private void executePrivate( )
      {
         AV10isOK = false ;
         AV11OauthToken = "" ;
         // StringSearch gives the 1-based position of SmartDevice in the agent header, or 0 when
         // it is absent. Any header containing that word therefore counts. A missing header leaves
         // isOK false and the token empty, which marks a web client.
         AV8HeaderAppSmartDevice = AV9HttpRequest.GetHeader("GeneXus-Agent");
         if ( (0<StringUtil.StringSearch( AV8HeaderAppSmartDevice, "SmartDevice", 1)) )
         {
            // isOK is set as soon as the agent matches, even when no usable Authorization header
            // follows.
            AV10isOK = true ;
            AV12HeaderOAuth = AV9HttpRequest.GetHeader("Authorization");
            // The first six characters, trailing space included, are compared with the message
            // text for "OAuth " fetched through context.GetMessage. Substring positions start at
            // 1.
            if ( ( StringUtil.StrCmp(StringUtil.Substring( AV12HeaderOAuth, 1, 6), context.GetMessage( "OAuth ", "")) == 0 ) )
            {
               // Takes up to 120 characters from position 7 and trims them: "OAuth abc123" gives
               // abc123, and a longer value is cut at 120 characters.
               AV11OauthToken = StringUtil.Trim( StringUtil.Substring( AV12HeaderOAuth, 7, 120));
            }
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
      /// Creates the request wrapper over this context, so the headers read come from the request
      /// tied to that context. The header strings start empty.
      /// </summary>
      public override void initialize( )
      {
         AV8HeaderAppSmartDevice = "";
         AV9HttpRequest = new GeneXus.Http.Server.GxHttpRequest( context);
         AV12HeaderOAuth = "";
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV11OauthToken ;
      private string AV8HeaderAppSmartDevice ;
      private string AV12HeaderOAuth ;
      private bool AV10isOK ;
      private GeneXus.Http.Server.GxHttpRequest AV9HttpRequest ;
      private string aP0_OauthToken ;
      private bool aP1_isOK ;
   }

}
