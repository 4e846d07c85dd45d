/*
 * Loads a GAM session from the database, attaches its user, checks it and finishes it for a
 * web-service call. executePrivate first calls gamgetsessionfromdb. Then, depending on the flags
 * in the Valid SDT, it loads user data, checks that the user guid matches, checks the status and
 * expiry, writes the last-access time to the database, loads roles and saves the web session. The
 * session and user are passed by ref and written back to the caller, and several callees replace
 * or extend the shared AV10Errors collection. The nested helper class supplies the single UPDATE
 * cursor used for the last-access write.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API {
public class gamgetsessionfromdbandcompletews : GXProcedure
{
	/// <summary>
	/// Standalone construction creates its own context and loads the data stores, so IsMain is true
	/// and cleanup later closes the connections.
	/// </summary>
	public gamgetsessionfromdbandcompletews( )
	{
		context = new Application.GxContext( ) ;
		DataStoreUtil.LoadDataStores( context) ;
		dsGAM = context.GetDataStore("GAM") ;
		dsDefault = context.GetDataStore("Gam") ;
		IsMain = true ;
		context.SetDefaultTheme("Modern", false);
	}

	/// <summary>
	/// Construction inside a caller's context sets IsMain to false, so cleanup leaves the shared
	/// connections open.
	/// </summary>
	public gamgetsessionfromdbandcompletews( IGxContext context )
	{
		this.context = context;
		IsMain = false;
		dsGAM = context.GetDataStore("GAM") ;
		dsDefault = context.GetDataStore("Gam") ;
	}

	/// <summary>
	/// Copies the inputs into fields, runs the procedure synchronously, then hands back the User,
	/// Session, output SDT and errors as they stand afterwards. initialize runs before
	/// executePrivate and creates the output and error objects again.
	/// </summary>
	public void execute( SdtCacheRepository aP0_CacheRepository ,
						 SdtGAMGetSessionFromDBForeach_SDT aP1_GAMGetSessionFromDBForeach_SDT ,
						 SdtGAMGetSessionFromDBValid_SDT aP2_GAMGetSessionFromDBValid_SDT ,
						 ref SdtUserSDT aP3_User ,
						 ref SdtSessionSDT aP4_Session ,
						 out SdtGAMGetSessionFromDBOutput_SDT aP5_GAMGetSessionFromDBOutput_SDT ,
						 out GXBaseCollection<SdtErrorSDT> aP6_Errors )
	{
		this.AV8CacheRepository = aP0_CacheRepository;
		this.AV21GAMGetSessionFromDBForeach_SDT = aP1_GAMGetSessionFromDBForeach_SDT;
		this.AV23GAMGetSessionFromDBValid_SDT = aP2_GAMGetSessionFromDBValid_SDT;
		this.AV12User = aP3_User;
		this.AV9Session = aP4_Session;
		this.AV22GAMGetSessionFromDBOutput_SDT = new SdtGAMGetSessionFromDBOutput_SDT(context) ;
		this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
		initialize();
		executePrivate();
		aP3_User=this.AV12User;
		aP4_Session=this.AV9Session;
		aP5_GAMGetSessionFromDBOutput_SDT=this.AV22GAMGetSessionFromDBOutput_SDT;
		aP6_Errors=this.AV10Errors;
	}

	/// <summary>
	/// Makes the same call as execute, but returns the error collection instead of using an out
	/// parameter.
	/// </summary>
	public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
													 SdtGAMGetSessionFromDBForeach_SDT aP1_GAMGetSessionFromDBForeach_SDT ,
													 SdtGAMGetSessionFromDBValid_SDT aP2_GAMGetSessionFromDBValid_SDT ,
													 ref SdtUserSDT aP3_User ,
													 ref SdtSessionSDT aP4_Session ,
													 out SdtGAMGetSessionFromDBOutput_SDT aP5_GAMGetSessionFromDBOutput_SDT )
	{
		execute(aP0_CacheRepository, aP1_GAMGetSessionFromDBForeach_SDT, aP2_GAMGetSessionFromDBValid_SDT, ref aP3_User, ref aP4_Session, out aP5_GAMGetSessionFromDBOutput_SDT, out aP6_Errors);
		return AV10Errors ;
	}

	/// <summary>
	/// Prepares a new instance with the arguments and its own fresh output and errors, and copies
	/// this context's submit settings into it. It then hands that instance to Submit, which runs
	/// executePrivateCatch.
	/// </summary>
	public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
							   SdtGAMGetSessionFromDBForeach_SDT aP1_GAMGetSessionFromDBForeach_SDT ,
							   SdtGAMGetSessionFromDBValid_SDT aP2_GAMGetSessionFromDBValid_SDT ,
							   ref SdtUserSDT aP3_User ,
							   ref SdtSessionSDT aP4_Session ,
							   out SdtGAMGetSessionFromDBOutput_SDT aP5_GAMGetSessionFromDBOutput_SDT ,
							   out GXBaseCollection<SdtErrorSDT> aP6_Errors )
	{
		gamgetsessionfromdbandcompletews objgamgetsessionfromdbandcompletews;
		objgamgetsessionfromdbandcompletews = new gamgetsessionfromdbandcompletews();
		objgamgetsessionfromdbandcompletews.AV8CacheRepository = aP0_CacheRepository;
		objgamgetsessionfromdbandcompletews.AV21GAMGetSessionFromDBForeach_SDT = aP1_GAMGetSessionFromDBForeach_SDT;
		objgamgetsessionfromdbandcompletews.AV23GAMGetSessionFromDBValid_SDT = aP2_GAMGetSessionFromDBValid_SDT;
		objgamgetsessionfromdbandcompletews.AV12User = aP3_User;
		objgamgetsessionfromdbandcompletews.AV9Session = aP4_Session;
		objgamgetsessionfromdbandcompletews.AV22GAMGetSessionFromDBOutput_SDT = new SdtGAMGetSessionFromDBOutput_SDT(context) ;
		objgamgetsessionfromdbandcompletews.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
		objgamgetsessionfromdbandcompletews.context.SetSubmitInitialConfig(context);
		objgamgetsessionfromdbandcompletews.initialize();
		Submit( executePrivateCatch,objgamgetsessionfromdbandcompletews);
		aP3_User=this.AV12User;
		aP4_Session=this.AV9Session;
		aP5_GAMGetSessionFromDBOutput_SDT=this.AV22GAMGetSessionFromDBOutput_SDT;
		aP6_Errors=this.AV10Errors;
	}

	/// <summary>
	/// Entry point for Submit: runs the instance passed as state, writes any exception to the event
	/// log and rethrows it.
	/// </summary>
	void executePrivateCatch( object stateInfo )
	{
		try
		{
			((gamgetsessionfromdbandcompletews)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
			throw ;
		}
	}

	void executePrivate( )
	{
		// Tracing is on whenever the repository's Enabletracing is above zero, and each trace line
		// goes out through StatusMessage.
		if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-==+++GAMGetSessionFromDBAndCompleteWS ====== START ---");
			context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV8CacheRepository.gxTpr_Id), 9, 0));
			context.StatusMessage( "GAMTrace-Parm2:"+AV21GAMGetSessionFromDBForeach_SDT.ToJSonString(false, true));
			context.StatusMessage( "GAMTrace-Parm3:"+AV12User.ToJSonString(false, true));
		}
		AV22GAMGetSessionFromDBOutput_SDT.gxTpr_Isexpirednow = false;
		// The status is saved before gamgetsessionfromdb replaces the session, because
		// gamvalidsessionexpired later receives this earlier value.
		AV31OLDSessionStatus = AV9Session.gxTpr_Status;
		// One timestamp is taken, so LastAccess, LastAccessDB and the database row all get the
		// same value.
		AV15Now = DateTimeUtil.Now( context);
		// Both the session and the error collection come back from this call, and the new
		// collection replaces AV10Errors.
		new gamgetsessionfromdb(context ).execute( AV8CacheRepository, AV21GAMGetSessionFromDBForeach_SDT, ref  AV9Session, out  AV22GAMGetSessionFromDBOutput_SDT, out  AV10Errors) ;
		if ( AV10Errors.Count == 0 )
		{
			// User data is not fetched when the caller already has a user with a non-blank guid,
			// user validation is off and no reload is requested. Otherwise gamgetuserdata loads
			// the user for the session's user guid.
			if ( ( StringUtil.Len( StringUtil.RTrim( AV12User.gxTpr_Guid)) > 0 ) && ! AV23GAMGetSessionFromDBValid_SDT.gxTpr_Uservalid && ! AV22GAMGetSessionFromDBOutput_SDT.gxTpr_Sessionreload )
			{
			}
			else
			{
				// When user validation or a reload is requested, these flags are set before
				// gamgetuserdata receives them.
				if ( AV23GAMGetSessionFromDBValid_SDT.gxTpr_Uservalid || AV22GAMGetSessionFromDBOutput_SDT.gxTpr_Sessionreload )
				{
					AV24GAMGetUserDataValid_SDT.gxTpr_Isdeleted = true;
					AV24GAMGetUserDataValid_SDT.gxTpr_Isactive = true;
					AV24GAMGetUserDataValid_SDT.gxTpr_Isblocked = false;
				}
				// The namespace check is requested unless the caller asked to ignore it.
				if ( AV23GAMGetSessionFromDBValid_SDT.gxTpr_Ignorevalidusernamespace )
				{
					AV24GAMGetUserDataValid_SDT.gxTpr_Issamenamespace = false;
				}
				else
				{
					AV24GAMGetUserDataValid_SDT.gxTpr_Issamenamespace = true;
				}
				new gamgetuserdata(context ).execute( AV8CacheRepository, AV22GAMGetSessionFromDBOutput_SDT.gxTpr_Userguid, AV24GAMGetUserDataValid_SDT, ref  AV12User, out  AV10Errors) ;
			}
			// The session counts as anonymous if either guid equals the repository's anonymous
			// user guid, the user is auto-registered, or the session's user guid is blank after
			// trailing spaces are trimmed.
			if ( ( StringUtil.StrCmp(AV12User.gxTpr_Guid, AV8CacheRepository.gxTpr_Anonymoususerguid) == 0 ) || ( StringUtil.StrCmp(AV22GAMGetSessionFromDBOutput_SDT.gxTpr_Userguid, AV8CacheRepository.gxTpr_Anonymoususerguid) == 0 ) || AV12User.gxTpr_Isautoregistereduser || ( StringUtil.Len( StringUtil.RTrim( AV22GAMGetSessionFromDBOutput_SDT.gxTpr_Userguid)) == 0 ) )
			{
				AV9Session.gxTpr_Isanonymous = true;
			}
			else
			{
				AV9Session.gxTpr_Isanonymous = false;
			}
			// AV10Errors now holds the errors of gamgetuserdata when it ran, otherwise those of
			// gamgetsessionfromdb.
			if ( AV10Errors.Count == 0 )
			{
				AV28isSessionOK = true;
				// The session's user guid must equal the loaded user's guid with its blanks
				// trimmed. For example, "u1" matches a user guid of "u1  ", while a mismatch adds
				// error 121 and fails the session.
				if ( AV28isSessionOK && ( StringUtil.StrCmp(AV22GAMGetSessionFromDBOutput_SDT.gxTpr_Userguid, StringUtil.Trim( AV12User.gxTpr_Guid)) != 0 ) )
				{
					AV28isSessionOK = false;
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 121;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context,(long)(AV14Error.gxTpr_Code));
					AV10Errors.Add(AV14Error, 0);
				}
				if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-&isSessionOK:"+AV28isSessionOK);
					context.StatusMessage( "GAMTrace-&GAMGetSessionFromDBValid_SDT.SessionStatus:"+StringUtil.BoolToStr( AV23GAMGetSessionFromDBValid_SDT.gxTpr_Sessionstatus));
					context.StatusMessage( "GAMTrace-&Session.Status:"+AV9Session.gxTpr_Status);
				}
				// The status check runs only if it is requested and the session is still OK, and
				// any status other than "A" adds error 122.
				if ( AV28isSessionOK && AV23GAMGetSessionFromDBValid_SDT.gxTpr_Sessionstatus )
				{
					if ( StringUtil.StrCmp(AV9Session.gxTpr_Status, ((String)"A")) != 0 )
					{
						AV28isSessionOK = false;
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = 122;
						AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context,(long)(AV14Error.gxTpr_Code));
						AV10Errors.Add(AV14Error, 0);
					}
				}
				if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-&isSessionOK:"+AV28isSessionOK);
					context.StatusMessage( "GAMTrace-&GAMGetSessionFromDBValid_SDT.SessionExpired:"+StringUtil.BoolToStr( AV23GAMGetSessionFromDBValid_SDT.gxTpr_Sessionexpired));
				}
				if ( AV28isSessionOK && AV23GAMGetSessionFromDBValid_SDT.gxTpr_Sessionexpired )
				{
					// This call may update the session and replaces AV10Errors. If it reports
					// expiry, the output records it, and the session stays OK only when the caller
					// asked for expired sessions to be returned.
					new gamvalidsessionexpired(context ).execute( AV8CacheRepository,  false,  false, AV31OLDSessionStatus, ref  AV9Session, out  AV27isExternalTokenUpdated, out  AV25isExpired, out  AV26isExpiredNow, out  AV10Errors) ;
					AV22GAMGetSessionFromDBOutput_SDT.gxTpr_Isexpirednow = AV26isExpiredNow;
					if ( AV25isExpired )
					{
						AV22GAMGetSessionFromDBOutput_SDT.gxTpr_Isexpired = AV25isExpired;
						if ( ! AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Returnsessionisexpired )
						{
							AV28isSessionOK = false;
						}
					}
				}
				if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-&isSessionOK:"+AV28isSessionOK);
					context.StatusMessage( "GAMTrace-&GAMGetSessionFromDBValid_SDT.UpdateSession:"+StringUtil.BoolToStr( AV23GAMGetSessionFromDBValid_SDT.gxTpr_Updatesession));
				}
				if ( AV28isSessionOK && AV23GAMGetSessionFromDBValid_SDT.gxTpr_Updatesession )
				{
					// The last-access write is skipped when the session had already expired
					// earlier, that is Isexpired is set but Isexpirednow is not. Otherwise both
					// access times and the database row get the captured time.
					if ( AV22GAMGetSessionFromDBOutput_SDT.gxTpr_Isexpired && ! AV22GAMGetSessionFromDBOutput_SDT.gxTpr_Isexpirednow )
					{
					}
					else
					{
						AV9Session.gxTpr_Lastaccessdb = AV15Now;
						AV9Session.gxTpr_Lastaccess = AV15Now;
						AV33Sessions_1_repositoryid = AV8CacheRepository.gxTpr_Id;
						AV34Sessions_2_token = AV9Session.gxTpr_Token;
						/* Using cursor P00IC2 */
						pr_default.execute(0, new Object[] {AV15Now, AV33Sessions_1_repositoryid, AV34Sessions_2_token});
						pr_default.close(0);
						// Marks the Session table as changed for the smart cache.
						pr_default.SmartCacheProvider.SetUpdated("Session");
					}
				}
				// On success the user is attached to the session, and roles are read and assigned
				// when role loading or a reload is requested.
				if ( AV28isSessionOK )
				{
					AV9Session.gxTpr_User = AV12User;
					if ( AV23GAMGetSessionFromDBValid_SDT.gxTpr_Loaduserroles || AV22GAMGetSessionFromDBOutput_SDT.gxTpr_Sessionreload )
					{
						new gamgetuserroles(context ).execute( AV8CacheRepository, AV12User, out  AV17Roles) ;
						new gamassignuserrolestosession(context ).execute( AV8CacheRepository, AV17Roles, ref  AV9Session) ;
					}
				}
				else
				{
					// A session that is not OK still gets its user and roles when it expired and
					// the caller wants expired sessions returned.
					if ( AV25isExpired && AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Returnsessionisexpired )
					{
						AV9Session.gxTpr_User = AV12User;
						if ( AV23GAMGetSessionFromDBValid_SDT.gxTpr_Loaduserroles || AV22GAMGetSessionFromDBOutput_SDT.gxTpr_Sessionreload )
						{
							new gamgetuserroles(context ).execute( AV8CacheRepository, AV12User, out  AV17Roles) ;
							new gamassignuserrolestosession(context ).execute( AV8CacheRepository, AV17Roles, ref  AV9Session) ;
						}
					}
				}
				if ( AV23GAMGetSessionFromDBValid_SDT.gxTpr_Savewebsession )
				{
					// Errors from saving the web session are collected separately and then
					// appended to AV10Errors through gamconcaterrors.
					new gamsavewebsessionsession(context ).execute( AV8CacheRepository,  AV23GAMGetSessionFromDBValid_SDT.gxTpr_Savewebsession,  AV9Session, out  AV30AuxErrors) ;
					new gamconcaterrors(context ).execute( ref  AV10Errors,  AV30AuxErrors) ;
				}
			}
			else
			{
				// This branch is reached when session or user loading returned errors, and error
				// 16 is added to them.
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 16;
				AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context,(long)(AV14Error.gxTpr_Code));
				AV10Errors.Add(AV14Error, 1);
			}
			// Any error leaves the caller with the empty AV20BlankSession. The exception is an
			// expired session the caller asked to get back, which keeps its data and is marked not
			// OK.
			if ( AV10Errors.Count > 0 )
			{
				if ( AV25isExpired )
				{
					if ( AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Returnsessionisexpired )
					{
						AV28isSessionOK = false;
					}
					else
					{
						AV9Session = AV20BlankSession;
					}
				}
				else
				{
					AV9Session = AV20BlankSession;
				}
			}
		}
		if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-&GAMGetSessionFromDBOutput_SDT:"+AV22GAMGetSessionFromDBOutput_SDT.ToJSonString(false, true));
			context.StatusMessage( "GAMTrace-&isSessionOK:"+AV28isSessionOK);
			context.StatusMessage( "GAMTrace-&Session:"+AV9Session.ToJSonString(false, true));
			context.StatusMessage( "GAMTrace-&Errors:"+AV10Errors.ToJSonString(false));
			context.StatusMessage( "GAMTrace-==++-GAMGetSessionFromDBAndCompleteWS ====== END !!!");
		}
		cleanup();
	}

	/// <summary>
	/// Closes connections only when this instance owns its context, then ends the program through
	/// ExitApp.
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

	public override void initialize( )
	{
		// Resets every working variable, which recreates the output and error objects even after
		// execute has set them.
		AV22GAMGetSessionFromDBOutput_SDT = new SdtGAMGetSessionFromDBOutput_SDT(context);
		AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
		AV31OLDSessionStatus = "";
		AV15Now = (DateTime)(DateTime.MinValue);
		AV24GAMGetUserDataValid_SDT = new SdtGAMGetUserDataValid_SDT(context);
		AV14Error = new SdtErrorSDT(context);
		AV34Sessions_2_token = "";
		AV11Token = "";
		A87SesLastAcc = (DateTime)(DateTime.MinValue);
		AV17Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "");
		AV30AuxErrors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
		// This empty session is handed to the caller when the procedure ends with errors.
		AV20BlankSession = new SdtSessionSDT(context);
		// Data-store provider built over the helper class below, whose cursor index 0 is the
		// session UPDATE.
		pr_default = new DataStoreProvider(context, new gamgetsessionfromdbandcompletews__default(),
			new Object[][] {
				new Object[] {
				}
			}
		);
	}

	private int AV33Sessions_1_repositoryid ;
	private string AV31OLDSessionStatus ;
	private string AV34Sessions_2_token ;
	private string AV11Token ;
	private DateTime AV15Now ;
	private DateTime A87SesLastAcc ;
	private bool AV28isSessionOK ;
	private bool AV27isExternalTokenUpdated ;
	private bool AV25isExpired ;
	private bool AV26isExpiredNow ;
	private IGxDataStore dsGAM ;
	private IGxDataStore dsDefault ;
	private SdtUserSDT aP3_User ;
	private SdtSessionSDT aP4_Session ;
	private IDataStoreProvider pr_default ;
	private SdtGAMGetSessionFromDBOutput_SDT aP5_GAMGetSessionFromDBOutput_SDT ;
	private GXBaseCollection<SdtErrorSDT> aP6_Errors ;
	private GXBaseCollection<SdtErrorSDT> AV10Errors ;
	private GXBaseCollection<SdtErrorSDT> AV30AuxErrors ;
	private GXBaseCollection<SdtRoleSDT> AV17Roles ;
	private SdtSessionSDT AV9Session ;
	private SdtSessionSDT AV20BlankSession ;
	private SdtUserSDT AV12User ;
	private SdtCacheRepository AV8CacheRepository ;
	private SdtErrorSDT AV14Error ;
	private SdtGAMGetSessionFromDBForeach_SDT AV21GAMGetSessionFromDBForeach_SDT ;
	private SdtGAMGetSessionFromDBOutput_SDT AV22GAMGetSessionFromDBOutput_SDT ;
	private SdtGAMGetSessionFromDBValid_SDT AV23GAMGetSessionFromDBValid_SDT ;
	private SdtGAMGetUserDataValid_SDT AV24GAMGetUserDataValid_SDT ;
}

/// <summary>
/// Cursor helper for the GAM data store, holding the single UPDATE used to record last access.
/// </summary>
public class gamgetsessionfromdbandcompletews__default : DataStoreHelperBase, IDataStoreHelper
{
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
		 new UpdateCursor(def[0])
		};
	}

	/// <summary>
	/// The definitions are static and built once, on the first getCursors call, then shared by
	/// every instance.
	/// </summary>
	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		if ( def == null )
		{
			 Object[] prmP00IC2;
			 // The parameter order matches the values passed in executePrivate: access time,
			 // repository id, then a token of up to 120 characters.
			 prmP00IC2 = new Object[] {
			new ParDef("@SesLastAcc",GXType.DateTime,10,5) ,
			new ParDef("@AV33Sessions_1_repositoryid",GXType.Int32,9,0) ,
			new ParDef("@AV34Sessions_2_token",GXType.VarChar,120,0)
			};
			def= new CursorDef[] {
				 new CursorDef("P00IC2", "UPDATE gam.[Session] SET [SesReload]=CONVERT(BIT, 0), [SesLastAcc]=@SesLastAcc  WHERE [RepId] = @AV33Sessions_1_repositoryid and [SesToken] = @AV34Sessions_2_token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00IC2)
			};
		}
	}

	/// <summary>
	/// No result set is read because the only cursor is an update.
	/// </summary>
	public void getResults( int cursor ,
							IFieldGetter rslt ,
							Object[] buf )
	{
	}

	public override string getDataStoreName( )
	{
		return "GAM";
	}
}

}
