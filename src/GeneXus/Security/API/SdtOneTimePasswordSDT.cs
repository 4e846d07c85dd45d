using System;
namespace GeneXus.Security.API
{
   public class SdtOneTimePasswordSDT : GxUserType
   {
      public SdtOneTimePasswordSDT( )
      {
         initialize( );
      }

      public SdtOneTimePasswordSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Code = "";
         gxTpr_Expired = DateTime.MinValue;
         gxTpr_Sessiontoken = "";
      }

      public string gxTpr_Code { get; set; }
      public DateTime gxTpr_Expired { get; set; }
      public bool gxTpr_Isuserok { get; set; }
      public string gxTpr_Sessiontoken { get; set; }
      public short gxTpr_Step { get; set; }
   }
}
