using System;
namespace GeneXus.Security.API
{
   public class SdtGAMGetSessionFromDBValid_SDT : GxUserType
   {
      public SdtGAMGetSessionFromDBValid_SDT( )
      {
         initialize( );
      }

      public SdtGAMGetSessionFromDBValid_SDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
      }

      public bool gxTpr_Ignorevalidusernamespace { get; set; }
      public bool gxTpr_Loaduserroles { get; set; }
      public bool gxTpr_Savewebsession { get; set; }
      public bool gxTpr_Sessionexpired { get; set; }
      public bool gxTpr_Sessionstatus { get; set; }
      public bool gxTpr_Updatesession { get; set; }
      public bool gxTpr_Uservalid { get; set; }
   }
}
