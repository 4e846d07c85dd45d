using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository_Authentication_Oauth20_Authorize_Openidconnectauthentication : GxUserType
   {
      public SdtCacheRepository_Authentication_Oauth20_Authorize_Openidconnectauthentication( )
      {
         initialize( );
      }

      public SdtCacheRepository_Authentication_Oauth20_Authorize_Openidconnectauthentication( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
      }

      public bool gxTpr_Enable { get; set; }
      public bool gxTpr_Valididtoken { get; set; }
   }
}
