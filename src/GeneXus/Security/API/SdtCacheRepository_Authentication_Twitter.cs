using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository_Authentication_Twitter : GxUserType
   {
      public SdtCacheRepository_Authentication_Twitter( )
      {
         initialize( );
      }

      public SdtCacheRepository_Authentication_Twitter( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Additionalscope = "";
         gxTpr_Callbackurl = "";
         gxTpr_Consumerkey = "";
         gxTpr_Consumersecret = "";
         gxTpr_Versionpath = "";
      }

      public string gxTpr_Additionalscope { get; set; }
      public string gxTpr_Callbackurl { get; set; }
      public bool gxTpr_Callbackurl_autocompletevirtualdirectory { get; set; }
      public string gxTpr_Consumerkey { get; set; }
      public string gxTpr_Consumersecret { get; set; }
      public string gxTpr_Versionpath { get; set; }
   }
}
