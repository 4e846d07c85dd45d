using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Writes the connection XML as connection.gam into a directory. A blank directory means the
   /// GAM files directory that getpathfilesgam returns.
   /// </summary>
   public class gamsaveconnectiongamtodir : GXProcedure
   {
      public gamsaveconnectiongamtodir( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_DirectoryPath ,
                           string aP1_ConnectionXML ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV11DirectoryPath = aP0_DirectoryPath;
         this.AV8ConnectionXML = aP1_ConnectionXML;
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP2_Errors=this.AV10Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_DirectoryPath ,
                                                       string aP1_ConnectionXML )
      {
         execute(aP0_DirectoryPath, aP1_ConnectionXML, out aP2_Errors);
         return AV10Errors ;
      }

      void executePrivate( )
      {
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11DirectoryPath)) )
         {
            GXt_char1 = AV11DirectoryPath;
            new getpathfilesgam(context ).execute( ref  AV12GAMGeneralSettingSDT, out  GXt_char1) ;
            AV11DirectoryPath = GXt_char1;
         }
         new gamsaveconnectiongamtofile(context ).execute(  AV11DirectoryPath,  AV8ConnectionXML, out  AV10Errors) ;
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
         GXt_char1 = "";
         AV12GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
      }

      private string AV11DirectoryPath ;
      private string AV8ConnectionXML ;
      private string GXt_char1 ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
      private SdtGAMGeneralSettingSDT AV12GAMGeneralSettingSDT ;
   }

}
