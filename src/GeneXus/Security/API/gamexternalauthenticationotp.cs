using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API {
   /// <summary>
   /// One-time password sign-in. The user is found by the login name (usergetbylogin). Step 2
   /// issues a code (gamotpgeneratecode sends it and keeps only its hash); step 12 checks the code
   /// the user typed, given as the password (gamotpvalidatecode). Either way the one-time password
   /// goes back in the authentication output, for the session to store or to be resumed from. A
   /// code that is not accepted without any other error gives error 455. Any step other than 2 is
   /// taken as 12: the caller passes no other.
   /// </summary>
   public class gamexternalauthenticationotp : GXProcedure
   {
      public gamexternalauthenticationotp( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( short aP0_GAMAuthenticationStep ,
                           SdtCacheRepository aP1_CacheRepository ,
                           SdtCacheRepository_Authentication aP2_AuthenticationType ,
                           SdtLoginTmpParSDT aP3_LoginTmpPar ,
                           ref SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ,
                           ref SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ,
                           ref SdtUserSDT aP6_User ,
                           ref SdtSessionSDT aP7_Session ,
                           out string aP8_RedirToURL ,
                           out SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT ,
                           out GXBaseCollection<SdtErrorSDT> aP10_Errors )
      {
         this.AV8GAMAuthenticationStep = aP0_GAMAuthenticationStep;
         this.AV9CacheRepository = aP1_CacheRepository;
         this.AV10AuthenticationType = aP2_AuthenticationType;
         this.AV11LoginTmpPar = aP3_LoginTmpPar;
         this.AV12GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         this.AV13ValidRequiredDataPar = aP5_ValidRequiredDataPar;
         this.AV14User = aP6_User;
         this.AV15Session = aP7_Session;
         this.AV16RedirToURL = "" ;
         this.AV17GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         this.AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP4_GAMExternalAuthenticatinInputSDT=this.AV12GAMExternalAuthenticatinInputSDT;
         aP5_ValidRequiredDataPar=this.AV13ValidRequiredDataPar;
         aP6_User=this.AV14User;
         aP7_Session=this.AV15Session;
         aP8_RedirToURL=this.AV16RedirToURL;
         aP9_GAMExternalAuthenticationOutputSDT=this.AV17GAMExternalAuthenticationOutputSDT;
         aP10_Errors=this.AV18Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( short aP0_GAMAuthenticationStep ,
                                                       SdtCacheRepository aP1_CacheRepository ,
                                                       SdtCacheRepository_Authentication aP2_AuthenticationType ,
                                                       SdtLoginTmpParSDT aP3_LoginTmpPar ,
                                                       ref SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ,
                                                       ref SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ,
                                                       ref SdtUserSDT aP6_User ,
                                                       ref SdtSessionSDT aP7_Session ,
                                                       out string aP8_RedirToURL ,
                                                       out SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutputSDT )
      {
         execute(aP0_GAMAuthenticationStep, aP1_CacheRepository, aP2_AuthenticationType, aP3_LoginTmpPar, ref aP4_GAMExternalAuthenticatinInputSDT, ref aP5_ValidRequiredDataPar, ref aP6_User, ref aP7_Session, out aP8_RedirToURL, out aP9_GAMExternalAuthenticationOutputSDT, out aP10_Errors);
         return AV18Errors ;
      }

      void executePrivate( )
      {
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMExternalAuthenticationOTP ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV8GAMAuthenticationStep), 4, 0));
            context.StatusMessage( "GAMTrace-Parm3:"+AV10AuthenticationType.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-Parm7:"+AV14User.gxTpr_Name);
         }
         new usergetbylogin(context ).execute(  AV10AuthenticationType.gxTpr_Name,  AV14User.gxTpr_Name, out  AV19User, out  AV18Errors) ;
         if ( AV18Errors.Count == 0 )
         {
            AV14User = AV19User;
            if ( AV8GAMAuthenticationStep == 2 )
            {
               AV20OneTimePasswordSDT.gxTpr_Step = 1;
               new gamotpgeneratecode(context ).execute(  AV9CacheRepository,  AV10AuthenticationType,  AV11LoginTmpPar,  AV12GAMExternalAuthenticatinInputSDT.gxTpr_Application, ref  AV14User, out  AV13ValidRequiredDataPar, ref  AV20OneTimePasswordSDT, out  AV18Errors, out  AV21isCodeOK) ;
            }
            else
            {
               AV20OneTimePasswordSDT.gxTpr_Step = 2;
               AV20OneTimePasswordSDT.gxTpr_Isuserok = true;
               AV20OneTimePasswordSDT.gxTpr_Code = AV12GAMExternalAuthenticatinInputSDT.gxTpr_Parm_password;
               new gamotpvalidatecode(context ).execute(  AV9CacheRepository,  AV10AuthenticationType,  AV11LoginTmpPar,  AV12GAMExternalAuthenticatinInputSDT.gxTpr_Application,  AV14User, ref  AV20OneTimePasswordSDT, out  AV18Errors, out  AV21isCodeOK) ;
               if ( ! AV21isCodeOK && ( AV18Errors.Count == 0 ) )
               {
                  AV22Error = new SdtErrorSDT(context);
                  AV22Error.gxTpr_Code = 455;
                  AV22Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV22Error.gxTpr_Code);
                  AV18Errors.Add(AV22Error, 0);
               }
            }
            AV17GAMExternalAuthenticationOutputSDT.gxTpr_Onetimepassword = AV20OneTimePasswordSDT;
            AV17GAMExternalAuthenticationOutputSDT.gxTpr_User_id = AV14User.gxTpr_Externalid;
         }
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&GAMExternalAuthenticationOutput:"+AV17GAMExternalAuthenticationOutputSDT.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-&Errors:"+AV18Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationOTP ====== END !!!");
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
         AV19User = new SdtUserSDT(context);
         AV20OneTimePasswordSDT = new SdtOneTimePasswordSDT(context);
         AV22Error = new SdtErrorSDT(context);
      }

      private short AV8GAMAuthenticationStep ;
      private string AV16RedirToURL ;
      private bool AV21isCodeOK ;
      private GXBaseCollection<SdtErrorSDT> aP10_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV18Errors ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtCacheRepository_Authentication AV10AuthenticationType ;
      private SdtLoginTmpParSDT AV11LoginTmpPar ;
      private SdtGAMExternalAuthenticatinInputSDT AV12GAMExternalAuthenticatinInputSDT ;
      private SdtValidRequiredDataParSDT AV13ValidRequiredDataPar ;
      private SdtUserSDT AV14User ;
      private SdtUserSDT AV19User ;
      private SdtSessionSDT AV15Session ;
      private SdtGAMExternalAuthenticationOutputSDT AV17GAMExternalAuthenticationOutputSDT ;
      private SdtOneTimePasswordSDT AV20OneTimePasswordSDT ;
      private SdtErrorSDT AV22Error ;
   }

}
