/*
 * Checks a client's connection settings against a cached repository and returns the problems as a
 * list of errors, empty when the connection is valid. The client's repository must equal the
 * repository GUID. Its connection name must match one of the repository's connections, ignoring
 * case, and then its username and password must equal that connection's. Checks stop at the first
 * failure, so a run adds at most one error, with code 2, 30, 32 or 33 and a message built from the
 * error description domain.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System;
using System.Web;
namespace GeneXus.Security.API {
	public class gamvalidconnecioninrepository : GXProcedure
	{
		public gamvalidconnecioninrepository( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false );
		}

		public gamvalidconnecioninrepository( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtCacheConnectionCli aP1_CacheConnectionCli ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV19CacheRepository = aP0_CacheRepository;
			this.AV17CacheConnectionCli = aP1_CacheConnectionCli;
			// A new list on each call keeps errors from an earlier run out of the result.
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			ExecutePrivate();
			aP2_Errors=this.AV14Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       SdtCacheConnectionCli aP1_CacheConnectionCli )
		{
			execute(aP0_CacheRepository, aP1_CacheConnectionCli, out aP2_Errors);
			return AV14Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtCacheConnectionCli aP1_CacheConnectionCli ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV19CacheRepository = aP0_CacheRepository;
			this.AV17CacheConnectionCli = aP1_CacheConnectionCli;
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			SubmitImpl();
			aP2_Errors=this.AV14Errors;
		}

		protected override void ExecutePrivate( )
		{
			// The GUID comparison is exact and case-sensitive. On a mismatch, the error message is
			// formatted with the repository GUID.
			if ( StringUtil.StrCmp(AV19CacheRepository.gxTpr_Guid, AV17CacheConnectionCli.gxTpr_Repository) == 0 )
			{
				AV20GXV1 = 1;
				while ( AV20GXV1 <= AV19CacheRepository.gxTpr_Connections.Count )
				{
					AV18ConnectionSrv = ((SdtCacheConnectionSrv)AV19CacheRepository.gxTpr_Connections.Item(AV20GXV1));
					// Both names are lowered first, so a client name of "Main" matches a
					// connection named "main". The loop stops at the first match.
					if ( StringUtil.StrCmp(StringUtil.Lower( AV18ConnectionSrv.gxTpr_Name), StringUtil.Lower( AV17CacheConnectionCli.gxTpr_Name)) == 0 )
					{
						AV16CacheConnectionSrv = AV18ConnectionSrv;
						if (true) break;
					}
					AV20GXV1 = (int)(AV20GXV1+1);
				}
				// When no connection matched, this still holds the new object made in initialize.
				// A blank name here is taken as no match and gives error 30.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV16CacheConnectionSrv.gxTpr_Name)) )
				{
					AV8Error = new SdtErrorSDT(context);
					AV8Error.gxTpr_Code = 30;
					AV8Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV8Error.gxTpr_Code);
					AV14Errors.Add(AV8Error, 0);
				}
			}
			else
			{
				AV8Error = new SdtErrorSDT(context);
				AV8Error.gxTpr_Code = 2;
				AV8Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV8Error.gxTpr_Code), AV19CacheRepository.gxTpr_Guid, "", "", "", "", "", "", "", "");
				AV14Errors.Add(AV8Error, 0);
			}
			// Credentials are checked only when the checks above added no error, so a repository
			// or name failure is never followed by a credential error.
			if ( AV14Errors.Count == 0 )
			{
				// Usernames are compared case-sensitively. A different username gives error 32 and
				// the password is not compared, while an equal username with a different password
				// gives error 33. Both messages take the client username as their first argument.
				if ( StringUtil.StrCmp(AV16CacheConnectionSrv.gxTpr_Username, AV17CacheConnectionCli.gxTpr_Username) == 0 )
				{
					if ( StringUtil.StrCmp(AV16CacheConnectionSrv.gxTpr_Userpassword, AV17CacheConnectionCli.gxTpr_Userpassword) != 0 )
					{
						AV8Error = new SdtErrorSDT(context);
						AV8Error.gxTpr_Code = 33;
						AV8Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV8Error.gxTpr_Code), AV17CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
						AV14Errors.Add(AV8Error, 0);
					}
				}
				else
				{
					AV8Error = new SdtErrorSDT(context);
					AV8Error.gxTpr_Code = 32;
					AV8Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV8Error.gxTpr_Code), AV17CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
					AV14Errors.Add(AV8Error, 0);
				}
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV18ConnectionSrv = new SdtCacheConnectionSrv(context);
			AV16CacheConnectionSrv = new SdtCacheConnectionSrv(context);
			AV8Error = new SdtErrorSDT(context);
		}

		private int AV20GXV1 ;
		private SdtCacheRepository AV19CacheRepository ;
		private SdtCacheConnectionCli AV17CacheConnectionCli ;
		private GXBaseCollection<SdtErrorSDT> AV14Errors ;
		private SdtCacheConnectionSrv AV18ConnectionSrv ;
		private SdtCacheConnectionSrv AV16CacheConnectionSrv ;
		private SdtErrorSDT AV8Error ;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
	}

}
