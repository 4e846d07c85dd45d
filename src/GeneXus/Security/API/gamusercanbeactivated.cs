/*
 * Decides whether a user may still be activated, based on a cache repository's settings and the
 * date the user's record started. If the activation method is "U" and the automatic-activation
 * timeout is positive, the timeout is added in hours to the start date. Once the current time is
 * past that deadline, the result is false. All other cases, including method "D" and a timeout of
 * zero or less, return true. The entry points follow the usual pattern: the inputs are stored in
 * fields, initialize runs, then executePrivate runs.
 */
using CSSystemFunctions;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System;
using System.Resources;
using DateTimeUtil = GeneXus.Utils.DateTimeUtil;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Jalnora.Security;
using GeneXus.Configuration;
using GeneXus.Core.Cryptography;
using GeneXus.Encryption;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Programs.prirorio;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Programs;
using GeneXus.Programs.prirorio_settings;
using GeneXus.Procedure;
using GeneXus.XML;
namespace GeneXus.Security.API
{
   public class gamusercanbeactivated : GXProcedure
   {
      /// <summary>
      /// Standalone constructor with its own context; IsMain true lets cleanup close the
      /// connections.
      /// </summary>
      public gamusercanbeactivated( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Constructor that shares a caller's context; its connections stay open after cleanup.
      /// </summary>
      public gamusercanbeactivated( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Copies the inputs into fields and starts the result at false; executePrivate then decides
      /// the final value.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           DateTime aP1_UserInitDate ,
                           out bool aP2_isUserOK )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9UserInitDate = aP1_UserInitDate;
         this.AV11isUserOK = false ;
         initialize();
         executePrivate();
         aP2_isUserOK=this.AV11isUserOK;
      }

      /// <summary>
      /// Returns the activation verdict directly instead of through an out parameter.
      /// </summary>
      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              DateTime aP1_UserInitDate )
      {
         execute(aP0_CacheRepository, aP1_UserInitDate, out aP2_isUserOK);
         return AV11isUserOK ;
      }

      /// <summary>
      /// Runs the check on a new instance through Submit, using the caller's submit configuration.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 DateTime aP1_UserInitDate ,
                                 out bool aP2_isUserOK )
      {
         gamusercanbeactivated objgamusercanbeactivated;
         objgamusercanbeactivated = new gamusercanbeactivated();
         objgamusercanbeactivated.AV8CacheRepository = aP0_CacheRepository;
         objgamusercanbeactivated.AV9UserInitDate = aP1_UserInitDate;
         objgamusercanbeactivated.AV11isUserOK = false ;
         objgamusercanbeactivated.context.SetSubmitInitialConfig(context);
         objgamusercanbeactivated.initialize();
         Submit( executePrivateCatch,objgamusercanbeactivated);
         aP2_isUserOK=this.AV11isUserOK;
      }

      /// <summary>
      /// Logs the exception from the submitted run and rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamusercanbeactivated)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk",e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Defaults to true; only the expired "U" path below changes it.
         AV11isUserOK = true;
         if ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Useractivationmethod, "U") == 0 )
         {
            // A timeout of zero or less disables expiry, so the user stays OK.
            if ( AV8CacheRepository.gxTpr_Userautomaticactivationtimeout > 0 )
            {
               AV10Now = DateTimeUtil.Now( context);
               // Multiplies the timeout by 3600 to turn hours into seconds, and the deadline
               // replaces the stored start date. Example: a start of day 1 at 10:00 with timeout
               // 24 adds 86400, giving a deadline of day 2 at 10:00.
               AV9UserInitDate = DateTimeUtil.TAdd( AV9UserInitDate, (int)(3600*AV8CacheRepository.gxTpr_Userautomaticactivationtimeout));
               // The comparison is inclusive: a current time exactly at the deadline still counts
               // as OK, and any later time sets false.
               if ( AV10Now <= AV9UserInitDate )
               {
               }
               else
               {
                  AV11isUserOK = false;
               }
            }
         }
         else
         {
            // Method "D" has an empty branch, so the result stays true.
            if ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Useractivationmethod, "D") == 0 )
            {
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
         // Reset only; the current time is read just before it is compared.
         AV10Now = (DateTime)(DateTime.MinValue);
      }

      /// <summary>
      /// Holds the caller's start date until executePrivate replaces it with the computed deadline.
      /// </summary>
      private DateTime AV9UserInitDate ;
      private DateTime AV10Now ;
      private bool AV11isUserOK ;
      private bool aP2_isUserOK ;
      private SdtCacheRepository AV8CacheRepository ;
   }

}
