using System;
namespace GeneXus.Security.API
{
   public class SdtExecuteEventSubscriptions_IN : GxUserType
   {
      public SdtExecuteEventSubscriptions_IN( )
      {
         initialize( );
      }

      public SdtExecuteEventSubscriptions_IN( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Event = "";
         gxTpr_Guid = "";
         gxTpr_Input_json = "";
      }

      public string gxTpr_Event { get; set; }
      public string gxTpr_Guid { get; set; }
      public string gxTpr_Input_json { get; set; }
      public bool gxTpr_Onlycheck { get; set; }
   }
}
