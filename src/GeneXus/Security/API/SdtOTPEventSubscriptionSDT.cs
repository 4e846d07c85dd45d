using System;
namespace GeneXus.Security.API
{
   public class SdtOTPEventSubscriptionSDT : GxUserType
   {
      public SdtOTPEventSubscriptionSDT( )
      {
         initialize( );
      }

      public SdtOTPEventSubscriptionSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Otpcode = "";
         gxTpr_Userguid = "";
      }

      public long gxTpr_Applicationid { get; set; }
      public string gxTpr_Otpcode { get; set; }
      public string gxTpr_Userguid { get; set; }
   }
}
