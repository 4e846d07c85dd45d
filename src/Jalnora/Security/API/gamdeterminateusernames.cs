/*
 * Splits a full name into first and last name on a user object, and marks which parts were found
 * on a required-data object. The trimmed name, with one space appended, is split on single
 * whitespace characters. A first pass counts every piece the split returns. A second pass assigns
 * each non-empty piece according to that total count and the piece's position. Both objects are
 * passed by ref and modified in place. The inputs and the resulting user are written to the status
 * trace.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
   public class gamdeterminateusernames : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: owns a new context and sets IsMain, so cleanup closes the
      /// connections.
      /// </summary>
      public gamdeterminateusernames( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("Modern" );
      }

      /// <summary>
      /// Shares the caller's context; cleanup will not close its connections.
      /// </summary>
      public gamdeterminateusernames( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

		public void release( )
		{
		}

      public void execute( string aP0_FullName ,
                           ref SdtUserSDT aP1_User ,
                           ref SdtValidRequiredDataParSDT aP2_ValidRequiredDataPar )
      {
         this.AV11FullName = aP0_FullName;
         this.AV10User = aP1_User;
         this.AV12ValidRequiredDataPar = aP2_ValidRequiredDataPar;
         initialize();
         executePrivate();
         aP1_User=this.AV10User;
         aP2_ValidRequiredDataPar=this.AV12ValidRequiredDataPar;
      }

      /// <summary>
      /// Starts from a new, empty SdtValidRequiredDataParSDT instead of a caller's object, and
      /// returns it with only the flags this run sets.
      /// </summary>
      public SdtValidRequiredDataParSDT executeUdp( string aP0_FullName ,
                                                    ref SdtUserSDT aP1_User )
      {
         this.AV11FullName = aP0_FullName;
         this.AV10User = aP1_User;
         this.AV12ValidRequiredDataPar = new SdtValidRequiredDataParSDT(context);
         initialize();
         executePrivate();
         aP1_User=this.AV10User;
         aP2_ValidRequiredDataPar=this.AV12ValidRequiredDataPar;
         return AV12ValidRequiredDataPar ;
      }

      /// <summary>
      /// Queues the split on a thread pool thread and returns at once; the ref outputs are the
      /// queued instance's objects, which may not be filled in yet when this returns.
      /// </summary>
      public void executeSubmit( string aP0_FullName ,
                                 ref SdtUserSDT aP1_User ,
                                 ref SdtValidRequiredDataParSDT aP2_ValidRequiredDataPar )
      {
         gamdeterminateusernames objgamdeterminateusernames;
         objgamdeterminateusernames = new gamdeterminateusernames();
         objgamdeterminateusernames.AV11FullName = aP0_FullName;
         objgamdeterminateusernames.AV10User = aP1_User;
         objgamdeterminateusernames.AV12ValidRequiredDataPar = aP2_ValidRequiredDataPar;
         objgamdeterminateusernames.context.SetSubmitInitialConfig(context);
         objgamdeterminateusernames.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgamdeterminateusernames);
         aP1_User=objgamdeterminateusernames.AV10User;
         aP2_ValidRequiredDataPar=objgamdeterminateusernames.AV12ValidRequiredDataPar;
      }

      /// <summary>
      /// Logs any exception from the queued run to the event log, then rethrows it.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            gamdeterminateusernames stateInfoAsExecutedClass = (gamdeterminateusernames) stateInfo ;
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
         // Trace output includes the full name and the JSON of both objects before any change, and
         // the user again at the end.
         context.StatusMessage( "GAMTrace-==+++GAMDeterminateUserNames ====== START ---" );
         context.StatusMessage( "GAMTrace-&FullName:" + AV11FullName );
         context.StatusMessage( "GAMTrace-&User:" + AV10User.ToJSonString(false) );
         context.StatusMessage( "GAMTrace-&ValidRequiredDataPar:" + AV12ValidRequiredDataPar.ToJSonString(false) );
         AV8CountFullName = 0 ;
         // Appending a space guarantees a trailing separator after the last word, which the
         // counting pass below also sees.
         AV14UserFullName = StringUtil.Trim( AV11FullName) + " " ;
         AV18GXV2 = 1;
         AV17GXV1 = GxRegex.Split(AV14UserFullName,"\\s");
         // Counts every piece, empty ones included; only the total AV8CountFullName is used
         // afterwards, and it picks the branch in the next loop.
         while ( AV18GXV2 <= AV17GXV1.Count )
         {
            AV13Value = AV17GXV1.GetString(AV18GXV2);
            AV8CountFullName = (short)(AV8CountFullName+1) ;
            AV18GXV2 = (int)(AV18GXV2+1) ;
         }
         AV9Count = 0 ;
         AV20GXV4 = 1;
         AV19GXV3 = GxRegex.Split(AV14UserFullName,"\\s");
         while ( AV20GXV4 <= AV19GXV3.Count )
         {
            AV13Value = AV19GXV3.GetString(AV20GXV4);
            AV9Count = (short)(AV9Count+1) ;
            // Empty pieces are skipped here, but they still advance the position AV9Count, so
            // position 1 is always the first piece the split returned.
            if ( StringUtil.Len( StringUtil.RTrim( AV13Value)) > 0 )
            {
               // A total of 1 gives the whole piece as first name; only the first-name flag can be
               // set.
               if ( AV8CountFullName == 1 )
               {
                  AV10User.gxTpr_Firstname = StringUtil.Trim( AV13Value) ;
                  // Flags are only ever set to true here, never cleared, so a flag that arrives
                  // already true stays true.
                  AV12ValidRequiredDataPar.gxTpr_Hasfirstname = true ;
               }
               else if ( AV8CountFullName == 2 )
               {
                  if ( AV9Count == 1 )
                  {
                     AV10User.gxTpr_Firstname = StringUtil.Trim( AV13Value) ;
                     AV12ValidRequiredDataPar.gxTpr_Hasfirstname = true ;
                  }
                  else
                  {
                     AV10User.gxTpr_Lastname = StringUtil.Trim( AV13Value) ;
                     AV12ValidRequiredDataPar.gxTpr_Haslastname = true ;
                  }
               }
               else if ( AV8CountFullName == 3 )
               {
                  if ( AV9Count == 1 )
                  {
                     AV10User.gxTpr_Firstname = StringUtil.Trim( AV13Value) ;
                     AV12ValidRequiredDataPar.gxTpr_Hasfirstname = true ;
                  }
                  else
                  {
                     AV10User.gxTpr_Lastname = AV10User.gxTpr_Lastname + StringUtil.Trim( AV13Value) + " " ;
                     AV12ValidRequiredDataPar.gxTpr_Haslastname = true ;
                  }
               }
               else
               {
                  if ( ( AV9Count == 1 ) || ( AV9Count == 2 ) )
                  {
                     AV10User.gxTpr_Firstname = AV10User.gxTpr_Firstname + StringUtil.Trim( AV13Value) + " " ;
                     AV12ValidRequiredDataPar.gxTpr_Hasfirstname = true ;
                  }
                  else
                  {
                     AV10User.gxTpr_Lastname = AV10User.gxTpr_Lastname + StringUtil.Trim( AV13Value) + " " ;
                     AV12ValidRequiredDataPar.gxTpr_Haslastname = true ;
                  }
               }
            }
            AV20GXV4 = (int)(AV20GXV4+1) ;
         }
         context.StatusMessage( "GAMTrace-&User:" + AV10User.ToJSonString(false) );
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
      /// Clears the working strings and the two split collections before each run; the user and
      /// flag objects are not reset.
      /// </summary>
      public override void initialize( )
      {
         AV14UserFullName = "" ;
         AV17GXV1 = new GxSimpleCollection<string>();
         AV13Value = "" ;
         AV19GXV3 = new GxSimpleCollection<string>();
         context.Gx_err = 0 ;
      }

      private short AV8CountFullName ;
      private short AV9Count ;
      private int AV18GXV2 ;
      private int AV20GXV4 ;
      private string AV11FullName ;
      private string AV14UserFullName ;
      private string AV13Value ;
      private SdtUserSDT aP1_User ;
      private SdtValidRequiredDataParSDT aP2_ValidRequiredDataPar ;
      private GxSimpleCollection<string> AV17GXV1 ;
      private GxSimpleCollection<string> AV19GXV3 ;
      private SdtUserSDT AV10User ;
      private SdtValidRequiredDataParSDT AV12ValidRequiredDataPar ;
   }

}
