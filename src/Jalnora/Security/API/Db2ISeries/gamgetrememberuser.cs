/*
 * Reads the "GAMRememberUser" cookie and rebuilds a remembered user from it. The text before the
 * first semicolon is split off, and the rest is decrypted with the repository key into
 * "type;value". Type 2 carries a user login, which is validated directly. Type 3 carries a session
 * token, which is looked up in the Session table through cursor P003Z2, checked for status and
 * timeout, marked 'R' through P003Z3, committed and then validated. On any rejection S111 replaces
 * the output with an empty one and removes the cookie. gamgetrememberuser__default supplies the
 * SQL, the parameter binding and the result mapping for both cursors against the GAM data store.
 */
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Db;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;
using IBM.Data.DB2.iSeries;
using System;
using System.Data;
namespace Jalnora.Security.API.Db2ISeries
{
	public class gamgetrememberuser : GXProcedure
	{
		public gamgetrememberuser( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme( "Modern"  );
		}

		/// <summary>
		/// Nested use shares the caller's context, so cleanup does not close its connections.
		/// </summary>
		public gamgetrememberuser( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 short aP1_RememberType ,
							 bool aP2_isUserMethod ,
							 out SdtGAMGetRememberUser_Out aP3_GAMGetRememberUser_Out )
		{
			this.AV11CacheRepository = aP0_CacheRepository;
			this.AV46RememberType = aP1_RememberType;
			this.AV53isUserMethod = aP2_isUserMethod;
			// The output starts as a fresh object and executePrivate first forces IsOK false, so
			// every early return reports failure.
			this.AV54GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context) ;
			initialize();
			executePrivate();
			aP3_GAMGetRememberUser_Out=this.AV54GAMGetRememberUser_Out;
		}

		public SdtGAMGetRememberUser_Out executeUdp( SdtCacheRepository aP0_CacheRepository ,
													 short aP1_RememberType ,
													 bool aP2_isUserMethod )
		{
			execute(aP0_CacheRepository, aP1_RememberType, aP2_isUserMethod, out aP3_GAMGetRememberUser_Out);
			return AV54GAMGetRememberUser_Out ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   short aP1_RememberType ,
								   bool aP2_isUserMethod ,
								   out SdtGAMGetRememberUser_Out aP3_GAMGetRememberUser_Out )
		{
			gamgetrememberuser objgamgetrememberuser;
			objgamgetrememberuser = new gamgetrememberuser();
			objgamgetrememberuser.AV11CacheRepository = aP0_CacheRepository;
			objgamgetrememberuser.AV46RememberType = aP1_RememberType;
			objgamgetrememberuser.AV53isUserMethod = aP2_isUserMethod;
			objgamgetrememberuser.AV54GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context) ;
			objgamgetrememberuser.context.SetSubmitInitialConfig(context);
			objgamgetrememberuser.initialize();
			// The configured copy runs on the thread pool; executePrivateCatch logs any exception
			// to the event log before rethrowing it.
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamgetrememberuser);
			aP3_GAMGetRememberUser_Out=this.AV54GAMGetRememberUser_Out;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetrememberuser)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			AV54GAMGetRememberUser_Out.gxTpr_Isok = false;
			GXt_objcol_SdtErrorSDT1 = new GxObjectCollection();
			// The "get" action writes the cookie text into AV19Text. A missing or blank cookie
			// ends the call with IsOK false and does not touch the cookie.
			new gamcookieapi(context ).execute( "get", "GAMRememberUser", ref AV19Text, DateTime.MinValue, ref GXt_objcol_SdtErrorSDT1) ;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV19Text)) )
			{
				cleanup();
				return;
			}
			// Text before the first ";" becomes AV49ConName, and up to 1024 characters after it
			// are decrypted with the repository key. Example: "abc;XYZ" gives the name "abc" and
			// the ciphertext "XYZ".
			AV50Len = (short)(StringUtil.StringSearch( AV19Text, ";", 1));
			AV49ConName = StringUtil.Substring( AV19Text, 1, AV50Len-1);
			AV19Text = StringUtil.Substring( AV19Text, AV50Len+1, 1024);
			AV19Text = Crypto.Decrypt64( AV19Text, AV11CacheRepository.gxTpr_Key);
			// The cookie is accepted only when its first digit matches the repository setting: 2
			// with "Login", 3 with "Auth", or any digit with "Both". Any other combination clears
			// the output and removes the cookie.
			if ( ! ( ( ( NumberUtil.Val( StringUtil.Substring( AV19Text, 1, 1), ".") == Convert.ToDecimal( 2 )) && ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Login") == 0 ) ) || ( ( NumberUtil.Val( StringUtil.Substring( AV19Text, 1, 1), ".") == Convert.ToDecimal( 3 )) && ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Auth") == 0 ) ) || ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) ) )
			{
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					return;
				}
				cleanup();
				return;
			}
			AV8CountString = 0;
			AV58GXV2 = 1;
			// The first field sets the type only when the repository setting allows it; otherwise
			// AV21RememberUserType is left unchanged. The second field is stored as the login for
			// type 2 or as the token for type 3, and the loop stops after it. Example: "2;jdoe"
			// gives type 2 and login "jdoe".
			AV57GXV1 = GxRegex.Split( AV19Text, ";");
			while ( AV58GXV2 <= AV57GXV1.Count )
			{
				AV16String = AV57GXV1.GetString(AV58GXV2);
				AV8CountString = (short)(AV8CountString+1);
				if ( AV8CountString == 1 )
				{
					if ( NumberUtil.Val( AV16String, ".") == Convert.ToDecimal( 2 ))
					{
						if ( ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Login") == 0 ) || ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) )
						{
							AV21RememberUserType = (short)(NumberUtil.Val( AV16String, "."));
						}
					}
					else if ( NumberUtil.Val( AV16String, ".") == Convert.ToDecimal( 3 ))
					{
						if ( ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Auth") == 0 ) || ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) )
						{
							AV21RememberUserType = (short)(NumberUtil.Val( AV16String, "."));
						}
					}
				}
				else
				{
					if ( AV21RememberUserType == 2 )
					{
						AV20UserLogin = StringUtil.Trim( AV16String);
					}
					else if ( AV21RememberUserType == 3 )
					{
						AV35RememberToken = StringUtil.Trim( AV16String);
					}
					break;
				}
				AV58GXV2 = (int)(AV58GXV2+1);
			}
			// The type 2 path runs only when the caller asked for type 2 as well. An empty login
			// skips validation, leaving IsOK false without removing the cookie.
			if ( ( AV21RememberUserType == 2 ) && ( AV46RememberType == AV21RememberUserType ) )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV20UserLogin)) )
				{
					// gamvaliduserlogin may rewrite AV20UserLogin by ref. An empty error
					// collection is the only success signal used.
					new gamvaliduserlogin(context ).execute( AV11CacheRepository, ref AV20UserLogin, out AV23UserName, out AV22AuthenticationType, out AV32Errors) ;
					if ( AV32Errors.Count == 0 )
					{
						AV54GAMGetRememberUser_Out.gxTpr_Username = AV23UserName;
						AV54GAMGetRememberUser_Out.gxTpr_Userauthtypename = AV22AuthenticationType.gxTpr_Name;
						AV54GAMGetRememberUser_Out.gxTpr_Isok = true;
					}
					else
					{
						S111 ();
						if ( returnInSub )
						{
							cleanup();
							return;
						}
					}
				}
			}
			else if ( ( AV21RememberUserType == 3 ) && ( AV46RememberType == AV21RememberUserType ) )
			{
				// For type 3 only the first row matching repository, token and SesType 1 is
				// examined, because the loop always breaks after one row.
				AV44Now = DateTimeUtil.Now( context);
				AV41isSessionTokenOK = false;
				AV60Sessions_1_Repositoryid = AV11CacheRepository.gxTpr_Id;
				AV61Sessions_2_Token = AV35RememberToken;
				/* Using cursor P003Z2 */
				pr_default.execute(0, new Object[] {AV60Sessions_1_Repositoryid, AV61Sessions_2_Token});
				while ( pr_default.getStatus(0) != 101 )
				{
					A259SesType = P003Z2_A259SesType[0];
					A276SesToken = P003Z2_A276SesToken[0];
					A1RepId = P003Z2_A1RepId[0];
					A82SesSts = P003Z2_A82SesSts[0];
					A80SesDate = P003Z2_A80SesDate[0];
					A502SesLogin = P003Z2_A502SesLogin[0];
					A286UserGUID = P003Z2_A286UserGUID[0];
					n286UserGUID = P003Z2_n286UserGUID[0];
					A1031SesAppId = P003Z2_A1031SesAppId[0];
					n1031SesAppId = P003Z2_n1031SesAppId[0];
					A93SesSharedData = P003Z2_A93SesSharedData[0];
					// Only status "A" or "E" can pass. The timeout setting is in days and is
					// converted to seconds: 14 days gives 1,209,600 seconds, and the token stays
					// valid while Now is at or before SesDate plus that. A setting of 0 or less
					// skips the age check.
					if ( ( StringUtil.StrCmp(A82SesSts, "A") == 0 ) || ( StringUtil.StrCmp(A82SesSts, "E") == 0 ) )
					{
						if ( AV11CacheRepository.gxTpr_Userremembermetimeout > 0 )
						{
							AV39SesDate = A80SesDate;
							AV43SessionTimeOut = AV11CacheRepository.gxTpr_Userremembermetimeout * 86400;
							AV39SesDate = DateTimeUtil.TAdd( AV39SesDate, (int)(AV43SessionTimeOut));
							if ( AV44Now <= AV39SesDate )
							{
								AV41isSessionTokenOK = true;
							}
						}
						else
						{
							AV41isSessionTokenOK = true;
						}
						if ( AV41isSessionTokenOK )
						{
							// Session data is copied to the output before login validation. If
							// validation fails, S111 replaces the whole output object.
							AV20UserLogin = A502SesLogin;
							AV54GAMGetRememberUser_Out.gxTpr_Userguid = A286UserGUID;
							AV54GAMGetRememberUser_Out.gxTpr_Applicationid = A1031SesAppId;
							AV54GAMGetRememberUser_Out.gxTpr_Shareddata = A93SesSharedData;
						}
					}
					break;
				}
				pr_default.close(0);
				if ( AV41isSessionTokenOK )
				{
					AV60Sessions_1_Repositoryid = AV11CacheRepository.gxTpr_Id;
					AV61Sessions_2_Token = AV35RememberToken;
					/* Using cursor P003Z3 */
					pr_default.execute(1, new Object[] {AV44Now, AV60Sessions_1_Repositoryid, AV61Sessions_2_Token});
					pr_default.close(1);
					// Tells the Default data store's smart cache that the Session table has
					// changed.
					dsDefault.SmartCacheProvider.SetUpdated("Session") ;
					dsDefault.SmartCacheProvider.SetUpdated("Session") ;
					context.CommitDataStores("GAMGetRememberUser");
					new gamvaliduserlogin(context ).execute( AV11CacheRepository, ref AV20UserLogin, out AV23UserName, out AV22AuthenticationType, out AV32Errors) ;
					if ( AV32Errors.Count == 0 )
					{
						AV54GAMGetRememberUser_Out.gxTpr_Username = AV23UserName;
						AV54GAMGetRememberUser_Out.gxTpr_Userauthtypename = AV22AuthenticationType.gxTpr_Name;
						// Only the token path sets Rememberusertype in the output.
						AV54GAMGetRememberUser_Out.gxTpr_Rememberusertype = AV21RememberUserType;
						AV54GAMGetRememberUser_Out.gxTpr_Isok = true;
					}
					else
					{
						S111 ();
						if ( returnInSub )
						{
							cleanup();
							return;
						}
					}
				}
				else
				{
					S111 ();
					if ( returnInSub )
					{
						cleanup();
						return;
					}
				}
			}
			else
			{
				// No usable match for the requested type. For user-method calls, anything other
				// than a type 3 cookie is discarded and the cookie removed. A type 3 cookie met by
				// a type 2 request is kept.
				if ( AV53isUserMethod )
				{
					if ( ! ( AV21RememberUserType == 3 ) )
					{
						AV21RememberUserType = 1;
						S111 ();
						if ( returnInSub )
						{
							cleanup();
							return;
						}
					}
				}
			}
			cleanup();
		}

		/// <summary>
		/// Resets to the failed state: a new output object, so IsOK is false and all fields are
		/// empty; no token; type 1. The "rem" action then deletes the GAMRememberUser cookie.
		/// </summary>
		protected void S111( )
		{
			AV54GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context);
			AV35RememberToken = "";
			AV21RememberUserType = 1;
			GXt_char2 = "";
			GXt_objcol_SdtErrorSDT1 = new GxObjectCollection();
			new gamcookieapi(context ).execute( "rem", "GAMRememberUser", ref GXt_char2, DateTime.MinValue, ref GXt_objcol_SdtErrorSDT1) ;
		}

		/// <summary>
		/// Connections are closed only when this procedure owns its context.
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

		public override void initialize( )
		{
			AV19Text = "";
			AV49ConName = "";
			AV57GXV1 = new GxSimpleCollection();
			AV16String = "";
			AV20UserLogin = "";
			AV35RememberToken = "";
			AV23UserName = "";
			AV22AuthenticationType = new SdtCacheRepository_Authentication(context);
			AV32Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries");
			AV44Now = (DateTime)(DateTime.MinValue);
			AV61Sessions_2_Token = "";
			scmdbuf = "";
			// One-element arrays act as the row buffer for cursor 0. getResults fills them by
			// index, so their order in the pr_default buffer list below must match the buf indices
			// there.
			P003Z2_A259SesType = new short[1] ;
			P003Z2_A276SesToken = new string[] {""} ;
			P003Z2_A1RepId = new int[1] ;
			P003Z2_A82SesSts = new string[] {""} ;
			P003Z2_A80SesDate = new DateTime[] {DateTime.MinValue} ;
			P003Z2_A502SesLogin = new string[] {""} ;
			P003Z2_A286UserGUID = new string[] {""} ;
			P003Z2_n286UserGUID = new bool[] {false} ;
			P003Z2_A1031SesAppId = new long[1] ;
			P003Z2_n1031SesAppId = new bool[] {false} ;
			P003Z2_A93SesSharedData = new string[] {""} ;
			A276SesToken = "";
			A82SesSts = "";
			A80SesDate = (DateTime)(DateTime.MinValue);
			A502SesLogin = "";
			A286UserGUID = "";
			A93SesSharedData = "";
			A94SesEndDate = (DateTime)(DateTime.MinValue);
			AV39SesDate = (DateTime)(DateTime.MinValue);
			GXt_char2 = "";
			GXt_objcol_SdtErrorSDT1 = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries");
			// The first buffer set belongs to the select cursor, and the empty second set to the
			// update cursor, which returns no rows.
			pr_default = new DataStoreProvider(context, new gamgetrememberuser__default(),
				new Object[][] {
					new Object[] {
					P003Z2_A259SesType, P003Z2_A276SesToken, P003Z2_A1RepId, P003Z2_A82SesSts, P003Z2_A80SesDate, P003Z2_A502SesLogin, P003Z2_A286UserGUID, P003Z2_n286UserGUID, P003Z2_A1031SesAppId, P003Z2_n1031SesAppId,
					P003Z2_A93SesSharedData
					}
					, new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV21RememberUserType ;
		private short A259SesType ;
		private int AV58GXV2 ;
		private int AV60Sessions_1_Repositoryid ;
		private int A1RepId ;
		private long A1031SesAppId ;
		private long AV43SessionTimeOut ;
		private String AV19Text ;
		private String AV49ConName ;
		private String AV16String ;
		private String AV35RememberToken ;
		private String AV61Sessions_2_Token ;
		private String scmdbuf ;
		private String A276SesToken ;
		private String A82SesSts ;
		private String A286UserGUID ;
		private String GXt_char2 ;
		private DateTime AV44Now ;
		private DateTime A80SesDate ;
		private DateTime AV39SesDate ;
		private DateTime A94SesEndDate ;
		private bool AV53isUserMethod ;
		private bool returnInSub ;
		private bool AV41isSessionTokenOK ;
		private bool n286UserGUID ;
		private bool n1031SesAppId ;
		private short AV46RememberType ;
		private short AV50Len ;
		private short AV8CountString ;
		private String A93SesSharedData ;
		private String AV20UserLogin ;
		private String AV23UserName ;
		private String A502SesLogin ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private short[] P003Z2_A259SesType ;
		private String[] P003Z2_A276SesToken ;
		private int[] P003Z2_A1RepId ;
		private String[] P003Z2_A82SesSts ;
		private DateTime[] P003Z2_A80SesDate ;
		private String[] P003Z2_A502SesLogin ;
		private String[] P003Z2_A286UserGUID ;
		private bool[] P003Z2_n286UserGUID ;
		private long[] P003Z2_A1031SesAppId ;
		private bool[] P003Z2_n1031SesAppId ;
		private String[] P003Z2_A93SesSharedData ;
		private SdtCacheRepository AV11CacheRepository ;
		private SdtCacheRepository_Authentication AV22AuthenticationType ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV32Errors ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection GXt_objcol_SdtErrorSDT1 ;
		[ObjectCollection(ItemType=typeof( string ))]
		private IGxCollection AV57GXV1 ;
		private SdtGAMGetRememberUser_Out aP3_GAMGetRememberUser_Out ;
		private SdtGAMGetRememberUser_Out AV54GAMGetRememberUser_Out ;
	}

	/// <summary>
	/// Supplies cursor definitions, parameter binding and row mapping for the two Session
	/// statements run against the GAM data store.
	/// </summary>
	public class gamgetrememberuser__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new UpdateCursor(def[1])
			};
		}

		/// <summary>
		/// The definitions are static and built on first use, so all instances share one set.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP003Z2;
				 prmP003Z2 = new Object[] {
				new Object[] {"AV60Sessions_1_Repositoryid",iDB2DbType.iDB2Integer,9,0} ,
				new Object[] {"AV61Sessions_2_Token",iDB2DbType.iDB2VarChar,120,0}
				} ;
				 Object[] prmP003Z3;
				 prmP003Z3 = new Object[] {
				new Object[] {"SesEndDate",iDB2DbType.iDB2TimeStamp,10,5} ,
				new Object[] {"AV60Sessions_1_Repositoryid",iDB2DbType.iDB2Integer,9,0} ,
				new Object[] {"AV61Sessions_2_Token",iDB2DbType.iDB2VarChar,120,0}
				} ;
				// Placeholder order is fixed: P003Z2 takes repository id then token; P003Z3 takes
				// end date, repository id, then token. setParameters binds in the same order.
				def= new CursorDef[] {
					new CursorDef("P003Z2", "SELECT SesType, SesToken, RepId, SesSts, SesDate, SesLogin, UserGUID, SesAppId, SesSharedData FROM Session WHERE (RepId = ? and SesToken = ?) AND (SesType = 1) ORDER BY RepId, SesToken  FOR FETCH ONLY",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP003Z2,1, 0 ,false, true )
					,new CursorDef("P003Z3", "UPDATE Session SET SesEndDate=?, SesSts='R'  WHERE RepId = ? and SesToken = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP003Z3)
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Columns map to buffers in select order. wasNull on columns 7 and 8 records
					// whether UserGUID and SesAppId were null.
					case 0 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((String[]) buf[1])[0] = rslt.getString(2, 120);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((String[]) buf[3])[0] = rslt.getString(4, 1);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(5);
					((String[]) buf[5])[0] = rslt.getVarchar(6);
					((String[]) buf[6])[0] = rslt.getString(7, 40);
					((bool[]) buf[7])[0] = rslt.wasNull(7);
					((long[]) buf[8])[0] = rslt.getLong(8);
					((bool[]) buf[9])[0] = rslt.wasNull(8);
					((String[]) buf[10])[0] = rslt.getLongVarchar(9);
					break;
			}
		}

		public void setParameters( int cursor ,
									IFieldSetter stmt ,
									Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (String)parms[1]);
					break;
					case 1 :
					stmt.SetParameterDatetime(1, (DateTime)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (String)parms[2]);
					break;
			}
		}

		/// <summary>
		/// Both cursors run against the data store named "GAM".
		/// </summary>
		public String getDataStoreName( )
		{
			return "GAM";
		}

	}

}
