/*
 * Generates a random token whose form depends on the requested size. Size 15 mixes two random
 * numbers with the month, day and time. Sizes 32 and 64 are one or two GUIDs without hyphens. Size
 * 100 is the repository GUID, an exclamation mark and a filtered SHA-512 hash of GUIDs and random
 * numbers. Any other size yields an empty string. The time passes by reference because the size-15
 * branch fills it in when it is unset.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace Jalnora.Security.API {
   public class gamgeneratetoken : GXProcedure
   {
      public gamgeneratetoken( )
      {
         context = (IGxContext)(new GxContext( ));
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamgeneratetoken( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           short aP1_TokenSize ,
                           ref DateTime aP2_Now ,
                           out string aP3_Token )
      {
         this.AV11CacheRepository = aP0_CacheRepository;
         this.AV18TokenSize = aP1_TokenSize;
         this.AV14Now = aP2_Now;
         this.AV12Token = "" ;
         initialize();
         executePrivate();
         aP2_Now=this.AV14Now;
         aP3_Token=this.AV12Token;
      }

      public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                short aP1_TokenSize ,
                                ref DateTime aP2_Now )
      {
         this.AV11CacheRepository = aP0_CacheRepository;
         this.AV18TokenSize = aP1_TokenSize;
         this.AV14Now = aP2_Now;
         this.AV12Token = "" ;
         initialize();
         executePrivate();
         aP2_Now=this.AV14Now;
         aP3_Token=this.AV12Token;
         return AV12Token ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 short aP1_TokenSize ,
                                 ref DateTime aP2_Now ,
                                 out string aP3_Token )
      {
         gamgeneratetoken objgamgeneratetoken;
         objgamgeneratetoken = new gamgeneratetoken();
         objgamgeneratetoken.AV11CacheRepository = aP0_CacheRepository;
         objgamgeneratetoken.AV18TokenSize = aP1_TokenSize;
         objgamgeneratetoken.AV14Now = aP2_Now;
         objgamgeneratetoken.AV12Token = "" ;
         objgamgeneratetoken.context.SetSubmitInitialConfig(context);
         objgamgeneratetoken.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)), (Object)(objgamgeneratetoken));
         aP2_Now=this.AV14Now;
         aP3_Token=this.AV12Token;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamgeneratetoken)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         // With tracing enabled on the repository, the whole repository is printed as JSON along
         // with the size; at the end only a mask stands in for the token.
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMGenerateToken ====== "+"START  ---") ;
            context.StatusMessage( "GAMTrace-Parm1:"+AV11CacheRepository.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.Str( (decimal)(AV18TokenSize), 3, 0)) ;
         }
         // For size 15 the caller's time is used unless it is DateTime.MinValue. In that case the
         // current time is taken and passed back through the ref parameter.
         if ( AV18TokenSize == 15 )
         {
            if ( DateTime.MinValue == AV14Now )
            {
               AV14Now = DateTimeUtil.Now( context);
            }
            AV8NumRandom = SecureRandom( );
            // SecureRandom stays below 1, so each scaled value truncates to a whole number from 0
            // to 99999999.
            AV9Token1 = (long)(AV8NumRandom*100000000);
            AV8NumRandom = SecureRandom( );
            AV10Token2 = (long)(AV8NumRandom*100000000);
            // The layout is Token1's digits, then month, day, hour, minute and second as two
            // zero-padded digits each, then Token2's digits. With Token1 12345678, Token2 42 and
            // March 5 at 09:07:02 this gives 12345678030509070242, so the length follows the digit
            // counts of the two numbers.
            AV12Token = StringUtil.Trim( StringUtil.Str( (decimal)(AV9Token1), 12, 0))+StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( AV14Now)), 10, 0)), 2, "0")+StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( AV14Now)), 10, 0)), 2, "0")+StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( AV14Now)), 10, 0)), 2, "0")+StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( AV14Now)), 10, 0)), 2, "0")+StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( AV14Now)), 10, 0)), 2, "0")+StringUtil.Trim( StringUtil.Str( (decimal)(AV10Token2), 12, 0));
         }
         else if ( AV18TokenSize == 32 )
         {
            // GXt_char1 receives the out value of gamgenerateguid before it is copied into the
            // field. The hyphens are then removed.
            GXt_char1 = AV17GUID;
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV17GUID = GXt_char1;
            AV12Token = StringUtil.StringReplace( AV17GUID, "-", "");
         }
         else if ( AV18TokenSize == 64 )
         {
            // Size 64 repeats the same steps with two separate GUIDs and joins them.
            GXt_char1 = AV17GUID;
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV17GUID = GXt_char1;
            AV12Token = StringUtil.StringReplace( AV17GUID, "-", "");
            GXt_char1 = AV17GUID;
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV17GUID = GXt_char1;
            AV12Token = AV12Token + StringUtil.StringReplace( AV17GUID, "-", "");
         }
         else if ( AV18TokenSize == 100 )
         {
            GXt_char1 = AV17GUID;
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV17GUID = GXt_char1;
            AV17GUID = StringUtil.StringReplace( AV17GUID, "-", "");
            AV8NumRandom = SecureRandom( );
            AV9Token1 = (long)(AV8NumRandom*100000000);
            AV8NumRandom = SecureRandom( );
            AV10Token2 = (long)(AV8NumRandom*100000000);
            GXt_char1 = AV19GUID2;
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV19GUID2 = GXt_char1;
            AV19GUID2 = StringUtil.StringReplace( AV19GUID2, "-", "");
            // The hash input is the first GUID, then Token2, then Token1, then the second GUID,
            // with no padding between them.
            AV21String = StringUtil.Trim( AV17GUID)+StringUtil.Trim( StringUtil.Str( (decimal)(AV10Token2), 12, 0))+StringUtil.Trim( StringUtil.Str( (decimal)(AV9Token1), 12, 0))+StringUtil.Trim( AV19GUID2);
            AV23CryptoHash.Algorithm = "SHA512";
            AV22StringHash = AV23CryptoHash.Compute( AV21String, "");
            // The hash text is stripped of line breaks and of the characters / \ = : & % +, so
            // none of them reach the token.
            AV22StringHash = StringUtil.StringReplace( AV22StringHash, StringUtil.Chr( (short)(13)), "");
            AV22StringHash = StringUtil.StringReplace( AV22StringHash, StringUtil.Chr( (short)(10)), "");
            AV22StringHash = StringUtil.StringReplace( AV22StringHash, "/", "");
            AV22StringHash = StringUtil.StringReplace( AV22StringHash, "\\", "");
            AV22StringHash = StringUtil.StringReplace( AV22StringHash, "=", "");
            AV22StringHash = StringUtil.StringReplace( AV22StringHash, ":", "");
            AV22StringHash = StringUtil.StringReplace( AV22StringHash, "&", "");
            AV22StringHash = StringUtil.StringReplace( AV22StringHash, "%", "");
            AV22StringHash = StringUtil.StringReplace( AV22StringHash, "+", "");
            // The repository GUID and an exclamation mark come before the hash, and the whole
            // string is then cut to its first 115 characters.
            AV12Token = StringUtil.Trim( AV11CacheRepository.gxTpr_Guid)+"!"+StringUtil.Trim( AV22StringHash);
            AV12Token = StringUtil.Substring( AV12Token, 1, 115);
         }
         // For sizes that match no branch, the token is still the empty value set by the execute
         // methods.
         AV12Token = StringUtil.Trim( AV12Token);
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Token.:"+"********") ;
            context.StatusMessage( "GAMTrace-==++-GAMGenerateToken ====== "+"END !!!") ;
         }
         cleanup();
      }

      /// <summary>
      /// Returns a uniform value in [0, 1). Eight bytes from the cryptographic generator form a
      /// 64-bit integer, and the shift keeps its top 53 bits. Dividing by 2^53 maps those bits
      /// exactly onto a double, whose mantissa holds 53 bits, before the cast to decimal. The
      /// largest result is 1 - 2^-53.
      /// </summary>
      private static decimal SecureRandom( )
      {
         byte[] bytes = new byte[8];
         using ( System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create() )
         {
            rng.GetBytes( bytes);
         }
         return (decimal)((BitConverter.ToUInt64( bytes, 0) >> 11) / (double)(1UL << 53));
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
         AV17GUID = "";
         AV19GUID2 = "";
         GXt_char1 = "";
         AV21String = "";
         // A new hashing object is created for each run; its algorithm is set to SHA512 only in
         // the size-100 branch.
         AV23CryptoHash = new GeneXus.Cryptography.GXHashing();
         AV22StringHash = "";
         context.Gx_err = 0;
      }

      private short AV18TokenSize ;
      private long AV9Token1 ;
      private long AV10Token2 ;
      private decimal AV8NumRandom ;
      private string AV12Token ;
      private string AV17GUID ;
      private string AV19GUID2 ;
      private string GXt_char1 ;
      private string AV21String ;
      private string AV22StringHash ;
      private DateTime AV14Now ;
      private DateTime aP2_Now ;
      private string aP3_Token ;
      private GeneXus.Cryptography.GXHashing AV23CryptoHash ;
      private SdtCacheRepository AV11CacheRepository ;
   }

}
