using System;
namespace GeneXus.Security.API
{
   public class SdtGAMwechatUserSDT : GxUserType
   {
      public SdtGAMwechatUserSDT( )
      {
         initialize( );
      }

      public SdtGAMwechatUserSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_City = "";
         gxTpr_Headimgurl = "";
         gxTpr_Language = "";
         gxTpr_Nickname = "";
         gxTpr_Openid = "";
         gxTpr_Province = "";
         gxTpr_Unionid = "";
      }

      public string gxTpr_City { get; set; }
      public string gxTpr_Headimgurl { get; set; }
      public string gxTpr_Language { get; set; }
      public string gxTpr_Nickname { get; set; }
      public string gxTpr_Openid { get; set; }
      public string gxTpr_Province { get; set; }
      public short gxTpr_Sex { get; set; }
      public string gxTpr_Unionid { get; set; }
   }
}
