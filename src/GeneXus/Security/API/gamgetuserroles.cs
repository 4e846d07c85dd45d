/*
 * Looks up a user's roles and falls back to the repository's default role when the user has none.
 * An auto-registered user is resolved through the repository's anonymous user guid, any other user
 * through its own guid, both by gamusergivenidgetroles. gamconcaterrors appends each callee's
 * errors to a running list. Only when that list is empty and no role came back does
 * gamreturndefaultrepositoryroles replace the roles with the default ones.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using System;
using GeneXus;
using System.Xml.Serialization;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   public class gamgetuserroles : GXProcedure
   {
      /// <summary>
      /// Standalone use: own context and data stores, with connections closed in cleanup.
      /// </summary>
      public gamgetuserroles( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context and leaves its connections open.
      /// </summary>
      public gamgetuserroles( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// initialize replaces the roles collection created here before the run, so the caller
      /// receives the one filled by the lookups.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtUserSDT aP1_User ,
                           out GXBaseCollection<SdtRoleSDT> aP2_Roles )
      {
         this.AV12CacheRepository = aP0_CacheRepository;
         this.AV10User = aP1_User;
         this.AV11Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
         initialize();
         executePrivate();
         aP2_Roles=this.AV11Roles;
      }

      /// <summary>
      /// Returns the roles as a value instead of through an out parameter.
      /// </summary>
      public GXBaseCollection<SdtRoleSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                      SdtUserSDT aP1_User )
      {
         execute(aP0_CacheRepository, aP1_User, out aP2_Roles);
         return AV11Roles ;
      }

      /// <summary>
      /// Runs on a new instance, configured from this context, through Submit.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtUserSDT aP1_User ,
                                 out GXBaseCollection<SdtRoleSDT> aP2_Roles )
      {
         gamgetuserroles objgamgetuserroles;
         objgamgetuserroles = new gamgetuserroles();
         objgamgetuserroles.AV12CacheRepository = aP0_CacheRepository;
         objgamgetuserroles.AV10User = aP1_User;
         objgamgetuserroles.AV11Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
         objgamgetuserroles.context.SetSubmitInitialConfig(context);
         objgamgetuserroles.initialize();
         Submit( executePrivateCatch,objgamgetuserroles);
         aP2_Roles=this.AV11Roles;
      }

      /// <summary>
      /// Logs any exception to the event log and rethrows it.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgetuserroles)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMGetUserRoles ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+AV12CacheRepository.gxTpr_Id);
            context.StatusMessage( "GAMTrace-Parm2:"+AV10User.gxTpr_Guid+"   IsAutoRegisteredUser:"+StringUtil.BoolToStr( AV10User.gxTpr_Isautoregistereduser));
         }
         // Auto-registered users take the roles of the repository's anonymous user, not those of
         // their own guid.
         if ( AV10User.gxTpr_Isautoregistereduser )
         {
            new gamusergivenidgetroles(context ).execute( AV12CacheRepository,  AV12CacheRepository.gxTpr_Anonymoususerguid,  true, out  AV11Roles, out  AV9Errors2) ;
            // Errors accumulate in AV8Errors; each callee's errors arrive in AV9Errors2 and are
            // merged in.
            new gamconcaterrors(context ).execute( ref  AV8Errors,  AV9Errors2) ;
         }
         else
         {
            new gamusergivenidgetroles(context ).execute( AV12CacheRepository,  AV10User.gxTpr_Guid,  true, out  AV11Roles, out  AV9Errors2) ;
            new gamconcaterrors(context ).execute( ref  AV8Errors,  AV9Errors2) ;
         }
         // Falls back only when the lookup added no errors and returned no roles; a failed lookup
         // keeps its result.
         if ( ( AV8Errors.Count == 0 ) && ( AV11Roles.Count == 0 ) )
         {
            if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace- Load Default Role.");
            }
            // Replaces the empty roles with those for the repository's default role id.
            new gamreturndefaultrepositoryroles(context ).execute( AV12CacheRepository.gxTpr_Id,  AV12CacheRepository.gxTpr_Defaultroleid, out  AV11Roles, out  AV9Errors2) ;
            new gamconcaterrors(context ).execute( ref  AV8Errors,  AV9Errors2) ;
         }
         if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Roles:"+AV11Roles.ToJSonString(false));
            context.StatusMessage( "GAMTrace-&Errors..:"+AV8Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMGetUserRoles ====== END ---");
         }
         cleanup();
      }

      /// <summary>
      /// Closes connections only for a standalone instance; ExitApp runs either way.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if (IsMain)
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Starts each run with empty roles and empty error lists.
      /// </summary>
      public override void initialize( )
      {
         AV11Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "");
         AV9Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
      }

      private GXBaseCollection<SdtRoleSDT> aP2_Roles ;
      /// <summary>
      /// Holds each callee's errors until they are merged.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV9Errors2 ;
      private GXBaseCollection<SdtErrorSDT> AV8Errors ;
      private GXBaseCollection<SdtRoleSDT> AV11Roles ;
      private SdtUserSDT AV10User ;
      private SdtCacheRepository AV12CacheRepository ;
   }

}
