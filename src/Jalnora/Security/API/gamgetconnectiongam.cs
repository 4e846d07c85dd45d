/*
 * Resolves which GAM connection a client should use and publishes it through gamsetconnectioncli.
 * The connection list is first read from a cache entry whose name comes from gamgetcachename, with
 * the key "File". If the cached text is blank, or searching it yields errors, the list is reloaded
 * from file with gamgetfileconnectiongam, written back to the cache and searched again. The search
 * matches by connection name or repository GUID, or takes the only entry when neither is given or
 * when nothing matches a list of one, and then copies web-service settings from the entry's
 * properties. Errors are returned to the caller; if any remain, an empty connection is published
 * and the failure is logged.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Utils;
using System.Security;
namespace Jalnora.Security.API
{
	public class gamgetconnectiongam : GXProcedure
	{
		public gamgetconnectiongam( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamgetconnectiongam( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The connection and error list are created before initialize, so the subroutines always
		/// fill existing objects, and both are handed back even when the search fails.
		/// </summary>
		public void execute( string aP0_ConName ,
                             string aP1_RepositoryGUID ,
                             out SdtCacheConnectionCli aP2_ConnectionCli ,
                             out GXBaseCollection<Jalnora.Security.SdtErrorSDT> aP3_Errors )
		{
			this.AV12ConName = aP0_ConName;
			this.AV51RepositoryGUID = aP1_RepositoryGUID;
			this.AV33ConnectionCli = new SdtCacheConnectionCli(context) ;
			this.AV32Errors = new GXBaseCollection<Jalnora.Security.SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP2_ConnectionCli=this.AV33ConnectionCli;
			aP3_Errors=this.AV32Errors;
		}

		public GXBaseCollection<Jalnora.Security.SdtErrorSDT> executeUdp( string aP0_ConName ,
                                                                         string aP1_RepositoryGUID ,
                                                                         out SdtCacheConnectionCli aP2_ConnectionCli )
		{
			// Returns the error list; the instance field aP3_Errors only receives a copy of it
			// through the out slot.
			execute(aP0_ConName, aP1_RepositoryGUID, out aP2_ConnectionCli, out aP3_Errors);
			return AV32Errors ;
		}

		public void executeSubmit( string aP0_ConName ,
                                   string aP1_RepositoryGUID ,
                                   out SdtCacheConnectionCli aP2_ConnectionCli ,
                                   out GXBaseCollection<Jalnora.Security.SdtErrorSDT> aP3_Errors )
		{
			gamgetconnectiongam objgamgetconnectiongam;
			objgamgetconnectiongam = new gamgetconnectiongam();
			objgamgetconnectiongam.AV12ConName = aP0_ConName;
			objgamgetconnectiongam.AV51RepositoryGUID = aP1_RepositoryGUID;
			objgamgetconnectiongam.AV33ConnectionCli = new SdtCacheConnectionCli(context) ;
			objgamgetconnectiongam.AV32Errors = new GXBaseCollection<Jalnora.Security.SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			// The worker copies the caller's context settings and runs on a thread-pool thread;
			// this method does not wait, so the outputs come from this instance.
			objgamgetconnectiongam.context.SetSubmitInitialConfig(context);
			objgamgetconnectiongam.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamgetconnectiongam);
			aP2_ConnectionCli=this.AV33ConnectionCli;
			aP3_Errors=this.AV32Errors;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamgetconnectiongam)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Failures on the worker thread are logged and rethrown.
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// S111 loads the connection list and fills AV33ConnectionCli, adding to AV32Errors
			// when no usable connection is found.
			S111 ();
			if ( returnInSub )
			{
				this.cleanup();
				if (true) return;
			}
			// On any error, the attempt is logged under the program name and the connection is
			// replaced by a blank one. This discards any fields copied before the error, such as a
			// match whose type was rejected in S141.
			if ( AV32Errors.Count > 0 )
			{
				new Jalnora.Security.gamgenerategenerallog(context ).execute( AV56Pgmname, context.GetMessage( "try read Connection:", "") + AV12ConName+context.GetMessage( " - Errors:", "")+AV32Errors.ToJSonString(false));
				AV33ConnectionCli = new SdtCacheConnectionCli(context) ;
			}
			// The connection is published even when it is blank. Errors from publishing go to a
			// separate list that is only logged, never returned.
			new Jalnora.Security.gamsetconnectioncli(context ).execute(  AV33ConnectionCli, out  AV53Errors2);
			if ( AV53Errors2.Count > 0 )
			{
				new Jalnora.Security.gamgenerategenerallog(context ).execute( AV56Pgmname, context.GetMessage( "try set Connection:", "") + AV12ConName+context.GetMessage( " - Errors:", "")+AV53Errors2.ToJSonString(false));
			}
			this.cleanup();
		}

		protected void S111( )
		{
			/* 'SELECTCONNECTION' Routine */
			GXt_char1 = AV44CacheName;
			// gamgetcachename turns the fixed name into the cache name, and the temporary
			// GXt_char1 carries the result between the call and the field.
			new Jalnora.Security.gamgetcachename(context ).execute(  "ConectionGAM", out  GXt_char1) ;
			AV44CacheName = GXt_char1;
			AV43CacheKey = "File";
			// A blank result means nothing is cached yet, and the file is read instead.
			AV39String = AV36GAMCache.getcache(AV44CacheName, AV43CacheKey);
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV39String))) )
			{
				AV45Connections.FromJSonString(AV39String, null);
				S121 ();
				if (returnInSub) return;
				// Errors from a cached list are cleared before the file is reloaded, so a cache
				// that lacks the wanted connection gets refreshed. Only errors from the second
				// search remain.
				if ( AV32Errors.Count > 0 )
				{
					AV32Errors.Clear();
					S131 ();
					if (returnInSub) return;
				}
			}
			else
			{
				S131 ();
				if (returnInSub) return;
			}
		}

		/// <summary>
		/// Reads the connections from file, logs when none were found, stores the list as JSON in
		/// the cache even when it is empty, and then searches it.
		/// </summary>
		protected void S131( )
		{
			/* 'READFILECONNECTION' Routine */
			AV45Connections = new GXBaseCollection<Jalnora.Security.SdtConnection>( context, "Connection", "");
			GXt_objcol_SdtConnection2 = AV45Connections;
			new Jalnora.Security.gamgetfileconnectiongam(context ).execute( out  GXt_objcol_SdtConnection2) ;
			AV45Connections = GXt_objcol_SdtConnection2;
			if ( AV45Connections.Count == 0 )
			{
				new Jalnora.Security.gamgenerategenerallog(context ).execute( AV56Pgmname, context.GetMessage( "Connections is empty - &Connections: ", "") + AV45Connections.ToJSonString(false));
			}
			AV39String = AV45Connections.ToJSonString(false);
			AV36GAMCache.addcache(AV44CacheName, AV43CacheKey, AV39String);
			S121 ();
			if (returnInSub) return;
		}

		protected void S121( )
		{
			/* 'FIND_CONNECTION' Routine */
			AV47ConOK = false;
			// Neither a name nor a repository GUID is given, so the choice is made by list size
			// alone.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12ConName)) && String.IsNullOrEmpty(StringUtil.RTrim( AV51RepositoryGUID)) )
			{
				// Exactly one connection is taken as the answer. With zero or several, error code
				// 1 is recorded and the client fields stay blank.
				if ( AV45Connections.Count == 1 )
				{
					// With a count of one, this loop copies the single entry once.
					AV57GXV1 = 1;
					while ( AV57GXV1 <= AV45Connections.Count )
					{
						AV49Connection = ((Jalnora.Security.SdtConnection)AV45Connections.Item(AV57GXV1));
						AV33ConnectionCli.gxTpr_Name = AV49Connection.gxTpr_Name;
						AV33ConnectionCli.gxTpr_Repository = AV49Connection.gxTpr_Repository;
						AV33ConnectionCli.gxTpr_Username = AV49Connection.gxTpr_Username;
						AV33ConnectionCli.gxTpr_Userpassword = AV49Connection.gxTpr_Userpassword;
						AV33ConnectionCli.gxTpr_Type = AV49Connection.gxTpr_Type;
						AV33ConnectionCli.gxTpr_Language = AV49Connection.gxTpr_Language;
						// Connections built here are always marked not trusted and expiring,
						// whatever the stored entry says.
						AV33ConnectionCli.gxTpr_Trusted = false;
						AV33ConnectionCli.gxTpr_Expires = true;
						AV47ConOK = true;
						AV57GXV1 = (int)(AV57GXV1+1);
					}
					// S141 reads AV49Connection, which after the loop holds the last entry read,
					// here the only one.
					S141 ();
					if (returnInSub) return;
				}
				else
				{
					AV50Error = new Jalnora.Security.SdtErrorSDT(context);
					AV50Error.gxTpr_Code = (long)(1);
					AV50Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV50Error.gxTpr_Code);
					AV32Errors.Add(AV50Error, 0);
				}
			}
			else
			{
				AV58GXV2 = 1;
				while ( AV58GXV2 <= AV45Connections.Count )
				{
					AV49Connection = ((Jalnora.Security.SdtConnection)AV45Connections.Item(AV58GXV2));
					// Either comparison alone is enough, and the first entry that satisfies one
					// wins. With ConName "Main" and a blank GUID, an entry whose repository is
					// also blank matches whatever its name is.
					if ( ( StringUtil.StrCmp(AV49Connection.gxTpr_Name, AV12ConName) == 0 ) || ( StringUtil.StrCmp(AV49Connection.gxTpr_Repository, AV51RepositoryGUID) == 0 ) )
					{
						AV33ConnectionCli.gxTpr_Name = AV49Connection.gxTpr_Name;
						AV33ConnectionCli.gxTpr_Repository = AV49Connection.gxTpr_Repository;
						AV33ConnectionCli.gxTpr_Username = AV49Connection.gxTpr_Username;
						AV33ConnectionCli.gxTpr_Userpassword = AV49Connection.gxTpr_Userpassword;
						AV33ConnectionCli.gxTpr_Type = AV49Connection.gxTpr_Type;
						AV33ConnectionCli.gxTpr_Language = AV49Connection.gxTpr_Language;
						AV33ConnectionCli.gxTpr_Trusted = false;
						AV33ConnectionCli.gxTpr_Expires = true;
						// S141 runs before the match is marked, so a rejected connection type
						// still counts as found, and the error it adds is what later blanks the
						// connection.
						S141 ();
						if (returnInSub) return;
						AV47ConOK = true;
						if (true) break;
					}
					AV58GXV2 = (int)(AV58GXV2+1);
				}
				if ( ! AV47ConOK )
				{
					// When the only connection does not match, gamcookieapi is called with "rem"
					// for the "GAMRememberUser" cookie, and that connection is then used anyway.
					if ( AV45Connections.Count == 1 )
					{
						new Jalnora.Security.gamcookieapi(context ).execute( "rem",  "GAMRememberUser", ref AV52Text, DateTime.MinValue, ref AV53Errors2) ;
						AV60GXV3 = 1;
						while ( AV60GXV3 <= AV45Connections.Count )
						{
							AV49Connection = ((Jalnora.Security.SdtConnection)AV45Connections.Item(AV60GXV3));
							AV33ConnectionCli.gxTpr_Name = AV49Connection.gxTpr_Name;
							AV33ConnectionCli.gxTpr_Repository = AV49Connection.gxTpr_Repository;
							AV33ConnectionCli.gxTpr_Username = AV49Connection.gxTpr_Username;
							AV33ConnectionCli.gxTpr_Userpassword = AV49Connection.gxTpr_Userpassword;
							AV33ConnectionCli.gxTpr_Type = AV49Connection.gxTpr_Type;
							AV33ConnectionCli.gxTpr_Language = AV49Connection.gxTpr_Language;
							AV33ConnectionCli.gxTpr_Trusted = false;
							AV33ConnectionCli.gxTpr_Expires = true;
							AV47ConOK = true;
							AV60GXV3 = (int)(AV60GXV3+1);
						}
						S141 ();
						if (returnInSub) return;
					}
					// No match and a list of zero or several entries records error code 30.
					if ( ! AV47ConOK )
					{
						AV50Error = new Jalnora.Security.SdtErrorSDT(context);
						AV50Error.gxTpr_Code = (long)(30);
						AV50Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV50Error.gxTpr_Code);
						AV32Errors.Add(AV50Error, 0);
					}
				}
			}
		}

		/// <summary>
		/// A LAN connection needs no extra settings. WebService copies the known properties onto
		/// the client's web-service settings, and any other type records error code 31.
		/// </summary>
		protected void S141( )
		{
			/* 'SETPROPERTIES' Routine */
			if ( StringUtil.StrCmp(AV33ConnectionCli.gxTpr_Type, "LAN") == 0 )
			{
			}
			else if ( StringUtil.StrCmp(AV33ConnectionCli.gxTpr_Type, "WebService") == 0 )
			{
				AV61GXV4 = 1;
				// Properties are applied in list order, so a repeated id ends with its last value;
				// ids not listed here are ignored.
				while ( AV61GXV4 <= AV49Connection.gxTpr_Properties.Count )
				{
					AV46ConnProp = ((Jalnora.Security.SdtConnection_Property)AV49Connection.gxTpr_Properties.Item(AV61GXV4));
					if ( StringUtil.StrCmp(AV46ConnProp.gxTpr_Id, "WebServicePlatform") == 0 )
					{
						AV33ConnectionCli.gxTpr_Webservice.gxTpr_Platform = AV46ConnProp.gxTpr_Value;
					}
					else if ( StringUtil.StrCmp(AV46ConnProp.gxTpr_Id, "WebServiceTimeout") == 0 )
					{
						// Numbers are parsed with "." as the decimal separator and cast to int, so
						// a timeout of "30" gives 30.
						AV33ConnectionCli.gxTpr_Webservice.gxTpr_Timeout = (int)(NumberUtil.Val( AV46ConnProp.gxTpr_Value, "."));
					}
					else if ( StringUtil.StrCmp(AV46ConnProp.gxTpr_Id, "WebServiceHostName") == 0 )
					{
						// The host name and base URL are trimmed before storing.
						AV33ConnectionCli.gxTpr_Webservice.gxTpr_Host.gxTpr_Name = StringUtil.Trim( AV46ConnProp.gxTpr_Value);
					}
					else if ( StringUtil.StrCmp(AV46ConnProp.gxTpr_Id, "WebServiceHostPort") == 0 )
					{
						AV33ConnectionCli.gxTpr_Webservice.gxTpr_Host.gxTpr_Port = (int)(NumberUtil.Val( AV46ConnProp.gxTpr_Value, "."));
					}
					else if ( StringUtil.StrCmp(AV46ConnProp.gxTpr_Id, "WebServiceHostBaseURL") == 0 )
					{
						AV33ConnectionCli.gxTpr_Webservice.gxTpr_Host.gxTpr_Baseurl = StringUtil.Trim( AV46ConnProp.gxTpr_Value);
					}
					else if ( StringUtil.StrCmp(AV46ConnProp.gxTpr_Id, "WebServiceHostSecure") == 0 )
					{
						// BooleanUtil.Val turns the property text into the secure-protocol flag.
						AV33ConnectionCli.gxTpr_Webservice.gxTpr_Host.gxTpr_Secureprotocol = (bool)(BooleanUtil.Val(AV46ConnProp.gxTpr_Value));
					}
					AV61GXV4 = (int)(AV61GXV4+1);
				}
			}
			else
			{
				AV50Error = new Jalnora.Security.SdtErrorSDT(context);
				AV50Error.gxTpr_Code = (long)(31);
				AV50Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV50Error.gxTpr_Code);
				AV32Errors.Add(AV50Error, 0);
			}
		}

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

		/// <summary>
		/// Resets every working value on each run; AV56Pgmname ends as "GAMGetConnectionGAM" and
		/// prefixes every log entry this procedure writes.
		/// </summary>
		public override void initialize( )
		{
			AV56Pgmname = "";
			AV53Errors2 = new GXBaseCollection<Jalnora.Security.SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
			AV44CacheName = "";
			GXt_char1 = "";
			AV43CacheKey = "";
			AV39String = "";
			AV36GAMCache = new SdtGAMCache(context);
			AV45Connections = new GXBaseCollection<Jalnora.Security.SdtConnection>( context, "Connection", "");
			GXt_objcol_SdtConnection2 = new GXBaseCollection<Jalnora.Security.SdtConnection>( context, "Connection", "");
			AV49Connection = new SdtConnection(context);
			AV50Error = new Jalnora.Security.SdtErrorSDT(context);
			AV52Text = "";
			Gx_date = DateTime.MinValue;
			AV46ConnProp = new SdtConnection_Property(context);
			Gx_date = DateTimeUtil.Today( context);
			/* GeneXus formulas */
			AV56Pgmname = "GAMGetConnectionGAM";
			Gx_date = DateTimeUtil.Today( context);
			AV56Pgmname = "GAMGetConnectionGAM";
			context.Gx_err = 0;
		}

		private int AV57GXV1 ;
		private int AV58GXV2 ;
		private int AV60GXV3 ;
		private int AV61GXV4 ;
		private String AV12ConName ;
		private String AV51RepositoryGUID ;
		private String AV56Pgmname ;
		private String AV44CacheName ;
		private String GXt_char1 ;
		private String AV43CacheKey ;
		private String AV39String ;
		private String AV52Text ;
		private DateTime Gx_date ;
		private bool returnInSub ;
		private bool AV47ConOK ;
		private Jalnora.Security.SdtGAMCache AV36GAMCache ;
		private SdtCacheConnectionCli aP2_ConnectionCli ;
		private GXBaseCollection<Jalnora.Security.SdtErrorSDT> aP3_Errors ;
		private GXBaseCollection<Jalnora.Security.SdtConnection> AV45Connections ;
		private GXBaseCollection<Jalnora.Security.SdtConnection> GXt_objcol_SdtConnection2 ;
		private GXBaseCollection<Jalnora.Security.SdtErrorSDT> AV32Errors ;
		private GXBaseCollection<Jalnora.Security.SdtErrorSDT> AV53Errors2 ;
		private Jalnora.Security.SdtConnection AV49Connection ;
		private Jalnora.Security.SdtConnection_Property AV46ConnProp ;
		private SdtCacheConnectionCli AV33ConnectionCli ;
		private Jalnora.Security.SdtErrorSDT AV50Error ;
	}

}
