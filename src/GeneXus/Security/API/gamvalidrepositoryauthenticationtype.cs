/*
 * Decides whether a named authentication type is allowed for a repository and returns the matching
 * entry. A blank name falls back to the repository's default; otherwise it is trimmed and
 * lowercased. The name is matched, ignoring case and outer spaces, against the repository's own
 * list. When master checking is requested and a master repository is configured, it is matched
 * against the master's list instead, but only if both repositories share a namespace. Failures go
 * to the general log rather than an error output, and a failed match returns an empty entry.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Core.genexus.common;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Web.Security;
using System;
using System.Data.Common;
using System.Security;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace GeneXus.Security.API
{
	public class gamvalidrepositoryauthenticationtype : GXProcedure
	{
		/// <summary>
		/// One 1-based cursor for each of the three list scans.
		/// </summary>
		private int AV18GXV1;
		private int AV19GXV2;
		private int AV21GXV3;
		private string AV17MasterAuthRepositoryGUID;
		private string AV12UserAuthTypeName;
		private string AV20Pgmname;
		/// <summary>
		/// When true and a master authentication repository is configured, that master's list is
		/// searched instead of the local one.
		/// </summary>
		private bool AV16ValidIsMarterAuthRepository;
		private bool AV8isValidAuthType;
		private string aP3_UserAuthTypeName;
		private string aP2_MasterAuthRepositoryGUID;
		private SdtCacheRepository_Authentication aP4_AuthenticationType;
		private bool aP5_isValidAuthType;
		private GXBaseCollection<SdtErrorSDT> AV15Errors;
		private SdtCacheRepository AV10CacheRepository;
		private SdtCacheRepository AV14CacheMasterRepository;
		private SdtCacheRepository_Authentication AV9AuthenticationType;

		/// <summary>
		/// Standalone instance with its own context; IsMain makes cleanup close its connections.
		/// </summary>
		public gamvalidrepositoryauthenticationtype( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}
		/// <summary>
		/// Nested instance sharing the caller's context, which cleanup leaves open.
		/// </summary>
		public gamvalidrepositoryauthenticationtype( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}
		/// <summary>
		/// The ref name returns normalized, or replaced by the default. The master GUID stays empty
		/// unless the master path resolves one.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
		bool aP1_ValidIsMarterAuthRepository ,
		out string aP2_MasterAuthRepositoryGUID ,
		ref string aP3_UserAuthTypeName ,
		out SdtCacheRepository_Authentication aP4_AuthenticationType ,
		out bool aP5_isValidAuthType )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV16ValidIsMarterAuthRepository = aP1_ValidIsMarterAuthRepository;
			this.AV17MasterAuthRepositoryGUID = "" ;
			this.AV12UserAuthTypeName = aP3_UserAuthTypeName;
			this.AV9AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			this.AV8isValidAuthType = false ;
			initialize();
			executePrivate();
			aP2_MasterAuthRepositoryGUID=this.AV17MasterAuthRepositoryGUID;
			aP3_UserAuthTypeName=this.AV12UserAuthTypeName;
			aP4_AuthenticationType=this.AV9AuthenticationType;
			aP5_isValidAuthType=this.AV8isValidAuthType;
		}

		/// <summary>
		/// Returns the validity flag directly instead of through an out parameter.
		/// </summary>
		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
		bool aP1_ValidIsMarterAuthRepository ,
		out string aP2_MasterAuthRepositoryGUID ,
		ref string aP3_UserAuthTypeName ,
		out SdtCacheRepository_Authentication aP4_AuthenticationType )
		{
			execute(aP0_CacheRepository, aP1_ValidIsMarterAuthRepository, out aP2_MasterAuthRepositoryGUID, ref aP3_UserAuthTypeName, out aP4_AuthenticationType, out aP5_isValidAuthType);
			return AV8isValidAuthType ;
		}
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
		bool aP1_ValidIsMarterAuthRepository ,
		out string aP2_MasterAuthRepositoryGUID ,
		ref string aP3_UserAuthTypeName ,
		out SdtCacheRepository_Authentication aP4_AuthenticationType ,
		out bool aP5_isValidAuthType )
		{
			gamvalidrepositoryauthenticationtype objgamvalidrepositoryauthenticationtype;
			objgamvalidrepositoryauthenticationtype = new gamvalidrepositoryauthenticationtype();
			objgamvalidrepositoryauthenticationtype.AV10CacheRepository = aP0_CacheRepository;
			objgamvalidrepositoryauthenticationtype.AV16ValidIsMarterAuthRepository = aP1_ValidIsMarterAuthRepository;
			objgamvalidrepositoryauthenticationtype.AV17MasterAuthRepositoryGUID = "" ;
			objgamvalidrepositoryauthenticationtype.AV12UserAuthTypeName = aP3_UserAuthTypeName;
			objgamvalidrepositoryauthenticationtype.AV9AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			objgamvalidrepositoryauthenticationtype.AV8isValidAuthType = false ;
			objgamvalidrepositoryauthenticationtype.context.SetSubmitInitialConfig(context);
			objgamvalidrepositoryauthenticationtype.initialize();
			Submit( executePrivateCatch,objgamvalidrepositoryauthenticationtype);
			aP2_MasterAuthRepositoryGUID=this.AV17MasterAuthRepositoryGUID;
			aP3_UserAuthTypeName=this.AV12UserAuthTypeName;
			aP4_AuthenticationType=this.AV9AuthenticationType;
			aP5_isValidAuthType=this.AV8isValidAuthType;
		}

		/// <summary>
		/// Logs any exception from the submitted instance to the event log and rethrows it.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamvalidrepositoryauthenticationtype)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			AV8isValidAuthType = false;
			// A blank or all-space name takes the default name exactly as stored, without trimming
			// or lowercasing. A given name such as "  Google " becomes "google".
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12UserAuthTypeName)) )
			{
				AV12UserAuthTypeName = AV10CacheRepository.gxTpr_Defaultauthenticationtypename;
			}
			else
			{
				AV12UserAuthTypeName = StringUtil.Trim( StringUtil.Lower( AV12UserAuthTypeName));
			}
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMValidRepositoryAuthenticationType - &UserAuthTypeName:"+AV12UserAuthTypeName);
			}
			// If the name is still empty, for example because no default is set, all matching is
			// skipped and only a log entry is written.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12UserAuthTypeName)) )
			{
				if ( ! AV16ValidIsMarterAuthRepository )
				{
					AV18GXV1 = 1;
					// Scans the 1-based Authentications collection and breaks at the first match,
					// so with duplicate names the first one wins and stays in
					// AV9AuthenticationType. An empty list leaves the flag false.
					while ( AV18GXV1 <= AV10CacheRepository.gxTpr_Authentications.Count )
					{
						AV9AuthenticationType = ((SdtCacheRepository_Authentication)AV10CacheRepository.gxTpr_Authentications.Item(AV18GXV1));
						if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV9AuthenticationType.gxTpr_Name)), StringUtil.Trim( StringUtil.Lower( AV12UserAuthTypeName))) == 0 ) )
						{
							AV8isValidAuthType = true;
							if (true) break;
						}
						AV18GXV1 = (int)(AV18GXV1+1);
					}
				}
				else
				{
					// An id of 0 means no master is configured, so the local list is searched even
					// though master checking was requested.
					if ( 0 == AV10CacheRepository.gxTpr_Authenticationmasterrepositoryid )
					{
						if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-GAMValidRepositoryAuthenticationType - Local Authentication Repository Id:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV10CacheRepository.gxTpr_Id), 9, 0)));
						}
						AV19GXV2 = 1;
						while ( AV19GXV2 <= AV10CacheRepository.gxTpr_Authentications.Count )
						{
							AV9AuthenticationType = ((SdtCacheRepository_Authentication)AV10CacheRepository.gxTpr_Authentications.Item(AV19GXV2));
							if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV9AuthenticationType.gxTpr_Name)), StringUtil.Trim( StringUtil.Lower( AV12UserAuthTypeName))) == 0 ) )
							{
								AV8isValidAuthType = true;
								if (true) break;
							}
							AV19GXV2 = (int)(AV19GXV2+1);
						}
					}
					else
					{
						if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-GAMValidRepositoryAuthenticationType - Master Authentication Repository Id:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV10CacheRepository.gxTpr_Authenticationmasterrepositoryid), 9, 0)));
						}
						// An empty GUID from this call means the master was not found, which is
						// only logged.
						new gamvalidauthenticationmasterrepository(context ).execute(  AV10CacheRepository, out  AV17MasterAuthRepositoryGUID, out  AV15Errors) ;
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17MasterAuthRepositoryGUID)) )
						{
							new gamgetcacherepository(context ).execute(  AV17MasterAuthRepositoryGUID, out  AV14CacheMasterRepository, out  AV15Errors) ;
							// Errors loading the master are logged, not returned, and leave the
							// flag false.
							if ( AV15Errors.Count > 0 )
							{
								new gamgenerategenerallog(context ).execute(  AV20Pgmname,  "valid authentication type, could not load master repository - " + "" + "Errors:" + AV15Errors.ToJSonString(false)) ;
							}
							else
							{
								// The namespaces are compared lowercased but not trimmed. A
								// mismatch logs both values and denies the type.
								if ( StringUtil.StrCmp(StringUtil.Lower( AV10CacheRepository.gxTpr_Namespace), StringUtil.Lower( AV14CacheMasterRepository.gxTpr_Namespace)) == 0 )
								{
									AV21GXV3 = 1;
									while ( AV21GXV3 <= AV14CacheMasterRepository.gxTpr_Authentications.Count )
									{
										AV9AuthenticationType = ((SdtCacheRepository_Authentication)AV14CacheMasterRepository.gxTpr_Authentications.Item(AV21GXV3));
										if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV9AuthenticationType.gxTpr_Name)), StringUtil.Trim( StringUtil.Lower( AV12UserAuthTypeName))) == 0 ) )
										{
											AV8isValidAuthType = true;
											if (true) break;
										}
										AV21GXV3 = (int)(AV21GXV3+1);
									}
								}
								else
								{
									new gamgenerategenerallog(context ).execute(  AV20Pgmname,  "valid namespace authentication type (" + StringUtil.Trim( AV10CacheRepository.gxTpr_Namespace) + "<>" + StringUtil.Trim( AV14CacheMasterRepository.gxTpr_Namespace) + ").") ;
								}
							}
						}
						else
						{
							new gamgenerategenerallog(context ).execute(  AV20Pgmname,  "valid authentication type, master respository not found (ID:" + StringUtil.Trim( StringUtil.Str( (decimal)(AV10CacheRepository.gxTpr_Authenticationmasterrepositoryid), 9, 0)) + ").") ;
						}
					}
				}
			}
			else
			{
				new gamgenerategenerallog(context ).execute(  AV20Pgmname,  "valid authentication type, authentication type name is missing.") ;
			}
			// A failed scan leaves AV9AuthenticationType holding the last entry examined, so it is
			// reset to an empty entry before being returned.
			if ( ! AV8isValidAuthType )
			{
				AV9AuthenticationType = new SdtCacheRepository_Authentication(context);
			}
			// AV14CacheMasterRepository is the empty object from initialize unless a master was
			// loaded, so it is not null here. Its tracing flag matters only once a master is
			// loaded.
			if ( ( AV10CacheRepository.gxTpr_Enabletracing > 0 ) || ( AV14CacheMasterRepository.gxTpr_Enabletracing > 0 ) )
			{
				context.StatusMessage( "GAMTrace-GAMValidRepositoryAuthenticationType   &isValidAuthType:"+StringUtil.BoolToStr( AV8isValidAuthType)+context.GetMessage( "   AuthenticationTypeName:", "")+AV9AuthenticationType.gxTpr_Name+context.GetMessage( "   AuthenticationTypeImpersonate:", "")+AV9AuthenticationType.gxTpr_Impersonate);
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

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Creates empty objects for the output entry, the errors and the master repository, and
		/// sets the program name used in log entries.
		/// </summary>
		public override void initialize( )
		{
			AV17MasterAuthRepositoryGUID = "";
			AV9AuthenticationType = new SdtCacheRepository_Authentication(context);
			AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV14CacheMasterRepository = new SdtCacheRepository(context);
			AV20Pgmname = "";
			AV20Pgmname = "GAMValidRepositoryAuthenticationType";
			AV20Pgmname = "GAMValidRepositoryAuthenticationType";
		}

	}

}
