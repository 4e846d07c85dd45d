/*
 * Takes the repository GUID from an OAuth token as the text before the first "!". execute and
 * executeUdp both store the token, clear the result, run executePrivate and hand back the GUID,
 * the first through an out parameter and the second as the return value. executeSubmit runs the
 * extraction on a thread-pool thread on a separate instance.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
   public class gamgetrepositoryguidgiventoken : GXProcedure
   {
      public gamgetrepositoryguidgiventoken( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamgetrepositoryguidgiventoken( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_OauthToken ,
                           out string aP1_RepositoryGUID )
      {
         this.AV10OauthToken = aP0_OauthToken;
         this.AV8RepositoryGUID = "" ;
         initialize();
         executePrivate();
         aP1_RepositoryGUID=this.AV8RepositoryGUID;
      }

      /// <summary>
      /// Does the same work as execute, but gives the GUID as the method's value instead of through
      /// an out parameter.
      /// </summary>
      public string executeUdp( string aP0_OauthToken )
      {
         this.AV10OauthToken = aP0_OauthToken;
         this.AV8RepositoryGUID = "" ;
         initialize();
         executePrivate();
         aP1_RepositoryGUID=this.AV8RepositoryGUID;
         return AV8RepositoryGUID ;
      }

      public void executeSubmit( string aP0_OauthToken ,
                                 out string aP1_RepositoryGUID )
      {
         gamgetrepositoryguidgiventoken objgamgetrepositoryguidgiventoken;
         objgamgetrepositoryguidgiventoken = new gamgetrepositoryguidgiventoken();
         objgamgetrepositoryguidgiventoken.AV10OauthToken = aP0_OauthToken;
         objgamgetrepositoryguidgiventoken.AV8RepositoryGUID = "" ;
         objgamgetrepositoryguidgiventoken.context.SetSubmitInitialConfig(context);
         objgamgetrepositoryguidgiventoken.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamgetrepositoryguidgiventoken);
         aP1_RepositoryGUID=this.AV8RepositoryGUID;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgetrepositoryguidgiventoken)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // StringSearch starts at the first character and gives the 1-based position of the first
         // "!". Subtracting one turns that position into the length of the prefix before it.
         AV9len = (short)(StringUtil.StringSearch( AV10OauthToken, "!", 1));
         AV9len = (short)(AV9len-1);
         // Example: token "abc!xyz" gives position 4, length 3 and GUID "abc". A token that starts
         // with "!" gives length 0 and an empty GUID.
         AV8RepositoryGUID = StringUtil.Substring( AV10OauthToken, 1, AV9len);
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
         context.Gx_err = 0;
      }

      private short AV9len ;
      private string AV10OauthToken ;
      private string AV8RepositoryGUID ;
      private string aP1_RepositoryGUID ;
   }

}
