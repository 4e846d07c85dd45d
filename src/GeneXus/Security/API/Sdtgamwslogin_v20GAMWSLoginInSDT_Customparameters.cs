using System;
namespace GeneXus.Security.API
{
   public class Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters : GxUserType
   {
      public Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters( )
      {
         initialize( );
      }

      public Sdtgamwslogin_v20GAMWSLoginInSDT_Customparameters( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Items = new GXBaseCollection<Sdtgamwslogin_v20GAMWSLoginCusParSDT>(context, "gamwslogin_v20GAMWSLoginCusParSDT", "genexus.security");
      }

      public GXBaseCollection<Sdtgamwslogin_v20GAMWSLoginCusParSDT> gxTpr_Items { get; set; }
   }
}
