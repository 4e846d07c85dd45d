using System;
namespace GeneXus.Security.API
{
   public class Sdtgamwslogin_v20GAMWSLoginInSDT : GxUserType
   {
      public Sdtgamwslogin_v20GAMWSLoginInSDT( )
      {
         initialize( );
      }

      public Sdtgamwslogin_v20GAMWSLoginInSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Customparameters = new Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters(context);
         gxTpr_Login = "";
         gxTpr_Password = "";
      }

      public Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters gxTpr_Customparameters { get; set; }
      public string gxTpr_Login { get; set; }
      public string gxTpr_Password { get; set; }
   }
}
