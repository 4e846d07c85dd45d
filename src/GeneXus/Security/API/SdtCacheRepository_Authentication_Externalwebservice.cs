using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository_Authentication_Externalwebservice : GxUserType
   {
      public SdtCacheRepository_Authentication_Externalwebservice( )
      {
         initialize( );
      }

      public SdtCacheRepository_Authentication_Externalwebservice( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Extension = "";
         gxTpr_Method = "";
         gxTpr_Name = "";
         gxTpr_Package = "";
         gxTpr_Privateencryptkey = "";
         gxTpr_Server = new SdtCacheRepository_Authentication_Externalwebservice_Server(context);
         gxTpr_Version = "";
      }

      public string gxTpr_Extension { get; set; }
      public string gxTpr_Method { get; set; }
      public string gxTpr_Name { get; set; }
      public string gxTpr_Package { get; set; }
      public string gxTpr_Privateencryptkey { get; set; }
      public SdtCacheRepository_Authentication_Externalwebservice_Server gxTpr_Server { get; set; }
      public int gxTpr_Timeout { get; set; }
      public string gxTpr_Version { get; set; }
   }
}
