/*
 * Looks up the numeric id of a repository's web application in the GAM store. The repository id
 * picks the application GUID: a fixed literal for repository 1, or the value returned by
 * gamgetwebapplicationguid for any other. The repository id and GUID then drive one parameterized
 * query on gam.Application through the nested helper class. The first matching row's AppId is
 * returned; when no row matches, the id stays 0, a general log entry is written and an ErrorSDT
 * with code 174 is added to the error collection. initialize must run before executePrivate,
 * because it builds the cursor provider and its result buffers.
 */
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using IBM.Data.Informix;
using System;
using System.Threading;
namespace GeneXus.Security.API {
   public class gamgetwebapplicationid : GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates its own context, loads the data stores and marks the instance as
      /// main, so cleanup later closes the connections it opened.
      /// </summary>
      public gamgetwebapplicationid( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Runs inside a caller's context; IsMain false keeps cleanup from closing connections the
      /// caller still uses.
      /// </summary>
      public gamgetwebapplicationid( IGxContext context )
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
      /// Synchronous call: resets the error list and id, builds the cursor provider in initialize,
      /// runs the lookup and copies both results out. On a miss the caller gets 0 plus one error
      /// entry.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           out GXBaseCollection<SdtErrorSDT> aP1_Errors ,
                           out long aP2_ApplicationId )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         this.AV8ApplicationId = 0 ;
         initialize();
         executePrivate();
         aP1_Errors=this.AV12Errors;
         aP2_ApplicationId=this.AV8ApplicationId;
      }

      /// <summary>
      /// Same flow as execute, but the application id is the return value; the errors still come
      /// back through aP1_Errors.
      /// </summary>
      public long executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              out GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         this.AV8ApplicationId = 0 ;
         initialize();
         executePrivate();
         aP1_Errors=this.AV12Errors;
         aP2_ApplicationId=this.AV8ApplicationId;
         return AV8ApplicationId ;
      }

      /// <summary>
      /// Queues the lookup on a thread pool thread using a new instance that has its own context
      /// and this instance's submit configuration, then returns without waiting for that work.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 out GXBaseCollection<SdtErrorSDT> aP1_Errors ,
                                 out long aP2_ApplicationId )
      {
         gamgetwebapplicationid objgamgetwebapplicationid;
         objgamgetwebapplicationid = new gamgetwebapplicationid();
         objgamgetwebapplicationid.AV9CacheRepository = aP0_CacheRepository;
         objgamgetwebapplicationid.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         objgamgetwebapplicationid.AV8ApplicationId = 0 ;
         objgamgetwebapplicationid.context.SetSubmitInitialConfig(context);
         objgamgetwebapplicationid.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamgetwebapplicationid);
         aP1_Errors=this.AV12Errors;
         aP2_ApplicationId=this.AV8ApplicationId;
      }

      /// <summary>
      /// Worker body for executeSubmit: writes any exception to the event log before rethrowing it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgetwebapplicationid)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus 15 U12 - Trunk", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         AV8ApplicationId = 0 ;
         // Repository 1 uses a fixed GUID literal; every other repository gets its GUID from
         // gamgetwebapplicationguid.
         if ( AV9CacheRepository.gxTpr_Id == 1 )
         {
            AV10WebAppGUID = StringUtil.Trim( "8d9934db-05db-4d64-adba-5e0466c3a56f") ;
         }
         else
         {
            // GXt_char1 is a temporary that receives the out value before it is stored in
            // AV10WebAppGUID.
            GXt_char1 = AV10WebAppGUID;
            new gamgetwebapplicationguid(context ).execute(  AV9CacheRepository, out  GXt_char1) ;
            AV10WebAppGUID = GXt_char1;
         }
         // Found flag: stays 0 unless the query below returns at least one row.
         AV15GXLvl8 = 0 ;
         /* Using cursor P00I92 */
         pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Id, AV10WebAppGUID});
         // Status 101 ends the loop when the cursor has no row; the break after the first row
         // means only one match is read even if several exist.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A311AppGUID = P00I92_A311AppGUID[0] ;
            A1RepId = P00I92_A1RepId[0] ;
            A131AppId = P00I92_A131AppId[0] ;
            AV15GXLvl8 = 1 ;
            AV8ApplicationId = A131AppId ;
            break;
         }
         pr_default.close(0);
         // No application row for this repository and GUID: log it and report error 174, leaving
         // the id at 0.
         if ( AV15GXLvl8 == 0 )
         {
            // Builds the detail text. For repository 7 with GUID abc, it joins the translated
            // RepId label, 7, the translated AppGUID label and abc. Str with width 9 and no
            // decimals pads the number, so it is trimmed.
            Gx_msg = context.GetMessage( "RepId:", "") + StringUtil.Trim( StringUtil.Str( (decimal)(AV9CacheRepository.gxTpr_Id), 9, 0)) + context.GetMessage( " - AppGUID:", "") + AV10WebAppGUID;
            new gamgenerategenerallog(context ).execute(  AV17Pgmname,  context.GetMessage( "because cannot cannot find Web Application - Errors:", "")+Gx_msg) ;
            AV11Error = new SdtErrorSDT(context);
            // The message text is the GAM error-message domain description for code 174, with
            // Gx_msg filled into its first placeholder.
            AV11Error.gxTpr_Code = 174;
            AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code), Gx_msg, "", "", "", "", "", "", "", "");
            AV12Errors.Add(AV11Error, 0);
         }
         // cleanup runs on both paths, after the cursor has been closed.
         cleanup();
      }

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

      public override void initialize( )
      {
         AV10WebAppGUID = "" ;
         GXt_char1 = "" ;
         scmdbuf = "" ;
         P00I92_A311AppGUID = new string[] {""} ;
         P00I92_A1RepId = new int[1] ;
         P00I92_A131AppId = new long[1] ;
         A311AppGUID = "" ;
         Gx_msg = "" ;
         AV17Pgmname = "" ;
         AV11Error = new SdtErrorSDT(context);
         // Binds cursor 0 to the three single-slot buffers; their order must match the buf indexes
         // getResults writes to.
         pr_default = new DataStoreProvider(context, new gamgetwebapplicationid__default(),
            new Object[][] {
                new Object[] {
               P00I92_A311AppGUID, P00I92_A1RepId, P00I92_A131AppId
               }
            }
         );
         /* GeneXus formulas. */
         AV17Pgmname = "GAMGetWebApplicationId";
         AV17Pgmname = "GAMGetWebApplicationId";
         context.Gx_err = 0;
      }

      /// <summary>
      /// 0/1 marker for whether the application query returned a row.
      /// </summary>
      private short AV15GXLvl8 ;
      private int A1RepId ;
      private long AV8ApplicationId ;
      private long A131AppId ;
      private string AV10WebAppGUID ;
      private string GXt_char1 ;
      private string scmdbuf ;
      private string A311AppGUID ;
      private string Gx_msg ;
      private string AV17Pgmname ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00I92_A311AppGUID ;
      private int[] P00I92_A1RepId ;
      private long[] P00I92_A131AppId ;
      private GXBaseCollection<SdtErrorSDT> aP1_Errors ;
      private long aP2_ApplicationId ;
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtErrorSDT AV11Error ;
   }

   public class gamgetwebapplicationid__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
      };
   }

   /// <summary>
   /// Cursor definitions are built once and shared by all helper instances, since def is static and
   /// only filled while null.
   /// </summary>
   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         Object[] prmP00I92;
         // Parameter descriptors in placeholder order: the repository id as a 9-digit Informix
         // integer, then the GUID as a 40-character char.
         prmP00I92 = new Object[] {
         new Object[] {"AV9CacheRepository__Id",IfxType.Integer,9,0} ,
         new Object[] {"AV10WebAppGUID",IfxType.Char,40,0}
         };
         def= new CursorDef[] {
             new CursorDef("P00I92", "SELECT AppGUID, RepId, AppId FROM gam.Application WHERE RepId = ? and AppGUID = ? ORDER BY RepId, AppGUID ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP00I92,1, 2,false,true )
         };
      }
   }

   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            // Copies the current row into the provider buffers: AppGUID read with length 40, then
            // RepId and AppId.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((long[]) buf[2])[0] = rslt.getLong(3);
               return;
      }
   }

   public void setParameters( int cursor ,
                              IFieldSetter stmt ,
                              Object[] parms )
   {
      switch ( cursor )
      {
            case 0 :
               // Binds execute's object array by position: parms[0] goes to the RepId placeholder
               // and parms[1] to AppGUID, so the array order in executePrivate must stay the same.
               stmt.SetParameter(1, (int)parms[0]);
               stmt.SetParameter(2, (string)parms[1]);
               return;
      }
   }

   public string getDataStoreName( )
   {
      // Routes this cursor to the GAM data store rather than Default.
      return "GAM" ;
}

   }

}
