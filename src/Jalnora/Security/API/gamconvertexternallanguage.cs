/*
 * Reduces an external language tag to a short lowercase code. The code is the part before the
 * first underscore, or else before the first slash, or the first three characters when neither
 * separator appears. Each execute method stores the input, runs executePrivate and returns its
 * result.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace Jalnora.Security.API {
   public class gamconvertexternallanguage : GXProcedure
   {
      public gamconvertexternallanguage( )
      {
         context = (IGxContext)(new GxContext( ));
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamconvertexternallanguage( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_LanguageExt ,
                           out string aP1_Language )
      {
         this.AV9LanguageExt = aP0_LanguageExt;
         this.AV8Language = "" ;
         initialize();
         executePrivate();
         aP1_Language=this.AV8Language;
      }

      public string executeUdp( string aP0_LanguageExt )
      {
         this.AV9LanguageExt = aP0_LanguageExt;
         this.AV8Language = "" ;
         initialize();
         executePrivate();
         aP1_Language=this.AV8Language;
         return AV8Language ;
      }

      public void executeSubmit( string aP0_LanguageExt ,
                                 out string aP1_Language )
      {
         gamconvertexternallanguage objgamconvertexternallanguage;
         objgamconvertexternallanguage = new gamconvertexternallanguage();
         objgamconvertexternallanguage.AV9LanguageExt = aP0_LanguageExt;
         objgamconvertexternallanguage.AV8Language = "" ;
         objgamconvertexternallanguage.context.SetSubmitInitialConfig(context);
         objgamconvertexternallanguage.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)), (Object)(objgamconvertexternallanguage));
         aP1_Language=this.AV8Language;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamconvertexternallanguage)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         // Trimming and lowering first make the result independent of case and surrounding spaces;
         // for example, " EN_US " becomes en_us.
         AV11UserLanguage = StringUtil.Lower( StringUtil.Trim( AV9LanguageExt));
         AV10NumChar = 0;
         // StringSearch gives a 1-based position, or 0 when the character is absent. The slash is
         // searched only when no underscore is found.
         AV10NumChar = (short)(StringUtil.StringSearch( AV11UserLanguage, "_", 1));
         if ( 0 == AV10NumChar )
         {
            AV10NumChar = (short)(StringUtil.StringSearch( AV11UserLanguage, "/", 1));
         }
         // Turns the separator position into the length of the prefix before it. A separator at
         // position 1 stays 1, so _x yields _.
         if ( AV10NumChar > 1 )
         {
            AV10NumChar = (short)(AV10NumChar-1);
         }
         // Examples: en_us gives en, pt/br gives pt, and spanish, with no separator, gives spa.
         if ( 0 == AV10NumChar )
         {
            AV8Language = StringUtil.Substring( AV11UserLanguage, 1, 3);
         }
         else
         {
            AV8Language = StringUtil.Substring( AV11UserLanguage, 1, AV10NumChar);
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
         AV11UserLanguage = "" ;
         context.Gx_err = 0;
      }

      private short AV10NumChar ;
      private string AV9LanguageExt ;
      private string AV8Language ;
      private string AV11UserLanguage ;
      private string aP1_Language ;
   }

}
