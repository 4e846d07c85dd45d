/*
 * Returns the full settings of one application in a GAM repository, reading a cache first and the
 * database only on a miss, and on a database hit writes the result back to the cache. The lookup
 * uses the numeric ID when it is nonzero, else the GUID, else the client ID. GUID and client ID
 * cache entries hold only the numeric ID, so those paths need a second cache read to reach the
 * JSON stored under the ID key. On a miss, one query reads the application row, then further
 * queries add language descriptions, name-value properties and the first environment to the same
 * SdtApplicationSDT. Inputs, row buffers and the result all live in instance fields, so each run
 * calls initialize before executePrivate, and executePrivate ends in cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Security;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Procedure object whose fields carry one request from an entry point through executePrivate
	/// and back out through the ref or return value.
	/// </summary>
	public class gamgetcacheapplicationdata : GXProcedure
	{
		/// <summary>
		/// Standalone construction: builds and owns a new context and loads its data stores. IsMain
		/// is true, so cleanup later closes that context's connections.
		/// </summary>
		public gamgetcacheapplicationdata( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores((GxContext)context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Construction inside a caller's context: shares it and leaves IsMain false, so cleanup
		/// does not close connections the caller still uses.
		/// </summary>
		public gamgetcacheapplicationdata( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Copies the inputs into fields, resets the buffers through initialize and runs the
		/// lookup. The object passed in is filled in place and then handed back through the ref
		/// parameter. On a cache hit it is overwritten from JSON, and on a database hit its fields
		/// are set row by row.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 long aP1_ApplicationId ,
							 string aP2_ApplicationGUID ,
							 string aP3_ApplicationClientId ,
							 ref SdtApplicationSDT aP4_Application )
		{
			this.AV11CacheRepository = aP0_CacheRepository;
			this.AV16ApplicationId = aP1_ApplicationId;
			this.AV17ApplicationGUID = aP2_ApplicationGUID;
			this.AV23ApplicationClientId = aP3_ApplicationClientId;
			this.AV8Application = aP4_Application;
			initialize();
			executePrivate();
			aP4_Application=this.AV8Application;
		}

		/// <summary>
		/// Function-style entry point: starts from a fresh SdtApplicationSDT held in the
		/// aP4_Application field, runs execute on it and returns the filled object.
		/// </summary>
		public SdtApplicationSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
											 long aP1_ApplicationId ,
											 string aP2_ApplicationGUID ,
											 string aP3_ApplicationClientId )
		{
			aP4_Application = new SdtApplicationSDT(context);
			execute(aP0_CacheRepository, aP1_ApplicationId, aP2_ApplicationGUID, aP3_ApplicationClientId, ref aP4_Application);
			return AV8Application ;
		}

		/// <summary>
		/// Runs the lookup through Submit on a second instance that has its own context. The inputs
		/// are copied onto that instance and its context takes its starting configuration from this
		/// one. initialize is called on it here, before Submit, because Submit goes straight to
		/// executePrivate.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   long aP1_ApplicationId ,
								   string aP2_ApplicationGUID ,
								   string aP3_ApplicationClientId ,
								   ref SdtApplicationSDT aP4_Application )
		{
			gamgetcacheapplicationdata objgamgetcacheapplicationdata;
			objgamgetcacheapplicationdata = new gamgetcacheapplicationdata();
			objgamgetcacheapplicationdata.AV11CacheRepository = aP0_CacheRepository;
			objgamgetcacheapplicationdata.AV16ApplicationId = aP1_ApplicationId;
			objgamgetcacheapplicationdata.AV17ApplicationGUID = aP2_ApplicationGUID;
			objgamgetcacheapplicationdata.AV23ApplicationClientId = aP3_ApplicationClientId;
			objgamgetcacheapplicationdata.AV8Application = aP4_Application;
			objgamgetcacheapplicationdata.context.SetSubmitInitialConfig(context);
			objgamgetcacheapplicationdata.initialize();
			Submit( executePrivateCatch,objgamgetcacheapplicationdata);
			aP4_Application=this.AV8Application;
		}

		/// <summary>
		/// Callback given to Submit. It runs executePrivate on the instance passed as state, writes
		/// any exception to the event log, then rethrows so the failure still reaches the caller.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetcacheapplicationdata)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}
		void executePrivate( )
		{
			// Tracing runs only when the repository's Enabletracing value is above zero. Each line
			// goes to the context's status messages with a GAMTrace- prefix, and the same check at
			// the end prints the result.
			if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+GAMGetCacheApplicationData ====== START ---" );
				// The repository ID is printed untrimmed in a field 9 wide, while the application
				// ID is trimmed. For example, ID 42 prints as "42" with no padding.
				context.StatusMessage( "GAMTrace-Parm1:" + StringUtil.Str( (decimal)(AV11CacheRepository.gxTpr_Id), 9, 0));
				context.StatusMessage( "GAMTrace-Parm2:" + StringUtil.Trim( StringUtil.Str( (decimal)(AV16ApplicationId), 12, 0)));
				context.StatusMessage( "GAMTrace-Parm3:" + AV17ApplicationGUID );
				context.StatusMessage( "GAMTrace-Parm4:" + AV23ApplicationClientId + ":" );
				// Logs the application object as it arrived, before any cache or database value
				// replaces its content.
				context.StatusMessage( "GAMTrace-Parm5:" + AV8Application.ToJSonString(false, true) );
			}
			// The client ID is cut to its first 100 characters, because Substring counts from 1,
			// and then trimmed. For example, "  web01  " becomes "web01". This trimmed value, not
			// the raw input, is used in the cache keys, the query and the not-found log text.
			AV22AppCliId = StringUtil.Trim( StringUtil.Substring( AV23ApplicationClientId, 1, 100)) ;
			// Cleared first, because only a nonblank value after the lookups below counts as a
			// cache hit.
			AV26GAMCacheValue = "";
			// A nonzero ID decides the path on its own. The GUID and client ID are then ignored
			// for the cache, and for the not-found text as well.
			if ( ! (0==AV16ApplicationId) )
			{
				// Builds a key from the ID written 12 wide with no decimals and then trimmed. For
				// example, ID 42 gives "AppId:42-", the same form written back at the end of a
				// database load.
				AV25GAMCacheKey = "AppId:" + StringUtil.Trim( StringUtil.Str( (decimal)(AV16ApplicationId), 12, 0)) + "-";
				// GXt_char1 is the temporary that receives the cached string through the out
				// parameter. It is copied into AV26GAMCacheValue after the call.
				GXt_char1 = AV26GAMCacheValue;
				// Reads the entry under the "com.genexus.gam.applications" category. The key is
				// passed by ref, and AV24Cache receives the cache handle that gamsetcache uses
				// later.
				new gamgetcache(context ).execute(  AV11CacheRepository, "com.genexus.gam.applications", AV27GAMChacheAdditionalName, ref  AV25GAMCacheKey, out  AV24Cache, out  GXt_char1) ;
				AV26GAMCacheValue = GXt_char1;
			}
			else
			{
				// The GUID path is taken only when the ID is zero and the GUID is not blank.
				if ( StringUtil.Len( StringUtil.RTrim( AV17ApplicationGUID)) > 0 )
				{
					// Under a GUID key the cache holds only the numeric ID as text, which is
					// stored at the end of a database load. It is read into AV20AppId_Str instead
					// of the JSON value.
					AV25GAMCacheKey = "AppGUID:" + StringUtil.Trim( AV17ApplicationGUID) + "-";
					GXt_char1 = AV20AppId_Str;
					new gamgetcache(context ).execute(  AV11CacheRepository, "com.genexus.gam.applications", AV27GAMChacheAdditionalName, ref  AV25GAMCacheKey, out  AV24Cache, out  GXt_char1) ;
					AV20AppId_Str = GXt_char1;
					// The ID key is built and read only when the GUID entry gave a nonblank ID.
					// Otherwise AV26GAMCacheValue stays empty and the database is queried.
					if ( StringUtil.Len( StringUtil.RTrim( AV20AppId_Str)) > 0 )
					{
						// The ID text from the cache is reused to form the ID key. For example, a
						// stored "42" gives "AppId:42-", matching the key written at the end of a
						// database load.
						AV25GAMCacheKey = "AppId:" + StringUtil.Trim( AV20AppId_Str) + "-";
						GXt_char1 = AV26GAMCacheValue;
						new gamgetcache(context).execute( AV11CacheRepository, "com.genexus.gam.applications", AV27GAMChacheAdditionalName, ref  AV25GAMCacheKey, out  AV24Cache, out  GXt_char1) ;
						AV26GAMCacheValue = GXt_char1;
					}
				}
				else
				{
					// The client ID path is the last option. If the ID is zero and the GUID and
					// trimmed client ID are both blank, no cache read happens and the database
					// query runs with all three filters empty.
					if ( StringUtil.Len( StringUtil.RTrim( AV22AppCliId)) > 0 )
					{
						// Works like the GUID path: the client ID entry holds only the numeric ID,
						// and the application JSON is then read under the ID key.
						AV25GAMCacheKey = "AppCliId:" + StringUtil.Trim( AV22AppCliId) + "-";
						GXt_char1 = AV20AppId_Str;
						new gamgetcache(context ).execute(  AV11CacheRepository, "com.genexus.gam.applications", AV27GAMChacheAdditionalName, ref  AV25GAMCacheKey, out  AV24Cache, out  GXt_char1) ;
						AV20AppId_Str = GXt_char1;
						if ( StringUtil.Len( StringUtil.RTrim( AV20AppId_Str)) > 0 )
						{
							AV25GAMCacheKey = "AppId:" + StringUtil.Trim( AV20AppId_Str) + "-";
							GXt_char1 = AV26GAMCacheValue;
							new gamgetcache(context ).execute(  AV11CacheRepository, "com.genexus.gam.applications", AV27GAMChacheAdditionalName, ref  AV25GAMCacheKey, out  AV24Cache, out  GXt_char1) ;
							AV26GAMCacheValue = GXt_char1;
						}
					}
				}
			}
			// Any nonblank cached value is taken to be the application's JSON, and the database is
			// skipped. Environment, languages and properties therefore all come from what was
			// cached.
			if ( StringUtil.Len( StringUtil.RTrim( AV26GAMCacheValue)) > 0 )
			{
				// Loads the cached JSON into the same object that the caller receives.
				AV8Application.FromJSonString(AV26GAMCacheValue, null);
			}
			else
			{
				// Acts as a found flag. It is set to 1 by the first row of cursor 0 and tested
				// after the loop to detect a missing application.
				AV31GXLvl45 = 0;
				// Supplies the inputs and current attribute values that cursor 0 needs to build
				// its query before it runs. The execute call that follows passes the repository
				// ID, application ID, GUID and trimmed client ID as its parameters.
				pr_default.dynParam(0, new Object[]{ new Object[]{
													 AV16ApplicationId ,
													 AV22AppCliId ,
													 AV17ApplicationGUID ,
													 A131AppId ,
													 A311AppGUID ,
													 A867AppCliId ,
													 AV11CacheRepository.gxTpr_Id ,
													 A1RepId } ,
													 new int[]{
													 4, 4, 10, 3, 3
													 }
				});
				/* Using cursor P00BJ2 */
				pr_default.execute(0, new Object[] {AV11CacheRepository.gxTpr_Id, AV16ApplicationId, AV17ApplicationGUID, AV22AppCliId});
				// A cursor status of 101 marks the end of its rows. Each pass of this loop handles
				// one matching application row.
				while ( (pr_default.getStatus(0) != 101) )
				{
					// Copies the current row out of the one-element buffers that the data store
					// fills. The n-prefixed flags receive the null indicators of nullable columns.
					A131AppId = P00BJ2_A131AppId[0];
					A1RepId = P00BJ2_A1RepId[0];
					A867AppCliId = P00BJ2_A867AppCliId[0];
					n867AppCliId = P00BJ2_n867AppCliId[0];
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
					// Set on the first row so that the not-found branch after the loop is skipped.
					AV31GXLvl45 = 1;
					// Maps the row onto the application object. Text columns are trimmed, and IDs,
					// flags, order, type and dates are copied as they are.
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
					AV8Application.gxTpr_Clientid = StringUtil.Trim( A867AppCliId);
					AV8Application.gxTpr_Clientsecret = StringUtil.Trim( A868AppCliSecret);
					AV8Application.gxTpr_Clientaccessuniquebyuser = A1029AppCliAccessUniqueByUser;
					AV8Application.gxTpr_Clientrevoked = A873AppCliRevoked;
					AV8Application.gxTpr_Clientallowremoteauthentication = A1075AppCliAllowRemoteAuth;
					AV8Application.gxTpr_Clientallowgetuserroles = A1077AppCliAllowGetUserRoles;
					AV8Application.gxTpr_Clientallowgetuseradditionaldata = A1078AppCliAllowGetUserAdditionalDa;
					AV8Application.gxTpr_Clientlocalloginurl = StringUtil.Trim( A1076AppCliLocalLoginURL);
					// The callback URL starts as the site URL. ClientCallbackURL properties read
					// below append to it, separated by ";".
					AV8Application.gxTpr_Clientcallbackurl = StringUtil.Trim( A871AppCliSiteURL);
					AV8Application.gxTpr_Clientimageurl = StringUtil.Trim( A870AppCliImageURL);
					AV8Application.gxTpr_Clientencryptionkey = StringUtil.Trim( A913AppCliEncKey);
					// Default state name. A nonblank ClientCallbackURLStateName property read
					// below replaces it with a lowercased value.
					AV8Application.gxTpr_Clientcallbackurlstatename = "state";
					AV8Application.gxTpr_Usercreated = A401AppCreUser;
					AV8Application.gxTpr_Datecreated = A400AppCreDate;
					AV8Application.gxTpr_Dateupdated = A402AppUpdDate;
					AV8Application.gxTpr_Userupdated = A403AppUpdUser;
					/* Using cursor P00BJ3 */
					pr_default.execute(1, new Object[] {A1RepId, A131AppId});
					while ( (pr_default.getStatus(1) != 101) )
					{
						A658AppLngId = P00BJ3_A658AppLngId[0];
						A659AppNameLng = P00BJ3_A659AppNameLng[0];
						A660AppDscLng = P00BJ3_A660AppDscLng[0];
						n660AppDscLng = P00BJ3_n660AppDscLng[0];
						// A new object is built for each language row before it is added, instead
						// of refilling one shared object.
						AV30Description = new SdtDescriptionSDT(context);
						AV30Description.gxTpr_Language = StringUtil.Trim( A658AppLngId);
						AV30Description.gxTpr_Name = StringUtil.Trim( A659AppNameLng);
						AV30Description.gxTpr_Text = StringUtil.Trim( A660AppDscLng);
						AV8Application.gxTpr_Descriptions.Add(AV30Description, 0);
						pr_default.readNext(1);
					}
					// Each nested cursor is closed after its loop, so it can run again for the
					// next row of cursor 0.
					pr_default.close(1);
					/* Using cursor P00BJ4 */
					pr_default.execute(2, new Object[] {A1RepId, A131AppId});
					while ( (pr_default.getStatus(2) != 101) )
					{
						A699AppPropToken = P00BJ4_A699AppPropToken[0];
						A345AppPropId = P00BJ4_A345AppPropId[0];
						A347AppPropValue = P00BJ4_A347AppPropValue[0];
						n347AppPropValue = P00BJ4_n347AppPropValue[0];
						// Most named properties are applied only when their token is "*". A row
						// with another token skips those branches and reaches the generic
						// Properties list at the end, unless its ID is ClientCallbackURL or
						// ApplicationLanguage.
						if ( StringUtil.StrCmp(A345AppPropId, "MainMenuId") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							// The value is parsed with "." as the decimal separator. Rounding to
							// 18 places keeps any fraction, and the cast to long then truncates
							// it. For example, "12.7" gives menu ID 12.
							AV8Application.gxTpr_Mainmenuid = (long)(Math.Round(NumberUtil.Val( A347AppPropValue, "."), 18, MidpointRounding.ToEven));
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "UseAbsoluteUrlByEnvironment") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							// Flag values count as set only when the trimmed value is "1" or
							// "true" in any letter case. For example, " TRUE " sets the flag,
							// while "yes" or "0" leaves it as it was. These branches only ever set
							// a flag to true.
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Useabsoluteurlbyenvironment = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "HomeObject") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Homeobject = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "AccountActivationObject") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Accountactivationobject = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "LogoutObject") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Logoutobject = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientAuthenticationRequestMustIncludeUserScopes") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Clientauthenticationrequestmustincludeuserscopes = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientDoNotShareUserIDs") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Clientdonotshareuserids = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientAllowGetUserData") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Clientallowgetuserdata = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientAllowGetSessionInitialProperties") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Clientallowgetsessioninitialproperties = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientAllowGetSessionApplicationData") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Clientallowgetsessionapplicationdata = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientAllowAdditionalScope") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Clientallowadditionalscope = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientCallbackURL") == 0 )
						{
							AV8Application.gxTpr_Clientcallbackurl = AV8Application.gxTpr_Clientcallbackurl + ";" + StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientCallbackURLisCustom") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Clientcallbackurliscustom = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientCallbackURLStateName") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							// A blank value keeps the default "state". A nonblank value is trimmed
							// and lowercased, so "MyState" becomes "mystate".
							if ( StringUtil.Len( StringUtil.RTrim( A347AppPropValue)) > 0 )
							{
								AV8Application.gxTpr_Clientcallbackurlstatename = StringUtil.Trim( StringUtil.Lower( A347AppPropValue));
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientAllowRemoteRestAuthentication") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Clientallowremoterestauthentication = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientAllowGetUserDataRest") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Clientallowgetuserdatarest = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientAllowGetUserAdditionalDataRest") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Clientallowgetuseradditionaldatarest = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientAllowGetUserRolesRest") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Clientallowgetuserrolesrest = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientAllowGetSessionInitialPropertiesRest") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Clientallowgetsessioninitialpropertiesrest = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientAllowGetSessionApplicationDataRest") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Clientallowgetsessionapplicationdatarest = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientAllowAdditionalScopeRest") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Clientallowadditionalscoperest = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ClientRepositoryGUID") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Clientrepositoryguid = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "DelegateAuthorization.Enabled") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Isauthorizationdelegated = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "DelegateAuthorization.Version") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							// The DelegateAuthorization branches fill the fields of the nested
							// Delegateauthorization object with trimmed text.
							AV8Application.gxTpr_Delegateauthorization.gxTpr_Version = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "DelegateAuthorization.FileName") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Delegateauthorization.gxTpr_Filename = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "DelegateAuthorization.Package") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Delegateauthorization.gxTpr_Package = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "DelegateAuthorization.ClassName") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Delegateauthorization.gxTpr_Classname = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "DelegateAuthorization.Method") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Delegateauthorization.gxTpr_Method = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "SSORestEnable") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Ssorestenable = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "SSORestMode") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Ssorestmode = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "SSORestUserAuthenticationTypeName") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							// Authentication type names are stored lowercased and trimmed, just
							// like the MiniApp and APIKey type names below.
							AV8Application.gxTpr_Ssorestuserauthenticationtypename = StringUtil.Trim( StringUtil.Lower( A347AppPropValue));
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "SSORestServerURL") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Ssorestserverurl = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "SSORestServerURL_isCustom") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Ssorestserverurl_iscustom = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "SSORestServerURL_SLO") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Ssorestserverurl_slo = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "SSORestServerRepositoryGUID") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Ssorestserverrepositoryguid = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "SSORestServerKey") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Ssorestserverkey = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "STSProtocolEnable") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Stsprotocolenable = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "STSMode") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Stsmode = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "STSServerClientPassword") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							// Decryption happens only if the STSProtocolEnable row has already set
							// the flag when this row is read. If cursor 2 returns the password row
							// first, the password stays unset.
							if ( AV8Application.gxTpr_Stsprotocolenable )
							{
								// The key is the application's GUID with its hyphens removed,
								// followed by a fixed suffix, then cut to its first 32 characters.
								// For example, a 36-character GUID with four hyphens leaves 32
								// characters, so the whole suffix is cut off.
								AV19KeyToDecrypt = StringUtil.StringReplace( AV8Application.gxTpr_Guid, "-", "") + "ABCDEFGHI";
								AV19KeyToDecrypt = StringUtil.Substring( AV19KeyToDecrypt, 1, 32);
								// Decryption runs only with a key of exactly 32 characters. For
								// example, a 20-character GUID without hyphens plus the
								// 9-character suffix gives 29 characters, and the password stays
								// unset.
								if ( StringUtil.Len( AV19KeyToDecrypt) == 32 )
								{
									// The trimmed stored value is decrypted with the derived key,
									// and the result is stored as the STS client password.
									AV8Application.gxTpr_Stsserverclientpassword = (string)(this.Decrypt64( StringUtil.Trim( A347AppPropValue), AV19KeyToDecrypt));
								}
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "STSServerRepositoryGUID") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Stsserverrepositoryguid = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "STSAuthorizationUserGUID") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Stsauthorizationuserguid = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "STSServerURL") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Stsserverurl = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "MiniAppEnable") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Miniappenable = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "MiniAppMode") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Miniappmode = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "MiniAppClientURL") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Miniappclienturl = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "MiniAppClientURL_isCustom") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Miniappclienturl_iscustom = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "MiniAppClientRepositoryGUID") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Miniappclientrepositoryguid = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "MiniAppUserAuthenticationTypeName") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Miniappuserauthenticationtypename = StringUtil.Trim( StringUtil.Lower( A347AppPropValue));
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "MiniAppServerURL") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Miniappserverurl = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "MiniAppServerURL_isCustom") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Miniappserverurl_iscustom = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "MiniAppServerRepositoryGUID") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Miniappserverrepositoryguid = StringUtil.Trim( A347AppPropValue);
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "APIKeyEnable") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Apikeyenable = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "APIKeyTimeout") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							// Parsed like MainMenuId, with the fraction truncated by the int cast.
							// For example, "30.9" gives a timeout of 30.
							AV8Application.gxTpr_Apikeytimeout = (int)(Math.Round(NumberUtil.Val( A347AppPropValue, "."), 18, MidpointRounding.ToEven));
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "APIKeyAllowOnlyAuthenticationTypeName") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							AV8Application.gxTpr_Apikeyallowonlyauthenticationtypename = StringUtil.Trim( StringUtil.Lower( A347AppPropValue));
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "APIKeyAllowScopeCustomization") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( A347AppPropValue), "1") == 0 || StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A347AppPropValue)), "true") == 0 )
							{
								AV8Application.gxTpr_Apikeyallowscopecustomization = true;
							}
						}
						else if ( StringUtil.StrCmp(A345AppPropId, "ApplicationLanguage") == 0 && StringUtil.StrCmp(A699AppPropToken, "*") != 0 )
						{
							AV29PropertyLanguage = new SdtPropertySDT(context);
							AV29PropertyLanguage.gxTpr_Id = StringUtil.Trim( A345AppPropId);
							AV29PropertyLanguage.gxTpr_Token = StringUtil.Trim( A699AppPropToken);
							AV29PropertyLanguage.gxTpr_Value = StringUtil.Trim( A347AppPropValue);
							AV28PropertyLanguages.Add(AV29PropertyLanguage, 0);
						}
						else
						{
							// Any property not handled by an earlier branch is kept as a trimmed
							// ID, token and value entry in Properties.
							AV18Property = new SdtPropertySDT(context);
							AV18Property.gxTpr_Id = StringUtil.Trim( A345AppPropId);
							AV18Property.gxTpr_Token = StringUtil.Trim( A699AppPropToken);
							AV18Property.gxTpr_Value = StringUtil.Trim( A347AppPropValue);
							AV8Application.gxTpr_Properties.Add(AV18Property, 0);
						}
						pr_default.readNext(2);
					}
					pr_default.close(2);
					// Runs after the property loop, so every ApplicationLanguage row is already
					// collected. The converted list replaces the application's Languages
					// collection as a whole.
					GXt_objcol_SdtApplicationLanguageSDT2 = new GeneXus.Utils.GXBaseCollection<SdtApplicationLanguageSDT>();
					new gamlanguage_convertpropertytolanguage(context ).execute(  AV28PropertyLanguages, out  GXt_objcol_SdtApplicationLanguageSDT2) ;
					AV8Application.gxTpr_Languages = GXt_objcol_SdtApplicationLanguageSDT2;
					// Loads the environment and builds its URL. If the subroutine asks for an
					// early return, cursor 0 is closed and cleanup runs before leaving.
					S111();
					if (returnInSub) 
					{
						pr_default.close(0);
						this.cleanup();
						if (true) return;
					}
					// Writes three cache entries. The full JSON goes under the ID key, and the ID
					// as text goes under the GUID key and the client ID key, which is the layout
					// the two-step lookups above expect.
					AV25GAMCacheKey = "AppId:" + StringUtil.Trim( StringUtil.Str( (decimal)(AV8Application.gxTpr_Id), 12, 0)) + "-";
					AV26GAMCacheValue = AV8Application.ToJSonString(false, true);
					// AV24Cache is the handle returned by the earlier lookup. If no lookup ran, it
					// is the new CacheAPI created in initialize.
					new gamsetcache(context ).execute(  AV11CacheRepository, ref  AV24Cache,  AV25GAMCacheKey,  AV26GAMCacheValue) ;
					// The GUID and client ID keys are built from the loaded record, not from the
					// inputs. So a lookup by ID still records both of the other keys.
					AV25GAMCacheKey = "AppGUID:" + StringUtil.Trim( AV8Application.gxTpr_Guid) + "-";
					AV26GAMCacheValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV8Application.gxTpr_Id), 12, 0));
					new gamsetcache(context ).execute(  AV11CacheRepository, ref  AV24Cache,  AV25GAMCacheKey,  AV26GAMCacheValue) ;
					AV25GAMCacheKey = "AppCliId:" + StringUtil.Trim( AV8Application.gxTpr_Clientid) + "-";
					AV26GAMCacheValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV8Application.gxTpr_Id), 12, 0));
					new gamsetcache(context ).execute(  AV11CacheRepository, ref  AV24Cache,  AV25GAMCacheKey,  AV26GAMCacheValue) ;
					// Moves to the next matching row. Each further row is copied onto the same
					// AV8Application and cached again.
					pr_default.readNext(0);
				}
				pr_default.close(0);
				// No row matched. A text naming the lookup that was used is built for the log, and
				// the returned object is marked as needing permission.
				if ( AV31GXLvl45 == 0 )
				{
					if ( ! (0==AV16ApplicationId) )
					{
						// The text follows the same priority as the lookup. For example, ID 42
						// gives "ID 42", otherwise the GUID is used, and otherwise the trimmed
						// client ID.
						AV21AppText = "ID " + StringUtil.Trim( StringUtil.Str( (decimal)(AV16ApplicationId), 12, 0));
					}
					else
					{
						if ( StringUtil.Len( StringUtil.RTrim( AV17ApplicationGUID)) > 0 )
						{
							AV21AppText = "GUID " + StringUtil.Trim( AV17ApplicationGUID);
						}
						else
						{
							AV21AppText = "ClientID " + StringUtil.Trim( AV22AppCliId);
						}
					}
					// The log entry names this procedure and includes the repository as JSON plus
					// the last cache key tried. That key is empty if no cache read happened.
					new gamgenerategenerallog(context ).execute(  AV34Pgmname, "read application " + AV21AppText + " in Repository:" + AV11CacheRepository.ToJSonString(false, true) + " CacheKey:" + AV25GAMCacheKey) ;
					// Even when nothing was found, the returned object demands permission for
					// access instead of keeping whatever flag it arrived with.
					AV8Application.gxTpr_Accessrequirespermission = true;
				}
			}
			if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&Application:" + AV8Application.ToJSonString(false, true) );
				context.StatusMessage( "GAMTrace-==-GAMGetCacheApplicationData ====== END !!!" );
			}
			// Runs on both the cache path and the database path. The early-return path above calls
			// cleanup itself.
			cleanup();
		}

		/// <summary>
		/// Reads the environment rows for this repository and application through cursor 3. The
		/// break keeps only the first row, and if there are no rows Environment is left as it was.
		/// </summary>
		protected void S111( )
		{
			/* 'GETENVIRONMENTAPPLICATION' Routine */
			returnInSub = false;
			/* Using cursor P00BJ5 */
			pr_default.execute(3, new Object[] {AV11CacheRepository.gxTpr_Id, AV8Application.gxTpr_Id});
			while ( (pr_default.getStatus(3) != 101) )
			{
				A576AppEnvId = P00BJ5_A576AppEnvId[0];
				A131AppId = P00BJ5_A131AppId[0];
				A1RepId = P00BJ5_A1RepId[0];
				A577AppEnvGUID = P00BJ5_A577AppEnvGUID[0];
				A715AppEnvName = P00BJ5_A715AppEnvName[0];
				n715AppEnvName = P00BJ5_n715AppEnvName[0];
				A581AppEnvSrvHttps = P00BJ5_A581AppEnvSrvHttps[0];
				A578AppEnvSrvHost = P00BJ5_A578AppEnvSrvHost[0];
				A579AppEnvSrvPort = P00BJ5_A579AppEnvSrvPort[0];
				n579AppEnvSrvPort = P00BJ5_n579AppEnvSrvPort[0];
				A580AppEnvSrvVirDir = P00BJ5_A580AppEnvSrvVirDir[0];
				n580AppEnvSrvVirDir = P00BJ5_n580AppEnvSrvVirDir[0];
				A582AppEnvSrvPgmPac = P00BJ5_A582AppEnvSrvPgmPac[0];
				n582AppEnvSrvPgmPac = P00BJ5_n582AppEnvSrvPgmPac[0];
				A583AppEnvSrvPgmExt = P00BJ5_A583AppEnvSrvPgmExt[0];
				n583AppEnvSrvPgmExt = P00BJ5_n583AppEnvSrvPgmExt[0];
				// The environment records the owning application's ID alongside its own ID, GUID,
				// name, protocol flag, host, port and program settings.
				AV8Application.gxTpr_Environment.gxTpr_Applicationid = AV8Application.gxTpr_Id;
				AV8Application.gxTpr_Environment.gxTpr_Id = A576AppEnvId;
				AV8Application.gxTpr_Environment.gxTpr_Guid = StringUtil.Trim( A577AppEnvGUID);
				AV8Application.gxTpr_Environment.gxTpr_Name = StringUtil.Trim( A715AppEnvName);
				AV8Application.gxTpr_Environment.gxTpr_Secureprotocol = A581AppEnvSrvHttps;
				AV8Application.gxTpr_Environment.gxTpr_Host = StringUtil.Trim( A578AppEnvSrvHost);
				AV8Application.gxTpr_Environment.gxTpr_Port = A579AppEnvSrvPort;
				AV8Application.gxTpr_Environment.gxTpr_Virtualdirectory = StringUtil.Trim( A580AppEnvSrvVirDir);
				AV8Application.gxTpr_Environment.gxTpr_Programpackage = StringUtil.Trim( A582AppEnvSrvPgmPac);
				AV8Application.gxTpr_Environment.gxTpr_Programextension = StringUtil.Trim( A583AppEnvSrvPgmExt);
				// Called after every environment field is set, because it takes the whole
				// application by ref to build the environment URL from them.
				new gambuildapplicationenvironmenturl(context ).execute( ref  AV8Application) ;
				break;
			}
			pr_default.close(3);
		}

		/// <summary>
		/// Ends a run. It closes cursors, closes the connections only when this object created its
		/// own context (IsMain), then calls ExitApp.
		/// </summary>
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
		/// Resets all fields before each run, so nothing carries over from a previous call. The
		/// one-element buffer arrays must exist before pr_default is built, because the provider is
		/// handed these exact arrays to fill.
		/// </summary>
		public override void initialize( )
		{
			AV22AppCliId = "";
			AV26GAMCacheValue = "";
			AV25GAMCacheKey = "";
			AV27GAMChacheAdditionalName = "";
			AV24Cache = new GeneXus.Utils.CacheAPI();
			AV20AppId_Str = "";
			GXt_char1 = "";
			scmdbuf = "";
			A311AppGUID = "";
			A867AppCliId = "";
			// Each P00BJn array holds one row of cursor n at a time and is read at index 0 after
			// every execute or readNext.
			P00BJ2_A131AppId = new long[1] ;
			P00BJ2_A1RepId = new int[1] ;
			P00BJ2_A867AppCliId = new string[] {""} ;
			P00BJ2_n867AppCliId = new bool[] {false} ;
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
			P00BJ3_A658AppLngId = new string[] {""} ;
			P00BJ3_A659AppNameLng = new string[] {""} ;
			P00BJ3_A660AppDscLng = new string[] {""} ;
			P00BJ3_n660AppDscLng = new bool[] {false} ;
			A658AppLngId = "";
			A659AppNameLng = "";
			A660AppDscLng = "";
			AV30Description = new SdtDescriptionSDT(context);
			P00BJ4_A1RepId = new int[1] ;
			P00BJ4_A131AppId = new long[1] ;
			P00BJ4_A699AppPropToken = new string[] {""} ;
			P00BJ4_A345AppPropId = new string[] {""} ;
			P00BJ4_A347AppPropValue = new string[] {""} ;
			P00BJ4_n347AppPropValue = new bool[] {false} ;
			A699AppPropToken = "";
			A345AppPropId = "";
			A347AppPropValue = "";
			AV19KeyToDecrypt = "";
			AV29PropertyLanguage = new SdtPropertySDT(context);
			// A new collection on each run, so ApplicationLanguage rows from a previous call are
			// not carried into Languages.
			AV28PropertyLanguages = new GXBaseCollection<SdtPropertySDT>(context, "PropertySDT", "genexus.security");
			AV18Property = new SdtPropertySDT(context);
			GXt_objcol_SdtApplicationLanguageSDT2 = new GeneXus.Utils.GXBaseCollection<SdtApplicationLanguageSDT>(context, "ApplicationLanguageSDT", "genexus.security");
			AV21AppText = "";
			AV34Pgmname = "";
			P00BJ5_A576AppEnvId = new long[1] ;
			P00BJ5_A131AppId = new long[1] ;
			P00BJ5_A1RepId = new int[1] ;
			P00BJ5_A577AppEnvGUID = new string[] {""} ;
			P00BJ5_A715AppEnvName = new string[] {""} ;
			P00BJ5_n715AppEnvName = new bool[] {false} ;
			P00BJ5_A581AppEnvSrvHttps = new bool[] {false} ;
			P00BJ5_A578AppEnvSrvHost = new string[] {""} ;
			P00BJ5_A579AppEnvSrvPort = new int[1] ;
			P00BJ5_n579AppEnvSrvPort = new bool[] {false} ;
			P00BJ5_A580AppEnvSrvVirDir = new string[] {""} ;
			P00BJ5_n580AppEnvSrvVirDir = new bool[] {false} ;
			P00BJ5_A582AppEnvSrvPgmPac = new string[] {""} ;
			P00BJ5_n582AppEnvSrvPgmPac = new bool[] {false} ;
			P00BJ5_A583AppEnvSrvPgmExt = new string[] {""} ;
			P00BJ5_n583AppEnvSrvPgmExt = new bool[] {false} ;
			A577AppEnvGUID = "";
			A715AppEnvName = "";
			A578AppEnvSrvHost = "";
			A580AppEnvSrvVirDir = "";
			A582AppEnvSrvPgmPac = "";
			A583AppEnvSrvPgmExt = "";
			// Binds the four cursors to their buffers in order 0 to 3. Within each inner array the
			// order must match the columns the cursor returns, or values land in the wrong fields.
			pr_default = new DataStoreProvider(context, new gamgetcacheapplicationdata__default(),
				new Object[][] {
					new Object[] {
					P00BJ2_A131AppId, P00BJ2_A1RepId, P00BJ2_A867AppCliId, P00BJ2_n867AppCliId, P00BJ2_A311AppGUID, P00BJ2_A325AppVer, P00BJ2_A310AppName, P00BJ2_n310AppName, P00BJ2_A445AppDsc, P00BJ2_n445AppDsc,
					P00BJ2_A326AppComName, P00BJ2_n326AppComName, P00BJ2_A572AppCopyright, P00BJ2_n572AppCopyright, P00BJ2_A436AppParAppId, P00BJ2_n436AppParAppId, P00BJ2_A644AppBaseAppId, P00BJ2_n644AppBaseAppId, P00BJ2_A640AppRetMnuOptWithoutPrm, P00BJ2_A1025AppAccessReqPrm,
					P00BJ2_A573AppOrder, P00BJ2_A748AppIsBaseApplication, P00BJ2_A897AppType, P00BJ2_A400AppCreDate, P00BJ2_n400AppCreDate, P00BJ2_A402AppUpdDate, P00BJ2_n402AppUpdDate, P00BJ2_A1035AppCliAutoRegAnomymousUser, P00BJ2_A868AppCliSecret, P00BJ2_n868AppCliSecret,
					P00BJ2_A1029AppCliAccessUniqueByUser, P00BJ2_A873AppCliRevoked, P00BJ2_n873AppCliRevoked, P00BJ2_A1075AppCliAllowRemoteAuth, P00BJ2_n1075AppCliAllowRemoteAuth, P00BJ2_A1077AppCliAllowGetUserRoles, P00BJ2_n1077AppCliAllowGetUserRoles, P00BJ2_A1078AppCliAllowGetUserAdditionalDa, P00BJ2_n1078AppCliAllowGetUserAdditionalDa, P00BJ2_A1076AppCliLocalLoginURL,
					P00BJ2_n1076AppCliLocalLoginURL, P00BJ2_A871AppCliSiteURL, P00BJ2_n871AppCliSiteURL, P00BJ2_A870AppCliImageURL, P00BJ2_n870AppCliImageURL, P00BJ2_A913AppCliEncKey, P00BJ2_A401AppCreUser, P00BJ2_n401AppCreUser, P00BJ2_A403AppUpdUser, P00BJ2_n403AppUpdUser
					}
					, new Object[] {
					P00BJ3_A1RepId, P00BJ3_A131AppId, P00BJ3_A658AppLngId, P00BJ3_A659AppNameLng, P00BJ3_A660AppDscLng, P00BJ3_n660AppDscLng
					}
					, new Object[] {
					P00BJ4_A1RepId, P00BJ4_A131AppId, P00BJ4_A699AppPropToken, P00BJ4_A345AppPropId, P00BJ4_A347AppPropValue, P00BJ4_n347AppPropValue
					}
					, new Object[] {
					P00BJ5_A576AppEnvId, P00BJ5_A131AppId, P00BJ5_A1RepId, P00BJ5_A577AppEnvGUID, P00BJ5_A715AppEnvName, P00BJ5_n715AppEnvName, P00BJ5_A581AppEnvSrvHttps, P00BJ5_A578AppEnvSrvHost, P00BJ5_A579AppEnvSrvPort, P00BJ5_n579AppEnvSrvPort,
					P00BJ5_A580AppEnvSrvVirDir, P00BJ5_n580AppEnvSrvVirDir, P00BJ5_A582AppEnvSrvPgmPac, P00BJ5_n582AppEnvSrvPgmPac, P00BJ5_A583AppEnvSrvPgmExt, P00BJ5_n583AppEnvSrvPgmExt
					}
				}
			);
			// Program name used as the source in the not-found log entry.
			AV34Pgmname = "GAMGetCacheApplicationData";
			/* GeneXus formulas. */
			AV34Pgmname = "GAMGetCacheApplicationData";
		}

		/// <summary>
		/// Found flag for cursor 0: 0 until a row is read, then 1.
		/// </summary>
		private short AV31GXLvl45 ;
		private short A897AppType ;
		private int AV11CacheRepository_gxTpr_Id ;
		private int A1RepId ;
		private int A573AppOrder ;
		private int A579AppEnvSrvPort ;
		private long AV16ApplicationId ;
		private long A131AppId ;
		private long A436AppParAppId ;
		private long A644AppBaseAppId ;
		private long A576AppEnvId ;
		private string AV17ApplicationGUID ;
		private string AV23ApplicationClientId ;
		private string AV22AppCliId ;
		private string AV26GAMCacheValue ;
		private string AV25GAMCacheKey ;
		private string AV27GAMChacheAdditionalName ;
		private string AV20AppId_Str ;
		private string GXt_char1 ;
		private string scmdbuf ;
		private string A311AppGUID ;
		private string A867AppCliId ;
		private string A325AppVer ;
		private string A310AppName ;
		private string A445AppDsc ;
		private string A326AppComName ;
		private string A572AppCopyright ;
		private string A868AppCliSecret ;
		private string A913AppCliEncKey ;
		private string A658AppLngId ;
		private string A659AppNameLng ;
		private string A660AppDscLng ;
		private string A699AppPropToken ;
		private string A345AppPropId ;
		private string AV19KeyToDecrypt ;
		private string AV21AppText ;
		private string AV34Pgmname ;
		private string A577AppEnvGUID ;
		private string A715AppEnvName ;
		private string A578AppEnvSrvHost ;
		private string A580AppEnvSrvVirDir ;
		private string A582AppEnvSrvPgmPac ;
		private string A583AppEnvSrvPgmExt ;
		private DateTime A400AppCreDate ;
		private DateTime A402AppUpdDate ;
		private DateTime A873AppCliRevoked ;
		private bool n867AppCliId ;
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
		private bool n660AppDscLng ;
		private bool n347AppPropValue ;
		/// <summary>
		/// Early-exit signal checked after S111. S111 clears it at its start.
		/// </summary>
		private bool returnInSub ;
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
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Cache handle shared by the gamgetcache reads and the gamsetcache writes within one run.
		/// </summary>
		private GeneXus.Utils.CacheAPI AV24Cache ;
		/// <summary>
		/// Data store provider that runs cursors 0 to 3 by index. It is built in initialize.
		/// </summary>
		private IDataStoreProvider pr_default ;
		private long[] P00BJ2_A131AppId ;
		private int[] P00BJ2_A1RepId ;
		private string[] P00BJ2_A867AppCliId ;
		private bool[] P00BJ2_n867AppCliId ;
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
		private string[] P00BJ3_A658AppLngId ;
		private string[] P00BJ3_A659AppNameLng ;
		private string[] P00BJ3_A660AppDscLng ;
		private bool[] P00BJ3_n660AppDscLng ;
		private int[] P00BJ4_A1RepId ;
		private long[] P00BJ4_A131AppId ;
		private string[] P00BJ4_A699AppPropToken ;
		private string[] P00BJ4_A345AppPropId ;
		private string[] P00BJ4_A347AppPropValue ;
		private bool[] P00BJ4_n347AppPropValue ;
		private long[] P00BJ5_A576AppEnvId ;
		private long[] P00BJ5_A131AppId ;
		private int[] P00BJ5_A1RepId ;
		private string[] P00BJ5_A577AppEnvGUID ;
		private string[] P00BJ5_A715AppEnvName ;
		private bool[] P00BJ5_n715AppEnvName ;
		private bool[] P00BJ5_A581AppEnvSrvHttps ;
		private string[] P00BJ5_A578AppEnvSrvHost ;
		private int[] P00BJ5_A579AppEnvSrvPort ;
		private bool[] P00BJ5_n579AppEnvSrvPort ;
		private string[] P00BJ5_A580AppEnvSrvVirDir ;
		private bool[] P00BJ5_n580AppEnvSrvVirDir ;
		private string[] P00BJ5_A582AppEnvSrvPgmPac ;
		private bool[] P00BJ5_n582AppEnvSrvPgmPac ;
		private string[] P00BJ5_A583AppEnvSrvPgmExt ;
		private bool[] P00BJ5_n583AppEnvSrvPgmExt ;
		private GXBaseCollection<SdtApplicationLanguageSDT> GXt_objcol_SdtApplicationLanguageSDT2 ;
		/// <summary>
		/// The result object. It is filled from the cache JSON or from the database rows, and
		/// returned by every entry point.
		/// </summary>
		private SdtApplicationSDT AV8Application ;
		private SdtDescriptionSDT AV30Description ;
		private SdtPropertySDT AV29PropertyLanguage ;
		private GXBaseCollection<SdtPropertySDT> AV28PropertyLanguages ;
		private SdtPropertySDT AV18Property ;
		private SdtCacheRepository AV11CacheRepository ;
		/// <summary>
		/// Target that executeUdp passes by ref to execute. It holds the fresh object created for
		/// that call.
		/// </summary>
		private SdtApplicationSDT aP4_Application ;
	}

}
