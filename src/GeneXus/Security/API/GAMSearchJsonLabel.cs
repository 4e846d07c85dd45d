/*
 * Pulls the value of one key out of a JSON text by string searching, without parsing it.
 * executePrivate looks for the first occurrence of the key written as a quoted name followed
 * directly by a colon. It then reads the value according to its first character. An object is
 * taken whole with a brace-balancing regex, and a quoted string is matched with a string regex and
 * stripped of its quotes. Anything else runs up to the next comma or closing brace. The trimmed
 * value is returned with a flag that is set unless the key was absent.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API
{
   public class gamsearchjsonlabel : GXProcedure
   {
      public gamsearchjsonlabel( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("Modern", false);
      }

      public gamsearchjsonlabel( IGxContext context )
      {
         this.context = context;
         IsMain = false ;
      }

      /// <summary>
      /// Value and flag are reset before each run, so a missing key returns an empty Value and
      /// false.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_TraceLabel ,
                           string aP2_jsonIn ,
                           string aP3_SearchLabel ,
                           out string aP4_Value ,
                           out bool aP5_isFounded )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV28TraceLabel = aP1_TraceLabel;
         this.AV12jsonIn = aP2_jsonIn;
         this.AV17SearchLabel = aP3_SearchLabel;
         this.AV20Value = "" ;
         this.AV11isFounded = false ;
         initialize();
         executePrivate();
         aP4_Value=this.AV20Value;
         aP5_isFounded=this.AV11isFounded;
      }

      /// <summary>
      /// Returns the found flag instead of passing it out; the value still comes back through
      /// aP4_Value.
      /// </summary>
      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              string aP1_TraceLabel ,
                              string aP2_jsonIn ,
                              string aP3_SearchLabel ,
                              out string aP4_Value )
      {
         execute(aP0_CacheRepository, aP1_TraceLabel, aP2_jsonIn, aP3_SearchLabel, out aP4_Value, out aP5_isFounded);
         return AV11isFounded ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_TraceLabel ,
                                 string aP2_jsonIn ,
                                 string aP3_SearchLabel ,
                                 out string aP4_Value ,
                                 out bool aP5_isFounded )
      {
         gamsearchjsonlabel objgamsearchjsonlabel;
         objgamsearchjsonlabel = new gamsearchjsonlabel();
         objgamsearchjsonlabel.AV9CacheRepository = aP0_CacheRepository;
         objgamsearchjsonlabel.AV28TraceLabel = aP1_TraceLabel;
         objgamsearchjsonlabel.AV12jsonIn = aP2_jsonIn;
         objgamsearchjsonlabel.AV17SearchLabel = aP3_SearchLabel;
         objgamsearchjsonlabel.AV20Value = "" ;
         objgamsearchjsonlabel.AV11isFounded = false ;
         objgamsearchjsonlabel.context.SetSubmitInitialConfig(context);
         objgamsearchjsonlabel.initialize();
         Submit( executePrivateCatch,objgamsearchjsonlabel);
         aP4_Value=this.AV20Value;
         aP5_isFounded=this.AV11isFounded;
      }

      void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamsearchjsonlabel)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+GAMSearchJsonLabel ====== START ---" );
            context.StatusMessage( "GAMTrace-Parm1:"+AV12jsonIn );
            context.StatusMessage( "GAMTrace-Parm2:"+AV17SearchLabel );
         }
         // A blank trace label falls back to the procedure name; the label only affects the trace
         // line.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV28TraceLabel)) )
         {
            AV29TraceTXT = "GAMSearchJsonLabel";
         }
         else
         {
            AV29TraceTXT = AV28TraceLabel;
         }
         AV13jsonLabelName = AV17SearchLabel;
         // Because the pattern includes the quotes and the colon, "id" : with a space before the
         // colon is not found. A nested key of the same name is matched if it comes first in the
         // text.
         AV13jsonLabelName = "\"" + AV13jsonLabelName + "\":";
         AV14jsonLabelNameLen = (short)(StringUtil.Len( AV13jsonLabelName));
         // Positions are 1-based; zero means the key was not found.
         AV30StartLevel = StringUtil.StringSearch( AV12jsonIn, AV13jsonLabelName, 1);
         if ( AV30StartLevel > 0 )
         {
            // StringSearch and Substring are 1-based, so this is the first character after the
            // colon. For example, with "id": found at position 2, the length is 5 and the value
            // starts at 7. Whitespace after the colon is skipped, so the value starts at its
            // first non-blank character.
            AV31EndLevel = AV30StartLevel + AV14jsonLabelNameLen;
            while ( AV31EndLevel <= AV12jsonIn.Length && char.IsWhiteSpace( AV12jsonIn[AV31EndLevel - 1]) )
            {
               AV31EndLevel = AV31EndLevel + 1;
            }
            if ( StringUtil.StrCmp(StringUtil.Substring( AV12jsonIn, AV31EndLevel, 1), "{") == 0 )
            {
               AV22subJsonIN = StringUtil.Substring( AV12jsonIn, AV31EndLevel, -1);
               // The pattern balances nested braces, so the first match is the whole object
               // value, including any nested objects.
               AV21jsonValueResponseColl = GxRegex.Matches(AV22subJsonIN,"{(?>[^{}\"\\\\]+|\\\\.|\"(?:[^\"\\\\]|\\\\.)*\"|{(?<d>)|}(?<-d>))*(?(d)(?!))}");
               if ( AV21jsonValueResponseColl.Count > 0 )
               {
                  // Item is 1-based here, so Item(1) is the first match. If nothing matches, the
                  // response stays empty, and that still counts as found.
                  AV15jsonValueResponse = ((GxRegexMatch)AV21jsonValueResponseColl.Item(1)).Value;
               }
            }
            else
            {
               // The value starts with neither a brace nor a quote. In {"n":12,"m":3}, "n": is
               // found at 2, the value starts at 6 and the comma is at 8, so 2 characters give 12.
               // In {"m":3} there is no comma, so the distance is not positive, and the brace at 7
               // gives one character, 3.
               if ( StringUtil.StrCmp(StringUtil.Substring( AV12jsonIn, AV31EndLevel, 1), "\"") != 0 )
               {
                  AV10EndJson = (short)(StringUtil.StringSearch( AV12jsonIn, ",", AV31EndLevel) - AV31EndLevel);
                  if ( ! ( AV10EndJson > 0 ) || ( StringUtil.StringSearch( AV12jsonIn, "}", AV31EndLevel) > 0 && StringUtil.StringSearch( AV12jsonIn, "}", AV31EndLevel) - AV31EndLevel < AV10EndJson ) )
                  {
                     AV10EndJson = (short)(StringUtil.StringSearch( AV12jsonIn, "}", AV31EndLevel) - AV31EndLevel);
                  }
                  // A closing brace that comes before the next comma ends the value. If neither
                  // a comma nor a brace follows, the length is negative.
                  AV15jsonValueResponse = StringUtil.Substring( AV12jsonIn, AV31EndLevel, AV10EndJson);
               }
               else
               {
                  AV22subJsonIN = StringUtil.Substring( AV12jsonIn, AV31EndLevel, -1);
                  // The string regex skips escaped characters, so an escaped quote inside the
                  // value does not end the match.
                  AV21jsonValueResponseColl = GxRegex.Matches(AV22subJsonIN,"\"(?:[^\"\\\\]|\\\\.)*\"");
                  if ( AV21jsonValueResponseColl.Count > 0 )
                  {
                     AV15jsonValueResponse = ((GxRegexMatch)AV21jsonValueResponseColl.Item(1)).Value;
                     // Dropping the first and last characters removes the quotes; escape sequences
                     // inside the string are left as they are.
                     AV15jsonValueResponse = StringUtil.Substring( AV15jsonValueResponse, 2, StringUtil.Len( AV15jsonValueResponse)-2);
                  }
               }
            }
            // Trimming also removes blanks between a scalar and the comma or brace that ended it.
            AV20Value = StringUtil.Trim( AV15jsonValueResponse);
         }
         else
         {
            // Not_Found is a marker for the flag test below. Value itself is not set here and
            // stays empty.
            AV15jsonValueResponse = "Not_Found";
         }
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+StringUtil.Trim( AV29TraceTXT)+" - Label:"+StringUtil.Trim( AV13jsonLabelName)+context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( AV31EndLevel, 6, 0))+"  Value:"+AV15jsonValueResponse );
         }
         // The flag is derived from the marker, so a found string value whose text is exactly
         // Not_Found also returns false.
         if ( StringUtil.StrCmp(AV15jsonValueResponse, "Not_Found") != 0 )
         {
            AV11isFounded = true;
         }
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==++-GAMSearchJsonLabel ====== END !!!" );
         }
         cleanup();
      }

      protected void CloseOpenCursors( )
      {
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

      /// <summary>
      /// Clears the working strings and the match collection so each run starts from empty values.
      /// </summary>
      public override void initialize( )
      {
         AV20Value = "" ;
         AV29TraceTXT = "" ;
         AV13jsonLabelName = "" ;
         AV22subJsonIN = "" ;
         AV21jsonValueResponseColl = new GxUnknownObjectCollection();
         AV15jsonValueResponse = "" ;
      }

      private short AV14jsonLabelNameLen ;
      private short AV10EndJson ;
      private int AV30StartLevel ;
      private int AV31EndLevel ;
      private string AV17SearchLabel ;
      private string AV13jsonLabelName ;
      private bool AV11isFounded ;
      private string AV12jsonIn ;
      private string AV20Value ;
      private string AV22subJsonIN ;
      private string AV15jsonValueResponse ;
      private string AV28TraceLabel ;
      private string AV29TraceTXT ;
      private string aP4_Value ;
      private bool aP5_isFounded ;
      private GxUnknownObjectCollection AV21jsonValueResponseColl ;
      private SdtCacheRepository AV9CacheRepository ;
   }

}
