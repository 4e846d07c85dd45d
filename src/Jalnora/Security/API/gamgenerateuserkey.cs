/*
 * Builds a user key string from two random numbers and a GUID. Each random number comes from the
 * cryptographic generator and is scaled by 100000000 and truncated. Both are written as trimmed
 * decimal digits on either side of a GUID that gamgenerateguid supplies, with its hyphens removed.
 * execute and executeUdp run synchronously, and executeSubmit queues a separate instance on the
 * thread pool.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
namespace Jalnora.Security.API {
   public class gamgenerateuserkey : GXProcedure
   {
      public gamgenerateuserkey( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamgenerateuserkey( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( out String aP0_Key )
      {
         this.AV8Key = "" ;
         initialize();
         executePrivate();
         aP0_Key=this.AV8Key;
      }

      public String executeUdp( )
      {
         this.AV8Key = "" ;
         initialize();
         executePrivate();
         aP0_Key=this.AV8Key;
         return AV8Key ;
      }

      public void executeSubmit( out String aP0_Key )
      {
         gamgenerateuserkey objgamgenerateuserkey;
         objgamgenerateuserkey = new gamgenerateuserkey();
         objgamgenerateuserkey.AV8Key = "" ;
         objgamgenerateuserkey.context.SetSubmitInitialConfig(context);
         objgamgenerateuserkey.initialize();
         // The work runs on a thread-pool thread with the caller's culture propagated, so this
         // call does not wait for the key.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgamgenerateuserkey);
         aP0_Key=this.AV8Key;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamgenerateuserkey)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // Two independent draws give the outer tokens. For example, 0.123456789 times 100000000
         // is 12345678.9, which the long cast truncates to 12345678.
         AV13NumRandom = SecureRandom( );
         AV14Token1 = (long)(AV13NumRandom*100000000);
         AV13NumRandom = SecureRandom( );
         AV15Token2 = (long)(AV13NumRandom*100000000);
         GXt_char1 = AV16GUID;
         // GXt_char1 carries the GUID through the out parameter of a call that shares this
         // context.
         new Jalnora.Security.API.gamgenerateguid(context ).execute( out  GXt_char1) ;
         AV16GUID = GXt_char1;
         AV10Key2 = StringUtil.StringReplace( AV16GUID, "-", "");
         // Each token is formatted with 12 digits and no decimals, then trimmed. For example,
         // tokens 12345678 and 42 around GUID text G give "12345678" + G + "42". Because token
         // lengths vary, the key length is not fixed.
         AV8Key = StringUtil.Trim( StringUtil.Str( (decimal)(AV14Token1), 12, 0)) + StringUtil.Trim( AV10Key2) + StringUtil.Trim( StringUtil.Str( (decimal)(AV15Token2), 12, 0));
         cleanup();
      }

      /// <summary>
      /// 64 random bits shifted right by 11 leave 53 bits. Divided by 2 to the 53rd, they give a
      /// value from 0 up toward 1 that a double holds exactly before the conversion to decimal.
      /// </summary>
      private static decimal SecureRandom( )
      {
         byte[] bytes = new byte[8];
         // A new generator is created and disposed on each call.
         using ( RandomNumberGenerator rng = RandomNumberGenerator.Create() )
         {
            rng.GetBytes(bytes);
         }
         return (decimal)((BitConverter.ToUInt64(bytes, 0) >> 11) / (double)(1UL << 53));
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
         AV16GUID = "";
         GXt_char1 = "";
         AV10Key2 = "";
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private long AV14Token1 ;
      private long AV15Token2 ;
      private decimal AV13NumRandom ;
      private String AV8Key ;
      private String AV16GUID ;
      private String GXt_char1 ;
      private String AV10Key2 ;
      private String aP0_Key ;
   }

}
