using System;
namespace GeneXus.Security.API
{
   public class SdtApplication_GAM : GxUserType
   {
      public SdtApplication_GAM( )
      {
         initialize( );
      }

      public SdtApplication_GAM( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Id = "";
      }

      public string gxTpr_Id { get; set; }
   }
}
