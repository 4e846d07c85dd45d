using System;
namespace GeneXus.Security.API
{
   public class SdtGAMwechatTokenSDT : GxUserType
   {
      public SdtGAMwechatTokenSDT( )
      {
         initialize( );
      }

      public SdtGAMwechatTokenSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Access_token = "";
         gxTpr_Openid = "";
      }

      public string gxTpr_Access_token { get; set; }
      public string gxTpr_Openid { get; set; }
   }
}
