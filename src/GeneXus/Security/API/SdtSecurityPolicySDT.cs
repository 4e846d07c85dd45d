using System;
namespace GeneXus.Security.API
{
   public class SdtSecurityPolicySDT : GxUserType
   {
      public SdtSecurityPolicySDT( )
      {
         initialize( );
      }

      public SdtSecurityPolicySDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Datecreated = DateTime.MinValue;
         gxTpr_Dateupdated = DateTime.MinValue;
         gxTpr_Descriptions = new GXBaseCollection<SdtDescriptionSDT>(context, "DescriptionSDT", "genexus.security");
         gxTpr_Guid = "";
         gxTpr_Name = "";
         gxTpr_Properties = new GXBaseCollection<SdtPropertySDT>(context, "PropertySDT", "genexus.security");
         gxTpr_Usercreated = "";
         gxTpr_Userupdated = "";
      }

      public short gxTpr_Allowmultipleconcurrentwebsessions { get; set; }
      public DateTime gxTpr_Datecreated { get; set; }
      public DateTime gxTpr_Dateupdated { get; set; }
      public GXBaseCollection<SdtDescriptionSDT> gxTpr_Descriptions { get; set; }
      public string gxTpr_Guid { get; set; }
      public int gxTpr_Id { get; set; }
      public short gxTpr_Maximumpasswordhistoryentries { get; set; }
      public short gxTpr_Minimumlengthpassword { get; set; }
      public short gxTpr_Minimumnumericcharacterspassword { get; set; }
      public short gxTpr_Minimumspecialcharacterspassword { get; set; }
      public int gxTpr_Minimumtimetochangepasswords { get; set; }
      public short gxTpr_Minimumuppercasecharacterspassword { get; set; }
      public string gxTpr_Name { get; set; }
      public int gxTpr_Oauthaccesscodeexpire { get; set; }
      public int gxTpr_Oauthtokenexpire { get; set; }
      public short gxTpr_Oauthtokenmaximumrenovations { get; set; }
      public short gxTpr_Periodchangepassword { get; set; }
      public GXBaseCollection<SdtPropertySDT> gxTpr_Properties { get; set; }
      public string gxTpr_Usercreated { get; set; }
      public string gxTpr_Userupdated { get; set; }
      public int gxTpr_Websessiontimeout { get; set; }
   }
}
