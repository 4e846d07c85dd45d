using System;
namespace GeneXus.Security.API
{
   public class SdtGAMApplicationValidScopes_SDT : GxUserType
   {
      public SdtGAMApplicationValidScopes_SDT( )
      {
         initialize( );
      }

      public SdtGAMApplicationValidScopes_SDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Custom = new GXBaseCollection<SdtGAMApplicationValidScopes_SDT_CustomItem>(context, "GAMApplicationValidScopes_SDT_CustomItem", "genexus.security");
      }

      public GXBaseCollection<SdtGAMApplicationValidScopes_SDT_CustomItem> gxTpr_Custom { get; set; }
      public bool gxTpr_Gam_user_additional_data { get; set; }
      public bool gxTpr_Gam_user_data { get; set; }
      public bool gxTpr_Gam_user_roles { get; set; }
      public bool gxTpr_Session_app_data { get; set; }
      public bool gxTpr_Session_initial_prop { get; set; }
   }
}
