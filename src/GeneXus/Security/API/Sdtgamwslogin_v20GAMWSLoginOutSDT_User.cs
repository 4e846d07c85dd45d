using System;
namespace GeneXus.Security.API
{
   public class Sdtgamwslogin_v20GAMWSLoginOutSDT_User : GxUserType
   {
      public Sdtgamwslogin_v20GAMWSLoginOutSDT_User( )
      {
         initialize( );
      }

      public Sdtgamwslogin_v20GAMWSLoginOutSDT_User( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Attributes = new GXBaseCollection<Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT>(context, "gamwslogin_v20GAMWSLoginOutUserAttSDT", "genexus.security");
         gxTpr_Code = "";
         gxTpr_Email = "";
         gxTpr_Firstname = "";
         gxTpr_Lastname = "";
         gxTpr_Properties = new GXBaseCollection<Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT>(context, "gamwslogin_v20GAMWSLoginOutUserPropSDT", "genexus.security");
         gxTpr_Roles = new GxSimpleCollection<string>();
      }

      public GXBaseCollection<Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT> gxTpr_Attributes { get; set; }
      public string gxTpr_Code { get; set; }
      public string gxTpr_Email { get; set; }
      public string gxTpr_Firstname { get; set; }
      public string gxTpr_Lastname { get; set; }
      public GXBaseCollection<Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT> gxTpr_Properties { get; set; }
      public GxSimpleCollection<string> gxTpr_Roles { get; set; }
   }
}
