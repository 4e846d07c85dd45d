/*
 * Returns an application record for a repository, served from a named cache when possible and
 * otherwise read from the database and cached. A caller passes a cache repository, an application
 * id, a GUID and an application object to one of the execute entry points. Those entry points copy
 * the inputs into fields, call initialize to reset state and build the data provider, and then run
 * executePrivate. executePrivate tries the cache first; on a miss it walks the matching
 * application rows. For each row it adds the first environment (S111) and the application's
 * properties, then stores the result under a key built from the repository id and the application
 * id.
 */
namespace Jalnora.Security.API{using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Reports;
using GxClasses.Web;
using System.Data.SqlTypes;
/// <summary>
/// GAMGetCacheApplicationData
/// </summary>
public class gamgetcacheapplicationdata : GXProcedure
{
	/// <summary>
	/// Standalone constructor: it builds its own context and data stores, and it sets IsMain so
	/// that cleanup also closes the context's connections when the run ends.
	/// </summary>
	public gamgetcacheapplicationdata( )
	{
		context = new GxContext( ) ;
		DataStoreUtil.LoadDataStores( context);
		dsGAM = context.GetDataStore("GAM");dsDefault = context.GetDataStore("Default");
		IsMain = true;
		context.SetDefaultTheme("Modern");
	}

	/// <summary>
	/// Nested constructor: it shares the caller's context, and IsMain stays false so that cleanup
	/// leaves the caller's connections open.
	/// </summary>
	public gamgetcacheapplicationdata( IGxContext context )
	{
		this.context = context;
		IsMain = false;
		dsGAM = context.GetDataStore("GAM");dsDefault = context.GetDataStore("Default");
	}

	public void release( )
	{
	}

	/// <summary>
	/// Synchronous entry point. The object passed in aP3_Application is the one this run fills, and
	/// the same reference is handed back through the ref parameter. initialize must run before
	/// executePrivate because it creates pr_default and the cursor buffers.
	/// </summary>
	public void execute( SdtCacheRepository aP0_CacheRepository ,
			long aP1_ApplicationId ,
			string aP2_ApplicationGUID ,
			ref SdtApplicationSDT aP3_Application )
	{
		this.AV11CacheRepository = aP0_CacheRepository;
		this.AV16ApplicationId = aP1_ApplicationId;
		this.AV17ApplicationGUID = aP2_ApplicationGUID;
		this.AV8Application = aP3_Application;
		initialize();
		executePrivate();
		aP3_Application=this.AV8Application;
	}

	/// <summary>
	/// Function-style wrapper. It starts from a fresh application object held in the
	/// aP3_Application field, so nothing from the caller is merged into the result, and it returns
	/// the filled object.
	/// </summary>
	public SdtApplicationSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
			long aP1_ApplicationId ,
			string aP2_ApplicationGUID )
	{
		aP3_Application = new SdtApplicationSDT(context);
		execute(aP0_CacheRepository, aP1_ApplicationId, aP2_ApplicationGUID, ref aP3_Application);
		return AV8Application ;
	}

	/// <summary>
	/// Asynchronous entry point. It runs the same work on a separate instance with its own context
	/// and returns before that work has run. The ref argument therefore receives this instance's
	/// AV8Application, not the result of the queued run.
	/// </summary>
	public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
			long aP1_ApplicationId ,
			string aP2_ApplicationGUID ,
			ref SdtApplicationSDT aP3_Application )
	{
		gamgetcacheapplicationdata objgamgetcacheapplicationdata;
		objgamgetcacheapplicationdata = new gamgetcacheapplicationdata();
		objgamgetcacheapplicationdata.AV11CacheRepository = aP0_CacheRepository;
		objgamgetcacheapplicationdata.AV16ApplicationId = aP1_ApplicationId;
		objgamgetcacheapplicationdata.AV17ApplicationGUID = aP2_ApplicationGUID;
		objgamgetcacheapplicationdata.AV8Application = aP3_Application;
		// Copies the submit-time configuration from the calling context into the new instance's
		// context before the work is queued.
		objgamgetcacheapplicationdata.context.SetSubmitInitialConfig(context);
		objgamgetcacheapplicationdata.initialize();
		// PropagateCulture wraps the callback so that the worker thread runs under the caller's
		// culture; the new instance is passed as the state object.
		System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamgetcacheapplicationdata);
		aP3_Application=this.AV8Application;
	}

	/// <summary>
	/// Thread-pool callback. It runs executePrivate on the instance passed as state, writes any
	/// exception to the event log and then rethrows it.
	/// </summary>
	private void executePrivateCatch( Object stateInfo )
	{
		try
		{
			((gamgetcacheapplicationdata)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
			throw;
		}
	}

	/// <summary>
	/// Core logic. It builds the cache name, looks up by application id when one is given, and on a
	/// miss or an empty entry it reads the database and caches each row it finds. When tracing is
	/// on, it brackets the work with trace messages.
	/// </summary>
	void executePrivate( )
	{
		// Any value above zero for the repository's tracing setting turns on the start and end
		// trace messages.
		if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-"+"==+GAMGetCacheApplicationData ====== START ---") ;
			context.StatusMessage( "GAMTrace-"+"Parm1:"+AV11CacheRepository.ToJSonString(false)) ;
			context.StatusMessage( "GAMTrace-"+"Parm2:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV16ApplicationId), 12, 0))) ;
			context.StatusMessage( "GAMTrace-"+"Parm3:"+AV17ApplicationGUID) ;
		}
		// AV13String holds the cached JSON. Clearing it first makes a zero application id, which
		// skips the lookup, fall through to the database path.
		AV13String = "";
		GXt_char1 = AV10CacheName;
		// Asks gamgetcachename for the cache name used for application entries; GXt_char1 is only
		// the out buffer for that call.
		new gamgetcachename(context ).execute( "Applications", out  GXt_char1) ;
		AV10CacheName = GXt_char1;
		// A zero id means the caller identifies the application by GUID alone. No cache lookup is
		// possible then, because entries are keyed by id.
		if ( ! ( 0 == AV16ApplicationId ) )
		{
			// Str pads the number to a fixed width and Trim removes the padding. For example,
			// repository 3 and application 42 give the key "RepId:3-AppId:42-".
			AV9CacheKey = "RepId:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV11CacheRepository.gxTpr_Id), 9, 0))+"-"+"AppId:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV16ApplicationId), 12, 0))+"-";
			AV13String = AV14GAMCache.getcache( AV10CacheName, AV9CacheKey);
		}
		// A value that is empty after RTrim counts as a cache miss.
		if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13String)) )
		{
			// Cache hit: the cached JSON is loaded into the caller's object and no database access
			// happens.
			AV8Application.FromJSonString(AV13String, null);
		}
		else
		{
			// Row counter flag: it stays 0 unless at least one application row is read, and the
			// not-found handling below checks it.
			AV21GXLvl19 = 0;
			// Supplies the filter inputs for cursor 0 before it is executed. The query text and
			// the meaning of the code list belong to gamgetcacheapplicationdata__default, which
			// initialize hands to the provider.
			pr_default.dynParam(0, new Object[]{ new Object[]{
			                                     AV17ApplicationGUID ,
			                                     A131AppId ,
			                                     AV16ApplicationId ,
			                                     A311AppGUID ,
			                                     AV11CacheRepository.gxTpr_Id ,
			                                     A1RepId } ,
			                                     new int[]{
			                                     7, 4, 4, 7, 3, 3
			                                     }
			});
			/* Using cursor P00BJ2 */
			pr_default.execute(0, new Object[] {AV11CacheRepository.gxTpr_Id, AV16ApplicationId, AV17ApplicationGUID});
			// Each loop in this class runs until the provider reports status 101, which the code
			// treats as no further rows. Every row that matches is mapped and cached.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// The provider writes each fetched row into the single-element P00BJ2 arrays, so
				// index 0 always holds the current row.
				A131AppId = P00BJ2_A131AppId[0];
				A1RepId = P00BJ2_A1RepId[0];
				A311AppGUID = P00BJ2_A311AppGUID[0];
				A325AppVer = P00BJ2_A325AppVer[0];
				A310AppName = P00BJ2_A310AppName[0];
				n310AppName = P00BJ2_n310AppName[0];
				A445AppDsc = P00BJ2_A445AppDsc[0];
				n445AppDsc = P00BJ2_n445AppDsc[0];
				A326AppComName = P00BJ2_A326AppComName[0];
				n326AppComName = P00BJ2_n326AppComName[0];
				A572AppCopyright = P00BJ2_A572AppCopyright[0];
				n572AppCopyright = P00BJ2_n572AppCopyright[0];
				A436AppParAppId = P00BJ2_A436AppParAppId[0];
				n436AppParAppId = P00BJ2_n436AppParAppId[0];
				A644AppBaseAppId = P00BJ2_A644AppBaseAppId[0];
				n644AppBaseAppId = P00BJ2_n644AppBaseAppId[0];
				A640AppRetMnuOptWithoutPrm = P00BJ2_A640AppRetMnuOptWithoutPrm[0];
				A1025AppAccessReqPrm = P00BJ2_A1025AppAccessReqPrm[0];
				A573AppOrder = P00BJ2_A573AppOrder[0];
				A748AppIsBaseApplication = P00BJ2_A748AppIsBaseApplication[0];
				A897AppType = P00BJ2_A897AppType[0];
				A400AppCreDate = P00BJ2_A400AppCreDate[0];
				n400AppCreDate = P00BJ2_n400AppCreDate[0];
				A402AppUpdDate = P00BJ2_A402AppUpdDate[0];
				n402AppUpdDate = P00BJ2_n402AppUpdDate[0];
				A1035AppCliAutoRegAnomymousUser = P00BJ2_A1035AppCliAutoRegAnomymousUser[0];
				A867AppCliId = P00BJ2_A867AppCliId[0];
				n867AppCliId = P00BJ2_n867AppCliId[0];
				A868AppCliSecret = P00BJ2_A868AppCliSecret[0];
				n868AppCliSecret = P00BJ2_n868AppCliSecret[0];
				A1029AppCliAccessUniqueByUser = P00BJ2_A1029AppCliAccessUniqueByUser[0];
				A873AppCliRevoked = P00BJ2_A873AppCliRevoked[0];
				n873AppCliRevoked = P00BJ2_n873AppCliRevoked[0];
				A1075AppCliAllowRemoteAuth = P00BJ2_A1075AppCliAllowRemoteAuth[0];
				n1075AppCliAllowRemoteAuth = P00BJ2_n1075AppCliAllowRemoteAuth[0];
				A1077AppCliAllowGetUserRoles = P00BJ2_A1077AppCliAllowGetUserRoles[0];
				n1077AppCliAllowGetUserRoles = P00BJ2_n1077AppCliAllowGetUserRoles[0];
				A1078AppCliAllowGetUserAdditionalDa = P00BJ2_A1078AppCliAllowGetUserAdditionalDa[0];
				n1078AppCliAllowGetUserAdditionalDa = P00BJ2_n1078AppCliAllowGetUserAdditionalDa[0];
				A1076AppCliLocalLoginURL = P00BJ2_A1076AppCliLocalLoginURL[0];
				n1076AppCliLocalLoginURL = P00BJ2_n1076AppCliLocalLoginURL[0];
				A871AppCliSiteURL = P00BJ2_A871AppCliSiteURL[0];
				n871AppCliSiteURL = P00BJ2_n871AppCliSiteURL[0];
				A870AppCliImageURL = P00BJ2_A870AppCliImageURL[0];
				n870AppCliImageURL = P00BJ2_n870AppCliImageURL[0];
				A913AppCliEncKey = P00BJ2_A913AppCliEncKey[0];
				A401AppCreUser = P00BJ2_A401AppCreUser[0];
				n401AppCreUser = P00BJ2_n401AppCreUser[0];
				A403AppUpdUser = P00BJ2_A403AppUpdUser[0];
				n403AppUpdUser = P00BJ2_n403AppUpdUser[0];
				// Marks that a matching row exists, so the not-found logging below is skipped.
				AV21GXLvl19 = 1;
				AV8Application.gxTpr_Id = A131AppId;
				AV8Application.gxTpr_Guid = StringUtil.Trim( A311AppGUID);
				AV8Application.gxTpr_Version = StringUtil.Trim( A325AppVer);
				AV8Application.gxTpr_Name = StringUtil.Trim( A310AppName);
				AV8Application.gxTpr_Description = StringUtil.Trim( A445AppDsc);
				AV8Application.gxTpr_Companyname = StringUtil.Trim( A326AppComName);
				AV8Application.gxTpr_Copyright = StringUtil.Trim( A572AppCopyright);
				AV8Application.gxTpr_Applicationparent = A436AppParAppId;
				AV8Application.gxTpr_Applicationbase = A644AppBaseAppId;
				AV8Application.gxTpr_Returnmenuoptionswithoutpermission = A640AppRetMnuOptWithoutPrm;
				AV8Application.gxTpr_Accessrequirespermission = A1025AppAccessReqPrm;
				AV8Application.gxTpr_Order = A573AppOrder;
				AV8Application.gxTpr_Isbaseapplication = A748AppIsBaseApplication;
				AV8Application.gxTpr_Type = A897AppType;
				AV8Application.gxTpr_Datecreated = A400AppCreDate;
				AV8Application.gxTpr_Dateupdated = A402AppUpdDate;
				AV8Application.gxTpr_Clientautoregisteranomymoususer = A1035AppCliAutoRegAnomymousUser;
				// String columns are trimmed on the way in, so the stored and cached values carry
				// no padding.
				AV8Application.gxTpr_Clientid = StringUtil.Trim( A867AppCliId);
				AV8Application.gxTpr_Clientsecret = StringUtil.Trim( A868AppCliSecret);
				AV8Application.gxTpr_Clientaccessuniquebyuser = A1029AppCliAccessUniqueByUser;
				AV8Application.gxTpr_Clientrevoked = A873AppCliRevoked;
				AV8Application.gxTpr_Clientallowremoteauthentication = A1075AppCliAllowRemoteAuth;
				AV8Application.gxTpr_Clientallowgetuserroles = A1077AppCliAllowGetUserRoles;
				AV8Application.gxTpr_Clientallowgetuseradditionaldata = A1078AppCliAllowGetUserAdditionalDa;
				AV8Application.gxTpr_Clientlocalloginurl = StringUtil.Trim( A1076AppCliLocalLoginURL);
				AV8Application.gxTpr_Clientcallbackurl = StringUtil.Trim( A871AppCliSiteURL);
				AV8Application.gxTpr_Clientimageurl = StringUtil.Trim( A870AppCliImageURL);
				AV8Application.gxTpr_Clientencryptionkey = StringUtil.Trim( A913AppCliEncKey);
				// Resets delegation to false before the property loop. An application without a
				// DelegateAuthorization.Enabled property therefore ends up not delegated.
				AV8Application.gxTpr_Isauthorizationdelegated = false;
				// S111 reads AV8Application.gxTpr_Id, so it must run after the id has been copied
				// above.
				S111 ();
				// returnInSub is the early-exit signal from S111; if it is set, cursor 0 is closed
				// and the run ends without caching.
				if ( returnInSub )
				{
					pr_default.close(0);
					cleanup();
					return;
				}
				/* Using cursor P00BJ3 */
				pr_default.execute(1, new Object[] {A1RepId, A131AppId});
				while ( (pr_default.getStatus(1) != 101) )
				{
					A699AppPropToken = P00BJ3_A699AppPropToken[0];
					A345AppPropId = P00BJ3_A345AppPropId[0];
					A347AppPropValue = P00BJ3_A347AppPropValue[0];
					n347AppPropValue = P00BJ3_n347AppPropValue[0];
					// Only properties whose token is "*" and whose id is one of the known names
					// map onto dedicated fields. Any other id, or a known id with a different
					// token, falls through to the generic Properties list at the end.
					if ( ( StringUtil.StrCmp(A345AppPropId, "ClientRepositoryGUID") == 0 ) && ( StringUtil.StrCmp(A699AppPropToken, "*") == 0 ) )
					{
						AV8Application.gxTpr_Clientrepositoryguid = StringUtil.Trim( A347AppPropValue);
					}
					else if ( ( StringUtil.StrCmp(A345AppPropId, "UseAbsoluteUrlByEnvironment") == 0 ) && ( StringUtil.StrCmp(A699AppPropToken, "*") == 0 ) )
					{
						// For the flag properties, only a trimmed value of exactly "1" means true,
						// and any other value, including an empty one, means false.
						if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 )
						{
							AV8Application.gxTpr_Useabsoluteurlbyenvironment = true;
						}
						else
						{
							AV8Application.gxTpr_Useabsoluteurlbyenvironment = false;
						}
					}
					else if ( ( StringUtil.StrCmp(A345AppPropId, "HomeObject") == 0 ) && ( StringUtil.StrCmp(A699AppPropToken, "*") == 0 ) )
					{
						AV8Application.gxTpr_Homeobject = StringUtil.Trim( A347AppPropValue);
					}
					else if ( ( StringUtil.StrCmp(A345AppPropId, "LogoutObject") == 0 ) && ( StringUtil.StrCmp(A699AppPropToken, "*") == 0 ) )
					{
						AV8Application.gxTpr_Logoutobject = StringUtil.Trim( A347AppPropValue);
					}
					else if ( ( StringUtil.StrCmp(A345AppPropId, "MainMenuId") == 0 ) && ( StringUtil.StrCmp(A699AppPropToken, "*") == 0 ) )
					{
						// NumberUtil.Val parses with "." as the decimal separator and the result
						// is cast to long. For example, "17" gives 17 and "17.9" gives 17.
						AV8Application.gxTpr_Mainmenuid = (long)(NumberUtil.Val( A347AppPropValue, "."));
					}
					else if ( ( StringUtil.StrCmp(A345AppPropId, "DelegateAuthorization.Enabled") == 0 ) && ( StringUtil.StrCmp(A699AppPropToken, "*") == 0 ) )
					{
						if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 )
						{
							AV8Application.gxTpr_Isauthorizationdelegated = true;
						}
						else
						{
							AV8Application.gxTpr_Isauthorizationdelegated = false;
						}
					}
					else if ( ( StringUtil.StrCmp(A345AppPropId, "DelegateAuthorization.Version") == 0 ) && ( StringUtil.StrCmp(A699AppPropToken, "*") == 0 ) )
					{
						AV8Application.gxTpr_Delegateauthorization.gxTpr_Version = StringUtil.Trim( A347AppPropValue);
					}
					else if ( ( StringUtil.StrCmp(A345AppPropId, "DelegateAuthorization.FileName") == 0 ) && ( StringUtil.StrCmp(A699AppPropToken, "*") == 0 ) )
					{
						AV8Application.gxTpr_Delegateauthorization.gxTpr_Filename = StringUtil.Trim( A347AppPropValue);
					}
					else if ( ( StringUtil.StrCmp(A345AppPropId, "DelegateAuthorization.Package") == 0 ) && ( StringUtil.StrCmp(A699AppPropToken, "*") == 0 ) )
					{
						AV8Application.gxTpr_Delegateauthorization.gxTpr_Package = StringUtil.Trim( A347AppPropValue);
					}
					else if ( ( StringUtil.StrCmp(A345AppPropId, "DelegateAuthorization.ClassName") == 0 ) && ( StringUtil.StrCmp(A699AppPropToken, "*") == 0 ) )
					{
						AV8Application.gxTpr_Delegateauthorization.gxTpr_Classname = StringUtil.Trim( A347AppPropValue);
					}
					else if ( ( StringUtil.StrCmp(A345AppPropId, "DelegateAuthorization.Method") == 0 ) && ( StringUtil.StrCmp(A699AppPropToken, "*") == 0 ) )
					{
						AV8Application.gxTpr_Delegateauthorization.gxTpr_Method = StringUtil.Trim( A347AppPropValue);
					}
					else
					{
						// A new property object is created for each row, so every entry added to
						// the list is a separate instance.
						AV18Property = new SdtPropertySDT(context);
						AV18Property.gxTpr_Id = StringUtil.Trim( A345AppPropId);
						AV18Property.gxTpr_Token = StringUtil.Trim( A699AppPropToken);
						AV18Property.gxTpr_Value = StringUtil.Trim( A347AppPropValue);
						AV8Application.gxTpr_Properties.Add(AV18Property, 0);
					}
					// Moves cursor 1 to the next property row; after the last row the status
					// becomes 101 and the loop ends.
					pr_default.readNext(1);
				}
				// Closes cursor 1 so that it can be executed again for the next application row.
				pr_default.close(1);
				// Sets the creation and update audit fields last, after S111 and the property loop
				// have finished with the object.
				AV8Application.gxTpr_Usercreated = A401AppCreUser;
				AV8Application.gxTpr_Datecreated = A400AppCreDate;
				AV8Application.gxTpr_Dateupdated = A402AppUpdDate;
				AV8Application.gxTpr_Userupdated = A403AppUpdUser;
				// The key is rebuilt from the id of the row that was read, not from the input. A
				// lookup by GUID alone is therefore cached under the same id-based key that later
				// id lookups use.
				AV9CacheKey = "RepId:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV11CacheRepository.gxTpr_Id), 9, 0))+"-"+"AppId:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV8Application.gxTpr_Id), 12, 0))+"-";
				AV13String = AV8Application.ToJSonString(false);
				// Stores the fully built application, including environment and properties, as
				// JSON under the cache name and key.
				AV14GAMCache.addcache( AV10CacheName, AV9CacheKey, AV13String);
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// No row matched: the repository JSON and the last cache key are logged, and the
			// result is marked as requiring permission. When the input id was zero, the logged key
			// is the empty value set in initialize.
			if ( AV21GXLvl19 == 0 )
			{
				new gamgenerategenerallog(context ).execute(  AV23Pgmname,  context.GetMessage( "Repository:", "")+AV11CacheRepository.ToJSonString(false)+context.GetMessage( " CacheKey:", "")+AV9CacheKey) ;
				AV8Application.gxTpr_Accessrequirespermission = true;
			}
		}
		// At the end of the run, tracing dumps the resulting application.
		if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
		{
			// Takes a copy through a JSON round trip and blanks the client secret and encryption
			// key only on that copy, so the returned object keeps both values.
			SdtApplicationSDT traceApplication = new SdtApplicationSDT(context);
			traceApplication.FromJSonString(AV8Application.ToJSonString(false), null);
			traceApplication.gxTpr_Clientsecret = "";
			traceApplication.gxTpr_Clientencryptionkey = "";
			context.StatusMessage( "GAMTrace-"+"&Application:"+traceApplication.ToJSonString(false)) ;
			context.StatusMessage( "GAMTrace-"+"==-GAMGetCacheApplicationData ====== END !!!") ;
		}
		// Reached on every path except the early return inside the row loop, which calls cleanup
		// itself.
		cleanup();
	}

	/// <summary>
	/// Reads the first environment row for the current repository and application id and copies it
	/// into the application's Environment. It then lets gambuildapplicationenvironmenturl fill in
	/// the URL data through the ref argument. When there is no row, the environment is left as it
	/// was.
	/// </summary>
	protected void S111( )
	{
		/* Using cursor P00BJ4 */
		pr_default.execute(2, new Object[] {AV11CacheRepository.gxTpr_Id, AV8Application.gxTpr_Id});
		while ( (pr_default.getStatus(2) != 101) )
		{
			// As with cursor 0, the P00BJ4 arrays hold the current row at index 0.
			A576AppEnvId = P00BJ4_A576AppEnvId[0];
			A131AppId = P00BJ4_A131AppId[0];
			A1RepId = P00BJ4_A1RepId[0];
			A577AppEnvGUID = P00BJ4_A577AppEnvGUID[0];
			A715AppEnvName = P00BJ4_A715AppEnvName[0];
			n715AppEnvName = P00BJ4_n715AppEnvName[0];
			A581AppEnvSrvHttps = P00BJ4_A581AppEnvSrvHttps[0];
			A578AppEnvSrvHost = P00BJ4_A578AppEnvSrvHost[0];
			A579AppEnvSrvPort = P00BJ4_A579AppEnvSrvPort[0];
			n579AppEnvSrvPort = P00BJ4_n579AppEnvSrvPort[0];
			A580AppEnvSrvVirDir = P00BJ4_A580AppEnvSrvVirDir[0];
			n580AppEnvSrvVirDir = P00BJ4_n580AppEnvSrvVirDir[0];
			A582AppEnvSrvPgmPac = P00BJ4_A582AppEnvSrvPgmPac[0];
			n582AppEnvSrvPgmPac = P00BJ4_n582AppEnvSrvPgmPac[0];
			A583AppEnvSrvPgmExt = P00BJ4_A583AppEnvSrvPgmExt[0];
			n583AppEnvSrvPgmExt = P00BJ4_n583AppEnvSrvPgmExt[0];
			AV8Application.gxTpr_Environment.gxTpr_Guid = StringUtil.Trim( A577AppEnvGUID);
			AV8Application.gxTpr_Environment.gxTpr_Name = StringUtil.Trim( A715AppEnvName);
			AV8Application.gxTpr_Environment.gxTpr_Secureprotocol = A581AppEnvSrvHttps;
			AV8Application.gxTpr_Environment.gxTpr_Host = StringUtil.Trim( A578AppEnvSrvHost);
			AV8Application.gxTpr_Environment.gxTpr_Port = A579AppEnvSrvPort;
			AV8Application.gxTpr_Environment.gxTpr_Virtualdirectory = StringUtil.Trim( A580AppEnvSrvVirDir);
			AV8Application.gxTpr_Environment.gxTpr_Programpackage = StringUtil.Trim( A582AppEnvSrvPgmPac);
			AV8Application.gxTpr_Environment.gxTpr_Programextension = StringUtil.Trim( A583AppEnvSrvPgmExt);
			// Runs after all the environment fields are set, because the URL builder reads them
			// from the application object.
			new gambuildapplicationenvironmenturl(context ).execute( ref  AV8Application) ;
			// Stops after the first row, so only one environment is applied even when several
			// match.
			break;
		}
		// Closes cursor 2 whether a row was found or not.
		pr_default.close(2);
	}

	/// <summary>
	/// Called at the end of every run. It closes connections only for a standalone instance
	/// (IsMain) and then calls exitApplication.
	/// </summary>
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
	/// Resets every working field to an empty value and creates the cache object and the data
	/// provider. It must run before executePrivate, and the execute entry points call it each time.
	/// </summary>
	public override void initialize( )
	{
		AV13String = "";
		AV10CacheName = "";
		GXt_char1 = "";
		AV9CacheKey = "";
		// The cache object used for both the lookup and the store in executePrivate.
		AV14GAMCache = new SdtGAMCache(context);
		scmdbuf = "";
		A311AppGUID = "";
		// Single-element output buffers: the provider writes one fetched row into them at a time.
		P00BJ2_A131AppId = new long[1] ;
		P00BJ2_A1RepId = new int[1] ;
		P00BJ2_A311AppGUID = new string[] {""} ;
		P00BJ2_A325AppVer = new string[] {""} ;
		P00BJ2_A310AppName = new string[] {""} ;
		P00BJ2_n310AppName = new bool[] {false} ;
		P00BJ2_A445AppDsc = new string[] {""} ;
		P00BJ2_n445AppDsc = new bool[] {false} ;
		P00BJ2_A326AppComName = new string[] {""} ;
		P00BJ2_n326AppComName = new bool[] {false} ;
		P00BJ2_A572AppCopyright = new string[] {""} ;
		P00BJ2_n572AppCopyright = new bool[] {false} ;
		P00BJ2_A436AppParAppId = new long[1] ;
		P00BJ2_n436AppParAppId = new bool[] {false} ;
		P00BJ2_A644AppBaseAppId = new long[1] ;
		P00BJ2_n644AppBaseAppId = new bool[] {false} ;
		P00BJ2_A640AppRetMnuOptWithoutPrm = new bool[] {false} ;
		P00BJ2_A1025AppAccessReqPrm = new bool[] {false} ;
		P00BJ2_A573AppOrder = new int[1] ;
		P00BJ2_A748AppIsBaseApplication = new bool[] {false} ;
		P00BJ2_A897AppType = new short[1] ;
		P00BJ2_A400AppCreDate = new DateTime[] {DateTime.MinValue} ;
		P00BJ2_n400AppCreDate = new bool[] {false} ;
		P00BJ2_A402AppUpdDate = new DateTime[] {DateTime.MinValue} ;
		P00BJ2_n402AppUpdDate = new bool[] {false} ;
		P00BJ2_A1035AppCliAutoRegAnomymousUser = new bool[] {false} ;
		P00BJ2_A867AppCliId = new string[] {""} ;
		P00BJ2_n867AppCliId = new bool[] {false} ;
		P00BJ2_A868AppCliSecret = new string[] {""} ;
		P00BJ2_n868AppCliSecret = new bool[] {false} ;
		P00BJ2_A1029AppCliAccessUniqueByUser = new bool[] {false} ;
		P00BJ2_A873AppCliRevoked = new DateTime[] {DateTime.MinValue} ;
		P00BJ2_n873AppCliRevoked = new bool[] {false} ;
		P00BJ2_A1075AppCliAllowRemoteAuth = new bool[] {false} ;
		P00BJ2_n1075AppCliAllowRemoteAuth = new bool[] {false} ;
		P00BJ2_A1077AppCliAllowGetUserRoles = new bool[] {false} ;
		P00BJ2_n1077AppCliAllowGetUserRoles = new bool[] {false} ;
		P00BJ2_A1078AppCliAllowGetUserAdditionalDa = new bool[] {false} ;
		P00BJ2_n1078AppCliAllowGetUserAdditionalDa = new bool[] {false} ;
		P00BJ2_A1076AppCliLocalLoginURL = new string[] {""} ;
		P00BJ2_n1076AppCliLocalLoginURL = new bool[] {false} ;
		P00BJ2_A871AppCliSiteURL = new string[] {""} ;
		P00BJ2_n871AppCliSiteURL = new bool[] {false} ;
		P00BJ2_A870AppCliImageURL = new string[] {""} ;
		P00BJ2_n870AppCliImageURL = new bool[] {false} ;
		P00BJ2_A913AppCliEncKey = new string[] {""} ;
		P00BJ2_A401AppCreUser = new string[] {""} ;
		P00BJ2_n401AppCreUser = new bool[] {false} ;
		P00BJ2_A403AppUpdUser = new string[] {""} ;
		P00BJ2_n403AppUpdUser = new bool[] {false} ;
		A325AppVer = "";
		A310AppName = "";
		A445AppDsc = "";
		A326AppComName = "";
		A572AppCopyright = "";
		A400AppCreDate = (DateTime)(DateTime.MinValue);
		A402AppUpdDate = (DateTime)(DateTime.MinValue);
		A867AppCliId = "";
		A868AppCliSecret = "";
		A873AppCliRevoked = (DateTime)(DateTime.MinValue);
		A1076AppCliLocalLoginURL = "";
		A871AppCliSiteURL = "";
		A870AppCliImageURL = "";
		A913AppCliEncKey = "";
		A401AppCreUser = "";
		A403AppUpdUser = "";
		P00BJ3_A1RepId = new int[1] ;
		P00BJ3_A131AppId = new long[1] ;
		P00BJ3_A699AppPropToken = new string[] {""} ;
		P00BJ3_A345AppPropId = new string[] {""} ;
		P00BJ3_A347AppPropValue = new string[] {""} ;
		P00BJ3_n347AppPropValue = new bool[] {false} ;
		A699AppPropToken = "";
		A345AppPropId = "";
		A347AppPropValue = "";
		AV18Property = new SdtPropertySDT(context);
		AV23Pgmname = "";
		P00BJ4_A576AppEnvId = new long[1] ;
		P00BJ4_A131AppId = new long[1] ;
		P00BJ4_A1RepId = new int[1] ;
		P00BJ4_A577AppEnvGUID = new string[] {""} ;
		P00BJ4_A715AppEnvName = new string[] {""} ;
		P00BJ4_n715AppEnvName = new bool[] {false} ;
		P00BJ4_A581AppEnvSrvHttps = new bool[] {false} ;
		P00BJ4_A578AppEnvSrvHost = new string[] {""} ;
		P00BJ4_A579AppEnvSrvPort = new int[1] ;
		P00BJ4_n579AppEnvSrvPort = new bool[] {false} ;
		P00BJ4_A580AppEnvSrvVirDir = new string[] {""} ;
		P00BJ4_n580AppEnvSrvVirDir = new bool[] {false} ;
		P00BJ4_A582AppEnvSrvPgmPac = new string[] {""} ;
		P00BJ4_n582AppEnvSrvPgmPac = new bool[] {false} ;
		P00BJ4_A583AppEnvSrvPgmExt = new string[] {""} ;
		P00BJ4_n583AppEnvSrvPgmExt = new bool[] {false} ;
		A577AppEnvGUID = "";
		A715AppEnvName = "";
		A578AppEnvSrvHost = "";
		A580AppEnvSrvVirDir = "";
		A582AppEnvSrvPgmPac = "";
		A583AppEnvSrvPgmExt = "";
		// The three buffer groups are listed in cursor order: 0 for application rows, 1 for
		// properties, 2 for the environment. Their column order must match the cursor definitions
		// in gamgetcacheapplicationdata__default, or values land in the wrong fields.
		pr_default = new DataStoreProvider(context, new gamgetcacheapplicationdata__default(),
			new Object[][] {
				new Object[] {
				P00BJ2_A131AppId, P00BJ2_A1RepId, P00BJ2_A311AppGUID, P00BJ2_A325AppVer, P00BJ2_A310AppName, P00BJ2_n310AppName, P00BJ2_A445AppDsc, P00BJ2_n445AppDsc, P00BJ2_A326AppComName, P00BJ2_n326AppComName,
				P00BJ2_A572AppCopyright, P00BJ2_n572AppCopyright, P00BJ2_A436AppParAppId, P00BJ2_n436AppParAppId, P00BJ2_A644AppBaseAppId, P00BJ2_n644AppBaseAppId, P00BJ2_A640AppRetMnuOptWithoutPrm, P00BJ2_A1025AppAccessReqPrm, P00BJ2_A573AppOrder, P00BJ2_A748AppIsBaseApplication,
				P00BJ2_A897AppType, P00BJ2_A400AppCreDate, P00BJ2_n400AppCreDate, P00BJ2_A402AppUpdDate, P00BJ2_n402AppUpdDate, P00BJ2_A1035AppCliAutoRegAnomymousUser, P00BJ2_A867AppCliId, P00BJ2_n867AppCliId, P00BJ2_A868AppCliSecret, P00BJ2_n868AppCliSecret,
				P00BJ2_A1029AppCliAccessUniqueByUser, P00BJ2_A873AppCliRevoked, P00BJ2_n873AppCliRevoked, P00BJ2_A1075AppCliAllowRemoteAuth, P00BJ2_n1075AppCliAllowRemoteAuth, P00BJ2_A1077AppCliAllowGetUserRoles, P00BJ2_n1077AppCliAllowGetUserRoles, P00BJ2_A1078AppCliAllowGetUserAdditionalDa, P00BJ2_n1078AppCliAllowGetUserAdditionalDa, P00BJ2_A1076AppCliLocalLoginURL,
				P00BJ2_n1076AppCliLocalLoginURL, P00BJ2_A871AppCliSiteURL, P00BJ2_n871AppCliSiteURL, P00BJ2_A870AppCliImageURL, P00BJ2_n870AppCliImageURL, P00BJ2_A913AppCliEncKey, P00BJ2_A401AppCreUser, P00BJ2_n401AppCreUser, P00BJ2_A403AppUpdUser, P00BJ2_n403AppUpdUser
				}
				, new Object[] {
				P00BJ3_A1RepId, P00BJ3_A131AppId, P00BJ3_A699AppPropToken, P00BJ3_A345AppPropId, P00BJ3_A347AppPropValue, P00BJ3_n347AppPropValue
				}
				, new Object[] {
				P00BJ4_A576AppEnvId, P00BJ4_A131AppId, P00BJ4_A1RepId, P00BJ4_A577AppEnvGUID, P00BJ4_A715AppEnvName, P00BJ4_n715AppEnvName, P00BJ4_A581AppEnvSrvHttps, P00BJ4_A578AppEnvSrvHost, P00BJ4_A579AppEnvSrvPort, P00BJ4_n579AppEnvSrvPort,
				P00BJ4_A580AppEnvSrvVirDir, P00BJ4_n580AppEnvSrvVirDir, P00BJ4_A582AppEnvSrvPgmPac, P00BJ4_n582AppEnvSrvPgmPac, P00BJ4_A583AppEnvSrvPgmExt, P00BJ4_n583AppEnvSrvPgmExt
				}
			}
		);
		// Program name passed to gamgenerategenerallog when no application row is found.
		AV23Pgmname = "GAMGetCacheApplicationData";
		/* GeneXus formulas. */
		AV23Pgmname = "GAMGetCacheApplicationData";
		// Clears the context's error code before the run.
		context.Gx_err = 0;
	}

	/// <summary>
	/// Flag counter for the application row loop: 0 means no row was read, 1 means at least one
	/// was.
	/// </summary>
	private short AV21GXLvl19 ;
	private short A897AppType ;
	private int AV11CacheRepository_gxTpr_Id ;
	private int A1RepId ;
	private int A573AppOrder ;
	private int A579AppEnvSrvPort ;
	/// <summary>
	/// Input id; zero sends the lookup to the GUID path through the database.
	/// </summary>
	private long AV16ApplicationId ;
	private long A131AppId ;
	private long A436AppParAppId ;
	private long A644AppBaseAppId ;
	private long A576AppEnvId ;
	private string AV17ApplicationGUID ;
	/// <summary>
	/// Holds the cached JSON on a lookup and the serialized application before it is stored.
	/// </summary>
	private string AV13String ;
	private string AV10CacheName ;
	private string GXt_char1 ;
	/// <summary>
	/// Last cache key built: from the input id before the lookup, and from each row's id when
	/// storing.
	/// </summary>
	private string AV9CacheKey ;
	private string scmdbuf ;
	private string A311AppGUID ;
	private string A325AppVer ;
	private string A310AppName ;
	private string A445AppDsc ;
	private string A326AppComName ;
	private string A572AppCopyright ;
	private string A867AppCliId ;
	private string A868AppCliSecret ;
	private string A913AppCliEncKey ;
	private string A699AppPropToken ;
	private string A345AppPropId ;
	private string AV23Pgmname ;
	private string A577AppEnvGUID ;
	private string A715AppEnvName ;
	private string A578AppEnvSrvHost ;
	private string A580AppEnvSrvVirDir ;
	private string A582AppEnvSrvPgmPac ;
	private string A583AppEnvSrvPgmExt ;
	private DateTime A400AppCreDate ;
	private DateTime A402AppUpdDate ;
	private DateTime A873AppCliRevoked ;
	/// <summary>
	/// The n-prefixed flags are null indicators that the provider fills alongside the nullable
	/// column values.
	/// </summary>
	private bool n310AppName ;
	private bool n445AppDsc ;
	private bool n326AppComName ;
	private bool n572AppCopyright ;
	private bool n436AppParAppId ;
	private bool n644AppBaseAppId ;
	private bool A640AppRetMnuOptWithoutPrm ;
	private bool A1025AppAccessReqPrm ;
	private bool A748AppIsBaseApplication ;
	private bool n400AppCreDate ;
	private bool n402AppUpdDate ;
	private bool A1035AppCliAutoRegAnomymousUser ;
	private bool n867AppCliId ;
	private bool n868AppCliSecret ;
	private bool A1029AppCliAccessUniqueByUser ;
	private bool n873AppCliRevoked ;
	private bool A1075AppCliAllowRemoteAuth ;
	private bool n1075AppCliAllowRemoteAuth ;
	private bool A1077AppCliAllowGetUserRoles ;
	private bool n1077AppCliAllowGetUserRoles ;
	private bool A1078AppCliAllowGetUserAdditionalDa ;
	private bool n1078AppCliAllowGetUserAdditionalDa ;
	private bool n1076AppCliLocalLoginURL ;
	private bool n871AppCliSiteURL ;
	private bool n870AppCliImageURL ;
	private bool n401AppCreUser ;
	private bool n403AppUpdUser ;
	/// <summary>
	/// Early-exit signal checked after S111 returns.
	/// </summary>
	private bool returnInSub ;
	private bool n347AppPropValue ;
	private bool n715AppEnvName ;
	private bool A581AppEnvSrvHttps ;
	private bool n579AppEnvSrvPort ;
	private bool n580AppEnvSrvVirDir ;
	private bool n582AppEnvSrvPgmPac ;
	private bool n583AppEnvSrvPgmExt ;
	private string A1076AppCliLocalLoginURL ;
	private string A871AppCliSiteURL ;
	private string A870AppCliImageURL ;
	private string A401AppCreUser ;
	private string A403AppUpdUser ;
	private string A347AppPropValue ;
	private SdtGAMCache AV14GAMCache ;
	private IGxDataStore dsGAM ;
	private IGxDataStore dsDefault ;
	/// <summary>
	/// Holds the fresh object that executeUdp creates before it delegates to execute.
	/// </summary>
	private SdtApplicationSDT aP3_Application ;
	/// <summary>
	/// Data provider created in initialize and used for cursor 0 (applications), 1 (properties) and
	/// 2 (environment).
	/// </summary>
	private IDataStoreProvider pr_default ;
	private long[] P00BJ2_A131AppId ;
	private int[] P00BJ2_A1RepId ;
	private string[] P00BJ2_A311AppGUID ;
	private string[] P00BJ2_A325AppVer ;
	private string[] P00BJ2_A310AppName ;
	private bool[] P00BJ2_n310AppName ;
	private string[] P00BJ2_A445AppDsc ;
	private bool[] P00BJ2_n445AppDsc ;
	private string[] P00BJ2_A326AppComName ;
	private bool[] P00BJ2_n326AppComName ;
	private string[] P00BJ2_A572AppCopyright ;
	private bool[] P00BJ2_n572AppCopyright ;
	private long[] P00BJ2_A436AppParAppId ;
	private bool[] P00BJ2_n436AppParAppId ;
	private long[] P00BJ2_A644AppBaseAppId ;
	private bool[] P00BJ2_n644AppBaseAppId ;
	private bool[] P00BJ2_A640AppRetMnuOptWithoutPrm ;
	private bool[] P00BJ2_A1025AppAccessReqPrm ;
	private int[] P00BJ2_A573AppOrder ;
	private bool[] P00BJ2_A748AppIsBaseApplication ;
	private short[] P00BJ2_A897AppType ;
	private DateTime[] P00BJ2_A400AppCreDate ;
	private bool[] P00BJ2_n400AppCreDate ;
	private DateTime[] P00BJ2_A402AppUpdDate ;
	private bool[] P00BJ2_n402AppUpdDate ;
	private bool[] P00BJ2_A1035AppCliAutoRegAnomymousUser ;
	private string[] P00BJ2_A867AppCliId ;
	private bool[] P00BJ2_n867AppCliId ;
	private string[] P00BJ2_A868AppCliSecret ;
	private bool[] P00BJ2_n868AppCliSecret ;
	private bool[] P00BJ2_A1029AppCliAccessUniqueByUser ;
	private DateTime[] P00BJ2_A873AppCliRevoked ;
	private bool[] P00BJ2_n873AppCliRevoked ;
	private bool[] P00BJ2_A1075AppCliAllowRemoteAuth ;
	private bool[] P00BJ2_n1075AppCliAllowRemoteAuth ;
	private bool[] P00BJ2_A1077AppCliAllowGetUserRoles ;
	private bool[] P00BJ2_n1077AppCliAllowGetUserRoles ;
	private bool[] P00BJ2_A1078AppCliAllowGetUserAdditionalDa ;
	private bool[] P00BJ2_n1078AppCliAllowGetUserAdditionalDa ;
	private string[] P00BJ2_A1076AppCliLocalLoginURL ;
	private bool[] P00BJ2_n1076AppCliLocalLoginURL ;
	private string[] P00BJ2_A871AppCliSiteURL ;
	private bool[] P00BJ2_n871AppCliSiteURL ;
	private string[] P00BJ2_A870AppCliImageURL ;
	private bool[] P00BJ2_n870AppCliImageURL ;
	private string[] P00BJ2_A913AppCliEncKey ;
	private string[] P00BJ2_A401AppCreUser ;
	private bool[] P00BJ2_n401AppCreUser ;
	private string[] P00BJ2_A403AppUpdUser ;
	private bool[] P00BJ2_n403AppUpdUser ;
	private int[] P00BJ3_A1RepId ;
	private long[] P00BJ3_A131AppId ;
	private string[] P00BJ3_A699AppPropToken ;
	private string[] P00BJ3_A345AppPropId ;
	private string[] P00BJ3_A347AppPropValue ;
	private bool[] P00BJ3_n347AppPropValue ;
	private long[] P00BJ4_A576AppEnvId ;
	private long[] P00BJ4_A131AppId ;
	private int[] P00BJ4_A1RepId ;
	private string[] P00BJ4_A577AppEnvGUID ;
	private string[] P00BJ4_A715AppEnvName ;
	private bool[] P00BJ4_n715AppEnvName ;
	private bool[] P00BJ4_A581AppEnvSrvHttps ;
	private string[] P00BJ4_A578AppEnvSrvHost ;
	private int[] P00BJ4_A579AppEnvSrvPort ;
	private bool[] P00BJ4_n579AppEnvSrvPort ;
	private string[] P00BJ4_A580AppEnvSrvVirDir ;
	private bool[] P00BJ4_n580AppEnvSrvVirDir ;
	private string[] P00BJ4_A582AppEnvSrvPgmPac ;
	private bool[] P00BJ4_n582AppEnvSrvPgmPac ;
	private string[] P00BJ4_A583AppEnvSrvPgmExt ;
	private bool[] P00BJ4_n583AppEnvSrvPgmExt ;
	/// <summary>
	/// The application being built or loaded; it is the caller's object that execute receives and
	/// hands back.
	/// </summary>
	private SdtApplicationSDT AV8Application ;
	private SdtPropertySDT AV18Property ;
	/// <summary>
	/// Supplies the repository id for the cursors and the cache key, and the setting that turns on
	/// tracing.
	/// </summary>
	private SdtCacheRepository AV11CacheRepository ;
}

}
