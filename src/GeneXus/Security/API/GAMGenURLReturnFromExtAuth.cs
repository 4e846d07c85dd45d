/*
 * Builds the OAuth callback address that an external authentication provider returns to.
 * executePrivate trims the base address passed in by reference and drops one trailing slash. It
 * then appends the fixed callback path and, when a token is given, adds that token as the state
 * query parameter. execute copies the inputs into fields, runs that step and writes the address
 * back to the caller.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API
{
   public class gamgenurlreturnfromextauth : GXProcedure
   {
      public gamgenurlreturnfromextauth( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         // IsMain marks an instance that owns its context. cleanup closes that context's
         // connections only when IsMain is set, so instances built on a caller's context leave the
         // connections open.
         IsMain = true ;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgenurlreturnfromextauth( IGxContext context )
      {
         this.context = context;
         IsMain = false ;
      }

      /// <summary>
      /// aP1_RedirURL is both input and output: the caller's base address goes in, and the finished
      /// callback address comes back in the same variable.
      /// </summary>
      public void execute( string aP0_GAMToken ,
                           ref string aP1_RedirURL )
      {
         this.AV11GAMToken = aP0_GAMToken;
         this.AV8RedirURL = aP1_RedirURL;
         initialize();
         executePrivate();
         aP1_RedirURL=this.AV8RedirURL;
      }

      public string executeUdp( string aP0_GAMToken )
      {
         // This overload takes no base address, so it starts from an empty one on every call.
         aP1_RedirURL = "";
         execute(aP0_GAMToken, ref aP1_RedirURL);
         return AV8RedirURL ;
      }

      public void executeSubmit( string aP0_GAMToken ,
                                 ref string aP1_RedirURL )
      {
         gamgenurlreturnfromextauth objgamgenurlreturnfromextauth;
         objgamgenurlreturnfromextauth = new gamgenurlreturnfromextauth();
         objgamgenurlreturnfromextauth.AV11GAMToken = aP0_GAMToken;
         objgamgenurlreturnfromextauth.AV8RedirURL = aP1_RedirURL;
         objgamgenurlreturnfromextauth.context.SetSubmitInitialConfig(context);
         objgamgenurlreturnfromextauth.initialize();
         Submit( executePrivateCatch,objgamgenurlreturnfromextauth);
         aP1_RedirURL=this.AV8RedirURL;
      }

      /// <summary>
      /// Runs a submitted instance; a failure is written to the event log and rethrown, so the
      /// exception still propagates.
      /// </summary>
      void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamgenurlreturnfromextauth)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV8RedirURL = StringUtil.Trim( AV8RedirURL);
         // Only a single trailing slash is removed, so "base/" becomes "base" and then
         // "base/oauth/gam/callback", or "base/oauth/gam/callback?state=T" for token T.
         if ( StringUtil.StrCmp(StringUtil.Substring( AV8RedirURL, StringUtil.Len( AV8RedirURL), 1), "/") == 0 )
         {
            AV8RedirURL = StringUtil.Substring( AV8RedirURL, 1, StringUtil.Len( AV8RedirURL)-1);
         }
         AV8RedirURL += "/oauth/gam/callback";
         // A token that is empty or only blanks adds no query string.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11GAMToken)) )
         {
            AV8RedirURL = AV8RedirURL + "?state=" + AV11GAMToken;
         }
         cleanup();
      }

      protected void CloseOpenCursors( )
      {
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

      public override void initialize( )
      {
      }

      private string AV11GAMToken ;
      private string AV8RedirURL ;
      private string aP1_RedirURL ;
   }

}
