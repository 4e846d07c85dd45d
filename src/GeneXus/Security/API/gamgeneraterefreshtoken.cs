using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Builds a 40-character refresh token: the renewal count in its first three characters, zero
   /// padded (renewal 1 gives "001"), followed by random characters. The session reads the count
   /// back from those three characters when the token is used.
   /// </summary>
   public class gamgeneraterefreshtoken : GXProcedure
   {
      public gamgeneraterefreshtoken( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           short aP1_CntRefresh ,
                           out string aP2_RefreshToken )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9CntRefresh = aP1_CntRefresh;
         this.AV10RefreshToken = "" ;
         initialize();
         executePrivate();
         aP2_RefreshToken=this.AV10RefreshToken;
      }

      public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                short aP1_CntRefresh )
      {
         execute(aP0_CacheRepository, aP1_CntRefresh, out aP2_RefreshToken);
         return AV10RefreshToken ;
      }

      void executePrivate( )
      {
         AV11Now = DateTimeUtil.Now( context);
         GXt_char1 = "";
         new gamgeneratetoken(context ).execute(  AV8CacheRepository,  40, ref  AV11Now, out  GXt_char1) ;
         AV10RefreshToken = StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(AV9CntRefresh), 3, 0)), 3, "0") + StringUtil.Substring( GXt_char1, 1, 37);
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
         AV11Now = (DateTime)(DateTime.MinValue);
         GXt_char1 = "";
      }

      private short AV9CntRefresh ;
      private string AV10RefreshToken ;
      private string aP2_RefreshToken ;
      private string GXt_char1 ;
      private DateTime AV11Now ;
      private SdtCacheRepository AV8CacheRepository ;
   }

}
