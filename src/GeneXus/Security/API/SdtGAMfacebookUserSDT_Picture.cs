using System;
namespace GeneXus.Security.API
{
   public class SdtGAMfacebookUserSDT_Picture : GxUserType
   {
      public SdtGAMfacebookUserSDT_Picture( )
      {
         initialize( );
      }

      public SdtGAMfacebookUserSDT_Picture( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Data = new SdtGAMfacebookUserSDT_Picture_Data(context);
      }

      public SdtGAMfacebookUserSDT_Picture_Data gxTpr_Data { get; set; }
   }
}
