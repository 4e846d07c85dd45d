using System;
namespace GeneXus.Security.API
{
   // Line of a business-component record. Setting a value marks the line as modified, so
   // that a new line is written; the bc sets Mode and Modified itself.
   public class SdtUserMemRole_Property : GxUserType
   {
      public SdtUserMemRole_Property( )
      {
         initialize( );
      }

      public SdtUserMemRole_Property( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Mode = "";
         gxTpr_Modified = 0;
         gxTv_SdtUserMemRole_Property_Usermemrolepropid = "";
         gxTpr_Usermemrolepropid_Z = "";
         gxTv_SdtUserMemRole_Property_Usermemroleproptoken = "";
         gxTpr_Usermemroleproptoken_Z = "";
         gxTv_SdtUserMemRole_Property_Usermemrolepropvalue = "";
         gxTpr_Usermemrolepropvalue_Z = "";
      }

      public string gxTpr_Mode { get; set; }
      public short gxTpr_Modified { get; set; }

      public string gxTpr_Usermemrolepropid
      {
         get { return gxTv_SdtUserMemRole_Property_Usermemrolepropid ; }
         set { gxTv_SdtUserMemRole_Property_Usermemrolepropid = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Usermemrolepropid_Z { get; set; }

      public string gxTpr_Usermemroleproptoken
      {
         get { return gxTv_SdtUserMemRole_Property_Usermemroleproptoken ; }
         set { gxTv_SdtUserMemRole_Property_Usermemroleproptoken = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Usermemroleproptoken_Z { get; set; }

      public string gxTpr_Usermemrolepropvalue
      {
         get { return gxTv_SdtUserMemRole_Property_Usermemrolepropvalue ; }
         set { gxTv_SdtUserMemRole_Property_Usermemrolepropvalue = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Usermemrolepropvalue_Z { get; set; }

      private string gxTv_SdtUserMemRole_Property_Usermemrolepropid ;
      private string gxTv_SdtUserMemRole_Property_Usermemroleproptoken ;
      private string gxTv_SdtUserMemRole_Property_Usermemrolepropvalue ;
   }
}
