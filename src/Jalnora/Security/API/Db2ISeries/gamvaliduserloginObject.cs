using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using IBM.Data.DB2.iSeries;
namespace Jalnora.Security.API.Db2ISeries {
			public class gamvaliduserlogin : GXProcedure
			{
				/// <summary>
				/// Creates its own context and loads the data stores but fetches none, since this
				/// procedure runs no SQL. IsMain true makes cleanup close connections.
				/// </summary>
				public gamvaliduserlogin( )
				{
					context = new GxContext( ) ;
               DataStoreUtil.LoadDataStores(context);
					IsMain = true;
					context.SetDefaultTheme("Modern");
				}

				/// <summary>
				/// Shares the caller's context; IsMain false leaves its connections open on
				/// cleanup.
				/// </summary>
				public gamvaliduserlogin( IGxContext context )
				{
					this.context = context;
					IsMain = false;
				}

				public  void release( )
				{
				}

				/// <summary>
				/// UserLogin is ref and comes back lowercased. UserName starts empty and
				/// AuthenticationType starts as a new object; errors go into a fresh collection.
				/// </summary>
				public void execute( SdtCacheRepository aP0_CacheRepository ,
						  ref string aP1_UserLogin ,
						  out string aP2_UserName ,
						  out SdtCacheRepository_Authentication aP3_AuthenticationType ,
						  out IGxCollection aP4_Errors )
				{
					this.AV14CacheRepository = aP0_CacheRepository;
					this.AV8UserLogin = aP1_UserLogin;
					this.AV11UserName = "" ;
					this.AV20AuthenticationType = new SdtCacheRepository_Authentication(context) ;
					this.AV29Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
					initialize();
					executePrivate();
					aP1_UserLogin=this.AV8UserLogin;
					aP2_UserName=this.AV11UserName;
					aP3_AuthenticationType=this.AV20AuthenticationType;
					aP4_Errors=this.AV29Errors;
				}

				/// <summary>
				/// Returns the error collection; the aP4_Errors field only serves as the out target
				/// of the inner call.
				/// </summary>
				public IGxCollection executeUdp( SdtCacheRepository aP0_CacheRepository ,
														  ref string aP1_UserLogin ,
														  out string aP2_UserName ,
														  out SdtCacheRepository_Authentication aP3_AuthenticationType )
				{
					execute(aP0_CacheRepository, ref aP1_UserLogin, out aP2_UserName, out aP3_AuthenticationType, out aP4_Errors);
					return AV29Errors ;
				}

				/// <summary>
				/// Queues the work on the thread pool in a separate instance that gets the caller's
				/// submit configuration. The outs are set from this instance's fields right after
				/// queuing.
				/// </summary>
				public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
														  ref string aP1_UserLogin ,
														  out string aP2_UserName ,
														  out SdtCacheRepository_Authentication aP3_AuthenticationType ,
														  out IGxCollection aP4_Errors )
				{
					gamvaliduserlogin objgamvaliduserlogin;
					objgamvaliduserlogin = new gamvaliduserlogin();
					objgamvaliduserlogin.AV14CacheRepository = aP0_CacheRepository;
					objgamvaliduserlogin.AV8UserLogin = aP1_UserLogin;
					objgamvaliduserlogin.AV11UserName = "" ;
					objgamvaliduserlogin.AV20AuthenticationType = new SdtCacheRepository_Authentication(context) ;
					objgamvaliduserlogin.AV29Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
					objgamvaliduserlogin.context.SetSubmitInitialConfig(context);
					objgamvaliduserlogin.initialize();
					ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamvaliduserlogin);
					aP1_UserLogin=this.AV8UserLogin;
					aP2_UserName=this.AV11UserName;
					aP3_AuthenticationType=this.AV20AuthenticationType;
					aP4_Errors=this.AV29Errors;
				}

				/// <summary>
				/// Worker-thread body: logs any exception to the event log and rethrows it.
				/// </summary>
				private void executePrivateCatch( object stateInfo )
				{
					try
					{
						((gamvaliduserlogin)stateInfo).executePrivate();
					}
					catch ( Exception e )
					{
						GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
						throw;
					}
				}

				void executePrivate( )
				{
					// Lowercasing first lets the later comparisons match names that are lowercased
					// as well.
					AV8UserLogin = StringUtil.Lower( AV8UserLogin);
					// A blank login gives error 6 and ends the run at once.
					if ( StringUtil.StrCmp(StringUtil.RTrim( AV8UserLogin), "") == 0 )
					{
						AV15Error = new SdtErrorSDT(context);
						AV15Error.gxTpr_Code = 6;
						AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV15Error.gxTpr_Code);
						AV29Errors.Add(AV15Error, 0);
						this.cleanup();
						if (true) return;
					}
					else
					{
						// Example login dom\local\bob: the first backslash is at 1-based position
						// 4, so the namespace is dom. With no backslash the index is 0 and the
						// namespace keeps the empty value set in initialize.
						AV23Index = (short)(StringUtil.StringSearch( AV8UserLogin, "\\", 1));
						if ( AV23Index > 0 )
						{
							AV25UserNameSpace = StringUtil.Substring( AV8UserLogin, 1, AV23Index-1);
						}
						// The search for a second separator starts just after the first one:
						// position 5 in the example, or 1 when there was no separator, in which
						// case it finds nothing.
						AV23Index = (short)(AV23Index+1);
						AV26Index2 = (short)(StringUtil.StringSearch( AV8UserLogin, "\\", AV23Index));
						// Example: the second backslash is at 10, so the auth type is the 10-5 = 5
						// characters from 5 (local), and the user name is what follows from 11,
						// trimmed (bob). UserName is filled only on this branch.
						if ( AV26Index2 > 0 )
						{
							AV27Lenght = (short)(AV26Index2-AV23Index);
							AV28UserAuthTypeName = StringUtil.Substring( AV8UserLogin, AV23Index, AV27Lenght);
							AV26Index2 = (short)(AV26Index2+1);
							AV27Lenght = (short)(StringUtil.Len( AV8UserLogin));
							AV11UserName = StringUtil.Trim( StringUtil.Substring( AV8UserLogin, AV26Index2, AV27Lenght));
							// A login ending in the second separator with nothing after it gives
							// error 79.
							if ( StringUtil.StrCmp(StringUtil.RTrim( AV11UserName), "") == 0 )
							{
								AV15Error = new SdtErrorSDT(context);
								AV15Error.gxTpr_Code = 79;
								AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV15Error.gxTpr_Code);
								AV29Errors.Add(AV15Error, 0);
							}
						}
						else
						{
							// With fewer than two separators the login names no auth type, so the
							// repository default is tried below.
							AV28UserAuthTypeName = "";
						}
						// Resolution runs only if parsing added no error.
						if ( AV29Errors.Count == 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.RTrim( AV28UserAuthTypeName), "") == 0 )
							{
								// The default name is lowercased to match the lowercased login.
								AV28UserAuthTypeName = StringUtil.Lower( AV14CacheRepository.gxTpr_Defaultauthenticationtypename);
							}
							if ( StringUtil.StrCmp(StringUtil.RTrim( AV28UserAuthTypeName), "") != 0 )
							{
								AV13AuthTypeOK = false;
								AV32GXV1 = 1;
								// Scans the 1-based Authentications list for a name equal after
								// trimming and lowercasing. AuthenticationType ends as the matched
								// entry, or as the last entry scanned when none matches.
								while ( AV32GXV1 <= AV14CacheRepository.gxTpr_Authentications.Count )
								{
									AV20AuthenticationType = ((SdtCacheRepository_Authentication)AV14CacheRepository.gxTpr_Authentications.Item(AV32GXV1));
									if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( AV20AuthenticationType.gxTpr_Name)), StringUtil.Trim( AV28UserAuthTypeName)) == 0 )
									{
										AV13AuthTypeOK = true;
										if (true) break;
									}
									AV32GXV1 = (int)(AV32GXV1+1);
								}
								if ( AV13AuthTypeOK )
								{
									// The namespace must equal the lowercased repository
									// namespace; a login without a namespace part compares an
									// empty string. A mismatch gives error 53.
									if ( StringUtil.StrCmp(AV25UserNameSpace, StringUtil.Lower( AV14CacheRepository.gxTpr_Namespace)) != 0 )
									{
										AV15Error = new SdtErrorSDT(context);
										AV15Error.gxTpr_Code = 53;
										AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV15Error.gxTpr_Code);
										AV29Errors.Add(AV15Error, 0);
									}
								}
								else
								{
									// The auth type name matches no entry in the repository: error
									// 35.
									AV15Error = new SdtErrorSDT(context);
									AV15Error.gxTpr_Code = 35;
									AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV15Error.gxTpr_Code);
									AV29Errors.Add(AV15Error, 0);
								}
							}
							else
							{
								// Neither the login nor the repository default names an auth type:
								// error 3.
								AV15Error = new SdtErrorSDT(context);
								AV15Error.gxTpr_Code = 3;
								AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV15Error.gxTpr_Code);
								AV29Errors.Add(AV15Error, 0);
							}
							if ( StringUtil.StrCmp(StringUtil.RTrim( AV8UserLogin), "") == 0 )
							{
								AV15Error = new SdtErrorSDT(context);
								AV15Error.gxTpr_Code = 6;
								AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV15Error.gxTpr_Code);
								AV29Errors.Add(AV15Error, 0);
							}
						}
					}
					this.cleanup();
				}

				/// <summary>
				/// Closes cursors, closes connections only when this instance owns its context,
				/// then calls exitApplication.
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
				/// Resets only the error item and the parsed parts; the outputs are reset in
				/// execute.
				/// </summary>
				public override void initialize( )
				{
					AV15Error = new SdtErrorSDT(context);
					AV25UserNameSpace = "";
					AV28UserAuthTypeName = "";
					context.Gx_err = 0;
				}

				private short AV23Index ;
				private short AV26Index2 ;
				private short AV27Lenght ;
				private int AV32GXV1 ;
				private string AV25UserNameSpace ;
				private string AV28UserAuthTypeName ;
				private bool AV13AuthTypeOK ;
				private string AV8UserLogin ;
				private string AV11UserName ;
				private string aP1_UserLogin ;
				private string aP2_UserName ;
				private SdtCacheRepository_Authentication aP3_AuthenticationType ;
				private IGxCollection aP4_Errors ;
				[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
				private IGxCollection AV29Errors ;
				private SdtCacheRepository AV14CacheRepository ;
				private SdtCacheRepository_Authentication AV20AuthenticationType ;
				private SdtErrorSDT AV15Error ;
			}
			/// <summary>
			/// Writes the last-authentication timestamp of one user, identified by GUID.
			/// </summary>
			public class gamupdateuserlastauthentication : GXProcedure
			{
				/// <summary>
				/// Standalone use: own context with the GAM and Default data stores; IsMain true
				/// makes cleanup close connections.
				/// </summary>
				public gamupdateuserlastauthentication( )
				{
					context = new GxContext( ) ;
               DataStoreUtil.LoadDataStores(context);
					dsGAM = this.context.GetDataStore("GAM");
					dsDefault = this.context.GetDataStore("Default");
					IsMain = true;
					context.SetDefaultTheme("Modern");
				}

				/// <summary>
				/// Nested use on the caller's context; both data stores are taken from it, and
				/// connections stay open on cleanup.
				/// </summary>
				public gamupdateuserlastauthentication( IGxContext context )
				{
					this.context = context;
					IsMain = false;
					dsGAM = this.context.GetDataStore("GAM");
					dsDefault = this.context.GetDataStore("Default");
				}

				public  void release( )
				{
				}

				/// <summary>
				/// Stores the GUID and timestamp before initialize builds the provider; nothing is
				/// returned.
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
				/// Queues the update on the thread pool in a separate instance that gets the
				/// caller's submit configuration, and returns without waiting.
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
					ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamupdateuserlastauthentication);
				}

				/// <summary>
				/// Worker-thread body: logs any exception to the event log and rethrows it.
				/// </summary>
				private void executePrivateCatch( object stateInfo )
				{
					try
					{
						((gamupdateuserlastauthentication)stateInfo).executePrivate();
					}
					catch ( Exception e )
					{
						GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
						throw;
					}
				}

				/// <summary>
				/// Cursor 0 runs the UPDATE with the null flag, the timestamp and the GUID, in the
				/// order setParameters reads them. n739UserDateLastAuth keeps its default false, so
				/// AV9Now is the value bound.
				/// </summary>
				void executePrivate( )
				{
					/* Using cursor P00AP2 */
					pr_default.execute(0, new Object[] {n739UserDateLastAuth, AV9Now, AV8UserGUID});
					pr_default.close(0);
					// After the write, the User table is flagged as updated in the smart cache of
					// both data stores, so cached results over that table are not reused.
					dsGAM.SmartCacheProvider.SetUpdated("User") ;
					dsDefault.SmartCacheProvider.SetUpdated("User") ;
					this.cleanup();
				}

				/// <summary>
				/// Closes cursors, closes connections only when this instance owns its context,
				/// then calls exitApplication.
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
				/// The only cursor is an update, so its buffer set is empty.
				/// </summary>
				public override void initialize( )
				{
					A739UserDateLastAuth = (DateTime)(DateTime.MinValue);
					pr_default = new DataStoreProvider(context, new gamupdateuserlastauthentication__default(),
						new Object[][] {
							new Object[] {
							}
						}
					);
					context.Gx_err = 0;
				}

				private string AV8UserGUID ;
				private DateTime AV9Now ;
				private DateTime A739UserDateLastAuth ;
				private bool n739UserDateLastAuth ;
				private IGxDataStore dsGAM ;
				private IGxDataStore dsDefault ;
				private IDataStoreProvider pr_default ;
			}

			/// <summary>
			/// Helper for the update above: defines the UPDATE once and binds its two parameters.
			/// </summary>
			public class gamupdateuserlastauthentication__default : DataStoreHelperBase, IDataStoreHelper
			{
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
         new UpdateCursor(def[0])};
	}

	/// <summary>
	/// Static, so the definition is built once and shared.
	/// </summary>
	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		if (def == null)
		{
			 // A timestamp parameter with size 10 and scale 5, then the 40-character GUID, in ?
			 // order.
			 Object[] prmP00AP2;
			 prmP00AP2 = new Object[] {
			 new Object[] {"UserDateLastAuth",iDB2DbType.iDB2TimeStamp,10,5} ,
			 new Object[] {"AV8UserGUID",iDB2DbType.iDB2Char,40,0}
			 };
			 def= new CursorDef[] {
				new CursorDef("P00AP2", "UPDATE User SET UserDateLastAuth=?  WHERE UserGUID = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00AP2)
			 };
		}
	}

	/// <summary>
	/// The update returns no rows, so nothing is read.
	/// </summary>
	public void getResults( int cursor ,
								 IFieldGetter rslt ,
								 Object[] buf )
	{
	}

	public void setParameters( int cursor ,
				    IFieldSetter stmt ,
				    Object[] parms )
	{
		int currentCursor = cursor;
		switch ( currentCursor )
		{
				case 0 :
					// parms[0] is the null flag: true binds SQL NULL, otherwise parms[1] is bound
					// as the timestamp. The GUID in parms[2] is parameter 2 in both cases.
					if ((bool)((bool)parms[0]) )
					{
						stmt.setNull(1, SqlDbType.DateTime);
					}
					else
					{
						stmt.SetParameterDatetime(1, (DateTime)parms[1]);
					}
					stmt.SetParameter(2, (string)parms[2]);
					break;
		}

	}

	/// <summary>
	/// The update runs on the GAM data store.
	/// </summary>
	public string getDataStoreName( )
	{
		return "GAM";
	}
}

}
