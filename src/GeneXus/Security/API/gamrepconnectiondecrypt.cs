/*
 * Recovers a connection's plain user name from its encrypted form. executePrivate looks up the
 * first repository row for the connection's Repository value. It gets a key from
 * gamreturnrepositorykey using that row's version and upgrade values, decrypts Username with the
 * key, and checks a six-character checksum at the end of the decrypted text. Username is replaced
 * only when the checksum matches; if no row is found, the text is too short or the checksum
 * differs, the connection keeps the value passed in.
 */
using System;

using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Mail;
using GeneXus.Security;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Security.API;
namespace GeneXus.Security.API {
   public class gamrepconnectiondecrypt : GXProcedure
   {
      public gamrepconnectiondecrypt( IGxContext context )
      {
         this.context = context;
         this.dsGAM = this.context.GetDataStore( "GAM");
         this.dsDefault = this.context.GetDataStore( "Gam");
         IsMain = false;
      }

      public gamrepconnectiondecrypt( )
      {
         this.context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         this.dsGAM = this.context.GetDataStore( "GAM");
         this.dsDefault = this.context.GetDataStore( "Gam");
         this.IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Takes the connection by ref and hands back the same object after executePrivate, which may
      /// have set its Username.
      /// </summary>
      public void execute( ref SdtConnection aP0_Connection )
      {
         this.AV9Connection = aP0_Connection;
         this.initialize();
         this.executePrivate();
         aP0_Connection=this.AV9Connection;
      }

      public SdtConnection executeUdp( )
      {
         this.execute(ref aP0_Connection);
         return AV9Connection ;
      }

      public void executeSubmit( ref SdtConnection aP0_Connection )
      {
         gamrepconnectiondecrypt objgamrepconnectiondecrypt;
         objgamrepconnectiondecrypt = new gamrepconnectiondecrypt();
         objgamrepconnectiondecrypt.AV9Connection = aP0_Connection;
         objgamrepconnectiondecrypt.context.SetSubmitInitialConfig(context);
         objgamrepconnectiondecrypt.initialize();
         Submit( executePrivateCatch,objgamrepconnectiondecrypt);
         aP0_Connection=this.AV9Connection;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamrepconnectiondecrypt)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         /* Using cursor P00FN2 */
         pr_default.execute(0, new Object[] {AV9Connection.gxTpr_Repository});
         // The loop ends on status 101, so when no repository matches, the connection is left
         // untouched. The break below means only the first row is processed.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A285RepGUID = P00FN2_A285RepGUID[0];
            A200RepVer = P00FN2_A200RepVer[0];
            A201RepUpg = P00FN2_A201RepUpg[0];
            A1RepId = P00FN2_A1RepId[0];
            new gamreturnrepositorykey(context ).execute( "", A200RepVer, "", A201RepUpg, out  AV14Repkey) ;
            AV12TxtToDecrypt = Decrypt64( AV9Connection.gxTpr_Username, AV14Repkey);
            AV12TxtToDecrypt = StringUtil.Trim( AV12TxtToDecrypt);
            // Text of six characters or fewer is left alone. Positions are 1-based: for
            // "alice123456" (length 11) the checksum is the six characters starting at position 6,
            // "123456", and the name is the first five, "alice".
            if ( StringUtil.Len( AV12TxtToDecrypt) > 6 )
            {
               AV8ChkSum = StringUtil.Substring( AV12TxtToDecrypt, StringUtil.Len( AV12TxtToDecrypt)-5, 6);
               AV13UserName = StringUtil.Substring( AV12TxtToDecrypt, 1, StringUtil.Len( AV12TxtToDecrypt)-6);
               // The checksum is recomputed over the trimmed name with length 6, and both sides
               // are trimmed before they are compared. The decoded name is accepted only when the
               // two are equal.
               AV10NewChkSum = GeneXus.Encryption.Crypto.CheckSum( StringUtil.Trim( AV13UserName), 6);
               if ( StringUtil.StrCmp(StringUtil.Trim( AV8ChkSum), StringUtil.Trim( AV10NewChkSum)) == 0 )
               {
                  AV9Connection.gxTpr_Username = AV13UserName;
               }
            }
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Closes connections only for a standalone instance, then ends through ExitApp.
      /// </summary>
      public override void cleanup( )
      {
         this.CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Creates the one-element buffers for the repository columns and the provider whose cursor 0
      /// fills them in the order listed.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P00FN2_A285RepGUID = new String[] {""} ;
         P00FN2_A200RepVer = new String[] {""} ;
         P00FN2_A201RepUpg = new String[] {""} ;
         P00FN2_A1RepId = new int[1] ;
         A285RepGUID = "";
         A200RepVer = "";
         A201RepUpg = "";
         AV14Repkey = "";
         AV12TxtToDecrypt = "";
         AV8ChkSum = "";
         AV13UserName = "";
         AV10NewChkSum = "";
         pr_default = new DataStoreProvider(context, new gamrepconnectiondecrypt__default(),
            new Object[][] {
                new Object[] {
               P00FN2_A285RepGUID, P00FN2_A200RepVer, P00FN2_A201RepUpg, P00FN2_A1RepId
               }
            }
         );
      }

      private int A1RepId ;
      private string scmdbuf ;
      private string A285RepGUID ;
      private string A200RepVer ;
      private string A201RepUpg ;
      private string AV14Repkey ;
      private string AV12TxtToDecrypt ;
      private string AV8ChkSum ;
      private string AV10NewChkSum ;
      private string AV13UserName ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtConnection aP0_Connection ;
      private IDataStoreProvider pr_default ;
      private string[] P00FN2_A285RepGUID ;
      private string[] P00FN2_A200RepVer ;
      private string[] P00FN2_A201RepUpg ;
      private int[] P00FN2_A1RepId ;
      private SdtConnection AV9Connection ;
   }

}
