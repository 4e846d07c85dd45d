using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Replaces the session's role list by the given roles (id, GUID, name and external id of each).
   /// </summary>
   public class gamassignuserrolestosession : GXProcedure
   {
      public gamassignuserrolestosession( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           GXBaseCollection<SdtRoleSDT> aP1_Roles ,
                           ref SdtSessionSDT aP2_Session )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9Roles = aP1_Roles;
         this.AV10Session = aP2_Session;
         initialize();
         executePrivate();
         aP2_Session=this.AV10Session;
      }

      public SdtSessionSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                       GXBaseCollection<SdtRoleSDT> aP1_Roles )
      {
         execute(aP0_CacheRepository, aP1_Roles, ref aP2_Session);
         return AV10Session ;
      }

      void executePrivate( )
      {
         AV10Session.gxTpr_Roles.Clear();
         AV13GXV1 = 1;
         while ( AV13GXV1 <= AV9Roles.Count )
         {
            AV11Role = ((SdtRoleSDT)AV9Roles.Item(AV13GXV1));
            AV12SessionRole = new SdtSessionRoleSDT(context);
            AV12SessionRole.gxTpr_Id = AV11Role.gxTpr_Id;
            AV12SessionRole.gxTpr_Guid = AV11Role.gxTpr_Guid;
            AV12SessionRole.gxTpr_Name = AV11Role.gxTpr_Name;
            AV12SessionRole.gxTpr_Externalid = AV11Role.gxTpr_Externalid;
            AV10Session.gxTpr_Roles.Add(AV12SessionRole, 0);
            AV13GXV1 = (int)(AV13GXV1+1);
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMAssignUserRolesToSession - &Session.Roles:"+AV10Session.gxTpr_Roles.ToJSonString(false));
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
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV11Role = new SdtRoleSDT(context);
         AV12SessionRole = new SdtSessionRoleSDT(context);
      }

      private int AV13GXV1 ;
      private GXBaseCollection<SdtRoleSDT> AV9Roles ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtSessionSDT aP2_Session ;
      private SdtSessionSDT AV10Session ;
      private SdtRoleSDT AV11Role ;
      private SdtSessionRoleSDT AV12SessionRole ;
   }

}
