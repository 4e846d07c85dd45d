using System;
namespace GeneXus.Security.API
{
   public class SdtLoginTmpRemoteParSDT : GxUserType
   {
      public SdtLoginTmpRemoteParSDT( )
      {
         initialize( );
      }

      public SdtLoginTmpRemoteParSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_State = "";
      }

      public string gxTpr_State { get; set; }
   }
}
