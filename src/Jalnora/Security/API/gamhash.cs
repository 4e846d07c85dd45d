/*
 * Hashes a string according to an encryption code: when the code is "sh5", it computes an SHA512
 * hash through SdtCryptographicHash and removes carriage returns and line feeds from the output.
 * For any other code, the result stays the empty string set before the run. execute and executeUdp
 * store the inputs, clear the result and call initialize before executePrivate, because initialize
 * creates the hash object.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;

namespace Jalnora.Security.API
{
	public class gamhash : GeneXus.Procedure.GXProcedure
	{
		public gamhash( )
		{
			context = new GeneXus.Application.GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamhash( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The result is reset to "" first, so any code other than "sh5" returns an empty string.
		/// </summary>
		public void execute( string aP0_GAMUserPwdEncription ,
							 string aP1_String ,
							 out string aP2_StringHash )
		{
			this.AV12GAMUserPwdEncription = aP0_GAMUserPwdEncription;
			this.AV8String = aP1_String;
			this.AV9StringHash = "" ;
			initialize();
			executePrivate();
			aP2_StringHash=this.AV9StringHash;
		}

		public string executeUdp( string aP0_GAMUserPwdEncription ,
								  string aP1_String )
		{
			this.AV12GAMUserPwdEncription = aP0_GAMUserPwdEncription;
			this.AV8String = aP1_String;
			this.AV9StringHash = "" ;
			initialize();
			executePrivate();
			aP2_StringHash=this.AV9StringHash;
			return AV9StringHash ;
		}

		public void executeSubmit( string aP0_GAMUserPwdEncription ,
								   string aP1_String ,
								   out string aP2_StringHash )
		{
			gamhash objgamhash;
			objgamhash = new gamhash();
			objgamhash.AV12GAMUserPwdEncription = aP0_GAMUserPwdEncription;
			objgamhash.AV8String = aP1_String;
			objgamhash.AV9StringHash = "" ;
			objgamhash.context.SetSubmitInitialConfig(context);
			objgamhash.initialize();
			// Runs the hashing on a separate instance on a thread pool thread, with any exception
			// logged and rethrown by executePrivateCatch.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamhash);
			aP2_StringHash=this.AV9StringHash;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamhash)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			if ( StringUtil.StrCmp(AV12GAMUserPwdEncription, "sh5") == 0 )
			{
				// The algorithm name is passed through GetMessage with an empty second argument,
				// and the object returned by create does the hashing.
				AV11HashAlg = AV11HashAlg.create( context.GetMessage( "SHA512", ""));
				AV9StringHash = AV11HashAlg.computehash(AV8String);
				// Removing CR and then LF keeps the hash on one line if the encoded output
				// contains line breaks.
				AV9StringHash = StringUtil.StringReplace( AV9StringHash, StringUtil.Chr( 13), "");
				AV9StringHash = StringUtil.StringReplace( AV9StringHash, StringUtil.Chr( 10), "");
			}
			else if ( StringUtil.StrCmp(AV12GAMUserPwdEncription, "rs2") == 0 )
			{
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if (IsMain)
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			// The hash object must exist before executePrivate calls create on it.
			AV11HashAlg = new Jalnora.Security.API.SdtCryptographicHash(context);
			context.Gx_err = 0;
		}

		private string AV12GAMUserPwdEncription ;
		private string AV8String ;
		private string AV9StringHash ;
		private string aP2_StringHash ;
		private SdtCryptographicHash AV11HashAlg ;
	}

}
