using System;
using System.Net;
using System.Net.Mail;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API {
   /// <summary>
   /// Sends an e-mail to the user through the SMTP server of the repository's e-mail settings (its
   /// only caller sends the one-time password). %1 in the subject takes the subject's replacement
   /// text; %1 and %2 in the body take the body's (the one-time password). A user without an
   /// e-mail gives error 63, a failed send error 446.
   /// </summary>
   public class gamsendemail : GXProcedure
   {
      public gamsendemail( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_EmailType ,
                           string aP2_OLDUserEmail ,
                           SdtUserSDT aP3_User ,
                           string aP4_Subject ,
                           string aP5_Body ,
                           string aP6_TextToReplaceSubject ,
                           string aP7_TextToReplaceBody ,
                           out GXBaseCollection<SdtErrorSDT> aP8_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9EmailType = aP1_EmailType;
         this.AV10OLDUserEmail = aP2_OLDUserEmail;
         this.AV11User = aP3_User;
         this.AV12Subject = aP4_Subject;
         this.AV13Body = aP5_Body;
         this.AV14TextToReplaceSubject = aP6_TextToReplaceSubject;
         this.AV15TextToReplaceBody = aP7_TextToReplaceBody;
         this.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP8_Errors=this.AV16Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       string aP1_EmailType ,
                                                       string aP2_OLDUserEmail ,
                                                       SdtUserSDT aP3_User ,
                                                       string aP4_Subject ,
                                                       string aP5_Body ,
                                                       string aP6_TextToReplaceSubject ,
                                                       string aP7_TextToReplaceBody )
      {
         execute(aP0_CacheRepository, aP1_EmailType, aP2_OLDUserEmail, aP3_User, aP4_Subject, aP5_Body, aP6_TextToReplaceSubject, aP7_TextToReplaceBody, out aP8_Errors);
         return AV16Errors ;
      }

      void executePrivate( )
      {
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMSendEmail ====== START ---");
            context.StatusMessage( "GAMTrace-Parm2:"+AV9EmailType);
            context.StatusMessage( "GAMTrace-&Server:"+StringUtil.Trim( AV8CacheRepository.gxTpr_Email.gxTpr_Serverhost)+":"+StringUtil.Trim( StringUtil.Str( (decimal)(AV8CacheRepository.gxTpr_Email.gxTpr_Serverport), 6, 0)));
         }
         AV17To = StringUtil.Trim( AV11User.gxTpr_Email);
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV17To)) )
         {
            AV18Error = new SdtErrorSDT(context);
            AV18Error.gxTpr_Code = 63;
            AV18Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV18Error.gxTpr_Code);
            AV16Errors.Add(AV18Error, 0);
         }
         else
         {
            AV12Subject = StringUtil.Format( AV12Subject, StringUtil.Trim( AV14TextToReplaceSubject), "", "", "", "", "", "", "", "");
            AV13Body = StringUtil.Format( AV13Body, StringUtil.Trim( AV15TextToReplaceBody), StringUtil.Trim( AV15TextToReplaceBody), "", "", "", "", "", "", "");
            S111 ();
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Errors:"+AV16Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMSendEmail ====== END !!!");
         }
         cleanup();
      }

      /// <summary>
      /// Sends the message through System.Net.Mail with the repository's SMTP host, port, security,
      /// timeout (seconds), sender and, when the server needs it, user and password.
      /// </summary>
      protected void S111( )
      {
         /* 'SENDMAIL' Routine */
         AV19Email = AV8CacheRepository.gxTpr_Email;
         try
         {
            using ( MailMessage message = new MailMessage() )
            {
               message.From = new MailAddress( StringUtil.Trim( AV19Email.gxTpr_Serversenderaddress), StringUtil.Trim( AV19Email.gxTpr_Serversendername));
               message.To.Add( AV17To);
               message.Subject = AV12Subject;
               message.Body = AV13Body;
               message.IsBodyHtml = true;
               using ( SmtpClient smtp = new SmtpClient( StringUtil.Trim( AV19Email.gxTpr_Serverhost), AV19Email.gxTpr_Serverport) )
               {
                  smtp.EnableSsl = AV19Email.gxTpr_Serversecure;
                  if ( AV19Email.gxTpr_Servertimeout > 0 )
                  {
                     smtp.Timeout = AV19Email.gxTpr_Servertimeout*1000;
                  }
                  if ( AV19Email.gxTpr_Serverusesauthentication )
                  {
                     smtp.Credentials = new NetworkCredential( StringUtil.Trim( AV19Email.gxTpr_Serverauthenticationusername), AV19Email.gxTpr_Serverauthenticationuserpassword);
                  }
                  smtp.Send( message);
               }
            }
         }
         catch ( Exception e )
         {
            AV18Error = new SdtErrorSDT(context);
            AV18Error.gxTpr_Code = 446;
            AV18Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV18Error.gxTpr_Code), e.Message, "", "", "", "", "", "", "", "");
            AV16Errors.Add(AV18Error, 0);
         }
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
         AV17To = "";
         AV18Error = new SdtErrorSDT(context);
      }

      private string AV9EmailType ;
      private string AV10OLDUserEmail ;
      private string AV12Subject ;
      private string AV13Body ;
      private string AV14TextToReplaceSubject ;
      private string AV15TextToReplaceBody ;
      private string AV17To ;
      private GXBaseCollection<SdtErrorSDT> aP8_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV16Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtUserSDT AV11User ;
      private SdtErrorSDT AV18Error ;
      private SdtCacheRepository_Email AV19Email ;
   }

}
