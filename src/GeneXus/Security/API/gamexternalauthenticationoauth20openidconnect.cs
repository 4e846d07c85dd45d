using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API {
   /// <summary>
   /// Validates the OpenID Connect id_token an OAuth 2.0 provider returned from its token endpoint
   /// and fills the user from its standard claims. The token comes straight from the provider over
   /// the back channel, so its claims are checked and not its signature: it must be a three-part
   /// token whose audience holds the client id and which has not expired (error 103 otherwise). An
   /// e-mail the provider marks as not verified gives error 284.
   /// </summary>
   public class gamexternalauthenticationoauth20openidconnect : GXProcedure
   {
      public gamexternalauthenticationoauth20openidconnect( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtCacheRepository_Authentication aP1_AuthenticationType ,
                           string aP2_IdToken ,
                           ref SdtValidRequiredDataParSDT aP3_ValidRequiredDataPar ,
                           ref SdtUserSDT aP4_User ,
                           ref SdtSessionSDT aP5_Session ,
                           out GXBaseCollection<SdtErrorSDT> aP6_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9AuthenticationType = aP1_AuthenticationType;
         this.AV10IdToken = aP2_IdToken;
         this.AV11ValidRequiredDataPar = aP3_ValidRequiredDataPar;
         this.AV12User = aP4_User;
         this.AV13Session = aP5_Session;
         this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP3_ValidRequiredDataPar=this.AV11ValidRequiredDataPar;
         aP4_User=this.AV12User;
         aP5_Session=this.AV13Session;
         aP6_Errors=this.AV14Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       SdtCacheRepository_Authentication aP1_AuthenticationType ,
                                                       string aP2_IdToken ,
                                                       ref SdtValidRequiredDataParSDT aP3_ValidRequiredDataPar ,
                                                       ref SdtUserSDT aP4_User ,
                                                       ref SdtSessionSDT aP5_Session )
      {
         execute(aP0_CacheRepository, aP1_AuthenticationType, aP2_IdToken, ref aP3_ValidRequiredDataPar, ref aP4_User, ref aP5_Session, out aP6_Errors);
         return AV14Errors ;
      }

      void executePrivate( )
      {
         AV15TraceTXT = "Oauth20OpenIDConnect";
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMExternalAuthenticationOauth20OpenIDConnect ====== START ---");
         }
         AV16isTokenOK = false;
         AV17Parts = GxRegex.Split(StringUtil.Trim( AV10IdToken),"\\.");
         if ( AV17Parts.Count == 3 )
         {
            // The payload is base64url: the URL-safe characters go back to base64 and the padding
            // is restored before decoding.
            AV18Payload = StringUtil.StringReplace( StringUtil.StringReplace( AV17Parts.GetString(2), "-", "+"), "_", "/");
            new gamcompletestringtousebase64(context ).execute( ref  AV18Payload) ;
            AV18Payload = StringUtil.FromBase64( AV18Payload);
            if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+AV15TraceTXT+" id_token payload:"+AV18Payload);
            }
            // The audience is the client id, or a list that holds it.
            if ( new gamsearchjsonlabel(context).executeUdp(  AV8CacheRepository,  AV15TraceTXT,  AV18Payload,  "aud", out  AV19Value) )
            {
               if ( ( StringUtil.StrCmp(StringUtil.Trim( AV19Value), StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value)) == 0 ) || ( StringUtil.StringSearch( AV19Value, "\""+StringUtil.Trim( AV9AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value)+"\"", 1) > 0 ) )
               {
                  // exp is in seconds since 1970-01-01 UTC.
                  if ( new gamsearchjsonlabel(context).executeUdp(  AV8CacheRepository,  AV15TraceTXT,  AV18Payload,  "exp", out  AV19Value) )
                  {
                     AV20Expires = DateTimeUtil.TAdd( new DateTime(1970, 1, 1), (long)(NumberUtil.Val( AV19Value, ".")));
                     if ( DateTime.UtcNow < AV20Expires )
                     {
                        AV16isTokenOK = true;
                     }
                  }
               }
            }
         }
         if ( AV16isTokenOK )
         {
            AV13Session.gxTpr_Idtoken = AV10IdToken;
            if ( new gamsearchjsonlabel(context).executeUdp(  AV8CacheRepository,  AV15TraceTXT,  AV18Payload,  "sub", out  AV19Value) )
            {
               AV12User.gxTpr_Externalid = StringUtil.Trim( AV19Value);
            }
            AV21isUserOK = true;
            if ( new gamsearchjsonlabel(context).executeUdp(  AV8CacheRepository,  AV15TraceTXT,  AV18Payload,  "email_verified", out  AV19Value) )
            {
               AV21isUserOK = BooleanUtil.Val( AV19Value);
            }
            if ( AV21isUserOK )
            {
               if ( new gamsearchjsonlabel(context).executeUdp(  AV8CacheRepository,  AV15TraceTXT,  AV18Payload,  "email", out  AV19Value) )
               {
                  AV12User.gxTpr_Email = StringUtil.Lower( StringUtil.Trim( AV19Value));
                  AV11ValidRequiredDataPar.gxTpr_Hasemail = true;
                  // Without a user name the e-mail is the name.
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12User.gxTpr_Name)) )
                  {
                     AV12User.gxTpr_Name = AV12User.gxTpr_Email;
                  }
               }
               if ( new gamsearchjsonlabel(context).executeUdp(  AV8CacheRepository,  AV15TraceTXT,  AV18Payload,  "given_name", out  AV19Value) )
               {
                  AV12User.gxTpr_Firstname = AV19Value;
                  AV11ValidRequiredDataPar.gxTpr_Hasfirstname = true;
               }
               if ( new gamsearchjsonlabel(context).executeUdp(  AV8CacheRepository,  AV15TraceTXT,  AV18Payload,  "family_name", out  AV19Value) )
               {
                  AV12User.gxTpr_Lastname = AV19Value;
                  AV11ValidRequiredDataPar.gxTpr_Haslastname = true;
               }
               if ( new gamsearchjsonlabel(context).executeUdp(  AV8CacheRepository,  AV15TraceTXT,  AV18Payload,  "picture", out  AV19Value) )
               {
                  AV12User.gxTpr_Urlimage = StringUtil.Trim( AV19Value);
                  AV11ValidRequiredDataPar.gxTpr_Hasphoto = true;
               }
               if ( new gamsearchjsonlabel(context).executeUdp(  AV8CacheRepository,  AV15TraceTXT,  AV18Payload,  "profile", out  AV19Value) )
               {
                  AV12User.gxTpr_Urlprofile = StringUtil.Trim( AV19Value);
               }
               if ( new gamsearchjsonlabel(context).executeUdp(  AV8CacheRepository,  AV15TraceTXT,  AV18Payload,  "zoneinfo", out  AV19Value) )
               {
                  AV12User.gxTpr_Timezone = StringUtil.Trim( AV19Value);
                  AV11ValidRequiredDataPar.gxTpr_Hastimezone = true;
               }
            }
            else
            {
               AV22Error = new SdtErrorSDT(context);
               AV22Error.gxTpr_Code = 284;
               AV22Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription( context, AV22Error.gxTpr_Code), AV9AuthenticationType.gxTpr_Description, "", "", "", "", "", "", "", "");
               AV14Errors.Add(AV22Error, 0);
            }
         }
         else
         {
            AV22Error = new SdtErrorSDT(context);
            AV22Error.gxTpr_Code = 103;
            AV22Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context, AV22Error.gxTpr_Code);
            AV14Errors.Add(AV22Error, 0);
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&User:"+AV12User.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-&Errors:"+AV14Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationOauth20OpenIDConnect ====== END !!!");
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
         AV15TraceTXT = "";
         AV18Payload = "";
         AV19Value = "";
         AV20Expires = (DateTime)(DateTime.MinValue);
         AV17Parts = new GxSimpleCollection<string>();
         AV22Error = new SdtErrorSDT(context);
      }

      private string AV10IdToken ;
      private string AV15TraceTXT ;
      private string AV18Payload ;
      private string AV19Value ;
      private DateTime AV20Expires ;
      private bool AV16isTokenOK ;
      private bool AV21isUserOK ;
      private GxSimpleCollection<string> AV17Parts ;
      private GXBaseCollection<SdtErrorSDT> aP6_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV14Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtCacheRepository_Authentication AV9AuthenticationType ;
      private SdtValidRequiredDataParSDT AV11ValidRequiredDataPar ;
      private SdtUserSDT AV12User ;
      private SdtSessionSDT AV13Session ;
      private SdtErrorSDT AV22Error ;
   }

}
