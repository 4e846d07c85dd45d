using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository_Authentication_Saml : GxUserType
   {
      public SdtCacheRepository_Authentication_Saml( )
      {
         initialize( );
      }

      public SdtCacheRepository_Authentication_Saml( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Localsiteurl = "";
         gxTpr_Singlelogoutendpoint = "";
         gxTpr_Userinfo = new SdtCacheRepository_Authentication_Saml_Userinfo(context);
      }

      public string gxTpr_Localsiteurl { get; set; }
      public bool gxTpr_Localsiteurl_autocompletevirtualdirectory { get; set; }
      public string gxTpr_Singlelogoutendpoint { get; set; }
      public SdtCacheRepository_Authentication_Saml_Userinfo gxTpr_Userinfo { get; set; }
   }
}
