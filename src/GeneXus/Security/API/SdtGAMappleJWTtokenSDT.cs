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
         gxTpr_Email = "";
      }

      public string gxTpr_Sub { get; set; }
      public string gxTpr_Email { get; set; }
      public bool gxTpr_Email_verified { get; set; }
   }
}
