/*
 * Extracts the repository GUID from an access token. executePrivate first asks isgamstandartoken
 * whether the token is a standard GAM token. Only if it is does it split the token on "!" and take
 * the piece at index 1 of the split as the GUID; otherwise the result stays empty. execute,
 * executeUdp and executeSubmit differ only in how they run executePrivate and pass the result
 * back.
 */
using System;

using GeneXus;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   using GeneXus.Application;
   public class gamgetrepositoryguidgiventoken : GXProcedure
   {
      /// <summary>
      /// Used inside a caller's context. IsMain is false, so cleanup does not close that context's
      /// connections.
      /// </summary>
      public gamgetrepositoryguidgiventoken( IGxContext context )
      {
         this.context = context;
         this.IsMain = false;
      }

      /// <summary>
      /// Standalone constructor that creates and loads its own context, so cleanup closes that
      /// context's connections.
      /// </summary>
      public gamgetrepositoryguidgiventoken( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public void execute( string aP0_AccessToken ,
                           out string aP1_RepositoryGUID )
      {
         this.AV11AccessToken = aP0_AccessToken;
         this.AV8RepositoryGUID = "" ;
         initialize();
         executePrivate();
         aP1_RepositoryGUID=this.AV8RepositoryGUID;
      }

      public string executeUdp( string aP0_AccessToken )
      {
         execute(aP0_AccessToken, out aP1_RepositoryGUID);
         return AV8RepositoryGUID ;
      }

      /// <summary>
      /// Runs executePrivate through Submit on a fresh standalone instance that copies this
      /// context's submit configuration.
      /// </summary>
      public void executeSubmit( string aP0_AccessToken ,
                                 out string aP1_RepositoryGUID )
      {
         gamgetrepositoryguidgiventoken objgamgetrepositoryguidgiventoken;
         objgamgetrepositoryguidgiventoken = new gamgetrepositoryguidgiventoken();
         objgamgetrepositoryguidgiventoken.AV11AccessToken = aP0_AccessToken;
         objgamgetrepositoryguidgiventoken.AV8RepositoryGUID = "" ;
         objgamgetrepositoryguidgiventoken.context.SetSubmitInitialConfig(context);
         objgamgetrepositoryguidgiventoken.initialize();
         Submit( executePrivateCatch,objgamgetrepositoryguidgiventoken);
         aP1_RepositoryGUID=this.AV8RepositoryGUID;
      }

      /// <summary>
      /// Any exception is logged to the event log and then rethrown.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgetrepositoryguidgiventoken)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         AV8RepositoryGUID = "";
         if ( new isgamstandartoken(context).executeUdp( AV11AccessToken) )
         {
            // The backslash escapes "!" for the regex split. For "abc!def" the split has two
            // pieces, Count is 2 and the GUID is read; a token without "!" yields one piece, and
            // the GUID stays empty.
            AV12SplitString = "\\!";
            AV13aTokenSplit = GxRegex.Split(AV11AccessToken,StringUtil.Trim( AV12SplitString));
            if ( AV13aTokenSplit.Count > 1 )
            {
               AV8RepositoryGUID = ((String)AV13aTokenSplit.GetString(1));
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
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV8RepositoryGUID = "";
         AV12SplitString = "";
         AV13aTokenSplit = new GxSimpleCollection<String>();
      }

      private string AV8RepositoryGUID ;
      private string AV12SplitString ;
      private string AV11AccessToken ;
      private string aP1_RepositoryGUID ;
      private GxSimpleCollection<String> AV13aTokenSplit ;
   }

}
