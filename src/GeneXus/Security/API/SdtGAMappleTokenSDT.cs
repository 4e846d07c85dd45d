using System;
namespace GeneXus.Security.API
{
   public class SdtGAMappleTokenSDT : GxUserType
   {
      public SdtGAMappleTokenSDT( )
      {
         initialize( );
      }

      public SdtGAMappleTokenSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Access_token = "";
         gxTpr_Id_token = "";
         gxTpr_Refresh_token = "";
         gxTpr_Token_type = "";
      }

      public string gxTpr_Access_token { get; set; }
      public int gxTpr_Expires_in { get; set; }
      public string gxTpr_Id_token { get; set; }
      public string gxTpr_Refresh_token { get; set; }
      public string gxTpr_Token_type { get; set; }
   }
}
