/*
 * Decides whether a user marked as blocked stays blocked, using the repository's unblock timeout
 * and the time of the last block. The caller passes the blocked flag by reference, and
 * executePrivate may clear it; while the user stays blocked it adds one error with code 10.
 * execute, executeUdp and executeSubmit each set the fields, call initialize and then run
 * executePrivate, which ends with cleanup. A user passed in as not blocked comes back unchanged,
 * with an empty error list.
 */
using GeneXus.Core.genexus.common;
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamcheckuserisblocked : GXProcedure
	{
		/// <summary>
		/// Standalone use: this creates and owns its own context, so IsMain is true and cleanup
		/// later closes that context's connections.
		/// </summary>
		public gamcheckuserisblocked( )
		{
			context = new GxContext( ) ;
            DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested use inside a caller's context: IsMain is false, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gamcheckuserisblocked( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           DateTime aP1_UserBlkLastDate ,
                           ref bool aP2_UserIsBlk ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV12CacheRepository = aP0_CacheRepository;
			this.AV8UserBlkLastDate = aP1_UserBlkLastDate;
			this.AV9UserIsBlk = aP2_UserIsBlk;
			this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize replaces the error collection set just above with a new empty one, so
			// every call starts with no errors.
			initialize();
			executePrivate();
			aP2_UserIsBlk=this.AV9UserIsBlk;
			aP3_Errors=this.AV11Errors;
		}

		/// <summary>
		/// Returns the error list, while the blocked flag still comes back through the ref
		/// argument.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       DateTime aP1_UserBlkLastDate ,
                                                       ref bool aP2_UserIsBlk )
		{
			execute(aP0_CacheRepository, aP1_UserBlkLastDate, ref aP2_UserIsBlk, out aP3_Errors);
			return AV11Errors ;
		}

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
			objgamcheckuserisblocked.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamcheckuserisblocked.context.SetSubmitInitialConfig(context);
			objgamcheckuserisblocked.initialize();
			Submit( executePrivateCatch,objgamcheckuserisblocked);
			aP2_UserIsBlk=this.AV9UserIsBlk;
			aP3_Errors=this.AV11Errors;
		}

		/// <summary>
		/// Writes any exception from the submitted run to the event log and then rethrows it, so
		/// the failure still reaches the caller.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamcheckuserisblocked)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			if ( AV9UserIsBlk )
			{
				// A last-block date equal to DateTime.MinValue, or to its date-only form, counts
				// as empty: with no time to measure from, the user stays blocked and gets error
				// 10.
				if ( DateTime.MinValue == AV8UserBlkLastDate || DateTimeUtil.ResetTime ( DateTime.MinValue ) == AV8UserBlkLastDate )
				{
					AV10Error = new SdtErrorSDT(context);
					AV10Error.gxTpr_Code = 10;
					AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV10Error.gxTpr_Code);
					AV11Errors.Add(AV10Error, 0);
				}
				else
				{
					// Unblocks only after a positive timeout has passed, which means the date plus
					// 60 × timeout seconds is earlier than now. Example: timeout 15 and a last
					// block at 10:00 give 10:15, so at 10:16 the flag is cleared. A timeout of 0
					// or less never unblocks.
					if ( ( AV12CacheRepository.gxTpr_Gamunblockusertimeout > 0 ) && ( DateTimeUtil.TAdd(AV8UserBlkLastDate, ( 60 * AV12CacheRepository.gxTpr_Gamunblockusertimeout)) < DateTimeUtil.Now( context)) )
					{
						AV9UserIsBlk = false;
					}
					else
					{
						// Still inside the timeout window, or no timeout is set: the flag stays
						// true and error 10 is reported.
						AV10Error = new SdtErrorSDT(context);
						AV10Error.gxTpr_Code = 10;
						AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV10Error.gxTpr_Code);
						AV11Errors.Add(AV10Error, 0);
					}
				}
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only when this procedure created its own context.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV10Error = new SdtErrorSDT(context);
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
