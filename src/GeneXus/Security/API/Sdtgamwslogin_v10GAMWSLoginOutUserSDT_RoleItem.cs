using System;
namespace GeneXus.Security.API
{
   public class Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem : GxUserType
   {
      public Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem( )
      {
         initialize( );
      }

      public Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem( IGxContext context ) : base(context)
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
