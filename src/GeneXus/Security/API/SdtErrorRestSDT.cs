using System;
namespace GeneXus.Security.API
{
   public class SdtErrorRestSDT : GxUserType
   {
      public SdtErrorRestSDT( )
      {
         initialize( );
      }

      public SdtErrorRestSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Error = new SdtErrorSDT(context);
      }

      public SdtErrorSDT gxTpr_Error { get; set; }
   }
}
