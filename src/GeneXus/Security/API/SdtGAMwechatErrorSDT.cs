using System;
namespace GeneXus.Security.API
{
   public class SdtGAMwechatErrorSDT : GxUserType
   {
      public SdtGAMwechatErrorSDT( )
      {
         initialize( );
      }

      public SdtGAMwechatErrorSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Errmsg = "";
      }

      public int gxTpr_Errcode { get; set; }
      public string gxTpr_Errmsg { get; set; }
   }
}
