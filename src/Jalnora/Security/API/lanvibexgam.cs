using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Db;
using GeneXus.Http.Server;
using IBM.Data.Informix;
using System.Xml.Serialization;
namespace Jalnora.Security.API
{
	#pragma warning disable 219
	/// <summary>
	/// Stores a timestamp as UserDateLastAuth for the user row matched by GUID, using cursor 0 of
	/// the helper class below.
	/// </summary>
	public class gamupdateuserlastauthentication : GXProcedure
	{
		/// <summary>
		/// The parameterless form creates its own context and marks itself main, so cleanup will
		/// close that context's connections.
		/// </summary>
		public gamupdateuserlastauthentication( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Runs inside a caller's context; IsMain is false, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gamupdateuserlastauthentication( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// initialize must run before executePrivate because it builds pr_default, the provider
		/// that owns the UPDATE cursor.
		/// </summary>
		public void execute( string aP0_UserGUID ,
							 DateTime aP1_Now )
		{
			this.AV8UserGUID = aP0_UserGUID;
			this.AV9Now = aP1_Now;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Works on a new instance with its own context, seeded from the caller's through
		/// SetSubmitInitialConfig, then queues its executePrivate on a thread pool thread and
		/// returns at once without waiting for the update.
		/// </summary>
		public void executeSubmit( string aP0_UserGUID ,
								   DateTime aP1_Now )
		{
			gamupdateuserlastauthentication objgamupdateuserlastauthentication;
			objgamupdateuserlastauthentication = new gamupdateuserlastauthentication();
			objgamupdateuserlastauthentication.AV8UserGUID = aP0_UserGUID;
			objgamupdateuserlastauthentication.AV9Now = aP1_Now;
			objgamupdateuserlastauthentication.context.SetSubmitInitialConfig(context);
			objgamupdateuserlastauthentication.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)), (Object)(objgamupdateuserlastauthentication));
		}

		/// <summary>
		/// Any exception from the queued work is written to the event log and then rethrown.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamupdateuserlastauthentication)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw;
			}
		}

		/// <summary>
		/// Parameter order must match setParameters: the null flag first, then the timestamp, then
		/// the GUID. The null flag is a field that no shown code sets, so it keeps its default
		/// false and the timestamp is bound.
		/// </summary>
		void executePrivate( )
		{
			/* Using cursor P00AP2 */
			pr_default.execute(0, new Object[] {n739UserDateLastAuth, AV9Now, AV8UserGUID});
			pr_default.close(0);
			// Flags the GAM smart cache entry for "User" as updated after the write, so that
			// readers are told the table has changed.
			dsGAM.SmartCacheProvider.SetUpdated("User") ;
			/* End optimized UPDATE. */
			cleanup();
		}

		/// <summary>
		/// Shared by every class here. The context's connections are closed only when this instance
		/// created that context.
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
		/// Resets the attribute buffer and builds a fresh provider around the cursor helper each
		/// time, so one instance can be executed again.
		/// </summary>
		public override void initialize( )
		{
			A739UserDateLastAuth = (DateTime)(DateTime.MinValue);
			this.pr_default = new DataStoreProvider(context, new gamupdateuserlastauthentication__default(),
				new Object[][] {
				new Object[] {
				}
			}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV8UserGUID ;
		private DateTime AV9Now ;
		private DateTime A739UserDateLastAuth ;
		/// <summary>
		/// Null indicator for the timestamp; when true, setParameters binds SQL NULL instead of the
		/// date.
		/// </summary>
		private bool n739UserDateLastAuth ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
	}

	/// <summary>
	/// Cursor helper for the procedure above: it supplies the UPDATE statement and binds its
	/// parameters against the GAM data store.
	/// </summary>
	public class gamupdateuserlastauthentication__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			// The definitions are built before the cursor array is created, because the
			// UpdateCursor reads def[0].
			cursorDefinitions();
			return new Cursor[] {
				 new UpdateCursor(def[0])
			};
		}

		/// <summary>
		/// Static, so the definition array is built once and then shared by every helper instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00AP2 ;
				// Parameter metadata follows the order of the "?" markers: an Informix DateTime
				// for the new value, then a 40-character Char for the GUID.
				prmP00AP2 = new Object[] {
				new Object[] {"UserDateLastAuth",IfxType.DateTime,10,5} ,
				new Object[] {"AV8UserGUID",IfxType.Char,40,0}
				} ;
				 def = new CursorDef[] {
					new CursorDef("P00AP2", "UPDATE gam.User SET UserDateLastAuth=?  WHERE UserGUID = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00AP2)
				};
			}
		}

		/// <summary>
		/// The cursor is an UPDATE and returns no rows, so there is nothing to read.
		/// </summary>
		public void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
		{
		}

		/// <summary>
		/// Maps the object array passed to execute(0, ...) onto the statement's 1-based markers.
		/// parms[0] decides whether marker 1 is NULL or parms[1]; parms[2] always goes to marker 2.
		/// </summary>
		public void setParameters( int cursor ,
                                  IFieldSetter stmt ,
                                  Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameterDatetime(1, (DateTime)parms[1]);
					}
					stmt.SetParameter(2, (string)parms[2]);
					return;
			}
		}

		/// <summary>
		/// Sends the cursor to the "GAM" store rather than to the default one.
		/// </summary>
		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

	/// <summary>
	/// Reports true when System.Web.HttpContext.Current is set, which is the case while an ASP.NET
	/// request is being served on the current thread.
	/// </summary>
	public class gamiswebapplication : GXProcedure
	{
		public gamiswebapplication( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamiswebapplication( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( out bool aP0_IsWebApplication )
		{
			this.AV8IsWebApplication = false ;
			initialize();
			executePrivate();
			aP0_IsWebApplication=this.AV8IsWebApplication;
		}

		/// <summary>
		/// Same work as execute, with the flag returned directly instead of through an out
		/// parameter.
		/// </summary>
		public bool executeUdp( )
		{
			this.AV8IsWebApplication = false ;
			initialize();
			executePrivate();
			aP0_IsWebApplication=this.AV8IsWebApplication;
			return AV8IsWebApplication ;
		}

		/// <summary>
		/// The queued instance computes its own flag on a thread pool thread; the out value is
		/// copied from this instance's field.
		/// </summary>
		public void executeSubmit( out bool aP0_IsWebApplication )
		{
			gamiswebapplication objgamiswebapplication;
			objgamiswebapplication = new gamiswebapplication();
			objgamiswebapplication.AV8IsWebApplication = false ;
			objgamiswebapplication.context.SetSubmitInitialConfig(context);
			objgamiswebapplication.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)), (Object)(objgamiswebapplication));
			aP0_IsWebApplication=this.AV8IsWebApplication;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamiswebapplication)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Reset before the test so a reused instance never reports a stale true.
			this.AV8IsWebApplication = false ;
			if ( System.Web.HttpContext.Current != null )
			{
				this.AV8IsWebApplication = true;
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
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private bool AV8IsWebApplication ;
		private bool aP0_IsWebApplication ;
	}

	/// <summary>
	/// Splits a lower-cased login into namespace, authentication type and user name, checks the
	/// type and the namespace against the cached repository, and collects each problem as an error
	/// instead of throwing.
	/// </summary>
	public class gamvaliduserlogin : GXProcedure
	{
		public gamvaliduserlogin( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamvaliduserlogin( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The login is passed by ref and comes back lower-cased. The user name, the authentication
		/// entry visited last and the error list come back through out parameters.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 ref string aP1_UserLogin ,
							 out string aP2_UserName ,
							 out SdtCacheRepository_Authentication aP3_AuthenticationType ,
							 out GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			this.AV14CacheRepository = aP0_CacheRepository;
			this.AV8UserLogin = aP1_UserLogin;
			this.AV11UserName = "" ;
			this.AV20AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			this.AV29Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP1_UserLogin=this.AV8UserLogin;
			aP2_UserName=this.AV11UserName;
			aP3_AuthenticationType=this.AV20AuthenticationType;
			aP4_Errors=this.AV29Errors;
		}

		/// <summary>
		/// Same as execute, but the error list is the return value, so a caller can test its Count
		/// directly.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
														 ref string aP1_UserLogin ,
														 out string aP2_UserName ,
														 out SdtCacheRepository_Authentication aP3_AuthenticationType )
		{
			this.AV14CacheRepository = aP0_CacheRepository;
			this.AV8UserLogin = aP1_UserLogin;
			this.AV11UserName = "" ;
			this.AV20AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			this.AV29Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP1_UserLogin=this.AV8UserLogin;
			aP2_UserName=this.AV11UserName;
			aP3_AuthenticationType=this.AV20AuthenticationType;
			aP4_Errors=this.AV29Errors;
			return AV29Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   ref string aP1_UserLogin ,
								   out string aP2_UserName ,
								   out SdtCacheRepository_Authentication aP3_AuthenticationType ,
								   out GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			gamvaliduserlogin objgamvaliduserlogin;
			objgamvaliduserlogin = new gamvaliduserlogin();
			objgamvaliduserlogin.AV14CacheRepository = aP0_CacheRepository;
			objgamvaliduserlogin.AV8UserLogin = aP1_UserLogin;
			objgamvaliduserlogin.AV11UserName = "" ;
			objgamvaliduserlogin.AV20AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			objgamvaliduserlogin.AV29Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objgamvaliduserlogin.context.SetSubmitInitialConfig(context);
			objgamvaliduserlogin.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)), (Object)(objgamvaliduserlogin));
			aP1_UserLogin=this.AV8UserLogin;
			aP2_UserName=this.AV11UserName;
			aP3_AuthenticationType=this.AV20AuthenticationType;
			aP4_Errors=this.AV29Errors;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamvaliduserlogin)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw;
			}
		}

		/// <summary>
		/// Lower-casing the whole login first makes every later comparison case-insensitive on the
		/// login side.
		/// </summary>
		void executePrivate( )
		{
			AV8UserLogin = StringUtil.Lower( AV8UserLogin) ;
			// An empty or blank login adds code 6 and stops before any parsing.
			if ( StringUtil.StrCmp(StringUtil.RTrim( AV8UserLogin), "") == 0 )
			{
				AV15Error = new SdtErrorSDT(context);
				AV15Error.gxTpr_Code = 6;
				AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
				AV29Errors.Add(AV15Error, 0);
				cleanup();
				return  ;
			}
			// StringSearch gives a 1-based position, or 0 when there is no backslash. In that case
			// the namespace keeps the empty value that initialize set.
			AV23Index = (short)(StringUtil.StringSearch( AV8UserLogin, "\\", 1)) ;
			if ( AV23Index > 0 )
			{
				AV25UserNameSpace = StringUtil.Substring( AV8UserLogin, 1, AV23Index-1) ;
			}
			// The search for the second backslash starts just past the first one. With no first
			// backslash it starts at 1, and the whole login then becomes the user name in the else
			// branch.
			AV23Index = (short)(AV23Index+1) ;
			AV26Index2 = (short)(StringUtil.StringSearch( AV8UserLogin, "\\", AV23Index)) ;
			if ( AV26Index2 > 0 )
			{
				// Worked example "ns\ldap\bob": the first backslash is at 3, so the namespace is
				// "ns" and the search starts at 4. The second is at 8, so the length is 4 and the
				// type is "ldap". The name then starts at 9 and is "bob".
				AV27Lenght = (short)(AV26Index2-AV23Index) ;
				AV28UserAuthTypeName = StringUtil.Substring( AV8UserLogin, AV23Index, AV27Lenght) ;
				AV26Index2 = (short)(AV26Index2+1) ;
				// The full login length is used as the substring length; it reaches past the end
				// of the text and so takes everything after the second backslash.
				AV27Lenght = (short)(StringUtil.Len( AV8UserLogin)) ;
				AV11UserName = StringUtil.Trim( StringUtil.Substring( AV8UserLogin, AV26Index2, AV27Lenght)) ;
				// A login ending in its second backslash, such as "ns\ldap\", gives an empty name
				// and code 79; that error then skips every later check.
				if ( StringUtil.StrCmp(StringUtil.RTrim( AV11UserName), "") == 0 )
				{
					AV15Error = new SdtErrorSDT(context);
					AV15Error.gxTpr_Code = 79;
					AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
					AV29Errors.Add(AV15Error, 0);
				}
			}
			else
			{
				// With fewer than two backslashes the type is empty and the user name is the text
				// after the first backslash, if any. For "ns\bob" the namespace is "ns" and the user name is "bob".
				AV28UserAuthTypeName = "";
				AV11UserName = StringUtil.Trim( StringUtil.Substring( AV8UserLogin, AV23Index, StringUtil.Len( AV8UserLogin))) ;
			}
			// The type and namespace checks run only when parsing added no error.
			if ( AV29Errors.Count == 0 )
			{
				if ( StringUtil.StrCmp(StringUtil.RTrim( AV28UserAuthTypeName), "") == 0 )
				{
					// With no type in the login, the repository's default type name is used,
					// lower-cased to match the login.
					AV28UserAuthTypeName = StringUtil.Lower( AV14CacheRepository.gxTpr_Defaultauthenticationtypename) ;
				}
				if ( StringUtil.StrCmp(StringUtil.RTrim( AV28UserAuthTypeName), "") != 0 )
				{
					AV13AuthTypeOK = false;
					AV32GXV1 = 1;
					// Linear scan over the 1-based collection. AV20AuthenticationType is left
					// holding the matching entry, or the last one visited when none matches, and
					// is handed back as an output.
					while ( AV32GXV1 <= AV14CacheRepository.gxTpr_Authentications.Count )
					{
						AV20AuthenticationType = ((SdtCacheRepository_Authentication)AV14CacheRepository.gxTpr_Authentications.Item(AV32GXV1));
						// Stored names are trimmed and lower-cased, like the type taken from the
						// login.
						if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( AV20AuthenticationType.gxTpr_Name)), StringUtil.Trim( AV28UserAuthTypeName)) == 0 )
						{
							AV13AuthTypeOK = true;
							if (true) break;
						}
						AV32GXV1 = (int)(AV32GXV1+1);
					}
					if ( AV13AuthTypeOK )
					{
						// The namespace from the login, lower-cased, must equal the repository
						// namespace, lower-cased. A login with no backslash has an empty
						// namespace, so it passes only when the repository namespace is empty. A
						// mismatch adds code 53.
						if ( StringUtil.StrCmp(AV25UserNameSpace, StringUtil.Lower( AV14CacheRepository.gxTpr_Namespace)) == 0 )
						{
						}
						else
						{
							AV15Error = new SdtErrorSDT(context);
							AV15Error.gxTpr_Code = 53;
							AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
							AV29Errors.Add(AV15Error, 0);
						}
					}
					else
					{
						// No entry has the requested type name, so code 35 is added.
						AV15Error = new SdtErrorSDT(context);
						AV15Error.gxTpr_Code = 35;
						AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
						AV29Errors.Add(AV15Error, 0);
					}
				}
				else
				{
					// Neither the login nor the repository default supplies a type, so code 3 is
					// added.
					AV15Error = new SdtErrorSDT(context);
					AV15Error.gxTpr_Code = 3;
					AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
					AV29Errors.Add(AV15Error, 0);
				}
				if ( StringUtil.StrCmp(StringUtil.RTrim( AV8UserLogin), "") == 0 )
				{
					AV15Error = new SdtErrorSDT(context);
					AV15Error.gxTpr_Code = 6;
					AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
					AV29Errors.Add(AV15Error, 0);
				}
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
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Clears the parse results so values from an earlier run cannot leak into this one.
		/// </summary>
		public override void initialize( )
		{
			AV15Error = new SdtErrorSDT(context);
			AV25UserNameSpace = "";
			AV28UserAuthTypeName = "";
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		/// <summary>
		/// 1-based text positions and a length, held as short.
		/// </summary>
		private short AV23Index ;
		private short AV26Index2 ;
		private short AV27Lenght ;
		/// <summary>
		/// 1-based loop counter over the repository's authentication collection.
		/// </summary>
		private int AV32GXV1 ;
		private string AV8UserLogin ;
		private string AV11UserName ;
		private string AV25UserNameSpace ;
		private string AV28UserAuthTypeName ;
		private bool AV13AuthTypeOK ;
		private string aP1_UserLogin ;
		private string aP2_UserName ;
		private SdtCacheRepository_Authentication aP3_AuthenticationType ;
		private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV29Errors ;
		private SdtCacheRepository AV14CacheRepository ;
		private SdtCacheRepository_Authentication AV20AuthenticationType ;
		private SdtErrorSDT AV15Error ;
	}

	/// <summary>
	/// Evicts a repository's entries from a set of named GAM caches. Each logical name is first
	/// turned into a real cache name through gamgetcachename.
	/// </summary>
	public class gamclearcache : GXProcedure
	{
		public gamclearcache( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamclearcache( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtCacheRepository aP0_CacheRepository )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			initialize();
			executePrivate();
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository )
		{
			gamclearcache objgamclearcache;
			objgamclearcache = new gamclearcache();
			objgamclearcache.AV8CacheRepository = aP0_CacheRepository;
			objgamclearcache.context.SetSubmitInitialConfig(context);
			objgamclearcache.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)), (Object)(objgamclearcache));
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamclearcache)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw;
			}
		}

		/// <summary>
		/// GXt_char1 serves as the out buffer for each gamgetcachename call and its result is
		/// copied into AV12Cachename. Each call runs in this procedure's context.
		/// </summary>
		void executePrivate( )
		{
			GXt_char1 = AV12Cachename;
			new gamgetcachename(context ).execute( "ConectionGAM", out  GXt_char1) ;
			AV12Cachename = GXt_char1;
			AV13Cachekey = "";
			// For the connection and general caches the pattern is the empty string.
			AV9GAMCache.removecachepattern(AV12Cachename, AV13Cachekey);
			GXt_char1 = AV12Cachename;
			new gamgetcachename(context ).execute( "GeneralGAM", out  GXt_char1) ;
			AV12Cachename = GXt_char1;
			AV13Cachekey = "";
			AV9GAMCache.removecachepattern(AV12Cachename, AV13Cachekey);
			GXt_char1 = AV12Cachename;
			new gamgetcachename(context ).execute( "RepositoryGAM", out  GXt_char1) ;
			AV12Cachename = GXt_char1;
			// The repository cache drops one exact entry, keyed by the repository GUID with spaces
			// trimmed.
			AV13Cachekey = StringUtil.Trim( AV8CacheRepository.gxTpr_Guid);
			AV9GAMCache.removecache(AV12Cachename, AV13Cachekey);
			// The key is the message text for "RepId:", then the numeric id formatted to width 9
			// and trimmed, then "-". For id 12, with that message returning its own text, this
			// gives "RepId:12-". The same pattern is used for each of the six caches that follow.
			AV13Cachekey = context.GetMessage( "RepId:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV8CacheRepository.gxTpr_Id), 9, 0))+"-";
			GXt_char1 = AV12Cachename;
			new gamgetcachename(context ).execute( "Applications", out  GXt_char1) ;
			AV12Cachename = GXt_char1;
			AV9GAMCache.removecachepattern(AV12Cachename, AV13Cachekey);
			GXt_char1 = AV12Cachename;
			new gamgetcachename(context ).execute( "AppPermissions", out  GXt_char1) ;
			AV12Cachename = GXt_char1;
			AV9GAMCache.removecachepattern(AV12Cachename, AV13Cachekey);
			GXt_char1 = AV12Cachename;
			new gamgetcachename(context ).execute( "PermissionByRole", out  GXt_char1) ;
			AV12Cachename = GXt_char1;
			AV9GAMCache.removecachepattern(AV12Cachename, AV13Cachekey);
			GXt_char1 = AV12Cachename;
			new gamgetcachename(context ).execute( "PermissionByUser", out  GXt_char1) ;
			AV12Cachename = GXt_char1;
			AV9GAMCache.removecachepattern(AV12Cachename, AV13Cachekey);
			GXt_char1 = AV12Cachename;
			new gamgetcachename(context ).execute( "PermissionAppByUser", out  GXt_char1) ;
			AV12Cachename = GXt_char1;
			AV9GAMCache.removecachepattern(AV12Cachename, AV13Cachekey);
			GXt_char1 = AV12Cachename;
			new gamgetcachename(context ).execute( "EventSubscription", out  GXt_char1) ;
			AV12Cachename = GXt_char1;
			AV9GAMCache.removecachepattern(AV12Cachename, AV13Cachekey);
			cleanup();
		}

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

		public override void initialize( )
		{
			AV12Cachename = "";
			AV13Cachekey = "";
			// A new cache helper is made for each run, and every removal goes through it.
			AV9GAMCache = new SdtGAMCache(context);
			GXt_char1 = "";
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV12Cachename ;
		private string AV13Cachekey ;
		private string GXt_char1 ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtGAMCache AV9GAMCache ;
	}

	/// <summary>
	/// Returns the URL scheme sent in the request header named by the "redirect_urlscheme" message,
	/// or "gxgam" when that header is absent or blank.
	/// </summary>
	public class gamgetredirect_urlscheme : GXProcedure
	{
		public gamgetredirect_urlscheme( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamgetredirect_urlscheme( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( out string aP0_redirect_urlscheme )
		{
			this.AV9redirect_urlscheme = "" ;
			initialize();
			executePrivate();
			aP0_redirect_urlscheme=this.AV9redirect_urlscheme;
		}

		public string executeUdp( )
		{
			this.AV9redirect_urlscheme = "" ;
			initialize();
			executePrivate();
			aP0_redirect_urlscheme=this.AV9redirect_urlscheme;
			return AV9redirect_urlscheme ;
		}

		public void executeSubmit( out string aP0_redirect_urlscheme )
		{
			gamgetredirect_urlscheme objgamgetredirect_urlscheme;
			objgamgetredirect_urlscheme = new gamgetredirect_urlscheme();
			objgamgetredirect_urlscheme.AV9redirect_urlscheme = "" ;
			objgamgetredirect_urlscheme.context.SetSubmitInitialConfig(context);
			objgamgetredirect_urlscheme.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)), (Object)(objgamgetredirect_urlscheme));
			aP0_redirect_urlscheme=this.AV9redirect_urlscheme;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetredirect_urlscheme)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// AV8HttpRequest is created in initialize, so this line depends on initialize having
			// run first.
			AV9redirect_urlscheme = AV8HttpRequest.GetHeader( context.GetMessage( "redirect_urlscheme", "")) ;
			if ( StringUtil.StrCmp(StringUtil.RTrim( AV9redirect_urlscheme), "") == 0 )
			{
				AV9redirect_urlscheme = "gxgam";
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
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV8HttpRequest = new GxHttpRequest( context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV9redirect_urlscheme ;
		private GxHttpRequest AV8HttpRequest ;
		private string aP0_redirect_urlscheme ;
	}

	/// <summary>
	/// Builds a text key that carries its own expiry: a timestamp 900 seconds after now, then ";",
	/// then a key from gamgenerateuserkey.
	/// </summary>
	public class gamgeneratekeytocompleteuserdata : GXProcedure
	{
		public gamgeneratekeytocompleteuserdata( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamgeneratekeytocompleteuserdata( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( out string aP0_UserDataReqCompleteKey )
		{
			this.AV10UserDataReqCompleteKey = "" ;
			initialize();
			executePrivate();
			aP0_UserDataReqCompleteKey=this.AV10UserDataReqCompleteKey;
		}

		public string executeUdp( )
		{
			this.AV10UserDataReqCompleteKey = "" ;
			initialize();
			executePrivate();
			aP0_UserDataReqCompleteKey=this.AV10UserDataReqCompleteKey;
			return AV10UserDataReqCompleteKey ;
		}

		public void executeSubmit( out string aP0_UserDataReqCompleteKey )
		{
			gamgeneratekeytocompleteuserdata objgamgeneratekeytocompleteuserdata;
			objgamgeneratekeytocompleteuserdata = new gamgeneratekeytocompleteuserdata();
			objgamgeneratekeytocompleteuserdata.AV10UserDataReqCompleteKey = "" ;
			objgamgeneratekeytocompleteuserdata.context.SetSubmitInitialConfig(context);
			objgamgeneratekeytocompleteuserdata.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)), (Object)(objgamgeneratekeytocompleteuserdata));
			aP0_UserDataReqCompleteKey=this.AV10UserDataReqCompleteKey;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgeneratekeytocompleteuserdata)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV9Now = DateTimeUtil.Now( context);
			// TAdd adds seconds, so the expiry lies 15 minutes after the context's current time.
			AV8ExpDate = DateTimeUtil.TAdd( AV9Now, 900);
			GXt_char1 = AV11Key;
			new gamgenerateuserkey(context ).execute( out  GXt_char1) ;
			AV11Key = GXt_char1;
			// The timestamp is formatted with a date part of length 8 and a time part of length 5,
			// which holds hours and minutes. The clock is 12-hour when the language's time_fmt is
			// "12", and the date order follows date_fmt, with "/" and ":" as separators. Any
			// reader of this key has to parse it with the same language settings.
			AV10UserDataReqCompleteKey = StringUtil.Trim( context.localUtil.TToC( AV8ExpDate, 8, 5, (short)(((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0)), (short)(DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt"))), "/", ":", " ")) + ";" + StringUtil.Trim( AV11Key);
			cleanup();
		}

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
		/// Clears the times and the key buffers so that every run starts from empty values.
		/// </summary>
		public override void initialize( )
		{
			AV9Now = (DateTime)(DateTime.MinValue);
			AV8ExpDate = (DateTime)(DateTime.MinValue);
			AV11Key = "";
			GXt_char1 = "";
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV10UserDataReqCompleteKey ;
		private string AV11Key ;
		private string GXt_char1 ;
		private DateTime AV9Now ;
		private DateTime AV8ExpDate ;
		private string aP0_UserDataReqCompleteKey ;
	}

}
