using System;
namespace GeneXus.Security.API
{
   public class SdtAuthenticationTypeGenericSDT : GxUserType
   {
      public SdtAuthenticationTypeGenericSDT( )
      {
         initialize( );
      }

      public SdtAuthenticationTypeGenericSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Logoutendpoint = "";
         gxTpr_Logouturl = "";
         gxTpr_Type = "";
      }

      public string gxTpr_Logoutendpoint { get; set; }
      public string gxTpr_Logouturl { get; set; }
      public string gxTpr_Type { get; set; }
   }
}
