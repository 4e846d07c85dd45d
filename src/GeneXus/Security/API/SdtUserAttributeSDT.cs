using System;
namespace GeneXus.Security.API
{
   public class SdtUserAttributeSDT : GxUserType
   {
      public SdtUserAttributeSDT( )
      {
         initialize( );
      }

      public SdtUserAttributeSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Id = "";
         gxTpr_Multivalues = new GXBaseCollection<SdtUserAttributeSDT_MultiValue>(context, "UserAttributeSDT_MultiValue", "genexus.security");
         gxTpr_Value = "";
      }

      public string gxTpr_Id { get; set; }
      public bool gxTpr_Ismultivalue { get; set; }
      public GXBaseCollection<SdtUserAttributeSDT_MultiValue> gxTpr_Multivalues { get; set; }
      public string gxTpr_Value { get; set; }
   }
}
