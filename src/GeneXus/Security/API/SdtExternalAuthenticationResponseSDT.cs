using System;
namespace GeneXus.Security.API
{
   public class SdtExternalAuthenticationResponseSDT : GxUserType
   {
      public SdtExternalAuthenticationResponseSDT( )
      {
         initialize( );
      }

      public SdtExternalAuthenticationResponseSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Autenticationtypename = "";
         gxTpr_Authenticationtypeid = "";
         gxTpr_Authenticationtypename = "";
         gxTpr_Methodname = "";
         gxTpr_String = "";
      }

      public string gxTpr_Autenticationtypename { get; set; }
      public string gxTpr_Authenticationtypeid { get; set; }
      public string gxTpr_Authenticationtypename { get; set; }
      public string gxTpr_Methodname { get; set; }
      public string gxTpr_String { get; set; }
   }
}
