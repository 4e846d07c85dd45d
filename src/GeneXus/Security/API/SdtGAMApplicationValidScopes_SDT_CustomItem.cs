using System;
namespace GeneXus.Security.API
{
   public class SdtGAMApplicationValidScopes_SDT_CustomItem : GxUserType
   {
      public SdtGAMApplicationValidScopes_SDT_CustomItem( )
      {
         initialize( );
      }

      public SdtGAMApplicationValidScopes_SDT_CustomItem( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Scope = "";
      }

      public bool gxTpr_Access { get; set; }
      public string gxTpr_Scope { get; set; }
   }
}
