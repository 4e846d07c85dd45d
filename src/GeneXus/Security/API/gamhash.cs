/*
 * Hashes a string according to a GAM password-encryption mode. Mode "sh5" yields a SHA512 hash
 * with carriage-return and line-feed characters removed, and every other mode returns an empty
 * string. The entry points copy the arguments, run initialize and then executePrivate, which
 * finishes with cleanup.
 */
using System;

using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Security.API;
using GeneXus.Procedure;

namespace GeneXus.Security.API
{
   /// <summary>
   /// GAMHash
   /// </summary>
   public class gamhash : GXProcedure
   {
      /// <summary>
      /// Mode code, compared exactly with "sh5", so case and blanks matter.
      /// </summary>
      private string AV12GAMUserPwdEncription;
      private string AV8String;
      private string AV9StringHash ;
      private SdtCryptographicHash AV11HashAlg;
      private string aP2_StringHash;

      /// <summary>
      /// Standalone entry with its own context; IsMain true lets cleanup close its connections.
      /// </summary>
      public gamhash( )
      {
         this.context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamhash( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_GAMUserPwdEncription ,
                           string aP1_String ,
                           out string aP2_StringHash )
      {
         AV12GAMUserPwdEncription = aP0_GAMUserPwdEncription;
         AV8String = aP1_String;
         AV9StringHash = "" ;
         initialize();
         executePrivate();
         aP2_StringHash=AV9StringHash;
      }

      public string executeUdp( string aP0_GAMUserPwdEncription ,
                                string aP1_String )
      {
         // Returns the hash directly; the out value is parked in the aP2_StringHash field.
         execute(aP0_GAMUserPwdEncription, aP1_String, out aP2_StringHash);
         return AV9StringHash ;
      }

      public void executeSubmit( string aP0_GAMUserPwdEncription ,
                                 string aP1_String ,
                                 out string aP2_StringHash )
      {
         gamhash objgamhash;
         objgamhash = new gamhash();
         objgamhash.AV12GAMUserPwdEncription = aP0_GAMUserPwdEncription;
         objgamhash.AV8String = aP1_String;
         objgamhash.AV9StringHash = "" ;
         objgamhash.context.SetSubmitInitialConfig(context);
         objgamhash.initialize();
         Submit( executePrivateCatch,objgamhash);
         aP2_StringHash=AV9StringHash;
      }

      /// <summary>
      /// Logs any failure of the submitted run to the event log and rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamhash)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         if ( StringUtil.StrCmp(AV12GAMUserPwdEncription, "sh5") == 0 )
         {
            // The algorithm name is the result of context.GetMessage for the key "SHA512", and
            // create returns the hash object that replaces the one built in initialize.
            AV11HashAlg = AV11HashAlg.create(context.GetMessage( "SHA512", ""));
            AV9StringHash = AV11HashAlg.computehash(AV8String);
            // CR and LF are stripped so the hash is a single line even if computehash output
            // contains line breaks.
            AV9StringHash = StringUtil.StringReplace( AV9StringHash, StringUtil.Chr( 13), "");
            AV9StringHash = StringUtil.StringReplace( AV9StringHash, StringUtil.Chr( 10), "");
         }
         else if ( StringUtil.StrCmp(AV12GAMUserPwdEncription, "rs2") == 0 )
         {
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
         // This empty string is what any mode other than "sh5" returns.
         AV9StringHash = "" ;
         AV11HashAlg = new SdtCryptographicHash(context);
      }

   }

}
