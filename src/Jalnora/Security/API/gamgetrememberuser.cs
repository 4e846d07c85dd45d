/*
 * Reads the GAMRememberUser cookie and decrypts its payload with the repository key. Depending on
 * the payload's leading type number, it either validates a remembered user login (type 2) or looks
 * up a remembered session token (type 3) in the GAM Session table, and reports the user's details
 * in an output object. The cookie text is cut at its first semicolon; the remainder is decrypted
 * and split again, where the first piece gives the type and the second gives the login or the
 * token. A token must match a session with status A or E that is still inside the day-based
 * timeout; related sessions are then ended with status R and the login is revalidated. Rejected
 * cookies go through S111, which removes the cookie and swaps in an empty output object, while the
 * __default helper supplies the single cursor that fills the buffers initialize registers.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Security;
using System.Net;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.EnterpriseServices;
using GeneXus;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.XML;
using IBM.Data.Informix;
using System.Threading;
namespace Jalnora.Security.API
{
	/// <summary>
	/// Inputs are the cached repository settings, the remember type the caller wants and a flag for
	/// user-method calls; the output's Isok is set true only after gamvaliduserlogin reports no
	/// errors.
	/// </summary>
	public class gamgetrememberuser : GXProcedure
	{
		/// <summary>
		/// Both constructors resolve the GAM and Default data stores; this one owns a new context
		/// and closes its connections in cleanup, the other shares the caller's context and leaves
		/// it open.
		/// </summary>
		public gamgetrememberuser( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamgetrememberuser( IGxContext context )
		{
			this.context = context;
			IsMain = false;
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
			// Each call starts with a fresh output object, so nothing set by an earlier call on
			// the same instance is reported again.
			this.AV54GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context) ;
			initialize();
			executePrivate();
			// The output is read after executePrivate because S111 may have replaced the object
			// with an empty one.
			aP3_GAMGetRememberUser_Out=this.AV54GAMGetRememberUser_Out;
		}

		public SdtGAMGetRememberUser_Out executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                   short aP1_RememberType ,
                                                   bool aP2_isUserMethod )
		{
			this.AV11CacheRepository = aP0_CacheRepository;
			this.AV46RememberType = aP1_RememberType;
			this.AV53isUserMethod = aP2_isUserMethod;
			this.AV54GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context) ;
			initialize();
			executePrivate();
			aP3_GAMGetRememberUser_Out=this.AV54GAMGetRememberUser_Out;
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
			// The background instance gets its own output object and context, configured from this
			// instance's context before being queued on the thread pool.
			objgamgetrememberuser.AV54GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context) ;
         objgamgetrememberuser.context.SetSubmitInitialConfig(context);
			objgamgetrememberuser.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )), objgamgetrememberuser );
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
				// The exception is logged to the event log before being rethrown, since no caller
				// waits on the pool thread.
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// Tracing is on when Enabletracing is above zero; the same check guards every status
			// message below.
			if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMGetRememberUser ====== START  ---") ;
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV11CacheRepository.gxTpr_Id), 9, 0)) ;
				context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.Str( (decimal)(AV46RememberType), 2, 0)) ;
				context.StatusMessage( "GAMTrace-Parm3:"+StringUtil.BoolToStr( AV53isUserMethod)) ;
			}
			// Isok is cleared up front, so the return for a missing cookie reports failure.
			AV54GAMGetRememberUser_Out.gxTpr_Isok = false;
			// Errors from reading the cookie go into AV55Errors2, kept apart from AV32Errors,
			// which the closing trace prints.
			new gamcookieapi(context ).execute( "get", "GAMRememberUser", ref  AV19Text, DateTime.MinValue, ref  AV55Errors2) ;
			if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "CookieText length:"+StringUtil.Str( (decimal)(StringUtil.Len( AV19Text)), 10, 0)) ;
			}
			// With no cookie, or one holding only blanks, there is nothing to restore, so the
			// procedure returns with Isok false and leaves the cookie alone.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV19Text)) )
			{
				cleanup();
				if (true) return;
			}
			// The cookie is laid out as name;payload. For example, "abc;XYZ" puts ';' at position
			// 4, so AV49ConName becomes "abc" and AV19Text is taken from character 5, up to 1024
			// characters.
			AV50Len = (short)(StringUtil.StringSearch( AV19Text, ";", 1));
			AV49ConName = StringUtil.Substring( AV19Text, 1, AV50Len-1);
			AV19Text = StringUtil.Substring( AV19Text, AV50Len+1, 1024);
			// The payload is decrypted with the repository key, and the first character of the
			// plain text is the remember type.
			AV19Text = base.Decrypt64( AV19Text, AV11CacheRepository.gxTpr_Key);
			if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "Decrypted Cookie Text type:"+StringUtil.Substring( AV19Text, 1, 1)) ;
			}
			// The cookie is accepted when its type is 2 and the repository's remember-me type is
			// Login, when its type is 3 and the setting is Auth, or whenever the setting is Both;
			// with Both any type passes here and the branches below decide. Anything else is
			// removed by S111.
			if ( ! ( NumberUtil.Val( StringUtil.Substring( AV19Text, 1, 1), ".") == Convert.ToDecimal(2) && StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Login") == 0 || StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) && ! ( NumberUtil.Val( StringUtil.Substring( AV19Text, 1, 1), ".") == Convert.ToDecimal(3) && StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Auth") == 0 || StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) )
			{
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "Cookie not valid") ;
				}
				cleanup();
				if (true) return;
			}
			// Walks the ';'-separated plain text. Piece 1 sets AV21RememberUserType when it is 2
			// or 3 and the setting allows it; piece 2 is the login (type 2) or the token (type 3).
			// For example, "3;TOK123;..." gives type 3 and token "TOK123".
			AV8CountString = 0;
			AV65GXV2 = 1;
			AV64GXV1 = GxRegex.Split(AV19Text, ";");
			while ( AV65GXV2 <= AV64GXV1.Count )
			{
				AV16String = AV64GXV1.GetString(AV65GXV2);
				AV8CountString = (short)(AV8CountString+1);
				if ( AV8CountString == 1 )
				{
					if (NumberUtil.Val( AV16String, ".") == Convert.ToDecimal(2))
					{
						if ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Login") == 0 || StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Both") == 0 )
						{
							AV21RememberUserType = (short)(NumberUtil.Val( AV16String, "."));
						}
					}
					else if (NumberUtil.Val( AV16String, ".") == Convert.ToDecimal(3))
					{
						if ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Auth") == 0 || StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Both") == 0 )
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
					// The loop stops after the second piece, so any further pieces are ignored.
					if (true) break;
				}
				AV65GXV2 = (int)(AV65GXV2+1);
			}
			// The login path runs only when the caller asked for the type the cookie holds; an
			// empty login leaves Isok false without removing the cookie.
			if ( AV21RememberUserType == 2 && AV46RememberType == AV21RememberUserType )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV20UserLogin)) )
				{
					// gamvaliduserlogin takes the login by ref and returns the user name,
					// authentication type and errors; any error sends the flow to S111, which
					// removes the cookie.
					new Jalnora.Security.API.gamvaliduserlogin(context ).execute( AV11CacheRepository, ref  AV20UserLogin, out  AV23UserName, out  AV22AuthenticationType, out  AV32Errors) ;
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
							if (true) return;
						}
					}
				}
			}
			else if ( AV21RememberUserType == 3 && AV46RememberType == AV21RememberUserType )
			{
				// AV44Now is taken once and used both for the expiry test and as the end time
				// passed to gamendsessionsrelated.
				AV44Now = DateTimeUtil.Now( context);
				AV41isSessionTokenOK = false;
				AV67Sessions_1_Repositoryid = AV11CacheRepository.gxTpr_Id;
				AV68Sessions_2_Token = AV35RememberToken;
				/* Using cursor P003Z2 */
				pr_default.execute(0, new Object[] {AV67Sessions_1_Repositoryid, AV68Sessions_2_Token});
				while ( (pr_default.getStatus(0) != 101) )
				{
					A259SesType = P003Z2_A259SesType[0];
					A276SesToken = P003Z2_A276SesToken[0];
					A1RepId = P003Z2_A1RepId[0];
					A82SesSts = P003Z2_A82SesSts[0];
					A80SesDate = P003Z2_A80SesDate[0];
					A534SesExtToken = P003Z2_A534SesExtToken[0];
					A502SesLogin = P003Z2_A502SesLogin[0];
					A286UserGUID = P003Z2_A286UserGUID[0];
					n286UserGUID = P003Z2_n286UserGUID[0];
					A1031SesAppId = P003Z2_A1031SesAppId[0];
					n1031SesAppId = P003Z2_n1031SesAppId[0];
					A93SesSharedData = P003Z2_A93SesSharedData[0];
					// Only a status of A or E can be restored; any other status leaves
					// AV41isSessionTokenOK false, so the cookie is removed below.
					if ( ( StringUtil.StrCmp(A82SesSts, "A") == 0 ) || ( StringUtil.StrCmp(A82SesSts, "E") == 0 ) )
					{
						if ( AV11CacheRepository.gxTpr_Userremembermetimeout > 0 )
						{
							AV39SesDate = A80SesDate;
							// The timeout is in days and is turned into seconds that are added to
							// SesDate. For example, a timeout of 30 gives 2,592,000 seconds, so
							// the token holds until SesDate plus 30 days, inclusive; a timeout of
							// 0 or less skips the expiry test.
							AV43SessionTimeOut = (long)(AV11CacheRepository.gxTpr_Userremembermetimeout*86400);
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
							// The repository id, parent (external) token, login and GUID are kept
							// for ending related sessions and revalidating; the GUID, application
							// id and shared data go straight into the output.
							AV58SessionRepId = A1RepId;
							AV57ParentToken = A534SesExtToken;
							AV20UserLogin = A502SesLogin;
							AV60UserGUID = A286UserGUID;
							AV54GAMGetRememberUser_Out.gxTpr_Userguid = A286UserGUID;
							AV54GAMGetRememberUser_Out.gxTpr_Applicationid = A1031SesAppId;
							AV54GAMGetRememberUser_Out.gxTpr_Shareddata = A93SesSharedData;
						}
					}
					else
					{
						/* Exiting from a For First loop. */
						if (true) break;
					}
					/* Exiting from a For First loop. */
					if (true) break;
				}
				// The cursor is closed before the other procedures run on the same context.
				pr_default.close(0);
				if ( AV41isSessionTokenOK )
				{
					// Related sessions are ended with status R before the login is revalidated, so
					// this happens even when the validation that follows fails.
					AV59SesSts = "R";
					new gamendsessionsrelated(context ).execute( AV11CacheRepository, AV58SessionRepId, AV35RememberToken, AV57ParentToken, AV60UserGUID, AV59SesSts, AV44Now) ;
					new Jalnora.Security.API.gamvaliduserlogin(context ).execute( AV11CacheRepository, ref  AV20UserLogin, out  AV23UserName, out  AV22AuthenticationType, out  AV32Errors) ;
					if ( AV32Errors.Count == 0 )
					{
						AV54GAMGetRememberUser_Out.gxTpr_Username = AV23UserName;
						AV54GAMGetRememberUser_Out.gxTpr_Userauthtypename = AV22AuthenticationType.gxTpr_Name;
						// Only this path sets Rememberusertype on the output.
						AV54GAMGetRememberUser_Out.gxTpr_Rememberusertype = AV21RememberUserType;
						AV54GAMGetRememberUser_Out.gxTpr_Isok = true;
					}
					else
					{
						S111 ();
						if ( returnInSub )
						{
							cleanup();
							if (true) return;
						}
					}
				}
				else
				{
					// When no usable session was found (no row, wrong status or expired), the
					// cookie is removed.
					S111 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
				}
			}
			else
			{
				// Reached when the cookie type differs from the requested one or is neither 2 nor
				// 3. For user-method calls, any cookie but a type 3 one is reset to type 1 and
				// removed, while a type 3 cookie is kept for a later token request.
				if ( AV53isUserMethod )
				{
					if ( ! ( AV21RememberUserType == 3 ) )
					{
						AV21RememberUserType = 1;
						S111 ();
						if ( returnInSub )
						{
							cleanup();
							if (true) return;
						}
					}
				}
			}
			if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
			{
				// The closing trace shows the final output and AV32Errors, the errors from
				// validation or removal.
				context.StatusMessage( "GAMTrace-&GAMGetRememberUser_Out:"+((GxUserType)AV54GAMGetRememberUser_Out).ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-&Errors................:"+AV32Errors.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-==++-GAMGetRememberUser ====== END !!!") ;
			}
			cleanup();
		}

		/// <summary>
		/// Removes the cookie and resets the state: the output becomes a new object, so fields
		/// already copied from a session are dropped; the type falls back to 1; and AV56Date is the
		/// MinValue that initialize set.
		/// </summary>
		protected void S111( )
		{
			AV54GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context) ;
			AV35RememberToken = "";
			AV21RememberUserType = 1;
			AV19Text = "";
			new gamcookieapi(context ).execute( "rem", "GAMRememberUser", ref  AV19Text, AV56Date, ref  AV32Errors) ;
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// cleanup closes the connections only when this instance owns its context; it runs on
		/// every return path of executePrivate.
		/// </summary>
		public override void cleanup()
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		/// <summary>
		/// initialize must run before executePrivate: it creates the collections and empty strings
		/// and builds pr_default, registering the one-element P003Z2_ arrays in the order
		/// getResults fills buf[0] to buf[11].
		/// </summary>
		public override void initialize()
		{
			AV19Text = "";
			Gx_date = DateTime.MinValue;
			AV55Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
			AV49ConName = "";
			AV64GXV1 = new GxSimpleCollection<string>();
			AV16String = "";
			AV20UserLogin = "";
			AV35RememberToken = "";
			AV23UserName = "";
			AV22AuthenticationType = new SdtCacheRepository_Authentication(context);
			AV32Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
			AV44Now = (DateTime)(DateTime.MinValue);
			AV68Sessions_2_Token = "";
			scmdbuf = "";
			P003Z2_A259SesType = new short[1] ;
			P003Z2_A276SesToken = new string[] {""} ;
			P003Z2_A1RepId = new int[1] ;
			P003Z2_A82SesSts = new string[] {""} ;
			P003Z2_A80SesDate = new DateTime[] {DateTime.MinValue} ;
			P003Z2_A534SesExtToken = new string[] {""} ;
			P003Z2_A502SesLogin = new string[] {""} ;
			P003Z2_A286UserGUID = new string[] {""} ;
			P003Z2_n286UserGUID = new bool[] {false} ;
			P003Z2_A1031SesAppId = new long[1] ;
			P003Z2_n1031SesAppId = new bool[] {false} ;
			P003Z2_A93SesSharedData = new string[] {""} ;
			A276SesToken = "";
			A82SesSts = "";
			A80SesDate = (DateTime)(DateTime.MinValue);
			A534SesExtToken = "";
			A502SesLogin = "";
			A286UserGUID = "";
			A93SesSharedData = "";
			AV39SesDate = (DateTime)(DateTime.MinValue);
			AV57ParentToken = "";
			AV60UserGUID = "";
			AV59SesSts = "";
			AV56Date = (DateTime)(DateTime.MinValue);
			pr_default = new DataStoreProvider(context, new gamgetrememberuser__default(),
				new Object[][] {
					new Object[] {
					P003Z2_A259SesType, P003Z2_A276SesToken, P003Z2_A1RepId, P003Z2_A82SesSts, P003Z2_A80SesDate, P003Z2_A534SesExtToken, P003Z2_A502SesLogin, P003Z2_A286UserGUID, P003Z2_n286UserGUID, P003Z2_A1031SesAppId,
					P003Z2_n1031SesAppId, P003Z2_A93SesSharedData
					}
				}
			);
			Gx_date = DateTimeUtil.Today( context);
			Gx_date = DateTimeUtil.Today( context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		/// <summary>
		/// AV46RememberType is the type the caller asks for; it is compared with
		/// AV21RememberUserType (2 for a login, 3 for a token).
		/// </summary>
		private short AV46RememberType ;
		private short AV50Len ;
		private short AV8CountString ;
		/// <summary>
		/// AV21RememberUserType is the type read from the cookie; S111 and the user-method path set
		/// it back to 1.
		/// </summary>
		private short AV21RememberUserType ;
		private short A259SesType ;
		private int AV65GXV2 ;
		private int AV67Sessions_1_Repositoryid ;
		private int A1RepId ;
		private int AV58SessionRepId ;
		private long A1031SesAppId ;
		private long AV43SessionTimeOut ;
		private string AV19Text ;
		private string AV49ConName ;
		private string AV16String ;
		private string AV35RememberToken ;
		private string AV68Sessions_2_Token ;
		private string scmdbuf ;
		private string A276SesToken ;
		private string A82SesSts ;
		private string A534SesExtToken ;
		private string A286UserGUID ;
		private string AV57ParentToken ;
		private string AV60UserGUID ;
		private string AV59SesSts ;
		private DateTime AV44Now ;
		private DateTime A80SesDate ;
		private DateTime AV39SesDate ;
		private DateTime Gx_date ;
		private DateTime AV56Date ;
		private bool AV53isUserMethod ;
		private bool returnInSub ;
		private bool AV41isSessionTokenOK ;
		private bool n286UserGUID ;
		private bool n1031SesAppId ;
		private string A93SesSharedData ;
		private string AV20UserLogin ;
		private string AV23UserName ;
		private string A502SesLogin ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// These single-element buffers are overwritten by getResults on each fetch and copied into
		/// the A fields inside the loop.
		/// </summary>
		private short[] P003Z2_A259SesType ;
		private string[] P003Z2_A276SesToken ;
		private int[] P003Z2_A1RepId ;
		private string[] P003Z2_A82SesSts ;
		private DateTime[] P003Z2_A80SesDate ;
		private string[] P003Z2_A534SesExtToken ;
		private string[] P003Z2_A502SesLogin ;
		private string[] P003Z2_A286UserGUID ;
		private bool[] P003Z2_n286UserGUID ;
		private long[] P003Z2_A1031SesAppId ;
		private bool[] P003Z2_n1031SesAppId ;
		private string[] P003Z2_A93SesSharedData ;
		private SdtGAMGetRememberUser_Out aP3_GAMGetRememberUser_Out ;
		private GxSimpleCollection<string> AV64GXV1 ;
		private GXBaseCollection<SdtErrorSDT> AV55Errors2 ;
		private GXBaseCollection<SdtErrorSDT> AV32Errors ;
		private SdtCacheRepository AV11CacheRepository ;
		private SdtCacheRepository_Authentication AV22AuthenticationType ;
		private SdtGAMGetRememberUser_Out AV54GAMGetRememberUser_Out ;
	}

	/// <summary>
	/// Describes the one GAM data-store cursor the procedure uses: its SQL, its parameter types and
	/// how its columns land in the buffers.
	/// </summary>
	public class gamgetrememberuser__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// def is static and built lazily on the first getCursors call, then shared by every helper
		/// instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 // The parameters are Informix-typed: the repository id as a 9-digit integer and
				 // the token as a 120-character CHAR, in the order setParameters binds them.
				 def = new CursorDef[] {
					new CursorDef("P003Z2", "SELECT SesType, SesToken, RepId, SesSts, SesDate, SesExtToken, SesLogin, UserGUID, SesAppId, SesSharedData FROM gam.Session WHERE (RepId = ? and SesToken = ?) AND (SesType = 1) ORDER BY RepId, SesToken ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, new Object[] {new Object[] {"AV67Sessions_1_Repositoryid",IfxType.Integer,9,0} ,new Object[] {"AV68Sessions_2_Token",IfxType.Char,120,0} }, 1, 0, false, true)
				};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
				// Columns 1 to 10 fill buf[0] to buf[11]; buf[8] and buf[10] hold the wasNull
				// flags for UserGUID and SesAppId, each read right after its value.
				case 0 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getString(2, 120);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((string[]) buf[3])[0] = rslt.getString(4, 1);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(5);
					((string[]) buf[5])[0] = rslt.getString(6, 120);
					((string[]) buf[6])[0] = rslt.getVarchar(7);
					((string[]) buf[7])[0] = rslt.getString(8, 40);
					((bool[]) buf[8])[0] = rslt.wasNull(8);
					((long[]) buf[9])[0] = rslt.getLong(9);
					((bool[]) buf[10])[0] = rslt.wasNull(9);
					((string[]) buf[11])[0] = rslt.getLongVarchar(10);
					return;
			}
		}

		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					// Binds the repository id and the token in the same order as the two ? markers
					// in the SQL.
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
			}
		}

		public string getDataStoreName( )
		{
			return "GAM";
		}
	}

}
