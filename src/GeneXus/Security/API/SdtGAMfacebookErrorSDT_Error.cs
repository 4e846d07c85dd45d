using System;
namespace GeneXus.Security.API
{
   public class SdtGAMfacebookErrorSDT_Error : GxUserType
   {
      public SdtGAMfacebookErrorSDT_Error( )
      {
         initialize( );
      }

      public SdtGAMfacebookErrorSDT_Error( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Message = "";
         gxTpr_Type = "";
      }

      public string gxTpr_Message { get; set; }
      public string gxTpr_Type { get; set; }
   }
}
