using System;
namespace GeneXus.Security.API
{
   public class SdtSessionSDT_LoginRetry : GxUserType
   {
      public SdtSessionSDT_LoginRetry( )
      {
         initialize( );
      }

      public SdtSessionSDT_LoginRetry( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Userlogin = "";
      }

      public short gxTpr_Number { get; set; }
      public string gxTpr_Userlogin { get; set; }
   }
}
