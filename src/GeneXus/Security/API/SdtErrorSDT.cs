using System;
namespace GeneXus.Security.API
{
   public class SdtErrorSDT : GxUserType
   {
      public SdtErrorSDT( )
      {
         initialize( );
      }

      public SdtErrorSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Message = "";
      }

      public long gxTpr_Code { get; set; }
      public string gxTpr_Message { get; set; }
   }
}
