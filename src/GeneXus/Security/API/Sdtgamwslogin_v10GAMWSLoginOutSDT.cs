using System;
namespace GeneXus.Security.API
{
   public class Sdtgamwslogin_v10GAMWSLoginOutSDT : GxUserType
   {
      public Sdtgamwslogin_v10GAMWSLoginOutSDT( )
      {
         initialize( );
      }

      public Sdtgamwslogin_v10GAMWSLoginOutSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_User = new Sdtgamwslogin_v10GAMWSLoginOutSDT_User(context);
         gxTpr_Wsmessage = "";
      }

      public Sdtgamwslogin_v10GAMWSLoginOutSDT_User gxTpr_User { get; set; }
      public string gxTpr_Wsmessage { get; set; }
      public short gxTpr_Wsstatus { get; set; }
   }
}
