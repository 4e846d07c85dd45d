using System;
namespace GeneXus.Security.API
{
   public class SdtGAMExternalAuthenticationOutputSDT : GxUserType
   {
      public SdtGAMExternalAuthenticationOutputSDT( )
      {
         initialize( );
      }

      public SdtGAMExternalAuthenticationOutputSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Access_token = "";
         gxTpr_Application_data = "";
         gxTpr_Custominfo = "";
         gxTpr_Events = new GXBaseCollection<SdtExternalAuthenticationResponseSDT>(context, "ExternalAuthenticationResponseSDT", "genexus.security");
         gxTpr_Expires_in = DateTime.MinValue;
         gxTpr_External_roles = new GxSimpleCollection<string>();
         gxTpr_Id_token = "";
         gxTpr_Initial_properties = new GXBaseCollection<SdtPropertySDT>(context, "PropertySDT", "genexus.security");
         gxTpr_Onetimepassword = new SdtOneTimePasswordSDT(context);
         gxTpr_Refresh_token = "";
         gxTpr_Scope = "";
         gxTpr_Token_type = "";
         gxTpr_User_id = "";
      }

      public string gxTpr_Access_token { get; set; }
      public string gxTpr_Application_data { get; set; }
      public string gxTpr_Custominfo { get; set; }
      public GXBaseCollection<SdtExternalAuthenticationResponseSDT> gxTpr_Events { get; set; }
      public DateTime gxTpr_Expires_in { get; set; }
      public GxSimpleCollection<string> gxTpr_External_roles { get; set; }
      public string gxTpr_Id_token { get; set; }
      public GXBaseCollection<SdtPropertySDT> gxTpr_Initial_properties { get; set; }
      public bool gxTpr_Isusersavecustominfo { get; set; }
      public SdtOneTimePasswordSDT gxTpr_Onetimepassword { get; set; }
      public string gxTpr_Refresh_token { get; set; }
      public string gxTpr_Scope { get; set; }
      public string gxTpr_Token_type { get; set; }
      public string gxTpr_User_id { get; set; }
      public bool gxTpr_Userupdatecannotchangepassword { get; set; }
      public bool gxTpr_Userupdatedontreceiveinformation { get; set; }
      public bool gxTpr_Userupdateisblocked { get; set; }
      public bool gxTpr_Userupdatemustchangepassword { get; set; }
      public bool gxTpr_Userupdatepasswordneverexpires { get; set; }
   }
}
