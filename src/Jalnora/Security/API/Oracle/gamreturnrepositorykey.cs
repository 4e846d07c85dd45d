/*
 * Derives a 32-character key from four input strings by interleaving fixed 8-character slices of
 * the second and fourth with the trimmed first and third. The public entry points copy the inputs
 * into fields, call initialize, and then run executePrivate, which builds the key and calls
 * cleanup. execute and executeUdp return the key, and executeSubmit runs the same work on a thread
 * pool thread.
 */
using System;
using GeneXus.Utils;
namespace Jalnora.Security.API.Oracle
{
	public class gamreturnrepositorykey : GeneXus.Procedure.GXProcedure
	{
		/// <summary>
		/// Key1 to Key4 hold the caller's inputs; AV8Key holds the result.
		/// </summary>
		private string AV9Key1 ;
		private string AV10Key2 ;
		private string AV11Key3 ;
		private string AV12Key4 ;
		private string AV8Key ;
		private string AV13Key5 ;
		private string AV14Key6 ;
		private string AV15Key7 ;
		private string aP4_Key ;
		/// <summary>
		/// Standalone constructor: owns a new context, so cleanup closes its connections.
		/// </summary>
		public gamreturnrepositorykey( )
		{
			context = new GeneXus.Application.GxContext( );
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested constructor: uses the caller's context and leaves its connections open at
		/// cleanup.
		/// </summary>
		public gamreturnrepositorykey( GeneXus.Application.IGxContext context )
		{
			this.context = context;
			IsMain = false ;
		}

		public void release( )
		{
		}

		public void execute( string aP0_Key1 ,
		                     string aP1_Key2 ,
		                     string aP2_Key3 ,
		                     string aP3_Key4 ,
		                     out string aP4_Key )
		{
			this.AV9Key1 = aP0_Key1;
			this.AV10Key2 = aP1_Key2;
			this.AV11Key3 = aP2_Key3;
			this.AV12Key4 = aP3_Key4;
			this.AV8Key = "" ;
			initialize();
			executePrivate();
			aP4_Key=this.AV8Key;
		}

		/// <summary>
		/// Same as execute, but returns the key directly.
		/// </summary>
		public string executeUdp( string aP0_Key1 ,
		                          string aP1_Key2 ,
		                          string aP2_Key3 ,
		                          string aP3_Key4 )
		{
			this.AV9Key1 = aP0_Key1;
			this.AV10Key2 = aP1_Key2;
			this.AV11Key3 = aP2_Key3;
			this.AV12Key4 = aP3_Key4;
			this.AV8Key = "" ;
			initialize();
			executePrivate();
			aP4_Key=this.AV8Key;
			return AV8Key ;
		}

		public void executeSubmit( string aP0_Key1 ,
		                           string aP1_Key2 ,
		                           string aP2_Key3 ,
		                           string aP3_Key4 ,
		                           out string aP4_Key )
		{
			gamreturnrepositorykey objgamreturnrepositorykey;
			objgamreturnrepositorykey = new gamreturnrepositorykey();
			objgamreturnrepositorykey.AV9Key1 = aP0_Key1;
			objgamreturnrepositorykey.AV10Key2 = aP1_Key2;
			objgamreturnrepositorykey.AV11Key3 = aP2_Key3;
			objgamreturnrepositorykey.AV12Key4 = aP3_Key4;
			objgamreturnrepositorykey.AV8Key = "" ;
			objgamreturnrepositorykey.context.SetSubmitInitialConfig(context);
			objgamreturnrepositorykey.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(executePrivateCatch), objgamreturnrepositorykey);aP4_Key=this.AV8Key;
		}

		/// <summary>
		/// Logs any exception from the background run, then rethrows it.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamreturnrepositorykey)stateInfo).executePrivate();
			}
			catch ( Exception e)
			{
				GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			AV13Key5 = "KEY5_PLACEHOLDER_000000000000000";
			AV14Key6 = "KEY6_PLACEHOLDER_000000000000000";
			AV15Key7 = StringUtil.Substring( AV13Key5, 1, 8) + StringUtil.Trim( AV9Key1) + StringUtil.Substring( AV14Key6, 9, 8) + StringUtil.Trim( AV11Key3) + StringUtil.Substring( AV13Key5, 17, 8) + StringUtil.Substring( AV14Key6, 25, 8);
			// StringUtil.Substring takes a 1-based start. The slices are therefore characters 1-8
			// and 17-24 of Key2 and characters 9-16 and 25-32 of Key4. Trimmed Key1 follows the
			// first slice and trimmed Key3 follows the second.
			AV8Key = StringUtil.Substring( AV10Key2, 1, 8) + StringUtil.Trim( AV9Key1) + StringUtil.Substring( AV12Key4, 9, 8) + StringUtil.Trim( AV11Key3) + StringUtil.Substring( AV10Key2, 17, 8) + StringUtil.Substring( AV12Key4, 25, 8);
			// Keeps the first 32 characters. If Key1 and Key3 trim to empty and Key2 and Key4 are
			// each at least 32 long, the slices total exactly 32. If Key1 has 4 characters, the
			// joined value is 36 long and the last 4 characters, from Key4's final slice, are
			// dropped.
			AV8Key = StringUtil.Substring( AV8Key, 1, 32);
			AV15Key7 = StringUtil.Substring( AV8Key, 1, 8) + StringUtil.Trim( AV9Key1) + StringUtil.Substring( AV15Key7, 9, 8) + StringUtil.Trim( AV11Key3) + StringUtil.Substring( AV8Key, 17, 8) + StringUtil.Substring( AV15Key7, 25, 8);
			AV15Key7 = StringUtil.Substring( AV15Key7, 1, 32);
			this.cleanup();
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
		/// Resets the working strings and the error code before each run.
		/// </summary>
		public override void initialize( )
		{
			AV13Key5 = "";
			AV14Key6 = "";
			AV15Key7 = "";
			context.Gx_err = 0;
		}

	}

}
