using System;
namespace GeneXus.Security.API
{
   public class SdtSysConnCfgJsonStructureSDT_Property : GxUserType
   {
      public SdtSysConnCfgJsonStructureSDT_Property( )
      {
         initialize( );
      }

      public SdtSysConnCfgJsonStructureSDT_Property( IGxContext context ) : base(context)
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
