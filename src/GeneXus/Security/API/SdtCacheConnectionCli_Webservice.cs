using System;
namespace GeneXus.Security.API
{
   public class SdtCacheConnectionCli_Webservice : GxUserType
   {
      public SdtCacheConnectionCli_Webservice( )
      {
         initialize( );
      }

      public SdtCacheConnectionCli_Webservice( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Host = new SdtCacheConnectionCli_Webservice_Host(context);
         gxTpr_Platform = "";
      }

      public SdtCacheConnectionCli_Webservice_Host gxTpr_Host { get; set; }
      public string gxTpr_Platform { get; set; }
      public int gxTpr_Timeout { get; set; }
   }
}
