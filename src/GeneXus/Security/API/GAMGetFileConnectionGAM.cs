/*
 * Reads the SysConnectionConfig rows whose key equals the key returned by getconnectionkey and
 * returns them as a collection of SdtConnection objects. executePrivate first loads the tracing
 * setting and that key. S111 then runs the P00CB2 cursor from the __default helper, trims each
 * column, unpacks the JSON column into type, language and properties, passes the connection
 * through gamrepconnectiondecrypt and appends it. S121 then writes a trace status message when
 * tracing is enabled. The P00CB2_ arrays are one-slot buffers that the data store provider refills
 * on each fetch, so each row is copied out of them before readNext.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
    /// <summary>
    /// Keeps all per-run state in instance fields, and execute or executeSubmit resets the output
    /// collection and calls initialize before each run.
    /// </summary>
    public class gamgetfileconnectiongam : GXProcedure
    {
        /// <summary>
        /// Called after the output collection is set and before executePrivate; it gives every
        /// working field an empty value so a reused instance does not start with the previous run's
        /// row or connection.
        /// </summary>
        public override void initialize()
        {
            AV8Connections = new GXBaseCollection<SdtConnection>(context, "Connection", "");
            AV19GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
            AV30SysConnCfgKey = "";
            GXt_char1 = "";
            AV20Message = "";
            scmdbuf = "";
            P00CB2_A1144SysConnCfgKey = new string[] { "" };
            P00CB2_A1145SysConnCfgRep = new string[] { "" };
            P00CB2_A1146SysConnCfgName = new string[] { "" };
            P00CB2_A1148SysConnCfgUser = new string[] { "" };
            P00CB2_n1148SysConnCfgUser = new bool[] { false };
            P00CB2_A1147SysConnCfgPwd = new string[] { "" };
            P00CB2_A1142SysConnCfgJson = new string[] { "" };
            P00CB2_n1142SysConnCfgJson = new bool[] { false };
            A1144SysConnCfgKey = "";
            A1145SysConnCfgRep = "";
            A1146SysConnCfgName = "";
            A1148SysConnCfgUser = "";
            A1147SysConnCfgPwd = "";
            A1142SysConnCfgJson = "";
            AV14Connection = new SdtConnection(context);
            AV28SysConnCfgJsonStructure = new SdtSysConnCfgJsonStructureSDT(context);
            AV29SysConnCfgJsonStructureProperty = new SdtSysConnCfgJsonStructureSDT_Property(context);
            AV27ConnectionProperty = new SdtConnection_Property(context);
            AV31Text = "";
            // The buffer arrays are listed in the same order getResults writes them (key, rep,
            // name, user, user null flag, password, json, json null flag); reordering either side
            // would put column values into the wrong fields.
            pr_default = new DataStoreProvider(context, new gamgetfileconnectiongam__default(),
               new Object[][] {
                   new Object[] {
                  P00CB2_A1144SysConnCfgKey, P00CB2_A1145SysConnCfgRep, P00CB2_A1146SysConnCfgName, P00CB2_A1148SysConnCfgUser, P00CB2_n1148SysConnCfgUser, P00CB2_A1147SysConnCfgPwd, P00CB2_A1142SysConnCfgJson, P00CB2_n1142SysConnCfgJson
                  }
               }
            );
            /* GeneXus formulas. */
        }

        /// <summary>
        /// Standalone use: builds its own context and loads the data stores, and IsMain true makes
        /// cleanup close that context's connections.
        /// </summary>
        public gamgetfileconnectiongam()
        {
            context = new GxContext();
            DataStoreUtil.LoadDataStores(context);
            dsGAM = context.GetDataStore("GAM");
            dsDefault = context.GetDataStore("Gam");
            IsMain = true;
            context.SetDefaultTheme("Modern");
        }

        /// <summary>
        /// Nested use: shares the caller's context, and IsMain false leaves the caller's
        /// connections open at cleanup.
        /// </summary>
        public gamgetfileconnectiongam(IGxContext context)
        {
            this.context = context;
            IsMain = false;
            dsGAM = context.GetDataStore("GAM");
            dsDefault = context.GetDataStore("Gam");
        }

        /// <summary>
        /// Synchronous entry point; the collection handed back is the one S111 filled, and it is
        /// empty when no row matches the key.
        /// </summary>
        public void execute(out GXBaseCollection<SdtConnection> aP0_Connections)
        {
            this.AV8Connections = new GXBaseCollection<SdtConnection>(context, "Connection", "");
            initialize();
            executePrivate();
            aP0_Connections = this.AV8Connections;
        }

        /// <summary>
        /// Function-style wrapper that runs execute and returns the filled collection directly.
        /// </summary>
        public GXBaseCollection<SdtConnection> executeUdp()
        {
            execute(out aP0_Connections);
            return AV8Connections;
        }

        /// <summary>
        /// Runs the load on a new instance through Submit; that instance gets a context seeded from
        /// this one by SetSubmitInitialConfig and is initialized before it is handed over.
        /// </summary>
        public void executeSubmit(out GXBaseCollection<SdtConnection> aP0_Connections)
        {
            gamgetfileconnectiongam objgamgetfileconnectiongam;
            objgamgetfileconnectiongam = new gamgetfileconnectiongam();
            objgamgetfileconnectiongam.AV8Connections = new GXBaseCollection<SdtConnection>(context, "Connection", "");
            objgamgetfileconnectiongam.context.SetSubmitInitialConfig(context);
            objgamgetfileconnectiongam.initialize();
            Submit(executePrivateCatch, objgamgetfileconnectiongam);
            aP0_Connections = this.AV8Connections;
        }

        /// <summary>
        /// Callback given to Submit: an exception from the run is written to the event log and then
        /// rethrown.
        /// </summary>
        private void executePrivateCatch(object stateInfo)
        {
            try
            {
                ((gamgetfileconnectiongam)stateInfo).executePrivate();
            }
            catch (Exception e)
            {
                GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
                throw;
            }
        }

        /// <summary>
        /// The order is required: the key must be fetched before S111 because the cursor is
        /// filtered by AV30SysConnCfgKey, and S121 reads both the tracing setting and the message
        /// built from the loaded count.
        /// </summary>
        void executePrivate()
        {
            new GeneXus.Security.API.getgeneralsettingenabletracing(context).execute(ref  AV19GAMGeneralSettingSDT);
            // GXt_char1 serves as the variable for the out parameter, and its value is copied back
            // into AV30SysConnCfgKey afterwards.
            GXt_char1 = AV30SysConnCfgKey;
            new GeneXus.Security.API.getconnectionkey(context).execute(out  GXt_char1);
            AV30SysConnCfgKey = GXt_char1;
            /* Execute user subroutine: 'SYSCONNCFG.LOAD' */
            S111();
            if (returnInSub)
            {
                cleanup();
                return;
            }
            // With three rows loaded this gives "&Connections: 3", which S121 places in the trace
            // text.
            AV20Message = "&Connections: " + AV8Connections.Count.ToString();
            /* Execute user subroutine: 'LOGTRACE' */
            S121();
            if (returnInSub)
            {
                cleanup();
                return;
            }
            cleanup();
        }

        protected void S111()
        {
            /* 'SYSCONNCFG.LOAD' Routine */
            returnInSub = false;
            /* Using cursor P00CB2 */
            pr_default.execute(0, new Object[] { AV30SysConnCfgKey });
            // A status of 101 from the provider marks the end of the result set, so the loop ends
            // once every matching row has been read; with no matching row the body never runs.
            while ((pr_default.getStatus(0) != 101))
            {
                // Each row is copied out of slot 0 of the buffers first, because readNext at the
                // end of the loop overwrites them.
                A1144SysConnCfgKey = P00CB2_A1144SysConnCfgKey[0];
                A1145SysConnCfgRep = P00CB2_A1145SysConnCfgRep[0];
                A1146SysConnCfgName = P00CB2_A1146SysConnCfgName[0];
                A1148SysConnCfgUser = P00CB2_A1148SysConnCfgUser[0];
                n1148SysConnCfgUser = P00CB2_n1148SysConnCfgUser[0];
                A1147SysConnCfgPwd = P00CB2_A1147SysConnCfgPwd[0];
                A1142SysConnCfgJson = P00CB2_A1142SysConnCfgJson[0];
                n1142SysConnCfgJson = P00CB2_n1142SysConnCfgJson[0];
                // Key and Rep come back as fixed-width strings of 40 characters (getString with
                // length 40 in getResults), so Trim removes the padding; the same Trim is applied
                // to every text column.
                AV14Connection.gxTpr_Key = StringUtil.Trim(A1144SysConnCfgKey);
                AV14Connection.gxTpr_Repository = StringUtil.Trim(A1145SysConnCfgRep);
                AV14Connection.gxTpr_Name = StringUtil.Trim(A1146SysConnCfgName);
                AV14Connection.gxTpr_Username = StringUtil.Trim(A1148SysConnCfgUser);
                AV14Connection.gxTpr_Userpassword = StringUtil.Trim(A1147SysConnCfgPwd);
                // The one structure object is reused for every row and refilled from that row's
                // JSON before its type, language and properties are read.
                AV28SysConnCfgJsonStructure.FromJSonString(StringUtil.Trim(A1142SysConnCfgJson), null);
                AV14Connection.gxTpr_Type = AV28SysConnCfgJsonStructure.gxTpr_Type;
                AV14Connection.gxTpr_Language = StringUtil.Trim(AV28SysConnCfgJsonStructure.gxTpr_Language);
                // Properties are walked with a 1-based index: a structure with two properties runs
                // AV33GXV1 through 1 and 2 and stops at 3, and one with none skips the loop.
                AV33GXV1 = 1;
                while (AV33GXV1 <= AV28SysConnCfgJsonStructure.gxTpr_Properties.Count)
                {
                    AV29SysConnCfgJsonStructureProperty = ((SdtSysConnCfgJsonStructureSDT_Property)AV28SysConnCfgJsonStructure.gxTpr_Properties.Item(AV33GXV1));
                    AV27ConnectionProperty.gxTpr_Id = AV29SysConnCfgJsonStructureProperty.gxTpr_Id;
                    AV27ConnectionProperty.gxTpr_Value = AV29SysConnCfgJsonStructureProperty.gxTpr_Value;
                    AV14Connection.gxTpr_Properties.Add(AV27ConnectionProperty, 0);
                    // A new property object follows each Add so the next iteration does not
                    // overwrite the one already stored in the connection.
                    AV27ConnectionProperty = new SdtConnection_Property(context);
                    AV33GXV1 = (int)(AV33GXV1 + 1);
                }
                // The assembled connection, including the value read from SysConnCfgPwd, is passed
                // by reference to gamrepconnectiondecrypt before it is stored, so whatever that
                // call leaves in AV14Connection is what gets added.
                new gamrepconnectiondecrypt(context).execute(ref AV14Connection);
                AV8Connections.Add(AV14Connection, 0);
                // A new connection object per row, for the same reason as the property object
                // above.
                AV14Connection = new SdtConnection(context);
                pr_default.readNext(0);
            }
            pr_default.close(0);
        }

        /// <summary>
        /// Emits a status message only when Enabletracing is greater than zero; otherwise it does
        /// nothing.
        /// </summary>
        protected void S121()
        {
            /* 'LOGTRACE' Routine */
            returnInSub = false;
            if (AV19GAMGeneralSettingSDT.gxTpr_Enabletracing > 0)
            {
                // For key "ABC" and two rows this yields "GAMTrace-GAMGetFileConnectionGAM-Read
                // connections from key:ABC (&Connections: 2).".
                AV31Text = StringUtil.Format("GAMTrace-GAMGetFileConnectionGAM-Read connections from key:%1 (%2).", StringUtil.Trim(AV30SysConnCfgKey), StringUtil.Trim(AV20Message), "", "", "", "", "", "", "");
                context.StatusMessage(AV31Text);
            }
        }

        /// <summary>
        /// ExitApp runs in both modes; only closing the connections depends on IsMain.
        /// </summary>
        public override void cleanup()
        {
            CloseOpenCursors();
            if (IsMain)
            {
                context.CloseConnections();
            }
            ExitApp();
        }

        protected void CloseOpenCursors()
        {
        }

        private int AV33GXV1;
        private IGxDataStore dsGAM;
        private IGxDataStore dsDefault;
        private string AV30SysConnCfgKey;
        private string GXt_char1;
        private string AV20Message;
        private string scmdbuf;
        private string A1144SysConnCfgKey;
        private string A1145SysConnCfgRep;
        private string A1147SysConnCfgPwd;
        private bool returnInSub;
        private bool n1148SysConnCfgUser;
        private bool n1142SysConnCfgJson;
        private string A1142SysConnCfgJson;
        private string A1146SysConnCfgName;
        private string A1148SysConnCfgUser;
        private string AV31Text;
        private GXBaseCollection<SdtConnection> aP0_Connections;
        private IDataStoreProvider pr_default;
        private string[] P00CB2_A1144SysConnCfgKey;
        private string[] P00CB2_A1145SysConnCfgRep;
        private string[] P00CB2_A1146SysConnCfgName;
        private string[] P00CB2_A1148SysConnCfgUser;
        private bool[] P00CB2_n1148SysConnCfgUser;
        private string[] P00CB2_A1147SysConnCfgPwd;
        private string[] P00CB2_A1142SysConnCfgJson;
        private bool[] P00CB2_n1142SysConnCfgJson;
        private GXBaseCollection<SdtConnection> AV8Connections;
        private SdtConnection AV14Connection;
        private SdtConnection_Property AV27ConnectionProperty;
        private SdtGAMGeneralSettingSDT AV19GAMGeneralSettingSDT;
        private SdtSysConnCfgJsonStructureSDT AV28SysConnCfgJsonStructure;
        private SdtSysConnCfgJsonStructureSDT_Property AV29SysConnCfgJsonStructureProperty;
    }

    public class gamgetfileconnectiongam__default : DataStoreHelperBase, IDataStoreHelper
    {
        public ICursor[] getCursors()
        {
            cursorDefinitions();
            return new Cursor[] {
         new ForEachCursor(def[0])
      };
        }

        /// <summary>
        /// Built on the first getCursors call and then shared by every instance of the helper,
        /// since the field is static.
        /// </summary>
        private static CursorDef[] def;
        private void cursorDefinitions()
        {
            if (def == null)
            {
                Object[] prmP00CB2;
                prmP00CB2 = new Object[] {
          new ParDef("@AV30SysConnCfgKey",GXType.VarChar,40,0)
          };
                // WITH (NOLOCK) reads without taking shared locks, so rows still being written by
                // another transaction can be returned; only rows with exactly the given key are
                // selected.
                def = new CursorDef[] {
              new CursorDef("P00CB2", "SELECT [SysConnCfgKey], [SysConnCfgRep], [SysConnCfgName], [SysConnCfgUser], [SysConnCfgPwd], [SysConnCfgJson] FROM gam.[SysConnectionConfig] WITH (NOLOCK) WHERE [SysConnCfgKey] = @AV30SysConnCfgKey ORDER BY [SysConnCfgKey] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CB2,100, GxCacheFrequency.OFF ,true,false )
          }
             ;
            }
        }

        public void getResults(int cursor,
                              IFieldGetter rslt,
                              Object[] buf)
        {
            // Column indexes 1 to 6 follow the SELECT order, and wasNull is read right after its
            // column to set the null flags for user and JSON.
            switch (cursor)
            {
                case 0:
                    ((string[])buf[0])[0] = rslt.getString(1, 40);
                    ((string[])buf[1])[0] = rslt.getString(2, 40);
                    ((string[])buf[2])[0] = rslt.getVarchar(3);
                    ((string[])buf[3])[0] = rslt.getVarchar(4);
                    ((bool[])buf[4])[0] = rslt.wasNull(4);
                    ((string[])buf[5])[0] = rslt.getString(5, 254);
                    ((string[])buf[6])[0] = rslt.getLongVarchar(6);
                    ((bool[])buf[7])[0] = rslt.wasNull(6);
                    break;
            }
        }

        /// <summary>
        /// Binds these cursors to the "GAM" data store.
        /// </summary>
        public override string getDataStoreName()
        {
            return "GAM";
        }
    }

}
