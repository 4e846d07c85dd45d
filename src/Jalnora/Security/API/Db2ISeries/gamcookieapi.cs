/*
 * Reads, writes or expires one named HTTP cookie, chosen by a mode string of "get", "set" or
 * "rem", and hands the cookie value back through a ref string. A failed write of the
 * GAMRememberUser cookie is reported as an error entry. Each entry point copies its arguments into
 * fields and calls initialize, which builds a fresh cookie, a response wrapper and today's date.
 * It then runs executePrivate, which always ends by calling cleanup. Any other mode string does
 * nothing but cleanup.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Db;
using GeneXus.Procedure;
using GeneXus.Http.Server;
using GeneXus.Utils;
namespace Jalnora.Security.API.Db2ISeries
{
   public class gamcookieapi : GXProcedure
   {
      /// <summary>
      /// Standalone use: the instance creates and owns its context, so cleanup will close that
      /// context's connections.
      /// </summary>
      public gamcookieapi( )
      {
         context = new GxContext( );
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Runs inside a caller's context; IsMain is false so that cleanup leaves the caller's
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

      public void execute( string aP0_GAMCookieMode ,
                           string aP1_GAMCookieName ,
                           ref string aP2_String ,
                           DateTime aP3_Date ,
                           ref IGxCollection aP4_Errors )
      {
         this.AV12GAMCookieMode = aP0_GAMCookieMode;
         this.AV13GAMCookieName = aP1_GAMCookieName;
         this.AV16String = aP2_String;
         this.AV8Date = aP3_Date;
         this.AV11Errors = aP4_Errors;
         initialize();
         executePrivate();
         // In "get" mode the caller receives the cookie value that was read; in the other modes it
         // receives the trimmed input. Errors are appended to the caller's own collection.
         aP2_String=this.AV16String;
         aP4_Errors=this.AV11Errors;
      }

      public IGxCollection executeUdp( string aP0_GAMCookieMode ,
                                       string aP1_GAMCookieName ,
                                       ref string aP2_String ,
                                       DateTime aP3_Date )
      {
         this.AV12GAMCookieMode = aP0_GAMCookieMode;
         this.AV13GAMCookieName = aP1_GAMCookieName;
         this.AV16String = aP2_String;
         this.AV8Date = aP3_Date;
         // Errors are added to a new collection, which is returned to the caller.
         this.AV11Errors = new GxObjectCollection();
         initialize();
         executePrivate();
         aP2_String=this.AV16String;
         aP4_Errors=this.AV11Errors;
         return AV11Errors ;
      }

      public void executeSubmit( string aP0_GAMCookieMode ,
                                 string aP1_GAMCookieName ,
                                 ref string aP2_String ,
                                 DateTime aP3_Date ,
                                 ref IGxCollection aP4_Errors )
      {
         // The work runs on a thread-pool worker, using a separate instance whose context is
         // configured from this one. This method returns without waiting for the worker, and the
         // values copied back below are taken from this instance.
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
      /// Worker entry point: any exception is written to the event log and then rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamcookieapi)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
            throw e ;
         }
      }

      void executePrivate( )
      {
         // HttpOnly stops browser scripts from reading the cookie.
         AV18Cookie.HttpOnly = true;
         AV16String = StringUtil.Trim( AV16String);
         AV18Cookie.Name = StringUtil.Trim( AV13GAMCookieName);
         // Mode matching is exact. "GET" or " get" matches no branch, so only cleanup runs.
         if ( StringUtil.StrCmp(AV12GAMCookieMode, "get") == 0 )
         {
            // The lookup uses the untrimmed name, while the cookie object holds the trimmed one.
            AV16String = context.GetCookie( AV13GAMCookieName);
         }
         else if ( StringUtil.StrCmp(AV12GAMCookieMode, "set") == 0 )
         {
            AV18Cookie.CurrentValue = AV16String;
            // A MinValue date means no date was given, so the cookie gets no explicit expiration.
            if ( ! ( DateTime.MinValue == AV8Date) )
            {
               AV18Cookie.ExpirationDate = AV8Date;
            }
            // SetCookie returns a status code, and zero is treated as success.
            AV15Ok = AV14HttpResponse.SetCookie(AV18Cookie);
            // Only a failed write of GAMRememberUser adds an error; for other names the error
            // collection stays unchanged.
            if ( StringUtil.StrCmp(AV13GAMCookieName, "GAMRememberUser") == 0 )
            {
               if ( AV15Ok != 0 )
               {
                  AV10Error = new SdtErrorSDT(context);
                  AV10Error.gxTpr_Code = 86;
                  AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV10Error.gxTpr_Code);
                  // The message template is filled with the cookie's description and the status
                  // code as text. For a status of 3, Str yields " 3" and LTrim turns it into "3".
                  AV10Error.gxTpr_Message = StringUtil.Format( AV10Error.gxTpr_Message, gxdomaingamcookies.getDescription(context,AV13GAMCookieName), StringUtil.LTrim( StringUtil.Str( (decimal)(AV15Ok), 2, 0)), "", "", "", "", "", "", "");
                  AV11Errors.Add(AV10Error, 0);
               }
            }
         }
         else if ( StringUtil.StrCmp(AV12GAMCookieMode, "rem") == 0 )
         {
            // To remove the cookie, an empty value is written with an expiration of today's date.
            AV18Cookie.CurrentValue = "";
            AV18Cookie.ExpirationDate = Gx_date;
            AV15Ok = AV14HttpResponse.SetCookie(AV18Cookie);
         }
         cleanup();
      }

      /// <summary>
      /// Connections are closed only when this instance owns its context (IsMain).
      /// </summary>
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
         // A fresh cookie and response are built on every run, so no value or expiration carries
         // over from an earlier call.
         AV18Cookie = new GeneXus.Http.Server.GxHttpCookie();
         AV14HttpResponse = new GeneXus.Http.Server.GxHttpResponse( context);
         AV10Error = new SdtErrorSDT(context);
         AV17Text = "";
         Gx_date = DateTime.MinValue;
         Gx_date = DateTimeUtil.Today( context);
         Gx_date = DateTimeUtil.Today( context);
         context.Gx_err = 0;
      }

      private short AV15Ok ;
      private string AV12GAMCookieMode ;
      private string AV13GAMCookieName ;
      private string AV16String ;
      private string AV17Text ;
      private DateTime AV8Date ;
      private DateTime Gx_date ;
      private GeneXus.Http.Server.GxHttpResponse AV14HttpResponse ;
      private string aP2_String ;
      private IGxCollection aP4_Errors ;
      private GeneXus.Http.Server.GxHttpCookie AV18Cookie ;
      [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
      private IGxCollection AV11Errors ;
      private SdtErrorSDT AV10Error ;
   }

}
