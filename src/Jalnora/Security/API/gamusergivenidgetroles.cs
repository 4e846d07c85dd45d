/*
 * Looks up the roles a user holds in one repository and returns them as a role list plus an error
 * list, optionally adding each role's child roles. The public execute methods copy their arguments
 * into fields, call initialize to allocate the cursor buffers, then run executePrivate, which
 * reads three cursors in a fixed order. Cursor 0 finds the user's main role for the repository,
 * cursor 1 loads that one role, and cursor 2 loads every other role the user is a member of. Each
 * cursor row is written by the nested data-store helper into the one-element buffer arrays that
 * initialize bound to that cursor. Child roles and their errors come from two other procedures
 * that share this instance's context.
 */
using System;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Reorg;
using System.Xml.Serialization;
namespace Jalnora.Security.API
{
   /// <summary>
   /// Procedure object whose fields carry both the call arguments and the current cursor row
   /// between executePrivate and S111, so one instance should run a single call at a time.
   /// </summary>
   public class gamusergivenidgetroles : GXProcedure
   {
      /// <summary>
      /// Standalone construction: builds and owns a fresh context with its data stores, so IsMain
      /// is true and cleanup will close that context's connections.
      /// </summary>
      public gamusergivenidgetroles( )
      {
         context = new GxContext( ) ;
         context.SetDefaultTheme("Modern");
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore( "Default");
         dsGAM = context.GetDataStore( "GAM");
         IsMain = true;
      }

      /// <summary>
      /// Nested construction: reuses the caller's context, and IsMain is false so cleanup leaves
      /// the caller's connections open.
      /// </summary>
      public gamusergivenidgetroles( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore( "Default");
         dsGAM = context.GetDataStore( "GAM");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point: the roles and errors collections are created fresh on each call,
      /// filled by executePrivate, and then handed back through the out parameters.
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
         this.AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         // initialize must run before executePrivate because it creates pr_default and the buffer
         // arrays that the cursor reads write into.
         initialize();
         executePrivate();
         aP3_Roles=this.AV14Roles;
         aP4_Errors=this.AV19Errors;
      }

      /// <summary>
      /// Same flow as execute, but the error list is the return value and the roles come back
      /// through the single out parameter.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       string aP1_UserGUID ,
                                                       bool aP2_GetChildrenRoles ,
                                                       out GXBaseCollection<SdtRoleSDT> aP3_Roles )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV15UserGUID = aP1_UserGUID;
         this.AV21GetChildrenRoles = aP2_GetChildrenRoles;
         this.AV14Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
         this.AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP3_Roles=this.AV14Roles;
         aP4_Errors=this.AV19Errors;
         return AV19Errors ;
      }

      /// <summary>
      /// Background entry point: a second instance with its own context does the work on a
      /// thread-pool thread, and this method returns without waiting for it.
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
         objgamusergivenidgetroles.AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         // Copies the submit settings from this call's context onto the worker's newly created
         // context before the worker initializes.
         objgamusergivenidgetroles.context.SetSubmitInitialConfig(context);
         objgamusergivenidgetroles.initialize();
         // PropagateCulture wraps the callback so the worker thread runs under the caller's
         // culture; the worker object is passed as the callback state.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamusergivenidgetroles);
         // These out values are this instance's own AV14Roles and AV19Errors fields, not the
         // collections given to the worker, so they do not carry what the background run produces.
         aP3_Roles=this.AV14Roles;
         aP4_Errors=this.AV19Errors;
      }

      /// <summary>
      /// Thread-pool callback for executeSubmit: runs the worker's executePrivate, writes any
      /// exception to the event log, then rethrows it unchanged.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamusergivenidgetroles)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw;
         }
      }

      /// <summary>
      /// Builds AV14Roles in two passes, the main role first and then the remaining memberships,
      /// and always finishes with cleanup, including when the user GUID is blank.
      /// </summary>
      void executePrivate( )
      {
         // A null, empty or all-blank GUID skips every query, so the caller receives empty role
         // and error lists.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15UserGUID)) )
         {
            // AV25GXLvl4 records whether cursor 0 returned a row; it is reset here and set to 1
            // inside the loop.
            AV25GXLvl4 = 0;
            /* Using cursor P00172 */
            pr_default.execute(0, new Object[] {AV15UserGUID, AV9CacheRepository.gxTpr_Id});
            // Cursor 0 selects the user's row in GAMUserRepository for this repository with LIMIT
            // 1, and the loop breaks after its first row, so at most one main role id is read.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A286UserGUID = P00172_A286UserGUID[0];
               A1RepId = P00172_A1RepId[0];
               A503UserRepMainRoleId = P00172_A503UserRepMainRoleId[0];
               n503UserRepMainRoleId = P00172_n503UserRepMainRoleId[0];
               // The main role id is taken as read, without checking its null flag
               // n503UserRepMainRoleId.
               AV25GXLvl4 = 1;
               AV22UserRepMainRoleId = A503UserRepMainRoleId;
               /* Exiting from a For First loop. */
               if (true) break;
            }
            pr_default.close(0);
            // When the user has no row in this repository, the main role id falls back to 0, which
            // skips the main-role pass below.
            if ( AV25GXLvl4 == 0 )
            {
               AV22UserRepMainRoleId = 0;
            }
            // Only a nonzero main role id is looked up on its own; for example, main role 12 makes
            // cursor 1 load membership 12 and cursor 2 load every membership except 12.
            if ( ( 0 != AV22UserRepMainRoleId ) )
            {
               /* Using cursor P00173 */
               pr_default.execute(1, new Object[] {AV15UserGUID, AV9CacheRepository.gxTpr_Id, AV22UserRepMainRoleId});
               // Cursor 1 joins the user's membership for the main role with GAMRole; the break at
               // the end of the loop body limits this pass to one row.
               while ( (pr_default.getStatus(1) != 101) )
               {
                  A78UserMemRoleRoleId = P00173_A78UserMemRoleRoleId[0];
                  A1RepId = P00173_A1RepId[0];
                  A286UserGUID = P00173_A286UserGUID[0];
                  A997UserMemRoleRoleGUID = P00173_A997UserMemRoleRoleGUID[0];
                  n997UserMemRoleRoleGUID = P00173_n997UserMemRoleRoleGUID[0];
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
                  n997UserMemRoleRoleGUID = P00173_n997UserMemRoleRoleGUID[0];
                  A996UserMemRoleRoleExtId = P00173_A996UserMemRoleRoleExtId[0];
                  n996UserMemRoleRoleExtId = P00173_n996UserMemRoleRoleExtId[0];
                  A998UserMemRoleRoleName = P00173_A998UserMemRoleRoleName[0];
                  n998UserMemRoleRoleName = P00173_n998UserMemRoleRoleName[0];
                  A995UserMemRoleRoleDsc = P00173_A995UserMemRoleRoleDsc[0];
                  n995UserMemRoleRoleDsc = P00173_n995UserMemRoleRoleDsc[0];
                  A999UserMemRoleRoleSecPolId = P00173_A999UserMemRoleRoleSecPolId[0];
                  n999UserMemRoleRoleSecPolId = P00173_n999UserMemRoleRoleSecPolId[0];
                  // A new SdtRoleSDT is created for each row so the object added to AV14Roles is
                  // not changed by later rows.
                  AV10Role = new SdtRoleSDT(context);
                  AV10Role.gxTpr_Id = A78UserMemRoleRoleId;
                  AV10Role.gxTpr_Guid = A997UserMemRoleRoleGUID;
                  AV10Role.gxTpr_Externalid = A996UserMemRoleRoleExtId;
                  AV10Role.gxTpr_Name = A998UserMemRoleRoleName;
                  AV10Role.gxTpr_Description = A995UserMemRoleRoleDsc;
                  AV10Role.gxTpr_Securitypolicyid = A999UserMemRoleRoleSecPolId;
                  AV10Role.gxTpr_Datecreated = A372UserMemRoleCreDate;
                  AV10Role.gxTpr_Usercreated = A952UserMemRoleCreUser;
                  AV10Role.gxTpr_Dateupdated = A953UserMemRoleUpdDate;
                  AV10Role.gxTpr_Userupdated = A954UserMemRoleUpdUser;
                  // The main role is added while the list is still empty, before any child role or
                  // any role from cursor 2.
                  AV14Roles.Add(AV10Role, 0);
                  if ( AV21GetChildrenRoles )
                  {
                     // The child lookup receives AV14Roles by reference and may add to it
                     // directly; its errors are returned in AV20Errors2.
                     new gamgivenroleidgetchildren(context ).execute(  AV9CacheRepository.gxTpr_Id,  AV10Role.gxTpr_Id, ref  AV14Roles, ref  AV20Errors2) ;
                     // Appends the child lookup's errors to the caller's error list, so several
                     // lookups accumulate their errors there.
                     new gamconcaterrors(context ).execute( ref  AV19Errors,  AV20Errors2) ;
                  }
                  /* Exiting from a For First loop. */
                  if (true) break;
               }
               pr_default.close(1);
            }
            /* Using cursor P00174 */
            pr_default.execute(2, new Object[] {AV15UserGUID, AV9CacheRepository.gxTpr_Id, AV22UserRepMainRoleId});
            // Cursor 2 reads every membership of the user in the repository whose role id differs
            // from the main role id; when that id is 0, the filter is "role id <> 0".
            while ( (pr_default.getStatus(2) != 101) )
            {
               A78UserMemRoleRoleId = P00174_A78UserMemRoleRoleId[0];
               A1RepId = P00174_A1RepId[0];
               A286UserGUID = P00174_A286UserGUID[0];
               A997UserMemRoleRoleGUID = P00174_A997UserMemRoleRoleGUID[0];
               n997UserMemRoleRoleGUID = P00174_n997UserMemRoleRoleGUID[0];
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
               n997UserMemRoleRoleGUID = P00174_n997UserMemRoleRoleGUID[0];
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
               AV10Role.gxTpr_Guid = A997UserMemRoleRoleGUID;
               AV10Role.gxTpr_Externalid = A996UserMemRoleRoleExtId;
               AV10Role.gxTpr_Name = A998UserMemRoleRoleName;
               AV10Role.gxTpr_Description = A995UserMemRoleRoleDsc;
               AV10Role.gxTpr_Securitypolicyid = A999UserMemRoleRoleSecPolId;
               AV10Role.gxTpr_Datecreated = A372UserMemRoleCreDate;
               AV10Role.gxTpr_Usercreated = A952UserMemRoleCreUser;
               AV10Role.gxTpr_Dateupdated = A953UserMemRoleUpdDate;
               AV10Role.gxTpr_Userupdated = A954UserMemRoleUpdUser;
               // With children requested, a role is added only if its id is not already in the
               // list, because earlier child lookups may have added it; without children, it is
               // added with no duplicate check.
               if ( AV21GetChildrenRoles )
               {
                  /* Execute user subroutine: S111 */
                  S111 ();
                  // When returnInSub is set, cursor 2 is closed and cleanup runs before the early
                  // return, the same shutdown as the normal path.
                  if ( returnInSub )
                  {
                     pr_default.close(2);
                     cleanup();
                     if (true) return;
                  }
                  // Children are requested for every cursor-2 role, including one that S111 just
                  // skipped as a duplicate.
                  new gamgivenroleidgetchildren(context ).execute(  AV9CacheRepository.gxTpr_Id,  AV10Role.gxTpr_Id, ref  AV14Roles, ref  AV20Errors2) ;
                  new gamconcaterrors(context ).execute( ref  AV19Errors,  AV20Errors2) ;
               }
               else
               {
                  AV14Roles.Add(AV10Role, 0);
               }
               // Advances cursor 2; the loop ends when getStatus(2) returns 101.
               pr_default.readNext(2);
            }
            pr_default.close(2);
         }
         // Runs on every path through executePrivate, including after cursor 2 is closed.
         cleanup();
      }

      /// <summary>
      /// Duplicate guard for cursor-2 roles: scans AV14Roles by id and appends AV10Role only when
      /// no entry matches. For example, with ids [5, 9] in the list, role 9 matches at position 2
      /// and is skipped, while role 7 is appended once the index passes Count.
      /// </summary>
      protected void S111( )
      {
         AV13RoleOK = true;
         AV28GXV1 = 1;
         // The index starts at 1 and runs up to Count inclusive, because Item is 1-based here; an
         // empty list skips the loop and the role is added.
         while ( AV28GXV1 <= AV14Roles.Count )
         {
            AV11RoleChk = ((SdtRoleSDT)AV14Roles.Item(AV28GXV1));
            // Only ids are compared, so two entries with the same id but different names still
            // count as the same role.
            if ( AV11RoleChk.gxTpr_Id == AV10Role.gxTpr_Id )
            {
               AV13RoleOK = false;
               /* Exiting from a For First loop. */
               if (true) break;
            }
            AV28GXV1 = (int)(AV28GXV1+1);
         }
         if ( AV13RoleOK )
         {
            AV14Roles.Add(AV10Role, 0);
         }
      }

      /// <summary>
      /// Shutdown for this procedure: closes cursors, closes connections only when this instance
      /// owns its context (IsMain), then calls exitApplication.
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

      /// <summary>
      /// Allocates a one-element array for each column a cursor returns, then builds pr_default
      /// with those arrays grouped per cursor in the order 0, 1, 2, which getResults relies on when
      /// it fills buf by index.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         // String buffers start as "" and null flags as false, so fields copied from the buffers
         // before any row is read hold these defaults.
         P00172_A286UserGUID = new string[] {""} ;
         P00172_A1RepId = new int[1] ;
         P00172_A503UserRepMainRoleId = new long[1] ;
         P00172_n503UserRepMainRoleId = new bool[] {false} ;
         A286UserGUID = "";
         P00173_A78UserMemRoleRoleId = new long[1] ;
         P00173_A1RepId = new int[1] ;
         P00173_A286UserGUID = new string[] {""} ;
         P00173_A997UserMemRoleRoleGUID = new string[] {""} ;
         P00173_n997UserMemRoleRoleGUID = new bool[] {false} ;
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
         A372UserMemRoleCreDate = (DateTime)(DateTime.MinValue);
         A952UserMemRoleCreUser = "";
         A953UserMemRoleUpdDate = (DateTime)(DateTime.MinValue);
         A954UserMemRoleUpdUser = "";
         // Placeholders that are replaced later: AV10Role is recreated for each row and
         // AV11RoleChk is assigned inside S111.
         AV10Role = new SdtRoleSDT(context);
         // Receives the errors from each child lookup; it is reused from one lookup to the next
         // and merged into AV19Errors after each one.
         AV20Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         P00174_A78UserMemRoleRoleId = new long[1] ;
         P00174_A1RepId = new int[1] ;
         P00174_A286UserGUID = new string[] {""} ;
         P00174_A997UserMemRoleRoleGUID = new string[] {""} ;
         P00174_n997UserMemRoleRoleGUID = new bool[] {false} ;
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
         // Pairs the cursor definitions from gamusergivenidgetroles__default with these buffer
         // groups; the outer array's position must match the cursor numbers used in execute,
         // getStatus and close.
         pr_default = new DataStoreProvider(context, new gamusergivenidgetroles__default(),
            new Object[][] {
                new Object[] {
               P00172_A286UserGUID, P00172_A1RepId, P00172_A503UserRepMainRoleId, P00172_n503UserRepMainRoleId
               }
               , new Object[] {
               P00173_A78UserMemRoleRoleId, P00173_A1RepId, P00173_A286UserGUID, P00173_A997UserMemRoleRoleGUID, P00173_n997UserMemRoleRoleGUID, P00173_A996UserMemRoleRoleExtId, P00173_n996UserMemRoleRoleExtId, P00173_A998UserMemRoleRoleName, P00173_n998UserMemRoleRoleName, P00173_A995UserMemRoleRoleDsc,
               P00173_n995UserMemRoleRoleDsc, P00173_A999UserMemRoleRoleSecPolId, P00173_n999UserMemRoleRoleSecPolId, P00173_A372UserMemRoleCreDate, P00173_n372UserMemRoleCreDate, P00173_A952UserMemRoleCreUser, P00173_n952UserMemRoleCreUser, P00173_A953UserMemRoleUpdDate, P00173_n953UserMemRoleUpdDate, P00173_A954UserMemRoleUpdUser,
               P00173_n954UserMemRoleUpdUser
               }
               , new Object[] {
               P00174_A78UserMemRoleRoleId, P00174_A1RepId, P00174_A286UserGUID, P00174_A997UserMemRoleRoleGUID, P00174_n997UserMemRoleRoleGUID, P00174_A996UserMemRoleRoleExtId, P00174_n996UserMemRoleRoleExtId, P00174_A998UserMemRoleRoleName, P00174_n998UserMemRoleRoleName, P00174_A995UserMemRoleRoleDsc,
               P00174_n995UserMemRoleRoleDsc, P00174_A999UserMemRoleRoleSecPolId, P00174_n999UserMemRoleRoleSecPolId, P00174_A372UserMemRoleCreDate, P00174_n372UserMemRoleCreDate, P00174_A952UserMemRoleCreUser, P00174_n952UserMemRoleCreUser, P00174_A953UserMemRoleUpdDate, P00174_n953UserMemRoleUpdDate, P00174_A954UserMemRoleUpdUser,
               P00174_n954UserMemRoleUpdUser
               }
            }
         );
         // Clears the context's error code before any cursor runs.
         context.Gx_err = 0;
      }

      /// <summary>
      /// Set to 1 by cursor 0's loop when the user has a row in the repository, and left at 0
      /// otherwise.
      /// </summary>
      private short AV25GXLvl4 ;
      private int A1RepId ;
      private int A999UserMemRoleRoleSecPolId ;
      /// <summary>
      /// 1-based loop index used by S111 while scanning AV14Roles.
      /// </summary>
      private int AV28GXV1 ;
      private long A503UserRepMainRoleId ;
      /// <summary>
      /// The user's main role id in the repository, or 0 when the user has no row there; it is
      /// passed to cursors 1 and 2.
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
      private bool AV21GetChildrenRoles ;
      private bool n503UserRepMainRoleId ;
      private bool n997UserMemRoleRoleGUID ;
      private bool n996UserMemRoleRoleExtId ;
      private bool n998UserMemRoleRoleName ;
      private bool n995UserMemRoleRoleDsc ;
      private bool n999UserMemRoleRoleSecPolId ;
      private bool n372UserMemRoleCreDate ;
      private bool n952UserMemRoleCreUser ;
      private bool n953UserMemRoleUpdDate ;
      private bool n954UserMemRoleUpdUser ;
      /// <summary>
      /// Checked after S111 to decide whether to stop early; S111 does not assign it.
      /// </summary>
      private bool returnInSub ;
      /// <summary>
      /// S111's result: true when no role in the list has AV10Role's id.
      /// </summary>
      private bool AV13RoleOK ;
      private string A996UserMemRoleRoleExtId ;
      private string A952UserMemRoleCreUser ;
      private string A954UserMemRoleUpdUser ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Runs the three cursors defined in gamusergivenidgetroles__default, addressed by index 0, 1
      /// and 2.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Row buffers for cursor 0: user GUID, repository id, main role id and that id's null flag.
      /// </summary>
      private string[] P00172_A286UserGUID ;
      private int[] P00172_A1RepId ;
      private long[] P00172_A503UserRepMainRoleId ;
      private bool[] P00172_n503UserRepMainRoleId ;
      /// <summary>
      /// Row buffers for cursor 1. Each nullable role column is followed by its null flag, in the
      /// order that getResults case 1 writes them.
      /// </summary>
      private long[] P00173_A78UserMemRoleRoleId ;
      private int[] P00173_A1RepId ;
      private string[] P00173_A286UserGUID ;
      private string[] P00173_A997UserMemRoleRoleGUID ;
      private bool[] P00173_n997UserMemRoleRoleGUID ;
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
      /// Row buffers for cursor 2, laid out the same way as cursor 1's so that both loops copy
      /// fields identically.
      /// </summary>
      private long[] P00174_A78UserMemRoleRoleId ;
      private int[] P00174_A1RepId ;
      private string[] P00174_A286UserGUID ;
      private string[] P00174_A997UserMemRoleRoleGUID ;
      private bool[] P00174_n997UserMemRoleRoleGUID ;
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
      private GXBaseCollection<SdtRoleSDT> aP3_Roles ;
      private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV19Errors ;
      private GXBaseCollection<SdtErrorSDT> AV20Errors2 ;
      private GXBaseCollection<SdtRoleSDT> AV14Roles ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtRoleSDT AV10Role ;
      private SdtRoleSDT AV11RoleChk ;
   }

   /// <summary>
   /// Data-store helper for the procedure: holds the SQL for the three cursors and copies each
   /// fetched row into the buffers that initialize bound to it.
   /// </summary>
   public class gamusergivenidgetroles__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Returns one ForEachCursor per definition, in the same order as the cursor indexes used by
      /// the procedure.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
       };
    }

    /// <summary>
    /// Static, so the definitions are built once and then shared by every helper instance.
    /// </summary>
    private static CursorDef[] def;

    /// <summary>
    /// Builds the definitions on first use only; later calls find def already set and leave it
    /// unchanged.
    /// </summary>
    private void cursorDefinitions( )
    {
      if ( def == null )
      {
       // The three queries share their parameters in the same order: user GUID, then repository
       // id, then (for cursors 1 and 2) a role id. Cursor 1 matches that role id with "=", and
       // cursor 2 excludes it with "<>".
       def = new CursorDef[] {
          new CursorDef("P00172", "SELECT `UserGUID`, `RepId`, `UserRepMainRoleId` FROM `GAMUserRepository` WHERE `UserGUID` = ( ?) AND `RepId` = ( ?) ORDER BY `UserGUID`, `RepId`  LIMIT 1",true, GxErrorMask.GX_NOMASK, false, this,1,0,false )
         ,new CursorDef("P00173", "SELECT T1.`UserMemRoleRoleId`, T1.`RepId`, T1.`UserGUID`, T2.`RoleGUID` AS UserMemRoleRoleGUID, T2.`RoleExtId` AS UserMemRoleRoleExtId, T2.`RoleName` AS UserMemRoleRoleName, T2.`RoleDsc` AS UserMemRoleRoleDsc, T2.`RoleSecPolId` AS UserMemRoleRoleSecPolId, T1.`UserMemRoleCreDate`, T1.`UserMemRoleCreUser`, T1.`UserMemRoleUpdDate`, T1.`UserMemRoleUpdUser` FROM (`GAMUserRoleMember` T1 INNER JOIN `GAMRole` T2 ON T2.`RoleId` = T1.`UserMemRoleRoleId`) WHERE T1.`UserGUID` = ( ?) AND T1.`RepId` = ( ?) AND T1.`UserMemRoleRoleId` = ( ?) ORDER BY T1.`UserGUID`, T1.`RepId`, T1.`UserMemRoleRoleId`  ",true, GxErrorMask.GX_NOMASK, false, this,0,0,true )
         ,new CursorDef("P00174", "SELECT T1.`UserMemRoleRoleId`, T1.`RepId`, T1.`UserGUID`, T2.`RoleGUID` AS UserMemRoleRoleGUID, T2.`RoleExtId` AS UserMemRoleRoleExtId, T2.`RoleName` AS UserMemRoleRoleName, T2.`RoleDsc` AS UserMemRoleRoleDsc, T2.`RoleSecPolId` AS UserMemRoleRoleSecPolId, T1.`UserMemRoleCreDate`, T1.`UserMemRoleCreUser`, T1.`UserMemRoleUpdDate`, T1.`UserMemRoleUpdUser` FROM (`GAMUserRoleMember` T1 INNER JOIN `GAMRole` T2 ON T2.`RoleId` = T1.`UserMemRoleRoleId`) WHERE T1.`UserGUID` = ( ?) AND T1.`RepId` = ( ?) AND T1.`UserMemRoleRoleId` <> ( ?) ORDER BY T1.`UserGUID`, T1.`RepId`, T1.`UserMemRoleRoleId`  ",true, GxErrorMask.GX_NOMASK, false, this,50,0,true )
       };
      }
   }

    /// <summary>
    /// Copies the current row of the given cursor into buf, where each buf entry is that cursor's
    /// one-element array from initialize and column numbers start at 1.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Cursor 0: the GUID is read with length 40, and a null flag is kept only for the
             // main role id in column 3.
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 40);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
                return;
             // Cursor 1: the role id, repository id and user GUID have no null flags; each later
             // column is followed by its wasNull flag, and the description in column 7 is read as
             // a varchar with no length given.
             case 1 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 40);
                ((string[]) buf[3])[0] = rslt.getString(4, 40);
                ((bool[]) buf[4])[0] = rslt.wasNull(4);
                ((string[]) buf[5])[0] = rslt.getString(5, 20);
                ((bool[]) buf[6])[0] = rslt.wasNull(5);
                ((string[]) buf[7])[0] = rslt.getString(6, 160);
                ((bool[]) buf[8])[0] = rslt.wasNull(6);
                ((string[]) buf[9])[0] = rslt.getVarchar(7);
                ((bool[]) buf[10])[0] = rslt.wasNull(7);
                ((int[]) buf[11])[0] = rslt.getInt(8);
                ((bool[]) buf[12])[0] = rslt.wasNull(8);
                ((DateTime[]) buf[13])[0] = rslt.getGXDateTime(9);
                ((bool[]) buf[14])[0] = rslt.wasNull(9);
                ((string[]) buf[15])[0] = rslt.getString(10, 40);
                ((bool[]) buf[16])[0] = rslt.wasNull(10);
                ((DateTime[]) buf[17])[0] = rslt.getGXDateTime(11);
                ((bool[]) buf[18])[0] = rslt.wasNull(11);
                ((string[]) buf[19])[0] = rslt.getString(12, 40);
                ((bool[]) buf[20])[0] = rslt.wasNull(12);
                return;
             // Cursor 2 uses the same column-to-buffer mapping as cursor 1, since both queries
             // select the same twelve columns.
             case 2 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 40);
                ((string[]) buf[3])[0] = rslt.getString(4, 40);
                ((bool[]) buf[4])[0] = rslt.wasNull(4);
                ((string[]) buf[5])[0] = rslt.getString(5, 20);
                ((bool[]) buf[6])[0] = rslt.wasNull(5);
                ((string[]) buf[7])[0] = rslt.getString(6, 160);
                ((bool[]) buf[8])[0] = rslt.wasNull(6);
                ((string[]) buf[9])[0] = rslt.getVarchar(7);
                ((bool[]) buf[10])[0] = rslt.wasNull(7);
                ((int[]) buf[11])[0] = rslt.getInt(8);
                ((bool[]) buf[12])[0] = rslt.wasNull(8);
                ((DateTime[]) buf[13])[0] = rslt.getGXDateTime(9);
                ((bool[]) buf[14])[0] = rslt.wasNull(9);
                ((string[]) buf[15])[0] = rslt.getString(10, 40);
                ((bool[]) buf[16])[0] = rslt.wasNull(10);
                ((DateTime[]) buf[17])[0] = rslt.getGXDateTime(11);
                ((bool[]) buf[18])[0] = rslt.wasNull(11);
                ((string[]) buf[19])[0] = rslt.getString(12, 40);
                ((bool[]) buf[20])[0] = rslt.wasNull(12);
                return;
       }
    }

 }

}
