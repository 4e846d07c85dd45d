using System;
namespace GeneXus.Security.API
{
   public class SdtUserSDT : GxUserType
   {
      public SdtUserSDT( )
      {
         initialize( );
      }

      public SdtUserSDT( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Activationdate = DateTime.MinValue;
         gxTpr_Address = "";
         gxTpr_Address2 = "";
         gxTpr_Attributes = new GXBaseCollection<SdtUserAttributeSDT>(context, "UserAttributeSDT", "genexus.security");
         gxTpr_Authenticationtypename = "";
         gxTpr_Birthday = DateTime.MinValue;
         gxTpr_City = "";
         gxTpr_Country = new SdtUserSDT_Country(context);
         gxTpr_Datecreated = DateTime.MinValue;
         gxTpr_Datelastauthentication = DateTime.MinValue;
         gxTpr_Datelastchangepassword = DateTime.MinValue;
         gxTpr_Dateupdated = DateTime.MinValue;
         gxTpr_Email = "";
         gxTpr_Externalid = "";
         gxTpr_Firstname = "";
         gxTpr_Gender = "";
         gxTpr_Guid = "";
         gxTpr_Language = "";
         gxTpr_Lastblockeddate = DateTime.MinValue;
         gxTpr_Lastname = "";
         gxTpr_Login = "";
         gxTpr_Name = "";
         gxTpr_Namespace = "";
         gxTpr_Otplastdaterequestcode = DateTime.MinValue;
         gxTpr_Otplastlockeddate = DateTime.MinValue;
         gxTpr_Password = "";
         gxTpr_Phone = "";
         gxTpr_Postcode = "";
         gxTpr_Recpwdkeylastdate = DateTime.MinValue;
         gxTpr_State = "";
         gxTpr_Status = "";
         gxTpr_Theme = "";
         gxTpr_Timezone = "";
         gxTpr_Urlimage = "";
         gxTpr_Urlprofile = "";
         gxTpr_Usercreated = "";
         gxTpr_Userupdated = "";
      }

      public DateTime gxTpr_Activationdate { get; set; }
      public string gxTpr_Address { get; set; }
      public string gxTpr_Address2 { get; set; }
      public GXBaseCollection<SdtUserAttributeSDT> gxTpr_Attributes { get; set; }
      public string gxTpr_Authenticationtypename { get; set; }
      public DateTime gxTpr_Birthday { get; set; }
      public bool gxTpr_Cannotchangepassword { get; set; }
      public string gxTpr_City { get; set; }
      public SdtUserSDT_Country gxTpr_Country { get; set; }
      public DateTime gxTpr_Datecreated { get; set; }
      public DateTime gxTpr_Datelastauthentication { get; set; }
      public DateTime gxTpr_Datelastchangepassword { get; set; }
      public DateTime gxTpr_Dateupdated { get; set; }
      public long gxTpr_Defaultroleid { get; set; }
      public bool gxTpr_Dontreceiveinformation { get; set; }
      public string gxTpr_Email { get; set; }
      public bool gxTpr_Enabletwofactorauthentication { get; set; }
      public string gxTpr_Externalid { get; set; }
      public string gxTpr_Firstname { get; set; }
      public string gxTpr_Gender { get; set; }
      public string gxTpr_Guid { get; set; }
      public bool gxTpr_Isactive { get; set; }
      public bool gxTpr_Isautoregistereduser { get; set; }
      public bool gxTpr_Isblocked { get; set; }
      public bool gxTpr_Isdeleted { get; set; }
      public bool gxTpr_Isenabledinrepository { get; set; }
      public string gxTpr_Language { get; set; }
      public DateTime gxTpr_Lastblockeddate { get; set; }
      public string gxTpr_Lastname { get; set; }
      public string gxTpr_Login { get; set; }
      public bool gxTpr_Mustchangepassword { get; set; }
      public string gxTpr_Name { get; set; }
      public string gxTpr_Namespace { get; set; }
      public short gxTpr_Otpdailynumbercodes { get; set; }
      public short gxTpr_Otpfailedattempts { get; set; }
      public DateTime gxTpr_Otplastdaterequestcode { get; set; }
      public DateTime gxTpr_Otplastlockeddate { get; set; }
      public short gxTpr_Otpnumberlocked { get; set; }
      public string gxTpr_Password { get; set; }
      public bool gxTpr_Passwordneverexpires { get; set; }
      public string gxTpr_Phone { get; set; }
      public string gxTpr_Postcode { get; set; }
      public short gxTpr_Recpwdkeydailynumber { get; set; }
      public DateTime gxTpr_Recpwdkeylastdate { get; set; }
      public short gxTpr_Recpwdkeymonthnumber { get; set; }
      public int gxTpr_Securitypolicyid { get; set; }
      public string gxTpr_State { get; set; }
      public string gxTpr_Status { get; set; }
      public string gxTpr_Theme { get; set; }
      public string gxTpr_Timezone { get; set; }
      public bool gxTpr_Totpenable { get; set; }
      public string gxTpr_Urlimage { get; set; }
      public string gxTpr_Urlprofile { get; set; }
      public string gxTpr_Usercreated { get; set; }
      public string gxTpr_Userupdated { get; set; }
   }
}
