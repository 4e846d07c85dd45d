using System;
namespace GeneXus.Security.API
{
   public class SdtLoginTmpParSDT : GxUserType
   {
      public SdtLoginTmpParSDT( )
      {
         initialize( );
      }

      public SdtLoginTmpParSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Authenticationimpersonate = "";
         gxTpr_Authenticationtypename = "";
         gxTpr_Clientstate = "";
         gxTpr_Connectionname = "";
         gxTpr_Deviceid = "";
         gxTpr_Fromurl = "";
         gxTpr_Gamtokenstate = "";
         gxTpr_Initialproperties = new GXBaseCollection<SdtPropertySDT>(context, "PropertySDT", "genexus.security");
         gxTpr_Namespace = "";
         gxTpr_Redirect_clientloginurl = "";
         gxTpr_Redirect_urlscheme = "";
         gxTpr_Repositoryguid = "";
         gxTpr_Sessiontoken = "";
         gxTpr_Twofactorauthentication = new SdtRepositoryTwoFactorAuthenticationSDT(context);
      }

      public long gxTpr_Applicationid { get; set; }
      public string gxTpr_Authenticationimpersonate { get; set; }
      public string gxTpr_Authenticationtypename { get; set; }
      public string gxTpr_Clientstate { get; set; }
      public string gxTpr_Connectionname { get; set; }
      public string gxTpr_Deviceid { get; set; }
      public string gxTpr_Fromurl { get; set; }
      public string gxTpr_Gamtokenstate { get; set; }
      public GXBaseCollection<SdtPropertySDT> gxTpr_Initialproperties { get; set; }
      public string gxTpr_Namespace { get; set; }
      public bool gxTpr_Needusername { get; set; }
      public string gxTpr_Redirect_clientloginurl { get; set; }
      public string gxTpr_Redirect_urlscheme { get; set; }
      public short gxTpr_Rememberuser { get; set; }
      public string gxTpr_Repositoryguid { get; set; }
      public string gxTpr_Sessiontoken { get; set; }
      public short gxTpr_Sessiontype { get; set; }
      public SdtRepositoryTwoFactorAuthenticationSDT gxTpr_Twofactorauthentication { get; set; }
      public bool gxTpr_Usetwofactorauthentication { get; set; }
   }
}
