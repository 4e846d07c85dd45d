/*
 * Splits an external token into two strings: its first 1000 characters and, when the token is
 * longer, the rest from character 1001 on, capped at 9216 characters. No data store is used; the
 * procedure only works on the strings set by the entry methods.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Data.NTier;
using System;
using System.Threading;
namespace Jalnora.Security.API {
   public class gamexternaltokendecompose : GXProcedure
   {
      public gamexternaltokendecompose( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamexternaltokendecompose( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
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
      /// Returns the third-part string and passes the first part out through aP1_SesExtToken2.
      /// </summary>
      public string executeUdp( string aP0_ExternalToken ,
                                out string aP1_SesExtToken2 )
      {
         this.AV9ExternalToken = aP0_ExternalToken;
         this.AV8SesExtToken2 = "" ;
         this.AV14SesExtToken3 = "" ;
         initialize();
         executePrivate();
         aP1_SesExtToken2=this.AV8SesExtToken2;
         aP2_SesExtToken3=this.AV14SesExtToken3;
         return AV14SesExtToken3 ;
      }

      /// <summary>
      /// Runs the split on a thread pool thread using a new instance and returns without waiting
      /// for it.
      /// </summary>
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
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamexternaltokendecompose);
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
            GXUtil.SaveToEventLog( "GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         AV14SesExtToken3 = "" ;
         // A null, empty or all-blank token yields two empty strings; RTrim is what makes an
         // all-blank token count as empty.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9ExternalToken)) )
         {
            AV13MaxValueInToken2 = 1000 ;
            // Substring is 1-based: positions 1 through 1000. A 2500-character token gives
            // characters 1 to 1000 here and 1001 to 2500 in the second string. An 800-character
            // token lands here whole and leaves the second string empty.
            AV8SesExtToken2 = StringUtil.Substring( AV9ExternalToken, 1, AV13MaxValueInToken2);
            if ( StringUtil.Len( AV9ExternalToken) > AV13MaxValueInToken2 )
            {
               // Starts right after the first part and takes at most 9216 characters, so nothing
               // past character 10216 is returned.
               AV14SesExtToken3 = StringUtil.Substring( AV9ExternalToken, AV13MaxValueInToken2+1, 9216);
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
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      /// <summary>
      /// Split point between the two strings; 1000+1 still fits in a short.
      /// </summary>
      private short AV13MaxValueInToken2 ;
      private string AV9ExternalToken ;
      private string AV14SesExtToken3 ;
      private string AV8SesExtToken2 ;
      private string aP1_SesExtToken2 ;
      private string aP2_SesExtToken3 ;
   }

}
