using System;
namespace GeneXus.Security.API
{
   // Line of a business-component record. Setting a value marks the line as modified, so
   // that a new line is written; the bc sets Mode and Modified itself.
   public class SdtUser_Attribute : GxUserType
   {
      public SdtUser_Attribute( )
      {
         initialize( );
      }

      public SdtUser_Attribute( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Mode = "";
         gxTpr_Modified = 0;
         gxTpr_Multivalue = new GXBaseCollection<SdtUser_Attribute_MultiValue>( context, "User.Attribute.MultiValue", "genexus.security");
         gxTv_SdtUser_Attribute_Userattid = "";
         gxTpr_Userattid_Z = "";
         gxTv_SdtUser_Attribute_Userattismv = false;
         gxTpr_Userattismv_Z = false;
         gxTv_SdtUser_Attribute_Useratttoken = "";
         gxTpr_Useratttoken_N = 0;
         gxTpr_Useratttoken_Z = "";
         gxTv_SdtUser_Attribute_Userattval = "";
         gxTpr_Userattval_N = 0;
         gxTpr_Userattval_Z = "";
      }

      public string gxTpr_Mode { get; set; }
      public short gxTpr_Modified { get; set; }
      public GXBaseCollection<SdtUser_Attribute_MultiValue> gxTpr_Multivalue { get; set; }

      public string gxTpr_Userattid
      {
         get { return gxTv_SdtUser_Attribute_Userattid ; }
         set { gxTv_SdtUser_Attribute_Userattid = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Userattid_Z { get; set; }

      public bool gxTpr_Userattismv
      {
         get { return gxTv_SdtUser_Attribute_Userattismv ; }
         set { gxTv_SdtUser_Attribute_Userattismv = value; gxTpr_Modified = 1; }
      }
      public bool gxTpr_Userattismv_Z { get; set; }

      public string gxTpr_Useratttoken
      {
         get { return gxTv_SdtUser_Attribute_Useratttoken ; }
         set { gxTpr_Useratttoken_N = 0; gxTv_SdtUser_Attribute_Useratttoken = value; gxTpr_Modified = 1; }
      }
      public short gxTpr_Useratttoken_N { get; set; }
      public string gxTpr_Useratttoken_Z { get; set; }

      public string gxTpr_Userattval
      {
         get { return gxTv_SdtUser_Attribute_Userattval ; }
         set { gxTpr_Userattval_N = 0; gxTv_SdtUser_Attribute_Userattval = value; gxTpr_Modified = 1; }
      }
      public short gxTpr_Userattval_N { get; set; }
      public string gxTpr_Userattval_Z { get; set; }

      private string gxTv_SdtUser_Attribute_Userattid ;
      private bool gxTv_SdtUser_Attribute_Userattismv ;
      private string gxTv_SdtUser_Attribute_Useratttoken ;
      private string gxTv_SdtUser_Attribute_Userattval ;
   }
}
