using System;
namespace GeneXus.Security.API
{
   public class SdtGAMgoogleErrorSDT : GxUserType
   {
      public SdtGAMgoogleErrorSDT( )
      {
         initialize( );
      }

      public SdtGAMgoogleErrorSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Error = "";
         gxTpr_Error_description = "";
      }

      public string gxTpr_Error { get; set; }
      public string gxTpr_Error_description { get; set; }
   }
}
