using System;
namespace GeneXus.Security.API
{
   public class SdtGAMfacebookUserSDT : GxUserType
   {
      public SdtGAMfacebookUserSDT( )
      {
         initialize( );
      }

      public SdtGAMfacebookUserSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Birthday = "";
         gxTpr_Email = "";
         gxTpr_First_name = "";
         gxTpr_Gender = "";
         gxTpr_Id = "";
         gxTpr_Last_name = "";
         gxTpr_Link = "";
         gxTpr_Locale = "";
         gxTpr_Picture = new SdtGAMfacebookUserSDT_Picture(context);
      }

      public string gxTpr_Birthday { get; set; }
      public string gxTpr_Email { get; set; }
      public string gxTpr_First_name { get; set; }
      public string gxTpr_Gender { get; set; }
      public string gxTpr_Id { get; set; }
      public string gxTpr_Last_name { get; set; }
      public string gxTpr_Link { get; set; }
      public string gxTpr_Locale { get; set; }
      public SdtGAMfacebookUserSDT_Picture gxTpr_Picture { get; set; }
      public decimal gxTpr_Timezone { get; set; }
   }
}
