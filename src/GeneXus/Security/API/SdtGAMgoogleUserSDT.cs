using System;
namespace GeneXus.Security.API
{
   public class SdtGAMgoogleUserSDT : GxUserType
   {
      public SdtGAMgoogleUserSDT( )
      {
         initialize( );
      }

      public SdtGAMgoogleUserSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Email = "";
         gxTpr_Family_name = "";
         gxTpr_Gender = "";
         gxTpr_Given_name = "";
         gxTpr_Id = "";
         gxTpr_Link = "";
         gxTpr_Locale = "";
         gxTpr_Picture = "";
         gxTpr_Timezone = "";
      }

      public string gxTpr_Email { get; set; }
      public string gxTpr_Family_name { get; set; }
      public string gxTpr_Gender { get; set; }
      public string gxTpr_Given_name { get; set; }
      public string gxTpr_Id { get; set; }
      public string gxTpr_Link { get; set; }
      public string gxTpr_Locale { get; set; }
      public string gxTpr_Picture { get; set; }
      public string gxTpr_Timezone { get; set; }
      public bool gxTpr_Verified_email { get; set; }
   }
}
