using System;
namespace GeneXus.Security.API
{
   public class Sdtgamwslogin_v20GAMWSLoginOutSDT : GxUserType
   {
      public Sdtgamwslogin_v20GAMWSLoginOutSDT( )
      {
         initialize( );
      }

      public Sdtgamwslogin_v20GAMWSLoginOutSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Applicationdata = "";
         gxTpr_User = new Sdtgamwslogin_v20GAMWSLoginOutSDT_User(context);
         gxTpr_Wsmessage = "";
      }

      public string gxTpr_Applicationdata { get; set; }
      public Sdtgamwslogin_v20GAMWSLoginOutSDT_User gxTpr_User { get; set; }
      public string gxTpr_Wsmessage { get; set; }
      public short gxTpr_Wsstatus { get; set; }
   }
}
