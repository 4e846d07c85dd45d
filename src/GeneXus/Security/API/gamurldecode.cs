/*
 * URL-decodes one string with GXUtil.UrlDecode and returns the result through the out parameter or
 * through executeUdp.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using GeneXus.Http;
using System.Web.Services.Protocols;

namespace GeneXus.Security.API
{
	public class gamurldecode : GXProcedure
	{
		public gamurldecode( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamurldecode( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_ValueURL ,
							 out string aP1_DecodeURL )
		{
			// The input is stored before initialize, which resets only the output, so the value to
			// decode reaches executePrivate intact.
			this.AV8ValueURL = aP0_ValueURL;
			this.AV9DecodeURL = "" ;
			initialize();
			executePrivate();
			aP1_DecodeURL=this.AV9DecodeURL;
		}

		public String executeUdp( string aP0_ValueURL )
		{
			execute(aP0_ValueURL, out aP1_DecodeURL);
			return AV9DecodeURL ;
		}

		public void executeSubmit( string aP0_ValueURL ,
								   out string aP1_DecodeURL )
		{
			gamurldecode objgamurldecode;
			objgamurldecode = new gamurldecode();
			objgamurldecode.AV8ValueURL = aP0_ValueURL;
			objgamurldecode.AV9DecodeURL = "" ;
			objgamurldecode.context.SetSubmitInitialConfig(context);
			objgamurldecode.initialize();
			Submit( executePrivateCatch,objgamurldecode);
			aP1_DecodeURL=this.AV9DecodeURL;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamurldecode)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);;
				throw ;
			}
		}

		void executePrivate( )
		{
			// Decoding turns percent escapes back into characters, for example "a%2Fb" yields
			// "a/b".
			AV9DecodeURL = GXUtil.UrlDecode( AV8ValueURL);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only when this instance built its own context through the
			// parameterless constructor; a context passed in by a caller is left open for that
			// caller.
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
			AV9DecodeURL = "" ;
		}

		private string AV8ValueURL ;
		private string AV9DecodeURL ;
		private string aP1_DecodeURL ;
	}

}
