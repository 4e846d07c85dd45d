using System;
namespace GeneXus.Security.API
{
   public class SdtGAMAuthenticationLoginParSDT : GxUserType
   {
      public SdtGAMAuthenticationLoginParSDT( )
      {
         initialize( );
      }

      public SdtGAMAuthenticationLoginParSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Apikey = "";
         gxTpr_Application = new SdtApplicationSDT(context);
         gxTpr_Applicationdata = "";
         gxTpr_Clientstate = "";
         gxTpr_Customparin = new GXBaseCollection<SdtPropertySDT>(context, "PropertySDT", "genexus.security");
         gxTpr_Initialproperties = new GXBaseCollection<SdtPropertySDT>(context, "PropertySDT", "genexus.security");
         gxTpr_Repositoryssorest = "";
         gxTpr_Userauthtypename = "";
         gxTpr_Username = "";
         gxTpr_Userpassword = "";
      }

      public string gxTpr_Apikey { get; set; }
      public SdtApplicationSDT gxTpr_Application { get; set; }
      public string gxTpr_Applicationdata { get; set; }
      public long gxTpr_Applicationid { get; set; }
      public string gxTpr_Clientstate { get; set; }
      public GXBaseCollection<SdtPropertySDT> gxTpr_Customparin { get; set; }
      public bool gxTpr_Forceonefactorauthentication { get; set; }
      public GXBaseCollection<SdtPropertySDT> gxTpr_Initialproperties { get; set; }
      public bool gxTpr_Isfromdeploytool { get; set; }
      public short gxTpr_Otpstep { get; set; }
      public short gxTpr_Rememberusertype { get; set; }
      public string gxTpr_Repositoryssorest { get; set; }
      public bool gxTpr_Restauthentication { get; set; }
      public short gxTpr_Sessiontype { get; set; }
      public string gxTpr_Userauthtypename { get; set; }
      public string gxTpr_Username { get; set; }
      public string gxTpr_Userpassword { get; set; }
      public bool gxTpr_Usetwofactorauthentication { get; set; }
   }
}
