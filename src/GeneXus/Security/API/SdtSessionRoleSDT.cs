using System;
namespace GeneXus.Security.API
{
   public class SdtSessionRoleSDT : GxUserType
   {
      public SdtSessionRoleSDT( )
      {
         initialize( );
      }

      public SdtSessionRoleSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Externalid = "";
         gxTpr_Guid = "";
         gxTpr_Name = "";
      }

      public string gxTpr_Externalid { get; set; }
      public string gxTpr_Guid { get; set; }
      public long gxTpr_Id { get; set; }
      public string gxTpr_Name { get; set; }
   }
}
