using System;
namespace GeneXus.Security.API
{
   public class SdtGAMWS_v10LoginOutSDT : GxUserType
   {
      public SdtGAMWS_v10LoginOutSDT( )
      {
         initialize( );
      }

      public SdtGAMWS_v10LoginOutSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_User = new SdtGAMWS_v10LoginOutSDT_User(context);
         gxTpr_Wsmessage = "";
      }

      public SdtGAMWS_v10LoginOutSDT_User gxTpr_User { get; set; }
      public string gxTpr_Wsmessage { get; set; }
      public short gxTpr_Wsstatus { get; set; }
   }
}
