using System;
namespace GeneXus.Security.API
{
   // Line of a business-component record. Setting a value marks the line as modified, so
   // that a new line is written; the bc sets Mode and Modified itself.
   public class SdtRole_Language : GxUserType
   {
      public SdtRole_Language( )
      {
         initialize( );
      }

      public SdtRole_Language( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Mode = "";
         gxTpr_Modified = 0;
         gxTv_SdtRole_Language_Roledsclng = "";
         gxTpr_Roledsclng_N = 0;
         gxTpr_Roledsclng_Z = "";
         gxTv_SdtRole_Language_Rolelngid = "";
         gxTpr_Rolelngid_Z = "";
         gxTv_SdtRole_Language_Rolenamelng = "";
         gxTpr_Rolenamelng_N = 0;
         gxTpr_Rolenamelng_Z = "";
      }

      public string gxTpr_Mode { get; set; }
      public short gxTpr_Modified { get; set; }

      public string gxTpr_Roledsclng
      {
         get { return gxTv_SdtRole_Language_Roledsclng ; }
         set { gxTpr_Roledsclng_N = 0; gxTv_SdtRole_Language_Roledsclng = value; gxTpr_Modified = 1; }
      }
      public short gxTpr_Roledsclng_N { get; set; }
      public string gxTpr_Roledsclng_Z { get; set; }

      public string gxTpr_Rolelngid
      {
         get { return gxTv_SdtRole_Language_Rolelngid ; }
         set { gxTv_SdtRole_Language_Rolelngid = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Rolelngid_Z { get; set; }

      public string gxTpr_Rolenamelng
      {
         get { return gxTv_SdtRole_Language_Rolenamelng ; }
         set { gxTpr_Rolenamelng_N = 0; gxTv_SdtRole_Language_Rolenamelng = value; gxTpr_Modified = 1; }
      }
      public short gxTpr_Rolenamelng_N { get; set; }
      public string gxTpr_Rolenamelng_Z { get; set; }

      private string gxTv_SdtRole_Language_Roledsclng ;
      private string gxTv_SdtRole_Language_Rolelngid ;
      private string gxTv_SdtRole_Language_Rolenamelng ;
   }
}
