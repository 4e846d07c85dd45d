using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API {
   /// <summary>
   /// Checks the expiry of the session's external token. An expired token of an OAuth 2.0
   /// authentication type that validates and refreshes its tokens is renewed with the session's
   /// external refresh token (step 5 of gamexternalauthenticationoauth20) and, unless
   /// DoNotUpdateStatus is set, written to the stored session; any other expired token, or a renewal
   /// that fails, expires the session (error 103, or the renewal's errors).
   /// </summary>
   public class gamvalidexternaltokenexpires : GXProcedure
   {
      public gamvalidexternaltokenexpires( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           bool aP1_DoNotUpdateStatus ,
                           bool aP2_UseNewLUW ,
                           DateTime aP3_Now ,
                           ref SdtSessionSDT aP4_Session ,
                           out bool aP5_isExpired ,
                           out bool aP6_isExternalTokenUpdated ,
                           out GXBaseCollection<SdtErrorSDT> aP7_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9DoNotUpdateStatus = aP1_DoNotUpdateStatus;
         this.AV10UseNewLUW = aP2_UseNewLUW;
         this.AV11Now = aP3_Now;
         this.AV12Session = aP4_Session;
         this.AV13isExpired = false ;
         this.AV14isExternalTokenUpdated = false ;
         this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP4_Session=this.AV12Session;
         aP5_isExpired=this.AV13isExpired;
         aP6_isExternalTokenUpdated=this.AV14isExternalTokenUpdated;
         aP7_Errors=this.AV15Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       bool aP1_DoNotUpdateStatus ,
                                                       bool aP2_UseNewLUW ,
                                                       DateTime aP3_Now ,
                                                       ref SdtSessionSDT aP4_Session ,
                                                       out bool aP5_isExpired ,
                                                       out bool aP6_isExternalTokenUpdated )
      {
         execute(aP0_CacheRepository, aP1_DoNotUpdateStatus, aP2_UseNewLUW, aP3_Now, ref aP4_Session, out aP5_isExpired, out aP6_isExternalTokenUpdated, out aP7_Errors);
         return AV15Errors ;
      }

      void executePrivate( )
      {
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMValidExternalTokenExpires ====== START ---");
            context.StatusMessage( "GAMTrace-&Session.ExternalExpires:"+context.localUtil.TToC( AV12Session.gxTpr_Externalexpires, 8, 5, 0, 3, "/", ":", " "));
         }
         // The caller comes here only for a session whose external token has an expiry.
         if ( AV11Now > AV12Session.gxTpr_Externalexpires )
         {
            AV16AuthTypeName = AV12Session.gxTpr_Authenticationtypename;
            new gamvalidrepositoryauthenticationtype(context ).execute(  AV8CacheRepository,  false, out  AV17MasterAuthRepositoryGUID, ref  AV16AuthTypeName, out  AV18AuthenticationType, out  AV19isValidAuthType) ;
            if ( AV19isValidAuthType && ( StringUtil.StrCmp(AV18AuthenticationType.gxTpr_Type, "Oauth20") == 0 ) && AV18AuthenticationType.gxTpr_Oauth20.gxTpr_Token.gxTpr_Autovalidateexternaltokenandrefresh )
            {
               AV20User = AV12Session.gxTpr_User;
               new gamexternalauthenticationoauth20(context ).execute( 5, AV8CacheRepository, AV18AuthenticationType, ref AV21LoginTmpPar, ref AV22GAMExternalAuthenticatinInputSDT, ref AV23ValidRequiredDataPar, ref AV20User, ref AV12Session, out  AV24RedirURL, out  AV25GAMExternalAuthenticationOutput, out  AV15Errors) ;
               if ( ( AV15Errors.Count == 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV25GAMExternalAuthenticationOutput.gxTpr_Access_token)) )
               {
                  AV12Session.gxTpr_Externaltoken = AV25GAMExternalAuthenticationOutput.gxTpr_Access_token;
                  AV12Session.gxTpr_Externalexpires = AV25GAMExternalAuthenticationOutput.gxTpr_Expires_in;
                  // A provider that hands out no new refresh token keeps the old one valid.
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25GAMExternalAuthenticationOutput.gxTpr_Refresh_token)) )
                  {
                     AV12Session.gxTpr_Externalrefreshtoken = AV25GAMExternalAuthenticationOutput.gxTpr_Refresh_token;
                  }
                  AV12Session.gxTpr_Lastaccess = AV11Now;
                  AV14isExternalTokenUpdated = true;
                  // The stored session is updated in the caller's unit of work, which commits it
                  // with the rest of its changes.
                  if ( ! AV9DoNotUpdateStatus && AV12Session.gxTpr_Sessionindb )
                  {
                     new gamupdateexternaltoken(context ).execute(  AV8CacheRepository, ref  AV12Session) ;
                  }
               }
               else
               {
                  AV13isExpired = true;
               }
            }
            else
            {
               AV13isExpired = true;
            }
            if ( AV13isExpired && ( AV15Errors.Count == 0 ) )
            {
               AV26Error = new SdtErrorSDT(context);
               AV26Error.gxTpr_Code = 103;
               AV26Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV26Error.gxTpr_Code);
               AV15Errors.Add(AV26Error, 0);
            }
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&isExpired:"+StringUtil.BoolToStr( AV13isExpired));
            context.StatusMessage( "GAMTrace-&isExternalTokenUpdated:"+StringUtil.BoolToStr( AV14isExternalTokenUpdated));
            context.StatusMessage( "GAMTrace-&Errors:"+AV15Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMValidExternalTokenExpires ====== END !!!");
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
         AV16AuthTypeName = "";
         AV17MasterAuthRepositoryGUID = "";
         AV18AuthenticationType = new SdtCacheRepository_Authentication(context);
         AV20User = new SdtUserSDT(context);
         AV21LoginTmpPar = new SdtLoginTmpParSDT(context);
         AV22GAMExternalAuthenticatinInputSDT = new SdtGAMExternalAuthenticatinInputSDT(context);
         AV23ValidRequiredDataPar = new SdtValidRequiredDataParSDT(context);
         AV24RedirURL = "";
         AV25GAMExternalAuthenticationOutput = new SdtGAMExternalAuthenticationOutputSDT(context);
         AV26Error = new SdtErrorSDT(context);
      }

      private string AV16AuthTypeName ;
      private string AV17MasterAuthRepositoryGUID ;
      private string AV24RedirURL ;
      private DateTime AV11Now ;
      private bool AV9DoNotUpdateStatus ;
      private bool AV10UseNewLUW ;
      private bool AV13isExpired ;
      private bool AV14isExternalTokenUpdated ;
      private bool AV19isValidAuthType ;
      private GXBaseCollection<SdtErrorSDT> aP7_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV15Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtSessionSDT AV12Session ;
      private SdtCacheRepository_Authentication AV18AuthenticationType ;
      private SdtUserSDT AV20User ;
      private SdtLoginTmpParSDT AV21LoginTmpPar ;
      private SdtGAMExternalAuthenticatinInputSDT AV22GAMExternalAuthenticatinInputSDT ;
      private SdtValidRequiredDataParSDT AV23ValidRequiredDataPar ;
      private SdtGAMExternalAuthenticationOutputSDT AV25GAMExternalAuthenticationOutput ;
      private SdtErrorSDT AV26Error ;
   }

}
