using System;
namespace GeneXus.Security.API
{
   // Line of a business-component record. Setting a value marks the line as modified, so
   // that a new line is written; the bc sets Mode and Modified itself.
   public class SdtAuthenticationType_Language : GxUserType
   {
      public SdtAuthenticationType_Language( )
      {
         initialize( );
      }

      public SdtAuthenticationType_Language( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTv_SdtAuthenticationType_Language_Auttypedsclng = "";
         gxTpr_Auttypedsclng_N = 0;
         gxTpr_Auttypedsclng_Z = "";
         gxTv_SdtAuthenticationType_Language_Auttypelngid = "";
         gxTpr_Auttypelngid_Z = "";
         gxTv_SdtAuthenticationType_Language_Auttypenamelng = "";
         gxTpr_Auttypenamelng_N = 0;
         gxTpr_Auttypenamelng_Z = "";
         gxTpr_Mode = "";
         gxTpr_Modified = 0;
      }


      public string gxTpr_Auttypedsclng
      {
         get { return gxTv_SdtAuthenticationType_Language_Auttypedsclng ; }
         set { gxTpr_Auttypedsclng_N = 0; gxTv_SdtAuthenticationType_Language_Auttypedsclng = value; gxTpr_Modified = 1; }
      }
      public short gxTpr_Auttypedsclng_N { get; set; }
      public string gxTpr_Auttypedsclng_Z { get; set; }

      public string gxTpr_Auttypelngid
      {
         get { return gxTv_SdtAuthenticationType_Language_Auttypelngid ; }
         set { gxTv_SdtAuthenticationType_Language_Auttypelngid = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Auttypelngid_Z { get; set; }

      public string gxTpr_Auttypenamelng
      {
         get { return gxTv_SdtAuthenticationType_Language_Auttypenamelng ; }
         set { gxTpr_Auttypenamelng_N = 0; gxTv_SdtAuthenticationType_Language_Auttypenamelng = value; gxTpr_Modified = 1; }
      }
      public short gxTpr_Auttypenamelng_N { get; set; }
      public string gxTpr_Auttypenamelng_Z { get; set; }
      public string gxTpr_Mode { get; set; }
      public short gxTpr_Modified { get; set; }

      private string gxTv_SdtAuthenticationType_Language_Auttypedsclng ;
      private string gxTv_SdtAuthenticationType_Language_Auttypelngid ;
      private string gxTv_SdtAuthenticationType_Language_Auttypenamelng ;
   }
}
