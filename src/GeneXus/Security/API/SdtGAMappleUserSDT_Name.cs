using System;
namespace GeneXus.Security.API
{
   public class SdtGAMappleUserSDT_Name : GxUserType
   {
      public SdtGAMappleUserSDT_Name( )
      {
         initialize( );
      }

      public SdtGAMappleUserSDT_Name( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Firstname = "";
         gxTpr_Lastname = "";
      }

      public string gxTpr_Firstname { get; set; }
      public string gxTpr_Lastname { get; set; }
   }
}
