using System;
namespace GeneXus.Security.API
{
   public class SdtLoginRemoteSDT : GxUserType
   {
      public SdtLoginRemoteSDT( )
      {
         initialize( );
      }

      public SdtLoginRemoteSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Clientid = "";
         gxTpr_Clienturl = "";
         gxTpr_Errors = new GXBaseCollection<SdtErrorSDT>(context, "ErrorSDT", "genexus.security");
         gxTpr_Initialproperties = new GXBaseCollection<SdtPropertySDT>(context, "PropertySDT", "genexus.security");
         gxTpr_Localloginurl = "";
         gxTpr_Oauthtype = "";
         gxTpr_Scopeallow = new SdtGAMApplicationValidScopes_SDT(context);
         gxTpr_Scopeslist = "";
         gxTpr_State = "";
         gxTpr_Type = "";
      }

      public long gxTpr_Applicationid { get; set; }
      public string gxTpr_Clientid { get; set; }
      public string gxTpr_Clienturl { get; set; }
      public GXBaseCollection<SdtErrorSDT> gxTpr_Errors { get; set; }
      public GXBaseCollection<SdtPropertySDT> gxTpr_Initialproperties { get; set; }
      public string gxTpr_Localloginurl { get; set; }
      public string gxTpr_Oauthtype { get; set; }
      public SdtGAMApplicationValidScopes_SDT gxTpr_Scopeallow { get; set; }
      public string gxTpr_Scopeslist { get; set; }
      public string gxTpr_State { get; set; }
      public string gxTpr_Type { get; set; }
   }
}
