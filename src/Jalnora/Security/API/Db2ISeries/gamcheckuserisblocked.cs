/*
 * Decides whether a user flagged as blocked should stay blocked. The caller passes the cache
 * repository with its unblock timeout, the date of the last block and the current blocked flag.
 * executePrivate either clears the flag once the timeout has passed or adds an error with code 10
 * to the returned collection. When the flag comes in false, the call returns it unchanged with an
 * empty error list.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace Jalnora.Security.API.Db2ISeries
{
	public class gamcheckuserisblocked : GXProcedure
	{
		/// <summary>
		/// Builds its own context and sets IsMain, so cleanup closes that context's connections
		/// when the run ends.
		/// </summary>
		public gamcheckuserisblocked( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context; with IsMain false, cleanup leaves the caller's connections
		/// open.
		/// </summary>
		public gamcheckuserisblocked( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 DateTime aP1_UserBlkLastDate ,
							 ref bool aP2_UserIsBlk ,
							 out IGxCollection aP3_Errors )
		{
			this.AV12CacheRepository = aP0_CacheRepository;
			this.AV8UserBlkLastDate = aP1_UserBlkLastDate;
			this.AV9UserIsBlk = aP2_UserIsBlk;
			// A new error collection is made on every call, so errors never carry over from an
			// earlier run.
			this.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			initialize();
			executePrivate();
			aP2_UserIsBlk=this.AV9UserIsBlk;
			aP3_Errors=this.AV11Errors;
		}

		public IGxCollection executeUdp( SdtCacheRepository aP0_CacheRepository ,
										 DateTime aP1_UserBlkLastDate ,
										 ref bool aP2_UserIsBlk )
		{
			this.AV12CacheRepository = aP0_CacheRepository;
			this.AV8UserBlkLastDate = aP1_UserBlkLastDate;
			this.AV9UserIsBlk = aP2_UserIsBlk;
			this.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			initialize();
			executePrivate();
			aP2_UserIsBlk=this.AV9UserIsBlk;
			aP3_Errors=this.AV11Errors;
			return AV11Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   DateTime aP1_UserBlkLastDate ,
								   ref bool aP2_UserIsBlk ,
								   out IGxCollection aP3_Errors )
		{
			gamcheckuserisblocked objgamcheckuserisblocked;
			objgamcheckuserisblocked = new gamcheckuserisblocked();
			objgamcheckuserisblocked.AV12CacheRepository = aP0_CacheRepository;
			objgamcheckuserisblocked.AV8UserBlkLastDate = aP1_UserBlkLastDate;
			objgamcheckuserisblocked.AV9UserIsBlk = aP2_UserIsBlk;
			objgamcheckuserisblocked.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			objgamcheckuserisblocked.context.SetSubmitInitialConfig(context);
			objgamcheckuserisblocked.initialize();
			// The copy is passed as stateInfo, so executePrivateCatch on the pool thread updates
			// the copy's fields, not this instance's.
			ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new WaitCallback( executePrivateCatch )),objgamcheckuserisblocked);
			aP2_UserIsBlk=this.AV9UserIsBlk;
			aP3_Errors=this.AV11Errors;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamcheckuserisblocked)stateInfo).executePrivate();
			}
			catch ( Exception e)
			{
				// The exception is logged and then rethrown, so the pool thread still sees the
				// failure.
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Only a user who arrives blocked is examined; an unblocked user gets no error.
			if ( AV9UserIsBlk )
			{
				// A blocked user with no recorded block date cannot be timed out, so the block
				// stands and error 10 is reported.
				if ( DateTime.MinValue == AV8UserBlkLastDate || DateTime.MinValue == AV8UserBlkLastDate )
				{
					AV10Error = new SdtErrorSDT(context);
					AV10Error.gxTpr_Code = 10;
					AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
					AV11Errors.Add(AV10Error, 0);
				}
				else
				{
					// TAdd adds seconds, so the timeout counts in minutes. With a timeout of 15
					// and a block at 10:00, TAdd gets 900 and the user is freed once now is past
					// 10:15. A timeout of 0 or less never frees the user.
					if ( ( AV12CacheRepository.gxTpr_Gamunblockusertimeout > 0 ) && ( DateTimeUtil.TAdd( AV8UserBlkLastDate, 60*AV12CacheRepository.gxTpr_Gamunblockusertimeout) < DateTimeUtil.Now( context)) )
					{
						AV9UserIsBlk = false;
					}
					else
					{
						// Still inside the timeout window, or no timeout set: the block holds, and
						// error 10 gets its message looked up by code.
						AV10Error = new SdtErrorSDT(context);
						AV10Error.gxTpr_Code = 10;
						AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
						AV11Errors.Add(AV10Error, 0);
					}
				}
			}
			cleanup();
		}

		public override void cleanup()
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}

			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		#region Declarations

		public override void initialize( )
		{
			// Error-code state is reset before each run.
			AV10Error = new SdtErrorSDT(context);
			context.Gx_err = 0;
		}

		private DateTime AV8UserBlkLastDate ;
		private bool AV9UserIsBlk ;
		private bool aP2_UserIsBlk ;
		private IGxCollection aP3_Errors ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV11Errors ;
		private SdtErrorSDT AV10Error ;
		private SdtCacheRepository AV12CacheRepository ;

		#endregion
	}
}
