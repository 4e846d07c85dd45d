using System;
namespace GeneXus.Security.API
{
   public class SdtSysConnectionConfigSDT : GxUserType
   {
      public SdtSysConnectionConfigSDT( )
      {
         initialize( );
      }

      public SdtSysConnectionConfigSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Sysconncfgjson = "";
         gxTpr_Sysconncfgkey = "";
         gxTpr_Sysconncfgname = "";
         gxTpr_Sysconncfgpwd = "";
         gxTpr_Sysconncfgrep = "";
         gxTpr_Sysconncfguser = "";
      }

      public string gxTpr_Sysconncfgjson { get; set; }
      public string gxTpr_Sysconncfgkey { get; set; }
      public string gxTpr_Sysconncfgname { get; set; }
      public string gxTpr_Sysconncfgpwd { get; set; }
      public string gxTpr_Sysconncfgrep { get; set; }
      public string gxTpr_Sysconncfguser { get; set; }
   }
}
