/*
 * Decides whether a session has been idle too long. When the timeout is positive, TAdd adds 60
 * times the timeout in seconds to the last access time, so the timeout counts minutes. If the
 * current time is past that point, error code 13 with its domain message goes into the returned
 * list. An empty list means the session is still valid or the check was skipped. Each execute
 * method loads the inputs into fields, resets working state in initialize and runs executePrivate,
 * which always ends in cleanup.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API {
   public class gamsessionvalidtimeout : GXProcedure
   {
      /// <summary>
      /// For standalone use it builds its own context and loads its data stores, and IsMain lets
      /// cleanup close that context's connections.
      /// </summary>
      public gamsessionvalidtimeout( )
      {
         context = (IGxContext)(new GxContext( ));
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// When called from other procedures it shares the caller's context, and IsMain false keeps
      /// cleanup from closing the caller's connections.
      /// </summary>
      public gamsessionvalidtimeout( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( int aP0_Timeout ,
                           DateTime aP1_LastAccessTime ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV9Timeout = aP0_Timeout;
         this.AV10LastAccessTime = aP1_LastAccessTime;
         this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         initialize();
         executePrivate();
         aP2_Errors=this.AV8Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( int aP0_Timeout ,
                                                       DateTime aP1_LastAccessTime )
      {
         this.AV9Timeout = aP0_Timeout;
         this.AV10LastAccessTime = aP1_LastAccessTime;
         this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         initialize();
         executePrivate();
         aP2_Errors=this.AV8Errors;
         return AV8Errors ;
      }

      /// <summary>
      /// Runs the check on a thread-pool thread in a fresh instance whose context copies the
      /// caller's submit configuration. It returns before that work runs, and the out value is read
      /// from this instance, not the queued one.
      /// </summary>
      public void executeSubmit( int aP0_Timeout ,
                                 DateTime aP1_LastAccessTime ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         gamsessionvalidtimeout objgamsessionvalidtimeout;
         objgamsessionvalidtimeout = new gamsessionvalidtimeout();
         objgamsessionvalidtimeout.AV9Timeout = aP0_Timeout;
         objgamsessionvalidtimeout.AV10LastAccessTime = aP1_LastAccessTime;
         objgamsessionvalidtimeout.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         objgamsessionvalidtimeout.context.SetSubmitInitialConfig(context);
         objgamsessionvalidtimeout.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)), (Object)(objgamsessionvalidtimeout));
         aP2_Errors=this.AV8Errors;
      }

      /// <summary>
      /// Writes any failure from the queued run to the event log and rethrows it on the pool
      /// thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamsessionvalidtimeout)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         // A timeout of zero or below disables the check. Example: timeout 20 and last access
         // 10:00:00 give an expiry of 10:20:00. At exactly 10:20:00 the session is still valid,
         // because the comparison is strict; at 10:20:01 the error is added.
         if ( AV9Timeout > 0 )
         {
            AV11Now = DateTimeUtil.Now( context);
            AV13ExpiredTime = DateTimeUtil.TAdd( AV10LastAccessTime, (int)(60*AV9Timeout));
            if ( AV11Now > AV13ExpiredTime )
            {
               S12111 ();
            }
         }
         cleanup();
      }

      /// <summary>
      /// Appends one error with code 13, its text looked up from the error-message domain by that
      /// code.
      /// </summary>
      protected void S12111( )
      {
         /* 'SENDERRORMESSAGE' Routine */
         AV12Error = new SdtErrorSDT(context);
         AV12Error.gxTpr_Code = 13;
         AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV12Error.gxTpr_Code);
         AV8Errors.Add(AV12Error, 0);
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
         AV11Now = (DateTime)(DateTime.MinValue);
         AV13ExpiredTime = (DateTime)(DateTime.MinValue);
         AV12Error = new SdtErrorSDT(context);
         context.Gx_err = 0;
      }

      private int AV9Timeout ;
      private DateTime AV10LastAccessTime ;
      private DateTime AV11Now ;
      private DateTime AV13ExpiredTime ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV8Errors ;
      private SdtErrorSDT AV12Error ;
   }

}
