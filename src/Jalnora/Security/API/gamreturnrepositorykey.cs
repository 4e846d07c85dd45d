/*
 * Combines four key strings into one key of at most 32 characters. It interleaves fixed
 * 8-character slices of Key2 and Key4 with trimmed Key1 and Key3, then truncates the result. The
 * work runs through execute, executeUdp or executeSubmit, and each path ends in cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
   public class gamreturnrepositorykey : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: new context and IsMain = true, so cleanup closes connections.
      /// </summary>
      public gamreturnrepositorykey( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("Modern" );
      }

      /// <summary>
      /// Shares the caller's context; its connections stay open after cleanup.
      /// </summary>
      public gamreturnrepositorykey( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

		public void release( )
		{
		}

      public void execute( string aP0_Key1 ,
                           string aP1_Key2 ,
                           string aP2_Key3 ,
                           string aP3_Key4 ,
                           out string aP4_Key )
      {
         this.AV9Key1 = aP0_Key1;
         this.AV10Key2 = aP1_Key2;
         this.AV11Key3 = aP2_Key3;
         this.AV12Key4 = aP3_Key4;
         this.AV8Key = "" ;
         initialize();
         executePrivate();
         aP4_Key=this.AV8Key;
      }

      /// <summary>
      /// Same computation as execute, with the key returned as the value.
      /// </summary>
      public string executeUdp( string aP0_Key1 ,
                                string aP1_Key2 ,
                                string aP2_Key3 ,
                                string aP3_Key4 )
      {
         this.AV9Key1 = aP0_Key1;
         this.AV10Key2 = aP1_Key2;
         this.AV11Key3 = aP2_Key3;
         this.AV12Key4 = aP3_Key4;
         this.AV8Key = "" ;
         initialize();
         executePrivate();
         aP4_Key=this.AV8Key;
         return AV8Key ;
      }

      /// <summary>
      /// Runs the computation on a thread pool thread and returns at once, without waiting for the
      /// queued instance's key.
      /// </summary>
      public void executeSubmit( string aP0_Key1 ,
                                 string aP1_Key2 ,
                                 string aP2_Key3 ,
                                 string aP3_Key4 ,
                                 out string aP4_Key )
      {
         gamreturnrepositorykey objgamreturnrepositorykey;
         objgamreturnrepositorykey = new gamreturnrepositorykey();
         objgamreturnrepositorykey.AV9Key1 = aP0_Key1;
         objgamreturnrepositorykey.AV10Key2 = aP1_Key2;
         objgamreturnrepositorykey.AV11Key3 = aP2_Key3;
         objgamreturnrepositorykey.AV12Key4 = aP3_Key4;
         objgamreturnrepositorykey.AV8Key = "" ;
         objgamreturnrepositorykey.context.SetSubmitInitialConfig(context);
         objgamreturnrepositorykey.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgamreturnrepositorykey);
         aP4_Key=this.AV8Key;
      }

      /// <summary>
      /// Logs any failure of the queued run to the event log, then rethrows it.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            gamreturnrepositorykey stateInfoAsExecutedClass = (gamreturnrepositorykey) stateInfo ;
            stateInfoAsExecutedClass.executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus 15 U12 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // Order is Key2 chars 1 to 8, trimmed Key1, Key4 chars 9 to 16, trimmed Key3, Key2 chars
         // 17 to 24, then Key4 chars 25 to 32, using 1-based positions. With full-length slices
         // and 2-character Key1 and Key3, the total is 8+2+8+2+8+8 = 36 characters.
         AV8Key = StringUtil.Substring( AV10Key2, 1, 8) + StringUtil.Trim( AV9Key1) + StringUtil.Substring( AV12Key4, 9, 8) + StringUtil.Trim( AV11Key3) + StringUtil.Substring( AV10Key2, 17, 8) + StringUtil.Substring( AV12Key4, 25, 8) ;
         // Keeps only the first 32 characters. In the 36-character case the last 4 characters of
         // Key4's final slice are dropped, and a 16-character Key1 alone already fills the 32
         // characters before Key4's slice.
         AV8Key = StringUtil.Substring( AV8Key, 1, 32) ;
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

      /// <summary>
      /// Only resets the error code, since the four inputs and the output are already set by the
      /// callers.
      /// </summary>
      public override void initialize( )
      {
         context.Gx_err = 0 ;
      }

      private string AV9Key1 ;
      private string AV10Key2 ;
      private string AV11Key3 ;
      private string AV12Key4 ;
      private string AV8Key ;
      private string aP4_Key ;
   }

}
