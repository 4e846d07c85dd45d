using System;
namespace GeneXus.Security.API
{
   public class SdtOauth20UserInfoSDT : GxUserType
   {
      public SdtOauth20UserInfoSDT( )
      {
         initialize( );
      }

      public SdtOauth20UserInfoSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Address = "";
         gxTpr_Attributes = new GXBaseCollection<SdtUserAttributeSDT>(context, "UserAttributeSDT", "genexus.security");
         gxTpr_Birthday = DateTime.MinValue;
         gxTpr_City = "";
         gxTpr_Custominfo = "";
         gxTpr_Email = "";
         gxTpr_External_id = "";
         gxTpr_First_name = "";
         gxTpr_Gender = "";
         gxTpr_Guid = "";
         gxTpr_Language = "";
         gxTpr_Last_name = "";
         gxTpr_Phone = "";
         gxTpr_Post_code = "";
         gxTpr_Roles = new GxSimpleCollection<string>();
         gxTpr_State = "";
         gxTpr_Timezone = "";
         gxTpr_Url_image = "";
         gxTpr_Url_profile = "";
         gxTpr_Username = "";
      }

      public string gxTpr_Address { get; set; }
      public GXBaseCollection<SdtUserAttributeSDT> gxTpr_Attributes { get; set; }
      public DateTime gxTpr_Birthday { get; set; }
      public string gxTpr_City { get; set; }
      public string gxTpr_Custominfo { get; set; }
      public string gxTpr_Email { get; set; }
      public string gxTpr_External_id { get; set; }
      public string gxTpr_First_name { get; set; }
      public string gxTpr_Gender { get; set; }
      public string gxTpr_Guid { get; set; }
      public string gxTpr_Language { get; set; }
      public string gxTpr_Last_name { get; set; }
      public string gxTpr_Phone { get; set; }
      public string gxTpr_Post_code { get; set; }
      public GxSimpleCollection<string> gxTpr_Roles { get; set; }
      public string gxTpr_State { get; set; }
      public string gxTpr_Timezone { get; set; }
      public string gxTpr_Url_image { get; set; }
      public string gxTpr_Url_profile { get; set; }
      public string gxTpr_Username { get; set; }
      public bool gxTpr_Verified_email { get; set; }
   }
}
