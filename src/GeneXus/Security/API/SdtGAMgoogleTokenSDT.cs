using System;
namespace GeneXus.Security.API
{
   public class SdtGAMgoogleTokenSDT : GxUserType
   {
      public SdtGAMgoogleTokenSDT( )
      {
         initialize( );
      }

      public SdtGAMgoogleTokenSDT( IGxContext context ) : base(context)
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
