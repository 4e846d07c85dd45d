using System;
namespace GeneXus.Security.API
{
   // Line of a business-component record. Setting a value marks the line as modified, so
   // that a new line is written; the bc sets Mode and Modified itself.
   public class SdtSecurityPolicy_Property : GxUserType
   {
      public SdtSecurityPolicy_Property( )
      {
         initialize( );
      }

      public SdtSecurityPolicy_Property( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Mode = "";
         gxTpr_Modified = 0;
         gxTv_SdtSecurityPolicy_Property_Secpolpropid = "";
         gxTpr_Secpolpropid_Z = "";
         gxTv_SdtSecurityPolicy_Property_Secpolproptoken = "";
         gxTpr_Secpolproptoken_Z = "";
         gxTv_SdtSecurityPolicy_Property_Secpolpropvalue = "";
         gxTpr_Secpolpropvalue_Z = "";
      }

      public string gxTpr_Mode { get; set; }
      public short gxTpr_Modified { get; set; }

      public string gxTpr_Secpolpropid
      {
         get { return gxTv_SdtSecurityPolicy_Property_Secpolpropid ; }
         set { gxTv_SdtSecurityPolicy_Property_Secpolpropid = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Secpolpropid_Z { get; set; }

      public string gxTpr_Secpolproptoken
      {
         get { return gxTv_SdtSecurityPolicy_Property_Secpolproptoken ; }
         set { gxTv_SdtSecurityPolicy_Property_Secpolproptoken = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Secpolproptoken_Z { get; set; }

      public string gxTpr_Secpolpropvalue
      {
         get { return gxTv_SdtSecurityPolicy_Property_Secpolpropvalue ; }
         set { gxTv_SdtSecurityPolicy_Property_Secpolpropvalue = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Secpolpropvalue_Z { get; set; }

      private string gxTv_SdtSecurityPolicy_Property_Secpolpropid ;
      private string gxTv_SdtSecurityPolicy_Property_Secpolproptoken ;
      private string gxTv_SdtSecurityPolicy_Property_Secpolpropvalue ;
   }
}
