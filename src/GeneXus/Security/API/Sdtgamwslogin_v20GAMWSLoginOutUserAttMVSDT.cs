using System;
namespace GeneXus.Security.API
{
   public class Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT : GxUserType
   {
      public Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT( )
      {
         initialize( );
      }

      public Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT( IGxContext context ) : base(context)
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
