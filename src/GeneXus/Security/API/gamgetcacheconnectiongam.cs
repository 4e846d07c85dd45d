/*
 * Returns the list of connections, reading it from a cache entry named
 * "com.genexus.gam.connectionfile" when possible and otherwise loading it through
 * gamgetfileconnectiongam. A file load always serializes the list to JSON and writes it back under
 * the key from the earlier cache lookup. For this reason the lookup must run before S111 on every
 * path, even when the cached value is ignored. If the final list is empty, error code 30 is added
 * to the errors. The list itself is still returned, empty. Tracing is controlled by the general
 * settings, whose tracing level is also copied onto the cache repository.
 */
using System;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Programs.genexussecuritycommon;

namespace GeneXus.Security.API
{
	/// <summary>
	/// GXProcedure gamgetcacheconnectiongam
	/// </summary>
	public class gamgetcacheconnectiongam : GXProcedure
	{
		/// <summary>
		/// Standalone entry with its own context; IsMain = true makes cleanup close the
		/// connections.
		/// </summary>
		public gamgetcacheconnectiongam( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested entry sharing the caller's context; cleanup leaves its connections open.
		/// </summary>
		public gamgetcacheconnectiongam( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT ,
							 bool aP1_ForceReadFile ,
							 out GXBaseCollection<SdtErrorSDT> aP2_Errors ,
							 out GXBaseCollection<SdtConnection> aP3_Connections )
		{
			this.AV16GAMGeneralSettingSDT = aP0_GAMGeneralSettingSDT;
			this.AV13ForceReadFile = aP1_ForceReadFile;
			// Each call starts with empty error and connection collections, so results never carry
			// over from an earlier call.
			this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			this.AV10Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "") ;
			initialize();
			executePrivate();
			aP2_Errors=this.AV12Errors;
			aP3_Connections=this.AV10Connections;
		}

		/// <summary>
		/// Returns the connections, while errors still come back through the out parameter.
		/// </summary>
		public GXBaseCollection<SdtConnection> executeUdp( SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT ,
														   bool aP1_ForceReadFile ,
														   out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			execute(aP0_GAMGeneralSettingSDT, aP1_ForceReadFile, out aP2_Errors, out aP3_Connections);
			return AV10Connections ;
		}

		/// <summary>
		/// Prepares a new instance on its own context and runs executePrivate through Submit.
		/// </summary>
		public void executeSubmit( SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT ,
								   bool aP1_ForceReadFile ,
								   out GXBaseCollection<SdtErrorSDT> aP2_Errors ,
								   out GXBaseCollection<SdtConnection> aP3_Connections )
		{
			gamgetcacheconnectiongam objgamgetcacheconnectiongam;
			objgamgetcacheconnectiongam = new gamgetcacheconnectiongam();
			objgamgetcacheconnectiongam.AV16GAMGeneralSettingSDT = aP0_GAMGeneralSettingSDT;
			objgamgetcacheconnectiongam.AV13ForceReadFile = aP1_ForceReadFile;
			objgamgetcacheconnectiongam.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamgetcacheconnectiongam.AV10Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "") ;
			objgamgetcacheconnectiongam.context.SetSubmitInitialConfig(context);
			objgamgetcacheconnectiongam.initialize();
			Submit( executePrivateCatch,objgamgetcacheconnectiongam);
			aP2_Errors=this.AV12Errors;
			aP3_Connections=this.AV10Connections;
		}

		/// <summary>
		/// Logs an exception from the submitted run to the event log, then rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetcacheconnectiongam)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// Any tracing level above zero enables the START/END messages and the dumps of the
			// final errors and connections.
			if ( AV16GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMGetCacheConnectionGAM ====== START ---");
				context.StatusMessage( "GAMTrace-"+"Parm1:"+StringUtil.BoolToStr( AV13ForceReadFile));
			}
			// Passes the caller's tracing level on, so the cache calls trace in the same way.
			AV18CacheRepository.gxTpr_Enabletracing = AV16GAMGeneralSettingSDT.gxTpr_Enabletracing;
			// Forcing a file read ignores the cached value; the lookup only resolves the cache key.
			// The file result is then written back to the cache, replacing any cached value.
			if ( AV13ForceReadFile )
			{
				// The value read here is dropped. The call still matters because it sets
				// AV19GAMCacheKey and AV17Cache, which S111 uses to store the file result.
				new gamgetcache(context ).execute(  AV18CacheRepository,  "com.genexus.gam.connectionfile",  AV21GAMChacheAdditionalName, ref  AV19GAMCacheKey, out  AV17Cache, out  GXt_char1) ;
				/* Execute user subroutine: 'GETCONNECTIONSFILE' */
				S111 ();
				if (returnInSub) { cleanup(); return; }
			}
			else
			{
				GXt_char1 = AV20GAMCacheValue;
				new gamgetcache(context ).execute(  AV18CacheRepository,  "com.genexus.gam.connectionfile",  AV21GAMChacheAdditionalName, ref  AV19GAMCacheKey, out  AV17Cache, out  GXt_char1) ;
				AV20GAMCacheValue = GXt_char1;
				// A cache value that is blank after RTrim counts as not found and falls through to
				// reading the file.
				if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV20GAMCacheValue)) )
				{
					// The cached value is the JSON that S111 wrote, so parsing it restores the
					// list.
					AV10Connections.FromJSonString(AV20GAMCacheValue, null);
					if ( AV16GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-"+"GAMGetCacheConnectionGAM"+" - GetCache "+"name:com.genexus.gam.connectionfile"+" "+" "+" "+"Key:"+AV19GAMCacheKey+":"+" "+" "+" "+"Value:"+AV20GAMCacheValue+":");
					}
					// A cached list that parses to no items, for example "[]", is treated like a
					// miss and the file is read again.
					if ( AV10Connections.Count < 1 )
					{
						/* Execute user subroutine: 'GETCONNECTIONSFILE' */
						S111 ();
						if (returnInSub) { cleanup(); return; }
					}
				}
				else
				{
					if ( AV16GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-"+"GAMGetCacheConnectionGAM"+" - GetCache "+"name:com.genexus.gam.connectionfile"+" "+" "+" "+"Key:"+AV19GAMCacheKey+":"+" "+" "+" "+"-> Not found");
					}
					/* Execute user subroutine: 'GETCONNECTIONSFILE' */
					S111 ();
					if (returnInSub) { cleanup(); return; }
				}
			}
			// Reached on every path that completes. An empty list at this point gets error 30,
			// with its message looked up from the GAM error domain.
			if ( AV10Connections.Count < 1 )
			{
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 30;
				AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
				AV12Errors.Add(AV11Error, 0);
			}
			if ( AV16GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+"&Errors:"+AV12Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-"+"&Connections:"+AV10Connections.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-"+"GAMGetCacheConnectionGAM"+" ====== END !!!");
			}
			cleanup();
		}

		/// <summary>
		/// Loads the connections from the file source, then caches them under the key and cache
		/// handle set by the earlier gamgetcache call.
		/// </summary>
		protected void S111( )
		{
			/* 'GETCONNECTIONSFILE' Routine */
			returnInSub = false;
			// Starts from an empty collection so that no items left from a parsed cache value are
			// kept.
			AV10Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "") ;
			GXt_objcol_SdtConnection2 = AV10Connections;
			new gamgetfileconnectiongam(context ).execute( out  GXt_objcol_SdtConnection2) ;
			AV10Connections = GXt_objcol_SdtConnection2;
			// Serializes the list even when it is empty, so "[]" can be cached. A later call
			// reading that entry meets the Count < 1 check and reloads the file.
			AV20GAMCacheValue = AV10Connections.ToJSonString(false);
			new gamsetcache(context ).execute(  AV18CacheRepository, ref  AV17Cache,  AV19GAMCacheKey,  AV20GAMCacheValue) ;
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
		/// Creates fresh collections and cache objects and empties the cache strings. The extra
		/// cache name stays empty and is passed that way to every lookup.
		/// </summary>
		public override void initialize( )
		{
			AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV10Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "");
			AV18CacheRepository = new SdtCacheRepository(context);
			AV20GAMCacheValue = "";
			GXt_char1 = "";
			AV21GAMChacheAdditionalName = "";
			AV19GAMCacheKey = "";
			AV17Cache = new CacheAPI();
			AV11Error = new SdtErrorSDT(context);
			GXt_objcol_SdtConnection2 = new GXBaseCollection<SdtConnection>( context, "Connection", "");
		}

		private string GXt_char1 ;
		private string AV19GAMCacheKey ;
		private bool AV13ForceReadFile ;
		private bool returnInSub ;
		private string AV20GAMCacheValue ;
		private string AV21GAMChacheAdditionalName ;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
		private GXBaseCollection<SdtConnection> aP3_Connections ;
		private CacheAPI AV17Cache ;
		private GXBaseCollection<SdtConnection> AV10Connections ;
		private GXBaseCollection<SdtConnection> GXt_objcol_SdtConnection2 ;
		private GXBaseCollection<SdtErrorSDT> AV12Errors ;
		private SdtCacheRepository AV18CacheRepository ;
		private SdtErrorSDT AV11Error ;
		private SdtGAMGeneralSettingSDT AV16GAMGeneralSettingSDT ;
	}

}
