using System;
namespace GeneXus.Security.API
{
   // Line of a business-component record. Setting a value marks the line as modified, so
   // that a new line is written; the bc sets Mode and Modified itself.
   public class SdtAuthenticationType_Property : GxUserType
   {
      public SdtAuthenticationType_Property( )
      {
         initialize( );
      }

      public SdtAuthenticationType_Property( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTv_SdtAuthenticationType_Property_Auttypepropid = "";
         gxTpr_Auttypepropid_Z = "";
         gxTv_SdtAuthenticationType_Property_Auttypeproptoken = "";
         gxTpr_Auttypeproptoken_Z = "";
         gxTv_SdtAuthenticationType_Property_Auttypepropvalue = "";
         gxTpr_Auttypepropvalue_N = 0;
         gxTpr_Auttypepropvalue_Z = "";
         gxTpr_Mode = "";
         gxTpr_Modified = 0;
      }


      public string gxTpr_Auttypepropid
      {
         get { return gxTv_SdtAuthenticationType_Property_Auttypepropid ; }
         set { gxTv_SdtAuthenticationType_Property_Auttypepropid = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Auttypepropid_Z { get; set; }

      public string gxTpr_Auttypeproptoken
      {
         get { return gxTv_SdtAuthenticationType_Property_Auttypeproptoken ; }
         set { gxTv_SdtAuthenticationType_Property_Auttypeproptoken = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Auttypeproptoken_Z { get; set; }

      public string gxTpr_Auttypepropvalue
      {
         get { return gxTv_SdtAuthenticationType_Property_Auttypepropvalue ; }
         set { gxTpr_Auttypepropvalue_N = 0; gxTv_SdtAuthenticationType_Property_Auttypepropvalue = value; gxTpr_Modified = 1; }
      }
      public short gxTpr_Auttypepropvalue_N { get; set; }
      public string gxTpr_Auttypepropvalue_Z { get; set; }
      public string gxTpr_Mode { get; set; }
      public short gxTpr_Modified { get; set; }

      private string gxTv_SdtAuthenticationType_Property_Auttypepropid ;
      private string gxTv_SdtAuthenticationType_Property_Auttypeproptoken ;
      private string gxTv_SdtAuthenticationType_Property_Auttypepropvalue ;
   }
}
