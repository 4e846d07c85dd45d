/*
 * Checks a client's repository connection credentials against the stored connection row and, when
 * they match, passes the client connection on to gamsetconnectioncli. executePrivate reads the row
 * for the repository id and connection name through the cursor that gamrepconn__default defines.
 * S111 then compares the stored user with the client's user name, and the decrypted stored
 * password with the decrypted client password. Each failed check adds a coded error to the
 * returned list (30, 32 or 33), and a non-empty list stops the later steps.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Controls;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   public class gamrepconn : GXProcedure
   {
      public gamrepconn( )
      {
         // Owning its context, this instance closes its connections in cleanup.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamrepconn( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtCacheConnectionSrv aP1_CacheConnectionSrv ,
                           ref SdtCacheConnectionCli aP2_CacheConnectionCli ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV17CacheRepository = aP0_CacheRepository;
         this.AV13CacheConnectionSrv = aP1_CacheConnectionSrv;
         // The client connection comes in by ref, and the field is copied back to the caller once
         // executePrivate finishes.
         this.AV12CacheConnectionCli = aP2_CacheConnectionCli;
         // The error list starts empty, and the later steps test Count == 0 to decide whether to
         // go on.
         this.AV37Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP2_CacheConnectionCli=this.AV12CacheConnectionCli;
         aP3_Errors=this.AV37Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       SdtCacheConnectionSrv aP1_CacheConnectionSrv ,
                                                       ref SdtCacheConnectionCli aP2_CacheConnectionCli )
      {
         execute(aP0_CacheRepository, aP1_CacheConnectionSrv, ref aP2_CacheConnectionCli, out aP3_Errors);
         return AV37Errors ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtCacheConnectionSrv aP1_CacheConnectionSrv ,
                                 ref SdtCacheConnectionCli aP2_CacheConnectionCli ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         gamrepconn objgamrepconn;
         objgamrepconn = new gamrepconn();
         objgamrepconn.AV17CacheRepository = aP0_CacheRepository;
         objgamrepconn.AV13CacheConnectionSrv = aP1_CacheConnectionSrv;
         objgamrepconn.AV12CacheConnectionCli = aP2_CacheConnectionCli;
         objgamrepconn.AV37Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamrepconn.context.SetSubmitInitialConfig(context);
         objgamrepconn.initialize();
         Submit( executePrivateCatch,objgamrepconn);
         aP2_CacheConnectionCli=this.AV12CacheConnectionCli;
         aP3_Errors=this.AV37Errors;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamrepconn)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // AV49GXLvl8 records whether the cursor returned a row: 0 means none, 1 means a row was
         // read.
         AV23RepAccess = false;
         AV49GXLvl8 = 0;
         /* Using cursor P00112 */
         pr_default.execute(0, new Object[] {AV17CacheRepository.gxTpr_Id, AV12CacheConnectionCli.gxTpr_Name});
         // Cursor 0 is opened with the repository id and the client connection name. Status 101
         // means there are no more rows, so the loop body never runs when nothing matches.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // getResults has filled index 0 of each buffer; the stored user, password, key and
            // language are copied into working fields for S111.
            A261RepConName = P00112_A261RepConName[0];
            A1RepId = P00112_A1RepId[0];
            A307RepConUser = P00112_A307RepConUser[0];
            A290RepConPwd = P00112_A290RepConPwd[0];
            A264RepConKey = P00112_A264RepConKey[0];
            A776RepConLng = P00112_A776RepConLng[0];
            AV49GXLvl8 = 1;
            AV45RepConName = A261RepConName;
            AV41RepConUser = A307RepConUser;
            AV42RepConPwd = A290RepConPwd;
            AV43RepConKey = A264RepConKey;
            AV46RepConLng = A776RepConLng;
            /* Only the first row is used. */
            break;
         }
         // Cursor 0 is closed right after the single read.
         pr_default.close(0);
         // No matching row gives error 30, with the client's user name as the message argument.
         if ( AV49GXLvl8 == 0 )
         {
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 30L;
            AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code)), AV12CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
            AV37Errors.Add(AV14Error, 0);
         }
         // S111 runs only when a row was found, because otherwise it would compare against the
         // empty strings that initialize set.
         if ( AV37Errors.Count == 0 )
         {
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         // Once access is granted, gamsetconnectioncli receives the client connection, and its out
         // parameter replaces AV37Errors with its own list.
         if ( AV23RepAccess && (AV37Errors.Count==0) )
         {
            new gamsetconnectioncli(context ).execute(  AV12CacheConnectionCli, out  AV37Errors) ;
         }
         else
         {
            if ( AV37Errors.Count == 0 )
            {
               // Example: name "prod" with user "prod" gives "prod", while name "prod" with user
               // "admin" gives "prod/admin" as the message argument.
               if ( StringUtil.StrCmp(StringUtil.Trim( AV12CacheConnectionCli.gxTpr_Name), StringUtil.Trim( AV12CacheConnectionCli.gxTpr_Username)) == 0 )
               {
                  Gx_msg = StringUtil.Trim( AV12CacheConnectionCli.gxTpr_Username);
               }
               else
               {
                  Gx_msg = StringUtil.Trim( AV12CacheConnectionCli.gxTpr_Name) + "/" + StringUtil.Trim( AV12CacheConnectionCli.gxTpr_Username);
               }
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 30L;
               AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code)), Gx_msg, "", "", "", "", "", "", "", "");
               AV37Errors.Add(AV14Error, 0);
            }
         }
         cleanup();
      }

      protected void S111( )
      {
         /* 'REPOSITORYUSER' Routine */
         returnInSub = false;
         // The stored user must equal the client's user name before any password is checked; a
         // mismatch gives error 32.
         if ( StringUtil.StrCmp(AV41RepConUser, AV12CacheConnectionCli.gxTpr_Username) == 0 )
         {
            AV23RepAccess = false;
            // The stored password is decrypted with the repository key, and the client's password
            // with the connection row's key. Access is granted only when the two results are
            // equal; otherwise error 33 is added.
            if ( StringUtil.StrCmp(Decrypt64( AV42RepConPwd, AV17CacheRepository.gxTpr_Key), Decrypt64( AV12CacheConnectionCli.gxTpr_Userpassword, AV43RepConKey)) == 0 )
            {
               AV23RepAccess = true;
            }
            else
            {
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 33L;
               AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code)), AV12CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
               AV37Errors.Add(AV14Error, 0);
            }
         }
         else
         {
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 32L;
            AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code)), AV12CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
            AV37Errors.Add(AV14Error, 0);
         }
      }

      /// <summary>
      /// Runs at the end of executePrivate and also on its early return; connections are closed
      /// only by an instance that created its own context.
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

      public override void initialize( )
      {
         // initialize builds the error list again, replacing the one execute created just before
         // the call.
         AV37Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         scmdbuf = "";
         // Each one-element array is a row buffer: DataStoreProvider receives them below, and
         // getResults writes each column into index 0.
         P00112_A261RepConName = new String[] {""} ;
         P00112_A1RepId = new int[1] ;
         P00112_A307RepConUser = new String[] {""} ;
         P00112_A290RepConPwd = new String[] {""} ;
         P00112_A264RepConKey = new String[] {""} ;
         P00112_A776RepConLng = new String[] {""} ;
         A261RepConName = "";
         A307RepConUser = "";
         A290RepConPwd = "";
         A264RepConKey = "";
         A776RepConLng = "";
         AV45RepConName = "";
         AV41RepConUser = "";
         AV42RepConPwd = "";
         AV43RepConKey = "";
         AV46RepConLng = "";
         AV14Error = new SdtErrorSDT(context);
         Gx_msg = "";
         // The buffers are registered for cursor 0 in column order, matching the buf indexes that
         // getResults uses.
         pr_default = new DataStoreProvider(context, new gamrepconn__default(),
            new Object[][] {
                new Object[] {
               P00112_A261RepConName, P00112_A1RepId, P00112_A307RepConUser, P00112_A290RepConPwd, P00112_A264RepConKey, P00112_A776RepConLng
               }
            }
         );
      }

      private short AV49GXLvl8 ;
      private int A1RepId ;
      private string scmdbuf ;
      private string A261RepConName ;
      private string A307RepConUser ;
      private string A290RepConPwd ;
      private string A264RepConKey ;
      private string A776RepConLng ;
      private string AV45RepConName ;
      private string AV41RepConUser ;
      private string AV42RepConPwd ;
      private string AV43RepConKey ;
      private string AV46RepConLng ;
      private string Gx_msg ;
      private bool AV23RepAccess ;
      private bool returnInSub ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtCacheConnectionCli aP2_CacheConnectionCli ;
      private IDataStoreProvider pr_default ;
      private string[] P00112_A261RepConName ;
      private int[] P00112_A1RepId ;
      private string[] P00112_A307RepConUser ;
      private string[] P00112_A290RepConPwd ;
      private string[] P00112_A264RepConKey ;
      private string[] P00112_A776RepConLng ;
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV37Errors ;
      private SdtCacheConnectionCli AV12CacheConnectionCli ;
      private SdtCacheConnectionSrv AV13CacheConnectionSrv ;
      private SdtCacheRepository AV17CacheRepository ;
      private SdtErrorSDT AV14Error ;
   }

   /// <summary>
   /// Provides the single cursor used by gamrepconn and copies its result columns into that class's
   /// row buffers.
   /// </summary>
   public class gamrepconn__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// The definitions are static and are built on the first getCursors call, then shared by
      /// every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // Selects connection rows for one repository id and connection name with NOLOCK, ordered
         // by id and then name. The parameters are a 9-digit integer and an NVarChar of up to 120
         // characters.
         if ( def == null )
         { def = new CursorDef[] {
             new CursorDef("P00112", "SELECT [RepConName], [RepId], [RepConUser], [RepConPwd], [RepConKey], [RepConLng] FROM gam.[RepositoryConnection] WITH (NOLOCK) WHERE [RepId] = @AV17CacheRepository__Id and [RepConName] = @AV12CacheConnectionCli__Name ORDER BY [RepId], [RepConName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {
             new ParDef("@AV17CacheRepository__Id",GXType.Int32,9,0) ,
             new ParDef("@AV12CacheConnectionCli__Name",GXType.NVarChar,120,0)}, 1, GxCacheFrequency.OFF, false, true )
          };
       }
      }

       public void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
       {
          switch ( cursor )
          {
                // Column widths read are name 120, user 100, password 254, key 32 and language 15;
                // buffer 1 receives the repository id.
                case 0 :
                   ((string[]) buf[0])[0] = rslt.getString(1, 120);
                   ((int[]) buf[1])[0] = rslt.getInt(2);
                   ((string[]) buf[2])[0] = rslt.getString(3, 100);
                   ((string[]) buf[3])[0] = rslt.getString(4, 254);
                   ((string[]) buf[4])[0] = rslt.getString(5, 32);
                   ((string[]) buf[5])[0] = rslt.getString(6, 15);
                   break;
          }
       }

      public override String getDataStoreName( )
      {
         // Name of the data store that this helper's cursor runs against.
         return "GAM";
      }

   }

}
