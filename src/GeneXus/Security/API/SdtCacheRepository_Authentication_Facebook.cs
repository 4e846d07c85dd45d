using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository_Authentication_Facebook : GxUserType
   {
      public SdtCacheRepository_Authentication_Facebook( )
      {
         initialize( );
      }

      public SdtCacheRepository_Authentication_Facebook( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Additionalscope = "";
         gxTpr_Clientid = "";
         gxTpr_Clientsecret = "";
         gxTpr_Siteurl = "";
         gxTpr_Versionpath = "";
      }

      public string gxTpr_Additionalscope { get; set; }
      public string gxTpr_Clientid { get; set; }
      public string gxTpr_Clientsecret { get; set; }
      public string gxTpr_Siteurl { get; set; }
      public bool gxTpr_Siteurl_autocompletevirtualdirectory { get; set; }
      public string gxTpr_Versionpath { get; set; }
   }
}
