using System;
namespace GeneXus.Security.API
{
   public class Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT : GxUserType
   {
      public Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT( )
      {
         initialize( );
      }

      public Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Id = "";
         gxTpr_Multivalues = new GXBaseCollection<Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT>(context, "gamwslogin_v20GAMWSLoginOutUserAttMVSDT", "genexus.security");
         gxTpr_Value = "";
      }

      public string gxTpr_Id { get; set; }
      public bool gxTpr_Ismultivalue { get; set; }
      public GXBaseCollection<Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT> gxTpr_Multivalues { get; set; }
      public string gxTpr_Value { get; set; }
   }
}
