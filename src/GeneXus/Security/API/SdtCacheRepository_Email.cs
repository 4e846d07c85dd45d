using System;
namespace GeneXus.Security.API
{
   public class SdtCacheRepository_Email : GxUserType
   {
      public SdtCacheRepository_Email( )
      {
         initialize( );
      }

      public SdtCacheRepository_Email( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Bodytorecoveruserpassword = "";
         gxTpr_Bodywhenuseractivateaccount = "";
         gxTpr_Bodywhenuserchangeemail = "";
         gxTpr_Bodywhenuserchangepassword = "";
         gxTpr_Serverauthenticationusername = "";
         gxTpr_Serverauthenticationuserpassword = "";
         gxTpr_Serverhost = "";
         gxTpr_Serversenderaddress = "";
         gxTpr_Serversendername = "";
         gxTpr_Subjecttorecoveruserpassword = "";
         gxTpr_Subjectwhenuseractivateaccount = "";
         gxTpr_Subjectwhenuserchangeemail = "";
         gxTpr_Subjectwhenuserchangepassword = "";
      }

      public string gxTpr_Bodytorecoveruserpassword { get; set; }
      public string gxTpr_Bodywhenuseractivateaccount { get; set; }
      public string gxTpr_Bodywhenuserchangeemail { get; set; }
      public string gxTpr_Bodywhenuserchangepassword { get; set; }
      public bool gxTpr_Sendemailtorecoveruserpassword { get; set; }
      public bool gxTpr_Sendemailwhenuseractivateaccount { get; set; }
      public bool gxTpr_Sendemailwhenuserchangeemail { get; set; }
      public bool gxTpr_Sendemailwhenuserchangepassword { get; set; }
      public string gxTpr_Serverauthenticationusername { get; set; }
      public string gxTpr_Serverauthenticationuserpassword { get; set; }
      public string gxTpr_Serverhost { get; set; }
      public short gxTpr_Serverport { get; set; }
      public bool gxTpr_Serversecure { get; set; }
      public string gxTpr_Serversenderaddress { get; set; }
      public string gxTpr_Serversendername { get; set; }
      public short gxTpr_Servertimeout { get; set; }
      public bool gxTpr_Serverusesauthentication { get; set; }
      public string gxTpr_Subjecttorecoveruserpassword { get; set; }
      public string gxTpr_Subjectwhenuseractivateaccount { get; set; }
      public string gxTpr_Subjectwhenuserchangeemail { get; set; }
      public string gxTpr_Subjectwhenuserchangepassword { get; set; }
   }
}
