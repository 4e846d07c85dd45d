/*
 * Returns the roles of a GAM user together with any errors. executePrivate asks
 * gamusergivenidgetroles for the roles of either the user's own GUID or, for an auto-registered
 * user, the repository's anonymous user GUID. It appends that call's errors to the output list
 * through gamconcaterrors. When that yields neither roles nor errors, it falls back to
 * gamreturndefaultrepositoryroles, using the repository id and default role id.
 */
using System;
using GeneXus.Utils;

namespace Jalnora.Security.API
{
    public class gamgetuserroles : GeneXus.Procedure.GXProcedure
    {
        public gamgetuserroles( )
        {
            context = new GeneXus.Application.GxContext( );
            GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
            IsMain = true;
            context.SetDefaultTheme("Modern");
        }

        public gamgetuserroles( GeneXus.Application.IGxContext context )
        {
            this.context = context;
            IsMain = false;
        }

        public void release( )
        {
        }

        /// <summary>
        /// Both outputs are new empty collections set before initialize. AV11Roles is then replaced
        /// by the collection the called procedure returns through its out parameter, so the one
        /// created here serves only as a starting value.
        /// </summary>
        public void execute( SdtCacheRepository aP0_CacheRepository ,
                             SdtUserSDT aP1_User ,
                             out GXBaseCollection<SdtRoleSDT> aP2_Roles ,
                             out GXBaseCollection<SdtErrorSDT> aP3_Errors )
        {
            this.AV12CacheRepository = aP0_CacheRepository;
            this.AV10User = aP1_User;
            this.AV11Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
            this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
            initialize();
            executePrivate();
            aP2_Roles=this.AV11Roles;
            aP3_Errors=this.AV8Errors;
         }

        /// <summary>
        /// Same work as execute, but the errors are the return value and the roles come back
        /// through the out parameter.
        /// </summary>
        public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                         SdtUserSDT aP1_User ,
                                                         out GXBaseCollection<SdtRoleSDT> aP2_Roles )
        {
            this.AV12CacheRepository = aP0_CacheRepository;
            this.AV10User = aP1_User;
            this.AV11Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
            this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
            initialize();
            executePrivate();
            aP2_Roles=this.AV11Roles;
            aP3_Errors=this.AV8Errors;
            return AV8Errors ;
         }

        /// <summary>
        /// Runs executePrivate on a thread pool thread, using a new instance with its own context
        /// configured from this one.
        /// </summary>
        public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   SdtUserSDT aP1_User ,
                                   out GXBaseCollection<SdtRoleSDT> aP2_Roles ,
                                   out GXBaseCollection<SdtErrorSDT> aP3_Errors )
        {
            gamgetuserroles objgamgetuserroles;
            objgamgetuserroles = new gamgetuserroles();
            objgamgetuserroles.AV12CacheRepository = aP0_CacheRepository;
            objgamgetuserroles.AV10User = aP1_User;
            objgamgetuserroles.AV11Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
            objgamgetuserroles.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
            objgamgetuserroles.context.SetSubmitInitialConfig(context);
            objgamgetuserroles.initialize();
            System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamgetuserroles);
            aP2_Roles=this.AV11Roles;
            aP3_Errors=this.AV8Errors;
         }

        private void executePrivateCatch( object stateInfo )
        {
            try
            {
                ((gamgetuserroles)stateInfo).executePrivate();
            }
            catch ( Exception e )
            {
                GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
                throw e;
            }
        }

        void executePrivate( )
        {
            // An auto-registered user gets the roles of the repository's anonymous user, not roles
            // looked up by their own GUID.
            if ( AV10User.gxTpr_Isautoregistereduser )
            {
               new gamusergivenidgetroles(context ).execute( AV12CacheRepository, AV12CacheRepository.gxTpr_Anonymoususerguid, true, out  AV11Roles, out  AV9Errors2) ;
               new gamconcaterrors(context ).execute( ref  AV8Errors,  AV9Errors2) ;
            }
            else
            {
               new gamusergivenidgetroles(context ).execute( AV12CacheRepository, AV10User.gxTpr_Guid, true, out  AV11Roles, out  AV9Errors2) ;
               new gamconcaterrors(context ).execute( ref  AV8Errors,  AV9Errors2) ;
            }
            // The fallback runs only when the role list is empty and no error was reported, so a
            // lookup that reported errors does not fall back to the default roles. The fallback's
            // own errors are appended the same way.
            if ( ( AV8Errors.Count == 0 ) && ( AV11Roles.Count == 0 ) )
            {
               new gamreturndefaultrepositoryroles(context ).execute( AV12CacheRepository.gxTpr_Id, AV12CacheRepository.gxTpr_Defaultroleid, out  AV11Roles, out  AV9Errors2) ;
               new gamconcaterrors(context ).execute( ref  AV8Errors,  AV9Errors2) ;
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

        /// <summary>
        /// AV9Errors2 is the out target of each called procedure. Each call replaces it, and it is
        /// handed to gamconcaterrors, which takes AV8Errors by ref, right after the call and before
        /// the next call overwrites it.
        /// </summary>
        public override void initialize( )
        {
            AV9Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
            context.Gx_err = 0;
         }

        private GXBaseCollection<SdtRoleSDT> aP2_Roles ;
        private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
        private GXBaseCollection<SdtErrorSDT> AV8Errors ;
        private GXBaseCollection<SdtErrorSDT> AV9Errors2 ;
        private GXBaseCollection<SdtRoleSDT> AV11Roles ;
        private SdtUserSDT AV10User ;
        private SdtCacheRepository AV12CacheRepository ;
   }

}
