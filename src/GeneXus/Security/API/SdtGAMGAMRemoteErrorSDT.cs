using System;
namespace GeneXus.Security.API
{
   public class SdtGAMGAMRemoteErrorSDT : GxUserType
   {
      public SdtGAMGAMRemoteErrorSDT( )
      {
         initialize( );
      }

      public SdtGAMGAMRemoteErrorSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Error_message = "";
      }

      public long gxTpr_Error_code { get; set; }
      public string gxTpr_Error_message { get; set; }
   }
}
