/*
 * Looks up a role for a repository and a role id through cursor 0, and returns it as a RoleSDT
 * collection together with whatever gamgivenroleidgetchildren adds. Only the first row the cursor
 * yields is used; if it yields none, both the roles and the errors collections come back empty.
 * Errors from the child lookup are merged into the caller's error collection by gamconcaterrors.
 * initialize must run first, since it allocates the one-element column buffers and binds them to
 * the data-store provider that executePrivate reads.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
namespace Jalnora.Security.API.Db2ISeries
{
	public class gamreturndefaultrepositoryroles : GXProcedure
	{
		/// <summary>
		/// Stand-alone use: owns its context and data stores, and IsMain is true so cleanup closes
		/// the connections.
		/// </summary>
		public gamreturndefaultrepositoryroles( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested use on the caller's context, whose connections stay open after cleanup.
		/// </summary>
		public gamreturndefaultrepositoryroles( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( int aP0_RepId ,
							 long aP1_RepDeflRoleId ,
							 out IGxCollection aP2_Roles ,
							 out IGxCollection aP3_Errors )
		{
			this.AV9RepId = aP0_RepId;
			this.AV12RepDeflRoleId = aP1_RepDeflRoleId;
			// Both collections are created fresh on every call, so the output never carries items
			// from an earlier call.
			this.AV11Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "Jalnora.Security.API.Db2ISeries")  ;
			this.AV14Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries")  ;
			initialize();
			executePrivate();
			aP2_Roles=this.AV11Roles;
			aP3_Errors=this.AV14Errors;
		}

		/// <summary>
		/// Same run as execute, but it returns the errors and passes the roles out.
		/// </summary>
		public IGxCollection executeUdp( int aP0_RepId ,
										 long aP1_RepDeflRoleId ,
										 out IGxCollection aP2_Roles )
		{
			this.AV9RepId = aP0_RepId;
			this.AV12RepDeflRoleId = aP1_RepDeflRoleId;
			this.AV11Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "Jalnora.Security.API.Db2ISeries")  ;
			this.AV14Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries")  ;
			initialize();
			executePrivate();
			aP2_Roles=this.AV11Roles;
			aP3_Errors=this.AV14Errors;
			return AV14Errors ;
		}

		/// <summary>
		/// Queues the run on a thread-pool thread with a new instance and context. The call returns
		/// once the item is queued, so the output parameters are not filled from the background
		/// run.
		/// </summary>
		public void executeSubmit( int aP0_RepId ,
								   long aP1_RepDeflRoleId ,
								   out IGxCollection aP2_Roles ,
								   out IGxCollection aP3_Errors )
		{
			gamreturndefaultrepositoryroles objgamreturndefaultrepositoryroles;
			objgamreturndefaultrepositoryroles = new gamreturndefaultrepositoryroles();
			objgamreturndefaultrepositoryroles.AV9RepId = aP0_RepId;
			objgamreturndefaultrepositoryroles.AV12RepDeflRoleId = aP1_RepDeflRoleId;
			objgamreturndefaultrepositoryroles.AV11Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "Jalnora.Security.API.Db2ISeries")  ;
			objgamreturndefaultrepositoryroles.AV14Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries")  ;
			objgamreturndefaultrepositoryroles.context.SetSubmitInitialConfig(context);
			objgamreturndefaultrepositoryroles.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamreturndefaultrepositoryroles);
			aP2_Roles=this.AV11Roles;
			aP3_Errors=this.AV14Errors;
		}

		/// <summary>
		/// Writes any exception from the background run to the event log, then rethrows it.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamreturndefaultrepositoryroles)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e ;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P002E2 */
			pr_default.execute(0, new Object[] {AV9RepId, AV12RepDeflRoleId});
			// Status 101 ends the loop when no row is available, and the break at the bottom means
			// at most one row is processed.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Each fetch fills the one-element buffers, so index 0 is the current row. The
				// n-prefixed values are the flags fetched beside RoleExtId, RoleName, RoleSecPolId
				// and the audit columns.
				A2RoleId = P002E2_A2RoleId[0];
				A1RepId = P002E2_A1RepId[0];
				A13RoleGUID = P002E2_A13RoleGUID[0];
				A3RoleExtId = P002E2_A3RoleExtId[0];
				n3RoleExtId = P002E2_n3RoleExtId[0];
				A15RoleName = P002E2_A15RoleName[0];
				n15RoleName = P002E2_n15RoleName[0];
				A4RoleSecPolId = P002E2_A4RoleSecPolId[0];
				n4RoleSecPolId = P002E2_n4RoleSecPolId[0];
				A979RoleCreDate = P002E2_A979RoleCreDate[0];
				n979RoleCreDate = P002E2_n979RoleCreDate[0];
				A980RoleCreUser = P002E2_A980RoleCreUser[0];
				n980RoleCreUser = P002E2_n980RoleCreUser[0];
				A981RoleUpdDate = P002E2_A981RoleUpdDate[0];
				n981RoleUpdDate = P002E2_n981RoleUpdDate[0];
				A982RoleUpdUser = P002E2_A982RoleUpdUser[0];
				n982RoleUpdUser = P002E2_n982RoleUpdUser[0];
				// The column values are copied into a new RoleSDT, which is added before the child
				// lookup so the parent is already in the collection when that lookup receives it.
				AV10Role = new SdtRoleSDT(context);
				AV10Role.gxTpr_Id = A2RoleId;
				AV10Role.gxTpr_Guid = A13RoleGUID;
				AV10Role.gxTpr_Externalid = A3RoleExtId;
				AV10Role.gxTpr_Name = A15RoleName;
				AV10Role.gxTpr_Securitypolicyid = A4RoleSecPolId;
				AV10Role.gxTpr_Datecreated = A979RoleCreDate;
				AV10Role.gxTpr_Usercreated = A980RoleCreUser;
				AV10Role.gxTpr_Dateupdated = A981RoleUpdDate;
				AV10Role.gxTpr_Userupdated = A982RoleUpdUser;
				AV11Roles.Add(AV10Role, 0);
				// The roles collection goes by ref so the child lookup can extend it; that
				// lookup's errors land in AV15Errors2 and are then merged into AV14Errors.
				new gamgivenroleidgetchildren(context ).execute(  AV9RepId,  A2RoleId, ref  AV11Roles, ref  AV15Errors2) ;
				new gamconcaterrors(context ).execute( ref  AV14Errors,  AV15Errors2) ;
				/* Exiting from a For First loop. */
				if (true) break;
			}
			// The cursor is closed before cleanup whether or not a row was read.
			pr_default.close(0);
			cleanup();
		}

		/// <summary>
		/// Closes connections only for an owned context, then exits.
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
			scmdbuf = "";
			// Each buffer holds a single row, and the buffers must follow the same column order as
			// the provider binding below.
			P002E2_A2RoleId = new long[1] ;
			P002E2_A1RepId = new int[1] ;
			P002E2_A13RoleGUID = new string[] {""} ;
			P002E2_A3RoleExtId = new string[] {""} ;
			P002E2_n3RoleExtId = new bool[] {false} ;
			P002E2_A15RoleName = new string[] {""} ;
			P002E2_n15RoleName = new bool[] {false} ;
			P002E2_A4RoleSecPolId = new int[1] ;
			P002E2_n4RoleSecPolId = new bool[] {false} ;
			P002E2_A979RoleCreDate = new DateTime[] {DateTime.MinValue} ;
			P002E2_n979RoleCreDate = new bool[] {false} ;
			P002E2_A980RoleCreUser = new string[] {""} ;
			P002E2_n980RoleCreUser = new bool[] {false} ;
			P002E2_A981RoleUpdDate = new DateTime[] {DateTime.MinValue} ;
			P002E2_n981RoleUpdDate = new bool[] {false} ;
			P002E2_A982RoleUpdUser = new string[] {""} ;
			P002E2_n982RoleUpdUser = new bool[] {false} ;
			A13RoleGUID = "";
			A3RoleExtId = "";
			A15RoleName = "";
			A979RoleCreDate = (DateTime)(DateTime.MinValue);
			A980RoleCreUser = "";
			A981RoleUpdDate = (DateTime)(DateTime.MinValue);
			A982RoleUpdUser = "";
			AV10Role = new SdtRoleSDT(context);
			AV15Errors2 = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries")  ;
			// Binds cursor 0's output columns, in order, to the buffer arrays above; reordering
			// either list would put values into the wrong fields.
			pr_default = new DataStoreProvider(context, new gamreturndefaultrepositoryroles__default(),
				new Object[][] {
					new Object[] {
					P002E2_A2RoleId, P002E2_A1RepId, P002E2_A13RoleGUID, P002E2_A3RoleExtId, P002E2_n3RoleExtId, P002E2_A15RoleName, P002E2_n15RoleName, P002E2_A4RoleSecPolId, P002E2_n4RoleSecPolId, P002E2_A979RoleCreDate,
					P002E2_n979RoleCreDate, P002E2_A980RoleCreUser, P002E2_n980RoleCreUser, P002E2_A981RoleUpdDate, P002E2_n981RoleUpdDate, P002E2_A982RoleUpdUser, P002E2_n982RoleUpdUser
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private int AV9RepId ;
		private int A1RepId ;
		private int A4RoleSecPolId ;
		/// <summary>
		/// Passed unchanged as the second cursor parameter.
		/// </summary>
		private long AV12RepDeflRoleId ;
		private long A2RoleId ;
		private string scmdbuf ;
		private string A13RoleGUID ;
		private string A15RoleName ;
		private DateTime A979RoleCreDate ;
		private DateTime A981RoleUpdDate ;
		private bool n3RoleExtId ;
		private bool n15RoleName ;
		private bool n4RoleSecPolId ;
		private bool n979RoleCreDate ;
		private bool n980RoleCreUser ;
		private bool n981RoleUpdDate ;
		private bool n982RoleUpdUser ;
		private string A3RoleExtId ;
		private string A980RoleCreUser ;
		private string A982RoleUpdUser ;
		private GeneXus.Data.IGxDataStore dsGAM ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
		private long[] P002E2_A2RoleId ;
		private int[] P002E2_A1RepId ;
		private string[] P002E2_A13RoleGUID ;
		private string[] P002E2_A3RoleExtId ;
		private bool[] P002E2_n3RoleExtId ;
		private string[] P002E2_A15RoleName ;
		private bool[] P002E2_n15RoleName ;
		private int[] P002E2_A4RoleSecPolId ;
		private bool[] P002E2_n4RoleSecPolId ;
		private DateTime[] P002E2_A979RoleCreDate ;
		private bool[] P002E2_n979RoleCreDate ;
		private string[] P002E2_A980RoleCreUser ;
		private bool[] P002E2_n980RoleCreUser ;
		private DateTime[] P002E2_A981RoleUpdDate ;
		private bool[] P002E2_n981RoleUpdDate ;
		private string[] P002E2_A982RoleUpdUser ;
		private bool[] P002E2_n982RoleUpdUser ;
		private IGxCollection aP2_Roles ;
		private IGxCollection aP3_Errors ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV14Errors ;
		/// <summary>
		/// Scratch collection for the child lookup's errors, created once in initialize.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV15Errors2 ;
		[ObjectCollection(ItemType=typeof( SdtRoleSDT ))]
		private IGxCollection AV11Roles ;
		private SdtRoleSDT AV10Role ;
	}

}
