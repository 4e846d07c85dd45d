using System;
namespace GeneXus.Security.API
{
   public class SdtGAMtwitterUserSDT : GxUserType
   {
      public SdtGAMtwitterUserSDT( )
      {
         initialize( );
      }

      public SdtGAMtwitterUserSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Email = "";
         gxTpr_Id_str = "";
         gxTpr_Lang = "";
         gxTpr_Name = "";
         gxTpr_Profile_image_url = "";
         gxTpr_Screen_name = "";
         gxTpr_Time_zone = "";
      }

      public string gxTpr_Email { get; set; }
      public string gxTpr_Id_str { get; set; }
      public string gxTpr_Lang { get; set; }
      public string gxTpr_Name { get; set; }
      public string gxTpr_Profile_image_url { get; set; }
      public string gxTpr_Screen_name { get; set; }
      public string gxTpr_Time_zone { get; set; }
   }
}
