using System;
namespace GeneXus.Security.API
{
   public class SdtGAMfacebookUserSDT_Picture_Data : GxUserType
   {
      public SdtGAMfacebookUserSDT_Picture_Data( )
      {
         initialize( );
      }

      public SdtGAMfacebookUserSDT_Picture_Data( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Url = "";
      }

      public string gxTpr_Url { get; set; }
   }
}
