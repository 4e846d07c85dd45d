using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository_Authentication_Custom : GxUserType
   {
      public SdtCacheRepository_Authentication_Custom( )
      {
         initialize( );
      }

      public SdtCacheRepository_Authentication_Custom( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Classname = "";
         gxTpr_Filename = "";
         gxTpr_Method = "";
         gxTpr_Package = "";
         gxTpr_Privateencryptkey = "";
         gxTpr_Version = "";
      }

      public string gxTpr_Classname { get; set; }
      public string gxTpr_Filename { get; set; }
      public string gxTpr_Method { get; set; }
      public string gxTpr_Package { get; set; }
      public string gxTpr_Privateencryptkey { get; set; }
      public string gxTpr_Version { get; set; }
   }
}
