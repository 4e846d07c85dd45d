/*
 * Makes a single call to gamsavesessiontodb, passing the cache repository, the session by
 * reference, the remote flag, the shared data and a new one-time-password object, then hands back
 * the session that call leaves behind. Both constructors set DisconnectAtCleanup. The constructor
 * that takes a context stores a clone of the caller's context rather than the caller's own object,
 * so the save runs on a separate context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
    public class gamsavesessiontodbnewluw : GXProcedure
    {
        public override void initialize()
        {
            // A new empty one-time-password object for each run; it is only passed on to
            // gamsavesessiontodb and not read here afterwards.
            AV12OneTimePasswordSDT = new SdtOneTimePasswordSDT(context);
            /* GeneXus formulas. */
        }

        /// <summary>
        /// Standalone use: owns a new context, and IsMain true makes cleanup close its connections.
        /// </summary>
        public gamsavesessiontodbnewluw()
        {
            context = new GxContext();
            DataStoreUtil.LoadDataStores(context);
            DisconnectAtCleanup = true;
            context.SetDefaultTheme("Modern");
            IsMain = true;
        }

        /// <summary>
        /// IsMain is false, yet because the stored context is a clone the work is not done on the
        /// caller's context object.
        /// </summary>
        public gamsavesessiontodbnewluw(IGxContext context)
        {
            DisconnectAtCleanup = true;
            // The parameter is replaced by its clone before being stored, so this.context never
            // refers to the caller's context.
            context = context.UtlClone();
            this.context = context;
            IsMain = false;
        }

        /// <summary>
        /// Synchronous entry point; the session goes in and comes back by reference, so the caller
        /// sees whatever gamsavesessiontodb assigned.
        /// </summary>
        public void execute(SdtCacheRepository aP0_CacheRepository,
                           ref SdtSessionSDT aP1_Session,
                           bool aP2_isGAMRemote,
                           string aP3_SesSharedData)
        {
            this.AV8CacheRepository = aP0_CacheRepository;
            this.AV11Session = aP1_Session;
            this.AV9isGAMRemote = aP2_isGAMRemote;
            this.AV10SesSharedData = aP3_SesSharedData;
            initialize();
            executePrivate();
            aP1_Session = this.AV11Session;
        }

        public void executeSubmit(SdtCacheRepository aP0_CacheRepository,
                                 ref SdtSessionSDT aP1_Session,
                                 bool aP2_isGAMRemote,
                                 string aP3_SesSharedData)
        {
            gamsavesessiontodbnewluw objgamsavesessiontodbnewluw;
            objgamsavesessiontodbnewluw = new gamsavesessiontodbnewluw();
            objgamsavesessiontodbnewluw.AV8CacheRepository = aP0_CacheRepository;
            objgamsavesessiontodbnewluw.AV11Session = aP1_Session;
            objgamsavesessiontodbnewluw.AV9isGAMRemote = aP2_isGAMRemote;
            objgamsavesessiontodbnewluw.AV10SesSharedData = aP3_SesSharedData;
            objgamsavesessiontodbnewluw.context.SetSubmitInitialConfig(context);
            objgamsavesessiontodbnewluw.initialize();
            Submit(executePrivateCatch, objgamsavesessiontodbnewluw);
            // With Submit the copy runs on its own, and the session handed back is the copy's
            // field, which may not yet hold the copy's changes.
            aP1_Session = objgamsavesessiontodbnewluw.AV11Session;
        }

        /// <summary>
        /// Callback given to Submit: an exception is logged to the event log and then rethrown.
        /// </summary>
        private void executePrivateCatch(object stateInfo)
        {
            try
            {
                ((gamsavesessiontodbnewluw)stateInfo).executePrivate();
            }
            catch (Exception e)
            {
                GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
                throw;
            }
        }

        /// <summary>
        /// AV11Session is passed by ref so a session replaced inside gamsavesessiontodb becomes the
        /// one execute returns.
        /// </summary>
        void executePrivate()
        {
            new GeneXus.Security.API.gamsavesessiontodb(context).execute(this.AV8CacheRepository,
                                                                         ref AV11Session,
                                                                         AV9isGAMRemote,
                                                                         AV10SesSharedData,
                                                                         AV12OneTimePasswordSDT);
            cleanup();
        }

        /// <summary>
        /// Closes connections only for a standalone instance, then exits in either case.
        /// </summary>
        public override void cleanup()
        {
            CloseOpenCursors();
            if (IsMain)
            {
                context.CloseConnections();
            }
            ExitApp();
        }

        protected void CloseOpenCursors()
        {
        }

        private bool AV9isGAMRemote;
        private string AV10SesSharedData;
        private SdtSessionSDT aP1_Session;
        private SdtCacheRepository AV8CacheRepository;
        private SdtSessionSDT AV11Session;
        private SdtOneTimePasswordSDT AV12OneTimePasswordSDT;
    }

}
