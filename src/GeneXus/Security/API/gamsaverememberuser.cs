/*
 * Writes the "GAMRememberUser" cookie when the session parameters ask to remember the user and the
 * repository's remember-me type allows it. Type 2 stores the user's login and type 3 the session
 * token, as "<type>;<value>". That text is encrypted with the repository key and prefixed with the
 * client connection name and a ';', which is the layout gamgetrememberuser reads. The cookie
 * expires after the repository's remember-me timeout in days.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using System;
using System.Web;
using System.Xml.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Lifetime;
namespace GeneXus.Security.API {
	public class gamsaverememberuser : GeneXus.Procedure.GXProcedure
	{
		public gamsaverememberuser( )
		{
			context = new GeneXus.Application.GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
			IsMain = true;
         context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context, so IsMain stays false and cleanup leaves its connections
		/// open.
		/// </summary>
		public gamsaverememberuser( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtAPISessionParSDT aP1_SessionPar ,
                           SdtSessionSDT aP2_Session )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV16SessionPar = aP1_SessionPar;
			this.AV12Session = aP2_Session;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Runs asynchronously on a new instance configured from this context, with the parameters
		/// copied onto it first.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtAPISessionParSDT aP1_SessionPar ,
                                 SdtSessionSDT aP2_Session )
		{
			gamsaverememberuser objgamsaverememberuser;
			objgamsaverememberuser = new gamsaverememberuser();
			objgamsaverememberuser.AV8CacheRepository = aP0_CacheRepository;
			objgamsaverememberuser.AV16SessionPar = aP1_SessionPar;
			objgamsaverememberuser.AV12Session = aP2_Session;
			objgamsaverememberuser.context.SetSubmitInitialConfig(context);
			objgamsaverememberuser.initialize();
			Submit( executePrivateCatch,objgamsaverememberuser);
		}

		/// <summary>
		/// Logs any exception to the event log and rethrows it unchanged.
		/// </summary>
		void executePrivateCatch( object stateInfo)
		{
			try
			{
				((gamsaverememberuser)(stateInfo)).executePrivate();
			}
         catch ( Exception e )
			{
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==+++"+"GAMSaveRememberUser"+" ====== START  ---" ) ;
            context.StatusMessage( "GAMTrace-"+"Parm1:"+AV8CacheRepository.gxTpr_Userremembermetype ) ;
            context.StatusMessage( "GAMTrace-"+"Parm1:"+AV16SessionPar.gxTpr_Rememberuser ) ;
         }
         AV14Text = "";
         // DAdd adds days to today's date, so a timeout of 30 gives an expiry 30 days after today.
         AV11ExpDate = DateTimeUtil.DAdd( Gx_date, (int)(AV8CacheRepository.gxTpr_Userremembermetimeout)) ;
         if ( ( AV16SessionPar.gxTpr_Rememberuser == 2 ) && ( ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Userremembermetype, "Login") == 0 ) || ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) ) )
         {
            // Str pads 2 to " 2" and Trim removes the space, so the text becomes "2;<login>".
            AV14Text = StringUtil.Trim( StringUtil.Str( (decimal)(AV16SessionPar.gxTpr_Rememberuser), 2, 0)) + ";" + StringUtil.Trim( AV12Session.gxTpr_User.gxTpr_Login);
         }
         else if ( ( AV16SessionPar.gxTpr_Rememberuser == 3 ) && ( ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Userremembermetype, "Auth") == 0 ) || ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) ) )
         {
            AV14Text = StringUtil.Trim( StringUtil.Str( (decimal)(AV16SessionPar.gxTpr_Rememberuser), 2, 0)) + ";" + StringUtil.Trim( AV12Session.gxTpr_Token);
         }
         // Empty text means the requested type was not 2 or 3, or the configuration does not allow
         // it, and no cookie is set.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14Text)) )
         {
            // The client connection is read from the web session's "GAMConCli" JSON entry. Without
            // that entry, the fresh SdtCacheConnectionCli from initialize supplies the name.
            AV13String = AV15WebSession.Get("GAMConCli");
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13String)) )
            {
               AV9ConnectionCli.FromJSonString(AV13String, null);
            }
            // Only the type and value are encrypted. The connection name stays readable in front
            // of the first ';', and the reader skips it before decrypting.
            AV14Text = StringUtil.Trim( AV9ConnectionCli.gxTpr_Name) + ";" + Encrypt64( AV14Text, AV8CacheRepository.gxTpr_Key);
            new gamcookieapi(context ).execute( "set", "GAMRememberUser", ref  AV14Text, AV11ExpDate, ref  AV10Errors) ;
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Connections are closed only by an instance that created its own context.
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
         AV14Text = "";
         AV11ExpDate = (DateTime)(DateTime.MinValue);
         Gx_date = DateTime.MinValue;
         AV13String = "";
         // The web session is taken from the context here, so initialize must run before
         // executePrivate.
         AV15WebSession = context.GetSession();
         AV9ConnectionCli = new SdtCacheConnectionCli(context);
         AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         Gx_date = DateTimeUtil.Today( context);
         /* GeneXus formulas. */
         Gx_date = DateTimeUtil.Today( context) ;
      }

      private string AV14Text ;
      private string AV13String ;
      private DateTime AV11ExpDate ;
      private DateTime Gx_date ;
      private IGxSession AV15WebSession ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtCacheConnectionCli AV9ConnectionCli ;
      private SdtSessionSDT AV12Session ;
      private SdtAPISessionParSDT AV16SessionPar ;
   }

}
