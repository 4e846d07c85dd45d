using System;
namespace GeneXus.Security.API
{
   public class SdtGAMWS_v20LoginOutUserAttMVSDT : GxUserType
   {
      public SdtGAMWS_v20LoginOutUserAttMVSDT( )
      {
         initialize( );
      }

      public SdtGAMWS_v20LoginOutUserAttMVSDT( IGxContext context ) : base(context)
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
