/*
 * Decides whether a security session has expired and, if it has, marks it expired and can end it
 * in storage and remove the web session and cookie. execute copies its arguments into fields and
 * initialize resets the work fields. executePrivate then runs the checks in order: status already
 * "E", idle timeout for type 1, Expires, and external token expiry. Each time a check finds
 * expiry, S111 adds one error naming the reason. Results are copied back into the ref and out
 * parameters after executePrivate returns, and trace messages are written at start and end when
 * the repository's Enabletracing is above zero.
 */
namespace GeneXus.Security.API
{
   using System;
   using GeneXus.Application;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   public class gamvalidsessionexpired : GXProcedure
   {
      /// <summary>
      /// Creates and owns its own context and loads the data stores, so IsMain is true and cleanup
      /// closes the connections.
      /// </summary>
      public gamvalidsessionexpired( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context; IsMain false keeps cleanup from closing the caller's
      /// connections.
      /// </summary>
      public gamvalidsessionexpired( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// aP4_Session is both read and written: on expiry its Status and Ended fields change and the
      /// object is handed back. aP1 set to true keeps that change in memory only, and aP2 picks
      /// which session-ending procedure runs.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           bool aP1_DoNotUpdateStatus ,
                           bool aP2_UseNewLUW ,
                           string aP3_OLDSessionStatus ,
                           ref SdtSessionSDT aP4_Session ,
                           out bool aP5_isExternalTokenUpdated ,
                           out bool aP6_isExpired ,
                           out bool aP7_isExpiredNow ,
                           out GXBaseCollection<SdtErrorSDT> aP8_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV18DoNotUpdateStatus = aP1_DoNotUpdateStatus;
         this.AV16UseNewLUW = aP2_UseNewLUW;
         this.AV22OLDSessionStatus = aP3_OLDSessionStatus;
         this.AV9Session = aP4_Session;
         this.AV12isExternalTokenUpdated = false;
         this.AV15isExpired = false;
         this.AV17isExpiredNow = false;
         // Errors starts empty here and again in initialize, so any error in the result comes from
         // this run or from the external token check.
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         // Outputs are read from the fields only after executePrivate has finished, since every
         // check writes its result there.
         aP4_Session=this.AV9Session;
         aP5_isExternalTokenUpdated=this.AV12isExternalTokenUpdated;
         aP6_isExpired=this.AV15isExpired;
         aP7_isExpiredNow=this.AV17isExpiredNow;
         aP8_Errors=this.AV10Errors;
      }

      /// <summary>
      /// Works like execute but returns the error collection instead of exposing it as an out
      /// parameter; the aP8_Errors field only receives that out value.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       bool aP1_DoNotUpdateStatus ,
                                                       bool aP2_UseNewLUW ,
                                                       string aP3_OLDSessionStatus ,
                                                       ref SdtSessionSDT aP4_Session ,
                                                       out bool aP5_isExternalTokenUpdated ,
                                                       out bool aP6_isExpired ,
                                                       out bool aP7_isExpiredNow )
      {
         execute(aP0_CacheRepository, aP1_DoNotUpdateStatus, aP2_UseNewLUW, aP3_OLDSessionStatus, ref aP4_Session, out aP5_isExternalTokenUpdated, out aP6_isExpired, out aP7_isExpiredNow, out aP8_Errors);
         return AV10Errors ;
      }

      /// <summary>
      /// Runs the check on a separate new instance through Submit, with a context configured from
      /// this one, and then reads the outputs from that instance's fields.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 bool aP1_DoNotUpdateStatus ,
                                 bool aP2_UseNewLUW ,
                                 string aP3_OLDSessionStatus ,
                                 ref SdtSessionSDT aP4_Session ,
                                 out bool aP5_isExternalTokenUpdated ,
                                 out bool aP6_isExpired ,
                                 out bool aP7_isExpiredNow ,
                                 out GXBaseCollection<SdtErrorSDT> aP8_Errors )
      {
         gamvalidsessionexpired objgamvalidsessionexpired;
         objgamvalidsessionexpired = new gamvalidsessionexpired();
         objgamvalidsessionexpired.AV8CacheRepository = aP0_CacheRepository;
         objgamvalidsessionexpired.AV18DoNotUpdateStatus = aP1_DoNotUpdateStatus;
         objgamvalidsessionexpired.AV16UseNewLUW = aP2_UseNewLUW;
         objgamvalidsessionexpired.AV22OLDSessionStatus = aP3_OLDSessionStatus;
         objgamvalidsessionexpired.AV9Session = aP4_Session;
         objgamvalidsessionexpired.AV12isExternalTokenUpdated = false;
         objgamvalidsessionexpired.AV15isExpired = false;
         objgamvalidsessionexpired.AV17isExpiredNow = false;
         objgamvalidsessionexpired.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamvalidsessionexpired.context.SetSubmitInitialConfig(context);
         objgamvalidsessionexpired.initialize();
         Submit( executePrivateCatch,objgamvalidsessionexpired);
         aP4_Session=objgamvalidsessionexpired.AV9Session;
         aP5_isExternalTokenUpdated=objgamvalidsessionexpired.AV12isExternalTokenUpdated;
         aP6_isExpired=objgamvalidsessionexpired.AV15isExpired;
         aP7_isExpiredNow=objgamvalidsessionexpired.AV17isExpiredNow;
         aP8_Errors=objgamvalidsessionexpired.AV10Errors;
      }

      /// <summary>
      /// Writes any exception to the event log and rethrows it, so the failure still reaches the
      /// caller of Submit.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamvalidsessionexpired)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         /* Output device settings */
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMValidSessionExpired ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:" + StringUtil.Str( AV8CacheRepository.gxTpr_Id, 9, 0));
            context.StatusMessage( "GAMTrace-Parm2:" + StringUtil.BoolToStr( AV18DoNotUpdateStatus));
            context.StatusMessage( "GAMTrace-Parm3:" + StringUtil.BoolToStr( AV16UseNewLUW));
            context.StatusMessage( "GAMTrace-Parm4:" + StringUtil.Trim( AV22OLDSessionStatus));
            context.StatusMessage( "GAMTrace-Parm5:" + AV9Session.ToJSonString(false, true));
         }
         // Now is read once, so every deadline comparison and the Ended stamp use the same
         // instant.
         AV14Now = DateTimeUtil.Now( context);
         AV15isExpired = false;
         AV17isExpiredNow = false;
         // A session whose status is already "E" counts as expired without any time check. S111
         // then adds an error, which makes Errors.Count nonzero and skips the whole block below,
         // including the status update, so isExpiredNow stays false.
         if ( StringUtil.StrCmp(AV9Session.gxTpr_Status, "E") == 0 )
         {
            AV15isExpired = true;
            /* Execute user subroutine: 'ERRORSBYEXPIREREASON' */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         if ( AV10Errors.Count == 0 )
         {
            if ( AV9Session.gxTpr_Type == 1 )
            {
               // The timeout comes from the session's security policy; a value of zero or less
               // turns the idle check off.
               AV21Timeout = AV9Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout;
               AV19LastAccessTime = AV9Session.gxTpr_Lastaccess;
               if ( AV21Timeout > 0 )
               {
                  // The deadline is the last access plus 60 × timeout seconds, so the timeout
                  // counts minutes. For example, a last access of 10:00:00 with a timeout of 20
                  // gives 10:20:00, and a Now of 10:20:01 is expired.
                  AV20ExpiredTime = DateTimeUtil.TAdd( AV19LastAccessTime, 60*AV21Timeout) ;
                  if ( AV14Now > AV20ExpiredTime )
                  {
                     AV15isExpired = true;
                     /* Execute user subroutine: 'ERRORSBYEXPIREREASON' */
                     S111 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        return;
                     }
                  }
               }
            }
            else if ( AV9Session.gxTpr_Type == 3 )
            {
               // DateTime.MinValue means no deadline is set, so an unset Expires never expires the
               // session.
               if ( ! (DateTime.MinValue==AV9Session.gxTpr_Expires) && AV14Now > AV9Session.gxTpr_Expires )
               {
                  AV15isExpired = true;
                  /* Execute user subroutine: 'ERRORSBYEXPIREREASON' */
                  S111 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     return;
                  }
               }
            }
            // Applies the same Expires deadline to a session of any type that no earlier check has
            // already expired.
            if ( ! AV15isExpired )
            {
               if ( ! (DateTime.MinValue==AV9Session.gxTpr_Expires) && AV14Now > AV9Session.gxTpr_Expires )
               {
                  AV15isExpired = true;
                  /* Execute user subroutine: 'ERRORSBYEXPIREREASON' */
                  S111 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     return;
                  }
               }
            }
            if ( ! AV15isExpired )
            {
               // The external token is checked only when its expiry is set. The called procedure
               // receives the session by ref and replaces isExpired, isExternalTokenUpdated and
               // the Errors collection through its out parameters.
               if ( ! (DateTime.MinValue==AV9Session.gxTpr_Externalexpires) )
               {
                  new gamvalidexternaltokenexpires(context ).execute(  AV8CacheRepository,  AV18DoNotUpdateStatus,  AV16UseNewLUW,  AV14Now, ref  AV9Session, out  AV15isExpired, out  AV12isExternalTokenUpdated, out  AV10Errors) ;
               }
            }
            if ( AV15isExpired )
            {
               // isExpiredNow is false only when the session was "E" in the old status, i.e. it
               // was already marked expired before this call; otherwise it is true.
               if ( StringUtil.StrCmp(AV22OLDSessionStatus, "E") == 0 )
               {
                  AV17isExpiredNow = false;
               }
               else
               {
                  AV17isExpiredNow = true;
               }
            }
            if ( AV15isExpired )
            {
               // The expired state is always written to the in-memory session, which reaches the
               // caller through aP4_Session even when DoNotUpdateStatus is true.
               AV9Session.gxTpr_Status = "E";
               AV9Session.gxTpr_Ended = AV14Now;
               if ( AV18DoNotUpdateStatus )
               {
               }
               else
               {
                  // Stored sessions are ended by token, parent token and user GUID, with status
                  // "E" and the same Now; UseNewLUW only picks which of two procedures does this.
                  if ( AV9Session.gxTpr_Sessionindb )
                  {
                     if ( AV16UseNewLUW )
                     {
                        new gamendsessionsbytokennewluw(context ).execute(  AV8CacheRepository,  AV8CacheRepository.gxTpr_Id,  AV9Session.gxTpr_Token,  AV9Session.gxTpr_Parenttoken,  AV9Session.gxTpr_User.gxTpr_Guid,  AV9Session.gxTpr_Status,  AV14Now, true) ;
                     }
                     else
                     {
                        new gamendsessionsbytoken(context ).execute(  AV8CacheRepository,  AV8CacheRepository.gxTpr_Id,  AV9Session.gxTpr_Token,  AV9Session.gxTpr_Parenttoken,  AV9Session.gxTpr_User.gxTpr_Guid,  AV9Session.gxTpr_Status,  AV14Now, true) ;
                     }
                  }
                  // The web session and cookie are removed whenever the status may be updated,
                  // whether or not the session was stored.
                  new gamdeletewebsessionandcookie(context ).execute(  AV8CacheRepository, false) ;
               }
            }
         }
         // The end trace reports the final flags and errors, and it also runs when the status "E"
         // path skipped the checks.
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&isExpiredNow:" + StringUtil.BoolToStr( AV17isExpiredNow));
            context.StatusMessage( "GAMTrace-&isExpired:" + StringUtil.BoolToStr( AV15isExpired));
            context.StatusMessage( "GAMTrace-&Errors:" + AV10Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==-GAMValidSessionExpired ====== END !!!");
         }
         cleanup();
      }

      /// <summary>
      /// Adds one error for the reason of expiry: code 412 when both Expires and Otpexpires are
      /// set, otherwise 13 for a type 1 session, otherwise 103. Each message text is looked up from
      /// its code.
      /// </summary>
      protected void S111( )
      {
         /* 'ERRORSBYEXPIREREASON' Routine */
         returnInSub = false;
         if ( ! (DateTime.MinValue==AV9Session.gxTpr_Expires) && ! (DateTime.MinValue==AV9Session.gxTpr_Otpexpires) )
         {
            AV13Error = new SdtErrorSDT(context);
            AV13Error.gxTpr_Code = 412;
            AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
            AV10Errors.Add(AV13Error, 0);
         }
         else
         {
            if ( AV9Session.gxTpr_Type == 1 )
            {
               AV13Error = new SdtErrorSDT(context);
               AV13Error.gxTpr_Code = 13;
               AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
               AV10Errors.Add(AV13Error, 0);
            }
            else
            {
               AV13Error = new SdtErrorSDT(context);
               AV13Error.gxTpr_Code = 103;
               AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
               AV10Errors.Add(AV13Error, 0);
            }
         }
      }

      /// <summary>
      /// Closes connections only when this instance owns its context, then ends the procedure
      /// through ExitApp.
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

      /// <summary>
      /// Resets the error collection and timestamps before each run; execute calls it after storing
      /// the arguments, which it leaves alone.
      /// </summary>
      public override void initialize( )
      {
         AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV14Now = (DateTime)(DateTime.MinValue);
         AV19LastAccessTime = (DateTime)(DateTime.MinValue);
         AV20ExpiredTime = (DateTime)(DateTime.MinValue);
         AV13Error = new SdtErrorSDT(context);
      }

      private int AV21Timeout ;
      private string AV22OLDSessionStatus ;
      private DateTime AV14Now ;
      private DateTime AV19LastAccessTime ;
      private DateTime AV20ExpiredTime ;
      private bool AV18DoNotUpdateStatus ;
      private bool AV16UseNewLUW ;
      private bool AV12isExternalTokenUpdated ;
      private bool AV15isExpired ;
      private bool AV17isExpiredNow ;
      private bool returnInSub ;
      private SdtSessionSDT aP4_Session ;
      private bool aP5_isExternalTokenUpdated ;
      private bool aP6_isExpired ;
      private bool aP7_isExpiredNow ;
      private GXBaseCollection<SdtErrorSDT> aP8_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtSessionSDT AV9Session ;
      private SdtErrorSDT AV13Error ;
   }

}
