/*
 * Turns an API key into the GUID of its user. The key is URL-decoded, decrypted with the cache
 * repository's key, and split on "!". The element at Item(1) becomes the user GUID when the split
 * yields more than one part. A blank key, or a key with no separator, leaves the GUID empty, which
 * adds error 609. The decrypted text is returned alongside the GUID and the error list.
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
	public class gamgetuserguidgivenapikey : GXProcedure
	{
		/// <summary>
		/// Owns a new context, so cleanup closes its connections.
		/// </summary>
		public gamgetuserguidgivenapikey( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}
		/// <summary>
		/// Uses the caller's context without owning it, so cleanup leaves its connections open.
		/// </summary>
		public gamgetuserguidgivenapikey( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
		                     string aP1_APIkey ,
		                     out string aP2_APIkeyDecrypt ,
		                     out string aP3_UserGUID ,
		                     out GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			this.AV13CacheRepository = aP0_CacheRepository;
			this.AV14APIkey = aP1_APIkey;
			this.AV16APIkeyDecrypt = "" ;
			this.AV15UserGUID = "" ;
			this.AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize resets only the outputs and working fields, so the key and the cache
			// repository stored just before it survive.
			initialize();
			executePrivate();
			aP2_APIkeyDecrypt=this.AV16APIkeyDecrypt;
			aP3_UserGUID=this.AV15UserGUID;
			aP4_Errors=this.AV18Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
		                                                 string aP1_APIkey ,
		                                                 out string aP2_APIkeyDecrypt ,
		                                                 out string aP3_UserGUID )
		{
			// Returns the errors and passes out the decrypted key and the GUID.
			execute(aP0_CacheRepository, aP1_APIkey, out aP2_APIkeyDecrypt, out aP3_UserGUID, out aP4_Errors);
			return AV18Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
		                           string aP1_APIkey ,
		                           out string aP2_APIkeyDecrypt ,
		                           out string aP3_UserGUID ,
		                           out GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			gamgetuserguidgivenapikey objgamgetuserguidgivenapikey;
			objgamgetuserguidgivenapikey = new gamgetuserguidgivenapikey();
			objgamgetuserguidgivenapikey.AV13CacheRepository = aP0_CacheRepository;
			objgamgetuserguidgivenapikey.AV14APIkey = aP1_APIkey;
			objgamgetuserguidgivenapikey.AV16APIkeyDecrypt = "" ;
			objgamgetuserguidgivenapikey.AV15UserGUID = "" ;
			objgamgetuserguidgivenapikey.AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamgetuserguidgivenapikey.context.SetSubmitInitialConfig(context);
			objgamgetuserguidgivenapikey.initialize();
			// The submitted instance carries its own copies of the inputs and runs
			// executePrivateCatch.
			Submit( executePrivateCatch,objgamgetuserguidgivenapikey);
			aP2_APIkeyDecrypt=this.AV16APIkeyDecrypt;
			aP3_UserGUID=this.AV15UserGUID;
			aP4_Errors=this.AV18Errors;
		}

		/// <summary>
		/// Logs the exception to the event log and rethrows it.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetuserguidgivenapikey)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
				AV15UserGUID = "";
			// A blank key skips decoding and decryption, which leaves the GUID empty, so the error
			// below is raised.
			if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV14APIkey)) ) )
			{
				GXt_char1 = AV14APIkey;
				// URL-decoding runs before Decrypt64, so the decryption receives the decoded text;
				// the decoded value also replaces the stored key.
				new gamurldecode(context ).execute(  AV14APIkey, out  GXt_char1) ;
				AV14APIkey = GXt_char1;
				AV16APIkeyDecrypt = Decrypt64( AV14APIkey, AV13CacheRepository.gxTpr_Key);
				// The pattern escapes "!" for the regex split, and Trim leaves it unchanged. For
				// decrypted text "a!b" the split gives two parts, and the GUID is read from
				// Item(1).
				AV11SplitString = "\\!";
				AV12aTokenSplit = GxRegex.Split( AV16APIkeyDecrypt, StringUtil.Trim( AV11SplitString));
				// With fewer than two parts there is no separator, so the GUID stays empty.
				if ( AV12aTokenSplit.Count > 1 )
				{
					AV15UserGUID = ((string)AV12aTokenSplit.Item(1));
				}
			}
			// The trace writes the resolved GUID, which is empty when none was found.
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-APIkey - GAMGetUserGUIDGivenAPIkey - User: " + AV15UserGUID);
			}
			// Error 609 covers every path that left the GUID empty: a blank key, no separator, or
			// an empty part at that position.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV15UserGUID)) )
			{
				AV17Error = new SdtErrorSDT(context);
				AV17Error.gxTpr_Code = 609;
				AV17Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV17Error.gxTpr_Code);
				AV18Errors.Add(AV17Error, 0);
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

		/// <summary>
		/// Clears the outputs and working values; the error collection created in execute is
		/// replaced here by a fresh one.
		/// </summary>
		public override void initialize( )
		{
			AV16APIkeyDecrypt = "";
			AV15UserGUID = "";
			AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			GXt_char1 = "";
			AV11SplitString = "";
			AV12aTokenSplit = new GxSimpleCollection<string>();
			AV17Error = new SdtErrorSDT(context);
		}

		private string AV15UserGUID ;
		private string GXt_char1 ;
		private string AV14APIkey ;
		private string AV16APIkeyDecrypt ;
		private string AV11SplitString ;
		private string aP2_APIkeyDecrypt ;
		private string aP3_UserGUID ;
		private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
		private GxSimpleCollection<string> AV12aTokenSplit ;
		private GXBaseCollection<SdtErrorSDT> AV18Errors ;
		private SdtCacheRepository AV13CacheRepository ;
		private SdtErrorSDT AV17Error ;
	}

}
