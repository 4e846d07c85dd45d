using System;
namespace GeneXus.Security.API
{
   public class SdtGAMGetRememberUser_Out : GxUserType
   {
      public SdtGAMGetRememberUser_Out( )
      {
         initialize( );
      }

      public SdtGAMGetRememberUser_Out( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Shareddata = "";
         gxTpr_Token = "";
         gxTpr_Userauthtypename = "";
         gxTpr_Userguid = "";
         gxTpr_Username = "";
      }

      public long gxTpr_Applicationid { get; set; }
      public bool gxTpr_Isok { get; set; }
      public short gxTpr_Rememberusertype { get; set; }
      public string gxTpr_Shareddata { get; set; }
      public string gxTpr_Token { get; set; }
      public string gxTpr_Userauthtypename { get; set; }
      public string gxTpr_Userguid { get; set; }
      public string gxTpr_Username { get; set; }
   }
}
