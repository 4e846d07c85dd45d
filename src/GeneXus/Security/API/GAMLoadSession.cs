/*
 * Finds the current session token and loads the matching session, with its user, from the
 * database. executePrivate asks gamaccessfromdevice whether the request comes from a device with
 * an OAuth token. Device requests use that token and fall back to the web session only when it is
 * blank; other requests always take the token stored in the web session. A non-blank token is
 * handed to gamgetsessionfromdbandcompletews together with the cache repository and a set of
 * lookup and validation settings. A blank one deletes the web session and cookie and returns error
 * 103.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API
{
   public class gamloadsession : GXProcedure
   {
      public gamloadsession( )
      {
         DisconnectAtCleanup = true;
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Unlike the parameterless constructor, this one runs on the context returned by the
      /// caller's UtlClone rather than on the caller's context itself. IsMain stays false, so
      /// cleanup leaves connections open.
      /// </summary>
      public gamloadsession( IGxContext context )
      {
         DisconnectAtCleanup = true;
         context = context.UtlClone() ;
         this.context = context;
         IsMain = false ;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           out SdtSessionSDT aP1_Session ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         // initialize runs after these assignments and creates a new session and error collection
         // again, so the objects made here are replaced before executePrivate runs.
         this.AV14CacheRepository = aP0_CacheRepository;
         this.AV8Session = new SdtSessionSDT(context) ;
         this.AV17Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP1_Session=this.AV8Session;
         aP2_Errors=this.AV17Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       out SdtSessionSDT aP1_Session )
      {
         execute(aP0_CacheRepository, out aP1_Session, out aP2_Errors);
         return AV17Errors ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 out SdtSessionSDT aP1_Session ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         gamloadsession objgamloadsession;
         objgamloadsession = new gamloadsession();
         objgamloadsession.AV14CacheRepository = aP0_CacheRepository;
         objgamloadsession.AV8Session = new SdtSessionSDT(context) ;
         objgamloadsession.AV17Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamloadsession.context.SetSubmitInitialConfig(context);
         objgamloadsession.initialize();
         Submit( executePrivateCatch,objgamloadsession);
         aP1_Session=this.AV8Session;
         aP2_Errors=this.AV17Errors;
      }

      void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamloadsession)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Tracing is on for any Enabletracing value above zero. It writes start, parameter and
         // end lines, plus the session and errors as JSON, through StatusMessage.
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMLoadSession ====== START  ---" );
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Trim( StringUtil.Str( AV14CacheRepository.gxTpr_Id, 9, 0)) );
         }
         // GXt_boolean1 carries the device flag through the out argument and is then copied back
         // to AV9isFromDevice.
         GXt_boolean1 = AV9isFromDevice;
         new gamaccessfromdevice(context ).execute( out  AV10OauthToken, out  AV18AppClientID, out  GXt_boolean1) ;
         AV9isFromDevice = GXt_boolean1;
         if ( AV9isFromDevice )
         {
            // On a device the OAuth token wins. If it is non-blank, the web session is never read,
            // so AV8Session stays the empty session from initialize and AV13User below is its
            // empty user.
            AV26Token = AV10OauthToken;
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV26Token)) )
            {
               new gamreadwebsessionsession(context ).execute( out  AV8Session) ;
               AV26Token = AV8Session.gxTpr_Token;
            }
         }
         else
         {
            new gamreadwebsessionsession(context ).execute( out  AV8Session) ;
            AV26Token = AV8Session.gxTpr_Token;
         }
         // Whichever branch supplied the token, it must be non-blank after trailing spaces are
         // trimmed.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV26Token)) )
         {
            // These flags and the lookup settings below are filled in before the call: mode 1, the
            // resolved token, no parent token, the current repository rather than a specific id,
            // and no user guid.
            AV24GAMGetSessionFromDBValid_SDT.gxTpr_Sessionstatus = false;
            AV24GAMGetSessionFromDBValid_SDT.gxTpr_Sessionexpired = true;
            AV24GAMGetSessionFromDBValid_SDT.gxTpr_Updatesession = false;
            AV24GAMGetSessionFromDBValid_SDT.gxTpr_Savewebsession = false;
            AV24GAMGetSessionFromDBValid_SDT.gxTpr_Uservalid = true;
            AV24GAMGetSessionFromDBValid_SDT.gxTpr_Loaduserroles = true;
            AV23GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode = 1;
            AV23GAMGetSessionFromDBForeach_SDT.gxTpr_Token = AV26Token;
            AV23GAMGetSessionFromDBForeach_SDT.gxTpr_Parenttoken = "";
            AV23GAMGetSessionFromDBForeach_SDT.gxTpr_Usecurrentrepository = true;
            AV23GAMGetSessionFromDBForeach_SDT.gxTpr_Usethisrepositoryid = 0;
            AV23GAMGetSessionFromDBForeach_SDT.gxTpr_Userguid = "";
            AV13User = AV8Session.gxTpr_User;
            // The user object is passed by reference and written back into the session afterwards,
            // so whatever user the call leaves in AV13User becomes the session's user. The call
            // also supplies the returned error collection.
            new gamgetsessionfromdbandcompletews(context ).execute(  AV14CacheRepository,  AV23GAMGetSessionFromDBForeach_SDT,  AV24GAMGetSessionFromDBValid_SDT, ref  AV13User, ref  AV8Session, out  AV25GAMGetSessionFromDBOutput_SDT, out  AV17Errors) ;
            AV8Session.gxTpr_User = AV13User;
         }
         else
         {
            // With no token at all, the stored web session and its cookie are removed before the
            // error is reported. AV8Session is returned as the device check or the web-session
            // read left it.
            new gamdeletewebsessionandcookie(context ).execute(  AV14CacheRepository,  false) ;
            AV16Error = new SdtErrorSDT(context);
            AV16Error.gxTpr_Code = 103;
            // The message text comes from the description lookup on the same code, so the code and
            // the message match.
            AV16Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV16Error.gxTpr_Code);
            AV17Errors.Add(AV16Error, 0);
         }
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Session:"+AV8Session.ToJSonString(false, true) );
            context.StatusMessage( "GAMTrace-&Errors.:"+AV17Errors.ToJSonString(false) );
            context.StatusMessage( "GAMTrace-==++-GAMLoadSession ====== END !!!" );
         }
         cleanup();
      }

      protected void CloseOpenCursors( )
      {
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

      public override void initialize( )
      {
         AV8Session = new SdtSessionSDT(context) ;
         AV17Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV10OauthToken = "" ;
         AV18AppClientID = "" ;
         AV26Token = "" ;
         AV24GAMGetSessionFromDBValid_SDT = new SdtGAMGetSessionFromDBValid_SDT(context);
         AV23GAMGetSessionFromDBForeach_SDT = new SdtGAMGetSessionFromDBForeach_SDT(context);
         AV13User = new SdtUserSDT(context);
         AV25GAMGetSessionFromDBOutput_SDT = new SdtGAMGetSessionFromDBOutput_SDT(context);
         AV16Error = new SdtErrorSDT(context);
      }

      private string AV10OauthToken ;
      private string AV18AppClientID ;
      private string AV26Token ;
      private bool AV9isFromDevice ;
      private bool GXt_boolean1 ;
      private SdtSessionSDT aP1_Session ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV17Errors ;
      private SdtCacheRepository AV14CacheRepository ;
      private SdtErrorSDT AV16Error ;
      private SdtGAMGetSessionFromDBForeach_SDT AV23GAMGetSessionFromDBForeach_SDT ;
      private SdtGAMGetSessionFromDBOutput_SDT AV25GAMGetSessionFromDBOutput_SDT ;
      private SdtGAMGetSessionFromDBValid_SDT AV24GAMGetSessionFromDBValid_SDT ;
      private SdtSessionSDT AV8Session ;
      private SdtUserSDT AV13User ;
   }

}
