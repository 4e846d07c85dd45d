using System;
namespace GeneXus.Security.API
{
   public class SdtGAMGetUserDataValid_SDT : GxUserType
   {
      public SdtGAMGetUserDataValid_SDT( )
      {
         initialize( );
      }

      public SdtGAMGetUserDataValid_SDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
      }

      public bool gxTpr_Isactive { get; set; }
      public bool gxTpr_Isblocked { get; set; }
      public bool gxTpr_Isdeleted { get; set; }
      public bool gxTpr_Issamenamespace { get; set; }
   }
}
