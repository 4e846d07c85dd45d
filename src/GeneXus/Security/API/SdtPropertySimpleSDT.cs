using System;
namespace GeneXus.Security.API
{
   public class SdtPropertySimpleSDT : GxUserType
   {
      public SdtPropertySimpleSDT( )
      {
         initialize( );
      }

      public SdtPropertySimpleSDT( IGxContext context ) : base(context)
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
