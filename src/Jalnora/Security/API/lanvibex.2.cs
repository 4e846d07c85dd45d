/*
 * Signs a user in against one fixed repository and reports whether that user belongs to it.
 * execute copies the name and password into fields, initialize allocates the record buffers and
 * the data store provider, and executePrivate runs the steps in order: load the repository cache,
 * look up its local authentication type name, log in through gamauthenticationloginnewluw, then
 * look for a UserRepository row for the returned user GUID and repository id. A step that yields
 * errors ends the run with isOK false, and the error collection goes back to the caller. The
 * __default helper defines the two SQL cursors and copies their columns into the buffers created
 * in initialize.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using IBM.Data.Informix;
namespace Jalnora.Security.API {
   public class gamconnectasadministrator : GXProcedure
   {
      public gamconnectasadministrator( )
      {
         // Builds its own context, so IsMain is true and cleanup will close the connections this
         // instance opened.
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = (IGxDataStore) context.GetDataStore("GAM");
         dsDefault = (IGxDataStore) context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Reuses the caller's context; IsMain is false so cleanup leaves the shared connections open
      /// for the caller.
      /// </summary>
      public gamconnectasadministrator( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = (IGxDataStore) context.GetDataStore("GAM");
         dsDefault = (IGxDataStore) context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// isOK starts false and the error collection starts empty. initialize must run before
      /// executePrivate because it creates pr_default and the buffers the cursors fill.
      /// </summary>
      public void execute( string aP0_UserName ,
                           string aP1_UserPassword ,
                           out bool aP2_isOK ,
                           out GXBaseCollection<Jalnora.Security.SdtErrorSDT> aP3_Errors )
      {
         this.AV19UserName = aP0_UserName;
         this.AV20UserPassword = aP1_UserPassword;
         this.AV13isOK = false ;
         this.AV12Errors = new GXBaseCollection<Jalnora.Security.SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP2_isOK=this.AV13isOK;
         aP3_Errors=this.AV12Errors;
      }

      /// <summary>
      /// Returns the errors as the result. The aP3_Errors field is used as the out target, so that
      /// field also ends up holding the collection.
      /// </summary>
      public GXBaseCollection<Jalnora.Security.SdtErrorSDT> executeUdp( string aP0_UserName ,
                                                                       string aP1_UserPassword ,
                                                                       out bool aP2_isOK )
      {
         execute(aP0_UserName, aP1_UserPassword, out aP2_isOK, out aP3_Errors);
         return AV12Errors ;
      }

      /// <summary>
      /// Runs the procedure in the background on a separate instance with its own context, taking
      /// the submit settings from this context, and returns without waiting for it.
      /// </summary>
      public void executeSubmit( string aP0_UserName ,
                                 string aP1_UserPassword ,
                                 out bool aP2_isOK ,
                                 out GXBaseCollection<Jalnora.Security.SdtErrorSDT> aP3_Errors )
      {
         gamconnectasadministrator objgamconnectasadministrator;
         objgamconnectasadministrator = new gamconnectasadministrator();
         objgamconnectasadministrator.AV19UserName = aP0_UserName;
         objgamconnectasadministrator.AV20UserPassword = aP1_UserPassword;
         objgamconnectasadministrator.AV13isOK = false ;
         objgamconnectasadministrator.AV12Errors = new GXBaseCollection<Jalnora.Security.SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         objgamconnectasadministrator.context.SetSubmitInitialConfig(context);
         objgamconnectasadministrator.initialize();
         // The worker instance is passed as the state object, which executePrivateCatch casts back
         // before running it.
         System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamconnectasadministrator);
         aP2_isOK=this.AV13isOK;
         aP3_Errors=this.AV12Errors;
      }

      /// <summary>
      /// Logs any exception from the background run to the event log, then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamconnectasadministrator)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      private void executePrivate( )
      {
         this.AV13isOK = false ;
         // Hard-coded repository GUID; every login in this procedure is checked against this one
         // repository.
         AV8AdminRepGUID = "92b783a2-2a50-4261-8ba7-684fb780967d" ;
         // Fills AV9CacheRepository and replaces AV12Errors with the collection the loader
         // returns, so errors from this step reach the caller.
         new gamloadrepositorycache(context ).execute(  AV8AdminRepGUID, out  AV9CacheRepository, out  AV12Errors) ;
         // cleanup runs before the early return because it closes cursors and, for a standalone
         // instance, the connections.
         if ( AV12Errors.Count > 0 )
         {
            cleanup();
            if (true) return;
         }
         // Set to 1 inside the loop, so it shows afterwards whether the cursor returned any row.
         AV27GXLvl12 = 0;
         /* Using cursor P00CN2 */
         pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Id});
         // The break keeps at most one row, which matches the FIRST 1 in the SQL.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A340AutTypeType = P00CN2_A340AutTypeType[0] ;
            A1RepId = P00CN2_A1RepId[0] ;
            A344AutTypeName = P00CN2_A344AutTypeName[0] ;
            AV27GXLvl12 = 1;
            AV18UserAutType = A344AutTypeName;
            if (true) break;
         }
         pr_default.close(0);
         // If the repository has no GAMLocal authentication type, an empty type name is passed to
         // the login.
         if ( AV27GXLvl12 == 0 )
         {
            AV18UserAutType = "" ;
         }
         // Session type 1 and the deploy tool flag are fixed. The connection name stays the empty
         // string set in initialize.
         AV22GAMAuthenticationLoginPar.gxTpr_Sessiontype = 1;
         AV22GAMAuthenticationLoginPar.gxTpr_Userauthtypename = AV18UserAutType;
         AV22GAMAuthenticationLoginPar.gxTpr_Username = AV19UserName;
         AV22GAMAuthenticationLoginPar.gxTpr_Userpassword = AV20UserPassword;
         AV22GAMAuthenticationLoginPar.gxTpr_Isfromdeploytool = true;
         // The login parameters go by ref, and AV12Errors is replaced again, so only errors from
         // this login are checked next.
         new gamauthenticationloginnewluw(context ).execute(  AV9CacheRepository,  AV24GAMConnectionName, ref  AV22GAMAuthenticationLoginPar, out  AV21AuthenticationType, out  AV17User, out  AV16SecurityPolicy, out  AV14RedirURL, out  AV12Errors) ;
         if ( AV12Errors.Count > 0 )
         {
            cleanup();
            if (true) return;
         }
         // Marks whether the user-repository lookup found a row.
         AV28GXLvl33 = 0;
         /* Using cursor P00CN3 */
         pr_default.execute(1, new Object[] {AV17User.gxTpr_Guid, AV9CacheRepository.gxTpr_Id});
         while ( (pr_default.getStatus(1) != 101) )
         {
            A286UserGUID = P00CN3_A286UserGUID[0] ;
            A1RepId = P00CN3_A1RepId[0] ;
            A439UserRepCreDate = P00CN3_A439UserRepCreDate[0] ;
            n439UserRepCreDate = P00CN3_n439UserRepCreDate[0] ;
            A349UserRepRecPwdAns = P00CN3_A349UserRepRecPwdAns[0] ;
            n349UserRepRecPwdAns = P00CN3_n349UserRepRecPwdAns[0] ;
            AV28GXLvl33 = 1;
            // This is the only place isOK becomes true: the login worked and the user has a row in
            // this repository.
            AV13isOK = true ;
            if (true) break;
         }
         pr_default.close(1);
         // Example: the login returns no errors but no UserRepository row matches, so error code
         // 17 with its domain description is added and isOK stays false.
         if ( AV28GXLvl33 == 0 )
         {
            AV11Error = new Jalnora.Security.SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 17;
            AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
            AV12Errors.Add(AV11Error, 0);
         }
         cleanup();
      }

      /// <summary>
      /// Called at the end of every path through executePrivate.
      /// </summary>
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
      /// Resets all state and creates the single-element buffers that the cursors write into on
      /// each fetch.
      /// </summary>
      public override void initialize( )
      {
         AV8AdminRepGUID = "" ;
         AV9CacheRepository = new Jalnora.Security.SdtCacheRepository(context);
         scmdbuf = "" ;
         P00CN2_A340AutTypeType = new string[] {""} ;
         P00CN2_A1RepId = new int[1] ;
         P00CN2_A344AutTypeName = new string[] {""} ;
         A340AutTypeType = "" ;
         A344AutTypeName = "" ;
         AV18UserAutType = "" ;
         AV22GAMAuthenticationLoginPar = new Jalnora.Security.SdtGAMAuthenticationLoginParSDT(context);
         AV24GAMConnectionName = "" ;
         AV21AuthenticationType = new Jalnora.Security.SdtCacheRepository_Authentication(context);
         AV17User = new Jalnora.Security.SdtUserSDT(context);
         AV16SecurityPolicy = new Jalnora.Security.SdtSecurityPolicySDT(context);
         AV14RedirURL = "" ;
         P00CN3_A286UserGUID = new string[] {""} ;
         P00CN3_A1RepId = new int[1] ;
         P00CN3_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
         P00CN3_n439UserRepCreDate = new bool[] {false} ;
         P00CN3_A349UserRepRecPwdAns = new string[] {""} ;
         P00CN3_n349UserRepRecPwdAns = new bool[] {false} ;
         A286UserGUID = "" ;
         A439UserRepCreDate = (DateTime)(DateTime.MinValue);
         A349UserRepRecPwdAns = "" ;
         AV11Error = new Jalnora.Security.SdtErrorSDT(context);
         // The buffer arrays are listed per cursor in the same order getResults writes buf[0],
         // buf[1] and so on, so reordering them breaks the field mapping.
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
         context.Gx_err = 0;
      }

      private short AV27GXLvl12 ;
      private short AV28GXLvl33 ;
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
      private DateTime A439UserRepCreDate ;
      private bool AV13isOK ;
      /// <summary>
      /// These flags are true when the matching column was NULL in the fetched row.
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
      private bool aP2_isOK ;
      private GXBaseCollection<Jalnora.Security.SdtErrorSDT> aP3_Errors ;
      private GXBaseCollection<Jalnora.Security.SdtErrorSDT> AV12Errors ;
      private Jalnora.Security.SdtCacheRepository AV9CacheRepository ;
      private Jalnora.Security.SdtCacheRepository_Authentication AV21AuthenticationType ;
      private Jalnora.Security.SdtErrorSDT AV11Error ;
      private Jalnora.Security.SdtGAMAuthenticationLoginParSDT AV22GAMAuthenticationLoginPar ;
      private Jalnora.Security.SdtSecurityPolicySDT AV16SecurityPolicy ;
      private Jalnora.Security.SdtUserSDT AV17User ;
   }

   /// <summary>
   /// Cursor definitions and column mapping for pr_default. Cursor 0 and cursor 1 here match the
   /// indexes passed to pr_default.execute.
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
    /// Static, so it is built once on the first getCursors call and then shared by every instance.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP00CN2;
          // Each entry gives a parameter name, its Informix type, its size and its scale, in the
          // order the SQL placeholders appear.
          prmP00CN2 = new Object[] {
          new Object[] {"AV9CacheRepository__Id",IfxType.Integer,9,0}
          };
          Object[] prmP00CN3;
          prmP00CN3 = new Object[] {
          new Object[] {"AV17User__Guid",IfxType.Char,40,0} ,
          new Object[] {"AV9CacheRepository__Id",IfxType.Integer,9,0}
          };
          // P00CN2 is filtered to the 'GAMLocal' type and cached with HARDLY frequency; P00CN3 has
          // caching turned off, so each membership check queries the table.
          def= new CursorDef[] {
              new CursorDef("P00CN2", "SELECT FIRST 1 AutTypeType, RepId, AutTypeName FROM gam.AuthenticationType WHERE (RepId = ?) AND (AutTypeType = 'GAMLocal') ORDER BY RepId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP00CN2,1, GxCacheFrequency.HARDLY ,false,true )
             ,new CursorDef("P00CN3", "SELECT UserGUID, RepId, UserRepCreDate, UserRepRecPwdAns FROM gam.UserRepository WHERE UserGUID = ? and RepId = ? ORDER BY UserGUID, RepId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP00CN3,1, GxCacheFrequency.OFF ,false,true )
          };
       }
    }

    /// <summary>
    /// Copies the current row into the caller's buffers. Strings are read with fixed lengths: 30
    /// and 60 for cursor 0, 40 and 254 for cursor 1.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 30);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 60);
                return;
             // Each nullable column is followed by its wasNull flag, which fills the n-prefixed
             // buffers.
             case 1 :
                ((string[]) buf[0])[0] = rslt.getString(1, 40);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
                ((string[]) buf[4])[0] = rslt.getString(4, 254);
                ((bool[]) buf[5])[0] = rslt.wasNull(4);
                return;
       }
    }

    /// <summary>
    /// Binds the arguments from pr_default.execute in their given order.
    /// </summary>
    public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
    {
       switch ( cursor )
       {
             case 0 :
                stmt.SetParameter(1, (int)parms[0]);
                return;
             case 1 :
                stmt.SetParameter(1, (string)parms[0]);
                stmt.SetParameter(2, (int)parms[1]);
                return;
       }
    }

    /// <summary>
    /// Names GAM as the data store these cursors run against, although the provider field is called
    /// pr_default.
    /// </summary>
    public String getDataStoreName( )
    {
       return "GAM";
    }

 }

}
