using System;
namespace GeneXus.Security.API
{
   public class SdtGAMWS_v10LoginOutUserSDT_RoleItem : GxUserType
   {
      public SdtGAMWS_v10LoginOutUserSDT_RoleItem( )
      {
         initialize( );
      }

      public SdtGAMWS_v10LoginOutUserSDT_RoleItem( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Rolecode = "";
      }

      public string gxTpr_Rolecode { get; set; }
   }
}
