/*
 * Decides whether a user's one-time-password access is still locked, given how many times it has
 * been locked and when it was last locked. Each public entry point copies its arguments into
 * fields, runs executePrivate, and returns the lock flag and the error list through out parameters
 * or a return value. executePrivate starts from locked. It clears the flag when there is no lock
 * count or when the authentication type's automatic unlock time has passed, and otherwise records
 * error 420. When the cache repository has tracing enabled, the inputs and the result are written
 * as status messages.
 */
using GeneXus.Cache;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.ADO;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Security.Api;
using GeneXus.Security.Api.cryptography;
using GeneXus.Security.Api.JSONWebTokenConfiguration;
using GeneXus.Security.Api.OAuthConfiguration;
using GeneXus.Security.Api.SAML;
using System;
namespace GeneXus.Security.API
{
	public class gamcheckuserotpisblocked : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it creates its own context and loads the data stores, so IsMain
		/// is true and cleanup closes the connections.
		/// </summary>
		public gamcheckuserotpisblocked( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}
		/// <summary>
		/// Shares the caller's context, so IsMain stays false and cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gamcheckuserotpisblocked( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
		                     SdtCacheRepository_Authentication aP1_AuthenticationType ,
		                     DateTime aP2_UserOTPLastLockedDate ,
		                     short aP3_UserOTPNumberLocked ,
		                     out bool aP4_UserOTPIsLocked ,
		                     out GXBaseCollection<SdtErrorSDT> aP5_Errors )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV8AuthenticationType = aP1_AuthenticationType;
			this.AV13UserOTPLastLockedDate = aP2_UserOTPLastLockedDate;
			this.AV14UserOTPNumberLocked = aP3_UserOTPNumberLocked;
			this.AV12UserOTPIsLocked = false ;
			this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize runs after the inputs are stored and resets only the error collection and
			// the scratch error, so the inputs survive; any field added to initialize must not be
			// an input.
			initialize();
			executePrivate();
			aP4_UserOTPIsLocked=this.AV12UserOTPIsLocked;
			aP5_Errors=this.AV11Errors;
		}

		/// <summary>
		/// Returns the errors and passes the lock flag out; the errors out argument goes into a
		/// field.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
		                                                 SdtCacheRepository_Authentication aP1_AuthenticationType ,
		                                                 DateTime aP2_UserOTPLastLockedDate ,
		                                                 short aP3_UserOTPNumberLocked ,
		                                                 out bool aP4_UserOTPIsLocked )
		{
			execute(aP0_CacheRepository, aP1_AuthenticationType, aP2_UserOTPLastLockedDate, aP3_UserOTPNumberLocked, out aP4_UserOTPIsLocked, out aP5_Errors);
			return AV11Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
		                           SdtCacheRepository_Authentication aP1_AuthenticationType ,
		                           DateTime aP2_UserOTPLastLockedDate ,
		                           short aP3_UserOTPNumberLocked ,
		                           out bool aP4_UserOTPIsLocked ,
		                           out GXBaseCollection<SdtErrorSDT> aP5_Errors )
		{
			gamcheckuserotpisblocked objgamcheckuserotpisblocked;
			objgamcheckuserotpisblocked = new gamcheckuserotpisblocked();
			objgamcheckuserotpisblocked.AV9CacheRepository = aP0_CacheRepository;
			objgamcheckuserotpisblocked.AV8AuthenticationType = aP1_AuthenticationType;
			objgamcheckuserotpisblocked.AV13UserOTPLastLockedDate = aP2_UserOTPLastLockedDate;
			objgamcheckuserotpisblocked.AV14UserOTPNumberLocked = aP3_UserOTPNumberLocked;
			objgamcheckuserotpisblocked.AV12UserOTPIsLocked = false ;
			objgamcheckuserotpisblocked.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamcheckuserotpisblocked.context.SetSubmitInitialConfig(context);
			objgamcheckuserotpisblocked.initialize();
			// Submit runs executePrivateCatch on the separate instance built above, which holds
			// the copied inputs and a context configured from this one.
			Submit( executePrivateCatch,objgamcheckuserotpisblocked);
			aP4_UserOTPIsLocked=this.AV12UserOTPIsLocked;
			aP5_Errors=this.AV11Errors;
		}

		/// <summary>
		/// Writes any exception from the submitted run to the event log and rethrows it, so the
		/// failure still propagates.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamcheckuserotpisblocked)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMCheckUserOTPIsBlocked ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:" + StringUtil.Trim( StringUtil.Str( (decimal)(AV9CacheRepository.gxTpr_Id), 9, 0)));
				context.StatusMessage( "GAMTrace-Parm2:" + StringUtil.Trim( AV8AuthenticationType.gxTpr_Name));
				context.StatusMessage( "GAMTrace-Parm3:" + context.localUtil.TToC( AV13UserOTPLastLockedDate, 10, 5, (short)(StringUtil.StrCmp(context.GetLanguageProperty("time_fmt"), "12")==0 ? 1 : 0), 1, "/", ":", " "));
				context.StatusMessage( "GAMTrace-Parm4:" + StringUtil.Str( (decimal)(AV14UserOTPNumberLocked), 3, 0));
			}
			// Locked is the default, and only the two branches below clear it, so a count above
			// zero with no automatic unlock stays locked.
			AV12UserOTPIsLocked = true ;
			// A lock count of zero or less clears the flag with no error.
			if ( AV14UserOTPNumberLocked > 0 )
			{
				// An automatic unlock time of zero means the lock never expires by time, so error
				// 420 is recorded and the flag stays true.
				if ( AV8AuthenticationType.gxTpr_Otp.gxTpr_Automaticotpunlocktime == 0 )
				{
					AV10Error = new SdtErrorSDT(context);
					AV10Error.gxTpr_Code = 420;
					AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV10Error.gxTpr_Code);
					AV11Errors.Add(AV10Error, 0);
				}
				else
				{
					// The unlock time is multiplied by 60 and added to the last lock date with
					// TAdd, which adds seconds. With a setting of 5 and a lock at 10:00:00, the
					// limit is 10:05:00: at 10:06 the flag is cleared, and at 10:04 error 420 is
					// added. The comparison is strict, so exactly 10:05:00 still counts as locked.
					if ( DateTimeUtil.TAdd( AV13UserOTPLastLockedDate, 60*(AV8AuthenticationType.gxTpr_Otp.gxTpr_Automaticotpunlocktime)) < DateTimeUtil.Now( context) )
					{
						AV12UserOTPIsLocked = false ;
					}
					else
					{
						AV10Error = new SdtErrorSDT(context);
						AV10Error.gxTpr_Code = 420;
						AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV10Error.gxTpr_Code);
						AV11Errors.Add(AV10Error, 0);
					}
				}
			}
			else
			{
				AV12UserOTPIsLocked = false ;
			}
			// The closing trace runs after every branch, so it shows the final flag and the errors
			// as JSON.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&UserOTPIsLocked:" + StringUtil.BoolToStr( AV12UserOTPIsLocked));
				context.StatusMessage( "GAMTrace-&Errors:" + AV11Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-GAMCheckUserOTPIsBlocked ====== END !!!");
			}
			// cleanup closes connections only for a standalone instance and then calls ExitApp.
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

		/// <summary>
		/// Gives the error collection and the scratch error object fresh instances before each run.
		/// </summary>
		public override void initialize( )
		{
			AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			AV10Error = new SdtErrorSDT(context);
		}

		private short AV14UserOTPNumberLocked ;
		private DateTime AV13UserOTPLastLockedDate ;
		private bool AV12UserOTPIsLocked ;
		private bool aP4_UserOTPIsLocked ;
		private GXBaseCollection<SdtErrorSDT> aP5_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV11Errors ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtCacheRepository_Authentication AV8AuthenticationType ;
		private SdtErrorSDT AV10Error ;
	}

}
