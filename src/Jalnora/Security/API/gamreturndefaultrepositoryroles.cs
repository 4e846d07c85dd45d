/*
 * Reads at most one row from cursor 0, which runs with a repository id and a role id as
 * parameters, and turns that row into a role entry in the roles list. It then lets
 * gamgivenroleidgetchildren extend the same list for that role id. execute, executeUdp and
 * executeSubmit seed the fields with fresh role and error collections. initialize builds the
 * one-element row buffers and the data-store provider that fills them. executePrivate reads the
 * row, builds the role, runs the child lookup and merges that lookup's errors into the list handed
 * back to the caller.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
   public class gamreturndefaultrepositoryroles : GXProcedure
   {
      public gamreturndefaultrepositoryroles( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         // Both constructors look up the two data stores by name; the cursor itself runs through
         // pr_default, which initialize creates.
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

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
                           out GXBaseCollection<SdtRoleSDT> aP2_Roles ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV9RepId = aP0_RepId;
         this.AV12RepDeflRoleId = aP1_RepDeflRoleId;
         // Fresh collections are made on every call before initialize, which does not touch them,
         // so results never carry over from an earlier run on the same instance.
         this.AV11Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
         this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP2_Roles=this.AV11Roles;
         aP3_Errors=this.AV14Errors;
      }

      /// <summary>
      /// Does the same work as execute, but gives the error list as the method's value and returns
      /// the roles through the out parameter.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( int aP0_RepId ,
                                                       long aP1_RepDeflRoleId ,
                                                       out GXBaseCollection<SdtRoleSDT> aP2_Roles )
      {
         this.AV9RepId = aP0_RepId;
         this.AV12RepDeflRoleId = aP1_RepDeflRoleId;
         this.AV11Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
         this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP2_Roles=this.AV11Roles;
         aP3_Errors=this.AV14Errors;
         return AV14Errors ;
      }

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
         objgamreturndefaultrepositoryroles.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         objgamreturndefaultrepositoryroles.context.SetSubmitInitialConfig(context);
         objgamreturndefaultrepositoryroles.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamreturndefaultrepositoryroles);
         aP2_Roles=this.AV11Roles;
         aP3_Errors=this.AV14Errors;
      }

      /// <summary>
      /// This runs on the pool thread. An exception is written to the event log and then rethrown
      /// there, so the submitting caller never receives it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamreturndefaultrepositoryroles)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         /* Using cursor P002E2 */
         pr_default.execute(0, new Object[] {AV9RepId, AV12RepDeflRoleId});
         // The loop runs while the cursor status is not 101, and the break at its end means at
         // most one row is used. If the status is 101 at once, the roles and error lists stay as
         // the calling method created them.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Each column of the current row sits in element 0 of its buffer array. These values
            // are copied into the attribute fields before the role is built from them.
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
            // The roles list is passed by reference, so the child lookup works on the list that
            // already holds this role. Its errors go to the separate AV15Errors2 list.
            new gamgivenroleidgetchildren(context ).execute( AV9RepId, A2RoleId, ref  AV11Roles, ref  AV15Errors2) ;
            // AV14Errors is passed by reference and the child errors as input, so the child
            // lookup's errors end up in the list returned to the caller.
            new gamconcaterrors(context ).execute( ref  AV14Errors, AV15Errors2) ;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         // The cursor is closed before cleanup whether the loop ended through the break after the
         // first row or through status 101.
         pr_default.close(0);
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
         scmdbuf = "";
         // Each buffer is a one-element array because only element 0 is read for the current row.
         // The empty-string and DateTime.MinValue defaults are what the attributes hold before any
         // row is read.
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
         A979RoleCreDate = DateTime.MinValue;
         A980RoleCreUser = "";
         A981RoleUpdDate = DateTime.MinValue;
         A982RoleUpdUser = "";
         AV10Role = new SdtRoleSDT(context);
         // AV15Errors2 is created here and passed by reference to the child lookup, which may fill
         // it before its contents are merged into AV14Errors.
         AV15Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         // The buffer list is positional: each array's place pairs it with one output of cursor 0,
         // so adding or reordering entries must keep the cursor's column order.
         pr_default = new DataStoreProvider(context, new gamreturndefaultrepositoryroles__default(),
            new Object[][] {
                new Object[] {
               P002E2_A2RoleId, P002E2_A1RepId, P002E2_A13RoleGUID, P002E2_A3RoleExtId, P002E2_n3RoleExtId, P002E2_A15RoleName, P002E2_n15RoleName, P002E2_A4RoleSecPolId, P002E2_n4RoleSecPolId, P002E2_A979RoleCreDate,
               P002E2_n979RoleCreDate, P002E2_A980RoleCreUser, P002E2_n980RoleCreUser, P002E2_A981RoleUpdDate, P002E2_n981RoleUpdDate, P002E2_A982RoleUpdUser, P002E2_n982RoleUpdUser
               }
            }
         );
         context.Gx_err = 0;
      }

      /// <summary>
      /// Repository id: the first cursor parameter and also the repository passed to the child
      /// lookup.
      /// </summary>
      private int AV9RepId ;
      private int A1RepId ;
      private int A4RoleSecPolId ;
      /// <summary>
      /// Role id: the second cursor parameter.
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
      private GXBaseCollection<SdtRoleSDT> aP2_Roles ;
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
      /// <summary>
      /// Error list returned to the caller; it receives the child lookup's errors through
      /// gamconcaterrors.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV14Errors ;
      private GXBaseCollection<SdtErrorSDT> AV15Errors2 ;
      /// <summary>
      /// Roles returned to the caller: the role read from the cursor plus whatever the child lookup
      /// adds.
      /// </summary>
      private GXBaseCollection<SdtRoleSDT> AV11Roles ;
      private SdtRoleSDT AV10Role ;
   }

}
