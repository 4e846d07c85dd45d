/*
 * Stores, reads and deletes rows of the LoginTmp table, keyed by at most the first 60 characters
 * of the parameter's token state, as WSMode selects. Passing "set" inserts a row holding the
 * current time and the parameter serialized to JSON. It also starts gamlogintmpdemon at most once
 * an hour, going by a time kept in the general cache. Passing "get" or "gem" loads the row back
 * into the parameter, checks its state and age, and "gem" then deletes the row, while "rem" only
 * deletes it. Problems are returned as coded entries in an error collection, and cleanup commits
 * the data store. The __default helper defines the six SQL statements, and pr_default runs them by
 * index.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Security;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamstateclientapi : GXProcedure
	{
		public gamstateclientapi( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamstateclientapi( IGxContext context )
		{
			this.context = context;
			this.IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// The ref arguments are copied in and written back after the run. The caller sees the
		/// trimmed or JSON-restored parameter and a repository that may be replaced or given a
		/// default timeout.
		/// </summary>
		public void execute( string aP0_WSMode ,
							 ref SdtCacheRepository aP1_CacheRepository ,
							 ref SdtLoginTmpParSDT aP2_LoginTmpPar ,
							 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV12WSMode = aP0_WSMode;
			this.AV16CacheRepository = aP1_CacheRepository;
			this.AV24LoginTmpPar = aP2_LoginTmpPar;
			this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			ExecutePrivate();
			aP1_CacheRepository=this.AV16CacheRepository;
			aP2_LoginTmpPar=this.AV24LoginTmpPar;
			aP3_Errors=this.AV13Errors;
		}

		/// <summary>
		/// Same as execute, but returns the error collection instead of handing it out.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_WSMode ,
														 ref SdtCacheRepository aP1_CacheRepository ,
														 ref SdtLoginTmpParSDT aP2_LoginTmpPar )
		{
			execute(aP0_WSMode, ref aP1_CacheRepository, ref aP2_LoginTmpPar, out aP3_Errors);
			return AV13Errors ;
		}

		/// <summary>
		/// Copies arguments in and out around SubmitImpl like execute does, without calling
		/// initialize itself.
		/// </summary>
		public void executeSubmit( string aP0_WSMode ,
								   ref SdtCacheRepository aP1_CacheRepository ,
								   ref SdtLoginTmpParSDT aP2_LoginTmpPar ,
								   out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV12WSMode = aP0_WSMode;
			this.AV16CacheRepository = aP1_CacheRepository;
			this.AV24LoginTmpPar = aP2_LoginTmpPar;
			this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			SubmitImpl();
			aP1_CacheRepository=this.AV16CacheRepository;
			aP2_LoginTmpPar=this.AV24LoginTmpPar;
			aP3_Errors=this.AV13Errors;
		}

		protected override void ExecutePrivate( )
		{
			// Taken once, so the insert timestamp and both time comparisons use the same instant.
			AV22Now = DateTimeUtil.Now( context);
			// The trimmed state is written back into the parameter, so the stored JSON and the
			// caller's copy carry the trimmed value.
			AV24LoginTmpPar.gxTpr_Gamtokenstate = StringUtil.Trim( AV24LoginTmpPar.gxTpr_Gamtokenstate);
			// An empty or blank state skips every mode, and the run ends with no rows touched and
			// no errors.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24LoginTmpPar.gxTpr_Gamtokenstate)) )
			{
				// Key for every statement, matching the NChar(60) column. A 70-character state is
				// looked up by its first 60 characters, while the full value stays inside the
				// JSON.
				AV32LoginTmpTokenState = StringUtil.Trim( StringUtil.Substring( AV24LoginTmpPar.gxTpr_Gamtokenstate, 1, 60));
				if ( StringUtil.StrCmp(AV12WSMode, "set") == 0 )
				{
					// Lowercased and trimmed before serialization, so the stored JSON holds the
					// normalized values.
					AV24LoginTmpPar.gxTpr_Namespace = StringUtil.Trim( StringUtil.Lower( AV24LoginTmpPar.gxTpr_Namespace));
					AV24LoginTmpPar.gxTpr_Authenticationtypename = StringUtil.Trim( StringUtil.Lower( AV24LoginTmpPar.gxTpr_Authenticationtypename));
					if ( AV13Errors.Count == 0 )
					{
						A1113LoginTmpTokenState = AV32LoginTmpTokenState;
						A1120LoginTmpDateTime = AV22Now;
						A1121LoginTmpData = AV24LoginTmpPar.ToJSonString(false, true);
						/* Using cursor P003Q2 */
						pr_default.execute(0, new Object[] {A1113LoginTmpTokenState, A1120LoginTmpDateTime, A1121LoginTmpData});
						pr_default.close(0);
						pr_default.SmartCacheProvider.SetUpdated("LoginTmp");
						// On insert status 1, the row already holding this key is locked, deleted,
						// and error 532 is added. The submitted data is not stored, so a repeated
						// state leaves no row behind.
						if ( (pr_default.getStatus(0) == 1) )
						{
							context.Gx_err = 1;
							Gx_emsg = context.GetMessage("GXM_noupdate", "");
							/* Using cursor P003Q3 */
							pr_default.execute(1, new Object[] {AV32LoginTmpTokenState});
							// Status 101 ends the cursor, and the break limits the work to the
							// first matching row.
							while ( (pr_default.getStatus(1) != 101) )
							{
								A1113LoginTmpTokenState = P003Q3_A1113LoginTmpTokenState[0];
								/* Using cursor P003Q4 */
								pr_default.execute(2, new Object[] {A1113LoginTmpTokenState});
								pr_default.close(2);
								pr_default.SmartCacheProvider.SetUpdated("LoginTmp");
								AV17Error = new SdtErrorSDT(context);
								AV17Error.gxTpr_Code = 532;
								AV17Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV17Error.gxTpr_Code);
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
					// Throttle for gamlogintmpdemon, which runs in "set" mode whether or not the
					// insert failed. The last run time is read from the general cache under
					// "LastRunDemon" and parsed as a datetime.
					AV28GAMCacheKey = "LastRunDemon";
					GXt_char1 = AV29GAMCacheValue;
					new gamgetcache(context ).execute(  AV16CacheRepository,  "com.genexus.gam.general",  AV31GAMCacheAdditionalName, ref  AV28GAMCacheKey, out  AV27Cache, out  GXt_char1) ;
					AV29GAMCacheValue = GXt_char1;
					AV19LastRunDemon = context.localUtil.CToT( AV29GAMCacheValue, 6);
					// TAdd adds seconds, so 3600 is one hour. With a last run at 10:00:00, a call
					// at 11:00:01 stores the new time and submits the job, while one at 10:59:00
					// does nothing.
					if ( AV22Now > DateTimeUtil.TAdd( AV19LastRunDemon, 3600) )
					{
						AV29GAMCacheValue = context.localUtil.TToC( AV22Now, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12") == 0) ? 1 : 0), 1, "/", ":", " ");
						new gamsetcache(context ).execute(  AV16CacheRepository, ref  AV27Cache,  AV28GAMCacheKey,  AV29GAMCacheValue) ;
						new gamlogintmpdemon(context ).executeSubmit( ) ;
					}
				}
				else if ( ( StringUtil.StrCmp(AV12WSMode, "gem") == 0 ) || ( StringUtil.StrCmp(AV12WSMode, "get") == 0 ) )
				{
					// Flag that stays 0 when no row matches the state, which produces error 530.
					AV35GXLvl41 = 0;
					/* Using cursor P003Q5 */
					pr_default.execute(3, new Object[] {AV32LoginTmpTokenState});
					while ( (pr_default.getStatus(3) != 101) )
					{
						A1113LoginTmpTokenState = P003Q5_A1113LoginTmpTokenState[0];
						A1120LoginTmpDateTime = P003Q5_A1120LoginTmpDateTime[0];
						A1121LoginTmpData = P003Q5_A1121LoginTmpData[0];
						AV35GXLvl41 = 1;
						AV21LoginTmpDateTime = A1120LoginTmpDateTime;
						AV20LoginTmpData = A1121LoginTmpData;
						break;
					}
					pr_default.close(3);
					if ( AV35GXLvl41 == 0 )
					{
						AV17Error = new SdtErrorSDT(context);
						AV17Error.gxTpr_Code = 530;
						AV17Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV17Error.gxTpr_Code);
						AV13Errors.Add(AV17Error, 0);
					}
					if ( AV13Errors.Count == 0 )
					{
						// The received state is kept before FromJSonString overwrites the
						// parameter with the stored data, so the two states can be compared.
						AV33RecibedState = AV24LoginTmpPar.gxTpr_Gamtokenstate;
						AV24LoginTmpPar.FromJSonString(AV20LoginTmpData, null);
						if ( StringUtil.StrCmp(AV33RecibedState, AV24LoginTmpPar.gxTpr_Gamtokenstate) == 0 )
						{
							// Runs only when the stored Guid differs and the current timeout is 0.
							// In that case the repository named in the stored data is loaded,
							// replacing both the repository and the error collection through the
							// out arguments.
							if ( ( StringUtil.StrCmp(AV16CacheRepository.gxTpr_Guid, AV24LoginTmpPar.gxTpr_Repositoryguid) != 0 ) && ( 0 == AV16CacheRepository.gxTpr_Timeouttofinishoauthauthenticationusingidp ) )
							{
								new gamloadrepositorycache(context ).execute(  AV24LoginTmpPar.gxTpr_Repositoryguid,  true, out  AV16CacheRepository, out  AV13Errors) ;
							}
							// A zero timeout becomes 15. The value is written into the repository,
							// so the caller gets it back through the ref argument.
							if ( 0 == AV16CacheRepository.gxTpr_Timeouttofinishoauthauthenticationusingidp )
							{
								AV16CacheRepository.gxTpr_Timeouttofinishoauthauthenticationusingidp = 15;
							}
							// The timeout is in minutes, converted to seconds by 60×. A row stored
							// at 10:00:00 with 15 minutes fails with 531 from 10:15:01 on.
							if ( AV22Now > DateTimeUtil.TAdd( AV21LoginTmpDateTime, 60*AV16CacheRepository.gxTpr_Timeouttofinishoauthauthenticationusingidp) )
							{
								AV17Error = new SdtErrorSDT(context);
								AV17Error.gxTpr_Code = 531;
								AV17Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV17Error.gxTpr_Code);
								AV13Errors.Add(AV17Error, 0);
							}
						}
						else
						{
							AV17Error = new SdtErrorSDT(context);
							AV17Error.gxTpr_Code = 532;
							AV17Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV17Error.gxTpr_Code);
							AV13Errors.Add(AV17Error, 0);
						}
						// The row is deleted whenever it was found, even if error 531 or 532 was
						// just added, because only the earlier error count is checked.
						if ( StringUtil.StrCmp(AV12WSMode, "gem") == 0 )
						{
							/* Using cursor P003Q6 */
							pr_default.execute(4, new Object[] {AV32LoginTmpTokenState});
							pr_default.close(4);
							pr_default.SmartCacheProvider.SetUpdated("LoginTmp");
						}
					}
				}
				else if ( StringUtil.StrCmp(AV12WSMode, "rem") == 0 )
				{
					/* Using cursor P003Q7 */
					pr_default.execute(5, new Object[] {AV32LoginTmpTokenState});
					pr_default.close(5);
					pr_default.SmartCacheProvider.SetUpdated("LoginTmp");
				}
			}
			cleanup();
		}

		public override void cleanup( )
		{
			// Commits this procedure's data store work before closing cursors, so the inserts and
			// deletes are kept.
			context.CommitDataStores("gamstateclientapi",pr_default);
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		/// <summary>
		/// Resets all fields and builds pr_default with one result buffer list per statement, in
		/// getCursors order. Only indexes 1 and 3 are selects with output arrays; the rest are
		/// inserts and deletes with none.
		/// </summary>
		public override void initialize( )
		{
			AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV22Now = (DateTime)(DateTime.MinValue);
			AV32LoginTmpTokenState = "";
			A1113LoginTmpTokenState = "";
			A1120LoginTmpDateTime = (DateTime)(DateTime.MinValue);
			A1121LoginTmpData = "";
			Gx_emsg = "";
			P003Q3_A1113LoginTmpTokenState = new string[] {""} ;
			AV17Error = new SdtErrorSDT(context);
			AV28GAMCacheKey = "";
			AV29GAMCacheValue = "";
			GXt_char1 = "";
			AV31GAMCacheAdditionalName = "";
			AV27Cache = new CacheAPI();
			AV19LastRunDemon = (DateTime)(DateTime.MinValue);
			P003Q5_A1113LoginTmpTokenState = new string[] {""} ;
			P003Q5_A1120LoginTmpDateTime = new DateTime[] {DateTime.MinValue} ;
			P003Q5_A1121LoginTmpData = new string[] {""} ;
			AV21LoginTmpDateTime = (DateTime)(DateTime.MinValue);
			AV20LoginTmpData = "";
			AV33RecibedState = "";
			pr_default = new DataStoreProvider(context, new gamstateclientapi__default(),
				new Object[][] {
					new Object[] {
					}
					, new Object[] {
					P003Q3_A1113LoginTmpTokenState
					}
					, new Object[] {
					}
					, new Object[] {
					P003Q5_A1113LoginTmpTokenState, P003Q5_A1120LoginTmpDateTime, P003Q5_A1121LoginTmpData
					}
					, new Object[] {
					}
					, new Object[] {
					}
				}
			);
		}

		/// <summary>
		/// Row-found flag for the "get"/"gem" lookup.
		/// </summary>
		private short AV35GXLvl41 ;
		private string AV12WSMode ;
		private string AV32LoginTmpTokenState ;
		private string A1113LoginTmpTokenState ;
		private string Gx_emsg ;
		private string AV28GAMCacheKey ;
		private string GXt_char1 ;
		private DateTime AV22Now ;
		private DateTime A1120LoginTmpDateTime ;
		private DateTime AV19LastRunDemon ;
		private DateTime AV21LoginTmpDateTime ;
		private string A1121LoginTmpData ;
		private string AV29GAMCacheValue ;
		private string AV31GAMCacheAdditionalName ;
		private string AV20LoginTmpData ;
		private string AV33RecibedState ;
		private CacheAPI AV27Cache ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtCacheRepository AV16CacheRepository ;
		private SdtCacheRepository aP1_CacheRepository ;
		private SdtLoginTmpParSDT AV24LoginTmpPar ;
		private SdtLoginTmpParSDT aP2_LoginTmpPar ;
		private GXBaseCollection<SdtErrorSDT> AV13Errors ;
		private IDataStoreProvider pr_default ;
		private string[] P003Q3_A1113LoginTmpTokenState ;
		private SdtErrorSDT AV17Error ;
		private string[] P003Q5_A1113LoginTmpTokenState ;
		private DateTime[] P003Q5_A1120LoginTmpDateTime ;
		private string[] P003Q5_A1121LoginTmpData ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
	}

	/// <summary>
	/// Supplies the cursor definitions, result mapping and data store name that pr_default uses for
	/// this procedure.
	/// </summary>
	public class gamstateclientapi__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// The array order sets the index passed to pr_default.execute: 0 insert, 1 locking select,
		/// 2 delete, 3 select, 4 and 5 delete.
		/// </summary>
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

		private static CursorDef[] def;
		/// <summary>
		/// The definitions are static and built only on the first call, then reused by every
		/// instance.
		/// </summary>
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP003Q2;
				// Sizes match the table: state NChar(60), timestamp DateTime(10,5), JSON data
				// NVarChar(2000).
				prmP003Q2 = new Object[] {
				new ParDef("LoginTmpTokenState",GXType.NChar,60,0){ChkEmpty=true} ,
				new ParDef("LoginTmpDateTime",GXType.DateTime,10,5) ,
				new ParDef("LoginTmpData",GXType.NVarChar,2000,0){ChkEmpty=true}
				};
				Object[] prmP003Q3;
				prmP003Q3 = new Object[] {
				new ParDef("AV32LoginTmpTokenState",GXType.NChar,60,0){ChkEmpty=true}
				};
				Object[] prmP003Q4;
				prmP003Q4 = new Object[] {
				new ParDef("LoginTmpTokenState",GXType.NChar,60,0){ChkEmpty=true}
				};
				Object[] prmP003Q5;
				prmP003Q5 = new Object[] {
				new ParDef("AV32LoginTmpTokenState",GXType.NChar,60,0){ChkEmpty=true}
				};
				Object[] prmP003Q6;
				prmP003Q6 = new Object[] {
				new ParDef("AV32LoginTmpTokenState",GXType.NChar,60,0){ChkEmpty=true}
				};
				Object[] prmP003Q7;
				prmP003Q7 = new Object[] {
				new ParDef("AV32LoginTmpTokenState",GXType.NChar,60,0){ChkEmpty=true}
				};
				// P003Q3 takes a FOR UPDATE NOWAIT lock on the existing row so that P003Q4 can
				// delete it within the same run.
				def = new CursorDef[] {
					 new CursorDef("P003Q2", "INSERT INTO LoginTmp(LoginTmpTokenState, LoginTmpDateTime, LoginTmpData) VALUES(:LoginTmpTokenState, :LoginTmpDateTime, :LoginTmpData)", GxErrorMask.GX_NOMASK,prmP003Q2)
					,new CursorDef("P003Q3", "SELECT LoginTmpTokenState FROM LoginTmp WHERE LoginTmpTokenState = :AV32LoginTmpTokenState ORDER BY LoginTmpTokenState  FOR UPDATE OF LoginTmpDateTime NOWAIT",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003Q3,1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("P003Q4", "DELETE FROM LoginTmp  WHERE LoginTmpTokenState = :LoginTmpTokenState", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP003Q4)
					,new CursorDef("P003Q5", "SELECT LoginTmpTokenState, LoginTmpDateTime, LoginTmpData FROM LoginTmp WHERE LoginTmpTokenState = :AV32LoginTmpTokenState ORDER BY LoginTmpTokenState ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003Q5,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P003Q6", "DELETE FROM LoginTmp  WHERE LoginTmpTokenState = :AV32LoginTmpTokenState", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP003Q6)
					,new CursorDef("P003Q7", "DELETE FROM LoginTmp  WHERE LoginTmpTokenState = :AV32LoginTmpTokenState", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP003Q7)
				};
			}
		}

		/// <summary>
		/// Copies select columns into the buffers registered in initialize. Cursor 1 fills the
		/// state, and cursor 3 fills state, datetime and JSON data. Other indexes return no rows.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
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

		/// <summary>
		/// Routes these statements to the "GAM" data store.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}
	}

}
