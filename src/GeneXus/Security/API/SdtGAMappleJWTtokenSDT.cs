using System;
namespace GeneXus.Security.API
{
   public class SdtGAMappleJWTtokenSDT : GxUserType
   {
      public SdtGAMappleJWTtokenSDT( )
      {
         initialize( );
      }

      public SdtGAMappleJWTtokenSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Sub = "";
      }

      public string gxTpr_Sub { get; set; }
   }
}
