/*
 * Resolves the system connection configuration key by trying, in order, the environment source,
 * then the file source, and finally a migration procedure, stopping at the first that gives a
 * non-blank value. Each public entry point resets the key, runs initialize and then
 * executePrivate, which ends by calling cleanup.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Runtime.CompilerServices;
namespace GeneXus.Security.API {
   public class getconnectionkey : GXProcedure
   {
      public getconnectionkey( )
      {
         // Standalone use builds its own context and data stores and marks itself main, so cleanup
         // closes the connections this instance opened.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public getconnectionkey( IGxContext context )
      {
         // Runs inside the caller's context, and IsMain false keeps cleanup from closing the
         // caller's connections.
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_SysConnCfgKey )
      {
         this.AV8SysConnCfgKey = "" ;
         initialize();
         executePrivate();
         aP0_SysConnCfgKey=this.AV8SysConnCfgKey;
      }

      public string executeUdp( )
      {
         // The out argument lands in a private field, and the same value is returned from
         // AV8SysConnCfgKey.
         execute(out aP0_SysConnCfgKey);
         return AV8SysConnCfgKey ;
      }

      public void executeSubmit( out string aP0_SysConnCfgKey )
      {
         getconnectionkey objgetconnectionkey;
         objgetconnectionkey = new getconnectionkey();
         objgetconnectionkey.AV8SysConnCfgKey = "" ;
         objgetconnectionkey.context.SetSubmitInitialConfig(context);
         objgetconnectionkey.initialize();
         Submit( executePrivateCatch,objgetconnectionkey);
         aP0_SysConnCfgKey=this.AV8SysConnCfgKey;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getconnectionkey)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            // A bare throw rethrows the same exception after logging it, keeping its original
            // stack trace.
            throw;
         }

      }

      void executePrivate( )
      {
         new GeneXus.Security.API.getenvironmentconnectionkey(context ).execute( out  AV8SysConnCfgKey) ;
         // Blank means empty or only spaces once RTrim has run, so a whitespace-only environment
         // value falls through to the file source.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8SysConnCfgKey)) )
         {
            new GeneXus.Security.API.getfileconnectionkey(context ).execute( out  AV8SysConnCfgKey) ;
         }
         else
         {
            // Only the environment value is trimmed on both sides; a key from the file source is
            // kept as that procedure returned it.
            AV8SysConnCfgKey = StringUtil.Trim( AV8SysConnCfgKey);
         }
         // Reached with an empty key when neither source produced one; the key the migration
         // produces is returned.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8SysConnCfgKey)) )
         {
            GXt_char1 = "" ;
            new GeneXus.Security.API.migraconnectiongamfileto405(context ).execute( out  GXt_char1) ;
            AV8SysConnCfgKey = GXt_char1;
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
         AV8SysConnCfgKey = "" ;
         GXt_char1 = "" ;
      }

      private string AV8SysConnCfgKey ;
      private string GXt_char1 ;
      private string aP0_SysConnCfgKey ;
   }

}
