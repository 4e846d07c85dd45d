using System;
namespace GeneXus.Security.API
{
   public class SdtApplicationSDT_Environment : GxUserType
   {
      public SdtApplicationSDT_Environment( )
      {
         initialize( );
      }

      public SdtApplicationSDT_Environment( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Guid = "";
         gxTpr_Host = "";
         gxTpr_Name = "";
         gxTpr_Programextension = "";
         gxTpr_Programpackage = "";
         gxTpr_Url = "";
         gxTpr_Virtualdirectory = "";
      }

      public long gxTpr_Applicationid { get; set; }
      public string gxTpr_Guid { get; set; }
      public string gxTpr_Host { get; set; }
      public long gxTpr_Id { get; set; }
      public string gxTpr_Name { get; set; }
      public int gxTpr_Port { get; set; }
      public string gxTpr_Programextension { get; set; }
      public string gxTpr_Programpackage { get; set; }
      public bool gxTpr_Secureprotocol { get; set; }
      public string gxTpr_Url { get; set; }
      public string gxTpr_Virtualdirectory { get; set; }
   }
}
