/*
 * Logs a user into the administration repository of the GAM store and, if asked, records a web
 * session for that user. The fixed administration repository GUID is loaded through the repository
 * cache. Cursor 0 then picks that repository's 'GAMLocal' authentication type name, and
 * gamauthenticationloginnewluw performs the login with it. Cursor 1 then confirms that the
 * logged-in user has a row in gam.UserRepository for the repository. Results pass between steps
 * through instance fields. Each step stops the run as soon as AV12Errors is non-empty, and cleanup
 * is called on every exit path.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Security.API;
using System;
namespace GeneXus.Security.API
{
	/// <summary>
	/// One instance holds the state of a single run: inputs, cursor row buffers and outputs all
	/// live in fields that initialize resets.
	/// </summary>
	public class gamconnectasadministrator : GXProcedure
   {
      /// <summary>
      /// Standalone entry point: owns a fresh context and loads its data stores, and IsMain = true
      /// makes cleanup close the connections.
      /// </summary>
      public gamconnectasadministrator( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested call: shares the caller's context, and IsMain = false leaves the caller's
      /// connections open after cleanup.
      /// </summary>
      public gamconnectasadministrator( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// Copies the inputs into fields, runs the procedure and hands back isOK and Errors; isOK is
      /// true only if login succeeded and the user-repository row was found.
      /// </summary>
      public void execute( string aP0_UserName ,
                           string aP1_UserPassword ,
                           bool aP2_SaveWebSession ,
                           out bool aP3_isOK ,
                           out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         this.AV19UserName = aP0_UserName;
         this.AV20UserPassword = aP1_UserPassword;
         this.AV30SaveWebSession = aP2_SaveWebSession;
         this.AV13isOK = false ;
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP3_isOK=this.AV13isOK;
         aP4_Errors=this.AV12Errors;
      }

      /// <summary>
      /// Same as execute, but Errors is the return value instead of an out parameter.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_UserName ,
                                                       string aP1_UserPassword ,
                                                       bool aP2_SaveWebSession ,
                                                       out bool aP3_isOK )
      {
         execute(aP0_UserName, aP1_UserPassword, aP2_SaveWebSession, out aP3_isOK, out aP4_Errors);
         return AV12Errors ;
      }

      /// <summary>
      /// Fills a separate standalone instance with the inputs and runs its executePrivate through
      /// Submit, wrapped in executePrivateCatch.
      /// </summary>
      public void executeSubmit( string aP0_UserName ,
                                 string aP1_UserPassword ,
                                 bool aP2_SaveWebSession ,
                                 out bool aP3_isOK ,
                                 out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         gamconnectasadministrator objgamconnectasadministrator;
         objgamconnectasadministrator = new gamconnectasadministrator();
         objgamconnectasadministrator.AV19UserName = aP0_UserName;
         objgamconnectasadministrator.AV20UserPassword = aP1_UserPassword;
         objgamconnectasadministrator.AV30SaveWebSession = aP2_SaveWebSession;
         objgamconnectasadministrator.AV13isOK = false ;
         objgamconnectasadministrator.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamconnectasadministrator.context.SetSubmitInitialConfig(context);
         objgamconnectasadministrator.initialize();
         Submit( executePrivateCatch,objgamconnectasadministrator);
         aP3_isOK=this.AV13isOK;
         aP4_Errors=this.AV12Errors;
      }

      /// <summary>
      /// Writes any exception to the event log, then rethrows it so the failure still reaches the
      /// caller.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamconnectasadministrator)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV13isOK = false;
         // The administration repository is identified by this fixed GUID; gamloadrepositorycache
         // turns it into the SdtCacheRepository whose Id and settings the later steps use.
         AV8AdminRepGUID = "92b783a2-2a50-4261-8ba7-684fb780967d";
         new gamloadrepositorycache(context ).execute(  AV8AdminRepGUID,  true, out  AV9CacheRepository, out  AV12Errors) ;
         // If loading fails, the errors from the cache load are returned and isOK stays false.
         if ( AV12Errors.Count > 0 )
         {
            cleanup();
            return  ;
         }
         // AV31GXLvl12 records whether cursor 0 returned a row (1) or not (0).
         AV31GXLvl12 = 0;
         // Reads the repository's authentication type of type 'GAMLocal'; the query is TOP 1 and
         // the loop breaks after the first row, so at most one name is taken.
         pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Id});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A340AutTypeType = P00CN2_A340AutTypeType[0];
            A1RepId = P00CN2_A1RepId[0];
            A344AutTypeName = P00CN2_A344AutTypeName[0];
            AV31GXLvl12 = 1;
            AV18UserAutType = A344AutTypeName;
            if (true) break;
         }
         pr_default.close(0);
         // With no 'GAMLocal' type in the repository, the login receives an empty authentication
         // type name.
         if ( AV31GXLvl12 == 0 )
         {
            AV18UserAutType = "";
         }
         // Session type 1 and the deploy-tool flag are fixed for every run; only the user name,
         // password and type name come from the inputs.
         AV22GAMAuthenticationLoginPar.gxTpr_Sessiontype = 1;
         AV22GAMAuthenticationLoginPar.gxTpr_Userauthtypename = AV18UserAutType;
         AV22GAMAuthenticationLoginPar.gxTpr_Username = AV19UserName;
         AV22GAMAuthenticationLoginPar.gxTpr_Userpassword = AV20UserPassword;
         AV22GAMAuthenticationLoginPar.gxTpr_Isfromdeploytool = true;
         // An empty connection name is passed. The User, security policy, redirect URL and event
         // outputs are written into the fields prepared by initialize, and Errors is replaced by
         // the login's own error list.
         new gamauthenticationloginnewluw(context ).execute(  AV9CacheRepository,  AV24GAMConnectionName, ref  AV22GAMAuthenticationLoginPar, out  AV21AuthenticationType, out  AV27AuthenticationType2FA, out  AV17User, out  AV16SecurityPolicy, out  AV14RedirURL, out  AV25GAMExternalAuthenticationOutput, out  AV26GAMAuthenticationUserExecuteEventsSDT, out  AV12Errors) ;
         if ( AV12Errors.Count > 0 )
         {
            cleanup();
            return  ;
         }
         AV32GXLvl31 = 0;
         // Checks that the logged-in user's GUID has a membership row in this repository; the
         // fields copied from the row are not used afterwards.
         pr_default.execute(1, new Object[] {AV17User.gxTpr_Guid, AV9CacheRepository.gxTpr_Id});
         while ( (pr_default.getStatus(1) != 101) )
         {
            A286UserGUID = P00CN3_A286UserGUID[0];
            A1RepId = P00CN3_A1RepId[0];
            A439UserRepCreDate = P00CN3_A439UserRepCreDate[0];
            n439UserRepCreDate = P00CN3_n439UserRepCreDate[0];
            A349UserRepRecPwdAns = P00CN3_A349UserRepRecPwdAns[0];
            n349UserRepRecPwdAns = P00CN3_n349UserRepRecPwdAns[0];
            AV32GXLvl31 = 1;
            // isOK becomes true only here, so a failed login or a missing membership row leaves it
            // false.
            AV13isOK = true;
            if (true) break;
         }
         pr_default.close(1);
         // No membership row: error 17 is appended, with its text taken from the GAM error-message
         // domain.
         if ( AV32GXLvl31 == 0 )
         {
            AV11Error = new SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 17;
            AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV11Error.gxTpr_Code);
            AV12Errors.Add(AV11Error, 0);
         }
         if ( AV30SaveWebSession )
         {
            // A session is saved only when no error was recorded, the user GUID is non-blank and
            // it differs from this one fixed GUID. For example, a failed membership check (error
            // 17) skips the session even if SaveWebSession is true.
            if ( ( AV12Errors.Count == 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV17User.gxTpr_Guid)) && ( StringUtil.StrCmp(AV17User.gxTpr_Guid, "81cccf51-2228-45d0-9ab9-1bc33eacfb84") != 0 ) )
            {
               AV28Session = new SdtSessionSDT(context);
               GXt_char1 = "";
               // GXt_dtime2 and GXt_char1 are temporaries for the ref and out parameters of
               // gamgeneratetoken; AV29Now starts at DateTime.MinValue, and whatever the generator
               // writes back is kept.
               GXt_dtime2 = AV29Now;
               new gamgeneratetoken(context ).execute(  AV9CacheRepository,  115, ref  GXt_dtime2, out  GXt_char1) ;
               AV29Now = GXt_dtime2;
               AV28Session.gxTpr_Token = GXt_char1;
               AV28Session.gxTpr_User = AV17User;
               // Errors is replaced by the session-save result, so a save failure is reported
               // while isOK stays true.
               new gamsavewebsessionsession(context ).execute(  AV9CacheRepository,  true,  AV28Session, out  AV12Errors) ;
            }
         }
         cleanup();
      }

      /// <summary>
      /// Called at the end of every path through executePrivate; closes connections only for a
      /// standalone instance, then calls ExitApp.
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
      /// Resets every field for a new run. It then creates the data-store provider, whose two
      /// buffer arrays are the one-element holders that getResults fills for cursors 0 and 1. The
      /// order of each array must match the buf indexes used in getResults.
      /// </summary>
      public override void initialize( )
      {
         AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV8AdminRepGUID = "";
         AV9CacheRepository = new SdtCacheRepository(context);
         scmdbuf = "";
         P00CN2_A340AutTypeType = new string[] {""} ;
         P00CN2_A1RepId = new int[1] ;
         P00CN2_A344AutTypeName = new string[] {""} ;
         A340AutTypeType = "";
         A344AutTypeName = "";
         AV18UserAutType = "";
         AV22GAMAuthenticationLoginPar = new SdtGAMAuthenticationLoginParSDT(context);
         AV24GAMConnectionName = "";
         AV21AuthenticationType = new SdtCacheRepository_Authentication(context);
         AV27AuthenticationType2FA = new SdtCacheRepository_Authentication(context);
         AV17User = new SdtUserSDT(context);
         AV16SecurityPolicy = new SdtSecurityPolicySDT(context);
         AV14RedirURL = "";
         AV25GAMExternalAuthenticationOutput = new SdtGAMExternalAuthenticationOutputSDT(context);
         AV26GAMAuthenticationUserExecuteEventsSDT = new SdtGAMAuthenticationUserExecuteEventsSDT(context);
         P00CN3_A286UserGUID = new string[] {""} ;
         P00CN3_A1RepId = new int[1] ;
         P00CN3_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
         P00CN3_n439UserRepCreDate = new bool[] {false} ;
         P00CN3_A349UserRepRecPwdAns = new string[] {""} ;
         P00CN3_n349UserRepRecPwdAns = new bool[] {false} ;
         A286UserGUID = "";
         A439UserRepCreDate = (DateTime)(DateTime.MinValue);
         A349UserRepRecPwdAns = "";
         AV11Error = new SdtErrorSDT(context);
         AV28Session = new SdtSessionSDT(context);
         GXt_char1 = "";
         AV29Now = (DateTime)(DateTime.MinValue);
         GXt_dtime2 = (DateTime)(DateTime.MinValue);
         pr_default = new DataStoreProvider(context, new gamconnectasadministrator__default(),
            new Object[][] {
                new Object[] {
               P00CN2_A340AutTypeType, P00CN2_A1RepId, P00CN2_A344AutTypeName
               }
               , new Object[] {
               P00CN3_A286UserGUID, P00CN3_A1RepId, P00CN3_A439UserRepCreDate, P00CN3_n439UserRepCreDate, P00CN3_A349UserRepRecPwdAns, P00CN3_n349UserRepRecPwdAns
               }
            }
         );
      }

      /// <summary>
      /// 0/1 flag: 1 once cursor 0 has produced a row.
      /// </summary>
      private short AV31GXLvl12 ;
      /// <summary>
      /// 0/1 flag: 1 once cursor 1 has found the user-repository row.
      /// </summary>
      private short AV32GXLvl31 ;
      private int A1RepId ;
      private string AV20UserPassword ;
      private string AV8AdminRepGUID ;
      private string scmdbuf ;
      private string A340AutTypeType ;
      private string A344AutTypeName ;
      private string AV18UserAutType ;
      private string AV24GAMConnectionName ;
      private string A286UserGUID ;
      private string A349UserRepRecPwdAns ;
      private string GXt_char1 ;
      private DateTime A439UserRepCreDate ;
      private DateTime AV29Now ;
      private DateTime GXt_dtime2 ;
      private bool AV30SaveWebSession ;
      private bool AV13isOK ;
      /// <summary>
      /// Null indicators for the UserRepCreDate and UserRepRecPwdAns columns, set from wasNull.
      /// </summary>
      private bool n439UserRepCreDate ;
      private bool n349UserRepRecPwdAns ;
      private string AV19UserName ;
      private string AV14RedirURL ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00CN2_A340AutTypeType ;
      private int[] P00CN2_A1RepId ;
      private string[] P00CN2_A344AutTypeName ;
      private string[] P00CN3_A286UserGUID ;
      private int[] P00CN3_A1RepId ;
      private DateTime[] P00CN3_A439UserRepCreDate ;
      private bool[] P00CN3_n439UserRepCreDate ;
      private string[] P00CN3_A349UserRepRecPwdAns ;
      private bool[] P00CN3_n349UserRepRecPwdAns ;
      private bool aP3_isOK ;
      private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtCacheRepository_Authentication AV21AuthenticationType ;
      private SdtCacheRepository_Authentication AV27AuthenticationType2FA ;
      private SdtErrorSDT AV11Error ;
      private SdtGAMAuthenticationLoginParSDT AV22GAMAuthenticationLoginPar ;
      private SdtSecurityPolicySDT AV16SecurityPolicy ;
      private SdtUserSDT AV17User ;
      private SdtGAMExternalAuthenticationOutputSDT AV25GAMExternalAuthenticationOutput ;
      private SdtGAMAuthenticationUserExecuteEventsSDT AV26GAMAuthenticationUserExecuteEventsSDT ;
      private SdtSessionSDT AV28Session ;
   }

   /// <summary>
   /// Supplies the SQL, parameter definitions and row mapping for the procedure's two cursors
   /// against the "GAM" data store.
   /// </summary>
   public class gamconnectasadministrator__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
       };
    }

    /// <summary>
    /// Cursor definitions are built once per process and then shared by every instance.
    /// </summary>
    private static CursorDef[] def;

    private void cursorDefinitions( )
    {
       // Builds the definitions only on first use; later calls reuse the static array.
       if ( def == null )
       {
          Object[] prmP00CN2;
          prmP00CN2 = new Object[] {
          new ParDef("@AV9CacheRepository__Id",GXType.Int32,9,0)
          };
          Object[] prmP00CN3;
          prmP00CN3 = new Object[] {
          new ParDef("@AV17User__Guid",GXType.VarChar,40,0) ,
          new ParDef("@AV9CacheRepository__Id",GXType.Int32,9,0)
          };
          def= new CursorDef[] {
              new CursorDef("P00CN2", "SELECT TOP 1 [AutTypeType], [RepId], [AutTypeName] FROM gam.[AuthenticationType] WITH (NOLOCK) WHERE ([RepId] = @AV9CacheRepository__Id) AND ([AutTypeType] = 'GAMLocal') ORDER BY [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CN2,1, GxCacheFrequency.HARDLY_EVER ,false,true )
             ,new CursorDef("P00CN3", "SELECT [UserGUID], [RepId], [UserRepCreDate], [UserRepRecPwdAns] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [UserGUID] = @AV17User__Guid and [RepId] = @AV9CacheRepository__Id ORDER BY [UserGUID], [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CN3,1, GxCacheFrequency.OFF ,false,true )
          };
       }
    }

    /// <summary>
    /// Copies the current row into the one-element buffers registered in initialize, using 1-based
    /// column numbers.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Cursor 0: AutTypeType (read at up to 30 characters), RepId, and AutTypeName (up to
             // 60).
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 30);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 60);
                break;
             // Cursor 1: besides each value, buf[3] and buf[5] receive the null flags of columns 3
             // and 4; for example, a NULL UserRepCreDate gives buf[3][0] = true.
             case 1 :
                ((string[]) buf[0])[0] = rslt.getString(1, 40);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
                ((string[]) buf[4])[0] = rslt.getString(4, 254);
                ((bool[]) buf[5])[0] = rslt.wasNull(4);
                break;
       }
    }

    /// <summary>
    /// Both cursors run on the data store named "GAM".
    /// </summary>
    public override string getDataStoreName( )
    {
       return "GAM";
    }

 }

}
