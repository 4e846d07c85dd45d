using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Loads the User row of one user GUID into a new SdtUser (identity, profile and account
   /// flags), for callers that save it as a copy; at most one row is read. The password, the dates,
   /// counters and keys of the account are not copied.
   /// </summary>
   public class userloader : GXProcedure
   {
      public userloader( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      public void execute( string aP0_UserGUID ,
                           out SdtUser aP1_Gxm1user )
      {
         this.A286UserGUID = aP0_UserGUID;
         this.Gxm1user = new SdtUser(context) ;
         initialize();
         executePrivate();
         aP1_Gxm1user=this.Gxm1user;
      }

      public SdtUser executeUdp( string aP0_UserGUID )
      {
         execute(aP0_UserGUID, out aP1_Gxm1user);
         return Gxm1user ;
      }

      void executePrivate( )
      {
         /* Using cursor P00ZU2 */
         pr_default.execute(0, new Object[] {A286UserGUID});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A286UserGUID = P00ZU2_A286UserGUID[0];
            A40UserName = P00ZU2_A40UserName[0];
            A437UserNameSpace = P00ZU2_A437UserNameSpace[0];
            A358UserAutTypeName = P00ZU2_A358UserAutTypeName[0];
            A41UserEMail = P00ZU2_A41UserEMail[0];
            A43UserFirstName = P00ZU2_A43UserFirstName[0];
            n43UserFirstName = P00ZU2_n43UserFirstName[0];
            A44UserLastName = P00ZU2_A44UserLastName[0];
            n44UserLastName = P00ZU2_n44UserLastName[0];
            A46UserBirthday = P00ZU2_A46UserBirthday[0];
            n46UserBirthday = P00ZU2_n46UserBirthday[0];
            A45UserGender = P00ZU2_A45UserGender[0];
            A1036UserURLImage = P00ZU2_A1036UserURLImage[0];
            n1036UserURLImage = P00ZU2_n1036UserURLImage[0];
            A1037UserURLProf = P00ZU2_A1037UserURLProf[0];
            n1037UserURLProf = P00ZU2_n1037UserURLProf[0];
            A513UserPhone = P00ZU2_A513UserPhone[0];
            n513UserPhone = P00ZU2_n513UserPhone[0];
            A514UserAddress = P00ZU2_A514UserAddress[0];
            n514UserAddress = P00ZU2_n514UserAddress[0];
            A515UserAddress2 = P00ZU2_A515UserAddress2[0];
            n515UserAddress2 = P00ZU2_n515UserAddress2[0];
            A516UserCity = P00ZU2_A516UserCity[0];
            n516UserCity = P00ZU2_n516UserCity[0];
            A517UserState = P00ZU2_A517UserState[0];
            n517UserState = P00ZU2_n517UserState[0];
            A510CountryId = P00ZU2_A510CountryId[0];
            n510CountryId = P00ZU2_n510CountryId[0];
            A509UserPostCode = P00ZU2_A509UserPostCode[0];
            n509UserPostCode = P00ZU2_n509UserPostCode[0];
            A1181UserLngId = P00ZU2_A1181UserLngId[0];
            n1181UserLngId = P00ZU2_n1181UserLngId[0];
            A512UserTimeZone = P00ZU2_A512UserTimeZone[0];
            n512UserTimeZone = P00ZU2_n512UserTimeZone[0];
            A42UserExtId = P00ZU2_A42UserExtId[0];
            n42UserExtId = P00ZU2_n42UserExtId[0];
            A53UserIsAct = P00ZU2_A53UserIsAct[0];
            A59UserIsBlk = P00ZU2_A59UserIsBlk[0];
            A50UserNotRcvInf = P00ZU2_A50UserNotRcvInf[0];
            A57UserNotChgPwd = P00ZU2_A57UserNotChgPwd[0];
            A56UserChgPwdNexLog = P00ZU2_A56UserChgPwdNexLog[0];
            A58UserPwdNevExp = P00ZU2_A58UserPwdNevExp[0];
            A1040UserIsDevice = P00ZU2_A1040UserIsDevice[0];
            A1154UserEnableTwoFactorAuth = P00ZU2_A1154UserEnableTwoFactorAuth[0];
            n1154UserEnableTwoFactorAuth = P00ZU2_n1154UserEnableTwoFactorAuth[0];
            Gxm1user.gxTpr_Userguid = StringUtil.Trim( A286UserGUID);
            Gxm1user.gxTpr_Username = StringUtil.Trim( A40UserName);
            Gxm1user.gxTpr_Usernamespace = StringUtil.Trim( A437UserNameSpace);
            Gxm1user.gxTpr_Userauttypename = StringUtil.Trim( A358UserAutTypeName);
            Gxm1user.gxTpr_Useremail = StringUtil.Trim( A41UserEMail);
            Gxm1user.gxTpr_Userfirstname = StringUtil.Trim( A43UserFirstName);
            Gxm1user.gxTpr_Userlastname = StringUtil.Trim( A44UserLastName);
            Gxm1user.gxTpr_Userbirthday = A46UserBirthday;
            Gxm1user.gxTpr_Usergender = StringUtil.Trim( A45UserGender);
            Gxm1user.gxTpr_Userurlimage = StringUtil.Trim( A1036UserURLImage);
            Gxm1user.gxTpr_Userurlprof = StringUtil.Trim( A1037UserURLProf);
            Gxm1user.gxTpr_Userphone = StringUtil.Trim( A513UserPhone);
            Gxm1user.gxTpr_Useraddress = StringUtil.Trim( A514UserAddress);
            Gxm1user.gxTpr_Useraddress2 = StringUtil.Trim( A515UserAddress2);
            Gxm1user.gxTpr_Usercity = StringUtil.Trim( A516UserCity);
            Gxm1user.gxTpr_Userstate = StringUtil.Trim( A517UserState);
            Gxm1user.gxTpr_Countryid = StringUtil.Trim( A510CountryId);
            Gxm1user.gxTpr_Userpostcode = StringUtil.Trim( A509UserPostCode);
            Gxm1user.gxTpr_Userlngid = StringUtil.Trim( A1181UserLngId);
            Gxm1user.gxTpr_Usertimezone = StringUtil.Trim( A512UserTimeZone);
            Gxm1user.gxTpr_Userextid = StringUtil.Trim( A42UserExtId);
            Gxm1user.gxTpr_Userisact = A53UserIsAct;
            Gxm1user.gxTpr_Userisblk = A59UserIsBlk;
            Gxm1user.gxTpr_Usernotrcvinf = A50UserNotRcvInf;
            Gxm1user.gxTpr_Usernotchgpwd = A57UserNotChgPwd;
            Gxm1user.gxTpr_Userchgpwdnexlog = A56UserChgPwdNexLog;
            Gxm1user.gxTpr_Userpwdnevexp = A58UserPwdNevExp;
            Gxm1user.gxTpr_Userisdevice = A1040UserIsDevice;
            Gxm1user.gxTpr_Userenabletwofactorauth = A1154UserEnableTwoFactorAuth;
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            break;
         }
         pr_default.close(0);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         P00ZU2_A286UserGUID = new string[] {""} ;
         P00ZU2_A40UserName = new string[] {""} ;
         P00ZU2_A437UserNameSpace = new string[] {""} ;
         P00ZU2_A358UserAutTypeName = new string[] {""} ;
         P00ZU2_A41UserEMail = new string[] {""} ;
         P00ZU2_A43UserFirstName = new string[] {""} ;
         P00ZU2_n43UserFirstName = new bool[] {false} ;
         P00ZU2_A44UserLastName = new string[] {""} ;
         P00ZU2_n44UserLastName = new bool[] {false} ;
         P00ZU2_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
         P00ZU2_n46UserBirthday = new bool[] {false} ;
         P00ZU2_A45UserGender = new string[] {""} ;
         P00ZU2_A1036UserURLImage = new string[] {""} ;
         P00ZU2_n1036UserURLImage = new bool[] {false} ;
         P00ZU2_A1037UserURLProf = new string[] {""} ;
         P00ZU2_n1037UserURLProf = new bool[] {false} ;
         P00ZU2_A513UserPhone = new string[] {""} ;
         P00ZU2_n513UserPhone = new bool[] {false} ;
         P00ZU2_A514UserAddress = new string[] {""} ;
         P00ZU2_n514UserAddress = new bool[] {false} ;
         P00ZU2_A515UserAddress2 = new string[] {""} ;
         P00ZU2_n515UserAddress2 = new bool[] {false} ;
         P00ZU2_A516UserCity = new string[] {""} ;
         P00ZU2_n516UserCity = new bool[] {false} ;
         P00ZU2_A517UserState = new string[] {""} ;
         P00ZU2_n517UserState = new bool[] {false} ;
         P00ZU2_A510CountryId = new string[] {""} ;
         P00ZU2_n510CountryId = new bool[] {false} ;
         P00ZU2_A509UserPostCode = new string[] {""} ;
         P00ZU2_n509UserPostCode = new bool[] {false} ;
         P00ZU2_A1181UserLngId = new string[] {""} ;
         P00ZU2_n1181UserLngId = new bool[] {false} ;
         P00ZU2_A512UserTimeZone = new string[] {""} ;
         P00ZU2_n512UserTimeZone = new bool[] {false} ;
         P00ZU2_A42UserExtId = new string[] {""} ;
         P00ZU2_n42UserExtId = new bool[] {false} ;
         P00ZU2_A53UserIsAct = new bool[] {false} ;
         P00ZU2_A59UserIsBlk = new bool[] {false} ;
         P00ZU2_A50UserNotRcvInf = new bool[] {false} ;
         P00ZU2_A57UserNotChgPwd = new bool[] {false} ;
         P00ZU2_A56UserChgPwdNexLog = new bool[] {false} ;
         P00ZU2_A58UserPwdNevExp = new bool[] {false} ;
         P00ZU2_A1040UserIsDevice = new bool[] {false} ;
         P00ZU2_A1154UserEnableTwoFactorAuth = new bool[] {false} ;
         P00ZU2_n1154UserEnableTwoFactorAuth = new bool[] {false} ;
         pr_default = new DataStoreProvider(context, new userloader__default(),
            new Object[][] {
                new Object[] {
               P00ZU2_A286UserGUID, P00ZU2_A40UserName, P00ZU2_A437UserNameSpace, P00ZU2_A358UserAutTypeName, P00ZU2_A41UserEMail, P00ZU2_A43UserFirstName, P00ZU2_n43UserFirstName, P00ZU2_A44UserLastName, P00ZU2_n44UserLastName, P00ZU2_A46UserBirthday,
               P00ZU2_n46UserBirthday, P00ZU2_A45UserGender, P00ZU2_A1036UserURLImage, P00ZU2_n1036UserURLImage, P00ZU2_A1037UserURLProf, P00ZU2_n1037UserURLProf, P00ZU2_A513UserPhone, P00ZU2_n513UserPhone, P00ZU2_A514UserAddress, P00ZU2_n514UserAddress,
               P00ZU2_A515UserAddress2, P00ZU2_n515UserAddress2, P00ZU2_A516UserCity, P00ZU2_n516UserCity, P00ZU2_A517UserState, P00ZU2_n517UserState, P00ZU2_A510CountryId, P00ZU2_n510CountryId, P00ZU2_A509UserPostCode, P00ZU2_n509UserPostCode,
               P00ZU2_A1181UserLngId, P00ZU2_n1181UserLngId, P00ZU2_A512UserTimeZone, P00ZU2_n512UserTimeZone, P00ZU2_A42UserExtId, P00ZU2_n42UserExtId, P00ZU2_A53UserIsAct, P00ZU2_A59UserIsBlk, P00ZU2_A50UserNotRcvInf, P00ZU2_A57UserNotChgPwd,
               P00ZU2_A56UserChgPwdNexLog, P00ZU2_A58UserPwdNevExp, P00ZU2_A1040UserIsDevice, P00ZU2_A1154UserEnableTwoFactorAuth, P00ZU2_n1154UserEnableTwoFactorAuth
               }
            }
         );
      }

      private string A286UserGUID ;
      private string A40UserName ;
      private string A437UserNameSpace ;
      private string A358UserAutTypeName ;
      private string A41UserEMail ;
      private bool n43UserFirstName ;
      private string A43UserFirstName ;
      private bool n44UserLastName ;
      private string A44UserLastName ;
      private bool n46UserBirthday ;
      private DateTime A46UserBirthday ;
      private string A45UserGender ;
      private bool n1036UserURLImage ;
      private string A1036UserURLImage ;
      private bool n1037UserURLProf ;
      private string A1037UserURLProf ;
      private bool n513UserPhone ;
      private string A513UserPhone ;
      private bool n514UserAddress ;
      private string A514UserAddress ;
      private bool n515UserAddress2 ;
      private string A515UserAddress2 ;
      private bool n516UserCity ;
      private string A516UserCity ;
      private bool n517UserState ;
      private string A517UserState ;
      private bool n510CountryId ;
      private string A510CountryId ;
      private bool n509UserPostCode ;
      private string A509UserPostCode ;
      private bool n1181UserLngId ;
      private string A1181UserLngId ;
      private bool n512UserTimeZone ;
      private string A512UserTimeZone ;
      private bool n42UserExtId ;
      private string A42UserExtId ;
      private bool A53UserIsAct ;
      private bool A59UserIsBlk ;
      private bool A50UserNotRcvInf ;
      private bool A57UserNotChgPwd ;
      private bool A56UserChgPwdNexLog ;
      private bool A58UserPwdNevExp ;
      private bool A1040UserIsDevice ;
      private bool n1154UserEnableTwoFactorAuth ;
      private bool A1154UserEnableTwoFactorAuth ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00ZU2_A286UserGUID ;
      private string[] P00ZU2_A40UserName ;
      private string[] P00ZU2_A437UserNameSpace ;
      private string[] P00ZU2_A358UserAutTypeName ;
      private string[] P00ZU2_A41UserEMail ;
      private string[] P00ZU2_A43UserFirstName ;
      private bool[] P00ZU2_n43UserFirstName ;
      private string[] P00ZU2_A44UserLastName ;
      private bool[] P00ZU2_n44UserLastName ;
      private DateTime[] P00ZU2_A46UserBirthday ;
      private bool[] P00ZU2_n46UserBirthday ;
      private string[] P00ZU2_A45UserGender ;
      private string[] P00ZU2_A1036UserURLImage ;
      private bool[] P00ZU2_n1036UserURLImage ;
      private string[] P00ZU2_A1037UserURLProf ;
      private bool[] P00ZU2_n1037UserURLProf ;
      private string[] P00ZU2_A513UserPhone ;
      private bool[] P00ZU2_n513UserPhone ;
      private string[] P00ZU2_A514UserAddress ;
      private bool[] P00ZU2_n514UserAddress ;
      private string[] P00ZU2_A515UserAddress2 ;
      private bool[] P00ZU2_n515UserAddress2 ;
      private string[] P00ZU2_A516UserCity ;
      private bool[] P00ZU2_n516UserCity ;
      private string[] P00ZU2_A517UserState ;
      private bool[] P00ZU2_n517UserState ;
      private string[] P00ZU2_A510CountryId ;
      private bool[] P00ZU2_n510CountryId ;
      private string[] P00ZU2_A509UserPostCode ;
      private bool[] P00ZU2_n509UserPostCode ;
      private string[] P00ZU2_A1181UserLngId ;
      private bool[] P00ZU2_n1181UserLngId ;
      private string[] P00ZU2_A512UserTimeZone ;
      private bool[] P00ZU2_n512UserTimeZone ;
      private string[] P00ZU2_A42UserExtId ;
      private bool[] P00ZU2_n42UserExtId ;
      private bool[] P00ZU2_A53UserIsAct ;
      private bool[] P00ZU2_A59UserIsBlk ;
      private bool[] P00ZU2_A50UserNotRcvInf ;
      private bool[] P00ZU2_A57UserNotChgPwd ;
      private bool[] P00ZU2_A56UserChgPwdNexLog ;
      private bool[] P00ZU2_A58UserPwdNevExp ;
      private bool[] P00ZU2_A1040UserIsDevice ;
      private bool[] P00ZU2_A1154UserEnableTwoFactorAuth ;
      private bool[] P00ZU2_n1154UserEnableTwoFactorAuth ;
      private SdtUser aP1_Gxm1user ;
      private SdtUser Gxm1user ;
   }

   public class userloader__default : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
                new CursorDef("P00ZU2", "SELECT [UserGUID], [UserName], [UserNameSpace], [UserAutTypeName], [UserEMail], [UserFirstName], [UserLastName], [UserBirthday], [UserGender], [UserURLImage], [UserURLProf], [UserPhone], [UserAddress], [UserAddress2], [UserCity], [UserState], [CountryId], [UserPostCode], [UserLngId], [UserTimeZone], [UserExtId], [UserIsAct], [UserIsBlk], [UserNotRcvInf], [UserNotChgPwd], [UserChgPwdNexLog], [UserPwdNevExp], [UserIsDevice], [UserEnableTwoFactorAuth] FROM gam.[User] WITH (NOLOCK) WHERE [UserGUID] = @UserGUID ORDER BY [UserGUID] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new ParDef("@UserGUID", GXType.Char, 40, 0) } ,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 60);
                  ((string[]) buf[3])[0] = rslt.getString(4, 60);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  ((string[]) buf[5])[0] = rslt.getString(6, 60);
                  ((bool[]) buf[6])[0] = rslt.wasNull(6);
                  ((string[]) buf[7])[0] = rslt.getString(7, 60);
                  ((bool[]) buf[8])[0] = rslt.wasNull(7);
                  ((DateTime[]) buf[9])[0] = rslt.getGXDate(8);
                  ((bool[]) buf[10])[0] = rslt.wasNull(8);
                  ((string[]) buf[11])[0] = rslt.getString(9, 1);
                  ((string[]) buf[12])[0] = rslt.getVarchar(10);
                  ((bool[]) buf[13])[0] = rslt.wasNull(10);
                  ((string[]) buf[14])[0] = rslt.getVarchar(11);
                  ((bool[]) buf[15])[0] = rslt.wasNull(11);
                  ((string[]) buf[16])[0] = rslt.getString(12, 254);
                  ((bool[]) buf[17])[0] = rslt.wasNull(12);
                  ((string[]) buf[18])[0] = rslt.getString(13, 254);
                  ((bool[]) buf[19])[0] = rslt.wasNull(13);
                  ((string[]) buf[20])[0] = rslt.getString(14, 254);
                  ((bool[]) buf[21])[0] = rslt.wasNull(14);
                  ((string[]) buf[22])[0] = rslt.getString(15, 254);
                  ((bool[]) buf[23])[0] = rslt.wasNull(15);
                  ((string[]) buf[24])[0] = rslt.getString(16, 254);
                  ((bool[]) buf[25])[0] = rslt.wasNull(16);
                  ((string[]) buf[26])[0] = rslt.getString(17, 9);
                  ((bool[]) buf[27])[0] = rslt.wasNull(17);
                  ((string[]) buf[28])[0] = rslt.getString(18, 60);
                  ((bool[]) buf[29])[0] = rslt.wasNull(18);
                  ((string[]) buf[30])[0] = rslt.getString(19, 15);
                  ((bool[]) buf[31])[0] = rslt.wasNull(19);
                  ((string[]) buf[32])[0] = rslt.getString(20, 60);
                  ((bool[]) buf[33])[0] = rslt.wasNull(20);
                  ((string[]) buf[34])[0] = rslt.getVarchar(21);
                  ((bool[]) buf[35])[0] = rslt.wasNull(21);
                  ((bool[]) buf[36])[0] = rslt.getBool(22);
                  ((bool[]) buf[37])[0] = rslt.getBool(23);
                  ((bool[]) buf[38])[0] = rslt.getBool(24);
                  ((bool[]) buf[39])[0] = rslt.getBool(25);
                  ((bool[]) buf[40])[0] = rslt.getBool(26);
                  ((bool[]) buf[41])[0] = rslt.getBool(27);
                  ((bool[]) buf[42])[0] = rslt.getBool(28);
                  ((bool[]) buf[43])[0] = rslt.getBool(29);
                  ((bool[]) buf[44])[0] = rslt.wasNull(29);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
