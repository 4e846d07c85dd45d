using System;
namespace GeneXus.Security.API
{
   public class SdtAPISessionParSDT_Twofactorauthentication : GxUserType
   {
      public SdtAPISessionParSDT_Twofactorauthentication( )
      {
         initialize( );
      }

      public SdtAPISessionParSDT_Twofactorauthentication( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
      }

      public bool gxTpr_Enable { get; set; }
      public int gxTpr_Firstauthenticationfactorexpiration { get; set; }
      public bool gxTpr_Forceforallusers { get; set; }
   }
}
