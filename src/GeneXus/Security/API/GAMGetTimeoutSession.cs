/*
 * Maps a timeout type name to a number of minutes, giving 0 for any name it does not recognize.
 * Each entry point stores the type in AV8TimeoutType, calls initialize, and then runs
 * executePrivate, which picks the minutes and ends by calling cleanup. execute and executeUdp run
 * on the current instance and hand back AV9Minutes, while executeSubmit prepares a fresh instance
 * with its own context and passes it to Submit. The IsMain flag set by the constructor decides
 * whether cleanup closes the context's connections.
 */
using System;
using System.Data.OleDb;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Deploy.GenerationAPI.Serialization;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Search;
using GeneXus.Security;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Webpanels;
using GeneXus.WebServices;
using GeneXus.WebServices.Jwt;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using System.Web.Security;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using GeneXus.Services;
using GeneXus.Messaging;
using GeneXus.Data.NTier;

namespace GeneXus.Security.API
{
   public class gamgettimeoutsession : GXProcedure
   {
      public gamgettimeoutsession( )
      {
         // Builds its own context and loads the data stores, so IsMain is true and cleanup will
         // close those connections.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamgettimeoutsession( IGxContext context )
      {
         this.context = context;
         // Reuses the caller's context, so cleanup must leave its connections open for the caller.
         IsMain = false;
      }

      public void execute( string aP0_TimeoutType ,
                           out int aP1_Minutes )
      {
         this.AV8TimeoutType = aP0_TimeoutType;
         this.AV9Minutes = 0 ;
         initialize();
         executePrivate();
         // Read only after executePrivate has finished, including its cleanup.
         aP1_Minutes=this.AV9Minutes;
      }

      public int executeUdp( string aP0_TimeoutType )
      {
         // The out value goes to a field that is not used; the result is returned from AV9Minutes.
         execute(aP0_TimeoutType, out aP1_Minutes);
         return AV9Minutes ;
      }

      public void executeSubmit( string aP0_TimeoutType ,
                                 out int aP1_Minutes )
      {
         gamgettimeoutsession objgamgettimeoutsession;
         objgamgettimeoutsession = new gamgettimeoutsession();
         objgamgettimeoutsession.AV8TimeoutType = aP0_TimeoutType;
         objgamgettimeoutsession.AV9Minutes = 0 ;
         // The new instance takes its submit settings from this instance's context before it is
         // initialized.
         objgamgettimeoutsession.context.SetSubmitInitialConfig(context);
         objgamgettimeoutsession.initialize();
         Submit( executePrivateCatch,objgamgettimeoutsession);
         aP1_Minutes=this.AV9Minutes;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgettimeoutsession)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 17 U9 - Trunk", e);
            // Rethrown after logging so the failure still reaches Submit's caller.
            throw;
         }
      }

      void executePrivate( )
      {
         // Any type not matched below keeps this 0.
         AV9Minutes = 0 ;
         // The names are compared in turn and the first match wins; for example "tokenrefresh"
         // yields 43200 minutes, which is 30 days (43200 / 60 / 24).
         if ( StringUtil.StrCmp(AV8TimeoutType, "temporal") == 0 )
         {
            AV9Minutes = 3 ;
         }
         else
         {
            if ( StringUtil.StrCmp(AV8TimeoutType, "usrdatacomplete") == 0 )
            {
               AV9Minutes = 15 ;
            }
            else
            {
               if ( StringUtil.StrCmp(AV8TimeoutType, "usrchgpwd") == 0 )
               {
                  AV9Minutes = 15 ;
               }
               else
               {
                  if ( StringUtil.StrCmp(AV8TimeoutType, "gamremoteclient") == 0 )
                  {
                     AV9Minutes = 15 ;
                  }
                  else
                  {
                     if ( StringUtil.StrCmp(AV8TimeoutType, "tokenrefresh") == 0 )
                     {
                        AV9Minutes = 43200 ;
                     }
                     else
                     {
                        if ( StringUtil.StrCmp(AV8TimeoutType, "ststoken") == 0 )
                        {
                           AV9Minutes = 1 ;
                        }
                     }
                  }
               }
            }
         }
         // Called here so that both the direct path and the submitted path release resources after
         // computing the value.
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
         // Clears the error code before each run.
         context.Gx_err = 0;
      }

      private int AV9Minutes ;
      private string AV8TimeoutType ;
      private int aP1_Minutes ;
   }

}
