/*
 * Returns the first address from the current context's remote-address string, trimmed. execute
 * clears the output and runs initialize to reset the working fields. executePrivate then splits
 * the string on commas and picks the result. executeUdp returns the same value instead of using an
 * out parameter, and executeSubmit runs the logic on a new instance.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data;
namespace GeneXus.Security.API {
   public class gamreturncurrentipaddress : GXProcedure
   {
      private string AV8GAMIPAddress ;
      private string AV9GAMIPAddresses ;
      private string aP0_GAMIPAddress ;
      private GxSimpleCollection<string> AV10aGAMIPAddress ;

      /// <summary>
      /// Builds its own context and loads the data stores; IsMain makes cleanup close those
      /// connections.
      /// </summary>
      public gamreturncurrentipaddress( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context, so cleanup leaves its connections open.
      /// </summary>
      public gamreturncurrentipaddress( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_GAMIPAddress )
      {
         this.AV8GAMIPAddress = "" ;
         initialize();
         executePrivate();
         aP0_GAMIPAddress=this.AV8GAMIPAddress;
      }

      public string executeUdp( )
      {
         execute(out aP0_GAMIPAddress);
         return AV8GAMIPAddress ;
      }

      public void executeSubmit( out string aP0_GAMIPAddress )
      {
         gamreturncurrentipaddress objgamreturncurrentipaddress;
         objgamreturncurrentipaddress = new gamreturncurrentipaddress();
         objgamreturncurrentipaddress.AV8GAMIPAddress = "" ;
         objgamreturncurrentipaddress.context.SetSubmitInitialConfig(context);
         objgamreturncurrentipaddress.initialize();
         Submit( executePrivateCatch,objgamreturncurrentipaddress);
         aP0_GAMIPAddress=this.AV8GAMIPAddress;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamreturncurrentipaddress)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV9GAMIPAddresses = context.GetRemoteAddress();
         AV10aGAMIPAddress = GxRegex.Split(AV9GAMIPAddresses, ",");
         if ( AV10aGAMIPAddress.Count > 0 )
         {
            // Index 1 is the first item, as GeneXus collections count from 1; Trim removes spaces
            // left around the comma.
            AV8GAMIPAddress = StringUtil.Trim( AV10aGAMIPAddress.GetString(1));
         }
         else
         {
            // With no split pieces, falls back to at most the first 60 characters of the raw
            // string, trimmed.
            AV8GAMIPAddress = StringUtil.Trim( StringUtil.Substring( AV9GAMIPAddresses, 1, 60));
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
         AV8GAMIPAddress = "";
         AV9GAMIPAddresses = "";
         AV10aGAMIPAddress = new GxSimpleCollection<string>();
      }

   }

}
