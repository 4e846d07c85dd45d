/*
 * Checks whether a web session may still be used and ends it when it may not. An error is added
 * when the status is not "A", or when a type 1 session's initial IP differs from the current one
 * and the repository expires sessions on IP change. Without errors, users that are neither
 * autoregistered nor the repository's anonymous user go through gamvalidsessionexpired, and the
 * session is saved again if the external token was updated. With errors, a session not in status
 * "T" is ended and its web session and cookie deleted. The session and error list go back to the
 * caller.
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
namespace GeneXus.Security.API {
   public class gamvalidwebsessionsession : GXProcedure
   {
      /// <summary>
      /// Status captured before gamvalidsessionexpired receives the session by ref and may change
      /// it.
      /// </summary>
      private string AV19OLDSessionStatus ;
      private DateTime AV18Now ;
      private bool AV17UseNewLUW ;
      private bool AV16isSaveWebSession ;
      private bool AV10isExternalTokenUpdated ;
      private bool AV11isExpired ;
      private bool AV12isExpiredNow ;
      private string AV9IPAddress ;
      private SdtSessionSDT aP3_Session ;
      private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV14Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtErrorSDT AV13Error ;
      private SdtSessionSDT AV15Session ;

      /// <summary>
      /// Builds its own context and loads data stores; IsMain then makes cleanup close its
      /// connections.
      /// </summary>
      public gamvalidwebsessionsession( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamvalidwebsessionsession( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           bool aP1_UseNewLUW ,
                           bool aP2_isSaveWebSession ,
                           ref SdtSessionSDT aP3_Session ,
                           out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV17UseNewLUW = aP1_UseNewLUW;
         this.AV16isSaveWebSession = aP2_isSaveWebSession;
         this.AV15Session = aP3_Session;
         this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize creates a new error list, replacing the one built just above, so each call
         // starts with no errors.
         initialize();
         executePrivate();
         aP3_Session=this.AV15Session;
         aP4_Errors=this.AV14Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       bool aP1_UseNewLUW ,
                                                       bool aP2_isSaveWebSession ,
                                                       ref SdtSessionSDT aP3_Session )
      {
         execute(aP0_CacheRepository, aP1_UseNewLUW, aP2_isSaveWebSession, ref aP3_Session, out aP4_Errors);
         return AV14Errors ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 bool aP1_UseNewLUW ,
                                 bool aP2_isSaveWebSession ,
                                 ref SdtSessionSDT aP3_Session ,
                                 out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         gamvalidwebsessionsession objgamvalidwebsessionsession;
         objgamvalidwebsessionsession = new gamvalidwebsessionsession();
         objgamvalidwebsessionsession.AV8CacheRepository = aP0_CacheRepository;
         objgamvalidwebsessionsession.AV17UseNewLUW = aP1_UseNewLUW;
         objgamvalidwebsessionsession.AV16isSaveWebSession = aP2_isSaveWebSession;
         objgamvalidwebsessionsession.AV15Session = aP3_Session;
         objgamvalidwebsessionsession.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamvalidwebsessionsession.context.SetSubmitInitialConfig(context);
         objgamvalidwebsessionsession.initialize();
         // The copy runs through executePrivateCatch, which logs any exception to the event log
         // and rethrows it.
         Submit( executePrivateCatch,objgamvalidwebsessionsession);
         aP3_Session=this.AV15Session;
         aP4_Errors=this.AV14Errors;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamvalidwebsessionsession)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Any positive tracing level writes the inputs, including the session as JSON, to status
         // messages.
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMValidWebSessionSession ====== START ---") ;
            context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.BoolToStr( AV17UseNewLUW)) ;
            context.StatusMessage( "GAMTrace-Parm3:"+StringUtil.BoolToStr( AV16isSaveWebSession)) ;
            context.StatusMessage( "GAMTrace-Parm4:"+AV15Session.ToJSonString(false, true)) ;
         }
         // One timestamp for the run, passed as the end time when sessions are ended below.
         AV18Now = DateTimeUtil.Now( context);
         AV19OLDSessionStatus = AV15Session.gxTpr_Status;
         // Any status other than "A" yields error 16, which also skips the IP check and the expiry
         // check below.
         if ( StringUtil.StrCmp(AV15Session.gxTpr_Status, "A") != 0 )
         {
            AV13Error = new SdtErrorSDT(context);
            AV13Error.gxTpr_Code = 16;
            AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV13Error.gxTpr_Code);
            AV14Errors.Add(AV13Error, 0);
         }
         if ( AV14Errors.Count == 0 )
         {
            if ( AV15Session.gxTpr_Type == 1 )
            {
               if ( AV8CacheRepository.gxTpr_Sessionexpiresonipchange )
               {
                  new gamreturncurrentipaddress(context ).execute( out  AV9IPAddress) ;
                  if ( StringUtil.StrCmp(AV15Session.gxTpr_Initialipaddress, AV9IPAddress) != 0 )
                  {
                     AV13Error = new SdtErrorSDT(context);
                     AV13Error.gxTpr_Code = 119;
                     AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV13Error.gxTpr_Code);
                     AV14Errors.Add(AV13Error, 0);
                  }
               }
            }
         }
         if ( AV14Errors.Count == 0 )
         {
            // Autoregistered users and the repository's anonymous user, compared by trimmed GUID,
            // skip the expiry check and return with no errors.
            if ( ! AV15Session.gxTpr_User.gxTpr_Isautoregistereduser && ( StringUtil.StrCmp(StringUtil.Trim( AV15Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV8CacheRepository.gxTpr_Anonymoususerguid)) != 0 ) )
            {
               // The out parameter replaces AV14Errors, so only errors from this call decide
               // whether the session is saved.
               new gamvalidsessionexpired(context ).execute( AV8CacheRepository, false, AV17UseNewLUW, AV19OLDSessionStatus, ref  AV15Session, out  AV10isExternalTokenUpdated, out  AV11isExpired, out  AV12isExpiredNow, out  AV14Errors) ;
               if ( AV14Errors.Count == 0 )
               {
                  // The session is written back only when the external token changed;
                  // isSaveWebSession is passed through to the save.
                  if ( AV10isExternalTokenUpdated )
                  {
                     new gamsavewebsessionsession(context ).execute( AV8CacheRepository, AV16isSaveWebSession, AV15Session, out  AV14Errors) ;
                  }
               }
            }
         }
         else
         {
            // Reached only on errors from the status or IP checks; errors from
            // gamvalidsessionexpired do not lead here. A session already in status "T" is left as
            // is.
            if ( StringUtil.StrCmp(AV15Session.gxTpr_Status, "T") != 0 )
            {
               // Only sessions stored in the database are ended there; the web session and cookie
               // are deleted either way.
               if ( AV15Session.gxTpr_Sessionindb )
               {
                  // UseNewLUW picks the NewLUW variant; both receive the same token, parent token,
                  // user GUID, status and timestamp.
                  if ( AV17UseNewLUW )
                  {
                     new gamendsessionsbytokennewluw(context ).execute( AV8CacheRepository, AV8CacheRepository.gxTpr_Id, AV15Session.gxTpr_Token, AV15Session.gxTpr_Parenttoken, AV15Session.gxTpr_User.gxTpr_Guid, AV15Session.gxTpr_Status, AV18Now, true) ;
                  }
                  else
                  {
                     new gamendsessionsbytoken(context ).execute( AV8CacheRepository, AV8CacheRepository.gxTpr_Id, AV15Session.gxTpr_Token, AV15Session.gxTpr_Parenttoken, AV15Session.gxTpr_User.gxTpr_Guid, AV15Session.gxTpr_Status, AV18Now, true) ;
                  }
               }
               new gamdeletewebsessionandcookie(context ).execute( AV8CacheRepository, false) ;
            }
         }
         // Traces the final error list as JSON before leaving.
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Errors:"+AV14Errors.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-==++-GAMValidWebSessionSession ====== END !!!") ;
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that built its own context closes its connections.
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
      /// Resets working state; AV15Session and the input flags are set before this call and are
      /// left alone.
      /// </summary>
      public override void initialize( )
      {
         AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV18Now = (DateTime)(DateTime.MinValue) ;
         AV19OLDSessionStatus = "";
         AV13Error = new SdtErrorSDT(context);
         AV9IPAddress = "";
      }

   }

}
