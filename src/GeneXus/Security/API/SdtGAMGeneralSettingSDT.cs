using System;
namespace GeneXus.Security.API
{
   public class SdtGAMGeneralSettingSDT : GxUserType
   {
      public SdtGAMGeneralSettingSDT( )
      {
         initialize( );
      }

      public SdtGAMGeneralSettingSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Defaultrepository = "";
         gxTpr_Emailregularexpression = "";
         gxTpr_Properties = new GXBaseCollection<SdtPropertySDT>(context, "PropertySDT", "genexus.security");
         gxTpr_Version = "";
      }

      public string gxTpr_Defaultrepository { get; set; }
      public string gxTpr_Emailregularexpression { get; set; }
      public short gxTpr_Enabletracing { get; set; }
      public bool gxTpr_Isgammultitenant { get; set; }
      public bool gxTpr_Issdtloaded { get; set; }
      public GXBaseCollection<SdtPropertySDT> gxTpr_Properties { get; set; }
      public string gxTpr_Version { get; set; }
   }
}
