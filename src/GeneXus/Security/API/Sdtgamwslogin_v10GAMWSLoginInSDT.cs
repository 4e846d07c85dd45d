using System;
namespace GeneXus.Security.API
{
   public class Sdtgamwslogin_v10GAMWSLoginInSDT : GxUserType
   {
      public Sdtgamwslogin_v10GAMWSLoginInSDT( )
      {
         initialize( );
      }

      public Sdtgamwslogin_v10GAMWSLoginInSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Gamusraddpar = new GXBaseCollection<Sdtgamwslogin_v10GAMWSLoginInAddParSDT>(context, "gamwslogin_v10GAMWSLoginInAddParSDT", "genexus.security");
         gxTpr_Gamusrlogin = "";
         gxTpr_Gamusrpwd = "";
      }

      public GXBaseCollection<Sdtgamwslogin_v10GAMWSLoginInAddParSDT> gxTpr_Gamusraddpar { get; set; }
      public string gxTpr_Gamusrlogin { get; set; }
      public string gxTpr_Gamusrpwd { get; set; }
   }
}
