using System;
namespace GeneXus.Security.API
{
   // Line of a business-component record. Setting a value marks the line as modified, so
   // that a new line is written; the bc sets Mode and Modified itself.
   public class SdtRole_Property : GxUserType
   {
      public SdtRole_Property( )
      {
         initialize( );
      }

      public SdtRole_Property( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Mode = "";
         gxTpr_Modified = 0;
         gxTv_SdtRole_Property_Rolepropid = "";
         gxTpr_Rolepropid_Z = "";
         gxTv_SdtRole_Property_Roleproptoken = "";
         gxTpr_Roleproptoken_Z = "";
         gxTv_SdtRole_Property_Rolepropvalue = "";
         gxTpr_Rolepropvalue_N = 0;
         gxTpr_Rolepropvalue_Z = "";
      }

      public string gxTpr_Mode { get; set; }
      public short gxTpr_Modified { get; set; }

      public string gxTpr_Rolepropid
      {
         get { return gxTv_SdtRole_Property_Rolepropid ; }
         set { gxTv_SdtRole_Property_Rolepropid = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Rolepropid_Z { get; set; }

      public string gxTpr_Roleproptoken
      {
         get { return gxTv_SdtRole_Property_Roleproptoken ; }
         set { gxTv_SdtRole_Property_Roleproptoken = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Roleproptoken_Z { get; set; }

      public string gxTpr_Rolepropvalue
      {
         get { return gxTv_SdtRole_Property_Rolepropvalue ; }
         set { gxTpr_Rolepropvalue_N = 0; gxTv_SdtRole_Property_Rolepropvalue = value; gxTpr_Modified = 1; }
      }
      public short gxTpr_Rolepropvalue_N { get; set; }
      public string gxTpr_Rolepropvalue_Z { get; set; }

      private string gxTv_SdtRole_Property_Rolepropid ;
      private string gxTv_SdtRole_Property_Roleproptoken ;
      private string gxTv_SdtRole_Property_Rolepropvalue ;
   }
}
