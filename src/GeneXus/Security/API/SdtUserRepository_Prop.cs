using System;
namespace GeneXus.Security.API
{
   // Line of a business-component record. Setting a value marks the line as modified, so
   // that a new line is written; the bc sets Mode and Modified itself.
   public class SdtUserRepository_Prop : GxUserType
   {
      public SdtUserRepository_Prop( )
      {
         initialize( );
      }

      public SdtUserRepository_Prop( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Mode = "";
         gxTpr_Modified = 0;
         gxTv_SdtUserRepository_Prop_Userreppropid = "";
         gxTpr_Userreppropid_Z = "";
         gxTv_SdtUserRepository_Prop_Userrepproptoken = "";
         gxTpr_Userrepproptoken_Z = "";
         gxTv_SdtUserRepository_Prop_Userreppropvalue = "";
         gxTpr_Userreppropvalue_N = 0;
         gxTpr_Userreppropvalue_Z = "";
      }

      public string gxTpr_Mode { get; set; }
      public short gxTpr_Modified { get; set; }

      public string gxTpr_Userreppropid
      {
         get { return gxTv_SdtUserRepository_Prop_Userreppropid ; }
         set { gxTv_SdtUserRepository_Prop_Userreppropid = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Userreppropid_Z { get; set; }

      public string gxTpr_Userrepproptoken
      {
         get { return gxTv_SdtUserRepository_Prop_Userrepproptoken ; }
         set { gxTv_SdtUserRepository_Prop_Userrepproptoken = value; gxTpr_Modified = 1; }
      }
      public string gxTpr_Userrepproptoken_Z { get; set; }

      public string gxTpr_Userreppropvalue
      {
         get { return gxTv_SdtUserRepository_Prop_Userreppropvalue ; }
         set { gxTpr_Userreppropvalue_N = 0; gxTv_SdtUserRepository_Prop_Userreppropvalue = value; gxTpr_Modified = 1; }
      }
      public short gxTpr_Userreppropvalue_N { get; set; }
      public string gxTpr_Userreppropvalue_Z { get; set; }

      private string gxTv_SdtUserRepository_Prop_Userreppropid ;
      private string gxTv_SdtUserRepository_Prop_Userrepproptoken ;
      private string gxTv_SdtUserRepository_Prop_Userreppropvalue ;
   }
}
