using System;
namespace GeneXus.Security.API
{
   public class SdtGAMSaml20UserSDT_Attribute : GxUserType
   {
      public SdtGAMSaml20UserSDT_Attribute( )
      {
         initialize( );
      }

      public SdtGAMSaml20UserSDT_Attribute( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Key = "";
         gxTpr_Value = "";
      }

      public string gxTpr_Key { get; set; }
      public string gxTpr_Value { get; set; }
   }
}
