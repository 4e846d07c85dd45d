/*
 * Clones a GAM session row under a freshly generated token. executePrivate reads the first Session
 * row that matches the repository id and token through cursor 0 of pr_default, whose helper
 * gamclonesessiontodb__default defines one SELECT and one INSERT. getResults copies that row's
 * columns into one-element buffer arrays, and the read loop moves them into the A and n fields.
 * Those same fields then supply the values for the INSERT through cursor 1, after the columns that
 * mark a new session are overwritten. initialize has to run before executePrivate because it
 * builds the buffers and the provider the cursors use.
 */
using System;

using GeneXus;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Mail;
namespace GeneXus.Security.API {
   /// <summary>
   /// Copies a stored session under a new token: the copy is active from now on, with every other
   /// column taken from the stored one. The new token is empty when the session is not found or
   /// the copy cannot be written.
   /// </summary>
   public class gamclonesessiontodb : GXProcedure
   {
      /// <summary>
      /// Constructor for use inside a caller's context. IsMain is false, so cleanup leaves that
      /// context's connections open. The SELECT and INSERT themselves run through pr_default, which
      /// initialize builds later.
      /// </summary>
      public gamclonesessiontodb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// Stores the inputs and resets AV10NewToken to empty; that reset is why a lookup miss
      /// returns an empty token. initialize then rebuilds every buffer and the provider before
      /// executePrivate uses them. The out value is copied only after executePrivate has finished,
      /// and executePrivate calls cleanup itself at its end.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_Token ,
                           out string aP2_NewToken )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9Token = aP1_Token;
         this.AV10NewToken = "" ;
         initialize();
         executePrivate();
         aP2_NewToken=this.AV10NewToken;
      }

      /// <summary>
      /// Function-style wrapper around execute. The out value lands in a private field, and the
      /// token is returned from AV10NewToken, which execute has just set.
      /// </summary>
      public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                string aP1_Token )
      {
         execute(aP0_CacheRepository, aP1_Token, out aP2_NewToken);
         return AV10NewToken ;
      }

      /// <summary>
      /// Reads one session row, overrides its identity and lifetime columns, and inserts the result
      /// as a new row. The token comes from gamgeneratetoken. The status of the insert decides
      /// whether the data stores are committed and whether the token is returned. cleanup runs at
      /// the end.
      /// </summary>
      void executePrivate( )
      {
         // Tracing is on for any positive Enabletracing value. Parm1 logs the repository id
         // formatted by Str to nine digits with no decimals and then trimmed; for example, id 3 is
         // logged as 3.
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMCloneSessionToDB ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV8CacheRepository.gxTpr_Id), 9, 0)));
         }
         // One timestamp is taken up front, so the token generation and the new row's start and
         // last-access times all start from the same value.
         AV11Now = DateTimeUtil.Now( context);
         // These fields are the values bound to @AV33Sessions_1_repositoryid and
         // @AV34Sessions_2_token in the SELECT.
         AV33Sessions_1_repositoryid = AV8CacheRepository.gxTpr_Id;
         AV34Sessions_2_token = AV9Token;
         /* Using cursor P00PS2 */
         pr_default.execute(0, new Object[] {AV33Sessions_1_repositoryid, AV34Sessions_2_token});
         // The loop ends when the cursor reports status 101. When no row matches, the body never
         // runs and AV12Found is not set here, so no insert happens and the token stays empty.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Each field is taken from element 0 of its buffer array, which getResults filled for
            // the current row. Each n flag holds whether its column was NULL, and that flag is
            // passed back to the INSERT together with the value.
            A892SesAppTokenExp = P00PS2_A892SesAppTokenExp[0];
            n892SesAppTokenExp = P00PS2_n892SesAppTokenExp[0];
            A287SesReload = P00PS2_A287SesReload[0];
            A91SesLogDate = P00PS2_A91SesLogDate[0];
            A90SesLogAtt = P00PS2_A90SesLogAtt[0];
            A87SesLastAcc = P00PS2_A87SesLastAcc[0];
            A82SesSts = P00PS2_A82SesSts[0];
            A80SesDate = P00PS2_A80SesDate[0];
            A276SesToken = P00PS2_A276SesToken[0];
            A1139SesEndedByOtherLogin = P00PS2_A1139SesEndedByOtherLogin[0];
            n1139SesEndedByOtherLogin = P00PS2_n1139SesEndedByOtherLogin[0];
            A1152SesOTPExpire = P00PS2_A1152SesOTPExpire[0];
            n1152SesOTPExpire = P00PS2_n1152SesOTPExpire[0];
            A1150SesOTP = P00PS2_A1150SesOTP[0];
            n1150SesOTP = P00PS2_n1150SesOTP[0];
            A1151SesIdToken = P00PS2_A1151SesIdToken[0];
            n1151SesIdToken = P00PS2_n1151SesIdToken[0];
            A1138SesJson = P00PS2_A1138SesJson[0];
            n1138SesJson = P00PS2_n1138SesJson[0];
            A1129SesExtTokenRefresh = P00PS2_A1129SesExtTokenRefresh[0];
            n1129SesExtTokenRefresh = P00PS2_n1129SesExtTokenRefresh[0];
            A1128SesExtTokenExpires = P00PS2_A1128SesExtTokenExpires[0];
            n1128SesExtTokenExpires = P00PS2_n1128SesExtTokenExpires[0];
            A1127SesExtToken3 = P00PS2_A1127SesExtToken3[0];
            n1127SesExtToken3 = P00PS2_n1127SesExtToken3[0];
            A1085SesOauthScope = P00PS2_A1085SesOauthScope[0];
            n1085SesOauthScope = P00PS2_n1085SesOauthScope[0];
            A1084SesOauthTokenExpires = P00PS2_A1084SesOauthTokenExpires[0];
            n1084SesOauthTokenExpires = P00PS2_n1084SesOauthTokenExpires[0];
            A1083SesOauthTokenMaxRenew = P00PS2_A1083SesOauthTokenMaxRenew[0];
            n1083SesOauthTokenMaxRenew = P00PS2_n1083SesOauthTokenMaxRenew[0];
            A1093SesAutTypeName = P00PS2_A1093SesAutTypeName[0];
            n1093SesAutTypeName = P00PS2_n1093SesAutTypeName[0];
            A1067SesExtToken2 = P00PS2_A1067SesExtToken2[0];
            n1067SesExtToken2 = P00PS2_n1067SesExtToken2[0];
            A1043SesDeviceId = P00PS2_A1043SesDeviceId[0];
            n1043SesDeviceId = P00PS2_n1043SesDeviceId[0];
            A1031SesAppId = P00PS2_A1031SesAppId[0];
            n1031SesAppId = P00PS2_n1031SesAppId[0];
            A1030SesRefreshToken = P00PS2_A1030SesRefreshToken[0];
            n1030SesRefreshToken = P00PS2_n1030SesRefreshToken[0];
            A286UserGUID = P00PS2_A286UserGUID[0];
            n286UserGUID = P00PS2_n286UserGUID[0];
            A534SesExtToken = P00PS2_A534SesExtToken[0];
            A502SesLogin = P00PS2_A502SesLogin[0];
            A339SesLastURL = P00PS2_A339SesLastURL[0];
            A85BrwId = P00PS2_A85BrwId[0];
            n85BrwId = P00PS2_n85BrwId[0];
            A94SesEndDate = P00PS2_A94SesEndDate[0];
            A93SesSharedData = P00PS2_A93SesSharedData[0];
            A275SesTimeOut = P00PS2_A275SesTimeOut[0];
            A86OpeSysId = P00PS2_A86OpeSysId[0];
            n86OpeSysId = P00PS2_n86OpeSysId[0];
            A84SesIPAdd = P00PS2_A84SesIPAdd[0];
            A83SesURL = P00PS2_A83SesURL[0];
            A259SesType = P00PS2_A259SesType[0];
            // A1RepId is taken from the row itself; the WHERE clause makes it equal to the cache
            // repository id.
            A1RepId = P00PS2_A1RepId[0];
            AV12Found = true;
            /* Only the first matching session is read. */
            if (true) break;
         }
         // Cursor 0 is closed before the insert, whether or not the loop found a row.
         pr_default.close(0);
         if ( AV12Found )
         {
            // gamgeneratetoken receives AV11Now by ref. The SesDate and SesLastAcc values written
            // below are therefore whatever value that call leaves in AV11Now.
            GXt_char1 = "";
            new gamgeneratetoken(context ).execute(  AV8CacheRepository,  115, ref  AV11Now, out  GXt_char1) ;
            AV13CloneToken = GXt_char1;
            // The copy starts a new active session now: new token, status "A", start and last
            // access now, no end date and not ended by another login.
            A276SesToken = AV13CloneToken;
            A82SesSts = "A";
            A80SesDate = AV11Now;
            A87SesLastAcc = AV11Now;
            A94SesEndDate = DateTime.MinValue;
            // SesReload is cleared as well. The null flag of SesEndedByOtherLogin is also cleared,
            // so a real false is written rather than NULL.
            A287SesReload = false;
            A1139SesEndedByOtherLogin = false;
            n1139SesEndedByOtherLogin = false;
            /* Using cursor P00PS3 */
            pr_default.execute(1, new Object[] {A1RepId, A276SesToken, A80SesDate, A82SesSts, A259SesType, A83SesURL, A84SesIPAdd, n86OpeSysId, A86OpeSysId, A87SesLastAcc, A275SesTimeOut, A90SesLogAtt, A91SesLogDate, A93SesSharedData, A94SesEndDate, A287SesReload, n85BrwId, A85BrwId, A339SesLastURL, A502SesLogin, A534SesExtToken, n286UserGUID, A286UserGUID, n892SesAppTokenExp, A892SesAppTokenExp, n1030SesRefreshToken, A1030SesRefreshToken, n1031SesAppId, A1031SesAppId, n1043SesDeviceId, A1043SesDeviceId, n1067SesExtToken2, A1067SesExtToken2, n1093SesAutTypeName, A1093SesAutTypeName, n1083SesOauthTokenMaxRenew, A1083SesOauthTokenMaxRenew, n1084SesOauthTokenExpires, A1084SesOauthTokenExpires, n1085SesOauthScope, A1085SesOauthScope, n1127SesExtToken3, A1127SesExtToken3, n1128SesExtTokenExpires, A1128SesExtTokenExpires, n1129SesExtTokenRefresh, A1129SesExtTokenRefresh, n1138SesJson, A1138SesJson, n1151SesIdToken, A1151SesIdToken, n1150SesOTP, A1150SesOTP, n1152SesOTPExpire, A1152SesOTPExpire, n1139SesEndedByOtherLogin, A1139SesEndedByOtherLogin});
            // The INSERT just issued passes its arguments in P00PS3's parameter order. Each
            // nullable column goes in as its n flag followed by its value, and a non-nullable
            // column goes in as its value alone. Every column that is not overridden above is
            // copied unchanged from the source row, for example SesExtToken, SesLogin,
            // SesSharedData, the OAuth fields and the OTP fields.
            pr_default.close(1);
            // The Session table is marked as updated in the smart cache before the status check,
            // so the mark is set whether or not the row was written.
            pr_default.SmartCacheProvider.SetUpdated("Session");
            // Status 1 is a duplicate key: the copy was not written and no token is returned.
            if ( (pr_default.getStatus(1) != 1) )
            {
               // The commit covers the pending work on pr_default. The clone token is handed back
               // only after this call returns.
               context.CommitDataStores("gamclonesessiontodb",pr_default);
               AV10NewToken = AV13CloneToken;
            }
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            // The token itself never reaches the trace: a non-empty token is shown as four
            // asterisks, and an empty one is shown as nothing.
            context.StatusMessage( "GAMTrace-&NewToken:"+(String.IsNullOrEmpty(StringUtil.RTrim( AV10NewToken)) ? "" : "****"));
            context.StatusMessage( "GAMTrace-==++-GAMCloneSessionToDB ====== END !!!");
         }
         cleanup();
      }

      /// <summary>
      /// Closes connections only when this instance owns its context (IsMain), then calls ExitApp.
      /// executePrivate calls this itself, so callers must not call it again.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      /// <summary>
      /// Nothing is left to close here, because executePrivate closes cursors 0 and 1 right after
      /// it uses each of them.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets the working values and allocates one one-element array per selected column, plus
      /// one per null flag. The arrays are handed to the provider in the same order in which
      /// getResults writes its buf indexes. Adding or moving a column therefore means changing the
      /// SELECT, this list, the loop in executePrivate and getResults together.
      /// </summary>
      public override void initialize( )
      {
         AV11Now = (DateTime)(DateTime.MinValue);
         AV34Sessions_2_token = "";
         AV13CloneToken = "";
         GXt_char1 = "";
         P00PS2_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P00PS2_n892SesAppTokenExp = new bool[] {false} ;
         P00PS2_A287SesReload = new bool[] {false} ;
         P00PS2_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
         P00PS2_A90SesLogAtt = new int[1] ;
         P00PS2_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
         P00PS2_A82SesSts = new string[] {""} ;
         P00PS2_A80SesDate = new DateTime[] {DateTime.MinValue} ;
         P00PS2_A276SesToken = new string[] {""} ;
         P00PS2_A1139SesEndedByOtherLogin = new bool[] {false} ;
         P00PS2_n1139SesEndedByOtherLogin = new bool[] {false} ;
         P00PS2_A1152SesOTPExpire = new DateTime[] {DateTime.MinValue} ;
         P00PS2_n1152SesOTPExpire = new bool[] {false} ;
         P00PS2_A1150SesOTP = new string[] {""} ;
         P00PS2_n1150SesOTP = new bool[] {false} ;
         P00PS2_A1151SesIdToken = new string[] {""} ;
         P00PS2_n1151SesIdToken = new bool[] {false} ;
         P00PS2_A1138SesJson = new string[] {""} ;
         P00PS2_n1138SesJson = new bool[] {false} ;
         P00PS2_A1129SesExtTokenRefresh = new string[] {""} ;
         P00PS2_n1129SesExtTokenRefresh = new bool[] {false} ;
         P00PS2_A1128SesExtTokenExpires = new DateTime[] {DateTime.MinValue} ;
         P00PS2_n1128SesExtTokenExpires = new bool[] {false} ;
         P00PS2_A1127SesExtToken3 = new string[] {""} ;
         P00PS2_n1127SesExtToken3 = new bool[] {false} ;
         P00PS2_A1085SesOauthScope = new string[] {""} ;
         P00PS2_n1085SesOauthScope = new bool[] {false} ;
         P00PS2_A1084SesOauthTokenExpires = new int[1] ;
         P00PS2_n1084SesOauthTokenExpires = new bool[] {false} ;
         P00PS2_A1083SesOauthTokenMaxRenew = new short[1] ;
         P00PS2_n1083SesOauthTokenMaxRenew = new bool[] {false} ;
         P00PS2_A1093SesAutTypeName = new string[] {""} ;
         P00PS2_n1093SesAutTypeName = new bool[] {false} ;
         P00PS2_A1067SesExtToken2 = new string[] {""} ;
         P00PS2_n1067SesExtToken2 = new bool[] {false} ;
         P00PS2_A1043SesDeviceId = new string[] {""} ;
         P00PS2_n1043SesDeviceId = new bool[] {false} ;
         P00PS2_A1031SesAppId = new long[1] ;
         P00PS2_n1031SesAppId = new bool[] {false} ;
         P00PS2_A1030SesRefreshToken = new string[] {""} ;
         P00PS2_n1030SesRefreshToken = new bool[] {false} ;
         P00PS2_A286UserGUID = new string[] {""} ;
         P00PS2_n286UserGUID = new bool[] {false} ;
         P00PS2_A534SesExtToken = new string[] {""} ;
         P00PS2_A502SesLogin = new string[] {""} ;
         P00PS2_A339SesLastURL = new string[] {""} ;
         P00PS2_A85BrwId = new short[1] ;
         P00PS2_n85BrwId = new bool[] {false} ;
         P00PS2_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         P00PS2_A93SesSharedData = new string[] {""} ;
         P00PS2_A275SesTimeOut = new short[1] ;
         P00PS2_A86OpeSysId = new short[1] ;
         P00PS2_n86OpeSysId = new bool[] {false} ;
         P00PS2_A84SesIPAdd = new string[] {""} ;
         P00PS2_A83SesURL = new string[] {""} ;
         P00PS2_A259SesType = new short[1] ;
         P00PS2_A1RepId = new int[1] ;
         // The provider for the GAM helper gets an empty cursor set; every query in this class
         // goes through pr_default.
         pr_gam = new DataStoreProvider(context, new gamclonesessiontodb__gam(),
            new Object[][] {
            }
         );
         // The first inner array holds the result buffers for cursor 0. The second is empty
         // because cursor 1 is an INSERT and returns no columns.
         pr_default = new DataStoreProvider(context, new gamclonesessiontodb__default(),
            new Object[][] {
                new Object[] {
               P00PS2_A892SesAppTokenExp, P00PS2_n892SesAppTokenExp, P00PS2_A287SesReload, P00PS2_A91SesLogDate, P00PS2_A90SesLogAtt, P00PS2_A87SesLastAcc, P00PS2_A82SesSts, P00PS2_A80SesDate, P00PS2_A276SesToken, P00PS2_A1139SesEndedByOtherLogin,
               P00PS2_n1139SesEndedByOtherLogin, P00PS2_A1152SesOTPExpire, P00PS2_n1152SesOTPExpire, P00PS2_A1150SesOTP, P00PS2_n1150SesOTP, P00PS2_A1151SesIdToken, P00PS2_n1151SesIdToken, P00PS2_A1138SesJson, P00PS2_n1138SesJson, P00PS2_A1129SesExtTokenRefresh,
               P00PS2_n1129SesExtTokenRefresh, P00PS2_A1128SesExtTokenExpires, P00PS2_n1128SesExtTokenExpires, P00PS2_A1127SesExtToken3, P00PS2_n1127SesExtToken3, P00PS2_A1085SesOauthScope, P00PS2_n1085SesOauthScope, P00PS2_A1084SesOauthTokenExpires, P00PS2_n1084SesOauthTokenExpires, P00PS2_A1083SesOauthTokenMaxRenew,
               P00PS2_n1083SesOauthTokenMaxRenew, P00PS2_A1093SesAutTypeName, P00PS2_n1093SesAutTypeName, P00PS2_A1067SesExtToken2, P00PS2_n1067SesExtToken2, P00PS2_A1043SesDeviceId, P00PS2_n1043SesDeviceId, P00PS2_A1031SesAppId, P00PS2_n1031SesAppId, P00PS2_A1030SesRefreshToken,
               P00PS2_n1030SesRefreshToken, P00PS2_A286UserGUID, P00PS2_n286UserGUID, P00PS2_A534SesExtToken, P00PS2_A502SesLogin, P00PS2_A339SesLastURL, P00PS2_A85BrwId, P00PS2_n85BrwId, P00PS2_A94SesEndDate, P00PS2_A93SesSharedData,
               P00PS2_A275SesTimeOut, P00PS2_A86OpeSysId, P00PS2_n86OpeSysId, P00PS2_A84SesIPAdd, P00PS2_A83SesURL, P00PS2_A259SesType, P00PS2_A1RepId
               }
               , new Object[] {
               }
            }
         );
      }

      /// <summary>
      /// Current-row state. The A fields hold the session columns read by cursor 0 and then, after
      /// the overrides, the values inserted by cursor 1. Each n field is the NULL flag for the A
      /// field that has the same number.
      /// </summary>
      private short A1083SesOauthTokenMaxRenew ;
      private short A85BrwId ;
      private short A275SesTimeOut ;
      private short A86OpeSysId ;
      private short A259SesType ;
      /// <summary>
      /// AV33 and AV34 are the values bound to the SELECT parameters. The other AV fields hold the
      /// inputs, the result token, the shared timestamp, the found flag and the generated token.
      /// </summary>
      private int AV33Sessions_1_repositoryid ;
      private int A90SesLogAtt ;
      private int A1084SesOauthTokenExpires ;
      private int A1RepId ;
      private long A1031SesAppId ;
      private string AV9Token ;
      private string AV10NewToken ;
      /// <summary>
      /// Receives the out value only when executeUdp calls execute.
      /// </summary>
      private string aP2_NewToken ;
      private string AV34Sessions_2_token ;
      private string AV13CloneToken ;
      private string GXt_char1 ;
      private string A82SesSts ;
      private string A276SesToken ;
      private string A1150SesOTP ;
      private string A1151SesIdToken ;
      private string A1138SesJson ;
      private string A1129SesExtTokenRefresh ;
      private string A1127SesExtToken3 ;
      private string A1085SesOauthScope ;
      private string A1093SesAutTypeName ;
      private string A1067SesExtToken2 ;
      private string A1043SesDeviceId ;
      private string A1030SesRefreshToken ;
      private string A286UserGUID ;
      private string A534SesExtToken ;
      private string A502SesLogin ;
      private string A339SesLastURL ;
      private string A93SesSharedData ;
      private string A84SesIPAdd ;
      private string A83SesURL ;
      private DateTime AV11Now ;
      private DateTime A892SesAppTokenExp ;
      private DateTime A91SesLogDate ;
      private DateTime A87SesLastAcc ;
      private DateTime A80SesDate ;
      private DateTime A1152SesOTPExpire ;
      private DateTime A1128SesExtTokenExpires ;
      private DateTime A94SesEndDate ;
      private bool AV12Found ;
      private bool n892SesAppTokenExp ;
      private bool A287SesReload ;
      private bool A1139SesEndedByOtherLogin ;
      private bool n1139SesEndedByOtherLogin ;
      private bool n1152SesOTPExpire ;
      private bool n1150SesOTP ;
      private bool n1151SesIdToken ;
      private bool n1138SesJson ;
      private bool n1129SesExtTokenRefresh ;
      private bool n1128SesExtTokenExpires ;
      private bool n1127SesExtToken3 ;
      private bool n1085SesOauthScope ;
      private bool n1084SesOauthTokenExpires ;
      private bool n1083SesOauthTokenMaxRenew ;
      private bool n1093SesAutTypeName ;
      private bool n1067SesExtToken2 ;
      private bool n1043SesDeviceId ;
      private bool n1031SesAppId ;
      private bool n1030SesRefreshToken ;
      private bool n286UserGUID ;
      private bool n85BrwId ;
      private bool n86OpeSysId ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_gam ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element result buffers that getResults fills for cursor 0. Their order in initialize
      /// fixes the buf index of each one.
      /// </summary>
      private DateTime[] P00PS2_A892SesAppTokenExp ;
      private bool[] P00PS2_n892SesAppTokenExp ;
      private bool[] P00PS2_A287SesReload ;
      private DateTime[] P00PS2_A91SesLogDate ;
      private int[] P00PS2_A90SesLogAtt ;
      private DateTime[] P00PS2_A87SesLastAcc ;
      private string[] P00PS2_A82SesSts ;
      private DateTime[] P00PS2_A80SesDate ;
      private string[] P00PS2_A276SesToken ;
      private bool[] P00PS2_A1139SesEndedByOtherLogin ;
      private bool[] P00PS2_n1139SesEndedByOtherLogin ;
      private DateTime[] P00PS2_A1152SesOTPExpire ;
      private bool[] P00PS2_n1152SesOTPExpire ;
      private string[] P00PS2_A1150SesOTP ;
      private bool[] P00PS2_n1150SesOTP ;
      private string[] P00PS2_A1151SesIdToken ;
      private bool[] P00PS2_n1151SesIdToken ;
      private string[] P00PS2_A1138SesJson ;
      private bool[] P00PS2_n1138SesJson ;
      private string[] P00PS2_A1129SesExtTokenRefresh ;
      private bool[] P00PS2_n1129SesExtTokenRefresh ;
      private DateTime[] P00PS2_A1128SesExtTokenExpires ;
      private bool[] P00PS2_n1128SesExtTokenExpires ;
      private string[] P00PS2_A1127SesExtToken3 ;
      private bool[] P00PS2_n1127SesExtToken3 ;
      private string[] P00PS2_A1085SesOauthScope ;
      private bool[] P00PS2_n1085SesOauthScope ;
      private int[] P00PS2_A1084SesOauthTokenExpires ;
      private bool[] P00PS2_n1084SesOauthTokenExpires ;
      private short[] P00PS2_A1083SesOauthTokenMaxRenew ;
      private bool[] P00PS2_n1083SesOauthTokenMaxRenew ;
      private string[] P00PS2_A1093SesAutTypeName ;
      private bool[] P00PS2_n1093SesAutTypeName ;
      private string[] P00PS2_A1067SesExtToken2 ;
      private bool[] P00PS2_n1067SesExtToken2 ;
      private string[] P00PS2_A1043SesDeviceId ;
      private bool[] P00PS2_n1043SesDeviceId ;
      private long[] P00PS2_A1031SesAppId ;
      private bool[] P00PS2_n1031SesAppId ;
      private string[] P00PS2_A1030SesRefreshToken ;
      private bool[] P00PS2_n1030SesRefreshToken ;
      private string[] P00PS2_A286UserGUID ;
      private bool[] P00PS2_n286UserGUID ;
      private string[] P00PS2_A534SesExtToken ;
      private string[] P00PS2_A502SesLogin ;
      private string[] P00PS2_A339SesLastURL ;
      private short[] P00PS2_A85BrwId ;
      private bool[] P00PS2_n85BrwId ;
      private DateTime[] P00PS2_A94SesEndDate ;
      private string[] P00PS2_A93SesSharedData ;
      private short[] P00PS2_A275SesTimeOut ;
      private short[] P00PS2_A86OpeSysId ;
      private bool[] P00PS2_n86OpeSysId ;
      private string[] P00PS2_A84SesIPAdd ;
      private string[] P00PS2_A83SesURL ;
      private short[] P00PS2_A259SesType ;
      private int[] P00PS2_A1RepId ;
      private SdtCacheRepository AV8CacheRepository ;
   }

   /// <summary>
   /// Data store helper for the GAM store with no cursor definitions; it only reports the store
   /// name.
   /// </summary>
   public class gamclonesessiontodb__gam : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def= new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override String getDataStoreName( )
      {
         return "GAM";
      }

      private static CursorDef[] def;
   }

   /// <summary>
   /// Cursor definitions for pr_default. Index 0 reads one session by repository and token, and
   /// index 1 inserts a session row. These indexes are the numbers passed to pr_default.execute,
   /// getStatus and close.
   /// </summary>
   public class gamclonesessiontodb__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// The ForEachCursor runs P00PS2 and the UpdateCursor runs P00PS3. Their positions in this
      /// array must stay 0 and 1 to match the indexes used in executePrivate.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
       };
      }

      /// <summary>
      /// def is static, so the definitions are built on the first call and then shared by every
      /// instance.
      /// </summary>
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00PS2;
            // The token parameter is a fixed-width NChar of 120, the same width getResults uses
            // when it reads SesToken.
            prmP00PS2 = new Object[] {
            new ParDef("@AV33Sessions_1_repositoryid",GXType.Int32,9,0) ,
            new ParDef("@AV34Sessions_2_token",GXType.NChar,120,0)
            };
            Object[] prmP00PS3;
            // Listed in the INSERT's column order. Entries marked Nullable take an n flag plus a
            // value from the caller's argument array, and the others take only a value.
            prmP00PS3 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SesToken",GXType.NChar,120,0) ,
            new ParDef("@SesDate",GXType.DateTime,10,5) ,
            new ParDef("@SesSts",GXType.NChar,1,0) ,
            new ParDef("@SesType",GXType.Int16,2,0) ,
            new ParDef("@SesURL",GXType.NVarChar,2048,250) ,
            new ParDef("@SesIPAdd",GXType.NChar,60,0) ,
            new ParDef("@OpeSysId",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@SesLastAcc",GXType.DateTime,10,5) ,
            new ParDef("@SesTimeOut",GXType.Int16,4,0) ,
            new ParDef("@SesLogAtt",GXType.Int32,5,0) ,
            new ParDef("@SesLogDate",GXType.DateTime,10,5) ,
            new ParDef("@SesSharedData",GXType.NVarChar,65536,0) ,
            new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
            new ParDef("@SesReload",GXType.Boolean,4,0) ,
            new ParDef("@BrwId",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@SesLastURL",GXType.NVarChar,2048,250) ,
            new ParDef("@SesLogin",GXType.NVarChar,250,60) ,
            new ParDef("@SesExtToken",GXType.NChar,120,0) ,
            new ParDef("@UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@SesAppTokenExp",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@SesRefreshToken",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@SesAppId",GXType.Decimal,12,0){Nullable=true} ,
            new ParDef("@SesDeviceId",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@SesExtToken2",GXType.NVarChar,1024,250){Nullable=true} ,
            new ParDef("@SesAutTypeName",GXType.NChar,60,0){Nullable=true} ,
            new ParDef("@SesOauthTokenMaxRenew",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@SesOauthTokenExpires",GXType.Int32,6,0){Nullable=true} ,
            new ParDef("@SesOauthScope",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@SesExtToken3",GXType.NVarChar,8192,2048){Nullable=true} ,
            new ParDef("@SesExtTokenExpires",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@SesExtTokenRefresh",GXType.NVarChar,2000,900){Nullable=true} ,
            new ParDef("@SesJson",GXType.NVarChar,32768,0){Nullable=true} ,
            new ParDef("@SesIdToken",GXType.NVarChar,4000,0){Nullable=true} ,
            new ParDef("@SesOTP",GXType.NVarChar,250,0){Nullable=true} ,
            new ParDef("@SesOTPExpire",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@SesEndedByOtherLogin",GXType.Boolean,1,0){Nullable=true}
            };
            // P00PS2 reads WITH (NOLOCK), so it takes no shared locks and can see rows that are
            // not yet committed. Its ORDER BY on RepId and SesToken, together with the break in
            // the caller, means only the first row in that order is used. P00PS3 lists the same
            // columns the read returns, with a parameter for each.
            def= new CursorDef[] {
                new CursorDef("P00PS2", "SELECT [SesAppTokenExp], [SesReload], [SesLogDate], [SesLogAtt], [SesLastAcc], [SesSts], [SesDate], [SesToken], [SesEndedByOtherLogin], [SesOTPExpire], [SesOTP], [SesIdToken], [SesJson], [SesExtTokenRefresh], [SesExtTokenExpires], [SesExtToken3], [SesOauthScope], [SesOauthTokenExpires], [SesOauthTokenMaxRenew], [SesAutTypeName], [SesExtToken2], [SesDeviceId], [SesAppId], [SesRefreshToken], [UserGUID], [SesExtToken], [SesLogin], [SesLastURL], [BrwId], [SesEndDate], [SesSharedData], [SesTimeOut], [OpeSysId], [SesIPAdd], [SesURL], [SesType], [RepId] FROM gam.[Session] WITH (NOLOCK) WHERE [RepId] = @AV33Sessions_1_repositoryid and [SesToken] = @AV34Sessions_2_token ORDER BY [RepId], [SesToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00PS2,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P00PS3", "INSERT INTO gam.[Session]([RepId], [SesToken], [SesDate], [SesSts], [SesType], [SesURL], [SesIPAdd], [OpeSysId], [SesLastAcc], [SesTimeOut], [SesLogAtt], [SesLogDate], [SesSharedData], [SesEndDate], [SesReload], [BrwId], [SesLastURL], [SesLogin], [SesExtToken], [UserGUID], [SesAppTokenExp], [SesRefreshToken], [SesAppId], [SesDeviceId], [SesExtToken2], [SesAutTypeName], [SesOauthTokenMaxRenew], [SesOauthTokenExpires], [SesOauthScope], [SesExtToken3], [SesExtTokenExpires], [SesExtTokenRefresh], [SesJson], [SesIdToken], [SesOTP], [SesOTPExpire], [SesEndedByOtherLogin]) VALUES(@RepId, @SesToken, @SesDate, @SesSts, @SesType, @SesURL, @SesIPAdd, @OpeSysId, @SesLastAcc, @SesTimeOut, @SesLogAtt, @SesLogDate, @SesSharedData, @SesEndDate, @SesReload, @BrwId, @SesLastURL, @SesLogin, @SesExtToken, @UserGUID, @SesAppTokenExp, @SesRefreshToken, @SesAppId, @SesDeviceId, @SesExtToken2, @SesAutTypeName, @SesOauthTokenMaxRenew, @SesOauthTokenExpires, @SesOauthScope, @SesExtToken3, @SesExtTokenExpires, @SesExtTokenRefresh, @SesJson, @SesIdToken, @SesOTP, @SesOTPExpire, @SesEndedByOtherLogin)", GxErrorMask.GX_NOMASK,prmP00PS3)
            };
         }
      }

      /// <summary>
      /// Copies the current row of cursor 0 into the buffers. Column numbers are 1-based and follow
      /// the SELECT list, but the buf indexes run ahead of them because a nullable column takes two
      /// slots: its value, then wasNull for the same column. For example, column 9
      /// (SesEndedByOtherLogin) fills buf[9] and its flag fills buf[10], so column 10
      /// (SesOTPExpire) lands in buf[11]. Fixed-width columns are read with getString and their
      /// width, such as 120 for SesToken.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Only cursor 0 returns rows; cursor 1 is the INSERT.
               case 0 :
                  ((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((bool[]) buf[2])[0] = rslt.getBool(2);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
                  ((int[]) buf[4])[0] = rslt.getInt(4);
                  ((DateTime[]) buf[5])[0] = rslt.getGXDateTime(5);
                  ((string[]) buf[6])[0] = rslt.getString(6, 1);
                  ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(7);
                  ((string[]) buf[8])[0] = rslt.getString(8, 120);
                  ((bool[]) buf[9])[0] = rslt.getBool(9);
                  ((bool[]) buf[10])[0] = rslt.wasNull(9);
                  ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(10);
                  ((bool[]) buf[12])[0] = rslt.wasNull(10);
                  ((string[]) buf[13])[0] = rslt.getVarchar(11);
                  ((bool[]) buf[14])[0] = rslt.wasNull(11);
                  ((string[]) buf[15])[0] = rslt.getVarchar(12);
                  ((bool[]) buf[16])[0] = rslt.wasNull(12);
                  ((string[]) buf[17])[0] = rslt.getLongVarchar(13);
                  ((bool[]) buf[18])[0] = rslt.wasNull(13);
                  ((string[]) buf[19])[0] = rslt.getVarchar(14);
                  ((bool[]) buf[20])[0] = rslt.wasNull(14);
                  ((DateTime[]) buf[21])[0] = rslt.getGXDateTime(15);
                  ((bool[]) buf[22])[0] = rslt.wasNull(15);
                  ((string[]) buf[23])[0] = rslt.getLongVarchar(16);
                  ((bool[]) buf[24])[0] = rslt.wasNull(16);
                  ((string[]) buf[25])[0] = rslt.getVarchar(17);
                  ((bool[]) buf[26])[0] = rslt.wasNull(17);
                  ((int[]) buf[27])[0] = rslt.getInt(18);
                  ((bool[]) buf[28])[0] = rslt.wasNull(18);
                  ((short[]) buf[29])[0] = rslt.getShort(19);
                  ((bool[]) buf[30])[0] = rslt.wasNull(19);
                  ((string[]) buf[31])[0] = rslt.getString(20, 60);
                  ((bool[]) buf[32])[0] = rslt.wasNull(20);
                  ((string[]) buf[33])[0] = rslt.getVarchar(21);
                  ((bool[]) buf[34])[0] = rslt.wasNull(21);
                  ((string[]) buf[35])[0] = rslt.getString(22, 40);
                  ((bool[]) buf[36])[0] = rslt.wasNull(22);
                  ((long[]) buf[37])[0] = rslt.getLong(23);
                  ((bool[]) buf[38])[0] = rslt.wasNull(23);
                  ((string[]) buf[39])[0] = rslt.getString(24, 40);
                  ((bool[]) buf[40])[0] = rslt.wasNull(24);
                  ((string[]) buf[41])[0] = rslt.getString(25, 40);
                  ((bool[]) buf[42])[0] = rslt.wasNull(25);
                  ((string[]) buf[43])[0] = rslt.getString(26, 120);
                  ((string[]) buf[44])[0] = rslt.getVarchar(27);
                  ((string[]) buf[45])[0] = rslt.getVarchar(28);
                  ((short[]) buf[46])[0] = rslt.getShort(29);
                  ((bool[]) buf[47])[0] = rslt.wasNull(29);
                  ((DateTime[]) buf[48])[0] = rslt.getGXDateTime(30);
                  ((string[]) buf[49])[0] = rslt.getLongVarchar(31);
                  ((short[]) buf[50])[0] = rslt.getShort(32);
                  ((short[]) buf[51])[0] = rslt.getShort(33);
                  ((bool[]) buf[52])[0] = rslt.wasNull(33);
                  ((string[]) buf[53])[0] = rslt.getString(34, 60);
                  ((string[]) buf[54])[0] = rslt.getVarchar(35);
                  ((short[]) buf[55])[0] = rslt.getShort(36);
                  ((int[]) buf[56])[0] = rslt.getInt(37);
                  return;
         }
      }

      /// <summary>
      /// Both helpers in this file report the GAM store name.
      /// </summary>
      public override String getDataStoreName( )
      {
         return "GAM";
      }

      private static CursorDef[] def;
   }

}
