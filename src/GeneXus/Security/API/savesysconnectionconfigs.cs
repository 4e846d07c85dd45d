/*
 * Saves a collection of system connection configurations one at a time through
 * savesysconnectionconfig, stopping at the first item that reports failure. The success flag and
 * error collection handed back are those of the last item processed, because each call overwrites
 * them. Entry points set the input collection and the outputs, run initialize and then
 * executePrivate, which ends with cleanup.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
namespace GeneXus.Security.API {
   public class savesysconnectionconfigs : GXProcedure
   {
      public savesysconnectionconfigs( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context; IsMain false keeps cleanup from closing the caller's
      /// connections.
      /// </summary>
      public savesysconnectionconfigs( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( GXBaseCollection<SdtSysConnectionConfigSDT> aP0_SysConnectionConfigSDTColl ,
                           out bool aP1_isOK ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV11SysConnectionConfigSDTColl = aP0_SysConnectionConfigSDTColl;
         this.AV9isOK = false ;
         this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP1_isOK=this.AV9isOK;
         aP2_Errors=this.AV8Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( GXBaseCollection<SdtSysConnectionConfigSDT> aP0_SysConnectionConfigSDTColl ,
                                                       out bool aP1_isOK )
      {
         execute(aP0_SysConnectionConfigSDTColl, out aP1_isOK, out aP2_Errors);
         return AV8Errors ;
      }

      public void executeSubmit( GXBaseCollection<SdtSysConnectionConfigSDT> aP0_SysConnectionConfigSDTColl ,
                                 out bool aP1_isOK ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         savesysconnectionconfigs objsavesysconnectionconfigs;
         objsavesysconnectionconfigs = new savesysconnectionconfigs();
         objsavesysconnectionconfigs.AV11SysConnectionConfigSDTColl = aP0_SysConnectionConfigSDTColl;
         objsavesysconnectionconfigs.AV9isOK = false ;
         objsavesysconnectionconfigs.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objsavesysconnectionconfigs.context.SetSubmitInitialConfig(context);
         objsavesysconnectionconfigs.initialize();
         Submit( executePrivateCatch,objsavesysconnectionconfigs);
         aP1_isOK=this.AV9isOK;
         aP2_Errors=this.AV8Errors;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((savesysconnectionconfigs)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            // A bare throw rethrows after logging, so the original exception and its stack trace
            // reach the caller of Submit's callback.
            throw;
         }

      }

      void executePrivate( )
      {
         // Starts false, so an empty collection gives false with an empty error list. With items,
         // the result comes only from the last call made.
         AV9isOK = false;
         // The collection is indexed from 1: Item(1) is the first element, and the loop runs while
         // the index is at most Count. With three items, indexes 1, 2 and 3 are visited.
         AV13GXV1 = 1;
         while ( AV13GXV1 <= AV11SysConnectionConfigSDTColl.Count )
         {
            AV10SysConnectionConfigSDT = ((SdtSysConnectionConfigSDT)AV11SysConnectionConfigSDTColl.Item(AV13GXV1));
            // AV9isOK and AV8Errors are both replaced on each call, so errors from earlier items
            // are not gathered together; only the current item's errors remain.
            new GeneXus.Security.API.savesysconnectionconfig(context ).execute(  AV10SysConnectionConfigSDT, out  AV9isOK, out  AV8Errors) ;
            if ( ! AV9isOK )
            {
               // Stops at the first failure. With items A, B and C where B fails, C is never
               // passed on, while A was already handed to savesysconnectionconfig and nothing here
               // undoes it.
               if (true) break;
            }
            AV13GXV1 = (int)(AV13GXV1+1);
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only a standalone instance, which owns its context, closes connections.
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
         // Replaces the error collection built by execute or executeSubmit with a fresh empty one.
         // It also creates the per-item holder, which the loop overwrites with each element.
         AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV10SysConnectionConfigSDT = new SdtSysConnectionConfigSDT(context);
      }

      private int AV13GXV1 ;
      private bool AV9isOK ;
      private bool aP1_isOK ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV8Errors ;
      private GXBaseCollection<SdtSysConnectionConfigSDT> AV11SysConnectionConfigSDTColl ;
      private SdtSysConnectionConfigSDT AV10SysConnectionConfigSDT ;
   }

}
