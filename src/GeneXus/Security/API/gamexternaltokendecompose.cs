/*
 * Splits an external token into two session parts: the first 1000 characters go to the second
 * part, and the following characters, up to 8192 of them, go to the third part. For example, a
 * 2500-character token gives characters 1 to 1000 and 1001 to 2500. A null, empty or blank token
 * leaves both parts empty.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   public class gamexternaltokendecompose : GXProcedure
   {
      public gamexternaltokendecompose( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("Modern", false);
      }

      public gamexternaltokendecompose( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_ExternalToken ,
                           out string aP1_SesExtToken2 ,
                           out string aP2_SesExtToken3 )
      {
         this.AV9ExternalToken = aP0_ExternalToken;
         this.AV8SesExtToken2 = "" ;
         this.AV14SesExtToken3 = "" ;
         initialize();
         executePrivate();
         aP1_SesExtToken2=this.AV8SesExtToken2;
         aP2_SesExtToken3=this.AV14SesExtToken3;
      }

      /// <summary>
      /// Returns the third part and gives the second through the out parameter.
      /// </summary>
      public string executeUdp( string aP0_ExternalToken ,
                                out string aP1_SesExtToken2 )
      {
         execute(aP0_ExternalToken, out aP1_SesExtToken2, out aP2_SesExtToken3);
         return AV14SesExtToken3 ;
      }

      public void executeSubmit( string aP0_ExternalToken ,
                                 out string aP1_SesExtToken2 ,
                                 out string aP2_SesExtToken3 )
      {
         gamexternaltokendecompose objgamexternaltokendecompose;
         objgamexternaltokendecompose = new gamexternaltokendecompose();
         objgamexternaltokendecompose.AV9ExternalToken = aP0_ExternalToken;
         objgamexternaltokendecompose.AV8SesExtToken2 = "" ;
         objgamexternaltokendecompose.AV14SesExtToken3 = "" ;
         objgamexternaltokendecompose.context.SetSubmitInitialConfig(context);
         objgamexternaltokendecompose.initialize();
         Submit( executePrivateCatch,objgamexternaltokendecompose);
         aP1_SesExtToken2=this.AV8SesExtToken2;
         aP2_SesExtToken3=this.AV14SesExtToken3;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamexternaltokendecompose)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // Cleared first so a short or empty token always leaves the third part empty.
         AV14SesExtToken3 = "" ;
         // A whitespace-only token counts as empty.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9ExternalToken)) )
         {
            AV13MaxValueInToken2 = 1000;
            // Positions are 1-based: this keeps characters 1 to 1000, or the whole token if it is
            // shorter.
            AV8SesExtToken2 = StringUtil.Substring( AV9ExternalToken, 1, AV13MaxValueInToken2);
            if ( StringUtil.Len( AV9ExternalToken) > AV13MaxValueInToken2 )
            {
               // Starts at character 1001 and takes at most 8192 characters, so anything past
               // character 9192 is dropped.
               AV14SesExtToken3 = StringUtil.Substring( AV9ExternalToken, AV13MaxValueInToken2+1, 8192);
            }
         }
         else
         {
            AV8SesExtToken2 = "" ;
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
         AV8SesExtToken2 = "" ;
         AV14SesExtToken3 = "" ;
      }

      /// <summary>
      /// Length limit for the second part, set to 1000 on each run.
      /// </summary>
      private short AV13MaxValueInToken2 ;
      private string AV9ExternalToken ;
      private string AV14SesExtToken3 ;
      private string AV8SesExtToken2 ;
      private string aP1_SesExtToken2 ;
      private string aP2_SesExtToken3 ;
   }

}
