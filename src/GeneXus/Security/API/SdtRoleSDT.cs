using System;
namespace GeneXus.Security.API
{
   public class SdtRoleSDT : GxUserType
   {
      public SdtRoleSDT( )
      {
         initialize( );
      }

      public SdtRoleSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Datecreated = DateTime.MinValue;
         gxTpr_Dateupdated = DateTime.MinValue;
         gxTpr_Description = "";
         gxTpr_Externalid = "";
         gxTpr_Guid = "";
         gxTpr_Name = "";
         gxTpr_Usercreated = "";
         gxTpr_Userupdated = "";
      }

      public DateTime gxTpr_Datecreated { get; set; }
      public DateTime gxTpr_Dateupdated { get; set; }
      public string gxTpr_Description { get; set; }
      public string gxTpr_Externalid { get; set; }
      public string gxTpr_Guid { get; set; }
      public long gxTpr_Id { get; set; }
      public string gxTpr_Name { get; set; }
      public int gxTpr_Securitypolicyid { get; set; }
      public string gxTpr_Usercreated { get; set; }
      public string gxTpr_Userupdated { get; set; }
   }
}
