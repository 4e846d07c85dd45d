using System;
namespace GeneXus.Security.API
{
   public class SdtWebSessionGAMRemoteSDT : GxUserType
   {
      public SdtWebSessionGAMRemoteSDT( )
      {
         initialize( );
      }

      public SdtWebSessionGAMRemoteSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Clientid = "";
         gxTpr_Clienturl = "";
         gxTpr_Errors = new GXBaseCollection<SdtErrorSDT>(context, "ErrorSDT", "genexus.security");
         gxTpr_Localloginurl = "";
         gxTpr_Scopeslist = "";
         gxTpr_State = "";
         gxTpr_Type = "";
      }

      public long gxTpr_Applicationid { get; set; }
      public string gxTpr_Clientid { get; set; }
      public string gxTpr_Clienturl { get; set; }
      public GXBaseCollection<SdtErrorSDT> gxTpr_Errors { get; set; }
      public string gxTpr_Localloginurl { get; set; }
      public string gxTpr_Scopeslist { get; set; }
      public bool gxTpr_Scopeuseradditionaldata { get; set; }
      public bool gxTpr_Scopeuserdata { get; set; }
      public bool gxTpr_Scopeuserroles { get; set; }
      public string gxTpr_State { get; set; }
      public string gxTpr_Type { get; set; }
   }
}
