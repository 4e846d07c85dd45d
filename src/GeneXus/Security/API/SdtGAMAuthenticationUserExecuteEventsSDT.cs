using System;
namespace GeneXus.Security.API
{
   public class SdtGAMAuthenticationUserExecuteEventsSDT : GxUserType
   {
      public SdtGAMAuthenticationUserExecuteEventsSDT( )
      {
         initialize( );
      }

      public SdtGAMAuthenticationUserExecuteEventsSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Custominfo = "";
         gxTpr_Userevent = "";
      }

      public string gxTpr_Custominfo { get; set; }
      public bool gxTpr_Isupdateroles { get; set; }
      public bool gxTpr_Isusersavecustominfo { get; set; }
      public string gxTpr_Userevent { get; set; }
   }
}
