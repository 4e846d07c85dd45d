/*
 * Resolves the client connection for the repository passed in and, when needed, opens a repository
 * connection for it. execute copies the caller's repository into fields, runs executePrivate, and
 * copies the repository, client connection and error list back out. executeUdp returns the errors
 * instead, and executeSubmit runs executePrivate on a thread-pool worker using a fresh instance.
 * executePrivate looks up the client connection by the repository Guid and loads the repository
 * from the cache or through gamloadrepositorycache. It then fetches the server connection,
 * compares challenges and expiry through S121, and finally may connect through S111. Errors travel
 * in AV35Errors, which each later step checks, and every exit goes through cleanup.
 */
using GeneXus;
using System;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using System.Threading;
using GeneXus.Application;
namespace Jalnora.Security.API {
   public class gamgetrepositoryconnection : GXProcedure
   {
      public gamgetrepositoryconnection( )
      {
         // A standalone instance creates its own context and loads the data stores, and IsMain is
         // true so cleanup closes this context's connections.
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamgetrepositoryconnection( IGxContext context )
      {
         this.context = context;
         // The instance shares the caller's context, so IsMain is false and cleanup leaves the
         // caller's connections open.
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref SdtCacheRepository aP0_CacheRepository ,
                           out SdtCacheConnectionCli aP1_CacheConnectionCli ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV12CacheRepository = aP0_CacheRepository;
         // Both outputs are preset with new objects, but the out arguments in executePrivate
         // replace them with whatever the called procedures return.
         this.AV18CacheConnectionCli = new SdtCacheConnectionCli(context) ;
         this.AV35Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         // initialize must run before executePrivate because it creates AV28CacheConnectionSrv and
         // sets AV41Pgmname, which the log calls use.
         initialize();
         executePrivate();
         aP0_CacheRepository=this.AV12CacheRepository;
         aP1_CacheConnectionCli=this.AV18CacheConnectionCli;
         aP2_Errors=this.AV35Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( ref SdtCacheRepository aP0_CacheRepository ,
                                                       out SdtCacheConnectionCli aP1_CacheConnectionCli )
      {
         // aP2_Errors is only the out target here; the caller gets the list by reading AV35Errors.
         execute(ref aP0_CacheRepository, out aP1_CacheConnectionCli, out aP2_Errors);
         return AV35Errors ;
      }

      public void executeSubmit( ref SdtCacheRepository aP0_CacheRepository ,
                                 out SdtCacheConnectionCli aP1_CacheConnectionCli ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         gamgetrepositoryconnection objgamgetrepositoryconnection;
         objgamgetrepositoryconnection = new gamgetrepositoryconnection();
         objgamgetrepositoryconnection.AV12CacheRepository = aP0_CacheRepository;
         objgamgetrepositoryconnection.AV18CacheConnectionCli = new SdtCacheConnectionCli(context) ;
         objgamgetrepositoryconnection.AV35Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         // The new instance gets its own context, configured from the calling context, before it
         // runs on another thread.
         objgamgetrepositoryconnection.context.SetSubmitInitialConfig(context);
         objgamgetrepositoryconnection.initialize();
         // The new instance is passed as the callback state, and this method returns without
         // waiting for the worker to finish.
         ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objgamgetrepositoryconnection);
         aP0_CacheRepository=this.AV12CacheRepository;
         aP1_CacheConnectionCli=this.AV18CacheConnectionCli;
         aP2_Errors=this.AV35Errors;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamgetrepositoryconnection)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged and rethrown, so it still ends the worker's call.
            GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk",e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The client connection is looked up by the repository Guid, and this call replaces both
         // the connection and the error list.
         new gamgetconnectioncli(context ).execute(  AV12CacheRepository.gxTpr_Guid, out  AV18CacheConnectionCli, out  AV35Errors) ;
         if ( AV35Errors.Count > 0 )
         {
            new gamgenerategenerallog(context ).execute(  AV41Pgmname,  context.GetMessage( "trying to get data from the ConnectionCli - Errors:", "")+AV35Errors.ToJSonString(false)) ;
            cleanup();
            return  ;
         }
         // The repository Guid is overwritten with the repository stored on the client connection,
         // so the cache GET below reads that repository.
         AV12CacheRepository.gxTpr_Guid = AV18CacheConnectionCli.gxTpr_Repository ;
         // Errors from the cache GET do not end the run; they cause a reload from
         // gamloadrepositorycache below.
         new gamapirepositorycache(context ).execute( "GET", ref  AV12CacheRepository, out  AV35Errors) ;
         if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMGetRepositoryConnection - 1 &CacheRepository:"+AV12CacheRepository.ToJSonString(false, true));
         }
         if ( AV35Errors.Count > 0 )
         {
            // The list is cleared so the cache miss does not reach the caller; the reload then
            // supplies its own error list.
            AV35Errors.Clear();
            new gamloadrepositorycache(context ).execute(  AV18CacheConnectionCli.gxTpr_Repository, out  AV12CacheRepository, out  AV35Errors) ;
            if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMGetRepositoryConnection - 2 &CacheRepository:"+AV12CacheRepository.ToJSonString(false, true));
            }
            if ( AV35Errors.Count > 0 )
            {
               new gamgenerategenerallog(context ).execute(  AV41Pgmname,  context.GetMessage( "trying to get data from the current CacheRepository - Errors:", "")+AV35Errors.ToJSonString(false)) ;
               cleanup();
               return  ;
            }
         }
         // When gxTpr_Trusted is true and gxTpr_Expires is false, the run ends here with no server
         // lookup and no error.
         if ( AV18CacheConnectionCli.gxTpr_Trusted && ! AV18CacheConnectionCli.gxTpr_Expires )
         {
            cleanup();
            return  ;
         }
         // Connecting is the default, and only S121 can turn it off.
         AV37ConnectRepository = true;
         // An Id of zero goes to the else branch, which reports error code 2.
         if ( ! ( 0 == AV12CacheRepository.gxTpr_Id ) )
         {
            new gamgetconnectionsrv(context ).execute(  AV12CacheRepository,  AV18CacheConnectionCli, out  AV28CacheConnectionSrv, out  AV35Errors) ;
            if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMGetRepositoryConnection - &CacheConnectionCli:"+AV18CacheConnectionCli.ToJSonString(false, true));
               context.StatusMessage( "GAMTrace-GAMGetRepositoryConnection - &CacheConnectionSrv:"+AV28CacheConnectionSrv.ToJSonString(false, true));
            }
            // If the server lookup fails, the challenge check is skipped, and the final error test
            // also skips connecting.
            if ( AV35Errors.Count == 0 )
            {
               new gamapiconnectionchallangecache(context ).execute( "GET",  AV12CacheRepository,  AV18CacheConnectionCli, ref  AV38ConnectionChallange, out  AV35Errors) ;
               if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-GAMGetRepositoryConnection - &ConnectionChallange:"+AV38ConnectionChallange);
               }
               /* Only if there is no errors */
               if ( AV35Errors.Count == 0 )
               {
                  // With an empty challenge (after trailing spaces are trimmed), S121 decides. If
                  // it turns connecting off, the server and client user names and passwords must
                  // match, and then the server challenge is stored with SET. Any mismatch adds
                  // error 32 with the client user name.
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV38ConnectionChallange)) )
                  {
                     /* Execute user subroutine: 'CHECK FORCE CONNECTION' */
                     S121 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        return  ;
                     }
                     if ( ! AV37ConnectRepository )
                     {
                        if ( StringUtil.StrCmp(AV28CacheConnectionSrv.gxTpr_Username, AV18CacheConnectionCli.gxTpr_Username) == 0 )
                        {
                           if ( StringUtil.StrCmp(AV28CacheConnectionSrv.gxTpr_Userpassword, AV18CacheConnectionCli.gxTpr_Userpassword) == 0 )
                           {
                              // GXt_char1 holds the challenge as a plain string for the ref
                              // argument, and the value the cache call leaves in it becomes the
                              // server challenge.
                              GXt_char1 = AV28CacheConnectionSrv.gxTpr_Challenge;
                              new gamapiconnectionchallangecache(context ).execute( "SET",  AV12CacheRepository,  AV18CacheConnectionCli, ref  GXt_char1, out  AV35Errors) ;
                              AV28CacheConnectionSrv.gxTpr_Challenge = GXt_char1;
                           }
                           else
                           {
                              AV9Error = new SdtErrorSDT(context);
                              AV9Error.gxTpr_Code = 32;
                              AV9Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code), AV18CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
                              AV35Errors.Add(AV9Error, 0);
                           }
                        }
                        else
                        {
                           AV9Error = new SdtErrorSDT(context);
                           AV9Error.gxTpr_Code = 32;
                           AV9Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code), AV18CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
                           AV35Errors.Add(AV9Error, 0);
                        }
                     }
                  }
                  else
                  {
                     // A nonempty challenge runs S121 only when it equals the server challenge. On
                     // a mismatch, AV37ConnectRepository stays true, so the final step connects.
                     if ( StringUtil.StrCmp(AV38ConnectionChallange, AV28CacheConnectionSrv.gxTpr_Challenge) == 0 )
                     {
                        /* Execute user subroutine: 'CHECK FORCE CONNECTION' */
                        S121 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           return  ;
                        }
                     }
                  }
               }
            }
         }
         else
         {
            AV9Error = new SdtErrorSDT(context);
            AV9Error.gxTpr_Code = 2;
            AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
            // The Id is rendered with Str (length 9, no decimals) and left-trimmed, so the zero Id
            // appears as "0" in the message.
            AV9Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code), StringUtil.LTrim( StringUtil.Str( (decimal)(AV12CacheRepository.gxTpr_Id), 9, 0)), "", "", "", "", "", "", "", "");
            AV35Errors.Add(AV9Error, 0);
         }
         /* Only if there is no errors */
         if ( AV35Errors.Count == 0 )
         {
            // The connection is made only when no step has added errors and AV37ConnectRepository
            // is still true.
            if ( AV37ConnectRepository )
            {
               /* Execute user subroutine: 'CONNECT USER TO THE REPOSITORY' */
               S111 ();
               if ( returnInSub )
               {
                  cleanup();
                  return  ;
               }
            }
         }
         cleanup();
      }

      /// <summary>
      /// Only a client connection of type "LAN" calls gamrepconnnewluw, which may replace
      /// AV18CacheConnectionCli and the error list. Type "WebService" and any other type do
      /// nothing.
      /// </summary>
      protected void S111( )
      {
         /* 'CONNECT USER TO THE REPOSITORY' Routine */
         if ( StringUtil.StrCmp(AV18CacheConnectionCli.gxTpr_Type, "LAN") == 0 )
         {
            new gamrepconnnewluw(context ).execute(  AV12CacheRepository,  AV28CacheConnectionSrv, ref  AV18CacheConnectionCli, out  AV35Errors) ;
         }
         else if ( StringUtil.StrCmp(AV18CacheConnectionCli.gxTpr_Type, "WebService") == 0 )
         {
         }
      }

      /// <summary>
      /// A server Expire of zero turns connecting off, clears the client's Expires flag and saves
      /// the client connection, which replaces the error list. Otherwise connecting stays on only
      /// if the server Date plus 60*Expire seconds lies before now. For example, with Expire 30 and
      /// Date 10:00 the cutoff is 10:30, so at 10:40 it connects and at 10:20 it does not.
      /// </summary>
      protected void S121( )
      {
         /* 'CHECK FORCE CONNECTION' Routine */
         if ( AV28CacheConnectionSrv.gxTpr_Expire == 0 )
         {
            AV37ConnectRepository = false;
            AV18CacheConnectionCli.gxTpr_Expires = false;
            new gamsetconnectioncli(context ).execute(  AV18CacheConnectionCli, out  AV35Errors) ;
         }
         else
         {
            AV36Now = DateTimeUtil.Now( context);
            if ( ( DateTimeUtil.TAdd(AV28CacheConnectionSrv.gxTpr_Date, 60*AV28CacheConnectionSrv.gxTpr_Expire) < AV36Now ) )
            {
            }
            else
            {
               AV37ConnectRepository = false;
            }
         }
      }

      /// <summary>
      /// Connections are closed only for a standalone instance, after which exitApplication is
      /// called; every exit from executePrivate goes through here.
      /// </summary>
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

      /// <summary>
      /// Resets the per-run state that execute does not set; AV41Pgmname is the name passed to
      /// gamgenerategenerallog.
      /// </summary>
      public override void initialize( )
      {
         AV41Pgmname = "";
         AV28CacheConnectionSrv = new SdtCacheConnectionSrv(context);
         AV38ConnectionChallange = "";
         GXt_char1 = "";
         AV9Error = new SdtErrorSDT(context);
         AV36Now = (DateTime)(DateTime.MinValue);
         AV41Pgmname = "GAMGetRepositoryConnection";
         /* GeneXus formulas. */
         AV41Pgmname = "GAMGetRepositoryConnection";
         // Clears the context error code before the run starts.
         context.Gx_err = 0;
      }

      private bool returnInSub ;
      private string GXt_char1 ;
      private string AV41Pgmname ;
      private string AV38ConnectionChallange ;
      private DateTime AV36Now ;
      /// <summary>
      /// Cleared by S121 to skip the final connect step.
      /// </summary>
      private bool AV37ConnectRepository ;
      private SdtCacheRepository aP0_CacheRepository ;
      private SdtCacheConnectionCli aP1_CacheConnectionCli ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV35Errors ;
      private SdtCacheConnectionCli AV18CacheConnectionCli ;
      private SdtCacheConnectionSrv AV28CacheConnectionSrv ;
      private SdtCacheRepository AV12CacheRepository ;
      private SdtErrorSDT AV9Error ;
   }

}
