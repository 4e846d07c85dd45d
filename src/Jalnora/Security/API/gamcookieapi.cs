/*
 * Reads, writes or clears one named HTTP cookie, chosen by a mode string, and only when
 * gamiswebapplication reports a web application. execute and executeUdp copy their arguments into
 * fields, call initialize to build a fresh cookie, a response object and today's date, then run
 * executePrivate and copy the string and errors back. executePrivate handles the modes "get",
 * "set" and "rem". A failed write of the "GAMRememberUser" cookie adds an error to the collection.
 * executeSubmit does the same work on a new instance queued to the thread pool.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GeneXus.Http;
using GeneXus.Http.Server;
namespace Jalnora.Security.API
{
   public class gamcookieapi : GXProcedure
   {
      /// <summary>
      /// Builds its own context and loads the data stores; IsMain is true, so cleanup closes this
      /// context's connections.
      /// </summary>
      public gamcookieapi( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Runs inside the caller's context; IsMain is false, so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public gamcookieapi( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// aP2_String carries the value to write on input and receives the read value for "get".
      /// aP4_Errors is the caller's collection, which is added to and not replaced.
      /// </summary>
      public void execute( string aP0_GAMCookieMode ,
                           string aP1_GAMCookieName ,
                           ref String aP2_String ,
                           DateTime aP3_Date ,
                           ref GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         this.AV12GAMCookieMode = aP0_GAMCookieMode;
         this.AV13GAMCookieName = aP1_GAMCookieName;
         this.AV16String = aP2_String;
         this.AV8Date = aP3_Date;
         this.AV11Errors = aP4_Errors;
         initialize();
         executePrivate();
         aP2_String=this.AV16String;
         aP4_Errors=this.AV11Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_GAMCookieMode ,
                                                       string aP1_GAMCookieName ,
                                                       ref String aP2_String ,
                                                       DateTime aP3_Date )
      {
         this.AV12GAMCookieMode = aP0_GAMCookieMode;
         this.AV13GAMCookieName = aP1_GAMCookieName;
         this.AV16String = aP2_String;
         this.AV8Date = aP3_Date;
         // Here the error collection starts empty on each call, so a failed remember-me save can
         // be added to it below.
         this.AV11Errors = new GXBaseCollection<SdtErrorSDT>();
         initialize();
         executePrivate();
         aP2_String=this.AV16String;
         aP4_Errors=this.AV11Errors;
         return AV11Errors ;
      }

      /// <summary>
      /// Returns at once while a separate instance runs on a pool thread, so the ref outputs below
      /// come from this instance's fields and not from the queued work.
      /// </summary>
      public void executeSubmit( string aP0_GAMCookieMode ,
                                 string aP1_GAMCookieName ,
                                 ref String aP2_String ,
                                 DateTime aP3_Date ,
                                 ref GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         gamcookieapi objgamcookieapi;
         objgamcookieapi = new gamcookieapi();
         objgamcookieapi.AV12GAMCookieMode = aP0_GAMCookieMode;
         objgamcookieapi.AV13GAMCookieName = aP1_GAMCookieName;
         objgamcookieapi.AV16String = aP2_String;
         objgamcookieapi.AV8Date = aP3_Date;
         objgamcookieapi.AV11Errors = aP4_Errors;
         objgamcookieapi.context.SetSubmitInitialConfig(context);
         objgamcookieapi.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamcookieapi);
         aP2_String=this.AV16String;
         aP4_Errors=this.AV11Errors;
      }

      /// <summary>
      /// Pool-thread entry point: logs any exception to the event log, then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamcookieapi)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         // gamiswebapplication reports through an out parameter, so the flag passes through the
         // GXt_boolean1 temporary.
         GXt_boolean1 = AV19isWebApplication;
         new gamiswebapplication(context ).execute( out  GXt_boolean1) ;
         AV19isWebApplication = GXt_boolean1;
         if ( AV19isWebApplication )
         {
            // HttpOnly keeps the cookie out of reach of page scripts for every mode that writes
            // it.
            AV18Cookie.HttpOnly = true;
            AV16String = StringUtil.Trim( AV16String);
            AV18Cookie.Name = StringUtil.Trim( AV13GAMCookieName);
            // Any mode other than these three does nothing beyond the trimming above.
            if ( StringUtil.StrCmp(AV12GAMCookieMode, "get") == 0 )
            {
               // The read uses the name as passed, while the cookie object built above holds the
               // trimmed name.
               AV16String = context.GetCookie( AV13GAMCookieName);
            }
            else if ( StringUtil.StrCmp(AV12GAMCookieMode, "set") == 0 )
            {
               AV18Cookie.CurrentValue = AV16String;
               // DateTime.MinValue means no date was given, so the expiration keeps the cookie's
               // default.
               if ( ! ( DateTime.MinValue == AV8Date ) )
               {
                  AV18Cookie.ExpirationDate = AV8Date;
               }
               // SetCookie returns a short status. It is checked only for the remember-user
               // cookie; for other names a nonzero status is ignored.
               AV15Ok = AV14HttpResponse.SetCookie(AV18Cookie);
               if ( StringUtil.StrCmp(AV13GAMCookieName, "GAMRememberUser") == 0 )
               {
                  if ( AV15Ok != 0 )
                  {
                     AV10Error = new SdtErrorSDT(context);
                     AV10Error.gxTpr_Code = 86;
                     AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
                     // Fills the message template with the cookie's domain description and the
                     // status as text; Str pads it to width 2, so status 5 becomes " 5", then
                     // LTrim gives "5".
                     AV10Error.gxTpr_Message = StringUtil.Format( AV10Error.gxTpr_Message, gxdomaingamcookies.getDescription(context,AV13GAMCookieName), StringUtil.LTrim( StringUtil.Str( (decimal)(AV15Ok), 2, 0)), "", "", "", "", "", "", "");
                     AV11Errors.Add(AV10Error, 0);
                  }
               }
            }
            else if ( StringUtil.StrCmp(AV12GAMCookieMode, "rem") == 0 )
            {
               AV18Cookie.CurrentValue = "";
               // Clearing writes an empty value that expires on today's date, taken from Gx_date
               // in initialize.
               AV18Cookie.ExpirationDate = Gx_date;
               AV15Ok = AV14HttpResponse.SetCookie(AV18Cookie);
            }
         }
         // Runs on every path, including when the application is not a web one.
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // Each call builds a new cookie and response, so settings from an earlier call on the
         // same instance don't carry over.
         AV18Cookie = new GxHttpCookie();
         AV14HttpResponse = new GxHttpResponse( context) ;
         AV10Error = new SdtErrorSDT(context);
         AV17Text = "";
         Gx_date = DateTime.MinValue;
         /* GeneXus formulas. */
         Gx_date = DateTimeUtil.Today( context);
         // Gx_date is used only by "rem" as the expiration for a cleared cookie.
         Gx_date = DateTimeUtil.Today( context);
         context.Gx_err = 0;
      }

      /// <summary>
      /// Status from the last SetCookie; only the remember-user branch reads it.
      /// </summary>
      private short AV15Ok ;
      private String AV12GAMCookieMode ;
      private String AV13GAMCookieName ;
      private String AV16String ;
      private String AV17Text ;
      private DateTime AV8Date ;
      private DateTime Gx_date ;
      private bool AV19isWebApplication ;
      private bool GXt_boolean1 ;
      private GxHttpResponse AV14HttpResponse ;
      private String aP2_String ;
      private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
      private GxHttpCookie AV18Cookie ;
      private GXBaseCollection<SdtErrorSDT> AV11Errors ;
      private SdtErrorSDT AV10Error ;
   }

}
