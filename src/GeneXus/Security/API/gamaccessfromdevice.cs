using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
namespace GeneXus.Security.API {
   /// <summary>
   /// Reports whether the request comes from a smart-device client and, if so, extracts an OAuth
   /// token from the Authorization header.
   /// </summary>
   public class gamaccessfromdevice : GXProcedure
   {
      public gamaccessfromdevice( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_OauthToken ,
                           out string aP1_AppClientID ,
                           out bool aP2_isOK )
      {
         this.AV11OauthToken = "" ;
         this.AV13AppClientID = "" ;
         this.AV10isOK = false ;
         initialize();
         executePrivate();
         aP0_OauthToken=this.AV11OauthToken;
         aP1_AppClientID=this.AV13AppClientID;
         aP2_isOK=this.AV10isOK;
      }

      public bool executeUdp( out string aP0_OauthToken ,
                              out string aP1_AppClientID )
      {
         execute(out aP0_OauthToken, out aP1_AppClientID, out aP2_isOK);
         return AV10isOK ;
      }

      void executePrivate( )
      {
         AV10isOK = false ;
         AV11OauthToken = "" ;
         AV13AppClientID = "" ;
         AV8HeaderAppSmartDevice = AV9HttpRequest.GetHeader("GeneXus-Agent");
         // The device test is a substring search on the GeneXus-Agent header. isOK becomes true on
         // a match even when no usable token follows. No caller reads the application client id,
         // so it is handed back empty.
         if ( (0<StringUtil.StringSearch( AV8HeaderAppSmartDevice, "SmartDevice", 1)) )
         {
            AV10isOK = true ;
            AV12HeaderOAuth = AV9HttpRequest.GetHeader("Authorization");
            // The token is taken only when the header starts with exactly "OAuth " (six
            // characters, trailing space included). For example, "OAuth abc" yields "abc".
            if ( ( StringUtil.StrCmp(StringUtil.Substring( AV12HeaderOAuth, 1, 6), context.GetMessage( "OAuth ", "")) == 0 ) )
            {
               // The substring starts at position 7 and takes at most 120 characters, so longer
               // tokens are truncated. Surrounding spaces are trimmed.
               AV11OauthToken = StringUtil.Trim( StringUtil.Substring( AV12HeaderOAuth, 7, 120));
            }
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
         AV8HeaderAppSmartDevice = "";
         AV9HttpRequest = new GxHttpRequest( context);
         AV12HeaderOAuth = "";
      }

      private string AV11OauthToken ;
      private string AV13AppClientID ;
      private string AV8HeaderAppSmartDevice ;
      private string AV12HeaderOAuth ;
      private bool AV10isOK ;
      private bool aP2_isOK ;
      private GxHttpRequest AV9HttpRequest ;
   }

}
