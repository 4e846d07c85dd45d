using System;
namespace GeneXus.Security.API
{
   public class SdtConnection_Property : GxUserType
   {
      public SdtConnection_Property( )
      {
         initialize( );
      }

      public SdtConnection_Property( IGxContext context ) : base(context)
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
