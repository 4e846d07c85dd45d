using System;
namespace GeneXus.Security.API
{
   public class SdtCacheConnectionCli : GxUserType
   {
      public SdtCacheConnectionCli( )
      {
         initialize( );
      }

      public SdtCacheConnectionCli( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Key = "";
         gxTpr_Language = "";
         gxTpr_Name = "";
         gxTpr_Repository = "";
         gxTpr_Server = "";
         gxTpr_Type = "";
         gxTpr_Username = "";
         gxTpr_Userpassword = "";
         gxTpr_Webservice = new SdtCacheConnectionCli_Webservice(context);
      }

      public bool gxTpr_Expires { get; set; }
      public string gxTpr_Key { get; set; }
      public string gxTpr_Language { get; set; }
      public string gxTpr_Name { get; set; }
      public string gxTpr_Repository { get; set; }
      public string gxTpr_Server { get; set; }
      public bool gxTpr_Trusted { get; set; }
      public string gxTpr_Type { get; set; }
      public string gxTpr_Username { get; set; }
      public string gxTpr_Userpassword { get; set; }
      public SdtCacheConnectionCli_Webservice gxTpr_Webservice { get; set; }
   }
}
