using System;
namespace GeneXus.Security.API
{
   public class SdtCacheConnectionCli_Webservice_Host : GxUserType
   {
      public SdtCacheConnectionCli_Webservice_Host( )
      {
         initialize( );
      }

      public SdtCacheConnectionCli_Webservice_Host( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Baseurl = "";
         gxTpr_Name = "";
      }

      public string gxTpr_Baseurl { get; set; }
      public string gxTpr_Name { get; set; }
      public int gxTpr_Port { get; set; }
      public bool gxTpr_Secureprotocol { get; set; }
   }
}
