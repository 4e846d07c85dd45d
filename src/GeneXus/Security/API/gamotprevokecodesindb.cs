/*
 * Revokes pending one-time-password sessions for a single user. One UPDATE finds Session rows that
 * match the repository, application, authentication type name and user GUID and have status 'T'.
 * It marks them as ended by another login, sets their status to 'R', stamps the current time as
 * the end date and clears SesOTP. execute runs the update synchronously, while executeSubmit runs
 * it on a new instance through Submit; neither returns a result or an error list.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
using System.Data.SqlClient;
namespace GeneXus.Security.API
{
	public class gamotprevokecodesindb : GXProcedure
	{
		IGxDataStore dsGAM;
		IGxDataStore dsDefault;

		/// <summary>
		/// Builds its own context with IsMain true, so cleanup closes the connections afterwards.
		/// </summary>
		public gamotprevokecodesindb( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			this.context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context and leaves its connections open.
		/// </summary>
		public gamotprevokecodesindb(IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 string aP1_AuthenticationTypeName ,
							 SdtApplicationSDT aP2_Application ,
							 SdtUserSDT aP3_User )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV9AuthenticationTypeName = aP1_AuthenticationTypeName;
			this.AV8Application = aP2_Application;
			this.AV12User = aP3_User;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Copies the inputs into a new instance that gets the submit configuration from this
		/// context, then runs it through Submit.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   string aP1_AuthenticationTypeName ,
								   SdtApplicationSDT aP2_Application ,
								   SdtUserSDT aP3_User )
		{
			gamotprevokecodesindb objgamotprevokecodesindb;
			objgamotprevokecodesindb = new gamotprevokecodesindb();
			objgamotprevokecodesindb.AV10CacheRepository = aP0_CacheRepository;
			objgamotprevokecodesindb.AV9AuthenticationTypeName = aP1_AuthenticationTypeName;
			objgamotprevokecodesindb.AV8Application = aP2_Application;
			objgamotprevokecodesindb.AV12User = aP3_User;
			objgamotprevokecodesindb.context.SetSubmitInitialConfig(context);
			objgamotprevokecodesindb.initialize();
			Submit( executePrivateCatch,objgamotprevokecodesindb);
		}

		/// <summary>
		/// Logs the exception and rethrows it so the failure is not hidden.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamotprevokecodesindb)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// One timestamp is taken and used as the end date for every row the update touches.
			AV11Now = DateTimeUtil.Now( context);
			n1139SesEndedByOtherLogin = false;
			n1150SesOTP = false;
			/* Using cursor P00PB2 */
			pr_default.execute(0, new Object[] {AV11Now, AV10CacheRepository.gxTpr_Id, AV8Application.gxTpr_Id, AV9AuthenticationTypeName, AV12User.gxTpr_Guid});
			pr_default.close(0);
			// Marks Session as changed so cached session queries are not reused.
			pr_default.SmartCacheProvider.SetUpdated("Session") ;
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
			AV11Now = (DateTime)(DateTime.MinValue);
			A94SesEndDate = (DateTime)(DateTime.MinValue);
			pr_default = new DataStoreProvider(context, new gamotprevokecodesindb__default(),
				new Object[][]{
					new Object[]{
					}
				}
			);
		}

		private string AV9AuthenticationTypeName ;
		private DateTime AV11Now ;
		private DateTime A94SesEndDate ;
		private bool n1139SesEndedByOtherLogin ;
		private bool n1150SesOTP ;
		private IDataStoreProvider pr_default ;
		private SdtApplicationSDT AV8Application ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtUserSDT AV12User ;
	}

	public class gamotprevokecodesindb__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[1 ] { new UpdateCursor(def[0])};
		}

		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP00PB2;
				 prmP00PB2 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@AV10CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("@AV8Application__Id",GXType.Decimal,12,0) ,
				new ParDef("@AV9AuthenticationTypeName",GXType.NChar,60,0) ,
				new ParDef("@AV12User__Guid",GXType.Char,40,0)
				};
				// Only rows still in status 'T' are changed, so running it again changes nothing,
				// and finding no matching rows is not treated as an error.
				def= new CursorDef[] {
					new CursorDef("P00PB2", "UPDATE gam.[Session] SET [SesEndedByOtherLogin]=CONVERT(BIT, 1), [SesSts]='R', [SesEndDate]=@SesEndDate, [SesOTP]=''  WHERE [RepId] = @AV10CacheRepository__Id and [SesAppId] = @AV8Application__Id and [SesAutTypeName] = @AV9AuthenticationTypeName and [UserGUID] = @AV12User__Guid and [SesSts] = 'T'", GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, prmP00PB2)
				};
			}
		}

		/// <summary>
		/// Empty because the only cursor is an update that returns no rows.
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
