using System;
namespace GeneXus.Security.API
{
   public class Sdtgamwslogin_v20GAMWSLoginCusParSDT : GxUserType
   {
      public Sdtgamwslogin_v20GAMWSLoginCusParSDT( )
      {
         initialize( );
      }

      public Sdtgamwslogin_v20GAMWSLoginCusParSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Id = "";
         gxTpr_Token = "";
         gxTpr_Value = "";
      }

      public string gxTpr_Id { get; set; }
      public string gxTpr_Token { get; set; }
      public string gxTpr_Value { get; set; }
   }
}
