using System;
namespace GeneXus.Security.API
{
   public class SdtGAMappleUserSDT : GxUserType
   {
      public SdtGAMappleUserSDT( )
      {
         initialize( );
      }

      public SdtGAMappleUserSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Email = "";
         gxTpr_Id = "";
         gxTpr_Name = new SdtGAMappleUserSDT_Name(context);
      }

      public string gxTpr_Email { get; set; }
      public bool gxTpr_Email_verified { get; set; }
      public string gxTpr_Id { get; set; }
      public SdtGAMappleUserSDT_Name gxTpr_Name { get; set; }
   }
}
