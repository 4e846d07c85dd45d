/*
 * Finds which of an application's client callback URLs a session URL belongs to. The application's
 * callback setting is split on semicolons, and each trimmed entry is compared case-insensitively
 * with the same-length prefix of the session URL. The first match is returned untrimmed, and no
 * match yields an empty string. When the cache repository enables tracing, the inputs and the
 * result are written as status messages.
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
using System.Linq;

namespace GeneXus.Security.API
{
	public class gamremotlogoutdetectappcallbackurl : GXProcedure
	{
		public gamremotlogoutdetectappcallbackurl( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamremotlogoutdetectappcallbackurl( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 SdtApplicationSDT aP1_Application ,
							 string aP2_SesURL ,
							 out string aP3_AppCliCallbackURL )
		{
			// The inputs are stored before initialize, which resets only the result and working
			// fields, so they survive into executePrivate.
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV19Application = aP1_Application;
			this.AV15SesURL = aP2_SesURL;
			this.AV9AppCliCallbackURL = "" ;
			initialize();
			executePrivate();
			aP3_AppCliCallbackURL=this.AV9AppCliCallbackURL;
		}

		public String executeUdp( SdtCacheRepository aP0_CacheRepository ,
								  SdtApplicationSDT aP1_Application ,
								  string aP2_SesURL )
		{
			execute(aP0_CacheRepository, aP1_Application, aP2_SesURL, out aP3_AppCliCallbackURL);
			return AV9AppCliCallbackURL ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   SdtApplicationSDT aP1_Application ,
								   string aP2_SesURL ,
								   out string aP3_AppCliCallbackURL )
		{
			gamremotlogoutdetectappcallbackurl objgamremotlogoutdetectappcallbackurl;
			objgamremotlogoutdetectappcallbackurl = new gamremotlogoutdetectappcallbackurl();
			objgamremotlogoutdetectappcallbackurl.AV10CacheRepository = aP0_CacheRepository;
			objgamremotlogoutdetectappcallbackurl.AV19Application = aP1_Application;
			objgamremotlogoutdetectappcallbackurl.AV15SesURL = aP2_SesURL;
			objgamremotlogoutdetectappcallbackurl.AV9AppCliCallbackURL = "" ;
			objgamremotlogoutdetectappcallbackurl.context.SetSubmitInitialConfig(context);
			objgamremotlogoutdetectappcallbackurl.initialize();
			Submit( executePrivateCatch,objgamremotlogoutdetectappcallbackurl);
			aP3_AppCliCallbackURL=this.AV9AppCliCallbackURL;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamremotlogoutdetectappcallbackurl)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);;
				throw ;
			}
		}

		void executePrivate( )
		{
			// The cache repository is read here and at the end only for its Enabletracing value,
			// which switches the status-message trace on and off.
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMRemotLogoutDetectAppURL ====== START ---") ;
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV10CacheRepository.gxTpr_Id), 9, 0)) ;
				context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.Trim( AV19Application.gxTpr_Clientcallbackurl)) ;
				context.StatusMessage( "GAMTrace-Parm3:"+StringUtil.Trim( AV15SesURL)) ;
			}
			// The session URL is lower-cased once here; each callback entry is lower-cased at
			// comparison time, so the match ignores case on both sides.
			AV14SessionURL = StringUtil.Lower( AV15SesURL);
			AV17aCallbackURL = GxRegex.Split(AV19Application.gxTpr_Clientcallbackurl, ";");
			if ( AV17aCallbackURL.Count > 0 )
			{
				AV20i = 1;
				while ( AV20i <= AV17aCallbackURL.Count )
				{
					AV18AppCallbackURL = StringUtil.Trim( ((string)AV17aCallbackURL.Item(AV20i)));
					AV12len = (short)(StringUtil.Len( AV18AppCallbackURL));
					if ( StringUtil.StrCmp(StringUtil.Lower( AV18AppCallbackURL), StringUtil.Substring( AV14SessionURL, 1, (int)(AV12len))) == 0 )
					{
						// The returned value is the original entry from the collection rather than
						// the trimmed copy, so any blanks around it are returned as configured.
						AV9AppCliCallbackURL = ((string)AV17aCallbackURL.Item(AV20i));
						if (true) break;
					}
					// The loop stops after the first match or after the last entry, so when
					// several entries match, the earliest one in the setting wins.
					AV20i = (short)(AV20i+1);
				}
			}
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&AppCliCallbackURL:"+AV9AppCliCallbackURL) ;
				context.StatusMessage( "GAMTrace-==-GAMRemotLogoutDetectAppURL ====== END !!!") ;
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
			AV9AppCliCallbackURL = "" ;
			AV14SessionURL = "" ;
			AV17aCallbackURL = new GxSimpleCollection<string>();
			AV18AppCallbackURL = "" ;
		}

		private short AV20i ;
		private short AV12len ;
		private string AV15SesURL ;
		private string AV9AppCliCallbackURL ;
		private string AV14SessionURL ;
		private string AV18AppCallbackURL ;
		private string aP3_AppCliCallbackURL ;
		private GeneXus.Utils.GxSimpleCollection<string> AV17aCallbackURL ;
		private SdtApplicationSDT AV19Application ;
		private SdtCacheRepository AV10CacheRepository ;
	}

}
