using System;
namespace GeneXus.Security.API
{
   public class SdtGAMtwitterErrorSDT : GxUserType
   {
      public SdtGAMtwitterErrorSDT( )
      {
         initialize( );
      }

      public SdtGAMtwitterErrorSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Message = "";
      }

      public short gxTpr_Code { get; set; }
      public string gxTpr_Message { get; set; }
   }
}
