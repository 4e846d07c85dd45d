using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API {
   /// <summary>
   /// Turns the user info a remote GAM server returns into a user: its data, attributes and, in the
   /// authentication output, its external id, roles and custom info. User info without a GUID gives
   /// error 7; an e-mail the server has not verified gives error 206 and no user.
   /// </summary>
   public class gamconvertoauthuserinfotouser : GXProcedure
   {
      public gamconvertoauthuserinfotouser( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtOauth20UserInfoSDT aP1_Oauth20UserInfoSDT ,
                           ref SdtGAMExternalAuthenticationOutputSDT aP2_GAMExternalAuthenticationOutputSDT ,
                           out SdtUserSDT aP3_User ,
                           out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9Oauth20UserInfoSDT = aP1_Oauth20UserInfoSDT;
         this.AV10GAMExternalAuthenticationOutputSDT = aP2_GAMExternalAuthenticationOutputSDT;
         this.AV11User = new SdtUserSDT(context) ;
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP2_GAMExternalAuthenticationOutputSDT=this.AV10GAMExternalAuthenticationOutputSDT;
         aP3_User=this.AV11User;
         aP4_Errors=this.AV12Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       SdtOauth20UserInfoSDT aP1_Oauth20UserInfoSDT ,
                                                       ref SdtGAMExternalAuthenticationOutputSDT aP2_GAMExternalAuthenticationOutputSDT ,
                                                       out SdtUserSDT aP3_User )
      {
         execute(aP0_CacheRepository, aP1_Oauth20UserInfoSDT, ref aP2_GAMExternalAuthenticationOutputSDT, out aP3_User, out aP4_Errors);
         return AV12Errors ;
      }

      void executePrivate( )
      {
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMConvertOauthUserInfoToUser ====== START ---");
            context.StatusMessage( "GAMTrace-Parm2:"+AV9Oauth20UserInfoSDT.ToJSonString(false, true));
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9Oauth20UserInfoSDT.gxTpr_Guid)) )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9Oauth20UserInfoSDT.gxTpr_Custominfo)) )
            {
               AV10GAMExternalAuthenticationOutputSDT.gxTpr_Custominfo = AV9Oauth20UserInfoSDT.gxTpr_Custominfo;
               AV10GAMExternalAuthenticationOutputSDT.gxTpr_Isusersavecustominfo = true;
            }
            if ( AV9Oauth20UserInfoSDT.gxTpr_Verified_email )
            {
               AV11User.gxTpr_Guid = StringUtil.Trim( AV9Oauth20UserInfoSDT.gxTpr_Guid);
               // Without a user name the e-mail is the name.
               AV11User.gxTpr_Name = StringUtil.Trim( StringUtil.Lower( AV9Oauth20UserInfoSDT.gxTpr_Username));
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11User.gxTpr_Name)) )
               {
                  AV11User.gxTpr_Name = StringUtil.Trim( StringUtil.Lower( AV9Oauth20UserInfoSDT.gxTpr_Email));
               }
               AV11User.gxTpr_Externalid = StringUtil.Trim( AV9Oauth20UserInfoSDT.gxTpr_External_id);
               AV11User.gxTpr_Email = StringUtil.Trim( StringUtil.Lower( AV9Oauth20UserInfoSDT.gxTpr_Email));
               AV11User.gxTpr_Firstname = AV9Oauth20UserInfoSDT.gxTpr_First_name;
               AV11User.gxTpr_Lastname = AV9Oauth20UserInfoSDT.gxTpr_Last_name;
               AV11User.gxTpr_Birthday = AV9Oauth20UserInfoSDT.gxTpr_Birthday;
               AV11User.gxTpr_Gender = AV9Oauth20UserInfoSDT.gxTpr_Gender;
               AV11User.gxTpr_Language = StringUtil.Trim( AV9Oauth20UserInfoSDT.gxTpr_Language);
               AV11User.gxTpr_Timezone = StringUtil.Trim( AV9Oauth20UserInfoSDT.gxTpr_Timezone);
               AV11User.gxTpr_Urlimage = StringUtil.Trim( AV9Oauth20UserInfoSDT.gxTpr_Url_image);
               AV11User.gxTpr_Urlprofile = StringUtil.Trim( AV9Oauth20UserInfoSDT.gxTpr_Url_profile);
               AV11User.gxTpr_Phone = AV9Oauth20UserInfoSDT.gxTpr_Phone;
               AV11User.gxTpr_Address = AV9Oauth20UserInfoSDT.gxTpr_Address;
               AV11User.gxTpr_City = AV9Oauth20UserInfoSDT.gxTpr_City;
               AV11User.gxTpr_State = AV9Oauth20UserInfoSDT.gxTpr_State;
               AV11User.gxTpr_Postcode = AV9Oauth20UserInfoSDT.gxTpr_Post_code;
               AV11User.gxTpr_Attributes = AV9Oauth20UserInfoSDT.gxTpr_Attributes;
               AV10GAMExternalAuthenticationOutputSDT.gxTpr_User_id = AV11User.gxTpr_Externalid;
               AV10GAMExternalAuthenticationOutputSDT.gxTpr_External_roles = AV9Oauth20UserInfoSDT.gxTpr_Roles;
            }
            else
            {
               AV13Error = new SdtErrorSDT(context);
               AV13Error.gxTpr_Code = 206;
               AV13Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code), StringUtil.Trim( AV9Oauth20UserInfoSDT.gxTpr_Email), "", "", "", "", "", "", "", "");
               AV12Errors.Add(AV13Error, 0);
            }
         }
         else
         {
            AV13Error = new SdtErrorSDT(context);
            AV13Error.gxTpr_Code = 7;
            AV13Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
            AV12Errors.Add(AV13Error, 0);
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&User:"+AV11User.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-&Errors:"+AV12Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMConvertOauthUserInfoToUser ====== END !!!");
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
         AV13Error = new SdtErrorSDT(context);
      }

      private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtOauth20UserInfoSDT AV9Oauth20UserInfoSDT ;
      private SdtGAMExternalAuthenticationOutputSDT AV10GAMExternalAuthenticationOutputSDT ;
      private SdtUserSDT AV11User ;
      private SdtErrorSDT AV13Error ;
   }

}
