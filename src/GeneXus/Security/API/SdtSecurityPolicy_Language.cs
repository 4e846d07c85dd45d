using System;
namespace GeneXus.Security.API
{
   // Line of a business-component record. Setting a value marks the line as modified, so
   // that a new line is written; the bc sets Mode and Modified itself.
   public class SdtSecurityPolicy_Language : GxUserType
   {
      public SdtSecurityPolicy_Language( )
      {
         initialize( );
      }

      public SdtSecurityPolicy_Language( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Mode = "";
         gxTpr_Modified = 0;
         gxTv_SdtSecurityPolicy_Language_Secpoldsclng = "";
         gxTpr_Secpoldsclng_N = 0;
         gxTpr_Secpoldsclng_Z = "";
         gxTv_SdtSecurityPolicy_Language_Secpollngid = "";
         gxTpr_Secpollngid_Z = "";
         gxTv_SdtSecurityPolicy_Language_Secpolnamelng = "";
         gxTpr_Secpolnamelng_Z = "";
      }

      public string gxTpr_Mode { get; set; }
      public short gxTpr_Modified { get; set; }

      public string gxTpr_Secpoldsclng
      {
         get { return gxTv_SdtSecurityPolicy_Language_Secpoldsclng ; }
         set { gxTpr_Secpoldsclng_N = 0; gxTv_SdtSecurityPolicy_Language_Secpoldsclng = value; gxTpr_Modified = 1; }
      }
      public short gxTpr_Secpoldsclng_N { get; set; }
      public string gxTpr_Secpoldsclng_Z { get; set; }

      public string gxTpr_Secpollngid
      {
         get { return gxTv_SdtSecurityPolicy_Language_Secpollngid ; }
         set { gxTv_SdtSecurityPolicy_Language_Secpollngid = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Secpollngid_Z { get; set; }

      public string gxTpr_Secpolnamelng
      {
         get { return gxTv_SdtSecurityPolicy_Language_Secpolnamelng ; }
         set { gxTv_SdtSecurityPolicy_Language_Secpolnamelng = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Secpolnamelng_Z { get; set; }

      private string gxTv_SdtSecurityPolicy_Language_Secpoldsclng ;
      private string gxTv_SdtSecurityPolicy_Language_Secpollngid ;
      private string gxTv_SdtSecurityPolicy_Language_Secpolnamelng ;
   }
}
