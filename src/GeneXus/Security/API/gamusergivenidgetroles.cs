/*
 * Looks up the roles a user holds in one repository and returns them as RoleSDT items, together
 * with any errors. executePrivate first reads the user's main role id for the repository. If that
 * id is non-zero, it reads one role row for it, and it then walks every row of a third query,
 * building one RoleSDT per row. When child roles are requested, each role's children are fetched
 * through gamgivenroleidgetchildren and their errors are merged by gamconcaterrors, while
 * CHECKROLE (S111) stops rows of the third query from adding a role id already in the list. The
 * entry points set the input fields and call initialize to bind the cursor buffers before
 * executePrivate runs, and cleanup closes connections only for an instance that created its own
 * context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
   /// <summary>
   /// Inputs, outputs and per-row values all live in fields, so a run reads and overwrites this
   /// instance's state; executeSubmit builds a separate instance for its queued run.
   /// </summary>
   public class gamusergivenidgetroles : GXProcedure
   {
      /// <summary>
      /// Set to 1 once the main-role cursor yields a row; if it stays 0, the user has no row for
      /// this repository and the main role id is forced to 0.
      /// </summary>
      private short AV23GXLvl4 ;
      private int A1RepId ;
      private int A999UserMemRoleRoleSecPolId ;
      private int AV26GXV1 ;
      private long A503UserRepMainRoleId ;
      /// <summary>
      /// The user's main role id in the repository, where 0 means none. A value of 0 skips the
      /// single main-role read but is still passed as a parameter to the third query.
      /// </summary>
      private long AV22UserRepMainRoleId ;
      private long A78UserMemRoleRoleId ;
      private string AV15UserGUID ;
      private string scmdbuf ;
      private string A286UserGUID ;
      private string A997UserMemRoleRoleGUID ;
      private string A998UserMemRoleRoleName ;
      private string A995UserMemRoleRoleDsc ;
      private DateTime A372UserMemRoleCreDate ;
      private DateTime A953UserMemRoleUpdDate ;
      /// <summary>
      /// Caller's flag: when true, the children of each role are fetched and CHECKROLE checks rows
      /// of the third query against the ids already collected.
      /// </summary>
      private bool AV21GetChildrenRoles ;
      /// <summary>
      /// The n-prefixed flags are filled by the cursors alongside the matching column values and
      /// copied here with them.
      /// </summary>
      private bool n503UserRepMainRoleId ;
      private bool n996UserMemRoleRoleExtId ;
      private bool n998UserMemRoleRoleName ;
      private bool n995UserMemRoleRoleDsc ;
      private bool n999UserMemRoleRoleSecPolId ;
      private bool n372UserMemRoleCreDate ;
      private bool n952UserMemRoleCreUser ;
      private bool n953UserMemRoleUpdDate ;
      private bool n954UserMemRoleUpdUser ;
      /// <summary>
      /// Reset to false at the start of S111; executePrivate checks it right after S111 to decide
      /// whether to close cursor 2 and clean up early.
      /// </summary>
      private bool returnInSub ;
      /// <summary>
      /// Result of the CHECKROLE scan: true when no role in AV14Roles has the current role's id.
      /// </summary>
      private bool AV13RoleOK ;
      private string A996UserMemRoleRoleExtId ;
      private string A952UserMemRoleCreUser ;
      private string A954UserMemRoleUpdUser ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Runs the three cursors by index 0, 1 and 2; it is created in initialize, so it is null
      /// until initialize has run.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element fetch buffers: after each execute or readNext, element 0 holds the current
      /// row's column, and the loops copy it into the A-prefixed fields.
      /// </summary>
      private string[] P00172_A286UserGUID ;
      private int[] P00172_A1RepId ;
      private long[] P00172_A503UserRepMainRoleId ;
      private bool[] P00172_n503UserRepMainRoleId ;
      /// <summary>
      /// Buffers for cursor 1, the single main-role row.
      /// </summary>
      private long[] P00173_A78UserMemRoleRoleId ;
      private int[] P00173_A1RepId ;
      private string[] P00173_A286UserGUID ;
      private string[] P00173_A997UserMemRoleRoleGUID ;
      private string[] P00173_A996UserMemRoleRoleExtId ;
      private bool[] P00173_n996UserMemRoleRoleExtId ;
      private string[] P00173_A998UserMemRoleRoleName ;
      private bool[] P00173_n998UserMemRoleRoleName ;
      private string[] P00173_A995UserMemRoleRoleDsc ;
      private bool[] P00173_n995UserMemRoleRoleDsc ;
      private int[] P00173_A999UserMemRoleRoleSecPolId ;
      private bool[] P00173_n999UserMemRoleRoleSecPolId ;
      private DateTime[] P00173_A372UserMemRoleCreDate ;
      private bool[] P00173_n372UserMemRoleCreDate ;
      private string[] P00173_A952UserMemRoleCreUser ;
      private bool[] P00173_n952UserMemRoleCreUser ;
      private DateTime[] P00173_A953UserMemRoleUpdDate ;
      private bool[] P00173_n953UserMemRoleUpdDate ;
      private string[] P00173_A954UserMemRoleUpdUser ;
      private bool[] P00173_n954UserMemRoleUpdUser ;
      /// <summary>
      /// Buffers for cursor 2, which the main loop reads row by row.
      /// </summary>
      private long[] P00174_A78UserMemRoleRoleId ;
      private int[] P00174_A1RepId ;
      private string[] P00174_A286UserGUID ;
      private string[] P00174_A997UserMemRoleRoleGUID ;
      private string[] P00174_A996UserMemRoleRoleExtId ;
      private bool[] P00174_n996UserMemRoleRoleExtId ;
      private string[] P00174_A998UserMemRoleRoleName ;
      private bool[] P00174_n998UserMemRoleRoleName ;
      private string[] P00174_A995UserMemRoleRoleDsc ;
      private bool[] P00174_n995UserMemRoleRoleDsc ;
      private int[] P00174_A999UserMemRoleRoleSecPolId ;
      private bool[] P00174_n999UserMemRoleRoleSecPolId ;
      private DateTime[] P00174_A372UserMemRoleCreDate ;
      private bool[] P00174_n372UserMemRoleCreDate ;
      private string[] P00174_A952UserMemRoleCreUser ;
      private bool[] P00174_n952UserMemRoleCreUser ;
      private DateTime[] P00174_A953UserMemRoleUpdDate ;
      private bool[] P00174_n953UserMemRoleUpdDate ;
      private string[] P00174_A954UserMemRoleUpdUser ;
      private bool[] P00174_n954UserMemRoleUpdUser ;
      /// <summary>
      /// executeUdp passes aP4_Errors as its out target for errors and then returns AV19Errors,
      /// which execute has just assigned to that same field.
      /// </summary>
      private GXBaseCollection<SdtRoleSDT> aP3_Roles ;
      private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
      /// <summary>
      /// AV19Errors is the error list returned to the caller; AV20Errors2 receives each child
      /// lookup's errors before gamconcaterrors merges them into AV19Errors.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV19Errors ;
      private GXBaseCollection<SdtErrorSDT> AV20Errors2 ;
      /// <summary>
      /// Result list: child-role lookups receive it by ref, and S111 scans it for repeated ids.
      /// </summary>
      private GXBaseCollection<SdtRoleSDT> AV14Roles ;
      private SdtCacheRepository AV9CacheRepository ;
      /// <summary>
      /// Role being built for the current row; a new instance is created for each row before it is
      /// added.
      /// </summary>
      private SdtRoleSDT AV10Role ;
      /// <summary>
      /// Holds each list item in turn during the S111 scan.
      /// </summary>
      private SdtRoleSDT AV11RoleChk ;

      /// <summary>
      /// Standalone constructor: it builds its own context and loads its data stores, and setting
      /// IsMain to true makes cleanup close that context's connections.
      /// </summary>
      public gamusergivenidgetroles( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested constructor: it shares the caller's context, so IsMain is false and cleanup leaves
      /// the caller's connections open.
      /// </summary>
      public gamusergivenidgetroles( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// Synchronous entry point. The repository supplies the Id that every cursor filters on, and
      /// an empty or all-blank user GUID returns empty role and error lists.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID ,
                           bool aP2_GetChildrenRoles ,
                           out GXBaseCollection<SdtRoleSDT> aP3_Roles ,
                           out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV15UserGUID = aP1_UserGUID;
         this.AV21GetChildrenRoles = aP2_GetChildrenRoles;
         this.AV14Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
         this.AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize replaces the two collections created just above with new empty ones and
         // binds the cursor buffers, so it must run before executePrivate.
         initialize();
         executePrivate();
         // Outputs are read only after executePrivate has filled AV14Roles and AV19Errors in
         // place.
         aP3_Roles=this.AV14Roles;
         aP4_Errors=this.AV19Errors;
      }

      /// <summary>
      /// Variant that returns the error list directly and hands back the roles through the out
      /// parameter.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       string aP1_UserGUID ,
                                                       bool aP2_GetChildrenRoles ,
                                                       out GXBaseCollection<SdtRoleSDT> aP3_Roles )
      {
         execute(aP0_CacheRepository, aP1_UserGUID, aP2_GetChildrenRoles, out aP3_Roles, out aP4_Errors);
         return AV19Errors ;
      }

      /// <summary>
      /// Queues the run on a new standalone instance through Submit, with executePrivateCatch as
      /// the callback; the inputs are copied onto that instance, and its own initialize is called
      /// before submitting.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_UserGUID ,
                                 bool aP2_GetChildrenRoles ,
                                 out GXBaseCollection<SdtRoleSDT> aP3_Roles ,
                                 out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         gamusergivenidgetroles objgamusergivenidgetroles;
         objgamusergivenidgetroles = new gamusergivenidgetroles();
         objgamusergivenidgetroles.AV9CacheRepository = aP0_CacheRepository;
         objgamusergivenidgetroles.AV15UserGUID = aP1_UserGUID;
         objgamusergivenidgetroles.AV21GetChildrenRoles = aP2_GetChildrenRoles;
         objgamusergivenidgetroles.AV14Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
         objgamusergivenidgetroles.AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamusergivenidgetroles.context.SetSubmitInitialConfig(context);
         objgamusergivenidgetroles.initialize();
         Submit( executePrivateCatch,objgamusergivenidgetroles);
         aP3_Roles=this.AV14Roles;
         aP4_Errors=this.AV19Errors;
      }

      /// <summary>
      /// Callback for Submit: stateInfo is the instance built by executeSubmit. Any exception is
      /// written to the event log and then rethrown by the bare throw, which keeps its original
      /// stack.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamusergivenidgetroles)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // An empty or all-blank GUID skips all three queries, leaving both lists empty; cleanup
         // still runs at the end.
         if ( StringUtil.StrCmp(StringUtil.RTrim( AV15UserGUID), "") != 0 )
         {
            // Reset before cursor 0 so that a user with no row leaves it at 0.
            AV23GXLvl4 = 0;
            /* Using cursor P00172 */
            pr_default.execute(0, new Object[] {AV15UserGUID, AV9CacheRepository.gxTpr_Id});
            // Status 101 ends each loop. Here only the first row is used, because the loop breaks
            // after one pass, taking that row's main role id.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A286UserGUID = P00172_A286UserGUID[0];
               A1RepId = P00172_A1RepId[0];
               A503UserRepMainRoleId = P00172_A503UserRepMainRoleId[0];
               n503UserRepMainRoleId = P00172_n503UserRepMainRoleId[0];
               AV23GXLvl4 = 1;
               AV22UserRepMainRoleId = A503UserRepMainRoleId;
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            pr_default.close(0);
            // Without this reset, AV22 would keep whatever value an earlier run of this instance
            // left, since the loop above never assigned it.
            if ( AV23GXLvl4 == 0 )
            {
               AV22UserRepMainRoleId = 0;
            }
            // Cursor 1 is opened only for a non-zero main role id, and it also stops after its
            // first row, so this block adds at most one role before the rows of cursor 2.
            if ( ( 0 != AV22UserRepMainRoleId ) )
            {
               /* Using cursor P00173 */
               pr_default.execute(1, new Object[] {AV15UserGUID, AV9CacheRepository.gxTpr_Id, AV22UserRepMainRoleId});
               while ( (pr_default.getStatus(1) != 101) )
               {
                  A78UserMemRoleRoleId = P00173_A78UserMemRoleRoleId[0];
                  A1RepId = P00173_A1RepId[0];
                  A286UserGUID = P00173_A286UserGUID[0];
                  A997UserMemRoleRoleGUID = P00173_A997UserMemRoleRoleGUID[0];
                  A996UserMemRoleRoleExtId = P00173_A996UserMemRoleRoleExtId[0];
                  n996UserMemRoleRoleExtId = P00173_n996UserMemRoleRoleExtId[0];
                  A998UserMemRoleRoleName = P00173_A998UserMemRoleRoleName[0];
                  n998UserMemRoleRoleName = P00173_n998UserMemRoleRoleName[0];
                  A995UserMemRoleRoleDsc = P00173_A995UserMemRoleRoleDsc[0];
                  n995UserMemRoleRoleDsc = P00173_n995UserMemRoleRoleDsc[0];
                  A999UserMemRoleRoleSecPolId = P00173_A999UserMemRoleRoleSecPolId[0];
                  n999UserMemRoleRoleSecPolId = P00173_n999UserMemRoleRoleSecPolId[0];
                  A372UserMemRoleCreDate = P00173_A372UserMemRoleCreDate[0];
                  n372UserMemRoleCreDate = P00173_n372UserMemRoleCreDate[0];
                  A952UserMemRoleCreUser = P00173_A952UserMemRoleCreUser[0];
                  n952UserMemRoleCreUser = P00173_n952UserMemRoleCreUser[0];
                  A953UserMemRoleUpdDate = P00173_A953UserMemRoleUpdDate[0];
                  n953UserMemRoleUpdDate = P00173_n953UserMemRoleUpdDate[0];
                  A954UserMemRoleUpdUser = P00173_A954UserMemRoleUpdUser[0];
                  n954UserMemRoleUpdUser = P00173_n954UserMemRoleUpdUser[0];
                  A997UserMemRoleRoleGUID = P00173_A997UserMemRoleRoleGUID[0];
                  A996UserMemRoleRoleExtId = P00173_A996UserMemRoleRoleExtId[0];
                  n996UserMemRoleRoleExtId = P00173_n996UserMemRoleRoleExtId[0];
                  A998UserMemRoleRoleName = P00173_A998UserMemRoleRoleName[0];
                  n998UserMemRoleRoleName = P00173_n998UserMemRoleRoleName[0];
                  A995UserMemRoleRoleDsc = P00173_A995UserMemRoleRoleDsc[0];
                  n995UserMemRoleRoleDsc = P00173_n995UserMemRoleRoleDsc[0];
                  A999UserMemRoleRoleSecPolId = P00173_A999UserMemRoleRoleSecPolId[0];
                  n999UserMemRoleRoleSecPolId = P00173_n999UserMemRoleRoleSecPolId[0];
                  // A new RoleSDT is built for each row: text columns are trimmed, while the ids,
                  // security policy id and both dates are copied as read.
                  AV10Role = new SdtRoleSDT(context);
                  AV10Role.gxTpr_Id = A78UserMemRoleRoleId;
                  AV10Role.gxTpr_Guid = StringUtil.Trim( A997UserMemRoleRoleGUID);
                  AV10Role.gxTpr_Externalid = StringUtil.Trim( A996UserMemRoleRoleExtId);
                  AV10Role.gxTpr_Name = StringUtil.Trim( A998UserMemRoleRoleName);
                  AV10Role.gxTpr_Description = StringUtil.Trim( A995UserMemRoleRoleDsc);
                  AV10Role.gxTpr_Securitypolicyid = A999UserMemRoleRoleSecPolId;
                  AV10Role.gxTpr_Datecreated = A372UserMemRoleCreDate;
                  AV10Role.gxTpr_Usercreated = StringUtil.Trim( A952UserMemRoleCreUser);
                  AV10Role.gxTpr_Dateupdated = A953UserMemRoleUpdDate;
                  AV10Role.gxTpr_Userupdated = StringUtil.Trim( A954UserMemRoleUpdUser);
                  AV14Roles.Add(AV10Role, 0);
                  // With children requested, the main role's children are fetched into AV14Roles
                  // by ref, and their errors are merged into AV19Errors.
                  if ( AV21GetChildrenRoles )
                  {
                     new gamgivenroleidgetchildren(context ).execute(  AV9CacheRepository.gxTpr_Id,  AV10Role.gxTpr_Id, ref  AV14Roles, ref  AV20Errors2) ;
                     new gamconcaterrors(context ).execute( ref  AV19Errors,  AV20Errors2) ;
                  }
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  if (true) break;
               }
               pr_default.close(1);
            }
            /* Using cursor P00174 */
            pr_default.execute(2, new Object[] {AV15UserGUID, AV9CacheRepository.gxTpr_Id, AV22UserRepMainRoleId});
            // Cursor 2 runs whether or not a main role was found, with AV22 as its third parameter
            // (0 when there is none). Unlike the first two loops, it reads every row through
            // readNext.
            while ( (pr_default.getStatus(2) != 101) )
            {
               A78UserMemRoleRoleId = P00174_A78UserMemRoleRoleId[0];
               A1RepId = P00174_A1RepId[0];
               A286UserGUID = P00174_A286UserGUID[0];
               A997UserMemRoleRoleGUID = P00174_A997UserMemRoleRoleGUID[0];
               A996UserMemRoleRoleExtId = P00174_A996UserMemRoleRoleExtId[0];
               n996UserMemRoleRoleExtId = P00174_n996UserMemRoleRoleExtId[0];
               A998UserMemRoleRoleName = P00174_A998UserMemRoleRoleName[0];
               n998UserMemRoleRoleName = P00174_n998UserMemRoleRoleName[0];
               A995UserMemRoleRoleDsc = P00174_A995UserMemRoleRoleDsc[0];
               n995UserMemRoleRoleDsc = P00174_n995UserMemRoleRoleDsc[0];
               A999UserMemRoleRoleSecPolId = P00174_A999UserMemRoleRoleSecPolId[0];
               n999UserMemRoleRoleSecPolId = P00174_n999UserMemRoleRoleSecPolId[0];
               A372UserMemRoleCreDate = P00174_A372UserMemRoleCreDate[0];
               n372UserMemRoleCreDate = P00174_n372UserMemRoleCreDate[0];
               A952UserMemRoleCreUser = P00174_A952UserMemRoleCreUser[0];
               n952UserMemRoleCreUser = P00174_n952UserMemRoleCreUser[0];
               A953UserMemRoleUpdDate = P00174_A953UserMemRoleUpdDate[0];
               n953UserMemRoleUpdDate = P00174_n953UserMemRoleUpdDate[0];
               A954UserMemRoleUpdUser = P00174_A954UserMemRoleUpdUser[0];
               n954UserMemRoleUpdUser = P00174_n954UserMemRoleUpdUser[0];
               A997UserMemRoleRoleGUID = P00174_A997UserMemRoleRoleGUID[0];
               A996UserMemRoleRoleExtId = P00174_A996UserMemRoleRoleExtId[0];
               n996UserMemRoleRoleExtId = P00174_n996UserMemRoleRoleExtId[0];
               A998UserMemRoleRoleName = P00174_A998UserMemRoleRoleName[0];
               n998UserMemRoleRoleName = P00174_n998UserMemRoleRoleName[0];
               A995UserMemRoleRoleDsc = P00174_A995UserMemRoleRoleDsc[0];
               n995UserMemRoleRoleDsc = P00174_n995UserMemRoleRoleDsc[0];
               A999UserMemRoleRoleSecPolId = P00174_A999UserMemRoleRoleSecPolId[0];
               n999UserMemRoleRoleSecPolId = P00174_n999UserMemRoleRoleSecPolId[0];
               AV10Role = new SdtRoleSDT(context);
               AV10Role.gxTpr_Id = A78UserMemRoleRoleId;
               AV10Role.gxTpr_Guid = StringUtil.Trim( A997UserMemRoleRoleGUID);
               AV10Role.gxTpr_Externalid = StringUtil.Trim( A996UserMemRoleRoleExtId);
               AV10Role.gxTpr_Name = StringUtil.Trim( A998UserMemRoleRoleName);
               AV10Role.gxTpr_Description = StringUtil.Trim( A995UserMemRoleRoleDsc);
               AV10Role.gxTpr_Securitypolicyid = A999UserMemRoleRoleSecPolId;
               AV10Role.gxTpr_Datecreated = A372UserMemRoleCreDate;
               AV10Role.gxTpr_Usercreated = StringUtil.Trim( A952UserMemRoleCreUser);
               AV10Role.gxTpr_Dateupdated = A953UserMemRoleUpdDate;
               AV10Role.gxTpr_Userupdated = StringUtil.Trim( A954UserMemRoleUpdUser);
               // With children requested, each row goes through S111, so a role id already in
               // AV14Roles, whichever step put it there, is not added twice; the children lookup
               // still runs for that role.
               if ( AV21GetChildrenRoles )
               {
                  /* Execute user subroutine: 'CHECKROLE' */
                  S111 ();
                  // If S111 asks for a return, cursor 2 is closed and cleanup runs before leaving,
                  // the same teardown the method performs at its end.
                  if ( returnInSub )
                  {
                     pr_default.close(2);
                     cleanup();
                     if (returnInSub) return;
                  }
                  new gamgivenroleidgetchildren(context ).execute(  AV9CacheRepository.gxTpr_Id,  AV10Role.gxTpr_Id, ref  AV14Roles, ref  AV20Errors2) ;
                  new gamconcaterrors(context ).execute( ref  AV19Errors,  AV20Errors2) ;
               }
               else
               {
                  // Without children requested, rows are added with no duplicate check.
                  AV14Roles.Add(AV10Role, 0);
               }
               // Advances cursor 2; a status of 101 after this call ends the loop.
               pr_default.readNext(2);
            }
            pr_default.close(2);
         }
         // Runs on every path that reaches the end, including the empty-GUID path.
         cleanup();
      }

      /// <summary>
      /// CHECKROLE scans AV14Roles by 1-based index for an item whose Id equals AV10Role's, and
      /// adds AV10Role only if none matches. For example, with ids 5 and 7 in the list, a current
      /// id of 7 matches at index 2 and the scan stops without adding it; a current id of 9 runs
      /// past index 2 and is added. Each call costs one pass over the list.
      /// </summary>
      protected void S111( )
      {
         /* 'CHECKROLE' Routine */
         returnInSub = false;
         AV13RoleOK = true;
         AV26GXV1 = 1;
         while ( AV26GXV1 <= AV14Roles.Count )
         {
            AV11RoleChk = ((SdtRoleSDT)AV14Roles.Item(AV26GXV1));
            if ( ( AV11RoleChk.gxTpr_Id == AV10Role.gxTpr_Id ) )
            {
               AV13RoleOK = false;
               if (true) break;
            }
            AV26GXV1 = (int)(AV26GXV1+1);
         }
         if ( AV13RoleOK )
         {
            AV14Roles.Add(AV10Role, 0);
         }
      }

      /// <summary>
      /// Closes connections only for a standalone instance (IsMain) and then calls ExitApp;
      /// executePrivate calls it on both of its exit paths.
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

      /// <summary>
      /// Has no body, so this step of cleanup does nothing; cursors are closed by the explicit
      /// pr_default.close calls in executePrivate.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Allocates every buffer and working object and builds pr_default; the entry points call it
      /// before executePrivate, which would otherwise find pr_default null.
      /// </summary>
      public override void initialize( )
      {
         AV14Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
         AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         scmdbuf = "";
         // Buffers start as one-element arrays holding empty strings, zero numbers, false flags
         // and DateTime.MinValue, so a field read before any fetch holds these defaults.
         P00172_A286UserGUID = new string[] {""} ;
         P00172_A1RepId = new int[1] ;
         P00172_A503UserRepMainRoleId = new long[1] ;
         P00172_n503UserRepMainRoleId = new bool[] {false} ;
         A286UserGUID = "";
         P00173_A78UserMemRoleRoleId = new long[1] ;
         P00173_A1RepId = new int[1] ;
         P00173_A286UserGUID = new string[] {""} ;
         P00173_A997UserMemRoleRoleGUID = new string[] {""} ;
         P00173_A996UserMemRoleRoleExtId = new string[] {""} ;
         P00173_n996UserMemRoleRoleExtId = new bool[] {false} ;
         P00173_A998UserMemRoleRoleName = new string[] {""} ;
         P00173_n998UserMemRoleRoleName = new bool[] {false} ;
         P00173_A995UserMemRoleRoleDsc = new string[] {""} ;
         P00173_n995UserMemRoleRoleDsc = new bool[] {false} ;
         P00173_A999UserMemRoleRoleSecPolId = new int[1] ;
         P00173_n999UserMemRoleRoleSecPolId = new bool[] {false} ;
         P00173_A372UserMemRoleCreDate = new DateTime[] {DateTime.MinValue} ;
         P00173_n372UserMemRoleCreDate = new bool[] {false} ;
         P00173_A952UserMemRoleCreUser = new string[] {""} ;
         P00173_n952UserMemRoleCreUser = new bool[] {false} ;
         P00173_A953UserMemRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
         P00173_n953UserMemRoleUpdDate = new bool[] {false} ;
         P00173_A954UserMemRoleUpdUser = new string[] {""} ;
         P00173_n954UserMemRoleUpdUser = new bool[] {false} ;
         A997UserMemRoleRoleGUID = "";
         A996UserMemRoleRoleExtId = "";
         A998UserMemRoleRoleName = "";
         A995UserMemRoleRoleDsc = "";
         A372UserMemRoleCreDate = DateTime.MinValue;
         A952UserMemRoleCreUser = "";
         A953UserMemRoleUpdDate = DateTime.MinValue;
         A954UserMemRoleUpdUser = "";
         AV10Role = new SdtRoleSDT(context);
         AV20Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         P00174_A78UserMemRoleRoleId = new long[1] ;
         P00174_A1RepId = new int[1] ;
         P00174_A286UserGUID = new string[] {""} ;
         P00174_A997UserMemRoleRoleGUID = new string[] {""} ;
         P00174_A996UserMemRoleRoleExtId = new string[] {""} ;
         P00174_n996UserMemRoleRoleExtId = new bool[] {false} ;
         P00174_A998UserMemRoleRoleName = new string[] {""} ;
         P00174_n998UserMemRoleRoleName = new bool[] {false} ;
         P00174_A995UserMemRoleRoleDsc = new string[] {""} ;
         P00174_n995UserMemRoleRoleDsc = new bool[] {false} ;
         P00174_A999UserMemRoleRoleSecPolId = new int[1] ;
         P00174_n999UserMemRoleRoleSecPolId = new bool[] {false} ;
         P00174_A372UserMemRoleCreDate = new DateTime[] {DateTime.MinValue} ;
         P00174_n372UserMemRoleCreDate = new bool[] {false} ;
         P00174_A952UserMemRoleCreUser = new string[] {""} ;
         P00174_n952UserMemRoleCreUser = new bool[] {false} ;
         P00174_A953UserMemRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
         P00174_n953UserMemRoleUpdDate = new bool[] {false} ;
         P00174_A954UserMemRoleUpdUser = new string[] {""} ;
         P00174_n954UserMemRoleUpdUser = new bool[] {false} ;
         AV11RoleChk = new SdtRoleSDT(context);
         // The three groups are bound to cursor indexes 0, 1 and 2 in order, matching the indexes
         // passed to pr_default.execute, readNext and close; reordering the groups would pair
         // buffers with the wrong cursor.
         pr_default = new DataStoreProvider(context, new gamusergivenidgetroles__default(),
            new Object[][] {
                new Object[] {
               P00172_A286UserGUID, P00172_A1RepId, P00172_A503UserRepMainRoleId, P00172_n503UserRepMainRoleId
               }
               , new Object[] {
               P00173_A78UserMemRoleRoleId, P00173_A1RepId, P00173_A286UserGUID, P00173_A997UserMemRoleRoleGUID, P00173_A996UserMemRoleRoleExtId, P00173_n996UserMemRoleRoleExtId, P00173_A998UserMemRoleRoleName, P00173_n998UserMemRoleRoleName, P00173_A995UserMemRoleRoleDsc, P00173_n995UserMemRoleRoleDsc,
               P00173_A999UserMemRoleRoleSecPolId, P00173_n999UserMemRoleRoleSecPolId, P00173_A372UserMemRoleCreDate, P00173_n372UserMemRoleCreDate, P00173_A952UserMemRoleCreUser, P00173_n952UserMemRoleCreUser, P00173_A953UserMemRoleUpdDate, P00173_n953UserMemRoleUpdDate, P00173_A954UserMemRoleUpdUser, P00173_n954UserMemRoleUpdUser
               }
               , new Object[] {
               P00174_A78UserMemRoleRoleId, P00174_A1RepId, P00174_A286UserGUID, P00174_A997UserMemRoleRoleGUID, P00174_A996UserMemRoleRoleExtId, P00174_n996UserMemRoleRoleExtId, P00174_A998UserMemRoleRoleName, P00174_n998UserMemRoleRoleName, P00174_A995UserMemRoleRoleDsc, P00174_n995UserMemRoleRoleDsc,
               P00174_A999UserMemRoleRoleSecPolId, P00174_n999UserMemRoleRoleSecPolId, P00174_A372UserMemRoleCreDate, P00174_n372UserMemRoleCreDate, P00174_A952UserMemRoleCreUser, P00174_n952UserMemRoleCreUser, P00174_A953UserMemRoleUpdDate, P00174_n953UserMemRoleUpdDate, P00174_A954UserMemRoleUpdUser, P00174_n954UserMemRoleUpdUser
               }
            }
         );
      }
   }

}
