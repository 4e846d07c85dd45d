/*
 * Saves a GAM session as JSON in the web session under the key "GAMSession" when the caller asks
 * for it, and otherwise leaves the web session untouched. The repository argument only controls
 * tracing: when its EnableTracing value is above 0, each step writes "GAMTrace-" status messages,
 * including the stored value read back. No step adds to the Errors collection, so it is returned
 * empty. initialize must run before executePrivate because it takes the web session from the
 * context, and each entry point keeps that order.
 */
using System;

using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Data.NTier;
using GeneXus.Security.API;
using GeneXus.Procedure;

namespace GeneXus.Security.API
{
   /// <summary>
   /// GAMSaveWebSessionSession
   /// </summary>
   public class gamsavewebsessionsession : GXProcedure
   {
      private string AV12String ;
      private bool AV10isSaveWebSession ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      /// <summary>
      /// Set from context.GetSession() in initialize, so it is null until initialize runs.
      /// </summary>
      private IGxSession AV11WebSession ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtSessionSDT AV13Session ;
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;

      /// <summary>
      /// Standalone entry with its own context; IsMain true lets cleanup close its connections.
      /// </summary>
      public gamsavewebsessionsession( )
      {
         this.context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context and, with it, the caller's web session.
      /// </summary>
      public gamsavewebsessionsession( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           bool aP1_isSaveWebSession ,
                           SdtSessionSDT aP2_Session ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         AV8CacheRepository = aP0_CacheRepository;
         AV10isSaveWebSession = aP1_isSaveWebSession;
         AV13Session = aP2_Session;
         AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP3_Errors=this.AV9Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       bool aP1_isSaveWebSession ,
                                                       SdtSessionSDT aP2_Session )
      {
         // Returns the error collection directly; the out value is parked in the aP3_Errors field.
         execute(aP0_CacheRepository, aP1_isSaveWebSession, aP2_Session, out aP3_Errors);
         return AV9Errors ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 bool aP1_isSaveWebSession ,
                                 SdtSessionSDT aP2_Session ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         gamsavewebsessionsession objgamsavewebsessionsession;
         objgamsavewebsessionsession = new gamsavewebsessionsession();
         objgamsavewebsessionsession.AV8CacheRepository = aP0_CacheRepository;
         objgamsavewebsessionsession.AV10isSaveWebSession = aP1_isSaveWebSession;
         objgamsavewebsessionsession.AV13Session = aP2_Session;
         objgamsavewebsessionsession.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamsavewebsessionsession.context.SetSubmitInitialConfig(context);
         objgamsavewebsessionsession.initialize();
         // The submitted instance runs executePrivateCatch, which logs and rethrows any exception.
         Submit( executePrivateCatch,objgamsavewebsessionsession);
         aP3_Errors=this.AV9Errors;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamsavewebsessionsession)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMSaveWebSessionSession ====== START ---");
            // The repository Id is formatted as up to 9 digits with no decimals and trimmed, so Id
            // 42 prints as "42".
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV8CacheRepository.gxTpr_Id), 9, 0)));
            context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.BoolToStr( AV10isSaveWebSession));
            // Uses the same JSON settings as the stored value, so the trace shows exactly what
            // would be saved.
            context.StatusMessage( "GAMTrace-Parm3:"+AV13Session.ToJSonString(false, true));
         }
         if ( AV10isSaveWebSession )
         {
            // Replaces any earlier "GAMSession" value in this web session.
            AV11WebSession.Set("GAMSession", AV13Session.ToJSonString(false, true));
            if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
            {
               // Reading the value back after Set makes the trace show what the session holds, not
               // just what was sent.
               AV12String = AV11WebSession.Get("GAMSession");
               context.StatusMessage( "GAMTrace-&WebSession:"+AV12String);
            }
         }
         else
         {
            if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-&WebSession: Do not use websession");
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
         // Recreates the error list, replacing the one execute has just built.
         AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         AV11WebSession = context.GetSession();
         AV12String = "" ;
      }

   }

}
