using System;
namespace GeneXus.Security.API
{
   public class SdtWebSessionLoginSDT : GxUserType
   {
      public SdtWebSessionLoginSDT( )
      {
         initialize( );
      }

      public SdtWebSessionLoginSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Authenticationimpersonate = "";
         gxTpr_Authenticationtype = "";
         gxTpr_Externaltoken = "";
         gxTpr_Fromurl = "";
         gxTpr_Namespace = "";
         gxTpr_Userguid = "";
         gxTpr_Username = "";
      }

      public long gxTpr_Applicationid { get; set; }
      public string gxTpr_Authenticationimpersonate { get; set; }
      public string gxTpr_Authenticationtype { get; set; }
      public string gxTpr_Externaltoken { get; set; }
      public string gxTpr_Fromurl { get; set; }
      public string gxTpr_Namespace { get; set; }
      public bool gxTpr_Needusername { get; set; }
      public short gxTpr_Rememberuser { get; set; }
      public short gxTpr_Sessiontype { get; set; }
      public string gxTpr_Userguid { get; set; }
      public string gxTpr_Username { get; set; }
   }
}
