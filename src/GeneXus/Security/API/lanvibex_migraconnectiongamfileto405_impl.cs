/*
 * Migrates connection settings from the old connection.gam file into stored system connection
 * configs and returns the new config key. executePrivate locates and parses the file into a
 * connection collection. S111 turns each connection into a config row with a JSON body and one
 * shared GUID key, and calls S121 for the first two connections to fill the SysPar default
 * repository value. If every row saves, the data stores are committed and a new connection.gam is
 * generated from the key and written out. S131 writes trace messages and rereads the tracing
 * setting on each call. The two helper classes supply the SQL cursors used through pr_default.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.XML;
namespace GeneXus.Security.API
{
   public class migraconnectiongamfileto405 : GXProcedure
   {
      public migraconnectiongamfileto405( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public migraconnectiongamfileto405( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// The returned key is the GUID generated while reading connections; it stays empty when the
      /// file cannot be opened.
      /// </summary>
      public void execute( out string aP0_SysConnCfgKey )
      {
         this.AV19SysConnCfgKey = "" ;
         initialize();
         executePrivate();
         aP0_SysConnCfgKey=this.AV19SysConnCfgKey;
      }

      public string executeUdp( )
      {
         execute(out aP0_SysConnCfgKey);
         return AV19SysConnCfgKey ;
      }

      public void executeSubmit( out string aP0_SysConnCfgKey )
      {
         migraconnectiongamfileto405 objmigraconnectiongamfileto405;
         objmigraconnectiongamfileto405 = new migraconnectiongamfileto405();
         objmigraconnectiongamfileto405.AV19SysConnCfgKey = "" ;
         objmigraconnectiongamfileto405.context.SetSubmitInitialConfig(context);
         objmigraconnectiongamfileto405.initialize();
         Submit( executePrivateCatch,objmigraconnectiongamfileto405);
         aP0_SysConnCfgKey=this.AV19SysConnCfgKey;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((migraconnectiongamfileto405)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         GXt_char1 = AV11FileName;
         new getpathfilesgam(context ).execute( ref  AV15GAMGeneralSettingSDT, out  GXt_char1) ;
         AV11FileName = GXt_char1;
         // getpathfilesgam supplies the directory and also fills the general settings by ref; the
         // file name is that directory plus "connection.gam".
         AV11FileName += "connection.gam";
         AV16Message = "&FileName OLD: " + AV11FileName;
         /* Execute user subroutine: 'MESSAGE' */
         S131 ();
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         if ( AV15GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
         {
            new gamgetstacktrace(context ).execute( ) ;
         }
         // An open error (ErrCode other than 0) skips the whole migration, so nothing is saved and
         // the key stays empty.
         AV18XMLReader.Open(AV11FileName);
         if ( AV18XMLReader.ErrCode == 0 )
         {
            // Read positions the reader so that ReadRawXML returns the markup that FromXml then
            // parses as a ConnectionCollection; the reader is closed before any rows are built.
            AV18XMLReader.Read();
            AV22RawXml = AV18XMLReader.ReadRawXML();
            AV23Connections.FromXml(AV22RawXml, null, "ConnectionCollection", "");
            AV18XMLReader.Close();
            /* Execute user subroutine: 'READCONNECTIONS' */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            // This is set only when at least one connection was read; a file with no connections
            // ends after the "Not found" trace without saving anything.
            if ( AV21ReadFileOK )
            {
               // All config rows are saved in one call, and the commit below runs only when that
               // call reports success. SysPar changes made in S121 were already committed there,
               // so they stay even when this save fails.
               new savesysconnectionconfigs(context ).execute(  AV31SysConnectionConfigSDTColl, out  AV32IsOk, out  AV33Errors) ;
               if ( AV32IsOk )
               {
                  context.CommitDataStores("migraconnectiongamfileto405",pr_default);
                  GXt_char1 = AV34FileXML;
                  // The new XML is built from the key shared by all rows just saved and written
                  // with an empty directory path. AV33Errors is overwritten by this call, so only
                  // its errors are shown below.
                  new generateconnectiongamxml(context ).execute( AV19SysConnCfgKey, out  GXt_char1) ;
                  AV34FileXML = GXt_char1;
                  AV36DirectoryPath = "";
                  new gamsaveconnectiongamtodir(context ).execute( AV36DirectoryPath,  AV34FileXML, out  AV33Errors) ;
                  if ( AV33Errors.Count > 0 )
                  {
                     // The collection is 1-based, so the index runs from 1 to Count inclusive.
                     AV38GXV1 = 1;
                     while ( AV38GXV1 <= AV33Errors.Count )
                     {
                        AV37Error = ((SdtErrorSDT)AV33Errors.Item(AV38GXV1));
                        context.StatusMessage( AV37Error.gxTpr_Message);
                        AV38GXV1 = (int)(AV38GXV1+1);
                     }
                  }
               }
               else
               {
                  AV16Message = "Not save new connection.gam";
                  /* Execute user subroutine: 'MESSAGE' */
                  S131 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     return;
                  }
               }
            }
         }
         cleanup();
      }

      /// <summary>
      /// One GUID is generated per run and put, trimmed, into every row. Example: with three
      /// connections, all three rows carry the same key and S121 runs for the first and second
      /// only.
      /// </summary>
      protected void S111( )
      {
         /* 'READCONNECTIONS' Routine */
         returnInSub = false;
         GXt_char1 = AV19SysConnCfgKey;
         new gamgenerateguid(context ).execute( out  GXt_char1) ;
         AV19SysConnCfgKey = GXt_char1;
         AV30CountConn = 0;
         AV39GXV2 = 1;
         while ( AV39GXV2 <= AV23Connections.Count )
         {
            AV24Connection = ((SdtConnection)AV23Connections.Item(AV39GXV2));
            AV30CountConn = (short)(AV30CountConn+1);
            // Only the first two connections, counted in file order, are checked against the
            // SysPar default repository value.
            if ( AV30CountConn <= 2 )
            {
               /* Execute user subroutine: 'CHECKANDUPDATESYSPAR' */
               S121 ();
               if (returnInSub) return;
            }
            // A new config object is created for each connection, so every entry added to the
            // collection is a separate object.
            AV25SysConnectionConfigSDT = new SdtSysConnectionConfigSDT(context);
            AV25SysConnectionConfigSDT.gxTpr_Sysconncfgkey = StringUtil.Trim( AV19SysConnCfgKey);
            AV25SysConnectionConfigSDT.gxTpr_Sysconncfgrep = AV24Connection.gxTpr_Repository;
            AV25SysConnectionConfigSDT.gxTpr_Sysconncfgname = AV24Connection.gxTpr_Name;
            AV25SysConnectionConfigSDT.gxTpr_Sysconncfguser = AV24Connection.gxTpr_Username;
            AV25SysConnectionConfigSDT.gxTpr_Sysconncfgpwd = AV24Connection.gxTpr_Userpassword;
            // This structure is created anew for each connection, so only that connection's
            // properties are serialized.
            AV29SysConnCfgJsonStructure = new SdtSysConnCfgJsonStructureSDT(context);
            AV29SysConnCfgJsonStructure.gxTpr_Type = AV24Connection.gxTpr_Type;
            AV29SysConnCfgJsonStructure.gxTpr_Language = AV24Connection.gxTpr_Language;
            AV40GXV3 = 1;
            while ( AV40GXV3 <= AV24Connection.gxTpr_Properties.Count )
            {
               AV26ConnectionProperty = ((SdtConnection_Property)AV24Connection.gxTpr_Properties.Item(AV40GXV3));
               AV27SysConnCfgJsonStructureProperty = new SdtSysConnCfgJsonStructureSDT_Property(context);
               AV27SysConnCfgJsonStructureProperty.gxTpr_Id = AV26ConnectionProperty.gxTpr_Id;
               AV27SysConnCfgJsonStructureProperty.gxTpr_Value = AV26ConnectionProperty.gxTpr_Value;
               AV29SysConnCfgJsonStructure.gxTpr_Properties.Add(AV27SysConnCfgJsonStructureProperty, 0);
               AV40GXV3 = (int)(AV40GXV3+1);
            }
            // Serialized after the property loop so the JSON holds the type, language and all of
            // this connection's properties.
            AV25SysConnectionConfigSDT.gxTpr_Sysconncfgjson = AV29SysConnCfgJsonStructure.ToJSonString(false, true);
            AV31SysConnectionConfigSDTColl.Add(AV25SysConnectionConfigSDT, 0);
            AV39GXV2 = (int)(AV39GXV2+1);
         }
         if ( AV30CountConn > 0 )
         {
            AV21ReadFileOK = true;
         }
         else
         {
            AV16Message = "Not found";
            /* Execute user subroutine: 'MESSAGE' */
            S131 ();
            if (returnInSub) return;
         }
      }

      /// <summary>
      /// Writes this connection's repository into the SysPar "DefaultRepositoryGUID" row only when
      /// the stored value is blank. It acts only for a non-blank repository that differs from the
      /// fixed GUID literal. Example: with no row present, the first connection R1 makes the update
      /// match nothing, so a row holding R1 is inserted. For a second connection R2, the select now
      /// finds R1 and nothing changes. The first qualifying repository therefore wins.
      /// </summary>
      protected void S121( )
      {
         /* 'CHECKANDUPDATESYSPAR' Routine */
         returnInSub = false;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24Connection.gxTpr_Repository)) && ( StringUtil.StrCmp(AV24Connection.gxTpr_Repository, StringUtil.Trim( "92b783a2-2a50-4261-8ba7-684fb780967d")) != 0 ) )
         {
            AV28SysParVal = "";
            /* Using cursor P00PL2 */
            pr_default.execute(0);
            // Status 101 means no row; the loop takes the first row's value and breaks.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A36SysParId = P00PL2_A36SysParId[0];
               A37SysParVal = P00PL2_A37SysParVal[0];
               AV28SysParVal = A37SysParVal;
               break;
            }
            pr_default.close(0);
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV28SysParVal)) )
            {
               // The update is tried first. A status other than 101 means an existing row with a
               // blank value was updated, so no insert follows.
               AV42GXLvl91 = 0;
               /* Using cursor P00PL3 */
               pr_default.execute(1, new Object[] {AV24Connection.gxTpr_Repository});
               if ( (pr_default.getStatus(1) != 101) )
               {
                  AV42GXLvl91 = 1;
               }
               pr_default.close(1);
               // Marks SysPar as changed for the smart cache, so cached reads of that table are
               // not reused after this write.
               pr_default.SmartCacheProvider.SetUpdated("SysPar") ;
               if ( AV42GXLvl91 == 0 )
               {
                  A36SysParId = "DefaultRepositoryGUID";
                  A37SysParVal = StringUtil.Trim( AV24Connection.gxTpr_Repository);
                  /* Using cursor P00PL4 */
                  pr_default.execute(2, new Object[] {A36SysParId, A37SysParVal});
                  pr_default.close(2);
                  pr_default.SmartCacheProvider.SetUpdated("SysPar") ;
                  // Status 1 from the insert is recorded in Gx_err with the GXM_noupdate message
                  // instead of being thrown; any other status clears both.
                  if ( (pr_default.getStatus(2) == 1) )
                  {
                     context.Gx_err = 1;
                     Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
                  }
                  else
                  {
                     context.Gx_err = 0;
                     Gx_emsg = "";
                  }
               }
            }
            // The commit runs for every qualifying connection, whether or not a row was changed.
            context.CommitDataStores("migraconnectiongamfileto405",pr_default);
         }
      }

      /// <summary>
      /// Rereads the tracing setting on every call, so each message follows the current setting.
      /// The trimmed message replaces %1 in the fixed trace text.
      /// </summary>
      protected void S131( )
      {
         /* 'MESSAGE' Routine */
         returnInSub = false;
         new getgeneralsettingenabletracing(context ).execute( ref  AV15GAMGeneralSettingSDT) ;
         if ( AV15GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
         {
            AV35Text = StringUtil.Format( "GAMTrace-Read old connection.gam file (%1).", StringUtil.Trim( AV16Message), "", "", "", "", "", "", "", "");
            context.StatusMessage( AV35Text);
         }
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

      /// <summary>
      /// Resets every working field before executePrivate. The providers get one result-buffer list
      /// per cursor, in cursor order: the two P00PL2 arrays for the select, and empty lists for the
      /// update and the insert.
      /// </summary>
      public override void initialize( )
      {
         AV19SysConnCfgKey = "";
         AV11FileName = "";
         AV15GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
         AV16Message = "";
         AV18XMLReader = new GeneXus.XML.GXXMLReader(context.GetPhysicalPath());
         AV22RawXml = "";
         AV23Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "");
         AV31SysConnectionConfigSDTColl = new GXBaseCollection<SdtSysConnectionConfigSDT>( context, "SysConnectionConfigSDT", "genexus.security");
         AV33Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV34FileXML = "";
         AV36DirectoryPath = "";
         AV37Error = new SdtErrorSDT(context);
         GXt_char1 = "";
         AV24Connection = new SdtConnection(context);
         AV25SysConnectionConfigSDT = new SdtSysConnectionConfigSDT(context);
         AV29SysConnCfgJsonStructure = new SdtSysConnCfgJsonStructureSDT(context);
         AV26ConnectionProperty = new SdtConnection_Property(context);
         AV27SysConnCfgJsonStructureProperty = new SdtSysConnCfgJsonStructureSDT_Property(context);
         AV28SysParVal = "";
         scmdbuf = "";
         // One-element arrays hold the current row; getResults writes into element 0.
         P00PL2_A36SysParId = new string[] {""} ;
         P00PL2_A37SysParVal = new string[] {""} ;
         A36SysParId = "";
         A37SysParVal = "";
         Gx_emsg = "";
         AV35Text = "";
         pr_gam = new DataStoreProvider(context, new migraconnectiongamfileto405__gam(),
            new Object[][] {
            }
         );
         pr_default = new DataStoreProvider(context, new migraconnectiongamfileto405__default(),
            new Object[][] {
                new Object[] {
               P00PL2_A36SysParId, P00PL2_A37SysParVal
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      private short AV30CountConn ;
      private short AV42GXLvl91 ;
      private int AV38GXV1 ;
      private int AV39GXV2 ;
      private int AV40GXV3 ;
      private int GX_INS6 ;
      private string AV19SysConnCfgKey ;
      private string AV16Message ;
      private string AV22RawXml ;
      private string GXt_char1 ;
      private string AV28SysParVal ;
      private string scmdbuf ;
      private string A36SysParId ;
      private string A37SysParVal ;
      private string Gx_emsg ;
      private string AV35Text ;
      private bool returnInSub ;
      private bool AV21ReadFileOK ;
      private bool AV32IsOk ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private string AV11FileName ;
      private string AV34FileXML ;
      private string AV36DirectoryPath ;
      private string aP0_SysConnCfgKey ;
      private IDataStoreProvider pr_gam ;
      private IDataStoreProvider pr_default ;
      private string[] P00PL2_A36SysParId ;
      private string[] P00PL2_A37SysParVal ;
      private GeneXus.XML.GXXMLReader AV18XMLReader ;
      private GXBaseCollection<SdtConnection> AV23Connections ;
      private GXBaseCollection<SdtErrorSDT> AV33Errors ;
      private GXBaseCollection<SdtSysConnectionConfigSDT> AV31SysConnectionConfigSDTColl ;
      private SdtConnection AV24Connection ;
      private SdtConnection_Property AV26ConnectionProperty ;
      private SdtErrorSDT AV37Error ;
      private SdtGAMGeneralSettingSDT AV15GAMGeneralSettingSDT ;
      private SdtSysConnCfgJsonStructureSDT AV29SysConnCfgJsonStructure ;
      private SdtSysConnCfgJsonStructureSDT_Property AV27SysConnCfgJsonStructureProperty ;
      private SdtSysConnectionConfigSDT AV25SysConnectionConfigSDT ;
   }

   /// <summary>
   /// Declares no cursors, so getResults has nothing to fill and the returned cursor array is
   /// empty.
   /// </summary>
   public class migraconnectiongamfileto405__gam : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor [] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
       };
      }

      /// <summary>
      /// def is static, so it is built once, on the first getCursors, and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def= new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         setParameters( cursor, stmt, parms);
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

   public class migraconnectiongamfileto405__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Cursor positions must match the indexes passed to pr_default.execute: 0 is the select, 1
      /// the update and 2 the insert.
      /// </summary>
      public ICursor [] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[2])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00PL2;
            prmP00PL2 = new Object[] {
            };
            Object[] prmP00PL3;
            prmP00PL3 = new Object[] {
            new ParDef("@AV24Connection__Repository",GXType.Char,40,0)
            };
            Object[] prmP00PL4;
            prmP00PL4 = new Object[] {
            new ParDef("@SysParId",GXType.NChar,30,0) ,
            new ParDef("@SysParVal",GXType.NChar,254,0)
            };
            // WITH (NOLOCK) is a SQL Server hint that reads without taking shared locks. The
            // update trims its parameter in SQL, and the insert receives a value already trimmed
            // in S121.
            def= new CursorDef[] {
                new CursorDef("P00PL2", "SELECT [SysParId], [SysParVal] FROM gam.[SysPar] WITH (NOLOCK) WHERE [SysParId] = 'DefaultRepositoryGUID' ORDER BY [SysParId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00PL2,1, GxCacheFrequency.OFF, false,true )
               ,new CursorDef("P00PL3", "UPDATE gam.[SysPar] SET [SysParVal]=RTRIM(LTRIM(@AV24Connection__Repository))  WHERE [SysParId] = 'DefaultRepositoryGUID'", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00PL3)
               ,new CursorDef("P00PL4", "INSERT INTO gam.[SysPar]([SysParId], [SysParVal]) VALUES(@SysParId, @SysParVal)", GxErrorMask.GX_NOMASK,prmP00PL4)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Widths 30 and 254 match the NChar sizes of SysParId and SysParVal in the insert
               // parameters.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30);
                  ((string[]) buf[1])[0] = rslt.getString(2, 254);
                  return;
         }
      }

      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         setParameters( cursor, stmt, parms);
      }

      /// <summary>
      /// Both helpers report the data store name "GAM", so their cursors run against that store.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
