using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.XML;
namespace GeneXus.Security.API {
   /// <summary>
   /// Reads the connection key from the connection.gam file in the GAM files directory, the file
   /// generateconnectiongamxml builds. A missing file, or one in the old connection-list format,
   /// gives an empty key.
   /// </summary>
   public class getfileconnectionkey : GXProcedure
   {
      public getfileconnectionkey( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_SysConnCfgKey )
      {
         this.AV8SysConnCfgKey = "" ;
         initialize();
         executePrivate();
         aP0_SysConnCfgKey=this.AV8SysConnCfgKey;
      }

      public string executeUdp( )
      {
         execute(out aP0_SysConnCfgKey);
         return AV8SysConnCfgKey ;
      }

      void executePrivate( )
      {
         GXt_char1 = AV9FileName;
         new getpathfilesgam(context ).execute( ref  AV10GAMGeneralSettingSDT, out  GXt_char1) ;
         AV9FileName = GXt_char1;
         AV9FileName += "connection.gam";
         AV11XMLReader.Open(AV9FileName);
         if ( AV11XMLReader.ErrCode == 0 )
         {
            AV11XMLReader.Read();
            AV12RawXml = AV11XMLReader.ReadRawXML();
            AV11XMLReader.Close();
            if ( AV13Connection_GAM.FromXml(AV12RawXml, null, "Connection_GAM", "") )
            {
               AV8SysConnCfgKey = StringUtil.Trim( AV13Connection_GAM.gxTpr_Key);
            }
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
         AV9FileName = "";
         GXt_char1 = "";
         AV12RawXml = "";
         AV10GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
         AV11XMLReader = new GXXMLReader(context.GetPhysicalPath());
         AV13Connection_GAM = new SdtConnection_GAM(context);
      }

      private string AV8SysConnCfgKey ;
      private string aP0_SysConnCfgKey ;
      private string AV9FileName ;
      private string GXt_char1 ;
      private string AV12RawXml ;
      private GXXMLReader AV11XMLReader ;
      private SdtGAMGeneralSettingSDT AV10GAMGeneralSettingSDT ;
      private SdtConnection_GAM AV13Connection_GAM ;
   }

}
