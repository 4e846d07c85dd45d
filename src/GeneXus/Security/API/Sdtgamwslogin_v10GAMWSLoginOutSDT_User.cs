using System;
namespace GeneXus.Security.API
{
   public class Sdtgamwslogin_v10GAMWSLoginOutSDT_User : GxUserType
   {
      public Sdtgamwslogin_v10GAMWSLoginOutSDT_User( )
      {
         initialize( );
      }

      public Sdtgamwslogin_v10GAMWSLoginOutSDT_User( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Code = "";
         gxTpr_Email = "";
         gxTpr_Firstname = "";
         gxTpr_Lastname = "";
         gxTpr_Roles = new GXBaseCollection<Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem>(context, "gamwslogin_v10GAMWSLoginOutUserSDT_RoleItem", "genexus.security");
      }

      public string gxTpr_Code { get; set; }
      public string gxTpr_Email { get; set; }
      public string gxTpr_Firstname { get; set; }
      public string gxTpr_Lastname { get; set; }
      public GXBaseCollection<Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem> gxTpr_Roles { get; set; }
   }
}
