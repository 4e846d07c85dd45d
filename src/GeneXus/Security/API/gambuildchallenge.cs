/*
 * Builds a challenge string for a cache connection from three parts: the trimmed repository and
 * connection name, a timestamp to the second taken from the supplied time, and two cryptographic
 * random numbers. execute and executeUdp store the inputs, run initialize, then run executePrivate
 * on the calling thread. executeSubmit does the same on a fresh instance queued to the thread
 * pool. executePrivate ends by calling cleanup, which closes connections only when the instance
 * created its own context.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Security.Cryptography;
using System.Threading;

namespace GeneXus.Security.API
{
	public class gambuildchallenge : GXProcedure
	{
		public gambuildchallenge()
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Reuses the caller's context, so IsMain is false and cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gambuildchallenge(IGxContext context)
		{
			this.context = context;
			IsMain = false;
		}

		public void release()
		{
		}

		public void execute(SdtCacheConnectionCli aP0_GAMConnectionCli, DateTime aP1_Now, out string aP2_Challenge)
		{
			this.AV13GAMConnectionCli = aP0_GAMConnectionCli;
			this.AV12Now = aP1_Now;
			this.AV14Challenge = "" ;
			initialize();
			executePrivate();
			aP2_Challenge=this.AV14Challenge;
		}

		public string executeUdp(SdtCacheConnectionCli aP0_GAMConnectionCli, DateTime aP1_Now)
		{
			this.AV13GAMConnectionCli = aP0_GAMConnectionCli;
			this.AV12Now = aP1_Now;
			this.AV14Challenge = "" ;
			initialize();
			executePrivate();
			aP2_Challenge=this.AV14Challenge;
			return AV14Challenge ;
		}

		public void executeSubmit(SdtCacheConnectionCli aP0_GAMConnectionCli, DateTime aP1_Now, out string aP2_Challenge)
		{
			gambuildchallenge objgambuildchallenge;
			objgambuildchallenge = new gambuildchallenge();
			objgambuildchallenge.AV13GAMConnectionCli = aP0_GAMConnectionCli;
			objgambuildchallenge.AV12Now = aP1_Now;
			objgambuildchallenge.AV14Challenge = "" ;
			objgambuildchallenge.context.SetSubmitInitialConfig(context);
			objgambuildchallenge.initialize();
			// The new instance runs on a pool thread, and any exception there is written to the
			// event log and rethrown by executePrivateCatch.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),(object)objgambuildchallenge);
			aP2_Challenge=this.AV14Challenge;
		}

		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((gambuildchallenge)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", e);
				throw;
			}
		}

		void executePrivate()
		{
			this.AV8NumRandom = SecureRandom( );
			// SecureRandom returns a value in [0, 1), so scaling by 10^10 and truncating gives 0
			// to 9999999999; for example, 0.25 becomes 2500000000.
			this.AV10Random1 = (long)(AV8NumRandom*10000000000);
			this.AV8NumRandom = SecureRandom( );
			this.AV9Random2 = (long)(AV8NumRandom*10000000000);
			// The year is not padded, but month through second are left-padded to two digits, so
			// month 3 and second 7 become 03 and 07. The two random numbers are appended with no
			// padding or separator, so the total length of the challenge varies.
			AV14Challenge = StringUtil.Trim( AV13GAMConnectionCli.gxTpr_Repository) + ";" + StringUtil.Trim( AV13GAMConnectionCli.gxTpr_Name) + ";" + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( AV12Now)), 10, 0)) + StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( AV12Now)), 10, 0)), 2, "0") + StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( AV12Now)), 10, 0)), 2, "0") + StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( AV12Now)), 10, 0)), 2, "0") + StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( AV12Now)), 10, 0)), 2, "0") + StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( AV12Now)), 10, 0)), 2, "0") + StringUtil.Trim( StringUtil.Str( (decimal)(AV10Random1), 12, 0)) + StringUtil.Trim( StringUtil.Str( (decimal)(AV9Random2), 12, 0)) ;
			cleanup();
		}

		private static decimal SecureRandom( )
		{
			byte[] bytes = new byte[8];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
			{
				rng.GetBytes(bytes);
			}
			// Shifting the 64 random bits right by 11 keeps 53 bits, and dividing by 2^53 maps
			// them evenly onto [0, 1) at double precision before the decimal conversion.
			return (decimal)((BitConverter.ToUInt64(bytes, 0) >> 11) / 9007199254740992.0);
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

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		private long AV10Random1 ;
		private long AV9Random2 ;
		private decimal AV8NumRandom ;
		private string AV14Challenge ;
		private DateTime AV12Now ;
		private string aP2_Challenge ;
		private SdtCacheConnectionCli AV13GAMConnectionCli ;
	}

}
