/*
 * Finds whether a non-deleted GAM user exists for a namespace, an authentication type name and an
 * external id, and returns that user's GUID. executePrivate skips the lookup for a blank id.
 * Otherwise it opens cursor 0 of pr_default, whose SQL and parameter types come from
 * gamexistuserexternalid__default, reads at most one row and closes the cursor. The provider
 * writes each row into the one-element P009Z2_ arrays that initialize creates and binds, so
 * initialize has to run before executePrivate. Results leave through the out parameters of
 * execute, or through the return value of executeUdp.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Management;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Printer;
using GeneXus.Security;
using GeneXus.Security.API;
using GeneXus.Security.Common;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.WebSocket;
using GeneXus.XML;
using GeneXus.XML.Enterprise;
using Microsoft.Types;
using Minio;
using Minio.Exceptions;
using Minio.Helper;
using Newtonsoft.Json;
using Quartz;
using Quartz.Impl;
using System;
using System.Collections.Concurrent;
using System.Data.Common;
using System.EnterpriseServices;
using System.IO.Compression;
using System.Timers;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using System.Xml.XPath;
using GxEncryption;
using GxmlResult = GeneXus.XML.Result;
namespace GeneXus.Security.API
{
	public class gamexistuserexternalid : GXProcedure
	{
		public gamexistuserexternalid( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamexistuserexternalid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Outputs start as "" and false, so a blank id or a lookup with no match returns them
		/// unchanged.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                             string aP1_UserAutTypeName ,
                             string aP2_pUserExtId ,
                             out string aP3_UserGUID ,
                             out bool aP4_Exist )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV16UserAutTypeName = aP1_UserAutTypeName;
			this.AV17pUserExtId = aP2_pUserExtId;
			this.AV13UserGUID = "" ;
			this.AV11Exist = false ;
			initialize();
			executePrivate();
			aP3_UserGUID=this.AV13UserGUID;
			aP4_Exist=this.AV11Exist;
		}

		/// <summary>
		/// Returns the Exist flag directly; the aP4_Exist field serves only as the out target that
		/// execute requires.
		/// </summary>
		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                string aP1_UserAutTypeName ,
                                string aP2_pUserExtId ,
                                out string aP3_UserGUID )
		{
			execute(aP0_CacheRepository, aP1_UserAutTypeName, aP2_pUserExtId, out aP3_UserGUID, out aP4_Exist);
			return AV11Exist ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   string aP1_UserAutTypeName ,
                                   string aP2_pUserExtId ,
                                   out string aP3_UserGUID ,
                                   out bool aP4_Exist )
		{
			gamexistuserexternalid objgamexistuserexternalid;
			objgamexistuserexternalid = new gamexistuserexternalid();
			objgamexistuserexternalid.AV9CacheRepository = aP0_CacheRepository;
			objgamexistuserexternalid.AV16UserAutTypeName = aP1_UserAutTypeName;
			objgamexistuserexternalid.AV17pUserExtId = aP2_pUserExtId;
			objgamexistuserexternalid.AV13UserGUID = "" ;
			objgamexistuserexternalid.AV11Exist = false ;
			objgamexistuserexternalid.context.SetSubmitInitialConfig(context);
			objgamexistuserexternalid.initialize();
			Submit( executePrivateCatch,objgamexistuserexternalid);
			aP3_UserGUID=this.AV13UserGUID;
			aP4_Exist=this.AV11Exist;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamexistuserexternalid)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Reset again here, so the outputs never carry over what an earlier run left in the
			// fields.
			AV11Exist = false;
			AV13UserGUID = "";
			// A null, empty or all-space id skips the query entirely. For example, "   " gives
			// Exist false and an empty GUID.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17pUserExtId)) )
			{
				// Both ends are trimmed before matching, so " abc " is looked up as "abc".
				AV15UserExtId = StringUtil.Trim( AV17pUserExtId);
				/* Using cursor P009Z2 */
				pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Namespace, AV16UserAutTypeName, AV15UserExtId});
				// Parameters go in the order of prmP009Z2: the repository namespace, the
				// authentication type name and the trimmed id. The loop runs only while the cursor
				// status is not 101, the value it treats as no row. The break after the first row
				// keeps this a single read, which matches the query's TOP 1.
				while ( (pr_default.getStatus(0) != 101) )
				{
					// getResults has already copied the current row into element 0 of each buffer;
					// these lines take the values out before the GUID is kept.
					A39UserIsDlt = P009Z2_A39UserIsDlt[0];
					A42UserExtId = P009Z2_A42UserExtId[0];
					n42UserExtId = P009Z2_n42UserExtId[0];
					A358UserAutTypeName = P009Z2_A358UserAutTypeName[0];
					A437UserNameSpace = P009Z2_A437UserNameSpace[0];
					A286UserGUID = P009Z2_A286UserGUID[0];
					// A match sets both outputs. The GUID comes from the UserGUID column, read as
					// a 40-character string.
					AV13UserGUID = A286UserGUID;
					AV11Exist = true;
					/* Exiting from a For First loop. */
					if (true) break;
				}
				// Closed after the loop whether or not a row was found, and before cleanup runs.
				pr_default.close(0);
			}
			cleanup();
		}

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
			AV13UserGUID = "";
			AV15UserExtId = "";
			scmdbuf = "";
			P009Z2_A39UserIsDlt = new bool[] {false} ;
			P009Z2_A42UserExtId = new string[] {""} ;
			P009Z2_n42UserExtId = new bool[] {false} ;
			P009Z2_A358UserAutTypeName = new string[] {""} ;
			P009Z2_A437UserNameSpace = new string[] {""} ;
			P009Z2_A286UserGUID = new string[] {""} ;
			A42UserExtId = "";
			A358UserAutTypeName = "";
			A437UserNameSpace = "";
			A286UserGUID = "";
			// The provider is bound to these same array objects, in the column order that
			// getResults fills them. The arrays must exist before this line and must not be
			// replaced afterwards, or rows would land in arrays the procedure no longer reads.
			pr_default = new DataStoreProvider(context, new gamexistuserexternalid__default(),
				new Object[][] {
					new Object[] {
					P009Z2_A39UserIsDlt, P009Z2_A42UserExtId, P009Z2_n42UserExtId, P009Z2_A358UserAutTypeName, P009Z2_A437UserNameSpace, P009Z2_A286UserGUID
					}
				}
			);
		}

		private bool AV11Exist ;
		private bool A39UserIsDlt ;
		private bool n42UserExtId ;
		private string AV16UserAutTypeName ;
		private string AV13UserGUID ;
		private string AV17pUserExtId ;
		private string AV15UserExtId ;
		private string scmdbuf ;
		private string A42UserExtId ;
		private string A358UserAutTypeName ;
		private string A437UserNameSpace ;
		private string A286UserGUID ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private bool[] P009Z2_A39UserIsDlt ;
		private string[] P009Z2_A42UserExtId ;
		private bool[] P009Z2_n42UserExtId ;
		private string[] P009Z2_A358UserAutTypeName ;
		private string[] P009Z2_A437UserNameSpace ;
		private string[] P009Z2_A286UserGUID ;
		private string aP3_UserGUID ;
		private bool aP4_Exist ;
		private SdtCacheRepository AV9CacheRepository ;
	}

	/// <summary>
	/// Supplies the single query cursor used by gamexistuserexternalid and maps its columns into
	/// the procedure's buffers. getDataStoreName ties this helper to the GAM data store.
	/// </summary>
	public class gamexistuserexternalid__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Static, so the cursor definitions are built once, on the first getCursors call, and then
		/// shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP009Z2;
				// The parameter order must match the values passed to pr_default.execute: the
				// namespace as NChar(60), the authentication type as Char(60) and the external id
				// as NVarChar(100).
				prmP009Z2 = new Object[] {
				new ParDef("@AV9CacheRepository__Namespace",GXType.NChar,60,0) ,
				new ParDef("@AV16UserAutTypeName",GXType.Char,60,0) ,
				new ParDef("@AV15UserExtId",GXType.NVarChar,100,60)
				};
				// Selects the first user whose namespace, authentication type and external id all
				// match. The condition UserIsDlt = 0 keeps deleted users out of the result.
				def= new CursorDef[] {
					new CursorDef("P009Z2", "SELECT TOP 1 [UserIsDlt], [UserExtId], [UserAutTypeName], [UserNameSpace], [UserGUID] FROM gam.[User] WITH (NOLOCK) WHERE ([UserNameSpace] = @AV9CacheRepository__Namespace and [UserAutTypeName] = @AV16UserAutTypeName and [UserExtId] = @AV15UserExtId) AND ([UserIsDlt] = 0) ORDER BY [UserNameSpace], [UserAutTypeName], [UserExtId], [UserIsDlt] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009Z2, 1,GxCacheFrequency.OFF,false,true )
				};
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{

					// Buffer slots follow the column order of the SELECT, and slot 2 holds whether
					// UserExtId came back null. Any change to the SELECT list must be mirrored
					// here and in the arrays bound in initialize.
					case 0 :
					((bool[]) buf[0])[0] = rslt.getBool(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getString(3, 60);
					((string[]) buf[4])[0] = rslt.getString(4, 60);
					((string[]) buf[5])[0] = rslt.getString(5, 40);
					break;
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

		public void setParameters( int cursor ,
                                   IFieldSetter stmt ,
                                   Object[] parms )
		{
			// No per-cursor handling is done here; the base class binds the parameters.
			base.setParameters(cursor, stmt, parms);
		}

	}

}
