/*
 * Checks a client's request to open a repository connection and, when it passes, fills and stores
 * the server-side and client-side connection cache objects along with a new challenge.
 * executePrivate reads the RepositoryConnection row for the repository id and connection name into
 * AV fields. S111 then checks the user name, the password and, when required, the server, fills
 * the server connection, and may save the challenge to the row. Its verdict comes back through
 * AV23RepAccess, and its errors come back through AV37Errors. When access is granted with no
 * errors, executePrivate caches the challenge, saves both connection objects and marks the client
 * connection trusted. Errors are gathered rather than thrown, and they reach the caller through
 * the out or return value.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API {
	public class gamrepconn : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context, and IsMain makes cleanup close the connections.
		/// </summary>
		public gamrepconn( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested use: shares the caller's context, and cleanup leaves the connections open.
		/// </summary>
		public gamrepconn( IGxContext context )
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
		/// The client connection is passed by ref because it is changed (Trusted, Expires) and
		/// handed back. A new error collection is created on each call.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtCacheConnectionSrv aP1_CacheConnectionSrv ,
                           ref SdtCacheConnectionCli aP2_CacheConnectionCli ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV17CacheRepository = aP0_CacheRepository;
			this.AV13CacheConnectionSrv = aP1_CacheConnectionSrv;
			this.AV12CacheConnectionCli = aP2_CacheConnectionCli;
			this.AV37Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP2_CacheConnectionCli=this.AV12CacheConnectionCli;
			aP3_Errors=this.AV37Errors;
		}

		/// <summary>
		/// Works like execute, but the errors are also the return value.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       SdtCacheConnectionSrv aP1_CacheConnectionSrv ,
                                                       ref SdtCacheConnectionCli aP2_CacheConnectionCli )
		{
			this.AV17CacheRepository = aP0_CacheRepository;
			this.AV13CacheConnectionSrv = aP1_CacheConnectionSrv;
			this.AV12CacheConnectionCli = aP2_CacheConnectionCli;
			this.AV37Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP2_CacheConnectionCli=this.AV12CacheConnectionCli;
			aP3_Errors=this.AV37Errors;
			return AV37Errors ;
		}

		/// <summary>
		/// The work runs on a separate instance on a pool thread, so this method returns before
		/// that work finishes.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtCacheConnectionSrv aP1_CacheConnectionSrv ,
                                 ref SdtCacheConnectionCli aP2_CacheConnectionCli ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			gamrepconn objgamrepconn;
			objgamrepconn = new gamrepconn();
			objgamrepconn.AV17CacheRepository = aP0_CacheRepository;
			objgamrepconn.AV13CacheConnectionSrv = aP1_CacheConnectionSrv;
			objgamrepconn.AV12CacheConnectionCli = aP2_CacheConnectionCli;
			objgamrepconn.AV37Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objgamrepconn.context.SetSubmitInitialConfig(context);
			objgamrepconn.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamrepconn);
			aP2_CacheConnectionCli=this.AV12CacheConnectionCli;
			aP3_Errors=this.AV37Errors;
		}

		/// <summary>
		/// Runs on the pool thread; any exception is logged and then rethrown.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamrepconn)stateInfo).executePrivate();
			}
			catch ( Exception exc )
			{
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", exc);
				throw ;
			}
		}

		void executePrivate( )
		{
			// AV50GXLvl7 records whether the SELECT returned a row: 0 means none, and the loop
			// sets it to 1.
			AV23RepAccess = false;
			AV50GXLvl7 = 0;
			/* Using cursor P00112 */
			pr_default.execute(0, new Object[] {AV17CacheRepository.gxTpr_Id, AV12CacheConnectionCli.gxTpr_Name});
			// The break means only the first row, in RepId, RepConName order, is copied into the
			// AV fields that S111 reads.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A261RepConName = P00112_A261RepConName[0];
				A1RepId = P00112_A1RepId[0];
				A307RepConUser = P00112_A307RepConUser[0];
				A290RepConPwd = P00112_A290RepConPwd[0];
				A264RepConKey = P00112_A264RepConKey[0];
				A295RepConSrvSpecify = P00112_A295RepConSrvSpecify[0];
				A306RepConChaExpire = P00112_A306RepConChaExpire[0];
				A776RepConLng = P00112_A776RepConLng[0];
				OV44RepConSrvSpecify = AV44RepConSrvSpecify;
				AV50GXLvl7 = 1;
				AV45RepConName = A261RepConName;
				AV41RepConUser = A307RepConUser;
				AV42RepConPwd = A290RepConPwd;
				AV43RepConKey = A264RepConKey;
				AV44RepConSrvSpecify = A295RepConSrvSpecify;
				AV47RepConChaExpire = A306RepConChaExpire;
				AV46RepConLng = A776RepConLng;
				break;
			}
			pr_default.close(0);
			// No matching row gives error 30, whose message text is built with the client's user
			// name.
			if ( AV50GXLvl7 == 0 )
			{
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 30;
				AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code), AV12CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
				AV37Errors.Add(AV14Error, 0);
			}
			// S111 runs only when the lookup produced no error.
			if ( AV37Errors.Count == 0 )
			{
				S111 ();
				if (returnInSub)
				{
					cleanup();
					return;
				}
			}
			// The connection objects are written only when S111 granted access and no error has
			// been gathered so far.
			if ( AV23RepAccess && ( AV37Errors.Count == 0 ) )
			{
				// The challenge travels through a temporary because the cache call takes it by
				// ref. Whatever the call leaves there is written back to the server connection.
				GXt_char1 = AV13CacheConnectionSrv.gxTpr_Challenge;
				new gamapiconnectionchallangecache(context ).execute( "SET", AV17CacheRepository, AV12CacheConnectionCli, ref  GXt_char1, out  AV39ErrorsSrv) ;
				AV13CacheConnectionSrv.gxTpr_Challenge = GXt_char1;
				// Errors from each store call are merged into AV37Errors, but they do not stop the
				// calls after them.
				if ( AV39ErrorsSrv.Count > 0 )
				{
					new gamconcaterrors(context ).execute( ref  AV37Errors,  AV39ErrorsSrv) ;
				}
				new gamsetconnectionsrv(context ).execute(  AV17CacheRepository,  AV13CacheConnectionSrv, out  AV39ErrorsSrv) ;
				if ( AV39ErrorsSrv.Count > 0 )
				{
					new gamconcaterrors(context ).execute( ref  AV37Errors,  AV39ErrorsSrv) ;
				}
				AV12CacheConnectionCli.gxTpr_Trusted = true;
				// Example: an expire of 15 sets Expires to true, while 0 (or a negative value)
				// sets it to false. The expire value comes from RepConChaExpire through S111.
				if ( AV13CacheConnectionSrv.gxTpr_Expire > 0 )
				{
					AV12CacheConnectionCli.gxTpr_Expires = true;
				}
				else
				{
					AV12CacheConnectionCli.gxTpr_Expires = false;
				}
				// Errors from storing the client connection are appended to the errors gathered
				// from the two calls above.
				new gamsetconnectioncli(context ).execute(  AV12CacheConnectionCli, out  AV39ErrorsSrv) ;
				if ( AV39ErrorsSrv.Count > 0 )
				{
					new gamconcaterrors(context ).execute( ref  AV37Errors,  AV39ErrorsSrv) ;
				}
			}
			else
			{
				// Makes sure a request that was not granted access never ends with an empty error
				// list.
				if ( AV37Errors.Count == 0 )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 30;
					AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code), AV12CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
					AV37Errors.Add(AV14Error, 0);
				}
			}
			cleanup();
		}

		/// <summary>
		/// Checks the credentials against the row fields that executePrivate loaded, and on success
		/// fills AV13CacheConnectionSrv.
		/// </summary>
		protected void S111( )
		{
			// The user name must match first; a mismatch gives error 32, and the password is then
			// not checked.
			if ( StringUtil.StrCmp(AV41RepConUser, AV12CacheConnectionCli.gxTpr_Username) == 0 )
			{
				AV23RepAccess = false;
				// The stored password is decrypted with the repository key, and the client's
				// password with the connection key. Access needs the two plaintexts to be equal,
				// otherwise error 33 is raised.
				if ( StringUtil.StrCmp(this.Decrypt64( AV42RepConPwd, AV17CacheRepository.gxTpr_Key), this.Decrypt64( AV12CacheConnectionCli.gxTpr_Userpassword, AV43RepConKey)) == 0 )
				{
					// When the connection requires a server, the client's server must be listed
					// for it in RepositoryConnAdd. Otherwise any server is accepted.
					if ( AV44RepConSrvSpecify )
					{
						/* Using cursor P00113 */
						pr_default.execute(1, new Object[] {AV17CacheRepository.gxTpr_Id, AV12CacheConnectionCli.gxTpr_Name, AV12CacheConnectionCli.gxTpr_Server});
						// Finding any one listed row grants access.
						while ( (pr_default.getStatus(1) != 101) )
						{
							A296RepConSrvCon = P00113_A296RepConSrvCon[0];
							A261RepConName = P00113_A261RepConName[0];
							A1RepId = P00113_A1RepId[0];
							AV23RepAccess = true;
							break;
						}
						pr_default.close(1);
					}
					else
					{
						AV23RepAccess = true;
					}
					// The server is not listed for this connection, so error 34 is raised.
					if ( ! AV23RepAccess )
					{
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = 34;
						AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code), AV12CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
						AV37Errors.Add(AV14Error, 0);
					}
					else
					{
						AV19Now = DateTimeUtil.Now( context);
						// The challenge is built from the client connection and the same timestamp
						// that is stored as the server connection's date.
						new gambuildchallenge(context ).execute(  AV12CacheConnectionCli,  AV19Now, out  AV40Challenge) ;
						AV13CacheConnectionSrv.gxTpr_Name = AV45RepConName;
						AV13CacheConnectionSrv.gxTpr_Username = AV41RepConUser;
						// Puts the password into the server connection encrypted under the
						// connection key, after decrypting it with the repository key, and trims
						// the result.
						AV13CacheConnectionSrv.gxTpr_Userpassword = StringUtil.Trim( this.Encrypt64( this.Decrypt64( AV42RepConPwd, AV17CacheRepository.gxTpr_Key), AV43RepConKey));
						AV13CacheConnectionSrv.gxTpr_Key = AV43RepConKey;
						AV13CacheConnectionSrv.gxTpr_Language = AV46RepConLng;
						AV13CacheConnectionSrv.gxTpr_Specifyserver = AV44RepConSrvSpecify;
						AV13CacheConnectionSrv.gxTpr_Expire = AV47RepConChaExpire;
						AV13CacheConnectionSrv.gxTpr_Date = AV19Now;
						AV13CacheConnectionSrv.gxTpr_Server = AV12CacheConnectionCli.gxTpr_Server;
						AV13CacheConnectionSrv.gxTpr_Challenge = AV40Challenge;
						// The challenge, server and date are written to the row only when the
						// expire value is nonzero. For example, an expire of 0 leaves the row
						// unchanged and skips the commit.
						if ( ! ( 0 == AV47RepConChaExpire ) )
						{
							/* Optimized UPDATE. */
							/* Using cursor P00114 */
							pr_default.execute(2, new Object[] {n265RepConCha, AV13CacheConnectionSrv.gxTpr_Challenge, n305RepConChaSrv, AV13CacheConnectionSrv.gxTpr_Server, n278RepConChaDate, AV13CacheConnectionSrv.gxTpr_Date, AV17CacheRepository.gxTpr_Id, AV12CacheConnectionCli.gxTpr_Name});
							pr_default.close(2);
							dsDefault.SmartCacheProvider.SetUpdated("RepositoryConnection");
							/* End optimized UPDATE. */
							context.CommitDataStores("gamrepconn",pr_default);
						}
					}
				}
				else
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 33;
					AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code), AV12CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
					AV37Errors.Add(AV14Error, 0);
				}
			}
			else
			{
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 32;
				AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code), AV12CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
				AV37Errors.Add(AV14Error, 0);
			}
		}

		/// <summary>
		/// Closes the connections only when this instance owns its context.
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
		/// Each P0011x array is a one-element buffer that getResults fills for each row read. The
		/// buffer sets passed to pr_default follow cursor index: 0 has the eight SELECT columns, 1
		/// has three, and 2, the UPDATE, has none.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P00112_A261RepConName = new string[] {""} ;
			P00112_A1RepId = new int[1] ;
			P00112_A307RepConUser = new string[] {""} ;
			P00112_A290RepConPwd = new string[] {""} ;
			P00112_A264RepConKey = new string[] {""} ;
			P00112_A295RepConSrvSpecify = new bool[] {false} ;
			P00112_A306RepConChaExpire = new int[1] ;
			P00112_A776RepConLng = new string[] {""} ;
			A261RepConName = "";
			A307RepConUser = "";
			A290RepConPwd = "";
			A264RepConKey = "";
			A776RepConLng = "";
			AV44RepConSrvSpecify = false;
			AV45RepConName = "";
			AV41RepConUser = "";
			AV42RepConPwd = "";
			AV43RepConKey = "";
			AV46RepConLng = "";
			AV14Error = new SdtErrorSDT(context);
			GXt_char1 = "";
			AV39ErrorsSrv = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
			P00113_A296RepConSrvCon = new string[] {""} ;
			P00113_A261RepConName = new string[] {""} ;
			P00113_A1RepId = new int[1] ;
			A296RepConSrvCon = "";
			AV19Now = (DateTime)(DateTime.MinValue);
			AV40Challenge = "";
			A265RepConCha = "";
			A305RepConChaSrv = "";
			A278RepConChaDate = (DateTime)(DateTime.MinValue);
			// The GAM helper defines no cursors, so pr_gam runs nothing in this class.
			this.pr_gam = new DataStoreProvider(context, new gamrepconn__gam(),
				new Object[][ ] {
			}
			);
			this.pr_default = new DataStoreProvider(context, new gamrepconn__default(),
				new Object[][ ] {
				new Object[] {
				P00112_A261RepConName, P00112_A1RepId, P00112_A307RepConUser, P00112_A290RepConPwd, P00112_A264RepConKey, P00112_A295RepConSrvSpecify, P00112_A306RepConChaExpire, P00112_A776RepConLng
				}
				, new Object[] {
				P00113_A296RepConSrvCon, P00113_A261RepConName, P00113_A1RepId
				}
				, new Object[] {
				}
			}
			);
		   context.Gx_err = 0;
		}

		private string scmdbuf ;
		/// <summary>
		/// Row-found flag for the first SELECT, read right after the loop.
		/// </summary>
		private short AV50GXLvl7 ;
		private int A1RepId ;
		private int A306RepConChaExpire ;
		private int AV47RepConChaExpire ;
		private string A261RepConName ;
		private string A307RepConUser ;
		private string A290RepConPwd ;
		private string A264RepConKey ;
		private string A776RepConLng ;
		private string AV45RepConName ;
		private string AV41RepConUser ;
		private string AV42RepConPwd ;
		private string AV43RepConKey ;
		private string AV46RepConLng ;
		private string GXt_char1 ;
		private string A296RepConSrvCon ;
		private string AV40Challenge ;
		private string A265RepConCha ;
		private string A305RepConChaSrv ;
		private DateTime AV19Now ;
		private DateTime A278RepConChaDate ;
		/// <summary>
		/// Access verdict that S111 sets and executePrivate reads.
		/// </summary>
		private bool AV23RepAccess ;
		private bool A295RepConSrvSpecify ;
		private bool OV44RepConSrvSpecify ;
		private bool AV44RepConSrvSpecify ;
		private bool returnInSub ;
		private bool n265RepConCha ;
		private bool n305RepConChaSrv ;
		private bool n278RepConChaDate ;
		private GeneXus.Data.IGxDataStore dsGAM ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private string[] P00112_A261RepConName ;
		private int[] P00112_A1RepId ;
		private string[] P00112_A307RepConUser ;
		private string[] P00112_A290RepConPwd ;
		private string[] P00112_A264RepConKey ;
		private bool[] P00112_A295RepConSrvSpecify ;
		private int[] P00112_A306RepConChaExpire ;
		private string[] P00112_A776RepConLng ;
		private string[] P00113_A296RepConSrvCon ;
		private string[] P00113_A261RepConName ;
		private int[] P00113_A1RepId ;
		private SdtCacheConnectionCli aP2_CacheConnectionCli ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
		private IDataStoreProvider pr_default ;
		private IDataStoreProvider pr_gam ;
		private GXBaseCollection<SdtErrorSDT> AV37Errors ;
		private GXBaseCollection<SdtErrorSDT> AV39ErrorsSrv ;
		private SdtCacheConnectionCli AV12CacheConnectionCli ;
		private SdtCacheConnectionSrv AV13CacheConnectionSrv ;
		private SdtCacheRepository AV17CacheRepository ;
		private SdtErrorSDT AV14Error ;
	}

	/// <summary>
	/// Empty helper for the GAM store, used only to build pr_gam.
	/// </summary>
	public class gamrepconn__gam : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {  };
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 def = new CursorDef[] {
			};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
		}

		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
		}

		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

	/// <summary>
	/// Defines the two reads and the update. Their indexes 0, 1 and 2 are the numbers that
	/// executePrivate and S111 pass to pr_default.
	/// </summary>
	public class gamrepconn__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new UpdateCursor(def[2])
			};
		}

		/// <summary>
		/// Static and built once on the first getCursors, then shared by all instances.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 // Each descriptor list must follow the order in which setParameters binds that
				 // cursor's parameters.
				 Object[] prmP00112;
				 prmP00112 = new Object[] {
				new Object[] {"@AV17CacheRepository__Id",SqlDbType.Int,9,0} ,
				new Object[] {"@AV12CacheConnectionCli__Name",SqlDbType.NChar,120,0}
				} ;
				 Object[] prmP00113;
				 prmP00113 = new Object[] {
				new Object[] {"@AV17CacheRepository__Id",SqlDbType.Int,9,0} ,
				new Object[] {"@AV12CacheConnectionCli__Name",SqlDbType.NChar,120,0} ,
				new Object[] {"@AV12Cach_1Server",SqlDbType.NChar,60,0}
				} ;
				 Object[] prmP00114;
				 prmP00114 = new Object[] {
				new Object[] {"@RepConCha",SqlDbType.NChar,254,0} ,
				new Object[] {"@RepConChaSrv",SqlDbType.NChar,60,0} ,
				new Object[] {"@RepConChaDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@AV17CacheRepository__Id",SqlDbType.Int,9,0} ,
				new Object[] {"@AV12CacheConnectionCli__Name",SqlDbType.NChar,120,0}
				} ;
				 // Both SELECTs use NOLOCK, and both filter on the same repository id and
				 // connection name. The second one also filters on the client's server.
				 def= new CursorDef[] {
					 new CursorDef("P00112", "SELECT [RepConName], [RepId], [RepConUser], [RepConPwd], [RepConKey], [RepConSrvSpecify], [RepConChaExpire], [RepConLng] FROM gam.[RepositoryConnection] WITH (NOLOCK) WHERE [RepId] = @AV17CacheRepository__Id and [RepConName] = @AV12CacheConnectionCli__Name ORDER BY [RepId], [RepConName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00112,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00113", "SELECT [RepConSrvCon], [RepConName], [RepId] FROM gam.[RepositoryConnAdd] WITH (NOLOCK) WHERE [RepId] = @AV17CacheRepository__Id and [RepConName] = @AV12CacheConnectionCli__Name and [RepConSrvCon] = @AV12Cach_1Server ORDER BY [RepId], [RepConName], [RepConSrvCon] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00113,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00114", "UPDATE gam.[RepositoryConnection] SET [RepConCha]=@RepConCha, [RepConChaSrv]=@RepConChaSrv, [RepConChaDate]=@RepConChaDate  WHERE [RepId] = @AV17CacheRepository__Id and [RepConName] = @AV12CacheConnectionCli__Name", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00114)
				};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
					// The column reads follow the SELECT order and fill the matching arrays from
					// initialize; the lengths match the column widths.
					case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 120);
						((int[]) buf[1])[0] = rslt.getInt(2);
						((string[]) buf[2])[0] = rslt.getString(3, 100);
						((string[]) buf[3])[0] = rslt.getString(4, 254);
						((string[]) buf[4])[0] = rslt.getString(5, 32);
						((bool[]) buf[5])[0] = rslt.getBool(6);
						((int[]) buf[6])[0] = rslt.getInt(7);
						((string[]) buf[7])[0] = rslt.getString(8, 3);
						break;
					case 1 :
						((string[]) buf[0])[0] = rslt.getString(1, 60);
						((string[]) buf[1])[0] = rslt.getString(2, 120);
						((int[]) buf[2])[0] = rslt.getInt(3);
						break;
			}
		}

		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
			// Parameter positions count from 1, while parms indexes count from 0.
			switch ( cursor )
			{
					case 0 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						break;
					case 1 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						stmt.SetParameter(3, (string)parms[2]);
						break;
					// Each nullable value follows its null flag, so parms[0] decides whether
					// parms[1] or NULL is bound.
					case 2 :
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(1, (string)parms[1]);
						}
						if ( (bool)parms[2] )
						{
							stmt.setNull( 2 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameter(2, (string)parms[3]);
						}
						if ( (bool)parms[4] )
						{
							stmt.setNull( 3 , SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(3, (DateTime)parms[5]);
						}
						// The repository id and connection name are always bound, never NULL.
						stmt.SetParameter(4, (int)parms[6]);
						stmt.SetParameter(5, (string)parms[7]);
						break;
			}
		}

		/// <summary>
		/// All three cursors run against the data store named GAM.
		/// </summary>
		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
