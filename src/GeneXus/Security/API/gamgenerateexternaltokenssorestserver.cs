/*
 * Builds an SSO REST token string by joining a token to a server part with '@', and uses the
 * parent token instead of the token whenever the parent is given. execute, executeUdp or
 * executeSubmit copy the inputs into fields, executePrivate composes the result, and cleanup
 * closes connections only when the instance owns its context.
 */
namespace GeneXus.Security.API {
   using System;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Procedure;
   using GeneXus.Application;
   using GeneXus.Metadata;
   using GeneXus.Utils;
   using GeneXus.Http;
   using GeneXus.Http.Server;
   public class gamgenerateexternaltokenssorestserver : GXProcedure
   {
      public gamgenerateexternaltokenssorestserver( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// A borrowed context leaves IsMain false, so cleanup does not close the caller's
      /// connections.
      /// </summary>
      public gamgenerateexternaltokenssorestserver( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_Token ,
                           string aP2_ParentToken ,
                           string aP3_TokenServerSSORest ,
                           out string aP4_TokenSSORest )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV12Token = aP1_Token;
         this.AV14ParentToken = aP2_ParentToken;
         this.AV13TokenServerSSORest = aP3_TokenServerSSORest;
         this.AV11TokenSSORest = "" ;
         initialize();
         executePrivate();
         aP4_TokenSSORest=this.AV11TokenSSORest;
      }

      public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                string aP1_Token ,
                                string aP2_ParentToken ,
                                string aP3_TokenServerSSORest )
      {
         // Function-style entry point that returns the composed token string.
         execute(aP0_CacheRepository, aP1_Token, aP2_ParentToken, aP3_TokenServerSSORest, out aP4_TokenSSORest);
         return AV11TokenSSORest ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_Token ,
                                 string aP2_ParentToken ,
                                 string aP3_TokenServerSSORest ,
                                 out string aP4_TokenSSORest )
      {
         gamgenerateexternaltokenssorestserver objgamgenerateexternaltokenssorestserver;
         objgamgenerateexternaltokenssorestserver = new gamgenerateexternaltokenssorestserver();
         objgamgenerateexternaltokenssorestserver.AV9CacheRepository = aP0_CacheRepository;
         objgamgenerateexternaltokenssorestserver.AV12Token = aP1_Token;
         objgamgenerateexternaltokenssorestserver.AV14ParentToken = aP2_ParentToken;
         objgamgenerateexternaltokenssorestserver.AV13TokenServerSSORest = aP3_TokenServerSSORest;
         objgamgenerateexternaltokenssorestserver.AV11TokenSSORest = "" ;
         objgamgenerateexternaltokenssorestserver.context.SetSubmitInitialConfig(context);
         objgamgenerateexternaltokenssorestserver.initialize();
         Submit( executePrivateCatch,objgamgenerateexternaltokenssorestserver);
         aP4_TokenSSORest=this.AV11TokenSSORest;
      }

      /// <summary>
      /// Wrapper that Submit calls. It logs any exception and rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgenerateexternaltokenssorestserver)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Starts empty, so any input combination not handled below returns an empty string.
         AV11TokenSSORest = "";
         // A non-blank parent token takes priority. The token itself is used only when the parent
         // is blank. Example: token ' abc ', server 'srv' and a blank parent give 'abc@srv', while
         // parent 'p1' gives 'p1@srv' whatever the token holds.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14ParentToken)) )
         {
            // Both parts must be non-blank. Otherwise the result stays empty, so an empty server
            // part gives ''.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12Token)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV13TokenServerSSORest)) )
            {
               // Trim removes surrounding spaces from each part, so padded inputs leave no spaces
               // around '@'.
               AV11TokenSSORest = StringUtil.Trim( AV12Token) + "@" + StringUtil.Trim( AV13TokenServerSSORest);
            }
         }
         else
         {
            // In this branch only a blank server part can still leave the result empty.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14ParentToken)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV13TokenServerSSORest)) )
            {
               AV11TokenSSORest = StringUtil.Trim( AV14ParentToken) + "@" + StringUtil.Trim( AV13TokenServerSSORest);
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
         AV11TokenSSORest = "" ;
      }

      private string AV12Token ;
      private string AV14ParentToken ;
      private string AV13TokenServerSSORest ;
      private string AV11TokenSSORest ;
      private string aP4_TokenSSORest ;
      private SdtCacheRepository AV9CacheRepository ;
   }

}
