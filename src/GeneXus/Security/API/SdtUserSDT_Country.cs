using System;
namespace GeneXus.Security.API
{
   public class SdtUserSDT_Country : GxUserType
   {
      public SdtUserSDT_Country( )
      {
         initialize( );
      }

      public SdtUserSDT_Country( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Id = "";
         gxTpr_Name = "";
      }

      public string gxTpr_Id { get; set; }
      public string gxTpr_Name { get; set; }
   }
}
