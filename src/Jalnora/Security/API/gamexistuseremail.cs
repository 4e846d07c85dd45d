/*
               File: GAMExistUserEMail
        Description: Exist (only active) user with this email
       Generated on: 27 December 2019 13:9:40.71
       Program type: Callable routine
          Main DBMS: 
*/
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
using IBM.Data.Informix;
using System.Xml.Serialization;
namespace Jalnora.Security.API {
   /// <summary>
   /// Looks up a user that is not deleted by repository namespace, authentication type name and
   /// email. It reports whether such a user exists and, if so, its GUID.
   /// </summary>
   public class gamexistuseremail : GXProcedure
   {
      /// <summary>
      /// Standalone constructor. It creates a new context, loads its data stores and fetches the
      /// GAM and Default stores from it. IsMain makes cleanup close the connections.
      /// </summary>
      public gamexistuseremail( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores(context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context along with its GAM and Default stores. Connections stay open
      /// after the run.
      /// </summary>
      public gamexistuseremail( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Copies the repository, authentication type name and email in, and clears both outputs.
      /// initialize runs before executePrivate because it builds the cursor provider the query
      /// uses.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_AuthenticationTypeName ,
                           string aP2_UserEMail ,
                           out string aP3_UserGUID ,
                           out bool aP4_Exist )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV18AuthenticationTypeName = aP1_AuthenticationTypeName;
         this.AV11UserEMail = aP2_UserEMail;
         this.AV16UserGUID = "" ;
         this.AV15Exist = false ;
         initialize();
         executePrivate();
         aP3_UserGUID=this.AV16UserGUID;
         aP4_Exist=this.AV15Exist;
      }

      /// <summary>
      /// Returns the existence flag and passes the GUID back through the out parameter.
      /// </summary>
      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              string aP1_AuthenticationTypeName ,
                              string aP2_UserEMail ,
                              out string aP3_UserGUID )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV18AuthenticationTypeName = aP1_AuthenticationTypeName;
         this.AV11UserEMail = aP2_UserEMail;
         this.AV16UserGUID = "" ;
         this.AV15Exist = false ;
         initialize();
         executePrivate();
         aP3_UserGUID=this.AV16UserGUID;
         aP4_Exist=this.AV15Exist;
         return AV15Exist ;
      }

      /// <summary>
      /// Sets up a new instance with the same inputs and a context prepared by
      /// SetSubmitInitialConfig. Its query is queued on a thread-pool thread, and the call does not
      /// wait for it.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_AuthenticationTypeName ,
                                 string aP2_UserEMail ,
                                 out string aP3_UserGUID ,
                                 out bool aP4_Exist )
      {
         gamexistuseremail objgamexistuseremail;
         objgamexistuseremail = new gamexistuseremail();
         objgamexistuseremail.AV9CacheRepository = aP0_CacheRepository;
         objgamexistuseremail.AV18AuthenticationTypeName = aP1_AuthenticationTypeName;
         objgamexistuseremail.AV11UserEMail = aP2_UserEMail;
         objgamexistuseremail.AV16UserGUID = "" ;
         objgamexistuseremail.AV15Exist = false ;
         objgamexistuseremail.context.SetSubmitInitialConfig(context);
         objgamexistuseremail.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamexistuseremail);
         aP3_UserGUID=this.AV16UserGUID;
         aP4_Exist=this.AV15Exist;
      }

      /// <summary>
      /// Logs a background failure to the event log, then rethrows it.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamexistuseremail)stateInfo).executePrivate();
         }
         catch ( Exception E )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", E);
            throw E;
         }
      }

      /// <summary>
      /// The outputs are reset first, so a run that finds nothing reports false and an empty GUID.
      /// </summary>
      private void executePrivate( )
      {
         AV15Exist = false ;
         AV16UserGUID = "" ;
         AV19fUserEMail = StringUtil.Trim( StringUtil.Lower( AV11UserEMail));
         // An empty or all-blank email returns false without touching the database. This check
         // looks at the raw input with trailing blanks removed.
         if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV11UserEMail)) )
         {
            /* Using cursor P003X2 */
            pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Namespace, AV18AuthenticationTypeName, AV19fUserEMail});
            // Parameters are passed in the cursor's placeholder order: repository Namespace,
            // authentication type name, then the normalized email. The loop body runs at most
            // once: it copies the first row's columns out of the one-element buffers and breaks.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A39UserIsDlt = P003X2_A39UserIsDlt[0];
               A41UserEMail = P003X2_A41UserEMail[0];
               A358UserAutTypeName = P003X2_A358UserAutTypeName[0];
               A437UserNameSpace = P003X2_A437UserNameSpace[0];
               A286UserGUID = P003X2_A286UserGUID[0];
               // A found row is reported through its GUID together with Exist set to true.
               AV16UserGUID = A286UserGUID;
               AV15Exist = true ;
               /* Exiting from a For First loop. */
               if (true) break;
            }
            // The cursor is closed whether or not a row was found.
            pr_default.close(0);
         }
         cleanup();
      }

      /// <summary>
      /// CloseOpenCursors tracks nothing here, because the lookup cursor is already closed in
      /// executePrivate.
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
      /// Each one-element array is a result buffer. The order they are handed to the
      /// DataStoreProvider (deleted flag, email, authentication type, namespace, GUID) is the order
      /// getResults fills buf[0] to buf[4]. The two must change together.
      /// </summary>
      public override void initialize( )
      {
         AV19fUserEMail = "";
         scmdbuf = "";
         P003X2_A39UserIsDlt = new bool[] {false} ;
         P003X2_A41UserEMail = new string[] {""} ;
         P003X2_A358UserAutTypeName = new string[] {""} ;
         P003X2_A437UserNameSpace = new string[] {""} ;
         P003X2_A286UserGUID = new string[] {""} ;
         A41UserEMail = "";
         A358UserAutTypeName = "";
         A437UserNameSpace = "";
         A286UserGUID = "";
         // Binds the query helper to this context. Its cursor 0 is the lookup that executePrivate
         // runs.
         pr_default = new DataStoreProvider(context, new gamexistuseremail__default(),
            new Object[][] {
                new Object[] {
               P003X2_A39UserIsDlt, P003X2_A41UserEMail, P003X2_A358UserAutTypeName, P003X2_A437UserNameSpace, P003X2_A286UserGUID
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV18AuthenticationTypeName ;
      private string AV16UserGUID ;
      private string scmdbuf ;
      private string A358UserAutTypeName ;
      private string A437UserNameSpace ;
      private string A286UserGUID ;
      private bool AV15Exist ;
      private bool A39UserIsDlt ;
      private string AV11UserEMail ;
      private string AV19fUserEMail ;
      private string A41UserEMail ;
      private GeneXus.Data.IGxDataStore dsGAM ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
      private bool[] P003X2_A39UserIsDlt ;
      private string[] P003X2_A41UserEMail ;
      private string[] P003X2_A358UserAutTypeName ;
      private string[] P003X2_A437UserNameSpace ;
      private string[] P003X2_A286UserGUID ;
      private string aP3_UserGUID ;
      private bool aP4_Exist ;
      private SdtCacheRepository AV9CacheRepository ;
   }

   /// <summary>
   /// Holds the SQL, the parameter binding and the column mapping for the one query this procedure
   /// runs.
   /// </summary>
   public class gamexistuseremail__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Builds the definitions if needed and wraps the single definition in a ForEachCursor, so
      /// cursor number 0 maps to def[0].
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the definitions are built once and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // Built lazily on first use; later calls reuse the same array.
         if ( def == null )
         {
            Object[] prmP003X2;
            // Parameter metadata in placeholder order: namespace and authentication type as
            // Informix Char(60), email as VarChar(100).
            prmP003X2 = new Object[] {
            new Object[] {"AV9CacheRepository__Namespace",IfxType.Char,60,0} ,
            new Object[] {"AV18AuthenticationTypeName",IfxType.Char,60,0} ,
            new Object[] {"AV19fUserEMail",IfxType.VarChar,100,0}
            };
            // The WHERE clause matches all three keys exactly and keeps only rows with UserIsDlt =
            // 'f'. FIRST 1 returns at most one row.
            def= new CursorDef[] {
                new CursorDef("P003X2", "SELECT FIRST 1 UserIsDlt, UserEMail, UserAutTypeName, UserNameSpace, UserGUID FROM gam.User WHERE (UserNameSpace = ? and UserAutTypeName = ? and UserEMail = ?) AND (UserIsDlt = 'f') ORDER BY UserNameSpace, UserAutTypeName, UserEMail, UserIsDlt ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this,prmP003X2, 1,0,false,true )
             };
         }
      }

      /// <summary>
      /// Copies the current row into the buffers registered in initialize. Column ordinals 1 to 5
      /// follow the SELECT list.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Namespace and authentication type are read as fixed-width strings of 60 and the
               // GUID as 40. The email is read as a variable-length string.
               case 0 :
                  ((bool[]) buf[0])[0] = rslt.getBool(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 60);
                  ((string[]) buf[3])[0] = rslt.getString(4, 60);
                  ((string[]) buf[4])[0] = rslt.getString(5, 40);
                  break;
         }
      }

      /// <summary>
      /// Binds parms[0] to parms[2], as passed to execute in executePrivate, to placeholders 1 to 3
      /// in the same order. Changing the WHERE clause means changing both.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (string)parms[2]);
                  break;
         }
      }

      /// <summary>
      /// Routes the cursor to the GAM data store, even though the provider field is named
      /// pr_default.
      /// </summary>
      public string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
