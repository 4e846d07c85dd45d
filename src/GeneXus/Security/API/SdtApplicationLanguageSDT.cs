using System;
namespace GeneXus.Security.API
{
   public class SdtApplicationLanguageSDT : GxUserType
   {
      public SdtApplicationLanguageSDT( )
      {
         initialize( );
      }

      public SdtApplicationLanguageSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Culture = "";
         gxTpr_Description = "";
         gxTpr_Name = "";
      }

      public string gxTpr_Culture { get; set; }
      public string gxTpr_Description { get; set; }
      public string gxTpr_Name { get; set; }
      public bool gxTpr_Online { get; set; }
   }
}
