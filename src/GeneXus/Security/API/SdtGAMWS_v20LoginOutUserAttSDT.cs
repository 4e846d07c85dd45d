using System;
namespace GeneXus.Security.API
{
   public class SdtGAMWS_v20LoginOutUserAttSDT : GxUserType
   {
      public SdtGAMWS_v20LoginOutUserAttSDT( )
      {
         initialize( );
      }

      public SdtGAMWS_v20LoginOutUserAttSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Id = "";
         gxTpr_Multivalues = new GXBaseCollection<SdtGAMWS_v20LoginOutUserAttMVSDT>(context, "GAMWS_v20LoginOutUserAttMVSDT", "genexus.security");
         gxTpr_Value = "";
      }

      public string gxTpr_Id { get; set; }
      public bool gxTpr_Ismultivalue { get; set; }
      public GXBaseCollection<SdtGAMWS_v20LoginOutUserAttMVSDT> gxTpr_Multivalues { get; set; }
      public string gxTpr_Value { get; set; }
   }
}
