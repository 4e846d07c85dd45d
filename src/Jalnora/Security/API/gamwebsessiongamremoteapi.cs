/*
 * Reads, writes or removes a SdtWebSessionGAMRemoteSDT object kept as JSON in the web session
 * under the key "GAMRemote". The mode string chooses the action: "get" loads the stored JSON into
 * the passed object, "set" stores the object's JSON, and "rem" deletes the key. Any other mode
 * does nothing. initialize fetches the session from the context, so it has to run before
 * executePrivate.
 */
using System;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Messaging.Common;
namespace Jalnora.Security.API
{
   public class gamwebsessiongamremoteapi : GXProcedure
   {
      public gamwebsessiongamremoteapi( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamwebsessiongamremoteapi( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The object is passed by ref. For "get" the passed instance itself is filled from the
      /// session; for "set" it is only read.
      /// </summary>
      public void execute( string aP0_WSMode ,
                           ref SdtWebSessionGAMRemoteSDT aP1_WSGAMRemote )
      {
         this.AV11WSMode = aP0_WSMode;
         this.AV10WSGAMRemote = aP1_WSGAMRemote;
         initialize();
         executePrivate();
         aP1_WSGAMRemote=this.AV10WSGAMRemote;
      }

      /// <summary>
      /// Function form for the get case. It fills the object held in the field, or a new one when
      /// none exists yet, and returns it.
      /// </summary>
      public SdtWebSessionGAMRemoteSDT executeUdp( string aP0_WSMode )
      {
         this.AV11WSMode = aP0_WSMode;
         this.AV10WSGAMRemote = aP1_WSGAMRemote ?? new SdtWebSessionGAMRemoteSDT(context);
         initialize();
         executePrivate();
         aP1_WSGAMRemote=this.AV10WSGAMRemote;
         return AV10WSGAMRemote ;
      }

      /// <summary>
      /// Runs the action on a new standalone instance on a thread-pool thread. The returned
      /// reference is the object handed in, which the background run may still be filling for
      /// "get".
      /// </summary>
      public void executeSubmit( string aP0_WSMode ,
                                 ref SdtWebSessionGAMRemoteSDT aP1_WSGAMRemote )
      {
         gamwebsessiongamremoteapi objgamwebsessiongamremoteapi;
         objgamwebsessiongamremoteapi = new gamwebsessiongamremoteapi();
         objgamwebsessiongamremoteapi.AV11WSMode = aP0_WSMode;
         objgamwebsessiongamremoteapi.AV10WSGAMRemote = aP1_WSGAMRemote;
         objgamwebsessiongamremoteapi.context.SetSubmitInitialConfig(context);
         objgamwebsessiongamremoteapi.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamwebsessiongamremoteapi);
         aP1_WSGAMRemote=objgamwebsessiongamremoteapi.AV10WSGAMRemote;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamwebsessiongamremoteapi)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk",e);
            throw e;
         }
      }

      void executePrivate( )
      {
         if ( StringUtil.StrCmp(AV11WSMode, "get") == 0 )
         {
            // The existing object is filled in place rather than replaced, which is what lets the
            // ref parameter carry the result back.
            AV10WSGAMRemote.FromJSonString(AV9WebSession.Get("GAMRemote"), null);
         }
         else if ( StringUtil.StrCmp(AV11WSMode, "set") == 0 )
         {
            // ToJSonString(false) serializes the object, and the string replaces any earlier value
            // stored under the same key.
            AV9WebSession.Set("GAMRemote", AV10WSGAMRemote.ToJSonString(false));
         }
         else if ( StringUtil.StrCmp(AV11WSMode, "rem") == 0 )
         {
            AV9WebSession.Remove("GAMRemote");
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
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // The session comes from the context given at construction, so an instance built on a
         // caller's context works on that caller's session.
         AV9WebSession = context.GetSession();
         context.Gx_err = 0;
      }

      private string AV11WSMode ;
      private IGxSession AV9WebSession ;
      private SdtWebSessionGAMRemoteSDT aP1_WSGAMRemote ;
      private SdtWebSessionGAMRemoteSDT AV10WSGAMRemote ;
   }

}
