using System;
namespace GeneXus.Security.API
{
   public class SdtGAMfacebookTokenSDT : GxUserType
   {
      public SdtGAMfacebookTokenSDT( )
      {
         initialize( );
      }

      public SdtGAMfacebookTokenSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Access_token = "";
      }

      public string gxTpr_Access_token { get; set; }
   }
}
