/*
 * Percent-encodes a string with System.Net.WebUtility.UrlEncode and returns the result. For
 * example, "a b&c" becomes "a+b%26c", since spaces become '+' and reserved characters become %XX
 * escapes.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Security.API;
using System;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Holds the input and the encoded result of one call in fields.
	/// </summary>
	public class gamurlencode : GXProcedure
   {
      public gamurlencode( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamurlencode( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Returns the encoded form of the input in aP1_EncodeURL.
      /// </summary>
      public void execute( string aP0_ValueURL ,
                           out string aP1_EncodeURL )
      {
         this.AV11ValueURL = aP0_ValueURL;
         this.AV10EncodeURL = "" ;
         initialize();
         executePrivate();
         aP1_EncodeURL=this.AV10EncodeURL;
      }

      /// <summary>
      /// Same as execute, with the encoded string as the return value.
      /// </summary>
      public string executeUdp( string aP0_ValueURL )
      {
         execute(aP0_ValueURL, out aP1_EncodeURL);
         return AV10EncodeURL ;
      }

      public void executeSubmit( string aP0_ValueURL ,
                                 out string aP1_EncodeURL )
      {
         gamurlencode objgamurlencode;
         objgamurlencode = new gamurlencode();
         objgamurlencode.AV11ValueURL = aP0_ValueURL;
         objgamurlencode.AV10EncodeURL = "" ;
         objgamurlencode.context.SetSubmitInitialConfig(context);
         objgamurlencode.initialize();
         Submit( executePrivateCatch,objgamurlencode);
         aP1_EncodeURL=this.AV10EncodeURL;
      }

      /// <summary>
      /// Logs any exception from the submitted run, then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamurlencode)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // WebUtility.UrlEncode returns null for a null input and leaves letters, digits and
         // "-_.!*()" unchanged.
         AV10EncodeURL = System.Net.WebUtility.UrlEncode( AV11ValueURL);
         cleanup();
      }

      /// <summary>
      /// Closes connections only for a standalone instance, then calls ExitApp.
      /// </summary>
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
         AV10EncodeURL = "";
      }

      private string AV11ValueURL ;
      private string AV10EncodeURL ;
      private string aP1_EncodeURL ;
   }

}
