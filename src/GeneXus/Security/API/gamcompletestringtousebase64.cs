/*
 * Pads a string on the right with "=" characters until its trimmed length is a multiple of four,
 * which is the length Base64 text needs before it can be decoded. The value goes in and comes back
 * through the same ref parameter. executePrivate does the work and then calls cleanup, which
 * closes connections only when the procedure runs with its own main context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Metadata;
namespace GeneXus.Security.API
{
	public class gamcompletestringtousebase64 : GXProcedure
	{
		public gamcompletestringtousebase64( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamcompletestringtousebase64( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref string aP0_String )
		{
			this.AV11String = aP0_String;
			initialize();
			executePrivate();
			aP0_String=this.AV11String;
		}

		public string executeUdp( )
		{
			execute(ref aP0_String);
			return AV11String ;
		}

		public void executeSubmit( ref string aP0_String )
		{
			gamcompletestringtousebase64 objgamcompletestringtousebase64;
			objgamcompletestringtousebase64 = new gamcompletestringtousebase64();
			objgamcompletestringtousebase64.AV11String = aP0_String;
			objgamcompletestringtousebase64.context.SetSubmitInitialConfig(context);
			objgamcompletestringtousebase64.initialize();
			Submit( executePrivateCatch,objgamcompletestringtousebase64);
			aP0_String=this.AV11String;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamcompletestringtousebase64)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			AV8len = (short)(StringUtil.Len( StringUtil.Trim( AV11String)));
			// A remainder of zero means the length is already a multiple of four, so the string is
			// returned unchanged; this includes an empty string.
			AV9Mod = (short)(AV8len%4);
			if ( AV9Mod > 0 )
			{
				// Decimal division followed by an int cast truncates toward zero. For a trimmed
				// length of 10 the quotient is 2, so the new length (2+1)*4 is 12 and two "="
				// characters are added.
				AV12Cociente = (int)(AV8len/ (decimal)(4));
				AV10NewLen = (short)((AV12Cociente+1)*4);
				AV11String = StringUtil.PadR( AV11String, AV10NewLen, "=");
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
		}

		private short AV8len ;
		private short AV9Mod ;
		private short AV10NewLen ;
		private int AV12Cociente ;
		private string AV11String ;
		private string aP0_String ;
	}
}
