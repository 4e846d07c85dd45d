using System;
namespace GeneXus.Security.API
{
   public class SdtCacheConnectionSrv : GxUserType
   {
      public SdtCacheConnectionSrv( )
      {
         initialize( );
      }

      public SdtCacheConnectionSrv( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Challenge = "";
         gxTpr_Date = DateTime.MinValue;
         gxTpr_Key = "";
         gxTpr_Language = "";
         gxTpr_Name = "";
         gxTpr_Server = "";
         gxTpr_Username = "";
         gxTpr_Userpassword = "";
      }

      public string gxTpr_Challenge { get; set; }
      public DateTime gxTpr_Date { get; set; }
      public int gxTpr_Expire { get; set; }
      public string gxTpr_Key { get; set; }
      public string gxTpr_Language { get; set; }
      public string gxTpr_Name { get; set; }
      public string gxTpr_Server { get; set; }
      public bool gxTpr_Specifyserver { get; set; }
      public string gxTpr_Username { get; set; }
      public string gxTpr_Userpassword { get; set; }
   }
}
