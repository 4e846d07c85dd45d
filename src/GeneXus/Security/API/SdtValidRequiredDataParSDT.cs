using System;
namespace GeneXus.Security.API
{
   public class SdtValidRequiredDataParSDT : GxUserType
   {
      public SdtValidRequiredDataParSDT( )
      {
         initialize( );
      }

      public SdtValidRequiredDataParSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Userauttypetype = "";
      }

      public bool gxTpr_Hasaddress { get; set; }
      public bool gxTpr_Hasbirthday { get; set; }
      public bool gxTpr_Hascity { get; set; }
      public bool gxTpr_Hascountry { get; set; }
      public bool gxTpr_Hasemail { get; set; }
      public bool gxTpr_Hasfirstname { get; set; }
      public bool gxTpr_Hasgender { get; set; }
      public bool gxTpr_Haslanguage { get; set; }
      public bool gxTpr_Haslastname { get; set; }
      public bool gxTpr_Hasphone { get; set; }
      public bool gxTpr_Hasphoto { get; set; }
      public bool gxTpr_Haspostcode { get; set; }
      public bool gxTpr_Hasstate { get; set; }
      public bool gxTpr_Hastimezone { get; set; }
      public string gxTpr_Userauttypetype { get; set; }
   }
}
