using System;
namespace GeneXus.Security.API
{
   public class SdtGAMGetSessionFromDBOutput_SDT : GxUserType
   {
      public SdtGAMGetSessionFromDBOutput_SDT( )
      {
         initialize( );
      }

      public SdtGAMGetSessionFromDBOutput_SDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Sessionparenttoken = "";
         gxTpr_Sessiontoken = "";
         gxTpr_Userguid = "";
      }

      public bool gxTpr_Isexpired { get; set; }
      public bool gxTpr_Isexpirednow { get; set; }
      public int gxTpr_Repositoryid { get; set; }
      public string gxTpr_Sessionparenttoken { get; set; }
      public bool gxTpr_Sessionreload { get; set; }
      public string gxTpr_Sessiontoken { get; set; }
      public string gxTpr_Userguid { get; set; }
   }
}
