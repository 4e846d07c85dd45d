using System;
namespace GeneXus.Security.API
{
   public class SdtGAMWS_v20LoginOutSDT : GxUserType
   {
      public SdtGAMWS_v20LoginOutSDT( )
      {
         initialize( );
      }

      public SdtGAMWS_v20LoginOutSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Applicationdata = "";
         gxTpr_User = new SdtGAMWS_v20LoginOutSDT_User(context);
         gxTpr_Wsmessage = "";
      }

      public string gxTpr_Applicationdata { get; set; }
      public SdtGAMWS_v20LoginOutSDT_User gxTpr_User { get; set; }
      public string gxTpr_Wsmessage { get; set; }
      public short gxTpr_Wsstatus { get; set; }
   }
}
