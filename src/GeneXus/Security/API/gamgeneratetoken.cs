/*
 * Produces a random token whose form depends on the requested size and returns it through the out
 * parameter, or as the return value of executeUdp. Only sizes 16, 32, 40, 80, 115 and 200 produce
 * a token; any other size keeps the empty string set before executePrivate runs. When the
 * repository's tracing level is above zero, the inputs and the length of the final token are
 * written as status messages. executeSubmit copies the inputs into a new instance and runs the
 * generation through Submit.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   public class gamgeneratetoken : GXProcedure
   {
      public gamgeneratetoken( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgeneratetoken( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           short aP1_TokenSize ,
                           ref DateTime aP2_Now ,
                           out string aP3_Token )
      {
         // Inputs are copied into fields before initialize, which resets only the token, so the
         // copied size and repository reach executePrivate intact.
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
         // aP3_Token is a private field that only serves as the out target here; the value
         // returned is AV12Token, which execute also copied into it.
         execute(aP0_CacheRepository, aP1_TokenSize, ref aP2_Now, out aP3_Token);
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
         Submit( executePrivateCatch,objgamgeneratetoken);
         aP2_Now=this.AV14Now;
         aP3_Token=this.AV12Token;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgeneratetoken)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged and rethrown, so a failure in the submitted run still
            // surfaces to Submit's caller.
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         // Tracing is controlled by the repository passed in, not by a global setting, so callers
         // decide through that object whether these messages appear.
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMGenerateToken ====== START  ---");
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV11CacheRepository.gxTpr_Id), 9, 0));
            context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.Str( (decimal)(AV18TokenSize), 3, 0));
         }
         if ( AV18TokenSize == 16 )
         {
            // Size 16 is the only case that uses randomsecure instead of randomsecurealphanumeric.
            AV12Token = new SdtCryptographicHash(context).randomsecure(16);
         }
         else if ( AV18TokenSize == 32 )
         {
            AV12Token = new SdtCryptographicHash(context).randomsecurealphanumeric(32);
         }
         else if ( AV18TokenSize == 40 )
         {
            AV12Token = new SdtCryptographicHash(context).randomsecurealphanumeric(40);
         }
         else if ( AV18TokenSize == 80 )
         {
            AV12Token = new SdtCryptographicHash(context).randomsecurealphanumeric(80);
         }
         else if ( AV18TokenSize == 115 )
         {
            // Size 115 draws 100 random characters, prefixes the trimmed repository GUID and '!',
            // then keeps the first 115 characters. With a 36-character GUID: 36 + 1 + 100 = 137
            // characters, cut to the GUID, '!' and the first 78 random characters.
            AV12Token = new SdtCryptographicHash(context).randomsecurealphanumeric(100);
            AV12Token = StringUtil.Trim( AV11CacheRepository.gxTpr_Guid) + "!" + StringUtil.Trim( AV12Token);
            AV12Token = StringUtil.Substring( AV12Token, 1, 115);
         }
         else if ( AV18TokenSize == 200 )
         {
            AV12Token = new SdtCryptographicHash(context).randomsecurealphanumeric(200);
         }
         // This trim runs for every size. For an unmatched size the token stays empty, so the
         // traced length is 0.
         AV12Token = StringUtil.Trim( AV12Token);
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Token.Length:"+StringUtil.Str( (decimal)(StringUtil.Len( AV12Token)), 4, 0));
            context.StatusMessage( "GAMTrace-==++-GAMGenerateToken ====== END !!!");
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
         AV12Token = "";
      }

      private short AV18TokenSize ;
      private string AV12Token ;
      private DateTime AV14Now ;
      private DateTime aP2_Now ;
      private string aP3_Token ;
      private SdtCacheRepository AV11CacheRepository ;
   }

}
