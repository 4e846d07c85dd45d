using System;
namespace GeneXus.Security.API
{
   public class SdtConnection : GxUserType
   {
      public SdtConnection( )
      {
         initialize( );
      }

      public SdtConnection( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Key = "";
         gxTpr_Language = "";
         gxTpr_Name = "";
         gxTpr_Properties = new GXBaseCollection<SdtConnection_Property>(context, "Connection_Property", "genexus.security");
         gxTpr_Repository = "";
         gxTpr_Type = "";
         gxTpr_Username = "";
         gxTpr_Userpassword = "";
      }

      public string gxTpr_Key { get; set; }
      public string gxTpr_Language { get; set; }
      public string gxTpr_Name { get; set; }
      public GXBaseCollection<SdtConnection_Property> gxTpr_Properties { get; set; }
      public string gxTpr_Repository { get; set; }
      public string gxTpr_Type { get; set; }
      public string gxTpr_Username { get; set; }
      public string gxTpr_Userpassword { get; set; }
   }
}
