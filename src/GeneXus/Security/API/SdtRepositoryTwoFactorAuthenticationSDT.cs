using System;
namespace GeneXus.Security.API
{
   public class SdtRepositoryTwoFactorAuthenticationSDT : GxUserType
   {
      public SdtRepositoryTwoFactorAuthenticationSDT( )
      {
         initialize( );
      }

      public SdtRepositoryTwoFactorAuthenticationSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Authenticationtype = "";
         gxTpr_Authenticationtypename = "";
      }

      public string gxTpr_Authenticationtype { get; set; }
      public string gxTpr_Authenticationtypename { get; set; }
      public bool gxTpr_Enable { get; set; }
      public int gxTpr_Firstauthenticationfactorexpiration { get; set; }
      public bool gxTpr_Forceforallusers { get; set; }
      public bool gxTpr_Istotp { get; set; }
   }
}
