using System;
namespace GeneXus.Security.API
{
   public class SdtApplicationSDT_Delegateauthorization : GxUserType
   {
      public SdtApplicationSDT_Delegateauthorization( )
      {
         initialize( );
      }

      public SdtApplicationSDT_Delegateauthorization( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Classname = "";
         gxTpr_Filename = "";
         gxTpr_Method = "";
         gxTpr_Package = "";
         gxTpr_Version = "";
      }

      public string gxTpr_Classname { get; set; }
      public string gxTpr_Filename { get; set; }
      public string gxTpr_Method { get; set; }
      public string gxTpr_Package { get; set; }
      public string gxTpr_Version { get; set; }
   }
}
