/*
 * Replaces a user's roles with the role names returned by an external authentication, or clears
 * them for a deleted user. The public entry points copy their arguments into fields and then run
 * executePrivate. When the authentication function is "AuthenticationAndRoles", that method
 * deletes the user's current roles, adds each non-blank external role, and then applies any main
 * role reported by the adds. Errors from the add and main-role calls are merged into one
 * collection. The method also reports whether any role was removed or added.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
	public class gamauthenticationprocessexternalroles: GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context and loads the data stores, and IsMain makes
		/// cleanup close that context's connections.
		/// </summary>
		public gamauthenticationprocessexternalroles( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: shares the caller's context, and IsMain is false so cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public gamauthenticationprocessexternalroles( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Synchronous entry point that fills the fields, runs executePrivate, and then copies
		/// isUpdateRoles and the merged errors to the out parameters.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 SdtCacheRepository_Authentication aP1_AuthenticationType ,
							 SdtGAMExternalAuthenticationOutputSDT aP2_GAMExternalAuthenticationOutputSDT ,
							 string aP3_UserGUID ,
							 bool aP4_UserExist ,
							 bool aP5_UserIsDlt ,
							 out bool aP6_isUpdateRoles ,
							 out GXBaseCollection<SdtErrorSDT> aP7_Errors )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV8AuthenticationType = aP1_AuthenticationType;
			this.AV14GAMExternalAuthenticationOutputSDT = aP2_GAMExternalAuthenticationOutputSDT;
			this.AV20UserGUID = aP3_UserGUID;
			this.AV21UserExist = aP4_UserExist;
			this.AV22UserIsDlt = aP5_UserIsDlt;
			this.AV16isUpdateRoles = false ;
			this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize replaces AV12Errors with a fresh empty collection, so each run starts
			// with no earlier errors.
			initialize();
			executePrivate();
			aP6_isUpdateRoles=this.AV16isUpdateRoles;
			aP7_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Same as execute, but the errors are returned and written to the aP7_Errors field instead
		/// of being passed out.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
														 SdtCacheRepository_Authentication aP1_AuthenticationType ,
														 SdtGAMExternalAuthenticationOutputSDT aP2_GAMExternalAuthenticationOutputSDT ,
														 string aP3_UserGUID ,
														 bool aP4_UserExist ,
														 bool aP5_UserIsDlt ,
														 out bool aP6_isUpdateRoles )
		{
			execute(aP0_CacheRepository, aP1_AuthenticationType, aP2_GAMExternalAuthenticationOutputSDT, aP3_UserGUID, aP4_UserExist, aP5_UserIsDlt, out aP6_isUpdateRoles, out aP7_Errors);
			return AV12Errors ;
		}

		/// <summary>
		/// Copies the inputs into a new instance with its own context, which is configured from
		/// this one, and hands that instance to Submit to run executePrivate through
		/// executePrivateCatch.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   SdtCacheRepository_Authentication aP1_AuthenticationType ,
								   SdtGAMExternalAuthenticationOutputSDT aP2_GAMExternalAuthenticationOutputSDT ,
								   string aP3_UserGUID ,
								   bool aP4_UserExist ,
								   bool aP5_UserIsDlt ,
								   out bool aP6_isUpdateRoles ,
								   out GXBaseCollection<SdtErrorSDT> aP7_Errors )
		{
			gamauthenticationprocessexternalroles objgamauthenticationprocessexternalroles;
			objgamauthenticationprocessexternalroles = new gamauthenticationprocessexternalroles();
			objgamauthenticationprocessexternalroles.AV9CacheRepository = aP0_CacheRepository;
			objgamauthenticationprocessexternalroles.AV8AuthenticationType = aP1_AuthenticationType;
			objgamauthenticationprocessexternalroles.AV14GAMExternalAuthenticationOutputSDT = aP2_GAMExternalAuthenticationOutputSDT;
			objgamauthenticationprocessexternalroles.AV20UserGUID = aP3_UserGUID;
			objgamauthenticationprocessexternalroles.AV21UserExist = aP4_UserExist;
			objgamauthenticationprocessexternalroles.AV22UserIsDlt = aP5_UserIsDlt;
			objgamauthenticationprocessexternalroles.AV16isUpdateRoles = false ;
			objgamauthenticationprocessexternalroles.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamauthenticationprocessexternalroles.context.SetSubmitInitialConfig(context);
			objgamauthenticationprocessexternalroles.initialize();
			Submit( executePrivateCatch,objgamauthenticationprocessexternalroles);
			aP6_isUpdateRoles=this.AV16isUpdateRoles;
			aP7_Errors=this.AV12Errors;
		}

		private void executePrivateCatch( object stateInfo )
		{
			// Any exception from the submitted run is written to the event log and then rethrown.
			try
			{
				((gamauthenticationprocessexternalroles)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// With tracing enabled, every input is written as a status message, and the SDTs are
			// serialized as JSON.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMAuthenticationProcessExternalRoles ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV9CacheRepository.gxTpr_Id), 9, 0));
				context.StatusMessage( "GAMTrace-Parm2:"+((GxUserType)(AV8AuthenticationType)).ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm3:"+((GxUserType)(AV14GAMExternalAuthenticationOutputSDT)).ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-Parm4:"+AV20UserGUID);
				context.StatusMessage( "GAMTrace-Parm5:"+AV21UserExist);
				context.StatusMessage( "GAMTrace-Parm6:"+StringUtil.BoolToStr( AV22UserIsDlt));
			}
			AV16isUpdateRoles = false;
			// Only this function value syncs roles from the external output; any other value can
			// only clear roles.
			if ( StringUtil.StrCmp(AV8AuthenticationType.gxTpr_Function, "AuthenticationAndRoles") == 0 )
			{
				// The delete count passes through the GXt_int1 temporary because the callee takes
				// it as an out parameter.
				GXt_int1 = AV10CountDeletedRoles;
				new gamauthenticationdeleteuserroles(context ).execute(  AV9CacheRepository,  AV20UserGUID, out  GXt_int1) ;
				AV10CountDeletedRoles = GXt_int1;
				AV15HasMainRole = false;
				AV17MainRoleId = 0;
				AV11CountNewRoles = 0;
				// The role collection is read with 1-based indexes, from 1 to Count inclusive.
				AV23GXV1 = 1;
				while ( AV23GXV1 <= AV14GAMExternalAuthenticationOutputSDT.gxTpr_External_roles.Count )
				{
					AV18Role_Txt = ((string)AV14GAMExternalAuthenticationOutputSDT.gxTpr_External_roles.Item(AV23GXV1));
					// Entries that are empty or contain only spaces after RTrim are skipped and
					// not counted.
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18Role_Txt)) )
					{
						AV11CountNewRoles = (short)(AV11CountNewRoles+1);
						AV19RoleExtId = AV18Role_Txt;
						// HasMainRole and MainRoleId are passed by ref through every add, so a
						// main role found for one role stays set for the calls that follow.
						// Errors2 is overwritten on each call.
						new gamauthenticationadduserrole(context ).execute(  AV9CacheRepository,  AV20UserGUID,  AV19RoleExtId, ref  AV15HasMainRole, ref  AV17MainRoleId, out  AV13Errors2) ;
						if ( AV13Errors2.Count > 0 )
						{
							new gamconcaterrors(context ).execute( ref  AV12Errors,  AV13Errors2) ;
						}
					}
					AV23GXV1 = (int)(AV23GXV1+1);
				}
				// The main role is set once, after all adds, using the last MainRoleId that the
				// adds left in place.
				if ( AV15HasMainRole )
				{
					new gamsetusermainrole(context ).execute(  AV9CacheRepository,  AV20UserGUID,  AV17MainRoleId, out  AV13Errors2) ;
					if ( AV13Errors2.Count > 0 )
					{
						new gamconcaterrors(context ).execute( ref  AV12Errors,  AV13Errors2) ;
					}
				}
			}
			else
			{
				// Without role sync, existing roles are removed only when the user both exists and
				// is flagged deleted.
				if ( AV21UserExist && AV22UserIsDlt )
				{
					GXt_int1 = AV10CountDeletedRoles;
					new gamauthenticationdeleteuserroles(context ).execute(  AV9CacheRepository,  AV20UserGUID, out  GXt_int1) ;
					AV10CountDeletedRoles = GXt_int1;
				}
			}
			// The flag is based on counts, not on success. For example, roles ["admin", " ",
			// "user"] with 0 deleted give CountNewRoles 2 and isUpdateRoles true, even if an add
			// reported errors.
			if ( ( AV10CountDeletedRoles != 0 ) || ( 0 != AV11CountNewRoles ) )
			{
				AV16isUpdateRoles = true;
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&isUpdateRoles:"+StringUtil.BoolToStr( AV16isUpdateRoles));
				context.StatusMessage( "GAMTrace-&Errors:"+AV12Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-GAMAuthenticationProcessExternalRoles ====== END !!!");
			}
			cleanup();
		}

		public override void cleanup( )
		{
			// The connections are closed only for a standalone instance that owns its context.
			// ExitApp always runs.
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
			// Both error collections start empty, and the role text fields start as empty strings.
			AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV18Role_Txt = "";
			AV19RoleExtId = "";
			AV13Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
		}

		private short AV10CountDeletedRoles ;
		private short AV11CountNewRoles ;
		private short GXt_int1 ;
		private int AV23GXV1 ;
		private long AV17MainRoleId ;
		private string AV20UserGUID ;
		private string AV18Role_Txt ;
		private string AV19RoleExtId ;
		private bool AV21UserExist ;
		private bool AV22UserIsDlt ;
		private bool AV16isUpdateRoles ;
		private bool AV15HasMainRole ;
		private bool aP6_isUpdateRoles ;
		private GXBaseCollection<SdtErrorSDT> aP7_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV12Errors ;
		private GXBaseCollection<SdtErrorSDT> AV13Errors2 ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtCacheRepository_Authentication AV8AuthenticationType ;
		private SdtGAMExternalAuthenticationOutputSDT AV14GAMExternalAuthenticationOutputSDT ;
	}

}
