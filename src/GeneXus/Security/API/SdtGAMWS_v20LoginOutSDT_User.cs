using System;
namespace GeneXus.Security.API
{
   public class SdtGAMWS_v20LoginOutSDT_User : GxUserType
   {
      public SdtGAMWS_v20LoginOutSDT_User( )
      {
         initialize( );
      }

      public SdtGAMWS_v20LoginOutSDT_User( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Attributes = new GXBaseCollection<SdtGAMWS_v20LoginOutUserAttSDT>(context, "GAMWS_v20LoginOutUserAttSDT", "genexus.security");
         gxTpr_Code = "";
         gxTpr_Email = "";
         gxTpr_Firstname = "";
         gxTpr_Lastname = "";
         gxTpr_Properties = new GXBaseCollection<SdtGAMWS_v20LoginOutUserPropSDT>(context, "GAMWS_v20LoginOutUserPropSDT", "genexus.security");
         gxTpr_Roles = new GxSimpleCollection<string>();
      }

      public GXBaseCollection<SdtGAMWS_v20LoginOutUserAttSDT> gxTpr_Attributes { get; set; }
      public string gxTpr_Code { get; set; }
      public string gxTpr_Email { get; set; }
      public string gxTpr_Firstname { get; set; }
      public string gxTpr_Lastname { get; set; }
      public GXBaseCollection<SdtGAMWS_v20LoginOutUserPropSDT> gxTpr_Properties { get; set; }
      public GxSimpleCollection<string> gxTpr_Roles { get; set; }
   }
}
