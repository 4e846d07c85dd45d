/*
 * Returns a repository's default role together with the roles below it. executePrivate opens
 * cursor P002E2 with the repository id and the role id and turns the first row into a SdtRoleSDT.
 * It then passes that role id to gamgivenroleidgetchildren, which works on the same Roles
 * collection, and merges that call's errors into the Errors output through gamconcaterrors.
 * Callers run it in place with execute or executeUdp, or through executeSubmit, which prepares a
 * fresh instance for Submit. initialize must run before executePrivate, because it allocates the
 * fetch buffers and the provider the cursor writes into.
 */
using System;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
	public class gamreturndefaultrepositoryroles : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context and loads the data stores. IsMain is true, so
		/// cleanup closes the connections at the end.
		/// </summary>
		public gamreturndefaultrepositoryroles( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			dsGAM = this.context.GetDataStore("GAM");
			dsDefault = this.context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: shares the caller's context. IsMain is false, so cleanup leaves the
		/// connections open for the caller.
		/// </summary>
		public gamreturndefaultrepositoryroles( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// The outputs are filled only after executePrivate returns. initialize gives the role and
		/// error fields new collections on each call, so nothing carries over from an earlier run
		/// of the same instance.
		/// </summary>
		public void execute( int aP0_RepId ,
                           long aP1_RepDeflRoleId ,
                           out GXBaseCollection<SdtRoleSDT> aP2_Roles ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV9RepId = aP0_RepId;
			this.AV12RepDeflRoleId = aP1_RepDeflRoleId;
			this.AV11Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			executePrivate();
			aP2_Roles=this.AV11Roles;
			aP3_Errors=this.AV14Errors;
		}

		/// <summary>
		/// Does the same work as execute, but returns the error collection and writes the errors
		/// out-value into the aP3_Errors field.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( int aP0_RepId ,
                                                         long aP1_RepDeflRoleId ,
                                                         out GXBaseCollection<SdtRoleSDT> aP2_Roles )
		{
			execute(aP0_RepId, aP1_RepDeflRoleId, out aP2_Roles, out aP3_Errors);
			return AV14Errors ;
		}

		/// <summary>
		/// Copies the inputs into a new instance and sets up its context from the caller's with
		/// SetSubmitInitialConfig. It then hands executePrivateCatch and that instance to Submit.
		/// </summary>
		public void executeSubmit( int aP0_RepId ,
                                 long aP1_RepDeflRoleId ,
                                 out GXBaseCollection<SdtRoleSDT> aP2_Roles ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			gamreturndefaultrepositoryroles objgamreturndefaultrepositoryroles;
			objgamreturndefaultrepositoryroles = new gamreturndefaultrepositoryroles();
			objgamreturndefaultrepositoryroles.AV9RepId = aP0_RepId;
			objgamreturndefaultrepositoryroles.AV12RepDeflRoleId = aP1_RepDeflRoleId;
			objgamreturndefaultrepositoryroles.AV11Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
			objgamreturndefaultrepositoryroles.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamreturndefaultrepositoryroles.context.SetSubmitInitialConfig(context);
			objgamreturndefaultrepositoryroles.initialize();
			Submit( executePrivateCatch,objgamreturndefaultrepositoryroles);
			aP2_Roles=this.AV11Roles;
			aP3_Errors=this.AV14Errors;
		}

		/// <summary>
		/// Writes any exception to the event log and rethrows it, so the failure still reaches
		/// whatever runs the submitted work.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamreturndefaultrepositoryroles)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P002E2 */
			pr_default.execute(0, new Object[] {AV9RepId, AV12RepDeflRoleId});
			// The loop stops when the cursor reports status 101. The break at the end of the body
			// means at most one row is read, so when no row is found, Roles and Errors stay empty.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A2RoleId = P002E2_A2RoleId[0] ;
				A1RepId = P002E2_A1RepId[0] ;
				A13RoleGUID = P002E2_A13RoleGUID[0] ;
				A3RoleExtId = P002E2_A3RoleExtId[0] ;
				n3RoleExtId = P002E2_n3RoleExtId[0] ;
				A15RoleName = P002E2_A15RoleName[0] ;
				n15RoleName = P002E2_n15RoleName[0] ;
				A4RoleSecPolId = P002E2_A4RoleSecPolId[0] ;
				n4RoleSecPolId = P002E2_n4RoleSecPolId[0] ;
				A979RoleCreDate = P002E2_A979RoleCreDate[0] ;
				n979RoleCreDate = P002E2_n979RoleCreDate[0] ;
				A980RoleCreUser = P002E2_A980RoleCreUser[0] ;
				n980RoleCreUser = P002E2_n980RoleCreUser[0] ;
				A981RoleUpdDate = P002E2_A981RoleUpdDate[0] ;
				n981RoleUpdDate = P002E2_n981RoleUpdDate[0] ;
				A982RoleUpdUser = P002E2_A982RoleUpdUser[0] ;
				n982RoleUpdUser = P002E2_n982RoleUpdUser[0] ;
				// Builds the role from the row's values. String columns are trimmed before they
				// are stored.
				AV10Role = new SdtRoleSDT(context);
				AV10Role.gxTpr_Id = A2RoleId;
				AV10Role.gxTpr_Guid = StringUtil.Trim( A13RoleGUID);
				AV10Role.gxTpr_Externalid = StringUtil.Trim( A3RoleExtId);
				AV10Role.gxTpr_Name = StringUtil.Trim( A15RoleName);
				AV10Role.gxTpr_Securitypolicyid = A4RoleSecPolId;
				AV10Role.gxTpr_Datecreated = A979RoleCreDate;
				AV10Role.gxTpr_Usercreated = StringUtil.Trim( A980RoleCreUser);
				AV10Role.gxTpr_Dateupdated = A981RoleUpdDate;
				AV10Role.gxTpr_Userupdated = StringUtil.Trim( A982RoleUpdUser);
				AV11Roles.Add(AV10Role, 0);
				// Roles is passed by reference, so this call can add the children to the
				// collection that already holds the default role. The call's own errors go to
				// AV15Errors2 and are then added to AV14Errors.
				new gamgivenroleidgetchildren(context ).execute(  AV9RepId,  A2RoleId, ref  AV11Roles, ref  AV15Errors2) ;
				new gamconcaterrors(context ).execute( ref  AV14Errors,  AV15Errors2) ;
				break;
			}
			// Closes the cursor before cleanup, whether or not a row was found.
			pr_default.close(0);
			cleanup();
		}

		/// <summary>
		/// Called at the end of executePrivate. Connections are closed only for a standalone
		/// instance.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Each fetch buffer is a one-element array that the cursor fills at element 0. The
		/// provider receives them in the same order executePrivate copies them into the A and n
		/// fields, each value followed by its flag where there is one.
		/// </summary>
		public override void initialize( )
		{
			AV11Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "");
			AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			scmdbuf = "";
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
			AV15Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			pr_default = new DataStoreProvider(context, new gamreturndefaultrepositoryroles__default(),
				new Object[][] {
					new Object[] {
					P002E2_A2RoleId, P002E2_A1RepId, P002E2_A13RoleGUID, P002E2_A3RoleExtId, P002E2_n3RoleExtId, P002E2_A15RoleName, P002E2_n15RoleName, P002E2_A4RoleSecPolId, P002E2_n4RoleSecPolId, P002E2_A979RoleCreDate,
					P002E2_n979RoleCreDate, P002E2_A980RoleCreUser, P002E2_n980RoleCreUser, P002E2_A981RoleUpdDate, P002E2_n981RoleUpdDate, P002E2_A982RoleUpdUser, P002E2_n982RoleUpdUser
					}
				}
			);
		}

		/// <summary>
		/// AV fields hold the inputs and outputs, A fields the values of the current row, and n
		/// fields the flag read along with each nullable column.
		/// </summary>
		private int AV9RepId ;
		private int A1RepId ;
		private int A4RoleSecPolId ;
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
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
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
		private GXBaseCollection<SdtRoleSDT> aP2_Roles ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV14Errors ;
		private GXBaseCollection<SdtErrorSDT> AV15Errors2 ;
		private GXBaseCollection<SdtRoleSDT> AV11Roles ;
		private SdtRoleSDT AV10Role ;
	}

}
