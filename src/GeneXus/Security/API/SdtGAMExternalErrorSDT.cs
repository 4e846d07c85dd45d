using System;
namespace GeneXus.Security.API
{
   public class SdtGAMExternalErrorSDT : GxUserType
   {
      public SdtGAMExternalErrorSDT( )
      {
         initialize( );
      }

      public SdtGAMExternalErrorSDT( IGxContext context ) : base(context)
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
