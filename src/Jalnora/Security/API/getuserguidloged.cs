/*
 * Returns the GUID of the user stored in the web session's GAMSession entry, through an out
 * parameter named aP0_UserLogin or as the executeUdp return value. initialize fetches the session
 * object from the context and prepares an empty SessionSDT; executePrivate then reads the entry,
 * parses it as JSON and takes User.Guid. When the entry is missing or blank, the result stays an
 * empty string.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security;
using System.Xml.Serialization;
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
using System.Threading;
namespace Jalnora.Security.API
{
	public class getuserguidloged : GXProcedure
	{
		public getuserguidloged( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public getuserguidloged( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( out string aP0_UserLogin )
		{
			this.AV8UserLogin = "" ;
			initialize();
			executePrivate();
			aP0_UserLogin=this.AV8UserLogin;
		}

		public string executeUdp( )
		{
			this.AV8UserLogin = "" ;
			initialize();
			executePrivate();
			aP0_UserLogin=this.AV8UserLogin;
			return AV8UserLogin ;
		}

		public void executeSubmit( out string aP0_UserLogin )
		{
			getuserguidloged objgetuserguidloged;
			// The background run uses a separate instance whose context is set up from the
			// caller's, so it reads the session that context provides.
			objgetuserguidloged = new getuserguidloged();
			objgetuserguidloged.AV8UserLogin = "" ;
         objgetuserguidloged.context.SetSubmitInitialConfig(context);
			objgetuserguidloged.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )), objgetuserguidloged );
			aP0_UserLogin=this.AV8UserLogin;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((getuserguidloged)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			AV8UserLogin = "";
			// This depends on initialize having stored the context's session in AV15WebSession.
			AV14String = AV15WebSession.Get("GAMSession");
			// A blank or missing entry skips parsing, so the empty result set above is returned.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14String)) )
			{
				// FromJSonString fills AV13Session in place, and the GUID is then read from its
				// User member.
				AV13Session.FromJSonString(AV14String, null);
				AV8UserLogin = AV13Session.gxTpr_User.gxTpr_Guid;
			}
			cleanup();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void cleanup()
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		public override void initialize()
		{
			AV14String = "";
			AV15WebSession = context.GetSession();
			AV13Session = new SdtSessionSDT(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV14String ;
		private string AV8UserLogin ;
		private IGxSession AV15WebSession ;
		private string aP0_UserLogin ;
		private SdtSessionSDT AV13Session ;
	}

}
