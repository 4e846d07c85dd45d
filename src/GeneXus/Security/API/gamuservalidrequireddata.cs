/*
 * Decides whether a user's stored profile meets the required-data rules. It reads the user's row
 * by GUID through cursor 0 and marks in a ValidRequiredDataPar object which profile fields hold a
 * non-blank value. That object and the authentication type name go to
 * gamuservalidrequireddatarepository for the verdict. A missing user instead adds an error with
 * code 18 and skips the check. All work state lives in instance fields that initialize resets, so
 * initialize must run before executePrivate, which ends by calling cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Props;
using GeneXus.Security.Authentication;
using GeneXus.Security.Authentication.JWT;
using GeneXus.Security.Cryptography;
using GeneXus.Security.Encryption;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.WebServices;
using GeneXus.XML;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Security.Common.Repository;
using GeneXus.Security.Common;
using GeneXus.Security.Common.Objects;
namespace GeneXus.Security.API
{
	public class gamuservalidrequireddata : GXProcedure
	{
		/// <summary>
		/// Standalone use: creates and owns a new context, loads its data stores and sets IsMain so
		/// that cleanup closes this context's connections.
		/// </summary>
		public gamuservalidrequireddata( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: runs in the caller's context, and IsMain stays false so cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public gamuservalidrequireddata( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Resets state, runs the check and copies the results out. aP3_CompleteUserDataOK is true
		/// only when the user row exists and the repository reports complete. aP2_Errors holds the
		/// code 18 error when no row was found, and otherwise the list the repository returned.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 string aP1_UserGUID ,
							 out GXBaseCollection<SdtErrorSDT> aP2_Errors ,
							 out bool aP3_CompleteUserDataOK )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV14UserGUID = aP1_UserGUID;
			this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			this.AV9CompleteUserDataOK = false ;
			initialize();
			executePrivate();
			aP2_Errors=this.AV11Errors;
			aP3_CompleteUserDataOK=this.AV9CompleteUserDataOK;
		}

		/// <summary>
		/// Returns the completion flag directly; its out value is parked in the
		/// aP3_CompleteUserDataOK field.
		/// </summary>
		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
								string aP1_UserGUID ,
								out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			execute(aP0_CacheRepository, aP1_UserGUID, out aP2_Errors, out aP3_CompleteUserDataOK);
			return AV9CompleteUserDataOK ;
		}

		/// <summary>
		/// Builds a separate instance with its own context, copies the inputs into it, applies this
		/// context's submit configuration and initializes it. That instance and executePrivateCatch
		/// are then handed to Submit.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   string aP1_UserGUID ,
								   out GXBaseCollection<SdtErrorSDT> aP2_Errors ,
								   out bool aP3_CompleteUserDataOK )
		{
			gamuservalidrequireddata objgamuservalidrequireddata;
			objgamuservalidrequireddata = new gamuservalidrequireddata();
			objgamuservalidrequireddata.AV8CacheRepository = aP0_CacheRepository;
			objgamuservalidrequireddata.AV14UserGUID = aP1_UserGUID;
			objgamuservalidrequireddata.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamuservalidrequireddata.AV9CompleteUserDataOK = false ;
			objgamuservalidrequireddata.context.SetSubmitInitialConfig(context);
			objgamuservalidrequireddata.initialize();
			Submit( executePrivateCatch,objgamuservalidrequireddata);
			aP2_Errors=this.AV11Errors;
			aP3_CompleteUserDataOK=this.AV9CompleteUserDataOK;
		}

		/// <summary>
		/// Runs executePrivate on the instance given as state; an exception is written to the event
		/// log and then rethrown unchanged.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamuservalidrequireddata)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw ;
			}
		}

		/// <summary>
		/// Reads at most one row for the user. The break at the end of the loop body stops after
		/// the first fetch, and AV16GXLvl3 records whether the body ran at all.
		/// </summary>
		void executePrivate( )
		{
			AV9CompleteUserDataOK = false;
			AV16GXLvl3 = 0;
			/* Using cursor P00HR2 */
			pr_default.execute(0, new Object[] {AV14UserGUID});
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Copies the fetched columns out of slot 0 of the single-slot arrays set up in
				// initialize.
				A286UserGUID = P00HR2_A286UserGUID[0];
				A358UserAutTypeName = P00HR2_A358UserAutTypeName[0];
				A41UserEMail = P00HR2_A41UserEMail[0];
				A43UserFirstName = P00HR2_A43UserFirstName[0];
				n43UserFirstName = P00HR2_n43UserFirstName[0];
				A44UserLastName = P00HR2_A44UserLastName[0];
				n44UserLastName = P00HR2_n44UserLastName[0];
				A46UserBirthday = P00HR2_A46UserBirthday[0];
				n46UserBirthday = P00HR2_n46UserBirthday[0];
				A45UserGender = P00HR2_A45UserGender[0];
				A513UserPhone = P00HR2_A513UserPhone[0];
				n513UserPhone = P00HR2_n513UserPhone[0];
				A514UserAddress = P00HR2_A514UserAddress[0];
				n514UserAddress = P00HR2_n514UserAddress[0];
				A516UserCity = P00HR2_A516UserCity[0];
				n516UserCity = P00HR2_n516UserCity[0];
				A517UserState = P00HR2_A517UserState[0];
				n517UserState = P00HR2_n517UserState[0];
				A509UserPostCode = P00HR2_A509UserPostCode[0];
				n509UserPostCode = P00HR2_n509UserPostCode[0];
				A510CountryId = P00HR2_A510CountryId[0];
				n510CountryId = P00HR2_n510CountryId[0];
				A1181UserLngId = P00HR2_A1181UserLngId[0];
				n1181UserLngId = P00HR2_n1181UserLngId[0];
				A512UserTimeZone = P00HR2_A512UserTimeZone[0];
				n512UserTimeZone = P00HR2_n512UserTimeZone[0];
				A1036UserURLImage = P00HR2_A1036UserURLImage[0];
				n1036UserURLImage = P00HR2_n1036UserURLImage[0];
				// Marks that a row was found; it stays 0 when the loop body never runs.
				AV16GXLvl3 = 1;
				AV12UserAutTypeType = A358UserAutTypeName;
				// A field counts as present only if it is non-empty after trailing spaces are
				// trimmed. For example, an e-mail of "   " trims to "" and leaves Hasemail unset.
				// Flags are only set here, on a parameter object that initialize created fresh for
				// this run.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A41UserEMail)) )
				{
					AV15ValidRequiredDataPar.gxTpr_Hasemail = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A43UserFirstName)) )
				{
					AV15ValidRequiredDataPar.gxTpr_Hasfirstname = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A44UserLastName)) )
				{
					AV15ValidRequiredDataPar.gxTpr_Haslastname = true;
				}
				// DateTime.MinValue counts as no birthday.
				if ( ! (System.DateTime.MinValue==A46UserBirthday) )
				{
					AV15ValidRequiredDataPar.gxTpr_Hasbirthday = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A45UserGender)) )
				{
					AV15ValidRequiredDataPar.gxTpr_Hasgender = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A513UserPhone)) )
				{
					AV15ValidRequiredDataPar.gxTpr_Hasphone = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A514UserAddress)) )
				{
					AV15ValidRequiredDataPar.gxTpr_Hasaddress = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A516UserCity)) )
				{
					AV15ValidRequiredDataPar.gxTpr_Hascity = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A517UserState)) )
				{
					AV15ValidRequiredDataPar.gxTpr_Hasstate = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A509UserPostCode)) )
				{
					AV15ValidRequiredDataPar.gxTpr_Haspostcode = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A510CountryId)) )
				{
					AV15ValidRequiredDataPar.gxTpr_Hascountry = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1181UserLngId)) )
				{
					AV15ValidRequiredDataPar.gxTpr_Haslanguage = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A512UserTimeZone)) )
				{
					AV15ValidRequiredDataPar.gxTpr_Hastimezone = true;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1036UserURLImage)) )
				{
					AV15ValidRequiredDataPar.gxTpr_Hasphoto = true;
				}
				// Only the first row is used.
				break;
			}
			pr_default.close(0);
			// No row for the GUID: adds an error with code 18, whose message is looked up by that
			// code. The error also makes the Count check below skip the repository call.
			if ( AV16GXLvl3 == 0 )
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = 18;
				AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV10Error.gxTpr_Code));
				AV11Errors.Add(AV10Error, 0);
			}
			if ( AV11Errors.Count == 0 )
			{
				// The authentication type name read from the row is sent along with the presence
				// flags.
				AV15ValidRequiredDataPar.gxTpr_Userauttypetype = AV12UserAutTypeType;
				GXt_boolean1 = AV13UserDataReqComplete;
				// The repository's out list replaces AV11Errors, and its bool alone decides the
				// result.
				new GeneXus.Security.API.gamuservalidrequireddatarepository(context ).execute( AV8CacheRepository, AV15ValidRequiredDataPar, out  AV11Errors, out  GXt_boolean1) ;
				AV13UserDataReqComplete = GXt_boolean1;
				if ( AV13UserDataReqComplete )
				{
					AV9CompleteUserDataOK = true;
				}
			}
			// Runs as the last step of every run that does not throw.
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only when this instance created its own context.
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
		/// Resets every work field so that each run starts fresh, with a new error list, a new
		/// parameter object and new single-slot result arrays.
		/// </summary>
		public override void initialize( )
		{
			AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			scmdbuf = "";
			P00HR2_A286UserGUID = new string[] {""} ;
			P00HR2_A358UserAutTypeName = new string[] {""} ;
			P00HR2_A41UserEMail = new string[] {""} ;
			P00HR2_A43UserFirstName = new string[] {""} ;
			P00HR2_n43UserFirstName = new bool[] {false} ;
			P00HR2_A44UserLastName = new string[] {""} ;
			P00HR2_n44UserLastName = new bool[] {false} ;
			P00HR2_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
			P00HR2_n46UserBirthday = new bool[] {false} ;
			P00HR2_A45UserGender = new string[] {""} ;
			P00HR2_A513UserPhone = new string[] {""} ;
			P00HR2_n513UserPhone = new bool[] {false} ;
			P00HR2_A514UserAddress = new string[] {""} ;
			P00HR2_n514UserAddress = new bool[] {false} ;
			P00HR2_A516UserCity = new string[] {""} ;
			P00HR2_n516UserCity = new bool[] {false} ;
			P00HR2_A517UserState = new string[] {""} ;
			P00HR2_n517UserState = new bool[] {false} ;
			P00HR2_A509UserPostCode = new string[] {""} ;
			P00HR2_n509UserPostCode = new bool[] {false} ;
			P00HR2_A510CountryId = new string[] {""} ;
			P00HR2_n510CountryId = new bool[] {false} ;
			P00HR2_A1181UserLngId = new string[] {""} ;
			P00HR2_n1181UserLngId = new bool[] {false} ;
			P00HR2_A512UserTimeZone = new string[] {""} ;
			P00HR2_n512UserTimeZone = new bool[] {false} ;
			P00HR2_A1036UserURLImage = new string[] {""} ;
			P00HR2_n1036UserURLImage = new bool[] {false} ;
			A286UserGUID = "";
			A358UserAutTypeName = "";
			A41UserEMail = "";
			A43UserFirstName = "";
			A44UserLastName = "";
			A46UserBirthday = DateTime.MinValue;
			A45UserGender = "";
			A513UserPhone = "";
			A514UserAddress = "";
			A516UserCity = "";
			A517UserState = "";
			A509UserPostCode = "";
			A510CountryId = "";
			A1181UserLngId = "";
			A512UserTimeZone = "";
			A1036UserURLImage = "";
			AV12UserAutTypeType = "";
			AV15ValidRequiredDataPar = new SdtValidRequiredDataParSDT(context);
			AV10Error = new SdtErrorSDT(context);
			AV13UserDataReqComplete = true;
			// Binds cursor 0 of gamuservalidrequireddata__default to these single-slot arrays.
			// Each fetch fills slot 0, which executePrivate then reads.
			pr_default = new DataStoreProvider(context, new GeneXus.Security.API.gamuservalidrequireddata__default(),
				new Object[][] {
					new Object[] {
					P00HR2_A286UserGUID, P00HR2_A358UserAutTypeName, P00HR2_A41UserEMail, P00HR2_A43UserFirstName, P00HR2_n43UserFirstName, P00HR2_A44UserLastName, P00HR2_n44UserLastName, P00HR2_A46UserBirthday, P00HR2_n46UserBirthday, P00HR2_A45UserGender,
					P00HR2_A513UserPhone, P00HR2_n513UserPhone, P00HR2_A514UserAddress, P00HR2_n514UserAddress, P00HR2_A516UserCity, P00HR2_n516UserCity, P00HR2_A517UserState, P00HR2_n517UserState, P00HR2_A509UserPostCode, P00HR2_n509UserPostCode,
					P00HR2_A510CountryId, P00HR2_n510CountryId, P00HR2_A1181UserLngId, P00HR2_n1181UserLngId, P00HR2_A512UserTimeZone, P00HR2_n512UserTimeZone, P00HR2_A1036UserURLImage, P00HR2_n1036UserURLImage
					}
				}
			);
		}

		/// <summary>
		/// 0 until a user row is read, then 1; tested after the cursor loop.
		/// </summary>
		private short AV16GXLvl3 ;
		private string AV14UserGUID ;
		private string scmdbuf ;
		private string A286UserGUID ;
		private string A358UserAutTypeName ;
		private string A43UserFirstName ;
		private string A44UserLastName ;
		private string A45UserGender ;
		private string A513UserPhone ;
		private string A514UserAddress ;
		private string A516UserCity ;
		private string A517UserState ;
		private string A509UserPostCode ;
		private string A510CountryId ;
		private string A1181UserLngId ;
		private string A512UserTimeZone ;
		private string AV12UserAutTypeType ;
		private DateTime A46UserBirthday ;
		private bool AV9CompleteUserDataOK ;
		private bool n43UserFirstName ;
		private bool n44UserLastName ;
		private bool n46UserBirthday ;
		private bool n513UserPhone ;
		private bool n514UserAddress ;
		private bool n516UserCity ;
		private bool n517UserState ;
		private bool n509UserPostCode ;
		private bool n510CountryId ;
		private bool n1181UserLngId ;
		private bool n512UserTimeZone ;
		private bool n1036UserURLImage ;
		private bool AV13UserDataReqComplete ;
		private bool GXt_boolean1 ;
		private string A41UserEMail ;
		private string A1036UserURLImage ;
		private IDataStoreProvider pr_default ;
		private string[] P00HR2_A286UserGUID ;
		private string[] P00HR2_A358UserAutTypeName ;
		private string[] P00HR2_A41UserEMail ;
		private string[] P00HR2_A43UserFirstName ;
		private bool[] P00HR2_n43UserFirstName ;
		private string[] P00HR2_A44UserLastName ;
		private bool[] P00HR2_n44UserLastName ;
		private DateTime[] P00HR2_A46UserBirthday ;
		private bool[] P00HR2_n46UserBirthday ;
		private string[] P00HR2_A45UserGender ;
		private string[] P00HR2_A513UserPhone ;
		private bool[] P00HR2_n513UserPhone ;
		private string[] P00HR2_A514UserAddress ;
		private bool[] P00HR2_n514UserAddress ;
		private string[] P00HR2_A516UserCity ;
		private bool[] P00HR2_n516UserCity ;
		private string[] P00HR2_A517UserState ;
		private bool[] P00HR2_n517UserState ;
		private string[] P00HR2_A509UserPostCode ;
		private bool[] P00HR2_n509UserPostCode ;
		private string[] P00HR2_A510CountryId ;
		private bool[] P00HR2_n510CountryId ;
		private string[] P00HR2_A1181UserLngId ;
		private bool[] P00HR2_n1181UserLngId ;
		private string[] P00HR2_A512UserTimeZone ;
		private bool[] P00HR2_n512UserTimeZone ;
		private string[] P00HR2_A1036UserURLImage ;
		private bool[] P00HR2_n1036UserURLImage ;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
		private bool aP3_CompleteUserDataOK ;
		/// <summary>
		/// Error list; replaced by the repository's out list whenever the check runs.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> AV11Errors ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtErrorSDT AV10Error ;
		/// <summary>
		/// Presence flags for each profile field plus the authentication type, filled by
		/// executePrivate for the repository procedure.
		/// </summary>
		private SdtValidRequiredDataParSDT AV15ValidRequiredDataPar ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
	}

}
