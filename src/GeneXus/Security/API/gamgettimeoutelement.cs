/*
 * Maps a timeout type name to a number of minutes. The executePrivate method compares the name
 * against a fixed set of exact strings and sets the result, and a name outside that set yields 0.
 * Only "apipaging" depends on runtime state: it reads the current web session and may take the
 * timeout from the session's security policy, falling back to 15. The execute, executeUdp and
 * executeSubmit methods wrap this in the same way as the other procedures, and cleanup runs at the
 * end.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   public class gamgettimeoutelement : GXProcedure
   {
      public gamgettimeoutelement( )
      {
         // This standalone constructor creates its own context and loads the data stores; IsMain
         // makes cleanup close the connections.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// This nested constructor shares the caller's context, so cleanup leaves its connections
      /// open.
      /// </summary>
      public gamgettimeoutelement( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_TimeoutType ,
                           out int aP1_Minutes )
      {
         this.AV8TimeoutType = aP0_TimeoutType;
         this.AV9Minutes = 0 ;
         initialize();
         executePrivate();
         aP1_Minutes=this.AV9Minutes;
      }

      public int executeUdp( string aP0_TimeoutType )
      {
         execute(aP0_TimeoutType, out aP1_Minutes);
         return AV9Minutes ;
      }

      public void executeSubmit( string aP0_TimeoutType ,
                                 out int aP1_Minutes )
      {
         gamgettimeoutelement objgamgettimeoutelement;
         objgamgettimeoutelement = new gamgettimeoutelement();
         objgamgettimeoutelement.AV8TimeoutType = aP0_TimeoutType;
         objgamgettimeoutelement.AV9Minutes = 0 ;
         objgamgettimeoutelement.context.SetSubmitInitialConfig(context);
         objgamgettimeoutelement.initialize();
         // Submit runs executePrivate on the new instance through executePrivateCatch.
         Submit( executePrivateCatch,objgamgettimeoutelement);
         aP1_Minutes=this.AV9Minutes;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            gamgettimeoutelement objgamgettimeoutelement;
            objgamgettimeoutelement = (gamgettimeoutelement)(stateInfo);
            objgamgettimeoutelement.executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The result is reset to 0 first, so a type that matches none of the branches returns 0.
         AV9Minutes = 0;
         if ( StringUtil.StrCmp(AV8TimeoutType, "temporal") == 0 )
         {
            AV9Minutes = 3;
         }
         else if ( StringUtil.StrCmp(AV8TimeoutType, "usrdatacomplete") == 0 )
         {
            AV9Minutes = 15;
         }
         else if ( StringUtil.StrCmp(AV8TimeoutType, "usrchgpwd") == 0 )
         {
            AV9Minutes = 15;
         }
         else if ( StringUtil.StrCmp(AV8TimeoutType, "gamremoteclient") == 0 )
         {
            AV9Minutes = 15;
         }
         else if ( StringUtil.StrCmp(AV8TimeoutType, "apipaging") == 0 )
         {
            // The current web session is read through a temporary out argument and kept in
            // AV10Session.
            GXt_SdtSessionSDT1 = AV10Session;
            new gamreadwebsessionsession(context ).execute( out  GXt_SdtSessionSDT1) ;
            AV10Session = GXt_SdtSessionSDT1;
            // The policy timeout is used only when four conditions hold: the token is not blank,
            // the session is not anonymous, the session Type is 1, and the timeout is non-zero.
            // For example, an anonymous session, or a policy timeout of 0, gives 15.
            if ( ( StringUtil.Len( StringUtil.RTrim( AV10Session.gxTpr_Token)) > 0 ) && ( ! AV10Session.gxTpr_Isanonymous ) && ( AV10Session.gxTpr_Type == 1 ) && ( AV10Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout != 0 ) )
            {
               AV9Minutes = AV10Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout;
            }
            else
            {
               AV9Minutes = 15;
            }
         }
         else if ( StringUtil.StrCmp(AV8TimeoutType, "tokenrefresh") == 0 )
         {
            // For example, "tokenrefresh" returns 43200 and "ststoken" returns 1.
            AV9Minutes = 43200;
         }
         else if ( StringUtil.StrCmp(AV8TimeoutType, "ststoken") == 0 )
         {
            AV9Minutes = 1;
         }
         cleanup();
      }

      /// <summary>
      /// Cleanup closes cursors, closes connections only when the instance is standalone, and then
      /// calls ExitApp.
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

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Both session holders get new instances, so the session read in one run does not carry over
      /// to the next.
      /// </summary>
      public override void initialize( )
      {
         AV10Session = new SdtSessionSDT(context);
         GXt_SdtSessionSDT1 = new SdtSessionSDT(context);
      }

      private int AV9Minutes ;
      private string AV8TimeoutType ;
      private int aP1_Minutes ;
      private SdtSessionSDT AV10Session ;
      private SdtSessionSDT GXt_SdtSessionSDT1 ;
   }

}
