/*
 * Defines a data-store helper and three procedures for the Jalnora security API.
 * gamlogintmpapichild__default describes an insert, a lookup and a delete on gam.LoginTmp, keyed
 * by token state, and binds or reads columns by cursor index. usermemrolebc branches on an API
 * mode string to save, load, delete or clone a user membership role business component, then
 * reports success and messages. gamgetfileconnectiongam loads connection.gam as XML into a
 * connection collection and passes each entry to a decrypt procedure, while gamsetconnectioncli
 * stores a client connection as JSON in the web session. Each procedure runs in the same order:
 * construct, execute (copy inputs in, initialize, executePrivate, copy outputs back), and
 * executePrivate ends by calling cleanup.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Threading;
using System.Xml;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.XML;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API {
	/// <summary>
	/// Cursor indices 0, 1 and 2 are the positions in def and in the array from getCursors, and the
	/// switches in setParameters and getResults use the same indices, so the three must be kept in
	/// step when a statement is added or reordered.
	/// </summary>
	public class gamlogintmpapichild__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			// The definitions must exist before def is indexed below, so this call comes before
			// the array is built.
			cursorDefinitions( );
			return new Cursor[] {
			 new UpdateCursor(def[0])
			,new ForEachCursor(def[1])
			,new UpdateCursor(def[2])
			};
		}

		/// <summary>
		/// Static, so it is built on the first getCursors call and then reused by every instance of
		/// this helper.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP00KJ2;
				 // Each descriptor gives name, SQL type, length and decimals; their order must
				 // match the positional SetParameter calls in setParameters case 0.
				 prmP00KJ2 = new Object[] {
				new Object[] {"@LoginTmpTokenState",SqlDbType.NChar,60,0} ,
				new Object[] {"@LoginTmpDateTime",SqlDbType.DateTime,10,5} ,
				new Object[] {"@LoginTmpData",SqlDbType.NVarChar,4000,0}
				} ;
				 Object[] prmP00KJ3;
				 // The lookup and the delete each take only the token state, as an NChar of 60.
				 prmP00KJ3 = new Object[] {
				new Object[] {"@AV24ChildState",SqlDbType.NChar,60,0}
				} ;
				 Object[] prmP00KJ4;
				 prmP00KJ4 = new Object[] {
				new Object[] {"@AV24ChildState",SqlDbType.NChar,60,0}
				} ;
				// P00KJ3 reads with NOLOCK, so it takes no shared locks, and it returns the token
				// state and data of the matching row ordered by state; P00KJ4 removes rows with
				// that state.
				def= new CursorDef[] {
					new CursorDef("P00KJ2", "INSERT INTO gam.[LoginTmp]([LoginTmpTokenState], [LoginTmpDateTime], [LoginTmpData]) VALUES(@LoginTmpTokenState, @LoginTmpDateTime, @LoginTmpData)", GxErrorMask.GX_NOMASK,prmP00KJ2)
					,new CursorDef("P00KJ3", "SELECT [LoginTmpTokenState], [LoginTmpData] FROM gam.[LoginTmp] WITH (NOLOCK) WHERE [LoginTmpTokenState] = @AV24ChildState ORDER BY [LoginTmpTokenState] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00KJ3,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00KJ4", "DELETE FROM gam.[LoginTmp]  WHERE [LoginTmpTokenState] = @AV24ChildState", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00KJ4)
				};
			}
		}

		/// <summary>
		/// Only cursor 1 returns rows, so only it needs a case; buf[0] and buf[1] are one-element
		/// string arrays that receive the columns of the current row.
		/// </summary>
		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
					case 1 :
						((string[]) buf[0])[0] = rslt.getString(1, 60);
						((string[]) buf[1])[0] = rslt.getVarchar(2);
						return;
			}
		}

		/// <summary>
		/// Binds values by position: cursor 0 takes state, date-time and data, while cursors 1 and
		/// 2 take only the state.
		/// </summary>
		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameterDatetime(2, (DateTime)parms[1]);
						stmt.SetParameter(3, (string)parms[2]);
						return;
					case 1 :
						stmt.SetParameter(1, (string)parms[0]);
						return;
					case 2 :
						stmt.SetParameter(1, (string)parms[0]);
						return;
			}
		}

		public string getDataStoreName( )
		{
			// Ties these cursors to the data store named GAM.
			return "GAM";
		}

	}

	/// <summary>
	/// Runs one create, read, update, delete or clone action on a user membership role, chosen by
	/// the API mode text.
	/// </summary>
	public class usermemrolebc : GXProcedure
	{
		/// <summary>
		/// Standalone use: creates its own context and loads the data stores, and IsMain makes
		/// cleanup close the connections.
		/// </summary>
		public usermemrolebc( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context; with IsMain false, cleanup leaves the caller's connections
		/// open.
		/// </summary>
		public usermemrolebc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The component, mode and messages go in by reference and are written back after the run,
		/// so the caller sees the loaded or cloned component and the component's message list.
		/// </summary>
		public void execute( ref SdtUserMemRole aP0_UserMemRoleBC ,
                           ref string aP1_APIMode ,
                           ref GXBaseCollection<SdtMessages_Message> aP2_Messages ,
                           out bool aP3_Return )
		{
			this.AV12UserMemRoleBC = aP0_UserMemRoleBC;
			this.AV9APIMode = aP1_APIMode;
			this.AV11Messages = aP2_Messages;
			this.AV8Return = false ;
			initialize();
			executePrivate();
			aP0_UserMemRoleBC=this.AV12UserMemRoleBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		/// <summary>
		/// Same path as execute, with the success flag also returned as the method result.
		/// </summary>
		public bool executeUdp( ref SdtUserMemRole aP0_UserMemRoleBC ,
                              ref string aP1_APIMode ,
                              ref GXBaseCollection<SdtMessages_Message> aP2_Messages )
		{
			this.AV12UserMemRoleBC = aP0_UserMemRoleBC;
			this.AV9APIMode = aP1_APIMode;
			this.AV11Messages = aP2_Messages;
			this.AV8Return = false ;
			initialize();
			executePrivate();
			aP0_UserMemRoleBC=this.AV12UserMemRoleBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
			return AV8Return ;
		}

		/// <summary>
		/// Runs the action on a new instance queued to the thread pool; that instance's context is
		/// configured from this one before initialize runs.
		/// </summary>
		public void executeSubmit( ref SdtUserMemRole aP0_UserMemRoleBC ,
                                 ref string aP1_APIMode ,
                                 ref GXBaseCollection<SdtMessages_Message> aP2_Messages ,
                                 out bool aP3_Return )
		{
			usermemrolebc objusermemrolebc;
			objusermemrolebc = new usermemrolebc();
			objusermemrolebc.AV12UserMemRoleBC = aP0_UserMemRoleBC;
			objusermemrolebc.AV9APIMode = aP1_APIMode;
			objusermemrolebc.AV11Messages = aP2_Messages;
			objusermemrolebc.AV8Return = false ;
			objusermemrolebc.context.SetSubmitInitialConfig(context);
			objusermemrolebc.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objusermemrolebc);
			aP0_UserMemRoleBC=this.AV12UserMemRoleBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		/// <summary>
		/// Logs any exception from the queued run to the event log and then rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((usermemrolebc)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", e);
				throw e;
			}
		}

		/// <summary>
		/// Insert and Update take the same path and call Save on the component as given, and the
		/// result is the component's Success value after the call.
		/// </summary>
		private void executePrivate( )
		{
			if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 )
			{
				AV12UserMemRoleBC.Save();
				AV8Return = AV12UserMemRoleBC.Success() ;
				AV11Messages = AV12UserMemRoleBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
			{
				AV12UserMemRoleBC.Save();
				AV8Return = AV12UserMemRoleBC.Success() ;
				AV11Messages = AV12UserMemRoleBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
			{
				// Delete loads the row by user GUID, repository id and role id first, and calls
				// Delete only if the load succeeded, so a failed load is reported through Success
				// and messages.
				AV12UserMemRoleBC.Load(AV12UserMemRoleBC.gxTpr_Userguid, AV12UserMemRoleBC.gxTpr_Repid, AV12UserMemRoleBC.gxTpr_Usermemroleroleid);
				if ( AV12UserMemRoleBC.Success() )
				{
					AV12UserMemRoleBC.Delete();
				}
				AV8Return = AV12UserMemRoleBC.Success() ;
				AV11Messages = AV12UserMemRoleBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
			{
				// Display loads into the same object, which is returned to the caller through the
				// ref parameter.
				AV12UserMemRoleBC.Load(AV12UserMemRoleBC.gxTpr_Userguid, AV12UserMemRoleBC.gxTpr_Repid, AV12UserMemRoleBC.gxTpr_Usermemroleroleid);
				AV8Return = AV12UserMemRoleBC.Success() ;
				AV11Messages = AV12UserMemRoleBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
			{
				// Clone fetches the stored record by the three key fields through the loader, sets
				// the role id of the copy to 0 and saves it; for example key (user, repo, 7) is
				// loaded, its role id becomes 0, and Save runs on that copy.
				GXt_SdtUserMemRole1 = AV12UserMemRoleBC;
				new Jalnora.Security.API.usermemroleloader(context ).execute(  AV12UserMemRoleBC.gxTpr_Userguid,  AV12UserMemRoleBC.gxTpr_Repid,  AV12UserMemRoleBC.gxTpr_Usermemroleroleid, out  GXt_SdtUserMemRole1) ;
				AV12UserMemRoleBC = GXt_SdtUserMemRole1;
				AV12UserMemRoleBC.gxTpr_Usermemroleroleid = 0;
				AV12UserMemRoleBC.Save();
				AV8Return = AV12UserMemRoleBC.Success() ;
				AV11Messages = AV12UserMemRoleBC.GetMessages();
			}
			else
			{
				// Any other mode, for example "Patch", returns false and adds one message of type
				// 1 with the text "Action not supported." to the caller's collection, so that
				// collection must not be null.
				AV8Return = false ;
				AV10Message = new GeneXus.Utils.SdtMessages_Message(context);
				AV10Message.gxTpr_Type = 1;
				AV10Message.gxTpr_Description = context.GetMessage( "Action not supported.", "");
				AV11Messages.Add(AV10Message, 0);
			}
			// Reached after every branch, so connections and the application exit are handled in
			// one place.
			cleanup();
		}

		public override void cleanup( )
		{
			// When the instance owns its context it closes that context's connections, then it
			// always exits.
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
			// Resets the work variables and clears Gx_err before each run.
			GXt_SdtUserMemRole1 = new Jalnora.Security.API.SdtUserMemRole(context);
			AV10Message = new GeneXus.Utils.SdtMessages_Message(context);
			context.Gx_err = 0;
		}

		private string AV9APIMode ;
		private string aP1_APIMode ;
		private bool AV8Return ;
		private bool aP3_Return ;
		private GXBaseCollection<SdtMessages_Message> AV11Messages ;
		private GXBaseCollection<SdtMessages_Message> aP2_Messages ;
		private GeneXus.Utils.SdtMessages_Message AV10Message ;
		private SdtUserMemRole AV12UserMemRoleBC ;
		private SdtUserMemRole aP0_UserMemRoleBC ;
		private SdtUserMemRole GXt_SdtUserMemRole1 ;
	}

	/// <summary>
	/// Helper for the GAM data store with no statements: its cursor array is empty and both
	/// callbacks do nothing.
	/// </summary>
	public class gamreturnidentificator__gam : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions( );
			return new Cursor[] {
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def= new CursorDef[] {
				};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
		}

		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
		}

		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

	/// <summary>
	/// Reads the saved connection list from connection.gam and passes each connection to the
	/// decrypt procedure.
	/// </summary>
	public class gamgetfileconnectiongam : GXProcedure
	{
		public gamgetfileconnectiongam( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamgetfileconnectiongam( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// A new collection is created for every call, so results from earlier calls are not mixed
		/// in.
		/// </summary>
		public void execute( out GXBaseCollection<SdtConnection> aP0_Connections )
		{
			this.AV8Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "") ;
			initialize();
			executePrivate();
			aP0_Connections=this.AV8Connections;
		}

		public GXBaseCollection<SdtConnection> executeUdp( )
		{
			this.AV8Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "") ;
			initialize();
			executePrivate();
			aP0_Connections=this.AV8Connections;
			return AV8Connections ;
		}

		public void executeSubmit( out GXBaseCollection<SdtConnection> aP0_Connections )
		{
			gamgetfileconnectiongam objgamgetfileconnectiongam;
			objgamgetfileconnectiongam = new gamgetfileconnectiongam();
			objgamgetfileconnectiongam.AV8Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "") ;
			objgamgetfileconnectiongam.context.SetSubmitInitialConfig(context);
			objgamgetfileconnectiongam.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamgetfileconnectiongam);
			aP0_Connections=this.AV8Connections;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetfileconnectiongam)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", e);
				throw e;
			}
		}

		/// <summary>
		/// The file name starts empty, so neither separator check matches and the path becomes just
		/// "connection.gam"; for example "" has no "/" and no "\\", and appending gives
		/// "connection.gam".
		/// </summary>
		private void executePrivate( )
		{
			AV9FileName = "";
			AV13WebInfPath = AV12File.Separator+"WEB-INF";
			// Logs the file name before and after it is built, under the program name set in
			// initialize.
			new Jalnora.Security.API.gamgenerategenerallog(context ).execute(  AV18Pgmname,  context.GetMessage( "httpContext.getDefaultPath(): ", "")+AV9FileName) ;
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9FileName)) )
			{
			}
			if ( StringUtil.StringSearch( AV9FileName, "/", 1) > 0 )
			{
				AV9FileName += "/";
			}
			else
			{
				if ( StringUtil.StringSearch( AV9FileName, "\\", 1) > 0 )
				{
					AV9FileName += "\\";
				}
			}
			AV9FileName += "connection.gam";
			new Jalnora.Security.API.gamgenerategenerallog(context ).execute(  AV18Pgmname,  context.GetMessage( "&FileName: ", "")+AV9FileName) ;
			/* Open file Xml */
			AV11XMLReader.Open(AV9FileName);
			AV11XMLReader.Read();
			AV10RawXml = AV11XMLReader.ReadRawXML();
			// The raw XML is parsed into the collection, with ConnectionCollection as the root
			// element name.
			AV8Connections.FromXml(AV10RawXml, null, "ConnectionCollection", "");
			AV11XMLReader.Close();
			// Collection items are indexed from 1, so the loop runs from 1 to Count inclusive;
			// with an empty file list the body never runs.
			AV19GXV1 = 1;
			while ( AV19GXV1 <= AV8Connections.Count )
			{
				AV14Connection = ((Jalnora.Security.API.SdtConnection)AV8Connections.Item(AV19GXV1));
				// Each connection is passed by reference to the decrypt procedure in turn.
				new Jalnora.Security.API.gamrepconnectiondecrypt(context ).execute( ref  AV14Connection) ;
				AV19GXV1 = (int)(AV19GXV1+1);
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
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV9FileName = "";
			AV13WebInfPath = "";
			// The file object and the XML reader are both built from the context's physical path.
			AV12File = new GxFile(context.GetPhysicalPath( ));
			AV18Pgmname = "";
			AV11XMLReader = new GXXMLReader(context.GetPhysicalPath( ));
			AV10RawXml = "";
			AV14Connection = new Jalnora.Security.API.SdtConnection(context);
			// Program name used as the source in the log calls.
			AV18Pgmname = "GAMGetFileConnectionGAM";
			/* GeneXus formulas. */
			AV18Pgmname = "GAMGetFileConnectionGAM";
			context.Gx_err = 0;
		}

		private int AV19GXV1 ;
		private string AV9FileName ;
		private string AV13WebInfPath ;
		private string AV18Pgmname ;
		private string AV10RawXml ;
		private GXBaseCollection<SdtConnection> aP0_Connections ;
		private GxFile AV12File ;
		private GXXMLReader AV11XMLReader ;
		private GXBaseCollection<SdtConnection> AV8Connections ;
		private SdtConnection AV14Connection ;
	}

	/// <summary>
	/// Stores a client connection in the web session under the key GAMConCli, or clears that key
	/// when the name is blank.
	/// </summary>
	public class gamsetconnectioncli : GXProcedure
	{
		public gamsetconnectioncli( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamsetconnectioncli( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The errors collection is always a new empty one, and executePrivate adds nothing to it.
		/// </summary>
		public void execute( SdtCacheConnectionCli aP0_ConnectionCli ,
                           out GXBaseCollection<SdtErrorSDT> aP1_Errors )
		{
			this.AV8ConnectionCli = aP0_ConnectionCli;
			this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP1_Errors=this.AV9Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheConnectionCli aP0_ConnectionCli )
		{
			this.AV8ConnectionCli = aP0_ConnectionCli;
			this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP1_Errors=this.AV9Errors;
			return AV9Errors ;
		}

		public void executeSubmit( SdtCacheConnectionCli aP0_ConnectionCli ,
                                 out GXBaseCollection<SdtErrorSDT> aP1_Errors )
		{
			gamsetconnectioncli objgamsetconnectioncli;
			objgamsetconnectioncli = new gamsetconnectioncli();
			objgamsetconnectioncli.AV8ConnectionCli = aP0_ConnectionCli;
			objgamsetconnectioncli.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objgamsetconnectioncli.context.SetSubmitInitialConfig(context);
			objgamsetconnectioncli.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamsetconnectioncli);
			aP1_Errors=this.AV9Errors;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamsetconnectioncli)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			// RTrim makes a name of only spaces count as empty; for example "   " becomes "", so
			// the session value is set to "".
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8ConnectionCli.gxTpr_Name)) )
			{
				AV10WebSession.Set("GAMConCli", "");
			}
			else
			{
				// Otherwise the whole connection object is stored as JSON text, so later readers
				// of GAMConCli must parse it back.
				AV10WebSession.Set("GAMConCli", AV8ConnectionCli.ToJSonString(false, true));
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
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			// The session comes from the context, so the value is scoped to the current web
			// session.
			AV10WebSession = context.GetSession();
			context.Gx_err = 0;
		}

		private GXBaseCollection<SdtErrorSDT> aP1_Errors ;
		private IGxSession AV10WebSession ;
		private GXBaseCollection<SdtErrorSDT> AV9Errors ;
		private SdtCacheConnectionCli AV8ConnectionCli ;
	}

}
