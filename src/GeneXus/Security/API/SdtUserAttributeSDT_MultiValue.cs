using System;
namespace GeneXus.Security.API
{
   public class SdtUserAttributeSDT_MultiValue : GxUserType
   {
      public SdtUserAttributeSDT_MultiValue( )
      {
         initialize( );
      }

      public SdtUserAttributeSDT_MultiValue( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Id = "";
         gxTpr_Value = "";
      }

      public string gxTpr_Id { get; set; }
      public string gxTpr_Value { get; set; }
   }
}
