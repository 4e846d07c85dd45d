using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API {
   /// <summary>
   /// Reads one stored session chosen by the Foreach filters (repository, the token that the mode
   /// selects, user and application) into the session, and returns the row's keys, user and reload
   /// flag. No matching row gives error 13 and leaves the session as it was passed.
   /// </summary>
   public class gamgetsessionfromdb : GXProcedure
   {
      public gamgetsessionfromdb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtGAMGetSessionFromDBForeach_SDT aP1_GAMGetSessionFromDBForeach_SDT ,
                           ref SdtSessionSDT aP2_Session ,
                           out SdtGAMGetSessionFromDBOutput_SDT aP3_GAMGetSessionFromDBOutput_SDT ,
                           out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV13GAMGetSessionFromDBForeach_SDT = aP1_GAMGetSessionFromDBForeach_SDT;
         this.AV14Session = aP2_Session;
         this.AV15GAMGetSessionFromDBOutput_SDT = new SdtGAMGetSessionFromDBOutput_SDT(context) ;
         this.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP2_Session=this.AV14Session;
         aP3_GAMGetSessionFromDBOutput_SDT=this.AV15GAMGetSessionFromDBOutput_SDT;
         aP4_Errors=this.AV16Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       SdtGAMGetSessionFromDBForeach_SDT aP1_GAMGetSessionFromDBForeach_SDT ,
                                                       ref SdtSessionSDT aP2_Session ,
                                                       out SdtGAMGetSessionFromDBOutput_SDT aP3_GAMGetSessionFromDBOutput_SDT )
      {
         execute(aP0_CacheRepository, aP1_GAMGetSessionFromDBForeach_SDT, ref aP2_Session, out aP3_GAMGetSessionFromDBOutput_SDT, out aP4_Errors);
         return AV16Errors ;
      }

      void executePrivate( )
      {
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMGetSessionFromDB ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV10CacheRepository.gxTpr_Id), 9, 0));
            context.StatusMessage( "GAMTrace-Parm2:"+AV13GAMGetSessionFromDBForeach_SDT.ToJSonString(false, true));
         }
         AV22SesToken = AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Token;
         // Mode 3 looks the session up by its external token, stored split in two columns.
         new gamexternaltokendecompose(context ).execute(  AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Externaltoken, out  AV24SesExtToken2, out  AV19SesExtToken3) ;
         AV25GXLvl1 = 0;
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Usecurrentrepository ,
                                              AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Usethisrepositoryid ,
                                              AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode ,
                                              AV22SesToken ,
                                              AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Parenttoken ,
                                              AV24SesExtToken2 ,
                                              AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Userguid ,
                                              AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Applicationid ,
                                              A1RepId ,
                                              AV10CacheRepository.gxTpr_Id ,
                                              A276SesToken ,
                                              A534SesExtToken ,
                                              A1067SesExtToken2 ,
                                              A1127SesExtToken3 ,
                                              AV19SesExtToken3 ,
                                              A286UserGUID ,
                                              A1031SesAppId } ,
                                              new int[]{
                                              2, 3, 3, 4, 3, 3, 4
                                              }
         });
         /* Using cursor P00MJ2 */
         pr_default.execute(0, new Object[] {AV10CacheRepository.gxTpr_Id, AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Usethisrepositoryid, AV22SesToken, AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Parenttoken, AV24SesExtToken2, AV19SesExtToken3, AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Userguid, AV13GAMGetSessionFromDBForeach_SDT.gxTpr_Applicationid});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1031SesAppId = P00MJ2_A1031SesAppId[0];
            n1031SesAppId = P00MJ2_n1031SesAppId[0];
            A286UserGUID = P00MJ2_A286UserGUID[0];
            n286UserGUID = P00MJ2_n286UserGUID[0];
            A1127SesExtToken3 = P00MJ2_A1127SesExtToken3[0];
            n1127SesExtToken3 = P00MJ2_n1127SesExtToken3[0];
            A1067SesExtToken2 = P00MJ2_A1067SesExtToken2[0];
            n1067SesExtToken2 = P00MJ2_n1067SesExtToken2[0];
            A534SesExtToken = P00MJ2_A534SesExtToken[0];
            A276SesToken = P00MJ2_A276SesToken[0];
            A1RepId = P00MJ2_A1RepId[0];
            A1138SesJson = P00MJ2_A1138SesJson[0];
            n1138SesJson = P00MJ2_n1138SesJson[0];
            A80SesDate = P00MJ2_A80SesDate[0];
            A259SesType = P00MJ2_A259SesType[0];
            A82SesSts = P00MJ2_A82SesSts[0];
            A83SesURL = P00MJ2_A83SesURL[0];
            A84SesIPAdd = P00MJ2_A84SesIPAdd[0];
            A1043SesDeviceId = P00MJ2_A1043SesDeviceId[0];
            n1043SesDeviceId = P00MJ2_n1043SesDeviceId[0];
            A85BrwId = P00MJ2_A85BrwId[0];
            n85BrwId = P00MJ2_n85BrwId[0];
            A86OpeSysId = P00MJ2_A86OpeSysId[0];
            n86OpeSysId = P00MJ2_n86OpeSysId[0];
            A90SesLogAtt = P00MJ2_A90SesLogAtt[0];
            A91SesLogDate = P00MJ2_A91SesLogDate[0];
            A275SesTimeOut = P00MJ2_A275SesTimeOut[0];
            A502SesLogin = P00MJ2_A502SesLogin[0];
            A1093SesAutTypeName = P00MJ2_A1093SesAutTypeName[0];
            n1093SesAutTypeName = P00MJ2_n1093SesAutTypeName[0];
            A1128SesExtTokenExpires = P00MJ2_A1128SesExtTokenExpires[0];
            n1128SesExtTokenExpires = P00MJ2_n1128SesExtTokenExpires[0];
            A1129SesExtTokenRefresh = P00MJ2_A1129SesExtTokenRefresh[0];
            n1129SesExtTokenRefresh = P00MJ2_n1129SesExtTokenRefresh[0];
            A1151SesIdToken = P00MJ2_A1151SesIdToken[0];
            n1151SesIdToken = P00MJ2_n1151SesIdToken[0];
            A1030SesRefreshToken = P00MJ2_A1030SesRefreshToken[0];
            n1030SesRefreshToken = P00MJ2_n1030SesRefreshToken[0];
            A1085SesOauthScope = P00MJ2_A1085SesOauthScope[0];
            n1085SesOauthScope = P00MJ2_n1085SesOauthScope[0];
            A892SesAppTokenExp = P00MJ2_A892SesAppTokenExp[0];
            n892SesAppTokenExp = P00MJ2_n892SesAppTokenExp[0];
            A1083SesOauthTokenMaxRenew = P00MJ2_A1083SesOauthTokenMaxRenew[0];
            n1083SesOauthTokenMaxRenew = P00MJ2_n1083SesOauthTokenMaxRenew[0];
            A1084SesOauthTokenExpires = P00MJ2_A1084SesOauthTokenExpires[0];
            n1084SesOauthTokenExpires = P00MJ2_n1084SesOauthTokenExpires[0];
            A94SesEndDate = P00MJ2_A94SesEndDate[0];
            A87SesLastAcc = P00MJ2_A87SesLastAcc[0];
            A339SesLastURL = P00MJ2_A339SesLastURL[0];
            A1152SesOTPExpire = P00MJ2_A1152SesOTPExpire[0];
            n1152SesOTPExpire = P00MJ2_n1152SesOTPExpire[0];
            A1139SesEndedByOtherLogin = P00MJ2_A1139SesEndedByOtherLogin[0];
            n1139SesEndedByOtherLogin = P00MJ2_n1139SesEndedByOtherLogin[0];
            A93SesSharedData = P00MJ2_A93SesSharedData[0];
            A287SesReload = P00MJ2_A287SesReload[0];
            AV25GXLvl1 = 1;
            AV17GAMSessionJSON_SDT.FromJSonString(A1138SesJson, null);
            AV14Session.gxTpr_Token = StringUtil.Trim( A276SesToken);
            AV14Session.gxTpr_Date = A80SesDate;
            AV14Session.gxTpr_Type = A259SesType;
            AV14Session.gxTpr_Status = A82SesSts;
            AV14Session.gxTpr_Initialurl = StringUtil.Trim( A83SesURL);
            AV14Session.gxTpr_Initialipaddress = StringUtil.Trim( A84SesIPAdd);
            AV14Session.gxTpr_Initialdeviceid = StringUtil.Trim( A1043SesDeviceId);
            AV14Session.gxTpr_Initialproperties = AV17GAMSessionJSON_SDT.gxTpr_Initialproperties;
            AV14Session.gxTpr_Browserid = A85BrwId;
            AV14Session.gxTpr_Operatingsystemid = A86OpeSysId;
            AV14Session.gxTpr_Loginretrycount = A90SesLogAtt;
            AV14Session.gxTpr_Logindate = A91SesLogDate;
            AV14Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout = (int)(A275SesTimeOut);
            AV14Session.gxTpr_Authenticatedlogin = StringUtil.Trim( A502SesLogin);
            AV14Session.gxTpr_Authenticationtypename = StringUtil.Trim( A1093SesAutTypeName);
            AV14Session.gxTpr_Parenttoken = StringUtil.Trim( A534SesExtToken);
            GXt_char1 = "";
            new gamexternaltokencompose(context ).execute(  A1067SesExtToken2,  A1127SesExtToken3, out  GXt_char1) ;
            AV14Session.gxTpr_Externaltoken = GXt_char1;
            AV14Session.gxTpr_Externalexpires = A1128SesExtTokenExpires;
            AV14Session.gxTpr_Externalrefreshtoken = StringUtil.Trim( A1129SesExtTokenRefresh);
            AV14Session.gxTpr_Idtoken = A1151SesIdToken;
            AV14Session.gxTpr_Refreshtoken = StringUtil.Trim( A1030SesRefreshToken);
            AV14Session.gxTpr_Applicationid = A1031SesAppId;
            AV14Session.gxTpr_Scope = StringUtil.Trim( A1085SesOauthScope);
            AV14Session.gxTpr_Expires = A892SesAppTokenExp;
            AV14Session.gxTpr_Otpexpires = A1152SesOTPExpire;
            AV14Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations = A1083SesOauthTokenMaxRenew;
            AV14Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire = A1084SesOauthTokenExpires;
            AV14Session.gxTpr_Ended = A94SesEndDate;
            // The session counts as ended only when it has an end date.
            AV14Session.gxTpr_Isended = ! (DateTime.MinValue==A94SesEndDate);
            AV14Session.gxTpr_Lastaccess = A87SesLastAcc;
            AV14Session.gxTpr_Lasturl = StringUtil.Trim( A339SesLastURL);
            AV14Session.gxTpr_Lastaccessdb = A87SesLastAcc;
            AV14Session.gxTpr_Sessionindb = true;
            AV15GAMGetSessionFromDBOutput_SDT.gxTpr_Repositoryid = A1RepId;
            AV15GAMGetSessionFromDBOutput_SDT.gxTpr_Sessiontoken = StringUtil.Trim( A276SesToken);
            AV15GAMGetSessionFromDBOutput_SDT.gxTpr_Sessionparenttoken = StringUtil.Trim( A534SesExtToken);
            AV15GAMGetSessionFromDBOutput_SDT.gxTpr_Userguid = StringUtil.Trim( A286UserGUID);
            AV15GAMGetSessionFromDBOutput_SDT.gxTpr_Sessionreload = A287SesReload;
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            if (true) break;
         }
         pr_default.close(0);
         if ( AV25GXLvl1 == 0 )
         {
            AV18Error = new SdtErrorSDT(context);
            AV18Error.gxTpr_Code = 13;
            AV18Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV18Error.gxTpr_Code);
            AV16Errors.Add(AV18Error, 0);
         }
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&GAMGetSessionFromDBOutput_SDT:"+AV15GAMGetSessionFromDBOutput_SDT.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-&Errors:"+AV16Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMGetSessionFromDB ====== END !!!");
         }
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
         AV22SesToken = "";
         AV24SesExtToken2 = "";
         AV19SesExtToken3 = "";
         GXt_char1 = "";
         A276SesToken = "";
         A534SesExtToken = "";
         A1067SesExtToken2 = "";
         A1127SesExtToken3 = "";
         A286UserGUID = "";
         AV17GAMSessionJSON_SDT = new SdtGAMSessionJSON_SDT(context);
         AV18Error = new SdtErrorSDT(context);
         P00MJ2_A1031SesAppId = new long[1] ;
         P00MJ2_n1031SesAppId = new bool[] {false} ;
         P00MJ2_A286UserGUID = new string[] {""} ;
         P00MJ2_n286UserGUID = new bool[] {false} ;
         P00MJ2_A1127SesExtToken3 = new string[] {""} ;
         P00MJ2_n1127SesExtToken3 = new bool[] {false} ;
         P00MJ2_A1067SesExtToken2 = new string[] {""} ;
         P00MJ2_n1067SesExtToken2 = new bool[] {false} ;
         P00MJ2_A534SesExtToken = new string[] {""} ;
         P00MJ2_A276SesToken = new string[] {""} ;
         P00MJ2_A1RepId = new int[1] ;
         P00MJ2_A1138SesJson = new string[] {""} ;
         P00MJ2_n1138SesJson = new bool[] {false} ;
         P00MJ2_A80SesDate = new DateTime[] {DateTime.MinValue} ;
         P00MJ2_A259SesType = new short[1] ;
         P00MJ2_A82SesSts = new string[] {""} ;
         P00MJ2_A83SesURL = new string[] {""} ;
         P00MJ2_A84SesIPAdd = new string[] {""} ;
         P00MJ2_A1043SesDeviceId = new string[] {""} ;
         P00MJ2_n1043SesDeviceId = new bool[] {false} ;
         P00MJ2_A85BrwId = new short[1] ;
         P00MJ2_n85BrwId = new bool[] {false} ;
         P00MJ2_A86OpeSysId = new short[1] ;
         P00MJ2_n86OpeSysId = new bool[] {false} ;
         P00MJ2_A90SesLogAtt = new int[1] ;
         P00MJ2_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
         P00MJ2_A275SesTimeOut = new short[1] ;
         P00MJ2_A502SesLogin = new string[] {""} ;
         P00MJ2_A1093SesAutTypeName = new string[] {""} ;
         P00MJ2_n1093SesAutTypeName = new bool[] {false} ;
         P00MJ2_A1128SesExtTokenExpires = new DateTime[] {DateTime.MinValue} ;
         P00MJ2_n1128SesExtTokenExpires = new bool[] {false} ;
         P00MJ2_A1129SesExtTokenRefresh = new string[] {""} ;
         P00MJ2_n1129SesExtTokenRefresh = new bool[] {false} ;
         P00MJ2_A1151SesIdToken = new string[] {""} ;
         P00MJ2_n1151SesIdToken = new bool[] {false} ;
         P00MJ2_A1030SesRefreshToken = new string[] {""} ;
         P00MJ2_n1030SesRefreshToken = new bool[] {false} ;
         P00MJ2_A1085SesOauthScope = new string[] {""} ;
         P00MJ2_n1085SesOauthScope = new bool[] {false} ;
         P00MJ2_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P00MJ2_n892SesAppTokenExp = new bool[] {false} ;
         P00MJ2_A1083SesOauthTokenMaxRenew = new short[1] ;
         P00MJ2_n1083SesOauthTokenMaxRenew = new bool[] {false} ;
         P00MJ2_A1084SesOauthTokenExpires = new int[1] ;
         P00MJ2_n1084SesOauthTokenExpires = new bool[] {false} ;
         P00MJ2_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         P00MJ2_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
         P00MJ2_A339SesLastURL = new string[] {""} ;
         P00MJ2_A1152SesOTPExpire = new DateTime[] {DateTime.MinValue} ;
         P00MJ2_n1152SesOTPExpire = new bool[] {false} ;
         P00MJ2_A1139SesEndedByOtherLogin = new bool[] {false} ;
         P00MJ2_n1139SesEndedByOtherLogin = new bool[] {false} ;
         P00MJ2_A93SesSharedData = new string[] {""} ;
         P00MJ2_A287SesReload = new bool[] {false} ;
         pr_default = new DataStoreProvider(context, new gamgetsessionfromdb__default(),
            new Object[][] {
                new Object[] {
               P00MJ2_A1031SesAppId, P00MJ2_n1031SesAppId, P00MJ2_A286UserGUID, P00MJ2_n286UserGUID, P00MJ2_A1127SesExtToken3, P00MJ2_n1127SesExtToken3, P00MJ2_A1067SesExtToken2, P00MJ2_n1067SesExtToken2, P00MJ2_A534SesExtToken, P00MJ2_A276SesToken,
               P00MJ2_A1RepId, P00MJ2_A1138SesJson, P00MJ2_n1138SesJson, P00MJ2_A80SesDate, P00MJ2_A259SesType, P00MJ2_A82SesSts, P00MJ2_A83SesURL, P00MJ2_A84SesIPAdd, P00MJ2_A1043SesDeviceId, P00MJ2_n1043SesDeviceId,
               P00MJ2_A85BrwId, P00MJ2_n85BrwId, P00MJ2_A86OpeSysId, P00MJ2_n86OpeSysId, P00MJ2_A90SesLogAtt, P00MJ2_A91SesLogDate, P00MJ2_A275SesTimeOut, P00MJ2_A502SesLogin, P00MJ2_A1093SesAutTypeName, P00MJ2_n1093SesAutTypeName,
               P00MJ2_A1128SesExtTokenExpires, P00MJ2_n1128SesExtTokenExpires, P00MJ2_A1129SesExtTokenRefresh, P00MJ2_n1129SesExtTokenRefresh, P00MJ2_A1151SesIdToken, P00MJ2_n1151SesIdToken, P00MJ2_A1030SesRefreshToken, P00MJ2_n1030SesRefreshToken, P00MJ2_A1085SesOauthScope, P00MJ2_n1085SesOauthScope,
               P00MJ2_A892SesAppTokenExp, P00MJ2_n892SesAppTokenExp, P00MJ2_A1083SesOauthTokenMaxRenew, P00MJ2_n1083SesOauthTokenMaxRenew, P00MJ2_A1084SesOauthTokenExpires, P00MJ2_n1084SesOauthTokenExpires, P00MJ2_A94SesEndDate, P00MJ2_A87SesLastAcc, P00MJ2_A339SesLastURL, P00MJ2_A1152SesOTPExpire,
               P00MJ2_n1152SesOTPExpire, P00MJ2_A1139SesEndedByOtherLogin, P00MJ2_n1139SesEndedByOtherLogin, P00MJ2_A93SesSharedData, P00MJ2_A287SesReload
               }
            }
         );
      }

      private short AV25GXLvl1 ;
      private short A259SesType ;
      private short A85BrwId ;
      private short A86OpeSysId ;
      private short A275SesTimeOut ;
      private short A1083SesOauthTokenMaxRenew ;
      private int A1RepId ;
      private int A90SesLogAtt ;
      private int A1084SesOauthTokenExpires ;
      private long A1031SesAppId ;
      private string AV22SesToken ;
      private string AV24SesExtToken2 ;
      private string AV19SesExtToken3 ;
      private string GXt_char1 ;
      private string A286UserGUID ;
      private string A1127SesExtToken3 ;
      private string A1067SesExtToken2 ;
      private string A534SesExtToken ;
      private string A276SesToken ;
      private string A1138SesJson ;
      private string A82SesSts ;
      private string A83SesURL ;
      private string A84SesIPAdd ;
      private string A1043SesDeviceId ;
      private string A502SesLogin ;
      private string A1093SesAutTypeName ;
      private string A1129SesExtTokenRefresh ;
      private string A1151SesIdToken ;
      private string A1030SesRefreshToken ;
      private string A1085SesOauthScope ;
      private string A339SesLastURL ;
      private string A93SesSharedData ;
      private DateTime A80SesDate ;
      private DateTime A91SesLogDate ;
      private DateTime A1128SesExtTokenExpires ;
      private DateTime A892SesAppTokenExp ;
      private DateTime A94SesEndDate ;
      private DateTime A87SesLastAcc ;
      private DateTime A1152SesOTPExpire ;
      private bool n1031SesAppId ;
      private bool n286UserGUID ;
      private bool n1127SesExtToken3 ;
      private bool n1067SesExtToken2 ;
      private bool n1138SesJson ;
      private bool n1043SesDeviceId ;
      private bool n85BrwId ;
      private bool n86OpeSysId ;
      private bool n1093SesAutTypeName ;
      private bool n1128SesExtTokenExpires ;
      private bool n1129SesExtTokenRefresh ;
      private bool n1151SesIdToken ;
      private bool n1030SesRefreshToken ;
      private bool n1085SesOauthScope ;
      private bool n892SesAppTokenExp ;
      private bool n1083SesOauthTokenMaxRenew ;
      private bool n1084SesOauthTokenExpires ;
      private bool n1152SesOTPExpire ;
      private bool A1139SesEndedByOtherLogin ;
      private bool n1139SesEndedByOtherLogin ;
      private bool A287SesReload ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P00MJ2_A1031SesAppId ;
      private bool[] P00MJ2_n1031SesAppId ;
      private string[] P00MJ2_A286UserGUID ;
      private bool[] P00MJ2_n286UserGUID ;
      private string[] P00MJ2_A1127SesExtToken3 ;
      private bool[] P00MJ2_n1127SesExtToken3 ;
      private string[] P00MJ2_A1067SesExtToken2 ;
      private bool[] P00MJ2_n1067SesExtToken2 ;
      private string[] P00MJ2_A534SesExtToken ;
      private string[] P00MJ2_A276SesToken ;
      private int[] P00MJ2_A1RepId ;
      private string[] P00MJ2_A1138SesJson ;
      private bool[] P00MJ2_n1138SesJson ;
      private DateTime[] P00MJ2_A80SesDate ;
      private short[] P00MJ2_A259SesType ;
      private string[] P00MJ2_A82SesSts ;
      private string[] P00MJ2_A83SesURL ;
      private string[] P00MJ2_A84SesIPAdd ;
      private string[] P00MJ2_A1043SesDeviceId ;
      private bool[] P00MJ2_n1043SesDeviceId ;
      private short[] P00MJ2_A85BrwId ;
      private bool[] P00MJ2_n85BrwId ;
      private short[] P00MJ2_A86OpeSysId ;
      private bool[] P00MJ2_n86OpeSysId ;
      private int[] P00MJ2_A90SesLogAtt ;
      private DateTime[] P00MJ2_A91SesLogDate ;
      private short[] P00MJ2_A275SesTimeOut ;
      private string[] P00MJ2_A502SesLogin ;
      private string[] P00MJ2_A1093SesAutTypeName ;
      private bool[] P00MJ2_n1093SesAutTypeName ;
      private DateTime[] P00MJ2_A1128SesExtTokenExpires ;
      private bool[] P00MJ2_n1128SesExtTokenExpires ;
      private string[] P00MJ2_A1129SesExtTokenRefresh ;
      private bool[] P00MJ2_n1129SesExtTokenRefresh ;
      private string[] P00MJ2_A1151SesIdToken ;
      private bool[] P00MJ2_n1151SesIdToken ;
      private string[] P00MJ2_A1030SesRefreshToken ;
      private bool[] P00MJ2_n1030SesRefreshToken ;
      private string[] P00MJ2_A1085SesOauthScope ;
      private bool[] P00MJ2_n1085SesOauthScope ;
      private DateTime[] P00MJ2_A892SesAppTokenExp ;
      private bool[] P00MJ2_n892SesAppTokenExp ;
      private short[] P00MJ2_A1083SesOauthTokenMaxRenew ;
      private bool[] P00MJ2_n1083SesOauthTokenMaxRenew ;
      private int[] P00MJ2_A1084SesOauthTokenExpires ;
      private bool[] P00MJ2_n1084SesOauthTokenExpires ;
      private DateTime[] P00MJ2_A94SesEndDate ;
      private DateTime[] P00MJ2_A87SesLastAcc ;
      private string[] P00MJ2_A339SesLastURL ;
      private DateTime[] P00MJ2_A1152SesOTPExpire ;
      private bool[] P00MJ2_n1152SesOTPExpire ;
      private bool[] P00MJ2_A1139SesEndedByOtherLogin ;
      private bool[] P00MJ2_n1139SesEndedByOtherLogin ;
      private string[] P00MJ2_A93SesSharedData ;
      private bool[] P00MJ2_A287SesReload ;
      private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV16Errors ;
      private SdtCacheRepository AV10CacheRepository ;
      private SdtGAMGetSessionFromDBForeach_SDT AV13GAMGetSessionFromDBForeach_SDT ;
      private SdtSessionSDT AV14Session ;
      private SdtGAMGetSessionFromDBOutput_SDT AV15GAMGetSessionFromDBOutput_SDT ;
      private SdtGAMSessionJSON_SDT AV17GAMSessionJSON_SDT ;
      private SdtErrorSDT AV18Error ;
   }

}
