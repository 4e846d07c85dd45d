using System;
namespace GeneXus.Security.API
{
   public class SdtGAMtwitterErrorsSDT : GxUserType
   {
      public SdtGAMtwitterErrorsSDT( )
      {
         initialize( );
      }

      public SdtGAMtwitterErrorsSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Errors = new GXBaseCollection<SdtGAMtwitterErrorSDT>(context, "GAMtwitterErrorSDT", "genexus.security");
      }

      public GXBaseCollection<SdtGAMtwitterErrorSDT> gxTpr_Errors { get; set; }
   }
}
