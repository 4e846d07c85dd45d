using System;
namespace GeneXus.Security.API
{
   public class SdtDescriptionSDT : GxUserType
   {
      public SdtDescriptionSDT( )
      {
         initialize( );
      }

      public SdtDescriptionSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Language = "";
         gxTpr_Name = "";
         gxTpr_Text = "";
      }

      public string gxTpr_Language { get; set; }
      public string gxTpr_Name { get; set; }
      public string gxTpr_Text { get; set; }
   }
}
