using System;
namespace GeneXus.Security.API
{
   // Line of a business-component record. Setting a value marks the line as modified, so
   // that a new line is written; the bc sets Mode and Modified itself.
   public class SdtUser_Attribute_MultiValue : GxUserType
   {
      public SdtUser_Attribute_MultiValue( )
      {
         initialize( );
      }

      public SdtUser_Attribute_MultiValue( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Mode = "";
         gxTpr_Modified = 0;
         gxTv_SdtUser_Attribute_MultiValue_Userattmvid = "";
         gxTpr_Userattmvid_Z = "";
         gxTv_SdtUser_Attribute_MultiValue_Userattmvval = "";
         gxTpr_Userattmvval_N = 0;
         gxTpr_Userattmvval_Z = "";
      }

      public string gxTpr_Mode { get; set; }
      public short gxTpr_Modified { get; set; }

      public string gxTpr_Userattmvid
      {
         get { return gxTv_SdtUser_Attribute_MultiValue_Userattmvid ; }
         set { gxTv_SdtUser_Attribute_MultiValue_Userattmvid = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Userattmvid_Z { get; set; }

      public string gxTpr_Userattmvval
      {
         get { return gxTv_SdtUser_Attribute_MultiValue_Userattmvval ; }
         set { gxTpr_Userattmvval_N = 0; gxTv_SdtUser_Attribute_MultiValue_Userattmvval = value; gxTpr_Modified = 1; }
      }
      public short gxTpr_Userattmvval_N { get; set; }
      public string gxTpr_Userattmvval_Z { get; set; }

      private string gxTv_SdtUser_Attribute_MultiValue_Userattmvid ;
      private string gxTv_SdtUser_Attribute_MultiValue_Userattmvval ;
   }
}
