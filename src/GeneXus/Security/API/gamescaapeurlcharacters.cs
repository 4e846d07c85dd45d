/*
 * Produces the URL-encoded form of a text value. The text is right-trimmed and encoded, then
 * appended after a "?" to the localized message for the key "gam". The part after the first "?" is
 * then cut back out and trimmed. Callers use execute for an out parameter, executeUdp for a return
 * value, or executeSubmit to run a fresh instance on the thread pool. Each path calls initialize
 * before executePrivate, and executePrivate ends with cleanup, which closes connections only for
 * an instance that built its own context.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   public class gamescaapeurlcharacters : GXProcedure {
      /// <summary>
      /// Parameterless construction creates and owns its own context, so IsMain is true and cleanup
      /// will close that context's connections.
      /// </summary>
      public gamescaapeurlcharacters( )
      {
         context = (IGxContext) new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamescaapeurlcharacters( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_Text ,
                           out string aP1_TextEsc )
      {
         this.AV8Text = aP0_Text;
         this.AV9TextEsc = "" ;
         initialize();
         executePrivate();
         aP1_TextEsc=this.AV9TextEsc;
      }

      public string executeUdp( string aP0_Text )
      {
         this.AV8Text = aP0_Text;
         this.AV9TextEsc = "" ;
         initialize();
         executePrivate();
         aP1_TextEsc=this.AV9TextEsc;
         return AV9TextEsc ;
      }

      public void executeSubmit( string aP0_Text ,
                                 out string aP1_TextEsc )
      {
         gamescaapeurlcharacters objgamescaapeurlcharacters;
         objgamescaapeurlcharacters = new gamescaapeurlcharacters();
         objgamescaapeurlcharacters.AV8Text = aP0_Text;
         objgamescaapeurlcharacters.AV9TextEsc = "" ;
         // The work runs on a separate new instance, so the thread-pool run never touches this
         // instance's fields; that instance first takes the caller's submit configuration.
         objgamescaapeurlcharacters.context.SetSubmitInitialConfig(context);
         objgamescaapeurlcharacters.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback( objgamescaapeurlcharacters.executePrivateCatch )), objgamescaapeurlcharacters);
         aP1_TextEsc=this.AV9TextEsc;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamescaapeurlcharacters)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      private void executePrivate( )
      {
         AV10url = context.GetMessage( "gam", "") + "?" + GXUtil.UrlEncode( StringUtil.RTrim( AV8Text));
         AV11length = (short)(StringUtil.Len( AV10url));
         // The search starts at position 1, and the substring starts at pos+1, the first character
         // after the first "?" in the combined string.
         AV12pos = (short)(StringUtil.StringSearch( AV10url, "?", 1));
         AV9TextEsc = StringUtil.Substring( AV10url, AV12pos+1, AV11length);
         AV9TextEsc = StringUtil.Trim( AV9TextEsc);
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
         AV10url = "";
         context.Gx_err = 0;
      }

      private string AV8Text ;
      private string AV9TextEsc ;
      private short AV11length ;
      private short AV12pos ;
      private string AV10url ;
      private string aP1_TextEsc ;
   }

}
