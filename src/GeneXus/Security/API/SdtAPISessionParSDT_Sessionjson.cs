using System;
namespace GeneXus.Security.API
{
   public class SdtAPISessionParSDT_Sessionjson : GxUserType
   {
      public SdtAPISessionParSDT_Sessionjson( )
      {
         initialize( );
      }

      public SdtAPISessionParSDT_Sessionjson( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Initialproperties = new GXBaseCollection<SdtPropertySDT>(context, "PropertySDT", "genexus.security");
         gxTpr_Tokenssorest = "";
      }

      public GXBaseCollection<SdtPropertySDT> gxTpr_Initialproperties { get; set; }
      public string gxTpr_Tokenssorest { get; set; }
   }
}
