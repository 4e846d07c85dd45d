using System;
namespace GeneXus.Security.API
{
   public class Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT : GxUserType
   {
      public Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT( )
      {
         initialize( );
      }

      public Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Id = "";
         gxTpr_Value = "";
      }

      public string gxTpr_Id { get; set; }
      public string gxTpr_Value { get; set; }
   }
}
