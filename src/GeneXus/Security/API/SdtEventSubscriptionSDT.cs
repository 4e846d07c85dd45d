using System;
namespace GeneXus.Security.API
{
   public class SdtEventSubscriptionSDT : GxUserType
   {
      public SdtEventSubscriptionSDT( )
      {
         initialize( );
      }

      public SdtEventSubscriptionSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Classname = "";
         gxTpr_Filename = "";
         gxTpr_Id = "";
         gxTpr_Methodname = "";
         gxTpr_Status = "";
      }

      public string gxTpr_Classname { get; set; }
      public string gxTpr_Filename { get; set; }
      public string gxTpr_Id { get; set; }
      public string gxTpr_Methodname { get; set; }
      public string gxTpr_Status { get; set; }
   }
}
