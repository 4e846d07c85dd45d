using System;
namespace GeneXus.Security.API
{
   public class SdtConnection_GAM : GxUserType
   {
      public SdtConnection_GAM( )
      {
         initialize( );
      }

      public SdtConnection_GAM( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Key = "";
      }

      public string gxTpr_Key { get; set; }
   }
}
