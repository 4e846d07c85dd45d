using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository_Authentication_Externalwebservice_Server : GxUserType
   {
      public SdtCacheRepository_Authentication_Externalwebservice_Server( )
      {
         initialize( );
      }

      public SdtCacheRepository_Authentication_Externalwebservice_Server( IGxContext context ) : base(context)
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
      public short gxTpr_Secureprotocol { get; set; }
   }
}
