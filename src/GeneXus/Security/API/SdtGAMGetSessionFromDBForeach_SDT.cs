using System;
namespace GeneXus.Security.API
{
   public class SdtGAMGetSessionFromDBForeach_SDT : GxUserType
   {
      public SdtGAMGetSessionFromDBForeach_SDT( )
      {
         initialize( );
      }

      public SdtGAMGetSessionFromDBForeach_SDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Externaltoken = "";
         gxTpr_Parenttoken = "";
         gxTpr_Token = "";
         gxTpr_Userguid = "";
      }

      public long gxTpr_Applicationid { get; set; }
      public string gxTpr_Externaltoken { get; set; }
      public string gxTpr_Parenttoken { get; set; }
      public bool gxTpr_Returnsessionisexpired { get; set; }
      public short gxTpr_Sessionfromdbmode { get; set; }
      public string gxTpr_Token { get; set; }
      public bool gxTpr_Usecurrentrepository { get; set; }
      public string gxTpr_Userguid { get; set; }
      public int gxTpr_Usethisrepositoryid { get; set; }
   }
}
