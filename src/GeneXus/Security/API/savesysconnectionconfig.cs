/*
 * Saves a system connection configuration (key, repository, name, user, password and JSON) into
 * the GAM store, and returns a success flag plus a list of errors. First, S111 counts the existing
 * configurations, and if there are any, S121 makes sure the SysPar row "DefaultRepositoryGUID"
 * holds a repository value and clears the cached general settings. Next, a lookup by the trimmed
 * key and repository adds error 392 for each match. Only when nothing matches does the business
 * component insert or update the row; if that fails, its messages are turned into errors.
 * savesysconnectionconfig__default defines cursors 0 to 5, which pr_default runs by index, filling
 * the result arrays prepared in initialize.
 */
using CSSystemFunctions;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System;
using System.Resources;
using DateTimeUtil = GeneXus.Utils.DateTimeUtil;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Jalnora.Security;
using GeneXus.Configuration;
using GeneXus.Core.Cryptography;
using GeneXus.Encryption;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Programs.prirorio;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Programs;
using GeneXus.Programs.prirorio_settings;
using GeneXus.Procedure;
using GeneXus.XML;
namespace GeneXus.Security.API
{
   public class savesysconnectionconfig : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it loads the data stores and takes the "GAM" and "Gam" stores from
      /// its own context.
      /// </summary>
      public savesysconnectionconfig( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Constructor that shares a caller's context and takes the same two stores from it.
      /// </summary>
      public savesysconnectionconfig( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// initialize builds a new error collection, so the list returned holds only the errors from
      /// this run.
      /// </summary>
      public void execute( SdtSysConnectionConfigSDT aP0_SysConnectionConfigSDT ,
                           out bool aP1_isOK ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV11SysConnectionConfigSDT = aP0_SysConnectionConfigSDT;
         this.AV9isOK = false ;
         this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         initialize();
         executePrivate();
         aP1_isOK=this.AV9isOK;
         aP2_Errors=this.AV8Errors;
      }

      /// <summary>
      /// Returns the error list directly, and success through the out flag.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtSysConnectionConfigSDT aP0_SysConnectionConfigSDT ,
                                                        out bool aP1_isOK )
      {
         execute(aP0_SysConnectionConfigSDT, out aP1_isOK, out aP2_Errors);
         return AV8Errors ;
      }

      /// <summary>
      /// Runs the save on a new instance through Submit, after handing it the input SDT and the
      /// caller's submit configuration.
      /// </summary>
      public void executeSubmit( SdtSysConnectionConfigSDT aP0_SysConnectionConfigSDT ,
                                 out bool aP1_isOK ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         savesysconnectionconfig objsavesysconnectionconfig;
         objsavesysconnectionconfig = new savesysconnectionconfig();
         objsavesysconnectionconfig.AV11SysConnectionConfigSDT = aP0_SysConnectionConfigSDT;
         objsavesysconnectionconfig.AV9isOK = false ;
         objsavesysconnectionconfig.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         objsavesysconnectionconfig.context.SetSubmitInitialConfig(context);
         objsavesysconnectionconfig.initialize();
         Submit( executePrivateCatch,objsavesysconnectionconfig);
         aP1_isOK=this.AV9isOK;
         aP2_Errors=this.AV8Errors;
      }

      /// <summary>
      /// Records the exception from the submitted run in the event log, then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((savesysconnectionconfig)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk",e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Stays false unless the business component save succeeds, so both duplicates and failed
         // saves report false.
         AV9isOK = false;
         // Checks the default repository before saving; on an early exit it still goes through
         // cleanup.
         S111 ();
         if (returnInSub)
         {
            cleanup();
            return;
         }
         // Duplicate flag: it becomes 1 when cursor 0 finds any row with the same key and
         // repository.
         AV24GXLvl4 = 0;
         /* Using cursor P00OH2 */
         pr_default.execute(0, new Object[] {StringUtil.Trim( AV11SysConnectionConfigSDT.gxTpr_Sysconncfgkey), StringUtil.Trim( AV11SysConnectionConfigSDT.gxTpr_Sysconncfgrep)});
         // Status 101 ends the result set, so the loop runs once per matching row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1145SysConnCfgRep = P00OH2_A1145SysConnCfgRep[0];
            A1144SysConnCfgKey = P00OH2_A1144SysConnCfgKey[0];
            A1146SysConnCfgName = P00OH2_A1146SysConnCfgName[0];
            AV24GXLvl4 = 1;
            AV13Error = new SdtErrorSDT(context);
            // Each duplicate adds error 392, with its text looked up in the GAM error-message
            // domain.
            AV13Error.gxTpr_Code = 392;
            AV13Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
            AV8Errors.Add(AV13Error, 0);
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // The save runs only when no duplicate was found.
         if ( AV24GXLvl4 == 0 )
         {
            // Trims every field before copying it into the business component, so stored values
            // carry no padding.
            AV10SysConnectionConfig.gxTpr_Sysconncfgkey = StringUtil.Trim( AV11SysConnectionConfigSDT.gxTpr_Sysconncfgkey);
            AV10SysConnectionConfig.gxTpr_Sysconncfgrep = StringUtil.Trim( AV11SysConnectionConfigSDT.gxTpr_Sysconncfgrep);
            AV10SysConnectionConfig.gxTpr_Sysconncfgname = StringUtil.Trim( AV11SysConnectionConfigSDT.gxTpr_Sysconncfgname);
            AV10SysConnectionConfig.gxTpr_Sysconncfguser = StringUtil.Trim( AV11SysConnectionConfigSDT.gxTpr_Sysconncfguser);
            AV10SysConnectionConfig.gxTpr_Sysconncfgpwd = StringUtil.Trim( AV11SysConnectionConfigSDT.gxTpr_Sysconncfgpwd);
            AV10SysConnectionConfig.gxTpr_Sysconncfgjson = StringUtil.Trim( AV11SysConnectionConfigSDT.gxTpr_Sysconncfgjson);
            ((GxSilentTrnSdt)AV10SysConnectionConfig).InsertOrUpdate(); /* Insert - Update */
            // InsertOrUpdate writes through the business component; Success decides between
            // setting the flag and collecting the messages.
            if ( ((GxSilentTrnSdt)AV10SysConnectionConfig).Success() )
            {
               AV9isOK = true;
            }
            else
            {
               AV12Messages = ((GxSilentTrnSdt)AV10SysConnectionConfig).GetMessages();
               // Appends the business component's messages to the error list, which is passed by
               // reference.
               new gamconcaterrorsmessagesbc(context ).execute(  ref AV8Errors,  AV12Messages) ;
            }
         }
         cleanup();
      }

      /// <summary>
      /// Counts the configuration rows; S121 runs only when there is at least one.
      /// </summary>
      protected void S111( )
      {
         returnInSub = false;
         AV14CountConnKey = 0;
         /* Using cursor P00OH3 */
         pr_default.execute(1);
         // COUNT(*) arrives through the cursor buffer and is added to a counter that starts at 0.
         cV14CountConnKey = P00OH3_AV14CountConnKey[0];
         pr_default.close(1);
         AV14CountConnKey = (short)(AV14CountConnKey+cV14CountConnKey);
         if ( ! ( AV14CountConnKey < 1 ) )
         {
            S121 ();
            if (returnInSub) return;
         }
      }

      /// <summary>
      /// Makes sure the "DefaultRepositoryGUID" parameter points at a usable repository, then
      /// clears the cached general settings.
      /// </summary>
      protected void S121( )
      {
         returnInSub = false;
         AV17SysParVal = "";
         /* Using cursor P00OH4 */
         pr_default.execute(2);
         // A "for first" loop: it keeps only the first row's value and then breaks.
         while ( (pr_default.getStatus(2) != 101) )
         {
            A36SysParId = P00OH4_A36SysParId[0];
            A37SysParVal = P00OH4_A37SysParVal[0];
            AV17SysParVal = A37SysParVal;
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            if (true) break;
            /* Exiting from a For First loop. */
         }
         pr_default.close(2);
         // Repairs the parameter only when it is blank or equal to the fixed GUID constant; any
         // other stored value is left untouched.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV17SysParVal)) || ( StringUtil.StrCmp(AV17SysParVal, "92b783a2-2a50-4261-8ba7-684fb780967d") == 0 ) )
         {
            /* Using cursor P00OH5 */
            pr_default.execute(3);
            // Scans the configurations in key, repository, name order. It stops at the first row,
            // except when there are two or more configurations and the row's repository equals the
            // constant. Example: with a count of 2 and repositories [constant, R2], the result is
            // R2; with a count of 1, the first row's repository is kept even if it is the
            // constant.
            while ( (pr_default.getStatus(3) != 101) )
            {
               A1145SysConnCfgRep = P00OH5_A1145SysConnCfgRep[0];
               A1144SysConnCfgKey = P00OH5_A1144SysConnCfgKey[0];
               A1146SysConnCfgName = P00OH5_A1146SysConnCfgName[0];
               AV15SysConnCfgRep = StringUtil.Trim( A1145SysConnCfgRep);
               AV23isExit = true;
               if ( ( AV14CountConnKey > 1 ) && ( StringUtil.StrCmp(AV15SysConnCfgRep, "92b783a2-2a50-4261-8ba7-684fb780967d") == 0 ) )
               {
                  AV23isExit = false;
               }
               if ( AV23isExit )
               {
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  if (true) break;
               }
               pr_default.readNext(3);
            }
            pr_default.close(3);
            // Cursor 4 updates the existing parameter row; a status other than 101 is taken as a
            // row being found, which sets the flag.
            AV28GXLvl58 = 0;
            /* Using cursor P00OH6 */
            pr_default.execute(4, new Object[] {AV15SysConnCfgRep});
            if ( (pr_default.getStatus(4) != 101) )
            {
               AV28GXLvl58 = 1;
            }
            pr_default.close(4);
            // Marks SysPar as changed in the smart cache, so later reads do not use stale values.
            pr_default.SmartCacheProvider.SetUpdated("SysPar") ;
            // If the update matched no row, the parameter is inserted instead.
            if ( AV28GXLvl58 == 0 )
            {
               A36SysParId = "DefaultRepositoryGUID";
               A37SysParVal = StringUtil.Trim( AV15SysConnCfgRep);
               /* Using cursor P00OH7 */
               pr_default.execute(5, new Object[] {A36SysParId, A37SysParVal});
               pr_default.close(5);
               pr_default.SmartCacheProvider.SetUpdated("SysPar");
               // An insert status of 1 is reported as Gx_err 1 with the "GXM_noupdate" message;
               // otherwise the error state is cleared.
               if ( (pr_default.getStatus(5) == 1) )
               {
                  context.Gx_err = 1;
                  Gx_emsg = context.GetMessage( "GXM_noupdate", "");
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
            }
            // Removes the "GeneralSettings" entry under "com.genexus.gam.general", taking the
            // tracing flag from the general-settings SDT.
            AV19GAMCacheKey = "GeneralSettings";
            AV20CacheRepository.gxTpr_Enabletracing = AV22GAMGeneralSettingSDT.gxTpr_Enabletracing;
            new gamremovecache(context ).execute(  AV20CacheRepository,  "com.genexus.gam.general",  AV21GAMChacheAdditionalName,  AV19GAMCacheKey) ;
         }
      }

      /// <summary>
      /// Closes connections only for a standalone run, then exits.
      /// </summary>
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
      /// Creates the result buffers before pr_default is built, because the provider is handed
      /// these arrays.
      /// </summary>
      public override void initialize( )
      {
         AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         scmdbuf = "";
         P00OH2_A1145SysConnCfgRep = new string[] {""} ;
         P00OH2_A1144SysConnCfgKey = new string[] {""} ;
         P00OH2_A1146SysConnCfgName = new string[] {""} ;
         A1145SysConnCfgRep = "";
         A1144SysConnCfgKey = "";
         A1146SysConnCfgName = "";
         AV13Error = new SdtErrorSDT(context);
         AV10SysConnectionConfig = new SdtSysConnectionConfig(context);
         AV12Messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus");
         P00OH3_AV14CountConnKey = new short[1] ;
         AV17SysParVal = "";
         P00OH4_A36SysParId = new string[] {""} ;
         P00OH4_A37SysParVal = new string[] {""} ;
         A36SysParId = "";
         A37SysParVal = "";
         P00OH5_A1145SysConnCfgRep = new string[] {""} ;
         P00OH5_A1144SysConnCfgKey = new string[] {""} ;
         P00OH5_A1146SysConnCfgName = new string[] {""} ;
         AV15SysConnCfgRep = "";
         Gx_emsg = "";
         AV19GAMCacheKey = "";
         AV20CacheRepository = new SdtCacheRepository(context);
         AV22GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
         AV21GAMChacheAdditionalName = "";
         // Gives one buffer group per cursor index; groups 4 and 5 are empty because the update
         // and insert return no columns.
         pr_default = new DataStoreProvider(context, new savesysconnectionconfig__default(),
            new Object[][] {
                new Object[] {
               P00OH2_A1145SysConnCfgRep, P00OH2_A1144SysConnCfgKey, P00OH2_A1146SysConnCfgName
               }
               , new Object[] {
               P00OH3_AV14CountConnKey
               }
               , new Object[] {
               P00OH4_A36SysParId, P00OH4_A37SysParVal
               }
               , new Object[] {
               P00OH5_A1145SysConnCfgRep, P00OH5_A1144SysConnCfgKey, P00OH5_A1146SysConnCfgName
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      /// <summary>
      /// Set to 1 when cursor 0 finds a duplicate.
      /// </summary>
      private short AV24GXLvl4 ;
      private short AV14CountConnKey ;
      private short cV14CountConnKey ;
      /// <summary>
      /// Set to 1 when cursor 4 reports that the parameter row exists.
      /// </summary>
      private short AV28GXLvl58 ;
      private int GX_INS6 ;
      private String scmdbuf ;
      private String A1145SysConnCfgRep ;
      private String A1144SysConnCfgKey ;
      private String AV17SysParVal ;
      private String A36SysParId ;
      private String A37SysParVal ;
      private String AV15SysConnCfgRep ;
      private String Gx_emsg ;
      private String AV19GAMCacheKey ;
      private bool AV9isOK ;
      private bool returnInSub ;
      private bool AV23isExit ;
      private String A1146SysConnCfgName ;
      private String AV21GAMChacheAdditionalName ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private String[] P00OH2_A1145SysConnCfgRep ;
      private String[] P00OH2_A1144SysConnCfgKey ;
      private String[] P00OH2_A1146SysConnCfgName ;
      private short[] P00OH3_AV14CountConnKey ;
      private String[] P00OH4_A36SysParId ;
      private String[] P00OH4_A37SysParVal ;
      private String[] P00OH5_A1145SysConnCfgRep ;
      private String[] P00OH5_A1144SysConnCfgKey ;
      private String[] P00OH5_A1146SysConnCfgName ;
      private bool aP1_isOK ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV8Errors ;
      private GXBaseCollection<SdtMessages_Message> AV12Messages ;
      private SdtErrorSDT AV13Error ;
      private SdtSysConnectionConfig AV10SysConnectionConfig ;
      private SdtSysConnectionConfigSDT AV11SysConnectionConfigSDT ;
      private SdtCacheRepository AV20CacheRepository ;
      private SdtGAMGeneralSettingSDT AV22GAMGeneralSettingSDT ;
   }

   public class savesysconnectionconfig__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// The order of the cursors must match the indices used with pr_default: 0 to 3 read rows, 4
      /// updates and 5 inserts.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new UpdateCursor(def[4])
         ,new UpdateCursor(def[5])
       };
    }

    /// <summary>
    /// Static, so the definitions are built once and shared by every instance.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP00OH2;
          // Both parameters are 40-character Char values; the caller passes trimmed strings.
          prmP00OH2 = new Object[] {
          new ParDef("@AV11SysC_2Sysconncfgkey",GXType.Char,40,0) ,
          new ParDef("@AV11SysC_1Sysconncfgrep",GXType.Char,40,0)
          };
          Object[] prmP00OH3;
          prmP00OH3 = new Object[] {
          };
          Object[] prmP00OH4;
          prmP00OH4 = new Object[] {
          };
          Object[] prmP00OH5;
          prmP00OH5 = new Object[] {
          };
          Object[] prmP00OH6;
          prmP00OH6 = new Object[] {
          new ParDef("@AV15SysConnCfgRep",GXType.Char,40,0)
          };
          Object[] prmP00OH7;
          prmP00OH7 = new Object[] {
          new ParDef("@SysParId",GXType.NChar,30,0) ,
          new ParDef("@SysParVal",GXType.NChar,254,0)
          };
          // The same SQL serves a duplicate check (0), a count (1), a parameter read (2), a scan
          // of every configuration (3), a parameter update (4) and a parameter insert (5).
          def = new CursorDef[] {
              new CursorDef("P00OH2", "SELECT [SysConnCfgRep], [SysConnCfgKey], [SysConnCfgName] FROM gam.[SysConnectionConfig] WITH (NOLOCK) WHERE [SysConnCfgKey] = @AV11SysC_2Sysconncfgkey and [SysConnCfgRep] = @AV11SysC_1Sysconncfgrep ORDER BY [SysConnCfgKey], [SysConnCfgRep] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00OH2,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P00OH3", "SELECT COUNT(*) FROM gam.[SysConnectionConfig] WITH (NOLOCK) ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00OH3,1, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00OH4", "SELECT [SysParId], [SysParVal] FROM gam.[SysPar] WITH (NOLOCK) WHERE [SysParId] = 'DefaultRepositoryGUID' ORDER BY [SysParId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00OH4,1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("P00OH5", "SELECT [SysConnCfgRep], [SysConnCfgKey], [SysConnCfgName] FROM gam.[SysConnectionConfig] WITH (NOLOCK) ORDER BY [SysConnCfgKey], [SysConnCfgRep], [SysConnCfgName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00OH5,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P00OH6", "UPDATE gam.[SysPar] SET [SysParVal]=RTRIM(LTRIM(@AV15SysConnCfgRep))  WHERE [SysParId] = 'DefaultRepositoryGUID'", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00OH6)
             ,new CursorDef("P00OH7", "INSERT INTO gam.[SysPar]([SysParId], [SysParVal]) VALUES(@SysParId, @SysParVal)", GxErrorMask.GX_NOMASK, prmP00OH7)
          };
       }
    }

    /// <summary>
    /// Copies the columns of the current row into the buffers registered for that cursor; cursors 4
    /// and 5 have no case because they produce no rows.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
          switch ( cursor )
          {
                case 0 :
                   ((String[]) buf[0])[0] = rslt.getString(1, 40);
                   ((String[]) buf[1])[0] = rslt.getString(2, 40);
                   ((String[]) buf[2])[0] = rslt.getVarchar(3);
                   return;
                case 1 :
                   ((short[]) buf[0])[0] = rslt.getShort(1);
                   return;
                case 2 :
                   ((String[]) buf[0])[0] = rslt.getString(1, 30);
                   ((String[]) buf[1])[0] = rslt.getString(2, 254);
                   return;
                case 3 :
                   ((String[]) buf[0])[0] = rslt.getString(1, 40);
                   ((String[]) buf[1])[0] = rslt.getString(2, 40);
                   ((String[]) buf[2])[0] = rslt.getVarchar(3);
                   return;
          }
    }

    /// <summary>
    /// Names the store "GAM", matching the store these cursors are meant to run against.
    /// </summary>
    public override string getDataStoreName( )
    {
       return "GAM";
    }

    /// <summary>
    /// Parameter binding is left to the base helper, using the ParDef lists given in each cursor
    /// definition.
    /// </summary>
    void IDataStoreHelper.setParameters( int cursor ,
                                         IFieldSetter stmt ,
                                         Object[] parms )
    {
       base.setParameters(cursor, stmt, parms);
    }

 }

}
