using System;
namespace GeneXus.Security.API
{
   public class SdtGAMExternalAuthenticatinInputSDT : GxUserType
   {
      public SdtGAMExternalAuthenticatinInputSDT( )
      {
         initialize( );
      }

      public SdtGAMExternalAuthenticatinInputSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Application = new SdtApplicationSDT(context);
         gxTpr_Initial_properties = new GXBaseCollection<SdtPropertySDT>(context, "PropertySDT", "genexus.security");
         gxTpr_Parm_accesscode = "";
         gxTpr_Parm_clientid = "";
         gxTpr_Parm_clientsecret = "";
         gxTpr_Parm_initialproperties = "";
         gxTpr_Parm_key = "";
         gxTpr_Parm_oauthtoken = "";
         gxTpr_Parm_oauthvalue = "";
         gxTpr_Parm_oauthverifier = "";
         gxTpr_Parm_password = "";
         gxTpr_Parm_redirecturi = "";
         gxTpr_Parm_repository = "";
         gxTpr_Parm_repositoryssorest = "";
         gxTpr_Parm_scope = "";
         gxTpr_Parm_state = "";
         gxTpr_Parm_token = "";
         gxTpr_Parm_username = "";
      }

      public SdtApplicationSDT gxTpr_Application { get; set; }
      public GXBaseCollection<SdtPropertySDT> gxTpr_Initial_properties { get; set; }
      public bool gxTpr_Isoauthencryptado { get; set; }
      public bool gxTpr_Isusercustomattributes { get; set; }
      public string gxTpr_Parm_accesscode { get; set; }
      public string gxTpr_Parm_clientid { get; set; }
      public string gxTpr_Parm_clientsecret { get; set; }
      public short gxTpr_Parm_firstcall { get; set; }
      public string gxTpr_Parm_initialproperties { get; set; }
      public short gxTpr_Parm_isserverip { get; set; }
      public string gxTpr_Parm_key { get; set; }
      public string gxTpr_Parm_oauthtoken { get; set; }
      public string gxTpr_Parm_oauthvalue { get; set; }
      public string gxTpr_Parm_oauthverifier { get; set; }
      public string gxTpr_Parm_password { get; set; }
      public string gxTpr_Parm_redirecturi { get; set; }
      public string gxTpr_Parm_repository { get; set; }
      public string gxTpr_Parm_repositoryssorest { get; set; }
      public string gxTpr_Parm_scope { get; set; }
      public string gxTpr_Parm_state { get; set; }
      public string gxTpr_Parm_token { get; set; }
      public string gxTpr_Parm_username { get; set; }
   }
}
