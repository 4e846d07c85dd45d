using System;
namespace GeneXus.Security.API
{
   public class Sdtgamwslogin_v10GAMWSLoginInAddParSDT : GxUserType
   {
      public Sdtgamwslogin_v10GAMWSLoginInAddParSDT( )
      {
         initialize( );
      }

      public Sdtgamwslogin_v10GAMWSLoginInAddParSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Gamaddparid = "";
         gxTpr_Gamaddparvalue = "";
      }

      public string gxTpr_Gamaddparid { get; set; }
      public string gxTpr_Gamaddparvalue { get; set; }
   }
}
