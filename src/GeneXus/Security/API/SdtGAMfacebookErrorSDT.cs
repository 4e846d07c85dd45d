using System;
namespace GeneXus.Security.API
{
   public class SdtGAMfacebookErrorSDT : GxUserType
   {
      public SdtGAMfacebookErrorSDT( )
      {
         initialize( );
      }

      public SdtGAMfacebookErrorSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Error = new SdtGAMfacebookErrorSDT_Error(context);
      }

      public SdtGAMfacebookErrorSDT_Error gxTpr_Error { get; set; }
   }
}
