/*
 * Produces a user key by handing the caller's cache repository to gamgeneratetoken and returning
 * the token string it yields. Callers run it inline through execute or executeUdp, or give a fresh
 * instance to Submit through executeSubmit. In each path the fields are reset by initialize before
 * executePrivate runs, and executePrivate ends in cleanup.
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
	public class gamgenerateuserkey : GXProcedure
	{
		public gamgenerateuserkey( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamgenerateuserkey( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Stores the repository first, then runs initialize, which resets only the key and
		/// temporaries, so the repository reaches executePrivate intact; the result is copied into
		/// the out parameter afterwards.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 out string aP1_Key )
		{
			this.AV17CacheRepository = aP0_CacheRepository;
			this.AV8Key = "" ;
			initialize();
			executePrivate();
			aP1_Key=this.AV8Key;
		}

		public String executeUdp( SdtCacheRepository aP0_CacheRepository )
		{
			execute(aP0_CacheRepository, out aP1_Key);
			return AV8Key ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   out string aP1_Key )
		{
			gamgenerateuserkey objgamgenerateuserkey;
			objgamgenerateuserkey = new gamgenerateuserkey();
			objgamgenerateuserkey.AV17CacheRepository = aP0_CacheRepository;
			objgamgenerateuserkey.AV8Key = "" ;
			objgamgenerateuserkey.context.SetSubmitInitialConfig(context);
			objgamgenerateuserkey.initialize();
			Submit( executePrivateCatch,objgamgenerateuserkey);
			aP1_Key=this.AV8Key;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgenerateuserkey)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);;
				throw ;
			}
		}

		void executePrivate( )
		{
			// The token call takes its date by ref and its key by out, so temporaries stand in for
			// the fields and are copied back afterwards; the date starts at DateTime.MinValue from
			// initialize, and 80 is passed through unchanged.
			GXt_char1 = AV8Key;
			GXt_dtime2 = AV18Now;
			new gamgeneratetoken(context ).execute( AV17CacheRepository, 80, ref  GXt_dtime2, out  GXt_char1) ;
			 AV18Now = GXt_dtime2;
			AV8Key = GXt_char1;
			cleanup();
		}

		public override void cleanup( )
		{
			// cleanup closes the context's connections only when this instance built its own
			// context through the parameterless constructor; a context passed in by a caller is
			// left open for that caller.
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
			AV8Key = "" ;
			GXt_char1 = "" ;
			AV18Now = (DateTime)(DateTime.MinValue) ;
			GXt_dtime2 = (DateTime)(DateTime.MinValue) ;
		}

		private string AV8Key ;
		private string GXt_char1 ;
		private DateTime AV18Now ;
		private DateTime GXt_dtime2 ;
		private string aP1_Key ;
		private SdtCacheRepository AV17CacheRepository ;
	}

}
