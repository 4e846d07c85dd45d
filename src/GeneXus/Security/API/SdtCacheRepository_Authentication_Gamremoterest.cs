using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository_Authentication_Gamremoterest : GxUserType
   {
      public SdtCacheRepository_Authentication_Gamremoterest( )
      {
         initialize( );
      }

      public SdtCacheRepository_Authentication_Gamremoterest( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Additionalscope = "";
         gxTpr_Clientid = "";
         gxTpr_Clientsecret = "";
         gxTpr_Remoteauthenticationtypename = "";
         gxTpr_Remoterepositoryguid = "";
         gxTpr_Remoteserverkey = "";
         gxTpr_Remoteserverurl = "";
         gxTpr_Versionpath = "";
      }

      public string gxTpr_Additionalscope { get; set; }
      public bool gxTpr_Addsessionapplicationdatascope { get; set; }
      public bool gxTpr_Addsessioninitialpropertiesscope { get; set; }
      public bool gxTpr_Adduseradditionaldatascope { get; set; }
      public string gxTpr_Clientid { get; set; }
      public string gxTpr_Clientsecret { get; set; }
      public string gxTpr_Remoteauthenticationtypename { get; set; }
      public string gxTpr_Remoterepositoryguid { get; set; }
      public string gxTpr_Remoteserverkey { get; set; }
      public string gxTpr_Remoteserverurl { get; set; }
      public string gxTpr_Versionpath { get; set; }
   }
}
