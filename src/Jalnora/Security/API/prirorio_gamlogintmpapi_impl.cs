/*
 * Keeps temporary login records in the LoginTmp table, keyed by a trimmed token-state string, and
 * the WSMode text picks the action. "set" stores the parameter object as JSON with the current
 * time and at most once an hour submits gamlogindemon to purge old rows. "get" reads the record
 * and rejects it if it is older than 900 seconds. Otherwise "get" restores the parameter object
 * from the stored JSON and loads the repository cache, then deletes the row. "rem" only deletes.
 * Results return through the ref arguments and an error collection, and gamlogintmpapi__default
 * defines the six numbered cursors that executePrivate opens.
 */
using System;
using System.Threading;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Mime;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using IBM.Data.Informix;
using Jalnora.Security.API;

namespace Jalnora.Security.API
{
	public class gamlogintmpapi : GXProcedure
	{
		/// <summary>
		/// The get lookup sets this flag to 1 when it reads a row. If it stays 0, error 103 is
		/// reported.
		/// </summary>
		private short AV28GXLvl47 ;
		int GX_INS192 ;
		private string AV12WSMode ;
		private string A1113Logi_1Gamtokenstate ;
		private string Gx_emsg ;
		private string scmdbuf ;
		private string AV15CacheName ;
		private string GXt_char1 ;
		private string AV14CacheKey ;
		private string AV23String ;
		private DateTime AV22Now ;
		private DateTime A1120LoginTmpDateTime ;
		private DateTime AV19LastRunDemon ;
		private DateTime AV21LoginTmpDateTime ;
		private string A1121LoginTmpData ;
		private string AV20LoginTmpData ;
		private SdtGAMCache AV18GAMCache ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV13Errors ;
		private SdtCacheRepository AV16CacheRepository ;
		private SdtErrorSDT AV17Error ;
		private SdtLoginTmpParSDT AV24LoginTmpPar ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtCacheRepository aP1_CacheRepository ;
		private SdtLoginTmpParSDT aP2_LoginTmpPar ;
		private IDataStoreProvider pr_default ;
		private string[] P003Q3_A1113Logi_1Gamtokenstate ;
		private string[] P003Q5_A1113Logi_1Gamtokenstate ;
		private DateTime[] P003Q5_A1120LoginTmpDateTime ;
		private string[] P003Q5_A1121LoginTmpData ;

		public gamlogintmpapi( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamlogintmpapi( IGxContext context )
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
		/// A new error collection is created on every call, so errors never carry over between
		/// calls. The ref arguments are written back only after executePrivate finishes, so the
		/// caller sees the trimmed token state, the lowered fields or the object restored from
		/// JSON.
		/// </summary>
		public void execute( string aP0_WSMode ,
							 ref SdtCacheRepository aP1_CacheRepository ,
							 ref SdtLoginTmpParSDT aP2_LoginTmpPar ,
							 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV12WSMode = aP0_WSMode;
			this.AV16CacheRepository = aP1_CacheRepository;
			this.AV24LoginTmpPar = aP2_LoginTmpPar;
			this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP1_CacheRepository=this.AV16CacheRepository;
			aP2_LoginTmpPar=this.AV24LoginTmpPar;
			aP3_Errors=this.AV13Errors;
		}

		/// <summary>
		/// This wrapper behaves like execute but returns the error collection instead of passing it
		/// out.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_WSMode ,
														 ref SdtCacheRepository aP1_CacheRepository ,
														 ref SdtLoginTmpParSDT aP2_LoginTmpPar )
		{
			execute(aP0_WSMode, ref aP1_CacheRepository, ref aP2_LoginTmpPar, out aP3_Errors);
			return AV13Errors ;
		}

		/// <summary>
		/// The caller's values are copied into a fresh instance, which is queued on the thread
		/// pool. The ref and out values written back come from this instance's own fields, not from
		/// the queued run, which may still be running.
		/// </summary>
		public void executeSubmit( string aP0_WSMode ,
								   ref SdtCacheRepository aP1_CacheRepository ,
								   ref SdtLoginTmpParSDT aP2_LoginTmpPar ,
								   out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			gamlogintmpapi objgamlogintmpapi;
			objgamlogintmpapi = new gamlogintmpapi();
			objgamlogintmpapi.AV12WSMode = aP0_WSMode;
			objgamlogintmpapi.AV16CacheRepository = aP1_CacheRepository;
			objgamlogintmpapi.AV24LoginTmpPar = aP2_LoginTmpPar;
			objgamlogintmpapi.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objgamlogintmpapi.context.SetSubmitInitialConfig(context);
			objgamlogintmpapi.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamlogintmpapi);
			aP1_CacheRepository=this.AV16CacheRepository;
			aP2_LoginTmpPar=this.AV24LoginTmpPar;
			aP3_Errors=this.AV13Errors;
		}

		protected void executePrivateCatch( object stateInfo )
		{
			try
			{
				 ((gamlogintmpapi)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			AV22Now = DateTimeUtil.Now(context);
			// This trace is written on every call and records the time, the mode and the
			// parameters as JSON.
			context.StatusMessage( context.GetMessage( "GAMTrace-==+++GAMLoginTmpAPI  ====== START --- &Now:", "")+context.localUtil.TToC( AV22Now, 8, 5, (short)(((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0)), (short)(DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt"))), "/", ":", " ")+context.GetMessage( "   &WSMode:", "")+AV12WSMode+((SdtLoginTmpParSDT)AV24LoginTmpPar).ToJSonString(false));
			// The token state is trimmed once, so every mode looks up the same key and the caller
			// gets the trimmed value back. Cursors bind it as a 60-character Char.
			AV24LoginTmpPar.gxTpr_Gamtokenstate = StringUtil.Trim( AV24LoginTmpPar.gxTpr_Gamtokenstate);
			if ( StringUtil.StrCmp(AV12WSMode, "set") == 0 )
			{
				// A blank token state skips the "set" work entirely, including the purge check.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24LoginTmpPar.gxTpr_Gamtokenstate)) )
				{
					// Namespace and authentication type name are lowercased and trimmed before the
					// object is turned into the stored JSON.
					AV24LoginTmpPar.gxTpr_Namespace = StringUtil.Trim( StringUtil.Lower( AV24LoginTmpPar.gxTpr_Namespace));
					AV24LoginTmpPar.gxTpr_Authenticationtypename = StringUtil.Trim( StringUtil.Lower( AV24LoginTmpPar.gxTpr_Authenticationtypename));
					if ( AV13Errors.Count == 0 )
					{
						A1113Logi_1Gamtokenstate = AV24LoginTmpPar.gxTpr_Gamtokenstate;
						A1120LoginTmpDateTime = DateTimeUtil.Now(context);
						// The whole parameter object is stored as JSON in a 5000-character VarChar
						// column, so "get" can restore every field from it.
						A1121LoginTmpData = ((SdtLoginTmpParSDT)AV24LoginTmpPar).ToJSonString(false);
						/* Using cursor P003Q2 */
						pr_default.execute(0, new Object[] {A1113Logi_1Gamtokenstate, A1120LoginTmpDateTime, A1121LoginTmpData});
						pr_default.close(0);
						dsDefault.SmartCacheProvider.SetUpdated("LoginTmp");
						// A status of 1 after the insert is treated as a failed write. The error
						// message is set, any row with the same token state is locked and deleted,
						// and error 103 is added.
						if ( (pr_default.getStatus(0) == 1) )
						{
							context.Gx_err = 1;
							Gx_emsg = context.GetMessage( "GXM_noupdate", "");
							/* Using cursor P003Q3 */
							pr_default.execute(1, new Object[] {AV24LoginTmpPar.gxTpr_Gamtokenstate, AV24LoginTmpPar.gxTpr_Gamtokenstate});
							while ( (pr_default.getStatus(1) != 101) )
							{
								A1113Logi_1Gamtokenstate = P003Q3_A1113Logi_1Gamtokenstate[0];
								/* Using cursor P003Q4 */
								pr_default.execute(2, new Object[] {A1113Logi_1Gamtokenstate});
								pr_default.close(2);
								dsDefault.SmartCacheProvider.SetUpdated("LoginTmp");
								AV17Error = new SdtErrorSDT(context);
								AV17Error.gxTpr_Code = 103;
								// The message text is looked up from the error code, 103 in this
								// case.
								AV17Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV17Error.gxTpr_Code);
								AV13Errors.Add(AV17Error, 0);
								break;
							}
							pr_default.close(1);
						}
						else
						{
							context.Gx_err = 0;
							Gx_emsg = "";
						}
					}
					// The temporary variable is how the out result of gamgetcachename comes back,
					// naming the cache that holds the purge stamp.
					GXt_char1 = AV15CacheName;
					new gamgetcachename(context ).execute( "LoginDemon", out  GXt_char1) ;
					AV15CacheName = GXt_char1;
					AV14CacheKey = "LastRunDemon";
					AV23String = AV18GAMCache.getcache( AV15CacheName,  AV14CacheKey);
					AV19LastRunDemon = context.localUtil.CToT( AV23String, DateTimeUtil.MapDateFormat( context.GetLanguageProperty( "date_fmt")));
					// This check runs whether or not the insert succeeded. For example, with a
					// last run at 09:00, a call at 10:01 is past 10:00, so the stamp is refreshed
					// and a purge is submitted. A call at 09:59 does nothing. This limits purges
					// to about one per hour for each cache name.
					if ( AV22Now > DateTimeUtil.TAdd( AV19LastRunDemon, 3600))
					{
						// The old entry is removed before the new stamp is added, so the key holds
						// only the latest run time.
						new SdtGAMCache(context ).removecache( AV15CacheName,  AV14CacheKey) ;
						AV23String = context.localUtil.TToC( AV22Now, 8, 5, (short)(((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0)), (short)(DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt"))), "/", ":", " ");
						AV18GAMCache.addcache( AV15CacheName,  AV14CacheKey,  AV23String) ;
						// The purge is queued on the thread pool, and this call does not wait for
						// it.
						new gamlogindemon(context ).executeSubmit( AV16CacheRepository) ;
					}
				}
			}
			else
			{
				if ( StringUtil.StrCmp(AV12WSMode, "get") == 0 )
				{
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24LoginTmpPar.gxTpr_Gamtokenstate)) )
					{
						AV28GXLvl47 = 0;
						/* Using cursor P003Q5 */
						pr_default.execute(3, new Object[] {AV24LoginTmpPar.gxTpr_Gamtokenstate});
						// Only the first matching row is used, because the loop ends in break. The
						// flag records that a row was found.
						while ( (pr_default.getStatus(3) != 101) )
						{
							A1113Logi_1Gamtokenstate = P003Q5_A1113Logi_1Gamtokenstate[0];
							A1120LoginTmpDateTime = P003Q5_A1120LoginTmpDateTime[0];
							A1121LoginTmpData = P003Q5_A1121LoginTmpData[0];
							AV28GXLvl47 = 1;
							AV21LoginTmpDateTime = A1120LoginTmpDateTime;
							AV20LoginTmpData = A1121LoginTmpData;
							break;
						}
						pr_default.close(3);
						if ( AV28GXLvl47 == 0 )
						{
							AV17Error = new SdtErrorSDT(context);
							AV17Error.gxTpr_Code = 103;
							AV17Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV17Error.gxTpr_Code);
							AV13Errors.Add(AV17Error, 0);
						}
						if ( AV13Errors.Count == 0 )
						{
							// Records older than 900 seconds are rejected. For example, a row
							// stored at 10:00 read at 10:16 gives error 103, while at 10:14 it is
							// restored.
							if ( AV22Now > DateTimeUtil.TAdd( AV21LoginTmpDateTime, 900))
							{
								AV17Error = new SdtErrorSDT(context);
								AV17Error.gxTpr_Code = 103;
								AV17Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV17Error.gxTpr_Code);
								AV13Errors.Add(AV17Error, 0);
							}
							else
							{
								((SdtLoginTmpParSDT)AV24LoginTmpPar).FromJSonString(AV20LoginTmpData, null);
								context.StatusMessage( context.GetMessage( "GAMTrace-==+++GAMLoginTmpAPI - Repository GUID:", "")+AV24LoginTmpPar.gxTpr_Repositoryguid);
								// This call replaces both the repository cache and the error
								// collection, so any errors it reports become the returned list.
								new gamloadrepositorycache(context ).execute(  AV24LoginTmpPar.gxTpr_Repositoryguid, out  AV16CacheRepository, out  AV13Errors) ;
							}
							/* Using cursor P003Q6 */
							pr_default.execute(4, new Object[] {AV24LoginTmpPar.gxTpr_Gamtokenstate});
							pr_default.close(4);
							dsDefault.SmartCacheProvider.SetUpdated("LoginTmp");
						}
					}
				}
				else
				{
					if ( StringUtil.StrCmp(AV12WSMode, "rem") == 0 )
					{
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24LoginTmpPar.gxTpr_Gamtokenstate)) )
						{
							/* Using cursor P003Q7 */
							pr_default.execute(5, new Object[] {AV24LoginTmpPar.gxTpr_Gamtokenstate});
							pr_default.close(5);
							dsDefault.SmartCacheProvider.SetUpdated("LoginTmp");
						}
					}
				}
			}
			// These closing traces run for every mode, including unrecognised ones, which change
			// nothing.
			context.StatusMessage( context.GetMessage( "GAMTrace-==+++GAMLoginTmpAPI - &CacheRepository:", "")+((SdtCacheRepository)AV16CacheRepository).ToJSonString(false));
			context.StatusMessage( context.GetMessage( "GAMTrace-==+++GAMLoginTmpAPI - &Errors:", "")+AV13Errors.ToJSonString(false));
			context.StatusMessage( context.GetMessage( "GAMTrace-==+++GAMLoginTmpAPI - &LoginTmpPar:", "")+((SdtLoginTmpParSDT)AV24LoginTmpPar).ToJSonString(false));
			cleanup();
		}

		public override void cleanup( )
		{
			// The commit makes the insert or delete lasting before any connections close.
			context.CommitDataStores( "gamlogintmpapi",pr_default);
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
			// All state is reset here. The result buffers created below are handed to the
			// provider, so cursor reads land directly in them.
			AV22Now = (DateTime)(DateTime.MinValue);
			A1113Logi_1Gamtokenstate = "";
			A1120LoginTmpDateTime = (DateTime)(DateTime.MinValue);
			A1121LoginTmpData = "";
			Gx_emsg = "";
			scmdbuf = "";
			P003Q3_A1113Logi_1Gamtokenstate = new string[] {""} ;
			AV17Error = new SdtErrorSDT(context);
			AV15CacheName = "";
			GXt_char1 = "";
			AV14CacheKey = "";
			AV23String = "";
			AV18GAMCache = new SdtGAMCache(context);
			AV19LastRunDemon = (DateTime)(DateTime.MinValue);
			P003Q5_A1113Logi_1Gamtokenstate = new string[] {""} ;
			P003Q5_A1120LoginTmpDateTime = new DateTime[] {DateTime.MinValue} ;
			P003Q5_A1121LoginTmpData = new string[] {""} ;
			AV21LoginTmpDateTime = (DateTime)(DateTime.MinValue);
			AV20LoginTmpData = "";
			// There is one buffer group for each cursor index, 0 to 5. Only groups 1 and 3 hold
			// columns, matching the cursors that return rows in getResults.
			pr_default = new DataStoreProvider(context, new gamlogintmpapi__default(),
				new Object[][] {
					new Object[] {
					},
					new Object[] {
					P003Q3_A1113Logi_1Gamtokenstate
					}
					, new Object[] {
					}
					, new Object[] {
					P003Q5_A1113Logi_1Gamtokenstate, P003Q5_A1120LoginTmpDateTime, P003Q5_A1121LoginTmpData
					}
					, new Object[] {
					}
					, new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

	}

	public class gamlogintmpapi__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new UpdateCursor(def[0])
				,new ForEachCursor(def[1])
				,new UpdateCursor(def[2])
				,new ForEachCursor(def[3])
				,new UpdateCursor(def[4])
				,new UpdateCursor(def[5])
			};
		}

		/// <summary>
		/// These definitions are static and shared by all instances. They are built lazily on the
		/// first getCursors call.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP003Q2;
				// The parameter sizes match the columns: a 60-character token state and up to 5000
				// characters of data.
				prmP003Q2 = new Object[] {
				new Object[] {"LoginTmpTokenState",IfxType.Char,60,0} ,
				new Object[] {"LoginTmpDateTime",IfxType.DateTime,10,5} ,
				new Object[] {"LoginTmpData",IfxType.VarChar,5000,0}
				};
				Object[] prmP003Q3;
				prmP003Q3 = new Object[] {
				new Object[] {"AV24Logi_1Gamtokenstate",IfxType.Char,60,0} ,
				new Object[] {"AV24Logi_1Gamtokenstate",IfxType.Char,60,0}
				};
				Object[] prmP003Q4;
				prmP003Q4 = new Object[] {
				new Object[] {"LoginTmpTokenState",IfxType.Char,60,0}
				};
				Object[] prmP003Q5;
				prmP003Q5 = new Object[] {
				new Object[] {"AV24Logi_1Gamtokenstate",IfxType.Char,60,0}
				};
				Object[] prmP003Q6;
				prmP003Q6 = new Object[] {
				new Object[] {"AV24Logi_1Gamtokenstate",IfxType.Char,60,0}
				};
				Object[] prmP003Q7;
				prmP003Q7 = new Object[] {
				new Object[] {"AV24Logi_1Gamtokenstate",IfxType.Char,60,0}
				};
				 // Cursor 0 inserts, 1 selects for update, and 3 reads all three columns. Cursors
				 // 2, 4 and 5 each delete by token state. These indexes must match the numbers
				 // used in executePrivate, getResults and setParameters.
				 def = new CursorDef[] {
					 new CursorDef("P003Q2", "INSERT INTO gam.LoginTmp(LoginTmpTokenState, LoginTmpDateTime, LoginTmpData) VALUES(?, ?, ?)", GxErrorMask.GX_NOMASK,prmP003Q2)
					,new CursorDef("P003Q3", "SELECT LoginTmpTokenState FROM gam.LoginTmp WHERE (LoginTmpTokenState = ?) AND (LoginTmpTokenState = ?)  FOR UPDATE OF LoginTmpTokenState",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this,prmP003Q3,1, 0 ,true, false )
					,new CursorDef("P003Q4", "DELETE FROM gam.LoginTmp  WHERE LoginTmpTokenState = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP003Q4)
					,new CursorDef("P003Q5", "SELECT LoginTmpTokenState, LoginTmpDateTime, LoginTmpData FROM gam.LoginTmp WHERE LoginTmpTokenState = ? ORDER BY LoginTmpTokenState ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this,prmP003Q5,1, 0 ,false, true )
					,new CursorDef("P003Q6", "DELETE FROM gam.LoginTmp  WHERE LoginTmpTokenState = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP003Q6)
					,new CursorDef("P003Q7", "DELETE FROM gam.LoginTmp  WHERE LoginTmpTokenState = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP003Q7)
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			// Only cursors 1 and 3 return rows. Each column fills slot 0 of its buffer, which
			// executePrivate then reads.
			switch ( cursor )
			{
					case 1 :
						((string[]) buf[0])[0] = rslt.getString(1, 60);
						return;
					case 3 :
						((string[]) buf[0])[0] = rslt.getString(1, 60);
						((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2);
						((string[]) buf[2])[0] = rslt.getVarchar(3);
						return;
			}
		}

		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
			// Parameters are bound in order for each cursor. Cursor 1 binds the token state twice,
			// once for each placeholder.
			switch ( cursor )
			{
					case 0 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameterDatetime(2, (DateTime)parms[1]);
						stmt.SetParameter(3, (string)parms[2]);
						return;
					case 1 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						return;
					case 2 :
						stmt.SetParameter(1, (string)parms[0]);
						return;
					case 3 :
						stmt.SetParameter(1, (string)parms[0]);
						return;
					case 4 :
						stmt.SetParameter(1, (string)parms[0]);
						return;
					case 5 :
						stmt.SetParameter(1, (string)parms[0]);
						return;
			}
		}

		public string getDataStoreName( )
		{
			// Every cursor here runs against the GAM store.
			return "GAM";
		}

	}

}
