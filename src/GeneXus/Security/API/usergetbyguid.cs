/*
 * Looks up a user by GUID and returns it only when it belongs to the current repository's
 * namespace. executePrivate first gets the cached repository and stops on any connection error. It
 * then loads the user through the user API's Display action and compares the trimmed namespaces; a
 * mismatch or a blank GUID yields an empty user and error 200. Each entry point copies its
 * arguments, calls initialize, then runs executePrivate either directly or on a thread pool
 * thread.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Procedure;
using System;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API
{
	public class usergetbyguid : GXProcedure
	{
		public usergetbyguid( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context, so cleanup leaves its connections open.
		/// </summary>
		public usergetbyguid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_GUID ,
							 out SdtUserSDT aP1_User ,
							 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV12GUID = aP0_GUID;
			this.AV13User = new SdtUserSDT(context) ;
			this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP1_User=this.AV13User;
			aP2_Errors=this.AV11Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_GUID ,
														 out SdtUserSDT aP1_User )
		{
			this.AV12GUID = aP0_GUID;
			this.AV13User = new SdtUserSDT(context) ;
			this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP1_User=this.AV13User;
			aP2_Errors=this.AV11Errors;
			return AV11Errors ;
		}

		/// <summary>
		/// Queues the lookup for a new instance on a thread pool thread and returns without waiting
		/// for it.
		/// </summary>
		public void executeSubmit( string aP0_GUID ,
								   out SdtUserSDT aP1_User ,
								   out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			usergetbyguid objusergetbyguid;
			objusergetbyguid = new usergetbyguid();
			objusergetbyguid.AV12GUID = aP0_GUID;
			objusergetbyguid.AV13User = new SdtUserSDT(context) ;
			objusergetbyguid.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objusergetbyguid.context.SetSubmitInitialConfig(context);
			objusergetbyguid.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objusergetbyguid);
			aP1_User=this.AV13User;
			aP2_Errors=this.AV11Errors;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((usergetbyguid)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// The errors collection is replaced by the connection call's output, so any failure
			// here ends the run before tracing starts.
			new gamgetrepositoryconnection(context ).execute( ref  AV9CacheRepository, out  AV8CacheConnectionCli, out  AV11Errors) ;
			if ( AV11Errors.Count > 0 )
			{
				cleanup();
				return  ;
			}
			// With tracing on, the GUID and the repository are written as status messages at the
			// start, and the user and errors at the end.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+UserGetByGUID ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:"+AV12GUID);
				context.StatusMessage( "GAMTrace-&CacheRepository:"+AV9CacheRepository.ToJSonString(false, true));
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12GUID)) )
			{
				AV13User.gxTpr_Guid = AV12GUID;
				// The Display call replaces the errors collection again with its own output.
				new userapi(context ).execute( "Display",  AV13User, out  AV11Errors) ;
				// A user from another namespace is discarded and reported as error 200, the same
				// code used for a blank GUID, so callers cannot tell the two cases apart.
				if ( StringUtil.StrCmp(StringUtil.Trim( AV9CacheRepository.gxTpr_Namespace), StringUtil.Trim( AV13User.gxTpr_Namespace)) == 0 )
				{
				}
				else
				{
					AV13User = new SdtUserSDT(context);
					AV10Error = new SdtErrorSDT(context);
					AV10Error.gxTpr_Code = 200;
					AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
					AV11Errors.Add(AV10Error, 0);
				}
			}
			else
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = 200;
				AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
				AV11Errors.Add(AV10Error, 0);
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&User...:"+AV13User.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-&Errors:"+AV11Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==-UserGetByGUID ====== END !!!");
			}
			cleanup();
		}

		/// <summary>
		/// Runs on both the early error return and the normal end.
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
			AV9CacheRepository = new SdtCacheRepository(context);
			AV8CacheConnectionCli = new SdtCacheConnectionCli(context);
			AV10Error = new SdtErrorSDT(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV12GUID ;
		private SdtUserSDT aP1_User ;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV11Errors ;
		private SdtCacheConnectionCli AV8CacheConnectionCli ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtErrorSDT AV10Error ;
		private SdtUserSDT AV13User ;
	}

}
