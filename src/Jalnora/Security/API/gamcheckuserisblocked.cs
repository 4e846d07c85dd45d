/*
 * Decides whether a user flagged as blocked can be unblocked because enough time has passed since
 * the block. The flag comes in and goes out by ref; when it is false, nothing is checked and no
 * error is produced. When it is true, an unset last-block date (DateTime.MinValue) gives error 10.
 * Otherwise the user is unblocked only if the repository's Gamunblockusertimeout is above zero and
 * the block date plus 60 times that value is earlier than now. If not, error 10 is added and the
 * flag stays true.
 */
using System;
namespace Jalnora.Security.API
{
   using System.Threading;
   using GeneXus.Utils;
   using GeneXus.Resources;
   using GeneXus.Application;
   using GeneXus.Cryptography;
   using GeneXus.Data.NTier;
   using GeneXus.Procedure;
   using GeneXus.Mail;
   using GeneXus.Metadata;
   using GeneXus.Utils;
   using System.Xml.Serialization;
   public class gamcheckuserisblocked : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: IsMain is true, so cleanup closes this context's connections; the
      /// constructor below shares the caller's context instead.
      /// </summary>
      public gamcheckuserisblocked( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamcheckuserisblocked( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// UserIsBlk is by ref: the caller's flag is read and returned, and it is cleared only when
      /// the unblock timeout has run out.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           DateTime aP1_UserBlkLastDate ,
                           ref bool aP2_UserIsBlk ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV12CacheRepository = aP0_CacheRepository;
         this.AV8UserBlkLastDate = aP1_UserBlkLastDate;
         this.AV9UserIsBlk = aP2_UserIsBlk;
         this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP2_UserIsBlk=this.AV9UserIsBlk;
         aP3_Errors=this.AV11Errors;
      }

      /// <summary>
      /// Does the same run as execute and returns the error collection directly.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       DateTime aP1_UserBlkLastDate ,
                                                       ref bool aP2_UserIsBlk )
      {
         this.AV12CacheRepository = aP0_CacheRepository;
         this.AV8UserBlkLastDate = aP1_UserBlkLastDate;
         this.AV9UserIsBlk = aP2_UserIsBlk;
         this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP2_UserIsBlk=this.AV9UserIsBlk;
         aP3_Errors=this.AV11Errors;
         return AV11Errors ;
      }

      /// <summary>
      /// Runs the check on a thread pool thread through a fresh, already initialized instance and
      /// returns at once.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 DateTime aP1_UserBlkLastDate ,
                                 ref bool aP2_UserIsBlk ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         gamcheckuserisblocked objgamcheckuserisblocked;
         objgamcheckuserisblocked = new gamcheckuserisblocked();
         objgamcheckuserisblocked.AV12CacheRepository = aP0_CacheRepository;
         objgamcheckuserisblocked.AV8UserBlkLastDate = aP1_UserBlkLastDate;
         objgamcheckuserisblocked.AV9UserIsBlk = aP2_UserIsBlk;
         objgamcheckuserisblocked.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         objgamcheckuserisblocked.context.SetSubmitInitialConfig(context);
         objgamcheckuserisblocked.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objgamcheckuserisblocked);
         aP2_UserIsBlk=this.AV9UserIsBlk;
         aP3_Errors=this.AV11Errors;
      }

      /// <summary>
      /// Worker body: it logs any exception to the event log, then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamcheckuserisblocked)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         if ( AV9UserIsBlk )
         {
            // An unset block date cannot be measured against the timeout, so the user stays
            // blocked with error 10.
            if ( ( DateTime.MinValue == AV8UserBlkLastDate ) || ( DateTime.MinValue == AV8UserBlkLastDate ) )
            {
               AV10Error = new SdtErrorSDT(context);
               AV10Error.gxTpr_Code = 10;
               AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
               AV11Errors.Add(AV10Error, 0);
            }
            else
            {
               // Example: blocked at 10:00 with a timeout of 15 gives TAdd 900, so 10:15. At 10:20
               // the flag is cleared; at 10:10, or at exactly 10:15 because the test is strict,
               // error 10 is added. A timeout of 0 or less never unblocks.
               if ( ( AV12CacheRepository.gxTpr_Gamunblockusertimeout > 0 ) && DateTimeUtil.TAdd( AV8UserBlkLastDate, 60*AV12CacheRepository.gxTpr_Gamunblockusertimeout) < DateTimeUtil.Now( context) )
               {
                  AV9UserIsBlk = false;
               }
               else
               {
                  AV10Error = new SdtErrorSDT(context);
                  AV10Error.gxTpr_Code = 10;
                  AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
                  AV11Errors.Add(AV10Error, 0);
               }
            }
         }
         // cleanup runs whether or not the user was unblocked.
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

      /// <summary>
      /// Only the reusable error object is prepared here; the errors collection is created by the
      /// entry points.
      /// </summary>
      public override void initialize( )
      {
         /* GeneXus formulas. */
         AV10Error = new SdtErrorSDT(context);
         context.Gx_err = 0;
      }

      private DateTime AV8UserBlkLastDate ;
      private bool AV9UserIsBlk ;
      private bool aP2_UserIsBlk ;
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV11Errors ;
      private SdtErrorSDT AV10Error ;
      private SdtCacheRepository AV12CacheRepository ;
   }

}
