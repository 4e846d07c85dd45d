using System;
namespace GeneXus.Security.API
{
   public class SdtGAMappleErrorSDT : GxUserType
   {
      public SdtGAMappleErrorSDT( )
      {
         initialize( );
      }

      public SdtGAMappleErrorSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Error = "";
      }

      public string gxTpr_Error { get; set; }
   }
}
