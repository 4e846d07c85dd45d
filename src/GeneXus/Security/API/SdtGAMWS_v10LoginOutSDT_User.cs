using System;
namespace GeneXus.Security.API
{
   public class SdtGAMWS_v10LoginOutSDT_User : GxUserType
   {
      public SdtGAMWS_v10LoginOutSDT_User( )
      {
         initialize( );
      }

      public SdtGAMWS_v10LoginOutSDT_User( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Code = "";
         gxTpr_Email = "";
         gxTpr_Firstname = "";
         gxTpr_Lastname = "";
         gxTpr_Roles = new GXBaseCollection<SdtGAMWS_v10LoginOutUserSDT_RoleItem>(context, "GAMWS_v10LoginOutUserSDT_RoleItem", "genexus.security");
      }

      public string gxTpr_Code { get; set; }
      public string gxTpr_Email { get; set; }
      public string gxTpr_Firstname { get; set; }
      public string gxTpr_Lastname { get; set; }
      public GXBaseCollection<SdtGAMWS_v10LoginOutUserSDT_RoleItem> gxTpr_Roles { get; set; }
   }
}
