using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;

namespace GeneXus.Security.API {

#pragma warning disable 162
public class gamvaliduserlogin : GeneXus.Procedure.GXProcedure
{
	public gamvaliduserlogin( )
	{
		// Owns a fresh context and sets IsMain, so cleanup will close this context's connections.
		context = new GxContext();
		DataStoreUtil.LoadDataStores( context);
		IsMain = true ;
		context.SetDefaultTheme("Modern", false);
	}

	/// <summary>
	/// Shares the caller's context; IsMain stays false so cleanup leaves the caller's connections
	/// open.
	/// </summary>
	public gamvaliduserlogin( IGxContext context )
	{
		this.context = context;
		IsMain = false ;
	}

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
		this.AV29Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
		// initialize replaces the user name, authentication type and error collection just created
		// and clears the parse fields; the repository and login assigned above are kept.
		initialize();
		executePrivate();
		aP1_UserLogin=this.AV8UserLogin;
		aP2_UserName=this.AV11UserName;
		aP3_AuthenticationType=this.AV20AuthenticationType;
		aP4_Errors=this.AV29Errors;
	}

	public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                    ref string aP1_UserLogin ,
                                                    out string aP2_UserName ,
                                                    out SdtCacheRepository_Authentication aP3_AuthenticationType )
	{
		// The errors field passed as the out argument and the returned AV29Errors are the same
		// collection.
		execute(aP0_CacheRepository, ref aP1_UserLogin, out aP2_UserName, out aP3_AuthenticationType, out aP4_Errors);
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
		objgamvaliduserlogin.AV29Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
		// The new instance's context is configured from the caller's context before it runs on
		// Submit.
		objgamvaliduserlogin.context.SetSubmitInitialConfig(context);
		objgamvaliduserlogin.initialize();
		Submit( executePrivateCatch,objgamvaliduserlogin);
		aP1_UserLogin=this.AV8UserLogin;
		aP2_UserName=this.AV11UserName;
		aP3_AuthenticationType=this.AV20AuthenticationType;
		aP4_Errors=this.AV29Errors;
	}

	void executePrivateCatch( object stateInfo )
	{
		try
		{
			((gamvaliduserlogin)stateInfo).executePrivate();
		}
		catch (Exception e)
		{
			// Logs the failure and rethrows, so the exception still reaches the Submit machinery.
			GXUtil.SaveToEventLog( "GeneXus 18 U6 - Trunk", e);
			throw;
		}
	}

	void executePrivate()
	{
		// Lowercasing makes the namespace comparison below match the lowercased repository
		// namespace; the ref login comes back lowercased too.
		AV8UserLogin = StringUtil.Lower( AV8UserLogin);
		if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-==+++GAMValidUserLogin ====== START  ---");
			context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV14CacheRepository.gxTpr_Id), 9, 0));
			context.StatusMessage( "GAMTrace-Parm2:"+AV8UserLogin);
		}
		if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8UserLogin)) )
		{
			AV15Error = new SdtErrorSDT(context);
			AV15Error.gxTpr_Code = 6;
			AV15Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
			AV29Errors.Add(AV15Error, 0);
			// An empty login stops here with error 6, and none of the parsing below runs.
			cleanup();
			return  ;
		}
		// StringSearch is 1-based and returns 0 when not found; for "ns\local\bob" the first
		// backslash is at 3, giving namespace "ns".
		AV23Index = (short)(StringUtil.StringSearch( AV8UserLogin, "\\", 1));
		if ( AV23Index > 0 )
		{
			AV25UserNameSpace = StringUtil.Substring( AV8UserLogin, 1, AV23Index-1);
		}
		// Moves past the first backslash; with no backslash 0 becomes 1, so the later search and
		// substring start at the login's beginning.
		AV23Index = (short)(AV23Index+1);
		AV26Index2 = (short)(StringUtil.StringSearch( AV8UserLogin, "\\", AV23Index));
		// Without a second backslash, the authentication type name is empty and the user name is
		// the text after the first backslash, or the whole login when there is none.
		if ( AV26Index2 > 0 )
		{
			// For "ns\local\bob" the second backslash is at 9, so the length is 9-4=5 and the type
			// name is "local".
			AV27Lenght = (short)(AV26Index2-AV23Index);
			AV28UserAuthTypeName = StringUtil.Substring( AV8UserLogin, AV23Index, AV27Lenght);
			AV26Index2 = (short)(AV26Index2+1);
			// Passing the whole login length as the substring length takes everything from
			// position 10 to the end, giving "bob".
			AV27Lenght = (short)(StringUtil.Len( AV8UserLogin));
			AV11UserName = StringUtil.Trim( StringUtil.Substring( AV8UserLogin, AV26Index2, AV27Lenght));
			// A login ending in its second backslash, such as "ns\local\", leaves an empty user
			// name and yields error 79.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11UserName)) )
			{
				AV15Error = new SdtErrorSDT(context);
				AV15Error.gxTpr_Code = 79;
				AV15Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
				AV29Errors.Add(AV15Error, 0);
			}
		}
		else
		{
			AV28UserAuthTypeName = "";
			AV11UserName = StringUtil.Trim( StringUtil.Substring( AV8UserLogin, AV23Index, StringUtil.Len( AV8UserLogin)));
		}
		// The authentication type is only looked up when parsing added no errors.
		if ( AV29Errors.Count == 0 )
		{
			// The type name goes by ref and may be replaced; the output tells whether it names a
			// valid type for this repository.
			new gamvalidrepositoryauthenticationtype(context ).execute( AV14CacheRepository, true, out  AV32MasterAuthRepositoryGUID, ref  AV28UserAuthTypeName, out  AV20AuthenticationType, out  AV31isValidAuthType) ;
			if ( AV31isValidAuthType )
			{
				// Without a backslash the namespace is still the empty string from initialize, so
				// it is compared as empty.
				if ( StringUtil.StrCmp(AV25UserNameSpace, StringUtil.Lower( AV14CacheRepository.gxTpr_Namespace)) != 0 )
				{
					AV15Error = new SdtErrorSDT(context);
					AV15Error.gxTpr_Code = 53;
					AV15Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
					AV29Errors.Add(AV15Error, 0);
				}
			}
			else
			{
				AV15Error = new SdtErrorSDT(context);
				AV15Error.gxTpr_Code = 3;
				AV15Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
				AV29Errors.Add(AV15Error, 0);
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8UserLogin)) )
			{
				AV15Error = new SdtErrorSDT(context);
				AV15Error.gxTpr_Code = 6;
				AV15Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
				AV29Errors.Add(AV15Error, 0);
			}
		}
		// Trace output repeats the results, serialized as JSON, only when tracing is enabled on
		// the repository.
		if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-&UserName:"+AV11UserName);
			context.StatusMessage( "GAMTrace-&AuthenticationType:"+AV20AuthenticationType.ToJSonString(false, true));
			context.StatusMessage( "GAMTrace-&Errors:"+AV29Errors.ToJSonString(false));
			context.StatusMessage( "GAMTrace-==++-GAMValidUserLogin ====== END !!!");
		}
		// Shared exit path for the parsed case; the empty-login branch calls cleanup itself.
		cleanup();
	}

	public override void cleanup( )
	{
		CloseOpenCursors();
		// Connections close only for an instance that built its own context with the parameterless
		// constructor.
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
	/// Resets every working value so that the outputs and parse state start empty for each run.
	/// </summary>
	public override void initialize( )
	{
		AV11UserName = "";
		AV20AuthenticationType = new SdtCacheRepository_Authentication(context);
		AV29Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
		AV15Error = new SdtErrorSDT(context);
		AV25UserNameSpace = "";
		AV28UserAuthTypeName = "";
		AV32MasterAuthRepositoryGUID = "";
	}

	/// <summary>
	/// Positions here are 1-based string indexes held as short, matching StringSearch's results.
	/// </summary>
	private short AV23Index ;
	private short AV26Index2 ;
	private short AV27Lenght ;
	private string AV25UserNameSpace ;
	private string AV28UserAuthTypeName ;
	private string AV32MasterAuthRepositoryGUID ;
	private bool AV31isValidAuthType ;
	private string AV8UserLogin ;
	private string AV11UserName ;
	private string aP1_UserLogin ;
	private string aP2_UserName ;
	private SdtCacheRepository_Authentication aP3_AuthenticationType ;
	private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
	private GXBaseCollection<SdtErrorSDT> AV29Errors ;
	private SdtCacheRepository AV14CacheRepository ;
	private SdtCacheRepository_Authentication AV20AuthenticationType ;
	private SdtErrorSDT AV15Error ;
}
#pragma warning restore 162
}
