/*
 * Reads one security policy of a repository from the data store and fills a caller-supplied
 * SecurityPolicySDT with its settings, its extra properties and, on request, its per-language
 * descriptions. A caller goes through execute, executeUdp or executeSubmit; each stores the inputs
 * in fields, calls initialize to build the cursor buffers and the DataStoreProvider, then runs
 * executePrivate. executePrivate reads cursor 0 for the policy row, cursor 1 for its properties
 * and cursor 2 for descriptions, and records error 200 when no policy row matches. When the
 * repository's tracing is enabled it writes status messages at start and end, and cleanup closes
 * the cursors and, for a standalone instance, the connections.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Security;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Security.API
{

	/// <summary>
	/// Procedure object whose fields hold the inputs, the one-row fetch buffers and the current
	/// row's column values between steps, so one instance should serve one call at a time.
	/// </summary>
	public class gamgetsecuritypolicydata : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: builds its own context and loads the data stores, and sets
		/// IsMain so cleanup later closes the connections this instance opened.
		/// </summary>
		public gamgetsecuritypolicydata( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = this.context.GetDataStore("GAM");
			dsDefault = this.context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Runs inside the caller's context; IsMain is false so cleanup leaves the shared
		/// connections open.
		/// </summary>
		public gamgetsecuritypolicydata( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Synchronous entry point. The policy object is filled in place and handed back through
		/// the ref parameter; errors come back as a new collection, empty on success.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                             int aP1_SecPolId ,
                             bool aP2_LoadDescriptions ,
                             ref SdtSecurityPolicySDT aP3_SecurityPolicy ,
                             out GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV9SecPolId = aP1_SecPolId;
			this.AV11LoadDescriptions = aP2_LoadDescriptions;
			this.AV10SecurityPolicy = aP3_SecurityPolicy;
			this.AV17Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize replaces the Errors collection made just above, so errors always start
			// empty, and it must run before executePrivate because it creates pr_default.
			initialize();
			executePrivate();
			aP3_SecurityPolicy=this.AV10SecurityPolicy;
			aP4_Errors=this.AV17Errors;
		}

		/// <summary>
		/// Same as execute but returns the error collection instead of an out parameter, so a
		/// caller can test its Count directly.
		/// </summary>
		public GeneXus.Utils.GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                                        int aP1_SecPolId ,
                                                                        bool aP2_LoadDescriptions ,
                                                                        ref SdtSecurityPolicySDT aP3_SecurityPolicy )
		{
			execute(aP0_CacheRepository, aP1_SecPolId, aP2_LoadDescriptions, ref aP3_SecurityPolicy, out aP4_Errors);
			return AV17Errors ;
		}

		/// <summary>
		/// Background variant: copies the inputs onto a fresh instance with its own context, takes
		/// the caller's submit settings, and queues executePrivateCatch on that instance through
		/// Submit.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   int aP1_SecPolId ,
                                   bool aP2_LoadDescriptions ,
                                   ref SdtSecurityPolicySDT aP3_SecurityPolicy ,
                                   out GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			gamgetsecuritypolicydata objgamgetsecuritypolicydata;
			objgamgetsecuritypolicydata = new gamgetsecuritypolicydata();
			objgamgetsecuritypolicydata.AV8CacheRepository = aP0_CacheRepository;
			objgamgetsecuritypolicydata.AV9SecPolId = aP1_SecPolId;
			objgamgetsecuritypolicydata.AV11LoadDescriptions = aP2_LoadDescriptions;
			objgamgetsecuritypolicydata.AV10SecurityPolicy = aP3_SecurityPolicy;
			objgamgetsecuritypolicydata.AV17Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamgetsecuritypolicydata.context.SetSubmitInitialConfig(context);
			objgamgetsecuritypolicydata.initialize();
			Submit( executePrivateCatch,objgamgetsecuritypolicydata);
			aP3_SecurityPolicy=this.AV10SecurityPolicy;
			aP4_Errors=this.AV17Errors;
		}

		/// <summary>
		/// Wrapper used by Submit: logs any exception from the worker instance to the event log and
		/// rethrows it so the failure is not swallowed.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetsecuritypolicydata)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Both lists are cleared first because the policy object comes from the caller and may
			// hold entries from an earlier call; scalar fields are only overwritten when a row is
			// found.
			AV10SecurityPolicy.gxTpr_Properties.Clear();
			AV10SecurityPolicy.gxTpr_Descriptions.Clear();
			// Any value above zero turns on tracing, which echoes the repository id, policy id and
			// description flag as status messages.
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+GAMGetSecurityPolicyData ====== START ---" );
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV8CacheRepository.gxTpr_Id), 9, 0) );
				context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.Str( (decimal)(AV9SecPolId), 9, 0) );
				context.StatusMessage( "GAMTrace-Parm3:"+StringUtil.BoolToStr( AV11LoadDescriptions) );
			}
			// Found flag: stays 0 unless cursor 0 yields a row, and decides whether error 200 is
			// raised below.
			AV18GXLvl11 = 0;
			/* Using cursor P00R72 */
			pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV9SecPolId});
			while ( (pr_default.getStatus(0) != 101) )
			{
				// The provider fills element 0 of each buffer array on every fetch; those values
				// are copied into the column fields used by the rest of the loop.
				A16SecPolId = P00R72_A16SecPolId[0];
				A1RepId = P00R72_A1RepId[0];
				A283SecPolGUID = P00R72_A283SecPolGUID[0];
				A35SecPolName = P00R72_A35SecPolName[0];
				n35SecPolName = P00R72_n35SecPolName[0];
				A1028SecPolActSesPerUser = P00R72_A1028SecPolActSesPerUser[0];
				A23SecPolSesTimeOut = P00R72_A23SecPolSesTimeOut[0];
				A909SecPolOauthTokenExpire = P00R72_A909SecPolOauthTokenExpire[0];
				A1039SecPolOauthTokenMaxRenew = P00R72_A1039SecPolOauthTokenMaxRenew[0];
				A20SecPolPerChgPwd = P00R72_A20SecPolPerChgPwd[0];
				A1034SecPolFrecMinChangePwd = P00R72_A1034SecPolFrecMinChangePwd[0];
				A24SecPolMinLenPwd = P00R72_A24SecPolMinLenPwd[0];
				A25SecPolAmoCharNumericPwd = P00R72_A25SecPolAmoCharNumericPwd[0];
				A910SecPolAmoCharUpperCasePwd = P00R72_A910SecPolAmoCharUpperCasePwd[0];
				A911SecPolAmoCharSpecialPwd = P00R72_A911SecPolAmoCharSpecialPwd[0];
				A26SecPolAmoHisPwd = P00R72_A26SecPolAmoHisPwd[0];
				A392SecPolCreDate = P00R72_A392SecPolCreDate[0];
				n392SecPolCreDate = P00R72_n392SecPolCreDate[0];
				A393SecPolCreUser = P00R72_A393SecPolCreUser[0];
				n393SecPolCreUser = P00R72_n393SecPolCreUser[0];
				A394SecPolUpdDate = P00R72_A394SecPolUpdDate[0];
				n394SecPolUpdDate = P00R72_n394SecPolUpdDate[0];
				A395SecPolUpdUser = P00R72_A395SecPolUpdUser[0];
				n395SecPolUpdUser = P00R72_n395SecPolUpdUser[0];
				AV18GXLvl11 = 1;
				AV10SecurityPolicy.gxTpr_Id = A16SecPolId;
				// GUID and name are trimmed so padded column values do not reach the caller.
				AV10SecurityPolicy.gxTpr_Guid = StringUtil.Trim( A283SecPolGUID);
				AV10SecurityPolicy.gxTpr_Name = StringUtil.Trim( A35SecPolName);
				AV10SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions = A1028SecPolActSesPerUser;
				AV10SecurityPolicy.gxTpr_Websessiontimeout = A23SecPolSesTimeOut;
				AV10SecurityPolicy.gxTpr_Oauthtokenexpire = A909SecPolOauthTokenExpire;
				AV10SecurityPolicy.gxTpr_Oauthtokenmaximumrenovations = A1039SecPolOauthTokenMaxRenew;
				AV10SecurityPolicy.gxTpr_Periodchangepassword = A20SecPolPerChgPwd;
				AV10SecurityPolicy.gxTpr_Minimumtimetochangepasswords = A1034SecPolFrecMinChangePwd;
				AV10SecurityPolicy.gxTpr_Minimumlengthpassword = A24SecPolMinLenPwd;
				AV10SecurityPolicy.gxTpr_Minimumnumericcharacterspassword = A25SecPolAmoCharNumericPwd;
				AV10SecurityPolicy.gxTpr_Minimumuppercasecharacterspassword = A910SecPolAmoCharUpperCasePwd;
				AV10SecurityPolicy.gxTpr_Minimumspecialcharacterspassword = A911SecPolAmoCharSpecialPwd;
				AV10SecurityPolicy.gxTpr_Maximumpasswordhistoryentries = A26SecPolAmoHisPwd;
				/* Using cursor P00R73 */
				pr_default.execute(1, new Object[] {A1RepId, A16SecPolId});
				while ( (pr_default.getStatus(1) != 101) )
				{
					A1080SecPolPropToken = P00R73_A1080SecPolPropToken[0];
					A1079SecPolPropId = P00R73_A1079SecPolPropId[0];
					A1081SecPolPropValue = P00R73_A1081SecPolPropValue[0];
					// The property with id OauthAccessCodeExpire and token "*" goes into its own
					// typed field; every other id or token combination is kept as a generic
					// property.
					if ( ( StringUtil.StrCmp(A1079SecPolPropId, "OauthAccessCodeExpire") == 0 ) && ( StringUtil.StrCmp(A1080SecPolPropToken, "*") == 0 ) )
					{
						// The text is parsed with "." as decimal separator, rounded to 18 places
						// and cast to int, which truncates toward zero: "300.7" gives 300. A value
						// outside the int range makes the cast throw.
						AV10SecurityPolicy.gxTpr_Oauthaccesscodeexpire = (int)(Math.Round(NumberUtil.Val( A1081SecPolPropValue, "."), 18, MidpointRounding.ToEven));
					}
					else
					{
						// A new PropertySDT per row keeps each added item a separate object rather
						// than one instance reused.
						AV13Property = new SdtPropertySDT(context);
						AV13Property.gxTpr_Id = StringUtil.Trim( A1079SecPolPropId);
						AV13Property.gxTpr_Token = StringUtil.Trim( A1080SecPolPropToken);
						AV13Property.gxTpr_Value = StringUtil.Trim( A1081SecPolPropValue);
						AV10SecurityPolicy.gxTpr_Properties.Add(AV13Property, 0);
					}
					// Advances cursor 1; it is closed right after the loop so cursor 0 can be
					// continued or closed cleanly.
					pr_default.readNext(1);
				}
				pr_default.close(1);
				// Audit fields are copied after the property loop; they come from the cursor 0 row
				// already read.
				AV10SecurityPolicy.gxTpr_Datecreated = A392SecPolCreDate;
				AV10SecurityPolicy.gxTpr_Usercreated = A393SecPolCreUser;
				AV10SecurityPolicy.gxTpr_Dateupdated = A394SecPolUpdDate;
				AV10SecurityPolicy.gxTpr_Userupdated = A395SecPolUpdUser;
				/* Only the first matching row is read. */
				break;
			}
			// Cursor 0 is closed whether or not a row was read.
			pr_default.close(0);
			// No matching policy: error code 200 is added, with its message text looked up from
			// the GAM error-message domain.
			if ( AV18GXLvl11 == 0 )
			{
				AV16Error = new SdtErrorSDT(context);
				AV16Error.gxTpr_Code = 200;
				AV16Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV16Error.gxTpr_Code);
				AV17Errors.Add(AV16Error, 0);
			}
			// Descriptions are read only when no error was recorded, so a missing policy never
			// returns descriptions.
			if ( AV17Errors.Count == 0 )
			{
				if ( AV11LoadDescriptions )
				{
					/* Using cursor P00R74 */
					pr_default.execute(2, new Object[] {AV8CacheRepository.gxTpr_Id, AV9SecPolId});
					while ( (pr_default.getStatus(2) != 101) )
					{
						A16SecPolId = P00R74_A16SecPolId[0];
						A1RepId = P00R74_A1RepId[0];
						A690SecPolLngId = P00R74_A690SecPolLngId[0];
						A691SecPolNameLng = P00R74_A691SecPolNameLng[0];
						A845SecPolDscLng = P00R74_A845SecPolDscLng[0];
						n845SecPolDscLng = P00R74_n845SecPolDscLng[0];
						AV15Description = new SdtDescriptionSDT(context);
						AV15Description.gxTpr_Language = StringUtil.Trim( A690SecPolLngId);
						AV15Description.gxTpr_Name = StringUtil.Trim( A691SecPolNameLng);
						AV15Description.gxTpr_Text = StringUtil.Trim( A845SecPolDscLng);
						AV10SecurityPolicy.gxTpr_Descriptions.Add(AV15Description, 0);
						pr_default.readNext(2);
					}
					pr_default.close(2);
				}
			}
			// The trace end block serialises the filled policy and the error list as JSON, which
			// shows the final result even when the policy was not found.
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&SecurityPolicy:"+AV10SecurityPolicy.ToJSonString(false, true) );
				context.StatusMessage( "GAMTrace-&Errors:"+AV17Errors.ToJSonString(false) );
				context.StatusMessage( "GAMTrace-==-GAMGetSecurityPolicyData ====== END !!!" );
			}
			// cleanup runs at the end of every executePrivate, including the background path.
			cleanup();
		}

		/// <summary>
		/// Closes cursors, closes connections only for a standalone instance, then calls ExitApp.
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

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Resets every field and builds the fetch buffers; each array has one element because the
		/// provider writes one row at a time into element 0.
		/// </summary>
		public override void initialize( )
		{
			AV17Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			scmdbuf = "";
			P00R72_A16SecPolId = new int[1] ;
			P00R72_A1RepId = new int[1] ;
			P00R72_A283SecPolGUID = new string[] {""} ;
			P00R72_A35SecPolName = new string[] {""} ;
			P00R72_n35SecPolName = new bool[] {false} ;
			P00R72_A1028SecPolActSesPerUser = new short[1] ;
			P00R72_A23SecPolSesTimeOut = new int[1] ;
			P00R72_A909SecPolOauthTokenExpire = new int[1] ;
			P00R72_A1039SecPolOauthTokenMaxRenew = new short[1] ;
			P00R72_A20SecPolPerChgPwd = new short[1] ;
			P00R72_A1034SecPolFrecMinChangePwd = new int[1] ;
			P00R72_A24SecPolMinLenPwd = new short[1] ;
			P00R72_A25SecPolAmoCharNumericPwd = new short[1] ;
			P00R72_A910SecPolAmoCharUpperCasePwd = new short[1] ;
			P00R72_A911SecPolAmoCharSpecialPwd = new short[1] ;
			P00R72_A26SecPolAmoHisPwd = new short[1] ;
			P00R72_A392SecPolCreDate = new DateTime[] {DateTime.MinValue} ;
			P00R72_n392SecPolCreDate = new bool[] {false} ;
			P00R72_A393SecPolCreUser = new string[] {""} ;
			P00R72_n393SecPolCreUser = new bool[] {false} ;
			P00R72_A394SecPolUpdDate = new DateTime[] {DateTime.MinValue} ;
			P00R72_n394SecPolUpdDate = new bool[] {false} ;
			P00R72_A395SecPolUpdUser = new string[] {""} ;
			P00R72_n395SecPolUpdUser = new bool[] {false} ;
			A283SecPolGUID = "";
			A35SecPolName = "";
			A392SecPolCreDate = (DateTime)(DateTime.MinValue);
			A393SecPolCreUser = "";
			A394SecPolUpdDate = (DateTime)(DateTime.MinValue);
			A395SecPolUpdUser = "";
			P00R73_A1RepId = new int[1] ;
			P00R73_A16SecPolId = new int[1] ;
			P00R73_A1080SecPolPropToken = new string[] {""} ;
			P00R73_A1079SecPolPropId = new string[] {""} ;
			P00R73_A1081SecPolPropValue = new string[] {""} ;
			A1080SecPolPropToken = "";
			A1079SecPolPropId = "";
			A1081SecPolPropValue = "";
			AV13Property = new SdtPropertySDT(context);
			AV16Error = new SdtErrorSDT(context);
			P00R74_A16SecPolId = new int[1] ;
			P00R74_A1RepId = new int[1] ;
			P00R74_A690SecPolLngId = new string[] {""} ;
			P00R74_A691SecPolNameLng = new string[] {""} ;
			P00R74_A845SecPolDscLng = new string[] {""} ;
			P00R74_n845SecPolDscLng = new bool[] {false} ;
			A690SecPolLngId = "";
			A691SecPolNameLng = "";
			A845SecPolDscLng = "";
			AV15Description = new SdtDescriptionSDT(context);
			// The three inner arrays map to cursor indexes 0, 1 and 2 as used by
			// pr_default.execute, and within each the buffer order matches the order in which
			// executePrivate reads the columns.
			pr_default = new DataStoreProvider(context, new gamgetsecuritypolicydata__default(),
				new Object[][] {
					new Object[] {
					P00R72_A16SecPolId, P00R72_A1RepId, P00R72_A283SecPolGUID, P00R72_A35SecPolName, P00R72_n35SecPolName, P00R72_A1028SecPolActSesPerUser, P00R72_A23SecPolSesTimeOut, P00R72_A909SecPolOauthTokenExpire, P00R72_A1039SecPolOauthTokenMaxRenew, P00R72_A20SecPolPerChgPwd,
					P00R72_A1034SecPolFrecMinChangePwd, P00R72_A24SecPolMinLenPwd, P00R72_A25SecPolAmoCharNumericPwd, P00R72_A910SecPolAmoCharUpperCasePwd, P00R72_A911SecPolAmoCharSpecialPwd, P00R72_A26SecPolAmoHisPwd, P00R72_A392SecPolCreDate, P00R72_n392SecPolCreDate, P00R72_A393SecPolCreUser, P00R72_n393SecPolCreUser,
					P00R72_A394SecPolUpdDate, P00R72_n394SecPolUpdDate, P00R72_A395SecPolUpdUser, P00R72_n395SecPolUpdUser
					}
					,
					new Object[] {
					P00R73_A1RepId, P00R73_A16SecPolId, P00R73_A1080SecPolPropToken, P00R73_A1079SecPolPropId, P00R73_A1081SecPolPropValue
					}
					,
					new Object[] {
					P00R74_A16SecPolId, P00R74_A1RepId, P00R74_A690SecPolLngId, P00R74_A691SecPolNameLng, P00R74_A845SecPolDscLng, P00R74_n845SecPolDscLng
					}
				}
			);
		}

		/// <summary>
		/// Found flag for the policy row, set by executePrivate and tested before errors are
		/// raised.
		/// </summary>
		private short AV18GXLvl11 ;
		private short A1028SecPolActSesPerUser ;
		private short A1039SecPolOauthTokenMaxRenew ;
		private short A20SecPolPerChgPwd ;
		private short A24SecPolMinLenPwd ;
		private short A25SecPolAmoCharNumericPwd ;
		private short A910SecPolAmoCharUpperCasePwd ;
		private short A911SecPolAmoCharSpecialPwd ;
		private short A26SecPolAmoHisPwd ;
		/// <summary>
		/// Policy id requested by the caller, used as a filter by cursors 0 and 2.
		/// </summary>
		private int AV9SecPolId ;
		private int A16SecPolId ;
		private int A1RepId ;
		private int A23SecPolSesTimeOut ;
		private int A909SecPolOauthTokenExpire ;
		private int A1034SecPolFrecMinChangePwd ;
		private string scmdbuf ;
		private string A283SecPolGUID ;
		private string A35SecPolName ;
		private string A1080SecPolPropToken ;
		private string A1079SecPolPropId ;
		private string A690SecPolLngId ;
		private string A691SecPolNameLng ;
		private string A845SecPolDscLng ;
		private DateTime A392SecPolCreDate ;
		private DateTime A394SecPolUpdDate ;
		private bool AV11LoadDescriptions ;
		/// <summary>
		/// Flags set alongside the nullable columns on each fetch; the mapping above copies the
		/// value fields and does not read these flags.
		/// </summary>
		private bool n35SecPolName ;
		private bool n392SecPolCreDate ;
		private bool n393SecPolCreUser ;
		private bool n394SecPolUpdDate ;
		private bool n395SecPolUpdUser ;
		private bool n845SecPolDscLng ;
		private string A393SecPolCreUser ;
		private string A395SecPolUpdUser ;
		private string A1081SecPolPropValue ;
		/// <summary>
		/// Both data stores are fetched by name in each constructor; the queries themselves go
		/// through pr_default.
		/// </summary>
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtSecurityPolicySDT aP3_SecurityPolicy ;
		/// <summary>
		/// Cursor provider created in initialize; every execute, getStatus, readNext and close call
		/// in executePrivate goes through it.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Cursor 0 buffers, one element each, refilled on every fetch of the policy row.
		/// </summary>
		private int[] P00R72_A16SecPolId ;
		private int[] P00R72_A1RepId ;
		private string[] P00R72_A283SecPolGUID ;
		private string[] P00R72_A35SecPolName ;
		private bool[] P00R72_n35SecPolName ;
		private short[] P00R72_A1028SecPolActSesPerUser ;
		private int[] P00R72_A23SecPolSesTimeOut ;
		private int[] P00R72_A909SecPolOauthTokenExpire ;
		private short[] P00R72_A1039SecPolOauthTokenMaxRenew ;
		private short[] P00R72_A20SecPolPerChgPwd ;
		private int[] P00R72_A1034SecPolFrecMinChangePwd ;
		private short[] P00R72_A24SecPolMinLenPwd ;
		private short[] P00R72_A25SecPolAmoCharNumericPwd ;
		private short[] P00R72_A910SecPolAmoCharUpperCasePwd ;
		private short[] P00R72_A911SecPolAmoCharSpecialPwd ;
		private short[] P00R72_A26SecPolAmoHisPwd ;
		private DateTime[] P00R72_A392SecPolCreDate ;
		private bool[] P00R72_n392SecPolCreDate ;
		private string[] P00R72_A393SecPolCreUser ;
		private bool[] P00R72_n393SecPolCreUser ;
		private DateTime[] P00R72_A394SecPolUpdDate ;
		private bool[] P00R72_n394SecPolUpdDate ;
		private string[] P00R72_A395SecPolUpdUser ;
		private bool[] P00R72_n395SecPolUpdUser ;
		/// <summary>
		/// Cursor 1 buffers for the property id, token and value of the current property row.
		/// </summary>
		private int[] P00R73_A1RepId ;
		private int[] P00R73_A16SecPolId ;
		private string[] P00R73_A1080SecPolPropToken ;
		private string[] P00R73_A1079SecPolPropId ;
		private string[] P00R73_A1081SecPolPropValue ;
		/// <summary>
		/// Cursor 2 buffers for one description row: language, name and text, with the nullable
		/// flag for the text.
		/// </summary>
		private int[] P00R74_A16SecPolId ;
		private int[] P00R74_A1RepId ;
		private string[] P00R74_A690SecPolLngId ;
		private string[] P00R74_A691SecPolNameLng ;
		private string[] P00R74_A845SecPolDscLng ;
		private bool[] P00R74_n845SecPolDscLng ;
		private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP4_Errors ;
		/// <summary>
		/// Error list returned to the caller; an empty list means the policy was found.
		/// </summary>
		private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> AV17Errors ;
		/// <summary>
		/// Cache repository input: supplies the repository id used as a filter and the tracing
		/// level.
		/// </summary>
		private SdtCacheRepository AV8CacheRepository ;
		private SdtPropertySDT AV13Property ;
		/// <summary>
		/// Caller's policy object, filled in place and returned through the ref parameter.
		/// </summary>
		private SdtSecurityPolicySDT AV10SecurityPolicy ;
		private SdtDescriptionSDT AV15Description ;
		private SdtErrorSDT AV16Error ;
	}

}
