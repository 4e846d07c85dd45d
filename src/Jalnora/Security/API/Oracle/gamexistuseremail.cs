/*
 * Looks up whether a non-deleted user with a given email exists for one repository namespace and
 * authentication type, and returns that user's GUID. Each public entry point first stores the
 * inputs in fields. It then calls initialize to build the result buffers and the data store
 * provider, and runs executePrivate. executePrivate runs one parameterised query through
 * gamexistuseremail__default and copies at most one row into the outputs. The helper class
 * supplies the SQL, binds the three parameters by position and writes each fetched column into
 * one-element arrays shared with the procedure.
 */
using System;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API.Oracle
{
	public class gamexistuseremail : GeneXus.Procedure.GXProcedure
	{
		/// <summary>
		/// Standalone use: creates its own context and loads its data stores, and marks the
		/// instance as main so that cleanup closes the connections it opened.
		/// </summary>
		public gamexistuseremail( )
		{
			context = new GeneXus.Application.GxContext( );
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested use: shares the caller's context and leaves IsMain false, so cleanup does not
		/// close the caller's connections.
		/// </summary>
		public gamexistuseremail( GeneXus.Application.IGxContext context )
		{
			this.context = context;
			IsMain = false ;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Outputs start as an empty GUID and false, so a blank email or no matching row returns
		/// those values unchanged.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
		                     string aP1_AuthenticationTypeName ,
		                     string aP2_UserEMail ,
		                     out string aP3_UserGUID ,
		                     out bool aP4_Exist )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV18AuthenticationTypeName = aP1_AuthenticationTypeName;
			this.AV11UserEMail = aP2_UserEMail;
			this.AV16UserGUID = "" ;
			this.AV15Exist = false ;
			initialize();
			executePrivate();
			aP3_UserGUID=this.AV16UserGUID;
			aP4_Exist=this.AV15Exist;
		}

		/// <summary>
		/// Same run as execute, but returns the existence flag directly; the GUID still comes back
		/// through the out parameter.
		/// </summary>
		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
		                        string aP1_AuthenticationTypeName ,
		                        string aP2_UserEMail ,
		                        out string aP3_UserGUID )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV18AuthenticationTypeName = aP1_AuthenticationTypeName;
			this.AV11UserEMail = aP2_UserEMail;
			this.AV16UserGUID = "" ;
			this.AV15Exist = false ;
			initialize();
			executePrivate();
			aP3_UserGUID=this.AV16UserGUID;
			aP4_Exist=this.AV15Exist;
			return AV15Exist ;
		}

		/// <summary>
		/// Runs the lookup on a thread pool thread with a separate instance that has its own
		/// context, seeded from this context's submit configuration. initialize is called on that
		/// instance before queuing because executePrivate needs its provider and buffers.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
		                           string aP1_AuthenticationTypeName ,
		                           string aP2_UserEMail ,
		                           out string aP3_UserGUID ,
		                           out bool aP4_Exist )
		{
			gamexistuseremail objgamexistuseremail;
			objgamexistuseremail = new gamexistuseremail();
			objgamexistuseremail.AV9CacheRepository = aP0_CacheRepository;
			objgamexistuseremail.AV18AuthenticationTypeName = aP1_AuthenticationTypeName;
			objgamexistuseremail.AV11UserEMail = aP2_UserEMail;
			objgamexistuseremail.AV16UserGUID = "" ;
			objgamexistuseremail.AV15Exist = false ;
			objgamexistuseremail.context.SetSubmitInitialConfig(context);
			objgamexistuseremail.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(executePrivateCatch), objgamexistuseremail);aP3_UserGUID=this.AV16UserGUID;
			aP4_Exist=this.AV15Exist;
		}

		/// <summary>
		/// Thread pool callback: logs any exception from the queued run to the event log, then
		/// rethrows it.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamexistuseremail)stateInfo).executePrivate();
			}
			catch ( Exception e)
			{
				GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			AV15Exist = false;
			AV16UserGUID = "";
			// The email is lowercased and trimmed before the query, so an input of "  AbC  " is
			// searched as "abc". Stored emails must already be in that form to match, since the
			// SQL compares them with plain equality.
			AV19fUserEMail = StringUtil.Trim( StringUtil.Lower( AV11UserEMail));
			// The blank check is on the raw input, so an empty or all-space email skips the query
			// and leaves Exist false.
			if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV11UserEMail)) ) )
			{
				/* Using cursor P003X2 */
				pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Namespace, AV18AuthenticationTypeName, AV19fUserEMail});
				// The loop is entered only while cursor 0's status is not 101, and the break means
				// at most one row is read. With no matching row the outputs keep their defaults.
				while ( (pr_default.getStatus(0) != 101) )
				{
					// These values come from the buffers that the helper's getResults fills at
					// index 0.
					A39UserIsDlt = P003X2_A39UserIsDlt[0];
					A41UserEMail = P003X2_A41UserEMail[0];
					A358UserAutTypeName = P003X2_A358UserAutTypeName[0];
					A437UserNameSpace = P003X2_A437UserNameSpace[0];
					A286UserGUID = P003X2_A286UserGUID[0];
					AV16UserGUID = A286UserGUID;
					AV15Exist = true;
					break;
				}
				// Closes cursor 0 whether or not a row was found.
				pr_default.close(0);
			}
			// Runs on every path, including the blank-email path that skips the query.
			this.cleanup();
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
		/// Recreates the one-element result arrays and hands them to a new provider in the same
		/// order that getResults writes buf[0] to buf[4]. Changing either order would put columns
		/// into the wrong fields.
		/// </summary>
		public override void initialize( )
		{
			AV19fUserEMail = "";
			scmdbuf = "";
			P003X2_A39UserIsDlt = new bool[] {false} ;
			P003X2_A41UserEMail = new string[] {""} ;
			P003X2_A358UserAutTypeName = new string[] {""} ;
			P003X2_A437UserNameSpace = new string[] {""} ;
			P003X2_A286UserGUID = new string[] {""} ;
			A41UserEMail = "";
			A358UserAutTypeName = "";
			A437UserNameSpace = "";
			A286UserGUID = "";
			pr_default = new DataStoreProvider(context, new gamexistuseremail__default(),
				new Object[][] {
					new Object[] {
					P003X2_A39UserIsDlt, P003X2_A41UserEMail, P003X2_A358UserAutTypeName, P003X2_A437UserNameSpace, P003X2_A286UserGUID
					}
				}
			);
			context.Gx_err = 0;
		}

		private bool A39UserIsDlt ;
		private string scmdbuf ;
		private string AV18AuthenticationTypeName ;
		private string AV16UserGUID ;
		private string A358UserAutTypeName ;
		private string A437UserNameSpace ;
		private string A286UserGUID ;
		private bool AV15Exist ;
		private string AV11UserEMail ;
		private string AV19fUserEMail ;
		private string A41UserEMail ;
		private GeneXus.Data.IGxDataStore dsGAM ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
		private bool[] P003X2_A39UserIsDlt ;
		private string[] P003X2_A41UserEMail ;
		private string[] P003X2_A358UserAutTypeName ;
		private string[] P003X2_A437UserNameSpace ;
		private string[] P003X2_A286UserGUID ;
		private string aP3_UserGUID ;
		private bool aP4_Exist ;
		private SdtCacheRepository AV9CacheRepository ;
	}

	/// <summary>
	/// Data store helper for the lookup: holds the single cursor's SQL and parameter layout, and
	/// maps the parameter and result arrays to the database.
	/// </summary>
	public class gamexistuseremail__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new GeneXus.Data.NTier.ICursor[] {
			new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Static, so the cursor definition is built once on the first getCursors call and then
		/// shared by every instance.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				Object[] prmP003X2;
				 prmP003X2 = new Object[] {
				new Object[] {"AV9CacheRepository__Namespace",GeneXus.Data.GXType.NChar,60,0} ,
				new Object[] {"AV18AuthenticationTypeName",GeneXus.Data.GXType.NChar,60,0} ,
				new Object[] {"AV19fUserEMail",GeneXus.Data.GXType.VarChar,100,0}
				} ;
				// The query filters on namespace, authentication type and email, and excludes rows
				// with UserIsDlt set. The outer rownum <= 1 limits the result to one row.
				// Placeholders bind by position in prmP003X2 order: namespace and type as NChar of
				// length 60, email as VarChar of length 100.
				def= new GeneXus.Data.NTier.ADO.CursorDef[] {
					new GeneXus.Data.NTier.ADO.CursorDef("P003X2", "SELECT * FROM (SELECT UserIsDlt, UserEMail, UserAutTypeName, UserNameSpace, UserGUID FROM \"User\" WHERE (UserNameSpace = :AV9CacheRepository__Namespace and UserAutTypeName = :AV18AuthenticationTypeName and UserEMail = :AV19fUserEMail) AND (UserIsDlt = 0) ORDER BY UserNameSpace, UserAutTypeName, UserEMail, UserIsDlt) WHERE rownum <= 1 ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003X2,1,0,false,true)
				};
			 }
		}

		/// <summary>
		/// For cursor 0, copies columns 1 to 5 into element 0 of each buffer: the deleted flag, the
		/// email, the two length-60 fields and the GUID read as a length-40 string.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
					((bool[]) buf[0])[0] = rslt.getBool(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getString(3, 60);
					((string[]) buf[3])[0] = rslt.getString(4, 60);
					((string[]) buf[4])[0] = rslt.getString(5, 40);
					return;
			}
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
					// Parameter positions follow the object array built in executePrivate:
					// namespace, authentication type name, then the normalized email.
					stmt.SetParameterChar(1, (string)parms[0]);
					stmt.SetParameterChar(2, (string)parms[1]);
					stmt.SetParameterVChar(3, (string)parms[2]);
					return;
			}
		}

		/// <summary>
		/// Names GAM as the data store this helper's cursor belongs to.
		/// </summary>
		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
