using System;
namespace GeneXus.Security.API
{
   public class SdtSysConnCfgJsonStructureSDT : GxUserType
   {
      public SdtSysConnCfgJsonStructureSDT( )
      {
         initialize( );
      }

      public SdtSysConnCfgJsonStructureSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Language = "";
         gxTpr_Properties = new GXBaseCollection<SdtSysConnCfgJsonStructureSDT_Property>(context, "SysConnCfgJsonStructureSDT_Property", "genexus.security");
         gxTpr_Type = "";
      }

      public string gxTpr_Language { get; set; }
      public GXBaseCollection<SdtSysConnCfgJsonStructureSDT_Property> gxTpr_Properties { get; set; }
      public string gxTpr_Type { get; set; }
   }
}
