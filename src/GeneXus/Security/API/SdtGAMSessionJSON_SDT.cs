using System;
namespace GeneXus.Security.API
{
   public class SdtGAMSessionJSON_SDT : GxUserType
   {
      public SdtGAMSessionJSON_SDT( )
      {
         initialize( );
      }

      public SdtGAMSessionJSON_SDT( IGxContext context ) : base(context)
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
